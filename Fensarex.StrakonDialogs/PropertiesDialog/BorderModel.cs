/*
 * Edits a border control's properties in a property grid. InitFields registers an invisibility
 * condition and row and column numbers, GetMaskData copies the border record stored for
 * _fieldNumber into those fields, and PutMaskData writes the field values back through Strakon.
 * The handles in BorderFields stay null until InitFields has run, so InitFields must come before
 * either transfer method.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class BorderModel : ControlModelBasic
    {
        private BorderFields Fields = new BorderFields();

        public BorderModel(int fieldNumber)
            : base(fieldNumber, 14)
        {
        }

        protected override void InitFields()
        {
            base.InitFields();
            _builder.RootCategory(ControlPropertiesStrings.Properties);

            _builder.TextField(out Fields.InvisibleWhen, ControlPropertiesStrings.InvisibleWhen);
            // Row and column keep two decimal places, and both are copied to and from the record
            // without an explicit cast.
            _builder.NumberField(out Fields.Row, ControlPropertiesStrings.RowCount).WithDecimalPlaces(2);
            _builder.NumberField(out Fields.Column, ControlPropertiesStrings.ColumnCount).WithDecimalPlaces(2);

            General.Control.Value = _control;
        }

        public override void GetMaskData()
        {
            Border aBorder = Strakon.GetMaskBorderData(_fieldNumber);

            Fields.InvisibleWhen.Value = aBorder.InvisibleWhen;
            Fields.Row.Value = aBorder.Row;
            Fields.Column.Value = aBorder.Column;
        }

        public override void PutMaskData()
        {
            // A new record is filled here, not the one GetMaskData read, so only the three
            // properties assigned below carry the dialog's values.
            Border aBorder = new Border();

            aBorder.InvisibleWhen = Fields.InvisibleWhen.Value;
            aBorder.Row = Fields.Row.Value;
            aBorder.Column = Fields.Column.Value;

            Strakon.SetMaskBorderData(ref aBorder, _fieldNumber);
        }

        public class BorderFields
        {
            public TextField InvisibleWhen;
            public NumberField Row;
            public NumberField Column;
        }
    }
}
