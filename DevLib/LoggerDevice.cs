/*
 * Groups a logger's name, definition number and last COM port used with an ordered list of Channel
 * objects and the Device that holds its registers and coils. The channel list is created once, and
 * only its contents can change. The Device can be swapped, and DeviceStructure reads and writes
 * through whichever Device is current. RegisteredDevices keeps these objects and finds a channel
 * by first matching DefinitionNumber and then calling GetChannel.
 */
using System;
using System.Collections.Generic;

namespace DevLib
{
    [Serializable]
    public sealed class LoggerDevice
    {
        public LoggerDevice()
        {
            // Both start non-null, so GetChannel and DeviceStructure work on a new instance.
            // DeviceStructure then returns the new Device's default structure.
            channelList = new List<Channel>();
            device = new Device();
        }
        
        string deviceName;
        string definitionNumber;
        string lastComPortUsed;

        /// <summary>
        /// The sixth character of the code is a one-based channel index, so "C001-2" selects
        /// channelList[1]. Throws when the code is shorter than six characters, that character is
        /// not a digit, or no such channel exists.
        /// </summary>
        public Channel GetChannel(string channelCode)
        {
            return channelList[Convert.ToInt32(channelCode.Substring(5, 1)) - 1];
        }

        public DeviceStructure DeviceStructure
        {
            get
            {
                return device.DeviceStructure;
            }
            set
            {
                device.DeviceStructure = value;
            }
        }

        public string DefinitionNumber
        {
            get
            {
                return definitionNumber;
            }
            set
            {
                definitionNumber = value;
            }
        }
        public string LastComPortUsed
        {
            get
            {
                return lastComPortUsed;
            }
            set
            {
                lastComPortUsed = value;
            }
        }

        readonly List<Channel> channelList;

        public List<Channel> ChannelList
        {
            get
            {
                return channelList;
            }
        }

        public String DeviceName
        {
            get
            {
                return deviceName;
            }
            set
            {
                deviceName = value;
            }
        }

        public Device Device
        {
            get
            {
                return device;
            }
            // Replacing the Device also replaces what DeviceStructure returns. Setting it to null
            // makes DeviceStructure throw.
            set
            {
                device = value;
            }
        }
        Device device;

        /// <summary>
        /// Always returns an empty string.
        /// </summary>
        public override string ToString()
        {
            return "";

        }

        public bool UseChannelErrors
        {
            get
            {
                return useChannelErrors;
            }
            set
            {
                useChannelErrors = value;
            }
        }
        /// <summary>
        /// Starts true, unlike the other flags in these classes, which start false.
        /// </summary>
        bool useChannelErrors = true;
    }
}
