/*
 * Builds the model for a properties dialog on built-in parts settings in one of three modes, and
 * binds its fields to stored settings. The constructor records the mode and calls InitFields,
 * which opens root categories and calls the Init* helpers; these assign each member of the public
 * field holders through out parameters, and the mode decides which sections and rows exist.
 * UpdateModel reacts to edits by switching dependent fields on or off and by warning when the
 * billable and assembly sections share an item symbol. The nested value mapper lists one mapping
 * per built field, using the same mode tests as the builders. ShowDialog runs the whole cycle:
 * build, load, show, and write back only on OK.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// A holder whose section the mode leaves out keeps null members, so any code that reads those
    /// members must test the mode first.
    /// </summary>
    public class BuiltInPartsSettingsModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Selects which sections the model builds and maps; each test in this class compares the
        /// mode with == or !=.
        /// </summary>
        public enum Mode
        {
            /// <summary>
            /// Full variant: general settings, item number, list settings and representation, plus
            /// the billable and assembly sections.
            /// </summary>
            BuiltInPartsSettings = 0x0001,
            /// <summary>
            /// List variant: leaves out General and ItemNumber but keeps the list, billable and
            /// assembly sections.
            /// </summary>
            BuiltInPartsListSettings = 0x0002,
            /// <summary>
            /// Reduced variant: only the list sections, without the rows gated by !=
            /// EleListSettings, and mapped under "ELELIS" instead of "EBTLIS".
            /// </summary>
            EleListSettings = 0x0004,
        }

        /// <summary>
        /// Set once by the constructor, then read by InitFields, InitSettingsFields, UpdateModel
        /// and the value mapper to gate sections.
        /// </summary>
        private Mode _mode = Mode.BuiltInPartsSettings;

        /// <summary>
        /// The holders are created here, but their members are assigned only by the Init* helpers
        /// through out parameters.
        /// </summary>
        public GeneralFields General = new GeneralFields();
        public ItemNumberFields ItemNumber = new ItemNumberFields();
        public SettingsFields Settings = new SettingsFields();
        public RepresentationFields Representation = new RepresentationFields();
        public BillableBuiltInPartsFields BillableBuiltInParts = new BillableBuiltInPartsFields();
        public AssemblyBuiltInPartsFields AssemblyBuiltInParts = new AssemblyBuiltInPartsFields();

        /// <summary>
        /// Stores the mode before InitFields runs, so the builder calls that test _mode see the
        /// requested variant.
        /// </summary>
        public BuiltInPartsSettingsModel(Mode mode)
        {
            _mode = mode;
            InitFields();
        }

        public void InitFields()
        {
            // All sections go to this single builder in sequence, and each group of field calls
            // follows the RootCategory or SubCategory call it is listed under.
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);

            // General settings and item number are built only in the full variant; in the other
            // two modes General and ItemNumber keep null members.
            if (_mode == Mode.BuiltInPartsSettings)
            {
                builder.RootCategory(BuiltInPartsSettingsStrings.GeneralSettings);
                InitGeneralFields(builder);
                InitItemNumberFields(builder);
            }

            // The list category is built in every mode, but InitSettingsFields leaves out some of
            // its rows for EleListSettings.
            builder.RootCategory(BuiltInPartsSettingsStrings.List);
            InitSettingsFields(builder);
            InitRepresentationFields(builder);

            // Billable and assembly sections are built in both built-in parts modes but not in
            // EleListSettings; UpdateModel and the value mapper repeat this exact test before
            // touching those fields.
            if (_mode == Mode.BuiltInPartsSettings || _mode == Mode.BuiltInPartsListSettings)
            {
                builder.RootCategory(BuiltInPartsSettingsStrings.BillableBuiltInParts);
                InitBillableBuiltInPartsFields(builder);

                builder.RootCategory(BuiltInPartsSettingsStrings.AssemblyBuiltInParts);
                InitAssemblyBuiltInPartsFields(builder);
            }
        }

        /// <summary>
        /// In each holder, every member is filled by one out argument in the matching Init* helper
        /// and is later bound to a stored value by the value mapper.
        /// </summary>
        public class GeneralFields
        {
            public ListField<int> MarkMode;
            public BoolField ShowCount;
        }

        public class ItemNumberFields
        {
            public StrakonTextPenSet TextPenSet;
            public NumberField Angle;
            public ListField<int> ItemSymbol;
            public BoolField MarkLine;
        }

        public class SettingsFields
        {
            public BoolField DrawScheduleSubdivisions;
            public ListField<int> HeadlinePosition;
            public ListField<int> QuantityColumnPosition;
            public BoolField CountAllBuiltInParts;
            public BoolField IntegrateModelRef;
            public BoolField IntegrateBuiltInPartsDwg;
            public BoolField ColumnTotalQuantity;
            public BoolField TwoLineText;
            public BoolField TwoLineTextNew;
            public BoolField DisplayLowerItem;
            public BoolField LowerItemInProjectList;
            public BoolField RunningMeterSummation;
            public StrakonInputUnitField DimensionUnit;
        }

        public class RepresentationFields
        {
            public ListField<int> ReferencePoint;
            public NumberField ListWidth;
            public NumberField ListHeight;
            public ListField<int> ListAngle;
            public NumberField LineHeight;
            public StrakonPenSet PenSet;
            public StrakonPenField BorderPen;
            public StrakonPenField SeparatorsPen;
        }

        public class BillableBuiltInPartsFields
        {
            public BoolField Consider;
            public ListField<int> ItemSymbol;
            public BoolField BillingColumnInBuiltInPartsList;
        }

        public class AssemblyBuiltInPartsFields
        {
            public BoolField Consider;
            public ListField<int> ItemSymbol;
        }


        private void InitGeneralFields(StrakonPropertiesModelBuilder builder)
        {
            builder.SubCategory(BuiltInPartsSettingsStrings.General);

            // MarkMode offers codes 0 to 4 from GetMarkModes; the mapper stores the chosen code as
            // an integer.
            builder.ListField(out General.MarkMode, BuiltInPartsSettingsStrings.MarkMode,
                BuiltInPartsSettingsStrings.MarkMode_Help, GetMarkModes());
            builder.BoolField(out General.ShowCount, BuiltInPartsSettingsStrings.ShowCount,
                BuiltInPartsSettingsStrings.ShowCount_Help);
        }

        private void InitItemNumberFields(StrakonPropertiesModelBuilder builder)
        {
            builder.SubCategory(BuiltInPartsSettingsStrings.ItemNumber);

            // Font, pen and height are created as one set with Unit.Centimeter; the mapper writes
            // the set's Font, Pen and Height members to three separate entries.
            builder.StrakonTextPenSet(out ItemNumber.TextPenSet,
                BuiltInPartsSettingsStrings.Font, BuiltInPartsSettingsStrings.Font_Help,
                BuiltInPartsSettingsStrings.Pen, BuiltInPartsSettingsStrings.Pen_Help,
                BuiltInPartsSettingsStrings.Height, BuiltInPartsSettingsStrings.Height_Help,
                Unit.Centimeter);

            // The angle holds whole degrees: zero decimal places with Unit.Degree.
            builder.NumberField(out ItemNumber.Angle, BuiltInPartsSettingsStrings.Angle,
                BuiltInPartsSettingsStrings.Angle_Help)
                .WithDecimalPlaces(0)
                .WithUnit(Unit.Degree);

            // Uses the shared symbol list, so the codes run from 0 for no symbol to 7.
            builder.ListField(out ItemNumber.ItemSymbol, BuiltInPartsSettingsStrings.ItemSymbol,
                BuiltInPartsSettingsStrings.ItemSymbol_Help, GetItemSymbols());

            builder.BoolField(out ItemNumber.MarkLine,
                BuiltInPartsSettingsStrings.MarkLine, BuiltInPartsSettingsStrings.MarkLine_Help);
        }

        private void InitSettingsFields(StrakonPropertiesModelBuilder builder)
        {
            builder.SubCategory(BuiltInPartsSettingsStrings.Settings);

            builder.BoolField(out Settings.DrawScheduleSubdivisions, BuiltInPartsSettingsStrings.DrawScheduleSubdivisions,
                BuiltInPartsSettingsStrings.DrawScheduleSubdivisions_Help);

            builder.ListField(out Settings.HeadlinePosition, BuiltInPartsSettingsStrings.HeadlinePosition,
                BuiltInPartsSettingsStrings.HeadlinePosition_Help, GetHeadlinePositions());

            builder.ListField(out Settings.QuantityColumnPosition, BuiltInPartsSettingsStrings.QuantityColumnPosition,
                BuiltInPartsSettingsStrings.QuantityColumnPosition_Help, GetQuantityColumnPositions());

            // These three rows and the five further down are built only outside EleListSettings.
            // In that mode their members stay null, which is why UpdateModel and the mapper check
            // the same condition before using them.
            if (_mode != Mode.EleListSettings)
            {
                builder.BoolField(out Settings.CountAllBuiltInParts, BuiltInPartsSettingsStrings.CountAllBuiltInParts,
                    BuiltInPartsSettingsStrings.CountAllBuiltInPartsHelp);

                // Indented under CountAllBuiltInParts, whose value UpdateModel copies into this
                // field's Enabled flag.
                builder.BoolField(out Settings.IntegrateModelRef, BuiltInPartsSettingsStrings.IntegrateModelRef,
                    BuiltInPartsSettingsStrings.IntegrateModelRefHelp)
                    .WithIndentation(true);

                builder.BoolField(out Settings.IntegrateBuiltInPartsDwg, BuiltInPartsSettingsStrings.IntegrateBuiltInPartsDwg,
                    BuiltInPartsSettingsStrings.IntegrateBuiltInPartsDwg_Help);
            }

            // Sits between the two gated blocks and is built in every mode.
            builder.BoolField(out Settings.ColumnTotalQuantity, BuiltInPartsSettingsStrings.ColumnTotalQuantity,
                BuiltInPartsSettingsStrings.ColumnTotalQuantity_Help);

            if (_mode != Mode.EleListSettings)
            {
                // TwoLineText and TwoLineTextNew form a pair that UpdateModel keeps from both
                // being active by disabling or clearing one of them.
                builder.BoolField(out Settings.TwoLineText, BuiltInPartsSettingsStrings.TwoLineText,
                    BuiltInPartsSettingsStrings.TwoLineText_Help);

                builder.BoolField(out Settings.TwoLineTextNew, BuiltInPartsSettingsStrings.TwoLineTextNew,
                    BuiltInPartsSettingsStrings.TwoLineTextNew_Help);

                builder.BoolField(out Settings.DisplayLowerItem, BuiltInPartsSettingsStrings.DisplayLowerItem,
                    BuiltInPartsSettingsStrings.DisplayLowerItem_Help);

                builder.BoolField(out Settings.LowerItemInProjectList, BuiltInPartsSettingsStrings.LowerItemInProjectList,
                    BuiltInPartsSettingsStrings.LowerItemInProjectList_Help);

                builder.BoolField(out Settings.RunningMeterSummation, BuiltInPartsSettingsStrings.RunningMeterSummation,
                    BuiltInPartsSettingsStrings.RunningMeterSummation_Help);
            }

            // Built in every mode and mapped as an integer under the mode's chapter.
            builder.StrakonInputUnitField(out Settings.DimensionUnit, BuiltInPartsSettingsStrings.DimensionUnit,
                BuiltInPartsSettingsStrings.DimensionUnit_Help);
        }

        private void InitRepresentationFields(StrakonPropertiesModelBuilder builder)
        {
            builder.SubCategory(BuiltInPartsSettingsStrings.Representation);

            builder.ListField(out Representation.ReferencePoint, BuiltInPartsSettingsStrings.ReferencePoint,
                BuiltInPartsSettingsStrings.ReferencePoint_Help, GetReferencePoints());

            // Stored in centimeters but shown in millimeters, as whole numbers, limited to the
            // range 0 to 99.99.
            builder.NumberField(out Representation.ListWidth, BuiltInPartsSettingsStrings.ListWidth,
                BuiltInPartsSettingsStrings.ListWidth_Help)
                .WithUnit(Unit.Centimeter)
                .WithDisplayedUnit(Unit.Millimeter)
                .WithDecimalPlaces(0)
                .WithRange(0, 99.99);

            // Same unit handling, precision and range as the list width.
            builder.NumberField(out Representation.ListHeight, BuiltInPartsSettingsStrings.ListHeight,
                BuiltInPartsSettingsStrings.ListHeight_Help)
                .WithUnit(Unit.Centimeter)
                .WithDisplayedUnit(Unit.Millimeter)
                .WithDecimalPlaces(0)
                .WithRange(0, 99.99);

            // A choice list rather than a number field, so only 0 or 90 can be picked.
            builder.ListField(out Representation.ListAngle, BuiltInPartsSettingsStrings.ListAngle,
                BuiltInPartsSettingsStrings.ListAngle_Help, GetListAngles());

            // Same units and range as width and height, but with two decimal places.
            builder.NumberField(out Representation.LineHeight, BuiltInPartsSettingsStrings.LineHeight,
                BuiltInPartsSettingsStrings.LineHeight_Help)
                .WithUnit(Unit.Centimeter)
                .WithDisplayedUnit(Unit.Millimeter)
                .WithDecimalPlaces(2)
                .WithRange(0, 99.99);

            // Built with text pen and text height captions; the mapper binds only the set's Pen
            // and Height.
            builder.StrakonPenSet(out Representation.PenSet,
                BuiltInPartsSettingsStrings.TextPen, BuiltInPartsSettingsStrings.TextPen_Help,
                BuiltInPartsSettingsStrings.TextHeight, BuiltInPartsSettingsStrings.TextHeight_Help,
                Unit.Centimeter);

            // Border and separator pens are two separate single pen fields, each mapped to its own
            // entry.
            builder.StrakonPenField(out Representation.BorderPen, BuiltInPartsSettingsStrings.BorderPen,
                BuiltInPartsSettingsStrings.BorderPen_Help);

            builder.StrakonPenField(out Representation.SeparatorsPen, BuiltInPartsSettingsStrings.SeparatorsPen,
                BuiltInPartsSettingsStrings.SeparatorsPen_Help);
        }

        /// <summary>
        /// Adds its fields right after the BillableBuiltInParts root category, with no SubCategory
        /// call of its own. The item symbols come from the same GetItemSymbols list as the item
        /// number, so codes 0 to 7 name the same shape in both places.
        /// </summary>
        private void InitBillableBuiltInPartsFields(StrakonPropertiesModelBuilder builder)
        {
            builder.BoolField(out BillableBuiltInParts.Consider, BuiltInPartsSettingsStrings.Consider,
                BuiltInPartsSettingsStrings.BillableConsider_Help);

            builder.ListField(out BillableBuiltInParts.ItemSymbol, BuiltInPartsSettingsStrings.ItemSymbol,
                BuiltInPartsSettingsStrings.BillableItemSymbol_Help, GetItemSymbols());

            builder.BoolField(out BillableBuiltInParts.BillingColumnInBuiltInPartsList, BuiltInPartsSettingsStrings.BillingColumnInBuiltInPartsList,
                BuiltInPartsSettingsStrings.BillingColumnInBuiltInPartsList_Help);
        }

        /// <summary>
        /// Same layout as the billable section without the list column; the Consider and ItemSymbol
        /// captions are shared, and only the help texts differ.
        /// </summary>
        private void InitAssemblyBuiltInPartsFields(StrakonPropertiesModelBuilder builder)
        {
            builder.BoolField(out AssemblyBuiltInParts.Consider, BuiltInPartsSettingsStrings.Consider,
                BuiltInPartsSettingsStrings.AssemblyConsider_Help);

            builder.ListField(out AssemblyBuiltInParts.ItemSymbol, BuiltInPartsSettingsStrings.ItemSymbol,
                BuiltInPartsSettingsStrings.AssemblyItemSymbol_Help, GetItemSymbols());
        }

        /// <summary>
        /// Each option is a caption, a null second value and the stored integer code; here the
        /// codes follow the list order from 0 to 4.
        /// </summary>
        private ListFieldOptions<int> GetMarkModes()
        {
            return new ListFieldOptions<int>
            {
                { BuiltInPartsSettingsStrings.MarkNoItem, null, 0 },
                { BuiltInPartsSettingsStrings.MarkAllItems, null, 1 },
                { BuiltInPartsSettingsStrings.DisplayItemToBePlaced, null, 2 },
                { BuiltInPartsSettingsStrings.MarkAllItemNumbers, null, 3 },
                { BuiltInPartsSettingsStrings.DisplayItemNumberToBePlaced, null, 4 },
            };
        }

        /// <summary>
        /// Top stores 0 and Bottom stores 1.
        /// </summary>
        private ListFieldOptions<int> GetHeadlinePositions()
        {
            return new ListFieldOptions<int>
            {
                { BuiltInPartsSettingsStrings.Top, null, 0 },
                { BuiltInPartsSettingsStrings.Bottom, null, 1 },
            };
        }

        /// <summary>
        /// Left stores 0 and Right stores 1, the same 0/1 scheme as the headline position.
        /// </summary>
        private ListFieldOptions<int> GetQuantityColumnPositions()
        {
            return new ListFieldOptions<int>
            {
                { BuiltInPartsSettingsStrings.Left, null, 0 },
                { BuiltInPartsSettingsStrings.Right, null, 1 },
            };
        }

        /// <summary>
        /// Public and static so other code can use the same symbol codes; in this class it feeds
        /// three separate list fields, and each call returns a new options object.
        /// </summary>
        public static ListFieldOptions<int> GetItemSymbols()
        {
            return new ListFieldOptions<int>
            {
                { BuiltInPartsSettingsStrings.NoSymbol, null, 0 },
                { BuiltInPartsSettingsStrings.Rectangle, null, 1 },
                { BuiltInPartsSettingsStrings.Hexagon, null, 2 },
                { BuiltInPartsSettingsStrings.Rhomb, null, 3 },
                { BuiltInPartsSettingsStrings.TriangleTipUp, null, 4 },
                { BuiltInPartsSettingsStrings.TriangleTipDown, null, 5 },
                { BuiltInPartsSettingsStrings.Circle, null, 6 },
                { BuiltInPartsSettingsStrings.ArcsAndLines, null, 7 },
            };
        }

        /// <summary>
        /// The captions are the plain numbers, and the stored codes are the angles themselves, 0 or
        /// 90, not list positions.
        /// </summary>
        private ListFieldOptions<int> GetListAngles()
        {
            return new ListFieldOptions<int>
            {
                { "0", null, 0 },
                { "90", null, 90 },
            };
        }

        /// <summary>
        /// Codes start at 1, not 0, and run in the order left bottom, left top, right top, right
        /// bottom.
        /// </summary>
        private ListFieldOptions<int> GetReferencePoints()
        {
            return new ListFieldOptions<int>
            {
                { BuiltInPartsSettingsStrings.LeftBottom, null, 1 },
                { BuiltInPartsSettingsStrings.LeftTop, null, 2 },
                { BuiltInPartsSettingsStrings.RightTop, null, 3 },
                { BuiltInPartsSettingsStrings.RightBottom, null, 4 },
            };
        }

        /// <summary>
        /// Runs the base update first, then applies the field rules below, using each field's
        /// Changed flag to tell which member of a pair was edited.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            base.UpdateModel(updateReason);

            // Every field touched in this block is built only outside EleListSettings, so this
            // test keeps the code away from null members.
            if (_mode != Mode.EleListSettings)
            {
                // IntegrateModelRef can only be enabled if CountAllBuiltInParts is enabled
                Settings.IntegrateModelRef.Enabled = Settings.CountAllBuiltInParts.Value;

                // At most one of the two can be active at a time
                if (Settings.TwoLineText.Changed && !Settings.TwoLineTextNew.Changed)
                    Settings.TwoLineTextNew.Enabled = !Settings.TwoLineText.Value;
                else if (Settings.TwoLineTextNew.Changed && !Settings.TwoLineText.Changed)
                    Settings.TwoLineText.Enabled = !Settings.TwoLineTextNew.Value;
                else if (Settings.TwoLineTextNew.Value)
                {
                    // Reached when neither or both of the pair changed. In the branches above, an
                    // edit to one field only switches its partner's Enabled flag: ticking
                    // TwoLineText disables TwoLineTextNew, and unticking enables it again, with no
                    // value changed. Here values are forced instead: if TwoLineTextNew is true, it
                    // wins, and TwoLineText is set to false and disabled.
                    Settings.TwoLineText.Value = false;
                    Settings.TwoLineText.Enabled = false;
                }
                else if (Settings.TwoLineText.Value)
                {
                    // Reached only when TwoLineTextNew is false and TwoLineText is true. When both
                    // are false, nothing is changed and the earlier Enabled states stay as they
                    // are.
                    Settings.TwoLineTextNew.Value = false;
                    Settings.TwoLineTextNew.Enabled = false;
                }
            }

            // Same gate InitFields uses for the billable and assembly sections.
            if (_mode == Mode.BuiltInPartsSettings || _mode == Mode.BuiltInPartsListSettings)
            {
                // Checks only when one of the four related fields has changed, so the warning
                // follows that edit rather than every update.
                if (BillableBuiltInParts.ItemSymbol.Changed || AssemblyBuiltInParts.ItemSymbol.Changed ||
                    BillableBuiltInParts.Consider.Changed || AssemblyBuiltInParts.Consider.Changed)
                {
                    // A clash needs both sections considered and the same symbol code; for
                    // example, both Consider ticked and both ItemSymbol at 2. If either Consider
                    // is off, equal symbols pass.
                    if (BillableBuiltInParts.ItemSymbol.Value == AssemblyBuiltInParts.ItemSymbol.Value &&
                        BillableBuiltInParts.Consider.Value && AssemblyBuiltInParts.Consider.Value)
                    {
                        // The message only informs the user: no value is reset here.
                        NotifyDialog.ShowMessage(BuiltInPartsSettingsStrings.NoEqualItemSymbolsAllowedCaption,
                            BuiltInPartsSettingsStrings.NoEqualItemSymbolsAllowed, NotifyButtonSet.Ok);
                    }
                }
            }
        }

        /// <summary>
        /// Binds each built field to a stored setting through Mapping, with IntNumber, Number or
        /// BoolTo10 as the converter; ShowDialog calls GetValues and PutValues on it.
        /// </summary>
        public class BuiltInPartsSettingsValueMapper : StrakonValueMapper
        {
            private readonly BuiltInPartsSettingsModel _model;
            /// <summary>
            /// Chapter for the list entries that all three modes share; the constructor sets it
            /// from the model's mode.
            /// </summary>
            private string _chapter;

            public BuiltInPartsSettingsValueMapper(BuiltInPartsSettingsModel model)
            {
                _model = model;
                // EleListSettings reads and writes the shared list entries under "ELELIS", and
                // both built-in parts modes use "EBTLIS".
                _chapter = _model._mode == Mode.EleListSettings ? "ELELIS" : "EBTLIS";
            }

            /// <summary>
            /// An iterator, so the list is produced on each enumeration and reads the model's field
            /// members at that time. Its mode tests must stay in step with InitFields and
            /// InitSettingsFields, since a field that is not built has a null member.
            /// </summary>
            protected override IEnumerable<IValueMapping> GetMappings()
            {
                if (_model._mode == Mode.BuiltInPartsSettings)
                {
                    // StrasysVor entries take a type code, a key and a third string, while
                    // SdbpodDat entries take a chapter and a key.
                    yield return Mapping(_model.General.MarkMode, StrasysVor("I*2__VAL", "EBT_Anzeigemodus", "0"), IntNumber);
                    yield return Mapping(_model.General.ShowCount, StrasysVor("L____VAL", "EBT_ZaehlfaktorAnzeigen", "0"), BoolTo10);

                    // The item number text settings use the fixed "EBT" chapter, not _chapter.
                    yield return Mapping(_model.ItemNumber.TextPenSet.Font, SdbpodDat("EBT", "TTYP"), IntNumber);
                    yield return Mapping(_model.ItemNumber.TextPenSet.Pen, SdbpodDat("EBT", "TSTI"), IntNumber);
                    yield return Mapping(_model.ItemNumber.TextPenSet.Height, SdbpodDat("EBT", "THOE"), Number);
                    yield return Mapping(_model.ItemNumber.Angle, SdbpodDat("EBT", "TWINK"), Number);

                    yield return Mapping(_model.ItemNumber.ItemSymbol, StrasysVor("I*2__VAL", "EBT_SYMBOL", "1"), IntNumber);
                    yield return Mapping(_model.ItemNumber.MarkLine, StrasysVor("L____VAL", "EBT_MARKLIN", "1"), BoolTo10);
                }

                // These entries use _chapter, so the same field is stored in a different chapter
                // depending on the mode.
                yield return Mapping(_model.Settings.DrawScheduleSubdivisions, SdbpodDat(_chapter, "ZEI"), BoolTo10);
                yield return Mapping(_model.Settings.HeadlinePosition, SdbpodDat(_chapter, "KPFLA"), IntNumber);
                yield return Mapping(_model.Settings.QuantityColumnPosition, SdbpodDat(_chapter, "STKLA"), IntNumber);
                yield return Mapping(_model.Settings.ColumnTotalQuantity, SdbpodDat(_chapter, "GESPA"), BoolTo10);

                if (_model._mode != Mode.EleListSettings)
                {
                    // Uses the literal "EBTLIS". This block runs only outside EleListSettings,
                    // where _chapter is also "EBTLIS", so both forms name the same chapter.
                    yield return Mapping(_model.Settings.IntegrateBuiltInPartsDwg, SdbpodDat("EBTLIS", "PLUSEV"), BoolTo10);
                    yield return Mapping(_model.Settings.CountAllBuiltInParts, SdbpodDat("EBTLIS", "MODELL_ANZAHL"), BoolTo10);
                    yield return Mapping(_model.Settings.IntegrateModelRef, SdbpodDat("EBTLIS", "INTEGRATEMODELREF"), BoolTo10);
                    yield return Mapping(_model.Settings.TwoLineText, SdbpodDat("EBTLIS", "2ZEI"), BoolTo10);
                    yield return Mapping(_model.Settings.TwoLineTextNew, SdbpodDat("EBTLIS", "ZEILENUMBRUCH"), BoolTo10);
                    yield return Mapping(_model.Settings.DisplayLowerItem, SdbpodDat("EBTLIS", "UPOS_ZEIG"), BoolTo10);
                    yield return Mapping(_model.Settings.LowerItemInProjectList, SdbpodDat("EBTLIS", "UPOS_PROJ"), BoolTo10);
                    yield return Mapping(_model.Settings.RunningMeterSummation, SdbpodDat("EBTLIS", "LFDMPOS"), BoolTo10);
                }

                yield return Mapping(_model.Settings.DimensionUnit, SdbpodDat(_chapter, "EINHEIT"), IntNumber);

                // ReferencePoint stores 1 to 4 and ListAngle stores 0 or 90 as integers, while
                // width, height and line height go through Number.
                yield return Mapping(_model.Representation.ReferencePoint, SdbpodDat(_chapter, "BEZUGPKT"), IntNumber);
                yield return Mapping(_model.Representation.ListWidth, SdbpodDat(_chapter, "BREITE"), Number);
                yield return Mapping(_model.Representation.ListHeight, SdbpodDat(_chapter, "LISTHOE"), Number);
                yield return Mapping(_model.Representation.ListAngle, SdbpodDat(_chapter, "WINKEL"), IntNumber);
                yield return Mapping(_model.Representation.LineHeight, SdbpodDat(_chapter, "ZEILHOE"), Number);
                
                // Only the pen and height of the representation pen set are mapped, to the
                // chapter's STI and TEXHOE entries.
                yield return Mapping(_model.Representation.PenSet.Pen, SdbpodDat(_chapter, "STI"), IntNumber);
                yield return Mapping(_model.Representation.PenSet.Height, SdbpodDat(_chapter, "TEXHOE"), Number);
                yield return Mapping(_model.Representation.BorderPen, SdbpodDat(_chapter, "L_UMRAND_STI"), IntNumber);
                yield return Mapping(_model.Representation.SeparatorsPen, SdbpodDat(_chapter, "L_TRENN_STI"), IntNumber);

                if (_model._mode == Mode.BuiltInPartsSettings || _model._mode == Mode.BuiltInPartsListSettings)
                {
                    // Billable settings go through StrasysVor, while assembly settings use the
                    // "EBT" chapter of SdbpodDat. The two sides of the symbol clash check in
                    // UpdateModel therefore come from different stores.
                    yield return Mapping(_model.BillableBuiltInParts.Consider, StrasysVor("L____VAL", "EBT_ABRECHENBAR", "0"), BoolTo10);
                    yield return Mapping(_model.BillableBuiltInParts.ItemSymbol, StrasysVor("I*2__VAL", "EBT_ABRECHENBAR_SYMBOL", "0"), IntNumber);
                    yield return Mapping(_model.BillableBuiltInParts.BillingColumnInBuiltInPartsList, StrasysVor("L____VAL", "EBT_ABRECHENBAR_LISTE", "0"), BoolTo10);
                    yield return Mapping(_model.AssemblyBuiltInParts.Consider, SdbpodDat("EBT", "MONTAGE"), BoolTo10);
                    yield return Mapping(_model.AssemblyBuiltInParts.ItemSymbol, SdbpodDat("EBT", "MONTAGE_SYMBOL"), IntNumber);
                }
            }
        }

        /// <summary>
        /// Opens the dialog for one mode and returns true only when the user confirmed with OK and
        /// the values were written back.
        /// </summary>
        public static bool ShowDialog(Mode mode)
        {
            BuiltInPartsSettingsModel model = new BuiltInPartsSettingsModel(mode);
            // The model's constructor has already assigned every field this mapper will bind.
            BuiltInPartsSettingsValueMapper valueMapper = new BuiltInPartsSettingsValueMapper(model);
            // Loads the stored values into the fields before the dialog shows them.
            valueMapper.GetValues();

            // The last two arguments are the same for every mode; only the title varies.
            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, GetTitle(mode),
                "BuiltInPartsSettings", false) == DialogResult.OK)
            {
                // Writes back only on OK; on any other result the edits are dropped and this
                // method stores nothing.
                valueMapper.PutValues();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Any mode other than the two built-in parts modes gets the EleList title.
        /// </summary>
        private static string GetTitle(Mode mode)
        {
            if (mode == Mode.BuiltInPartsSettings)
                return BuiltInPartsSettingsStrings.TitleBuiltInPartsSettings;
            else if (mode == Mode.BuiltInPartsListSettings)
                return BuiltInPartsSettingsStrings.TitleBuiltInPartsListSettings;
            else
                return BuiltInPartsSettingsStrings.TitleEleListSettings;
        }
    }
}
