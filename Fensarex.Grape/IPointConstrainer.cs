using Fensarex.Geometry;

namespace Fensarex.Grape
{
  /// <summary>
  /// Declares a filter that rewrites mouse events, supplies a cursor and keeps a reference point.
  /// </summary>
  public interface IPointConstrainer
  {
    MouseEvent Apply(MouseEvent evt);
    IDrawable GetCursor(MouseEvent evt);
    Point3D ReferencePoint {get; set;}
  }
}
