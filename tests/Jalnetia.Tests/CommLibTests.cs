/*
 * Exercises CommLib's device identification and its Modbus RTU client against a LoggerStandIn
 * reached through its port. xUnit builds a new instance for each test, so each test gets its own
 * LoggerStandIn, disposed afterwards. The tests cover plain reads and writes, recoverable Modbus
 * faults, and the port going away and coming back.
 */
using System;
using System.IO;
using System.Threading;
using CommLib;
using CommLib.Errors;
using CommLib.Settings;
using Xunit;

namespace Jalnetia.Tests
{
    /// <summary>
    /// CommLib against a logger stand-in (LoggerStandIn: device code 25, chip CHIPA) on a pty.
    /// </summary>
    public class CommLibTests : IDisposable
    {
        private readonly LoggerStandIn standIn = new LoggerStandIn("CHIPA", "1001", "");
        private readonly SerialConnectionSettings settings;

        public CommLibTests()
        {
            settings = new SerialConnectionSettings(standIn.Port, 38400, SerialCommunicationBase.Parity.none);
        }

        public void Dispose()
        {
            standIn.Dispose();
        }

        [Fact]
        public void DeviceConnectorIdentifiesOnlyItsChip()
        {
            // The device code comes back only when both the slave address (1) and the chip name
            // match; a wrong chip or a wrong address gives -1.
            Assert.Equal(25, DeviceConnector.GetDeviceIdentity(settings.PortName, 38400, SerialCommunicationBase.Parity.none, 1, "CHIPA"));
            Assert.Equal(-1, DeviceConnector.GetDeviceIdentity(settings.PortName, 38400, SerialCommunicationBase.Parity.none, 1, "CHIPB"));
            Assert.Equal(-1, DeviceConnector.GetDeviceIdentity(settings.PortName, 38400, SerialCommunicationBase.Parity.none, 2, "CHIPA"));
        }

        [Fact]
        public void ModbusRTUReadsAndWritesTheLogger()
        {
            // The file goes into the LoggerStandIn folder before any request is sent; the coil
            // assertion below depends on it.
            File.WriteAllText(Path.Combine(standIn.Folder, "CHIPA.broken"), "2 5");
            using (ModbusRTU rtu = new ModbusRTU())
            {
                rtu.OpenProtocol(settings);
                Assert.True(rtu.PortOpen);
                short[] registers = rtu.ReadMultipleHoldingRegisters(1, 0, 100);
                // The read starts at address 0, so an array index equals a register address.
                // Registers 55 and 59 are expected at 12000, and register 10 must lie between
                // registers 50 and 55.
                Assert.Equal(new short[] { 12000, 12000 }, new[] { registers[55], registers[59] });
                Assert.InRange(registers[10], registers[50], registers[55]);
                Assert.Equal(new[] { false, true, false, false, true }, rtu.ReadCoils(1, 0, 5));
                rtu.WriteSingleRegister(1, 30, -250);
                // A negative value reads back unchanged, so a short goes through the register as a
                // signed 16-bit value.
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
                // After the three faults the same open port still answers, so a ModbusException
                // leaves the connection usable.
                Assert.Equal(5, rtu.ReadCoils(1, 0, 5).Length);

                standIn.Run("stop CHIPA");
                // A lost port must raise something other than a ModbusException, which tells a
                // fatal port loss apart from a device fault.
                Exception fatal = Record.Exception(() => rtu.ReadCoils(1, 0, 5));
                Assert.True(fatal != null && !(fatal is ModbusException));
                Assert.False(rtu.PortAvailable());

                Assert.Equal(0, standIn.Run("25 1001 CHIPA"));
                Assert.True(rtu.PortAvailable());
                // After the port returns, OpenProtocol must be called again before the next
                // request.
                rtu.OpenProtocol(settings);
                Assert.Equal(5, rtu.ReadCoils(1, 0, 5).Length);

                // Unplugged while a request waits for its answer (slave 2 never answers).
                Exception pending = null;
                // The read runs on a background thread so the port can be stopped while the read
                // waits. Join(5000) proves that the pending read ends instead of hanging.
                Thread reading = new Thread(() => pending = Record.Exception(() => rtu.ReadCoils(2, 0, 5))) { IsBackground = true };
                reading.Start();
                Thread.Sleep(100);
                standIn.Run("stop CHIPA");
                Assert.True(reading.Join(5000));
                Assert.True(pending != null && !(pending is ModbusException));
                Assert.False(rtu.PortAvailable());
            }
        }
    }
}
