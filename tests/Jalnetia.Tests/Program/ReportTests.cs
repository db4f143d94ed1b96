/*
 * Checks report making over logger day files written by hand. NewReport lays out two day files of
 * twelve-byte records and a ReportManager over them. Each test then calls CreateGridColumns and
 * reads the object grid it returns, or the statistics it gathers, or lets ReportViewerForm show
 * both. Expected values are the raw numbers divided by ten to the power of each channel's
 * DecimalPoint.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevLib;
using Jalnetia.DeviceInterface;
using Jalnetia.Reporting;
using Jalnetia.Utilities;
using RptLib;
using Xunit;

namespace Jalnetia.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// Logger 901, channel 1 with one decimal, channel 2 (raw 1234) with two. Day 1: 23:00-23:29:59
        /// valid (channel 1 raw 100, with 120 at 23:00, 150 at 23:10, 50 at 23:20), 23:30 on unwritten.
        /// Day 2: 00:00-00:29:59 raw 200 with channel 2's sensor broken, one record at 00:45 (raw 300).
        /// The report runs 23:00-01:00 in 30 minute rows.
        /// </summary>
        private static ReportManager NewReport()
        {
            // The folder is created first, since the day files are written straight into it.
            Directory.CreateDirectory(PathInformation.LoggingPath);
            // Each day file has one 12-byte record per second, all zero until Put fills it. Status
            // 0 marks a second with no data.
            byte[] day1 = new byte[86400 * 12], day2 = new byte[86400 * 12];
            for (int s = 0; s < 1800; s++)
            {
                // 82800 is 23:00:00 in seconds since midnight. The loop therefore fills 23:00:00
                // to 23:29:59 on day 1 with status 63, and 00:00:00 to 00:29:59 on day 2 with
                // status 59, where channel 2's sensor is broken.
                Put(day1, 82800 + s, 100, 63);
                Put(day2, s, 200, 59);
            }
            // 83400 is 23:10 and 84000 is 23:20. Row one averages (1797 × 100 + 120 + 150 + 50) /
            // 1800 ≈ 100.01, shown as 10.0, with minimum 5.0, maximum 15.0 and first second 12.0.
            Put(day1, 82800, 120, 63);
            Put(day1, 83400, 150, 63);
            Put(day1, 84000, 50, 63);
            // 2700 seconds is 00:45, the only record in the last row.
            Put(day2, 2700, 300, 63);
            File.WriteAllBytes(PathInformation.LoggingPath + "901_20260301.odl", day1);
            File.WriteAllBytes(PathInformation.LoggingPath + "901_20260302.odl", day2);

            LoggerDevice logger = new LoggerDevice { DefinitionNumber = "901" };
            for (int i = 1; i <= 5; i++)
                logger.ChannelList.Add(new Channel(i - 1, "C901-" + i, "V", "K" + i) { DecimalPoint = i });
            RegisteredDevices devices = new RegisteredDevices();
            devices.AddDevice(logger);

            // One row per 1800 seconds turns 23:00 to 01:00 into four rows starting at 23:00,
            // 23:30, 00:00 and 00:30.
            GraphicsFormat format = new GraphicsFormat { ReportName = "R", SamplingPeriod = 1800, DateFormat = "dd.MM.yyyy", TimeFormat = "HH:mm", RealTimeUsage = true };
            format.SelectedChannelsNumberList.AddRange(new[] { "C901-1", "C901-2" });
            return new ReportManager { RegisteredDevices = devices, ActiveReportFormat = format, ReportStartTime = new DateTime(2026, 3, 1, 23, 0, 0), ReportEndTime = new DateTime(2026, 3, 2, 1, 0, 0) };
        }

        private static void Put(byte[] day, int counter, short channel1, short status)
        {
            // Channel 1 goes at offset 0, channel 2 at offset 2 and the status word at offset 10.
            // The other channels stay zero.
            BitConverter.GetBytes(channel1).CopyTo(day, counter * 12);
            BitConverter.GetBytes((short)1234).CopyTo(day, counter * 12 + 2);
            BitConverter.GetBytes(status).CopyTo(day, counter * 12 + 10);
        }

        /// <summary>
        /// Numbers are shown in the current culture.
        /// </summary>
        private static string N(string value)
        {
            // Expected values are written with a point, and this turns them into what the grid
            // prints in the culture the tests run in.
            return value.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        }

        [Fact]
        public void EachSamplingTypeOverDayFilesAcrossMidnight()
        {
            ReportManager manager = NewReport();
            // Rows by SamplingType order: Average, Minimum, Maximum, Instant.
            string[][] channel1 =
            {
                new[] { "10.0", "ERR", "20.0", "30.0" },
                new[] { "5.0", "ERR", "20.0", "30.0" },
                new[] { "15.0", "ERR", "20.0", "30.0" },
                new[] { "12.0", "ERR", "20.0", "ERR" }
            };
            // Row 2 is empty for every type. Row 4's single record at 00:45 fills average, minimum
            // and maximum, but Instant takes the row's first second, and that second is unwritten.
            foreach (SamplingType type in Enum.GetValues(typeof(SamplingType)))
            {
                manager.ActiveReportFormat.SamplingType = type;
                object[,] grid = manager.CreateGridColumns();
                Assert.Equal(4, grid.GetLength(0));
                for (int row = 0; row < 4; row++)
                    Assert.Equal(N(channel1[(int)type][row]), grid[row, 3]);
            }

            manager.ActiveReportFormat.SamplingType = SamplingType.Average;
            object[,] average = manager.CreateGridColumns();
            Assert.Equal(new object[] { 1, "01.03.2026", "23:00", N("10.0"), N("12.34") }, Enumerable.Range(0, 5).Select(c => average[0, c]));
            // Channel 2's sensor is broken while channel 1 reads on.
            Assert.Equal(new object[] { 3, "02.03.2026", "00:00", N("20.0"), "ERR" }, Enumerable.Range(0, 5).Select(c => average[2, c]));
        }

        [Fact]
        public void StatisticsDecimalPointsEmptyPeriodsAndRelativeTime()
        {
            ReportManager manager = NewReport();
            manager.CalculateStatistics = true;
            manager.CreateGridColumns();
            Statistics[] statistics = manager.GetStatistics();
            // Only rows with a value are counted. Channel 1 misses the empty 23:30 row, and
            // channel 2 also misses the row where its sensor is broken.
            Assert.Equal(new[] { 3, 2 }, statistics.Select(s => s.Count));
            Assert.Equal(30.0, statistics[0].Max, 6);
            Assert.Equal(12.34, statistics[1].Average, 6);
            // One entry per grid column: zero for row number, date and time, then each channel's
            // own.
            Assert.Equal(new[] { 0, 0, 0, 1, 2 }, manager.GetAllDecimalPoints());

            // 12 hour rows from 00:30 on day 1: the second takes in both sides of midnight.
            manager.ActiveReportFormat.UseErrorMessage = false;
            // With RealTimeUsage off, column 1 holds the day number and column 2 the time within
            // it, counted from the start. With UseErrorMessage off, a cell without data is empty
            // instead of ERR.
            manager.ActiveReportFormat.RealTimeUsage = false;
            manager.ActiveReportFormat.SamplingPeriod = 43200;
            manager.ReportStartTime = new DateTime(2026, 3, 1, 0, 30, 0);
            // 00:30 on day 1 to 01:00 on day 2 is 24.5 hours, which gives three rows. Row 1 is
            // empty. Row 2 averages (180020 + 1800 × 200) / 3600 ≈ 150.01, shown as 15.0. Row 3
            // holds only the 300.
            object[,] grid = manager.CreateGridColumns();
            Assert.Equal(3, grid.GetLength(0));
            Assert.Equal(new object[] { "1", "00:00", "" }, new[] { grid[0, 1], grid[0, 2], grid[0, 3] });
            Assert.Equal(new object[] { "1", "12:00", N("15.0") }, new[] { grid[1, 1], grid[1, 2], grid[1, 3] });
            Assert.Equal(new object[] { "2", "00:00", N("30.0") }, new[] { grid[2, 1], grid[2, 2], grid[2, 3] });

            manager.ReportEndTime = manager.ReportStartTime;
            // A report of zero length makes no grid at all.
            Assert.Null(manager.CreateGridColumns());
        }

        [Fact]
        public void ReportViewerFormFillsTheReportGridOrTheStatisticsGrid()
        {
            foreach (bool withStatistics in new[] { false, true })
            {
                ReportManager manager = NewReport();
                manager.CalculateStatistics = withStatistics;
                using (ReportViewerForm form = new ReportViewerForm(manager.RegisteredDevices, manager))
                {
                    Assert.True(form.CreateReportGrid());
                    DataGridView reportGrid = (DataGridView)form.Controls["reportGrid"];
                    DataGridView statisticsGrid = (DataGridView)form.Controls["statisticsGrid"];
                    Assert.Equal(4, reportGrid.Rows.Count);
                    Assert.Equal("K2 (V)", reportGrid.Columns[4].HeaderText);
                    Assert.Equal(N("10.0"), reportGrid.Rows[0].Cells[3].Value);
                    if (!withStatistics)
                    {
                        Assert.Equal(0, statisticsGrid.Rows.Count);
                        continue;
                    }
                    // Records, mean, minimum, maximum, median, deviation, sum.
                    Assert.Equal(7, statisticsGrid.Rows.Count);
                    Assert.Equal("K2 (V)", statisticsGrid.Columns[2].HeaderText);
                    Assert.Equal(3, statisticsGrid.Rows[0].Cells[1].Value);
                    Assert.Equal(N("12.34"), statisticsGrid.Rows[1].Cells[2].Value);
                    Assert.Equal(N("30.0"), statisticsGrid.Rows[3].Cells[1].Value);
                    // Made again, the statistics grid is built anew.
                    form.UpdateReportGrid();
                    Assert.Equal(3, statisticsGrid.Columns.Count);
                    Assert.Equal(7, statisticsGrid.Rows.Count);
                }
            }
        }
    }
}
