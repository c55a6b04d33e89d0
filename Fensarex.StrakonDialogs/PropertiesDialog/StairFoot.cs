/*
 * Edits the foot of a stair in a properties grid: a list picks one of four foot types, and each
 * type has its own sub-model edited in a separate dialog. The constructor builds the four
 * sub-models, lets Fill create the grid fields, and then loads the field values from the data. The
 * FootType value (0 to 3) decides which type's field is enabled and which sub-model UpdateModel
 * refreshes. FieldValuesToData writes the choice and every sub-model back into the data. The
 * static calcCfoot derives a foot length from the landing, finishing and standard geometry values.
 */
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonUtil;
using System.Windows.Forms;
using Fensarex.StrakonInterfaces;
using Fensarex.Geometry;
using System;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    internal class StairFoot : StairInputModel
    {
        
        StairFootData _data;
        /// <summary>
        /// Assigned through the out parameter in Fill, so it is null until Fill has run; values 0,
        /// 1, 2 and 3 stand for corbel, club, notched and butted.
        /// </summary>
        public ListField<int> FootType;
        public StairFootWithCorbel CorbelFoot;
        public TextWithFavoritesAndActionsField CorbelFootField;
        public StairFootAsClub ClubFoot;
        public TextWithFavoritesAndActionsField ClubFootField;
        public StairFootNotched NotchedFoot;
        public TextWithFavoritesAndActionsField NotchedFootField;
        public StairFootButted ButtedFoot;
        public TextWithFavoritesAndActionsField ButtedFootField;
        
        /// <summary>
        /// Depends on FootType, so this is only usable after Fill has created the list field.
        /// </summary>
        public override PropertiesCategory Node { get { return FootType.ParentCategory; } }

        #region Calculations

        // See formula in the teaching guideline page 30.

        /// <summary>
        /// Calculates the height of the foot if enterHeight == false, sets the nominal height to mean value, else returns height of the foot
        /// </summary>
        public static double calcCfoot(bool enterHeight, ref double height, StairLandingLevelData landingLevelData, StairFinishingData finishingData, StairStandardGeometryData standardGeometryData)
        {
            // The height of the ground floor
            double z_fff = landingLevelData.DatumFinishedFloor;
            // Height of upper floor
            double z_br = landingLevelData.DatumRawFloor;
            // Thickness of the slab
            double d_B = landingLevelData.SlabThickness;
            // Thickness of tread at foot
            double d_af = finishingData.TreadThicknessAtFoot;
            // Thickness of tread
            double d_a = finishingData.TreadThickness;
            // Test formula from page 31
            double Sigma_d = d_af - d_a;
            // t_A is the vertical distance between tread tip and ground floor, see page 30
            double t_A = d_B + z_fff - z_br;

            // When the height is not entered, the ref argument is overwritten, so the caller gets
            // the computed height back. For example, with d_B 0.2, z_fff 0.0, z_br -0.2 and d_af
            // 0.05: t_A is 0.4 and height is 0.35.
            if (!enterHeight)
            {
                height = t_A - d_af;
            }

            // Rise is the height of tread, Rise = h_t_g in the pdf
            double Rise = standardGeometryData.Rise;
            // Horizontal length of the tread
            double b_t = standardGeometryData.TreadLength;
            // Thickness of the tread tip (vertical distance between upper and lower edge)
            double d_sS = standardGeometryData.Thickness;
            // Angle of the tread from WGR to FEB
            double alpha = Math.Atan2(Rise, b_t);
            // Because alpha comes from Atan2(Rise, b_t), tan_alpha equals Rise / b_t whenever b_t
            // is positive.
            double tan_alpha = Math.Tan(alpha);
            double sin_alpha = Math.Sin(alpha);

            // Worked example: height 0.35, Sigma_d 0, Rise 0.17, b_t 0.29, d_sS 0.15 and
            // RiserSlanted 0. Then tan 0.586 and sin 0.506 give 0.597 - 0.297 - 0 ≈ 0.30.
            double c_fo = ((height + Sigma_d) / tan_alpha) - (d_sS / sin_alpha) - finishingData.RiserSlanted;
            return c_fo;
        }
        #endregion
        
        
        #region ValueChanged Events
        /// <summary>
        /// Opens the dialog of the currently selected foot type; a FootType value outside 0 to 3
        /// opens nothing.
        /// </summary>
        public void EventHandler(object sender, EventArgs ea)
        {
            switch (FootType.Value)
            {
                case 0: ShowCorbelFoot(sender, ea); break;
                case 1: ShowClubFoot(sender, ea); break;
                case 2: ShowNotchedFoot(sender, ea); break;
                case 3: ShowButtedFoot(sender, ea); break;

            }
       }        
        
        #endregion

        #region Constructors

        /// <summary>
        /// The sub-models are created first and Fill runs before FieldValuesFromData, because
        /// FootType only exists once Fill has assigned it. Only the corbel and club sub-models
        /// receive the owning stair's name.
        /// </summary>
        public StairFoot(StairFootData data, StairLandingLevelData landingLevelData, StairFinishingData stairFinishingData, StairStandardGeometryData standardGeometryData, string nameOfOwningStair)
        {

            _data = data;
            CorbelFoot = new StairFootWithCorbel(_data.FootCorbel, landingLevelData, stairFinishingData, standardGeometryData, nameOfOwningStair);
            ClubFoot = new StairFootAsClub(_data.ClubFoot, landingLevelData, stairFinishingData, standardGeometryData, nameOfOwningStair);
            NotchedFoot = new StairFootNotched(_data.FootNotched, landingLevelData, stairFinishingData, standardGeometryData);
            ButtedFoot = new StairFootButted(_data.FootButted, landingLevelData, stairFinishingData, standardGeometryData);

            // The builder is bound to this model and handed straight to Fill, which creates all
            // grid fields.
            StrakonPropertiesModelBuilder mb = new StrakonPropertiesModelBuilder(this);
            this.Fill(mb);

            FieldValuesFromData(_data);
        }

        /// <summary>
        /// Replaces the stored data and pushes the selected type and all four nested parts into the
        /// grid and sub-models, not only the selected one.
        /// </summary>
        internal void FieldValuesFromData(StairFootData data)
        {
            _data = data;
            FootType.Value = data.FootType;
            CorbelFoot.FieldValuesFromData(data.FootCorbel);
            ClubFoot.FieldValuesFromData(data.ClubFoot);
            NotchedFoot.FieldValuesFromData(data.FootNotched);
            ButtedFoot.FieldValuesFromData(data.FootButted);
        }

       /// <summary>
       /// Each nested part is read into a local, passed by ref to its sub-model and assigned back.
       /// This way whatever the sub-model writes ends up in data, whether the part is a value or a
       /// reference type. All four parts are written, not only the selected type.
       /// </summary>
       internal void FieldValuesToData(ref StairFootData data)
        {
            data.FootType = FootType.Value;
            StairFootCorbelData corbel = data.FootCorbel;
            CorbelFoot.FieldValuesToData(ref corbel);
            data.FootCorbel = corbel;
            StairFootAsClubData footClub = data.ClubFoot;
            ClubFoot.FieldValuesToData(ref footClub);
            data.ClubFoot = footClub;
            StairFootNotchedData notchedFoot = data.FootNotched;
            NotchedFoot.FieldValuesToData(ref notchedFoot);
            data.FootNotched = notchedFoot;
            StairFootButtedData buttedFoot = data.FootButted;
            ButtedFoot.FieldValuesToData(ref buttedFoot);
            data.FootButted = buttedFoot;
        }

        #endregion
       
        #region Property grid initialisation

        /// <summary>
        /// Builds a root category, the foot-type list and one action field per type, each with a
        /// button bound to the matching Show method.
        /// </summary>
        public override void Fill(PropertiesModelBuilder builder)
        {
            builder.RootCategory(StairSettingsStrings.StairFoot, StairSettingsStrings.StairFootHelp);
            string optionHelp = StairSettingsStrings.FootTypeHelp;
            // Each option appends a new line of "name: help" to the general help, so the list's
            // help text ends with one line per foot type.
            string optionHelpMaskString = "\n{0}: {1}";
            ListFieldOptions<int> footTypesList = new ListFieldOptions<int>();
            // The int passed for each option is the FootType value that EventHandler and
            // UpdateModel switch on.
            footTypesList.Add(StairSettingsStrings.FootWithCorbel, null, 0);
            optionHelp += string.Format(optionHelpMaskString,StairSettingsStrings.FootWithCorbel, StairSettingsStrings.FootWithCorbelHelp);
            footTypesList.Add(StairSettingsStrings.FootAsClub, null, 1);
            optionHelp += string.Format(optionHelpMaskString, StairSettingsStrings.FootAsClub, StairSettingsStrings.FootAsClubHelp);
            footTypesList.Add(StairSettingsStrings.FootNotched, null, 2);
            optionHelp += string.Format(optionHelpMaskString, StairSettingsStrings.FootNotched, StairSettingsStrings.FootNotchedHelp);
            footTypesList.Add(StairSettingsStrings.FootButted, null, 3);
            optionHelp += string.Format(optionHelpMaskString, StairSettingsStrings.FootButted, StairSettingsStrings.FootButtedHelp);
            // The out argument assigns the FootType field that Node, EventHandler and UpdateModel
            // read.
            builder.ListField(out FootType, StairSettingsStrings.FootType, optionHelp, footTypesList);
            builder.TextWithFavoritesAndActionsField(out CorbelFootField, StairSettingsStrings.FootWithCorbel, StairSettingsStrings.FootWithCorbelHelp, new ActionDescriptor(IconId12X12.RemoteRR, new EventHandler(ShowCorbelFoot)), null);
            builder.TextWithFavoritesAndActionsField(out ClubFootField, StairSettingsStrings.FootAsClub, StairSettingsStrings.FootAsClubHelp, new ActionDescriptor(IconId12X12.RemoteRR, new EventHandler(ShowClubFoot)), null);
            builder.TextWithFavoritesAndActionsField(out NotchedFootField, StairSettingsStrings.FootNotched, StairSettingsStrings.FootNotchedHelp, new ActionDescriptor(IconId12X12.RemoteRR, new EventHandler(ShowNotchedFoot)), null);
            builder.TextWithFavoritesAndActionsField(out ButtedFootField, StairSettingsStrings.FootButted, StairSettingsStrings.FootButtedHelp, new ActionDescriptor(IconId12X12.RemoteRR, new EventHandler(ShowButtedFoot)), null);
        }

        /// <summary>
        /// Shows the corbel sub-model in a modal dialog and refreshes the grid only when it is
        /// closed with OK; all four Show methods pass the same dialog identifier string.
        /// </summary>
        public void ShowCorbelFoot(object sender, EventArgs e)
        {
            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, CorbelFoot, StairSettingsStrings.FootWithCorbel, "FlexStairFootTypeDialog") == System.Windows.Forms.DialogResult.OK)
            {
                UpdateModel(PropertiesUpdateReason.Change);
            }
            
        }
        
        /// <summary>
        /// Same pattern as ShowCorbelFoot, with the club sub-model.
        /// </summary>
        public void ShowClubFoot(object sender, EventArgs e)
        {
            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, ClubFoot, StairSettingsStrings.FootAsClub, "FlexStairFootTypeDialog") == System.Windows.Forms.DialogResult.OK)
            {
                UpdateModel(PropertiesUpdateReason.Change);
            }

        }

        /// <summary>
        /// Same pattern as ShowCorbelFoot, with the notched sub-model.
        /// </summary>
        public void ShowNotchedFoot(object sender, EventArgs e)
        {
            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, NotchedFoot, StairSettingsStrings.FootNotched, "FlexStairFootTypeDialog") == System.Windows.Forms.DialogResult.OK)
            {
                UpdateModel(PropertiesUpdateReason.Change);
            }

        }

        /// <summary>
        /// Same pattern as ShowCorbelFoot, with the butted sub-model.
        /// </summary>
        public void ShowButtedFoot(object sender, EventArgs e)
        {
            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, ButtedFoot, StairSettingsStrings.FootButted, "FlexStairFootTypeDialog") == System.Windows.Forms.DialogResult.OK)
            {
                UpdateModel(PropertiesUpdateReason.Change);
            }

        }
        #endregion

        /// <summary>
        /// Enables only the action field matching FootType and refreshes only that sub-model. With
        /// a value outside 0 to 3, all four fields are disabled and no sub-model is updated.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            CorbelFootField.Enabled = FootType.Value == 0;
            ClubFootField.Enabled = FootType.Value == 1;
            NotchedFootField.Enabled = FootType.Value == 2;
            ButtedFootField.Enabled = FootType.Value == 3;
            if (CorbelFootField.Enabled)
                CorbelFoot.UpdateModel(updateReason);
            if (ClubFootField.Enabled)
                ClubFoot.UpdateModel(updateReason);
            if (NotchedFootField.Enabled)
                NotchedFoot.UpdateModel(updateReason);
            if (ButtedFootField.Enabled)
                ButtedFoot.UpdateModel(updateReason);
        }

        /// <summary>
        /// Passes the lower landing, finishing and geometry data to all four sub-models regardless
        /// of the selected type, so switching the type later works with current values.
        /// </summary>
        internal void SetAdditionalData(StairLandingLevelData lowerLandingLevel, StairFinishingData finishing, StairStandardGeometryData standardGeometry)
        {
            CorbelFoot.SetAdditionalData(lowerLandingLevel, finishing, standardGeometry);
            ClubFoot.SetAdditionalData(lowerLandingLevel, finishing, standardGeometry);
            NotchedFoot.SetAdditionalData(lowerLandingLevel, finishing, standardGeometry);
            ButtedFoot.SetAdditionalData(lowerLandingLevel, finishing, standardGeometry);
        }
    }
}
