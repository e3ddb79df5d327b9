using System.Globalization;

namespace SelreFen.Conversion
{
    /// <summary>
    /// Converts numbers to text.
    /// </summary>
    public static class TextConverter
    {
        /// <summary>
        /// The value rounded to the decimals, with '.' as decimal point.
        /// </summary>
        /// <param name="isDecimalsTextFixed">Exactly the decimals digits where true; no trailing zeros where false.</param>
        public static string Format(double value, int decimals, bool isDecimalsTextFixed)
        {
            // A negative decimals count throws ArgumentOutOfRangeException. Example: 1.5 with 3
            // decimals gives "1.500" when fixed and "1.5" when not.
            string format = "0." + new string(isDecimalsTextFixed ? '0' : '#', decimals);
            // The invariant culture keeps '.' as the decimal point, whatever the thread culture
            // is.
            return value.ToString(format, CultureInfo.InvariantCulture);
        }
    }
}
