/*
 * Shows a logger device's calibration registers in a dialog and lets the user pick one calibration
 * and write a value to it through the log manager's write queue. The constructor subscribes to
 * every device register's change event, adapts the layout to the device code, binds each
 * register-bearing control to its register by walking the control tree, and then pushes the
 * current register values into those controls. Later register changes flow through
 * register_ValueChanged into UpdateControl, which hands the work to the UI thread with BeginInvoke
 * when needed. Clicking a calibration button records its register, highlights the button and
 * starts a 500 ms thread-pool timer that keeps queuing a write to register 98 naming the selected
 * calibration. The save button queues the displayed value to the selected register, and closing
 * the form stops the timer and unhooks the register events.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using DevLib;
using Jalnetia.Properties;
using Jalnetia.DeviceInterface.RegisterControls;
using Jalnetia.DeviceInterface.UserFiles;
namespace Jalnetia.DeviceInterface
{
    /// <summary>
    /// Cihazın kalibrasyon parametrelerini içeren form
    /// </summary>
    public class CalibrationForm : Form
    {
        internal enum CurrentView { Configuration, Calibration, Logging, Communication, Graphic };

        #region Uye Degiskenler

        /// <summary>
        /// Created in AdjustConfControlsConsideringDevice from the device;
        /// setNumericUpDownParameters reads its formatting values for addresses 25..34, so it must
        /// exist before controls in that range are refreshed.
        /// </summary>
        private Jalnetia.DeviceManagement.DeviceIO deviceIO;
        /// <summary>
        /// Register of the selected calibration button; null until the first button click, which
        /// makes CurrentCalibrationRegisterAddress return -1.
        /// </summary>
        private Register currentCalibrationRegister;
        /// <summary>
        /// Maps a boxed short register address to the first control found for that address. Keys
        /// are shorts, so lookups must also use a short: a boxed int such as 91 is not equal to a
        /// boxed short 91 in a Hashtable.
        /// </summary>
        private readonly Hashtable registerControlsWithAddressKey = new Hashtable();
        /// <summary>
        /// The highlighted calibration button; its face is toggled back when another button is
        /// chosen, and saving does nothing while it is null.
        /// </summary>
        private Jalnetia.DeviceInterface.UserFiles.ConnectedButton lastClickedCalibrationButton;
        /// <summary>
        /// Maps each control to the parent it had when saveAllControlProperties recorded it, so a
        /// detached control can be put back under that parent.
        /// </summary>
        private readonly Hashtable allControlsTable = new Hashtable();
        /// <summary>
        /// Captured once in the constructor from logManager.ActiveLoggerDevice; replacing
        /// LogManager later does not change it.
        /// </summary>
        private readonly LoggerDevice loggerDevice;
        private LogManager logManager;

        private System.Threading.TimerCallback timerCallBack;
        /// <summary>
        /// Thread-pool timer created with no due time, so it stays idle until ChangeCalibrationType
        /// calls Change; its callback runs off the UI thread.
        /// </summary>
        private System.Threading.Timer clbTimer;
        private ExtendedPanel extendedPanel1;
        private Label labelCalibrationInstructions;
        private Label label49;
        private GroupBox groupBox1;
        /// <summary>
        /// Live value display: refreshed from register 99 while a calibration is selected, and its
        /// text is what the save button writes.
        /// </summary>
        private NumericLabel degiskenDeger;
        private Label seciliKalibrasyonTipi;
        private Button button9;
        private GroupBox genelAyarlarGroupBox;
        private RegisterTextBox registerTextBox1;
        private RegisterTextBox registerTextBox2;
        private ConnectedButton connectedButton1;
        private ConnectedButton connectedButton2;
        private GroupBox genelInputGurubu;
        private RegisterTextBox registerTextBox3;
        private RegisterTextBox registerTextBox4;
        private RegisterTextBox registerTextBox5;
        private RegisterTextBox registerTextBox6;
        private RegisterTextBox registerTextBox7;
        private RegisterTextBox registerTextBox8;
        private RegisterTextBox registerTextBox9;
        private RegisterTextBox registerTextBox10;
        private RegisterTextBox registerTextBox11;
        private RegisterTextBox registerTextBox12;
        private ConnectedButton connectedButton3;
        private ConnectedButton connectedButton4;
        private ConnectedButton connectedButton5;
        private ConnectedButton connectedButton6;
        private ConnectedButton connectedButton7;
        private ConnectedButton connectedButton8;
        private ConnectedButton connectedButton9;
        /// <summary>
        /// connectedButton10 is tied to registerTextBox11 (address 81) and connectedButton11 to
        /// registerTextBox10 (address 85); all other buttons use the text box with the same number.
        /// </summary>
        private ConnectedButton connectedButton10;
        private ConnectedButton connectedButton11;
        private ConnectedButton connectedButton12;
        private Button buttonOK;
        private Button buttonCancel;
        /// <summary>
        /// gerekli tasarim değişkeni
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region calibration Private Methods

        /// <summary>
        /// Seçili kalibrasyon tipini zamanlayıcı ile periyodik olarak cihaza yazar
        /// </summary>
        /// <param name="state"></param>
        private void AddCalibrationPackets(object state)
        {
            // Tells the device which calibration is selected by writing to register 98 the
            // selected address offset from 80 plus one. Example: selecting the text box at address
            // 80 writes 1, and address 91 writes 12. The timer only starts after a button has set
            // currentCalibrationRegister, so the -1 address is not seen here in normal flow.
            logManager.AddNewWritePacket(new LogManager.WritePacket(1, 98, (short)(CurrentCalibrationRegisterAddress - 80 + 1)));
        }


        /// <summary>
        /// Register ValueChanged Eventine Register Göre Eş Olan Registerların
        /// ValueChanged Eventi Atanır
        /// Böylece Control Güncellemeleri Otomatikleşmiş Olur
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void register_ValueChanged(object sender, EventArgs e)
        {
            // Raised by any device register the constructor subscribed to, possibly on a non-UI
            // thread; UpdateControl takes care of the thread switch.
            Register register = (Register)sender;
            // The cast to short matters because the table keys are boxed shorts; an address with
            // no bound control gives null and is skipped.
            Control control = (Control)registerControlsWithAddressKey[(short)register.Address];
            if (control != null)
            {
                updateRegisterControl(control, register, loggerDevice);
            }
            // While a calibration is selected, every register change also refreshes the live value
            // display from register 99, not only changes to register 99 itself.
            if (CurrentCalibrationRegisterAddress != -1)
            {
                updateRegisterControl(this.CalibrationChangingValue, this.loggerDevice.Device.GetRegisterByAddress(99), this.loggerDevice);
            }
        }

        /// <summary>
        /// Form içindeki register kontrollerini cihazın registerlarına bağlayarak
        /// adres anahtarlı kontrol tablosunu oluşturur
        /// </summary>
        public void GenerateControlTables(LoggerDevice actDevice)
        {
            //Eğer başka bir threaden geliyorsa Base Thread içinde  kendini Çağırıyor
            if (this.InvokeRequired)
            {
                // BeginInvoke is asynchronous, so a caller on another thread returns before the
                // table is built; on the UI thread the walk runs inline.
                GenerateControlTablesCallBack gctCalBack = new GenerateControlTablesCallBack(GenerateControlTables);
                this.BeginInvoke(gctCalBack, new object[] { actDevice });
            }
            else
            {
                try
                {
                    // Exceptions are only printed, so a failure part way leaves the controls
                    // visited so far bound and the rest unbound.
                    findRegisterControlsInForm(this, actDevice);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Kontrol İçerisindeki Registerı Olan Konrolleri aktarır
        /// </summary>
        /// <param name="control"></param>
        private void findRegisterControlsInForm(Control control, LoggerDevice actDevice)
        {
            // Null for any control that is not one of the four register control types, in which
            // case only its children are examined.
            RegisterProperties rp = getRegisterProperties(control);
            if (rp != null)
            {
                // The first control found for an address in depth-first order wins; a later
                // control with the same address is neither bound nor stored, but its children are
                // still visited.
                if (!registerControlsWithAddressKey.Contains(rp.RegisterAddress))
                {
                    Register register = actDevice.Device.GetRegisterByAddress(rp.RegisterAddress);
                    if (register == null)
                    {
                        // An address the device does not know leaves the control unbound and
                        // returns before the loop below, so this control's children are not
                        // visited.
                        return;
                    }
                    switch (rp.ControlType)
                    {
                        case RegisterControlType.RegisterComboBox:
                            {
                                RegisterComboBox rcb = (RegisterComboBox)control;
                                rcb.ConnectedRegister = register;
                                rcb.Items.Clear();
                                // Items are added in ParameterList order so that an item's index
                                // matches the parameter's index in the register.
                                for (int i = 0; i < register.ParameterList.Count; i++)
                                {
                                    rcb.Items.Add(register.ParameterList[i].Name);
                                }
                            }
                            break;
                        case RegisterControlType.RegisterLabel:
                            {
                                RegisterLabel rl = (RegisterLabel)control;
                                rl.ConnectedRegister = register;
                            }
                            break;
                        case RegisterControlType.RegisterNumericUpDown:
                            {
                                RegisterNumericUpDown rnup = (RegisterNumericUpDown)control;
                                rnup.ConnectedRegister = register;
                            }
                            break;
                        case RegisterControlType.RegisterTextBox:
                            {
                                RegisterTextBox rtb = (RegisterTextBox)control;
                                rtb.ConnectedRegister = register;
                            }
                            break;
                    }
                    registerControlsWithAddressKey.Add(rp.RegisterAddress, control);
                }
            }
            // Recurses through every child so controls nested in group boxes and panels are found;
            // a control detached from the form before this walk is not reached.
            foreach (Control c in control.Controls)
            {
                findRegisterControlsInForm(c, actDevice);
            }
        }


        /// <summary>
        /// Kendisi ve başka kontrollerde olabilecek kontrollerın parentlerini saklar 
        /// </summary>
        private void saveAllControlProperties(Control control)
        {
            // Hashtable.Add throws on a control that is already present, so this walk can be run
            // once per control.
            if (control != null)
            {
                // Records the parent before anything is detached, because a removed control's
                // Parent becomes null.
                allControlsTable.Add(control, control.Parent); //Control ve parentlerini table a ekler
                foreach (Control c in control.Controls)
                {
                    saveAllControlProperties(c); //control için bu fonc. tekrar çağırılıır
                }
            }
        }

        /// <summary>
        /// Cihaz tipine göre kalibrasyon kontrollerinin yerleşimini ve açıklamalarını ayarlar
        /// </summary>
        public void AdjustConfControlsConsideringDevice(LoggerDevice actDevice)
        {
            //Eğer başka bir threaden geliyorsa Base Thread içinde  kendini Çağırıyor
            if (this.InvokeRequired)
            {
                AdjustConfControlsCallBack accCallBack = new AdjustConfControlsCallBack(AdjustConfControlsConsideringDevice);
                this.BeginInvoke(accCallBack, new object[] { actDevice });
            }
            else
            {
                // Must run before updateRegisterControl, since setNumericUpDownParameters reads
                // deviceIO; the constructor calls this method first for that reason.
                deviceIO = new Jalnetia.DeviceManagement.DeviceIO(actDevice.Device);
                // SuspendLayout and ResumeLayout batch the move and removal into one layout pass.
                this.SuspendLayout();
                labelCalibrationInstructions.Text = deviceIO.GetCalibrationInstructions;
                // Device code 25 keeps the general settings group (text boxes at addresses 90 and
                // 91) and moves the input group below it; any other code detaches that group and
                // moves the input group to the top left. When this runs before
                // GenerateControlTables, a detached group's text boxes are not reached by the
                // control walk and stay unbound.
                if (actDevice.Device.Code != 25)
                {
                    genelInputGurubu.Location = new Point(180, 20);
                    removeControl(this, genelAyarlarGroupBox);
                }
                else
                {
                    // Re-adds the group under its recorded parent; when allControlsTable has no
                    // entry for it, parent is null and the group stays where it is.
                    Control parent = (Control)allControlsTable[genelAyarlarGroupBox];
                    if (parent != null)
                    {
                        parent.Controls.Add(genelAyarlarGroupBox);
                    }
                    genelInputGurubu.Location = new Point(191, 105);
                }
                this.ResumeLayout();
            }
        }

        #region delegate lar

        /// <param name="searchControl">Silinecek control un üstündeki control un designerdaki ismi yazılmalıdır</param>
        /// <param name="controlToRemove">silinecek control</param>
        private static void removeControl(Control searchControl, Control controlToRemove)
        {
            // Reference comparison: it finds the exact control instance anywhere below
            // searchControl and detaches it from its parent. The control object itself is still
            // held by its field and can be added again.
            if (searchControl == controlToRemove)
            {
                searchControl.Parent.Controls.Remove(controlToRemove);
            }
            foreach (Control c in searchControl.Controls)
            {
                removeControl(c, controlToRemove);
            }
        }
        #endregion

        /// <summary>
        /// Builds a snapshot of the control's address, current ConnectedRegister and kind. Matching
        /// is on the exact type, so a subclass of a register control is treated as a plain control.
        /// </summary>
        private static RegisterProperties getRegisterProperties(Control control)
        {
            RegisterProperties registerProperties = null;
            Type controlType = control.GetType();

            if (controlType == typeof(RegisterComboBox))
            {
                RegisterComboBox rcb = (RegisterComboBox)control;
                registerProperties = new RegisterProperties();
                registerProperties.RegisterAddress = rcb.RegisterAddress;
                registerProperties.ConnectedRegister = rcb.ConnectedRegister;
                registerProperties.ControlType = RegisterControlType.RegisterComboBox;
            }
            else if (controlType == typeof(RegisterNumericUpDown))
            {
                RegisterNumericUpDown rnup = (RegisterNumericUpDown)control;
                registerProperties = new RegisterProperties();
                registerProperties.RegisterAddress = rnup.RegisterAddress;
                registerProperties.ConnectedRegister = rnup.ConnectedRegister;
                registerProperties.ControlType = RegisterControlType.RegisterNumericUpDown;
            }
            else if (controlType == typeof(RegisterLabel))
            {
                RegisterLabel rl = (RegisterLabel)control;
                registerProperties = new RegisterProperties();
                registerProperties.RegisterAddress = rl.RegisterAddress;
                registerProperties.ConnectedRegister = rl.ConnectedRegister;
                registerProperties.ControlType = RegisterControlType.RegisterLabel;
            }
            else if (controlType == typeof(RegisterTextBox))
            {
                RegisterTextBox rtb = (RegisterTextBox)control;
                registerProperties = new RegisterProperties();
                registerProperties.RegisterAddress = rtb.RegisterAddress;
                registerProperties.ConnectedRegister = rtb.ConnectedRegister;
                registerProperties.ControlType = RegisterControlType.RegisterTextBox;
            }
            return registerProperties;
        }

        /// <summary>
        /// -1 means no calibration is selected; register_ValueChanged uses that to skip refreshing
        /// the live value display.
        /// </summary>
        public int CurrentCalibrationRegisterAddress
        {
            get
            {
                if (currentCalibrationRegister != null)
                {
                    return currentCalibrationRegister.Address;
                }
                else
                    return -1;
            }
        }

        /// <summary>
        /// Register in valueChanged eventi tarafından çagrılıyor...
        /// </summary>
        /// <param name="control"></param>
        /// <param name="register"></param>
        /// <param name="actDevice"></param>
        public void updateRegisterControl(Control control, Register register, LoggerDevice actDevice)
        {
            // A null control or register is only reported on the console and returns, so callers
            // can pass lookups that may fail.
            if (register == null || control == null)
            {
                Console.WriteLine("kontrol veya register null");
                return;
            }
            UpdateControl(control, register, actDevice);
        }

        /// <summary>
        /// Kontrolün register kontrol tipini döndürür
        /// </summary>
        /// <param name="control"></param>
        private static RegisterControlType getControlType(Control control)
        {
            // Like getRegisterProperties it matches exact types only. BitControl maps to CoilPanel
            // and everything else, including NumericLabel, to NonRegisterControl; UpdateControl
            // handles NumericLabel in its default branch.
            RegisterControlType type;
            Type controlType = control.GetType();
            if (controlType == typeof(RegisterComboBox))
            {
                type = RegisterControlType.RegisterComboBox;
            }
            else if (controlType == typeof(RegisterNumericUpDown))
            {
                type = RegisterControlType.RegisterNumericUpDown;
            }
            else if (controlType == typeof(RegisterLabel))
            {
                type = RegisterControlType.RegisterLabel;
            }
            else if (controlType == typeof(RegisterTextBox))
            {
                type = RegisterControlType.RegisterTextBox;
            }
            else if (controlType == typeof(BitControl))
            {
                type = RegisterControlType.CoilPanel;
            }
            else
            {
                type = RegisterControlType.NonRegisterControl;
            }
            return type;
        }
        public Control CalibrationChangingValue
        {
            get
            {
                return degiskenDeger;
            }
        }
        /// <summary>
        /// Controle Değer Aktarımı Yapar Ve Register ca Göre Parametre Formatını Control tablodaki Decimal Point,Min,Max,
        /// gibi değerelere göre ayarlar...
        /// Burada Yeni Bir Control Tipi Eklenmişse Kontrol Edilmelidir
        /// Yalnızca Bilinen Kontroller Güncellenebilir
        /// </summary>
        public void updateRegisterControl(LoggerDevice actDevice)
        {
            // Called by the constructor after GenerateControlTables; if that walk was deferred
            // with BeginInvoke, the table may still be empty and this returns at once.
            if (registerControlsWithAddressKey == null || registerControlsWithAddressKey.Count == 0) { return; }
            foreach (DictionaryEntry de in registerControlsWithAddressKey) // Her Control için
            {
                Control control = (Control)de.Value;
                try
                {
                    // Reads the register bound during the control walk; each control is handled
                    // separately, so one failure is logged and the loop continues with the next.
                    RegisterProperties rp = getRegisterProperties(control);
                    UpdateControl(control, rp.ConnectedRegister, actDevice);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("HATAAAAAAAA" + ex.Message + control.Name);
                }
            }
        }


        /// <summary>
        /// Kontrol ların güncelenmesi için bu metodu kullanın 
        /// kontrolü tipini getControlType functionu ile alır
        /// Control a göre registeri değerini uygun formatta aktarır.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="register"></param>
        public void UpdateControl(Control control, Register register, LoggerDevice actDevice)
        {
            //Eğer başka bir threaden geliyorsa Base Thread içinde  kendini Çağırıyor
            if (control.InvokeRequired)
            {
                // Re-posts the same call on the control's UI thread; the write to the control
                // happens later and this call returns at once.
                UpdateRegisterControlCallback rcCallBack = new UpdateRegisterControlCallback(UpdateControl);
                control.BeginInvoke(rcCallBack, new object[] { control, register, actDevice });
            }
            else
            {
                try
                {
                    // Only combo boxes, numeric up-downs, text boxes and NumericLabel receive a
                    // value; any other control type is left unchanged.
                    switch (getControlType(control))
                    {
                        case RegisterControlType.RegisterComboBox:
                            {
                                RegisterComboBox combo = (RegisterComboBox)control;
                                combo.VisibleValue = register.Value;
                            }
                            break;
                        case RegisterControlType.RegisterNumericUpDown:
                            {
                                RegisterNumericUpDown numeric = (RegisterNumericUpDown)control;
                                // The numeric up-down's range and scaling are recomputed on every
                                // update, not only on the first binding.
                                setNumericUpDownParameters(numeric, register, actDevice);
                            }
                            break;
                        case RegisterControlType.RegisterTextBox:
                            {
                                RegisterTextBox textBox = (RegisterTextBox)control;
                                textBox.SetVisibleValue(register.Value);
                            }
                            break;
                        default:
                            {
                                if (control.GetType() == typeof(NumericLabel))
                                {
                                    NumericLabel numericLabel = (NumericLabel)control;
                                    numericLabel.Value = register.Value;
                                }
                            }
                            break;
                    }
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine("Günc hatasi" + ex);
                }
            }
        }

        /// <summary>
        /// Picks range and scaling from the register address; an address outside the four ranges
        /// leaves the control untouched and sets no value.
        /// </summary>
        private void setNumericUpDownParameters(RegisterNumericUpDown control, Register reg, LoggerDevice actDevice)
        {
            //Shared 
            if (reg.Address >= 25 && reg.Address <= 34)
            {
                // Addresses 25..34 share one format taken from deviceIO rather than from the
                // register itself.
                control.DecimalPlaces = deviceIO.GetDecimalPoint;
                control.MulCoefficient = deviceIO.GetMulCoefficient;
                control.Increment = deviceIO.GetIncrement;
                control.Minimum = deviceIO.GetMinimum;
                control.Maximum = deviceIO.GetMaximum;
                control.SetVisibleValue(reg.Value);
            }
            //Analog Inputlar 
            else if (reg.Address >= 50 && reg.Address <= 54)
            {
                // Channel index is the address modulo 10, so addresses 50..54 read channels 0..4.
                // With DecimalPoint 2 the step is 0.01, and a raw minimum of -1000 shows as
                // -10.00.
                int decPoint = actDevice.ChannelList[(reg.Address % 10)].DecimalPoint;
                control.DecimalPlaces = decPoint;
                control.MulCoefficient = decimal.One / (decimal)(Math.Pow(10, decPoint));
                control.Increment = control.MulCoefficient;
                control.Minimum = reg.MinimumValue / (decimal)Math.Pow(10, decPoint);

                control.Maximum = reg.MaximumValue / (decimal)Math.Pow(10, decPoint);
                control.SetVisibleValue(reg.Value);
            }
            //Logic Inputlar 
            else if (reg.Address >= 55 && reg.Address <= 59)
            {
                // Subtracting 5 first maps addresses 55..59 onto channels 0..4, the same channels
                // as 50..54; example: (57 - 5) % 10 gives 2.
                int decPoint = actDevice.ChannelList[(reg.Address - 5) % 10].DecimalPoint;
                control.DecimalPlaces = decPoint;
                control.MulCoefficient = decimal.One / (decimal)(Math.Pow(10, decPoint));
                control.Increment = control.MulCoefficient;
                control.Minimum = reg.MinimumValue / (decimal)Math.Pow(10, decPoint);

                control.Maximum = reg.MaximumValue / (decimal)Math.Pow(10, decPoint);
                control.SetVisibleValue(reg.Value);
            }
            //RangeTimer 1..5 
            else if (reg.Address >= 40 && reg.Address <= 44)
            {
                // Addresses 40..44 use a fixed whole-number range of 1 to 100 with no scaling.
                control.Minimum = 1;
                control.Maximum = 100;
                control.DecimalPlaces = 0;
                control.Increment = 1;
                control.MulCoefficient = 1;
                control.SetVisibleValue(reg.Value);
            }

        }
        #endregion

        #region Event Functions

        /// <summary>
        /// Her Bir Kalibrasyon Butonu Yukarıdaki Click Eventine Bağlanmak Zorunda
        /// Her Bir Control İçin Bu Eventi Control Sahibi Ayrı Ayrı Tanıtır
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CalibrationButtonActivated(Object sender, EventArgs e)
        {
            // Wired to every ConnectedButton's Click in the designer; the sender must be a
            // ConnectedButton or the cast throws.
            ChangeCalibrationType((ConnectedButton)sender);
        }

        /// <summary>
        /// Göstergedeki değeri seçili kalibrasyon registerine yazar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveCalibrationButtonClick(object sender, EventArgs e)
        {
            if (lastClickedCalibrationButton == null)
            {
                return;
            }
            // The target is the register of the selected button's connected text box, not the
            // register shown in the live value display.
            short registerAddress = (short)lastClickedCalibrationButton.ConnectedRegisterUserControl.ConnectedRegister.Address;
            if (degiskenDeger.Text.Length != 0)
            {
                // The text must parse as a whole number within Int16 range, otherwise
                // Convert.ToInt16 throws; empty text writes nothing.
                short value = Convert.ToInt16(degiskenDeger.Text);
                logManager.AddNewWritePacket(new LogManager.WritePacket(1, (ushort)registerAddress, value));
            }
        }

        #endregion

        #region Utility Functions for Form and Events

        /// <summary>
        /// Functiona Parametre Olarak ConnectedButton Yollanmalıdır
        /// Butonun Connected Registeri Seçili Kalibrasyon Registeri Olur
        /// Ve Seçili Kalibrasyon Tipi Değişir
        /// </summary>
        /// <param name="kalibrasyonButonu"></param>
        private void ChangeCalibrationType(ConnectedButton kalibrasyonButonu)
        {
            if (lastClickedCalibrationButton != null)
            {
                // Toggles the old button back before switching. Clicking the same button twice
                // toggles it off and on again, so it stays highlighted.
                changeCalibrationButtonFace(lastClickedCalibrationButton);
            }
            lastClickedCalibrationButton = kalibrasyonButonu;
            currentCalibrationRegister = lastClickedCalibrationButton.ConnectedRegisterUserControl.ConnectedRegister;
            seciliKalibrasyonTipi.Text = lastClickedCalibrationButton.Text;
            changeCalibrationButtonFace(lastClickedCalibrationButton);
            // Fires at once, then every 500 ms; choosing another button restarts the period and
            // changes what the timer writes.
            clbTimer.Change(0, 500);
        }



        /// <summary>
        /// Hem Control Butonlarının Hem De Normal Butonların FlatStyle değerlerini değiştirme basıldığında renigi farklı görünüyor ve sanki basılı tutluyormuş gibi gözüküyor
        /// </summary>
        /// <param name="button"></param>
        private static void changeCalibrationButtonFace(ButtonBase button)
        {
            // The face is a toggle keyed on FlatStyle: Flat means highlighted, so each call flips
            // between flat orange and standard grey.
            if (button.FlatStyle == FlatStyle.Flat)
            {
                button.FlatStyle = FlatStyle.Standard;
                button.BackColor = Color.Gainsboro;

            }
            else
            {
                button.FlatStyle = FlatStyle.Flat;
                button.FlatAppearance.BorderSize = 0;
                button.BackColor = Color.DarkOrange;
            }
        }

        #endregion

        /// <summary>
        /// Built-in olayı... Uygulmayı tasarıma göre başlatıyor
        /// </summary>
        public CalibrationForm()
        {
            // Only builds the designer controls; the timer, log manager and register bindings are
            // set up by the other constructor.
            InitializeComponent();
        }

        /// <summary>
        /// CalibrationForm Yapıcıcı Metodu
        /// </summary>
        /// <param name="registeredDevices"></param>
        /// <param name="logManager"></param>
        public CalibrationForm(RegisteredDevices registeredDevices, LogManager logManager)
            : this() // Built-in Yapıcı Metodu Çalıştırır
        {
            // The timer is created before the register bindings but stays idle until a calibration
            // button is clicked.
            timerCallBack = new System.Threading.TimerCallback(AddCalibrationPackets);
            clbTimer = new System.Threading.Timer(timerCallBack);


            this.logManager = logManager;
            // Every register's ValueChanged is hooked before the control table exists, so a change
            // raised before GenerateControlTables finishes finds no control to update.
            loggerDevice = logManager.ActiveLoggerDevice;
            foreach (Register reg in loggerDevice.Device.RegisterAddressTable.Values)
            {
                reg.ValueChanged += new Register.RegisterHandler(register_ValueChanged);
            }
            registerControlsWithAddressKey.Clear();
            //
            //Cihaza üzerindeki bazı ayarlrı designerda tasarladığımız gibi bulamıyoruz bunu cihaza göre
            AdjustConfControlsConsideringDevice(loggerDevice);
            // Order matters: layout adjustment first (creates deviceIO and may detach a group),
            // then binding, then the initial value push.
            GenerateControlTables(loggerDevice);
            updateRegisterControl(loggerDevice);

        }

        /// <summary>
        /// Plain holder filled by getRegisterProperties so binding and refreshing can treat all
        /// four register control types alike.
        /// </summary>
        class RegisterProperties
        {
            private Register connectedRegister;
            private short registerAddress;
            private RegisterControlType controlType;

            public Register ConnectedRegister
            {
                get { return connectedRegister; }
                set { connectedRegister = value; }
            }

            public short RegisterAddress
            {
                get { return registerAddress; }
                set { registerAddress = value; }
            }

            public RegisterControlType ControlType
            {
                get { return controlType; }
                set { controlType = value; }
            }
        }
        //Bu tabloya yeni eleman eklenirse burasıda düzenlenmelidir. CalibrationFormda class altında

        #region Delegates

        private delegate void GenerateControlTablesCallBack(LoggerDevice actDevice);

        /// <summary>
        /// Matches AdjustConfControlsConsideringDevice so it can be re-posted to the UI thread with
        /// BeginInvoke.
        /// </summary>
        private delegate void AdjustConfControlsCallBack(LoggerDevice actDevice);

        #endregion

        /// <summary>
        /// Replacing the manager changes where later write packets go, but loggerDevice and the
        /// register subscriptions stay as set in the constructor.
        /// </summary>
        public LogManager LogManager
        {
            get { return logManager; }
            set { logManager = value; }
        }

        #region Logging-Communication-Graphic Functions
        /// <summary>
        /// The kinds getControlType can return; CoilPanel and NonRegisterControl both fall through
        /// to the default branch of UpdateControl.
        /// </summary>
        private enum RegisterControlType { NonRegisterControl, RegisterTextBox, RegisterLabel, RegisterComboBox, RegisterNumericUpDown, CoilPanel };
        /// <summary>
        /// Matches UpdateControl so it can be re-posted to the control's UI thread.
        /// </summary>
        private delegate void UpdateRegisterControlCallback(Control control, Register register, LoggerDevice actDevice);
        #endregion

        private void CalibrationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disposing the timer first stops further calibration packets from being queued after
            // the form closes.
            clbTimer.Dispose();
            // Lets go of the registers hooked in the constructor, which outlive the form.
            foreach (Register reg in loggerDevice.Device.RegisterAddressTable.Values)
            {
                // A new delegate instance still unsubscribes, because delegate equality compares
                // target and method.
                reg.ValueChanged -= new Register.RegisterHandler(register_ValueChanged);
            }
        }

        /// <summary>
        /// Kullanılan tüm kaynakları temizleyin.
        /// </summary>
        /// <param name="disposing">yönetilen kaynaklar atılmalıysa true; aksi takdirde yanlış.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components only; the thread timer is disposed in
            // the FormClosing handler instead.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer desteği için gerekli Metot.
        /// bu metodun içeriğini kod düzenleyici ile değiştirmeyin.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalibrationForm));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.extendedPanel1 = new Jalnetia.DeviceInterface.UserFiles.ExtendedPanel();
            this.labelCalibrationInstructions = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.degiskenDeger = new Jalnetia.DeviceInterface.UserFiles.NumericLabel();
            this.seciliKalibrasyonTipi = new System.Windows.Forms.Label();
            this.button9 = new System.Windows.Forms.Button();
            this.genelAyarlarGroupBox = new System.Windows.Forms.GroupBox();
            this.registerTextBox1 = new Jalnetia.DeviceInterface.RegisterControls.RegisterTextBox();
            this.registerTextBox2 = new Jalnetia.DeviceInterface.RegisterControls.RegisterTextBox();
            this.connectedButton1 = new Jalnetia.DeviceInterface.UserFiles.ConnectedButton();
            this.connectedButton2 = new Jalnetia.DeviceInterface.UserFiles.ConnectedButton();
            this.genelInputGurubu = new System.Windows.Forms.GroupBox();
            this.registerTextBox3 = new Jalnetia.DeviceInterface.RegisterControls.RegisterTextBox();
            this.registerTextBox4 = new Jalnetia.DeviceInterface.RegisterControls.RegisterTextBox();
            this.registerTextBox5 = new Jalnetia.DeviceInterface.RegisterControls.RegisterTextBox();
            this.registerTextBox6 = new Jalnetia.DeviceInterface.RegisterControls.RegisterTextBox();
            this.registerTextBox7 = new Jalnetia.DeviceInterface.RegisterControls.RegisterTextBox();
            this.registerTextBox8 = new Jalnetia.DeviceInterface.RegisterControls.RegisterTextBox();
            this.registerTextBox9 = new Jalnetia.DeviceInterface.RegisterControls.RegisterTextBox();
            this.registerTextBox10 = new Jalnetia.DeviceInterface.RegisterControls.RegisterTextBox();
            this.registerTextBox11 = new Jalnetia.DeviceInterface.RegisterControls.RegisterTextBox();
            this.registerTextBox12 = new Jalnetia.DeviceInterface.RegisterControls.RegisterTextBox();
            this.connectedButton3 = new Jalnetia.DeviceInterface.UserFiles.ConnectedButton();
            this.connectedButton4 = new Jalnetia.DeviceInterface.UserFiles.ConnectedButton();
            this.connectedButton5 = new Jalnetia.DeviceInterface.UserFiles.ConnectedButton();
            this.connectedButton6 = new Jalnetia.DeviceInterface.UserFiles.ConnectedButton();
            this.connectedButton7 = new Jalnetia.DeviceInterface.UserFiles.ConnectedButton();
            this.connectedButton8 = new Jalnetia.DeviceInterface.UserFiles.ConnectedButton();
            this.connectedButton9 = new Jalnetia.DeviceInterface.UserFiles.ConnectedButton();
            this.connectedButton10 = new Jalnetia.DeviceInterface.UserFiles.ConnectedButton();
            this.connectedButton11 = new Jalnetia.DeviceInterface.UserFiles.ConnectedButton();
            this.connectedButton12 = new Jalnetia.DeviceInterface.UserFiles.ConnectedButton();
            this.extendedPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.genelAyarlarGroupBox.SuspendLayout();
            this.genelInputGurubu.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // extendedPanel1
            // 
            resources.ApplyResources(this.extendedPanel1, "extendedPanel1");
            this.extendedPanel1.BottomColor = System.Drawing.Color.DimGray;
            this.extendedPanel1.BottomStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.extendedPanel1.BottomWidth = 1;
            this.extendedPanel1.Controls.Add(this.labelCalibrationInstructions);
            this.extendedPanel1.Controls.Add(this.label49);
            this.extendedPanel1.Controls.Add(this.groupBox1);
            this.extendedPanel1.Controls.Add(this.genelAyarlarGroupBox);
            this.extendedPanel1.Controls.Add(this.genelInputGurubu);
            this.extendedPanel1.LeftColor = System.Drawing.Color.DimGray;
            this.extendedPanel1.LeftStyle = System.Windows.Forms.ButtonBorderStyle.Outset;
            this.extendedPanel1.LeftWidth = 2;
            this.extendedPanel1.Name = "extendedPanel1";
            this.extendedPanel1.RightColor = System.Drawing.Color.DimGray;
            this.extendedPanel1.RightStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.extendedPanel1.RightWidth = 1;
            this.extendedPanel1.TopColor = System.Drawing.Color.DimGray;
            this.extendedPanel1.TopStyle = System.Windows.Forms.ButtonBorderStyle.Outset;
            this.extendedPanel1.TopWidth = 2;
            // 
            // labelCalibrationInstructions
            // 
            resources.ApplyResources(this.labelCalibrationInstructions, "labelCalibrationInstructions");
            this.labelCalibrationInstructions.Name = "labelCalibrationInstructions";
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.degiskenDeger);
            this.groupBox1.Controls.Add(this.seciliKalibrasyonTipi);
            this.groupBox1.Controls.Add(this.button9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // degiskenDeger
            // 
            resources.ApplyResources(this.degiskenDeger, "degiskenDeger");
            this.degiskenDeger.BackColor = System.Drawing.Color.Black;
            this.degiskenDeger.DecimalPoint = 0;
            this.degiskenDeger.ForeColor = System.Drawing.Color.Red;
            this.degiskenDeger.Increment = 1;
            this.degiskenDeger.Name = "degiskenDeger";
            this.degiskenDeger.Value = 0;
            // 
            // seciliKalibrasyonTipi
            // 
            resources.ApplyResources(this.seciliKalibrasyonTipi, "seciliKalibrasyonTipi");
            this.seciliKalibrasyonTipi.BackColor = System.Drawing.Color.Black;
            this.seciliKalibrasyonTipi.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.seciliKalibrasyonTipi.ForeColor = System.Drawing.Color.White;
            this.seciliKalibrasyonTipi.Name = "seciliKalibrasyonTipi";
            // 
            // button9
            // 
            resources.ApplyResources(this.button9, "button9");
            this.button9.BackColor = System.Drawing.Color.Gainsboro;
            this.button9.FlatAppearance.BorderSize = 0;
            this.button9.Name = "button9";
            this.button9.UseVisualStyleBackColor = false;
            this.button9.Click += new System.EventHandler(this.saveCalibrationButtonClick);
            // 
            // genelAyarlarGroupBox
            // 
            resources.ApplyResources(this.genelAyarlarGroupBox, "genelAyarlarGroupBox");
            this.genelAyarlarGroupBox.Controls.Add(this.registerTextBox1);
            this.genelAyarlarGroupBox.Controls.Add(this.registerTextBox2);
            this.genelAyarlarGroupBox.Controls.Add(this.connectedButton1);
            this.genelAyarlarGroupBox.Controls.Add(this.connectedButton2);
            this.genelAyarlarGroupBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(161)))));
            this.genelAyarlarGroupBox.Name = "genelAyarlarGroupBox";
            this.genelAyarlarGroupBox.TabStop = false;
            // 
            // registerTextBox1
            // 
            resources.ApplyResources(this.registerTextBox1, "registerTextBox1");
            this.registerTextBox1.AddCoefficient = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.registerTextBox1.ConnectedRegister = null;
            this.registerTextBox1.DecimalPoint = 0;
            this.registerTextBox1.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.registerTextBox1.Name = "registerTextBox1";
            this.registerTextBox1.ReadOnly = true;
            this.registerTextBox1.RegisterAddress = ((short)(91));
            // 
            // registerTextBox2
            // 
            resources.ApplyResources(this.registerTextBox2, "registerTextBox2");
            this.registerTextBox2.AddCoefficient = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.registerTextBox2.ConnectedRegister = null;
            this.registerTextBox2.DecimalPoint = 0;
            this.registerTextBox2.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.registerTextBox2.Name = "registerTextBox2";
            this.registerTextBox2.ReadOnly = true;
            this.registerTextBox2.RegisterAddress = ((short)(90));
            // 
            // connectedButton1
            // 
            resources.ApplyResources(this.connectedButton1, "connectedButton1");
            this.connectedButton1.BackColor = System.Drawing.Color.Gainsboro;
            this.connectedButton1.ButtonType = 1;
            this.connectedButton1.ConnectedRegisterUserControl = this.registerTextBox1;
            this.connectedButton1.ForeColor = System.Drawing.Color.Black;
            this.connectedButton1.Name = "connectedButton1";
            this.connectedButton1.UseVisualStyleBackColor = false;
            this.connectedButton1.Click += new System.EventHandler(this.CalibrationButtonActivated);
            // 
            // connectedButton2
            // 
            resources.ApplyResources(this.connectedButton2, "connectedButton2");
            this.connectedButton2.BackColor = System.Drawing.Color.Gainsboro;
            this.connectedButton2.ButtonType = 1;
            this.connectedButton2.ConnectedRegisterUserControl = this.registerTextBox2;
            this.connectedButton2.ForeColor = System.Drawing.Color.Black;
            this.connectedButton2.Name = "connectedButton2";
            this.connectedButton2.UseVisualStyleBackColor = false;
            this.connectedButton2.Click += new System.EventHandler(this.CalibrationButtonActivated);
            // 
            // genelInputGurubu
            // 
            resources.ApplyResources(this.genelInputGurubu, "genelInputGurubu");
            this.genelInputGurubu.Controls.Add(this.registerTextBox3);
            this.genelInputGurubu.Controls.Add(this.registerTextBox4);
            this.genelInputGurubu.Controls.Add(this.registerTextBox5);
            this.genelInputGurubu.Controls.Add(this.registerTextBox6);
            this.genelInputGurubu.Controls.Add(this.registerTextBox7);
            this.genelInputGurubu.Controls.Add(this.registerTextBox8);
            this.genelInputGurubu.Controls.Add(this.registerTextBox9);
            this.genelInputGurubu.Controls.Add(this.registerTextBox10);
            this.genelInputGurubu.Controls.Add(this.registerTextBox11);
            this.genelInputGurubu.Controls.Add(this.registerTextBox12);
            this.genelInputGurubu.Controls.Add(this.connectedButton3);
            this.genelInputGurubu.Controls.Add(this.connectedButton4);
            this.genelInputGurubu.Controls.Add(this.connectedButton5);
            this.genelInputGurubu.Controls.Add(this.connectedButton6);
            this.genelInputGurubu.Controls.Add(this.connectedButton7);
            this.genelInputGurubu.Controls.Add(this.connectedButton8);
            this.genelInputGurubu.Controls.Add(this.connectedButton9);
            this.genelInputGurubu.Controls.Add(this.connectedButton10);
            this.genelInputGurubu.Controls.Add(this.connectedButton11);
            this.genelInputGurubu.Controls.Add(this.connectedButton12);
            this.genelInputGurubu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(92)))), ((int)(((byte)(161)))));
            this.genelInputGurubu.Name = "genelInputGurubu";
            this.genelInputGurubu.TabStop = false;
            // 
            // registerTextBox3
            // 
            resources.ApplyResources(this.registerTextBox3, "registerTextBox3");
            this.registerTextBox3.AddCoefficient = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.registerTextBox3.ConnectedRegister = null;
            this.registerTextBox3.DecimalPoint = 0;
            this.registerTextBox3.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.registerTextBox3.Name = "registerTextBox3";
            this.registerTextBox3.ReadOnly = true;
            this.registerTextBox3.RegisterAddress = ((short)(87));
            // 
            // registerTextBox4
            // 
            resources.ApplyResources(this.registerTextBox4, "registerTextBox4");
            this.registerTextBox4.AddCoefficient = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.registerTextBox4.ConnectedRegister = null;
            this.registerTextBox4.DecimalPoint = 0;
            this.registerTextBox4.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.registerTextBox4.Name = "registerTextBox4";
            this.registerTextBox4.ReadOnly = true;
            this.registerTextBox4.RegisterAddress = ((short)(89));
            // 
            // registerTextBox5
            // 
            resources.ApplyResources(this.registerTextBox5, "registerTextBox5");
            this.registerTextBox5.AddCoefficient = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.registerTextBox5.ConnectedRegister = null;
            this.registerTextBox5.DecimalPoint = 0;
            this.registerTextBox5.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.registerTextBox5.Name = "registerTextBox5";
            this.registerTextBox5.ReadOnly = true;
            this.registerTextBox5.RegisterAddress = ((short)(84));
            // 
            // registerTextBox6
            // 
            resources.ApplyResources(this.registerTextBox6, "registerTextBox6");
            this.registerTextBox6.AddCoefficient = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.registerTextBox6.ConnectedRegister = null;
            this.registerTextBox6.DecimalPoint = 0;
            this.registerTextBox6.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.registerTextBox6.Name = "registerTextBox6";
            this.registerTextBox6.ReadOnly = true;
            this.registerTextBox6.RegisterAddress = ((short)(88));
            // 
            // registerTextBox7
            // 
            resources.ApplyResources(this.registerTextBox7, "registerTextBox7");
            this.registerTextBox7.AddCoefficient = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.registerTextBox7.ConnectedRegister = null;
            this.registerTextBox7.DecimalPoint = 0;
            this.registerTextBox7.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.registerTextBox7.Name = "registerTextBox7";
            this.registerTextBox7.ReadOnly = true;
            this.registerTextBox7.RegisterAddress = ((short)(83));
            // 
            // registerTextBox8
            // 
            resources.ApplyResources(this.registerTextBox8, "registerTextBox8");
            this.registerTextBox8.AddCoefficient = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.registerTextBox8.ConnectedRegister = null;
            this.registerTextBox8.DecimalPoint = 0;
            this.registerTextBox8.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.registerTextBox8.Name = "registerTextBox8";
            this.registerTextBox8.ReadOnly = true;
            this.registerTextBox8.RegisterAddress = ((short)(82));
            // 
            // registerTextBox9
            // 
            resources.ApplyResources(this.registerTextBox9, "registerTextBox9");
            this.registerTextBox9.AddCoefficient = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.registerTextBox9.ConnectedRegister = null;
            this.registerTextBox9.DecimalPoint = 0;
            this.registerTextBox9.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.registerTextBox9.Name = "registerTextBox9";
            this.registerTextBox9.ReadOnly = true;
            this.registerTextBox9.RegisterAddress = ((short)(86));
            // 
            // registerTextBox10
            // 
            resources.ApplyResources(this.registerTextBox10, "registerTextBox10");
            this.registerTextBox10.AddCoefficient = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.registerTextBox10.ConnectedRegister = null;
            this.registerTextBox10.DecimalPoint = 0;
            this.registerTextBox10.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.registerTextBox10.Name = "registerTextBox10";
            this.registerTextBox10.ReadOnly = true;
            this.registerTextBox10.RegisterAddress = ((short)(85));
            // 
            // registerTextBox11
            // 
            resources.ApplyResources(this.registerTextBox11, "registerTextBox11");
            this.registerTextBox11.AddCoefficient = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.registerTextBox11.ConnectedRegister = null;
            this.registerTextBox11.DecimalPoint = 0;
            this.registerTextBox11.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.registerTextBox11.Name = "registerTextBox11";
            this.registerTextBox11.ReadOnly = true;
            this.registerTextBox11.RegisterAddress = ((short)(81));
            // 
            // registerTextBox12
            // 
            resources.ApplyResources(this.registerTextBox12, "registerTextBox12");
            this.registerTextBox12.AddCoefficient = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.registerTextBox12.ConnectedRegister = null;
            this.registerTextBox12.DecimalPoint = 0;
            this.registerTextBox12.MulCoefficient = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.registerTextBox12.Name = "registerTextBox12";
            this.registerTextBox12.ReadOnly = true;
            this.registerTextBox12.RegisterAddress = ((short)(80));
            // 
            // connectedButton3
            // 
            resources.ApplyResources(this.connectedButton3, "connectedButton3");
            this.connectedButton3.BackColor = System.Drawing.Color.Gainsboro;
            this.connectedButton3.ButtonType = 1;
            this.connectedButton3.ConnectedRegisterUserControl = this.registerTextBox3;
            this.connectedButton3.ForeColor = System.Drawing.Color.Black;
            this.connectedButton3.Name = "connectedButton3";
            this.connectedButton3.UseVisualStyleBackColor = false;
            this.connectedButton3.Click += new System.EventHandler(this.CalibrationButtonActivated);
            // 
            // connectedButton4
            // 
            resources.ApplyResources(this.connectedButton4, "connectedButton4");
            this.connectedButton4.BackColor = System.Drawing.Color.Gainsboro;
            this.connectedButton4.ButtonType = 1;
            this.connectedButton4.ConnectedRegisterUserControl = this.registerTextBox4;
            this.connectedButton4.ForeColor = System.Drawing.Color.Black;
            this.connectedButton4.Name = "connectedButton4";
            this.connectedButton4.UseVisualStyleBackColor = false;
            this.connectedButton4.Click += new System.EventHandler(this.CalibrationButtonActivated);
            // 
            // connectedButton5
            // 
            resources.ApplyResources(this.connectedButton5, "connectedButton5");
            this.connectedButton5.BackColor = System.Drawing.Color.Gainsboro;
            this.connectedButton5.ButtonType = 1;
            this.connectedButton5.ConnectedRegisterUserControl = this.registerTextBox5;
            this.connectedButton5.ForeColor = System.Drawing.Color.Black;
            this.connectedButton5.Name = "connectedButton5";
            this.connectedButton5.UseVisualStyleBackColor = false;
            this.connectedButton5.Click += new System.EventHandler(this.CalibrationButtonActivated);
            // 
            // connectedButton6
            // 
            resources.ApplyResources(this.connectedButton6, "connectedButton6");
            this.connectedButton6.BackColor = System.Drawing.Color.Gainsboro;
            this.connectedButton6.ButtonType = 1;
            this.connectedButton6.ConnectedRegisterUserControl = this.registerTextBox6;
            this.connectedButton6.ForeColor = System.Drawing.Color.Black;
            this.connectedButton6.Name = "connectedButton6";
            this.connectedButton6.UseVisualStyleBackColor = false;
            this.connectedButton6.Click += new System.EventHandler(this.CalibrationButtonActivated);
            // 
            // connectedButton7
            // 
            resources.ApplyResources(this.connectedButton7, "connectedButton7");
            this.connectedButton7.BackColor = System.Drawing.Color.Gainsboro;
            this.connectedButton7.ButtonType = 1;
            this.connectedButton7.ConnectedRegisterUserControl = this.registerTextBox7;
            this.connectedButton7.ForeColor = System.Drawing.Color.Black;
            this.connectedButton7.Name = "connectedButton7";
            this.connectedButton7.UseVisualStyleBackColor = false;
            this.connectedButton7.Click += new System.EventHandler(this.CalibrationButtonActivated);
            // 
            // connectedButton8
            // 
            resources.ApplyResources(this.connectedButton8, "connectedButton8");
            this.connectedButton8.BackColor = System.Drawing.Color.Gainsboro;
            this.connectedButton8.ButtonType = 1;
            this.connectedButton8.ConnectedRegisterUserControl = this.registerTextBox8;
            this.connectedButton8.ForeColor = System.Drawing.Color.Black;
            this.connectedButton8.Name = "connectedButton8";
            this.connectedButton8.UseVisualStyleBackColor = false;
            this.connectedButton8.Click += new System.EventHandler(this.CalibrationButtonActivated);
            // 
            // connectedButton9
            // 
            resources.ApplyResources(this.connectedButton9, "connectedButton9");
            this.connectedButton9.BackColor = System.Drawing.Color.Gainsboro;
            this.connectedButton9.ButtonType = 1;
            this.connectedButton9.ConnectedRegisterUserControl = this.registerTextBox9;
            this.connectedButton9.ForeColor = System.Drawing.Color.Black;
            this.connectedButton9.Name = "connectedButton9";
            this.connectedButton9.UseVisualStyleBackColor = false;
            this.connectedButton9.Click += new System.EventHandler(this.CalibrationButtonActivated);
            // 
            // connectedButton10
            // 
            resources.ApplyResources(this.connectedButton10, "connectedButton10");
            this.connectedButton10.BackColor = System.Drawing.Color.Gainsboro;
            this.connectedButton10.ButtonType = 1;
            this.connectedButton10.ConnectedRegisterUserControl = this.registerTextBox11;
            this.connectedButton10.ForeColor = System.Drawing.Color.Black;
            this.connectedButton10.Name = "connectedButton10";
            this.connectedButton10.UseVisualStyleBackColor = false;
            this.connectedButton10.Click += new System.EventHandler(this.CalibrationButtonActivated);
            // 
            // connectedButton11
            // 
            resources.ApplyResources(this.connectedButton11, "connectedButton11");
            this.connectedButton11.BackColor = System.Drawing.Color.Gainsboro;
            this.connectedButton11.ButtonType = 1;
            this.connectedButton11.ConnectedRegisterUserControl = this.registerTextBox10;
            this.connectedButton11.ForeColor = System.Drawing.Color.Black;
            this.connectedButton11.Name = "connectedButton11";
            this.connectedButton11.UseVisualStyleBackColor = false;
            this.connectedButton11.Click += new System.EventHandler(this.CalibrationButtonActivated);
            // 
            // connectedButton12
            // 
            resources.ApplyResources(this.connectedButton12, "connectedButton12");
            this.connectedButton12.BackColor = System.Drawing.Color.Gainsboro;
            this.connectedButton12.ButtonType = 1;
            this.connectedButton12.ConnectedRegisterUserControl = this.registerTextBox12;
            this.connectedButton12.ForeColor = System.Drawing.Color.Black;
            this.connectedButton12.Name = "connectedButton12";
            this.connectedButton12.UseVisualStyleBackColor = false;
            this.connectedButton12.Click += new System.EventHandler(this.CalibrationButtonActivated);
            // 
            // CalibrationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.extendedPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CalibrationForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CalibrationForm_FormClosing);
            this.extendedPanel1.ResumeLayout(false);
            this.extendedPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.genelAyarlarGroupBox.ResumeLayout(false);
            this.genelAyarlarGroupBox.PerformLayout();
            this.genelInputGurubu.ResumeLayout(false);
            this.genelInputGurubu.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
