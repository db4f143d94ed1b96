using DevLib;

namespace Jalnetia.DeviceInterface
{
    /// <summary>
    /// What the main window reads of a device's logging for the online data.
    /// </summary>
    public interface ILoggerInterface
    {
        LoggerDevice ActiveLoggerDevice { get; }
        LoggingData getLastLoggedData();
    }
}
