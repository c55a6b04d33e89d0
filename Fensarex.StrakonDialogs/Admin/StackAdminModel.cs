/*
 * Loads a list of stack or palette entries from an XML file in a workspace folder and shows it in
 * a StackAdminDialog. When the dialog closes with OK, it writes the edited list back to the same
 * file. The static Show methods build a model, preselect the row whose name matches the caller's
 * entry, show the dialog modally and, on OK, hand back the entry at CurrentIndex. Each row in
 * Items is a StackDataView wrapping a StackData object held in _stackDataList, and SaveDates
 * copies the rows back into those objects before writing. Changing Workspace rereads the file from
 * the new folder and rebuilds the rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonInterfaces.Stack;

namespace Fensarex.StrakonDialogs.Admin
{
    public class StackAdminModel
    {
        /// <summary>
        /// Folder holding stack.xml and palette.xml. The constructor fills it directly rather than
        /// through the Workspace setter, so the file is read only once, by InitAdminModel.
        /// </summary>
        private string _workspace;
        public IBindingList Items { get;  protected set; }
        /// <summary>
        /// Holds the deserialized file contents. It stays null until a file has been read, and
        /// FromXml leaves it unchanged when reading fails.
        /// </summary>
        private StackDataList _stackDataList;
        public bool ReadOnly { get; set; }
        private StackAdminDialog _adminDialog;
        
        public string Workspace
            {
            get { return this._workspace; }
            set
            {
                // Assigning the same path does nothing, so the file is not reread and the rows are
                // not rebuilt.
                if (value == this._workspace)
                {
                    return;
                }
                this._workspace = value;
                HandlePropertyChangedWorkspace();
            }
        }

        public int CurrentIndex { get; set; }

        public enum AdminTypeEnum {Stack, Palette}
        public AdminTypeEnum AdminType { get; private set; }

        private StackAdminModel(AdminTypeEnum adminType)
        {
            this.AdminType = adminType;
            // The workspace has to be known before InitAdminModel runs, because ReadDates builds
            // the file path from it.
            Strakon.GetSystemPath(true, "ftele", "", out _workspace);
            InitAdminModel();
        }

        public void InitAdminModel()
        {
            ReadDates();
            FillViewModelItems();
        }

        protected void FillViewModelItems()
        {
            
            // The list is created once and afterwards only cleared, so anything bound to Items
            // keeps the same instance across reloads.
            if (this.Items == null)
            {
                this.Items = new SortableBindingList<StackDataView>();
            }
            else
            {
                this.Items.Clear();
            }
            if (_stackDataList != null && _stackDataList.Items.Any()) 
            {
                foreach (StackData item in _stackDataList.Items) 
                {
                    var view = new StackDataView(item);
                    this.Items.Add(view);
                }
                
            }
        }

        private void ReadDates()
        {
            // Stack mode reads stack.xml and palette mode reads palette.xml in the workspace. If
            // the file is missing or unreadable, _stackDataList keeps its previous value.
            StackDataList.FromXml(this.AdminType == AdminTypeEnum.Stack ? Path.Combine(_workspace, "stack.xml") : Path.Combine(_workspace, "palette.xml"), ref _stackDataList);
        }

        private void SaveDates()
        {
            if (this._stackDataList == null)
            {
                this._stackDataList = new StackDataList();
            }
            foreach (StackDataView item in Items)
            {
                // In palette mode, every row's type is set through the Type setter, which falls
                // back to STANDARD_STACK on text it cannot parse.
                if (this.AdminType == AdminTypeEnum.Palette)
                {
                    item.Type = StackAdminStrings.Palette;
                }
                // A row without a DataSource was added in the dialog. It gets a new StackData
                // appended to the list before its values are copied in.
                if (item.DataSource == null)
                {
                    var stackData = new StackData();
                    this._stackDataList.Items.Add(stackData);
                    item.DataSource = stackData;
                }
                item.FromViewToModel();
            }
            // Entries that no row references any more were deleted in the dialog and are removed
            // before writing. The loop iterates over a copy so it can remove from the list itself.
            var keptEntries = Items.Cast<StackDataView>().Select(view => view.DataSource).ToList();
            foreach (var stackData in this._stackDataList.Items.ToList())
            {
                if (!keptEntries.Contains(stackData))
                {
                    this._stackDataList.Items.Remove(stackData);
                }
            }
            StackDataList.ToXml(this.AdminType == AdminTypeEnum.Stack ? Path.Combine(_workspace, "stack.xml") : Path.Combine(_workspace, "palette.xml"), _stackDataList);
        }

        void HandlePropertyChangedWorkspace()
        {
            UpdateAdminEntryList();
            FillViewModelItems();
        }

        void _adminDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only an OK close saves. The handler runs while the form closes, before ShowDialog
            // returns, so new rows already have a DataSource when SearchSelectedEntry reads it.
            if (_adminDialog.DialogResult == DialogResult.OK) 
            {
                SaveDates();
            }
        }
        protected void UpdateAdminEntryList()
        {
            // Clearing first means that if the new folder has no readable file, the list ends up
            // empty instead of still showing the old folder's entries.
            if (_stackDataList != null && _stackDataList.Items.Any())
            {
                _stackDataList.Items.Clear();
            }
            ReadDates();
        }

        private StackData SearchSelectedEntry()
        {
            // Returns the StackData behind the row at CurrentIndex, so CurrentIndex must lie
            // within Items.
            return (Items[CurrentIndex] as StackDataView).DataSource;
        }

        private void SearchSelectedIndex(StackData data)
        {
            // Matches the caller's entry by Name. If the third row matches, CurrentIndex becomes
            // 2; with no match it falls back to 0, the first row.
            var found = (Items as BindingList<StackDataView>).FirstOrDefault(item => item.DataSource.Name.Equals(data.Name));
            this.CurrentIndex = found == null ? 0: (Items as SortableBindingList<StackDataView>).IndexOf(found);
        }

        private DialogResult ShowDialog()
        {
            _adminDialog = new StackAdminDialog();
            _adminDialog.DataSource = this;
            _adminDialog.ReadOnly = this.ReadOnly;
            _adminDialog.Text = this.AdminType == AdminTypeEnum.Stack ? StackAdminStrings.StackAdmin : StackAdminStrings.PaletteAdmin;
            // Saving is tied to the FormClosed event rather than to the result returned below.
            _adminDialog.FormClosed += _adminDialog_FormClosed;
            return _adminDialog.ShowDialog();
        }

        /// <summary>
        /// Returns the DialogResult cast to int. selectedEntry is replaced only on OK, and
        /// selectionMode opens the dialog read-only.
        /// </summary>
        public static int ShowStackAdminDialog(bool selectionMode, ref AdminData selectedEntry)
        {
            var viewModel = new StackAdminModel(AdminTypeEnum.Stack);
            var data = StackData.ConvertFromStackAdminData(selectedEntry);
            viewModel.SearchSelectedIndex(data);
           
            viewModel.ReadOnly = selectionMode;
            var dialogResult = viewModel.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                data = viewModel.SearchSelectedEntry();
                selectedEntry = data.ConvertToStackAdminData();
            }
            return (int)dialogResult;
        }

        /// <summary>
        /// Follows the same flow as ShowStackAdminDialog, but reads and writes palette.xml and
        /// titles the dialog for palettes.
        /// </summary>
        public static int ShowPaletteAdminDialog(bool selectionMode, ref AdminData selectedEntry)
        {
            var viewModel = new StackAdminModel(AdminTypeEnum.Palette);
            var data = StackData.ConvertFromStackAdminData(selectedEntry);
            viewModel.SearchSelectedIndex(data);
            viewModel.ReadOnly = selectionMode;
            var dialogResult = viewModel.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                data = viewModel.SearchSelectedEntry();
                selectedEntry = data.ConvertToStackAdminData();
            }
            return (int) dialogResult;
        }
    }
}
