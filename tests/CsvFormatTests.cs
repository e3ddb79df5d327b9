/*
 * Tests that CsvFormatEx stores its decimal symbol, list separator and line break in an INI
 * profile and reloads them. It also checks the fallback to defaults on unreadable entries,
 * formatting with the chosen decimal symbol, and the offered symbol lists. The shared xUnit
 * collection keeps these tests from running in parallel with the pressure and unit tests, and
 * TempFolderTests gives each test its own folder.
 */
using System.IO;
using SelreFen.Application.Core;
using SelreFen.Conversion;
using Xunit;

namespace SelreFen.Application.Core.Tests
{
    /// <summary>
    /// The CSV number format and its profile; they change CsvFormatEx's static state.
    /// </summary>
    [Collection("Static state")]
    public class CsvFormatTests : TempFolderTests
    {
        [Fact]
        public void FormatIsKeptInProfile()
        {
            string path = Path.Combine(folder, "format.ini");
            // Initializing with these flags on a missing file is expected to fail and not to
            // create the file.
            Assert.False(CsvFormatEx.Initialize(path, false, true));
            Assert.False(File.Exists(path));

            Assert.True(CsvFormatEx.Initialize(path, true, true));
            CsvFormatEx.SaveProfile(iSymbolInfo.SIDot, iSymbolInfo.SITab, iSymbolInfo.SILineBreakWin);
            CsvFormatEx.SaveProfile(iSymbolInfo.SIComma, iSymbolInfo.SISemicolon, iSymbolInfo.SILineBreakWin);
            // The second save is expected to replace the first rather than add keys. Each value is
            // the symbol's AsciiIndex, so CR LF is 13*256+10 = 3338.
            Assert.Equal(new[] { "[CSVFormat]", "DecimalSymbol=44", "ListSeparator=59", "LineBreak=3338" }, File.ReadAllLines(path));

            Assert.True(CsvFormatEx.Initialize(Path.Combine(folder, "other.ini"), true, false));
            CsvFormatEx.SaveProfile(iSymbolInfo.SIDot, iSymbolInfo.SITab, iSymbolInfo.SIBlank);
            // Saving to other.ini in between must not change what path holds. Assert.Same holds
            // because Parse returns the shared static instances.
            Assert.True(CsvFormatEx.Initialize(path, false, true));
            Assert.Same(iSymbolInfo.SIComma, CsvFormatEx.DecimalSymbol);
            Assert.Same(iSymbolInfo.SISemicolon, CsvFormatEx.ListSeparator);
            Assert.Same(iSymbolInfo.SILineBreakWin, CsvFormatEx.LineBreak);
        }

        /// <summary>
        /// 'abc' is no number, and 65 matches no symbol's AsciiIndex. Both are expected to load the
        /// defaults dot, comma and CR LF rather than the saved comma, tab and blank, also for the
        /// two keys the rewritten file drops.
        /// </summary>
        [Theory]
        [InlineData("abc")]
        [InlineData("65")]
        public void UnreadableProfileLoadsDefaults(string decimalSymbol)
        {
            string path = Path.Combine(folder, "format.ini");
            Assert.True(CsvFormatEx.Initialize(path, true, false));
            CsvFormatEx.SaveProfile(iSymbolInfo.SIComma, iSymbolInfo.SITab, iSymbolInfo.SIBlank);
            File.WriteAllText(path, "[CSVFormat]\nDecimalSymbol=" + decimalSymbol + "\n");

            Assert.True(CsvFormatEx.LoadProfile());
            Assert.Same(iSymbolInfo.SIDot, CsvFormatEx.DecimalSymbol);
            Assert.Same(iSymbolInfo.SIComma, CsvFormatEx.ListSeparator);
            Assert.Same(iSymbolInfo.SILineBreakWin, CsvFormatEx.LineBreak);
        }

        [Fact]
        public void FormatsWithDecimalSymbol()
        {
            Assert.True(CsvFormatEx.Initialize(Path.Combine(folder, "format.ini"), true, false));
            CsvFormatEx.SaveProfile(iSymbolInfo.SIComma, iSymbolInfo.SISemicolon, iSymbolInfo.SILineBreakWin);
            // Fixed decimals pad 1.5 to 1,500, while 2.345 rounded to one decimal gives 2,3.
            Assert.Equal("1,500", CsvFormatEx.Format(1.5, 3, true));
            Assert.Equal("2,3", CsvFormatEx.Format(2.345, 1));
            Assert.Equal("0,25", CsvFormatEx.FormatNumber(0.25));
            Assert.Equal("3,14", CsvFormatEx.FormatNumberText("3.14"));

            CsvFormatEx.SaveProfile(iSymbolInfo.SIDot, iSymbolInfo.SIComma, iSymbolInfo.SILineBreakWin);
            Assert.Equal("1.500", CsvFormatEx.Format(1.5, 3, true));
            Assert.Equal("2.3", CsvFormatEx.Format(2.345, 1));
            Assert.Equal("0.25", CsvFormatEx.FormatNumber(0.25));
            Assert.Equal("3.14", CsvFormatEx.FormatNumberText("3.14"));
        }

        [Fact]
        public void OffersSymbolLists()
        {
            Assert.Equal(new[] { iSymbolInfo.SIDot, iSymbolInfo.SIComma }, CsvFormatEx.GetSupportDecimalSymbolList());
            Assert.DoesNotContain(iSymbolInfo.SIComma, CsvFormatEx.GetSupportListSeparatorList(','));
            Assert.Contains(iSymbolInfo.SIComma, CsvFormatEx.GetSupportListSeparatorList('.'));
        }
    }
}
