/*
 * Manages texture entries in a grid with two previews: a 2D picture box and a 3D cube view fed by
 * an editor. Clicking the image column opens a file dialog, and the result goes to the model as an
 * action whose Tag carries a tuple of row, folder, file and a retry flag. The model may set the
 * flag to reopen the dialog, or replace Tag with an image path that then drives both previews.
 * When a model is assigned, this control's last-row check is hooked into the model's
 * IsReadyToCreate, and it is unhooked from the previous model. The 3D preview choice is saved and
 * loaded with the settings.
 */
namespace Fensarex.StrakonDialogs.Admin
{
    using Fensarex.DialogsBase;
    using Fensarex.DialogsBase.Controls;
    using Fensarex.Editor;
    using Fensarex.Imagery;
    using Fensarex.StrakonDialogs;
    using Fensarex.StrakonInterfaces;
    using static Fensarex.StrakonInterfaces.Services;
    using Fensarex.Util;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class TexturesAdminControl : StandardAdminControl
    {
        private Fensarex.Editor.Editor _editor;
        private EditorDialog _editorDialog;
        /// <summary>
        /// Starts at -1 so the first current-cell change on any row counts as a row change.
        /// </summary>
        private int _currentRowIndex = -1;

        public TexturesAdminControl()
        {
            this.InitializeComponent();
            this.InitDataGridView();
            base._adminFileName = AdminModelUtils.GetAdminFileName(AdministrationTypes.Textures);
            base.AdminModelSettings = new AdminModelSettingsWith3dPreview("TexturesAdminModelSettings", AdminModelStrings.TexturesAdmin);
            base._dataGridView.CurrentCellChanged += new EventHandler(this._dataGridView_CurrentCellChanged);
            base._dataGridView.CellClick += new DataGridViewCellEventHandler(this._dataGridView_CellClick);
            base._dataGridView.RowsAdded += new DataGridViewRowsAddedEventHandler(this._dataGridView_RowsAdded);
            // Clicking the right preview panel shows the 3D preview, except in a test application.
            base._previewBoxBackgroundPanel.Panel2.Click += new EventHandler(this.Panel2_Click);
            base._previewBoxBackgroundPanel.Panel2Collapsed = false;
            base._previewBoxBackgroundPanel.Panel2.BackgroundImage = Fensarex.Imagery.Images.GetImage(HelpImageId.Preview3d);
            base._previewBoxBackgroundPanel.Panel2.BackgroundImageLayout = ImageLayout.Center;
            base._previewBoxToolTip.SetToolTip(base._previewBoxBackgroundPanel.Panel2, AdminControlStrings.KlickFor3dPreviewTool);
            // No editor is created when the executable path ends with DIALOGTESTER.EXE; the
            // comparison ignores case because the path is uppercased.
            if (!Application.ExecutablePath.ToUpper().EndsWith(@"\DIALOGTESTER.EXE"))
            {
                this.SetEditor();
            }
            // Texture entries don't use the data directory selection, so its three controls are
            // hidden.
            base._dataDirectoryComboBox.Visible = false;
            base._dataDirectoryPath.Visible = false;
            base._selectDataDirectory.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The cube view is disposed here, and the editor only if one was created.
                base._cubeView.Dispose();
                if (this._editor != null)
                {
                    this._editor.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void Panel2_Click(object sender, EventArgs e)
        {
            if (!base._testApplication)
            {
                this.Change3dPreview(true);
            }
        }

        /// <summary>
        /// The previous editor is detached from its dialog before a new editor and dialog replace
        /// it; the cube view then shows the new editor's first view.
        /// </summary>
        public void SetEditor()
        {
            if (this._editor != null)
            {
                this._editor.SetEditorDialog(null);
            }
            this._editor = Fensarex.Editor.Editor.Create();
            this._editorDialog = new EditorDialog();
            this._editor.SetEditorDialog(this._editorDialog);
            base._cubeView.View = this._editor.GetViews()[0];
        }

        private void _dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // New rows are ignored while the model is sorting; otherwise the model is told whether
            // the current row is dirty.
            if ((base.DataSource != null) && !(base.DataSource as TexturesAdminModel).SortingIsRun)
            {
                (base.DataSource as TexturesAdminModel).AddNewEntry(base._dataGridView.IsCurrentRowDirty);
            }
        }

        private void _dataGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            if (base._dataGridView.CurrentCell != null)
            {
                CurrentItemChangedEventArgs args = new CurrentItemChangedEventArgs();
                // An action is raised only when the row changed and the grid has more rows than
                // the model has items, for example 3 items and 4 rows with the add row shown.
                if ((this._currentRowIndex != base._dataGridView.CurrentCell.RowIndex) && (base.DataSource.Items.Count < base._dataGridView.RowCount))
                {
                    this._currentRowIndex = base._dataGridView.CurrentCell.RowIndex;
                    args.NewIndex = base._dataGridView.CurrentCell.RowIndex;
                    this.OnPerformAction(args);
                }
            }
        }

        private void ImageFileCellClick(DataGridViewCellEventArgs e)
        {
            DataGridViewCell cell = base._dataGridView[e.ColumnIndex, e.RowIndex];
            string fileName = "";
            string filter = "";
            // The filter is built from description and pattern pairs; the first pair covers every
            // raster type together.
            filter = ((filter + AdminControlStrings.RasterFormats) + " (*.png,*.jpg,*.jpeg,*jpe,*.gif,*.bmp,*.tif,*.tiff)") + "|*.png;*.jpg;*.jpeg;*.jpe;*.gif;*.bmp;*.tif;*.tiff";
            filter = (filter + "| Png-" + Strings.Files) + "(*.png)|*.png";
            filter = (filter + "| Jpeg-" + Strings.Files) + " (*.jpg,*.jpeg,*jpe)|*.jpg;*.jpeg;*.jpe";
            filter = (filter + "| Gif-" + Strings.Files) + " (*.gif)|*.gif";
            filter = (filter + "| Bmp-" + Strings.Files) + " (*.bmp)|*.bmp";
            filter = (filter + "| Tiff-" + Strings.Files) + " (*.tif,*.tiff)|*.tif;*.tiff";
            string path = TexturesAdminModel.GetTexturesAdministrationPath("textures");
            // On first use the remembered folder is set to the textures admin path and the filter
            // to the first entry.
            if (string.IsNullOrEmpty(TexturesAdminModel.SourceTexturesFolder))
            {
                TexturesAdminModel.SourceTexturesFolder = path;
                TexturesAdminModel.FilterIndex = 1;
            }
            string initialDirectory = TexturesAdminModel.SourceTexturesFolder;
            int filterIndex = TexturesAdminModel.FilterIndex;
            // An existing cell value is resolved against the remembered folder and preselected
            // only if its extension is a known raster type and the file exists.
            if (!string.IsNullOrEmpty(cell.Value as string))
            {
                FileInfo info = new FileInfo(Path.Combine(initialDirectory, cell.Value as string));
                string fileExtension = info.Extension.ToUpper();
                if (new string[] { ".PNG", ".JPG", ".JPEG", ".JPE", ".GIF", ".BMP", ".TIF", ".TIFF" }.Contains<string>(fileExtension) && info.Exists)
                {
                    fileName = info.Name;
                    filterIndex = 1;
                }
            }
            // On confirmation the folder, file name and filter index hold the user's choice
            // through the ref arguments.
            if (FileDialogUtils.ShowOpenFileDialog(null, ref initialDirectory, ref fileName, filter, ref filterIndex))
            {
                AdminControlActionEventArgs actionArgs = new AdminControlActionEventArgs(AdminControlActionKeys.NotDefined, 1);
                // The fourth tuple item starts false; the action handler may set it or replace Tag
                // entirely.
                actionArgs.Tag = new Tuple<int, string, string, bool>(cell.RowIndex, initialDirectory, fileName, false);
                this.OnPerformAction(actionArgs);
                // A true retry flag reopens the dialog for the same cell by calling this method
                // again.
                if ((actionArgs.Tag is Tuple<int, string, string, bool>) && (actionArgs.Tag as Tuple<int, string, string, bool>).Item4)
                {
                    this.ImageFileCellClick(e);
                }
                // A string Tag is taken as the chosen image path for the previews; an empty string
                // clears the picture.
                if ((actionArgs.Tag is string) && (base._pictureBox != null))
                {
                    // The 2D preview is shown when its setting is unset (null) or true.
                    base._pictureBox.Visible = (base.AdminModelSettings.Display2dPreview == null) || base.AdminModelSettings.Display2dPreview.Value;
                    object drawingBackground = Strakon.GetDrawingBackground();
                    if (base._pictureBox.Visible)
                    {
                        System.Drawing.Image image = null;
                        if (!string.IsNullOrEmpty(actionArgs.Tag as string))
                        {
                            image = AdminControlPreviewImageManager.GetImageByImageFile(actionArgs.Tag as string, false);
                        }
                        base._pictureBox.Image = image;
                        this.Change2dPreview();
                    }
                    if (!base._testApplication)
                    {
                        this.Change3dPreview((this.AdminModelSettings as AdminModelSettingsWith3dPreview).Display3dPreview.Value);
                    }
                }
                // The chosen folder and filter are remembered for the next time the dialog opens.
                TexturesAdminModel.SourceTexturesFolder = initialDirectory;
                TexturesAdminModel.FilterIndex = filterIndex;
            }
        }

        private void _dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 2 is the ImageFile column built in InitDataGridView; header clicks (row -1)
            // are ignored.
            if ((e.ColumnIndex == 2) && (e.RowIndex >= 0))
            {
                this.ImageFileCellClick(e);
            }
        }

        protected override void copyButton_Click(object sender, EventArgs e)
        {
            AdminControlActionEventArgs args = new AdminControlActionEventArgs(AdminControlActionKeys.Copy, 0);
            // The copy action carries the row indexes of the selected cells, taken with argument
            // true.
            args.Tag = base.GetRowIndexesOfSelectedCells(true);
            this.OnPerformAction(args);
        }

        private void InitializeComponent()
        {
            ((ISupportInitialize) base._dataSourceBackgroundPanel).BeginInit();
            base._dataSourceBackgroundPanel.Panel1.SuspendLayout();
            base._dataSourceBackgroundPanel.Panel2.SuspendLayout();
            base._dataSourceBackgroundPanel.SuspendLayout();
            ((ISupportInitialize) base._pictureBox).BeginInit();
            ((ISupportInitialize) base._previewBoxBackgroundPanel).BeginInit();
            base._previewBoxBackgroundPanel.Panel1.SuspendLayout();
            base._previewBoxBackgroundPanel.Panel2.SuspendLayout();
            base._previewBoxBackgroundPanel.SuspendLayout();
            base.SuspendLayout();
            base._dataDirectoryComboBox.Size = new Size(0x10d, 0x17);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "TexturesAdminControl";
            base.Controls.SetChildIndex(base._dataGridViewFilter, 0);
            base.Controls.SetChildIndex(base._previewBoxBackgroundPanel, 0);
            base.Controls.SetChildIndex(base._displayGroupsControl, 0);
            base.Controls.SetChildIndex(base._dataSourceBackgroundPanel, 0);
            base.Controls.SetChildIndex(base._dataDirectoryPath, 0);
            base.Controls.SetChildIndex(base._selectDataDirectory, 0);
            base._dataSourceBackgroundPanel.Panel1.ResumeLayout(false);
            base._dataSourceBackgroundPanel.Panel2.ResumeLayout(false);
            ((ISupportInitialize) base._dataSourceBackgroundPanel).EndInit();
            base._dataSourceBackgroundPanel.ResumeLayout(false);
            ((ISupportInitialize) base._pictureBox).EndInit();
            base._previewBoxBackgroundPanel.Panel1.ResumeLayout(false);
            base._previewBoxBackgroundPanel.Panel2.ResumeLayout(false);
            ((ISupportInitialize) base._previewBoxBackgroundPanel).EndInit();
            base._previewBoxBackgroundPanel.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void InitDataGridView()
        {
            // The ImageFile column must stay at index 2, because CellClick opens the file dialog
            // by that index.
            DataGridViewColumn[] columns = new DataGridViewColumn[] { CreateDataGridViewColumn("Name", "Name", Strings.Name, -1), CreateDataGridViewColumn("Description", "Description", Strings.Description, -1), CreateDataGridViewColumn("ImageFile", "ImageFileName", Strings.Image, -1), CreateDataGridViewColumn("Width", "Width", AdminControlStrings.WidthInModel, -1), CreateDataGridViewColumn("Reflection", "Reflection", AdminControlStrings.Reflection, -1), CreateDataGridViewColumn("Catalogs", "Catalogs", Strings.Catalog, -1) };
            // The image column can't be typed into; it changes only through the file dialog.
            columns[2].ReadOnly = true;
            columns[2].Tag = 1;
            this.InitDataGridViewColumns(columns);
        }

        public override bool ReadOnly
        {
            get => 
                base.ReadOnly;
            set
            {
                // A read-only grid also stops offering the new-entry row.
                base._dataGridView.AllowUserToAddRows = !value;
                base.ReadOnly = value;
            }
        }

        /// <summary>
        /// Both previews update only when a picture box exists; the image is taken from the event's
        /// PreviewImageKey.
        /// </summary>
        protected override void ChangePreview(CurrentItemChangedEventArgs ea)
        {
            if (base._pictureBox != null)
            {
                base._pictureBox.Visible = (base.AdminModelSettings.Display2dPreview == null) || base.AdminModelSettings.Display2dPreview.Value;
                object drawingBackground = Strakon.GetDrawingBackground();
                if (base._pictureBox.Visible)
                {
                    base._pictureBox.Image = string.IsNullOrEmpty(ea.PreviewImageKey) ? null : AdminControlPreviewImageManager.GetImageByImageFile(ea.PreviewImageKey, true);
                    this.Change2dPreview();
                }
                if (!base._testApplication)
                {
                    // The 3D preview follows the saved Display3dPreview setting unless running as
                    // a test application.
                    this.Change3dPreview((this.AdminModelSettings as AdminModelSettingsWith3dPreview).Display3dPreview.Value);
                }
            }
        }

        private void Change3dPreview(bool isVisible)
        {
            if (isVisible)
            {
                // The editor's native pointer lets the model fill the 3D view before it is zoomed
                // to fit and redrawn.
                IntPtr rawPointer = this._editor.GetRawPointer();
                (base.DataSource as TexturesAdminModel).FillAdminEntry3dView(rawPointer);
                base._cubeView.ZoomAll();
                base._cubeView.Refresh();
            }
            // Visibility is set whether or not content was loaded, so passing false only hides the
            // view.
            base._cubeView.Visible = isVisible;
        }

        protected override void SetOptionButtons()
        {
            // Copy uses this control's own handler; the other five buttons use the base handlers.
            base._optionButtonsPanel.AddButton("graphSelectionButton", IconId20X20.GraphicalSelection, AdminControlStrings.GraphicalSelection, new EventHandler(base.graphSelectionButton_Click), true);
            base._optionButtonsPanel.AddButton("deleteButton", IconId20X20.Delete, AdminControlStrings.Delete, new EventHandler(base.deleteButton_Click), true);
            base._optionButtonsPanel.AddButton("copyButton", IconId20X20.Copy, AdminControlStrings.Copy, new EventHandler(this.copyButton_Click), true);
            base._optionButtonsPanel.AddButton("assignReplaceButton", IconId20X20.AssignReplace, AdminControlStrings.AssignReplace, new EventHandler(base.assignReplaceButton_Click), true);
            base._optionButtonsPanel.AddButton("assignAddButton", IconId20X20.AssignAdd, AdminControlStrings.AssignAdd, new EventHandler(base.assignAddButton_Click), true);
            base._optionButtonsPanel.AddButton("settingsButton", IconId20X20.Settings, AdminControlStrings.Settings, new EventHandler(base.settingsButton_Click), true);
        }

        protected override void ExecuteForDataGridViewOnControlLoad()
        {
            // The row whose entry Id equals the int in Tag is selected. If none matches, rowIndex ends
            // at Count and nothing is selected. If Tag is not an int, the first row is selected
            // when one exists.
            int rowIndex = 0;
            if (base._dataSource.Tag is int)
            {
                if (base._dataSource.Items.Count > 0)
                {
                    foreach (TexturesAdminModel.TextureView view in base._dataSource.Items)
                    {
                        if (view.DataSource.Id == ((int) base._dataSource.Tag))
                        {
                            break;
                        }
                        rowIndex++;
                    }
                }
            }
            // Nothing is selected when no row matched; otherwise the model index, grid current
            // cell and cell selection are all set to that row.
            if (rowIndex < base._dataSource.Items.Count)
            {
                base._dataSource.CurrentIndex = rowIndex;
                base._dataGridView.CurrentCell = base._dataGridView.Rows[rowIndex].Cells[0];
                base._dataGridView.CurrentCell.Selected = true;
                // Invalidating the cell makes the grid redraw the new selection.
                base._dataGridView.InvalidateCell(base._dataGridView.CurrentCell);
            }
        }

        /// <summary>
        /// True when the grid has exactly one row more than the model has items, for example 5
        /// items and 6 rows.
        /// </summary>
        public bool LastRowReadyToCreate() => 
            (base._dataSource.Items.Count + 1) == base._dataGridView.Rows.Count;

        public override IAdminModel DataSource
        {
            get => 
                base.DataSource;
            set
            {
                // The check is removed from the old model first, so it stays attached only to the
                // model currently assigned.
                if (base._dataSource != null)
                {
                    TexturesAdminModel oldModel = base._dataSource as TexturesAdminModel;
                    oldModel.IsReadyToCreate = (Func<bool>) Delegate.Remove(oldModel.IsReadyToCreate, new Func<bool>(this.LastRowReadyToCreate));
                }
                base.DataSource = value;
                if (base._dataSource != null)
                {
                    TexturesAdminModel newModel = base._dataSource as TexturesAdminModel;
                    newModel.IsReadyToCreate = (Func<bool>) Delegate.Combine(newModel.IsReadyToCreate, new Func<bool>(this.LastRowReadyToCreate));
                }
            }
        }

        protected override void LoadAdminModelSettings(Settings settings)
        {
            base.LoadAdminModelSettings(settings);
            // A missing Display3dPreview setting defaults to true.
            bool display3dPreview = settings.GetBool("Display3dPreview", true);
            (this.AdminModelSettings as AdminModelSettingsWith3dPreview).Display3dPreview.SetFromDisplayedValue(display3dPreview);
        }

        protected override void SaveAdminModelSettings(ref Settings settings)
        {
            base.SaveAdminModelSettings(ref settings);
            // The 3D flag is written only when settings exist, and it is stored as a bool taken
            // from the displayed value.
            if (this.AdminModelSettings != null)
            {
                bool display3dPreview = (bool) (this.AdminModelSettings as AdminModelSettingsWith3dPreview).Display3dPreview.GetValueToDisplay();
                settings.SetBool("Display3dPreview", display3dPreview);
            }
        }

        public enum TexturesAdminControlActionKeys
        {
            NotDefined,
            ImageSelected
        }
    }
}
