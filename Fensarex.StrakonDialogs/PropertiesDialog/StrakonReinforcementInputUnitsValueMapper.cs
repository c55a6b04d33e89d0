/*
 * Binds five integer fields of the reinforcement input-units form to positions 0 through 4 of the
 * single "BEW_DIM_EG" entry in the "INT*2__VORBELEGUNGEN" chapter. Each binding uses IntNumber and
 * passes "2" as its default. GetMappings yields the five bindings lazily, in index order.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using System.Collections.Generic;
using Fensarex.StrakonUtil;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	public class StrakonReinforcementInputUnitsValueMapper : StrakonValueMapper
	{
		public StrakonReinforcementInputUnitsValueMapper(StrakonReinforcementInputUnitsFields fields)
		{
			_fields = fields;
			// There is one default per mapped index, 0 through 4. GetMappings reads this array
			// directly, so it must hold at least five entries.
			_defaultValues = new string[] { "2", "2", "2", "2", "2" };
		}

		StrakonReinforcementInputUnitsFields _fields;
		string[] _defaultValues;

		protected override IEnumerable<IValueMapping> GetMappings() {
			yield return Mapping<int>(_fields.Dimensions, StrasysVor("INT*2__VORBELEGUNGEN", "BEW_DIM_EG", 0, _defaultValues[0]), IntNumber);
			yield return Mapping<int>(_fields.EdgeDistance, StrasysVor("INT*2__VORBELEGUNGEN", "BEW_DIM_EG", 1, _defaultValues[1]), IntNumber);
			yield return Mapping<int>(_fields.HookSankLengths, StrasysVor("INT*2__VORBELEGUNGEN", "BEW_DIM_EG", 2, _defaultValues[2]), IntNumber);
			yield return Mapping<int>(_fields.IronDistance, StrasysVor("INT*2__VORBELEGUNGEN", "BEW_DIM_EG", 3, _defaultValues[3]), IntNumber);
			yield return Mapping<int>(_fields.LapLength, StrasysVor("INT*2__VORBELEGUNGEN", "BEW_DIM_EG", 4, _defaultValues[4]), IntNumber);
		}
	}
}
