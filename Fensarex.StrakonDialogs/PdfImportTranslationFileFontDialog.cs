/*
 * Shows the font entries of a PDF-to-Strakon map in a grid and lets the user pick a Strakon font
 * for each one. The constructor binds the grid to a list of PdfTranslationFileFontView wrappers,
 * one for each FontEntryType that is shown. With ObserveDifference it first loads a default map
 * from the .pdi path and hides entries whose PDF font name that map already contains. Clicking a
 * Strakon font cell opens the font picker and applies the choice to every selected row. OK copies
 * each row's number back into its FontEntryType, so the caller's map is edited in place.
 */
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonUtil;
using System;
using System.Windows.Forms;
using Fensarex.StrakonDialogs.PropertiesDialog;

namespace Fensarex.StrakonDialogs
{
    public partial class PdfImportTranslationFileFontDialog : Dialog
    {
        private SortableBindingList<PdfTranslationFileFontView> _bindingList;
        private PdfStrakonMapType _psMapForAssignment;
        private PdfStrakonMapType _defaultPSMap;
        private string _pdiFilePath;
        private AssignmentsRangeFlag _flag;

        /// <summary>
        /// These indices follow the column order added in InitializeComponent: number, PDF name,
        /// Strakon name.
        /// </summary>
        private int _pdfFontColumn = 1;
        private int _pdfFontNumColumn = 0;
        private int _strakonFontColumn = 2;

        public PdfImportTranslationFileFontDialog(string pdiFilePath, PdfStrakonMapType psMapForAssignment, AssignmentsRangeFlag flag)
        {
            InitializeComponent();

            AddButton(StandardButtons.OK);

            AutoFocusControl = _dataGridView;

            _dataGridView.AutoGenerateColumns = false;
            Text += " - " + System.IO.Path.GetFileName(pdiFilePath);

            _pdiFilePath = pdiFilePath;
            _flag = flag;
            _psMapForAssignment = psMapForAssignment;
            _okButton.Click += new EventHandler(HandleOkButtonClick);
            LayoutMainControl(_mainPanel);
            Initialize();
        }

        public void Initialize()
        {
            // Datagridview
            InitDataGridView();
            _bindingList = new SortableBindingList<PdfTranslationFileFontView>();
            _dataGridView.DataSource = _bindingList;
            FillBindingList();
        }

        private void FillBindingList()
        {
            if (_psMapForAssignment != null && _psMapForAssignment.FontItems != null)
            {
                _bindingList.Clear();

                // Without this flag _defaultPSMap stays null, and every font item is listed.
                if(_flag == AssignmentsRangeFlag.ObserveDifference)
                {
                    _defaultPSMap = PdfStrakonMapType.FromXml(_pdiFilePath);
                }

                // Ids count only the listed rows, starting at 1, so they stay consecutive when
                // entries are skipped.
                int _id = 1;

                foreach (var xmlFont in _psMapForAssignment.FontItems.Items)
                {
                    if(_defaultPSMap == null || _defaultPSMap.FontItems == null || !_defaultPSMap.FontItems.Items.Exists(x => x.PdfFont.Name.Equals(xmlFont.PdfFont.Name)))
                    {
                        // These defaults are written into the caller's model now, before OK, so
                        // they stay even if the dialog is cancelled.
                        if (xmlFont.StrakonFont == null)
                        {
                            xmlFont.StrakonFont = new StrakonFontType();
                        }

                        if (xmlFont.StrakonFont.Number < 1)
                        {
                            xmlFont.StrakonFont.Number = 053;
                        }

                        PdfTranslationFileFontView pdfTranslationFileFontView = new PdfTranslationFileFontView()
                        {
                            DataSource = xmlFont,
                            Id = _id
                        };

                        // This copies fields directly without change events, which works because
                        // the view is not yet in the list.
                        pdfTranslationFileFontView.FromModelToView();

                        _bindingList.Add(pdfTranslationFileFontView);

                        _id++;
                    }
                }

            }
        }

        private void InitDataGridView()
        {
            _dataGridView.Columns[_pdfFontNumColumn].DataPropertyName = "Id";
            _dataGridView.Columns[_pdfFontColumn].DataPropertyName = "PdfFontName";
            _dataGridView.Columns[_strakonFontColumn].DataPropertyName = "AssignedStrakonFontName";
        }

        private void HandleOkButtonClick(object sender, EventArgs e)
        {

            foreach (var item in _bindingList)
            {
                item.FromViewToModel();
            }

            this.DialogResult = DialogResult.OK;
        }

        private void _dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report an index of -1.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            if (e.ColumnIndex == _strakonFontColumn)
            {
                if (!_dataGridView.MultiselectPrep(e.RowIndex)) return;

                // The clicked row's current number seeds the picker, which returns the chosen
                // number through ref.
                int number = _bindingList[e.RowIndex].AssignedStrakonFontNumber;

                if (!Exports.ShowFontSelectionDialog(ref number)) return;

                foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                {
                    // Each grid row index is used directly as an index into _bindingList. Only
                    // rows whose number changes are set, so unchanged rows raise no notification.
                    if (number != _bindingList[row.Index].AssignedStrakonFontNumber)
                    {
                        _bindingList[row.Index].AssignedStrakonFontNumber = number;
                    }
                }
            }
        }


        /// <summary>
        /// Returns true only when the dialog is closed with OK; the map argument has then been
        /// updated in place.
        /// </summary>
        public static bool ShowDialog(string pdiFilePath, PdfStrakonMapType psMapForAssignment, AssignmentsRangeFlag flag)
        {
            return new PdfImportTranslationFileFontDialog(pdiFilePath, psMapForAssignment, flag).ShowDialog() == DialogResult.OK;
        }

    }
}
