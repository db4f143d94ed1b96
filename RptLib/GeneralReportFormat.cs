/*
 * Holds the serializable settings of a report format. GeneralReportFormat keeps the name,
 * sampling, date and time formats, the selected channel numbers and the error-text options. It
 * also owns a ReportPaperOptions with margins, orientation and paper size. Both classes are
 * Serializable, so every field goes into the serialized form, including the nested paper options
 * and the channel list.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace RptLib
{
    /// <summary>
    /// What every report format keeps: its name, the channels, how the logs are sampled and how the
    /// rows are shown and printed.
    /// </summary>
    [Serializable]
    public abstract class GeneralReportFormat
    {
        private string reportName;
        private string reportDetails;
        private SamplingType samplingType;
        private int samplingPeriod;
        private string dateFormat;
        private string timeFormat;
        private bool realTimeUsage;
        /// <summary>
        /// The list has no setter, so callers change the channel selection by adding to and
        /// removing from this one instance, which serialization stores in its insertion order.
        /// </summary>
        private readonly List<string> selectedChannelsNumberList = new List<string>();
        /// <summary>
        /// A new format starts with the counter column shown, error messages on and "ERR" as the
        /// custom error text.
        /// </summary>
        private bool counterExists = true;
        private bool useErrorMessage = true;
        private string customErrorText = "ERR";
        private string additionalInformation;
        /// <summary>
        /// Each format creates its own ReportPaperOptions, so two formats share one only if the
        /// setter is given the same instance.
        /// </summary>
        private ReportPaperOptions reportPaperOptions = new ReportPaperOptions();

        public string ReportName
        {
            get { return reportName; }
            set { reportName = value; }
        }

        public string ReportDetails
        {
            get { return reportDetails; }
            set { reportDetails = value; }
        }

        public SamplingType SamplingType
        {
            get { return samplingType; }
            set { samplingType = value; }
        }

        /// <summary>
        /// Seconds covered by one report row.
        /// </summary>
        public int SamplingPeriod
        {
            get { return samplingPeriod; }
            set { samplingPeriod = value; }
        }

        public string DateFormat
        {
            get { return dateFormat; }
            set { dateFormat = value; }
        }

        /// <summary>
        /// Null hides the time column.
        /// </summary>
        public string TimeFormat
        {
            get { return timeFormat; }
            set { timeFormat = value; }
        }

        public bool RealTimeUsage
        {
            get { return realTimeUsage; }
            set { realTimeUsage = value; }
        }

        public List<string> SelectedChannelsNumberList
        {
            get { return selectedChannelsNumberList; }
        }

        public bool CounterExists
        {
            get { return counterExists; }
            set { counterExists = value; }
        }

        public bool UseErrorMessage
        {
            get { return useErrorMessage; }
            set { useErrorMessage = value; }
        }

        public string CustomErrorText
        {
            get { return customErrorText; }
            set { customErrorText = value; }
        }

        public string AdditionalInformation
        {
            get { return additionalInformation; }
            set { additionalInformation = value; }
        }

        public ReportPaperOptions ReportPaperOptions
        {
            get { return reportPaperOptions; }
            set { reportPaperOptions = value; }
        }
    }

    /// <summary>
    /// The paper a report is printed on: margins in millimetres, orientation and size.
    /// </summary>
    [Serializable]
    public sealed class ReportPaperOptions
    {
        /// <summary>
        /// All four margins start at 10; landscape starts false, so a new format prints in
        /// portrait.
        /// </summary>
        private int left = 10;
        private int right = 10;
        private int top = 10;
        private int bottom = 10;
        private bool landscape;
        /// <summary>
        /// PaperSize measures width and height in hundredths of an inch: 827 by 1169 is 8.27 by
        /// 11.69 inches, an A4 sheet in portrait. The margins above use millimetres, so the two are
        /// in different units.
        /// </summary>
        private PaperSize size = new PaperSize("A4", 827, 1169);

        public int Left
        {
            get { return left; }
            set { left = value; }
        }

        public int Right
        {
            get { return right; }
            set { right = value; }
        }

        public int Top
        {
            get { return top; }
            set { top = value; }
        }

        public int Bottom
        {
            get { return bottom; }
            set { bottom = value; }
        }

        public bool Landscape
        {
            get { return landscape; }
            set { landscape = value; }
        }

        public PaperSize Size
        {
            get { return size; }
            set { size = value; }
        }
    }

    /// <summary>
    /// The span a report covers: Last1Day is the 24 hours before the report is made.
    /// </summary>
    public enum ReportDateSelectionType
    {
        Last1Day
    }
}
