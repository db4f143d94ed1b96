/*
 * Models one device as register and coil tables keyed by address, plus a table of constant
 * parameters keyed by name. Identity data lives in an Info object, and the device also holds a
 * DeviceStructure record. Registers and coils are added with AddRegister and AddCoil, then read or
 * updated by address, and the identity properties pass straight through to the Info instance.
 * Clone builds a second device whose registers and coils are separate copies. The serial settings
 * are marked NonSerialized, so they are not kept when the device is serialized and read back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using CommLib.Settings;



namespace DevLib
{
    [Serializable]
    public class Device
    {
        [NonSerialized]
        private SerialConnectionSettings serialCommunicationSettings;
        
        private Info deviceInformation;
        /// <summary>
        /// Register objects keyed by their int Address; AddRegister throws if a second register has
        /// the same address.
        /// </summary>
        private Hashtable registerAddressTable;
        private Hashtable coilAddressTable;
        /// <summary>
        /// ConstParameter objects keyed by their Name.
        /// </summary>
        private Hashtable constParameterList;
        /// <summary>
        /// These start empty and are handed out through AllRegistersTable and AllCoilsTable. This
        /// class never adds anything to the "all" tables itself.
        /// </summary>
        private Hashtable allRegistersTable;
        private Hashtable allCoilsTable;
        private Hashtable allConstantsTable;

        /// <summary>
        /// Starts at -1 and changes only through MaxRegisterAddress; Clone copies it.
        /// </summary>
        private int maxRegisterAddress = -1;

        private DeviceStructure deviceStructure;

        private Image picture;

        /// <summary>
        /// Every table starts empty and non-null, so a lookup on a new device returns null instead
        /// of throwing.
        /// </summary>
        public Device()
        {
            deviceInformation = new Info();

            registerAddressTable = new Hashtable();
            coilAddressTable = new Hashtable();
            constParameterList = new Hashtable();

            allRegistersTable = new Hashtable();
            allCoilsTable = new Hashtable();
            allConstantsTable = new Hashtable();



            deviceStructure = new DeviceStructure();
        }

        /// <summary>
        /// Copies identity, the register and coil tables, the constant parameters, the max address
        /// and the picture. The "all" tables and the device structure are not copied, so the clone
        /// keeps the empty ones its constructor made.
        /// </summary>
        public Device Clone()
        {

            // A new Info is filled from this device's properties, so the clone's identity can be
            // edited without changing the original. The TechnicalSpecifications list object itself
            // is shared by both.
            Info newInfo = new Info();

            newInfo.IsProgrammable = this.IsProgrammable;
            newInfo.Address = this.Address;
            newInfo.Category = this.Category;
            newInfo.Code = this.Code;
            newInfo.Description = this.Description;
            newInfo.Name = this.Name;
            newInfo.TechnicalSpecifications = this.TechnicalSpecifications;



            // Each register is copied by its own Clone, so values set on the clone's registers,
            // for example by SetRegisterValue, do not reach the original. Keys are unboxed as int,
            // which matches how AddRegister stores them.
            Hashtable newRegTable = new Hashtable();
            foreach (DictionaryEntry de in this.registerAddressTable)
            {
                Register oldReg = (Register)de.Value;
                newRegTable.Add((int)de.Key, oldReg.Clone());
            }

            Hashtable newCoilTable = new Hashtable();
            foreach (DictionaryEntry de in this.coilAddressTable)
            {
                Coil oldCoil = (Coil)de.Value;
                newCoilTable.Add((int)de.Key, oldCoil.Clone());
            }

            // The constructor already made empty tables; the register and coil tables are then
            // replaced by the copies.
            Device newDevice = new Device();
            newDevice.deviceInformation = newInfo;
            newDevice.registerAddressTable = newRegTable;
            newDevice.coilAddressTable = newCoilTable;
            // The constant parameters are shared; a parameter added to the clone stays its own.
            newDevice.constParameterList = (Hashtable)this.constParameterList.Clone();
            newDevice.maxRegisterAddress = this.maxRegisterAddress;
            // Both devices refer to the same Image object.
            newDevice.Picture = this.picture;

            return newDevice;
        }

        /// <summary>
        /// Code is written into the Info created by the chained parameterless constructor, so that
        /// constructor has to run first.
        /// </summary>
        public Device(int code)
            : this()
        {
            this.Code = code;
        }

        public Device(int code, string name, string category)
            : this()
        {
            this.Code = code;
            this.Name = name;
            this.Category = category;
        }

        public byte Address
        {
            get { return deviceInformation.Address; }
            set { deviceInformation.Address = value; }
        }

        public int RegisterCount
        {
            get { return registerAddressTable.Count; }
        }

        public int CoilCount
        {
            get { return coilAddressTable.Count; }
        }

        public int Code
        {
            get
            {
                return deviceInformation.Code;
            }
            set
            {
                deviceInformation.Code = value;
            }
        }

        public string Name
        {
            get
            {
                return deviceInformation.Name;
            }
            set
            {
                deviceInformation.Name = value;
            }
        }

        public string Category
        {
            get
            {
                return deviceInformation.Category;
            }
            set
            {
                deviceInformation.Category = value;
            }
        }

        public string Description
        {
            get
            {
                return deviceInformation.Description;
            }
            set
            {
                deviceInformation.Description = value;
            }
        }


        public bool IsProgrammable
        {
            get
            {
                return deviceInformation.IsProgrammable;
            }
            set
            {
                deviceInformation.IsProgrammable = value;
            }
        }

 	    /// <summary>
 	    /// The key is register.Address at the time of the call. Changing Address later leaves the
 	    /// entry under its old key.
 	    /// </summary>
 	    public void AddRegister(Register register)
 	    {
            registerAddressTable.Add(register.Address, register);
 	    }

        public void AddCoil(Coil coil)
        {
            coilAddressTable.Add(coil.Address, coil);
        }

        /// <summary>
        /// Throws if a parameter with the same name is already present; a null name throws as well.
        /// </summary>
        public void AddConstParameter(ConstParameter parameter)
        {
            constParameterList.Add(parameter.Name, parameter);
        }

        /// <summary>
        /// Returns null when no parameter has that name.
        /// </summary>
        public ConstParameter GetConstParameter(string name)
        {
            return (ConstParameter)constParameterList[name];
        }

        /// <summary>
        /// Returns null for an unknown address. The int argument is boxed to match the int keys
        /// AddRegister stores, so a key boxed as another numeric type would not match.
        /// </summary>
        public Register GetRegisterByAddress(Int32 address)
        {
            return (Register)registerAddressTable[address];
        }

       public  Coil GetCoilByAddress(int address)
        {
            return (Coil)coilAddressTable[address];
        }

        /// <summary>
        /// Unknown addresses are silently ignored. The value goes through Register.Value, so
        /// ValueChanged fires only when the new value differs from the old one.
        /// </summary>
        public void SetRegisterValue(Int32 registerAddress, Int16 value)
        {
            if (registerAddressTable.Contains(registerAddress))
            {
                ((Register)registerAddressTable[registerAddress]).Value = value;
            }
        }

        /// <summary>
        /// Same as SetRegisterValue, for coils; an unknown address does nothing.
        /// </summary>
        public void SetCoilValue(int coilAddress, bool value)
        {
            if (coilAddressTable.Contains(coilAddress))
            {
                ((Coil)coilAddressTable[coilAddress]).Value = value;
            }
        }

        public SerialConnectionSettings SerialCommunicationSettings
        {
            get
            {
                return serialCommunicationSettings;
            }
            set
            {
                serialCommunicationSettings = value;
            }
        }

        public int MaxRegisterAddress
        {
            get
            {
                return maxRegisterAddress;
            }
            set
            {
                maxRegisterAddress = value;
            }
        }

        /// <summary>
        /// Returns the live table, not a copy. Entries added through it skip AddRegister but are
        /// still counted by RegisterCount.
        /// </summary>
        public Hashtable RegisterAddressTable
        {
            get
            {
                return registerAddressTable;
            }
        }

        public Hashtable CoilAddressTable
        {
            get
            {
                return coilAddressTable;
            }
        }

        public DeviceStructure DeviceStructure
        {
            get
            {
                return deviceStructure;
            }
            set
            {
                deviceStructure = value;
            }
        }

        public Image Picture
        {
            get
            {
                return picture;
            }
            set
            {
                picture = value;
            }
        }

        public Hashtable AllRegistersTable
        {
            get
            {
                return allRegistersTable;
            }
        }

        public Hashtable AllCoilsTable
        {
            get
            {
                return allCoilsTable;
            }
        }

        public List<string> TechnicalSpecifications
        {
            get
            {
                return deviceInformation.TechnicalSpecifications;
            }
            set
            {
                deviceInformation.TechnicalSpecifications = value;
            }
        }


    }
}
