/*
 * An integer field for a text reference point. It is shown as the text from
 * TextReferencePointsDialog and edited by passing a copy to the exported call, then storing the
 * result.
 */
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonDialogs.TableSelect;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	public class ReferencePointField : DialogField<int>
	{
        public ReferencePointField(PropertiesCategory category, string label, string help) : base(category, label, help)
        {
        }
		
		public override object GetValueToDisplay()
        {
			return TextReferencePointsDialog.GetReferencePointText(Value);
        }
		
		public override void ShowDialog()
        {
			int currentValue = Value;		
            Exports.ShowTextReferencePointsDialog(ref currentValue);
			Value = currentValue;
        }
	}
}
