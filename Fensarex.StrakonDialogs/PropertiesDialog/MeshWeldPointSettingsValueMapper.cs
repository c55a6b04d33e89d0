/*
 * Pairs each value of the weld-point settings model's Data with a StrasysVor entry given by a type
 * tag, a key and a default text, so the StrakonValueMapper base can move values between the two.
 * The four flag values also get the BoolTo10 converter.
 */
using System;
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonDialogs.PropertiesDialog;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	public class MeshWeldPointSettingsValueMapper : StrakonValueMapper
	{
		private readonly MeshWeldPointSettings _model;

		public MeshWeldPointSettingsValueMapper(MeshWeldPointSettings model)
		{
			_model = model;
		}

		/// <summary>
		/// This is an iterator. The mappings are created, and _model.Data is read, only when the
		/// base class enumerates them, not at construction.
		/// </summary>
		protected override System.Collections.Generic.IEnumerable<IValueMapping> GetMappings()
		{
			yield return Mapping(_model.Data.Version,
								 StrasysVor("R*4__VAL", "Unitechnik_Version_SWP", "6.0"));
			yield return Mapping(_model.Data.Rebar,
								 StrasysVor("L____VAL", "Unitechnik_BEW_Typ_setzen", "0"), BoolTo10);
			yield return Mapping(_model.Data.QuerAufLaengs,
								 StrasysVor("L____VAL", "Unitechnik_ZM_Querstab_auf_Laengsstab", "0"), BoolTo10);
			yield return Mapping(_model.Data.WeldPoints,
								 StrasysVor("L____VAL", "Unitechnik_Schweisspunktabgabe", "0"),
								 BoolTo10);
			yield return Mapping(_model.Data.Stack,
								 StrasysVor("L____VAL", "Unitechnik_SchweisspunktabgabeImStapel", "0"), BoolTo10);
			yield return Mapping(_model.Data.Extension,
								 StrasysVor("CHR__VAL", "ZM_SchweisspunktExtension", "swp"));
		}
	}
}
