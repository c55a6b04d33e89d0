/*
 * Records draw calls as text instead of pixels: each line, rectangle or point becomes one line of
 * kind, coordinates and style in a buffer read through Graphics. Grip styles and the preselected
 * style are dropped unless the owning view enables them, so expected strings contain them only
 * when a test turns them on.
 */
namespace Fensarex.Grape.Test
{
	using System;
	using System.Text;
	using Fensarex.Geometry;

	public class TestedDisplay : AbstractDisplay
	{
		private TestedView _view;
		
		/// <summary>
		/// The display is fixed at 300 by 200 pixels and takes the view's current
		/// drawing-to-display transform.
		/// </summary>
		public TestedDisplay(TestedView view) : base(view.DrawingToDisplay, new IntSize2D(300, 200))
		{
			_view = view;
		}
		
		private StringBuilder _graphicsDump = new StringBuilder();

		protected override void DrawLine(IntPoint2D p1, IntPoint2D p2, DrawStyle style)
		{
			if (IsStyleShown(style))
			{
				_graphicsDump.Append(String.Format("line {0} {1} {2} {3}{4}\n", p1.X, p1.Y, p2.X, p2.Y, GetStyleInfo(style)));
			}
		}

		protected override void DrawRectangle(IntPoint2D p1, IntPoint2D p2, DrawStyle style)
		{
			if (IsStyleShown(style))
			{
				_graphicsDump.Append(String.Format("rect {0} {1} {2} {3}{4}\n", p1.X, p1.Y, p2.X, p2.Y, GetStyleInfo(style)));
			}
		}

		protected override void DrawPoint(IntPoint2D p, DrawStyle style)
		{
			if (IsStyleShown(style))
			{
				_graphicsDump.Append(String.Format("point {0} {1}{2}\n", p.X, p.Y, GetStyleInfo(style)));
			}
		}

		private bool IsStyleShown(DrawStyle style)
		{
			if (!_view.ShowGripPoints)
			{
				if (style == DrawStyle.NormalGrip || style == DrawStyle.PreselectedGrip || style == DrawStyle.SelectedGrip)
				{
					return false;
				}
			}
			if (!_view.ShowPreselected)
			{
				if (style == DrawStyle.Preselected)
				{
					return false;
				}
			}
			return true;
		}
		
		private static String GetStyleInfo(DrawStyle style)
		{
			// The style name is lower-cased; Normal gives no suffix, while Cursor, for example,
			// gives " (cursor)".
			String s = style.ToString().ToLower();
			if (s == "normal") 
			{
				return "";
			}
			return " (" + s + ")";
		}

		public String Graphics
		{
			get { return _graphicsDump.ToString(); }
		}
	}
}
