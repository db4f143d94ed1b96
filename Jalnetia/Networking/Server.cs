using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Permissions;
using System.Threading;
using Jalnetia.DeviceInterface;

namespace Jalnetia.Networking
{
    /// <summary>
    /// Measurement server class
    /// </summary>
    [SocketPermission(SecurityAction.Demand, Unrestricted = true)]
    public class Server
    {
        TcpListener tcpDinleyicisi; // TCP Gelen istekleri dinlemek uzere yapilandirilmis Nesne
	    Timer timer;
        private readonly JalnetiaInterface jalnetiaFace;

        public Server(JalnetiaInterface jalnetiaFace, int port)
        {
            this.jalnetiaFace = jalnetiaFace;
            // Binds to the first private address of this machine when one exists, not to every
            // interface.
            tcpDinleyicisi = new TcpListener(NetUtilities.FindIPAddress(true), port);
            // The timer is created stopped. Start arms it.
            timer = new Timer(ListenClients);
        }
        /// <summary>
        /// Dinleyiciyi baslatir ve istekleri saniyede bir sorgular
        /// </summary>
        public void Start()
        {
            tcpDinleyicisi.Start(); // tcp dinleyicisini baslat
            // The listener must be started before the first tick, because Pending throws on a
            // listener that is not running.
            timer.Change(1000, 1000);//1000 ms
        }// Baslat Ends

        // Istek yapan kisi/makinayi sorgulayan metottur (timer ile cagrilir)
        void ListenClients(object obj)
        {
            // Pending is checked first so that AcceptSocket does not block the timer thread. At
            // most one client is accepted per second.
            if (tcpDinleyicisi.Pending()) // dinleyicinin bekleyen bir istek var mi?
            {
                Console.WriteLine("Yeni biri geldi");
                var socket = tcpDinleyicisi.AcceptSocket();  // Bekleyen istegi ureten socket'i al
                if (!socket.Connected) // eger socket'e baglanilmamissa
                {
                    Console.WriteLine("Bağlantı hatası");
                }
                else
                {
                    // Each client is served on its own thread, so a blocking ReadString does not
                    // stop new connections from being accepted.
                    var clientThread = new Thread(StartClientServer);
                    clientThread.Start(socket);
                }
            }
        }// Dinle Ends
        // Her istek icin okunan veriyi gonder
        void StartClientServer(object obj)
        {
            // The loop ends only through the catch below, once a read or write fails, for example
            // when the client disconnects.
            while (true)  // hata olusana kadar doner
            {
                var socket = (Socket)obj;
                var ns = new NetworkStream(socket); // Baglanti turune gore uygun stream nesnesi cagriliyor
                var sw = new BinaryWriter(ns); //networkstream nesnesine data yazmak icin binarywriter nesnesi olustur
                var sr = new BinaryReader(ns); //networkstream nesnesinden data okumak icin binaryreader nesnesi olustur
                try
                {
                    // Blocks until the client sends a length-prefixed string. Its content is not
                    // used. It only triggers one reply.
                    var gelenpaket = sr.ReadString(); //pakedi istenilen bi kelime ya da cumleye attama
                    // When there is no data or it is empty, nothing is written, and the client's
                    // read for that request times out.
                    string[] Data = jalnetiaFace.GetOnlineData();
                    
                    if (Data!=null && Data.Length!=0)
                    {
                        string sData = "";
                        foreach (var s in Data)
                        {
                            // Each reading is followed by a space and a newline. For "1.2" and
                            // "3.4" the result is "1.2 \n3.4 \n".
                            sData += s + " \n";
                        }
                        sw.Write(sData);
                        sw.Flush();
                    }
                }
                catch
                {
                    Console.WriteLine("Sunucu hatası!");
                    // Any failure ends this client's thread and closes its socket.
                    socket.Close();
                    return;
                }
            }
        }
    }// Server Sinifi Ends
}
