/*
 * Builds a StandardEditor with one TestedView that is both the active view and the only view,
 * sized 300 by 200 display pixels and 1200 by 800 screen pixels.
 */
using NUnit.Framework;
using Fensarex.Geometry;

namespace Fensarex.Grape.Test
{
	public class SingleViewEditorTest : GrapeTest
	{
		[SetUp] new public void SetUp()
		{
			base.SetUp();
		}
		
		// Template method
		protected override IEditor CreateEditor()
		{	
			IEditor editor = new StandardEditor();
			TestedView view = new TestedView(editor);
			view.DisplaySize = new IntSize2D(300, 200);
			view.ScreenSize = new IntSize2D(1200, 800);
			editor.ActiveView = view;
			editor.Views = new IView[] {view};
			return editor;
		}
		
		public TestedView View
		{
			get { return (TestedView)_editor.ActiveView; }
		}
	}
}
