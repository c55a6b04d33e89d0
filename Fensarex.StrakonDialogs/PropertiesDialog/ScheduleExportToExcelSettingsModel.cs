/*
 * Defines the settings dialog for exporting schedules to Excel and saves those settings in a .form
 * file. The model class builds one file picker or text field per export type, sorted into
 * categories. Its nested mapper class copies those field values to and from the file. The
 * constructor finds the default settings file under the "scheduleexport" system path, creates the
 * field-group objects and then calls InitFields, whose builder calls fill each group's members
 * through out arguments. ShowDialog locks the file, loads values with the mapper's GetValues,
 * shows the dialog, saves with PutValues on OK and unlocks. LoadSettingsFrom and SettingsSaveAs
 * run the same mapper against a .form file the user picks.
 */
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Fensarex.StrakonUtil.Settings;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using static Fensarex.StrakonDialogs.PropertiesDialog.ScheduleExportToExcelSettingsModel;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Holds the dialog's fields in private group objects. The nested value mapper can still reach
    /// them, because a nested type in C# can access the private members of the type that encloses
    /// it.
    /// </summary>
    public class ScheduleExportToExcelSettingsModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Pairs a sheet-name text field with a template file field for one list type. Only the
        /// reinforcement lists get a SheetName. BipPartsList and ElePartsList are filled in
        /// InitEquipmentFields with a template field only, so their SheetName stays null and
        /// GetMappings skips their BLATTNAME mapping.
        /// </summary>
        public class ListFields
        {
            public TextField SheetName;
            public OpenFileDialogField ExcelTemplateFileName;
        }
        /// <summary>
        /// Template fields for the 2D construction category. Both use XlsxTemplateFilter, so .xltx
        /// files can be picked here.
        /// </summary>
        public class Construction2dFields
        {
            public OpenFileDialogField TemplateItemDrawing;
            public OpenFileDialogField TemplatePrefabItem;
        }
        /// <summary>
        /// Template fields for the 3D construction category, filled by InitConstruction3dFields
        /// under its 3D-object, room, flex, prefab, point and bridge subcategories. All of them use
        /// XlsxFileFilter, so .xltx files are not offered.
        /// </summary>
        public class Construction3dFields
        {
            public OpenFileDialogField TemplateFlexPart;
            public OpenFileDialogField TemplateFlexPartInstance;
            public OpenFileDialogField TemplateFlexPartAnnotation;
            public OpenFileDialogField TemplateFlexPartAnnotationSum;
            public OpenFileDialogField TemplateFlexPartAnnotationPartTypeSum;
            public OpenFileDialogField TemplateFlexPartPart;
            public OpenFileDialogField TemplateFlexPartProject;
            public OpenFileDialogField Template3dObject;
            public OpenFileDialogField Template3dObjectAnnotation;
            public OpenFileDialogField Template3dObjectFlex;
            public OpenFileDialogField Template3dObjectFlexAnnotation;
            public OpenFileDialogField Template3dObjectPart;
            public OpenFileDialogField Template3dObjectFlexPart;
            public OpenFileDialogField Template3dObjectProject;
            public OpenFileDialogField Template3dObjectFlexProject;
            public OpenFileDialogField TemplateHighPointBridgeCrossSection;
            public OpenFileDialogField TemplateRooms;
            public OpenFileDialogField TemplateRoomsAnnotation;
            public OpenFileDialogField TemplatePoints;
            public OpenFileDialogField PrefabCeiling;
            public OpenFileDialogField PrefabWall;
        }
        /// <summary>
        /// Template fields for the equipment category. The two equipment lists shown next to them
        /// are ListFields held in AllListFields, not members of this class.
        /// </summary>
        public class EquipmentFields
        {
            public OpenFileDialogField TemplateSteelConstructionPartsList;
            public OpenFileDialogField TemplateWcsGauss;
            public OpenFileDialogField TemplateWcsUtm;
        }

        /// <summary>
        /// Break-down settings: one element data list template plus a nested group of report
        /// templates.
        /// </summary>
        public class BreakDownFields
        {
            public OpenFileDialogField TemplateElementDataList;
            public BreakDownReportsFields Reports;
            /// <summary>
            /// Reports is created here, ahead of time, because InitBreakDownFields passes members
            /// of BreakDown.Reports as out arguments. If Reports were still null, those calls would
            /// throw NullReferenceException.
            /// </summary>
            public BreakDownFields()
            {
                Reports = new BreakDownReportsFields();
            }

        }
        /// <summary>
        /// Report template group. MasterDataPath is a synonym field. Each report's
        /// BreakDownFieldElement is created by InitBreakDownFieldElement, not in this class.
        /// </summary>
        public class BreakDownReportsFields
        {
            public SynonymField MasterDataPath;
            public BreakDownFieldElement InvoiceSchedule;
            public BreakDownFieldElement BillOfMeasurements;
            public BreakDownFieldElement StackingSchedule;
            public BreakDownFieldElement BillOfBarsPerElement;
            public BreakDownFieldElement BillOfBarsTotalSummation;
            public BreakDownFieldElement CuttingSchedule;
            public BreakDownFieldElement CuttingScheduleLatticeGirders;
            public BreakDownFieldElement DimensioningSchedule;
            public BreakDownFieldElement BillOfBuiltInPartsPerElement;
            public BreakDownFieldElement BillOfBuiltInPartsTotalSummation;
        }
        /// <summary>
        /// Four project steel-sum template fields. GetMappings gives the last three an extra
        /// QuotedString argument; the first gets none.
        /// </summary>
        public class ProjectSteelSumFields
        {
            public OpenFileDialogField Template;
            public OpenFileDialogField TemplateSeparatedSteelGrades;
            public OpenFileDialogField TemplateDiameterGroups;
            public OpenFileDialogField TemplateBoth;
        }

        /// <summary>
        /// Wraps one report's template field. Instances come from InitBreakDownFieldElement, which
        /// fills Template through the builder.
        /// </summary>
        public class BreakDownFieldElement
        {
            public PropertiesCategory category;
            public OpenFileDialogField Template;
        }

        //Gruppen
        private ListFields SteelList;
        /// <summary>
        /// Each ListFields instance is recognised by reference in the mapper's GetCurrentChapter
        /// and GetDefaultLayout. These must therefore stay the very objects that were added to
        /// AllListFields.
        /// </summary>
        private ListFields BendingList;
        private ListFields FromToBendingList;
        private ListFields DinList;
        private ListFields MeshList;
        private ListFields StandardMeshList;
        private ListFields SpecialMeshList;
        private ListFields MeshBarList;
        private ListFields DesignedMeshList;
        private ListFields SupporterList;
        private ListFields BipPartsList;
        /// <summary>
        /// Drives the list loop in GetMappings. A ListFields that is not added here is shown in the
        /// dialog but never loaded or saved, and the order of the Add calls sets the order of the
        /// mappings.
        /// </summary>
        private List<ListFields> AllListFields;
        private ListFields ElePartsList;
        private ListFields GirdersList;
        private Construction2dFields Construction2d;
        private Construction3dFields Construction3d;
        private EquipmentFields Equipment;
        private BreakDownFields BreakDown;
        private ProjectSteelSumFields ProjectSteelSum;

        /// <summary>
        /// Read from the default settings path in the constructor. The mapper reads and writes
        /// through a SysFile instance of its own.
        /// </summary>
        private SysFile _sysFile;
        /// <summary>
        /// Full path of the default settings file. ShowDialog locks, loads and saves it, and
        /// SettingsSaveAs and LoadSettingsFrom start their file dialogs in its directory.
        /// </summary>
        private string _sysFilePath;
        /// <summary>
        /// Directory taken from the "scheduleexport" system path. It is used to build _sysFilePath
        /// and is passed to every OpenFileDialogField call.
        /// </summary>
        private string _root;

        /// <summary>
        /// The paths are set up first because InitFields passes _root to each file field. The
        /// settings file is read only if it already exists, so the model is still built when no
        /// settings file exists yet.
        /// </summary>
        public ScheduleExportToExcelSettingsModel() : base()
        {
            _sysFile = new SysFile();
            _sysFile.FileType = SysFile.FileTypes.Form;
            Strakon.GetSystemPath(false, "scheduleexport", "", out _root);
            // Path.Combine inserts the separator, so a root R becomes R, a separator, then
            // dicadexcel.form.
            _sysFilePath = Path.Combine(_root, "dicadexcel.form");
            if (File.Exists(_sysFilePath))
                _sysFile.Read(_sysFilePath);

            SteelList = new ListFields() { };
            BendingList = new ListFields() { };
            FromToBendingList = new ListFields() { };
            DinList = new ListFields() { };
            MeshList = new ListFields() { };
            StandardMeshList = new ListFields() { };
            SpecialMeshList = new ListFields() { };
            MeshBarList = new ListFields() { };
            DesignedMeshList = new ListFields() { };
            SupporterList = new ListFields() { };
            BipPartsList = new ListFields() { };
            ElePartsList = new ListFields() { };
            // The list is created before any Add call. GirdersList is created just after it but
            // before it is added, so every Add call still gets a live instance.
            AllListFields = new List<ListFields>();
            GirdersList = new ListFields() { };

            // The two equipment lists are added first, so their mappings come before the
            // reinforcement lists in GetMappings.
            AllListFields.Add(BipPartsList);
            AllListFields.Add(ElePartsList);
            AllListFields.Add(SteelList);
            AllListFields.Add(BendingList);
            AllListFields.Add(FromToBendingList);
            AllListFields.Add(DinList);
            AllListFields.Add(MeshList);
            AllListFields.Add(StandardMeshList);
            AllListFields.Add(SpecialMeshList);
            AllListFields.Add(MeshBarList);
            AllListFields.Add(DesignedMeshList);
            AllListFields.Add(SupporterList);
            AllListFields.Add(GirdersList);
            // The BreakDownFields constructor also creates its Reports group, which
            // InitBreakDownFields relies on.
            BreakDown = new BreakDownFields() { };
            Equipment = new EquipmentFields() { };
            Construction3d = new Construction3dFields() { };
            Construction2d = new Construction2dFields() { };
            ProjectSteelSum = new ProjectSteelSumFields() { };
            // Must stay last: InitFields writes into the members of every group object through out
            // arguments, and a group still null at that point would throw NullReferenceException.
            InitFields();
        }

        /// <summary>
        /// Wires the left action group to LoadSettingsFrom for opening and to SettingsSaveAs as its
        /// last handler, and sets up search as the right group.
        /// </summary>
        protected override void InitializeRootActionGroups()
        {
            RootActionsGroup1 = StandardLeftGroup(LeftGroupType.Open, LoadSettingsFrom, null, SettingsSaveAs);
            RootActionsGroup2 = StandardRightGroup(RightGroupType.Search);
        }

        /// <summary>
        /// Registers the five top-level categories in this order: 2D construction, 3D construction,
        /// reinforcement, equipment and break-down. One builder is shared by all the steps. Field
        /// calls take no category argument, so the only link between a field and its category is
        /// which category call came before it on this builder.
        /// </summary>
        private void InitFields()
        {
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);

            //Construction2dFields
            InitConstruction2dFields(builder);
            //Construction3dFields
            InitConstruction3dFields(builder);
            //Reinforcement
            InitAllReinfListFields(builder);
            //EquipmentFields
            InitEquipmentFields(builder);
            //BreakDownFields
            InitBreakDownFields(builder);
        }

        private void InitConstruction2dFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(ScheduleExportToExcelSettingsStrings.Construction2d);
            // Uses the template filter, so .xltx files are allowed, unlike the 3D fields that
            // follow.
            builder.OpenFileDialogField(out Construction2d.TemplateItemDrawing, ScheduleExportToExcelSettingsStrings.ItemDrawingList, ScheduleExportToExcelSettingsStrings.ItemDrawingListHelp, XlsxTemplateFilter(), _root, false);
            builder.OpenFileDialogField(out Construction2d.TemplatePrefabItem, ScheduleExportToExcelSettingsStrings.PrefabItemList, ScheduleExportToExcelSettingsStrings.PrefabItemListHelp, XlsxTemplateFilter(), _root, false);
        }

        /// <summary>
        /// Builds the 3D category with six subcategories: 3D object, room, flex, prefab, point and
        /// bridge. Every file field here uses XlsxFileFilter and passes _root and false.
        /// </summary>
        private void InitConstruction3dFields(StrakonPropertiesModelBuilder builder)
        {
            PropertiesCategory parent;
            builder.RootCategory(out parent, ScheduleExportToExcelSettingsStrings.Construction3d);
            //3d_Object
            builder.SubCategory(out parent, ScheduleExportToExcelSettingsStrings.Template3dObjectList);
            // The eight 3D-object fields follow their subcategory call directly. Moving a field
            // call past a later SubCategory call would change where it sits, since call order is
            // the only link.
            builder.OpenFileDialogField(out Construction3d.Template3dObject, ScheduleExportToExcelSettingsStrings.Template3dObjectList, ScheduleExportToExcelSettingsStrings.Template3dObjectListHelp, XlsxFileFilter(), _root, false);
            builder.OpenFileDialogField(out Construction3d.Template3dObjectAnnotation, ScheduleExportToExcelSettingsStrings.Template3dObjectAnnotation, ScheduleExportToExcelSettingsStrings.Template3dObjectAnnotationHelp, XlsxFileFilter(), _root, false);
            builder.OpenFileDialogField(out Construction3d.Template3dObjectFlex, ScheduleExportToExcelSettingsStrings.Template3dObjectFlexList, ScheduleExportToExcelSettingsStrings.Template3dObjectFlexListHelp, XlsxFileFilter(), _root, false);
            builder.OpenFileDialogField(out Construction3d.Template3dObjectFlexAnnotation, ScheduleExportToExcelSettingsStrings.Template3dObjectFlexAnnotation, ScheduleExportToExcelSettingsStrings.Template3dObjectFlexAnnotationHelp, XlsxFileFilter(), _root, false);
            builder.OpenFileDialogField(out Construction3d.Template3dObjectPart, ScheduleExportToExcelSettingsStrings.Template3dObjectPart, ScheduleExportToExcelSettingsStrings.Template3dObjectPartHelp, XlsxFileFilter(), _root, false);
            builder.OpenFileDialogField(out Construction3d.Template3dObjectFlexPart, ScheduleExportToExcelSettingsStrings.Template3dObjectFlexPart, ScheduleExportToExcelSettingsStrings.Template3dObjectFlexPartHelp, XlsxFileFilter(), _root, false);
            builder.OpenFileDialogField(out Construction3d.Template3dObjectProject, ScheduleExportToExcelSettingsStrings.Template3dObjectProject, ScheduleExportToExcelSettingsStrings.Template3dObjectProjectHelp, XlsxFileFilter(), _root, false);
            builder.OpenFileDialogField(out Construction3d.Template3dObjectFlexProject, ScheduleExportToExcelSettingsStrings.Template3dObjectFlexProject, ScheduleExportToExcelSettingsStrings.Template3dObjectFlexProjectHelp, XlsxFileFilter(), _root, false);

            //Room
            builder.SubCategory(out parent, ScheduleExportToExcelSettingsStrings.TemplateRoom);
            // Room templates: the plain list and the annotation variant.
            builder.OpenFileDialogField(out Construction3d.TemplateRooms, ScheduleExportToExcelSettingsStrings.TemplateRoom, ScheduleExportToExcelSettingsStrings.TemplateRoomHelp, XlsxFileFilter(), _root, false);
            builder.OpenFileDialogField(out Construction3d.TemplateRoomsAnnotation, ScheduleExportToExcelSettingsStrings.TemplateRoomAnnotation, ScheduleExportToExcelSettingsStrings.TemplateRoomAnnotationHelp, XlsxFileFilter(), _root, false);

            //Flex
            builder.SubCategory(out parent, ScheduleExportToExcelSettingsStrings.FlexParts);
            // Seven flex-part templates follow: type, instance, annotation, annotation sum,
            // part-type sum, part and project.
            builder.OpenFileDialogField(out Construction3d.TemplateFlexPart, ScheduleExportToExcelSettingsStrings.TemplateFlexPartList, ScheduleExportToExcelSettingsStrings.TemplateFlexPartListHelp, XlsxFileFilter(), _root, false);
            builder.OpenFileDialogField(out Construction3d.TemplateFlexPartInstance, ScheduleExportToExcelSettingsStrings.TemplateFlexPartInstanceList, ScheduleExportToExcelSettingsStrings.TemplateFlexPartInstanceListHelp, XlsxFileFilter(), _root, false);
            builder.OpenFileDialogField(out Construction3d.TemplateFlexPartAnnotation, ScheduleExportToExcelSettingsStrings.TemplateFlexPartAnnotation, ScheduleExportToExcelSettingsStrings.TemplateFlexPartAnnotationHelp, XlsxFileFilter(), _root, false);
            builder.OpenFileDialogField(out Construction3d.TemplateFlexPartAnnotationSum, ScheduleExportToExcelSettingsStrings.TemplateFlexPartAnnotationSum, ScheduleExportToExcelSettingsStrings.TemplateFlexPartAnnotationSumHelp, XlsxFileFilter(), _root, false);
            builder.OpenFileDialogField(out Construction3d.TemplateFlexPartAnnotationPartTypeSum, ScheduleExportToExcelSettingsStrings.TemplateFlexPartAnnotationPartTypeSum, ScheduleExportToExcelSettingsStrings.TemplateFlexPartAnnotationSumHelp, XlsxFileFilter(), _root, false);
            builder.OpenFileDialogField(out Construction3d.TemplateFlexPartPart, ScheduleExportToExcelSettingsStrings.TemplateFlexPartPart, ScheduleExportToExcelSettingsStrings.TemplateFlexPartPartHelp, XlsxFileFilter(), _root, false);
            builder.OpenFileDialogField(out Construction3d.TemplateFlexPartProject, ScheduleExportToExcelSettingsStrings.TemplateFlexPartProject, ScheduleExportToExcelSettingsStrings.TemplateFlexPartProjectHelp, XlsxFileFilter(), _root, false);

            //Prefab
            builder.SubCategory(ScheduleExportToExcelSettingsStrings.Prefab);
            // This subcategory call uses the overload without the out parameter, unlike its
            // neighbours. The two prefab fields still follow it directly.
            builder.OpenFileDialogField(out Construction3d.PrefabCeiling, ScheduleExportToExcelSettingsStrings.PrefabCeiling, ScheduleExportToExcelSettingsStrings.PrefabCeilingHelp, XlsxFileFilter(), _root, false);
            builder.OpenFileDialogField(out Construction3d.PrefabWall, ScheduleExportToExcelSettingsStrings.PrefabWall, ScheduleExportToExcelSettingsStrings.PrefabWallHelp, XlsxFileFilter(), _root, false);

            //Point
            builder.SubCategory(out parent, ScheduleExportToExcelSettingsStrings.Points);
            // The point subcategory holds only this one field.
            builder.OpenFileDialogField(out Construction3d.TemplatePoints, ScheduleExportToExcelSettingsStrings.TemplatePoint, ScheduleExportToExcelSettingsStrings.TemplatePointHelp, XlsxFileFilter(), _root, false);

            //Bridge
            builder.SubCategory(out parent, ScheduleExportToExcelSettingsStrings.Bridge);
            // The bridge subcategory holds only the cross-section template.
            builder.OpenFileDialogField(out Construction3d.TemplateHighPointBridgeCrossSection, ScheduleExportToExcelSettingsStrings.TemplateHighPointBridgeCrossSection, ScheduleExportToExcelSettingsStrings.TemplateHighPointBridgeCrossSectionHelp, XlsxFileFilter(), _root, false);
        }

        /// <summary>
        /// Builds the reinforcement category. Eleven list subcategories each get a sheet-name text
        /// field and then a template field, and a project steel-sum subcategory gets four template
        /// fields. Every field here uses XlsxTemplateFilter. Each TextField call gives its
        /// ListFields a non-null SheetName, which lets GetMappings emit a BLATTNAME entry for that
        /// list.
        /// </summary>
        private void InitAllReinfListFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(ScheduleExportToExcelSettingsStrings.Reinforcement);

            //Steel
            builder.SubCategory(ScheduleExportToExcelSettingsStrings.SteelList);
            // All eleven sheet-name fields share the same label and help strings. Apart from the
            // subcategory, only the template field's help text differs from list to list.
            builder.TextField(out SteelList.SheetName, ScheduleExportToExcelSettingsStrings.SheetName, ScheduleExportToExcelSettingsStrings.SheetNameHelp);
            builder.OpenFileDialogField(out SteelList.ExcelTemplateFileName, ScheduleExportToExcelSettingsStrings.Template, ScheduleExportToExcelSettingsStrings.TemplateSteelListHelp, XlsxTemplateFilter(), _root, false);

            //Bending
            builder.SubCategory(ScheduleExportToExcelSettingsStrings.BendingList);
            builder.TextField(out BendingList.SheetName, ScheduleExportToExcelSettingsStrings.SheetName, ScheduleExportToExcelSettingsStrings.SheetNameHelp);
            builder.OpenFileDialogField(out BendingList.ExcelTemplateFileName, ScheduleExportToExcelSettingsStrings.Template, ScheduleExportToExcelSettingsStrings.TemplateBendingListHelp, XlsxTemplateFilter(), _root, false);

            //FromToBending
            builder.SubCategory(ScheduleExportToExcelSettingsStrings.FromToBendingList);
            builder.TextField(out FromToBendingList.SheetName, ScheduleExportToExcelSettingsStrings.SheetName, ScheduleExportToExcelSettingsStrings.SheetNameHelp);
            builder.OpenFileDialogField(out FromToBendingList.ExcelTemplateFileName, ScheduleExportToExcelSettingsStrings.Template, ScheduleExportToExcelSettingsStrings.TemplateFromToBendingListHelp, XlsxTemplateFilter(), _root, false);

            //Din
            builder.SubCategory(ScheduleExportToExcelSettingsStrings.DinList);
            builder.TextField(out DinList.SheetName, ScheduleExportToExcelSettingsStrings.SheetName, ScheduleExportToExcelSettingsStrings.SheetNameHelp);
            builder.OpenFileDialogField(out DinList.ExcelTemplateFileName, ScheduleExportToExcelSettingsStrings.Template, ScheduleExportToExcelSettingsStrings.TemplateDinListHelp, XlsxTemplateFilter(), _root, false);

            //Mesh
            builder.SubCategory(ScheduleExportToExcelSettingsStrings.MeshList);
            builder.TextField(out MeshList.SheetName, ScheduleExportToExcelSettingsStrings.SheetName, ScheduleExportToExcelSettingsStrings.SheetNameHelp);
            builder.OpenFileDialogField(out MeshList.ExcelTemplateFileName, ScheduleExportToExcelSettingsStrings.Template, ScheduleExportToExcelSettingsStrings.TemplateMeshListHelp, XlsxTemplateFilter(), _root, false);

            //StandardMesh
            builder.SubCategory(ScheduleExportToExcelSettingsStrings.StandardMeshList);
            builder.TextField(out StandardMeshList.SheetName, ScheduleExportToExcelSettingsStrings.SheetName, ScheduleExportToExcelSettingsStrings.SheetNameHelp);
            builder.OpenFileDialogField(out StandardMeshList.ExcelTemplateFileName, ScheduleExportToExcelSettingsStrings.Template, ScheduleExportToExcelSettingsStrings.TemplateStandardMeshListHelp, XlsxTemplateFilter(), _root, false);

            //SpecialMesh
            builder.SubCategory(ScheduleExportToExcelSettingsStrings.SpecialMeshList);
            builder.TextField(out SpecialMeshList.SheetName, ScheduleExportToExcelSettingsStrings.SheetName, ScheduleExportToExcelSettingsStrings.SheetNameHelp);
            builder.OpenFileDialogField(out SpecialMeshList.ExcelTemplateFileName, ScheduleExportToExcelSettingsStrings.Template, ScheduleExportToExcelSettingsStrings.TemplateSpecialMeshListHelp, XlsxTemplateFilter(), _root, false);

            //MeshBar
            builder.SubCategory(ScheduleExportToExcelSettingsStrings.MeshBarList);
            builder.TextField(out MeshBarList.SheetName, ScheduleExportToExcelSettingsStrings.SheetName, ScheduleExportToExcelSettingsStrings.SheetNameHelp);
            builder.OpenFileDialogField(out MeshBarList.ExcelTemplateFileName, ScheduleExportToExcelSettingsStrings.Template, ScheduleExportToExcelSettingsStrings.TemplateMeshBarListHelp, XlsxTemplateFilter(), _root, false);

            //DesignedMesh
            builder.SubCategory(ScheduleExportToExcelSettingsStrings.DesignedMeshList);
            builder.TextField(out DesignedMeshList.SheetName, ScheduleExportToExcelSettingsStrings.SheetName, ScheduleExportToExcelSettingsStrings.SheetNameHelp);
            builder.OpenFileDialogField(out DesignedMeshList.ExcelTemplateFileName, ScheduleExportToExcelSettingsStrings.Template, ScheduleExportToExcelSettingsStrings.TemplateDesignedMeshListHelp, XlsxTemplateFilter(), _root, false);

            //Supporter
            builder.SubCategory(ScheduleExportToExcelSettingsStrings.SupporterList);
            builder.TextField(out SupporterList.SheetName, ScheduleExportToExcelSettingsStrings.SheetName, ScheduleExportToExcelSettingsStrings.SheetNameHelp);
            builder.OpenFileDialogField(out SupporterList.ExcelTemplateFileName, ScheduleExportToExcelSettingsStrings.Template, ScheduleExportToExcelSettingsStrings.TemplateSupporterListHelp, XlsxTemplateFilter(), _root, false);

            //Girders
            builder.SubCategory(ScheduleExportToExcelSettingsStrings.GirdersList);
            builder.TextField(out GirdersList.SheetName, ScheduleExportToExcelSettingsStrings.SheetName, ScheduleExportToExcelSettingsStrings.SheetNameHelp);
            builder.OpenFileDialogField(out GirdersList.ExcelTemplateFileName, ScheduleExportToExcelSettingsStrings.Template, ScheduleExportToExcelSettingsStrings.GirdersListHelp, XlsxTemplateFilter(), _root, false);

            //SteelMassSum
            builder.SubCategory(ScheduleExportToExcelSettingsStrings.ProjectSteelSum);
            // Passes null as the help text, unlike the other three steel-sum fields.
            builder.OpenFileDialogField(out ProjectSteelSum.Template, ScheduleExportToExcelSettingsStrings.Template, null, XlsxTemplateFilter(), _root, false);
            builder.OpenFileDialogField(out ProjectSteelSum.TemplateSeparatedSteelGrades, ScheduleExportToExcelSettingsStrings.TemplateSeparatedSteelGrades, ScheduleExportToExcelSettingsStrings.TemplateSeparatedSteelGradesHelp, XlsxTemplateFilter(), _root, false);
            builder.OpenFileDialogField(out ProjectSteelSum.TemplateDiameterGroups, ScheduleExportToExcelSettingsStrings.TemplateDiameterGroups, ScheduleExportToExcelSettingsStrings.TemplateDiameterGroupsHelp, XlsxTemplateFilter(), _root, false);
            builder.OpenFileDialogField(out ProjectSteelSum.TemplateBoth, ScheduleExportToExcelSettingsStrings.TemplateBoth, ScheduleExportToExcelSettingsStrings.TemplateBothHelp, XlsxTemplateFilter(), _root, false);
        }

        /// <summary>
        /// Equipment fields sit directly under the root category, with no subcategory. The first
        /// two fill the template members of BipPartsList and ElePartsList using the template filter
        /// and add no sheet-name field. The WCS and steel-construction fields use XlsxFileFilter.
        /// </summary>
        private void InitEquipmentFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(ScheduleExportToExcelSettingsStrings.Equipment);
            //BipParts
            builder.OpenFileDialogField(out BipPartsList.ExcelTemplateFileName, ScheduleExportToExcelSettingsStrings.BipPartsList, ScheduleExportToExcelSettingsStrings.BipPartsListHelp, XlsxTemplateFilter(), _root, false);
            //ElementAnnotations
            builder.OpenFileDialogField(out ElePartsList.ExcelTemplateFileName, ScheduleExportToExcelSettingsStrings.ElePartsList, ScheduleExportToExcelSettingsStrings.ElePartsListHelp, XlsxTemplateFilter(), _root, false);
            //WcsGauss
            builder.OpenFileDialogField(out Equipment.TemplateWcsGauss, ScheduleExportToExcelSettingsStrings.TemplateWcsGauss, ScheduleExportToExcelSettingsStrings.TemplateWcsGaussHelp, XlsxFileFilter(), _root, false);
            //WcsUtm
            builder.OpenFileDialogField(out Equipment.TemplateWcsUtm, ScheduleExportToExcelSettingsStrings.TemplateWcsUtm, ScheduleExportToExcelSettingsStrings.TemplateWcsUtmHelp, XlsxFileFilter(), _root, false);
            //steelconstruction
            builder.OpenFileDialogField(out Equipment.TemplateSteelConstructionPartsList, ScheduleExportToExcelSettingsStrings.TemplateSteelConstructionPartsList, ScheduleExportToExcelSettingsStrings.TemplateSteelConstructionPartsListHelp, XlsxFileFilter(), _root, false);
        }

        /// <summary>
        /// Builds the break-down category: an element data list template, then a Reports
        /// subcategory holding the master-data synonym field and ten report templates. Each report
        /// template is created through InitBreakDownFieldElement, which stores a new element
        /// straight into its member of BreakDown.Reports through the out parameter.
        /// </summary>
        private void InitBreakDownFields(StrakonPropertiesModelBuilder builder)
        {
            PropertiesCategory parent;
            builder.RootCategory(out parent, ScheduleExportToExcelSettingsStrings.BreakDown);
            //ElementDataList
            builder.OpenFileDialogField(out BreakDown.TemplateElementDataList, ScheduleExportToExcelSettingsStrings.TemplateElementDataList, ScheduleExportToExcelSettingsStrings.TemplateElementDataListHelp, XlsxFileFilter(), _root, false);
            // Reports
            builder.SubCategory(ScheduleExportToExcelSettingsStrings.Reports, "");
            //ReportsMasterDataPath
            builder.SynonymField(out BreakDown.Reports.MasterDataPath, ScheduleExportToExcelSettingsStrings.ReportsMasterDataPath, ScheduleExportToExcelSettingsStrings.ReportsMasterDataPathHelp, "report_excel", false);
            //Abrechnung
            InitBreakDownFieldElement(builder, ScheduleExportToExcelSettingsStrings.ReportsAbrechnung, ScheduleExportToExcelSettingsStrings.ReportsAbrechnungHelp, out BreakDown.Reports.InvoiceSchedule);
            //Aufmass
            InitBreakDownFieldElement(builder, ScheduleExportToExcelSettingsStrings.ReportsAufmass, ScheduleExportToExcelSettingsStrings.ReportsAufmassHelp, out BreakDown.Reports.BillOfMeasurements);
            //Stapel
            InitBreakDownFieldElement(builder, ScheduleExportToExcelSettingsStrings.ReportsStapel, ScheduleExportToExcelSettingsStrings.ReportsStapelHelp, out BreakDown.Reports.StackingSchedule);
            //StahllisteProElement
            InitBreakDownFieldElement(builder, ScheduleExportToExcelSettingsStrings.ReportsStahllisteProElement, ScheduleExportToExcelSettingsStrings.ReportsStahllisteProElementHelp, out BreakDown.Reports.BillOfBarsPerElement);
            //StahllisteGesamt
            InitBreakDownFieldElement(builder, ScheduleExportToExcelSettingsStrings.ReportsStahllisteGesamtsummierung, ScheduleExportToExcelSettingsStrings.ReportsStahllisteGesamtsummierungHelp, out BreakDown.Reports.BillOfBarsTotalSummation);
            //SortierteSchnittliste
            InitBreakDownFieldElement(builder, ScheduleExportToExcelSettingsStrings.ReportsSortierteSchnittliste, ScheduleExportToExcelSettingsStrings.ReportsSortierteSchnittlisteHelp, out BreakDown.Reports.CuttingSchedule);
            //SortierteSchnittlisteGittertraeger
            InitBreakDownFieldElement(builder, ScheduleExportToExcelSettingsStrings.ReportsSortierteSchnittlisteGittertraeger, ScheduleExportToExcelSettingsStrings.ReportsSortierteSchnittlisteGittertraegerHelp, out BreakDown.Reports.CuttingScheduleLatticeGirders);
            //Bemessung
            InitBreakDownFieldElement(builder, ScheduleExportToExcelSettingsStrings.ReportsBemessung, ScheduleExportToExcelSettingsStrings.ReportsBemessungHelp, out BreakDown.Reports.DimensioningSchedule);
            //EinbauteillisteProElement
            InitBreakDownFieldElement(builder, ScheduleExportToExcelSettingsStrings.ReportsEinbauteillisteProElement, ScheduleExportToExcelSettingsStrings.ReportsEinbauteillisteProElementHelp, out BreakDown.Reports.BillOfBuiltInPartsPerElement);
            //EinbauteillisteGesamtsummierung
            InitBreakDownFieldElement(builder, ScheduleExportToExcelSettingsStrings.ReportsEinbauteillisteGesamtsummierung, ScheduleExportToExcelSettingsStrings.ReportsEinbauteillisteGesamtsummierungHelp, out BreakDown.Reports.BillOfBuiltInPartsTotalSummation);
        }

        /// <summary>
        /// Registers one report's template field, using categoryTitle as its label and
        /// reportTemplateHelp as its help text. The caller receives the new element through the out
        /// parameter.
        /// </summary>
        private void InitBreakDownFieldElement(StrakonPropertiesModelBuilder builder, string categoryTitle, string reportTemplateHelp, out BreakDownFieldElement element)
        {
            // Must come before the builder call. element.Template is itself an out target, and C#
            // does not allow reading an out parameter before it is assigned.
            element = new BreakDownFieldElement();
            builder.OpenFileDialogField(out element.Template, categoryTitle, reportTemplateHelp, XlsxFileFilter(), _root, false);
        }

        //Dateityp auf Excel einschränken
        private static string XlsxTemplateFilter()
        {
            // Windows Forms filter string: the part before the pipe is the label and the part
            // after it holds the semicolon-separated patterns. This one covers .xlsx, .xltx and
            // .xlsm.
            return $"{ScheduleExportToExcelSettingsStrings.ExcelTemplates} (*.xlsx, *.xltx, *.xlsm)|;*.xlsx;*.xltx;*.xlsm";
        }

        private static string XlsxFileFilter()
        {
            // Same format without .xltx. Used by the 3D, WCS, steel-construction and break-down
            // fields.
            return $"{ScheduleExportToExcelSettingsStrings.ExcelFiles} (*.xlsx,*.xlsm)|*.xlsx;*.xlsm";
        }

        //Unterstützung der Einstellungsdateien
        private string GetFilter()
        {
            // Filter for .form settings files, shared by SettingsSaveAs and LoadSettingsFrom.
            return $"{ScheduleExportToExcelSettingsStrings.ProjectSet} (*.form)|*.form";
        }

        /// <summary>
        /// Saves the current field values to a .form file the user chooses. The dialog starts in
        /// the default settings directory, and path, as the dialog leaves it, is the file a new
        /// mapper writes to. UpdateModel runs whether or not the dialog was confirmed.
        /// </summary>
        public void SettingsSaveAs()
        {
            var path = Path.GetDirectoryName(_sysFilePath);
            if (FileDialogUtils.ShowSaveFileDialog(GetFilter(), ref path, true))
            {
                // A separate mapper bound to the chosen path, so the default settings file is not
                // written here. PutValues reads the chosen file first if it already exists.
                var access = new ScheduleExportToExcelSettingsValueMapper(this, path);
                access.PutValues();
            }
            UpdateModel(PropertiesUpdateReason.Change);
        }

        /// <summary>
        /// Loads field values from a .form file the user chooses. The file is read and UpdateModel
        /// runs only when the dialog is confirmed. _sysFilePath is not changed, so an OK in
        /// ShowDialog still writes the loaded values to the default settings file.
        /// </summary>
        public void LoadSettingsFrom()
        {
            var path = Path.GetDirectoryName(_sysFilePath);
            if (FileDialogUtils.ShowOpenFileDialog(null, ref path, GetFilter(), 1))
            {
                var access = new ScheduleExportToExcelSettingsValueMapper(this, path);
                // Overwrites the model's fields with the chosen file's values, or with each
                // mapping's default where the file has none.
                access.GetValues();
                UpdateModel(PropertiesUpdateReason.Change);
            }
        }

        //Dialog der die Einstellungen öffnet
        public static bool ShowDialog()
        {
            // Opens the dialog for the default settings file and returns true only when the user
            // confirmed and the values were written. It returns false at once when administration
            // is forbidden or when SoftLock returns true. Otherwise it loads the values, shows the
            // dialog, saves on OK, and calls SoftUnlock on both the OK and the cancel path.
            if (StrakonPackages.IsAdministrationForbidden())
                return false;

            // The constructor already builds every field and resolves _sysFilePath, which both the
            // lock and the mapper need.
            ScheduleExportToExcelSettingsModel scheduleExportModel = new ScheduleExportToExcelSettingsModel();
            // On a true result the method returns before loading anything, and no SoftUnlock call
            // is made on this path.
            if (Strakon.SoftLock(scheduleExportModel._sysFilePath, ScheduleExportToExcelSettingsStrings.Title))
                return false;
            // One mapper serves both load and save. GetValues drops its SysFile afterwards, so a
            // later PutValues creates a new one and reads the file from disk again before writing.
            var access = new ScheduleExportToExcelSettingsValueMapper(scheduleExportModel, scheduleExportModel._sysFilePath);
            access.GetValues();
            // The mapper holds references to the same field objects the dialog shows, so PutValues
            // picks up whatever values the dialog leaves in them.
            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, scheduleExportModel, ScheduleExportToExcelSettingsStrings.Title, "ScheduleExportToExcelSettings", false) == DialogResult.OK)
            {
                // The write happens before SoftUnlock, so the file is saved while it is still
                // locked.
                access.PutValues();
                Strakon.SoftUnlock(scheduleExportModel._sysFilePath);
                return true;
            }
            Strakon.SoftUnlock(scheduleExportModel._sysFilePath);
            return false;
        }

        /// <summary>
        /// Maps each dialog field to one entry of a Form-type SysFile. The mapper holds a SysFile
        /// only during GetValues or PutValues. StandardMapping builds accessors on whichever
        /// SysFile is current at the time, so the mappings are usable only while one of those two
        /// methods has it set up.
        /// </summary>
        public class ScheduleExportToExcelSettingsValueMapper : StrakonValueMapper
        {

            /// <summary>
            /// Chapter name used only by the element data list mapping, which has an empty default
            /// template name.
            /// </summary>
            private const string _breakDownChapter = "ELEMENTIERUNG";
            private readonly ScheduleExportToExcelSettingsModel _model;
            /// <summary>
            /// Null between calls on a fresh mapper and after GetValues. PutValues creates it when
            /// null and keeps it afterwards.
            /// </summary>
            private SysFile _sysFile;
            /// <summary>
            /// Full path of the .form file. It need not exist yet, because both GetValues and
            /// PutValues check File.Exists before reading.
            /// </summary>
            private string _sysFileName;

            /// <summary>
            /// Only stores the model and the path. No file is touched until GetValues or PutValues
            /// runs.
            /// </summary>
            public ScheduleExportToExcelSettingsValueMapper(ScheduleExportToExcelSettingsModel model, string sysfileName) : base()
            {
                _model = model;
                _sysFileName = sysfileName;
            }

            /// <summary>
            /// Iterator yielding one mapping per stored value. Because it is lazy, each
            /// StandardMapping call runs only as the sequence is enumerated, and that must happen
            /// while _sysFile is set. The fixed-chapter template mappings come first, each under
            /// the VORLAGEDATEI_NAME entry with a default file name. The loop over AllListFields
            /// follows.
            /// </summary>
            protected override IEnumerable<IValueMapping> GetMappings()
            {
                //2dConstruction
                yield return Mapping(_model.Construction2d.TemplatePrefabItem, StandardMapping("ALLGELE", "VORLAGEDATEI_NAME", "FENSAREX_Prefab-Part-Positioning.xlsx"));
                // Each fixed mapping names a chapter, the entry key and a default template name.
                // The key repeats across chapters, so the chapter alone tells the entries apart.
                yield return Mapping(_model.Construction2d.TemplateItemDrawing, StandardMapping("POSITIONSPLAN", "VORLAGEDATEI_NAME", "FENSAREX_Item-Drawing.xlsx"));
                //BreakDown
                yield return Mapping(_model.BreakDown.TemplateElementDataList, StandardMapping(_breakDownChapter, "VORLAGEDATEI_NAME", ""));
                // The ten report templates each have a chapter of their own, all with the same
                // entry key.
                yield return Mapping(_model.BreakDown.Reports.InvoiceSchedule.Template, StandardMapping("VORLAGEDATEI_ABRECHNUNG", "VORLAGEDATEI_NAME", "FENSAREX_Reports-Customer-Project-Details.xlsx"));
                yield return Mapping(_model.BreakDown.Reports.DimensioningSchedule.Template, StandardMapping("VORLAGEDATEI_BEMESSUNG", "VORLAGEDATEI_NAME", "FENSAREX_Reports-Dimensioning.xlsx"));
                yield return Mapping(_model.BreakDown.Reports.BillOfMeasurements.Template, StandardMapping("VORLAGEDATEI_AUFMASS", "VORLAGEDATEI_NAME", "FENSAREX_Reports-Project-Details.xlsx"));
                yield return Mapping(_model.BreakDown.Reports.StackingSchedule.Template, StandardMapping("VORLAGEDATEI_STAPEL", "VORLAGEDATEI_NAME", "FENSAREX_Reports-Stack.xlsx"));
                yield return Mapping(_model.BreakDown.Reports.BillOfBarsPerElement.Template, StandardMapping("VORLAGEDATEI_STAHL", "VORLAGEDATEI_NAME", "FENSAREX_Reports-Reinforcement.xlsx"));
                yield return Mapping(_model.BreakDown.Reports.BillOfBarsTotalSummation.Template, StandardMapping("VORLAGEDATEI_STAHLS", "VORLAGEDATEI_NAME", "FENSAREX_Reports-Reinforcement-Total.xlsx"));
                yield return Mapping(_model.BreakDown.Reports.CuttingSchedule.Template, StandardMapping("VORLAGEDATEI_STAHLCUT", "VORLAGEDATEI_NAME", "FENSAREX_Reports-Reinforcement-Cut.xlsx"));
                yield return Mapping(_model.BreakDown.Reports.CuttingScheduleLatticeGirders.Template, StandardMapping("VORLAGEDATEI_GTCUT", "VORLAGEDATEI_NAME", "FENSAREX_Reports-Lattice-Girders.xlsx"));
                yield return Mapping(_model.BreakDown.Reports.BillOfBuiltInPartsPerElement.Template, StandardMapping("VORLAGEDATEI_EBT", "VORLAGEDATEI_NAME", "FENSAREX_Reports-Built-In-Parts.xlsx"));
                yield return Mapping(_model.BreakDown.Reports.BillOfBuiltInPartsTotalSummation.Template, StandardMapping("VORLAGEDATEI_EBTSUMME", "VORLAGEDATEI_NAME", "FENSAREX_Reports-Built-In-Parts-Total.xlsx"));
                //3dConstruction
                yield return Mapping(_model.Construction3d.TemplateFlexPart, StandardMapping("ELEMENT3D", "VORLAGEDATEI_NAME", "FENSAREX_Flex-Parts-Type.xlsx"));
                yield return Mapping(_model.Construction3d.TemplateFlexPartInstance, StandardMapping("ELEMENT3D_EX", "VORLAGEDATEI_NAME", "FENSAREX_Flex-Parts-Exemplar.xlsx"));
                yield return Mapping(_model.Construction3d.TemplateFlexPartAnnotation, StandardMapping("ELEMENT3D_ANN", "VORLAGEDATEI_NAME", "FENSAREX_Flex-Parts-Annotation.xlsx"));
                yield return Mapping(_model.Construction3d.TemplateFlexPartProject, StandardMapping("ELEMENT3D_PROJECT", "VORLAGEDATEI_NAME", "FENSAREX_Flex-Parts-With-Built-In-Parts-Project.xlsx"));
                yield return Mapping(_model.Construction3d.TemplateHighPointBridgeCrossSection, StandardMapping("ROADWAY_HEIGHTS", "VORLAGEDATEI_NAME", "FENSAREX_3D-Roadway-Heights.xlsx"));
                yield return Mapping(_model.Construction3d.TemplateFlexPartAnnotationSum, StandardMapping("ELEMENT3D_ANN_SUM", "VORLAGEDATEI_NAME", "FENSAREX_Flex-Parts-Annotation-Sum.xlsx"));
                yield return Mapping(_model.Construction3d.TemplateFlexPartAnnotationPartTypeSum, StandardMapping("ELEMENT3D_ANN_PART_SUM", "VORLAGEDATEI_NAME", "FENSAREX_Flex-Parts-Annotation-PartType-Sum.xlsx"));
                yield return Mapping(_model.Construction3d.TemplateFlexPartPart, StandardMapping("ELEMENT3D_PART", "VORLAGEDATEI_NAME", "FENSAREX_Flex-Parts-PartType.xlsx"));
                // Empty default, like the element data list mapping.
                yield return Mapping(_model.Equipment.TemplateSteelConstructionPartsList, StandardMapping("STAHLBAU", "VORLAGEDATEI_NAME", ""));
                yield return Mapping(_model.Equipment.TemplateWcsGauss, StandardMapping("WKS", "VORLAGEDATEI_NAME", "FENSAREX_WCS-GK.xlsx"));
                yield return Mapping(_model.Equipment.TemplateWcsUtm, StandardMapping("WKS_UTM", "VORLAGEDATEI_NAME", "FENSAREX_WCS.xlsx"));
                yield return Mapping(_model.Construction3d.Template3dObject, StandardMapping("OBJECT3D", "VORLAGEDATEI_NAME", "FENSAREX_3D-Object.xlsx"));
                yield return Mapping(_model.Construction3d.Template3dObjectAnnotation, StandardMapping("OBJECT3D_ANN", "VORLAGEDATEI_NAME", "FENSAREX_3D-Object-Annotation.xlsx"));
                yield return Mapping(_model.Construction3d.Template3dObjectFlex, StandardMapping("OBJECT3D_FB", "VORLAGEDATEI_NAME", "FENSAREX_3D-Object-Flex-Parts.xlsx"));
                yield return Mapping(_model.Construction3d.Template3dObjectFlexAnnotation, StandardMapping("OBJECT3D_FB_ANN", "VORLAGEDATEI_NAME", "FENSAREX_3D-Object-Flex-Parts-Annotation.xlsx"));
                yield return Mapping(_model.Construction3d.Template3dObjectPart, StandardMapping("OBJECT3D_PART", "VORLAGEDATEI_NAME", "FENSAREX_3D-Object-PartType.xlsx"));
                yield return Mapping(_model.Construction3d.Template3dObjectFlexPart, StandardMapping("OBJECT3D_FB_PART", "VORLAGEDATEI_NAME", "FENSAREX_3D-Object-Flex-Parts-PartType.xlsx"));
                yield return Mapping(_model.Construction3d.Template3dObjectProject, StandardMapping("OBJECT3D_PROJECT", "VORLAGEDATEI_NAME", "FENSAREX_3D-Object-Project-Structure.xlsx"));
                yield return Mapping(_model.Construction3d.Template3dObjectFlexProject, StandardMapping("OBJECT3D_FB_PROJECT", "VORLAGEDATEI_NAME", "FENSAREX_3D-Object-Flex-Parts-Project-Structure.xlsx"));
                yield return Mapping(_model.Construction3d.TemplateRooms, StandardMapping("ROOM", "VORLAGEDATEI_NAME", "FENSAREX_Rooms.xlsx"));
                yield return Mapping(_model.Construction3d.TemplateRoomsAnnotation, StandardMapping("ROOM_ANN", "VORLAGEDATEI_NAME", "FENSAREX_Rooms-Annotation.xlsx"));
                yield return Mapping(_model.Construction3d.TemplatePoints, StandardMapping("POINT", "VORLAGEDATEI_NAME", "FENSAREX_Points.xlsx"));
                //Reinforcement
                yield return Mapping(_model.ProjectSteelSum.Template, StandardMapping("STAHLMASSEN_Report", "VORLAGEDATEI_NAME", "FENSAREX_Project-Reinforcement-Total.xlsx"));
                // This and the next two steel-sum mappings pass QuotedString as an extra argument;
                // the plain steel-sum mapping before them does not.
                yield return Mapping(_model.ProjectSteelSum.TemplateSeparatedSteelGrades, StandardMapping("STAHLMASSEN_Report_BST", "VORLAGEDATEI_NAME", "FENSAREX_Project-Reinforcement-Total-Steel-Grade.xlsx"), QuotedString);
                yield return Mapping(_model.ProjectSteelSum.TemplateDiameterGroups, StandardMapping("STAHLMASSEN_Report_DU", "VORLAGEDATEI_NAME", "FENSAREX_Project-Reinforcement-Total-Diameter.xlsx"), QuotedString);
                yield return Mapping(_model.ProjectSteelSum.TemplateBoth, StandardMapping("STAHLMASSEN_Report_BST_DU", "VORLAGEDATEI_NAME", "FENSAREX_Project-Reinforcement-Total-Steel-Grade-Diameter.xlsx"), QuotedString);
                //Prefab
                yield return Mapping(_model.Construction3d.PrefabCeiling, StandardMapping("PREFAB_CEILING", "VORLAGEDATEI_NAME", "FENSAREX_Ceiling.xlsx"));
                yield return Mapping(_model.Construction3d.PrefabWall, StandardMapping("PREFAB_WALL", "VORLAGEDATEI_NAME", "FENSAREX_Wall.xlsx"));
                //Reinforcement
                string currentChapter = "";
                // Both are set again on every pass, so their empty starting values never reach a
                // mapping.
                string defaultLayout = "";
                // Walks the lists in AllListFields order. Example: SteelList gives chapter
                // STAHLLISTE, a BLATTNAME mapping with an empty default, and a VORLAGEDATEI_NAME
                // mapping defaulting to FENSAREX_Rebar.xlsx. BipPartsList has no SheetName, so it
                // gives only VORLAGEDATEI_NAME under EINBAUTEIL, defaulting to
                // FENSAREX_Built-In-Parts.xlsx. With eleven of the thirteen lists having sheet
                // names, the loop yields 24 mappings.
                foreach (ListFields currentFields in _model.AllListFields)
                {
                    currentChapter = GetCurrentChapter(currentFields);
                    defaultLayout = GetDefaultLayout(currentFields);
                    // Null only for the two equipment lists, whose SheetName no TextField call
                    // assigns.
                    if (currentFields.SheetName != null)
                        yield return Mapping(currentFields.SheetName, StandardMapping(currentChapter, "BLATTNAME", ""));
                    // A ListFields matched by neither helper method would get an empty chapter and
                    // an empty default here.
                    yield return Mapping(currentFields.ExcelTemplateFileName, StandardMapping(currentChapter, "VORLAGEDATEI_NAME", defaultLayout));
                }
            }

            /// <summary>
            /// Binds the accessor to the _sysFile reference as it stands when the call runs. That
            /// call happens during enumeration of GetMappings.
            /// </summary>
            protected IValueAccessor<string> StandardMapping(string chapter, string entry, string defaultVal)
            {
                return new SysFileValueAccessor(_sysFile, chapter, entry, defaultVal);
            }

            /// <summary>
            /// Writes all mapped field values to _sysFileName. An existing file is read first, so
            /// the write starts from its current content instead of an empty SysFile. A missing
            /// file just skips the read.
            /// </summary>
            public override void PutValues()
            {
                // Null on a fresh mapper and after GetValues; in both cases a new Form-type
                // SysFile is created, the same type the model's constructor uses.
                if (_sysFile == null)
                {
                    _sysFile = new SysFile();
                    _sysFile.FileType = SysFile.FileTypes.Form;
                }
                if (File.Exists(_sysFileName))
                    _sysFile.Read(_sysFileName);
                // Applies the field values through the accessors built on _sysFile. It must come
                // after the read so the file's content is in place before the field values are
                // set.
                base.PutValues();
                // _sysFile is kept after the write, so another PutValues on this mapper reuses it
                // and reads the file into it again.
                _sysFile.Write(_sysFileName);
            }

            /// <summary>
            /// Loads field values from _sysFileName. Each call starts from a new SysFile, so
            /// nothing is carried over from an earlier call on this mapper.
            /// </summary>
            public override void GetValues()
            {
                _sysFile = new SysFile();
                _sysFile.FileType = SysFile.FileTypes.Form;
                // When the file is missing, the SysFile stays as created and the read is skipped.
                // The mappings then carry only the defaults given in StandardMapping.
                if (File.Exists(_sysFileName))
                    _sysFile.Read(_sysFileName);
                // Moves the values from the accessors into the model's fields. _sysFile must still
                // be set at this point.
                base.GetValues();
                // Dropped afterwards. A following PutValues rebuilds it and reads the file again.
                _sysFile = null;
            }

            /// <summary>
            /// Returns the chapter name for a ListFields by comparing it against the model's list
            /// fields. ListFields does not overload ==, so this is a reference comparison and a
            /// different instance never matches. Any unmatched instance gets an empty string.
            /// </summary>
            private string GetCurrentChapter(ListFields fields)
            {
                string currentChapter = "";
                if (fields == _model.SteelList)
                {
                    // SteelList's chapter is used for both its BLATTNAME and its VORLAGEDATEI_NAME
                    // entries.
                    currentChapter = "STAHLLISTE";
                }
                else if (fields == _model.BendingList)
                {
                    currentChapter = "BIEGELISTE";
                }
                else if (fields == _model.FromToBendingList)
                {
                    currentChapter = "BIEGELISTE_VBL";
                }
                else if (fields == _model.DinList)
                {
                    currentChapter = "DINLISTE";
                }
                else if (fields == _model.MeshList)
                {
                    currentChapter = "MATTENLISTE";
                }
                else if (fields == _model.StandardMeshList)
                {
                    currentChapter = "LAGERMATTENLISTE";
                }
                else if (fields == _model.SpecialMeshList)
                {
                    currentChapter = "LISTENMATTEN";
                }
                else if (fields == _model.MeshBarList)
                {
                    currentChapter = "MATTENBIEGELISTE";
                }
                else if (fields == _model.DesignedMeshList)
                {
                    currentChapter = "ZEICHNUNGSMATTEN";
                }
                else if (fields == _model.SupporterList)
                {
                    currentChapter = "APSTA_LISTE";
                }
                else if (fields == _model.BipPartsList)
                {
                    // The two equipment lists are matched here as well, even though they are
                    // edited under the equipment category.
                    currentChapter = "EINBAUTEIL";
                }
                else if (fields == _model.ElePartsList)
                {
                    currentChapter = "ZUBEHOER_ELEMENTIERUNG";
                }
                else if (fields == _model.GirdersList)
                {
                    currentChapter = "GIRDERS";
                }
                // Empty when no branch matched.
                return currentChapter;
            }

            /// <summary>
            /// Uses the same reference comparison as GetCurrentChapter and returns the list's
            /// default template file name, or an empty string. The two methods must stay in step: a
            /// new list needs a branch in both, or its mappings get an empty chapter or default.
            /// </summary>
            private string GetDefaultLayout(ListFields fields)
            {
                string defaultLayout = "";
                if (fields == _model.SteelList)
                {
                    defaultLayout = "FENSAREX_Rebar.xlsx";
                }
                else if (fields == _model.BendingList)
                {
                    defaultLayout = "FENSAREX_Rebar-Bending.xlsx";
                }
                else if (fields == _model.FromToBendingList)
                {
                    defaultLayout = "FENSAREX_Rebar-Variable-Lengths.xlsx";
                }
                else if (fields == _model.DinList)
                {
                    defaultLayout = "FENSAREX_Rebar-Bending-Shapes.xlsx";
                }
                else if (fields == _model.MeshList)
                {
                    defaultLayout = "FENSAREX_Meshes.xlsx";
                }
                else if (fields == _model.StandardMeshList)
                {
                    defaultLayout = "FENSAREX_Meshes-Standard.xlsx";
                }
                else if (fields == _model.SpecialMeshList)
                {
                    defaultLayout = "FENSAREX_Meshes-Special.xlsx";
                }
                else if (fields == _model.MeshBarList)
                {
                    defaultLayout = "FENSAREX_Meshes-Bending.xlsx";
                }
                else if (fields == _model.DesignedMeshList)
                {
                    defaultLayout = "FENSAREX_Meshes-Design.xlsx";
                }
                else if (fields == _model.SupporterList)
                {
                    defaultLayout = "FENSAREX_Supporters.xlsx";
                }
                else if (fields == _model.BipPartsList)
                {
                    defaultLayout = "FENSAREX_Built-In-Parts.xlsx";
                }
                else if (fields == _model.ElePartsList)
                {
                    defaultLayout = "FENSAREX_Accessories-Break-Down.xlsx";
                }
                else if (fields == _model.GirdersList)
                {
                    defaultLayout = "FENSAREX_Girders.xlsx";
                }
                // Empty when no branch matched, which becomes the template entry's default in
                // GetMappings.
                return defaultLayout;
            }
        }
    }
}
