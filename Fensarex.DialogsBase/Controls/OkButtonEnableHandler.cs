/*
 * Callback that receives whether the OK button should be enabled.
 */
namespace Fensarex.DialogsBase.Controls {
	public delegate void OkButtonEnableHandler(bool enable);
}
