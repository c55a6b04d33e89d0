/*
 * Adapts a Fensarex.Util.Validator to the grid's PropertyValidatorBase. Check passes the value to
 * the wrapped validator as text, as PropertiesField.IsValid does.
 */
using VisualHint.SmartPropertyGrid;

namespace Fensarex.DialogsBase.PropertiesDialog
{
    /// <summary>
    /// Lets the grid check typed text with a field's Fensarex.Util.Validator.
    /// </summary>
    public class ValidatorWrapper : PropertyValidatorBase
    {
        private readonly Fensarex.Util.Validator _validator;

        public ValidatorWrapper(Fensarex.Util.Validator validator)
        {
            _validator = validator;
        }

        public Fensarex.Util.Validator GetWrappedValidator()
        {
            return _validator;
        }

        public override bool Check(object value, bool modifying)
        {
            // A null value is checked as an empty text; modifying is ignored.
            return _validator.IsValid(value == null ? string.Empty : value.ToString());
        }
    }
}
