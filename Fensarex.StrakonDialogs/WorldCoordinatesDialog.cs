/*
 * Lets the user edit a list of three-dimensional points, optionally with names, in a grid bound to
 * a BindingList of Coordinate items, and hands them back as parallel lists. The constructor
 * rebuilds the file path from the WKS_PFAD and WKS_NAME profile entries, and OK writes it back
 * there. Open reads that file into the list, and Save As writes the list out as
 * semicolon-separated lines. Pasted text is sent to a starting column chosen by counting its
 * tab-separated fields, and the Nr column is renumbered after every row change. The static
 * ShowDialog overloads return coordinates only when the dialog ends with OK and the stored
 * BuildInCoordinates setting is on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonDialogs.PropertiesDialog;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs
{
    public partial class WorldCoordinatesDialog : Dialog
    {
        /// <summary>
        /// Backing store for the grid: rows typed or pasted into the grid end up here as Coordinate
        /// items, and ReadFile, WriteFile and GetCoordinates all work on this list.
        /// </summary>
        private System.ComponentModel.BindingList<Coordinate> _bindingList;
        /// <summary>
        /// Loaded from stored settings on construction; supplies the delete-confirmation flag for
        /// the grid and decides whether the static ShowDialog overloads return data.
        /// </summary>
        private WorldCoordinatesSettingsModel _settingsModel;

        public WorldCoordinatesDialog()
        {
            // Provisional value only; the last step of the constructor replaces it with the
            // profile-based path.
            _fileName = Fensarex.StrakonUtil.Config.StrakonDirectory;

            InitializeComponent();

            LayoutMainControl(_mainPanel);

            _okButton.Click += _okButton_Click;
            _cancelButton.Click += _cancelButton_Click;

            // Must exist before InitializeDataGridView runs, because that method assigns it as the
            // grid's DataSource.
            _bindingList = new System.ComponentModel.BindingList<Coordinate>();

            InitializeDataGridView();
            // Adding or removing rows, including through changes to the binding list, renumbers
            // the Nr column.
            _dataGridView.RowsRemoved += _dataGridView_RowsRemoved;
            _dataGridView.RowsAdded += _dataGridView_RowsAdded;
            _dataGridView.PreparePasteClibboard += _dataGridView_PreparePasteClibboard;

            _settingsModel = new WorldCoordinatesSettingsModel();
            _dataGridView.QuestionOnDeleteRows = _settingsModel.QuestionOnDelete.Value;
            _dataGridView.QuestionStringOnDelete = WorldCoordinatesDialogStrings.QuestionOnDelete;
            _dataGridView.QuestionTitleOnDelete = WorldCoordinatesDialogStrings.TitleOnDelete;

            // These defaults apply when the profile has no entry; the path may contain environment
            // placeholders, which ExpandPath resolves below.
            var path = Profile.GetStringWithQuotes("WKS_PFAD", "%userprofile%\\Documents");
            var wksDatei = Profile.GetStringWithQuotes("WKS_NAME", "!1");

            Strakon.ExpandPath(ref path);
            wksDatei = Strakon.ExpandPlaceholderString(wksDatei);
            // The stored name carries no extension, so ".txt" is appended here; for example a path
            // of C:\Data and a name of pts give C:\Data\pts.txt.
            _fileName = Path.Combine(path, wksDatei + ".txt");
        }

        /// <summary>
        /// Current coordinate file, passed by ref to the open and save dialogs so the user's choice
        /// replaces it, and split into the profile entries on OK.
        /// </summary>
        private string _fileName;

        /// <summary>
        /// Decides whether the name field is read from and written to files; the getter reports
        /// false while the grid or the column is unavailable.
        /// </summary>
        private bool NamesColumnIsVisible
        {
            get
            {
                if (_dataGridView == null || _dataGridView.Columns[_nameColumn.Index] == null)
                {
                    return false;
                }

                return _dataGridView.Columns[_nameColumn.Index].Visible;
            }

            set
            {
                if (_dataGridView != null && _dataGridView.Columns[_nameColumn.Index] != null)
                {
                    _dataGridView.Columns[_nameColumn.Index].Visible = value;
                }
            }
        }

        private void _cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Splits the current path back into the two profile entries the constructor reads; the
        /// extension is dropped because the constructor re-adds ".txt".
        /// </summary>
        private void _okButton_Click(object sender, EventArgs e)
        {
            var wksDatei = Path.GetFileNameWithoutExtension(_fileName);
            var wksPath = Path.GetDirectoryName(_fileName);

            Profile.SetStringWithQuotes("WKS_NAME", wksDatei);
            Profile.SetStringWithQuotes("WKS_PFAD", wksPath);

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// ReadFile runs only when the file dialog returns true, and it then replaces the whole
        /// grid contents with the chosen file.
        /// </summary>
        private void _openButton_Click(object sender, EventArgs e)
        {
            if (FileDialogUtils.ShowOpenFileDialog(null, ref _fileName, GetFilter()))
            {
                ReadFile();
            }
        }

        private void _saveAsButton_Click(object sender, EventArgs e)
        {
            if (!FileDialogUtils.ShowSaveFileDialog(GetFilter(), ref _fileName))
            {
                return;
            }

            // A name typed without an extension, such as "points", is saved as "points.txt"; a
            // name that already has any extension keeps it.
            if (!Path.HasExtension(_fileName))
            {
                _fileName += ".txt";
            }

            WriteFile();
        }

        /// <summary>
        /// Reapplies the delete-confirmation flag from the model after the settings dialog closes,
        /// whichever button closed it.
        /// </summary>
        private void _settingsButton_Click(object sender, EventArgs e)
        {
            _settingsModel.ShowDialog();

            _dataGridView.QuestionOnDeleteRows = _settingsModel.QuestionOnDelete.Value;
        }

        /// <summary>
        /// Both row events renumber every row, since inserting or deleting in the middle shifts all
        /// later numbers.
        /// </summary>
        private void _dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            FillNrColumn();
        }

        private void _dataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            FillNrColumn();
        }

        /// <summary>
        /// Decides where pasted text lands. The first clipboard line is split on tabs to count its
        /// fields, and the current cell is moved to the first column of its row. The start column
        /// follows from the count: four fields start at Name, three ask whether the first field is
        /// a name, two start at X, and more than four cancel the paste with a message. With a
        /// single field the start column stays as the event arguments supplied it.
        /// </summary>
        private void _dataGridView_PreparePasteClibboard(object sender, Fensarex.DialogsBase.Controls.DataGridView.PreparePasteClipboardEventArgs e)
        {
            // Lines are split on '\n' only, so a '\r' from Windows line ends stays at the end of
            // each line; it is trimmed for the first line below.
            e.Lines = Clipboard.GetText().Split('\n');
            string[] firstLineColumns = e.Lines[0].TrimEnd('\r').Split('\t');

            // Without a current cell the paste starts at the top-left cell.
            if (_dataGridView.CurrentCell == null)
            {
                _dataGridView.CurrentCell = _dataGridView[0, 0];
            }
            else
            {
                _dataGridView.CurrentCell = _dataGridView[0, _dataGridView.CurrentCell.RowIndex];
            }

            if (firstLineColumns.Length > 4)
            {
                new NotifyDialog(Strings.Message, new[] { WorldCoordinatesDialogStrings.ColumnCountTooHigh }, NotifyButtonSet.Ok).ShowDialog();

                e.Cancel = true;
            }
            else if (firstLineColumns.Length == 4)
            {
                e.StartColumnIndex = _nameColumn.Index;
            }
            else if (firstLineColumns.Length == 3)
            {
                // An OK result starts the paste at Name, so "P1\t10\t20" fills name, X and Y; any
                // other answer treats the three fields as X, Y and Z.
                var res = new NotifyDialog(Strings.Message, new[] { WorldCoordinatesDialogStrings.HasColumnName }, NotifyButtonSet.Yes_No).ShowDialog();
                if (res == DialogResult.OK)
                {
                    e.StartColumnIndex = _nameColumn.Index;
                }
                else
                {
                    e.StartColumnIndex = _xColumn.Index;
                }
            }
            else if (firstLineColumns.Length == 2)
            {
                e.StartColumnIndex = _xColumn.Index;
            }

            // Read after the current cell was moved, so the paste begins on the row the user was
            // on.
            e.StartRowIndex = _dataGridView.CurrentCell.RowIndex;
        }

        /// <summary>
        /// Filter string for the file dialogs, listing all files first and then *.txt.
        /// </summary>
        public static string GetFilter()
        {
            return string.Format("{0} (*.*)|*.*|{1} (*.txt)|*.txt", WorldCoordinatesDialogStrings.AllFiles, WorldCoordinatesDialogStrings.TextFiles);
        }

        /// <summary>
        /// Clears the list, then parses each line of _fileName into a Coordinate. Separators are
        /// tried per line in the order semicolon, space, tab, comma, and the one that worked is
        /// tried first on the next line. X and Y must be the first two fields; a line without them
        /// closes the file, shows a format message and stops, keeping the rows read so far. An
        /// IOException shows the missing-file message instead.
        /// </summary>
        public void ReadFile()
        {
            try
            {
                string s;
                var m_read = new StreamReader(_fileName);
                // Each field is wrapped in '|' before matching, so the whole field must be an
                // optional minus, digits and an optional dot with digits: "12.5" and "-3" match,
                // while "1e3", "+3", ".5" and "3,5" do not.
                const string pattern = @"(\|[-]?\d+(\.\d+)?\|)";
                var sepchars = new[] { ';' };

                _bindingList.Clear();
                while ((s = m_read.ReadLine()) != null)
                {
                    double x;
                    double y;
                    double z = 0;
                    var name = string.Empty;

                    string[] splitedStrings = s.Split(sepchars);

                    // The split yields one piece equal to the whole line only when the separator
                    // is absent, which triggers the next candidate; an empty line falls through
                    // all of them and then fails the X/Y check.
                    if (splitedStrings.Length == 1 && splitedStrings[0].Length == s.Length)
                    {
                        sepchars = new[] { ' ' };
                        splitedStrings = s.Split(sepchars);
                    }

                    if (splitedStrings.Length == 1 && splitedStrings[0].Length == s.Length)
                    {
                        sepchars = new[] { '\t' };
                        splitedStrings = s.Split(sepchars);
                    }

                    if (splitedStrings.Length == 1 && splitedStrings[0].Length == s.Length)
                    {
                        sepchars = new[] { ',' };
                        splitedStrings = s.Split(sepchars);
                    }

                    bool hasValue;
                    // Fewer than two fields, or a non-numeric X or Y, ends reading; "10;20" passes
                    // with Z left at 0.
                    if (splitedStrings.Length >= 2 && Regex.IsMatch("|" + splitedStrings[0] + "|", pattern) && Regex.IsMatch("|" + splitedStrings[1] + "|", pattern))
                    {
                        hasValue = double.TryParse(splitedStrings[0], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out x);
                        hasValue &= double.TryParse(splitedStrings[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out y);
                    }
                    else
                    {
                        m_read.Close();
                        var notifyString = WorldCoordinatesDialogStrings.FalseFormatMessage + "\n" + WorldCoordinatesDialogStrings.FileName + _fileName;
                        NotifyDialog.ShowMessage(
                            Strings.MessageBox_Hint,
                            notifyString,
                            NotifyButtonSet.Ok);
                        return;
                    }

                    // The field count decides the rest. Three fields give Z when the third is
                    // numeric, otherwise a name with Z at 0. Four fields with a numeric third give
                    // Z plus a name from the fourth, so "1;2;3;P1" gives (1, 2, 3) named P1. Any
                    // other combination keeps Z at 0 and the name empty.
                    if (splitedStrings.Length == 3 && Regex.IsMatch("|" + splitedStrings[2] + "|", pattern))
                    {
                        hasValue &= double.TryParse(splitedStrings[2], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out z);
                    }
                    else if (splitedStrings.Length == 3 && !Regex.IsMatch("|" + splitedStrings[2] + "|", pattern))
                    {
                        z = 0;
                        name = splitedStrings[2];
                    }
                    else if (splitedStrings.Length == 4 && Regex.IsMatch("|" + splitedStrings[2] + "|", pattern))
                    {
                        hasValue &= double.TryParse(splitedStrings[2], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out z);
                        name = splitedStrings[3];
                    }

                    // The parsed name is stored only when the name column is shown; otherwise the
                    // Coordinate keeps its empty name.
                    if (hasValue && !NamesColumnIsVisible)
                    {
                        AddToBindingList(x, y, z);
                    }
                    else if (hasValue && NamesColumnIsVisible)
                    {
                        AddToBindingList(name, x, y, z);
                    }
                }

                // Renumbers once after the whole file has been loaded.
                FillNrColumn();
                m_read.Close();
            }
            catch (IOException)
            {
                var notifyString = WorldCoordinatesDialogStrings.NoFileMessage + "\n" + WorldCoordinatesDialogStrings.FileName + _fileName;
                NotifyDialog.ShowMessage(
                    Strings.MessageBox_Hint,
                    notifyString,
                    NotifyButtonSet.Ok);
            }
        }

        /// <summary>
        /// Writes one semicolon-separated line per list item, replacing the file's previous
        /// contents. Each line always holds X, Y and Z, and the name is added as a fourth field
        /// when the name column is visible. Numbers use the invariant culture with up to five
        /// decimals, so 1.234567 becomes "1.23457" and 2.0 becomes "2"; ReadFile reads this layout
        /// back.
        /// </summary>
        public void WriteFile()
        {
            var stringList = new List<string>();
            foreach (var coord in _bindingList)
            {
                string point;
                if (NamesColumnIsVisible)
                {
                    point = string.Format("{0};{1};{2};{3}", coord.XAsDouble.ToString("0.#####", System.Globalization.CultureInfo.InvariantCulture), coord.YAsDouble.ToString("0.#####", System.Globalization.CultureInfo.InvariantCulture), coord.ZAsDouble.ToString("0.#####", System.Globalization.CultureInfo.InvariantCulture), coord.Name);
                }
                else
                {
                    point = string.Format("{0};{1};{2}", coord.XAsDouble.ToString("0.#####", System.Globalization.CultureInfo.InvariantCulture), coord.YAsDouble.ToString("0.#####", System.Globalization.CultureInfo.InvariantCulture), coord.ZAsDouble.ToString("0.#####", System.Globalization.CultureInfo.InvariantCulture));
                }

                stringList.Add(point);
            }

            using (var stream = new StreamWriter(_fileName))
            {
                foreach (var line in stringList)
                {
                    stream.WriteLine(line);
                }
            }
        }

        /// <summary>
        /// Adds an unnamed point; the Coordinate constructor gives it an empty name.
        /// </summary>
        public void AddToBindingList(double x, double y, double z)
        {
            var newCoordinate = new Coordinate(x, y, z);
            _bindingList.Add(newCoordinate);
        }

        public void AddToBindingList(string name, double x, double y, double z)
        {
            var newCoordinate = new Coordinate(x, y, z) { Name = name };
            _bindingList.Add(newCoordinate);
        }

        /// <summary>
        /// Writes 1-based positions into the unbound Nr column, skipping the grid's new-row
        /// placeholder, so the numbers always follow the current row order.
        /// </summary>
        public void FillNrColumn()
        {
            foreach (DataGridViewRow row in _dataGridView.Rows)
            {
                if (row.Index != _dataGridView.NewRowIndex)
                {
                    row.Cells[_nrColumn.Index].Value = row.Index + 1;
                }
            }
        }

        /// <summary>
        /// Turning off column generation limits the grid to the designer's columns. X, Y and Z bind
        /// to Coordinate's string properties, and the name column starts hidden until
        /// NamesColumnIsVisible is set.
        /// </summary>
        public void InitializeDataGridView()
        {
            _dataGridView.AutoGenerateColumns = false;

            _dataGridView.Columns[_nameColumn.Index].Visible = false;
            _dataGridView.Columns[_xColumn.Index].DataPropertyName = "X";
            _dataGridView.Columns[_yColumn.Index].DataPropertyName = "Y";
            _dataGridView.Columns[_zColumn.Index].DataPropertyName = "Z";
            _dataGridView.DataSource = _bindingList;
        }

        /// <summary>
        /// The caller's lists must already exist because they are cleared first. They are then
        /// filled in list order, so index i of each list describes the same point.
        /// </summary>
        public void GetCoordinates(ref List<double> xCoordinates, ref List<double> yCoordinates, ref List<double> zCoordinates)
        {
            xCoordinates.Clear();
            yCoordinates.Clear();
            zCoordinates.Clear();

            foreach (var coord in _bindingList)
            {
                xCoordinates.Add(coord.XAsDouble);
                yCoordinates.Add(coord.YAsDouble);
                zCoordinates.Add(coord.ZAsDouble);
            }
        }

        /// <summary>
        /// Works like the three-list overload, with names added at the same indices.
        /// </summary>
        public void GetCoordinates(ref List<string> names, ref List<double> xCoordinates, ref List<double> yCoordinates, ref List<double> zCoordinates)
        {
            names.Clear();
            xCoordinates.Clear();
            yCoordinates.Clear();
            zCoordinates.Clear();

            foreach (var coord in _bindingList)
            {
                names.Add(coord.Name);
                xCoordinates.Add(coord.XAsDouble);
                yCoordinates.Add(coord.YAsDouble);
                zCoordinates.Add(coord.ZAsDouble);
            }
        }

        /// <summary>
        /// Returns true with the lists filled only when the user pressed OK and the stored
        /// BuildInCoordinates setting is on; in every other case the caller's references are set to
        /// null.
        /// </summary>
        public static bool ShowDialog(ref List<double> xCoordinates, ref List<double> yCoordinates, ref List<double> zCoordinates)
        {
            var dialog = new WorldCoordinatesDialog();
            if (dialog.ShowDialog() == DialogResult.OK && dialog._settingsModel.BuildInCoordinates.Value)
            {
                dialog.GetCoordinates(ref xCoordinates, ref yCoordinates, ref zCoordinates);
                return true;
            }
            else
            {
                xCoordinates = null;
                yCoordinates = null;
                zCoordinates = null;
                return false;
            }
        }

        public static bool ShowDialog(ref List<string> names, ref List<double> xCoordinates, ref List<double> yCoordinates, ref List<double> zCoordinates)
        {
            // The object initializer runs after the constructor, so it overrides the hidden name
            // column set by InitializeDataGridView before the dialog is shown.
            var dialog = new WorldCoordinatesDialog { NamesColumnIsVisible = true };
            if (dialog.ShowDialog() == DialogResult.OK && dialog._settingsModel.BuildInCoordinates.Value)
            {
                dialog.GetCoordinates(ref names, ref xCoordinates, ref yCoordinates, ref zCoordinates);
                return true;
            }
            else
            {
                names = null;
                xCoordinates = null;
                yCoordinates = null;
                zCoordinates = null;
                return false;
            }
        }

        #region Class Coordinate

        /// <summary>
        /// Row item for the grid. The grid edits the X, Y and Z string properties, while the
        /// AsDouble properties expose the stored numbers to file and caller code; each accepted
        /// change raises PropertyChanged so the bound grid refreshes.
        /// </summary>
        public class Coordinate : System.ComponentModel.INotifyPropertyChanged
        {
            private double _x;
            private double _y;
            private double _z;
            private string _name;

            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

            public string Name
            {
                get
                {
                    return _name;
                }

                set
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }

            public string X
            {
                get
                {
                    // Formats with the current culture and up to five decimals, so the grid shows
                    // a rounded value while _x keeps full precision.
                    return _x.ToString("0.#####");
                }

                // Commas become dots before an invariant parse, so "3,5" and "3.5" both give 3.5.
                // Unparseable text and an empty string leave the value unchanged and raise no
                // notification; null throws inside the try, which swallows the exception with the
                // same result.
                set
                {
                    try
                    {
                        if (value != string.Empty)
                        {
                            value = value.Replace(",", ".");
                        }

                        double val;
                        if (double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out val))
                        {
                            _x = val;
                            OnPropertyChanged("X");
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            public string Y
            {
                get
                {
                    return _y.ToString("0.#####");
                }

                // Same parsing rules as X.
                set
                {
                    try
                    {
                        if (value != string.Empty)
                        {
                            value = value.Replace(",", ".");
                        }

                        double val;
                        if (double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out val))
                        {
                            _y = val;
                            OnPropertyChanged("Y");
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            public string Z
            {
                get
                {
                    return _z.ToString("0.#####");
                }

                // Same parsing rules as X.
                set
                {
                    try
                    {
                        if (value != string.Empty)
                        {
                            value = value.Replace(",", ".");
                        }

                        double val;
                        if (double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out val))
                        {
                            _z = val;
                            OnPropertyChanged("Z");
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            /// <summary>
            /// Hidden from property browsing; gives the unrounded stored value that WriteFile and
            /// GetCoordinates use.
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            public double XAsDouble
            {
                get { return _x; }
            }

            [System.ComponentModel.Browsable(false)]
            public double YAsDouble
            {
                get { return _y; }
            }

            [System.ComponentModel.Browsable(false)]
            public double ZAsDouble
            {
                get { return _z; }
            }

            /// <summary>
            /// A public parameterless constructor lets the binding list create new items for rows
            /// the user adds in the grid.
            /// </summary>
            public Coordinate()
            {
                _name = "";
                _x = 0.0;
                _y = 0.0;
                _z = 0.0;
            }

            public Coordinate(double x, double y, double z)
            {
                _name = "";
                _x = x;
                _y = y;
                _z = z;
            }

            // verwendet um die Änderungen in den Werten des Koordintaensystems an die DataGridView-Control zu melden
            public void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged == null)
                {
                    return;
                }

                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region Class WorldCoordinatesSettings

        /// <summary>
        /// Settings shown in a properties dialog. The builder creates the fields first because the
        /// value mapper's mappings read them, and GetValues then loads their stored values.
        /// ShowDialog writes the values back through PutValues only when the dialog ends with OK.
        /// </summary>
        public class WorldCoordinatesSettingsModel : StrakonPropertiesModel
        {
            public BoolField BuildInCoordinates;
            public BoolField QuestionOnDelete;
            private WorldCoordinatesSettingsValueMapper mapper;

            public WorldCoordinatesSettingsModel()
            {
                InitializeFields();
                mapper = new WorldCoordinatesSettingsValueMapper(this);
                mapper.GetValues();
            }

            protected void InitializeFields()
            {
                StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);

                builder.RootCategory(Strings.GeneralSettings);

                builder.BoolField(out BuildInCoordinates, WorldCoordinatesDialogStrings.BuildInCoordinates, WorldCoordinatesDialogStrings.BuildInCoordinatesHelp);
                builder.BoolField(out QuestionOnDelete, Admin.AdminModelStrings.RequestBeforeDeleting, Admin.AdminModelStrings.HelpRequestBeforeDeleting);
            }

            public bool ShowDialog()
            {
                if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, this, Strings.GeneralSettings, "WorldCoordinatesSettingsModel") == DialogResult.OK)
                {
                    mapper.PutValues();
                    return true;
                }
                return false;
            }

            public class WorldCoordinatesSettingsValueMapper : StrakonValueMapper
            {
                readonly WorldCoordinatesSettingsModel _model;

                public WorldCoordinatesSettingsValueMapper(WorldCoordinatesSettingsModel model)
                {
                    _model = model;
                }

                /// <summary>
                /// Links each field to its stored system entry, converting through BoolTo10.
                /// </summary>
                protected override IEnumerable<IValueMapping> GetMappings()
                {
                    var buildCoords = _model.BuildInCoordinates.Value;
                    var requestOnDelete = _model.QuestionOnDelete.Value;

                    yield return Mapping(_model.BuildInCoordinates, StrasysVor("I*2__VAL", "PUEINB", "1"), BoolTo10);
                    yield return Mapping(_model.QuestionOnDelete, StrasysVor("I*2__VAL", "ASKLOE__puedit", "0"), BoolTo10);
                }
            }
        }
        #endregion
    }
}
