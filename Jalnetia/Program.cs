/*
 * Runs the application as a single copy: it waits up to one second for a named mutex and quits
 * with a message if another instance holds it. It then delays a start made just after boot and
 * reads the interface culture from a small binary file beside the executable. Next it raises the
 * process priority and runs the main form. An exception that escapes the form is logged and shown
 * before the mutex is released.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using LogLib;
using System.Globalization;
using Jalnetia.Localization;
using Jalnetia.DeviceInterface;


namespace Jalnetia
{
    static class Program
    {
        private static Mutex mutex = new Mutex(false, "Jalnetia08_8967326483247623487");

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (!mutex.WaitOne(1000, false))
            {
                MessageBox.Show(SLocale.GetString("AlreadyWorking"),Application.ProductName,MessageBoxButtons.OK, MessageBoxIcon.Exclamation);                
                return;
            }

            // The tick count wraps to negative after about 25 days up, and is read once.
            int tickCount = System.Environment.TickCount;
            // Only a count in the first ten seconds of uptime causes a wait; a count of 3000
            // sleeps 7000 ms, so startup begins about ten seconds after boot.
            if(tickCount >= 0 && tickCount < 10000)
            {
                System.Threading.Thread.Sleep(10000 - tickCount);
            }

            string languageString = GetLanguageString();
            // This must come before PathInformation is first used, because its static paths are
            // built once from this culture.
            Jalnetia.Localization.SLocale.Cinfo = new CultureInfo(languageString);

            Thread.CurrentThread.CurrentUICulture = SLocale.Cinfo;
            Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.AboveNormal;
            Process.GetCurrentProcess().PriorityBoostEnabled = true;

            Thread.CurrentThread.Name = "MainThread";
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
            try
            {
                Application.Run(new JalnetiaInterface());
            }
            catch(Exception ex)
            {
                EventLogManager.Instance.WriteLog(new LogMessage(LogType.CrucialError, ex.ToString()));
                MessageBox.Show(SLocale.GetString("UnknownError"),
                    Application.ProductName, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }

            // Reached after the form closes or after the error message, which frees the mutex name
            // for the next start.
            mutex.ReleaseMutex();
        }

        //Dil dosyası yoksa yaratacak
        static string GetLanguageString()
        {
            // ReadString expects the length-prefixed string that BinaryWriter.Write produces in
            // the branch below.
            if(File.Exists(Application.StartupPath + "\\inf.lng"))
            {
                BinaryReader reader = new BinaryReader(File.Open(Application.StartupPath + "\\inf.lng", FileMode.Open, FileAccess.Read));
                string langString = reader.ReadString();
                reader.Close();
                return langString;
            }
            else
            {
                BinaryWriter writer = new BinaryWriter(File.Open(Application.StartupPath + "\\inf.lng", FileMode.Create, FileAccess.Write));
                writer.Write("tr-TR");
                writer.Close();
                return "tr-TR";
            }
        }
    }
}
