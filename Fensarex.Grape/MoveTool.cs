/*
 * Moves the selected entities with two clicks. The first click hides them. The second translates
 * each one by the model-space difference between the clicks, rebuilds its shapes and restores its
 * selected status, then pops the tool. Meanwhile GetCursor shows cached cursor-styled copies
 * shifted by the mouse offset, and Deactivate restores the selected status in every case.
 */
namespace Fensarex.Grape
{
	using Fensarex.Geometry;

	public class MoveTool : AbstractTool
	{
		public MoveTool(IEditor editor): base(editor, ToolMode.Modal)
		{
		}

		public override void Activate()
		{
			SetStatusText("Enter move source point");
		}

		public override void OnMouseUp(MouseEvent evt)
		{			
			if (LastClick == null)
			{
				// Start move => hide selected entities until move ends,
				// otherwise entities would be visible under cursor.
				foreach(IEntity entity in Selection.Entities)
				{
					entity.Status = DrawStatus.Hidden;
				}
				SetStatusText("Enter move target point");
			}
			else
			{
				// End move
				Transformation3D tr = Transformation3D.Translation(evt.ModelPoint - LastClick.ModelPoint);
				foreach(IEntity entity in Selection.Entities)
				{
					entity.Transform(tr);					
					Editor.UpdateShapes(entity);
					entity.Status = DrawStatus.Selected;
				}
				Editor.PopTool();					
			}
		}

		public override void Deactivate()
		{
			foreach(IEntity entity in Selection.Entities)
			{
				entity.Status = DrawStatus.Selected;
			}
			Editor.Invalidate();
		}
		
		/// <summary>
		/// Built on first use and then reused for the tool's lifetime.
		/// </summary>
		private IDrawable _shapeChache = null;
		
		private IDrawable ClonedSelectionShapes()
		{
			if (_shapeChache != null)
			{
				return _shapeChache;
			}
			CompositeDrawable drawables = new CompositeDrawable();
			foreach(IEntity entity in Selection.Entities)
			{
				IShape shape = entity.CreateShape(Editor.ActiveView);			
				shape.Style = DrawStyle.Cursor;
				shape.Entity = null;
				drawables.AddDrawable(shape);
			}			
			_shapeChache = drawables;
			return drawables;
		}

		public override IDrawable GetCursor(MouseEvent evt)
		{
			if (LastClick != null)
			{
				// Offset in drawing coordinates: a first click at (10,10) and the mouse at (15,12)
				// shift the copies by (5,2).
				Transformation2D tr = Transformation2D.Translation(evt.Point - LastClick.Point);		
				return new TransformingDrawableDecorator(ClonedSelectionShapes(), tr);
			}
			return null;
		}
	}
}
