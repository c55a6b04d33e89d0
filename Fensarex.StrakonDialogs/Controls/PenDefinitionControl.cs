/*
 * Edits a caller-supplied list of pen definitions in a grid of pen number, width and screen color,
 * and saves it as a color scheme through the Strakon service. Initialize hooks each pen's image
 * sizing to GetCellBorder, binds the grid, sets button tool tips and reads the current scheme name
 * from uniman.dat, which also decides whether saving is allowed. A click on a color cell opens a
 * color dialog and a click on a width cell opens a string-selection popup; both write their choice
 * to every selected row. The marker color is edited in a separate properties dialog and saved
 * together with the widths, pen colors and help-window colors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.Imagery;
using Fensarex.StrakonDialogs.PropertiesDialog;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonUtil;
using Fensarex.StrakonUtil.Settings;

namespace Fensarex.StrakonDialogs.Controls
{
    public partial class PenDefinitionControl : Fensarex.DialogsBase.Controls.UserControl
    {
        #region members

        /// <summary>
        /// Owned by the caller; grid row indexes are used directly as indexes into this list.
        /// </summary>
        private BindingList<PenDefinitionData> _penDefinitionDataList;
        /// <summary>
        /// Bare file name of the current color scheme, set by SetEditingFile.
        /// </summary>
        private string _editingFile;

        /// <summary>
        /// Returns the BGR values, not the RGB values for the color used to mark pen SELECTED elements.
        /// </summary>
        public int MarkerColor { get; set; }

        #endregion

        /// <summary>
        /// Null before SetEditingFile has run, which yields an empty label; otherwise the label is
        /// the ColorScheme text, a space and the file name.
        /// </summary>
        public string EditingFile
        {
            get
            {
                if (_editingFile == null) return string.Empty;

                return PenDefinitionDialogString.ColorScheme + " " + _editingFile;
            }
        }

        public PenDefinitionControl()
        {
            InitializeComponent();
        }

        #region Initialization

        /// <summary>
        /// Each pen gets GetCellBorder as its GetImageBorder callback before the grid is bound and
        /// reads the pens; only pens already in the list at this point are hooked.
        /// </summary>
        public void Initialize(BindingList<PenDefinitionData> penDefinitionDataList)
        {
            _penDefinitionDataList = penDefinitionDataList;

            foreach (var penDefinitionData in _penDefinitionDataList)
            {
                penDefinitionData.GetImageBorder = GetCellBorder;
            }

            InitDataGridView();
            SetToolTips();
            SetEditingFile();
        }

        private void InitDataGridView()
        {
            // don't set the row count first. It isn't used for unbound tables
            _dataGridView.AutoGenerateColumns = false;
            // AutoGenerateColumns is switched off before DataSource is set, so only the designer's
            // three columns appear. The columns are named before binding: Mono maps them to the pens'
            // properties only when it binds, and this grid is bound after its window exists.
            _dataGridView.Columns[_penNrColumn.Index].DataPropertyName = "PenNr";
            _dataGridView.Columns[_penWidthColumn.Index].DataPropertyName = "PenWidth";
            _dataGridView.Columns[_penScreenColorColumn.Index].DataPropertyName = "PenColorImage";
            _dataGridView.DataSource = _penDefinitionDataList;
        }

        private void SetEditingFile()
        {
            // The scheme name comes from key current_file in section *.col of uniman.dat in the
            // Strakon directory; if that file is absent the name stays empty.
            string fileName = Config.StrakonDirectory + "\\uniman.dat";
            string lastSchemeFile = string.Empty;
            SysFile sysFile = new SysFile();

            if (File.Exists(fileName))
            {
                sysFile.Read(fileName);
                lastSchemeFile = sysFile.GetValue("*.col", "current_file");
            }

            // Only the file-name part is kept, so a path ending in standard.col reduces to
            // standard.col.
            _editingFile = Path.GetFileName(lastSchemeFile);

            // The comparison is exact and case-sensitive, so only the name standard.col disables
            // saving.
            bool enableSave = _editingFile != "standard.col";
            _colorSchemeSaveButton.Enabled = enableSave;
        }

        private void SetToolTips()
        {
            // A single ToolTip serves both buttons.
            ToolTip toolTip = new ToolTip();

            toolTip.SetToolTip(_colorSchemeSaveButton, PenDefinitionDialogString.ColorSchemeSaveButtomHelp);
            toolTip.SetToolTip(_settingsButton, PenDefinitionDialogString.MarkPenHelp);
        }

        #endregion

        #region Cell edit

        private void dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click has row index -1 and is ignored.
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex == _penScreenColorColumn.Index)
            {
                if (!_dataGridView.MultiselectPrep(e.RowIndex)) return;
                using (ColorDialog colorDialog = new ColorDialog())
                {
                    colorDialog.AnyColor = true;
                    colorDialog.ShowHelp = true;
                    colorDialog.FullOpen = true;

                    // Pen colors are stored as BGR integers and are converted both ways around the
                    // dialog.
                    colorDialog.Color = StrakonColor.ColorFromBgr(_penDefinitionDataList[e.RowIndex].PenColor);
                    // Custom swatches are read from the Strakon service and, if the dialog is
                    // confirmed, written back to it.
                    colorDialog.CustomColors = Fensarex.StrakonInterfaces.Services.Strakon.GetUserColor();
                    if (colorDialog.ShowDialog() != DialogResult.Cancel)
                    {
                        Fensarex.StrakonInterfaces.Services.Strakon.SetUserColor(colorDialog.CustomColors);
                        // Every selected row gets the color, not only the clicked one.
                        foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                        {
                            _penDefinitionDataList[row.Index].PenColor = StrakonColor.BgrFromColor(colorDialog.Color);
                        }

                    }
                }
            }

            if (e.ColumnIndex == _penWidthColumn.Index)
            {
                // The NPLO row's width cannot be edited; a click on its width cell does nothing.
                if (Equals(_dataGridView.Rows[e.RowIndex].Cells[_penNrColumn.Index].Value, PenDefinitionDialogString.NPLO))
                {
                    return;
                }
                if (!_dataGridView.MultiselectPrep(e.RowIndex)) return;
                // NPLO rows are deselected before the popup, so a width chosen for several rows
                // skips them.
                ExceptNPLOFromSelected();
                selectPenWidth(e.RowIndex);
            }
        }

        /// <summary>
        /// Builds three arrays in list order, one entry per pen, and passes them with MarkerColor
        /// to the Strakon service.
        /// </summary>
        private void _colorSchemeSaveButton_Click(object sender, EventArgs e)
        {
            List<double> widthList = new List<double>();
            List<int> colorList = new List<int>();
            List<int> colorHelpWindowList = new List<int>();

            foreach (var pen in _penDefinitionDataList)
            {
                double width;
                // A width that does not parse, such as an empty cell, is saved as 0.0.
                if (double.TryParse(pen.PenWidth, out width))
                {
                    widthList.Add(width);
                }
                else
                {
                    widthList.Add(0.0);
                }
                colorList.Add(pen.PenColor);
                colorHelpWindowList.Add(pen.PenHelpWindowColor);
            }

            Fensarex.StrakonInterfaces.Services.Strakon.SavePensDefinition(widthList.ToArray(),
                colorList.ToArray(), MarkerColor, colorHelpWindowList.ToArray());
        }

        private void _settingsButton_Click(object sender, EventArgs e)
        {
            SelectionPenSettingsModel selectionPenSettingsModel = new SelectionPenSettingsModel(MarkerColor);
            if (selectionPenSettingsModel.ShowDialog() == DialogResult.OK)
            {
                MarkerColor = selectionPenSettingsModel.SelectionPenColor.Value;
            }
        }

        /// <summary>
        /// Size callback given to each pen. Height is always the row's height. Only xCell 1 returns
        /// true, with the screen-color column's width; any other column keeps width 100 and returns
        /// false.
        /// </summary>
        public bool GetCellBorder(int xCell, int yCell, out int width, out int height)
        {
            width = 100;
            height = _dataGridView.Rows[yCell].Height;

            if (xCell == 1)
            {
                width = _dataGridView.Columns[_penScreenColorColumn.Index].Width;
                return true;
            }
            return false;
        }

        #endregion Cell edit

        #region popup selection

        /// <summary>
        /// Builds the popup choices: the NewLine entry first, then each distinct pen width sorted
        /// ascending and formatted with two decimals. For example, widths "0.5", "0.25" and "0.50"
        /// give NewLine, "0.25", "0.50".
        /// </summary>
        private void PrepareForWidthSelectDlg(ref string[] strengthArray)
        {
            List<double> widthList = new List<double>();

            foreach (PenDefinitionData pen in _penDefinitionDataList)
            {
                //unify correct pen width formatting
                if (pen.PenWidth != string.Empty)
                {
                    double width;
                    // TryParse leaves width at 0 on failure, so a non-empty width that does not
                    // parse is listed as 0.00.
                    double.TryParse(pen.PenWidth, out width);
                    // Duplicates are removed by numeric value, so "0.5" and "0.50" count once.
                    if (!widthList.Contains(width)) widthList.Add(width);
                }
            }

            widthList.Sort();
            List<string> strengthList = new List<string>();
            foreach (double width in widthList)
            {
                strengthList.Add(string.Format("{0:F2}", width));
            }

            //add option 'new width' at the beginning of the list
            strengthList.Insert(0, PenDefinitionDialogString.NewLine);

            //because of typing new pen widths in pen overview table
            //it's possible that there are one of the new values already existing. Return union.
            strengthList = strengthList.Distinct().ToList();

            // Replaces the caller's array whatever its length was.
            strengthArray = strengthList.ToArray();
        }

        private bool selectPenWidth(int rowIndex)
        {
            StringSelectionFlags flags = StringSelectionFlags.Null;
            flags = flags | StringSelectionFlags.MultiSelect;
            flags = flags | StringSelectionFlags.Null;

            FirstRowStates firstRow = FirstRowStates.ReadyToEdit;

            // Placeholder only; PrepareForWidthSelectDlg replaces it.
            string[] charArray = new string[1];
            PrepareForWidthSelectDlg(ref charArray);

            //The default charIds
            int[] charIds = new int[charArray.Length];
            // Each choice's ID is its position in charArray.
            for (int count = 0; count < charArray.Length; count++) charIds[count] = count;

            //The default width
            int[] defaultPenWidth = new int[1];
            // The popup starts on the clicked pen's width only if it matches a formatted entry
            // exactly; otherwise it falls back to index 1, the smallest width. For example, "0.50"
            // in [NewLine, "0.25", "0.50"] gives 2, while "0.5" gives -1 and falls back to 1.
            defaultPenWidth[0] = charArray.ToList().IndexOf(_penDefinitionDataList[rowIndex].PenWidth);
            if (defaultPenWidth[0] < 0) defaultPenWidth[0] = 1;

            //no left alignment
            int[] leftAlignmentTable = new int[0];

            // A false result from the popup returns false and changes nothing; on true,
            // defaultPenWidth holds the chosen positions and only the first one is used.
            if (Exports.ShowStringSelectValueIDialog(PenDefinitionDialogString.PenSelection,
                "PenDefinitionControl", charIds, charArray,
                (int)flags, ref defaultPenWidth, ref leftAlignmentTable, ref firstRow))
            {
                //Anwender bricht ab
                if (defaultPenWidth.Length == 0 || charArray[defaultPenWidth[0]].Equals(PenDefinitionDialogString.NewLine)) { return true; } // Enter ohne Selektion zaehlt als Abbrechen, da die leere Zeile exakt das enden kommunzieren soll

                //else apply width
                foreach (DataGridViewRow row in _dataGridView.SelectedRows)
                {
                    // Every selected row gets the same formatted width string.
                    _penDefinitionDataList[row.Index].PenWidth = charArray[defaultPenWidth[0]];
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion popup selection

        #region Utilities

        /// <summary>
        /// Compares each selected row's pen-number cell with the NPLO text and clears that row's
        /// selection when they match.
        /// </summary>
        private void ExceptNPLOFromSelected()
        {
            foreach (DataGridViewRow row in _dataGridView.SelectedRows)
            {
                if (Equals(_dataGridView.Rows[row.Index].Cells[_penNrColumn.Index].Value, PenDefinitionDialogString.NPLO))
                {
                    _dataGridView.Rows[row.Index].Selected = false;
                    
                }
            }
        }

        #endregion Utilities
        
        /// <summary>
        /// Property-sheet model with one color field; _settingsButton_Click seeds it with
        /// MarkerColor and reads it back only when the dialog returns OK.
        /// </summary>
        public class SelectionPenSettingsModel : StrakonPropertiesModel
        {
            #region Fields
            public StrakonColorField SelectionPenColor;

            #endregion

            #region Constructor
            public SelectionPenSettingsModel(int selectionPenColor)
            {
                var builder = new StrakonPropertiesModelBuilder(this);

                // This must run before the next line, because it creates SelectionPenColor through
                // the builder's out parameter and the field is null until then.
                InitializeFields(builder);

                this.SelectionPenColor.Value = selectionPenColor;
            }

            #endregion

            #region Fields

            protected void InitializeFields(StrakonPropertiesModelBuilder builder)
            {
                builder.RootCategory(PenDefinitionDialogString.MarkPen);
                builder.StrakonColorField(out SelectionPenColor, PenDefinitionDialogString.MarkPenSelection, PenDefinitionDialogString.MarkPenHelp);
            }

            #endregion
            
            /// <summary>
            /// Shows the model in a pure-style properties dialog and returns the dialog's result,
            /// which the caller compares with OK.
            /// </summary>
            public DialogResult ShowDialog()
            {
                return StrakonPropertiesDialog.ShowDialog(
                    DialogsBase.PropertiesDialog.PropertiesDialogStyle.Pure,
                    this,
                    PenDefinitionDialogString.PenDefinition,
                    "SelectionPenSettingsModel",
                    false);
            }
            

        }
    }
}
