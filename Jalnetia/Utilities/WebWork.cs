/*
 * Starts a new process whose file name is the given address, and returns without waiting for it.
 */
using System.Windows.Forms;
using System.Diagnostics;

namespace Jalnetia.Utilities
{
    public static class WebWork
    {
        public static void OpenWebPage(string address)
        {
            Process newProcess = new Process();
            newProcess.StartInfo.FileName = address;
            newProcess.Start();
        }
    }
}
