/*
 * Builds the program's fixed file and folder paths under the startup folder, once, when the class
 * is first used.
 */
using System.Windows.Forms;

namespace Jalnetia.Utilities
{
    public static class PathInformation
    {
        /// <summary>
        /// Reads SLocale.Cinfo during initialization, so the culture must be set first, as
        /// Program.Main does; with tr-TR this is the startup folder followed by \tr-TR, and the
        /// device, help and media paths below sit inside it.
        /// </summary>
        public static readonly string LanguagePath = string.Format("{0}\\{1}", Application.StartupPath, Localization.SLocale.Cinfo);
        public static readonly string DeviceDataFilePath = string.Format("{0}\\ordvc\\", LanguagePath);
        public static readonly string LoggingPath = Application.StartupPath + "\\dlog\\";
        public static readonly string GeneralSettingsPath = Application.StartupPath + @"\settings\gen.odt";
        public static readonly string ReportFormatSettingsPath = Application.StartupPath + @"\settings\orform.odt";
        public static readonly string ProcessSettingsPath = Application.StartupPath + @"\settings\opform.odt";
        public static readonly string GraphFormatSettingsPath = Application.StartupPath + @"\settings\ogform.odt";
        public static readonly string RegisteredDevicesTablePath = Application.StartupPath + @"\settings\dtable.odt";
        public static readonly string HelpFilePath = string.Format("{0}\\help\\Jalnetia08.pdf", LanguagePath);
        public static readonly string MediaFilePath = string.Format("{0}\\media\\", LanguagePath);
        public static readonly string ReportFileExtension = "*.orf";
    }
}
