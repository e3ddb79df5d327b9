/*
 * Prints five unit conversions through Unit.Convert. It then stores a CSV number format in an INI
 * profile in the temp folder, initializes again from that file, and prints the loaded symbols and
 * a number formatted with them.
 */
using System;
using System.IO;
using SelreFen.Application.Core;
using SelreFen.Conversion;

namespace SelreFen.Application.Core.Example
{
    /// <summary>
    /// Uses the library as a caller would: converts units, keeps a CSV format in a profile and formats with it.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            Console.WriteLine("100 kPa = {0} psi", Unit.Convert(100.0, PressureUnit.kPa, PressureUnit.psi));
            Console.WriteLine("90 kPa = {0} m altitude", Unit.Convert(90.0, PressureUnit.kPa, PressureUnit.m));
            Console.WriteLine("1 km² = {0} m²", Unit.Convert(1.0, AreaUnit.km2, AreaUnit.m2));
            Console.WriteLine("1 d = {0} s", Unit.Convert(1.0, TimeUnit.d, TimeUnit.s));
            Console.WriteLine("36 km/h = {0} m/s", Unit.Convert(36.0, VelocityUnit.km_h, VelocityUnit.m_s));

            string path = Path.Combine(Path.GetTempPath(), "SelreFen.CsvFormat.ini");
            CsvFormatEx.Initialize(path, true, false);
            // Each symbol is stored as its AsciiIndex, as the format tests expect: 44 for comma,
            // 59 for semicolon and 13*256+10 = 3338 for the CR LF line break.
            CsvFormatEx.SaveProfile(iSymbolInfo.SIComma, iSymbolInfo.SISemicolon, iSymbolInfo.SILineBreakWin);
            // The tests expect this form of Initialize to load the symbols stored at path.
            CsvFormatEx.Initialize(path, false, true);
            Console.WriteLine("CSV format from {0}: decimal symbol '{1}', list separator '{2}'", path, CsvFormatEx.DecimalSymbol.Symbol, CsvFormatEx.ListSeparator.Symbol);
            Console.WriteLine("1234.5678 with 2 decimals = {0}", CsvFormatEx.Format(1234.5678, 2, true));
        }
    }
}
