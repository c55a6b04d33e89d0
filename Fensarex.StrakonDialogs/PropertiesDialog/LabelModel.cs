/*
 * Edits a label or input control's properties in a property grid. InitFields registers fourteen
 * fields, three of them pick lists built from GetReturnFlags, GetInputBorders and GetSelections.
 * GetMaskData fills them from the label record for _fieldNumber, and PutMaskData copies them into
 * a new record and passes it to Strakon. The handles in LabelFields exist only once InitFields has
 * run, so it must precede both transfer methods.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class LabelModel : ControlModelBasic
    {
        private LabelFields Fields = new LabelFields();

        public LabelModel(int fieldNumber)
            : base(fieldNumber, 8)
        {
        }

        protected override void InitFields()
        {
            base.InitFields();

            _builder.RootCategory(ControlPropertiesStrings.Properties);

            _builder.TextField(out Fields.Name, ControlPropertiesStrings.Name);
            // Return flag is an int-valued pick list whose options come from GetReturnFlags; the
            // selected int is copied to and from the record unchanged.
            _builder.ListField(out Fields.ReturnFlag, ControlPropertiesStrings.ReturnFlag, null, GetReturnFlags());
            _builder.TextField(out Fields.InquiryText, ControlPropertiesStrings.InquiryText);
            // Minimum and maximum are registered as text fields under the MinValue and MaxValue
            // captions, so the grid holds them as text and the record receives that text.
            _builder.TextField(out Fields.MinTextLength, ControlPropertiesStrings.MinValue);
            _builder.TextField(out Fields.MaxTextLength, ControlPropertiesStrings.MaxValue);
            _builder.ListField(out Fields.InputBorder, ControlPropertiesStrings.InputBorder, null, GetInputBorders());
            _builder.TextField(out Fields.InvisibleWhen, ControlPropertiesStrings.InvisibleWhen);
            _builder.TextField(out Fields.ReadOnlyWhen, ControlPropertiesStrings.ReadOnlyWhen);
            _builder.TextField(out Fields.DefaultName, ControlPropertiesStrings.DefaultName);
            _builder.TextField(out Fields.ListName, ControlPropertiesStrings.ListName);
            _builder.ListField(out Fields.Selection, ControlPropertiesStrings.Selection, null, GetSelections());
            _builder.TextField(out Fields.MaskName, ControlPropertiesStrings.MaskName);
            // Text length shows no decimal places because PutMaskData casts it to int.
            _builder.NumberField(out Fields.TextLength, ControlPropertiesStrings.TextLength).WithDecimalPlaces(0);
            // This grid field is named FileName, while the record property it maps to is spelled
            // Filename.
            _builder.BoolField(out Fields.FileName, ControlPropertiesStrings.FileName);

            General.Control.Value = _control;
        }

        public override void GetMaskData()
        {
            Label aLabel = Strakon.GetMaskLabelData(_fieldNumber);

            Fields.Name.Value = aLabel.Name;
            Fields.ReturnFlag.Value = aLabel.ReturnFlag;
            Fields.InquiryText.Value = aLabel.InquiryText;
            Fields.MinTextLength.Value = aLabel.MinTextLength;
            Fields.MaxTextLength.Value = aLabel.MaxTextLength;
            Fields.InputBorder.Value = aLabel.InputBorder;
            Fields.InvisibleWhen.Value = aLabel.InvisibleWhen;
            Fields.ReadOnlyWhen.Value = aLabel.ReadOnlyWhen;
            Fields.DefaultName.Value = aLabel.DefaultName;
            Fields.ListName.Value = aLabel.ListName;
            Fields.Selection.Value = aLabel.Selection;
            Fields.MaskName.Value = aLabel.MaskName;
            Fields.TextLength.Value = aLabel.TextLength;
            Fields.FileName.Value = aLabel.Filename;
        }

        public override void PutMaskData()
        {
            // A new record is filled, so only the fourteen properties assigned below carry the
            // grid's values.
            Label aLabel = new Label();

            aLabel.Name = Fields.Name.Value;
            aLabel.ReturnFlag = Fields.ReturnFlag.Value;
            aLabel.InquiryText = Fields.InquiryText.Value;
            aLabel.MinTextLength = Fields.MinTextLength.Value;
            aLabel.MaxTextLength = Fields.MaxTextLength.Value;
            aLabel.InputBorder = Fields.InputBorder.Value;
            aLabel.InvisibleWhen = Fields.InvisibleWhen.Value;
            aLabel.ReadOnlyWhen = Fields.ReadOnlyWhen.Value;
            aLabel.DefaultName = Fields.DefaultName.Value;
            aLabel.ListName = Fields.ListName.Value;
            aLabel.Selection = Fields.Selection.Value;
            aLabel.MaskName = Fields.MaskName.Value;
            // The cast to int drops any fraction, so a value of 40.6 would be stored as 40.
            aLabel.TextLength = (int)Fields.TextLength.Value;
            aLabel.Filename = Fields.FileName.Value;

            // The filled record is passed by reference with the field number that selects the
            // label being changed.
            Strakon.SetMaskLabelData(ref aLabel, _fieldNumber);
        }

        /// <summary>
        /// Holds the grid field handles; each is null until InitFields assigns it through an out
        /// argument.
        /// </summary>
        public class LabelFields
        {
            public TextField Name;
            public ListField<int> ReturnFlag;
            public TextField InquiryText;
            public TextField MinTextLength;
            public TextField MaxTextLength;
            public ListField<int> InputBorder;
            public TextField InvisibleWhen;
            public TextField ReadOnlyWhen;
            public TextField DefaultName;
            public TextField ListName;
            public ListField<int> Selection;
            public TextField MaskName;
            public NumberField TextLength;
            public BoolField FileName;
        }
    }
}
