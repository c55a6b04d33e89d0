/*
 * Edits stair material data through a StairMaterial presentation, built once in the constructor
 * from the data and the stair type. The grid shows only a fixed placeholder, and the real values
 * are edited in the presentation's dialog. FieldValuesFromData and FieldValuesToData keep the
 * stored data and the presentation in step.
 */
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.DialogsBase.PropertiesDialog;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class StairMaterialDialogTextField : DialogField<string>
    {
        public StairMaterialDialogTextField(PropertiesCategory category, string label, string help, StairMaterialData data, int stairType) : base(category, label, help)
        {
            _data = data;
            _presentation = new StairMaterial(_data, stairType);
        }

        StairMaterialData _data;
        StairMaterial _presentation;

        public override object GetValueToDisplay()
        {
            return "...";
        }

        public override void ShowDialog()
        {
            if (_presentation.ShowDialog(_data))
            {
                Changed = true;
            }
        }

        /// <summary>
        /// Replaces the stored data and refreshes the presentation from it. Unlike ShowDialog, this
        /// does not set Changed.
        /// </summary>
        internal void FieldValuesFromData(StairMaterialData StairMaterialData)
        {
            _data = StairMaterialData;
            _presentation.FieldValuesFromData(_data);
        }

        /// <summary>
        /// Assigns _data to the caller first, and only afterwards lets the presentation write its
        /// values into _data by ref.
        /// </summary>
        internal void FieldValuesToData(ref StairMaterialData StairMaterialData)
        {
            StairMaterialData = _data;
            _presentation.FieldValuesToData(ref _data);
        }
    }
}
