/*
 * Modal dialog for editing the bars of a mesh in its two bar directions and previewing the result.
 * ShowDesignMeshCreateDialog converts the definition's measurements and builds a BentMeshForm,
 * then one grid editor and one view per direction on tabs 0 and 1, and the combined mesh and
 * bent-form views on tab 2. Each grid is linked to the view that draws it. The Load handler then
 * draws tab 2 and links the grids to its views. Pressing OK runs both grids' construction checks
 * and closes with OK only if both pass, after which each grid writes its bars back into the shared
 * DesignMeshBars.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonInterfaces.Mesh;
using Fensarex.Geometry;
using Fensarex.Imagery;
using TabControl = System.Windows.Forms.TabControl;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// Dialogbox for the meshs.
    /// </summary> 
   public class DesignMeshCreateDialog : Dialog
    {
        // Two grids
        private DesignMeshGridEditor _mainDirectionGridEditor;
        private DesignMeshGridEditor _auxiliaryDirectionGridEditor;

        // Main view for editing the data of the mesh
        private DesignMeshViewAndEditor _mainDirectionView;
            private DesignMeshViewAndEditor _auxDirectionView;
            /// <summary>
            /// _MeshView and _BentFormView live on tab 2 and are created by SetupEditorAndView. The
            /// Load handler draws into them, so they must exist before ShowDialog is called.
            /// </summary>
            private DesignMeshViewAndEditor _MeshView;
            private DesignMeshViewAndEditor _BentFormView;

            /// <summary>
            /// Built on each call from the definition's diameters and rounded dimensions, and
            /// handed to the grid editor of the same direction.
            /// </summary>
            private DesignMeshConstructionData _mainConstructionData;
            private DesignMeshConstructionData _auxConstructionData;

            /// <summary>
            /// Bar capacity passed to both grid editors.
            /// </summary>
            public const int MaxBarCount = 220;

            /// <summary>
            /// Shared by the views on every tab, and set up before any view draws the unwound mesh.
            /// </summary>
            private BentMeshForm _bentBarForm;


            // Button to copy rows
            private IconButtonLarge _copyButton;
            private IconButtonLarge _auxCopyButton;

            // Direction of the bars of the mesh
            public enum BarDirectionName {MainDirection = 0, AuxiliaryDirection =1};

        // Creating the window
        public DesignMeshCreateDialog()
        {
            InitializeComponent();

            LayoutMainControl(_tabControl);

            ButtonSet = StandardButtonSets.OkCancel;
            _buttonStyle = ButtonStyle.Ribbon;

            // Mono's tool tip makes the window of its button at once: the tab control's window is
            // made before, else Mono leaves the tab page outside it, unshown and unsized (the views
            // sized from it below were then too small to be zoomed).
            IntPtr tabControlHandle = _tabControl.Handle;
            this.SetToolTip(_copyButton, Strings.Copy);
            this.SetToolTip(_auxCopyButton, Strings.Copy);

            // HandleOkButtonClick sets DialogResult.OK only when both grids pass their
            // construction checks.
            this._okButton.Click +=new  System.EventHandler(HandleOkButtonClick );
        }

        // Create the geometry of the mesh 
        public bool ShowDesignMeshCreateDialog(string currentDirectoryName, DesignMeshDefinition meshDef, DesignMeshBars meshBars, double coordFactor)
        {
            // Measurements are multiplied by 10 and rounded to whole units before use, so a
            // MeasurementAuxDir of 250.06 gives a length of 2501. Length comes from the auxiliary
            // measurement and width from the main one.
            double length = meshDef.MeasurementAuxDir *10;
            length = System.Math.Round(length ,0);
            double width = meshDef.MeasurementMainDir *10;
            width = System.Math.Round(width, 0);

            _mainConstructionData = new DesignMeshConstructionData ( 
                BarDirectionName.MainDirection,
                            //  Diameter             Width(Auxiliary direction)
                meshDef.DiameterMainDir, width,
                currentDirectoryName);

             _auxConstructionData = new DesignMeshConstructionData (
                BarDirectionName.AuxiliaryDirection, 
                           //  Diameter              Length (Min Length)
                meshDef.DiameterAuxDir, length,
                 currentDirectoryName);

            _bentBarForm = new BentMeshForm();


            // By default the form spans the length and uses the main diameter. BentDirection 0
            // switches it to the width with the auxiliary diameter.
            double formLength = length;
                    // Diameter
            double formDiameter = meshDef.DiameterMainDir; 
            if (meshDef.Shape.BentDirection == 0)
            { formLength = width;  formDiameter = meshDef.DiameterAuxDir ;  }

            _bentBarForm.SetBentMeshForm(meshDef , formDiameter, formLength, coordFactor );


            // Add the two grids and their views on the TabControl

           int editorOffset = _copyButton.Height + 10;
           // Grids sit 10 pixels below the copy button and take roughly the upper half of the
           // page. A 600-pixel page and a 30-pixel button give an offset of 40 and a grid height
           // of 300 - 40 + 7 = 267.
           Point gridEditorLocation = new System.Drawing.Point(0, editorOffset );
           int contributorsViewWidth = _tabControl.TabPages[0].Width;
           int contributorsViewHeight = _tabControl.TabPages[0].Height/2-editorOffset+7;


            // --- Mesh  Main direction ---------  
             _tabControl.TabPages[0].Text = Strings.LongitudinalDirection;
            // The main grid receives width then length, while the auxiliary grid below receives
            // them in the opposite order.
            _mainDirectionGridEditor = new DesignMeshGridEditor(MaxBarCount, BarDirectionName.MainDirection,
                    width,                //  Width(Auxiliary direction)
                    length,               //  Length (Min Length)
                    25,                      // x coordinate of the end of the mesh 
                    meshDef.DiameterMainDir, // Diameter
                    meshDef.DistanceMainDir, // Distance bars
                    DesignMeshData.GetKindOfBarEnum(meshDef.KindOfBarMainDir), // Kind of bar: o Single o Twin o Long + Short
                    _mainConstructionData,
                    gridEditorLocation,
                    new Size (contributorsViewWidth, contributorsViewHeight), meshBars);

            _tabControl.TabPages[0].Controls.Add(_mainDirectionGridEditor.DesignMeshDataGridView);

            // --- Mesh  Auxiliary  direction --------   
            _auxiliaryDirectionGridEditor = new DesignMeshGridEditor(MaxBarCount, BarDirectionName.AuxiliaryDirection,
                   // Distances in mm!!! diameter is in mm
                    length,                //  Width(Auxiliary direction)
                     width,               //  Length (Min Length)
                    25,                      // x coordinate of the end of the mesh 
                    meshDef.DiameterAuxDir, // Diameter
                    meshDef.DistanceAuxDir, // Distance bars
                    DesignMeshData.GetKindOfBarEnum(meshDef.KindOfBarAuxDir), //Kind of bar: o Single o Twin o Long + Short
                    _auxConstructionData,
                    gridEditorLocation,
                    new Size(contributorsViewWidth, contributorsViewHeight), meshBars);

            _tabControl.TabPages[1].Controls.Add(_auxiliaryDirectionGridEditor.DesignMeshDataGridView);
            _tabControl.TabPages[1].Text = Strings.TransverseDirection;

            // View 1 ------------------
            int viewWidth = _tabControl.TabPages[0].Width;
            // Views fill the lower half, starting 12 pixels below the half-height mark. On a
            // 600-pixel page they start at y 312 and are 300 pixels tall.
            int viewHeight = _tabControl.TabPages[0].Height /2;
            int viewOffset = 12 ;

            // Each view is built with its grid's default bar values and then linked both ways with
            // that grid before any drawing.
            _mainDirectionView = new DesignMeshViewAndEditor(viewWidth, viewHeight, 0, viewHeight + viewOffset,
                     null, _mainDirectionGridEditor.GetBarDefaultValues() );
            _mainDirectionView.SetCorrespondentGrid(_mainDirectionGridEditor);
            _tabControl.TabPages[0].Controls.Add(_mainDirectionView );
            _mainDirectionGridEditor.SetCorrespondentView(_mainDirectionView);

            // Drawing order is the outline first, then the bars from the grid, then the unwound
            // form from _bentBarForm.
            _mainDirectionView.DrawMeshOutlines( width, length);

            _mainDirectionView.DrawBars(_mainDirectionGridEditor);

            _mainDirectionView.DrawUnwindedMesh(_bentBarForm);
            
            // View 2 ------------------
             _auxDirectionView = new DesignMeshViewAndEditor(viewWidth, viewHeight, 0, viewHeight + viewOffset,
                null,
                _auxiliaryDirectionGridEditor.GetBarDefaultValues());
             _auxDirectionView.SetCorrespondentGrid(_auxiliaryDirectionGridEditor);
             _tabControl.TabPages[1].Controls.Add(_auxDirectionView);
             _auxiliaryDirectionGridEditor.SetCorrespondentView(_auxDirectionView);

             // Both views receive the outline as width then length, unlike the grid editors.
             _auxDirectionView.DrawMeshOutlines( width, length);

             _auxDirectionView.DrawBars(_auxiliaryDirectionGridEditor);

             _auxDirectionView.DrawUnwindedMesh(_bentBarForm);

             // Tab 2's views are created here, before the dialog is shown, because the Load
             // handler draws into them.
             SetupEditorAndView();

            _tabControl.SelectedTab = _tabControl.TabPages[0];
            _tabControl.SelectedIndex = 0;
            _tabControl.TabPages[2].Text = Strings.GeneralView;

            // After OK, both grids write into the same meshBars, main direction first. Otherwise
            // meshBars is not written and the method returns false.
            if (this.ShowDialog() == DialogResult.OK)
                {
                    _mainDirectionGridEditor.GetDesignMeshDataFromList(BarDirectionName.MainDirection, ref meshBars);
                    _auxiliaryDirectionGridEditor.GetDesignMeshDataFromList(BarDirectionName.AuxiliaryDirection, ref meshBars);
                    
                    return true;
                }

            return false;
        }

        // On load 
        private void DesignMeshCreateDialog_Load(object sender, EventArgs e)
        {
            // Tab 2 shows the combined mesh from both grids. Both editors are linked to _MeshView
            // here, after being linked to their own views in ShowDesignMeshCreateDialog.
            _MeshView.DrawMesh(_mainDirectionGridEditor, _auxiliaryDirectionGridEditor);
            _mainDirectionGridEditor.SetCorrespondentView(_MeshView);
            _auxiliaryDirectionGridEditor.SetCorrespondentView(_MeshView);
            _MeshView.SetCorrespondentGrid(_mainDirectionGridEditor);
            _MeshView.SetCorrespondentGrid(_auxiliaryDirectionGridEditor);

            _MeshView.DrawUnwindedMesh(_bentBarForm);

            _BentFormView.DrawBentBarForm(_bentBarForm);
            // The bent-form view draws the bars of the direction other than the bend. A
            // main-direction bend shows the auxiliary grid's bars on the form, and that grid is
            // then linked to this view.
            if (_bentBarForm.BentDirectionLabel == BarDirectionName.MainDirection)
            {
                _BentFormView.DrawBarProfilesOnForm(_bentBarForm, _auxiliaryDirectionGridEditor);
                _auxiliaryDirectionGridEditor.SetCorrespondentView(_BentFormView);
            }
            else
            {
                _BentFormView.DrawBarProfilesOnForm(_bentBarForm, _mainDirectionGridEditor);
                _mainDirectionGridEditor.SetCorrespondentView(_BentFormView);
            }
        }

        // On editor button 
        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            // CheckMeshConstruction returns true on error. The main grid is checked first, and a
            // failure there skips the auxiliary check and leaves the dialog open.
            bool error;
            error = _mainDirectionGridEditor.CheckMeshConstruction();
            if (error) return;
            error = _auxiliaryDirectionGridEditor.CheckMeshConstruction();
            if (error) return;

            this.DialogResult = DialogResult.OK;
        }

        private void DesignMeshCreateDialog_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Both Validating handlers redraw the combined mesh from the current grid contents.
        /// </summary>
        private void _viewControlMesh_Validating(object sender, CancelEventArgs e)
        {
            _MeshView.DrawMesh(_mainDirectionGridEditor, _auxiliaryDirectionGridEditor);
        }

        private void _viewControlBentForm_Validating(object sender, CancelEventArgs e)
        {
            _MeshView.DrawMesh(_mainDirectionGridEditor, _auxiliaryDirectionGridEditor);
        }
   
        private void TabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
        int k = ((TabControl)sender).SelectedIndex; // 0(main), 1(trasv), 2(general)
        }

        private void SetupEditorAndView()
        {
            // View on form  
            int viewWidth = _tabControl.TabPages[2].Width;
            // Tab 2 is split into two halves: the mesh view at the top and, below it, the
            // bent-form view built with _bentBarForm. _bentBarForm must therefore already be set.
            int viewHeight = _tabControl.TabPages[2].Height / 2;

            // Part 1 -------------- Mesh The view on the Mesh form 
             _MeshView = new DesignMeshViewAndEditor(viewWidth, viewHeight, 0, 0, null, null);
            _tabControl.TabPages[2].Controls.Add(_MeshView);

            // Part 2 --------------- Bended bars form --------------

             _BentFormView = new DesignMeshViewAndEditor(viewWidth, viewHeight, 0, viewHeight,
                _bentBarForm, null);
            _tabControl.TabPages[2].Controls.Add(_BentFormView);
        }

        private void _copyButton_Click(object sender, EventArgs e)
        {
            int cellsCount = _mainDirectionGridEditor.DesignMeshDataGridView.GetCellCount(DataGridViewElementStates.Selected);
            // Each copy button calls AddRowsToCopy on the grid editor of its own tab.
            _mainDirectionGridEditor.AddRowsToCopy();
        }

        private void _auxCopyButton_Click(object sender, EventArgs e)
        {
            _auxiliaryDirectionGridEditor.AddRowsToCopy();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Releases the designer's component container only when disposing, then defers to the
            // base dialog.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DesignMeshCreateDialog));
            this.DesignMeshDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this._copyButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this._auxCopyButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.DesignMeshDataBindingSource)).BeginInit();
            this._tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // DesignMeshDataBindingSource
            // 
            this.DesignMeshDataBindingSource.DataSource = typeof(Fensarex.StrakonDialogs.DesignMeshData);
            // 
            // _tabControl
            // 
            resources.ApplyResources(this._tabControl, "_tabControl");
            this._tabControl.Controls.Add(this.tabPage1);
            this._tabControl.Controls.Add(this.tabPage2);
            this._tabControl.Controls.Add(this.tabPage3);
            this._tabControl.MinimumSize = new System.Drawing.Size(200, 400);
            this._tabControl.Name = "_tabControl";
            this._tabControl.SelectedIndex = 0;
            this._tabControl.SelectedIndexChanged += new System.EventHandler(this.TabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this._copyButton);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // _copyButton
            // 
            this._copyButton.Icon = Fensarex.Imagery.IconId20X20.NewLine;
            resources.ApplyResources(this._copyButton, "_copyButton");
            this._copyButton.Marked = false;
            this._copyButton.MaximumSize = new System.Drawing.Size(30, 30);
            this._copyButton.MinimumSize = new System.Drawing.Size(30, 30);
            this._copyButton.Name = "_copyButton";
            this._copyButton.Click += new System.EventHandler(this._copyButton_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this._auxCopyButton);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // _auxCopyButton
            // 
            this._auxCopyButton.Icon = Fensarex.Imagery.IconId20X20.NewLine;
            resources.ApplyResources(this._auxCopyButton, "_auxCopyButton");
            this._auxCopyButton.Marked = false;
            this._auxCopyButton.MaximumSize = new System.Drawing.Size(30, 30);
            this._auxCopyButton.MinimumSize = new System.Drawing.Size(30, 30);
            this._auxCopyButton.Name = "_auxCopyButton";
            this._auxCopyButton.Click += new System.EventHandler(this._auxCopyButton_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // DesignMeshCreateDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OkCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._tabControl);
            this.DoActivation = false;
            this.Name = "DesignMeshCreateDialog";
            this.Load += new System.EventHandler(this.DesignMeshCreateDialog_Load);
            this.SizeChanged += new System.EventHandler(this.DesignMeshCreateDialog_SizeChanged);
            this.Controls.SetChildIndex(this._tabControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.DesignMeshDataBindingSource)).EndInit();
            this._tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.BindingSource DesignMeshDataBindingSource;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Tabs 0, 1 and 2 hold the main-direction, auxiliary-direction and general views, in the
        /// order the designer adds them.
        /// </summary>
        private System.Windows.Forms.TabControl _tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        #endregion
    }
}
