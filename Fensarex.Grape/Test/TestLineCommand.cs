using NUnit.Framework;

namespace Fensarex.Grape.Test
{	
	[TestFixture] public class TestLineCommand : SingleViewEditorTest
	{
		[SetUp] new public void SetUp()
		{
			base.SetUp();
		}

		[Test] public void CreatesLineOnTwoClicks()
		{	
			Command("Line");
			CheckStatusText("Specify first point");
			View.LeftMouseUp(10,20);			
			CheckStatusText("Specify next point");
			View.LeftMouseUp(30,40);
			// The command stays active after a line, ready for the next point.
			CheckStatusText("Specify next point");			
			View.CheckGraphics("line 10 20 30 40\n");
		}

		[Test] public void CreatesTwoLinesOnThreeClicks()
		{
			Command("Line");
			View.LeftMouseUp(10,20);
			View.LeftMouseUp(30,40);
			View.LeftMouseUp(50,60);
			// Each click after the first chains a segment from the previous end point.
			View.CheckGraphics("line 10 20 30 40\nline 30 40 50 60\n");
		}

		[Test] public void IsModal()
		{				
			// Start a Line command, stop it
			Command("Line");
			// The second Line command discards the pending point of the first.
			View.LeftMouseUp(50,60);
        
			// Start another Line command
			Command("Line");
			View.LeftMouseUp(10,20);
			View.LeftMouseUp(30,40);
			
			// Only the second command yields a line!
			View.CheckGraphics("line 10 20 30 40\n");
		}

		[Test] public void YieldsNewStartPointOnRestart()
		{
			// First Line
			Command("Line");
			View.LeftMouseUp(10,20);
			View.LeftMouseUp(30,40);
			
			// Second Line
			Command("Line");
			View.LeftMouseUp(100,200);
			View.LeftMouseUp(300,400);
			
			View.CheckGraphics("line 10 20 30 40\nline 100 200 300 400\n");
		}

		[Test] public void ShowsCursorOnMouseMove()
		{				
			Command("Line");
			View.LeftMouseUp(10,20);
			// Show the cursor
			View.MouseMove(30,40);
			// The cursor preview is drawn from the last click to the mouse position.
			View.CheckGraphics("line 10 20 30 40 (cursor)\n");
			// Change the cursor
			View.MouseMove(50,40);
			View.CheckGraphics("line 10 20 50 40 (cursor)\n");
			// Clear the cursor when clicking again
			View.LeftMouseUp(30,40);
			// The click turns the preview into a real line and the cursor is cleared.
			View.CheckGraphics("line 10 20 30 40\n");
		}

		[Test] public void IgnoresIdenticalPoints()
		{
			Command("Line");
			View.LeftMouseUp(10,20);			
			// First point dublicated, no line yet
			View.LeftMouseUp(10,20);
			View.CheckGraphics("");
			
			View.LeftMouseUp(30,40);
			View.CheckGraphics("line 10 20 30 40\n");			
		}
	}
}
