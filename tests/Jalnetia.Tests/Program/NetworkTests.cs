using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DevLib;
using Jalnetia.DeviceInterface;
using Jalnetia.Networking;
using Jalnetia.Utilities;
using Xunit;

namespace Jalnetia.Tests
{
    [Collection("Program windows")]
    public class NetworkTests
    {
        /// <summary>
        /// The main window finds the registered logger on USB, logs it and serves its last record
        /// to a client on port 1234, where the server binds this machine's own address.
        /// </summary>
        [Fact]
        public void MainWindowLogsTheAttachedLoggerAndServesItsLineToAClient()
        {
            // The Client window (before the main window's server takes port 1234) shows whole
            // replies, also when each comes in two pieces, the second after its next poll.
            TcpListener peer = new TcpListener(IPAddress.Loopback, 1234);
            // Port 1234 is taken here first, and peer.Stop below frees it before the main window's
            // server needs it.
            peer.Start();
            byte[] line = Encoding.UTF8.GetBytes("903 Test903 13.12.2026 10:00:00 1.0 2.0 3.0 4.0 5.0");
            Thread serving = new Thread(() =>
            {
                try
                {
                    // The loop ends only with an exception once the client side closes, and the
                    // empty catch then lets the thread finish.
                    using (TcpClient accepted = peer.AcceptTcpClient())
                    {
                        NetworkStream stream = accepted.GetStream();
                        while (true)
                        {
                            new BinaryReader(stream).ReadString();
                            // Answers in the form BinaryReader.ReadString expects: one length
                            // byte, enough because the line is shorter than 128 bytes, then the
                            // bytes themselves 600 ms later.
                            stream.WriteByte((byte)line.Length);
                            Thread.Sleep(600);
                            stream.Write(line, 0, line.Length);
                        }
                    }
                }
                catch (Exception) { }
            });
            // As a background thread it cannot keep the test process alive.
            serving.IsBackground = true;
            serving.Start();
            using (Client client = new Client())
            {
                client.Show();
                // button1_Click is private, so it is called through reflection with no sender.
                typeof(Client).GetMethod("button1_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(client, new object[] { null, EventArgs.Empty });
                LoggerStandIn.Pump(3);
                RichTextBox shown = (RichTextBox)typeof(Client).GetField("richTextBox1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(client);
                // The text equals exactly one line only if the two pieces were joined into one
                // reply.
                Assert.Equal(Encoding.UTF8.GetString(line), shown.Text);
            }
            peer.Stop();

            using (LoggerStandIn standIn = new LoggerStandIn("CHIPN", "4711", ""))
            {
                LoggerDevice registered = LoggerStandIn.NewLoggerDevice("903");
                registered.DeviceStructure.CihazSeriNo = 4711;
                RegisteredDevices devices = new RegisteredDevices();
                devices.AddDevice(registered);
                Directory.CreateDirectory(Path.GetDirectoryName(PathInformation.RegisteredDevicesTablePath));
                // The table is written to the program's registered devices path before the main
                // window is made.
                IOHelper.SerializeToFile(PathInformation.RegisteredDevicesTablePath, devices);
                // Set for this process, this is the same variable that LoggerStandIn.Run gives the
                // start-logger script.
                Environment.SetEnvironmentVariable("JALNETIA_LOGGERS", standIn.Folder);
                using (JalnetiaInterface main = new JalnetiaInterface())
                {
                    main.Show();
                    LoggerStandIn.Pump(3);
                    string reply;
                    using (TcpClient client = new TcpClient())
                    {
                        client.ReceiveTimeout = 5000;
                        // The server listens on this machine's own address rather than on
                        // loopback, so the client connects there.
                        client.Connect(NetUtilities.FindIPAddress(true), 1234);
                        BinaryWriter writer = new BinaryWriter(client.GetStream());
                        // The request goes out as a length-prefixed string and the reply comes
                        // back the same way. ReceiveTimeout makes ReadString fail after five
                        // seconds instead of waiting forever.
                        writer.Write("Action");
                        writer.Flush();
                        reply = new BinaryReader(client.GetStream()).ReadString();
                    }
                    // A second window of the logger (as a stored day opens) closed again: the live
                    // window left in front is the one that shows the records.
                    SingleDeviceForm live = (SingleDeviceForm)main.ActiveMdiChild;
                    MethodInfo openDeviceWindow = typeof(JalnetiaInterface).GetMethod("OpenDeviceWindow", BindingFlags.NonPublic | BindingFlags.Instance);
                    // The second window opens for the same LoggerDevice that the live window logs,
                    // with a callback that does nothing.
                    object[] secondWindow = { live.LogManager.ActiveLoggerDevice, new Action<SingleDeviceForm>(form => { }) };
                    openDeviceWindow.Invoke(main, secondWindow);
                    LoggerStandIn.Pump(0.5);
                    Assert.False(live.LogManager.Activated);
                    main.ActiveMdiChild.Close();
                    LoggerStandIn.Pump(0.5);
                    Assert.True(live.LogManager.Activated);
                    // Opened again, then the live window brought to the front by a click on its
                    // title bar, as Mono passes it on (no MdiChildActivate): within a second only
                    // the window in front shows the records.
                    openDeviceWindow.Invoke(main, secondWindow);
                    SingleDeviceForm second = (SingleDeviceForm)main.ActiveMdiChild;
                    // This point lies 60 pixels right of and 8 below the live window's top left,
                    // inside its title bar. It is turned into screen coordinates because the
                    // message carries them that way.
                    Point title = live.Parent.PointToScreen(new Point(live.Left + 60, live.Top + 8));
                    MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
                    foreach (int message in new[] { 0xA1, 0xA2 }) // WM_NCLBUTTONDOWN, WM_NCLBUTTONUP on HTCAPTION
                        wndProc.Invoke(live, new object[] { Message.Create(live.Handle, message, (IntPtr)2, (IntPtr)((title.Y << 16) | title.X)) });
                    LoggerStandIn.Pump(1.5);
                    Assert.Same(live, main.ActiveMdiChild);
                    Assert.True(live.LogManager.Activated);
                    Assert.False(second.LogManager.Activated);
                    DGlobal.Settings.UseCloseButtonForTray = false;
                    main.Close();

                    string today = Regex.Escape(DateTime.Now.ToShortDateString());
                    // The reply was read while the window was still open. It holds the definition
                    // number, the name, today's date, a time and five one-decimal values with
                    // either separator, and ends with a space and a newline.
                    Assert.Matches("^903 Test903 " + today + @" \d\d:\d\d:\d\d( \d+[.,]\d){5} \n$", reply);
                }
            }
        }

        [Fact]
        public void FindIPAddressPrefersByIsLocalAndIsLocalKnowsThePrivateRanges()
        {
            // Two addresses lie outside the private ranges and one inside; the flag says whether a
            // private address is preferred.
            IPAddress open = IPAddress.Parse("198.51.100.7"), other = IPAddress.Parse("203.0.113.9"), local = IPAddress.Parse("192.168.1.5");
            Assert.Equal(open, NetUtilities.FindIPAddress(new IPHostEntry { AddressList = new[] { open } }, true));
            // With true, the private address wins even in second place; with false, the public one
            // wins. When no address fits the preference, the first one is returned.
            Assert.Equal(local, NetUtilities.FindIPAddress(new IPHostEntry { AddressList = new[] { open, local } }, true));
            Assert.Equal(open, NetUtilities.FindIPAddress(new IPHostEntry { AddressList = new[] { local, open } }, false));
            Assert.Equal(other, NetUtilities.FindIPAddress(new IPHostEntry { AddressList = new[] { other, open } }, true));
            Assert.Throws<ArgumentNullException>(() => NetUtilities.FindIPAddress(null, true));

            // The whole span 172.16 to 172.31 counts as private, and the loopback address does
            // not.
            foreach (string address in new[] { "10.1.2.3", "192.168.0.1", "172.16.0.1", "172.31.255.255" })
                Assert.True(NetUtilities.IsLocal(IPAddress.Parse(address)), address);
            foreach (string address in new[] { "172.15.0.1", "172.32.0.1", "192.169.0.1", "127.0.0.1", "11.0.0.1" })
                Assert.False(NetUtilities.IsLocal(IPAddress.Parse(address)), address);
        }
    }
}
