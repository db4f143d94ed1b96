/*
 * Severity categories for LogMessage, which are absent from written lines.
 */
namespace LogLib
{
    public enum LogType
    {
        Error, Warning, Information, CrucialError
    }
}
