using System.Windows.Forms;
using DevLib;

namespace Jalnetia.DeviceInterface.RegisterControls
{
    /// <summary>
    /// Bağlı registerin ham değerini MulCoefficient ile çarparak gösteren sayı kutusu
    /// </summary>
    public class RegisterNumericUpDown : NumericUpDown
    {
        private short registerAddress;
        private Register connectedRegister;
        private decimal mulCoefficient = 1;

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

        public decimal MulCoefficient
        {
            get { return mulCoefficient; }
            set { mulCoefficient = value; }
        }

        /// <summary>
        /// Ham değer 150 ve çarpan 0.01 ise 1.50 gösterir; Minimum..Maximum dışı bir değer hata verir
        /// </summary>
        public void SetVisibleValue(short value)
        {
            Value = value * mulCoefficient;
        }
    }
}
