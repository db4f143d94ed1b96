/*
 * Holds a device's identification record: the Uretici text, CihazSeriNo, ProgramKodu, LisansKodu,
 * the chip id and chip serial number, an index and an Available flag. Each value sits behind a
 * plain get/set property. RegisteredDevices finds logger devices by turning CihazSeriNo into a
 * decimal string and comparing it with a given serial number.
 */
using System;

namespace DevLib
{
    [Serializable]
    public sealed class DeviceStructure
    {
        private string uretici = "ALMENIX ";

        /// <summary>
        /// Starts as an empty string rather than null, and Available starts false.
        /// </summary>
        string chipSerialNumber = "";
        bool available = false;


        public string Uretici
        {
            get { return uretici; }
            set { uretici = value; }
        }
        public uint CihazSeriNo
        {
            get { return cihazSeriNo; }
            set { cihazSeriNo = value; }
        }
        public ushort ProgramKodu
        {
            get { return programKodu; }
            set { programKodu = value; }
        }
        public uint LisansKodu
        {
            get { return lisansKodu; }
            set { lisansKodu = value; }
        }
        public uint ChipId
        {
            get { return chipId; }
            set { chipId = value; }
        }
        public string ChipSerialNumber
        {
            get { return chipSerialNumber; }
            set { chipSerialNumber = value; }
        }
        public bool Available
        {
            get { return available; }
            set { available = value; }
        }
        /// <summary>
        /// These numeric fields all start at 0 until set.
        /// </summary>
        uint cihazSeriNo;
        ushort programKodu;
        uint lisansKodu;
        uint chipId;

        public uint CihazIndex
        {
            get
            {
                return cihazIndex;
            }
            set
            {
                cihazIndex = value;
            }
        }
        uint cihazIndex;
    }
}
