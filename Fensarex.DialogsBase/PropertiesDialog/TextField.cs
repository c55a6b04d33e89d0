namespace Fensarex.DialogsBase.PropertiesDialog
{
    /// <summary>
    /// A line of text. A null value is shown as an empty text.
    /// </summary>
    public class TextField : TypedField<string, TextField>
    {
        public TextField(PropertiesCategory category, string label, string help = null)
            : base(category, label, help)
        {
        }

        public override object GetValueToDisplay()
        {
            return Value ?? string.Empty;
        }

        public override void SetFromDisplayedValue(object value)
        {
            Value = value == null ? string.Empty : value.ToString();
        }
    }
}
