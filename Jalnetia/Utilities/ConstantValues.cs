namespace Jalnetia.Utilities
{
    public static class ConstantValues
    {
        public static readonly int RSecondsInDay = 86400;
        public static readonly int RMinutesInDay = 1440;
        public static readonly int RHoursInDay = 24;

        public static readonly short ChannelCountPerDevice = 5;
    }
}
