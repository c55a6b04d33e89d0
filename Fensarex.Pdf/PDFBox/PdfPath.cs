/*
 * Records a path as a list of rectangle, polyline and cubic curve elements. Each element
 * constructor also appends its points, in order, to one flat list. Callers move with BeginSubPath,
 * extend the path with the Append methods, close it with CloseSubPath and clear it with Reset.
 * Each step updates the current point, which the next element starts from.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Fensarex.Pdf.PDFBox;

internal class PdfPath
{
	private class SubPathInfo
	{
		public PointF StartPoint { get; set; }

		public int StartIndex { get; set; }
	}

	/// <summary>
	/// Subclasses fill _points and keep PointsCount equal to its length; Points returns a copy.
	/// </summary>
	private abstract class PdfPathElement : IPdfPathElement
	{
		protected PdfPath _path;

		protected List<PointF> _points;

		public PointF[] Points => _points.ToArray();

		public int PointsCount { get; protected set; }

		public abstract PdfPathElementTypes ElementType { get; }

		public PdfPathElement(PdfPath path)
		{
			_path = path;
		}
	}

	/// <summary>
	/// Corners go round from Location: x=0, y=0, width 10, height 5 gives (0,0), (10,0), (10,5),
	/// (0,5), with no repeat of the first corner.
	/// </summary>
	private class PdfPeRectangle : PdfPathElement
	{
		public PointF Location { get; private set; }

		public SizeF Size { get; private set; }

		public override PdfPathElementTypes ElementType => PdfPathElementTypes.Rectangle;

		public PdfPeRectangle(PdfPath path, float x, float y, float width, float height)
			: base(path)
		{
			Location = new PointF(x, y);
			Size = new SizeF(width, height);
			_points = new List<PointF>();
			_points.Add(Location);
			_points.Add(new PointF(x + width, y));
			_points.Add(new PointF(x + width, y + height));
			_points.Add(new PointF(x, y + height));
			PointsCount = 4;
			_path._totalPoints.AddRange(_points);
		}
	}

	private class PdfPePolyLine : PdfPathElement
	{
		public PdfPePolyLine(PdfPath path, PointF p0, PointF p1)
			: base(path)
		{
			_points = new List<PointF>();
			_points.Add(p0);
			_points.Add(p1);
			PointsCount = 2;
			_path._totalPoints.AddRange(_points);
		}

		/// <summary>
		/// Mirrors the point into the owning path's flat list, so both counts stay equal.
		/// </summary>
		public void AddPoint(PointF p)
		{
			_points.Add(p);
			PointsCount++;
			_path._totalPoints.Add(p);
		}

		public override PdfPathElementTypes ElementType => PdfPathElementTypes.PolyLine;
	}

	/// <summary>
	/// Points are stored as start, first control, second control, end, so Points[0] is the start
	/// point.
	/// </summary>
	private class PdfPeCubicBezierCurve : PdfPathElement
	{
		public PointF Point0 { get; private set; }

		public PointF Point1 { get; private set; }

		public PointF Ctrl0 { get; private set; }

		public PointF Ctrl1 { get; private set; }

		public PdfPeCubicBezierCurve(PdfPath path, PointF p0, PointF ctrlP0, PointF ctrlP1, PointF p1)
			: base(path)
		{
			Point0 = p0;
			Point1 = p1;
			Ctrl0 = ctrlP0;
			Ctrl1 = ctrlP1;
			_points = new List<PointF>();
			_points.Add(Point0);
			_points.Add(Ctrl0);
			_points.Add(Ctrl1);
			_points.Add(Point1);
			PointsCount = 4;
			_path._totalPoints.AddRange(_points);
		}

		public override PdfPathElementTypes ElementType => PdfPathElementTypes.CubicBezierCurve;
	}

	public static bool RectangleAsPolyLine;

	public static bool CubicBezierCurveAsPolyLine;

	private List<IPdfPathElement> _pathElements;

	private List<PointF> _totalPoints;

	/// <summary>
	/// Always equals the count of _pathElements minus 1: each append adds one element and
	/// increments it, and Reset restores -1 with an empty list.
	/// </summary>
	private int _elementIndex = -1;

	/// <summary>
	/// -1 means the next straight line starts a new polyline; any other value lets the line extend
	/// the last element when that element is a polyline.
	/// </summary>
	private int _subPathStartIndex = -1;

	private PointF _currentPoint = PointF.Empty;

	public PointF CurrentPoint => _currentPoint;

	public PdfPath()
	{
		_pathElements = new List<IPdfPathElement>();
		_totalPoints = new List<PointF>();
		_elementIndex = -1;
		_subPathStartIndex = -1;
		_currentPoint = PointF.Empty;
	}

	public List<IPdfPathElement>.Enumerator GetPathElementsEnumerator()
	{
		return _pathElements.GetEnumerator();
	}

	/// <summary>
	/// Counts from each element's PointsCount.
	/// </summary>
	public int GetTotalPointsCount()
	{
		// Equals GetTotalPoints().Length, because every point added to an element is also added to
		// _totalPoints.
		int count = 0;
		foreach (PdfPath.PdfPathElement pathElement in _pathElements)
		{
			count += pathElement.PointsCount;
		}
		return count;
	}

	public PointF[] GetTotalPoints()
	{
		return _totalPoints.ToArray();
	}

	public void Reset()
	{
		_pathElements.Clear();
		_totalPoints.Clear();
		_elementIndex = -1;
		_subPathStartIndex = -1;
		_currentPoint = PointF.Empty;
	}

	/// <summary>
	/// Works only on the last element. A polyline gets its own first point appended, so (0,0),
	/// (5,0), (5,5) ends at (0,0) with four points. A curve gets a new line from its end back to
	/// its start. A rectangle or an undefined element is left alone, and so is an empty path.
	/// </summary>
	public void CloseSubPath()
	{
		if (_pathElements.Count <= _elementIndex || _elementIndex < 0)
		{
			return;
		}
		switch (_pathElements[_elementIndex].ElementType)
		{
		default:
			return;
		case PdfPathElementTypes.PolyLine:
			(_pathElements[_elementIndex] as PdfPePolyLine).AddPoint(_pathElements[_elementIndex].Points[0]);
			return;
		case PdfPathElementTypes.Rectangle:
		case PdfPathElementTypes.NotDefined:
			return;
		case PdfPathElementTypes.CubicBezierCurve:
			break;
		}
		AppendStraightLine(_pathElements[_elementIndex].Points[0].X, _pathElements[_elementIndex].Points[0].Y);
	}

	public void ClosePath()
	{
	}

	/// <summary>
	/// Creates no element; it only moves the current point and makes the next straight line start a
	/// fresh polyline there.
	/// </summary>
	public void BeginSubPath(float x, float y)
	{
		_currentPoint = new PointF(x, y);
		_subPathStartIndex = -1;
	}

	public void AppendRectangle(float x, float y, float width, float height)
	{
		PdfPeRectangle pPElement = new PdfPeRectangle(this, x, y, width, height);
		_pathElements.Add(pPElement);
		_elementIndex++;
		// The current point stays at Location, and since the last element is not a polyline, a
		// following line starts a new polyline from (x, y).
		_currentPoint = pPElement.Location;
		_subPathStartIndex = _elementIndex;
	}

	public void AppendStraightLine(float x, float y)
	{
		if (_subPathStartIndex == -1)
		{
			PdfPePolyLine pdfPePolyLine = new PdfPePolyLine(this, _currentPoint, new PointF(x, y));
			_pathElements.Add(pdfPePolyLine);
			_elementIndex++;
			_subPathStartIndex = _elementIndex;
			_currentPoint = pdfPePolyLine.Points[1];
		}
		else if (_subPathStartIndex >= 0 && _pathElements[_elementIndex] is PdfPePolyLine)
		{
			PointF p = new PointF(x, y);
			(_pathElements[_elementIndex] as PdfPePolyLine).AddPoint(p);
			_currentPoint = p;
		}
		else
		{
			// This polyline is added to the element list, and its two points enter the total
			// points list.
			PdfPePolyLine pdfPePolyLine2 = new PdfPePolyLine(this, _currentPoint, new PointF(x, y));
			_pathElements.Add(pdfPePolyLine2);
			// _subPathStartIndex is left unchanged, yet a further line still extends this polyline
			// because the middle branch checks only the type of the last element.
			_elementIndex++;
			_currentPoint = pdfPePolyLine2.Points[1];
		}
	}

	/// <summary>
	/// Both branches append the same curve from the current point. Neither sets a sub-path start,
	/// so a line drawn after any curve begins a new polyline.
	/// </summary>
	public void AppendCubicBezierCurveC(float x1, float y1, float x2, float y2, float x3, float y3)
	{
		if (_subPathStartIndex == -1)
		{
			PdfPeCubicBezierCurve pdfPeCubicBezierCurve = new PdfPeCubicBezierCurve(this, _currentPoint, new PointF(x1, y1), new PointF(x2, y2), new PointF(x3, y3));
			_pathElements.Add(pdfPeCubicBezierCurve);
			_elementIndex++;
			_subPathStartIndex = -1;
			_currentPoint = pdfPeCubicBezierCurve.Point1;
			return;
		}
		PdfPeCubicBezierCurve pdfPeCubicBezierCurve2 = new PdfPeCubicBezierCurve(this, _currentPoint, new PointF(x1, y1), new PointF(x2, y2), new PointF(x3, y3));
		_pathElements.Add(pdfPeCubicBezierCurve2);
		_elementIndex++;
		_currentPoint = pdfPeCubicBezierCurve2.Point1;
	}

	/// <summary>
	/// The first control point is the current point itself.
	/// </summary>
	public void AppendCubicBezierCurveV(float x2, float y2, float x3, float y3)
	{
		if (_subPathStartIndex == -1)
		{
			PdfPeCubicBezierCurve pdfPeCubicBezierCurve = new PdfPeCubicBezierCurve(this, _currentPoint, _currentPoint, new PointF(x2, y2), new PointF(x3, y3));
			_pathElements.Add(pdfPeCubicBezierCurve);
			_elementIndex++;
			_subPathStartIndex = -1;
			_currentPoint = pdfPeCubicBezierCurve.Point1;
			return;
		}
		PdfPeCubicBezierCurve pdfPeCubicBezierCurve2 = new PdfPeCubicBezierCurve(this, _currentPoint, _currentPoint, new PointF(x2, y2), new PointF(x3, y3));
		_pathElements.Add(pdfPeCubicBezierCurve2);
		_elementIndex++;
		_currentPoint = pdfPeCubicBezierCurve2.Point1;
	}

	/// <summary>
	/// The second control point is the end point (x3, y3).
	/// </summary>
	public void AppendCubicBezierCurveY(float x1, float y1, float x3, float y3)
	{
		if (_subPathStartIndex == -1)
		{
			PdfPeCubicBezierCurve pdfPeCubicBezierCurve = new PdfPeCubicBezierCurve(this, _currentPoint, new PointF(x1, y1), new PointF(x3, y3), new PointF(x3, y3));
			_pathElements.Add(pdfPeCubicBezierCurve);
			_elementIndex++;
			_subPathStartIndex = -1;
			_currentPoint = pdfPeCubicBezierCurve.Point1;
			return;
		}
		PdfPeCubicBezierCurve pdfPeCubicBezierCurve2 = new PdfPeCubicBezierCurve(this, _currentPoint, new PointF(x1, y1), new PointF(x3, y3), new PointF(x3, y3));
		_pathElements.Add(pdfPeCubicBezierCurve2);
		_elementIndex++;
		_currentPoint = pdfPeCubicBezierCurve2.Point1;
	}
}
