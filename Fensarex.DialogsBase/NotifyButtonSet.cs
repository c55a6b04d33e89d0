using System.Windows.Forms;

namespace Fensarex.DialogsBase {
	/// <summary>
	/// Button layouts for notification dialogs. An underscore marks a gap between buttons.
	/// </summary>
	public enum NotifyButtonSet {
		/// <summary>
		/// No button
		/// </summary>
		None,
		/// <summary>
		/// OK
		/// </summary>
		Ok,
		/// <summary>
		/// CANCEL
		/// </summary>
		Cancel,
		/// <summary>
		/// OK, CANCEL
		/// </summary>
		OkCancel,
		/// <summary>
		/// OK, [space], CANCEL
		/// </summary>
		Ok_Cancel,
		/// <summary>
		/// YES, NO
		/// </summary>
		YesNo,
		/// <summary>
		/// YES, [space], NO
		/// </summary>
		Yes_No,
		/// <summary>
		/// YES, CANCEL
		/// </summary>
		YesCancel,
		/// <summary>
		/// YES, [space], CANCEL
		/// </summary>
		Yes_Cancel,
		/// <summary>
		/// YES, NO, CANCEL
		/// </summary>
		YesNoCancel,
		/// <summary>
		/// YES, NO, [space], CANCEL
		/// </summary>
		Yes_NoCancel,
		/// <summary>
		/// YES, [space], NO, CANCEL
		/// </summary>
		YesNo_Cancel,
		/// <summary>
		/// ProgressBar, [space], CANCEL
		/// </summary>
		ProgressBar_Cancel,
	}
}
