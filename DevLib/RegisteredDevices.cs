/*
 * Keeps the list of known LoggerDevice objects. It finds them either by DefinitionNumber or by the
 * device's CihazSeriNo compared as a decimal string. NewCounter picks the lowest free three-digit
 * definition number. GetChannel turns a channel code into a device lookup followed by a channel
 * lookup. Each search is linear and returns the first match, so a duplicate further on is never
 * found.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevLib
{
    [Serializable]
    public sealed class RegisteredDevices
    {
        public RegisteredDevices()
        {
            deviceList = new List<LoggerDevice>();
        }

        /// <summary>
        /// Adds the device without checking for a duplicate serial or definition number. The null
        /// check makes a new list first if deviceList is null.
        /// </summary>
        public void AddDevice(LoggerDevice device)
        {
            if (deviceList == null)
            {
                deviceList = new List<LoggerDevice>();
            }

            deviceList.Add(device);
        }

        public void DeleteDevice(LoggerDevice device)
        {
            deviceList.Remove(device);
        }
		
 	    /// <summary>
 	    /// The serial is compared with the decimal text of CihazSeriNo, so "0042" never matches 42.
 	    /// A logger whose Device is null makes this throw.
 	    /// </summary>
 	    public bool Exists(string serialNumber)
 	    {
            return deviceList.Any(x => x.Device.DeviceStructure.CihazSeriNo.ToString() == serialNumber);
 	    }

        public LoggerDevice GetLoggerDeviceWithDefinitionNumber(string defNumber)
        {
            for (int i = 0; i < deviceList.Count; i++)
            {
                if (deviceList[i].DefinitionNumber == defNumber)
                {
                    return deviceList[i];
                }
            }

            return null;
        }
 	    
 	    /// <summary>
 	    /// Returns null when no serial matches, like the other lookups here.
 	    /// </summary>
 	    public string GetDeviceNumber(string serialNumber)
 	    {
            for (int i = 0; i < deviceList.Count; i++)
            {
                if (deviceList[i].Device.DeviceStructure.CihazSeriNo.ToString() == serialNumber)
                {
                    return deviceList[i].DefinitionNumber;
                }

            }
                	
            return null;
 	    }


        public LoggerDevice GetLoggerDevice(string serialNumber)
        {
            for (int i = 0; i < deviceList.Count; i++)
            {
                if (deviceList[i].Device.DeviceStructure.CihazSeriNo.ToString() == serialNumber)
                {
                    return deviceList[i];
                }

            }
            return null;
        }

        public int Count
        {
            get
            {
                return deviceList.Count;
            }
        }


        public int NewCounter
        {
            get
            {
                if (deviceList == null)
                {
                    return 1;
                }

                

                // Tries 1 to 999 in order and returns the first number whose three-digit form,
                // such as 7 as "007", no device uses. If all 999 are taken, FirstOrDefault returns
                // 0. A definition number stored as "7" does not count as taking 7.
                return Enumerable.Range(1, 999).FirstOrDefault(x => !deviceList.Any(dev => dev.DefinitionNumber == x.ToString("000")));
            }
        }

        List<LoggerDevice> deviceList;

        public List<LoggerDevice> DeviceList
        {
            get
            {
                return deviceList;
            }
        }

        public override string ToString()
        {
            string s = "";
            for (int i = 0; i < DeviceList.Count; i++)
            {
                // Each serial number is followed by a space, a newline and a space; an empty list
                // gives an empty string.
                s += deviceList[i].Device.DeviceStructure.CihazSeriNo + " \n ";
            }

            return s;
        }

        

        public Channel GetChannel(string channelCode)
        {
            // Characters 1 to 3 of the code pick the device and character 5 picks the channel, so
            // "C001-2" finds definition number "001" and then its second channel. An unknown
            // definition number leaves device null, and the next line throws.
            LoggerDevice device = GetLoggerDeviceWithDefinitionNumber(channelCode.Substring(1, 3));
            return device.GetChannel(channelCode);            
        }
    }
}
