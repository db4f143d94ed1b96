/*
 * Logs a five-channel Modbus device about once per second into a per-day binary file of fixed
 * 12-byte records, and keeps the same day in memory for the form's grid and graphs. A background
 * thread polls the device's holding registers and sensor-break coils, sending queued register
 * writes first. When the polling thread fails, a one-second timer takes over and reopens the port.
 * A 200 ms timer reads the latest channel registers, builds the status word, writes the record
 * into the slot of the current second and pushes it to the form. LoggingData decodes one record:
 * status bit 0 says whether the link was up, and bits 1 to 5 say whether each sensor was sound,
 * which decides whether a channel shows a scaled value, an error text or nothing.
 */
using CommLib;
using CommLib.Errors;
using DevLib;
using RptLib;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Jalnetia.Utilities;



namespace Jalnetia.DeviceInterface
{
    /// <summary>
    /// One second of logged data: the raw channel values and status as stored in the file, the date
    /// text, the second-of-day index, and the device whose channel settings (decimal point, alarm
    /// limits) decode it. A default instance has no device, so every channel reads as connection
    /// broken.
    /// </summary>
    [Serializable]
    public struct LoggingData
    {
        private readonly short channel1;
        private readonly short channel2;
        private readonly short channel3;
        private readonly short channel4;
        private readonly short channel5;
        private readonly short status;
        private readonly string date;
        /// <summary>
        /// Second of the day, counted from 0. Time turns it into clock text, and it is the record's
        /// slot in the day list.
        /// </summary>
        private readonly int dailyCounter;
        private readonly LoggerDevice device;
        public LoggingData(string date, int dailyCounter, short channel1, short channel2, short channel3, short channel4, short channel5, short status, LoggerDevice device)
        {
            this.date = date;
            this.dailyCounter = dailyCounter;
            this.channel1 = channel1;
            this.channel2 = channel2;
            this.channel3 = channel3;
            this.channel4 = channel4;
            this.channel5 = channel5;
            this.status = status;
            this.device = device;
        }

        /// <summary>
        /// Raw value by position: 0 to 4 are the channels and 5 is the status word; any other index
        /// gives 0 rather than throwing.
        /// </summary>
        public short this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return channel1;
                    case 1:
                        return channel2;
                    case 2:
                        return channel3;
                    case 3:
                        return channel4;
                    case 4:
                        return channel5;
                    case 5:
                        return status;
                    default:
                        return 0;
                }
            }
        }

        public string Date
        {
            get
            {
                return date;
            }
        }
        /// <summary>
        /// Clock text is derived from the stored second-of-day and is not kept in the record.
        /// </summary>
        public string Time
        {
            get
            {
                return GeneralNameManager.DailyTimeFromCounter(dailyCounter);
            }
        }

        /// <summary>
        /// Display text for channel 1; the other Kanal properties do the same for channels 2 to 5
        /// through GetChannelValue.
        /// </summary>
        public string Kanal_1
        {
            get
            {
                return GetChannelValue(0);
            }
        }

        public string Kanal_2
        {
            get
            {
                return GetChannelValue(1);
            }
        }

        public string Kanal_3
        {
            get
            {
                return GetChannelValue(2);
            }
        }

        public string Kanal_4
        {
            get
            {
                return GetChannelValue(3);
            }
        }

        public string Kanal_5
        {
            get
            {
                return GetChannelValue(4);
            }
        }

        /// <summary>
        /// Gives null when the link was down and the configured sensor error text when the sensor
        /// was broken. Otherwise the raw value is divided by 10 to the channel's decimal point and
        /// formatted with that many decimals. Example: raw 1234 with decimal point 2 gives 12.34,
        /// and the format "0." padded with zeros to length 4 is "0.00".
        /// </summary>
        private string GetChannelValue(int index)
        {
            DataStatus dataStatus = GetDataValidity(index);
            if (dataStatus == DataStatus.ConnectionIsBroken) return null;

            if (dataStatus == DataStatus.SensorIsBroken) return DGlobal.Settings.SensorErrorMessage;

            else
            {
                int decimalPoint = device.ChannelList[index].DecimalPoint;
                return (this[index] / Math.Pow(10, decimalPoint)).ToString("0.".PadRight(decimalPoint + 2, '0'));
            }
        }
        /// <summary>
        /// decimalpoint'i kullanarak gerçek kanal değerini double tipinde verir.
        /// Eğer bağlantı koparsa ya da sensör bozuksa Double.NaN döner.
        /// </summary>
        public double GetRealChannelValue(int index)
        {
            // Example: raw -56 with decimal point 1 gives -5.6. Only a Valid status passes, so a
            // broken sensor gives NaN just as a broken link does.
            if (GetDataValidity(index) == DataStatus.Valid) // bağlantı kopmamış
            {
                int decimalPoint = device.ChannelList[index].DecimalPoint;
                return this[index] / Math.Pow(10, decimalPoint);
            }
            // bağlantı kopmuş
            return Double.NaN;
        }

        /// <summary>
        /// Places the raw value between a low and a high scale, read from the device's registers at
        /// 50 + index and 55 + index, as a percentage. Example: low 0, high 1000 and raw 250 give
        /// 25; raw 1200 gives 120, because the result is not clamped. Equal scales give NaN instead
        /// of dividing by zero.
        /// </summary>
        public double GetPercentageValue(int index)
        {
            if (GetDataValidity(index) == DataStatus.Valid)
            {
                int lowScale = device.Device.GetRegisterByAddress(50+index).Value;
                int highScale = device.Device.GetRegisterByAddress(55+index).Value;

                if (highScale - lowScale == 0) return Double.NaN;

                return (double)(this[index] - lowScale) / (highScale - lowScale) * 100.0;

            }

            return Double.NaN;
        }


        /// <summary>
        /// Validity of one channel in one record, decided by GetDataValidity from the status bits.
        /// </summary>
        private enum DataStatus
        {
            ConnectionIsBroken, SensorIsBroken, Valid
        }

        /// <summary>
        /// A clear status bit 0, or no device, means the link was down, and this wins over
        /// everything else. Then, only when the device uses channel errors, a clear bit index + 1
        /// marks that sensor as broken. Example: status 0x3D (bits 0, 2, 3, 4, 5) makes channel 0
        /// broken, since mask 2 &lt;&lt; 0 = 2 finds bit 1 clear. A zero-filled record always reads
        /// as link down.
        /// </summary>
        private DataStatus GetDataValidity(int index)
        {
            if (device == null || (status % 2) == 0)
            {
                return DataStatus.ConnectionIsBroken;
            }
            if(device.UseChannelErrors)
                if ((status & (2 << index)) == 0)
                {
                    return DataStatus.SensorIsBroken;
                }
            return DataStatus.Valid;
        }

        /// <summary>
        /// Alarm code per channel for this record: -2 for a sensor-break alarm, 1 above the upper
        /// limit, -1 below the lower limit, 0 for none. Limits come from the device's current
        /// settings, not from the limit bits stored in the status word, so changing a limit changes
        /// how old records are judged.
        /// </summary>
        public int[] GetAlarmStatus()
        {
            int[] sonuc = new int[ConstantValues.ChannelCountPerDevice];
            for(int i=0; i<ConstantValues.ChannelCountPerDevice; i++)
            {
                // bu kısmı else if 'e çevirirsen eğer down akarm tanımlıysa bu çalışmaz, hoş olmaz.
                if (device.ChannelList[i].UseAlarmForSensorBreak) // sensör bozuksa ve bu kanal için alarm tanımlıysa
                {
                    if (GetDataValidity(i) == DataStatus.SensorIsBroken && device.ChannelList[i].UseAlarmForSensorBreak)
                        sonuc[i] = -2; // sensör bozulma alarmı vardır
                }

                // A broken sensor's value means nothing, so its -2 is not replaced by a limit
                // result.
                if (device.ChannelList[i].UseAlarmValues && sonuc[i] != -2)
                {
                    // The decimal limits are scaled to raw units to compare with the stored
                    // shorts. Example: upper 12.5 with decimal point 1 becomes 125, so raw 126
                    // gives 1 and raw 125 gives 0. The cast to short drops any fraction left after
                    // scaling.
                    int decimalPoint = device.ChannelList[i].DecimalPoint;
                    short upperAlarmValue = (short)(device.ChannelList[i].UpperAlarmValue * (decimal)Math.Pow(10,decimalPoint));
                    short lowerAlarmValue = (short)(device.ChannelList[i].LowerAlarmValue * (decimal)Math.Pow(10, decimalPoint));
                    sonuc[i] = (this[i] > upperAlarmValue) ? (1) : (0);

                    if (this[i] > upperAlarmValue) { sonuc[i] = 1;}

                    // This check runs after the upper test, so with crossed limits a value beyond
                    // both ends up as -1.
                    if (this[i] < lowerAlarmValue) { sonuc[i] = -1; }
                    
                }
            }
            return sonuc;
        }
    
    }


    /// <summary>
    /// Owns one device's logging: the day file and its writer, the in-memory day list, the Modbus
    /// link, the polling thread and two timers. StartLoggingOperation begins the work and
    /// terminateAllOperations stops the thread and closes the link. The timer thread and the
    /// polling thread both use the register table, sensorBreaks and communicationIsAlive.
    /// </summary>
    public sealed class LogManager : IDisposable, ILoggerInterface
    {
        #region Fields
        /// <summary>
        /// True until the first tick seeds counter from the clock. While it is true, the polling
        /// thread also flags every register for update.
        /// </summary>
        private bool firstRead = true;
        /// <summary>
        /// Cleared after the first tick that writes a record; when the manager is activated, that
        /// tick also sets the form's channel scale.
        /// </summary>
        private bool firstReadFullBlock = true;
        private LoggerDevice activeLoggerDevice;
        private readonly SingleDeviceForm parentForm;
        private string activeLogFileName;
        private BinaryWriter activeLogWriter;
        /// <summary>
        /// Second of the day of the last written record. The tick compares it with the clock to
        /// decide whether a new record is due, and it is mirrored to the form.
        /// </summary>
        private int counter;
        /// <summary>
        /// Tick period in milliseconds. Several ticks fall in each second, so most of them only
        /// refresh alarms and return.
        /// </summary>
        private const int logFrequency = 200;
        /// <summary>
        /// One LoggingData per second of the day, indexed by second. It is also the monitor that
        /// keeps ticks from overlapping.
        /// </summary>
        private ArrayList arrayList;
        private LoggingData lastLoggedData;
        private ModbusRTU rtu;
        private Thread commThread;
        private Timer portRestartTimer;
        private Timer logTimer;
        /// <summary>
        /// Replaced by the polling thread from the device coils; true means that channel's sensor
        /// is broken.
        /// </summary>
        private bool[] sensorBreaks = new bool[ConstantValues.ChannelCountPerDevice];

        // Ana ekranda kullanılan indeks değeri
        private uint index = 0;
        /// <summary>
        /// Kuyruğa eklenen paketler burada saklanıyor
        /// </summary>
        private readonly Queue<WritePacket> oncelikliYazmaPaketKuyrugu;
        /// <summary>
        /// Set by terminateAllOperations to end the polling loop after its current pass.
        /// </summary>
        private bool communicationTerminated;
        /// <summary>
        /// Set by the polling thread after each read or write; it becomes bit 0 of every status
        /// word written.
        /// </summary>
        private bool communicationIsAlive;
        /// <summary>
        /// While false, ticks still write records and feed a loaded graph, but they skip the bar
        /// grid, graph drawing and scroll updates.
        /// </summary>
        private bool activated;
        #endregion

        /// <summary>
        /// A single-register write that the polling thread sends before its next read.
        /// </summary>
        internal class WritePacket
        {
            // 1 - Kullanıcı tarafından yolanan uyarı resetleme paketi
            public byte deviceAddress;
            public ushort regAddress;
            public short regValue;
            public WritePacket(byte deviceAddress, ushort regAddress, short regValue)
            {
                this.deviceAddress = deviceAddress;
                this.regAddress = regAddress;
                this.regValue = regValue;
            }
        }

    
        private DateTime statStartTime = new DateTime();



        
        /// <summary>
        /// The day list starts with one default record per second, each reading as connection
        /// broken until a file is loaded into it. Nothing is started here: StartLoggingOperation
        /// opens the file, the link and the timer.
        /// </summary>
        public LogManager(LoggerDevice activeLoggerDevice,  SingleDeviceForm parentForm)
        {
            oncelikliYazmaPaketKuyrugu = new Queue<WritePacket>();
            this.activeLoggerDevice = activeLoggerDevice;
            this.parentForm = parentForm;
            arrayList = new ArrayList();
            for (int i = 0; i < ConstantValues.SecondsInDay; i++) arrayList.Add(new LoggingData());
        }


        /// <summary>
        /// The first tick comes after 500 ms, then one every logFrequency ms on a thread-pool
        /// thread.
        /// </summary>
        private void StartLoggingTimer()
        {
            
            logTimer = new Timer(MakeLogAndUpdateInterface);
            logTimer.Change(500, logFrequency);
            statStartTime = DateTime.Now;
        }

        // Açık logu ilk açmak için ve sonradan eski logları açmak için kullanılır.
        internal void LoadLogFileContents(string activeLoggingFile)
        {
            // Every record takes this date, and slot i holds second i. The file must hold a full
            // day, and OpenDailyLoggingFile creates it at that size.
            string currentDate = GeneralNameManager.DateFromFileName(activeLoggingFile);
            // FileShare.ReadWrite lets this read succeed while a tick has the file open for
            // writing.
            BinaryReader br = new BinaryReader(File.Open(activeLoggingFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));

            // A day file holds SecondsInDay records of 12 bytes each. The whole file is read at
            // once so the handle is released before parsing.
            byte[] logTable = br.ReadBytes(ConstantValues.SecondsInDay * 12);
            br.Close();
            BinaryReader brMem = new BinaryReader(new MemoryStream(logTable));
            for (int i = 0; i < ConstantValues.SecondsInDay; i++)
            {
                // Record layout: five channels, then the status word, two bytes each, in the order
                // the tick writes them.
                short channel1 = brMem.ReadInt16();
                short channel2 = brMem.ReadInt16();
                short channel3 = brMem.ReadInt16();
                short channel4 = brMem.ReadInt16();
                short channel5 = brMem.ReadInt16();
                short status = brMem.ReadInt16();
                LoggingData ld = new LoggingData(currentDate, i, channel1, channel2, channel3, channel4, channel5, status, activeLoggerDevice);
                arrayList[i] = ld;
            }

        }

        // Bugünün tavalarını gösterebilmek için bunu açarız.
        internal void LoadLastOneDayData(string activeLoggingFile)
        {
            // Fills the list with the last 24 hours rather than one calendar day: the end of
            // yesterday's file first, then the start of today's. Both files are read fully into
            // memory before parsing, and the elapsed time is printed at the end.
            HiPerfTimer ht = new HiPerfTimer(true); 
            DateTime now = DateTime.Now;
            // The date of today's records comes from the active log file name, not from the file
            // passed in.
            string currentDate = GeneralNameManager.DateFromFileName(activeLogFileName);

            BinaryReader br = new BinaryReader(File.Open(activeLoggingFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));

            byte[] logTable = br.ReadBytes(ConstantValues.SecondsInDay * 12);
            br.Close();
            BinaryReader brMem = new BinaryReader(new MemoryStream(logTable));


            // Yesterday's name is built the same way as today's. If that file is missing, today's
            // records start at list slot 0 and the later slots keep what they held.
            string yesterday = GeneralNameManager.GetFileNameFromDate(now.AddDays(-1), activeLoggerDevice.DefinitionNumber);
            BinaryReader brMemYesterday = null;
            int secondsOfTodayForYesterdaysFile, secondsOfYesterdaysLastDataRecordRead, j;
            if (File.Exists(PathInformation.LoggingPath + yesterday))
            {
                BinaryReader br2 = new BinaryReader(File.Open(PathInformation.LoggingPath + yesterday, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
                byte[] logYesterday = br2.ReadBytes(ConstantValues.SecondsInDay * 12);
                br2.Close();
                brMemYesterday = new BinaryReader(new MemoryStream(logYesterday));
            }

            // dünkü dosyanın kaç saniyeden geriye kalmış olmasını istediğimizi buluyoruz
            secondsOfTodayForYesterdaysFile = GeneralNameManager.DailyCounterFromTime(now.AddDays(-1)); // secondsOfToday
            // Today's records are read up to this index, the second before now; yesterday's file
            // gives the rest of the last 24 hours.
            secondsOfYesterdaysLastDataRecordRead = secondsOfTodayForYesterdaysFile - 1; // index tutuyor
            // j is the next list slot. Example: with a split at second 36000, yesterday's records
            // from 36000 onward fill the slots from 0 upward, and today's records 0 to 35999
            // follow them.
            j = 0;
            if (brMemYesterday != null)
            {
                string dateYesterday = GeneralNameManager.DateFromFileName(yesterday);
                // Each record takes 12 bytes, so record 36000 starts at byte 432000.
                brMemYesterday.BaseStream.Seek(secondsOfTodayForYesterdaysFile * 12, SeekOrigin.Begin);
                for (int i = secondsOfTodayForYesterdaysFile; i < ConstantValues.SecondsInDay; i++)
                {
                    short channel1 = brMemYesterday.ReadInt16();
                    short channel2 = brMemYesterday.ReadInt16();
                    short channel3 = brMemYesterday.ReadInt16();
                    short channel4 = brMemYesterday.ReadInt16();
                    short channel5 = brMemYesterday.ReadInt16();
                    short status = brMemYesterday.ReadInt16();
                    LoggingData ld = new LoggingData(dateYesterday, i, channel1, channel2, channel3, channel4, channel5, status, activeLoggerDevice);
                    arrayList[j++] = ld;
                }
                
            }

            for (int i = 0; i <= secondsOfYesterdaysLastDataRecordRead; i++)
            {
                short channel1 = brMem.ReadInt16();
                short channel2 = brMem.ReadInt16();
                short channel3 = brMem.ReadInt16();
                short channel4 = brMem.ReadInt16();
                short channel5 = brMem.ReadInt16();
                short status = brMem.ReadInt16();
                LoggingData ld = new LoggingData(currentDate, i, channel1, channel2, channel3, channel4, channel5, status, activeLoggerDevice);
                arrayList[j++] = ld;
            }

            Console.WriteLine(ht.StopAndGetValue);

            
        }

        /// <summary>
        /// Reloads the whole active day file into the list, replacing any 24-hour view.
        /// </summary>
        internal void LoadMainFormContents()
        {
            LoadLogFileContents(PathInformation.LoggingPath + activeLogFileName);
        }


        /// <summary>
        /// The order matters. The day file must exist before it is loaded, and the list is loaded
        /// and the link started before the first tick, 500 ms later, reads registers and writes
        /// records.
        /// </summary>
        public void StartLoggingOperation()
        {
            OpenDailyLoggingFile(activeLoggerDevice.DefinitionNumber);

            // yükleme işleri
            LoadMainFormContents();

            // loglama için iletişimi başlat
            startCommunication();

            // logu başlat
            StartLoggingTimer();
        }

        // Bunun bitmesi 0 - 1 sn arasında sürmeli, kullanıcı fark etmemeli anlamalı bunu.
        private void MakeLogAndUpdateInterface(object state)
        {
            // A tick that comes while the one before still runs (reloading the day file, say) is
            // skipped, so that two ticks never share the counter, the writer and the list.
            if (!Monitor.TryEnter(arrayList)) return;
            try
            {
                // The first tick takes the current second as the counter, so no record is due
                // until that second has passed.
                if (firstRead)
                {
                    counter = GeneralNameManager.DailyCounterFromTime(DateTime.Now);
                    parentForm.Counter = counter;
                    firstRead = false;
                }
                // counterTime is today's clock time of the counter's second, and ts is how far now
                // is past it. Example: if counter names 10:00:00 and now is 10:00:01.3, ts is 1.3
                // and a record is due.
                DateTime counterTime = DateTime.Parse(GeneralNameManager.DailyTimeFromCounter(counter));
                DateTime now = DateTime.Now;
                TimeSpan ts = now - counterTime;

                // Registers 10 to 14 hold the live channel values that the polling thread last
                // stored.
                Hashtable registerAddressTable = activeLoggerDevice.Device.RegisterAddressTable;
                short ch1 = ((Register)registerAddressTable[10]).Value;
                short ch2 = ((Register)registerAddressTable[11]).Value;
                short ch3 = ((Register)registerAddressTable[12]).Value;
                short ch4 = ((Register)registerAddressTable[13]).Value;
                short ch5 = ((Register)registerAddressTable[14]).Value;
                short[] ch = { ch1, ch2, ch3, ch4, ch5 };
                // From half a second past the counter's second, alarm indication is refreshed
                // through CreateStatusBytes with invert true; the status it returns is discarded.
                if (ts.TotalSeconds >= 0.49 && counter != 86399)
                    CreateStatusBytes(ch, true);

                // A record is written only after more than one second has passed since the time of
                // the current counter. Earlier ticks return here.
                // A negative span means the day changed while the counter still held a late
                // second of the day before, so the record is due.
                if (ts.TotalSeconds >= 0 && ts.TotalSeconds <= 1 && counter != 86399) // henüz saniyesi dolmadı.
                {
                    return;
                }



                // Day change: when today's file name differs from the active one, the counter
                // restarts at 0. If a writer has existed, the old file is closed, and today's file
                // is created and loaded, replacing the list.
                if (activeLogFileName != GeneralNameManager.GetFileNameFromDate(now, activeLoggerDevice.DefinitionNumber))
                // tarih değişmiş, yeni file aç
                {

                    counter = 0;
                    parentForm.Counter = 0;
                    if (activeLogWriter != null)
                    {


                        activeLogWriter.Close();
                        OpenDailyLoggingFile(activeLoggerDevice.DefinitionNumber);
                        LoadLogFileContents(PathInformation.LoggingPath + activeLogFileName);
                        if (activated)
                            parentForm.UpdateScroll(counter);
                    }


                }

                // The registers are read again after the day-change step; these values, not the
                // earlier ones, are the ones written.
                registerAddressTable = activeLoggerDevice.Device.RegisterAddressTable;

                ch1 = ((Register)registerAddressTable[10]).Value;
                ch2 = ((Register)registerAddressTable[11]).Value;
                ch3 = ((Register)registerAddressTable[12]).Value;
                ch4 = ((Register)registerAddressTable[13]).Value;
                ch5 = ((Register)registerAddressTable[14]).Value;


                short[] chs = { ch1, ch2, ch3, ch4, ch5 };
                // This call also updates the form's alarm status, with invert false.
                short status = CreateStatusBytes(chs, false);
                if (File.Exists(PathInformation.LoggingPath + activeLogFileName))
                // dosya da var reference da var
                {
                    try
                    {
                        // FileShare.Read lets LoadLogFileContents read the file while this writer
                        // is open. If opening fails, the tick returns without writing and without
                        // moving the counter, so the next tick tries again.
                        activeLogWriter = new BinaryWriter(File.Open(PathInformation.LoggingPath + activeLogFileName, FileMode.Open, FileAccess.Write, FileShare.Read));
                    }
                    catch (Exception ex)
                    {
                        System.Console.WriteLine(ex.ToString());
                        return;
                    }
                }
                else // dosya yok, yeni dosya aç
                {
                    // The day file has vanished. Without a writer from an earlier tick, the tick
                    // returns. Otherwise a zero-filled file is created and loaded, so the day's
                    // earlier records leave the list too.
                    if (activeLogWriter == null) return;
                    counter = 0;
                    parentForm.Counter = 0;
                    activeLogWriter.Close();
                    OpenDailyLoggingFile(activeLoggerDevice.DefinitionNumber);
                    activeLogWriter = new BinaryWriter(File.Open(PathInformation.LoggingPath + activeLogFileName, FileMode.Open, FileAccess.Write, FileShare.Read));
                    LoadLogFileContents(PathInformation.LoggingPath + activeLogFileName);
                    if (counter >= 15)
                        if (parentForm.Scrolling)
                            parentForm.UpdateScroll(counter);
                }


                // The record goes to the second it was read in, the same slot the grid list uses
                // below; record n starts at byte n * 12, so second 10 at byte 120.
                activeLogWriter.Seek(GeneralNameManager.DailyCounterFromTime(now) * 12, SeekOrigin.Begin);
                // Record layout: channels 1 to 5 at byte offsets 0, 2, 4, 6 and 8, and the status
                // at 10, matching what LoadLogFileContents reads. Seconds that no tick wrote keep
                // the file's zeros, and status 0 reads as connection broken.
                byte[] buffer = new byte[12];
                Array.Copy(BitConverter.GetBytes(ch1), 0, buffer, 0, 2);
                Array.Copy(BitConverter.GetBytes(ch2), 0, buffer, 2, 2);
                Array.Copy(BitConverter.GetBytes(ch3), 0, buffer, 4, 2);
                Array.Copy(BitConverter.GetBytes(ch4), 0, buffer, 6, 2);
                Array.Copy(BitConverter.GetBytes(ch5), 0, buffer, 8, 2);
                Array.Copy(BitConverter.GetBytes(status), 0, buffer, 10, 2);
                activeLogWriter.Write(buffer);
                // The writer is closed after each record, so the file is not held open between
                // ticks.
                if (activeLogWriter != null)
                {
                    activeLogWriter.Close();
                }
                // counter moves to the second just written; seconds skipped since the previous
                // record are not filled in.
                counter = GeneralNameManager.DailyCounterFromTime(now);
                parentForm.Counter = counter;
                // The in-memory record takes the short date form of now, not the file-name date
                // that LoadLogFileContents uses.
                lastLoggedData = new LoggingData(now.ToShortDateString(), counter, ch1, ch2, ch3, ch4, ch5, status, activeLoggerDevice);
                arrayList[counter] = lastLoggedData;

                // A loaded graph gets the record whether or not the manager is activated; the rest
                // waits for Activated.
                if (parentForm.GraphAlreadyLoaded)
                {
                    parentForm.UpdateGraphData(lastLoggedData, counter);
                }
                if (activated)
                {
                    if (parentForm.GraphUpdateActive)
                        parentForm.updateGeneralBarGrid(lastLoggedData);
                    if (parentForm.GraphAlreadyLoaded)
                    {
                        parentForm.updateGraphics(lastLoggedData);
                        // grafik burada otomatik update edilecek.
                    }
                    // Scrolling starts only once the counter reaches second 15 of the day.
                    if (counter >= 15)
                        if (parentForm.Scrolling)
                            parentForm.UpdateScroll(counter);
                    if (firstReadFullBlock)
                    {
                        parentForm.ActivateChannelScale(0);
                    }

                }
                if (firstReadFullBlock) firstReadFullBlock = false;
            }
            catch (Exception ex)
            {
                // Any other failure is only printed, and the next tick runs as usual.
                System.Console.WriteLine(ex.ToString());
            }
            finally
            {
                // The monitor is released on every path, including the early returns inside try.
                Monitor.Exit(arrayList);
            }

        }


       /// <summary>
       /// Builds the status word stored with each record and, as a side effect, pushes the alarm
       /// state of each channel to the form. With five channels: bit 0 means link up, bits 1 to 5
       /// sensor sound, bits 6 to 10 value above the upper limit, and bits 11 to 15 value below the
       /// lower limit. Example: link up, all sensors sound and channel 1 above its upper limit give
       /// 1 + 62 + 64 = 127.
       /// </summary>
       private short CreateStatusBytes(short[] chValues, bool invert)
       {

           int sb = 0;
           bool alarmsExist = false;

           bool[] alarmActive = new bool[ConstantValues.ChannelCountPerDevice];
           AlarmType[] alarmTypes = new AlarmType[ConstantValues.ChannelCountPerDevice];
           for (int i = 0; i < ConstantValues.ChannelCountPerDevice; i++)
           {
               // kanal için upper alarm varsa ve değeri geçmişse
               int decimalPoint = activeLoggerDevice.ChannelList[i].DecimalPoint;
               short upperAlarmValue = (short)(activeLoggerDevice.ChannelList[i].UpperAlarmValue * (decimal)Math.Pow(10, decimalPoint));
               short lowerAlarmValue = (short)(activeLoggerDevice.ChannelList[i].LowerAlarmValue * (decimal)Math.Pow(10, decimalPoint));
               // The limit bits are set whether or not the channel uses alarm values; only the
               // alarm flags below depend on that setting. Bit 15 (channel 5 below its limit)
               // makes the returned short negative.
               sb +=  ((chValues[i] > upperAlarmValue) ? (1) : (0)) << (6 + i);
               sb += ((chValues[i] < lowerAlarmValue) ? (1) : (0)) << (11 + i);

               bool upperAlarm = (chValues[i] > upperAlarmValue) && activeLoggerDevice.ChannelList[i].UseAlarmValues;
               bool lowerAlarm = (chValues[i] < lowerAlarmValue) && activeLoggerDevice.ChannelList[i].UseAlarmValues;
               bool sensorBreakAlarm = sensorBreaks[i] && activeLoggerDevice.ChannelList[i].UseAlarmForSensorBreak;

               alarmActive[i] = upperAlarm | lowerAlarm | sensorBreakAlarm;
               // A sensor-break alarm outranks an upper alarm, which outranks a lower one.
               if (sensorBreakAlarm) alarmTypes[i] = AlarmType.SensorBreakAlarmActive;
               else if (upperAlarm) alarmTypes[i] = AlarmType.UpperAlarmActive;
               else if (lowerAlarm) alarmTypes[i] = AlarmType.LowerAlarmActive;
               else alarmTypes[i] = AlarmType.NoAlarm;

               alarmsExist |= lowerAlarm;
               alarmsExist |= upperAlarm;
                   
           }

           // i runs from 1, so the shift puts channel i - 1 at bit i. This loop also adds
           // sensor-break alarms to alarmsExist, which the first loop left out.
           for (int i = 1; i <= ConstantValues.ChannelCountPerDevice; i++)
           {
               // sensorBreaks[i-1] true means the sensor is broken, so the bit is written as 0. A set
               // bit means the sensor is sound, and GetDataValidity relies on that.
               sb += (sensorBreaks[i-1] ? (0) : (1)) << i;
               bool sensorBreakAlarm = sensorBreaks[i - 1] && activeLoggerDevice.ChannelList[i - 1].UseAlarmForSensorBreak;
               alarmsExist |= sensorBreakAlarm;
                
           }

           // Called from both tick paths: with invert true before a record is due, and with false
           // when the record is written.
           parentForm.ChangeAlarmStatus(1, alarmsExist, alarmTypes, invert);

           // bit 0 = commFailureStatus
           sb += ((communicationIsAlive) ? (1) : (0));
          
           return (short)sb;
       }
        
        /// <summary>
        /// Gives the same low six bits as CreateStatusBytes, as a byte, without limit bits or form
        /// updates. Example: link up and only channel 3 broken give 1 + 2 + 4 + 16 + 32 = 55.
        /// </summary>
        private byte GetChannelAndCommStatus()
        {
            // bit 1 ~ kanal 1
            // bit 2 ~ kanal 2
            // bit 3 ~ kanal 3
            // bit 4 ~ kanal 4
            // bit 5 ~ kanal 5
            // bit 0 ~ comm status = 1 demek iletişim var demek, 0 = COMM erroru var
            int sb = 0;
            for (int i = 1; i <= ConstantValues.ChannelCountPerDevice; i++)
                sb += (sensorBreaks[i - 1] ? (0) : (1)) << i;
            sb+=((communicationIsAlive)?(1):(0));
            return (byte)sb;
        }
        /// <summary>
        /// Opens the Modbus link with the device's serial settings and starts the polling thread as
        /// a background thread, unless one is still alive. If opening fails, portControl checks the
        /// port every second. When a link object already exists, nothing is done.
        /// </summary>
        private void startCommunication()
        {
            if (rtu == null)
            {
             
                try
                {
                    rtu = new ModbusRTU();
                    rtu.OpenProtocol(activeLoggerDevice.Device.SerialCommunicationSettings);

                    if (commThread != null && commThread.IsAlive)
                    {
                        
                        Console.WriteLine("hala çalışıyor");
                    }
                    else
                    {
                        commThread = new Thread(surekliOku);
                        commThread.Name = "ComThread_" + activeLoggerDevice.Device.SerialCommunicationSettings.PortName;
                        commThread.IsBackground = true;
                        commThread.Start();
                    }
                }
                catch
                {
                    // The first check runs at once, then one every second.
                    portRestartTimer = new Timer(portControl);
                    portRestartTimer.Change(0, 1000);
                    if (rtu != null)
                    {
                        rtu.CloseProtocol();
                    }
                    
                }
            }
            else
            {
                if (rtu.PortOpen)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Polling loop on its own thread. Each pass first sends every queued write, then reads
        /// holding registers 0 to 99 and the sensor-break coils of slave 1. A Modbus error drops
        /// the queued writes, marks the link down and lets the loop go on. Any other error also
        /// starts the recovery timer and ends the thread, and portControl starts a new one once the
        /// port is back.
        /// </summary>
        private void surekliOku()
        {
            while (!communicationTerminated)
            {
                try
                {
                    // pending çıkış komutlarını ver
                    #region Kritik Komutlar
                    while (oncelikliYazmaPaketKuyrugu.Count > 0)
                    {
                        WritePacket wPacket;
                        // Dequeued under the same lock that AddNewWritePacket enqueues with.
                        lock (oncelikliYazmaPaketKuyrugu) wPacket = oncelikliYazmaPaketKuyrugu.Dequeue();
                        try
                        {
                            // Each successful write marks the link up and reports it to the owner
                            // form, whereas reads report only changes.
                            rtu.WriteSingleRegister(wPacket.deviceAddress, wPacket.regAddress, wPacket.regValue);
                            parentForm.OwnerFormForDevice.ChangeCommunicationStatus(true, null, activeLoggerDevice);
                            communicationIsAlive = true;
                        }
                        catch (ModbusException mex)
                        {
                            Console.WriteLine("----> ERROR WHILE WRITING REGISTERS");
                            lock (oncelikliYazmaPaketKuyrugu) oncelikliYazmaPaketKuyrugu.Clear(); // write işlemini tekrar denemiyoruz
                            parentForm.OwnerFormForDevice.ChangeCommunicationStatus(false, mex.Message, activeLoggerDevice);
                            communicationIsAlive = false;
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine("----> FATAL COMM ERROR");
                            lock (oncelikliYazmaPaketKuyrugu) oncelikliYazmaPaketKuyrugu.Clear(); // write işlemini tekrar denemiyoruz
                            parentForm.OwnerFormForDevice.ChangeCommunicationStatus(false, ex.Message, activeLoggerDevice);
                            communicationIsAlive = false;
                            StartDeviceRecoveryTimer();
                            return;
                        }

                    }
                    #endregion
                    #region Okuma İşlemleri

                    // okuma işlemine geç
                    try
                    {
                        // Register'ları oku
                        short[] registerValues = rtu.ReadMultipleHoldingRegisters(1, 0, 100);
                        // Device'taki register'ları güncelle
                        var registerAddressTable = activeLoggerDevice.Device.RegisterAddressTable;
                        // Each register takes the value at its own address, so every address must
                        // lie in 0 to 99. UpdateRequired is set for every register until the link
                        // is up and the first tick has run, and afterwards only for changed
                        // values.
                        foreach (DictionaryEntry item in registerAddressTable)
                        {
                            Register currentRegister = (Register)item.Value;

                            //  İletişim yeni kurulduysa ya da okunandan farklı değer varsa register'a update_required flag'ını koy.
                            if (!(communicationIsAlive && !firstRead) || currentRegister.Value != registerValues[currentRegister.Address])
                            {
                                currentRegister.UpdateRequired = true;
                            }
                            currentRegister.Value = registerValues[currentRegister.Address];
                        }
                        // coilleri oku
                        sensorBreaks = rtu.ReadCoils(1, 0, ConstantValues.ChannelCountPerDevice);


                        // sensorBreaks has just been replaced as a whole array by the coil read.
                        // The link is reported up only on a change from down.
                        if (communicationIsAlive == false)
                        {
                            parentForm.OwnerFormForDevice.ChangeCommunicationStatus(true, null, activeLoggerDevice);
                        }
                        communicationIsAlive = true;
                    }
                    catch (ModbusException mex)
                    {
                        Console.WriteLine("----> ERROR WHILE READING REGISTERS OR BITS");
                        // Reported only on a change from up to down, so a lasting fault is
                        // reported once; the loop then retries at once.
                        if (communicationIsAlive == true)
                        {
                            parentForm.OwnerFormForDevice.ChangeCommunicationStatus(false, mex.Message, activeLoggerDevice);
                        }
                        communicationIsAlive = false;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("----> FATAL COMM ERROR");
                        if (communicationIsAlive == true)
                        {
                            parentForm.OwnerFormForDevice.ChangeCommunicationStatus(false, ex.Message, activeLoggerDevice);
                        }
                        communicationIsAlive = false;
                        // Non-Modbus failures end this thread; portControl starts a new one when
                        // the port is available again.
                        StartDeviceRecoveryTimer();
                        return;
                    }

                    #endregion
                }
                catch(Exception ex)
                {
                    // Catches what the inner handlers let through, such as a failure in the
                    // reporting calls themselves, and ends the thread like a fatal error.
                    Console.WriteLine("----> Unknown communication error");
                    Console.WriteLine(ex.ToString());
                    parentForm.OwnerFormForDevice.ChangeCommunicationStatus(false, ex.Message, activeLoggerDevice);
                    communicationIsAlive = false;
                    lock (oncelikliYazmaPaketKuyrugu) oncelikliYazmaPaketKuyrugu.Clear(); // write işlemini tekrar denemiyoruz
                    StartDeviceRecoveryTimer();
                    return;
                }
            }
        }
        /// <summary>
        /// Queued writes go out before the next read. A failed write clears the queue, so any
        /// packet queued behind it is dropped.
        /// </summary>
        internal void AddNewWritePacket(WritePacket packet)
        {
            lock (oncelikliYazmaPaketKuyrugu)
            {
                oncelikliYazmaPaketKuyrugu.Enqueue(packet);
            }
        }

        /// <summary>
        /// Only one recovery timer runs at a time; portControl clears the field once the port is
        /// back.
        /// </summary>
        private void StartDeviceRecoveryTimer()
        {
            // port kopması durumunda
            if (portRestartTimer == null)
            {
                Console.WriteLine("Starting device recovery timer");
                portRestartTimer = new Timer(portControl);
                portRestartTimer.Change(0, 1000);
            }
        }

        /// <summary>
        /// Runs each second. Once the port is available, this timer is disposed, the link is
        /// reopened and a fresh polling thread is started. If reopening fails, a new timer resumes
        /// the checks a second later. With no link object nothing happens.
        /// </summary>
        private void portControl(Object state)
        {
            Console.WriteLine("Port kontrol ediliyor");
            if (rtu != null)
            {
                if (rtu.PortAvailable())
                {
                    portRestartTimer.Dispose();
                    portRestartTimer = null;
                    try
                    {
                        rtu.OpenProtocol(activeLoggerDevice.Device.SerialCommunicationSettings);
                    }
                    catch (Exception ex)
                    {
                        // The port went again between the check and the open: the check goes on, from
                        // the next second.
                        Console.WriteLine(ex.Message);
                        portRestartTimer = new Timer(portControl, null, 1000, 1000);
                        return;
                    }
                    commThread = new Thread(surekliOku);
                    commThread.Name = "ComThread_" + activeLoggerDevice.Device.SerialCommunicationSettings.PortName;
                    commThread.Start();
                }
            }
        }

        /// <summary>
        /// Sets the stop flag and waits for the polling thread to finish its current pass before
        /// disposing the timers and closing the link. Errors here are only printed.
        /// </summary>
        internal void terminateAllOperations()
        {
            try
            {
                communicationTerminated = true;
                while (commThread != null && commThread.IsAlive) Thread.Sleep(1);
                if (portRestartTimer != null) portRestartTimer.Dispose();
                if (logTimer != null) logTimer.Dispose();
                if (commThread != null && commThread.IsAlive) commThread.Abort();
                if (rtu != null)
                {

                    rtu.CloseProtocol();
                    rtu = null;
                }
            }
            catch
            {
                Console.WriteLine("error on form close");
            }
        }

        /// <summary>
        /// Names today's file from the date and the device definition number. If the file is
        /// missing, it is created zero-filled at full-day size, so every second has its 12-byte
        /// slot and reads as connection broken until written.
        /// </summary>
        private void OpenDailyLoggingFile(string deviceDefinitionNumber)
        {
            // bugünün loglamasının yapılacağı dosyayı oluştur
            this.activeLogFileName = GeneralNameManager.GetFileNameFromDate(DateTime.Now, deviceDefinitionNumber);
            string filePath = PathInformation.LoggingPath + activeLogFileName;
            if (!File.Exists(filePath))
                File.WriteAllBytes(filePath, new byte[ConstantValues.SecondsInDay * 12]);
        }

        public LoggerDevice ActiveLoggerDevice
        {
            get { return activeLoggerDevice; }
            set { activeLoggerDevice = value; }
        }


        /// <summary>
        /// Returns the live list, not a copy. Ticks replace its entries, and reload it on a day
        /// change, while holding its monitor.
        /// </summary>
        public ArrayList GetLoggingGridArrayList()
        {
            return this.arrayList;
        }


        public bool Activated
        {
            get { return activated; }
            set { activated = value; }
        }

        /// <summary>
        /// Reads or replaces the Device on the active LoggerDevice, whose register table the
        /// polling thread and the ticks use.
        /// </summary>
        public Device Device
        {
            get { return activeLoggerDevice.Device; }
            set { activeLoggerDevice.Device = value; }
        }

        /// <summary>
        /// Any value other than today's name makes the next tick treat it as a day change.
        /// </summary>
        public string ActiveLogFileName
        {
            get { return activeLogFileName; }
            set { activeLogFileName = value; }
        }

        #region IDisposable Members

        /// <summary>
        /// Releases the timers, the file writer and the Modbus link. The polling thread is stopped
        /// by terminateAllOperations, not here.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (logTimer != null)
                {
                    logTimer.Dispose();
                }
                if (portRestartTimer != null)
                {
                    portRestartTimer.Dispose();
                }
                if (activeLogWriter != null)
                {
                    activeLogWriter.Close();
                    activeLogWriter = null;
                }
                if (rtu != null)
                {
                    rtu.Dispose();
                    rtu = null;
                }
            }
        }

        #endregion

        /// <summary>
        /// The last record a tick wrote; before the first one, a default record that reads as
        /// connection broken.
        /// </summary>
        public LoggingData getLastLoggedData()
        {
            return lastLoggedData;
        }

        public uint Index
        {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// True until the first tick has run.
        /// </summary>
        public bool FirstRead
        {
            get { return firstRead; }
        }

        public LoggerDevice GetActiveLoggerDevice()
        {
            return activeLoggerDevice;
        }

        /// <summary>
        /// True when any manager in the list runs a device with the same CihazSeriNo; an empty list
        /// gives false.
        /// </summary>
        public static bool IsDeviceActive(LoggerDevice device, List<LogManager> logManagerList)
        {
            foreach (LogManager lm in logManagerList)
            {
                if (lm.ActiveLoggerDevice.DeviceStructure.CihazSeriNo == device.DeviceStructure.CihazSeriNo)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
