/*
 * Builds a fixed dialog from one GraphChannelProperty, with one labelled control per value on its
 * own row placed by AddRow, and OK and Cancel below the last row. The constructor fills each
 * control from the property. The public getters read the controls back, multiplying the two limits
 * by scale to turn the shown value into the raw one. Nothing is written to the property, so the
 * edits take effect only through these getters after OK.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Jalnetia.DeviceInterface.UserFiles;
using Jalnetia.Localization;
using Jalnetia.Reporting;

namespace Jalnetia.DeviceInterface
{
    /// <summary>
    /// Edits how one channel's curve is drawn in a graphics report. The property is only read
    /// here; after OK the caller copies the values back from this form's properties.
    /// </summary>
    public class ChannelGraphicsSettings : Form
    {
        private readonly ColorComboBox colorComboBoxCurve = new ColorComboBox();
        private readonly NumericUpDown numericUpDownCurveSize = new NumericUpDown();
        private readonly LineStyleCombo lineStyleCombo = new LineStyleCombo();
        private readonly NumericUpDown numericUpDownLower = new NumericUpDown();
        private readonly NumericUpDown numericUpDownUpper = new NumericUpDown();
        private readonly CheckBox checkBoxShowYAxis = new CheckBox();
        private readonly CheckBox checkBoxLeftAligned = new CheckBox();

        /// <summary>
        /// The limits are kept raw, as the registers give them; the boxes show them divided by
        /// 10^DecimalPoint, as the format's grid does.
        /// </summary>
        private readonly decimal scale;
        /// <summary>
        /// Top of the next row in client pixels; AddRow moves it down 28 for each row, and the
        /// buttons are placed from its final value.
        /// </summary>
        private int rowTop = 12;

        public ChannelGraphicsSettings(GraphChannelProperty property)
        {
            int decimalPoint = property.LinkedChannel.DecimalPoint;
            // With DecimalPoint 1, scale is 10, so a raw limit of 255 shows as 25.5.
            scale = (decimal)Math.Pow(10, decimalPoint);

            Text = property.LinkedChannel.ChannelNumber + " - " + property.LinkedChannel.Definition;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(282, 246);

            colorComboBoxCurve.Extended = true;
            colorComboBoxCurve.SelectedColor = property.CurveColor;
            AddRow("CurveColor", colorComboBoxCurve);
            // The bounds are set before Value because NumericUpDown rejects a value outside them;
            // a CurveSize outside 1 to 10 makes the constructor throw.
            numericUpDownCurveSize.Minimum = 1;
            numericUpDownCurveSize.Maximum = 10;
            numericUpDownCurveSize.Value = property.CurveSize;
            AddRow("CurveSize", numericUpDownCurveSize);
            // The items follow LineStyleCombo's drawing order, so the selected item is the style.
            lineStyleCombo.Items.AddRange(new object[] { DashStyle.Solid, DashStyle.Dash, DashStyle.Dot, DashStyle.DashDot, DashStyle.DashDotDot });
            lineStyleCombo.SelectedDashStyle = property.CurveDashStyle;
            AddRow("CurveDashStyle", lineStyleCombo);
            foreach (NumericUpDown limit in new[] { numericUpDownLower, numericUpDownUpper })
            {
                limit.DecimalPlaces = decimalPoint;
                // The short range divided by scale: with DecimalPoint 1 the boxes take -3276.8 to
                // 3276.7, so the raw value read back stays within the short range.
                limit.Minimum = short.MinValue / scale;
                limit.Maximum = short.MaxValue / scale;
            }
            // Setting Value throws ArgumentOutOfRangeException when the raw limit divided by scale
            // falls outside the bounds set just above, which is why the bounds come first.
            numericUpDownLower.Value = property.LowerValue / scale;
            AddRow("LowerValue", numericUpDownLower);
            numericUpDownUpper.Value = property.UpperValue / scale;
            AddRow("UpperValue", numericUpDownUpper);
            checkBoxShowYAxis.Checked = property.ShowYAxis;
            AddRow("ShowYAxis", checkBoxShowYAxis);
            checkBoxLeftAligned.Checked = property.LeftAligned;
            AddRow("LeftAligned", checkBoxLeftAligned);

            Button buttonOk = new Button();
            buttonOk.Text = SLocale.GetString("OK");
            buttonOk.DialogResult = DialogResult.OK;
            // The buttons go 12 pixels below the last row: after seven rows rowTop is 12 + 7 × 28
            // = 208, so both sit at 220, inside the 246-pixel-high client area.
            buttonOk.Location = new Point(114, rowTop + 12);
            Button buttonCancel = new Button();
            buttonCancel.Text = SLocale.GetString("Cancel");
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(195, rowTop + 12);
            Controls.Add(buttonOk);
            Controls.Add(buttonCancel);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
        }

        /// <summary>
        /// Puts a label and its control on the next row.
        /// </summary>
        private void AddRow(string textKey, Control control)
        {
            Label label = new Label();
            label.Text = SLocale.GetString(textKey);
            label.Location = new Point(12, rowTop + 4);
            label.AutoSize = true;
            control.Location = new Point(130, rowTop);
            control.Width = 140;
            Controls.Add(label);
            Controls.Add(control);
            rowTop += 28;
        }

        public Color CurveColor
        {
            get { return colorComboBoxCurve.SelectedColor; }
        }

        public int CurveSize
        {
            get { return (int)numericUpDownCurveSize.Value; }
        }

        public DashStyle CurveDashStyle
        {
            // Unboxes the selected item as a DashStyle, which works because the constructor filled
            // the list with DashStyle values.
            get { return (DashStyle)lineStyleCombo.SelectedItem; }
        }

        public decimal LowerValue
        {
            // Turns the shown value back into the raw one: 25.5 with scale 10 gives 255.
            get { return numericUpDownLower.Value * scale; }
        }

        public decimal UpperValue
        {
            get { return numericUpDownUpper.Value * scale; }
        }

        public bool ShowYAxis
        {
            get { return checkBoxShowYAxis.Checked; }
        }

        public bool LeftAligned
        {
            get { return checkBoxLeftAligned.Checked; }
        }
    }
}
