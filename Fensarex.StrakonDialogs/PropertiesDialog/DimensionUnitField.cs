/*
 * An integer field for a dimension unit. It shows the text DimensionUnitDialog gives for the
 * stored number and edits it through the exported unit call, copying the result back.
 */
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonDialogs.TableSelect;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	public class DimensionUnitField : DialogField<int>
	{
        public DimensionUnitField(PropertiesCategory category, string label, string help) : base(category, label, help)
        {
        }

		public override object GetValueToDisplay()
        {
			return DimensionUnitDialog.GetDimensionUnitText(Value);
        }
		
		public override void ShowDialog()
        {
			int currentValue = Value;		
            Exports.ShowDimensionUnitDialog(ref currentValue);
			Value = currentValue;
        }
	}

}
