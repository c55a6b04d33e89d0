/*
 * Collects text strings, each stored with its text matrix and optional object list, along with the
 * group's location, rotation, font and font size.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using org.apache.pdfbox.pdmodel.font;

namespace Fensarex.Pdf.PDFBox;

internal class PdfTextDisplayGroup
{
	private List<PdfTextElement> _textElements = new List<PdfTextElement>();

	public int GroupIndex { get; set; }

	public PointF? Location { get; set; }

	public float RotationAngle { get; set; }

	public float FontSize { get; set; }

	public PDFont PDFont { get; set; }

	/// <summary>
	/// Clears location, rotation and elements but keeps GroupIndex, FontSize and PDFont.
	/// </summary>
	public void Reset()
	{
		Location = null;
		RotationAngle = 0f;
		_textElements.Clear();
	}

	public void AppendElement(string txt, Matrix tm, List<object> igps = null)
	{
		_textElements.Add(new PdfTextElement(txt)
		{
			Tm = tm,
			IGPs = igps
		});
	}

	public List<PdfTextElement>.Enumerator GetTextElementsEnumerator()
	{
		return _textElements.GetEnumerator();
	}

	public bool HasTextElements => _textElements.Count > 0;
}
