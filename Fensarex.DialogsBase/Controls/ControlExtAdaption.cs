/*
 * Byte-sized choice between keeping the minimum size and filling the available space.
 */
namespace Fensarex.DialogsBase.Controls {
	public enum ControlExtAdaption : byte {
		MinimumSize,
		Fill,
	}
}
