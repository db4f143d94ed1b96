using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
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
            using (LoggerStandIn standIn = new LoggerStandIn("CHIPN", "4711", ""))
            {
                LoggerDevice registered = LoggerStandIn.NewLoggerDevice("903");
                registered.DeviceStructure.CihazSeriNo = 4711;
                RegisteredDevices devices = new RegisteredDevices();
                devices.AddDevice(registered);
                Directory.CreateDirectory(Path.GetDirectoryName(PathInformation.RegisteredDevicesTablePath));
                IOHelper.SerializeToFile(PathInformation.RegisteredDevicesTablePath, devices);
                Environment.SetEnvironmentVariable("JALNETIA_LOGGERS", standIn.Folder);
                using (JalnetiaInterface main = new JalnetiaInterface())
                {
                    main.Show();
                    LoggerStandIn.Pump(3);
                    string reply;
                    using (TcpClient client = new TcpClient())
                    {
                        client.ReceiveTimeout = 5000;
                        client.Connect(NetUtilities.FindIPAddress(true), 1234);
                        BinaryWriter writer = new BinaryWriter(client.GetStream());
                        writer.Write("Action");
                        writer.Flush();
                        reply = new BinaryReader(client.GetStream()).ReadString();
                    }
                    // A second window of the logger (as a stored day opens) closed again: the live
                    // window left in front is the one that shows the records.
                    SingleDeviceForm live = (SingleDeviceForm)main.ActiveMdiChild;
                    typeof(JalnetiaInterface).GetMethod("OpenDeviceWindow", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(main, new object[] { live.LogManager.ActiveLoggerDevice, new Action<SingleDeviceForm>(form => { }) });
                    LoggerStandIn.Pump(0.5);
                    Assert.False(live.LogManager.Activated);
                    main.ActiveMdiChild.Close();
                    LoggerStandIn.Pump(0.5);
                    Assert.True(live.LogManager.Activated);
                    DGlobal.Settings.UseCloseButtonForTray = false;
                    main.Close();

                    string today = Regex.Escape(DateTime.Now.ToShortDateString());
                    Assert.Matches("^903 Test903 " + today + @" \d\d:\d\d:\d\d( \d+[.,]\d){5} \n$", reply);
                }
            }
        }

        [Fact]
        public void FindIPAddressPrefersByIsLocalAndIsLocalKnowsThePrivateRanges()
        {
            IPAddress open = IPAddress.Parse("198.51.100.7"), other = IPAddress.Parse("203.0.113.9"), local = IPAddress.Parse("192.168.1.5");
            Assert.Equal(open, NetUtilities.FindIPAddress(new IPHostEntry { AddressList = new[] { open } }, true));
            Assert.Equal(local, NetUtilities.FindIPAddress(new IPHostEntry { AddressList = new[] { open, local } }, true));
            Assert.Equal(open, NetUtilities.FindIPAddress(new IPHostEntry { AddressList = new[] { local, open } }, false));
            Assert.Equal(other, NetUtilities.FindIPAddress(new IPHostEntry { AddressList = new[] { other, open } }, true));
            Assert.Throws<ArgumentNullException>(() => NetUtilities.FindIPAddress(null, true));

            foreach (string address in new[] { "10.1.2.3", "192.168.0.1", "172.16.0.1", "172.31.255.255" })
                Assert.True(NetUtilities.IsLocal(IPAddress.Parse(address)), address);
            foreach (string address in new[] { "172.15.0.1", "172.32.0.1", "192.169.0.1", "127.0.0.1", "11.0.0.1" })
                Assert.False(NetUtilities.IsLocal(IPAddress.Parse(address)), address);
        }
    }
}
