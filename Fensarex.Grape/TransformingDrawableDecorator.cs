/*
 * Draws another drawable under an extra 2D transformation by temporarily multiplying the display's
 * DrawingToDisplay by it and restoring the saved value afterwards; the bounding box is transformed
 * the same way.
 */
namespace Fensarex.Grape
{
	using Fensarex.Geometry;

	public class TransformingDrawableDecorator : IDrawable
	{
		private IDrawable _drawable;
		private Transformation2D _transformation;

		public TransformingDrawableDecorator(IDrawable drawable, Transformation2D transformation)
		{
			_drawable = drawable;
			_transformation = transformation;
		}
		
		public void Draw(IDisplay display)
		{
			Transformation2D savedTransformation = display.DrawingToDisplay;
			display.DrawingToDisplay = display.DrawingToDisplay * _transformation;
			_drawable.Draw(display);
			display.DrawingToDisplay = savedTransformation;
		}
		
		public BoundingBox2D GetBoundingBox()
		{
			return _drawable.GetBoundingBox().Transform(_transformation);
		}
	}
}
