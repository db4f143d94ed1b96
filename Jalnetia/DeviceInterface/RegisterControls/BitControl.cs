using System.Windows.Forms;

namespace Jalnetia.DeviceInterface.RegisterControls
{
    /// <summary>
    /// Cihazın bir coil bitini işaretli ya da boş gösteren kontrol
    /// </summary>
    public class BitControl : CheckBox
    {
    }
}
