/*
 * Draws a two-pixel horizontal rule: OnPaint strokes UpperColor along row 0 and LowerColor along
 * row 1, both across the full Width. Each colour setter calls Invalidate, so a change shows at the
 * next paint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Jalnetia.DeviceInterface.UserFiles
{
    /// <summary>
    /// A horizontal separator: a one-pixel line in UpperColor over one in LowerColor, across the
    /// whole width.
    /// </summary>
    public class LineSeperator : Control
    {
        private Color upperColor = SystemColors.ControlDark;
        private Color lowerColor = SystemColors.ControlLightLight;

        public LineSeperator()
        {
            // ResizeRedraw repaints the whole control after every resize, so both lines always
            // span the current Width.
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, false);
        }

        public Color UpperColor
        {
            get { return upperColor; }
            set
            {
                upperColor = value;
                Invalidate();
            }
        }

        public Color LowerColor
        {
            get { return lowerColor; }
            set
            {
                lowerColor = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (Pen upper = new Pen(upperColor), lower = new Pen(lowerColor))
            {
                e.Graphics.DrawLine(upper, 0, 0, Width, 0);
                e.Graphics.DrawLine(lower, 0, 1, Width, 1);
            }
        }
    }
}
