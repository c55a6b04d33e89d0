/*
 * Lets the user choose where administration data comes from and exposes the result as Path and
 * TargetSource. UpdateItems fills the source-type list. Selecting a source type runs
 * UpdateDataDirectoryComboBox: a source with a Func<string> tag sets Path directly and disables
 * the directory list, and a source with a DataDirectoryComboBoxDataProvider fills the directory
 * list. Selecting a directory entry resolves its system path into Path. The folder button can
 * replace Path with a folder picked in a separate dialog. The event handlers are detached while
 * lists are refilled and reattached before the final selection, so that selection alone drives
 * this chain.
 */
using System;
using System.Windows.Forms;
using Fensarex;
using Fensarex.Imagery;
using Fensarex.DialogsBase;
using Fensarex.Util;
using Fensarex.StrakonDialogs.Controls;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs.Admin
{
    public partial class SourceSelectDialog : Dialog
    {
        /// <summary>
        /// Set by the selection handlers or by the folder dialog, and read by the caller after the
        /// dialog closes with OK; it stays null until one of those runs.
        /// </summary>
        public string Path { get; private set; }

        public SourceSelectDialog()
        {
            InitializeComponent();

            this.Text = AdminControlStrings.SourceSelection;
            // _okButton comes from the OkHelp button set of the base Dialog, so the button set has
            // to be assigned before the OK button is wired up.
            ButtonSet = Dialog.StandardButtonSets.OkHelp;
            _okButton.DialogResult = DialogResult.OK;
            _okButton.Click += new EventHandler(_okButton_Click);            

            _toolTip = new ToolTip();
            _toolTip.SetToolTip(_sourceTypeComboBox, AdminControlStrings.ChangeAdminType);
            _toolTip.SetToolTip(_dirSelectButton, AdminControlStrings.SearchFolderInExplorer);

            // Places the designer-built panel holding the three controls into the dialog's main
            // area.
            LayoutMainControl(_panel);
        }

        void _okButton_Click(object sender, EventArgs e)
        {
            // Copies the button's OK result to the form so the caller sees OK after Close.
            DialogResult = _okButton.DialogResult;
            this.Close();
        }

        public void UpdateItems(object[] items, int selectedIndex)
        {
            // Detaching both handlers keeps Clear and the refill from starting the cascade for
            // intermediate selections.
            _sourceTypeComboBox.SelectedIndexChanged -= _sourceTypeComboBox_SelectedIndexChanged;
            _dataDirectoryComboBox.SelectedIndexChanged -= _dataDirectoryComboBox_SelectedIndexChanged;
            _sourceTypeComboBox.Items.Clear();
            _dataDirectoryComboBox.Items.Clear();

            foreach (object item in items)
                _sourceTypeComboBox.Items.Add(item);

            // Handlers are reattached before the selection is set, so that setting fires the
            // cascade once and fills the directory list and Path.
            _sourceTypeComboBox.SelectedIndexChanged += _sourceTypeComboBox_SelectedIndexChanged;
            _dataDirectoryComboBox.SelectedIndexChanged += _dataDirectoryComboBox_SelectedIndexChanged;

            // An out-of-range index, such as 5 for three items, sets no selection, and the
            // directory list and Path stay as they were.
            if (selectedIndex < items.Length)
                _sourceTypeComboBox.SelectedIndex = selectedIndex;
        }

        public void UpdateItems(ComboBox.ObjectCollection items, SourceTypes selectedSourceType)
        {
            _sourceTypeComboBox.SelectedIndexChanged -= _sourceTypeComboBox_SelectedIndexChanged;
            _dataDirectoryComboBox.SelectedIndexChanged -= _dataDirectoryComboBox_SelectedIndexChanged;
            _sourceTypeComboBox.Items.Clear();
            _dataDirectoryComboBox.Items.Clear();

            // Ends as the position of the last item whose SourceType matches, or stays 0 when none
            // does. With types [A, B, A] and A requested, index becomes 2.
            int index = 0;
            foreach (object item in items)
            {
                _sourceTypeComboBox.Items.Add(item);
                if ((item as StandardAdminControl.SourceTypeComboBoxItem).SourceType == selectedSourceType)
                    index = _sourceTypeComboBox.Items.Count - 1;
            }

            _sourceTypeComboBox.SelectedIndexChanged += _sourceTypeComboBox_SelectedIndexChanged;
            _dataDirectoryComboBox.SelectedIndexChanged += _dataDirectoryComboBox_SelectedIndexChanged;
            _sourceTypeComboBox.SelectedIndex = index;
        }

        public SourceTypes TargetSource
        {
            get
            {
                // With an empty list there is no selected item to read, so ActiveProject is the
                // fallback.
                if (_sourceTypeComboBox.Items.Count > 0)
                    return (_sourceTypeComboBox.SelectedItem as StandardAdminControl.SourceTypeComboBoxItem).SourceType;
                return SourceTypes.ActiveProject;
            }
        }

        private void _dataDirectoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            string toolTipText = string.Empty;

            // A Pair source computes Path from its second element and leaves the tooltip empty.
            if (_sourceTypeComboBox.SelectedItem is Pair<string, Func<string>>)
            {
                Pair<string, Func<string>> item = (Pair<string, Func<string>>)_sourceTypeComboBox.SelectedItem;
                Path = item.Second();
            }
            else if (_sourceTypeComboBox.SelectedItem is StandardAdminControl.SourceTypeComboBoxExtendedItem<DataDirectoryComboBoxDataProvider>)
            {
                DataDirectoryComboBoxDataProvider dataProvider = (_sourceTypeComboBox.SelectedItem as StandardAdminControl.SourceTypeComboBoxExtendedItem<DataDirectoryComboBoxDataProvider>).Tag;
                // Selected position in the directory list, which was filled from the same provider
                // arrays in UpdateDataDirectoryComboBox, so it indexes dataDirectoryList directly.
                int selectedIndex = _dataDirectoryComboBox.SelectedIndex;
                if (dataProvider != null)
                {
                    string[] dataDirectoryList;
                    string[] dataSynonymList;
                    dataProvider.GetArrays(out dataDirectoryList, out dataSynonymList);
                    // The displayed directory entry is passed to Strakon as the synonym to resolve
                    // into a system path, and it is also shown in the tooltip.
                    string synonym = dataDirectoryList[selectedIndex];
                    Path = Strakon.GetSystemPathFromSynonym(dataProvider.EntryName, synonym);
                    toolTipText = Strings.ChangeRootDataPath + " " + synonym + " (" + Path + ")";
                }
            }
            _toolTip.SetToolTip(_dataDirectoryComboBox, toolTipText);
        }

        private void _sourceTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDataDirectoryComboBox();
        }

        private void UpdateDataDirectoryComboBox()
        {
            // Clearing the list resets its selection. Detaching the handler first keeps that reset
            // from running the directory handler on an empty list.
            Action ResetDatadirectoryComboBox = new Action(() =>
            {
                _dataDirectoryComboBox.SelectedIndexChanged -= _dataDirectoryComboBox_SelectedIndexChanged;
                _dataDirectoryComboBox.Items.Clear();
                _dataDirectoryComboBox.SelectedIndexChanged += _dataDirectoryComboBox_SelectedIndexChanged;
            });

            int index = _sourceTypeComboBox.SelectedIndex;

            if (_sourceTypeComboBox.Items[_sourceTypeComboBox.SelectedIndex] is StandardAdminControl.SourceTypeComboBoxExtendedItem<Func<string>>)
            {
                ResetDatadirectoryComboBox();
                StandardAdminControl.SourceTypeComboBoxExtendedItem<Func<string>> item = (StandardAdminControl.SourceTypeComboBoxExtendedItem<Func<string>>)_sourceTypeComboBox.Items[index];
                _dataDirectoryComboBox.SelectedIndex = -1;
                _dataDirectoryComboBox.Enabled = false;
                Path = item.Tag();
            }
            else if (_sourceTypeComboBox.Items[_sourceTypeComboBox.SelectedIndex] is StandardAdminControl.SourceTypeComboBoxExtendedItem<DataDirectoryComboBoxDataProvider>)
            {
                ResetDatadirectoryComboBox();
                StandardAdminControl.SourceTypeComboBoxExtendedItem<DataDirectoryComboBoxDataProvider> item = (StandardAdminControl.SourceTypeComboBoxExtendedItem<DataDirectoryComboBoxDataProvider>)_sourceTypeComboBox.Items[index];
                _dataDirectoryComboBox.Enabled = true;

                string[] dataDirectoryList;
                string[] dataSynonymList;
                item.Tag.GetArrays(out dataDirectoryList, out dataSynonymList);
                foreach (string dataDirectory in dataDirectoryList)
                    _dataDirectoryComboBox.Items.Add(dataDirectory);

                // An ActiveIndex of -1 with a non-empty list selects the first entry. Setting
                // SelectedIndex raises the reattached handler, which then sets Path from that
                // entry.
                if (item.Tag.ActiveIndex == -1 && dataDirectoryList.Length > 0)
                    _dataDirectoryComboBox.SelectedIndex = 0;
                else
                    _dataDirectoryComboBox.SelectedIndex = item.Tag.ActiveIndex;
            }
        }

        private void _dirSelectButton_Click(object sender, EventArgs e)
        {
            FolderSelectionDialog folderDialog = new FolderSelectionDialog();

            // A relative Path is taken as relative to the Strakon directory before it is handed to
            // the folder dialog.
            if (System.IO.Path.IsPathRooted(Path))
                folderDialog.InputPath = Path;
            else
                folderDialog.InputPath = Fensarex.StrakonUtil.Config.StrakonDirectory + "\\" + Path;

            bool? result = folderDialog.ShowDialog(Handle, false);
            if (result.HasValue)
            {
                // Only a confirmed choice replaces Path and closes this dialog with OK. Cancel or
                // no result leaves this dialog open and Path unchanged.
                if (result == true)
                {
                    Path = folderDialog.ResultPath;
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }
    }
}
