/*
 * Describes a font by name, size and style. It derives a base name and textual weight and style
 * values from them.
 */
using System;
using System.Drawing;
using System.Linq;
using Fensarex.Pdf.Common;
using Fensarex.StrakonUtil;

namespace Fensarex.Pdf.DataExchangeModels
{
    public class PdfFontDescriptor
    {
        public PdfFontDescriptor(string name, float size, System.Drawing.FontStyle style = System.Drawing.FontStyle.Regular)
        {
            Name = name;
            Size = size;
            Style = style;

            // A name containing '+' keeps only the part after the first '+', so ABCDEF+Arial
            // becomes Arial and A+B+C becomes B. A null name makes this call throw.
            if(Name.Contains('+'))
            {
                string[] tmp = Name.Split('+');

                if (tmp.Length > 1)
                    this.BaseName = tmp[1];
                else
                    this.BaseName = "Helvetica";
            }
            else
            {
                this.BaseName = Name;
            }

            // FontWeight and FontStyle start as Normal from their initializers and change only for
            // the Bold and Italic flags.
            if (style.HasFlag(System.Drawing.FontStyle.Bold))
                FontWeight = "Bold";

            if (style.HasFlag(System.Drawing.FontStyle.Italic))
                FontStyle = "Italic";
        }

        public string BaseName { get; private set; }
        public string Name { get; private set; }
        public string FontStyle { get; private set; } = "Normal";
        public string FontWeight { get; private set; } = "Normal";

        public float Size { get; private set; }
        public System.Drawing.FontStyle Style { get; private set; }
    }
}
