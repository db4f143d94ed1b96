/*
 * Describes one coil, a single on/off point with an address, read and write flags, a name and two
 * description texts. Device keeps coils keyed by Address. Clone gives Device.Clone a separate
 * object, so setting Value on one coil does not change the other.
 */
using System;

namespace DevLib
{
    [Serializable]
    public class Coil
    {
        public int Address
        {
            get { return address; }
            set { address = value; }
        }

        public bool Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public bool CanRead
        {
            get { return canRead; }
            set { canRead = value; }
        }

        public bool CanWrite
        {
            get { return canWrite; }
            set { canWrite = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string TurkishDescription
        {
            get { return turkishDescription; }
            set { turkishDescription = value; }
        }

        public string EnglishDescription
        {
            get { return englishDescription; }
            set { englishDescription = value; }
        }

        /// <summary>
        /// Starts false, so a new coil reads as off until a value is set.
        /// </summary>
        private bool value = false;
        private int address;

        private bool canRead;
        private bool canWrite;
        private string name;
        private string turkishDescription;
        private string englishDescription;


        /// <summary>
        /// Copies every field one by one into a new Coil. The strings are shared, but strings are
        /// immutable, so neither coil can change them under the other.
        /// </summary>
        public Coil Clone()
        {
            Coil newCoil = new Coil();
            newCoil.address = this.address;
            newCoil.canRead = this.canRead;
            newCoil.canWrite = this.canWrite;
            newCoil.englishDescription = this.englishDescription;
            newCoil.name = this.name;
            newCoil.turkishDescription = this.turkishDescription;
            newCoil.value = this.value;

            return newCoil;
        }
    }
}
