/*
 * Gives fixed calibration settings for a Device, chosen by its Code on every read. Codes 22 to 25
 * (millivolt, volt, milliampere and thermocouple, as the case notes say) each have instructions, a
 * unit, decimal places, a range and a step. Any other code gets an empty string or zero from every
 * property. The device is held by reference, so a change to its Code shows at the next read.
 */
using Jalnetia.Localization;
using DevLib;

namespace Jalnetia.DeviceManagement
{
    /// <summary>
    /// Kalibrasyon icin cihaza ozgu giris ve cikis parametrelerinin degistirmesi sinifa eklenmistir.
    /// </summary>
    public sealed class DeviceIO
    {
        private readonly Device device;

        /// <summary>
        /// A null device is not checked here, so the first property read throws
        /// NullReferenceException.
        /// </summary>
        public DeviceIO(Device device)
        {
            this.device = device;
        }

        /// <summary>
        /// The text comes from SLocale in its current culture. A key missing from the Locale
        /// resources makes ResourceManager return null.
        /// </summary>
        public string GetCalibrationInstructions
        {
            get
            {
                switch (device.Code)
                {
                    case 22: //miliVolt
                        return SLocale.GetString("miliVoltCalibrationInstructions");
                    case 23://Volt
                        return SLocale.GetString("voltCalibrationInstructions");
                    case 24://miliAmpere
                        return SLocale.GetString("miliAmpereCalibrationInstructions");
                    case 25://Termokupl
                        return SLocale.GetString("termocoupleCalibrationInstructions");
                    default:
                        return string.Empty;
                }
            }
        }

        public string GetUnit
        {
            get
            {
                switch (device.Code)
                {
                    case 22: //miliVolt
                        return "mV";
                    case 23://Volt
                        return "V";
                    case 24://miliAmpere
                        return "mA";
                    case 25://Termokupl
                        return "°C";
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Goes with GetIncrement: each step is one unit in the last of these places. For example,
        /// code 23 has 3 places and a step of 0.001.
        /// </summary>
        public int GetDecimalPoint
        {
            get
            {
                switch (device.Code)
                {
                    case 22: //miliVolt
                        return 2;
                    case 23://Volt
                        return 3;
                    case 24://miliAmpere
                        return 3;
                    case 25://Termokupl
                        return 1;
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// Each range is symmetric, since GetMinimum is the negative of GetMaximum for every code
        /// (code 22 runs from -75 to 75). Unknown codes get a range of 0 to 0.
        /// </summary>
        public decimal GetMaximum
        {
            get
            {
                switch (device.Code)
                {
                    case 22: //miliVolt
                        return 75;
                    case 23://Volt
                        return 15;
                    case 24://miliAmpere
                        return 30;
                    case 25://Termokupl
                        return 2000;
                    default:
                        return 0;
                }
            }
        }

        public decimal GetMinimum
        {
            get
            {
                switch (device.Code)
                {
                    case 22: //miliVolt
                        return -75;
                    case 23://Volt
                        return -15;
                    case 24://miliAmpere
                        return -30;
                    case 25://Termokupl
                        return -2000;
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// Holds the same value as GetIncrement for every code, 10 to the minus GetDecimalPoint
        /// (code 25 has 1 place, so 0.1). Changing one table without the other makes them differ.
        /// </summary>
        public decimal GetMulCoefficient
        {
            get
            {
                switch (device.Code)
                {
                    case 22: //miliVolt
                        return 0.01M;
                    case 23://Volt
                        return 0.001M;
                    case 24://miliAmpere
                        return 0.001M;
                    case 25://Termokupl
                        return 0.1M;
                    default:
                        return 0;
                }
            }
        }

        public decimal GetIncrement
        {
            get
            {
                switch (device.Code)
                {
                    case 22: //miliVolt
                        return 0.01M;
                    case 23://Volt
                        return 0.001M;
                    case 24://miliAmpere
                        return 0.001M;
                    case 25://Termokupl
                        return 0.1M;
                    default:
                        return 0;
                }
            }
        }
    }
}
