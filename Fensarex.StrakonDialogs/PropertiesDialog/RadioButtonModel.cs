/*
 * Property model for a radio button mask field, built on the same pattern as the number box
 * models. InitFields adds twelve editor fields under the Properties root category. GetMaskData
 * copies the stored RadioButton record for the field number into them, and PutMaskData builds a
 * new record from them and writes it back. The fields are null until InitFields runs.
 */
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.DialogsBase.PropertiesDialog;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	public class RadioButtonModel : ControlModelBasic
	{
		/// <summary>
		/// Editor references for the radio button; each stays null until InitFields assigns it
		/// through an out parameter.
		/// </summary>
		public class RadioButtonFields
		{
			public TextField Name = null;
			public TextField InquiryText = null;
			public TextField InvisibleWhen = null;
			public TextField ReadOnlyWhen = null;
			public TextField DefaultName = null;
			public TextField ListName = null;
			public TextField MaskName = null;
			public TextField FieldValue = null;
			public TextField ButtonVariable = null;
			public NumberField ListColumns = null;
			public ListField<int> ButtonPosition = null;
			public ListField<int> Mask = null;
		}
		private RadioButtonFields Fields = new RadioButtonFields();
		public RadioButtonModel(int fieldNumber)
			: base(fieldNumber, DialogControl.RadioButton)
		{
		}

		/// <summary>
		/// Calls base.InitFields first, then adds the radio button properties and finally sets the
		/// General group's Control field.
		/// </summary>
		protected override void InitFields()
		{
			base.InitFields();

			_builder.RootCategory(ControlPropertiesStrings.Properties);
			_builder.TextField(out Fields.Name, ControlPropertiesStrings.Name);
			_builder.TextField(out Fields.InquiryText, ControlPropertiesStrings.InquiryText);
			_builder.TextField(out Fields.InvisibleWhen, ControlPropertiesStrings.InvisibleWhen);
			_builder.TextField(out Fields.ReadOnlyWhen, ControlPropertiesStrings.ReadOnlyWhen);
			_builder.TextField(out Fields.DefaultName, ControlPropertiesStrings.DefaultName);
			_builder.TextField(out Fields.ListName, ControlPropertiesStrings.ListName);
			_builder.TextField(out Fields.MaskName, ControlPropertiesStrings.MaskName);
			_builder.TextField(out Fields.FieldValue, ControlPropertiesStrings.FieldValue);
			_builder.TextField(out Fields.ButtonVariable, ControlPropertiesStrings.ButtonVariable);
			// ListColumns is a number field with zero decimal places; PutMaskData converts its
			// value to int when writing the record.
			_builder.NumberField(out Fields.ListColumns, ControlPropertiesStrings.ListColumns).WithDecimalPlaces(0);
			// ButtonPosition and Mask are int-valued list fields whose choices come from
			// GetButtonPositions and GetMasks.
			_builder.ListField(out Fields.ButtonPosition, ControlPropertiesStrings.ButtonPosition, null, GetButtonPositions());
			_builder.ListField(out Fields.Mask, ControlPropertiesStrings.Mask, null, GetMasks());

			General.Control.Value = _control;
		}

		/// <summary>
		/// Copies the record for _fieldNumber into the twelve editors; ListColumns is assigned
		/// directly, while the way back needs an explicit cast.
		/// </summary>
		public override void GetMaskData()
		{
			var data = Strakon.GetMaskRadioButtonData(_fieldNumber);
			Fields.Name.Value = data.Name;
			Fields.InquiryText.Value = data.InquiryText;
			Fields.InvisibleWhen.Value = data.InvisibleWhen;
			Fields.ReadOnlyWhen.Value = data.ReadOnlyWhen;
			Fields.DefaultName.Value = data.DefaultName;
			Fields.ListName.Value = data.ListName;
			Fields.MaskName.Value = data.MaskName;
			Fields.FieldValue.Value = data.FieldValue;
			Fields.ButtonVariable.Value = data.ButtonVariable;
			Fields.ListColumns.Value = data.ListColumns;
			Fields.ButtonPosition.Value = data.ButtonPosition;
			Fields.Mask.Value = data.Mask;
		}

		/// <summary>
		/// Builds a new RadioButton from the twelve editor values and writes it back by reference
		/// for _fieldNumber.
		/// </summary>
		public override void PutMaskData()
		{
			var d = new RadioButton();
			d.Name = Fields.Name.Value;
			d.InquiryText = Fields.InquiryText.Value;
			d.InvisibleWhen = Fields.InvisibleWhen.Value;
			d.ReadOnlyWhen = Fields.ReadOnlyWhen.Value;
			d.DefaultName = Fields.DefaultName.Value;
			d.ListName = Fields.ListName.Value;
			d.MaskName = Fields.MaskName.Value;
			d.FieldValue = Fields.FieldValue.Value;
			d.ButtonVariable = Fields.ButtonVariable.Value;
			// For a fractional value the explicit cast truncates toward zero, so 2.9 becomes 2.
			d.ListColumns = (int)Fields.ListColumns.Value;
			d.ButtonPosition = Fields.ButtonPosition.Value;
			d.Mask = Fields.Mask.Value;
			Strakon.SetMaskRadioButtonData(ref d, _fieldNumber);
		}
	}
}
