/*
 * Handlers for PDF content-stream operators that set graphics and text state or show text with
 * glyph positioning. Each handler reads the operands collected in _tmpTokens before the operator
 * and writes them into CurrentGS or the text matrices. An unexpected operand count makes the
 * handler return without any change. Numeric operands go through ConvertToCOSFloat, which turns
 * any non-number into 0. The TJ handler packages the shown strings with the current font, size and
 * text matrix and appends them to _pdfText.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using org.apache.pdfbox.cos;

namespace Fensarex.Pdf.PDFBox
{
    public partial class PageAnalyzer
    {
        // graphics state

        private void Po_ConcatenateMatrixToCurrentTransformationMatrix()
        {
            // "cm" takes six numbers, a b c d e f. Any other count leaves the CTM unchanged.
            if (_tmpTokens.Count != 6)
            {
                return;
            }

            // System.Drawing's Matrix takes m11, m12, m21, m22, dx, dy, which is the same order as
            // PDF's a b c d e f.
            var m = new Matrix(ConvertToCOSFloat(_tmpTokens[0]), ConvertToCOSFloat(_tmpTokens[1]),
                ConvertToCOSFloat(_tmpTokens[2]), ConvertToCOSFloat(_tmpTokens[3]),
                ConvertToCOSFloat(_tmpTokens[4]), ConvertToCOSFloat(_tmpTokens[5]));
            // Prepending gives CTM' = m × CTM, so the new matrix acts first, as "cm" requires.
            CurrentGS.CTM.Multiply(m);
        }

        private void Po_SetLineJoinStyle()
        {
            if (_tmpTokens.Count != 1)
            {
                return;
            }
            // The cast truncates toward zero, so an operand of 1.9 is stored as 1.
            CurrentGS.LineJoin = (int)ConvertToCOSFloat(_tmpTokens[0]);
        }

        private void Po_SetLineCapStyle()
        {
            if (_tmpTokens.Count != 1)
            {
                return;
            }
            CurrentGS.LineCap = (int)ConvertToCOSFloat(_tmpTokens[0]);
        }

        private void Po_SetMiterLimit()
        {
            if (_tmpTokens.Count != 1)
            {
                return;
            }
            CurrentGS.MiterLimit = ConvertToCOSFloat(_tmpTokens[0]);
        }

        private void Po_SetLineWidth()
        {
            if (_tmpTokens.Count != 1)
            {
                return;
            }
            // The width is stored in user-space units. AddGraphicObject later scales it by the CTM
            // and converts it to millimetres.
            CurrentGS.LineWidth = ConvertToCOSFloat(_tmpTokens[0]);
        }

        // text state

        private void Po_SetCharacterSpacing()
        {
            if (_tmpTokens.Count != 1)
            {
                return;
            }
            CurrentGS.CharacterSpacing = ConvertToCOSFloat(_tmpTokens[0]);
        }

        private void Po_SetWordSpacing()
        {
            if (_tmpTokens.Count != 1)
            {
                return;
            }
            CurrentGS.WordSpacing = ConvertToCOSFloat(_tmpTokens[0]);
        }

        private void Po_SetHorizontalTextScaling()
        {
            if (_tmpTokens.Count != 1)
            {
                return;
            }
            // The Tz operand is stored as given, which is a percentage where 100 means unscaled.
            CurrentGS.TextHorizontalScaling = ConvertToCOSFloat(_tmpTokens[0]);
        }

        private void Po_SetTextLeading()
        {
            if (_tmpTokens.Count != 1)
            {
                return;
            }
            CurrentGS.TextLeading = ConvertToCOSFloat(_tmpTokens[0]);
        }

        private void Po_SetTextRenderingMode()
        {
            if (_tmpTokens.Count != 1)
            {
                return;
            }
            // Casting an int to the enum never fails, so a mode number outside the defined members
            // is stored as it is.
            CurrentGS.TextRenderingMode = (GraphicsState.TextRenderingModes)(int)ConvertToCOSFloat(_tmpTokens[0]);
        }

        private void Po_SetTextRise()
        {
            if (_tmpTokens.Count != 1)
            {
                return;
            }
            CurrentGS.TextRise = ConvertToCOSFloat(_tmpTokens[0]);
        }

        private void Po_SetTextFontAndSize()
        {
            // Tf needs a font resource name followed by a size. Anything else is ignored, and both
            // font and size stay as they were.
            if (_tmpTokens.Count != 2 || !(_tmpTokens[0] is COSName))
            {
                return;
            }

            // A font name missing from the page and form resources keeps the previous font.
            string fontName = (_tmpTokens[0] as COSName).getName();
            if (_fontsMap.ContainsKey(fontName))
            {
                _currentPDFont = _fontsMap[fontName];
            }
            // The size is applied even when the font name was not found.
            CurrentGS.FontSize = ConvertToCOSFloat(_tmpTokens[1]);
        }

        // text positioning and showing

        private void Po_SetTextMatrixAndTextLineMatrix()
        {
            if (_tmpTokens.Count != 6)
            {
                return;
            }

            // Tm replaces both matrices; it is not concatenated with the current one.
            _txtMatrix = new Matrix(ConvertToCOSFloat(_tmpTokens[0]), ConvertToCOSFloat(_tmpTokens[1]),
                ConvertToCOSFloat(_tmpTokens[2]), ConvertToCOSFloat(_tmpTokens[3]),
                ConvertToCOSFloat(_tmpTokens[4]), ConvertToCOSFloat(_tmpTokens[5]));
            // The cloned copy keeps the line matrix and the text matrix independent from this
            // point on.
            _Tm = _txtMatrix.Clone();
        }

        private void Po_ShowTextAllowingIndividualGlyphPositioning()
        {
            // TJ expects a single array operand.
            if (_tmpTokens.Count != 1 || !(_tmpTokens[0] is COSArray))
            {
                return;
            }

            // The group captures the font and size that are current at the moment of showing.
            PdfTextDisplayGroup tdg = new PdfTextDisplayGroup();
            tdg.FontSize = CurrentGS.FontSize;
            tdg.PDFont = _currentPDFont;

            if (_Tm == null)
            {
                // If TJ arrives before any Tm, both matrices start as identity.
                _txtMatrix = new Matrix();
                _Tm = new Matrix();
            }

            // Strings become (text, advance) pieces, the advance being the sum of the glyph widths;
            // numbers stay displacements in thousandths of text space.
            var array = _tmpTokens[0] as COSArray;
            var igps = new List<object>();
            string text = string.Empty;
            for (int i = 0; i < array.size(); i++)
            {
                var item = array.getObject(i);
                // Array items that are neither strings nor numbers are skipped.
                if (item is COSString)
                {
                    string result;
                    float[] symbolWidts;
                    ProcRawString((COSString)item, out result, out symbolWidts);
                    // The advance is the sum of the widths ProcRawString returns. For example,
                    // widths 0.5 and 0.25 give 0.75.
                    igps.Add(new Tuple<string, float>(result, symbolWidts.Sum()));
                    // The numeric displacements take no part in the joined text: [(Hel) -200 (lo)]
                    // yields "Hello", and the -200 survives only in igps.
                    text += result;
                }
                else if (item is COSNumber)
                {
                    igps.Add(ConvertToCOSFloat(item));
                }
            }

            // A copy is stored, so the element keeps the matrix as it was when this text was
            // shown.
            tdg.AppendElement(text, _Tm.Clone(), igps);
            _pdfText.AppendGroup(tdg);
        }

        // operands

        private float ConvertToCOSFloat(object token)
        {
            var number = token as COSNumber;
            // Names, strings, null and other non-numbers read as 0.
            return number == null ? 0f : number.floatValue();
        }

        /// <summary>
        /// The three operands are red, green and blue from 0 to 1; values outside are clipped.
        /// </summary>
        private Color RGBColorFromTmpTokens()
        {
            if (_tmpTokens.Count != 3)
            {
                // A wrong operand count yields Color.Empty rather than an exception.
                return Color.Empty;
            }

            // Each operand is clamped to 0..1 and then scaled. 0.5 gives 127.5, which Math.Round's
            // round-half-to-even turns into 128. 1.2 gives 255 and -0.1 gives 0.
            Func<object, int> component = token => (int)Math.Round(Math.Max(0f, Math.Min(1f, ConvertToCOSFloat(token))) * 255);
            // The three-argument FromArgb sets alpha to 255.
            return Color.FromArgb(component(_tmpTokens[0]), component(_tmpTokens[1]), component(_tmpTokens[2]));
        }
    }
}
