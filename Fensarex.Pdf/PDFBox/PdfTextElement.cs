/*
 * Pairs one text string with its text matrix and an optional object list.
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace Fensarex.Pdf.PDFBox;

internal class PdfTextElement
{
	public string Txt { get; set; }

	public List<object> IGPs { get; set; }

	public Matrix Tm { get; set; }

	public PdfTextElement(string txt)
	{
		Txt = txt;
	}
}
