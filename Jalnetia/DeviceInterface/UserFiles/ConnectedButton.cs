using System.Windows.Forms;
using Jalnetia.DeviceInterface.RegisterControls;

namespace Jalnetia.DeviceInterface.UserFiles
{
    /// <summary>
    /// Bir register kutusuna bağlı buton; kalibrasyon butonu o kutunun registerini seçer
    /// </summary>
    public class ConnectedButton : Button
    {
        private int buttonType;
        private RegisterTextBox connectedRegisterUserControl;

        /// <summary>
        /// Designer'da verilen buton türü; kalibrasyon butonları 1
        /// </summary>
        public int ButtonType
        {
            get { return buttonType; }
            set { buttonType = value; }
        }

        public RegisterTextBox ConnectedRegisterUserControl
        {
            get { return connectedRegisterUserControl; }
            set { connectedRegisterUserControl = value; }
        }
    }
}
