/*
 * A check box field that starts editable. WithEditable changes this and returns the field, so the
 * call can be chained after construction.
 */
namespace Fensarex.DialogsBase.PropertiesDialog
{
    /// <summary>
    /// A check box.
    /// </summary>
    public class BoolField : TypedField<bool, BoolField>
    {
        public BoolField(PropertiesCategory category, string label, string help)
            : base(category, label, help)
        {
            Editable = true;
        }

        public bool Editable { get; set; }

        public BoolField WithEditable(bool value)
        {
            Editable = value;
            return this;
        }
    }
}
