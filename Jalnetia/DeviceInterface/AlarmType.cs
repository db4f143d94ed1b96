namespace Jalnetia.DeviceInterface
{
    /// <summary>
    /// The alarm shown for one channel; a sensor break wins over the upper alarm, and the upper
    /// alarm over the lower one.
    /// </summary>
    public enum AlarmType
    {
        NoAlarm, UpperAlarmActive, LowerAlarmActive, SensorBreakAlarmActive
    }
}
