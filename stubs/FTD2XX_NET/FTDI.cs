// Stand-in for FTDI's driver wrapper (no served package): see the summary of FTDI below.
using System;
using System.Collections.Generic;
using System.IO;

namespace FTD2XX_NET
{
    /// <summary>
    /// Stands in for FTDI's driver wrapper (FTD2XX_NET.FTDI) with the members the program calls: every logger
    /// stand-in that stubs/start-logger runs (a CHIP.logger file in ${JALNETIA_LOGGERS:-/tmp/jalnetia-loggers}
    /// whose pid lives) is one attached adapter; its COM port is the logger's pty.
    /// </summary>
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK, FT_INVALID_HANDLE, FT_DEVICE_NOT_FOUND, FT_DEVICE_NOT_OPENED
        }

        public class FT_DEVICE_INFO_NODE
        {
            public string SerialNumber;
            public string Description;
        }

        /// <summary>
        /// The EEPROM user area: bytes 0-3 device serial, 4-5 program code, 6-9 licence, little-endian.
        /// </summary>
        private const int userAreaSize = 10;
        private Dictionary<string, string> opened;

        /// <summary>
        /// The attached adapters, each as the key=value lines of its .logger file, in serial number order.
        /// </summary>
        private static List<Dictionary<string, string>> Attached()
        {
            var list = new List<Dictionary<string, string>>();
            string folder = Environment.GetEnvironmentVariable("JALNETIA_LOGGERS") ?? "/tmp/jalnetia-loggers";
            string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.logger") : new string[0];
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string file in files)
            {
                var adapter = new Dictionary<string, string>();
                foreach (string line in File.ReadAllLines(file))
                {
                    int equals = line.IndexOf('=');
                    if (equals > 0) adapter[line.Substring(0, equals)] = line.Substring(equals + 1);
                }
                if (adapter.ContainsKey("pid") && Directory.Exists("/proc/" + adapter["pid"])) list.Add(adapter);
            }
            return list;
        }

        public FT_STATUS GetNumberOfDevices(ref uint devcount)
        {
            devcount = (uint)Attached().Count;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            List<Dictionary<string, string>> attached = Attached();
            for (int i = 0; i < devicelist.Length && i < attached.Count; i++)
            {
                devicelist[i] = new FT_DEVICE_INFO_NODE { SerialNumber = attached[i]["serial"], Description = attached[i]["description"] };
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenBySerialNumber(string serialnumber)
        {
            opened = Attached().Find(adapter => adapter["serial"] == serialnumber);
            return opened == null ? FT_STATUS.FT_DEVICE_NOT_FOUND : FT_STATUS.FT_OK;
        }

        public FT_STATUS GetCOMPort(out string ComPortName)
        {
            ComPortName = opened == null ? "" : opened["port"];
            return opened == null ? FT_STATUS.FT_DEVICE_NOT_OPENED : FT_STATUS.FT_OK;
        }

        public FT_STATUS EEUserAreaSize(ref uint UASize)
        {
            UASize = userAreaSize;
            return opened == null ? FT_STATUS.FT_DEVICE_NOT_OPENED : FT_STATUS.FT_OK;
        }

        public FT_STATUS EEReadUserArea(byte[] UserAreaDataBuffer, ref uint numBytesRead)
        {
            if (opened == null) return FT_STATUS.FT_DEVICE_NOT_OPENED;
            var area = new MemoryStream();
            var writer = new BinaryWriter(area);
            writer.Write(uint.Parse(opened["device"]));
            writer.Write(ushort.Parse(opened["program"]));
            writer.Write(uint.Parse(opened["licence"]));
            numBytesRead = (uint)Math.Min(UserAreaDataBuffer.Length, userAreaSize);
            Array.Copy(area.ToArray(), UserAreaDataBuffer, numBytesRead);
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Close()
        {
            opened = null;
            return FT_STATUS.FT_OK;
        }
    }
}
