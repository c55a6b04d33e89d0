using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.StrakonInterfaces.DxfExportSetting;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// Edits the font assignments of a DWG export translation file (.dte), as the line, pen and
    /// layer dialogs do for theirs. The Strakon font columns are read-only; OK writes the list back.
    /// </summary>
    public class DwgExportTranslationFileFontDialog : Dialog
    {
        private readonly string _dteFilePath;
        private readonly List<TranslationFileFont> _fonts;
        private Panel _mainPanel;
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;

        /// <summary>
        /// Reads the font list of the file at construction, so the grid shows the file as it is
        /// when the dialog opens.
        /// </summary>
        public DwgExportTranslationFileFontDialog(string dteFilePath)
        {
            _dteFilePath = dteFilePath;
            TranslationFileFontsList fontsList = new TranslationFileFontsList();
            Strakon.GetDwgExportTranslationFileFontsList(_dteFilePath, ref fontsList);
            // The grid is bound to this copy, and the same list is written back on OK, so cell
            // edits land here.
            _fonts = fontsList.Data.ToList();

            _mainPanel = new Panel { Size = new System.Drawing.Size(640, 400) };
            _dataGridView = new Fensarex.DialogsBase.Controls.DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false };
            _dataGridView.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "FontNumber", HeaderText = "#", ReadOnly = true, Width = 40 });
            _dataGridView.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "StrakonFont", HeaderText = ImportTranslationFileStrings.StrakonFont, ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            _dataGridView.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "AutoCadFontName", HeaderText = ImportTranslationFileStrings.AcadFontName, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            _dataGridView.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "AutoCadStyleName", HeaderText = ImportTranslationFileStrings.AcadFontStyle, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            _dataGridView.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "WidthFactor", HeaderText = "WidthFactor", Width = 80 });
            _mainPanel.Controls.Add(_dataGridView);
            Controls.Add(_mainPanel);
            ButtonSet = StandardButtonSets.Ok_Cancel;
            _okButton.Click += new EventHandler(HandleOkButtonClick);
            Name = "DwgExportTranslationFileFontDialog";
            Text = System.IO.Path.GetFileName(dteFilePath);
            LayoutMainControl(_mainPanel);
            AutoFocusControl = _dataGridView;
            _dataGridView.DataSource = _fonts;
        }

        private new void HandleOkButtonClick(object sender, EventArgs e)
        {
            // Commits the cell still being edited; without it the last typed value would not reach
            // _fonts before the write.
            _dataGridView.EndEdit();
            TranslationFileFontsList fontsList = new TranslationFileFontsList();
            fontsList.Data = _fonts;
            // Writes back the whole list, not only the changed rows.
            Strakon.SetDwgExportTranslationFileFontsList(_dteFilePath, ref fontsList);
        }

        public static bool ShowDialog(string dteFilePath)
        {
            using (DwgExportTranslationFileFontDialog dialog = new DwgExportTranslationFileFontDialog(dteFilePath))
            {
                return dialog.ShowDialog() == DialogResult.OK;
            }
        }
    }
}
