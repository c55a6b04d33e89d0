/*
 * Lists the pens of a PdfStrakonMapType as grid rows so that each PDF pen can be given a Strakon
 * pen number. Each PenEntryType is wrapped in a PdfTranslationFilePenView, which copies its values
 * in with FromModelToView and writes the chosen number back with FromViewToModel. Clicking a
 * Strakon column opens the Strakon pen picker and applies the picked number to every selected row.
 * OK copies all rows back into the caller's map objects, so the map passed in is changed in place
 * rather than returned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Fensarex.DialogsBase;
using Fensarex.StrakonDialogs.PropertiesDialog;

namespace Fensarex.StrakonDialogs
{
    public class PdfImportTranslationFilePenDialog : DialogsBase.Dialog
    {
        private SortableBindingList<PdfTranslationFilePenView> _bindingList;
        private PdfStrakonMapType _psMapForAssignment;
        private PdfStrakonMapType _defaultPSMap;
        private string _pdiFilePath;
        private AssignmentsRangeFlag _flag;
        /// <summary>
        /// These five indices must follow the order of Columns.AddRange in InitializeComponent,
        /// since InitDataGridView and the click handler address columns by index.
        /// </summary>
        private int _pdfPenNumColumn = 0;
        private IContainer components;
        private Panel _mainPanel;
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        private DataGridViewTextBoxColumn _pdfPenNumber;
        private ImageColumnEmptyDefault _pdfPenColor;
        private DataGridViewTextBoxColumn _pdfPenWidth;
        private ImageColumnEmptyDefault _strakonPenColor;
        private DataGridViewTextBoxColumn _strakonPenWidthNumber;
        private int _pdfPenColorColumn = 1;
        private int _pdfPenWidthColumn = 2;
        private int _strakonPenColorColumn = 3;
        private int _strakonPenWidthColumn = 4;

        public PdfImportTranslationFilePenDialog(string pdiFilePath, ref PdfStrakonMapType psMap, AssignmentsRangeFlag flag)
        {
			InitializeComponent();

            AddButton(Dialog.StandardButtons.OK);
            AutoFocusControl = _dataGridView;
            _dataGridView.AutoGenerateColumns = false;

            Text += " - " + Path.GetFileName(pdiFilePath);

            _pdiFilePath = pdiFilePath;
            _psMapForAssignment = psMap;
            _flag = flag;

            _okButton.Click += HandleOkButtonClick;
            LayoutMainControl(_mainPanel);
            // Must run after the fields above are set, because FillBindingList reads the map, the
            // file path and the flag.
            Initialize();
		}

        public void Initialize()
        {
            InitDataGridView();
            _bindingList = new SortableBindingList<PdfTranslationFilePenView>();
            _dataGridView.DataSource = _bindingList;
            FillBindingList();
        }

        /// <summary>
        /// Does nothing when the map or its PenItems is null, so the grid then stays empty.
        /// </summary>
        private void FillBindingList()
        {
            if(_psMapForAssignment != null && _psMapForAssignment.PenItems != null)
            {
                _bindingList.Clear();
                
                // Only ObserveDifference loads the comparison map from the file; for any other
                // flag _defaultPSMap stays null and every entry is listed.
                if(_flag == AssignmentsRangeFlag.ObserveDifference)
                {
                    _defaultPSMap = PdfStrakonMapType.FromXml(_pdiFilePath);
                }

                int id = 1;
                foreach (PenEntryType xmlPen in _psMapForAssignment.PenItems.Items)
                {
                    // An entry is skipped when the file's map already has an entry with an equal
                    // PdfPen. Example: the map holds pens A, B and C and the file holds B, so only
                    // A and C are shown, with Ids 1 and 2.
                    if (_defaultPSMap == null || _defaultPSMap.PenItems == null || _defaultPSMap.PenItems.Items.Exists(x => x.PdfPen.Equals(xmlPen.PdfPen)) == false)
                    {
                        // These two repairs write straight into the caller's map before OK is
                        // pressed. A missing StrakonPen is created, and a Number of 0 or below
                        // becomes 1.
                        if(xmlPen.StrakonPen == null)
                        {
                            xmlPen.StrakonPen = new StrakonPenType();
                        }
                        if(xmlPen.StrakonPen.Number < 1)
                        {
                            xmlPen.StrakonPen.Number = 1;
                        }
                        PdfTranslationFilePenView view = new PdfTranslationFilePenView
                        {
                            DataSource = xmlPen,
                            Id = id
                        };
                        view.FromModelToView();
                        _bindingList.Add(view);
                        // Counts only the rows that are shown, so Ids stay consecutive from 1 even
                        // when entries are skipped.
                        id++;
                    }
                }
            }
        }

        /// <summary>
        /// Binds each column to a view property by name. AssignedStrakonPenNumber itself is not
        /// bound; the two Strakon columns show values derived from it.
        /// </summary>
        private void InitDataGridView()
        {
            _dataGridView.Columns[_pdfPenNumColumn].DataPropertyName  = "Id";
            _dataGridView.Columns[_pdfPenColorColumn].DataPropertyName = "PdfPenColorImage";
            _dataGridView.Columns[_pdfPenWidthColumn].DataPropertyName = "PdfPenWidth";
            _dataGridView.Columns[_strakonPenColorColumn].DataPropertyName = "StrakonPenColorImage";
            _dataGridView.Columns[_strakonPenWidthColumn].DataPropertyName = "StrakonPenWidth";
        }

        /// <summary>
        /// FromViewToModel relies on StrakonPen being non-null, which FillBindingList guarantees
        /// for every listed entry.
        /// </summary>
        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            foreach (PdfTranslationFilePenView viewModel in _bindingList)
            {
                viewModel.FromViewToModel();
            }
            DialogResult = DialogResult.OK;
        }

        private void _dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report index -1, so clicks on them are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            if (e.ColumnIndex == _strakonPenColorColumn || e.ColumnIndex == _strakonPenWidthColumn)
            {
                if (_dataGridView.MultiselectPrep(e.RowIndex) == false)
                {
                    return;
                }

                // The picker opens with the clicked row's number; if it is cancelled, nothing
                // changes.
                int penNumber = _bindingList[e.RowIndex].AssignedStrakonPenNumber;
                bool okPressed = Strakon.ShowPenDialog(ref penNumber);
                if(okPressed == false)
                {
                    return;
                }

                foreach(DataGridViewRow row in _dataGridView.SelectedRows)
                {
                    // Only rows whose number differs are set, because each set raises change
                    // notifications that redraw two cells.
                    if(penNumber != _bindingList[row.Index].AssignedStrakonPenNumber)
                    {
                        // The grid row index is used directly as the position in _bindingList.
                        _bindingList[row.Index].AssignedStrakonPenNumber = penNumber;
                    }
                }
            }
		}

		// static "constructor" for calling the dialog
		public static bool ShowDialog(string pdiFilePath, PdfStrakonMapType psMapForAssignment, AssignmentsRangeFlag flag)
		{
			// The result is true only for OK; the chosen numbers are then already stored in
			// psMapForAssignment's entries.
			PdfImportTranslationFilePenDialog dialog = new PdfImportTranslationFilePenDialog(pdiFilePath, ref psMapForAssignment, flag);
			// get result
			return (dialog.ShowDialog() == DialogResult.OK);
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PdfImportTranslationFilePenDialog));
            _mainPanel = new Panel();
            _dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            _pdfPenNumber = new DataGridViewTextBoxColumn();
            _pdfPenColor = new ImageColumnEmptyDefault();
            _pdfPenWidth = new DataGridViewTextBoxColumn();
            _strakonPenColor = new ImageColumnEmptyDefault();
            _strakonPenWidthNumber = new DataGridViewTextBoxColumn();
            _mainPanel.SuspendLayout();
            ((ISupportInitialize)_dataGridView).BeginInit();
            SuspendLayout();
            //
            // _mainPanel
            //
            resources.ApplyResources(_mainPanel, "_mainPanel");
            _mainPanel.Controls.Add(_dataGridView);
            _mainPanel.Name = "_mainPanel";
            //
            // _dataGridView
            //
            _dataGridView.AllowAddRow = true;
            _dataGridView.AllowPaste = true;
            _dataGridView.AllowPrint = true;
            _dataGridView.AllowUserToAddRows = false;
            _dataGridView.AllowUserToDeleteRows = false;
            resources.ApplyResources(_dataGridView, "_dataGridView");
            _dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _dataGridView.BackgroundColor = SystemColors.Window;
            _dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
            _dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            _dataGridView.Columns.AddRange(new DataGridViewColumn[] {
                _pdfPenNumber,
                _pdfPenColor,
                _pdfPenWidth,
                _strakonPenColor,
                _strakonPenWidthNumber});
            _dataGridView.Name = "_dataGridView";
            _dataGridView.QuestionOnDeleteRows = false;
            _dataGridView.CellClick += _dataGridView_CellClick;
            //
            // _pdfPenNumber
            //
            resources.ApplyResources(_pdfPenNumber, "_pdfPenNumber");
            _pdfPenNumber.Name = "_pdfPenNumber";
            _pdfPenNumber.ReadOnly = true;
            //
            // _pdfPenColor
            //
            resources.ApplyResources(_pdfPenColor, "_pdfPenColor");
            _pdfPenColor.Name = "_pdfPenColor";
            _pdfPenColor.ReadOnly = true;
            _pdfPenColor.Resizable = DataGridViewTriState.True;
            //
            // _pdfPenWidth
            //
            resources.ApplyResources(_pdfPenWidth, "_pdfPenWidth");
            _pdfPenWidth.Name = "_pdfPenWidth";
            _pdfPenWidth.ReadOnly = true;
            //
            // _strakonPenColor
            //
            resources.ApplyResources(_strakonPenColor, "_strakonPenColor");
            _strakonPenColor.Name = "_strakonPenColor";
            //
            // _strakonPenWidthNumber
            //
            _strakonPenWidthNumber.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            _strakonPenWidthNumber.HeaderText = TableSelect.MeshReferencePointsStrings.lutv;
            _strakonPenWidthNumber.Name = "_strakonPenWidthNumber";
            //
            // PdfImportTranslationFilePenDialog
            //
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_mainPanel);
            DoActivation = false;
            Name = "PdfImportTranslationFilePenDialog";
            Controls.SetChildIndex(_mainPanel, 0);
            _mainPanel.ResumeLayout(false);
            ((ISupportInitialize)_dataGridView).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
	}

    /// <summary>
    /// Plain RGB holder; the values later go to Color.FromArgb, which accepts only 0 to 255 for
    /// each channel.
    /// </summary>
    public class PdfPenColor
    {
        private int _r;
        private int _g;
        private int _b;

        public int R
        {
            get
            {
                return _r;
            }
            set
            {
                _r = value;
            }
        }

        public int G
        {
            get
            {
                return _g;
            }
            set
            {
                _g = value;
            }
        }

        public int B
        {
            get
            {
                return _b;
            }
            set
            {
                _b = value;
            }
        }
    }

    /// <summary>
    /// Row model for one PenEntryType. Only the Strakon pen number can change, and the grid columns
    /// read the derived image and text properties.
    /// </summary>
    public class PdfTranslationFilePenView : INotifyPropertyChanged
    {
        private int _id;
        private PdfPenColor _pdfPenColor;
        private float _pdfPenWidth;
        private int _assignedStrakonPenNumber;

        /// <summary>
        /// Only to be able to persist values in the dialog
        /// </summary>
        public PenEntryType DataSource { get; set; }

		/// <summary>
		/// Strakon-Penzuordnung (aus Penauswahl-Dialog)
		/// </summary>
		[Browsable(false)]
        public int AssignedStrakonPenNumber
        {
            get
            {
                return _assignedStrakonPenNumber;
            }
            set
            {
                // Notifies the two derived properties rather than this one, because the grid binds
                // only those and both are recomputed from the number.
                _assignedStrakonPenNumber = value;
                OnPropertyChanged("StrakonPenColorImage");
                OnPropertyChanged("StrakonPenWidth");
            }
        }

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                OnPropertyChanged("Id");
            }
        }

        /// <summary>
        /// Draws a new 15 x 15 bitmap on every read. FromModelToView must have run first, because
        /// only it sets _pdfPenColor.
        /// </summary>
        public Image PdfPenColorImage
        {
            get
            {
                Bitmap img = new Bitmap(15, 15);
                Graphics g = Graphics.FromImage(img);
                Brush brush = new SolidBrush(Color.FromArgb(_pdfPenColor.R, _pdfPenColor.G, _pdfPenColor.B));
                g.FillRectangle(brush, 0, 0, 15, 15);
                return img;
            }
        }

        public float PdfPenWidth
        {
            get
            {
                return _pdfPenWidth;
            }
        }

        public Image StrakonPenColorImage
        {
            get
            {
                // Int value for color 
                int r;
                int g;
                int b;
                // Looks up the pen's RGB in Strakon; when the lookup fails, the cell is drawn
                // transparent.
                bool result = Strakon.GetColorOfPen(_assignedStrakonPenNumber, out r, out g, out b);
                
                Bitmap img = new Bitmap(15, 15);
                Graphics gfx = Graphics.FromImage(img);
                Brush brush = result == true ? new SolidBrush(Color.FromArgb(r,g,b)) : Brushes.Transparent;
                gfx.FillRectangle(brush, 0, 0, 15, 15);
                return img;
            }
        }

        /// <summary>
        /// Shows the line weight to two decimals followed by the pen number, for example 0.35 for
        /// pen 7 gives "0.35 (7)", using the current culture's separator; it is empty when the
        /// lookup fails.
        /// </summary>
        public string StrakonPenWidth
        {
            get
            {
                double lineWeight;
                bool gOTResult = Strakon.GetLineWeightOfPen(_assignedStrakonPenNumber, out lineWeight);
                if (gOTResult)
                {
                    return string.Format("{0:F2} ({1})", lineWeight, _assignedStrakonPenNumber);
                }
                return "";
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged == null)
            {
                return;
            }
            PropertyChangedEventArgs args = new PropertyChangedEventArgs(propertyName);
            PropertyChanged(this, args);
        }

        /// <summary>
        /// Writes back only the pen number; the PDF colour and width are display-only.
        /// </summary>
        public void FromViewToModel()
        {
            if (DataSource == null)
            {
                return;
            }
            DataSource.StrakonPen.Number = _assignedStrakonPenNumber;
        }

        /// <summary>
        /// Needs DataSource.PdfPen, its PdfColor and StrakonPen to be non-null. It raises no
        /// notifications, so it is called before the view is added to the list.
        /// </summary>
        public void FromModelToView()
        {
            if (DataSource == null)
            {
                return;
            }
            _pdfPenWidth = DataSource.PdfPen.PenWidth;
            _pdfPenColor = new PdfPenColor()
            {
                R = DataSource.PdfPen.PdfColor.R,
                G = DataSource.PdfPen.PdfColor.G,
                B = DataSource.PdfPen.PdfColor.B,
            };
            _assignedStrakonPenNumber = DataSource.StrakonPen.Number;
        }
    }
}
