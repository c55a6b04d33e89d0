/*
 * Lets the user choose a bar connection's load and model for a given bar diameter, looking
 * everything up in the [Parts$] sheet of a language-specific Excel workbook over ODBC, and shows
 * the matching part numbers, coupler lengths and images. The constructor opens the connection and
 * may check a prior selection. Load fills the load list, a load change refills the model list, and
 * a model change runs both bar-type radio handlers, which rebuild the part list and the diagram.
 * Loads or models that exist only at other diameters carry a trailing "*" and lead to setError,
 * which names the offered diameters and disables OK. Every query overwrites the shared
 * _localDataSet, and closing with OK copies the listed part numbers into _parts.
 */
namespace Fensarex.StrakonDialogs
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Data;
	using System.Diagnostics;
	using System.Data.Odbc;
	using System.ComponentModel;
	using Fensarex.DialogsBase;
	using Fensarex.StrakonUtil;
	using DialogsLabel = Fensarex.DialogsBase.Controls.Label;
	using DialogsListView = Fensarex.DialogsBase.Controls.ListView;
	using DialogsComboBox = Fensarex.DialogsBase.Controls.ComboBox;
	using DialogsRadioButton = Fensarex.DialogsBase.Controls.RadioButton;
	using DialogsTextBox = Fensarex.DialogsBase.Controls.TextBox;
	using DialogsGroupBox = Fensarex.DialogsBase.Controls.GroupBox;

	/// <summary>
	/// Modal OK/Cancel dialog built on the shared Dialog base; its results are left in the public
	/// _parts and _lockNut fields once it closes.
	/// </summary>
	public class SahPartsDialog : Dialog
	{
		DialogsLabel FaxLabel;
		DialogsLabel TelephoneLabel;
		DialogsLabel d83404Label;
		private System.Windows.Forms.PictureBox _sahPictureBox;
		private System.Windows.Forms.Panel _mainPanel;

		private DialogsGroupBox partNumbersGroupBox;
		private DialogsListView _partNumbers;
		private System.Windows.Forms.ColumnHeader _itemNumber;
		private System.Windows.Forms.ColumnHeader _specification;
		private DialogsGroupBox connectionGropuBox;
		private DialogsComboBox typeComboBox;
		private DialogsLabel loadLabel;
		private DialogsLabel typeLabel;
		private DialogsComboBox loadComboBox;
		private DialogsRadioButton couplingBarRadioButton;
		private DialogsRadioButton connectionBarRadioButton;
		private System.Windows.Forms.LinkLabel wwwDorrariaComLink;
		private DialogsLabel stahlwerkFenvozoLabel;
		private DialogsLabel maxTorletroLabel;
		private System.Windows.Forms.LinkLabel tenderLabel;
		private DialogsGroupBox barAndCouplerMeasurementsGroupBox;
		private DialogsLabel diameterSelectedLabel;
		private DialogsLabel couplerLengthLabel;
		private DialogsLabel halfCouplerLengthLabel;
		private DialogsTextBox diameterSelectedTextBox;
		private DialogsTextBox couplerLengthTextBox;
		private DialogsTextBox halfCouplerLengthTextBox;
		private DialogsGroupBox overviewGroupBox;
		private System.Windows.Forms.PictureBox _overviewPictureBox;
		private DialogsGroupBox barEndGroupBox;
		private System.Windows.Forms.PictureBox _barEndPictureBox;
		private DialogsGroupBox noteGroupBox;
		private Fensarex.DialogsBase.Controls.Label noteLabel;
		private Fensarex.DialogsBase.Controls.GroupBox additionalPartsGroupBox;
		private Fensarex.DialogsBase.Controls.RadioButton noneRadioButton;
		private Fensarex.DialogsBase.Controls.RadioButton nailPlateRadioButton;
		private Fensarex.DialogsBase.Controls.RadioButton recessConeRadioButton;
		private Fensarex.DialogsBase.Controls.RadioButton innerCapRadioButton;
		
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Static, so every instance shares the value; each construction resets it from Config to
		/// the sah subfolder of the local data root, ending in a backslash.
		/// </summary>
		public static string _dataDirectory;
		public static string _languageCode;
		/// <summary>
		/// Bar diameter from the caller; the kind-taking constructor replaces it with the first
		/// diameter of that kind when the kind has no rows at this diameter. Its text form reaches
		/// the SQL of most queries through diameterSelectedTextBox.
		/// </summary>
		private int _barDiameterInt;
		/// <summary>
		/// Result: the part numbers shown in the list when OK closed the dialog, or an empty array
		/// on any other close.
		/// </summary>
		public string[] _parts;
		/// <summary>
		/// Prior selection: indexes 0 to 2 are matched against PartNumber, PartNumber01 and
		/// PartNumber02 (null adds no condition), index 3 against the additional part numbers APN01
		/// and APN02.
		/// </summary>
		public string[] _selectedParts;
		/// <summary>
		/// Lock-nut value read from the LockNut column of the row last shown by GenaratePartsList.
		/// </summary>
		public int _lockNut;
		private OdbcDataAdapter _odbcDataAdapter;

		/// <summary>
		/// Holds only the result of the most recent query; each ConnectExcel call replaces it, so
		/// read its rows before the next call.
		/// </summary>
		private DataSet _localDataSet;
		private ErrorProvider _mainErrorProvider;
		public int _typeComboIndex;
		/// <summary>
		/// True while code rebuilds or reselects typeComboBox, so typeComboBox_SelectedIndexChanged
		/// returns without cascading.
		/// </summary>
		public bool _byCode;
		/// <summary>
		/// True while Load checks the connecting-bar button, so
		/// couplingBarRadioButton_CheckedChanged does nothing during that change.
		/// </summary>
		public bool _byCheckCode;
		/// <summary>
		/// Model item chosen last by the user; the radio handlers use it to reselect the same
		/// model, with or without the "*" mark, after refilling the list.
		/// </summary>
		public object _lastTypeComboItem;
		/// <summary>
		/// Kind string bound as the first parameter of nearly every query; the code compares it
		/// with "Coupling Bar", "End Anchorage Bar" and "Connecting Bar".
		/// </summary>
		public string _kind;
		/// <summary>
		/// Three slots for the main parts from the PartNumber/Part, PartNumber01/Part01 and
		/// PartNumber02/Part02 column pairs; slots 1 and 2 stay null when their part number is
		/// empty.
		/// </summary>
		private ListViewItem[] _currentPart;
		/// <summary>
		/// Slot 0 holds APN01/AP01 (used with the nail plate button), slot 1 APN02/AP02 (inner cap)
		/// and slot 2 APN01/AP01 again for the recess cone, filled only by PopulatePartNumber or
		/// the connecting-bar handler.
		/// </summary>
		private ListViewItem[] _additionalPart;
		/// <summary>
		/// Set only by the OK handler and read by SahPartsDialog_Closed to decide whether _parts
		/// gets the listed parts.
		/// </summary>
		private bool _ok;
		private string _connectionString;
		/// <summary>
		/// Opened once in DoCommonInitialization and reused by every ConnectExcel call.
		/// </summary>
		private OdbcConnection _connection;
		public bool resultConnection;

		private void LoadResourceStrings()
		{
		}

		/// <summary>
		/// Walks the control tree depth first and gives FlatStyle.System to each control whose
		/// direct base type is ButtonBase; a class deriving from Button or RadioButton rather than
		/// straight from ButtonBase is not matched.
		/// </summary>
		private void RecursivelyFormatForWinXP(Control control)
		{
			for (int i = 0; i < control.Controls.Count; i++)
			{
				if (control.Controls[i].GetType().BaseType ==typeof(ButtonBase))
				{
					((ButtonBase)control.Controls[i]).FlatStyle = FlatStyle.System;
				}
				if (control.Controls.Count > 0)
				{
					RecursivelyFormatForWinXP(control.Controls[i]);
				}
			}
		}

		/// <summary>
		/// Applies the same styling to the form's direct children and their subtrees, but only when
		/// the major version exceeds 4 and the minor version exceeds 0: 5.1 and 6.1 qualify, while
		/// 5.0, 6.0 and 10.0 do not.
		/// </summary>
		private void FormLoad(object sender, EventArgs e, Form thisForm)
		{
			System.OperatingSystem osInfo = System.Environment.OSVersion;
			
			System.Version os = osInfo.Version;
			if (os.Major > 4 & os.Minor > 0)
			{
				for (int i = 0; i < thisForm.Controls.Count; i++)
				{
					if (thisForm.Controls[i].GetType().BaseType ==typeof(ButtonBase))
					{
						((ButtonBase)thisForm.Controls[i]).FlatStyle = FlatStyle.System;
					}
					RecursivelyFormatForWinXP(thisForm.Controls[i]);
				}
			}
		}

		#region Private methods
		/// <summary>
		/// Fills a new DataSet from one SELECT on the shared open connection; callers read
		/// Tables[0]. Any failure shows the exception message in a box and ends the process with
		/// exit code 0, so callers never see an exception.
		/// </summary>
		public DataSet ConnectExcel(string sqlSelect)
		{
			DataSet data = new DataSet();
			try
			{
				_odbcDataAdapter = new OdbcDataAdapter(sqlSelect, _connection);
				_odbcDataAdapter.Fill(data);
			}
			catch (Exception errorConnection)
			{
				MessageBox.Show(errorConnection.Message);
				Environment.Exit(0);
			}
			return data; 
		}

		/// <summary>
		/// Same as the single-argument overload but binds values to the "?" markers; ODBC markers
		/// are positional, so values must come in exactly the order the markers appear in the SQL,
		/// and a null value is bound as an empty string.
		/// </summary>
		private DataSet ConnectExcel(string sqlSelect, params string[] values)
		{
			DataSet data = new DataSet();
			try
			{
				_odbcDataAdapter = new OdbcDataAdapter(sqlSelect, _connection);
				foreach (string value in values)
				{
					_odbcDataAdapter.SelectCommand.Parameters.AddWithValue("?", value ?? "");
				}
				_odbcDataAdapter.Fill(data);
			}
			catch (Exception errorConnection)
			{
				MessageBox.Show(errorConnection.Message);
				Environment.Exit(0);
			}
			return data;
		}

		/// <summary>
		/// Builds parameters for queries that add "and [PartNumber01] = ?" or "and [PartNumber02] =
		/// ?" only for non-null entries, using the same null tests so the value count matches the
		/// marker count. For parts {"A", null, "C", x} the result is {kind, "A", "C"}. parts needs
		/// at least three elements, and parts[0] is always included, even when null.
		/// </summary>
		private static string[] PartNumberValues(string kind, string[] parts)
		{
			List<string> values = new List<string>();
			values.Add(kind);
			values.Add(parts[0]);
			if (parts[1] != null)
			{
				values.Add(parts[1]);
			}
			if (parts[2] != null)
			{
				values.Add(parts[2]);
			}
			return values.ToArray();
		}

		/// <summary>
		/// Matches queries that add "and [Model] = ?" only when typeComboBox.Text is non-empty:
		/// with model "M1" it yields {kind, load, "M1"}, with no model text just {kind, load}.
		/// </summary>
		private string[] KindLoadModelValues()
		{
			if (typeComboBox.Text != "")
			{
				return new string[] { _kind, loadComboBox.Text, typeComboBox.Text };
			}
			return new string[] { _kind, loadComboBox.Text };
		}

		/// <summary>
		/// Setup shared by both constructors: resets the static data directory and language, builds
		/// the ODBC connection string and opens the connection before any query runs. With language
		/// "en" the workbook is parts-en.xls in the sah folder; a failure to open throws out of the
		/// constructor, as this call is not wrapped like ConnectExcel.
		/// </summary>
		private void DoCommonInitialization()
		{
			_dataDirectory = Config.StrakonLocalRootDataDirectory + "\\sah\\";
			_languageCode  = Config.Language;
			_typeComboIndex = 0;
			_byCode = false;
			_byCheckCode = false;

			string excelFile = "parts-" + _languageCode + ".xls";
			
			//Lets the building of connection string compatible with 32 and 64 Bit Operationg Systems (mainly Windows 7)
			if (Environment.Is64BitProcess)
			{
                // The driver name must match an installed ODBC driver exactly, or Open fails; this
                // name lists every Excel extension, the one below only .xls.
                _connectionString = @"Driver={Microsoft Excel Driver (*.xls, *.xlsx, *.xlsm, *.xlsb)};DriverId=790;Dbq=" + _dataDirectory + excelFile + ";DefaultDir=" + _dataDirectory;
            }
			else
			{
				 _connectionString = @"Driver={Microsoft Excel Driver (*.xls)};DriverId=790;Dbq=" + _dataDirectory + excelFile + ";DefaultDir=" + _dataDirectory;
			}

            _connection = new OdbcConnection(_connectionString.Trim());
			
			_connection.Open();
			// Bound to this form; setError and releaseError show and clear messages next to the
			// load and model combos through it.
			_mainErrorProvider = new ErrorProvider(this);
			// Empty slots until GenaratePartsList, which replaces both arrays whenever it finds a
			// row.
			_currentPart = new ListViewItem[3];
			_additionalPart = new ListViewItem[3];
			_ok = false;

		}
		#endregion
		#region Constructors and Destructors
		/// <summary>
		/// Takes the prior selection as given without checking it and leaves _kind null until a
		/// bar-type handler assigns it. InitializeComponent must run first so the buttons and panel
		/// exist, and DoCommonInitialization before any query.
		/// </summary>
		public SahPartsDialog(int barDiameter, string[] priorSelectedParts)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_okButton.Click += HandleOkButtonClick;
			_cancelButton.Click += HandleCancelButtonClick;

			this.LayoutMainControl(this._mainPanel);
			_barDiameterInt = barDiameter;
			DoCommonInitialization();
			_selectedParts  = priorSelectedParts;
		}

		/// <summary>
		/// Clones kind, so kind must not be null; priorSelectedParts needs at least three elements
		/// for the check below.
		/// </summary>
		public SahPartsDialog(string  kind, int barDiameter, string[] priorSelectedParts)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_okButton.Click += HandleOkButtonClick;
			_cancelButton.Click += HandleCancelButtonClick;

			this.LayoutMainControl(this._mainPanel);
			_barDiameterInt = barDiameter;
			_kind = (string) kind.Clone();
			DoCommonInitialization();

			_localDataSet = ConnectExcel("select distinct [SerialNumber] from [Parts$] "
										 + "where [Kind] = ? "
										 + "and [Diameter] = " + _barDiameterInt.ToString() + " "
										 + "and [PartNumber] = ? "
										 +	((priorSelectedParts[1] != null) ? " and [PartNumber01] = ? " : "" )
										 +	((priorSelectedParts[2] != null) ? " and [PartNumber02] = ? " : "" )
										 + "order by [SerialNumber]", PartNumberValues(_kind, priorSelectedParts));
			// If some row matches kind, diameter and every given part number, the prior selection
			// is kept; otherwise _selectedParts becomes four nulls and nothing is preselected.
			if (_localDataSet.Tables[0].Rows.Count>0)
			{
				_selectedParts  = priorSelectedParts;
			}
			else
				_selectedParts = new string[4];

			_localDataSet = ConnectExcel("select distinct [SerialNumber] from [Parts$] "
				+ "where [Kind] = ? "
				+ "and [Diameter] = " + _barDiameterInt.ToString() + " "
				+ "order by [SerialNumber]", _kind);
			// With no rows for the kind at the requested diameter, the diameter of the kind's
			// first row in SerialNumber order is used instead; a kind with no rows at all makes
			// Rows[0] throw.
			if (_localDataSet.Tables[0].Rows.Count==0)
			{
				_localDataSet = ConnectExcel("select distinct [Diameter], [SerialNumber] from [Parts$] "
					+ "where [Kind] = ? order by [SerialNumber]", _kind);
				_barDiameterInt = Int32.Parse(_localDataSet.Tables[0].Rows[0].ItemArray[0].ToString());
			}	
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
		#region Form Utilities
		/// <summary>
		/// Widens the drop-down to the widest item text measured in the combo's font, never below
		/// the combo's own width: with a 121-pixel combo and items measuring 90 and 150.7 pixels,
		/// DropDownWidth ends at 150. Every item must be a string, as the foreach casts each one.
		/// </summary>
		private void AdjustDropDownWidth(ComboBox currentCombo)
		{
			Graphics g;
			float reqDropDownWidth;
			// Create an instance of the graphics utility object.
			g = CreateGraphics();
			// The reqDropDownWidth initialized to the width of the existing combo.
			currentCombo.DropDownWidth = currentCombo.Width;
			// Iterate through each item in the combo box.
			foreach (String item in currentCombo.Items)
			{
				// If the string reqDropDownWidth has not been set or the width of current string
				// is greater than the current reqDropDownWidth, set
				// reqDropDownWidth to the value of the string width.
				reqDropDownWidth = g.MeasureString(item, currentCombo.Font).Width;
				if (reqDropDownWidth  > currentCombo.DropDownWidth)
				{
					currentCombo.DropDownWidth = (int)reqDropDownWidth;
				}
			}
		}
		#endregion
		#region Code Populaters

		/// <summary>
		/// Fills the load list for the current kind: loads that exist at the selected diameter come
		/// first, plain, then loads offered only at other diameters with a "*" suffix, each load
		/// once. With load A at diameter 20 and loads A and B at 25, a diameter of 20 gives "A" and
		/// "B*". The model list is cleared too, since it depends on the load.
		/// </summary>
		private void PopulateLoadCombo()
		{
			this.Refresh();
			this.Cursor = Cursors.WaitCursor;


			loadComboBox.Items.Clear();
			loadComboBox.SelectedIndex = -1;
			typeComboBox.Items.Clear();
			typeComboBox.SelectedIndex = -1;

			// The diameter comes from the read-only text box that Load filled from _barDiameterInt
			// and is spliced into the SQL as a number.
			_localDataSet = ConnectExcel("select distinct [Load], [SerialNumber] from [Parts$] where [Kind] = ? and [Diameter]  = " + diameterSelectedTextBox.Text + " order by [SerialNumber]", _kind);

			foreach(DataRow currentRow in _localDataSet.Tables[0].Rows)
			{
				if (!loadComboBox.Items.Contains(currentRow.ItemArray[0].ToString()))
				{
					loadComboBox.Items.Add(currentRow.ItemArray[0].ToString());
				}
			}

			_localDataSet = ConnectExcel("select distinct [Load], [SerialNumber] from [Parts$] where [Kind] = ? and [Diameter]  <> " + diameterSelectedTextBox.Text + " order by [SerialNumber]", _kind);

			foreach(DataRow currentRow in _localDataSet.Tables[0].Rows)
			{
				// Both the plain and the starred form are checked, so a load already listed at
				// this diameter, or already starred, is not added again.
				if (!loadComboBox.Items.Contains(currentRow.ItemArray[0].ToString()) & !loadComboBox.Items.Contains(currentRow.ItemArray[0].ToString() + "*"))
				{
					loadComboBox.Items.Add(currentRow.ItemArray[0].ToString() + "*");
				}
			}

			AdjustDropDownWidth(loadComboBox);

			// Setting SelectedIndex raises loadComboBox_SelectedIndexChanged, which fills the
			// model list for the chosen load.
			if (loadComboBox.Items.Count >0)
			{
				if (_selectedParts != null)
				{
					// The prior selection's load is looked up without a diameter condition; if
					// that load is listed only with "*", IndexOf returns -1 and the selection is
					// cleared rather than set.
					_localDataSet = ConnectExcel("select distinct [Load], [SerialNumber] from [Parts$] "
												 + "where [Kind] = ? "
												 + "and [PartNumber] = ? "
												 +	((_selectedParts[1] != null) ? " and [PartNumber01] = ? " : "" )
												 +	((_selectedParts[2] != null) ? " and [PartNumber02] = ? " : "" )
												 + "order by [SerialNumber]", PartNumberValues(_kind, _selectedParts));
					if (_localDataSet.Tables[0].Rows.Count>0)
					{
						loadComboBox.SelectedIndex = loadComboBox.Items.IndexOf(_localDataSet.Tables[0].Rows[0].ItemArray[0].ToString());
					}
					else
						loadComboBox.SelectedIndex = 0;
				}
				else
					loadComboBox.SelectedIndex = 0;
			}
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Expects a non-empty load text, since it reads its last character. A starred load
		/// disables the model combo and shows the diameter error instead of listing models;
		/// otherwise models are listed with the same plain-then-starred rule as loads, and the
		/// first or the previously chosen model is selected, which raises
		/// typeComboBox_SelectedIndexChanged.
		/// </summary>
		private void PopulateTypeCombo()
		{
			
			if (loadComboBox.Text[loadComboBox.Text.Length - 1] == '*')
			{
				typeComboBox.Enabled = false;
				setError(loadComboBox);
				return;
			}
			else
			{
				typeComboBox.Enabled = true;
				releaseError(loadComboBox);
			}
			this.Refresh();
			this.Cursor = Cursors.WaitCursor;
			typeComboBox.Items.Clear();
			typeComboBox.Text = "";

			_localDataSet = ConnectExcel("select distinct [Model], [SerialNumber] from [Parts$] where [Kind] = ? and [Load] = ? and [Diameter]  = " + diameterSelectedTextBox.Text + " order by [SerialNumber]", _kind, loadComboBox.Text);

			foreach(DataRow currentRow in _localDataSet.Tables[0].Rows)
			{
				if (!typeComboBox.Items.Contains(currentRow.ItemArray[0].ToString() ))
				{
					typeComboBox.Items.Add(currentRow.ItemArray[0].ToString());
				}
			}
			_localDataSet = ConnectExcel("select distinct [Model], [SerialNumber] from [Parts$] where [Kind] = ? and [Load] = ? and [Diameter]  <> " + diameterSelectedTextBox.Text + " order by [SerialNumber]", _kind, loadComboBox.Text);

			foreach(DataRow currentRow in _localDataSet.Tables[0].Rows)
			{
				if (!typeComboBox.Items.Contains(currentRow.ItemArray[0].ToString() ) & !typeComboBox.Items.Contains(currentRow.ItemArray[0].ToString() + "*"))
				{
					typeComboBox.Items.Add(currentRow.ItemArray[0].ToString() + "*");
				}
			}
			// SelectedIndex 0 needs at least one item in the list.
			typeComboBox.SelectedIndex = 0;

			AdjustDropDownWidth(typeComboBox);
			
			if (typeComboBox.Items.Count >0)
			{
				if (_selectedParts != null)
				{
					// As with loads, the model is found by part numbers alone; a model listed only
					// with "*" gives index -1.
					_localDataSet = ConnectExcel("select distinct [Model], [SerialNumber] from [Parts$] "
												 + "where [Kind] = ? "
												 + "and [PartNumber] = ? "
												 +	((_selectedParts[1] != null) ? " and [PartNumber01] = ? " : "" )
												 +	((_selectedParts[2] != null) ? " and [PartNumber02] = ? " : "" )
												 + "order by [SerialNumber]", PartNumberValues(_kind, _selectedParts));
					if (_localDataSet.Tables[0].Rows.Count>0)
					{
						typeComboBox.SelectedIndex = typeComboBox.Items.IndexOf(_localDataSet.Tables[0].Rows[0].ItemArray[0].ToString());
					}
					else
						typeComboBox.SelectedIndex = 0;
				}
				else
					typeComboBox.SelectedIndex = 0;
			}
			this.Cursor = Cursors.Default;
			
		}
		/// <summary>
		/// Checks the chosen model rather than filling a list: a starred model shows the diameter
		/// error and stops. An empty model text makes the character lookup throw, and the empty
		/// catch lets it go on as an unstarred model. A prior additional part number picks the
		/// button whose column holds it: APN01 means nail plate for a coupling bar or recess cone
		/// otherwise, APN02 means inner cap; checking a button raises its handler, which rebuilds
		/// the part list.
		/// </summary>
		private void PopulateModelCombo()
		{
			try
			{
				if (typeComboBox.Text[typeComboBox.Text.Length - 1] == '*')
				{
					setError(typeComboBox);
					return;
				}
				releaseError(typeComboBox);
			}
			catch
			{}

			// These two models clear both images and redraw the part list from the current slots.
			if ((typeComboBox.Text == Strings.Turnbuckle) || (typeComboBox.Text == Strings.ConnectionWithContactCoupler))
			{
				_overviewPictureBox.Image = null;
				_barEndPictureBox.Image = null;
				PopulatePartNumber();
			}
			
			this.Refresh();
			this.Cursor = Cursors.WaitCursor;

			_localDataSet = ConnectExcel("select distinct [Model], [SerialNumber] from [Parts$] where [Kind] = ? and [Load] = ? and [Diameter]  = " + diameterSelectedTextBox.Text + " order by [SerialNumber]", _kind, loadComboBox.Text);
			// A null index 3 also passes this test and is bound as an empty string.
			if (_selectedParts != null && _selectedParts[3] != "")
			{
				_localDataSet = ConnectExcel("select distinct [AP01], [SerialNumber] from [Parts$] where [Kind] = ? and [APN01] = ? order by [SerialNumber]", _kind, _selectedParts[3]);
				if (_localDataSet.Tables[0].Rows.Count > 0)
				{
					if (couplingBarRadioButton.Checked)
						nailPlateRadioButton.Checked =true;
					else
						recessConeRadioButton.Checked = true;
				}
				_localDataSet = ConnectExcel("select distinct [AP02], [SerialNumber] from [Parts$] where [Kind] = ? and [APN02] = ? order by [SerialNumber]", _kind, _selectedParts[3]);
				if (_localDataSet.Tables[0].Rows.Count > 0)
					innerCapRadioButton.Checked = true;
			}

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Rebuilds the list from the non-null main-part slots, then adds at most one additional
		/// part chosen by the radio buttons. The list is cleared first because a ListViewItem can
		/// belong to only one list at a time and adding the same instance again throws. Each column
		/// grows, never shrinks, to 1.1 times the widest measured text: text 100 pixels wide needs
		/// a column of at least 110.
		/// </summary>
		private void PopulatePartNumber()
		{
			
			_partNumbers.Items.Clear();
			Graphics g = CreateGraphics();
			int width;
			float padding = 1.1F;
			foreach (ListViewItem item in _currentPart)
			{
				if (item!=null)
				{
					_partNumbers.Items.Add(item);
					width = (int)g.MeasureString(item.SubItems[0].Text, item.SubItems[0].Font).Width;
					if (_partNumbers.Columns[0].Width < width*padding)
					{
						_partNumbers.Columns[0].Width = (int)(width*padding);
					}
					width = (int)g.MeasureString(item.SubItems[1].Text, item.SubItems[1].Font).Width;
					if (_partNumbers.Columns[1].Width < width*padding)
					{
						_partNumbers.Columns[1].Width = (int)(width*padding);
					}
				}
			}

			// -1 means no additional part; later checks win, so inner cap overrides nail plate,
			// which overrides recess cone.
			int i = - 1;

			if (recessConeRadioButton.Checked)
			{
				// Unchecking the other two raises their CheckedChanged handlers, which call back
				// into this method; the recess cone's part then comes from APN01/AP01 of the first
				// row for kind, load, model and diameter.
				i = 2;
					nailPlateRadioButton.Checked = false;
					innerCapRadioButton.Checked  = false;

					_localDataSet = ConnectExcel("select [APN01], [AP01] from [Parts$] "
						+ "where [Kind] = ? "
						+ "and [Load] = ? "
						+ ((typeComboBox.Text != "") ? "and [Model] = ? " : "")
						+ "and [Diameter] = " + diameterSelectedTextBox.Text + " "
						+ "order by [SerialNumber]", KindLoadModelValues());
					if (_localDataSet.Tables[0].Rows.Count>0)
					{
						DataRow currentRow = _localDataSet.Tables[0].Rows[0];
						currentRow.ItemArray[0].ToString();
						string[] nailPlateArray = new string[2];
						nailPlateArray[0] = currentRow.ItemArray[0].ToString();
						nailPlateArray[1] = currentRow.ItemArray[1].ToString();
						_additionalPart[2] = new ListViewItem(nailPlateArray);
					}
			}

			if (nailPlateRadioButton.Checked)
			{
				i = 0;
			}
			if (innerCapRadioButton.Checked)
			{
				i = 1;
			}

			// Any exception here, for instance from a slot that was never filled, is swallowed,
			// leaving the main parts in place.
			if (i >= 0 )
			{
				try
				{
					// Contains keeps the same additional item from being added twice.
					if (!_partNumbers.Items.Contains(_additionalPart[i]))
					{
						_partNumbers.Items.Add(_additionalPart[i]);
						width = (int)g.MeasureString(_additionalPart[i].SubItems[0].Text, _additionalPart[i].SubItems[0].Font).Width;
						if (_partNumbers.Columns[0].Width < width*padding)
						{
							_partNumbers.Columns[0].Width = (int)(width*padding);
						}
						width = (int)g.MeasureString(_additionalPart[i].SubItems[1].Text, _additionalPart[i].SubItems[1].Font).Width;
						if (_partNumbers.Columns[1].Width < width*padding)
						{
							_partNumbers.Columns[1].Width = (int)(width*padding);
						}
					}
				}
				catch
				{
				}
			}
		}
		#endregion
		/// <summary>
		/// Designer layout: texts, positions and images come from the form's resources, and the
		/// handlers for both combos, five of the six radio buttons, Load, Activated and Closed are
		/// attached here. couplingBarRadioButton and noneRadioButton start checked, and both combos
		/// are drop-down lists, so their text is always one of their items or empty.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SahPartsDialog));
			this._mainPanel = new System.Windows.Forms.Panel();
			this.FaxLabel = new DialogsLabel();
			this.TelephoneLabel = new DialogsLabel();
			this.d83404Label = new DialogsLabel();
			this._sahPictureBox = new System.Windows.Forms.PictureBox();
			this.wwwDorrariaComLink = new System.Windows.Forms.LinkLabel();
			this.stahlwerkFenvozoLabel = new DialogsLabel();
			this.maxTorletroLabel = new DialogsLabel();
			this.tenderLabel = new System.Windows.Forms.LinkLabel();
			this.partNumbersGroupBox = new DialogsGroupBox();
			this._partNumbers = new DialogsListView();
			this._itemNumber = new System.Windows.Forms.ColumnHeader();
			this._specification = new System.Windows.Forms.ColumnHeader();
			this.connectionGropuBox = new DialogsGroupBox();
			this.typeComboBox = new DialogsComboBox();
			this.loadLabel = new DialogsLabel();
			this.typeLabel = new DialogsLabel();
			this.loadComboBox = new DialogsComboBox();
			this.couplingBarRadioButton = new DialogsRadioButton();
			this.connectionBarRadioButton = new DialogsRadioButton();
			this.barAndCouplerMeasurementsGroupBox = new DialogsGroupBox();
			this.diameterSelectedLabel = new DialogsLabel();
			this.couplerLengthLabel = new DialogsLabel();
			this.halfCouplerLengthLabel = new DialogsLabel();
			this.diameterSelectedTextBox = new DialogsTextBox();
			this.couplerLengthTextBox = new DialogsTextBox();
			this.halfCouplerLengthTextBox = new DialogsTextBox();
			this.overviewGroupBox = new DialogsGroupBox();
			this._overviewPictureBox = new System.Windows.Forms.PictureBox();
			this.barEndGroupBox = new DialogsGroupBox();
			this._barEndPictureBox = new System.Windows.Forms.PictureBox();
			this.noteGroupBox = new DialogsGroupBox();
			this.noteLabel = new Fensarex.DialogsBase.Controls.Label();
			this.additionalPartsGroupBox = new DialogsGroupBox();
			this.noneRadioButton = new Fensarex.DialogsBase.Controls.RadioButton();
			this.nailPlateRadioButton = new Fensarex.DialogsBase.Controls.RadioButton();
			this.recessConeRadioButton = new Fensarex.DialogsBase.Controls.RadioButton();
			this.innerCapRadioButton = new Fensarex.DialogsBase.Controls.RadioButton();
			this._mainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._sahPictureBox)).BeginInit();
			this.partNumbersGroupBox.SuspendLayout();
			this.connectionGropuBox.SuspendLayout();
			this.barAndCouplerMeasurementsGroupBox.SuspendLayout();
			this.overviewGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._overviewPictureBox)).BeginInit();
			this.barEndGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._barEndPictureBox)).BeginInit();
			this.noteGroupBox.SuspendLayout();
			this.additionalPartsGroupBox.SuspendLayout();
			this.SuspendLayout();
			//
			// _mainPanel
			//
			resources.ApplyResources(this._mainPanel, "_mainPanel");
			this._mainPanel.BackColor = System.Drawing.Color.Transparent;
			this._mainPanel.Controls.Add(this.FaxLabel);
			this._mainPanel.Controls.Add(this.TelephoneLabel);
			this._mainPanel.Controls.Add(this.d83404Label);
			this._mainPanel.Controls.Add(this._sahPictureBox);
			this._mainPanel.Controls.Add(this.partNumbersGroupBox);
			this._mainPanel.Controls.Add(this.connectionGropuBox);
			this._mainPanel.Controls.Add(this.wwwDorrariaComLink);
			this._mainPanel.Controls.Add(this.stahlwerkFenvozoLabel);
			this._mainPanel.Controls.Add(this.maxTorletroLabel);
			this._mainPanel.Controls.Add(this.tenderLabel);
			this._mainPanel.Controls.Add(this.barAndCouplerMeasurementsGroupBox);
			this._mainPanel.Controls.Add(this.overviewGroupBox);
			this._mainPanel.Controls.Add(this.barEndGroupBox);
			this._mainPanel.Controls.Add(this.noteGroupBox);
			this._mainPanel.Controls.Add(this.additionalPartsGroupBox);
			this._mainPanel.Name = "_mainPanel";

			this.FaxLabel.BackColor = System.Drawing.Color.Transparent;
			this.FaxLabel.FixedSize=false;
			resources.ApplyResources(this.FaxLabel, "FaxLabel");
			this.FaxLabel.Name = "FaxLabel";
			

			this.TelephoneLabel.BackColor = System.Drawing.Color.Transparent;
			this.TelephoneLabel.FixedSize=false;
			resources.ApplyResources(this.TelephoneLabel, "TelephoneLabel");
			this.TelephoneLabel.Name = "TelephoneLabel";
			
			this.d83404Label.BackColor = System.Drawing.Color.Transparent;
			this.d83404Label.FixedSize=false;
			resources.ApplyResources(this.d83404Label, "d83404Label");
			this.d83404Label.Name = "d83404Label";
			
			this._sahPictureBox.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this._sahPictureBox, "_sahPictureBox");
			this._sahPictureBox.Name = "_sahPictureBox";
			this._sahPictureBox.TabStop = false;
			
			this.wwwDorrariaComLink.ActiveLinkColor = System.Drawing.Color.Transparent;
			this.wwwDorrariaComLink.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.wwwDorrariaComLink, "wwwDorrariaComLink");
			this.wwwDorrariaComLink.Name = "wwwDorrariaComLink";
			this.wwwDorrariaComLink.TabStop = true;
			this.wwwDorrariaComLink.UseCompatibleTextRendering=true;
			
			this.stahlwerkFenvozoLabel.BackColor = System.Drawing.Color.Transparent;
			this.stahlwerkFenvozoLabel.FixedSize=false;
			resources.ApplyResources(this.stahlwerkFenvozoLabel, "stahlwerkFenvozoLabel");
			this.stahlwerkFenvozoLabel.Name = "stahlwerkFenvozoLabel";
			
			this.maxTorletroLabel.BackColor = System.Drawing.Color.Transparent;
			this.maxTorletroLabel.FixedSize=false;
			resources.ApplyResources(this.maxTorletroLabel, "maxTorletroLabel");
			this.maxTorletroLabel.Name = "maxTorletroLabel";
			
			this.tenderLabel.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.tenderLabel, "tenderLabel");
			this.tenderLabel.Name = "tenderLabel";
			this.tenderLabel.TabStop = true;
			this.tenderLabel.UseCompatibleTextRendering=true;
			
			this.partNumbersGroupBox.BackColor = System.Drawing.Color.Transparent;
			this.partNumbersGroupBox.BoxedContainer = false;
			this.partNumbersGroupBox.Controls.Add(this._partNumbers);
			resources.ApplyResources(this.partNumbersGroupBox, "partNumbersGroupBox");
			this.partNumbersGroupBox.Marked = false;
			this.partNumbersGroupBox.Name = "partNumbersGroupBox";
			this.partNumbersGroupBox.TabStop = false;
			
			this._partNumbers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this._itemNumber,
			this._specification});
			resources.ApplyResources(this._partNumbers, "_partNumbers");
			this._partNumbers.Name = "_partNumbers";
			this._partNumbers.UseCompatibleStateImageBehavior = false;
			this._partNumbers.View = System.Windows.Forms.View.Details;
			
			resources.ApplyResources(this._itemNumber, "_itemNumber");
			
			resources.ApplyResources(this._specification, "_specification");
			
			this.connectionGropuBox.BackColor = System.Drawing.Color.Transparent;
			this.connectionGropuBox.BoxedContainer = false;
			this.connectionGropuBox.Controls.Add(this.typeComboBox);
			this.connectionGropuBox.Controls.Add(this.loadLabel);
			this.connectionGropuBox.Controls.Add(this.typeLabel);
			this.connectionGropuBox.Controls.Add(this.loadComboBox);
			this.connectionGropuBox.Controls.Add(this.couplingBarRadioButton);
			this.connectionGropuBox.Controls.Add(this.connectionBarRadioButton);
			resources.ApplyResources(this.connectionGropuBox, "connectionGropuBox");
			this.connectionGropuBox.Marked = false;
			this.connectionGropuBox.Name = "connectionGropuBox";
			this.connectionGropuBox.TabStop = false;
						
			this.typeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.typeComboBox.DropDownWidth = 121;
			resources.ApplyResources(this.typeComboBox, "typeComboBox");
			this.typeComboBox.Name = "typeComboBox";
			this.typeComboBox.SelectedIndexChanged += (new System.EventHandler(this.typeComboBox_SelectedIndexChanged));
			
			this.loadLabel.FixedSize=false;
			resources.ApplyResources(this.loadLabel, "loadLabel");
			this.loadLabel.Name = "loadLabel";
			
			this.typeLabel.FixedSize=false;
			resources.ApplyResources(this.typeLabel, "typeLabel");
			this.typeLabel.Name = "typeLabel";
			
			this.loadComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.loadComboBox.DropDownWidth = 121;
			resources.ApplyResources(this.loadComboBox, "loadComboBox");
			this.loadComboBox.Name = "loadComboBox";
			this.loadComboBox.SelectedIndexChanged += (new System.EventHandler(this.loadComboBox_SelectedIndexChanged));
			
			this.couplingBarRadioButton.Checked = true;
			resources.ApplyResources(this.couplingBarRadioButton, "couplingBarRadioButton");
			this.couplingBarRadioButton.Name = "couplingBarRadioButton";
			this.couplingBarRadioButton.TabStop = true;
			this.couplingBarRadioButton.CheckedChanged += (new System.EventHandler(this.couplingBarRadioButton_CheckedChanged));
			
			resources.ApplyResources(this.connectionBarRadioButton, "connectionBarRadioButton");
			this.connectionBarRadioButton.Name = "connectionBarRadioButton";
			this.connectionBarRadioButton.CheckedChanged += (new System.EventHandler(this.connectionBarRadioButton_CheckedChanged));
			
			this.barAndCouplerMeasurementsGroupBox.BackColor = System.Drawing.Color.Transparent;
			this.barAndCouplerMeasurementsGroupBox.BoxedContainer = false;
			this.barAndCouplerMeasurementsGroupBox.Controls.Add(this.diameterSelectedLabel);
			this.barAndCouplerMeasurementsGroupBox.Controls.Add(this.couplerLengthLabel);
			this.barAndCouplerMeasurementsGroupBox.Controls.Add(this.halfCouplerLengthLabel);
			this.barAndCouplerMeasurementsGroupBox.Controls.Add(this.diameterSelectedTextBox);
			this.barAndCouplerMeasurementsGroupBox.Controls.Add(this.couplerLengthTextBox);
			this.barAndCouplerMeasurementsGroupBox.Controls.Add(this.halfCouplerLengthTextBox);
			resources.ApplyResources(this.barAndCouplerMeasurementsGroupBox, "barAndCouplerMeasurementsGroupBox");
			this.barAndCouplerMeasurementsGroupBox.Marked = false;
			this.barAndCouplerMeasurementsGroupBox.Name = "barAndCouplerMeasurementsGroupBox";
			this.barAndCouplerMeasurementsGroupBox.TabStop = false;
			
			this.diameterSelectedLabel.FixedSize=false;
			resources.ApplyResources(this.diameterSelectedLabel, "diameterSelectedLabel");
			this.diameterSelectedLabel.Name = "diameterSelectedLabel";
			
			this.couplerLengthLabel.FixedSize=false;
			resources.ApplyResources(this.couplerLengthLabel, "couplerLengthLabel");
			this.couplerLengthLabel.Name = "couplerLengthLabel";
			
			this.halfCouplerLengthLabel.FixedSize=false;
			resources.ApplyResources(this.halfCouplerLengthLabel, "halfCouplerLengthLabel");
			this.halfCouplerLengthLabel.Name = "halfCouplerLengthLabel";
			
			resources.ApplyResources(this.diameterSelectedTextBox, "diameterSelectedTextBox");
			this.diameterSelectedTextBox.Name = "diameterSelectedTextBox";
			this.diameterSelectedTextBox.Marked = false;
			this.diameterSelectedTextBox.MinimumSize = new System.Drawing.Size(10, 20);
			this.diameterSelectedTextBox.ReadOnly = true;
			
			resources.ApplyResources(this.couplerLengthTextBox, "couplerLengthTextBox");
			this.couplerLengthTextBox.Name = "couplerLengthTextBox";
			this.couplerLengthTextBox.Marked = false;
			this.couplerLengthTextBox.MinimumSize = new System.Drawing.Size(10, 20);
			this.couplerLengthTextBox.ReadOnly = true;
			
			resources.ApplyResources(this.halfCouplerLengthTextBox, "halfCouplerLengthTextBox");
			this.halfCouplerLengthTextBox.Name = "halfCouplerLengthTextBox";
			this.halfCouplerLengthTextBox.Marked = false;
			this.halfCouplerLengthTextBox.MinimumSize = new System.Drawing.Size(10, 20);
			this.halfCouplerLengthTextBox.ReadOnly = true;
			
			this.overviewGroupBox.BackColor = System.Drawing.Color.Transparent;
			this.overviewGroupBox.BoxedContainer = false;
			this.overviewGroupBox.Controls.Add(this._overviewPictureBox);
			resources.ApplyResources(this.overviewGroupBox, "overviewGroupBox");
			this.overviewGroupBox.Marked = false;
			this.overviewGroupBox.Name = "overviewGroupBox";
			this.overviewGroupBox.TabStop = false;
			
			resources.ApplyResources(this._overviewPictureBox, "_overviewPictureBox");
			this._overviewPictureBox.Name = "_overviewPictureBox";
			this._overviewPictureBox.TabStop = false;

			this.barEndGroupBox.BackColor = System.Drawing.Color.Transparent;
			this.barEndGroupBox.BoxedContainer = false;
			this.barEndGroupBox.Controls.Add(this._barEndPictureBox);
			resources.ApplyResources(this.barEndGroupBox, "barEndGroupBox");
			this.barEndGroupBox.Marked = false;
			this.barEndGroupBox.Name = "barEndGroupBox";
			this.barEndGroupBox.TabStop = false;
			
			resources.ApplyResources(this._barEndPictureBox, "_barEndPictureBox");
			this._barEndPictureBox.Name = "_barEndPictureBox";
			this._barEndPictureBox.TabStop = false;

			this.noteGroupBox.BackColor = System.Drawing.Color.Transparent;
			this.noteGroupBox.BoxedContainer = false;
			this.noteGroupBox.Controls.Add(this.noteLabel);
			resources.ApplyResources(this.noteGroupBox, "noteGroupBox");
			this.noteGroupBox.Marked = false;
			this.noteGroupBox.Name = "noteGroupBox";
			this.noteGroupBox.TabStop = false;
			
			this.noteLabel.FixedSize=false;
			resources.ApplyResources(this.noteLabel, "noteLabel");
			this.noteLabel.Name = "noteLabel";
			
			this.additionalPartsGroupBox.BackColor = System.Drawing.Color.Transparent;
			this.additionalPartsGroupBox.BoxedContainer = false;
			this.additionalPartsGroupBox.Controls.Add(this.noneRadioButton);
			this.additionalPartsGroupBox.Controls.Add(this.nailPlateRadioButton);
			this.additionalPartsGroupBox.Controls.Add(this.recessConeRadioButton);
			this.additionalPartsGroupBox.Controls.Add(this.innerCapRadioButton);
			resources.ApplyResources(this.additionalPartsGroupBox, "additionalPartsGroupBox");
			this.additionalPartsGroupBox.Marked = false;
			this.additionalPartsGroupBox.Name = "additionalPartsGroupBox";
			this.additionalPartsGroupBox.TabStop = false;
			
			this.noneRadioButton.Checked = true;
			resources.ApplyResources(this.noneRadioButton, "noneRadioButton");
			this.noneRadioButton.Name = "noneRadioButton";
			this.noneRadioButton.TabStop = true;
			
			resources.ApplyResources(this.nailPlateRadioButton, "nailPlateRadioButton");
			this.nailPlateRadioButton.Name = "nailPlateRadioButton";
			this.nailPlateRadioButton.CheckedChanged += (new System.EventHandler(this.nailPlateRadioButton_CheckedChanged));
			
			resources.ApplyResources(this.recessConeRadioButton, "recessConeRadioButton");
			this.recessConeRadioButton.Name = "recessConeRadioButton";
			this.recessConeRadioButton.CheckedChanged += (new System.EventHandler(this.recessConeRadioButton_CheckedChanged));
			
			resources.ApplyResources(this.innerCapRadioButton, "innerCapRadioButton");
			this.innerCapRadioButton.Name = "innerCapRadioButton";
			this.innerCapRadioButton.CheckedChanged += (new System.EventHandler(this.innerCapRadioButton_CheckedChanged));
			//
			// SahPartsDialog
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OkCancel;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this._mainPanel);
			this.DoActivation = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "SahPartsDialog";
			this.Closed += new System.EventHandler(this.SahPartsDialog_Closed);
			this.Activated += new System.EventHandler(this.SahPartsDialog_Activated);
			this.Load += new System.EventHandler(this.SahPartsDialog_Load);
			this.Controls.SetChildIndex(this._mainPanel, 0);
			this._mainPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._sahPictureBox)).EndInit();
			this.partNumbersGroupBox.ResumeLayout(false);
			this.connectionGropuBox.ResumeLayout(false);
			this.barAndCouplerMeasurementsGroupBox.ResumeLayout(false);
			this.barAndCouplerMeasurementsGroupBox.PerformLayout();
			this.overviewGroupBox.ResumeLayout(false);
			this.overviewGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._overviewPictureBox)).EndInit();
			this.barEndGroupBox.ResumeLayout(false);
			this.barEndGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._barEndPictureBox)).EndInit();
			this.noteGroupBox.ResumeLayout(false);
			this.additionalPartsGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// The diameter text must be set before PopulateLoadCombo, whose queries splice it in. An
		/// end-anchorage kind disables every bar-type and additional-part button; any other kind
		/// enables the bar types, nail plate and inner cap, while the recess cone stays disabled
		/// until the connecting-bar handler finds one.
		/// </summary>
		private void SahPartsDialog_Load(object sender, System.EventArgs e)
		{
			FormLoad (sender, e, this);
			diameterSelectedTextBox.Text = _barDiameterInt.ToString();
			if (_kind == "End Anchorage Bar")
			{
				this.Text = Strings.SAHEndAnchorage;

				couplingBarRadioButton.Enabled = false;
				connectionBarRadioButton.Enabled = false;

				nailPlateRadioButton.Enabled = false;
				innerCapRadioButton.Enabled = false;
				recessConeRadioButton.Enabled = false;
			}
			else
			{
				
				this.Text = Strings.SAHConnectionWithCoupler;

				couplingBarRadioButton.Enabled = true;
				connectionBarRadioButton.Enabled = true;

				nailPlateRadioButton.Enabled = true;
				innerCapRadioButton.Enabled = true;
				recessConeRadioButton.Enabled = false;

				couplingBarRadioButton.Checked = true;
				couplingBarRadioButton.Focus();
			}
		
			switch (_kind)
			{
				case "Coupling Bar":
					break;

				case "End Anchorage Bar":
					break;
					
				case "Connecting Bar":
					// _byCheckCode keeps the coupling-bar handler idle while the check moves, then
					// the connecting-bar handler is run directly so the part and model lists
					// reflect that kind.
					_byCheckCode = true;
					connectionBarRadioButton.Checked = true;
					_byCheckCode = false;
					connectionBarRadioButton_CheckedChanged(connectionBarRadioButton, new System.EventArgs());
					break;

				default:
					break;
			}
			if (connectionBarRadioButton.Checked == false)
			{
				couplingBarRadioButton.Focus();
			}
			// Filling the loads cascades through the load and model handlers down to the part
			// list.
			PopulateLoadCombo();

		}
		private void loadComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			PopulateTypeCombo();
		}

		/// <summary>
		/// Copies the first column, the part number, of each listed row in list order; the
		/// description column is not returned.
		/// </summary>
		private void SahPartsDialog_Closed(object sender, System.EventArgs e)
		{
			if (_ok == true)
			{
				_parts = new string[_partNumbers.Items.Count];
				int i=0;
				foreach(ListViewItem item in _partNumbers.Items)
				{
					_parts[i++] = item.SubItems[0].Text;
				}
			}
			else
			{
				_parts = new string[0];
			}
		}

		void HandleOkButtonClick(object sender, System.EventArgs e)
		{
			// Must be set before the form closes, since the Closed handler reads it.
			_ok = true;
			// Mono raises Closed as soon as the OK button sets the dialog result, before this handler has run:
			// the parts are collected again.
			if (Type.GetType("Mono.Runtime") != null)
				SahPartsDialog_Closed(this, EventArgs.Empty);
			DialogResult = DialogResult.OK;
			Close() ;
		}
		
		void HandleCancelButtonClick(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close() ;
		}

		/// <summary>
		/// Unchecks the recess cone first, so the recess-cone branch of PopulatePartNumber, which
		/// would uncheck the nail plate again, does not run. This handler runs on both check and
		/// uncheck.
		/// </summary>
		private void nailPlateRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			recessConeRadioButton.Checked = false;
			PopulatePartNumber();
		}

		/// <summary>
		/// Like the recess-cone handler, runs on check and uncheck alike and only rebuilds the
		/// list.
		/// </summary>
		private void innerCapRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			PopulatePartNumber();
		}

		private void recessConeRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			PopulatePartNumber();
		}

		private void SahPartsDialog_Activated(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Clears the images, lengths and part list, disables the list and OK, and puts a message
		/// on ctrl. For the load combo it looks up the diameters offered for the load, for the
		/// model combo those offered for load and model, with any trailing "*" removed before
		/// binding. With no offered diameter, the Turnbuckle and ConnectionWithContactCoupler
		/// models get no message; anything else gets the invalid-diameter text.
		/// </summary>
		private void setError(System.Windows.Forms.Control ctrl)
		{
			_overviewPictureBox.Image = null;
			_barEndPictureBox.Image = null;
			_partNumbers.Enabled = false;
			couplerLengthTextBox.Text = "";
			halfCouplerLengthTextBox.Text = "";			
			if (ctrl==loadComboBox)
			{
                _localDataSet = ConnectExcel("select distinct [Diameter], [SerialNumber] from [Parts$] "
					+ "where [Kind] = ? "
					+ "and [Load] = ? "
					+ "order by [SerialNumber]",
					_kind,
					((loadComboBox.Text.EndsWith("*"))? loadComboBox.Text.Substring(0, loadComboBox.Text.Length -1) : loadComboBox.Text));
		
			}

			if (ctrl==typeComboBox)
			{
                _localDataSet = ConnectExcel("select distinct [Diameter], [SerialNumber] from [Parts$] "
					+ "where [Kind] = ? "
					+ "and [Load] = ? "
					+ "and [Model] = ? "
					+ "order by [SerialNumber]",
					_kind,
					((loadComboBox.Text.EndsWith("*"))? loadComboBox.Text.Substring(0, loadComboBox.Text.Length -1) : loadComboBox.Text),
					((typeComboBox.Text.EndsWith("*"))? typeComboBox.Text.Substring(0, typeComboBox.Text.Length -1) : typeComboBox.Text));
			}

			string message = "";
			// Joins the diameters into a readable list: rows 16, 20, 25 give "16, 20, 25, ",
			// trimmed to "16, 20, 25,", cut to "16, 20, 25", then " and" goes before the last
			// comma ("16, 20 and, 25") and that comma is removed, giving "16, 20 and 25"; a single
			// value stays "16".
			if (_localDataSet.Tables[0].Rows.Count>0)
			{
				foreach(DataRow currentRow in _localDataSet.Tables[0].Rows)
				{
					message = message + currentRow.ItemArray[0].ToString() + ", ";
				}
				message = message.Trim();
				message = message.Remove(message.Length-1, 1);
				if (message.LastIndexOf(",") >= 0)
				{
					message = message.Insert(message.LastIndexOf(","), " and");
					message = message.Remove(message.LastIndexOf(","), 1);
				}
				_mainErrorProvider.SetError(ctrl, String.Format(Strings.SelectionNotOfferedForSelectedBarDiameter1,message));

			}
			else if (typeComboBox.Text == Strings.Turnbuckle || typeComboBox.Text == Strings.ConnectionWithContactCoupler)
			{
			}
			else
				_mainErrorProvider.SetError(ctrl, Strings.InvalidDiameter);
			
			_okButton.Enabled = false;
			_partNumbers.Items.Clear();
		}

		/// <summary>
		/// Undoes the enabling part of setError and clears the message on ctrl; images, lengths and
		/// list come back only with the next GenaratePartsList or GenarateDiagram call.
		/// </summary>
		private void releaseError(System.Windows.Forms.Control ctrl)
		{
			_partNumbers.Enabled = true;
			_mainErrorProvider.SetError(ctrl, "");
			_okButton.Enabled = true;
		}

		/// <summary>
		/// Reads the first row in SerialNumber order for kind, load, model (when set) and diameter,
		/// and from it fills the lengths, both slot arrays, both images and _lockNut before
		/// rebuilding the list. Column positions 0 to 14 follow the select list, so adding or
		/// reordering a column means changing every index below. With no matching row nothing
		/// changes and the fields keep their earlier values.
		/// </summary>
		private void GenaratePartsList()
		{
			
			this.Refresh();
			this.Cursor = Cursors.WaitCursor;
			_localDataSet = ConnectExcel( "select distinct [Length], "
										 + "[PartNumber], "
										 + "[Part], "
										 + "[PartNumber01], "
										 + "[Part01], "
										 + "[PartNumber02], "
										 + "[Part02], "
										 + "[APN01], "
										 + "[AP01], "
										 + "[APN02], "
										 + "[AP02], "
										 + "[Overview], "
										 + "[BarEnd], "
										 + "[SerialNumber], "
										 + "[LockNut] "
										 + "from [Parts$] "
										 + "where [Kind] = ? "
										 + "and [Load] = ? "
										 + ((typeComboBox.Text != "") ? "and [Model] = ? " : "")
										 + "and [Diameter] = " + diameterSelectedTextBox.Text + " "
										 + "order by [SerialNumber]", KindLoadModelValues());

			if (_localDataSet.Tables[0].Rows.Count>0)
			{
				DataRow currentRow = _localDataSet.Tables[0].Rows[0];
				currentRow.ItemArray[0].ToString();
				couplerLengthTextBox.Text = currentRow.ItemArray[0].ToString();
				try
				{
                    // Half of the parsed coupler length, so "120" gives 60; text that does not
                    // parse under the current culture leaves the field empty.
                    float halfCouplerLength = Single.Parse(couplerLengthTextBox.Text)/2;
					halfCouplerLengthTextBox.Text = halfCouplerLength.ToString();
				}
				catch
				{
					halfCouplerLengthTextBox.Text = "";
				}

				// New arrays each time, so the list never shows slots from an earlier row; slot 2
				// of _additionalPart stays null for the recess-cone code to fill.
				_currentPart = new ListViewItem[3];
				_additionalPart = new ListViewItem[3];

				string[] temp = new string[2];

				temp[0] = currentRow.ItemArray[1].ToString();
				temp[1] = currentRow.ItemArray[2].ToString();
				_currentPart[0] = new ListViewItem(temp);
				if (currentRow.ItemArray[3].ToString() != "")
				{
					temp[0] = currentRow.ItemArray[3].ToString();
					temp[1] = currentRow.ItemArray[4].ToString();
					_currentPart[1] = new ListViewItem(temp);
				}
				if (currentRow.ItemArray[5].ToString() != "")
				{
					temp[0] = currentRow.ItemArray[5].ToString();
					temp[1] = currentRow.ItemArray[6].ToString();
					_currentPart[2] = new ListViewItem(temp);
				}
				// Additional slots 0 and 1 are created even when their part number is empty, so
				// the coupling-bar handler can test their text.
				temp[0] = currentRow.ItemArray[7].ToString();
				temp[1] = currentRow.ItemArray[8].ToString();
				_additionalPart[0] = new ListViewItem(temp);
				temp[0] = currentRow.ItemArray[9].ToString();
				temp[1] = currentRow.ItemArray[10].ToString();
				_additionalPart[1] = new ListViewItem(temp);


				// An empty or missing file name falls back to the placeholder image in the same
				// folder. The placeholder itself must exist, or Image.FromFile throws. The full path, as Mono's GDI+
				// takes no '\' for a folder.
				if (File.Exists(_dataDirectory + "images\\" + currentRow.ItemArray[11].ToString()))
				{
					_overviewPictureBox.Image = Image.FromFile(Path.GetFullPath(_dataDirectory + "images\\" + currentRow.ItemArray[11].ToString()));
				}
				else
				{
					_overviewPictureBox.Image = Image.FromFile(Path.GetFullPath(_dataDirectory + "images\\NoOverviewImage.gif"));
				}

				// End-anchorage bars show no bar-end image.
				if (_kind != "End Anchorage Bar")
				{
					if (File.Exists(_dataDirectory + "images\\" + currentRow.ItemArray[12].ToString()))
					{
						_barEndPictureBox.Image = Image.FromFile(Path.GetFullPath(_dataDirectory + "images\\" + currentRow.ItemArray[12].ToString()));
					}
					else
					{
						_barEndPictureBox.Image = Image.FromFile(Path.GetFullPath(_dataDirectory + "images\\NoBarEndImage.gif"));	
					}
				}
				else
				{
					_barEndPictureBox.Image = null;
				}
				
				// Convert.ToInt16 throws on an empty cell or a value outside -32768 to 32767, and
				// nothing here catches it.
				_lockNut = System.Convert.ToInt16(currentRow.ItemArray[14].ToString());
				

				PopulatePartNumber();
			}
			this.Cursor = Cursors.Default;
		}		


		
		/// <summary>
		/// Does the connecting-bar work only while that button is checked and enabled: it switches
		/// _kind, disables nail plate and inner cap, and enables the recess cone only when the row
		/// has an APN01 value. The rest runs on every call, including when the button is unchecked:
		/// it resets to no additional part, regenerates the list, refills the models for the
		/// current _kind and reselects the user's last model under _byCode.
		/// </summary>
		private void connectionBarRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (connectionBarRadioButton.Checked && connectionBarRadioButton.Enabled)
			{
				_kind = "Connecting Bar";
				nailPlateRadioButton.Enabled = false;
				innerCapRadioButton.Enabled = false;
				GenaratePartsList();
				// GenaratePartsList already added the main parts through PopulatePartNumber, so
				// the list is cleared before they are added again.
				_partNumbers.Items.Clear();
				Graphics g = CreateGraphics();
				int width;
				float padding = 1.1F;

				foreach (ListViewItem item in _currentPart)
				{
					if (item!=null)
					{
						_partNumbers.Items.Add(item);
						width = (int)g.MeasureString(item.SubItems[0].Text, item.SubItems[0].Font).Width;
						if (_partNumbers.Columns[0].Width < width*padding)
						{
							_partNumbers.Columns[0].Width = (int)(width*padding);
						}
						width = (int)g.MeasureString(item.SubItems[1].Text, item.SubItems[1].Font).Width;
						if (_partNumbers.Columns[1].Width < width*padding)
						{
							_partNumbers.Columns[1].Width = (int)(width*padding);
						}
					}
				}

				_localDataSet = ConnectExcel("select [APN01], [AP01] from [Parts$] "
					+ "where [Kind] = ? "
					+ "and [Load] = ? "
					+ ((typeComboBox.Text != "") ? "and [Model] = ? " : "")
					+ "and [Diameter] = " + diameterSelectedTextBox.Text + " "
					+ "order by [SerialNumber]", KindLoadModelValues());
				string[] nailPlateArray = new string[2];
				if (_localDataSet.Tables[0].Rows.Count>0)
				{
					DataRow currentRow = _localDataSet.Tables[0].Rows[0];
					currentRow.ItemArray[0].ToString();
					nailPlateArray[0] = currentRow.ItemArray[0].ToString();
					nailPlateArray[1] = currentRow.ItemArray[1].ToString();
					_additionalPart[2] = new ListViewItem(nailPlateArray);
				}
				else
				{
					recessConeRadioButton.Checked = false;
				}
				
				// A missing slot 2, when no row was found, throws here and the catch unchecks the
				// recess cone.
				try
				{
					if (_additionalPart[2].SubItems[0].Text == "" )
					{
						recessConeRadioButton.Enabled = false;
					}
					else
					{
						recessConeRadioButton.Enabled = true;
					}
				}
				catch
				{
					recessConeRadioButton.Checked = false;
				}
			}
			noneRadioButton.Checked = true;
			GenaratePartsList();
			

			typeComboBox.Items.Clear();


			_localDataSet = ConnectExcel("select distinct [Model], [SerialNumber] from [Parts$] where [Kind] = ? and [Load] = ? and [Diameter]  = " + diameterSelectedTextBox.Text + " order by [SerialNumber]", _kind, loadComboBox.Text);

			foreach(DataRow currentRow in _localDataSet.Tables[0].Rows)
			{
				if (!typeComboBox.Items.Contains(currentRow.ItemArray[0].ToString() ))
				{
					typeComboBox.Items.Add(currentRow.ItemArray[0].ToString());
				}
			}
			_localDataSet = ConnectExcel("select distinct [Model], [SerialNumber] from [Parts$] where [Kind] = ? and [Load] = ? and [Diameter]  <> " + diameterSelectedTextBox.Text + " order by [SerialNumber]", _kind, loadComboBox.Text);

			foreach(DataRow currentRow in _localDataSet.Tables[0].Rows)
			{
				if (!typeComboBox.Items.Contains(currentRow.ItemArray[0].ToString() ) & !typeComboBox.Items.Contains(currentRow.ItemArray[0].ToString() + "*"))
				{
					typeComboBox.Items.Add(currentRow.ItemArray[0].ToString() + "*");
				}
			}
			typeComboBox.Refresh();
			_byCode = true;

			// Reselection tries the remembered item as it is, then with "*" added, then with "*"
			// removed, else the first model: a remembered "M2*" against a list holding "M2"
			// selects "M2". With no remembered item, ToString throws and the catch leaves no model
			// selected.
			try
			{
				if (typeComboBox.Items.Contains(_lastTypeComboItem.ToString()))
				{
					typeComboBox.SelectedItem = _lastTypeComboItem;
				}
				else if (typeComboBox.Items.Contains(_lastTypeComboItem.ToString() + "*"))
				{
					typeComboBox.SelectedItem = _lastTypeComboItem?.ToString() + "*";
				}
				else if (typeComboBox.Items.Contains(_lastTypeComboItem.ToString().Replace("*", "")))
				{
					typeComboBox.SelectedItem = _lastTypeComboItem.ToString().Replace("*", "");
				}
				else
				{
					typeComboBox.SelectedIndex = 0;
				}
			}
			catch{}
			_byCode = false;

			// An empty model text throws on the character lookup and is swallowed, so neither the
			// error nor the diagram is updated.
			try
			{
				if (typeComboBox.Text[typeComboBox.Text.Length - 1] == '*')
				{
					setError(typeComboBox);
					return;
				}
				releaseError(typeComboBox);
				GenarateDiagram();
			}
			catch {}
			
		}

		/// <summary>
		/// Starts a process by the name IExplore with a fixed address; Process.Start throws if that
		/// name cannot be resolved.
		/// </summary>
		private void wwwDorrariaComLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("IExplore", "http://www.steelworks.example");
		}

		private void tenderLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("IExplore", "http://www.steelworks.example//public_main_modul.php?document_id=154&time=t451d17d7625fc");
		}
		private void FENSAREXPictureBox_Click(object sender, System.EventArgs e)
		{
			Process.Start("IExplore", "http://www.cadvendor.example");
		}

		/// <summary>
		/// Returns at once while Load sets _byCheckCode. When the coupling button is checked and
		/// enabled, it switches _kind, checks nail plate and then inner cap around regenerating the
		/// list, and disables either one whose part number in the new row is empty. As in the
		/// connecting-bar handler, the rest always runs: no additional part, model list refilled
		/// and the last model reselected.
		/// </summary>
		private void couplingBarRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (_byCheckCode == true)
			{
				return;
			}

			if (couplingBarRadioButton.Checked && couplingBarRadioButton.Enabled)
			{
				_kind = "Coupling Bar";
				recessConeRadioButton.Enabled = false;
				nailPlateRadioButton.Enabled = true;
				innerCapRadioButton.Enabled = true;

				int i = -1;
				nailPlateRadioButton.Checked = true;
				this.Refresh();
				// The slot tests below rely on GenaratePartsList having found a row at some point;
				// otherwise the slots are null.
				GenaratePartsList();
				if (nailPlateRadioButton.Checked)
				{
					i = 0;
					if (i == 0 && _additionalPart[i].SubItems[0].Text == "" )
					{
						nailPlateRadioButton.Enabled = false;
					}
					else
					{
						nailPlateRadioButton.Enabled = true;
					}
				}

				innerCapRadioButton.Checked = true;

				if (innerCapRadioButton.Checked)
				{
					i = 1;
					if (i == 1 && _additionalPart[i].SubItems[0].Text == "" )
					{
						innerCapRadioButton.Enabled = false;
					}
					else
					{
						innerCapRadioButton.Enabled = true;
					}
				}
				
			}
			noneRadioButton.Checked = true;

			typeComboBox.Items.Clear();
			_localDataSet = ConnectExcel("select distinct [Model], [SerialNumber] from [Parts$] where [Kind] = ? and [Load] = ? and [Diameter]  = " + diameterSelectedTextBox.Text + " order by [SerialNumber]", _kind, loadComboBox.Text);

			foreach(DataRow currentRow in _localDataSet.Tables[0].Rows)
			{
				if (!typeComboBox.Items.Contains(currentRow.ItemArray[0].ToString() ))
				{
					typeComboBox.Items.Add(currentRow.ItemArray[0].ToString());
				}
			}

			_localDataSet = ConnectExcel("select distinct [Model], [SerialNumber] from [Parts$] where [Kind] = ? and [Load] = ? and [Diameter]  <> " + diameterSelectedTextBox.Text + " order by [SerialNumber]", _kind, loadComboBox.Text);

			foreach(DataRow currentRow in _localDataSet.Tables[0].Rows)
			{
				if (!typeComboBox.Items.Contains(currentRow.ItemArray[0].ToString() ) & !typeComboBox.Items.Contains(currentRow.ItemArray[0].ToString() + "*"))
				{
					typeComboBox.Items.Add(currentRow.ItemArray[0].ToString() + "*");
				}
			}
			typeComboBox.Refresh();
			_byCode = true;

			try
			{
				if (typeComboBox.Items.Contains(_lastTypeComboItem.ToString()))
				{
					typeComboBox.SelectedItem = _lastTypeComboItem;
				}
				else if (typeComboBox.Items.Contains(_lastTypeComboItem.ToString() + "*"))
				{
					typeComboBox.SelectedItem = _lastTypeComboItem?.ToString() + "*";
				}
				else if (typeComboBox.Items.Contains(_lastTypeComboItem.ToString().Replace("*", "")))
				{
					typeComboBox.SelectedItem = _lastTypeComboItem.ToString().Replace("*", "");
				}
				else
				{
					typeComboBox.SelectedIndex = 0;
				}
			}
			catch
			{
				// Unlike the connecting-bar handler, a failed reselection falls back to the first
				// model.
				typeComboBox.SelectedIndex = 0;
			}
			
			_byCode = false;


			// Not wrapped in try, so an empty model text throws out of this handler.
			if (typeComboBox.Text[typeComboBox.Text.Length - 1] == '*')
			{
				setError(typeComboBox);
				return;
			}
			releaseError(typeComboBox);
			GenarateDiagram();

		}

		/// <summary>
		/// Ignored while code changes the list under _byCode. Otherwise it remembers the user's
		/// choice, checks it, runs both bar-type handlers (each does its kind-specific part only
		/// for its own checked button) and regenerates the part list last so the list matches the
		/// final state. Those handlers rebuild the model list, which would raise this event again,
		/// so they set _byCode around it.
		/// </summary>
		private void typeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (_byCode)
			{
				return;
			}

			_typeComboIndex = typeComboBox.SelectedIndex;
			_lastTypeComboItem = typeComboBox.SelectedItem;
			PopulateModelCombo();
			this.connectionBarRadioButton_CheckedChanged(this.connectionBarRadioButton, new System.EventArgs());
			this.couplingBarRadioButton_CheckedChanged(this.couplingBarRadioButton, new System.EventArgs());

			GenaratePartsList();
		}

		/// <summary>
		/// Runs the same query as GenaratePartsList but refreshes only the coupler length and the
		/// two images; the half length, part slots, list and _lockNut are left alone.
		/// </summary>
		private void GenarateDiagram()
		{
			this.Refresh();
			this.Cursor = Cursors.WaitCursor;
			_localDataSet = ConnectExcel( "select distinct [Length], "
											 + "[PartNumber], "
											 + "[Part], "
											 + "[PartNumber01], "
											 + "[Part01], "
											 + "[PartNumber02], "
											 + "[Part02], "
											 + "[APN01], "
											 + "[AP01], "
											 + "[APN02], "
											 + "[AP02], "
											 + "[Overview], "
											 + "[BarEnd], "
											 + "[SerialNumber], "
											 + "[LockNut] "
											 + "from [Parts$] "
											 + "where [Kind] = ? "
											 + "and [Load] = ? "
											 + ((typeComboBox.Text != "") ? "and [Model] = ? " : "")
											 + "and [Diameter] = " + diameterSelectedTextBox.Text + " "
											 + "order by [SerialNumber]", KindLoadModelValues());

			if (_localDataSet.Tables[0].Rows.Count>0)
			{
				DataRow currentRow = _localDataSet.Tables[0].Rows[0];
				currentRow.ItemArray[0].ToString();
				couplerLengthTextBox.Text = currentRow.ItemArray[0].ToString();

				if (File.Exists(_dataDirectory + "images\\" + currentRow.ItemArray[11].ToString()))
				{
					_overviewPictureBox.Image = Image.FromFile(Path.GetFullPath(_dataDirectory + "images\\" + currentRow.ItemArray[11].ToString()));
				}
				else
				{
					_overviewPictureBox.Image = Image.FromFile(Path.GetFullPath(_dataDirectory + "images\\NoOverviewImage.gif"));
				}

				if (_kind != "End Anchorage Bar")
				{
					if (File.Exists(_dataDirectory + "images\\" + currentRow.ItemArray[12].ToString()))
					{
						_barEndPictureBox.Image = Image.FromFile(Path.GetFullPath(_dataDirectory + "images\\" + currentRow.ItemArray[12].ToString()));
					}
					else
					{
						_barEndPictureBox.Image = Image.FromFile(Path.GetFullPath(_dataDirectory + "images\\NoBarEndImage.gif"));	
					}
				}
				else
				{
					_barEndPictureBox.Image = null;
				}
			}
			this.Cursor = Cursors.Default;
		}		
	}
}
