/*
 * Runs a modal dialog that administers meshes on four tabs (standard, special, designed,
 * supporters), each a MeshAdminControls bound to one shared MeshAdminData object. ShowMeshDialog
 * loads that object from Strakon for a data directory, selects the requested tab and returns the
 * mesh picked with OK. Apply and OK save every tab's property values and then write the shared
 * object back to Strakon. Switching tabs saves the tab being left and activates the new one, and
 * the hidden data-directory combo box reloads the object for another directory after writing back
 * the current one.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.Imagery;
using Fensarex.StrakonDialogs.Controls;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;

namespace Fensarex.StrakonDialogs
{
	public class MeshAdminDialog : Dialog
	{
		#region Private Fields (3) 

		/// <summary>
		/// Result of ShowMeshDialog; reset to empty on each call and on Cancel, set from the active
		/// tab only by OK.
		/// </summary>
		private string _selectedMesh;
		private System.Windows.Forms.Button _applyButton;
		/// <summary>
		/// Shared data object that all four tab controls are bound to through
		/// SetMeshAdministration.
		/// </summary>
		public MeshAdminData _meshAdministration;

		#endregion Private Fields 

		#region Public Constructors (1) 

		public MeshAdminDialog()
		{
			// This call is required by the Windows.Forms designer.
			InitializeComponent();

			// Matches the drop-down list to the box width and switches to DropDownList, overriding
			// the designer's DropDown style so no free text can be typed.
			_dataDirectoryComboBox.DropDownWidth = _dataDirectoryComboBox.Width;
			_dataDirectoryComboBox.DropDownStyle = ComboBoxStyle.DropDownList;

			// The Apply button keeps the dialog open; OK and Cancel are wired to handlers that
			// close it.
			_applyButton = AddButton(Strings.Apply);
			AddButton(StandardButtons.Cancel);
			AddButton(StandardButtons.Ok);
			_okButton.Click += new EventHandler(HandleOkButtonClick);
			_cancelButton.Click += new EventHandler(HandleCancelButtonClick);
			_applyButton.Click += new EventHandler(HandleApplyButtonClick);
			LayoutMainControl(_mainPanel);
			// Build all data
			_meshAdministration = new MeshAdminData();
			Text = Strings.MeshAdministration;

			_specialMeshControl.ChangeDefinitionSetButton.Click += new EventHandler(ChangeDefinitionSetButton_Click);
			_designMeshControl.ChangeDefinitionSetButton.Click += new EventHandler(ChangeDefinitionSetButton_Click);

			// Clears the default button, so pressing Enter does not trigger any of these buttons.
			AcceptButton = null;
			UpdateDefinitionSetTextBoxes();
			_dataDirectoryComboBox.Visible = false;
			_tabControl.Location = new System.Drawing.Point(0, 0);
			// For a standalone project the title gets a suffix such as " [X]", with X being
			// Strings.SelfSufficient in upper case; otherwise the suffix is empty.
			UpdateTitleByPathAlias("matte.dat", "matten.db", 
				Strakon.IsStandaloneProject() ? String.Format(" [{0}]", Strings.SelfSufficient.ToUpper()) : string.Empty);
		}

		#endregion Public Constructors 

		#region Public Methods (1) 

		public string ShowMeshDialog(string currentDataDirectory, int registerIndex)
		{
			// Standalone projects load with an empty directory instead of the caller's.
			SetInitialDataDirectory(Strakon.IsStandaloneProject() ? string.Empty : currentDataDirectory);
			_selectedMesh = string.Empty;
			_tabControl.SelectTab(registerIndex);
			// When administration is forbidden the dialog is not shown and the empty string set
			// above is returned.
			if (!StrakonPackages.IsAdministrationForbidden())
				ShowDialog();
			return (_selectedMesh);
		}

		#endregion Public Methods 

		#region Private Methods (16) 

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Each control's edits must reach the shared object before it is pushed to Strakon; the
		/// visible tab is then refreshed from the written data.
		/// </summary>
		private void WriteMeshAdminData()
		{
			_standardMeshControl.SavePropertyValues();
			_specialMeshControl.SavePropertyValues();
			_designMeshControl.SavePropertyValues();
			_supportersControl.SavePropertyValues();
			_meshAdministration.SetAdminDataToStrakon();
			GetControlOnTab(_tabControl.SelectedIndex).RefreshMeshes();
		}

		/// <summary>
		/// Writes data already loaded for the previous directory back to Strakon before loading the
		/// new one, so those edits are kept. If the load fails, the controls stay bound as before.
		/// </summary>
		private void SetDataDirectory(string dataDirectory)
		{
			if (_meshAdministration == null)
				return;
			if (_meshAdministration.DataDirectory != null)
				_meshAdministration.SetAdminDataToStrakon();
			if (_meshAdministration.GetAdminDataFromStrakon(dataDirectory))
			{
				_standardMeshControl.SetMeshAdministration(_meshAdministration);
				_specialMeshControl.SetMeshAdministration(_meshAdministration);
				_designMeshControl.SetMeshAdministration(_meshAdministration);
				_supportersControl.SetMeshAdministration(_meshAdministration);
			}
		}

		/// <summary>
		/// Same as SetDataDirectory but without writing back, because no earlier directory has been
		/// loaded yet.
		/// </summary>
		private void SetInitialDataDirectory(string dataDirectory)
		{
			if (_meshAdministration == null)
				return;
			if (_meshAdministration.GetAdminDataFromStrakon(dataDirectory))
			{
				_standardMeshControl.SetMeshAdministration(_meshAdministration);
				_specialMeshControl.SetMeshAdministration(_meshAdministration);
				_designMeshControl.SetMeshAdministration(_meshAdministration);
				_supportersControl.SetMeshAdministration(_meshAdministration);
			}
		}

		private void HandleCancelButtonClick(object sender, EventArgs e)
		{
			_selectedMesh = string.Empty;
			Close();
		}

		/// <summary>
		/// Shared by the special and designed tabs. The definition set may change inside the
		/// Strakon dialog, so the text boxes are refreshed afterwards.
		/// </summary>
		private void ChangeDefinitionSetButton_Click(object sender, System.EventArgs e)
		{
			using (new SwitchToOldStrakonDialog())
			{
				Strakon.ShowMeshDefinitionSetDialog();
			}
			UpdateDefinitionSetTextBoxes();
		}

		/// <summary>
		/// Only the special and designed tabs show the definition set.
		/// </summary>
		private void UpdateDefinitionSetTextBoxes()
		{
			string mdSetName = string.Empty;
			mdSetName = Strakon.GetMeshDefinitionSet();
			_specialMeshControl.DefinitionSetTextBox.Text = mdSetName;
			_designMeshControl.DefinitionSetTextBox.Text = mdSetName;
		}

		/// <summary>
		/// Indexes follow the order the tab pages are added in InitializeComponent; any other
		/// index, including -1, gives null.
		/// </summary>
		private MeshAdminControls GetControlOnTab(int tabIndex)
		{
			switch (tabIndex)
			{
				case 0:
					return _standardMeshControl;
				case 1:
					return _specialMeshControl;
				case 2:
					return _designMeshControl;
				case 3:
					return _supportersControl;
			}
			return null;
		}

		private void HandleOkButtonClick(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when no tab is selected; the mesh is read before writing so it
			// reflects the tab as the user left it.
			if (_tabControl.SelectedIndex >= 0)
				_selectedMesh = GetControlOnTab(_tabControl.SelectedIndex).SelectedMesh;
			else
				_selectedMesh = "";
			WriteMeshAdminData();
			Close();
		}

		private void HandleApplyButtonClick(object sender, System.EventArgs e)
		{
			WriteMeshAdminData();
		}

		private void _buttonMeshSettingsDialog_Click(object sender, EventArgs e)
		{
			using (new SwitchToOldStrakonDialog())
			{
				Strakon.ShowMeshSettingsDialog();
			}
			UpdateDefinitionSetTextBoxes();
			_supportersControl.RefreshMeshes();
		}

		/// <summary>
		/// Re-reads the current directory from Strakon and rebinds all tabs, without writing back
		/// first.
		/// </summary>
		private void HandleDataChanged(object sender, System.EventArgs e)
		{
			string dataDirectory = _meshAdministration.DataDirectory;
			if (_meshAdministration.GetAdminDataFromStrakon(dataDirectory))
			{
				_standardMeshControl.SetMeshAdministration(_meshAdministration);
				_specialMeshControl.SetMeshAdministration(_meshAdministration);
				_designMeshControl.SetMeshAdministration(_meshAdministration);
				_supportersControl.SetMeshAdministration(_meshAdministration);
			}
		}

		private void _meshtabControl_Selected(object sender, TabControlEventArgs e)
		{
			GetControlOnTab(e.TabPageIndex).OnActivate();
		}

		/// <summary>
		/// Saves the tab being left, so its edits survive while another tab is shown.
		/// </summary>
		private void _meshtabControl_Deselected(object sender, TabControlEventArgs e)
		{
			GetControlOnTab(e.TabPageIndex).SavePropertyValues();
		}

		private void _dataDirectoryComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			GetControlOnTab(_tabControl.SelectedIndex).SavePropertyValues();
			// An item with an empty synonym falls back to the directory already loaded.
			string dataDirectory = (_dataDirectoryComboBox.SelectedItem as DataDirectoryComboBoxDataProvider.Item).Synonym;
			if (dataDirectory.Length == 0)
				dataDirectory = _meshAdministration.DataDirectory;
			string[] synonyms;
			string[] files;
			((object)_dataDirectoryComboBox.DataProvider as DataDirectoryComboBoxDataProvider).GetArrays(out synonyms, out files);
			// Set the selected synonym active within the current component and for all meshes, too.
			Strakon.SetAllSynonyms("matte.dat", synonyms, files, 1 + _dataDirectoryComboBox.SelectedIndex);
			SetDataDirectory(dataDirectory);
		}

		#region Windows Forms Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeshAdminDialog));
			this._mainPanel = new System.Windows.Forms.Panel();
			this._dataDirectoryComboBox = new Fensarex.DialogsBase.Controls.ExtendableComboBox();
			this._tabControl = new Fensarex.DialogsBase.Controls.TabControl();
			this._standardMeshTab = new Fensarex.DialogsBase.Controls.TabPage();
			this._standardMeshControl = new Fensarex.StrakonDialogs.Controls.MeshAdminControls();
			this._specialMeshTab = new Fensarex.DialogsBase.Controls.TabPage();
			this._specialMeshControl = new Fensarex.StrakonDialogs.Controls.MeshAdminControls();
			this._designMeshTab = new Fensarex.DialogsBase.Controls.TabPage();
			this._designMeshControl = new Fensarex.StrakonDialogs.Controls.MeshAdminControls();
			this._supportersTab = new Fensarex.DialogsBase.Controls.TabPage();
			this._supportersControl = new Fensarex.StrakonDialogs.Controls.MeshAdminControls();
			this._mainPanel.SuspendLayout();
			this._tabControl.SuspendLayout();
			this._standardMeshTab.SuspendLayout();
			this._specialMeshTab.SuspendLayout();
			this._designMeshTab.SuspendLayout();
			this._supportersTab.SuspendLayout();
			this.SuspendLayout();
			// 
			// _mainPanel
			// 
			resources.ApplyResources(this._mainPanel, "_mainPanel");
			this._mainPanel.Controls.Add(this._dataDirectoryComboBox);
			this._mainPanel.Controls.Add(this._tabControl);
			this._mainPanel.Name = "_mainPanel";
			// 
			// _dataDirectoryComboBox
			// 
			resources.ApplyResources(this._dataDirectoryComboBox, "_dataDirectoryComboBox");
			this._dataDirectoryComboBox.ComboBoxWidth = 116;
			this._dataDirectoryComboBox.DataProvider = null;
			this._dataDirectoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this._dataDirectoryComboBox.DropDownWidth = 116;
			this._dataDirectoryComboBox.Icon = Fensarex.Imagery.IconId12X12.Image25;
			this._dataDirectoryComboBox.MinWidthButton = 10;
			this._dataDirectoryComboBox.MinWidthComboBox = 0;
			this._dataDirectoryComboBox.Name = "_dataDirectoryComboBox";
			this._dataDirectoryComboBox.SelectedIndex = -1;
			this._dataDirectoryComboBox.SplitterWidth = 0;
			this._dataDirectoryComboBox.TextForNegativeIndex = null;
			this._dataDirectoryComboBox.UseTextForNegativeIndex = false;
			this._dataDirectoryComboBox.SelectedIndexChanged += new System.EventHandler(this._dataDirectoryComboBox_SelectedIndexChanged);
			// 
			// _tabControl
			// 
			resources.ApplyResources(this._tabControl, "_tabControl");
			this._tabControl.Controls.Add(this._standardMeshTab);
			this._tabControl.Controls.Add(this._specialMeshTab);
			this._tabControl.Controls.Add(this._designMeshTab);
			this._tabControl.Controls.Add(this._supportersTab);
			this._tabControl.Name = "_tabControl";
			this._tabControl.SelectedIndex = 0;
			this._tabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this._meshtabControl_Selected);
			this._tabControl.Deselected += new System.Windows.Forms.TabControlEventHandler(this._meshtabControl_Deselected);
			// 
			// _standardMeshTab
			// 
			this._standardMeshTab.Controls.Add(this._standardMeshControl);
			resources.ApplyResources(this._standardMeshTab, "_standardMeshTab");
			this._standardMeshTab.Name = "_standardMeshTab";
			// 
			// _standardMeshControl
			// 
			resources.ApplyResources(this._standardMeshControl, "_standardMeshControl");
			this._standardMeshControl.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this._standardMeshControl.Name = "_standardMeshControl";
			this._standardMeshControl.TabMeshType = Fensarex.StrakonDialogs.Controls.MeshType.StandardMesh;
			// 
			// _specialMeshTab
			// 
			this._specialMeshTab.Controls.Add(this._specialMeshControl);
			resources.ApplyResources(this._specialMeshTab, "_specialMeshTab");
			this._specialMeshTab.Name = "_specialMeshTab";
			// 
			// _specialMeshControl
			// 
			resources.ApplyResources(this._specialMeshControl, "_specialMeshControl");
			this._specialMeshControl.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this._specialMeshControl.Name = "_specialMeshControl";
			this._specialMeshControl.TabMeshType = Fensarex.StrakonDialogs.Controls.MeshType.SpecialMesh;
			// 
			// _designMeshTab
			// 
			this._designMeshTab.Controls.Add(this._designMeshControl);
			resources.ApplyResources(this._designMeshTab, "_designMeshTab");
			this._designMeshTab.Name = "_designMeshTab";
			// 
			// _designMeshControl
			// 
			resources.ApplyResources(this._designMeshControl, "_designMeshControl");
			this._designMeshControl.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this._designMeshControl.Name = "_designMeshControl";
			this._designMeshControl.TabMeshType = Fensarex.StrakonDialogs.Controls.MeshType.DesignedMesh;
			// 
			// _supportersTab
			// 
			this._supportersTab.Controls.Add(this._supportersControl);
			resources.ApplyResources(this._supportersTab, "_supportersTab");
			this._supportersTab.Name = "_supportersTab";
			// 
			// _supportersControl
			// 
			resources.ApplyResources(this._supportersControl, "_supportersControl");
			this._supportersControl.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this._supportersControl.Name = "_supportersControl";
			this._supportersControl.TabMeshType = Fensarex.StrakonDialogs.Controls.MeshType.Supporters;
			// 
			// MeshAdminDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this._mainPanel);
			this.DoActivation = false;
			this.Name = "MeshAdminDialog";
			this.Tag = "";
			this.Controls.SetChildIndex(this._mainPanel, 0);
			this._mainPanel.ResumeLayout(false);
			this._tabControl.ResumeLayout(false);
			this._standardMeshTab.ResumeLayout(false);
			this._specialMeshTab.ResumeLayout(false);
			this._designMeshTab.ResumeLayout(false);
			this._supportersTab.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		#endregion Private Methods 

		#region Private Fields (12) 
		private System.Windows.Forms.Panel _mainPanel;
		private Fensarex.DialogsBase.Controls.TabControl _tabControl;
		private Fensarex.DialogsBase.Controls.TabPage _standardMeshTab;
		private Fensarex.DialogsBase.Controls.TabPage _specialMeshTab;
		private Fensarex.DialogsBase.Controls.TabPage _designMeshTab;
		private Fensarex.DialogsBase.Controls.TabPage _supportersTab;
		private IContainer components;
		private Fensarex.StrakonDialogs.Controls.MeshAdminControls _supportersControl;
		private MeshAdminControls _standardMeshControl;
		private MeshAdminControls _specialMeshControl;
		private MeshAdminControls _designMeshControl;
		private Fensarex.DialogsBase.Controls.ExtendableComboBox _dataDirectoryComboBox;
		#endregion Private Fields 

		
	}
}
