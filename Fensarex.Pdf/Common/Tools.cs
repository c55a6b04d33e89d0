/*
 * Static helpers for turning PDF-style content into drawable data. They sample a cubic Bezier into
 * points, guess a byte buffer's text encoding, decode parenthesised literal runs and
 * angle-bracketed hex runs into (text, number) pairs, pick a font style a family supports and pull
 * numeric tokens out of strings. SymbolGroupsFromSymbolContent passes each text run through
 * ProcessLiteralString, and SymbolGroupsFromHexContent passes each hex run through
 * HexString2Ascii. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Fensarex.Pdf.Common
{
    public static class Tools
    {
        /// <summary>
        /// Разбивает кривую на заданное количество точек по кривой
        /// </summary>
        /// <param name="inputPoints">Исходные 4 опорные точки для того, чтобы провести кривую через точки
        /// </param>
        /// <param name="iterationsCount">Количество точек для отрисовки кривой</param>
        /// <returns>Массив точек для DrawLines метода Graphics</returns>
        public static PointF[] SplitLine(PointF[] inputPoints, int iterationsCount)
        {
            // Evaluates B(t) = (1-t)^3 P0 + 3t(1-t)^2 P1 + 3t^2(1-t) P2 + t^3 P3 at
            // iterationsCount evenly spaced t from 0 to 1, so the first point is P0 and the last
            // is P3. For 5 points, t runs 0, 0.25, 0.5, 0.75 and 1. inputPoints needs at least
            // four entries. A count of 1 gives t = 0/0 (NaN), and a count of 0 gives an empty
            // array.
            PointF[] outPoints = new PointF[iterationsCount];
            for (int i = 0; i < outPoints.Length; i++)
            {
                // At t = 0.5 the four weights are 1/8, 3/8, 3/8 and 1/8, so the midpoint leans
                // toward the two control points.
                float t = i / (float) (outPoints.Length - 1);
                float x = (1.0f - t) * (1.0f - t) * (1.0f - t) * inputPoints[0].X + 3.0f * t * (1.0f - t) * (1.0f - t) * inputPoints[1].X + 3.0f * t * t * (1.0f - t) * inputPoints[2].X + t * t * t * inputPoints[3].X;
                float y = (1.0f - t) * (1.0f - t) * (1.0f - t) * inputPoints[0].Y + 3.0f * t * (1.0f - t) * (1.0f - t) * inputPoints[1].Y + 3.0f * t * t * (1.0f - t) * inputPoints[2].Y + t * t * t * inputPoints[3].Y;
                outPoints[i] = new PointF(x, y);
            }
            return outPoints;
        }

        /// <summary>
        /// Picks an encoding for b and returns the decoded text through text. It tries, in order: a
        /// byte-order mark, a UTF-8 byte-pattern scan, the share of zero bytes at even and then odd
        /// offsets, and a charset= or encoding= declaration, and it falls back to Encoding.Default.
        /// Only the BOM branches skip the mark when decoding; every later branch decodes the whole
        /// buffer. taster limits how many leading bytes the later checks read.
        /// </summary>
        public static Encoding DetectTextEncoding(byte[] b, out string text, int taster = 1000)
        {
            // The UTF-32 marks are tested before the UTF-16 ones because the UTF-32LE mark starts
            // with the same two bytes as the UTF-16LE mark, which would otherwise claim it.
            if (b.Length >= 4 && b[0] == 0x00 && b[1] == 0x00 && b[2] == 0xfe && b[3] == 0xff)
            {
                text = Encoding.GetEncoding("utf-32BE").GetString(b, 4, b.Length - 4);
                return Encoding.GetEncoding("utf-32BE");
            }  // UTF-32BE BOM

            if (b.Length >= 4 && b[0] == 0xff && b[1] == 0xfe && b[2] == 0x00 && b[3] == 0x00)
            {
                text = Encoding.UTF32.GetString(b, 4, b.Length - 4);
                return Encoding.UTF32;
            }                // UTF-32LE BOM
            if (b.Length >= 2 && b[0] == 0xfe && b[1] == 0xff)
            {
                text = Encoding.BigEndianUnicode.GetString(b, 2, b.Length - 2);
                return Encoding.BigEndianUnicode;
            }                           // UTF-16BE BOM
            if (b.Length >= 2 && b[0] == 0xff && b[1] == 0xfe)
            {
                text = Encoding.Unicode.GetString(b, 2, b.Length - 2);
                return Encoding.Unicode;
            }                               // UTF-16LE BOM
            if (b.Length >= 3 && b[0] == 0xef && b[1] == 0xbb && b[2] == 0xbf)
            {
                text = Encoding.UTF8.GetString(b, 3, b.Length - 3);
                return Encoding.UTF8;
            }                    // UTF-8 BOM
            if (b.Length >= 3 && b[0] == 0x2b && b[1] == 0x2f && b[2] == 0x76)
            {
                text = Encoding.UTF7.GetString(b, 3, b.Length - 3);
                return Encoding.UTF7;
            }                    // UTF-7 BOM

            //If the buffer is longer then this, only the front part of it is checked
            if (taster == 0 || taster > b.Length)
            {
                // A taster of 0, or one longer than the buffer, becomes the buffer length, so a
                // 200-byte buffer with the default 1000 is scanned over 200 bytes.
                taster = b.Length;
            }

            //Test for UTF-8, avoids most false positives: http://www.w3.org/International/questions/qa-forms-utf-8
            int i = 0;
            bool utf8 = false;
            // The loop stops four bytes short of taster so the look-ahead up to b[i+3] stays in
            // range. A lead byte 0xC2-0xDF needs one continuation byte 0x80-0xBF, 0xE0-0xEF needs
            // two and 0xF0-0xF4 needs three. Any other byte at or above 0x80 ends the scan with
            // utf8 false, so one bad sequence rejects UTF-8 even after valid ones.
            while (i < taster - 4)
            {
                if (b[i] <= 0x7F)
                {
                    i += 1;
                    continue;
                }     //If all characters are below 0x80, then it is valid UTF8, but UTF8 is not 'required' (and therefore the text is more desirable to be treated as the default codepage of the computer). Hence, there's no "utf8 = true;" code unlike the next three checks.
                if (b[i] >= 0xC2 && b[i] <= 0xDF && b[i + 1] >= 0x80 && b[i + 1] < 0xC0)
                {
                    i += 2;
                    utf8 = true;
                }
                else if (b[i] >= 0xE0 && b[i] <= 0xEF && b[i + 1] >= 0x80 && b[i + 1] < 0xC0 && b[i + 2] >= 0x80 && b[i + 2] < 0xC0)
                {
                    i += 3;
                    utf8 = true;
                }
                else if (b[i] >= 0xF0 && b[i] <= 0xF4 && b[i + 1] >= 0x80 && b[i + 1] < 0xC0 && b[i + 2] >= 0x80 && b[i + 2] < 0xC0 && b[i + 3] >= 0x80 && b[i + 3] < 0xC0)
                {
                    i += 4;
                    utf8 = true;
                }
                else
                {
                    utf8 = false;
                    break;
                }
            }
            if (utf8 == true)
            {
                text = Encoding.UTF8.GetString(b);
                return Encoding.UTF8;
            }

            // A zero at an even offset suggests a high byte first, so the buffer is read as
            // UTF-16BE. The count is divided by all taster bytes, not only the even positions, so
            // for 1000 bytes more than 100 such zeros are needed. ASCII text in UTF-16BE gives
            // about 500 zeros, which is a ratio of 0.5.
            double threshold = 0.1;
            int count = 0;
            for (int n = 0; n < taster; n += 2)
                if (b[n] == 0x00)
                {
                    count++;
                }

            if ((double)count / taster > threshold)
            {
                text = Encoding.BigEndianUnicode.GetString(b);
                return Encoding.BigEndianUnicode;
            }
            // The same test on odd offsets, where zeros suggest a low byte first, selects
            // little-endian UTF-16; the even-offset test wins if both would pass.
            count = 0;
            for (int n = 1; n < taster; n += 2) if (b[n] == 0x00)
                {
                    count++;
                }

            if ((double)count / taster > threshold)
            {
                text = Encoding.Unicode.GetString(b);
                return Encoding.Unicode;
            }             // (little-endian)

            // Some text files are encoded in UTF8, but have no BOM/ZWNBSP
            for (int n = 0; n < taster - 9; n++)
            {
                // Matches the keyword charset= or encoding= with any letter case, stopping 9 bytes
                // before taster so b[n+8] stays in range. n then skips the 8 or 9 keyword bytes
                // and one optional quote, and the name runs over letters, digits, '_' and '-'. For
                // charset="utf-8" the name read is utf-8.
                if ((((((((b[n + 0] == 'c' || b[n + 0] == 'C') && (b[n + 1] == 'h' || b[n + 1] == 'H') && (b[n + 2] == 'a' || b[n + 2] == 'A') && (b[n + 3] == 'r' || b[n + 3] == 'R') && (b[n + 4] == 's' || b[n + 4] == 'S') && (b[n + 5] == 'e' || b[n + 5] == 'E') && (b[n + 6] == 't' || b[n + 6] == 'T') && b[n + 7] == '=')) ||
                     ((b[n + 0] == 'e' || b[n + 0] == 'E') && (b[n + 1] == 'n' || b[n + 1] == 'N') && (b[n + 2] == 'c' || b[n + 2] == 'C') && (b[n + 3] == 'o' || b[n + 3] == 'O') && (b[n + 4] == 'd' || b[n + 4] == 'D') && (b[n + 5] == 'i' || b[n + 5] == 'I') && (b[n + 6] == 'n' || b[n + 6] == 'N') && (b[n + 7] == 'g' || b[n + 7] == 'G') && b[n + 8] == '='))))))
                {
                    if (b[n + 0] == 'c' || b[n + 0] == 'C')
                    {
                        n += 8;
                    }
                    else
                    {
                        n += 9;
                    }
                    if (b[n] == '"' || b[n] == '\'')
                    {
                        n++;
                    }

                    int start = n;
                    while (n < taster && (
                        (b[n] == '_' || b[n] == '-') ||
                        (b[n] >= '0' && b[n] <= '9') ||
                        (b[n] >= 'a' && b[n] <= 'z') ||
                        (b[n] >= 'A' && b[n] <= 'Z')
                        ))
                    {
                        n++;
                    }

                    byte[] name = new byte[n - start];
                    Array.Copy(b, start, name, 0, n - start);

                    // If GetEncoding rejects the name, the catch leaves the whole search rather
                    // than trying later declarations, and the Default fallback below is used.
                    try
                    {
                        string encName = Encoding.ASCII.GetString(name);
                        text = Encoding.GetEncoding(encName).GetString(b);
                        return Encoding.GetEncoding(encName);
                    }
                    catch
                    {
                        break;
                    }
                }
            }

            // Encoding.Default depends on the runtime: it is the system ANSI code page on .NET
            // Framework and UTF-8 on .NET Core and later.
            text = Encoding.Default.GetString(b);
            return Encoding.Default;
        }

        /// <summary>
        /// Reads hexString in groups of four hex digits and turns each group into one UTF-16 char,
        /// so "00410042" becomes "AB". A final group of fewer than four digits is dropped. A
        /// non-hex digit makes int.Parse throw FormatException.
        /// </summary>
        public static string HexString2Ascii(string hexString)
        {
            string ascii = string.Empty;
            int conutStep = 0;
            string hex = string.Empty;

            for (int i = 0; i < hexString.Length; i++)
            {
                if (conutStep < 3)
                {
                    hex += hexString[i].ToString();
                    conutStep++;
                }
                else if (conutStep == 3)
                {
                    hex += hexString[i].ToString();
                    var ch = Convert.ToChar(int.Parse(hex, NumberStyles.HexNumber));
                    ascii += ch.ToString();
                    hex = string.Empty;
                    conutStep = 0;
                }
            }
            return ascii;
        }

        /// <summary>
        /// Метод для получения групп символов из текстового блока с единой нумерацией пар знаков
        /// </summary>
        /// <param name="str">строка для разбора</param>
        public static List<Tuple<string, double>> SymbolGroupsFromSymbolContent(string str)
        {
            // Splits text such as (ab)-5(cd) into (text, number) pairs. Each run is paired with
            // the number after it, and the last run with its trailing number or 0. Null or empty
            // input returns a single pair holding that input and 0.
            List<Tuple<string, double>> symbolGroups = new List<Tuple<string, double>>();

            if (string.IsNullOrEmpty(str))
            {
                symbolGroups.Add(new Tuple<string, double>(str, 0));
                return symbolGroups;
            }
            // regex finds separators between runs: a ')', a signed integer or decimal, then '(',
            // with one optional whitespace on each side. regex1 finds the end of the input: a bare
            // ')' or ')' followed by a number.
            Regex regex = new Regex(@"(\)[\s]?[\+-]?[0-9]{1,}.[0-9]{1,}[\s]?\()|" + @"(\)[\s]?[\+-]?[0-9]{1,}[\s]?\()");
            Regex regex1 = new Regex(@"(\)$)|" + @"(\)[\+-]?[0-9]{1,}.[0-9]{1,}$)|" + @"(\)[\+-]?[0-9]{1,}$)");
            Regex digitRegex = new Regex(@"([\+-]?[0-9]{1,}$)|([\+-]?[0-9]{1,}.[0-9]{1,}$)");
            MatchCollection matchesRegexEdgeChars = regex.Matches(str);
            Match matchRegex1EdgeChars = regex1.Match(str);

            #region LiteralSyrings
            int characterIndex = 1;         //Параметр для построения подстроек
            // With no separator the input is one run. For "(Hello)12", regex1 matches ")12", so
            // the length is 9 - 1 - 3 = 5, giving "Hello" paired with 12. "(Hello)" matches a bare
            // ")" and gives 7 - 1 - 1 = 5 with the number 0.
            if (matchesRegexEdgeChars.Count == 0)
            {
                characterIndex = 1;
                // Strips the leading '(' and the trailing ')' or ")number"; the input must be at
                // least 2 characters long, or the array allocation throws.
                int characterStrLength = str.Length - 1 - (matchRegex1EdgeChars.Success ? matchRegex1EdgeChars.Value.Length : 1);
                char[] charStr = new char[characterStrLength];
                str.CopyTo(characterIndex, charStr, 0, characterStrLength);
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Clear();
                stringBuilder.Append(charStr);
                // LETTERS PROCESSING
                string stringLetter = ProcessLiteralString(stringBuilder.ToString());
                double digit1 = 0;

                // NUMBERS PROCESSING
                if (matchRegex1EdgeChars.Value.Length > 1)
                {
                    Match digitMatch = digitRegex.Match(matchRegex1EdgeChars.Value.ToString());
                    if (digitMatch.Success)
                    {
                        digit1 = double.Parse(digitMatch.Value, CultureInfo.InvariantCulture);
                    }
                }
                symbolGroups.Add(new Tuple<string, double>(stringLetter, digit1));
            }
            else if (matchesRegexEdgeChars.Count > 0)
            {
                char[] chars = { ')' };
                char[] charsL = { '(' };
                // Each run starts just past the previous separator, or at 1 to skip the opening
                // '(', and ends where the next separator begins. The separator is stripped of ')'
                // and '(' and parsed as the number. In "(ab)-5(cd)" the separator ")-5(" at index
                // 3 gives ("ab", -5).
                for (int j = 0; j < matchesRegexEdgeChars.Count; j++) // LETTERS PROCESSING
                {
                    characterIndex = j == 0 ? 1 : matchesRegexEdgeChars[j - 1].Index + matchesRegexEdgeChars[j - 1].Length;
                    int characterStrLength = matchesRegexEdgeChars[j].Index - characterIndex;
                    char[] charStr = new char[characterStrLength];
                    str.CopyTo(characterIndex, charStr, 0, characterStrLength);
                    StringBuilder stringBuilder = new StringBuilder();
                    stringBuilder.Clear();
                    stringBuilder.Append(charStr);
                    string stringLetter = ProcessLiteralString(stringBuilder.ToString());
                    double digit = double.Parse(matchesRegexEdgeChars[j].Value.TrimStart(chars).TrimEnd(charsL), CultureInfo.InvariantCulture);
                    symbolGroups.Add(new Tuple<string, double>(stringLetter, digit));
                    // After the last separator, the final run reaches to the start of regex1's
                    // match. Continuing the example, it starts at 3 + 4 = 7 and the bare ")"
                    // leaves 10 - 1 - 7 = 2 characters, giving ("cd", 0).
                    if (j == matchesRegexEdgeChars.Count - 1)
                    {
                        double digit1 = 0;
                        if (matchRegex1EdgeChars.Value.Length > 1)
                        {
                            // NUMBERS PROCESSING
                            Match digitMatch = digitRegex.Match(matchRegex1EdgeChars.Value.ToString());
                            if (digitMatch.Success)
                            {
                                digit1 = double.Parse(digitMatch.Value, CultureInfo.InvariantCulture);
                            }
                        }
                        else
                        {
                            digit1 = 0;
                        }
                        characterIndex = matchesRegexEdgeChars[j].Index + matchesRegexEdgeChars[j].Length;
                        int characterStrLength1 = str.Length - matchRegex1EdgeChars.Value.Length - characterIndex;
                        char[] charStr1 = new char[characterStrLength1];
                        str.CopyTo(characterIndex, charStr1, 0, characterStrLength1);
                        StringBuilder stringBuilder1 = new StringBuilder();
                        stringBuilder1.Clear();
                        stringBuilder1.Append(charStr1);
                        // LETTERS PROCESSING
                        string stringLetter1 = ProcessLiteralString(stringBuilder1.ToString());
                        symbolGroups.Add(new Tuple<string, double>(stringLetter1, digit1));
                    }
                }
            }
            #endregion
            return symbolGroups;
        }

        /// <summary>
        /// Decodes literal-string escapes. \( and \) become parentheses, and a backslash with one
        /// to three octal digits becomes the char with that code. Any other backslash is dropped
        /// and the character after it is kept. Real newline, carriage return, tab, backspace and
        /// form-feed characters pass through. An input that is exactly one of the two-character
        /// sequences \n, \r, \t, \b or \f is returned unchanged.
        /// </summary>
        private static string ProcessLiteralString(string inputStr)
        {
            string outStr = string.Empty;
            string returnStr = string.Empty;
            if (inputStr == "\\n" || inputStr == "\\r" || inputStr == "\\t" || inputStr == "\\b" || inputStr == "\\f") return inputStr;
            outStr += inputStr;
            outStr = outStr.Replace(@"\(", "(").Replace(@"\)", ")");
            Regex endLineRegex = new Regex(@"((\n)|(\r)|(\t)|(\u0008)|(\f)|(\\))");   // expression for processing Escape
            MatchCollection matchesEndLines = endLineRegex.Matches(outStr);                        // collection of Escape matches

            Regex OctRegex = new Regex(@"\\[0-7]{1,3}");         // expression for processing octa code chars
            MatchCollection matchesOct = OctRegex.Matches(outStr);                 // collection of matches octa code chars
            for (int i = 0; i < outStr.Length; i++)
            {
                bool isEndLine = false;
                bool isOct = false;
                // A backslash match only flags the position and does not break, so the octal loop
                // below can still claim the same index. A control-character match is appended at
                // once.
                foreach (Match match in matchesEndLines)
                {
                    if (match.Index == i)
                    {
                        i = i + match.Length - 1;
                        isEndLine = true;
                         if (match.Value != "\\")
                        {
                            returnStr += match.Value;
                            break;
                        }
                    }
                }
                foreach (Match match in matchesOct)
                {
                    if (match.Index == i)
                    {
                        i = i + match.Length - 1;
                        isOct = true;
                        int num = int.Parse(match.Value.Remove(0, 1));
                        #region Перевод чисел из 8 в 10
                        // num holds the octal digits read as a decimal number, and each decimal
                        // digit is weighted by a power of 8. For \101, num is 101, so 1*1 + 0*8 +
                        // 1*64 = 65, which is 'A'.
                        int outNum = 0;
                        int partNum = 1;
                        while (num > 0)
                        {
                            outNum += (num % 10) * partNum;
                            num = (num / 10);
                            partNum *= 8;
                        }
                        #endregion
                        char ch = Convert.ToChar(outNum);
                        // A zero code such as \0 adds no character.
                        if (ch == '\0') break;
                        returnStr += ch.ToString();
                        break;
                    }
                }
                if (!isEndLine && !isOct)
                {
                    returnStr += outStr[i].ToString();
                }
            }
            return returnStr;
        }
        /// <summary>
        /// Parses hex runs such as &lt;4142&gt;-250&lt;43&gt; into (text, number) pairs. The number
        /// is the text found after the previous '&gt;', so it belongs to the next run, and the
        /// first run always gets 0. That example gives ("AB", 0) and ("C", -250). Text after the
        /// last '&gt;' is collected but never added.
        /// </summary>
        public static List<Tuple<string, double>> SymbolGroupsFromHexContent(string input)
        {
            List<Tuple<string, double>> symbolGroups = new List<Tuple<string, double>>();

            // flag is 0 before the first '<', so earlier characters are ignored; it is 1 inside
            // brackets and 2 after a '>'.
            ushort flag = 0;
            string hexString = string.Empty;
            string dimension = string.Empty;
            string inputLocal = input;
            for (int i = 0; i < inputLocal.Length; i++)
            {
                char ch = inputLocal[i];
                if ((ch == '<') && (flag == 0))
                {
                    flag = 1;
                    dimension = "0";
                }
                else if ((ch == '<') && (flag == 2))
                {
                    flag = 1;
                }
                else if (ch == '>')
                {
                    flag = 2;
                    int step = 0;
                    string input2 = string.Empty;
                    // Each hex digit pair becomes one char by prefixing 00 to form a four-digit
                    // group for HexString2Ascii. Line feeds are skipped, and every other character
                    // counts toward a pair.
                    foreach (var hex in hexString)
                    {
                        if (hex != '\n')
                        {
                            if (step == 0)
                            {
                                input2 += "00" + hex.ToString();
                                step++;
                            }
                            else if (step == 1)
                            {
                                input2 += hex.ToString();
                                step = 0;
                            }
                        }
                    }
                    var str = HexString2Ascii(input2);
                    // The number parsed here is the text gathered after the previous '>'. It is
                    // parsed with the invariant culture; empty or blank text gives 0, and other
                    // text that is not numeric throws.
                    symbolGroups.Add(new Tuple<string, double>(str, string.IsNullOrWhiteSpace(dimension) ? 0 : Double.Parse(dimension, CultureInfo.InvariantCulture)));
                    // Both buffers are cleared so the next run starts fresh and collects only its
                    // own number text.
                    hexString = string.Empty; dimension = string.Empty;
                }
                else if (flag == 1)
                {
                    hexString += ch.ToString();
                }
                else if (flag == 2)
                {
                    dimension += ch.ToString();
                }
            }

            return symbolGroups;
        }

        /// <summary>
        /// Builds a Font for familyName and substitutes supported styles when the requested
        /// combination is unavailable. An infinite size becomes 1. The FontFamily constructor
        /// throws ArgumentException when no such family is installed.
        /// </summary>
        public static System.Drawing.Font ActivateFont(string familyName, float fontSize, FontStyle fontStyle)
        {
            System.Drawing.Font font;
            System.Drawing.FontFamily fontFamily = new FontFamily(familyName);
            fontSize = float.IsInfinity(fontSize) ? 1 : fontSize; // Антикостыль

            if (fontFamily.IsStyleAvailable(fontStyle))
            {
                font = new System.Drawing.Font(fontFamily, fontSize, fontStyle);
            }
            else
            {
                // Keeps each requested flag that the family supports and ORs them together. If
                // none match, the first supported style in the order Regular, Italic, Bold,
                // Strikeout, Underline is used alone. For example, Bold|Italic on a family that
                // supports only Bold gives Bold.
                FontStyle[] fontStylesArr = new FontStyle[5] { FontStyle.Regular, FontStyle.Italic, FontStyle.Bold, FontStyle.Strikeout, FontStyle.Underline };
                List<FontStyle> fontStylesList = new List<FontStyle>();
                foreach (var style in fontStylesArr)
                {
                    if (fontFamily.IsStyleAvailable(style) && fontStyle.HasFlag(style))
                    {
                        fontStylesList.Add(style);
                    }
                }
                if (fontStylesList.Count == 0)
                {
                    foreach (var style in fontStylesArr)
                    {
                        if (fontFamily.IsStyleAvailable(style))
                        {
                            fontStylesList.Add(style);
                            break;
                        }
                    }
                }
                FontStyle newStyle = fontStylesList[0];
                for (int i = 0; i < fontStylesList.Count; i++)
                {
                    newStyle = newStyle | fontStylesList[i];
                }
                font = new System.Drawing.Font(fontFamily, fontSize, newStyle);
            }
            return font;
        }
        /// <summary>
        /// Returns the signed integers and dotted numbers in str in order of appearance, or null
        /// rather than an empty array when there are none. "x=-1.5, y=2" gives ["-1.5", "2"], and
        /// because the dotted part can repeat, "1.2.3" comes back as one token.
        /// </summary>
        public static string[] getNumbers(string str)
        {
            Regex regex = new Regex(@"[\+-]?\d{1,}(\.\d{1,})*|[\+-]?[0-9]{1,}");
            MatchCollection matches = regex.Matches(str);
            if (matches.Count == 0)
            {
                return null;
            }
            var listOfNum = new List<string>();
            foreach (Match match in matches)
            {
                listOfNum.Add(match.Value);
            }
            return listOfNum.ToArray();
        }
    }
}
