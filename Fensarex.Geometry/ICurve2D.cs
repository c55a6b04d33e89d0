namespace Fensarex.Geometry
{
    /// <summary>
    /// @brief Defines a curve in 2D-space.
    /// </summary>
    public interface ICurve2D
    {
        /// <summary>
        /// Returns the points where this curve meets the given curve.
        /// </summary>
        Point2D[] GetIntersection(ICurve2D curve);
        /// <summary>
        /// Returns the vertices of the curve.
        /// </summary>
        Point2D[] GetVertices();
        /// <summary>
        /// Return the nearest point on the contour.
        /// If the input point is within the contour, the nearest point may be outside of the contour.
        /// </summary>
        Point2D GetNearestPoint(Point2D point);
    }
}
