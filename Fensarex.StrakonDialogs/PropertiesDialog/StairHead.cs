/*
 * Holds the stair-head section of a stair properties dialog. A list field picks a corbel or a
 * butted head, and each head type has a text field whose edit action opens its own sub-dialog on a
 * StairHeadWithCorbel or StairHeadButted model. The constructor builds both sub-models, creates
 * the fields with Fill, then loads values from StairHeadData; FieldValuesToData writes them back
 * through the sub-models. UpdateModel enables only the field of the selected head type and
 * forwards the update to that sub-model alone. The static helpers turn calculation flags into a
 * mode and compute head height, head length or slab thickness from stair geometry, and
 * StairHeadButted calls them for its recalculation.
 */
using System;
using System.Windows.Forms;

using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    #region PropertiesData

    /// <summary>
    /// The selected head type lives in HeadType, while the values for each type stay in their own
    /// child model, so FieldValuesToData writes both sets regardless of which type is chosen.
    /// </summary>
    class StairHead : StairInputModel
    {

        #region Private Data
        private StairHeadData _data;



        #endregion
        #region Fields// Data

        /// <summary>
        /// Holds a StrakonStairHeadTypes value cast to int, which EventHandler and UpdateModel
        /// compare against; its parent category is the root that Node reports.
        /// </summary>
        public ListField<int> HeadType;

        public StairHeadWithCorbel CorbelHead;
        public TextWithFavoritesAndActionsField CorbelHeadField;

        public StairHeadButted ButtedHead;
        public TextWithFavoritesAndActionsField ButtedHeadField;
        #endregion

        #region private Methods

        /// <summary>
        /// Selects which of head length, head height and slab thickness CalculateHeadValues
        /// derives; the values not selected are read as inputs instead.
        /// </summary>
        public enum WhatToCalculate
        {
            CalcHeadLength = 0,
            CalcHeadLengthAndHeight = 1,
            CalcOnlyThickness = 2
        }
        /// <summary>
        /// Thickness cannot be computed together with length or height. Because | binds tighter
        /// than &amp;&amp;, the first test reads as thickness &amp;&amp; (length || height); that
        /// case logs an error and clears length and height, so thickness wins. After that, length
        /// plus height gives CalcHeadLengthAndHeight, length alone gives CalcHeadLength and
        /// thickness alone gives CalcOnlyThickness. Any remaining combination, including no flag
        /// set, falls back to CalcHeadLength; for example (false, true, false) returns
        /// CalcHeadLength.
        /// </summary>
        public static WhatToCalculate WtcFromFlags(bool bCalcHeadLength, bool bCalcHeadHeight, bool bCalcThickness)
        {
            if (bCalcThickness && bCalcHeadLength | bCalcHeadHeight)
            {
                IntPtr logHandle;
                Services.Strakon.LogGet("Strakon.Stairs", out logHandle);
                Services.Strakon.LogError(logHandle, @"WhatToCalculate: incompatible Flags!");
                bCalcHeadHeight = false;
                bCalcHeadLength = false;
            }
            if (bCalcHeadLength && bCalcHeadHeight)
                return WhatToCalculate.CalcHeadLengthAndHeight;
            if (bCalcHeadLength)
                return WhatToCalculate.CalcHeadLength;
            if (bCalcThickness)
                return WhatToCalculate.CalcOnlyThickness;
            return WhatToCalculate.CalcHeadLength;
        }

        /// <summary>
        /// Inverse of WtcFromFlags. For each defined mode all three flags are overwritten, so
        /// earlier caller values do not carry over. An undefined enum value leaves the flags as
        /// they were and returns false.
        /// </summary>
        public static bool WtcToFlags(WhatToCalculate wtc, ref bool bCalcHeadLength, ref bool bCalcHeadHeight, ref bool bCalcThickness)
        {
            switch (wtc)
            {
                case WhatToCalculate.CalcHeadLengthAndHeight:
                    bCalcHeadLength = true;
                    bCalcHeadHeight = true;
                    bCalcThickness = false;
                    break;
                case WhatToCalculate.CalcHeadLength:
                    bCalcHeadLength = true;
                    bCalcHeadHeight = false;
                    bCalcThickness = false;
                    break;
                case WhatToCalculate.CalcOnlyThickness:
                    bCalcHeadLength = false;
                    bCalcHeadHeight = false;
                    bCalcThickness = true;
                    break;
                default:
                    return false;
            }
            return true;
        }


        /// <summary>
        /// The ref parameters double as inputs whenever they are not being computed: rdKopfhoehe
        /// feeds the length and thickness formulas, dPlatt feeds the length formula and
        /// rdKopflaenge feeds the thickness formula. Height is computed first, so in
        /// CalcHeadLengthAndHeight the new height is the one used for the length.
        /// </summary>
        public static void CalculateHeadValues(double dFer, double dRoh, double dDec, double dBelAustritt,
                                               double dBelStandard, double dSteig, double dAuftr,
                                               double dUnterschneidung,
                                               WhatToCalculate wasBerechnen, ref double rdKopfhoehe,
                                               ref double rdKopflaenge, ref double dPlatt, double dUnterePodestLaenge)
        {
            // Winkel für Berechnungen aufbereiten
            var dBelDiff = dBelAustritt - dBelStandard;

            // Stair slope from rise over tread. With zero rise, tan and sin become zero and the
            // later double divisions give infinity or NaN instead of throwing.
            var dWinklAlpha = Math.Atan2(dSteig, dAuftr);

            //Kopfhöhe errechnen wenn gefordert, Laufplatte bleibt konstant

            var dTanAlpha = Math.Tan(dWinklAlpha);
            var dSinAlpha = Math.Sin(dWinklAlpha);

            // Slab thickness plus the difference between finished and raw floor level at the
            // landing; the head height is this minus the finishing layer at the exit.
            var dTreppenAustritt = dDec + dFer - dRoh;

            bool bCalcHeadLength = false;
            bool bCalcHeadHeight = false;
            bool bCalcThickness = false;
            // The return value is ignored. For an undefined mode all flags stay false, nothing is
            // computed and the ref values keep their input.
            WtcToFlags(wasBerechnen, ref bCalcHeadLength, ref bCalcHeadHeight, ref bCalcThickness);

            if (bCalcHeadHeight)
            {
                rdKopfhoehe = dTreppenAustritt - dBelAustritt;
            }

            //Kopflänge errechnen wenn gefordert, Kopfhöhe bleibt konstant
            if (bCalcHeadLength && (!bCalcThickness))
            {
                // Horizontal part of the tread lost to the head: the head height, corrected by the
                // extra finishing at the exit, is carried back along the slope, then the slab's
                // horizontal thickness and the undercut are subtracted. Example: rise 0.18 and
                // tread 0.27 give tan 0.667 and sin 0.555; with height 0.20, no finishing
                // difference, slab 0.15 and undercut 0 this is 0.30 - 0.27 = 0.03, so the head
                // length is 0.24.
                var dTreadToBeCut = (rdKopfhoehe + dBelDiff) / dTanAlpha - dPlatt / dSinAlpha - dUnterschneidung;
                rdKopflaenge = dAuftr - dTreadToBeCut;
            }

            if (bCalcThickness) // calculate Plattdicke
            {
                // Horizontal span of the tread not covered by the head length, despite the
                // variable name.
                var dHeight = dAuftr - rdKopflaenge;
                var dTreadToBeCut = (rdKopfhoehe + dBelDiff) / dTanAlpha - dHeight - dUnterschneidung;
                var dSinusAlpha = dTreadToBeCut * dSinAlpha;

                // Slab thickness measured perpendicular to the slope: the remaining horizontal
                // cut, reduced by the lower landing length, multiplied by sin(alpha).
                dPlatt = dSinusAlpha - dUnterePodestLaenge * dSinAlpha;
            }
        }
        #endregion

        /// <summary>
        /// Opens the sub-dialog of the currently selected head type; any other HeadType value does
        /// nothing.
        /// </summary>
        public void EventHandler(object sender, EventArgs ea)
        {
            switch (HeadType.Value)
            {
                case (int)StrakonStairHeadTypes.corbelHead:
                    ShowCorbelHead(sender, ea);
                    return;
                case (int)StrakonStairHeadTypes.buttedHead:
                    ShowHeadButted(sender, ea);
                    return;
            }
        }
        /// <summary>
        /// The root category created in Fill, reached through HeadType, so it is only available
        /// once Fill has run.
        /// </summary>
        public override PropertiesCategory Node
        {
            get
            {
                return HeadType.ParentCategory;
            }
        }


        /// <summary>
        /// The child models are built before Fill so they exist when the fields are set up. Fill
        /// must run before FieldValuesFromData, because that method writes into the fields Fill
        /// creates.
        /// </summary>
        public StairHead(StairHeadData data,
            StairLandingLevelData landingLevelData, StairFinishingData finishingData,
            StairStandardGeometryData standardGeometryData, string nameOfOwningStair, bool parentIsWinderStair)
        {
            _data = data;
            CorbelHead = new StairHeadWithCorbel(_data.HeadCorbel, landingLevelData, finishingData,
                standardGeometryData, nameOfOwningStair, parentIsWinderStair);
            ButtedHead = new StairHeadButted(_data.HeadButted, landingLevelData, finishingData,
                standardGeometryData, nameOfOwningStair, parentIsWinderStair);
            var builder = new StrakonPropertiesModelBuilder(this);
            Fill(builder);
            FieldValuesFromData(_data);
        }

        internal void FieldValuesFromData(StairHeadData data)
        {
            _data = data;
            CorbelHead.FieldValuesFromData(data.HeadCorbel);
            ButtedHead.FieldValuesFromData(data.HeadButted);
            HeadType.Value = data.HeadType;
        }

        /// <summary>
        /// Each child's data is copied into a local, updated by ref and assigned back into data, so
        /// the child's changes reach the caller's struct.
        /// </summary>
        internal void FieldValuesToData(ref StairHeadData data)
        {
            StairHeadCorbelData d = data.HeadCorbel;
            CorbelHead.FieldValuesToData(ref d);
            data.HeadCorbel = d;
            StairHeadButtedData e = data.HeadButted;
            ButtedHead.FieldValuesToData(ref e);
            data.HeadButted = e;
            data.HeadType = HeadType.Value;
        }

        /// <summary>
        /// Both text fields carry an edit action that opens the same dialogs that EventHandler
        /// opens.
        /// </summary>
        public override void Fill(PropertiesModelBuilder builder)
        {
            builder.RootCategory(StairSettingsStrings.StairHead, StairSettingsStrings.StairHeadHelp);
            var headTypeChoice = new ListFieldOptions<int>();
            headTypeChoice.Add(StairSettingsStrings.HeadWithCorbel, null, (int)StrakonStairHeadTypes.corbelHead);
            headTypeChoice.Add(StairSettingsStrings.HeadButted, null, (int)StrakonStairHeadTypes.buttedHead);

            builder.ListField(out HeadType, StairSettingsStrings.HeadType, StairSettingsStrings.HeadTypeHelp,
                headTypeChoice);

            builder.TextWithFavoritesAndActionsField(out CorbelHeadField, StairSettingsStrings.HeadWithCorbel, StairSettingsStrings.HeadWithCorbelHelp,
                new ActionDescriptor(IconId12X12.Shell_Edit, ShowCorbelHead));
            builder.TextWithFavoritesAndActionsField(out ButtedHeadField, StairSettingsStrings.HeadButted, StairSettingsStrings.HeadButtedHelp,
                new ActionDescriptor(IconId12X12.Shell_Edit, ShowHeadButted));
        }

        /// <summary>
        /// Modal dialog. On OK, UpdateModel refreshes the enabled states and recalculates the
        /// active head; on cancel nothing is updated.
        /// </summary>
        public void ShowCorbelHead(object sender, EventArgs e)
        {
            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, CorbelHead,
                    StairSettingsStrings.HeadWithCorbel, "FlexStairHeadTypeDialog") ==
                DialogResult.OK)
                UpdateModel(PropertiesUpdateReason.Change);
        }

        public void ShowHeadButted(object sender, EventArgs e)
        {
            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, ButtedHead,
                    StairSettingsStrings.HeadButted, "FlexStairHeadTypeDialog") ==
                DialogResult.OK)
                UpdateModel(PropertiesUpdateReason.Change);
        }

        /// <summary>
        /// Fluent call that returns this. The setting is forwarded to the corbel model only once
        /// Fill has created the corbel field.
        /// </summary>
        public StairHead WithShowCalculatedThickness(bool showCalculatedThickness)
        {
            if (CorbelHeadField != null)
            {
                CorbelHead.WithShowCalculatedThickness(showCalculatedThickness);
            }
            
            return this;
        }

        /// <summary>
        /// Only the field matching HeadType is enabled, and only that head's model is updated, so
        /// the inactive head is not recalculated.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            if (CorbelHeadField != null)
                CorbelHeadField.Enabled = HeadType.Value == (int)StrakonStairHeadTypes.corbelHead;
            if (ButtedHeadField != null)
                ButtedHeadField.Enabled = HeadType.Value == (int)StrakonStairHeadTypes.buttedHead;
            if (CorbelHeadField.Enabled)
                CorbelHead.UpdateModel(updateReason);
            if (ButtedHeadField.Enabled)
                ButtedHead.UpdateModel(updateReason);
            
        }

        #region helper functions

        internal void SetAdditionalData(StairLandingLevelData upperLandingLevel, StairFinishingData finishing,
            StairStandardGeometryData standardGeometry)
        {
            CorbelHead.SetAdditionalData(upperLandingLevel, finishing, standardGeometry);
            ButtedHead.SetAdditionalData(upperLandingLevel, finishing, standardGeometry);
        }

        /// <summary>
        /// Both children are always updated before their results are combined; the result is true
        /// if either child reports a change.
        /// </summary>
        internal bool SetNarrowestLastTread(double narrowestLastTread)
        {
            bool bChanged = CorbelHead.SetNarrowestLastTread(narrowestLastTread);
            bool bChanged2 = ButtedHead.SetNarrowestLastTread(narrowestLastTread);
            return bChanged |bChanged2;
        }
        #endregion
    }
    #endregion
}
