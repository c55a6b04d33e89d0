  /*
   * Builds and runs the drawing administration view: a grid of drawing records from a
   * DrawingAdminModel, a row of option buttons, a read-only workspace box, and a split preview
   * area with a 2D picture and a 3D cube view. Most button clicks do no work here; they raise an
   * AdminControlActionEventArgs through OnPerformAction with an action key, and the host carries
   * out the action. Grid selection flows two ways: user selection is reported as a
   * SelectionChangedEventArgs, and the model's MarkedChanged event pushes rows back into the grid.
   * Column layout, sort, filter and preview options are read from and written to a Settings tree.
   * Default column sets and preview defaults depend on ReadOnly, so that flag should be set before
   * LoadSettings runs.
   */
  using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Fensarex.StrakonUtil;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.Util;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.Editor;
using DataGridView = Fensarex.DialogsBase.Controls.DataGridView;


namespace Fensarex.StrakonDialogs.Admin
{
    public class DrawingAdminControl : AdminControl
    {
        /// <summary>
        /// Editor instance that feeds the 3D cube view. It stays null when the process is the
        /// dialog tester, because SetEditor is then skipped.
        /// </summary>
        private Editor.Editor _editor = null;
        /// <summary>
        /// Dialog attached to _editor in SetEditor; it is detached from the previous editor before
        /// a new editor is created.
        /// </summary>
        private EditorDialog _editorDialog;
        private Fensarex.DialogsBase.Controls.IconButtonSmall _workspaceButton;
        private Fensarex.DialogsBase.Controls.TextBox _workspaceTextBox;
        /// <summary>
        /// Set by any KeyDown in the grid and cleared by any KeyUp. While it is set, double-clicks
        /// on cells are ignored.
        /// </summary>
        private bool _ctrlPressed;
        /// <summary>
        /// True while Panel2 shows the "no model reference" image and tooltip. The next
        /// Change3dPreview call restores the default image before it tries again.
        /// </summary>
        private bool _3dPreviewPanelChanged;

        /// <summary>
        /// Column identifiers. Each one serves as both the column Name and its bound property name.
        /// FreeText is used as a prefix for FreeText1 to FreeText11.
        /// </summary>
        private static class ColumnNames
        {
            public const string SequenceNumber = "SequenceNumber";
            public const string Locker = "Locker";
            public const string Name = "Name";
            public const string DrawingNumber = "DrawingNumber";
            public const string Index = "Index";
            public const string Index2 = "Index2";
            public const string Description = "Description";
            public const string Date = "Date";
            public const string Time = "Time";
            public const string SignedDate = "SignedDate";
            public const string FileSize = "FileSize";
            public const string PictureExists = "PictureExists";
            public const string Author = "Author";
            public const string Author2 = "Author2";
            public const string Author3 = "Author3";
            public const string Author4 = "Author4";
            public const string Component = "Component";
            public const string Level = "Level";
            public const string Quantity = "Quantity";
            public const string PaperSize = "PaperSize";
            public const string Version = "Version";
            public const string PpcOutput = "PpcOutput";
            public const string FreeText = "FreeText";
            public const string IsShopDrawing = "IsShopDrawing";
            public const string IsShopDrawingText = "IsShopDrawingText";
            public const string Status = "Status";
            public const string OrderNumber = "OrderNumber";
            public const string RebarDrawing = "RebarDrawing";
            public const string Project = "Project";
            public const string Project2 = "Project2";
            public const string Project3 = "Project3";
            public const string Customer = "Customer";
            public const string Customer2 = "Customer2";
            public const string Customer3 = "Customer3";
            public const string AsbNumber1 = "AsbNumber1";
            public const string AsbNumber2 = "AsbNumber2";
            public const string PpcQuantity = "PpcQuantity";
            public const string PpcPosition = "PpcPosition";
            public const string PpcType = "PpcType";
            public const string PpcVolume = "PpcVolume";
            public const string PpcWeight = "PpcWeight";

            public const string SheetWidth = "SheetWidth";
            public const string SheetHeight = "SheetHeight";
            public const string Scale = "Scale";
        }

        /// <summary>
        /// The order matters here. InitializeComponent creates the workspace controls that
        /// SetOptionButtons resizes, and the columns from InitDataGridView must exist before any
        /// settings or filters refer to them by name.
        /// </summary>
        public DrawingAdminControl() : base(true)
        {
            InitializeComponent();

            SetOptionButtons();

            InitDataGridView();

            _adminFileName = AdminModelUtils.GetAdminFileName(AdministrationTypes.Drawing);

            // _previewBoxBackgroundPanel ist ein SplitContainer und hat die Panels "Panel1" und "Panel2".
            // Panel1 enthält die PictureBox und Panel2 enthält eine Cube-View, also eine Modell-Referenz 3 dreidimensionale Darstellung (falls vorhanden).
            _previewBoxBackgroundPanel.Panel1.Click += Panel1_Click;
            // Clicking Panel1 loads the 2D image of the selected row. Clicking Panel2 tries to
            // fill the 3D view.
            _previewBoxBackgroundPanel.Panel2.Click += Panel2_Click;

            _previewBoxBackgroundPanel.Panel2Collapsed = false;     // Panel 2 nie ausblenden.

            // Panel2 starts with the "model reference not existing" image, which Change3dPreview
            // later swaps or restores.
            _previewBoxBackgroundPanel.Panel2.BackgroundImage = Images.GetImage(HelpImageId.ModelRefNotExisting);
            _previewBoxBackgroundPanel.Panel2.BackgroundImageLayout = ImageLayout.Center;
            _previewBoxToolTip.SetToolTip(_previewBoxBackgroundPanel.Panel2,
                AdminControlStrings.KlickFor3dPreviewModellRefToolTip);

            this.AdminModelSettings = new DrawingAdminModelSettings("DrawingAdminModelSettings", AdminModelStrings.DrawingAdmin);

            // Events
            _dataGridView.SelectionChanged += _dataGridView_SelectionChanged;
            // Each grid handler either reports to the host or updates local state.
            // SelectionChanged and Sorted work with the model's MarkedChanged cycle, so they need
            // a DrawingAdminModel as DataSource.
            _dataGridView.CellMouseDoubleClick += _dataGridView_CellMouseDoubleClick;
            _dataGridView.KeyUp += _dataGridView_KeyUp;
            _dataGridView.KeyDown += _dataGridView_KeyDown;
            _dataGridView.Sorted += _dataGridView_Sorted;
            _dataGridView.CellMouseClick += _dataGridView_CellMouseClick;

            // Runs after SetOptionButtons has already shifted the text box, and recomputes its
            // position and width from the final panel and button geometry.
            FitWorkspaceTextBox();

            // When running inside the dialog tester executable, no editor is created. _editor then
            // stays null and the 3D view is never filled through it.
            if (!Application.ExecutablePath.ToUpper().EndsWith("\\DIALOGTESTER.EXE"))
            {
                SetEditor();
            }
        }
        
        /// <summary>
        /// Disposes the cube view and, if one was created, the editor, before the base class
        /// releases the remaining designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _cubeView.Dispose();
                if (_editor != null)
                {
                    _editor.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Any cell click re-evaluates which buttons are enabled for the current selection.
        /// </summary>
        private void _dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            SwitchButtons();
        }

        /// <summary>
        /// Always asks the base for selected rows with useCurrentAsDefault set to false, ignoring
        /// the caller's argument. When no cell is selected the result is therefore empty, not the
        /// current row.
        /// </summary>
        protected override int[] GetRowIndexesOfSelectedCells(bool useCurrentAsDefault = true)
        {
            return base.GetRowIndexesOfSelectedCells(false);
        }


        /// <summary>
        /// After a user sort the rows change position, so the model is asked to raise MarkedChanged
        /// again, which reselects the marked rows at their new indexes.
        /// </summary>
        private void _dataGridView_Sorted(object sender, EventArgs e)
        {
            (DataSource as DrawingAdminModel).OnMarkedChanged();
        }

        /// <summary>
        /// While the model reports that sorting is running, selection changes come from reordering
        /// rather than the user, so they are not reported to the host.
        /// </summary>
        private void _dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            if ((DataSource as DrawingAdminModel).SortingIsRun)
            {
                return;
            }

            // Reports the selected row indexes to the host. The list can be empty, because
            // GetRowIndexesOfSelectedCells does not fall back to the current row.
            SelectionChangedEventArgs ea = new SelectionChangedEventArgs();
            ea.SelectedRowIndexes = GetRowIndexesOfSelectedCells();
            OnPerformAction(ea);
        }

        private void _dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            _ctrlPressed = true;
        }

        /// <summary>
        /// Home and End are handled on key up. The current cell moves to the first or last visible
        /// column in the first selected row, and the grid scrolls horizontally if that cell is off
        /// screen.
        /// </summary>
        private void _dataGridView_KeyUp(object sender, KeyEventArgs e)
        {
            _ctrlPressed = false;
            if (e.KeyCode == Keys.Home || e.KeyCode == Keys.End)
            {
                // With no selected row, GetFirstRow returns -1 and nothing moves.
                int rowIndex = _dataGridView.Rows.GetFirstRow(DataGridViewElementStates.Selected);
                if (rowIndex < 0)
                {
                    return;
                }
                int colIndex;
     
                if (e.KeyCode == Keys.End)
                {
                    // GetLastColumn works in display order, so this finds the right-most visible
                    // column even after columns were reordered, which may differ from the highest
                    // Index.
                    colIndex = _dataGridView.Columns.GetLastColumn(DataGridViewElementStates.Visible,DataGridViewElementStates.None).Index;                        
                    // Behebt, dass bei STRG+End nicht die letzte Spalte bzw. INDEX- Spalte aktDisplayed wird, sollte DisplayIndex anders sein
                    _dataGridView.CurrentCell = _dataGridView.Rows[rowIndex].Cells[colIndex];
                    if (!_dataGridView.CurrentCell.Displayed)
                    {
                        _dataGridView.FirstDisplayedScrollingColumnIndex = colIndex;
                    }
                }
                else
                {
                    // Home uses the left-most visible column in display order.
                    colIndex = _dataGridView.Columns.GetFirstColumn(DataGridViewElementStates.Visible, DataGridViewElementStates.None).Index;
                }
                // Start| End final setzen und anzeigen lassen
                _dataGridView.CurrentCell = _dataGridView.Rows[rowIndex].Cells[colIndex];
                if (!_dataGridView.CurrentCell.Displayed)
                {
                    _dataGridView.FirstDisplayedScrollingColumnIndex = colIndex;
                }
            }
        }

        /// <summary>
        /// A double-click while a key is still held down (as tracked by _ctrlPressed) is swallowed.
        /// Otherwise the base handles it.
        /// </summary>
        protected override  void _dataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (_ctrlPressed)
            {
                return;
            }

            base._dataGridView_CellMouseDoubleClick(sender, e);
        }

        /// <summary>
        /// Shows the 2D preview for the first selected row. With no selection, FirstOrDefault
        /// yields 0, so row 0's image key is used.
        /// </summary>
        private void Panel1_Click(object sender, EventArgs e)
        {
            int rowIndex = GetRowIndexesOfSelectedCells().FirstOrDefault();
            string imageKey = (DataSource as DrawingAdminModel).GetImageKey(rowIndex);
            // The image is fetched by the model's key under the "AdminEntryPreview" category, then
            // the picture box is shown and repositioned.
            _pictureBox.Image = AdminControlPreviewImageManager.GetImage(imageKey, "AdminEntryPreview");
            _pictureBox.Visible = true;

            Change2dPreview();
            ActualizePictureBoxLocation();
        }

        /// <summary>
        /// Under the test application no 3D view is attempted, which matches _editor being unset
        /// there.
        /// </summary>
        private void Panel2_Click(object sender, EventArgs e)
        {
            if (!_testApplication)
            {
                Change3dPreview(true);
            }
        }

        /// <summary>
        /// Replaces the editor. The old editor's dialog is released first so that only one editor
        /// stays wired to an EditorDialog, and the cube view is then bound to the first view of the
        /// new editor.
        /// </summary>
        private void SetEditor()
        {
            if (_editor != null)
            {
                _editor.SetEditorDialog(null);
            }

            _editor = Editor.Editor.Create();
            _editorDialog = new EditorDialog();
            _editor.SetEditorDialog(_editorDialog);

            _cubeView.View = _editor.GetViews()[0];
        }

        /// <summary>
        /// Adds all option buttons to an auto-sizing panel. The panel's growth is then taken from
        /// the workspace text box, so the box keeps its right edge. Example: if the panel grows
        /// from 300 to 420, dw is 120, and a box at X 504 with width 243 moves to X 624 with width
        /// 123.
        /// </summary>
        protected override void SetOptionButtons()
        {
            int ow = _optionButtonsPanel.Width;

            _optionButtonsPanel.AutoSize = true;

            // The last argument of AddButton differs per button. The transfer, open and settings
            // buttons pass false, all others true.
            _optionButtonsPanel.AddButton(
                    "drawingPreviewButton",
                    IconId20X20.Print16,
                    AdminControlStrings.DrawingPreview,
                    drawingPreviewButton_Click,
                    true);
            _optionButtonsPanel.AddButton(
                    "graphSelectionButton",
                    IconId20X20.Display16,
                    AdminControlStrings.GraphicalSelection,
                    graphSelectionButton_Click,
                    true);
            _optionButtonsPanel.AddButton(
                    "saveSessionButton",
                    IconId20X20.LocalDirectory16,
                    AdminControlStrings.SaveSession,
                    saveSessionButton_Click,
                    true);
            _optionButtonsPanel.AddButton(
                    "readSessionButton",
                    IconId20X20.Reload16,
                    AdminControlStrings.ReadSession,
                    readSessionButton_Click,
                    true);
            _optionButtonsPanel.AddButton(
                    "transferAutomaticButton",
                    IconId20X20.Transfer16,
                    AdminControlStrings.TransferAutomatic,
                    transferAutomaticButton_Click,
                    false);
            _optionButtonsPanel.AddButton(
                    "transferManualButton",
                    IconId20X20.TransferFile16,
                    AdminControlStrings.TransferManual,
                    transferManualButton_Click,
                    false);
            _optionButtonsPanel.AddButton(
                    "openDrawingsButton",
                    IconId20X20.DirBlank24,
                    Strings.Open,
                    openDrawingsButton_Click,
                    false);
            _optionButtonsPanel.AddButton(
                    "modifyDrawingDataButton",
                    IconId20X20.Drawing16,
                    AdminControlStrings.ModifyDrawingData,
                    modifyDrawingDataButton_Click,
                    true);
            _optionButtonsPanel.AddButton(
                    "unlockButton",
                    IconId20X20.LockLock16,
                    AdminControlStrings.Unlock,
                    unlockButton_Click,
                    true);
            _optionButtonsPanel.AddButton(
                    "deleteButton",
                    IconId20X20.Delete16,
                    AdminControlStrings.Delete,
                    deleteButton_Click,
                    true);
            _optionButtonsPanel.AddButton(
                    "copyButton",
                    IconId20X20.Copy16,
                    AdminControlStrings.DrawingCopy,
                    copyButton_Click,
                    true);
            _optionButtonsPanel.AddButton(
                    "outputToOfficeButton",
                    IconId20X20.ExcelTable16,
                    AdminControlStrings.OutputToOffice,
                    outputToOfficeButton_Click,
                    true);
            _optionButtonsPanel.AddButton(
                    "customizingColumnsButton",
                    IconId20X20.DocumentList16,
                    AdminControlStrings.CustomizingColumns,
                    customizingColumnsButton_Click,
                    true);
            _optionButtonsPanel.AddButton(
               "settingsButton",
                    IconId20X20.Settings16,
                    AdminControlStrings.Settings,
                    settingsButton_Click,
                    false);
            _optionButtonsPanel.AddButton(
                    "updateButton",
                    IconId20X20.Delta16,
                    AdminControlStrings.UpdateCash,
                    updateButton_Click,
                    true);

            // The width is measured again after AutoSize has taken effect on the added buttons;
            // the difference is the space they took.
            int nw = _optionButtonsPanel.Width;
            int dw = nw - ow;
            Point tLoc = _workspaceTextBox.Location;
            Size tSize = _workspaceTextBox.Size;

            _workspaceTextBox.Size = new Size(tSize.Width - dw, tSize.Height);
            _workspaceTextBox.Location = new Point(tLoc.X + dw, tLoc.Y);
        }

        /// <summary>
        /// The handlers below only raise an action key with argument 0 to the host. Each action is
        /// carried out by whoever handles PerformAction.
        /// </summary>
        void drawingPreviewButton_Click(object sender, EventArgs e)
        {
            AdminControlActionEventArgs ea = new AdminControlActionEventArgs(AdminControlActionKeys.DrawingPreview, 0);
            OnPerformAction(ea);
        }

        void saveSessionButton_Click(object sender, EventArgs e)
        {
            AdminControlActionEventArgs ea = new AdminControlActionEventArgs(AdminControlActionKeys.SaveSession, 0);
            OnPerformAction(ea);
        }

        void readSessionButton_Click(object sender, EventArgs e)
        {
            AdminControlActionEventArgs ea = new AdminControlActionEventArgs(AdminControlActionKeys.ReadSession, 0);
            OnPerformAction(ea);
        }

        void transferAutomaticButton_Click(object sender, EventArgs e)
        {
            AdminControlActionEventArgs ea = new AdminControlActionEventArgs(AdminControlActionKeys.TransferAutomatic, 0);
            OnPerformAction(ea);
        }

        void transferManualButton_Click(object sender, EventArgs e)
        {
            AdminControlActionEventArgs ea = new AdminControlActionEventArgs(AdminControlActionKeys.TransferManual, 0);
            OnPerformAction(ea);
        }

        void modifyDrawingDataButton_Click(object sender, EventArgs e)
        {
            AdminControlActionEventArgs ea = new AdminControlActionEventArgs(AdminControlActionKeys.ModifyDrawingData, 0);
            OnPerformAction(ea);
        }

        /// <summary>
        /// Exports the grid to an Excel-style table, using the drawing caption as title. No host
        /// action is raised.
        /// </summary>
        void outputToOfficeButton_Click(object sender, EventArgs e)
        {
            _dataGridView.ExportDgvToExcel(AdminControlStrings.DrawingCaption);
        }

        void unlockButton_Click(object sender, EventArgs e)
        {
            AdminControlActionEventArgs ea = new AdminControlActionEventArgs(AdminControlActionKeys.Unlock, 0);
            OnPerformAction(ea);
        }

        void copyButton_Click(object sender, EventArgs e)
        {
            AdminControlActionEventArgs ea = new AdminControlActionEventArgs(AdminControlActionKeys.Copy, 0);
            OnPerformAction(ea);
        }

        void updateButton_Click(object sender, EventArgs e)
        {
            AdminControlActionEventArgs ea = new AdminControlActionEventArgs(AdminControlActionKeys.UpdateCash, 0);
            OnPerformAction(ea);
        }

        /// <summary>
        /// Marks the model read-only, then closes the parent form with OK, so the form's caller can
        /// take the drawings as chosen. Needs ParentForm to be set.
        /// </summary>
        void openDrawingsButton_Click(object sender, EventArgs e)
        {
            DataSource.ReadOnly = true;
            ParentForm.DialogResult = DialogResult.OK;
            ParentForm.Close();
        }

        /// <summary>
        /// Comparison for List.Sort that orders columns by ascending DisplayIndex. It compares the
        /// values rather than subtracting them.
        /// </summary>
        private int CompareColumnByDisplayIndex(DataGridViewColumn x, DataGridViewColumn y)
        {
            if (x.DisplayIndex > y.DisplayIndex)
            {
                return 1;
            }
            else if (x.DisplayIndex < y.DisplayIndex)
            {
                return -1;
            }
            else
            {
                return 0;
            }            
        }

        /// <summary>
        /// Opens a two-list choice dialog of hidden and visible columns. Visible columns come
        /// preselected in display order. The returned order becomes both visibility and
        /// DisplayIndex, and afterwards the filters are rebuilt, since they depend on which columns
        /// are visible.
        /// </summary>
        void customizingColumnsButton_Click(object sender, EventArgs e)
        {
            string[] textes = { AdminControlStrings.CustomizingColumns, AdminControlStrings.HidedColumns, AdminControlStrings.VisibleColumns };
            List<string> names = new List<string>();
            List<int> selected = new List<int>();

            List<DataGridViewColumn> visibleColumns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn dgvc in _dataGridView.Columns)
            {
                // A column with a blank header is listed by its Name instead.
                string s = string.IsNullOrEmpty(dgvc.HeaderText) || string.IsNullOrWhiteSpace(dgvc.HeaderText) ?
                    dgvc.Name : dgvc.HeaderText;
                names.Add(s);
                if (dgvc.Visible)
                {
                    visibleColumns.Add(dgvc);
                }
            }                          
            
            // Preselection must follow what the user sees, so visible columns are sorted by
            // DisplayIndex before their Index values are collected.
            visibleColumns.Sort(this.CompareColumnByDisplayIndex);

            foreach (DataGridViewColumn dgvc in visibleColumns)
            {
                selected.Add(dgvc.Index);
            }

            int[] sel = selected.ToArray();
            // sel is passed by ref and returns the chosen column indexes in the chosen order. The
            // array {1, 2} is passed as the unmovable entries.
            Exports.ShowTakeChoiceDialogWithUnmovable(textes, names.ToArray(), ref sel, new int[] {1,2});

            // A column is visible exactly when its Index appears in sel, and its DisplayIndex
            // becomes its position there. Example: sel = {5, 2} makes column 5 display first and
            // column 2 second, and hides every other column. The inner loop leaves Visible false
            // when no entry matches.
            foreach (DataGridViewColumn dgvc in _dataGridView.Columns)
            {
                for (int i = 0, l = sel.Length; i < l; i++)
                {
                    dgvc.Visible = dgvc.Index == sel[i];
                    if (dgvc.Visible)
                    {
                        dgvc.DisplayIndex = i;
                        break;
                    }
                }
            }


            // The current filter text and filter list are saved before DefineFilters replaces the
            // filters for the new set of visible columns.
            string filterText = _dataGridViewFilter.GetFilterText();
            var filters = _dataGridViewFilter.Filters.ToList();
            _dataGridViewFilter.ResetFilter();
            DefineFilters();
            // The text is restored only when a selected filter index points to a filter that was
            // also in the previous list. Otherwise, and also when the text was blank, the filter
            // is cleared.
            if (!string.IsNullOrEmpty(filterText) && !string.IsNullOrWhiteSpace(filterText))
            {
                for (int i = 0; i < _dataGridViewFilter.Filters.Count; i++)
                {
                    GridFilter gf = _dataGridViewFilter.Filters[i];
                    if (_dataGridViewFilter.SelectedFilterIndexes.Contains(i)
                        && filters.Contains(gf))
                    {
                        _dataGridViewFilter.TextBox.Focus();
                        _dataGridViewFilter.TextBox.Text = filterText;
                        break;
                    }
                }
            }
            else
            {
                _dataGridViewFilter.ResetFilter();
            }
        }

        /// <summary>
        /// Swapping the model rebinds three things: the MarkedChanged subscription, the workspace
        /// text binding, and the selection and path options. Any non-null value is cast to
        /// DrawingAdminModel and used directly, so it must be one.
        /// </summary>
        public override IAdminModel DataSource
        {
            get
            {
                return base.DataSource;
            }
            set
            {
                // Unsubscribes from the old model first, so a replaced model no longer pushes
                // selections into this grid.
                if (DataSource != null)
                {
                    (DataSource as DrawingAdminModel).MarkedChanged -= DrawingAdminControl_MarkedChanged;
                }
                _workspaceTextBox.DataBindings.Clear();
                base.DataSource = value;
                if (base.DataSource != null)
                {
                    // The workspace text follows the model's Workspace property and writes back on
                    // every property change. Bindings are cleared before the swap so the old model
                    // is never bound twice.
                    _workspaceTextBox.DataBindings.Add("Text", base.DataSource, "Workspace", true, DataSourceUpdateMode.OnPropertyChanged);
                    (DataSource as DrawingAdminModel).MarkedChanged += DrawingAdminControl_MarkedChanged;
                    // A model that demands single selection turns off multi-select, and the
                    // workspace button is enabled only if the model allows path changes.
                    _dataGridView.MultiSelect = !(DataSource as DrawingAdminModel).SingleSelect;
                    _workspaceButton.Enabled = (DataSource as DrawingAdminModel).PathChangeAllowed;
                }
            }
        }
       
        /// <summary>
        /// Applies marks coming from the model. The first marked index becomes the current item,
        /// and all marked rows are selected. An empty array leaves CurrentIndex unchanged and still
        /// calls SelectRows.
        /// </summary>
        private void DrawingAdminControl_MarkedChanged(object sender, DrawingAdminModel.MarkedChangedEventArgs e)
        {
            if (e.MarkedIndexes.Length != 0)
            {
                DataSource.CurrentIndex = e.MarkedIndexes[0];
            }
            _dataGridView.SelectRows(e.MarkedIndexes);
        }

        /// <summary>
        /// Each tuple holds (name, display index, visible, width). The tuples are applied in
        /// ascending display index so that each assignment builds on the ones before it, rather
        /// than landing in column order.
        /// </summary>
        private void ApplySettingsToColumns(List<Tuple<string, int, bool, int>> cs, DataGridView grid)
        {
            cs.Sort((x, y) => x.Item2 < y.Item2 ? -1 : (x.Item2 > y.Item2 ? 1 : 0));
            foreach (Tuple<string, int, bool, int> t in cs)
            {
                DataGridViewColumn dgvc = grid.Columns[t.Item1];
                dgvc.Visible = t.Item3;
                dgvc.DisplayIndex = t.Item2;
                dgvc.Width = t.Item4;
            }
        }

        /// <summary>
        /// Read-only column set. Sequence number, locker, name, description, index, date, author
        /// and 2D preview take display slots 0 to 7 and are visible by default. Every other column
        /// defaults to hidden and to the last slot. Stored per-column settings override these
        /// defaults.
        /// </summary>
        private void LoadColumnsSettings_ModeReadOnly(Settings gridSettings, DataGridView grid)
        {
            List<Tuple<string, int, bool, int>> cs = new List<Tuple<string, int, bool, int>>();
            foreach (DataGridViewColumn dgvc in grid.Columns)
            {
                Settings s = gridSettings.GetOrCreateChild(dgvc.Name);
                // Default slot for unlisted columns is the last one. With the 52 columns built by
                // InitDataGridView that is 51.
                int d = grid.Columns.Count - 1;
                bool v = true;
                switch (dgvc.Name)
                {
                    case ColumnNames.SequenceNumber:
                        d = 0;
                        break;
                    case ColumnNames.Locker:
                        d = 1;
                        break;
                    case ColumnNames.Name:
                        d = 2;
                        break;
                    case ColumnNames.Description:
                        d = 3;
                        break;
                    case ColumnNames.Index:
                        d = 4;
                        break;
                    case ColumnNames.Date:
                        d = 5;
                        break;
                    case ColumnNames.Author:
                        d = 6;
                        break;
                    case ColumnNames.PictureExists:
                        d = 7;
                        break;
                    default:
                        v = false;
                        break;
                }
                bool isVisible = s.GetBool("IsVisible", v);
                int displayIndex = s.GetInt("DisplayIndex", d);
                // A stored index at or beyond the column count falls back to the default. Example:
                // with 52 columns a stored 60 becomes d, while a stored 10 is kept.
                displayIndex = displayIndex < grid.Columns.Count ? displayIndex : d;
                int width = s.GetInt("Width", dgvc.Width);
                Tuple<string, int, bool, int> t = new Tuple<string, int, bool, int>(dgvc.Name, displayIndex, isVisible, width);
                cs.Add(t);
            }
            ApplySettingsToColumns(cs, grid);
        }

        /// <summary>
        /// Admin column set. Like the read-only set, but drawing number, component, level and
        /// FreeText1 are added, giving default slots 0 to 11 in the order listed.
        /// </summary>
        private void LoadColumnsSettings_ModeAdmin(Settings gridSettings, DataGridView grid)
        {
            List<Tuple<string, int, bool, int>> cs = new List<Tuple<string, int, bool, int>>();

            foreach (DataGridViewColumn dgvc in grid.Columns)
            {
                Settings s = gridSettings.GetOrCreateChild(dgvc.Name);
                int d = grid.Columns.Count - 1;
                bool v = true;
                switch (dgvc.Name)
                {
                    case ColumnNames.SequenceNumber:
                        d = 0;
                        break;
                    case ColumnNames.Locker:
                        d = 1;
                        break;
                    case ColumnNames.Name:
                        d = 2;
                        break;
                    case ColumnNames.Description:
                        d = 3;
                        break;
                    case ColumnNames.DrawingNumber:
                        d = 4;
                        break;
                    case ColumnNames.Index:
                        d = 5;
                        break;
                    case ColumnNames.Date:
                        d = 6;
                        break;
                    case ColumnNames.Author:
                        d = 7;
                        break;
                    case ColumnNames.Component:
                        d = 8;
                        break;
                    case ColumnNames.Level:
                        d = 9;
                        break;
                    // Matches the first of the generated free-text columns, named "FreeText1".
                    case ColumnNames.FreeText + "1":
                        d = 10;
                        break;
                    case ColumnNames.PictureExists:
                        d = 11;
                        break;
                    default:
                        v = false;
                        break;
                }
                bool isVisible = s.GetBool("IsVisible", v);
                int displayIndex = s.GetInt("DisplayIndex", d);
                displayIndex = displayIndex < grid.Columns.Count ? displayIndex : d;
                int width = s.GetInt("Width", dgvc.Width);
                Tuple<string, int, bool, int> t = new Tuple<string, int, bool, int>(dgvc.Name, displayIndex, isVisible, width);
                cs.Add(t);
            }
            ApplySettingsToColumns(cs, grid);
        }

        /// <summary>
        /// Reads the column layout from the given section with the set matching ReadOnly, then
        /// restores the saved sort if its column still exists.
        /// </summary>
        private void LoadDataGridViewSettings(Settings settings, string section, DataGridView grid)
        {
            Settings gridSettings = settings.GetOrCreateChild(section);

            // Bug#42742/ 42781: Quality Center: Für den ReadOnly-Modus andere Spalteneigenschaften. Für den Admin-Modus anderen Sets vorhalten.
            if(ReadOnly == true) 
            {
                LoadColumnsSettings_ModeReadOnly(gridSettings, grid);
            }
            else  // ReadOnly == false
            {
                LoadColumnsSettings_ModeAdmin(gridSettings, grid);
            }

            // With no saved column the grid keeps its current sort. A column name that is not
            // found ends the method without sorting.
            string sortedColumn = gridSettings.GetString("SortedColumn", null);
            string sortOrderText = gridSettings.GetString("SortOrder", SortOrder.None.ToString());
            if (sortedColumn != null)
            {
                DataGridViewColumn dgvc = grid.Columns[sortedColumn];
                if (dgvc == null)
                {
                    return;
                }
                // Any stored order other than "Ascending", including "None", sorts descending.
                // SaveDataGridViewSettings writes both keys together.
                ListSortDirection dir = ListSortDirection.Descending;
                if (sortOrderText == SortOrder.Ascending.ToString())
                {
                    dir = ListSortDirection.Ascending;
                }
                grid.Sort(dgvc, dir);
            }
        }

        /// <summary>
        /// Stores visibility, display index and width for every column under its Name. The sort is
        /// stored only if the sorted column is visible, so hiding the sorted column leaves any
        /// previously stored sort in place.
        /// </summary>
        private void SaveDataGridViewSettings(Settings settings, string section, DataGridView grid)
        {
            Settings gridSettings = settings.GetOrCreateChild(section);
            foreach (DataGridViewColumn dgvc in grid.Columns)
            {
                Settings colSet = gridSettings.GetOrCreateChild(dgvc.Name);
                colSet.SetBool("IsVisible", dgvc.Visible);
                colSet.SetInt("DisplayIndex", dgvc.DisplayIndex);
                colSet.SetInt("Width", dgvc.Width);
            }
            if (grid.SortedColumn != null && grid.SortedColumn.Visible)
            {
                gridSettings.SetString("SortedColumn", grid.SortedColumn.Name);
                gridSettings.SetString("SortOrder", grid.SortOrder.ToString());
            }
        }

        /// <summary>
        /// Grid layout comes first and model settings second. Filter indexes 0 and 1 are
        /// preselected before the saved filter settings are loaded over them, so they act as
        /// defaults.
        /// </summary>
        public override void LoadSettings(Settings settings)
        {
            LoadDataGridViewSettings(settings, "Grid", _dataGridView);
            LoadAdminModelSettings(settings);

            _dataGridViewFilter.FilterImmediately = true;
            _dataGridViewFilter.SelectedFilterIndexes.Add(0);
            _dataGridViewFilter.SelectedFilterIndexes.Add(1);
            ControlSettings.LoadGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);
        }

        /// <summary>
        /// Saves in the same three parts, and under the same section names, that LoadSettings
        /// reads.
        /// </summary>
        public override void SaveSettings(Settings settings)
        {
            SaveDataGridViewSettings(settings, "Grid", _dataGridView);
            SaveAdminModelSettings(ref settings);
            ControlSettings.SaveGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);
        }

        /// <summary>
        /// Builds the fixed column list. Header texts for component, level, the Ppc columns and the
        /// free-text columns come from configurable leading texts, with built-in strings used when
        /// that array is null or too short.
        /// </summary>
        private void InitDataGridView()
        {
            List<DataGridViewColumn> columnList = new List<DataGridViewColumn>(); 
            string[] texte = new string[1];
            // The out array is indexed by fixed position: 2 and 3 for component and level, 9 to 12
            // for the Ppc columns, and from 14 on for the free-text columns.
            Fensarex.StrakonInterfaces.Services.Strakon.GetDrawingDataLeadingTexts(out texte);

            DataGridViewColumn column = CreateDataGridViewColumn(
                ColumnNames.SequenceNumber, ColumnNames.SequenceNumber, AdminControlStrings.SequenceNumber, 30);
            columnList.Add(column);

            column = CreateDataGridViewColumn(
                ColumnNames.Locker, ColumnNames.Locker, AdminControlStrings.LockedBy, 30);
            columnList.Add(column);

            column = CreateDataGridViewColumn(
                ColumnNames.Name, ColumnNames.Name, Strings.Name, -1);
            columnList.Add(column);

            column = CreateDataGridViewColumn(
                ColumnNames.DrawingNumber, ColumnNames.DrawingNumber, AdminControlStrings.DrawingNumber, -1);
            columnList.Add(column);

            column = CreateDataGridViewColumn(
                ColumnNames.Index, ColumnNames.Index, AdminControlStrings.Index1, -1);
            columnList.Add(column);

            column = CreateDataGridViewColumn(
                ColumnNames.Index2, ColumnNames.Index2, AdminControlStrings.Index2, -1);
            columnList.Add(column);

            column = CreateDataGridViewColumn(
                ColumnNames.Description, ColumnNames.Description, AdminControlStrings.DrawingDescription, -1);
            columnList.Add(column);

            column = CreateDataGridViewColumn(
                ColumnNames.Date, ColumnNames.Date, Strings.Date, -1);
            columnList.Add(column);

            column = CreateDataGridViewColumn(
                ColumnNames.Time, ColumnNames.Time, Strings.Time, -1);
            columnList.Add(column);

            column = CreateDataGridViewColumn(
                ColumnNames.SignedDate, ColumnNames.SignedDate, AdminControlStrings.SignedDate, -1);
            columnList.Add(column);

            column = CreateDataGridViewColumn(
                ColumnNames.FileSize, ColumnNames.FileSize, AdminControlStrings.FileSize, -1);
            columnList.Add(column);

            // The 2D preview column is a radio-button column that shows an image only for checked
            // cells. It sorts automatically like the others.
            RadioButtonColumn colRadio = new RadioButtonColumn();
            colRadio.Name = ColumnNames.PictureExists;
            colRadio.DataPropertyName = ColumnNames.PictureExists;
            colRadio.HeaderText = AdminControlStrings._2dPreview;
            colRadio.SortMode = DataGridViewColumnSortMode.Automatic;
            colRadio.UserCheckedImage = RadioButtonColumn.UserImage.View16;
            colRadio.OnlyCheckedVisible = true;
            columnList.Add(colRadio);

            column = CreateDataGridViewColumn(
                ColumnNames.Author, ColumnNames.Author, AdminControlStrings.Author, -1);
            columnList.Add(column);

            column = CreateDataGridViewColumn(
                ColumnNames.Author2, ColumnNames.Author2, AdminControlStrings.Author2, -1);
            columnList.Add(column);

            column = CreateDataGridViewColumn(
                ColumnNames.Author3, ColumnNames.Author3, AdminControlStrings.Author3, -1);
            columnList.Add(column);

            column = CreateDataGridViewColumn(
                ColumnNames.Author4, ColumnNames.Author4, AdminControlStrings.Author4, -1);
            columnList.Add(column);

            #region Config-spezifische Spalten 'Text3 - 4'
            // Example: if texte has 3 entries, component takes texte[2], and level, whose header
            // needs index 3, falls back to its built-in string.
            string ts2 = texte == null || texte.Length < 3 ? AdminControlStrings.Component : texte[2];
            column = CreateDataGridViewColumn(
                ColumnNames.Component, ColumnNames.Component, ts2, -1);
            columnList.Add(column);

            string ts3 = texte == null || texte.Length < 4 ? AdminControlStrings.Level : texte[3];
            column = CreateDataGridViewColumn(
                ColumnNames.Level, ColumnNames.Level, ts3, -1);
            columnList.Add(column);
            #endregion

            column = CreateDataGridViewColumn(
                ColumnNames.Quantity, ColumnNames.Quantity, AdminControlStrings.Quantity, -1);
            columnList.Add(column);

            column = CreateDataGridViewColumn(
                ColumnNames.Version, ColumnNames.Version, AdminControlStrings.Version, -1);
            columnList.Add(column);

            // The only column whose second argument differs from its name: it uses
            // "PpcOutputText".
            column = CreateDataGridViewColumn(
                ColumnNames.PpcOutput, ColumnNames.PpcOutput + "Text", AdminControlStrings.PpcOutput, -1);
            columnList.Add(column);

            column = CreateDataGridViewColumn(
                ColumnNames.IsShopDrawingText, ColumnNames.IsShopDrawingText, AdminControlStrings.IsShopDrawing, -1);
            columnList.Add(column);

            column = CreateDataGridViewColumn(
                ColumnNames.Status, ColumnNames.Status, AdminControlStrings.Status, -1);
            columnList.Add(column);

            column = CreateDataGridViewColumn(
                ColumnNames.OrderNumber, ColumnNames.OrderNumber, AdminControlStrings.OrderNumber, -1);
            columnList.Add(column);

            column = CreateDataGridViewColumn(
                ColumnNames.RebarDrawing, ColumnNames.RebarDrawing, AdminControlStrings.RebarDrawing, -1);
            columnList.Add(column);

            column = CreateDataGridViewColumn(
                ColumnNames.Project, ColumnNames.Project, AdminControlStrings.Project, -1);
            columnList.Add(column);

            column = CreateDataGridViewColumn(
                ColumnNames.Project2, ColumnNames.Project2, AdminControlStrings.Project2, -1);
            columnList.Add(column);

            column = CreateDataGridViewColumn(
                ColumnNames.Project3, ColumnNames.Project3, AdminControlStrings.Project3, -1);
            columnList.Add(column);

            column = CreateDataGridViewColumn(
                ColumnNames.Customer, ColumnNames.Customer, AdminControlStrings.Customer, -1);
            columnList.Add(column);

            column = CreateDataGridViewColumn(
                ColumnNames.Customer2, ColumnNames.Customer2, AdminControlStrings.Customer2, -1);
            columnList.Add(column);

            column = CreateDataGridViewColumn(
                ColumnNames.Customer3, ColumnNames.Customer3, AdminControlStrings.Customer3, -1);
            columnList.Add(column);

            column = CreateDataGridViewColumn(
                ColumnNames.AsbNumber1, ColumnNames.AsbNumber1, AdminControlStrings.AsbNumber1, -1);
            columnList.Add(column);

            column = CreateDataGridViewColumn(
                ColumnNames.AsbNumber2, ColumnNames.AsbNumber2, AdminControlStrings.AsbNumber2, -1);
            columnList.Add(column);

            column = CreateDataGridViewColumn(
                ColumnNames.PpcQuantity, ColumnNames.PpcQuantity, AdminControlStrings.PpcQuantity, -1);
            columnList.Add(column);

            string ts10 = texte == null || texte.Length < 10 ? AdminControlStrings.PpcPosition : texte[9];
            column = CreateDataGridViewColumn(
                ColumnNames.PpcPosition, ColumnNames.PpcPosition, ts10, -1);
            columnList.Add(column);

            string ts11 = texte == null || texte.Length < 11 ? AdminControlStrings.PpcType : texte[10];
            column = CreateDataGridViewColumn(
                ColumnNames.PpcType, ColumnNames.PpcType, ts11, -1);
            columnList.Add(column);

            string ts12 = texte == null || texte.Length < 12 ? AdminControlStrings.PpcVolume : texte[11];
            column = CreateDataGridViewColumn(
                ColumnNames.PpcVolume, ColumnNames.PpcVolume, ts12, -1);
            columnList.Add(column);

            string ts13 = texte == null || texte.Length < 13 ? AdminControlStrings.PpcWeight : texte[12];
            column = CreateDataGridViewColumn(
                ColumnNames.PpcWeight, ColumnNames.PpcWeight, ts13, -1);
            columnList.Add(column);

            column = CreateDataGridViewColumn(
                ColumnNames.SheetWidth, ColumnNames.SheetWidth, AdminControlStrings.SheetWidth, -1);
            columnList.Add(column);

            column = CreateDataGridViewColumn(
                ColumnNames.SheetHeight, ColumnNames.SheetHeight, AdminControlStrings.SheetHeight, -1);
            columnList.Add(column);

            column = CreateDataGridViewColumn(
                ColumnNames.Scale, ColumnNames.Scale, AdminControlStrings.Scale, -1);
            columnList.Add(column);

            // Adds FreeText1 to FreeText11, with headers from texte[14] onward. Example: with 20
            // texts, FreeText1 to FreeText6 use texte[14] to texte[19], and FreeText7 to
            // FreeText11 show their own names.
            for (int i = 0; i < 11; i++) //  FreeText1 ... FreeText11
            {
                string ts = texte == null || texte.Length <= (i + 14) ? ColumnNames.FreeText + (i + 1).ToString() : texte[i + 14];
                column = CreateDataGridViewColumn(
                    ColumnNames.FreeText + (i + 1).ToString(), ColumnNames.FreeText + (i + 1).ToString(), ts, -1);
                columnList.Add(column);
            }            

            InitDataGridViewColumns(columnList.ToArray());
        }

        public override void InitDataGridViewColumns(DataGridViewColumn[] columns)
        {
            _dataGridView.Columns.Clear();
            if (columns != null && columns.Length != 0)
            {
                _dataGridView.AutoGenerateColumns = false;
                foreach (var column in columns)
                {
                    _dataGridView.Columns.Add(column);
                }
            }
            else
            {
                _dataGridView.AutoGenerateColumns = true;
            }
            _dataGridView.ReadOnly = true;
        }

        /// <summary>
        /// Creates one text filter per visible column whose bound property on DrawingViewModel is
        /// of type string. Hidden columns and non-string columns such as the preview flag get no
        /// filter, so the filters must be rebuilt whenever visibility changes.
        /// </summary>
        protected override void DefineFilters()
        {
            List<GridFilter> filters = new List<GridFilter>();

            foreach (DataGridViewColumn col in _dataGridView.Columns)
            {
                if (col.Visible
                    && typeof(DrawingAdminModel.DrawingViewModel).GetProperty(col.DataPropertyName).PropertyType == typeof(string))
                {
                    filters.Add(new GridFilter(col.HeaderText, col.HeaderText, new int[] { col.Index }));
                }
            }

            _dataGridViewFilter.SetFilters(filters);
            _dataGridViewFilter.UpdateMenuItemsCheckedState();    
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// Enables the editing buttons only when not read-only, and the modify button only with the
        /// Premium package. Turning read-only on also sets the Enter key to standard behaviour, and
        /// turning it off does not undo that.
        /// </summary>
        public override bool ReadOnly
        {
            get
            {
                return _readOnly;
            }
            set
            {
                _readOnly = value;
                if (_readOnly)
                {
                    _dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
                }
                _optionButtonsPanel.SetEnabledButtonByName("modifyDrawingDataButton", !_readOnly &&
                        Fensarex.StrakonUtil.Config.StrakonPackage == StrakonPackage.Premium);
                _optionButtonsPanel.SetEnabledButtonByName("unlockButton", !_readOnly);
                _optionButtonsPanel.SetEnabledButtonByName("deleteButton", !_readOnly);
                _optionButtonsPanel.SetEnabledButtonByName("copyButton", !_readOnly);
                _optionButtonsPanel.SetEnabledButtonByName("toolbarAdminButton", !_readOnly);
                _optionButtonsPanel.SetEnabledButtonByName("openDrawingsButton", !_readOnly);
            }
        }

        /// <summary>
        /// After the base changes the preview, the picture box is repositioned, and outside the
        /// test application the 3D view follows the Display3dPreview setting.
        /// </summary>
        protected override void ChangePreview(CurrentItemChangedEventArgs ea)
        {
            base.ChangePreview(ea);

            ActualizePictureBoxLocation();

            if (!_testApplication)
            {
                Change3dPreview((AdminModelSettings as DrawingAdminModelSettings).Display3dPreview.Value);
            }
        }

        protected override void SetToolTipFor2dPreview()
        {
            _previewBoxToolTip.SetToolTip(_previewBoxBackgroundPanel.Panel1, AdminControlStrings.KlickFor2dDrawingPreview);
        }

        /// <summary>
        /// When a 3D view is requested, the model fills the editor's view through its raw pointer.
        /// If that fails, Panel2 shows the "no model reference" image and tooltip and the cube view
        /// is hidden. Example: true requested but fill returns false leads to the fallback image,
        /// _3dPreviewPanelChanged true, and cube hidden.
        /// </summary>
        private void Change3dPreview(bool isVisible)
        {
            // A previous failure left the fallback image in place. It is reset here so that a
            // later success or a hidden view shows the default image.
            if (_3dPreviewPanelChanged)
            {
                _previewBoxBackgroundPanel.Panel2.BackgroundImage = Images.GetImage(HelpImageId.ModelRefNotExisting);
                _previewBoxToolTip.SetToolTip(_previewBoxBackgroundPanel.Panel2,
                    AdminControlStrings.KlickFor3dPreviewModellRefToolTip);
            }

            if (isVisible)
            {
                // Relies on _editor having been created; callers skip this under the test
                // application.
                IntPtr ptr = _editor.GetRawPointer();
                isVisible = (DataSource as DrawingAdminModel).FillDrawing3dView(ptr);

                if (!isVisible)
                {
                    _previewBoxBackgroundPanel.Panel2.BackgroundImage = Images.GetImage(HelpImageId.NoModellRef);
                    _previewBoxToolTip.SetToolTip(_previewBoxBackgroundPanel.Panel2,
                        AdminControlStrings._3dPreviewModellRefNotAvailable);
                }

                _3dPreviewPanelChanged = !isVisible;
                // The cube is zoomed to fit and redrawn even when filling failed, and is then
                // hidden by the last line.
                _cubeView.ZoomAll();
                _cubeView.Refresh();
            }

            _cubeView.Visible = isVisible;
        }

        /// <summary>
        /// Designer layout for the workspace text box and the workspace button. Both are anchored
        /// to the top right, and the button's click raises ChangeWorkingDirectory. SetChildIndex
        /// calls set the z-order of inherited and new controls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrawingAdminControl));
            this._workspaceTextBox = new Fensarex.DialogsBase.Controls.TextBox();
            this._workspaceButton = new Fensarex.DialogsBase.Controls.IconButtonSmall();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._previewBoxBackgroundPanel)).BeginInit();
            this._previewBoxBackgroundPanel.Panel1.SuspendLayout();
            this._previewBoxBackgroundPanel.Panel2.SuspendLayout();
            this._previewBoxBackgroundPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _workspaceTextBox
            // 
            this._workspaceTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._workspaceTextBox.HideToolTip = false;
            this._workspaceTextBox.Location = new System.Drawing.Point(504, 4);
            this._workspaceTextBox.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this._workspaceTextBox.Marked = false;
            this._workspaceTextBox.MinimumSize = new System.Drawing.Size(10, 20);
            this._workspaceTextBox.Name = "_workspaceTextBox";
            this._workspaceTextBox.ReadOnly = true;
            this._workspaceTextBox.Size = new System.Drawing.Size(243, 20);
            this._workspaceTextBox.TabIndex = 51;
            // 
            // _workspaceButton
            // 
            this._workspaceButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._workspaceButton.Icon = Fensarex.Imagery.IconId12X12.TBExecute;
            this._workspaceButton.Image = ((System.Drawing.Image)(resources.GetObject("_workspaceButton.Image")));
            this._workspaceButton.Location = new System.Drawing.Point(752, 3);
            this._workspaceButton.Marked = false;
            this._workspaceButton.MinimumSize = new System.Drawing.Size(21, 21);
            this._workspaceButton.Name = "_workspaceButton";
            this._workspaceButton.Size = new System.Drawing.Size(21, 21);
            this._workspaceButton.TabIndex = 52;
            this._workspaceButton.UseVisualStyleBackColor = true;
            this._workspaceButton.Click += _workspaceButton_Click;
            // 
            // DrawingAdminControl
            // 
            this.Controls.Add(this._workspaceTextBox);
            this.Controls.Add(this._workspaceButton);
            this.Name = "DrawingAdminControl";
            this.Controls.SetChildIndex(this._dataGridViewFilter, 0);
            this.Controls.SetChildIndex(this._displayGroupsControl, 0);
            this.Controls.SetChildIndex(this._workspaceButton, 0);
            this.Controls.SetChildIndex(this._workspaceTextBox, 0);
            this.Controls.SetChildIndex(this._previewBoxBackgroundPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).EndInit();
            this._previewBoxBackgroundPanel.Panel1.ResumeLayout(false);
            this._previewBoxBackgroundPanel.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._previewBoxBackgroundPanel)).EndInit();
            this._previewBoxBackgroundPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Leaves the choice of working directory to the host. The text box shows the new path
        /// through its binding to Workspace.
        /// </summary>
        private void _workspaceButton_Click(object sender, EventArgs e)
        {
            AdminControlActionEventArgs ea = new AdminControlActionEventArgs(AdminControlActionKeys.ChangeWorkingDirectory, 0);
            OnPerformAction(ea);
        }

        /// <summary>
        /// Both preview options default to the value of ReadOnly when they are not stored, so
        /// read-only views show previews unless the settings say otherwise. Asking before delete
        /// defaults to true.
        /// </summary>
        protected override void LoadAdminModelSettings(Settings settings)
        {
            // Display2dPreview und Display3dPreview (Ansicht-Button) standardmäßig aktiviert, falls ReadOnly == true (Bug#42742)
            bool requestBeforeDeleting = settings.GetBool("RequestBeforeDeleting", true);
            bool display2dPreview = settings.GetBool("Display2dPreview", ReadOnly);
            (AdminModelSettings as DrawingAdminModelSettings).Display2dPreview.SetFromDisplayedValue(display2dPreview);
            bool display3dPreview = settings.GetBool("Display3dPreview", ReadOnly);
            (AdminModelSettings as DrawingAdminModelSettings).Display3dPreview.SetFromDisplayedValue(display3dPreview);
            (AdminModelSettings as DrawingAdminModelSettings).RequestBeforeDeleting.SetFromDisplayedValue(requestBeforeDeleting);
        }

        /// <summary>
        /// Does nothing without model settings. Otherwise it writes the three values that
        /// LoadAdminModelSettings reads, under the same keys.
        /// </summary>
        protected override void SaveAdminModelSettings(ref Settings settings)
        {
            if (AdminModelSettings == null)
            {
                return;
            }
            bool requestBeforeDeleting = (bool)(AdminModelSettings as DrawingAdminModelSettings).RequestBeforeDeleting.GetValueToDisplay();
            bool display2dPreview = (bool)(AdminModelSettings as DrawingAdminModelSettings).Display2dPreview.GetValueToDisplay();
            bool display3dPreview = (bool)(AdminModelSettings as DrawingAdminModelSettings).Display3dPreview.GetValueToDisplay();
            settings.SetBool("Display2dPreview", display2dPreview);
            settings.SetBool("Display3dPreview", display3dPreview);
            settings.SetBool("RequestBeforeDeleting", requestBeforeDeleting);
        }

        /// <summary>
        /// The parent must be an AdminDialog: its open button follows whether any row is selected.
        /// In an editable Premium view, modifying drawing data is disabled when the model reports a
        /// conditioned row among those selected.
        /// </summary>
        protected override void SwitchButtons()
        {
            int[] rows = GetRowIndexesOfSelectedCells();
            (DataSource as DrawingAdminModel).ContainLocked(rows);
            if (rows.Length != 0)
            {
                (ParentForm as AdminDialog).SwitchOpenButton(true);
            }
            else
            {
                (ParentForm as AdminDialog).SwitchOpenButton(false);
            }

            if (!ReadOnly && Fensarex.StrakonUtil.Config.StrakonPackage == StrakonPackage.Premium)
            {
                bool cond = (DataSource as DrawingAdminModel).HasConditioned(rows);
                _optionButtonsPanel.SetEnabledButtonByName("modifyDrawingDataButton", !cond);
            }
            // Open drawings needs both a selection and an editable view.
            _optionButtonsPanel.SetEnabledButtonByName("openDrawingsButton", rows.Length != 0 && !ReadOnly);
        }

        /// <summary>
        /// Puts the text box just right of the option panel, margins included, and stretches it up
        /// to the workspace button. Example: panel at X 0, width 420, right margin 3, box left
        /// margin 6 gives X 429; with the button at 752 and a right margin of 3 the width becomes
        /// 320.
        /// </summary>
        private void FitWorkspaceTextBox()
        {
            int xLocation = _optionButtonsPanel.Location.X + _optionButtonsPanel.Width + _optionButtonsPanel.Margin.Right + _workspaceTextBox.Margin.Left;
            int newWidth = _workspaceButton.Location.X - xLocation - _workspaceTextBox.Margin.Right;
            _workspaceTextBox.Location = new Point(xLocation, _workspaceTextBox.Location.Y);
            _workspaceTextBox.Width = newWidth;
        }
    }
}
