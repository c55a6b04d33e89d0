	/*
	 * Renders view primitives onto a System.Drawing Graphics, mapping each DrawStyle to a pen
	 * built once in the constructor. The base AbstractDisplay receives the view's
	 * drawing-to-display transform and size, and the overrides here only flip Y, since display
	 * coordinates grow upward while GDI+ rows grow downward. Brushes for filled grip points are
	 * created lazily from the matching pen's color. The instance owns its pens and brushes and
	 * must be disposed, as ViewControl does with a using block on each paint.
	 */
	using s = Fensarex.Geometry;
	using g = System.Drawing;
	using gd = System.Drawing.Drawing2D;
	using System;
	using System.Collections;
	using Fensarex.Geometry;
	using Fensarex.Grape;

	namespace Fensarex.GrapeUI
	{
		public class GraphicsDisplay : AbstractDisplay, IDisposable
		{
			private g::Graphics _graphics;
			private int _height;
			private Hashtable _pens = new Hashtable();
			private Hashtable _brushes = new Hashtable();
			
			public GraphicsDisplay(IView view, g::Graphics graphics)
				: base(view.DrawingToDisplay, view.DisplaySize)
			{
				_graphics = graphics;
				_height = view.DisplaySize.Height;
				_pens[DrawStyle.Normal] = new g::Pen(g::Color.Black);
				_pens[DrawStyle.Selected] = new g::Pen(g::Color.Red, 3);
				_pens[DrawStyle.Preselected] = new g::Pen(g::Color.Orange, 3);
				_pens[DrawStyle.Cursor] = new g::Pen(g::Color.Gray);
				_pens[DrawStyle.Marked] = new g::Pen(g::Color.Red, 3);
				_pens[DrawStyle.NormalGrip] = new g::Pen(g::Color.Blue);
				_pens[DrawStyle.SelectedGrip] = new g::Pen(g::Color.Red);
				_pens[DrawStyle.PreselectedGrip] = new g::Pen(g::Color.LightGreen);

				g::Pen pen = new g::Pen(g::Color.Orange);
				pen.DashStyle = gd::DashStyle.Dash;
				_pens[DrawStyle.Construction] = pen;
				pen = new g::Pen(g::Color.LightGray);
				pen.DashStyle = gd::DashStyle.Dash;
				_pens[DrawStyle.Undefined] = pen;
				pen = new g::Pen(g::Color.Black);
				pen.DashStyle = gd::DashStyle.Dash;
				_pens[DrawStyle.Pale] = pen;
				pen = new g::Pen(g::Color.Black, 3);
				_pens[DrawStyle.Bold] = pen;
				pen = new g::Pen(g::Color.Blue, 2);
				_pens[DrawStyle.ParametrizedEdge] = pen;
			}

			protected override void DrawLine(IntPoint2D p1, IntPoint2D p2, DrawStyle style)
			{
				// Y is flipped against the display height: with height 400, a point at Y=10 draws
				// at pixel row 390.
				_graphics.DrawLine(GetPen(style), p1.X, _height - p1.Y, p2.X, _height - p2.Y);
			}

			protected override void DrawRectangle(IntPoint2D p1, IntPoint2D p2, DrawStyle style)
			{
				// After flipping, the larger Y becomes the top edge in GDI+; width and height are
				// absolute differences, so the corners may arrive in any order.
				_graphics.DrawRectangle(GetPen(style), Math.Min(p1.X, p2.X), _height - Math.Max(p1.Y, p2.Y), Math.Abs(p1.X - p2.X), Math.Abs(p1.Y - p2.Y));
			}

			protected override void DrawPoint(IntPoint2D p, DrawStyle style)
			{
				// Points draw as a 6 by 6 square centred on p.
				IntPoint2D corner1 = new IntPoint2D(p.X-3, p.Y-3);
				IntPoint2D corner2 = new IntPoint2D(p.X+3, p.Y+3);
				g::Rectangle rect = new g::Rectangle(Math.Min(corner1.X, corner2.X), _height - Math.Max(corner1.Y, corner2.Y), Math.Abs(corner1.X - corner2.X), Math.Abs(corner1.Y - corner2.Y));
				if (IsFilledPoint(style))
				{
					_graphics.FillRectangle(GetBrush(style), rect);
				}
				else
				{
					_graphics.DrawRectangle(GetPen(style), rect);
				}
			}

			private bool IsFilledPoint(DrawStyle style)
			{
				return style == DrawStyle.NormalGrip || style == DrawStyle.SelectedGrip || style == DrawStyle.PreselectedGrip;
			}

			private g::Pen GetPen(DrawStyle style)
			{
				return (g::Pen) _pens[style];
			}

			private g::Brush GetBrush(DrawStyle style)
			{
				g::Pen pen = GetPen(style);
				// Each brush is created once per style and reused on later calls.
				if (!_brushes.Contains(style))
				{
					g::Brush brush = new g::SolidBrush(pen.Color);
					_brushes[style] = brush;
				}
				return (g::Brush) _brushes[style];
			}
			
			public void Dispose()
			{
				foreach (g::Pen pen in _pens.Values)
				{
					pen.Dispose();
				}
				foreach (g::Brush brush in _brushes.Values)
				{
					brush.Dispose();
				}
			}
		}
	}
