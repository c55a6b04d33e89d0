/*
 * Binds a text field offering four winding method choices to a single-winding rules record, and
 * lets a settings action open the editor that matches the chosen method. A working
 * StairSingleWindingRulesData is passed to a StairSingleWindingRules presentation and edited by
 * the manual and standard-form dialogs through ref locals. FieldValuesFromData must run before the
 * others, since it derives the tread count from the riser count and sizes the manual tread lists.
 * FieldValuesToData copies the working record back into the caller's, building a fresh
 * standard-form object via TransferAllStdFormData, and SetManualTreadData can overwrite tread Left
 * and Right values in between.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
   public class StairSingleWindingRulesDialogField : TextWithFavoritesAndActionsField
   {
      /// <summary>
      /// Working record that every editor in this field changes; it is passed to
      /// _presentationEvoluteCalc at construction and again on each ShowDialog call.
      /// </summary>
      private StairSingleWindingRulesData _data;
      private StairSingleWindingRules _presentationEvoluteCalc;
      private int _amountRisers;
      /// <summary>
      /// Set by FieldValuesFromData to _amountRisers - 1, or 0 when that is below 1; it is 0 before
      /// that call, and the standard-form dialog and FieldValuesToData size their work by it.
      /// </summary>
      private int _amountTreads;
      private Unit _unit;
      private Unit _displayedUnit;
      private int _decimalPlaces;

      /// <summary>
      /// The base is given no action descriptor; ActionDescriptors then gets one settings-icon
      /// action wired to EventHandlerWindingMethod, and Favorites the four winding methods.
      /// </summary>
      public StairSingleWindingRulesDialogField(PropertiesCategory category, string label, string help, StairSingleWindingRulesData data, Unit unit, Unit displayedUnit, int decimalPlaces)
         : base(category, label, help, (ActionDescriptor)null)
      {
         _unit = unit;
         _displayedUnit = displayedUnit;
         _decimalPlaces = decimalPlaces;
         _data = data;
         _presentationEvoluteCalc = new StairSingleWindingRules(_data);
         Favorites = WindingMethodOptions();
         ActionDescriptors = new List<ActionDescriptor>{
            new ActionDescriptor(IconId12X12.Setting, new System.EventHandler(this.EventHandlerWindingMethod))};
      }

      /// <summary>
      /// Chooses the editor from Value and sets Changed only when that editor returns true; a Value
      /// outside the four options opens nothing.
      /// </summary>
      public void EventHandlerWindingMethod(object sender, EventArgs ea)
      {
         string windingMethod = Value;
         if (windingMethod == StairSettingsStrings.WindingMethodEvolution)
         {
            // Evolution and calculation both open the presentation dialog on _data.
            if (_presentationEvoluteCalc.ShowDialog(_data))
            {
               Changed = true;
            }
         }
         else if (windingMethod == StairSettingsStrings.WindingMethodCalculation)
         {
            if (_presentationEvoluteCalc.ShowDialog(_data))
            {
               Changed = true;
            }

         }
         else if (windingMethod == StairSettingsStrings.WindingMethodManual)
         {
            // Manual data and the finished-edges flag go through ref locals and are stored back in
            // _data even when the dialog returns false.
            StairWindingMethodManualData manualData = _data.ManualWinding;
            bool applyFinished = _data.AppliesToFinishedEdges;
            if (StairManualWindingRules.ShowDialog(ref manualData, _unit, _displayedUnit, _decimalPlaces, false, "leftSideRightSide", ref applyFinished))
            {
               Changed = true;
            }
            _data.AppliesToFinishedEdges = applyFinished;
            _data.ManualWinding = manualData;
         }
         else if (windingMethod == StairSettingsStrings.WindingMethodStandardForm)
         {
            // The standard form goes through a ref local and is stored back whatever the dialog
            // returns; the tread count passed is 0 until FieldValuesFromData has run.
            StairWMStdFormData stdWinding = _data.StandardForm;
            if (StairSingleWindingStandardForm.ShowDialog(ref stdWinding, _unit, _displayedUnit, _decimalPlaces, _amountTreads))
            {
               Changed = true;
            }

            _data.StandardForm = stdWinding;
         }
      }

      /// <summary>
      /// The options for the winding method dropdown
      /// </summary>
      internal static ListFieldOptions<string> WindingMethodOptions()
      {
         // Each entry holds the same StairSettingsStrings text in its first and third slots; Value
         // carries that text, and the handler and FieldValuesToData compare against it.
         return new ListFieldOptions<string>
         {
            {StairSettingsStrings.WindingMethodEvolution, null, StairSettingsStrings.WindingMethodEvolution},
            {StairSettingsStrings.WindingMethodCalculation, null, StairSettingsStrings.WindingMethodCalculation},
            {StairSettingsStrings.WindingMethodManual, null, StairSettingsStrings.WindingMethodManual},
            {StairSettingsStrings.WindingMethodStandardForm, null, StairSettingsStrings.WindingMethodStandardForm}
         };
      }

      /// <summary>
      /// Loads the caller's record into the working record for a stair with amountRisers risers.
      /// Example: 4 risers give 3 treads; a working list of 5 is cut to 3, a caller list of 1 gets
      /// two new entries, and the 3 working entries take Left and Right from the caller's entries
      /// at the same index. The padded caller list is assigned back to singleWindingRules, so the
      /// caller's record changes too; a caller list longer than 3 keeps its length.
      /// </summary>
      internal void FieldValuesFromData(StairSingleWindingRulesData singleWindingRules, int amountRisers)
      {
         _amountRisers = amountRisers;
         _amountTreads = _amountRisers - 1;

         // adapt the ManualData if needed
         if (_amountTreads < 1)
         {
            // With at most one riser there are no treads: both manual lists in the working record
            // are emptied and the count is clamped to 0, while the caller's lists and the working
            // standard form object are not replaced.
            _data.ManualWinding.Treads = new List<StairWindingMethodManualTreadData>();
            _data.StandardForm.ManualWinding.Treads = new List<StairWindingMethodManualTreadData>();
            _data.StraightStepsFromFoot = 0;
            _data.WinderSteps = 0;
            _amountTreads = 0;
         }
         else
         {
            List<StairWindingMethodManualTreadData> manualTreads = _data.ManualWinding.Treads.ToList();
            List<StairWindingMethodManualTreadData> orgManualTreads = singleWindingRules.ManualWinding.Treads.ToList();
            while (_amountTreads > manualTreads.Count)
            {
               manualTreads.Add(new StairWindingMethodManualTreadData());
            }
            while (_amountTreads > orgManualTreads.Count)
            {
               orgManualTreads.Add(new StairWindingMethodManualTreadData());
            }

            if (_amountTreads < manualTreads.Count)
            {
               manualTreads.RemoveRange(_amountTreads, manualTreads.Count - _amountTreads);
            }
            for (int i = 0; i < _amountTreads; ++i)
            {
               manualTreads[i].Left = orgManualTreads[i].Left;
               manualTreads[i].Right = orgManualTreads[i].Right;
            }
            _data.ManualWinding.Treads = manualTreads;
            singleWindingRules.ManualWinding.Treads = orgManualTreads;

            // The standard form is copied into a new object with TransferAllStdFormData instead of
            // taking the caller's, and only when there is at least one tread.
            StairWMStdFormData stdData = new StairWMStdFormData();
            StairSingleWindingStandardForm.TransferAllStdFormData(singleWindingRules.StandardForm, ref stdData);
            _data.StandardForm = stdData;
            
         }

         _data.MinimumTreadLengthFinished = singleWindingRules.MinimumTreadLengthFinished;
         _data.MinimumTreadLengthRaw = singleWindingRules.MinimumTreadLengthRaw;
         _data.StraightStepsFromFoot = singleWindingRules.StraightStepsFromFoot;
         _data.WinderSteps = singleWindingRules.WinderSteps;

         // note: this sets _data.WindingMethod only
         // Then _presentationEvoluteCalc.FieldValuesFromData(_data) sets the fields and also sets _data.WindingMethod
         _data.WindingMethod = singleWindingRules.WindingMethod;
         // Any other stored string leaves Value as it was.
         if (_data.WindingMethod == "evolution")
         {
            Value = StairSettingsStrings.WindingMethodEvolution;
         }
         else if (_data.WindingMethod == "calculation")
         {
            Value = StairSettingsStrings.WindingMethodCalculation;
         }
         else if (_data.WindingMethod == "manual")
         {
            Value = StairSettingsStrings.WindingMethodManual;
         }
         else if (_data.WindingMethod == "standardForm")
         {
            Value = StairSettingsStrings.WindingMethodStandardForm;
         }

         _presentationEvoluteCalc.FieldValuesFromData(_data);
      }

      /// <summary>
      /// Writes the field back: the presentation fills _data and then singleWindingRules, the
      /// method string comes from Value, the caller's manual list is resized to _amountTreads and
      /// takes Left and Right from _data, and the standard form is copied out.
      /// </summary>
      internal void FieldValuesToData(ref StairSingleWindingRulesData singleWindingRules)
      {
         _presentationEvoluteCalc.FieldValuesToData(ref _data);

         _presentationEvoluteCalc.FieldValuesToData(ref singleWindingRules);

         // If Value matches none of the options, _data.WindingMethod keeps its previous value and
         // is passed on as is.
         if (Value == StairSettingsStrings.WindingMethodEvolution)
         {
            _data.WindingMethod = "evolution";
         }
         else if (Value == StairSettingsStrings.WindingMethodCalculation)
         {
            _data.WindingMethod = "calculation";
         }
         else if (Value == StairSettingsStrings.WindingMethodManual)
         {
            _data.WindingMethod = "manual";
         }
         else if (Value == StairSettingsStrings.WindingMethodStandardForm)
         {
            _data.WindingMethod = "standardForm";
         }
         singleWindingRules.WindingMethod = _data.WindingMethod;

         // Example: 3 treads and a caller list of 1 give two padding entries; _data's manual list
         // must have at least _amountTreads entries, as FieldValuesFromData leaves it.
         List<StairWindingMethodManualTreadData> manualTreads = singleWindingRules.ManualWinding.Treads.ToList();
         ListWrapper<StairWindingMethodManualTreadData> manualDataTreads = _data.ManualWinding.Treads;
         while (_amountTreads > manualTreads.Count)
         {
            manualTreads.Add(new StairWindingMethodManualTreadData());
         }

         if (_amountTreads < manualTreads.Count)
         {
            manualTreads.RemoveRange(_amountTreads, manualTreads.Count - _amountTreads);
         }
         for (int i1 = 0; i1 < _amountTreads; ++i1)
         {
            manualTreads[i1].Left = manualDataTreads[i1].Left;
            manualTreads[i1].Right = manualDataTreads[i1].Right;
         }
         _data.ManualWinding.Treads = manualDataTreads;
         singleWindingRules.ManualWinding.Treads = manualTreads;

         // A new StairWMStdFormData receives the working standard form through
         // TransferAllStdFormData, and that new object is what the caller gets.
         StairWMStdFormData stdData = new StairWMStdFormData();
         StairSingleWindingStandardForm.TransferAllStdFormData(_data.StandardForm, ref stdData);
         singleWindingRules.StandardForm = stdData;
      }

      /// <summary>
      /// Copies Left and Right for the indices present in both the working list and lastTreadData;
      /// both lists keep their sizes and Changed is not set.
      /// </summary>
      internal void SetManualTreadData(StairWindingMethodManualData lastTreadData)
      {
         for (int i = 0; i < _data.ManualWinding.Treads.Count && i < lastTreadData.Treads.Count; ++i)
         {
            _data.ManualWinding.Treads[i].Left = lastTreadData.Treads[i].Left;
            _data.ManualWinding.Treads[i].Right = lastTreadData.Treads[i].Right;
         }
      }
   }
}
