using System;
using System.IO;
using System.IO.Ports;
using CommLib.Errors;
using CommLib.Settings;

namespace CommLib
{
    /// <summary>
    /// Modbus RTU master on a serial port. A missing or broken answer throws ModbusException; a failing port
    /// throws its own exception, and PortAvailable then tells when the port can be opened again.
    /// </summary>
    public sealed class ModbusRTU : SerialCommunicationBase, IDisposable
    {
        /// <summary>
        /// Milliseconds to wait for each part of an answer.
        /// </summary>
        private const int readTimeout = 500;
        private SerialPort port;
        private string portName;

        public bool PortOpen
        {
            get { return port != null && port.IsOpen; }
        }

        public void OpenProtocol(SerialConnectionSettings settings)
        {
            CloseProtocol();
            portName = settings.PortName;
            // CommLib's parity names follow System.IO.Ports.Parity in order.
            port = new SerialPort(portName, settings.BaudRate, (System.IO.Ports.Parity)settings.Parity, 8, StopBits.One);
            port.ReadTimeout = readTimeout;
            port.WriteTimeout = readTimeout;
            port.Open();
        }

        public void CloseProtocol()
        {
            SerialPort closing = port;
            port = null;
            if (closing != null)
            {
                closing.Close();
            }
        }

        /// <summary>
        /// True when the port can be opened again. The old handle is let go first: a COM port opens only once.
        /// </summary>
        public bool PortAvailable()
        {
            try
            {
                CloseProtocol();
                using (SerialPort probe = new SerialPort(portName))
                {
                    probe.Open();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Function 03.
        /// </summary>
        public short[] ReadMultipleHoldingRegisters(byte slave, ushort start, ushort count)
        {
            byte[] data = Transact(2 * count, slave, 3, start, count);
            short[] values = new short[count];
            for (int i = 0; i < count; i++)
            {
                values[i] = (short)(data[2 * i] << 8 | data[2 * i + 1]);
            }
            return values;
        }

        /// <summary>
        /// Function 01.
        /// </summary>
        public bool[] ReadCoils(byte slave, ushort start, int count)
        {
            byte[] data = Transact((count + 7) / 8, slave, 1, start, (ushort)count);
            bool[] coils = new bool[count];
            for (int i = 0; i < count; i++)
            {
                coils[i] = (data[i / 8] & (1 << (i % 8))) != 0;
            }
            return coils;
        }

        /// <summary>
        /// Function 06.
        /// </summary>
        public void WriteSingleRegister(byte slave, ushort address, short value)
        {
            Transact(4, slave, 6, address, (ushort)value);
        }

        /// <summary>
        /// Sends one request (the words big-endian) and returns the answer's data: what follows the byte count,
        /// or for function 06 the echoed address and value. expectedLength -1 takes any length.
        /// </summary>
        internal byte[] Transact(int expectedLength, byte slave, byte function, params ushort[] words)
        {
            byte[] request = new byte[4 + 2 * words.Length];
            request[0] = slave;
            request[1] = function;
            for (int i = 0; i < words.Length; i++)
            {
                request[2 + 2 * i] = (byte)(words[i] >> 8);
                request[3 + 2 * i] = (byte)words[i];
            }
            ushort crc = Crc(request, request.Length - 2);
            request[request.Length - 2] = (byte)crc;
            request[request.Length - 1] = (byte)(crc >> 8);
            port.DiscardInBuffer();
            port.Write(request, 0, request.Length);

            // An exception reply is 5 bytes, function 06 echoes its 8, the others count their data in byte 2.
            byte[] reply = new byte[260];
            Read(reply, 0, 3);
            int length = (reply[1] & 0x80) != 0 ? 5 : function == 6 ? 8 : 5 + reply[2];
            Read(reply, 3, length - 3);
            crc = Crc(reply, length - 2);
            if (reply[length - 2] != (byte)crc || reply[length - 1] != (byte)(crc >> 8))
            {
                throw new ModbusException("CRC error in the answer of slave " + slave);
            }
            if ((reply[1] & 0x80) != 0)
            {
                throw new ModbusException("Slave " + slave + " answered with exception code " + reply[2]);
            }
            int offset = function == 6 ? 2 : 3;
            if (reply[0] != slave || reply[1] != function || (expectedLength != -1 && length - 2 - offset != expectedLength))
            {
                throw new ModbusException("Unexpected answer to function " + function + " of slave " + slave);
            }
            byte[] data = new byte[length - 2 - offset];
            Array.Copy(reply, offset, data, 0, data.Length);
            return data;
        }

        private void Read(byte[] buffer, int offset, int count)
        {
            try
            {
                while (count > 0)
                {
                    int read = port.Read(buffer, offset, count);
                    // A line that has hung up (the adapter unplugged) ends each read at once with nothing.
                    if (read == 0)
                    {
                        throw new IOException("The port " + portName + " is gone");
                    }
                    offset += read;
                    count -= read;
                }
            }
            catch (TimeoutException)
            {
                throw new ModbusException("No answer from the slave");
            }
        }

        /// <summary>
        /// Modbus CRC-16: polynomial 0xA001, starting at 0xFFFF; sent low byte first.
        /// </summary>
        private static ushort Crc(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1);
                }
            }
            return crc;
        }

        public void Dispose()
        {
            CloseProtocol();
        }
    }
}
