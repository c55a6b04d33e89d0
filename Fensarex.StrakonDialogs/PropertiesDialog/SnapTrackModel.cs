/*
 * Builds a property-grid model for snap-and-track settings and runs the dialog that edits a
 * SnapTrackConfig. ShowDialog creates the model, whose constructor registers every field with the
 * builder. It then copies the config into the fields and warns the user about any stored numbers
 * the fields had to adjust. While the dialog is open, UpdateModel greys out all item and trail
 * options whenever the main switch is off. Only on OK are the field values written back into the
 * same config object the caller passed in, so a cancelled dialog leaves it untouched.
 */
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonUtil;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using System.Windows.Forms;
using Fensarex.StrakonDialogs.PropertiesDialog;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class SnapTrackModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Fields of the root category; the builder assigns them through out parameters in
        /// InitGeneralFields, so they stay null until the constructor has run.
        /// </summary>
        public class GeneralFields
        {
            public BoolField SnapTrack;
            public NumberField Delay;
            public NumberField AreaPercentage;
        }

        /// <summary>
        /// Fields of the items and trails subcategories, filled by the builder the same way as
        /// GeneralFields.
        /// </summary>
        public class ItemFields
        {
            public BoolField EndPoint;
            public BoolField Quadrant;
            public BoolField CenterPoint;
            public BoolField HelpPoint;
            public BoolField Intersection;
            public BoolField Perpendicular;
            public BoolField PointProjection;
            public BoolField ElementProjection;
            public BoolField ElementTrack;
            public BoolField DegreeTrack;
            public NumberField Degree;
        }

        public GeneralFields General = new GeneralFields();
        public ItemFields Items = new ItemFields();

        /// <summary>
        /// Field values come from SetFieldValues, which ShowDialog calls right after construction.
        /// </summary>
        public SnapTrackModel(SnapTrackConfig config)
        {
            InitFields();
        }

        private void InitFields()
        {
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
            InitGeneralFields(builder);
        }

        /// <summary>
        /// The builder is called in display order: the root category with the three general fields,
        /// then the items subcategory, then the trails subcategory ending with the degree step.
        /// </summary>
        private void InitGeneralFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(Strings.General, null);
            builder.BoolField(out General.SnapTrack, SnapTrackStrings.AutoSnap, SnapTrackStrings.AutoSnapHelp);
            // Zero decimal places keep the value whole, so the int cast in GetFieldValues loses
            // nothing.
            builder.NumberField(out General.Delay, SnapTrackStrings.Delay, SnapTrackStrings.DelayHelp).WithDecimalPlaces(0).WithRange(50, 3000);
            builder.NumberField(out General.AreaPercentage, SnapTrackStrings.SnapArea, SnapTrackStrings.SnapAreaHelp).WithDecimalPlaces(0).WithRange(1, 20);

            builder.SubCategory(SnapTrackStrings.Items, SnapTrackStrings.ItemHelp);
            builder.BoolField(out Items.EndPoint, SnapTrackStrings.EndPoint, SnapTrackStrings.EndPointHelp);
            builder.BoolField(out Items.Quadrant, SnapTrackStrings.Quadrant, SnapTrackStrings.QuadrantHelp);
            builder.BoolField(out Items.CenterPoint, SnapTrackStrings.CenterPoint, SnapTrackStrings.CenterPointHelp);
            builder.BoolField(out Items.HelpPoint, SnapTrackStrings.HelpPoint, SnapTrackStrings.HelpPointHelp);
            builder.BoolField(out Items.Intersection, SnapTrackStrings.Intersection, SnapTrackStrings.IntersectionHelp);
            builder.BoolField(out Items.Perpendicular, SnapTrackStrings.Perpendicular, SnapTrackStrings.PerpendicularHelp);
            builder.BoolField(out Items.PointProjection, SnapTrackStrings.PointProjection, SnapTrackStrings.PointProjectionHelp);
            builder.BoolField(out Items.ElementProjection, SnapTrackStrings.ElementProjection, SnapTrackStrings.ElementProjectionHelp);

            builder.SubCategory(SnapTrackStrings.Trails, SnapTrackStrings.TrailsHelp);
            builder.BoolField(out Items.ElementTrack, SnapTrackStrings.ElementTrack, SnapTrackStrings.ElementTrackHelp);
            builder.BoolField(out Items.DegreeTrack, SnapTrackStrings.DegreeTrack, SnapTrackStrings.DegreeTrackHelp);
            // Limited to 1 through 179, so a step of 0 or 180 cannot be entered.
            builder.NumberField(out Items.Degree, SnapTrackStrings.Degree, SnapTrackStrings.DegreeHelp).WithRange(1, 179).WithDecimalPlaces(0);
        }

        /// <summary>
        /// Every field except the two general numbers follows the main switch: setting SnapTrack
        /// enables them and clearing it disables them, the same way for any update reason.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            Items.EndPoint.Enabled = Items.Quadrant.Enabled = Items.CenterPoint.Enabled = Items.HelpPoint.Enabled =
                Items.Intersection.Enabled = Items.Perpendicular.Enabled = Items.PointProjection.Enabled =
                Items.ElementProjection.Enabled = Items.ElementTrack.Enabled =
                Items.DegreeTrack.Enabled = Items.Degree.Enabled = General.SnapTrack.Value;
        }

        /// <summary>
        /// Copies field values into the config and is called only after the dialog returned OK.
        /// Delay and AreaPercentage are cast to int, while Degree is assigned as is.
        /// </summary>
        private void GetFieldValues(SnapTrackConfig data)
        {
            data.SnapTrack = General.SnapTrack.Value;
            data.Delay = (int)General.Delay.Value;
            data.AreaPercentage = (int)General.AreaPercentage.Value;
            data.EndPoint = Items.EndPoint.Value;
            data.Quadrant = Items.Quadrant.Value;
            data.CenterPoint = Items.CenterPoint.Value;
            data.HelpPoint = Items.HelpPoint.Value;
            data.Intersection = Items.Intersection.Value;
            data.Perpendicular = Items.Perpendicular.Value;
            data.PointProjection = Items.PointProjection.Value;
            data.ElementProjection = Items.ElementProjection.Value;
            data.ElementTrack = Items.ElementTrack.Value;
            data.DegreeTrack = Items.DegreeTrack.Value;
            data.Degree = Items.Degree.Value;
        }

        private void SetFieldValues(SnapTrackConfig data)
        {
            // Stays null while no value needed correcting; the null check at the end uses this to
            // suppress the message box.
            string modifyMessage = null;

            General.SnapTrack.Value = data.SnapTrack;
            bool modified;
            // A part is added when SetVerifiedValue returns false or reports through modified that
            // it changed the value; the part shows the stored number and the value the field now
            // holds.
            if (!General.Delay.SetVerifiedValue(data.Delay, out modified) | modified)
            {
                modifyMessage = "\n" + SnapTrackStrings.Delay + " (" + SnapTrackStrings.Was + data.Delay + ", " + SnapTrackStrings.ModifiedTo + General.Delay.Value + ")";
            }
            // The first correction starts with a newline and later ones with a comma and newline.
            // For example, with Delay and Degree both corrected, the text is the Modifications
            // header, two newlines, the Delay part, a comma and newline, then the Degree part.
            if (!General.AreaPercentage.SetVerifiedValue(data.AreaPercentage, out modified) | modified)
            {
                if (modifyMessage != null) modifyMessage += ",\n" + SnapTrackStrings.SnapArea + " (" + SnapTrackStrings.Was + data.AreaPercentage + ", " + SnapTrackStrings.ModifiedTo + General.AreaPercentage.Value + ")";
                else modifyMessage = "\n" + SnapTrackStrings.SnapArea + " (" + SnapTrackStrings.Was + data.AreaPercentage + ", " + SnapTrackStrings.ModifiedTo + General.AreaPercentage.Value + ")";
            }

            Items.EndPoint.Value = data.EndPoint;
            Items.Quadrant.Value = data.Quadrant;
            Items.CenterPoint.Value = data.CenterPoint;
            Items.HelpPoint.Value = data.HelpPoint;
            Items.Intersection.Value = data.Intersection;
            Items.Perpendicular.Value = data.Perpendicular;
            Items.PointProjection.Value = data.PointProjection;
            Items.ElementProjection.Value = data.ElementProjection;
            Items.ElementTrack.Value = data.ElementTrack;
            Items.DegreeTrack.Value = data.DegreeTrack;

            // Degree is verified after the item flags, so if it needs a correction, that part
            // always comes last in the message.
            if (!Items.Degree.SetVerifiedValue(data.Degree, out modified) | modified)
            {
                if (modifyMessage != null) modifyMessage += ",\n" + SnapTrackStrings.Degree + " (" + SnapTrackStrings.Was + data.Degree + ", " + SnapTrackStrings.ModifiedTo + Items.Degree.Value + ")";
                else modifyMessage = "\n" + SnapTrackStrings.Degree + " (" + SnapTrackStrings.Was + data.Degree + ", " + SnapTrackStrings.ModifiedTo + Items.Degree.Value + ")";
            }
            // The box appears before the dialog opens, because ShowDialog calls this method first.
            if (modifyMessage != null) MessageBox.Show(SnapTrackStrings.Modifications + "\n" + modifyMessage);
        }

        /// <summary>
        /// Returns true only on OK, after writing the edited values into config; any other dialog
        /// result returns false and leaves config as it was.
        /// </summary>
        public static bool ShowDialog(SnapTrackConfig config)
        {
            SnapTrackModel model = new SnapTrackModel(config);
            model.SetFieldValues(config);

            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, Strings.SnapTrackConfigDialog, "SnapTrackDialog", false) == DialogResult.OK)
            {
                model.GetFieldValues(config);
                return true;
            }
            return false;
        }
    }
}
