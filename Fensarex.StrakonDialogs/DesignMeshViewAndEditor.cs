/*
 * Shows design mesh bars as line entities in an editor view and keeps the view's selection in step
 * with registered grid editors. Each bar's entity is tagged with its DesignMeshData, so lookup,
 * selection, removal and redraw all find it by that tag. With no bent form, bars are drawn as
 * straight segments, and twin kinds get an offset second segment. With a bent form, each bar is
 * drawn as circles, each traced as an eight-chord polygon. UpdateBarView removes a bar's tagged
 * entities before drawing it again, and untagged outline and form lines are never removed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.Geometry;
using Fensarex.Grape;
using Fensarex.GrapeUI;
using DrawingColor = System.Drawing.Color;
using DrawingPoint = System.Drawing.Point;
using DrawingSize = System.Drawing.Size;

namespace Fensarex.StrakonDialogs
{
  internal class DesignMeshViewAndEditor : ViewControl
  {
    private IEditor _editor;
    private IView _view;
    private DesignMeshData _newBarData;
    /// <summary>
    /// When null, bars are drawn as segments; otherwise they are drawn as circle profiles on this
    /// form's leg.
    /// </summary>
    private BentMeshForm _bentBarForm;
    /// <summary>
    /// Grid editors told about selection changes in the view; SetCorrespondentGrid keeps each one
    /// in the list only once.
    /// </summary>
    private List<DesignMeshGridEditor> _listener;

    public DesignMeshViewAndEditor (int width, int height, int xLocation, int yLocation, BentMeshForm bentBarForm, DesignMeshData designMeshData)
      : base ()
    {
      _listener = new List<DesignMeshGridEditor> ();
      Visible = true;
      Size = new DrawingSize (width, height);
      Location = new DrawingPoint (xLocation, yLocation);
      BackColor = System.Drawing.Color.Azure;
       Anchor =  AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

      GotFocus += new EventHandler (_viewControl_GotFocus);
      LostFocus += new EventHandler (_viewControl_LostFocus);

      // Fills _editor and _view, so it must run before the selection handler below is attached to
      // _editor.
      SetupEditorAndView (this, out _editor, out _view);
      _editor.Selection.Changed += new SelectionChangedEventHandler (MainSelection_Changed);

      _newBarData = designMeshData;
      _bentBarForm = bentBarForm;
    }

    public void SetCorrespondentGrid (DesignMeshGridEditor gridEditor)
    {
        if (_listener.Contains(gridEditor)) return;
        _listener.Add (gridEditor);
    }

    public void RemoveCorrespondentGrid (DesignMeshGridEditor gridEditor)
    {
        if (_listener.Contains(gridEditor))
            _listener.Remove(gridEditor);

    }
    private void _viewControl_GotFocus (object sender, EventArgs e)
    {
    }

    private void _viewControl_LostFocus (object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Only the first newly selected entity is considered. A grid with no current row, or whose
    /// current row's Tag is the same object as the entity's tag, is not called.
    /// </summary>
    private void MainSelection_Changed (object sender, SelectionChangedEventArgs args)
    {
      IEntity [] newSelection = args.NewSelection;
      IEntity [] oldSelection = args.OldSelection;

      if (newSelection.Length > 0 && _listener.Count > 0)
      {
        foreach(DesignMeshGridEditor dg in _listener)
        {
          // begin of check entity and table
          if (dg.DesignMeshDataGridView.CurrentRow == null) continue;
          // Every selectable entity is expected to carry a DesignMeshData tag or null; any other
          // tag type makes this cast throw InvalidCastException.
          DesignMeshData b = (DesignMeshData)newSelection[0].Tag;
          if (b == null) continue;
          if (newSelection[0].Tag != dg.DesignMeshDataGridView.CurrentRow.Tag)
          {
            dg.SetSelectedBar(b);
          }
       }
      }

    }

    /// <summary>
    /// Reverse direction of MainSelection_Changed: a grid row choice selects the matching entity
    /// here. If no entity carries this bar, the current selection is left as it is.
    /// </summary>
    public void SetSelectedBar(DesignMeshData bar)
    {
      IEntity selectedEntity = SearchEntityForBarNumber(bar);
      if (selectedEntity == null)
        return;

        // Clearing first and then toggling leaves the bar's entity as the only selected one.
        _editor.Selection.Clear();
        _editor.Selection.ToggleEntity(selectedEntity);
    }

    private double GetRelativeDiameterToBoldDrawStyle(double diameter)
    {
      // Example: diameter 16 gives 16 * 0.1 * 0.375 * 2.5 = 1.5.
      return (diameter * 0.1) * (3.0 / 8.0) * 2.5;
    }

    private void AddLineEntityWithNumber(Point3D p1, Point3D p2, DrawStyle style, bool selectable)
    {

        IEntity entityWithNumber = new LineEntity(_editor, new Segment3D(p1, p2), style);
        entityWithNumber.IsSelectable = selectable;
        _editor.Model.AddEntity(entityWithNumber);
    }

    /// <summary>
    /// Several segments become one composite entity tagged with the bar, so they are selected as a
    /// unit; only the composite gets IsSelectable, not its parts. One segment becomes a plain line
    /// entity. An empty list makes segments[0] throw.
    /// </summary>
    public void AddLinesEntityWithNumber(DesignMeshData bar, List<Segment3D> segments, DrawStyle style, bool selectable)
    {
        if(segments == null)
            return;

        if (segments.Count > 1)
        {
            CompositeEntity entityWithNumber = new CompositeEntity(_editor);
            entityWithNumber.Tag = bar;
            foreach (Segment3D seg in segments)
            {
                IEntity part = new LineEntity(_editor, seg, style);
                entityWithNumber.AddEntity(part);
            }
            entityWithNumber.IsSelectable = selectable;
            _editor.Model.AddEntity(entityWithNumber);
        }
        else
        {
            IEntity entityWithNumber = new LineEntity(_editor, segments[0], style);
            if(bar != null)
                entityWithNumber.Tag = bar;
            entityWithNumber.IsSelectable = selectable;
            _editor.Model.AddEntity(entityWithNumber);
        }
        
    }

    /// <summary>
    /// Parts are appended to the composite already tagged with this bar, and the last match in the
    /// model wins. That entity must be a CompositeEntity or the cast throws. A null bar never
    /// matches, so it gets a new composite.
    /// </summary>
    public void AddCircleEntityWithNumber(DesignMeshData bar, List<Circle2D> circles, DrawStyle style, bool selectable)
    {
        if (circles == null)
            return;
        CompositeEntity entityWithNumber = null;
        IEntity[] entityArray = _editor.Model.GetEntities();
        for(int i=0; i < entityArray.Length;i++)
        {
            if (entityArray[i].Tag != null && entityArray[i].Tag == bar)
                entityWithNumber = (CompositeEntity)entityArray[i];
        }
        if(entityWithNumber == null)
             entityWithNumber = new CompositeEntity(_editor);
        entityWithNumber.Tag = bar;
        // Eight steps of PI/4 run from angle 0 to 2*PI, so the eighth chord ends where the first
        // began and each circle closes as an octagon.
        double angle = Math.PI / 4;
        foreach (Circle2D circle in circles)
        {
            Point2D firstPoint2D = circle.GetPoint(0);
            Point3D firstPoint = new Point3D(firstPoint2D.X, firstPoint2D.Y, 0);
            for (int i = 1; i < 9; ++i)
            {
                Point2D secondPoint2D = circle.GetPoint(angle * i);
                Point3D secondPoint = new Point3D(secondPoint2D.X, secondPoint2D.Y, 0);
                IEntity part = new LineEntity(_editor, new Segment3D(firstPoint, secondPoint), style);
                part.IsSelectable = selectable;
                entityWithNumber.AddEntity(part);
                firstPoint = secondPoint;
            }
        }
        _editor.Model.AddEntity(entityWithNumber);
    }

    /// <summary>
    /// Same lookup and tagging as AddCircleEntityWithNumber, but each arc is split into eight
    /// chords over its own sweep.
    /// </summary>
    public void AddArcEntityWithNumber(DesignMeshData bar, List<Arc2D> arcs, DrawStyle style, bool selectable)
    {
        if (arcs == null)
            return;
        CompositeEntity entityWithNumber = null;
        IEntity[] entityArray = _editor.Model.GetEntities();
        for (int i = 0; i < entityArray.Length; i++)
        {
            if (entityArray[i].Tag != null && entityArray[i].Tag == bar)
                entityWithNumber = (CompositeEntity)entityArray[i];
        }
        if (entityWithNumber == null)
            entityWithNumber = new CompositeEntity(_editor);
        entityWithNumber.Tag = bar;

        foreach (Arc2D arc in arcs)
        {
            // Example: source angle 0 and sweep PI/2 give steps of PI/8, and the last point lands
            // at PI/2, the arc's end.
            double angle = arc.SweepAngle / 8;
            Point2D firstPoint2D = arc.Circle.GetPoint(arc.SourceAngle);
            Point3D firstPoint = new Point3D(firstPoint2D.X, firstPoint2D.Y, 0);
            for (int i = 1; i < 9; ++i)
            {
                Point2D secondPoint2D = arc.Circle.GetPoint(arc.SourceAngle + angle * i);
                Point3D secondPoint = new Point3D(secondPoint2D.X, secondPoint2D.Y, 0);
                IEntity part = new LineEntity(_editor, new Segment3D(firstPoint, secondPoint), style);
                part.IsSelectable = selectable;
                entityWithNumber.AddEntity(part);
                firstPoint = secondPoint;
            }
        }
        _editor.Model.AddEntity(entityWithNumber);
    }

    /// <summary>
    /// Returns the first entity whose tag equals the bar, or null. This cast also throws if any
    /// entity's tag is not a DesignMeshData.
    /// </summary>
    private IEntity SearchEntityForBarNumber(DesignMeshData bar)
    {
      foreach (IEntity entity in _editor.Model.GetEntities())
      {
        if (entity.Tag != null && (DesignMeshData)entity.Tag == bar)
        {
          return entity;
        }
      }
      return null;
    }

    /// <summary>
    /// Each DrawBars call zooms to fit and pushes a single-select tool, so after this call two
    /// SelectTools have been pushed.
    /// </summary>
    public void DrawMesh(DesignMeshGridEditor mainDirectionGridEditor, DesignMeshGridEditor auxiliaryDirectionGridEditor)
    {
      DrawBars(mainDirectionGridEditor);
      DrawBars(auxiliaryDirectionGridEditor);
    }

    public void DrawBars(DesignMeshGridEditor directionGridEditor)
    {
      for (int i = 0; i < directionGridEditor.ListCount(); ++i)
      {
        DesignMeshData newBarData = directionGridEditor.GetBarFromList(i);
        if (newBarData != null)
        {
          if (_bentBarForm == null)
          {
            DrawSingleBar(newBarData);
          }
          else
          {
            DrawSingleBarProfile(newBarData);
          }
        }
      }
     // Zooming after the loop fits the view to every bar drawn from this grid together.
     _view.ZoomToFit();
     _editor.PushTool(new SelectTool(_editor, SelectMode.Single));
    }

    /// <summary>
    /// Removes only entities tagged with this grid's bars; outlines and bent form lines stay in
    /// place.
    /// </summary>
    public void ClearView(DesignMeshGridEditor directionGridEditor)
    {
      for (int i = 0; i < directionGridEditor.ListCount(); ++i)
      {
        DesignMeshData newBarData = directionGridEditor.GetBarFromList(i);
        if (newBarData != null)
        {
            RemoveEntitiesFromEditor(newBarData);
        }
      }
      _editor.UpdateShapes();
    }

    /// <summary>
    /// Unlike UpdateBarView, this adds entities without removing the ones already drawn for these
    /// bars.
    /// </summary>
    public void UpdateView(DesignMeshGridEditor directionGridEditor)
    {
      for (int i = 0; i < directionGridEditor.ListCount(); ++i)
      {
        DesignMeshData newBarData = directionGridEditor.GetBarFromList(i);
        if (newBarData != null)
        {
          if (_bentBarForm == null)
          {
            DrawSingleBar(newBarData);
          }
          else
          {
            DrawSingleBarProfile(newBarData);
          }
        }
      }
      _editor.UpdateShapes();
    }

    /// <summary>
    /// Draws the rectangle from the origin to (maxMain, maxAuxiliary) as four bold lines. They are
    /// unselectable and untagged, so RemoveEntitiesFromEditor never removes them.
    /// </summary>
    public void DrawMeshOutlines(double maxMainMeasurement, double maxAuxiliaryMeasurement)
    {
      IEntity line = new LineEntity(_editor, new Segment3D (new Point3D (0, 0, 0), new Point3D (maxMainMeasurement, 0, 0)), DrawStyle.Bold);
      line.IsSelectable = false;
      _editor.Model.AddEntity (line);

      line = new LineEntity(_editor, new Segment3D (new Point3D (maxMainMeasurement, 0, 0), new Point3D (maxMainMeasurement, maxAuxiliaryMeasurement, 0)), DrawStyle.Bold);
      line.IsSelectable = false;
      _editor.Model.AddEntity (line);

      line = new LineEntity(_editor, new Segment3D (new Point3D (maxMainMeasurement, maxAuxiliaryMeasurement, 0), new Point3D (0, maxAuxiliaryMeasurement, 0)), DrawStyle.Bold);
      line.IsSelectable = false;
      _editor.Model.AddEntity (line);

      line = new LineEntity(_editor, new Segment3D (new Point3D (0, maxAuxiliaryMeasurement, 0), new Point3D (0, 0, 0)), DrawStyle.Bold);
      line.IsSelectable = false;
      _editor.Model.AddEntity (line);

      _view.ZoomToFit ();
    }

    public void DrawUnwindedMesh(BentMeshForm bentBarForm)
    {

    }
    
    /// <summary>
    /// Each item's kind is chosen by whether its ToString text contains "Segment3D"; anything else
    /// is cast to Arc2D. Passing a null bar leaves the entities untagged and not selectable.
    /// </summary>
    public void DrawBentBarForm(BentMeshForm bentBarForm)
    {
      foreach(object obj in bentBarForm.GetFormBarRepresentation())
      {
        string name = obj.ToString();
        if (obj.ToString().Contains("Segment3D"))
        {
          List<Segment3D> segments = new List<Segment3D>();
          Segment3D seg = (Fensarex.Geometry.Segment3D)obj;
          segments.Add(seg);
          AddLinesEntityWithNumber(null, segments, DrawStyle.Bold, false);
        }
        else
        {
          List<Arc2D> arcs = new List<Arc2D>();
          Arc2D arc = (Fensarex.Geometry.Arc2D)obj;
          arcs.Add (arc);
          AddArcEntityWithNumber (null, arcs, DrawStyle.Bold, false);
        }
      }

    }

    /// <summary>
    /// Circles for a bar are appended to the composite already tagged with that bar, if there is
    /// one, and their parts stay selectable.
    /// </summary>
    public void DrawBarProfilesOnForm(BentMeshForm bentBarForm, DesignMeshGridEditor gridNonBent)
    {
      for (int i = 0; i < gridNonBent.ListCount (); ++i)
      {
        List<Circle2D> circles = bentBarForm.GetBarRepresentationOnLeg (gridNonBent.GetBarDataFromGrid (i));
        AddCircleEntityWithNumber (gridNonBent.GetBarDataFromGrid (i), circles, DrawStyle.Normal, true);
      }
    }

    private Segment3D MakeParallelBarSegment(Point3D firstPoint, Point3D secondPoint)
    {
        // The offset scales with the control's height, not the model: a height of 400 gives a
        // shift of 24 model units.
        double shift = (Height*0.06);
        Segment3D segment = new Segment3D(firstPoint, secondPoint);
        // Moves the whole segment sideways along its orthogonal direction, giving a parallel copy.
        Transformation3D trans = Transformation3D.Translation(segment.GetDirection().GetOrthogonal().ToVector()*shift);
        return segment.Transform(trans);
    }

    /// <summary>
    /// Needs at least one segment from GetBarToSegments. Twin and TwinInOne both add a parallel
    /// copy of the first segment, so those bars always end up as a composite entity.
    /// </summary>
    public void DrawSingleBar(DesignMeshData bar)
    {
        List<Segment3D> segments = bar.GetBarToSegments();
        if(bar.KindOfBar == DesignMeshData.KindOfBarEnum.Twin)
            segments.Add(MakeParallelBarSegment(segments[0].Source, segments[0].Target));
        if (bar.KindOfBar == DesignMeshData.KindOfBarEnum.TwinInOne)
            segments.Add(MakeParallelBarSegment(segments[0].Source, segments[0].Target));
        AddLinesEntityWithNumber (bar, segments, DrawStyle.Normal, true);
    }

    public void DrawSingleBarProfile(DesignMeshData bar)
    {
      List<Circle2D> circles = _bentBarForm.GetBarRepresentationOnLeg (bar);
      AddCircleEntityWithNumber (bar, circles, DrawStyle.Normal, true);
    }

    public void UpdateBarView(DesignMeshData bar)
    {
        // Returning here matters: RemoveEntitiesFromEditor(null) would remove every tagged entity,
        // not just this bar's.
        if (bar == null)
            return;
        RemoveEntitiesFromEditor(bar);
        if (_bentBarForm == null)
        {
            DrawSingleBar(bar);
        }
        else
        {
            DrawSingleBarProfile(bar);
        }
        _editor.UpdateShapes();
    }

    /// <summary>
    /// A null bar removes every tagged entity; otherwise only entities whose tag equals the bar are
    /// removed. Untagged entities are always kept.
    /// </summary>
    public void RemoveEntitiesFromEditor(DesignMeshData bar)
    {
        IEntity[] entityArray = _editor.Model.GetEntities();
        for (int i = 0; i < entityArray.Length; i++)
        {
            if (entityArray[i].Tag != null)
            {
                if(bar == null)
                    _editor.Model.RemoveEntity(entityArray[i]);
                else
                {
                    if(entityArray[i].Tag == bar)
                        _editor.Model.RemoveEntity(entityArray[i]);
                }
            }
        }
    }
  }
}
