/*
 * Converts decimal temperatures between Celsius and Fahrenheit; for example, 100 becomes 212, and
 * 212 converts back to 100.
 */
namespace Jalnetia.Utilities
{
    public static class GeneralFunctions
    {
        public static decimal CelciusToFahrenheit(decimal value)
        {
            return (value * 1.8M) + 32.0M;
        }

        public static decimal FahrenheitToCelcius(decimal value)
        {
            return (value - 32.0M) / 1.8M;
        }
    }
}
