/*
 * Property-editor models for integer boxes and float boxes, each bound to one mask field by the
 * number given to its constructor. InitFields adds seventeen editor fields under a Properties root
 * category, filling the nested Fields holder through out parameters, and then sets
 * General.Control. GetMaskData pulls that field's stored record from the Strakon service into the
 * editors, and PutMaskData builds a new record from the editors and hands it back for the same
 * field number. The editor fields start as null, so InitFields must run before either data method.
 * The two classes differ only in control kind, record type and the service calls they use.
 */
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.DialogsBase.PropertiesDialog;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	/// <summary>
	/// Property model for an integer box; the field number passed in selects which mask field
	/// GetMaskData reads and PutMaskData writes.
	/// </summary>
	public class IntegerBoxModel : ControlModelBasic
	{
		/// <summary>
		/// Holds references to the editor fields; every member stays null until InitFields assigns
		/// it through the builder's out parameter.
		/// </summary>
		public class IntegerFields
		{
			public TextField Name = null;
			public ListField<int> ReturnFlag = null;
			public TextField InquiryText = null;
			public TextField MinValue = null;
			public TextField MaxValue = null;
			public TextField DisplayFormat = null;
			public ListField<int> InputBorder = null;
			public TextField InvisibleWhen = null;
			public TextField ReadOnlyWhen = null;
			public TextField DefaultName = null;
			public TextField ListName = null;
			public ListField<int> IncrementArrow = null;
			public NumberField Increment = null;
			public ListField<int> Selection = null;
			public BoolField Representation = null;
			public TextField MaskName = null;
			public TextField AssignmentVariable = null;
		}
		/// <summary>
		/// Each model instance owns its own holder, so two models never share editor fields.
		/// </summary>
		private IntegerFields Fields = new IntegerFields();
		public IntegerBoxModel(int fieldNumber)
			: base(fieldNumber, DialogControl.IntegerBox)
		{
		}

		/// <summary>
		/// Calls base.InitFields first, then adds the integer box properties. The order of the
		/// calls here differs from the declaration order in IntegerFields: IncrementArrow,
		/// Increment and Selection are declared in that order but added as Increment, Selection,
		/// IncrementArrow.
		/// </summary>
		protected override void InitFields()
		{
			base.InitFields();

			_builder.RootCategory(ControlPropertiesStrings.Properties);
			_builder.TextField(out Fields.Name, ControlPropertiesStrings.Name);
			// ReturnFlag, InputBorder, Selection and IncrementArrow are int-valued list fields
			// whose choices come from the matching Get helper.
			_builder.ListField(out Fields.ReturnFlag, ControlPropertiesStrings.ReturnFlag, null, GetReturnFlags());
			_builder.TextField(out Fields.InquiryText, ControlPropertiesStrings.InquiryText);
			// The limits are edited as free text, and both data methods pass them through unparsed
			// and without comparing them.
			_builder.TextField(out Fields.MinValue, ControlPropertiesStrings.MinValue);
			_builder.TextField(out Fields.MaxValue, ControlPropertiesStrings.MaxValue);
			_builder.TextField(out Fields.DisplayFormat, ControlPropertiesStrings.DisplayFormat);
			_builder.ListField(out Fields.InputBorder, ControlPropertiesStrings.InputBorder, null, GetInputBorders());
			_builder.TextField(out Fields.InvisibleWhen, ControlPropertiesStrings.InvisibleWhen);
			_builder.TextField(out Fields.ReadOnlyWhen, ControlPropertiesStrings.ReadOnlyWhen);
			_builder.TextField(out Fields.DefaultName, ControlPropertiesStrings.DefaultName);
			_builder.TextField(out Fields.ListName, ControlPropertiesStrings.ListName);
			// Increment is a number field configured with two decimal places, here as in
			// FloatBoxModel.
			_builder.NumberField(out Fields.Increment, ControlPropertiesStrings.Increment).WithDecimalPlaces(2);
			_builder.ListField(out Fields.Selection, ControlPropertiesStrings.Selection, null, GetSelections());
			_builder.ListField(out Fields.IncrementArrow, ControlPropertiesStrings.IncrementArrow, null, GetIncrementArrows());
			_builder.BoolField(out Fields.Representation, ControlPropertiesStrings.Representation);
			_builder.TextField(out Fields.MaskName, ControlPropertiesStrings.MaskName);
			_builder.TextField(out Fields.AssignmentVariable, ControlPropertiesStrings.AssignmentVariable);

			// Writes _control into the General group's Control field once the property fields are
			// in place.
			General.Control.Value = _control;
		}

		/// <summary>
		/// Loads the current record for _fieldNumber and copies each of its seventeen properties
		/// into the matching editor field; if InitFields has not run, the first assignment fails
		/// because Fields.Name is still null.
		/// </summary>
		public override void GetMaskData()
		{
			var data = Strakon.GetMaskIntegerBoxData(_fieldNumber);
			Fields.Name.Value = data.Name;
			Fields.ReturnFlag.Value = data.ReturnFlag;
			Fields.InquiryText.Value = data.InquiryText;
			Fields.MinValue.Value = data.MinValue;
			Fields.MaxValue.Value = data.MaxValue;
			Fields.DisplayFormat.Value = data.DisplayFormat;
			Fields.InputBorder.Value = data.InputBorder;
			Fields.InvisibleWhen.Value = data.InvisibleWhen;
			Fields.ReadOnlyWhen.Value = data.ReadOnlyWhen;
			Fields.DefaultName.Value = data.DefaultName;
			Fields.ListName.Value = data.ListName;
			Fields.IncrementArrow.Value = data.IncrementArrow;
			Fields.Increment.Value = data.Increment;
			Fields.Selection.Value = data.Selection;
			Fields.Representation.Value = data.Representation;
			Fields.MaskName.Value = data.MaskName;
			Fields.AssignmentVariable.Value = data.AssignmentVariable;
		}

		/// <summary>
		/// Builds a new IntegerBox with one property set from each editor field and passes it by
		/// reference, with _fieldNumber, to SetMaskIntegerBoxData; no value is converted or checked
		/// on the way.
		/// </summary>
		public override void PutMaskData()
		{
			var d = new IntegerBox();
			d.Name = Fields.Name.Value;
			d.ReturnFlag = Fields.ReturnFlag.Value;
			d.InquiryText = Fields.InquiryText.Value;
			d.MinValue = Fields.MinValue.Value;
			d.MaxValue = Fields.MaxValue.Value;
			d.DisplayFormat = Fields.DisplayFormat.Value;
			d.InputBorder = Fields.InputBorder.Value;
			d.InvisibleWhen = Fields.InvisibleWhen.Value;
			d.ReadOnlyWhen = Fields.ReadOnlyWhen.Value;
			d.DefaultName = Fields.DefaultName.Value;
			d.ListName = Fields.ListName.Value;
			d.IncrementArrow = Fields.IncrementArrow.Value;
			d.Increment = Fields.Increment.Value;
			d.Selection = Fields.Selection.Value;
			d.Representation = Fields.Representation.Value;
			d.MaskName = Fields.MaskName.Value;
			d.AssignmentVariable = Fields.AssignmentVariable.Value;
			Strakon.SetMaskIntegerBoxData(ref d, _fieldNumber);
		}
	}

	/// <summary>
	/// Same layout as IntegerBoxModel, but registered as DialogControl.Float and reading and
	/// writing FloatBox records through the float service calls.
	/// </summary>
	public class FloatBoxModel : ControlModelBasic
	{
		/// <summary>
		/// Same seventeen editor fields as IntegerFields; each is null until InitFields fills it.
		/// </summary>
		public class FloatFields
		{
			public TextField Name = null;
			public ListField<int> ReturnFlag = null;
			public TextField InquiryText = null;
			public TextField MinValue = null;
			public TextField MaxValue = null;
			public TextField DisplayFormat = null;
			public ListField<int> InputBorder = null;
			public TextField InvisibleWhen = null;
			public TextField ReadOnlyWhen = null;
			public TextField DefaultName = null;
			public TextField ListName = null;
			public ListField<int> IncrementArrow = null;
			public NumberField Increment = null;
			public ListField<int> Selection = null;
			public BoolField Representation = null;
			public TextField MaskName = null;
			public TextField AssignmentVariable = null;
		}
		private FloatFields Fields = new FloatFields();
		public FloatBoxModel(int fieldNumber)
			: base(fieldNumber, DialogControl.Float)
		{
		}

		/// <summary>
		/// Adds the same properties in the same order as the integer model, so adding or removing a
		/// property means matching changes here, in FloatFields, in GetMaskData and in PutMaskData.
		/// </summary>
		protected override void InitFields()
		{
			base.InitFields();

			_builder.RootCategory(ControlPropertiesStrings.Properties);
			_builder.TextField(out Fields.Name, ControlPropertiesStrings.Name);
			_builder.ListField(out Fields.ReturnFlag, ControlPropertiesStrings.ReturnFlag, null, GetReturnFlags());
			_builder.TextField(out Fields.InquiryText, ControlPropertiesStrings.InquiryText);
			_builder.TextField(out Fields.MinValue, ControlPropertiesStrings.MinValue);
			_builder.TextField(out Fields.MaxValue, ControlPropertiesStrings.MaxValue);
			_builder.TextField(out Fields.DisplayFormat, ControlPropertiesStrings.DisplayFormat);
			_builder.ListField(out Fields.InputBorder, ControlPropertiesStrings.InputBorder, null, GetInputBorders());
			_builder.TextField(out Fields.InvisibleWhen, ControlPropertiesStrings.InvisibleWhen);
			_builder.TextField(out Fields.ReadOnlyWhen, ControlPropertiesStrings.ReadOnlyWhen);
			_builder.TextField(out Fields.DefaultName, ControlPropertiesStrings.DefaultName);
			_builder.TextField(out Fields.ListName, ControlPropertiesStrings.ListName);
			_builder.NumberField(out Fields.Increment, ControlPropertiesStrings.Increment).WithDecimalPlaces(2);
			_builder.ListField(out Fields.Selection, ControlPropertiesStrings.Selection, null, GetSelections());
			_builder.ListField(out Fields.IncrementArrow, ControlPropertiesStrings.IncrementArrow, null, GetIncrementArrows());
			_builder.BoolField(out Fields.Representation, ControlPropertiesStrings.Representation);
			_builder.TextField(out Fields.MaskName, ControlPropertiesStrings.MaskName);
			_builder.TextField(out Fields.AssignmentVariable, ControlPropertiesStrings.AssignmentVariable);

			General.Control.Value = _control;
		}

		/// <summary>
		/// Reads the FloatBox record for _fieldNumber into the editors; InitFields must have run
		/// first or the null fields throw.
		/// </summary>
		public override void GetMaskData()
		{
			var data = Strakon.GetMaskFloatBoxData(_fieldNumber);
			Fields.Name.Value = data.Name;
			Fields.ReturnFlag.Value = data.ReturnFlag;
			Fields.InquiryText.Value = data.InquiryText;
			Fields.MinValue.Value = data.MinValue;
			Fields.MaxValue.Value = data.MaxValue;
			Fields.DisplayFormat.Value = data.DisplayFormat;
			Fields.InputBorder.Value = data.InputBorder;
			Fields.InvisibleWhen.Value = data.InvisibleWhen;
			Fields.ReadOnlyWhen.Value = data.ReadOnlyWhen;
			Fields.DefaultName.Value = data.DefaultName;
			Fields.ListName.Value = data.ListName;
			Fields.IncrementArrow.Value = data.IncrementArrow;
			Fields.Increment.Value = data.Increment;
			Fields.Selection.Value = data.Selection;
			Fields.Representation.Value = data.Representation;
			Fields.MaskName.Value = data.MaskName;
			Fields.AssignmentVariable.Value = data.AssignmentVariable;
		}

		/// <summary>
		/// Copies every editor value into a new FloatBox and writes it back for the same field
		/// number through SetMaskFloatBoxData.
		/// </summary>
		public override void PutMaskData()
		{
			var d = new FloatBox();
			d.Name = Fields.Name.Value;
			d.ReturnFlag = Fields.ReturnFlag.Value;
			d.InquiryText = Fields.InquiryText.Value;
			d.MinValue = Fields.MinValue.Value;
			d.MaxValue = Fields.MaxValue.Value;
			d.DisplayFormat = Fields.DisplayFormat.Value;
			d.InputBorder = Fields.InputBorder.Value;
			d.InvisibleWhen = Fields.InvisibleWhen.Value;
			d.ReadOnlyWhen = Fields.ReadOnlyWhen.Value;
			d.DefaultName = Fields.DefaultName.Value;
			d.ListName = Fields.ListName.Value;
			d.IncrementArrow = Fields.IncrementArrow.Value;
			d.Increment = Fields.Increment.Value;
			d.Selection = Fields.Selection.Value;
			d.Representation = Fields.Representation.Value;
			d.MaskName = Fields.MaskName.Value;
			d.AssignmentVariable = Fields.AssignmentVariable.Value;
			Strakon.SetMaskFloatBoxData(ref d, _fieldNumber);
		}
	}
}
