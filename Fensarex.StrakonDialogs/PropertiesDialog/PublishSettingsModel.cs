/*
 * Builds the property model behind the publish-settings dialog and handles loading it, showing it
 * and saving it. The constructor creates every category and field through a
 * StrakonPropertiesModelBuilder and stores the handles in nested holder classes. ShowDialog loads
 * the model from a settings file through PublishingValueMapper, shows it, and writes it back only
 * when the user confirms. UpdateModel keeps dependent fields enabled or disabled. It also grows or
 * shrinks the repeating PDF, 3D PDF, IFC and HPGL sets so their number matches their Count fields;
 * each new set copies the set before it. The load and save-as actions read or write other files
 * and set a one-shot flag, so CreateReplacementModel returns this model once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonUtil;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using static Fensarex.StrakonInterfaces.Services;
using Drawing = System.Drawing;
using DialogsBase = Fensarex.DialogsBase;
using System.Reflection;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// All field handles are public fields of nested holder objects. UpdateModel and the
    /// Update*Sets methods reach the fields through these objects, and each PublishingValueMapper
    /// created here is handed the whole model. Because the constructor runs InitFields, every
    /// handle that the builder assigns exists before UpdateModel can run.
    /// </summary>
    public class PublishSettingsModel : StrakonPropertiesModel
    {
        #region external interface
        /// <summary>
        /// Set once in the constructor and never reassigned. When the model comes from ShowDialog,
        /// this path is rooted. The Save As and Load actions use only its directory as a starting
        /// point, so the file they pick never replaces this path.
        /// </summary>
        private string _sysFileName;
        /// <summary>
        /// One-shot flag. LoadSettingsFrom sets it, and UpdateModel sets it whenever it resized at
        /// least one repeating set. CreateReplacementModel clears it when it returns this model.
        /// </summary>
        private bool _allowReturnReplacement;

        /// <summary>
        /// Has no setter. The final PutValues in ShowDialog therefore writes to the file the dialog
        /// was opened with, even after the user loaded values from a different file through
        /// LoadSettingsFrom.
        /// </summary>
        public string SysFileName
        {
            get { return _sysFileName; }
        }

        /// <summary>
        /// Each group is created inline, so the Init* methods can pass its members to the builder
        /// as out arguments. Until InitFields has run, the members inside these groups are null.
        /// </summary>
        public DistributionDataList DisList = new DistributionDataList();
        public KonDataFields KonData = new KonDataFields();
        public SmrDataFields SmrData = new SmrDataFields();
        public DwgDataFields DwgData = new DwgDataFields();
        public DxfDataFields DxfData = new DxfDataFields();
        public OutputDataFields OutputData = new OutputDataFields();
        public ProcessDataFields ProcessData = new ProcessDataFields();
        public SteelListFields SteelListData = new SteelListFields();

        /// <summary>
        /// Stores the path before building the fields. InitFields does not read the path, so the
        /// order only matters to code added later that might depend on SysFileName during
        /// initialisation.
        /// </summary>
        public PublishSettingsModel(string fileName)
        {
            _sysFileName = fileName;
            // Every Init* method and UpdateModel dereferences the field handles, so the fields
            // must be built here before the model is used at all.
            InitFields();
        }

        /// <summary>
        /// The full round trip for the dialog: make the path absolute, build the model, load values
        /// from the file, show the dialog, and save only when the user confirms. The path is passed
        /// by ref, so the caller receives the rooted form that was actually used.
        /// </summary>
        public static DialogResult ShowDialog(ref string fileName)
        {
            // A relative name is joined to Config.StrakonDirectory with a backslash. For example,
            // "x.publish" becomes the Strakon directory followed by "\x.publish". A rooted path is
            // used as it is.
            if ((!Path.IsPathRooted(fileName)))
                fileName = Config.StrakonDirectory + @"\" + fileName;

            PublishSettingsModel model = new PublishSettingsModel(fileName);
            
            PublishingValueMapper mapper = new PublishingValueMapper(model, model.SysFileName);
            // Loading runs before the dialog opens, so the values read from the file replace the
            // defaults that InitFields wrote into the fields.
            mapper.GetValues();

            DialogResult result = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, PublishSettingsStrings.Publish, "PublishMainDialog");

            mapper = new PublishingValueMapper(model, model.SysFileName);    // update only if OK pressed
            // On Cancel nothing is written. The model is a local object and is discarded with all
            // of its edits when this method returns.
            if (result == DialogResult.OK)
                mapper.PutValues();

            return result;
        }

        /// <summary>
        /// Produces a WinForms filter string in "description|pattern" form, with the translated
        /// word in front of "(*.publish)". Save As and Load share it, so both dialogs offer only
        /// .publish files.
        /// </summary>
        private string GetFilter()
        {
            return string.Format("{0} (*.publish)|*.publish", PublishSettingsStrings.Publish);
        }

        /// <summary>
        /// Writes the current field values to a file the user picks, without changing SysFileName.
        /// It then refreshes the model, whether or not the user confirmed the dialog.
        /// </summary>
        public void SettingsSaveAs()
        {
            // The variable starts out holding only the directory of the current settings file. It
            // is handed to the dialog by ref and, on confirmation, comes back as the chosen file
            // path.
            string fileName = Path.GetDirectoryName(_sysFileName);

            if (FileDialogUtils.ShowSaveFileDialog(GetFilter(), ref fileName, true))
            {
                PublishingValueMapper mapper = new PublishingValueMapper(this, fileName);
                // The mapper is bound to the chosen file, not to SysFileName, so the file that
                // ShowDialog opened is not touched here.
                mapper.PutValues();
                
                // The same chosen path is passed to Strakon after the mapper has written its
                // values. This keeps the mapper's output and this call aimed at one file.
                Strakon.SetPublishPdfAndDxfSettings(fileName);
            }

            // Runs even when the save dialog was cancelled. It re-applies the enable rules and the
            // set counts, and may set _allowReturnReplacement if a count no longer matches.
            UpdateModel(PropertiesUpdateReason.NotUpdate);
        }

        /// <summary>
        /// Replaces the current field values with those from a .publish file the user picks. It
        /// then resizes the repeating sets to match and marks the model for replacement.
        /// </summary>
        public void LoadSettingsFrom()
        {
            string fileName = Path.GetDirectoryName(_sysFileName);

            // Starts browsing in the directory of SysFileName. The chosen path comes back through
            // fileName, and nothing is loaded if the user cancels.
            if (FileDialogUtils.ShowOpenFileDialog(null, ref fileName, GetFilter(), 1))
            {
                PublishingValueMapper mapper = new PublishingValueMapper(this, fileName);
                // GetValues also overwrites the Count fields of the repeating sets. The
                // UpdateModel call below then sees the mismatch with Sets.Count and rebuilds the
                // sets to the loaded number.
                mapper.GetValues();
                
                Strakon.GetPublishPdfAndDxfSettings(fileName);

                UpdateModel(PropertiesUpdateReason.NotUpdate);
                // Set after UpdateModel and without condition. The next CreateReplacementModel
                // call returns this model even when no set count changed.
                _allowReturnReplacement = true;
            }
        }
        #endregion
                
        #region settings groups
        /// <summary>
        /// Holds the handles for the distribution-list category. They are assigned by
        /// InitDistributionDataFields.
        /// </summary>
        public class DistributionDataList
        {
            public PropertiesCategory Category;
            public FolderBrowserDialogField TargetPath;
            public TextField FileName;
            public StrakonAddressDataDialogField AddressName;
        }

        /// <summary>
        /// Holds the handles for the first CAD-data subcategory. They are assigned in
        /// InitCadDataFields, which builds this group in every edition.
        /// </summary>
        public class KonDataFields
        {
            public PropertiesCategory Category;
            public FolderBrowserDialogField TargetPath;
            public TextField FileName;
            public BoolField CopyFlexParts;
        }

        /// <summary>
        /// Holds the handles for the second CAD-data subcategory. They are built unconditionally in
        /// InitCadDataFields, right after KonData.
        /// </summary>
        public class SmrDataFields
        {
            public PropertiesCategory Category;
            public FolderBrowserDialogField TargetPath;
            public TextField FileName;
            public BoolField Compact;
        }

        /// <summary>
        /// Holds the handles for the DWG subcategory. InitCadDataFields assigns them only when
        /// Strakon.IsStudentVersion() is false. Otherwise they stay null, so any code that reads
        /// them must allow for that.
        /// </summary>
        public class DwgDataFields
        {
            public PropertiesCategory Category;
            public FolderBrowserDialogField TargetPath;
            public TextField FileName;
            public StrakonDwgSettingsField DwgSettings;
            public BoolField ETransmit;
        }

        /// <summary>
        /// Holds the handles for the DXF subcategory. Like DwgDataFields, it stays null in the
        /// student version because InitCadDataFields skips it there.
        /// </summary>
        public class DxfDataFields
        {
            public PropertiesCategory Category;
            public FolderBrowserDialogField TargetPath;
            public TextField FileName;
            public StrakonDxfSettingsField DxfSettings;
        }

        /// <summary>
        /// Groups all output settings. It has fixed fields and single-instance groups (PdfEpaData,
        /// PaperData), plus four repeating groups whose child sets are created and removed at run
        /// time to follow their Count fields.
        /// </summary>
        public class OutputDataFields
        {
            /// <summary>
            /// A repeating group. Category is the parent under which each set adds its own
            /// subcategory, Count is the number of sets the user asked for, and Sets holds the sets
            /// that currently exist, in display order.
            /// </summary>
            public class PdfSettingFields
            {
                public class DynamicFieldSet
                {
                    public PropertiesCategory Category;
                    public FolderBrowserDialogField PdfPath;
                    public TextField PdfName;
                    public BoolField PdfColor;
                    public StrakonPdfSettingsField PdfSettings;

                    /// <summary>
                    /// Builds one numbered PDF set. The set's category is created as a child of the
                    /// parent's Category, so the parent's Category must already be assigned. The
                    /// set also adds itself to parent.Sets, and callers rely on that instead of
                    /// adding it themselves.
                    /// </summary>
                    public DynamicFieldSet(PdfSettingFields parent, string label, string help)
                    {
                        Category = new PropertiesCategory(parent.Category, label, help);

                        // The set registers itself before its fields exist. Any caller that
                        // indexes parent.Sets right after the constructor therefore finds the new
                        // set as the last entry.
                        parent.Sets.Add(this);

                        // Editable lets the user type a path as well as browse for one. All four
                        // fields are created under the set's own Category, so removing that
                        // category removes them together.
                        PdfPath = new FolderBrowserDialogField(Category, PublishSettingsStrings.PdfPath, PublishSettingsStrings.PdfPathHelp) { Editable = true };
                        PdfName = new TextField(Category, PublishSettingsStrings.PdfName, PublishSettingsStrings.PdfNameHelp);
                        PdfColor = new BoolField(Category, PublishSettingsStrings.PdfColor, PublishSettingsStrings.PdfColorHelp);
                        PdfSettings = new StrakonPdfSettingsField(Category, PublishSettingsStrings.PdfSettings, PublishSettingsStrings.PdfSettingsHelp);
                    }
                }

                /// <summary>
                /// Assigned by the builder in InitOutputDataFields. It must be set before any
                /// DynamicFieldSet is constructed, because the constructor uses it as the parent of
                /// the new set's category.
                /// </summary>
                public PropertiesCategory Category;

                /// <summary>
                /// Only this class replaces the list. The DynamicFieldSet constructor appends to
                /// it, and the Update*Sets methods and Reset remove from it.
                /// </summary>
                public List<DynamicFieldSet> Sets { get; private set; }

                /// <summary>
                /// The requested number of sets. UpdateModel casts its value to int and compares it
                /// with Sets.Count, and UpdatePdfSets writes the final number back here.
                /// </summary>
                public NumberField Count;

                public PdfSettingFields()
                {
                    Sets = new List<DynamicFieldSet>();
                }

                /// <summary>
                /// Detaches every set's category from the parent category and empties the list.
                /// Count is left as it is, so if Count is non-zero, the next UpdateModel rebuilds
                /// the sets from number 1, with the first set getting the defaults.
                /// </summary>
                public void Reset()
                {
                    foreach(DynamicFieldSet set in Sets)
                    {
                        Category.RemoveObject(set.Category);
                    }

                    Sets.Clear();
                }
            }

            /// <summary>
            /// The same repeating-group pattern as PdfSettingFields, used for 3D PDF sets, which
            /// are managed by UpdatePdf3dSets.
            /// </summary>
            public class Pdf3DSettingFields
            {
                public class DynamicFieldSet
                {
                    public PropertiesCategory Category;
                    public FolderBrowserDialogField Pdf3dPath;
                    public TextField Pdf3dName;
                    public BoolField SaveReinforcement;

                    /// <summary>
                    /// Same registration order as the PDF set: the category goes under
                    /// parent.Category, and the set adds itself to parent.Sets before its fields
                    /// are built.
                    /// </summary>
                    public DynamicFieldSet(Pdf3DSettingFields parent, string label, string help)
                    {
                        Category = new PropertiesCategory(parent.Category, label, help);

                        parent.Sets.Add(this);

                        // The path and name fields here get no help text, unlike their
                        // counterparts in the PDF set.
                        Pdf3dPath = new FolderBrowserDialogField(Category, PublishSettingsStrings.Pdf3dPath) { Editable = true };
                        Pdf3dName = new TextField(Category, PublishSettingsStrings.Pdf3dName);
                        // The label and help text come from MiscSettingsStrings, not
                        // PublishSettingsStrings. UseIndentation renders the field indented.
                        SaveReinforcement = new BoolField(Category, MiscSettingsStrings.SaveReinforcement, MiscSettingsStrings.Pdf3DcSaveReinforcementHelp) { UseIndentation = true };
                    }
                }

                public PropertiesCategory Category;

                public List<DynamicFieldSet> Sets { get; private set; }

                public NumberField Count;

                public Pdf3DSettingFields()
                {
                    Sets = new List<DynamicFieldSet>();
                }

                public void Reset()
                {
                    foreach (DynamicFieldSet set in Sets)
                    {
                        Category.RemoveObject(set.Category);
                    }
                    Sets.Clear();
                }
            }

            /// <summary>
            /// A single, non-repeating PDF group. All of its fields are built directly in
            /// InitOutputDataFields, under a subcategory that is enabled only in the Premium
            /// package with the same function check used for the PDF groups.
            /// </summary>
            public class PdfEpaDataFields
            {
                public PropertiesCategory Category;
                public FolderBrowserDialogField TargetPath;
                public TextField FileName;
                public BoolField Color;
                public StrakonPdfSettingsField PdfSettings;
                public BoolField PDF_InEineDatei;
            }

            /// <summary>
            /// The same repeating-group pattern as PdfSettingFields, used for IFC sets, which are
            /// managed by UpdateIfcSets.
            /// </summary>
            public class IfcSettingFields
            {
                public class DynamicFieldSet
                {
                    public PropertiesCategory Category;
                    public FolderBrowserDialogField IfcPath;
                    public TextField IfcName;
                    public ListField<int> IfcFormat;
                    public BoolField SaveBuiltInParts;
                    public BoolField SaveReinforcement;
                    public BoolField SaveDetailingObjects;

                    public DynamicFieldSet(IfcSettingFields parent, string label, string help)
                    {
                        Category = new PropertiesCategory(parent.Category, label, help);

                        parent.Sets.Add(this);

                        IfcPath = new FolderBrowserDialogField(Category, PublishSettingsStrings.IfcPath) { Editable = true };
                        IfcName = new TextField(Category, PublishSettingsStrings.IfcName);
                        // The format choices come from MiscSettingsModel.GetIfcFormatOptions, and
                        // the stored value is the int of the chosen option. UpdateIfcSets writes 2
                        // into the first set and copies the value into later sets.
                        IfcFormat = new ListField<int>(Category, MiscSettingsStrings.IfcVersion, MiscSettingsStrings.IfcVersionHelp, MiscSettingsModel.GetIfcFormatOptions());
                        SaveBuiltInParts = new BoolField(Category, MiscSettingsStrings.SaveBuiltInParts, MiscSettingsStrings.IfcSaveBuiltInPartsHelp) { UseIndentation = true };
                        SaveReinforcement = new BoolField(Category, MiscSettingsStrings.SaveReinforcement, MiscSettingsStrings.IfcSaveReinforcementHelp) { UseIndentation = true };
                        SaveDetailingObjects = new BoolField(Category, MiscSettingsStrings.SaveDetailingObjects, MiscSettingsStrings.IfcSaveDetailingObjectsHelp) { UseIndentation = true };
                    }
                }

                public PropertiesCategory Category;

                public List<DynamicFieldSet> Sets { get; private set; }

                public NumberField Count;

                public IfcSettingFields()
                {
                    Sets = new List<DynamicFieldSet>();
                }

                public void Reset()
                {
                    foreach (DynamicFieldSet set in Sets)
                    {
                        Category.RemoveObject(set.Category);
                    }
                    Sets.Clear();
                }
            }

            /// <summary>
            /// The same repeating-group pattern as PdfSettingFields, used for HPGL sets, which are
            /// managed by UpdateHpglSets.
            /// </summary>
            public class HpglSettingFields
            {
                public class DynamicFieldSet
                {
                    public PropertiesCategory Category;
                    public FolderBrowserDialogField HpglPath;
                    public TextField HpglName;
                    public ListField<string> FileNameExtension;
                    public BoolField HpglColor;
                    public StrakonOutputDeviceField HpglOutputDeviceMono;
                    public StrakonOutputDeviceField HpglOutputDeviceColor;

                    public DynamicFieldSet(HpglSettingFields parent, string label, string help)
                    {
                        Category = new PropertiesCategory(parent.Category, label, help);

                        parent.Sets.Add(this);

                        HpglPath = new FolderBrowserDialogField(Category, PublishSettingsStrings.HpglPath, PublishSettingsStrings.HpglPathHelp) { Editable = true };
                        HpglName = new TextField(Category, PublishSettingsStrings.HpglName, PublishSettingsStrings.HpglNameHelp);
                        // The extension choices come from one '|'-separated string.
                        // GetOptionsFromText makes each piece both the label and the value, so the
                        // stored value is the extension text itself.
                        FileNameExtension = new ListField<string>(Category, PublishSettingsStrings.HpglExtension, PublishSettingsStrings.HpglExtensionHelp, GetOptionsFromText(PublishSettingsStrings.HpglExtensionOptions));
                        HpglColor = new BoolField(Category, PublishSettingsStrings.HpglColor, PublishSettingsStrings.HpglColorHelp);
                        // Both device fields always exist. UpdateModel enables exactly one per
                        // set: the mono device when HpglColor is false and the colour device when
                        // it is true.
                        HpglOutputDeviceMono = new StrakonOutputDeviceField(Category, PublishSettingsStrings.HpglDeviceMono, PublishSettingsStrings.HpglDeviceMonoHelp, StrakonOutputDevice.PublishHpglMono) { UseIndentation = true };
                        HpglOutputDeviceColor = new StrakonOutputDeviceField(Category, PublishSettingsStrings.HpglDeviceColor, PublishSettingsStrings.HpglDeviceColorHelp, StrakonOutputDevice.PublishHpglColor) { UseIndentation = true };
                    }
                }

                public PropertiesCategory Category;

                public List<DynamicFieldSet> Sets { get; private set; }

                public NumberField Count;

                public HpglSettingFields()
                {
                    Sets = new List<DynamicFieldSet>();
                }

                public void Reset()
                {
                    foreach (DynamicFieldSet set in Sets)
                    {
                        Category.RemoveObject(set.Category);
                    }
                    Sets.Clear();
                }
            }

            /// <summary>
            /// A single, non-repeating group for paper output, built at the end of
            /// InitOutputDataFields.
            /// </summary>
            public class PaperDataFields
            {
                public PropertiesCategory Category;
                public NumberField Factor;
                public NumberField Scaling;
                public BoolField Print;
                public StrakonOutputDeviceField PaperOutputDevice;
            }

            /// <summary>
            /// Assigned through RootCategory(out ...) in InitOutputDataFields. It is the only root
            /// category kept by reference, apart from ProcessData.Category.
            /// </summary>
            public PropertiesCategory Category;
            public ListField<int> Segments;
            public ListField<int> Layers;
            public BoolField Borders;
            public BoolField BorderName;
            public BoolField BorderDate;
            public BoolField BorderTime;
            public BoolField BorderUser;
            public BoolField SteelList;
            public BoolField InnerBorder;
            public BoolField OuterBorder;
            public ListField<int> WwwLine;
            /// <summary>
            /// The nested groups are created inline, so their Sets lists and member slots exist
            /// before InitOutputDataFields hands their members to the builder.
            /// </summary>
            public PdfSettingFields PdfSettings = new PdfSettingFields();
            public Pdf3DSettingFields Pdf3dSettings = new Pdf3DSettingFields();
            public PdfEpaDataFields PdfEpaData = new PdfEpaDataFields();
            public IfcSettingFields IfcSettings = new IfcSettingFields();
            public HpglSettingFields HpglSettings = new HpglSettingFields();
            public PaperDataFields PaperData = new PaperDataFields();
        }
        
        /// <summary>
        /// Groups the process-data export settings. Each subgroup gets its own subcategory in
        /// InitProcessDataFields, and the root category is kept in Category.
        /// </summary>
        public class ProcessDataFields
        {
            /// <summary>
            /// UpdateModel links these fields: FileName is enabled only when StandardFileName is
            /// off, and the AdjustPrefab* and LayerBetsy fields are enabled only when AdjustPrefab
            /// is on.
            /// </summary>
            public class PpsDataFields
            {
                public PropertiesCategory Category;
                public FolderBrowserDialogField TargetPath;
                public BoolField StandardFileName;
                public TextField FileName;
                public BoolField AdjustPrefab;
                public BoolField AdjustPrefabLength;
                public BoolField AdjustPrefabHeight;
                public BoolField AdjustPrefabWidth;
                public BoolField AdjustPrefabWeight;
                public BoolField AdjustPrefabType;
                public BoolField LayerBetsy;
            }

            public class BvbsDataFields
            {
                public PropertiesCategory Category;
                public FolderBrowserDialogField TargetPath;
                public TextField FileName;
                public TextField ProjectNumber;
                public BoolField DrawingQuantity;
            }

            public class DisDataFields
            {
                public PropertiesCategory Category;
                public FolderBrowserDialogField TargetPath;
                public TextField FileName;
                public ListField<int> FileFormat;
            }

            public class FilzDataFields
            {
                public PropertiesCategory Category;
                public FolderBrowserDialogField TargetPath;
                public TextField FileName;
            }

            public class CpiDataFields
            {
                public PropertiesCategory Category;
                public FolderBrowserDialogField TargetPath;
                public TextField FileName;
            }

            public class CpiXmlDataFields
            {
                public PropertiesCategory Category;
                public FolderBrowserDialogField TargetPath;
                public TextField FileName;
                public BoolField SaveBuiltInParts;
                public BoolField SaveReinforcement;
                public BoolField SaveDetailingObjects;
            }

            public class PxmlDataFields
            {
                public PropertiesCategory Category;
                public FolderBrowserDialogField TargetPath;
                public TextField FileName;
                public BoolField PxmlToPdf;
                public BoolField PxmlMachineAndDiameter;
                public BoolField PxmlDesignMesh;
                public ListField<int> PxmlMode;
                public BoolField PxmlCheck;
                public BoolField PxmlAutoLayerFlag;
            }

            /// <summary>
            /// Version is a free-text field that also offers the fixed list from
            /// GetUnitechnikVersions. The subcategory is enabled only when the package check in
            /// InitProcessDataFields passes.
            /// </summary>
            public class UniFlexDataFields
            {
                public PropertiesCategory Category;
                public TextWithFavoritesAndActionsField Version;
                public FolderBrowserDialogField TargetPath;
                public TextField FileName;
                public BoolField FlexBbox;
                public BoolField FlexMounpart;
                public BoolField FlexClassify;
                public BoolField FlexSlabdateGt999;
                public ListField<int> Rotation;
                public ListField<int> FillIn;
            }

            public PropertiesCategory Category;
            public PpsDataFields PpsData = new PpsDataFields();
            public BvbsDataFields BvbsData = new BvbsDataFields();
            public DisDataFields DisData = new DisDataFields();
            public FilzDataFields FilzData = new FilzDataFields();
            public CpiDataFields CpiData = new CpiDataFields();
            public CpiXmlDataFields CpiXmlData = new CpiXmlDataFields();
            public PxmlDataFields PxmlData = new PxmlDataFields();
            public UniFlexDataFields UniFlexData = new UniFlexDataFields();
        }
        
        /// <summary>
        /// Holds the steel-list options and two file-output subgroups. UpdateModel enables Norm
        /// only when CoverSheet is checked.
        /// </summary>
        public class SteelListFields
        {
            public class SteelListPdfFields
            {
                public PropertiesCategory Category;
                public FolderBrowserDialogField TargetPath;
                public TextField FileName;
            }

            public class SteelListExcelFields
            {
                public PropertiesCategory Category;
                public FolderBrowserDialogField TargetPath;
                public TextField FileName;
            }

            public PropertiesCategory Category;
            public ListField<string> FactoryHeader;
            public TextWithTextManagerFieldNew FreeText;
            public StrakonPdfSettingsField PdfSettings;
            public BoolField CoverSheet;
            public ListField<int> Norm;
            public BoolField DivideRebarSchedule;
            public BoolField RebarSchedule;
            public BoolField BendingSchedule;
            public BoolField StandardMeshSchedule;
            public BoolField SpecialMeshSchedule;
            public BoolField DesignMeshSchedule;
            public BoolField MeshSchedule;
            public BoolField DinSchedule;
            public BoolField GirderSchedule;
            public ListField<int> SupporterSchedule;
            public SteelListPdfFields SteelListPdfData = new SteelListPdfFields();
            public SteelListExcelFields SteelListExcelData = new SteelListExcelFields();
        }
        #endregion

        #region initialization
        /// <summary>
        /// Wires the dialog's toolbar. The left Open group calls LoadSettingsFrom and
        /// SettingsSaveAs, and the right group offers search.
        /// </summary>
        protected override void InitializeRootActionGroups()
        {
            RootActionsGroup1 = StandardLeftGroup(LeftGroupType.Open, LoadSettingsFrom, null, SettingsSaveAs);
            RootActionsGroup2 = StandardRightGroup(RightGroupType.Search);
        }

        /// <summary>
        /// Runs after changes to bring the dependent fields in line. It applies the enable rules,
        /// then resizes each repeating set to its Count, then sets the HPGL device enable states.
        /// The updateReason argument is not read.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            // A chained assignment. All four border-detail checkboxes take the current value of
            // Borders, so they can be edited only while Borders is checked.
            OutputData.BorderName.Enabled = OutputData.BorderDate.Enabled = OutputData.BorderTime.Enabled = OutputData.BorderUser.Enabled = OutputData.Borders.Value;

            // A custom file name can be edited only when the standard name is not used.
            ProcessData.PpsData.FileName.Enabled = !ProcessData.PpsData.StandardFileName.Value;
            // AdjustPrefab gates the five detail options and LayerBetsy. Switching it off disables
            // them but keeps their values.
            ProcessData.PpsData.AdjustPrefabLength.Enabled = ProcessData.PpsData.AdjustPrefab.Value;
            ProcessData.PpsData.AdjustPrefabHeight.Enabled = ProcessData.PpsData.AdjustPrefab.Value;
            ProcessData.PpsData.AdjustPrefabWidth.Enabled = ProcessData.PpsData.AdjustPrefab.Value;
            ProcessData.PpsData.AdjustPrefabType.Enabled = ProcessData.PpsData.AdjustPrefab.Value;
            ProcessData.PpsData.AdjustPrefabWeight.Enabled = ProcessData.PpsData.AdjustPrefab.Value;
            ProcessData.PpsData.LayerBetsy.Enabled = ProcessData.PpsData.AdjustPrefab.Value;

            // The paper output device is relevant only when printing is on.
            OutputData.PaperData.PaperOutputDevice.Enabled = OutputData.PaperData.Print.Value;
            // The cover-sheet norm can be chosen only when a cover sheet is requested.
            SteelListData.Norm.Enabled = SteelListData.CoverSheet.Value;

            // Counts how many of the four repeating groups were resized in this call. Any non-zero
            // count arms the replacement flag at the end.
            int changedSets = 0;

            // The cast truncates a fractional entry. For example, 2.7 becomes 2. When that differs
            // from Sets.Count, UpdatePdfSets also writes 2 back into Count, so the field settles
            // on the integer.
            int requestedCount = (int)OutputData.PdfSettings.Count.Value;
            if (OutputData.PdfSettings.Sets.Count != requestedCount)
            {
                // A fresh builder around this model is passed in, matching the parameter type of
                // the Update*Sets methods.
                UpdatePdfSets(new StrakonPropertiesModelBuilder(this), requestedCount);
                changedSets++;
            }

            requestedCount = (int)OutputData.Pdf3dSettings.Count.Value;
            if (OutputData.Pdf3dSettings.Sets.Count != requestedCount)
            {
                UpdatePdf3dSets(new StrakonPropertiesModelBuilder(this), requestedCount);
                changedSets++;
            }

            requestedCount = (int)OutputData.IfcSettings.Count.Value;
            if (OutputData.IfcSettings.Sets.Count != requestedCount)
            {
                UpdateIfcSets(new StrakonPropertiesModelBuilder(this), requestedCount);
                changedSets++;
            }

            requestedCount = (int)OutputData.HpglSettings.Count.Value;
            if (OutputData.HpglSettings.Sets.Count != requestedCount)
            {
                UpdateHpglSets(new StrakonPropertiesModelBuilder(this), requestedCount);
                changedSets++;
            }

            // Runs after the HPGL resize, so sets added just above also get the correct device
            // enable state.
            foreach (OutputDataFields.HpglSettingFields.DynamicFieldSet set in OutputData.HpglSettings.Sets)
            {
                set.HpglOutputDeviceMono.Enabled = !set.HpglColor.Value;
                set.HpglOutputDeviceColor.Enabled = set.HpglColor.Value;
            }

            // Signals that the set of fields changed in structure, so CreateReplacementModel hands
            // back this model once.
            if (changedSets > 0)
                _allowReturnReplacement = true;
        }
        #endregion
        
        #region field initialisierung
        /// <summary>
        /// Builds the distribution root category. RootCategory is called without out, so the root
        /// is not stored, and only the subcategory handle goes into DisList.Category.
        /// </summary>
        private void InitDistributionDataFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(PublishSettingsStrings.Distribution);
            builder.SubCategory(out DisList.Category, PublishSettingsStrings.DistributionList, PublishSettingsStrings.DistributionListHelp);
            builder.FolderBrowserDialogField(out DisList.TargetPath, PublishSettingsStrings.DisListPath, PublishSettingsStrings.DisListPathHelp).WithEditable(true);
            builder.TextField(out DisList.FileName, PublishSettingsStrings.DisListName, PublishSettingsStrings.DisListNameHelp);
            builder.StrakonAddressDataDialogField(out DisList.AddressName, PublishSettingsStrings.AddressManager, PublishSettingsStrings.AddressManagerHelp).WithEditable(true);
        }

        /// <summary>
        /// Builds the CAD-data root category and its subgroups in display order. The two subgroups
        /// whose holders are DwgData and DxfData are created only outside the student version.
        /// </summary>
        private void InitCadDataFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(PublishSettingsStrings.CadData, PublishSettingsStrings.CadDataHelp);

            builder.SubCategory(out KonData.Category, PublishSettingsStrings.Kon, PublishSettingsStrings.KonHelp);
            builder.FolderBrowserDialogField(out KonData.TargetPath, PublishSettingsStrings.KonPath, PublishSettingsStrings.KonPathHelp).WithEditable(true);
            builder.TextField(out KonData.FileName, PublishSettingsStrings.KonName, PublishSettingsStrings.KonNameHelp);
            builder.BoolField(out KonData.CopyFlexParts, PublishSettingsStrings.CopyFlexParts, PublishSettingsStrings.CopyFlexPartsHelp);

            builder.SubCategory(out SmrData.Category, PublishSettingsStrings.Smr, PublishSettingsStrings.SmrHelp);
            builder.FolderBrowserDialogField(out SmrData.TargetPath, PublishSettingsStrings.SmrPath, PublishSettingsStrings.SmrPathHelp).WithEditable(true);
            builder.TextField(out SmrData.FileName, PublishSettingsStrings.SmrName, PublishSettingsStrings.SmrNameHelp);
            builder.BoolField(out SmrData.Compact, PublishSettingsStrings.SmrCompact, PublishSettingsStrings.SmrCompactHelp);
            
            // In the student version both blocks are skipped entirely, and every member of DwgData
            // and DxfData stays null.
            if (!Strakon.IsStudentVersion())
            {
                // The subcategory is enabled only in the Premium package when the given function
                // check also passes. Its fields are still created when it is disabled, so their
                // values are still kept.
                bool enabled = Config.StrakonPackage == StrakonPackage.Premium && Strakon.IsFunctionPartOfPackage(42);
                builder.SubCategory(out DwgData.Category, PublishSettingsStrings.Dwg, PublishSettingsStrings.DwgHelp).WithEnabled(enabled);
                builder.FolderBrowserDialogField(out DwgData.TargetPath, PublishSettingsStrings.DwgPath, PublishSettingsStrings.DwgPathHelp).WithEditable(true);
                builder.TextField(out DwgData.FileName, PublishSettingsStrings.DwgName, PublishSettingsStrings.DwgNameHelp);
                builder.StrakonDwgSettingsField(out DwgData.DwgSettings, PublishSettingsStrings.DwgOptions, PublishSettingsStrings.DwgOptionsHelp);
                builder.BoolField(out DwgData.ETransmit, PublishSettingsStrings.ETransmit, PublishSettingsStrings.ETransmitHelp);

                // The same Premium rule as above, with a different function check, decides whether
                // the DXF subcategory is enabled.
                enabled = Config.StrakonPackage == StrakonPackage.Premium && Strakon.IsFunctionPartOfPackage(24);
                builder.SubCategory(out DxfData.Category, PublishSettingsStrings.Dxf, PublishSettingsStrings.DxfHelp).WithEnabled(enabled);
                builder.FolderBrowserDialogField(out DxfData.TargetPath, PublishSettingsStrings.DxfPath, PublishSettingsStrings.DxfPathHelp).WithEditable(true);
                builder.TextField(out DxfData.FileName, PublishSettingsStrings.DxfName, PublishSettingsStrings.DxfNameHelp);
                builder.StrakonDxfSettingsField(out DxfData.DxfSettings, PublishSettingsStrings.DxfOptions, PublishSettingsStrings.DxfOptionsHelp);
            }
        }

        /// <summary>
        /// Resizes OutputData.PdfSettings.Sets to pdfSetsCount. Surplus sets are removed from the
        /// end, the count is written back, and missing sets are appended, each numbered in its
        /// headline. The builder argument is not used in the body.
        /// </summary>
        private void UpdatePdfSets(StrakonPropertiesModelBuilder builder, int pdfSetsCount = 0)
        {
            // reset?
            int matchingCount = OutputData.PdfSettings.Sets.Count;
            // Example: with 4 sets and a request of 2, the loop removes index 3 and then index 2,
            // and stops when i reaches 2. The i > 0 guard keeps the index valid if the request is
            // negative, in which case every set is removed.
            if (matchingCount > pdfSetsCount)
            {
                // delete objects
                for (int i = matchingCount; i > pdfSetsCount && i > 0; i--)
                {
                    var set = OutputData.PdfSettings.Sets[i - 1];
                    // The category is detached from the parent before the set is dropped from the
                    // list, so the dialog stops showing that set's fields.
                    OutputData.PdfSettings.Category.RemoveObject(set.Category);
                    OutputData.PdfSettings.Sets.Remove(set);
                }
            }

            // Written back here so Count matches the truncated integer that UpdateModel compared
            // against Sets.Count.
            OutputData.PdfSettings.Count.Value = pdfSetsCount;

            // create new PDF Sets
            for (int i = matchingCount; i < pdfSetsCount; i++)
            {
                // Sets are numbered from 1 in their headline. The first new set is numbered one
                // higher than the last existing set, because the loop starts at the old count.
                int pdfCountInt = i + 1;
                string translatedPdfText = PublishSettingsStrings.PdfHeadline + " " + pdfCountInt;

                // new PdfSettings Set
                OutputDataFields.PdfSettingFields.DynamicFieldSet newSet = new OutputDataFields.PdfSettingFields.DynamicFieldSet(OutputData.PdfSettings, translatedPdfText, null);

                // first set -> defaults
                if (pdfCountInt == 1)
                {
                    // Defaults used only when the very first set is created, meaning the list was
                    // empty before. The placeholder text is stored as it stands.
                    string pdfName = "!1";
                    string pdfPath = "%userprofile%\\Documents\\FENSAREX\\Publish\\!60\\PDF";
                    string pdfColor = "1";

                    newSet.PdfName.Value = pdfName;
                    newSet.PdfPath.Value = pdfPath;
                    // "1" parses to 1, and Convert.ToBoolean(1) is true, so the first PDF set
                    // starts in colour.
                    newSet.PdfColor.Value = Convert.ToBoolean(Int32.Parse(pdfColor));
                }
                // subsequent sets -> take values from previous set
                else
                {
                    // The constructor has already appended newSet at index i, so i - 1 is the set
                    // just before it. With 1 existing set and a request of 3, set 2 copies set 1
                    // and set 3 copies set 2. PdfSettings is not copied.
                    OutputDataFields.PdfSettingFields.DynamicFieldSet src = OutputData.PdfSettings.Sets[i - 1];
                    newSet.PdfName.Value = src.PdfName.Value;
                    newSet.PdfPath.Value = src.PdfPath.Value;
                    newSet.PdfColor.Value = src.PdfColor.Value;
                }
            }
        }

        /// <summary>
        /// Resizes the 3D PDF sets with the same remove, write-back and append steps as
        /// UpdatePdfSets. The builder argument is not used in the body.
        /// </summary>
        private void UpdatePdf3dSets(StrakonPropertiesModelBuilder builder, int pdf3dSetsCount = 0)
        {
            // reset?
            int matchingCount = OutputData.Pdf3dSettings.Sets.Count;
            if (matchingCount > pdf3dSetsCount)
            {
                // delete objects
                for (int i = matchingCount; i > pdf3dSetsCount && i > 0; i--)
                {
                    var set = OutputData.Pdf3dSettings.Sets[i - 1];
                    OutputData.Pdf3dSettings.Category.RemoveObject(set.Category);
                    OutputData.Pdf3dSettings.Sets.Remove(set);
                }
            }

            OutputData.Pdf3dSettings.Count.Value = pdf3dSetsCount;

            // create new 3D PDF Sets
            for (int i = matchingCount; i < pdf3dSetsCount; i++)
            {
                int pdf3dCountInt = i + 1;
                string translatedPdfText = PublishSettingsStrings.Pdf3dHeadline + " " + pdf3dCountInt;

                // new Pdf3dSettings Set
                OutputDataFields.Pdf3DSettingFields.DynamicFieldSet newSet = new OutputDataFields.Pdf3DSettingFields.DynamicFieldSet(OutputData.Pdf3dSettings, translatedPdfText, null);

                // first set -> defaults
                if (pdf3dCountInt == 1)
                {
                    // The first set gets a name and a path only. SaveReinforcement keeps whatever
                    // initial value BoolField gives it.
                    string pdfName = "!1";
                    string pdfPath = "%userprofile%\\Documents\\FENSAREX\\Publish\\!60\\3D-PDF";

                    newSet.Pdf3dName.Value = pdfName;
                    newSet.Pdf3dPath.Value = pdfPath;
                }
                // subsequent sets -> take values from previous set
                else
                {
                    // Unlike the first set, later sets also copy SaveReinforcement from the set
                    // before them.
                    OutputDataFields.Pdf3DSettingFields.DynamicFieldSet src = OutputData.Pdf3dSettings.Sets[i - 1];
                    newSet.Pdf3dName.Value = src.Pdf3dName.Value;
                    newSet.Pdf3dPath.Value = src.Pdf3dPath.Value;
                    newSet.SaveReinforcement.Value = src.SaveReinforcement.Value;
                }
            }
        }

        /// <summary>
        /// Resizes the IFC sets with the same remove, write-back and append steps as UpdatePdfSets.
        /// The builder argument is not used in the body.
        /// </summary>
        private void UpdateIfcSets(StrakonPropertiesModelBuilder builder, int ifcSetsCount = 0)
        {
            // reset?
            int matchingCount = OutputData.IfcSettings.Sets.Count;
            if (matchingCount > ifcSetsCount)
            {
                // delete objects
                for (int i = matchingCount; i > ifcSetsCount && i > 0; i--)
                {
                    var set = OutputData.IfcSettings.Sets[i - 1];
                    OutputData.IfcSettings.Category.RemoveObject(set.Category);
                    OutputData.IfcSettings.Sets.Remove(set);
                }
            }

            OutputData.IfcSettings.Count.Value = ifcSetsCount;

            // create new IFC Sets
            for (int i = matchingCount; i < ifcSetsCount; i++)
            {
                int ifcCountInt = i + 1;
                string translatedIfcText = PublishSettingsStrings.IfcHeadline + " " + ifcCountInt;

                // new IfcSettings Set
                OutputDataFields.IfcSettingFields.DynamicFieldSet newSet = new OutputDataFields.IfcSettingFields.DynamicFieldSet(OutputData.IfcSettings, translatedIfcText, null);

                // first set -> defaults
                if (ifcCountInt == 1)
                {
                    string pdfName = "!1";
                    string pdfPath = "%userprofile%\\Documents\\FENSAREX\\Publish\\!60\\IFC";

                    newSet.IfcName.Value = pdfName;
                    newSet.IfcPath.Value = pdfPath;
                    // The first set's format is the option whose value is 2 in
                    // GetIfcFormatOptions. The three save flags are not set for the first set.
                    newSet.IfcFormat.Value = 2;
                }
                // subsequent sets -> take values from previous set
                else
                {
                    // Later sets copy all six fields from the set before them, including the
                    // format and the three save flags.
                    OutputDataFields.IfcSettingFields.DynamicFieldSet src = OutputData.IfcSettings.Sets[i - 1];
                    newSet.IfcName.Value = src.IfcName.Value;
                    newSet.IfcPath.Value = src.IfcPath.Value;
                    newSet.IfcFormat.Value = src.IfcFormat.Value;
                    newSet.SaveBuiltInParts.Value = src.SaveBuiltInParts.Value;
                    newSet.SaveReinforcement.Value = src.SaveReinforcement.Value;
                    newSet.SaveDetailingObjects.Value = src.SaveDetailingObjects.Value;
                }
            }
        }

        /// <summary>
        /// Resizes the HPGL sets with the same remove, write-back and append steps as
        /// UpdatePdfSets. The builder argument is not used in the body.
        /// </summary>
        private void UpdateHpglSets(StrakonPropertiesModelBuilder builder, int hpglSetsCount = 0)
        {
            // reset?
            int matchingCount = OutputData.HpglSettings.Sets.Count;
            if (matchingCount > hpglSetsCount)
            {
                // delete objects
                for (int i = matchingCount; i > hpglSetsCount && i > 0; i--)
                {
                    var set = OutputData.HpglSettings.Sets[i - 1];
                    OutputData.HpglSettings.Category.RemoveObject(set.Category);
                    OutputData.HpglSettings.Sets.Remove(set);
                }
            }

            OutputData.HpglSettings.Count.Value = hpglSetsCount;

            // create new HPGL Sets
            for (int i = matchingCount; i < hpglSetsCount; i++)
            {
                int hpglCountInt = i + 1;
                string translatedHpglText = PublishSettingsStrings.HpglHeadline + " " + hpglCountInt;

                // new HpglSettings Set
                OutputDataFields.HpglSettingFields.DynamicFieldSet newSet = new OutputDataFields.HpglSettingFields.DynamicFieldSet(OutputData.HpglSettings, translatedHpglText, null);

                // first set -> defaults
                if (hpglCountInt == 1)
                {
                    string pdfName = "!1";
                    string pdfPath = "%userprofile%\\Documents\\FENSAREX\\Publish\\!60\\HPGL";
                    // The extension default is assigned as a value of FileNameExtension, whose
                    // options are the pieces of PublishSettingsStrings.HpglExtensionOptions.
                    string hpglExtension = "hpgl";
                    string hpglColor = "1";

                    newSet.HpglName.Value = pdfName;
                    newSet.HpglPath.Value = pdfPath;
                    newSet.FileNameExtension.Value = hpglExtension;
                    // As in the PDF case, "1" parses to 1, which converts to true, so the first
                    // HPGL set starts in colour. UpdateModel then enables only its colour device.
                    newSet.HpglColor.Value = Convert.ToBoolean(Int32.Parse(hpglColor));
                }
                // subsequent sets -> take values from previous set
                else
                {
                    // Later sets copy the name, path, extension and colour flag. The two
                    // output-device fields are not copied.
                    OutputDataFields.HpglSettingFields.DynamicFieldSet src = OutputData.HpglSettings.Sets[i - 1];
                    newSet.HpglName.Value = src.HpglName.Value;
                    newSet.HpglPath.Value = src.HpglPath.Value;
                    newSet.FileNameExtension.Value = src.FileNameExtension.Value;
                    newSet.HpglColor.Value = src.HpglColor.Value;
                }
            }
        }

        /// <summary>
        /// Builds the output-data root category, its fixed options, the four repeating groups with
        /// their Count fields, the single PDF group, and the paper group, in that order.
        /// </summary>
        private void InitOutputDataFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(out OutputData.Category, PublishSettingsStrings.OutputData, PublishSettingsStrings.OutputDataHelp);
            // For the segment and layer lists the option labels appear in reverse order of the
            // source string, while their values still count up from 0 (see
            // GetOptionsFromStringReverse).
            builder.ListField(out OutputData.Segments, PublishSettingsStrings.OutputSegments, PublishSettingsStrings.OutputSegmentsHelp, GetOptionsFromStringReverse(PublishSettingsStrings.OutputSegmentOptions));
            builder.ListField(out OutputData.Layers, PublishSettingsStrings.OutputLayer, PublishSettingsStrings.OutputLayerHelp, GetOptionsFromStringReverse(PublishSettingsStrings.OutputLayerOptions));
            builder.BoolField(out OutputData.Borders, PublishSettingsStrings.BorderText, PublishSettingsStrings.BorderTextHelp);
            builder.BoolField(out OutputData.BorderName, PublishSettingsStrings.BorderName, PublishSettingsStrings.BorderNameHelp).WithIndentation(true);
            builder.BoolField(out OutputData.BorderDate, PublishSettingsStrings.BorderDate, PublishSettingsStrings.BorderDateHelp).WithIndentation(true);
            builder.BoolField(out OutputData.BorderTime, PublishSettingsStrings.BorderTime, PublishSettingsStrings.BorderTimeHelp).WithIndentation(true);
            builder.BoolField(out OutputData.BorderUser, PublishSettingsStrings.BorderUser, PublishSettingsStrings.BorderUserHelp).WithIndentation(true);
            builder.BoolField(out OutputData.SteelList, PublishSettingsStrings.OutputSteelList, PublishSettingsStrings.OutputSteelListHelp);
            builder.BoolField(out OutputData.InnerBorder, PublishSettingsStrings.InnerBorder, PublishSettingsStrings.InnerBorderHelp);
            builder.BoolField(out OutputData.OuterBorder, PublishSettingsStrings.OuterBorder, PublishSettingsStrings.OuterBorderHelp);
            builder.ListField(out OutputData.WwwLine, PublishSettingsStrings.WwwLine, PublishSettingsStrings.WwwLineHelp, GetOptionsFromString(PublishSettingsStrings.WwwLineOptions));

            bool enabled = Config.StrakonPackage == StrakonPackage.Premium && Strakon.IsFunctionPartOfPackage(108);
            builder.SubCategory(out OutputData.PdfSettings.Category, PublishSettingsStrings.PdfHeadline, PublishSettingsStrings.PdfHeadlineHelp).WithEnabled(enabled);
            // Count must exist before UpdatePdfSets runs, because that method writes Count.Value.
            builder.NumberField(out OutputData.PdfSettings.Count, PublishSettingsStrings.PaperFactor, PublishSettingsStrings.PdfFactorHelp);

            // With the default count of 0 and an empty list, this creates no sets and only writes
            // 0 into Count. Sets appear later, when a loaded or edited Count makes UpdateModel
            // find a mismatch.
            UpdatePdfSets(builder);

            enabled = Config.StrakonPackage == StrakonPackage.Premium && Strakon.IsFunctionPartOfPackage(108);
            // No set-building call follows for 3D PDF or IFC. Their Count fields exist, but their
            // Sets lists stay empty until UpdateModel resizes them.
            builder.SubCategory(out OutputData.Pdf3dSettings.Category, PublishSettingsStrings.Pdf3dHeadline, PublishSettingsStrings.Pdf3dHeadlineHelp).WithEnabled(enabled);
            builder.NumberField(out OutputData.Pdf3dSettings.Count, PublishSettingsStrings.PaperFactor, PublishSettingsStrings.Pdf3dFactorHelp);

            enabled = Config.StrakonPackage == StrakonPackage.Premium && Strakon.IsFunctionPartOfPackage(108);
            builder.SubCategory(out OutputData.PdfEpaData.Category, PublishSettingsStrings.PdfEpaHeadline, PublishSettingsStrings.PdfEpaHeadlineHelp).WithEnabled(enabled);
            builder.FolderBrowserDialogField(out OutputData.PdfEpaData.TargetPath, PublishSettingsStrings.PdfPath, PublishSettingsStrings.PdfPathHelp).WithEditable(true);
            builder.TextField(out OutputData.PdfEpaData.FileName, PublishSettingsStrings.PdfName, PublishSettingsStrings.PdfNameHelp);
            builder.BoolField(out OutputData.PdfEpaData.Color, PublishSettingsStrings.PdfColor, PublishSettingsStrings.PdfColorHelp);
            builder.StrakonPdfSettingsField(out OutputData.PdfEpaData.PdfSettings, PublishSettingsStrings.PdfSettings, PublishSettingsStrings.PdfSettingsHelp);
            builder.BoolField(out OutputData.PdfEpaData.PDF_InEineDatei, PublishSettingsStrings.PDF_InEineDatei, PublishSettingsStrings.PDF_InEineDateiHelp);

            // IFC is enabled on the Premium package alone, with no function check.
            enabled = Config.StrakonPackage == StrakonPackage.Premium;
            builder.SubCategory(out OutputData.IfcSettings.Category, PublishSettingsStrings.IfcHeadline, PublishSettingsStrings.IfcHeadlineHelp).WithEnabled(enabled);
            builder.NumberField(out OutputData.IfcSettings.Count, PublishSettingsStrings.PaperFactor, PublishSettingsStrings.IfcFactorHelp);

            // The HPGL subcategory gets no WithEnabled call.
            builder.SubCategory(out OutputData.HpglSettings.Category, PublishSettingsStrings.HpglHeadline, PublishSettingsStrings.HpglHeadlineHelp);
            builder.NumberField(out OutputData.HpglSettings.Count, PublishSettingsStrings.PaperFactor, PublishSettingsStrings.HpglFactorHelp);

            UpdateHpglSets(builder);

            builder.SubCategory(out OutputData.PaperData.Category, PublishSettingsStrings.Paper, PublishSettingsStrings.PaperHelp);
            // A whole number from 0 to 999, stepped by 1.
            builder.NumberField(out OutputData.PaperData.Factor, PublishSettingsStrings.PaperFactor, PublishSettingsStrings.PaperFactorHelp).WithIncrement(1.0).WithRange(0.0, 999.0).WithDecimalPlaces(0);
            // Limited to 0.01 through 1.0, shown with three decimal places.
            builder.NumberField(out OutputData.PaperData.Scaling, PublishSettingsStrings.Scaling, PublishSettingsStrings.ScalingHelp).WithRange(0.01, 1.0).WithDecimalPlaces(3);
            builder.BoolField(out OutputData.PaperData.Print, PublishSettingsStrings.PaperPrint, PublishSettingsStrings.PaperPrintHelp);
            // Indented under Print. UpdateModel enables it only while Print is checked.
            builder.StrakonOutputDeviceField(out OutputData.PaperData.PaperOutputDevice, PublishSettingsStrings.PaperDevice, PublishSettingsStrings.PaperDeviceHelp, StrakonOutputDevice.PublishPaper).WithIndentation(true);
        }

        /// <summary>
        /// Builds the steel-list root category and its two file subgroups. The header choices
        /// depend on the files found on disk when the model is created.
        /// </summary>
        private void InitSteelListDataFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(PublishSettingsStrings.SteelList, PublishSettingsStrings.SteelListHelp);
            // GetFactoryHeaders can return an empty list if the system path or its directory is
            // missing. The field is created either way.
            builder.ListField(out SteelListData.FactoryHeader, PublishSettingsStrings.FactoryHeader, PublishSettingsStrings.FactoryHeaderHelp, GetFactoryHeaders());
            builder.TextWithTextManagerFieldNew(out SteelListData.FreeText, PublishSettingsStrings.SteelFreeText, PublishSettingsStrings.SteelFreeTextHelp).WithEditable(true);
            builder.BoolField(out SteelListData.CoverSheet, PublishSettingsStrings.CoverSheet, PublishSettingsStrings.CoverSheetHelp);
            // The cover-sheet norms are numbered from 0 in the order of the '|'-separated source
            // string.
            builder.ListField(out SteelListData.Norm, PublishSettingsStrings.SteelCoverNorm, PublishSettingsStrings.SteelCoverNormHelp, GetOptionsFromString(PublishSettingsStrings.CoverSheets)).WithIndentation(true);
            builder.BoolField(out SteelListData.RebarSchedule, PublishSettingsStrings.RebarSchedule, PublishSettingsStrings.RebarScheduleHelp);
            builder.BoolField(out SteelListData.BendingSchedule, PublishSettingsStrings.BendingSchedule, PublishSettingsStrings.BendingScheduleHelp);
            builder.BoolField(out SteelListData.StandardMeshSchedule, PublishSettingsStrings.StandardMeshSchedule, PublishSettingsStrings.StandardMeshScheduleHelp);
            builder.BoolField(out SteelListData.SpecialMeshSchedule, PublishSettingsStrings.SpecialMeshSchedule, PublishSettingsStrings.SpecialMeshScheduleHelp);
            builder.BoolField(out SteelListData.DesignMeshSchedule, PublishSettingsStrings.DesignMeshSchedule, PublishSettingsStrings.DesignMeshScheduleHelp);
            builder.BoolField(out SteelListData.MeshSchedule, PublishSettingsStrings.MeshSchedule, PublishSettingsStrings.MeshScheduleHelp);
            builder.BoolField(out SteelListData.DinSchedule, PublishSettingsStrings.DinSchedule, PublishSettingsStrings.DinScheduleHelp);
            builder.BoolField(out SteelListData.GirderSchedule, PublishSettingsStrings.GirderSchedule, PublishSettingsStrings.GirderScheduleHelp);
            builder.ListField(out SteelListData.SupporterSchedule, PublishSettingsStrings.SupporterSchedule, PublishSettingsStrings.SupporterScheduleHelp, GetOptionsFromString(PublishSettingsStrings.SupporterScheduleList));
            builder.SubCategory(out SteelListData.SteelListPdfData.Category, PublishSettingsStrings.SteelPdfHeadline, PublishSettingsStrings.SteelPdfHeadlineHelp);
            builder.FolderBrowserDialogField(out SteelListData.SteelListPdfData.TargetPath, PublishSettingsStrings.SteelPdfPath, PublishSettingsStrings.SteelPdfPathHelp).WithEditable(true);
            builder.TextField(out SteelListData.SteelListPdfData.FileName, PublishSettingsStrings.SteelPdfName, PublishSettingsStrings.SteelPdfNameHelp);
            builder.SubCategory(out SteelListData.SteelListExcelData.Category, PublishSettingsStrings.ExcelHeadline, PublishSettingsStrings.ExcelHeadlineHelp);
            builder.FolderBrowserDialogField(out SteelListData.SteelListExcelData.TargetPath, PublishSettingsStrings.SteelPdfPath, PublishSettingsStrings.SteelExcelPathHelp).WithEditable(true);
            builder.TextField(out SteelListData.SteelListExcelData.FileName, PublishSettingsStrings.SteelPdfName, PublishSettingsStrings.SteelExcelNameHelp);
        }

        /// <summary>
        /// Builds the process-data root category and its subgroups in display order. Some
        /// subcategories are enabled only when a function-package check passes, and one file name
        /// is fixed.
        /// </summary>
        private void InitProcessDataFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(out ProcessData.Category, PublishSettingsStrings.ProcessDataHeadline, PublishSettingsStrings.ProcessDataHeadlineHelp);

            builder.SubCategory(out ProcessData.PpsData.Category, PublishSettingsStrings.PpsHeadline, PublishSettingsStrings.PpsHeadlineHelp);
            builder.FolderBrowserDialogField(out ProcessData.PpsData.TargetPath, PublishSettingsStrings.PpsPath, PublishSettingsStrings.PpsPathHelp).WithEditable(true);
            // Drives the FileName field below: UpdateModel enables FileName only while this is
            // unchecked.
            builder.BoolField(out ProcessData.PpsData.StandardFileName, PublishSettingsStrings.PpsFile, PublishSettingsStrings.PpsFileHelp);
            builder.TextField(out ProcessData.PpsData.FileName, PublishSettingsStrings.PpsName, PublishSettingsStrings.PpsNameHelp).WithIndentation(true);
            builder.BoolField(out ProcessData.PpsData.AdjustPrefab, PublishSettingsStrings.PpsAdjustPrefab, PublishSettingsStrings.PpsAdjustPrefabHelp);
            builder.BoolField(out ProcessData.PpsData.AdjustPrefabLength, PublishSettingsStrings.PpsAdjustPrefabLength, PublishSettingsStrings.PpsAdjustPrefabLengthHelp).WithIndentation(true);
            builder.BoolField(out ProcessData.PpsData.AdjustPrefabHeight, PublishSettingsStrings.PpsAdjustPrefabHeight, PublishSettingsStrings.PpsAdjustPrefabHeightHelp).WithIndentation(true);
            builder.BoolField(out ProcessData.PpsData.AdjustPrefabWidth, PublishSettingsStrings.PpsAdjustPrefabWidth, PublishSettingsStrings.PpsAdjustPrefabWidthHelp).WithIndentation(true);
            builder.BoolField(out ProcessData.PpsData.AdjustPrefabWeight, PublishSettingsStrings.PpsAdjustPrefabWeight, PublishSettingsStrings.PpsAdjustPrefabWeightHelp).WithIndentation(true);
            builder.BoolField(out ProcessData.PpsData.AdjustPrefabType, PublishSettingsStrings.PpsAdjustPrefabType, PublishSettingsStrings.PpsAdjustPrefabTypeHelp).WithIndentation(true);
            builder.BoolField(out ProcessData.PpsData.LayerBetsy, PublishSettingsStrings.PpsLayerBetsy, PublishSettingsStrings.PpsLayerBetsyHelp);

            builder.SubCategory(out ProcessData.BvbsData.Category, PublishSettingsStrings.BvbsHeadline, PublishSettingsStrings.BvbsHeadlineHelp);
            builder.FolderBrowserDialogField(out ProcessData.BvbsData.TargetPath, PublishSettingsStrings.BvbsPath, PublishSettingsStrings.BvbsPathHelp).WithEditable(true);
            builder.TextField(out ProcessData.BvbsData.FileName, PublishSettingsStrings.BvbsName, PublishSettingsStrings.BvbsNameHelp);
            builder.TextField(out ProcessData.BvbsData.ProjectNumber, PublishSettingsStrings.BvbsProjectNumber);
            builder.BoolField(out ProcessData.BvbsData.DrawingQuantity, PublishSettingsStrings.BvbsDrawingQuantity, PublishSettingsStrings.BvbsDrawingQuantityHelp);

            // This check does not depend on the Premium package, unlike the CAD and PDF checks.
            bool enabled = Strakon.IsFunctionPartOfPackage(110);
            builder.SubCategory(out ProcessData.DisData.Category, PublishSettingsStrings.DisHeadline, PublishSettingsStrings.DisHeadlineHelp).WithEnabled(enabled);
            builder.FolderBrowserDialogField(out ProcessData.DisData.TargetPath, PublishSettingsStrings.DisPath, PublishSettingsStrings.DisPathHelp).WithEditable(true);
            builder.TextField(out ProcessData.DisData.FileName, PublishSettingsStrings.DisName, PublishSettingsStrings.DisNameHelp);
            builder.ListField(out ProcessData.DisData.FileFormat, PublishSettingsStrings.DisFormat, PublishSettingsStrings.DisFormatHelp, GetOptionsFromString(PublishSettingsStrings.DisFormatOptions));

            builder.SubCategory(out ProcessData.FilzData.Category, PublishSettingsStrings.FilzHeadline, PublishSettingsStrings.FilzHeadlineHelp);
            builder.FolderBrowserDialogField(out ProcessData.FilzData.TargetPath, PublishSettingsStrings.FilzPath, PublishSettingsStrings.FilzPathHelp).WithEditable(true);
            builder.TextField(out ProcessData.FilzData.FileName, PublishSettingsStrings.FilzName, PublishSettingsStrings.FilzNameHelp);

            enabled = Strakon.IsFunctionPartOfPackage(110);
            builder.SubCategory(out ProcessData.CpiData.Category, PublishSettingsStrings.CpiHeadline, PublishSettingsStrings.CpiHeadlineHelp).WithEnabled(enabled);
            builder.FolderBrowserDialogField(out ProcessData.CpiData.TargetPath, PublishSettingsStrings.CpiPath, PublishSettingsStrings.CpiPathHelp).WithEditable(true);
            builder.TextField(out ProcessData.CpiData.FileName, PublishSettingsStrings.CpiName, PublishSettingsStrings.CpiNameHelp);
            // Set right after the builder creates the field, so the field shows this fixed value.
            // Because it is disabled and UpdateModel never enables it, the user cannot edit it.
            ProcessData.CpiData.FileName.Value = "!1.cpi";
            ProcessData.CpiData.FileName.Enabled = false;

            builder.SubCategory(out ProcessData.CpiXmlData.Category, PublishSettingsStrings.CpiXmlHeadline, PublishSettingsStrings.CpiXmlHeadlineHelp);
            builder.FolderBrowserDialogField(out ProcessData.CpiXmlData.TargetPath, PublishSettingsStrings.CpiXmlPath, PublishSettingsStrings.CpiXmlPathHelp).WithEditable(true);
            builder.TextField(out ProcessData.CpiXmlData.FileName, PublishSettingsStrings.CpiXmlName, PublishSettingsStrings.CpiXmlNameHelp);
            builder.BoolField(out ProcessData.CpiXmlData.SaveBuiltInParts, MiscSettingsStrings.SaveBuiltInParts, PublishSettingsStrings.CpiXmlSaveBuiltInPartsHelp).WithIndentation(true);
            builder.BoolField(out ProcessData.CpiXmlData.SaveReinforcement, MiscSettingsStrings.SaveReinforcement, PublishSettingsStrings.CpiXmlSaveReinforcementHelp).WithIndentation(true);
            builder.BoolField(out ProcessData.CpiXmlData.SaveDetailingObjects, MiscSettingsStrings.SaveDetailingObjects, PublishSettingsStrings.CpiXmlSaveDetailingObjectsHelp).WithIndentation(true);

            builder.SubCategory(out ProcessData.PxmlData.Category, PublishSettingsStrings.PxmlHeadline, PublishSettingsStrings.PxmlHeadlineHelp);
            builder.FolderBrowserDialogField(out ProcessData.PxmlData.TargetPath, PublishSettingsStrings.PxmlPath, PublishSettingsStrings.PxmlPathHelp).WithEditable(true);
            builder.TextField(out ProcessData.PxmlData.FileName, PublishSettingsStrings.PxmlName, PublishSettingsStrings.PxmlNameHelp);
            builder.BoolField(out ProcessData.PxmlData.PxmlCheck, PublishSettingsStrings.PxmlCheck, PublishSettingsStrings.PxmlCheckHelp);
            builder.BoolField(out ProcessData.PxmlData.PxmlToPdf, PublishSettingsStrings.PxmlToPdf, PublishSettingsStrings.PxmlToPdfHelp);
            builder.BoolField(out ProcessData.PxmlData.PxmlMachineAndDiameter, PublishSettingsStrings.PxmlMachineAndDiameter, PublishSettingsStrings.PxmlMachineAndDiameterHelp);
            builder.BoolField(out ProcessData.PxmlData.PxmlDesignMesh, PublishSettingsStrings.PxmlDesignMesh, PublishSettingsStrings.PxmlDesignMeshHelp);
            builder.ListField(out ProcessData.PxmlData.PxmlMode, PublishSettingsStrings.PxmlMode, PublishSettingsStrings.PxmlModeHelp, GetPxmlMode());
            builder.BoolField(out ProcessData.PxmlData.PxmlAutoLayerFlag, PublishSettingsStrings.PxmlAutoLayerFlag, PublishSettingsStrings.PxmlAutoLayerFlagHelp);

            enabled = Strakon.IsFunctionPartOfPackage(145);
            builder.SubCategory(out ProcessData.UniFlexData.Category, PublishSettingsStrings.UniFlexHeadline, PublishSettingsStrings.UniFlexHeadlineHelp).WithEnabled(enabled);
            // Passes a one-element ActionDescriptor array whose only element is null by default,
            // together with the fixed version list as favourites.
            builder.TextWithFavoritesAndActionsField(out ProcessData.UniFlexData.Version, PublishSettingsStrings.Version, PublishSettingsStrings.VersionHelp, new ActionDescriptor[1], GetUnitechnikVersions());

            builder.FolderBrowserDialogField(out ProcessData.UniFlexData.TargetPath, PublishSettingsStrings.UniFlexPath, PublishSettingsStrings.UniFlexPathHelp).WithEditable(true);
            builder.TextField(out ProcessData.UniFlexData.FileName, PublishSettingsStrings.UniFlexName, PublishSettingsStrings.UniFlexNameHelp);
            builder.BoolField(out ProcessData.UniFlexData.FlexBbox, PublishSettingsStrings.FlexBbox, PublishSettingsStrings.FlexBboxHelp);
            builder.BoolField(out ProcessData.UniFlexData.FlexSlabdateGt999, PublishSettingsStrings.FlexSlabdateGt999, PublishSettingsStrings.FlexSlabdateGt999Help);
            builder.BoolField(out ProcessData.UniFlexData.FlexMounpart, PublishSettingsStrings.FlexMounpart, PublishSettingsStrings.FlexMounpartHelp);
            builder.BoolField(out ProcessData.UniFlexData.FlexClassify, PublishSettingsStrings.FlexClassify, PublishSettingsStrings.FlexClassifyHelp);
            builder.ListField(out ProcessData.UniFlexData.FillIn, PublishSettingsStrings.FillIn, PublishSettingsStrings.FillInHelp, GetFillIn());
            builder.ListField(out ProcessData.UniFlexData.Rotation, PublishSettingsStrings.Rotation, PublishSettingsStrings.RotationHelp, GetRotation());
        }

        /// <summary>
        /// Builds all five root categories in order: distribution, CAD data, steel list, output
        /// data, process data. One builder is shared so every field is attached to this model.
        /// </summary>
        private void InitFields()
        {
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
            
            InitDistributionDataFields(builder);
            InitCadDataFields(builder);
            InitSteelListDataFields(builder);
            InitOutputDataFields(builder);
            InitProcessDataFields(builder);
        }
        #endregion

        #region helpers
        /// <summary>
        /// Cuts the text from the last dot onward and reports whether anything was cut. "a.b.c"
        /// becomes "a.b", and ".x" becomes an empty string. A null Value makes Contains throw a
        /// NullReferenceException.
        /// </summary>
        private static bool DeleteFilenameExtensions(ref TextField fileName)
        {
            if (fileName.Value.Contains("."))
            {
                string value = fileName.Value;
                fileName.Value = value.Substring(0, value.LastIndexOf('.'));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Lists the names of the *.fko files in the system directory that Strakon reports for
        /// "fikoda.dat". Each option uses the file name without that extension as both label and
        /// value.
        /// </summary>
        private static ListFieldOptions<string> GetFactoryHeaders()
        {
            ListFieldOptions<string> options = new ListFieldOptions<string>();
            string path;

            // A failed lookup or an empty path gives an empty option list rather than an error.
            if (!Strakon.GetSystemPath(false, "fikoda.dat", null, out path) || path.Length == 0)
                return options;

            DirectoryInfo dir = new DirectoryInfo(path);

            if (!dir.Exists)
                return options;

            foreach (FileInfo file in dir.GetFiles("*.fko"))
            {
                // Replace removes every occurrence of ".fko" in the name, not only the trailing
                // one.
                string name = file.Name.Replace(".fko", "");

                options.Add(name, null, name);
            }

            return options;
        }

        /// <summary>
        /// Splits on '|' and keeps empty entries: "a||b" gives three elements, and an empty string
        /// gives one empty element.
        /// </summary>
        private static string[] OptionSplitter(string option)
        {
            return option.Split(new char[] { '|' });
        }

        /// <summary>
        /// Values follow the text order from 0. "A|B|C" gives A=0, B=1, C=2.
        /// </summary>
        private static ListFieldOptions<int> GetOptionsFromString(string text)
        {
            ListFieldOptions<int> options = new ListFieldOptions<int>();
            string[] elements = OptionSplitter(text);

            for (int i = 0; i < elements.Length; i++)
            {
                options.Add(elements[i], null, i);
            }
            return options;
        }

        /// <summary>
        /// Labels are reversed while values still count up: "A|B|C" gives C=0, B=1, A=2. The stored
        /// value is therefore the position in the reversed list.
        /// </summary>
        private static ListFieldOptions<int> GetOptionsFromStringReverse(string text)
        {
            ListFieldOptions<int> options = new ListFieldOptions<int>();
            string[] elements = OptionSplitter(text);

            for (int i = 0; i < elements.Length; i++)
            {
                options.Add(elements[elements.Length - i - 1], null, i);
            }
            return options;
        }

        /// <summary>
        /// Uses each piece both as label and as value, so the field stores the text itself. "a|b"
        /// gives the options a and b.
        /// </summary>
        private static ListFieldOptions<string> GetOptionsFromText(string text)
        {
            ListFieldOptions<string> options = new ListFieldOptions<string>();
            string[] elements = OptionSplitter(text);

            for (int i = 0; i < elements.Length; i++)
            {
                options.Add(elements[i], null, elements[i]);
            }
            return options;
        }

        /// <summary>
        /// A fixed list whose values run from 0 to 7 in display order, with the Request entry first
        /// at 0.
        /// </summary>
        private static ListFieldOptions<int> GetFillIn()
        {
            return new ListFieldOptions<int>
            {
                { PublishSettingsStrings.Request, null, 0 },
                { PublishSettingsStrings.Top, null, 1 },
                { PublishSettingsStrings.Bottom, null, 2 },
                { PublishSettingsStrings.Front, null, 3 },
                { PublishSettingsStrings.Back, null, 4 },
                { PublishSettingsStrings.Left, null, 5 },
                { PublishSettingsStrings.Right, null, 6 },
                { PublishSettingsStrings.Cube, null, 7 }
            };
        }

        /// <summary>
        /// The values are not the angles. Request maps to -1, 0° to 0, 90° to 1, and -90° to 2.
        /// </summary>
        private static ListFieldOptions<int> GetRotation()
        {
            return new ListFieldOptions<int>
            {
                { PublishSettingsStrings.Request, null, -1 },
                { "0°", null, 0 },
                { "90°", null, 1 },
                { "-90°", null, 2 }
            };
        }

        /// <summary>
        /// The favourites for the version text field. Each label and value are the same string, in
        /// the order shown.
        /// </summary>
        public static ListFieldOptions<string> GetUnitechnikVersions()
        {
            var options = new ListFieldOptions<string>();

            options.Add(new ListFieldOption<string>("3.2", null, "3.2"));
            options.Add(new ListFieldOption<string>("3.3", null, "3.3"));
            options.Add(new ListFieldOption<string>("4", null, "4"));
            options.Add(new ListFieldOption<string>("5", null, "5"));
            options.Add(new ListFieldOption<string>("5.1", null, "5.1"));
            options.Add(new ListFieldOption<string>("5.2", null, "5.2"));
            options.Add(new ListFieldOption<string>("6", null, "6"));

            return options;
        }

        /// <summary>
        /// Listed in descending value order, 2, 1, 0, so the first entry shown has the highest
        /// value. Reordering the entries does not change the stored values.
        /// </summary>
        private ListFieldOptions<int> GetPxmlMode()
        {
            return new ListFieldOptions<int>
            {
                { PublishSettingsStrings.PxmlOnlySpecialMeshes, null, 2 },
                { PublishSettingsStrings.PxmlOnlyMeshes, null, 1 },
                { PublishSettingsStrings.PxmlAllBew, null, 0 }
            };
        }

        /// <summary>
        /// Builds a typed delegate for a property getter. GetGetMethod(true) also finds a
        /// non-public getter. If the property does not exist, GetProperty returns null and the next
        /// line throws. CreateDelegate with no target throws for an instance property or a return
        /// type that does not match T.
        /// </summary>
        private static Func<T> GetPropertyGetter<T>(Type type, string propertyName)
        {
            var property = type.GetProperty(propertyName);
            var getterMethod = property.GetGetMethod(true);
            var delegateType = typeof(Func<T>);
            return (Func<T>)Delegate.CreateDelegate(delegateType, getterMethod);
        }

        /// <summary>
        /// One-shot: returns this model and clears the flag on the first call after the flag was
        /// set, and returns null on every other call.
        /// </summary>
        public override PropertiesModel CreateReplacementModel()
        {
            if (_allowReturnReplacement)
            {
                _allowReturnReplacement = false;
                return this;
            }

            return null;
        }
        #endregion
    }
}
