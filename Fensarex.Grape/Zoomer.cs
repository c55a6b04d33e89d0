namespace Fensarex.Grape
{
	using Fensarex.Geometry;

	/// <summary>
	/// Changes a projection's DrawingToDisplay. Each set goes through the property, so the
	/// projection's own setter runs every time.
	/// </summary>
	public class Zoomer
	{		
		private IDrawingProjection _zoomable;
    
		public Zoomer(IDrawingProjection view)
		{
			_zoomable = view;
		}

		// Pixels are stored as int, not as double
		public void Pan(int pixelsX, int pixelsY)
		{
			Vector2D v = new Vector2D(pixelsX, pixelsY);
            // The translation is applied after the current transform, so the shift is in display
            // pixels.
            _zoomable.DrawingToDisplay = Transformation2D.Translation(v) * _zoomable.DrawingToDisplay;
        }

        public void PanRelativeToViewSize(double widthFactor, double heightFactor)
        {
			IntSize2D displaySize = _zoomable.DisplaySize;
			// Takes fractions of the display size, truncated to whole pixels. For example, a width
			// of 300 times 0.5 gives 150.
			this.Pan( (int)(displaySize.Width * widthFactor), (int)(displaySize.Height * heightFactor) );
		}
    
		public void ZoomCenter(double factor)
		{
			// Scales about the viewport centre in drawing coordinates, which keeps that centre
			// fixed on screen.
			_zoomable.DrawingToDisplay = _zoomable.DrawingToDisplay * Transformation2D.Scaling(_zoomable.Viewport.Center, factor);
		}
	
		public void ZoomAt(int x, int y, double factor)
		{
			IntPoint2D screenPoint = new IntPoint2D(x,y);
			// The screen point is converted to drawing space so it stays under the cursor during
			// the zoom.
			Point2D drawingPoint = screenPoint.Transform( _zoomable.DisplayToDrawing );
			_zoomable.DrawingToDisplay = _zoomable.DrawingToDisplay * Transformation2D.Scaling(drawingPoint, factor);
		}
 	
		// Moves and zooms the display so that it will show exactly what box shows before the transformations     
		public void ZoomToFit(BoundingBox2D box, int pixelBorder)
		{
			// An empty box leaves the view unchanged.
			if (box.IsEmpty) 
			{
				return; // don't transform anything
			}
			
			// For example, a 300×200 display with a border of 25 gives a box from 25,25 to
			// 275,175.
			BoundingBox2D border = new BoundingBox2D(pixelBorder, pixelBorder,
											_zoomable.DisplaySize.Width - pixelBorder,
											_zoomable.DisplaySize.Height - pixelBorder);
			// The borders are in display coordinates so we need these in drawing coordinates
            BoundingBox2D viewport = border.Transform(_zoomable.DisplayToDrawing);
			_zoomable.DrawingToDisplay =
				_zoomable.DrawingToDisplay * Transformation2D.Fitting(viewport, box);
		}
    }
}
