using System;
using System.Collections.Generic;
using DevLib;
using FTD2XX_NET;
using Jalnetia.DeviceInterface;
using Jalnetia.Utilities;

namespace Jalnetia.DeviceManagement
{
    /// <summary>
    /// Usb veriyolu üzerindeki cihazları bağlar(eeproma'da kaydedilen indisleri cihazından sorgular),
    /// bağlı usb cihazların listesini üretir.
    /// </summary>
    public sealed class UsbConnector
    {
        private FTDI ftdiAdapter = null;            // USB-UART dönüştürcü
        private readonly DeviceFactory deviceFactory;      // Cihaz tipleri

        /// <summary>
        /// Yapıcı metod
        /// </summary>
        public UsbConnector()
        {
            //	Create new instance of the FTDI device class
            ftdiAdapter = new FTDI();
            deviceFactory = new DeviceFactory();
        }

        /// <summary>
        /// Farklı cihazlar olmasa bile ftdi adaptörden kaç tane bağlı olduğunu sorguluyor ve sayısını döndürüyor
        /// </summary>
        public uint getDeviceCount() 
        {                                         
            // Counts every FTDI adapter, including ones that are not loggers.
            uint numDevs = 0;
            //	Determine the number of FTDI devices connected to the machine
            ftdiAdapter.GetNumberOfDevices(ref numDevs);
            return numDevs;
        }

        /// <summary>
        /// Usb ile bağlı cihazların userEPROM'değerlerindeki 'cihaz seri nosu', 'program kodu(tanımlanmı cihazları tanımlamak için)' ve 'lisans kodu(eğer kalibre edilirse aynı lisans kodu olacak)' gibi değerleri okur ve parametre olarak gelen 'dStr' cihaz yapısal verisinde kaydeder.
        /// </summary>
        /// <param name="userArea"></param>
        /// <param name="dStr"></param>
        private static void ParseUserArea(byte[] userArea, DeviceStructure dStr)
        {
            // The user area layout is: bytes 0 to 3 the device serial, 4 to 5 the program code, 6
            // to 9 the licence. It needs at least 10 bytes, or Array.Copy throws.
            byte[] devSsn = new byte[4];
            byte[] licSsn = new byte[4];
            byte[] programCode = new byte[2];

            Array.Copy(userArea, 0, devSsn, 0, 4);
            Array.Copy(userArea, 4, programCode, 0, 2);
            Array.Copy(userArea, 6, licSsn, 0, 4);

            // BitConverter uses the machine's byte order, which is little-endian on x86 Windows.
            // So bytes 01 00 00 00 give serial 1.
            dStr.CihazSeriNo = BitConverter.ToUInt32(devSsn, 0);
            dStr.ProgramKodu = BitConverter.ToUInt16(programCode, 0);
            dStr.LisansKodu = BitConverter.ToUInt32(licSsn, 0);
        }

        /// <summary>
        /// Bu metod cihaza bağlanmayı doğruluyor
        /// </summary>
        /// <param name="port"></param>
        /// <param name="deviceSerialNumber"></param>
        public Device LoadAndCheckDeviceConnection(string port, string deviceSerialNumber)
        {
            // deviceCode = -1 , eğer eşleştirme hatası varsa aksi durumda cihaz kodu döner.
            int deviceCode = CommLib.DeviceConnector.GetDeviceIdentity(port, 38400, CommLib.SerialCommunicationBase.Parity.none, 0x01, deviceSerialNumber);
            // A -1 result means the identity check failed, so there is no device.
            if (deviceCode == -1)
                return null;

            Device device;
            try
            {
                 // An unknown code throws inside GetCreatedDevice. The catch below turns that into
                 // null.
                 device = deviceFactory.GetCreatedDevice(deviceCode);
                if (device == null)
                    return device;
                // Uses the same 38400 baud and no-parity settings that the identity check used.
                device.SerialCommunicationSettings = new CommLib.Settings.SerialConnectionSettings(port, 38400, CommLib.SerialCommunicationBase.Parity.none);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                return null;
            }

            return device;
        }

        /// <summary>
        /// Usb veriyolunda kayıtlı eeprom cihazları okunup arayüzde sanal cihazlar oluşturuluyor, daha önce kayıtlı olmayan cihazlar tanımlama penceresiyle kayıtlı cihazlar listesine ekleniyor.
        /// </summary>
        /// <param name="registeredDevices"></param>
        public List<LoggerDevice> GetAvailableLoggerDevices(RegisteredDevices registeredDevices)
        {
            var devList = new List<LoggerDevice>();
            uint numDevs = 0;

            //	Determine the number of FTDI devices connected to the machine
            ftdiAdapter.GetNumberOfDevices(ref numDevs);
            Console.WriteLine("---------------------");
            Console.WriteLine("Bulunan Cihaz Sayısı:" + numDevs);
            Console.WriteLine("---------------------\n\n");
            // The array is sized from the count taken just before. GetDeviceList fills it.
            var ftdiDeviceList = new FTDI.FT_DEVICE_INFO_NODE[numDevs];

            //	Populate our device list
            ftdiAdapter.GetDeviceList(ftdiDeviceList);
            Console.WriteLine("Tüm cihaz Bilgileri");
            Console.WriteLine("--------------------------------------------------------");
            foreach (FTDI.FT_DEVICE_INFO_NODE node in ftdiDeviceList)
                Console.WriteLine(node.SerialNumber + " " + node.Description);
            Console.WriteLine("--------------------------------------------------------");

            for (uint devIndex = 0; devIndex < numDevs; devIndex++)
            {
                try
                {
                    // The adapter object is reused for each device. It is opened here and must be
                    // closed before the next iteration.
                    ftdiAdapter.OpenBySerialNumber(ftdiDeviceList[devIndex].SerialNumber);
                    // No value is ever read into flags, so ChipId is always 0.
                    int flags = 0;

                    Console.WriteLine("eeprom okunuyor");
                    var loggerDev = new LoggerDevice();
                    var dStr = new DeviceStructure();
                    string comPort = "";
                    ftdiAdapter.GetCOMPort(out comPort);

                    uint userAreaSize = 0;
                    // The buffer size comes from the EEPROM user area size reported by the chip.
                    ftdiAdapter.EEUserAreaSize(ref userAreaSize);
                    byte[] userAreaArray = new byte[userAreaSize];
                    uint bytesRead = 0;
                    ftdiAdapter.EEReadUserArea(userAreaArray, ref bytesRead);

                    ParseUserArea(userAreaArray, dStr);
                    dStr.Available = true;
                    dStr.ChipId = (uint)flags;
                    dStr.ChipSerialNumber = ftdiDeviceList[devIndex].SerialNumber;
                    dStr.CihazIndex = devIndex;

                    // The FTDI handle has to be released before the identity check opens the same
                    // COM port. If something throws before this line, the catch releases it.
                    ftdiAdapter.Close();
                    var tmpDevice = LoadAndCheckDeviceConnection(comPort, dStr.ChipSerialNumber);
                    if (tmpDevice == null)
                        continue;

                    
                    tmpDevice.DeviceStructure = dStr;

                    // Registration is keyed by the serial read from the EEPROM, not by the FTDI
                    // chip serial.
                    if (!registeredDevices.Exists(dStr.CihazSeriNo.ToString()))     //registeredDevices.dat adlı listede kayıtlı cihazlardan seri no eşleşen cihaz yoksa...
                    {                                                               //cihaz daha önce sisteme kayıtlı değil
                        var newDevDef = new NewDeviceDefinition(dStr, registeredDevices,tmpDevice);
                        // The dialog is expected to add the device to registeredDevices.
                        // GetLoggerDevice below relies on that.
                        if (newDevDef.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            var registeredDevice = registeredDevices.GetLoggerDevice(dStr.CihazSeriNo.ToString());
                            registeredDevice.Device = tmpDevice;

                            //loggerDevice nesnesi yaratıldıktan sonra devlist'e eklenir.
                            devList.Add(registeredDevice);
                            // The list is saved only after a new device is accepted.
                            // Already-registered devices are not saved again.
                            IOHelper.SerializeToFile(PathInformation.RegisteredDevicesTablePath, registeredDevices);
                        }
                        else
                        {
                            // A cancelled definition leaves the device out of the result list.
                            continue;
                        }
                    }
                    else                // cihaz daha önce sisteme kayıtlı
                    {

                        var registeredDevice = registeredDevices.GetLoggerDevice(dStr.CihazSeriNo.ToString());
                        registeredDevice.Device = tmpDevice;
                        devList.Add(registeredDevice);
                    }
                }
                catch (Exception e)
                {
                    // A failure on one device is logged and the loop moves on, so the other
                    // devices are still listed.
                    Console.WriteLine(e);
                    ftdiAdapter.Close();
                }
            }
            return devList;
        }
    }
}
