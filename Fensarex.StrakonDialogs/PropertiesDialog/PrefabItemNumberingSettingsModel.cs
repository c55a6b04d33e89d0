/*
 * Builds the properties-dialog model for the prefab item numbering settings and links each dialog
 * field to a stored setting. The constructor builds every field through a
 * StrakonPropertiesModelBuilder, grouped into three root categories. ShowDialog pairs a new model
 * with PrefabItemNumberingSettingsValueMapper, loads the stored values into it, shows the dialog,
 * and writes the values back only when the user confirms with OK. While the dialog is open,
 * UpdateModel enables or disables dependent fields as their controlling fields change. The Excel
 * and drawing list templates, the item groups and the grouping entry are not stored through the
 * mapper; their values come from Strakon calls and dialogs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using Fensarex.Util;
using Fensarex.StrakonInterfaces;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Fensarex.DialogsBase;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Field groups are held in nested classes, one per dialog section. The mapper reaches these
    /// groups through the private fields of the model it is given.
    /// </summary>
    public class PrefabItemNumberingSettingsModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Sets the number of additional text slots. InitAdditionalTextFields creates this many
        /// entries in AdditionalText.Texts, and the mapper indexes Texts with the same bound, so
        /// both loops must agree on the count.
        /// </summary>
        private const int _additionalTexts = 5;

        /// <summary>
        /// Holds the fields of the "General" subcategory. Most are assigned through the builder's
        /// out parameters, but GroupingEntry and ItemGroups are constructed directly against the
        /// subcategory.
        /// </summary>
        public class GeneralFields
        {
            public BoolField AllowItemNumberWith0AtEnd;
            public BoolField ReplaceDots;
            public BoolField TakeDataFromItem;
            public BoolField AllowOnlyCountingFactor01;
            public StrakonInputUnitField InputUnit;
            public ListField<int> WeightUnit;
            public NumberField ItemNumberFrom;
            public TextField ItemNumberFormat;
            public BoolField CreateExcelListOnSaving;
            public TypedActionField<string> ExcelListTemplate;
            public TypedActionField<string> DrawingListTemplate;
            public BoolField Grouping;
            public ListField<int> GroupingBy;
            public GroupingEntryField GroupingEntry;
            public PrefabItemGroupsField ItemGroups;
            public BoolField SelectionListInItemAddition1;
            public OpenFileDialogField SelectionList;
            public BoolField WriteAdditionalTextsInFaFile;
            public BoolField AskPosInList;
        }
        GeneralFields General = new GeneralFields();

        /// <summary>
        /// Holds the font, pen, height, angle and symbol settings used for the item label.
        /// </summary>
        public class ItemNumberFields
        {
            public StrakonTextPenSet TextPenSet;
            public NumberField Angle;
            public ListField<int> ItemSymbol;
            public StrakonPenField ItemSymbolPen;
        }
        ItemNumberFields ItemNumber = new ItemNumberFields();

        /// <summary>
        /// Holds the alternative font, pen and line type for item labels whose counting factor is
        /// 0. The mapper stores these under keys with the NULL prefix.
        /// </summary>
        public class ItemNumberIfCountingFactor0Fields
        {
            public StrakonFontField Font;
            public StrakonPenField Pen;
            public StrakonLineTypeField LineType;
        }
        ItemNumberIfCountingFactor0Fields ItemNumberIfCountingFactor0 = new ItemNumberIfCountingFactor0Fields();

        /// <summary>
        /// Holds the placement options shared by all additional texts, plus one
        /// ShowAdditionalTextFields entry per slot.
        /// </summary>
        public class AdditionalTextFields
        {
            public BoolField PlaceManually;
            public BoolField PlaceInBlock;
            public BoolField EqualAttributesForAllTexts;
            public NumberField Angle;
            /// <summary>
            /// Starts empty and is filled only by InitAdditionalTextFields. The mapper reads
            /// Texts[0] to Texts[4], so the fields must be built before GetMappings is enumerated.
            /// </summary>
            public List<ShowAdditionalTextFields> Texts = new List<ShowAdditionalTextFields>();
        }
        AdditionalTextFields AdditionalText = new AdditionalTextFields();

        /// <summary>
        /// Holds one additional text slot: the toggle that shows it, the text itself, and its own
        /// font, pen and height.
        /// </summary>
        public class ShowAdditionalTextFields
        {
            public BoolField ShowAdditionalText;
            public TextWithFavoritesAndActionsField AdditionalText;
            public StrakonTextPenSet TextPenSet;
        }

        /// <summary>
        /// Holds the fields of the prefab part representation root category.
        /// </summary>
        public class PrefabPartRepresentationFields
        {
            public StrakonPenField Pen;
            public StrakonLineTypeField LineType;
            public NumberField Angle;
            public NumberField Level;
            public BoolField StorePlacementPointAlternativeView;
            public ListField<int> RepresentationInDrawing;
            public ReferencePointField ReferencePoint;
        }
        PrefabPartRepresentationFields PrefabPartRepresentation = new PrefabPartRepresentationFields();

        public PrefabItemNumberingSettingsModel()
        {
            // Builds every field here, so the field groups are ready before a value mapper or
            // UpdateModel touches them.
            InitFields();
        }

        /// <summary>
        /// Runs as the action of the Excel list template field. After the export settings dialog
        /// returns true, it reloads the template path so the field shows the current file.
        /// </summary>
        public void ScheduleExportToExcelSettings(object sender, EventArgs e)
        {
            if (ScheduleExportToExcelSettingsModel.ShowDialog())
            {
                // Makes the same call that InitGeneralFields uses for the initial value, so the
                // field shows the same source of data before and after the dialog.
                General.ExcelListTemplate.Value = Strakon.GetScheduleExportFile("ALLGELE", "FENSAREX_Prefab-Part-Positioning.xlsx");
            }
        }

        /// <summary>
        /// Runs as the action of the drawing list template field. It refreshes the path in the same
        /// way as ScheduleExportToExcelSettings, but for the XML list layout.
        /// </summary>
        public void ListTemplateSettings(object sender, EventArgs e)
        {
            if (ListTemplateSettingsModel.ShowDialog())
            {
                General.DrawingListTemplate.Value = Strakon.GetListTemplateFile("AEL_XMLLayout", "FENSAREX_Prefab-Part-Positioning.xml");
            }
        }

        /// <summary>
        /// Calls the builder in a fixed order because each RootCategory and SubCategory call
        /// decides where the fields added after it are placed. Reordering these calls moves fields
        /// between sections.
        /// </summary>
        private void InitFields()
        {
            var builder = new StrakonPropertiesModelBuilder(this);
            builder.RootCategory(PrefabItemNumberingSettingsStrings.GeneralSettings);
            InitGeneralFields(builder);
            builder.RootCategory(PrefabItemNumberingSettingsStrings.ItemLabelRepresentation);
            InitItemNumberFields(builder);
            InitItemNumberIfCountingFactor0Fields(builder);
            InitAdditionalTextFields(builder);

            // InitPrefabPartRepresentationFields opens no subcategory of its own, so its fields
            // are added after this root category call.
            builder.RootCategory(PrefabItemNumberingSettingsStrings.PrefabPartRepresentation);
            InitPrefabPartRepresentationFields(builder);
        }

        /// <summary>
        /// Builds the General subcategory in display order. The subcategory is captured in cat
        /// because GroupingEntryField and PrefabItemGroupsField are constructed with a category
        /// rather than through the builder.
        /// </summary>
        private void InitGeneralFields(StrakonPropertiesModelBuilder builder)
        {
            PropertiesCategory cat;
            builder.SubCategory(out cat, PrefabItemNumberingSettingsStrings.General);
            builder.BoolField(out General.AllowItemNumberWith0AtEnd, PrefabItemNumberingSettingsStrings.AllowItemNumberWith0AtEnd);
            builder.BoolField(out General.ReplaceDots, PrefabItemNumberingSettingsStrings.ReplaceDots);
            builder.BoolField(out General.TakeDataFromItem, PrefabItemNumberingSettingsStrings.TakeDataFromItem);
            builder.BoolField(out General.AllowOnlyCountingFactor01, PrefabItemNumberingSettingsStrings.AllowOnlyCountingFactor01);
            builder.StrakonInputUnitField(out General.InputUnit, PrefabItemNumberingSettingsStrings.InputUnit);
            builder.ListField<int>(out General.WeightUnit, PrefabItemNumberingSettingsStrings.WeightUnit, null, GetWeightUnits());
            // Zero decimal places limit the starting item number to whole numbers.
            builder.NumberField(out General.ItemNumberFrom, PrefabItemNumberingSettingsStrings.ItemNumberFrom).WithDecimalPlaces(0);
            builder.TextField(out General.ItemNumberFormat, PrefabItemNumberingSettingsStrings.ItemNumberFormat);
            builder.BoolField(out General.CreateExcelListOnSaving, PrefabItemNumberingSettingsStrings.CreateExcelListOnSaving);
            builder.TypedActionField<string>(out General.ExcelListTemplate, PrefabItemNumberingSettingsStrings.ExcelListTemplate, PrefabItemNumberingSettingsStrings.ExcelListTemplateHelp, ScheduleExportToExcelSettings);
            builder.TypedActionField<string>(out General.DrawingListTemplate, PrefabItemNumberingSettingsStrings.DrawingListTemplate, PrefabItemNumberingSettingsStrings.DrawingListTemplateHelp, ListTemplateSettings);
            // The two template paths get their initial values here, straight from Strakon rather
            // than from the mapper. The values depend only on the fixed section/key and file name
            // passed in.
            General.ExcelListTemplate.Value = Strakon.GetScheduleExportFile("ALLGELE", "FENSAREX_Prefab-Part-Positioning.xlsx");
            General.DrawingListTemplate.Value = Strakon.GetListTemplateFile("AEL_XMLLayout", "FENSAREX_Prefab-Part-Positioning.xml");
            builder.BoolField(out General.Grouping, PrefabItemNumberingSettingsStrings.Grouping);
            // The three grouping fields are indented under Grouping. UpdateModel enables them only
            // while Grouping is checked.
            builder.ListField<int>(out General.GroupingBy, PrefabItemNumberingSettingsStrings.GroupingBy, null, GetGroupingByOptions()).WithIndentation(true);
            // Both the field label and the first GetGroupingByOptions entry use ItemDates. The
            // grouping entry field sets its own value from Strakon when it is constructed.
            General.GroupingEntry = new GroupingEntryField(cat, PrefabItemNumberingSettingsStrings.ItemDates, null);
            General.GroupingEntry.WithIndentation(true);
            General.ItemGroups = new PrefabItemGroupsField(cat, PrefabItemNumberingSettingsStrings.ItemNumbers, null);
            General.ItemGroups.WithIndentation(true);
            builder.BoolField(out General.SelectionListInItemAddition1, PrefabItemNumberingSettingsStrings.SelectionListInItemAddition1);
            // The filter string offers *.txt files first and *.* second. Both labels come from the
            // strings class through string.Format.
            builder.OpenFileDialogField(out General.SelectionList, PrefabItemNumberingSettingsStrings.SelectionList, null, string.Format("{0} (*.txt)|*.txt|{1} (*.*)|*.*", PrefabItemNumberingSettingsStrings.NormFiles, PrefabItemNumberingSettingsStrings.AllFiles), "", true).WithIndentation(true);
            builder.BoolField(out General.WriteAdditionalTextsInFaFile, PrefabItemNumberingSettingsStrings.WriteAdditionalTextsInFaFile);
            builder.BoolField(out General.AskPosInList, PrefabItemNumberingSettingsStrings.AskPosInList);
        }

        /// <summary>
        /// Builds the item number subcategory. The text pen set takes its height in centimetres,
        /// and the angle is in whole degrees.
        /// </summary>
        private void InitItemNumberFields(StrakonPropertiesModelBuilder builder)
        {
            builder.SubCategory(PrefabItemNumberingSettingsStrings.ItemNumber);
            builder.StrakonTextPenSet(out ItemNumber.TextPenSet, PrefabItemNumberingSettingsStrings.ItemNumberFont, null, PrefabItemNumberingSettingsStrings.ItemNumberPen, null, PrefabItemNumberingSettingsStrings.ItemNumberHeight,null, Unit.Centimeter);
            builder.NumberField(out ItemNumber.Angle, PrefabItemNumberingSettingsStrings.ItemNumberAngle).WithDecimalPlaces(0).WithUnit(Unit.Degree);
            // Borrows the item symbol options from BuiltInPartsSettingsModel, so both dialogs
            // offer the same symbol list.
            builder.ListField<int>(out ItemNumber.ItemSymbol, PrefabItemNumberingSettingsStrings.ItemSymbol, null, BuiltInPartsSettingsModel.GetItemSymbols());
            builder.StrakonPenField(out ItemNumber.ItemSymbolPen, PrefabItemNumberingSettingsStrings.ItemSymbolPen);

        }

        private void InitItemNumberIfCountingFactor0Fields(StrakonPropertiesModelBuilder builder)
        {
            builder.SubCategory(PrefabItemNumberingSettingsStrings.ItemNumberIfCountingFactor0);
            // Reuses the labels ItemNumberFont and ItemSymbolPen from the regular item number
            // section. The section heading set just above tells the two apart.
            builder.StrakonFontField(out ItemNumberIfCountingFactor0.Font, PrefabItemNumberingSettingsStrings.ItemNumberFont);
            builder.StrakonPenField(out ItemNumberIfCountingFactor0.Pen, PrefabItemNumberingSettingsStrings.ItemSymbolPen);
            builder.StrakonLineTypeField(out ItemNumberIfCountingFactor0.LineType, PrefabItemNumberingSettingsStrings.ItemSymbolLineType);
        }

        /// <summary>
        /// Builds the shared additional text options, then one group of fields per slot. Labels are
        /// numbered from 1: with _additionalTexts at 5, the slots read 1 to 5.
        /// </summary>
        private void InitAdditionalTextFields(StrakonPropertiesModelBuilder builder)
        {
            builder.SubCategory(PrefabItemNumberingSettingsStrings.AdditionalText);
            builder.BoolField(out AdditionalText.PlaceManually, PrefabItemNumberingSettingsStrings.PlaceManually);
            builder.BoolField(out AdditionalText.PlaceInBlock, PrefabItemNumberingSettingsStrings.PlaceInBlock);
            builder.BoolField(out AdditionalText.EqualAttributesForAllTexts, PrefabItemNumberingSettingsStrings.EqualAttributesForAllTexts);
            builder.NumberField(out AdditionalText.Angle, PrefabItemNumberingSettingsStrings.Angle).WithUnit(Unit.Degree).WithDecimalPlaces(0);
            for (int i = 0; i < _additionalTexts; i++)
            {
                ShowAdditionalTextFields additionalTexts = new ShowAdditionalTextFields();
                builder.BoolField(out additionalTexts.ShowAdditionalText, string.Format(PrefabItemNumberingSettingsStrings.ShowAdditionalText, i + 1));
                // Both buttons use the same icon and differ only in the handler they call. The
                // array is created before the text field exists, so each button's Tag is filled in
                // afterwards.
                ActionDescriptor[] actionsForFavoriteButton = new ActionDescriptor[]
                {
                    new ActionDescriptor(Fensarex.Imagery.IconId12X12.Hollow, ShowTextManagerDialog),
                    new ActionDescriptor(Fensarex.Imagery.IconId12X12.Hollow, ShowAdditionalElementTextDialog)
                };
                builder.TextWithFavoritesAndActionsField(out additionalTexts.AdditionalText, string.Format(PrefabItemNumberingSettingsStrings.AdditionalTextNumber, i + 1), null, actionsForFavoriteButton).WithIndentation(true);
                // Each descriptor's Tag is set to the text field created just above, which links
                // both buttons to that slot's text.
                foreach (ActionDescriptor actionDescriptor in actionsForFavoriteButton)
                {
                    actionDescriptor.Tag = additionalTexts.AdditionalText;
                }
                // Each slot gets its own font, pen and height. The three parts are indented
                // separately because the pen set is created by the builder without indentation.
                builder.StrakonTextPenSet(out additionalTexts.TextPenSet, PrefabItemNumberingSettingsStrings.Font, null, PrefabItemNumberingSettingsStrings.Pen, null, PrefabItemNumberingSettingsStrings.Height, null, Unit.Centimeter);
                additionalTexts.TextPenSet.Font.WithIndentation(true);
                additionalTexts.TextPenSet.Pen.WithIndentation(true);
                additionalTexts.TextPenSet.Height.WithIndentation(true);

                // The list index matches the slot number minus one. UpdateModel and the mapper
                // both depend on this when they use i == 0 for the first slot.
                AdditionalText.Texts.Add(additionalTexts);
            }
        }

        /// <summary>
        /// Adds its fields straight after the PrefabPartRepresentation root category. Level starts
        /// in centimetres with two decimals, but UpdateModel replaces its unit and decimals when
        /// the input unit changes.
        /// </summary>
        private void InitPrefabPartRepresentationFields(StrakonPropertiesModelBuilder builder)
        {
            builder.StrakonPenField(out PrefabPartRepresentation.Pen, PrefabItemNumberingSettingsStrings.Pen);
            builder.StrakonLineTypeField(out PrefabPartRepresentation.LineType, PrefabItemNumberingSettingsStrings.LineType);
            builder.NumberField(out PrefabPartRepresentation.Angle, PrefabItemNumberingSettingsStrings.Angle).WithDecimalPlaces(2).WithUnit(Unit.Degree);
            builder.NumberField(out PrefabPartRepresentation.Level, PrefabItemNumberingSettingsStrings.Level).WithDecimalPlaces(2).WithUnit(Unit.Centimeter);
            builder.BoolField(out PrefabPartRepresentation.StorePlacementPointAlternativeView, PrefabItemNumberingSettingsStrings.StorePlacementPointAlternativeView);
            builder.ListField<int>(out PrefabPartRepresentation.RepresentationInDrawing, PrefabItemNumberingSettingsStrings.RepresentationInDrawing, null, GetRepresentationsInDrawing());
            builder.ReferencePointField(out PrefabPartRepresentation.ReferencePoint, PrefabItemNumberingSettingsStrings.ReferencePoint);
        }

        /// <summary>
        /// Maps the weight unit labels to the integers stored under EINHEIT_GEW: kg is 0 and t is
        /// 1.
        /// </summary>
        public static ListFieldOptions<int> GetWeightUnits()
        {
            return new ListFieldOptions<int>
            {
                { "kg", null, 0 },
                { "t", null, 1 },
            };
        }

        /// <summary>
        /// Supplies the RepresentationInDrawing options. The values 0, 1 and 2 are stored unchanged
        /// under the XY key.
        /// </summary>
        private ListFieldOptions<int> GetRepresentationsInDrawing()
        {
            return new ListFieldOptions<int>
            {
                { PrefabItemNumberingSettingsStrings.Cross, null, 0 },
                { PrefabItemNumberingSettingsStrings.PlacementIsWidthHeight, null, 1 },
                { PrefabItemNumberingSettingsStrings.PlacementIsLengthWidth, null, 2 },
            };
        }
        private ListFieldOptions<int> GetRepresentationsInCubeViewer()
        {
            return new ListFieldOptions<int>
            {
                { PrefabItemNumberingSettingsStrings.None, null, 0 },
                { PrefabItemNumberingSettingsStrings.Replacement, null, 1 },
                { PrefabItemNumberingSettingsStrings.FlexComponent, null, 2 },
            };
        }
        /// <summary>
        /// Lists item dates first, but stores it as 1, while item numbers is stored as 0. With the
        /// default "0" for AEL_PositionsgruppenModus, a fresh setting means item numbers even
        /// though it appears second in the list.
        /// </summary>
        public static ListFieldOptions<int> GetGroupingByOptions()
        {
            return new ListFieldOptions<int>
            {
                { PrefabItemNumberingSettingsStrings.ItemDates, null, 1 },
                { PrefabItemNumberingSettingsStrings.ItemNumbers, null, 0 }
            };
        }

        /// <summary>
        /// Splits the field text into lines for the text manager and joins the edited lines with
        /// '\n' again. For example, "A\nB" becomes { "A", "B" } and is rebuilt as "A\nB". An empty
        /// value becomes a single empty line and comes back as "".
        /// </summary>
        private void ShowTextManagerDialog(object sender, EventArgs e)
        {
            var text = sender as TextWithFavoritesAndActionsField;
            string[] texts = text.Value.Split('\n');
            // The field is left unchanged unless the call returns true. The 0 and 10000 are passed
            // through as given.
            if (Exports.ShowTextManagerDialog(0, ref texts, 10000))
            {
                // Clears the field first, then appends each line, adding '\n' between lines but
                // not after the last one.
                text.Value = "";
                for (int i = 0; i < texts.Length; i++)
                {
                    text.Value += texts[i];
                    if (i < texts.Length - 1)
                    {
                        text.Value += '\n';
                    }
                }
            }
        }

        /// <summary>
        /// Passes the current field text to Strakon by reference and writes the result back
        /// whatever happens. If the call leaves labelText unchanged, the field keeps its old text.
        /// </summary>
        private void ShowAdditionalElementTextDialog(object sender, EventArgs e)
        {
            var text = sender as TextWithFavoritesAndActionsField;
            string labelText = text.Value;
            Strakon.ShowAdditionalElementText(0, ref labelText);
            text.Value = labelText;
        }

        /// <summary>
        /// Calls the base update first, then adjusts which fields are enabled, working only on
        /// fields whose Changed flag is set.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            base.UpdateModel(updateReason);
            
            // A slot is recalculated when its own show toggle changes or when the shared
            // equal-attributes toggle changes, since either one affects that slot's attribute
            // fields.
            for (int i = 0; i < AdditionalText.Texts.Count; i++)
            {
                if (AdditionalText.Texts[i].ShowAdditionalText.Changed || AdditionalText.EqualAttributesForAllTexts.Changed)
                {
                    bool show = AdditionalText.Texts[i].ShowAdditionalText.Value;
                    bool checkEqualAttributes = AdditionalText.EqualAttributesForAllTexts.Value;
                    // Slot 1 always has editable attributes while it is shown. Other slots are
                    // editable only when attributes are not shared. Example: with equal attributes
                    // on, a shown slot 3 has its text enabled but font, pen and height disabled,
                    // while slot 1 has all of them enabled.
                    bool attributesEnabled = show && (i == 0 || (i > 0 && !checkEqualAttributes));
                    AdditionalText.Texts[i].AdditionalText.Enabled = show;
                    AdditionalText.Texts[i].TextPenSet.SetEnabled(attributesEnabled, attributesEnabled, attributesEnabled);
                }
            }
            
            // The grouping mode, grouping entry and item groups fields follow the Grouping
            // checkbox.
            if (General.Grouping.Changed)
            {
                General.GroupingBy.Enabled = General.Grouping.Value;
                General.GroupingEntry.Enabled = General.Grouping.Value;
                General.ItemGroups.Enabled = General.Grouping.Value;
            }

            // Level follows the chosen input unit: its displayed unit and decimal places come from
            // the reinforcement length unit for that input. This replaces the centimetre and
            // two-decimal setup from InitPrefabPartRepresentationFields.
            if (General.InputUnit.Changed)
            {
                Unit unit = StrakonUnit.GetReinforcementLengthUnit(General.InputUnit.Value);
                int decimalPlaces = StrakonUnit.GetDecimalPlacesForReinforcementLengthUnit(unit);
                PrefabPartRepresentation.Level.DisplayedUnit = unit;
                PrefabPartRepresentation.Level.DecimalPlaces = decimalPlaces;
            }
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK. On any other result the stored
        /// settings are left untouched.
        /// </summary>
        public static bool ShowDialog()
        {
            var model = new PrefabItemNumberingSettingsModel();
            // Creates the mapper on the finished model, because its mappings refer to fields that
            // the constructor has just built.
            var values = new PrefabItemNumberingSettingsValueMapper(model);
            // Loads the stored settings into the fields before the dialog is shown, so the user
            // sees the current values.
            values.GetValues();
            // The last argument is a fixed name string that is passed to the dialog together with
            // the title.
            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model,
                PrefabItemNumberingSettingsStrings.SettingsForPrefabItemNumbering, "PrefabItemNumberingSettings") == System.Windows.Forms.DialogResult.OK)
            {
                // Writes the field values back only after confirmation.
                values.PutValues();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Links each model field to a setting location and a converter. SdbpodDat takes a section
        /// and a key. StrasysVor takes a type tag, a key and a default value, given as a string.
        /// </summary>
        public class PrefabItemNumberingSettingsValueMapper : StrakonValueMapper
        {
            private readonly PrefabItemNumberingSettingsModel _model;

            public PrefabItemNumberingSettingsValueMapper(PrefabItemNumberingSettingsModel model) => _model = model;

            /// <summary>
            /// Yields the mappings one at a time, general fields first, in the same order the
            /// sections are built. The loop below adds five mappings for each additional text slot.
            /// </summary>
            protected override IEnumerable<IValueMapping> GetMappings()
            {
                // BoolTo10 is used for every checkbox setting, so the stored value is 1 or 0.
                yield return Mapping(_model.General.AllowItemNumberWith0AtEnd, SdbpodDat("ALLGELE", "POSMITNULL"), BoolTo10);
                yield return Mapping(_model.General.ReplaceDots, SdbpodDat("ALLGELE", "PKTZUMINUS"), BoolTo10);
                yield return Mapping(_model.General.TakeDataFromItem, StrasysVor("L____VAL", "AEL_TeileartAusPositionsnummer", "0"), BoolTo10);
                yield return Mapping(_model.General.AllowOnlyCountingFactor01, StrasysVor("L____VAL", "AEL_Zaehlfaktor_01", "0"), BoolTo10);
                yield return Mapping(_model.General.InputUnit, SdbpodDat("ALLGELE", "EINHEIT"), IntNumber);
                yield return Mapping(_model.General.WeightUnit, SdbpodDat("ALLGELE", "EINHEIT_GEW"), IntNumber);
                yield return Mapping(_model.General.ItemNumberFrom, SdbpodDat("ALLGELE", "IABPOS"), Number);
                // Passes a null converter for the format text, which the additional texts also do.
                // The default format is "##".
                yield return Mapping(_model.General.ItemNumberFormat, StrasysVor("CHR__VAL", "AEL_PositionsnummerFormat", "##"), null);
                yield return Mapping(_model.General.CreateExcelListOnSaving, StrasysVor("L____VAL", "AEL_Xls_beim_Speichern", "0"), BoolTo10);
                yield return Mapping(_model.General.Grouping, StrasysVor("L____VAL", "AEL_Positionsgruppen", "0"), BoolTo10);
                // Unlike the other integer list fields, GroupingBy uses
                // IntNumberConverter.Instance.
                yield return Mapping(_model.General.GroupingBy, StrasysVor("I*2__VAL", "AEL_PositionsgruppenModus", "0"), IntNumberConverter.Instance);
                yield return Mapping(_model.General.SelectionListInItemAddition1, StrasysVor("L____VAL", "AEL_NormenVorlageVerwenden", "0"), BoolTo10);
                // Stores the selection list path with QuotedString, and defaults to an empty path.
                yield return Mapping(_model.General.SelectionList, StrasysVor("CHR__VAL", "AEL_NormenVorlage", ""), QuotedString);
                yield return Mapping(_model.General.WriteAdditionalTextsInFaFile, StrasysVor("L____VAL", "AEL_ZusatztextAbgabe", "0"), BoolTo10);
                yield return Mapping(_model.General.AskPosInList, StrasysVor("L____VAL", "LISTE_FTPOSINPROJEKTDLG", "1"), BoolTo10);

                yield return Mapping(_model.ItemNumber.TextPenSet.Font, SdbpodDat("ALLGELE", "TTYP"), IntNumber);
                yield return Mapping(_model.ItemNumber.TextPenSet.Pen, SdbpodDat("ALLGELE", "TSTI"), IntNumber);
                yield return Mapping(_model.ItemNumber.TextPenSet.Height, SdbpodDat("ALLGELE", "THOE"), Number);
                yield return Mapping(_model.ItemNumber.Angle, SdbpodDat("ALLGELE", "TWINK"), Number);
                yield return Mapping(_model.ItemNumber.ItemSymbol, StrasysVor("I*2__VAL", "AEL_SYMBOL", "1"), IntNumber);
                yield return Mapping(_model.ItemNumber.ItemSymbolPen, SdbpodDat("ALLGELE", "SSTI"), IntNumber);
                
                yield return Mapping(_model.ItemNumberIfCountingFactor0.Font, SdbpodDat("ALLGELE", "NULLTTYP"), IntNumber);
                yield return Mapping(_model.ItemNumberIfCountingFactor0.Pen, SdbpodDat("ALLGELE", "NULLSSTI"), IntNumber);
                yield return Mapping(_model.ItemNumberIfCountingFactor0.LineType, SdbpodDat("ALLGELE", "NULLLTYP"), IntNumber);

                
                yield return Mapping(_model.AdditionalText.PlaceManually, SdbpodDat("ALLGELE", "ZUSATZTEXT_SEPERAT"), BoolTo10);
                yield return Mapping(_model.AdditionalText.PlaceInBlock, SdbpodDat("ALLGELE", "ZUSATZTEXT_BLOCK"), BoolTo10);
                yield return Mapping(_model.AdditionalText.EqualAttributesForAllTexts, StrasysVor("L____VAL", "AEL_AlleZusatztexteattributeGleich", "0"), BoolTo10);
                yield return Mapping(_model.AdditionalText.Angle, SdbpodDat("ALLGELE", "ZTWINK"), Number);
                // Uses _additionalTexts as the bound and indexes the Texts list, so every slot
                // from 0 to 4 must already exist. The font, pen and height keys get the suffix 1
                // to 5, such as ZTTYP1 to ZTTYP5.
                for (int i = 0; i < _additionalTexts; i++)
                {
                    yield return Mapping(_model.AdditionalText.Texts[i].ShowAdditionalText, SdbpodDat("ALLGELE", "ZUSEIN" + (i + 1)), BoolTo10);
                    yield return Mapping(_model.AdditionalText.Texts[i].TextPenSet.Font, SdbpodDat("ALLGELE", "ZTTYP" + (i + 1)), IntNumber);
                    yield return Mapping(_model.AdditionalText.Texts[i].TextPenSet.Pen, SdbpodDat("ALLGELE", "ZTSTI" + (i + 1)), IntNumber);
                    yield return Mapping(_model.AdditionalText.Texts[i].TextPenSet.Height, SdbpodDat("ALLGELE", "ZTHOE" + (i + 1)), Number);
                    // The first slot's text is stored under ZUSATZTEXT with no number, while slots
                    // 2 to 5 use ZUSATZTEXT2 to ZUSATZTEXT5.
                    if (i == 0)
                    {
                        yield return Mapping(_model.AdditionalText.Texts[i].AdditionalText, SdbpodDat("ALLGELE", "ZUSATZTEXT"), null);
                    }
                    else
                    {
                        yield return Mapping(_model.AdditionalText.Texts[i].AdditionalText, SdbpodDat("ALLGELE", "ZUSATZTEXT" + (i + 1)), null);
                    }
                }

                // The representation settings use short keys such as STI, LTY and WINKEL in the
                // same ALLGELE section.
                yield return Mapping(_model.PrefabPartRepresentation.Pen, SdbpodDat("ALLGELE", "STI"), IntNumber);
                yield return Mapping(_model.PrefabPartRepresentation.LineType, SdbpodDat("ALLGELE", "LTY"), IntNumber);
                yield return Mapping(_model.PrefabPartRepresentation.Angle, SdbpodDat("ALLGELE", "WINKEL"), Number);
                yield return Mapping(_model.PrefabPartRepresentation.Level, SdbpodDat("ALLGELE", "HOEHEUK"), Number);
                yield return Mapping(_model.PrefabPartRepresentation.StorePlacementPointAlternativeView, SdbpodDat("ALLGELE", "SET_XY"), BoolTo10);
                yield return Mapping(_model.PrefabPartRepresentation.RepresentationInDrawing, SdbpodDat("ALLGELE", "XY"), IntNumber);
                yield return Mapping(_model.PrefabPartRepresentation.ReferencePoint, SdbpodDat("ALLGELE", "LAGE"), IntNumber);
            }
        }

        /// <summary>
        /// Shows the item number groups stored under ALLGELE/POSGRUPPEN as a read-only summary. The
        /// groups are edited in a separate Strakon dialog rather than inline.
        /// </summary>
        public class PrefabItemGroupsField : DialogField<string>
        {
            /// <summary>
            /// Holds the raw semicolon-separated group list from settings. It stays null if the
            /// read does not report status 0.
            /// </summary>
            string prefabItemGroups;

            public PrefabItemGroupsField(PropertiesCategory category, string label, string help)
                : base(category, label, help)
            {
                int dummy = 0;
                // Keeps the string only when the out status is 0. Otherwise the field shows an
                // empty string.
                string tempPrefabItemGroups = Fensarex.StrakonInterfaces.Services.Settings.GetString("ALLGELE", "POSGRUPPEN", out dummy);
                if (dummy == 0)
                {
                    prefabItemGroups = tempPrefabItemGroups;
                }
            }

            /// <summary>
            /// Turns the stored group boundaries into ranges that start at 0. Example: "5;12;20"
            /// gives "0,5; 6,12; 13,20". Each boundary closes one range, and every boundary except
            /// the last also opens the next range at number + 1.
            /// </summary>
            public override object GetValueToDisplay()
            {
                if (!string.IsNullOrEmpty(prefabItemGroups))
                {
                    // The text starts with "0", so the first range always begins at zero whatever
                    // the first boundary is.
                    string s = "0";
                    string[] positionen = prefabItemGroups.Split(';');
                    for (int i = 0; i < positionen.Length; i++)
                    {
                        long number;
                        // Entries that are not valid long values add nothing to the displayed
                        // text.
                        if (long.TryParse(positionen[i], out number))
                        {
                            s += "," + number;
                            // Checks the position in the split array, not among the parsed
                            // numbers, to decide whether another range follows.
                            if (i != positionen.Length - 1)
                            {
                                s += "; " + (number + 1);
                            }
                        }
                    }
                    return s;
                }
                return String.Empty;
            }

            /// <summary>
            /// Opens the Strakon item groups dialog and then reads POSGRUPPEN again. Both the
            /// backing string and Value are updated, but only if the read reports status 0.
            /// </summary>
            public override void ShowDialog()
            {
                Strakon.ShowPrefabItemGroupsDialog();
                int dummy = 0;
                string tempPrefabItemGroups = Fensarex.StrakonInterfaces.Services.Settings.GetString("ALLGELE", "POSGRUPPEN", out dummy);
                if (dummy == 0)
                {
                    prefabItemGroups = tempPrefabItemGroups;
                    Value = tempPrefabItemGroups;
                }
            }
        }

        /// <summary>
        /// Shows the prefab item group name taken from Strakon.
        /// </summary>
        public class GroupingEntryField : DialogField<string>
        {
            public GroupingEntryField(PropertiesCategory category, string label, string help)
                : base(category, label, help)
            {
                // Sets Value when the field is constructed, so the name shows as soon as the field
                // is built.
                Value = Strakon.GetPrefabItemGroupName();
            }

            /// <summary>
            /// Reads the name again after the names dialog closes, so any change made there shows
            /// in the field.
            /// </summary>
            public override void ShowDialog()
            {
                Strakon.ShowPrefabItemGroupNamesDialog();
                Value = Strakon.GetPrefabItemGroupName();
            }
        }
    }
}
