/*
 * Supplies the class type, plus a title and groups for each calculation base, and adjusts a result
 * passed by reference.
 */
namespace Fensarex.DialogsBase.DataHandling{
	public interface ExpositionClassDialogConfig{
		ExpClassType ExpositionClassType{
			get;
		}
		string DialogTitle(int calculationBase);
		ExpClassGroup[] GetDialogConfiguration(int calculationBase);
		void CompareLevel(ref ExpClassItem result);
	}
}
