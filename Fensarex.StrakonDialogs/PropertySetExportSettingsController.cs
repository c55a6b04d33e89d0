/*
 * Sets up the shared data-select dialog for choosing which properties of one property set are
 * exported. It shows a read-only name column and an export checkbox column, both bound directly to
 * the model's Items, hides the option buttons and offers a single name filter.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.Imagery;

namespace Fensarex.StrakonDialogs
{
    public class PropertySetExportSettingsController : UniversalDataSelectController
    {
        private PropertySetExportSettingsModel _model;

        public PropertySetExportSettingsController(PropertySetExportSettingsModel model, String propSetName)
        {
            _model = model;

            // The title reads as the localized label, a dash, then the set name.
            Title.Text = PropertySetsExportFilterStrings.PropertySet + " – " + propSetName;
        }

        protected override void SetOptionButtons()
        {
            OptionButtonsPanel.Visible = false;
        }

        /// <summary>
        /// Columns are built by hand and bound by DataPropertyName to PropertyView, so ticking a
        /// checkbox sets IsIncluded on the same view object the model later reads.
        /// </summary>
        public override void InitializeDataGridView()
        {
            DataGridView.AutoGenerateColumns = false;
            DataGridView.Columns.Clear();
            var colPropDisplayName = new DataGridViewTextBoxColumn()
            {
                Name = "ColDisplayName",
                DataPropertyName = "DisplayName",
                ReadOnly = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                HeaderText = PropertySetsExportFilterStrings.Property
            };
            var colIsIncluded = new DataGridViewCheckBoxColumn()
            {
                Name = "ColIsIncluded",
                DataPropertyName = "IsIncluded",
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                HeaderText = PropertySetsExportFilterStrings.Export
            };

            DataGridView.Columns.Add(colPropDisplayName);
            DataGridView.Columns.Add(colIsIncluded);
            DataGridView.AllowUserToAddRows = false;
            DataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DataGridView.DataSource = _model.Items;
        }

        public override void SetFilters()
        {
            DataGridViewFilter.SetDataGridViewAndRows(DataGridView, null);
            var filters = new System.Collections.Generic.List<Fensarex.DialogsBase.Controls.GridFilter>();
            // The only filter works on column 0, which is the display name column added in
            // InitializeDataGridView; changing the column order changes what it filters.
            filters.Add(new Fensarex.DialogsBase.Controls.GridFilter(Strings.Name, Strings.Name, new int[] { 0 }));
            DataGridViewFilter.SetFilters(filters);
            DataGridViewFilter.UpdateMenuItemsCheckedState();
        }
    }
}
