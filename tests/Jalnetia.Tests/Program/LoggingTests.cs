using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using CommLib;
using CommLib.Settings;
using DevLib;
using Jalnetia.DeviceInterface;
using Jalnetia.DeviceManagement;
using Jalnetia.Utilities;
using RptLib;
using Xunit;

namespace Jalnetia.Tests
{
    [Collection("Program windows")]
    public class LoggingTests
    {
        [Fact]
        public void LoggingWritesEachSecondWithItsStatusWordAndSwitchesDayFileAtMidnight()
        {
            using (LoggerStandIn standIn = new LoggerStandIn("CHIPL", "1002", "2"))
            using (JalnetiaInterface main = new JalnetiaInterface())
            {
                LoggerDevice device = LoggerStandIn.NewLoggerDevice("901");
                device.Device = new DeviceFactory().GetCreatedDevice(25);
                device.Device.SerialCommunicationSettings = new SerialConnectionSettings(standIn.Port, 38400, SerialCommunicationBase.Parity.none);
                // The limit bits are written whatever UseAlarmValues says: every value is above the
                // upper limit 0, and channel 5 is below its lower limit.
                device.ChannelList[4].LowerAlarmValue = 3000m;
                string fileName = GeneralNameManager.GetFileNameFromDate(DateTime.Now, "901");
                File.Delete(PathInformation.LoggingPath + fileName);

                SingleDeviceForm form = new SingleDeviceForm(main, device);
                form.LogManager = new LogManager(device, form);
                int first = GeneralNameManager.DailyCounterFromTime(DateTime.Now);
                form.LogManager.StartLoggingOperation();
                form.Show();
                LoggerStandIn.Pump(4);
                // As at a midnight whose last ticks were missed: the counter still holds a late
                // second of the day before, and a name that no longer matches the date makes the
                // next record open today's file.
                string yesterday = GeneralNameManager.GetFileNameFromDate(DateTime.Now.AddDays(-1), "901");
                typeof(LogManager).GetField("counter", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form.LogManager, 86398);
                form.LogManager.ActiveLogFileName = yesterday;
                LoggerStandIn.Pump(1.5);
                form.LogManager.terminateAllOperations();
                int last = GeneralNameManager.DailyCounterFromTime(DateTime.Now);
                LoggerStandIn.Pump(0.3);
                form.Close();
                Assert.Equal(fileName, form.LogManager.ActiveLogFileName);

                // The records are dated by the file's name, whatever day the reader had open.
                LogManager reader = new LogManager(device, form);
                reader.ActiveLogFileName = yesterday;
                reader.LoadLogFileContents(PathInformation.LoggingPath + fileName);
                ArrayList records = reader.GetLoggingGridArrayList();
                ArrayList live = form.LogManager.GetLoggingGridArrayList();
                // Connected, channel 2's sensor broken, all five above the upper limit, channel 5
                // below the lower one.
                short status = unchecked((short)0x87FB);
                int written = 0;
                for (int i = first; i <= last; i++)
                {
                    LoggingData record = (LoggingData)records[i];
                    // The device window shows each second's record where the day file keeps it.
                    for (int c = 0; c < 6; c++) Assert.Equal(((LoggingData)live[i])[c], record[c]);
                    if (record[5] == 0) continue;
                    written++;
                    Assert.Equal(status, record[5]);
                    Assert.Equal(DateTime.Today.ToShortDateString(), record.Date);
                    Assert.Equal((record[0] / 10.0).ToString("0.0"), record.Kanal_1);
                    Assert.Equal(DGlobal.Settings.SensorErrorMessage, record.Kanal_2);
                    Assert.InRange(record.GetPercentageValue(0), 19.9, 80.1);
                }
                Assert.InRange(written, 3, 7);
            }
        }

        [Fact]
        public void LoggingWithAPortThatWillNotOpenKeepsCheckingAndEndsWhenTerminated()
        {
            using (LoggerStandIn standIn = new LoggerStandIn("CHIPM", "1005", ""))
            using (JalnetiaInterface main = new JalnetiaInterface())
            {
                LoggerDevice device = LoggerStandIn.NewLoggerDevice("905");
                device.Device = new DeviceFactory().GetCreatedDevice(25);
                // The port opens for the check (at 9600 baud), but not at 250000, which the
                // stand-in's line cannot take: no communication thread is ever started.
                device.Device.SerialCommunicationSettings = new SerialConnectionSettings(standIn.Port, 250000, SerialCommunicationBase.Parity.none);
                string path = PathInformation.LoggingPath + GeneralNameManager.GetFileNameFromDate(DateTime.Now, "905");
                File.Delete(path);

                SingleDeviceForm form = new SingleDeviceForm(main, device);
                form.LogManager = new LogManager(device, form);
                form.LogManager.StartLoggingOperation();
                LoggerStandIn.Pump(2.5);
                form.LogManager.terminateAllOperations();
                LoggerStandIn.Pump(0.3);
                byte[] stopped = File.ReadAllBytes(path);
                Assert.Contains(stopped, b => b != 0);
                LoggerStandIn.Pump(1.5);
                Assert.Equal(stopped, File.ReadAllBytes(path));
                form.Close();
            }
        }

        [Fact]
        public void LoggingDataValidityValuesPercentageAndAlarmCodes()
        {
            LoggerDevice device = LoggerStandIn.NewLoggerDevice("902");
            // Scale 0..1000 for every channel but the third, whose bounds are equal.
            for (int a = 50; a < 60; a++)
                device.Device.AddRegister(new Register { Address = a, Value = (short)(a >= 55 && a != 57 ? 1000 : 0) });
            device.ChannelList[0].DecimalPoint = 2;
            device.ChannelList[0].UseAlarmValues = true;
            device.ChannelList[0].UpperAlarmValue = 10m;
            device.ChannelList[0].LowerAlarmValue = 0.29m;
            device.ChannelList[1].UseAlarmForSensorBreak = true;
            device.ChannelList[2].UseAlarmForSensorBreak = true;
            device.ChannelList[2].UseAlarmValues = true;
            device.ChannelList[2].UpperAlarmValue = 1000m;

            LoggingData sound = new LoggingData("13.12.2026", 3661, 1234, 250, 250, 0, 0, 0x3F, device);
            Assert.Equal("01:01:01", sound.Time);
            Assert.Equal(12.34.ToString("0.00"), sound.Kanal_1);
            Assert.Equal(12.34, sound.GetRealChannelValue(0), 6);
            Assert.Equal(25.0, sound.GetPercentageValue(1), 6);
            Assert.True(double.IsNaN(sound.GetPercentageValue(2)));

            // Status 0 is a second without communication, as is a record without a device.
            Assert.Null(new LoggingData("13.12.2026", 0, 1234, 0, 0, 0, 0, 0, device).Kanal_1);
            Assert.True(double.IsNaN(new LoggingData("13.12.2026", 0, 1234, 0, 0, 0, 0, 0, device).GetRealChannelValue(0)));
            Assert.Null(new LoggingData().Kanal_1);
            // A low alarm on channel 5 makes the word negative; it still counts as connected.
            Assert.Equal(12.34.ToString("0.00"), new LoggingData("", 0, 1234, 0, 0, 0, 0, unchecked((short)0x803F), device).Kanal_1);

            // Sensors of channels 2 and 3 broken.
            LoggingData broken = new LoggingData("13.12.2026", 0, 1234, 250, 250, 0, 0, 0x33, device);
            Assert.Equal(DGlobal.Settings.SensorErrorMessage, broken.Kanal_2);
            Assert.True(double.IsNaN(broken.GetRealChannelValue(1)));
            Assert.True(double.IsNaN(broken.GetPercentageValue(1)));
            // Above the upper limit; a sensor break alarm, on channel 3 too, whatever its limits say.
            Assert.Equal(new[] { 1, -2, -2, 0, 0 }, broken.GetAlarmStatus());
            // The lower limit 0.29 scales exactly to 29.
            Assert.Equal(new[] { -1, -2, -2, 0, 0 }, new LoggingData("", 0, 28, 0, 0, 0, 0, 0x33, device).GetAlarmStatus());
            Assert.Equal(new[] { 0, -2, -2, 0, 0 }, new LoggingData("", 0, 29, 0, 0, 0, 0, 0x33, device).GetAlarmStatus());

            device.UseChannelErrors = false;
            Assert.Equal(25.0.ToString("0.0"), broken.Kanal_2);
        }
    }

    /// <summary>
    /// A logger stand-in (stubs/start-logger, device code 25) in a folder of its own, unplugged on
    /// Dispose. The test process needs the pty shim: source stubs/serial-env.sh first.
    /// </summary>
    internal sealed class LoggerStandIn : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "jalnetia-loggers-" + Guid.NewGuid().ToString("N"));
        private readonly string chip;

        public LoggerStandIn(string chip, string deviceSerial, string brokenChannels)
        {
            this.chip = chip;
            Directory.CreateDirectory(Folder);
            File.WriteAllText(Path.Combine(Folder, chip + ".broken"), brokenChannels);
            Assert.Equal(0, Run("25 " + deviceSerial + " " + chip));
        }

        public string Port
        {
            get { return Path.Combine(Folder, chip + ".B"); }
        }

        /// <summary>
        /// Runs stubs/start-logger with the given arguments in this stand-in's folder: "stop CHIP"
        /// unplugs, "CODE SERIAL CHIP" plugs in again.
        /// </summary>
        public int Run(string arguments)
        {
            var start = new ProcessStartInfo("bash", "\"" + Script() + "\" " + arguments) { UseShellExecute = false };
            start.EnvironmentVariables["JALNETIA_LOGGERS"] = Folder;
            using (Process process = Process.Start(start))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        private static string Script([CallerFilePath] string source = "")
        {
            return Path.Combine(Path.GetDirectoryName(source), "..", "..", "..", "stubs", "start-logger");
        }

        public void Dispose()
        {
            Run("stop " + chip);
            Directory.Delete(Folder, true);
        }

        /// <summary>
        /// A logger with five channels of one decimal, numbered as the program numbers them.
        /// </summary>
        public static LoggerDevice NewLoggerDevice(string definitionNumber)
        {
            LoggerDevice device = new LoggerDevice();
            device.DefinitionNumber = definitionNumber;
            device.DeviceName = "Test" + definitionNumber;
            for (int i = 0; i < 5; i++)
                device.ChannelList.Add(new Channel(i, "C" + definitionNumber + "-" + (i + 1), "C", "") { DecimalPoint = 1 });
            return device;
        }

        /// <summary>
        /// Lets the windows made on this thread handle what the logging threads send them.
        /// </summary>
        public static void Pump(double seconds)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
