/*
 * Edits the program-wide settings held in DGlobal.Settings through a fixed dialog. The constructor
 * builds the controls, then copies the stored values into them; the OK button's handler copies the
 * controls back and calls Save. Combo boxes that stand for numbers map list position to the
 * graphSize and autoStatusChangeTime arrays by index. The movement combo packs two flags into four
 * positions. The rkApp field links loading and saving: both read or change the "Fenvitec" value
 * under the current user's Run key.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Jalnetia.DeviceInterface.UserFiles;
using static Jalnetia.Settings.GenSetting;
using Jalnetia.Utilities;
using Microsoft.Win32;

namespace Jalnetia.DeviceInterface
{
    public partial class GeneralSettingsForm : Form
    {
        /// <summary>
        /// Run key opened writable during loading; null if it could not be opened, and closed by
        /// button1_Click.
        /// </summary>
        private RegistryKey rkApp;

        public GeneralSettingsForm()
        {
            InitializeComponent();
            // Must come after InitializeComponent, because loading writes into the controls
            // created there.
            LoadCurrentSettings();
        }

        /// <summary>
        /// Linear search for an exact match, so the list position follows graphSize: 3600 gives 7,
        /// while an unlisted size such as 240 gives -1 and leaves the combo with no selection.
        /// </summary>
        private int GetSizeIndex(int value)
        {
            for (int i = 0; i < graphSize.Length; i++)
            {
                if (graphSize[i] == value) return i;
            }
            return -1;
        }

        /// <summary>
        /// A stored -1 is a real entry here and gives 9. Only a value missing from the array
        /// returns the -1 that clears the selection.
        /// </summary>
        private int GetStatusChangeIndex(int value)
        {
            for (int i = 0; i < autoStatusChangeTime.Length; i++)
            {
                if (autoStatusChangeTime[i] == value) return i;
            }
            return -1;
        }

        private void LoadCurrentSettings()
        {
            if (DGlobal.Settings.IsMovementVertical && DGlobal.Settings.IsMovementClockwise) { comboBoxMovementDirection.SelectedIndex = 1; }
            else if (DGlobal.Settings.IsMovementVertical && !DGlobal.Settings.IsMovementClockwise) { comboBoxMovementDirection.SelectedIndex = 0; }
            else if (!DGlobal.Settings.IsMovementVertical && DGlobal.Settings.IsMovementClockwise) { comboBoxMovementDirection.SelectedIndex = 2; }
            else if (!DGlobal.Settings.IsMovementVertical && !DGlobal.Settings.IsMovementClockwise) { comboBoxMovementDirection.SelectedIndex = 3; }
            colorComboBoxDynamicGraph.SelectedColor = DGlobal.Settings.GraphBackgroundColor;
            colorComboBoxChart.SelectedColor = DGlobal.Settings.ChartBackgroundColor;
            colorComboBoxAxis.SelectedColor = DGlobal.Settings.AxisColor;
            colorComboBoxGrid.SelectedColor = DGlobal.Settings.GridColor;
            comboBoxGraphVisibleArea.SelectedIndex = GetSizeIndex(DGlobal.Settings.GraphVisibleAreaSize);
            checkBoxUseCloseButtonForTray.Checked = DGlobal.Settings.UseCloseButtonForTray;
            checkBoxHorGrid.Checked = DGlobal.Settings.UseHorizontalGrid;
            checkBoxVerGrid.Checked = DGlobal.Settings.UseVerticalGrid;
            checkBoxUseAlarmSound.Checked = DGlobal.Settings.UseAlarmSound;
            colorComboBoxLowerAlarmColor.SelectedColor = DGlobal.Settings.LowerAlarmColor;
            colorComboBoxUpperAlarmColor.SelectedColor = DGlobal.Settings.UpperAlarmColor;
            colorComboBoxSensorBreakAlarmColor.SelectedColor = DGlobal.Settings.SensorBreakAlarmColor;
            comboBoxAutoStatusChangeTime.SelectedIndex = GetStatusChangeIndex(DGlobal.Settings.AutoStatusChangeTime);
            // With an empty list, default channel entries are added and the channel controls keep
            // their designer values: width 1 and the preset colours.
            if (DGlobal.Settings.ChannelSettings.Count == 0)
            {
                for (int i = 0; i < ConstantValues.ChannelCountPerDevice; i++)
                {
                    DGlobal.Settings.ChannelSettings.Add(new GeneralChannelSettings());
                }
            }
            else
            {
                // Channel i reads the controls in channelGroup whose names end in i+1; channel 0
                // uses numericUpDownLineWidth1. The list needs at least ChannelCountPerDevice
                // entries.
                for (int i = 0; i < ConstantValues.ChannelCountPerDevice; i++)
                {
                    bool newAA = DGlobal.Settings.ChannelSettings[i].UseAntiAliasing;
                    // One check box stands for every channel, so it ends up showing the last
                    // channel's flag.
                    if (checkBoxUseAA.Checked != newAA) checkBoxUseAA.Checked = newAA;
                    ((NumericUpDown)channelGroup.Controls["numericUpDownLineWidth" + (i + 1)]).Value = DGlobal.Settings.ChannelSettings[i].LineWidth;
                    ((ColorComboBox)channelGroup.Controls["colorComboBoxLineColor" + (i + 1)]).SelectedColor = DGlobal.Settings.ChannelSettings[i].LineColor;
                }
            }
            rkApp = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
            if (rkApp != null)
            {
                // Only whether the value exists sets the box; its content is not read.
                if (rkApp.GetValue("Fenvitec") == null) { checkBoxRunOnStartUp.Checked = false; }
                else { checkBoxRunOnStartUp.Checked = true; }
            }
        }

        /// <summary>
        /// button1 has DialogResult OK, so the dialog closes once this handler returns.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (checkBoxRunOnStartUp.Checked)
            {
                // The key from loading is closed and reopened writable before the executable path
                // is stored.
                if (rkApp != null) rkApp.Close();
                rkApp = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                if (rkApp != null) rkApp.SetValue("Fenvitec", Application.ExecutablePath);
            }
            else
            {
                rkApp.DeleteValue("Fenvitec", false);
            }
            if (rkApp != null) rkApp.Close();
            DGlobal.Settings.GraphBackgroundColor = colorComboBoxDynamicGraph.SelectedColor;
            DGlobal.Settings.ChartBackgroundColor = colorComboBoxChart.SelectedColor;
            DGlobal.Settings.AxisColor = colorComboBoxAxis.SelectedColor;
            DGlobal.Settings.GridColor = colorComboBoxGrid.SelectedColor;
            // With no selection, the first size (60) is stored.
            if (comboBoxGraphVisibleArea.SelectedIndex != -1) { DGlobal.Settings.GraphVisibleAreaSize = graphSize[comboBoxGraphVisibleArea.SelectedIndex]; }
            else { DGlobal.Settings.GraphVisibleAreaSize = graphSize[0]; }
            DGlobal.Settings.UseCloseButtonForTray = checkBoxUseCloseButtonForTray.Checked;
            DGlobal.Settings.UseHorizontalGrid = checkBoxHorGrid.Checked;
            DGlobal.Settings.UseVerticalGrid = checkBoxVerGrid.Checked;
            // Decodes the movement table: index 2 gives clockwise true and vertical false.
            DGlobal.Settings.IsMovementClockwise = (comboBoxMovementDirection.SelectedIndex == 1 || comboBoxMovementDirection.SelectedIndex == 2);
            DGlobal.Settings.IsMovementVertical = (comboBoxMovementDirection.SelectedIndex == 0 || comboBoxMovementDirection.SelectedIndex == 1);
            // The list position indexes autoStatusChangeTime, so the two must stay in the same
            // order. With nothing selected the stored time stays.
            if (comboBoxAutoStatusChangeTime.SelectedIndex != -1) { DGlobal.Settings.AutoStatusChangeTime = autoStatusChangeTime[comboBoxAutoStatusChangeTime.SelectedIndex]; }
            DGlobal.Settings.UseAlarmSound = checkBoxUseAlarmSound.Checked;
            DGlobal.Settings.LowerAlarmColor = colorComboBoxLowerAlarmColor.SelectedColor;
            DGlobal.Settings.UpperAlarmColor = colorComboBoxUpperAlarmColor.SelectedColor;
            DGlobal.Settings.SensorBreakAlarmColor = colorComboBoxSensorBreakAlarmColor.SelectedColor;
            // Every channel gets the same anti-aliasing flag. Widths come from controls limited to
            // 1–5, so the decimal-to-int cast keeps the value.
            for (int i = 0; i < ConstantValues.ChannelCountPerDevice; i++)
            {
                bool newAA = checkBoxUseAA.Checked;
                int newWidth = (int)((NumericUpDown)channelGroup.Controls["numericUpDownLineWidth" + (i + 1)]).Value;
                Color newColor = ((ColorComboBox)channelGroup.Controls["colorComboBoxLineColor" + (i + 1)]).SelectedColor;
                DGlobal.Settings.ChannelSettings[i].UseAntiAliasing = newAA;
                DGlobal.Settings.ChannelSettings[i].LineWidth = newWidth;
                DGlobal.Settings.ChannelSettings[i].LineColor = newColor;
            }
            // Runs last, after every field has been copied from the controls.
            DGlobal.Settings.Save();
        }
    }
}
