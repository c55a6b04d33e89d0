/*
 * Builds and runs a properties dialog for a helical ramp and hands the entered values to
 * Stairs.ShowRampHelixGeometry. ShowDialog fills a RampHelixData with defaults, then overrides
 * them from the ramp file next to the result path (update) or from the last-used temp file. It
 * loads the data into the fields with SetFieldValues, shows the dialog, and on OK reads the fields
 * back with GetFieldValues before building the geometry. UpdateModel recomputes the read-only rise
 * and tightens the field ranges after every initialize or change. The preview action lazily opens
 * its own editor window and hides the main cube dialog; ShowDialog closes the one and shows the
 * other again before it returns.
 */
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Editor;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Fensarex.Util;
using System;
using System.IO;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class RampInput : StrakonPropertiesModelWithApplication
    {
        #region Fields
        /// <summary>
        /// Holds the field handles that InitFields fills through the builder's out parameters; they
        /// stay null until the constructor has run InitFields.
        /// </summary>
        public class RampInputField
        {
            public NumberField CoilCount;
            public NumberField TargetAngle;
            public ListField<Orientation> Orientation;
            public NumberField OuterRadius;
            public NumberField InnerRadius;
            public NumberField DatumLevelAccess;
            public NumberField DatumLevelExit;
            public NumberField Rise;
            public NumberField Thickness;
            public BoolField DoCrossSlope;
            public ListField<Orientation> CrossSlopeOrientation;
            public NumberField CrossSlope;
            public StrakonMaterialField Material;
        }
        public RampInputField Ramp = new RampInputField();

        /// <summary>
        /// None is never offered by either option list; Middle is offered only for the cross slope.
        /// </summary>
        public enum Orientation
        {
            None = 0,
            Right = 1,
            Left = 2,
            Middle = 3
        }

        /// <summary>
        /// Path given to ShowDialog; only ActionSaveAs uses it, to propose a file name with the rmp
        /// extension.
        /// </summary>
        private String InitialFileName;
        /// <summary>
        /// Created by SetEditor on the first preview and reused while it is not disposed.
        /// </summary>
        private Editor.Editor _editor = null;
        /// <summary>
        /// Closed and cleared at the end of ShowDialog.
        /// </summary>
        private CubeRibbonDialog _editorDialog = null;
        /// <summary>
        /// Main cube dialog hidden while the preview editor is open; ShowDialog shows it again
        /// after the dialog ends.
        /// </summary>
        private CubeRibbonDialog _previousEditorDialog = null;

        #endregion

        #region Init
        /// <summary>
        /// InitFields must run here, because ShowDialog calls SetFieldValues right after
        /// construction and that writes to the field handles.
        /// </summary>
        public RampInput(String initialFileName, IntPtr applicationPtr)
            : base(applicationPtr)
        {
            InitialFileName = initialFileName;
            InitFields();
        }

        /// <summary>
        /// Does nothing while a live editor exists, so repeated previews draw into the same window.
        /// Otherwise it hides the current main cube dialog and opens a new editor dialog owned by
        /// the active dialog window.
        /// </summary>
        public void SetEditor()
        {
            if (_editor == null || _editor.IsDisposed())
            {
                // disable other open drawings
                if (CubeRibbonDialog.MainCubeInstance != null)
                {
                    _previousEditorDialog = CubeRibbonDialog.MainCubeInstance;
                    _previousEditorDialog.Hide();
                }

                {
                    _editor = Editor.Editor.Create();
                    _editorDialog = new CubeRibbonDialog(_editor, true, true);
                    _editorDialog.DoActivation = true;
                    _editorDialog.Show(HostApplication.Instance.GetActiveDialogHwnd());
                }
            }
        }

        /// <summary>
        /// Lengths are stored in millimeters and shown in the standard length unit. The static
        /// ranges given here for the radii and angle are replaced in UpdateModel, and the datum
        /// levels get ranges there too.
        /// </summary>
        private void InitFields()
        {
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
            builder.RootCategory(RampInputString.Ramp, null);

            builder.NumberField(out Ramp.CoilCount, RampInputString.CoilCount, RampInputString.CoilCountHelp).WithIncrement(1).WithRange(0, double.MaxValue);
            builder.NumberField(out Ramp.TargetAngle, RampInputString.TargetAngle, RampInputString.TargetAngleHelp).WithUnit(Unit.Degree).WithDecimalPlaces(7).WithRange(0, double.MaxValue);
            builder.ListField(out Ramp.Orientation, RampInputString.Orientation, RampInputString.OrientationHelp, GetOrientation());
            builder.NumberField(out Ramp.OuterRadius, RampInputString.OuterRadius, RampInputString.OuterRadiusHelp).WithUnit(Unit.Millimeter).WithDecimalPlaces(StrakonUnit.GetDecimalPlacesForStandardLengthUnit()).WithDisplayedUnit(StrakonUnit.GetStandardLengthUnit()).WithRange(0, double.MaxValue);
            builder.NumberField(out Ramp.InnerRadius, RampInputString.InnerRadius, RampInputString.InnerRadiusHelp).WithUnit(Unit.Millimeter).WithDecimalPlaces(StrakonUnit.GetDecimalPlacesForStandardLengthUnit()).WithDisplayedUnit(StrakonUnit.GetStandardLengthUnit()).WithRange(0, double.MaxValue);
            builder.NumberField(out Ramp.DatumLevelAccess, RampInputString.DatumLevelAccess, RampInputString.DatumLevelAccessHelp).WithUnit(Unit.Millimeter).WithDecimalPlaces(StrakonUnit.GetDecimalPlacesForStandardLengthUnit()).WithDisplayedUnit(StrakonUnit.GetStandardLengthUnit());
            builder.NumberField(out Ramp.DatumLevelExit, RampInputString.DatumLevelExit, RampInputString.DatumLevelExitHelp).WithUnit(Unit.Millimeter).WithDecimalPlaces(StrakonUnit.GetDecimalPlacesForStandardLengthUnit()).WithDisplayedUnit(StrakonUnit.GetStandardLengthUnit());
            // Disabled because UpdateModel computes it; it holds a percentage, not a length, so it
            // has no unit.
            builder.NumberField(out Ramp.Rise, RampInputString.Rise, RampInputString.RiseHelp).WithEnabled(false).WithDecimalPlaces(7);
            builder.NumberField(out Ramp.Thickness, RampInputString.Width, RampInputString.WidthHelp).WithUnit(Unit.Millimeter).WithDecimalPlaces(StrakonUnit.GetDecimalPlacesForStandardLengthUnit()).WithDisplayedUnit(StrakonUnit.GetStandardLengthUnit()).WithRange(0, double.MaxValue);
            builder.BoolField(out Ramp.DoCrossSlope, RampInputString.DoCrossSlope, RampInputString.DoCrossSlopeHelp);
            builder.ListField(out Ramp.CrossSlopeOrientation, RampInputString.CrossSlopeOrientation, RampInputString.CrossSlopeOrientationHelp, GetCrossSlopeOrientation());
            // Shown in percent; GetFieldValues divides by 100 and SetFieldValues multiplies by
            // 100.
            builder.NumberField(out Ramp.CrossSlope, RampInputString.CrossSlope, RampInputString.SlopeCrossHelp).WithDecimalPlaces(7);
            builder.StrakonMaterialField(out Ramp.Material, RampInputString.Material, RampInputString.MaterialHelp);
        }
        /// <summary>
        /// Offers only Left and Right, so the main orientation is a two-way choice.
        /// </summary>
        protected ListFieldOptions<Orientation> GetOrientation()
        {
            ListFieldOptions<Orientation> result = new ListFieldOptions<Orientation>();
            result.Add(new ListFieldOption<Orientation>(RampInputString.OrientationLeft, null, Orientation.Left, null));
            result.Add(new ListFieldOption<Orientation>(RampInputString.OrientationRight, null, Orientation.Right, null));
            return result;
        }
        /// <summary>
        /// Same as GetOrientation plus Middle, the extra choice available only to the cross slope.
        /// </summary>
        protected ListFieldOptions<Orientation> GetCrossSlopeOrientation()
        {
            ListFieldOptions<Orientation> result = new ListFieldOptions<Orientation>();
            result.Add(new ListFieldOption<Orientation>(RampInputString.OrientationLeft, null, Orientation.Left, null));
            result.Add(new ListFieldOption<Orientation>(RampInputString.OrientationRight, null, Orientation.Right, null));
            result.Add(new ListFieldOption<Orientation>(RampInputString.OrientationMiddle, null, Orientation.Middle, null));
            return result;
        }

        /// <summary>
        /// Converts the fields into the string-based RampHelixData. Any orientation other than Left
        /// becomes "right".
        /// </summary>
        private void GetFieldValues(ref RampHelixData data)
        {
            data.CoilCount = Ramp.CoilCount.Value;
            data.TargetAngle = Ramp.TargetAngle.Value;
            if (Ramp.Orientation.Value == Orientation.Left)
                data.Orientation = "left";
            else
                data.Orientation = "right";

            data.OuterRadius = Ramp.OuterRadius.Value;
            data.InnerRadius = Ramp.InnerRadius.Value;
            data.DatumLevelAccess = Ramp.DatumLevelAccess.Value;
            data.DatumLevelExit = Ramp.DatumLevelExit.Value;
            data.Rise = Ramp.Rise.Value;
            data.Thickness = Ramp.Thickness.Value;
            // Stays "none" when the cross slope box is unchecked or the list holds a value without
            // a branch below, such as None.
            data.CrossSlopeOrientation = "none";
            if (Ramp.DoCrossSlope.Value)
            {
                if (Ramp.CrossSlopeOrientation.Value == Orientation.Left)
                    data.CrossSlopeOrientation = "left";
                else if (Ramp.CrossSlopeOrientation.Value == Orientation.Right)
                    data.CrossSlopeOrientation = "right";
                else if (Ramp.CrossSlopeOrientation.Value == Orientation.Middle)
                    data.CrossSlopeOrientation = "middle";
            }
            // Converted even when the cross slope is off, so the stored value survives. Example:
            // 2.5 % in the field becomes 0.025.
            data.CrossSlope = Ramp.CrossSlope.Value / 100.0;
            data.MaterialId = Ramp.Material.Value;
        }
        /// <summary>
        /// Inverse of GetFieldValues. Any orientation string other than "left", including an empty
        /// or unknown one, selects Right.
        /// </summary>
        private void SetFieldValues(RampHelixData data)
        {
            Ramp.CoilCount.Value = data.CoilCount;
            Ramp.TargetAngle.Value = data.TargetAngle;
            if (data.Orientation == "left")
                Ramp.Orientation.Value = Orientation.Left;
            else
                Ramp.Orientation.Value = Orientation.Right;

            Ramp.OuterRadius.Value = data.OuterRadius;
            Ramp.InnerRadius.Value = data.InnerRadius;
            Ramp.DatumLevelAccess.Value = data.DatumLevelAccess;
            Ramp.DatumLevelExit.Value = data.DatumLevelExit;
            Ramp.Rise.Value = data.Rise;
            Ramp.Thickness.Value = data.Thickness;

            // Set first and cleared only in the fallback branch, so "none" or any unknown string
            // turns the cross slope off.
            Ramp.DoCrossSlope.Value = true;
            if (data.CrossSlopeOrientation == "left")
                Ramp.CrossSlopeOrientation.Value = Orientation.Left;
            else if (data.CrossSlopeOrientation == "right")
                Ramp.CrossSlopeOrientation.Value = Orientation.Right;
            else if (data.CrossSlopeOrientation == "middle")
                Ramp.CrossSlopeOrientation.Value = Orientation.Middle;
            else
            {
                // Keeps a valid list choice selected even though the cross slope is off.
                Ramp.CrossSlopeOrientation.Value = Orientation.Left;
                Ramp.DoCrossSlope.Value = false;
            }
            // Example: a stored 0.025 is shown as 2.5.
            Ramp.CrossSlope.Value = data.CrossSlope * 100;
            Ramp.Material.Value = data.MaterialId;
        }
        #endregion

        #region Dialog Callbacks
        /// <summary>
        /// Runs the derived-value logic only on Initialize and Change, so the rise and ranges are
        /// consistent from the first display on.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            // base class
            base.UpdateModel(updateReason);
            if (updateReason == PropertiesUpdateReason.Initialize || updateReason == PropertiesUpdateReason.Change)
            {
                // Splits an angle of 360 or more into whole turns. Example: 450 gives
                // fullRotations 1, CoilCount 1 and angle 90; the previous coil count is
                // overwritten, not added to.
                if (Ramp.TargetAngle.Changed && Ramp.TargetAngle.Value >= 360)
                {
                    int fullRotations = (int)(Ramp.TargetAngle.Value / 360.0);
                    Ramp.CoilCount.Value = fullRotations;
                    Ramp.TargetAngle.Value = Ramp.TargetAngle.Value % 360;
                }

                // Rise is the height climbed per unit of arc length on the mean circle. Defaults:
                // mean radius 5500, height 5000, revolutions 1 + 150/360 = 1.4167, per turn 3529.4
                // over a circumference of 34557.5, so 0.1021, shown as 10.21 %.
                double meanRadius = (Ramp.OuterRadius.Value + Ramp.InnerRadius.Value) / 2.0;
                double height = Ramp.DatumLevelExit.Value - Ramp.DatumLevelAccess.Value;
                double revolutions = (Ramp.CoilCount.Value + (Ramp.TargetAngle.Value / 360.0));

                double heightRadians = height / revolutions / (2 * Math.PI * meanRadius);
                Ramp.Rise.Value = (heightRadians * 100); // NumberField percent => show %

                // Keeps the radii at least 10 mm apart and the inner radius at least 10 mm. With
                // defaults, inner may range 10 to 6990 and outer from 4010 up.
                double ringRadiusMinDistance = 10; // mm
                Ramp.InnerRadius.WithRange(ringRadiusMinDistance, Ramp.OuterRadius.Value - ringRadiusMinDistance);
                Ramp.OuterRadius.WithRange(Ramp.InnerRadius.Value + ringRadiusMinDistance, double.MaxValue);

                // datum level
                double datumLevelMinDistance = ringRadiusMinDistance;
                // With a full coil or more, the height must fit one thickness plus 10 mm per
                // revolution. Defaults: 1.4167 × 310 = 439.2 mm, so access is at most 4560.8 and
                // exit at least 439.2 above access. Below one coil the gap is only 10 mm.
                if (Ramp.CoilCount.Value >= 1) // make enough space for ring
                    datumLevelMinDistance = revolutions * (Ramp.Thickness.Value + ringRadiusMinDistance);
                Ramp.DatumLevelAccess.WithRange(double.MinValue, Ramp.DatumLevelExit.Value - datumLevelMinDistance);
                Ramp.DatumLevelExit.WithRange(Ramp.DatumLevelAccess.Value + datumLevelMinDistance, double.MaxValue);

                // Below one full coil the angle must be at least 1 degree, so the ramp keeps some
                // turn.
                double minAngleValue = 0;
                if (Ramp.CoilCount.Value < 1)
                    minAngleValue = 1;
                Ramp.TargetAngle.WithRange(minAngleValue, double.MaxValue);

                // The cross slope inputs are editable only while the checkbox is set.
                Ramp.CrossSlopeOrientation.Enabled = Ramp.DoCrossSlope.Value;
                Ramp.CrossSlope.Enabled = Ramp.DoCrossSlope.Value;
            }
        }

        /// <summary>
        /// Returns true only if the user confirms, the application pointer is valid and
        /// ShowRampHelixGeometry succeeds; resultPath is passed by reference to that call.
        /// </summary>
        public static bool ShowDialog(ref string resultPath, bool update, IntPtr applicationPtr)
        {
            bool result = false;
            RampHelixData data = new RampHelixData();
            // Defaults used when neither an existing ramp file nor the last-used temp file is
            // read.
            data.TargetAngle = 150.0;
            data.CoilCount = 1.0;
            data.OuterRadius = 7000.0;
            data.InnerRadius = 4000.0;
            data.DatumLevelAccess = 0.0;
            data.DatumLevelExit = 5000.0;
            data.Orientation = "right";
            data.Thickness = 300.0;
            data.CrossSlopeOrientation = "none";
            data.CrossSlope = 0.0;
            data.MaterialId = 1;

            // Copies of the last successful result, used to prefill the next new ramp.
            string file = Path.Combine(Config.TempDirectory, "lastHelixRamp.rmp");
            string smdFile = Path.Combine(Config.TempDirectory, "lastHelixRamp.smd");
            if (update)
            {
                // The ramp data sits beside the result file with the rmp extension. A read failure
                // only shows a message; the dialog still opens with what data then holds.
                string rampPath = Path.ChangeExtension(resultPath, "rmp");
                if (!Stairs.ReadRampHelixData(ref data, rampPath))
                    MessageBox.Show(RampInputString.ErrorReadingData);
            }
            else if (File.Exists(file))
                Stairs.ReadRampHelixData(ref data, file);

            RampInput model = new RampInput(resultPath, applicationPtr);
            model.SetFieldValues(data);

            String titel = String.Format("{0}: {1}", RampInputString.Titel, Path.GetFileName(resultPath));
            result = (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, titel, "RampInput", true) == DialogResult.OK);
            if (result)
            {
                // Checked again after the dialog, since the dialog may run for a long time.
                if (!model.HasValidApplicationPtr(true))
                    return false;

                model.GetFieldValues(ref data);
                // This call and ActionSaveAs pass 0 with no editor pointer; the preview passes 1
                // or 3 with its editor.
                int sketchMode = 0;
                IntPtr log; // strakon log
                Strakon.LogGet("Strakon.Stairs", out log);
                Strakon.LogDebug(log, "ShowRampHelixGeometry");
                result = Stairs.ShowRampHelixGeometry(ref data, ref resultPath, sketchMode, IntPtr.Zero, applicationPtr);
                if (result)
                {
                    // Overwrites both temp copies so the next non-update call starts from this
                    // ramp.
                    File.Copy(resultPath, smdFile, true);
                    File.Copy(Path.ChangeExtension(resultPath, "rmp"), file, true);
                }
            }
            // Cleanup runs after OK or cancel alike.
            if (model._editorDialog != null)
            {
                model._editorDialog.Close();
                model._editorDialog = null;
            }
            if (model._previousEditorDialog != null)
                model._previousEditorDialog.Show();

            return result;
        }

        /// <summary>
        /// Builds the geometry from the current, unsaved field values into the preview editor,
        /// creating it first when needed (mode 3 instead of 1). The empty path is passed since no
        /// file is chosen; Invalidate repaints the editor window.
        /// </summary>
        public void ActionPreview()
        {
            if (!HasValidApplicationPtr(true))
                return;
            RampHelixData rampVars = new RampHelixData();
            GetFieldValues(ref rampVars);
            string path = "";
            int sketchMode = 1;

            if (_editor == null || _editor.IsDisposed())
            {
                SetEditor();
                sketchMode = 3;
            }

            IntPtr log; // strakon log
            Strakon.LogGet("Strakon.Stairs", out log);
            Strakon.LogDebug(log, "ShowRampHelixGeometry (preview)");
            Stairs.ShowRampHelixGeometry(ref rampVars, ref path, sketchMode, _editor.GetRawPointer(), ApplicationPtr);
            _editorDialog.Invalidate();
        }

        /// <summary>
        /// Proposes the initial file's name with the rmp extension in the ramp directory returned
        /// by Strakon.GetDirectory, creating that folder first so the save dialog can open in it.
        /// </summary>
        public void ActionSaveAs()
        {
            if (!HasValidApplicationPtr(true))
                return;
            RampHelixData rampVars = new RampHelixData();
            GetFieldValues(ref rampVars);

            string fileName = Path.GetFileName(Path.ChangeExtension(InitialFileName, "rmp"));
            string filePath = Strakon.GetDirectory(Path.Combine("elements-construction", "ramp", fileName), 3, false, false);
            Directory.CreateDirectory(Path.GetDirectoryName(filePath));
            if (FileDialogUtils.ShowSaveFileDialog(RampInputString.RampFileFilter, ref filePath, true))
            {
                int sketchMode = 0;
                IntPtr log; // strakon log
                Strakon.LogGet("Strakon.Stairs", out log);
                Strakon.LogDebug(log, "ShowRampHelixGeometry (save as)");
                Stairs.ShowRampHelixGeometry(ref rampVars, ref filePath, sketchMode, IntPtr.Zero, ApplicationPtr);
            }
        }

        /// <summary>
        /// Reopens the open dialog after each failure until a helixRamp file is read or the user
        /// cancels. A successful read loads the fields and ends the loop; filePath keeps the last
        /// chosen file between rounds.
        /// </summary>
        public void ActionOpenTemplate()
        {
            string filePath = Strakon.GetDirectory(Path.Combine("elements-construction", "ramp"), 3, true, false);
            Directory.CreateDirectory(Path.GetDirectoryName(filePath));
            while (FileDialogUtils.ShowOpenFileDialog(RampInputString.OpenTemplate, ref filePath, RampInputString.RampFileFilter))
            {
                string type = "";
                string typeHelix = "helixRamp"; // type
                if (Stairs.GetRampType(filePath, ref type))
                {
                    if (type == typeHelix)
                    {
                        RampHelixData rampVars = new RampHelixData();
                        if (Stairs.ReadRampHelixData(ref rampVars, filePath))
                        {
                            SetFieldValues(rampVars);
                            return;
                        }
                        else
                            MessageBox.Show(RampInputString.ErrorReadingData);
                    }
                    else
                        MessageBox.Show(String.Format(RampInputString.RampFileWrongType, GetRampTypeName(type), GetRampTypeName(typeHelix)));
                }
                else
                    MessageBox.Show(String.Format(RampInputString.RampFileInvalid, GetRampTypeName(typeHelix)));
            }
        }
        /// <summary>
        /// Only "helixRamp" has a title; every other type string, including empty, maps to the
        /// unknown text.
        /// </summary>
        public String GetRampTypeName(String rampType)
        {
            if (rampType == "helixRamp")
                return RampInputString.TitleHelicoidRamp;
            return RampInputString.RampTypeUnknown;
        }

        #endregion
        /// <summary>
        /// Registers open template, preview and save as on the standard left group; the right group
        /// has no custom actions.
        /// </summary>
        protected override void InitializeRootActionGroups()
        {
            RootActionsGroup1 = StandardLeftGroup(LeftGroupType.Open, ActionOpenTemplate, ActionPreview, ActionSaveAs);
            RootActionsGroup2 = StandardRightGroup();
        }
    }
}
