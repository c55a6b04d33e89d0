/*
 * Pairs of calls that put a value and get a value.
 */
namespace Fensarex.DialogsBase.PropertiesDialog {
	public interface IValueMapping {
		void PutValue();
		void GetValue();
	}
}
