/*
 * Function-key commands that each flip one snap flag on the editor's point constrainer and mirror
 * the new value in IsPushed. The constrainer must be a StandardPointConstrainer, or the cast
 * throws.
 */
namespace Fensarex.Grape
{
	[Command("ToggleEndPointSnap", Shortcut="F2")]
	public class ToggleEndPointSnapCommand : AbstractCommand
	{
		public override void Execute()
		{
			StandardPointConstrainer standardPointConstrainer = (StandardPointConstrainer)Editor.PointConstrainer;
			standardPointConstrainer.EndPointSnapEnabled = !standardPointConstrainer.EndPointSnapEnabled;
			// Setting IsPushed raises Changed, so toggle buttons follow the end-point snap state.
			this.IsPushed = standardPointConstrainer.EndPointSnapEnabled;
		}
	}

	[Command("ToggleIntersectionPointSnap", Shortcut="F3")]
	public class ToggleIntersectionPointSnapCommand : AbstractCommand
	{

		public override void Execute()
		{
			StandardPointConstrainer standardPointConstrainer = (StandardPointConstrainer)Editor.PointConstrainer;
			standardPointConstrainer.IntersectionPointSnapEnabled = !standardPointConstrainer.IntersectionPointSnapEnabled;
			// IsPushed mirrors the intersection snap flag after flipping it.
			this.IsPushed = standardPointConstrainer.IntersectionPointSnapEnabled;
		}
	}

	[Command("ToggleNearestPointSnap", Shortcut="F4")]
	public class ToggleNearestPointSnapCommand : AbstractCommand
	{

		public override void Execute()
		{
			StandardPointConstrainer standardPointConstrainer = (StandardPointConstrainer)Editor.PointConstrainer;
			standardPointConstrainer.NearestPointSnapEnabled = !standardPointConstrainer.NearestPointSnapEnabled;
			// IsPushed mirrors the nearest-point snap flag after flipping it.
			this.IsPushed = standardPointConstrainer.NearestPointSnapEnabled;
		}
	}

}
