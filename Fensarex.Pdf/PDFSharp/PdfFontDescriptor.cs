using System;
using System.Drawing;

namespace Fensarex.Pdf.PDFSharp
{
    /// <summary>
    /// Предоставляет интерфейс доступа к настройкам шрифта
    /// </summary>
    public class PdfFontDescriptor
    {
        // Подставляемый шрифт.
        private FontFamily _substituteFontFamily;

        // Файл идентификатора шрифта PDF документа
        private string _pdfFontName;

        // подтип шрифта PDF документа
        private string _subTypeName;

        // Стиль шрифта
        private FontStyle _fontStyle;
        /// <summary>
        /// Чтение стиля шрифта
        /// </summary>
        public FontStyle FontStyle { get { return _fontStyle; } }
        /// <summary>
        /// Чтение файла идентификатора шрифта PDF документа
        /// </summary>
        public string PdfFontName { get { return _pdfFontName; } }
        /// <summary>
        /// Чтение подтипа шрифта PDF документа
        /// </summary>
        public string SubTypeName { get { return _subTypeName; } }
        /// <summary>
        /// Чтение подставляемого шрифта
        /// </summary>
        public FontFamily SubstituteFontFamily { get { return _substituteFontFamily; } }

        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="pdfFontName">идентификац файла шрифта</param>
        /// <param name="subTypeName">подтип PDF документа</param>
        public PdfFontDescriptor(string pdfFontName, string subTypeName)
        {
            _pdfFontName = pdfFontName;
            _subTypeName = subTypeName;
            UpdateSubstituteFontFamily();
        }

        /// <summary>
        /// Определение подстановочного шрифта
        /// </summary>
        private void UpdateSubstituteFontFamily()
        {
            string toMatchFontFamilyNameString = string.Empty;
            // Helvetica is the fallback when no installed family matches; the style stays Regular
            // unless a style word follows the family name.
            try
            {
                _substituteFontFamily = new FontFamily("Helvetica");
            }
            catch (ArgumentException)
            {
                _substituteFontFamily = FontFamily.GenericSansSerif;
            }
            // Splitting on '+' and ',' turns "ABCDEF+Arial,Bold" into three parts, so the second
            // part names the family and the rest are style words.
            string[] strs = _pdfFontName.Split(new[] { '+', ',' });
            if (strs.Length == 1)
            {
                toMatchFontFamilyNameString = strs[0].ToUpper();
            }
            else
            {
                if (strs.Length == 2)
                {
                    if (_pdfFontName.IndexOf('+') >= 0)
                    {
                        toMatchFontFamilyNameString = strs[1].ToUpper();
                    }
                    else
                    {
                        toMatchFontFamilyNameString = strs[0].ToUpper();
                        FontStyle fontStyle;
                        if (Enum.TryParse<FontStyle>(strs[1], out fontStyle))
                            _fontStyle = fontStyle;
                    }
                }
                else
                {
                    if (strs.Length > 2)
                    {
                        toMatchFontFamilyNameString = strs[1].ToUpper();
                        ushort styleTotalCode = 0;
                        for (int i = 2; i < strs.Length; i++)
                        {
                            FontStyle fontStyle;
                            // Unknown style words are ignored; recognised values are summed, so
                            // "Bold" and "Italic" give Bold|Italic, although a repeated word adds
                            // its value twice.
                            bool result = Enum.TryParse<FontStyle>(strs[i], out fontStyle);
                            if (result)
                                styleTotalCode += (ushort)fontStyle;

                        }

                        _fontStyle = (FontStyle)styleTotalCode;
                    }
                }
            }


            foreach (FontFamily fontFamily in FontFamily.Families)
            {
                // Comparison ignores spaces and case, so "TimesNewRoman" matches the installed
                // "Times New Roman".
                if (toMatchFontFamilyNameString == fontFamily.Name.Replace(" ", "").ToUpper())
                {
                    _substituteFontFamily = fontFamily;
                    return;
                }
            }
            return;

        }
    }
}
