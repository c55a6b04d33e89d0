/*
 * Builds and runs a properties dialog that edits a DxfToStrakonSettings object for importing
 * drawing files. The constructor lays out fields through a StrakonPropertiesModelBuilder. It picks
 * a reduced layout when the user number equals User.TEMPLATE, and full general, segment and
 * drawing-element groups otherwise. ShowDialog copies the settings into the fields with
 * SetFieldValues, shows the dialog, and only on OK writes the fields back into the same settings
 * object with GetFieldValues. While the dialog is open, UpdateModel recomputes which segment,
 * coordinate-system, dimension and plane fields are enabled, using the current values and the
 * found origin kept in _initialSettings.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces.DxfImportSetting;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonInterfaces.File;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// The field groups are plain holders whose members the builder assigns through out parameters.
    /// A member that the current mode or user number does not create stays null, so every read of
    /// it must sit behind the same mode or user check as its creation.
    /// </summary>
    public class DwgImportSettingsModel : StrakonPropertiesModel
    {
        /// <summary>
        /// ConversionFactor and AssignmentFile are created in every layout.
        /// </summary>
        public class GeneralSettingsFields
        {
            public TextField FileName;           // only used in Mode Import!
            public ListField<string> AssignmentFile;
            public NumberField ConversionFactor;
        }        

        /// <summary>
        /// Created only for non-template users; in the template layout every member stays null.
        /// </summary>
        public class SegmentFields
        {
            public BoolField NewSegment;
            public NumberField Scale;
            public TextField  Name;
            public BoolField UseWksInSegmentOrigin;
            public ListField<int> ReadIn;
            public BoolField UseExistingWks;
            public BoolField SetWksCoords;
            public NumberField WksCoordinateX;
            public NumberField WksCoordinateY;
            public NumberField WksAngle;
        }

        /// <summary>
        /// In the template layout only ImportUserDefinedObjects and ImportOnlyVisibleLayers are
        /// created, and all other members stay null.
        /// </summary>
        public class DrawingElementsFields
        {
            public BoolField ConvertDimensions; 
            public ListField<int> DimensionLineTerminator;
            public DecimalPlacesField DecimalPlaces;
            public BoolField DimensionTextWithDiameter;
            public DimensionTextPositionField DimensionTextPosition;

            public BoolField ImportStandardHatches;
            public BoolField ImportColorHatches;
            public BoolField ImportBodiesAsColorHatches;

            public BoolField ImportSplines;      
            public BoolField ImportUserDefinedObjects;
            public BoolField ClipBlockReference;

            public BoolField ImportOnlyLayerOfExistingPlanes;
            public BoolField ImportOnlyVisibleLayers;
            public BoolField DeactivateLockedLayers;
            public BoolField AllLayersOnOnePlane;
            public StrakonLayerField Plane;
        }

        /// <summary>
        /// Import adds a read-only file name that is read back on OK, starts segment selection
        /// enabled, and lets toggling the coordinate search copy the found origin.
        /// </summary>
        public enum Mode
        {
            Import = 1,
            Settings = 2
        }

        /// <summary>
        /// Compared as an int against the user number. With default numbering TEMPLATE is 2, so any
        /// other value, including numbers outside the enum, gets the full layout.
        /// </summary>
        public enum User
        {
            IMPORTDWG,
            IMPORTDXF,
            TEMPLATE,
        }

        private Mode _mode;
        private int _userNumber;
        /// <summary>
        /// Kept from SetFieldValues so SetWksText can read the found origin later. It is null until
        /// SetFieldValues runs.
        /// </summary>
        private DxfToStrakonSettings _initialSettings;

        private GeneralSettingsFields GeneralSettings = new GeneralSettingsFields();
        private SegmentFields Segment = new SegmentFields();
        private DrawingElementsFields DrawingElements = new DrawingElementsFields();

        /// <summary>
        /// Mode and user number are stored before InitFields because every Init method branches on
        /// them.
        /// </summary>
        public DwgImportSettingsModel(Mode mode, int userNumber) : base()
        {
            _mode = mode;
            _userNumber = userNumber;
            InitFields();
        }

        /// <summary>
        /// General settings come first in every layout. The template branch then adds just two
        /// drawing-element checkboxes, and the other branch adds the full segment and
        /// drawing-element groups.
        /// </summary>
        private void InitFields()
        {
            var builder = new StrakonPropertiesModelBuilder(this);

            InitGeneralSettingsFields(builder);

            if (_userNumber == (int)User.TEMPLATE)
            {
                InitTemplateFields(builder);
            }
            else
            {
                InitSegmentFields(builder);
                InitDrawingElementsFields(builder);
            } 
        }

        private void InitGeneralSettingsFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(DwgImportSettingsStrings.GeneralSettings);

            if(_mode == Mode.Import)
            {
                builder.TextField(out GeneralSettings.FileName, DwgImportSettingsStrings.FileName, DwgImportSettingsStrings.FileNameHelp)
                    .WithEnabled(false);
            }

            // Options for this list are filled later by SetFieldValues from the folder of the
            // assignment file.
            builder.ListField(out GeneralSettings.AssignmentFile, DwgImportSettingsStrings.AssignmentFile, DwgImportSettingsStrings.AssignmentFileHelp);

            builder.NumberField(out GeneralSettings.ConversionFactor, DwgImportSettingsStrings.ConversionFactor, DwgImportSettingsStrings.ConversionFactorHelp)
                .WithDecimalPlaces(2);
        }

        private void InitSegmentFields(StrakonPropertiesModelBuilder builder)
        {
            PropertiesCategory segmentCategory;
            builder.RootCategory(out segmentCategory, DwgImportSettingsStrings.Segment);

            // top level  
            builder.BoolField(out Segment.NewSegment, DwgImportSettingsStrings.NewSegment, DwgImportSettingsStrings.NewSegmentHelp);

            // Scale and Name are indented under NewSegment, and UpdateModel enables them only
            // while NewSegment is checked.
            builder.NumberField(out Segment.Scale, DwgImportSettingsStrings.Scale, DwgImportSettingsStrings.ScaleHelp)
                .WithIndentation(true)
                .WithDecimalPlaces(5);
        
            builder.TextField(out Segment.Name, DwgImportSettingsStrings.Name, DwgImportSettingsStrings.NameHelp)
                .WithIndentation(true);

            builder.BoolField(out Segment.UseWksInSegmentOrigin, DwgImportSettingsStrings.UseWksInSegmentOrigin, DwgImportSettingsStrings.UseWksInSegmentOriginHelp);

            // Enabled at creation only in Import mode. Later, UpdateModel sets it from NewSegment
            // and the origin option whenever either of them changes.
            builder.ListField(out Segment.ReadIn, DwgImportSettingsStrings.ReadIn, DwgImportSettingsStrings.ReadInHelp)
                .WithIndentation(true)
                .WithEnabled(_mode == Mode.Import);

            builder.BoolField(out Segment.UseExistingWks, DwgImportSettingsStrings.UseExistingWks, DwgImportSettingsStrings.UseExistingWksHelp)
                .WithIndentation(true);

            builder.BoolField(out Segment.SetWksCoords, DwgImportSettingsStrings.SetWksCoords, DwgImportSettingsStrings.SetWksCoordsHelp)
                .WithIndentation(true);

            // Coordinates and angle take six decimal places. X and Y are disabled while
            // SetWksCoords is checked, since SetWksText then fills them from the found origin.
            builder.NumberField(out Segment.WksCoordinateX, DwgImportSettingsStrings.WksCoordinateX, DwgImportSettingsStrings.WksCoordinateXHelp)
                .WithIndentation(true)
                .WithDecimalPlaces(6);

            builder.NumberField(out Segment.WksCoordinateY, DwgImportSettingsStrings.WksCoordinateY, DwgImportSettingsStrings.WksCoordinateYHelp)
                .WithIndentation(true)
                .WithDecimalPlaces(6);

            builder.NumberField(out Segment.WksAngle, DwgImportSettingsStrings.WksAngle, DwgImportSettingsStrings.WksAngleHelp)
                .WithIndentation(true)
                .WithDecimalPlaces(6);
        }

        private void InitDrawingElementsFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(DwgImportSettingsStrings.DrawingElements);

            builder.SubCategory(DwgImportSettingsStrings.Dimensions);
            builder.BoolField(out DrawingElements.ConvertDimensions, DwgImportSettingsStrings.ConvertDimensionsToStrakonDimensions, DwgImportSettingsStrings.ConvertDimensionsToStrakonDimensionsHelp);
            builder.ListField(out DrawingElements.DimensionLineTerminator, DwgImportSettingsStrings.DimensionLineTerminator, DwgImportSettingsStrings.DimensionLineTerminatorHelp, DimensionsSettingsModel.GetDimensionTerminatorTypes()).WithIndentation(true);
            builder.DecimalPlacesField(out DrawingElements.DecimalPlaces, DwgImportSettingsStrings.DecimalPlaces, DwgImportSettingsStrings.DecimalPlacesHelp).WithIndentation(true);
            builder.BoolField(out DrawingElements.DimensionTextWithDiameter, DwgImportSettingsStrings.DimensionTextWithDiameter, DwgImportSettingsStrings.DimensionTextWithDiameterHelp).WithIndentation(true);
            // Text position options are the ones for straight dimensions.
            builder.DimensionTextPositionField(out DrawingElements.DimensionTextPosition, DwgImportSettingsStrings.DimensionTextPosition, DwgImportSettingsStrings.DimensionTextPositionHelp, DimensionsSettingsModel.DimensionType.Straight).WithIndentation(true);

            builder.SubCategory(DwgImportSettingsStrings.Hatches);
            builder.BoolField(out DrawingElements.ImportStandardHatches, DwgImportSettingsStrings.ImportStandardHatchs, DwgImportSettingsStrings.ImportStandardHatchsHelp);
            builder.BoolField(out DrawingElements.ImportColorHatches, DwgImportSettingsStrings.ImportColorHatchs, DwgImportSettingsStrings.ImportColorHatchsHelp);
            builder.BoolField(out DrawingElements.ImportBodiesAsColorHatches, DwgImportSettingsStrings.ImportBodiesAsColorHatchs, DwgImportSettingsStrings.ImportBodiesAsColorHatchsHelp);

            builder.SubCategory(DwgImportSettingsStrings.Other);
            builder.BoolField(out DrawingElements.ImportSplines, DwgImportSettingsStrings.ImportSplines, DwgImportSettingsStrings.ImportSplinesHelp);
            builder.BoolField(out DrawingElements.ImportUserDefinedObjects, DwgImportSettingsStrings.ImportUserDefinedObjects, DwgImportSettingsStrings.ImportUserDefinedObjectsHelp);
            builder.BoolField(out DrawingElements.ClipBlockReference, DwgImportSettingsStrings.ClipBlockReference, DwgImportSettingsStrings.ClipBlockReferenceHelp);

            builder.SubCategory(DwgImportSettingsStrings.Layer);
            builder.BoolField(out DrawingElements.ImportOnlyLayerOfExistingPlanes, DwgImportSettingsStrings.ImportOnlyLayerOfExistingPlanes, DwgImportSettingsStrings.ImportOnlyLayerOfExistingPlanesHelp);
            builder.BoolField(out DrawingElements.ImportOnlyVisibleLayers, DwgImportSettingsStrings.ImportOnlyVisibleLayers, DwgImportSettingsStrings.ImportOnlyVisibleLayersHelp);
            builder.BoolField(out DrawingElements.DeactivateLockedLayers, DwgImportSettingsStrings.DeactivateLockedLayers, DwgImportSettingsStrings.DeactivateLockedLayersHelp);
  
            // Plane is indented under this checkbox, and UpdateModel enables it only while all
            // layers go onto one plane.
            builder.BoolField(out DrawingElements.AllLayersOnOnePlane, DwgImportSettingsStrings.AllLayersOnOnePlane, DwgImportSettingsStrings.AllLayersOnOnePlaneHelp);
            builder.StrakonLayerField(out DrawingElements.Plane, DwgImportSettingsStrings.Plane, DwgImportSettingsStrings.PlaneHelp).WithIndentation(true);
        }

        /// <summary>
        /// These two checkboxes are also the only non-general values that SetFieldValues and
        /// GetFieldValues touch for TEMPLATE.
        /// </summary>
        private void InitTemplateFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(DwgImportSettingsStrings.DrawingElements);

            builder.SubCategory(DwgImportSettingsStrings.Other);
            builder.BoolField(out DrawingElements.ImportUserDefinedObjects, DwgImportSettingsStrings.ImportUserDefinedObjects, DwgImportSettingsStrings.ImportUserDefinedObjectsHelp);

            builder.SubCategory(DwgImportSettingsStrings.Layer);
            builder.BoolField(out DrawingElements.ImportOnlyVisibleLayers, DwgImportSettingsStrings.ImportOnlyVisibleLayers, DwgImportSettingsStrings.ImportOnlyVisibleLayersHelp); 
        }

        /// <summary>
        /// Labels each segment with the Number text, its number, its name, the scale text and its
        /// scale, separated by commas, and stores the segment number as the value. Number 3, name
        /// "EG" and scale 50 give a label ending in "3, EG, " plus the scale text and "50". An
        /// empty list yields no options.
        /// </summary>
        private ListFieldOptions<int> GetSegmentOptions(IList<Segment> segmentList)
        {
            ListFieldOptions<int> segmentOptions = new ListFieldOptions<int>();   

            foreach (Segment segment in segmentList)
            {
                string segmentName = DwgImportSettingsStrings.Number + segment.Number + ", " + segment.Name + ", " + DwgImportSettingsStrings.ScaleSizeText + segment.Scale;

                segmentOptions.Add(segmentName, null, segment.Number);
            }

            return segmentOptions;
        }

        /// <summary>
        /// Lists the files in the top level of the assignment file's folder that end with its
        /// extension. Each name without extension serves as both label and value: with Extension
        /// ".dta" the filter is "*.dta", and "C:\x\a.dta" gives "a".
        /// </summary>
        private ListFieldOptions<string> GetDtaFiles(FileLocation fileLoc)
        {
            ListFieldOptions<string> options = new ListFieldOptions<string>();

            // An empty path returns no options instead of reaching Directory.GetFiles, which
            // rejects an empty path.
            if (fileLoc.Path.Length < 1) { return options; }

            string dir = fileLoc.Path.ToLower();
            string filter = "*" + fileLoc.Extension;

            foreach (string filename in Directory.GetFiles(dir, filter, SearchOption.TopDirectoryOnly))
            {
                string value = Path.GetFileNameWithoutExtension(filename);
                options.Add(value, null, value);
            }

            return options;
        }

        /// <summary>
        /// Recomputes enabled states after the base update. Blocks guarded by Changed react only to
        /// the field that changed. The four coordinate-system assignments in the middle run on
        /// every call, so they replace what the NewSegment block set for SetWksCoords.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            base.UpdateModel(updateReason);

            // The template layout has no segment or dimension fields, so going on would
            // dereference null members.
            if (_userNumber == (int)User.TEMPLATE) { return; } // all conditions are irrelevant for that case

            // do here all dependent enabling/disabling and changes which may result from other field changes
            if (Segment.NewSegment.Changed)
            {
                // With a new segment, scale and name are enabled. The existing-system option and
                // segment selection need NewSegment off and the origin option on.
                Segment.Scale.Enabled = Segment.NewSegment.Value;
                Segment.Name.Enabled = Segment.NewSegment.Value;
                Segment.UseExistingWks.Enabled = !Segment.NewSegment.Value && Segment.UseWksInSegmentOrigin.Value;
                Segment.ReadIn.Enabled = !Segment.NewSegment.Value && Segment.UseWksInSegmentOrigin.Value;
                Segment.SetWksCoords.Enabled = Segment.NewSegment.Value;

            }

            // Toggling the origin option enables segment selection and the existing-system option
            // only when no new segment is made.
            if (Segment.UseWksInSegmentOrigin.Changed)
            {
                Segment.UseExistingWks.Enabled = Segment.UseWksInSegmentOrigin.Value && !Segment.NewSegment.Value && Segment.UseWksInSegmentOrigin.Value;
                Segment.ReadIn.Enabled = Segment.UseWksInSegmentOrigin.Value && !Segment.NewSegment.Value;
            }

            // Example: origin on, existing system off and SetWksCoords on leave SetWksCoords and
            // the angle enabled but X and Y disabled. With origin off, all four are disabled.
            Segment.SetWksCoords.Enabled = Segment.UseWksInSegmentOrigin.Value && (!Segment.UseExistingWks.Value || Segment.NewSegment.Value);
            Segment.WksCoordinateX.Enabled = Segment.UseWksInSegmentOrigin.Value && (!Segment.UseExistingWks.Value || Segment.NewSegment.Value) && !Segment.SetWksCoords.Value;
            Segment.WksCoordinateY.Enabled = Segment.UseWksInSegmentOrigin.Value && (!Segment.UseExistingWks.Value || Segment.NewSegment.Value) && !Segment.SetWksCoords.Value;
            Segment.WksAngle.Enabled = Segment.UseWksInSegmentOrigin.Value && (!Segment.UseExistingWks.Value || Segment.NewSegment.Value);

            // Only in Import mode does checking the search copy the found origin into X and Y. The
            // existing-system option is then disabled while the search is checked.
            if (Segment.SetWksCoords.Changed && (_mode == Mode.Import))
            {
                SetWksText();
                Segment.UseExistingWks.Enabled = Segment.UseWksInSegmentOrigin.Value && !Segment.SetWksCoords.Value && !Segment.NewSegment.Value;
            }

            // The four dimension options follow ConvertDimensions.
            if (DrawingElements.ConvertDimensions.Changed)
            {
                DrawingElements.DimensionLineTerminator.Enabled = DrawingElements.ConvertDimensions.Value;
                DrawingElements.DecimalPlaces.Enabled = DrawingElements.ConvertDimensions.Value;
                DrawingElements.DimensionTextWithDiameter.Enabled = DrawingElements.ConvertDimensions.Value;
                DrawingElements.DimensionTextPosition.Enabled = DrawingElements.ConvertDimensions.Value;
            }

            if (DrawingElements.AllLayersOnOnePlane.Changed)
            {
                DrawingElements.Plane.Enabled = DrawingElements.AllLayersOnOnePlane.Value;
            }
        }

        /// <summary>
        /// _initialSettings is stored first because ReadAutoCadFile and SetWksText read it. For
        /// TEMPLATE only the general values and two flags are copied, matching the fields that
        /// layout created.
        /// </summary>
        private void SetFieldValues(DxfToStrakonSettings settings)
        {
            _initialSettings = settings;

            if (_mode == Mode.Import)
            {
                // ReadAutoCadFile enables the coordinate search only when a found origin exists.
                // The file name is shown as name plus extension.
                if (ReadAutoCadFile(settings.ImportFile))
                {
                    GeneralSettings.FileName.Value = settings.ImportFile.Name + settings.ImportFile.Extension;
                }
                else
                {
                    GeneralSettings.FileName.Value = "";                  
                }
            }

            // The assignment list first gets its options from the folder of DtaFile, then the
            // stored name is selected.
            GeneralSettings.AssignmentFile.SetOptions(GetDtaFiles(settings.DtaFile));            
            GeneralSettings.AssignmentFile.Value = settings.DtaFile.Name;
            GeneralSettings.ConversionFactor.Value = settings.SegmentValues.ConversionFactor;

            if (_userNumber == (int)User.TEMPLATE)
            {
                DrawingElements.ImportOnlyVisibleLayers.Value = settings.LayerFlags.OnlyVisibleLayer;
                DrawingElements.ImportUserDefinedObjects.Value = settings.ElementFlags.ExplodeProxys;
            }
            else
            {         
                // Segment options are built from the plan's segments before the stored segment
                // number is selected.
                Segment.ReadIn.SetOptions(GetSegmentOptions(settings.SegmentValues.PlanSegments.Items.ToList()));
                Segment.ReadIn.Value = settings.SegmentValues.ImportSegmentNumber;

                Segment.NewSegment.Value = settings.SegmentValues.NewSegment;
                Segment.Scale.Value = settings.SegmentValues.NewSegmentScale;
                Segment.Name.Value = settings.SegmentValues.NewSegmentName;
                Segment.UseWksInSegmentOrigin.Value = settings.SegmentValues.SetWKSOrigin;
                Segment.UseExistingWks.Value = settings.SegmentValues.UseExistingWks;
                Segment.SetWksCoords.Value = settings.SegmentValues.SearchWKSOrigin;
                // Runs after the origin and search flags are set, since it reads them. X and Y are
                // filled only from the found origin, never from the stored WksOrigin.
                SetWksText();
                Segment.WksAngle.Value = settings.SegmentValues.WksAngle;

                DrawingElements.ConvertDimensions.Value = settings.ElementFlags.ConvertDimToMasz;            
                DrawingElements.DimensionLineTerminator.Value = settings.ElementFlags.SelDimBlockIndex;
                DrawingElements.DecimalPlaces.Value = settings.ElementFlags.DecimalPlace;

                // An even stored terminator index means diameter text: it checks
                // DimensionTextWithDiameter and drops to the odd index below. So stored 4 shows
                // terminator 3 with diameter, and after this step the shown index is always odd.
                // Odd indexes leave the checkbox at its initial value, and GetFieldValues reverses
                // the mapping.
                if (DrawingElements.DimensionLineTerminator.Value % 2 == 0)
                {
                    DrawingElements.DimensionTextWithDiameter.Value = true;
                    DrawingElements.DimensionLineTerminator.Value--;
                }

                DrawingElements.DimensionTextPosition.Value = settings.ElementFlags.DimensionTextPosition;

                DrawingElements.ImportStandardHatches.Value = settings.ElementFlags.ImportHatches;
                DrawingElements.ImportColorHatches.Value = settings.ElementFlags.ImportSolidHatches;
                DrawingElements.ImportBodiesAsColorHatches.Value = settings.ElementFlags.ImportSolids;

                DrawingElements.ImportOnlyLayerOfExistingPlanes.Value = settings.LayerFlags.OnlyExistingLayer;
                DrawingElements.ImportOnlyVisibleLayers.Value = settings.LayerFlags.OnlyVisibleLayer;
                DrawingElements.DeactivateLockedLayers.Value = settings.LayerFlags.DeactivateLockedLayer;
                DrawingElements.AllLayersOnOnePlane.Value = settings.LayerFlags.AllLayerOnOnePlane;
                DrawingElements.Plane.Value = settings.LayerFlags.Plane;

                DrawingElements.ImportSplines.Value = settings.ElementFlags.ImportSplines;
                DrawingElements.ImportUserDefinedObjects.Value = settings.ElementFlags.ExplodeProxys;
                DrawingElements.ClipBlockReference.Value = settings.ElementFlags.ClipBlockReference;
            }
        }

        /// <summary>
        /// Writes the fields back into the same settings object. ShowDialog calls it only after OK,
        /// so a cancelled dialog leaves the settings unchanged.
        /// </summary>
        private void GetFieldValues(DxfToStrakonSettings settings)
        {
            if (_mode == Mode.Import)
            {
                string fileName = GeneralSettings.FileName.Value;
                // A null extension becomes empty. EndsWith with an empty string is true and the
                // substring then covers the whole name, so the name stays as it is.
                string extension = settings.ImportFile.Extension ?? "";
                // Strips the extension only when the shown name ends with it, compared ordinally:
                // "plan.dwg" with ".dwg" gives "plan", while "plan.DWG" stays whole.
                settings.ImportFile.Name = fileName.EndsWith(extension, StringComparison.Ordinal) ? fileName.Substring(0, fileName.Length - extension.Length) : fileName;
            }

            settings.DtaFile.Name = GeneralSettings.AssignmentFile.Value;
            settings.SegmentValues.ConversionFactor = GeneralSettings.ConversionFactor.Value;

            if (_userNumber == (int)User.TEMPLATE)
            {
                settings.LayerFlags.OnlyVisibleLayer = DrawingElements.ImportOnlyVisibleLayers.Value;
                settings.ElementFlags.ExplodeProxys = DrawingElements.ImportUserDefinedObjects.Value;
            }
            else
            {
                settings.SegmentValues.ImportSegmentNumber = Segment.ReadIn.Value;

                settings.SegmentValues.NewSegment = Segment.NewSegment.Value;
                settings.SegmentValues.NewSegmentScale = Segment.Scale.Value;
                settings.SegmentValues.NewSegmentName= Segment.Name.Value;
                settings.SegmentValues.SetWKSOrigin = Segment.UseWksInSegmentOrigin.Value;
                settings.SegmentValues.UseExistingWks = Segment.UseExistingWks.Value;
                settings.SegmentValues.SearchWKSOrigin = Segment.SetWksCoords.Value;
                // X and Y are written only when the origin option is on and an origin object
                // exists; otherwise the entered coordinates are dropped.
                if(settings.SegmentValues.SetWKSOrigin && settings.SegmentValues.WksOrigin != null)
                {
                    settings.SegmentValues.WksOrigin.X = Segment.WksCoordinateX.Value;
                    settings.SegmentValues.WksOrigin.Y = Segment.WksCoordinateY.Value;
                }

                settings.SegmentValues.WksAngle = Segment.WksAngle.Value;

                settings.ElementFlags.ConvertDimToMasz = DrawingElements.ConvertDimensions.Value;
                // Reverses the load mapping by adding one when diameter text is checked, so
                // terminator 3 with diameter is stored as 4. This changes the field's own value as
                // well.
                if (DrawingElements.DimensionTextWithDiameter.Value) { DrawingElements.DimensionLineTerminator.Value++; }
                settings.ElementFlags.SelDimBlockIndex = DrawingElements.DimensionLineTerminator.Value;
                settings.ElementFlags.DecimalPlace = DrawingElements.DecimalPlaces.Value;
                settings.ElementFlags.DimensionTextPosition = DrawingElements.DimensionTextPosition.Value;

                settings.ElementFlags.ImportHatches = DrawingElements.ImportStandardHatches.Value;
                settings.ElementFlags.ImportSolidHatches = DrawingElements.ImportColorHatches.Value;
                settings.ElementFlags.ImportSolids = DrawingElements.ImportBodiesAsColorHatches.Value;

                settings.LayerFlags.OnlyExistingLayer = DrawingElements.ImportOnlyLayerOfExistingPlanes.Value;
                settings.LayerFlags.OnlyVisibleLayer = DrawingElements.ImportOnlyVisibleLayers.Value;
                settings.LayerFlags.DeactivateLockedLayer = DrawingElements.DeactivateLockedLayers.Value;
                settings.LayerFlags.AllLayerOnOnePlane = DrawingElements.AllLayersOnOnePlane.Value;
                settings.LayerFlags.Plane = DrawingElements.Plane.Value;

                settings.ElementFlags.ImportSplines = DrawingElements.ImportSplines.Value;
                settings.ElementFlags.ExplodeProxys = DrawingElements.ImportUserDefinedObjects.Value;
                settings.ElementFlags.ClipBlockReference = DrawingElements.ClipBlockReference.Value;     
            }
        }

        /// <summary>
        /// Copies the found origin into X and Y only when the origin option and the search are both
        /// checked and an origin was found; otherwise the fields keep their values. It needs
        /// _initialSettings to be set.
        /// </summary>
        private void SetWksText()
        { 
            if(Segment.UseWksInSegmentOrigin.Value && Segment.SetWksCoords.Value && _initialSettings.DrawingValues.FoundOriginCoor != null)
            {
                Segment.WksCoordinateX.Value = _initialSettings.DrawingValues.FoundOriginCoor.X;
                Segment.WksCoordinateY.Value = _initialSettings.DrawingValues.FoundOriginCoor.Y;
            }
        }

        /// <summary>
        /// Outside the template layout, enables the search checkbox only if a found origin exists,
        /// then lets SetWksText fill X and Y. It returns true in every case.
        /// </summary>
        private bool ReadAutoCadFile(FileLocation acFile)
        {
            if (_userNumber != (int)User.TEMPLATE)
            {
                if (_initialSettings.DrawingValues.FoundOriginCoor == null)
                {
                    Segment.SetWksCoords.Enabled = false;
                }
                else
                {
                    Segment.SetWksCoords.Enabled = true;
                }
                SetWksText();
            }

            return true;
        }

        // factory method
        static public bool ShowDialog(Mode mode, DxfToStrakonSettings settings, int userNumber)
        {
            // Builds the model, fills it from settings and shows it modally. Only DialogResult.OK
            // updates settings and returns true; any other result returns false and leaves
            // settings as they were.
            DwgImportSettingsModel model = new DwgImportSettingsModel(mode, userNumber);
            model.SetFieldValues(settings);
            DialogResult result = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, DwgImportSettingsStrings.DwgImportSettings, "DwgImportSettings", false);
            if (result == DialogResult.OK)
            {
                model.GetFieldValues(settings);
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
