/*
 * Drives zoom and pan commands through the editor, drawing lines with mouse clicks and comparing
 * the view's graphics text. The expected numbers fit a 300 by 200 display that starts unscaled.
 * ZoomWindow reads its two clicks as opposite corners of the window.
 */
using NUnit.Framework;
using Fensarex.Geometry;

namespace Fensarex.Grape.Test
{
  [TestFixture]
  public class TestZoomAndPanCommands : SingleViewEditorTest
  {
    [Test]
    public void TestZoomWindow()
    {
      Command("Line");
      View.LeftMouseUp(10, 20);
      View.LeftMouseUp(40, 40);
      Command("Select");
      View.CheckGraphics("line 10 20 40 40\n");
      // The 30 by 20 window scales by 10, so the line fills the whole 300 by 200 display.
      Command("ZoomWindow");
    
      View.LeftMouseUp(10, 20);
      View.LeftMouseUp(40, 40);
      View.CheckGraphics("line 0 0 300 200\n");

      // These corners are in current display units: a 150 by 100 window doubles the scale again.
      Command("ZoomWindow");
      View.LeftMouseUp(0, 0);
      View.LeftMouseUp(150, 100);
      View.CheckGraphics("line 0 0 600 400\n");
    }

    [Test]
    public void TestZoomWindowOnEmptyView()
    {
      Command("ZoomWindow");
      View.LeftMouseUp(10, 20);
      View.LeftMouseUp(40, 40);
      View.CheckGraphics("");
    }

    [Test]
    public void TestZoomWindowCursor()
    {
      Command("ZoomWindow");
      View.LeftMouseUp(10, 20);
      View.MouseMove(40, 40);
      View.CheckGraphics("rect 10 20 40 40 (cursor)\n");
    }

    [Test]
    public void TestZoomWindowIsTransparent()
    {
      Command("Line");
      View.LeftMouseUp(10, 20);
      Command("ZoomWindow");
      View.LeftMouseUp(10, 20);
      View.LeftMouseUp(40, 40);
      // After the zoom, display (300,200) maps back to drawing (40,40), finishing the line begun
      // before ZoomWindow.
      View.LeftMouseUp(300, 200);
      View.CheckGraphics("line 0 0 300 200\n");
    }

    [Test]
    public void TestPan()
    {
      Command("Line");
      View.LeftMouseUp(100, 100);
      View.LeftMouseUp(200, 200);
      View.CheckGraphics("line 100 100 200 200\n");
      // Each pan step moves a tenth of the display: 30 across or 20 vertically.
      Command("PanRight");
      View.CheckGraphics("line 130 100 230 200\n");
      Command("PanUp");
      View.CheckGraphics("line 130 120 230 220\n");
      Command("PanLeft");
      View.CheckGraphics("line 100 120 200 220\n");
      Command("PanDown");
      View.CheckGraphics("line 100 100 200 200\n");
    }

    [Test]
    public void TestZoomPlusMinus()
    {
      Command("Line");
      View.LeftMouseUp(100, 100);
      View.LeftMouseUp(200, 200);
      View.CheckGraphics("line 100 100 200 200\n");
      // This scales by 0.8 about the centre (150,100): x 100 becomes 150-50*0.8=110, and y 200
      // becomes 180.
      Command("ZoomMinus");
      View.CheckGraphics("line 110 100 190 180\n");
      Command("ZoomPlus");
      View.CheckGraphics("line 100 100 200 200\n");
    }

    [Test]
    public void TestZoomToFitVerticalLine()
    {
      Command("Line");
      View.LeftMouseUp(0,0);
      View.LeftMouseUp(10, 0);
      Command("ZoomToFit");
      // The 10-unit line spans 250 of 300, matching a 25-unit margin on each side, centred at y
      // 100.
      View.CheckGraphics("line 25 100 275 100\n");
    }

    [Test]
    public void TestZoomToFitHorizontalLine()
    {
      Command("Line");
      View.LeftMouseUp(0, 0);
      View.LeftMouseUp(0, 10);
      Command("ZoomToFit");
      View.CheckGraphics("line 150 25 150 175\n");
    }

    [Test]
    public void ZoomToFitDiagonalLine()
    {
      Command("Line");
      View.LeftMouseUp(0, 0);
      View.LeftMouseUp(10, 10);
      Command("ZoomToFit");
      // Height limits the square to 150 of 200, so x is centred from 75 to 225.
      View.CheckGraphics("line 75 25 225 175\n");
    }
  }
}
