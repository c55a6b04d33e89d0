/*
 * Declares the 3D transforms between model and drawing and the view direction.
 */
using Fensarex.Geometry;
namespace Fensarex.Grape
{
	public interface IModelProjection
	{
		Transformation3D ModelToDrawing {get; set;}
		Transformation3D DrawingToModel {get;}
	    Direction3D ViewDirection { get; }
	}
}
