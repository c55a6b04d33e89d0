/*
 * A WinForms admin control that adds a source-type selector, a data-directory selector and an
 * external-folder picker, and it maps its option buttons to AdminControlActionKeys raised through
 * OnPerformAction. Picking a source type runs sourceTypeComboBox_SelectedIndexChanged, which calls
 * UpdateDataDirectoryComboBox. That call sets _adminFileName, the directory combo box's provider
 * and DataSource.Workspace, then refreshes the path box and the tooltip. Picking a directory entry
 * or an external folder writes synonyms through Strakon and moves the model's workspace. The
 * methods share _adminFileName, _targetSourceType and DataSource, and they assume each source-type
 * item carries a Tag of the type its source kind expects.
 */
namespace Fensarex.StrakonDialogs.Admin {
	using System;
	using System.IO;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Collections.Generic;

	using Fensarex.DialogsBase;
	using Fensarex.DialogsBase.Controls;
	using Fensarex.DialogsBase.PropertiesDialog;

	using static Fensarex.StrakonInterfaces.Services;

	using Fensarex.Util;

	using Fensarex.StrakonDialogs.Controls;

	using Fensarex.Imagery;
	using System.ComponentModel;
	using WinButton = System.Windows.Forms.Button;

	[Designer(typeof(DesignerAppearance))]
	public class StandardAdminControl : AdminControl {
		#region static part

		/// <summary>
		/// Base for entries of _sourceTypeComboBox: ToString returns Text so the combo box shows
		/// it, and the protected constructor leaves creation to subclasses.
		/// </summary>
		internal abstract class SourceTypeComboBoxItem {
			public SourceTypes SourceType { get; protected set; }
			public string Text { get; protected set; }
			public override string ToString() {
				return this.Text;
			}
			protected SourceTypeComboBoxItem() { }
		}

		/// <summary>
		/// Pairs a source type with a payload. UpdateDataDirectoryComboBox casts to
		/// Func&lt;string&gt; for ActiveProject, StandardArchive, Library and GroupLibrary, and to
		/// DataDirectoryComboBoxDataProvider for every other type, so an item added with another T
		/// throws there.
		/// </summary>
		internal class SourceTypeComboBoxExtendedItem<T> : SourceTypeComboBoxItem {
			public T Tag { get; private set; }
			public SourceTypeComboBoxExtendedItem(SourceTypes sourceType, string text, T tag) {
				this.SourceType = sourceType;
				this.Text = text;
				this.Tag = tag;
			}
		}
		#endregion

		#region protected instance members

		/// <summary>
		/// Source type last chosen in SourceSelectDialog; it is passed back as the dialog's
		/// starting choice and saved under "TargetSourceType".
		/// </summary>
		protected SourceTypes _targetSourceType;

		#endregion

		#region designer members

		private System.ComponentModel.IContainer components;
		protected Fensarex.DialogsBase.Controls.ExtendableComboBox _dataDirectoryComboBox;
		protected Fensarex.DialogsBase.Controls.ComboBox _sourceTypeComboBox;
		protected System.Windows.Forms.SplitContainer _dataSourceBackgroundPanel;
		protected Fensarex.DialogsBase.Controls.TextBox _dataDirectoryPath;
		protected Fensarex.DialogsBase.Controls.IconButtonSmall _selectDataDirectory;

		#endregion

		#region Constructors
		/// <summary>
		/// InitializeComponent must run first because the next two steps use controls it creates;
		/// the directory combo box is then pointed at the grid for its FocusAfterItemChange.
		/// </summary>
		public StandardAdminControl() {
			InitializeComponent();

			this.SetOptionButtons();

			_dataDirectoryComboBox.FocusAfterItemChange = _dataGridView;
		}
		#endregion

		#region Implementation of AdminControl members
		/// <summary>
		/// The first argument of each call is the key that ReadOnly uses to enable or show the
		/// button, so a renamed key must be changed in both places.
		/// </summary>
		protected override void SetOptionButtons() {
			_optionButtonsPanel.AddButton("graphSelectionButton",
				IconId20X20.QuickstartGraphicalSelection, AdminControlStrings.GraphicalSelection,
				new EventHandler(graphSelectionButton_Click), true);
			_optionButtonsPanel.AddButton("deleteButton",
				IconId20X20.QuickstartDelete, AdminControlStrings.Delete,
				new EventHandler(deleteButton_Click), true);
			_optionButtonsPanel.AddButton("copyButton",
				IconId20X20.QuickstartCopy, AdminControlStrings.Copy,
				new EventHandler(copyButton_Click), true);
			_optionButtonsPanel.AddButton("assignReplaceButton",
				IconId20X20.AssignParameters, AdminControlStrings.AssignReplace,
				new EventHandler(assignReplaceButton_Click), true);
			_optionButtonsPanel.AddButton("assignAddButton",
				IconId20X20.AssignParametersAdd, AdminControlStrings.AssignAdd,
				new EventHandler(assignAddButton_Click), true);
			_optionButtonsPanel.AddButton("makeImageFileButton",
				IconId20X20.ConvertToImage, AdminControlStrings.MakeImageFile,
				new EventHandler(makeImageFileButton_Click), true);
			_optionButtonsPanel.AddButton("settingsButton",
				IconId20X20.OperatorSettings, AdminControlStrings.Settings,
				new EventHandler(settingsButton_Click), true);
			_optionButtonsPanel.AddButton("updateCashButton",
				IconId20X20.UpdateToLatest, AdminControlStrings.UpdateCash,
				new EventHandler(updateCashButton_Click), true);
		}
		#endregion


		/// <summary>
		/// Project, archive and library types have no directory list: the combo box is emptied and
		/// disabled, and the workspace comes from the selected item's Func. All other types enable
		/// the combo box with the item's provider, then select its ActiveIndex or fall back to the
		/// alternate path stored for the entry name.
		/// </summary>
		protected void UpdateDataDirectoryComboBox(SourceTypes sourceType) {
			if (sourceType == SourceTypes.ActiveProject || sourceType == SourceTypes.StandardArchive
				|| sourceType == SourceTypes.Library || sourceType == SourceTypes.GroupLibrary) {
				_adminFileName = string.Empty;
				_dataDirectoryComboBox.DataProvider = null;
				_dataDirectoryComboBox.SelectedIndex = -1;
				_dataDirectoryComboBox.Enabled = false;
				_dataDirectoryComboBox.UseTextForNegativeIndex = false;

				//change the source type in the corresponding model
				if (DataSource != null) {
					// Reads the selected item, not the sourceType argument, so the selection must
					// already match; a SelectedIndex of -1 throws here.
					var s = (SourceTypeComboBoxExtendedItem<Func<string>>)_sourceTypeComboBox.Items[_sourceTypeComboBox.SelectedIndex];

					// The handler is detached while SourceType changes so this change does not
					// reach _dataSource_PropertyChanged, then reattached.
					DataSource.PropertyChanged -= _dataSource_PropertyChanged;
					(DataSource as StandardAdminModel).SourceType = sourceType;
					DataSource.PropertyChanged += _dataSource_PropertyChanged;

					var name = s.Tag();
					// Adds a trailing backslash only when missing: "C:\Data" becomes "C:\Data\"
					// and "C:\Data\" stays unchanged.
					DataSource.Workspace = name.EndsWith(@"\") ? name : name + @"\";
				}
			} else {
				var currentItem =
					(SourceTypeComboBoxExtendedItem<DataDirectoryComboBoxDataProvider>)_sourceTypeComboBox.Items[_sourceTypeComboBox.SelectedIndex];
				_dataDirectoryComboBox.Enabled = true;
				_adminFileName = currentItem.Tag.EntryName;
				_dataDirectoryComboBox.DataProvider = currentItem.Tag;
				// Only ExternalToProject shows the Strings.Explorer text while no directory entry
				// is selected.
				if (sourceType == SourceTypes.ExternalToProject) {
					_dataDirectoryComboBox.UseTextForNegativeIndex = true;
					_dataDirectoryComboBox.TextForNegativeIndex = Strings.Explorer;
				} else {
					_dataDirectoryComboBox.UseTextForNegativeIndex = false;
				}
				// A negative ActiveIndex means no list entry is active, so the workspace is taken
				// from the alternate path Strakon keeps for _adminFileName.
				if ((_dataDirectoryComboBox.DataProvider as DataDirectoryComboBoxDataProvider).ActiveIndex >= 0) {
					_dataDirectoryComboBox.SelectedIndex = (_dataDirectoryComboBox.DataProvider as DataDirectoryComboBoxDataProvider).ActiveIndex;
				} else if (DataSource != null) {
					var path = Strakon.GetSystemSynonymAlternatePath(this._adminFileName);
					DataSource.Workspace = path;
				}

				//change the source type in the corresponding model
				if (DataSource != null) {
					(DataSource as StandardAdminModel).SourceType = sourceType;
				}
			}

			// Runs last because EnableOrDisableSelector reads the SourceType that was just set on
			// the model.
			UpdateDataDirectorySelector();
		}

		/// <summary>
		/// disables or enables the selector for the extra folder
		/// </summary>
		protected virtual void EnableOrDisableSelector() {
			// The path box and folder button are enabled only for ExternalToProject; the caller
			// has already checked that DataSource is not null.
			bool active = (DataSource as StandardAdminModel).SourceType == SourceTypes.ExternalToProject;
			_dataDirectoryPath.Enabled = active;
			_selectDataDirectory.Enabled = active;
		}

		/// <summary>
		/// updates the folder selector (which also checks whether to show or hide it)
		/// </summary>
		protected void UpdateDataDirectorySelector() {
			// Panel1 starts collapsed in InitializeComponent, so this does nothing until that
			// panel is shown.
			if (_dataSourceBackgroundPanel.Panel1Collapsed || DataSource == null) return;

			EnableOrDisableSelector();

			// Shows the workspace only while both parts are enabled, and otherwise clears the box
			// so no stale path remains.
			if (_dataDirectoryPath.Enabled && _selectDataDirectory.Enabled) {
				_dataDirectoryPath.Text = this.DataSource.Workspace;
			} else {
				_dataDirectoryPath.Text = string.Empty;
			}
		}

		/// <summary>
		/// updates the tooltip on the source type combobox depending on context
		/// </summary>
		protected virtual void UpdateSourceTypeComboBoxToolTip() {
			// Picks the text by SourceType, then by AdministrationType. GroupLibrary without
			// FlexBuiltInParts, StandardArchive with types other than FlexBuiltInParts or
			// FlexBody, and any other source type set nothing and keep the previous tooltip.
			if (_toolTip == null) return;

			if (DataSource == null) {
				this._toolTip.SetToolTip(_sourceTypeComboBox, AdminControlStrings.ChangeAdminType);
			} else if ((DataSource as IStandardAdminModel).SourceType == SourceTypes.ActiveProject) {
				if (DataSource.AdministrationType == AdministrationTypes.FlexBuiltInParts) {
					this._toolTip.SetToolTip(_sourceTypeComboBox, AdminControlStrings.ActiveProjectHelp_BuiltInParts);
				} else if (DataSource.AdministrationType == AdministrationTypes.ModelReference) {
					this._toolTip.SetToolTip(_sourceTypeComboBox, AdminControlStrings.ActiveProjectHelp_ModelReference);
				} else {
					this._toolTip.SetToolTip(_sourceTypeComboBox, AdminControlStrings.ActiveProjectHelp_FlexParts);
				}
			} else if ((DataSource as IStandardAdminModel).SourceType == SourceTypes.ExternalToProject) {
				if (DataSource.AdministrationType == AdministrationTypes.FlexBuiltInParts) {
					this._toolTip.SetToolTip(_sourceTypeComboBox, AdminControlStrings.ExternalToProjectHelp_BuiltInParts);
				} else {
					this._toolTip.SetToolTip(_sourceTypeComboBox, AdminControlStrings.ExternalToProjectHelp);
				}
			} else if ((DataSource as IStandardAdminModel).SourceType == SourceTypes.ExternalWithReference) {
				if (DataSource.AdministrationType == AdministrationTypes.FlexBuiltInParts) {
					this._toolTip.SetToolTip(_sourceTypeComboBox, AdminControlStrings.ExternalWithReferenceHelp_BuiltInParts);
				} else {
					this._toolTip.SetToolTip(_sourceTypeComboBox, AdminControlStrings.ExternalWithReferenceHelp);
				}
			} else if ((DataSource as IStandardAdminModel).SourceType == SourceTypes.Library) {
				if (DataSource.AdministrationType == AdministrationTypes.FlexBuiltInParts) {
					this._toolTip.SetToolTip(_sourceTypeComboBox, AdminControlStrings.ActiveProjectHelp_BuiltInPartsLibrary);
				} else {
					this._toolTip.SetToolTip(_sourceTypeComboBox, AdminControlStrings.ActiveProjectHelp_FlexPartsLibrary);
				}
			} else if ((DataSource as IStandardAdminModel).SourceType == SourceTypes.GroupLibrary) {
				if (DataSource.AdministrationType == AdministrationTypes.FlexBuiltInParts) {
					this._toolTip.SetToolTip(_sourceTypeComboBox, AdminControlStrings.GroupLibrary_Help);
				}
			} else if ((DataSource as IStandardAdminModel).SourceType == SourceTypes.StandardArchive) {
				if (DataSource.AdministrationType == AdministrationTypes.FlexBuiltInParts) {
					this._toolTip.SetToolTip(_sourceTypeComboBox, AdminControlStrings.ActiveProjectHelp_FlexBuiltInPartsArchive);
				} else if (DataSource.AdministrationType == AdministrationTypes.FlexBody) {
					this._toolTip.SetToolTip(_sourceTypeComboBox, AdminControlStrings.ActiveProjectHelp_FlexBodyArchive);
				}
			}
		}

		/// <summary>
		/// opens the special dialog to use instead of directly opening the filedialog 
		/// to select the target workspace / folder for data admin.
		/// </summary>
		protected string SelectTargetWorkspaceBySourceSelectDialog() {
			// Returns an empty string unless the dialog ends with OK, but _targetSourceType takes
			// d.TargetSource in either case.
			string folderName = string.Empty;
			SourceSelectDialog d = new SourceSelectDialog();
			d.UpdateItems(this._sourceTypeComboBox.Items, this._targetSourceType);
			DialogResult dr = d.ShowDialog(this);
			if (dr == DialogResult.OK) {
				folderName = d.Path;
			}
			this._targetSourceType = d.TargetSource;

			return folderName;
		}

		/// <summary>
		/// Matches enum names case-insensitively, and only against types present in the combo box:
		/// "externaltoproject" gives ExternalToProject if listed. Unknown text gives the first
		/// item's type, or ActiveProject when the list is empty. A null argument throws at ToUpper.
		/// </summary>
		protected SourceTypes ParseSourceType(string ststr) {
			string text = ststr.ToUpper();
			SourceTypes st;
			foreach (SourceTypeComboBoxItem stItem in this._sourceTypeComboBox.Items) {
				st = stItem.SourceType;
				if (st.ToString().ToUpper() == text) {
					st = stItem.SourceType;
					return st;
				}
			}
			if (this._sourceTypeComboBox.Items.Count > 0) {
				st = ((this._sourceTypeComboBox.Items[0] as SourceTypeComboBoxItem).SourceType);
				return st;
			} else {
				return SourceTypes.ActiveProject;
			}
		}

		/// <summary>
		/// Offers the active project as the source; its workspace is the one the model was opened
		/// with.
		/// </summary>
		protected void InitSourceTypeComboBox() {
			// The lambda reads DataSource each time it is called, so it yields the current model's
			// workspace, or an empty string when there is no model.
			_sourceTypeComboBox.Items.Add(new SourceTypeComboBoxExtendedItem<Func<string>>(SourceTypes.ActiveProject,
				AdminControlStrings.ActiveProject, () => DataSource == null ? string.Empty : DataSource.Workspace));
		}

		/// <summary>
		/// Linear search: for items [ActiveProject, Library], Library gives 1, while
		/// ExternalToProject runs i up to 2, which equals Count and becomes -1.
		/// </summary>
		protected int GetSourceTypeComboBoxIndex(SourceTypes srct) {
			int i = 0;
			foreach (SourceTypeComboBoxItem item in this._sourceTypeComboBox.Items) {
				if (item.SourceType == srct)
					break;
				i++;
			}
			if (i == this._sourceTypeComboBox.Items.Count) {
				// Index not found
				i = -1;
			}
			return i;
		}

		#region Events handling

		/// <summary>
		/// The directory update runs before the tooltip because the tooltip reads the SourceType it
		/// sets; a null SelectedItem throws here.
		/// </summary>
		protected void sourceTypeComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			SourceTypes sourceType =
				(_sourceTypeComboBox.SelectedItem as SourceTypeComboBoxItem).SourceType;
			UpdateDataDirectoryComboBox(sourceType);
			UpdateSourceTypeComboBoxToolTip();
		}

		/// <summary>
		/// Collects distinct entry names from the name column of the selected cells and maps each
		/// name to its selected column indexes. For example, (row 2, col 3), (row 2, col 5) and
		/// (row 4, col 3) named A, A, B give Tag ["A","B"], A→[3,5] and B→[3]. After the action,
		/// the cells are reselected by looking up each name's row again, and names no longer found
		/// (-1) are skipped. Two rows with the same name share one column list.
		/// </summary>
		protected virtual void copyButton_Click(object sender, EventArgs e) {
			AdminControlActionEventArgs aaea = new AdminControlActionEventArgs(AdminControlActionKeys.Copy, 0);
			List<string> entries = new List<string>();
			Dictionary<string, List<int>> columnsPerEntry = new Dictionary<string, List<int>>();
			foreach (DataGridViewCell cell in _dataGridView.SelectedCells) {
				var entryName = (string)_dataGridView.Rows[cell.RowIndex].Cells[_columnIndexName].Value;
				if (!entries.Contains(entryName)) {
					entries.Add(entryName);
					columnsPerEntry.Add(entryName, new List<int>());
				}
				columnsPerEntry[entryName].Add(cell.ColumnIndex);
			}

			aaea.Tag = entries.ToArray();

			OnPerformAction(aaea);
			//restore the selected cells
			this._dataGridView.ClearSelection();
			foreach (string entryName in entries) {
				int row = GetRowIndexByEntryName(entryName);
				if (row != -1 && columnsPerEntry.ContainsKey(entryName)) {
					foreach (int column in columnsPerEntry[entryName]) {
						_dataGridView.Rows[row].Cells[column].Selected = true;
					}
				}
			}
		}

		/// <summary>
		/// Sends AssignReplace with the row indexes from GetRowIndexesOfSelectedCells(true);
		/// assignAddButton_Click does the same for AssignAdd.
		/// </summary>
		protected void assignReplaceButton_Click(object sender, EventArgs e) {
			AdminControlActionEventArgs aaea = new AdminControlActionEventArgs(AdminControlActionKeys.AssignReplace, 0);
			aaea.Tag = GetRowIndexesOfSelectedCells(true);
			OnPerformAction(aaea);
		}

		protected void assignAddButton_Click(object sender, EventArgs e) {
			AdminControlActionEventArgs aaea = new AdminControlActionEventArgs(AdminControlActionKeys.AssignAdd, 0);
			aaea.Tag = GetRowIndexesOfSelectedCells(true);
			OnPerformAction(aaea);
		}

		/// <summary>
		/// Raises MakeImageFile with no Tag; displayAdditionalInfoButton_Click below does the same
		/// for DisplayAdditionalInfo.
		/// </summary>
		protected void makeImageFileButton_Click(object sender, EventArgs e) {
			AdminControlActionEventArgs aaea = new AdminControlActionEventArgs(AdminControlActionKeys.MakeImageFile, 0);
			OnPerformAction(aaea);
		}

		protected void displayAdditionalInfoButton_Click(object sender, EventArgs e) {
			AdminControlActionEventArgs aaea = new AdminControlActionEventArgs(AdminControlActionKeys.DisplayAdditionalInfo, 0);
			OnPerformAction(aaea);
		}

		#endregion

		#region public properties

		/// <summary>
		/// The base value is set first; in read-only mode the five editing buttons are disabled and
		/// updateCashButton becomes visible, and the reverse applies when editable. Other buttons
		/// are left as they are.
		/// </summary>
		public override bool ReadOnly {
			get {
				return base.ReadOnly;
			}
			set {
				base.ReadOnly = value;
				_optionButtonsPanel.SetEnabledButtonByName("deleteButton", !base.ReadOnly);
				_optionButtonsPanel.SetEnabledButtonByName("copyButton", !base.ReadOnly);
				_optionButtonsPanel.SetEnabledButtonByName("assignReplaceButton", !base.ReadOnly);
				_optionButtonsPanel.SetEnabledButtonByName("assignAddButton", !base.ReadOnly);
				_optionButtonsPanel.SetEnabledButtonByName("makeImageFileButton", !base.ReadOnly);
				_optionButtonsPanel.SetVisibleButtonByName("updateCashButton", base.ReadOnly);
			}
		}

		#endregion


		#region overriden virtual methods

		/// <summary>
		/// The base tooltips are set first, then the context-dependent source-type text and the
		/// folder button's text.
		/// </summary>
		protected override void SetToolTips() {
			base.SetToolTips();

			this.UpdateSourceTypeComboBoxToolTip();

			this._toolTip.SetToolTip(this._selectDataDirectory, AdminControlStrings.SelectExternalFolder);
		}

		/// <summary>
		/// A missing "RequestBeforeDeleting" key defaults to true.
		/// </summary>
		protected override void LoadAdminModelSettings(Settings settings) {
			var requestBeforeDelete = settings.GetBool("RequestBeforeDeleting", true);
			(this.AdminModelSettings as StandardAdminModelSettings).RequestBeforeDeleting.SetFromDisplayedValue(requestBeforeDelete);
		}

		/// <summary>
		/// Does nothing without settings; the target source type is stored as its enum name, which
		/// ParseSourceType accepts.
		/// </summary>
		protected override void SaveAdminModelSettings(ref Settings settings) {
			if (this.AdminModelSettings == null) return;
			var requestBeforeDelete = (bool)(this.AdminModelSettings as StandardAdminModelSettings).RequestBeforeDeleting.GetValueToDisplay();
			settings.SetBool("RequestBeforeDeleting", requestBeforeDelete);
			settings.SetString("TargetSourceType", this._targetSourceType.ToString());
		}

		/// <summary>
		/// Opens a file dialog at the workspace with a filter chosen by column name, using an empty
		/// filter for other columns. On success, a column Tag that is null or 0 stores the name
		/// without extension ("C:\x\layer1.dia" → "layer1"), Tag 1 stores the full returned name,
		/// and any other Tag stores nothing.
		/// </summary>
		protected virtual void ActionAdditionalFieldsT1(DataGridViewTextBoxWithOptionsAndActionsCellT1 obj) {
			string strWorkspace = DataSource.Workspace;
			string strFileName = "";
			string strFilter = "";
			switch (obj.DataGridView.Columns[obj.ColumnIndex].Name) {
				case "LayerFile":
					strFilter = AdminModelStrings.LayerFiles + " (*.dia)|*.dia";
					break;
				case "PenFile":
					strFilter = AdminModelStrings.PenLtypeFiles + " (*.stl)|*.stl";
					break;
				case "DimensionFile":
					strFilter = "abm-" + Strings.Files + " (*.abm)|*.abm";
					break;
				case "TextFile":
					strFilter = "mtx-" + Strings.Files + " (*.mtx)|*.mtx";
					break;
				case "ImageFile":
					strFilter = "Png-" + Strings.Files + "(*.png)|*.png";
					strFilter += "| Jpeg-" + Strings.Files + " (*.jpg,*.jpeg,*jpe)|*.jpg;*.jpeg;*.jpe";
					strFilter += "| Gif-" + Strings.Files + " (*.gif)|*.gif";
					strFilter += "| Bmp-" + Strings.Files + " (*.bmp)|*.bmp";
					strFilter += "| Tiff-" + Strings.Files + " (*.tif,*.tiff)|*.tif;*.tiff";
					break;
			}
			bool r = FileDialogUtils.ShowOpenFileDialog(null, ref strWorkspace, ref strFileName, strFilter);
			if (r) {
				DataGridViewColumn column = obj.DataGridView.Columns[obj.ColumnIndex];
				if (column.Tag == null || column.Tag is int && (int)column.Tag == 0) {
					obj.DataGridView.Rows[obj.RowIndex].Cells[obj.ColumnIndex].Value = Path.GetFileNameWithoutExtension(strFileName);
				} else if (column.Tag != null && column.Tag is int && (int)column.Tag == 1) {
					obj.DataGridView.Rows[obj.RowIndex].Cells[obj.ColumnIndex].Value = strFileName;
				}
			}
		}

		/// <summary>
		/// Provides a list with all layer files in the current datadirectory.
		/// </summary>
		protected string[] GetOptionsLayerFile() {
			// Each of these getters passes its property name to DataSource.GetOptionsForProperty
			// and returns the result unchanged.
			return DataSource.GetOptionsForProperty("LayerFile");
		}

		/// <summary>
		/// Provides a list with all pen / ltype files in the current datadirectory.
		/// </summary>
		protected string[] GetOptionsPenFile() {
			return DataSource.GetOptionsForProperty("PenFile");
		}
		/// <summary>
		/// Provides a list with all abm files in the current datadirectory.
		/// </summary>
		protected string[] GetOptionsDimensionFile() {
			return DataSource.GetOptionsForProperty("DimensionFile");
		}
		/// <summary>
		/// Provides a list with all mtx files in the current datadirectory.
		/// </summary>
		protected string[] GetOptionsTextFile() {
			return DataSource.GetOptionsForProperty("TextFile");
		}
		#endregion
		/// <summary>
		/// Index -1 is ignored, which covers the reset done after picking an external folder. The
		/// folder picker passes 0 to SetAllSynonyms, so list entries are passed one higher: entry 0
		/// as 1, entry 2 as 3.
		/// </summary>
		protected virtual void _dataDirectoryComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			if (_dataDirectoryComboBox.SelectedIndex == -1) return;
			string[] synonyms; string[] paths;

			(_dataDirectoryComboBox.DataProvider as DataDirectoryComboBoxDataProvider).GetArrays(out synonyms, out paths);
			Strakon.SetAllSynonyms(this._adminFileName, synonyms, paths, _dataDirectoryComboBox.SelectedIndex + 1);

			if (DataSource != null) {
				var aPath = Strakon.GetSystemPathFromSynonym(_adminFileName, (_dataDirectoryComboBox.SelectedItem as DataDirectoryComboBoxDataProvider.Item).Synonym);
				// Adds the trailing backslash when missing; the path box is refreshed only while
				// it is visible and enabled.
				this.DataSource.Workspace = aPath.EndsWith(@"\") ? aPath : aPath + @"\";
				if (_dataDirectoryPath.Visible && _dataDirectoryPath.Enabled) {
					_dataDirectoryPath.Text = this.DataSource.Workspace;
				}
			}
		}

		/// <summary>
		/// The dialog starts at the workspace when that folder exists, with the owning form's
		/// handle, or IntPtr.Zero when there is none. On confirm, the path becomes the entry's
		/// alternate path, which UpdateDataDirectoryComboBox later falls back to, and synonyms are
		/// written with 0. The provider's ActiveIndex and the selection are then reset to -1, so no
		/// list entry appears active.
		/// </summary>
		private void _selectDataDirectory_Click(object sender, EventArgs e) {
			FolderSelectionDialog folderDialog = new FolderSelectionDialog();
			if (Directory.Exists(this.DataSource.Workspace)) {
				folderDialog.InputPath = this.DataSource.Workspace;
			}

			bool? result = folderDialog.ShowDialog(this.FindForm()?.Handle ?? IntPtr.Zero, false);
			if (result.HasValue && result == true) {
				DataSource.Workspace = folderDialog.ResultPath;
				Strakon.SetSystemSynonymAlternatePath(_adminFileName, DataSource.Workspace);
				string[] synonyms; string[] paths;

				(_dataDirectoryComboBox.DataProvider as DataDirectoryComboBoxDataProvider).GetArrays(out synonyms, out paths);
				Strakon.SetAllSynonyms(this._adminFileName, synonyms, paths, 0);

				_dataDirectoryPath.Text = DataSource.Workspace;
				(_dataDirectoryComboBox.DataProvider as DataDirectoryComboBoxDataProvider).ActiveIndex = -1;
				_dataDirectoryComboBox.ComboBox.SelectedIndex = -1;
			}
		}

		#region Component Designer generated code

		/// <summary>
		/// Disposes components created by this control, then lets the base dispose the rest.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Panel1 starts collapsed, which keeps the folder selector inactive until it is shown.
		/// Each SetChildIndex(…, 0) moves that control to the front, so the last one,
		/// _selectDataDirectory, ends up on top, followed by the path box and the panel.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StandardAdminControl));
			this._dataDirectoryComboBox = new Fensarex.DialogsBase.Controls.ExtendableComboBox();
			this._dataSourceBackgroundPanel = new System.Windows.Forms.SplitContainer();
			this._sourceTypeComboBox = new Fensarex.DialogsBase.Controls.ComboBox();
			this._dataDirectoryPath = new Fensarex.DialogsBase.Controls.TextBox();
			this._selectDataDirectory = new Fensarex.DialogsBase.Controls.IconButtonSmall();
			((System.ComponentModel.ISupportInitialize)(this._pictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._previewBoxBackgroundPanel)).BeginInit();
			this._previewBoxBackgroundPanel.Panel1.SuspendLayout();
			this._previewBoxBackgroundPanel.Panel2.SuspendLayout();
			this._previewBoxBackgroundPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._dataSourceBackgroundPanel)).BeginInit();
			this._dataSourceBackgroundPanel.Panel1.SuspendLayout();
			this._dataSourceBackgroundPanel.Panel2.SuspendLayout();
			this._dataSourceBackgroundPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _dataDirectoryComboBox
			// 
			this._dataDirectoryComboBox.ComboBoxWidth = 248;
			this._dataDirectoryComboBox.DataProvider = null;
			resources.ApplyResources(this._dataDirectoryComboBox, "_dataDirectoryComboBox");
			this._dataDirectoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._dataDirectoryComboBox.DropDownWidth = 79;
			this._dataDirectoryComboBox.Icon = Fensarex.Imagery.IconId12X12.Folder;
			this._dataDirectoryComboBox.MinWidthButton = 21;
			this._dataDirectoryComboBox.MinWidthComboBox = 0;
			this._dataDirectoryComboBox.Name = "_dataDirectoryComboBox";
			this._dataDirectoryComboBox.SelectedIndex = -1;
			this._dataDirectoryComboBox.SplitterWidth = 5;
			this._dataDirectoryComboBox.TextForNegativeIndex = null;
			this._dataDirectoryComboBox.UseTextForNegativeIndex = false;
			// 
			// _dataSourceBackgroundPanel
			// 
			resources.ApplyResources(this._dataSourceBackgroundPanel, "_dataSourceBackgroundPanel");
			this._dataSourceBackgroundPanel.Name = "_dataSourceBackgroundPanel";
			// 
			// _dataSourceBackgroundPanel.Panel1
			// 
			this._dataSourceBackgroundPanel.Panel1.Controls.Add(this._sourceTypeComboBox);
			this._dataSourceBackgroundPanel.Panel1Collapsed = true;
			// 
			// _dataSourceBackgroundPanel.Panel2
			// 
			this._dataSourceBackgroundPanel.Panel2.Controls.Add(this._dataDirectoryComboBox);
			// 
			// _sourceTypeComboBox
			// 
			resources.ApplyResources(this._sourceTypeComboBox, "_sourceTypeComboBox");
			this._sourceTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._sourceTypeComboBox.FormattingEnabled = true;
			this._sourceTypeComboBox.Name = "_sourceTypeComboBox";
			this._sourceTypeComboBox.TextForNegativeIndex = null;
			this._sourceTypeComboBox.UseTextForNegativeIndex = false;
			// 
			// _dataDirectoryPath
			// 
			resources.ApplyResources(this._dataDirectoryPath, "_dataDirectoryPath");
			this._dataDirectoryPath.HideToolTip = false;
			this._dataDirectoryPath.Marked = false;
			this._dataDirectoryPath.Name = "_dataDirectoryPath";
			this._dataDirectoryPath.ReadOnly = true;
			// 
			// _selectDataDirectory
			// 
			resources.ApplyResources(this._selectDataDirectory, "_selectDataDirectory");
			this._selectDataDirectory.Icon = Fensarex.Imagery.IconId12X12.FolderOpen;
			this._selectDataDirectory.Marked = false;
			this._selectDataDirectory.Name = "_selectDataDirectory";
			this._selectDataDirectory.UseVisualStyleBackColor = true;
			this._selectDataDirectory.Click += new System.EventHandler(this._selectDataDirectory_Click);
			// 
			// StandardAdminControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this._selectDataDirectory);
			this.Controls.Add(this._dataDirectoryPath);
			this.Controls.Add(this._dataSourceBackgroundPanel);
			resources.ApplyResources(this, "$this");
			this.Name = "StandardAdminControl";
			this.Controls.SetChildIndex(this._dataGridViewFilter, 0);
			this.Controls.SetChildIndex(this._previewBoxBackgroundPanel, 0);
			this.Controls.SetChildIndex(this._displayGroupsControl, 0);
			this.Controls.SetChildIndex(this._dataSourceBackgroundPanel, 0);
			this.Controls.SetChildIndex(this._dataDirectoryPath, 0);
			this.Controls.SetChildIndex(this._selectDataDirectory, 0);
			((System.ComponentModel.ISupportInitialize)(this._pictureBox)).EndInit();
			this._previewBoxBackgroundPanel.Panel1.ResumeLayout(false);
			this._previewBoxBackgroundPanel.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._previewBoxBackgroundPanel)).EndInit();
			this._previewBoxBackgroundPanel.ResumeLayout(false);
			this._dataSourceBackgroundPanel.Panel1.ResumeLayout(false);
			this._dataSourceBackgroundPanel.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._dataSourceBackgroundPanel)).EndInit();
			this._dataSourceBackgroundPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
