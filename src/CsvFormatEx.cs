namespace SelreFen.Application.Core
{
    using System;
    using System.IO;
    using System.Collections.Generic;

    using SelreFen.IO.Profile;
    using SelreFen.Conversion;

    /// <summary>
    /// 응용프로그램 공용 설정입니다.
    /// </summary>
    public class CsvFormatEx
    {
        private const string FORMAT_SECTION = "CSVFormat";

        #region Static members
        
        /// <summary>
        /// Profile load 여부입니다.
        /// </summary>
        public static bool IsProfileLoad
        {
            get { return _IsProfileLoad; }
            private set { _IsProfileLoad = value; }
        }
        private static bool _IsProfileLoad = false;

        private static iProfile Profile { get; set; }

        /// <summary>
        /// 소수점 기호입니다.
        /// </summary>
        public static iSymbolInfo DecimalSymbol 
        {
            get
            {
                return _decimalSymbol;
            }
            
            private set
            {
                _decimalSymbol = value;
            }            
        }
        private static iSymbolInfo _decimalSymbol = iSymbolInfo.SIDot;

        /// <summary>
        /// CSV(comma separated variable, , 로 분리)가 아닌, SVF(space separated variable, 공백 으로 분리) 나
        /// TSV(tab separated variable, 탭 으로 분리) 형식 등의 csv 처럼 정형화된 텍스트 파일을 만들 때
        /// 데이터 분리 기호입니다.
        /// </summary>
        public static iSymbolInfo ListSeparator
        {
            get
            {
                return _listSeparator;
            }
            
            private set
            {
                _listSeparator = value;
            }            
        }
        private static iSymbolInfo _listSeparator = iSymbolInfo.SIComma;

        /// <summary>
        /// 레코드 구분자입니다.
        /// </summary>
        public static iSymbolInfo LineBreak
        {
            get
            {
                return _lineBreak;
            }
            
            private set
            {
                _lineBreak = value;
            }            
        }
        private static iSymbolInfo _lineBreak = iSymbolInfo.SILineBreakWin;

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="profile">iProfile class(paf)</param>
        /// <param name="isLoad">Flag indicates to execute profile load</param>
        /// <returns></returns>
        public static bool Initialize(iProfile profile, bool isLoad)
        {
            // A null profile returns false and keeps any earlier Profile.
            if (null != profile)
            {
                Profile = profile;

                // With isLoad false, the current symbols stay as they are until LoadProfile runs.
                if (true == isLoad)
                    return LoadProfile();
                else
                    return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="profilePath">File name of profile</param>
        /// <param name="isCreate">Flag indicates allow to create if not file doesn't exist</param>
        /// <param name="isLoad">Flag indicates to execute profile load</param>
        /// <returns></returns>
        public static bool Initialize(string profilePath, bool isCreate, bool isLoad)
        {
            // A missing file is rejected only when isCreate is false. Otherwise the path goes on
            // to iProfile.
            if (false == File.Exists(profilePath) && false == isCreate)
            {
                return false;
            }

            return Initialize(new iProfile(profilePath), isLoad);
        }

        /// <summary>
        /// Load user format from profile
        /// </summary>
        public static bool LoadProfile()
        {
            if (null != Profile)
            {
                try
                {
                    // Missing keys fall back to the default symbol's AsciiIndex text, so a new
                    // profile parses cleanly. Non-numeric text makes int.Parse throw and lands in
                    // the catch below.
                    int lineBreak = int.Parse(Profile.GetValue(FORMAT_SECTION, "LineBreak", iSymbolInfo.SILineBreakWin.AsciiIndex.ToString()));
                    int decimalAscii = int.Parse(Profile.GetValue(FORMAT_SECTION, "DecimalSymbol", iSymbolInfo.SIDot.AsciiIndex.ToString()));
                    int listSeparatorAscii = int.Parse(Profile.GetValue(FORMAT_SECTION, "ListSeparator", iSymbolInfo.SIComma.AsciiIndex.ToString()));

                    // All three numbers are parsed before any field changes, so a parse failure
                    // leaves nothing half-assigned.
                    _decimalSymbol = iSymbolInfo.Parse(decimalAscii);
                    _lineBreak = iSymbolInfo.Parse(lineBreak);
                    _listSeparator = iSymbolInfo.Parse(listSeparatorAscii);
                }
                catch
                {
                    // Any failure, including an iSymbolInfo.Parse throw after some fields are
                    // already set, resets all three symbols together to the defaults.
                    _lineBreak = iSymbolInfo.SILineBreakWin;
                    _decimalSymbol = iSymbolInfo.SIDot;
                    _listSeparator = iSymbolInfo.SIComma;
                }

                // Reported as loaded even when the catch replaced the stored values with defaults.
                IsProfileLoad = true;
            }
            else
            {
                IsProfileLoad = false;
            }

            return IsProfileLoad;
        }

        /// <summary>
        /// Save format to profile
        /// </summary>
        /// <param name="decimalSymbol">소수점 기호입니다.</param>
        /// <param name="listSeparator">리스트(컬럼) 구분자입니다.</param>
        /// <param name="lineBreak">레코드 구분자입니다.</param>
        /// <returns></returns>
        public static bool SaveProfile(iSymbolInfo decimalSymbol, iSymbolInfo listSeparator, iSymbolInfo lineBreak)
        {
            // The in-memory symbols change even when Profile is null and false is returned.
            DecimalSymbol = decimalSymbol;
            ListSeparator = listSeparator;
            LineBreak = lineBreak;

            // Write to profile class member
            if (null != Profile)
            {
                // Values are stored as AsciiIndex numbers under the same keys LoadProfile reads.
                Profile.SetValue(FORMAT_SECTION, "DecimalSymbol", _decimalSymbol.AsciiIndex);
                Profile.SetValue(FORMAT_SECTION, "ListSeparator", _listSeparator.AsciiIndex);
                Profile.SetValue(FORMAT_SECTION, "LineBreak", _lineBreak.AsciiIndex);

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 해당 값에 대한 format을 지정합니다.
        /// </summary>
        /// <param name="value">변환 형식을 지정하고자 하는 숫자입니다.</param>
        /// <param name="decimals">소수점 자릿수입니다.</param>
        /// <param name="isDecimalsTextFixed">소수점 자릿수 고정 여부입니다.</param>
        /// <returns></returns>
        public static string Format(double value, int decimals, bool isDecimalsTextFixed)
        {
            if (DecimalSymbol.Symbol.Equals("."))
            {
                // Don't need to replace
                return TextConverter.Format(value, decimals, isDecimalsTextFixed);
            }
            else
            {
                // Every '.' in the text is replaced, not just the first. Convert.ToChar needs a
                // one-character Symbol or it throws. Example: "3.50" with a comma symbol gives
                // "3,50".
                return TextConverter.Format(value, decimals, isDecimalsTextFixed).Replace('.', Convert.ToChar(DecimalSymbol.Symbol));
            }
        }

        /// <summary>
        /// 해당 값에 대한 format을 지정합니다.
        /// </summary>
        /// <param name="value">변환 형식을 지정하고자 하는 숫자입니다.</param>
        /// <param name="decimals">소수점 자릿수입니다.</param>
        /// <returns></returns>
        public static string Format(double value, int decimals)
        {
            return Format(value, decimals, false);
        }

        /// <summary>
        /// 해당 값에 대한 format을 지정합니다.
        /// </summary>
        /// <param name="value">변환 형식을 지정하고자 하는 숫자입니다.</param>
        /// <returns></returns>
        public static string FormatNumber(double value)
        {
            if (DecimalSymbol.Symbol.Equals("."))
            {
                // Don't need to replace
                return value.ToString();
            }
            else
            {
                // value.ToString() follows the current culture, so this only has an effect when
                // that culture writes '.' as its separator.
                return value.ToString().Replace('.', Convert.ToChar(DecimalSymbol.Symbol));
            }
        }

        /// <summary>
        /// 해당 값에 대한 format을 지정합니다.
        /// </summary>
        /// <param name="valueText">변환 형식을 지정하고자 하는 숫자 문장입니다.</param>
        /// <returns></returns>
        public static string FormatNumberText(string valueText)
        {
            if (true == DecimalSymbol.Symbol.Equals("."))
            {
                // Don't need to replace
                return valueText;
            }
            else
            {
                return valueText.Replace('.', Convert.ToChar(DecimalSymbol.Symbol));
            }
        }

        /// <summary>
        /// 지원하는 소수점 기호 리스트를 가져옵니다.
        /// </summary>
        /// <returns></returns>
        public static List<iSymbolInfo> GetSupportDecimalSymbolList()
        {
            List<iSymbolInfo> decimalList = new List<iSymbolInfo>();

            decimalList.Add(iSymbolInfo.SIDot);
            decimalList.Add(iSymbolInfo.SIComma);

            return decimalList;
        }

        /// <summary>
        /// 지원하는 목록 구분자 기호 리스트를 가져옵니다.
        /// </summary>
        /// <returns></returns>
        public static List<iSymbolInfo> GetSupportListSeparatorList(char decimalSymbol)
        {
            List<iSymbolInfo> listSeparatorList = new List<iSymbolInfo>();

            listSeparatorList.Add(iSymbolInfo.SITab);
            listSeparatorList.Add(iSymbolInfo.SISemicolon);

            // Comma is offered only when it is not the decimal symbol, so a value such as "1,5"
            // cannot be split as two fields. Order is Tab, Semicolon, optional Comma, Blank.
            if (false == decimalSymbol.Equals(Convert.ToChar(iSymbolInfo.SIComma.Symbol)))
                listSeparatorList.Add(iSymbolInfo.SIComma);
            listSeparatorList.Add(iSymbolInfo.SIBlank);

            return listSeparatorList;
        }

        #endregion // Static members
    }
    #region 참고-압력단위
    /// <summary>
    /// Dictionary에 등록될 압력 변수 명
    /// </summary>
    class PressureTypeDict
    {
        public PressureType Type;
        public string Name;
        public string Value;
        public PressureTypeDict(PressureType type, string name, string value)
        {
            Type = type;
            Name = name;
            Value = value;
        }
    }
    #endregion
}
