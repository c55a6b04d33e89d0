/*
 * Two button kinds, large and small; LargeButton is the default zero value.
 */
namespace Fensarex.DialogsBase.Controls {
	public enum StandardButtonKind {
		LargeButton,
		SmallButton,
	}
}
