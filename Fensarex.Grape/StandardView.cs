/*
 * Keeps a view's shapes and transforms and raises Invalidated when they change. It holds one shape
 * per entity in a composite drawing, rebuilt by UpdateShape, plus a cursor drawable. Draw paints
 * low-priority shapes, then high-priority ones, then the cursor. Setting ModelToDrawing,
 * DrawingToDisplay or Cursor, or zooming to fit, invalidates the whole view by passing a null
 * damage box.
 */
namespace Fensarex.Grape
{
	using Fensarex.Geometry;

	public class StandardView : StandardZoomable, IView
	{
	    public event InvalidatedEventHandler Invalidated;
	
		private IEditor _editor;
		private IntSize2D _screenSize;
			
		private ICompositeShape _drawing;
		private IDrawable _cursor;
		
		private Transformation3D _modelTransformation;
		private Transformation3D _inverseModelTransformation;
		private Direction3D _viewDirection;
		
		private string _name;
		
		public StandardView(IEditor editor)
		{
			_editor = editor;			
			_drawing = new CompositeShape();
			// Set through the property so the inverse and the view direction are computed as well.
			this.ModelToDrawing = Transformation3D.Identity;
		}
		
		public IEditor Editor
		{
			get { return _editor; }
		}
		
		public ICompositeShape Drawing
		{
			get { return _drawing; }
		}
			
		public double ScreenHeightInDrawingCoordinates
		{
			// Length of the screen height mapped into drawing space; with the identity
			// DisplayToDrawing and a screen 800 pixels high this is 800.
			get { return new Vector2D(0, _screenSize.Height).Transform(DisplayToDrawing).GetLength(); }
		}

		public double SnapRadius
		{
			// One percent of that height, so 800 gives a snap radius of 8.
			get { return this.ScreenHeightInDrawingCoordinates/100; }
		}
		
		public virtual void Invalidate(BoundingBox2D damage)
		{
			if (Invalidated != null)
			{
				Invalidated(this, new InvalidatedEventArgs(damage));
			}
		}
		
		private bool HasHighDrawPriority(IShape shape)
		{
			return shape.Style.Priority == DrawPriority.High;
		}
		
		private bool HasLowDrawPriority(IShape shape)		
		{
			return shape.Style.Priority == DrawPriority.Low;
		}
		
		public void Draw(IDisplay display)
		{	
			// Only shapes whose style priority is Low or High are drawn, and high-priority shapes,
			// then the cursor, end up on top.
			_drawing.Draw(display, new ShapePredicate(HasLowDrawPriority));
			_drawing.Draw(display, new ShapePredicate(HasHighDrawPriority));
			if (_cursor != null)
			{
				_cursor.Draw(display);
			}
		}
		
	    public IShape GetShape(IEntity entity)
		{
			// Linear scan returning the first shape whose Entity is this entity, or null.
			foreach(IShape shape in _drawing.GetShapes())
			{
				if (shape.Entity == entity)
				{
					return shape;
				}
			}
			return null;
		}

		public void UpdateShape(IEntity entity)
		{
			// Removing first keeps the entity from gaining a second shape.
			this.RemoveShape(entity);
			_drawing.AddShape(entity.CreateShape(this));
			Invalidate(null); // invalidate everything
		}

		public void RemoveShape(IEntity entity)
		{
			IShape shape = GetShape(entity);
			if (shape != null)
			{
				_drawing.RemoveShape(shape);
			}
		}

		public IntSize2D ScreenSize
		{
			set { _screenSize = value; }
			get { return _screenSize; }
		}

		public override Transformation2D DrawingToDisplay 
		{ 
			get { return base.DrawingToDisplay; }
			set 
			{ 
				base.DrawingToDisplay = value; 
				Invalidate(null);
			}
		}	

		public Transformation3D ModelToDrawing
		{
			get { return _modelTransformation; }
			set 	
			{ 
				_modelTransformation = value;
				// Inverse and view direction are cached here, so DrawingToModel and ViewDirection
				// stay in step with every assignment.
				_inverseModelTransformation = _modelTransformation.GetInverse();
				_viewDirection = Direction3D.Z.Transform(value);
				this.Invalidate(null);
			}
		}
		
		public Transformation3D DrawingToModel
		{ 
			get { return _inverseModelTransformation; }
		}
		
		public void ZoomToFit()
		{
			Zoomer zoomer = new Zoomer(this);
			// Fits the drawing's bounding box with a 25-pixel border.
			zoomer.ZoomToFit(_drawing.GetBoundingBox(), 25);
			this.Invalidate(null);
		}

		public Direction3D ViewDirection 
		{ 
			get { return _viewDirection; }
		}

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}
		
		public IDrawable Cursor
		{
			set 
			{ 
				_cursor = value;
				this.Invalidate(null); 
			}
			get { return _cursor; }
		}
	}
}
