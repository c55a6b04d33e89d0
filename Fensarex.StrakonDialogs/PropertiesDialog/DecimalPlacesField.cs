/*
 * An integer field for a decimal-places setting. A constructor flag, fixed for the field's
 * lifetime, picks either the angle variant or the plain variant for both display and editing.
 */
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonDialogs.TableSelect;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	public class DecimalPlacesField : DialogField<int>
	{
        private bool _useAngleDialog;
        
        public DecimalPlacesField(PropertiesCategory category, string label, string help, bool useAngleDialog) : base(category, label, help)
        {
            _useAngleDialog = useAngleDialog;
        }
		
		public override object GetValueToDisplay()
        {
            // In angle mode the number itself is shown; otherwise DecimalPlacesDialog turns the
            // stored int into its display text.
            if (_useAngleDialog)
            {
                return Value.ToString();
            }
            else
            {
                return DecimalPlacesDialog.GetDecimalPlacesRoundTo(Value);
            }
        }
		
		public override void ShowDialog()
        {
			// A property can't be passed by ref, so the chosen call edits this local copy, which
			// is then written back to Value.
			int currentValue = Value;
            if (_useAngleDialog)
            {
                Exports.ShowDecimalPlacesAngleDialog(ref currentValue);
            }
            else
            {
                Exports.ShowDecimalPlacesDialog(ref currentValue);
            }
			Value = currentValue;
        }
	}
}
