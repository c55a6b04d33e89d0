/*
 * Lets the user edit name/value pairs in a grid, save them to an XML file and add pairs picked
 * from such a file. The static ShowDialog passes in the caller's name and value lists. Load turns
 * them into an editable binding list, the grid keeps names non-empty and unique, and on OK
 * UpdateProperties writes the rows back into those same list objects. The open and save buttons
 * share the last file and folder, which the dialog settings persist. A file read fills the shared
 * Settings buffer, and a selection dialog decides which of its pairs are appended.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs
{
    public class PropertyListDialog : Dialog
    {
        /// <summary>
        /// One grid row. MakeBindingList pairs names[i] with values[i], so values needs at least as
        /// many items as names.
        /// </summary>
        public class Data
        {

            private string _name;
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            private string _value;
            public string Value
            {
                get { return _value; }
                set { _value = value; }
            }

            public Data()
            {
                _name = "";
                _value = "";
            }

            public Data(string name, string value)
            {
                _name = name;
                _value = value;
            }

            public static BindingList<Data> MakeBindingList(List<string> names, List<string> values)
            {
                BindingList<Data> list = new BindingList<Data>();
                for (int i = 0; i < names.Count; i++)
                {
                    list.Add(new Data(names[i], values[i]));
                }
                return list;
            }
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel _mainPanel;
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _save;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _selection;
        private System.Windows.Forms.DataGridViewTextBoxColumn _name;
        private System.Windows.Forms.DataGridViewTextBoxColumn _value;

        #region Constructor
        private BindingList<Data> _dataList;
        /// <summary>
        /// Used both as the save buffer and for the last file read. It is replaced at each save, so
        /// a save writes only the current rows.
        /// </summary>
        private Settings _nameAndValuePairs;
        /// <summary>
        /// These are the caller's lists, not copies; UpdateProperties clears and refills them.
        /// </summary>
        private List<String> _names;
        private List<String> _values;

        #endregion

        public PropertyListDialog(string propertyName, string valueText, List<String> names, List<String> values)
        {
            InitializeComponent();

            _nameAndValuePairs = new Settings();
            Text = PropertyListStrings.Manage + " " + propertyName;
            _name.HeaderText = propertyName;
            _value.HeaderText = valueText;
            _names = names;
            _values = values;

            _save.Click += _save_Click;
            _selection.Click += _selection_Click;
            // _okButton comes from the base Dialog, and its handler just closes with OK.
            _okButton.Click += _okButton_Click;

            LayoutMainControl(_mainPanel);
        }

        /// <summary>
        /// _lastXmlPath is the start folder for saving and _lastXmlFile is the start file for
        /// opening. Both are updated after any confirmed file choice.
        /// </summary>
        private string _lastXmlPath = "";
        private string _lastXmlFile = "";

        private void PropertyListDialog_Load(object sender, EventArgs e)
        {
            // Rows are built in Load, from the lists stored by the constructor.
            _dataList = Data.MakeBindingList(_names, _values);
            _dataGridView.DataSource = _dataList;

            // AllowNew gives the grid its empty new-row line at the end, which CellValidating
            // exempts from the empty-cell check.
            _dataList.AllowNew = true;
            _dataList.AllowRemove = true;
            _dataList.AllowEdit = true;

            SetToolTip(_save, PropertyListStrings.Save);
            SetToolTip(_selection, _name.HeaderText + " " + PropertyListStrings.FromFile);

        }

        #region Load / Save Settings

        protected override void SaveSettings(Settings settings)
        {
            base.SaveSettings(settings);

            settings.SetString("LastFile", _lastXmlFile);
        }

        protected override void LoadSettings(Settings settings)
        {
            base.LoadSettings(settings);

            // Standard.xml is used when no file was stored, and its folder part becomes the start
            // folder for saving.
            _lastXmlFile = settings.GetString("LastFile", "Standard.xml");
            _lastXmlPath = System.IO.Path.GetDirectoryName( _lastXmlFile );
        }
        #endregion

        #region Private Methods
        private string GetFilter()
        {
            return string.Format("{0} (*.xml)|*.xml", PropertyListStrings.XmlFiles);
        }

        private void _save_Click(object sender, EventArgs e)
        {
            var fileName = _lastXmlPath;

            // The save dialog starts in the last folder. The buffer is rebuilt below, so rows
            // deleted in the grid are not written.
            if (FileDialogUtils.ShowSaveFileDialog(GetFilter(), ref fileName, true))
            {
                _lastXmlFile = fileName;
                _lastXmlPath = System.IO.Path.GetDirectoryName(fileName);

                _nameAndValuePairs = new Settings();
                foreach (Data data in _dataList)
                {
                    _nameAndValuePairs.SetString(data.Name, data.Value);
                }

                _nameAndValuePairs.Write(fileName);
            }
        }

        private void _selection_Click(object sender, EventArgs e)
        {
            var fileName = _lastXmlFile;

            // The open dialog starts at the last file read or saved.
            if (FileDialogUtils.ShowOpenFileDialog(null, ref fileName, GetFilter(), 1))
            {
                _lastXmlFile = fileName;
                _lastXmlPath = System.IO.Path.GetDirectoryName(fileName);

                List<Data> dataList = GetDataListFromFile(fileName);
                // An empty result covers both an unreadable file and a file with no pairs, so both
                // show the same message.
                if (dataList.Count > 0)
                {
                    List<int> selectedData = new List<int>();
                    ShowDataSelectionDialog(dataList, ref selectedData);

                    // selectedData stays empty if the selection dialog is cancelled, so nothing is
                    // added. A pair is skipped only if one with the same name and value is already
                    // listed; the same name with another value is still added.
                    foreach (int i in selectedData)
                    {
                        if (!DataAlreadyExists(dataList[i])) _dataList.Add(dataList[i]);
                    }
                }
                else
                {
                    NotifyDialog.ShowMessage(PropertyListStrings.WrongXmlFileCaption, PropertyListStrings.WrongXmlFileText, NotifyButtonSet.Ok);
                }
            }
        }
        #endregion

        #region Methods

        private void _okButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void _dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Name and Value must not be empty for all rows except for the dummy row
            if (e.FormattedValue.ToString() == "" && e.RowIndex != (_dataGridView.Rows.Count - 1))
            {
                NotifyDialog.ShowMessage(PropertyListStrings.NoEmptyCellAllowedCaption, PropertyListStrings.NoEmptyCellAllowedText, NotifyButtonSet.Ok);
                e.Cancel = true;
            }
        }

        private void _dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // If Name was changed, create a new unique name

            if (e.ColumnIndex == _name.Index)
            {
                // Only edits to the name column trigger this step, with names compared ordinally,
                // so names differing only in case count as different.
                _dataGridView.CreateUniqueString(e.RowIndex, _name.Index, StringComparison.Ordinal);
            }
        }

        private List<Data> GetDataListFromFile(string fileName)
        {
            List<Data> dataList = new List<Data>();

            // Reading replaces the buffer that saving also uses; a null result gives an empty
            // list.
            _nameAndValuePairs = Settings.Read(fileName);

            if( _nameAndValuePairs != null)
            {
                foreach (KeyValuePair<string, object> pair in _nameAndValuePairs)
                {
                    string name = pair.Key;
                    string value = pair.Value.ToString();

                    if (name != null && value != null)
                    {
                        dataList.Add(new Data(name, value));
                    }
                }
            }
            return dataList;
        }

        private bool DataAlreadyExists(Data data)
        {
            foreach (Data dataItem in _dataList)
            {
                if (dataItem.Name == data.Name && dataItem.Value == data.Value) return true;
            }
            return false;
        }

        /// <summary>
        /// Each shown row holds a name and a value, and the returned indices point into dataList.
        /// The return value tells whether the user confirmed.
        /// </summary>
        private bool ShowDataSelectionDialog(List<Data> dataList, ref List<int> selectedData)
        {
            List<string[]> texts = new List<string[]>();
            foreach (Data obj in dataList)
            {
                var row = new string [] { obj.Name, obj.Value };
                texts.Add(row);
            }

            int[] results = null;

            bool ret = Exports.ShowStringSelectRowDialog(PropertyListStrings.SelectProperty,
                                                         "PropertyDataSelection",
                                                         true, true, new double[0],
                                                         texts.ToArray( ),
                                                         ref results);

            if (ret)
            {
                selectedData.Clear();
                selectedData.AddRange(results);
                selectedData = new List<int>(results);
            }
            return ret;
        }
        #endregion

        #region Show Dialog

        /// <summary>
        /// On OK, names and values come back as the same list objects passed in, now holding the
        /// grid rows in grid order; on cancel they are left untouched.
        /// </summary>
        public static bool ShowDialog(string propertyName, string valueText, ref List<string> names, ref List<string> values)
        {
            // Create and show the dialog
            PropertyListDialog dialog = new PropertyListDialog(propertyName, valueText, names, values);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                dialog.UpdateProperties();
                names = dialog._names;
                values = dialog._values;
                return true;
            }

            return false;
        }

        private void UpdateProperties()
        {
            _names.Clear();
            _values.Clear();

            for (int i = 0; i < _dataList.Count; i++)
            {
                _names.Add(_dataList[i].Name);
                _values.Add(_dataList[i].Value);
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// CellValidating and CellValueChanged are wired here, and the OK/Cancel button set is
        /// chosen from the base dialog.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyListDialog));
            this._mainPanel = new System.Windows.Forms.Panel();
            this._save = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._selection = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Controls.Add(this._save);
            this._mainPanel.Controls.Add(this._selection);
            this._mainPanel.Controls.Add(this._dataGridView);
            this._mainPanel.Name = "_mainPanel";
            // 
            // _save
            // 
            this._save.Icon = Fensarex.Imagery.IconId20X20.Save;
            resources.ApplyResources(this._save, "_save");
            this._save.Marked = false;
            this._save.MaximumSize = new System.Drawing.Size(30, 30);
            this._save.MinimumSize = new System.Drawing.Size(30, 30);
            this._save.Name = "_save";
            this._save.UseVisualStyleBackColor = true;
            // 
            // _selection
            // 
            this._selection.Icon = Fensarex.Imagery.IconId20X20.Open;
            resources.ApplyResources(this._selection, "_selection");
            this._selection.Marked = false;
            this._selection.MaximumSize = new System.Drawing.Size(30, 30);
            this._selection.MinimumSize = new System.Drawing.Size(30, 30);
            this._selection.Name = "_selection";
            this._selection.UseVisualStyleBackColor = true;
            // 
            // _dataGridView
            // 
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._name,
            this._value});
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            this._dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this._dataGridView_CellValidating);
            this._dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellValueChanged);
            // 
            // _name
            // 
            this._name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._name.DataPropertyName = "Name";
            resources.ApplyResources(this._name, "_name");
            this._name.Name = "_name";
            // 
            // _value
            // 
            this._value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._value.DataPropertyName = "Value";
            resources.ApplyResources(this._value, "_value");
            this._value.Name = "_value";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OkCancel;
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "PropertyListDialog";
            this.Load += new System.EventHandler(this.PropertyListDialog_Load);
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
