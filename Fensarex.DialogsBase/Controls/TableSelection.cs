/*
 * Selection modes: select at once, select and then confirm, or select several items.
 */
namespace Fensarex.DialogsBase.Controls {
	public enum TableSelection {
		SelectImmediately,
		SelectAndConfirm,
		MultiSelect,
	}
}
