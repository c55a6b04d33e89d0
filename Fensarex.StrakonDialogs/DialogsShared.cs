using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.StrakonInterfaces.DrawingData;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs
{
	/// <summary>
	/// Host dialogs that several dialogs of this assembly open.
	/// </summary>
	public static class DialogsShared
	{
		/// <summary>
		/// Shows the host's dialog for changing the working directory; the calling form is hidden
		/// meanwhile. Returns true when the user aborted; otherwise drawingList and workingDir hold
		/// the choice.
		/// </summary>
		public static bool ShowChangeWorkingDirectoryDialog(ref DrawingList drawingList, Form callingForm, ref string workingDir)
		{
			bool aborted = false;
			using (new SwitchToOldStrakonDialog(true, callingForm))
			{
				Strakon2.ShowChangeWorkingDirectoryDialog(ref drawingList, ref workingDir, ref aborted);
			}
			return aborted;
		}
	}
}
