/*
 * Builds a properties dialog for a location plan item, shows it modally and copies the edited
 * values back into the caller's ItemMarkingInput. ShowDialog creates the model, which builds its
 * fields from the mode given. Next, the value mapper loads any mapped stored settings and the item
 * record fills the position fields. On OK, the mapper writes its settings back and the fields are
 * copied into the record. In Correction mode no additional text fields are built and the mapper
 * yields no mappings, so only the position data is edited.
 */
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces.DrawingData;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Fensarex.Util;
using System;
using System.Collections.Generic;


namespace Fensarex.StrakonDialogs.PropertiesDialog {
    /// <summary>
    /// Fields are public so the builder can fill them through out parameters and the mapper and
    /// copy methods can reach them directly.
    /// </summary>
    public class LocationPlanInput : StrakonPropertiesModel {
        /// <summary>
        /// Sets both how many additional text rows InitAdditionalTextFields builds and how many the
        /// mapper reads, so the two stay in step.
        /// </summary>
        private const int _additionalTexts = 5;
        public enum Mode {
            Input,
            Correction
        }

        /// <summary>
        /// Each field mirrors one member of ItemMarkingInput, paired up in GetFieldValues and
        /// SetFieldValues.
        /// </summary>
        public class PositonDataFields {
            public NumberField Width;
            public NumberField Height;
            public NumberField Length;
            public StrakonMaterialField Material;
            public PrefabSettingsModel.PartTypeAdministrationField PartType;
            public TextField Addition1;
            public TextField Addition2;
            public TextField Addition3;
            public TextField Addition4;
            public TextField Addition5;
        }

        public class AdditionalTextFields {
            public List<ShowAdditionalTextFields> Texts = new List<ShowAdditionalTextFields>();
        }

        /// <summary>
        /// One row of the additional text section: a checkbox and the text it belongs to.
        /// </summary>
        public class ShowAdditionalTextFields {
            public BoolField ShowAdditionalText;
            public TextWithFavoritesAndActionsField AdditionalText;
        }

        /// <summary>
        /// Links the additional text rows to stored settings under the "POSITIONSPLAN" section, so
        /// GetValues and PutValues load and save them.
        /// </summary>
        public class LocationPlanInputValueMapper : StrakonValueMapper {
            private readonly LocationPlanInput _model;
            public LocationPlanInputValueMapper(LocationPlanInput model) {
                _model = model;
            }

            protected override IEnumerable<IValueMapping> GetMappings() {
                // Texts is filled only in Input mode, so indexing it in any other mode would fail;
                // this check matches the one in InitFields.
                if (_model._mode == Mode.Input) {
                    for (int i = 0; i < _additionalTexts; i++) {
                        // Flag keys run "ZUSEIN1" to "ZUSEIN5" and go through the BoolTo10
                        // converter; for i = 2 this yields "ZUSEIN3".
                        yield return Mapping(_model.AdditionalText.Texts[i].ShowAdditionalText, SdbpodDat("POSITIONSPLAN", "ZUSEIN" + (i + 1).ToString()), BoolTo10);
                        // The first text key has no number suffix, so i = 0 maps to "ZUSATZTEXT"
                        // while i = 2 maps to "ZUSATZTEXT3".
                        if (i == 0) {
                            yield return Mapping(_model.AdditionalText.Texts[i].AdditionalText, SdbpodDat("POSITIONSPLAN", "ZUSATZTEXT"));
                        }
                        else {
                            yield return Mapping(_model.AdditionalText.Texts[i].AdditionalText, SdbpodDat("POSITIONSPLAN", "ZUSATZTEXT" + (i + 1).ToString()));
                        }
                    }
                }
            }
        }

        public PositonDataFields PositionData = new PositonDataFields();

        public AdditionalTextFields AdditionalText = new AdditionalTextFields();

        /// <summary>
        /// Computed once in the constructor and shared by all three length fields.
        /// </summary>
        readonly Unit _lengthUnit;
        readonly int _decimalPlacesForLength;

        private Mode _mode;

        /// <summary>
        /// The unit and decimal places must be set before InitFields, because InitPositonDataFields
        /// reads them while building the length fields.
        /// </summary>
        public LocationPlanInput(Mode mode) {
            _mode = mode;
            _lengthUnit = StrakonUnit.GetLocationPlanLengthUnit();
            _decimalPlacesForLength = _lengthUnit.GetDecimalPlacesForPrecisionOf(Unit.Millimeter);
            InitFields();
        }

        /// <summary>
        /// Splits the multiline value on '\n', hands the lines to the text manager and, only if it
        /// returns true, joins the returned lines with '\n' again. For example, "a\nb" goes out as
        /// ["a", "b"]; if the dialog returns ["a", "c"], the field becomes "a\nc" with no trailing
        /// newline.
        /// </summary>
        private void ShowTextManagerDialog(object sender, EventArgs e) {
            var textField = sender as TextWithFavoritesAndActionsField;
            string[] texts = textField.Value.Split('\n');
            if (Exports.ShowTextManagerDialog(0, ref texts, 10000)) {
                textField.Value = "";
                for (int i = 0; i < texts.Length; i++) {
                    textField.Value += texts[i];
                    if (i < texts.Length - 1) {
                        textField.Value += '\n';
                    }
                }
            }
        }

        /// <summary>
        /// Passes the current text by reference and always stores the result back, whatever the
        /// call did with it.
        /// </summary>
        private void ShowAdditionalElementTextDialog(object sender, EventArgs e) {
            var textField = sender as TextWithFavoritesAndActionsField;
            string txt = textField.Value;
            Strakon.ShowAdditionalElementText((int)StrakonInterfaces.View.Strakon.BlockType.Item, ref txt);
            textField.Value = txt;
        }

        public void InitFields() {
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
            InitPositonDataFields(builder);

            // Position data is always built. The additional text subcategory is added only for
            // input, which leaves AdditionalText.Texts empty in Correction mode.
            if (_mode == Mode.Input) {
                InitAdditionalTextFields(builder);
            }
        }
        public void InitPositonDataFields(StrakonPropertiesModelBuilder builder) {
            builder.RootCategory(LocationPlanInputStrings.PositonData);
            // Values are held in centimeters but shown in the location plan unit, with enough
            // decimals to reach millimeter precision in that unit.
            builder.NumberField(out PositionData.Width, LocationPlanInputStrings.Width, LocationPlanInputStrings.WidthHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(_lengthUnit).WithDecimalPlaces(_decimalPlacesForLength);
            builder.NumberField(out PositionData.Height, LocationPlanInputStrings.Height, LocationPlanInputStrings.HeightHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(_lengthUnit).WithDecimalPlaces(_decimalPlacesForLength);
            builder.NumberField(out PositionData.Length, LocationPlanInputStrings.Length, LocationPlanInputStrings.LengthHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(_lengthUnit).WithDecimalPlaces(_decimalPlacesForLength);
            builder.StrakonMaterialField(out PositionData.Material, LocationPlanInputStrings.Material, LocationPlanInputStrings.MaterialHelp);
            builder.PartTypeField(out PositionData.PartType, LocationPlanInputStrings.PartType, LocationPlanInputStrings.PartTypeHelp);
            builder.TextField(out PositionData.Addition1, LocationPlanInputStrings.Addition1, LocationPlanInputStrings.AdditionHelp);
            builder.TextField(out PositionData.Addition2, LocationPlanInputStrings.Addition2, LocationPlanInputStrings.AdditionHelp);
            builder.TextField(out PositionData.Addition3, LocationPlanInputStrings.Addition3, LocationPlanInputStrings.AdditionHelp);
            builder.TextField(out PositionData.Addition4, LocationPlanInputStrings.Addition4, LocationPlanInputStrings.AdditionHelp);
            builder.TextField(out PositionData.Addition5, LocationPlanInputStrings.Addition5, LocationPlanInputStrings.AdditionHelp);
        }
        public void InitAdditionalTextFields(StrakonPropertiesModelBuilder builder) {
            builder.SubCategory(LocationPlanInputStrings.AdditionalText);
            for (int i = 0; i < _additionalTexts; i++) {
                var showAdditionalTextFields = new ShowAdditionalTextFields();

                builder.BoolField(out showAdditionalTextFields.ShowAdditionalText, string.Format(LocationPlanInputStrings.ShowAdditionalText, i + 1), string.Format(LocationPlanInputStrings.ShowAdditionalTextHelp, i + 1));
                // A new array for each row, so each row's actions carry their own Tag.
                ActionDescriptor[] actions = new ActionDescriptor[] {
                    new ActionDescriptor(IconId12X12.ComboBoxFieldText, ShowTextManagerDialog),
                    new ActionDescriptor(IconId12X12.ComboBoxFieldText, ShowAdditionalElementTextDialog)
                };
                builder.TextWithFavoritesAndActionsField(out showAdditionalTextFields.AdditionalText, string.Format(LocationPlanInputStrings.AdditionalTextNumber, i + 1), null, actions).WithIndentation();
                // The field only exists after the builder call that already takes the actions, so
                // each Tag can be set to this row's text field only here.
                foreach (var action in actions) {
                    action.Tag = showAdditionalTextFields.AdditionalText;
                }
                // Rows are added in order, so Texts[i] matches the mapper's keys for number i + 1.
                AdditionalText.Texts.Add(showAdditionalTextFields);
            }
        }

        /// <summary>
        /// Copies dialog values into the record; used only after the dialog is confirmed.
        /// </summary>
        private void GetFieldValues(ItemMarkingInput itemMarkingInput) {
            itemMarkingInput.Width = PositionData.Width.Value;
            itemMarkingInput.Height = PositionData.Height.Value;
            itemMarkingInput.Length = PositionData.Length.Value;
            itemMarkingInput.Material = PositionData.Material.Value;
            itemMarkingInput.PartType = PositionData.PartType.Value;
            itemMarkingInput.Addition1 = PositionData.Addition1.Value;
            itemMarkingInput.Addition2 = PositionData.Addition2.Value;
            itemMarkingInput.Addition3 = PositionData.Addition3.Value;
            itemMarkingInput.Addition4 = PositionData.Addition4.Value;
            itemMarkingInput.Addition5 = PositionData.Addition5.Value;
        }

        private void SetFieldValues(ItemMarkingInput itemMarkingInput) {
            PositionData.Width.Value = itemMarkingInput.Width;
            PositionData.Height.Value = itemMarkingInput.Height;
            PositionData.Length.Value = itemMarkingInput.Length;
            PositionData.Material.Value = itemMarkingInput.Material;
            PositionData.PartType.Value = itemMarkingInput.PartType;
            PositionData.Addition1.Value = itemMarkingInput.Addition1;
            PositionData.Addition2.Value = itemMarkingInput.Addition2;
            PositionData.Addition3.Value = itemMarkingInput.Addition3;
            PositionData.Addition4.Value = itemMarkingInput.Addition4;
            PositionData.Addition5.Value = itemMarkingInput.Addition5;
        }

        /// <summary>
        /// Returns true and updates itemMarkingInput only when the dialog ends with OK; on any
        /// other result, the record and the stored settings are not changed.
        /// </summary>
        public static bool ShowDialog(ItemMarkingInput itemMarkingInput, Mode mode) {
            LocationPlanInput model = new LocationPlanInput(mode);
            LocationPlanInputValueMapper valueMapper = new LocationPlanInputValueMapper(model);
            // Loads the mapped settings before the record is copied in; the mapper does not cover
            // the position fields, so neither step overwrites the other.
            valueMapper.GetValues();
            model.SetFieldValues(itemMarkingInput);
            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, LocationPlanInputStrings.DialogName, "LocationPlanInputDialog", true) == System.Windows.Forms.DialogResult.OK) {
                // Writes the mapped settings first, then copies the position fields into the
                // caller's record.
                valueMapper.PutValues();
                model.GetFieldValues(itemMarkingInput);
                return true;
            }
            return false;
        }
    }
}
