/*
 * Tracks the grip points of the selected entities and lets the user drag one to edit geometry.
 * UpdateGripPoints rebuilds the model-space list, both at construction and through
 * HandleSelectionChanged. The 2D helpers project that list through the view and pick out two
 * grips: the preselected grip nearest the mouse and the selected grip stored by SetGripSelection.
 * GetCursor renders those states, and OnMouseUp applies the displacement from the selected grip to
 * every selected entity, then pops the tool.
 */
namespace Fensarex.Grape
{
	using System;
	using System.Collections;
	using Fensarex.Geometry;
	
	internal class GripTool : AbstractTool
	{
		private MouseEvent _gripSelection = null;
		private ArrayList _gripPoints = new ArrayList();

		public GripTool(IEditor editor) : base(editor, ToolMode.Modal)
		{			
			UpdateGripPoints();
		}

		public override void OnMouseUp(MouseEvent evt)
		{
			// Half the snap radius: a release closer than this to the selected grip counts as no
			// movement.
			double radius = evt.View.SnapRadius/2;
			if (_gripSelection.ModelPoint.GetDistance(evt.ModelPoint) < radius) 
			{
				// Input is the same as grip => cancel tool
				return;
			}
			// The grabbed grip is handed to the entities as a line through its model point along
			// the view direction, not as a single point.
			Line3D line = new Line3D(_gripSelection.ModelPoint, evt.View.ViewDirection);
			// Displacement in drawing coordinates with zero depth, then mapped to model space; a
			// grip at (10,10) and a release at (30,40) give (20,30,0) before the transform.
			Vector3D vector = new Vector3D(evt.Point.X - _gripSelection.Point.X, evt.Point.Y - _gripSelection.Point.Y, 0);
			vector = vector.Transform(evt.View.DrawingToModel); 
			foreach (IEntity entity in Selection.Entities) 
			{
				entity.MoveGripPoints(line, vector);							
			}
			Editor.PopTool();
		}

		public void UpdateGripPoints()
		{
			_gripPoints.Clear();
			foreach(IEntity entity in Selection.Entities)
			{
				Point3D[] points = entity.GetGripPoints();
				if (points != null)
				{
					// Entities may return null instead of an empty array; those add nothing.
					_gripPoints.AddRange(points);
				}
			}			
		}

		public void HandleSelectionChanged(object sender, SelectionChangedEventArgs args)
		{
			UpdateGripPoints();
		}

		public void SetGripSelection(MouseEvent evt)
		{
			// Snaps the grip selection to the nearest grip rather than the raw click; this must
			// run before _gripSelection is set, because GetPreselectedGripPoint2D returns null
			// once a grip is selected.
			Point2D p = GetPreselectedGripPoint2D(evt);										
			_gripSelection = new MouseEvent(p, evt.View);
		}

		public Point3D[] GetGripPoints()
		{						
			return (Point3D[])_gripPoints.ToArray(typeof(Point3D));
		}

		public Point2D[] GetGripPoints2D(IView view)
		{
			ArrayList points2D = new ArrayList();
			foreach(Point3D point in _gripPoints)
			{
				Point2D p = point.To2D(view.ModelToDrawing);
				// Grips from different entities that project to the same 2D point, judged by
				// Point2D equality, are kept once.
				if (!points2D.Contains(p))
				{
					points2D.Add(p);	
				}
			}
			return (Point2D[])points2D.ToArray(typeof(Point2D));
		}

		public Point2D[] GetNormalGripPoints2D(MouseEvent evt)
		{
			ArrayList normalPoints = new ArrayList();
			Point2D selected = GetSelectedGripPoint2D(evt);
			Point2D preselected = GetPreselectedGripPoint2D(evt);			
			foreach(Point2D point in GetGripPoints2D(evt.View))
			{
				// Keeps every point when nothing is highlighted, otherwise drops the highlighted
				// one; preselected is null whenever a grip is selected, so at most one of the last
				// two clauses can apply.
				if ( ((selected == null) && (preselected == null)) || 
						((selected != null) && (point != selected) ) || 
						((preselected != null) && (point != preselected) ) )
				{
					normalPoints.Add(point);
				}
			}
			return (Point2D[])normalPoints.ToArray(typeof(Point2D));
		}

		public Point2D GetPreselectedGripPoint2D(MouseEvent evt)
		{	
			if (GetSelectedGripPoint2D(evt) != null)
			{
				// Something is selected => do not return presel
				return null;
			}
			// Searches the projected grips for the one nearest the mouse within the view's snap
			// radius; callers test the result for null.
			PointFinder finder = new PointFinder(evt.View.SnapRadius);
			finder.SearchNearestPoint(GetGripPoints2D(evt.View), evt.Point);
			return finder.Result;
		}

		public Point2D GetSelectedGripPoint2D(MouseEvent evt)
		{
			if (_gripSelection != null)
			{
				return _gripSelection.Point;
			}
			else
			{
				return null;
			}
		}

		public override IDrawable GetCursor(MouseEvent evt)
		{
			// Layers are added in order: normal grips, then the preselected grip, then the
			// selected grip with a rubber-band line from it to the mouse.
			CompositeShape shape = new CompositeShape();			
			foreach(Point2D point in GetNormalGripPoints2D(evt))
			{
				shape.AddShape(new PointShape(null, point, DrawStyle.NormalGrip));
			}
			Point2D preselected = GetPreselectedGripPoint2D(evt);
			if (preselected != null)
			{				
				shape.AddShape(new PointShape(null, preselected, DrawStyle.PreselectedGrip));				
			}
			Point2D selected = GetSelectedGripPoint2D(evt);
			if (selected != null)
			{
				shape.AddShape(new PointShape(null, selected, DrawStyle.SelectedGrip));
				// No line when the mouse sits exactly on the selected grip, since the segment
				// would have zero length.
				if (evt.Point != selected)
				{					
					shape.AddShape(new LineShape(null, new Segment2D(selected, evt.Point), DrawStyle.Cursor));
				}
			}				
			return shape;
		}
    }
}
