/*
 * Wraps a StairMaterialData value in an editable properties model made of five material fields and
 * three part-type fields. The constructor stores the data and stair type, lets the builder create
 * every field through out parameters, and then copies the data into those fields. The internal
 * FieldValuesFromData(data) repeats that copy for new data without rebuilding the fields.
 * ShowDialog shows the model and, on OK, FieldValuesToData copies each field back into the data it
 * was given. Unset part-type ids are replaced by standard ones on the way in, so the copy back can
 * write ids that were not in the original data.
 */
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.DialogsBase.PropertiesDialog;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Properties model for the stair materials and part types; fields are built once and then
    /// filled from the data.
    /// </summary>
    public class StairMaterial : StrakonPropertiesModel
	{
		/// <summary>
		/// The material fields are assigned only by Fill, so they stay null until the constructor
		/// has called it.
		/// </summary>
		public StrakonMaterialField StairBodyMaterial;
		public StrakonMaterialField TreadAtFootMaterial;
        public StrakonMaterialField TreadMaterial;
        public StrakonMaterialField TreadAtHeadMaterial;
        public StrakonMaterialField RiserMaterial;

        /// <summary>
        /// The part-type fields hold ids, and FieldValuesFromData puts a standard id into them when
        /// the stored id is not positive.
        /// </summary>
        public PrefabSettingsModel.PartTypeAdministrationField StairPartType;
        public PrefabSettingsModel.PartTypeAdministrationField StairRawBodyPartType;
        public PrefabSettingsModel.PartTypeAdministrationField StairFinishingPartType;

        /// <summary>
        /// This is the source that FieldValuesFromData() reads. The internal overload replaces it,
        /// but edits are never written back to it; they go only to the data passed to
        /// FieldValuesToData.
        /// </summary>
        StairMaterialData _data;
        /// <summary>
        /// The stair type is used only to pick the standard stair part type when the data holds
        /// none.
        /// </summary>
        int _stairType;

        public StairMaterial(StairMaterialData data, int stairType)
		{
            _data = data;
            _stairType = stairType;
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
            // Fill must run before FieldValuesFromData, because the out parameters create the
            // fields being assigned.
            Fill(builder);
            FieldValuesFromData();
        }

		void Fill(StrakonPropertiesModelBuilder builder)
		{            
            builder.RootCategory(
                StairMaterialInputStrings.MaterialSelection,
                StairMaterialInputStrings.MaterialSelectionHelp);
            // Five material fields are created first, then three part-type fields. Any field added
            // here must also be set in both FieldValuesFromData() and FieldValuesToData, or it
            // will stay unset in one direction.
            builder.StrakonMaterialField(
                out StairBodyMaterial,
                StairMaterialInputStrings.StairBodyMaterial,
                StairMaterialInputStrings.StairBodyMaterialHelp);
            builder.StrakonMaterialField(
                out TreadAtFootMaterial,
                StairMaterialInputStrings.TreadMaterialAtFoot,
                StairMaterialInputStrings.TreadMaterialAtFootHelp);
            builder.StrakonMaterialField(
                out TreadMaterial,
                StairMaterialInputStrings.TreadMaterial,
                StairMaterialInputStrings.TreadMaterialHelp);
            builder.StrakonMaterialField(
                out TreadAtHeadMaterial,
                StairMaterialInputStrings.TreadMaterialAtHead,
                StairMaterialInputStrings.TreadMaterialAtHeadHelp);
            builder.StrakonMaterialField(
                out RiserMaterial,
                StairMaterialInputStrings.RiserMaterial,
                StairMaterialInputStrings.RiserMaterialHelp);
            builder.PartTypeField(
                out StairPartType,
                StairMaterialInputStrings.StairPartType,
                StairMaterialInputStrings.StairPartTypeHelp);
            builder.PartTypeField(
                out StairRawBodyPartType,
                StairMaterialInputStrings.StairRawBodyPartType,
                StairMaterialInputStrings.StairRawBodyPartTypeHelp);
            builder.PartTypeField(
                out StairFinishingPartType,
                StairMaterialInputStrings.StairFinishingPartType,
                StairMaterialInputStrings.StairFinishingPartTypeHelp);
        }

        /// <summary>
        /// The given data receives the edited values only when the dialog ends with OK.
        /// </summary>
        internal bool ShowDialog(StairMaterialData data)
        {
            // Only an OK result counts as accepted; any other result leaves the data untouched and
            // returns false.
            bool dialogResultOK = StrakonPropertiesDialog.ShowDialog(
                PropertiesDialogStyle.Pure,
                this,
                StairMaterialInputStrings.MaterialSelection,
                "FlexStairMaterialDialog", false) == DialogResult.OK;
            if (dialogResultOK)
                FieldValuesToData(ref data);
            return dialogResultOK;
        }

        /// <summary>
        /// This swaps in new data and refreshes the existing fields. It depends on the fields the
        /// constructor already built through Fill.
        /// </summary>
        internal void FieldValuesFromData(StairMaterialData data)
        {
            _data = data;
            FieldValuesFromData();
        }

        /// <summary>
        /// Returns testval when it is positive, otherwise elseval; zero and negative ids count as
        /// unset.
        /// </summary>
        private int _greater0else(int testval, int elseval)
        {
            // Example: a stored id of 0 with a standard id of 5 gives 5, and a stored id of 12
            // gives 12.
            return (testval > 0) ? testval : elseval;
        }

        private void FieldValuesFromData()
        {
            // The five materials are copied exactly as stored, with no fallback, unlike the part
            // types below.
            StairBodyMaterial.Value = _data.StairBodyMaterial;
            TreadAtFootMaterial.Value = _data.TreadAtFootMaterial;
            TreadMaterial.Value = _data.TreadMaterial;
            TreadAtHeadMaterial.Value = _data.TreadAtHeadMaterial;
            RiserMaterial.Value = _data.RiserMaterial;
            // An unset part type id falls back to the standard one, which for the stair part type
            // depends on the stair type.
            StairPartType.Value = _greater0else(_data.StairPartTypeId, StairMaterialData.standardPartType(_stairType));
            // The raw body and finishing defaults do not depend on the stair type.
            StairRawBodyPartType.Value = _greater0else(_data.StairRawBodyPartTypeId, StairMaterialData.standardRawBodyPartType());
            StairFinishingPartType.Value = _greater0else(_data.StairFinishingPartTypeId, StairMaterialData.standardFinishingPartType());

        }

        /// <summary>
        /// All eight values are copied without any checks. A part type shown as its standard
        /// fallback is therefore written back as that explicit id, not as unset.
        /// </summary>
        internal void FieldValuesToData(ref StairMaterialData data)
        {
            data.StairBodyMaterial = StairBodyMaterial.Value;
            data.TreadAtFootMaterial = TreadAtFootMaterial.Value;
            data.TreadMaterial = TreadMaterial.Value;
            data.TreadAtHeadMaterial = TreadAtHeadMaterial.Value;
            data.RiserMaterial = RiserMaterial.Value;
            data.StairPartTypeId = StairPartType.Value;
            data.StairRawBodyPartTypeId = StairRawBodyPartType.Value;
            data.StairFinishingPartTypeId = StairFinishingPartType.Value;

        }
    }
}
