/*
 * Shows the set files found in the set folder and lets the user pick one for editing, with row 0
 * standing for a new set whose name can be typed in. Clicking a row stores its name in
 * SelectedFile. For the new-item row, or a name from the save-file dialog, the standard set file
 * is first copied to create the file if it is missing. After a yes/no confirmation the set-changes
 * dialog opens, and if that returns true this dialog closes with OK. _firstRowState decides
 * whether a click on row 0 starts renaming or selects the row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.StrakonUtil;
using Fensarex.Imagery;

namespace Fensarex.StrakonDialogs
{
    public partial class SaveSetDialog : Dialog
    {
        /// <summary>
        /// Grid row item bound by the Name property, and NewItem is true only for the placeholder
        /// row. The Name setter raises PropertyChanged so a renamed row shows up in the bound grid.
        /// </summary>
        private class FileName : INotifyPropertyChanged
        {
            private string _name;

            public FileName(string name)
            {
                _name = name;
            }

            public bool NewItem { get; set; }
            public string Name
            {
                get
                {
                    return _name;
                }
                set
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;
            public void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Folder that GetFiles lists and where CreateNewSetFile and SelectElementsInSetToChange
        /// build "&lt;SelectedFile&gt;.set".
        /// </summary>
        private string _setFilesPath;
        private IBindingList _bindingList;
        /// <summary>
        /// Must be set before CreateNewSetFile or SelectElementsInSetToChange run, since both build
        /// their path from it.
        /// </summary>
        private string SelectedFile { get; set; }

        #region InitComponents
        /// <summary>
        /// constructor
        /// </summary>
        public SaveSetDialog()
        {
            InitializeComponent();
            LayoutMainControl(_mainPanel);
            AutoFocusControl = _dataGridView;

            _infoBox.BackColor = this.BackColor;
            _infoBox.Text = SaveSetDialogStrings.InfoBoxText;

            // Order matters: GetFiles inside FillBindingList needs the path, and InitDataGridView
            // binds the list, so the list must exist first.
            _setFilesPath = GetFolderPath();
            _bindingList = new SortableBindingList<FileName>();
            FillBindingList();
            InitDataGridView();
            SetToolTips();

            _dataGridView.CellMouseClick += _dataGridView_CellMouseClick;
        }

        /// <summary>
        /// config of grid
        /// </summary>
        public void InitDataGridView()
        {
            _dataGridView.AutoGenerateColumns = false;
            // Users cannot edit cells until the click handler switches row 0 to EditOnF2.
            _dataGridView.EditMode = DataGridViewEditMode.EditProgrammatically;
            _dataGridView.DataSource = _bindingList;
            // AutoGenerateColumns is off, so the designer's single column shows only the Name
            // property.
            _dataGridView.Columns[_nameColumn.Index].DataPropertyName = "Name";
        }

        /// <summary>
        /// fills the grid with files, which are used to load in setmanager
        /// </summary>
        public void FillBindingList()
        {
            // Row 0 is always the new-item placeholder, and the click handlers depend on it being
            // at index 0.
            _bindingList.Clear();
            _bindingList.Add(new FileName(SaveSetDialogStrings.NewItem) { NewItem = true });
            foreach (string file in GetFiles())
            {
                _bindingList.Add(new FileName(file) { NewItem = false });
            }
        }

        private void SetToolTips()
        {
            var toolTip = new ToolTip();
            toolTip.SetToolTip(_openExplorerButton, SaveSetDialogStrings.OpenExplorerButtonHelp);
        }
        #endregion
        #region GetAndCopy
        /// <summary>
        /// saves filenames in idlist
        /// </summary>
        public List<string> GetFiles()
        {
            var idlist = new List<string>();
            // Only the top folder is searched, and names drop folder and extension: "...\abc.set"
            // becomes "abc".
            foreach (var s in Directory.GetFiles(_setFilesPath, "*.set", SearchOption.TopDirectoryOnly))
            {
                string noPathAndExtension = Path.GetFileNameWithoutExtension(s);
                idlist.Add(noPathAndExtension);
            }
            return idlist;
        }

        /// <summary>
        /// loads the path of setfiles
        /// </summary>
        public string GetFolderPath()
        {
            string vorein;
            // The out value is combined under Config.StrakonDirectory; if it is rooted,
            // Path.Combine returns it unchanged.
            Fensarex.StrakonInterfaces.Services.Strakon.GetSystemPath(false, "vorein.000", string.Empty, out vorein);
            return Path.Combine(Config.StrakonDirectory, vorein);
        }

        /// <summary>
        /// start saving after decission, which file for editing
        /// </summary>
        public void SelectElementsInSetToChange()
        {
            // A set named "standard", in any casing, is never opened for changes; the user only
            // gets a notification.
            if (string.Equals(SelectedFile, "standard", StringComparison.OrdinalIgnoreCase))
            {
                NotifyDialog.ShowMessage(Strings.MessageBox_Hint, SaveSetDialogStrings.StandardTryToSaveNotification, NotifyButtonSet.Ok);
                return;
            }
            var buttonstrings = new string[] { SaveSetDialogStrings.OkClickNotification1, SaveSetDialogStrings.OkClickNotification2 };
            // The dialog stays open on No, or when the set-changes dialog returns false.
            if (NotifyDialog.ShowMessage(Strings.MessageBox_Hint, buttonstrings, NotifyButtonSet.YesNo)
                == NotifyDialogResult.Yes)
                if (SaveSetChangesDialog.ShowSaveChangesToSetFileDialog(Path.Combine(_setFilesPath, SelectedFile + ".set")))
                {
                    PrepareClose();
                }
        }

        /// <summary>
        /// copies a standard file to a new versionfile
        /// </summary>
        public void CopyStandardSet(string newSetName)
        {
            string setFileName = Fensarex.StrakonInterfaces.Services.Strakon.GetStandardSetFile();
            // Nothing is copied when no standard set file exists. File.Copy without overwrite
            // would throw on an existing target, which CreateNewSetFile avoids by checking first.
            if (File.Exists(setFileName))
                File.Copy(setFileName, newSetName);
        }

        /// <summary>
        /// copies, if neccessary a standard file to a new file
        /// </summary>
        private void CreateNewSetFile()
        {
            string newSetName = Path.Combine(_setFilesPath, SelectedFile + ".set");
            if (!File.Exists(newSetName))
                CopyStandardSet(newSetName);
        }
        #endregion

        #region EditItems
        private void _dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The first click on row 0 starts a rename instead of a selection. Tag keeps the value
            // from before editing so CellEndEdit can compare it, and that handler is attached only
            // for this one edit.
            if (e.RowIndex == 0 && _firstRowState == FirstRowStates.ReadyToEdit)
            {
                _dataGridView.ReadOnly = false;
                _dataGridView.EditMode = DataGridViewEditMode.EditOnF2;
                _dataGridView.CellEndEdit += _dataGridView_CellEndEdit;
                _dataGridView.Rows[0].Cells[0].Tag = _dataGridView.Rows[0].Cells[0].Value;
            }
            else
            {
                if (e.RowIndex >= 0)
                {
                    // The name comes from the current cell; with a single column this is the
                    // clicked row's name.
                    SelectedFile = _dataGridView.CurrentCell.Value.ToString();
                    // Only the placeholder row creates a file, copied from the standard set under
                    // the typed name.
                    if ((_bindingList[e.RowIndex] as FileName).NewItem)
                        CreateNewSetFile();
                    SelectElementsInSetToChange();
                }
            }
        }

        private void _dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Restores read-only, programmatic editing. A value that differs from the Tag snapshot
            // (object inequality, by reference) lets the next click use row 0; otherwise it stays
            // ready to rename.
            if (e.RowIndex == 0)
            {
                _dataGridView.ReadOnly = true;
                if (_dataGridView.Rows[0].Cells[0].Value != _dataGridView.Rows[0].Cells[0].Tag)
                    _firstRowState = FirstRowStates.UsingAllowed;
                else
                    _firstRowState = FirstRowStates.ReadyToEdit;
                _dataGridView.Rows[0].Selected = true;
                _dataGridView.EditMode = DataGridViewEditMode.EditProgrammatically;
                _dataGridView.CellEndEdit -= _dataGridView_CellEndEdit;
            }
        }

        /// <summary>
        /// Switched only by the two grid handlers; the initial value is ReadyToEdit.
        /// </summary>
        public enum FirstRowStates
        {
            ReadyToEdit = 1,
            UsingAllowed = 2,
        }
        private FirstRowStates _firstRowState = FirstRowStates.ReadyToEdit;
        #endregion
        #region EventHandlers
        private void _openExplorerButton_Click(object sender, EventArgs e)
        {
            var filepath = _setFilesPath;
            // filepath starts as the set folder and is updated by reference. When the call returns
            // false the list is reloaded, and the remaining name is still used below.
            if (!Fensarex.DialogsBase.FileDialogUtils.ShowSaveFileDialog("Set-Files (*.set)|*.set", ref filepath, true))
                FillBindingList();
            // Only the bare name is kept, so "...\my.set" becomes "my", and it is then looked up
            // inside _setFilesPath. An empty result does nothing more.
            filepath = Path.GetFileNameWithoutExtension(filepath);
            SelectedFile = filepath;
            if (!SelectedFile.Equals(string.Empty))
            {
                CreateNewSetFile();
                SelectElementsInSetToChange();
            }
        }

        private void PrepareClose()
        {
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion
        #region PublicMethods
        /// <summary>
        /// opens the dialog
        /// </summary>
        /// <returns>true, if not canceled by user</returns>
        public static bool ShowSaveSetDialog()
        {
            // When administration is forbidden the dialog is never shown and the result is false.
            if (StrakonPackages.IsAdministrationForbidden())
                return false;
            if (new SaveSetDialog().ShowDialog() == DialogResult.OK)
                return true;
            return false;
        }
        #endregion
    }
}
