/*
 * GridPrinter reads these values each time it measures or draws text, passing the flags into a new
 * StringFormat.
 */
using System.Drawing;

namespace PrntLib
{
    /// <summary>
    /// Font, colour and format flags for one piece of printed text.
    /// </summary>
    public class TextSettings
    {
        private Font textFont;
        public Font TextFont
        {
            get { return textFont; }
            set { textFont = value; }
        }

        private Color textColor;
        public Color TextColor
        {
            get { return textColor; }
            set { textColor = value; }
        }

        private StringFormatFlags formatFlags;
        public StringFormatFlags FormatFlags
        {
            get { return formatFlags; }
            set { formatFlags = value; }
        }

        /// <summary>
        /// Every instance starts in black 10-point Arial with no format flags until a caller
        /// replaces them.
        /// </summary>
        public TextSettings()
        {
            textFont = new Font("Arial", 10);
            textColor = Color.Black;
        }

    }
}
