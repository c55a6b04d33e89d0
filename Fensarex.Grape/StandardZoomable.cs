/*
 * Holds the 2D drawing-to-display transformation and its inverse. The inverse is recomputed on
 * each assignment, so DisplayToDrawing needs no setter of its own. The display size is mapped into
 * drawing coordinates to give the viewport.
 */
using Fensarex.Geometry;

namespace Fensarex.Grape
{
	public class StandardZoomable
	{
		private Transformation2D _transformation;
		private Transformation2D _inverseTransformation;
		private IntSize2D _displaySize;
		
		public StandardZoomable()
		{
			_transformation = _inverseTransformation = Transformation2D.Identity;
		}
		
		public virtual Transformation2D DrawingToDisplay 
		{ 
			set 
			{
				_transformation = value;
				_inverseTransformation = value.GetInverse();
			}
			get { return _transformation; }
		}

		public virtual Transformation2D DisplayToDrawing 
		{ 
			get { return _inverseTransformation; }
		}
		
		public IntSize2D DisplaySize
		{
			get { return _displaySize; }
			set { _displaySize = value; }
		}
		
		// In drawing-coordinates (so that it can be compared with shapes)
		public BoundingBox2D Viewport
		{
			get { return _displaySize.Transform(DisplayToDrawing); }
		}
	}
}
