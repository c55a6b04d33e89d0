/*
 * Provides the properties-dialog model for straight dimensions. The Mode chosen in the constructor
 * decides which field groups exist, whether they can be edited and which right-hand action group
 * is shown. ShowDialog builds the model and fills it with SetFieldValues. It then shows the dialog
 * with a WMF preview and, on OK, copies the fields back with GetFieldValues. The diameter-symbol
 * checkbox and the terminator type share one value: an even terminator number is split into the
 * odd number below it plus the checkbox, and joined again on the way out. UpdateModel also keeps
 * the two decimal-place fields matched to the chosen unit.
 */
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Util;
using Fensarex.StrakonDialogs.TableSelect;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Some field groups exist only in certain modes: DimensionTypes only in Selection, the Info
    /// fields only in Correction and Show. In other modes they stay null, so every access below
    /// repeats the same mode test.
    /// </summary>
    public class StraightDimensionCorrectionModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Values start at 2: Selection 2, Correction 3, Show 4, GlobalCorrection 5, LayerSelection
        /// 6, so no member is zero.
        /// </summary>
        public enum Mode { Selection = 2, Correction, Show, GlobalCorrection, LayerSelection }

        // ----------- Member ---------

        private Mode _mode;

        private StrakonDimensionTypesFields DimensionTypes;
        private StrakonDimensionParameterFields DimensionParameter;
        private StrakonDimensionTextFields TextParameter;
        public class InfoFields
        {
            public TextField DimensionType;
            public NumberField DimensionNumber;
            public NumberField Angle;
            public TextField Name;
        }
        /// <summary>
        /// Created up front so the out assignments in InitInfoFields have an object to write into;
        /// its fields stay null outside Correction and Show.
        /// </summary>
        private InfoFields Info = new InfoFields();

        /// <summary>
        /// Initializes a new instance of the <see cref="StraightDimensionCorrectionModel"/> class
        /// </summary>
        /// <param name="mode">Modus des Dialogs: Namens- oder Parameter-Korrektur</param>
        public StraightDimensionCorrectionModel(Mode mode, string layerSetName)
        {
            // _mode must be set before InitFields and InitializeRootActionGroups, because both
            // branch on it.
            _mode = mode;
            InitFields(layerSetName);
            InitializeRootActionGroups();
        }

        /// <summary>
        /// Initializes the root actions.
        /// </summary>
        protected override void InitializeRootActionGroups()
        {
            // No Mode member is zero, so this returns only when the method runs before the
            // constructor has assigned _mode.
            if (_mode == 0)
                return;
            RootActionsGroup1 = null;
            PropertiesModel.RightGroupType rg2;
            // Selection, GlobalCorrection and LayerSelection get a selection group; Correction and
            // Show both reach a branch that picks Search.
            if (_mode == Mode.Selection || _mode == Mode.GlobalCorrection
                || _mode == Mode.LayerSelection)
                rg2 = PropertiesModel.RightGroupType.Selection;
            else if (_mode != Mode.Show)
                rg2 = PropertiesModel.RightGroupType.Search;
            else
                rg2 = PropertiesModel.RightGroupType.Search;
            // GetOtherDimensionData is the action this right-hand group triggers.
            RootActionsGroup2 = StandardRightGroup(rg2, GetOtherDimensionData);
        }

        /// <summary>
        /// Initializes the fields.
        /// </summary>
        private void InitFields(string layerSetName)
        {
            // One builder adds all groups: parameter and text fields in every mode, dimension
            // types only in Selection, info only in Correction and Show.
            var builder = new StrakonPropertiesModelBuilder(this);
            
            //DimensionTypes
            if (_mode == Mode.Selection)
                InitDimensionTypesFields(builder);

            //DimensionParameter
            InitParameterFields(builder, layerSetName);

            //TextParameter
            InitTextsFields(builder);

            //Info
            if (_mode == Mode.Correction || _mode == Mode.Show)
                InitInfoFields(builder);
        }

        private void InitDimensionTypesFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(StraightDimensionCorrectionStrings.DimensionType);
            builder.StrakonDimensionTypesFields(out DimensionTypes);
        }
        private void InitParameterFields(StrakonPropertiesModelBuilder builder, string layerSetName)
        {
            // Parameter fields are read-only in Show and can be switched off manually only in
            // Selection, GlobalCorrection and LayerSelection.
            builder.StrakonDimensionParameterFields(out DimensionParameter, DimensionsSettingsModel.DimensionType.Straight, true)
                   .WithEnabled(_mode != Mode.Show)
                   .WithCanBeDisabledManually(_mode != Mode.Correction && _mode != Mode.Show);
            if (_mode == Mode.LayerSelection)
            {
                // In LayerSelection the layer field cannot be switched off. A non-empty
                // layerSetName limits its list to that set, while ShowDialog's default empty
                // string leaves the list as built.
                DimensionParameter.Layer.CanBeDisabledManually = false;
                if (layerSetName != string.Empty)
                    DimensionParameter.Layer.WithLayerListForSet(layerSetName);
            }
            DimensionParameter.Unit.HelpText = DimensionsSettingsStrings.Unit_Help;
            DimensionParameter.WriteUnitOnText.HelpText = DimensionsSettingsStrings.WriteUnitOnDimensionText_Help;
            DimensionParameter.DecimalPlaces.HelpText = DimensionsSettingsStrings.DecimalPlaces_Help;
            DimensionParameter.AngloAmericanDecimalPlaces.HelpText = DimensionsSettingsStrings.DecimalPlacesAngloAmerican_Help;
        }
        private void InitTextsFields(StrakonPropertiesModelBuilder builder)
        {
            bool withMarkAll = _mode == Mode.LayerSelection;
            // Mark-all support is requested only in LayerSelection, and the same flag goes to both
            // enabling calls so those extra controls follow the mode rules too.
            builder.StrakonDimensionTextFields(out TextParameter, false, withMarkAll, DimensionsSettingsModel.DimensionType.Straight)
                .WithEnabled(_mode != Mode.Show, withMarkAll)
                .WithCanBeDisabledManually(_mode != Mode.Correction && _mode != Mode.Show, withMarkAll);
        }
        private void InitInfoFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(StraightDimensionCorrectionStrings.DimensionInfo);
            builder.TextField(out Info.DimensionType, StraightDimensionCorrectionStrings.DimensionType).WithEnabled(false);
            builder.NumberField(out Info.DimensionNumber, StraightDimensionCorrectionStrings.DimensionNumber).WithEnabled(false);
            // Info fields are disabled, so they only display values; the angle is shown in degrees
            // with two decimals.
            builder.NumberField(out Info.Angle, StraightDimensionCorrectionStrings.Angle).WithUnit(Unit.Degree).WithEnabled(false).WithDecimalPlaces(2);
            builder.TextField(out Info.Name, StraightDimensionCorrectionStrings.Name).WithEnabled(false);
        }

        /// <summary>
        /// Remembered enabled state of the decimal-place fields. SetFieldValues seeds it from
        /// data.Parameter.EnableDecimalPlaces, and PrepareEnabling receives it whenever the unit
        /// changes.
        /// </summary>
        private bool _saveEnableDecimalPlaces;
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            base.UpdateModel(updateReason);          
            // The unit-on-text option follows the unit field, so it can be edited only while the
            // unit is enabled.
            DimensionParameter.WriteUnitOnText.Enabled = DimensionParameter.Unit.Enabled;
            //Nachkommastellen Unit nach AngloAmerican setzen
            if (DimensionParameter.Unit.Changed && updateReason
                                                      != PropertiesUpdateReason.Initialize)
            {
                bool isInfoMode = _mode == Mode.Show;
                bool enableUpdateFlag = _mode != Mode.Correction;
                // A unit change after initialization enables only the decimal field that matches
                // the unit. Switching to an anglo-american unit turns on
                // AngloAmericanDecimalPlaces and turns off DecimalPlaces. In Show both stay off,
                // and Correction passes false as the update flag.
                bool unitIsAnloAmerican = DimensionUnitDialog.IsDimensionAngloAmerican(DimensionParameter.Unit.Value);
                DimensionParameter.DecimalPlaces.PrepareEnabling(enableUpdateFlag, _saveEnableDecimalPlaces,
                    !unitIsAnloAmerican && !isInfoMode);
                DimensionParameter.AngloAmericanDecimalPlaces.PrepareEnabling(enableUpdateFlag, _saveEnableDecimalPlaces,
                    unitIsAnloAmerican && !isInfoMode);
            }
            // Outside a Change update, the enabled state of whichever decimal field can be
            // switched off manually is saved. When both can, the anglo-american one is written
            // last and its state wins.
            if (DimensionParameter.DecimalPlaces.Changed || DimensionParameter.AngloAmericanDecimalPlaces.Changed)
            {
                if (updateReason != PropertiesUpdateReason.Change)
                {
                    if (DimensionParameter.DecimalPlaces.CanBeDisabledManually)
                        _saveEnableDecimalPlaces = DimensionParameter.DecimalPlaces.Enabled;
                    if (DimensionParameter.AngloAmericanDecimalPlaces.CanBeDisabledManually)
                        _saveEnableDecimalPlaces = DimensionParameter.AngloAmericanDecimalPlaces.Enabled;
                }
            }
        }

        /// <summary>
        /// Setzt die Modelwerte aus einem Objekt der übergebenen Datenklasse.
        /// </summary>
        /// <param name="data"></param>
        public void SetFieldValues(StraightDimensionData data)
        {
            // Seeded here so that the first unit change seen by UpdateModel has a saved state to
            // hand on.
            _saveEnableDecimalPlaces = data.Parameter.EnableDecimalPlaces;
            if (_mode == Mode.Selection)
                DimensionTypes.SetFieldValues(data.Types);
            if (_mode == Mode.Correction || _mode == Mode.Show)
            {
                // The type label is always the line-dimension string; number, angle and name come
                // from data.
                Info.DimensionType.Value = StraightDimensionCorrectionStrings.LineDimension;
                Info.DimensionNumber.Value = data.DimensionNumber;
                Info.Angle.Value = data.Angle;
                Info.Name.Value = data.TextParameter.Name;                
            }
            // Correction and Show pass false as the update flag, and only LayerSelection hides the
            // don't-change values.
            bool enableUpdateFlag = (_mode != Mode.Correction && _mode != Mode.Show);
            bool hideDontChangeValues = _mode == Mode.LayerSelection;
            DimensionParameter.SetFieldValues(data.Parameter, data.Layer, enableUpdateFlag, hideDontChangeValues);
            TextParameter.DiametersymbolBeforeText.Value = false;
            // An even terminator type becomes the odd type below it plus the diameter-symbol flag.
            // For example, 4 turns into 3 with DiametersymbolBeforeText set, while 3 stays 3 with
            // the flag cleared.
            if (DimensionParameter.TerminatorType.Value % 2 == 0)
            {
                --DimensionParameter.TerminatorType.Value;
                TextParameter.DiametersymbolBeforeText.Value = true;
            }
            TextParameter.SetFieldValues(data.TextParameter, enableUpdateFlag, hideDontChangeValues);
        }

        /// <summary>
        /// Holt die Modelwerte ab ins übergebene Daten-Objekt.
        /// </summary>
        /// <param name="data"></param>
        public void GetFieldValues(StraightDimensionData data)
        {
            if (_mode == Mode.Selection)
                DimensionTypes.GetFieldValues(data.Types);
            bool enableUpdateFlag = (_mode != Mode.Correction && _mode != Mode.Show);
            bool hideDontChangeValues = _mode == Mode.LayerSelection;
            // Reverses the split from SetFieldValues: a set and enabled diameter flag raises the
            // terminator field by one, e.g. 3 to 4, before it is read into data. The field keeps
            // the raised value, so callers that keep the dialog open must lower it again.
            if (TextParameter.DiametersymbolBeforeText.Value && TextParameter.DiametersymbolBeforeText.Enabled)
                ++DimensionParameter.TerminatorType.Value;
            int layer;
            // The layer comes back as a separate out value and is stored on data on its own.
            DimensionParameter.GetFieldValues(data.Parameter, out layer, enableUpdateFlag, hideDontChangeValues);
            data.Layer = layer;
            TextParameter.GetFieldValues(data.TextParameter, enableUpdateFlag, hideDontChangeValues);
        }

        /// <summary>
        /// Gets all values of the dialog into a <see cref="StraightDimensionData"/> object. Used by the preview.
        /// </summary>
        /// <returns></returns>
        internal StraightDimensionData GetDimensionValues()
        {
            // New sub-objects give GetFieldValues something to write into.
            StraightDimensionData sDimensionData = new StraightDimensionData();
            sDimensionData.Parameter = new DimensionParameter();
            sDimensionData.TextParameter = new DimensionTextParameter();
            sDimensionData.Types = new DimensionTypes();
            GetFieldValues(sDimensionData);
            // Takes back the terminator raise that GetFieldValues left on the field, so repeated
            // previews don't keep counting it up.
            if (TextParameter.DiametersymbolBeforeText.Value && TextParameter.DiametersymbolBeforeText.Enabled)
                --DimensionParameter.TerminatorType.Value;
            return sDimensionData;
        }

        /// <summary>
        /// Gets the other dimension data with the specified ident.
        /// </summary>
        public void GetOtherDimensionData()
        {
            // Fills a data object from the current fields and undoes the terminator raise, then
            // asks Strakon for another dimension's data.
            StraightDimensionData sDimensionData = new StraightDimensionData();
            sDimensionData.Parameter = new DimensionParameter();
            sDimensionData.TextParameter = new DimensionTextParameter();
            sDimensionData.Types = new DimensionTypes();
            GetFieldValues(sDimensionData);
            if (TextParameter.DiametersymbolBeforeText.Value && TextParameter.DiametersymbolBeforeText.Enabled)
                --DimensionParameter.TerminatorType.Value;
            // Strakon input stays switched on only inside this block.
            using (new SwitchToStrakonInput())
            {
                GeneralDimensionData dimensionData = sDimensionData;
                // On success the result comes back through dimensionData. Because the ref may now
                // point to another object, the needed parts are copied into sDimensionData.
                if (Strakon.GetDimensionDataWithIdent(ref dimensionData))
                {
                    sDimensionData.Parameter = dimensionData.Parameter;
                    sDimensionData.TextParameter = dimensionData.TextParameter;
                    sDimensionData.Layer = dimensionData.Layer;
                    sDimensionData.Name = dimensionData.Name;
                    // In Correction the info fields keep describing the dimension being corrected;
                    // only its settings are taken over from the other dimension.
                    if (_mode == Mode.Correction)
                    {
                        sDimensionData.DimensionNumber = (int)Info.DimensionNumber.Value;
                        sDimensionData.Angle = Info.Angle.Value;
                        sDimensionData.TextParameter.Name = Info.Name.Value;
                    }
                    // Writing the data back splits the terminator parity into the two fields
                    // again.
                    SetFieldValues(sDimensionData);
                }
            }
        }

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <param name="mode">Modus des Dialogs: Namens- oder Parameter-Korrektur</param>
        /// <param name="data">Datenobjekt für die einzustellenden Parameter. </param>
        /// <returns></returns>
        public static bool ShowDialog(Mode mode, StraightDimensionData data, string layerSetName = "")
        {
            // Data is changed only on OK; on any other result it stays as passed and false is
            // returned.
            StraightDimensionCorrectionModel model = new StraightDimensionCorrectionModel(mode, layerSetName);
            model.SetFieldValues(data);
            if (StrakonPropertiesDialog.ShowDialog(
                 PropertiesDialogStyle.WithImageBoxAndPreview, model, new StraightDimensionPreview(),
                 null, GetTitle(mode),
                 "StraightDimensionCorrection")
                == DialogResult.OK)
            {
                model.GetFieldValues(data);
                return true;
            }
            return false;
        }

        private static string GetTitle(Mode mode)
        {
            // A mode outside the five members gives an empty title.
            string title = "";
            switch (mode)
            {
                case Mode.Selection: title = StraightDimensionCorrectionStrings.DimensionSelection; break;
                case Mode.Correction: title = StraightDimensionCorrectionStrings.StraightDimensionCorrection; break;
                case Mode.Show: title = StraightDimensionCorrectionStrings.DimensionInfo; break;
                case Mode.GlobalCorrection: title = StraightDimensionCorrectionStrings.SpecificDimensionCorrection; break;
                case Mode.LayerSelection: title = StraightDimensionCorrectionStrings.LayerSelection; break;
            }
            return title;
        }

        /// <summary>
        /// Preview for dimension dialog
        /// </summary>
        public class StraightDimensionPreview : Preview
        {
            /// <summary>
            /// Set while a preview is being built, so a nested Update call returns at once.
            /// </summary>
            private bool _creatingPreview;

            /// <summary>
            /// Initializes a new instance of the <see cref="StraightDimensionPreview"/> class
            /// </summary>
            public StraightDimensionPreview()
                : base()
            { }

            /// <summary>
            /// Update the optical preview
            /// </summary>
            /// <param name="model">the model with all data</param>
            /// <param name="field">the field which was changed</param>
            public override void Update(PropertiesModel model, PropertiesField field)
            {
                if (_creatingPreview)
                    return;
                StraightDimensionCorrectionModel sdcmodel = model as StraightDimensionCorrectionModel;
                _creatingPreview = true;
                // Cleared first, so a failed WMF request leaves no image instead of the previous
                // one.
                this.Location = null;
                StraightDimensionData data = sdcmodel.GetDimensionValues();
                // The preview always asks for dimension type 1, whatever the dialog holds.
                data.Parameter.DimensionType = 1;
                string wmf = null;
                GeneralDimensionData dimensionData = data;
                // Location gets a value only when Strakon delivers a WMF.
                if (Strakon.GetDimensionWmf(ref dimensionData, out wmf))
                    this.Location = wmf;
                _creatingPreview = false;
            }
        }
    }
}
