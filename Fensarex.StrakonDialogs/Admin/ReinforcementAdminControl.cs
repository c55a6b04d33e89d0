/*
 * Shows reinforcement library entries in the standard admin grid with only a 3D preview. The
 * constructor builds the columns, creates settings keyed "ReinforcementAdminSettings" and wires
 * the 3D pane, and outside the test host it runs SetEditor to create the native editor. On each
 * current-item change, ChangePreview runs the base update and then Change3dPreview, which asks the
 * ReinforcementAdminModel held in DataSource to draw the current entry into the editor view
 * through its raw pointer. LoadAdminModelSettings and SaveAdminModelSettings carry the
 * Display3dPreview flag alongside the base settings, so the preview state persists.
 */
using System.Drawing;
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Editor;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.Util;
using Strings = Fensarex.StrakonDialogs.Admin.AdminControlStrings;

namespace Fensarex.StrakonDialogs.Admin
{
    /// <summary>
    /// Admin page for reinforcement libraries, with no data directory selector and only the 3D
    /// preview panel shown.
    /// </summary>
    public class ReinforcementAdminControl : StandardAdminControl
    {
        /// <summary>
        /// Created by SetEditor. Its raw pointer is the target Change3dPreview draws into, so
        /// SetEditor must have run before the preview is shown.
        /// </summary>
        private Editor.Editor _editor;
        /// <summary>
        /// Attached to _editor in SetEditor. Before a later SetEditor call replaces the editor, the
        /// old editor's dialog is set back to null.
        /// </summary>
        private EditorDialog _editorDialog;
        private System.ComponentModel.IContainer components;

        #region Constructors, Destructor
        public ReinforcementAdminControl()
        {
            InitializeComponent();
            InitDataGridView();

            // The first argument keys the persisted settings, so this page keeps its preview
            // setting apart from the sweep and wall profile pages.
            AdminModelSettings =
                new AdminModelSettingsWith3dPreview("ReinforcementAdminSettings", "ReinforcementAdmin");
            AdminModelSettings.RequestBeforeRename.Value = true;

            // The library list comes straight from the workspace, so the directory selector is
            // hidden.
            _dataDirectoryComboBox.Visible = false;
            // Collapses the 2D preview pane and keeps only the 3D pane.
            _previewBoxBackgroundPanel.Panel1Collapsed = true;
            _previewBoxBackgroundPanel.Panel2Collapsed = false;
            _previewBoxBackgroundPanel.Panel2.BackgroundImage = Images.GetImage(HelpImageId.HelpImageId91);
            _previewBoxBackgroundPanel.Panel2.BackgroundImageLayout = ImageLayout.Center;
            _previewBoxToolTip.SetToolTip(_previewBoxBackgroundPanel.Panel2, AdminControlStrings.KlickFor3dPreviewTool);
            // A click on the placeholder image forces the 3D preview on, whatever the saved
            // Display3dPreview value is.
            _previewBoxBackgroundPanel.Panel2.Click += new System.EventHandler(Panel2_Click);

            // No editor is created inside the dialog test host, so _editor stays null there.
            if (!Application.ExecutablePath.ToUpper().EndsWith("\\DIALOGTESTER.EXE"))
            {
                SetEditor();
            }
        }
        #endregion

        #region UI Control Methods
        /// <summary>
        /// The same buttons as the profile page, but without the modify and image-file buttons. The
        /// names are the keys used when buttons are toggled by name.
        /// </summary>
        protected override void SetOptionButtons()
        {
            _optionButtonsPanel.AddButton("graphSelectionButton",
                                   IconId20X20.IconId1199,
                                   AdminControlStrings.GraphicalSelection,
                                   graphSelectionButton_Click,
                                   true);
            _optionButtonsPanel.AddButton("deleteButton",
                                   IconId20X20.IconId351,
                                   AdminControlStrings.Delete,
                                   deleteButton_Click,
                                   true);
            _optionButtonsPanel.AddButton("copyButton",
                                   IconId20X20.IconId199,
                                   AdminControlStrings.Copy,
                                   copyButton_Click,
                                   true);
            _optionButtonsPanel.AddButton("assignReplaceButton",
                                   IconId20X20.IconId131,
                                   AdminControlStrings.AssignReplace,
                                   assignReplaceButton_Click,
                                   true);
            _optionButtonsPanel.AddButton("assignAddButton",
                                   IconId20X20.IconId130,
                                   AdminControlStrings.AssignAdd,
                                   assignAddButton_Click,
                                   true);
            _optionButtonsPanel.AddButton("settingsButton",
                                   IconId20X20.IconId1216,
                                   AdminControlStrings.Settings,
                                   settingsButton_Click,
                                   true);
            _optionButtonsPanel.AddButton("updateCashButton",
                                   IconId20X20.IconId1084,
                                   AdminControlStrings.UpdateCash,
                                   updateCashButton_Click,
                                   true);
        }
        #endregion

        #region Events
        private void Panel2_Click(object sender, System.EventArgs e)
        {
            // Like ChangePreview, this does nothing when _testApplication is set.
            if (!_testApplication) Change3dPreview(true);
        }

        #endregion

        #region Event Handling
        /// <summary>
        /// Replaces any existing editor, detaching its dialog first. The cube view shows the
        /// editor's first view.
        /// </summary>
        public void SetEditor()
        {
            if (null != _editor) _editor.SetEditorDialog(null);
            // Uses CreateFromAdminType(true) here, not the plain Create that the profile page
            // uses.
            _editor = Fensarex.Editor.Editor.CreateFromAdminType(true);
            _editorDialog = new EditorDialog();
            _editor.SetEditorDialog(_editorDialog);
            // Index 0 requires the editor to report at least one view.
            _cubeView.View = _editor.GetViews()[0];
        }
        #endregion

        #region Helpers
        protected override void ChangePreview(CurrentItemChangedEventArgs ea)
        {
            // The base preview update runs first, and the 3D pane is then refilled or hidden.
            base.ChangePreview(ea);
            if (!_testApplication)
            {
                // With Display3dPreview false, the cube view is only hidden and keeps its old
                // drawing.
                Change3dPreview((AdminModelSettings as AdminModelSettingsWith3dPreview).Display3dPreview.Value);
            }
        }

        /// <summary>
        /// When visible, draws the current library entry into the editor view and zooms it to fit.
        /// Otherwise the view is only hidden.
        /// </summary>
        private void Change3dPreview(bool isVisible)
        {
            if (isVisible)
            {
                System.IntPtr viewPtr = _editor.GetRawPointer();
                (DataSource as ReinforcementAdminModel).FillAdminEntry3dView(viewPtr);
                // Zooming after the fill makes the newly drawn entry fit, whatever the extents of
                // the previous entry were.
                _cubeView.ZoomAll();
                _cubeView.Refresh();
            }
            // Visibility is set on both paths, so a true value also reveals a view that was hidden
            // earlier.
            _cubeView.Visible = isVisible;
        }
        #endregion

        private void InitDataGridView()
        {
            // The same four columns as the profile page: name, description, date and catalogs.
            InitDataGridViewColumns(
                AdminControl.CreateDataGridViewColumn("Name", "Name", Strings.Name, -1),
                AdminControl.CreateDataGridViewColumn("Description", "Description", Strings.Description, -1),
                AdminControl.CreateDataGridViewColumn("Date", "Date", Strings.Date, -1),
                AdminControl.CreateDataGridViewColumn("Catalogs", "Catalogs", Strings.Catalog, -1));
        }

        /// <summary>
        /// A missing Display3dPreview key defaults to showing the preview.
        /// </summary>
        protected override void LoadAdminModelSettings(Settings settings)
        {
            // The base settings load first. The preview flag is then read with a default of true.
            base.LoadAdminModelSettings(settings);
            // preview
            bool display3dPreview = settings.GetBool("Display3dPreview", true);
            (AdminModelSettings as AdminModelSettingsWith3dPreview).Display3dPreview.SetFromDisplayedValue(display3dPreview);
        }

        protected override void SaveAdminModelSettings(ref Settings settings)
        {
            base.SaveAdminModelSettings(ref settings);
            // The base settings are saved even when the preview settings do not exist.
            if (AdminModelSettings == null)
                return;
            // The key must match the "Display3dPreview" key read in LoadAdminModelSettings, or the
            // flag will not round-trip.
            bool display3dPreview = (bool)(AdminModelSettings as AdminModelSettingsWith3dPreview).Display3dPreview.GetValueToDisplay();
            settings.SetBool("Display3dPreview", display3dPreview);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended around the child index changes. Each SetChildIndex(..., 0) moves a
        /// control to the front. After the three calls, _displayGroupsControl sits at index 0, the
        /// preview panel at 1 and the filter at 2.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._previewBoxBackgroundPanel)).BeginInit();
            this._previewBoxBackgroundPanel.Panel1.SuspendLayout();
            this._previewBoxBackgroundPanel.Panel2.SuspendLayout();
            this._previewBoxBackgroundPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReinforcementAdminControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ReinforcementAdminControl";
            this.Controls.SetChildIndex(this._dataGridViewFilter, 0);
            this.Controls.SetChildIndex(this._previewBoxBackgroundPanel, 0);
            this.Controls.SetChildIndex(this._displayGroupsControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).EndInit();
            this._previewBoxBackgroundPanel.Panel1.ResumeLayout(false);
            this._previewBoxBackgroundPanel.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._previewBoxBackgroundPanel)).EndInit();
            this._previewBoxBackgroundPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
