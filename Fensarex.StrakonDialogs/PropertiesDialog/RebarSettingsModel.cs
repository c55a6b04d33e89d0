/*
 * Builds the property tree of the rebar settings dialog, shows it, and moves its values in and out
 * through a RebarSettingsValueMapper. The RebarSettingsModel constructor passes one
 * StrakonPropertiesModelBuilder through four root groups in turn. Nested group constructors open
 * categories and receive their fields through out parameters, so construction order is display
 * order. The mapper fills the model before display and writes it back after OK. While the dialog
 * is open, UpdateModel runs on each change: it raises ModelUpdated, which the TextOfLegs and
 * BrTable groups handle to set Enabled states, then refreshes the reinforcement texts, the
 * transport width unit and two count view text fields.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonUtil;
using Fensarex.Util;
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// The model holds four public root groups, each assigned by InitFields during construction.
    /// Every nested group class keeps its own public field references, so a field is reached by a
    /// path such as CountView.Other.MaxTransportWidth. Both UpdateModel and the static option
    /// methods depend on these paths and on the values of the lists.
    /// </summary>
    public class RebarSettingsModel : ReinforcementSettingsModel
    {
        /// <summary>
        /// Raised once in every UpdateModel call, after the base update and before the dependent
        /// fields are set. TextOfLegsFields and BrTableFields subscribe while BarRepresentation is
        /// built, so the event has no handlers before that point; the null check in UpdateModel
        /// covers that case. Handlers run in subscription order, as with any multicast delegate.
        /// </summary>
        public event EventHandler<UpdateModelEventArgs> ModelUpdated;

        /// <summary>
        /// Loads the current settings into a fresh model, shows it as a popup, and writes the
        /// values back only on OK. On Cancel or close the stored settings stay as they were.
        /// </summary>
        public static DialogResult ShowDialog()
        {
            // The constructor builds every field group, so the mapper created next finds all the
            // fields it reads and writes.
            var model = new RebarSettingsModel();
            // One mapper object is created for this model instance and used for both directions,
            // so the values read in and the values the user edited are in the same model.
            var mapper = new RebarSettingsValueMapper(model);

            // Values must be read before the dialog opens, or the dialog would show the builder
            // defaults instead of the current settings.
            mapper.GetValues();

            // The model is passed as the dialog's data. The dialog name string and the false flag
            // are passed through unchanged. The result is kept in a local so that the write-back
            // decision and the return value agree.
            var result = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, Strings.RebarSettings,
                "RebarSettingsDialog", false);

            // Any result other than OK, such as Cancel, skips PutValues. The edited values are
            // then dropped together with the local model.
            if (result == DialogResult.OK)
            {
                // The same mapper that filled the model writes it back, so both directions use one
                // field mapping.
                mapper.PutValues();
            }

            // Returning the result lets the caller tell whether the settings were written. Only
            // DialogResult.OK means that PutValues ran.
            return result;
        }

        /// <summary>
        /// All field groups are built here, so every public field group is set once the constructor
        /// returns.
        /// </summary>
        public RebarSettingsModel()
        {
            // C# runs the base constructor before this body, so the builder created in InitFields
            // works on an initialised base model. Each root group field is assigned once here and
            // is not reassigned anywhere else in this class.
            InitFields();
        }

        /// <summary>
        /// Runs on every change in the dialog. The base update comes first, then the ModelUpdated
        /// handlers, then the dependent fields below.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            // The base model must see the change first, so the Changed flags checked below are
            // already set.
            base.UpdateModel(updateReason);

            // Nested groups such as TextOfLegsFields and BrTableFields subscribe in their
            // constructors and recompute their Enabled states here. Without this call their fields
            // would never be switched on or off.
            if (ModelUpdated != null)
                ModelUpdated(this, new UpdateModelEventArgs { UpdateReason = updateReason });


            // ReinforcementText must be copied from Settings when one of the texts below changes

            if (MainView.ReinforcementText.Text.Changed ||
                CountView.ReinforcementText.Text.Changed ||
                BarRepresentation.ReinforcementText.Text.Changed ||
                BarRepresentation.ReinforcementText.TextRunningMeterItems.Changed ||
                BarRepresentation.ReinforcementText.TextVariableLengthRebars.Changed)
            {
                // The fixed flag is received but not used; only the strings are taken.
                int wasFixed;

                // All five texts are reloaded together, even when only one of them changed, so the
                // dialog matches what Settings holds.
                MainView.ReinforcementText.Text.Value = Services.Settings.GetString("BEWEHRUNGSTEXTE", "HA-STABST", out wasFixed);
                // All five assignments read the same section, each with its own key. A key belongs
                // to exactly one field, so keys and fields must change together. Swapping two keys
                // would show one view's text in another view's field.
                CountView.ReinforcementText.Text.Value = Services.Settings.GetString("BEWEHRUNGSTEXTE", "NA-STABST", out wasFixed);
                // The main text of the bar representation has its own key, separate from the
                // running meter and variable length texts assigned next.
                BarRepresentation.ReinforcementText.Text.Value = Services.Settings.GetString("BEWEHRUNGSTEXTE", "STABSTAHL", out wasFixed);
                BarRepresentation.ReinforcementText.TextRunningMeterItems.Value = Services.Settings.GetString("BEWEHRUNGSTEXTE", "LFDM", out wasFixed);
                BarRepresentation.ReinforcementText.TextVariableLengthRebars.Value = Services.Settings.GetString("BEWEHRUNGSTEXTE", "STAHL_VB", out wasFixed);
            }


            // Only MaxTransportWidth follows the dimensions unit. Other lengths in this dialog
            // keep their own fixed units.
            if (GeneralSettings.InputUnits.Dimensions.Changed)
            {
                // Universal dimensions unit has been changed
                // => Change unit and decimal places of the dependent dimensions

                Unit unit = StrakonUnit.GetReinforcementLengthUnit(GeneralSettings.InputUnits.Dimensions.Value);
                // Decimal places are derived from the unit, not from the old field, so a unit
                // change also resets the displayed precision.
                int decimalPlaces = StrakonUnit.GetDecimalPlacesForReinforcementLengthUnit(unit);

                // Unit and decimal places are set as a pair, so a length is never shown in a new
                // unit with the old precision.
                CountView.Other.MaxTransportWidth.DisplayedUnit = unit;
                // From here on, the one decimal place given when the field was built is replaced.
                // The field keeps the new unit and precision until the dimensions unit changes
                // again.
                CountView.Other.MaxTransportWidth.DecimalPlaces = decimalPlaces;
            }

            // The offset lock text can be edited only while its extend option is checked.
            if (CountView.ReinforcementText.ExtendTextAtOffsetLock.Changed)
            {
                // Enabled is written only in an update where the checkbox reports a change.
                // Example: the user checks the box, Changed is set, and Value true enables the
                // text. In later updates where the box is untouched, the text keeps that state.
                CountView.ReinforcementText.TextAtOffsetLock.Enabled = CountView.ReinforcementText.ExtendTextAtOffsetLock.Value;
            }

            // The swivelled order text can be edited only while its extend option is checked.
            if (CountView.ReinforcementText.ExtendTextAtSwivelledOrder.Changed)
            {
                // This follows the same pattern as the offset lock. The text follows the checkbox
                // value and is left alone while the checkbox is unchanged.
                CountView.ReinforcementText.TextAtSwivelledOrder.Enabled = CountView.ReinforcementText.ExtendTextAtSwivelledOrder.Value;
            }
        }

        #region Fields

        /// <summary>
        /// The order of construction fixes the order of the root categories in the dialog: general
        /// settings, main view, count view, bar representation.
        /// </summary>
        private void InitFields()
        {
            // One builder is shared by all groups, so each group adds its categories after the
            // previous one.
            var builder = new StrakonPropertiesModelBuilder(this);

            // GeneralSettings comes first, so its categories open the dialog. It also creates
            // InputUnits, whose Dimensions flag UpdateModel reads on every change.
            GeneralSettings = new GeneralSettingsFields(builder);
            // MainView builds its reinforcement text with the MainView kind, so it gets none of
            // the four extension fields.
            MainView = new MainViewFields(builder);
            // UpdateModel reads CountView.ReinforcementText's extension fields and
            // CountView.Other.MaxTransportWidth without null checks. This group, built with the
            // CountView text kind, is what creates them.
            CountView = new CountViewFields(builder);
            // Building BarRepresentation also subscribes its TextOfLegs and BrTable groups to
            // ModelUpdated. ModelUpdated has handlers only after this line.
            BarRepresentation = new BarRepresentationFields(builder);
        }

        /// <summary>
        /// These are public, so code outside the model can reach any field by path, for example
        /// GeneralSettings.Other.TrueLength. They are null until InitFields assigns them.
        /// </summary>
        public GeneralSettingsFields GeneralSettings;
        public MainViewFields MainView;
        public CountViewFields CountView;
        public BarRepresentationFields BarRepresentation;

        #endregion

        #region Nested classes

        /// <summary>
        /// Item settings shared by the main view, the count view and the bar representation. Each
        /// owner builds its own instance under its own root category.
        /// </summary>
        public class ItemFields
        {
            /// <summary>
            /// The parameterless constructor builds no fields; they stay null until the builder
            /// constructor is used.
            /// </summary>
            public ItemFields()
            {
            }

            /// <summary>
            /// Each of the three views calls this right after opening its root category, so Item is
            /// the first subcategory under every view root. The three digit sizes are then built in
            /// the order single or double, triple, four.
            /// </summary>
            public ItemFields(StrakonPropertiesModelBuilder builder)
            {
                // The subcategory must be opened before the fields, or they would land in the
                // previous category.
                builder.SubCategory(Strings.Item, Strings.Item);
                // This is the pen for the item circle. The main view end mark ItemNumberFields
                // builds a second, separate PenItemCircle field under its own category.
                builder.StrakonPenField(out PenItemCircle, Strings.PenItemCircle, RebarSettingsStrings.PenItemCircle_help);
                builder.BoolField(out ItemCircleNumber, Strings.ItemCircleNumber, RebarSettingsStrings.ItemCircleNumber_help);

                // Each SubSubCategory call must come directly before the DigitItemFields it heads,
                // because the builder files fields under the last opened category.
                builder.SubSubCategory(Strings.SingleDoubleDigitItem, Strings.SingleDoubleDigitItem);
                // Each DigitItemFields instance receives its own fields from the builder. The
                // three sizes therefore hold separate values even though they share the same
                // captions.
                SingleDoubleDigitItem = new DigitItemFields(builder, DigitItemFields.DigitItemTypes.SingleDouble);
                builder.SubSubCategory(Strings.TripleDigitItem, Strings.TripleDigitItem);
                TripleDigitItem = new DigitItemFields(builder, DigitItemFields.DigitItemTypes.TripleDigitItem);
                builder.SubSubCategory(Strings.FourDigitItem, Strings.FourDigitItem);
                FourDigitItem = new DigitItemFields(builder, DigitItemFields.DigitItemTypes.FourDigitItem);
            }

            public StrakonPenField PenItemCircle;
            public BoolField ItemCircleNumber;

            public DigitItemFields SingleDoubleDigitItem;
            public DigitItemFields TripleDigitItem;
            public DigitItemFields FourDigitItem;


        /// <summary>
        /// Settings for one item number size. The type only selects the help texts; the fields
        /// built are the same for all three sizes.
        /// </summary>
        public class DigitItemFields
        {
            /// <summary>
            /// The enum value only steers which help texts DigitItemFields passes to the builder.
            /// It is not stored in the object after construction.
            /// </summary>
            public enum DigitItemTypes
            {
                SingleDouble,
                TripleDigitItem,
                FourDigitItem
            };

            public DigitItemFields()
            {
            }

            /// <summary>
            /// Builds two fields for one item number size: the circle diameter number field and a
            /// pen set carrying pen and height. No category is opened here; the caller opens the
            /// subsubcategory first.
            /// </summary>
            public DigitItemFields(StrakonPropertiesModelBuilder builder, DigitItemTypes itemType)
            {
                // Help texts default to empty, so a type without a case below still builds its
                // fields, only without help.
                string DiameterItemNumberCircle_help = string.Empty;
                string PenItemNumber_help = string.Empty;
                string HeightItemNumber_help = string.Empty;
                // Each of the three enum values has a case. The empty help strings above remain
                // only for a value outside the enum, such as one produced by a cast.
                switch (itemType)
                {
                    case DigitItemTypes.SingleDouble:
                        DiameterItemNumberCircle_help = RebarSettingsStrings.SingleDoubleDigitItem_DiameterItemNumberCircle_help;
                        PenItemNumber_help = RebarSettingsStrings.SingleDoubleDigitItem_PenItemNumber_help;
                        HeightItemNumber_help = RebarSettingsStrings.SingleDoubleDigitItem_HeightItemNumber_help;
                        break;
                    case DigitItemTypes.TripleDigitItem:
                        DiameterItemNumberCircle_help = RebarSettingsStrings.TripleDigitItem_DiameterItemNumberCircle_help;
                        PenItemNumber_help = RebarSettingsStrings.TripleDigitItem_PenItemNumber_help;
                        HeightItemNumber_help = RebarSettingsStrings.TripleDigitItem_HeightItemNumber_help;
                        break;
                    case DigitItemTypes.FourDigitItem:
                        DiameterItemNumberCircle_help = RebarSettingsStrings.FourDigitItem_DiameterItemNumberCircle_help;
                        PenItemNumber_help = RebarSettingsStrings.FourDigitItem_PenItemNumber_help;
                        HeightItemNumber_help = RebarSettingsStrings.FourDigitItem_HeightItemNumber_help;
                        break;
                }
                // Allowed range 0 to 99.9 with one decimal place. The value is shown in
                // millimetres and held in centimetres.
                builder.NumberField(out DiameterItemNumberCircle,
                                Strings.DiameterItemNumberCircle, DiameterItemNumberCircle_help).
                                WithRange(0, 99.9).WithDecimalPlaces(1).WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter);
                // The pen and the height of the item number come from one pen set. The height is
                // held in centimetres.
                builder.StrakonPenSet(out PenSet, Strings.PenItemNumber, PenItemNumber_help, Strings.HeightItemNumber, HeightItemNumber_help, Unit.Centimeter);
            }

            /// <summary>
            /// The diameter is shown in millimetres and held in centimetres. For example, a stored
            /// 1.2 appears as 12.0 in the dialog, and one decimal place in millimetres means steps
            /// of a tenth of a millimetre.
            /// </summary>
            public NumberField DiameterItemNumberCircle;
            /// <summary>
            /// StrakonPenSet fills this with both the item number pen and its height, with the
            /// height in centimetres. Unlike the end mark ItemNumberFields, this pen set has no
            /// font.
            /// </summary>
            public StrakonPenSet PenSet;
        }
        }

        /// <summary>
        /// Reinforcement text group for the main view and the count view. Only the count view kind
        /// adds the extension options.
        /// </summary>
        public class ReinforcementTextFields : AbstractExtendedReinforcementTextFields
        {
            /// <summary>
            /// Builds text, font pen set and angle for every kind, then adds the extension options
            /// for the count view kind alone. Text, PenSet and Angle are not declared in this
            /// class, so they are members inherited from AbstractExtendedReinforcementTextFields.
            /// </summary>
            public ReinforcementTextFields(StrakonPropertiesModelBuilder builder, ReinforcementTextKind textKind)
            {
                // The kind is stored before any field is built, because the check below depends on
                // it.
                _textKind = textKind;

                builder.SubCategory(Strings.ReinforcementText, Strings.ReinforcementText);
                // The text kind is handed on so the field edits the text of this view.
                builder.StrakonReinforcementTextField(out Text, Strings.Text, RebarSettingsStrings.ReinforcementText_Text_help,textKind);
                // The pen set carries font, pen and height, each with its caption and help pair in
                // that order. The trailing unit makes the height be held in centimetres.
                builder.StrakonTextPenSet(out PenSet, Strings.Font, RebarSettingsStrings.ReinforcementText_Font_help,
                    Strings.Pen, RebarSettingsStrings.ReinforcementText_Pen_help,
                    Strings.Height, RebarSettingsStrings.ReinforcementText_Height_help, Unit.Centimeter);
                // Only the degree unit and one decimal place are chained here, with no range. A
                // value such as 22.5 keeps its single decimal.
                builder.NumberField(out Angle, Strings.Angle, RebarSettingsStrings.ReinforcementText_Angle_help).WithUnit(Unit.Degree).WithDecimalPlaces(1);

                // For any kind other than CountView the four extension fields stay null.
                // UpdateModel reads them only through CountView.
                if (_textKind == ReinforcementTextKind.CountView)
                {
                    // Each extend checkbox is placed directly before the text it controls, so each
                    // pair stays together in the category. UpdateModel ties the Enabled state of
                    // each text to the value of its checkbox.
                    builder.BoolField(out ExtendTextAtOffsetLock, RebarSettingsStrings.ExtendTextAtOffsetLock,
                        RebarSettingsStrings.ExtendTextAtOffsetLockHelp);
                    builder.TextField(out TextAtOffsetLock, RebarSettingsStrings.TextAtOffsetLock,
                        RebarSettingsStrings.TextAtOffsetLockHelp);
                    builder.BoolField(out ExtendTextAtSwivelledOrder, RebarSettingsStrings.ExtendTextAtSwivelledOrder,
                        RebarSettingsStrings.ExtendTextAtSwivelledOrder_help);
                    builder.TextField(out TextAtSwivelledOrder, RebarSettingsStrings.TextAtSwivelledOrder,
                        RebarSettingsStrings.TextAtSwivelledOrder_help);
                }
            }

            /// <summary>
            /// These four stay null unless the kind was CountView, so they are null when reached
            /// through MainView.ReinforcementText.
            /// </summary>
            public BoolField ExtendTextAtOffsetLock;
            public TextField TextAtOffsetLock;
            public BoolField ExtendTextAtSwivelledOrder;
            public TextField TextAtSwivelledOrder;

            /// <summary>
            /// Set once before any field is built. Within this class it is read only by the
            /// constructor's CountView check.
            /// </summary>
            public ReinforcementTextKind _textKind;
        }

        /// <summary>
        /// General settings root category. Its InputUnits.Dimensions drives the unit of the count
        /// view transport width in UpdateModel.
        /// </summary>
        public class GeneralSettingsFields
        {
            public GeneralSettingsFields()
            {
            }

            /// <summary>
            /// Opens the General settings root, then four subcategories in this order:
            /// reinforcement settings, input units, other, special meshes.
            /// </summary>
            public GeneralSettingsFields(StrakonPropertiesModelBuilder builder)
            {
                // The root category must be opened before any subgroup, or the subgroups would
                // attach to the previous root.
                builder.RootCategory(Strings.GeneralSettings, Strings.GeneralSettings);

                ReinforcementSettings = new ReinforcementSettingsFields(builder);

                // The input units subcategory is opened here, before the builder call that fills
                // InputUnits, so its unit fields are listed under it.
                builder.SubCategory(Strings.InputUnits, Strings.InputUnits);
                // InputUnits is built by its own builder call. Its Dimensions field is the one
                // UpdateModel watches.
                builder.StrakonReinforcementInputUnitsFields(out InputUnits);

                Other = new OtherFields(builder);

                SpecialMeshes = new SpecialMeshesFields(builder);
            }

            public ReinforcementSettingsFields ReinforcementSettings;
            public StrakonReinforcementInputUnitsFields InputUnits;
            public OtherFields Other;
            public SpecialMeshesFields SpecialMeshes;

            /// <summary>
            /// Holds the calculation base list and the steel grade field under one subcategory.
            /// </summary>
            public class ReinforcementSettingsFields
            {
                public ReinforcementSettingsFields()
                {
                }

                public ReinforcementSettingsFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.ReinforcementSettings, Strings.ReinforcementSettings);

                    // Example: choosing EC2 stores 3, and a stored 1 shows DIN 1045.
                    builder.ListField(out CalculationBase, Strings.CalculationBase, RebarSettingsStrings.CalculationBase_help,
                        GetCalculationBaseOptions());
                    builder.StrakonRebarSteelGradeField(out SteelGrade, Strings.SteelGrade, RebarSettingsStrings.SteelGrade_help);
                }

                /// <summary>
                /// The stored values 1 to 3 follow the listed order. The values, not the labels,
                /// are what gets saved.
                /// </summary>
                public static ListFieldOptions<int> GetCalculationBaseOptions()
                {
                    // The labels are literal standard names, not entries from Strings. The image
                    // slot is null for every entry.
                    return new ListFieldOptions<int>
                        {
                            {"DIN 1045", null, 1},
                            {"DIN 1045-1", null, 2},
                            {"EC2", null, 3}
                        };
                }

                public ListField<int> CalculationBase;
                public StrakonRebarSteelGradeField SteelGrade;
            }

            public class OtherFields
            {
                public OtherFields()
                {
                }

                /// <summary>
                /// Seven fields are placed under the Other subcategory in the order written. None
                /// of them chains a range or unit here.
                /// </summary>
                public OtherFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.Other, Strings.Other);
                    builder.BoolField(out DisplaySpacing, Strings.DisplaySpacing, RebarSettingsStrings.DisplaySpacing_help);
                    builder.ListField(out RunningMetersRoundedTo, Strings.RunningMetersRoundedTo,
                        RebarSettingsStrings.RunningMetersRoundedTo_help, GetRunningMetersRoundedToOptions());
                    builder.BoolField(out TrueLength, Strings.TrueLength, RebarSettingsStrings.TrueLength_help);
                    builder.BoolField(out RealDiameter, Strings.RealDiameter, RebarSettingsStrings.RealDiameter_help);
                    // No range, unit or decimal places are chained, so whatever the builder uses
                    // by default applies to this factor.
                    builder.NumberField(out SpiralLengthFactor, Strings.SpiralLengthFactor, RebarSettingsStrings.SpiralLengthFactor_help);
                    builder.BoolField(out InquiryAtMove, Strings.InquiryAtMove, RebarSettingsStrings.InquiryAtMove_help);
                    builder.StrakonMeasurementTextField(out MeasurementText, Strings.MeasurementText, RebarSettingsStrings.MeasurementText_help);
                }

                /// <summary>
                /// Stored values: 1 for metres, 2 for decimetres, 3 for centimetres.
                /// </summary>
                public static ListFieldOptions<int> GetRunningMetersRoundedToOptions()
                {
                    // Values follow list order from 1, so the first entry, m, stores 1.
                    return new ListFieldOptions<int>
                        {
                            { "m", null, 1}, 
                            { "dm", null, 2}, 
                            { "cm", null, 3}
                        };
                }


                public BoolField DisplaySpacing;
                public ListField<int> RunningMetersRoundedTo;
                public BoolField TrueLength;
                public BoolField RealDiameter;
                public NumberField SpiralLengthFactor;
                public BoolField InquiryAtMove;
                public StrakonMeasurementTextField MeasurementText;
            }

            public class SpecialMeshesFields
            {
                public SpecialMeshesFields()
                {
                }

                /// <summary>
                /// Captions for this subcategory and its fields come from RebarSettingsStrings.
                /// StartPosition has no range or unit chained, so builder defaults apply.
                /// </summary>
                public SpecialMeshesFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(RebarSettingsStrings.SpecialMeshes, RebarSettingsStrings.SpecialMeshes);
                    builder.NumberField(out StartPosition, RebarSettingsStrings.StartPosition,
                        RebarSettingsStrings.SpecialMeshesStartPosition_help);
                    builder.BoolField(out SmallPositionSymbol, RebarSettingsStrings.SmallPositionSymbol,
                        RebarSettingsStrings.SpecialMeshesSmallPositionSymbol_help);
                }

                public NumberField StartPosition;
                public BoolField SmallPositionSymbol;
            }
        }

        /// <summary>
        /// Main view root category. Its reinforcement text is reloaded from Settings in UpdateModel
        /// when it changes.
        /// </summary>
        public class MainViewFields
        {
            public MainViewFields()
            {
            }

            /// <summary>
            /// Subgroups are constructed in this order: item, reinforcement text, representation,
            /// labeling, end mark. That order, not the order of the field declarations below, sets
            /// their place under the root.
            /// </summary>
            public MainViewFields(StrakonPropertiesModelBuilder builder)
            {
                // This root category also carries a help image.
                builder.RootCategory(Strings.MainView, Strings.MainView).WithHelpImage(RebarSettingsImages.RootMainview);

                Item = new ItemFields(builder);
                // With the MainView kind, the four count view extension fields are not built for
                // this view.
                ReinforcementText = new ReinforcementTextFields(builder, ReinforcementTextKind.MainView);
                Representation = new RepresentationFields(builder);
                Labeling = new LabelingFields(builder);
                EndMark = new EndMarkFields(builder);
            }

            /// <summary>
            /// EndMark is declared before Labeling, but Labeling is built first. Field declaration
            /// order plays no part in the builder calls.
            /// </summary>
            public ItemFields Item;
            public ReinforcementTextFields ReinforcementText;
            public RepresentationFields Representation;
            public EndMarkFields EndMark;
            public LabelingFields Labeling;

            public class RepresentationFields
            {
                public RepresentationFields()
                {
                }

                /// <summary>
                /// Three fields are placed under the Representation subcategory. FullSize takes the
                /// same GetRepresentationOptions list as the count view rebar FullSize and as both
                /// FullSize and Symbol in the bar representation.
                /// </summary>
                public RepresentationFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.Representation, Strings.Representation);
                    builder.StrakonPenField(out Pen, Strings.Pen, RebarSettingsStrings.Pen_help);
                    builder.StrakonLineTypeField(out LineType, Strings.LineType, RebarSettingsStrings.LineType_help);
                    builder.ListField(out FullSize, Strings.FullSize, RebarSettingsStrings.FullSize_help,
                        GetRepresentationOptions());
                }

                public StrakonPenField Pen;
                public StrakonLineTypeField LineType;
                public ListField<int> FullSize;
            }

            /// <summary>
            /// Main view labeling. The image letters A to E match the marks in the help image of
            /// the main view labeling.
            /// </summary>
            public class LabelingFields : AbstractLabelingFields
            {
                public LabelingFields()
                {
                }

                /// <summary>
                /// The label style and two pens come first, then five lengths tagged A to E.
                /// LabelStyle, PenLabelLine, PenDimensionTerminator, SlashLength, CircleDiameter
                /// and ArrowHeadLength are not declared in this class, so they are inherited
                /// members.
                /// </summary>
                public LabelingFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.Labeling, Strings.Labeling);

                    // GetLabelStyleOptions is resolved from this class's own scope. The count view
                    // method of the same name belongs to another nested class and is not the one
                    // called here.
                    builder.ListField(out LabelStyle, Strings.LabelStyle, RebarSettingsStrings.Labeling_LabelStyle_help,
                        GetLabelStyleOptions());
                    builder.StrakonPenField(out PenLabelLine, Strings.PenLabelLine, RebarSettingsStrings.PenLabelLine_help);
                    builder.StrakonPenField(out PenDimensionTerminator, Strings.PenDimensionTerminator,
                        RebarSettingsStrings.PenDimensionTerminator_help);

                    // The five lengths below share range 0 to 99.9 and one decimal place, are
                    // shown in millimetres and held in centimetres.
                    builder.NumberField(out LabelLineLength, Strings.LabelLineLength, RebarSettingsStrings.LabelLineLength_help)
                        .WithRange(0, 99.9)
                        .WithDecimalPlaces(1)
                        .WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter).WithHelpImage(ReinforcementSettingsImages.MvLabeling).WithImageRef("A");

                    builder.NumberField(out Overhang, Strings.Overhang, RebarSettingsStrings.Overhang_help)
                        .WithRange(0, 99.9)
                        .WithDecimalPlaces(1)
                        .WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter).WithHelpImage(ReinforcementSettingsImages.MvLabeling).WithImageRef("B");

                    // SlashLength here has one decimal place and takes the main view help text.
                    builder.NumberField(out SlashLength, Strings.SlashLength, RebarSettingsStrings.MainView_Labeling_SlashLength_help)
                        .WithRange(0, 99.9)
                        .WithDecimalPlaces(1)
                        .WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter).WithHelpImage(ReinforcementSettingsImages.MvLabeling).WithImageRef("C");

                    builder.NumberField(out CircleDiameter, Strings.CircleDiameter, RebarSettingsStrings.MainView_Labeling_CircleDiameter_help)
                        .WithRange(0, 99.9)
                        .WithDecimalPlaces(1)
                        .WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter).WithHelpImage(ReinforcementSettingsImages.MvLabeling).WithImageRef("D");

                    builder.NumberField(out ArrowHeadLength, Strings.ArrowHeadLength, RebarSettingsStrings.MainView_Labeling_ArrowHeadLength_help)
                        .WithRange(0, 99.9)
                        .WithDecimalPlaces(1)
                        .WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter).WithHelpImage(ReinforcementSettingsImages.MvLabeling).WithImageRef("E");
                }

                /// <summary>
                /// Only these two lengths are declared here. The three lengths tagged C to E are
                /// inherited members.
                /// </summary>
                public NumberField LabelLineLength;
                public NumberField Overhang;
            }

            /// <summary>
            /// Main view end marks. Unlike the count view, this group also has item number
            /// settings.
            /// </summary>
            public class EndMarkFields : AbstractEndMarkFields
            {
                public EndMarkFields()
                {
                }

                /// <summary>
                /// Opens End mark, then four subsubcategories, each directly before the group built
                /// under it: bar origin, bar end, size of tick and triangle, and item number.
                /// </summary>
                public EndMarkFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.EndMark, Strings.EndMark);
                    builder.SubSubCategory(Strings.BarOrigin, Strings.BarOrigin);
                    // Origin and end use one class. The BarTypes value chooses only the help
                    // texts.
                    BarOrigin = new BarFields(builder, AbstractBarFields.BarTypes.BarOrigin);
                    builder.SubSubCategory(Strings.BarEnd, Strings.BarEnd);
                    BarEnd = new BarFields(builder, AbstractBarFields.BarTypes.BarEnd);
                    builder.SubSubCategory(Strings.SizeTickTriangle, Strings.SizeTickTriangle);
                    SizeTickTriangle = new SizeTickTriangleFields(builder);
                    builder.SubSubCategory(Strings.ItemNumber, Strings.ItemNumber);
                    // Only the main view builds an item number group under its end marks.
                    ItemNumber = new ItemNumberFields(builder);
                }

                public BarFields BarOrigin;
                public BarFields BarEnd;
                public SizeTickTriangleFields SizeTickTriangle;
                public ItemNumberFields ItemNumber;

                /// <summary>
                /// Adds InclItemNumber and PositionOfItemNumber to the end mark fields. EndStyle,
                /// Pen, TickLineType, TickAngle and TriangleFilling are filled through out
                /// parameters but are not declared here, so they are inherited.
                /// </summary>
                public class BarFields : AbstractBarFields
                {
                    public BarFields()
                    {
                    }

                    /// <summary>
                    /// Help texts default to empty. The bar type only selects which help set is
                    /// shown; the fields built are the same.
                    /// </summary>
                    public BarFields(StrakonPropertiesModelBuilder builder, BarTypes barType)
                    {
                        string EndStyle_help = string.Empty;
                        string Pen_help = string.Empty;
                        string TickLineType_help = string.Empty;
                        string TickAngle_help = string.Empty;
                        string TriangleFilling_help = string.Empty;
                        string InclItemNumber_help = string.Empty;
                        string PositionOfItemNumber_help = string.Empty;
                        // A barType outside both cases leaves every help string empty, but the
                        // fields are still built.
                        switch (barType)
                        {
                            case BarTypes.BarOrigin:
                                EndStyle_help = RebarSettingsStrings.BarOrigin_EndStyle_help;
                                Pen_help = RebarSettingsStrings.BarOrigin_Pen_help;
                                TickLineType_help = RebarSettingsStrings.BarOrigin_TickLineType_help;
                                TickAngle_help = RebarSettingsStrings.BarOrigin_TickAngle_help;
                                TriangleFilling_help = RebarSettingsStrings.BarOrigin_TriangleFilling_help;
                                InclItemNumber_help = RebarSettingsStrings.BarOrigin_InclItemNumber_help;
                                PositionOfItemNumber_help = RebarSettingsStrings.BarOrigin_PositionOfItemNumber_help;
                                break;
                            case BarTypes.BarEnd:
                                EndStyle_help = RebarSettingsStrings.BarEnd_EndStyle_help;
                                Pen_help = RebarSettingsStrings.BarEnd_Pen_help;
                                TickLineType_help = RebarSettingsStrings.BarEnd_TickLineType_help;
                                TickAngle_help = RebarSettingsStrings.BarEnd_TickAngle_help;
                                TriangleFilling_help = RebarSettingsStrings.BarEnd_TriangleFilling_help;
                                InclItemNumber_help = RebarSettingsStrings.BarEnd_InclItemNumber_help;
                                PositionOfItemNumber_help = RebarSettingsStrings.BarEnd_PositionOfItemNumber_help;
                                break;
                        }
                        // These seven fields are built in this order for both bar types; only the
                        // help text arguments differ.
                        builder.ListField(out EndStyle, Strings.EndStyle, EndStyle_help, GetEndStyleOptions());
                        builder.StrakonPenField(out Pen, Strings.Pen, Pen_help);
                        builder.StrakonLineTypeField(out TickLineType, Strings.TickLineType, TickLineType_help);
                        // No unit, range or decimal places are chained on this tick angle.
                        builder.NumberField(out TickAngle, Strings.TickAngle, TickAngle_help);
                        builder.BoolField(out TriangleFilling, Strings.TriangleFilling, TriangleFilling_help);
                        builder.BoolField(out InclItemNumber, Strings.InclItemNumber, InclItemNumber_help);
                        // The help image shows the nine positions whose letters prefix the option
                        // labels.
                        builder.ListField(out PositionOfItemNumber, Strings.PositionOfItemNumber, PositionOfItemNumber_help,
                            GetPositionOfItemNumberOptions()).WithHelpImage(RebarSettingsImages.Endmark);
                    }

                    /// <summary>
                    /// Stored values 1 to 5. The count view list uses the same values, so both
                    /// views save compatible end styles.
                    /// </summary>
                    public static ListFieldOptions<int> GetEndStyleOptions()
                    {
                        // Values follow list order from 1. Example: Cross is the fourth entry and
                        // stores 4.
                        return new ListFieldOptions<int>
                            {
                                { Strings.Tick, RebarSettingsImages.EndmarkTick, 1}, 
                                { Strings.Triangle, RebarSettingsImages.EndmarkTriangle, 2}, 
                                { Strings.None, RebarSettingsImages.EndmarkNone, 3},
                                { Strings.Cross, RebarSettingsImages.EndmarkCross, 4}, 
                                { Strings.Circle, RebarSettingsImages.EndmarkCircle, 5}
                            };
                    }

                    /// <summary>
                    /// Nine positions in a 3 by 3 grid, stored as 1 to 9. The letter prefix matches
                    /// the help image.
                    /// </summary>
                    public static ListFieldOptions<int> GetPositionOfItemNumberOptions()
                    {
                        // The value follows 3 × column + row + 1, with left, center and right as
                        // columns 0 to 2 and bottom, center and top as rows 0 to 2. Example:
                        // CenterTop is 3 × 1 + 2 + 1 = 6, and RightBottom is 3 × 2 + 0 + 1 = 7.
                        return new ListFieldOptions<int>
                            {
                                { "(A) " + Strings.LeftBottom, null, 1}, 
                                { "(B) " + Strings.LeftCenter, null, 2}, 
                                { "(C) " + Strings.LeftTop, null, 3},
                                { "(D) " + Strings.CenterBottom, null, 4}, 
                                { "(E) " + Strings.CenterCenter, null, 5}, 
                                { "(F) " + Strings.CenterTop, null, 6},
                                { "(G) " + Strings.RightBottom, null, 7}, 
                                { "(H) " + Strings.RightCenter, null, 8}, 
                                { "(I) " + Strings.RightTop, null, 9}
                            };
                    }

                    public BoolField InclItemNumber;
                    public ListField<int> PositionOfItemNumber;
                }

                /// <summary>
                /// The four end mark lengths share range 0 to 99.9 and one decimal place, are shown
                /// in millimetres and held in centimetres.
                /// </summary>
                public class SizeTickTriangleFields : AbstractSizeTickTriangleFields
                {
                    public SizeTickTriangleFields()
                    {
                    }

                    /// <summary>
                    /// No category is opened here; the four lengths land under the caller's
                    /// SizeTickTriangle subsubcategory, tagged A to D in the end mark length image.
                    /// TickLength and TriangleLength are inherited, while CrossLength and
                    /// CircleRadius are declared below.
                    /// </summary>
                    public SizeTickTriangleFields(StrakonPropertiesModelBuilder builder)
                    {
                        // Example: a tick length stored as 0.3 is shown as 3.0. One decimal place
                        // in millimetres allows steps of 0.1 mm.
                        builder.NumberField(out TickLength, Strings.TickLength, RebarSettingsStrings.TickLength_help)
                            .WithRange(0, 99.9)
                            .WithDecimalPlaces(1)
                            .WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter).WithHelpImage(RebarSettingsImages.EndmarkLength).WithImageRef("A");
                        builder.NumberField(out TriangleLength, Strings.TriangleLength, RebarSettingsStrings.TriangleLength_help)
                            .WithRange(0, 99.9)
                            .WithDecimalPlaces(1)
                            .WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter).WithHelpImage(RebarSettingsImages.EndmarkLength).WithImageRef("B");
                        builder.NumberField(out CrossLength, Strings.CrossLength, RebarSettingsStrings.CrossLength_help)
                            .WithRange(0, 99.9)
                            .WithDecimalPlaces(1)
                            .WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter).WithHelpImage(RebarSettingsImages.EndmarkLength).WithImageRef("C");
                        builder.NumberField(out CircleRadius, Strings.CircleRadius, RebarSettingsStrings.CircleRadius_help)
                            .WithRange(0, 99.9)
                            .WithDecimalPlaces(1)
                            .WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter).WithHelpImage(RebarSettingsImages.EndmarkLength).WithImageRef("D");
                    }

                    public NumberField CrossLength;
                    public NumberField CircleRadius;
                }

                public class ItemNumberFields
                {
                    public ItemNumberFields()
                    {
                    }

                    /// <summary>
                    /// Builds three fields with no category of their own, placed under the item
                    /// number subsubcategory the caller opened. Unlike DigitItemFields, the pen set
                    /// here includes a font.
                    /// </summary>
                    public ItemNumberFields(StrakonPropertiesModelBuilder builder)
                    {
                        builder.StrakonTextPenSet(out ItemNumberPenSet, Strings.Font, RebarSettingsStrings.FontItemNumber_help,
                            Strings.Pen, RebarSettingsStrings.PenItemNumber_help, Strings.Height, RebarSettingsStrings.HeightItemNumber_help,
                            Unit.Centimeter);
                        // This has the same range, precision and units as the circle diameter in
                        // DigitItemFields, but takes the general DiameterItemNumberCircle help
                        // text.
                        builder.NumberField(out DiameterItemNumberCircle, Strings.DiameterItemNumberCircle,
                            RebarSettingsStrings.DiameterItemNumberCircle_help).
                            WithRange(0, 99.9).WithDecimalPlaces(1).WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter);
                        builder.StrakonPenField(out PenItemCircle, Strings.PenItemCircle, RebarSettingsStrings.PenItemCircle_help);
                    }

                    public StrakonTextPenSet ItemNumberPenSet;
                    public NumberField DiameterItemNumberCircle;
                    public StrakonPenField PenItemCircle;
                }
            }
        }

        /// <summary>
        /// Count view root category. It is the only view with numbering, individual spacing text
        /// and transport width settings.
        /// </summary>
        public class CountViewFields
        {
            public CountViewFields()
            {
            }

            /// <summary>
            /// The count view root is built in this order: item, reinforcement text, individual
            /// spacing text, numbering, representation, labeling, end mark, other.
            /// </summary>
            public CountViewFields(StrakonPropertiesModelBuilder builder)
            {
                builder.RootCategory(Strings.CountView, Strings.CountView).WithHelpImage(RebarSettingsImages.RootCountview);

                Item = new ItemFields(builder);
                // The CountView kind is what adds the offset lock and swivelled order fields that
                // UpdateModel enables and disables.
                ReinforcementText = new ReinforcementTextFields(builder, ReinforcementTextKind.CountView);
                // Individual spacing text and numbering exist only under the count view root.
                IndividualSpacingText = new IndividualSpacingTextFields(builder);
                Numbering = new NumberingFields(builder);
                Representation = new RepresentationFields(builder);
                Labeling = new LabelingFields(builder);
                EndMark = new EndMarkFields(builder);
                // Builds MaxTransportWidth. UpdateModel replaces its displayed unit and decimal
                // places whenever the dimensions unit changes.
                Other = new OtherFields(builder);
            }

            public ItemFields Item;
            public ReinforcementTextFields ReinforcementText;
            public IndividualSpacingTextFields IndividualSpacingText;
            public NumberingFields Numbering;
            public RepresentationFields Representation;
            public LabelingFields Labeling;
            public EndMarkFields EndMark;
            public OtherFields Other;

            public class IndividualSpacingTextFields
            {
                public IndividualSpacingTextFields()
                {
                }

                /// <summary>
                /// Builds seven fields in one subcategory. Units takes the same GetUnitsOptions2
                /// list as the leg text units in the bar representation, but nothing enables or
                /// disables fields from this Units value.
                /// </summary>
                public IndividualSpacingTextFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.IndividualSpacingText, Strings.IndividualSpacingText);
                    builder.StrakonTextPenSet(out PenSet, Strings.Font, RebarSettingsStrings.IndividualSpacingText_Font_help,
                        Strings.Pen, RebarSettingsStrings.IndividualSpacingText_Pen_help,
                        Strings.Height, RebarSettingsStrings.IndividualSpacingText_Height_help, Unit.Centimeter);
                    builder.ListField(out Units, Strings.Units, RebarSettingsStrings.IndividualSpacingText_Units_help,
                        GetUnitsOptions2());
                    builder.BoolField(out InclDimensionUnit, Strings.InclDimensionUnit,
                        RebarSettingsStrings.IndividualSpacingText_InclDimensionUnit_help);
                    // Example: choosing 3 stores 3, because shown number and stored value are
                    // equal.
                    builder.ListField(out DecimalPlaces, Strings.DecimalPlaces, RebarSettingsStrings.DecimalPlaces_help,
                        GetDecimalPlacesOptions());
                    builder.BoolField(out TrueSpacings, Strings.TrueSpacings, RebarSettingsStrings.TrueSpacings_help);
                    builder.BoolField(out TextBothSides, Strings.TextBothSides, RebarSettingsStrings.TextBothSides_help);
                    builder.BoolField(out Groups, Strings.Groups, RebarSettingsStrings.Groups_help);
                }

                /// <summary>
                /// The stored value equals the number of places shown: 2, 3 or 4.
                /// </summary>
                public static ListFieldOptions<int> GetDecimalPlacesOptions()
                {
                    return new ListFieldOptions<int>
                        {
                            { "2", null, 2 },
                            { "3", null, 3 },
                            { "4", null, 4 }
                        };
                }

                public StrakonTextPenSet PenSet;
                public ListField<int> Units;
                public BoolField InclDimensionUnit;
                public ListField<int> DecimalPlaces;
                public BoolField TrueSpacings;
                public BoolField TextBothSides;
                public BoolField Groups;
            }

            public class NumberingFields
            {
                public NumberingFields()
                {
                }

                public NumberingFields(StrakonPropertiesModelBuilder builder)
                {
                    // This subcategory uses RebarSettingsStrings rather than Strings for its
                    // captions.
                    builder.SubCategory(RebarSettingsStrings.BarNumbering, RebarSettingsStrings.BarNumbering);
                    // Pen and height for the numbering, with the height in centimetres. No font is
                    // part of this pen set.
                    builder.StrakonPenSet(out PenSet, RebarSettingsStrings.PenNumbering, RebarSettingsStrings.PenNumbering_help, RebarSettingsStrings.HeightNumbering, RebarSettingsStrings.HeightNumbering_help, Unit.Centimeter);
                    // The angle is held in degrees with one decimal place.
                    builder.NumberField(out Angle, RebarSettingsStrings.AngleNumbering, RebarSettingsStrings.AngleNumbering_help).WithUnit(Unit.Degree).WithDecimalPlaces(1);
                }

                public StrakonPenSet PenSet;
                public NumberField Angle;
            }

            /// <summary>
            /// Count view representation, split into bar lines and point symbols.
            /// </summary>
            public class RepresentationFields
            {
                public RepresentationFields()
                {
                }

                /// <summary>
                /// Opens Representation, then two subsubcategories. Each group is constructed
                /// directly after its subsubcategory is opened.
                /// </summary>
                public RepresentationFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.Representation, Strings.Representation);
                    builder.SubSubCategory(Strings.Rebar, Strings.Rebar);
                    Rebar = new RebarFields(builder);
                    builder.SubSubCategory(Strings.Point, Strings.Point);
                    Point = new PointFields(builder);
                }

                public RebarFields Rebar;
                public PointFields Point;

                public class RebarFields
                {
                    public RebarFields()
                    {
                    }

                    public RebarFields(StrakonPropertiesModelBuilder builder)
                    {
                        // These are the same three fields as the main view representation, placed
                        // here under the Rebar subsubcategory.
                        builder.StrakonPenField(out Pen, Strings.Pen, RebarSettingsStrings.Pen_help);
                        builder.StrakonLineTypeField(out LineType, Strings.LineType, RebarSettingsStrings.LineType_help);
                        builder.ListField(out FullSize, Strings.FullSize, RebarSettingsStrings.FullSize_help,
                            GetRepresentationOptions());
                    }

                    public StrakonPenField Pen;
                    public StrakonLineTypeField LineType;
                    public ListField<int> FullSize;
                }

                public class PointFields
                {
                    public PointFields()
                    {
                    }

                    /// <summary>
                    /// Symbol takes the point list from GetSymbolOptions below, not
                    /// GetRepresentationOptions.
                    /// </summary>
                    public PointFields(StrakonPropertiesModelBuilder builder)
                    {
                        builder.ListField(out Symbol, Strings.Symbol, RebarSettingsStrings.Point_Symbol_help, GetSymbolOptions());
                        builder.StrakonPenField(out Pen, Strings.Pen, RebarSettingsStrings.Pen_help);
                        builder.BoolField(out ToScale, Strings.ToScale, RebarSettingsStrings.ToScale_help);
                        builder.BoolField(out ReducePlotDiameterByPenWidth, Strings.ReducePlotDiameterByPenWidth,
                            RebarSettingsStrings.ReducePlotDiameterByPenWidth_help);
                    }

                    // This is not the same options list as in MainView and BarRepresentation and so has to be overwritten => no shared or relocated functions used

                    public static ListFieldOptions<int> GetSymbolOptions()
                    {
                        // Empty is listed last but stored as 0. The other symbols run from 1 to 10
                        // in list order.
                        return new ListFieldOptions<int>
                            {
                                { Strings.Full, RebarSettingsImages.Repr01, 1 },
                                { "1/2", RebarSettingsImages.Repr02, 2 },
                                { "1/4-1", RebarSettingsImages.Repr03, 3},
                                { "1/4-2", RebarSettingsImages.Repr04, 4},
                                { "1/4-3", RebarSettingsImages.Repr05, 5 },
                                { "1/4-4", RebarSettingsImages.Repr06, 6 },
                                { "2/4", RebarSettingsImages.Repr07, 7 },
                                { Strings.Cross, RebarSettingsImages.Repr08, 8 },
                                { Strings.DoubleCircle, RebarSettingsImages.Repr09, 9 },
                                { Strings.FilledDoubleCircle, RebarSettingsImages.Repr10, 10 },
                                { Strings.Empty, RebarSettingsImages.Repr11,  0}
                            };
                    }

                    /// <summary>
                    /// Example: a stored 0 selects Empty, the last entry in the list, and a stored
                    /// 10 selects the filled double circle.
                    /// </summary>
                    public ListField<int> Symbol;
                    public StrakonPenField Pen;
                    public BoolField ToScale;
                    public BoolField ReducePlotDiameterByPenWidth;
                }
            }

            /// <summary>
            /// Count view labeling. It has separate label styles for points, individual spacings
            /// and spirals, all drawn from one option list.
            /// </summary>
            public class LabelingFields : AbstractLabelingFields
            {
                public LabelingFields()
                {
                }

                /// <summary>
                /// Builds four label style lists, an automatic flag, two pens and nine lengths
                /// tagged A to I, then two subsubcategories. The subsubcategories come last so the
                /// direct fields stay in the Labeling subcategory.
                /// </summary>
                public LabelingFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.Labeling, Strings.Labeling);

                    // All four label style lists share GetLabelStyleOptions and one help image,
                    // but each keeps its own value. For example, LabelStyle can store 1 while
                    // LabelStyleSpiral stores 15.
                    builder.ListField(out LabelStyle, Strings.LabelStyle, RebarSettingsStrings.Labeling_LabelStyle_help, GetLabelStyleOptions()).WithHelpImage(RebarSettingsImages.CvLabelingStyle);
                    builder.ListField(out LabelStylePoints, Strings.LabelStylePoints, RebarSettingsStrings.LabelStylePoints_help,
                        GetLabelStyleOptions()).WithHelpImage(RebarSettingsImages.CvLabelingStyle);
                    builder.ListField(out LabelStyleIndividual, Strings.LabelStyleIndividual,
                        RebarSettingsStrings.LabelStyleIndividual_help, GetLabelStyleOptions()).WithHelpImage(RebarSettingsImages.CvLabelingStyle);
                    builder.ListField(out LabelStyleSpiral, Strings.LabelStyleSpiral, RebarSettingsStrings.LabelStyleSpiral_help,
                        GetLabelStyleOptions()).WithHelpImage(RebarSettingsImages.CvLabelingStyle);
                    builder.BoolField(out LabelStyleAutomatic, Strings.LabelStyleAutomatic,
                        RebarSettingsStrings.LabelStyleAutomatic_help);
                    builder.StrakonPenField(out PenLabelLine, Strings.PenLabelLine, RebarSettingsStrings.PenLabelLine_help);
                    builder.StrakonPenField(out PenDimensionTerminator, Strings.PenDimensionTerminator,
                        RebarSettingsStrings.PenDimensionTerminator_help);

                    builder.NumberField(out SpacingBetweenLines, Strings.SpacingBetweenLines, RebarSettingsStrings.SpacingBetweenLines_help)
                        .WithRange(0, 99.9)
                        .WithDecimalPlaces(1)
                        .WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter).WithHelpImage(RebarSettingsImages.CvLabeling).WithImageRef("A");

                    builder.NumberField(out SpacingBetweenLineAndItemCircle, Strings.SpacingBetweenLineAndItemCircle,
                        RebarSettingsStrings.SpacingBetweenLineAndItemCircle_help)
                        .WithRange(0, 99.9)
                        .WithDecimalPlaces(1)
                        .WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter).WithHelpImage(RebarSettingsImages.CvLabeling).WithImageRef("B");

                    builder.NumberField(out LengthOfExtensionLineAbove, Strings.LengthOfExtensionLineAbove,
                        RebarSettingsStrings.LengthOfExtensionLineAbove_help)
                        .WithRange(0, 99.9)
                        .WithDecimalPlaces(1)
                        .WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter).WithHelpImage(RebarSettingsImages.CvLabeling).WithImageRef("C");

                    builder.NumberField(out LengthOfExtensionLineBelow, Strings.LengthOfExtensionLineBelow,
                        RebarSettingsStrings.LengthOfExtensionLineBelow_help).WithRange(0, 99.9)
                        .WithDecimalPlaces(1).WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter).WithHelpImage(RebarSettingsImages.CvLabeling).WithImageRef("D");

                    // Unlike its neighbours, the slash length sets no decimal places.
                    builder.NumberField(out SlashLength, Strings.SlashLength, RebarSettingsStrings.CountView_Labeling_SlashLength_help)
                        .WithRange(0, 99.9)
                        .WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter).WithHelpImage(RebarSettingsImages.CvLabeling).WithImageRef("E");

                    builder.NumberField(out CircleDiameter, Strings.CircleDiameter, RebarSettingsStrings.CountView_Labeling_CircleDiameter_help)
                        .WithRange(0, 99.9)
                        .WithDecimalPlaces(1)
                        .WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter).WithHelpImage(RebarSettingsImages.CvLabeling).WithImageRef("F");

                    builder.NumberField(out ArrowHeadLength, Strings.ArrowHeadLength,
                        RebarSettingsStrings.CountView_Labeling_ArrowHeadLength_help)
                        .WithRange(0, 99.9)
                        .WithDecimalPlaces(1)
                        .WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter).WithHelpImage(RebarSettingsImages.CvLabeling).WithImageRef("G");

                    builder.NumberField(out DimensionLineOverhang, Strings.DimensionLineOverhang,
                        RebarSettingsStrings.DimensionLineOverhang_help)
                        .WithRange(0, 99.9)
                        .WithDecimalPlaces(1)
                        .WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter).WithHelpImage(RebarSettingsImages.CvLabeling).WithImageRef("H");

                    builder.NumberField(out LengthOfCombLines, Strings.LengthOfCombLines, RebarSettingsStrings.LengthOfCombLines_help)
                        .WithRange(0, 99.9)
                        .WithDecimalPlaces(1)
                        .WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter).WithHelpImage(RebarSettingsImages.CvLabeling).WithImageRef("I");

                    // Fields built after this point fall into the subsubcategories, so every
                    // direct labeling field has to come before this line.
                    builder.SubSubCategory(Strings.DimensionTerminator, Strings.DimensionTerminator);
                    DimensionTerminator = new DimensionTerminatorFields(builder);
                    builder.SubSubCategory(Strings.IndividualSpacingPatterns, Strings.IndividualSpacingPatterns);
                    IndividualSpacingPatterns = new IndividualSpacingPatternsFields(builder);
                }

                /// <summary>
                /// The stored values do not follow the list order: for example C is stored as 13
                /// and F as 11. The letters A to O match the label style help image; the values are
                /// what gets saved.
                /// </summary>
                public static ListFieldOptions<int> GetLabelStyleOptions()
                {
                    // The fourth element is the help image letter. Each value from 1 to 15 appears
                    // exactly once, so every stored value maps back to a single entry. Example: a
                    // stored 13 selects entry C.
                    return new ListFieldOptions<int>
                        {
                            { Strings.ArrowDisplayedAllBars, null, 1, "A"},
                            { Strings.ArrowDisplayedSelectionOfBars, null, 2, "B"},
                            { Strings.ArrowSelectionOfBarsDisplayedAllBars, null, 13, "C"},
                            { Strings.DimensionStringDisplayedAllBars, null, 3, "D"},
                            { Strings.DimensionStringDisplayedSelectionOfBars, null, 4, "E"},
                            { Strings.CombDisplayedAllBars, null, 11, "F"},
                            { Strings.CircleMark1stAndLastBarDisplayedAllBars, null, 5, "G"},
                            { Strings.CircleMark1stAndLastBarDisplayed1stAndLastBar, null, 6, "H"},
                            { Strings.CircleMarkAllBarsDisplayedAllBars, null, 7, "I"},
                            { Strings.CircleMarkSelectedBarsDisplayedAllBars, null, 8, "J"},
                            { Strings.CircleMarkSelectedBarsDisplayedSelectionOfBars, null, 14, "K"},
                            { Strings.CombDisplayedSelectionOfBars, null, 12, "L"},
                            { Strings.CircleNoMarkingLinesDisplayedAllBars, null, 9, "M"},
                            { Strings.CircleNoMarkingLinesDisplayedSelectionOfBars, null, 10, "N"},
                            { Strings.CircleNoMarkingLinesDisplayedNoBars, null, 15, "O"}
                        };
                }

                /// <summary>
                /// LabelStyle, PenLabelLine, PenDimensionTerminator, SlashLength, CircleDiameter
                /// and ArrowHeadLength are used above but not declared here, so they are inherited
                /// members.
                /// </summary>
                public ListField<int> LabelStylePoints;
                public ListField<int> LabelStyleIndividual;
                public ListField<int> LabelStyleSpiral;
                public BoolField LabelStyleAutomatic;
                public NumberField SpacingBetweenLines;
                public NumberField SpacingBetweenLineAndItemCircle;
                public NumberField LengthOfExtensionLineAbove;
                public NumberField LengthOfExtensionLineBelow;
                public NumberField DimensionLineOverhang;
                public NumberField LengthOfCombLines;
                public DimensionTerminatorFields DimensionTerminator;
                public IndividualSpacingPatternsFields IndividualSpacingPatterns;


                public class DimensionTerminatorFields
                {
                    public DimensionTerminatorFields()
                    {
                    }

                    /// <summary>
                    /// Arrow and dimension terminators share one option list but hold separate
                    /// values.
                    /// </summary>
                    public DimensionTerminatorFields(StrakonPropertiesModelBuilder builder)
                    {
                        builder.ListField(out TypeForArrow, Strings.TypeForArrow, RebarSettingsStrings.TypeForArrow_help,
                            GetTypeForOptions());
                        builder.ListField(out TypeForDimension, Strings.TypeForDimension, RebarSettingsStrings.TypeForDimension_help,
                            GetTypeForOptions());
                    }

                    /// <summary>
                    /// Slash is listed first but stored as 2, and circle is stored as 1. Saved
                    /// files use the values, not the list position.
                    /// </summary>
                    public static ListFieldOptions<int> GetTypeForOptions()
                    {
                        // Example: choosing Circle for the arrow stores 1, and choosing Cross
                        // stores 3.
                        return new ListFieldOptions<int>
                            {
                                { Strings.Slash, RebarSettingsImages.CvDimtermSlash, 2},
                                { Strings.Circle, RebarSettingsImages.CvDimtermCircle, 1},
                                { Strings.Cross, RebarSettingsImages.CvDimtermCross, 3}
                            };
                    }

                    public ListField<int> TypeForArrow;
                    public ListField<int> TypeForDimension;
                }

                public class IndividualSpacingPatternsFields
                {
                    public IndividualSpacingPatternsFields()
                    {
                    }

                    /// <summary>
                    /// No category is opened here. These fields land under the caller's
                    /// IndividualSpacingPatterns subsubcategory, tagged A to D in the individual
                    /// spacing image.
                    /// </summary>
                    public IndividualSpacingPatternsFields(StrakonPropertiesModelBuilder builder)
                    {
                        // The four lengths below share range 0 to 99.9 and one decimal place, are
                        // shown in millimetres and held in centimetres.
                        builder.NumberField(out LengthOfShortExtensionLineAbove, Strings.LengthOfShortExtensionLineAbove,
                            RebarSettingsStrings.LengthOfShortExtensionLineAbove_help)
                            .WithRange(0, 99.9)
                            .WithDecimalPlaces(1)
                            .WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter).WithHelpImage(RebarSettingsImages.CvLabelingIndiv).WithImageRef("A");

                        builder.NumberField(out LengthOfShortExtensionLineBelow, Strings.LengthOfShortExtensionLineBelow,
                            RebarSettingsStrings.LengthOfShortExtensionLineBelow_help)
                            .WithRange(0, 99.9)
                            .WithDecimalPlaces(1)
                            .WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter).WithHelpImage(RebarSettingsImages.CvLabelingIndiv).WithImageRef("B");

                        builder.NumberField(out LengthOfShortCombLine, Strings.LengthOfShortCombLine,
                            RebarSettingsStrings.LengthOfShortCombLine_help)
                            .WithRange(0, 99.9)
                            .WithDecimalPlaces(1)
                            .WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter).WithHelpImage(RebarSettingsImages.CvLabelingIndiv).WithImageRef("C");

                        builder.NumberField(out SpacingBetweenSpacingTextAndExtensionLine, Strings.SpacingBetweenSpacingTextAndExtensionLine,
                            RebarSettingsStrings.SpacingBetweenSpacingTextAndExtensionLine_help).WithRange(0, 99.9)
                            .WithDecimalPlaces(1)
                            .WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter).WithHelpImage(RebarSettingsImages.CvLabelingIndiv).WithImageRef("D");
                    }

                    public NumberField LengthOfShortExtensionLineAbove;
                    public NumberField LengthOfShortExtensionLineBelow;
                    public NumberField LengthOfShortCombLine;
                    public NumberField SpacingBetweenSpacingTextAndExtensionLine;
                }
            }

            /// <summary>
            /// Count view end marks. It has no item number subgroup, unlike the main view.
            /// </summary>
            public class EndMarkFields : AbstractEndMarkFields
            {
                public EndMarkFields()
                {
                }

                /// <summary>
                /// This has the same layout as the main view end marks, minus the item number
                /// subsubcategory.
                /// </summary>
                public EndMarkFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.EndMark, Strings.EndMark);
                    builder.SubSubCategory(Strings.BarOrigin, Strings.BarOrigin);
                    BarOrigin = new BarFields(builder, AbstractBarFields.BarTypes.BarOrigin);
                    builder.SubSubCategory(Strings.BarEnd, Strings.BarEnd);
                    BarEnd = new BarFields(builder, AbstractBarFields.BarTypes.BarEnd);
                    builder.SubSubCategory(Strings.SizeTickTriangle, Strings.SizeTickTriangle);
                    SizeTickTriangle = new SizeTickTriangleFields(builder);
                }

                public BarFields BarOrigin;
                public BarFields BarEnd;
                public SizeTickTriangleFields SizeTickTriangle;

                /// <summary>
                /// Declares no fields of its own; every field its constructor fills is inherited.
                /// </summary>
                public class BarFields : AbstractBarFields
                {
                    public BarFields()
                    {
                    }

                    /// <summary>
                    /// Only the help texts differ between origin and end. The end style options are
                    /// taken from the main view list so both views save the same values.
                    /// </summary>
                    public BarFields(StrakonPropertiesModelBuilder builder, BarTypes barType)
                    {
                        // Each case builds the same five fields with its own help texts. A barType
                        // outside both cases builds nothing, so all five fields keep their default
                        // null.
                        switch (barType)
                        {
                            case BarTypes.BarOrigin:
                                builder.ListField(out EndStyle, Strings.EndStyle, RebarSettingsStrings.BarOrigin_EndStyle_help,
                                    MainViewFields.EndMarkFields.BarFields.GetEndStyleOptions());
                                builder.StrakonPenField(out Pen, Strings.Pen, RebarSettingsStrings.BarOrigin_Pen_help);
                                builder.StrakonLineTypeField(out TickLineType, Strings.TickLineType,
                                    RebarSettingsStrings.BarOrigin_TickLineType_help);
                                // Tick angle is in degrees with no set decimal places.
                                builder.NumberField(out TickAngle, Strings.TickAngle, RebarSettingsStrings.BarOrigin_TickAngle_help).
                                    WithUnit(Unit.Degree);
                                builder.BoolField(out TriangleFilling, Strings.TriangleFilling,
                                    RebarSettingsStrings.BarOrigin_TriangleFilling_help);
                                break;
                            case BarTypes.BarEnd:
                                builder.ListField(out EndStyle, Strings.EndStyle, RebarSettingsStrings.BarEnd_EndStyle_help,
                                    MainViewFields.EndMarkFields.BarFields.GetEndStyleOptions());
                                builder.StrakonPenField(out Pen, Strings.Pen, RebarSettingsStrings.BarEnd_Pen_help);
                                builder.StrakonLineTypeField(out TickLineType, Strings.TickLineType,
                                    RebarSettingsStrings.BarEnd_TickLineType_help);
                                builder.NumberField(out TickAngle, Strings.TickAngle, RebarSettingsStrings.BarEnd_TickAngle_help).
                                    WithUnit(Unit.Degree);
                                builder.BoolField(out TriangleFilling, Strings.TriangleFilling,
                                    RebarSettingsStrings.BarEnd_TriangleFilling_help);
                                break;
                        }
                    }

                    public static ListFieldOptions<int> GetEndStyleOptions()
                    {
                        return new ListFieldOptions<int>
                            {
                                { Strings.Tick, RebarSettingsImages.EndmarkTick, 1}, 
                                { Strings.Triangle, RebarSettingsImages.EndmarkTriangle, 2}, 
                                { Strings.None, RebarSettingsImages.EndmarkNone, 3},
                                { Strings.Cross, RebarSettingsImages.EndmarkCross, 4}, 
                                { Strings.Circle, RebarSettingsImages.EndmarkCircle, 5}
                            };
                    }


                    public static ListFieldOptions<int> GetPositionOfItemNumberOptions()
                    {
                        return new ListFieldOptions<int>
                            {
                                { "(A) " + Strings.LeftBottom, null, 1}, 
                                { "(B) " + Strings.LeftCenter, null, 2}, 
                                { "(C) " + Strings.LeftTop, null, 3},
                                { "(D) " + Strings.CenterBottom, null, 4}, 
                                { "(E) " + Strings.CenterCenter, null, 5}, 
                                { "(F) " + Strings.CenterTop, null, 6},
                                { "(G) " + Strings.RightBottom, null, 7}, 
                                { "(H) " + Strings.RightCenter, null, 8}, 
                                { "(I) " + Strings.RightTop, null, 9}
                            };
                    }
                }

                public class SizeTickTriangleFields : AbstractSizeTickTriangleFields
                {
                    public SizeTickTriangleFields()
                    {
                    }

                    /// <summary>
                    /// These are the same four lengths and settings as the main view version,
                    /// tagged A to D in the same image.
                    /// </summary>
                    public SizeTickTriangleFields(StrakonPropertiesModelBuilder builder)
                    {
                        builder.NumberField(out TickLength, Strings.TickLength, RebarSettingsStrings.TickLength_help)
                            .WithRange(0, 99.9)
                            .WithDecimalPlaces(1)
                            .WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter).WithHelpImage(RebarSettingsImages.EndmarkLength).WithImageRef("A");
                        builder.NumberField(out TriangleLength, Strings.TriangleLength, RebarSettingsStrings.TriangleLength_help)
                            .WithRange(0, 99.9)
                            .WithDecimalPlaces(1)
                            .WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter).WithHelpImage(RebarSettingsImages.EndmarkLength).WithImageRef("B");
                        builder.NumberField(out CrossLength, Strings.CrossLength, RebarSettingsStrings.CrossLength_help)
                            .WithRange(0, 99.9)
                            .WithDecimalPlaces(1)
                            .WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter).WithHelpImage(RebarSettingsImages.EndmarkLength).WithImageRef("C");
                        builder.NumberField(out CircleRadius, Strings.CircleRadius, RebarSettingsStrings.CircleRadius_help)
                            .WithRange(0, 99.9)
                            .WithDecimalPlaces(1)
                            .WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter).WithHelpImage(RebarSettingsImages.EndmarkLength).WithImageRef("D");
                    }

                    public NumberField CrossLength;
                    public NumberField CircleRadius;
                }
            }


            /// <summary>
            /// Other count view settings. MaxTransportWidth is built in centimetres here, and
            /// UpdateModel later sets its displayed unit from the general dimensions unit.
            /// </summary>
            public class OtherFields
            {
                public OtherFields()
                {
                }

                /// <summary>
                /// Builds two laying rule lists that share one option list and help image, then the
                /// maximum transport width.
                /// </summary>
                public OtherFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.Other, Strings.Other);
                    builder.ListField(out LayingRule, Strings.LayingRule, RebarSettingsStrings.LayingRule_help,
                        GetLayingRuleOptions()).WithHelpImage(RebarSettingsImages.LayingRule);
                    builder.ListField(out LayingRuleSrf, Strings.LayingRuleSrf, RebarSettingsStrings.LayingRuleSrf_help,
                        GetLayingRuleOptions()).WithHelpImage(RebarSettingsImages.LayingRule);
                    // This is built with one decimal place and no displayed unit. Once the
                    // dimensions unit changes, UpdateModel sets both the displayed unit and the
                    // decimal places, so the 1 given here applies only until then.
                    builder.NumberField(out MaxTransportWidth, Strings.MaxTransportWidth, RebarSettingsStrings.MaxTransportWidth_help).
                        WithUnit(Unit.Centimeter).WithDecimalPlaces(1);
                }

                /// <summary>
                /// The stored value equals the number in the label prefix, 0 to 9. Both laying rule
                /// fields use this list.
                /// </summary>
                public static ListFieldOptions<int> GetLayingRuleOptions()
                {
                    // Labels repeat for values 2 and 5 and for 8 and 9, so only the number prefix
                    // tells those entries apart. Example: a stored 6 shows the entry whose label
                    // starts with "6: ".
                    return new ListFieldOptions<int>
                        {
                            { "0: " + Strings.AllInquiries, null, 0},
                            { "1: " + Strings.FullyAutomatic, null, 1},
                            { "2: " + Strings.InquirePositionOfArrow, null, 2},
                            { "3: " + Strings.InquirePositionOfText, null, 3},
                            { "4: " + Strings.InquireCounting, null, 4},
                            { "5: " + Strings.InquirePositionOfArrow, null, 5},
                            { "6: " + Strings.InquireCountingAndPosOfArrow, null, 6},
                            { "7: " + Strings.PositionOfText, null, 7},
                            { "8: " + Strings.OwnDefinition, null, 8},
                            { "9: " + Strings.OwnDefinition, null, 9}
                        };
                }

                public ListField<int> LayingRule;
                public ListField<int> LayingRuleSrf;
                public NumberField MaxTransportWidth;
            }
        }

        /// <summary>
        /// Bar representation root category. Its three reinforcement texts are reloaded from
        /// Settings in UpdateModel when any of them changes.
        /// </summary>
        public class BarRepresentationFields
        {
            public BarRepresentationFields()
            {
            }

            public BarRepresentationFields(StrakonPropertiesModelBuilder builder)
            {
                builder.RootCategory(Strings.BarRepresentation, Strings.BarRepresentation).WithHelpImage(RebarSettingsImages.RootRepresentation);

                // Item comes first here, as it does in the other two views.
                Item = new ItemFields(builder);
                // This uses the nested ReinforcementTextFields below, which adds the texts for
                // variable length rebars and running meter items.
                ReinforcementText = new ReinforcementTextFields(builder);
                // TextOfLegs subscribes to ModelUpdated before BrTable, so its handler runs first
                // on each update. The two handlers set different fields, so their order does not
                // change the result.
                Representation = new RepresentationFields(builder);
                TextOfLegs = new TextOfLegsFields(builder);
                BrTable = new BrTableFields(builder);
                SpacingOfLappedBars = new SpacingOfLappedBarsFields(builder);
            }

            public ItemFields Item;
            public ReinforcementTextFields ReinforcementText;
            public RepresentationFields Representation;
            public TextOfLegsFields TextOfLegs;
            public BrTableFields BrTable;
            public SpacingOfLappedBarsFields SpacingOfLappedBars;

            /// <summary>
            /// Reinforcement text for the bar representation, with extra texts for variable length
            /// rebars and running meter items. Each text is built with its own text kind.
            /// </summary>
            public class ReinforcementTextFields : AbstractExtendedReinforcementTextFields
            {
                public ReinforcementTextFields()
                {
                }

                /// <summary>
                /// Builds three text fields, each with its own ReinforcementTextKind, then the
                /// shared pen set and angle. UpdateModel watches the Changed flags of all three
                /// texts.
                /// </summary>
                public ReinforcementTextFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.ReinforcementText, Strings.ReinforcementText);
                    builder.StrakonReinforcementTextField(out Text, Strings.Text, RebarSettingsStrings.ReinforcementText_Text_help,
                        ReinforcementTextKind.RebarRepresentation);
                    builder.StrakonReinforcementTextField(out TextVariableLengthRebars, Strings.TextVariableLengthRebars,
                        RebarSettingsStrings.TextVariableLengthRebars_help, ReinforcementTextKind.VariableLengthRebars);
                    builder.StrakonReinforcementTextField(out TextRunningMeterItems, Strings.TextRunningMeterItems,
                        RebarSettingsStrings.TextRunningMeterItems_help, ReinforcementTextKind.RunningMeterItems);
                    builder.StrakonTextPenSet(out PenSet, Strings.Font, RebarSettingsStrings.ReinforcementText_Font_help,
                        Strings.Pen, RebarSettingsStrings.ReinforcementText_Pen_help, Strings.Height,
                        RebarSettingsStrings.ReinforcementText_Height_help, Unit.Centimeter);
                    builder.NumberField(out Angle, Strings.Angle, RebarSettingsStrings.ReinforcementText_Angle_help).WithUnit(Unit.Degree).WithDecimalPlaces(1);
                }
                /// <summary>
                /// Declared here, while Text, PenSet and Angle are inherited. These fields stay
                /// null when the parameterless constructor is used.
                /// </summary>
                public StrakonReinforcementTextField TextVariableLengthRebars;
                public StrakonReinforcementTextField TextRunningMeterItems;
            }

            /// <summary>
            /// Bar representation drawing settings. FullSize and Symbol offer the same option list.
            /// </summary>
            public class RepresentationFields
            {
                public RepresentationFields()
                {
                }

                /// <summary>
                /// Builds eight fields in one subcategory. FullSize and Symbol hold separate values
                /// drawn from one list.
                /// </summary>
                public RepresentationFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.Representation, Strings.Representation);
                    builder.StrakonPenField(out Pen, Strings.Pen, RebarSettingsStrings.Pen_help);
                    builder.StrakonLineTypeField(out LineType, Strings.LineType, RebarSettingsStrings.LineType_help);
                    builder.StrakonLineTypeField(out SecondLineTypeMrun, Strings.SecondLineTypeMrun,
                        RebarSettingsStrings.SecondLineTypeMrun_help);
                    builder.ListField(out FullSize, Strings.FullSize, RebarSettingsStrings.FullSize_help,
                        GetRepresentationOptions());
                    builder.ListField(out Symbol, Strings.Symbol, RebarSettingsStrings.Representation_Symbol_help,
                        GetRepresentationOptions());
                    builder.BoolField(out StandardSiaShapes, Strings.StandardSiaShapes,
                        RebarSettingsStrings.StandardSiaShapes_help);
                    // Both spacings are limited to 0 to 99.9 with one decimal place, shown in
                    // millimetres and held in centimetres. Letters A and B match the help image.
                    builder.NumberField(out SpacingToLegMeasurementText, Strings.SpacingToLegMeasurementText,
                        RebarSettingsStrings.SpacingToLegMeasurementText_help).WithRange(0, 99.9).WithDecimalPlaces(1)
                        .WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter).WithHelpImage(RebarSettingsImages.BrRepresentation).WithImageRef("A");
                    builder.NumberField(out SpacingToLabel, Strings.SpacingToLabel,
                        RebarSettingsStrings.SpacingToLabel_help).WithRange(0, 99.9).WithDecimalPlaces(1)
                        .WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter).WithHelpImage(RebarSettingsImages.BrRepresentation).WithImageRef("B");
                }

                public StrakonPenField Pen;
                public StrakonLineTypeField LineType;
                public StrakonLineTypeField SecondLineTypeMrun;
                public ListField<int> FullSize;
                public ListField<int> Symbol;
                public BoolField StandardSiaShapes;
                public NumberField SpacingToLegMeasurementText;
                public NumberField SpacingToLabel;
            }

            /// <summary>
            /// Text on bar legs. RoundTo05Cm is enabled or disabled on every model update,
            /// depending on the selected units.
            /// </summary>
            public class TextOfLegsFields
            {
                public TextOfLegsFields()
                {
                }

                /// <summary>
                /// Besides building its fields, this constructor subscribes OnUpdateModel to the
                /// model's ModelUpdated once every field exists. builder.Model must be a
                /// RebarSettingsModel: otherwise the as cast yields null and the subscription
                /// throws a NullReferenceException.
                /// </summary>
                public TextOfLegsFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.TextOfLegs, Strings.TextOfLegs);

                    builder.StrakonTextPenSet(out PenSet, Strings.Font, RebarSettingsStrings.TextOfLegs_Font_help, Strings.Pen,
                        RebarSettingsStrings.TextOfLegs_Pen_help, Strings.Height, RebarSettingsStrings.TextOfLegs_Height_help,
                        Unit.Centimeter);
                    
                    // Its value drives RoundTo05Cm.Enabled in OnUpdateModel on every model update.
                    builder.ListField(out Units, Strings.Units, RebarSettingsStrings.TextOfLegs_Units_help, GetUnitsOptions2());
                    builder.BoolField(out InclDimensionUnit, Strings.InclDimensionUnit,
                        RebarSettingsStrings.TextOfLegs_InclDimensionUnit_help);
                    // Example: choosing 0.5 cm stores 1. List position and stored value match,
                    // both starting at 0.
                    builder.ListField(out RoundTo05Cm, Strings.RoundTo05Cm, RebarSettingsStrings.RoundTo05Cm_help,
                        GetRoundTo05CmOptions());
                    builder.BoolField(out ShortenedLegDimensionForSpecifiedAngle, Strings.ShortenedLegDimensionForSpecifiedAngle,
                        RebarSettingsStrings.ShortenedLegDimensionForSpecifiedAngle_help);
                    builder.BoolField(out ShortenedHookDimensionForSpecifiedAngle, Strings.ShortenedHookDimensionForSpecifiedAngle,
                        RebarSettingsStrings.ShortenedHookDimensionForSpecifiedAngle_help);
                    // Only angles from 90 to 150 degrees are accepted.
                    builder.NumberField(out ShortenDimensionIfAngleLessThan, Strings.ShortenDimensionIfAngleLessThan,
                        RebarSettingsStrings.ShortenDimensionIfAngleLessThan_help).WithRange(90, 150).WithUnit(Unit.Degree);
                    // CrankJoggle is the last field built, so the subscription that follows
                    // happens only after Units and RoundTo05Cm, the fields OnUpdateModel uses,
                    // have been assigned.
                    builder.ListField(out CrankJoggle, Strings.CrankJoggle, RebarSettingsStrings.CrankJoggle_help,
                        GetCrankJoggleOptions());

                    (builder.Model as RebarSettingsModel).ModelUpdated += OnUpdateModel;
                }

                /// <summary>
                /// Stored values: 0 for 0.1 cm, 1 for 0.5 cm, 2 for 1.0 cm.
                /// </summary>
                public static ListFieldOptions<int> GetRoundTo05CmOptions()
                {
                    return new ListFieldOptions<int>
                        {
                            { "0.1 cm", null, 0},
                            { "0.5 cm", null, 1},
                            { "1.0 cm", null, 2}
                        };
                }

                /// <summary>
                /// DIN 1356 is listed first but stored as 1; EN ISO 3766 is stored as 0.
                /// </summary>
                public static ListFieldOptions<int> GetCrankJoggleOptions()
                {
                    return new ListFieldOptions<int>
                        {
                            { "DIN 1356", null, 1},
                            { "EN ISO 3766", null, 0}
                        };
                }

                /// <summary>
                /// Rounding is offered only for unit values 1 to 4; any other unit value disables
                /// it.
                /// </summary>
                private void OnUpdateModel(object sender, UpdateModelEventArgs e)
                {
                    // Example: Units.Value 3 is in the array, so RoundTo05Cm is enabled;
                    // Units.Value 5 is not, so it is disabled.
                    RoundTo05Cm.Enabled = _roundTo05CmEnabledConditions.Contains(Units.Value);
                }

                public StrakonTextPenSet PenSet;
                public ListField<int> Units;
                public BoolField InclDimensionUnit;
                public ListField<int> RoundTo05Cm;
                public BoolField ShortenedLegDimensionForSpecifiedAngle;
                public BoolField ShortenedHookDimensionForSpecifiedAngle;
                public NumberField ShortenDimensionIfAngleLessThan;
                public ListField<int> CrankJoggle;

                /// <summary>
                /// The unit values for which rounding to 0.5 cm is enabled.
                /// </summary>
                private int[] _roundTo05CmEnabledConditions = new[] { 1, 2, 3, 4 };
            }

            /// <summary>
            /// Bar list table settings. The grouping mode chooses which of the two grouping limits
            /// can be edited.
            /// </summary>
            public class BrTableFields
            {
                public BrTableFields()
                {
                }

                /// <summary>
                /// As with TextOfLegsFields, this subscribes OnUpdateModel after all its fields are
                /// built. builder.Model must be a RebarSettingsModel, or the as cast yields null
                /// and the subscription throws.
                /// </summary>
                public BrTableFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.BrTable, Strings.BrTable);
                    builder.StrakonPenSet(out PenSetListEntries, Strings.PenListEntries, RebarSettingsStrings.PenListEntries_help, Strings.HeightListEntries, RebarSettingsStrings.HeightListEntries_help, Unit.Centimeter);
                    // Only the degree unit is chained, with no range or decimal places.
                    builder.NumberField(out TableAngle, Strings.TableAngle, RebarSettingsStrings.TableAngle_help).WithUnit(Unit.Degree);
                    builder.StrakonPenField(out PenBorder, Strings.PenBorder, RebarSettingsStrings.PenBorder_help);
                    builder.StrakonPenField(out PenDividingLines, Strings.PenDividingLines, RebarSettingsStrings.PenDividingLines_help);
                    // Only whole numbers from 1 to 100.
                    builder.NumberField(out Divisions, Strings.Divisions, RebarSettingsStrings.Divisions_help)
                                .WithRange(1, 100).WithIncrement(1);
                    // Its sign decides in OnUpdateModel which of the two indented limits below can
                    // be edited.
                    builder.ListField(out CombineBarsIntoGroups, RebarSettingsStrings.CombineBarsIntoGroups,
                        RebarSettingsStrings.CombineBarsIntoGroups_help, GetBarGroupOptions());
                    // Indented under the grouping choice, from 0 to 999 cm with one decimal place.
                    builder.NumberField(out MaxChangeInLength, Strings.MaxChangeInLength, RebarSettingsStrings.MaxChangeInLength_help).WithUnit(Unit.Centimeter).
                        WithRange(0, 999).WithIndentation(true).WithDecimalPlaces(1);
                    // Indented under the grouping choice, from 0 to 999 with no set decimal
                    // places.
                    builder.NumberField(out NumberOfBars, RebarSettingsStrings.NumberOfBars, RebarSettingsStrings.NumberOfBars_help).
                        WithRange(0, 999).WithIndentation(true);
                    builder.BoolField(out GroupNumbersConsecutively, Strings.GroupNumbersConsecutively,
                        RebarSettingsStrings.GroupNumbersConsecutively_help);
                    builder.ListField(out LengthUnits, Strings.LengthUnits, RebarSettingsStrings.LengthUnits_help,
                        GetLengthUnitsOptions());
                    builder.BoolField(out RoundLengthTo05Cm, Strings.RoundLengthTo05Cm,
                        RebarSettingsStrings.RoundLengthTo05Cm_help);

                    (builder.Model as RebarSettingsModel).ModelUpdated += OnUpdateModel;
                }

                /// <summary>
                /// LengthUnits stores one of these values, which OnUpdateModel checks against
                /// _roundLengthTo05CmEnabledConditions.
                /// </summary>
                public static ListFieldOptions<int> GetLengthUnitsOptions()
                {
                    // Stored values 1, 2 and 8. Only 1 and 2 allow rounding to 0.5 cm.
                    return new ListFieldOptions<int>
                        {
                            {"cm + m", null, 1},
                            {"mm", null, 2},
                            {"foot + inch", null, 8}
                        };
                }

                /// <summary>
                /// The sign of the value selects the grouping: 1 groups by change in length, -1
                /// groups by number of bars.
                /// </summary>
                public static ListFieldOptions<int> GetBarGroupOptions()
                {
                    // Example: selecting NumberOfBars stores -1.
                    return new ListFieldOptions<int>
                        {
                            { Strings.MaxChangeInLength, null, 1},
                            { RebarSettingsStrings.NumberOfBars, null, -1}
                        };
                }

                /// <summary>
                /// Exactly one grouping limit is editable at a time. A value of 0 would disable
                /// both, but the option list offers only 1 and -1.
                /// </summary>
                private void OnUpdateModel(object sender, UpdateModelEventArgs e)
                {
                    // Rounding to 0.5 cm is enabled only for cm + m (1) and mm (2). Foot + inch
                    // (8) disables it.
                    RoundLengthTo05Cm.Enabled = _roundLengthTo05CmEnabledConditions.Contains(LengthUnits.Value);
                    // Example: CombineBarsIntoGroups -1 gives false here and true on the next
                    // line, so only NumberOfBars is editable; a value of 1 reverses that.
                    MaxChangeInLength.Enabled = (CombineBarsIntoGroups.Value > 0);
                    NumberOfBars.Enabled = (CombineBarsIntoGroups.Value < 0);
                }

                public StrakonPenSet PenSetListEntries;
                public NumberField TableAngle;
                public StrakonPenField PenBorder;
                public StrakonPenField PenDividingLines;
                public NumberField Divisions;
                public ListField<int> CombineBarsIntoGroups;
                public NumberField MaxChangeInLength;
                public NumberField NumberOfBars;
                public BoolField GroupNumbersConsecutively;
                public ListField<int> LengthUnits;
                public BoolField RoundLengthTo05Cm;

                /// <summary>
                /// The length unit values for which rounding to 0.5 cm is enabled.
                /// </summary>
                private int[] _roundLengthTo05CmEnabledConditions = new[] { 1, 2 };
            }

            public class SpacingOfLappedBarsFields
            {
                public SpacingOfLappedBarsFields()
                {
                }

                /// <summary>
                /// Builds two distances, polygon and ring, in one subcategory.
                /// </summary>
                public SpacingOfLappedBarsFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.SpacingOfLappedBars, Strings.SpacingOfLappedBars);
                    // The range goes up to 999.9, larger than the 99.9 used elsewhere. It is shown
                    // in millimetres and held in centimetres.
                    builder.NumberField(out BrPolygon, Strings.BrPolygon, RebarSettingsStrings.BrPolygon_help).WithRange(0, 999.9)
                        .WithDecimalPlaces(1).WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter);
                    // This uses the same range, precision and units as BrPolygon above.
                    builder.NumberField(out BrRing, Strings.BrRing, RebarSettingsStrings.BrRing_help).WithRange(0, 999.9).
                        WithDecimalPlaces(1).WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter);
                }

                public NumberField BrPolygon;
                public NumberField BrRing;
            }
        }

        #endregion
    }
}
