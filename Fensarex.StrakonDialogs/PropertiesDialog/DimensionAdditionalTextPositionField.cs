/*
 * An integer field for the position of a dimension's additional text. The display text comes from
 * DimensionAdditionalTextPositionDialog, and editing runs the exported call with the radial flag
 * given at construction, writing the result back into Value.
 */
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonDialogs.TableSelect;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	public class DimensionAdditionalTextPositionField : DialogField<int>
	{
        private bool _withRadial;

        public DimensionAdditionalTextPositionField(PropertiesCategory category, string label, string help, bool withRadial) : base(category, label, help)
        {
            _withRadial = withRadial;
        }

		public override object GetValueToDisplay()
        {
			return DimensionAdditionalTextPositionDialog.GetTextPosition(Value);
        }
		
		public override void ShowDialog()
        {
			int currentValue = Value;		
            Exports.ShowDimensionAdditionalTextPositionDialog(_withRadial, ref currentValue);
			Value = currentValue;
        }
	}
}
