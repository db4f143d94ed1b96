using System.Windows.Forms;
using DevLib;

namespace Jalnetia.DeviceInterface.RegisterControls
{
    /// <summary>
    /// Bağlı registerin ParameterList seçeneklerini sırasıyla listeleyen ve değerine göre seçen kutu
    /// </summary>
    public class RegisterComboBox : ComboBox
    {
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

        /// <summary>
        /// Seçili seçeneğin Id'si, yani registere yazılan değer; Id'si verilen değer olan seçenek seçilir,
        /// böyle bir seçenek yoksa seçim kalkar
        /// </summary>
        public short VisibleValue
        {
            get { return (short)connectedRegister.ParameterList[SelectedIndex].Id; }
            set { SelectedIndex = connectedRegister.ParameterList.FindIndex(p => p.Id == value); }
        }
    }
}
