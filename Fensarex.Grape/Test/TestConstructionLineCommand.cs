/*
 * Checks the two-click construction line command: its prompts, the error for identical points, and
 * the rubber-band cursor shown after the first click.
 */
using NUnit.Framework;

namespace Fensarex.Grape.Test
{
	[TestFixture] public class TestConstructionLineCommand : SingleViewEditorTest
	{
		[Test] public void CreatesConstructionLine()
		{
			this.Command("ConstructionLine");
			this.CheckStatusText("Specify point");
			this.View.LeftMouseUp(10,20);
			this.CheckStatusText("Specify through point");
			this.View.LeftMouseUp(10,30);
			// The line through (10,20) and (10,30) is vertical at x 10 and is expected across the
			// full 200-pixel display height.
			this.View.CheckGraphics("line 10 0 10 200 (construction)\n");				
		}

		[Test] public void YieldsErrorMessageOnTwoIdenticalPoints()
		{
			this.Command("ConstructionLine");
			this.CheckStatusText("Specify point");
			this.View.LeftMouseUp(10,20);
			this.CheckStatusText("Specify through point");
			this.View.LeftMouseUp(10,20);
			this.View.CheckGraphics("");
			this.CheckErrorMessage("Through point equals start point!");
		}
		
		[Test] public void ShowsCursor()
		{				
			this.Command("ConstructionLine");
			this.View.LeftMouseUp(10,20);
			this.View.MouseMove(10,30);
			this.View.CheckGraphics("line 10 0 10 200 (cursor)\n");
		}
	}
}
