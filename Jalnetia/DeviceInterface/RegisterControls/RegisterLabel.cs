using System.Windows.Forms;
using DevLib;

namespace Jalnetia.DeviceInterface.RegisterControls
{
    /// <summary>
    /// Bir registere bağlanan etiket
    /// </summary>
    public class RegisterLabel : Label
    {
        /// <summary>
        /// The address and the register are set independently, so callers must keep them referring
        /// to the same register.
        /// </summary>
        private short registerAddress;
        private Register connectedRegister;

        public short RegisterAddress
        {
            get { return registerAddress; }
            set { registerAddress = value; }
        }

        public Register ConnectedRegister
        {
            get { return connectedRegister; }
            set { connectedRegister = value; }
        }
    }
}
