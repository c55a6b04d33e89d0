/*
 * Edits a list of part types in a filterable grid. The static ShowDialog refuses to open when
 * administration is forbidden. Otherwise the constructor copies the given PartTypeList into Part
 * rows, so a cancelled dialog leaves the input unchanged. Load binds the grid, fills the IFC combo
 * column and connects the filter. Cell events keep the part-type text from being blank, move
 * new-row input to the type column, and open color or file pickers. On OK, GetPartTypeList
 * rebuilds PartTypeList.Items from every row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using Fensarex.Editor;
using Fensarex.StrakonDialogs.PropertiesDialog;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DrawingData;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using PartType = Fensarex.StrakonInterfaces.DrawingData.PartType;

namespace Fensarex.StrakonDialogs
{
    public partial class PartTypeAdministrationDialog : DialogsBase.Dialog
    {
        #region prepared usage with inheritance visible in Views in c# forms designer (.cs[Design])
        private DialogsBase.SortableBindingList<Part> _partTypeList;
        #endregion

        /// <summary>
        /// These indices must match the column order given to AddRange in InitializeComponent:
        /// type, description, template, color. The IFC column is found through its Index property
        /// instead.
        /// </summary>
        private const int PartTypeColumnIndex = 0;
        private const int DescriptionColumnIndex = 1;
        private const int PropertyTemplateColumnIndex = 2;
        private const int Color3DColumnIndex = 3;

        public PartTypeAdministrationDialog(PartTypeList data)
        {
            InitializeComponent();
            LayoutMainControl(_mainPanel);
            _dataGridView.AutoGenerateColumns = false;
            AutoFocusControl = _dataGridViewFilter.TextBox;
            // Working on copies means nothing reaches data unless GetPartTypeList runs after OK.
            _partTypeList = GetBindingList(data);
            _okButton.Click += HandleOkButtonClick;
            _dataGridView.CellValidating += _dataGridView_CellValidating;
            _dataGridView.DefaultValuesNeeded += this._dataGridView_DefaultValuesNeeded;
            _dataGridView.CellEnter += _dataGridView_CellEnter;
            // The suffix is an uppercased, bracketed marker for standalone projects and empty
            // otherwise.
            UpdateTitleByPathAlias("material.sys", "teileart.sys",
                Strakon.IsStandaloneProject() ? string.Format(" [{0}]", Strings.SelfSufficient.ToUpper()) : string.Empty);
        }

        private void _dataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Entering any other cell of the new row sends the cursor to the type column, so the
            // type is entered first.
            if (_dataGridView.Rows[e.RowIndex].IsNewRow && e.ColumnIndex != PartTypeColumnIndex)
            {
                // WinForms refuses to change CurrentCell from inside CellEnter because the call
                // would be reentrant, so the change is queued to run after the event.
                _dataGridView.BeginInvoke(new Action<int, int>(SetAsCurrent), PartTypeColumnIndex, e.RowIndex);
            }
        }

        private void _dataGridView_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
        }

        private void _dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The new-row placeholder is skipped, so leaving it empty raises no message.
            if (e.ColumnIndex == PartTypeColumnIndex && !_dataGridView.Rows[e.RowIndex].IsNewRow)
            {
                ValidatePartTypeType(e.RowIndex, (string)e.FormattedValue, e);
            }
        }

        private void ValidatePartTypeType(int rowIndex, string formattedValue, System.ComponentModel.CancelEventArgs e)
        {
            // Only text with at least one non-blank character passes; "" and "  " are both
            // rejected.
            if (!String.IsNullOrEmpty(formattedValue) && !String.IsNullOrWhiteSpace(formattedValue))
            {
                return;
            }
            string message = Strings.EmptyTypeOfPartTypeNotAllowed;
            Fensarex.DialogsBase.NotifyDialog.ShowMessage(Strings.Message, message, DialogsBase.NotifyButtonSet.Ok);
            // Cancelling keeps focus in the invalid cell; the edit is then reopened there.
            e.Cancel = true;
            CellReadyToInput(rowIndex, PartTypeColumnIndex, null);
        }

        private void CellReadyToInput(int rowIndex, int cellIndex, Object value)
        {
            _dataGridView.CurrentCell = _dataGridView.Rows[rowIndex].Cells[cellIndex];
            _dataGridView.CurrentCell.Selected = true;
            _dataGridView.BeginEdit(true);
            // A null value reopens the editor with the cell's current text.
            if (value != null)
            {
                _dataGridView.CurrentCell.Value = value;
            }
        }

        private void SetAsCurrent(int columnIndex, int rowIndex)
        {
            _dataGridView.CurrentCell = _dataGridView[columnIndex, rowIndex];
        }

        /// <summary>
        /// Filters cover only the type and description columns. The localized header text serves as
        /// both the filter's name and its label.
        /// </summary>
        private void DefineFilters()
        {
            var filters = new List<DialogsBase.Controls.GridFilter>();

            var gridIndex = _dataGridView.Columns[PartTypeColumnIndex].HeaderText;
            filters.Add(new DialogsBase.Controls.GridFilter(gridIndex, gridIndex, PartTypeColumnIndex));

            gridIndex = _dataGridView.Columns[DescriptionColumnIndex].HeaderText;
            filters.Add(new DialogsBase.Controls.GridFilter(gridIndex, gridIndex, DescriptionColumnIndex));

            _dataGridViewFilter.SetFilters(filters);
            _dataGridViewFilter.UpdateMenuItemsCheckedState();
        }

        protected override void LoadSettings(Util.Settings settings)
        {
            base.LoadSettings(settings);
            // The base settings load first; the filter state is stored under the key "GridFilter".
            DialogsBase.ControlSettings.LoadGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);
        }

        protected override void SaveSettings(Util.Settings settings)
        {
            DialogsBase.ControlSettings.SaveGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);
            base.SaveSettings(settings);
        }

        private void PartTypeAdministrationDialog_Load(object sender, EventArgs e)
        {
            // Set the DataSource to the sorted and filtered list.
            _dataGridView.DataSource = _partTypeList;

            (_dataGridView.Columns[_ifcClassesColumn.Index] as DataGridViewComboBoxColumn).DataSource =
                IfcPartTypeMappingModel.IfcBeSubClasses().Values.ToList().GetRange(1, IfcPartTypeMappingModel.IfcBeSubClasses().Count - 1);

            // These enable adding, deleting and editing rows through the grid.
            _partTypeList.AllowNew = true;
            _partTypeList.AllowRemove = true;
            _partTypeList.AllowEdit = true;

            _dataGridViewFilter.SetDataGridViewAndRows(_dataGridView, null);
            DefineFilters();
        }

        void _dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Ignore clicks outside the cells.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            // Any mouse button opens the color picker, and the returned value is stored back.
            if (e.ColumnIndex == Color3DColumnIndex)
            {
                int color = _partTypeList[e.RowIndex].Color;
                Exports.ShowColorDialog(ref color);
                _partTypeList[e.RowIndex].Color = color;
                return;
            }
            else if (e.ColumnIndex == PropertyTemplateColumnIndex && e.Button == MouseButtons.Left)
            {
                string path;
                // The file dialog starts in the "annotation" system folder.
                Strakon.GetSystemPath(true, "annotation", "", out path);
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.InitialDirectory = path;
                dlg.Multiselect = false;
                dlg.Filter = Fensarex.StrakonDialogs.PropertiesDefinitionStrings.Filter + "(*.spt) | *.spt";
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // SafeFileName drops the folder, so C:\x\wall.spt is stored as "wall.spt".
                _partTypeList[e.RowIndex].PropertyTemplate = dlg.SafeFileName;
            }
            else if (e.ColumnIndex == PropertyTemplateColumnIndex && e.Button == MouseButtons.Right)
            {
                // The context menu only appears when there is a template to clear.
                if (string.IsNullOrEmpty(_partTypeList[e.RowIndex].PropertyTemplate))
                {
                    return;
                }
                Rectangle r = _dataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                // The clicked cell is kept in Tag so the menu handler knows which row to change.
                _contextMenu.Tag = _dataGridView[e.ColumnIndex, e.RowIndex];
                // e.X and e.Y are relative to the cell, so the cell's offset turns them into grid
                // coordinates.
                _contextMenu.Show(_dataGridView, r.X + e.X, r.Y + e.Y);
            }
        }

        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        static private DialogsBase.SortableBindingList<Part> GetBindingList(PartTypeList data)
        {
            var bindingList = new DialogsBase.SortableBindingList<Part>();
            foreach (var p in data.Items)
            {
                // The stored integer is cast straight to the enum with no range check.
                bindingList.Add(new Part(p.Id, p.Type, p.Description, p.PropertyTemplate, p.Color, (IfcBuildingElementSubClass)p.IfcExportClass));
            }
            return bindingList;
        }

        public void GetPartTypeList(PartTypeList data)
        {
            List<PartType> items = new List<PartType>();
            // Removing the filter first makes rows hidden by it part of the loop; otherwise they
            // would disappear when Items is replaced.
            _partTypeList.RemoveFilter();
            foreach (Part p in _partTypeList)
            {
                PartType pt = new PartType();
                pt.Id = p.GetId();
                pt.Type = p.Type;
                pt.Description = p.Description;
                pt.PropertyTemplate = p.PropertyTemplate;
                pt.Color = p.Color;
                pt.IfcExportClass = p.IfcExportClassAsInt;
                items.Add(pt);
            }
            // Items is replaced as a whole: deleted rows vanish and new rows arrive with id -1.
            data.Items = items;
        }

        static public bool ShowDialog(PartTypeList data)
        {
            // Returns false without building or showing the dialog.
            if (StrakonPackages.IsAdministrationForbidden())
                return false;
            PartTypeAdministrationDialog dlg = new PartTypeAdministrationDialog(data);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                dlg.GetPartTypeList(data);
                return true;
            }
            else
                return false;
        }

        private void _contextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == _contextMenuItemDeleteEntry && _contextMenu.Tag != null && _contextMenu.Tag is DataGridViewCell)
            {
                // The row index comes from the cell saved in Tag. The cell is then repainted and
                // the Tag cleared so a stale cell cannot be reused.
                _partTypeList[(_contextMenu.Tag as DataGridViewCell).RowIndex].PropertyTemplate = String.Empty;
                _dataGridView.InvalidateCell(_contextMenu.Tag as DataGridViewCell);
                _contextMenu.Tag = null;
            }
        }
    }
}
