/*
 * Ok and Yes share 1, and Cancel and Escape share 999, so they compare equal.
 */
namespace Fensarex.DialogsBase {
	public enum NotifyDialogResult {
		Ok = 1,
		Yes = 1,
		No = 0,
		Cancel = 999,
		YesAll = 2,
		NoAll = 3,
		Escape = 999,
	}
}
