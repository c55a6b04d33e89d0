/*
 * A WinForms control for editing the printer color of each pen in a grid bound to a list of pen
 * definitions, and for loading and saving those colors in a ".use" driver file through a native
 * PrinterDriver handle. Initialize must run first: it binds the grid, creates the handle and
 * leaves both save buttons disabled. Opening a file sets the current file name, reads its printer
 * colors and mode into the list, and enables saving. The bulk buttons rewrite PrinterColor on
 * every entry and set the mode, and saving writes the list and mode back. A printer color of -1
 * means undefined and is drawn as text instead of a color.
 */
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonDialogs.PropertiesDialog;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Fensarex.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using UserControl = Fensarex.DialogsBase.Controls.UserControl;

namespace Fensarex.StrakonDialogs.Controls
{
    public class PrinterPenDefinitionControl : UserControl, IDisposable
    {
        /// <summary>
        /// Used only as the second argument to PrinterDriver.Create in Initialize.
        /// </summary>
        private const int Nplo = 9;//9 penwidths are stored in the printer driver. It is not yet possible to change this
        /// <summary>
        /// Passed to PrinterDriver.Create and used as the number of rows read when a file is
        /// opened, so the bound list must hold at least this many entries or the indexing in the
        /// open handler throws.
        /// </summary>
        private const int MAXPENNUMBER = 999;

        /// <summary>
        /// Set by Initialize and shared by the grid, the bulk buttons, loading and saving, which
        /// all index it by row position.
        /// </summary>
        BindingList<PenDefinitionData>? _penDefinitionDataList;
        /// <summary>
        /// Folder that is combined with the file name plus ".use" for every open and save.
        /// </summary>
        string _driverPath;
        /// <summary>
        /// Driver file name without folder or extension; null until a file is opened, and while
        /// null, clicks on the printer color column do nothing and EditingFile returns an empty
        /// string.
        /// </summary>
        string? _editingFile;
        /// <summary>
        /// Native handle from PrinterDriver.Create; zero means no handle exists.
        /// </summary>
        IntPtr _printerDriverHandle;
        /// <summary>
        /// Written to the file as 0, 1 or 2 on save and restored from the loaded value on open.
        /// </summary>
        PrinterColorMode _printerColorMode;
        IContainer components;
        Panel _mainPanel;
        Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        DataGridViewTextBoxColumn _penNrColumn;
        ImageColumnEmptyDefault _printerColorColumn;
        DataGridViewTextBoxColumn _penWidthColumn;
        ImageColumnEmptyDefault _penScreenColorColumn;
        IconButtonLarge _driverOpenButton;
        IconButtonLarge _driverSaveButton;
        IconButtonLarge _driverSaveAsButton;
        IconButtonLarge _deletePrinterColorsButton;
        IconButtonLarge _printerColorsBlackButton;
        IconButtonLarge _printerColorsAsScreenColorsButton;
        IconButtonLarge _printerFixedColorsButton;
        ImageColumnEmptyDefault imageColumnEmptyDefault1;
        ImageColumnEmptyDefault imageColumnEmptyDefault2;

        /// <summary>
        /// Runs only when called through an IDisposable reference; zeroing the handle after Destroy
        /// makes a second call do nothing.
        /// </summary>
        void IDisposable.Dispose()
        {
            if(_printerDriverHandle != IntPtr.Zero)
            {
                PrinterDriver.Destroy(_printerDriverHandle);
                _printerDriverHandle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Caption text made of the localized driver file label and the current name, or empty
        /// before any file is opened.
        /// </summary>
        public string EditingFile
        {
            get
            {
                if(_editingFile == null)
                    return string.Empty;
                return $"{PenDefinitionDialogString.DriverFile} {_editingFile}";

			}
        }
        /// <summary>
        /// Raised after every open, even if loading fails, and after a successful Save As, so a
        /// host can reread EditingFile.
        /// </summary>
        public event EventHandler OnEditingFileChanged;
        public PrinterPenDefinitionControl()
        {
            InitializeComponent();
            _printerColorMode = PrinterColorMode.None;
        }

        /// <summary>
        /// Must be called once before any button is used; the list is stored before
        /// InitDataGridView because that method binds it as the data source.
        /// </summary>
        public void Initialize(BindingList<PenDefinitionData> penDefinitionDataList, string driverPath)
        {
            _penDefinitionDataList = penDefinitionDataList;
            _driverPath = driverPath;
            InitDataGridView();

            //Setzen der Tooltip
            SetToolTips();

            //Erstellt den Driver. 
            int [] dummy = new int[1];
            _printerDriverHandle= PrinterDriver.Create(MAXPENNUMBER, Nplo, dummy);
            // Save stays disabled until a file is opened, because until then there is no file name
            // to save under.
            _driverSaveAsButton.Enabled=false;
            _driverSaveButton.Enabled=false;
        }

        /// <summary>
        /// Columns are bound by property name instead of generated, so only the four designer
        /// columns appear.
        /// </summary>
        public void InitDataGridView()
        {
            _dataGridView.AutoGenerateColumns = false;
            _dataGridView.DataSource = _penDefinitionDataList;
            
            _dataGridView.Columns[_penNrColumn.Index].DataPropertyName= nameof(PenDefinitionData.PenNr);
            _dataGridView.Columns[_printerColorColumn.Index].DataPropertyName = nameof(PenDefinitionData.PrinterColorImage);
            _dataGridView.Columns[_penWidthColumn.Index].DataPropertyName = nameof(PenDefinitionData.PenWidth);
            _dataGridView.Columns[_penScreenColorColumn.Index].DataPropertyName = nameof(PenDefinitionData.PenColorImage);

            // Printer colors are chosen through the ColorDialog in the click handler rather than
            // typed into the cell.
            _dataGridView.Columns[this._printerColorColumn.Index].ReadOnly = true;
        }

        private void SetToolTips()
        {
            ToolTip tt = new ToolTip();
            tt.SetToolTip(_driverSaveButton, PenDefinitionDialogString.DriverSaveHelp);
            tt.SetToolTip(_driverSaveAsButton, PenDefinitionDialogString.DriverSaveAsHelp);
            tt.SetToolTip(_printerColorsBlackButton, PenDefinitionDialogString.PrinterColorsBlackHelp);
            tt.SetToolTip(_printerColorsAsScreenColorsButton, PenDefinitionDialogString.PrinterColorAsScreenColorHelp);
            tt.SetToolTip(_deletePrinterColorsButton, PenDefinitionDialogString.PrinterColorDeleteHelp);
            tt.SetToolTip(_printerFixedColorsButton, PenDefinitionDialogString.PrinterFixedColorsHelp);
        }

        /// <summary>
        /// Applies a picked color to every selected row, not only to the clicked one. Colors are
        /// stored as BGR integers and converted with StrakonColor in both directions.
        /// </summary>
        private void dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if(e.ColumnIndex == _printerColorColumn.Index)
            {
                if(_editingFile==null)
                    return;

                // A false result stops the handler before any dialog is shown.
                if(!_dataGridView.MultiselectPrep(e.RowIndex))
                {
                    return;
                }
                using(ColorDialog cd = new ColorDialog())
                {
                    cd.AnyColor=true;
                    cd.ShowHelp=true;
                    cd.FullOpen=true;
            
                    // An undefined color (-1) leaves the dialog's default color in place instead
                    // of converting -1.
                    if(_penDefinitionDataList[e.RowIndex].PrinterColor != -1)
                    {
                        cd.Color = StrakonColor.ColorFromBgr(_penDefinitionDataList[e.RowIndex].PrinterColor);
                    }
                    cd.CustomColors= StrakonInterfaces.Services.Strakon.GetUserColor();
                    if(cd.ShowDialog() !=DialogResult.Cancel)
                    {
                        foreach(DataGridViewRow row in _dataGridView.SelectedRows)
                        {
                            _penDefinitionDataList[row.Index].PrinterColor = StrakonColor.BgrFromColor(cd.Color);
                        }
                    }
                    else
                        return;


                }
            }
        }

        /// <summary>
        /// Takes over drawing only for undefined printer colors; all other cells use default
        /// painting.
        /// </summary>
        private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Row index -1 is the column header row, which has no list entry.
            if(e.RowIndex == -1)
                return;
            // The null check covers painting that happens before Initialize has bound the list.
            if(_penDefinitionDataList!=null && e.ColumnIndex == _printerColorColumn.Index)
            {
                if(_penDefinitionDataList[e.RowIndex].PrinterColor == -1)
                {
                    e.PaintBackground(e.ClipBounds, true);
                    e.PaintContent(e.ClipBounds);
                    e.Graphics.DrawString(PenDefinitionDialogString.PrinterColorNotDefined, this._dataGridView.Font, Brushes.Black , e.CellBounds.X, e.CellBounds.Y);
                    //Cell wurde gezeichnet
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// OpenDriverFile sets _editingFile, so the path built for Load below refers to the newly
        /// chosen file.
        /// </summary>
        private void _driverOpenButton_Click(object sender, EventArgs e)
        {
            if(!OpenDriverFile())
                return;

            int nplo = 0;
            int numdef = MAXPENNUMBER;  //Anzahl der geladenen Stifte
            int[] plihd = new int[1];
            int[] pncol;
            List<int> list = new();
            for(int i = 0; i < numdef ; ++i)
            {
                list.Add(_penDefinitionDataList[i].PenColor);
            }
            pncol = list.ToArray();
            // nplo, numdef, plihd and pncol are passed by ref, so Load may replace them; the copy
            // loop uses the numdef and plihd it returns. For example, a returned nplo of 2 selects
            // AllColorsBlack, and any value outside 0 to 2 falls back to None.
            if(PrinterDriver.Load(_printerDriverHandle, Path.Combine(_driverPath, _editingFile + ".use"), ref nplo, ref numdef, ref plihd, ref pncol))
            {
                switch (nplo)
                {
                    case 0:
                        _printerColorMode=PrinterColorMode.None;
                        break;
                    case 1:
                        _printerColorMode=PrinterColorMode.ScreenColorLike;
                        break;
                    case 2:
                        _printerColorMode=PrinterColorMode.AllColorsBlack;
                        break;
                    default:
                        _printerColorMode = PrinterColorMode.None;
                        break;
                }
                for(int i = 0; i < numdef ; ++i)
                {   
                    _penDefinitionDataList[i].PrinterColor = plihd[i];
                }
                
            }
            if(OnEditingFileChanged != null)
                OnEditingFileChanged(this, new EventArgs());
            // Saving is enabled after a file has been chosen, whether or not Load succeeded.
            _driverSaveButton.Enabled=true;
            _driverSaveAsButton.Enabled=true;


        }

        private void _driverSaveButton_Click(object sender, EventArgs e)
        {
            SavePrinterDriverColor(_editingFile);
        }

        private void _driverSaveAsButton_Click(object sender, EventArgs e)
        {
            string newDriverFile = _editingFile;
            // The dialog starts from the current name and checks input with FileNameValidator;
            // cancelling leaves everything unchanged.
            if(!RequestDialogModel.ShowDialog(Strings.SaveAs, PenDefinitionDialogString.DriverSaveAsText, "", new FileNameValidator(), ref newDriverFile))
                return;
            if(SavePrinterDriverColor(newDriverFile))
            {
                // The current name changes only after the save succeeds, so a failed save keeps
                // the previous file as the target.
                _editingFile = newDriverFile;
                if(OnEditingFileChanged != null)
                    OnEditingFileChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Copies each pen color into its printer color, exactly like the screen-colors button; the
        /// two differ only in the mode saved (0 here, 1 there).
        /// </summary>
        private void _printerFixedColorsButton_Click(object sender, EventArgs e)
        {
            _printerColorMode = PrinterColorMode.None;
            foreach (var penDefinition in _penDefinitionDataList)
            {
                penDefinition.PrinterColor=penDefinition.PenColor;
            }
        }

        private void _printerColorsAsScreenColorsButton_Click(object sender, EventArgs e)
        {
             _printerColorMode = PrinterColorMode.ScreenColorLike;
             foreach (var penDefinition in _penDefinitionDataList)
             {
                penDefinition.PrinterColor=penDefinition.PenColor;
             }
        }

        /// <summary>
        /// Sets every printer color to the BGR value of black and saves mode 2.
        /// </summary>
        private void _printerColorsBlackButton_Click(object sender, EventArgs e)
        {
            _printerColorMode = PrinterColorMode.AllColorsBlack;
            foreach (var penDefinition in _penDefinitionDataList)
            {
                penDefinition.PrinterColor=StrakonColor.BgrFromColor(Color.Black);
            }
        }

        /// <summary>
        /// Marks every entry undefined, so the painting handler shows the "not defined" text in
        /// each row.
        /// </summary>
        private void _deletePrinterColorsButton_Click(object sender, EventArgs e)
        {
            _printerColorMode = PrinterColorMode.None;
            foreach (var penDefinition in _penDefinitionDataList)
            {
                penDefinition.PrinterColor = -1;
            }
        }

        /// <summary>
        /// When _editingFile is null, the concatenation gives just ".use" as the suggested name. If
        /// the chosen file does not support color, OK in the message reopens the dialog
        /// recursively, and Cancel returns false through the short-circuit.
        /// </summary>
        public bool OpenDriverFile()
        {
            string fileName = Path.Combine(_driverPath, _editingFile + ".use");
            if(FileDialogUtils.ShowOpenFileDialog(null, ref fileName, GetFilter(), 1))
            {
                if (PrinterDriver.SupportsColor(fileName))
                {
                    _editingFile = Path.GetFileNameWithoutExtension(fileName);
                    return true;
                }
                else
                {
                    return (DialogsBase.NotifyDialog.ShowMessage(Strings.MessageBox_Hint, PenDefinitionDialogString.DriverFileNotSupportingColorsMessage, NotifyButtonSet.OkCancel) == NotifyDialogResult.Ok)&& OpenDriverFile();
                }
            }
            return false;
        }

        /// <summary>
        /// The single filter entry matches the filter index 1 passed to the open dialog.
        /// </summary>
        public string GetFilter()
        {
            return "Treiber (*.use)|*.use";
        }

        /// <summary>
        /// Builds pncol from printer colors and pnviv from pen colors in list order, maps the mode
        /// to 0, 1 or 2 as on load, and returns Save's result.
        /// </summary>
        private bool SavePrinterDriverColor(string fileName)
        {
            int nplo=MAXPENNUMBER;
            List<int> printerColors = new();
            List<int> penColors = new();
            foreach(var penDefinition in _penDefinitionDataList)
            {
                printerColors.Add(penDefinition.PrinterColor);
                penColors.Add(penDefinition.PenColor);
            }
            int[] pncol = printerColors.ToArray();
            int[] pnviv = penColors.ToArray();
            int _mode = 0;
            switch (_printerColorMode)
            {
                case PrinterColorMode.None:
                    _mode = 0;
                    break;
                case PrinterColorMode.ScreenColorLike:
                    _mode = 1;
                    break;
                case PrinterColorMode.AllColorsBlack:
                    _mode = 2;
                    break;
            }
            if(PrinterDriver.Save(_printerDriverHandle, Path.Combine(_driverPath, fileName + ".use"), _mode, nplo, pncol, pnviv))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Get the Cell's border. Cells size
        /// is within all table. It is not the 
        /// visible cell.
        /// </summary>
        public bool GetCellBorder(int xCell, int yCell, out int width, out int height)
        {
            // Height is read before the switch, so yCell must be a valid row index. Only xCell 1
            // and 3 return true with a column width; any other value returns false with the
            // default width of 100.
            width = 100;
            height = _dataGridView.Rows[yCell].Height;

            switch(xCell)
            {
                case 1:
                    width = _dataGridView.Columns[_penScreenColorColumn.Index].Width;
                    return true;
                case 3:
                    width = _dataGridView.Columns[_printerColorColumn.Index].Width;
                    return true;
            }
            return false;
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only designer components are released here; the native driver handle is released in
			// the explicit IDisposable.Dispose.
			if( disposing && (components != null)) components.Dispose();
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generiierter Code
		
		/// <summary> 
		/// Erforderliche Methode fr die Designer-Untersttzung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor ge‰ndert werden.
		/// </summary>
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PrinterPenDefinitionControl));
            this._mainPanel = new Panel();
            this._printerFixedColorsButton = new IconButtonLarge();
            this._printerColorsAsScreenColorsButton = new IconButtonLarge();
            this._printerColorsBlackButton = new IconButtonLarge();
            this._deletePrinterColorsButton = new IconButtonLarge();
            this._driverSaveAsButton = new IconButtonLarge();
            this._driverSaveButton = new IconButtonLarge();
            this._driverOpenButton = new IconButtonLarge();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._penNrColumn = new DataGridViewTextBoxColumn();
            this._printerColorColumn = new ImageColumnEmptyDefault();
            this._penWidthColumn = new DataGridViewTextBoxColumn();
            this._penScreenColorColumn = new ImageColumnEmptyDefault();
            this.imageColumnEmptyDefault1 = new ImageColumnEmptyDefault();
            this.imageColumnEmptyDefault2 = new ImageColumnEmptyDefault();
            this._mainPanel.SuspendLayout();
            ((ISupportInitialize)(this._dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            this._mainPanel.Controls.Add(this._printerFixedColorsButton);
            this._mainPanel.Controls.Add(this._printerColorsAsScreenColorsButton);
            this._mainPanel.Controls.Add(this._printerColorsBlackButton);
            this._mainPanel.Controls.Add(this._deletePrinterColorsButton);
            this._mainPanel.Controls.Add(this._driverSaveAsButton);
            this._mainPanel.Controls.Add(this._driverSaveButton);
            this._mainPanel.Controls.Add(this._driverOpenButton);
            this._mainPanel.Controls.Add(this._dataGridView);
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Name = "_mainPanel";
            // 
            // _printerFixedColorsButton
            // 
            resources.ApplyResources(this._printerFixedColorsButton, "_printerFixedColorsButton");
            this._printerFixedColorsButton.Icon = Imagery.IconId20X20.ConnectStraight;
            this._printerFixedColorsButton.Marked = false;
            this._printerFixedColorsButton.Name = "_printerFixedColorsButton";
            this._printerFixedColorsButton.UseVisualStyleBackColor = true;
            this._printerFixedColorsButton.Click += new EventHandler(this._printerFixedColorsButton_Click);
            // 
            // _printerColorsAsScreenColorsButton
            // 
            resources.ApplyResources(this._printerColorsAsScreenColorsButton, "_printerColorsAsScreenColorsButton");
            this._printerColorsAsScreenColorsButton.Icon = Imagery.IconId20X20.FlipHorizontal;
            this._printerColorsAsScreenColorsButton.Marked = false;
            this._printerColorsAsScreenColorsButton.Name = "_printerColorsAsScreenColorsButton";
            this._printerColorsAsScreenColorsButton.UseVisualStyleBackColor = true;
            this._printerColorsAsScreenColorsButton.Click += new EventHandler(this._printerColorsAsScreenColorsButton_Click);
            // 
            // _printerColorsBlackButton
            // 
            resources.ApplyResources(this._printerColorsBlackButton, "_printerColorsBlackButton");
            this._printerColorsBlackButton.Icon = Imagery.IconId20X20.FlipVertical;
            this._printerColorsBlackButton.Marked = false;
            this._printerColorsBlackButton.Name = "_printerColorsBlackButton";
            this._printerColorsBlackButton.UseVisualStyleBackColor = true;
            this._printerColorsBlackButton.Click += new EventHandler(this._printerColorsBlackButton_Click);
            // 
            // _deletePrinterColorsButton
            // 
            resources.ApplyResources(this._deletePrinterColorsButton, "_deletePrinterColorsButton");
            this._deletePrinterColorsButton.Icon = Imagery.IconId20X20.WrenchRemove;
            this._deletePrinterColorsButton.Marked = false;
            this._deletePrinterColorsButton.Name = "_deletePrinterColorsButton";
            this._deletePrinterColorsButton.UseVisualStyleBackColor = true;
            this._deletePrinterColorsButton.Click += new EventHandler(this._deletePrinterColorsButton_Click);
            // 
            // _driverSaveAsButton
            // 
            this._driverSaveAsButton.Icon = Imagery.IconId20X20.SoftwareLicenseFlashcardSave;
            resources.ApplyResources(this._driverSaveAsButton, "_driverSaveAsButton");
            this._driverSaveAsButton.Marked = false;
            this._driverSaveAsButton.Name = "_driverSaveAsButton";
            this._driverSaveAsButton.UseVisualStyleBackColor = true;
            this._driverSaveAsButton.Click += new EventHandler(this._driverSaveAsButton_Click);
            // 
            // _driverSaveButton
            // 
            this._driverSaveButton.Icon = Imagery.IconId20X20.SoftwareLicenseFlashcardRenewal;
            resources.ApplyResources(this._driverSaveButton, "_driverSaveButton");
            this._driverSaveButton.Marked = false;
            this._driverSaveButton.Name = "_driverSaveButton";
            this._driverSaveButton.UseVisualStyleBackColor = true;
            this._driverSaveButton.Click += new EventHandler(this._driverSaveButton_Click);
            // 
            // _driverOpenButton
            // 
            this._driverOpenButton.Icon = Imagery.IconId20X20.FolderOpen2;
            resources.ApplyResources(this._driverOpenButton, "_driverOpenButton");
            this._driverOpenButton.Marked = false;
            this._driverOpenButton.Name = "_driverOpenButton";
            this._driverOpenButton.UseVisualStyleBackColor = true;
            this._driverOpenButton.Click += new EventHandler(this._driverOpenButton_Click);
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowAddRow = true;
            this._dataGridView.AllowPaste = true;
            this._dataGridView.AllowPrint = true;
            this._dataGridView.AllowUserToAddRows = false;
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.BackgroundColor = SystemColors.Window;
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.EnterAsVisitNextEditable;
            this._dataGridView.BorderStyle = BorderStyle.None;
            this._dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this._penNrColumn,
            this._printerColorColumn,
            this._penWidthColumn,
            this._penScreenColorColumn});
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            this._dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this._dataGridView.CellClick += new DataGridViewCellEventHandler(this.dataGridView_CellClick);
            this._dataGridView.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridView_CellPainting);
            // 
            // _penNrColumn
            // 
            this._penNrColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this._penNrColumn, "_penNrColumn");
            this._penNrColumn.Name = "_penNrColumn";
            this._penNrColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // _printerColorColumn
            // 
            this._printerColorColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this._printerColorColumn, "_printerColorColumn");
            this._printerColorColumn.Name = "_printerColorColumn";
            this._printerColorColumn.Resizable = DataGridViewTriState.True;
            // 
            // _penWidthColumn
            // 
            this._penWidthColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            resources.ApplyResources(this._penWidthColumn, "_penWidthColumn");
            this._penWidthColumn.Name = "_penWidthColumn";
            this._penWidthColumn.ReadOnly = true;
            this._penWidthColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // _penScreenColorColumn
            // 
            this._penScreenColorColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this._penScreenColorColumn, "_penScreenColorColumn");
            this._penScreenColorColumn.Name = "_penScreenColorColumn";
            this._penScreenColorColumn.ReadOnly = true;
            // 
            // imageColumnEmptyDefault1
            // 
            this.imageColumnEmptyDefault1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.imageColumnEmptyDefault1, "imageColumnEmptyDefault1");
            this.imageColumnEmptyDefault1.Name = "imageColumnEmptyDefault1";
            this.imageColumnEmptyDefault1.Resizable = DataGridViewTriState.True;
            // 
            // imageColumnEmptyDefault2
            // 
            this.imageColumnEmptyDefault2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.imageColumnEmptyDefault2, "imageColumnEmptyDefault2");
            this.imageColumnEmptyDefault2.Name = "imageColumnEmptyDefault2";
            this.imageColumnEmptyDefault2.ReadOnly = true;
            // 
            // PrinterPenDefinitionControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._mainPanel);
            this.Name = "PrinterPenDefinitionControl";
            this._mainPanel.ResumeLayout(false);
            ((ISupportInitialize)(this._dataGridView)).EndInit();
            this.ResumeLayout(false);

		}
        /// <summary>
        /// The integer values 0, 1 and 2 are the ones written on save and matched on load.
        /// </summary>
        public enum PrinterColorMode
        {
            None = 0,
            ScreenColorLike,
            AllColorsBlack
        }
		#endregion

    }
}
