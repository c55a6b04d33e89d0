/*
 * Edits an XML address list in a grid while holding a Strakon soft lock on its file.
 * ShowAddressDataDialog sets the start file, and the Load handler locks and reads it. The grid is
 * bound to a list holding the deserialized AddressData objects themselves, so edits change those
 * objects. Grid edits, deletions and imports set _edited, and SaveChanges turns that into a save
 * prompt before another file is opened or OK is accepted. AddressDatas does the XML reading and
 * writing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using Fensarex.DialogsBase;
using Fensarex.Util;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;

namespace Fensarex.StrakonDialogs {
	public partial class AddressDataDialog : Dialog {
		private string _lastXmlFile = "";
		private string _lastXmlPath = "";
		private BindingList<AddressData> _addressDataList;
		/// <summary>
		/// Set by grid edits, row deletions and imports, cleared after a save or a fresh open, and
		/// checked by SaveChanges.
		/// </summary>
		private bool _edited;
		private bool _own;
		private string _title;

		public AddressDataDialog() {
			InitializeComponent();
			_okButton.Click += new System.EventHandler(this.HandleOkButtonClick);
			LayoutMainControl(_mainPanel);
			_title = this.Text;
		}

		/// <summary>
		/// Returns false without showing the dialog when administration is forbidden.
		/// </summary>
		public bool ShowAddressDataDialog(string addressFile, bool own) {
			if (StrakonPackages.IsAdministrationForbidden()) {
				return false;
			}
			_lastXmlFile = addressFile;
			_own = own;

			return ShowDialog() == DialogResult.OK;
		}

		private void AddressDataDialog_Load(object sender, EventArgs e) {
			List<AddressData> addresses;

			// If the file's soft lock can't be taken, the dialog closes as cancelled before
			// showing anything.
			if (!ReadLastAddressFile(out addresses)) {
				DialogResult = DialogResult.Cancel;
				Close();
				return;
			}
			SetFileInTitle();
			_addressDataList = AddressData.BindingAddressDataList(addresses);
			_dataGridView.DataSource = _addressDataList;
			ControlSettings.LoadGridSettings(_settings, "Grid", _dataGridView);
			_addressDataList.AllowNew = true;
			_addressDataList.AllowRemove = true;
			_addressDataList.AllowEdit = true;
			SetToolTip(_open, AddressDataDialogStrings.OpenAddressData);
			SetToolTip(_saveAs, AddressDataDialogStrings.SaveAsAddressData);
			SetToolTip(_save, AddressDataDialogStrings.SaveAddressData);
		}

		protected override void SaveSettings(Settings settings) {
			base.SaveSettings(settings);
			ControlSettings.SaveGridSettings(settings, "Grid", _dataGridView);
			settings.SetString("LastAddressFile", _lastXmlFile);
			settings.SetString("LastAddressPath", _lastXmlPath);
		}

		protected override void LoadSettings(Settings settings) {
			base.LoadSettings(settings);
			// With _own set, the stored last file and folder are used, falling back to
			// StandardAddress.xml in the address folder of the Strakon directory.
			if (_own) {
				_lastXmlFile = settings.GetString("LastAddressFile", Config.StrakonDirectory + @"\address\StandardAddress.xml");
				_lastXmlPath = settings.GetString("LastAddressPath", Config.StrakonDirectory + @"\address\");
			}
		}

		/// <summary>
		/// Ignores header cells and the empty new-row placeholder, so just entering a new row
		/// doesn't mark the list as edited.
		/// </summary>
		private void _dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
			if (_dataGridView.CurrentCell == null) {
				return;
			}
			if (e.RowIndex < 0) {
				return;
			}
			if (_dataGridView.Rows[e.RowIndex].IsNewRow) {
				return;
			}
			_edited = true;
		}

		private void _dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
			if (e.RowIndex < 0 || e.ColumnIndex < 0) {
				return;
			}

			if (e.ColumnIndex == nameDataGridViewTextBoxColumn.Index ||
				 e.ColumnIndex == _city.Index ||
				 e.ColumnIndex == _mission.Index ) {
				// Only the name, city and mission columns are checked. A non-null result is the
				// error text, and setting Cancel keeps the user in the cell until the value
				// passes.
				string errString = (new FileNameValidator()).Validate(e.FormattedValue.ToString());
				if (errString != null) {
					NotifyDialog.ShowMessage(Strings.MessageBox_Hint, errString, NotifyButtonSet.Ok);
					e.Cancel = true;
				}
			}
		}

		private void _dataGridView_UserDeletedRow(object sender, DataGridViewRowEventArgs e) {
			_edited = true;
		}

		private void _open_Click(object sender, EventArgs e) {
			// Unless the user cancels, SaveChanges releases the lock on the current file, so
			// another file can be opened afterwards.
			if (SaveChanges() == NotifyDialogResult.Cancel) {
				return;
			}

			// If the selection is cancelled, _lastXmlFile is unchanged and the same file is read
			// again, so edits the user chose not to save are dropped.
			if (AddressDataSelectDialog.SelectAddressFile(ref _lastXmlFile) == DialogResult.OK) {
				_lastXmlPath = Path.GetDirectoryName(_lastXmlFile);
			}
			_addressDataList.Clear();
			List<AddressData> addresses;
			if (!ReadLastAddressFile(out addresses)) {
				DialogResult = DialogResult.Cancel;
				Close();
				return;
			}
			SetFileInTitle();
			_addressDataList = AddressData.BindingAddressDataList(addresses);
			_dataGridView.DataSource = _addressDataList;
			_edited = false;
		}

		private void _save_Click(object sender, EventArgs e) {
			Save(_lastXmlFile);
			_edited = false;
		}

		private void _saveAs_Click(object sender, EventArgs e) {
			SaveAs();
		}

		private void _takeOver_Click(object sender, EventArgs e) {
			string targetFile = _lastXmlFile;
			// Imports chosen entries from another address file without locking it. ReadAddressFile
			// yields an empty list if that file is missing or unreadable.
			if (AddressDataSelectDialog.SelectAddressFile(ref targetFile) == DialogResult.OK) {
				AddressDatas datas = AddressDatas.ReadAddressFile(targetFile);
				List<int> selected = new List<int>();
				AddressDataSelectDialog.GetAddressSelection(datas.Items, false, ref selected);
				foreach (int index in selected) {
					AddAddress(datas.Items[index]);
					_edited = true;
				}
			}
		}

		private void _dataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
		}

		private void AddressDataDialog_FormClosing(object sender, FormClosingEventArgs e) {
			// Releases the lock on the current file however the dialog closes.
			Strakon.SoftUnlock(_lastXmlFile);
		}

		private void HandleOkButtonClick(object sender, EventArgs e) {
			// Cancel in the save prompt leaves DialogResult unset, so the dialog stays open.
			if (SaveChanges() == NotifyDialogResult.Cancel) {
				return;
			}
			
			DialogResult = DialogResult.OK;
		}

		private void Save(string fileName) {
			AddressDatas.SaveAddressFile(fileName, new AddressDatas(_addressDataList));
		}

		private void SaveAs() {
			string fileName = _lastXmlFile;

			// The new file is adopted only if its soft lock is taken; as in ReadLastAddressFile, a
			// true SoftLock result counts as failure and nothing changes. The old file is unlocked
			// only when it differs from the new one.
			if (FileDialogUtils.ShowSaveFileDialog(GetFilter(), ref fileName, true)) {
				if(!Strakon.SoftLock(fileName, AddressDataDialogStrings.AddressFile)) {
					if (fileName != _lastXmlFile) {
						Strakon.SoftUnlock(_lastXmlFile);
					}
					_lastXmlFile = fileName;
					_lastXmlPath = Path.GetDirectoryName(fileName);
					Save(_lastXmlFile);
					SetFileInTitle();
					_edited = false;
				}
			}
		}

		private void SetFileInTitle() {
			this.Text = _title + " (" + _lastXmlFile + ")";
		}

		public static string GetFilter() {
			return string.Format("{0} (*.xml)|*.xml", AddressDataDialogStrings.AddressFile);
		}

		/// <summary>
		/// Prompts only when _edited is set. Yes saves and unlocks, No only unlocks, and Cancel
		/// keeps the lock and is returned so callers can stop. With no edits, the lock is released
		/// and Yes is returned.
		/// </summary>
		private NotifyDialogResult SaveChanges() {
			if (_edited) {
				string[] texts = new string[] { AddressDataDialogStrings.SaveData, _lastXmlFile.ToString() };
				NotifyDialogResult dialogResult = NotifyDialog.ShowMessage(AddressDataDialogStrings.SaveAddressData, texts, NotifyButtonSet.YesNo_Cancel);
				switch (dialogResult) {
					case NotifyDialogResult.No:
						Strakon.SoftUnlock(_lastXmlFile);
						break;
					case NotifyDialogResult.Yes:
						Save(_lastXmlFile);
						Strakon.SoftUnlock(_lastXmlFile);
						break;
					case NotifyDialogResult.Cancel:
						break;
					default:
						break;
				}
				return dialogResult;
			} else {
				Strakon.SoftUnlock(_lastXmlFile);
				return NotifyDialogResult.Yes;
			}
		}

		private bool ReadLastAddressFile(out List<AddressData> addresses) {
			string fileName = _lastXmlFile;
			if (Strakon.SoftLock(fileName, AddressDataDialogStrings.AddressFile)) {
				addresses = null;
				return false;
			}

			AddressDatas datas = AddressDatas.ReadAddressFile(fileName);
			addresses = datas.Items;
			return true;
		}

		private void AddAddress(AddressData AddressData) {
			_addressDataList.Add(AddressData);
		}
	}

	/// <summary>
	/// XmlSerializer root for an address file; each Items entry is written as an AddressData
	/// element.
	/// </summary>
	public class AddressDatas {
		[XmlElement(Type = typeof(AddressData), ElementName = "AddressData")]
		public List<AddressData> Items {
			get { return _items; }
			set { _items = value; }
		}

		List<AddressData> _items = new List<AddressData>();

		public AddressDatas() { }

		public AddressDatas(BindingList<AddressData> addresses) {
			foreach (AddressData address in addresses) {
				_items.Add(address);
			}
		}

		/// <summary>
		/// Returns an empty list if the file is missing or if deserialization throws for any
		/// reason, since the exception is swallowed.
		/// </summary>
		public static AddressDatas ReadAddressFile(string fileName) {
			XmlSerializer s = new XmlSerializer(typeof(AddressDatas));
			AddressDatas data = new AddressDatas();
			if (File.Exists(fileName)) {
				try {
					using (TextReader reader = new StreamReader(fileName)) {
						data = (AddressDatas)s.Deserialize(reader);
					}
				} catch {
				}
			}
			return data;
		}

		public static void SaveAddressFile(string fileName, AddressDatas data) {
			XmlSerializer s = new XmlSerializer(typeof(AddressDatas));
			using (TextWriter writer = new StreamWriter(fileName)) {
				s.Serialize(writer, data);
			}
		}
	}

	public class AddressData {
		private string _name;
		private string _name2;
		private string _street;
		private string _postalCode;
		private string _city;
		private string _mission;

		[XmlElement("name")]
		public string Name {
			get { return _name; }
			set { _name = value; }
		}

		[XmlElement("name2")]
		public string Name2 {
			get { return _name2; }
			set { _name2 = value; }
		}

		[XmlElement("street")]
		public string Street {
			get { return _street; }
			set { _street = value; }
		}

		[XmlElement("postalcode")]
		public string PostalCode {
			get { return _postalCode; }
			set { _postalCode = value; }
		}

		[XmlElement("city")]
		public string City {
			get { return _city; }
			set { _city = value; }
		}

		[XmlElement("mission")]
		public string Mission {
			get { return _mission; }
			set { _mission = value; }
		}

		public AddressData() {
			_name="";
			_name2 = "";
			_street = "";
			_city = "";
			_postalCode = "";
			_mission="";
		}

		/// <summary>
		/// Wraps the same AddressData objects, not copies, in a SortableBindingList for the grid.
		/// </summary>
		public static BindingList<AddressData> BindingAddressDataList(List<AddressData> addresses) {
			SortableBindingList<AddressData> addressList = new SortableBindingList<AddressData>();
			foreach (AddressData address in addresses) {
				addressList.Add(address);
			}

			return addressList;
		}
	}
}
