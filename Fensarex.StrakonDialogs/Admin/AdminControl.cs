/*
 * Shows an admin model's items in a grid with a row filter, option buttons, a context menu and a
 * 2D preview panel, and reports what the user does to the hosting dialog through the PerformAction
 * event. Assigning DataSource binds the grid to the model's Items and subscribes to list,
 * property, filter-reset and preview-update notifications, so model changes flow back into grid
 * selection, button enabling and the preview. Grid and menu events go the other way: they build
 * action arguments, usually tagged with the selected row indexes, and raise PerformAction.
 * ExecuteOnControlLoad, run from OnLoad, must come after DataSource is set, because it selects
 * rows from the model and wires the filter to the grid. Several handlers cast ParentForm to
 * AdminDialog, so the control expects to be hosted in one.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Fensarex.Util;
using DataGridView = Fensarex.DialogsBase.Controls.DataGridView;
using UserControl = Fensarex.DialogsBase.Controls.UserControl;
using PropertyChangedEventArgs = System.ComponentModel.PropertyChangedEventArgs;

#endregion Using Directives

namespace Fensarex.StrakonDialogs.Admin
{
    /// <summary>
    /// Provides base features for custom controls to be used for AdminDialogs. Admin controls are composite
    /// controls that let the user select existing entries, create a new entry and couple it to certain drawing
    /// objects or modify existing entries. 
    /// </summary>
    /// <remarks>An AdminControl is normally derived from and sets the DataSource to a descendant of general class <see cref="AdminModel"/>.</remarks>
    [Designer(typeof(DesignerAppearance))]
    public partial class AdminControl : UserControl, IAdminControl, IAdminControlSettingsContainer
    {
        protected string _adminFileName;
        /// <summary>
        /// Backing field for DataSource; the setter moves every model event subscription from the
        /// old model to the new one.
        /// </summary>
        protected IAdminModel _dataSource;
        /// <summary>
        /// Column searched by GetRowIndexByEntryName; it stays 0 unless a descendant assigns it.
        /// </summary>
        protected int _columnIndexName;
        /// <summary>
        /// Replaced with a new ToolTip (ShowAlways on) each time SetToolTips runs.
        /// </summary>
        protected ToolTip _toolTip;
        /// <summary>
        /// Backing field for ReadOnly; InitDataGridViewColumns copies it to the grid again after
        /// rebuilding columns.
        /// </summary>
        protected bool _readOnly;

        /// <summary>
        /// Gets or sets whether the user is allowed to modfy data or creates new entries
        /// </summary>
        public virtual bool ReadOnly
        {
            get { return this._readOnly; }
            set
            {
                this._readOnly = value;
                // Pushed to the grid at once, so later column changes must reapply it, as
                // InitDataGridViewColumns does.
                this._dataGridView.ReadOnly = this._readOnly;
                // A read-only grid may not offer the new-row line; turning ReadOnly off again does
                // not restore AllowUserToAddRows.
                if (this._readOnly && this._dataGridView.AllowUserToAddRows)
                {
                    this._dataGridView.AllowUserToAddRows = false;
                }
                // Enter is reset to standard behaviour for read-only grids; this too is not undone
                // when ReadOnly becomes false.
                if (this._readOnly)
                {
                    this._dataGridView.BehaviorOnEnter = DataGridView.BehaviorKindsOnEnter.Standard;
                }
            }
        }

        /// <summary>
        /// True when the running executable path ends in \DIALOGTESTER.EXE, compared in upper case;
        /// in that mode the alternate layout is built, which never creates _cubeView, so that field
        /// stays null.
        /// </summary>
        protected bool _testApplication;

        /// <summary>
        /// Shows the "2D preview not available" hint, or an empty text, on the preview panel's
        /// first half; set by Change2dPreview and SetToolTipFor2dPreview.
        /// </summary>
        protected System.Windows.Forms.ToolTip _previewBoxToolTip= new System.Windows.Forms.ToolTip();

        /// <summary>
        /// Gate so _dataGridView_CurrentCellChanged rebuilds the preview once per move to a new
        /// row; opened when the row differs from the model's CurrentIndex or when the first item is
        /// added, closed after each preview change.
        /// </summary>
        private bool _allowChangePreview = true; //for control Preview

        /// <summary>
        /// Raised by the model to clear whatever filter text or state the grid filter holds.
        /// </summary>
        void _dataSource_ResetFilter(object sender, EventArgs e)
        {
            this._dataGridViewFilter.ResetFilter();
        }

        /// <summary>
        /// Refreshes the preview for the model's current item; PerformAction is raised before
        /// ChangePreview, which reads ea.PreviewImageKey, and this method itself sets only
        /// NewIndex.
        /// </summary>
        void _dataSource_UpdatePreview(object sender, EventArgs e)
        {
            CurrentItemChangedEventArgs ea = new CurrentItemChangedEventArgs();
            ea.NewIndex = this._dataSource.CurrentIndex;
            this.OnPerformAction(ea);
            this.ChangePreview(ea);
        }

        /// <summary>
        /// Picks the layout by host executable, fixes the option panel's tab index, and hooks
        /// CellBeginEdit so each edit gets model validation.
        /// </summary>
        public AdminControl()
        {
            this._testApplication = Application.ExecutablePath.ToUpper().EndsWith(@"\DIALOGTESTER.EXE");
            if (this._testApplication)
            {
                InitializeComponentTestApplication();
            }
            else
            {
                InitializeComponent();
            }
            this._optionButtonsPanel.TabIndex = 10;

            this._dataGridView.CellBeginEdit += new DataGridViewCellCancelEventHandler(_dataGridView_CellBeginEdit);
        }

        /// <summary>
        /// Attaches the validating handler at the start of every edit; DataGridViewCellValidatingEH
        /// detaches it once validation lets the value through.
        /// </summary>
        void _dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            (sender as DataGridView).CellValidating += DataGridViewCellValidatingEH;
        }

        /// <summary>
        /// Asks an AdminModel data source to validate the proposed text for the edited column's
        /// DataPropertyName and cancels the edit when it is rejected, showing the model's message
        /// if one is returned.
        /// </summary>
        private void DataGridViewCellValidatingEH(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Validation only runs when the proposed formatted value differs from the cell's
            // current one; for example leaving a cell unchanged skips the model call and detaches
            // the handler straight away.
            if (DataSource is AdminModel && !_dataGridView[e.ColumnIndex, e.RowIndex].FormattedValue.Equals(e.FormattedValue))
            {
                bool isValid = false;
                string errorMsg = string.Empty;
                (isValid, errorMsg) = (DataSource as AdminModel).ValidateElementViewModelProperty(
                    _dataGridView.Columns[e.ColumnIndex].DataPropertyName, e.FormattedValue);

                // Cancelling keeps the user in the cell and keeps this handler attached, so the
                // next attempt to leave is validated again.
                e.Cancel = !isValid;

                // A message can accompany either outcome; it is shown whenever the model returns a
                // non-empty text.
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    NotifyDialog.ShowMessage(AdminModelStrings.Message, errorMsg, NotifyButtonSet.Ok);
                }
            }
            // Detaching here pairs with the attach in _dataGridView_CellBeginEdit, so a validated
            // edit leaves no handler behind.
            if (!e.Cancel)
            {
                (sender as DataGridView).CellValidating -= DataGridViewCellValidatingEH;
            }
        }

        /// <summary>
        /// Same layout selection as the parameterless constructor, with an option to remove the
        /// display-groups strip; this overload does not hook CellBeginEdit, so controls built this
        /// way skip the model validation of edited cells.
        /// </summary>
        public AdminControl(bool hideDisplayGroupControl) : base()
        {
            this._testApplication = Application.ExecutablePath.ToUpper().EndsWith(@"\DIALOGTESTER.EXE");
            if (this._testApplication)
            {
                InitializeComponentTestApplication();
            }
            else
            {
                InitializeComponent();
            }
            this._optionButtonsPanel.TabIndex = 10;

            if (hideDisplayGroupControl)
            {
                HideDisplayGroupsControl();
            }
        }

        /// <summary>
        /// Runs the post-load setup after the base load has finished.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.ExecuteOnControlLoad();
        }

        /// <summary>
        /// Hides and disables the display-groups control and gives its space to the grid: the
        /// filter moves up and the grid moves up and grows by the same amount, keeping the grid's
        /// bottom edge in place.
        /// </summary>
        private void HideDisplayGroupsControl()
        {
            Point p = Point.Empty;
            Size mySize = Size.Empty;

            this._displayGroupsControl.Enabled = false;
            this._displayGroupsControl.Visible = false;

            // Vertical space freed, margins included; for example a height of 25 with top and
            // bottom margins of 3 gives 31.
            int deltaY = this._displayGroupsControl.Bounds.Height + this._displayGroupsControl.Margin.Top + this._displayGroupsControl.Margin.Bottom;

            //Move grid filter in AdminDialog with deltaY
            //----------------------
            p = new Point(this._dataGridViewFilter.Location.X,
                    this._dataGridViewFilter.Location.Y - deltaY);
            this._dataGridViewFilter.Location = p;

            //Expand the grid in AdminDialog with deltaY
            //----------------------
            p = new Point(this._dataGridView.Location.X,
                    this._dataGridView.Location.Y - deltaY);
            mySize = new Size(this._dataGridView.Width,
                        this._dataGridView.Height + deltaY);

            this._dataGridView.Location = p;
            this._dataGridView.Size = mySize;
        }


        /// <summary>
        /// Creates the tool tip used by the control.
        /// </summary>
        /// <remarks>
        /// Override to set ToolTips to components of the control.
        /// </remarks>
        protected virtual void SetToolTips()
        {
            // A fresh ToolTip is created on each call; overrides call this and then attach texts
            // to their own controls.
            this._toolTip = new System.Windows.Forms.ToolTip();
            this._toolTip.ShowAlways = true;
        }

        /// <summary>
        /// Sets the option buttons.
        /// </summary>
        /// <remarks>Override to set option buttons - Graphic selection, Modify, etc.</remarks>
        protected virtual void SetOptionButtons()
        {
        }

        /// <summary>
        /// This function should be called only after a control has been loaded (not sooner) in order to
        /// successfully execute tasks that require the control to be fully loaded, e.g. passing selection
        /// to DataGridView.
        /// </summary>
        /// <remarks>
        /// In the design time of an Admin dialog this function should be included in the OnLoad handler
        /// of the Admin dialog after the InitializeComponent.</remarks>
        public void ExecuteOnControlLoad()
        {
            // Skipped in the designer, where no model or host dialog is present.
            if (this.DesignMode)
            {
                return;
            }
            // Starts without a current cell; ExecuteForDataGridViewOnControlLoad then chooses the
            // rows and cell to mark.
            this._dataGridView.CurrentCell = null;
            this.SetToolTips();
            // The filter has to know the grid before DefineFilters hands it filters that refer to
            // grid columns.
            this._dataGridViewFilter.SetDataGridViewAndRows(this._dataGridView, null);
            this.DefineFilters();

            // Selection is set before SwitchButtons, which counts selected rows, and before the
            // preview box is centred in its panel.
            this.ExecuteForDataGridViewOnControlLoad();
            this.SwitchButtons();
            this.ActualizePictureBoxLocation();
            // The preview panel takes the control's back colour, while its inner Panel1 keeps its
            // own colour.
            this._previewBoxBackgroundPanel.BackColor = this.BackColor;
        }

        /// <summary>
        /// This function should be called from inside the OnLoad event handler of descendant AdminControls
        /// (and not anywhere else) in order to successfully execute tasks that require the control
        /// to be fully loaded, e.g. passing selection to DataGridView.
        /// </summary>
        /// <remarks>Typically used for descendant controls.</remarks>
        protected virtual void ExecuteForDataGridViewOnControlLoad()
        {
            // Selects every row whose item Name equals the model's Tag read as a string; row i is
            // read as Items[i], so grid row order must match the list here, and the last matching
            // row becomes the model's current index.
            int rowCount = this._dataGridView.Rows.Count;
            // Property-change raising is switched off while CurrentIndex is written in the loop
            // and switched back on at the end.
            DataSource.AllowRaisePropertyChanged = false;
            int numSelectedRows = 0;
            for (int i = 0; i < rowCount; i++)
            {
                // A Tag that is not a string reads as null, so only items whose Name is null then
                // match.
                bool selected = ((this.DataSource.Items[i] as IElementViewModel).Name == this.DataSource.Tag as string);
                this._dataGridView.Rows[i].Selected = selected;
                if (this._dataGridView.Rows[i].Selected)
                {
                    numSelectedRows++;
                    this._dataSource.CurrentIndex = i;
                    this._dataGridView.CurrentCell = this._dataGridView.Rows[i].Cells[0];
                    this._dataGridView.CurrentCell.Selected = true;
                    this._dataGridView.InvalidateCell(this._dataGridView.CurrentCell);
                }
            }
            // With no match but at least one row, row 0 becomes current; if that row has no
            // visible cell, CurrentIndex is 0 but no cell is made current.
            if (numSelectedRows == 0 && this._dataGridView.Rows.Count > 0)
            {
                numSelectedRows = 1; //mark that !!
                this._dataSource.CurrentIndex = 0;
                DataGridViewCell cell1 = GetFirstVisible(this._dataGridView.Rows[0]);
                if (cell1 != null)
                {
                    this._dataGridView.CurrentCell = cell1;
                    this._dataGridView.CurrentCell.Selected = true;
                    this._dataGridView.InvalidateCell(this._dataGridView.CurrentCell);
                }
            }
            DataSource.AllowRaisePropertyChanged = true;
        }

        /// <summary>
        /// Returns the first cell in collection order whose Visible is true, or null when all are
        /// hidden; collection order, not display order, decides.
        /// </summary>
        private DataGridViewCell GetFirstVisible(DataGridViewRow row)
        {
            foreach (DataGridViewCell cell in row.Cells)
            {
                if (cell.Visible)
                {
                    return cell;
                }
            }
            return null;
        }

        /// <summary>
        /// Defines the filters used to filter rows (by Name, Description, etc.).
        /// </summary>
        /// <remarks>Override in a descendant class to customize the filters.</remarks>
        protected virtual void DefineFilters()
        {
            //create filters
            List<GridFilter> filters = new List<GridFilter>();
            // Default filters match Name on column 0 and Description on column 1; descendants with
            // another column layout override DefineFilters.
            filters.Add(new GridFilter(Strings.Name, Strings.Name, new int[1] { 0 }));
            filters.Add(new GridFilter(Strings.Description, Strings.Description, new int[1] { 1 }));

            //initialize selected flag of filters
            this._dataGridViewFilter.SetFilters(filters);

            //check selected filters
            this._dataGridViewFilter.UpdateMenuItemsCheckedState();

        }

        /// <summary>
        /// Creates columns for DataGridView.
        /// </summary>
        /// <param name="columns">The columns.</param>
        public virtual void InitDataGridViewColumns(params DataGridViewColumn[] columns)
        {
            // With columns given, the grid's columns are replaced and auto-generation is off; with
            // null or an empty array the columns are cleared and regenerated from the data source.
            if (columns != null && columns.Length > 0)
            {
                this._dataGridView.Columns.Clear();
                this._dataGridView.AutoGenerateColumns = false;
                foreach (DataGridViewColumn column in columns)
                {
                    this._dataGridView.Columns.Add(column);
                }
            }
            else
            {
                this._dataGridView.Columns.Clear(); //gets generated from the dataSource
                this._dataGridView.AutoGenerateColumns = true;
            }
            // Rebuilt columns need the read-only state applied again.
            this._dataGridView.ReadOnly = this.ReadOnly;
        }

        /// <summary>
        /// Text-box column shortcut; width -1 leaves the auto-size mode at NotSet instead of fixing
        /// a width.
        /// </summary>
        internal static DataGridViewColumn CreateDataGridViewColumn(
            string name, string dataPropertyName, string headerText, int width = -1)
        {
            return CreateDataGridViewColumn(name, dataPropertyName, headerText,
                new DataGridViewTextBoxCell(), width);
        }

        /// <summary>
        /// Builds a sortable bound column; a width of 0 or more is applied as a fixed width, any
        /// negative width, such as the default -1, leaves sizing at NotSet.
        /// </summary>
        internal static DataGridViewColumn CreateDataGridViewColumn(
            string name, string dataPropertyName, string headerText, DataGridViewCell cellTemplate, int width = -1)
        {
            DataGridViewColumn column = new DataGridViewColumn(cellTemplate);
            column.Name = name;
            column.DataPropertyName = dataPropertyName;
            column.HeaderText = headerText;
            if (width >= 0)
            {
                column.Width = width;
            }
            else
            {
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            }
            column.SortMode = DataGridViewColumnSortMode.Automatic;
            return column;
        }

        /// <summary>
        /// Default handler for valid override events of GraphSelectionButton.
        /// </summary>
        protected void graphSelectionButton_Click(object sender, EventArgs e)
        {
            // Carries the distinct selected row indexes in Tag; gathering them may select the
            // current row when nothing is selected.
            AdminControlActionEventArgs ea = new AdminControlActionEventArgs(
                AdminControlActionKeys.GraphicSelection, 0);
            ea.Tag = GetRowIndexesOfSelectedCells();
            OnPerformAction(ea);
        }

        /// <summary>
        /// Default handler for valid override events of DeleteButton.
        /// </summary>
        protected void deleteButton_Click(object sender, EventArgs e)
        {
            // Same pattern as graphic selection: the Delete action with the selected row indexes
            // in Tag.
            AdminControlActionEventArgs ea = new AdminControlActionEventArgs(
                AdminControlActionKeys.Delete, 0);
            ea.Tag = GetRowIndexesOfSelectedCells();
            OnPerformAction(ea);
        }

        /// <summary>
        /// Default handler for valid override events of SettingsButton.
        /// </summary>
        protected void settingsButton_Click(object sender, EventArgs e)
        {
            // Settings action carries no row indexes.
            this.OnPerformAction(new AdminControlActionEventArgs(AdminControlActionKeys.Settings, 0));
        }

        /// <summary>
        /// Default handler for valid override events of UPDATE CASH button.
        /// </summary>
        protected void updateCashButton_Click(object sender, EventArgs e)
        {
            // Raises the UpdateCash action with no row indexes.
            this.OnPerformAction(new AdminControlActionEventArgs(AdminControlActionKeys.UpdateCash, 0));
        }

        /// <summary>
        /// Raises an event EVPerformAction.
        /// </summary>
        /// <param name="ea">Describes the event.</param>
        public void OnPerformAction(AdminControlActionEventArgs ea)
        {
            // Nothing is raised without subscribers or with null arguments.
            if (PerformAction != null)
            {
                if (ea != null)
                    PerformAction(this, ea);
            }
        }

        /// <summary>
        /// Occurs when an action has been triggered, typically by pressing one of descendant buttons.
        /// </summary>
        /// <remarks>The AdminDialog performs the task (e.g. graphic selection) required by the action.</remarks>
        public event EventHandler<AdminControlActionEventArgs> PerformAction;

        /// <summary>
        /// Gets or sets admin model of the control.
        /// </summary>
        public virtual IAdminModel DataSource
        {
            get
            {
                return this._dataSource;
            }
            set
            {
                // Unhooks every model event from the previous model before switching, so one
                // control never listens to two models.
                if(_dataSource != null)
                {
                    _dataSource.ResetFilter -= _dataSource_ResetFilter;
                    _dataSource.UpdatePreview -= _dataSource_UpdatePreview;
                    if (_dataSource.Items != null)
                    {
                        _dataSource.Items.ListChanged -= Items_ListChanged;
                    }
                    _dataSource.PropertyChanged -= _dataSource_PropertyChanged;
                }
                this._dataSource = value;
                if(_dataSource != null)
                {
                    // Removing the list and property handlers before adding them keeps them single
                    // if the same model is attached again.
                    if(_dataSource != null && _dataSource.Items != null)
                    {
                        _dataSource.Items.ListChanged -= Items_ListChanged;
                        _dataSource.PropertyChanged -= _dataSource_PropertyChanged;
                    }
                    // The grid binds to Items; list and property handlers are only attached when
                    // Items is not null.
                    this._dataGridView.DataSource = _dataSource.Items;
                    if (_dataSource != null && _dataSource.Items != null)
                    {
                        _dataSource.Items.ListChanged += Items_ListChanged;
                        _dataSource.PropertyChanged += _dataSource_PropertyChanged;
                    }
                    // The display-groups strip shows the model's groups and hands focus back to
                    // the grid after its actions.
                    this._displayGroupsControl.DataSource = this._dataSource.DisplayGroups;
                    this._displayGroupsControl.FocusAfterActions = this._dataGridView;
                    _dataSource.ResetFilter += _dataSource_ResetFilter;
                    _dataSource.UpdatePreview += _dataSource_UpdatePreview;
                }
                else
                {
                    // A null model clears the display-groups strip but leaves the grid bound to
                    // whatever it showed before.
                    this._displayGroupsControl.DataSource = null;
                    this._displayGroupsControl.FocusAfterActions = null;
                }
            }
        }

        /// <summary>
        /// When the model's CurrentIndex changes, the matching row becomes the only selected row
        /// and the current cell moves to it; for example CurrentIndex 2 in four rows selects row 2
        /// and clears rows 0, 1 and 3.
        /// </summary>
        protected virtual void _dataSource_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "CurrentIndex":
                    int idxColumn = -1;
                    for (int i = 0; i < this._dataGridView.Rows.Count; i++)
                    {
                        if(idxColumn == -1)
                        {
                            // The column is taken once from row 0's first visible cell and used
                            // for every row.
                            idxColumn =  this.GetFirstVisible(this._dataGridView.Rows[0]).ColumnIndex;
                        }
                        if (i == this.DataSource.CurrentIndex)
                        {
                            // Moving the current cell raises CurrentCellChanged, which in turn
                            // raises PerformAction for that row.
                            this._dataGridView.CurrentCell = this._dataGridView.Rows[i].Cells[idxColumn];
                            this._dataGridView.Rows[i].Selected = true;
                        }
                        else
                        {
                            this._dataGridView.Rows[i].Selected = false;
                        }
                        // An out-of-range CurrentIndex such as -1 clears every row and leaves the
                        // current cell where it was.
                        this._dataGridView.InvalidateRow(i);
                    }
                    break;
            }
        }

        /// <summary>
        /// if needed, provides additions to the  the ID caption of an AdminDialog,
        /// which is the name of .adm file.
        /// </summary>
        public virtual string DialogIdAdditions
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Gets the control that receives the focus when the admin control appears.
        /// </summary>
        public Control AutoFocusControl
        {
            get { return this._dataGridView; }
        }

        /// <summary>
        /// Gets or sets AdminModelSettings for this admin control.
        /// </summary>
        public AdminModelSettings AdminModelSettings
        {
            // ChangePreview reads Display2dPreview from this object, so a descendant must assign
            // it before any preview update; nothing in this class assigns it.
            get; protected set;
        }

        /// <summary>
        /// Load saved settings - to be called from LoadAdminDialogSettings
        /// </summary>
        /// <param name="settings">Settings source.</param>
        public virtual void LoadSettings(Util.Settings settings)
        {
            // Grid layout is loaded first, then model settings, then the filter.
            ControlSettings.LoadGridSettings(settings, "Grid", this._dataGridView);

            LoadAdminModelSettings(settings);

            // Default filter state, immediate filtering on Name and Description, is applied before
            // the stored filter settings are loaded.
            this._dataGridViewFilter.FilterImmediately = true;
            this._dataGridViewFilter.SelectedFilterIndexes.Add(0);
            this._dataGridViewFilter.SelectedFilterIndexes.Add(1);
            ControlSettings.LoadGridFilterSettings(settings, "GridFilter", this._dataGridViewFilter);
        }

        /// <summary>
        /// Save settings into settings container - to be called from SaveAdminDialogSettings
        /// </summary>
        /// <param name="settings">Settings destination.</param>
        public virtual void SaveSettings(Util.Settings settings)
        {
            ControlSettings.SaveGridSettings(settings, "Grid", this._dataGridView);

            // Passed by reference, so an override that replaces the settings container makes the
            // filter save below write into the replacement.
            SaveAdminModelSettings(ref settings);

            ControlSettings.SaveGridFilterSettings(settings, "GridFilter", this._dataGridViewFilter);
        }

        /// <summary>
        /// Loads settings to AdminModelSettings object.
        /// </summary>
        protected virtual void LoadAdminModelSettings(Util.Settings settings)
        {
        }

        /// <summary>
        /// Saves settings from AdminModelSettings object.
        /// </summary>
        protected virtual void SaveAdminModelSettings(ref Util.Settings settings)
        {
        }

        /// <summary>
        /// Keeps the preview and button states in step with the item list: clears the picture once
        /// a reset leaves no items, reopens the preview gate when the first item arrives, and
        /// enables or disables the option button group.
        /// </summary>
        private void Items_ListChanged(object sender, ListChangedEventArgs e)
        {
            //When the Number of Rows is 0
            if (e.ListChangedType == ListChangedType.Reset && _pictureBox != null && _dataSource.Items.Count == 0)
            {
                this._pictureBox.Image = null;
            }
            else if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                if (this._dataSource.Items.Count == 1)
                {
                    this._allowChangePreview = true;
                }
            }

            SwitchButtons();

            //When the ListChangedType is an added item
            if (e.ListChangedType == ListChangedType.ItemAdded && e.NewIndex == 0 && e.OldIndex == -1)
            {
                this._optionButtonsPanel.SetGroupEnabled(true);
            }
            else if (e.ListChangedType == ListChangedType.Reset && (sender as IList).Count > 0)
            {
                this._optionButtonsPanel.SetGroupEnabled(true);
            }
            else if (e.ListChangedType == ListChangedType.Reset && (sender as IList).Count == 0)
            {
                this._optionButtonsPanel.SetGroupEnabled(false);
            }
        }

        /// <summary>
        /// Gets indexes of the data rows of currently selected data cells.
        /// </summary>
        /// <param name="useCurrentAsDefault">if nothing selected, return index of current</param>
        protected virtual int[] GetRowIndexesOfSelectedCells(bool useCurrentAsDefault = true)
        {
            // Collects the distinct row indexes of the selected cells in SelectedCells order; with
            // full-row selection of rows 3 and 1 across five columns, ten cells yield two indexes.
            List<int> indexes = new List<int>();
            if (this._dataGridView.CurrentCell != null && this._dataGridView.SelectedCells.Count == 0 && useCurrentAsDefault)
            {
                // When nothing is selected, the current row is selected as a side effect, changing
                // the visible selection.
                this._dataGridView.CurrentRow.Selected = true;
            }
            foreach (DataGridViewCell cell in this._dataGridView.SelectedCells)
            {
                if (!indexes.Contains(cell.RowIndex))
                {
                    indexes.Add(cell.RowIndex);
                }
            }
            return indexes.ToArray();
        }

        /// <summary>
        /// Returns the first row whose cell in _columnIndexName equals entryName, or -1; a
        /// non-string value reads as null and so matches only a null entryName.
        /// </summary>
        protected int GetRowIndexByEntryName(string entryName)
        {
            for (int i = 0; i < this._dataGridView.Rows.Count; i++)
            {
                string s = this._dataGridView.Rows[i].Cells[this._columnIndexName].Value as string;
                if (s == entryName)
                {
                    return i;
                }
            }
            return -1;
        }

        private void _dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            // For a read-only model, Open is offered only when at most one row is selected and
            // Delete is hidden; for an editable model, Open is hidden.
            if (e.Button == MouseButtons.Right && DataSource.ReadOnly)
            {
                if (this.GetRowIndexesOfSelectedCells().Length > 1)
                {
                    this._dgContextMenu.Items["_openContextMenuItem"].Enabled = false;
                }
                else
                {
                    this._dgContextMenu.Items["_openContextMenuItem"].Enabled = true;
                }

                this._dgContextMenu.Items["_deleteContextMenuItem"].Visible = false;

                // The mouse coordinates are relative to the clicked cell, so the cell's display
                // origin is added to place the menu in grid coordinates.
                Rectangle rect = this._dataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                this._dgContextMenu.Show(this._dataGridView, rect.X + e.X, rect.Y + e.Y);
            }
            else if (e.Button == MouseButtons.Right && !DataSource.ReadOnly)
            {
                this._dgContextMenu.Items["_openContextMenuItem"].Visible = false;

                Rectangle rect = this._dataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                this._dgContextMenu.Show(this._dataGridView, rect.X + e.X, rect.Y + e.Y);
            }
        }

        protected virtual void _dataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double clicks on header cells are ignored.
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
                return;

            // In a read-only model, a left double click on a cell accepts the dialog with OK.
            if (e.Button == MouseButtons.Left && DataSource.ReadOnly)
            {
                //open
                ParentForm.DialogResult = DialogResult.OK;
                ParentForm.Close();
            }
        }



        /// <summary>
        /// Open closes the parent form with OK without raising an event; the other named items
        /// raise their action with the selected row indexes in Tag, and unknown item names do
        /// nothing.
        /// </summary>
        private void _dgContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            AdminControlActionEventArgs iADmodelArgs = null;
            switch (e.ClickedItem.Name)
            {
                case "_openContextMenuItem":
                    ParentForm.DialogResult = DialogResult.OK;
                    ParentForm.Close();
                    break;
                case "_graphicSelectionContextMenuItem":
                    iADmodelArgs = new AdminControlActionEventArgs(AdminControlActionKeys.GraphicSelection, 0);
                    break;
                case "_deleteContextMenuItem":
                    iADmodelArgs = new AdminControlActionEventArgs(AdminControlActionKeys.Delete, 0);
                    break;
                case "_deletePreviewImageContextMenuItem":
                    iADmodelArgs = new AdminControlActionEventArgs(AdminControlActionKeys.DeletePreviewImage, 0);
                    break;
            }
            if (iADmodelArgs != null)
            {
                iADmodelArgs.Tag = this.GetRowIndexesOfSelectedCells();
                OnPerformAction(iADmodelArgs);
            }
        }

        private void _dataGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            // A null current cell occurs while the grid is cleared or rebound and is ignored.
            if (_dataGridView.CurrentCell == null)
            {
                return;
            }

            // Moving to a row other than the model's current one opens the preview gate; the gate
            // stays closed within a row only if a PerformAction handler has set CurrentIndex to
            // that row.
            if (DataSource.CurrentIndex != _dataGridView.CurrentCell.RowIndex)
            {
                _allowChangePreview = true;
            }

            var ea = new CurrentItemChangedEventArgs();
            SwitchButtons();

            // Handlers get the grid row index as the new current item.
            ea.NewIndex = this._dataGridView.CurrentCell.RowIndex;
            OnPerformAction(ea);

            // The preview is rebuilt once and the gate closed, so moving between cells of the same
            // row does not reload the image.
            if (_allowChangePreview)
            {
                this.ChangePreview(ea);
                _allowChangePreview = false;
            }
        }

        /// <summary>
        /// Shows or hides the 2D preview from AdminModelSettings, where a null Display2dPreview
        /// counts as shown, loads the image named by the event's preview key, then updates the
        /// panel and recentres the box.
        /// </summary>
        protected virtual void ChangePreview(CurrentItemChangedEventArgs ea)
        {
            if (this._pictureBox == null) return;

            // Visibility is decided afresh on each call, undoing the hiding that Change2dPreview
            // applies when no image exists.
            this._pictureBox.Visible = this.AdminModelSettings.Display2dPreview == null || this.AdminModelSettings.Display2dPreview.Value;

            var bGround = Strakon.GetDrawingBackground();

            if (this._pictureBox.Visible)
            {
                // An empty key gives no image, which Change2dPreview then displays as the "not
                // available" state.
                this._pictureBox.Image = string.IsNullOrEmpty(ea.PreviewImageKey)
                    ? null : AdminControlPreviewImageManager.GetImage(ea.PreviewImageKey, "AdminEntryPreview");

                Change2dPreview();
            }
            else
            {
                if (this._pictureBox.Image != null)
                {
                    this._pictureBox.Image = null;
                }
                Change2dPreview();
            }
            ActualizePictureBoxLocation();
        }


        /// <summary>
        /// Sets the preview panel for one of three states: preview on without an image hides the
        /// box and shows a hint background with a "not available" tooltip; preview on with an image
        /// sizes the box to the image limits with a plain tooltip; preview off uses the plain
        /// background and the override hook for the tooltip.
        /// </summary>
        protected void Change2dPreview()
        {
            var bGround = Strakon.GetDrawingBackground();

            if (this._pictureBox.Visible)
            {
                if (this._pictureBox.Image == null)
                {
                    this._pictureBox.Visible = false;

                    // Panel and box take the drawing background colour converted from its BGR
                    // form.
                    this._previewBoxBackgroundPanel.Panel1.BackColor = this._pictureBox.BackColor = StrakonColor.ColorFromBgr(bGround);
                    this._previewBoxBackgroundPanel.Panel1.BackgroundImage = Images.GetImage(HelpImageId.grey25);
                    this._previewBoxBackgroundPanel.Panel1.BackgroundImageLayout = ImageLayout.Center;
                    this._previewBoxToolTip.SetToolTip(this._previewBoxBackgroundPanel.Panel1, AdminControlStrings._2dPreviewNotAvailable);
                }
                else
                {
                    this._pictureBox.Visible = true;
                    this._pictureBox.Size = AdminControlPreviewImageManager.ImageLimits;
                    this._previewBoxBackgroundPanel.Panel1.BackColor = this._pictureBox.BackColor = StrakonColor.ColorFromBgr(bGround);
                    this._previewBoxBackgroundPanel.Panel1.BackgroundImage = Images.GetImage(HelpImageId.grey18);
                    this._previewBoxBackgroundPanel.Panel1.BackgroundImageLayout = ImageLayout.Center;
                    this._previewBoxToolTip.SetToolTip(this._previewBoxBackgroundPanel.Panel1, string.Empty);

                    this._pictureBox.ImageAlignment = ControlAlignment.MiddleCenter;

                    this._pictureBox.Invalidate();
                }
            }
            else
            {
                this._previewBoxBackgroundPanel.Panel1.BackColor = this._pictureBox.BackColor = StrakonColor.ColorFromBgr(bGround);
                this._previewBoxBackgroundPanel.Panel1.BackgroundImage = Images.GetImage(HelpImageId.grey18);
                this._previewBoxBackgroundPanel.Panel1.BackgroundImageLayout = ImageLayout.Center;
                // The tooltip for a switched-off preview is left to SetToolTipFor2dPreview so
                // descendants can explain why.
                SetToolTipFor2dPreview();
            }
        }

        /// <summary>
        /// Clears the preview tooltip by default; descendants override it to describe a preview
        /// that is turned off.
        /// </summary>
        protected virtual void SetToolTipFor2dPreview()
        {
            this._previewBoxToolTip.SetToolTip(this._previewBoxBackgroundPanel.Panel1, string.Empty);
        }

        /// <summary>
        /// Enables the host dialog's Open button only when exactly one row is selected; gathering
        /// the rows may select the current row when nothing is selected.
        /// </summary>
        protected virtual void SwitchButtons()
        {
            int[] indList = GetRowIndexesOfSelectedCells();
            int numIndicies = indList.Length;

            (this.ParentForm as AdminDialog).SwitchOpenButton(numIndicies == 1);

        }

        private void _previewBoxBackgroundPanel_SizeChanged(object sender, EventArgs e)
        {
            if (!this._previewBoxBackgroundPanel.Panel1Collapsed && !this._previewBoxBackgroundPanel.Panel2Collapsed)
            {
                // With both halves shown, the splitter is set to half the height less the splitter
                // width; a height of 300 with a 4 pixel splitter gives 146.
                this._previewBoxBackgroundPanel.SplitterDistance = (this._previewBoxBackgroundPanel.Height) / 2 - this._previewBoxBackgroundPanel.SplitterWidth;
            }
            if (!this._previewBoxBackgroundPanel.Panel1Collapsed)
            {
                this.ActualizePictureBoxLocation();
            }
        }

        /// <summary>
        /// Centres the picture box in the first panel with integer division; for a 200 by 150 panel
        /// and a 120 by 100 box the location is (40, 25), and a box larger than the panel gets
        /// negative offsets.
        /// </summary>
        protected void ActualizePictureBoxLocation()
        {
            int delta_x = (this._previewBoxBackgroundPanel.Panel1.Width - this._pictureBox.Width) / 2;
            int delta_y = (this._previewBoxBackgroundPanel.Panel1.Height - this._pictureBox.Height) / 2;

            int x = delta_x;
            int y = delta_y;
            this._pictureBox.Location = new Point(x, y);
        }

        private void _dataGridView_Leave(object sender, EventArgs e)
        {
            // Leaving the grid for the dialog's Cancel button discards the edit in progress
            // instead of committing it.
            if (((this.ParentForm as AdminDialog).CancelButton as System.Windows.Forms.Button).Focused)
            {
                this._dataGridView.CancelEdit();
            }
        }

        /// <summary>
        /// Called when the Form has been shown already.
        /// </summary>
        public virtual void OwnerShown()
        {
        }
    }
}
