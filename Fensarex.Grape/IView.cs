/*
 * Declares a view that maps model to drawing to display, and keeps a composite drawing whose
 * shapes it updates, removes and looks up by entity. It raises Invalidated for damaged areas,
 * holds a cursor and snap radius, and can zoom to fit.
 */
using Fensarex.Geometry;
namespace Fensarex.Grape
{
	public interface IView : IDrawingProjection, IModelProjection
	{
		string Name { get; set;}

		event InvalidatedEventHandler Invalidated;
		void Invalidate(BoundingBox2D damage);
		void Draw(IDisplay display);
    void UpdateShape(IEntity entity);
    void RemoveShape(IEntity entity);
    IShape GetShape(IEntity entity);
    
		IntSize2D ScreenSize { get; set;}
		double ScreenHeightInDrawingCoordinates {get;}
    double SnapRadius { get; }
    IDrawable Cursor { get; set; }
    IEditor Editor {get;}
    ICompositeShape Drawing { get; }
    void ZoomToFit();
	}
}
