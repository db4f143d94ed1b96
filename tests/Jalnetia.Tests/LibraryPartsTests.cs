/*
 * Tests DevLib's Device cloning and RegisteredDevices lookups, without a port or a window.
 */
using DevLib;
using Xunit;

// Forms and drawing share libgdiplus, which does not take two threads at once under Mono.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Jalnetia.Tests
{
    public class LibraryPartsTests
    {
        [Fact]
        public void DeviceCloneKeepsItsRegistersApart()
        {
            Device original = new Device(25, "UDL", "Logger");
            original.AddRegister(new Register { Address = 10, Value = 7 });
            original.AddCoil(new Coil { Address = 0, Value = true });
            original.AddConstParameter(new ConstParameter { Name = "K" });

            // After Clone, registers and coils are separate per copy, but the const parameters are
            // the same objects. Their collection is still separate: adding "L" to the clone leaves
            // the original without it.
            Device clone = original.Clone();
            clone.SetRegisterValue(10, 99);
            clone.SetCoilValue(0, false);
            clone.AddConstParameter(new ConstParameter { Name = "L" });

            Assert.Equal(25, clone.Code);
            Assert.Equal(7, original.GetRegisterByAddress(10).Value);
            Assert.True(original.GetCoilByAddress(0).Value);
            Assert.Equal(99, clone.GetRegisterByAddress(10).Value);
            Assert.Same(original.GetConstParameter("K"), clone.GetConstParameter("K"));
            Assert.Null(original.GetConstParameter("L"));
        }

        [Fact]
        public void RegisteredDevicesFindChannelsAndTheNextFreeNumber()
        {
            RegisteredDevices devices = new RegisteredDevices();
            foreach (string number in new[] { "001", "003" })
            {
                LoggerDevice logger = new LoggerDevice { DefinitionNumber = number };
                // The serial number is the definition number plus 1000, so "001" gives 1001 and
                // "003" gives 1003. GetDeviceNumber and Exists look these up by their text.
                logger.DeviceStructure.CihazSeriNo = uint.Parse(number) + 1000;
                for (int i = 1; i <= 5; i++)
                {
                    // Channel numbers are "C", then the definition number, "-" and the index, as
                    // in "C003-2". GetChannel must report "003" as that channel's definition
                    // number.
                    logger.ChannelList.Add(new Channel(i - 1, "C" + number + "-" + i, "V", "K" + i));
                }
                devices.AddDevice(logger);
            }

            Assert.Equal("C003-2", devices.GetChannel("C003-2").ChannelNumber);
            Assert.Equal("003", devices.GetChannel("C003-2").ChannelDefinitionNumber);
            Assert.Equal("001", devices.GetDeviceNumber("1001"));
            Assert.True(devices.Exists("1003"));
            // With 001 and 003 taken, the next number is expected to be 2, the gap, rather than 4.
            Assert.Equal(2, devices.NewCounter);
        }
    }
}
