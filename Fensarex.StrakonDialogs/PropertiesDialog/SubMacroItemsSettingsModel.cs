/*
 * Builds the properties model for item number settings and shows it in a dialog. The constructor
 * uses a builder to create the fields under one root category. The nested value mapper links each
 * field to a stored setting. ShowDialog loads the stored values into the model, shows the dialog,
 * and writes the values back only when the user confirms. UpdateModel enables MarkLine only while
 * a real symbol is chosen.
 */
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Util;
using BoolField = Fensarex.DialogsBase.PropertiesDialog.BoolField;
using ListField = Fensarex.DialogsBase.PropertiesDialog.ListField<int>;
using ListFieldOptions = Fensarex.DialogsBase.PropertiesDialog.ListFieldOptions<int>;
using NumberField = Fensarex.DialogsBase.PropertiesDialog.NumberField;
using TextField = Fensarex.DialogsBase.PropertiesDialog.TextField;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	public class SubMacroItemsSettingsModel : StrakonPropertiesModel
	{
		/// <summary>
		/// The field is initialised inline, so ItemNumber already exists when InitFields assigns
		/// its members through out parameters.
		/// </summary>
		public ItemNumberFields ItemNumber = new ItemNumberFields();

		public class ItemNumberFields
		{
			public StrakonTextPenSet TextPenSet;
			public NumberField Angle;
			public ListField ItemSymbol;
			public BoolField MarkLine;
			public BoolField NoItemNumber;
		}

		public SubMacroItemsSettingsModel()
		{
			InitFields();
		}

		/// <summary>
		/// The builder is bound to this model and assigns each field through its out parameter.
		/// Height is given in centimetres, and Angle is a whole number of degrees because it has
		/// zero decimal places.
		/// </summary>
		private void InitFields()
		{
			StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
			builder.RootCategory(SubMacroItemsSettingsStrings.ItemNumber);
			builder.StrakonTextPenSet(out ItemNumber.TextPenSet, SubMacroItemsSettingsStrings.Font, null, SubMacroItemsSettingsStrings.Pen, null, SubMacroItemsSettingsStrings.Height, null, Unit.Centimeter);
			builder.NumberField(out ItemNumber.Angle, SubMacroItemsSettingsStrings.Angle).WithDecimalPlaces(0).WithUnit(Unit.Degree);
			builder.ListField(out ItemNumber.ItemSymbol, SubMacroItemsSettingsStrings.ItemSymbol, null, GetItemSymbols());
			builder.BoolField(out ItemNumber.MarkLine, SubMacroItemsSettingsStrings.MarkLine);
			builder.BoolField(out ItemNumber.NoItemNumber, SubMacroItemsSettingsStrings.NoItemNumber);
		}

		/// <summary>
		/// NoSymbol is listed first but has the value 8, while the shapes use 1 to 7. UpdateModel
		/// relies on 8 to mean no symbol.
		/// </summary>
		private ListFieldOptions GetItemSymbols()
		{
			return new ListFieldOptions
			{
				{ SubMacroItemsSettingsStrings.NoSymbol, null, 8 },
				{ SubMacroItemsSettingsStrings.Rectangle, null, 1 },
				{ SubMacroItemsSettingsStrings.Hexagon, null, 2 },
				{ SubMacroItemsSettingsStrings.Rhomb, null, 3 },
				{ SubMacroItemsSettingsStrings.TriangleTipUp, null, 4 },
				{ SubMacroItemsSettingsStrings.TriangleTipDown, null, 5 },
				{ SubMacroItemsSettingsStrings.Circle, null, 6 },
				{ SubMacroItemsSettingsStrings.ArcsAndLines, null, 7 },
			};
		}

		/// <summary>
		/// Runs the base update first, then toggles MarkLine. For example, Circle (6) enables it
		/// and NoSymbol (8) disables it.
		/// </summary>
		public override void UpdateModel(PropertiesUpdateReason updateReason)
		{
			base.UpdateModel(updateReason);
			ItemNumber.MarkLine.Enabled = (ItemNumber.ItemSymbol.Value != 8);
		}

		public class SubMacroItemsSettingsValueMapper : StrakonValueMapper
		{
			private readonly SubMacroItemsSettingsModel _model;
			public SubMacroItemsSettingsValueMapper(SubMacroItemsSettingsModel model)
			{
				_model = model;
			}


			/// <summary>
			/// Font and Pen are mapped as integers. Height and Angle are mapped as plain numbers.
			/// MarkLine and NoItemNumber use the BoolTo10 conversion.
			/// </summary>
			protected override System.Collections.Generic.IEnumerable<IValueMapping> GetMappings()
			{
				// Item number fields
				yield return Mapping(_model.ItemNumber.TextPenSet.Font, SdbpodDat("WOENM", "TTYP"), IntNumber);
				yield return Mapping(_model.ItemNumber.TextPenSet.Pen, SdbpodDat("WOENM", "TSTI"), IntNumber);
				yield return Mapping(_model.ItemNumber.TextPenSet.Height, SdbpodDat("WOENM", "THOE"), Number);
				yield return Mapping(_model.ItemNumber.Angle, SdbpodDat("WOENM", "TWINK"), Number);
				yield return Mapping(_model.ItemNumber.ItemSymbol, StrasysVor("I*2__VAL", "WOENM_SYMBOL", "1"), IntNumber);
				yield return Mapping(_model.ItemNumber.MarkLine, StrasysVor("L____VAL", "WOENM_MARKLIN", "1"), BoolTo10);
				yield return Mapping(_model.ItemNumber.NoItemNumber, StrasysVor("L____VAL", "WOENM_KEINEPOSNR", "0"), BoolTo10);
			}
		}

		/// <summary>
		/// GetValues must run before the dialog so it opens with the stored values. PutValues runs
		/// only on OK, so on any other result nothing is written back and the method returns false.
		/// </summary>
		public static bool ShowDialog()
		{
			SubMacroItemsSettingsModel model = new SubMacroItemsSettingsModel();
			SubMacroItemsSettingsModel.SubMacroItemsSettingsValueMapper mapper = new SubMacroItemsSettingsModel.SubMacroItemsSettingsValueMapper(model);
			mapper.GetValues();
			PropertiesDialogStyle style = PropertiesDialogStyle.Pure;
			if (StrakonPropertiesDialog.ShowDialog(style, model, SubMacroItemsSettingsStrings.SettingsForSubMacroItems, "SubMacroItemsSettings", false) == DialogResult.OK)
			{
				mapper.PutValues();
				return true;
			}
			return false;
		}
	}
}
