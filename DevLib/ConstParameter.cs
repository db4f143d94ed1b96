using System;

namespace DevLib
{
    /// <summary>
    /// A constant of a device, kept by Device under its name.
    /// </summary>
    [Serializable]
    public class ConstParameter
    {
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }
}
