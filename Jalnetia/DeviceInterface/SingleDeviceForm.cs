using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Media;
using System.Windows.Forms;
using DevLib;
using Jalnetia.Localization;
using Jalnetia.Settings;
using Jalnetia.Utilities;
using RptLib;

namespace Jalnetia.DeviceInterface
{
    /// <summary>
    /// The window of one logging device: the day's records, a bar of each channel's latest value
    /// coloured by alarm, and a live graph of the channels on the active channel's scale.
    /// LogManager calls its members from timer threads, so controls change on the UI thread only.
    /// </summary>
    public class SingleDeviceForm : Form
    {
        private readonly JalnetiaInterface ownerFormForDevice;
        private readonly LoggerDevice loggerDevice;
        private LogManager logManager;
        private readonly ListView records;
        private readonly GraphicsPanel barPanel;
        private readonly GraphicsPanel graphPanel;

        /// <summary>
        /// The graph's records, one slot per second of the day, so yesterday's last hours stay on
        /// the graph after midnight.
        /// </summary>
        private readonly LoggingData[] graphData = new LoggingData[ConstantValues.SecondsInDay];
        private int graphCounter;

        /// <summary>
        /// The newest record; rows after it stay blank. A stored day, which nothing counts, shows
        /// whole.
        /// </summary>
        private int counter = ConstantValues.SecondsInDay - 1;
        private bool scrolling = true;
        private bool graphAlreadyLoaded;
        private bool graphUpdateActive = true;
        private int activeChannel;
        private LoggingData lastData;
        private AlarmType[] alarmTypes = new AlarmType[ConstantValues.ChannelCountPerDevice];
        private bool alarmInverted;

        public SingleDeviceForm(JalnetiaInterface ownerFormForDevice, LoggerDevice loggerDevice)
        {
            this.ownerFormForDevice = ownerFormForDevice;
            this.loggerDevice = loggerDevice;
            Text = loggerDevice.DefinitionNumber + " - " + loggerDevice.DeviceName;
            Size = new Size(960, 600);

            // A virtual list, one item per second of the day as the LogManager's list holds them:
            // Mono's DataGridView takes time in proportion to its rows on every repaint.
            records = new ListView { Dock = DockStyle.Fill, View = View.Details, VirtualMode = true, FullRowSelect = true, GridLines = true, MultiSelect = false,
                VirtualListSize = ConstantValues.SecondsInDay };
            records.Columns.Add(SLocale.GetString("Date"), 80);
            records.Columns.Add(SLocale.GetString("Time"), 60);
            for (int i = 0; i < ConstantValues.ChannelCountPerDevice; i++)
            {
                records.Columns.Add((loggerDevice.ChannelList[i].Definition + " " + loggerDevice.ChannelList[i].Unit).Trim(), 64);
            }
            records.RetrieveVirtualItem += records_RetrieveVirtualItem;
            records.SelectedIndexChanged += delegate { graphPanel.Invalidate(); };
            CheckBox checkBoxScrolling = new CheckBox { Dock = DockStyle.Bottom, Text = SLocale.GetString("FollowNewestRecord"), Checked = true };
            checkBoxScrolling.CheckedChanged += delegate { scrolling = checkBoxScrolling.Checked; };
            Panel recordsPanel = new Panel { Dock = DockStyle.Left, Width = 490 };
            recordsPanel.Controls.Add(records);
            recordsPanel.Controls.Add(checkBoxScrolling);

            barPanel = new GraphicsPanel { Dock = DockStyle.Top, Height = 170 };
            barPanel.Paint += barPanel_Paint;
            // A click on a bar puts its channel's scale on the graph.
            barPanel.MouseClick += delegate(object sender, MouseEventArgs e) { ActivateChannelScale(e.X * ConstantValues.ChannelCountPerDevice / barPanel.Width); };
            graphPanel = new GraphicsPanel { Dock = DockStyle.Fill };
            graphPanel.Paint += graphPanel_Paint;
            Controls.Add(graphPanel);
            Controls.Add(barPanel);
            Controls.Add(recordsPanel);
        }

        public JalnetiaInterface OwnerFormForDevice
        {
            get { return ownerFormForDevice; }
        }

        public LogManager LogManager
        {
            get { return logManager; }
            set { logManager = value; }
        }

        public int Counter
        {
            get { return counter; }
            set
            {
                counter = value;
                RunOnUiThread(records.Invalidate);
            }
        }

        /// <summary>
        /// Whether the list follows the newest record; the user turns it off to look back.
        /// </summary>
        public bool Scrolling
        {
            get { return scrolling; }
        }

        public void UpdateScroll(int counter)
        {
            RunOnUiThread(delegate { records.EnsureVisible(counter); });
        }

        /// <summary>
        /// The graph takes the day's records on its first drawing; from then on the LogManager
        /// hands it each new one.
        /// </summary>
        public bool GraphAlreadyLoaded
        {
            get { return graphAlreadyLoaded; }
        }

        public void UpdateGraphData(LoggingData data, int counter)
        {
            graphData[counter] = data;
            graphCounter = counter;
        }

        /// <summary>
        /// The bars are not redrawn while the window is minimized.
        /// </summary>
        public bool GraphUpdateActive
        {
            get { return graphUpdateActive; }
        }

        public void updateGeneralBarGrid(LoggingData data)
        {
            lastData = data;
            RunOnUiThread(barPanel.Invalidate);
        }

        public void updateGraphics(LoggingData data)
        {
            RunOnUiThread(graphPanel.Invalidate);
        }

        public void ActivateChannelScale(int channelIndex)
        {
            activeChannel = channelIndex;
            RunOnUiThread(barPanel.Invalidate);
            RunOnUiThread(graphPanel.Invalidate);
        }

        /// <summary>
        /// Colours each bar by its alarm. LogManager repeats the last state with invert set in the
        /// second half of each second, when alarmed bars show their own colour, so alarms blink;
        /// the alarm sound plays once a second while an alarm lasts. The source is not shown.
        /// </summary>
        public void ChangeAlarmStatus(int alarmSource, bool alarmsExist, AlarmType[] alarmTypes, bool invert)
        {
            this.alarmTypes = alarmTypes;
            alarmInverted = invert;
            if (alarmsExist && !invert && DGlobal.Settings.UseAlarmSound) SystemSounds.Exclamation.Play();
            RunOnUiThread(barPanel.Invalidate);
        }

        private void RunOnUiThread(MethodInvoker action)
        {
            // Before the window has a handle there is nothing to draw.
            if (IsHandleCreated) BeginInvoke(action);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            graphUpdateActive = WindowState != FormWindowState.Minimized;
        }

        private void records_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            if (logManager == null || e.ItemIndex > counter)
            {
                e.Item = new ListViewItem();
                return;
            }
            LoggingData record = (LoggingData)logManager.GetLoggingGridArrayList()[e.ItemIndex];
            e.Item = new ListViewItem(new[] { record.Date, record.Time, record.Kanal_1, record.Kanal_2, record.Kanal_3, record.Kanal_4, record.Kanal_5 });
        }

        private void barPanel_Paint(object sender, PaintEventArgs e)
        {
            GenSetting settings = DGlobal.Settings;
            Graphics g = e.Graphics;
            g.Clear(settings.ChartBackgroundColor);
            int width = barPanel.Width / ConstantValues.ChannelCountPerDevice;
            int height = barPanel.Height - 44;
            string[] values = { lastData.Kanal_1, lastData.Kanal_2, lastData.Kanal_3, lastData.Kanal_4, lastData.Kanal_5 };
            using (Brush textBrush = new SolidBrush(settings.AxisColor))
            {
                for (int i = 0; i < ConstantValues.ChannelCountPerDevice; i++)
                {
                    Channel channel = loggerDevice.ChannelList[i];
                    double percentage = lastData.GetPercentageValue(i);
                    float level = double.IsNaN(percentage) ? 0 : (float)Math.Max(0, Math.Min(100, percentage)) / 100;
                    AlarmType alarm = alarmInverted ? AlarmType.NoAlarm : alarmTypes[i];
                    Color color = alarm == AlarmType.LowerAlarmActive ? settings.LowerAlarmColor : alarm == AlarmType.UpperAlarmActive ? settings.UpperAlarmColor
                        : alarm == AlarmType.SensorBreakAlarmActive ? settings.SensorBreakAlarmColor : settings.ChannelSettings[i].LineColor;
                    Rectangle bar = new Rectangle(i * width + 10, 22, width - 20, height);
                    using (Brush barBrush = new SolidBrush(color), backBrush = new SolidBrush(Color.FromArgb(64, color)))
                    using (Pen framePen = new Pen(settings.AxisColor, i == activeChannel ? 3 : 1))
                    {
                        // An alarmed bar is tinted whole, so that a broken sensor, which has no
                        // value, shows its alarm too.
                        if (alarm != AlarmType.NoAlarm) g.FillRectangle(backBrush, bar);
                        g.FillRectangle(barBrush, bar.X, bar.Bottom - level * bar.Height, bar.Width, level * bar.Height);
                        g.DrawRectangle(framePen, bar);
                    }
                    g.DrawString(channel.Definition, Font, textBrush, bar.X, 4);
                    g.DrawString(values[i] + " " + channel.Unit, Font, textBrush, bar.X, bar.Bottom + 4);
                }
            }
        }

        private void graphPanel_Paint(object sender, PaintEventArgs e)
        {
            if (!graphAlreadyLoaded && logManager != null)
            {
                ArrayList dayRecords = logManager.GetLoggingGridArrayList();
                for (int i = 0; i <= counter; i++) graphData[i] = (LoggingData)dayRecords[i];
                graphCounter = counter;
                graphAlreadyLoaded = true;
            }

            GenSetting settings = DGlobal.Settings;
            Graphics g = e.Graphics;
            g.Clear(settings.GraphBackgroundColor);
            RectangleF r = new RectangleF(64, 22, graphPanel.Width - 100, graphPanel.Height - 46);
            if (r.Width <= 0 || r.Height <= 0) return;
            bool vertical = settings.IsMovementVertical;
            int visible = settings.GraphVisibleAreaSize;
            // A stored day, which no logging moves on, is drawn up to the selected record.
            int newest = logManager != null && logManager.FirstRead && records.SelectedIndices.Count > 0 ? records.SelectedIndices[0] : graphCounter;
            Channel scaleChannel = loggerDevice.ChannelList[activeChannel];

            using (Pen gridPen = new Pen(settings.GridColor), axisPen = new Pen(settings.AxisColor))
            using (Brush axisBrush = new SolidBrush(settings.AxisColor), titleBrush = new SolidBrush(settings.ChannelSettings[activeChannel].LineColor))
            {
                g.DrawString(scaleChannel.Definition + " " + scaleChannel.Unit, Font, titleBrush, r.Left, 4);
                for (int k = 0; k <= 4; k++)
                {
                    float level = k / 4f;
                    if (vertical ? settings.UseVerticalGrid : settings.UseHorizontalGrid) g.DrawLine(gridPen, Map(r, 0, level), Map(r, 1, level));
                    DrawLabel(g, ScaleText(level), axisBrush, r, Map(r, 0, level), !vertical);
                }
                for (int k = 0; k <= 6; k++)
                {
                    float age = k / 6f;
                    if (vertical ? settings.UseHorizontalGrid : settings.UseVerticalGrid) g.DrawLine(gridPen, Map(r, age, 0), Map(r, age, 1));
                    DrawLabel(g, GeneralNameManager.DailyTimeFromCounter(Second(newest - (int)(age * visible))), axisBrush, r, Map(r, age, 0), vertical);
                }
                g.DrawRectangle(axisPen, r.X, r.Y, r.Width, r.Height);
            }

            // Far more seconds than pixels are thinned to about one point a pixel.
            int step = Math.Max(1, visible / (int)Math.Max(1, vertical ? r.Height : r.Width));
            g.SetClip(r);
            for (int i = 0; i < ConstantValues.ChannelCountPerDevice; i++)
            {
                GenSetting.GeneralChannelSettings channelSettings = settings.ChannelSettings[i];
                g.SmoothingMode = channelSettings.UseAntiAliasing ? SmoothingMode.AntiAlias : SmoothingMode.None;
                List<PointF> points = new List<PointF>();
                using (Pen pen = new Pen(channelSettings.LineColor, channelSettings.LineWidth))
                {
                    // A second without a valid record breaks the line.
                    for (int age = 0; age < visible; age += step)
                    {
                        double percentage = graphData[Second(newest - age)].GetPercentageValue(i);
                        if (double.IsNaN(percentage)) DrawLine(g, pen, points);
                        else points.Add(Map(r, (float)age / visible, (float)percentage / 100));
                    }
                    DrawLine(g, pen, points);
                }
            }
        }

        private static void DrawLine(Graphics g, Pen pen, List<PointF> points)
        {
            if (points.Count > 1) g.DrawLines(pen, points.ToArray());
            points.Clear();
        }

        /// <summary>
        /// Places a point of the graph: age 0 is the newest second and 1 the oldest shown, level 0
        /// to 1 spans the channel's scale. Horizontal movement runs time along x, vertical along y.
        /// Counter-clockwise puts the newest second on the right or at the bottom, clockwise on the
        /// left or at the top.
        /// </summary>
        private static PointF Map(RectangleF r, float age, float level)
        {
            bool clockwise = DGlobal.Settings.IsMovementClockwise;
            if (DGlobal.Settings.IsMovementVertical)
                return new PointF(r.Left + level * r.Width, clockwise ? r.Top + age * r.Height : r.Bottom - age * r.Height);
            return new PointF(clockwise ? r.Left + age * r.Width : r.Right - age * r.Width, r.Bottom - level * r.Height);
        }

        /// <summary>
        /// Writes a label left of the graph at the point's height, or under it at the point's x.
        /// </summary>
        private void DrawLabel(Graphics g, string text, Brush brush, RectangleF r, PointF p, bool leftSide)
        {
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = leftSide ? StringAlignment.Far : StringAlignment.Center;
                format.LineAlignment = leftSide ? StringAlignment.Center : StringAlignment.Near;
                g.DrawString(text, Font, brush, leftSide ? new PointF(r.Left - 4, p.Y) : new PointF(p.X, r.Bottom + 4), format);
            }
        }

        /// <summary>
        /// The active channel's value at a level of the graph: its scale runs from register 50+i
        /// to 55+i with the channel's decimal point. Equal ends leave the graph in percent.
        /// </summary>
        private string ScaleText(float level)
        {
            Channel channel = loggerDevice.ChannelList[activeChannel];
            int lowScale = loggerDevice.Device.GetRegisterByAddress(50 + activeChannel).Value;
            int highScale = loggerDevice.Device.GetRegisterByAddress(55 + activeChannel).Value;
            if (lowScale == highScale) return (level * 100).ToString("0") + "%";
            return ((lowScale + (highScale - lowScale) * level) / Math.Pow(10, channel.DecimalPoint)).ToString("F" + channel.DecimalPoint);
        }

        private static int Second(int counter)
        {
            int n = ConstantValues.SecondsInDay;
            return (counter % n + n) % n;
        }

        /// <summary>
        /// A panel drawn whole on each paint and resize, without flicker.
        /// </summary>
        private sealed class GraphicsPanel : Panel
        {
            public GraphicsPanel()
            {
                DoubleBuffered = true;
                ResizeRedraw = true;
            }
        }
    }
}
