/* BEGIN_BODY */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Fensarex.Util;
using Fensarex.StrakonDialogs.Controls;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.Imagery;
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonUtil;
using Fensarex.Editor;

namespace Fensarex.StrakonDialogs.Admin
{
    /// <summary>
    /// Admin control for opening-profile entries. It adds a 3D preview drawn through an editor into
    /// _cubeView, and a button bar for the profile actions.
    /// </summary>
    public class OpeningProfilesAdminControl : StandardAdminControl
    {
        #region Class OpeningProfilesAdminControl

        private Editor.Editor _editor = null;
        private EditorDialog _editorDialog = null;
        private bool _allowDelete;

        public override IAdminModel DataSource
        {
            get
            {
                return base.DataSource;
            }
            // The new model must be a StandardAdminModel. After it is assigned, the model is given
            // the workspace-selection callback, and the combo box is moved to the entry matching
            // the model's source type.
            set
            {
                base.DataSource = value;

                (this.DataSource as StandardAdminModel).UpdateTargetWorkspaceSelector(SelectTargetWorkspaceBySourceSelectDialog);
                _sourceTypeComboBox.SelectedIndex = GetSourceTypeComboBoxIndex(((StandardAdminModel)this.DataSource).SourceType);
            }
        }

        /// <summary>
        /// InitSourceTypeComboBox runs before anything reads the combo box, so the DataSource
        /// setter can find the index of the model's source type.
        /// </summary>
        public OpeningProfilesAdminControl()
        {
            InitializeComponent();

            this.InitSourceTypeComboBox();
            this.InitDataGridView();

            AdminModelSettings = new AdminModelSettingsWith3dPreview("OpeningProfilesAdminSettings", AdminModelStrings.OpeningProfiles);
            // The settings object is replaced here, so the rename flag has to be set after this
            // line.
            this.AdminModelSettings.RequestBeforeRename.Value = true;

            _adminFileName = AdminModelUtils.GetAdminFileName(AdministrationTypes.OpeningProfiles);

            _dataDirectoryComboBox.DataProvider = new DataDirectoryComboBoxDataProvider(_adminFileName);
            // The data directory combo box gets a provider and its active index even though it is
            // then hidden.
            _dataDirectoryComboBox.SelectedIndex = (_dataDirectoryComboBox.DataProvider as DataDirectoryComboBoxDataProvider).ActiveIndex;
            _dataDirectoryComboBox.Visible = false;

            // Only the second panel stays open, with a centered help image and a tooltip. Clicking
            // it requests the 3D preview.
            _previewBoxBackgroundPanel.Panel1Collapsed = true;
            _previewBoxBackgroundPanel.Panel2Collapsed = false;
            _previewBoxBackgroundPanel.Panel2.BackgroundImage = Images.GetImage(HelpImageId.NewOE3D);
            _previewBoxBackgroundPanel.Panel2.BackgroundImageLayout = ImageLayout.Center;
            _previewBoxToolTip.SetToolTip(_previewBoxBackgroundPanel.Panel2, AdminControlStrings.KlickFor3dPreviewTool);

            _previewBoxBackgroundPanel.Panel2.Click += new EventHandler(this.Panel2_Click);

            // The path is upper-cased before the check, so the editor is not created when the
            // running executable is DialogTester.exe in any casing.
            if (!Application.ExecutablePath.ToUpper().EndsWith("\\DIALOGTESTER.EXE"))
            {
                SetEditor();
            }

            _dataGridView.SelectionChanged += new EventHandler(this._dataGridView_SelectionChanged);
            _dataGridView.CellClick += new DataGridViewCellEventHandler(this._dataGridView_CellClick);
        }

        void _dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        void _dataGridView_SelectionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// All seven buttons take part in group enabling. Their names are the keys later used by
        /// SetEnabledButtonByName, as with "deleteButton".
        /// </summary>
        protected override void SetOptionButtons()
        {
            _optionButtonsPanel.AddButton("graphSelectionButton", IconId20X20.CabinetWabiG, AdminControlStrings.GraphicalSelection, new EventHandler(this.graphSelectionButton_Click), true);
            _optionButtonsPanel.AddButton("deleteButton", IconId20X20.DeleteTransparent, AdminControlStrings.Delete, new EventHandler(this.deleteButton_Click), true);
            _optionButtonsPanel.AddButton("copyButton", IconId20X20.CopyNew, AdminControlStrings.Copy, new EventHandler(this.copyButton_Click), true);
            _optionButtonsPanel.AddButton("assignReplaceButton", IconId20X20.ImportFromProjectReplace, AdminControlStrings.AssignReplace, new EventHandler(this.assignReplaceButton_Click), true);
            _optionButtonsPanel.AddButton("assignAddButton", IconId20X20.ImportFromProjectAdd, AdminControlStrings.AssignAdd, new EventHandler(this.assignAddButton_Click), true);
            _optionButtonsPanel.AddButton("settingsButton", IconId20X20.Settings, AdminControlStrings.Settings, new EventHandler(this.settingsButton_Click), true);
            _optionButtonsPanel.AddButton("updateCashButton", IconId20X20.RefreshSymbol, AdminControlStrings.UpdateCash, new EventHandler(this.updateCashButton_Click), true);
        }

        /// <summary>
        /// Takes the path from Strakon.GetGroovesPath and returns it as an absolute path.
        /// </summary>
        public string GetOpeningProfilesPath()
        {
            string basePath = string.Empty;

            basePath = Strakon.GetGroovesPath();

            // Check if basePath is relative path
            if (Path.IsPathRooted(basePath) == false)
            {
                // A relative value such as "Profiles" becomes Config.StrakonDirectory joined with
                // "Profiles". A rooted path is returned unchanged.
                basePath = Path.Combine(Config.StrakonDirectory, basePath);
            }
            return basePath;
        }

        private void InitSourceTypeComboBox()
        {
            // Only the active-project entry is offered, and it carries GetOpeningProfilesPath as
            // the function that supplies its path.
            _sourceTypeComboBox.Items.Add(new SourceTypeComboBoxExtendedItem<Func<string>>(SourceTypes.ActiveProject, AdminControlStrings.ActiveProject, GetOpeningProfilesPath));
        }

        private void Panel2_Click(object sender, EventArgs e)
        {
            if (!_testApplication)
            {
                this.Change3dPreview(true);
            }
        }

        /// <summary>
        /// Detaches any earlier editor from its dialog before creating a new editor and dialog.
        /// This means repeated calls replace the editor instead of stacking them. The cube view
        /// then shows the editor's first view.
        /// </summary>
        public void SetEditor()
        {
            if (_editor != null)
            {
                _editor.SetEditorDialog(null);
            }
            _editor = Editor.Editor.CreateFromAdminType(false);
            _editorDialog = new EditorDialog();
            _editor.SetEditorDialog(_editorDialog);
            _cubeView.View = _editor.GetViews()[0];
        }

        /// <summary>
        /// After the base preview update, the 3D preview follows the Display3dPreview setting,
        /// except in the test application.
        /// </summary>
        protected override void ChangePreview(CurrentItemChangedEventArgs ea)
        {
            base.ChangePreview(ea);
            if (!_testApplication)
            {
                this.Change3dPreview((this.AdminModelSettings as AdminModelSettingsWith3dPreview).Display3dPreview.Value);
            }
        }

        /// <summary>
        /// Showing fills the editor's native view from the current entry of the
        /// OpeningProfilesAdminModel, then zooms to fit and redraws. Hiding only hides the cube
        /// view and skips the fill.
        /// </summary>
        private void Change3dPreview(bool isVisible)
        {
            if (isVisible)
            {
                IntPtr ptr = _editor.GetRawPointer();
                (this.DataSource as OpeningProfilesAdminModel).FillAdminEntry3dView(ptr);
                _cubeView.ZoomAll();
                _cubeView.Refresh();
            }
            _cubeView.Visible = isVisible;
        }

        private void InitDataGridView()
        {
            // Four columns bound by property name to the element view model's Name, Description,
            // Date and Catalogs.
            InitDataGridViewColumns(
                    AdminControl.CreateDataGridViewColumn("Name", "Name", Strings.Name, -1),
                    AdminControl.CreateDataGridViewColumn("Description", "Description", Strings.Description, -1),
                    AdminControl.CreateDataGridViewColumn("Date", "Date", Strings.Date, -1),
                    AdminControl.CreateDataGridViewColumn("Catalogs", "Catalogs", Strings.Catalog, -1)
            );
        }
        #endregion

        /// <summary>
        /// Does nothing when the control is read-only. Otherwise it raises an action whose handler
        /// is expected to put the row indices to select into args.Tag as an Int32 array.
        /// </summary>
        protected void selectNotBuiltInButton_Click(object sender, EventArgs e)
        {
            if (ReadOnly)
            {
                return;
            }

            AdminControlActionEventArgs args = new AdminControlActionEventArgs(AdminControlActionKeys.NotDefined, (Int32)ControlActionKeyExtensions.SelectNotBuiltIn);
            this.OnPerformAction(args);
            Int32[] selectableRows = args.Tag as Int32[];
            this._dataGridView.SelectRows(selectableRows);

            // Delete is enabled only when at least one row was selected. An empty array disables
            // it.
            _allowDelete = selectableRows.Length > 0 ? true : false;
            _optionButtonsPanel.SetEnabledButtonByName("deleteButton", _allowDelete);
        }

        #region AdminModelSettings

        protected override void LoadAdminModelSettings(Settings settings)
        {
            base.LoadAdminModelSettings(settings);

            // When the key is missing from the stored settings, the preview is shown by default.
            bool display3dPreview = settings.GetBool("Display3dPreview", true);
            (this.AdminModelSettings as AdminModelSettingsWith3dPreview).Display3dPreview.SetFromDisplayedValue(display3dPreview);
        }

        /// <summary>
        /// The base settings are saved before the null check, so only the 3D-preview flag is
        /// skipped when there is no settings object.
        /// </summary>
        protected override void SaveAdminModelSettings(ref Settings settings)
        {
            base.SaveAdminModelSettings(ref settings);

            if (this.AdminModelSettings == null)
            {
                return;
            }

            bool display3dPreview = (bool)(this.AdminModelSettings as AdminModelSettingsWith3dPreview).Display3dPreview.GetValueToDisplay();
            settings.SetBool("Display3dPreview", display3dPreview);
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
        #endregion

        #region EnumExtensions
        /// <summary>
        /// The `new` keyword hides an inherited member of the same name. The values are passed as
        /// integers in AdminControlActionEventArgs.
        /// </summary>
        new public enum ControlActionKeyExtensions
        {
            NotDefined = 0,
            SelectNotBuiltIn = 1,
        }
        #endregion
    }
}
/* END_BODY */
