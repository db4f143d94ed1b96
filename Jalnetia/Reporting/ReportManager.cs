using System;
using System.Collections.Generic;
using System.IO;
using DevLib;
using Jalnetia.DeviceInterface;
using Jalnetia.Utilities;
using RptLib;

namespace Jalnetia.Reporting
{

    /// <summary>
    /// Örneğin Islem 1, 3 numaralı kanalların grafiğini çizdirmek istiyor,"Grafik üret" butonu tıklanır ve gerekli bilgiler GraphicsFormat örneği içinde tutuluyor.
    /// Bu format bilgileri artık GraphicsFormat örneği içinde saklanıyor. daha sonra bu nesne ReportManagera ekleniyor.
    /// Yani raporu istenilen sayfada yazdırmak istediğimizde sadece tüm kanalların kendi veritabanları(binary database) üzüerinden
    /// testten start butonuna basıldığında verinin veritabanına kaydedildiği dosya) binary dosyalardan ilgili bilgileri okuyup
    /// istenilen sayfada grafikleri çizip ekliyor. 
    /// ReportManager grafik, tablo ya da geliştirilen başka rapor formatlarini bu liste içinde saklıyor. daha sonra tüm bu formatlar ırgalanıp güzel güzel istenilen 
    /// yere yerleştiriliyor.ReportManager ayrıca bu rapor için oluşturulan processManager örneğini de saklıyor.
    /// </summary>
    [Serializable]
    public sealed class ReportManager
    {
        /// <summary>
        /// Holds graph, table or other formats in the order they were added. Each derives from
        /// GeneralReportFormat, so new format types fit without changes here.
        /// </summary>
        private readonly List<GeneralReportFormat> reportFormatList;  //Eklenen her rapor (tablo,grafik gibi) (raporlanan aralığa göre eklenen - oluşturulan nesneler) bu liste içinde saklanır
                                                                      // eklenen raporlara ait nesneler generalReportFormat'tan kalıtım alır.
        private ReportDateSelectionType reportDateType = ReportDateSelectionType.Last1Day;
        /// <summary>
        /// Nothing here checks that start comes before end. That ordering is up to whoever fills
        /// the manager.
        /// </summary>
        private DateTime reportStartTime;
        private DateTime reportEndTime;
        /// <summary>
        /// Stays null until set. Anything printing it on a report must allow for that.
        /// </summary>
        private string currentReportDetails;     // raporlarin üzerinde görülecek bilgilerdir
        private bool calculateStatistics;
        private GraphicsFormat activeReportFormat;
        [NonSerialized]
        private RegisteredDevices registeredDevices;
        [NonSerialized]
        private Statistics[] statistics;

        /// <summary>
        /// Yapıcı metod
        /// </summary>
        public ReportManager()
        {
            // Created once and exposed by reference, so formats are added through
            // ReportFormatList.
            reportFormatList = new List<GeneralReportFormat>();
        }

        public List<GeneralReportFormat> ReportFormatList
        {
            get { return reportFormatList; }
        }

        public DateTime ReportStartTime
        {
            get { return reportStartTime; }
            set { reportStartTime = value; }
        }

        public DateTime ReportEndTime
        {
            get { return reportEndTime; }
            set { reportEndTime = value; }
        }

        public ReportDateSelectionType ReportDateType
        {
            get { return reportDateType; }
            set { reportDateType = value; }
        }

        public bool CalculateStatistics
        {
            get { return calculateStatistics; }
            set { calculateStatistics = value; }
        }

        public string CurrentReportDetails
        {
            get { return currentReportDetails; }
            set { currentReportDetails = value; }
        }

        public GraphicsFormat ActiveReportFormat
        {
            get { return activeReportFormat; }
            set { activeReportFormat = value; }
        }

        /// <summary>
        /// The devices the selected channels belong to; handed in by the main window, not saved.
        /// </summary>
        public RegisteredDevices RegisteredDevices
        {
            get { return registeredDevices; }
            set { registeredDevices = value; }
        }

        /// <summary>
        /// Reads the day files of the selected channels' loggers and gives one row per SamplingPeriod
        /// from ReportStartTime to ReportEndTime: row number, date (or day counted from the start),
        /// time (or elapsed time), then each channel's value as text. Null when there is nothing to show.
        /// </summary>
        public object[,] CreateGridColumns()
        {
            GeneralReportFormat format = activeReportFormat;
            List<string> channels = format.SelectedChannelsNumberList;
            int period = format.SamplingPeriod;
            int rowCount = (int)Math.Ceiling((reportEndTime - reportStartTime).TotalSeconds / period);
            if (rowCount <= 0 || channels.Count == 0)
                return null;

            object[,] grid = new object[rowCount, channels.Count + 3];
            statistics = new Statistics[channels.Count];
            // Each channel, its logger and the logger's day files from the report's first day to its last.
            Channel[] channelList = new Channel[channels.Count];
            LoggerDevice[] devices = new LoggerDevice[channels.Count];
            byte[][][] dayFiles = new byte[channels.Count][][];
            for (int c = 0; c < channels.Count; c++)
            {
                statistics[c] = new Statistics();
                channelList[c] = registeredDevices.GetChannel(channels[c]);
                devices[c] = registeredDevices.GetLoggerDeviceWithDefinitionNumber(channelList[c].ChannelDefinitionNumber);
                dayFiles[c] = new byte[(reportEndTime.Date - reportStartTime.Date).Days + 1][];
                for (int d = 0; d < dayFiles[c].Length; d++)
                    dayFiles[c][d] = ReadDayFile(devices[c], reportStartTime.Date.AddDays(d));
            }
            // An instant row shows the record at its own second; the others use the whole period.
            int secondsRead = format.SamplingType == SamplingType.Instant ? 1 : period;

            for (int row = 0; row < rowCount; row++)
            {
                DateTime rowStart = reportStartTime.AddSeconds((double)row * period);
                TimeSpan elapsed = rowStart - reportStartTime;
                grid[row, 0] = row + 1;
                grid[row, 1] = format.RealTimeUsage ? rowStart.ToString(format.DateFormat) : (elapsed.Days + 1).ToString();
                grid[row, 2] = (format.RealTimeUsage ? rowStart : new DateTime(elapsed.Ticks)).ToString(format.TimeFormat);

                for (int c = 0; c < channels.Count; c++)
                {
                    Statistics valid = new Statistics();
                    for (int s = 0; s < secondsRead && rowStart.AddSeconds(s) < reportEndTime; s++)
                    {
                        DateTime time = rowStart.AddSeconds(s);
                        byte[] day = dayFiles[c][(time.Date - reportStartTime.Date).Days];
                        int counter = GeneralNameManager.DailyCounterFromTime(time);
                        LoggingData record = new LoggingData(null, counter, BitConverter.ToInt16(day, counter * 12), BitConverter.ToInt16(day, counter * 12 + 2),
                                                             BitConverter.ToInt16(day, counter * 12 + 4), BitConverter.ToInt16(day, counter * 12 + 6),
                                                             BitConverter.ToInt16(day, counter * 12 + 8), BitConverter.ToInt16(day, counter * 12 + 10), devices[c]);
                        double value = record.GetRealChannelValue(channelList[c].ChannelIndex);
                        if (!double.IsNaN(value))
                            valid.Add(value);
                    }

                    if (valid.Count == 0)
                    {
                        grid[row, c + 3] = format.UseErrorMessage ? format.CustomErrorText : "";
                        continue;
                    }
                    double shown = format.SamplingType == SamplingType.Minimum ? valid.Min
                                 : format.SamplingType == SamplingType.Maximum ? valid.Max : valid.Average;
                    grid[row, c + 3] = shown.ToString("0." + "".PadLeft(channelList[c].DecimalPoint, '0'));
                    if (calculateStatistics)
                        statistics[c].Add(shown);
                }
            }
            return grid;
        }

        /// <summary>
        /// A missing day file reads as unwritten records, which LoggingData takes as a broken connection.
        /// </summary>
        private static byte[] ReadDayFile(LoggerDevice device, DateTime date)
        {
            string path = PathInformation.LoggingPath + GeneralNameManager.GetFileNameFromDate(date, device.DefinitionNumber);
            if (!File.Exists(path))
                return new byte[ConstantValues.SecondsInDay * 12];
            using (BinaryReader br = new BinaryReader(File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return br.ReadBytes(ConstantValues.SecondsInDay * 12);
        }

        /// <summary>
        /// One entry per selected channel, filled by CreateGridColumns when CalculateStatistics is on.
        /// </summary>
        public Statistics[] GetStatistics()
        {
            return statistics;
        }

        /// <summary>
        /// One entry per grid column: 0 for row number, date and time, then each channel's DecimalPoint.
        /// </summary>
        public int[] GetAllDecimalPoints()
        {
            List<string> channels = activeReportFormat.SelectedChannelsNumberList;
            int[] decimalPoints = new int[channels.Count + 3];
            for (int c = 0; c < channels.Count; c++)
                decimalPoints[c + 3] = registeredDevices.GetChannel(channels[c]).DecimalPoint;
            return decimalPoints;
        }
    }
}
