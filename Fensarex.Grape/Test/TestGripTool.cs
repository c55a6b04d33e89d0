/*
 * Checks that dragging a grip in a view drawn at twice model size moves the entity by the model
 * distance: the 20-unit drag between drawing x=20 and x=40 is 10 model units, so the line's end at
 * 10 moves to 20.
 */
using NUnit.Framework;
using Fensarex.Geometry;

namespace Fensarex.Grape.Test
{
	[TestFixture] public class TestGripTool : SingleViewEditorTest
	{
		[Test] public void DraggedGripMovesByTheModelDistanceInAScaledView()
		{
			// The drawing shows the model at twice its size.
			View.ModelToDrawing = Transformation3D.Scaling(2);
			LineEntity line = new LineEntity(Editor, new Segment3D(new Point3D(0, 0, 0), new Point3D(10, 0, 0)), DrawStyle.Normal);
			Editor.Selection.Entities = new IEntity[] {line};
			GripTool tool = new GripTool(Editor);
			tool.SetGripSelection(new MouseEvent(new Point2D(20, 0), View));
			tool.OnMouseUp(new MouseEvent(new Point2D(40, 0), View));
			Assert.AreEqual(new Point3D(20, 0, 0), line.GetGripPoints()[1]);
		}
	}
}
