/*
 * Pairs a LogType with text. ToString builds the line that EventLogManager writes, and that line
 * leaves the type out.
 */
using System;

namespace LogLib
{
    public class LogMessage
    {
        LogType logType;
        string message;
        public LogMessage(LogType logType, String message) {
            this.logType = logType;
            this.message = message;
        }
        public String Message{
            get{
                return message;
            }
            set{
                message = value;
            }
        }
        public LogType LogType
        {
            get{
                return logType;
            }
            set{
                logType = value;
            }
        }
        public override string ToString()
        {
            // The timestamp comes from when ToString runs, not when the message was built, in
            // current-culture format.
            return DateTime.Now.ToString() + " :" + message;
        }
    }
}
