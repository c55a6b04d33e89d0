/*
 * Edits a check box control's properties in a property grid. InitFields runs the base setup first
 * and then registers ten fields under the Properties root category. GetMaskData loads the check
 * box record for _fieldNumber into those fields, and PutMaskData builds a record from them and
 * hands it to Strakon. All the field handles are null until InitFields assigns them through out
 * arguments, so InitFields must run before data is read or written.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class CheckBoxModel : ControlModelBasic
    {
        private CheckBoxFields Fields = new CheckBoxFields();

        public CheckBoxModel(int fieldNumber)
            : base(fieldNumber, 12)
        {
        }

        protected override void InitFields()
        {
            base.InitFields();

            // The fields registered after this call fall under the Properties root category.
            _builder.RootCategory(ControlPropertiesStrings.Properties);

            _builder.TextField(out Fields.Name, ControlPropertiesStrings.Name);
            _builder.TextField(out Fields.InquiryText, ControlPropertiesStrings.InquiryText);
            _builder.TextField(out Fields.InvisibleWhen, ControlPropertiesStrings.InvisibleWhen);
            _builder.TextField(out Fields.ReadOnlyWhen, ControlPropertiesStrings.ReadOnlyWhen);
            _builder.TextField(out Fields.DefaultName, ControlPropertiesStrings.DefaultName);
            _builder.TextField(out Fields.ListName, ControlPropertiesStrings.ListName);
            // List columns shows no decimal places because PutMaskData stores the value as an int.
            _builder.NumberField(out Fields.ListColumns, ControlPropertiesStrings.ListColumns).WithDecimalPlaces(0);
            // Button position is chosen from the int-valued options that GetButtonPositions
            // returns; the record's int goes in and out as the selected value without conversion.
            _builder.ListField(out Fields.ButtonPosition, ControlPropertiesStrings.ButtonPosition, null, GetButtonPositions());
            _builder.TextField(out Fields.InText, ControlPropertiesStrings.InText);
            _builder.TextField(out Fields.OutText, ControlPropertiesStrings.OutText);

            General.Control.Value = _control;
        }

        public override void GetMaskData()
        {
            CheckBox aCheckBox = Strakon.GetMaskCheckBoxData(_fieldNumber);

            Fields.Name.Value = aCheckBox.Name;
            Fields.InquiryText.Value = aCheckBox.InquiryText;
            Fields.InvisibleWhen.Value = aCheckBox.InvisibleWhen;
            Fields.ReadOnlyWhen.Value = aCheckBox.ReadOnlyWhen;
            Fields.DefaultName.Value = aCheckBox.DefaultName;
            Fields.ListName.Value = aCheckBox.ListName;
            Fields.ListColumns.Value = aCheckBox.ListColumns;
            Fields.ButtonPosition.Value = aCheckBox.ButtonPosition;
            Fields.InText.Value = aCheckBox.InText;
            Fields.OutText.Value = aCheckBox.OutText;
        }

        public override void PutMaskData()
        {
            // A fresh record is built, so only the ten properties set below take their values from
            // the dialog.
            CheckBox aCheckBox = new CheckBox();

            aCheckBox.Name = Fields.Name.Value;
            aCheckBox.InquiryText = Fields.InquiryText.Value;
            aCheckBox.InvisibleWhen = Fields.InvisibleWhen.Value;
            aCheckBox.ReadOnlyWhen = Fields.ReadOnlyWhen.Value;
            aCheckBox.DefaultName = Fields.DefaultName.Value;
            aCheckBox.ListName = Fields.ListName.Value;
            // The explicit cast truncates any fraction toward zero, so 2.9 would be stored as 2
            // columns.
            aCheckBox.ListColumns = (int)Fields.ListColumns.Value;
            aCheckBox.ButtonPosition = Fields.ButtonPosition.Value;
            aCheckBox.InText = Fields.InText.Value;
            aCheckBox.OutText = Fields.OutText.Value;

            // The record is passed by reference together with the field number it belongs to; the
            // local is not read afterwards.
            Strakon.SetMaskCheckBoxData(ref aCheckBox, _fieldNumber);
        }

        /// <summary>
        /// Holds the handles that InitFields fills through out arguments; GetMaskData and
        /// PutMaskData reach every grid value through them.
        /// </summary>
        public class CheckBoxFields
        {
            public TextField Name;
            public TextField InquiryText;
            public TextField InvisibleWhen;
            public TextField ReadOnlyWhen;
            public TextField DefaultName;
            public TextField ListName;
            public NumberField ListColumns;
            public ListField<int> ButtonPosition;
            public TextField InText;
            public TextField OutText;
        }
    }
}
