/*
 * Vertical placement of an inner control: at the top, centered or at the bottom.
 */
namespace Fensarex.DialogsBase.Controls {
	public enum InnerControlAlignment : byte {
		Front,
		Center,
		Behind,
	}
}
