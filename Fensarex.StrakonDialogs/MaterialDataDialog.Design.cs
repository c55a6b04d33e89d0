/*
 * Builds the material editor's window: a panel that holds a row filter, an option-button strip and
 * a grid. The grid shows only the 22 columns listed in Columns.AddRange, each bound by property
 * name to MaterialData. That column order fixes the index constants the handlers in the other part
 * of the class use. Grid and context-menu events are wired here to handlers defined there, and
 * layout stays suspended until every control is configured.
 */
namespace Fensarex.StrakonDialogs
{
    partial class MaterialDataDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the binding source and the context menu created with it in
            // InitializeComponent. Disposing it releases both before the base class disposes the
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class is disposed whether or not disposing is true.
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialDataDialog));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this._mainPanel = new System.Windows.Forms.Panel();
            this._dataGridViewFilter = new Fensarex.DialogsBase.Controls.DataGridViewFilter();
            this._optionButtonsPanel = new Fensarex.StrakonDialogs.Admin.OptionButtonsPanel();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._MaterialDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._dgContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._resetTextureCntMnuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._materialsToBufferCntMnuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._materialsFromBufferCntMnuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._deleteMaterialsCntMnuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hatchWithIconButtonColumn1 = new Fensarex.StrakonDialogs.Controls.HatchWithIconButtonColumn();
            this.hatchWithIconButtonColumn2 = new Fensarex.StrakonDialogs.Controls.HatchWithIconButtonColumn();
            this.hatchWithIconButtonColumn3 = new Fensarex.StrakonDialogs.Controls.HatchWithIconButtonColumn();
            this.hatchWithIconButtonColumn4 = new Fensarex.StrakonDialogs.Controls.HatchWithIconButtonColumn();
            this.imageWithCheckBoxColumn1 = new Fensarex.StrakonDialogs.Controls.ImageWithCheckBoxColumn();
            this.imageWithCheckBoxColumn2 = new Fensarex.StrakonDialogs.Controls.ImageWithCheckBoxColumn();
            this.imageColumnEmptyDefault1 = new Fensarex.DialogsBase.ImageColumnEmptyDefault();
            this.imageWithIconButtonColumn1 = new Fensarex.StrakonDialogs.Controls.ImageWithCheckBoxColumn();
            this._type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Priority = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HatchInScale1 = new Fensarex.StrakonDialogs.Controls.DoubleHatchWithIconButtonColumn();
            this.HatchInScale2 = new Fensarex.StrakonDialogs.Controls.DoubleHatchWithIconButtonColumn();
            this.HatchInScale3 = new Fensarex.StrakonDialogs.Controls.DoubleHatchWithIconButtonColumn();
            this.HatchInReinforcementDrawing = new Fensarex.StrakonDialogs.Controls.HatchWithIconButtonColumn();
            this.VisibleFaces = new Fensarex.StrakonDialogs.Controls.ImageWithCheckBoxColumn();
            this.HiddenCuttingFaces = new Fensarex.StrakonDialogs.Controls.ImageWithCheckBoxColumn();
            this.Color3d = new Fensarex.DialogsBase.ImageColumnEmptyDefault();
            this.Transparency3d = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Texture3D = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SpecificWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GroupNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Classification = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ModulusElasticity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PoissonsRatio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ThermalExpansion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Brick = new Fensarex.DialogsBase.IconButtonColumn();
            this._mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._MaterialDataBindingSource)).BeginInit();
            this._dgContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.BackColor = System.Drawing.Color.Transparent;
            this._mainPanel.Controls.Add(this._dataGridViewFilter);
            this._mainPanel.Controls.Add(this._optionButtonsPanel);
            this._mainPanel.Controls.Add(this._dataGridView);
            this._mainPanel.Name = "_mainPanel";
            // 
            // _dataGridViewFilter
            // 
            resources.ApplyResources(this._dataGridViewFilter, "_dataGridViewFilter");
            this._dataGridViewFilter.FilterImmediately = false;
            this._dataGridViewFilter.Name = "_dataGridViewFilter";
            this._dataGridViewFilter.ToolTip = "";
            // 
            // _optionButtonsPanel
            // 
            resources.ApplyResources(this._optionButtonsPanel, "_optionButtonsPanel");
            this._optionButtonsPanel.Name = "_optionButtonsPanel";
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowAddRow = true;
            this._dataGridView.AllowPaste = true;
            this._dataGridView.AllowPrint = true;
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.AutoGenerateColumns = false;
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._type,
            this.nameDataGridViewTextBoxColumn,
            this.Description,
            this.Priority,
            this.HatchInScale1,
            this.HatchInScale2,
            this.HatchInScale3,
            this.HatchInReinforcementDrawing,
            this.VisibleFaces,
            this.HiddenCuttingFaces,
            this.Color3d,
            this.Transparency3d,
            this.Texture3D,
            this.SpecificWeight,
            this.GroupString,
            this.GroupNumber,
            this.Classification,
            this.ModulusElasticity,
            this.PoissonsRatio,
            this.ThermalExpansion,
            this.idDataGridViewTextBoxColumn,
            this.Brick});
            this._dataGridView.DataSource = this._MaterialDataBindingSource;
            this._dataGridView.GetIndexesForPasteClipboard = null;
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            this._dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellClick);
            this._dataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._dataGridView_CellMouseClick);
            this._dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this._dataGridView_CellValidating);
            this._dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellValueChanged);
            this._dataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this._dataGridView_CurrentCellDirtyStateChanged);
            this._dataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this._dataGridView_DataError);
            this._dataGridView.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this._dataGridView_DefaultValuesNeeded);
            this._dataGridView.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this._dataGridView_UserAddedRow);
            this._dataGridView.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this._dataGridView_UserDeletedRow);
            this._dataGridView.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this._dataGridView_UserDeletingRow);
            // 
            // _MaterialDataBindingSource
            // 
            this._MaterialDataBindingSource.DataSource = typeof(Fensarex.StrakonDialogs.MaterialData);
            // 
            // _dgContextMenu
            // 
            this._dgContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this._dgContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._resetTextureCntMnuItem,
            this._materialsToBufferCntMnuItem,
            this._materialsFromBufferCntMnuItem,
            this._deleteMaterialsCntMnuItem});
            this._dgContextMenu.Name = "_dgContextMenu";
            resources.ApplyResources(this._dgContextMenu, "_dgContextMenu");
            this._dgContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this._dgContextMenu_ItemClicked);
            // 
            // _resetTextureCntMnuItem
            // 
            this._resetTextureCntMnuItem.Name = "_resetTextureCntMnuItem";
            resources.ApplyResources(this._resetTextureCntMnuItem, "_resetTextureCntMnuItem");
            // 
            // _materialsToBufferCntMnuItem
            // 
            this._materialsToBufferCntMnuItem.Name = "_materialsToBufferCntMnuItem";
            resources.ApplyResources(this._materialsToBufferCntMnuItem, "_materialsToBufferCntMnuItem");
            // 
            // _materialsFromBufferCntMnuItem
            // 
            this._materialsFromBufferCntMnuItem.Name = "_materialsFromBufferCntMnuItem";
            resources.ApplyResources(this._materialsFromBufferCntMnuItem, "_materialsFromBufferCntMnuItem");
            // 
            // _deleteMaterialsCntMnuItem
            // 
            this._deleteMaterialsCntMnuItem.Name = "_deleteMaterialsCntMnuItem";
            resources.ApplyResources(this._deleteMaterialsCntMnuItem, "_deleteMaterialsCntMnuItem");
            // 
            // hatchWithIconButtonColumn1
            // 
            this.hatchWithIconButtonColumn1.Action = null;
            this.hatchWithIconButtonColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.hatchWithIconButtonColumn1.DataPropertyName = "ImageHatchInScale1";
            this.hatchWithIconButtonColumn1.Enabled = false;
            resources.ApplyResources(this.hatchWithIconButtonColumn1, "hatchWithIconButtonColumn1");
            this.hatchWithIconButtonColumn1.Image = Fensarex.Imagery.IconId12X12.Hatch;
            this.hatchWithIconButtonColumn1.Name = "hatchWithIconButtonColumn1";
            this.hatchWithIconButtonColumn1.ReadOnly = true;
            this.hatchWithIconButtonColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.hatchWithIconButtonColumn1.ToggleProperty = null;
            // 
            // hatchWithIconButtonColumn2
            // 
            this.hatchWithIconButtonColumn2.Action = null;
            this.hatchWithIconButtonColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.hatchWithIconButtonColumn2.DataPropertyName = "ImageHatchInScale2";
            this.hatchWithIconButtonColumn2.Enabled = false;
            resources.ApplyResources(this.hatchWithIconButtonColumn2, "hatchWithIconButtonColumn2");
            this.hatchWithIconButtonColumn2.Image = Fensarex.Imagery.IconId12X12.Hatch;
            this.hatchWithIconButtonColumn2.Name = "hatchWithIconButtonColumn2";
            this.hatchWithIconButtonColumn2.ReadOnly = true;
            this.hatchWithIconButtonColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.hatchWithIconButtonColumn2.ToggleProperty = null;
            // 
            // hatchWithIconButtonColumn3
            // 
            this.hatchWithIconButtonColumn3.Action = null;
            this.hatchWithIconButtonColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.hatchWithIconButtonColumn3.DataPropertyName = "ImageHatchInScale3";
            this.hatchWithIconButtonColumn3.Enabled = false;
            resources.ApplyResources(this.hatchWithIconButtonColumn3, "hatchWithIconButtonColumn3");
            this.hatchWithIconButtonColumn3.Image = Fensarex.Imagery.IconId12X12.Hatch;
            this.hatchWithIconButtonColumn3.Name = "hatchWithIconButtonColumn3";
            this.hatchWithIconButtonColumn3.ReadOnly = true;
            this.hatchWithIconButtonColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.hatchWithIconButtonColumn3.ToggleProperty = null;
            // 
            // hatchWithIconButtonColumn4
            // 
            this.hatchWithIconButtonColumn4.Action = null;
            this.hatchWithIconButtonColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.hatchWithIconButtonColumn4.DataPropertyName = "ImageHatchInReinforcementDrawing";
            this.hatchWithIconButtonColumn4.Enabled = false;
            resources.ApplyResources(this.hatchWithIconButtonColumn4, "hatchWithIconButtonColumn4");
            this.hatchWithIconButtonColumn4.Image = Fensarex.Imagery.IconId12X12.Hatch;
            this.hatchWithIconButtonColumn4.Name = "hatchWithIconButtonColumn4";
            this.hatchWithIconButtonColumn4.ReadOnly = true;
            this.hatchWithIconButtonColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.hatchWithIconButtonColumn4.ToggleProperty = null;
            // 
            // imageWithCheckBoxColumn1
            // 
            this.imageWithCheckBoxColumn1.Action = null;
            this.imageWithCheckBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.imageWithCheckBoxColumn1.DataPropertyName = "ImageVisibleFaces";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = "System.Drawing.Bitmap";
            this.imageWithCheckBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.imageWithCheckBoxColumn1.Enabled = true;
            resources.ApplyResources(this.imageWithCheckBoxColumn1, "imageWithCheckBoxColumn1");
            this.imageWithCheckBoxColumn1.Image = Fensarex.Imagery.IconId12X12.Hide;
            this.imageWithCheckBoxColumn1.Name = "imageWithCheckBoxColumn1";
            this.imageWithCheckBoxColumn1.ReadOnly = true;
            this.imageWithCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.imageWithCheckBoxColumn1.ToggleProperty = null;
            // 
            // imageWithCheckBoxColumn2
            // 
            this.imageWithCheckBoxColumn2.Action = null;
            this.imageWithCheckBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.imageWithCheckBoxColumn2.DataPropertyName = "ImageHiddenCuttingFaces";
            this.imageWithCheckBoxColumn2.Enabled = true;
            resources.ApplyResources(this.imageWithCheckBoxColumn2, "imageWithCheckBoxColumn2");
            this.imageWithCheckBoxColumn2.Image = Fensarex.Imagery.IconId12X12.Hide;
            this.imageWithCheckBoxColumn2.Name = "imageWithCheckBoxColumn2";
            this.imageWithCheckBoxColumn2.ReadOnly = true;
            this.imageWithCheckBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.imageWithCheckBoxColumn2.ToggleProperty = null;
            // 
            // imageColumnEmptyDefault1
            // 
            this.imageColumnEmptyDefault1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.imageColumnEmptyDefault1.DataPropertyName = "Image3D";
            resources.ApplyResources(this.imageColumnEmptyDefault1, "imageColumnEmptyDefault1");
            this.imageColumnEmptyDefault1.Name = "imageColumnEmptyDefault1";
            this.imageColumnEmptyDefault1.ReadOnly = true;
            this.imageColumnEmptyDefault1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // imageWithIconButtonColumn1
            // 
            this.imageWithIconButtonColumn1.Action = null;
            this.imageWithIconButtonColumn1.Enabled = false;
            resources.ApplyResources(this.imageWithIconButtonColumn1, "imageWithIconButtonColumn1");
            this.imageWithIconButtonColumn1.Name = "imageWithIconButtonColumn1";
            this.imageWithIconButtonColumn1.ReadOnly = true;
            this.imageWithIconButtonColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.imageWithIconButtonColumn1.ToggleProperty = null;
            // 
            // _type
            // 
            this._type.DataPropertyName = "DisplayedType";
            resources.ApplyResources(this._type, "_type");
            this._type.Name = "_type";
            this._type.ReadOnly = true;
            this._type.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            dataGridViewCellStyle2.NullValue = null;
            this.nameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.MaxInputLength = 256;
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Description";
            resources.ApplyResources(this.Description, "Description");
            this.Description.MaxInputLength = 40;
            this.Description.Name = "Description";
            // 
            // Priority
            // 
            this.Priority.DataPropertyName = "Priority";
            dataGridViewCellStyle3.Format = "####";
            dataGridViewCellStyle3.NullValue = null;
            this.Priority.DefaultCellStyle = dataGridViewCellStyle3;
            this.Priority.FillWeight = 40F;
            resources.ApplyResources(this.Priority, "Priority");
            this.Priority.MaxInputLength = 9;
            this.Priority.Name = "Priority";
            // 
            // HatchInScale1
            // 
            this.HatchInScale1.Action = null;
            this.HatchInScale1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            resources.ApplyResources(this.HatchInScale1, "HatchInScale1");
            this.HatchInScale1.DataPropertyName = "ImageHatch1InScale1";
            this.HatchInScale1.Enabled = false;
            this.HatchInScale1.Image = Fensarex.Imagery.IconId12X12.Hatch;
            this.HatchInScale1.Name = "HatchInScale1";
            this.HatchInScale1.ReadOnly = true;
            this.HatchInScale1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.HatchInScale1.SecondHatchVisible = false;
            this.HatchInScale1.ToggleProperty1 = null;
            this.HatchInScale1.ToggleProperty2 = null;
            // 
            // HatchInScale2
            // 
            this.HatchInScale2.Action = null;
            this.HatchInScale2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            resources.ApplyResources(this.HatchInScale2, "HatchInScale2");
            this.HatchInScale2.DataPropertyName = "ImageHatch1InScale2";
            this.HatchInScale2.Enabled = false;
            this.HatchInScale2.Image = Fensarex.Imagery.IconId12X12.Hatch;
            this.HatchInScale2.Name = "HatchInScale2";
            this.HatchInScale2.ReadOnly = true;
            this.HatchInScale2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.HatchInScale2.SecondHatchVisible = false;
            this.HatchInScale2.ToggleProperty1 = null;
            this.HatchInScale2.ToggleProperty2 = null;
            // 
            // HatchInScale3
            // 
            this.HatchInScale3.Action = null;
            this.HatchInScale3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            resources.ApplyResources(this.HatchInScale3, "HatchInScale3");
            this.HatchInScale3.DataPropertyName = "ImageHatch1InScale3";
            this.HatchInScale3.Enabled = false;
            this.HatchInScale3.Image = Fensarex.Imagery.IconId12X12.Hatch;
            this.HatchInScale3.Name = "HatchInScale3";
            this.HatchInScale3.ReadOnly = true;
            this.HatchInScale3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.HatchInScale3.SecondHatchVisible = false;
            this.HatchInScale3.ToggleProperty1 = null;
            this.HatchInScale3.ToggleProperty2 = null;
            // 
            // HatchInReinforcementDrawing
            // 
            this.HatchInReinforcementDrawing.Action = null;
            this.HatchInReinforcementDrawing.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.HatchInReinforcementDrawing.DataPropertyName = "ImageHatchInReinforcementDrawing";
            this.HatchInReinforcementDrawing.Enabled = false;
            resources.ApplyResources(this.HatchInReinforcementDrawing, "HatchInReinforcementDrawing");
            this.HatchInReinforcementDrawing.Image = Fensarex.Imagery.IconId12X12.Hatch;
            this.HatchInReinforcementDrawing.Name = "HatchInReinforcementDrawing";
            this.HatchInReinforcementDrawing.ReadOnly = true;
            this.HatchInReinforcementDrawing.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.HatchInReinforcementDrawing.ToggleProperty = null;
            // 
            // VisibleFaces
            // 
            this.VisibleFaces.Action = null;
            this.VisibleFaces.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.VisibleFaces.DataPropertyName = "ImageHatchDataVisibleFaces";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.NullValue = "System.Drawing.Bitmap";
            this.VisibleFaces.DefaultCellStyle = dataGridViewCellStyle4;
            this.VisibleFaces.Enabled = true;
            resources.ApplyResources(this.VisibleFaces, "VisibleFaces");
            this.VisibleFaces.Image = Fensarex.Imagery.IconId12X12.Hide;
            this.VisibleFaces.Name = "VisibleFaces";
            this.VisibleFaces.ReadOnly = true;
            this.VisibleFaces.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.VisibleFaces.ToggleProperty = null;
            // 
            // HiddenCuttingFaces
            // 
            this.HiddenCuttingFaces.Action = null;
            this.HiddenCuttingFaces.DataPropertyName = "ImageHatchDataHiddenCuttingFaces";
            this.HiddenCuttingFaces.Enabled = true;
            resources.ApplyResources(this.HiddenCuttingFaces, "HiddenCuttingFaces");
            this.HiddenCuttingFaces.Image = Fensarex.Imagery.IconId12X12.Hide;
            this.HiddenCuttingFaces.Name = "HiddenCuttingFaces";
            this.HiddenCuttingFaces.ReadOnly = true;
            this.HiddenCuttingFaces.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.HiddenCuttingFaces.ToggleProperty = null;
            // 
            // Color3d
            // 
            this.Color3d.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Color3d.DataPropertyName = "Image3D";
            resources.ApplyResources(this.Color3d, "Color3d");
            this.Color3d.Name = "Color3d";
            this.Color3d.ReadOnly = true;
            this.Color3d.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Transparency3d
            // 
            this.Transparency3d.DataPropertyName = "Transparency3d";
            resources.ApplyResources(this.Transparency3d, "Transparency3d");
            this.Transparency3d.Name = "Transparency3d";
            this.Transparency3d.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Texture3D
            // 
            this.Texture3D.DataPropertyName = "TextureName";
            resources.ApplyResources(this.Texture3D, "Texture3D");
            this.Texture3D.Name = "Texture3D";
            this.Texture3D.ReadOnly = true;
            // 
            // SpecificWeight
            // 
            this.SpecificWeight.DataPropertyName = "SpecificWeight";
            resources.ApplyResources(this.SpecificWeight, "SpecificWeight");
            this.SpecificWeight.Name = "SpecificWeight";
            // 
            // GroupString
            // 
            this.GroupString.DataPropertyName = "GroupString";
            resources.ApplyResources(this.GroupString, "GroupString");
            this.GroupString.MaxInputLength = 8;
            this.GroupString.Name = "GroupString";
            // 
            // GroupNumber
            // 
            this.GroupNumber.DataPropertyName = "GroupNumber";
            resources.ApplyResources(this.GroupNumber, "GroupNumber");
            this.GroupNumber.MaxInputLength = 8;
            this.GroupNumber.Name = "GroupNumber";
            // 
            // Classification
            // 
            this.Classification.DataPropertyName = "Classification";
            resources.ApplyResources(this.Classification, "Classification");
            this.Classification.MaxInputLength = 8;
            this.Classification.Name = "Classification";
            // 
            // ModulusElasticity
            // 
            this.ModulusElasticity.DataPropertyName = "ModulusElasticity";
            resources.ApplyResources(this.ModulusElasticity, "ModulusElasticity");
            this.ModulusElasticity.Name = "ModulusElasticity";
            // 
            // PoissonsRatio
            // 
            this.PoissonsRatio.DataPropertyName = "PoissonsRatio";
            resources.ApplyResources(this.PoissonsRatio, "PoissonsRatio");
            this.PoissonsRatio.Name = "PoissonsRatio";
            // 
            // ThermalExpansion
            // 
            this.ThermalExpansion.DataPropertyName = "ThermalExpansion";
            this.ThermalExpansion.FillWeight = 120F;
            resources.ApplyResources(this.ThermalExpansion, "ThermalExpansion");
            this.ThermalExpansion.Name = "ThermalExpansion";
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.FillWeight = 5F;
            resources.ApplyResources(this.idDataGridViewTextBoxColumn, "idDataGridViewTextBoxColumn");
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // Brick
            // 
            this.Brick.Enabled = false;
            resources.ApplyResources(this.Brick, "Brick");
            this.Brick.Image = Fensarex.Imagery.IconId12X12.Hatch;
            this.Brick.Name = "Brick";
            // 
            // MaterialDataDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OkAbort;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "MaterialDataDialog";
            this.Load += new System.EventHandler(this.MaterialDataDialog_Load);
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._MaterialDataBindingSource)).EndInit();
            this._dgContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The constructor passes this panel to LayoutMainControl, so it is the one control the
        /// dialog lays out.
        /// </summary>
        private System.Windows.Forms.Panel _mainPanel;
        /// <summary>
        /// AutoGenerateColumns is false, so no extra bound columns appear. Full-row selection is
        /// what lets the handlers iterate SelectedRows as whole materials.
        /// </summary>
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        /// <summary>
        /// Binds the grid to the MaterialData type at design time; the Load handler replaces the
        /// grid's DataSource with the material list.
        /// </summary>
        private System.Windows.Forms.BindingSource _MaterialDataBindingSource;
        /// <summary>
        /// The cell is read-only; the click handler changes it by opening the material group
        /// selection.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn _type;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        /// <summary>
        /// The format "####" prints zero as an empty cell, and at most 9 characters can be typed.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Priority;
        /// <summary>
        /// These scale columns are set up here for the first hatch only. The constructor sets the
        /// second data property, and the settings decide whether the second hatch is shown.
        /// </summary>
        private Controls.DoubleHatchWithIconButtonColumn HatchInScale1;
        private Controls.DoubleHatchWithIconButtonColumn HatchInScale2;
        private Controls.DoubleHatchWithIconButtonColumn HatchInScale3;
        /// <summary>
        /// This column has a single hatch. The Load handler gives it the single-hatch action, not
        /// the double-hatch one.
        /// </summary>
        private Controls.HatchWithIconButtonColumn HatchInReinforcementDrawing;
        /// <summary>
        /// Color3d and Texture3D are read-only; their values change through the cell click handler.
        /// </summary>
        private DialogsBase.ImageColumnEmptyDefault Color3d;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Transparency3d;
        private System.Windows.Forms.DataGridViewTextBoxColumn Texture3D;
        private System.Windows.Forms.DataGridViewTextBoxColumn SpecificWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupString;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn Classification;
        /// <summary>
        /// This column, PoissonsRatio and ThermalExpansion must stay adjacent, because the
        /// validator checks them as one index range.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ModulusElasticity;
        private System.Windows.Forms.DataGridViewTextBoxColumn PoissonsRatio;
        private System.Windows.Forms.DataGridViewTextBoxColumn ThermalExpansion;
        /// <summary>
        /// The cell is read-only; DefaultValuesNeeded fills new rows from the shared
        /// NextNumberOfChapter counter.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private Controls.ImageWithCheckBoxColumn VisibleFaces;
        private Controls.ImageWithCheckBoxColumn HiddenCuttingFaces;
        /// <summary>
        /// CellMouseClick shows only the items that fit the clicked spot. ItemClicked picks the
        /// action by item Name, so renaming an item disconnects it.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip _dgContextMenu;
        private System.Windows.Forms.ToolStripMenuItem _resetTextureCntMnuItem;
        private Fensarex.DialogsBase.IconButtonColumn Brick;
        private System.Windows.Forms.ToolStripMenuItem _materialsToBufferCntMnuItem;
        private System.Windows.Forms.ToolStripMenuItem _materialsFromBufferCntMnuItem;
        private Controls.ImageWithCheckBoxColumn imageWithIconButtonColumn1;
        private Controls.HatchWithIconButtonColumn hatchWithIconButtonColumn1;
        private Controls.HatchWithIconButtonColumn hatchWithIconButtonColumn2;
        private Controls.HatchWithIconButtonColumn hatchWithIconButtonColumn3;
        private Controls.HatchWithIconButtonColumn hatchWithIconButtonColumn4;
        private Controls.ImageWithCheckBoxColumn imageWithCheckBoxColumn1;
        private Controls.ImageWithCheckBoxColumn imageWithCheckBoxColumn2;
        private DialogsBase.ImageColumnEmptyDefault imageColumnEmptyDefault1;
        private System.Windows.Forms.ToolStripMenuItem _deleteMaterialsCntMnuItem;
        /// <summary>
        /// Filters the grid rows; its filters are defined when the dialog loads.
        /// </summary>
        private DialogsBase.Controls.DataGridViewFilter _dataGridViewFilter;
        /// <summary>
        /// The constructor adds the settings button to this panel.
        /// </summary>
        private Admin.OptionButtonsPanel _optionButtonsPanel;
    }
}
