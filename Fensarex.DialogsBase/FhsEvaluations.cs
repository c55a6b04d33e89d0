/*
 * Result codes with fixed numeric values, plus an internal target offering a visibility check and
 * OK and Cancel actions.
 */
namespace Fensarex.DialogsBase {
	public enum FhsEvaluation {
		FhsUndef = 0000,
		FhsOK = 0001,
		FhsEnde = 110,
		FhsCancel = 803,
	}

	internal interface IFhsEventTarget {
		bool FhsVisible();
		void PerformOk();
		void PerformCancel();
	}

}
