/*
 * Builds and runs a properties dialog for a stair with two winder corners.
 * StairDoubleWindingStandardForm owns the total tread count and the trailing tread display, and
 * delegates each corner's fields to a StandardFormCorner. The constructor calls Fill to create
 * every field and then FieldValuesFromData to load them, so the fields are null until Fill has
 * run. On each model update the form splits the total treads between the corners, and each corner
 * derives its outside leg lengths and tries to resize the manual winder tread list in its own
 * StairWMStdFormData. The treads left over become the trailing treads. On OK, and when a template
 * is saved, FieldValuesToData builds fresh per-corner data from the fields plus each corner's
 * manual treads.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Geometry;
using Fensarex.StrakonInterfaces.DialogConfiguration;


using System;
using System.IO;
using System.Linq;

using Fensarex.Util;
using Fensarex.Imagery;
using Fensarex.DialogsBase;

using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using static Fensarex.StrakonInterfaces.Services;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Holds the fields of one winder corner and the corner's StairWMStdFormData, which keeps the
    /// manual winder tread list between dialog updates. Both corners use this class, and
    /// WhichCorner chooses only the captions.
    /// </summary>
    public class StandardFormCorner
    {

        /// <summary>
        /// Straight treads before this corner's winders; for the second corner the caption counts
        /// them from the first form instead of from the foot.
        /// </summary>
        public NumberField StraightStepsFromFoot;
        public NumberField WinderSteps;
        public MeasurementField InsideLengthLeg1;
        public MeasurementField InsideLengthLeg2;
        public MeasurementField OutsideLengthLeg1;
        public MeasurementField OutsideLengthLeg2;
        public MeasurementField MaxStairWidthLeg1;
        public MeasurementField MaxStairWidthLeg2;
        public MeasurementField RadiusGoingLine;
        public ListField<String> TurnDirection;
        public ListField<String> LineOfDefinition;
        /// <summary>
        /// The shown code never sets this field's value. Edits go to _data.ManualWinding, and only
        /// the field's Changed flag is raised.
        /// </summary>
        public TextWithFavoritesAndActionsField ManualTreads;
        /// <summary>
        /// Corner data handed in by the owning form. UpdateModel, FieldValuesFromData and the
        /// manual winding handler write into it, and FieldValuesToData reads its manual treads back
        /// out.
        /// </summary>
        public StairWMStdFormData _data;
        public enum WhichCorner
        {
            FirstCorner,
            SecondCorner
        }
        WhichCorner _whichCorner;
        /// <summary>
        /// Unit and precision are kept only to pass on to the manual winding dialog.
        /// </summary>
        Unit _unit;
        Unit _displayedUnit;
        int _decimalPlaces;

        public StandardFormCorner(StairWMStdFormData data, WhichCorner whichCorner, Unit unit, Unit displayedUnit, int decimalPlaces)
        {
            _data = data;
            _whichCorner = whichCorner;
            _unit = unit;
            _displayedUnit = displayedUnit;
            _decimalPlaces = decimalPlaces;
        }
        /// <summary>
        /// Assigns every field of the corner, so it must run before any member that reads or writes
        /// them; the double form's Fill calls it once per corner.
        /// </summary>
        public void Fill(StrakonPropertiesModelBuilder builder)
        {

            var caption = StairSettingsStrings.StdFormCornerCaptionFirstCorner;
            var straightStepsCaption = StairSettingsStrings.StdFormStraightStepsFromFoot;
            var straightStepsHelpText = StairSettingsStrings.StdFormStraightStepsFromFootHelp;

            // Only the caption texts differ between the corners; the fields themselves are the
            // same.
            if (_whichCorner == WhichCorner.SecondCorner)
            {
                caption = StairSettingsStrings.StdFormCornerCaptionSecondCorner;
                straightStepsCaption = StairSettingsStrings.StdFormStraightStepsFromFirstForm;
                straightStepsHelpText = StairSettingsStrings.StdFormStraightStepsFromFirstFormHelp;
            }


            var subCategory = builder.SubCategory(caption, "");

            // Whole tread counts only; UpdateModel later narrows the upper bound to the treads the
            // other corner leaves free.
            builder.NumberField(out StraightStepsFromFoot, straightStepsCaption, straightStepsHelpText)
                .WithDecimalPlaces(0)
                .WithIncrement(1)
                .WithRange(0, int.MaxValue);

            builder.NumberField(out WinderSteps, StairSettingsStrings.StdFormWinderSteps, StairSettingsStrings.StdFormWinderStepsHelp)
                .WithDecimalPlaces(0)
                .WithRange(0, int.MaxValue);

            MaxStairWidthLeg1 = subCategory.MeasurementFieldLength(
                StairSettingsStrings.StdFormMaxStairWidthLeg1,
                StairSettingsStrings.StdFormMaxStairWidthLeg1Help);

            MaxStairWidthLeg2 = subCategory.MeasurementFieldLength(
                StairSettingsStrings.StdFormMaxStairWidthLeg2,
                StairSettingsStrings.StdFormMaxStairWidthLeg2Help);

            InsideLengthLeg1 = subCategory.MeasurementFieldLength(
                StairSettingsStrings.StdFormInsideLegLength1,
                StairSettingsStrings.StdFormInsideLegLength1Help);

            InsideLengthLeg2 = subCategory.MeasurementFieldLength(
                StairSettingsStrings.StdFormInsideLegLength2,
                StairSettingsStrings.StdFormInsideLegLength2Help);

            // The outside lengths are read-only because UpdateModel derives them from the inside
            // lengths and the stair widths.
            OutsideLengthLeg1 = subCategory.MeasurementFieldLength(
                StairSettingsStrings.StdFormOutsideLegLength1,
                StairSettingsStrings.StdFormOutsideLegLength1Help);
            OutsideLengthLeg1.WithEnabled( false );


            OutsideLengthLeg2 = subCategory.MeasurementFieldLength(
                StairSettingsStrings.StdFormOutsideLegLength2,
                StairSettingsStrings.StdFormOutsideLegLength2Help);
            OutsideLengthLeg2.WithEnabled( false );

            RadiusGoingLine = subCategory.MeasurementFieldLength(
                StairSettingsStrings.StdFormRadiusGoingLine,
                StairSettingsStrings.StdFormRadiusGoingLineHelp);

            // The stored values are the strings "left" and "right"; TurnDirection.Value holds
            // these and FieldValuesToData copies them into the data.
            var optionsTurnDirection = new ListFieldOptions<String>()
            {
                new ListFieldOption<String>(StairSettingsStrings.StdFormLeft90, null, "left"),
                new ListFieldOption<String>(StairSettingsStrings.StdFormRight90, null, "right")
            };

            builder.ListField(out TurnDirection,
                StairSettingsStrings.StdFormTurnDirection,
                StairSettingsStrings.StdFormTurnDirectionHelp,
                optionsTurnDirection
                );


            // LineOfDefinition.Value holds one of these stored strings and is also handed to the
            // manual winding dialog.
            var optionsWidthDefinition = new ListFieldOptions<String>()
            {
                new ListFieldOption<String>(StairSettingsStrings.StdFormDefLeftSideRightSide, null, "leftSideRightSide"),
                new ListFieldOption<String>(StairSettingsStrings.StdFormDefLeftSideRightGoingLine, null, "leftSideRightGoing"),
                new ListFieldOption<String>(StairSettingsStrings.StdFormDefLeftGoingLineRightSide, null, "leftGoingRightSide"),
            };

            builder.ListField(out LineOfDefinition,
                StairSettingsStrings.StdFormLineOfDefinition,
                StairSettingsStrings.StdFormLineOfDefinitionHelp,
                optionsWidthDefinition);

            ManualTreads = new TextWithFavoritesAndActionsField(subCategory,
                StairSettingsStrings.StdFormManualWinding,
                StairSettingsStrings.StdFormManualWindingHelp,
                ManualWindingAction());

        }

        /// <summary>
        /// Pairs the edit icon with ManualWindingEventHandler, so the manual tread field gets an
        /// action that opens the winding dialog.
        /// </summary>
        internal ActionDescriptor ManualWindingAction()
        {
            return new ActionDescriptor(IconId12X12.i12_edit_192_192_10_62_62_139_new_255_255_255, new EventHandler(ManualWindingEventHandler));
        }

        public void ManualWindingEventHandler(object sender, EventArgs ea)
        {
            // The dialog edits the local dataCopy, which is assigned back to _data only when
            // ShowDialog returns true. The line of definition passed is the current field value,
            // not the value last stored in _data.
            var dataCopy = _data.ManualWinding;
            bool initialized = false;

            if (StairManualWindingRules.ShowDialog(ref dataCopy,
                _unit,
                _displayedUnit,
                _decimalPlaces,
                true,
                LineOfDefinition.Value,
                ref initialized))
            {
                _data.ManualWinding = dataCopy;
                // Marks the field as edited even though its value itself is not touched.
                this.ManualTreads.Changed = true;
            }



        }

        /// <summary>
        /// Loads the fields from data, then aligns _data's manual treads with data: the list is
        /// sized to data.WinderSteps and Left/Right are copied per tread. The total passed is
        /// data's own straight plus winder count. If both counts are zero, that total is 0, the
        /// resize is rejected and no treads are copied. Outside lengths are not loaded here because
        /// UpdateModel recalculates them.
        /// </summary>
        internal void FieldValuesFromData(StairWMStdFormData data)
        {
            StraightStepsFromFoot.Value = data.StraightStepsFromFoot;
            WinderSteps.Value = data.WinderSteps;

            InsideLengthLeg1.Value = data.InsideLengthLeg1;
            InsideLengthLeg2.Value = data.InsideLengthLeg2;
            MaxStairWidthLeg1.Value = data.MaxStairWidthLeg1;
            MaxStairWidthLeg2.Value = data.MaxStairWidthLeg2;
            RadiusGoingLine.Value = data.RadiusGoingLine;
            TurnDirection.Value = data.TurnDirection;
            LineOfDefinition.Value = data.LineOfDefinition;

            TransferWinderTreadData(data.WinderSteps + data.StraightStepsFromFoot, data, ref _data);

        }

        /// <summary>
        /// totalAmountTreadsAvailableForFormPlusLeading is the tread count the owning form leaves
        /// for this corner, that is, the total minus the other corner's winders.
        /// </summary>
        internal void UpdateModel(PropertiesUpdateReason updateReason, int totalAmountTreadsAvailableForFormPlusLeading)
        {
            // Each outside leg is that leg's inside length plus the other leg's stair width. For
            // example, an inside leg 1 of 1000 with a leg 2 width of 900 gives an outside leg 1 of
            // 1900.
            OutsideLengthLeg1.Value = InsideLengthLeg1.Value + MaxStairWidthLeg2.Value;
            OutsideLengthLeg2.Value = InsideLengthLeg2.Value + MaxStairWidthLeg1.Value;

            // Each count is capped on its own. Their sum is only limited on the data side, where
            // UpdateWinderTreadData shrinks the straight steps.
            WinderSteps.WithRange(0, totalAmountTreadsAvailableForFormPlusLeading);
            StraightStepsFromFoot.WithRange(0, totalAmountTreadsAvailableForFormPlusLeading);



            // Only change updates copy the fields into _data; for other reasons _data keeps its
            // last stored values, but the winder list below is still resized.
            if (updateReason.HasFlag(PropertiesUpdateReason.Change))
                FieldValuesToData(ref _data);

            UpdateWinderTreadData(Convert.ToInt32(WinderSteps.Value), totalAmountTreadsAvailableForFormPlusLeading, ref _data);

        }

        /// <summary>
        /// Checks the winder count against the total and, if it is valid, makes data consistent
        /// with it. It clamps the straight steps, stores the winder count and resizes
        /// ManualWinding.Treads to exactly amountWinderTreads entries. It returns false before
        /// touching data when there are more winders than the total, the total is zero or less, or
        /// the winder count is negative.
        /// </summary>
        static public bool UpdateWinderTreadData(int amountWinderTreads, int amountTotalTreads, ref StairWMStdFormData data)
        {

            if (amountWinderTreads > amountTotalTreads)
            {
                var errorMessage = StairSettingsStrings.StdFormErrTooManyWinderTreads;
                return false;
            }


            if (amountTotalTreads <= 0 || amountWinderTreads < 0)
            {
                var errorMessage = StairSettingsStrings.StdFormErrNotEnoughTreads;
                return false;
            }

            // Keeps straight plus winder treads within the total by shrinking the straight steps.
            // For example, a total of 10 with 4 winders and 8 straight steps gives 6 straight
            // steps.
            if (amountWinderTreads + data.StraightStepsFromFoot > amountTotalTreads)
            {
                data.StraightStepsFromFoot = amountTotalTreads - amountWinderTreads;
            }

            data.WinderSteps = amountWinderTreads;

            // The resize works on a list from ToList and is then assigned back, so it takes effect
            // through the Treads setter.
            var dataWinderTreads = data.ManualWinding.Treads.ToList();

            // Growing appends default treads and shrinking drops treads from the end, so existing
            // treads keep their index. For example, 3 treads with 5 winders appends 2, and 5
            // treads with 3 winders removes indices 3 and 4.
            while (amountWinderTreads > dataWinderTreads.Count)
            {
                dataWinderTreads.Add(new StairWindingMethodManualTreadData());
            }

            if (amountWinderTreads < dataWinderTreads.Count)
            {
                dataWinderTreads.RemoveRange(amountWinderTreads, dataWinderTreads.Count - amountWinderTreads);
            }

            data.ManualWinding.Treads = dataWinderTreads;

            return true;
        }

        /// <summary>
        /// Resizes targetData's treads to sourceData.WinderSteps through UpdateWinderTreadData,
        /// then copies Left and Right for each index the source list actually has. Target treads
        /// beyond the source list keep their earlier or default values. It returns false, copying
        /// nothing, when the resize is rejected.
        /// </summary>
        public static bool TransferWinderTreadData(int amountTotalTreads, StairWMStdFormData sourceData, ref StairWMStdFormData targetData)
        {
            if (UpdateWinderTreadData(sourceData.WinderSteps, amountTotalTreads, ref targetData))
            {
                for (int i = 0; i < sourceData.WinderSteps; i++)
                {
                    if (i < sourceData.ManualWinding.Treads.Count)
                    {
                        targetData.ManualWinding.Treads[i].Left = sourceData.ManualWinding.Treads[i].Left;
                        targetData.ManualWinding.Treads[i].Right = sourceData.ManualWinding.Treads[i].Right;
                    }
                }



                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes the fields into data, then brings in the manual treads from this corner's _data.
        /// The number of treads copied follows _data.WinderSteps, while the total they are checked
        /// against comes from the counts just written to data.
        /// </summary>
        internal void FieldValuesToData(ref StairWMStdFormData data)
        {
            data.StraightStepsFromFoot = Convert.ToInt32(StraightStepsFromFoot.Value);
            data.WinderSteps = Convert.ToInt32(WinderSteps.Value);

            data.InsideLengthLeg1 = InsideLengthLeg1.Value;
            data.InsideLengthLeg2 = InsideLengthLeg2.Value;
            data.MaxStairWidthLeg1 = MaxStairWidthLeg1.Value;
            data.MaxStairWidthLeg2 = MaxStairWidthLeg2.Value;
            data.RadiusGoingLine = RadiusGoingLine.Value;
            data.TurnDirection = TurnDirection.Value;
            data.LineOfDefinition = LineOfDefinition.Value;


            TransferWinderTreadData(data.StraightStepsFromFoot + data.WinderSteps, _data, ref data);

        }
    }



    /// <summary>
    /// Properties model for the two-corner form. It keeps the overall tread count, gives each
    /// corner the share of treads it may use and shows the rest as trailing treads.
    /// </summary>
    public class StairDoubleWindingStandardForm : StrakonPropertiesModel
    {
        /// <summary>
        /// Display-only; UpdateModel recomputes it from the total and both corners' straight and
        /// winder counts.
        /// </summary>
        public NumberField AmountTrailingTreads;
        /// <summary>
        /// Display-only; the constructor sets it from its argument, and every UpdateModel uses it
        /// as the total.
        /// </summary>
        public NumberField TotalAmountTreads;
        public StandardFormCorner _firstCorner;
        public StandardFormCorner _secondCorner;


        Unit _unit;
        Unit _displayedUnit;
        int _decimalPlaces;
        PropertiesCategory _rootCategory;
        StairWMStdDoubleFormData _data;
        /// <summary>
        /// Set after a template is loaded so that CreateReplacementModel returns this model once.
        /// </summary>
        bool _allowReturnReplacement;


        /// <summary>
        /// The order matters: the corners must exist before Fill adds their fields, and Fill must
        /// run before FieldValuesFromData assigns values. TotalAmountTreads is set last, from the
        /// argument rather than from data.
        /// </summary>
        public StairDoubleWindingStandardForm(StairWMStdDoubleFormData data, Unit unit, Unit displayedUnit, int decimalPlaces, int totalAmountTreads)
        {

            _unit = unit;
            _displayedUnit = displayedUnit;
            _decimalPlaces = decimalPlaces;
            _allowReturnReplacement = false;
            _data = data;
            _firstCorner = new StandardFormCorner(data.FirstForm, StandardFormCorner.WhichCorner.FirstCorner, _unit, _displayedUnit, _decimalPlaces);
            _secondCorner = new StandardFormCorner(data.SecondForm, StandardFormCorner.WhichCorner.SecondCorner, _unit, _displayedUnit, _decimalPlaces);
            var builder = new StrakonPropertiesModelBuilder(this);
            Fill(builder);
            FieldValuesFromData(data);
            TotalAmountTreads.Value = totalAmountTreads;

        }

        protected override void InitializeRootActionGroups()
        {
            base.InitializeRootActionGroups();

            // The left group offers opening a template and saving as; no action is passed for the
            // third slot.
            RootActionsGroup1 = StandardLeftGroup(
                PropertiesModel.LeftGroupType.Open,
                ActionOpenTemplate,
                null,
                ActionSaveAs
                );

        }

        private string InitialFileName()
        {
            return StairSettingsStrings.StdDoubleFormInitialFileName;
        }

        /// <summary>
        /// The stf2 extension is used both for the suggested file name and for the templates that
        /// are saved.
        /// </summary>
        private string FileExtension()
        {
            return @"stf2";
        }

        /// <summary>
        /// Saves the current field values as a template. The data is built from the fields,
        /// including each corner's manual treads, rather than taken from the data passed in at
        /// construction.
        /// </summary>
        public void ActionSaveAs()
        {
            var data = new StairWMStdDoubleFormData();

            FieldValuesToData(ref data);

            // The localized default name gets the template extension, so a name X becomes X.stf2,
            // and Path.GetFileName drops any folder part.
            var initialFileName = Path.GetFileName(Path.ChangeExtension(InitialFileName(), FileExtension()));
            var initialPath = Fensarex.StrakonInterfaces.Services.Strakon.GetDirectory(Path.Combine("elements-construction", "stairs", initialFileName), 3, false, false);

            // Creates the folder of the suggested path so the save dialog can start there.
            Directory.CreateDirectory(Path.GetDirectoryName(initialPath));

            if (FileDialogUtils.ShowSaveFileDialog(StairSettingsStrings.StdFormFileFilter, ref initialPath, true))
            {
                Stairs.WriteStairStdDoubleFormData(ref data, initialPath);
            }


        }

        /// <summary>
        /// Shows the open dialog until a file reads successfully or the user cancels. When a read
        /// fails, an error is shown and the dialog opens again so the user can pick another file.
        /// </summary>
        public void ActionOpenTemplate()
        {
            var initialFileName = Path.GetFileName(Path.ChangeExtension(InitialFileName(), FileExtension()));
            var initialPath = Fensarex.StrakonInterfaces.Services.Strakon.GetDirectory(Path.Combine("elements-construction", "stairs"), 3, true, false);

            Directory.CreateDirectory(Path.GetDirectoryName(initialPath));

            while (FileDialogUtils.ShowOpenFileDialog(
                StairSettingsStrings.OpenTemplate,
                ref initialPath,
                StairSettingsStrings.StdFormFileFilter))
            {
                var data = new StairWMStdDoubleFormData();

                if (Stairs.ReadStairStdDoubleFormData(ref data, initialPath))
                {
                    FieldValuesFromData(data);
                    // Lets CreateReplacementModel hand this model back once after the fields were
                    // reloaded.
                    _allowReturnReplacement = true;
                    return;
                }
                else
                {
                    MessageBox.Show(StairSettingsStrings.ErrorReadingData);
                    continue;
                }

            }

        }



        /// <summary>
        /// Adds the root category with the read-only total, then both corners' fields.
        /// CloseSubCategory runs before the read-only trailing tread count is added.
        /// </summary>
        private void Fill(StrakonPropertiesModelBuilder builder)
        {
            var dialogTitle = StairSettingsStrings.WindingMethodStandardForm;

            {
                var dialogDescription = StairSettingsStrings.WindingMethodStandardFormHelp;

                _rootCategory = builder.RootCategory(dialogTitle, dialogDescription);
                builder.NumberField(out TotalAmountTreads,
                   StairSettingsStrings.StdFormTotalAmountTreads,
                   StairSettingsStrings.StdFormTotalAmountTreadsHelp)
                    .WithEnabled( false );

                _firstCorner.Fill(builder);
                _secondCorner.Fill(builder);

                builder.CloseSubCategory();

                builder.NumberField(out AmountTrailingTreads,
                    StairSettingsStrings.StdFormAmountTrailingTreads,
                    StairSettingsStrings.StdFormAmountTrailingTreadsHelp)
                    .WithEnabled(false);
            }

        }



        /// <summary>
        /// Shows the form for data. Only when the user confirms with OK does FieldValuesToData
        /// replace data.FirstForm and data.SecondForm with data rebuilt from the fields; on cancel
        /// it is not called.
        /// </summary>
        public static bool ShowDialog(ref StairWMStdDoubleFormData data, Unit unit, Unit displayedUnit, int decimalPlaces, int totalAmountTreads)
        {

            var model = new StairDoubleWindingStandardForm(data, unit, displayedUnit, decimalPlaces, totalAmountTreads);

            bool res = StrakonPropertiesDialog.ShowDialog(
                PropertiesDialogStyle.Pure,
                model,
                StairSettingsStrings.StdFormTitle,
                "FlexStairDoubleWindingStandardFormDialog",
                false) == DialogResult.OK;

            if (res)
                model.FieldValuesToData(ref data);

            return res;

        }

        internal void FieldValuesFromData(StairWMStdDoubleFormData data)
        {
            _firstCorner.FieldValuesFromData(data.FirstForm);
            _secondCorner.FieldValuesFromData(data.SecondForm);
        }

        /// <summary>
        /// Returns this model once after a template load and clears the flag, so later calls return
        /// null until the next load.
        /// </summary>
        public override PropertiesModel CreateReplacementModel()
        {
            if (_allowReturnReplacement)
            {
                _allowReturnReplacement = false;
                return this;
            }
            else
                return null;
        }

        /// <summary>
        /// Each corner may use the treads not taken by the other corner's winders. For example, a
        /// total of 20 with 4 and 3 winders leaves 13, so the first corner gets 17 and the second
        /// 16. With 2 and 5 straight steps, the trailing treads are 20 − 6 − 8 = 6.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            var totalAmountTreads = Convert.ToInt32(TotalAmountTreads.Value);
            var winderSteps1 = Convert.ToInt32(_firstCorner.WinderSteps.Value);
            var winderSteps2 = Convert.ToInt32(_secondCorner.WinderSteps.Value);

            var remainingTreadsForForm = totalAmountTreads - winderSteps1 - winderSteps2;


            _firstCorner.UpdateModel(updateReason, remainingTreadsForForm + winderSteps1);
            _secondCorner.UpdateModel(updateReason, remainingTreadsForForm + winderSteps2);


            // These are read after the corners' updates and hold straight plus winder treads per
            // corner, despite the names.
            var straightSteps1 = Convert.ToInt32(_firstCorner.StraightStepsFromFoot.Value) + Convert.ToInt32(_firstCorner.WinderSteps.Value);
            var straightSteps2 = Convert.ToInt32(_secondCorner.StraightStepsFromFoot.Value) + Convert.ToInt32(_secondCorner.WinderSteps.Value);



            var remainingTreadsForTrailing = totalAmountTreads - straightSteps1 - straightSteps2;

            AmountTrailingTreads.Value = remainingTreadsForTrailing;
        }

        /// <summary>
        /// Does the same resizing as StandardFormCorner.UpdateWinderTreadData, but only rejects
        /// more winders than the total. It does not check for a zero or negative total or a
        /// negative winder count.
        /// </summary>
        public static bool UpdateWinderTreadData(int amountWinderTreads, int amountTotalTreads, ref StairWMStdFormData data)
        {

            if (amountWinderTreads > amountTotalTreads)
            {
                var errorMessage = StairSettingsStrings.StdFormErrTooManyWinderTreads;
                return false;
            }


            if (amountWinderTreads + data.StraightStepsFromFoot > amountTotalTreads)
            {
                data.StraightStepsFromFoot = amountTotalTreads - amountWinderTreads;
            }

            data.WinderSteps = amountWinderTreads;

            var dataWinderTreads = data.ManualWinding.Treads.ToList();

            while (amountWinderTreads > dataWinderTreads.Count)
            {
                dataWinderTreads.Add(new StairWindingMethodManualTreadData());
            }

            if (amountWinderTreads < dataWinderTreads.Count)
            {
                dataWinderTreads.RemoveRange(amountWinderTreads, dataWinderTreads.Count - amountWinderTreads);
            }

            data.ManualWinding.Treads = dataWinderTreads;

            return true;
        }



        /// <summary>
        /// Calls this class's own UpdateWinderTreadData, then copies Left and Right per tread the
        /// same way the corner's version does.
        /// </summary>
        public static bool TransferWinderTreadData(int amountTotalTreads, StairWMStdFormData sourceData, ref StairWMStdFormData targetData)
        {
            if (UpdateWinderTreadData(sourceData.WinderSteps, amountTotalTreads, ref targetData))
            {
                for (int i = 0; i < sourceData.WinderSteps; i++)
                {
                    if (i < sourceData.ManualWinding.Treads.Count)
                    {
                        targetData.ManualWinding.Treads[i].Left = sourceData.ManualWinding.Treads[i].Left;
                        targetData.ManualWinding.Treads[i].Right = sourceData.ManualWinding.Treads[i].Right;
                    }
                }



                return true;
            }

            return false;
        }


        /// <summary>
        /// Copies every scalar corner value, then the manual treads. The total for the tread check
        /// is the source's straight plus winder count, so the result is false only when that resize
        /// is rejected.
        /// </summary>
        public static bool TransferAllStdFormData(StairWMStdFormData sourceData, ref StairWMStdFormData targetData)
        {
            targetData.StraightStepsFromFoot = sourceData.StraightStepsFromFoot;
            targetData.WinderSteps = sourceData.WinderSteps;

            targetData.InsideLengthLeg1 = sourceData.InsideLengthLeg1;
            targetData.InsideLengthLeg2 = sourceData.InsideLengthLeg2;
            targetData.MaxStairWidthLeg1 = sourceData.MaxStairWidthLeg1;
            targetData.MaxStairWidthLeg2 = sourceData.MaxStairWidthLeg2;
            targetData.RadiusGoingLine = sourceData.RadiusGoingLine;
            targetData.TurnDirection = sourceData.TurnDirection;
            targetData.LineOfDefinition = sourceData.LineOfDefinition;


            return TransferWinderTreadData(sourceData.WinderSteps + sourceData.StraightStepsFromFoot, sourceData, ref targetData);
        }

        /// <summary>
        /// Fresh corner data objects are filled and then assigned, so data.FirstForm and
        /// data.SecondForm are replaced rather than updated in place.
        /// </summary>
        internal void FieldValuesToData( ref StairWMStdDoubleFormData data)
        {
            StairWMStdFormData firstFormData = new StairWMStdFormData();
            StairWMStdFormData secondFormData = new StairWMStdFormData();


            _firstCorner.FieldValuesToData(ref firstFormData);
            _secondCorner.FieldValuesToData(ref secondFormData);

            data.FirstForm = firstFormData;
            data.SecondForm = secondFormData;
        }
    }
}
