/*
 * Looks up localized text records in embedded resources by chapter, builds a line from numbered
 * fragments when a record is missing, then adapts the text and truncates it to a length limit.
 * GetText asks for the four-digit record key in the current UI culture and falls back to
 * GetTextFormattedLine when that key is absent. RemoveComment strips trailing notes from both
 * records and fragments. The static language set by SetLanguage is shared by all calls. Each call
 * returns the string and reports status through errorCode.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Threading;

namespace Fensarex.StrakonText
{
	public class Exports
	{
        /// <summary>
        /// Status codes returned through errorCode: 0 success, -4 when the chapter's resources are
        /// not found, -6 when neither the record nor its formatted line exists; -1 is only the
        /// starting value inside GetTextFormattedLine.
        /// </summary>
        private static int SE_OK = 0;
        private static int SE_NOTOK = -1;
        private static int SE_NOKAPI = -4;
        private static int SE_NOTEXT = -6;

        /// <summary>
        /// Base for the truncation code, which adds the number of characters cut off.
        /// </summary>
        static int SE_TOOLONG = 10000;

        /// <summary>
        /// Read on every successful lookup; while null the "pl" replacement is skipped.
        /// </summary>
        private static string _language;


        public static void SetLanguage(string language)
        {
            _language = language;
        }
        public static string GetText(string chapterName, int recordNumber, int maxlenText, out int errorCode)
        {
            errorCode = Exports.SE_OK;

            // For example, chapter "Main menu-2" gives base name
            // "Fensarex.StrakonText.resx.Main_menu_2", and record 7 gives key "0007".
            chapterName = chapterName.Replace(' ','_').Replace('-', '_');
            string recordNumberStr = recordNumber.ToString("0000");
            ResourceManager resourceManager = new ResourceManager(string.Format("Fensarex.StrakonText.resx.{0}", chapterName), typeof(Fensarex.StrakonText.Exports).Assembly);


            // The lookup culture comes from the calling thread, not from _language, so the two can
            // differ.
            CultureInfo resourceCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;


            string repaired = "";

            try
            {
                repaired = resourceManager.GetString(recordNumberStr, resourceCulture);
            }
            catch (MissingManifestResourceException)
            {
                // repaired stays empty rather than null here, so the formatted-line fallback is
                // skipped and this code is kept.
                errorCode = Exports.SE_NOKAPI;
            }
            if (repaired == null)
            {
                int errCodeFormattedLine;
                // Reached only when the chapter's resources exist but lack the record key.
                var formattedLine = GetTextFormattedLine(resourceManager, resourceCulture, recordNumber, out errCodeFormattedLine);

                if (errCodeFormattedLine == SE_OK)
                {
                    repaired = formattedLine;
                    errorCode = errCodeFormattedLine;
                }
                else
                {
                    repaired = "";
                    errorCode = Exports.SE_NOTEXT;
                }
     
   
            }

            if(errorCode == SE_OK)
            { 
                // Runs only on success; these symbols become control characters with codes 2, 5,
                // 14, 15, 24 and 25, and the typographic apostrophe and en dash become ASCII.
                repaired = repaired.Replace('◊', (char)2);
                repaired = repaired.Replace('□', (char)5);
                repaired = repaired.Replace('▫', (char)14);
                repaired = repaired.Replace('●', (char)15);
                repaired = repaired.Replace('↑', (char)24);
                repaired = repaired.Replace('↓', (char)25);
                repaired = repaired.Replace('’', '\'');
                repaired = repaired.Replace('–', '-');
                if (_language == "pl")
                {
                    string diameterSymbol = "ø";
                    repaired = repaired.Replace(diameterSymbol, "fi");
                }
               
            }
            repaired = RemoveComment(repaired)
                ;
            if (repaired.Length > maxlenText)
            {
                // For example, 45 characters with maxlenText 40 give code 10005 and keep the first
                // 40; this replaces any earlier code.
                errorCode = Exports.SE_TOOLONG + repaired.Length - maxlenText;
                repaired = repaired.Remove(maxlenText);
            }
            return repaired;
        }

        private static string RemoveComment(string repaired)
        {
            string REM = "@@REM";
            string RARROW = "<==";
            if (repaired.Contains(REM))
            {
                var iREM = repaired.IndexOf(REM);
                repaired = repaired.Remove(iREM);


            }
            if (repaired.Contains(RARROW))
            {
                var iRARROW = repaired.IndexOf(RARROW);
                repaired = repaired.Remove(iRARROW);

            }

            return repaired;
        }

        /// <summary>
        /// @001 gets substituted by the content of record NNNN-FL-001 for the current culture. No recursion allowed.
        /// </summary>
        /// <returns>
        /// errorCode: 0 ok, -6 no formatted line
        /// </returns>
        public static string GetTextFormattedLine(ResourceManager resourceManager, System.Globalization.CultureInfo resourceCulture, int recordNumber, out int errorCode)
        {

            errorCode = SE_NOTOK;

            var nameOfFormatted = string.Format("{0}-FL", recordNumber.ToString("0000"));
            var rawText = resourceManager.GetString(nameOfFormatted, resourceCulture);
            if (rawText == null)
            {
                errorCode = SE_NOTEXT;
                return "";

            }
            var formattedTextBuilder = new System.Text.StringBuilder();
            var tokenStarts = -1;
            var tokenLength = 0;
            for (var j = 0; j < (rawText.Length); j++)
            {
                // True on the last character, so a token that runs to the end of the text is still
                // substituted.
                bool mustProcessNow = j == rawText.Length - 1;
                var c = rawText[j];
                if (tokenStarts == -1)
                {

                    if (c == '@')
                    {
                        // A trailing "@" sets this and the loop then ends, so it produces no
                        // output.
                        tokenStarts = j + 1;
                        continue;
                    }
                    else
                    {
                        formattedTextBuilder.Append(c);
                    }

                }
                else
                {
                    // Any non-digit, including another "@", ends the token and is appended
                    // literally after the substitution, so "@1@2" yields fragment 1 followed by
                    // "@2".
                    var endsToken = !IsDigit(c);
                    if (!endsToken)
                    {
                        tokenLength = tokenLength + 1;
                    }


                    if (mustProcessNow || endsToken)
                    {
                        //process token From to To Length             
                        var tokenNumber = rawText.Substring(tokenStarts, tokenLength);
                        // Digits are used as written: for record 12, "@001" looks up "0012-FL-001"
                        // but "@1" looks up "0012-FL-1". Fragments are appended without being
                        // rescanned, so an "@" inside them is not expanded.
                        var tktxtId = string.Format("{0}-FL-{1}", recordNumber.ToString("0000"), tokenNumber);
                        var tkTxt = resourceManager.GetString(tktxtId, resourceCulture);

                        // A missing fragment adds nothing and does not fail the line.
                        if (tkTxt == null) tkTxt = "";
                        else tkTxt = RemoveComment(tkTxt);

                        formattedTextBuilder.Append(tkTxt);

                        tokenStarts = -1;
                        if (endsToken)
                        {
                            formattedTextBuilder.Append(c);
                        }
                        tokenLength = 0;
                    }

                }
            }

            errorCode = SE_OK;
            return formattedTextBuilder.ToString();
        }

        /// <summary>
        /// Accepts only ASCII 0 to 9, unlike char.IsDigit, which also accepts other Unicode decimal
        /// digits.
        /// </summary>
        private static bool IsDigit(char c)
        {
            if (c == '0') return true;
            if (c == '1') return true;
            if (c == '2') return true;
            if (c == '3') return true;
            if (c == '4') return true;
            if (c == '5') return true;
            if (c == '6') return true;
            if (c == '7') return true;
            if (c == '8') return true;
            if (c == '9') return true;
            return false;
        }
    }
}
