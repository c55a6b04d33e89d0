/*
 * Builds a properties-dialog model for a single-winding stair "standard form", and can save its
 * settings to a template file or load them from one. The form has fields for tread counts, leg
 * lengths, stair widths, going-line radius, turn direction and line of definition, plus a button
 * that opens a manual winding sub-dialog. ShowDialog constructs the model, which creates its
 * fields in Fill and then loads them from the passed data, and it writes the field values back
 * into that data when the dialog ends with OK. Whenever UpdateModel runs, it recomputes the two
 * disabled outside lengths and the count ranges, and it keeps the manual tread list in _data sized
 * to the winder count. The static helpers copy standard-form data between instances and resize
 * that tread list.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.DialogsBase;
using System;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.Util;
using Fensarex.Imagery;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Properties model whose fields mirror StairWMStdFormData, except the total tread count and
    /// the two outside lengths, which are not read from or written to the data.
    /// </summary>
    public class StairSingleWindingStandardForm : StrakonPropertiesModel
    {
        /// <summary>
        /// Read-only field; its value comes from the constructor argument and bounds the winder and
        /// straight step counts in UpdateModel.
        /// </summary>
        public NumberField TotalAmountTreads;
        public NumberField StraightStepsFromFoot;
        public NumberField WinderSteps;

        public MeasurementField InsideLengthLeg1;
        public MeasurementField InsideLengthLeg2;
        public MeasurementField OutsideLengthLeg1;
        public MeasurementField OutsideLengthLeg2;
        public MeasurementField MaxStairWidthLeg1;
        public MeasurementField MaxStairWidthLeg2;
        public MeasurementField RadiusGoingLine;

        ListField<string> TurnDirection;
        ListField<string> LineOfDefinition;

        TextWithFavoritesAndActionsField ManualTreads;
        /// <summary>
        /// Working data holding the manual winding treads, which have no field of their own;
        /// FieldValuesToData takes its tread Left/Right values from here.
        /// </summary>
        StairWMStdFormData _data;

        Unit _unit;
        Unit _displayedUnit;
        int _decimalPlaces;
        PropertiesCategory _rootCategory;

        /// <summary>
        /// When true, CreateReplacementModel returns this model once and then clears the flag.
        /// </summary>
        bool _allowReturnReplacement;

        /// <summary>
        /// Fill must run first because it creates the fields that FieldValuesFromData assigns to;
        /// the total tread count is set only after the data has been loaded.
        /// </summary>
        public StairSingleWindingStandardForm(StairWMStdFormData data, Unit unit, Unit displayedUnit, int decimalPlaces, int totalAmountTreads) {
            _unit = unit;
            _displayedUnit = displayedUnit;
            _decimalPlaces = decimalPlaces;
            _allowReturnReplacement = false;

            _data = data;

            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
            Fill(builder);

            FieldValuesFromData(data);
            TotalAmountTreads.Value = totalAmountTreads; // A value from outside, not stored in data.
        }

        protected override void InitializeRootActionGroups() {
            base.InitializeRootActionGroups();
            // Left action group wired to open a template and save as, with no handler for the
            // middle slot.
            RootActionsGroup1 = StandardLeftGroup(LeftGroupType.OpenSaveAs, ActionOpenTemplate, null, ActionSaveAs);
        }

        string InitialFileName() {
            return StairSettingsStrings.StdFormInitialFileName;
        }

        string FileExtension() {
            return "stf";
        }
        /// <summary>
        /// Collects the current field values and the manual treads from _data into a fresh data
        /// object, then writes it only if the save dialog is confirmed.
        /// </summary>
        public void ActionSaveAs() {
            StairWMStdFormData data = new StairWMStdFormData();
            FieldValuesToData(ref data);

            // ChangeExtension replaces any extension of the initial name with stf, so for example
            // a name "form.txt" becomes "form.stf".
            string fileName = Path.GetFileName(Path.ChangeExtension(InitialFileName(), FileExtension()));
            string path = Strakon.GetDirectory(Path.Combine("elements-construction", "stairs", fileName), 3, false, false);
            // The directory is created before the dialog opens so that the proposed path exists.
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
            if(FileDialogUtils.ShowSaveFileDialog(StairSettingsStrings.StdFormFileFilter, ref path, true)) {
                Stairs.WriteStairStdFormData(ref data, path);
            }
        }

        /// <summary>
        /// Keeps showing the open dialog after each failed read until a file loads or the user
        /// cancels; a successful load replaces all field values and the manual treads.
        /// </summary>
        public void ActionOpenTemplate() {
            string fileName = Path.GetFileName(Path.ChangeExtension(InitialFileName(), FileExtension()));
            string path = Strakon.GetDirectory(Path.Combine("elements-construction", "stairs"), 3, true, false);
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
            while(FileDialogUtils.ShowOpenFileDialog(StairSettingsStrings.OpenTemplate, ref path, StairSettingsStrings.StdFormFileFilter, 1)) {
                StairWMStdFormData data = new StairWMStdFormData();
                if(Stairs.ReadStairStdFormData(ref data, path)) {
                    FieldValuesFromData(data);
                    return;
                } else {
                    MessageBox.Show(StairSettingsStrings.ErrorReadingData);
                }
            }
        }

        /// <summary>
        /// Creates every field under one root category; the count ranges set here are later
        /// narrowed in UpdateModel.
        /// </summary>
        void Fill(StrakonPropertiesModelBuilder builder) {
            string label = StairSettingsStrings.WindingMethodStandardForm;
            _rootCategory = builder.RootCategory(label, StairSettingsStrings.WindingMethodStandardFormHelp);
            // Disabled so that the user cannot edit the total tread count.
            _ = builder.NumberField(out TotalAmountTreads, StairSettingsStrings.StdFormTotalAmountTreads, StairSettingsStrings.StdFormTotalAmountTreadsHelp).WithEnabled(false);

            // The winder and straight step counts show no decimals, so they behave as whole
            // numbers.
            _ = builder.NumberField(out StraightStepsFromFoot, StairSettingsStrings.StdFormStraightStepsFromFoot, StairSettingsStrings.StdFormStraightStepsFromFootHelp)
                .WithDecimalPlaces(0)
                .WithIncrement(1)
                .WithRange(0,double.MaxValue);
            _ = builder.NumberField(out WinderSteps, StairSettingsStrings.StdFormWinderSteps, StairSettingsStrings.StdFormWinderStepsHelp)
                .WithDecimalPlaces(0)
                .WithRange(0, double.MaxValue);
            MaxStairWidthLeg1 = _rootCategory.MeasurementFieldLength(StairSettingsStrings.StdFormMaxStairWidthLeg1, StairSettingsStrings.StdFormMaxStairWidthLeg1Help);
            MaxStairWidthLeg2 = _rootCategory.MeasurementFieldLength(StairSettingsStrings.StdFormMaxStairWidthLeg2, StairSettingsStrings.StdFormMaxStairWidthLeg2Help);
            InsideLengthLeg1 = _rootCategory.MeasurementFieldLength(StairSettingsStrings.StdFormInsideLegLength1, StairSettingsStrings.StdFormInsideLegLength1Help);
            InsideLengthLeg2 = _rootCategory.MeasurementFieldLength(StairSettingsStrings.StdFormInsideLegLength2, StairSettingsStrings.StdFormInsideLegLength2Help);
            OutsideLengthLeg1 = _rootCategory.MeasurementFieldLength(StairSettingsStrings.StdFormOutsideLegLength1, StairSettingsStrings.StdFormOutsideLegLength1Help);
            // Outside lengths are disabled because UpdateModel derives them from the inside
            // lengths and widths.
            OutsideLengthLeg1.WithEnabled(false);
            OutsideLengthLeg2 = _rootCategory.MeasurementFieldLength(StairSettingsStrings.StdFormOutsideLegLength2, StairSettingsStrings.StdFormOutsideLegLength2Help);
            OutsideLengthLeg2.WithEnabled(false);
            RadiusGoingLine = _rootCategory.MeasurementFieldLength(StairSettingsStrings.StdFormRadiusGoingLine, StairSettingsStrings.StdFormRadiusGoingLineHelp);

            // The third argument of each option ("left", "right") is the value stored in
            // TurnDirection and in the data.
            var turnDirectionOptions = new ListFieldOptions<string>{
                new ListFieldOption<string>(StairSettingsStrings.StdFormLeft90, null, "left"),
                new ListFieldOption<string>(StairSettingsStrings.StdFormRight90, null, "right")
            };
            builder.ListField(out TurnDirection, StairSettingsStrings.StdFormTurnDirection, StairSettingsStrings.StdFormTurnDirectionHelp, turnDirectionOptions);
            var lineOfDefinitionOptions = new ListFieldOptions<string>{
                new ListFieldOption<string>(StairSettingsStrings.StdFormDefLeftSideRightSide, null, "leftSideRightSide"),
                new ListFieldOption<string>(StairSettingsStrings.StdFormDefLeftSideRightGoingLine, null, "leftSideRightGoing"),
                new ListFieldOption<string>(StairSettingsStrings.StdFormDefLeftGoingLineRightSide, null, "leftGoingRightSide")
            };
            builder.ListField(out LineOfDefinition, StairSettingsStrings.StdFormLineOfDefinition, StairSettingsStrings.StdFormLineOfDefinitionHelp, lineOfDefinitionOptions);
            // Text field with an action button whose handler opens the manual winding dialog.
            ManualTreads = new TextWithFavoritesAndActionsField(_rootCategory, StairSettingsStrings.StdFormManualWinding, StairSettingsStrings.StdFormManualWindingHelp, ManualWindingAction());
        }

        internal ActionDescriptor ManualWindingAction() {
            return new ActionDescriptor(IconId12X12.OpenIcon12X12, new EventHandler(ManualWindingEventHandler));
        }

        /// <summary>
        /// Edits _data.ManualWinding with the currently selected line of definition; only a
        /// confirmed dialog stores the result back and marks the field as changed.
        /// </summary>
        public void ManualWindingEventHandler(object sender, EventArgs ea) {
            StairWindingMethodManualData data = _data.ManualWinding;

            bool changed = false;

            if(StairManualWindingRules.ShowDialog(ref data, _unit, _displayedUnit, _decimalPlaces, true, LineOfDefinition.Value, ref changed)) {
                // The instance in 'data' has been changed - if the user clicked OK.
                _data.ManualWinding = data;
                ManualTreads.Changed = true;
            }
        }

        /// <summary>
        /// Returns whether the dialog ended with OK, and only in that case copies the field values
        /// into data.
        /// </summary>
        public static bool ShowDialog(ref StairWMStdFormData data, Unit unit, Unit displayedUnit, int decimalPlaces,  int totalAmountTreads) {
            StairSingleWindingStandardForm pm = new StairSingleWindingStandardForm(data, unit, displayedUnit, decimalPlaces, totalAmountTreads);

            bool returnOk = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, pm, StairSettingsStrings.StdFormTitle, "FlexStairSingleWindingStandardFormDialog", false) == DialogResult.OK;
            if(returnOk) {
                pm.FieldValuesToData(ref data);
            }

            return returnOk;
        }

        /// <summary>
        /// Copies the nine stored values into the fields, then resizes the tread list in _data and
        /// copies the tread Left/Right values from data into it.
        /// </summary>
        internal void FieldValuesFromData(StairWMStdFormData data) {
            StraightStepsFromFoot.Value = data.StraightStepsFromFoot;
            WinderSteps.Value = data.WinderSteps;
            InsideLengthLeg1.Value = data.InsideLengthLeg1;
            InsideLengthLeg2.Value = data.InsideLengthLeg2;
            MaxStairWidthLeg1.Value = data.MaxStairWidthLeg1;
            MaxStairWidthLeg2.Value = data.MaxStairWidthLeg2;
            RadiusGoingLine.Value = data.RadiusGoingLine;
            TurnDirection.Value = data.TurnDirection;
            LineOfDefinition.Value = data.LineOfDefinition;

            TransferWinderTreadData(Convert.ToInt32(TotalAmountTreads.Value), data,ref _data);
        }

        /// <summary>
        /// Returns this model at most once per setting of the flag, and null otherwise.
        /// </summary>
        public override PropertiesModel CreateReplacementModel() {

            if(_allowReturnReplacement) {
                _allowReturnReplacement = false;
                return this;
            } else {
                return null;
            }
        }

        /// <summary>
        /// Derived lengths cross legs: with inside leg 1 = 2000 and max width leg 2 = 1000, outside
        /// leg 1 becomes 3000.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason) {
            // set derived values. These are not stored in _data
            OutsideLengthLeg1.Value = InsideLengthLeg1.Value + MaxStairWidthLeg2.Value;
            OutsideLengthLeg2.Value = InsideLengthLeg2.Value + MaxStairWidthLeg1.Value;

            // With 15 total treads and 4 winders, winders may range over 0..15 and straight steps
            // over 0..11.
            WinderSteps.WithRange(0, TotalAmountTreads.Value);
            StraightStepsFromFoot.WithRange(0, TotalAmountTreads.Value - WinderSteps.Value);

            // Field values reach _data only on a change update, but the tread list is resized on
            // every call.
            if(updateReason.HasFlag(PropertiesUpdateReason.Change)) {
                FieldValuesToData(ref _data);
            }
            UpdateWinderTreadData(Convert.ToInt32(WinderSteps.Value), Convert.ToInt32(TotalAmountTreads.Value), ref _data);
        }

        /// <summary>
        /// Count of winders changed, or manual winding settings of last step changed.
        /// Check for plausibility, and update data if required.
        /// </summary>
        public static bool UpdateWinderTreadData(int amountWinderTreads, int amountTotalTreads, ref StairWMStdFormData data) {

            if(amountWinderTreads > amountTotalTreads) {
                string errMsg = StairSettingsStrings.StdFormErrTooManyWinderTreads;
                return false;
            } else if(amountWinderTreads + data.StraightStepsFromFoot > amountTotalTreads) {
                // increase of winders, but count of straight steps is already set
                // to maximum. -> Decrease straight steps.
                data.StraightStepsFromFoot = amountTotalTreads - amountWinderTreads;
            }
            data.WinderSteps = amountWinderTreads;

            // Grows with default treads or trims from the end: a list of 3 becomes 5 with two new
            // entries for 5 winders, or 2 for 2 winders.
            List<StairWindingMethodManualTreadData> newList = data.ManualWinding.Treads.ToList();
            while(amountWinderTreads > newList.Count) {
                newList.Add(new StairWindingMethodManualTreadData());
            }
            if(amountWinderTreads < newList.Count) {
                newList.RemoveRange(amountWinderTreads, newList.Count - amountWinderTreads);
            }

            data.ManualWinding.Treads = newList;

            return true;
        }

        /// <summary>
        /// Resizes target to the source's winder count, then copies Left/Right for each index the
        /// source list has; entries beyond it keep what the resize left.
        /// </summary>
        public static bool TransferWinderTreadData(int amountTotalTreads, StairWMStdFormData sourceData, ref StairWMStdFormData targetData) {
            if(!UpdateWinderTreadData(sourceData.WinderSteps, amountTotalTreads, ref targetData)) {
                return false;
            }
            // Update values for existing treads (Winders are safeguarded in the data model "ManualTreads", others are not)
            for(int i = 0; i < sourceData.WinderSteps; i++) {
                if(i < sourceData.ManualWinding.Treads.Count) {
                    targetData.ManualWinding.Treads[i].Left = sourceData.ManualWinding.Treads[i].Left;
                    targetData.ManualWinding.Treads[i].Right = sourceData.ManualWinding.Treads[i].Right;
                }
            }
            return true;
        }

        /// <summary>
        /// Copies the nine scalar values, then the treads, using the sum of winders and straight
        /// steps as the total: 4 winders and 8 straight steps give 12.
        /// </summary>
        public static bool TransferAllStdFormData(StairWMStdFormData sourceData, ref StairWMStdFormData targetData) {
            targetData.StraightStepsFromFoot = sourceData.StraightStepsFromFoot;
            targetData.WinderSteps = sourceData.WinderSteps;
            targetData.InsideLengthLeg1 = sourceData.InsideLengthLeg1;
            targetData.InsideLengthLeg2 = sourceData.InsideLengthLeg2;
            targetData.MaxStairWidthLeg1 = sourceData.MaxStairWidthLeg1;
            targetData.MaxStairWidthLeg2 = sourceData.MaxStairWidthLeg2;
            targetData.RadiusGoingLine = sourceData.RadiusGoingLine;
            targetData.TurnDirection = sourceData.TurnDirection;
            targetData.LineOfDefinition = sourceData.LineOfDefinition;

            return TransferWinderTreadData(sourceData.WinderSteps+sourceData.StraightStepsFromFoot, sourceData, ref targetData);
        }

        /// <summary>
        /// Convert.ToInt32 rounds the double field values to the nearest integer, with halves going
        /// to the even number. The tread Left/Right values come from _data, not from the fields.
        /// </summary>
        internal void FieldValuesToData(ref StairWMStdFormData data) {
            data.StraightStepsFromFoot = Convert.ToInt32( StraightStepsFromFoot.Value);
            data.WinderSteps = Convert.ToInt32(WinderSteps.Value);
            data.InsideLengthLeg1 = InsideLengthLeg1.Value;
            data.InsideLengthLeg2 = InsideLengthLeg2.Value;
            data.MaxStairWidthLeg1 = MaxStairWidthLeg1.Value;
            data.MaxStairWidthLeg2 = MaxStairWidthLeg2.Value;
            data.RadiusGoingLine = RadiusGoingLine.Value;
            data.TurnDirection = TurnDirection.Value;
            data.LineOfDefinition = LineOfDefinition.Value;

            TransferWinderTreadData(Convert.ToInt32(TotalAmountTreads.Value), _data, ref data);
        }
    }
}
