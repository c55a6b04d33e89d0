/*
 * Runs a modal editor for a toolbar command list, with the commands of one group on the left and
 * the toolbar's commands, in order, on the right. Loading reads the current tlb file into the
 * right list, then fills the left list with the chosen group's commands minus those already on the
 * toolbar. Each add, remove or move edits the right list, rebuilds the left list, refreshes which
 * buttons are enabled, and pushes a Toolbar built from the right list to Strakon.ShowToolbar.
 * Closing writes the right list to the current file on OK and rereads that file otherwise. The
 * static ShowDialog loads the last used file name from uniman.dat and stores it back only on OK.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Fensarex.Imagery;
using System.Data;
using System.IO;
using System;
using Fensarex.StrakonUtil;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonInterfaces.Commands;
using Fensarex.StrakonUtil.Settings;
using Fensarex.Util;
using Fensarex.DialogsBase.Controls;
using Fensarex.DialogsBase;
using Fensarex.StrakonDialogs.PropertiesDialog;
using ListView = System.Windows.Forms.ListView;

namespace Fensarex.StrakonDialogs {

    /// <summary>
    /// Both list views keep the Command for each row in the item's Tag, and GetCommands reads them
    /// back from there, so the order of the toolbar list view is the order written to files and
    /// shown live.
    /// </summary>
    public class ToolbarConfigDialog : Dialog {

        /// <summary>
        /// Supplies the command groups, icon ids, the commands of a toolbar, and the reading and
        /// writing of toolbar files.
        /// </summary>
        private readonly ToolbarConfigModel _model;
        /// <summary>
        /// Absolute path of the file being edited; Cleanup writes it on OK and rereads it on any
        /// other close.
        /// </summary>
        private readonly string _currentTlbFile;
        /// <summary>
        /// Absolute folder used as the starting location of the file dialogs and as the home of
        /// standard.tlb.
        /// </summary>
        private readonly string _sysTlbPath;
        /// <summary>
        /// Path most recently opened or chosen in Save As, or null when none was stored; only
        /// persisted when the dialog closes with OK.
        /// </summary>
        private string _lastTlbFile = null;

        /// <summary>
        /// Maps each icon id from _model.GetIconIds() to its index in _imageList; InsertCommand
        /// looks up a command's first image here, and a missing id throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<IconId, int> _imageIndices;
        private readonly ImageList _imageList;
        /// <summary>
        /// True from construction until Load has finished, so the settings handler does not push
        /// the toolbar while the dialog is still being set up.
        /// </summary>
        private bool _loading;

        /// <summary>
        /// Icon size and column count travel with the toolbar: SetToolbar takes them from the file,
        /// the settings dialog changes them, and GetToolbar writes them back.
        /// </summary>
        private bool _useLargeIcons;
        private int _numColumns;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox _commandGroupComboBox;
        private Fensarex.DialogsBase.Controls.ListView _availableCmdsListView;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _leftButton;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _rightButton;
        private System.Windows.Forms.ListView _toolbarCmdsListView;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _downButton;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _upButton;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _openButton;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _saveAsButton;
        private System.Windows.Forms.TableLayoutPanel _mainPanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _infoButton;
        private Fensarex.DialogsBase.Controls.Label label2;
        private Fensarex.DialogsBase.Controls.Label label3;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _settingsButton;

        /// <summary>
        /// Path.GetFullPath throws on a null or empty string, so currentTlbFile and sysTlbPath must
        /// be given; an empty lastTlbFile becomes null, meaning no last file.
        /// </summary>
        public ToolbarConfigDialog (Fensarex.StrakonInterfaces.Commands.CommandList commandList, string sysTlbPath, string currentTlbFile, string lastTlbFile) {
            _model = new ToolbarConfigModel (commandList);
            _currentTlbFile = Path.GetFullPath (currentTlbFile);
            _lastTlbFile = string.IsNullOrEmpty (lastTlbFile) ? null : Path.GetFullPath (lastTlbFile);
            _sysTlbPath = Path.GetFullPath (sysTlbPath);

            // The image list is built once and shared by both list views, which each set it as
            // SmallImageList before inserting items.
            _imageList = Images.GetIcons (IconSize.Small, _model.GetIconIds (), out _imageIndices);
            _loading = true;
            InitializeComponent ();
        }

        /// <summary>
        /// The toolbar list is filled before the available list because the available list leaves
        /// out commands already on the toolbar.
        /// </summary>
        private void ToolbarConfigDialog_Load (object sender, System.EventArgs e) {

            ButtonSet = StandardButtonSets.CancelOkButtonSet;

            LayoutMainControl (_mainPanel);

            FillToolbarCmdsListView ();
            FillAvailableCmdsListView ();
            // Assigning SelectedIndex below raises SelectedIndexChanged, which refills the
            // available list for that group; before that, no group is selected.
            _commandGroupComboBox.Items.AddRange (_model.GetCommandGroups ().ToArray ());
            // The index stored by SaveSettings defaults to 2; a stored value outside the item
            // range falls back to 0, so 7 with five groups gives 0.
            int lastIndex = _settings.GetInt ("CommandGroupIndex", 2);
            if (lastIndex < 0 || lastIndex >= _commandGroupComboBox.Items.Count) {
                lastIndex = 0;
            }
            _commandGroupComboBox.SelectedIndex = lastIndex;
            // Lets the drop-down show every group at once.
            _commandGroupComboBox.MaxDropDownItems = _model.GetCommandGroups ().Count;
            // The OK and Cancel buttons come from the button set assigned above, so the handlers
            // are attached only after ButtonSet is set.
            _okButton.Click += HandleOkButtonClick;
            _cancelButton.Click += HandleCancelButtonClick;

            SetToolTip (_commandGroupComboBox, Strings.Category);
            SetToolTip (_saveAsButton, Strings.SaveAs);
            SetToolTip (_openButton, Strings.Open);
            SetToolTip (_upButton, Strings.MoveSelectionUp);
            SetToolTip (_downButton, Strings.MoveSelectionDown);
            SetToolTip (_leftButton, Strings.MoveSelectionLeft);
            SetToolTip (_rightButton, Strings.MoveSelectionRight);
            SetToolTip (_infoButton, Strings.Info);
            SetToolTip (_settingsButton, Strings.Settings);

            SetDialogTitle ();

            // Cleared only after all setup, then UpdateDialog sets the starting enabled state of
            // the buttons.
            _loading = false;
            UpdateDialog ();
        }

        /// <summary>
        /// Shows the last used file, or standard.tlb in the system folder when there is none, as an
        /// indented second line under a caption.
        /// </summary>
        private void ShowLastTlbFileName () {
            string tlbFileName = _lastTlbFile ?? GetInitialTlbFile ();
            string tlbCaption = Strings.ToolbarTemplateFile + ":";
            string tlbPathCaption = "   " + tlbFileName;
            NotifyDialog.ShowMessage (Strings.ConfigureToolbar, new[] { tlbCaption, tlbPathCaption }, NotifyButtonSet.Ok);
        }

        /// <summary>
        /// With a system folder of C:\Tlb this gives C:\Tlb\standard.tlb.
        /// </summary>
        private string GetInitialTlbFile () {
            return Path.Combine (_sysTlbPath ?? "", "standard.tlb");
        }

        private void SetDialogTitle () {
            Text = Strings.ConfigureToolbar;
        }

        /// <summary>
        /// Returns true only when the dialog closed with OK; by then FormClosing has already
        /// written the current file, and the last file name is saved to uniman.dat.
        /// </summary>
        public static bool ShowDialog(string sysTlbFile, string currentTlbFile) {
            string lastTlbFile;
            LoadLastTlbFileName (out lastTlbFile);
            var dialog = new ToolbarConfigDialog(StrakonCommandList.Instance, sysTlbFile, currentTlbFile, lastTlbFile);
            bool changed = dialog.ShowDialog() == DialogResult.OK;
            if (changed) {
                StoreLastTlbFileName (dialog._lastTlbFile);
            }
            return changed;
        }

        /// <summary>
        /// Lazy, so every caller reads the selection as it is at that moment; RemoveSelectedItems
        /// copies it into a list first because removing items changes SelectedIndices.
        /// </summary>
        private IEnumerable<int> GetSelectedIndices (ListView listView) {
            foreach (int i in listView.SelectedIndices) {
                yield return i;
            }
        }

        private bool HasSelectedIndices (ListView listView) {
            return EnumerableTool.Count(GetSelectedIndices(listView)) > 0;
        }

        /// <summary>
        /// Returns 0 when nothing is selected.
        /// </summary>
        private int GetFirstSelectedIndex (ListView listView) {
            return EnumerableTool.GetFirst(GetSelectedIndices(listView), 0);
        }

        /// <summary>
        /// Returns the last item's index when nothing is selected, so the right-button handler then
        /// inserts at Count and appends; with 5 items and no selection it inserts at 5.
        /// </summary>
        private int GetLastSelectedIndex (ListView listView) {

            return EnumerableTool.GetLast(GetSelectedIndices(listView), listView.Items.Count - 1);
        }

        /// <summary>
        /// Relies on every item having been created by InsertCommand, which sets Tag to a Command.
        /// </summary>
        private IEnumerable<Command> GetSelectedCommands (ListView listView) {
            foreach (ListViewItem item in listView.SelectedItems) {
                yield return (Command) item.Tag;
            }
        }

        private IEnumerable<Command> GetCommands (ListView listView) {
            foreach (ListViewItem item in listView.Items) {
                yield return (Command) item.Tag;
            }
        }

        /// <summary>
        /// The separator and empty button show only their name; other commands show "Group: Name".
        /// Commands that Strakon does not allow are still added, only drawn in light gray.
        /// </summary>
        private void InsertCommand(ListView listView, int index, Command cmd, bool select) {
            var item = new ListViewItem(((cmd == ToolbarConfigModel.Separator) || (cmd == ToolbarConfigModel.EmptyButton) ? "" : cmd.Group + ": ") + cmd.Name);
            // The icon comes from the command's first image; commands without images get no icon.
            if ((cmd.Images != null) && (cmd.Images.Count > 0)) {
				item.ImageIndex = _imageIndices[(IconId) cmd.Images[0].ImageId];
			}
			item.Tag = cmd;
			if (!Strakon.IsCommandAllowed(cmd.Number)) {
                item.ForeColor = Color.LightGray;
			}
            listView.Items.Insert(index, item);
            // Adds to the existing selection, so a run of inserts with select set leaves all of
            // them selected.
            if (select) {
                listView.SelectedIndices.Add(index);
            }
        }

        /// <summary>
        /// Clearing the selection first means that, with select set, exactly the inserted block
        /// ends up selected; commands go to consecutive indices, so 2 commands at index 3 land at 3
        /// and 4.
        /// </summary>
        private void InsertCommands (ListView listView, int index, IEnumerable<Command> commands, bool select) {

            listView.SelectedIndices.Clear ();
            foreach (Command cmd in commands) {
                InsertCommand (listView, index, cmd, select);
                ++index;
            }
        }

        /// <summary>
        /// Removing from the highest index down keeps the remaining indices valid: with 1 and 3
        /// selected, 3 is removed before 1.
        /// </summary>
        private void RemoveSelectedItems (ListView listView) {

            List<int> indices = new List<int> (GetSelectedIndices (listView));
            indices.Reverse ();
            foreach (int index in indices) {
                listView.Items.RemoveAt(index);
            }
        }

        /// <summary>
        /// Takes the commands and the first index before removing, then reinserts them as one block
        /// one place higher, so a non-adjacent selection is gathered into a single block. For A B C
        /// D with C and D selected: first is 2, removal leaves A B, inserting at 1 gives A C D B.
        /// The up button is only enabled when the first index is above 0.
        /// </summary>
        private void MoveSelectedItemsUp (ListView listView) {

            List<Command> cmds = new List<Command> (GetSelectedCommands (listView));
            int index = GetFirstSelectedIndex (listView);
            RemoveSelectedItems (listView);
            InsertCommands (listView, index - 1, cmds, true);
        }

        /// <summary>
        /// Reinserts the block so it ends one place below the old last item: for A B C D with B and
        /// C selected, last is 2 and Count is 2, removal leaves A D, inserting at 2 + 2 - 2 = 2
        /// gives A D B C. The down button is only enabled when the last index is below Count - 1.
        /// </summary>
        private void MoveSelectedItemsDown (ListView listView) {

            List<Command> cmds = new List<Command> (GetSelectedCommands (listView));
            int last = GetLastSelectedIndex (listView);
            RemoveSelectedItems (listView);
            InsertCommands (listView, last + 2 - cmds.Count, cmds, true);
        }

        /// <summary>
        /// Rebuilds the whole available list. The empty button and separator are always added at 0
        /// and 1, since they can be placed on the toolbar any number of times; after them come the
        /// selected group's commands without those on the toolbar.
        /// </summary>
        private void FillAvailableCmdsListView () {

            _availableCmdsListView.Clear ();
            _availableCmdsListView.SmallImageList = _imageList;
            string groupName = (string) _commandGroupComboBox.SelectedItem;
            InsertCommand (_availableCmdsListView, 0, ToolbarConfigModel.EmptyButton, false);
            InsertCommand (_availableCmdsListView, 1, ToolbarConfigModel.Separator, false);
            List<Command> cmds = EnumerableTool.GetDifference(_model.GetCommandsInGroup (groupName), GetCommands (_toolbarCmdsListView));
            InsertCommands (_availableCmdsListView, 2, cmds, false); 
            UpdateDialog ();
        }

        /// <summary>
        /// Fills the toolbar list from the current file; if reading fails, the list stays as it
        /// was, which is empty during Load.
        /// </summary>
        private void FillToolbarCmdsListView () {
            _toolbarCmdsListView.SmallImageList = _imageList;
            ReadToolbar (_currentTlbFile);
        }

        /// <summary>
        /// Any file name starting with "standard", in any case, is refused with an error message
        /// and nothing is written, so "Standard2.tlb" is refused as well; this holds for the write
        /// made on OK too.
        /// </summary>
        private void WriteToolbar (string path) {
            string fileName = Path.GetFileName(path).ToLower();
            if (fileName.StartsWith("standard")) {
                string msg1 = string.Format(Strings.ErrorWhileWriting, fileName);
                string msg2 = Strings.UnableToSaveStandardConfiguration;
                NotifyDialog.ShowMessage(Strings.Error, new string[] { msg1, msg2 }, NotifyButtonSet.Ok);
            } else {
                ToolbarConfigModel.WriteToolbar(GetToolbar(), path);
            }
        }

        /// <summary>
        /// Builds the Toolbar from the toolbar list's commands in display order plus the current
        /// column count and icon size.
        /// </summary>
        private Toolbar GetToolbar () {
            return ToolbarConfigModel.GetToolbar(GetCommands(_toolbarCmdsListView), _numColumns, _useLargeIcons);
        }

        /// <summary>
        /// On a read error only a message is shown and the lists, columns and icon size stay
        /// unchanged; on success the toolbar list is replaced and the available list is rebuilt so
        /// it leaves out the new toolbar commands.
        /// </summary>
        private void ReadToolbar(string fileName) {
            Toolbar toolbar;
            try {
                toolbar = ToolbarConfigModel.ReadToolbar(fileName);
            } catch (Exception e) {
                string msg1 = string.Format(Strings.ErrorWhileReading, fileName);
                string msg2 = "(" + e.Message + ")";
                NotifyDialog.ShowMessage(Strings.Error, new string[] { msg1, msg2 }, NotifyButtonSet.Ok);
                return;
            }
            SetToolbar(toolbar);
            FillAvailableCmdsListView();
        }

        /// <summary>
        /// Columns and icon size are taken from the file before the list is repopulated with the
        /// model's commands for that toolbar, with no selection.
        /// </summary>
        private void SetToolbar (Toolbar toolbar) {

            _useLargeIcons = toolbar.LargeIcons;
            _numColumns = toolbar.Columns;
            _toolbarCmdsListView.Clear ();
            _toolbarCmdsListView.SmallImageList = _imageList; 
            InsertCommands (_toolbarCmdsListView, 0, _model.GetCommands (toolbar), false);
            UpdateDialog ();
        }

        /// <summary>
        /// Built by appending to the configured directory with a backslash.
        /// </summary>
        private static string UnimanDatPath {
            get { return Config.StrakonDirectory + @"\uniman.dat"; }
        }

        /// <summary>
        /// Yields null and returns false when uniman.dat is missing or holds no "current_file"
        /// entry under "*.tlb".
        /// </summary>
        private static bool LoadLastTlbFileName(out string lastTlbFile) {
            lastTlbFile = null;
            var sysFile = new SysFile();
            if (File.Exists (UnimanDatPath)) {
                sysFile.Read (UnimanDatPath);
                lastTlbFile = sysFile.GetValue ("*.tlb", "current_file");
            }
            return lastTlbFile != null;
        }

        /// <summary>
        /// Reads the existing file first so other entries survive, then sets the one value and
        /// writes the whole file back, creating it when absent.
        /// </summary>
        private static void StoreLastTlbFileName (string lastTlbFile) {
            var sysFile = new SysFile();
            if (File.Exists (UnimanDatPath)) {
                sysFile.Read(UnimanDatPath);
            }
            sysFile.SetValue ("*.tlb", "current_file", lastTlbFile);
            sysFile.Write (UnimanDatPath);
        }

        /// <summary>
        /// Saved under the same key that Load reads back.
        /// </summary>
        protected override void SaveSettings (Settings settings) {
            base.SaveSettings (settings);
            settings.SetInt("CommandGroupIndex", _commandGroupComboBox.SelectedIndex);
        }

        /// <summary>
        /// Derives the enabled state of the buttons from list contents and selection. With 4
        /// toolbar items and only index 3 selected, up is enabled and down is not, since 3 equals
        /// Count - 1; with nothing selected both are disabled whatever the indices say.
        /// </summary>
        private void UpdateDialog () {

            int firstSelectedIndex = GetFirstSelectedIndex(_toolbarCmdsListView);
            int lastSelectedIndex = GetLastSelectedIndex(_toolbarCmdsListView);
            bool toolbarNotEmpty = _toolbarCmdsListView.Items.Count > 0;
            bool availableNotEmpty = _availableCmdsListView.Items.Count > 0;
            bool toolbarItemSelected = HasSelectedIndices(_toolbarCmdsListView);
            bool availableItemSelected = HasSelectedIndices(_availableCmdsListView);
            
            _saveAsButton.Enabled = toolbarNotEmpty;
            _leftButton.Enabled = toolbarNotEmpty && toolbarItemSelected;
            _rightButton.Enabled = availableNotEmpty && availableItemSelected;
            
            _upButton.Enabled = toolbarItemSelected && firstSelectedIndex > 0;
            _downButton.Enabled = toolbarItemSelected && lastSelectedIndex < _toolbarCmdsListView.Items.Count - 1;
        }

        /// <summary>
        /// Shows the edited command list in the live toolbar; tlb is passed by ref, and any value
        /// the call puts back is not kept.
        /// </summary>
        private void UpdateRealToolbar () {
            var tlb = GetToolbar();
            Strakon.ShowToolbar(ref tlb);
        }

        /// <summary>
        /// FillAvailableCmdsListView already calls UpdateDialog, so the second call only repeats
        /// the refresh.
        /// </summary>
        private void _commandGroupComboBox_SelectedIndexChanged (object sender, System.EventArgs e) {
            FillAvailableCmdsListView();
            UpdateDialog ();
        }

        private void _availableCmdsListView_SelectedIndexChanged (object sender, System.EventArgs e) {
            UpdateDialog ();
        }

        private void _toolbarCmdsListView_SelectedIndexChanged (object sender, System.EventArgs e) {
            UpdateDialog ();
        }

        /// <summary>
        /// Inserts the selected available commands right after the last selected toolbar item, or
        /// at the end when none is selected, and selects them. Refilling the available list
        /// afterwards drops the commands just placed. Double-clicking the available list runs this
        /// handler too.
        /// </summary>
        private void _rightButton_Click (object sender, System.EventArgs e) {
            InsertCommands (_toolbarCmdsListView, GetLastSelectedIndex(_toolbarCmdsListView) + 1, GetSelectedCommands(_availableCmdsListView), true);
            FillAvailableCmdsListView ();
            UpdateDialog ();
            UpdateRealToolbar();
        }

        /// <summary>
        /// Refilling puts removed commands back into the available list when they belong to the
        /// shown group. Double-clicking the toolbar list runs this handler too.
        /// </summary>
        private void _leftButton_Click (object sender, System.EventArgs e) {
            RemoveSelectedItems (_toolbarCmdsListView);
            FillAvailableCmdsListView ();
            UpdateDialog ();
            UpdateRealToolbar();
        }

        /// <summary>
        /// The moved block stays selected, so repeated clicks keep moving it and UpdateDialog turns
        /// the button off at the top.
        /// </summary>
        private void _upButton_Click (object sender, System.EventArgs e) {
            MoveSelectedItemsUp(_toolbarCmdsListView);
            UpdateDialog ();
            UpdateRealToolbar();
        }

        /// <summary>
        /// The moved block stays selected, so repeated clicks keep moving it and UpdateDialog turns
        /// the button off at the bottom.
        /// </summary>
        private void _downButton_Click (object sender, System.EventArgs e) {
            MoveSelectedItemsDown(_toolbarCmdsListView);
            UpdateDialog ();
            UpdateRealToolbar();
        }

        /// <summary>
        /// Gives a file dialog filter of the form "&lt;label&gt; (*.tlb)|*.tlb".
        /// </summary>
        private string GetFilter () {
            return string.Format ("{0} (*.tlb)|*.tlb", Strings.Toolbar);
        }

        /// <summary>
        /// Starts at the last file, or at the system folder when there is none. The chosen path
        /// becomes _lastTlbFile even when WriteToolbar refuses a "standard" name.
        /// </summary>
        private void _saveAsButton_Click (object sender, System.EventArgs e) {
            string file = _lastTlbFile;
            if (_lastTlbFile == null) {
                file = _sysTlbPath;
            }
            if (FileDialogUtils.ShowSaveFileDialog(GetFilter(), ref file, true)) {
                _lastTlbFile = file;
                WriteToolbar(_lastTlbFile);
                SetDialogTitle();
            }
        }

        /// <summary>
        /// Always starts at the system folder. The live toolbar is pushed even when the dialog is
        /// cancelled.
        /// </summary>
        private void _openButton_Click (object sender, System.EventArgs e) {
            string file = _sysTlbPath;
            if (FileDialogUtils.ShowOpenFileDialog(null, ref file, GetFilter(), 1)) {
                _lastTlbFile = file;
                ReadToolbar(file);
                SetDialogTitle();
            }
            UpdateRealToolbar();
        }

        /// <summary>
        /// Runs on every close. On OK the list is written to the current file; on any other result
        /// the current file is reread so the lists, and the live toolbar pushed next, return to the
        /// saved state.
        /// </summary>
        private void Cleanup () {

            if (DialogResult == DialogResult.OK) {

                WriteToolbar (_currentTlbFile);
            } else {
                ReadToolbar (_currentTlbFile);
            }
            UpdateRealToolbar();
        }

        /// <summary>
        /// DialogResult is set before Close so Cleanup, run from FormClosing, sees OK.
        /// </summary>
        private void HandleOkButtonClick (object sender, System.EventArgs e) {
            DialogResult = DialogResult.OK;
            Close ();
        }

        /// <summary>
        /// Sets Cancel before closing so Cleanup rereads the current file rather than writing it.
        /// </summary>
        private void HandleCancelButtonClick (object sender, System.EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close ();
        }

        /// <summary>
        /// FormClosing fires for the OK and Cancel buttons and for closing from the title bar
        /// alike, so Cleanup covers every way out.
        /// </summary>
        private void ToolbarConfigDialog_FormClosing (object sender, FormClosingEventArgs e) {
            Cleanup ();
        }

        private void _infoButton_Click (object sender, System.EventArgs e) {
            ShowLastTlbFileName ();
        }

        /// <summary>
        /// The settings dialog edits the icon size and column count in place through ref; when it
        /// returns true the live toolbar is refreshed, unless Load has not finished.
        /// </summary>
        private void _settingsButton_Click(object sender, EventArgs e) {
            if (ToolbarConfigSettingsModel.ShowDialog(ref _useLargeIcons, ref _numColumns)) {
                if (!_loading) {
                    UpdateRealToolbar();
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container before the base dialog.
        /// </summary>
        protected override void Dispose (bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        /// <summary>
        /// Builds the controls; both list views use View.List, and each list's double-click is
        /// wired to the button that moves items to the other side.
        /// </summary>
        private void InitializeComponent () {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (ToolbarConfigDialog));
            this._upButton = new Fensarex.DialogsBase.Controls.IconButtonLarge ();
            this._downButton = new Fensarex.DialogsBase.Controls.IconButtonLarge ();
            this._openButton = new Fensarex.DialogsBase.Controls.IconButtonLarge ();
            this._saveAsButton = new Fensarex.DialogsBase.Controls.IconButtonLarge ();
            this._leftButton = new Fensarex.DialogsBase.Controls.IconButtonLarge ();
            this._rightButton = new Fensarex.DialogsBase.Controls.IconButtonLarge ();
            this._toolbarCmdsListView = new System.Windows.Forms.ListView ();
            this._availableCmdsListView = new Fensarex.DialogsBase.Controls.ListView ();
            this._commandGroupComboBox = new System.Windows.Forms.ComboBox ();
            this._mainPanel = new System.Windows.Forms.TableLayoutPanel ();
            this.panel4 = new System.Windows.Forms.Panel ();
            this._infoButton = new Fensarex.DialogsBase.Controls.IconButtonLarge ();
            this.panel2 = new System.Windows.Forms.Panel ();
            this.panel1 = new System.Windows.Forms.Panel ();
            this.panel3 = new System.Windows.Forms.Panel ();
            this.label2 = new Fensarex.DialogsBase.Controls.Label ();
            this.label3 = new Fensarex.DialogsBase.Controls.Label ();
            this._settingsButton = new Fensarex.DialogsBase.Controls.IconButtonLarge ();
            this._mainPanel.SuspendLayout ();
            this.panel4.SuspendLayout ();
            this.panel2.SuspendLayout ();
            this.panel1.SuspendLayout ();
            this.panel3.SuspendLayout ();
            this.SuspendLayout ();
            // 
            // _upButton
            // 
            resources.ApplyResources (this._upButton, "_upButton");
            this._upButton.Icon = (Fensarex.Imagery.IconId20X20) 1408;
            this._upButton.Marked = false;
            this._upButton.MaximumSize = new System.Drawing.Size (30, 30);
            this._upButton.MinimumSize = new System.Drawing.Size (30, 30);
            this._upButton.Name = "_upButton";
            this._upButton.UseVisualStyleBackColor = true;
            this._upButton.Click += new System.EventHandler (this._upButton_Click);
            // 
            // _downButton
            // 
            resources.ApplyResources (this._downButton, "_downButton");
            this._downButton.Icon = (Fensarex.Imagery.IconId20X20) 400;
            this._downButton.Marked = false;
            this._downButton.MaximumSize = new System.Drawing.Size (30, 30);
            this._downButton.MinimumSize = new System.Drawing.Size (30, 30);
            this._downButton.Name = "_downButton";
            this._downButton.UseVisualStyleBackColor = true;
            this._downButton.Click += new System.EventHandler (this._downButton_Click);
            // 
            // _openButton
            // 
            this._openButton.Icon = (Fensarex.Imagery.IconId20X20) 837;
            resources.ApplyResources (this._openButton, "_openButton");
            this._openButton.Marked = false;
            this._openButton.MaximumSize = new System.Drawing.Size (30, 30);
            this._openButton.MinimumSize = new System.Drawing.Size (30, 30);
            this._openButton.Name = "_openButton";
            this._openButton.Click += new System.EventHandler (this._openButton_Click);
            // 
            // _saveAsButton
            // 
            this._saveAsButton.Icon = (Fensarex.Imagery.IconId20X20) 1154;
            resources.ApplyResources (this._saveAsButton, "_saveAsButton");
            this._saveAsButton.Marked = false;
            this._saveAsButton.MaximumSize = new System.Drawing.Size (30, 30);
            this._saveAsButton.MinimumSize = new System.Drawing.Size (30, 30);
            this._saveAsButton.Name = "_saveAsButton";
            this._saveAsButton.Click += new System.EventHandler (this._saveAsButton_Click);
            // 
            // _leftButton
            // 
            this._leftButton.Icon = (Fensarex.Imagery.IconId20X20) 679;
            resources.ApplyResources (this._leftButton, "_leftButton");
            this._leftButton.Marked = false;
            this._leftButton.MaximumSize = new System.Drawing.Size (30, 30);
            this._leftButton.MinimumSize = new System.Drawing.Size (30, 30);
            this._leftButton.Name = "_leftButton";
            this._leftButton.UseVisualStyleBackColor = true;
            this._leftButton.Click += new System.EventHandler (this._leftButton_Click);
            // 
            // _rightButton
            // 
            this._rightButton.Icon = (Fensarex.Imagery.IconId20X20) 1117;
            resources.ApplyResources (this._rightButton, "_rightButton");
            this._rightButton.Marked = false;
            this._rightButton.MaximumSize = new System.Drawing.Size (30, 30);
            this._rightButton.MinimumSize = new System.Drawing.Size (30, 30);
            this._rightButton.Name = "_rightButton";
            this._rightButton.UseVisualStyleBackColor = true;
            this._rightButton.Click += new System.EventHandler (this._rightButton_Click);
            // 
            // _toolbarCmdsListView
            // 
            resources.ApplyResources (this._toolbarCmdsListView, "_toolbarCmdsListView");
            // Keeps the selection visible while focus is on the buttons that act on it.
            this._toolbarCmdsListView.HideSelection = false;
            this._toolbarCmdsListView.Name = "_toolbarCmdsListView";
            this._toolbarCmdsListView.UseCompatibleStateImageBehavior = false;
            this._toolbarCmdsListView.View = System.Windows.Forms.View.List;
            this._toolbarCmdsListView.SelectedIndexChanged += new System.EventHandler (this._toolbarCmdsListView_SelectedIndexChanged);
            this._toolbarCmdsListView.DoubleClick += new System.EventHandler (this._leftButton_Click);
            // 
            // _availableCmdsListView
            // 
            resources.ApplyResources (this._availableCmdsListView, "_availableCmdsListView");
            this._availableCmdsListView.HideSelection = false;
            this._availableCmdsListView.Name = "_availableCmdsListView";
            this._availableCmdsListView.UseCompatibleStateImageBehavior = false;
            this._availableCmdsListView.View = System.Windows.Forms.View.List;
            this._availableCmdsListView.SelectedIndexChanged += new System.EventHandler (this._availableCmdsListView_SelectedIndexChanged);
            this._availableCmdsListView.DoubleClick += new System.EventHandler (this._rightButton_Click);
            // 
            // _commandGroupComboBox
            // 
            this._commandGroupComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._commandGroupComboBox.FormattingEnabled = true;
            resources.ApplyResources (this._commandGroupComboBox, "_commandGroupComboBox");
            this._commandGroupComboBox.Name = "_commandGroupComboBox";
            this._commandGroupComboBox.SelectedIndexChanged += new System.EventHandler (this._commandGroupComboBox_SelectedIndexChanged);
            // 
            // _mainPanel
            // 
            resources.ApplyResources (this._mainPanel, "_mainPanel");
            // Controls are placed by column and row: the available list is in column 0, the move
            // buttons in column 1, and the toolbar list in column 2.
            this._mainPanel.Controls.Add (this.panel4, 2, 0);
            this._mainPanel.Controls.Add (this.panel2, 2, 3);
            this._mainPanel.Controls.Add (this._availableCmdsListView, 0, 2);
            this._mainPanel.Controls.Add (this._toolbarCmdsListView, 2, 2);
            this._mainPanel.Controls.Add (this.panel1, 1, 2);
            this._mainPanel.Controls.Add (this.panel3, 0, 0);
            this._mainPanel.Controls.Add (this.label2, 0, 1);
            this._mainPanel.Controls.Add (this.label3, 2, 1);
            // Keeps the two lists and the button columns from shrinking below a usable size.
            this._mainPanel.MinimumSize = new System.Drawing.Size (700, 400);
            this._mainPanel.Name = "_mainPanel";
            // 
            // panel4
            // 
            this.panel4.Controls.Add (this._settingsButton);
            this.panel4.Controls.Add (this._infoButton);
            this.panel4.Controls.Add (this._openButton);
            this.panel4.Controls.Add (this._saveAsButton);
            resources.ApplyResources (this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // _infoButton
            // 
            this._infoButton.Icon = (Fensarex.Imagery.IconId20X20) 608;
            resources.ApplyResources (this._infoButton, "_infoButton");
            this._infoButton.Marked = false;
            this._infoButton.MaximumSize = new System.Drawing.Size (30, 30);
            this._infoButton.MinimumSize = new System.Drawing.Size (30, 30);
            this._infoButton.Name = "_infoButton";
            this._infoButton.Click += new System.EventHandler (this._infoButton_Click);
            // 
            // panel2
            // 
            resources.ApplyResources (this.panel2, "panel2");
            this.panel2.Controls.Add (this._upButton);
            this.panel2.Controls.Add (this._downButton);
            this.panel2.Name = "panel2";
            // 
            // panel1
            // 
            resources.ApplyResources (this.panel1, "panel1");
            this.panel1.Controls.Add (this._leftButton);
            this.panel1.Controls.Add (this._rightButton);
            this.panel1.Name = "panel1";
            // 
            // panel3
            // 
            this.panel3.Controls.Add (this._commandGroupComboBox);
            resources.ApplyResources (this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // label2
            // 
            resources.ApplyResources (this.label2, "label2");
            this.label2.FixedSize = false;
            this.label2.MinimumSize = new System.Drawing.Size (124, 14);
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources (this.label3, "label3");
            this.label3.FixedSize = false;
            this.label3.MinimumSize = new System.Drawing.Size (158, 14);
            this.label3.Name = "label3";
            // 
            // _settingsButton
            // 
            this._settingsButton.Icon = (Fensarex.Imagery.IconId20X20) 1216;
            resources.ApplyResources (this._settingsButton, "_settingsButton");
            this._settingsButton.Marked = false;
            this._settingsButton.MaximumSize = new System.Drawing.Size (30, 30);
            this._settingsButton.MinimumSize = new System.Drawing.Size (30, 30);
            this._settingsButton.Name = "_settingsButton";
            this._settingsButton.UseVisualStyleBackColor = true;
            this._settingsButton.Click += new System.EventHandler (this._settingsButton_Click);
            // 
            // ToolbarConfigDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources (this, "$this");
            this.Controls.Add (this._mainPanel);
            this.DoActivation = false;
            this.Name = "ToolbarConfigDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler (this.ToolbarConfigDialog_FormClosing);
            this.Load += new System.EventHandler (this.ToolbarConfigDialog_Load);
            // Index 0 brings the main panel to the front of the dialog's z-order.
            this.Controls.SetChildIndex (this._mainPanel, 0);
            this._mainPanel.ResumeLayout (false);
            this._mainPanel.PerformLayout ();
            this.panel4.ResumeLayout (false);
            this.panel2.ResumeLayout (false);
            this.panel1.ResumeLayout (false);
            this.panel3.ResumeLayout (false);
            this.ResumeLayout (false);
            this.PerformLayout ();
        }

    }
}
