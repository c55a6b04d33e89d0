/*
 * Shows a modal dialog that lists a mesh difference table in a read-only grid, with the comparison
 * drawing's path in a disabled text box. ShowDialog fills the grid, stores the table, path and
 * name, and then opens the form. The select button lets the user pick another drawing and reloads
 * the grid from Strakon.GetMeshDifferenceTable when that call succeeds. OK sets the dialog result,
 * which ShowDialog returns as true.
 */
using System;
using System.Windows.Forms;

using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;

using Fensarex.Imagery;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;

namespace Fensarex.StrakonDialogs {
	public partial class MeshDifferenceListDlg : Dialog {
		private Fensarex.DialogsBase.Controls.DataGridView _dataGrid;
		private Fensarex.DialogsBase.Controls.IconButtonSmall _buttonPlanSelect;
		private Fensarex.DialogsBase.Controls.StrakonTextBox _planPathAndName;
		private string _filePath;
		private string _filename;
		private Panel _mainPanel;
		private Fensarex.DialogsBase.Controls.Label _labelDrwName;
		private Table _tableDifferenceListData;

		public MeshDifferenceListDlg() {
			InitializeComponent();
			AddButton(StandardButtons.cmdOk);
			AddButton(StandardButtons.cmdCancel);
			// Overrides the designer's false, so several rows can be selected.
			_dataGrid.MultiSelect = true;

			_buttonPlanSelect.Click += HandlePlanSelectClick;

			_labelDrwName.Text = MeshDifferenceListDlgStrings.ComparisonDrawing;

			// The path can only be changed through the select button.
			_planPathAndName.Enabled = false;
			_okButton.Click += HandleOkButtonClick;
			this.LayoutMainControl(_mainPanel);
		}

		/// <summary>
		///	  Displays dialog after filling the data grid. This function is
		///	  always modal by calling ShowDialog on base.
		/// </summary>
		public bool ShowDialog(Table differenceListData, string drawingPath, string drawingName) {
			// One width percentage per column; the ten values sum to 100.
			double[] colwidthPercent = { 3.0, 10.0, 10.0, 10.0, 6.0, 6.0, 6.0, 22.0, 22.0, 5.0 };
			Fensarex.DialogsBase.Controls.DataGridView.FillDataGridView(_dataGrid, differenceListData, colwidthPercent);
			_tableDifferenceListData = differenceListData;

			_filePath = drawingPath;
			_filename = drawingName;

			_planPathAndName.Text = drawingPath + "\\" + drawingName;

			if(base.ShowDialog() == DialogResult.OK) {
				return true;
			} else {
				return false;
			}
		}

		private void HandlePlanSelectClick(object sender, EventArgs e) {
			// Work on copies so the stored path and name change only when the open-file dialog
			// returns true.
			string path = _filePath;
			string filename = _filename;
			if(Exports.ShowOpenFileDialog(MeshDifferenceListDlgStrings.ComparisonDrawing,
					ref path, ref filename, Fensarex.StrakonDialogs.PropertiesDialog.PublishSettingsStrings.KonFilter,
					1)) {
				_planPathAndName.Text = path + "\\" + filename;
				_filePath = path;
				_filename = filename;
				string fileName = path + "\\" + filename;
				// The fields and text box already show the new drawing here; if loading fails, the
				// grid keeps its previous rows.
				if(Strakon.GetMeshDifferenceTable(fileName, ref _tableDifferenceListData)) {
					double[] colwidthPercent = { 3.0, 10.0, 10.0, 10.0, 6.0, 6.0, 6.0, 22.0, 22.0, 5.0 };
					Fensarex.DialogsBase.Controls.DataGridView.FillDataGridView(_dataGrid, _tableDifferenceListData, colwidthPercent);
					_planPathAndName.Text = _filePath + "\\" + _filename;
				}
			}
		}

		private void HandleOkButtonClick(object sender, EventArgs e) {
			// Setting DialogResult on a modal form closes it, so base.ShowDialog returns OK.
			DialogResult = DialogResult.OK;
		}

		private void _labelDrwName_Click(object sender, EventArgs e) {
		}
	}
}
