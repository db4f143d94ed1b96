using System.Text;
using CommLib.Errors;
using CommLib.Settings;

namespace CommLib
{
    /// <summary>
    /// Asks the device behind a USB serial port who it is.
    /// </summary>
    public static class DeviceConnector
    {
        /// <summary>
        /// The device code the slave reports with function 0x11 (report slave ID: code, run indicator, the
        /// serial of its USB chip in ASCII), or -1 when no device answers or the answer names another chip.
        /// </summary>
        public static int GetDeviceIdentity(string port, int baud, SerialCommunicationBase.Parity parity, byte slave, string chipSerial)
        {
            using (ModbusRTU rtu = new ModbusRTU())
            {
                rtu.OpenProtocol(new SerialConnectionSettings(port, baud, parity));
                try
                {
                    byte[] data = rtu.Transact(-1, slave, 0x11);
                    string serial = data.Length > 2 ? Encoding.ASCII.GetString(data, 2, data.Length - 2) : null;
                    return serial == chipSerial ? data[0] : -1;
                }
                catch (ModbusException)
                {
                    return -1;
                }
            }
        }
    }
}
