/*
 * Checks Zoomer arithmetic directly on a view with a 300 by 200 display. Results are read by
 * mapping drawing points through DrawingToDisplay. Each test starts from a fresh view whose
 * mapping is identity, and repeated zoom calls multiply their factors.
 */
using NUnit.Framework;
using Fensarex.Geometry;


namespace Fensarex.Grape.Test
{
	[TestFixture]
	public class TestZoomer
	{
		StandardView _view;
		Zoomer _zoomer;

		[SetUp]
		public void SetUp()
		{
            _view = new TestedView(null);
            // This size sets the centre (150,100) for ZoomCenter and the extents used by relative
            // pans and ZoomToFit.
            _view.DisplaySize = new IntSize2D(300, 200);

            _zoomer = new Zoomer(_view);
		}

		[Test]
		public void Pan()
		{
			// Pan shifts in display units, so the drawing origin lands at (10,20).
			_zoomer.Pan(10, 20);
            Assert.AreEqual(new Point2D(10, 20), Point2D.Origin.Transform(_view.DrawingToDisplay));
		}

		[Test]
		public void PanRelativeToViewSize()
		{
			// Fractions of the display size: 0.25 of 300 and of 200 gives a shift of (75,50).
			_zoomer.PanRelativeToViewSize(0.25, 0.25);
            Assert.AreEqual(new Point2D(150/2, 100/2), Point2D.Origin.Transform(_view.DrawingToDisplay));
		}

		[Test]
		public void ZoomCenter()
		{
			// The centre stays fixed, so the origin goes to 150-2*150=-150 and 100-2*100=-100.
			_zoomer.ZoomCenter(2);
            Assert.AreEqual(new Point2D(-300/2, -200/2), Point2D.Origin.Transform(_view.DrawingToDisplay));
			_zoomer.ZoomCenter(2);
            // The total scale is now 4, so 150-4*150=-450; the two halvings then step back to
            // identity.
            Assert.AreEqual(new Point2D(-900/2, -600/2), Point2D.Origin.Transform(_view.DrawingToDisplay));
			_zoomer.ZoomCenter(0.5);
            Assert.AreEqual(new Point2D(-300/2, -200/2), Point2D.Origin.Transform(_view.DrawingToDisplay));
			_zoomer.ZoomCenter(0.5);
            Assert.AreEqual(Point2D.Origin, Point2D.Origin.Transform(_view.DrawingToDisplay));

		}

		[Test]
		public void ZoomAt()
		{
			// (10,20) stays fixed while the scale doubles, sending the origin to (10-20, 20-40).
			_zoomer.ZoomAt(10, 20, 2);
            Assert.AreEqual(new Point2D(10, 20), new Point2D(10, 20).Transform(_view.DrawingToDisplay));
            Assert.AreEqual(new Point2D(-20/2, -40/2), Point2D.Origin.Transform(_view.DrawingToDisplay));

            // Scale 4 about the same point puts the origin at (10-40, 20-80).
            _zoomer.ZoomAt(10, 20, 2);
            Assert.AreEqual(new Point2D(10, 20), new Point2D(10, 20).Transform(_view.DrawingToDisplay));
            Assert.AreEqual(new Point2D(-60/2, -120/2), Point2D.Origin.Transform(_view.DrawingToDisplay));
		}

		[Test]
		public void ZoomToFitWithoutBorder()
		{
			// An empty box and a zero-size box both leave the mapping as identity.
			_zoomer.ZoomToFit(BoundingBox2D.Empty, 0);
            Assert.AreEqual(new Point2D(0,0), Point2D.Origin.Transform(_view.DrawingToDisplay));
            Assert.AreEqual(new Point2D(1,1), new Point2D(1,1).Transform(_view.DrawingToDisplay));

            _zoomer.ZoomToFit(new BoundingBox2D(0,0,0,0), 0);
            Assert.AreEqual(new Point2D(0,0), Point2D.Origin.Transform(_view.DrawingToDisplay));
            Assert.AreEqual(new Point2D(1,1), new Point2D(1,1).Transform(_view.DrawingToDisplay));

            _zoomer.ZoomToFit(new BoundingBox2D(0,0,300,200), 0);
            Assert.AreEqual(new Point2D(0,0), Point2D.Origin.Transform(_view.DrawingToDisplay));
            Assert.AreEqual(new Point2D(1,1), new Point2D(1,1).Transform(_view.DrawingToDisplay));

            // A box half the display in each direction gives scale 2 about the origin.
            _zoomer.ZoomToFit(new BoundingBox2D(0,0,150,100), 0);
            Assert.AreEqual(new Point2D(0,0), Point2D.Origin.Transform(_view.DrawingToDisplay));
            Assert.AreEqual(new Point2D(2,2), new Point2D(1,1).Transform(_view.DrawingToDisplay));

            // At scale 2, the corner (150,100) maps to (0,0), so the origin lands at (-300,-200).
            _zoomer.ZoomToFit(new BoundingBox2D(150,100,300,200), 0);
            Assert.AreEqual(new Point2D(-300,-200), Point2D.Origin.Transform(_view.DrawingToDisplay));
            Assert.AreEqual(new Point2D(-298,-198), new Point2D(1,1).Transform(_view.DrawingToDisplay));

            // With zero height, the width alone gives scale 2, and y 0 is centred at 100.
            _zoomer.ZoomToFit(new BoundingBox2D(0,0,150,0), 0);
            Assert.AreEqual(new Point2D(0,100), Point2D.Origin.Transform(_view.DrawingToDisplay));
            Assert.AreEqual(new Point2D(2,102), new Point2D(1,1).Transform(_view.DrawingToDisplay));

            // With zero width, the height gives scale 2, and x 0 is centred at 150.
            _zoomer.ZoomToFit(new BoundingBox2D(0,0,0,100), 0);
            Assert.AreEqual(new Point2D(150,0), Point2D.Origin.Transform(_view.DrawingToDisplay));
            Assert.AreEqual(new Point2D(152,2), new Point2D(1,1).Transform(_view.DrawingToDisplay));
		}

		[Test]
		public void ZoomToFitWithBorder()
		{
            // A 50 border on each side leaves 200 by 100, so the scale is min(200/300,
            // 100/200)=0.5, with the box centre kept at (150,100).
            _zoomer.ZoomToFit(new BoundingBox2D(0,0,300,200), 50);
            Assert.AreEqual(new Point2D(75,50), Point2D.Origin.Transform(_view.DrawingToDisplay));
            Assert.AreEqual(new Point2D(225,150), new Point2D(300,200).Transform(_view.DrawingToDisplay));
		}

	}
}
