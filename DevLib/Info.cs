/*
 * A plain serializable holder of a device's identity: each property reads and writes its private
 * field unchanged, with no checks and no derived values.
 */
using System;
using System.Collections.Generic;

namespace DevLib
{
    /// <summary>
    /// A device's identity as Device exposes it: bus address, device code, names and specifications.
    /// </summary>
    [Serializable]
    public sealed class Info
    {
        /// <summary>
        /// A byte, so the address stays within 0 to 255.
        /// </summary>
        private byte address;
        private int code;
        private string name;
        private string category;
        private string description;
        private bool isProgrammable;
        /// <summary>
        /// Starts as an empty list, so a new Info can be filled at once; the setter below still
        /// stores any list it is given, null included.
        /// </summary>
        private List<string> technicalSpecifications = new List<string>();

        public byte Address
        {
            get { return address; }
            set { address = value; }
        }

        public int Code
        {
            get { return code; }
            set { code = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Category
        {
            get { return category; }
            set { category = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public bool IsProgrammable
        {
            get { return isProgrammable; }
            set { isProgrammable = value; }
        }

        public List<string> TechnicalSpecifications
        {
            get { return technicalSpecifications; }
            set { technicalSpecifications = value; }
        }
    }
}
