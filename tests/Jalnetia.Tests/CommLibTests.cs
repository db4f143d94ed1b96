using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using CommLib;
using CommLib.Errors;
using CommLib.Settings;
using Xunit;

namespace Jalnetia.Tests
{
    /// <summary>
    /// CommLib against a logger stand-in (stubs/start-logger, device code 25, chip CHIPA) on a pty. The test
    /// process needs the pty shim: source stubs/serial-env.sh before dotnet test.
    /// </summary>
    public class CommLibTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "jalnetia-loggers-" + Guid.NewGuid().ToString("N"));
        private readonly SerialConnectionSettings settings;

        public CommLibTests()
        {
            Assert.Equal(0, StartLogger("25 1001 CHIPA"));
            settings = new SerialConnectionSettings(Path.Combine(folder, "CHIPA.B"), 38400, SerialCommunicationBase.Parity.none);
        }

        private int StartLogger(string arguments, [CallerFilePath] string source = "")
        {
            string script = Path.Combine(Path.GetDirectoryName(source), "..", "..", "stubs", "start-logger");
            var start = new ProcessStartInfo("bash", "\"" + script + "\" " + arguments) { UseShellExecute = false };
            start.EnvironmentVariables["JALNETIA_LOGGERS"] = folder;
            using (Process process = Process.Start(start))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        public void Dispose()
        {
            StartLogger("stop CHIPA");
            Directory.Delete(folder, true);
        }

        [Fact]
        public void DeviceConnectorIdentifiesOnlyItsChip()
        {
            Assert.Equal(25, DeviceConnector.GetDeviceIdentity(settings.PortName, 38400, SerialCommunicationBase.Parity.none, 1, "CHIPA"));
            Assert.Equal(-1, DeviceConnector.GetDeviceIdentity(settings.PortName, 38400, SerialCommunicationBase.Parity.none, 1, "CHIPB"));
            Assert.Equal(-1, DeviceConnector.GetDeviceIdentity(settings.PortName, 38400, SerialCommunicationBase.Parity.none, 2, "CHIPA"));
        }

        [Fact]
        public void ModbusRTUReadsAndWritesTheLogger()
        {
            File.WriteAllText(Path.Combine(folder, "CHIPA.broken"), "2 5");
            using (ModbusRTU rtu = new ModbusRTU())
            {
                rtu.OpenProtocol(settings);
                Assert.True(rtu.PortOpen);
                short[] registers = rtu.ReadMultipleHoldingRegisters(1, 0, 100);
                Assert.Equal(new short[] { 12000, 12000 }, new[] { registers[55], registers[59] });
                Assert.InRange(registers[10], registers[50], registers[55]);
                Assert.Equal(new[] { false, true, false, false, true }, rtu.ReadCoils(1, 0, 5));
                rtu.WriteSingleRegister(1, 30, -250);
                Assert.Equal(new short[] { -250 }, rtu.ReadMultipleHoldingRegisters(1, 30, 1));
            }
        }

        [Fact]
        public void ModbusFaultsThrowModbusExceptionAndAGonePortIsFatalUntilItComesBack()
        {
            using (ModbusRTU rtu = new ModbusRTU())
            {
                rtu.OpenProtocol(settings);
                Assert.Throws<ModbusException>(() => rtu.ReadCoils(2, 0, 5));                      // no answer
                Assert.Throws<ModbusException>(() => rtu.ReadMultipleHoldingRegisters(1, 90, 20)); // exception reply
                Assert.Throws<ModbusException>(() => rtu.WriteSingleRegister(1, 97, 1));           // wrong CRC (stand-in's hook)
                Assert.Equal(5, rtu.ReadCoils(1, 0, 5).Length);

                StartLogger("stop CHIPA");
                Exception fatal = Record.Exception(() => rtu.ReadCoils(1, 0, 5));
                Assert.True(fatal != null && !(fatal is ModbusException));
                Assert.False(rtu.PortAvailable());

                Assert.Equal(0, StartLogger("25 1001 CHIPA"));
                Assert.True(rtu.PortAvailable());
                rtu.OpenProtocol(settings);
                Assert.Equal(5, rtu.ReadCoils(1, 0, 5).Length);
            }
        }
    }
}
