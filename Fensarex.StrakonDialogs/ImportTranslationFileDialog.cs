/*
 * Abstract OK/Cancel dialog that shows a grid bound to a list supplied by a subclass and lets the
 * user set one integer value on several selected rows at once. The constructor builds the nested
 * SettingsModel, which holds a single default value whose property field depends on the Mode. The
 * settings button opens that model as a properties dialog and restores the old value unless the
 * user confirms with OK. The grid is bound to _bindingList only when the form loads, so subclasses
 * must assign it, and _editableColumnIndices, in their constructors. Clicking a cell in an
 * editable column asks the subclass for a value through GetNewValue and applies it through
 * SetNewValue to every selected row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonDialogs.PropertiesDialog;
using System.ComponentModel;

namespace Fensarex.StrakonDialogs
{
    public abstract partial class ImportTranslationFileDialog : Dialog
            {
        /// <summary>
        /// Properties-dialog model with one integer field; which builder field is created and which
        /// title is shown both follow from the Mode passed in.
        /// </summary>
        public class SettingsModel : StrakonPropertiesModel
        {
            private class SettingField
            {
            }
            /// <summary>
            /// Fixed at construction; it decides both which field InitializeFieldsAndDialogTitle
            /// creates and which field DefaultValue reads and writes.
            /// </summary>
            private readonly Mode _mode;

            /// <summary>
            /// FONT and IFCMATERIAL use _fontField and the other modes use _field, matching the
            /// switch in InitializeFieldsAndDialogTitle; the field not used by the mode stays null.
            /// </summary>
            public int DefaultValue
            {
                get
                {
                    if (_mode == Mode.FONT || _mode == Mode.IFCMATERIAL) return _fontField.Value;
                    return _field.Value;

                }
                set
                {
                    if (_mode == Mode.FONT || _mode == Mode.IFCMATERIAL) _fontField.Value = value;
                    else _field.Value = value;
                }

            }

            private DialogField<int> _fontField;
            private TypedFieldWithFavoritesAndActions<int> _field;
            private string _dialogTitle;

            /// <summary>
            /// The order matters: _mode must be set before the fields are built, and the fields
            /// must exist before DefaultValue is assigned, because the setter writes into one of
            /// them.
            /// </summary>
            public SettingsModel(int defaultValue, Mode mode)
            {
                _mode = mode;
                StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
                InitializeFieldsAndDialogTitle(builder);
                DefaultValue = defaultValue;

            }
            protected void InitializeFieldsAndDialogTitle(StrakonPropertiesModelBuilder builder)
            {
                builder.RootCategory(string.Empty, null);

                // A value outside the five enum members builds no field and leaves _dialogTitle
                // unset.
                switch (_mode)
                {
                    case Mode.LINE:
                        {
                            StrakonLineTypeField f;
                            _field = builder.StrakonLineTypeField(
                                out f,
                                ImportTranslationFileStrings.LineDefaultSettings,
                                ImportTranslationFileStrings.LineDefaultSettingsHelp);
                            _dialogTitle = ImportTranslationFileStrings.LineSettings;
                        }
                        break;
                    case Mode.PEN:
                        {
                            StrakonPenField f;
                            _field = builder.StrakonPenField(
                                out f,
                                ImportTranslationFileStrings.PenDefaultSettings,
                                ImportTranslationFileStrings.PenDefaultSettingsHelp);
                            _dialogTitle = ImportTranslationFileStrings.PenSettings;
                        }
                        break;
                    case Mode.FONT:
                        {
                            StrakonFontField f;
                            _fontField = builder.StrakonFontField(
                                out f,
                                ImportTranslationFileStrings.FontDefaultSettings,
                                ImportTranslationFileStrings.FontDefaultSettingHelp,
                                false,
                                false);
                            _dialogTitle = ImportTranslationFileStrings.FontSettings;
                        }
                        break;
                    case Mode.LAYER:
                        {
                            StrakonLayerField f;
                            _field = builder.StrakonLayerField(
                                out f,
                                ImportTranslationFileStrings.LayerDefaultSettings,
                                ImportTranslationFileStrings.LayerDefaultSettingHelp);
                            _dialogTitle = ImportTranslationFileStrings.LayerSettings;
                        }
                        break;
                    case Mode.IFCMATERIAL:
                        {
                            StrakonMaterialField f;
                            _fontField = builder.StrakonMaterialField(
                               out f,
                               ImportTranslationFileStrings.MaterialDefaultSettings,
                               ImportTranslationFileStrings.MaterialDefaultSettingsHelp
                               );
                            _dialogTitle = ImportTranslationFileStrings.MaterialSettings;
                        }
                        break;
                }
            }

            /// <summary>
            /// Shows modal dialog.
            /// </summary>
            public DialogResult ShowDialog()
            {
                // The model itself is the edited object, and the title is the one chosen for the
                // mode when the fields were built.
                return StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.WithTree, this, _dialogTitle, "DwgImportDialogSettingsModel", false);
            }
            
        }

           
        /// <summary>
        /// Selects which Strakon property field the settings model builds and which title its
        /// dialog shows.
        /// </summary>
        public enum Mode
        {
            LINE,
            PEN,
            FONT,
            LAYER,
            IFCMATERIAL
        }

        protected SettingsModel _settingsModel;
        /// <summary>
        /// Assigned by subclasses and used as the grid's data source on Load.
        /// </summary>
        protected IBindingList _bindingList;
        /// <summary>
        /// Column indices whose cells react to a click; the click handler iterates this list, so it
        /// must be set before the user first clicks a cell.
        /// </summary>
        protected List<int> _editableColumnIndices;

        public ImportTranslationFileDialog(int defaultValue, Mode mode)
        {
            InitializeComponent();

            // layouting
            LayoutMainControl(_mainPanel);


            // wiring events
            this._okButton.Click += HandleOkButtonClick;
            this._cancelButton.Click += HandleCancelButtonClick;

            this.AutoFocusControl = _dataGridView;

            // Rows come only from the binding list; the user cannot append new ones in the grid.
            _dataGridView.AllowUserToAddRows = false;

            _settingsModel = new SettingsModel(defaultValue, mode);

            _settingsButton.Click += new EventHandler(_settingsButton_Click);
           
            // Binding is deferred to Load because a subclass constructor runs after this one, so
            // _bindingList is still unassigned here.
            this.Load += new EventHandler(ImportTranslationFileDialog_Load);

            _dataGridView.CellClick += new DataGridViewCellEventHandler(_dataGridView_CellClick);


        }

        void ImportTranslationFileDialog_Load(object sender, EventArgs e)
        {
            _dataGridView.DataSource = _bindingList;
        }

        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            // Setting DialogResult on a modally shown form closes it with that result.
            DialogResult = DialogResult.OK;
        }

   
        private void HandleCancelButtonClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        void _dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report index -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            // Each matching index runs the whole prompt-and-apply sequence, so an index listed
            // twice prompts twice.
            foreach (int colindex in _editableColumnIndices)
                if (e.ColumnIndex == colindex)
                {
                    // A false result from the grid ends the click without any change.
                    if (!_dataGridView.MultiselectPrep(e.RowIndex)) return;

                    int res = 0;
                    // The value is asked for once, for the clicked row; if the subclass returns
                    // false, nothing is applied.
                    if (!GetNewValue(e.RowIndex, out res)) return;

                    // Example: rows 2, 5 and 7 selected and row 5 clicked gives GetNewValue(5, out
                    // res) once, then SetNewValue for rows 2, 5 and 7 with that same res.
                    foreach (DataGridViewRow selectedRow in _dataGridView.SelectedRows)
                        SetNewValue(selectedRow.Index, res);
                }
        }

        /// <summary>
        /// Returns false to cancel; valueIndex is the grid row index of the clicked cell.
        /// </summary>
        protected abstract bool GetNewValue(int valueIndex, out int value);
        /// <summary>
        /// Called once per selected row with that row's grid index and the value from GetNewValue.
        /// </summary>
        protected abstract void SetNewValue(int valueIndex, int value);


        void _settingsButton_Click(object sender, EventArgs e)
        {
            // The value is saved first because it may change while the properties dialog is open;
            // any result other than OK puts it back.
            int def = _settingsModel.DefaultValue;
            if (_settingsModel.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                _settingsModel.DefaultValue = def;
                              
        }
        /// <summary>
        /// Turning AutoGenerateColumns off keeps the grid from adding a column for each property of
        /// the bound items when the data source is set on Load, so only these columns appear.
        /// </summary>
        protected void InitDataGridViewColumns(List<DataGridViewColumn> columns)
        {
            // re-initializing the datagridview columns from now on 
            this._dataGridView.Columns.Clear();
            this._dataGridView.AutoGenerateColumns = false;
            foreach (DataGridViewColumn col in columns)
                this._dataGridView.Columns.Add(col);
        }


        /// <summary>
        /// DataPropertyName ties the column to a property of the bound items. A width of 0 or more
        /// fixes the column at that many pixels, while the default -1 makes it share the free space
        /// with other Fill columns; for example width 80 gives a fixed 80-pixel column.
        /// </summary>
        protected DataGridViewColumn CreateDataGridViewColumn(string name, string dataPropertyName, string headerText, DataGridViewCell cellTemplate, int width = -1)
        {
            DataGridViewColumn colSwitch = new DataGridViewColumn(cellTemplate);
            colSwitch.Name = name;
            colSwitch.DataPropertyName = dataPropertyName;                               
            colSwitch.HeaderText = headerText;

            
            if (width >= 0) colSwitch.Width = width;
            else colSwitch.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            colSwitch.SortMode = DataGridViewColumnSortMode.Automatic;
            return colSwitch;
        }


        
    }
}
