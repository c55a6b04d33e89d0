/*
 * Writes page content into a PDFBox document through one shared instance. CreatePage adds a page
 * to Doc, BeginEdit opens a content stream on the page created last, the Add methods emit text,
 * lines, curves, polygons and images into it, and EndEdit closes it. Doc must be set before
 * CreatePage. The drawing methods need an open stream, while EndEdit and the marked-content
 * methods skip their work without one.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Text;
using java.awt.image;
using org.apache.pdfbox.cos;
using org.apache.pdfbox.pdmodel;
using org.apache.pdfbox.pdmodel.common;
using org.apache.pdfbox.pdmodel.documentinterchange.markedcontent;
using org.apache.pdfbox.pdmodel.font;
using org.apache.pdfbox.pdmodel.graphics;
using org.apache.pdfbox.pdmodel.graphics.image;
using org.apache.pdfbox.pdmodel.graphics.optionalcontent;
using org.apache.pdfbox.util;

namespace Fensarex.Pdf.PDFBox;

public class PageBuilder
{
	public enum DrawMode
	{
		No,
		Stroke,
		Fill
	}

	public enum PositionInPath
	{
		Alone,
		First,
		InBetween,
		Last
	}

	private PDPage _page;

	private PDPageContentStream _contentStream;

	private static PageBuilder Instance;

	public PDDocument Doc { get; set; }

	public static PageBuilder GetInstance()
	{
		if (Instance == null)
		{
			Instance = new PageBuilder();
		}
		return Instance;
	}

	public void CreatePage(SizeF size, int pageRotateAngle, float userUnit)
	{
		PDRectangle mediaBox = new PDRectangle(size.Width, size.Height);
		_page = new PDPage(mediaBox);
		_page.setUserUnit(userUnit);
		_page.setRotation(pageRotateAngle);
		Doc.addPage(_page);
	}

	public void BeginEdit()
	{
		_contentStream = new PDPageContentStream(Doc, _page);
	}

	public void EndEdit()
	{
		if (_contentStream != null)
		{
			_contentStream.close();
		}
	}

	public void AddTextToPage(string text, PDFont pdFont, float fontSize, Color textColor, PointF position, PointF rotationCenter, float rotationDeg, bool showAsItalic = false)
	{
		// Line breaks are dropped, so the whole string draws on one line, and each tab becomes
		// three spaces: "a\tb\r\n" becomes "a   b".
		text = text.Replace("\n", string.Empty).Replace("\r", string.Empty).Replace("\t", "   ");
		double rotationRad = rotationDeg * Math.PI / 180.0;
		_contentStream.beginText();
		_contentStream.setNonStrokingColor(textColor.R, textColor.G, textColor.B);
		_contentStream.setFont(pdFont, fontSize);
		_contentStream.newLineAtOffset(position.X, position.Y);
		if (showAsItalic)
		{
			_contentStream.setTextMatrix(Matrix.getRotateInstance(rotationRad, rotationCenter.X, rotationCenter.Y));
		}
		else
		{
			_contentStream.setTextMatrix(Matrix.getRotateInstance(rotationRad, rotationCenter.X, rotationCenter.Y));
		}
		try
		{
			// Fonts whose names start with one of these prefixes get every character remapped
			// before showText; all others receive the cleaned text unchanged.
			if (pdFont.getName().StartsWith("Wingding") || pdFont.getName().StartsWith("Webdings") || pdFont.getName().StartsWith("Technic") || pdFont.getName().StartsWith("SansSerif") || pdFont.getName().StartsWith("Symbol"))
			{
				StringBuilder stringBuilder = new StringBuilder();
				foreach (char c in text)
				{
					// Encoding.Unicode is little-endian, so each pair forms the code unit 240 *
					// 256 + low byte: 'A' (0x41) becomes U+F041, and a char above 0xFF keeps only
					// its low byte.
					byte[] buffer = new byte[2] { (byte)c, 240 };
					stringBuilder.Append(System.Text.Encoding.Unicode.GetString(buffer));
				}
				_contentStream.showText(stringBuilder.ToString());
			}
			else
			{
				_contentStream.showText(text);
			}
		}
		catch (Exception)
		{
			// If showText throws, the text is redrawn in Helvetica as one question mark per
			// character of the cleaned text, so "abc" shows as "???".
			StringBuilder questionMarks = new StringBuilder();
			PDFont fallbackFont = PDType1Font.HELVETICA;
			foreach (char c in text)
			{
				questionMarks.Append("?");
			}
			_contentStream.setFont(fallbackFont, fontSize);
			_contentStream.showText(questionMarks.ToString());
		}
		_contentStream.endText();
	}

	/// <summary>
	/// Splits at tabs and passes every piece the same position, rotation center and angle; "a\tb"
	/// makes two calls, for "a" and for "b".
	/// </summary>
	public void AddTextToPage__Experiment(string text, PDFont pdFont, float fontSize, Color textColor, PointF position, PointF rotationCenter, float rotationDeg)
	{
		foreach (string piece in text.Split('\t'))
		{
			AddSubTextToPage(piece, pdFont, fontSize, textColor, position, rotationCenter, rotationDeg);
		}
	}

	/// <summary>
	/// Same steps as AddTextToPage without the italic flag, so cleaning, remapping and the
	/// question-mark fallback all apply.
	/// </summary>
	public void AddSubTextToPage(string text, PDFont pdFont, float fontSize, Color textColor, PointF position, PointF rotationCenter, float rotationDeg)
	{
		text = text.Replace("\n", string.Empty).Replace("\r", string.Empty).Replace("\t", "   ");
		double rotationRad = rotationDeg * Math.PI / 180.0;
		_contentStream.beginText();
		_contentStream.setNonStrokingColor(textColor.R, textColor.G, textColor.B);
		_contentStream.setFont(pdFont, fontSize);
		_contentStream.newLineAtOffset(position.X, position.Y);
		_contentStream.setTextMatrix(Matrix.getRotateInstance(rotationRad, rotationCenter.X, rotationCenter.Y));
		try
		{
			if (pdFont.getName().StartsWith("Wingding") || pdFont.getName().StartsWith("Webdings") || pdFont.getName().StartsWith("Technic") || pdFont.getName().StartsWith("SansSerif") || pdFont.getName().StartsWith("Symbol"))
			{
				StringBuilder stringBuilder = new StringBuilder();
				foreach (char c in text)
				{
					byte[] buffer = new byte[2] { (byte)c, 240 };
					stringBuilder.Append(System.Text.Encoding.Unicode.GetString(buffer));
				}
				_contentStream.showText(stringBuilder.ToString());
			}
			else
			{
				_contentStream.showText(text);
			}
		}
		catch (Exception)
		{
			StringBuilder questionMarks = new StringBuilder();
			PDFont fallbackFont = PDType1Font.HELVETICA;
			foreach (char c in text)
			{
				questionMarks.Append("?");
			}
			_contentStream.setFont(fallbackFont, fontSize);
			_contentStream.showText(questionMarks.ToString());
		}
		_contentStream.endText();
	}

	public void AddLineToPage(PointF p0, PointF p1, float lineWidth, Color strokingColor, bool stroke = true)
	{
		// Width and color are set outside any save/restore pair, so they stay in force afterwards.
		// With stroke false the segment is left unpainted for the caller.
		_contentStream.setLineWidth(lineWidth);
		_contentStream.setStrokingColor(strokingColor.R, strokingColor.G, strokingColor.B);
		_contentStream.moveTo(p0.X, p0.Y);
		_contentStream.lineTo(p1.X, p1.Y);
		if (stroke)
		{
			_contentStream.stroke();
		}
	}

	public void AddPolyLineToPage(PointF[] points, float lineWidth, int lineCapStyle, Color strokingColor, bool stroke = true)
	{
		if (points.Length < 2)
		{
			throw new Exception("Not enougth points for create one polyline");
		}
		_contentStream.setLineWidth(lineWidth);
		_contentStream.setLineCapStyle(lineCapStyle);
		_contentStream.setStrokingColor(strokingColor.R, strokingColor.G, strokingColor.B);
		// Saving after width, cap and color are set means those settings survive the restore
		// below; the pair only brackets the segments.
		_contentStream.saveGraphicsState();
		// Each pair of neighboring points becomes its own moveTo/lineTo segment, so three points
		// give two segments and, with stroke on, two stroke operators.
		for (int i = 0; i < points.Length - 1; i++)
		{
			_contentStream.moveTo(points[i].X, points[i].Y);
			_contentStream.lineTo(points[i + 1].X, points[i + 1].Y);
			if (stroke)
			{
				_contentStream.stroke();
			}
		}
		_contentStream.restoreGraphicsState();
	}

	/// <summary>
	/// Builds one path over several calls keyed by positionInPath. Alone and First set width and
	/// color, save the state and move to p0. Every call then appends a curve through p1 and p2 to
	/// p3, so p0 is ignored for InBetween and Last. Alone and Last optionally close the path, paint
	/// it (Fill uses even-odd) and restore. A three-curve path is First, InBetween, Last.
	/// </summary>
	public void AddCubicBezierCurveToPage(PointF p0, PointF p1, PointF p2, PointF p3, float lineWidth, Color strokingColor, Color fillColor, PositionInPath positionInPath, DrawMode drawMode, bool close)
	{
		if (positionInPath == PositionInPath.Alone || positionInPath == PositionInPath.First)
		{
			_contentStream.setLineWidth(lineWidth);
			if (drawMode == DrawMode.Stroke)
			{
				_contentStream.setStrokingColor(strokingColor.R, strokingColor.G, strokingColor.B);
			}
			else if (drawMode == DrawMode.Fill)
			{
				_contentStream.setNonStrokingColor(fillColor.R, fillColor.G, fillColor.B);
			}
			_contentStream.saveGraphicsState();
			_contentStream.moveTo(p0.X, p0.Y);
		}
		_contentStream.curveTo(p1.X, p1.Y, p2.X, p2.Y, p3.X, p3.Y);
		if (positionInPath == PositionInPath.Alone || positionInPath == PositionInPath.Last)
		{
			if (close)
			{
				_contentStream.closePath();
			}
			if (drawMode == DrawMode.Fill)
			{
				_contentStream.fillEvenOdd();
			}
			else if (drawMode == DrawMode.Stroke)
			{
				_contentStream.stroke();
			}
			_contentStream.restoreGraphicsState();
		}
	}

	/// <summary>
	/// Makes two passes over enmr, whose items must be PointF arrays: a fill pass, then Reset, then
	/// a stroke pass that outlines each array separately. subPolygonsCount must equal the item
	/// count, since FillPolygon fills only at index subPolygonsCount - 1.
	/// </summary>
	public void AddPolygonToPage(IEnumerator enmr, float lineWidth, Color strokingColor, Color fillColor, int subPolygonsCount)
	{
		// Only Color.Empty skips a pass; a transparent color built with FromArgb does not equal
		// it.
		if (fillColor != Color.Empty)
		{
			int num = 0;
			while (enmr.MoveNext())
			{
				FillPolygon((PointF[])enmr.Current, lineWidth, strokingColor, fillColor, num, subPolygonsCount);
				num++;
			}
		}
		enmr.Reset();
		if (strokingColor != Color.Empty)
		{
			while (enmr.MoveNext())
			{
				StrokePolygon((PointF[])enmr.Current, lineWidth, strokingColor, fillColor);
			}
		}
	}

	/// <summary>
	/// Index 0 sets the fill color and saves the state, and every call adds a closed subpath. The
	/// last index fills all of them at once with the even-odd rule, so an outer ring plus an inner
	/// ring leaves a hole. With a count of 1, a single call does every step.
	/// </summary>
	public void FillPolygon(PointF[] points, float lineWidth, Color strokingColor, Color fillColor, int subPolygonIndex, int count)
	{
		if (points.Length < 2)
		{
			throw new Exception("Not enougth points for create one polyline");
		}
		if (subPolygonIndex == 0)
		{
			if (fillColor != Color.Empty)
			{
				_contentStream.setNonStrokingColor(fillColor.R, fillColor.G, fillColor.B);
			}
			_contentStream.saveGraphicsState();
		}
		if (fillColor != Color.Empty)
		{
			for (int i = 0; i < points.Length; i++)
			{
				if (i == 0)
				{
					_contentStream.moveTo(points[0].X, points[0].Y);
				}
				else
				{
					_contentStream.lineTo(points[i].X, points[i].Y);
				}
			}
			_contentStream.closePath();
		}
		if (subPolygonIndex == count - 1)
		{
			_contentStream.fillEvenOdd();
			_contentStream.restoreGraphicsState();
		}
	}

	public void StrokePolygon(PointF[] points, float lineWidth, Color strokingColor, Color fillColor)
	{
		if (points.Length < 2)
		{
			throw new Exception("Not enougth points for create one polyline");
		}
		_contentStream.setLineWidth(lineWidth);
		if (strokingColor != Color.Empty)
		{
			_contentStream.setStrokingColor(strokingColor.R, strokingColor.G, strokingColor.B);
		}
		if (fillColor != Color.Empty)
		{
			_contentStream.setNonStrokingColor(fillColor.R, fillColor.G, fillColor.B);
		}
		_contentStream.saveGraphicsState();
		if (strokingColor != Color.Empty)
		{
			for (int i = 0; i < points.Length; i++)
			{
				if (i == 0)
				{
					_contentStream.moveTo(points[i].X, points[i].Y);
				}
				else
				{
					_contentStream.lineTo(points[i].X, points[i].Y);
				}
			}
			// closePath adds the edge back to the first point, so three points stroke a triangle
			// with three edges.
			_contentStream.closePath();
			_contentStream.stroke();
		}
		_contentStream.restoreGraphicsState();
	}

	/// <summary>
	/// Builds a lossless image XObject in Doc from the Bitmap, then draws it scaled to width by
	/// height with its lower-left corner at p.
	/// </summary>
	public void AddImageToPage(Bitmap img, PointF p, float width, float height)
	{
		BufferedImage image = new BufferedImage(img);
		PDImageXObject pDImageXObject = LosslessFactory.createFromImage(Doc, image);
		// PDF/A-1 does not allow soft masks, so with DocumentBuilder's PdfA1b setting on, the
		// SMask entry is removed and the image draws without its alpha mask.
		if (DocumentBuilder.GetInstance().StrakonPdfProperties.PdfA1b && pDImageXObject.getCOSObject() != null && pDImageXObject.getCOSObject().containsKey(COSName.SMASK))
		{
			COSBase dictionaryObject = pDImageXObject.getCOSObject().getDictionaryObject(COSName.SMASK);
			COSName keyForValue = pDImageXObject.getCOSObject().getKeyForValue(dictionaryObject);
			pDImageXObject.getCOSObject().removeItem(keyForValue);
		}
		_contentStream.drawXObject(pDImageXObject, p.X, p.Y, width, height);
	}

	public void AddU3dToPage()
	{
	}

	public void AddOptionalContentGroup(string name, PDOptionalContentGroup ocGr)
	{
	}

	/// <summary>
	/// Tags the following content with OC and the group, so everything drawn until
	/// EndMarkedContentSequence belongs to that optional content group; each begin needs a matching
	/// end.
	/// </summary>
	public void BeginMarkedContentSequence(PDOptionalContentGroup ocGr)
	{
		if (_contentStream != null)
		{
			_contentStream.beginMarkedContent(COSName.OC, ocGr);
		}
	}

	public void EndMarkedContentSequence()
	{
		if (_contentStream != null)
		{
			_contentStream.endMarkedContent();
		}
	}
}
