/*
 * Turns the text of a PDF ToUnicode character map into a dictionary, then uses it to translate
 * strings one character at a time. FillMap must run before ConvertString, and each call to FillMap
 * drops the previous entries. FillMap walks the input line by line. When it meets a bfrange or
 * bfchar opening keyword, it hands the same line enumerator to a section reader, which consumes
 * lines up to the matching closing keyword and sends each line to a line parser. Every parser
 * writes keys in one form, uppercase hex with no leading zeros, because ConvertSymbol builds its
 * lookup key from each character code in exactly that form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Fensarex.Pdf.Common;
using System.Globalization;


namespace Fensarex.Pdf.PDFSharp
{
    /// <summary>
    /// Keys in the dictionary are source codes such as "41" or "102". Values are the Unicode
    /// strings mapped to them; a value can hold several characters or be empty.
    /// </summary>
    public class ToUnicodeMap
    {
        /// <summary>
        /// Установка и получение ID 
        /// </summary>
        public string Id
        {
            get;set;
        }


        /// <summary>
        /// Словарь с парами ключ-значение
        /// </summary>
        private Dictionary<string, string> entries = new Dictionary<string, string>();

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="id"></param>
        public ToUnicodeMap(string id)
        {
            Id = id;
        }

        /// <summary>
        /// Выделение ключей из словаря
        /// </summary>
        /// <returns>строки</returns>
        public string[] GetKeys()
        {
            // Keys and Values of one Dictionary enumerate in the same order, so GetKeys and
            // GetValues line up position by position if no FillMap runs between the two calls.
            string[] result = entries.Keys.ToArray();
            return result;
        }

        /// <summary>
        /// Выделение объектов из словаря
        /// </summary>
        /// <returns>объектов</returns>
        public string[] GetValues()
        {
            string[] result = entries.Values.ToArray();
            return result;
        }



        /// <summary>
        /// Разбор команд и сведение их в словарь
        /// </summary>
        /// <param name="inputString">входной массив</param>
        public void FillMap(string inputString)
        {
            // Entries are cleared first, so a map filled twice keeps only the second input.
            entries.Clear();
            // Lines are split on LF only, so a CR left at a line end stays in the line;
            // GetOperatorKey and the token regexes search inside the line and are not affected by
            // it.
            IEnumerator linesEnumerator = inputString.Split('\x0A').GetEnumerator();
            while (linesEnumerator.MoveNext())
            {
                string strLine = (string)linesEnumerator.Current;
                ToUnicodeMap.OperatorKeys operatorKey = this.GetOperatorKey(strLine);
                // Codespace range sections and all lines outside bf sections are skipped here. A
                // section reader advances this same enumerator, so the lines it consumes are not
                // seen again by this loop.
                switch (operatorKey)
                {
                    case ToUnicodeMap.OperatorKeys.BeginBfRange:
                        this.ProcBfRange(linesEnumerator);
                        break;
                    case ToUnicodeMap.OperatorKeys.BeginBfChar:
                        this.ProcBfChar(linesEnumerator);
                        break;
                }
            }
        }
        /// <summary>
        /// Сбор диапазонов
        /// </summary>
        /// <param name="linesEnumerator"></param>
        private void ProcBfRange(IEnumerator linesEnumerator)
        {
            // If the input ends before endbfrange, the loop simply stops, keeping whatever lines
            // were parsed so far.
            while (linesEnumerator.MoveNext())
            {
                string strLine = (string)linesEnumerator.Current;
                if (this.GetOperatorKey(strLine) == ToUnicodeMap.OperatorKeys.EndBfRange)
                {
                    return;
                }
                this.ProcBfRangeLine(strLine);
            }
        }
        /// <summary>
        /// Разбираю строку
        /// </summary>
        /// <param name="line"></param>
        private void ProcBfRangeLine(string line)
        {
            // Each match is either one <hex> token or a bracketed array of such tokens, so a line
            // such as "<20> <22> [<0041> <0042>]" yields three matches.
            string pattern = "([<]{1,1}[a-zA-Z0-9]{1,}[>]{1,1}|[[]{1,1}([<]{1,1}[a-zA-Z0-9]{1,}[>]{1,1}[\\s]{0,1}){1,}[]]{1,1})";
            Regex regex = new Regex(pattern);
            MatchCollection matches = regex.Matches(line);
            // A line with fewer than three tokens is ignored, and any tokens after the third are
            // never read.
            if (matches.Count < 3)
            {
                return;
            }
            // The third token decides the form: a single destination that is incremented for each
            // code, or an array with one destination per code.
            if (matches[2].Value.StartsWith("<") && matches[2].Value.EndsWith(">"))
            {
                this.ProcBfRangeLineWithSingleDestinationValue(matches[0].Value, matches[1].Value, matches[2].Value);
                return;
            }
            if (matches[2].Value.StartsWith("[") && matches[2].Value.EndsWith("]"))
            {
                this.ProcBfRangeLineWithMultiDestinationValue(matches[0].Value, matches[1].Value, matches[2].Value);
            }
        }

        /// <summary>
        /// разбор одиночного диапазона
        /// </summary>
        /// <param name="srcCode1">начальное значение</param>
        /// <param name="srcCode2">конечное значение</param>
        /// <param name="dstString">длина строки</param>
        private void ProcBfRangeLineWithSingleDestinationValue(string srcCode1, string srcCode2, string dstString)
        {
            // TrimStart removes every leading '<' and '0', so "<0041>" becomes "41". An all-zero
            // token becomes empty and is replaced by "00".
            string dstCodeString = dstString.TrimStart(new char[]{'<', '0'}).TrimEnd(new char[]{'>'});
               if(string.IsNullOrEmpty(dstCodeString))
                dstCodeString = "00";
            // A hex token with eight or more digits can parse to a negative int, for example
            // FFFFFFFF gives -1. That case is caught by the check below. Letters other than a–f
            // pass the regex but make int.Parse throw a FormatException, and nothing here catches
            // it.
            int dstCode = int.Parse(dstCodeString, NumberStyles.AllowHexSpecifier);

            string cd1 = srcCode1.TrimStart(new char[] { '<', '0' }).TrimEnd(new char[] { '>' });
            if (string.IsNullOrEmpty(cd1))
                cd1 = "00";
            int startCode = int.Parse(cd1, NumberStyles.AllowHexSpecifier);

            string cd2 = srcCode2.TrimStart(new char[] { '<', '0' }).TrimEnd(new char[] { '>' });
            if (string.IsNullOrEmpty(cd2))
                cd2 = "00";
            if (startCode < 0 || dstCode < 0)
                return;
            // The end code is capped at 0xFFFF, and the length is also capped so that dstCode +
            // num never passes char.MaxValue. With start 0x20, end 0x22 and destination 0x41,
            // length is 3. A destination above 0xFFFF gives a length of zero or less, and so does
            // an end below the start; in both cases no entries are added.
            int endCode = Math.Min(int.Parse(cd2, NumberStyles.AllowHexSpecifier), (int)char.MaxValue);
            int length = endCode - startCode + 1;
            length = Math.Min(length, (int)char.MaxValue - dstCode + 1);

            for (int num = 0; num < length; num++)
            {
                string value = new string(new char[]{
				Convert.ToChar(dstCode + num)});
                // "{0:X}" gives uppercase hex without padding, so code 0x20 becomes the key "20".
                // This matches ConvertSymbol's lookup key.
                string key = string.Format("{0:X}", startCode + num);
                // A code that is already mapped takes the later value.
                this.entries[key] = value;
            }
        }
/// <summary>
/// разбор множественного диапазона
/// </summary>
/// <param name="srcCode1"></param>
/// <param name="srcCode2"></param>
/// <param name="dstString"></param>
        private void ProcBfRangeLineWithMultiDestinationValue(string srcCode1, string srcCode2, string dstString)
        {
            Regex regex = new Regex("[<]{1,1}[a-zA-Z0-9]{1,}[>]{1,1}");
            MatchCollection matches = regex.Matches(dstString);
            List<string> list = new List<string>();
            foreach (var mc in matches)
            {
                // Only the angle brackets are stripped here; leading zeros are kept because each
                // group of four digits is read as a fixed-width code unit.
                string value = ((Match)mc).Value.TrimStart(new char[]{'<'}).TrimEnd(new char[]{'>'});
                int num = 0;
                string text = string.Empty;
                string text2 = string.Empty;
                // Within each destination token, characters are taken in groups of four, and each
                // group is converted as one UTF-16 code unit; "00410042" gives "A" and "B".
                for (int i = 0; i < value.Length; i++)
                {
                    switch (num)
                    {
                    case 0:
                    case 1:
                    case 2:
                        text += value[i].ToString();
                        num++;
                        break;
                    case 3:
                        text += value[i].ToString();
                        num = 0;
                        string str = ((char)int.Parse(text, NumberStyles.AllowHexSpecifier)).ToString();
                        text2 += str;
                        text = string.Empty;
                        break;
                    }
                }
                // Digits left over after the last full group of four are dropped, so a token such
                // as "<41>" adds an empty string.
                list.Add(text2);
            }
            string cd1 = srcCode1.TrimStart(new char[]{'<', '0'}).TrimEnd(new char[]{'>'});
            if (string.IsNullOrEmpty(cd1))
                cd1 = "00";
            string cd2 = srcCode2.TrimStart(new char[]{'<', '0'}).TrimEnd(new char[]{'>'});
            if (string.IsNullOrEmpty(cd2))
                cd2 = "00";
            int num2 = int.Parse(cd1, System.Globalization.NumberStyles.AllowHexSpecifier);
            int num3 = int.Parse(cd2, System.Globalization.NumberStyles.AllowHexSpecifier);
            // Codes are paired with the listed destinations in order. If the range is longer than
            // the list, the extra codes get no entry; for example <10> <14> with two destinations
            // maps only 10 and 11.
            int num4 = Math.Min(num3 - num2 + 1, list.Count);
            for (int i = 0; i < num4; i++)
            {
                string key = string.Format("{0:X}", num2 + i);
                this.entries[key] = list[i];
            }
        }
/// <summary>
/// разбор входных
/// </summary>
/// <param name="linesEnumerator"></param>
        private void ProcBfChar(IEnumerator linesEnumerator)
        {
            while (linesEnumerator.MoveNext())
            {
                string strLine = (string)linesEnumerator.Current;
                if (this.GetOperatorKey(strLine) == ToUnicodeMap.OperatorKeys.EndBfChar)
                {
                    // Reading stops at endbfchar or at the end of the input.
                    break;
                }
                this.ProcBfCharLine(strLine);
            }
        }

        /// <summary>
        /// Рабор строки
        /// </summary>
        /// <param name="line">строка</param>
        private void ProcBfCharLine(string line)
        {
            Regex regex = new Regex("[<]{1,1}[a-zA-Z0-9]{1,}[>]{1,1}");
            MatchCollection matches = regex.Matches(line);
            // A bfchar line must hold exactly one source token and one destination token; any
            // other line is skipped.
            if (matches.Count != 2)
            {
                return;
            }
            // If either token has nothing left after its leading zeros are stripped, the pair is
            // skipped. So a source code of 0 and a destination of U+0000 are never mapped.
            string text = matches[1].Value.TrimStart(new char[]{'<', '0'}).TrimEnd(new char[]{'>'});
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            string text2 = matches[0].Value.TrimStart(new char[]{'<', '0'}).TrimEnd(new char[]{'>'});
            if (string.IsNullOrEmpty(text2))
            {
                return;
            }
            // This copy keeps its leading zeros, so its length tells whether the destination is a
            // run of four-digit code units.
            string dstHex = matches[1].Value.TrimStart(new char[]{'<'}).TrimEnd(new char[]{'>'});
            string value = string.Empty;
            // A destination of several UTF-16 units is read four hex digits at a time.
            if (dstHex.Length > 4 && dstHex.Length % 4 == 0)
            {
                for (int i = 0; i < dstHex.Length; i += 4)
                {
                    value += Convert.ToChar(int.Parse(dstHex.Substring(i, 4), NumberStyles.AllowHexSpecifier));
                }
            }
            else
            {
                // A destination of four digits or fewer, or of any other length that is not a
                // multiple of four, is read as one value. Convert.ToChar throws an
                // OverflowException when that value is above 0xFFFF.
                int utf16Code = int.Parse(text, System.Globalization.NumberStyles.AllowHexSpecifier);
                value = new string(new char[]{
                Convert.ToChar(utf16Code)});
            }
            // The source key is the stripped, uppercased hex text, not a parsed number, so
            // "<001f>" is stored as "1F", the same form "{0:X}" produces.
            this.entries[text2.ToUpper()] = value;
        }

        /// <summary>
        /// Определение типа команд
        /// </summary>
        /// <param name="line">строка</param>
        /// <returns>переменная типа ToUnicodeMap.OperatorKeys</returns>
        private ToUnicodeMap.OperatorKeys GetOperatorKey(string line)
        {
            ToUnicodeMap.OperatorKeys operatorKeys = ToUnicodeMap.OperatorKeys.NotDefined;
            // The line is uppercased and searched anywhere, so "3 beginbfchar" and "beginbfchar"
            // are both found. At a given position the alternatives are tried in order, and
            // "ENDBFRANGE" matches as itself rather than as part of another keyword.
            Regex regex = new Regex("(BEGINCODESPACERANGE|ENDCODESPACERANGE|BEGINBFRANGE|ENDBFRANGE|BEGINBFCHAR|ENDBFCHAR)");
            Match match = regex.Match(line.ToUpper());
            if (!match.Success)
            {
                return operatorKeys;
            }
            switch (match.Value)
            {
                case "BEGINCODESPACERANGE":
                    return ToUnicodeMap.OperatorKeys.BeginCodespaceRange;
                case "ENDCODESPACERANGE":
                    return ToUnicodeMap.OperatorKeys.EndCodespaceRange;
                case "BEGINBFRANGE":
                    return ToUnicodeMap.OperatorKeys.BeginBfRange;
                case "ENDBFRANGE":
                    return ToUnicodeMap.OperatorKeys.EndBfRange;
                case "BEGINBFCHAR":
                    return ToUnicodeMap.OperatorKeys.BeginBfChar;
                case "ENDBFCHAR":
                    return ToUnicodeMap.OperatorKeys.EndBfChar;
            }
            return ToUnicodeMap.OperatorKeys.NotDefined;
        }

        /// <summary>
        /// Конвертация строки с учётом словаря
        /// </summary>
        /// <param name="inputString">входные данные</param>
        /// <returns>преобразованная строка</returns>
        public string ConvertString(string inputString)
        {
            string text = string.Empty;
            IEnumerator enumerator = inputString.ToCharArray().GetEnumerator();
            while (enumerator.MoveNext())
            {
                char c = (char)enumerator.Current;
                // After a backslash the next character is always consumed. Only the seven listed
                // letters turn into control characters; for any other character, c stays '\' and
                // that following character is not converted. A backslash at the very end is
                // converted as it is.
                if (c == '\\' && enumerator.MoveNext())
                {
                    switch ((char)enumerator.Current)
                    {
                        case 'A':
                        case 'a':
                            c = '\a';
                            break;
                        case 'B':
                        case 'b':
                            c = '\b';
                            break;
                        case 'F':
                        case 'f':
                            c = '\f';
                            break;
                        case 'N':
                        case 'n':
                            c = '\n';
                            break;
                        case 'R':
                        case 'r':
                            c = '\r';
                            break;
                        case 'T':
                        case 't':
                            c = '\t';
                            break;
                        case 'V':
                        case 'v':
                            c = '\v';
                            break;
                    }
                }
                // Characters with no entry add an empty string and so vanish from the result.
                text += this.ConvertSymbol(c);
            }
            return text;
        }

        /// <summary>
        /// Конвертор символа
        /// </summary>
        /// <param name="inputSymbol">символ</param>
        /// <returns>результирующий символ</returns>
        private string ConvertSymbol(char inputSymbol)
        {
            string result = string.Empty;
            int num = Convert.ToInt32(inputSymbol);
            // Character 'A' (65) becomes the key "41", and character 0x0102 becomes "102". Because
            // lookups go one char at a time, only source codes up to 0xFFFF can ever match.
            string key = string.Format("{0:X}", num);
            if (this.entries.ContainsKey(key))
            {
                result = this.entries[key];
            }
            return result;
        }

        /// <summary>
        /// Перечисление возможных кодовых комбинаций
        /// </summary>
        public enum OperatorKeys
        {
            /// <summary>
            /// The values are grouped by tens, one pair per section kind. FillMap acts only on the
            /// bfrange and bfchar pairs; the codespace pair is recognised and then ignored.
            /// </summary>
            NotDefined,
            //Кодовая страница
            BeginCodespaceRange = 10,
            EndCodespaceRange = 11,
            //Диапазон назначений
            BeginBfRange = 20,
            EndBfRange = 21,
            //Одиночное назначение
            BeginBfChar = 30,
            EndBfChar = 31
        }
    }

}
