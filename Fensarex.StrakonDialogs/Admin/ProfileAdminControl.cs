/*
 * Hosts the profile administration list: a grid of profile entries with option buttons and a 3D
 * preview drawn through an editor instance into _cubeView. Instances come either from the public
 * constructor, for AdministrationTypes.Profile, or from ActivateProfileAdminControl. That method
 * records the requested type in a static array before calling the private constructor, so
 * SetOptionButtons can label the modify button for that type. Both constructors build the grid
 * columns, bind the data-directory combo box to the admin file, and create the editor except when
 * running inside DialogTester.exe. The modify button raises an action with the ModifyProfile
 * extension, which ProfileAdminModel.HandlePerformAction turns into an editor call on the current
 * item.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Fensarex.DialogsBase.Controls;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Editor;
using Fensarex.Grape;
using Fensarex.GrapeUI;
using Fensarex.Imagery;
using Fensarex.StrakonDialogs.Controls;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonInterfaces.TextManagement;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.Util;
using Strings = Fensarex.StrakonDialogs.Admin.AdminControlStrings;

namespace Fensarex.StrakonDialogs.Admin
{
    public class ProfileAdminControl : StandardAdminControl
    {
        /// <summary>
        /// Created by SetEditor and stays null when the control runs inside DialogTester.exe, which
        /// is why Dispose checks it before disposing.
        /// </summary>
        private Editor.Editor _editor;
        /// <summary>
        /// Dialog handed to _editor in SetEditor.
        /// </summary>
        private EditorDialog _editorDialog;
        /// <summary>
        /// Tooltip text for the modify action, chosen per admin type in the constructors.
        /// </summary>
        private string _toolTipTextModifyProfile;
        #region Action Extension
        /// <summary>
        /// Control-specific action codes sent in AdminControlActionEventArgs.KeyExtension.
        /// ProfileAdminModel.HandlePerformAction maps the number back with Enum.IsDefined, so
        /// values outside this enum are ignored there.
        /// </summary>
        public enum ControlActionKeyExtensions { NotDefined = 0, ModifyProfile = 1}
        #endregion
        /// <summary>
        /// Static, so it is shared by all instances and holds the type passed to the most recent
        /// ActivateProfileAdminControl call. SetOptionButtons reads its first element to pick the
        /// modify button label.
        /// </summary>
        private static object[] ActivationParams;

        #region Constructors, Destructor
        public ProfileAdminControl()
        {
            InitializeComponent();
            InitDataGridView();

            // The admin file name feeds the data directory provider, whose ActiveIndex becomes the
            // initially selected directory.
            _adminFileName = AdminModelUtils.GetAdminFileName(AdministrationTypes.Profile);
            _dataDirectoryComboBox.DataProvider = new DataDirectoryComboBoxDataProvider(_adminFileName);
            _dataDirectoryComboBox.SelectedIndex = (_dataDirectoryComboBox.DataProvider as DataDirectoryComboBoxDataProvider).ActiveIndex;

            // Same id and title as the default branch of the private constructor, so a control
            // made here matches one activated for AdministrationTypes.Profile.
            AdminModelSettings = new AdminModelSettingsWith3dPreview(id: "ProfileModelSettings",
                dialogTitle: AdminModelStrings.SweepProfileAdmin);
            AdminModelSettings.RequestBeforeRename.Value = true;

            // Panel2 shows a help image, and clicking it turns the 3D preview on through
            // Panel2_Click.
            _previewBoxBackgroundPanel.Panel2Collapsed = false;
            _previewBoxBackgroundPanel.Panel2.BackgroundImage = Images.GetImage(HelpImageId.HelpImageId91);
            _previewBoxBackgroundPanel.Panel2.BackgroundImageLayout = ImageLayout.Center;
            _previewBoxToolTip.SetToolTip(_previewBoxBackgroundPanel.Panel2, AdminControlStrings.KlickFor3dPreviewTool);
            _previewBoxBackgroundPanel.Panel2.Click += new System.EventHandler(Panel2_Click);
            _toolTipTextModifyProfile = AdminControlStrings.ModifyProfile;

            // The path is upper-cased so the host check ignores casing. Under DialogTester no
            // editor is created.
            if (!Application.ExecutablePath.ToUpper().EndsWith("\\DIALOGTESTER.EXE"))
            {
                SetEditor();
            }
        }

        /// <summary>
        /// Called by ActivateProfileAdminControl. adminType selects the admin file, the settings id
        /// and title, and the modify tooltip, with every type other than WallProfile handled like a
        /// sweep profile.
        /// </summary>
        private ProfileAdminControl(AdministrationTypes adminType)
        {
            InitializeComponent();
            InitDataGridView();

            _adminFileName = AdminModelUtils.GetAdminFileName(adminType);
            _dataDirectoryComboBox.DataProvider = new DataDirectoryComboBoxDataProvider(_adminFileName);
            _dataDirectoryComboBox.SelectedIndex = (_dataDirectoryComboBox.DataProvider as DataDirectoryComboBoxDataProvider).ActiveIndex;

            switch (adminType)
            {
                case AdministrationTypes.WallProfile:
                    AdminModelSettings = new AdminModelSettingsWith3dPreview(id: "WallProfileModelSettings",
                        dialogTitle: AdminModelStrings.WallProfileAdmin);
                    _toolTipTextModifyProfile = AdminControlStrings.ModifyWallProfile;
                    break;
                default:
                    AdminModelSettings = new AdminModelSettingsWith3dPreview(id: "ProfileModelSettings",
                        dialogTitle: AdminModelStrings.SweepProfileAdmin);
                    _toolTipTextModifyProfile = AdminControlStrings.ModifyProfile;
                    break;
            }

            AdminModelSettings.RequestBeforeRename.Value = true;

            _previewBoxBackgroundPanel.Panel2Collapsed = false;
            _previewBoxBackgroundPanel.Panel2.BackgroundImage = Images.GetImage(HelpImageId.HelpImageId91);
            _previewBoxBackgroundPanel.Panel2.BackgroundImageLayout = ImageLayout.Center;
            _previewBoxToolTip.SetToolTip(_previewBoxBackgroundPanel.Panel2, AdminControlStrings.KlickFor3dPreviewTool);
            _previewBoxBackgroundPanel.Panel2.Click += new System.EventHandler(Panel2_Click);

            if (!Application.ExecutablePath.ToUpper().EndsWith("\\DIALOGTESTER.EXE"))
            {
                SetEditor();
            }
        }

        /// <summary>
        /// _cubeView is disposed unconditionally, while _editor is disposed only if SetEditor
        /// created it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _cubeView.Dispose();
                if (null != _editor) _editor.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region UI Control Methods
        /// <summary>
        /// Registers the option buttons under names; SwitchButtons and ReadOnly later use
        /// "modifyProfileButton" to enable or disable the modify button.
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
            // The modify label depends on the type recorded by ActivateProfileAdminControl.
            // WallProfile gets the wall profile text and any other AdministrationTypes value gets
            // the profile text. If no type was recorded, the label keeps this initial value.
            string action = "";
            if (ActivationParams != null)
            {
                if (ActivationParams.Length > 0)
                {
                    if (ActivationParams[0] is AdministrationTypes)
                    {
                        AdministrationTypes adminType = (AdministrationTypes)ActivationParams[0];
                        switch (adminType)
                        {
                            case AdministrationTypes.WallProfile:
                                action = AdminControlStrings.ModifyWallProfile;
                                break;
                            default:
                                action = AdminControlStrings.ModifyProfile;
                                break;
                        }
                    }
                }
            }
            _optionButtonsPanel.AddButton("modifyProfileButton",
                                           IconId20X20.IconId788,
                                           action,
                                           modifyProfileButton_Click,
                                           true);
            _optionButtonsPanel.AddButton("makeImageFileButton",
                                   IconId20X20.IconId826,
                                   AdminControlStrings.MakeImageFile,
                                   makeImageFileButton_Click,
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

        /// <summary>
        /// Stores adminType in the static ActivationParams before constructing, so SetOptionButtons
        /// sees the type of this activation.
        /// </summary>
        public static ProfileAdminControl ActivateProfileAdminControl(AdministrationTypes adminType)
        {
            ActivationParams = new object[] { adminType };
            return new ProfileAdminControl(adminType);
        }

        #region Events
        /// <summary>
        /// Forces the 3D preview visible regardless of the Display3dPreview setting, except in the
        /// test application.
        /// </summary>
        private void Panel2_Click(object sender, EventArgs e)
        {
            if (!_testApplication) Change3dPreview(true);
        }

        #endregion

        #region Event Handling
        /// <summary>
        /// Detaches the dialog from any previous editor, then creates a new editor and dialog. It
        /// points _cubeView at the editor's first view, which Change3dPreview later fills.
        /// </summary>
        public void SetEditor()
        {
            if (null != _editor) _editor.SetEditorDialog(null);
            _editor = Fensarex.Editor.Editor.Create();
            _editorDialog = new EditorDialog();
            _editor.SetEditorDialog(_editorDialog);
            _cubeView.View = _editor.GetViews()[0];
        }
        #endregion

        #region Helpers

        /// <summary>
        /// Column names match the ProfileViewModel properties Name, Description, Date and Catalogs
        /// that hold each row's text.
        /// </summary>
        private void InitDataGridView()
        {
            InitDataGridViewColumns(
                AdminControl.CreateDataGridViewColumn("Name", "Name", Strings.Name, -1),
                AdminControl.CreateDataGridViewColumn("Description", "Description", Strings.Description, -1),
                AdminControl.CreateDataGridViewColumn("Date", "Date", Strings.Date, -1),
                AdminControl.CreateDataGridViewColumn("Catalogs", "Catalogs", Strings.Catalog, -1));
        }

        protected override void _dataDirectoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            base._dataDirectoryComboBox_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// After the base preview update, the 3D view follows the stored Display3dPreview setting
        /// unless the test application is running.
        /// </summary>
        protected override void ChangePreview(CurrentItemChangedEventArgs ea)
        {
            base.ChangePreview(ea);
            if (!_testApplication)
            {
                Change3dPreview((AdminModelSettings as AdminModelSettingsWith3dPreview).Display3dPreview.Value);
            }
        }

        /// <summary>
        /// Showing the preview hands the editor's raw pointer to the model, which fills the view
        /// with the current entry, then zooms to fit and repaints. Hiding only sets Visible to
        /// false and leaves the view content as it was.
        /// </summary>
        private void Change3dPreview(bool isVisible)
        {
            if (isVisible)
            {
                IntPtr viewPtr = _editor.GetRawPointer();
                (DataSource as ProfileAdminModel).FillAdminEntry3dView(viewPtr);
                _cubeView.ZoomAll();
                _cubeView.Refresh();
            }
            _cubeView.Visible = isVisible;
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(ProfileAdminControl));
            this.SuspendLayout();
            // 
            // _dataDirectoryComboBox
            // 
            this._dataDirectoryComboBox.SelectedIndexChanged += new
                System.EventHandler(this._dataDirectoryComboBox_SelectedIndexChanged);
            // 
            // ProfileAdminControl
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "ProfileAdminControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Opens the entry of the cell's row in the editor through
        /// ProfileAdminModel.PerformActionP.
        /// </summary>
        protected void ActionP(DataGridViewTextBoxWithOptionsAndActionsCellT1 obj)
        {
            (DataSource as ProfileAdminModel).PerformActionP(obj.RowIndex);
        }
        #endregion

        /// <summary>
        /// The stored Display3dPreview flag is read with true as the fallback value and applied to
        /// the settings object.
        /// </summary>
        protected override void LoadAdminModelSettings(Settings settings)
        {
            base.LoadAdminModelSettings(settings);
            // preview
            bool display3dPreview = settings.GetBool("Display3dPreview", true);
            (AdminModelSettings as AdminModelSettingsWith3dPreview).Display3dPreview.SetFromDisplayedValue(display3dPreview);
        }

        /// <summary>
        /// The flag is written only when AdminModelSettings exists, under the same key
        /// LoadAdminModelSettings reads.
        /// </summary>
        protected override void SaveAdminModelSettings(ref Settings settings)
        {
            base.SaveAdminModelSettings(ref settings);
            if (AdminModelSettings == null)
                return;
            bool display3dPreview = (bool)(AdminModelSettings as AdminModelSettingsWith3dPreview).Display3dPreview.GetValueToDisplay();
            settings.SetBool("Display3dPreview", display3dPreview);
        }

        /// <summary>
        /// Adjusts only the modify button, after the base has switched the others. It is enabled
        /// for exactly one selected row and disabled for zero or several, so two selected rows
        /// disable it. When the control is read-only, its state is left as it was.
        /// </summary>
        protected override void SwitchButtons()
        {
            base.SwitchButtons();
            if (_dataGridView.SelectedRows.Count != 1 && !_readOnly)
            {
                _optionButtonsPanel.SetEnabledButtonByName("modifyProfileButton", false);
            }
            else if (_dataGridView.SelectedRows.Count == 1 && !_readOnly)
            {
                _optionButtonsPanel.SetEnabledButtonByName("modifyProfileButton", true);
            }
        }
        /// <summary>
        /// After the base setter runs, the modify button is enabled exactly when _readOnly is
        /// false, regardless of the selection, until SwitchButtons runs again.
        /// </summary>
        public override bool ReadOnly
        {
            get { return base.ReadOnly; }
            set
            {
                base.ReadOnly = value;
                _optionButtonsPanel.SetEnabledButtonByName("modifyProfileButton", !_readOnly);
            }
        }

        /// <summary>
        /// Sends NotDefined as the action key with ModifyProfile (1) as the extension, which is the
        /// combination ProfileAdminModel.HandlePerformAction routes to ModifyProfile. The selected
        /// row indexes go in Tag, though ModifyProfile itself works on the model's current item.
        /// </summary>
        protected void modifyProfileButton_Click(object sender, EventArgs e)
        {
            AdminControlActionEventArgs args =
                new AdminControlActionEventArgs(AdminControlActionKeys.NotDefined, (int)ControlActionKeyExtensions.ModifyProfile);
            args.Tag = this.GetRowIndexesOfSelectedCells(true);
            OnPerformAction(args);
        }
    }
}
