/*
 * Checks the static name and counter helpers of GeneralNameManager and the Statistics accumulator
 * against hand-worked values.
 */
using System;
using RptLib;
using Xunit;

namespace Jalnetia.Tests
{
    public class RptLibTests
    {
        [Fact]
        public void DayFileNameAndCounterRoundTrip()
        {
            DateTime t = new DateTime(2026, 12, 13, 23, 59, 58);
            int counter = GeneralNameManager.DailyCounterFromTime(t);
            // 23*3600 + 59*60 + 58 = 86398 seconds since midnight.
            Assert.Equal(86398, counter);
            Assert.Equal("23:59:58", GeneralNameManager.DailyTimeFromCounter(counter));

            string name = GeneralNameManager.GetFileNameFromDate(t, "001");
            // The name is the definition number, an underscore, the date as yyyyMMdd and the .odl
            // extension.
            Assert.Equal("001_20261213.odl", name);
            Assert.Equal(t.ToShortDateString(), GeneralNameManager.DateFromFileName(name));
            // The definition number is the part of the channel number between the C and the dash.
            Assert.Equal("001", GeneralNameManager.GetDeviceDefinitionNumberFromChannelNumber("C001-2"));
        }

        [Fact]
        public void StatisticsOverReadings()
        {
            Statistics s = new Statistics();
            foreach (double d in new[] { 4.0, 1.0, 3.0, 2.0 }) s.Add(d);
            Assert.Equal(4, s.Count);
            // (4 + 1 + 3 + 2) / 4 = 2.5; the last argument compares to 6 decimal places.
            Assert.Equal(2.5, s.Average, 6);
            Assert.Equal(1.0, s.Min);
            Assert.Equal(4.0, s.Max);
            // Sorted 1, 2, 3, 4: for an even count the median is the upper middle value 3.0, not
            // the 2.5 mean of the two middle values.
            Assert.Equal(3.0, s.Median);
            // Population form: the squared deviations 2.25 + 2.25 + 0.25 + 0.25 = 5, and 5 / 4 =
            // 1.25.
            Assert.Equal(Math.Sqrt(1.25), s.StandardDeviation, 6);
        }
    }
}
