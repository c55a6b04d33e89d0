/*
 * Keeps one shared table that maps PDF drawing properties to Strakon numbers: fonts by name, pens
 * by color and width, dash patterns, and layers. Callers record PDF-side values with the Add
 * methods, and DistinctAll removes duplicate entries. The Select methods return the Strakon number
 * for a PDF property, or a default read in the constructor or UpdateDefaultStrakonValues.
 * PdfStrakonMap must be assigned before any Add, Select or Distinct call, because each reads its
 * item lists directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Fensarex.StrakonInterfaces.DrawingData;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;

namespace Fensarex.Pdf.DataExchangeModels
{
    public class StraPdfMappingPool
    {
        /// <summary>
        /// Created on the first GetInstance call and reused afterwards; the constructor is private,
        /// so GetInstance is the only way to get one.
        /// </summary>
        private static StraPdfMappingPool instance;
        private int _defaultStrakonLayerNumber;
        private int _defaultStrakonLineType;
        private int _defaultStrakonPenNumber;
        private int _defaultStrakonFontNumber;

        public static StraPdfMappingPool GetInstance()
        {
            if (instance == null)
                instance = new StraPdfMappingPool();

            return instance;
        }

        public PdfStrakonMapType PdfStrakonMap { get; set; }
        

        StraPdfMappingPool()
        {
            UpdateDefaultStrakonValues();
        }

        /// <summary>
        /// Rounds both values to 5 decimal places before comparing, so 0.35 and 0.350001 count as
        /// equal while 0.35 and 0.3501 do not.
        /// </summary>
        private bool EqualElements(float x, float y)
        {
            float r2x = (float)Math.Round(x, 5);
            float r2y = (float)Math.Round(y, 5);
            return r2x != r2y ? false : true;
        }

         public void UpdateDefaultStrakonValues()
         {
             // The default layer is the number of the item at IndexInputLayer; an empty or missing
             // item list gives 0. The line type, pen and font defaults are fixed values.
             LayerList list = Strakon.GetLayerList();
             _defaultStrakonLayerNumber = list.Items != null && list.Items.Count > 0 ? list.Items[list.IndexInputLayer].Number : 0;
             _defaultStrakonLineType = 1;
             _defaultStrakonPenNumber = 1;
             _defaultStrakonFontNumber = 53;
         }

        public void AddFontMappingEntry(string fontName)
        {
            PdfStrakonMap.FontItems.Items.Add(new FontEntryType(){ PdfFont = new PdfFontType(){ Name = fontName }});
        }

        public void AddPenMappingEntry(Color color, double width)
        {
            // Widths arrive in points, 72 per inch, and are stored in millimetres rounded to 2
            // places: width 1 gives 0.3528, stored as 0.35. Only R, G and B are kept, not alpha.
            double widthmm = (width / 72) * 25.4;
            widthmm = Math.Round(widthmm, 2);
            PdfStrakonMap.PenItems.Items.Add(new PenEntryType(){ PdfPen = new PdfPenType(){ PdfColor = new PdfColorType(){ R = color.R, G = color.G, B = color.B }, PenWidth = (float)widthmm }});
        }

        public void AddLineMappingEntry(float[] dashPattern)
        {
            List<float> pattern = new List<float>();
            foreach (float item in dashPattern)
            {
                // Each dash length is converted the same way, so [3, 3] becomes [1.06, 1.06].
                double patternItem = (item/72) * 25.4;
                patternItem = Math.Round(patternItem, 2);
                pattern.Add((float)patternItem);
            }

            PdfStrakonMap.LineItems.Items.Add(new LineEntryType(){ PdfLine = new PdfLineType(){ Pattern = pattern }});
        }

        public int SelectStrakonLineType(float[] dashPattern)
        {
            // A stored pattern matches only if it has the same length and every element is equal
            // at 5 decimals. The incoming values are compared as given, with no millimetre
            // conversion here.
            Func<LineEntryType, bool> condition = letA =>
                {
                    if (dashPattern.Length != letA.PdfLine.Pattern.Count)
                        return false;
                    for (int i = 0; i < dashPattern.Length; i++)
                    {
                        if (!EqualElements(dashPattern[i], letA.PdfLine.Pattern[i]))
                            return false;

                    }
                    return true;
                };
            // FirstOrDefault takes the first matching entry. If that entry has no StrakonLine, the
            // default is returned even when a later match has one.
            LineEntryType entry = PdfStrakonMap.LineItems.Items.FirstOrDefault(condition);
            return entry != null && entry.StrakonLine != null ? entry.StrakonLine.Number : _defaultStrakonLineType;
        }

        public int SelectStrakonPenNumber(float lineWidth, Color color)
        {
            int r = color.R;
            int g = color.G;
            int b = color.B;
            // R, G and B must match exactly, width uses the 5-decimal comparison, and alpha is not
            // compared.
            Func<PenEntryType, bool> condition =
                petA =>
                petA.PdfPen.PdfColor.R == r && petA.PdfPen.PdfColor.G == g && petA.PdfPen.PdfColor.B == b &&
                EqualElements(lineWidth, petA.PdfPen.PenWidth);
            PenEntryType entry = PdfStrakonMap.PenItems.Items.FirstOrDefault(condition);
            return entry != null && entry.StrakonPen != null ? entry.StrakonPen.Number: _defaultStrakonPenNumber;
        }

        public int SelectStrakonFontNumber(string fontFamilyName)
        {
            // Names match case-insensitively through ToUpper. An unmatched name, or a match
            // without StrakonFont, gives the default font number.
            Func<FontEntryType, bool> condition = fetA => fetA.PdfFont.Name.ToUpper() == fontFamilyName.ToUpper();
            FontEntryType entry = PdfStrakonMap.FontItems.Items.FirstOrDefault(condition);
            return entry != null && entry.StrakonFont != null ? entry.StrakonFont.Number: _defaultStrakonFontNumber;
        }

        public int SelectStrakonLayerNumber(string layerName)
        {
            // Lookup uses PdfLayer.Name, whereas DistinctLayers compares PdfLayer.Caption.
            Func<LayerEntryType, bool> condition = entry => entry.PdfLayer.Name.ToUpper() == layerName.ToUpper();
            LayerEntryType entry1 = PdfStrakonMap.LayerItems.Items.FirstOrDefault(condition);
            return entry1 != null && entry1.StrakonLayer != null ? entry1.StrakonLayer.Number: _defaultStrakonLayerNumber;
        }

        /// <summary>
        /// Each step replaces an Items list with a new one that keeps the first entry of each equal
        /// group, so later duplicates and their Strakon numbers are dropped.
        /// </summary>
        public void DistinctAll()
        {
            DistinctPens();
            DistinctLines();
            DistinctFonts();
            DistinctLayers();
        }

        private void DistinctFonts()
        {
            FontEntryTypePdfFontComparer fontEntryTypePdfFontComparer = new FontEntryTypePdfFontComparer();
            PdfStrakonMap.FontItems.Items =
                PdfStrakonMap.FontItems.Items.Distinct(fontEntryTypePdfFontComparer).ToList();
        }

        private void DistinctLayers()
        {
            LayerEntryTypePdfLayerComparer layerEntryTypePdfLayerComparer =
                new LayerEntryTypePdfLayerComparer();
            PdfStrakonMap.LayerItems.Items = PdfStrakonMap.LayerItems.Items.Distinct(layerEntryTypePdfLayerComparer).ToList();
        }

        private void DistinctLines()
        {
            LineEntryTypePdfLineComparer lineEntryTypePdfLineComparer =
                new LineEntryTypePdfLineComparer();
            PdfStrakonMap.LineItems.Items =
                PdfStrakonMap.LineItems.Items.Distinct(lineEntryTypePdfLineComparer).ToList();
        }

        private void DistinctPens()
        {
            PenEntryTypePdfPenComparer penEntryTypePdfPenComparer = new PenEntryTypePdfPenComparer();
            PdfStrakonMap.PenItems.Items = PdfStrakonMap.PenItems.Items.Distinct(penEntryTypePdfPenComparer).ToList();
        }

        /// <summary>
        /// GetHashCode returns 0 for every entry, so all entries share one bucket and Equals alone
        /// decides. This keeps hashing consistent with the case-insensitive name test, but each
        /// entry is compared with every entry already kept.
        /// </summary>
        class FontEntryTypePdfFontComparer : IEqualityComparer<FontEntryType>
        {
            public bool Equals(FontEntryType x, FontEntryType y)
            {
                return x.PdfFont.Name.ToUpperInvariant() == y.PdfFont.Name.ToUpperInvariant();
            }

            public int GetHashCode(FontEntryType obj)
            {
                return 0;
            }
        }

        /// <summary>
        /// Duplicates are judged by Caption, compared case-insensitively.
        /// </summary>
        class LayerEntryTypePdfLayerComparer : IEqualityComparer<LayerEntryType>
        {
            public bool Equals(LayerEntryType x, LayerEntryType y)
            {
                return x.PdfLayer.Caption.ToUpperInvariant() == y.PdfLayer.Caption.ToUpperInvariant();
            }

            public int GetHashCode(LayerEntryType obj)
            {
                return 0;
            }
        }

        /// <summary>
        /// Two patterns are equal only with the same length and exactly equal floats, with no
        /// 5-decimal rounding as in SelectStrakonLineType.
        /// </summary>
        class LineEntryTypePdfLineComparer : IEqualityComparer<LineEntryType>
        {
            public bool Equals(LineEntryType x, LineEntryType y)
            {
                if (x.PdfLine.Pattern.Count != y.PdfLine.Pattern.Count)
                    return false;
                for (int i = 0; i < x.PdfLine.Pattern.Count; i++)
                {
                    if (x.PdfLine.Pattern[i] != y.PdfLine.Pattern[i])
                    {
                        return false;
                    }
                }
                return true;
            }

            public int GetHashCode(LineEntryType obj)
            {
                return 0;
            }
        }

        /// <summary>
        /// Two pens are equal when R, G, B and PenWidth all match exactly.
        /// </summary>
        class PenEntryTypePdfPenComparer : IEqualityComparer<PenEntryType>
        {
            public bool Equals(PenEntryType x, PenEntryType y)
            {
                if (x.PdfPen.PdfColor.R == y.PdfPen.PdfColor.R && x.PdfPen.PdfColor.G == y.PdfPen.PdfColor.G &&
                    x.PdfPen.PdfColor.B == y.PdfPen.PdfColor.B && x.PdfPen.PenWidth == y.PdfPen.PenWidth)
                {
                    return true;
                }
                return false;
            }

            public int GetHashCode(PenEntryType obj)
            {
                return 0;
            }
        }
    }
}
