/*
 * Binds a text field offering four winding method choices to a double-winding rules record, and
 * lets a settings action open the editor that matches the chosen method. The field keeps its own
 * working StairDoubleWindingRulesData, which is passed to a StairDoubleWindingRules presentation
 * and which the manual and standard-form dialogs edit through ref locals. FieldValuesFromData must
 * run first: it derives the tread count from the riser count, sizes the manual tread lists to it
 * and loads the caller's values. FieldValuesToData later writes the working record back into the
 * caller's record, and SetManualTreadData can overwrite tread Left and Right values in between.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
   public class StairDoubleWindingRulesDialogField : TextWithFavoritesAndActionsField
   {
      /// <summary>
      /// Working record that every editor in this field changes; it is passed to
      /// _presentationEvoluteCalc at construction and again on each ShowDialog call.
      /// </summary>
      private StairDoubleWindingRulesData _data;
      private StairDoubleWindingRules _presentationEvoluteCalc;
      private int _amountRisers;
      /// <summary>
      /// Set by FieldValuesFromData to _amountRisers - 1, or 0 when that is below 1; it is 0 before
      /// that call, and both the standard-form dialog and the tread resizing in FieldValuesToData
      /// use it.
      /// </summary>
      private int _amountTreads;
      private Unit _unit;
      private Unit _displayedUnit;
      private int _decimalPlaces;

      /// <summary>
      /// The base is given no action descriptor; ActionDescriptors is then set to one settings-icon
      /// action that runs EventHandlerWindingMethod, and Favorites to the four winding methods.
      /// </summary>
      public StairDoubleWindingRulesDialogField(PropertiesCategory category, string label, string help, StairDoubleWindingRulesData data, Unit unit, Unit displayedUnit, int decimalPlaces)
         : base(category, label, help, (ActionDescriptor)null)
      {
         _unit = unit;
         _displayedUnit = displayedUnit;
         _decimalPlaces = decimalPlaces;
         _data = data;
         _presentationEvoluteCalc = new StairDoubleWindingRules(_data);
         Favorites = WindingMethodOptions();
         ActionDescriptors = new List<ActionDescriptor>{
            new ActionDescriptor(IconId12X12.Setting, new System.EventHandler(this.EventHandlerWindingMethod))};
      }

      /// <summary>
      /// Opens the editor for the method currently shown in Value and sets Changed only when that
      /// editor returns true; a Value matching none of the four options does nothing.
      /// </summary>
      public void EventHandlerWindingMethod(object sender, EventArgs ea)
      {
         string windingMethod = Value;
         if (windingMethod == StairSettingsStrings.WindingMethodEvolution)
         {
            // Evolution and calculation open the same presentation dialog, working on _data.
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
            // The manual data and the finished-edges flag go in and come back through ref locals,
            // and both are written back to _data even when the dialog returns false.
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
            // The standard form goes through a ref local and is written back whatever the dialog
            // returns; the tread count passed in is 0 if FieldValuesFromData has not yet run.
            StairWMStdDoubleFormData stdWinding = _data.StandardDoubleForm;
            if (StairDoubleWindingStandardForm.ShowDialog(ref stdWinding, _unit, _displayedUnit, _decimalPlaces, _amountTreads))
            {
               Changed = true;
            }

            _data.StandardDoubleForm = stdWinding;
         }
      }

      /// <summary>
      /// The options for the winding method dropdown
      /// </summary>
      internal static ListFieldOptions<string> WindingMethodOptions()
      {
         // Each entry carries the same StairSettingsStrings text in its first and third slots;
         // that text is what Value holds and what the handler and FieldValuesToData compare
         // against.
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
      /// Example: 5 risers give 4 treads; a working list of 6 is cut to 4, a caller list of 2 is
      /// padded with two new entries, and each of the 4 working entries takes Left and Right from
      /// the caller's entry at the same index. The padded caller list is assigned back to
      /// doubleWindingRules, so the caller's record is changed too; a caller list longer than the
      /// tread count keeps its length.
      /// </summary>
      internal void FieldValuesFromData(StairDoubleWindingRulesData doubleWindingRules, int amountRisers)
      {
         _amountRisers = amountRisers;
         _amountTreads = _amountRisers - 1;

         // adapt the ManualData if needed
         if (_amountTreads < 1)
         {
            // With one riser or none there are no treads, so the working manual list is emptied
            // and the count clamped to 0; the caller's manual list is left as is.
            _data.ManualWinding.Treads = new List<StairWindingMethodManualTreadData>();

            _amountTreads = 0;
         }
         else
         {
            // ToList gives plain lists that can be padded and trimmed before they are assigned
            // back.
            List<StairWindingMethodManualTreadData> manualTreads = _data.ManualWinding.Treads.ToList();
            List<StairWindingMethodManualTreadData> orgManualTreads = doubleWindingRules.ManualWinding.Treads.ToList();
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
            doubleWindingRules.ManualWinding.Treads = orgManualTreads;
         }

         _data.MinimumTreadLengthFinished = doubleWindingRules.MinimumTreadLengthFinished;
         _data.MinimumTreadLengthRaw = doubleWindingRules.MinimumTreadLengthRaw;
         _data.StraightStepsFromFoot = doubleWindingRules.StraightStepsFromFoot;
         _data.WinderSteps1 = doubleWindingRules.WinderSteps1;
         _data.StraightStepsFromWind = doubleWindingRules.StraightStepsFromWind;
         _data.WinderSteps2 = doubleWindingRules.WinderSteps2;

         // note: this sets _data.WindingMethod only
         // Then _presentationEvoluteCalc.FieldValuesFromData(_data) sets the fields and also sets _data.WindingMethod
         _data.WindingMethod = doubleWindingRules.WindingMethod;
         // A stored method other than these four strings leaves Value unchanged.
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

         // Taken from the caller only after the presentation has loaded _data.
         _data.StandardDoubleForm = doubleWindingRules.StandardDoubleForm;
      }

      /// <summary>
      /// Writes the edited state into the caller's record: the presentation fills both _data and
      /// doubleWindingRules, the method string is derived from Value, the caller's manual list is
      /// resized to _amountTreads with Left and Right copied from _data, and the standard form is
      /// handed over.
      /// </summary>
      internal void FieldValuesToData(ref StairDoubleWindingRulesData doubleWindingRules)
      {
         _presentationEvoluteCalc.FieldValuesToData(ref _data);

         _presentationEvoluteCalc.FieldValuesToData(ref doubleWindingRules);

         // If Value matches none of the options, _data.WindingMethod keeps its previous value and
         // that is what the caller gets.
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
         doubleWindingRules.WindingMethod = _data.WindingMethod;

         // Example: with 3 treads and a caller list of 5, the last 2 entries are removed; _data's
         // manual list must hold at least _amountTreads entries, as FieldValuesFromData leaves it.
         List<StairWindingMethodManualTreadData> manualTreads = doubleWindingRules.ManualWinding.Treads.ToList();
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
            manualTreads[i1].Left = _data.ManualWinding.Treads[i1].Left;
            manualTreads[i1].Right = _data.ManualWinding.Treads[i1].Right;
         }
         doubleWindingRules.ManualWinding.Treads = manualTreads;

         doubleWindingRules.StandardDoubleForm = _data.StandardDoubleForm;
      }

      /// <summary>
      /// Copies Left and Right from lastTreadData into the working manual treads for the indices
      /// both lists have; extra entries on either side are ignored, no list is resized and Changed
      /// is not set.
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
