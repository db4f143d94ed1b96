/*
 * Looks up named strings in this assembly's Locale resources, always in the culture held in Cinfo,
 * which starts as Turkish.
 */
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace Jalnetia.Localization
{
    public class SLocale
    {
        public static CultureInfo Cinfo = new CultureInfo("tr-TR");
        public static string GetString(string varName)
        {
            var rm = new ResourceManager("Jalnetia.Localization.Locale", Assembly.GetExecutingAssembly());
            return rm.GetString(varName, Cinfo);
        }
    }
}
