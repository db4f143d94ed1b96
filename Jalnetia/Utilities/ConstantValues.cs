/*
 * Fixed day lengths in seconds, minutes and hours, and the number of channels on each device.
 */
namespace Jalnetia.Utilities
{
    public static class ConstantValues
    {
        public static readonly int SecondsInDay = 86400;
        public static readonly int MinutesInDay = 1440;
        public static readonly int HoursInDay = 24;

        public static readonly short ChannelCountPerDevice = 5;
    }
}
