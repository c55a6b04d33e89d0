/*
 * Lets the user edit a list of levels, each a name and a height, in a grid kept in descending
 * height order, and writes the result back into the caller's LevelList only when the dialog closes
 * with OK. ShowLevelDataDialog builds the bound list that the Load handler then attaches to the
 * grid. Editing a height makes the list raise ItemChanged, which re-sorts it. Levels can be saved
 * to an XML file or picked from one and merged in. The last file and folder are kept in the dialog
 * settings between sessions.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Text;
using System.Data;
using System.Xml;
using Fensarex.Util;
using Fensarex.StrakonUtil;
using System.IO;
using System.Xml.Serialization;
using Fensarex.DialogsBase;
using Fensarex.Geometry;
using Fensarex.StrakonInterfaces.DrawingData;

namespace Fensarex.StrakonDialogs
{
	public class LevelDataDialog : Dialog
	{
		#region BindingSource
		// BindingList used to maintain sorting and bindings to DataGridView for data
		private SortableBindingList<LevelData> _levelDataList;
		#endregion
		
		public LevelDataDialog()
		{
			InitializeComponent();
			_okButton.Click += new System.EventHandler(HandleOkButtonClick);
			base.LayoutMainControl(_mainPanel);
		}
		
		public bool ShowLevelDataDialog(LevelList levelList)
		{
			// The list arrives sorted by HeightCm, highest first, and must exist before ShowDialog
			// because the Load handler binds it to the grid.
			_levelDataList = LevelData.SortableBindingLevelDataList(levelList);
			_levelDataList.AllowNew = true;
			_levelDataList.AllowRemove = true;
			_levelDataList.AllowEdit = true;
			
			// The Height setter raises PropertyChanged, which the BindingList reports as
			// ItemChanged; the handler re-sorts on that.
			_levelDataList.ListChanged += new ListChangedEventHandler(_levelDataList_ListChanged);
			
			if (base.ShowDialog() == DialogResult.OK)
			{
				// Rewrite the levelList from our datalist:
				List<Level> levels = new List<Level>();
				// Every row becomes a fresh Level, so the caller's previous Level objects are
				// replaced rather than updated; rows added in the grid or read from a file carry
				// Id 0 from the LevelData constructor.
				foreach (LevelData data in _levelDataList)
				{
					Level level = new Level();
					level.Id = data.Id;
					level.Name = data.Name;
					// HeightCm is the stored value; Height is only its converted display form.
					level.Height = data.HeightCm;
					levels.Add(level);
				}
				levelList.Items = levels;
				
				return true;
			}
			return false;
		}

		private void _levelDataList_ListChanged(object sender, ListChangedEventArgs e)
		{
			// Only edits of existing items re-sort here; rows that are added or inserted are
			// placed by MoveRow instead.
			if (e.ListChangedType == ListChangedType.ItemChanged)
				_levelDataList.SortBy("Height", ListSortDirection.Descending);
		}
		
		
		private void LevelDataDialog_Load(object sender, EventArgs e)
		{
			_dataGridView.DataSource = _levelDataList;
			
			// For example, if the unit uses 2 decimal places the format is "F2", so a height of
			// 1.5 is shown as 1.50.
			string format = "F" + StrakonUnit.GetDecimalPlacesForStandardLengthUnit().ToString();
			_dataGridView.Columns[HeightColumn].DefaultCellStyle.Format = format;
			_dataGridView.Columns[HeightColumn].HeaderText = StrakonUnit.GetStandardLengthUnit().AddAbbreviation(_dataGridView.Columns[HeightColumn].HeaderText);
			
			base.SetToolTip(_save, LevelDataStrings.Save);// setzt die ToolTips
			base.SetToolTip(_selection, LevelDataStrings.Selection);
		}
		
		
		#region Settings
		protected override void SaveSettings(Fensarex.Util.Settings settings)
		{
			base.SaveSettings(settings);
            settings.SetString("LastLevelFile", _lastXmlFile);
            settings.SetString("LastLevelPath", _lastXmlPath);
		}

		protected override void LoadSettings(Fensarex.Util.Settings settings)
		{
			base.LoadSettings(settings);
			
            // These defaults apply when nothing is stored: a bare file name, and the niveau folder
            // below the Strakon directory.
            _lastXmlFile = settings.GetString("LastLevelFile", "StandardNiveau.xml");
            _lastXmlPath = settings.GetString("LastLevelPath", Config.StrakonDirectory + @"\niveau\");
		}
		#endregion
		
		private const int NameColumn = 0;
		private const int HeightColumn = 1;
		private bool _moveRowIsRunning = false;
		
		// Methods used for moving the row for the current height value into the row with the other height values with a descending sorting:
		// The row list is not sorted after a cell value has beed modified.
		// Therefore we move the row for the modified height value into the list with respect to a descending sorting.
		private int GetIndexForNewRow(double newHeight)
		{
			// Returns the index of the first real row whose height is below newHeight, which is
			// its slot in descending order. The row being moved is still in the grid during this
			// scan. For example, heights 5, 3, 1 and a new height of 2 give index 2. If no row is
			// lower, Rows.Count-1 is returned, which is the new-row index when adding rows is
			// allowed.
			foreach (DataGridViewRow row in _dataGridView.Rows)
			{
				if (!row.IsNewRow && (double)row.Cells[HeightColumn].Value < newHeight)
					return row.Index;
			}
			return _dataGridView.Rows.Count-1;
		}

		private void MoveRowToIndex(int fromIndex, int toIndex)
		{
			LevelData row = _levelDataList[fromIndex];
			// Removing first shifts every later index down by one; MoveRow allows for this when
			// the target lies below the source.
			_levelDataList.RemoveAt(fromIndex);

			if (toIndex < _levelDataList.Count)
				_levelDataList.Insert(toIndex, row);
			else
				_levelDataList.Add(row);
		}

		private void MoveRow(int rowIndex)
		{
			// The flag stops a nested call from starting a second move while one is still changing
			// the list.
			if (_moveRowIsRunning)
				return;
			_moveRowIsRunning = true;
			
			double newHeight;
			// A text that does not parse leaves newHeight at 0, so the row is placed as if its
			// height were 0.
			double.TryParse(_dataGridView.Rows[rowIndex].Cells[HeightColumn].Value.ToString(), out newHeight);
			int newIndex = GetIndexForNewRow(newHeight);
			
			// The current cell is cleared before the list is changed and set again afterwards to
			// the height cell of the moved row.
			_dataGridView.CurrentCell = null;
			
			if (newIndex <= rowIndex)
			{
				// Target at or above the source: removal does not shift it. For example, if 4 is
				// added below 5, 3, newIndex is 1 and the row moves from 2 to 1, giving 5, 4, 3.
				MoveRowToIndex(rowIndex, newIndex);	
				_dataGridView.CurrentCell = _dataGridView.Rows[newIndex].Cells[HeightColumn];
			}
			else
			{
				// Target below the source: after RemoveAt the slot is one lower. For example, with
				// heights 5, 3, 1 and the first row edited to 2, newIndex is 2. Row 0 is removed,
				// leaving 3, 1, and the row is inserted at 1, giving 3, 2, 1.
				MoveRowToIndex(rowIndex, newIndex-1);
				// If that index is the grid's new row, the row above it is selected, never going
				// below 0.
				if (_dataGridView.Rows[newIndex-1].IsNewRow)
				{
					int i = Math.Max(newIndex - 2, 0);
					_dataGridView.CurrentCell = _dataGridView.Rows[i].Cells[HeightColumn];
				}
				else
				{
					_dataGridView.CurrentCell = _dataGridView.Rows[Math.Max(newIndex-1,0)].Cells[HeightColumn];
				}
			}
			_moveRowIsRunning = false;
		}
		
		
		private void _dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Only text typed in the height column is checked; a value that is not a double
			// discards the edit and restores the previous cell value.
			if (_dataGridView.CurrentCell.IsInEditMode && e.ColumnIndex == HeightColumn)
			{
				double result;
				if (!double.TryParse(e.FormattedValue.ToString(), out result))
					_dataGridView.CancelEdit();
			}
		}
				
		private void _dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
		}	

		private void _dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
		{
		}
		
		
		private void _dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
		}

		private void _dataGridView_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
		{
		}
		
		private void _dataGridView_UserAddedRow(object sender, DataGridViewRowEventArgs e)
		{
		}
				
		private void _dataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
		}
				
		private void _dataGridView_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
		{
		}

		private void _dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// Because this event is handled, the grid shows no error dialog of its own; the
			// failing edit is simply discarded.
			_dataGridView.CancelEdit();
		}
		
		private void HandleOkButtonClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		private void _dataGridView_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
		{
		}
		
		#region Xml
		
		private string GetFilter()
		{
			return string.Format("{0} (*.xml)|*.xml",LevelDataStrings.LevelFile);
		}
		
		void _save_Click(object sender, EventArgs e)
		{
			string path = _lastXmlPath;
			
			// path starts as the last folder and holds the chosen full file path after the call.
			if (FileDialogUtils.ShowSaveFileDialog(GetFilter(), ref path, true))
			{
				// _lastXmlFile keeps the full path and _lastXmlPath only its folder.
				_lastXmlFile = path;
				_lastXmlPath = System.IO.Path.GetDirectoryName(path);
				
				string filename = _lastXmlFile;
				// Only name and height reach the file, since Id and InUse are ignored by
				// XmlSerializer.
				XmlSerializer serializer = new XmlSerializer(typeof(LevelDatas));
				
				using (TextWriter writer = new StreamWriter(filename))
				{
					serializer.Serialize(writer, new LevelDatas(_levelDataList));
				}
				
				// DialogsBase:
				// FileDialogUtils.ShowSaveFileDialog() and FileDialogUtils.ShowOpenFileDialog()
			}
		}
		
		
		void _selection_Click(object sender, EventArgs e)
		{
			string path = _lastXmlPath;
			// The open dialog starts at the last file while it still exists, otherwise at the last
			// folder.
			if (File.Exists(_lastXmlFile))
				path = _lastXmlFile;
			
			if (FileDialogUtils.ShowOpenFileDialog(null, ref path, GetFilter(), 1))
			{
				_lastXmlFile = path;
				_lastXmlPath = Path.GetDirectoryName(path);
				
				string filename = path;
				XmlSerializer serializer = new XmlSerializer(typeof(LevelDatas));
				LevelDatas levelList = new LevelDatas();
				
				// An exception anywhere in reading, selecting or adding ends the import without a
				// message, and levels already added stay in the list.
				try{
					using (TextReader reader = new StreamReader(filename))
					using (XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
					{
						levelList = (LevelDatas)serializer.Deserialize(xmlReader);
					}
					
					List<int> selections = new List<int>();
					// The return value is not used, but selections is only filled when the user
					// confirms, so cancelling adds nothing.
					LevelDataSelectDialog.GetLevelSelection(levelList.Items, false, ref selections);
					foreach (int idx in selections)
					{
						// A level is skipped when a row with the same name and the same height in
						// cm is already present; every other selected level is appended and moved
						// into order.
						if (!LevelAlreadyExists(levelList.Items[idx]))
							AddLevel(levelList.Items[idx]);
					}
				}catch{}
			}
		}

		private void AddLevel(LevelData levelData)
		{
			// The row is appended at the end and then moved from the last index into its
			// descending slot.
			_levelDataList.Add(levelData);
			
			int i = _levelDataList.Count - 1;
			MoveRow(i);
		}

		private bool LevelAlreadyExists(LevelData data)
		{
			foreach (LevelData itemData in _levelDataList)
			{
				// Both checks must pass: names must be equal with case-sensitive string equality,
				// and heights in cm must differ by less than 1e-6. The same name at another height
				// is therefore added again.
				if (data.Name == itemData.Name)
				{
					if (Math.Abs(data.HeightCm - itemData.HeightCm) < 1e-06)
						return true;
				}
			}
			return false;
		}

		#endregion
		
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Columns are not generated and bind through DataPropertyName, so the height column shows
		/// the converted Height property. The BindingSource typed on LevelData is replaced as
		/// DataSource by _levelDataList in the Load handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LevelDataDialog));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this._mainPanel = new System.Windows.Forms.Panel();
			this._selection = new Fensarex.DialogsBase.Controls.IconButtonLarge();
			this._save = new Fensarex.DialogsBase.Controls.IconButtonLarge();
			this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
			this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._height = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.inUseDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this._levelDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this._mainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._levelDataBindingSource)).BeginInit();
			this.SuspendLayout();
			resources.ApplyResources(this._mainPanel, "_mainPanel");
			this._mainPanel.BackColor = System.Drawing.Color.Transparent;
			this._mainPanel.Controls.Add(this._selection);
			this._mainPanel.Controls.Add(this._save);
			this._mainPanel.Controls.Add(this._dataGridView);
			this._mainPanel.Name = "_mainPanel";
			// 
			// _selection
			// 
			this._selection.Icon = Fensarex.Imagery.IconId20X20.AdpConnPin_ST;
			resources.ApplyResources(this._selection, "_selection");
			this._selection.Marked = false;
			this._selection.Name = "_selection";
			this._selection.Click += new System.EventHandler(this._selection_Click);
			// 
			// _save
			// 
			this._save.Icon = Fensarex.Imagery.IconId20X20.Save;
			resources.ApplyResources(this._save, "_save");
			this._save.Marked = false;
			this._save.Name = "_save";
			this._save.Click += new System.EventHandler(this._save_Click);
			// 
			// _dataGridView
			// 
			this._dataGridView.AllowAddRow = true;
			this._dataGridView.AllowPaste = true;
			this._dataGridView.AllowPrint = true;
			resources.ApplyResources(this._dataGridView, "_dataGridView");
			this._dataGridView.AutoGenerateColumns = false;
			this._dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
			this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
									this.nameDataGridViewTextBoxColumn,
									this._height,
									this.idDataGridViewTextBoxColumn,
									this.inUseDataGridViewCheckBoxColumn});
			this._dataGridView.DataSource = this._levelDataBindingSource;
			this._dataGridView.Name = "_dataGridView";
			this._dataGridView.QuestionOnDeleteRows = false;
			this._dataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellClick);
			this._dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this._dataGridView_CellValidating);
			this._dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellValueChanged);
			this._dataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this._dataGridView_CurrentCellDirtyStateChanged);
			this._dataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this._dataGridView_DataError);
			this._dataGridView.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this._dataGridView_DefaultValuesNeeded);
			this._dataGridView.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this._dataGridView_UserAddedRow);
			this._dataGridView.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this._dataGridView_UserDeletedRow);
			this._dataGridView.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this._dataGridView_UserDeletingRow);
			// 
			// nameDataGridViewTextBoxColumn
			// 
			this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
			resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
			this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
			// 
			// _height
			// 
			this._height.DataPropertyName = "Height";
			dataGridViewCellStyle1.NullValue = null;
			this._height.DefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(this._height, "_height");
			this._height.Name = "_height";
			// 
			// idDataGridViewTextBoxColumn
			// 
			this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
			this.idDataGridViewTextBoxColumn.FillWeight = 5F;
			resources.ApplyResources(this.idDataGridViewTextBoxColumn, "idDataGridViewTextBoxColumn");
			this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
			this.idDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// inUseDataGridViewCheckBoxColumn
			// 
			this.inUseDataGridViewCheckBoxColumn.DataPropertyName = "InUse";
			resources.ApplyResources(this.inUseDataGridViewCheckBoxColumn, "inUseDataGridViewCheckBoxColumn");
			this.inUseDataGridViewCheckBoxColumn.Name = "inUseDataGridViewCheckBoxColumn";
			// 
			// _levelDataBindingSource
			// 
			this._levelDataBindingSource.DataSource = typeof(Fensarex.StrakonDialogs.LevelData);
			// 
			// LevelDataDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OkCancel;
			this.Controls.Add(this._mainPanel);
			this.DoActivation = false;
			this.Name = "LevelDataDialog";
			this.Load += new System.EventHandler(this.LevelDataDialog_Load);
			this.Controls.SetChildIndex(this._mainPanel, 0);
			this._mainPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._levelDataBindingSource)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel _mainPanel;
		private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
		private System.Windows.Forms.BindingSource _levelDataBindingSource;
		private Fensarex.DialogsBase.Controls.IconButtonLarge _selection;
		private Fensarex.DialogsBase.Controls.IconButtonLarge _save;
		private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn _height;
		private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn inUseDataGridViewCheckBoxColumn;
		
		/// <summary>
		/// Both start empty until LoadSettings runs; after a save or selection _lastXmlFile holds a
		/// full path.
		/// </summary>
		private string _lastXmlFile = "";
		private string _lastXmlPath = "";
	}
}
