using System;

namespace SelreFen.Conversion
{
    /// <summary>
    /// A separator symbol of number text and its character codes.
    /// </summary>
    public class iSymbolInfo
    {
        public static readonly iSymbolInfo SIDot = new iSymbolInfo(".");
        public static readonly iSymbolInfo SIComma = new iSymbolInfo(",");
        public static readonly iSymbolInfo SISemicolon = new iSymbolInfo(";");
        public static readonly iSymbolInfo SITab = new iSymbolInfo("\t");
        public static readonly iSymbolInfo SIBlank = new iSymbolInfo(" ");
        public static readonly iSymbolInfo SILineBreakWin = new iSymbolInfo("\r\n");

        /// <summary>
        /// Parse only knows the symbols listed here; a new symbol must be added here as well.
        /// </summary>
        private static readonly iSymbolInfo[] symbols = { SIDot, SIComma, SISemicolon, SITab, SIBlank, SILineBreakWin };

        public string Symbol { get; private set; }

        /// <summary>
        /// The symbol's character codes as one number, first character in the high byte.
        /// </summary>
        public int AsciiIndex { get; private set; }

        /// <summary>
        /// The constructor is private, so only the listed instances exist and they can be compared
        /// by reference.
        /// </summary>
        private iSymbolInfo(string symbol)
        {
            Symbol = symbol;
            foreach (char c in symbol)
                AsciiIndex = AsciiIndex * 256 + c;
        }

        /// <summary>
        /// Gets the symbol with the AsciiIndex.
        /// </summary>
        /// <exception cref="ArgumentException">No symbol has the AsciiIndex.</exception>
        public static iSymbolInfo Parse(int asciiIndex)
        {
            foreach (iSymbolInfo symbol in symbols)
            {
                if (symbol.AsciiIndex == asciiIndex)
                    return symbol;
            }
            // Thrown for any number, such as one read from a profile, that matches no symbol.
            throw new ArgumentException("No symbol has the AsciiIndex " + asciiIndex, "asciiIndex");
        }
    }
}
