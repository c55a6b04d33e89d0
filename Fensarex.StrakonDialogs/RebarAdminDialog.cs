/*
 * Edits a table of reinforcing-steel grades and their per-diameter bending data, read from a
 * working .stb file that RebarAdmin converts into a temporary XML file, which then fills a typed
 * SteelGradeDataSet. The constructor reads the file. Load binds the grade grid to the SteelGrade
 * table and the diameter grid to the SteelGrade_Diameter relation. The hook text boxes and radio
 * buttons mirror the single SteelGradeSet row. In US imperial mode, diameter values are scaled
 * into display units after reading and scaled back before every write. OK writes the working file
 * and returns a one-based grade index, while Open and Save As replace or export whole files and
 * leave the dialog open.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Fensarex.Imagery;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonUtil;
using Label = Fensarex.DialogsBase.Controls.Label;
using GroupBox = Fensarex.DialogsBase.Controls.GroupBox;
using RadioButton = Fensarex.DialogsBase.Controls.RadioButton;
using TextBox = Fensarex.DialogsBase.Controls.TextBox;
using Panel = System.Windows.Forms.Panel;

namespace Fensarex.StrakonDialogs
{
public class RebarAdminDialog : Dialog
{
    private GroupBox _adminGroupBox;
    private RadioButton _cdsPlusXRadio;
    private RadioButton _cdsRadio;
    private GroupBox _cLessThanZeroGroupBox;
    private HoverPictureBox _cLessThanZeroPictureBox;
    private TextBox _columnTextBox;
    private ContextMenuStrip _contextMenuStripSteelGrade;
    private IconButtonLarge _copyButton;
    private IconButtonLarge _costsButton;
    private DataGridTextBoxColumn _diameterColumn;
    private DiameterDataGrid _diameterDataGrid;
    private Label _diameterLabel;
    private IconButtonLarge _excelExportButton;
    private HoverPictureBox _hookLengthPictureBox;
    private HoverPictureBox _hookLengthXPictureBox;
    private GroupBox _hooksGroupBox;
    /// <summary>
    /// Holds the undecorated text of whichever hook text box was last entered, so its Leave handler
    /// can restore it when the new entry is empty or out of range. Both boxes share it, so each
    /// Leave relies on its own Enter having run first.
    /// </summary>
    private string _intermediateTextValue;
    private Label _lcmLabel;
    private Label _lessThanEqualLabel;
    private Panel _mainPanel;
    private GroupBox _mandrelGroupBox;
    private HoverPictureBox _mandrelPictureBox;
    private Label _mdiaLabel;
    /// <summary>
    /// Set only by the OK handler; Closed uses it to tell OK apart from any other way of closing.
    /// </summary>
    private bool _okClicked;
    private IconButtonLarge _openDialogButton;
    private GroupBox _otherHooksGroupBox;
    private Label _otherHooksLabel;
    private TextBox _otherHooksTextBox;
    /// <summary>
    /// Gate for both ColumnChanging handlers. It is turned off while tables are cleared, reloaded
    /// or filled with copied rows, so the duplicate-name and duplicate-NomDS checks do not reject
    /// or blank those values.
    /// </summary>
    private bool _processColumnChangeEvents;
    private IconButtonLarge _saveButton;
    private Label _setLabel;
    private Label _standardLabel;
    /// <summary>
    /// Holds all data shown in the dialog; every grid, binding and file conversion works on this
    /// one instance.
    /// </summary>
    private readonly SteelGradeDataSet _dataSet = new SteelGradeDataSet();
    /// <summary>
    /// Path of the working .stb file: read at start, overwritten by Open and written on OK.
    /// </summary>
    private string _currentStbFile;
    private string _stbFileDirectory;
    private SteelGradeDataGrid _steelGradeGrid;
    private GroupBox _steelGradeGroupBox;
    /// <summary>
    /// Zero-based row to select while the dialog is open; after closing it holds the one-based
    /// result exposed by SteelGradeIndex.
    /// </summary>
    private int _steelGradeIndex;
    private Label _steelGradeLabel;
    private GroupBox _stirhooksCGroupBox;
    private Label _stirHooksColumnLabel;
    private GroupBox _stirHooksSGroupBox;
    private Label _stirHooksSLabel;
    private ToolStripMenuItem _toolStripMenuItem1;
    private ToolStripMenuItem _toolStripMenuItem2;
    private HoverPictureBox _usModeHookPictureBox;
    private Label _zeroDegreeLabel;
    private GroupBox _zeroDGroupBox;
    private Label _zeroLabel;
    private IContainer components;
    private DataGridTableStyle dataGridTableStyle1;
    private DataGridTableStyle dataGridTableStyle2;

    /// <summary>
    /// Length limit for grade names, used both as the grid editor's MaxLength and when building
    /// names for copies.
    /// </summary>
    private const int MaxLengthOfSteelGradeName = 14;
    private const char DegreeSignChar = '\u00B0';
    private const char GreaterThanChar = '>';
    private const char LessThanEqualToChar = '\u2264';

    /// <summary>
    /// currentStbFile is the working file, steelGradeIndex the one-based grade to preselect, and
    /// stbFileDirectory the start folder for Open and Save As.
    /// </summary>
    public RebarAdminDialog(string currentStbFile, int steelGradeIndex, string stbFileDirectory)
    {
        InitializeComponent();
        _okButton.Click += HandleOkButtonClick;
        LayoutMainControl(_mainPanel);
        _processColumnChangeEvents = true;
        _currentStbFile = currentStbFile;
        // Mono's DataGrid takes a current row only once its window exists (the diameter grid's
        // follows the steel grade's).
        IntPtr gridHandle = _steelGradeGrid.Handle;
        IntPtr diameterGridHandle = _diameterDataGrid.Handle;
        // Reading here, before Load, fills the dataset and grids and runs FillFormContents while
        // the ColumnChanging handlers are not yet subscribed.
        ReadCurrentStbFile();
        _stbFileDirectory = stbFileDirectory;

        // The currently selected SteelGrade row in the steel grade grid is expected to be zero based, but the steelGradeIndex is expected to be one based
        if (steelGradeIndex > 0)
        {
            _steelGradeIndex = steelGradeIndex - 1; // one-based to zero-based
        }
        else
        {
            // Zero or a negative index selects the first grade.
            _steelGradeIndex = 0;
        }
        // An index beyond the loaded rows falls back to the first grade, e.g. 8 with 5 rows gives
        // 7, which is greater than 5, so 0.
        if (_steelGradeIndex > _dataSet.SteelGrade.Rows.Count)
        {
            _steelGradeIndex = 0;
        }
        _toolStripMenuItem1.Text = Strings.Copy;
        _toolStripMenuItem2.Text = Strings.Delete;
        // Subscribed after the initial read, so the rows loaded by the constructor do not trigger
        // it; rows loaded later by Open do, but only a count above 1000 shows a message.
        _dataSet.SteelGrade.RowChanged += SteelGrade_RowChanged;
    }

    /// <summary>
    /// Warns whenever an added row pushes the count past 1000. The row itself stays in the table,
    /// so the hard stop is the check in the OK handler.
    /// </summary>
    private void SteelGrade_RowChanged(object sender, DataRowChangeEventArgs e)
    {
        if (e.Action == DataRowAction.Add)
        {
            CheckMaxNumberOfSteelGrades(_dataSet.SteelGrade.Count);
        }
    }

    public int SteelGradeIndex
    {
        get { return _steelGradeIndex; }
    }

    /// <summary>
    /// The folder last used by Open or Save As, for the caller to reuse.
    /// </summary>
    public string StbFileDirectory
    {
        get { return _stbFileDirectory; }
    }

    private bool USImperialMode
    {
        // Reads the first SteelGradeSet row on each call, so that row must exist, and the result
        // follows whichever file was loaded last; only the exact text "us-imperial" switches
        // units.
        get { return _dataSet.SteelGradeSet[0]["Standard"].ToString() == "us-imperial"; }
    }

    [SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification = "Requires IDisposable Pattern Implementation")]
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Copies the SteelGradeSet row into the hook controls: the column, standard and zero-degree
    /// angles as text with a degree sign, the other-hooks angle through a formatted binding, and
    /// the hook formula as a radio choice.
    /// </summary>
    private void FillFormContents()
    {
        var t = _dataSet.SteelGradeSet;
        //  Set Up Columns
        _columnTextBox.Text = _dataSet.SteelGradeSet[0].ColStirupHooks.ToString() + DegreeSignChar;

        // Set Up > Columns
        var bindTextName = new Binding("Text", t, "OtherHooks");
        // Format decorates the stored number for display and Parse strips it again, e.g. 60 is
        // shown as ">60°" and ">60°" is stored back as "60".
        bindTextName.Format += OtherHooks_Format;
        bindTextName.Parse += OtherHooks_Parse;
        // Runs after each file read, so clearing first keeps a repeated read from binding Text
        // twice.
        _otherHooksTextBox.DataBindings.Clear();
        _otherHooksTextBox.DataBindings.Add(bindTextName);

        //Set Up Stand
        _standardLabel.Text = _dataSet.SteelGradeSet[0].StdStirupHooks.ToString() + DegreeSignChar;

        // Set Up Zero <
        _zeroLabel.Text = _dataSet.SteelGradeSet[0].ZeroDegHooks.ToString() + DegreeSignChar;

        // Set Up C/DS+5.5/4.0/3.5/+X/3.5
        if (_dataSet.SteelGradeSet[0].HookFormula.ToString() == "1")
        {
            // HookFormula "1" selects the C/DS+X variant and "2" plain C/DS; any other value
            // leaves the radios as they were. SetHookFormula writes the same mapping back.
            _cdsPlusXRadio.Checked = true;
        }
        else if (_dataSet.SteelGradeSet[0].HookFormula.ToString() == "2")
        {
            _cdsRadio.Checked = true;
        }
        // Switches pictures and labels to the unit standard of the file just read.
        StandardUsMode();
    }

    /// <summary>
    /// US imperial shows the US hook picture, hides the hook-formula group and uses inch texts;
    /// otherwise the metric picture, formula group and cm texts return. Each branch sets every
    /// control it touches, so it can run again after a file in the other standard is loaded.
    /// </summary>
    private void StandardUsMode()
    {
        if (USImperialMode)
        {
            _mdiaLabel.Text = Strings.MdiaNIn;
            _usModeHookPictureBox.Visible = true;
            _cLessThanZeroPictureBox.Visible = false;
            _hooksGroupBox.Visible = false;
            _cLessThanZeroGroupBox.Text = Strings.HookLength;
            _lcmLabel.Text = Strings.LEqualsCIn;
        }
        else
        {
            _mdiaLabel.Text = Strings.MdiaEqualsNTimesDs;
            _cLessThanZeroPictureBox.Visible = true;
            _usModeHookPictureBox.Visible = false;
            _hooksGroupBox.Visible = true;
            _cLessThanZeroGroupBox.Text = Strings.CLessThenZero;
            _lcmLabel.Text = Strings.LEqualsMinusCCm;
        }
    }

    private void FormatFormContents()
    {
        _dataSet.SteelGradeSet[0]["ColStirupHooks"] = Convert.ToDouble(_columnTextBox.Text.Replace(DegreeSignChar.ToString(), ""));
    }

    /// <summary>
    /// Runs when the bound OtherHooks value is pushed into the text box. Besides decorating the
    /// text, it keeps the "≤" label beside the box in step, e.g. 60 gives "&gt;60°" in the box and
    /// "≤60°" in the label.
    /// </summary>
    private void OtherHooks_Format(object sender, ConvertEventArgs e)
    {
        //  Check for empty string.
        var tValue = e.Value.ToString();

        // For an empty stored value, the box text is left as it is and the label is built from the
        // value last stashed by the Enter handler instead.
        if (tValue == "")
        {
            tValue = GreaterThanChar + _intermediateTextValue + DegreeSignChar;
        }
        else
        {
            e.Value = GreaterThanChar + tValue + DegreeSignChar;
        }

        _lessThanEqualLabel.Text = LessThanEqualToChar + tValue + DegreeSignChar;
    }

    /// <summary>
    /// Runs when the text box value is written back to the data row; removing both decorations
    /// leaves the bare number text, e.g. "&gt;45.5°" becomes "45.5".
    /// </summary>
    private void OtherHooks_Parse(object sender, ConvertEventArgs e)
    {
        // Remove ° and > from textBox column so database contains 
        // only the number.
        var tValue = e.Value.ToString();
        tValue = tValue.Replace(DegreeSignChar.ToString(), "");
        e.Value = tValue.Replace(GreaterThanChar.ToString(), "");
    }

    /// <summary>
    /// Binds both grids, applies the table styles and new-row defaults, and selects the grade
    /// passed to the constructor, which overrides the selection made from PrioritizedSteelGrade
    /// during the read. The ColumnChanging handlers are attached last, after all rows are in place.
    /// </summary>
    private void RebarAdminDialog_Load(object sender, EventArgs e)
    {
        SetToolTip(_openDialogButton, Strings.Open + "...");
        SetToolTip(_saveButton, Strings.SaveAs + "...");
        SetToolTip(_copyButton, Strings.Copy);
        SetToolTip(_excelExportButton, Strings.ExportToExcel);
        SetToolTip(_costsButton, Strings.SteelCostsConfiguration);

        // Set Up tables.
        // Grid1
        _steelGradeGrid.DataSource = _dataSet;
        _steelGradeGrid.DataMember = "SteelGrade";

        // Sort Diameter table by NomDS ascending prior to binding to the DataGrid
        SortDataTable(_dataSet.Diameter, "NomDS ASC");

        // Grid2
        _diameterDataGrid.DataSource = _dataSet;
        // Binding through the relation name makes the diameter grid show only the child rows of
        // the grade selected in the other grid, since both grids use the same data source in the
        // form's binding context.
        _diameterDataGrid.DataMember = "SteelGrade.SteelGrade_Diameter";
        _steelGradeGrid.CaptionVisible = false;

        // Set Up label.
        DisplayUsImperial();
        // Shows the current grade's Name, grid column 0, in the label above the diameter grid; a
        // failed lookup leaves the label empty.
        try
        {
            var tIndex = _steelGradeGrid.CurrentRowIndex;
            if (tIndex > -1)
            {
                _diameterLabel.Text = _steelGradeGrid[tIndex, 0].ToString();
            }
        }
        catch (NullReferenceException)
        {
            _diameterLabel.Text = "";
        }
        _diameterDataGrid.CaptionVisible = false;

        // Select currently used SteelGrade
        _steelGradeGrid.Select(_steelGradeIndex);
        // Select highlights the row, and CurrentRowIndex moves the binding position, which also
        // switches the diameter grid to that grade's child rows.
        _steelGradeGrid.CurrentRowIndex = _steelGradeIndex;

        FormatSteelGradeGrid();
        FormatDataEditDataGrid();
        _dataSet.Diameter.ColumnChanging += Diameter_ColumnChanging;
        // New-row defaults depend on the diameter rows now shown, so they are set after the
        // selection and styles are in place.
        SetDiameterTableDefaults();
        SetGradeSetTableDefaults();

        // Attached only after loading, so the initial rows pass without the duplicate-name check.
        _dataSet.SteelGrade.ColumnChanging += SteelGrade_ColumnChanging;
    }

    /// <summary>
    /// Shows Name (at most 14 characters), ShortText (at most 12) and a PrestrSteel check box;
    /// Colorize is applied to the style before it is added to the grid.
    /// </summary>
    private void FormatSteelGradeGrid()
    {
        var tableStyle = new DataGridTableStyle();
        tableStyle.MappingName = _dataSet.SteelGrade.TableName;

        // Grid Columns
        var col = new DataGridTextBoxColumn();
        col.MappingName = "Name";
        col.HeaderText = Strings.SteelGrade;
        col.TextBox.MaxLength = MaxLengthOfSteelGradeName;
        col.Width = 89;
        col.Alignment = HorizontalAlignment.Left;
        tableStyle.GridColumnStyles.Add(col);

        col = new DataGridTextBoxColumn();
        col.MappingName = "ShortText";
        col.HeaderText = Strings.ShortText;
        col.Width = 89;
        col.TextBox.MaxLength = 12;
        col.Alignment = HorizontalAlignment.Left;
        tableStyle.GridColumnStyles.Add(col);
        
        var tPrestrSteel = new DataGridBoolColumn();
        tPrestrSteel.MappingName = "PrestrSteel";
        tPrestrSteel.HeaderText = Strings.PrestrSteel;
        tPrestrSteel.Alignment = HorizontalAlignment.Center;
        // With AllowNull false and NullValue false, a DBNull cell shows as unchecked and clicks
        // toggle only between true and false.
        tPrestrSteel.AllowNull = false;
        tPrestrSteel.NullValue = false;
        tPrestrSteel.TrueValue = true;
        tPrestrSteel.FalseValue = false;
        tPrestrSteel.Width = 84;
        tableStyle.GridColumnStyles.Add(tPrestrSteel);

        _steelGradeGrid.Colorize(tableStyle);
        _steelGradeGrid.TableStyles.Add(tableStyle);
    }

    /// <summary>
    /// Maps a count of decimal places to a .NET custom numeric format, e.g. 2 gives "0.00", so 7.4
    /// shows as "7.40". Counts outside 1 to 3 give "0", which shows whole numbers.
    /// </summary>
    private string GetNumberFormat(int decimalValue)
    {
        switch (decimalValue)
        {
            case 1:
                return "0.0";
            case 2:
                return "0.00";
            case 3:
                return "0.000";
        }
        return "0";
    }

    /// <summary>
    /// Builds one centred column whose header and number format depend on USImperialMode at the
    /// time of the call. The _diameterColumn field is overwritten on each call, so it only holds
    /// the last column built.
    /// </summary>
    private DataGridTextBoxColumn CreateColumnForDiameterDataGrid(string columnName, int width)
    {
        _diameterColumn = new DataGridTextBoxColumn();
        _diameterColumn.MappingName = columnName;
        _diameterColumn.Width = width;
        _diameterColumn.HeaderText = GetHeaderTextForDiameterCol(columnName);
        _diameterColumn.Alignment = HorizontalAlignment.Center;

        int tDecimalPlaces = GetDecimalPlacesOfDiameterCol(columnName);
        _diameterColumn.Format = GetNumberFormat(tDecimalPlaces);
        return _diameterColumn;
    }

    /// <summary>
    /// Rebuilds the diameter grid's style from scratch on Load, after each file read and on each
    /// click in the grade grid; clearing first stops a second style for the same table from being
    /// added. The column order fixes the indexes 3 to 14 used by SetDiameterTableDefaults and the
    /// Excel header map, so a column moved here must be moved there too.
    /// </summary>
    private void FormatDataEditDataGrid()
    {
        // Diameter column
        var tableStyle = new DataGridTableStyle();
        _diameterDataGrid.TableStyles.Clear();
        tableStyle.AllowSorting = true;
        tableStyle.MappingName = _dataSet.Diameter.TableName;

        // NomDS is column 0, RealDS 1, Weight 2 and Length 3, and so on down to MinLegLength2 at
        // 16.
        tableStyle.GridColumnStyles.Add(CreateColumnForDiameterDataGrid("NomDS", 70));
        tableStyle.GridColumnStyles.Add(CreateColumnForDiameterDataGrid("RealDS", 60));
        tableStyle.GridColumnStyles.Add(CreateColumnForDiameterDataGrid("Weight", 70));
        tableStyle.GridColumnStyles.Add(CreateColumnForDiameterDataGrid("Length", 50));
        tableStyle.GridColumnStyles.Add(CreateColumnForDiameterDataGrid("MandrelDiameter", 70));
        tableStyle.GridColumnStyles.Add(CreateColumnForDiameterDataGrid("ColStirupHooksN", 34));
        tableStyle.GridColumnStyles.Add(CreateColumnForDiameterDataGrid("ColStirupHooksC", 34));
        tableStyle.GridColumnStyles.Add(CreateColumnForDiameterDataGrid("StdStirupHooksN", 34));
        tableStyle.GridColumnStyles.Add(CreateColumnForDiameterDataGrid("StdStirupHooksC", 35));
        tableStyle.GridColumnStyles.Add(CreateColumnForDiameterDataGrid("OtherHooksN1", 36));
        tableStyle.GridColumnStyles.Add(CreateColumnForDiameterDataGrid("OtherHooksC1", 37));
        tableStyle.GridColumnStyles.Add(CreateColumnForDiameterDataGrid("OtherHooksN2", 36));
        tableStyle.GridColumnStyles.Add(CreateColumnForDiameterDataGrid("OtherHooksC2", 36));
        tableStyle.GridColumnStyles.Add(CreateColumnForDiameterDataGrid("ZeroDegHooksN", 35));
        tableStyle.GridColumnStyles.Add(CreateColumnForDiameterDataGrid("ZeroDegHooksC", 33));
        tableStyle.GridColumnStyles.Add(CreateColumnForDiameterDataGrid("MinLegLength", 45));
        tableStyle.GridColumnStyles.Add(CreateColumnForDiameterDataGrid("MinLegLength2", 50));

        _diameterDataGrid.Colorize(tableStyle);
        _diameterDataGrid.TableStyles.Add(tableStyle);
    }

    /// <summary>
    /// The paired hook columns get the one-letter headers "n" and "c". Unit-bearing columns switch
    /// between metric and imperial texts, and an unknown name yields "?".
    /// </summary>
    private string GetHeaderTextForDiameterCol(string diameterColumnName)
    {
        switch (diameterColumnName)
        {
            case "ColStirupHooksC":
            case "StdStirupHooksC":
            case "OtherHooksC1":
            case "OtherHooksC2":
            case "ZeroDegHooksC":
                return "c";
            case "ColStirupHooksN":
            case "StdStirupHooksN":
            case "OtherHooksN1":
            case "OtherHooksN2":
            case "ZeroDegHooksN":
                return "n";
            case "Length":
                if (!USImperialMode)
                {
                    return Strings.MaxLengthM;
                }
                return Strings.MaxLengthFt;
            case "MandrelDiameter":
                return Strings.MandrelDiaN;
            case "MinLegLength":
                if (!USImperialMode)
                {
                    return Strings.MinSlCm;
                }
                return Strings.MinSlIn;
            case "MinLegLength2":
                if (!USImperialMode)
                {
                    return Strings.MinSl2Cm;
                }
                return Strings.MinSl2In;
            case "NomDS":
                if (!USImperialMode)
                {
                    return Strings.NomDsMm;
                }
                return Strings.ImpDs;
            case "RealDS":
                if (!USImperialMode)
                {
                    return Strings.RealDsMm;
                }
                return Strings.NomDsIn;
            case "Weight":
                if (!USImperialMode)
                {
                    return Strings.WeightKgM;
                }
                return Strings.WeightLbsFt;
            default:
                {
                    return "?";
                }
        }
    }

    /// <summary>
    /// Rewrites the table's own row order instead of only sorting a view. Rows are copied in sorted
    /// order into an empty clone, the table is cleared, and the copies are added back, so
    /// afterwards every row is a new DataRow and earlier row references no longer belong to the
    /// table. For example, NomDS 16, 8, 12 come back as 8, 12, 16.
    /// </summary>
    private void SortDataTable(DataTable dataTable, string sort)
    {
        var tOrderedTable = dataTable.Clone();
        var tRows = dataTable.Rows.Count;
        // Select with a null filter returns every row ordered by the sort expression.
        var tOrderedDataRows = dataTable.Select(null, sort);

        for (int i = 0; i < tRows; i++)
        {
            var tObjArray = new object[dataTable.Columns.Count];
            for (int j = 0; j < dataTable.Columns.Count; j++)
            {
                tObjArray[j] = tOrderedDataRows[i][j];
            }
            var dataRow = tOrderedTable.NewRow();
            dataRow.ItemArray = tObjArray;
            tOrderedTable.Rows.Add(dataRow);
        }
        dataTable.Rows.Clear();
        for (int i = 0; i < tOrderedTable.Rows.Count; i++)
        {
            var tObjArray = new object[dataTable.Columns.Count];
            for (int j = 0; j < dataTable.Columns.Count; j++)
            {
                tObjArray[j] = tOrderedTable.Rows[i][j];
            }
            var dataRow = dataTable.NewRow();
            dataRow.ItemArray = tObjArray;
            dataTable.Rows.Add(dataRow);
        }
    }

    /// <summary>
    /// After OK the result is the current row plus one; any other close reports 1, the first grade,
    /// whatever was selected.
    /// </summary>
    private void RebarAdminDialog_Closed(object sender, EventArgs e)
    {
        if (_okClicked)
        {
            _steelGradeIndex = _steelGradeGrid.CurrentRowIndex + 1; // zero-based to one based
        }
        else
        {
            _steelGradeIndex = 1;
        }
    }

    /// <summary>
    /// Order matters here. The grade count is checked first, so nothing is written when it is over
    /// 1000. The column angle and hook formula are copied into the dataset before
    /// WriteCurrentStbFile serialises it. The dialog result is set only after the file is written.
    /// </summary>
    private void HandleOkButtonClick(object sender, EventArgs e)
    {
        if (!CheckMaxNumberOfSteelGrades(_dataSet.SteelGrade.Count))
        {
            return;
        }
        FormatFormContents();
        SetHookFormula();
        WriteCurrentStbFile();
        DialogResult = DialogResult.OK;
        _okClicked = true;
        // Mono raises Closed as soon as a dialog result is set, before this handler has run.
        _steelGradeIndex = _steelGradeGrid.CurrentRowIndex + 1;
        Close();
    }

    /// <summary>
    /// Shows the limit message, split into lines at '\n', and returns false when the count exceeds
    /// 1000; exactly 1000 is allowed.
    /// </summary>
    private bool CheckMaxNumberOfSteelGrades(int numberOfSteelGrades)
    {
        if (numberOfSteelGrades > 1000)
        {
            string message = string.Format(Strings.PleaseDeleteSurplusSteelGrades, 1000);
            NotifyDialog.ShowMessage(Strings.SteelGradeAdministration, message.Split('\n'), NotifyButtonSet.Ok);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Re-applies column styles and new-row defaults, so defaults come from the last diameter row
    /// of the grade now shown.
    /// </summary>
    private void SteelGradeGrid_Click(object sender, EventArgs e)
    {
        FormatDataEditDataGrid();
        _diameterDataGrid.Refresh();
        SetDiameterTableDefaults();
        SetGradeSetTableDefaults();
    }

    /// <summary>
    /// Copies every child diameter row of the source grade column by column and points each copy at
    /// the new grade through SteelGrade_Id. Column checks are off meanwhile, because the NomDS
    /// check compares against the children of the selected grade, which hold exactly the values
    /// being copied.
    /// </summary>
    private void CopyDiameterRows(DataRow oldSteelGradRow, string newSteelGradeId)
    {
        var tDiameterTable = _dataSet.Diameter;
        _processColumnChangeEvents = false;
        foreach (DataRow pair in oldSteelGradRow.GetChildRows("SteelGrade_Diameter"))
        {
            DataRow dr = tDiameterTable.NewRow();
            for (int i = 0; i < tDiameterTable.Columns.Count; i++)
            {
                dr[i] = pair[i];
            }
            dr["SteelGrade_Id"] = newSteelGradeId;
            tDiameterTable.Rows.Add(dr);
        }
        _processColumnChangeEvents = true;
    }

    /// <summary>
    /// Appends "-1", "-2" and so on until the name is free, cutting the base so the result stays
    /// within 14 characters. For example, "S1" gives "S1-1", or "S1-2" if "S1-1" exists, and
    /// "ABCDEFGHIJKLMN" gives "ABCDEFGHIJKL-1". Different suffixes always give different names, so
    /// a free name is found after at most one more try than there are rows.
    /// </summary>
    private string CreateUniqueNameForSteelGrade(string nameOfCopySource)
    {
        int i = 1;
        while (true)
        {
            var tNameExtension = "-" + i;
            var tBaseName = nameOfCopySource;
            if (tBaseName.Length + tNameExtension.Length > MaxLengthOfSteelGradeName)
            {
                tBaseName = tBaseName.Substring(0, MaxLengthOfSteelGradeName - tNameExtension.Length);
            }
            var tName = tBaseName + tNameExtension;
            if (!IsSteelGradeNameAlreadyUsed(tName))
            {
                return tName;
            }
            i++;
        }
    }

    /// <summary>
    /// Exact, case-sensitive match against every row's Name; a DBNull name becomes null through the
    /// cast and so never matches a generated name.
    /// </summary>
    private bool IsSteelGradeNameAlreadyUsed(string name)
    {
        for (int i = 0; i < _dataSet.SteelGrade.Rows.Count; i++)
        {
            if (_dataSet.SteelGrade.Rows[i]["Name"] as string == name)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Adds a copy of the selected grade under a unique name, then copies its diameter rows to the
    /// new grade. The limit is checked with one row more than exists, so copying stops at 1000
    /// grades; an invalid current row does nothing.
    /// </summary>
    private void CopySteelGrade()
    {
        if (!CheckMaxNumberOfSteelGrades(_dataSet.SteelGrade.Rows.Count + 1))
        {
            return;
        }
        if (_steelGradeGrid.CurrentRowIndex < 0 || _steelGradeGrid.CurrentRowIndex >= _dataSet.SteelGrade.Rows.Count)
        {
            return;
        }
        var tSteelGradeRow = _dataSet.SteelGrade.Rows[_steelGradeGrid.CurrentRowIndex];
        var tSteelGradeTable = _dataSet.SteelGrade;
        // Necessary to avoid multiple entries with same SteelGrade_Id
        tSteelGradeTable.AcceptChanges();
        var tDataSrow = tSteelGradeTable.NewRow();

        // Every column except SteelGrade_Id and Name is copied. The new row keeps whatever
        // SteelGrade_Id it gets from the table, and Name comes from CreateUniqueNameForSteelGrade.
        for (int i = 0; i < tSteelGradeTable.Columns.Count; i++)
        {
            if (tSteelGradeTable.Columns[i].ColumnName != "SteelGrade_Id" && tSteelGradeTable.Columns[i].ColumnName != "Name")
            {
                tDataSrow[i] = tSteelGradeRow[i];
            }
            if (tSteelGradeTable.Columns[i].ColumnName == "Name")
            {
                tDataSrow[i] = CreateUniqueNameForSteelGrade(tSteelGradeRow[i].ToString());
            }
        }
        tSteelGradeTable.Rows.Add(tDataSrow);

        // The ID read after Rows.Add is the one the diameter copies must carry to appear under the
        // new grade.
        var tNewSteelGradeId = tDataSrow["SteelGrade_Id"].ToString();
        if (tNewSteelGradeId != null)
            CopyDiameterRows(tSteelGradeRow, tNewSteelGradeId);
    }

    /// <summary>
    /// Validates the other-hooks angle on leaving the box. Empty text, or a value below 10.1 or
    /// above 90, restores the value stashed on Enter. A valid value is rounded to one decimal,
    /// redecorated and remembered, e.g. "45.26" becomes "&gt;45.3°". Text that does not parse shows
    /// a message and is left as typed.
    /// </summary>
    private void OtherHooksTextBox_Leave(object sender, EventArgs e)
    {
        try
        {
            if (_otherHooksTextBox.Text == "")
            {
                _otherHooksTextBox.Text = GreaterThanChar + _intermediateTextValue + DegreeSignChar;
            }
            else
            {
                if ((double.Parse(_otherHooksTextBox.Text) < 10.1) || (double.Parse(_otherHooksTextBox.Text) > 90))
                {
                    _otherHooksTextBox.Text = GreaterThanChar + _intermediateTextValue + DegreeSignChar;
                }
                else
                {
                    _intermediateTextValue = _otherHooksTextBox.Text;
                    _intermediateTextValue = Convert.ToString(Math.Round(double.Parse(_intermediateTextValue), 1));
                    _otherHooksTextBox.Text = GreaterThanChar + _intermediateTextValue + DegreeSignChar;
                }
            }

            // The label is refreshed from the final box text in every case.
            if (_lessThanEqualLabel.Text == "")
            {
                _lessThanEqualLabel.Text = LessThanEqualToChar + _otherHooksTextBox.Text + DegreeSignChar;
            }
            else
            {
                _lessThanEqualLabel.Text = LessThanEqualToChar + _otherHooksTextBox.Text + DegreeSignChar;
            }
        }
        catch (FormatException)
        {
            MessageBox.Show("Please Enter A Valid Number", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Follows the same pattern for the column-stirrup angle, with the range 25 to 45 and no "&gt;"
    /// prefix, e.g. "37.46" becomes "37.5°" and "50" restores the previous value. Unlike the other
    /// box, a parse failure also restores the previous value.
    /// </summary>
    private void ColumnTextBox_Leave(object sender, EventArgs e)
    {
        try
        {
            if (_columnTextBox.Text == "")
            {
                _columnTextBox.Text = _intermediateTextValue + DegreeSignChar;
            }
            else
            {
                if ((double.Parse(_columnTextBox.Text) < 25) || (double.Parse(_columnTextBox.Text) > 45))
                {
                    _columnTextBox.Text = _intermediateTextValue + DegreeSignChar;
                }
                else
                {
                    _intermediateTextValue = _columnTextBox.Text;
                    _intermediateTextValue = Convert.ToString(Math.Round(double.Parse(_intermediateTextValue), 1));
                    _columnTextBox.Text = _intermediateTextValue + DegreeSignChar;
                }
            }
        }
        catch (FormatException)
        {
            MessageBox.Show("Please Enter A Valid Number", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            _columnTextBox.Text = _intermediateTextValue + DegreeSignChar;
        }
    }

    /// <summary>
    /// Stashes the current angle without its degree sign and empties the box, so the user types a
    /// bare number and Leave can fall back to the stash.
    /// </summary>
    private void ColumnTextBox_Enter(object sender, EventArgs e)
    {
        _intermediateTextValue = _columnTextBox.Text;
        _intermediateTextValue = _intermediateTextValue.Replace(DegreeSignChar.ToString(), "");
        _columnTextBox.Text = "";
    }

    /// <summary>
    /// Works like the column box, but strips both "&gt;" and the degree sign before stashing.
    /// </summary>
    private void OtherHooksTextBox_Enter(object sender, EventArgs e)
    {
        _intermediateTextValue = _otherHooksTextBox.Text;
        _intermediateTextValue = _intermediateTextValue.Replace(GreaterThanChar.ToString(), "");
        _intermediateTextValue = _intermediateTextValue.Replace(DegreeSignChar.ToString(), "");
        _otherHooksTextBox.Text = "";
    }

    /// <summary>
    /// Writes the radio choice into HookFormula as "2" for C/DS and "1" for C/DS+X; with neither
    /// checked, the stored value stays.
    /// </summary>
    private void SetHookFormula()
    {
        var tGrade = _dataSet.SteelGradeSet[0];
        // Set Up C/DS+55/40/35/+X/35
        if (_cdsRadio.Checked)
        {
            tGrade["HookFormula"] = "2";
        }
        else if (_cdsPlusXRadio.Checked)
        {
            tGrade["HookFormula"] = "1";
        }
    }

    /// <summary>
    /// Gives the decimal places used for grid formats and for the replacement text on a duplicate
    /// NomDS. Imperial mode shows NomDS as a whole number, RealDS with 3 places, and the mandrel
    /// and n columns with 2; metric mode uses 1 place for all of these.
    /// </summary>
    private int GetDecimalPlacesOfDiameterCol(string columnName)
    {
        switch (columnName)
        {
            case "NomDS":
                {
                    if (USImperialMode)
                    {
                        return 0;
                    }
                    return 1;
                }
            case "RealDS":
                {
                    if (USImperialMode)
                    {
                        return 3;
                    }
                    return 1;
                }
            case "MandrelDiameter":
            case "ColStirupHooksN":
            case "StdStirupHooksN":
            case "OtherHooksN1":
            case "OtherHooksN2":
            case "ZeroDegHooksN":
                {
                    if (USImperialMode)
                    {
                        return 2;
                    }
                    return 1;
                }
            case "Weight":
                return 3;
            case "Length":
                return 2;
            default:
                {
                    return 1;
                }
        }
    }

    /// <summary>
    /// Gives every diameter column except the foreign key a default of "0". It then makes the
    /// twelve columns from Length to ZeroDegHooksC default to their value in the last shown
    /// diameter row, so a new row starts with those settings copied. The index passed with each
    /// name is that column's position in the grid style.
    /// </summary>
    private void SetDiameterTableDefaults()
    {
        var tDiameterTable = _dataSet.Diameter;
        //  Set Defaults for all columns to be 0
        for (int i = 0; i < tDiameterTable.Columns.Count; i++)
        {
            if (tDiameterTable.Columns[i].ColumnName != "SteelGrade_Id")
            {
                tDiameterTable.Columns[i].DefaultValue = "0";
            }
        }
        //  Set Defaults for individual columns
        tDiameterTable.Columns["NomDS"].DefaultValue = "0.0";
        tDiameterTable.Columns["ZeroDegHooksC"].DefaultValue = "0.00";
        //  Set Defaults for subsequet columns to be same as whatever value they have in the prevous row tDiameterTable.
        FillCommonValuesinNewRow(tDiameterTable, "Length", 3);
        FillCommonValuesinNewRow(tDiameterTable, "MandrelDiameter", 4);
        FillCommonValuesinNewRow(tDiameterTable, "ColStirupHooksN", 5);
        FillCommonValuesinNewRow(tDiameterTable, "ColStirupHooksC", 6);
        FillCommonValuesinNewRow(tDiameterTable, "StdStirupHooksN", 7);
        FillCommonValuesinNewRow(tDiameterTable, "StdStirupHooksC", 8);
        FillCommonValuesinNewRow(tDiameterTable, "OtherHooksN1", 9);
        FillCommonValuesinNewRow(tDiameterTable, "OtherHooksC1", 10);
        FillCommonValuesinNewRow(tDiameterTable, "OtherHooksN2", 11);
        FillCommonValuesinNewRow(tDiameterTable, "OtherHooksC2", 12);
        FillCommonValuesinNewRow(tDiameterTable, "ZeroDegHooksN", 13);
        FillCommonValuesinNewRow(tDiameterTable, "ZeroDegHooksC", 14);
    }

    /// <summary>
    /// Reads the cell at columnNumber in the last bound row of the diameter grid and makes its text
    /// the column default. If the grid throws an out-of-range exception, for example when there are
    /// no rows, the default set before stays.
    /// </summary>
    private void FillCommonValuesinNewRow(DataTable table, string columnName, int columnNumber)
    {
        try
        {
            table.Columns[columnName].DefaultValue = _diameterDataGrid[DiameterRowCount(_diameterDataGrid) - 1, columnNumber].ToString();
        }
        catch (IndexOutOfRangeException)
        {
            return;
        }
        catch (ArgumentOutOfRangeException)
        {
            return;
        }
    }

    /// <summary>
    /// Counts the rows of the grid's bound list by indexing it from 0 until
    /// IndexOutOfRangeException, which gives the number of diameter rows of the current grade.
    /// </summary>
    private static int DiameterRowCount(DiameterDataGrid grid)
    {
        int i = 0;
        int rowCount;
        while (true)
        {
            try
            {
                // The bound list past its end throws, as the grid does on .NET; Mono's grid answers an empty value there.
                var x = ((CurrencyManager)grid.BindingContext[grid.DataSource, grid.DataMember]).List[i];
            }
            catch (IndexOutOfRangeException)
            {
                rowCount = i;
                break;
            }
            i++;
        }
        return rowCount;
    }

    /// <summary>
    /// New grade rows start with an empty Name and ShortText and with PrestrSteel false.
    /// </summary>
    private void SetGradeSetTableDefaults()
    {
        SteelGradeDataSet.SteelGradeDataTable tGradeTable = _dataSet.SteelGrade;
        //  Set Defaults for all columns to be 0
        tGradeTable.Columns["Name"].DefaultValue = string.Empty;
        tGradeTable.Columns["ShortText"].DefaultValue = string.Empty;
        tGradeTable.Columns["PrestrSteel"].DefaultValue = false;
    }

    /// <summary>
    /// Returns the multiplier between stored and displayed values for one diameter column; with
    /// bBack true it returns the reciprocal. RealDS, for example, uses 25.4, so reading with bBack
    /// true turns a stored 12.7 into 0.5, and writing multiplies it back to 12.7. Names not listed,
    /// NomDS included, get 1.
    /// </summary>
    private double GetFactorForDiameterCol(string columnName, double nomDs, bool bBack)
    {
        double tFactor = 1;
        switch (columnName)
        {
            case "ColStirupHooksC":
            case "StdStirupHooksC":
            case "OtherHooksC1":
            case "OtherHooksC2":
            case "ZeroDegHooksC":
                // The c columns also flip the sign, e.g. a stored -5.08 reads as 2.0.
                tFactor = -2.54;
                break;
            case "ColStirupHooksN":
            case "MandrelDiameter":
            case "StdStirupHooksN":
            case "OtherHooksN1":
            case "OtherHooksN2":
            case "ZeroDegHooksN":
                // The factor depends on the row, e.g. NomDS 4 gives 6.35, so a stored 25.4 reads
                // as 4.
                tFactor = 25.4 / nomDs;
                break;
            case "Length":
                tFactor = 0.3048;
                break;
            case "MinLegLength":
            case "MinLegLength2":
                tFactor = 2.54;
                break;
            case "RealDS":
                tFactor = 25.4;
                break;
            case "Weight":
                tFactor = 1.4881889763779528;
                break;
        }
        if (bBack)
        {
            tFactor = 1 / tFactor;
        }

        return tFactor;
    }

    /// <summary>
    /// Marks a duplicate NomDS among the selected grade's diameter rows with a column error and
    /// replaces the proposed value with the NomDS number-format pattern, e.g. "0.0" in metric mode.
    /// Earlier errors on the row are cleared first, and values are compared as text.
    /// </summary>
    private void Diameter_ColumnChanging(object sender, DataColumnChangeEventArgs e)
    {
        if (_processColumnChangeEvents)
        {
            e.Row.ClearErrors();
            if (e.Column.ColumnName.Equals("NomDS"))
            {
                foreach (DataRow pair in _dataSet.SteelGrade.Rows[_steelGradeGrid.CurrentRowIndex].GetChildRows("SteelGrade_Diameter"))
                {
                    if (e.ProposedValue.ToString().Equals(pair["NomDS"].ToString()))
                    {
                        e.Row.SetColumnError(e.Column, Strings.ValueAlreadyExists + " " + e.ProposedValue);
                        e.ProposedValue = GetNumberFormat(GetDecimalPlacesOfDiameterCol(e.Column.ColumnName));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Clears the row's earlier errors, then checks a new Name against every grade row from last to
    /// first. A match sets a column error and blanks the proposed name; otherwise the diameter
    /// label shows the proposed name.
    /// </summary>
    private void SteelGrade_ColumnChanging(object sender, DataColumnChangeEventArgs e)
    {
        if (_processColumnChangeEvents)
        {
            //clears the '**The Name you typed is already in use' error
            e.Row.ClearErrors();
            int tNumberOfGrades = _dataSet.SteelGrade.Rows.Count;
            tNumberOfGrades--;
            if (e.Column.ColumnName.Equals("Name"))
            {
                for (; tNumberOfGrades >= 0; tNumberOfGrades--)
                {
                    if (e.ProposedValue.ToString().Equals(_dataSet.SteelGrade[tNumberOfGrades].Name))
                    {
                        e.Row.SetColumnError(e.Column, Strings.NameAlreadyExists + " " + e.ProposedValue);
                        e.ProposedValue = string.Empty;
                    }
                    else
                    {
                        _diameterLabel.Text = e.ProposedValue.ToString();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Fixed intermediate file shared by every read and write; each conversion overwrites it.
    /// </summary>
    private string GetTemporaryXmlFile()
    {
        return Config.TempDirectory + "\\RebarAdmin.xml";
    }

    /// <summary>
    /// Scales every diameter row with the factors from GetFactorForDiameterCol. bBack true is used
    /// after reading and false before writing. NomDS itself is not scaled, so the n-column factor
    /// is the same in both directions and a round trip restores the stored values apart from
    /// rounding.
    /// </summary>
    private void ConvertDiameterTable(SteelGradeDataSet.DiameterDataTable table, bool bBack)
    {
        foreach (SteelGradeDataSet.DiameterRow tRow in _dataSet.Diameter)
        {
            tRow.ColStirupHooksC *= GetFactorForDiameterCol("ColStirupHooksC", tRow.NomDS, bBack);
            tRow.ColStirupHooksN *= GetFactorForDiameterCol("ColStirupHooksN", tRow.NomDS, bBack);
            tRow.Length *= GetFactorForDiameterCol("Length", tRow.NomDS, bBack);
            tRow.MandrelDiameter *= GetFactorForDiameterCol("MandrelDiameter", tRow.NomDS, bBack);
            tRow.OtherHooksC2 *= GetFactorForDiameterCol("OtherHooksC2", tRow.NomDS, bBack);
            tRow.MinLegLength *= GetFactorForDiameterCol("MinLegLength", tRow.NomDS, bBack);
            tRow.MinLegLength2 *= GetFactorForDiameterCol("MinLegLength2", tRow.NomDS, bBack);
            tRow.OtherHooksC1 *= GetFactorForDiameterCol("OtherHooksC1", tRow.NomDS, bBack);
            tRow.OtherHooksN1 *= GetFactorForDiameterCol("OtherHooksN1", tRow.NomDS, bBack);
            tRow.OtherHooksN2 *= GetFactorForDiameterCol("OtherHooksN2", tRow.NomDS, bBack);
            tRow.RealDS *= GetFactorForDiameterCol("RealDS", tRow.NomDS, bBack);
            tRow.StdStirupHooksC *= GetFactorForDiameterCol("StdStirupHooksC", tRow.NomDS, bBack);
            tRow.StdStirupHooksN *= GetFactorForDiameterCol("StdStirupHooksN", tRow.NomDS, bBack);

            tRow.Weight *= GetFactorForDiameterCol("Weight", tRow.NomDS, bBack);
            tRow.ZeroDegHooksC *= GetFactorForDiameterCol("ZeroDegHooksC", tRow.NomDS, bBack);
            tRow.ZeroDegHooksN *= GetFactorForDiameterCol("ZeroDegHooksN", tRow.NomDS, bBack);
        }
    }

    /// <summary>
    /// Loads the working file in this order: convert to XML, clear the tables, read, strip quotes
    /// from ShortText, bind the grade grid, convert to display units if imperial, sort the
    /// diameters, bind the diameter grid and select the prioritized grade. It then refreshes the
    /// labels, styles and hook controls. Column checks stay off until the end, so the loaded names
    /// and diameters are not compared with each other.
    /// </summary>
    private void ReadCurrentStbFile()
    {
        RebarAdmin.ConvertStbToXml(_currentStbFile, GetTemporaryXmlFile());
        // clear tables if they already exist:
        if (_dataSet.Tables.Count > 0)
        {
            _dataSet.Diameter.Clear();
            _dataSet.SteelGrade.Clear();
            _dataSet.SteelGradeSet.Clear();
            // Distable ColumnChangingEvents temporarily because SteelGrade_ColumnChanging checks errors with existing SteelGrades
            _processColumnChangeEvents = false;
        }
        _dataSet.ReadXml(GetTemporaryXmlFile());
        FormatShortText();

        // Default assignments
        // Source and member are set together: Mono binds the designer's member to a new source at once.
        _steelGradeGrid.SetDataBinding(_dataSet, "SteelGrade");

        // Shift Diameter Table
        if (USImperialMode)
        {
            ConvertDiameterTable(_dataSet.Diameter, true);
        }
        // Sort Diameter table by NomDS ascending prior to binding to the DataGrid
        SortDataTable(_dataSet.Diameter, "NomDS ASC");

        _diameterDataGrid.SetDataBinding(_dataSet, "SteelGrade.SteelGrade_Diameter");

        // Select currently used SteelGrade
        int tPrioritizedSteelGrade = _dataSet.SteelGradeSet[0].PrioritizedSteelGrade;
        if (tPrioritizedSteelGrade == 0 || tPrioritizedSteelGrade > _steelGradeGrid.VisibleRowCount - 1)
        {
            _steelGradeGrid.CurrentRowIndex = 0;
            _steelGradeGrid.Select(0);
        }
        else
        {
            _steelGradeGrid.CurrentRowIndex = tPrioritizedSteelGrade - 1;
            _steelGradeGrid.Select(tPrioritizedSteelGrade - 1);
        }

        // Display Unit Columns
        DisplayUsImperial();

        // Set Up label.
        try
        {
            var tIndex = _steelGradeGrid.CurrentRowIndex;
            if (tIndex > -1)
            {
                // Repeats the label logic from Load, because a file opened later may hold other
                // grades.
                _diameterLabel.Text = _steelGradeGrid[tIndex, 0].ToString();
            }
        }
        catch (NullReferenceException)
        {
            _diameterLabel.Text = "";
        }

        _diameterDataGrid.CaptionVisible = false;

        // Rebuilt here because headers and formats follow the unit standard of the file just read.
        FormatDataEditDataGrid();

        // Needed for calculation to finish before FillFormContents
        Refresh();
        FillFormContents();

        // Enable ColumnChanging after updating "SteelGrade" table due to reason given above
        _processColumnChangeEvents = true;
    }

    /// <summary>
    /// Shows the Standard name in the grade group only for US imperial files; otherwise the label
    /// is blanked and hidden.
    /// </summary>
    private void DisplayUsImperial()
    {
        _steelGradeLabel.Text = " ";
        _steelGradeLabel.Visible = false;
        if (USImperialMode)
        {
            _steelGradeLabel.Text = _dataSet.SteelGradeSet[0].Standard;
            _steelGradeLabel.Visible = true;
        }
    }

    /// <summary>
    /// Removes one leading and one trailing double quote from every ShortText as read, e.g. "B1" in
    /// quotes becomes B1; FormatShortTextBack puts them back before each write.
    /// </summary>
    private void FormatShortText()
    {
        for (int i = 0; i < _dataSet.SteelGrade.Rows.Count; i++)
        {
            var tText = _dataSet.SteelGrade[i].ShortText;
            if (tText.StartsWith("\""))
            {
                tText = tText.Remove(0, 1);
            }
            if (tText.EndsWith("\""))
            {
                tText = tText.Remove(tText.Length - 1, 1);
            }
            _dataSet.SteelGrade[i].ShortText = tText;
        }
    }

    /// <summary>
    /// Copies the chosen file over the working file at once and then reads it, so the working file
    /// changes even if the dialog later closes without OK. The folder is remembered as the start
    /// for the next dialog.
    /// </summary>
    private void LoadStbFile()
    {
        var fileName = _stbFileDirectory;
        var tFilter = Strings.StbFiles + "(*.stb)|*.stb";
        if (FileDialogUtils.ShowOpenFileDialog(Strings.StbFiles, ref fileName, tFilter))
        {
            System.IO.File.Copy(fileName, _currentStbFile, true);
            _stbFileDirectory = System.IO.Path.GetDirectoryName(fileName);
            ReadCurrentStbFile();
        }
    }

    /// <summary>
    /// Writes the current data to a chosen file while the dialog stays open, so every step that
    /// puts the dataset into file form (metric units, quoted ShortText) is undone after writing.
    /// Only here is the current row stored as PrioritizedSteelGrade, one-based, e.g. row index 2 is
    /// saved as 3.
    /// </summary>
    private void SaveStbFile()
    {
        var tFilter = Strings.StbFiles + "(*.stb)|*.stb";
        var fileName = _stbFileDirectory;
        if (FileDialogUtils.ShowSaveFileDialog(tFilter, ref fileName))
        {
            var tSaveName = fileName;
            _stbFileDirectory = System.IO.Path.GetDirectoryName(tSaveName);
            //Add extension to file
            if (!tSaveName.EndsWith(".stb"))
            {
                // Adds ".stb" when the chosen name does not already end with it.
                tSaveName = tSaveName + ".stb";
            }
            //make Formula "2" if CDS radio button is checked.
            //else if radio button CDS+3.5X is checked, set Formula "1".
            FormatFormContents();
            SetHookFormula();

            if (USImperialMode)
            {
                ConvertDiameterTable(_dataSet.Diameter, false);
            }
            FormatShortTextBack();
            _dataSet.SteelGradeSet[0].PrioritizedSteelGrade = _steelGradeGrid.CurrentRowIndex + 1;
            _dataSet.WriteXml(GetTemporaryXmlFile());
            RebarAdmin.ConvertXmlToStb(GetTemporaryXmlFile(), tSaveName);
            FormatShortText();
            if (USImperialMode)
            {
                ConvertDiameterTable(_dataSet.Diameter, true);
            }
        }
    }

    /// <summary>
    /// Puts the dataset into file form and overwrites the working file. Unlike SaveStbFile, it does
    /// not convert back, since it runs only from the OK handler just before the dialog closes.
    /// </summary>
    private void WriteCurrentStbFile()
    {
        if (USImperialMode)
        {
            ConvertDiameterTable(_dataSet.Diameter, false);
        }
        FormatShortTextBack();
        _dataSet.WriteXml(GetTemporaryXmlFile());
        RebarAdmin.ConvertXmlToStb(GetTemporaryXmlFile(), _currentStbFile);
    }

    /// <summary>
    /// Wraps every ShortText in double quotes, e.g. B1 becomes B1 in quotes. Calls must alternate
    /// with FormatShortText, or the quotes pile up.
    /// </summary>
    private void FormatShortTextBack()
    {
        for (int i = 0; i < _dataSet.SteelGrade.Rows.Count; i++)
        {
            string tText = _dataSet.SteelGrade[i].ShortText;
            tText = tText.Insert(0, "\"");
            tText = tText.Insert(tText.Length, "\"");
            _dataSet.SteelGrade[i].ShortText = tText;
        }
    }

    /// <summary>
    /// Opens another .stb file and updates the unit-dependent pictures and labels.
    /// </summary>
    private void DotButton_Click(object sender, EventArgs e)
    {
        LoadStbFile();
        StandardUsMode();
    }

    /// <summary>
    /// Keeps the diameter label on the Name of the current grade; an index past the last row leaves
    /// the label unchanged.
    /// </summary>
    private void SteelGradeGrid_CurrentCellChanged(object sender, EventArgs e)
    {
        try
        {
            if (_steelGradeGrid.CurrentRowIndex <= _dataSet.SteelGrade.Rows.Count - 1)
            {
                _diameterLabel.Text = _steelGradeGrid[_steelGradeGrid.CurrentRowIndex, 0].ToString();
            }
        }
        catch (NullReferenceException)
        {
            _diameterLabel.Text = "";
        }
    }

    /// <summary>
    /// Enter moves focus to the next control, like Tab.
    /// </summary>
    private void RebarAdminDialog_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            ProcessTabKey(true);
        }
    }

    /// <summary>
    /// The keys are diameter-grid column indexes 5 to 14, the n and c hook columns, whose
    /// one-letter headers are replaced by fuller texts in the export.
    /// </summary>
    private Dictionary<int, string> GetAlternateHeaderDictForExcelExport()
    {
        return new Dictionary<int, string>
            {
                { 5, Strings.NColumn },
                { 6, Strings.CColumn },
                { 7, Strings.NStandard },
                { 8, Strings.CStandard },
                { 9, Strings.NOther1 },
                { 10, Strings.COther1 },
                { 11, Strings.NOther2 },
                { 12, Strings.COther2 },
                { 13, Strings.NZero },
                { 14, Strings.CZero }
            };
    }

    /// <summary>
    /// Removes the current grade after a Yes confirmation; nothing happens unless the current index
    /// is below the row count.
    /// </summary>
    private void DeleteSteelGradeRow()
    {
        var tSteelGradeTable = _dataSet.SteelGrade;
        if (tSteelGradeTable.Rows.Count > _steelGradeGrid.CurrentRowIndex)
        {
            var tRow = tSteelGradeTable.Rows[_steelGradeGrid.CurrentRowIndex];
            if (DeleteConfirmationDialog() == DialogResult.Yes)
            {
                tSteelGradeTable.Rows.Remove(tRow);
            }
        }
    }

    private static DialogResult DeleteConfirmationDialog()
    {
        return MessageBox.Show(Strings.DeleteThisRow, Strings.DeleteConfirmation, MessageBoxButtons.YesNo);
    }

    /// <summary>
    /// Exports the diameter grid as shown, titled with the current grade's Name.
    /// </summary>
    private void _excelExportButton_Click(object sender, EventArgs e)
    {
        var tTitle = _steelGradeGrid[_steelGradeGrid.CurrentRowIndex, 0].ToString();
        ExcelExporter.ExportDataGrid(_diameterDataGrid, tTitle, GetAlternateHeaderDictForExcelExport());
    }

    private void _saveButton_Click(object sender, EventArgs e)
    {
        SaveStbFile();
    }

    private void _copyButton_Click(object sender, EventArgs e)
    {
        CopySteelGrade();
    }

    private void _toolStripMenuItem1_Click(object sender, EventArgs e)
    {
        CopySteelGrade();
    }

    private void _toolStripMenuItem2_Click(object sender, EventArgs e)
    {
        DeleteSteelGradeRow();
    }

    /// <summary>
    /// Passes the current grade's per-diameter costs to SteelGradeCostsDialog and, if it returns
    /// true, writes them back by position. The list must therefore come back in GetDiameterRows
    /// order with at least as many entries.
    /// </summary>
    private void _costs_Click(object sender, EventArgs e)
    {
        int tUnitType = 1;

        if (_steelGradeGrid.CurrentRowIndex < 0 || _steelGradeGrid.CurrentRowIndex >= _dataSet.SteelGrade.Rows.Count)
        {
            return;
        }
        var tSteelGradeRow = (SteelGradeDataSet.SteelGradeRow)_dataSet.SteelGrade.Rows[_steelGradeGrid.CurrentRowIndex];
        var tSteelGradeCostsList = new List<SteelGradeCosts>();
        foreach (var dRow in tSteelGradeRow.GetDiameterRows())
        {
            tSteelGradeCostsList.Add(new SteelGradeCosts(dRow.NomDS, dRow.CostsPerKilo, dRow.CostsPerLaying, dRow.CostsPerBending));
        }

        string tSteelGrade = _steelGradeGrid[_steelGradeGrid.CurrentRowIndex, 0].ToString();

        var tDialog = new SteelGradeCostsDialog();
        if (tDialog.ShowSteelGradeCostsDialog(ref tUnitType, tSteelGrade, ref tSteelGradeCostsList))
        {
            int j = 0;
            foreach (SteelGradeDataSet.DiameterRow tRow in tSteelGradeRow.GetDiameterRows())
            {
                tRow.CostsPerKilo = tSteelGradeCostsList[j].Parameter1;
                tRow.CostsPerLaying = tSteelGradeCostsList[j].Parameter2;
                tRow.CostsPerBending = tSteelGradeCostsList[j].Parameter3;
                j++;
            }
        }
    }

    /// <summary>
    /// Builds the control tree, loads sizes, texts and images from the form's resources, and wires
    /// the handlers. These are Enter and Leave on both hook text boxes, Click on the buttons, grade
    /// grid and menu items, CurrentCellChanged on the grade grid, and Closed, Load and KeyDown on
    /// the form.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RebarAdminDialog));
            Fensarex.DialogsBase.Controls.Border border1 = new Fensarex.DialogsBase.Controls.Border();
            Fensarex.DialogsBase.Controls.Border border2 = new Fensarex.DialogsBase.Controls.Border();
            Fensarex.DialogsBase.Controls.Border border3 = new Fensarex.DialogsBase.Controls.Border();
            Fensarex.DialogsBase.Controls.Border border4 = new Fensarex.DialogsBase.Controls.Border();
            Fensarex.DialogsBase.Controls.Border border5 = new Fensarex.DialogsBase.Controls.Border();
            this._mainPanel = new System.Windows.Forms.Panel();
            this._excelExportButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._diameterDataGrid = new Fensarex.DialogsBase.Controls.DiameterDataGrid();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this._mandrelGroupBox = new Fensarex.DialogsBase.Controls.GroupBox();
            this._mandrelPictureBox = new Fensarex.DialogsBase.Controls.HoverPictureBox();
            this._mdiaLabel = new Fensarex.DialogsBase.Controls.Label();
            this._hooksGroupBox = new Fensarex.DialogsBase.Controls.GroupBox();
            this._hookLengthPictureBox = new Fensarex.DialogsBase.Controls.HoverPictureBox();
            this._hookLengthXPictureBox = new Fensarex.DialogsBase.Controls.HoverPictureBox();
            this._cdsRadio = new Fensarex.DialogsBase.Controls.RadioButton();
            this._cdsPlusXRadio = new Fensarex.DialogsBase.Controls.RadioButton();
            this._otherHooksGroupBox = new Fensarex.DialogsBase.Controls.GroupBox();
            this._otherHooksLabel = new Fensarex.DialogsBase.Controls.Label();
            this._stirHooksSGroupBox = new Fensarex.DialogsBase.Controls.GroupBox();
            this._stirHooksSLabel = new Fensarex.DialogsBase.Controls.Label();
            this._stirhooksCGroupBox = new Fensarex.DialogsBase.Controls.GroupBox();
            this._stirHooksColumnLabel = new Fensarex.DialogsBase.Controls.Label();
            this._standardLabel = new Fensarex.DialogsBase.Controls.Label();
            this._lessThanEqualLabel = new Fensarex.DialogsBase.Controls.Label();
            this._diameterLabel = new Fensarex.DialogsBase.Controls.Label();
            this._columnTextBox = new Fensarex.DialogsBase.Controls.TextBox();
            this._otherHooksTextBox = new Fensarex.DialogsBase.Controls.TextBox();
            this._cLessThanZeroGroupBox = new Fensarex.DialogsBase.Controls.GroupBox();
            this._usModeHookPictureBox = new Fensarex.DialogsBase.Controls.HoverPictureBox();
            this._cLessThanZeroPictureBox = new Fensarex.DialogsBase.Controls.HoverPictureBox();
            this._lcmLabel = new Fensarex.DialogsBase.Controls.Label();
            this._zeroDGroupBox = new Fensarex.DialogsBase.Controls.GroupBox();
            this._zeroDegreeLabel = new Fensarex.DialogsBase.Controls.Label();
            this._steelGradeGroupBox = new Fensarex.DialogsBase.Controls.GroupBox();
            this._costsButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._copyButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._steelGradeGrid = new Fensarex.StrakonDialogs.SteelGradeDataGrid();
            this._contextMenuStripSteelGrade = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this._toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridTableStyle2 = new System.Windows.Forms.DataGridTableStyle();
            this._steelGradeLabel = new Fensarex.DialogsBase.Controls.Label();
            this._adminGroupBox = new Fensarex.DialogsBase.Controls.GroupBox();
            this._openDialogButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._saveButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._setLabel = new Fensarex.DialogsBase.Controls.Label();
            this._zeroLabel = new Fensarex.DialogsBase.Controls.Label();
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._diameterDataGrid)).BeginInit();
            this._mandrelGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._mandrelPictureBox)).BeginInit();
            this._hooksGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._hookLengthPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hookLengthXPictureBox)).BeginInit();
            this._otherHooksGroupBox.SuspendLayout();
            this._stirHooksSGroupBox.SuspendLayout();
            this._stirhooksCGroupBox.SuspendLayout();
            this._cLessThanZeroGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._usModeHookPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cLessThanZeroPictureBox)).BeginInit();
            this._zeroDGroupBox.SuspendLayout();
            this._steelGradeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._steelGradeGrid)).BeginInit();
            this._contextMenuStripSteelGrade.SuspendLayout();
            this._adminGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            this._mainPanel.Controls.Add(this._excelExportButton);
            this._mainPanel.Controls.Add(this._diameterDataGrid);
            this._mainPanel.Controls.Add(this._mandrelGroupBox);
            this._mainPanel.Controls.Add(this._hooksGroupBox);
            this._mainPanel.Controls.Add(this._otherHooksGroupBox);
            this._mainPanel.Controls.Add(this._stirHooksSGroupBox);
            this._mainPanel.Controls.Add(this._stirhooksCGroupBox);
            this._mainPanel.Controls.Add(this._standardLabel);
            this._mainPanel.Controls.Add(this._lessThanEqualLabel);
            this._mainPanel.Controls.Add(this._diameterLabel);
            this._mainPanel.Controls.Add(this._columnTextBox);
            this._mainPanel.Controls.Add(this._otherHooksTextBox);
            this._mainPanel.Controls.Add(this._cLessThanZeroGroupBox);
            this._mainPanel.Controls.Add(this._zeroDGroupBox);
            this._mainPanel.Controls.Add(this._steelGradeGroupBox);
            this._mainPanel.Controls.Add(this._adminGroupBox);
            this._mainPanel.Controls.Add(this._zeroLabel);
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Name = "_mainPanel";
            // 
            // _excelExportButton
            // 
            resources.ApplyResources(this._excelExportButton, "_excelExportButton");
            this._excelExportButton.Icon = Fensarex.Imagery.IconId20X20.SpreadsheetExportToolBar20;
            this._excelExportButton.Marked = false;
            this._excelExportButton.MaximumSize = new System.Drawing.Size(30, 30);
            this._excelExportButton.MinimumSize = new System.Drawing.Size(30, 30);
            this._excelExportButton.Name = "_excelExportButton";
            this._excelExportButton.Click += new System.EventHandler(this._excelExportButton_Click);
            // 
            // _diameterDataGrid
            // 
            resources.ApplyResources(this._diameterDataGrid, "_diameterDataGrid");
            this._diameterDataGrid.ColumnHeaderHeight = 40;
            this._diameterDataGrid.DataMember = TableSelect.MeshReferencePointsStrings.rotv;
            this._diameterDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this._diameterDataGrid.Name = "_diameterDataGrid";
            this._diameterDataGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle1});
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.DataGrid = this._diameterDataGrid;
            this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // _mandrelGroupBox
            // 
            this._mandrelGroupBox.BoxedContainer = false;
            this._mandrelGroupBox.Controls.Add(this._mandrelPictureBox);
            this._mandrelGroupBox.Controls.Add(this._mdiaLabel);
            resources.ApplyResources(this._mandrelGroupBox, "_mandrelGroupBox");
            this._mandrelGroupBox.Marked = false;
            this._mandrelGroupBox.Name = "_mandrelGroupBox";
            this._mandrelGroupBox.TabStop = false;
            // 
            // _mandrelPictureBox
            // 
            border1.Bottom = 0;
            border1.Left = 0;
            border1.Right = 0;
            border1.Top = 0;
            this._mandrelPictureBox.Border = border1;
            this._mandrelPictureBox.Checked = false;
            this._mandrelPictureBox.FitImageToControl = false;
            this._mandrelPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("_mandrelPictureBox.Image")));
            this._mandrelPictureBox.ImageAlignment = Fensarex.DialogsBase.Controls.ControlAlignment.TopLeft;
            resources.ApplyResources(this._mandrelPictureBox, "_mandrelPictureBox");
            this._mandrelPictureBox.Marked = false;
            this._mandrelPictureBox.MinimumSize = new System.Drawing.Size(60, 60);
            this._mandrelPictureBox.Name = "_mandrelPictureBox";
            this._mandrelPictureBox.ShowBorder = false;
            this._mandrelPictureBox.TabStop = false;
            this._mandrelPictureBox.ToolTip = TableSelect.MeshReferencePointsStrings.rotv;
            // 
            // _mdiaLabel
            // 
            this._mdiaLabel.FixedSize = false;
            resources.ApplyResources(this._mdiaLabel, "_mdiaLabel");
            this._mdiaLabel.MinimumSize = new System.Drawing.Size(59, 14);
            this._mdiaLabel.Name = "_mdiaLabel";
            // 
            // _hooksGroupBox
            // 
            resources.ApplyResources(this._hooksGroupBox, "_hooksGroupBox");
            this._hooksGroupBox.BoxedContainer = false;
            this._hooksGroupBox.Controls.Add(this._hookLengthPictureBox);
            this._hooksGroupBox.Controls.Add(this._hookLengthXPictureBox);
            this._hooksGroupBox.Controls.Add(this._cdsRadio);
            this._hooksGroupBox.Controls.Add(this._cdsPlusXRadio);
            this._hooksGroupBox.Marked = false;
            this._hooksGroupBox.Name = "_hooksGroupBox";
            this._hooksGroupBox.TabStop = false;
            // 
            // _hookLengthPictureBox
            // 
            border2.Bottom = 0;
            border2.Left = 0;
            border2.Right = 0;
            border2.Top = 0;
            this._hookLengthPictureBox.Border = border2;
            this._hookLengthPictureBox.Checked = false;
            this._hookLengthPictureBox.FitImageToControl = false;
            this._hookLengthPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("_hookLengthPictureBox.Image")));
            this._hookLengthPictureBox.ImageAlignment = Fensarex.DialogsBase.Controls.ControlAlignment.TopLeft;
            resources.ApplyResources(this._hookLengthPictureBox, "_hookLengthPictureBox");
            this._hookLengthPictureBox.Marked = false;
            this._hookLengthPictureBox.MinimumSize = new System.Drawing.Size(60, 60);
            this._hookLengthPictureBox.Name = "_hookLengthPictureBox";
            this._hookLengthPictureBox.ShowBorder = false;
            this._hookLengthPictureBox.TabStop = false;
            this._hookLengthPictureBox.ToolTip = TableSelect.MeshReferencePointsStrings.rotv;
            // 
            // _hookLengthXPictureBox
            // 
            border3.Bottom = 0;
            border3.Left = 0;
            border3.Right = 0;
            border3.Top = 0;
            this._hookLengthXPictureBox.Border = border3;
            this._hookLengthXPictureBox.Checked = false;
            this._hookLengthXPictureBox.FitImageToControl = false;
            this._hookLengthXPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("_hookLengthXPictureBox.Image")));
            this._hookLengthXPictureBox.ImageAlignment = Fensarex.DialogsBase.Controls.ControlAlignment.TopLeft;
            resources.ApplyResources(this._hookLengthXPictureBox, "_hookLengthXPictureBox");
            this._hookLengthXPictureBox.Marked = false;
            this._hookLengthXPictureBox.MinimumSize = new System.Drawing.Size(60, 60);
            this._hookLengthXPictureBox.Name = "_hookLengthXPictureBox";
            this._hookLengthXPictureBox.ShowBorder = false;
            this._hookLengthXPictureBox.TabStop = false;
            this._hookLengthXPictureBox.ToolTip = TableSelect.MeshReferencePointsStrings.rotv;
            // 
            // _cdsRadio
            // 
            resources.ApplyResources(this._cdsRadio, "_cdsRadio");
            this._cdsRadio.Name = "_cdsRadio";
            // 
            // _cdsPlusXRadio
            // 
            resources.ApplyResources(this._cdsPlusXRadio, "_cdsPlusXRadio");
            this._cdsPlusXRadio.Name = "_cdsPlusXRadio";
            // 
            // _otherHooksGroupBox
            // 
            this._otherHooksGroupBox.BoxedContainer = false;
            this._otherHooksGroupBox.Controls.Add(this._otherHooksLabel);
            resources.ApplyResources(this._otherHooksGroupBox, "_otherHooksGroupBox");
            this._otherHooksGroupBox.Marked = false;
            this._otherHooksGroupBox.Name = "_otherHooksGroupBox";
            this._otherHooksGroupBox.TabStop = false;
            // 
            // _otherHooksLabel
            // 
            this._otherHooksLabel.FixedSize = false;
            resources.ApplyResources(this._otherHooksLabel, "_otherHooksLabel");
            this._otherHooksLabel.MinimumSize = new System.Drawing.Size(79, 14);
            this._otherHooksLabel.Name = "_otherHooksLabel";
            // 
            // _stirHooksSGroupBox
            // 
            this._stirHooksSGroupBox.BoxedContainer = false;
            this._stirHooksSGroupBox.Controls.Add(this._stirHooksSLabel);
            resources.ApplyResources(this._stirHooksSGroupBox, "_stirHooksSGroupBox");
            this._stirHooksSGroupBox.Marked = false;
            this._stirHooksSGroupBox.Name = "_stirHooksSGroupBox";
            this._stirHooksSGroupBox.TabStop = false;
            // 
            // _stirHooksSLabel
            // 
            this._stirHooksSLabel.FixedSize = false;
            resources.ApplyResources(this._stirHooksSLabel, "_stirHooksSLabel");
            this._stirHooksSLabel.Name = "_stirHooksSLabel";
            // 
            // _stirhooksCGroupBox
            // 
            this._stirhooksCGroupBox.BoxedContainer = false;
            this._stirhooksCGroupBox.Controls.Add(this._stirHooksColumnLabel);
            resources.ApplyResources(this._stirhooksCGroupBox, "_stirhooksCGroupBox");
            this._stirhooksCGroupBox.Marked = false;
            this._stirhooksCGroupBox.Name = "_stirhooksCGroupBox";
            this._stirhooksCGroupBox.TabStop = false;
            // 
            // _stirHooksColumnLabel
            // 
            this._stirHooksColumnLabel.FixedSize = false;
            resources.ApplyResources(this._stirHooksColumnLabel, "_stirHooksColumnLabel");
            this._stirHooksColumnLabel.Name = "_stirHooksColumnLabel";
            // 
            // _standardLabel
            // 
            this._standardLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this._standardLabel, "_standardLabel");
            this._standardLabel.FixedSize = false;
            this._standardLabel.MinimumSize = new System.Drawing.Size(34, 14);
            this._standardLabel.Name = "_standardLabel";
            // 
            // _lessThanEqualLabel
            // 
            this._lessThanEqualLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this._lessThanEqualLabel, "_lessThanEqualLabel");
            this._lessThanEqualLabel.FixedSize = false;
            this._lessThanEqualLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._lessThanEqualLabel.Name = "_lessThanEqualLabel";
            // 
            // _diameterLabel
            // 
            this._diameterLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._diameterLabel.FixedSize = false;
            resources.ApplyResources(this._diameterLabel, "_diameterLabel");
            this._diameterLabel.Name = "_diameterLabel";
            // 
            // _columnTextBox
            // 
            this._columnTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this._columnTextBox, "_columnTextBox");
            this._columnTextBox.Marked = false;
            this._columnTextBox.MinimumSize = new System.Drawing.Size(10, 20);
            this._columnTextBox.Name = "_columnTextBox";
            this._columnTextBox.Enter += new System.EventHandler(this.ColumnTextBox_Enter);
            this._columnTextBox.Leave += new System.EventHandler(this.ColumnTextBox_Leave);
            // 
            // _otherHooksTextBox
            // 
            this._otherHooksTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this._otherHooksTextBox, "_otherHooksTextBox");
            this._otherHooksTextBox.Marked = false;
            this._otherHooksTextBox.MinimumSize = new System.Drawing.Size(10, 20);
            this._otherHooksTextBox.Name = "_otherHooksTextBox";
            this._otherHooksTextBox.Enter += new System.EventHandler(this.OtherHooksTextBox_Enter);
            this._otherHooksTextBox.Leave += new System.EventHandler(this.OtherHooksTextBox_Leave);
            // 
            // _cLessThanZeroGroupBox
            // 
            resources.ApplyResources(this._cLessThanZeroGroupBox, "_cLessThanZeroGroupBox");
            this._cLessThanZeroGroupBox.BoxedContainer = false;
            this._cLessThanZeroGroupBox.Controls.Add(this._usModeHookPictureBox);
            this._cLessThanZeroGroupBox.Controls.Add(this._cLessThanZeroPictureBox);
            this._cLessThanZeroGroupBox.Controls.Add(this._lcmLabel);
            this._cLessThanZeroGroupBox.Marked = false;
            this._cLessThanZeroGroupBox.Name = "_cLessThanZeroGroupBox";
            this._cLessThanZeroGroupBox.TabStop = false;
            // 
            // _usModeHookPictureBox
            // 
            border4.Bottom = 0;
            border4.Left = 0;
            border4.Right = 0;
            border4.Top = 0;
            this._usModeHookPictureBox.Border = border4;
            this._usModeHookPictureBox.Checked = false;
            this._usModeHookPictureBox.FitImageToControl = false;
            this._usModeHookPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("_usModeHookPictureBox.Image")));
            this._usModeHookPictureBox.ImageAlignment = Fensarex.DialogsBase.Controls.ControlAlignment.TopLeft;
            resources.ApplyResources(this._usModeHookPictureBox, "_usModeHookPictureBox");
            this._usModeHookPictureBox.Marked = false;
            this._usModeHookPictureBox.MinimumSize = new System.Drawing.Size(60, 60);
            this._usModeHookPictureBox.Name = "_usModeHookPictureBox";
            this._usModeHookPictureBox.ShowBorder = false;
            this._usModeHookPictureBox.TabStop = false;
            this._usModeHookPictureBox.ToolTip = TableSelect.MeshReferencePointsStrings.rotv;
            // 
            // _cLessThanZeroPictureBox
            // 
            border5.Bottom = 0;
            border5.Left = 0;
            border5.Right = 0;
            border5.Top = 0;
            this._cLessThanZeroPictureBox.Border = border5;
            this._cLessThanZeroPictureBox.Checked = false;
            this._cLessThanZeroPictureBox.FitImageToControl = false;
            this._cLessThanZeroPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("_cLessThanZeroPictureBox.Image")));
            this._cLessThanZeroPictureBox.ImageAlignment = Fensarex.DialogsBase.Controls.ControlAlignment.TopLeft;
            resources.ApplyResources(this._cLessThanZeroPictureBox, "_cLessThanZeroPictureBox");
            this._cLessThanZeroPictureBox.Marked = false;
            this._cLessThanZeroPictureBox.MinimumSize = new System.Drawing.Size(60, 60);
            this._cLessThanZeroPictureBox.Name = "_cLessThanZeroPictureBox";
            this._cLessThanZeroPictureBox.ShowBorder = false;
            this._cLessThanZeroPictureBox.TabStop = false;
            this._cLessThanZeroPictureBox.ToolTip = TableSelect.MeshReferencePointsStrings.rotv;
            // 
            // _lcmLabel
            // 
            this._lcmLabel.FixedSize = false;
            resources.ApplyResources(this._lcmLabel, "_lcmLabel");
            this._lcmLabel.MinimumSize = new System.Drawing.Size(63, 14);
            this._lcmLabel.Name = "_lcmLabel";
            // 
            // _zeroDGroupBox
            // 
            this._zeroDGroupBox.BoxedContainer = false;
            this._zeroDGroupBox.Controls.Add(this._zeroDegreeLabel);
            resources.ApplyResources(this._zeroDGroupBox, "_zeroDGroupBox");
            this._zeroDGroupBox.Marked = false;
            this._zeroDGroupBox.Name = "_zeroDGroupBox";
            this._zeroDGroupBox.TabStop = false;
            // 
            // _zeroDegreeLabel
            // 
            this._zeroDegreeLabel.FixedSize = false;
            resources.ApplyResources(this._zeroDegreeLabel, "_zeroDegreeLabel");
            this._zeroDegreeLabel.MinimumSize = new System.Drawing.Size(55, 14);
            this._zeroDegreeLabel.Name = "_zeroDegreeLabel";
            // 
            // _steelGradeGroupBox
            // 
            this._steelGradeGroupBox.BoxedContainer = false;
            this._steelGradeGroupBox.Controls.Add(this._costsButton);
            this._steelGradeGroupBox.Controls.Add(this._copyButton);
            this._steelGradeGroupBox.Controls.Add(this._steelGradeGrid);
            this._steelGradeGroupBox.Controls.Add(this._steelGradeLabel);
            resources.ApplyResources(this._steelGradeGroupBox, "_steelGradeGroupBox");
            this._steelGradeGroupBox.Marked = false;
            this._steelGradeGroupBox.Name = "_steelGradeGroupBox";
            this._steelGradeGroupBox.TabStop = false;
            // 
            // _costsButton
            // 
            this._costsButton.Icon = Fensarex.Imagery.IconId20X20.CoinsToolBar20;
            resources.ApplyResources(this._costsButton, "_costsButton");
            this._costsButton.Marked = false;
            this._costsButton.MaximumSize = new System.Drawing.Size(30, 30);
            this._costsButton.MinimumSize = new System.Drawing.Size(30, 30);
            this._costsButton.Name = "_costsButton";
            this._costsButton.Click += new System.EventHandler(this._costs_Click);
            // 
            // _copyButton
            // 
            this._copyButton.Icon = Fensarex.Imagery.IconId20X20.NewCopyDeclarationToolBar20;
            resources.ApplyResources(this._copyButton, "_copyButton");
            this._copyButton.Marked = false;
            this._copyButton.MaximumSize = new System.Drawing.Size(30, 30);
            this._copyButton.MinimumSize = new System.Drawing.Size(30, 30);
            this._copyButton.Name = "_copyButton";
            this._copyButton.Click += new System.EventHandler(this._copyButton_Click);
            // 
            // _steelGradeGrid
            // 
            this._steelGradeGrid.AllowNavigation = false;
            this._steelGradeGrid.ContextMenuStrip = this._contextMenuStripSteelGrade;
            this._steelGradeGrid.DataMember = TableSelect.MeshReferencePointsStrings.rotv;
            this._steelGradeGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._steelGradeGrid, "_steelGradeGrid");
            this._steelGradeGrid.Name = "_steelGradeGrid";
            this._steelGradeGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle2});
            this._steelGradeGrid.CurrentCellChanged += new System.EventHandler(this.SteelGradeGrid_CurrentCellChanged);
            this._steelGradeGrid.Click += new System.EventHandler(this.SteelGradeGrid_Click);
            // 
            // _contextMenuStripSteelGrade
            // 
            this._contextMenuStripSteelGrade.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._toolStripMenuItem1,
            this._toolStripMenuItem2});
            this._contextMenuStripSteelGrade.Name = "_contextMenuStripSteelGrade";
            resources.ApplyResources(this._contextMenuStripSteelGrade, "_contextMenuStripSteelGrade");
            // 
            // _toolStripMenuItem1
            // 
            this._toolStripMenuItem1.Name = "_toolStripMenuItem1";
            resources.ApplyResources(this._toolStripMenuItem1, "_toolStripMenuItem1");
            this._toolStripMenuItem1.Click += new System.EventHandler(this._toolStripMenuItem1_Click);
            // 
            // _toolStripMenuItem2
            // 
            this._toolStripMenuItem2.Name = "_toolStripMenuItem2";
            resources.ApplyResources(this._toolStripMenuItem2, "_toolStripMenuItem2");
            this._toolStripMenuItem2.Click += new System.EventHandler(this._toolStripMenuItem2_Click);
            // 
            // dataGridTableStyle2
            // 
            this.dataGridTableStyle2.DataGrid = this._steelGradeGrid;
            this.dataGridTableStyle2.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // _steelGradeLabel
            // 
            this._steelGradeLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._steelGradeLabel.FixedSize = false;
            resources.ApplyResources(this._steelGradeLabel, "_steelGradeLabel");
            this._steelGradeLabel.Name = "_steelGradeLabel";
            // 
            // _adminGroupBox
            // 
            this._adminGroupBox.BoxedContainer = false;
            this._adminGroupBox.Controls.Add(this._openDialogButton);
            this._adminGroupBox.Controls.Add(this._saveButton);
            this._adminGroupBox.Controls.Add(this._setLabel);
            resources.ApplyResources(this._adminGroupBox, "_adminGroupBox");
            this._adminGroupBox.Marked = false;
            this._adminGroupBox.Name = "_adminGroupBox";
            this._adminGroupBox.TabStop = false;
            // 
            // _openDialogButton
            // 
            resources.ApplyResources(this._openDialogButton, "_openDialogButton");
            this._openDialogButton.Icon = Fensarex.Imagery.IconId20X20.FolderOpenToolBar20;
            this._openDialogButton.Marked = false;
            this._openDialogButton.MaximumSize = new System.Drawing.Size(30, 30);
            this._openDialogButton.MinimumSize = new System.Drawing.Size(30, 30);
            this._openDialogButton.Name = "_openDialogButton";
            this._openDialogButton.Click += new System.EventHandler(this.DotButton_Click);
            // 
            // _saveButton
            // 
            resources.ApplyResources(this._saveButton, "_saveButton");
            this._saveButton.Icon = Fensarex.Imagery.IconId20X20.SaveAsToolBar20;
            this._saveButton.Marked = false;
            this._saveButton.MaximumSize = new System.Drawing.Size(30, 30);
            this._saveButton.MinimumSize = new System.Drawing.Size(30, 30);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Click += new System.EventHandler(this._saveButton_Click);
            // 
            // _setLabel
            // 
            this._setLabel.FixedSize = false;
            resources.ApplyResources(this._setLabel, "_setLabel");
            this._setLabel.MinimumSize = new System.Drawing.Size(130, 14);
            this._setLabel.Name = "_setLabel";
            // 
            // _zeroLabel
            // 
            this._zeroLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this._zeroLabel, "_zeroLabel");
            this._zeroLabel.FixedSize = false;
            this._zeroLabel.MinimumSize = new System.Drawing.Size(27, 14);
            this._zeroLabel.Name = "_zeroLabel";
            // 
            // RebarAdminDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OkHelp;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "RebarAdminDialog";
            this.Closed += new System.EventHandler(this.RebarAdminDialog_Closed);
            this.Load += new System.EventHandler(this.RebarAdminDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RebarAdminDialog_KeyDown);
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            this._mainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._diameterDataGrid)).EndInit();
            this._mandrelGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._mandrelPictureBox)).EndInit();
            this._hooksGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._hookLengthPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hookLengthXPictureBox)).EndInit();
            this._otherHooksGroupBox.ResumeLayout(false);
            this._stirHooksSGroupBox.ResumeLayout(false);
            this._stirhooksCGroupBox.ResumeLayout(false);
            this._cLessThanZeroGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._usModeHookPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cLessThanZeroPictureBox)).EndInit();
            this._zeroDGroupBox.ResumeLayout(false);
            this._steelGradeGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._steelGradeGrid)).EndInit();
            this._contextMenuStripSteelGrade.ResumeLayout(false);
            this._adminGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

    }
}
}
