/*
 * Lets the user pick one mesh by name from three tabbed lists (standard, special and designed
 * meshes), each shown by its own MeshSelectionControl. ShowMeshSelectionDialog loads the mesh
 * administration data, hands it to all three controls, opens the tab that holds the passed-in name
 * and shows the dialog modally; the chosen name comes back from OK, a row double-click or the
 * unchanged input on cancel. A single shared grid filter is rebound to whichever tab is active. On
 * the designed tab a separate picture window can show the construction drawing of the selected
 * mesh; it is created lazily and closed with this dialog.
 */
using System;
using System.Collections.Generic;
using Fensarex.StrakonDialogs.Controls;
using Fensarex.Util;
using Fensarex.StrakonUtil;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using System.Windows.Forms;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonInterfaces.MeshAdmin;
using CodeBase = Fensarex.StrakonUtil;
using System.Drawing;
using System.Drawing.Imaging;

namespace Fensarex.StrakonDialogs
{
    public partial class MeshSelectionDialog : Dialog
    {
        #region  Variables

        /// <summary>
        /// Mesh name handed in by the caller and replaced by the confirmed choice;
        /// ShowMeshSelectionDialog returns it.
        /// </summary>
        private string _selectedMesh;
        /// <summary>
        /// Mesh administration data created in the constructor; SetDataDirectory fills it and
        /// passes it to the three tab controls.
        /// </summary>
        public MeshAdminData _meshAdministration;
        /// <summary>
        /// Construction-picture window; null until first needed, and reset to null by
        /// DeleteDesignMeshPictureWindow.
        /// </summary>
        private PictureBoxDialog _pictureDiagram;

        #endregion
        //---------------------------------------------------------------------------------------------

        #region Constructor
        public MeshSelectionDialog() 
        {
            InitializeComponent();
            // Starts disabled; _tabControl_SelectedIndexChanged enables it only for the designed
            // tab with a selected row.
            _meshDesignButton.Enabled = false;

            _meshAdministration = new MeshAdminData();

            // standard buttons
            AddButton(Dialog.StandardButtons.Cancel);
            AddButton(Dialog.StandardButtons.OK);

            //button callbacks
            this._okButton.Click += new EventHandler(this.HandleOkButtonClick);
            this._cancelButton.Click += new EventHandler(this.HandleCancelButtonClick);
            
            // layout
            base.LayoutMainControl(this._mainPanel);

            // Lets the designed-mesh control ask for the construction picture through
            // ShowDesignMeshConstructionPicture.
            _designMeshControl.ShowDesignMeshConstructionPicture += _designMeshControl_ShowDesignMeshConstructionPicture;

            // All three controls share one handler, so a double-click on any tab confirms that
            // row's mesh and closes the dialog.
            _standardMeshControl.DLGCloseByCellDoubleClick +=
                new EventHandler<MeshSelectionControl.MeshEventArgs>(MeshControl_DLGCloseByCellDoubleClick);

            _specialMeshControl.DLGCloseByCellDoubleClick +=
                new EventHandler<MeshSelectionControl.MeshEventArgs>(MeshControl_DLGCloseByCellDoubleClick);

            _designMeshControl.DLGCloseByCellDoubleClick +=
                new EventHandler<MeshSelectionControl.MeshEventArgs>(MeshControl_DLGCloseByCellDoubleClick);
        }


        #endregion
        //---------------------------------------------------------------------------------------------

        #region Properties

        public MeshSelectionControl SelectedMeshControl
        {
            // Returns null while no tab is selected (index -1), so callers that dereference it
            // assume a tab is active.
            get { return GetControlOnTab(_tabControl.SelectedIndex);}
        }

        public string SelectedMesh
        {
            get
            {
                return _selectedMesh;
            }
            set
            {
                _selectedMesh = value;
            }
        }
        #endregion
        //---------------------------------------------------------------------------------------------

        #region Public Methods
        public string ShowMeshSelectionDialog(string selectedMesh)
        {
            // Loads mesh data before anything else; SearchForSelectedRegisterIndex below reads the
            // same administration object.
            SetDataDirectory("");

            _selectedMesh = selectedMesh;
            int index = SearchForSelectedRegisterIndex(_selectedMesh);
            if (index != -1)
            {
                _tabControl.SelectTab(index);  
                // Preselects the caller's mesh in the control of the tab where it was found.
                GetControlOnTab(index).SelectedMesh = _selectedMesh;
            }
            else
            {
                // An unknown or empty name falls back to the standard tab with nothing
                // preselected.
                _tabControl.SelectTab(0);    // standard mesh tab
                index = 0;
            }

            this.DialogResult = ShowDialog();
            // On cancel _selectedMesh still holds the passed-in name, so the caller gets its input
            // back unchanged.
            return _selectedMesh;
        }
        #endregion
        //---------------------------------------------------------------------------------------------

        #region Protected Methods
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Binds the shared filter to the grid of the tab chosen before ShowDialog.
            InitDataGridViewFilter(_tabControl.SelectedIndex);
        }
        #endregion
        //---------------------------------------------------------------------------------------------

        #region Private Methods
        private void InitDataGridViewFilter(int registerIndex)
        {
            List<GridFilter> gridFilters = new List<GridFilter>();
            // One filter that matches on column 0 of the active grid.
            gridFilters.Add(new GridFilter(Strings.Name, Strings.Name, new int[]{0}));
            _dataGridViewFilter.SetDataGridViewAndRows(GetControlOnTab(registerIndex).MeshDataGridView, null);
            _dataGridViewFilter.SetFilters(gridFilters);
            _dataGridViewFilter.UpdateMenuItemsCheckedState();
        }
        #endregion
        //---------------------------------------------------------------------------------------------

        #region Event Handler
        private void HandleCancelButtonClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            if (_tabControl.SelectedIndex >= 0)
            {
                // Takes the selection from the control on the visible tab, not from the other two.
                _selectedMesh = GetControlOnTab(_tabControl.SelectedIndex).SelectedMesh;
                this.DialogResult = DialogResult.OK;
            }
            else
                _selectedMesh = "";
            // With no tab selected the result becomes an empty string and DialogResult is left
            // unset.
            this.Close();
        }


        #endregion
        //---------------------------------------------------------------------------------------------

        #region Private Methods

        public void DeleteDesignMeshPictureWindow()
        {
            // No window exists, so there is no state to reset.
            if (_pictureDiagram == null) return;

            _designMeshControl.ShowDesignMeshPicture = false;
            _pictureDiagram = null;
        }
        public void CreateDesighMeshPictureWindow()
        {
            // Flags the active control as showing the picture before the window is created.
            SelectedMeshControl.ShowDesignMeshPicture = true;
            _pictureDiagram = new PictureBoxDialog();
            // When the picture window closes itself, DeleteDesignMeshPictureWindow clears the
            // field so the next request creates a new window.
            _pictureDiagram.DlgIsClosing += _pictureDiagram_DlgIsClosing;
        }
        private void _designMeshControl_ShowDesignMeshConstructionPicture(object sender, EventArgs e)
        {
            ShowDesignMeshConstructionPicture();
        }
        private void _pictureDiagram_DlgIsClosing(object sender, EventArgs e)
        {
            DeleteDesignMeshPictureWindow();
        }
        private void MeshControl_DLGCloseByCellDoubleClick(object sender, MeshSelectionControl.MeshEventArgs e)
        {
            this.SelectedMesh = e.SelectedMesh;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        private void _tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the previous tab's filter before the filter is rebound to the new tab's grid.
            _dataGridViewFilter.ResetFilter();
            InitDataGridViewFilter(_tabControl.SelectedIndex);

            MeshSelectionControl control = GetControlOnTab(_tabControl.SelectedIndex);

            // The design button needs both the designed tab and at least one selected row in its
            // grid.
            if ((control.TabMeshType == MeshType.DesignedMesh) && (control.MeshDataGridView.SelectedRows.Count != 0))
                _meshDesignButton.Enabled = true;
            else
                _meshDesignButton.Enabled = false;
        }
        private void _meshDesignButton_Click(object sender, EventArgs e)
        {
            // Only acts when the designed-mesh control is on the active tab.
            if (GetControlOnTab(_tabControl.SelectedIndex) == _designMeshControl)
            {
                ShowDesignMeshConstructionPicture();
            }
        }
        /// <summary>
        /// Closes the picture window together with this dialog so it does not stay open on its own.
        /// </summary>
        private void MeshSelectionDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_pictureDiagram != null)
                _pictureDiagram.Close();
        }

        /// <summary>
        /// Index-to-control mapping that relies on the tab order set in InitializeComponent: 0
        /// standard, 1 special, 2 designed; any other index gives null.
        /// </summary>
        private MeshSelectionControl GetControlOnTab(int tabIndex)
        {
            switch (tabIndex)
            {
                case 0:
                    return _standardMeshControl;

                case 1:
                    return _specialMeshControl;

                case 2:
                    return _designMeshControl;

                default:
                    return null;

            }
        }
        /// <summary>
        /// Checks the lists in the order standard, special, designed, so a name found in more than
        /// one list resolves to the first. For example, a name present only among designed meshes
        /// returns 2, and a name in none returns -1.
        /// </summary>
        private int SearchForSelectedRegisterIndex(string meshName)
        {
            List<string> registerItemNames = _meshAdministration.GetAllNames(MeshType.StandardMesh);
            if (registerItemNames.Contains(meshName))
                return 0;

            registerItemNames = _meshAdministration.GetAllNames(MeshType.SpecialMesh);
            if (registerItemNames.Contains(meshName))
                return 1;

            registerItemNames = _meshAdministration.GetAllNames(MeshType.DesignedMesh);
            if (registerItemNames.Contains(meshName))
                return 2;

            return -1;
        }

        private void SetDataDirectory(string dataDirectory)
        {   
            // Controls receive administration data only after a successful load; on failure they
            // keep what they had.
            if (_meshAdministration == null) return;

            if (_meshAdministration.GetAdminDataFromStrakon(dataDirectory))
            {
                _standardMeshControl.SetMeshAdministration(_meshAdministration);
                _specialMeshControl.SetMeshAdministration(_meshAdministration);
                _designMeshControl.SetMeshAdministration(_meshAdministration);
            }
        }

        public void ShowDesignMeshConstructionPicture()
        {

            // Silently ignores requests unless the designed tab is active, its list has items and
            // the chosen item wraps MeshData.
            if (SelectedMeshControl.TabMeshType != MeshType.DesignedMesh) return;


            if (SelectedMeshControl.ViewModel.Items.Count == 0) return;

            MeshData meshData = GetFirstFromSelectedItems().DataSource as MeshData;
            if (meshData == null) return;

            
                if (_pictureDiagram ==null)
                {
                        CreateDesighMeshPictureWindow();
                }

                string path = String.Empty;
                
                // Strakon writes the picture file path into path; an image is shown only when the
                // call succeeds and the path is non-empty.
                if (Strakon.GetMeshPicture(ref path, meshData.Identifier.Name, meshData.General.MainDimension, meshData.General.AuxDimension))
                {
                    if (!String.IsNullOrEmpty(path))
                    {
                        Size size = new Size(268, 214);
                        // Scales the WMF drawing to a fixed 268 by 214 size.
                        Image image = Fensarex.DialogsBase.Controls.StrakonGraphics.GetImageByFilename(path, size, ImageFormat.Wmf, true);
                        int drawingBackground = Strakon.GetDrawingBackground();
                        // The drawing background arrives as a BGR integer and is converted so the
                        // window matches the drawing.
                        _pictureDiagram.BackColor = CodeBase.StrakonColor.ColorFromBgr(drawingBackground);
                        _pictureDiagram.UpdatePictureBox(image);
                        _pictureDiagram.Show();
                    }
                }
        }
        /// <summary>
        /// Picks the first selected grid row, or row 0 when nothing is selected, and uses that row
        /// index directly as an index into ViewModel.Items. Returns null for an empty list.
        /// </summary>
        private ICoreObjectWrapper GetFirstFromSelectedItems(bool getFirstIfNothingSelected = true)
        {
            if (SelectedMeshControl.ViewModel.Items.Count == 0)
                return null;

            int ix = -1;
            if (SelectedMeshControl.MeshDataGridView.SelectedRows.Count>0)
            {
                ix = SelectedMeshControl.MeshDataGridView.SelectedRows[0].Index;
            }
            else
            {
                ix = 0;
            }
            return (ICoreObjectWrapper)SelectedMeshControl.ViewModel.Items[ix];
        }

        #endregion
        //---------------------------------------------------------------------------------------------

        #region Settings
        protected override void LoadSettings(Settings settings)
        {
            base.LoadSettings(settings);

            // Each grid's layout is stored under its own key; SaveSettings must use the same three
            // keys.
            ControlSettings.LoadGridSettings(settings, "StandardMeshGrid", _standardMeshControl.MeshDataGridView);
            ControlSettings.LoadGridSettings(settings, "SpecialMeshGrid", _specialMeshControl.MeshDataGridView);
            ControlSettings.LoadGridSettings(settings, "DesignMeshGrid", _designMeshControl.MeshDataGridView);

            // Set before loading the filter settings.
            _dataGridViewFilter.FilterImmediately = true;
            ControlSettings.LoadGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);
        }

        protected override void SaveSettings(Settings settings)
        {
            // Mirrors LoadSettings key by key so saved grid layouts and the filter are restored on
            // the next open.
            ControlSettings.SaveGridSettings(settings, "StandardMeshGrid", _standardMeshControl.MeshDataGridView);
            ControlSettings.SaveGridSettings(settings, "SpecialMeshGrid", _specialMeshControl.MeshDataGridView);

            ControlSettings.SaveGridSettings(settings, "DesignMeshGrid", _designMeshControl.MeshDataGridView);

            ControlSettings.SaveGridFilterSettings(settings, "GridFilter", _dataGridViewFilter);

            // The base settings are saved last, after the grids and the filter.
            base.SaveSettings(settings);
        }
        #endregion
    }
}
