/*
 * Drives CalibrationForm through the designer names of its controls. One test runs a full
 * calibration against LoggerStandIn through a running LogManager. The others check which controls
 * each device model gets and how register-bound controls scale raw values. Waits call
 * LoggerStandIn.Pump between checks instead of sleeping, so the form's pending work can run while
 * a condition is awaited.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevLib;
using Jalnetia.DeviceInterface;
using Jalnetia.DeviceInterface.RegisterControls;
using Jalnetia.DeviceInterface.UserFiles;
using Jalnetia.DeviceManagement;
using Jalnetia.Utilities;
using Xunit;

namespace Jalnetia.Tests
{
    /// <summary>
    /// The calibration window against a logger stand-in; the test process needs the pty shim
    /// (source stubs/serial-env.sh first).
    /// </summary>
    [Collection("Program windows")]
    public class CalibrationTests
    {
        private static T Find<T>(Control form, string name) where T : Control
        {
            Control[] found = form.Controls.Find(name, true);
            // The true argument searches nested containers too. The result is null when no control
            // has the name, and the cast throws if the first match is of another type.
            return found.Length == 0 ? null : (T)found[0];
        }

        /// <summary>
        /// Pumps the form messages until the condition holds or 15 seconds pass.
        /// </summary>
        private static bool WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                LoggerStandIn.Pump(0.02);
            }
            return true;
        }

        [Fact]
        public void CalibrationPointIsSelectedReadAndSaved()
        {
            using (LoggerStandIn standIn = new LoggerStandIn("CHIPK", "1004", ""))
            using (JalnetiaInterface main = new JalnetiaInterface())
            {
                LoggerDevice logger = LoggerStandIn.NewLoggerDevice("904");
                // The asserts below read registers 80, 98 and 99 directly on this Device object,
                // which the LogManager and the form also use.
                logger.Device = new UsbConnector().LoadAndCheckDeviceConnection(standIn.Port, "CHIPK");
                Device device = logger.Device;
                SingleDeviceForm deviceForm = new SingleDeviceForm(main, logger);
                deviceForm.LogManager = new LogManager(logger, deviceForm);
                deviceForm.LogManager.StartLoggingOperation();
                using (CalibrationForm form = new CalibrationForm(null, deviceForm.LogManager))
                {
                    form.Show();
                    Label reading = Find<Label>(form, "degiskenDeger");
                    RegisterTextBox point1 = Find<RegisterTextBox>(form, "registerTextBox12");
                    // With logging started, point 1's text box fills with 1000 without any click;
                    // this wait covers that first load.
                    Assert.True(WaitFor(() => point1.Text == "1000"));

                    // "Kanal 1 Sıfır" is register 80, the first calibration point.
                    Find<Button>(form, "connectedButton12").PerformClick();
                    Assert.Equal("Kanal 1 Sıfır", Find<Label>(form, "seciliKalibrasyonTipi").Text);
                    // Clicking point 1's button must set register 98 to 1; the reading label then
                    // has to follow register 99.
                    Assert.True(WaitFor(() => device.GetRegisterByAddress(98).Value == 1));
                    // The stand-in shows point 1 as 1000 give or take 15 on register 99.
                    Assert.True(WaitFor(() => Math.Abs(int.Parse(reading.Text) - 1000) <= 15 && reading.Text == device.GetRegisterByAddress(99).Value.ToString()));

                    string saved = reading.Text;
                    // button9 must copy the reading into point 1: both the text box and register
                    // 80 end at the saved value.
                    Find<Button>(form, "button9").PerformClick();
                    Assert.True(WaitFor(() => point1.Text == saved && device.GetRegisterByAddress(80).Value == short.Parse(saved)));
                    form.Close();
                    // Once closed, the form no longer hears the registers.
                    device.GetRegisterByAddress(80).Value = 4321;
                    Assert.Equal(saved, point1.Text);
                }
                // Logging is stopped before the device form closes and before the using blocks
                // dispose the main window and LoggerStandIn.
                deviceForm.LogManager.terminateAllOperations();
                deviceForm.Close();
            }
        }

        [Fact]
        public void OnlyTheThermocoupleModelKeepsTheGeneralGroup()
        {
            // Definitions that cannot be read keep none of the others from loading.
            for (int i = 0; i < 4; i++) File.WriteAllText(PathInformation.DeviceDataFilePath + "bad" + i + ".oddf", "bad");
            DeviceFactory factory;
            try
            {
                factory = new DeviceFactory();
            }
            finally
            {
                for (int i = 0; i < 4; i++) File.Delete(PathInformation.DeviceDataFilePath + "bad" + i + ".oddf");
            }
            foreach (int code in new[] { 22, 23, 24, 25 })
            {
                // Codes 22 to 25 are each loaded in turn. Only 25 keeps the general group, binds
                // registerTextBox1 to 91 and puts the input group at (191, 105) instead of (180,
                // 20).
                LoggerDevice logger = new LoggerDevice { Device = factory.GetCreatedDevice(code) };
                for (int i = 1; i <= 5; i++) logger.ChannelList.Add(new Channel(i - 1, "C952-" + i, "", ""));
                // The form is never shown and its LogManager gets a null form, so only what the
                // constructor lays out is checked.
                using (CalibrationForm form = new CalibrationForm(null, new LogManager(logger, null)))
                {
                    GroupBox general = Find<GroupBox>(form, "genelAyarlarGroupBox");
                    Point input = Find<GroupBox>(form, "genelInputGurubu").Location;
                    Assert.Equal(new DeviceIO(logger.Device).GetCalibrationInstructions, Find<Label>(form, "labelCalibrationInstructions").Text);
                    if (code == 25)
                    {
                        Assert.NotNull(general);
                        Assert.Equal(new Point(191, 105), input);
                        // The cold junction points 90 and 91 are bound only here.
                        Assert.Equal(91, Find<RegisterTextBox>(form, "registerTextBox1").ConnectedRegister.Address);
                    }
                    else
                    {
                        Assert.Null(general);
                        Assert.Equal(new Point(180, 20), input);
                    }
                    // The bordered panel passes its resizes on.
                    ExtendedPanel panel = Find<ExtendedPanel>(form, "extendedPanel1");
                    int resized = 0;
                    panel.Resize += delegate { resized++; };
                    panel.Width += 20;
                    Assert.Equal(1, resized);
                    // On every model, point 1 stays bound to register 80.
                    Assert.Equal(80, Find<RegisterTextBox>(form, "registerTextBox12").ConnectedRegister.Address);
                }
            }
        }

        [Fact]
        public void RegisterControlsScaleRawValues()
        {
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // The shown value is raw times MulCoefficient plus AddCoefficient, with DecimalPoint
            // digits: 150 × 0.01 + 5 = 6.50 and -155 × 0.1 = -15.5. The separator comes from the
            // current culture.
            RegisterTextBox textBox = new RegisterTextBox { MulCoefficient = 0.01m, AddCoefficient = 5, DecimalPoint = 2 };
            textBox.SetVisibleValue(150);
            Assert.Equal("6" + separator + "50", textBox.Text);
            textBox.MulCoefficient = 0.1m;
            textBox.AddCoefficient = 0;
            textBox.DecimalPoint = 1;
            textBox.SetVisibleValue(-155);
            Assert.Equal("-15" + separator + "5", textBox.Text);

            RegisterNumericUpDown numeric = new RegisterNumericUpDown { DecimalPlaces = 2, MulCoefficient = 0.01m, Minimum = -75, Maximum = 75 };
            // -7500 × 0.01 gives -75, exactly the Minimum, which is accepted; 7501 × 0.01 gives
            // 75.01, above the Maximum of 75.
            numeric.SetVisibleValue(-7500);
            Assert.Equal(-75m, numeric.Value);
            // A raw value past the limits is refused; the form catches it.
            Assert.Throws<ArgumentOutOfRangeException>(() => numeric.SetVisibleValue(7501));

            Register register = new Register();
            register.ParameterList.Add(new Parameter { Id = 0, Name = "Yok" });
            register.ParameterList.Add(new Parameter { Id = 3, Name = "C" });
            RegisterComboBox combo = new RegisterComboBox { ConnectedRegister = register };
            combo.Items.AddRange(new object[] { "Yok", "C" });
            // The combo selects the position of the parameter whose Id equals the value: Id 3 is
            // the second parameter, so index 1. No parameter has Id 2, so setting 2 selects
            // nothing.
            combo.VisibleValue = 3;
            Assert.Equal(1, combo.SelectedIndex);
            Assert.Equal(3, combo.VisibleValue);
            combo.VisibleValue = 2;
            Assert.Equal(-1, combo.SelectedIndex);
        }
    }
}
