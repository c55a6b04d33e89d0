/*
 * NUnit fixtures that drive an editor through one view with scripted commands, mouse events, keys
 * and typed coordinates, then compare what the editor shows with expected text. Each fixture
 * inherits its helpers from SingleViewEditorTest: Command starts a tool by name, View simulates
 * the mouse, and CheckGraphics matches one line per drawn item, tagged with states such as
 * (selected), (cursor), (construction), (marked) or a grip state. Other checks compare the status
 * prompt, the error message or which tool button is pushed. The fixtures cover typed point input,
 * click and box selection, delete, move, grip editing, snapping and draw order.
 */
namespace Fensarex.Grape.Test{
	using NUnit.Framework;

	/// <summary>
	/// Typed "x,y" text is read as an offset from the latest point of the running command, and
	/// malformed text is rejected with a message.
	/// </summary>
	[TestFixture]  
	public class TestNumericalInput : SingleViewEditorTest
	{
		
		[Test]
		public void YieldsRelativeCoordinates()
		{
			// The click sets the first point at 10,20; "100,0" adds to it, giving 110,20. "0,200"
			// then adds to 110,20, not to the first click, giving 110,220, so offsets chain from
			// the most recent point.
			this.Command("Line");
			View.LeftMouseUp(10,20);
			StringInput("100,0");
			View.CheckGraphics("line 10 20 110 20\n");
			StringInput("0,200");
			View.CheckGraphics("line 10 20 110 20\nline 110 20 110 220\n");
		}
		
		[Test]
		public void IgnoresWhiteSpace()
		{
			Command("Line");
			View.LeftMouseUp(10,20);
			// Spaces before, after and around the comma are accepted, and "00" reads as zero, so
			// the result matches the previous test exactly.
			StringInput(" 100 , 00 ");
			StringInput("0, 200");
			View.CheckGraphics("line 10 20 110 20\nline 110 20 110 220\n");
		}

		[Test]
		public void AcceptsFloatNumbers()
		{
			// The check reads Editor.PointConstrainer.ReferencePoint rather than the graphics: 0,0
			// plus 1.5,2.5 must give exactly 1.5,2.5 with z set to 0, so fractional parts survive
			// parsing.
			Command("Line");
			View.LeftMouseUp(0,0);
			StringInput("1.5, 2.5");
			Assert.AreEqual(new Geometry.Point3D(1.5,2.5,0),Editor.PointConstrainer.ReferencePoint);
		}
		
		[Test]
		public void GivesErrorMessageOnWrongSyntax()
		{
			// "10" lacks the comma, "xxx" is not a number and "1," lacks the second number; each
			// leaves the command waiting for its first point. The valid "1,2" clears the message
			// to an empty string and moves the prompt on.
			Command("Line");
			StringInput("10");
			CheckErrorMessage("Wrong syntax! Expected <number>,<number>.");
			CheckStatusText("Specify first point");
			StringInput("xxx");
			CheckErrorMessage("Wrong syntax! Expected <number>,<number>.");
			CheckStatusText("Specify first point");
			StringInput("1,");
			CheckErrorMessage("Wrong syntax! Expected <number>,<number>.");
			CheckStatusText("Specify first point");
			StringInput("1,2");
			CheckErrorMessage("");
			CheckStatusText("Specify next point");
		}

		[Test]
		public void HandlesEscAsCancel()
		{
			// Esc ends the Line command and hands control back to the Select tool, which the
			// pushed button confirms.
			Command("Line");
			CheckButtonIsPushed("Line");
			KeyInput("Esc");
			CheckButtonIsPushed("Select");
		}


		[Test]
		public void HandlesEnterAsFinish()
		{
			// Enter ends the polyline after two clicks, so only the one segment between them
			// remains and no cursor segment is drawn afterwards.
			Command("Polyline");
			View.LeftMouseUp(10,10);
			View.LeftMouseUp(100,100);
			KeyInput("Enter");
			View.CheckGraphics("line 10 10 100 100\n");
		}
	}
	
	/// <summary>
	/// Clicks pick the entity nearest the cursor within a fixed radius in view units and toggle it.
	/// A drag selects the selectable, non-construction entities inside the box. Ctrl adds to or
	/// removes from the selection.
	/// </summary>
	[TestFixture]  
	public class TestSelectCommand : SingleViewEditorTest
	{

		[Test]
		public void HasNoEffectIfNoEntities()
		{
			// With an empty model the click finds nothing, and the view stays empty.
			this.Command("Select");
			View.LeftMouseUp(0,50);
			View.CheckGraphics("");
		}

		[Test]
		public void SelectsEntityAtMousePosition()
		{
			/// create two vertical lines 50 apart
			this.Command("Line");
			View.LeftMouseUp(0,0);
			View.LeftMouseUp(0,100);
			this.Command("Line");
			View.LeftMouseUp(50,0);
			View.LeftMouseUp(50,100);
			this.Command("Select");

			View.CheckGraphics("line 0 0 0 100\n"+"line 50 0 50 100\n");

			// The click at 0,50 lies on the first line only, 50 units from the second.
			View.LeftMouseUp(0,50);
			View.CheckGraphics("line 0 0 0 100 (selected)\n"+"line 50 0 50 100\n");

			// The point 50,0 is an end of the second line. Select was not reissued, and the first
			// line stays selected alongside it.
			View.LeftMouseUp(50,0);
			View.CheckGraphics("line 0 0 0 100 (selected)\n"+"line 50 0 50 100 (selected)\n");
		}

		[Test]
		public void SelectsNearestEntity()
		{
			/// create two vertical lines 10 apart
			this.Command("Line");
			View.LeftMouseUp(0,0);
			View.LeftMouseUp(0,100);
			this.Command("Line");
			View.LeftMouseUp(10,0);
			View.LeftMouseUp(10,100);
			this.Command("Select");

			// The click at 4,50 is 4 units from the line at x=0 and 6 from the line at x=10, so
			// the first line wins. At 6,50 the distances swap, so the second line is picked and
			// the first stays selected.
			View.LeftMouseUp(4,50);
			View.CheckGraphics("line 0 0 0 100 (selected)\n"+"line 10 0 10 100\n");

			View.LeftMouseUp(6,50);
			View.CheckGraphics("line 0 0 0 100 (selected)\n" + "line 10 0 10 100 (selected)\n");
		}
		
		[Test]
		public void DoesNotHandleClickAsDrag()
		{
			Command("Line");
			View.LeftMouseUp(0,0);
			View.LeftMouseUp(0,100);
			Command("Select");
			// Down at 2,0 and up at 5,0 moves only 3 units, so this counts as a click. The up
			// point is 5 units from the line, inside the radius, so the line is selected. A box
			// from 2,0 to 5,0 would contain nothing.
			View.LeftMouseDown(2,0);
			View.LeftMouseUp(5,0);
			View.CheckGraphics("line 0 0 0 100 (selected)\n");
		}
	
		[Test]
		public void SelectIsDefaultTool()
		{
			Command("Line");
			View.LeftMouseUp(0,0);
			View.LeftMouseUp(0,100);
			// After Cancel the active tool is Select, so a plain click at the line's end selects
			// it without starting Select by name.
			Command("Cancel");
			View.LeftMouseDown(0,0);
			View.LeftMouseUp(0,0);
			View.CheckGraphics("line 0 0 0 100 (selected)\n");
		}
		
		[Test]
		public void UnselectsIfNoEntityNearby()
		{
			Command("Line");
			View.LeftMouseUp(0,0);
			View.LeftMouseUp(0,100);
			View.CheckGraphics("line 0 0 0 100\n");
			Command("Select");
			// The radius threshold lies between 15 and 17 units. The click at 17 is outside it,
			// finds nothing and clears the selection. The click at 15 is inside and selects again.
			View.LeftMouseUp(0,50);
			View.CheckGraphics("line 0 0 0 100 (selected)\n");
			View.LeftMouseUp(17,50);
			View.CheckGraphics("line 0 0 0 100\n");
			View.LeftMouseUp(15,50);
			View.CheckGraphics("line 0 0 0 100 (selected)\n");
		}
		
		[Test]
		public void HasZoomInvariantSelectRadius()
		{
			// create line (line 0 0 0 20)
			Command("Line");
			View.LeftMouseUp(0,0);
			View.LeftMouseUp(0,20);
			View.CheckGraphics("line 0 0 0 20\n");
			
			// zoom in
			Command("ZoomWindow");
			View.LeftMouseUp(0,0);
			View.LeftMouseUp(30,20);
			View.CheckGraphics("line 0 0 0 200\nline 0 200 300 200 (cursor)\n");
			
			// check that the select radius is unchanged by the zoom
			Command("Select");
			View.LeftMouseUp(15,0);
			View.CheckGraphics("line 0 0 0 200 (selected)\n");
			View.LeftMouseUp(17,0);
			View.CheckGraphics("line 0 0 0 200\n");
		}
		
		[Test]
		public void ShowsBoxCursorIfDragging()
		{
			// While the button is held, a rectangle cursor spans from the press point 0,0 to the
			// current mouse point 20,30.
			Command("Select");
			View.LeftMouseDown(0,0);
			View.MouseMove(20,30);
			View.CheckGraphics("rect 0 0 20 30 (cursor)\n");
		}
		
		[Test]
		public void MakesBoxSelectionIfDragging()
		{
			Command("Line");
			View.LeftMouseUp(10,10);
			View.LeftMouseUp(10,20);
			Command("Line");
			View.LeftMouseUp(30,10);
			View.LeftMouseUp(30,20);
			Command("Line");
			View.LeftMouseUp(130,110);
			View.LeftMouseUp(130,120);
			View.CheckGraphics("line 10 10 10 20\n"+
			                   "line 30 10 30 20\n"+
			                   "line 130 110 130 120\n");
			
			// without start point inside entities box selects all box-inside lines
			Command("Select");
			View.LeftMouseDown(0,0);
			View.LeftMouseUp(40,40);
			View.CheckGraphics("line 10 10 10 20 (selected)\n"+
			                   "line 30 10 30 20 (selected)\n"+
			                   "line 130 110 130 120\n");
			
			// a new box selection replaces the previous selection
			Command("Select");
			View.LeftMouseDown(100,100);
			View.LeftMouseUp(200,200);
			View.CheckGraphics("line 10 10 10 20\n"+
			                   "line 30 10 30 20\n"+
			                   "line 130 110 130 120 (selected)\n");
		}

		[Test]
		public void BoxSelectionSkipsEntitiesNotSelectable()
		{
			Command("Line");
			View.LeftMouseUp(10,10);
			View.LeftMouseUp(10,20);
			// The flag is set directly on the model's first entity, so the box that would contain
			// it leaves it unselected.
			Editor.Model.GetEntities()[0].IsSelectable = false;
			Command("Select");
			View.LeftMouseDown(0,0);
			View.LeftMouseUp(40,40);
			View.CheckGraphics("line 10 10 10 20\n");
		}

		[Test]
		public void SelectsAdditiveIfCtrlKeyPressed()
		{
			Command("Line");
			View.LeftMouseUp(10,10);
			View.LeftMouseUp(10,20);
			Command("Line");
			View.LeftMouseUp(30,10);
			View.LeftMouseUp(30,20);
			
			// A plain click selects the first line. A Ctrl click on the second adds it. A Ctrl
			// click on the already selected first line removes it, and the second stays selected.
			Command("Select");
			View.LeftMouseUp(10,10);
			View.CheckGraphics("line 10 10 10 20 (selected)\n"+
			                   "line 30 10 30 20\n");
			Command("Select");
			View.LeftMouseUp(30,10,ControlKeyPressed);
			View.CheckGraphics("line 10 10 10 20 (selected)\n"+
			                   "line 30 10 30 20 (selected)\n");
			Command("Select");
			View.LeftMouseUp(10,10,ControlKeyPressed);
			View.CheckGraphics("line 10 10 10 20\n"+
			                   "line 30 10 30 20 (selected)\n");
		}
		
		[Test]
		public void StatusText()
		{
			// Starting Select shows its prompt at once, before any mouse input.
			this.Command("Select");
			CheckStatusText("Click or drag box");
		}

		[Test]
		public void ClearsSelectionOnCancel()
		{
			this.Command("Line");
			View.LeftMouseUp(0,0);
			View.LeftMouseUp(100,100);
			Command("Select");
			View.LeftMouseUp(0,0);
			View.CheckGraphics("line 0 0 100 100 (selected)\n");
			
			// Cancel clears the selection as well as ending the command, and the line returns to
			// its plain drawing.
			Command("Cancel");
			View.CheckGraphics("line 0 0 100 100\n");
		}

		[Test]
		public void SelectsEntityWithNearestVertexIfAmbiguous()
		{
			// 0     75
			// |--x--| 
			Command("Line");
			View.LeftMouseUp(0,0);
			View.LeftMouseUp(0,75);
			
			//    25     100
			//    |--x--|    
			Command("Line");
			View.LeftMouseUp(0,25);
			View.LeftMouseUp(0,100);
			
			Command("Select");
			// Both lines pass through 0,25, but it is the second line's start vertex, so the
			// second line is selected.
			View.LeftMouseUp(0,25);
			View.CheckGraphics("line 0 0 0 75\n"+
			                   "line 0 25 0 100 (selected)\n");
			// At y=45 the click lies on both lines. The nearest vertex, at 25, belongs to the
			// second line, so it wins; being selected already, it is toggled off.
			View.LeftMouseUp(0,45);
			View.CheckGraphics("line 0 0 0 75\n"+
			                   "line 0 25 0 100\n");
			// The point 0,75 also lies on both lines; it is the first line's end vertex, so the
			// first line is selected and the second stays off.
			View.LeftMouseUp(0,75);
			View.CheckGraphics("line 0 0 0 75 (selected)\n"+
			                   "line 0 25 0 100\n");
			// At y=55 the click lies on both lines. The nearest vertex, at 75, belongs to the
			// first line, so it wins and is toggled off.
			View.LeftMouseUp(0,55);
			View.CheckGraphics("line 0 0 0 75\n"+
			                   "line 0 25 0 100\n");
		}

		[Test]
		public void SelectsConstructionLine()
		{
			// The two clicks only set the direction. The construction line is drawn across the
			// whole view as 10 0 10 200, and the click at 10,0, beyond both clicked points, still
			// hits it.
			this.Command("ConstructionLine");
			View.LeftMouseUp(10,20);
			View.LeftMouseUp(10,30);

			Command("Select");
			View.LeftMouseUp(10,0);
			View.CheckGraphics("line 10 0 10 200 (selected)\n");
			// The click at 100,0 is far from the line and clears the selection, so it returns to
			// its (construction) tag.
			View.LeftMouseUp(100,0);
			View.CheckGraphics("line 10 0 10 200 (construction)\n");
		}
		
		[Test]
		public void DontSelectsConstructionWithBoxSelection()
		{
			// A box from 0,0 to 100,100 does not select the construction line, as the unchanged
			// tag shows.
			this.Command("ConstructionLine");
			View.LeftMouseUp(10,20);
			View.LeftMouseUp(10,30);
			View.CheckGraphics("line 10 0 10 200 (construction)\n");
			Command("Select");
			View.LeftMouseDown(0,0);
			View.LeftMouseUp(100,100);
			View.CheckGraphics("line 10 0 10 200 (construction)\n");
		}
	}
	
	/// <summary>
	/// Delete removes the selected entities and leaves the rest in their order.
	/// </summary>
	[TestFixture]  
	public class TestDeleteCommand : SingleViewEditorTest
	{
		[Test]
		public void Delete()
		{
			Command("Line");
			View.LeftMouseUp(10,10);
			View.LeftMouseUp(10,20);
			Command("Line");
			View.LeftMouseUp(30,10);
			View.LeftMouseUp(30,20);
			Command("Line");
			View.LeftMouseUp(50,10);
			View.LeftMouseUp(50,20);
			
			Command("Select");
			View.LeftMouseUp(10,10);
			View.CheckGraphics("line 10 10 10 20 (selected)\n"+
			                   "line 30 10 30 20\n"+
			                   "line 50 10 50 20\n");
			
			// Only the selected first line is removed. The mouse drag that follows box-selects
			// without Select being reissued, so a selection tool is active again after Delete.
			this.Command("Delete");
			View.CheckGraphics("line 30 10 30 20\n"+
			                   "line 50 10 50 20\n");
			
	
			View.LeftMouseDown(0,0);
			View.LeftMouseUp(60,60);
			View.CheckGraphics("line 30 10 30 20 (selected)\n"+
			                   "line 50 10 50 20 (selected)\n");
			
			// With both remaining lines selected, Delete empties the view.
			this.Command("Delete");
			View.CheckGraphics("");
		}
	}
	
	/// <summary>
	/// Move takes a source point and a target point and shifts the selected entities by their
	/// difference.
	/// </summary>
	[TestFixture]  
	public class TestMoveCommand : SingleViewEditorTest
	{
		[Test, Ignore("Disabled for now: Status Text incorrect, see comment")]
		public void Move()
		{
			Command("Line");
			View.LeftMouseUp(10,10);
			View.LeftMouseUp(10,20);
			Command("Line");
			View.LeftMouseUp(30,10);
			View.LeftMouseUp(30,20);
			Command("Line");
			View.LeftMouseUp(50,10);
			View.LeftMouseUp(50,20);
			
			Command("Select");
			View.LeftMouseDown(0,0);
			View.LeftMouseUp(40,40);
			View.CheckGraphics("line 10 10 10 20 (selected)\n"+
			                   "line 30 10 30 20 (selected)\n"+
			                   "line 50 10 50 20\n");
			
			Command("Move");
			
			CheckButtonIsPushed("Move");
			View.LeftMouseUp(10,10);
			CheckStatusText("Enter move source point");
			View.MouseMove(10,20);
			View.CheckGraphics("line 50 10 50 20\n"+
			                   "line 10 20 10 30 (cursor)\n"+
			                   "line 30 20 30 30 (cursor)\n");
			View.LeftMouseUp(20,20);
			View.CheckGraphics("line 20 20 20 30 (selected)\n"+
			                   "line 40 20 40 30 (selected)\n"+
			                   "line 50 10 50 20\n");
		}				               

		[Test]
		public void MoveTerminatesIfReady()
		{
			Command("Line");
			View.LeftMouseUp(10,10);
			View.LeftMouseUp(10,20);
			Command("Line");
			View.LeftMouseUp(30,10);
			View.LeftMouseUp(30,20);
			
			Command("Select");
			View.LeftMouseUp(10,10);
			View.CheckGraphics("line 10 10 10 20 (selected)\n"+
			                   "line 30 10 30 20\n");
			
			// The source is 10,10 and the target is 20,10, an offset of +10 in x, so 10 10 10 20
			// becomes 20 10 20 20 and stays selected.
			Command("Move");
			View.LeftMouseUp(10,10);
			View.LeftMouseUp(20,10);
			
			View.CheckGraphics("line 20 10 20 20 (selected)\n"+
			                   "line 30 10 30 20\n");
			
			// The click at 30,20, the second line's end, adds that line to the selection. Move has
			// therefore finished after its two points, and clicks select again.
			View.LeftMouseUp(30,20);
			
			View.CheckGraphics("line 20 10 20 20 (selected)\n"+
			                   "line 30 10 30 20 (selected)\n");
		}

		[Test]
		public void MoveIsCancelable()
		{
			Command("Line");
			View.LeftMouseUp(10,10);
			View.LeftMouseUp(100,100);
			
			Command("Select");
			View.LeftMouseUp(10,10);
			View.CheckGraphics("line 10 10 100 100 (selected)\n");
			
			// The source is 0,0 and the mouse is at 100,100, so the preview adds 100 to each
			// coordinate: 10 10 100 100 is drawn as 110 110 200 200. Only the cursor copy is shown
			// while the move is pending.
			Command("Move");
			View.LeftMouseUp(0,0);
			View.MouseMove(100,100);
			View.CheckGraphics("line 110 110 200 200 (cursor)\n");
			
			// Cancel drops the preview and leaves the line at its original place, still selected.
			Command("Cancel");
			View.CheckGraphics("line 10 10 100 100 (selected)\n");
		}
		
		[Test]
		public void MoveDoesNotConflictWithTransparentCommands()
		{
			Command("Line");
			View.LeftMouseUp(10,10);
			View.LeftMouseUp(100,100);
			
			Command("Select");
			View.LeftMouseUp(10,10);
			View.CheckGraphics("line 10 10 100 100 (selected)\n");
			
			Command("Move");
			View.LeftMouseUp(0,0);
			View.MouseMove(100,100);
			View.CheckGraphics("line 110 110 200 200 (cursor)\n");
			
			// Toggling a snap mode mid-move must not end or redraw the pending move, so the
			// preview is unchanged.
			Command("ToggleEndPointSnap");
			View.CheckGraphics("line 110 110 200 200 (cursor)\n");
		}
	}
	
	/// <summary>
	/// Grip editing drags the end vertices of selected entities. With ShowGripPoints set, grips are
	/// drawn as points tagged normalgrip, preselectedgrip or selectedgrip.
	/// </summary>
	[TestFixture, Ignore("Grip editing disabled for now")]  
	public class TestGripEditing : SingleViewEditorTest
	{
		[Test]
		public void ShowsGripsOfSelectedEntity()
		{
			// Grips appear only on a selected entity. Starting Line hides them, returning to
			// Select shows them again, and a click at empty 200,200 clears both the selection and
			// the grips.
			View.ShowGripPoints = true;
			Command("Line");
			View.LeftMouseUp(0,0);
			View.LeftMouseUp(100,100);
			Command("Select");
			View.LeftMouseUp(200,200);
			View.CheckGraphics("line 0 0 100 100\n");
			
			View.LeftMouseUp(50,50);
			View.CheckGraphics("line 0 0 100 100 (selected)\n"+
			                   "point 0 0 (normalgrip)\n"+
			                   "point 100 100 (normalgrip)\n");
			
			Command("Line");
			View.CheckGraphics("line 0 0 100 100 (selected)\n");

			Command("Select");
			View.MouseMove(200,200);
			View.CheckGraphics("line 0 0 100 100 (selected)\n"+
			                   "point 0 0 (normalgrip)\n"+
			                   "point 100 100 (normalgrip)\n");
			
			View.LeftMouseUp(200,200);
			View.CheckGraphics("line 0 0 100 100\n");
			
			
		}

		[Test]
		public void ShowsGripPreselectedOnMouseMove()
		{
			View.ShowGripPoints = true;
			Command("Line");
			View.LeftMouseUp(0,0);
			View.LeftMouseUp(100,100);
			Command("Select");
			View.LeftMouseUp(100,100);
			
			// The mouse at 2,2 is near the grip at 0,0, so that grip is preselected. Moving to
			// 98,98 shifts the highlight to 100,100, and moving far away resets both grips.
			View.MouseMove(2,2);
			View.CheckGraphics("line 0 0 100 100 (selected)\n"+
			                   "point 0 0 (preselectedgrip)\n"+
			                   "point 100 100 (normalgrip)\n");
					
			View.MouseMove(98,98);
			View.CheckGraphics("line 0 0 100 100 (selected)\n"+
			                   "point 0 0 (normalgrip)\n"+
			                   "point 100 100 (preselectedgrip)\n");
			
			View.MouseMove(200,200);
			View.CheckGraphics("line 0 0 100 100 (selected)\n"+
			                   "point 0 0 (normalgrip)\n"+
			                   "point 100 100 (normalgrip)\n");
		}

		[Test]
		public void ShowsGripSelectedOnMouseDown()
		{
			View.ShowGripPoints = true;
			Command("Line");
			View.LeftMouseUp(0,0);
			View.LeftMouseUp(100,100);
			Command("Select");
			View.LeftMouseUp(100,100);

			View.CheckGraphics("line 0 0 100 100 (selected)\n"+
			                   "point 0 0 (normalgrip)\n"+
			                   "point 100 100 (preselectedgrip)\n");
			
			// Pressing the button on a grip promotes it from preselected to selected.
			View.LeftMouseDown(100,100);
			View.CheckGraphics("line 0 0 100 100 (selected)\n"+
			                   "point 0 0 (normalgrip)\n"+
			                   "point 100 100 (selectedgrip)\n");
		}

		[Test]
		public void ShowsFeedbackIfDragging()
		{
			View.ShowGripPoints = true;
			Command("Line");
			View.LeftMouseUp(0,0);
			View.LeftMouseUp(100,100);
			Command("Select");
			View.LeftMouseUp(100,100);
			
			View.LeftMouseDown(100,100);
			View.CheckGraphics("line 0 0 100 100 (selected)\n"+
			                   "point 0 0 (normalgrip)\n"+
			                   "point 100 100 (selectedgrip)\n");
			
			// While dragging, a cursor line runs from the grip at 100,100 to the mouse at 100,200.
			View.MouseMove(100,200);
			View.CheckGraphics("line 0 0 100 100 (selected)\n"+
			                   "point 0 0 (normalgrip)\n"+
			                   "point 100 100 (selectedgrip)\n"+
			                   "line 100 100 100 200 (cursor)\n");
		}	

		/// <summary>
		/// Grips are not drawn here, since ShowGripPoints is left unset, yet dragging the end at
		/// 100,100 to 100,200 still reshapes the line.
		/// </summary>
		[Test]
		public void HasEffectIfDragging()
		{
			Command("Line");
			View.LeftMouseUp(0,0);
			View.LeftMouseUp(100,100);
			Command("Select");
			View.LeftMouseUp(100,100);
			
			View.LeftMouseDown(100,100);
			View.CheckGraphics("line 0 0 100 100 (selected)\n");
			
			View.LeftMouseUp(100,200);
			View.CheckGraphics("line 0 0 100 200 (selected)\n");
		}

		[Test]
		public void HasEffectIfDraggingTwoObjects()
		{
			// The polyline makes two lines sharing the vertex 100,100, and the box from -100,-100
			// to 300,300 selects both. Dragging that shared vertex to 150,150 moves the end of one
			// line and the start of the other together.
			Command("Line");
			View.LeftMouseUp(0,0);
			View.LeftMouseUp(100,100);
			View.LeftMouseUp(200,200);
			Command("Select");
			View.LeftMouseDown(-100,-100);
			View.LeftMouseUp(300,300);
			
			View.CheckGraphics("line 0 0 100 100 (selected)\n"+
			                   "line 100 100 200 200 (selected)\n");
			
			View.LeftMouseDown(100,100);
			View.LeftMouseUp(150,150);
			View.CheckGraphics("line 0 0 150 150 (selected)\n"+
			                   "line 150 150 200 200 (selected)\n");
		}
		
		[Test]
		public void HasEffectIfDraggingAfterInexactGripSelection()
		{
			Command("Line");
			View.LeftMouseUp(0,0);
			View.LeftMouseUp(100,100);
			Command("Select");
			View.LeftMouseUp(100,100);
			
			// The press at 102,102 is 2 units off the grip but still grabs it. The cursor line
			// starts at the grip's exact position 100,100, not at the press point.
			View.LeftMouseDown(102,102);
			View.CheckGraphics("line 0 0 100 100 (selected)\n"+
			                   "line 100 100 102 102 (cursor)\n");
			
			View.LeftMouseUp(100,200);
			View.CheckGraphics("line 0 0 100 200 (selected)\n");
		}
		
		[Test]
		public void KeepsGripSelectedAfterMouseWithoutMotion()
		{
			View.ShowGripPoints = true;
			Command("Line");
			View.LeftMouseUp(0,0);
			View.LeftMouseUp(100,100);
			Command("Select");
			View.LeftMouseUp(50,50);
				
			View.CheckGraphics("line 0 0 100 100 (selected)\n"+
			                   "point 0 0 (normalgrip)\n"+
			                   "point 100 100 (normalgrip)\n");
			
			View.LeftMouseDown(100,100);
			View.CheckGraphics("line 0 0 100 100 (selected)\n"+
			                   "point 0 0 (normalgrip)\n"+
			                   "point 100 100 (selectedgrip)\n");
			
			// Releasing at 102,102 keeps the grip selected with a cursor line to the release
			// point. The next release at 98,98 only redraws that cursor line, and the line itself
			// is unchanged.
			View.LeftMouseUp(102,102);
			View.CheckGraphics("line 0 0 100 100 (selected)\n"+
			                   "point 0 0 (normalgrip)\n"+
			                   "point 100 100 (selectedgrip)\n"+
			                   "line 100 100 102 102 (cursor)\n");
			
			View.LeftMouseUp(98,98);
			View.CheckGraphics("line 0 0 100 100 (selected)\n"+
			                   "point 0 0 (normalgrip)\n"+
			                   "point 100 100 (selectedgrip)\n"+
			                   "line 100 100 98 98 (cursor)\n");
		}
		
		[Test]
		public void ShowsNoGripPointsIfNoSelection()
		{
			View.ShowGripPoints = true;
			Command("Line");
			View.LeftMouseUp(0,0);
			View.LeftMouseUp(100,100);
			Command("Select");
			View.LeftMouseUp(50,50);
				
			View.CheckGraphics("line 0 0 100 100 (selected)\n"+
			                   "point 0 0 (normalgrip)\n"+
			                   "point 100 100 (normalgrip)\n");
			// Cancel clears the selection, so no grips are drawn after the next mouse move.
			Command("Cancel");
			View.MouseMove(0,0);
			View.CheckGraphics("line 0 0 100 100\n");
		}
	}	

	/// <summary>
	/// Snap modes pull the cursor to end, intersection or nearest points of entities, drawing the
	/// snapped spot as a (marked) point.
	/// </summary>
	[TestFixture]  
	public class TestSnapPoints : SingleViewEditorTest
	{
		[Test]
		public void LineEndPointSnap()
		{		
			Command("Line");
			View.LeftMouseUp(10,20);
			View.LeftMouseUp(100,200);
			Command("Line");
			
			// Without snapping, the mouse at 0,0 shows no marker.
			View.MouseMove(0,0);
			View.CheckGraphics("line 10 20 100 200\n");
			Command("ToggleEndPointSnap");

			// The end point 10,20 is marked from 7 units on either side, at 3,20 and 17,20, but
			// not from 10 units away at 20,20. The snap radius therefore lies between 7 and 10
			// units.
			View.MouseMove(3,20);
			View.CheckGraphics("line 10 20 100 200\n"+
			                   "point 10 20 (marked)\n");
			
			View.MouseMove(17,20);
			View.CheckGraphics("line 10 20 100 200\n"+
			                   "point 10 20 (marked)\n");
			
			View.MouseMove(20,20);
			View.CheckGraphics("line 10 20 100 200\n");
		}
		
		[Test]
		public void LineCommandUsesSnapedPoints()
		{
			Command("Line");
			View.LeftMouseUp(10,20);
			View.LeftMouseUp(100,200);
			View.CheckGraphics("line 10 20 100 200\n");
			Command("ToggleEndPointSnap");
			Command("Line");
			// The click at 8,18 lies near 10,20, so the new line starts exactly there. The end at
			// 200,100 is near no end point and is used as clicked.
			View.LeftMouseUp(8,18);
			View.LeftMouseUp(200,100);
			// Starting Select ends the Line command, so no cursor segment appears in the checked
			// output.
			Command("Select");
			View.CheckGraphics("line 10 20 100 200\n"+
			                   "line 10 20 200 100\n");
		}
		
		[Test]
		public void PointSnapWorksWithAllCommands()
		{			
			Command("Line");
			View.LeftMouseUp(10,20);
			View.LeftMouseUp(100,200);
			Command("ToggleEndPointSnap");

			// The end point marker appears under Select, Move, Polyline and ZoomWindow alike.
			Command("Select");
			View.MouseMove(10,20);
			View.CheckGraphics("line 10 20 100 200\n"+
			                   "point 10 20 (marked)\n");

			Command("Move");
			View.MouseMove(10,20);
			View.CheckGraphics("line 10 20 100 200\n"+
			                   "point 10 20 (marked)\n");
			
			Command("Polyline");
			View.MouseMove(10,20);
			View.CheckGraphics("line 10 20 100 200\n"+
			                   "point 10 20 (marked)\n");
			
			Command("ZoomWindow");
			View.MouseMove(10,20);
			View.CheckGraphics("line 10 20 100 200\n"+
			                   "point 10 20 (marked)\n");
		}
		
		[Test]
		public void SnapButtonsCorrespondToState()
		{
			// Each toggle flips only its own button. The intersection snap button is still
			// unpushed after the end point snap has been turned on and off.
			CheckButtonIsNotPushed("ToggleEndPointSnap");
			Command("ToggleEndPointSnap");
			CheckButtonIsPushed("ToggleEndPointSnap");
			Command("ToggleEndPointSnap");
			CheckButtonIsNotPushed("ToggleEndPointSnap");
			CheckButtonIsNotPushed("ToggleIntersectionPointSnap");
			Command("ToggleIntersectionPointSnap");
			CheckButtonIsPushed("ToggleIntersectionPointSnap");
			Command("ToggleIntersectionPointSnap");
			CheckButtonIsNotPushed("ToggleIntersectionPointSnap");
		}
	
		[Test]
		public void IntersectionSnapLineLine()
		{
			Command("Line");
			View.LeftMouseUp(100,0);
			View.LeftMouseUp(100,200);
			Command("Line");
			View.LeftMouseUp(0,50);
			View.LeftMouseUp(300,50);
			View.CheckGraphics("line 100 0 100 200\n"+
			                   "line 0 50 300 50\n");
			
			Command("ToggleIntersectionPointSnap");
			// The marked point 100,50 is where x=100 crosses y=50. The Line command is still
			// active, so a cursor segment runs from its last click, 300,50, to 100,50.
			View.MouseMove(100,50);
			View.CheckGraphics("line 100 0 100 200\n"+
			                   "line 0 50 300 50\n"+
			                   "line 300 50 100 50 (cursor)\n"+
			                   "point 100 50 (marked)\n");
		}
		
		[Test]
		public void IntersectionSnapConstructionLineLine()
		{
			Command("Line");
			View.LeftMouseUp(100,0);
			View.LeftMouseUp(100,200);
			// The construction line through 0,50 and 300,50 is drawn as 0 50 300 50
			// (construction), and its crossing with the regular line is found the same way.
			Command("ConstructionLine");
			View.LeftMouseUp(0,50);
			View.LeftMouseUp(300,50);
			View.CheckGraphics("line 100 0 100 200\n"+
			                   "line 0 50 300 50 (construction)\n");
			
			Command("ToggleIntersectionPointSnap");
			View.MouseMove(100,50);
			View.CheckGraphics("line 100 0 100 200\n"+
			                   "line 0 50 300 50 (construction)\n"+
			                   "point 100 50 (marked)\n");
		}
		
		[Test]
		public void IntersectionSnapConstructionLineConstructionLine()
		{
			Command("ConstructionLine");
			// One ConstructionLine command makes two lines from four clicks, so the command keeps
			// running after each pair of points.
			View.LeftMouseUp(100,0);
			View.LeftMouseUp(100,200);
			View.LeftMouseUp(0,50);
			View.LeftMouseUp(300,50);
			View.CheckGraphics("line 100 0 100 200 (construction)\n"+
			                   "line 0 50 300 50 (construction)\n");
			
			Command("ToggleIntersectionPointSnap");
			View.MouseMove(100,50);
			View.CheckGraphics("line 100 0 100 200 (construction)\n"+
			                   "line 0 50 300 50 (construction)\n"+
			                   "point 100 50 (marked)\n");
		}
		
		[Test]
		public void NearestSnapLine()
		{
			Command("Line");
			View.LeftMouseUp(100,0);
			View.LeftMouseUp(100,200);
			View.CheckGraphics("line 100 0 100 200\n");
			
			Command("ToggleNearestPointSnap");
			// Nearest snap marks the point on the line under the mouse, 100,100. The still running
			// Line command draws its cursor segment from its last point, 100,200.
			View.MouseMove(100,100);
			View.CheckGraphics("line 100 0 100 200\n"+
			                   "line 100 200 100 100 (cursor)\n"+
			                   "point 100 100 (marked)\n");
		}
		
		[Test]
		public void NearestSnapConstructionLine()
		{
			Command("ConstructionLine");
			View.LeftMouseUp(100,0);
			View.LeftMouseUp(100,200);
			View.CheckGraphics("line 100 0 100 200 (construction)\n");
			
			Command("ToggleNearestPointSnap");
			View.MouseMove(100,100);
			View.CheckGraphics("line 100 0 100 200 (construction)\n"+
			                   "point 100 100 (marked)\n");
		}
		
		[Test]
		public void NearestPointSnapHasLowPriority()
		{
			Command("Line");
			View.LeftMouseUp(100,0);
			View.LeftMouseUp(100,200);
			
			Command("ToggleEndPointSnap");
			Command("ToggleNearestPointSnap");
			// At 100,5 the nearest point would be 100,5 itself, but the end point 100,0 lies
			// within the snap radius and takes precedence.
			View.MouseMove(100,5);
			View.CheckGraphics("line 100 0 100 200\n"+
			                   "line 100 200 100 0 (cursor)\n"+
			                   "point 100 0 (marked)\n");
		}
	}
	
	[TestFixture]  
	public class TestView : SingleViewEditorTest
	{
		[Test]
		public void DrawsAccordingPriority()
		{
			// The regular line was created first, yet the expected output lists the construction
			// line before it, drawn across the view as 0 0 300 0.
			View.NormalizeGraphics = false;
			Command("Line");
			View.LeftMouseUp(0,0);
			View.LeftMouseUp(10,0);
			
			Command("ConstructionLine");
			View.LeftMouseUp(0,0);
			View.LeftMouseUp(10,0);
			View.CheckGraphics("line 0 0 300 0 (construction)\n"+
			                   "line 0 0 10 0\n");
		}
	}}
