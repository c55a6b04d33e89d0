/*
 * Edits the width, colour and help-window colour of up to 999 pens on three tabs that share one
 * PenDefinitionData list. The static ShowDialog builds that list from the caller's lists, and on
 * OK UpdateData clears those same lists and refills them from every row. Switching tabs points
 * each row's GetImageBorder at the active tab's control, so cell images match that grid's cell
 * size, and it also updates the title with the file being edited. The tab controls are initialized
 * in Load, after construction. Example: 10 input widths give 999 rows, and after OK each list
 * holds 999 entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.StrakonUtil;
using static Fensarex.StrakonInterfaces.Services;
using System.Linq;
using System.Drawing;

using Fensarex.StrakonDialogs.Controls;

namespace Fensarex.StrakonDialogs
{
	public class PenDefinitionDialog : Dialog
	{
		/// <summary>
		/// One list bound by all three tabs; edits on any tab change the same PenDefinitionData
		/// objects.
		/// </summary>
		private BindingList<PenDefinitionData> _penViewList;
		private string _driverPath;
		private IContainer components;
		private Panel _mainPanel;
		private System.Windows.Forms.TabControl _tabControl;
		private TabPage _penDefinitionTab;
		private TabPage _helpWindowPenDefinitionTab;
		private PenDefinitionControl _penDefinitionControl;
		private HelpWindowPenDefinitionControl _helpWindowPenDefinitionControl;
		private TabPage _printerDefinitionTab;
		private PrinterPenDefinitionControl _printerPenDefinitionControl;

		public Control TabControl
		{
			get
			{
				return GetControlOnTab(_tabControl.SelectedIndex);
			}
		}

		/// <summary>
		/// penColor and penHelpWindowColor need at least as many items as penWidth, because
		/// MakeBindingList indexes them in step.
		/// </summary>
		private PenDefinitionDialog(string driverPath, int nploPenNumber, int selectionPenColor, List<double> penWidth, List<int> penColor, List<int> penHelpWindowColor)
		{
			InitializeComponent();

			// initializing binding list for the 3 tabs
			_penViewList = PenDefinitionData.MakeBindingList(nploPenNumber, penWidth, penColor, penHelpWindowColor);
			// Set after InitializeComponent, which sets MarkerColor to 0.
			_penDefinitionControl.MarkerColor = selectionPenColor;

			// get printer driver path
			_driverPath = driverPath;

			AddButton(StandardButtons.Cancel);
			AddButton(StandardButtons.OK);

			_okButton.Click += HandleOkButtonClick;
			_cancelButton.Click += HandleCancelButtonClick;
			LayoutMainControl(_mainPanel);
		}

		/// <summary>
		/// Called from Load; the printer control also gets the driver path and reports changes of
		/// the file it edits.
		/// </summary>
		public void InitializeAllControls()
		{
			_penDefinitionControl.Initialize(_penViewList);
			_helpWindowPenDefinitionControl.Initialize(_penViewList);
			_printerPenDefinitionControl.Initialize(_penViewList, _driverPath);
			_printerPenDefinitionControl.OnEditingFileChanged += _printerPenDefinitionControl_OnEditingFileChanged;
		}

		private void PenDefinitionDialog_Load(object sender, EventArgs e)
		{
			InitializeAllControls();
			// If EditingFile is empty, the title ends in " - ".
			Text = PenDefinitionDialogString.PenDefinition + @" - " + _penDefinitionControl.EditingFile;
		}

		private void HandleCancelButtonClick(object sender, EventArgs e)
		{
			// Closing without OK makes ShowDialog return false, so the caller's lists are left
			// unchanged.
			Close();
		}

		private void HandleOkButtonClick(object sender, EventArgs e)
		{
			// The data is copied out later by UpdateData, which the static ShowDialog calls after
			// the dialog closes.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// set im tabs anderer Ansichtsstatus
		/// </summary>
		private void _tabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The help-window tab leaves the title unchanged; the other two tabs show their own
			// edited file, or only the base title when it is empty.
			if (TabControl is PenDefinitionControl)
			{
				foreach (PenDefinitionData vm in _penViewList)
				{
					vm.GetImageBorder = ((PenDefinitionControl)TabControl).GetCellBorder;
				}
				string filePath = _penDefinitionControl.EditingFile;
				if (!string.Equals(filePath, string.Empty))
				{
					this.Text = PenDefinitionDialogString.PenDefinition + @" - " + filePath;
				}
				else
				{
					this.Text = PenDefinitionDialogString.PenDefinition;
				}
			}
			else if (TabControl is HelpWindowPenDefinitionControl)
			{
				foreach (PenDefinitionData vm in _penViewList)
				{
					vm.GetImageBorder = ((HelpWindowPenDefinitionControl)TabControl).GetCellBorder;
				}
			}
			else if (TabControl is PrinterPenDefinitionControl)
			{
				foreach (PenDefinitionData vm in _penViewList)
				{
					vm.GetImageBorder = ((PrinterPenDefinitionControl)TabControl).GetCellBorder;
				}
				string filePath = _printerPenDefinitionControl.EditingFile;
				if (!string.Equals(filePath, string.Empty))
				{
					this.Text = PenDefinitionDialogString.PenDefinition + @" - " + filePath;
				}
				else
				{
					this.Text = PenDefinitionDialogString.PenDefinition;
				}
			}
		}

		private void _printerPenDefinitionControl_OnEditingFileChanged(object sender, EventArgs e)
		{
			string filePath = _printerPenDefinitionControl.EditingFile;
			// An empty path leaves the previous title in place.
			if (!string.Equals(filePath, string.Empty))
			{
				this.Text = PenDefinitionDialogString.PenDefinition + @" - " + filePath;
			}
		}

		/// <summary>
		/// Indices follow the order in which the tabs are added; any other index gives null, which
		/// matches no branch in the tab-change handler.
		/// </summary>
		public Control GetControlOnTab(int tabIndex)
		{
			switch (tabIndex)
			{
				case 0:
					return _penDefinitionControl;
				case 1:
					return _helpWindowPenDefinitionControl;
				case 2:
					return _printerPenDefinitionControl;
				default:
					return null;
			}
		}

		public void UpdateData(List<double> penWidth, List<int> penColor, List<int> penHelpWindowColor, ref int selectionPenColor)
		{
			// The caller's lists are cleared and refilled, so they end up with one entry per row,
			// not their original count.
			penWidth.Clear();
			penColor.Clear();
			penHelpWindowColor.Clear();

			// converting back
			foreach (PenDefinitionData pdd in _penViewList)
			{
				double value;
				// A width that cannot be parsed is stored as 0, because TryParse sets the out
				// value to 0 on failure.
				double.TryParse(pdd.PenWidth, out value);
				penWidth.Add(value);
				penColor.Add(pdd.PenColor);
				penHelpWindowColor.Add(pdd.PenHelpWindowColor);
			}

			selectionPenColor = _penDefinitionControl.MarkerColor;
		}

		// static "constructor" for calling the dialog
		public static bool ShowDialog(string driverPath, int nploPenNumber, ref int selectionPenColor, ref List<double> penWidth, ref List<int> penColor, ref List<int> penHelpWindowColor)
		{
			// initialize dialog
			PenDefinitionDialog dialog = new PenDefinitionDialog(driverPath, nploPenNumber, selectionPenColor, penWidth, penColor, penHelpWindowColor);
			// The lists are the caller's own objects, so they are only modified when OK is
			// pressed.
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				dialog.UpdateData(penWidth, penColor, penHelpWindowColor, ref selectionPenColor);
				return true;
			}
			return false;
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PenDefinitionDialog));
			_mainPanel = new Panel();
			_tabControl = new System.Windows.Forms.TabControl();
			_penDefinitionTab = new TabPage();
			_penDefinitionControl = new PenDefinitionControl();
			_helpWindowPenDefinitionTab = new TabPage();
			_helpWindowPenDefinitionControl = new HelpWindowPenDefinitionControl();
			_printerDefinitionTab = new TabPage();
			_printerPenDefinitionControl = new PrinterPenDefinitionControl();
			_mainPanel.SuspendLayout();
			_tabControl.SuspendLayout();
			_penDefinitionTab.SuspendLayout();
			_helpWindowPenDefinitionTab.SuspendLayout();
			_printerDefinitionTab.SuspendLayout();
			SuspendLayout();
			//
			// _mainPanel
			//
			resources.ApplyResources(_mainPanel, "_mainPanel");
			_mainPanel.Controls.Add(_tabControl);
			_mainPanel.Name = "_mainPanel";
			//
			// _tabControl
			//
			resources.ApplyResources(_tabControl, "_tabControl");
			_tabControl.Controls.Add(_penDefinitionTab);
			_tabControl.Controls.Add(_helpWindowPenDefinitionTab);
			_tabControl.Controls.Add(_printerDefinitionTab);
			_tabControl.Name = "_tabControl";
			_tabControl.SelectedIndex = 0;
			_tabControl.SelectedIndexChanged += _tabControl_SelectedIndexChanged;
			//
			// _penDefinitionTab
			//
			_penDefinitionTab.Controls.Add(_penDefinitionControl);
			resources.ApplyResources(_penDefinitionTab, "_penDefinitionTab");
			_penDefinitionTab.Name = "_penDefinitionTab";
			_penDefinitionTab.UseVisualStyleBackColor = true;
			//
			// _penDefinitionControl
			//
			resources.ApplyResources(_penDefinitionControl, "_penDefinitionControl");
			_penDefinitionControl.MarkerColor = 0;
			_penDefinitionControl.Name = "_penDefinitionControl";
			//
			// _helpWindowPenDefinitionTab
			//
			_helpWindowPenDefinitionTab.Controls.Add(_helpWindowPenDefinitionControl);
			resources.ApplyResources(_helpWindowPenDefinitionTab, "_helpWindowPenDefinitionTab");
			_helpWindowPenDefinitionTab.Name = "_helpWindowPenDefinitionTab";
			_helpWindowPenDefinitionTab.UseVisualStyleBackColor = true;
			//
			// _helpWindowPenDefinitionControl
			//
			resources.ApplyResources(_helpWindowPenDefinitionControl, "_helpWindowPenDefinitionControl");
			_helpWindowPenDefinitionControl.Name = "_helpWindowPenDefinitionControl";
			//
			// _printerDefinitionTab
			//
			_printerDefinitionTab.Controls.Add(_printerPenDefinitionControl);
			resources.ApplyResources(_printerDefinitionTab, "_printerDefinitionTab");
			_printerDefinitionTab.Name = "_printerDefinitionTab";
			_printerDefinitionTab.UseVisualStyleBackColor = true;
			//
			// _printerPenDefinitionControl
			//
			resources.ApplyResources(_printerPenDefinitionControl, "_printerPenDefinitionControl");
			_printerPenDefinitionControl.Name = "_printerPenDefinitionControl";
			//
			// PenDefinitionDialog
			//
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(_mainPanel);
			DoActivation = false;
			Name = "PenDefinitionDialog";
			Text = TableSelect.MeshReferencePointsStrings.lutv;
			Load += PenDefinitionDialog_Load;
			Controls.SetChildIndex(_mainPanel, 0);
			_mainPanel.ResumeLayout(false);
			_tabControl.ResumeLayout(false);
			_penDefinitionTab.ResumeLayout(false);
			_helpWindowPenDefinitionTab.ResumeLayout(false);
			_printerDefinitionTab.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}

	/// <summary>
	/// Row for one pen. _penId runs from 1 and, minus one, gives the grid row passed to
	/// GetImageBorder.
	/// </summary>
	public class PenDefinitionData : INotifyPropertyChanged
	{
		private int _penId;
		private string _penNr;
		private double _penWidth;
		private int _penColor;
		private int _penHelpWindowColor;
		/// <summary>
		/// -1 means no printer colour; the constructor starts with it and it is drawn transparent.
		/// </summary>
		private int _printerColor;

		public event PropertyChangedEventHandler PropertyChanged;

		public GetImageBorderDelegate GetImageBorder { get; set; }

		public string PenNr
		{
			get
			{
				return _penNr;
			}
		}

		/// <summary>
		/// The width is kept as a double and shown with two decimals. Text that does not parse sets
		/// it to 0.
		/// </summary>
		public string PenWidth
		{
			get
			{
				return string.Format("{0:F2}", _penWidth);
			}
			set
			{
				double.TryParse(value, out _penWidth);
				OnPropertyChanged("PenWidth");
			}
		}

		public int PenColor
		{
			get
			{
				return _penColor;
			}
			set
			{
				_penColor = value;
				OnPropertyChanged("PenColorImage");
			}
		}
		
		/// <summary>
		/// Falls back to 100 x 20 when no border callback is set. Column 1 is asked for, and the
		/// stored value is converted from BGR order.
		/// </summary>
		public Image PenColorImage
		{
			get
			{
				int width = 100;
				int height = 20;
				if (GetImageBorder != null)
				{
					GetImageBorder(1, _penId - 1, out width, out height);
				}
				
				Bitmap img = new Bitmap(width, height);
				Graphics g = Graphics.FromImage(img);
				Brush brush = new SolidBrush(StrakonColor.ColorFromBgr(_penColor));
				g.FillRectangle(brush, 0, 0, width, height);
				return img;
			}
		}

		public int PenHelpWindowColor
		{
			get
			{
				return _penHelpWindowColor;
			}
			set
			{
				_penHelpWindowColor = value;
				OnPropertyChanged("PenHelpWindowColorImage");
			}
		}

		public Image PenHelpWindowColorImage
		{
			get
			{
				int width = 100;
				int height = 20;
				if (GetImageBorder != null)
				{
					// Same as the pen colour image, but for column 2.
					GetImageBorder(2, _penId - 1, out width, out height);
				}
				// hier wird das Bild für die Hilfsfenster Spalte erstellt
				Bitmap img = new Bitmap(width, height);
				Graphics g = Graphics.FromImage(img);
				Brush brush = new SolidBrush(StrakonColor.ColorFromBgr(_penHelpWindowColor));
				g.FillRectangle(brush, 0, 0, width, height);
				return img;
			}
		}

		public int PrinterColor
		{
			get
			{
				return _printerColor;
			}
			set
			{
				_printerColor = value;
				OnPropertyChanged("PrinterColorImage");
			}
		}

		public Image PrinterColorImage
		{
			get
			{
				int width = 100;
				int height = 20;
				if (GetImageBorder != null)
				{
					// Column 3; for -1 the rectangle is filled with fully transparent black.
					GetImageBorder(3, _penId - 1, out width, out height);
				}
				// hier wird das Bild für die Drucker Spalte erstellt
				Bitmap img = new Bitmap(width, height);
				Graphics g = Graphics.FromImage(img);
				Brush brush;
				if (_printerColor != -1)
				{
					brush = new SolidBrush(StrakonColor.ColorFromBgr(_printerColor));
				}
				else
				{
					brush = new SolidBrush(Color.FromArgb(0, 0, 0, 0)); // "transparent"
				}
				g.FillRectangle(brush, 0, 0, width, height);
				return img;
			}
		}

		public PenDefinitionData(int penId, string penNr, double penWidth, int penColor, int penHelpWindowColor)
		{
			_penId = penId;
			_penNr = penNr;
			_penWidth = penWidth;
			_penColor = penColor;
			_penHelpWindowColor = penHelpWindowColor;
			_printerColor = -1;
		}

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
		/// Builds one row per input width, then pads with zero-width, colour-0 rows up to pen 999.
		/// If the input already has more than 999 widths, every one is kept and none are added.
		/// Example: 3 widths with nploPenNumber 2 give rows "1", the NPLO label, "3", then "4" to
		/// "999".
		/// </summary>
		public static SortableBindingList<PenDefinitionData> MakeBindingList(int nploPenNumber, List<double> penWidth, List<int> penColor, List<int> penHelpWindowColor)
		{
			SortableBindingList<PenDefinitionData> penViewList = new SortableBindingList<PenDefinitionData>();

			// set default values
			for (int i = 1; i <= penWidth.Count; i++)
			{
				string nploStr;
				if (nploPenNumber == i)
				{
					nploStr = PenDefinitionDialogString.NPLO;
				}
				else
				{
					nploStr = i.ToString();
				}
				// Math.Round uses round-half-to-even here, so 0.125 becomes 0.12.
				double width = Math.Round(penWidth[i-1], 2);
				penViewList.Add(new PenDefinitionData(i, nploStr, width, penColor[i-1], penHelpWindowColor[i-1]));
			}

			// ungesetzte Stifte freilassen !!!
			// fill up rest bis 999
			if(penWidth.Count < 999)
			{
				for (int i = penWidth.Count+1; i <= 999; i++)
				{
					string nploStr;
					if (nploPenNumber == i)
					{
						nploStr = PenDefinitionDialogString.NPLO;
					}
					else
					{
						nploStr = i.ToString();
					}
					penViewList.Add(new PenDefinitionData(i, nploStr, 0.0, 0, 0));
				}
			}
			
			return penViewList;
		}
	}
}
