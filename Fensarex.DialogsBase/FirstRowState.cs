/*
 * States of a first row, with end-edit cases Standard and KeyEnter.
 */
namespace Fensarex.DialogsBase {
	public enum FirstRowStates {
		Normal,
		ReadyToEdit,
		Edit,
		UsingAllowed,
		UsingNotAllowed,
	}

	internal enum FirstRowEndEditCases {
		Standard,
		KeyEnter,
	}

}
