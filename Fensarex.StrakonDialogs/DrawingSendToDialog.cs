/*
 * Shows the drawings of a send-to XML file in a grid, with one read-only column per distinct
 * recipient, and writes the file back after row deletions. The dialog soft-locks the file while
 * reading it and holds the lock until SaveChanges or form closing releases it. The file is
 * deserialized into DrawingSendToXmlList, whose DrawingSendToXml entries each carry a list of
 * DrawingRecipientData. For display, each entry becomes a DrawingSendToData row whose Texts are
 * aligned with a sorted list of recipient header strings. Each grid row keeps its source entry in
 * Tag, so deleting a row removes that entry from the list that Save serializes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using System.IO;
using System.Xml.Serialization;
using Fensarex.Util;
using Fensarex.StrakonInterfaces;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Settings = Fensarex.Util.Settings;

namespace Fensarex.StrakonDialogs
{
	public class DrawingSendToDialog : Dialog
	{
		#region Child controls

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel _mainPanel;
		private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
		private System.Windows.Forms.BindingSource _DrawingSendToBindingSource;
		private Fensarex.DialogsBase.Controls.IconButtonLarge _open;
		private System.Windows.Forms.DataGridViewTextBoxColumn drawingNameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn drawingIndexDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn drawingDescriptionDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn drawingNumberDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn drawingDateDataGridViewTextBoxColumn;

		#endregion Child controls

		#region Linked data

		/// <summary>
		/// Filled only when _bound is true; in the default unbound mode rows are added by hand from
		/// _unboundDrawingSendToDataList.
		/// </summary>
		private BindingList<DrawingSendToData> _drawingSendToDataList;
		private List<DrawingSendToData> _unboundDrawingSendToDataList = new List<DrawingSendToData>();
		/// <summary>
		/// Sorted recipient header strings; position i matches grid column "Recipient" + i and
		/// Texts[i] of each row.
		/// </summary>
		private List<string> _header = new List<string>();

		#endregion Linked data

		#region Private fields

		/// <summary>
		/// The in-memory file contents; row deletions edit this list and Save serializes it whole.
		/// </summary>
		private DrawingSendToXmlList _myListXml = new DrawingSendToXmlList();
		/// <summary>
		/// Set only by row deletion; SaveChanges asks to save only when it is true.
		/// </summary>
		private bool _edited = false;
		/// <summary>
		/// True when the dialog picks its own file (ShowDrawingSendToDialog); it gates LoadSettings
		/// and the file picker in Load.
		/// </summary>
		private bool _own = false;
		private bool _bound = false; // automatic loading and syncronisation is disabled by default to avoid endless loops
		/// <summary>
		/// Form caption as it was before the file name was appended, so repeated refills do not
		/// stack suffixes.
		/// </summary>
		private string _text;
		private string _lastXmlFile;
		private string _lastXmlPath;
		#endregion


		#region Constructors

		public DrawingSendToDialog()
		{
			InitializeComponent();
			_okButton.Click += HandleOkButtonClick;
			LayoutMainControl(_mainPanel);
			_dataGridView.QuestionStringOnDelete = DrawingSendToStrings.QuestionOnDelete;
			_dataGridView.QuestionTitleOnDelete = DrawingSendToStrings.QuestionOnDeleteTitle;
		}
		#endregion Constructors

		/// <summary>
		/// Merges sendToList into an existing file, saves the merged file, then shows it. Setting
		/// _own to false keeps LoadSettings from replacing the given path and makes Load skip the
		/// file picker.
		/// </summary>
		public bool ShowExtendedDrawingSendToDialog(string file, SendToList sendToList)
		{
			_own = false;
			if (file == "")
			{
				return false;
			}
			_lastXmlFile = file;
			_lastXmlPath = Path.GetDirectoryName(_lastXmlFile);
			// ReadSendToFile takes the soft lock; it fails when SoftLock returns true, so there is
			// nothing to unlock here.
			if (!ReadSendToFile(_lastXmlFile, out _myListXml))
			{
				DialogResult = DialogResult.Cancel;
				Close();
				return false;
			}
			// Reads the file a second time to learn whether it parsed, because ReadSendToFile
			// ignores parse failures; the lock is now held, so it is released on failure.
			if (!DrawingSendToXmlList.TryReadDrawingSendToFile(_lastXmlFile, out _myListXml))
			{
				Strakon.SoftUnlock(_lastXmlFile);
				DialogResult = DialogResult.Cancel;
				Close();
				return false;
			}
			// The new entries are appended after the existing ones and written out before
			// ShowDialog, so Load displays the merged list.
			_myListXml.Items.AddRange(new DrawingSendToXmlList(sendToList).Items);
			DrawingSendToXmlList.SaveDrawingSendToFile(_lastXmlFile, _myListXml);
			var result = ShowDialog();
			// Runs after the dialog closes, whatever the result, to offer saving deletions and to
			// release the lock.
			SaveChanges();
			return (result == DialogResult.OK);
		}

		/// <summary>
		/// Lets Load choose the file from the stored setting or from the file picker.
		/// </summary>
		public bool ShowDrawingSendToDialog()
		{
			_own = true;
			var result = ShowDialog();
			SaveChanges();
			return result == DialogResult.OK;
		}

		/// <summary>
		/// Reloads the grid from _lastXmlFile after another file was chosen. DeleteRecipientColumns
		/// must run before _header is cleared, because it removes "Recipient0" up to "Recipient" +
		/// (_header.Count - 1).
		/// </summary>
		private void RefillDataGridView()
		{
			if (_dataGridView != null)
			{
				_dataGridView.Rows.Clear();
			}
			if (_bound)
			{
				_dataGridView.DataBindings.Clear();
				_drawingSendToDataList.Clear();
			}
			else
			{
				_unboundDrawingSendToDataList.Clear();
			}
			DeleteRecipientColumns();
			_myListXml.Items.Clear();			
			_header.Clear();			
			// Takes a new lock on the file; the previous lock was released by SaveChanges in
			// _open_Click.
			if (!ReadSendToFile(_lastXmlFile, out _myListXml))
			{
				DialogResult = DialogResult.Cancel;
				Close();
				return;
			}
			FillDataGridView();
			_edited = false;
		}

		/// <summary>
		/// Order matters: the headers must exist before the columns, and FillData writes cells by
		/// the "Recipient" + i column names.
		/// </summary>
		private void FillDataGridView()
		{
			_header = GetListOfRecipientHeaders();
			AddRecipientColumns();
			FillData();
			Text = _text + " (" + _lastXmlFile.ToString() + ")";

		}

		/// <summary>
		/// Each distinct HeaderText across all entries appears once, sorted as strings. For
		/// example, recipients "B\nx\ny" and "A\nx\ny" give the columns in the order A, then B.
		/// </summary>
		private List<string> GetListOfRecipientHeaders()
		{
			List<string> headers = new List<string>();
			// go through every entry in _myListXml and collect all Recipient names, Missions and Cities
			foreach (var entry in _myListXml.Items)
			{
				foreach (var recipient in entry.Recipients)
				{
					if (!headers.Contains(recipient.HeaderText()))
					{
						headers.Add(recipient.HeaderText());
					}
				}
			}
			// sort header by name
			headers.Sort();
			return headers;
		}

		/// <summary>
		/// Converts each XML entry to a row with Texts aligned to _header. In unbound mode it
		/// writes the rows directly into the grid.
		/// </summary>
		private void FillData()
		{
			List<DrawingSendToData> dataList = new List<DrawingSendToData>();

			foreach (DrawingSendToXml item in _myListXml.Items)
			{
				dataList.Add(new DrawingSendToData(item, _header));
			}

			if (_bound)
			{
				_drawingSendToDataList = new BindingList<DrawingSendToData>(dataList);
				_dataGridView.DataSource = _drawingSendToDataList;
			}
			else
			{
				_unboundDrawingSendToDataList = dataList;
				_dataGridView.DataSource = null;
				foreach (DrawingSendToData item in _unboundDrawingSendToDataList)
				{
					_dataGridView.Rows.Add();
					DataGridViewRow row = _dataGridView.Rows[_dataGridView.Rows.Count - 1];
					// The value order matches the five fixed columns declared in
					// InitializeComponent: name, index, description, number, date.
					row.SetValues(item.DrawingName, item.DrawingIndex, item.DrawingDescription, item.DrawingNumber, item.DrawingDate);
					// dataList was built in the same order as _myListXml.Items, so the row's
					// position in the list finds its source entry. The Tag keeps that link when
					// the grid is sorted.
					row.Tag = _myListXml.Items[_unboundDrawingSendToDataList.IndexOf(item)];
					int i = 0;
					foreach (var item1 in item.Texts)
					{
						row.Cells["Recipient" + i.ToString()].Value = item1;
						i++;
					}

				}
			}
		}

		/// <summary>
		/// DataPropertyName "Texts" + i matches DrawingSendToData's Texts0 to Texts9 properties
		/// when the grid is bound.
		/// </summary>
		private void AddRecipientColumns()
		{
			int i = 0;
			foreach (string item in _header)
			{
				DataGridViewColumn column = new DataGridViewTextBoxColumn();
				column.HeaderText = item;
				column.Width = 160;
				column.ReadOnly = true;
				column.Name = "Recipient" + i.ToString();
				column.DataPropertyName = "Texts" + i.ToString();
				column.MinimumWidth = 160;
				_dataGridView.Columns.Add(column);
				i++;
			}
		}

		private void DeleteRecipientColumns()
		{
			for (int i = 0; i < _header.Count; i++)
			{
				_dataGridView.Columns.Remove("Recipient" + i.ToString());
			}
		}

		/// <summary>
		/// Overwrites the whole file with _myListXml.
		/// </summary>
		private void Save()
		{
			DrawingSendToXmlList.SaveDrawingSendToFile(_lastXmlFile, _myListXml);
		}
		
		/// <summary>
		/// When nothing was edited, it unlocks and reports Yes. Otherwise the user is asked: Yes
		/// saves and unlocks, and No unlocks without saving. Any other result is returned without
		/// unlocking, and _open_Click stops when that result is Cancel.
		/// </summary>
		private NotifyDialogResult SaveChanges()
		{
			if (_edited)
			{
				string[] options = { DrawingSendToStrings.SaveSendToData, _lastXmlFile.ToString()};
				NotifyDialogResult r = NotifyDialog.ShowMessage(DrawingSendToStrings.SaveData, options, NotifyButtonSet.YesNo);
				switch (r)
				{
					case NotifyDialogResult.No:
						Strakon.SoftUnlock(_lastXmlFile);
						break;
					case NotifyDialogResult.Yes:
						Save();
						Strakon.SoftUnlock(_lastXmlFile);
						break;
					default:
						break;
				}
				return r;
			}
			Strakon.SoftUnlock(_lastXmlFile);
			return NotifyDialogResult.Yes;
		}

		protected override void SaveSettings(Settings settings)
		{
			base.SaveSettings(settings);
			// Remembered for the next ShowDrawingSendToDialog run, which reads these keys in
			// LoadSettings.
			settings.SetString("LastSendToFile", _lastXmlFile);
			settings.SetString("LastSendToPath", _lastXmlPath);
		}

		protected override void LoadSettings(Settings settings)
		{
			base.LoadSettings(settings);
			// In the merge flow the caller's file path must win, so the stored one is ignored.
			if (_own)
			{
				_lastXmlFile = settings.GetString("LastSendToFile", "");
				_lastXmlPath = settings.GetString("LastSendToPath", "");
			}
		}


		private void DrawingSendToDialog_Load(object sender, System.EventArgs e)
		{
			if (_bound)
			{
				_drawingSendToDataList.AllowNew = false;
				_drawingSendToDataList.AllowRemove = true;
				_drawingSendToDataList.AllowEdit = false;
			}
			SetToolTip(_open, DrawingSendToStrings.OpenSendToFile);
			if (_own)
			{
				if (_lastXmlFile == "" || _lastXmlFile == null)
				{
					// Keeps showing the picker until an existing file is chosen; cancelling
					// returns without filling the grid. A remembered path that no longer exists
					// skips the picker, and the read then yields an empty list.
					while (_lastXmlFile == "" || !File.Exists(_lastXmlFile))
					{
						if (!SelectDrawingSendToFile())
						{
							return;
						}
					}
				}
				if (!ReadSendToFile(_lastXmlFile, out _myListXml))
				{
					DialogResult = DialogResult.Cancel;
					Close();
					return;
				}
			}
			// Captured before FillDataGridView appends the file name to Text.
			_text = Text;
			FillDataGridView();
		}
		private void HandleOkButtonClick(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		private void _open_Click(object sender, System.EventArgs e)
		{
			// SaveChanges also releases the current file's lock. If the picker is then cancelled,
			// RefillDataGridView reloads the same file.
			if (SaveChanges() == NotifyDialogResult.Cancel)
			{
				return;
			}
			SelectDrawingSendToFile();
			RefillDataGridView();
		}

		private void _dataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			// Bound mode removes by grid row position, relying on the rows being in _myListXml
			// order. Unbound mode removes the entry held in the row's Tag, independent of sorting.
			if (_bound)
			{
				_myListXml.Items.RemoveAt(e.Row.Index);
				_edited = true;
			}
			else
			{
				// A negative index is skipped here so that no item is removed for it; the
				// data is still marked as edited.
				if (e.Row.Index >= 0)
					_myListXml.Items.Remove((DrawingSendToXml)e.Row.Tag);
				_edited = true;
			}
		}

		private void _dataGridView_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
		{

		}

		public static string GetDrawingSendToFilter()
		{
			// Produces a file-dialog filter of the form "label (*.xml)|*.xml".
			return string.Format("{0} (*.xml)|*.xml", DrawingSendToStrings.SendToFile);
		}

		public bool SelectDrawingSendToFile()
		{
			string filter = GetDrawingSendToFilter();
			if (_lastXmlFile == "")
			{
				// When no file is remembered, the picker starts at SendTo.xml in the configured
				// Strakon directory.
				_lastXmlFile = Config.StrakonDirectory + @"\SendTo.xml";
			}
			// _lastXmlFile is passed by ref, so the chosen path replaces it only through this
			// call.
			if (FileDialogUtils.ShowOpenFileDialog(null, ref _lastXmlFile, GetDrawingSendToFilter()))
			{
				_lastXmlPath = Path.GetDirectoryName(_lastXmlFile);
				return true;
			}
			return false;
		}
		/// <summary>
		/// Returns false, with sendTos null, when SoftLock returns true. On success the lock stays
		/// held until SaveChanges or FormClosing releases it. A missing or unparsable file still
		/// returns true, with an empty list.
		/// </summary>
		public bool ReadSendToFile(string fileName, out DrawingSendToXmlList sendTos)
		{
			if (Strakon.SoftLock(fileName, DrawingSendToStrings.SendToFile))
			{
				sendTos = null;
				return false; 
			}
			sendTos = DrawingSendToXmlList.ReadDrawingSendToFile(fileName);
			return true;
		}

		private void DrawingSendToDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Releases the lock on every close, including after Cancel.
			Strakon.SoftUnlock(_lastXmlFile);
		}

		/// <summary>
		/// Replaces the grid's default sort. Dates are compared through their SortableDate form,
		/// drawing names and indexes with a logical compare, and all other columns as plain
		/// strings.
		/// </summary>
		private void DrawingSendToDialog_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
		{
			if (e.Column.DataPropertyName == "DrawingDate")
			{
				e.SortResult = string.Compare(StringTool.SortableDate(Convert.ToString(e.CellValue1)), StringTool.SortableDate(Convert.ToString(e.CellValue2)));
			}
			else if (e.Column.DataPropertyName == "DrawingName" || e.Column.DataPropertyName == "DrawingIndex")
			{
				e.SortResult = StringTool.StringCompareLogical(Convert.ToString(e.CellValue1), Convert.ToString(e.CellValue2));
			}
			else
			{
				e.SortResult = string.Compare(Convert.ToString(e.CellValue1), Convert.ToString(e.CellValue2));
			}
			e.Handled = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. AutoGenerateColumns is false, so only the five fixed columns and the
		/// added recipient columns appear. The BindingSource data source is replaced by FillData.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrawingSendToDialog));
			this._mainPanel = new System.Windows.Forms.Panel();
			this._open = new Fensarex.DialogsBase.Controls.IconButtonLarge();
			this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
			this._DrawingSendToBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.drawingNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.drawingIndexDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.drawingDescriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.drawingNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.drawingDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._mainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._DrawingSendToBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// _mainPanel
			// 
			resources.ApplyResources(this._mainPanel, "_mainPanel");
			this._mainPanel.BackColor = System.Drawing.Color.Transparent;
			this._mainPanel.Controls.Add(this._open);
			this._mainPanel.Controls.Add(this._dataGridView);
			this._mainPanel.Name = "_mainPanel";
			// 
			// _open
			// 
			this._open.Icon = Fensarex.Imagery.IconId20X20.Open;
			resources.ApplyResources(this._open, "_open");
			this._open.Marked = false;
			this._open.MaximumSize = new System.Drawing.Size(30, 30);
			this._open.MinimumSize = new System.Drawing.Size(30, 30);
			this._open.Name = "_open";
			this._open.Click += new System.EventHandler(this._open_Click);
			// 
			// _dataGridView
			// 
			this._dataGridView.AllowAddRow = true;
			this._dataGridView.AllowPaste = true;
			this._dataGridView.AllowPrint = true;
			this._dataGridView.AllowUserToAddRows = false;
			resources.ApplyResources(this._dataGridView, "_dataGridView");
			this._dataGridView.AutoGenerateColumns = false;
			this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
			this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.drawingNameDataGridViewTextBoxColumn,
			this.drawingIndexDataGridViewTextBoxColumn,
			this.drawingDescriptionDataGridViewTextBoxColumn,
			this.drawingNumberDataGridViewTextBoxColumn,
			this.drawingDateDataGridViewTextBoxColumn});
			this._dataGridView.DataSource = this._DrawingSendToBindingSource;
			this._dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
			this._dataGridView.Name = "_dataGridView";
			this._dataGridView.QuestionOnDeleteRows = true;
			this._dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this._dataGridView.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.DrawingSendToDialog_SortCompare);
			this._dataGridView.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this._dataGridView_UserDeletedRow);
			this._dataGridView.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this._dataGridView_UserDeletingRow);
			// 
			// _DrawingSendToBindingSource
			// 
			this._DrawingSendToBindingSource.DataSource = typeof(DrawingSendToData);
			// 
			// drawingNameDataGridViewTextBoxColumn
			// 
			this.drawingNameDataGridViewTextBoxColumn.DataPropertyName = "DrawingName";
			resources.ApplyResources(this.drawingNameDataGridViewTextBoxColumn, "drawingNameDataGridViewTextBoxColumn");
			this.drawingNameDataGridViewTextBoxColumn.Name = "drawingNameDataGridViewTextBoxColumn";
			this.drawingNameDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// drawingIndexDataGridViewTextBoxColumn
			// 
			this.drawingIndexDataGridViewTextBoxColumn.DataPropertyName = "DrawingIndex";
			resources.ApplyResources(this.drawingIndexDataGridViewTextBoxColumn, "drawingIndexDataGridViewTextBoxColumn");
			this.drawingIndexDataGridViewTextBoxColumn.Name = "drawingIndexDataGridViewTextBoxColumn";
			this.drawingIndexDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// drawingDescriptionDataGridViewTextBoxColumn
			// 
			this.drawingDescriptionDataGridViewTextBoxColumn.DataPropertyName = "DrawingDescription";
			resources.ApplyResources(this.drawingDescriptionDataGridViewTextBoxColumn, "drawingDescriptionDataGridViewTextBoxColumn");
			this.drawingDescriptionDataGridViewTextBoxColumn.Name = "drawingDescriptionDataGridViewTextBoxColumn";
			this.drawingDescriptionDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// drawingNumberDataGridViewTextBoxColumn
			// 
			this.drawingNumberDataGridViewTextBoxColumn.DataPropertyName = "DrawingNumber";
			resources.ApplyResources(this.drawingNumberDataGridViewTextBoxColumn, "drawingNumberDataGridViewTextBoxColumn");
			this.drawingNumberDataGridViewTextBoxColumn.Name = "drawingNumberDataGridViewTextBoxColumn";
			this.drawingNumberDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// drawingDateDataGridViewTextBoxColumn
			// 
			this.drawingDateDataGridViewTextBoxColumn.DataPropertyName = "DrawingDate";
			resources.ApplyResources(this.drawingDateDataGridViewTextBoxColumn, "drawingDateDataGridViewTextBoxColumn");
			this.drawingDateDataGridViewTextBoxColumn.Name = "drawingDateDataGridViewTextBoxColumn";
			this.drawingDateDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// DrawingSendToDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OkCancel;
			this.Controls.Add(this._mainPanel);
			this.DoActivation = false;
			this.Name = "DrawingSendToDialog";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DrawingSendToDialog_FormClosing);
			this.Load += new System.EventHandler(this.DrawingSendToDialog_Load);
			this.Controls.SetChildIndex(this._mainPanel, 0);
			this._mainPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._DrawingSendToBindingSource)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}

	/// <summary>
	/// Root object of the send-to XML file.
	/// </summary>
	public class DrawingSendToXmlList
	{
		#region Public properties

		/// <summary>
		/// Each item is written as a repeated DrawingSendToXml element directly under the root,
		/// with no wrapping list element.
		/// </summary>
		[XmlElement(Type = typeof(DrawingSendToXml), ElementName = "DrawingSendToXml")]
		public List<DrawingSendToXml> Items
		{
			get
			{
				return _items;
			}
			set
			{
				_items = value;
			}
		}

		#endregion Public properties

		#region Private fields

		private List<DrawingSendToXml> _items = new List<DrawingSendToXml>();

		#endregion Private fields

		#region Construction

		public DrawingSendToXmlList()
		{
		}

		public DrawingSendToXmlList(BindingList<DrawingSendToXml> sendToData)
		{
			foreach (DrawingSendToXml item in sendToData)
			{
				_items.Add(item);
			}
		}
		/// <summary>
		/// Copies each SendTo and its recipients field by field into new XML entries; an empty list
		/// yields no items.
		/// </summary>
		public DrawingSendToXmlList(SendToList sendToList)
		{
			if (sendToList.Items.Count != 0)
			{
				DrawingSendToXml sendToXml;
				foreach (SendTo item in sendToList.Items)
				{
					sendToXml = new DrawingSendToXml();
					sendToXml.DrawingDate = item.Date;
					sendToXml.DrawingDescription = item.Description;
					sendToXml.DrawingIndex = item.DrawingIndex;
					sendToXml.DrawingName = item.Name;
					sendToXml.DrawingNumber = item.DrawingNumber;
					sendToXml.Recipients = new List<DrawingRecipientData>();
					DrawingRecipientData recipient;
					foreach (Recipient r in item.Recipients)
					{
						recipient = new DrawingRecipientData();
						recipient.Name = r.Name;
						recipient.Mission = r.Mission;
						recipient.City = r.City;
						recipient.Description = r.Description;
						sendToXml.Recipients.Add(recipient);
					}
					Items.Add(sendToXml);
				}
			}

		}
		#endregion Construction

		#region Public methods

		/// <summary>
		/// Discards the success flag, so an unreadable file gives the same empty list as a missing
		/// one.
		/// </summary>
		public static DrawingSendToXmlList ReadDrawingSendToFile(string fileName)
		{
			DrawingSendToXmlList rSendToList;
			TryReadDrawingSendToFile(fileName, out rSendToList);
			return rSendToList;
		}

		/// <summary>
		/// Reads the file into sendTos; a missing file gives an empty list. False, with an empty
		/// list, when the file cannot be read or parsed.
		/// </summary>
		public static bool TryReadDrawingSendToFile(string fileName, out DrawingSendToXmlList sendTos)
		{
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(DrawingSendToXmlList));
			sendTos = new DrawingSendToXmlList();
			if (System.IO.File.Exists(fileName))
			{
				try
				{
					using (System.IO.TextReader reader = new System.IO.StreamReader(fileName))
					{
						sendTos = (DrawingSendToXmlList)serializer.Deserialize(reader);
					}
				}
				catch
				{
					return false; // no permission, read-only, locked, hidden, deleted, convertion error etc.
				}
			}
			return true;
		}

		/// <summary>
		/// Appends in memory only; nothing is written to disk.
		/// </summary>
		public static void ExtendDrawingSendToFile(DrawingSendToXmlList oldList, DrawingSendToXmlList newList)
		{
			oldList.Items.AddRange(newList.Items);
		}

		public static void SaveDrawingSendToFile(string fileName, DrawingSendToXmlList data)
		{
			System.Xml.Serialization.XmlSerializer writer = new System.Xml.Serialization.XmlSerializer(typeof(DrawingSendToXmlList));

			// StreamWriter replaces any existing file content.
			using (System.IO.TextWriter file = new System.IO.StreamWriter(fileName))
			{
				writer.Serialize(file, data);
			}
		}
		#endregion Public methods
	}

	/// <summary>
	/// One drawing entry with the recipients it is sent to.
	/// </summary>
	public class DrawingSendToXml
	{
		#region Private Fields

		private string _drawingName;
		private string _drawingDate;
		private string _drawingDescription;
		private string _drawingNumber;
		private string _drawingIndex;
		List<DrawingRecipientData> _recipients;
		#endregion Private Fields

		#region Public Properties

		[XmlElement("DrawingName")]
		public string DrawingName
		{
			get
			{
				return _drawingName;
			}
			set
			{
				_drawingName = value;
			}
		}

		[XmlElement("DrawingDate")]
		public string DrawingDate
		{
			get
			{
				return _drawingDate;
			}
			set
			{
				_drawingDate = value;
			}
		}


		[XmlElement("DrawingDescription")]
		public string DrawingDescription
		{
			get
			{
				return _drawingDescription;
			}
			set
			{
				_drawingDescription = value; ;
			}
		}

		[XmlElement("DrawingNumber")]
		public string DrawingNumber
		{
			get
			{
				return _drawingNumber;
			}
			set
			{
				_drawingNumber = value; ;
			}
		}

		[XmlElement("DrawingIndex")]
		public string DrawingIndex
		{
			get
			{
				return _drawingIndex;
			}
			set
			{
				_drawingIndex = value; ;
			}
		}

		/// <summary>
		/// Each recipient is written as a repeated DrawingRecipients element, with no wrapping list
		/// element.
		/// </summary>
		[XmlElement("DrawingRecipients")]
		public List<DrawingRecipientData> Recipients
		{
			get
			{
				return _recipients;
			}
			set
			{
				_recipients = value;
			}
		}
		#endregion Public Properties

		#region Construction
		public DrawingSendToXml()
		{
		}

		/// <summary>
		/// Rebuilds an entry from a grid row, the reverse of DrawingSendToData's constructor. Only
		/// non-empty texts become recipients. Each recipient's name, mission and city come from
		/// splitting header[pos] on '\n', and its description is the cell text.
		/// </summary>
		public DrawingSendToXml(DrawingSendToData sendTo, List<string> header)
		{
			this.DrawingName = sendTo.DrawingName;
			this.DrawingIndex = sendTo.DrawingIndex;
			this.DrawingDescription = sendTo.DrawingDescription;
			this.DrawingDate = sendTo.DrawingDate;
			this.DrawingNumber = sendTo.DrawingNumber;
			this.Recipients = new List<DrawingRecipientData>();
			DrawingRecipientData recipient;
			int pos = 0;
			foreach (var text in sendTo.Texts)
			{
				if (text != null && text != "")
				{
					recipient = new DrawingRecipientData();
					var strings = header[pos].Split('\n');
					recipient.Name= strings[0];
					recipient.Mission = strings[1];
					recipient.City = strings[2];
					recipient.Description = text;
					this.Recipients.Add(recipient);
				}
				pos++;
			}
		}
		#endregion
	}

	/// <summary>
	/// One recipient of a drawing; its Description is the text shown in the grid cell.
	/// </summary>
	public class DrawingRecipientData
	{
		#region Private Fields
		private string _name;
		private string _mission;
		private string _city;
		private string _description;
		#endregion Private Fields

		#region Public Properties

		[XmlElement("Name")]
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		[XmlElement("Mission")]
		public string Mission
		{
			get
			{
				return _mission;
			}
			set
			{
				_mission = value;
			}
		}

		[XmlElement("City")]
		public string City
		{
			get
			{
				return _city;
			}
			set
			{
				_city = value;
			}
		}

		[XmlElement("Description")]
		public string Description
		{
			get
			{
				return _description;
			}
			set
			{
				_description = value; ;
			}
		}
		#endregion Public Properties

		/// <summary>
		/// Joins the three identity fields with '\n', which is what makes them one column key. For
		/// example, Name "N", Mission "M" and City "C" give "N\nM\nC". Two recipients that match on
		/// all three fields share a column.
		/// </summary>
		public string HeaderText()
		{
			return Name + "\n" + Mission + "\n" + City;
		}
	}

	/// <summary>
	/// One grid row: the drawing fields plus one text per recipient column.
	/// </summary>
	public class DrawingSendToData : IComparable<DrawingSendToData>
	{
		#region Private Fields

		private string _drawingName;
		private string _drawingIndex;
		private string _drawingDescription;
		private string _drawingDate;
		private string _drawingNumber;
		private List<string> _texts;

		#endregion Private Fields

		#region Public Properties
		public string DrawingName
		{
			get
			{
				return _drawingName;
			}
			set
			{
				_drawingName = value;
			}
		}

		public string DrawingDate
		{
			get
			{
				return _drawingDate;
			}
			set
			{
				_drawingDate = value;
			}
		}


		public string DrawingDescription
		{
			get
			{
				return _drawingDescription;
			}
			set
			{
				_drawingDescription = value; ;
			}
		}

		public string DrawingNumber
		{
			get
			{
				return _drawingNumber;
			}
			set
			{
				_drawingNumber = value; ;
			}
		}

		public string DrawingIndex
		{
			get
			{
				return _drawingIndex;
			}
			set
			{
				_drawingIndex = value; ;
			}
		}
		public List<string> Texts
		{
			get
			{
				return _texts;
			}
			set
			{
				_texts = value;
			}
		}
		/// <summary>
		/// Indexed accessors let a column bind by DataPropertyName "Texts" + i. Each one reads or
		/// writes that position of Texts.
		/// </summary>
		public string Texts0
		{
			get
			{
				return _texts[0];
			}
			set
			{
				_texts[0] = value;
			}
		}
		public string Texts1
		{
			get
			{
				return _texts[1];
			}
			set
			{
				_texts[1] = value;
			}
		}
		public string Texts2
		{
			get
			{
				return _texts[2];
			}
			set
			{
				_texts[2] = value;
			}
		}
		public string Texts3
		{
			get
			{
				return _texts[3];
			}
			set
			{
				_texts[3] = value;
			}
		}
		public string Texts4
		{
			get
			{
				return _texts[4];
			}
			set
			{
				_texts[4] = value;
			}
		}
		public string Texts5
		{
			get
			{
				return _texts[5];
			}
			set
			{
				_texts[5] = value;
			}
		}
		public string Texts6
		{
			get
			{
				return _texts[6];
			}
			set
			{
				_texts[6] = value;
			}
		}
		public string Texts7
		{
			get
			{
				return _texts[7];
			}
			set
			{
				_texts[7] = value;
			}
		}
		public string Texts8
		{
			get
			{
				return _texts[8];
			}
			set
			{
				_texts[8] = value;
			}
		}
		public string Texts9
		{
			get
			{
				return _texts[9];
			}
			set
			{
				_texts[9] = value;
			}
		}
		#endregion Public Properties

		#region Construction
		public DrawingSendToData()
		{
		}
		/// <summary>
		/// Texts gets exactly header.Count entries, in header order.
		/// </summary>
		public DrawingSendToData(DrawingSendToXml sendTo, List<string> header)
		{
			this.DrawingName = sendTo.DrawingName;
			this.DrawingIndex = sendTo.DrawingIndex;
			this.DrawingDescription = sendTo.DrawingDescription;
			this.DrawingDate= sendTo.DrawingDate;
			this.DrawingNumber = sendTo.DrawingNumber;
			this.Texts = RecipientsToRecordForRow(sendTo, header);

		}
		#endregion Construction

		#region Private methods

		/// <summary>
		/// Starts with an empty string for every header and then puts each recipient's description
		/// at the position of its HeaderText. For example, header ["A\nx\ny", "B\nx\ny"] with only
		/// recipient B gives ["", description of B]. A second recipient with the same header
		/// overwrites the first. When the header was built from the same items, as FillDataGridView
		/// does, every recipient is found.
		/// </summary>
		private static List<string> RecipientsToRecordForRow(DrawingSendToXml data, List<string> header)
		{
			List<string> texts = new List<string>();
			for (int i = 0; i < header.Count; i++)
			{
				texts.Add("");
			}
			int pos;
			foreach (var recipient in data.Recipients)
			{
				if (header.Contains(recipient.HeaderText()))
				{
					pos = header.IndexOf(recipient.HeaderText());
					texts[pos] = recipient.Description;
				}
				else
				{
					MessageBox.Show("Empfänger nicht in Spalte vorhanden");
				}
			}
			return texts;
		}

		#endregion Private methods

		#region Implementation of IComparable

		/// <summary>
		/// Orders rows by drawing name, then index, then description.
		/// </summary>
		int IComparable<DrawingSendToData>.CompareTo(DrawingSendToData other)
		{
			int cResult = DrawingName.CompareTo(other.DrawingName);
			if (cResult != 0)
				return cResult;
			cResult = DrawingIndex.CompareTo(other.DrawingIndex);
			if (cResult != 0)
				return cResult;
			return cResult = DrawingDescription.CompareTo(other.DrawingDescription);
		}

		#endregion Implementation of IComparable
	}

}
