/*
 * Edits a property template made of two definition lists, one per PropertiesDefinitionControl,
 * both backed by one property pool read from Strakon. Load, Save and Save As move data between
 * each control's definition rows and its PropertyContainer, and read or write .spt files through
 * the Dialogs service. The current file name sits behind the TemplateFileName property, whose
 * setter soft-locks a newly chosen file, soft-unlocks the previous one, and takes the new value
 * only when those calls return false. Both controls call back into this dialog to make names
 * unique across both lists, to share abbreviation updates and to fetch candidate properties by
 * type.
 */
namespace Fensarex.StrakonDialogs
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    using Fensarex.DialogsBase;
    using Fensarex.StrakonDialogs.Controls;
    using Fensarex.Editor;
    using static Fensarex.StrakonInterfaces.Services;
    using Fensarex.StrakonUtil;

    public partial class PropertiesTemplateDefinitionDialog : Dialog
    {

        /// <summary>
        /// Holds the template file currently tied to the dialog. It is null until the constructor
        /// assigns an empty string, and it is written only through the TemplateFileName setter.
        /// </summary>
        private string _templateFileName;

        /// <summary>
        /// InitializeComponent must run first because every later step uses the controls it
        /// creates.
        /// </summary>
        public PropertiesTemplateDefinitionDialog(PropertyMetadataProvider metadataProvider)
        {
            InitializeComponent();
            LayoutMainControl(this._mainPanel);

            SetColumns();
            this.Text = PropertiesDefinitionStrings.TemplateTitle;
            InitPoolAndContainers();

            SetToolTip(_loadTemplateButton, Strings.Open + " ...");
            SetToolTip(_saveTemplateButton, Strings.Save);
            SetToolTip(_saveTemplateAsButton, Strings.SaveAs + " ...");

            // With the field still null, this takes the setter's first branch, which stores the
            // empty string without calling SoftLock or SoftUnlock.
            TemplateFileName = string.Empty;

            // Both controls get the same delegate, so a name is checked against the definitions of
            // both lists, not just its own.
            _userFlexDataCtrl.MakeUniqueStringDelegate = MakeUniqueString;
            _userInstanceDataCtrl.MakeUniqueStringDelegate = MakeUniqueString;
            _userFlexDataCtrl.MetadataProvider = metadataProvider;
            _userInstanceDataCtrl.MetadataProvider = metadataProvider;

            if (_userFlexDataCtrl != null)
            {
                _userFlexDataCtrl.AddItemsToAbbreviationComboBox += AddItemsToAbbreviationComboBox;
            }
            if (_userInstanceDataCtrl != null)
            {
                _userInstanceDataCtrl.AddItemsToAbbreviationComboBox += AddItemsToAbbreviationComboBox;
            }
        }

        /// <summary>
        /// Whichever control raises the event, both controls update their abbreviation combo boxes
        /// with the same arguments, which keeps the two lists in step.
        /// </summary>
        private void AddItemsToAbbreviationComboBox(object sender, PropertiesDefinitionControl.AddItemsToAbbreviationComboBoxEA e)
        {
            if (_userFlexDataCtrl != null)
            {
                _userFlexDataCtrl.UpdateAbbreviationComboBox(sender, e);
            }
            if (_userInstanceDataCtrl != null)
            {
                _userInstanceDataCtrl.UpdateAbbreviationComboBox(sender, e);
            }
        }

        /// <summary>
        /// One pool instance is shared by both controls, while each control gets its own empty
        /// container. FromContainerToDefinitions then builds the definition rows from that empty
        /// container.
        /// </summary>
        private void InitPoolAndContainers()
        {
            PropertyPool pool = new PropertyPool();
            Dialogs.readPropertyPool(ref pool);

            _userFlexDataCtrl.PropertyPool = pool;
            _userInstanceDataCtrl.PropertyPool = pool;

            _userFlexDataCtrl.PropertyContainer = new PropertyContainer();
            _userFlexDataCtrl.FromContainerToDefinitions();
            _userInstanceDataCtrl.PropertyContainer = new PropertyContainer();
            _userInstanceDataCtrl.FromContainerToDefinitions();
        }

        /// <summary>
        /// The flex-data control gets false and the instance-data control gets true, so the two
        /// grids are set up differently.
        /// </summary>
        private void SetColumns()
        {
            _userFlexDataCtrl.SetColumns(false);
            _userInstanceDataCtrl.SetColumns(true);
        }

        /// <summary>
        /// Shows the PropertiesTemplateDefinition Dialog. 
        /// </summary>
        public static bool ShowPropertiesTemplateDefinitionDialog(PropertyMetadataProvider metadataProvider)
        {
            // When administration is forbidden, the dialog is never created and the caller gets
            // false.
            if (StrakonPackages.IsAdministrationForbidden())
            {
                return false;
            }

            // Returns true only for an OK result. Either way, TemplateFileName is reset to empty
            // afterwards so the setter can soft-unlock any file that is still held.
            PropertiesTemplateDefinitionDialog dialog = new PropertiesTemplateDefinitionDialog(metadataProvider);
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                dialog.TemplateFileName = string.Empty;
                return true;
            }
            else
            {
                dialog.TemplateFileName = string.Empty;
                return false;
            }
        }

        private void _loadTemplateButton_Click(object sender, EventArgs e)
        {
            string pathName;
            // The open dialog starts in the system path that Strakon returns for "annotation" and
            // accepts only .spt files.
            Strakon.GetSystemPath(true, "annotation", string.Empty, out pathName);
            OpenFileDialog loadFileDlg = new OpenFileDialog();
            loadFileDlg.InitialDirectory = pathName;
            loadFileDlg.Multiselect = false;
            loadFileDlg.Filter = PropertiesDefinitionStrings.Filter + "(*.spt) | *.spt";
            if (loadFileDlg.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                return;

            // The setter may refuse the new name when its lock calls return true. In that case the
            // field keeps its old value, this comparison catches the refusal, and nothing is
            // loaded.
            TemplateFileName= loadFileDlg.FileName;
            if (TemplateFileName != loadFileDlg.FileName)
                return;
            PropertyContainer userFlexDataContainer = _userFlexDataCtrl.PropertyContainer;
            PropertyContainer userInstanceDataContainer = _userInstanceDataCtrl.PropertyContainer;

            // The controls' current containers are handed to the reader by ref. The definition
            // rows are rebuilt from them only when the read reports success.
            bool ok = Dialogs.readDataForPropertiesTemplateDialog(
                TemplateFileName, ref userFlexDataContainer, ref userInstanceDataContainer);
            if (ok == true)
            {
                System.IO.FileInfo templateFileInfo = new System.IO.FileInfo(TemplateFileName);

                string workingDir = string.Empty;
                Strakon.GetWorkingDir(ref workingDir);
                // The template counts as self-sufficient only in a standalone project whose
                // working directory has, among all its subdirectories, one whose path string
                // equals the template's folder. A file directly in the working directory itself
                // does not match, because GetDirectories does not list the root.
                bool isSelfSufficient = Strakon.IsStandaloneProject() && System.IO.Directory.GetDirectories(workingDir, "*", System.IO.SearchOption.AllDirectories)
                    .Contains(templateFileInfo.DirectoryName);
                // For example, a self-sufficient template gets a title suffix of " [" plus the
                // upper-cased SelfSufficient string plus "]"; otherwise the suffix is empty.
                string aliasSuffix = isSelfSufficient ? $" [{Strings.SelfSufficient.ToUpper()}]" : string.Empty;
                UpdateTitleByPathAlias("PropertyPool", TemplateFileName, aliasSuffix);

                _userFlexDataCtrl.FromContainerToDefinitions();
                _userInstanceDataCtrl.FromContainerToDefinitions();
            }
        }

        private void _saveTemplateButton_Click(object sender, EventArgs e)
        {
            // With no file yet, Save behaves like Save As for choosing the name. Assigning the
            // name goes through the setter and its locking, and a cancelled dialog leaves
            // everything unchanged.
            if (TemplateFileName == string.Empty)
            {
                string pathName;
                Strakon.GetSystemPath(true, "annotation", string.Empty, out pathName);
                SaveFileDialog saveFileDlg = new SaveFileDialog();
                saveFileDlg.InitialDirectory = pathName;
                saveFileDlg.Filter = PropertiesDefinitionStrings.Filter + "(*.spt) | *.spt";
                if (saveFileDlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                TemplateFileName = saveFileDlg.FileName;
            }

            // Edits in the grids reach the containers only through FromDefinitionsToContainer, so
            // these calls must come before the write.
            _userFlexDataCtrl.FromDefinitionsToContainer();
            _userInstanceDataCtrl.FromDefinitionsToContainer();
            bool ok = Dialogs.writeDataOfPropertiesTemplateDialog(TemplateFileName, _userFlexDataCtrl.PropertyContainer, _userInstanceDataCtrl.PropertyContainer);
            if (ok == true)
            {
                UpdateTitleByPathAlias("PropertyPool", TemplateFileName, string.Empty);

                // After a successful write, the saved file is soft-locked again under the template
                // title.
                Strakon.SoftLock(TemplateFileName, PropertiesDefinitionStrings.TemplateTitle);
            }
        }

        /// <summary>
        /// Unlike Save, this asks for a name every time and writes to the new path before the
        /// current name changes.
        /// </summary>
        private void _saveTemplateAsButton_Click(object sender, EventArgs e)
        {
            string pathName;
            Strakon.GetSystemPath(true, "annotation", string.Empty, out pathName);
            SaveFileDialog saveFileDlg = new SaveFileDialog();
            saveFileDlg.InitialDirectory = pathName;
            saveFileDlg.Filter = PropertiesDefinitionStrings.Filter + "(*.spt) | *.spt";
            if (saveFileDlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            string newTemplateFileName = saveFileDlg.FileName;

            _userFlexDataCtrl.FromDefinitionsToContainer();
            _userInstanceDataCtrl.FromDefinitionsToContainer();
            bool ok = Dialogs.writeDataOfPropertiesTemplateDialog(
                newTemplateFileName, _userFlexDataCtrl.PropertyContainer, _userInstanceDataCtrl.PropertyContainer);
            if (ok == true)
            {
                // The name is switched only after a successful write, and the setter then locks
                // the new file and unlocks the old one. A failed write keeps the previous file and
                // its lock.
                TemplateFileName = newTemplateFileName;
                UpdateTitleByPathAlias("PropertyPool", TemplateFileName, string.Empty);
                // This assignment comes last, so the window text ends up as the template title
                // followed by the full path.
                this.Text = PropertiesDefinitionStrings.TemplateTitle + " - " + TemplateFileName;
            }
        }

        /// <summary>
        /// The setter handles four cases, depending on whether the new and the old values are
        /// empty. In each case the stored name changes only when every Strakon lock call it makes
        /// returns false. Otherwise the no-op action runs and the old name stays.
        /// </summary>
        private string TemplateFileName
        {
            set
            {
                Action<string> action = (string msg) => { };

                // set to empty -> unlock
                if (string.IsNullOrEmpty(value) && string.IsNullOrEmpty(this._templateFileName))
                {
                    this._templateFileName = value;
                }
                else if (string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(this._templateFileName))
                {
                    // Clearing a held name: the name is dropped only if SoftUnlock on the old file
                    // returns false.
                    if (!Strakon.SoftUnlock(this._templateFileName))
                    {
                        this._templateFileName = value;
                    }
                    else
                    {
                        action(string.Empty);
                    }
                }
                // no prior lock and no unlock needed -> lock
                else if (!string.IsNullOrEmpty(value) && string.IsNullOrEmpty(this._templateFileName))
                {
                    // First name after an empty one: the name is stored only if SoftLock on the
                    // new file returns false.
                    if (!Strakon.SoftLock(value, PropertiesDefinitionStrings.TemplateTitle))
                    {
                        this._templateFileName = value;
                    }
                    else
                    {
                        action(string.Empty);
                    }
                }                
                else
                {
                    // Replacing one name with another: the new file is locked first, then the old
                    // one is unlocked. If SoftLock returns false but SoftUnlock returns true, the
                    // field keeps the old name although the lock call on the new file has already
                    // been made.
                    if (!Strakon.SoftLock(value, PropertiesDefinitionStrings.TemplateTitle))
                    {
                        // unlock old one
                        if (!Strakon.SoftUnlock(this._templateFileName))
                        {
                            this._templateFileName = value;
                        }
                        else
                        {
                            action(string.Empty);
                        }
                    }
                    else
                    {
                        action(string.Empty);
                    }
                }
            }
            get
            {
                return this._templateFileName;
            }
        }

        /// <summary>
        /// Make one string that doesn't exist in all of the properties of this dialog.
        /// </summary>
        /// <param name="str">Property definition</param>
        /// <returns>Unique string</returns>
        private string MakeUniqueString(string str)
        {
            // The first pass counts matches ignoring case, on id, name, or id with invalid
            // characters removed. For example, with an existing "Length", the input "length"
            // matches, and the loop then tries "length(2)", "length(3)" and so on.
            string origStr = str;

            List<PropertiesDefinitionDialog.PropertyDefinition> allDefinitions = new List<PropertiesDefinitionDialog.PropertyDefinition>();
            allDefinitions.AddRange(_userFlexDataCtrl.Items);
            allDefinitions.AddRange(_userInstanceDataCtrl.Items);

            int count = 0;
            foreach (PropertiesDefinitionDialog.PropertyDefinition def in allDefinitions)
            {
                if (def.Id.ToLower() == str.ToLower() || def.Name.ToLower() == str.ToLower() || PropertiesDefinitionDialog.PropertyDefinition.RemoveInvalidChars(def.Id).ToLower() == PropertiesDefinitionDialog.PropertyDefinition.RemoveInvalidChars(str).ToLower())
                {
                    ++count;
                }
            }

            bool ok = false;
            if (count > 0)
            {
                // Numbering starts at 2 because count is incremented before its first use. Each
                // try rebuilds the candidate from the original text, so suffixes never pile up.
                count = 1;
                do
                {
                    str = origStr;
                    ok = true;
                    ++count;

                    str += "(";
                    str += count.ToString();
                    str += ")";
                    foreach (PropertiesDefinitionDialog.PropertyDefinition def in allDefinitions)
                    {
                        // This retry check compares case-sensitively, unlike the first pass above.
                        // The loop runs until no definition in either list matches the candidate.
                        if (def.Id == str || def.Name == str || PropertiesDefinitionDialog.PropertyDefinition.RemoveInvalidChars(def.Id) == PropertiesDefinitionDialog.PropertyDefinition.RemoveInvalidChars(str))
                        {
                            ok = false;
                            break;
                        }
                    }
                } while (!ok);
            }
            return str;
        }


        /// <summary>
        /// Returns the Property of each definition, flex-data rows first and then instance-data
        /// rows, and includes duplicates if they occur.
        /// </summary>
        private List<Property> GetAllPropertiesFromDialog()
        {
            List<Property> props = new List<Property>();

            foreach (PropertiesDefinitionDialog.PropertyDefinition def in _userFlexDataCtrl.Items)
            {
                props.Add(def.Property);
            }

            foreach (PropertiesDefinitionDialog.PropertyDefinition def in _userInstanceDataCtrl.Items)
            {
                props.Add(def.Property);
            }

            return props;
        }

        /// <summary>
        /// Each property is added at most once because the type checks form an else-if chain. A
        /// double property is added when the filter holds either Double or DoubleFormula, and a
        /// property whose type matches no listed case is skipped.
        /// </summary>
        private void GetPropertiesFromDialogEH(object sender, PropertiesDefinitionControl.PropertiesFromDialogEA e)
        {
            foreach (Property prop in GetAllPropertiesFromDialog())
            {
                if (prop is PropertyFor<int> && e.Filter.Contains(PropertiesDefinitionDialog.FieldType.Integer))
                {
                    e.Properties.Add(prop);
                }
                else if (prop is PropertyFor<double> && e.Filter.Contains(PropertiesDefinitionDialog.FieldType.Double))
                {
                    e.Properties.Add(prop);
                }
                else if (prop is PropertyFor<double> && e.Filter.Contains(PropertiesDefinitionDialog.FieldType.DoubleFormula))
                {
                    e.Properties.Add(prop);
                }
                else if (prop is PropertyFor<bool> && e.Filter.Contains(PropertiesDefinitionDialog.FieldType.Bool))
                {
                    e.Properties.Add(prop);
                }
                else if (prop is PropertyFor<string> && e.Filter.Contains(PropertiesDefinitionDialog.FieldType.String))
                {
                    e.Properties.Add(prop);
                }
                else if (prop is PropertyFor<DateTime> && e.Filter.Contains(PropertiesDefinitionDialog.FieldType.Date))
                {
                    e.Properties.Add(prop);
                }
                else if (prop is PropertyFor<PartType> && e.Filter.Contains(PropertiesDefinitionDialog.FieldType.PartType))
                {
                    e.Properties.Add(prop);
                }
            }
        }
    }
}
