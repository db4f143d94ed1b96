using System;
using System.Globalization;
using System.IO;

namespace RptLib
{
    /// <summary>
    /// Names of the day files and the daily counter: a day file is "&lt;definition number&gt;_&lt;yyyyMMdd&gt;.odl"
    /// with one record per second, the counter being the seconds since midnight.
    /// </summary>
    public static class GeneralNameManager
    {
        public static int DailyCounterFromTime(DateTime time)
        {
            return (int)time.TimeOfDay.TotalSeconds;
        }

        public static string DailyTimeFromCounter(int counter)
        {
            return TimeSpan.FromSeconds(counter).ToString(@"hh\:mm\:ss");
        }

        public static string GetFileNameFromDate(DateTime date, string definitionNumber)
        {
            return definitionNumber + "_" + date.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ".odl";
        }

        /// <summary>
        /// The day of a day file, as ToShortDateString gives it.
        /// </summary>
        public static string DateFromFileName(string fileName)
        {
            string day = Path.GetFileNameWithoutExtension(fileName).Split('_')[1];
            return DateTime.ParseExact(day, "yyyyMMdd", CultureInfo.InvariantCulture).ToShortDateString();
        }

        /// <summary>
        /// Characters 1 to 3 of a channel number such as "C001-2".
        /// </summary>
        public static string GetDeviceDefinitionNumberFromChannelNumber(string channelNumber)
        {
            return channelNumber.Substring(1, 3);
        }
    }
}
