/*
 * Loads device templates from serialized files when it is constructed, and builds Device objects
 * from them. The constructor takes every file name FileReader reports, deserializes each file into
 * a Device and records it in three tables: file name to device, code to device, and code to file
 * name. GetCreatedDevice hands out a clone of the template for a code. CreateDevice does the same,
 * then opens the file stored for that code through DatabaseCommunicator and adds coils and
 * registers read from its Coils$ and Regs$ tables. Every lookup is by device code.
 */
using System;
using System.Collections;
using System.Data;
using Jalnetia.DataBase;
using Jalnetia.Utilities;
using DevLib;
using Jalnetia.FileIO;

namespace Jalnetia.DeviceManagement
{
    /// <summary>
    /// Cihaz tipleri burada tutuluyor.
    /// </summary>
    public class DeviceFactory
    {
        /// <summary>
        /// Keyed by file name. The two tables below are keyed by device code, one giving the
        /// template and the other the file it came from.
        /// </summary>
        private readonly Hashtable supportedDeviceList = new Hashtable();
        private readonly Hashtable supportedDevices = new Hashtable();
        private readonly Hashtable supportedDeviceFileNames = new Hashtable();

        public DeviceFactory()
        {
            detectSupportedDevicesFromBinaryFile();
        }

        private void detectSupportedDevicesFromBinaryFile()
        {
            FileReader fileReader = new FileReader();
            try
            {
                string[] deviceFileNames = fileReader.GetDeviceFileNames();
                foreach (string deviceFileName in deviceFileNames)
                {
                    try
                    {
                        // Each file must deserialize to a Device. When one fails, or repeats a code
                        // already loaded, it is left out and the loop goes on with the next.
                        Device device = (Device)IOHelper.DeSerializeFromFile(deviceFileName);
                        AddSupportedDevice(deviceFileName, device);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.ToString());
                        continue;
                    }
                }

            }
            catch (Exception e)
            {

                // Reached only when listing the file names fails, because each file's errors are
                // caught inside the loop. The factory then has no templates.
                Console.WriteLine(e);
            }

        }


        /// <summary>
        /// Hashtable.Add throws ArgumentException on a key already present. The per-file catch in
        /// detectSupportedDevicesFromBinaryFile turns that into skipping the file.
        /// </summary>
        private void AddSupportedDevice(string fileName, Device device)
        {
            supportedDeviceList.Add(fileName,device);
            supportedDevices.Add(device.Code,device);
            supportedDeviceFileNames.Add(device.Code,fileName);
        }

        /// <summary>
        /// Returns a copy, so callers can change it without touching the template. A code with no
        /// entry makes the Hashtable return null, and Clone then throws NullReferenceException.
        /// </summary>
        public Device GetCreatedDevice(int deviceCode)
        {
            return ((Device)supportedDevices[deviceCode]).Clone();
        }

        public Device CreateDevice(int deviceCode)
        {
            var device = ((Device)supportedDevices[deviceCode]).Clone();
            // The definition file is found under the same code as the template, so both come from
            // the same loaded file.
            var deviceDefinitionDatabase = new DatabaseCommunicator((string)supportedDeviceFileNames[deviceCode]);
            DataTable registers = null;
            DataTable coils = null;
            // If either query fails, CreateDevice fails as a whole, as it does for a bad register
            // row below.
            try
            {
                registers = deviceDefinitionDatabase.VeriTablosuGetir("SELECT * FROM [Regs$]");
                coils = deviceDefinitionDatabase.VeriTablosuGetir("SELECT * FROM [Coils$]");
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                throw;
            }

            // Coil columns by position: 0 address, 1 name, 2 enable flag, 4 Turkish text, 5
            // English text. A row with an empty address cell is passed over.
            if(coils != null)
                for (int i = 0; i < coils.Rows.Count; i++)
                {
                    if(coils.Rows[i].ItemArray[0] != DBNull.Value)
                    {
                        Coil coil = new Coil();
                        int address = Convert.ToInt32(coils.Rows[i].ItemArray[0]);
                        string name = coils.Rows[i].ItemArray[1].ToString();
                        // The flag must be exactly "E". Any other text, including "e" or an empty
                        // cell, counts as disabled.
                        bool enabled = (coils.Rows[i].ItemArray[2].ToString() == "E" ? true : false);
                        string turkishDescription = coils.Rows[i].ItemArray[4].ToString();
                        string englishDescription = coils.Rows[i].ItemArray[5].ToString();
                        if (name == "RESERVED" || enabled == false)
                            continue;
                        coil.Name = name;
                        coil.Address = address;
                        // Every coil added here is marked writable; the sheet has no column for
                        // this.
                        coil.CanWrite = true;
                        coil.TurkishDescription = turkishDescription;
                        coil.EnglishDescription = englishDescription;
                        device.AddCoil(coil);
                    }
                }


            if (registers != null)
                for (int i = 0; i < registers.Rows.Count; i++)
                {
                    if (registers.Rows[i].ItemArray[0] != DBNull.Value)
                    {
                        Register reg = new Register();
                        int address = Convert.ToInt32(registers.Rows[i].ItemArray[0]);
                        // An address of -1 drops the row before any other column is read.
                        if (address == -1)
                            continue;
                        string name = registers.Rows[i].ItemArray[1].ToString();
                        // Register columns by position: 1 name, 3 enable flag, 5 parameter list, 7
                        // Turkish text, 8 English text.
                        bool enabled = (registers.Rows[i].ItemArray[3].ToString() == "E" ? true : false);
                        string parameters = registers.Rows[i].ItemArray[5].ToString();
                        string turkishDescription = registers.Rows[i].ItemArray[7].ToString();
                        string englishDescription = registers.Rows[i].ItemArray[8].ToString();
                        if (name == "RPA" || name == "RRA" || name == "RCA" || enabled == false)
                            continue;
                        try
                        {
                            // Example: "0..100,Off,On" splits into three parts. The first sets the
                            // range, and the other two become parameters.
                            string[] properties = parameters.Split(new char[] { ',' });
                            for (int j = 0; j < properties.Length; j++)
                            {
                                string s = properties[j];
                                // An empty part, as an empty cell gives, names no parameter.
                                if (s.Length == 0)
                                    continue;
                                if (s.Contains(".."))
                                {
                                    string[] bounds = s.Split(new string[] { ".." }, StringSplitOptions.None);
                                    if (bounds.Length != 2)
                                        throw new ArgumentException("Parametre bölümlerken sınır hatası");

                                    // "0..100" gives Minimum 0 and Maximum 100. A bound that is
                                    // not a 16-bit integer makes Convert throw, and the rethrow
                                    // fails the whole call.
                                    reg.MinimumValue = Convert.ToInt16(bounds[0]);
                                    reg.MaximumValue = Convert.ToInt16(bounds[1]);
                                }
                                else
                                {
                                    Parameter parameter = new Parameter();
                                    // Id is the part's position in the split list, ranges
                                    // included. In "0..100,Off,On", Off gets Id 1 and On gets Id
                                    // 2.
                                    parameter.Id = j;
                                    parameter.Name = s;
                                    reg.ParameterList.Add(parameter);
                                }
                            }


                        }
                        catch (Exception e)
                        {

                            Console.WriteLine(e.ToString());
                            throw;
                        }
                        // These are set only after the parameters parse, so a failing row adds
                        // nothing to the device.
                        reg.Name = name;
                        reg.Address = address;
                        reg.CanWrite = true;
                        reg.TurkishDescription = turkishDescription;
                        reg.EnglishDescription = englishDescription;
                        device.AddRegister(reg);
                    }
                }
            return device;
        }

        /// <summary>
        /// Returns the live table, so a change by a caller also changes which file CreateDevice
        /// opens for a code.
        /// </summary>
        public Hashtable SupportedDeviceFileNames
        {
            get { return supportedDeviceFileNames; }
        }
    }
}
