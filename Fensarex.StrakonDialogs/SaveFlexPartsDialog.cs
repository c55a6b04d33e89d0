/*
 * Shows one grid row per item of a SaveModelRefsData so the user can give each referenced part a
 * new name and set its project-path flag, with a preview of the current row's item in an editor
 * view beside the grid. The constructor builds the controls, wraps each item in a FlexPartDataView
 * held in a binding list, and attaches an editor dialog to the preview. Columns are built only in
 * the Load handler, and the row locks and saved grid layout are applied after them. The NewName
 * and Project setters write into the item at once so that the data's validator can check it, and
 * OK copies every row's values back into its item. SaveFlexPartsDialogStrings supplies the
 * localized column headers, the tooltip and the text that marks project rows.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.Util;
using Fensarex.Editor;
using Fensarex.StrakonDialogs.Admin;
using Fensarex.StrakonInterfaces.TextManagement;

namespace Fensarex.StrakonDialogs
{
	public class SaveFlexPartsDialog : Dialog
	{
		/// <summary>
		/// Column indexes follow the order of the array built in InitDataGridView; _projectColumn
		/// is used to address cells, so reordering that array means updating these values.
		/// </summary>
		private const int _newNameColumn = 0;

		private const int _oldNameColumn = 1;

		private const int _countColumn = 2;

		private const int _projectColumn = 3;

		private const int _pathColumn = 4;

		private const int _descriptionColumn = 5;

		private const int _dateColumn = 6;

		private const int _catalogColumn = 7;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Bound to data.OnSelectionChanged in the constructor and called with the current row's
		/// item whenever the grid's current cell moves.
		/// </summary>
		private SaveFlexPartsDialog.SelectionChangedHandler OnSelectionChanged;

		/// <summary>
		/// Grid data source; the handlers find a row's view by indexing this list with the grid row
		/// index.
		/// </summary>
		private SortableBindingList<SaveFlexPartsDialog.FlexPartDataView> _flexPartDataViewList;

		private Editor.Editor _editor;

		private EditorDialog _editorDialog;

		private SplitContainer _mainPanel;

		private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;

		private EditorViewControl _cubeView;

		private SaveModelRefsData _data;

		private IconButtonLarge _useOldNameButton;

		/// <summary>
		/// InitializeComponent must run first so that _mainPanel and the other controls exist;
		/// _editor is set before SetEditor, which uses it, and the list is filled before Load binds
		/// it to the grid.
		/// </summary>
		public SaveFlexPartsDialog(SaveModelRefsData data)
		{
			this.InitializeComponent();
			base.LayoutMainControl(this._mainPanel);
			this._editor = data.Editor();
			this._data = data;
			this.OnSelectionChanged = new SaveFlexPartsDialog.SelectionChangedHandler(data.OnSelectionChanged);
			this.FillFlexPartDataView(data);
			this.SetEditor();
			this._okButton.Click += new EventHandler(this._okButton_Click);
			this._cancelButton.Click += new EventHandler(this._cancelButton_Click);
			this._useOldNameButton.Click += new EventHandler(this._useOldNameButton_Click);
			base.SetToolTip(this._useOldNameButton, SaveFlexPartsDialogStrings.OldNameButtonTooltip);
		}

		/// <summary>
		/// Clears any existing columns and turns off auto-generation so that only these eight
		/// appear; each DataPropertyName names a FlexPartDataView property, and only NewName and
		/// the Project check box are editable.
		/// </summary>
		public virtual void InitDataGridView()
		{
			DataGridViewColumn[] dataGridViewColumn = new DataGridViewColumn[] { this.CreateDataGridViewColumn("_newNameColumn", "NewName", SaveFlexPartsDialogStrings.NewName, false), this.CreateDataGridViewColumn("_oldNameColumn", "OldName", SaveFlexPartsDialogStrings.OldName, true), this.CreateDataGridViewColumn("_countColumn", "Count", SaveFlexPartsDialogStrings.Count, true), this.CreateDataGridViewColumn("_projectColumn", "Project", SaveFlexPartsDialogStrings.Project, new DataGridViewCheckBoxCell(), false), this.CreateDataGridViewColumn("_pathColumn", "Path", SaveFlexPartsDialogStrings.Path, true), this.CreateDataGridViewColumn("_descriptionColumn", "Description", Fensarex.StrakonDialogs.Strings.Description, true), this.CreateDataGridViewColumn("_dateColumn", "Date", Fensarex.StrakonDialogs.Strings.Date, true), this.CreateDataGridViewColumn("_catalogColumn", "Catalog", Fensarex.StrakonDialogs.Strings.Catalog, true) };
			this._dataGridView.Columns.Clear();
			this._dataGridView.AutoGenerateColumns = false;
			this._dataGridView.DataSource = this._flexPartDataViewList;
			this._dataGridView.MultiSelect = true;
			this._dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this._dataGridView.CurrentCellChanged += new EventHandler(this._dataGridView_CurrentCellChanged);
			this._dataGridView.CellMouseUp += new DataGridViewCellMouseEventHandler(this._dataGridView_CellMouseUp);
			for (int i = 0; i < dataGridViewColumn.Length; i++)
			{
				this._dataGridView.Columns.Add(dataGridViewColumn[i]);
			}
		}

		/// <summary>
		/// Text-box overload; a column is read-only unless false is passed.
		/// </summary>
		protected DataGridViewColumn CreateDataGridViewColumn(string name, string dataPropertyName, string headerText, bool readOnly = true)
		{
			return this.CreateDataGridViewColumn(name, dataPropertyName, headerText, new DataGridViewTextBoxCell(), readOnly);
		}

		/// <summary>
		/// Sort mode is Automatic, so clicking a header sorts by that column.
		/// </summary>
		protected DataGridViewColumn CreateDataGridViewColumn(string name, string dataPropertyName, string headerText, DataGridViewCell cellTemplate, bool readOnly = true)
		{
			DataGridViewColumn dataGridViewColumn = new DataGridViewColumn(cellTemplate)
			{
				Name = name,
				DataPropertyName = dataPropertyName,
				HeaderText = headerText,
				AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet,
				SortMode = DataGridViewColumnSortMode.Automatic,
				ReadOnly = readOnly
			};
			return dataGridViewColumn;
		}

		/// <summary>
		/// Locks the Project check box on rows whose Path is the localized project text, which
		/// FromModelToView sets for items with an empty alias; it needs the columns, so it runs
		/// after InitDataGridView.
		/// </summary>
		private void DisableProjectFields()
		{
			foreach (DataGridViewRow row in this._dataGridView.Rows)
			{
				if (!this._flexPartDataViewList[row.Index].Path.Equals(SaveFlexPartsDialogStrings.Project))
				{
					continue;
				}
				row.Cells[_projectColumn].ReadOnly = true;
			}
		}

		/// <summary>
		/// Reuses the existing list when there is one, so calling this again replaces the rows
		/// instead of adding to them.
		/// </summary>
		public void FillFlexPartDataView(SaveModelRefsData data)
		{
			SaveFlexPartsDialog.FlexPartDataView flexPartDataView;
			if (this._flexPartDataViewList == null)
			{
				this._flexPartDataViewList = new SortableBindingList<SaveFlexPartsDialog.FlexPartDataView>();
			}
			else
			{
				this._flexPartDataViewList.Clear();
			}
			foreach (SaveModelRefsDataItem saveModelRefsDataItem in data.Items())
			{
				StrakonInterfaces.DialogConfiguration.AdminEntry adminEntry = new StrakonInterfaces.DialogConfiguration.AdminEntry();
				// The admin entry is read from the item's old absolute path and supplies the
				// description, date and group names shown in the row.
				StrakonInterfaces.Services.Strakon.ReadAdminEntry(saveModelRefsDataItem.GetOldAbsolutePath(), ref adminEntry);
				string empty = string.Empty;
				foreach (StringStruct stringStruct in adminEntry.Groups)
				{
					empty = string.Concat(empty, ",", stringStruct.Text);
				}
				if (empty.Length > 0)
				{
					// Each group is joined with a leading comma, so groups A and B give ",A,B",
					// and removing the first character leaves "A,B"; with no groups the text stays
					// empty and nothing is removed.
					empty = empty.Remove(0, 1);
				}
				// ValidateNewName is set after the constructor, so the FromModelToView call inside
				// the constructor runs without validation.
				flexPartDataView = new SaveFlexPartsDialog.FlexPartDataView(saveModelRefsDataItem, adminEntry.Description, adminEntry.Date, empty)
				{
					ValidateNewName = new Func<SaveModelRefsDataItem, bool>(data.ValidateNewName)
				};
				this._flexPartDataViewList.Add(flexPartDataView);
			}
		}

		protected override void LoadSettings(Settings settings)
		{
			base.LoadSettings(settings);
			// Column widths and order are kept under the "Grid" key, next to the settings the base
			// dialog stores.
			ControlSettings.LoadGridSettings(settings, "Grid", this._dataGridView);
		}

		protected override void SaveSettings(Settings settings)
		{
			base.SaveSettings(settings);
			ControlSettings.SaveGridSettings(settings, "Grid", this._dataGridView);
		}

		/// <summary>
		/// Builds the columns, locks the project rows, then restores saved grid settings, which
		/// only works once the columns exist.
		/// </summary>
		private void SaveFlexPartsDialog_Load(object sender, EventArgs e)
		{
			this.InitDataGridView();
			this.DisableProjectFields();
			this.LoadSettings(this._settings);
		}

		private void _cancelButton_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// The setters have already written edits into the items; this pushes every row's final
		/// name and flag again before closing with OK.
		/// </summary>
		private void _okButton_Click(object sender, EventArgs e)
		{
			foreach (SaveFlexPartsDialog.FlexPartDataView flexPartDataView in this._flexPartDataViewList)
			{
				flexPartDataView.FromViewToModel();
			}
			base.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Collects the items of the selected rows and asks the data to reset their names; the rows
		/// are refreshed from their items only when ResetToOldName returns true.
		/// </summary>
		private void _useOldNameButton_Click(object sender, EventArgs e)
		{
			List<SaveModelRefsDataItem> saveModelRefsDataItems = new List<SaveModelRefsDataItem>();
			foreach (DataGridViewRow selectedRow in this._dataGridView.SelectedRows)
			{
				saveModelRefsDataItems.Add(this._flexPartDataViewList[selectedRow.Index].Item);
			}
			// This dialog is registered with OwnerHwndTranslator only for the ResetToOldName call
			// and cleared again afterwards.
			OwnerHwndTranslator.SetHwnd(this);
			if (this._data.ResetToOldName(saveModelRefsDataItems))
			{
				foreach (DataGridViewRow selectedRow in this._dataGridView.SelectedRows)
				{
					this._flexPartDataViewList[selectedRow.Index].FromModelToView();
				}
			}
			OwnerHwndTranslator.SetHwnd(null);
		}

		/// <summary>
		/// Ignored when there is no current cell or no handler; otherwise the current row's item is
		/// passed on and the preview is zoomed to fit and redrawn.
		/// </summary>
		private void _dataGridView_CurrentCellChanged(object sender, EventArgs e)
		{
			if (this._dataGridView.CurrentCell == null || this.OnSelectionChanged == null)
			{
				return;
			}
			this.OnSelectionChanged(this._flexPartDataViewList[this._dataGridView.CurrentRow.Index].Item);
			this._cubeView.ZoomAll();
			this._cubeView.Refresh();
		}

		/// <summary>
		/// Header clicks have a negative row or column index and are skipped.
		/// </summary>
		private void _dataGridView_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.ColumnIndex < 0 || e.RowIndex < 0)
			{
				return;
			}
			// A click on the Project check box leaves the cell in edit mode; EndEdit commits it so
			// the Project setter runs right away, then the current row is selected again.
			if (e.ColumnIndex == _projectColumn && this._dataGridView[e.ColumnIndex, e.RowIndex].IsInEditMode)
			{
				this._dataGridView.EndEdit();
				if (this._dataGridView.CurrentCell != null)
				{
					this._dataGridView.CurrentRow.Selected = true;
				}
			}
		}

		/// <summary>
		/// Builds the dialog and shows it modally; returns true only when it closes with OK.
		/// </summary>
		public static bool ShowSaveFlexPartsDialog(SaveModelRefsData data)
		{
			bool accepted;
			if ((new SaveFlexPartsDialog(data)).ShowDialog() == DialogResult.OK)
			{
				accepted = true;
			}
			else
			{
				accepted = false;
			}
			return accepted;
		}

		/// <summary>
		/// Detaches any editor dialog already set on the editor, attaches a new one, and shows the
		/// editor's first view in the preview.
		/// </summary>
		public void SetEditor()
		{
			if (this._editor != null)
			{
				this._editor.SetEditorDialog(null);
			}
			this._editorDialog = new EditorDialog();
			this._editor.SetEditorDialog(this._editorDialog);
			this._cubeView.View = this._editor.GetViews()[0];
		}

		/// <summary>
		/// Grid settings are saved on close, whichever button closed the dialog.
		/// </summary>
		private void SaveFlexPartsDialog_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.SaveSettings(this._settings);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveFlexPartsDialog));
			this._mainPanel = new System.Windows.Forms.SplitContainer();
			this._useOldNameButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
			this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
			this._cubeView = new Fensarex.DialogsBase.Controls.EditorViewControl();
			((System.ComponentModel.ISupportInitialize)(this._mainPanel)).BeginInit();
			this._mainPanel.Panel1.SuspendLayout();
			this._mainPanel.Panel2.SuspendLayout();
			this._mainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// _mainPanel
			// 
			resources.ApplyResources(this._mainPanel, "_mainPanel");
			this._mainPanel.Name = "_mainPanel";
			// 
			// _mainPanel.Panel1
			// 
			this._mainPanel.Panel1.Controls.Add(this._useOldNameButton);
			this._mainPanel.Panel1.Controls.Add(this._dataGridView);
			// 
			// _mainPanel.Panel2
			// 
			this._mainPanel.Panel2.Controls.Add(this._cubeView);
			// 
			// _useOldNameButton
			// 
			this._useOldNameButton.Icon = Fensarex.Imagery.IconId20X20.Update;
			resources.ApplyResources(this._useOldNameButton, "_useOldNameButton");
			this._useOldNameButton.Marked = false;
			this._useOldNameButton.Name = "_useOldNameButton";
			this._useOldNameButton.UseVisualStyleBackColor = true;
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
			this._dataGridView.Name = "_dataGridView";
			this._dataGridView.QuestionOnDeleteRows = false;
			// 
			// _cubeView
			// 
			resources.ApplyResources(this._cubeView, "_cubeView");
			this._cubeView.Name = "_cubeView";
			this._cubeView.View = null;
			// 
			// SaveFlexPartsDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OkCancel;
			this.Controls.Add(this._mainPanel);
			this.DoActivation = false;
			this.Name = "SaveFlexPartsDialog";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SaveFlexPartsDialog_FormClosed);
			this.Load += new System.EventHandler(this.SaveFlexPartsDialog_Load);
			this.Controls.SetChildIndex(this._mainPanel, 0);
			this._mainPanel.Panel1.ResumeLayout(false);
			this._mainPanel.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._mainPanel)).EndInit();
			this._mainPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private delegate void SelectionChangedHandler(SaveModelRefsDataItem item);

		/// <summary>
		/// Row wrapper for one item; it keeps its own copies of the item's values and raises
		/// PropertyChanged so the bound grid refreshes when they change.
		/// </summary>
		public class FlexPartDataView : INotifyPropertyChanged
		{
			[System.ComponentModel.Browsable(false)]
			public SaveModelRefsDataItem Item;

			private string _newName;

			private string _oldName;

			private int _count;

			private string _path;

			private bool _project;

			private string _description;

			private string _date;

			private string _catalog;

			[System.ComponentModel.Browsable(false)]
			public Func<SaveModelRefsDataItem, bool> ValidateNewName;

			/// <summary>
			/// Trims trailing whitespace, so "Part1  " becomes "Part1"; the name is set on the item
			/// and validated there, and on failure the item gets its previous name back while the
			/// view keeps its old value without raising a notification.
			/// </summary>
			public string NewName
			{
				get
				{
					return this._newName;
				}
				set
				{
					value = value.TrimEnd(new char[0]);
					if (this.ValidateNewName == null)
					{
						return;
					}
					this.Item.SetNewName(value);
					if (!this.ValidateNewName(this.Item))
					{
						this.Item.SetNewName(this._newName);
						return;
					}
					this._newName = value;
					this.OnPropertyChanged("NewName");
				}
			}

			public string OldName
			{
				get
				{
					return this._oldName;
				}
			}

			public int Count
			{
				get
				{
					return this._count;
				}
			}

			public string Path
			{
				get
				{
					return this._path;
				}
			}

			public bool Project
			{
				get
				{
					return this._project;
				}
				// Without a validator the change is ignored; otherwise the flag is stored on the
				// item, and if the item then fails validation the view reloads the item's current
				// name and reports NewName as changed.
				set
				{
					if (this.ValidateNewName == null)
					{
						return;
					}
					this._project = value;
					this.Item.SetUseStandardProjectPath(value);
					if (!this.ValidateNewName(this.Item))
					{
						this._newName = this.Item.GetNewName();
						this.OnPropertyChanged("NewName");
					}
					this.OnPropertyChanged("Project");
				}
			}

			public string Description
			{
				get
				{
					return this._description;
				}
			}

			public string Date
			{
				get
				{
					return this._date;
				}
			}

			public string Catalog
			{
				get
				{
					return this._catalog;
				}
			}

			public event PropertyChangedEventHandler PropertyChanged;

			public FlexPartDataView(SaveModelRefsDataItem item, string description, string date, string catalog)
			{
				this.Item = item;
				this._description = description;
				this._date = date;
				this._catalog = catalog;
				this.FromModelToView();
			}

			public void OnPropertyChanged(string propertyName)
			{
				if (this.PropertyChanged == null)
				{
					return;
				}
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}

			/// <summary>
			/// Shows the localized project text as the path when the alias is empty, and the old
			/// absolute path otherwise; only NewName raises a change notification here.
			/// </summary>
			public void FromModelToView()
			{
				this._newName = this.Item.GetNewName();
				this.OnPropertyChanged("NewName");
				this._oldName = this.Item.GetOldName();
				this._count = this.Item.GetInstances();
				if (this.Item.GetAlias() == string.Empty)
				{
					this._path = SaveFlexPartsDialogStrings.Project;
				}
				else
				{
					this._path = this.Item.GetOldAbsolutePath();
				}
				this._project = this.Item.GetUseStandardProjectPath();
			}

			/// <summary>
			/// Copies the view's name and project flag into the item; called for each row when OK
			/// is pressed.
			/// </summary>
			public void FromViewToModel()
			{
				this.Item.SetNewName(this._newName);
				this.Item.SetUseStandardProjectPath(this._project);
			}
		}
	}

	/// <summary>
	/// Strongly typed access to the dialog's localized strings, read through a resource manager
	/// that is created on first use.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class SaveFlexPartsDialogStrings {
        
		private static global::System.Resources.ResourceManager resourceMan;
        
		private static global::System.Globalization.CultureInfo resourceCulture;
        
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal SaveFlexPartsDialogStrings() {
		}
        
		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fensarex.StrakonDialogs.SaveFlexPartsDialogStrings", typeof(SaveFlexPartsDialogStrings).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
        
		/// <summary>
		///   Overrides the current thread's CurrentUICulture property for all
		///   resource lookups using this strongly typed resource class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			// While this is null, lookups use the thread's current UI culture.
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}
        
		/// <summary>
		///   Looks up a localized string similar to Кол-во.
		/// </summary>
		internal static string Count {
			get {
				return ResourceManager.GetString("Count", resourceCulture);
			}
		}
        
		/// <summary>
		///   Looks up a localized string similar to Новое имя.
		/// </summary>
		internal static string NewName {
			get {
				return ResourceManager.GetString("NewName", resourceCulture);
			}
		}
        
		/// <summary>
		///   Looks up a localized string similar to Старое имя.
		/// </summary>
		internal static string OldName {
			get {
				return ResourceManager.GetString("OldName", resourceCulture);
			}
		}
        
		/// <summary>
		///   Looks up a localized string similar to Использовать старое имя.
		/// </summary>
		internal static string OldNameButtonTooltip {
			get {
				return ResourceManager.GetString("OldNameButtonTooltip", resourceCulture);
			}
		}
        
		/// <summary>
		///   Looks up a localized string similar to Путь старого имени.
		/// </summary>
		internal static string Path {
			get {
				return ResourceManager.GetString("Path", resourceCulture);
			}
		}
        
		/// <summary>
		///   Looks up a localized string similar to Проектное.
		/// </summary>
		internal static string Project {
			// Also compared with each row's Path in DisableProjectFields to find the rows whose
			// Project box is locked.
			get {
				return ResourceManager.GetString("Project", resourceCulture);
			}
		}
	}
}
