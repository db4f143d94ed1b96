/*
 * Appends log lines to one file in the application's startup folder through a single shared
 * instance that is created when the class is first used. That instance's writer is locked and
 * flushed by each WriteLog call.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LogLib
{
    public class EventLogManager
    {
        private static string logFileName;
        private static StreamWriter eventLogWriter;
        private static readonly EventLogManager instance = new EventLogManager();
        private EventLogManager() {
            Console.WriteLine("Log çalıştı");
            logFileName = Application.StartupPath + @"\Jalnetia.olf";
            // Append mode keeps entries from earlier runs at the end of the existing file.
            eventLogWriter = new StreamWriter(File.Open(logFileName, FileMode.Append));
        }
        public void WriteLog(LogMessage message) {
            try {
                // Locking the shared writer keeps concurrent lines from interleaving, and flushing
                // pushes each line out before the lock is released.
                lock (eventLogWriter) {
                    eventLogWriter.WriteLine(message.ToString());
                    eventLogWriter.Flush();
                }
            } catch (Exception e) {
                Console.WriteLine(e);
            }
        }
        public static EventLogManager Instance {
            get {
                return instance;
            }
        }
    }
}
