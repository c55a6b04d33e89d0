/*
 * Defines the mesh settings dialog model: a tree of field groups that a shared
 * StrakonPropertiesModelBuilder fills with categories and fields, plus the static entry point that
 * shows the dialog. The model constructor builds the four root categories in a fixed order, and
 * each nested group opens its category through the builder before creating the fields under it.
 * Two groups subscribe to the model's ModelUpdated event so they can react to edits: one enables a
 * dependent number field, the other narrows a list's options. UpdateModel raises that event after
 * the base update and then reloads the reinforcement text values from the settings store whenever
 * either of them has changed.
 */
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Fensarex.Util;
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Services = Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Properties model for mesh settings. Its public group fields are populated once, in the
    /// constructor, and stay the same instances for the life of the model.
    /// </summary>
    public class MeshSettingsModel : ReinforcementSettingsModel
    {
        /// <summary>
        /// Root groups, assigned only by InitFields; they are null until it has run.
        /// </summary>
        public GeneralSettingsFields GeneralSettings;
        public MainViewFields MainView;
        public CountViewFields CountView;
        public MeshRepresentationFields MeshRepresentation;

        /// <summary>
        /// All field creation happens here, so a model is fully built and its event subscriptions
        /// are in place before any caller or value mapper touches it.
        /// </summary>
        public MeshSettingsModel()
        { InitFields(); }

        #region Fields
        /// <summary>
        /// Item marker settings shared by the main view and mesh representation roots; the count
        /// view uses its own nested ItemFields, which has a text pen set instead.
        /// </summary>
        public class ItemFields
        {
            public StrakonPenField ItemRectanglePen;
            public NumberField ItemRectangleDimensions;
            public StrakonPenSet ItemNumber;

            /// <summary>
            /// Leaves every field null; only the builder constructor creates them.
            /// </summary>
            public ItemFields()
            { }

            /// <summary>
            /// Opens the Item subcategory first, so the three fields created after it are grouped
            /// under that heading.
            /// </summary>
            public ItemFields(StrakonPropertiesModelBuilder builder)
            {
                builder.SubCategory(Strings.Item, Strings.Item);

                builder.StrakonPenField(out ItemRectanglePen, Strings.PenItemRectangle, MeshSettingsStrings.PenItemRectangle_help);
                // Stored in centimetres and displayed in millimetres, with a lower bound of zero
                // and effectively no upper bound (double.MaxValue), unlike the count view variant,
                // which stops at 99.9 and shows one decimal place.
                builder.NumberField(out ItemRectangleDimensions, Strings.DimensionsItemRectangle, MeshSettingsStrings.DimensionsItemRectangle_help)
                    .WithDisplayedUnit(Unit.Millimeter)
                    .WithUnit(Unit.Centimeter)
                    .WithRange(0.0, double.MaxValue)
                    .WithDecimalPlaces(2);
                // The pen set holds a pen together with a height in centimetres; the height
                // sub-field is limited afterwards, on the next line, because the builder call
                // takes no range.
                builder.StrakonPenSet(out ItemNumber, Strings.PenItemNumber, MeshSettingsStrings.PenItemNumber_help, Strings.HeightItemNumber, MeshSettingsStrings.HeightItemNumber_help, Unit.Centimeter);
                // Applies two decimal places and a 0 to 99.9 range to the height only; the pen
                // part of the set is left as the builder created it.
                ItemNumber.Height.WithDecimalPlaces(2).WithRange(0.0, 99.9);
            }
        }

        /// <summary>
        /// Extended reinforcement text group with a text, a pen set and an angle; the text kind
        /// passed in tells the main view and mesh representation uses apart.
        /// </summary>
        public class ReinforcementTextFields : AbstractExtendedReinforcementTextFields
        {
            public ReinforcementTextFields() { }

            /// <summary>
            /// The text, PenSet and Angle fields are declared in the abstract base and are assigned
            /// here through out parameters.
            /// </summary>
            public ReinforcementTextFields(StrakonPropertiesModelBuilder builder, ReinforcementTextKind textKind)
            {
                builder.SubCategory(Strings.ReinforcementText, Strings.ReinforcementText);
                builder.StrakonReinforcementTextField(out Text, Strings.Text, MeshSettingsStrings.ReinforcementText_Text_help, textKind);
                builder.StrakonTextPenSet(out PenSet, Strings.Font, MeshSettingsStrings.ReinforcementText_Font_help, Strings.Pen, MeshSettingsStrings.ReinforcementText_Pen_help, Strings.Height, MeshSettingsStrings.ReinforcementText_Height_help, Unit.Centimeter);
                // Limits the text height to 0 to 99.9 with two decimal places; PenSet is only
                // non-null after the builder call above.
                PenSet.Height.WithDecimalPlaces(2).WithRange(0.0, 99.9);
                // Angle is shown with one decimal place in degrees and has no range limit.
                builder.NumberField(out Angle, Strings.Angle, MeshSettingsStrings.ReinforcementText_Angle_help).WithDecimalPlaces(1).WithUnit(Unit.Degree);
            }
        }

        /// <summary>
        /// Root group for general settings; each sub-group constructor opens its own subcategory
        /// beneath the root category opened here.
        /// </summary>
        public class GeneralSettingsFields
        {
            public ReinforcementSettingsFields ReinforcementSettings;
            public StrakonReinforcementInputUnitsFields InputUnits;
            public ItemRepresentationFields ItemRepresentation;
            public DesignedMeshesFields DesignedMeshes;
            public MandrelDiameterFields MandrelDiameter;
            public HookLengthFields HookLength;
            public SupportersFields Supporters;
            public OtherFields Other;

            public GeneralSettingsFields()
            { }

            /// <summary>
            /// The root category must come first, because every sub-group that follows adds its
            /// subcategory to the structure the builder is currently extending.
            /// </summary>
            public GeneralSettingsFields(StrakonPropertiesModelBuilder builder)
            {
                builder.RootCategory(Strings.GeneralSettings, Strings.GeneralSettings)
                    .WithHelpImage(MeshSettingsImages.RootSettings);
                ReinforcementSettings = new ReinforcementSettingsFields(builder);
                // Input units have no wrapper class, so their subcategory is opened inline right
                // before the builder creates the unit fields.
                builder.SubCategory(Strings.InputUnits, Strings.InputUnits);
                builder.StrakonReinforcementInputUnitsFields(out InputUnits);
                ItemRepresentation = new ItemRepresentationFields(builder);
                DesignedMeshes = new DesignedMeshesFields(builder);
                MandrelDiameter = new MandrelDiameterFields(builder);
                HookLength = new HookLengthFields(builder);
                Supporters = new SupportersFields(builder);
                Other = new OtherFields(builder);
            }

            public class ReinforcementSettingsFields
            {
                /// <summary>
                /// Holds the integer value of the chosen calculation base (1, 2 or 3).
                /// </summary>
                public ListField<int> CalculationBase;

                public ReinforcementSettingsFields()
                { }

                public ReinforcementSettingsFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.Reinforcement, Strings.Reinforcement);
                    builder.ListField(out CalculationBase, Strings.CalculationBase, MeshSettingsStrings.CalculationBase_help, GetCalculationBaseOptions());
                }

                /// <summary>
                /// A new options object is built on each call. Values start at 1 in list order, and
                /// no entry has an image.
                /// </summary>
                public static ListFieldOptions<int> GetCalculationBaseOptions()
                {
                    return new ListFieldOptions<int>() {
                        {"DIN 1045", null, 1},
                        {"DIN 1045-1", null, 2},
                        {"EC2", null, 3},
                        };
                }
            }

            public class ItemRepresentationFields
            {
                /// <summary>
                /// Both lists share the same options. Each value is a pair in which the first
                /// number picks the shape (1 rectangle, 2 hexagon) and the second picks the marker
                /// (1 number, 2 character); for example, "hexagon with number" is stored as (2, 1).
                /// </summary>
                public ListField<Tuple<int, int>> StandardMeshes;
                public ListField<Tuple<int, int>> SpecialMeshes;

                public ItemRepresentationFields()
                { }

                public ItemRepresentationFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.ItemRepresentation, Strings.ItemRepresentation);
                    builder.ListField(out StandardMeshes, Strings.StandardMeshes, MeshSettingsStrings.StandardMeshes_help, GetItemRepresentationOptions());
                    builder.ListField(out SpecialMeshes, Strings.StockMeshes, MeshSettingsStrings.StockMeshes_help, GetItemRepresentationOptions());
                }

                /// <summary>
                /// Each entry carries a label, a preview image and the pair value. Tuple equality
                /// is by component, so a stored (1, 2) matches the rectangle-with-character entry.
                /// </summary>
                public static ListFieldOptions<Tuple<int, int>> GetItemRepresentationOptions()
                {
                    return new ListFieldOptions<Tuple<int, int>>() {
                        {Strings.RectangleWithCharacter, MeshSettingsImages.ItemdisplayRectLetter, new Tuple<int,int>(1, 2)},
                        {Strings.RectangleWithNumber, MeshSettingsImages.ItemdisplayRectNum, new Tuple<int,int>(1, 1)},
                        {Strings.HexagonWithCharacter, MeshSettingsImages.ItemdisplayHexLetter, new Tuple<int,int>(2, 2)},
                        {Strings.HexagonWithNumber, MeshSettingsImages.ItemdisplayHexNum, new Tuple<int,int>(2, 1)}
                        };
                }
            }

            /// <summary>
            /// Settings for designed meshes. The end-bar distance field depends on the MeshEndBar
            /// toggle through the model's ModelUpdated event.
            /// </summary>
            public class DesignedMeshesFields
            {
                public ListField<int> RuleOfWeldability;
                public TextField UnitechnikVersion;
                public NumberField ToleranceSameBars;
                public BoolField MeshEndBar;
                public NumberField MinDistanceEndBarNextToLastBar;

                public DesignedMeshesFields()
                { }

                /// <summary>
                /// Subscribes to the owning model's ModelUpdated event at the end. The builder's
                /// Model must therefore be a MeshSettingsModel; otherwise the as-cast yields null
                /// and the subscription throws a NullReferenceException.
                /// </summary>
                public DesignedMeshesFields(StrakonPropertiesModelBuilder builder)
                {
                    // The displayed unit for the end-bar distance follows the standard length unit
                    // in effect, not a fixed unit as the other fields use.
                    var displayedUnit = StrakonUnit.GetStandardLengthUnit();
                    // Decimal places are derived from the displayed unit so that the shown value
                    // keeps millimetre precision, whatever unit the standard length unit turns out
                    // to be.
                    int decimalPlacesDisplayedUnit = displayedUnit.GetDecimalPlacesForPrecisionOf(Unit.Millimeter);
                    builder.SubCategory(Strings.DesignedMeshes, Strings.DesignedMeshes);
                    builder.ListField(out RuleOfWeldability, Strings.RuleOfWeldability, MeshSettingsStrings.RuleOfWeldability_help, GetRuleOfWeldabilityOptions());
                    builder.TextField(out UnitechnikVersion, Strings.UnitechnikVersion, MeshSettingsStrings.UnitechnikVersion_help);
                    // Tolerance is stored in centimetres, with no displayed unit, range or decimal
                    // places set.
                    builder.NumberField(out ToleranceSameBars, MeshSettingsStrings.ToleranceSameBars, MeshSettingsStrings.ToleranceSameBars_help).WithUnit(Unit.Centimeter);
                    builder.BoolField(out MeshEndBar, MeshSettingsStrings.MeshEndBar, MeshSettingsStrings.MeshEndBar_help);
                    // Indented under the MeshEndBar toggle above it, which controls whether this
                    // field is enabled.
                    builder.NumberField(out MinDistanceEndBarNextToLastBar, MeshSettingsStrings.MinDistanceEndBarNextToLastBar, MeshSettingsStrings.MinDistanceEndBarNextToLastBar_help)
                        .WithUnit(Unit.Centimeter)
                        .WithDisplayedUnit(displayedUnit)
                        .WithDecimalPlaces(decimalPlacesDisplayedUnit)
                        .WithIndentation(true);
                    (builder.Model as MeshSettingsModel).ModelUpdated += OnUpdateModel;
                }

                /// <summary>
                /// Option values are the array indices of the rules returned by the host, not codes
                /// of their own. For example, three returned rules give values 0, 1 and 2, in that
                /// order. An empty array gives an empty list, and a null array would throw on
                /// Length.
                /// </summary>
                public static ListFieldOptions<int> GetRuleOfWeldabilityOptions()
                {
                    // Queried from the host every time the options are built, so the list reflects
                    // the rules available when the dialog is created.
                    string[] options = Services.Strakon.GetMeshWeldabilityRules();
                    var retval = new ListFieldOptions<int>();
                    for (int i = 0; i < options.Length; ++i)
                    {
                        retval.Add(options[i], null, i);
                    }

                    return retval;
                }

                /// <summary>
                /// Runs after every model update. The enabled state is only touched when the toggle
                /// itself reports a change, so other edits leave it as it was.
                /// </summary>
                private void OnUpdateModel(object sender, UpdateModelEventArgs e)
                {
                    if (MeshEndBar.Changed)
                    {
                        // Ties the enabled state straight to the checkbox: checking MeshEndBar
                        // enables the minimum-distance field and unchecking disables it.
                        MinDistanceEndBarNextToLastBar.Enabled = MeshEndBar.Value;
                    }
                }
            }

            /// <summary>
            /// Mandrel diameter parameters. All three fields point at the same help image.
            /// </summary>
            public class MandrelDiameterFields
            {
                public NumberField MarginalDiameter;
                public NumberField FactorForLesserDs;
                public NumberField FactorForGreaterDs;

                public MandrelDiameterFields()
                { }

                public MandrelDiameterFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.MandrelDiameter, Strings.MandrelDiameter);
                    // The limit diameter is confined to 0 to 12 and shown with one decimal place.
                    builder.NumberField(out MarginalDiameter, Strings.MandrelDiameter, MeshSettingsStrings.MarginalDiameter_help)
                        .WithRange(0.0, 12.0).WithDecimalPlaces(1)
                        .WithHelpImage(MeshSettingsImages.MeshMandrelDiameter);
                    // The factors only have a lower bound of 2; an upper bound of 1e10 leaves them
                    // open above. The same applies to the greater-diameter factor below.
                    builder.NumberField(out FactorForLesserDs, Strings.FactorForLesserDs, MeshSettingsStrings.FactorForLesserDs_help)
                        .WithRange(2.0, 1e10).WithDecimalPlaces(1)
                        .WithHelpImage(MeshSettingsImages.MeshMandrelDiameter);
                    builder.NumberField(out FactorForGreaterDs, Strings.FactorForGreaterDs, MeshSettingsStrings.FactorForGreaterDs_help)
                        .WithRange(2.0, 1e10).WithDecimalPlaces(1)
                        .WithHelpImage(MeshSettingsImages.MeshMandrelDiameter);
                }
            }

            /// <summary>
            /// Hook length settings: a formula choice plus three factors, all explained by one
            /// shared help image.
            /// </summary>
            public class HookLengthFields
            {
                public ListField<int> Calculation;
                public NumberField FactorC;
                public NumberField FactorCStirrup;
                public NumberField FactorCColumnStirrup;

                public HookLengthFields()
                { }

                public HookLengthFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.HookLength, Strings.HookLength);
                    builder.ListField(out Calculation, Strings.Calculation, MeshSettingsStrings.Calculation_help, GetCalculationOptions())
                        .WithHelpImage(MeshSettingsImages.MeshHookCalc);
                    // The hook factors must be at least 4; like the mandrel factors, their upper
                    // bound of 1e10 leaves them open above.
                    builder.NumberField(out FactorC, Strings.FactorC, MeshSettingsStrings.FactorC_help)
                        .WithRange(4.0, 1e10).WithDecimalPlaces(1)
                        .WithHelpImage(MeshSettingsImages.MeshHookCalc);
                    builder.NumberField(out FactorCStirrup, Strings.FactorCStirrup, MeshSettingsStrings.FactorCStirrup_help)
                        .WithRange(4.0, 1e10).WithDecimalPlaces(1)
                        .WithHelpImage(MeshSettingsImages.MeshHookCalc);
                    builder.NumberField(out FactorCColumnStirrup, Strings.FactorCColumnStirrup, MeshSettingsStrings.FactorCColumnStirrup_help)
                        .WithRange(4.0, 1e10).WithDecimalPlaces(1)
                        .WithHelpImage(MeshSettingsImages.MeshHookCalc);
                }

                /// <summary>
                /// Value 1 selects the formula with an added term and value 2 the plain product, in
                /// the order shown to the user.
                /// </summary>
                public static ListFieldOptions<int> GetCalculationOptions()
                {
                    return new ListFieldOptions<int>() {
                        {"c * ds + x", null, 1},
                        {"c * ds", null, 2}
                        };
                }
            }

            /// <summary>
            /// Supporters are configured through a custom field that opens a separate host dialog
            /// rather than editing a value in the grid.
            /// </summary>
            public class SupportersFields
            {
                public MeshGroupTypeField GroupType;

                public SupportersFields()
                { }

                public SupportersFields(StrakonPropertiesModelBuilder builder)
                {
                    // This overload hands back the created category, because the custom field is
                    // constructed directly against a category instead of through a builder method.
                    builder.SubCategory(out PropertiesCategory cat, Strings.Supporters, Strings.Supporters);
                    GroupType = new MeshGroupTypeField(cat, Strings.GroupType, MeshSettingsStrings.GroupType_help);
                }
            }

            /// <summary>
            /// Miscellaneous general options: a flag, a measurement text and a mesh definition set,
            /// each created through a builder helper.
            /// </summary>
            public class OtherFields
            {
                public BoolField CubeMeshReal;
                public StrakonMeasurementTextField MeasurementText;
                public StrakonMeshDefinitionSetField DefinitionSet;

                public OtherFields()
                { }

                public OtherFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.Other, Strings.Other);
                    builder.BoolField(out CubeMeshReal, MeshSettingsStrings.CubeMeshReal, MeshSettingsStrings.CubeMeshReal_help);
                    builder.StrakonMeasurementTextField(out MeasurementText, Strings.MeasurementText, MeshSettingsStrings.MeasurementText_help);
                    builder.StrakonMeshDefinitionSetField(out DefinitionSet, Strings.DefinitionSet, MeshSettingsStrings.DefinitionSet_help);
                }
            }
        }

        /// <summary>
        /// Root group for the main view. Its sub-groups are built in the constructor's order, not
        /// the order in which the fields are declared.
        /// </summary>
        public class MainViewFields
        {
            public ItemFields Item;
            public ReinforcementTextFields ReinforcementText;
            public RepresentationFields Representation;
            public EndMarkFields EndMark;
            public LabelingFields Labeling;

            public MainViewFields()
            { }

            /// <summary>
            /// Labeling is built before the end marks, so that is the order in which their
            /// subcategories appear under the main view root.
            /// </summary>
            public MainViewFields(StrakonPropertiesModelBuilder builder)
            {
                builder.RootCategory(Strings.MainView, Strings.MainView)
                    .WithHelpImage(MeshSettingsImages.RootMainview);
                Item = new ItemFields(builder);
                // The text kind picks the main view variant; the mesh representation root passes a
                // different kind to the same class.
                ReinforcementText = new ReinforcementTextFields(builder, ReinforcementTextKind.MeshMainView);
                Representation = new RepresentationFields(builder);
                Labeling = new LabelingFields(builder);
                EndMark = new EndMarkFields(builder);
            }

            /// <summary>
            /// Main view drawing settings. The FullSize options come from the base model's shared
            /// helper.
            /// </summary>
            public class RepresentationFields
            {
                public StrakonPenField PenMeshRepresentation;
                public StrakonLineTypeField LineTypeMeshRepresentation;
                public ListField<int> FullSize;
                public BoolField RebarDashed;

                public RepresentationFields()
                { }

                public RepresentationFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.Representation, Strings.Representation);
                    builder.StrakonPenField(out PenMeshRepresentation, Strings.PenMeshRepresentation, MeshSettingsStrings.PenMeshRepresentation_help);
                    builder.StrakonLineTypeField(out LineTypeMeshRepresentation, Strings.LineTypeMeshRepresentation, MeshSettingsStrings.LineTypeMeshRepresentation_help);
                    builder.ListField(out FullSize, Strings.FullSize, MeshSettingsStrings.FullSize_help, GetRepresentationOptions());
                    builder.BoolField(out RebarDashed, Strings.RebarDashed, MeshSettingsStrings.RebarDashed_help);
                }
            }

            /// <summary>
            /// Extends the base labeling fields with a label line length and an overhang. The
            /// style, pens, slash, circle and arrow fields are inherited and assigned here.
            /// </summary>
            public class LabelingFields : AbstractLabelingFields
            {
                public NumberField LabelLineLength;
                public NumberField Overhang;

                public LabelingFields()
                { }

                /// <summary>
                /// Every numeric field below shares the same pattern: 0 to 99.9, one decimal place,
                /// stored in centimetres and displayed in millimetres. Each points at one labeling
                /// help image, using the reference letters A to E to mark its dimension.
                /// </summary>
                public LabelingFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.Labeling, Strings.Labeling);
                    builder.ListField(out LabelStyle, Strings.LabelStyle, MeshSettingsStrings.Labeling_LabelStyle_help, GetLabelStyleOptions());
                    builder.StrakonPenField(out PenLabelLine, Strings.PenLabelLine, MeshSettingsStrings.PenLabelLine_help);
                    builder.StrakonPenField(out PenDimensionTerminator, Strings.PenDimensionTerminator, MeshSettingsStrings.PenDimensionTerminator_help);
                    builder.NumberField(out LabelLineLength, Strings.LabelLineLength, MeshSettingsStrings.LabelLineLength_help).WithRange(0.0, 99.9).WithDecimalPlaces(1).WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter)
                        .WithHelpImage(ReinforcementSettingsImages.MvLabeling).WithImageRef("A");
                    builder.NumberField(out Overhang, Strings.Overhang, MeshSettingsStrings.Overhang_help).WithRange(0.0, 99.9).WithDecimalPlaces(1).WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter)
                        .WithHelpImage(ReinforcementSettingsImages.MvLabeling).WithImageRef("B");
                    builder.NumberField(out SlashLength, Strings.SlashLength, MeshSettingsStrings.SlashLength_help).WithRange(0.0, 99.9).WithDecimalPlaces(1).WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter)
                        .WithHelpImage(ReinforcementSettingsImages.MvLabeling).WithImageRef("C");
                    builder.NumberField(out CircleDiameter, Strings.CircleDiameter, MeshSettingsStrings.CircleDiameter_help).WithRange(0.0, 99.9).WithDecimalPlaces(1).WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter)
                        .WithHelpImage(ReinforcementSettingsImages.MvLabeling).WithImageRef("D");
                    builder.NumberField(out ArrowHeadLength, Strings.ArrowHeadLength, MeshSettingsStrings.ArrowHeadLength_help).WithRange(0.0, 99.9).WithDecimalPlaces(1).WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter)
                        .WithHelpImage(ReinforcementSettingsImages.MvLabeling).WithImageRef("E");
                }
            }

            /// <summary>
            /// End mark settings for bar origin, bar end, and a shared group of tick and triangle
            /// sizes.
            /// </summary>
            public class EndMarkFields : AbstractEndMarkFields
            {
                public BarFields BarOrigin;
                public BarFields BarEnd;
                public SizeTickTriangleFields SizeTickTriangle;

                public EndMarkFields()
                { }

                /// <summary>
                /// Each group of bar fields is preceded by its own sub-subcategory, so the
                /// ListField and other fields created inside BarFields land under the right
                /// heading.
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

                /// <summary>
                /// One class serves both bar ends; the bar type chosen only changes which help
                /// texts are attached.
                /// </summary>
                public class BarFields : AbstractBarFields
                {
                    public BarFields()
                    { }

                    public BarFields(StrakonPropertiesModelBuilder builder, BarTypes barType)
                    {
                        // Help texts default to empty, so a bar type the switch does not handle
                        // still builds all five fields, just without help.
                        string endStyleHelp = string.Empty;
                        string penHelp = string.Empty;
                        string tickLineTypeHelp = string.Empty;
                        string tickAngleHelp = string.Empty;
                        string triangleFillingHelp = string.Empty;

                        switch (barType)
                        {
                            case BarTypes.BarOrigin:
                                endStyleHelp = MeshSettingsStrings.BarOrigin_EndStyle_help;
                                penHelp = MeshSettingsStrings.BarOrigin_Pen_help;
                                tickLineTypeHelp = MeshSettingsStrings.BarOrigin_TickLineType_help;
                                tickAngleHelp = MeshSettingsStrings.BarOrigin_TickAngle_help;
                                triangleFillingHelp = MeshSettingsStrings.BarOrigin_TriangleFilling_help;
                                break;
                            case BarTypes.BarEnd:
                                endStyleHelp = MeshSettingsStrings.BarEnd_EndStyle_help;
                                penHelp = MeshSettingsStrings.BarEnd_Pen_help;
                                tickLineTypeHelp = MeshSettingsStrings.BarEnd_TickLineType_help;
                                tickAngleHelp = MeshSettingsStrings.BarEnd_TickAngle_help;
                                triangleFillingHelp = MeshSettingsStrings.BarEnd_TriangleFilling_help;
                                break;
                        }
                        // The fields are inherited from the abstract base and created in the same
                        // order for both bar types.
                        builder.ListField(out EndStyle, Strings.EndStyle, endStyleHelp, GetEndStyleOptions());
                        builder.StrakonPenField(out Pen, Strings.Pen, penHelp);
                        builder.StrakonLineTypeField(out TickLineType, Strings.TickLineType, tickLineTypeHelp);
                        // The tick angle has no unit, range or decimal places set, unlike the size
                        // fields.
                        builder.NumberField(out TickAngle, Strings.TickAngle, tickAngleHelp);
                        builder.BoolField(out TriangleFilling, Strings.TriangleFilling, triangleFillingHelp);
                    }

                    /// <summary>
                    /// Values 1 to 3 map to tick, triangle and none, each with a preview image.
                    /// </summary>
                    public static ListFieldOptions<int> GetEndStyleOptions()
                    {
                        return new ListFieldOptions<int>() {
                            {Strings.Tick, MeshSettingsImages.EndmarkTick, 1},
                            {Strings.Triangle, MeshSettingsImages.EndmarkTriangle, 2},
                            {Strings.None, MeshSettingsImages.EndmarkNone, 3}
                            };
                    }
                }

                /// <summary>
                /// Tick and triangle sizes share the end mark help image, using reference letters A
                /// and B.
                /// </summary>
                public class SizeTickTriangleFields : AbstractSizeTickTriangleFields
                {
                    public SizeTickTriangleFields()
                    { }

                    public SizeTickTriangleFields(StrakonPropertiesModelBuilder builder)
                    {
                        // Same bounds and units as the labeling sizes: 0 to 99.9, one decimal
                        // place, centimetres stored, millimetres shown.
                        builder.NumberField(out TickLength, Strings.TickLength, MeshSettingsStrings.TickLength_help).WithRange(0.0, 99.9).WithDecimalPlaces(1).WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter)
                        .WithHelpImage(MeshSettingsImages.EndmarkLength).WithImageRef("A");
                        builder.NumberField(out TriangleLength, Strings.TriangleLength, MeshSettingsStrings.TriangleLength_help).WithRange(0.0, 99.9).WithDecimalPlaces(1).WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter)
                        .WithHelpImage(MeshSettingsImages.EndmarkLength).WithImageRef("B");
                    }
                }
            }
        }

        /// <summary>
        /// Root group for the count view. It declares its own nested Item, text, representation and
        /// other groups, which hide the outer types of the same names inside this class.
        /// </summary>
        public class CountViewFields
        {
            public ItemFields Item;
            public ReinforcementTextFields ReinforcementText;
            public DimensionTextFields DimensionText;
            public AdditionalTextFields AdditionalText;
            public RepresentationFields Representation;
            public LayingBAELFields LayingBAEL;
            public OtherFields Other;

            public CountViewFields()
            { }

            public CountViewFields(StrakonPropertiesModelBuilder builder)
            {
                builder.RootCategory(Strings.CountView, Strings.CountView)
                    .WithHelpImage(MeshSettingsImages.RootCountview);
                Item = new ItemFields(builder);
                // This resolves to the nested count view ReinforcementTextFields, which takes only
                // the builder and has no text kind, text or angle.
                ReinforcementText = new ReinforcementTextFields(builder);
                DimensionText = new DimensionTextFields(builder);
                AdditionalText = new AdditionalTextFields(builder);
                Representation = new RepresentationFields(builder);
                LayingBAEL = new LayingBAELFields(builder);
                Other = new OtherFields(builder);
            }

            /// <summary>
            /// Count view item marker: unlike the outer ItemFields, the number uses a text pen set
            /// with a font, and the rectangle size is limited to 99.9 with one decimal place.
            /// </summary>
            public class ItemFields
            {
                public StrakonPenField ItemRectanglePen;
                public NumberField ItemRectangleDimensions;
                public StrakonTextPenSet ItemNumber;

                public ItemFields()
                { }

                public ItemFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.Item, Strings.Item);
                    builder.StrakonPenField(out ItemRectanglePen, Strings.PenItemRectangle, MeshSettingsStrings.PenItemRectangle_help);
                    builder.NumberField(out ItemRectangleDimensions, Strings.DimensionsItemRectangle, MeshSettingsStrings.DimensionsItemRectangle_help)
                        .WithDisplayedUnit(Unit.Millimeter)
                        .WithUnit(Unit.Centimeter)
                        .WithRange(0.0, 99.9)
                        .WithDecimalPlaces(1);
                    builder.StrakonTextPenSet(out ItemNumber, Strings.FontItemNumber, MeshSettingsStrings.FontItemNumber_help, Strings.PenItemNumber, MeshSettingsStrings.PenItemNumber_help, Strings.HeightItemNumber, MeshSettingsStrings.HeightItemNumber_help, Unit.Centimeter);
                    // Only the height sub-field gets two decimal places and the 0 to 99.9 range.
                    ItemNumber.Height.WithDecimalPlaces(2).WithRange(0.0, 99.9);
                }
            }

            /// <summary>
            /// Count view reinforcement text only sets the font, pen and height. No range is
            /// applied to its height, unlike the other count view text pen sets.
            /// </summary>
            public class ReinforcementTextFields : AbstractReinforcementTextFields
            {
                public ReinforcementTextFields() { }

                public ReinforcementTextFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.ReinforcementText, Strings.ReinforcementText);
                    builder.StrakonTextPenSet(out PenSet, Strings.Font, MeshSettingsStrings.ReinforcementText_Font_help, Strings.Pen, MeshSettingsStrings.ReinforcementText_Pen_help, Strings.Height, MeshSettingsStrings.ReinforcementText_Height_help, Unit.Centimeter);
                }
            }

            /// <summary>
            /// Font, pen and height for dimension texts, with the height limited to 0 to 99.9 with
            /// two decimal places.
            /// </summary>
            public class DimensionTextFields
            {
                public StrakonTextPenSet PenSet;

                public DimensionTextFields()
                { }

                public DimensionTextFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.DimensionText, Strings.DimensionText);
                    builder.StrakonTextPenSet(out PenSet, Strings.Font, MeshSettingsStrings.DimensionText_Font_help, Strings.Pen, MeshSettingsStrings.DimensionText_Pen_help, Strings.Height, MeshSettingsStrings.DimensionText_Height_help, Unit.Centimeter);
                    PenSet.Height.WithDecimalPlaces(2).WithRange(0.0, 99.9);
                }
            }

            /// <summary>
            /// Same structure as the dimension text group, with its own help strings.
            /// </summary>
            public class AdditionalTextFields
            {
                public StrakonTextPenSet PenSet;

                public AdditionalTextFields()
                { }

                public AdditionalTextFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.AdditionalText, Strings.AdditionalText);
                    builder.StrakonTextPenSet(out PenSet, Strings.Font, MeshSettingsStrings.AdditionalText_Font_help, Strings.Pen, MeshSettingsStrings.AdditionalText_Pen_help, Strings.Height, MeshSettingsStrings.AdditionalText_Height_help, Unit.Centimeter);
                    PenSet.Height.WithDecimalPlaces(2).WithRange(0.0, 99.9);
                }
            }

            /// <summary>
            /// Pens and line types for the mesh outline, diagonal, longitudinal wires and
            /// transverse wires. None of them has extra constraints.
            /// </summary>
            public class RepresentationFields
            {
                public StrakonPenField PenMeshRepresentation;
                public StrakonLineTypeField LineTypeMeshRepresentation;
                public StrakonPenField PenMeshDiagonal;
                public StrakonPenField PenLongitudinalWires;
                public StrakonLineTypeField LineTypeLongitudinalWires;
                public StrakonPenField PenTransverseWire;

                public RepresentationFields()
                { }

                public RepresentationFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.Representation, Strings.Representation);
                    builder.StrakonPenField(out PenMeshRepresentation, Strings.PenMeshRepresentation, MeshSettingsStrings.PenMeshRepresentation_help);
                    builder.StrakonLineTypeField(out LineTypeMeshRepresentation, Strings.LineTypeMeshRepresentation, MeshSettingsStrings.LineTypeMeshRepresentation_help);
                    builder.StrakonPenField(out PenMeshDiagonal, Strings.PenMeshDiagonal, MeshSettingsStrings.PenMeshDiagonal_help);
                    builder.StrakonPenField(out PenLongitudinalWires, Strings.PenLongitudinalWires, MeshSettingsStrings.PenLongitudinalWires_help);
                    builder.StrakonLineTypeField(out LineTypeLongitudinalWires, Strings.LineTypeLongitudinalWires, MeshSettingsStrings.LineTypeLongitudinalWires_help);
                    builder.StrakonPenField(out PenTransverseWire, Strings.PenTransverseWire, MeshSettingsStrings.PenTransverseWire_help);
                }
            }

            /// <summary>
            /// Separate pens and line types for the greater and lesser cross-section entries, plus
            /// item and dimension text pen sets, whose heights are both limited to 0 to 99.9 with
            /// two decimal places.
            /// </summary>
            public class LayingBAELFields
            {
                public StrakonPenField PenGreaterAs;
                public StrakonLineTypeField LineTypeForGreaterAs;
                public StrakonPenField PenLesserAs;
                public StrakonLineTypeField LineTypeForLesserAs;
                public StrakonTextPenSet ItemText;
                public StrakonTextPenSet DimensionText;

                public LayingBAELFields()
                { }

                public LayingBAELFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.LayingBAEL, Strings.LayingBAEL);
                    builder.StrakonPenField(out PenGreaterAs, Strings.PenGreaterAs, MeshSettingsStrings.PenGreaterAs_help);
                    builder.StrakonLineTypeField(out LineTypeForGreaterAs, Strings.LineTypeForGreaterAs, MeshSettingsStrings.LineTypeForGreaterAs_help);
                    builder.StrakonPenField(out PenLesserAs, Strings.PenLesserAs, MeshSettingsStrings.PenLesserAs_help);
                    builder.StrakonLineTypeField(out LineTypeForLesserAs, Strings.LineTypeForLesserAs, MeshSettingsStrings.LineTypeForLesserAs_help);
                    builder.StrakonTextPenSet(out ItemText, Strings.FontItemText, MeshSettingsStrings.FontItemText_help, Strings.PenItemText, MeshSettingsStrings.PenItemText_help, Strings.HeightItemText, MeshSettingsStrings.HeightItemText_help, Unit.Centimeter);
                    ItemText.Height.WithDecimalPlaces(2).WithRange(0.0, 99.9);
                    builder.StrakonTextPenSet(out DimensionText, Strings.FontDimensionText, MeshSettingsStrings.FontDimensionText_help, Strings.PenDimensionText, MeshSettingsStrings.PenDimensionText_help, Strings.HeightDimensionText, MeshSettingsStrings.HeightDimensionText_help, Unit.Centimeter);
                    DimensionText.Height.WithDecimalPlaces(2).WithRange(0.0, 99.9);
                }
            }

            /// <summary>
            /// Count view options. RepresentationKind explains its choices through a help image.
            /// </summary>
            public class OtherFields
            {
                public NumberField LayingRule;
                public ListField<int> RepresentationKind;
                public NumberField LimitValue;

                public OtherFields()
                { }

                public OtherFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.Other, Strings.Other);
                    // Zero decimal places with an increment of 1 makes the value step through
                    // whole numbers from 0 to 10.
                    builder.NumberField(out LayingRule, Strings.LayingRule, MeshSettingsStrings.CountView_Other_LayingRule_help).WithDecimalPlaces(0).WithRange(0.0, 10.0).WithIncrement(1.0);
                    builder.ListField(out RepresentationKind, Strings.RepresentationKind, MeshSettingsStrings.CountView_Other_RepresentationKind_help, GetRepresentationKindOptions())
                        .WithHelpImage(MeshSettingsImages.CvRepresentationKind);
                    // The limit value is stored in centimetres, with one decimal place, from 0 to
                    // 9999.9.
                    builder.NumberField(out LimitValue, Strings.LimitValue, MeshSettingsStrings.CountView_Other_LimitValue_help).WithDecimalPlaces(1).WithRange(0.0, 9999.9).WithUnit(Unit.Centimeter);
                }

                /// <summary>
                /// Values 1 to 4 run in list order; the fourth argument of each entry is the
                /// reference letter (A to D) into the representation kind help image.
                /// </summary>
                public static ListFieldOptions<int> GetRepresentationKindOptions()
                {
                    return new ListFieldOptions<int>() {
                        {Strings.SingleMeshes, null, 1, "A"},
                        {Strings.Din1356A423a, null, 2, "B"},
                        {Strings.Din1356A423b, null, 3, "C"},
                        {Strings.BaelLaying, null, 4, "D"}
                        };
                }
            }
        }

        /// <summary>
        /// Root group for the mesh representation. It reuses the outer ItemFields and the extended
        /// ReinforcementTextFields, and adds its own representation and text-of-legs groups.
        /// </summary>
        public class MeshRepresentationFields
        {
            public ItemFields Item;
            public ReinforcementTextFields ReinforcementText;
            public RepresentationFields Representation;
            public TextOfLegsFields TextOfLegs;

            public MeshRepresentationFields()
            { }

            public MeshRepresentationFields(StrakonPropertiesModelBuilder builder)
            {
                builder.RootCategory(Strings.MeshRepresentation, Strings.MeshRepresentation)
                    .WithHelpImage(MeshSettingsImages.RootRepresentation);
                Item = new ItemFields(builder);
                // Passes the mesh representation text kind. UpdateModel reloads this text from a
                // settings key that differs from the main view's.
                ReinforcementText = new ReinforcementTextFields(builder, ReinforcementTextKind.MeshRepresentation);
                Representation = new RepresentationFields(builder);
                TextOfLegs = new TextOfLegsFields(builder);
            }

            /// <summary>
            /// Besides creating its fields, this group keeps the AdditionalRepresentation options
            /// consistent with the FullSize choice through the model's ModelUpdated event.
            /// </summary>
            public class RepresentationFields
            {
                public StrakonPenField PenMeshRepresentation;
                public StrakonLineTypeField LineTypeMeshRepresentation;
                public ListField<int> FullSize;
                public ListField<int> AdditionalRepresentation;
                public BoolField StandardSiaShapes;
                public NumberField DistanceBtwRebarAndTextOfLegs;
                public NumberField DistanceBtwRebarAndItemRectangle;

                public RepresentationFields()
                { }

                public RepresentationFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.Representation, Strings.Representation);
                    builder.StrakonPenField(out PenMeshRepresentation, Strings.PenMeshRepresentation, MeshSettingsStrings.PenMeshRepresentation_help);
                    builder.StrakonLineTypeField(out LineTypeMeshRepresentation, Strings.LineTypeMeshRepresentation, MeshSettingsStrings.LineTypeMeshRepresentation_help);
                    builder.ListField(out FullSize, Strings.FullSize, MeshSettingsStrings.FullSize_help, GetRepresentationOptions());
                    // Starts with the full option set, including the point variant; the options
                    // are only narrowed later, when FullSize reports a change.
                    builder.ListField(out AdditionalRepresentation, Strings.AdditionalRepresentation, MeshSettingsStrings.AdditionalRepresentation_help, GetAdditionalRepresentationOptions(true));
                    builder.BoolField(out StandardSiaShapes, Strings.StandardSiaShapes, Strings.StandardSiaShapes);
                    // Both distances are 0 to 99.9 with one decimal place, stored in centimetres
                    // and shown in millimetres, and point at the representation help image using
                    // letters A and B.
                    builder.NumberField(out DistanceBtwRebarAndTextOfLegs, Strings.DistanceBtwRebarAndTextOfLegs, MeshSettingsStrings.DistanceBtwRebarAndTextOfLegs_help).WithDecimalPlaces(1).WithRange(0.0, 99.9).WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter).WithHelpImage(MeshSettingsImages.MrRepresentation).WithImageRef("A");
                    builder.NumberField(out DistanceBtwRebarAndItemRectangle, Strings.DistanceBtwRebarAndItemRectangle, MeshSettingsStrings.DistanceBtwRebarAndItemRectangle_help).WithDecimalPlaces(1).WithRange(0.0, 99.9).WithDisplayedUnit(Unit.Millimeter).WithUnit(Unit.Centimeter).WithHelpImage(MeshSettingsImages.MrRepresentation).WithImageRef("B");
                    (builder.Model as MeshSettingsModel).ModelUpdated += OnUpdateModel;
                }

                /// <summary>
                /// Option values are not sequential: standard is 0, dashed is 1, and the optional
                /// point variant is 3, placed between them in the list. With includeRebarWithPoint
                /// false, the list holds only values 0 and 1.
                /// </summary>
                public static ListFieldOptions<int> GetAdditionalRepresentationOptions(bool includeRebarWithPoint)
                {
                    var retval = new ListFieldOptions<int>();
                    retval.Add(Strings.Standard, MeshSettingsImages.MrReprStd, 0);
                    if (includeRebarWithPoint)
                    {
                        retval.Add(Strings.RebarWithPoint, MeshSettingsImages.MrReprPoint, 3);
                    }

                    retval.Add(Strings.RebarDashed, MeshSettingsImages.MrReprDashed, 1);
                    return retval;
                }

                /// <summary>
                /// Rebuilds the options only when FullSize changed during the update. Any FullSize
                /// value other than 1 brings back the point variant.
                /// </summary>
                private void OnUpdateModel(object sender, UpdateModelEventArgs e)
                {
                    if (FullSize.Changed)
                    {
                        // For example, FullSize 1 gives the options {0, 1}, while FullSize 2 gives
                        // {0, 3, 1}.
                        var options = GetAdditionalRepresentationOptions(FullSize.Value != 1);
                        AdditionalRepresentation.SetOptions(options);
                        // If the current selection is no longer offered (for example 3 after
                        // switching FullSize to 1), it falls back to 0, the standard entry, which
                        // every option set contains.
                        if (!options.Exists(v => v.Value == AdditionalRepresentation.Value))
                        {
                            AdditionalRepresentation.Value = 0;
                        }
                    }
                }
            }

            /// <summary>
            /// Text settings for leg labels: font, pen and height, a unit choice from the base
            /// model's helper, and whether the dimension unit is included.
            /// </summary>
            public class TextOfLegsFields
            {
                public StrakonTextPenSet PenSet;
                public ListField<int> Units;
                public BoolField InclDimensionUnit;

                public TextOfLegsFields()
                { }

                public TextOfLegsFields(StrakonPropertiesModelBuilder builder)
                {
                    builder.SubCategory(Strings.TextOfLegs, Strings.TextOfLegs);
                    builder.StrakonTextPenSet(out PenSet, Strings.Font, MeshSettingsStrings.TextOfLegs_Font_help, Strings.Pen, MeshSettingsStrings.TextOfLegs_Pen_help, Strings.Height, MeshSettingsStrings.TextOfLegs_Height_help, Unit.Centimeter);
                    builder.ListField(out Units, Strings.Units, MeshSettingsStrings.Units_help, GetUnitsOptions2());
                    builder.BoolField(out InclDimensionUnit, Strings.InclDimensionUnit, MeshSettingsStrings.InclDimensionUnit_help);
                }
            }
        }
        #endregion

        /// <summary>
        /// Order matters: the base update runs first, then subscribers react to the update through
        /// ModelUpdated, and only then are the reinforcement texts reloaded.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            base.UpdateModel(updateReason);

            // Raises the event for the nested groups that subscribed during construction. With no
            // subscribers the null-conditional call does nothing.
            ModelUpdated?.Invoke(this, new UpdateModelEventArgs() { UpdateReason = updateReason });

            // A change to either text reloads both, so the main view and mesh representation texts
            // are always refreshed together.
            if (MainView.ReinforcementText.Text.Changed || MeshRepresentation.ReinforcementText.Text.Changed)
            {
                int err;
                // Both values are read back from the settings store under the section and keys
                // given here, replacing what the fields held. The error code returned through err
                // is not checked.
                MainView.ReinforcementText.Text.Value = Services.Settings.GetString("BEWEHRUNGSTEXTE", "HA-MATTEN", out err);
                MeshRepresentation.ReinforcementText.Text.Value = Services.Settings.GetString("BEWEHRUNGSTEXTE", "MATTEN", out err);
            }
        }

        /// <summary>
        /// Raised from UpdateModel after the base update. Subscribers are the nested groups that
        /// depend on other fields' values.
        /// </summary>
        public event EventHandler<UpdateModelEventArgs> ModelUpdated;

        #region initializations and static members

        /// <summary>
        /// Creates one builder bound to this model and passes it through all four roots in turn.
        /// The builder call order is the order of categories in the dialog.
        /// </summary>
        private void InitFields()
        {
            // The builder keeps this model as its Model, which the nested groups cast back to
            // MeshSettingsModel to subscribe to ModelUpdated.
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
            GeneralSettings = new GeneralSettingsFields(builder);
            MainView = new MainViewFields(builder);
            CountView = new CountViewFields(builder);
            MeshRepresentation = new MeshRepresentationFields(builder);
        }

        /// <summary>
        /// Opens the mesh settings dialog on a fresh model each time. Values are loaded into the
        /// model before showing, and written back only when the user confirms.
        /// </summary>
        public static DialogResult ShowDialog()
        {
            var model = new MeshSettingsModel();
            var mapper = new MeshSettingsValueMapper(model);
            // Must run after construction and before the dialog is shown, so the fields display
            // the current settings rather than their defaults.
            mapper.GetValues();
            // Shows the dialog in the pure style, titled with the mesh settings string; the last
            // argument is a fixed identifier string for this dialog.
            var retval = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, Strings.MeshSettings, "MeshSettingsDialog");
            // Cancel or any other result skips PutValues, so edits made in the dialog are
            // discarded.
            if (retval == DialogResult.OK)
            {
                mapper.PutValues();
            }
            return retval;
        }
        #endregion
        #region custom fields
        /// <summary>
        /// Custom string field whose action opens the host's mesh group type dialog instead of
        /// editing inline.
        /// </summary>
        public class MeshGroupTypeField : DialogField<string>
        {
            public MeshGroupTypeField(PropertiesCategory category, string label, string help)
            : base(category, label, help)
            { }

            /// <summary>
            /// Has an event-handler signature; the sender must be a PropertiesFieldHandler,
            /// otherwise the as-cast yields null and accessing Grid throws.
            /// </summary>
            protected override void Target(object sender, EventArgs e)
            {
                // The grid's parent form is passed along so the host dialog has an owner window.
                Form parent = (sender as PropertiesFieldHandler).Grid.ParentForm;
                // The switch object is disposed when the using block ends, even if the host dialog
                // call throws.
                using (new SwitchToOldStrakonDialog(true, parent))
                {
                    Services.Strakon.ShowMeshGroupTypeDialog();
                }
            }

            /// <summary>
            /// Left empty, so showing this field's dialog through this method does nothing; the
            /// host dialog is reached only through Target.
            /// </summary>
            public override void ShowDialog()
            { }
        }
        #endregion
    }
}
