/*
 * Checks toolbar state through the command registry: the running command's button is pushed and
 * named in the title, and Cancel returns to Select. Move and Delete are enabled only once
 * something is selected, and invoking a disabled command leaves Select active and reports an
 * error.
 */
using NUnit.Framework;

namespace Fensarex.Grape.Test
{
	[TestFixture] public class TestButtonStatus : SingleViewEditorTest
	{
		[Test] public void TestButtonOfCurrentCommandIsPushed()
		{
			// Line Command
			this.Command("Line");			
			this.CheckButtonIsPushed("Line");
			this.CheckButtonIsNotPushed("Polyline");
			this.CheckButtonIsNotPushed("Select");
		
			// Polyline Command
			this.Command("Polyline");
			this.CheckButtonIsNotPushed("Line");
			this.CheckButtonIsPushed("Polyline");
			this.CheckButtonIsNotPushed("Select");		
		}
		
		[Test] public void TestIDOfCurrentCommandIsTitleText()
		{
			this.Command("Line");
			this.CheckTitleText("Line");
			this.Command("Polyline");
			this.CheckTitleText("Polyline");
			this.Command("Cancel");
			this.CheckTitleText("Select");
		}
		
		[Test] public void TestSelectPushedIfInSelectMode()
		{
			this.CheckButtonIsPushed("Select");
			this.Command("Line");
			this.CheckButtonIsNotPushed("Select");
			this.Command("Cancel");
			this.CheckButtonIsPushed("Select");
		}
		
		[Test] public void TestMoveAndDeleteAreDisabledIfSelectionEmpty()
		{
			this.Command("Line");
			this.View.LeftMouseUp(10,10);
			this.View.LeftMouseUp(100,100);
			this.View.CheckGraphics("line 10 10 100 100\n");
			
			this.CheckButtonIsDisabled("Move");
			this.CheckButtonIsDisabled("Delete");
			
			this.Command("Select");
			// Clicking on the line's start point picks the line, since picking tolerance is twice
			// the snap radius.
			this.View.LeftMouseUp(10,10);
			this.View.CheckGraphics("line 10 10 100 100 (selected)\n");
			
			this.CheckButtonIsEnabled("Move");
			this.CheckButtonIsEnabled("Delete");
		}
		
		[Test] public void TestDisabledCommandCannotBeInvoked()
		{
			// With nothing selected Move is disabled, so the command is refused.
			this.Command("Move");
			this.CheckButtonIsNotPushed("Move");
			this.CheckButtonIsPushed("Select");
			this.CheckErrorMessage("Command Move is disabled!");
		}
	}
}
