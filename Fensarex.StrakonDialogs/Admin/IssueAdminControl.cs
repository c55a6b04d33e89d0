/*
 * Shows the admin model's issue items in a filterable grid and keeps the grid's current row and
 * the model's current index in step. On load, ExecuteOnControlLoad clears the current cell,
 * attaches the filter to the grid and defines the author, title and type filters. It then selects
 * the row of the model's current issue, or else the first row, and enables the owner dialog's open
 * button from the selection count. Each later change of current cell reselects the whole row,
 * updates that button and raises PerformAction with the row index. Grid and filter layout are
 * stored under the keys "Grid" and "GridFilter", and the control expects an IssueAdminModel as
 * DataSource and an AdminDialog as parent form.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System;

using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.Util;
using Fensarex.StrakonInterfaces.BcfData;
using static Fensarex.StrakonInterfaces.Services;
using System.Drawing;
using System.Collections.Generic;
using Fensarex.StrakonDialogs.Controls;
using System.Xml.Serialization;
using DataGridView = Fensarex.DialogsBase.Controls.DataGridView;
using UserControl = Fensarex.DialogsBase.Controls.UserControl;

namespace Fensarex.StrakonDialogs.Admin
{
	/// <summary>
	/// Lists issues in a filterable grid; the current row is reported to the owner through
	/// PerformAction.
	/// </summary>
	public class IssueAdminControl : UserControl, IAdminControl, IAdminControlSettingsContainer
	{
		#region members

		/// <summary>
		/// The model whose Items list is bound to the grid; it is set only through the DataSource
		/// property.
		/// </summary>
		IAdminModel _dataSource;
		/// <summary>
		/// Backing value for ReadOnly; it stays false unless the setter is called, so
		/// InitDataGridView always sees false.
		/// </summary>
		private bool _readOnly;
		private IContainer components;

		private OptionButtonsPanel _optionButtonsPanel;
		private DataGridViewFilter _dataGridViewFilter;
		private DataGridView _dataGridView;
		/// <summary>
		/// Gets this control's back colour in ExecuteOnControlLoad; its second panel is collapsed
		/// by the designer code.
		/// </summary>
		private SplitContainer _previewBoxBackgroundPanel;
		private Fensarex.DialogsBase.Controls.TextBox _dataDirectoryPath;
		#endregion // members

		#region constructors

		public IssueAdminControl()
		{
			// InitializeComponent must come first, because it creates the grid and filter that
			// InitDataGridView fills.
			InitializeComponent();
			InitDataGridView();

			// Every current-cell change, including the ones made in
			// ExecuteForDataGridViewOnControlLoad, runs this handler and so raises PerformAction.
			_dataGridView.CurrentCellChanged += _dataGridView_CurrentCellChanged;
		}

		/// <summary>
		/// Keeps the whole current row selected, updates the open button and reports the new row
		/// index; a null current cell is ignored.
		/// </summary>
		private void _dataGridView_CurrentCellChanged(object sender, EventArgs e)
		{
			if (_dataGridView.CurrentCell == null)
				return;
			// The args carry the grid row index, which is the same index the model uses as
			// CurrentIndex.
			var ea = new CurrentItemChangedEventArgs();
			_dataGridView.SelectRows(new[] { _dataGridView.CurrentCell.RowIndex });
			SwitchButtons();
			ea.NewIndex = _dataGridView.CurrentCell.RowIndex;
			OnPerformAction(ea);
		}

		/// <summary>
		/// Nothing is raised when the args are null or no handler is attached.
		/// </summary>
		public void OnPerformAction(AdminControlActionEventArgs ea)
		{
			if (PerformAction != null && ea != null)
				PerformAction(this, ea);
		}
		#endregion

		#region event handling

		protected override void OnLoad(EventArgs e)
		{
			// The base call raises the Load event before the grid is filtered and a row is
			// selected.
			base.OnLoad(e);
			ExecuteOnControlLoad();
		}
		#endregion // event handling

		#region IAdminControl implementation

		public IAdminModel DataSource
		{
			get { return _dataSource; }
			// Binding a new model does not reselect a row; that happens only in
			// ExecuteOnControlLoad. A null value keeps the grid's previous binding.
			set
			{
				_dataSource = value;

				if (_dataSource != null)
				{
					_dataGridView.DataSource = _dataSource.Items;
				}
			}
		}

		public bool ReadOnly
		{
			get { return _readOnly; }
			// Setting false makes the grid editable again but leaves AllowUserToAddRows and
			// BehaviorOnEnter as they were.
			set
			{
				_readOnly = value;
				_dataGridView.ReadOnly = _readOnly;
				// A read-only grid cannot offer the new-row line, and Enter does nothing there.
				if (_readOnly && _dataGridView.AllowUserToAddRows)
					_dataGridView.AllowUserToAddRows = false;
				if (_readOnly)
					_dataGridView.BehaviorOnEnter = DataGridView.BehaviorKindsOnEnter.Standard;
			}
		}

		/// <summary>
		/// Raised from OnPerformAction with a CurrentItemChangedEventArgs whenever the current row
		/// changes.
		/// </summary>
		public event EventHandler<AdminControlActionEventArgs> PerformAction;

		public AdminModelSettings AdminModelSettings
		{
			// Returns null, so this control supplies no admin model settings of its own.
			get { return null; }
		}

		public string DialogIdAdditions
		{
			get { return String.Empty; }
		}

		/// <summary>
		/// The grid takes the focus when the owner focuses this control.
		/// </summary>
		public Control AutoFocusControl => _dataGridView;

		#endregion // IAdminControl implementation

		#region public methods

		public void LoadSettings(Settings settings)
		{
			// Grid layout loads before the filter, and the keys must match those used in
			// SaveSettings.
			DialogsBase.ControlSettings.LoadGridSettings(settings, "Grid", _dataGridView);

			// Default filter columns are set before the saved filter settings load, so saved
			// settings take precedence.
			_dataGridViewFilter.FilterImmediately = true;
			_dataGridViewFilter.SelectedFilterIndexes.Add(0);
			_dataGridViewFilter.SelectedFilterIndexes.Add(1);

			DialogsBase.ControlSettings.LoadGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);
		}

		public void SaveSettings(Settings settings)
		{
			// Uses the same "Grid" and "GridFilter" keys that LoadSettings reads.
			DialogsBase.ControlSettings.SaveGridSettings(settings, "Grid", _dataGridView);
			DialogsBase.ControlSettings.SaveGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);
		}

		#endregion // public methods

		#region private and protected methods

		private void InitDataGridView()
		{
			var columns = new DataGridViewColumn[]
			{
				AdminControl.CreateDataGridViewColumn("Id", "Id", Strings.Number, -1),
				AdminControl.CreateDataGridViewColumn("Author", "Author", Strings.CreatedBy, -1),
				AdminControl.CreateDataGridViewColumn("Title", "Title", Strings.Title, -1),
				AdminControl.CreateDataGridViewColumn("IssueType", "IssueType", Strings.Type, -1),
				AdminControl.CreateDataGridViewColumn("Label", "Label", Strings.Label, -1),
				AdminControl.CreateDataGridViewColumn("Priority", "Priority", Strings.Priority, -1),
				AdminControl.CreateDataGridViewColumn("CreationDate", "CreationDate", Strings.CreatedOn, -1),
				AdminControl.CreateDataGridViewColumn("AssignedTo", "AssignedTo", Strings.AssignedTo, -1),
				AdminControl.CreateDataGridViewColumn("DueDate", "DueDate", Strings.DueDate, -1),
				AdminControl.CreateDataGridViewColumn("Status", "Status", AdminControlStrings.Status, -1)
			};

			// Minimum widths rely on the column order above: Id, Author, Title, then the rest.
			columns[0].ReadOnly = true;
			columns[0].MinimumWidth = 20;
			columns[1].MinimumWidth = 100;
			columns[2].MinimumWidth = 200;
			for (int i = 3; i < columns.Length; i++)
				columns[i].MinimumWidth = 100;

			if (columns != null && columns.Length > 0)
			{
				_dataGridView.Columns.Clear();
				_dataGridView.AutoGenerateColumns = false;
				foreach (var c in columns)
				{
					_dataGridView.Columns.Add(c);
				}
			}
			else
			{
				_dataGridView.Columns.Clear();
				_dataGridView.AutoGenerateColumns = true;
			}

			// ReadOnly is still false at construction time, so the grid stays editable and keeps
			// the designer's FullRowSelect mode.
			_dataGridView.ReadOnly = this.ReadOnly;
			if (_dataGridView.ReadOnly)
				_dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		}

		public void ExecuteOnControlLoad()
		{
			// Skipped in the designer, where there is no data source or parent admin dialog.
			if (this.DesignMode)
				return;
			// Clears the current cell so the previous selection does not carry over into the new
			// load.
			_dataGridView.CurrentCell = null;
			// The filter is attached before DefineFilters, so the filters are set on a control
			// that already knows its grid.
			_dataGridViewFilter.SetDataGridViewAndRows(_dataGridView, null);
			DefineFilters();
			ExecuteForDataGridViewOnControlLoad();
			if (_dataGridView.CurrentCell != null)
				_dataGridView.CurrentCell.Selected = true;
			SwitchButtons();
			_previewBoxBackgroundPanel.BackColor = this.BackColor;
		}

		private void SwitchButtons()
		{
			// The open button is enabled only when exactly one row is selected; the parent form
			// must be an AdminDialog.
			var selCount = _dataGridView.SelectedRows.Count;
			(this.ParentForm as AdminDialog).SwitchOpenButton(selCount == 1);
		}

		/// <summary>
		/// Selects the row of the model's current issue, matched by Index, or else the first row's
		/// first visible cell. Property change events are off meanwhile so these selection changes
		/// are not fed back to the model.
		/// </summary>
		protected virtual void ExecuteForDataGridViewOnControlLoad()
		{
			// The items, not the grid's rows: an editable administration's grid ends in the new-entry row, which has no item.
			int cnt = DataSource.Items.Count;

			DataSource.AllowRaisePropertyChanged = false;

			int selCount = 0;

			// With no current issue the loop is skipped and the first-row fallback below is used.
			Issue i = (DataSource as IssueAdminModel).CurrentIssue;
			if (i != null)
			{
				// For example, items with Index 4, 7 and 9 and a current issue with Index 7 select
				// only row 1, set CurrentIndex to 1 and put the current cell on row 1, cell 0.
				for (int n = 0; n < cnt; n++)
				{
					// Assumes grid rows and model items share the same order.
					bool matches = (DataSource.Items[n] as IssueView).DataSource.Index == i.Index;
					_dataGridView.Rows[n].Selected = matches;
					if (_dataGridView.Rows[n].Selected)
					{

						selCount++;
						_dataSource.CurrentIndex = n;
						_dataGridView.CurrentCell = _dataGridView.Rows[n].Cells[0];
						_dataGridView.CurrentCell.Selected = true;

						_dataGridView.InvalidateCell(_dataGridView.CurrentCell);
					}
				}
			}
			// Also reached when the current issue matches no item; with no rows at all nothing is
			// selected.
			if (selCount == 0 && _dataGridView.Rows.Count > 0)
			{
				selCount++;
				_dataSource.CurrentIndex = 0;
				// When every cell of the first row is hidden, CurrentIndex is still 0 but the grid
				// has no current cell.
				var cell = GetFirstVisible(_dataGridView.Rows[0]);
				if (cell != null)
				{
					_dataGridView.CurrentCell = cell;
					_dataGridView.CurrentCell.Selected = true;

					_dataGridView.InvalidateCell(_dataGridView.CurrentCell);
				}
			}

			// Notifications are turned back on only after the model's CurrentIndex has its final
			// value.
			DataSource.AllowRaisePropertyChanged = true;
		}

		/// <summary>
		/// Returns the first cell in column order whose Visible flag is set, or null if none is
		/// visible.
		/// </summary>
		private DataGridViewCell GetFirstVisible(DataGridViewRow row)
		{
			foreach (DataGridViewCell c in row.Cells)
				if (c.Visible)
					return c;
			return null;
		}

		protected virtual void DefineFilters()
		{
			var filters = new List<GridFilter>();
			// The number is the grid column index filtered on: 1 author, 2 title, 3 type.
			filters.Add(new GridFilter(Strings.CreatedBy, Strings.CreatedBy, 1));
			filters.Add(new GridFilter(Strings.Title, Strings.Title, 2));
			filters.Add(new GridFilter(Strings.Type, Strings.Type, 3));
			_dataGridViewFilter.SetFilters(filters);
			_dataGridViewFilter.UpdateMenuItemsCheckedState();
		}

		#endregion // private and protected methods

		public void OwnerShown()
		{
		}

		#region Eventhandlings

		/// <summary>
		/// Wired to the grid in InitializeComponent.
		/// </summary>
		private void _dataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Index -1 means a header was clicked, not a cell.
			if (e.RowIndex == -1 || e.ColumnIndex == -1)
				return;
			// Only a read-only source accepts the double-clicked issue and closes the dialog with
			// OK.
			if (e.Button == MouseButtons.Left && DataSource.ReadOnly)
			{
				// When the source is not read-only, a double-click does nothing here and leaves
				// the dialog open.
				this.ParentForm.DialogResult = DialogResult.OK;
				this.ParentForm.Close();
			}
		}

		#endregion // Eventhandlings

		#region Component Designer

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the child controls and lays them out. The grid starts with AllowAddRow and
		/// FullRowSelect, and the ReadOnly setter can later turn off adding rows.
		/// </summary>
		private void InitializeComponent()
		{

			components = new System.ComponentModel.Container();
			_dataGridViewFilter = new DataGridViewFilter();
			_dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
			_previewBoxBackgroundPanel = new SplitContainer();
			_dataDirectoryPath = new Fensarex.DialogsBase.Controls.TextBox();
			_optionButtonsPanel = new OptionButtonsPanel();
			((System.ComponentModel.ISupportInitialize)(_dataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_previewBoxBackgroundPanel)).BeginInit();
			_previewBoxBackgroundPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _dataGridViewFilter
			// 
			_dataGridViewFilter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			_dataGridViewFilter.FilterImmediately = false;
			_dataGridViewFilter.Location = new System.Drawing.Point(4, 37);
			_dataGridViewFilter.Margin = new System.Windows.Forms.Padding(4);
			_dataGridViewFilter.Name = "_dataGridViewFilter";
			_dataGridViewFilter.Size = new System.Drawing.Size(377, 27);
			_dataGridViewFilter.TabIndex = 1;
			_dataGridViewFilter.ToolTip = "";
			// 
			// _dataGridView
			// 
			_dataGridView.AllowAddRow = true;
			_dataGridView.AllowPaste = true;
			_dataGridView.AllowPrint = true;
			_dataGridView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			_dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			_dataGridView.BehaviorOnEnter = DataGridView.BehaviorKindsOnEnter.Standard;
			_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			_dataGridView.GetIndexesForPasteClipboard = null;

			_dataGridView.Location = new System.Drawing.Point(3, 81);
			_dataGridView.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			_dataGridView.Name = "_dataGridView";
			_dataGridView.QuestionOnDeleteRows = false;
			_dataGridView.RowHeadersWidth = 51;
			_dataGridView.RowTemplate.Height = 24;
			_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			_dataGridView.Size = new System.Drawing.Size(377, 217);
			_dataGridView.TabIndex = 2;
			_dataGridView.CellMouseDoubleClick += _dataGridView_CellMouseDoubleClick;
			// 
			// _previewBoxBackgroundPanel
			// 
			_previewBoxBackgroundPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			_previewBoxBackgroundPanel.Location = new System.Drawing.Point(387, 37);
			_previewBoxBackgroundPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			_previewBoxBackgroundPanel.Name = "_previewBoxBackgroundPanel";
			_previewBoxBackgroundPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			_previewBoxBackgroundPanel.Panel1.BackColor = System.Drawing.Color.White;
			_previewBoxBackgroundPanel.Panel2.BackColor = System.Drawing.Color.White;
			_previewBoxBackgroundPanel.Panel2Collapsed = true;
			_previewBoxBackgroundPanel.Size = new System.Drawing.Size(269, 260);
			_previewBoxBackgroundPanel.SplitterDistance = 90;
			_previewBoxBackgroundPanel.TabIndex = 3;
			// 
			// _dataDirectoryPath
			//
			_dataDirectoryPath.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			_dataDirectoryPath.HideToolTip = false;
			_dataDirectoryPath.Location = new Point(387, 2);
			_dataDirectoryPath.Margin = new Padding(4);
			_dataDirectoryPath.Marked = false;
			_dataDirectoryPath.MinimumSize = new Size(12, 4);
			_dataDirectoryPath.Name = "_dataDirectoryPath";
			_dataDirectoryPath.ReadOnly = true;
			_dataDirectoryPath.Size = new Size(267, 22);
			_dataDirectoryPath.TabIndex = 4;
			// 
			// _optionButtonsPanel
			// 
			_optionButtonsPanel.Location = new System.Drawing.Point(3, 2);
			_optionButtonsPanel.Margin = new System.Windows.Forms.Padding(0);
			_optionButtonsPanel.Name = "_optionButtonsPanel";
			_optionButtonsPanel.Size = new System.Drawing.Size(377, 30);
			_optionButtonsPanel.TabIndex = 0;

			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(_dataDirectoryPath);
			this.Controls.Add(_previewBoxBackgroundPanel);
			this.Controls.Add(_dataGridView);
			this.Controls.Add(_dataGridViewFilter);
			this.Controls.Add(_optionButtonsPanel);
			this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.Name = "IssueAdminControl";
			this.Size = new System.Drawing.Size(659, 300);
			((System.ComponentModel.ISupportInitialize)(_dataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(_previewBoxBackgroundPanel)).EndInit();
			_previewBoxBackgroundPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
	#endregion // Component Designer
}
