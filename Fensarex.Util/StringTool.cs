using System;
using System.Globalization;
using System.Text;

namespace Fensarex.Util
{
    public static class StringTool
    {
        /// <summary>
        /// string.Format with the invariant culture, so numbers always use a period.
        /// </summary>
        public static string Format(string format, params object[] args)
        {
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }

        /// <summary>
        /// The part of s before the first separator, or all of s if it has none.
        /// </summary>
        public static string GetPrefix(string s, char separator)
        {
            int index = s.IndexOf(separator);
            return index < 0 ? s : s.Substring(0, index);
        }

        /// <summary>
        /// Parses a number written with a period, whatever the current culture.
        /// </summary>
        public static double ParseDouble(string s)
        {
            return double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Compares like the Explorer does: runs of digits by their numeric value, the rest
        /// case-insensitive, so "a2" comes before "a10".
        /// </summary>
        public static int StringCompareLogical(string x, string y)
        {
            if (x == null || y == null)
                return x == null ? (y == null ? 0 : -1) : 1;

            int i = 0, j = 0;
            while (i < x.Length && j < y.Length)
            {
                if (char.IsDigit(x[i]) && char.IsDigit(y[j]))
                {
                    int si = i, sj = j;
                    while (i < x.Length && char.IsDigit(x[i]))
                        i++;
                    while (j < y.Length && char.IsDigit(y[j]))
                        j++;
                    string nx = x.Substring(si, i - si).TrimStart('0');
                    string ny = y.Substring(sj, j - sj).TrimStart('0');
                    if (nx.Length != ny.Length)
                        return nx.Length < ny.Length ? -1 : 1;
                    int c = string.CompareOrdinal(nx, ny);
                    if (c != 0)
                        return c < 0 ? -1 : 1;
                }
                else
                {
                    int c = string.Compare(x[i].ToString(), y[j].ToString(), StringComparison.CurrentCultureIgnoreCase);
                    if (c != 0)
                        return c < 0 ? -1 : 1;
                    i++;
                    j++;
                }
            }
            if (i < x.Length)
                return 1;
            if (j < y.Length)
                return -1;
            return string.Compare(x, y, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// A date text turned into "yyyy-MM-dd HH:mm:ss", which sorts like the date; text that is no
        /// date comes back unchanged.
        /// </summary>
        public static string SortableDate(string date)
        {
            DateTime value;
            if (DateTime.TryParse(date, CultureInfo.CurrentCulture, DateTimeStyles.None, out value)
                || DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
                return value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return date;
        }

        /// <summary>
        /// Breaks text into lines of at most maxLineLength characters, at spaces where possible.
        /// Existing line breaks stay.
        /// </summary>
        public static string InsertLineBreaks(string text, int maxLineLength)
        {
            var result = new StringBuilder();
            string[] lines = text.Replace("\r\n", "\n").Split('\n');
            for (int l = 0; l < lines.Length; l++)
            {
                if (l > 0)
                    result.Append('\n');
                string line = lines[l];
                while (line.Length > maxLineLength)
                {
                    int cut = line.LastIndexOf(' ', maxLineLength);
                    if (cut <= 0)
                        cut = maxLineLength;
                    result.Append(line.Substring(0, cut).TrimEnd()).Append('\n');
                    line = line.Substring(cut).TrimStart();
                }
                result.Append(line);
            }
            return result.ToString();
        }
    }
}
