/*
 * Builds a properties dialog whose entries are file pickers, one for each list layout XML file,
 * grouped into categories, and copies their values to and from the "Layouts" section of an admin
 * ini file. The nested value mapper reaches the model's private category objects and pairs each
 * picker field with one ini key and a default file name. ShowDialog runs the whole cycle: it
 * checks the administration permission, builds the model, soft-locks the system ini file, loads
 * values, shows the dialog, writes on OK and unlocks. Two toolbar commands export the current
 * values to another ini file or import them from one. InitFields must run before any mapper
 * enumerates its mappings, because every mapping dereferences the category objects it creates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Fensarex.StrakonUtil.Settings;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Properties model for the list template settings; the constructor resolves the system ini
    /// path, reads it and builds every field, so a new instance is ready for a mapper.
    /// </summary>
    public class ListTemplateSettingsModel : StrakonPropertiesModel
    {
        #region Field category classes
        /// <summary>
        /// Holds the picker fields shown under the file category; the field references are filled
        /// through the out parameters in InitFields.
        /// </summary>
        public class FileFields
        {
            public OpenFileDialogField DrawingIndex;
            public OpenFileDialogField DrawingIndex2;
        }
        /// <summary>
        /// Picker fields of the 2D construction category, assigned in InitFields.
        /// </summary>
        public class Construction2D
        {
            public OpenFileDialogField LocationPlan;
            public OpenFileDialogField PrefabItemNumbering;
        }
        /// <summary>
        /// Picker fields of the 3D construction category; InitFields spreads these 20 fields over
        /// five subcategories, in an order that differs from the declaration order here.
        /// </summary>
        public class Construction3D
        {
            public OpenFileDialogField Object3D;
            public OpenFileDialogField Object3DLabel;
            public OpenFileDialogField Object3DWithFlexBody;
            public OpenFileDialogField Object3DWithFlexBodyAnnotation;
            public OpenFileDialogField Object3DPart;
            public OpenFileDialogField Object3DWithFlexBodyPart;
            public OpenFileDialogField Object3DProject;
            public OpenFileDialogField Object3DWithFlexBodyProject;
            public OpenFileDialogField Rooms;
            public OpenFileDialogField RoomsAnnotation;
            public OpenFileDialogField Points;
            public OpenFileDialogField FlexBodyType;
            public OpenFileDialogField FlexBodyInstance;
            public OpenFileDialogField FlexBodyAnnotation;
            public OpenFileDialogField FlexBodyAnnotationSum;
            public OpenFileDialogField FlexBodyAnnotationPartTypeSum;
            public OpenFileDialogField FlexBodyPart;
            public OpenFileDialogField ElevationSpotBridgeSection;
            public OpenFileDialogField PrefabCeiling;
            public OpenFileDialogField PrefabWall;
        }
        /// <summary>
        /// Picker fields of the reinforcement category, assigned in InitFields.
        /// </summary>
        public class Reinforcement
        {
            public OpenFileDialogField FlatSteel;
            public OpenFileDialogField RebarIndividuall;
            public OpenFileDialogField MeshIndividuall;
            public OpenFileDialogField SpecialMesh;
            public OpenFileDialogField SpecialMeshPos;
            public OpenFileDialogField Girders;
        }
        /// <summary>
        /// Picker fields of the equipment category, assigned in InitFields.
        /// </summary>
        public class Equipment
        {
            public OpenFileDialogField BipPartsList;
            public OpenFileDialogField WorldCoordinateSystemGaussKruger;
            public OpenFileDialogField WorldCoordinateSystemUTM;
            public OpenFileDialogField SteelConstruction;
        }

        /// <summary>
        /// Picker fields of the prefabrication category, assigned in InitFields.
        /// </summary>
        public class Prefabrication
        {
            public OpenFileDialogField DoubleSolidWall;
            public OpenFileDialogField SolidSlab;
            public OpenFileDialogField PrefabSlab;
            public OpenFileDialogField JointReinforcement;
            public OpenFileDialogField JointReinforcementMesh;
        }
        #endregion

        #region Model data fields
        /// <summary>
        /// Category objects stay null until InitFields creates them; GetMappings in the nested
        /// mapper reads them directly through _model.
        /// </summary>
        private FileFields FileCategory;
        private Construction2D Construction2DCategory;
        private Construction3D Construction3DCategory;
        private Reinforcement ReinforcementCategory;
        private Equipment EquipmentCategory;
        private Prefabrication PrefabricationCategory;
        private SysFile _sysFile = null;
        /// <summary>
        /// Full path of the system ini file set by the constructor; ShowDialog passes it to the
        /// lock, unlock and mapper calls.
        /// </summary>
        private string _sysFilePath;
        #endregion

        /// <summary>
        /// Directory of the system ini file, used as the starting folder of every picker field and
        /// of the save-as and load dialogs.
        /// </summary>
        private string _root;

        /// <summary>
        /// Builds a Windows Forms filter of description and pattern pairs; with a label L for the
        /// project set the result is "L (*.ini)|*.ini", so only ini files are offered.
        /// </summary>
        private string GetFilter()
        {
            return string.Format("{0} (*.ini)|*.ini", ListTemplateSettingsStrings.ProjectSet);
        }

        #region Commands
        /// <summary>
        /// Exports the current field values to an ini file the user picks, leaving the system ini
        /// file untouched.
        /// </summary>
        public void SettingsSaveAs()
        {
            string path = _root;

            // The path passed by ref starts at _root and holds the chosen file when the call
            // returns true; on false nothing is written.
            if (FileDialogUtils.ShowSaveFileDialog(GetFilter(), ref path))
            {
                // A separate mapper bound to the chosen file, so PutValues writes the model's
                // current values there instead of to the system file.
                var handler = new ListTemplateSettingsValueMapper(this, path);
                handler.PutValues();
            }
        }
        /// <summary>
        /// Imports values from an ini file the user picks into the fields; nothing reaches the
        /// system file unless the dialog is later closed with OK.
        /// </summary>
        public void LoadSettingsFrom()
        {
            string path = _root;

            // This helper takes the filter as its last argument, unlike ShowSaveFileDialog where
            // it comes first.
            if (FileDialogUtils.ShowOpenFileDialog(null, ref path, GetFilter()))
            {
                var handler = new ListTemplateSettingsValueMapper(this, path);
                handler.GetValues();
                // Tells the properties framework that values changed after the mapper overwrote
                // them, so the dialog can show the imported values.
                UpdateModel(PropertiesUpdateReason.Change);
            }
        }
        #endregion
        /// <summary>
        /// Resolves the system ini location, reads that file if it is present and then builds all
        /// fields, in that order, because InitFields needs _root for the picker start folders.
        /// </summary>
        public ListTemplateSettingsModel()
        {
            // Resolves the path of listtemplate.ini in the listtemplate system location into
            // _sysFilePath.
            Strakon.GetSystemPath(false, "listtemplate", "listtemplate.ini", out _sysFilePath);
            // For a resolved path such as D:\sys\listtemplate\listtemplate.ini this gives
            // D:\sys\listtemplate.
            _root   = Path.GetDirectoryName(_sysFilePath);
            
            _sysFile = new SysFile();
            _sysFile.FileType = SysFile.FileTypes.Admin;
            // A missing file is not an error here; the SysFile simply remains empty.
            if (File.Exists(_sysFilePath))
                _sysFile.Read(_sysFilePath);

            // Creates the category objects and their fields; GetMappings relies on every one of
            // them being set.
            InitFields();

        }

        /// <summary>
        /// Wires the dialog's toolbar: the standard left group gets LoadSettingsFrom and
        /// SettingsSaveAs as handlers, the right group the standard search.
        /// </summary>
        protected override void InitializeRootActionGroups()
        {
            RootActionsGroup1 = StandardLeftGroup(LeftGroupType.Open, LoadSettingsFrom, null, SettingsSaveAs);
            RootActionsGroup2 = StandardRightGroup(RightGroupType.Search, null);
        }

        #region Field Factory
        /// <summary>
        /// Declares the dialog layout top to bottom: each RootCategory call is followed by its
        /// fields or by SubCategory calls and their fields, and every field is stored in its
        /// category object through an out parameter.
        /// </summary>
        private void InitFields()
        {
            // The builder is bound to this model, so the fields it creates belong to this
            // instance.
            var f = new StrakonPropertiesModelBuilder(this);
            
            // ---------------------------------
            // Datei
            // ---------------------------------
            f.RootCategory(ListTemplateSettingsStrings.File);

            // Each category object has to exist before its fields are passed as out arguments;
            // with a null object the call would throw a NullReferenceException.
            FileCategory = new FileFields();
            // Every picker in this method uses the same filter; with labels X and A it reads "X
            // (*.xml)|*.xml|A (*.*)|*.*", offering XML files first and any file second, and starts
            // in _root.
            f.OpenFileDialogField(out FileCategory.DrawingIndex, ListTemplateSettingsStrings.DrawingIndex, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);
            // The label is the drawing index text with the digit 2 appended, which tells the two
            // drawing index pickers apart.
            f.OpenFileDialogField(out FileCategory.DrawingIndex2, ListTemplateSettingsStrings.DrawingIndex + "2", null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);

            // ---------------------------------
            // 2D-Konstruktionsteil
            // ---------------------------------
            f.RootCategory(ListTemplateSettingsStrings.Construction2D);

            Construction2DCategory = new Construction2D();
            f.OpenFileDialogField(out Construction2DCategory.LocationPlan, ListTemplateSettingsStrings.LocationPlan, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);
            f.OpenFileDialogField(out Construction2DCategory.PrefabItemNumbering, ListTemplateSettingsStrings.PrefabItemNumbering, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);

            // ---------------------------------
            // 3D-Konstruktionsteil
            // ---------------------------------
            f.RootCategory(ListTemplateSettingsStrings.Construction3D);

            Construction3DCategory = new Construction3D();
            // The 3D category is split into Object3D, Rooms, FlexBody, Prefab, Points and Bridge
            // subcategories; fields after a SubCategory call are declared next to it.
            f.SubCategory(ListTemplateSettingsStrings.Object3D);
            f.OpenFileDialogField(out Construction3DCategory.Object3D, ListTemplateSettingsStrings.Object3D, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);
            f.OpenFileDialogField(out Construction3DCategory.Object3DLabel, ListTemplateSettingsStrings.Object3DLabel, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);
            f.OpenFileDialogField(out Construction3DCategory.Object3DWithFlexBody, ListTemplateSettingsStrings.Object3DWithFlexBody, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);
            f.OpenFileDialogField(out Construction3DCategory.Object3DWithFlexBodyAnnotation, ListTemplateSettingsStrings.Object3DWithFlexBodyAnnotation, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);
            f.OpenFileDialogField(out Construction3DCategory.Object3DPart, ListTemplateSettingsStrings.Object3DPart, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);
            f.OpenFileDialogField(out Construction3DCategory.Object3DWithFlexBodyPart, ListTemplateSettingsStrings.Object3DWithFlexBodyPart, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);
            f.OpenFileDialogField(out Construction3DCategory.Object3DProject, ListTemplateSettingsStrings.Object3DProject, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);
            f.OpenFileDialogField(out Construction3DCategory.Object3DWithFlexBodyProject, ListTemplateSettingsStrings.Object3DWithFlexBodyProject, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);

            f.SubCategory(ListTemplateSettingsStrings.Rooms);
            f.OpenFileDialogField(out Construction3DCategory.Rooms, ListTemplateSettingsStrings.Rooms, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);
            f.OpenFileDialogField(out Construction3DCategory.RoomsAnnotation, ListTemplateSettingsStrings.RoomsAnnotation, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);

            f.SubCategory(ListTemplateSettingsStrings.FlexBody);
            f.OpenFileDialogField(out Construction3DCategory.FlexBodyType, ListTemplateSettingsStrings.FlexBodyType, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);
            f.OpenFileDialogField(out Construction3DCategory.FlexBodyInstance, ListTemplateSettingsStrings.FlexBodyInstance, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);
            f.OpenFileDialogField(out Construction3DCategory.FlexBodyAnnotation, ListTemplateSettingsStrings.FlexBodyAnnotation, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);
            f.OpenFileDialogField(out Construction3DCategory.FlexBodyAnnotationSum, ListTemplateSettingsStrings.FlexBodyAnnotationSum, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);
            f.OpenFileDialogField(out Construction3DCategory.FlexBodyAnnotationPartTypeSum, ListTemplateSettingsStrings.FlexBodyAnnotationPartTypeSum, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);
            f.OpenFileDialogField(out Construction3DCategory.FlexBodyPart, ListTemplateSettingsStrings.FlexBodyPart, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);

            f.SubCategory(ListTemplateSettingsStrings.Prefab);
            f.OpenFileDialogField(out Construction3DCategory.PrefabCeiling, ListTemplateSettingsStrings.Ceiling, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);
            f.OpenFileDialogField(out Construction3DCategory.PrefabWall, ListTemplateSettingsStrings.Wall, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);

            f.SubCategory(ListTemplateSettingsStrings.Points);
            f.OpenFileDialogField(out Construction3DCategory.Points, ListTemplateSettingsStrings.Points, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);

            f.SubCategory(ListTemplateSettingsStrings.Bridge);
            f.OpenFileDialogField(out Construction3DCategory.ElevationSpotBridgeSection, ListTemplateSettingsStrings.ElevationSpotBridgeSection, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);
            
            // ---------------------------------
            // Bewehrung
            // ---------------------------------
            f.RootCategory(ListTemplateSettingsStrings.Reinforcement);

            // The reinforcement, equipment and prefabrication categories have no subcategories, so
            // their fields directly follow RootCategory.
            ReinforcementCategory = new Reinforcement();

            f.OpenFileDialogField(out ReinforcementCategory.FlatSteel, ListTemplateSettingsStrings.FlatSteel, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);
            f.OpenFileDialogField(out ReinforcementCategory.RebarIndividuall, ListTemplateSettingsStrings.RebarIndividuall, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);
            f.OpenFileDialogField(out ReinforcementCategory.MeshIndividuall, ListTemplateSettingsStrings.MeshIndividuall, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);
            f.OpenFileDialogField(out ReinforcementCategory.SpecialMesh, ListTemplateSettingsStrings.SpecialMesh, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);
            f.OpenFileDialogField(out ReinforcementCategory.SpecialMeshPos, ListTemplateSettingsStrings.SpecialMeshPos, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);
            f.OpenFileDialogField(out ReinforcementCategory.Girders, ListTemplateSettingsStrings.Girders, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);

            // ---------------------------------
            // Ausstattung
            // ---------------------------------
            f.RootCategory(ListTemplateSettingsStrings.Equipment);

            EquipmentCategory = new Equipment();
            f.OpenFileDialogField(out EquipmentCategory.BipPartsList, ListTemplateSettingsStrings.BipPartsList, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);
            f.OpenFileDialogField(out EquipmentCategory.WorldCoordinateSystemGaussKruger, ListTemplateSettingsStrings.WorldCoordinateSystemGaussKruger, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);
            f.OpenFileDialogField(out EquipmentCategory.WorldCoordinateSystemUTM, ListTemplateSettingsStrings.WorldCoordinateSystemUTM, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);
            f.OpenFileDialogField(out EquipmentCategory.SteelConstruction, ListTemplateSettingsStrings.SteelConstruction, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);

            // ---------------------------------
            // Vorfabrikation
            // ---------------------------------
            f.RootCategory(ListTemplateSettingsStrings.Prefabrication);

            PrefabricationCategory = new Prefabrication();
            f.OpenFileDialogField(out PrefabricationCategory.DoubleSolidWall, ListTemplateSettingsStrings.DoubleSolidWall, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);
            f.OpenFileDialogField(out PrefabricationCategory.SolidSlab, ListTemplateSettingsStrings.SolidSlab, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);
            f.OpenFileDialogField(out PrefabricationCategory.PrefabSlab, ListTemplateSettingsStrings.PrefabSlab, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);
            f.OpenFileDialogField(out PrefabricationCategory.JointReinforcement, ListTemplateSettingsStrings.JointReinforcement, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);
            f.OpenFileDialogField(out PrefabricationCategory.JointReinforcementMesh, ListTemplateSettingsStrings.JointReinforcementMesh, null, string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", ListTemplateSettingsStrings.XmlFiles, ListTemplateSettingsStrings.AllFiles), _root);
        }
        #endregion

        /// <summary>
        /// Shows the settings dialog for the system ini file and returns true only when the user
        /// confirmed with OK and the values were written.
        /// </summary>
        public static bool ShowDialog()
        {
            // When administration is forbidden the method returns before building the model or
            // touching the file.
            if (StrakonPackages.IsAdministrationForbidden())
                return false;
            // The constructor also resolves _sysFilePath, which the lock and the mapper below
            // need.
            var model = new ListTemplateSettingsModel();
            
            // A true result from SoftLock ends the method with false, before any values are loaded
            // and without a matching SoftUnlock.
            if (Strakon.SoftLock(model._sysFilePath, ListTemplateSettingsStrings.SettingsForListTemplate))
            {
                return false;
            }
            // One mapper serves both directions here, reading the values now and writing them
            // after OK, both against the system ini file.
            var mapper = new ListTemplateSettingsValueMapper(model, model._sysFilePath);
            
            // Loads the stored values, or the mapping defaults, into the fields before the dialog
            // is shown.
            mapper.GetValues();
            
            // A modal call; the field values the user edited are still in the model when it
            // returns.
            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, ListTemplateSettingsStrings.SettingsForListTemplate, "ListTemplateSettings", false) == DialogResult.OK)
            {
                // Writes back only on OK; the lock is released after the write on this branch.
                mapper.PutValues();
                Strakon.SoftUnlock(model._sysFilePath);
                return true;
            }
            // Cancel or any other result leaves the file unchanged and only releases the lock
            // taken above.
            Strakon.SoftUnlock(model._sysFilePath);
            return false;
        }
        /// <summary>
        /// Value Mappings between UI Model and Properties
        /// </summary>
        public class ListTemplateSettingsValueMapper : StrakonValueMapper
        {
            #region private fields

            /// <summary>
            /// The model whose category fields are mapped; GetMappings dereferences its category
            /// objects.
            /// </summary>
            private readonly ListTemplateSettingsModel _model;
            /// <summary>
            /// Live only during GetValues and PutValues; StandardMapping hands this instance to
            /// each accessor it creates.
            /// </summary>
            private SysFile _sysFile;
            private string _sysFileName;

            #endregion

            #region public methods

            /// <summary>
            /// Binds the mapper to a model and an ini file path; no file is read until GetValues or
            /// PutValues runs.
            /// </summary>
            public ListTemplateSettingsValueMapper(ListTemplateSettingsModel model, string sysfileName)
            {
                _model      = model;
                _sysFileName = sysfileName;
            }

            /// <summary>
            /// Creates an accessor for one key in the "Layouts" section of the current SysFile with
            /// the given default file name; it captures _sysFile as it is when called.
            /// </summary>
            protected IValueAccessor<string> StandardMapping(string entry, string defaultVal)
            {
                return new SysFileValueAccessor(_sysFile, "Layouts", entry, defaultVal);
            }

            /// <summary>
            /// Reads the ini file into a fresh SysFile and lets the base class copy each mapped
            /// value into its field.
            /// </summary>
            public override void GetValues()
            {
                // A new SysFile on every call means values of an earlier read never mix with the
                // current file.
                _sysFile = new SysFile();
                _sysFile.FileType = SysFile.FileTypes.Admin;
                // Without the file the SysFile stays empty and the accessors get only their
                // default values.
                if (File.Exists(_sysFileName))
                    _sysFile.Read(_sysFileName);
                
                // GetMappings is an iterator, so its accessors are created while the base class
                // enumerates it and take the _sysFile set above.
                base.GetValues();
                // This has to follow base.GetValues; cleared earlier, accessors created during
                // enumeration would receive null.
                _sysFile = null; // Save memory, detach from file
            }

            /// <summary>
            /// Writes every mapped field value into the ini file, starting from the file's current
            /// contents.
            /// </summary>
            public override void PutValues()
            {
                // After GetValues the field is null, so a new admin SysFile is made here before
                // anything is read or written.
                if (_sysFile == null)
                {
                    _sysFile = new SysFile();
                    _sysFile.FileType = SysFile.FileTypes.Admin;
                }

                // Reads the existing file first, so the write starts from what is on disk rather
                // than from an empty SysFile.
                if (File.Exists(_sysFileName))
                    _sysFile.Read(_sysFileName);

                // The base class enumerates GetMappings, so the accessors are built now against
                // the SysFile prepared above.
                base.PutValues();
                // Saves the SysFile to the path given to the constructor; unlike GetValues the
                // object stays attached afterwards.
                _sysFile.Write(_sysFileName);
            }

            #endregion

            #region Mapping Factory
            /// <summary>
            /// Pairs each picker field with its ini key and default file name; each of the 39
            /// fields created in InitFields appears once, so a new field needs both a builder call
            /// there and an entry here.
            /// </summary>
            protected override IEnumerable<IValueMapping> GetMappings()
            {
                // For example, the DrawingIndex picker maps to key DRWIDX_XMLLayout in section
                // Layouts with default FENSAREX_Drawing-Index-1.xml.
                yield return Mapping(_model.FileCategory.DrawingIndex, StandardMapping("DRWIDX_XMLLayout", "FENSAREX_Drawing-Index-1.xml"));
                yield return Mapping(_model.FileCategory.DrawingIndex2, StandardMapping("DRWIDX_XMLLayout2", "FENSAREX_Drawing-Index-2.xml"));

                yield return Mapping(_model.Construction2DCategory.LocationPlan, StandardMapping("PPL_XMLLayout", "FENSAREX_Item-Drawing.xml"));
                yield return Mapping(_model.Construction2DCategory.PrefabItemNumbering, StandardMapping("AEL_XMLLayout", "FENSAREX_Prefab-Part-Positioning.xml"));

                // The 3D entries follow a different order than the fields in InitFields; each
                // entry names its own field, not a position.
                yield return Mapping(_model.Construction3DCategory.Object3D, StandardMapping("OBJEKT3D_XMLLayout", "FENSAREX_3D-Object.xml"));
                yield return Mapping(_model.Construction3DCategory.Object3DLabel, StandardMapping("OBJEKT3D_ANN_XMLLayout", "FENSAREX_3D-Object-Annotation.xml"));
                yield return Mapping(_model.Construction3DCategory.Object3DWithFlexBody, StandardMapping("OBJEKT3D_FB_XMLLayout", "FENSAREX_3D-Object-Flex-Parts.xml"));
                yield return Mapping(_model.Construction3DCategory.Object3DWithFlexBodyAnnotation, StandardMapping("OBJEKT3D_FB_ANN_XMLLayout", "FENSAREX_3D-Object-Flex-Parts-Annotation.xml"));
                yield return Mapping(_model.Construction3DCategory.Object3DPart, StandardMapping("OBJEKT3D_PART_XMLLayout", "FENSAREX_3D-Object-PartType.xml"));
                yield return Mapping(_model.Construction3DCategory.Object3DWithFlexBodyPart, StandardMapping("OBJEKT3D_FB_PART_XMLLayout", "FENSAREX_3D-Object-Flex-Parts-PartType.xml"));
                yield return Mapping(_model.Construction3DCategory.Object3DProject, StandardMapping("OBJEKT3D_PROJECT_XMLLayout", "FENSAREX_3D-Object-Project-Structure.xml"));
                yield return Mapping(_model.Construction3DCategory.Object3DWithFlexBodyProject, StandardMapping("OBJEKT3D_FB_PROJECT_XMLLayout", "FENSAREX_3D-Object-Flex-Parts-Project-Structure.xml"));
                yield return Mapping(_model.Construction3DCategory.FlexBodyType, StandardMapping("FLEXBAUTEIL_XMLLayout", "FENSAREX_Flex-Parts-Type.xml"));
                yield return Mapping(_model.Construction3DCategory.FlexBodyAnnotation, StandardMapping("FLEXBAUTEIL_ANN_XMLLayout", "FENSAREX_Flex-Parts-Annotation.xml"));
                yield return Mapping(_model.Construction3DCategory.FlexBodyAnnotationSum, StandardMapping("FLEXBAUTEIL_ANN_SUM_XMLLayout", "FENSAREX_Flex-Parts-Annotation-Sum.xml"));
                yield return Mapping(_model.Construction3DCategory.FlexBodyAnnotationPartTypeSum, StandardMapping("FLEXBAUTEIL_ANN_PART_SUM_XMLLayout", "FENSAREX_Flex-Parts-Annotation-PartType-Sum.xml"));
                yield return Mapping(_model.Construction3DCategory.FlexBodyInstance, StandardMapping("FLEXBAUTEIL_EX_XMLLayout", "FENSAREX_Flex-Parts-Exemplar.xml"));
                yield return Mapping(_model.Construction3DCategory.FlexBodyPart, StandardMapping("FLEXBAUTEIL_PART_XMLLayout", "FENSAREX_Flex-Parts-PartType.xml"));
                yield return Mapping(_model.Construction3DCategory.ElevationSpotBridgeSection, StandardMapping("TRASSE_XMLLayout", "FENSAREX_3D-Roadway-Heights.xml"));
                yield return Mapping(_model.Construction3DCategory.Rooms, StandardMapping("ROOM_XMLLayout", "FENSAREX_Rooms.xml"));
                yield return Mapping(_model.Construction3DCategory.RoomsAnnotation, StandardMapping("ROOM_ANN_XMLLayout", "FENSAREX_Rooms-Annotation.xml"));
                yield return Mapping(_model.Construction3DCategory.Points, StandardMapping("POINT_XMLLayout", "FENSAREX_Points.xml"));
                yield return Mapping(_model.Construction3DCategory.PrefabCeiling, StandardMapping("CEILING_XMLLayout", "FENSAREX_Ceiling.xml"));
                yield return Mapping(_model.Construction3DCategory.PrefabWall, StandardMapping("WALL_XMLLayout", "FENSAREX_Wall.xml"));

                // Reinforcement fields, each with its own key and default XML file name.
                yield return Mapping(_model.ReinforcementCategory.FlatSteel, StandardMapping("FST_XMLLayout", "FENSAREX_Flat-Steel.xml"));
                yield return Mapping(_model.ReinforcementCategory.RebarIndividuall, StandardMapping("BEW_XMLLayout", "FENSAREX_Rebar-Sum.xml"));
                yield return Mapping(_model.ReinforcementCategory.MeshIndividuall, StandardMapping("MAT_XMLLayout", "FENSAREX_Mesh-Bending.xml"));
                yield return Mapping(_model.ReinforcementCategory.SpecialMesh, StandardMapping("SPECIALMESH_XMLLayout", "FENSAREX_Special-Meshes.xml"));
                yield return Mapping(_model.ReinforcementCategory.SpecialMeshPos, StandardMapping("SPECIALMESH_POS_XMLLayout", "FENSAREX_Special-Meshes-Itemization.xml"));
                yield return Mapping(_model.ReinforcementCategory.Girders, StandardMapping("GIRDERS_XMLLayout", "FENSAREX_Girders.xml"));

                // Equipment fields; the two coordinate system pickers use separate keys,
                // WKS_XMLLayout and WKS_UTM_XMLLayout.
                yield return Mapping(_model.EquipmentCategory.BipPartsList, StandardMapping("EBT_XMLLayout", "FENSAREX_Embedded-Parts.xml"));
                yield return Mapping(_model.EquipmentCategory.WorldCoordinateSystemGaussKruger, StandardMapping("WKS_XMLLayout", "FENSAREX_WCS-GK.xml"));
                yield return Mapping(_model.EquipmentCategory.WorldCoordinateSystemUTM, StandardMapping("WKS_UTM_XMLLayout", "FENSAREX_WCS-UTM.xml"));
                yield return Mapping(_model.EquipmentCategory.SteelConstruction, StandardMapping("ST_XMLLayout", "FENSAREX_Steel-Construction.xml"));

                // Prefabrication fields close the list; the iterator ends after this group.
                yield return Mapping(_model.PrefabricationCategory.DoubleSolidWall, StandardMapping("WANDELEMENT_XMLLayout", "FENSAREX_Break-Down-Wall.xml"));
                yield return Mapping(_model.PrefabricationCategory.SolidSlab, StandardMapping("MASSIVDECELEMENT_XMLLayout", "FENSAREX_Break-Down-Solid-Slab.xml"));
                yield return Mapping(_model.PrefabricationCategory.PrefabSlab, StandardMapping("DECKENELEMENT_XMLLayout", "FENSAREX_Break-Down-Slab.xml"));
                yield return Mapping(_model.PrefabricationCategory.JointReinforcement, StandardMapping("WMBBEW_XMLLayout", "FENSAREX_Joint-Reinforcement-Rebar.xml"));
                yield return Mapping(_model.PrefabricationCategory.JointReinforcementMesh, StandardMapping("WMBMESH_XMLLayout", "FENSAREX_Joint-Reinforcement-Mesh.xml"));
            }
            #endregion
        }
    }
}
