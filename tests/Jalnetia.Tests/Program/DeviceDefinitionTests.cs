/*
 * Drives the new device dialog as a user would, by filling its named controls and clicking its
 * accept button, then checks what it leaves in the RegisteredDevices it was given. One test
 * follows an accepted definition through to its numbers and channels. The other shows that an
 * empty name brings up a message box and adds nothing.
 */
using System.Linq;
using System.Windows.Forms;
using DevLib;
using Jalnetia.DeviceInterface;
using Xunit;

namespace Jalnetia.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one after another, so these windows never share the screen
    /// with those of the logging and network tests.
    /// </summary>
    [Collection("Program windows")]
    public class DeviceDefinitionTests
    {
        [Fact]
        public void NewDeviceGetsNextDefinitionNumberAndItsChannelNumbers()
        {
            // With 001 already taken, the dialog should hand out 002, as asserted below.
            RegisteredDevices registered = new RegisteredDevices();
            LoggerDevice known = new LoggerDevice();
            known.DefinitionNumber = "001";
            registered.AddDevice(known);
            Device device = new Device(25);
            DeviceStructure structure = new DeviceStructure();
            // This serial number finds the new logger again later, looked up as the string 4321.
            structure.CihazSeriNo = 4321;

            using (NewDeviceDefinition form = new NewDeviceDefinition(structure, registered, device))
            {
                form.Controls["DeviceName"].Text = "Fırın";
                ((CheckBox)form.Controls["UseAlarmValues2"]).Checked = true;
                ((NumericUpDown)form.Controls["UpperAlarmValue2"]).Value = 120.5m;
                // PerformClick acts only on a button that can be selected, and that needs the form
                // to be shown.
                form.Show();
                ((Button)form.AcceptButton).PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            LoggerDevice added = registered.GetLoggerDevice("4321");
            Assert.Equal("002", added.DefinitionNumber);
            Assert.Equal("Fırın", added.DeviceName);
            Assert.Same(device, added.Device);
            // Five channels, each named C, then the definition number, then its one-based place.
            Assert.Equal(new[] { "C002-1", "C002-2", "C002-3", "C002-4", "C002-5" }, added.ChannelList.Select(c => c.ChannelNumber));
            // The channel number leads back to the channel; code 25 gives one decimal and °C.
            Channel second = registered.GetChannel("C002-2");
            Assert.Same(added.ChannelList[1], second);
            // ChannelIndex is zero-based, so the second channel has index 1.
            Assert.Equal(1, second.ChannelIndex);
            Assert.Equal(1, second.DecimalPoint);
            Assert.Equal("°C", second.Unit);
            Assert.True(second.UseAlarmValues);
            Assert.Equal(120.5m, second.UpperAlarmValue);
        }

        [Fact]
        public void EmptyNameIsRefused()
        {
            RegisteredDevices registered = new RegisteredDevices();
            bool warned = false;
            // A default DeviceStructure and no name typed in leave the name empty.
            using (NewDeviceDefinition form = new NewDeviceDefinition(new DeviceStructure(), registered, new Device(25)))
            using (Timer closer = new Timer { Interval = 200 })
            {
                // Mono's message box is a form of its own; it is closed as soon as it shows.
                closer.Tick += delegate
                {
                    // The timer ticks on this thread while the message box's loop runs, and finds
                    // the box by its type name.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        warned = true;
                        box.Close();
                    }
                };
                closer.Start();
                form.Show();
                ((Button)form.AcceptButton).PerformClick();
                // A refused click sets no result and keeps the dialog open.
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.True(form.Visible);
            }
            Assert.True(warned);
            Assert.Equal(0, registered.Count);
        }
    }
}
