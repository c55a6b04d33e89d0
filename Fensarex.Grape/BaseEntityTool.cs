using Fensarex.Geometry;
using Fensarex.Util;
using System.Collections;

namespace Fensarex.Grape
{
    /// <summary>
    /// Base implementation of a tool.
    /// Calls its activation method when pushed onto CommandStack.
    /// 
    /// </summary>
    public abstract class AbstractTool : ITool
    {
        MouseEvent _lastClick;

        MouseEvent _dragStart;

        IEditor _editor;

        ToolMode _mode;

        /// <summary>
        /// Starts at 1 and goes up after every mouse up, so during OnMouseUp it counts the clicks
        /// including the current one.
        /// </summary>
        int _clickCount = 1;

        public AbstractTool(IEditor editor, ToolMode mode)
        {
            _editor = editor;
            _mode = mode;
        }

        /// <summary>
        /// Called when user executes an ICommand.
        /// </summary>
        /// <param name="command">The executed command.</param>
        /// <returns>True if tool should be dropped after this call.</returns>
        public virtual bool OnCommand(ICommand command)
        {
            return false;
        }

        /// <summary>
        /// Handles the mouse pressed event.
        /// </summary>
        /// <param name="mouseEvent">Information about mouse activity.</param>
        void ITool.OnMouseDown(MouseEvent evt)
        {
            OnMouseDown(evt);
            // The drag start is set after the subclass handler runs, so OnMouseDown still sees the
            // previous value.
            _dragStart = evt;
        }

        /// <summary>
        /// Handles the mouse released event.
        /// </summary>
        /// <param name="mouseEvent">Information about mouse activity.</param>
        void ITool.OnMouseUp(MouseEvent evt)
        {
            OnMouseUp(evt);
            // LastClick is updated after OnMouseUp, so inside OnMouseUp it still holds the
            // previous click.
            _lastClick = evt;
            _dragStart = null;
            _clickCount ++;
            // Moving the reference point to each click lets the constrainer measure from the
            // latest picked point.
            Editor.PointConstrainer.ReferencePoint = evt.ModelPoint;
        }

        /// <summary>
        /// Handles the mouse move event.
        /// </summary>
        /// <param name="mouseEvent">Information about mouse activity.</param>
        void ITool.OnMouseMove(MouseEvent evt)
        {
            OnMouseMove(evt);
        }

        /// <summary>
        /// Mouse down associated with this tool was processed.
        /// </summary>
        /// <param name="mouseEvent">Information about mouse activity.</param>
        public virtual void OnMouseDown(MouseEvent evt)
        {
        }

        /// <summary>
        /// Mouse up associated with this tool was processed.
        /// </summary>
        /// <param name="mouseEvent">Information about mouse activity.</param>
        public virtual void OnMouseUp(MouseEvent evt)
        {
        }

        /// <summary>
        /// Mouse move associated with this tool was processed.
        /// </summary>
        /// <param name="mouseEvent">Information about mouse activity.</param>
        public virtual void OnMouseMove(MouseEvent evt)
        {
        }

        /// <summary>
        /// Called when tool is pushed onto command stack.
        /// Use this to activate your tool, that is e.g. to show a modal dialog box.
        /// </summary>
        public virtual void Activate()
        {
        }

        /// <summary>
        /// Called when tool is taken from command stack.
        /// Use this to deactivate your tool, e.g. to hide a modal dialog box.
        /// </summary>
        public virtual void Deactivate()
        {
        }

        /// <summary>
        /// Get the cursor this tool uses.
        /// </summary>
        /// <returns></returns>
        public virtual IDrawable GetCursor(MouseEvent evt)
        {
            return null;
        }

        /// <summary>
        /// The editor this tool is handling input for.
        /// </summary>
        public virtual IEditor Editor
        {
            get
            {
                return _editor;
            }
        }

        /// <summary>
        /// Our selection manager.
        /// </summary>
        /// <value>The selection manager.</value>
        public ISelection Selection
        {
            get
            {
                return _editor.Selection;
            }
        }

        /// <summary>
        /// Gets the mode of this tool.
        /// </summary>
        public virtual ToolMode Mode
        {
            get
            {
                return _mode;
            }
        }

        /// <summary>
        /// Gets the last click made with this tool.
        /// </summary>
        protected MouseEvent LastClick
        {
            get
            {
                return _lastClick;
            }
        }

        /// <summary>
        /// Gets or set the event that started the current drag.
        /// </summary>
        protected MouseEvent DragStart
        {
            get
            {
                return _dragStart;
            }
            set
            {
                _dragStart = value;
            }
        }

        protected int ClickCount
        {
            get
            {
                return _clickCount;
            }
        }

        protected void SetStatusText(string text)
        {
            if (Editor != null && Editor.MessageService != null)
            {
                Editor.MessageService.SetStatusText(text);
            }
        }
    }

    /// <summary>
    /// Base implementation for entity creation tools.
    /// </summary>
    public abstract class EntityCreationTool : AbstractTool
    {
        public EntityCreationTool(IEditor editor) : base(editor, ToolMode.Modal)
        {
        }

        public abstract IEntity CreateEntity(MouseEvent evt);

        public override IDrawable GetCursor(MouseEvent evt)
        {
            IEntity entity = CreateEntity(evt);
            if (entity == null)
            {
                return null;
            }

            IShape shape = entity.CreateShape(evt.View);
            if (shape == null)
            {
                return null;
            }

            // Setting the entity again matters for composite shapes, whose setter passes the
            // entity down to their children.
            shape.Style = DrawStyle.Cursor;
            shape.Entity = entity;
            return shape;
        }

        protected void AddEntityToModel(MouseEvent evt)
        {
            IEntity entity = CreateEntity(evt);
            if (entity != null)
            {
                this.Editor.Model.AddEntity(entity);
            }
        }
    }

    /// <summary>
    /// A tool that creates a line while clicking.
    /// </summary>
    public class LineTool : EntityCreationTool
    {
        public LineTool(IEditor editor) : base(editor)
        {
        }

        public override void Activate()
        {
            SetStatusText("Specify first point");
        }

        public override void OnMouseUp(MouseEvent evt)
        {
            SetStatusText("Specify next point");

            // The first click only sets the start. Every later click adds a segment from the
            // previous click, so lines chain.
            if (this.ClickCount > 1)
            {
                this.AddEntityToModel(evt);
            }
        }

        public override IEntity CreateEntity(MouseEvent evt)
        {
            // When the cursor is on the last click, no entity is made, so no zero-length line
            // appears.
            if (LastClick != null && LastClick.ModelPoint != evt.ModelPoint)
            {
                return new LineEntity(Editor, new Segment3D(LastClick.ModelPoint, evt.ModelPoint), DrawStyle.Normal);
            }
            return null;
        }
    }

    /// <summary>
    /// A tool that creates an infinite line.
    /// </summary>
    public class ConstructionLineTool : EntityCreationTool
    {
        public ConstructionLineTool(IEditor editor) : base(editor)
        {
        }

        public override void Activate()
        {
            SetStatusText("Specify point");
        }

        public override void OnMouseUp(MouseEvent evt)
        {
            // Clicks come in pairs: odd clicks set the start point and even clicks set the through
            // point.
            if (this.ClickCount % 2 == 0)
            {
                if (LastClick.Point != evt.Point)
                {
                    this.AddEntityToModel(evt);
                }
                else
                {
                    this.Editor.MessageService.ShowErrorMessage("Through point equals start point!");
                }
                SetStatusText("Specify through point");
            }
            else
            {
                SetStatusText("Specify through point");
            }
        }

        public override IEntity CreateEntity(MouseEvent evt)
        {
            // This compares view points, but the line is built from model points.
            if ((this.ClickCount % 2 == 0) && (LastClick != null) && (LastClick.Point != evt.Point))
            {
                return new InfiniteLineEntity(Editor, new Line3D(LastClick.ModelPoint, evt.ModelPoint), DrawStyle.Construction);
            }
            return null;
        }
    }

    public class PolylineTool : EntityCreationTool
    {
        protected ArrayList _points = new ArrayList();

        public PolylineTool(IEditor editor) : base(editor)
        {
        }

        public override bool OnCommand(ICommand command)
        {
            if (command is FinishCommand)
            {
                if (_points.Count >= 2)
                {
                    // With a null event no cursor point is added, so only the clicked points are
                    // used.
                    this.AddEntityToModel(null);
                }
                _points.Clear();
                // Returning true drops the tool even when too few points were clicked to make a
                // polyline.
                return true;
            }
            return false;
        }

        public override void OnMouseUp(MouseEvent evt)
        {
            _points.Add(evt.ModelPoint);
        }


        private Point3D[] GetPointsForEntity(MouseEvent evt)
        {
            if (_points.Count == 0)
            {
                return null;
            }

            ArrayList pointList = (ArrayList)_points.Clone();

            if (evt != null)
            {
                // The cursor point is added only when it differs from the last click, so there are
                // no repeated points at the end.
                if (((Point3D)_points[_points.Count - 1]) != evt.ModelPoint)
                {
                    pointList.Add(evt.ModelPoint);
                }
            }
            return (Point3D[])pointList.ToArray(typeof(Point3D));
        }

        public override IEntity CreateEntity(MouseEvent evt)
        {
            Point3D[] points = GetPointsForEntity(evt);

            if (points == null || points.Length < 2)
            {
                return null;
            }
            return new PolylineEntity(this.Editor, points, DrawStyle.Normal);
        }
    }


    /// <summary>
    /// A tool that zooms a region based on two clicks.
    /// </summary>
    public class ZoomWindowTool : AbstractTool
    {
        public ZoomWindowTool(IEditor editor) : base(editor, ToolMode.Transparent)
        {
        }

        public override void OnMouseUp(MouseEvent evt)
        {
            if (LastClick != null)
            {
                BoundingBox2D box = new BoundingBox2D(this.LastClick.Point, evt.Point);
                BoundingBox2D rect = evt.View.Viewport;

                // Multiplying onto the current view transform fits the dragged window into the
                // viewport.
                evt.View.DrawingToDisplay *= Transformation2D.Fitting(rect, box);

                // A transparent tool removes itself after one zoom.
                Editor.PopTool();
            }
        }

        public override IDrawable GetCursor(MouseEvent evt)
        {
            if (LastClick != null && LastClick.Point != evt.Point)
            {
                return new RectangleShape(null, new BoundingBox2D(LastClick.Point, evt.Point), DrawStyle.Cursor);
            }
            return null;
        }
    }
}
