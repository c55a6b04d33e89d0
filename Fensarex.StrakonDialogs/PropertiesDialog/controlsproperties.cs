/*
 * Property-dialog models for five kinds of mask control. Each one is identified by a field number
 * and a control kind passed to the base constructor. In InitFields, each model calls the base
 * version, registers its own editable fields under one root category through the inherited
 * builder, and then sets the general control selector to its own kind. The button and input-list
 * models also move values between those fields and the Strakon service. GetMaskData loads them and
 * PutMaskData writes them back. The image window, button block and scrollbar models register
 * fields and leave GetMaskData with an empty body.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using static Fensarex.StrakonInterfaces.Services;
using System;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Edits one button on a mask, addressed by the field number given to the constructor.
    /// </summary>
    public class ButtonModel : ControlModelBasic
    {
        /// <summary>
        /// Holds the handles the builder returns through out arguments in InitFields. Each handle
        /// is null until that call has assigned it.
        /// </summary>
        public class ButtonFields
        {
            public TextField InvisibleWhen;
            public TextField ReadOnlyWhen;
            public TextField MaskName;
            public NumberField Row;
            public NumberField Column;
            public TextField TextOrIcon;
            public NumberField KeyCode;
            public TextField InitVariable;
            public TextField InitValue;
            public NumberField GroupNumber;
            public NumberField Type;
            public NumberField ListNumber;
            public NumberField ListType;
            public TextField MaskHeader;
            public BoolField OkEnabled;
        }

        /// <summary>
        /// C# runs this initializer before the base constructor. Fields therefore already exists if
        /// InitFields is reached from the base constructor.
        /// </summary>
        private ButtonFields Fields = new ButtonFields();

        public ButtonModel(int fieldNumber) : base(fieldNumber, (int)Controls.Button) { }
        /// <summary>
        /// Calls the base version first, so the inherited general fields are registered before this
        /// root category and its fields.
        /// </summary>
        protected override void InitFields()
        {
            base.InitFields();
            _builder.RootCategory(ControlPropertiesStrings.Properties);
            _builder.TextField(out Fields.InvisibleWhen, ControlPropertiesStrings.InvisibleWhen);
            _builder.TextField(out Fields.ReadOnlyWhen, ControlPropertiesStrings.ReadOnlyWhen);
            _builder.TextField(out Fields.MaskName, ControlPropertiesStrings.MaskName);
            // Two decimal places allow a position such as 3.25. Row and Column are copied back in
            // PutMaskData without an int cast, so the fraction is kept.
            _builder.NumberField(out Fields.Row, ControlPropertiesStrings.RowCount).WithDecimalPlaces(2);
            _builder.NumberField(out Fields.Column, ControlPropertiesStrings.ColumnCount).WithDecimalPlaces(2);
            _builder.TextField(out Fields.TextOrIcon, ControlPropertiesStrings.TextOrIcon);
            // No decimal places are set here, but PutMaskData casts the value to int, which drops
            // any fraction.
            _builder.NumberField(out Fields.KeyCode, ControlPropertiesStrings.KeyCode);
            _builder.TextField(out Fields.InitVariable, ControlPropertiesStrings.InitVariable);
            _builder.TextField(out Fields.InitValue, ControlPropertiesStrings.InitValue);
            // Group, type and list numbers are shown with no decimals because PutMaskData stores
            // them as int.
            _builder.NumberField(out Fields.GroupNumber, ControlPropertiesStrings.GroupNumber).WithDecimalPlaces(0);
            _builder.NumberField(out Fields.Type, ControlPropertiesStrings.ButtonType).WithDecimalPlaces(0);
            _builder.NumberField(out Fields.ListNumber, ControlPropertiesStrings.ListNumber).WithDecimalPlaces(0);
            _builder.NumberField(out Fields.ListType, ControlPropertiesStrings.ListType).WithDecimalPlaces(0);
            _builder.TextField(out Fields.MaskHeader, ControlPropertiesStrings.MaskHeader);
            _builder.BoolField(out Fields.OkEnabled, ControlPropertiesStrings.OkEnabledWhenNoActiveListRow);

            // Runs after every field exists and shows this model's control kind in the selector of
            // the inherited General fields.
            General.Control.Value = _control;
        }

        /// <summary>
        /// Fetches the button record for _fieldNumber once and copies each member into the dialog
        /// field of the same name.
        /// </summary>
        public override void GetMaskData()
        {
            var buttonData = Strakon.GetMaskButtonData(_fieldNumber);
            Fields.InvisibleWhen.Value = buttonData.InvisibleWhen;
            Fields.ReadOnlyWhen.Value = buttonData.ReadOnlyWhen;
            Fields.MaskName.Value = buttonData.MaskName;
            Fields.Row.Value = buttonData.Row;
            Fields.Column.Value = buttonData.Column;
            Fields.TextOrIcon.Value = buttonData.TextOrIcon;
            Fields.KeyCode.Value = buttonData.KeyCode;
            Fields.InitVariable.Value = buttonData.InitVariable;
            Fields.InitValue.Value = buttonData.InitValue;
            Fields.GroupNumber.Value = buttonData.GroupNumber;
            Fields.Type.Value = buttonData.Type;
            Fields.ListNumber.Value = buttonData.ListNumber;
            Fields.ListType.Value = buttonData.ListType;
            Fields.MaskHeader.Value = buttonData.MaskHeader;
            Fields.OkEnabled.Value = buttonData.OkEnabled;
        }

        /// <summary>
        /// Collects the dialog fields into a Button record and hands it to the service for the same
        /// field number read in GetMaskData.
        /// </summary>
        public override void PutMaskData()
        {
            // Starts from a new Button instead of the stored record. Any Button member not
            // assigned below reaches SetMaskButtonData with its default value.
            var maskData = new Button();
            maskData.InvisibleWhen = Fields.InvisibleWhen.Value;
            maskData.ReadOnlyWhen = Fields.ReadOnlyWhen.Value;
            maskData.MaskName = Fields.MaskName.Value;
            maskData.Row = Fields.Row.Value;
            maskData.Column = Fields.Column.Value;
            maskData.TextOrIcon = Fields.TextOrIcon.Value;
            // The int cast truncates toward zero, so an entry of 12.7 is stored as 12.
            maskData.KeyCode = (int)Fields.KeyCode.Value;
            maskData.InitVariable = Fields.InitVariable.Value;
            maskData.InitValue = Fields.InitValue.Value;
            maskData.GroupNumber = (int)Fields.GroupNumber.Value;
            maskData.Type = (int)Fields.Type.Value;
            maskData.ListNumber = (int)Fields.ListNumber.Value;
            maskData.ListType = (int)Fields.ListType.Value;
            maskData.MaskHeader = Fields.MaskHeader.Value;
            maskData.OkEnabled = Fields.OkEnabled.Value;
            // The record is passed by ref, so the service could change it, but it is not read
            // afterwards.
            Strakon.SetMaskButtonData(ref maskData, _fieldNumber);
        }

    }

    /// <summary>
    /// Edits an input list on a mask, addressed by field number, with the same load and store
    /// pattern as ButtonModel.
    /// </summary>
    public class InputListModel : ControlModelBasic
    {
        public class ListFields
        {
            public TextField Name;
            public TextField InvisibleWhen;
            public NumberField Row;
            public NumberField Column;
            public NumberField MasterColumns;
            public TextField NameForList;
            public BoolField NoHeader;
            public NumberField Type;
            public BoolField ReturnOnRowChange;
        }

        /// <summary>
        /// Created by its initializer before the base constructor runs, just like the button
        /// model's fields.
        /// </summary>
        private ListFields Fields = new ListFields();

        public InputListModel(int fieldNumber) : base(fieldNumber, (int)Controls.InputList) { }
        protected override void InitFields()
        {
            base.InitFields();
            _builder.RootCategory(ControlPropertiesStrings.Properties);
            _builder.TextField(out Fields.Name, ControlPropertiesStrings.Name);
            _builder.TextField(out Fields.InvisibleWhen, ControlPropertiesStrings.InvisibleWhen);
            _builder.NumberField(out Fields.Row, ControlPropertiesStrings.RowCount).WithDecimalPlaces(2);
            _builder.NumberField(out Fields.Column, ControlPropertiesStrings.ColumnCount).WithDecimalPlaces(2);
            // Master columns are whole numbers because PutMaskData stores them through an int
            // cast.
            _builder.NumberField(out Fields.MasterColumns, ControlPropertiesStrings.MasterColumns).WithDecimalPlaces(0);
            _builder.TextField(out Fields.NameForList, ControlPropertiesStrings.NameForList);
            _builder.NumberField(out Fields.Type, ControlPropertiesStrings.ListType).WithDecimalPlaces(0);
            _builder.BoolField(out Fields.ReturnOnRowChange, ControlPropertiesStrings.ReturnOnRowChange);

            General.Control.Value = _control;
        }

        public override void GetMaskData()
        {
            // Loads the stored input-list record once and copies its members into the matching
            // fields.
            var inputListData = Strakon.GetMaskInputListData(_fieldNumber);
            Fields.Name.Value = inputListData.Name;
            Fields.InvisibleWhen.Value = inputListData.InvisibleWhen;
            Fields.Row.Value = inputListData.Row;
            Fields.Column.Value = inputListData.Column;
            Fields.MasterColumns.Value = inputListData.MasterColumns;
            Fields.NameForList.Value = inputListData.NameForList;
            Fields.Type.Value = inputListData.Type;
            Fields.ReturnOnRowChange.Value = inputListData.ReturnOnRowChange;
        }

        public override void PutMaskData()
        {
            // Starts from the stored record rather than a new one. Members this dialog does not
            // edit are written back with the values already stored.
            var maskData = Strakon.GetMaskInputListData(_fieldNumber);
            maskData.Name = Fields.Name.Value;
            maskData.InvisibleWhen = Fields.InvisibleWhen.Value;
            maskData.Row = Fields.Row.Value;
            maskData.Column = Fields.Column.Value;
            // Both casts truncate, so a master column entry of 2.9 becomes 2.
            maskData.MasterColumns = (int)Fields.MasterColumns.Value;
            maskData.NameForList = Fields.NameForList.Value;
            maskData.Type = (int)Fields.Type.Value;
            maskData.ReturnOnRowChange = Fields.ReturnOnRowChange.Value;
            // Writes the edited record back by ref under the same field number it was read from.
            Strakon.SetMaskInputListData(ref maskData, _fieldNumber);
        }
    }

    /// <summary>
    /// Describes an image window: name, visibility rule, position, border flag and a background
    /// color chosen from a list.
    /// </summary>
    public class ImageWindowModel : ControlModelBasic
    {
        public class ImageWindowFields
        {
            public TextField Name;
            public TextField InvisibleWhen;
            public NumberField Row;
            public NumberField Column;
            public BoolField BorderAroundImage;
            public ListField<int> BackgroundColor;
        }

        private ImageWindowFields Fields = new ImageWindowFields();

        public ImageWindowModel(int fieldNumber) : base(fieldNumber, (int)Controls.ImageWindow) { }
        protected override void InitFields()
        {
            base.InitFields();
            _builder.RootCategory(ControlPropertiesStrings.Properties);
            _builder.TextField(out Fields.Name, ControlPropertiesStrings.Name);
            _builder.TextField(out Fields.InvisibleWhen, ControlPropertiesStrings.InvisibleWhen);
            _builder.NumberField(out Fields.Row, ControlPropertiesStrings.RowCount).WithDecimalPlaces(2);
            _builder.NumberField(out Fields.Column, ControlPropertiesStrings.ColumnCount).WithDecimalPlaces(2);
            _builder.BoolField(out Fields.BorderAroundImage, ControlPropertiesStrings.BorderAroundImage);
            // The selectable colors come from the inherited GetBackgroundColors, and the chosen
            // entry's value is an int.
            _builder.ListField(out Fields.BackgroundColor, ControlPropertiesStrings.BackgroundColor, null, GetBackgroundColors());

            General.Control.Value = _control;
        }

        public override void GetMaskData()
        {
        }
    }

    /// <summary>
    /// Describes a button block: position, border and background chosen from lists, a toggle flag,
    /// button grid values, alignment text and button text.
    /// </summary>
    public class ButtonblockModel : ControlModelBasic
    {
        public class ButtonblockFields
        {
            public TextField Name;
            public TextField InvisibleWhen;
            public NumberField Row;
            public NumberField Column;
            public ListField<int> Border;
            public BoolField Toggle;
            public NumberField ButtonRow;
            public NumberField ButtonColumn;
            public ListField<int> BackgroundColor;
            public TextField Vertical;
            public TextField Horizontal;
            public TextField Text;
        }

        private ButtonblockFields Fields = new ButtonblockFields();

        public ButtonblockModel(int fieldNumber) : base(fieldNumber, (int)Controls.Buttonblock) { }
        protected override void InitFields()
        {
            base.InitFields();
            _builder.RootCategory(ControlPropertiesStrings.Properties);
            _builder.TextField(out Fields.Name, ControlPropertiesStrings.Name);
            _builder.TextField(out Fields.InvisibleWhen, ControlPropertiesStrings.InvisibleWhen);
            _builder.NumberField(out Fields.Row, ControlPropertiesStrings.RowCount).WithDecimalPlaces(2);
            _builder.NumberField(out Fields.Column, ControlPropertiesStrings.ColumnCount).WithDecimalPlaces(2);
            // Border options come from the inherited GetBorders, and each carries an int value.
            _builder.ListField(out Fields.Border, ControlPropertiesStrings.ButtonBorder, null, GetBorders());
            _builder.BoolField(out Fields.Toggle, ControlPropertiesStrings.Toggle);
            // Button row and column allow one decimal place, unlike the two places used for the
            // block's own position.
            _builder.NumberField(out Fields.ButtonRow, ControlPropertiesStrings.ButtonRow).WithDecimalPlaces(1);
            _builder.NumberField(out Fields.ButtonColumn, ControlPropertiesStrings.ButtonColumn).WithDecimalPlaces(1);
            _builder.ListField(out Fields.BackgroundColor, ControlPropertiesStrings.BackgroundColor, null, GetBackgroundColors());
            _builder.TextField(out Fields.Vertical, ControlPropertiesStrings.Vertical);
            _builder.TextField(out Fields.Horizontal, ControlPropertiesStrings.Horizontal);
            _builder.TextField(out Fields.Text, ControlPropertiesStrings.ButtonText);

            General.Control.Value = _control;
        }

        public override void GetMaskData()
        {
        }
    }
    
    /// <summary>
    /// Describes a scrollbar, holding its range, increment and rows or columns as free text rather
    /// than as NumberField values.
    /// </summary>
    public class ScrollbarModel : ControlModelBasic
    {
        public class ScrollbarFields
        {
            public TextField Name;
            public TextField MinValue;
            public TextField MaxValue;
            public TextField InvisibleWhen;
            public TextField RowsColumns;
            public ListField<int> Placement;
            public TextField Increment;
        }

        private ScrollbarFields Fields = new ScrollbarFields();

        public ScrollbarModel(int fieldNumber) : base(fieldNumber, (int)Controls.Scrollbar) { }
        protected override void InitFields()
        {
            base.InitFields();
            _builder.RootCategory(ControlPropertiesStrings.Properties);
            _builder.TextField(out Fields.Name, ControlPropertiesStrings.Name);
            _builder.TextField(out Fields.MinValue, ControlPropertiesStrings.MinValue);
            _builder.TextField(out Fields.MaxValue, ControlPropertiesStrings.MaxValue);
            _builder.TextField(out Fields.InvisibleWhen, ControlPropertiesStrings.InvisibleWhen);
            _builder.TextField(out Fields.RowsColumns, ControlPropertiesStrings.RowsColumns);
            // Placement options come from the inherited GetPlacements and carry int values.
            _builder.ListField(out Fields.Placement, ControlPropertiesStrings.Placement, null, GetPlacements());
            _builder.TextField(out Fields.Increment, ControlPropertiesStrings.Increment);

            General.Control.Value = _control;
        }

        public override void GetMaskData()
        {
        }
    }
}
