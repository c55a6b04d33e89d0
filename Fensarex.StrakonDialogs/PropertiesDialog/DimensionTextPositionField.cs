/*
 * An integer field for the text position of one dimension kind, fixed at construction. Display and
 * editing both switch on that kind. Each of the five handled kinds has its own dialog class that
 * turns the stored number into text, and its own exported call that edits the number. Both
 * switches list the same kinds, so a new kind has to be added to both.
 */
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonDialogs.TableSelect;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	public class DimensionTextPositionField : DialogField<int>
    {
        /// <summary>
        /// Selects the dialog class and the exported call in both methods and is set only by the
        /// constructor.
        /// </summary>
        private DimensionsSettingsModel.DimensionType _type;
        
        public DimensionTextPositionField(PropertiesCategory category, string label, string help, DimensionsSettingsModel.DimensionType dimensionType) : base(category, label, help)
        {
            _type = dimensionType;
        }

        public override object GetValueToDisplay()
        {
            // Starts as the raw int, so a kind not named below shows the bare number.
            object displayValue = Value;
            switch (_type)
            {
                case DimensionsSettingsModel.DimensionType.Radius:
                    displayValue = DimensionRadiusTextPositionDialog.GetTextPosition(Value);
                    break;
                case DimensionsSettingsModel.DimensionType.Diameter:
                    displayValue = DimensionCircleTextPositionDialog.GetTextPosition(Value);
                    break;
                case DimensionsSettingsModel.DimensionType.Straight:
                    displayValue = DimensionTextPositionDialog.GetTextPosition(Value);
                    break;
                case DimensionsSettingsModel.DimensionType.Arc:
                    displayValue = DimensionArcTextPositionDialog.GetTextPosition(Value);
                    break;
                case DimensionsSettingsModel.DimensionType.Slope:
                    displayValue = DimensionSlopeTextPositionDialog.GetTextPosition(Value);
                    break;
            }

            return displayValue;
        }

        public override void ShowDialog()
        {
            // For an unlisted kind no call is made, and the unchanged number is assigned back to
            // Value.
            int currentValue = Value;
            switch (_type)
            {
                case DimensionsSettingsModel.DimensionType.Radius:
                    Exports.ShowDimensionRadiusTextPositionDialog(ref currentValue);
                    break;
                case DimensionsSettingsModel.DimensionType.Diameter:
                    Exports.ShowDimensionCircleTextPositionDialog(ref currentValue);
                    break;
                case DimensionsSettingsModel.DimensionType.Straight:
                    Exports.ShowDimensionTextPositionDialog(ref currentValue);
                    break;
                case DimensionsSettingsModel.DimensionType.Arc:
                    Exports.ShowDimensionArcTextPositionDialog(ref currentValue);
                    break;
                case DimensionsSettingsModel.DimensionType.Slope:
                    Exports.ShowDimensionSlopeTextPositionDialog(ref currentValue);
                    break;
            }
            Value = currentValue;
        }
    }		
}
