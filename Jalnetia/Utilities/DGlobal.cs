/*
 * Keeps one program-wide GenSetting, created with constructor defaults until something loads or
 * replaces it.
 */
using Jalnetia.Settings;

namespace Jalnetia.Utilities
{
    public class DGlobal
    {
        public static GenSetting settings = new GenSetting();

        public static GenSetting Settings
        {
            get { return DGlobal.settings; }
            set { DGlobal.settings = value; }
        }
    }
}
