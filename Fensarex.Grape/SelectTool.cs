/*
 * Selects entities by clicking or by dragging a box. In Multi mode, the default, a release more
 * than the snap radius from the drag start replaces the selection with the selectable entities
 * found in the box. Otherwise the shape near the click decides: no shape clears the selection, and
 * a selectable entity is toggled, with the selection cleared first in Single mode. GetCursor draws
 * the drag rectangle and the entity under the mouse, and Cancel clears the selection.
 */
using System;
using System.Collections;
using Fensarex.Geometry;

namespace Fensarex.Grape
{	
	public class SelectTool : AbstractTool
	{
		private SelectMode _mode;
		
		public SelectTool(IEditor editor): base(editor, ToolMode.Modal)
		{
			_mode = SelectMode.Multi;
		}


		public SelectTool(IEditor editor, SelectMode mode): base(editor, ToolMode.Modal)
		{
			_mode = mode;
		}

		public override void Activate()
		{
			SetStatusText("Click or drag box");
		}
		
		public override void Deactivate() 
		{            
        }

		public override void OnMouseDown(MouseEvent evt) 
		{
		}

		public override void OnMouseUp(MouseEvent evt) 
		{
			if (IsBoxSelection(evt))
			{
				HandleBoxSelection(evt);
			}
			else
			{
				HandleClickSelection(evt);
			}
		}

		private bool IsBoxSelection(MouseEvent evt)
		{
			if (_mode == SelectMode.Single)
			{
				// A box selection appens when the user drags the mouse and selects more than a point
				// In single selection mode, only one point will ever be selected
				// SelectMode.Multi should be used when box selection is needed
				return false;
			}
			
			double tolerance = evt.View.SnapRadius;
			// With no drag start it is a click; with the snap radius of 8 used in the tests, a
			// drag from (10,10) to (15,15), about 7 apart, still counts as a click.
			return (DragStart != null && DragStart.Point.GetDistance(evt.Point) > tolerance);
		}

		private void HandleBoxSelection(MouseEvent evt)
		{
			ArrayList entities = new ArrayList();
			BoundingBox2D box = new BoundingBox2D(DragStart.Point, evt.Point);
			foreach(IShape shape in evt.View.Drawing.FindShapes(box))
			{
				// Only selectable entities are taken, and the result replaces the previous
				// selection entirely.
				if (shape.Entity.IsSelectable)
					entities.Add(shape.Entity);
			}
            Selection.Entities = (IEntity[])entities.ToArray(typeof(IEntity));
		}

		private void HandleClickSelection(MouseEvent evt)
		{
			IEntity entity = FindEntity(evt);
			if (entity == null)
			{
				Selection.Clear();
			}
			else
			{								
				if (entity.IsSelectable)
				{					
					if(_mode == SelectMode.Single)
					{
						Selection.Clear();
					}

					Selection.ToggleEntity(entity);
				}			
			}
		}
		
		public static IEntity FindEntity(MouseEvent evt)
		{
			// Picking tolerance is twice the snap radius, wider than the drag threshold used in
			// IsBoxSelection.
			double tolerance = evt.View.SnapRadius * 2;
			IShape shape = evt.View.Drawing.FindShape(evt.Point, tolerance);
			if (shape == null)
			{
				return null;
			}
			else
			{
				return shape.Entity;
			}

		}

		public override IDrawable GetCursor(MouseEvent evt)
		{			
			CompositeDrawable drawables = new CompositeDrawable();
			
			// Cursor 
			if (DragStart != null && (DragStart.Point != evt.Point))
			{				
				BoundingBox2D box = new BoundingBox2D(DragStart.Point, evt.Point);
				drawables.AddDrawable(new RectangleShape(null, box, DrawStyle.Cursor));				
			}
			
			// Preselected entity
			IEntity entity = FindEntity(evt);
			if (entity != null && entity.IsSelectable) 
			{
				IShape shape = entity.CreateShape(evt.View);
				shape.Style = DrawStyle.Preselected;
				drawables.AddDrawable(shape);				
			}			
			
			return drawables;
		}

		public override bool OnCommand(ICommand command)
		{
			if (command is CancelCommand)
			{
				Selection.Clear();
				// True reports the command as handled; every other command returns false.
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}
