using Fensarex.Geometry;

namespace Fensarex.Grape
{
    // A view is a part of an editor that is responsible for drawing.
	public interface IView : IDrawingProjection, IModelProjection
    {
		/// <summary>
		/// All shapes drawn by this view, with at most one shape per entity.
		/// </summary>
		ICompositeShape Drawing 
		{ 
			get;
		}

		IShape GetShape(IEntity entity);

		void UpdateShape(IEntity entity);

		void RemoveShape(IEntity entity);
		
		/// <summary>
		/// Raised whenever part or all of the view needs redrawing.
		/// </summary>
		event InvalidatedEventHandler Invalidated;

		void Invalidate(BoundingBox2D damage);	
		
		/// <summary>
		/// The basis for SnapRadius, so snapping tolerances scale with zoom.
		/// </summary>
		double ScreenHeightInDrawingCoordinates { get;}
		
		double SnapRadius { get;}
		
		IEditor Editor { get; }
		IDrawable Cursor { get; set; }

		IntSize2D ScreenSize { get; set; }

		void Draw(IDisplay display);
		
		// The direction the camera looks
		Direction3D ViewDirection { get; }

		string Name {get; set;}
    }
    
    // The projection between display and drawing
	public interface IDrawingProjection : IDisplayProjection
    {
		Transformation2D DrawingToDisplay { get; set; }
		Transformation2D DisplayToDrawing { get; }
    }
    
    // The projection between drawing and model
    public interface IModelProjection
    {
		Transformation3D ModelToDrawing { get; set; }
		/// <summary>
		/// The inverse of ModelToDrawing, kept in step whenever that is set.
		/// </summary>
		Transformation3D DrawingToModel { get; }
        void ZoomToFit();
    }

	public delegate void InvalidatedEventHandler(object  sender, InvalidatedEventArgs e);
	
	/// <summary>
	/// Carries the damaged drawing-coordinate region of an Invalidated event.
	/// </summary>
	public class InvalidatedEventArgs
	{
		public InvalidatedEventArgs(BoundingBox2D damage)
		{
			_damage = damage;
		}
		
		// May be null => whole display invalidated.
		public BoundingBox2D Damage
		{
			get { return _damage; }
		}
	
		private BoundingBox2D _damage;
	}
}
