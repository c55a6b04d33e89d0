/*
 * Turns text runs into TextElement objects and reports them through ObjectCreated. AddParameters
 * takes either one string or a list of text and advance pairs, each with a location, a rotation
 * angle as a double, and a Font. Any other argument shape adds nothing but still sets IsActive.
 * Elements accumulate across calls; CreateObjects raises ObjectCreated for each of them, and the
 * list it returns stays empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Fensarex.Pdf.DataExchangeModels
{
    public class TextElementBuilder : ModelBuilder
    {
        private List<TextElement> _textElements = new List<TextElement>();
        public override void AddParameters(params object[] args)
        {
            if(args.Length == 4 && args[0] is string && args[1] is PointF && args[2] is double && args[3] is Font)
            {
                TextElement textelm = new TextElement();
                textelm.Text = (string)args[0];
                textelm.Location = (PointF)args[1];
                // The angle must be boxed as a double; unboxing it straight to float would throw,
                // so it is unboxed first and then narrowed.
                textelm.RotationAngle = (float)(double)args[2];
                textelm.PdfFontDescriptor = new PdfFontDescriptor(((Font) args[3]).Name, ((Font) args[3]).Size,((Font) args[3]).Style);
                _textElements.Add(textelm);
            }
            else if (args.Length == 4 && args[0] is List<Tuple<string, double>> && args[1] is PointF && args[2] is double && args[3] is Font)
            {
                List<Tuple<string, double>> tuppleData = (List<Tuple<string, double>>)args[0];
                // Each piece moves right by the sum of the earlier advances times size / 750, with
                // y unchanged. With size 12 and pairs (A, 500) and (B, 600), A sits at x and B at
                // x + 8.
                double offset = 0;
                foreach (var tuple in tuppleData)
                {
                    TextElement textelm = new TextElement();
                    textelm.Text = tuple.Item1;
                    textelm.RotationAngle = (float)(double)args[2];
                    textelm.PdfFontDescriptor = new PdfFontDescriptor(((Font)args[3]).Name, ((Font)args[3]).Size, ((Font)args[3]).Style);
                    textelm.Location = new PointF(((PointF)args[1]).X + (textelm.PdfFontDescriptor.Size/750) * (float)offset, ((PointF)args[1]).Y);
                    _textElements.Add(textelm);
                    offset += tuple.Item2;
                }
            }
            IsActive = true;
        }

        public override List<BasicDataObject> CreateObjects()
        {
            List<BasicDataObject> list = new List<BasicDataObject>();
            
            foreach (var group in _textElements)
            {
                OnObjectCreated(group);
            }

            IsActive = false;
            return list;
        }
    }
}
