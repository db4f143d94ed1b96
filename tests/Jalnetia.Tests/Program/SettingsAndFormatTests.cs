/*
 * Drives the settings and graph-format forms the way a user would, then checks what they saved.
 * Private controls and click handlers are reached by reflection. A timer answers any modal window
 * so it cannot block the test. The settings test saves each of the four movement directions, then
 * checks the registry Run value, a freshly loaded GenSetting and the reopened form. The format
 * test builds a five-channel logger, selects two channels and checks that an empty name is
 * refused. It then reopens the format, edits one curve and checks that every other value survives.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevLib;
using Jalnetia.DeviceInterface;
using Jalnetia.DeviceInterface.UserFiles;
using Jalnetia.Reporting;
using Jalnetia.Settings;
using Jalnetia.Utilities;
using Microsoft.Win32;
using RptLib;
using Xunit;

namespace Jalnetia.Tests
{
    public class SettingsAndFormatTests
    {
        /// <summary>
        /// Per-user Windows Run key; the test reads the "Fenvitec" value under it to see whether
        /// start-up was registered.
        /// </summary>
        private const string RunKey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";

        /// <summary>
        /// GetField returns null for an unknown name, so a renamed control surfaces here as a
        /// NullReferenceException; a wrong T throws InvalidCastException.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Handlers take (object, EventArgs), so a null sender and EventArgs.Empty are enough to
        /// run them without a real click.
        /// </summary>
        private static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Runs body; the first modal window it opens is handed to answer, so it cannot block the test.
        /// </summary>
        private static void AnswerDialog(Action body, Action<Form> answer)
        {
            // A WinForms timer ticks through the message loop, which the modal dialog's own loop
            // keeps pumping while body is blocked inside ShowDialog.
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += (s, e) =>
                {
                    Form dialog = null;
                    // If several forms are modal, the last one enumerated is answered.
                    foreach (Form f in Application.OpenForms) if (f.Modal) dialog = f;
                    // No modal window yet: keep polling on the next tick.
                    if (dialog == null) return;
                    // Stopped before answering so a slow answer cannot be run a second time.
                    timer.Stop();
                    answer(dialog);
                };
                timer.Start();
                body();
            }
        }

        [Fact]
        public void GeneralSettingsComeBackAndStartUpEntryFollowsTheBox()
        {
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "settings"));
            // Creating the key up front means OpenSubKey below never returns null, even before
            // anything was written.
            Registry.CurrentUser.CreateSubKey(RunKey).Close();
            // 0 vertical counter-clockwise, 1 vertical clockwise, 2 horizontal clockwise, 3 horizontal counter-clockwise.
            bool[] vertical = { true, true, false, false };
            // Indexed by direction alongside vertical, e.g. direction 2 gives vertical false and
            // clockwise true.
            bool[] clockwise = { false, true, true, false };
            for (int direction = 0; direction < 4; direction++)
            {
                // True for 0 and 2 and false for 1 and 3, so the entry is added, removed, added
                // again and removed again.
                bool startUp = direction % 2 == 0;
                using (GeneralSettingsForm form = new GeneralSettingsForm())
                {
                    Field<ComboBox>(form, "comboBoxMovementDirection").SelectedIndex = direction;
                    // Index 3 is expected to load back as a visible area of 300.
                    Field<ComboBox>(form, "comboBoxGraphVisibleArea").SelectedIndex = 3;
                    Field<ColorComboBox>(form, "colorComboBoxGrid").SelectedColor = Color.Navy;
                    Field<CheckBox>(form, "checkBoxRunOnStartUp").Checked = startUp;
                    Click(form, "button1_Click");
                }
                // Under Mono a key shows what another handle wrote once that handle is closed only
                // when opened after it.
                using (RegistryKey run = Registry.CurrentUser.OpenSubKey(RunKey))
                    Assert.Equal(startUp ? Application.ExecutablePath : null, run.GetValue("Fenvitec"));

                // A fresh instance read from disk proves the values were saved, not just held in
                // memory.
                GenSetting loaded = new GenSetting();
                loaded.Load();
                Assert.Equal(vertical[direction], loaded.IsMovementVertical);
                Assert.Equal(clockwise[direction], loaded.IsMovementClockwise);
                Assert.Equal(300, loaded.GraphVisibleAreaSize);
                // Compared as ARGB because Color equality also compares the known-colour name,
                // which a colour rebuilt from numbers does not carry.
                Assert.Equal(Color.Navy.ToArgb(), loaded.GridColor.ToArgb());

                // The reopened form is expected to fill its controls from these loaded settings.
                DGlobal.Settings = loaded;
                using (GeneralSettingsForm form = new GeneralSettingsForm())
                {
                    Assert.Equal(direction, Field<ComboBox>(form, "comboBoxMovementDirection").SelectedIndex);
                    Assert.Equal(startUp, Field<CheckBox>(form, "checkBoxRunOnStartUp").Checked);
                }
            }

            // A switch time that the list does not offer opens with nothing selected and is kept.
            DGlobal.Settings.AutoStatusChangeTime = 15;
            using (GeneralSettingsForm form = new GeneralSettingsForm())
            {
                // A value the list does not offer leaves the combo with no selection rather than a
                // guessed one.
                Assert.Equal(-1, Field<ComboBox>(form, "comboBoxAutoStatusChangeTime").SelectedIndex);
                Click(form, "button1_Click");
            }
            // Saving with nothing selected must leave the original 15 in place.
            GenSetting kept = new GenSetting();
            kept.Load();
            Assert.Equal(15, kept.AutoStatusChangeTime);
        }

        [Fact]
        public void GraphFormatKeepsChannelsAndSettingsAndRefusesEmptyName()
        {
            LoggerDevice logger = new LoggerDevice();
            logger.DefinitionNumber = "001";
            for (int i = 0; i < 5; i++)
            {
                Channel channel = new Channel(i, "C001-" + (i + 1), "°C", "Kanal " + (i + 1));
                channel.DecimalPoint = 1;
                logger.ChannelList.Add(channel);
                // Registers 50+i hold -100*i and 55+i hold 1000+i. For example C001-4 (i = 3) gets
                // 51… no: register 53 = -300 and register 58 = 1003.
                logger.Device.AddRegister(new Register { Address = 50 + i, Value = (short)(-100 * i) });
                logger.Device.AddRegister(new Register { Address = 55 + i, Value = (short)(1000 + i) });
            }
            RegisteredDevices devices = new RegisteredDevices();
            devices.AddDevice(logger);

            GraphicsFormat format;
            using (NewGraphFormatForm form = new NewGraphFormatForm(devices))
            {
                form.Show();
                DataGridView channels = Field<DataGridView>(form, "channelGrid");
                // The grid may start with a row selected; clearing it means only rows 1 and 3
                // (C001-2 and C001-4) are moved.
                channels.ClearSelection();
                channels.Rows[1].Selected = true;
                channels.Rows[3].Selected = true;
                Click(form, "button1_Click");

                string shown = null;
                // The name is still empty, so saving must show a message; the answer records its
                // text and closes it.
                AnswerDialog(() => Click(form, "button5_Click"), box => { shown = box.Text; box.Close(); });
                Assert.NotNull(shown);
                // A refused save keeps the form open and leaves no format.
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Null(form.RepFormat);

                Field<TextBox>(form, "textBoxRaporAdi").Text = "Fırın";
                Click(form, "button5_Click");
                format = form.RepFormat;
            }

            Assert.Equal(new[] { "C001-2", "C001-4" }, format.SelectedChannelsNumberList.ToArray());
            // With nothing else set, the new format gets average sampling every 60, and the date
            // and time patterns checked below.
            Assert.Equal(SamplingType.Average, format.SamplingType);
            Assert.Equal(60, format.SamplingPeriod);
            Assert.Equal("dd.MM.yyyy", format.DateFormat);
            Assert.Equal("HH:mm:ss", format.TimeFormat);
            // C001-2 is i = 1, so its lower value comes from register 51, which holds -100.
            Assert.Equal(-100m, format.ChannelPropertyList[0].LowerValue);
            Color first = format.ChannelPropertyList[0].CurveColor;
            Color second = format.ChannelPropertyList[1].CurveColor;
            // Each selected channel is given its own default curve colour.
            Assert.NotEqual(first, second);

            // Opened again, the format saves the same values back; the second channel's curve is edited on the way.
            DashStyle chosen = DashStyle.Solid;
            using (NewGraphFormatForm form = new NewGraphFormatForm(devices, format))
            {
                form.Show();
                DataGridView selected = Field<DataGridView>(form, "selectedChannelsGrid");
                selected.ClearSelection();
                // Row 1 of the selected list is C001-4, the second selected channel.
                selected.Rows[1].Selected = true;
                AnswerDialog(() => Click(form, "buttonChannelProperties_Click"), dialog =>
                {
                    // Only the dialog's top-level controls are searched; the colour and line-style
                    // combos are expected among them.
                    foreach (Control control in dialog.Controls)
                    {
                        if (control is ColorComboBox) ((ColorComboBox)control).SelectedColor = Color.Teal;
                        if (control is LineStyleCombo)
                        {
                            ((LineStyleCombo)control).SelectedDashStyle = DashStyle.Dot;
                            // Read back to prove the combo really holds Dot before the dialog is
                            // accepted.
                            chosen = ((LineStyleCombo)control).SelectedDashStyle;
                        }
                    }
                    ((Button)dialog.AcceptButton).PerformClick();
                });
                Click(form, "button5_Click");
                format = form.RepFormat;
            }

            Assert.Equal(new[] { "C001-2", "C001-4" }, format.SelectedChannelsNumberList.ToArray());
            Assert.Equal(SamplingType.Average, format.SamplingType);
            Assert.Equal(60, format.SamplingPeriod);
            Assert.Equal("dd.MM.yyyy", format.DateFormat);
            Assert.Equal("HH:mm:ss", format.TimeFormat);
            // The untouched first channel keeps the colour it was given at creation.
            Assert.Equal(first, format.ChannelPropertyList[0].CurveColor);
            Assert.Equal(Color.Teal.ToArgb(), format.ChannelPropertyList[1].CurveColor.ToArgb());
            Assert.Equal(DashStyle.Dot, format.ChannelPropertyList[1].CurveDashStyle);
            Assert.Equal(DashStyle.Dot, chosen);
            // C001-4 is i = 3, so its upper value comes from register 58, which holds 1000 + 3 =
            // 1003.
            Assert.Equal(1003m, format.ChannelPropertyList[1].UpperValue);
        }
    }
}
