/*
 * Dialog that builds or edits a GraphicsFormat. It shows every registered device channel in
 * channelGrid and the chosen channels, with their curve colours and value ranges, in
 * selectedChannelsGrid, beside date, time, sampling and grid settings. The constructor taking only
 * RegisteredDevices starts from defaults and leaves repFormat null. The one taking a format fills
 * every control from it and keeps a cloned working list of its channel properties. Adding,
 * removing and editing channels change selectedPropertyList and selectedChannelsGrid together, so
 * each property's PropertyIndex must equal its row position. The caller's format is written only
 * when the OK button (button5) passes validation; EditSelectedChannel saves into a scratch format
 * and restores repFormat afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Jalnetia.Reporting;
using RptLib;
using DevLib;

namespace Jalnetia.DeviceInterface {
    public partial class NewGraphFormatForm : Form {
        /// <summary>
        /// Working list of the chosen channels; entry n belongs to row n of selectedChannelsGrid
        /// and carries PropertyIndex "n".
        /// </summary>
        List<GraphChannelProperty> selectedPropertyList;

        /// <summary>
        /// Parallel to the combo items by position (11 date entries, 4 time entries); index 0 is
        /// null, so a format whose DateFormat or TimeFormat is null maps back to the first item.
        /// </summary>
        string[] dateFormats, timeFormats;
        /// <summary>
        /// One value per comboBoxSamplingPeriod item (22 in both); SaveCurrentFormat and
        /// FindSamplingPeriodIndex convert between combo position and value through this array.
        /// </summary>
        private int[] samplingPeriodValues;

        public NewGraphFormatForm() {
            InitializeComponent();

            this.selectedPropertyList = new List<GraphChannelProperty>();

            dateFormats = new string[] {
                null, "dd MMMM yyyy dddd",  "dd MMMM yyyy",         "dd MMMM yy ",      "dd MMMM",
                        "dd MMM yyyy ddd",  "dd MMM yyyy",          "dd MMM yy ",       "dd MMM",
                        "dd.MM.yyyy",       "dd.MM"
            };

            timeFormats = new string[] { null, "HH", "HH:mm", "HH:mm:ss" };
            samplingPeriodValues = new int[] { 1, 2, 3, 5, 10, 15, 30, 45, 60, 120, 180, 300, 600, 900, 1800, 2700, 3600, 7200, 10800, 21600, 43200, 86400 };
        }

        // yeni grafik oluşturmak için
        public NewGraphFormatForm(RegisteredDevices registeredDevices) : this() {
            this.registeredDevices = registeredDevices;

            // Index 9 of dateFormats is "dd.MM.yyyy" and index 3 of timeFormats is "HH:mm:ss";
            // index 8 of samplingPeriodValues is 60.
            comboBoxDate.SelectedIndex = 9;     // "dd.MM.yyyy";
            comboBoxTime.SelectedIndex = 3;     // "HH:mm:ss";
            comboBoxSamplingType.SelectedIndex = 0;     // ortalama
            comboBoxSamplingPeriod.SelectedIndex = 8;       // 1 saat
            comboBoxTimeFormat.SelectedIndex = 0;           // real time

            // Runs after the defaults are set; LoadChannels also clears the selection on both
            // grids.
            LoadChannels();
        }

        // format var, update devra açmak için
        public NewGraphFormatForm(RegisteredDevices registeredDevices, GraphicsFormat format)
            : this() {
            // Keeping the caller's object means pressing OK overwrites that same format in place.
            this.repFormat = format;
            if(format.ChannelPropertyList != null) {
                // Properties are cloned into the working list, so adding, removing or editing
                // before OK leaves the format's own list untouched.
                for(int cntr = 0; cntr < format.ChannelPropertyList.Count; cntr++)
                    selectedPropertyList.Add(format.ChannelPropertyList[cntr].Clone());
                }

            this.registeredDevices = registeredDevices;

            textBoxRaporAdi.Text = format.ReportName;
            textBoxDetails.Text = format.ReportDetails;

            comboBoxSamplingType.SelectedIndex = FindSamplingTypeIndex(format.SamplingType);
            comboBoxSamplingPeriod.SelectedIndex = FindSamplingPeriodIndex(format.SamplingPeriod);
            comboBoxDate.SelectedIndex = FindDateIndex(format.DateFormat);
            comboBoxTime.SelectedIndex = FindTimeIndex(format.TimeFormat);
            // Inverse of SaveCurrentFormat: item 0 means real time, item 1 does not.
            comboBoxTimeFormat.SelectedIndex = format.RealTimeUsage ? 0 : 1;

            // NumericUpDown throws when Value is outside its designer range (slice count 3..60,
            // horizontal 1..50, font 6..20, line width 1..10).
            numericUpDownSliceCount.Value = format.SliceCount;
            numericUpDownHorizontalSliceCount.Value = format.HorizontalSliceCount;
            numericUpDownFontSize.Value = (decimal)format.FontSize;

            colorComboBackColor.SelectedColor = format.BackColor;
            colorComboGridColor.SelectedColor = format.GridColor;
            numericUpDownLineWidth.Value = format.LineWidth;
            checkBoxHorizontal.Checked = format.UseHGrid;
            checkBoxVertical.Checked = format.UseVGrid;

            // The selected grid is filled before channelGrid so that LoadChannels'
            // ClearAllSelection also clears the rows just added here.
            LoadSelectedChannels(format);
            LoadChannels();
            }

        /// <summary>
        /// Adds one row per property, in list order: channel number, an empty colour cell,
        /// definition, PropertyIndex, lower and upper bound. It is also used by EditSelectedChannel
        /// to rebuild the grid after a change.
        /// </summary>
        private void LoadSelectedChannels(GraphicsFormat format) {
            if(format.ChannelPropertyList == null)
                return;

            for(int cntr = 0; cntr < format.ChannelPropertyList.Count; cntr++) {
                GraphChannelProperty gcp = format.ChannelPropertyList[cntr];
                decimal tempPropLow = gcp.LowerValue;
                decimal tempPropHigh = gcp.UpperValue;
                int decimalPoint = gcp.LinkedChannel.DecimalPoint;
                // LowerValue and UpperValue are stored raw and scaled by 10^DecimalPoint only for
                // display; e.g. DecimalPoint 2 gives format "0.00", and raw 1234 shows as "12.34".
                string decimalFormat = "0." + "".PadLeft(decimalPoint, '0');
                string strLowerProp = (Convert.ToDouble(tempPropLow) / System.Math.Pow(10, decimalPoint)).ToString(decimalFormat);
                string strUpperProp = (Convert.ToDouble(tempPropHigh) / System.Math.Pow(10, decimalPoint)).ToString(decimalFormat);
                string range = strLowerProp + " .. " + strUpperProp;
                selectedChannelsGrid.Rows.Add(format.ChannelPropertyList[cntr].LinkedChannel.ChannelNumber, "", format.ChannelPropertyList[cntr].LinkedChannel.Definition, gcp.PropertyIndex, strLowerProp, strUpperProp);


                // Rows.Count - 1 is the row just added; setting SelectionBackColor too keeps the
                // curve colour visible when the row is selected.
                selectedChannelsGrid.Rows[selectedChannelsGrid.Rows.Count - 1].Cells[1].Style.BackColor = format.ChannelPropertyList[cntr].CurveColor;
                selectedChannelsGrid.Rows[selectedChannelsGrid.Rows.Count - 1].Cells[1].Style.SelectionBackColor = format.ChannelPropertyList[cntr].CurveColor;
                }
            }

        /// <summary>
        /// Linear match against dateFormats; returns -1 when the string is not in the table.
        /// </summary>
        private int FindDateIndex(string date) {
            for(int cntr = 0; cntr < dateFormats.Length; cntr++)
                if(dateFormats[cntr] == date) return cntr;

            return -1;
            }

        private int FindSamplingPeriodIndex(int period) {
            for(int cntr = 0; cntr < samplingPeriodValues.Length; cntr++)
                if(samplingPeriodValues[cntr] == period) return cntr;

            return -1;
            }

        /// <summary>
        /// Explicit map from SamplingType to combo position; any value not listed gives -1.
        /// </summary>
        private static int FindSamplingTypeIndex(SamplingType type) {
            switch(type) {
                case SamplingType.Average: return 0;
                case SamplingType.Minimum: return 1;
                case SamplingType.Maximum: return 2;
                case SamplingType.Instant: return 3;
                }

            return -1;
            }

        private int FindTimeIndex(string time) {
            for(int cntr = 0; cntr < timeFormats.Length; cntr++)
                if(timeFormats[cntr] == time) return cntr;

            return -1;
            }

        /// <summary>
        /// Lists every channel of every registered device; any exception during the fill shows the
        /// localized "TemplateLoadingError" message instead of propagating.
        /// </summary>
        private void LoadChannels() {
            try {
                for(int logCntr = 0; logCntr < registeredDevices.DeviceList.Count; logCntr++) {
                    LoggerDevice device = registeredDevices.DeviceList[logCntr];
                    for(int chCntr = 0; chCntr < device.ChannelList.Count; chCntr++) {
                        Channel channel = device.ChannelList[chCntr];
                        channelGrid.Rows.Add(channel.ChannelNumber, channel.Definition);
                        }
                    }

                ClearAllSelection();

                // Deselects the first row, which the grid may select on its own, so nothing
                // appears chosen at start.
                if(channelGrid.Rows.Count > 0)
                    channelGrid.Rows[0].Selected = false;   // for visual interface
                }
            catch {
                MessageBox.Show(Jalnetia.Localization.SLocale.GetString("TemplateLoadingError"),
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }

        /// <summary>
        /// Each selected available channel becomes a new grid row and a new GraphChannelProperty,
        /// both appended at the end, and the grid and list grow in step.
        /// </summary>
        private void AddChannelsToSelectedChannelList() {
            string logDefNo;
            LoggerDevice logDev;
            Channel tempChannel;
            double tempRegisterLow;
            double tempRegisterHigh;
            int decimalPoint;
            string decimalFormat;

            // alttan üste ekliyoruz
            for(int cntr = channelGrid.SelectedRows.Count - 1; cntr >= 0; cntr--) {
                // The device is looked up from the channel number; when no device matches, the
                // range stays 0 .. 0.
                logDefNo = RptLib.GeneralNameManager.GetDeviceDefinitionNumberFromChannelNumber(channelGrid.SelectedRows[cntr].Cells[0].Value.ToString());
                logDev = registeredDevices.GetLoggerDeviceWithDefinitionNumber(logDefNo);

                tempChannel = registeredDevices.GetChannel(channelGrid.SelectedRows[cntr].Cells[0].Value.ToString());
                decimalPoint = tempChannel.DecimalPoint;
                tempRegisterLow = 0.0;
                tempRegisterHigh = 0.0;

                double low = 0.0;
                double high = 0.0;

                if(logDev != null)
                {
                    // The raw bounds come from the device registers at 50 and 55 plus the
                    // channel's index; they are kept raw for the property and divided by
                    // 10^DecimalPoint only for the grid text.
                    low = logDev.Device.GetRegisterByAddress(50 + tempChannel.ChannelIndex).Value;
                    high = logDev.Device.GetRegisterByAddress(55 + tempChannel.ChannelIndex).Value;
                    try
                    {
                        tempRegisterLow = low / System.Math.Pow(10, decimalPoint);
                        tempRegisterHigh = high / System.Math.Pow(10, decimalPoint);
                    }
                    catch
                    {
                        Console.WriteLine("Error for graph scale");
                    }
                }

                decimalFormat = "0." + "".PadLeft(decimalPoint, '0');
                // The PropertyIndex cell gets selectedPropertyList.Count before the property is
                // added, which is the position the new property will take.
                selectedChannelsGrid.Rows.Add(channelGrid.SelectedRows[cntr].Cells[0].Value.ToString(), "", channelGrid.SelectedRows[cntr].Cells[1].Value.ToString(), selectedPropertyList.Count.ToString(), tempRegisterLow.ToString(decimalFormat), tempRegisterHigh.ToString(decimalFormat));

                // renk alanına renk gireceğiz
                int selRows = selectedChannelsGrid.Rows.Count + 1;

                // Colour comes from the row count plus one written in base 3: digit 0 is red,
                // digit 1 green, digit 2 blue, each times fact. E.g. first row: selRows 2 gives
                // (254,0,0); second: selRows 3 gives (0,127,0); third: selRows 4 gives
                // (127,127,0). From selRows 25 on, fact drops to 64.
                int fact = 127;
                if(selRows / 25 >= 1)
                    fact = 64;
                int r = (selRows % 3) * fact;
                int g = ((selRows / 3) % 3) * fact;
                int b = ((selRows / 9) % 3) * fact;

                if(r == g && g == b && b == 254) {
                    r = 200;
                    g = 100;
                    b = 0;
                    }

                selectedChannelsGrid.Rows[selectedChannelsGrid.Rows.Count - 1].Cells[1].Style.BackColor = Color.FromArgb(r, g, b);
                selectedChannelsGrid.Rows[selectedChannelsGrid.Rows.Count - 1].Cells[1].Style.SelectionBackColor = Color.FromArgb(r, g, b);



                // GraphChannelProperty hazırlayıp,
                GraphChannelProperty ch_prop = new GraphChannelProperty(registeredDevices.GetChannel(channelGrid.SelectedRows[cntr].Cells[0].Value.ToString()));
                ch_prop.CurveColor = Color.FromArgb(r, g, b);
                ch_prop.PropertyIndex = selectedPropertyList.Count.ToString();
                // Raw register values are stored unscaled, matching what LoadSelectedChannels
                // divides by 10^DecimalPoint.
                ch_prop.LowerValue = (decimal)low;
                ch_prop.UpperValue = (decimal)high;

                // listeye ekle
                selectedPropertyList.Add(ch_prop);
                }


            ClearAllSelection();
            }

        /// <summary>
        /// Same action as double-clicking a row of channelGrid.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            AddChannelsToSelectedChannelList();
            }

        private void ClearAllSelection() {
            selectedChannelsGrid.ClearSelection();
            channelGrid.ClearSelection();
            }

        /// <summary>
        /// Linear search of the working list by PropertyIndex string; returns null when none
        /// matches.
        /// </summary>
        private GraphChannelProperty GetProperty(string index) {
            foreach(GraphChannelProperty channel in selectedPropertyList)
                if(channel.PropertyIndex == index)
                    return channel;

            Console.WriteLine("Bulunamadı");
            return null;
            }

        /// <summary>
        /// Removes the selected rows and their properties, then renumbers so index and row position
        /// agree again; e.g. removing index 1 from 0,1,2 leaves 0,2, renumbered to 0,1. Both grid
        /// cell and property are rewritten because EditSelectedChannel finds a property by its row
        /// index.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) {
            List<string> indexList = new List<string>();
            foreach(DataGridViewRow row in selectedChannelsGrid.SelectedRows) {
                indexList.Add(row.Cells[3].Value.ToString());
                selectedChannelsGrid.Rows.Remove(row);
                }

            for(int cntr = 0; cntr < indexList.Count; cntr++) {
                GraphChannelProperty ch_prop = GetProperty(indexList[cntr]);
                selectedPropertyList.Remove(ch_prop);
                }

            // rows gösterimi indexle uyumlu olmalı
            for(int cntr = 0; cntr < selectedPropertyList.Count; cntr++) {
                selectedPropertyList[cntr].PropertyIndex = cntr.ToString();
                selectedChannelsGrid.Rows[cntr].Cells[3].Value = cntr.ToString();
                }

            ClearAllSelection();
            }

        /// <summary>
        /// Clicking one grid clears the other's selection, so the add, remove and edit actions see
        /// a selection in only one grid.
        /// </summary>
        private void channelGrid_CellClick(object sender, DataGridViewCellEventArgs e) {
            selectedChannelsGrid.ClearSelection();
            }

        private void selectedChannelsGrid_CellClick(object sender, DataGridViewCellEventArgs e) {
            channelGrid.ClearSelection();
            }

        /// <summary>
        /// Copies every control into repFormat, creating a new GraphicsFormat when repFormat is
        /// null. The combos are turned back into values through the same parallel arrays used when
        /// loading.
        /// </summary>
        private void SaveCurrentFormat() {
            if(repFormat == null)
                repFormat = new GraphicsFormat();

            repFormat.ReportName = textBoxRaporAdi.Text;
            repFormat.ReportDetails = textBoxDetails.Text;
            repFormat.DateFormat = dateFormats[comboBoxDate.SelectedIndex];
            repFormat.TimeFormat = timeFormats[comboBoxTime.SelectedIndex];
            repFormat.RealTimeUsage = comboBoxTimeFormat.SelectedIndex == 0;
            // The combo's item order matches the SamplingType values, so the index casts straight.
            // FindSamplingTypeIndex maps them explicitly in the other direction.
            repFormat.SamplingType = (SamplingType)comboBoxSamplingType.SelectedIndex;
            repFormat.SamplingPeriod = samplingPeriodValues[comboBoxSamplingPeriod.SelectedIndex];
            repFormat.SliceCount = (int)numericUpDownSliceCount.Value;
            repFormat.HorizontalSliceCount = (int)numericUpDownHorizontalSliceCount.Value;
            repFormat.FontSize = (float)numericUpDownFontSize.Value;
            repFormat.BackColor = colorComboBackColor.SelectedColor;
            repFormat.GridColor = colorComboGridColor.SelectedColor;
            repFormat.LineWidth = (int)numericUpDownLineWidth.Value;
            repFormat.UseHGrid = checkBoxHorizontal.Checked;
            repFormat.UseVGrid = checkBoxVertical.Checked;

            // Both lists are emptied and refilled in working-list order, with a clone of each
            // property and its linked channel number at the same position.
            repFormat.ChannelPropertyList.Clear();
            repFormat.SelectedChannelsNumberList.Clear();
            // channel numberlara gore kodlanmis
            for(int cntr = 0; cntr < selectedPropertyList.Count; cntr++) {
                repFormat.ChannelPropertyList.Add(selectedPropertyList[cntr].Clone());
                repFormat.SelectedChannelsNumberList.Add(selectedPropertyList[cntr].LinkedChannel.ChannelNumber);
                }
            }

        /// <summary>
        /// button5 carries DialogResult.OK from the designer, so the form closes after this handler
        /// unless DialogResult is reset.
        /// </summary>
        private void button5_Click(object sender, EventArgs e) {

            // rapor adının boş olup olmadığını tespit et, boş ise hata göster
            if(textBoxRaporAdi.Text.Length == 0) {
                MessageBox.Show(Jalnetia.Localization.SLocale.GetString("BlankNameError"),
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                // None cancels the close, keeping the dialog open until a name is entered.
                DialogResult = DialogResult.None;
                }
            else
                SaveCurrentFormat();
            }

        /// <summary>
        /// Null in the new-graph case until OK is accepted; in the edit case it is the format
        /// passed to the constructor.
        /// </summary>
        public GraphicsFormat RepFormat
        {
            get { return repFormat; }
        }

        private void channelGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            // RowIndex -1 is the column header row; a double-click there adds nothing.
            if(e.RowIndex == -1)
                return;
            AddChannelsToSelectedChannelList();
            }

        private void selectedChannelsGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            if(e.RowIndex == -1)
                return;

            EditSelectedChannel();
            }

        private void buttonChannelProperties_Click(object sender, EventArgs e) {
            EditSelectedChannel();
            }

        /// <summary>
        /// Opens ChannelGraphicsSettings for the first selected row and, on OK, copies its settings
        /// into that property and rebuilds selectedChannelsGrid. Shows "SelectChannelToEdit" when
        /// no row is selected.
        /// </summary>
        private void EditSelectedChannel() {
            if(selectedChannelsGrid.SelectedRows.Count == 0) {
                MessageBox.Show(Jalnetia.Localization.SLocale.GetString("SelectChannelToEdit"),
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                }
            else {
                // The grid is rebuilt from a format of its own: the caller's format changes only
                // when the dialog is closed with OK.
                GraphicsFormat callersFormat = repFormat;
                try {
                    // The row index serves as the property index, which holds because adding and
                    // removing keep PropertyIndex equal to row position.
                    int selIndex = selectedChannelsGrid.SelectedRows[0].Index;
                    // With repFormat null, SaveCurrentFormat builds a separate scratch format
                    // instead of writing into the caller's.
                    repFormat = null;
                    this.SaveCurrentFormat();
                    GraphChannelProperty selChannel = GetProperty(selIndex.ToString());
                    // Re-fetches the linked channel from registeredDevices by number, so the
                    // settings dialog sees the current channel object.
                    selChannel.LinkedChannel = registeredDevices.GetChannel(selChannel.LinkedChannel.ChannelNumber);

                    ChannelGraphicsSettings cgs = new ChannelGraphicsSettings(selChannel);

                    if(cgs.ShowDialog() == DialogResult.OK) {
                        selChannel.CurveColor = cgs.CurveColor;
                        selChannel.CurveSize = cgs.CurveSize;
                        selChannel.CurveDashStyle = cgs.CurveDashStyle;
                        selChannel.LowerValue = cgs.LowerValue;
                        selChannel.UpperValue = cgs.UpperValue;
                        selChannel.ShowYAxis = cgs.ShowYAxis;
                        selChannel.LeftAligned = cgs.LeftAligned;

                        // yeniden yükle
                        this.selectedChannelsGrid.SuspendLayout();
                        // The grid is emptied first because LoadSelectedChannels only appends
                        // rows.
                        this.selectedChannelsGrid.Rows.Clear();

                        SaveCurrentFormat();
                        LoadSelectedChannels(repFormat);
                        this.selectedChannelsGrid.ClearSelection();
                        // Reselects the edited row when it still exists after the rebuild.
                        if(selectedChannelsGrid.Rows.Count > selIndex)
                            selectedChannelsGrid.Rows[selIndex].Selected = true;

                        this.selectedChannelsGrid.ResumeLayout();
                        }
                    }
                catch(Exception exp) {
                    // Errors are only written to the console; the finally block still restores the
                    // caller's format.
                    Console.WriteLine("ERROR:" + exp);
                    }
                finally {
                    // Restores the caller's format (or null in the new-graph case), so only
                    // button5 ever writes to it.
                    repFormat = callersFormat;
                    }
                }
            }

        /// <summary>
        /// In edit mode this is the caller's format object; in new mode it is null until button5
        /// saves.
        /// </summary>
        GraphicsFormat repFormat;
        /// <summary>
        /// Source of the channel list and of channel and device lookups when adding and editing.
        /// </summary>
        RegisteredDevices registeredDevices;
        }
    }
