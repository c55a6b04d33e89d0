/*
 * Wraps four overlap settings (three lengths and an overlap style) in a properties dialog and
 * copies the edited values back to the caller. ShowDialog builds a model, whose constructor lays
 * out the fields through the builder and stores them in Fields. SetValues then loads the caller's
 * numbers, and the dialog runs. GetValues writes the results back only when the user confirms.
 * While the dialog is open, UpdateModel enables whichever length matches the selected style.
 */
using Fensarex.StrakonInterfaces;
using System.Windows.Forms;
using Fensarex.Util;
using Fensarex.DialogsBase.PropertiesDialog;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class OverlapLengthModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Filled by the builder's out parameters in InitFields and read by SetValues, GetValues
        /// and UpdateModel, so InitFields must run before any of them; the constructor ensures
        /// this.
        /// </summary>
        AllFields Fields = new AllFields();

        public OverlapLengthModel ()
        {
            InitFields ();
        }

        public void InitFields()
        {
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);

            builder.RootCategory(OverlapLengthStrings.OverlapLength);

            builder.SubCategory(OverlapLengthStrings.BearingDirection);
            // The bearing direction and crossing direction fields share the BearingJoint label and
            // are told apart only by the sub category they are created under.
            builder.NumberField(out Fields.BearingJointInBearingDirection, OverlapLengthStrings.BearingJoint).WithUnit(Unit.Centimeter).WithDecimalPlaces(1);

            builder.SubCategory(OverlapLengthStrings.CrossingDirection);
            builder.ListField(out Fields.OverlappingStyle, OverlapLengthStrings.OverlappingStyle, GetOverlappingStyles());
            builder.NumberField(out Fields.BearingJointInCrossingDirection, OverlapLengthStrings.BearingJoint).WithUnit(Unit.Centimeter).WithDecimalPlaces(1);
            builder.NumberField(out Fields.SpacerJoint, OverlapLengthStrings.SpacerJoint).WithUnit(Unit.Centimeter).WithDecimalPlaces(1);
        }

        ListFieldOptions<int> GetOverlappingStyles()
        {
            ListFieldOptions<int> sol = new ListFieldOptions<int>();

            // Options carry the enum's int values, so BearingJoint (1) is listed first although
            // SpacerJoint is 0.
            sol.Add(OverlapLengthStrings.BearingJoint, null, (int) OverlappingStyle.BearingJoint);
            sol.Add(OverlapLengthStrings.SpacerJoint, null, (int) OverlappingStyle.SpacerJoint);

            return sol;
        }

        public enum OverlappingStyle
        {
            SpacerJoint = 0,
            BearingJoint = 1
        }
        
        void SetValues (float bearingJointInBearingDirection, float bearingJointInCrossingDirection, float spacerJoint, int overlappingStyle)
        {
            Fields.BearingJointInBearingDirection.Value = bearingJointInBearingDirection;
            Fields.BearingJointInCrossingDirection.Value = bearingJointInCrossingDirection;
            Fields.SpacerJoint.Value = spacerJoint;
            Fields.OverlappingStyle.Value = overlappingStyle;
        }

        void GetValues (ref float bearingJointInBearingDirection, ref float bearingJointInCrossingDirection, ref float spacerJoint, ref int overlappingStyle)
        {
            // The values are cast to float to fit the caller's ref parameters.
            bearingJointInBearingDirection = (float) Fields.BearingJointInBearingDirection.Value;
            bearingJointInCrossingDirection = (float) Fields.BearingJointInCrossingDirection.Value;
            spacerJoint = (float) Fields.SpacerJoint.Value;
            overlappingStyle = Fields.OverlappingStyle.Value;
        }

        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            base.UpdateModel(updateReason);

            // Base update runs first, then exactly one dependent length is enabled for style 0 or
            // 1. For example, style 1 enables the crossing-direction bearing joint and disables
            // the spacer joint. Any other value disables both.
            Fields.BearingJointInCrossingDirection.Enabled = Fields.OverlappingStyle.Value == (int) OverlappingStyle.BearingJoint;
            Fields.SpacerJoint.Enabled = Fields.OverlappingStyle.Value == (int)OverlappingStyle.SpacerJoint;
        }

        public static bool ShowDialog (ref float bearingJointInBearingDirection, ref float bearingJointInCrossingDirection, ref float spacerJoint, ref int overlappingStyle)
        {
            OverlapLengthModel model = new OverlapLengthModel();
            model.SetValues (bearingJointInBearingDirection, bearingJointInCrossingDirection, spacerJoint, overlappingStyle);

            // On any result other than OK, the ref arguments keep the values passed in and the
            // method returns false.
            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, OverlapLengthStrings.OverlapLength, "OverlapLength", false) == DialogResult.OK)
            {
                model.GetValues(ref bearingJointInBearingDirection, ref bearingJointInCrossingDirection, ref spacerJoint, ref overlappingStyle);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Holds one reference per dialog field so they can be read after the builder creates them.
        /// </summary>
        public class AllFields
        {
            public NumberField BearingJointInBearingDirection;
            public ListField <int> OverlappingStyle;
            public NumberField BearingJointInCrossingDirection;
            public NumberField SpacerJoint;
        }
    }
}
