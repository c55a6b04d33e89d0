/*
 * Runs a property dialog for arc, angle and curve dimensions, in one of five modes that decide
 * which fields exist, which are editable and which action group is shown. ShowDialog builds the
 * model, loads the caller's ArcDimensionData with SetFieldValues, shows the dialog with a preview,
 * and writes the fields back into the same data only on OK. UpdateModel switches decimal-place
 * fields on and off as the unit changes, and keeps the user's manual enable choice in
 * _saveEnableDecimalPlaces. GetOtherDimensionData copies the settings of a dimension identified in
 * Strakon into the fields. The diameter-symbol checkbox and the terminator type share one number,
 * split on load and joined again on read.
 */
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonDialogs.TableSelect;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using static Fensarex.StrakonInterfaces.Services;
using System;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Model
    /// </summary>
    public class ArcDimensionCorrectionModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Info fields of the dimension
        /// </summary>
        public class InfoFields
        {
            /// <summary>
            /// Type of the dimension
            /// </summary>
            public TextField DimensionType;
            /// <summary>
            /// Number of the dimension
            /// </summary>
            public NumberField DimensionNumber;
            /// <summary>
            /// Name of the dimension
            /// </summary>
            public TextField Name;
        }

        /// <summary>
        /// Modes to display the dialog
        /// </summary>
        public enum Mode
        {
            /// <summary>
            /// Selection mode for all dimensions
            /// </summary>
            Selection = 2,
            /// <summary>
            /// Only one dimension to correct
            /// </summary>
            Correction = 3,
            /// <summary>
            /// Only one dimension to display, nothing can changed
            /// </summary>
            Show = 4,
            /// <summary>
            /// Selection mode for one dimension, correct all
            /// </summary>
            GlobalCorrection = 5,
            /// <summary>
            /// Selection mode for all layers
            /// </summary>
            LayerSelection = 6
        }


        /// <summary>
        /// Mode to display the model
        /// </summary>
        private Mode _mode;

        /// <summary>
        /// Manual enable state of the decimal-place fields. SetFieldValues loads it from the data,
        /// UpdateModel updates it when the user edits decimal places, and it is handed to
        /// PrepareEnabling whenever the unit changes.
        /// </summary>
        private bool _saveEnableDecimalPlaces;

        /// <summary>
        /// Angle dimensions use the unit list and a single decimal-place field; every other type
        /// uses the unit field, the write-unit option and the anglo-American decimal places.
        /// </summary>
        private DimensionsSettingsModel.DimensionType _dimensionType;

        /// <summary>
        /// Filled through out parameters by the builder, and only in Selection mode, so it must not
        /// be touched in any other mode.
        /// </summary>
        private StrakonDimensionTypesFields DimensionTypes;
        private StrakonDimensionParameterFields DimensionParameter;
        private StrakonDimensionTextFields TextParameter;
        /// <summary>
        /// The instance always exists, but its fields are assigned only by InitInfoFields, which
        /// runs only in Correction and Show modes.
        /// </summary>
        private InfoFields Info = new InfoFields();

        /// <summary>
        /// Konstruktor
        /// </summary>
        public ArcDimensionCorrectionModel(Mode mode, DimensionsSettingsModel.DimensionType dimensionType)
        {
            // _mode and _dimensionType must be set before InitFields, because every Init method
            // branches on them.
            _mode = mode;
            _dimensionType = dimensionType;
            InitFields();
            InitializeRootActionGroups();
        }

        /// <summary>
        /// Initialize the root action groups
        /// </summary>
        protected override void InitializeRootActionGroups()
        {
            // No Mode member has the value 0, so _mode is 0 only before the constructor has
            // assigned it. A call made before that point does nothing, and the constructor calls
            // this method again once the mode is set.
            if (_mode == 0)
                return;

            RootActionsGroup1 = null;

            PropertiesModel.RightGroupType rootActionsGroup2Type;
            // Selection, GlobalCorrection and LayerSelection get a selection group. Correction and
            // Show both end up with a search group, because both remaining branches assign the
            // same value.
            if (_mode == Mode.Selection || _mode == Mode.GlobalCorrection || _mode == Mode.LayerSelection)
                rootActionsGroup2Type = RightGroupType.Selection;
            else if (_mode != Mode.Show)
                rootActionsGroup2Type = RightGroupType.Search;
            else
                rootActionsGroup2Type = RightGroupType.Search;

            // The right group's action is GetOtherDimensionData, which fills the fields from
            // another dimension.
            RootActionsGroup2 = StandardRightGroup(rootActionsGroup2Type, GetOtherDimensionData);
        }

        private void InitFields()
        {
            // Fields are added in this order: dimension types (Selection mode only), parameters,
            // texts, and info (Correction and Show only).
            var builder = new StrakonPropertiesModelBuilder(this);

            if (_mode == Mode.Selection)
                InitDimensionTypesFields(builder);
            InitParameterFields(builder);
            InitTextsFields(builder);
            if (_mode == Mode.Correction || _mode == Mode.Show)
                InitInfoFields(builder);
        }

        private void InitDimensionTypesFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(ArcDimensionCorrectionStrings.DimensionType, null);
            builder.StrakonDimensionTypesFields(out DimensionTypes);
        }

        private void InitParameterFields(StrakonPropertiesModelBuilder builder)
        {
            bool isAngle = _dimensionType == DimensionsSettingsModel.DimensionType.Angle;

            // Fields are read-only in Show mode. Manual disable checkboxes are offered only in
            // Selection, GlobalCorrection and LayerSelection modes.
            builder.StrakonDimensionParameterFields(out DimensionParameter, _dimensionType, true)
                .WithEnabled(_mode != Mode.Show)
                .WithCanBeDisabledManually(_mode != Mode.Correction && _mode != Mode.Show);
            // In LayerSelection mode the layer cannot be switched off manually, even though the
            // other parameters can.
            if (_mode == Mode.LayerSelection)
                DimensionParameter.Layer.CanBeDisabledManually = false;

            // The anglo-American decimal places start disabled. UpdateModel enables them once the
            // unit is anglo-American.
            if (DimensionParameter.AngloAmericanDecimalPlaces != null)
                DimensionParameter.AngloAmericanDecimalPlaces.Enabled = false;

            // Angle dimensions receive help texts for the unit list and the decimal places; other
            // types receive help texts for the unit, the write-unit option and both decimal-place
            // fields.
            if (isAngle)
            {
                // Korrektur für Einheitenliste, Help ist auch unterschiedlich
                DimensionParameter.UnitList.HelpText = DimensionsSettingsStrings.DimensionUnitAngle_Help;
                DimensionParameter.DecimalPlaces.HelpText = DimensionsSettingsStrings.DecimalPlacesAngle_Help;
            }
            else
            {
                // Texte ändern aus Layerdialog
                DimensionParameter.Unit.HelpText = DimensionsSettingsStrings.Unit_Help;
                DimensionParameter.WriteUnitOnText.HelpText = DimensionsSettingsStrings.WriteUnitOnDimensionText_Help;
                DimensionParameter.DecimalPlaces.HelpText = DimensionsSettingsStrings.DecimalPlaces_Help;
                DimensionParameter.AngloAmericanDecimalPlaces.HelpText = DimensionsSettingsStrings.DecimalPlacesAngloAmerican_Help;
            }
        }

        private void InitTextsFields(StrakonPropertiesModelBuilder builder)
        {
            bool isLayerSelection = _mode == Mode.LayerSelection;
            builder.StrakonDimensionTextFields(out TextParameter, false, isLayerSelection, DimensionsSettingsModel.DimensionType.Arc)
                .WithEnabled(_mode != Mode.Show, isLayerSelection)
                .WithCanBeDisabledManually(_mode != Mode.Correction && _mode != Mode.Show, isLayerSelection);
        }

        private void InitInfoFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(ArcDimensionCorrectionStrings.DimensionInfo, null);
            builder.TextField(out Info.DimensionType, ArcDimensionCorrectionStrings.DimensionType, null).WithEnabled(false);
            builder.NumberField(out Info.DimensionNumber, ArcDimensionCorrectionStrings.DimensionNumber, null).WithEnabled(false);
            builder.TextField(out Info.Name, ArcDimensionCorrectionStrings.Name, null).WithEnabled(false);
        }

        /// <summary>
        /// The model has to update
        /// </summary>
        /// <param name="updateReason">Reason for the update</param>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            // The base update runs first, so the field states read below are already current.
            base.UpdateModel(updateReason);

            if (_dimensionType == DimensionsSettingsModel.DimensionType.Angle)
            {
                // A unit list value of 3 makes the angle decimal places not editable; any other
                // value enables them.
                DimensionParameter.DecimalPlaces.Enabled = DimensionParameter.UnitList.Value != 3;
            }
            else
            {
                // The write-unit option is only usable while the unit field itself is enabled.
                DimensionParameter.WriteUnitOnText.Enabled = DimensionParameter.Unit.Enabled;
            }

            if (_dimensionType != DimensionsSettingsModel.DimensionType.Angle)
            {
                // On a unit change, except with reason NotUpdate, exactly one decimal-place field
                // is prepared as editable. For example, an anglo-American unit in Selection mode
                // gives DecimalPlaces PrepareEnabling(true, saved, false) and the anglo-American
                // field PrepareEnabling(true, saved, true). In Show mode both receive false.
                if (DimensionParameter.Unit.Changed && updateReason != PropertiesUpdateReason.NotUpdate)
                {
                    bool disableFields = _mode == Mode.Show;
                    bool enableManually = _mode != Mode.Correction;
                    bool anloAmericanDimension =
                        DimensionUnitDialog.IsDimensionAngloAmerican(DimensionParameter.Unit.Value);
                    DimensionParameter.DecimalPlaces.PrepareEnabling(enableManually, _saveEnableDecimalPlaces, !anloAmericanDimension && !disableFields);
                    if (DimensionParameter.AngloAmericanDecimalPlaces != null)
                        DimensionParameter.AngloAmericanDecimalPlaces.PrepareEnabling(enableManually, _saveEnableDecimalPlaces, anloAmericanDimension && !disableFields);
                }

                // Stores the enabled state only after a user edit, not during Initialize. If both
                // fields can be disabled manually, the anglo-American field's state wins because
                // it is assigned last.
                if ((DimensionParameter.DecimalPlaces.Changed || DimensionParameter.AngloAmericanDecimalPlaces.Changed) && updateReason != PropertiesUpdateReason.Initialize)
                {
                    // Benutzer hat manuell Nachkommastellen geändert
                    if (DimensionParameter.DecimalPlaces.CanBeDisabledManually)
                        _saveEnableDecimalPlaces = DimensionParameter.DecimalPlaces.Enabled;
                    if (DimensionParameter.AngloAmericanDecimalPlaces.CanBeDisabledManually)
                        _saveEnableDecimalPlaces = DimensionParameter.AngloAmericanDecimalPlaces.Enabled;
                }
            }
            else
            {
                // Angle counterpart of the unit branch: decimal places are editable unless the
                // unit list value is 3 or the mode is Show.
                if (DimensionParameter.UnitList.Changed && updateReason != PropertiesUpdateReason.NotUpdate)
                {
                    bool disableFields = _mode == Mode.Show;
                    bool enableManually = _mode != Mode.Correction;
                    bool decimalPlacesEditable = (DimensionParameter.UnitList.Value != 3);
                    DimensionParameter.DecimalPlaces.PrepareEnabling(enableManually, _saveEnableDecimalPlaces, decimalPlacesEditable && !disableFields);
                }

                // Keeps the user's manual enable choice for angle decimal places, again ignoring
                // changes made during Initialize.
                if (DimensionParameter.DecimalPlaces.Changed && updateReason != PropertiesUpdateReason.Initialize)
                {
                    // Benutzer hat manuell Nachkommastellen geändert
                    if (DimensionParameter.DecimalPlaces.CanBeDisabledManually)
                        _saveEnableDecimalPlaces = DimensionParameter.DecimalPlaces.Enabled;
                }
            }
        }


        /// <summary>
        /// Set the Field Values
        /// </summary>
        /// <param name="data">Data belong to the dialog</param>
        private void SetFieldValues(ArcDimensionData data)
        {
            // The saved flag is restored before any field is filled, so the updates that the
            // loaded values trigger see the stored choice.
            _saveEnableDecimalPlaces = data.Parameter.EnableDecimalPlaces;
            if (_mode == Mode.Selection)
                DimensionTypes.SetFieldValues(data.Types);
            if (_mode == Mode.Correction || _mode == Mode.Show)
            {
                // The info fields show the localized dimension type name, the number and the name.
                // They are filled only in the modes that created them.
                Info.DimensionType.Value = GetDimensionType();
                Info.DimensionNumber.Value = data.DimensionNumber;
                Info.Name.Value = data.TextParameter.Name;
            }
            // The name can be edited only in the modes that work on several dimensions or layers,
            // not in Correction or Show.
            bool nameEditable = _mode != Mode.Correction && _mode != Mode.Show;
            bool isLayerSelection = _mode == Mode.LayerSelection;
            DimensionParameter.SetFieldValues(data.Parameter, data.Layer, nameEditable, isLayerSelection);

            // An even terminator type is shown as the odd type below it with the diameter checkbox
            // set. For example, 4 becomes 3 with the checkbox checked, while 3 stays 3 with the
            // checkbox cleared.
            TextParameter.DiametersymbolBeforeText.Value = false;
            if (DimensionParameter.TerminatorType.Value % 2 == 0)
            {
                DimensionParameter.TerminatorType.Value--;
                TextParameter.DiametersymbolBeforeText.Value = true;
            }
            TextParameter.SetFieldValues(data.TextParameter, nameEditable, isLayerSelection);
        }


        /// <summary>
        /// Get the Field Values
        /// </summary>
        /// <param name="data">Data belong to the dialog</param>
        private void GetFieldValues(ArcDimensionData data)
        {
			if (_mode == Mode.Selection)
				DimensionTypes.GetFieldValues(data.Types);

            bool nameEditable = _mode != Mode.Correction && _mode != Mode.Show;
            bool isLayerSelection = _mode == Mode.LayerSelection;

            // Reverse of the split in SetFieldValues: 3 with the checkbox checked and enabled
            // becomes 4 again. This writes to the field itself, so callers that only read the
            // values must decrement it afterwards.
            if (TextParameter.DiametersymbolBeforeText.Value && TextParameter.DiametersymbolBeforeText.Enabled)
                DimensionParameter.TerminatorType.Value++;

			// The layer comes back as a separate out value and is stored on the data, not inside
			// Parameter.
			DimensionParameter.GetFieldValues(data.Parameter, out int layer, nameEditable, isLayerSelection);
            data.Layer = layer;
            TextParameter.GetFieldValues(data.TextParameter, nameEditable, isLayerSelection);
        }

        internal ArcDimensionData GetDimensionValues()
        {
            // Fresh parameter, text and type objects give GetFieldValues something to write into
            // without touching the dialog's input data.
            ArcDimensionData dimensionData = new ArcDimensionData()
            {
                Parameter = new DimensionParameter(),
                TextParameter = new DimensionTextParameter(),
                Types = new DimensionTypes()
            };
            GetFieldValues(dimensionData);

            // Undoes the increment made in GetFieldValues, so the displayed terminator type stays
            // split after a preview read.
            if (TextParameter.DiametersymbolBeforeText.Value && TextParameter.DiametersymbolBeforeText.Enabled)
                DimensionParameter.TerminatorType.Value--;
            return dimensionData;
        }

        /// <summary>
        /// Localized type name for the title and the info field. Any type other than angle, arc or
        /// curve gives an empty string.
        /// </summary>
        private string GetDimensionType()
        {
            switch(_dimensionType)
            {
                case DimensionsSettingsModel.DimensionType.Angle:
                    return ArcDimensionCorrectionStrings.AngleDimension;
                case DimensionsSettingsModel.DimensionType.Arc:
                    return ArcDimensionCorrectionStrings.ArcDimension;
                case DimensionsSettingsModel.DimensionType.Curve:
                    return ArcDimensionCorrectionStrings.CurveDimension;
            }

            return "";
        }

        /// <summary>
        /// Method to Get Otherdimension Data
        /// </summary>
        public void GetOtherDimensionData()
        {
            // Get current values
            ArcDimensionData currentData = new ArcDimensionData()
            {
                Parameter = new DimensionParameter(),
                TextParameter = new DimensionTextParameter(),
                Types = new DimensionTypes()
            };
            // Reads the current dialog values first, so anything Strakon does not supply keeps the
            // user's settings, then restores the terminator field as in GetDimensionValues.
            GetFieldValues(currentData);
            if (TextParameter.DiametersymbolBeforeText.Value && TextParameter.DiametersymbolBeforeText.Enabled)
                DimensionParameter.TerminatorType.Value--;

            // The disposable scope surrounds the interactive identification in Strakon and ends
            // when the block exits.
            using (new SwitchToStrakonInput())
            {
                GeneralDimensionData newData = currentData;
                // Only when identification succeeds are the parameters, texts, layer and name
                // taken over. Otherwise the fields stay unchanged.
                if (Strakon.GetDimensionDataWithIdent(ref newData))
                {
                    currentData.Parameter = newData.Parameter;
                    currentData.TextParameter = newData.TextParameter;
                    currentData.Layer = newData.Layer;
                    currentData.Name = newData.Name;

                    // reset current values
                    if (_mode == Mode.Correction)
                    {
                        currentData.DimensionNumber = (int)Info.DimensionNumber.Value;
                        currentData.TextParameter.Name = Info.Name.Value;
                    }
                    // Reloading also replaces _saveEnableDecimalPlaces with the identified
                    // dimension's setting.
                    SetFieldValues(currentData);
                }
            }
        }


        /// <summary>
        /// Method to show the dialog
        /// </summary>
        /// <param name="mode">Mode to display the model</param>
        /// <param name="data">Geometry Data belong to the dialog</param>
        /// <returns>Returns the result of the statement</returns>
        public static bool ShowDialog(Mode mode, ArcDimensionData data)
        {
            // The dimension type is taken from the integer stored in the data's parameters, cast
            // directly to the enum.
            ArcDimensionCorrectionModel model = new ArcDimensionCorrectionModel(mode, (DimensionsSettingsModel.DimensionType)data.Parameter.DimensionType);
            // Fields must be filled before the dialog is shown, because the model has no other
            // source of values.
            model.SetFieldValues(data);

            // The dialog gets a new preview object and a title built from the mode and the
            // localized type name.
            var result = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, new ArcDimensionPreview(), null, GetTitle(mode, model.GetDimensionType()), "ArcDimensionCorrection");
            if (result == DialogResult.OK)
            {
                // The caller's data is changed only on OK. On any other result it is left exactly
                // as passed in.
                model.GetFieldValues(data);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Correction inserts the type name into a format string. The other modes use fixed texts,
        /// and an unknown mode gives an empty title.
        /// </summary>
        private static string GetTitle(Mode mode, string dimensionType)
        {
            string title = "";
            switch(mode)
            {
                case Mode.Selection:
                    title = ArcDimensionCorrectionStrings.DimensionSelection;
                    break;
                case Mode.Correction:
                    title = string.Format(ArcDimensionCorrectionStrings.Correction, dimensionType);
                    break;
                case Mode.Show:
                    title = ArcDimensionCorrectionStrings.DimensionInfo;
                    break;
                case Mode.GlobalCorrection:
                    title = ArcDimensionCorrectionStrings.SpecificDimensionCorrection;
                    break;
                case Mode.LayerSelection:
                    title = ArcDimensionCorrectionStrings.LayerSelection;
                    break;
            }

            return title;
        }

        /// <summary>
        /// Preview für die Bogenbemaßung
        /// </summary>
        public class ArcDimensionPreview : Preview
        {
            /// <summary>
            /// Set while a preview is being built, so that any Update call made during that time
            /// returns at once instead of starting a second build.
            /// </summary>
            private bool _creatingPreview;

            /// <summary>
            /// Konstruktor
            /// </summary>
            public ArcDimensionPreview()
            {
            }

            /// <summary>
            /// Aktualisierung
            /// </summary>
            /// <param name="model">Model für die Berechnung</param>
            /// <param name="field">Feld, welches sich geändert hat</param>
            public override void Update(PropertiesModel model, PropertiesField field)
            {
                if (_creatingPreview)
                    return;

                ArcDimensionCorrectionModel pmodel = model as ArcDimensionCorrectionModel;
                _creatingPreview = true;
                // Cleared first, so a failed Strakon call leaves no preview instead of the
                // previous image.
                Location = null;
                string emfLocation = null;

                // Reads the values the same way the dialog would return them, with the terminator
                // type and diameter flag joined.
                ArcDimensionData dimensionData = pmodel.GetDimensionValues();
                // The dimension type number sent for the preview is set from the enum: angle 4,
                // arc 3, curve 6. Any other type keeps the number read from the fields.
                switch (pmodel._dimensionType)
                {
                    case DimensionsSettingsModel.DimensionType.Angle:
                        dimensionData.Parameter.DimensionType = 4;
                        break;
                    case DimensionsSettingsModel.DimensionType.Arc:
                        dimensionData.Parameter.DimensionType = 3;
                        break;
                    case DimensionsSettingsModel.DimensionType.Curve:
                        dimensionData.Parameter.DimensionType = 6;
                        break;
                }

                GeneralDimensionData previewData = dimensionData;
                // Strakon renders the preview into a file, and its location becomes the preview's
                // Location only on success.
                if (Strakon.GetDimensionWmf(ref previewData, out emfLocation))
                    Location = emfLocation;

                _creatingPreview = false;
            }
        }

    }
}
