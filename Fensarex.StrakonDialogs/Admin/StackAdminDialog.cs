/*
 * Shows a grid of stack or palette records from a StackAdminModel and lets the user pick one, with
 * a combo box that chooses the data folder. The caller sets DataSource before the form loads. The
 * Load handler then binds the columns, fills the type combo column according to AdminType and
 * selects the row at CurrentIndex. Changing the folder rewrites the model's Workspace, and name
 * edits are checked as cells are validated. Confirming by OK or double-click writes the selected
 * row back to CurrentIndex and closes with an OK result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonDialogs.Controls;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.Util;

using Font = System.Drawing.Font;
using DataGridView = Fensarex.DialogsBase.Controls.DataGridView;



namespace Fensarex.StrakonDialogs.Admin
{
	/// <summary>
	/// The stack administration dialog.
	/// </summary>
	public class StackAdminDialog : Dialog
	{
		private bool _readOnly;
		private StackAdminModel _dataSource		= null;

		/// <summary>
		/// Key given both to the folder data provider and to the synonym lookup, so that both
		/// resolve folders for the same admin file.
		/// </summary>
		private const string _adminFileName = "ftele";


		#region private methods

		public StackAdminModel DataSource
		{
			get { return _dataSource; }
			set { _dataSource = value; }
		}

		/// <summary>
		/// Indicates if data presented in dialog ready for the changing
		/// </summary>
		public virtual bool ReadOnly
		{
			get
			{
				return _readOnly;
			}

			set
			{
				_readOnly = value;
				// Setting this property also reconfigures the grid, so it has to run after
				// InitializeComponent has created _dataGridView.
				_dataGridView.ReadOnly = _readOnly;

				// In case of a read-only dialog remove unwanted editing features
				if (_readOnly)
				{
					// In read-only mode Enter keeps its standard behavior and no new-row line is
					// offered.
					_dataGridView.BehaviorOnEnter = DataGridView.BehaviorKindsOnEnter.Standard;
					_dataGridView.AllowUserToAddRows = false;
				}
				else
				{
					// In editable mode the double-click handler is detached, so double-clicking a
					// cell no longer picks the row and closes the dialog.
					_dataGridView.CellDoubleClick -= new DataGridViewCellEventHandler(_dataGridView_CellDoubleClick);					
				}
			}
		}


		/// <summary>
		/// Main constructor for the stack administration dialog
		/// </summary>
		public StackAdminDialog()
		{
			InitializeComponent();
			// To store the selected row when the dialog is confirmed.
			_okButton.Click += HandleOkButtonClick;

			// Impose size restrictions for minimum size. This one works...
			MinimumSize = new Size(320, 200);

			LayoutMainControl(_mainPanel);

			_dataGridView.AutoGenerateColumns = false;

			_dataDirectoryComboBox.DropDownWidth = _dataDirectoryComboBox.Width;
			// Restricts the combo to the folders it lists. DataSource is still null when
			// SelectedIndex is assigned here, so the change handler leaves Workspace untouched for
			// now.
			_dataDirectoryComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			_dataDirectoryComboBox.DataProvider = new DataDirectoryComboBoxDataProvider(_adminFileName);
			_dataDirectoryComboBox.SelectedIndex = (_dataDirectoryComboBox.DataProvider as DataDirectoryComboBoxDataProvider).ActiveIndex;
		}

		public void InitDataGridView()
		{
			InitDataGridViewColumns();

			// Stack mode hides the outer-space column and palette mode hides the type column. Any
			// other AdminType keeps every column visible.
			if (DataSource.AdminType == StackAdminModel.AdminTypeEnum.Stack)
			{
				_dataGridView.Columns[_spaceToOuterColumn.Index].Visible = false;
			}
			else if (DataSource.AdminType == StackAdminModel.AdminTypeEnum.Palette)
			{
				_dataGridView.Columns[_stackTypeColumn.Index].Visible = false;
			}

			SetToolTips();
		}

		public void InitDataGridViewColumns()
		{
			_dataGridView.Columns[_nameColumn.Index].DataPropertyName = "Name";
			_dataGridView.Columns[_stackLengthColumn.Index].DataPropertyName = "StackLength";
			_dataGridView.Columns[_stackWidthColumn.Index].DataPropertyName = "StackWidth";
			_dataGridView.Columns[_stackHeightColumn.Index].DataPropertyName = "StackHeight";
			_dataGridView.Columns[_stackTypeColumn.Index].DataPropertyName = "Type";
			// The type combo column holds display names: all types except the palette type for
			// stacks, and only the palette type otherwise.
			if (DataSource.AdminType == StackAdminModel.AdminTypeEnum.Stack)
			{
				(_dataGridView.Columns[_stackTypeColumn.Index] as DataGridViewComboBoxColumn).DataSource = StackTypeEnum.GetAllStackTypes();
			}
			else
			{
				(_dataGridView.Columns[_stackTypeColumn.Index] as DataGridViewComboBoxColumn).DataSource = StackTypeEnum.GetAllPaletteTypes();
			}
			_dataGridView.Columns[_maxWeightColumn.Index].DataPropertyName = "MaxWeight";
			_dataGridView.Columns[_spaceBetweenStackableColumn.Index].DataPropertyName = "SpaceBetweenStackable";
			_dataGridView.Columns[_spaceToOuterColumn.Index].DataPropertyName = "SpaceToOuter";

			_dataGridView.DataSource = _dataSource.Items;

			_dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

			// CurrentIndex must be a valid row index into Items, otherwise indexing Rows throws.
			// The whole row is then selected, matching FullRowSelect.
			_dataGridView.CurrentCell = _dataGridView.Rows[_dataSource.CurrentIndex].Cells[0];
			_dataGridView.Rows[_dataGridView.CurrentCell.RowIndex].Selected = true;
		}

		private void SetToolTips()
		{
		}

		protected void SetOptionButtons()
		{
		}

		private void StackAdminDialog_Load(object sender, EventArgs e)
		{
			InitDataGridView();
		}

		protected virtual void _dataDirectoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (DataSource != null)
			{
				// A resolved path ending in ...\stacks becomes ...\stacks\, and a path that
				// already ends in a backslash is kept as it is.
				string fullPath = Strakon.GetSystemPathFromSynonym(_adminFileName, (_dataDirectoryComboBox.SelectedItem as DataDirectoryComboBoxDataProvider.Item).Synonym);
				DataSource.Workspace = (fullPath.EndsWith("\\") ? fullPath : fullPath + "\\");
			}
		}


		/// <summary>
		/// Store the selected row and close the dialog.
		/// </summary>
		private void HandleOkButtonClick(object sender, EventArgs e)
		{
			if (_dataGridView.SelectedRows.Count > 0)
			{
				// The new-row placeholder has no record, so index 0 is stored instead. With no row
				// selected, CurrentIndex keeps its earlier value.
				_dataSource.CurrentIndex = (_dataGridView.SelectedRows[0].IsNewRow) ? 0 : _dataGridView.SelectedRows[0].Index;
			}

			DialogResult = DialogResult.OK;
		}

		private void _dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Only column 0 is checked. The name test below applies there because the name column
			// comes first in the column order.
			if (e.ColumnIndex != 0)
			{
				return;
			}

			if ((e.ColumnIndex == _nameColumn.Index) && (!ValidateProposedName(e.FormattedValue.ToString())))
			{
				e.Cancel = true;
				// Cancelling keeps focus in the cell, and reselecting it and reopening the editor
				// lets the user correct the name at once.
				_dataGridView.CurrentCell = _dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
				_dataGridView.CurrentCell.Selected = true;
				_dataGridView.BeginEdit(true);
			}
		}

        private void _dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (_dataGridView.SelectedRows.Count > 0)
			{
				// Unlike the OK button, this path stores the index even for the new-row
				// placeholder.
				_dataSource.CurrentIndex = _dataGridView.SelectedRows[0].Index;
			}
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Validate proposed name for a given entity. Name can't be empty.
		/// </summary>
		/// <param name="name">Proposed name.</param>
		/// <returns>Is valid proposed name?</returns>
		protected bool ValidateProposedName(string name)
		{
			// Names that contain any of \ / : * ? " < > are refused; for example "A/B" fails and
			// "A-B" passes.
			Regex regex = new Regex(@"[\\/:*?""<>]");
			if (string.IsNullOrEmpty(name))
			{
				// An empty or null name gets a message chosen by the admin type, stack or palette,
				// and is rejected before the character check runs.
				string message = string.Empty;

				if (_dataSource.AdminType == StackAdminModel.AdminTypeEnum.Stack)
				{
					message = StackAdminStrings.StackNameEmpty;
				}
				else
				{
					message = StackAdminStrings.PaletteNameEmpty;
				}

				NotifyDialog.ShowMessage(
					AdminModelStrings.Message,
					message,
					NotifyButtonSet.Ok);
				return false;
			}

			if (!string.IsNullOrWhiteSpace(name) && regex.IsMatch(name))
			{
				string message = AdminModelStrings.NameHasBadSymbols;

				NotifyDialog.ShowMessage(
					AdminModelStrings.Message,
					message,
					NotifyButtonSet.Ok);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Handle cleaning up of our resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container only on explicit disposal, then lets the base dialog
			// release its own resources.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Designer-generated code

		/// <summary>
		/// This method is required by the Designer. Do not modify it.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StackAdminDialog));
			this._mainPanel = new System.Windows.Forms.Panel();
			this._optionButtonsPanel = new Fensarex.StrakonDialogs.Admin.OptionButtonsPanel();
			this._dataDirectoryComboBox = new Fensarex.DialogsBase.Controls.ExtendableComboBox();
			this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
			this._nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._stackLengthColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._stackWidthColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._stackHeightColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._stackTypeColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this._maxWeightColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._spaceBetweenStackableColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._spaceToOuterColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._mainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// _mainPanel
			// 
			resources.ApplyResources(this._mainPanel, "_mainPanel");
			this._mainPanel.Controls.Add(this._optionButtonsPanel);
			this._mainPanel.Controls.Add(this._dataDirectoryComboBox);
			this._mainPanel.Controls.Add(this._dataGridView);
			this._mainPanel.Name = "_mainPanel";
			// 
			// _optionButtonsPanel
			// 
			resources.ApplyResources(this._optionButtonsPanel, "_optionButtonsPanel");
			this._optionButtonsPanel.Name = "_optionButtonsPanel";
			// 
			// _dataDirectoryComboBox
			// 
			resources.ApplyResources(this._dataDirectoryComboBox, "_dataDirectoryComboBox");
			this._dataDirectoryComboBox.ComboBoxWidth = 145;
			this._dataDirectoryComboBox.DataProvider = null;
			this._dataDirectoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this._dataDirectoryComboBox.DropDownWidth = 145;
			this._dataDirectoryComboBox.Icon = Fensarex.Imagery.IconId12X12.DataFolders;
			this._dataDirectoryComboBox.MinWidthButton = 10;
			this._dataDirectoryComboBox.MinWidthComboBox = 0;
			this._dataDirectoryComboBox.Name = "_dataDirectoryComboBox";
			this._dataDirectoryComboBox.SelectedIndex = -1;
			this._dataDirectoryComboBox.SplitterWidth = 0;
			this._dataDirectoryComboBox.SelectedIndexChanged += new System.EventHandler(this._dataDirectoryComboBox_SelectedIndexChanged);
			//
			// _dataGridView
			//
			this._dataGridView.AllowAddRow = true;
			this._dataGridView.AllowPaste = true;
			this._dataGridView.AllowPrint = true;
			resources.ApplyResources(this._dataGridView, "_dataGridView");
			this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
			this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._nameColumn,
			this._stackLengthColumn,
            this._stackWidthColumn,
			this._stackHeightColumn,
			this._stackTypeColumn,
			this._maxWeightColumn,
			this._spaceBetweenStackableColumn,
			this._spaceToOuterColumn});
			this._dataGridView.Name = "_dataGridView";
			this._dataGridView.QuestionOnDeleteRows = false;
			this._dataGridView.CellDoubleClick += new DataGridViewCellEventHandler(_dataGridView_CellDoubleClick);
			this._dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this._dataGridView_CellValidating);
			// 
			// _nameColumn
			// 
			resources.ApplyResources(this._nameColumn, "_nameColumn");
			this._nameColumn.Name = "_nameColumn";
			// 
			// _stackLengthColumn
			// 
			resources.ApplyResources(this._stackLengthColumn, "_stackLengthColumn");
			this._stackLengthColumn.Name = "_stackLengthColumn";
			// 
			// _stackWidthColumn
			// 
			resources.ApplyResources(this._stackWidthColumn, "_stackWidthColumn");
			this._stackWidthColumn.Name = "_stackWidthColumn";
			// 
			// _stackHeightColumn
			// 
			resources.ApplyResources(this._stackHeightColumn, "_stackHeightColumn");
			this._stackHeightColumn.Name = "_stackHeightColumn";
			// 
			// _stackTypeColumn
			// 
			this._stackTypeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this._stackTypeColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			resources.ApplyResources(this._stackTypeColumn, "_stackTypeColumn");
			this._stackTypeColumn.Name = "_stackTypeColumn";
			// 
			// _maxWeightColumn
			// 
			resources.ApplyResources(this._maxWeightColumn, "_maxWeightColumn");
			this._maxWeightColumn.Name = "_maxWeightColumn";
			// 
			// _spaceBetweenStackableColumn
			// 
			resources.ApplyResources(this._spaceBetweenStackableColumn, "_spaceBetweenStackableColumn");
			this._spaceBetweenStackableColumn.Name = "_spaceBetweenStackableColumn";
			// 
			// _spaceToOuterColumn
			// 
			resources.ApplyResources(this._spaceToOuterColumn, "_spaceToOuterColumn");
			this._spaceToOuterColumn.Name = "_spaceToOuterColumn";
			// 
			// StackAdminDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OK;
			this.Controls.Add(this._mainPanel);
			this.DoActivation = false;
			this.Name = "StackAdminDialog";
			this.Load += new System.EventHandler(this.StackAdminDialog_Load);
			this.Controls.SetChildIndex(this._mainPanel, 0);
			this._mainPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.ComponentModel.IContainer components;

		#endregion


		#endregion

		#region Controls


		private System.Windows.Forms.Panel _mainPanel;
		private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
		private Fensarex.DialogsBase.Controls.ExtendableComboBox _dataDirectoryComboBox;
		private OptionButtonsPanel _optionButtonsPanel;

		private DataGridViewTextBoxColumn _nameColumn;
		private DataGridViewTextBoxColumn _stackLengthColumn;
		private DataGridViewTextBoxColumn _stackWidthColumn;
		private DataGridViewTextBoxColumn _stackHeightColumn;
		private DataGridViewComboBoxColumn _stackTypeColumn;
		private DataGridViewTextBoxColumn _maxWeightColumn;
		private DataGridViewTextBoxColumn _spaceBetweenStackableColumn;
		private DataGridViewTextBoxColumn _spaceToOuterColumn;

		#endregion

	}
}
