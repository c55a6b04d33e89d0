/*
 * Edits a mask control's properties in a property grid. InitFields registers seven fields under
 * the Properties root category, GetMaskData copies the mask record for _fieldNumber into them, and
 * PutMaskData writes them back through Strakon as a newly built record. The field handles in
 * MaskFields are set only by InitFields, so it must run before either transfer method.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class MaskModel : ControlModelBasic
    {
        private MaskFields Fields = new MaskFields();

        public MaskModel(int fieldNumber)
            : base(fieldNumber, 9)
        {
        }

        protected override void InitFields()
        {
            base.InitFields();

            _builder.RootCategory(ControlPropertiesStrings.Properties);

            _builder.TextField(out Fields.Name, ControlPropertiesStrings.Name);
            _builder.TextField(out Fields.InvisibleWhen, ControlPropertiesStrings.InvisibleWhen);
            _builder.TextField(out Fields.ReadOnlyWhen, ControlPropertiesStrings.ReadOnlyWhen);
            // Row and column allow two decimal places and are assigned to the record without an
            // explicit cast.
            _builder.NumberField(out Fields.Row, ControlPropertiesStrings.RowCount).WithDecimalPlaces(2);
            _builder.NumberField(out Fields.Column, ControlPropertiesStrings.ColumnCount).WithDecimalPlaces(2);
            _builder.TextField(out Fields.ImageFile, ControlPropertiesStrings.ImageFile);
            // The numeric suffix is a text field, so its value is stored as text and not as a
            // number.
            _builder.TextField(out Fields.NumericSuffix, ControlPropertiesStrings.NumericSuffix);

            General.Control.Value = _control;
        }

        public override void GetMaskData()
        {
            Mask aMask = Strakon.GetMaskMaskData(_fieldNumber);

            Fields.Name.Value = aMask.Name;
            Fields.InvisibleWhen.Value = aMask.InvisibleWhen;
            Fields.ReadOnlyWhen.Value = aMask.ReadOnlyWhen;
            Fields.Row.Value = aMask.Row;
            Fields.Column.Value = aMask.Column;
            Fields.ImageFile.Value = aMask.ImageFile;
            Fields.NumericSuffix.Value = aMask.NumericSuffix;
        }

        public override void PutMaskData()
        {
            // The record starts new, not from the one GetMaskData read, so only the seven
            // properties assigned below come from the grid.
            Mask aMask = new Mask();

            aMask.Name = Fields.Name.Value;
            aMask.InvisibleWhen = Fields.InvisibleWhen.Value;
            aMask.ReadOnlyWhen = Fields.ReadOnlyWhen.Value;
            aMask.Row = Fields.Row.Value;
            aMask.Column = Fields.Column.Value;
            aMask.ImageFile = Fields.ImageFile.Value;
            aMask.NumericSuffix = Fields.NumericSuffix.Value;

            // The record is passed by reference with the field number that names the mask to
            // update.
            Strakon.SetMaskMaskData(ref aMask, _fieldNumber);
        }

        /// <summary>
        /// Holds the handles that InitFields fills through out arguments; GetMaskData and
        /// PutMaskData read and write the grid through them.
        /// </summary>
        public class MaskFields
        {
            public TextField Name;
            public TextField InvisibleWhen;
            public TextField ReadOnlyWhen;
            public NumberField Row;
            public NumberField Column;
            public TextField ImageFile;
            public TextField NumericSuffix;
        }
    }
}
