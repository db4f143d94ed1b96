/*
 * Holds one logger channel's settings: its position, its channel number string, unit and
 * definition text, decimal point count and alarm settings. Each value sits in a plain field behind
 * a get/set property with no checks. The class is marked serializable, so it can be stored with
 * the LoggerDevice whose ChannelList holds it. ChannelDefinitionNumber is its one derived value
 * and is cut from ChannelNumber again on each read.
 */
using System;

namespace DevLib
{
    [Serializable]
    public sealed class Channel
    {
        /// <summary>
        /// Sets the index, number, unit and definition only. The decimal point and the alarm fields
        /// start at their type defaults: 0, false and 0m.
        /// </summary>
        public Channel(int channelIndex, string channelNumber, string unit, string definition)
        {
            this.channelIndex = channelIndex;
            this.channelNumber = channelNumber;
            this.unit = unit;
            this.definition = definition;
        }

        /// <summary>
        /// Setting this also changes what ChannelDefinitionNumber returns, since that value is
        /// taken from this string on every read.
        /// </summary>
        public String ChannelNumber
        {
            get
            {
                return channelNumber;
            }
            set
            {
                channelNumber = value;
            }
        }

        public String Unit
        {
            get
            {
                return unit;
            }
            set
            {
                unit = value;
            }
        }

        public String Definition
        {
            get
            {
                return definition;
            }
            set
            {
                definition = value;
            }
        }

        string channelNumber;
        string unit;
        string definition;

        /// <summary>
        /// Returns characters 1 to 3 of the channel number, so "C001-1" yields "001"; throws if
        /// ChannelNumber is null or shorter than four characters.
        /// </summary>
        public string ChannelDefinitionNumber
        {
            get
            {
                return channelNumber.Substring(1, 3);
            }
        }

        /// <summary>
        /// Stored as given; nothing here limits it to a range.
        /// </summary>
        public int DecimalPoint
        {
            get
            {
                return decimalPoint;
            }
            set
            {
                decimalPoint = value;
            }
        }
        int decimalPoint;

        /// <summary>
        /// Set by the constructor and changeable later; it is not checked against the channel's
        /// position in any list.
        /// </summary>
        public int ChannelIndex
        {
            get
            {
                return channelIndex;
            }
            set
            {
                channelIndex = value;
            }
        }
        int channelIndex;

        /// <summary>
        /// Only a flag. The alarm limits below are kept whether or not it is set, and nothing here
        /// checks that LowerAlarmValue is below UpperAlarmValue.
        /// </summary>
        public bool UseAlarmValues
        {
            get
            {
                return useAlarmValues;
            }
            set
            {
                useAlarmValues = value;
            }
        }
        bool useAlarmValues;

        public decimal LowerAlarmValue
        {
            get
            {
                return lowerAlarmValue;
            }
            set
            {
                lowerAlarmValue = value;
            }
        }
        decimal lowerAlarmValue;

        public decimal UpperAlarmValue
        {
            get
            {
                return upperAlarmValue;
            }
            set
            {
                upperAlarmValue = value;
            }
        }
        decimal upperAlarmValue;

        /// <summary>
        /// Independent of UseAlarmValues, so either flag can be set without the other.
        /// </summary>
        public bool UseAlarmForSensorBreak
        {
            get
            {
                return useAlarmForSensorBreak;
            }
            set
            {
                useAlarmForSensorBreak = value;
            }
        }
        bool useAlarmForSensorBreak;
    }
}
