/*
 * Shows one grid row per line entry of a PDF-to-Strakon map and lets the user give each row a
 * Strakon line type, writing the choices back into the map on OK. The constructor builds the
 * controls, wires the OK button and lays out the panel, then Initialize binds the columns and
 * fills the list. Each row is a PdfTranslationFileLineView around one LineEntryType:
 * FromModelToView copies the pattern and number in, and FromViewToModel writes only the number
 * back. With ObserveDifference, entries whose PdfLine also appears in the map reloaded from the
 * .pdi file are left out of the grid.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonUtil;

namespace Fensarex.StrakonDialogs 
{

	/// <summary>
	/// Beinhaltet die von PdfTranslationFileLineView realisierte IView, fuer
	/// die Anzeige alle Zeilen einer pdi Datei. (narrowing auf LineEntriesType)
	/// </summary>
	public class PdfImportTranslationFileLineDialog : Dialog 
	{
	#region Attributes

		/// <summary>
		/// Data source of the grid and the list the OK handler walks; cell click handlers index it
		/// by grid row index.
		/// </summary>
		SortableBindingList<PdfTranslationFileLineView> _bindingList;
		PdfStrakonMapType		_psMapForAssignment;
		PdfStrakonMapType		_defaultPSMap;
		string					_pdiFilePath;
		PropertiesDialog.AssignmentsRangeFlag _flag;

		//columns
		int						_pdfLineNumColumn		= 0;
		/// <summary>
		/// These indices must match the column order given to AddRange in InitializeComponent:
		/// number, PDF pattern, Strakon line.
		/// </summary>
		int						_pdfLinePatternColumn	= 1;
		int						_strakonLineColumn		= 2;
		#endregion
		#region constructor, initialization, and configuration
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel _mainPanel;
		private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
		private System.Windows.Forms.DataGridViewTextBoxColumn _pdfLineNumber;
		private Fensarex.DialogsBase.ImageColumnEmptyDefault _pdfLinePattern;
		private Fensarex.DialogsBase.ImageColumnEmptyDefault _strakonLine;
		
		/// <summary>
		/// Dialogkonstruktor
		/// </summary>
		public PdfImportTranslationFileLineDialog(string pdiFilePath, ref PdfStrakonMapType psMap, PropertiesDialog.AssignmentsRangeFlag flag)
		{
			// Must run first, because every later step touches _dataGridView or _okButton, which
			// are created here.
			InitializeComponent();
			AddButton(Dialog.StandardButtons.Ok); 
			AutoFocusControl		= _dataGridView;
			this._dataGridView.AutoGenerateColumns = false;

			// The base title comes from the resources applied in InitializeComponent; only the
			// file name, not the full path, is appended.
			this.Text				= this.Text + " - " + Path.GetFileName(pdiFilePath);
			_pdiFilePath			= pdiFilePath;
			_psMapForAssignment		= psMap;
			_flag					= flag;

			// eigene Methode , um den Event per Assignment und nicht per InitComponent-Methode zu verdrahten
			this._okButton.Click += new System.EventHandler(HandleOkButtonClick);

			// muss hier aufgerufen werden; weil UI-Designer  ein Control mit allen seinen Daten serialisiert
			// und beim Aufruf des Konstruktors werden die 
			LayoutMainControl(_mainPanel);

			// Runs last, so the grid already exists and is laid out when it is bound and filled.
			Initialize();
		}
		/// <summary>
		/// Initialisiert die von der View verwendeteten Objekte.
		/// </summary>
		public void Initialize()
		{
			// Binding names are set before DataSource is assigned; with AutoGenerateColumns off,
			// only these three columns show data.
			InitDataGridView();
			_bindingList = new SortableBindingList<PdfTranslationFileLineView>();
			_dataGridView.DataSource = _bindingList;
			FillBindingList();
		}
		/// <summary>
		/// Fuellt den verwendeten BindingList mit Values.
		/// </summary>
		private void FillBindingList()
		{
			// With no map or no line entries the grid simply stays empty.
			if (_psMapForAssignment != null && _psMapForAssignment.LineItems != null)
			{
				_bindingList.Clear();

				// The .pdi file is read again from disk on each fill; in other ranges
				// _defaultPSMap stays null and every entry is shown.
				if (_flag == PropertiesDialog.AssignmentsRangeFlag.ObserveDifference) 
				{
					_defaultPSMap = PdfStrakonMapType.FromXml(_pdiFilePath);
				}
				// Numbers only the rows shown, so hidden entries leave no gaps: of entries A, B, C
				// with B hidden, A gets 1 and C gets 2.
				int id = 1;
				foreach (LineEntryType xmlLine in _psMapForAssignment.LineItems.Items)
				{
					bool existsInDefaultMap = false;
					if (_defaultPSMap != null && _defaultPSMap.LineItems != null)
					{
						existsInDefaultMap = _defaultPSMap.LineItems.Items.Exists(x => x.PdfLine.Equals(xmlLine.PdfLine));
					}

					if (existsInDefaultMap == false)
					{
						if (xmlLine.StrakonLine == null) 
						{
							// Fills the entry in the map directly, before OK, so FromModelToView
							// and FromViewToModel can rely on StrakonLine being set.
							xmlLine.StrakonLine = new StrakonLineType();
						}

						// wenn kein Strakonlinetyp zugewiesen wurde dann ordne auf den durchgezogenen Linientyp
						if (xmlLine.StrakonLine.Number < 1)
						{
							// Any number below 1, such as 0 or -3, becomes 1, the solid line type.
							xmlLine.StrakonLine.Number = 1;
						}
						PdfTranslationFileLineView v = new PdfTranslationFileLineView{DataSource = xmlLine, Id = id};
						v.FromModelToView();
						_bindingList.Add(v);
						id ++;
					}
				}
			}		
		}
		/// <summary>
		/// Initialisiert das Mapping der Controls an die Member der View.
		/// </summary>
		private void InitDataGridView()
		{
			this._dataGridView.Columns[_pdfLineNumColumn].DataPropertyName		= "Id";
			this._dataGridView.Columns[_pdfLinePatternColumn].DataPropertyName	= "PdfLineImage";
			this._dataGridView.Columns[_strakonLineColumn].DataPropertyName		= "StrakonLineImage";
		}

		#endregion
		#region Events
		/// <summary>
		/// Die vom DataGridView validierten Daten werden an das ModelObject weiter gereicht.
		/// Anschliessend wird das Dialogresultat auf OK gesetzt.
		/// </summary>
		/// <param name="sender">absender</param>
		/// <param name="e">argumente</param>
		private void HandleOkButtonClick(object sender, System.EventArgs e)
		{
			// die Daten am Model abliefern
			foreach (PdfTranslationFileLineView v in _bindingList)
				v.FromViewToModel();
			// Setting DialogResult closes the modal dialog and makes ShowDialog report OK.
			this.DialogResult = DialogResult.OK;
		}

		private void _dataGridView_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == _strakonLineColumn)
			{
				if (!this._dataGridView.MultiselectPrep(e.RowIndex))
					return;

				// The clicked row's current type is handed to the picker as its starting choice.
				int assignedLineType = _bindingList[e.RowIndex].AssignedStrakonLineNumber;
				int newLineType = 0;
				// newLineType is filled by reference; when the call returns false, no row is
				// changed.
				if (!Exports.ShowLineTypeSelectDialog (assignedLineType, ref newLineType))
				  return;
					
				// The chosen type goes to every selected row, and only rows whose number differs
				// are written.
				foreach(DataGridViewRow row in _dataGridView.SelectedRows) 
				{
					if (newLineType != _bindingList[row.Index].AssignedStrakonLineNumber) 
						_bindingList[row.Index].AssignedStrakonLineNumber = newLineType;
				}
			}
		}
		#endregion
		#region public methods
		/// <summary>
		/// Returns true only when the dialog closed with OK; the edits land in the map object the
		/// caller passed.
		/// </summary>
		public static bool ShowDialog (string pdiFilePath, PdfStrakonMapType psMapForAssignment, PropertiesDialog.AssignmentsRangeFlag flag)
		{
			PdfImportTranslationFileLineDialog d = new PdfImportTranslationFileLineDialog(pdiFilePath, ref psMapForAssignment, flag);
			return d.ShowDialog() == DialogResult.OK;
		}
		#endregion
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Vom Designer generierte Methode - Ändern Sie nicht den Inhalt der Methode mit dem Code-Editor.
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PdfImportTranslationFileLineDialog));
			this._mainPanel = new System.Windows.Forms.Panel();
			this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
			this._pdfLineNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._pdfLinePattern = new Fensarex.DialogsBase.ImageColumnEmptyDefault();
			this._strakonLine = new Fensarex.DialogsBase.ImageColumnEmptyDefault();
			this._mainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// _mainPanel
			// 
			resources.ApplyResources(this._mainPanel, "_mainPanel");
			this._mainPanel.Controls.Add(this._dataGridView);
			this._mainPanel.Name = "_mainPanel";
			// 
			// _dataGridView
			// 
			this._dataGridView.AllowAddRow = true;
			this._dataGridView.AllowPaste = true;
			this._dataGridView.AllowPrint = true;			
			this._dataGridView.AllowUserToAddRows = false;
			this._dataGridView.AllowUserToDeleteRows = false;
			resources.ApplyResources(this._dataGridView, "_dataGridView");
			this._dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.EnterAsVisitNextEditable;
			this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._pdfLineNumber,
            this._pdfLinePattern,
            this._strakonLine});
			this._dataGridView.Name = "_dataGridView";
			this._dataGridView.QuestionOnDeleteRows = false;
			this._dataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellClick);
			// 
			// _pdfLineNumber
			// 
			resources.ApplyResources(this._pdfLineNumber, "_pdfLineNumber");
			this._pdfLineNumber.Name = "_pdfLineNumber";
			this._pdfLineNumber.ReadOnly = true;
			// 
			// _pdfLinePattern
			// 
			resources.ApplyResources(this._pdfLinePattern, "_pdfLinePattern");
			this._pdfLinePattern.Name = "_pdfLinePattern";
			this._pdfLinePattern.ReadOnly = true;
			this._pdfLinePattern.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this._pdfLinePattern.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// _strakonLine
			// 
			resources.ApplyResources(this._strakonLine, "_strakonLine");
			this._strakonLine.Name = "_strakonLine";
			// 
			// PdfImportTranslationFileLineDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;			
			this.Controls.Add(this._mainPanel);
			this.DoActivation = false;
			this.Name = "PdfImportTranslationFileLineDialog";
			this.Controls.SetChildIndex(this._mainPanel, 0);
			this._mainPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

	}

	/// <summary>
	/// View auf  dei Zeile einer Pdf-Exporttabelle fuer die Anzeige von Linien-Eintraegen (LineEntryType)
	/// </summary>
	public class PdfTranslationFileLineView : INotifyPropertyChanged
	{
		/// <summary>
		/// Backing field shared by AssignedStrakonPenLine and AssignedStrakonLineNumber; a write
		/// through either one changes both.
		/// </summary>
		int _assignedStrakonLineNumber;

		public LineEntryType DataSource { get; set; } 
		
		[Browsable(false)]
		public int AssignedStrakonPenLine
		{
			set 
			{ 
				_assignedStrakonLineNumber = value; 
				// Raises the change for StrakonLineImage, so the grid redraws the image cell.
				OnPropertyChanged("StrakonLineImage");
			}
			get { return _assignedStrakonLineNumber; }
		}

		#region constructor
		int _id;
		public int Id
		{
			set { _id = value; OnPropertyChanged("Id"); }
			get { return _id; }
		}

		List<float> _pdfLinePattern;
		/// <summary>
		/// Builds a new bitmap on each read, drawn in black with a width of 1.
		/// </summary>
		public Image PdfLineImage
		{
			get 
			{
				Pen pen = new Pen(Color.Black, 1);
				if (_pdfLinePattern.Count == 0)
				{
					Image im = new Bitmap(100,10);
					Graphics.FromImage(im).DrawLine(pen,0,5,100,5);
					return im;
				}
				else
				{
					// l is the length of one period of the pattern, the sum of all its values.
					float l = 0;
					foreach( float f in _pdfLinePattern )
						l += f;

					if (_pdfLinePattern.Count == 1)
					{
						// A single value becomes an equal dash and gap, and the list keeps the
						// added value: [3] turns into [3, 3] with l = 6.
						_pdfLinePattern.Add(_pdfLinePattern[0]);
						l *= 2;
					}

					// Wide enough for five periods at one pixel per unit plus one: [4, 2] gives l
					// = 6 and a width of 31.
					Bitmap bitmap = new Bitmap((int)(5 * l + 1), 10);
					Graphics g = Graphics.FromImage(bitmap);
					int y1 = 5;
					int y2 = 5;

					for (int j = 0; j < 5; j ++) 
					{
						// Each of the five repetitions is shifted right by j periods.
						float accu = 0 + (j * l);
						float sum = _pdfLinePattern[0] + (j * l);
						for (int i = 0; i < _pdfLinePattern.Count; i ++) 
						{
							if (i != 0) 
							{
								accu = sum;
								sum += _pdfLinePattern[i];
							}
							// Even indices are dashes and odd indices are gaps: for [4, 2] and j =
							// 1, a dash is drawn from 6 to 10 and the gap from 10 to 12 is left
							// blank.
							if (i % 2 == 0)	// nur jede zweite Zahl ergibt die Laenge einer Gruppe mit Zeichnenstift auf
							{
								g.DrawLine (pen, accu, y1, sum, y2);
							}
						}
					}
					
					return bitmap;
				}
			}
		}

		public Image StrakonLineImage
		{
			// The image follows the assigned number, so it changes when either setter writes the
			// shared field.
			get { return StrakonLinetypeImages.GetLinetypeImage(_assignedStrakonLineNumber); }
		}

		[Browsable(false)]
		public int AssignedStrakonLineNumber
		{
			set 
			{ 
				_assignedStrakonLineNumber = value; 
				OnPropertyChanged("StrakonLineName");
			}
			get { return _assignedStrakonLineNumber; }
		}
		#endregion
		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;

		private void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null) 
			{
				PropertyChangedEventArgs e = new PropertyChangedEventArgs(propertyName);
				PropertyChanged(this, e);
			}
		}
		#endregion

		#region methods
		/// <summary>
		/// Daten werden vom View ins Modelobjekt uebertragen.
		/// </summary>
		public void FromViewToModel()
		{
			if (DataSource == null)
				return;
			
			// Only the line type number goes back to the model; the PDF pattern is never written.
			DataSource.StrakonLine.Number = this._assignedStrakonLineNumber;
		}
		/// <summary>
		/// Daten werden vom Modelobjekt zum View uebertragen.
		/// </summary>
		public void FromModelToView()
		{
			if (DataSource == null)
				return;

			// Needs DataSource.StrakonLine to be set, which FillBindingList makes sure of before
			// calling this.
			this._pdfLinePattern			= DataSource.PdfLine.Pattern;
			this._assignedStrakonLineNumber = DataSource.StrakonLine.Number;
		}
		#endregion
	}
}
