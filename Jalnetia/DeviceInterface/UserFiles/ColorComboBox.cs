using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jalnetia.DeviceInterface.UserFiles
{
    /// <summary>
    /// A drop-down list of colours, each drawn as a swatch with its name. Extended lists every
    /// named colour instead of the 16 basic ones; a colour that is not listed is added as its own
    /// entry when it is selected.
    /// </summary>
    public class ColorComboBox : ComboBox
    {
        private static readonly Color[] basicColors = {
            Color.Black, Color.White, Color.Gray, Color.Silver, Color.Maroon, Color.Red, Color.Olive, Color.Yellow,
            Color.Green, Color.Lime, Color.Teal, Color.Aqua, Color.Navy, Color.Blue, Color.Purple, Color.Fuchsia
        };

        private bool extended;

        public ColorComboBox()
        {
            // The designer gives some of these boxes a transparent back colour.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
            FillColors();
        }

        public bool Extended
        {
            get { return extended; }
            set
            {
                extended = value;
                FillColors();
            }
        }

        /// <summary>
        /// Colours are matched by their ARGB value, so Color.Red also selects a red made by
        /// Color.FromArgb. Color.Empty is returned while nothing is selected.
        /// </summary>
        public Color SelectedColor
        {
            get { return SelectedIndex < 0 ? Color.Empty : (Color)SelectedItem; }
            set
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    if (((Color)Items[i]).ToArgb() == value.ToArgb())
                    {
                        SelectedIndex = i;
                        return;
                    }
                }
                SelectedIndex = Items.Add(value);
            }
        }

        private void FillColors()
        {
            Items.Clear();
            if (!extended)
            {
                foreach (Color color in basicColors) Items.Add(color);
                return;
            }
            foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
            {
                Color color = Color.FromKnownColor(known);
                if (!color.IsSystemColor && color.A == 255) Items.Add(color);
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            bool selected = (e.State & DrawItemState.Selected) != 0;
            e.Graphics.FillRectangle(selected ? SystemBrushes.Highlight : SystemBrushes.Window, e.Bounds);
            if (e.Index < 0) return;

            Color color = (Color)Items[e.Index];
            Rectangle swatch = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, 24, e.Bounds.Height - 5);
            using (SolidBrush brush = new SolidBrush(color))
            {
                e.Graphics.FillRectangle(brush, swatch);
            }
            e.Graphics.DrawRectangle(Pens.Black, swatch);
            // Unnamed colours show their red, green and blue parts.
            string name = color.IsNamedColor ? color.Name : color.R + ", " + color.G + ", " + color.B;
            TextRenderer.DrawText(e.Graphics, name, Font, new Point(swatch.Right + 4, e.Bounds.Top + 1),
                selected ? SystemColors.HighlightText : SystemColors.WindowText);
        }
    }
}
