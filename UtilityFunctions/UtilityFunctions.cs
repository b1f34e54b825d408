using System;

namespace UtilityFunctions
{
    public static class UtilityFunctions
    {
        private static readonly string[] Prefixes = { "", "K", "M", "G", "T", "P", "E" };

        /// <summary>
        /// Writes a value with an SI prefix and up to three decimals; the caller appends the unit.
        /// Example: 1545260000 gives "1.545 G", 500 gives "500 ".
        /// </summary>
        public static string GetShortSizeString(ulong value)
        {
            double shortValue = value;
            int prefix = 0;
            while (shortValue >= 1000 && prefix < Prefixes.Length - 1)
            {
                shortValue /= 1000;
                prefix++;
            }
            return shortValue.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture) + " " + Prefixes[prefix];
        }
    }
}
