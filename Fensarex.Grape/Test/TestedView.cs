/*
 * Drives the editor with simulated mouse events in display pixels and records its drawing as text.
 * Every invalidation replaces the TestedDisplay and redraws the whole view, so Graphics holds just
 * the latest full frame, which CheckGraphics compares with the expected text.
 */
namespace Fensarex.Grape.Test
{
	using System;
	using System.Collections;
	using Fensarex.Geometry;
	using NUnit.Framework;

	public class TestedView : StandardView
	{
		private TestedDisplay _display;
		public bool ShowGripPoints;
		public bool ShowPreselected;
		public bool NormalizeGraphics = true;

		public TestedView(IEditor editor) : base(editor)
		{
			_display = new TestedDisplay(this);
		}
		
		public void LeftMouseDown(int x, int y)
		{
			this.Editor.OnMouseDown(CreateMouseEventArgs(x, y, null));
		}

		public void LeftMouseUp(int x, int y)
		{
			this.Editor.OnMouseUp(CreateMouseEventArgs(x, y, null));
		}

		public void LeftMouseUp(int x, int y, String key)
		{
			this.Editor.OnMouseUp(CreateMouseEventArgs(x, y, key));
		}		
  
		private MouseEvent CreateMouseEventArgs(int x, int y, String key)
		{
			Point2D p = new Point2D(x, y);
			// Pixel coordinates are mapped to drawing coordinates; the control flag is set only
			// when key equals GrapeTest.ControlKeyPressed.
			return new MouseEvent(p.Transform(this.DisplayToDrawing), this, key == GrapeTest.ControlKeyPressed);
		}
	
		public void MouseMove(int x, int y)
		{
			this.Editor.OnMouseMove(CreateMouseEventArgs(x, y, null));
		}
		
		public string SortLines(string text)
		{
			ArrayList lines = new ArrayList(text.Split('\n'));
			lines.Sort();
			// Sorting makes the comparison ignore drawing order; a trailing newline leaves an
			// empty line, which sorts first on both sides.
			return String.Join("\n", (string[])lines.ToArray(typeof(string)));
		}

		public void CheckGraphics(String expected)
		{
			String actual = this.Graphics;
			String e = expected;
			String a = actual;
			if (NormalizeGraphics)
			{
				a = SortLines(actual);
				e = SortLines(expected);
			}
			if (e != a)
			{
				// The failure message shows both texts unsorted.
				Assert.Fail(String.Format("\nexpected:\n{0}\nbut was:\n{1}", expected, actual));	
			}
		}
		
		public override void Invalidate(BoundingBox2D damage)
		{			
			_display = new TestedDisplay(this);
			Draw(_display);
		}

		public string Graphics
		{
			get { return _display.Graphics; }
		}
	}
}
