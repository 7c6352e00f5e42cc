using System;

namespace IxraTra.Util.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// True for "true" in any case; false for anything else, null included.
        /// </summary>
        public static bool ParseToBoolean(this string value)
        {
            return string.Equals(value, "true", StringComparison.OrdinalIgnoreCase);
        }
    }
}
