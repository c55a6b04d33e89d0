/*
 * Provides the Windows Forms admin view for flex parts: a grid of parts, a split preview panel
 * with a clickable 3D cube view, and a row of option buttons. Static Activate methods choose the
 * administration variant, and the private constructor uses it to choose the admin file, the
 * settings key and the mission mode. The three custom buttons raise AdminControlActionEventArgs
 * with ActionKey NotDefined and a numeric extension, which FlexBodyAdminModel.HandlePerformAction
 * decodes through ControlActionKeyExtensions. Assigning DataSource wires the model in, and
 * SourceType changes in the model flow back into the source-type combo box. The static
 * _isFirstStart flag is cleared on save and decides whether later loads restore the saved source
 * type.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Fensarex.Editor;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.Util;
using Fensarex.DialogsBase.Controls;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonDialogs.Controls;
using PropertyChangedEventArgs = System.ComponentModel.PropertyChangedEventArgs;


namespace Fensarex.StrakonDialogs.Admin
{
	public class FlexBodyAdminControl : StandardAdminControl
	{
		/// <summary>
		/// The numeric values travel as the KeyExtension of an action: NotDefined is 0, ModifyPart
		/// 1, ModifyData 2 and SelectNotBuiltIn 3. These match the literals in the button handlers,
		/// so reordering the members changes how FlexBodyAdminModel decodes them.
		/// </summary>
		public enum ControlActionKeyExtensions
		{
			NotDefined,
			ModifyPart,
			ModifyData,
			SelectNotBuiltIn,
		} // end enum ControlActionKeyExtensions

        #region privateMembers
        /// <summary>
        /// Stays null when running inside DIALOGTESTER.EXE, because SetEditor is skipped there;
        /// Dispose checks for that case.
        /// </summary>
        private Editor.Editor _editor = null;
		private EditorDialog _editorDialog = null;
		/// <summary>
		/// Static, so every instance in the process shares it. It stays true until any instance
		/// saves its settings, and while it is true LoadAdminModelSettings restores neither
		/// SourceType nor TargetSourceType.
		/// </summary>
		private static bool _isFirstStart = true;
		/// <summary>
		/// Read only as the fallback SourceType text when the settings hold no saved value. Nothing
		/// in this class assigns it, so it keeps the enum's default.
		/// </summary>
		private SourceTypes _srcTypeByFirstStart;
		/// <summary>
		/// Set only by the private constructor when the FlexBody variant receives a MissionModes
		/// argument; otherwise it keeps the enum default. It also feeds DialogIdAdditions.
		/// </summary>
		private MissionModes _missionMode;
		#endregion privateMembers

		/// <summary>
		/// Builds the plain FlexBody variant. Unlike the private constructor, it takes no mission
		/// mode and does not call InitSourceTypeComboBox.
		/// </summary>
		public FlexBodyAdminControl() : base()
		{
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            InitDataGridView();
            _adminFileName = AdminModelUtils.GetAdminFileName(AdministrationTypes.FlexBody);
            _dataDirectoryComboBox.DataProvider = new DataDirectoryComboBoxDataProvider(_adminFileName);
            // Restores the directory that the provider reports as active; the SelectedIndexChanged
            // handler writes the index back on every change.
            _dataDirectoryComboBox.SelectedIndex = (_dataDirectoryComboBox.DataProvider as DataDirectoryComboBoxDataProvider).ActiveIndex;

            // Settings

            AdminModelSettings = new AdminModelSettingsWith3dPreview("FlexBodyAdminModelSettings", AdminModelStrings.FlexBodyAdmin);
            AdminModelSettings.RequestBeforeRename.Value = true;

			_previewBoxBackgroundPanel.Panel2Collapsed = false;
			_previewBoxBackgroundPanel.Panel2.BackgroundImage = Images.GetImage(HelpImageId.Klick3dPreviewToolTipIco);
			_previewBoxBackgroundPanel.Panel2.BackgroundImageLayout = ImageLayout.Center;
			_previewBoxToolTip.SetToolTip(_previewBoxBackgroundPanel.Panel2, AdminControlStrings.KlickFor3dPreviewTool);
			_previewBoxBackgroundPanel.Panel2.Click += Panel2_Click;

			// The path is compared after ToUpper, so the check ignores case. Inside that tester no
			// editor is created and _cubeView gets no view.
			if (!Application.ExecutablePath.ToUpper().EndsWith(@"\DIALOGTESTER.EXE"))
			{
				SetEditor();
			}
        }

		/// <summary>
		/// The editor is disposed only if one was created.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_cubeView.Dispose();
				if (_editor != null)
					_editor.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Appends the mission mode name, for example Insert, so the dialog id differs by mission
		/// mode.
		/// </summary>
		public override string DialogIdAdditions
		{
			get
			{
				return _missionMode.ToString();
			}
		}

		/// <summary>
		/// The name strings act as lookup keys: SwitchButtons enables and disables "modifyPart" by
		/// that exact name.
		/// </summary>
		protected override void SetOptionButtons()
		{
			_optionButtonsPanel.AddButton("graphSelectionButton", IconId20X20.GraphSelection, AdminControlStrings.GraphicalSelection, graphSelectionButton_Click, true);
			_optionButtonsPanel.AddButton("deleteButton", IconId20X20.Delete, AdminControlStrings.Delete, deleteButton_Click, true);
			_optionButtonsPanel.AddButton("selectNotBuiltInButton", IconId20X20.RetrifyDistanceOfPoints, AdminControlStrings.MarkUnusedFlexParts, selectNotBuiltInButton_Click, true);
			_optionButtonsPanel.AddButton("copyButton", IconId20X20.Copy, AdminControlStrings.Copy, copyButton_Click, true);
			_optionButtonsPanel.AddButton("assignReplaceButton", IconId20X20.AssignReplace, AdminControlStrings.AssignReplace, assignReplaceButton_Click, true);
			_optionButtonsPanel.AddButton("assignAddButton", IconId20X20.AssignAdd, AdminControlStrings.AssignAdd, assignAddButton_Click, true);
			_optionButtonsPanel.AddButton("modifyPart", IconId20X20.RepeatFlexBodySetup, AdminControlStrings.ModifyPart, modifyPartButton_Click, true);
			_optionButtonsPanel.AddButton("modifyData", IconId20X20.FlexBodyEdit, AdminControlStrings.ModifyData, modifyDataButton_Click, true);
			_optionButtonsPanel.AddButton("makeImageFileButton", IconId20X20.Paste2, AdminControlStrings.MakeImageFile, makeImageFileButton_Click, true);
			_optionButtonsPanel.AddButton("settingsButton", IconId20X20.ViewProperties, AdminControlStrings.Settings, settingsButton_Click, true);
			_optionButtonsPanel.AddButton("updateCashButton", IconId20X20.SetupWizzard, AdminControlStrings.UpdateCash, updateCashButton_Click, true);
		}

		/// <summary>
		/// FlexBodyAdminModel raises "SourceType" on every set, even when the value is unchanged,
		/// so the combo box is resynced after the base handling.
		/// </summary>
		protected override void _dataSource_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base._dataSource_PropertyChanged(sender, e);
			if (e.PropertyName == "SourceType")
			{
				_sourceTypeComboBox.SelectedIndex = GetSourceTypeComboBoxIndex((DataSource as StandardAdminModel).SourceType);
			}
		}

		/// <summary>
		/// Clicking the panel's hint area always shows the 3D preview, whatever the
		/// Display3dPreview setting, except in the test application.
		/// </summary>
		private void Panel2_Click(object sender, EventArgs e)
		{
			if(!_testApplication)
			    Change3dPreview(true);
		}

		/// <summary>
		/// The Prefab and Stair variants get their own admin file and data directory provider.
		/// Every other mode reads an optional MissionModes from args[0], used only when it is the
		/// single argument, and fills the source-type combo box. Only Library gets its own settings
		/// key; all other variants share FlexBodyAdminModelSettings.
		/// </summary>
		private FlexBodyAdminControl(AdministrationTypes mode, params object[] args) : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			InitDataGridView();
			if (mode == AdministrationTypes.FlexBodyPrefab || mode == AdministrationTypes.FlexBodyStair)
			{
				_adminFileName = AdminModelUtils.GetAdminFileName(mode);
				_dataDirectoryComboBox.DataProvider = new DataDirectoryComboBoxDataProvider(_adminFileName);
				_dataDirectoryComboBox.SelectedIndex = (_dataDirectoryComboBox.DataProvider as DataDirectoryComboBoxDataProvider).ActiveIndex;
			}
			else
			{
				if (args != null && args.Length == 1 && args[0] is MissionModes)
				{
					_missionMode = (MissionModes)args[0];
				}
				InitSourceTypeComboBox();
			}

			// Settings
			if (mode == AdministrationTypes.FlexBodyLibrary)
				AdminModelSettings = new AdminModelSettingsWith3dPreview("FlexBodyLibraryAdminModelSettings", AdminModelStrings.FlexBodyLibraryAdmin);
			else
				AdminModelSettings = new AdminModelSettingsWith3dPreview("FlexBodyAdminModelSettings", AdminModelStrings.FlexBodyAdmin);
			AdminModelSettings.RequestBeforeRename.Value = true;

			_previewBoxBackgroundPanel.Panel2Collapsed = false;
			_previewBoxBackgroundPanel.Panel2.BackgroundImage = Images.GetImage(HelpImageId.Klick3dPreviewToolTipIco);
			_previewBoxBackgroundPanel.Panel2.BackgroundImageLayout = ImageLayout.Center;
			_previewBoxToolTip.SetToolTip(_previewBoxBackgroundPanel.Panel2, AdminControlStrings.KlickFor3dPreviewTool);
			_previewBoxBackgroundPanel.Panel2.Click += Panel2_Click;

			if (!Application.ExecutablePath.ToUpper().EndsWith(@"\DIALOGTESTER.EXE"))
			{
				SetEditor();
			}
		}

		/// <summary>
		/// Forwards args unchanged, so passing a single MissionModes value sets the mission mode.
		/// </summary>
		public static FlexBodyAdminControl ActivateFlexBodyAdminControl(params object[] args)
		{
			return new FlexBodyAdminControl(AdministrationTypes.FlexBody, args);
		}

		public static FlexBodyAdminControl ActivateFlexBodyPrefabAdminControl()
		{
			return new FlexBodyAdminControl(AdministrationTypes.FlexBodyPrefab);
		}

		public static FlexBodyAdminControl ActivateFlexBodyStairAdminControl()
		{
			return new FlexBodyAdminControl(AdministrationTypes.FlexBodyStair);
		}

		public static FlexBodyAdminControl ActivateFlexBodyLibraryAdminControl()
		{
			return new FlexBodyAdminControl(AdministrationTypes.FlexBodyLibrary);
		}

		/// <summary>
		/// Detaches the previous editor from its dialog before replacing it. It then binds the
		/// first view of the new editor to _cubeView, and Change3dPreview later draws into that
		/// editor.
		/// </summary>
		public void SetEditor()
		{
			if (_editor != null)
			{
				_editor.SetEditorDialog(null);
			}
			_editor = Editor.Editor.Create();
			_editorDialog = new EditorDialog();
			_editor.SetEditorDialog(_editorDialog);
			_cubeView.View = _editor.GetViews()[0];
		}

		/// <summary>
		/// The four DataPropertyNames match the Name, Description, Date and Catalogs properties of
		/// FlexBodyAdminModel.FlexBodyViewModel.
		/// </summary>
		private void InitDataGridView()
		{
			InitDataGridViewColumns(new DataGridViewColumn[4]
			{
				CreateDataGridViewColumn("Name", "Name", Strings.Name),
				CreateDataGridViewColumn("Description", "Description", Strings.Description),
				CreateDataGridViewColumn("Date", "Date", Strings.Date),
				CreateDataGridViewColumn("Catalogs", "Catalogs", Strings.Catalog)
			});
		}

		public override IAdminModel DataSource
		{
			get
			{
				return base.DataSource;
			}
			set
			{
				base.DataSource = value;
				// Prefab and Stair models get no target-workspace selector. The value must not be
				// null and must derive from StandardAdminModel, because the casts and member
				// accesses here assume it.
				if(DataSource.AdministrationType != AdministrationTypes.FlexBodyPrefab && DataSource.AdministrationType != AdministrationTypes.FlexBodyStair)
					(DataSource as StandardAdminModel).UpdateTargetWorkspaceSelector(SelectTargetWorkspaceBySourceSelectDialog);
				_sourceTypeComboBox.SelectedIndex = GetSourceTypeComboBoxIndex((DataSource as StandardAdminModel).SourceType);
			}
		}

		protected override void _dataDirectoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			base._dataDirectoryComboBox_SelectedIndexChanged(sender, e);
            // Keeps the provider's ActiveIndex in step with the selection, which the constructors
            // read back.
            if (_dataDirectoryComboBox.DataProvider != null) 
                _dataDirectoryComboBox.DataProvider.ActiveIndex = _dataDirectoryComboBox.SelectedIndex;
		}

		protected override void ChangePreview(CurrentItemChangedEventArgs ea)
		{
			base.ChangePreview(ea);
            // Redraws or hides the 3D view for each new current item, following the
            // Display3dPreview setting.
            if (!_testApplication)
                Change3dPreview((this.AdminModelSettings as AdminModelSettingsWith3dPreview).Display3dPreview.Value);
		}

		/// <summary>
		/// When shown, the current item is rendered into the editor through its raw pointer and
		/// fitted with ZoomAll; when hidden, nothing is rendered. It needs an editor, so it must
		/// not run where SetEditor was skipped.
		/// </summary>
		private void Change3dPreview(bool isVisible)
		{
	        if (isVisible)
			{
				nint ptr = _editor.GetRawPointer();
				(DataSource as FlexBodyAdminModel).FillAdminEntry3dView(ptr);
				_cubeView.ZoomAll();
				_cubeView.Refresh();
			}
			_cubeView.Visible = isVisible;
		}

		/// <summary>
		/// Designer layout. Each SetChildIndex(…, 0) moves a control to the front, so
		/// _dataSourceBackgroundPanel, set last, ends frontmost. It also subscribes the directory
		/// combo box handler.
		/// </summary>
		private void InitializeComponent()
		{
	        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FlexBodyAdminControl));
			((System.ComponentModel.ISupportInitialize)_dataSourceBackgroundPanel).BeginInit();
			_dataSourceBackgroundPanel.Panel1.SuspendLayout();
			_dataSourceBackgroundPanel.Panel2.SuspendLayout();
			_dataSourceBackgroundPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)_pictureBox).BeginInit();
			((System.ComponentModel.ISupportInitialize)_previewBoxBackgroundPanel).BeginInit();
			_previewBoxBackgroundPanel.Panel1.SuspendLayout();
			_previewBoxBackgroundPanel.Panel2.SuspendLayout();
			_previewBoxBackgroundPanel.SuspendLayout();
			SuspendLayout();
			componentResourceManager.ApplyResources(_dataDirectoryComboBox, "_dataDirectoryComboBox");
			_dataDirectoryComboBox.SelectedIndexChanged += new System.EventHandler(_dataDirectoryComboBox_SelectedIndexChanged);
			Name = "FlexBodyAdminControl";
			Controls.SetChildIndex(_dataDirectoryPath, 0);
			Controls.SetChildIndex(_selectDataDirectory, 0);
			Controls.SetChildIndex(_dataGridViewFilter, 0);
			Controls.SetChildIndex(_previewBoxBackgroundPanel, 0);
			Controls.SetChildIndex(_displayGroupsControl, 0);
			Controls.SetChildIndex(_dataSourceBackgroundPanel, 0);
			_dataSourceBackgroundPanel.Panel1.ResumeLayout(false);
			_dataSourceBackgroundPanel.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)_dataSourceBackgroundPanel).EndInit();
			_dataSourceBackgroundPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)_pictureBox).EndInit();
			_previewBoxBackgroundPanel.Panel1.ResumeLayout(false);
			_previewBoxBackgroundPanel.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)_previewBoxBackgroundPanel).EndInit();
			_previewBoxBackgroundPanel.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

		protected override void LoadAdminModelSettings(Settings settings)
		{
	        base.LoadAdminModelSettings(settings);
			// Display3dPreview defaults to true when the settings lack it.
			bool value = settings.GetBool("Display3dPreview", true);
			(this.AdminModelSettings as AdminModelSettingsWith3dPreview).Display3dPreview.SetFromDisplayedValue(value);

            // Skipped until some instance in this process has saved its settings.
            if (!_isFirstStart)
			{
				string sourceType = settings.GetString("SourceType", _srcTypeByFirstStart.ToString());
				SourceTypes srcType = ParseSourceType(sourceType);
				
				// Insert mode cannot use ExternalWithReference, so a saved ExternalWithReference
				// is loaded as ActiveProject.
				if(_missionMode == MissionModes.Insert && srcType == SourceTypes.ExternalWithReference)
				{
					srcType = SourceTypes.ActiveProject;
				}

				(DataSource as FlexBodyAdminModel).SourceType = srcType;
				// Falls back to the source type just applied, for example ActiveProject in the
				// case above.
				_targetSourceType = ParseSourceType(settings.GetString("TargetSourceType", (DataSource as StandardAdminModel).SourceType.ToString()));
			}
		}

		protected override void SaveAdminModelSettings(ref Settings settings)
		{
	        base.SaveAdminModelSettings(ref settings);
			// Without settings nothing is written and _isFirstStart stays true.
			if (AdminModelSettings == null)
			{
				return;
			}
			bool display3dPreview = (bool)(this.AdminModelSettings as AdminModelSettingsWith3dPreview).Display3dPreview.GetValueToDisplay();
			settings.SetBool("Display3dPreview", display3dPreview);
			string value = (DataSource as FlexBodyAdminModel).SourceType.ToString();
			settings.SetString("SourceType", value);
			// From this point on, LoadAdminModelSettings in every instance restores the saved
			// source type.
			_isFirstStart = false;
		}

		protected override void EnableOrDisableSelector()
		{
	        // The directory path can be edited only for ExternalToProject sources in Standard
	        // mission mode.
	        bool enabled = (DataSource as StandardAdminModel).SourceType == SourceTypes.ExternalToProject && _missionMode == MissionModes.Standard;
			_dataDirectoryPath.Enabled = enabled;
			_selectDataDirectory.Enabled = enabled;
		}

		protected override void SwitchButtons()
		{
	        base.SwitchButtons();
            
            // modifyPart acts on a single item, so it is enabled only when exactly one row is
            // selected; with two rows it is disabled. In read-only mode the state set by the base
            // is left unchanged.
            if (_dataGridView.SelectedRows.Count != 1 && !_readOnly)
			{
				_optionButtonsPanel.SetEnabledButtonByName("modifyPart", false);
			}
			else if (_dataGridView.SelectedRows.Count == 1 && !_readOnly)
			{
				_optionButtonsPanel.SetEnabledButtonByName("modifyPart", true);
			}
		}

		public override bool ReadOnly
		{
			get
			{
				return base.ReadOnly;
			}
		}

		protected void modifyPartButton_Click(object sender, EventArgs e)
		{
			// Sends extension 1 (ModifyPart) with the selected row indexes as Tag; the model edits
			// its current item.
			AdminControlActionEventArgs adminControlActionEventArgs = new AdminControlActionEventArgs(AdminControlActionKeys.NotDefined, 1);
			adminControlActionEventArgs.Tag = GetRowIndexesOfSelectedCells();
			OnPerformAction(adminControlActionEventArgs);
		}

		protected void modifyDataButton_Click(object sender, EventArgs e)
		{
			// Sends extension 2 (ModifyData), and the model treats Tag as the rows to edit.
			AdminControlActionEventArgs adminControlActionEventArgs = new AdminControlActionEventArgs(AdminControlActionKeys.NotDefined, 2);
			adminControlActionEventArgs.Tag = GetRowIndexesOfSelectedCells();
			OnPerformAction(adminControlActionEventArgs);
		}

		protected void selectNotBuiltInButton_Click(object sender, EventArgs e)
		{
			AdminControlActionEventArgs adminControlActionEventArgs = new AdminControlActionEventArgs(AdminControlActionKeys.NotDefined, 3);
			// Relies on the handler filling Tag synchronously. FlexBodyAdminModel sets it to the
			// indexes of parts not used in the project, and those rows are then selected.
			OnPerformAction(adminControlActionEventArgs);
			_dataGridView.SelectRows(adminControlActionEventArgs.Tag as int[]);
		}
	}
}
