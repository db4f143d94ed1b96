/*
 * Describes one printed table cell: box size, text alignment, background colour and text style.
 */
using System.Drawing;

namespace PrntLib
{
    public class CellSettings
    {
        /// <summary>
        /// Center centres text in both directions; Far sets it against the right edge, Near the
        /// left, both still vertically centred.
        /// </summary>
        private StringAlignment alignment = StringAlignment.Center;
        public StringAlignment Alignment
        {
            get { return alignment; }
            set { alignment = value; }
        }

        private Color backGroundColor = Color.White;
        public Color BackGroundColor
        {
            get { return backGroundColor; }
            set { backGroundColor = value; }
        }

        private float width = 100;
        public float Width
        {
            get { return width; }
            set { width = value; }
        }

        private float height = 22;
        public float Height
        {
            get { return height; }
            set { height = value; }
        }

        /// <summary>
        /// Each new cell gets its own TextSettings; GridPrinter gives data cells the shared
        /// DataSettings object instead.
        /// </summary>
        private TextSettings textSettings = new TextSettings();
        public TextSettings TextSettings
        {
            get { return textSettings; }
            set { textSettings = value; }
        }
    
    }
}
