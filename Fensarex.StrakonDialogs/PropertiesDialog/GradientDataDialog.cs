/*
 * Shows a caller's gradient elements in a two-column grid (Station and StationAtParabolaEnd) and
 * returns the edited rows. The rows are bound from a copy of the list, so rows added or deleted in
 * the grid leave the caller's list alone until OK. ShowGradientDataDialog builds the dialog and
 * shows it. On OK it commits any open cell edit and then replaces the caller's list contents with
 * the bound rows; on any other result the list is untouched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.Editor.Roadway;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// Lists the gradient elements of a roadway, one row per element with its stations. With Edit
    /// the cells can be changed, with Input rows can be added and deleted; OK hands the rows back.
    /// </summary>
    public class GradientDataDialog : Dialog
    {
        /// <summary>
        /// Read only when a dialog is built, so a change affects later dialogs only; 3 gives the
        /// format "F3", showing 12.5 as 12.500.
        /// </summary>
        public static ushort DecimalPlaces = 3;

        private readonly BindingList<GradientElement> _items;
        private Panel _mainPanel;
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;

        private GradientDataDialog(List<GradientElement> items, DialogOptions options)
        {
            _items = new BindingList<GradientElement>(new List<GradientElement>(items));
            // The Input flag alone decides whether rows can be added and removed; the grid's own
            // add and delete flags follow these values.
            _items.AllowNew = (options & DialogOptions.Input) != 0;
            _items.AllowRemove = (options & DialogOptions.Input) != 0;

            _mainPanel = new Panel { Size = new System.Drawing.Size(480, 320) };
            _dataGridView = new Fensarex.DialogsBase.Controls.DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false };
            _dataGridView.AllowUserToAddRows = _items.AllowNew;
            _dataGridView.AllowUserToDeleteRows = _items.AllowRemove;
            // Input also makes the cells editable when Edit is absent, because new rows must be
            // filled in.
            _dataGridView.ReadOnly = (options & DialogOptions.Edit) == 0 && !_items.AllowNew;
            string format = "F" + DecimalPlaces;
            _dataGridView.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Station", HeaderText = "Station", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, DefaultCellStyle = { Format = format } });
            _dataGridView.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "StationAtParabolaEnd", HeaderText = "StationAtParabolaEnd", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, DefaultCellStyle = { Format = format } });
            _mainPanel.Controls.Add(_dataGridView);
            Controls.Add(_mainPanel);
            ButtonSet = StandardButtonSets.Ok_Cancel;
            Name = "GradientDataDialog";
            Text = PropertiesDialog.Roadway3DStrings.InputGradient;
            LayoutMainControl(_mainPanel);
            AutoFocusControl = _dataGridView;
            _dataGridView.DataSource = _items;
        }

        /// <summary>
        /// Returns true on OK; only then does items receive the rows of the dialog.
        /// </summary>
        public static bool ShowGradientDataDialog(List<GradientElement> items, DialogOptions options)
        {
            using (GradientDataDialog dialog = new GradientDataDialog(items, options))
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return false;
                // Commits a cell still being edited, so its value is in _items before the copy.
                dialog._dataGridView.EndEdit();
                // Clears and refills the list in place, so the caller's reference to it stays
                // valid.
                items.Clear();
                items.AddRange(dialog._items);
                return true;
            }
        }
    }
}
