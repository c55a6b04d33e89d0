/*
 * Edits an image button's properties in a property grid. InitFields registers nine fields under
 * the Properties root category, GetMaskData fills them from the image button record for
 * _fieldNumber, and PutMaskData copies them into a new record that Strakon stores. The handles in
 * ImageButtonFields are assigned only by InitFields, so it has to run before GetMaskData or
 * PutMaskData touches them.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class ImageButtonModel : ControlModelBasic
    {
        private ImageButtonFields Fields = new ImageButtonFields();

        public ImageButtonModel(int fieldNumber)
            : base(fieldNumber, 10)
        {
        }

        protected override void InitFields()
        {
            base.InitFields();

            _builder.RootCategory(ControlPropertiesStrings.Properties);

            _builder.TextField(out Fields.Name, ControlPropertiesStrings.Name);
            _builder.TextField(out Fields.InvisibleWhen, ControlPropertiesStrings.InvisibleWhen);
            // Row and column of the control allow two decimal places.
            _builder.NumberField(out Fields.Row, ControlPropertiesStrings.RowCount).WithDecimalPlaces(2);
            _builder.NumberField(out Fields.Column, ControlPropertiesStrings.ColumnCount).WithDecimalPlaces(2);
            // The border style is picked from the int-valued options that GetBorders returns, and
            // the value passes through unchanged in both directions.
            _builder.ListField(out Fields.Border, ControlPropertiesStrings.ButtonBorder, null, GetBorders());
            // Toggle is a boolean field and is copied to and from the record as it is.
            _builder.BoolField(out Fields.Toggle, ControlPropertiesStrings.Toggle);
            _builder.TextField(out Fields.File, ControlPropertiesStrings.ButtonFile);
            // The button's row and column allow one decimal place, unlike the two for the
            // control's own row and column.
            _builder.NumberField(out Fields.ButtonRow, ControlPropertiesStrings.ButtonRow).WithDecimalPlaces(1);
            _builder.NumberField(out Fields.ButtonColumn, ControlPropertiesStrings.ButtonColumn).WithDecimalPlaces(1);

            General.Control.Value = _control;
        }

        public override void GetMaskData()
        {
            ImageButton aButton = Strakon.GetMaskImageButtonData(_fieldNumber);

            Fields.Name.Value = aButton.Name;
            Fields.InvisibleWhen.Value = aButton.InvisibleWhen;
            Fields.Row.Value = aButton.Row;
            Fields.Column.Value = aButton.Column;
            Fields.Border.Value = aButton.Border;
            Fields.Toggle.Value = aButton.Toggle;
            Fields.File.Value = aButton.File;
            Fields.ButtonRow.Value = aButton.ButtonRow;
            Fields.ButtonColumn.Value = aButton.ButtonColumn;
        }

        public override void PutMaskData()
        {
            // The record starts new, not from the one read in GetMaskData, so only the nine
            // properties assigned below come from the grid.
            ImageButton aButton = new ImageButton();

            aButton.Name = Fields.Name.Value;
            aButton.InvisibleWhen = Fields.InvisibleWhen.Value;
            aButton.Row = Fields.Row.Value;
            aButton.Column = Fields.Column.Value;
            aButton.Border = Fields.Border.Value;
            aButton.Toggle = Fields.Toggle.Value;
            aButton.File = Fields.File.Value;
            aButton.ButtonRow = Fields.ButtonRow.Value;
            aButton.ButtonColumn = Fields.ButtonColumn.Value;

            // The record goes by reference along with the field number that picks the target
            // control.
            Strakon.SetMaskImageButtonData(ref aButton, _fieldNumber);
        }

        /// <summary>
        /// Groups the grid field handles; each stays null until the matching out argument in
        /// InitFields sets it.
        /// </summary>
        public class ImageButtonFields
        {
            public TextField Name;
            public TextField InvisibleWhen;
            public NumberField Row;
            public NumberField Column;
            public ListField<int> Border;
            public BoolField Toggle;
            public TextField File;
            public NumberField ButtonRow;
            public NumberField ButtonColumn;
        }
    }
}
