using System;

namespace Sybenia.Mobile.Core.Helpers
{
    public static class IntegerEx
    {
        public enum SizeUnits
        {
            Byte,
            KB,
        }

        /// <summary>
        /// The byte count in the unit (1 KB = 1024 bytes), with two decimals and the unit, e.g. "1.50 KB".
        /// </summary>
        public static string ToSize(this int value, SizeUnits unit)
        {
            return $"{value / Math.Pow(1024, (int)unit):0.00} {unit}";
        }
    }
}
