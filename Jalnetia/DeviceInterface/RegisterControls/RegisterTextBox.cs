using System.Windows.Forms;
using DevLib;

namespace Jalnetia.DeviceInterface.RegisterControls
{
    /// <summary>
    /// Bağlı registerin ham değerini MulCoefficient ile çarpıp AddCoefficient ekleyerek,
    /// DecimalPoint basamakla gösteren metin kutusu
    /// </summary>
    public class RegisterTextBox : TextBox
    {
        private short registerAddress;
        private Register connectedRegister;
        private decimal mulCoefficient = 1;
        private decimal addCoefficient;
        private int decimalPoint;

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

        public decimal AddCoefficient
        {
            get { return addCoefficient; }
            set { addCoefficient = value; }
        }

        public int DecimalPoint
        {
            get { return decimalPoint; }
            set { decimalPoint = value; }
        }

        /// <summary>
        /// Ham register değerini ölçekleyip yazar: 150, 0.01 çarpan ve 2 basamakla "1,50" (kültüre göre)
        /// </summary>
        public void SetVisibleValue(short value)
        {
            Text = (value * mulCoefficient + addCoefficient).ToString("F" + decimalPoint);
        }
    }
}
