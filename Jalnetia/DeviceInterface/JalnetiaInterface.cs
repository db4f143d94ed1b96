using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevLib;
using Jalnetia.DeviceManagement;
using Jalnetia.Localization;
using Jalnetia.Reporting;
using Jalnetia.Utilities;
using RptLib;

namespace Jalnetia.DeviceInterface
{
    /// <summary>
    /// The main window: gives each logger found on USB a device window and its logging, shows the
    /// link status of each and opens the other screens.
    /// </summary>
    public class JalnetiaInterface : Form
    {
        private readonly List<LogManager> logManagers = new List<LogManager>();
        private readonly List<SingleDeviceForm> deviceForms = new List<SingleDeviceForm>();
        private readonly Dictionary<LoggerDevice, ToolStripStatusLabel> statusLabels = new Dictionary<LoggerDevice, ToolStripStatusLabel>();
        private readonly RegisteredDevices registeredDevices;
        private readonly ReportManager reportManager;
        private readonly StatusStrip statusStrip = new StatusStrip();
        private readonly NotifyIcon notifyIcon = new NotifyIcon();
        private readonly Timer autoStatusTimer = new Timer();
        private readonly Timer activeWindowTimer = new Timer { Interval = 1000 };
        private readonly ToolStripMenuItem editFormatMenu = new ToolStripMenuItem(SLocale.GetString("MenuEditFormat"));
        private readonly ToolStripMenuItem reportMenu = new ToolStripMenuItem(SLocale.GetString("MenuReport"));
        private readonly ToolStripMenuItem statisticsMenu = new ToolStripMenuItem(SLocale.GetString("MenuCalculateStatistics"));
        /// <summary>
        /// Set by the exit command, so that closing then ends the program instead of hiding it.
        /// </summary>
        private bool exiting;

        public JalnetiaInterface()
        {
            Text = Application.ProductName;
            IsMdiContainer = true;
            Size = new Size(1024, 768);
            WindowState = FormWindowState.Maximized;

            ToolStripMenuItem fileMenu = new ToolStripMenuItem(SLocale.GetString("MenuFile"));
            fileMenu.DropDownItems.Add(SLocale.GetString("MenuScanDevices"), null, delegate { ScanDevices(); });
            fileMenu.DropDownItems.Add(SLocale.GetString("MenuOpenLogFile"), null, openLogFileMenu_Click);
            fileMenu.DropDownItems.Add(SLocale.GetString("MenuCalibration"), null, calibrationMenu_Click);
            fileMenu.DropDownItems.Add(SLocale.GetString("MenuGeneralSettings"), null, generalSettingsMenu_Click);
            fileMenu.DropDownItems.Add(SLocale.GetString("MenuClient"), null, delegate { new Networking.Client().Show(); });
            fileMenu.DropDownItems.Add(SLocale.GetString("MenuExit"), null, delegate { exiting = true; Close(); });

            ToolStripMenuItem reportsMenu = new ToolStripMenuItem(SLocale.GetString("MenuReports"));
            statisticsMenu.CheckOnClick = true;
            reportsMenu.DropDownItems.Add(SLocale.GetString("MenuNewFormat"), null, newFormatMenu_Click);
            reportsMenu.DropDownItems.AddRange(new ToolStripItem[] { editFormatMenu, reportMenu, statisticsMenu });
            reportsMenu.DropDownOpening += reportsMenu_DropDownOpening;

            MenuStrip menuStrip = new MenuStrip();
            menuStrip.Items.AddRange(new ToolStripItem[] { fileMenu, reportsMenu });
            Controls.Add(statusStrip);
            Controls.Add(menuStrip);
            MainMenuStrip = menuStrip;

            notifyIcon.Icon = Icon;
            notifyIcon.Text = Application.ProductName;
            notifyIcon.DoubleClick += delegate { Show(); Activate(); };
            autoStatusTimer.Tick += autoStatusTimer_Tick;
            // Mono raises no MdiChildActivate when a click on its title bar brings a device window
            // to the front: the window in front is looked at every second.
            activeWindowTimer.Tick += JalnetiaInterface_MdiChildActivate;
            activeWindowTimer.Start();
            Load += JalnetiaInterface_Load;
            FormClosing += JalnetiaInterface_FormClosing;
            MdiChildActivate += JalnetiaInterface_MdiChildActivate;

            Directory.CreateDirectory(Path.GetDirectoryName(PathInformation.GeneralSettingsPath));
            Directory.CreateDirectory(PathInformation.LoggingPath);
            DGlobal.Settings.Load();
            registeredDevices = (RegisteredDevices)IOHelper.DeSerializeFromFile(PathInformation.RegisteredDevicesTablePath) ?? new RegisteredDevices();
            reportManager = (ReportManager)IOHelper.DeSerializeFromFile(PathInformation.ReportFormatSettingsPath) ?? new ReportManager();
            ApplySettings();
        }

        private void JalnetiaInterface_Load(object sender, EventArgs e)
        {
            ScanDevices();
            new Networking.Server(this, 1234).Start();
        }

        /// <summary>
        /// The main-window part of the general settings.
        /// </summary>
        private void ApplySettings()
        {
            notifyIcon.Visible = DGlobal.Settings.UseCloseButtonForTray;
            // Changing ShowInTaskbar recreates the window, so it is set only when it differs.
            if (ShowInTaskbar != DGlobal.Settings.ShowProgramOnTaskBar) ShowInTaskbar = DGlobal.Settings.ShowProgramOnTaskBar;
            // A time of -1 turns the automatic switch between the device windows off.
            int seconds = DGlobal.Settings.AutoStatusChangeTime;
            if (seconds > 0) autoStatusTimer.Interval = seconds * 1000;
            autoStatusTimer.Enabled = seconds > 0;
        }

        /// <summary>
        /// Starts logging every attached logger that is not logging yet.
        /// </summary>
        private void ScanDevices()
        {
            foreach (LoggerDevice device in new UsbConnector().GetAvailableLoggerDevices(registeredDevices))
            {
                if (!LogManager.IsDeviceActive(device, logManagers))
                    logManagers.Add(OpenDeviceWindow(device, form => form.LogManager.StartLoggingOperation()));
            }
        }

        /// <summary>
        /// Gives the device a window and its LogManager; load fills the LogManager before the
        /// window shows.
        /// </summary>
        private LogManager OpenDeviceWindow(LoggerDevice device, Action<SingleDeviceForm> load)
        {
            SingleDeviceForm form = new SingleDeviceForm(this, device);
            form.LogManager = new LogManager(device, form);
            load(form);
            // Listed before it joins, so that MdiChildActivate activates its logging; joined once
            // built: under Mono a child joined while it is being built gets no caption.
            deviceForms.Add(form);
            // Mono raises no MdiChildActivate for the child left in front when another one closes.
            form.FormClosed += delegate { deviceForms.Remove(form); JalnetiaInterface_MdiChildActivate(this, EventArgs.Empty); };
            form.MdiParent = this;
            form.Show();
            return form.LogManager;
        }

        private void openLogFileMenu_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = PathInformation.LoggingPath;
            dialog.Filter = SLocale.GetString("LogFileFilter");
            if (dialog.ShowDialog() != DialogResult.OK) return;
            string fileName = Path.GetFileName(dialog.FileName);
            LoggerDevice device = registeredDevices.GetLoggerDeviceWithDefinitionNumber(fileName.Split('_')[0]);
            if (device == null) return;
            // The window's LogManager keeps the name of the day it shows; LoadLogFileContents dates
            // the records from the file's own name.
            OpenDeviceWindow(device, form =>
            {
                form.LogManager.ActiveLogFileName = fileName;
                form.LogManager.LoadLogFileContents(dialog.FileName);
            });
        }

        private void calibrationMenu_Click(object sender, EventArgs e)
        {
            SingleDeviceForm form = ActiveMdiChild as SingleDeviceForm;
            if (form != null && logManagers.Contains(form.LogManager))
                new CalibrationForm(registeredDevices, form.LogManager).ShowDialog();
        }

        private void generalSettingsMenu_Click(object sender, EventArgs e)
        {
            // The form saves the settings itself when closed with OK.
            if (new GeneralSettingsForm().ShowDialog() == DialogResult.OK) ApplySettings();
        }

        private void newFormatMenu_Click(object sender, EventArgs e)
        {
            NewGraphFormatForm form = new NewGraphFormatForm(registeredDevices);
            if (form.ShowDialog() != DialogResult.OK) return;
            reportManager.ReportFormatList.Add(form.RepFormat);
            IOHelper.SerializeToFile(PathInformation.ReportFormatSettingsPath, reportManager);
        }

        private void editFormat_Click(object sender, EventArgs e)
        {
            // The form edits the given format in place.
            if (new NewGraphFormatForm(registeredDevices, (GraphicsFormat)((ToolStripItem)sender).Tag).ShowDialog() == DialogResult.OK)
                IOHelper.SerializeToFile(PathInformation.ReportFormatSettingsPath, reportManager);
        }

        /// <summary>
        /// Makes the report of the last day in the chosen format.
        /// </summary>
        private void report_Click(object sender, EventArgs e)
        {
            reportManager.RegisteredDevices = registeredDevices;
            reportManager.ActiveReportFormat = (GraphicsFormat)((ToolStripItem)sender).Tag;
            reportManager.ReportDateType = ReportDateSelectionType.Last1Day;
            reportManager.ReportEndTime = DateTime.Now;
            reportManager.ReportStartTime = reportManager.ReportEndTime.AddDays(-1);
            reportManager.CalculateStatistics = statisticsMenu.Checked;
            ReportViewerForm form = new ReportViewerForm(registeredDevices, reportManager);
            form.UpdateReportGrid();
            form.ShowDialog();
        }

        /// <summary>
        /// Lists the saved formats under the edit and report commands.
        /// </summary>
        private void reportsMenu_DropDownOpening(object sender, EventArgs e)
        {
            editFormatMenu.DropDownItems.Clear();
            reportMenu.DropDownItems.Clear();
            foreach (GeneralReportFormat format in reportManager.ReportFormatList)
            {
                editFormatMenu.DropDownItems.Add(format.ReportName, null, editFormat_Click).Tag = format;
                reportMenu.DropDownItems.Add(format.ReportName, null, report_Click).Tag = format;
            }
        }

        private void autoStatusTimer_Tick(object sender, EventArgs e)
        {
            if (deviceForms.Count < 2) return;
            SingleDeviceForm next = deviceForms[(deviceForms.IndexOf(ActiveMdiChild as SingleDeviceForm) + 1) % deviceForms.Count];
            // Mono does not raise an activated child by itself.
            next.BringToFront();
            next.Activate();
        }

        private void JalnetiaInterface_MdiChildActivate(object sender, EventArgs e)
        {
            foreach (SingleDeviceForm form in deviceForms) form.LogManager.Activated = form == ActiveMdiChild;
        }

        private void JalnetiaInterface_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!exiting && e.CloseReason == CloseReason.UserClosing && DGlobal.Settings.UseCloseButtonForTray)
            {
                e.Cancel = true;
                Hide();
                return;
            }
            activeWindowTimer.Stop();
            foreach (LogManager logManager in logManagers) logManager.terminateAllOperations();
            notifyIcon.Visible = false;
        }

        /// <summary>
        /// Shows a logger's link status in its line of the status strip; called from its
        /// communication thread.
        /// </summary>
        public void ChangeCommunicationStatus(bool alive, string message, LoggerDevice device)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<bool, string, LoggerDevice>(ChangeCommunicationStatus), alive, message, device);
                return;
            }
            ToolStripStatusLabel label;
            if (!statusLabels.TryGetValue(device, out label))
            {
                label = new ToolStripStatusLabel();
                statusLabels.Add(device, label);
                statusStrip.Items.Add(label);
            }
            label.Text = device.DeviceName + ": " + (alive ? SLocale.GetString("CommunicationAlive") : message);
            label.ForeColor = alive ? Color.DarkGreen : Color.Red;
        }

        /// <summary>
        /// One line per logging device with its last record: definition number, name, date, time
        /// and the five channels.
        /// </summary>
        public string[] GetOnlineData()
        {
            List<string> lines = new List<string>();
            foreach (ILoggerInterface logger in logManagers.ToArray())
            {
                LoggingData data = logger.getLastLoggedData();
                LoggerDevice device = logger.ActiveLoggerDevice;
                lines.Add(string.Join(" ", device.DefinitionNumber, device.DeviceName, data.Date, data.Time,
                    data.Kanal_1, data.Kanal_2, data.Kanal_3, data.Kanal_4, data.Kanal_5));
            }
            return lines.ToArray();
        }
    }
}
