namespace Fensarex.StrakonDialogs
{
    partial class LayingAreaCorrectionDialog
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayingAreaCorrectionDialog));
            Fensarex.DialogsBase.Controls.Border border1 = new Fensarex.DialogsBase.Controls.Border();
            this._mainPanel = new System.Windows.Forms.Panel();
            this._helpGroupBox = new System.Windows.Forms.GroupBox();
            this._helpLabel = new System.Windows.Forms.Label();
            this._helpPictureBox = new Fensarex.DialogsBase.Controls.PictureBox();
            this._deleteAreaButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._takeOverButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._groupViaLengthButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._measureLengthButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._pointProjectionButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._changeDirectionButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._equalizeLengthsButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._numberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._lengthColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._calculateLengthColumn = new Fensarex.DialogsBase.RadioButtonColumn();
            this._ironDistanceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._calculateIronDistanceColumn = new Fensarex.DialogsBase.RadioButtonColumn();
            this._ironCountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._calculateIronCountColumn = new Fensarex.DialogsBase.RadioButtonColumn();
            this._areaDistanceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._crossSectionPerDistanceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._crossSectionOverallColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._mainPanel.SuspendLayout();
            this._helpGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._helpPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Controls.Add(this._helpGroupBox);
            this._mainPanel.Controls.Add(this._helpPictureBox);
            this._mainPanel.Controls.Add(this._deleteAreaButton);
            this._mainPanel.Controls.Add(this._takeOverButton);
            this._mainPanel.Controls.Add(this._groupViaLengthButton);
            this._mainPanel.Controls.Add(this._measureLengthButton);
            this._mainPanel.Controls.Add(this._pointProjectionButton);
            this._mainPanel.Controls.Add(this._changeDirectionButton);
            this._mainPanel.Controls.Add(this._equalizeLengthsButton);
            this._mainPanel.Controls.Add(this._dataGridView);
            this._mainPanel.Name = "_mainPanel";
            // 
            // _helpGroupBox
            // 
            resources.ApplyResources(this._helpGroupBox, "_helpGroupBox");
            this._helpGroupBox.Controls.Add(this._helpLabel);
            this._helpGroupBox.Name = "_helpGroupBox";
            this._helpGroupBox.TabStop = false;
            this._helpGroupBox.Resize += new System.EventHandler(this._helpGroupBox_Resize);
            // 
            // _helpLabel
            // 
            resources.ApplyResources(this._helpLabel, "_helpLabel");
            this._helpLabel.Name = "_helpLabel";
            // 
            // _helpPictureBox
            // 
            resources.ApplyResources(this._helpPictureBox, "_helpPictureBox");
            border1.Bottom = 0;
            border1.Left = 0;
            border1.Right = 0;
            border1.Top = 0;
            this._helpPictureBox.Border = border1;
            this._helpPictureBox.FitImageToControl = false;
            this._helpPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("_helpPictureBox.Image")));
            this._helpPictureBox.ImageAlignment = Fensarex.DialogsBase.Controls.ControlAlignment.MiddleLeft;
            this._helpPictureBox.Marked = false;
            this._helpPictureBox.Name = "_helpPictureBox";
            this._helpPictureBox.ToolTip = "";
            // 
            // _deleteAreaButton
            // 
            this._deleteAreaButton.Icon = Fensarex.Imagery.IconId20X20.spanning_with_conductors;
            resources.ApplyResources(this._deleteAreaButton, "_deleteAreaButton");
            this._deleteAreaButton.Marked = false;
            this._deleteAreaButton.Name = "_deleteAreaButton";
            this._deleteAreaButton.UseVisualStyleBackColor = true;
            this._deleteAreaButton.Click += new System.EventHandler(this._deleteAreaButton_Click);
            // 
            // _takeOverButton
            // 
            this._takeOverButton.Icon = Fensarex.Imagery.IconId20X20.copperduplicate;
            resources.ApplyResources(this._takeOverButton, "_takeOverButton");
            this._takeOverButton.Marked = false;
            this._takeOverButton.Name = "_takeOverButton";
            this._takeOverButton.UseVisualStyleBackColor = true;
            this._takeOverButton.Click += new System.EventHandler(this._takeOverButton_Click);
            // 
            // _groupViaLengthButton
            // 
            this._groupViaLengthButton.Icon = Fensarex.Imagery.IconId20X20.jointoactivestateofallpolygons;
            resources.ApplyResources(this._groupViaLengthButton, "_groupViaLengthButton");
            this._groupViaLengthButton.Marked = false;
            this._groupViaLengthButton.Name = "_groupViaLengthButton";
            this._groupViaLengthButton.UseVisualStyleBackColor = true;
            this._groupViaLengthButton.Click += new System.EventHandler(this._groupViaLength_Click);
            // 
            // _measureLengthButton
            // 
            this._measureLengthButton.Icon = Fensarex.Imagery.IconId20X20.measuredistance;
            resources.ApplyResources(this._measureLengthButton, "_measureLengthButton");
            this._measureLengthButton.Marked = false;
            this._measureLengthButton.Name = "_measureLengthButton";
            this._measureLengthButton.UseVisualStyleBackColor = true;
            this._measureLengthButton.Click += new System.EventHandler(this._measureLengthButton_Click);
            // 
            // _pointProjectionButton
            // 
            this._pointProjectionButton.Icon = Fensarex.Imagery.IconId20X20.multimenupointprojection;
            resources.ApplyResources(this._pointProjectionButton, "_pointProjectionButton");
            this._pointProjectionButton.Marked = false;
            this._pointProjectionButton.Name = "_pointProjectionButton";
            this._pointProjectionButton.UseVisualStyleBackColor = true;
            this._pointProjectionButton.Click += new System.EventHandler(this._pointProjectionButton_Click);
            // 
            // _changeDirectionButton
            // 
            this._changeDirectionButton.Icon = Fensarex.Imagery.IconId20X20.drillcross;
            resources.ApplyResources(this._changeDirectionButton, "_changeDirectionButton");
            this._changeDirectionButton.Marked = false;
            this._changeDirectionButton.Name = "_changeDirectionButton";
            this._changeDirectionButton.UseVisualStyleBackColor = true;
            this._changeDirectionButton.Click += new System.EventHandler(this._changeDirectionButton_Click);
            // 
            // _equalizeLengthsButton
            // 
            this._equalizeLengthsButton.Icon = Fensarex.Imagery.IconId20X20.merging;
            resources.ApplyResources(this._equalizeLengthsButton, "_equalizeLengthsButton");
            this._equalizeLengthsButton.Marked = false;
            this._equalizeLengthsButton.Name = "_equalizeLengthsButton";
            this._equalizeLengthsButton.UseVisualStyleBackColor = true;
            this._equalizeLengthsButton.Click += new System.EventHandler(this._equalizeLengthsButton_Click);
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowAddRow = true;
            this._dataGridView.AllowPaste = true;
            this._dataGridView.AllowPrint = true;
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._numberColumn,
            this._lengthColumn,
            this._calculateLengthColumn,
            this._ironDistanceColumn,
            this._calculateIronDistanceColumn,
            this._ironCountColumn,
            this._calculateIronCountColumn,
            this._areaDistanceColumn,
            this._crossSectionPerDistanceColumn,
            this._crossSectionOverallColumn});
            this._dataGridView.GetIndexesForPasteClipboard = null;
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            this._dataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellClick);
            this._dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellEndEdit);
            this._dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this._dataGridView_CellValidating);
            // 
            // _numberColumn
            // 
            this._numberColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this._numberColumn.DataPropertyName = "Number";
            resources.ApplyResources(this._numberColumn, "_numberColumn");
            this._numberColumn.Name = "_numberColumn";
            this._numberColumn.ReadOnly = true;
            // 
            // _lengthColumn
            // 
            this._lengthColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._lengthColumn.DataPropertyName = "Length";
            resources.ApplyResources(this._lengthColumn, "_lengthColumn");
            this._lengthColumn.Name = "_lengthColumn";
            // 
            // _calculateLengthColumn
            // 
            this._calculateLengthColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this._calculateLengthColumn.DataPropertyName = "CalculateLength";
            resources.ApplyResources(this._calculateLengthColumn, "_calculateLengthColumn");
            this._calculateLengthColumn.ImageEmpty = ((System.Drawing.Image)(resources.GetObject("_calculateLengthColumn.ImageEmpty")));
            this._calculateLengthColumn.ImageRadioOff = ((System.Drawing.Image)(resources.GetObject("_calculateLengthColumn.ImageRadioOff")));
            this._calculateLengthColumn.ImageRadioOn = ((System.Drawing.Image)(resources.GetObject("_calculateLengthColumn.ImageRadioOn")));
            this._calculateLengthColumn.Name = "_calculateLengthColumn";
            this._calculateLengthColumn.OnlyCheckedVisible = true;
            this._calculateLengthColumn.UserCheckedImage = Fensarex.DialogsBase.RadioButtonColumn.UserImage.RadioOn;
            // 
            // _ironDistanceColumn
            // 
            this._ironDistanceColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._ironDistanceColumn.DataPropertyName = "IronDistance";
            resources.ApplyResources(this._ironDistanceColumn, "_ironDistanceColumn");
            this._ironDistanceColumn.Name = "_ironDistanceColumn";
            // 
            // _calculateIronDistanceColumn
            // 
            this._calculateIronDistanceColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this._calculateIronDistanceColumn.DataPropertyName = "CalculateIronDistance";
            resources.ApplyResources(this._calculateIronDistanceColumn, "_calculateIronDistanceColumn");
            this._calculateIronDistanceColumn.ImageEmpty = ((System.Drawing.Image)(resources.GetObject("_calculateIronDistanceColumn.ImageEmpty")));
            this._calculateIronDistanceColumn.ImageRadioOff = ((System.Drawing.Image)(resources.GetObject("_calculateIronDistanceColumn.ImageRadioOff")));
            this._calculateIronDistanceColumn.ImageRadioOn = ((System.Drawing.Image)(resources.GetObject("_calculateIronDistanceColumn.ImageRadioOn")));
            this._calculateIronDistanceColumn.Name = "_calculateIronDistanceColumn";
            this._calculateIronDistanceColumn.OnlyCheckedVisible = true;
            this._calculateIronDistanceColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this._calculateIronDistanceColumn.UserCheckedImage = Fensarex.DialogsBase.RadioButtonColumn.UserImage.RadioOn;
            // 
            // _ironCountColumn
            // 
            this._ironCountColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._ironCountColumn.DataPropertyName = "IronCount";
            resources.ApplyResources(this._ironCountColumn, "_ironCountColumn");
            this._ironCountColumn.Name = "_ironCountColumn";
            // 
            // _calculateIronCountColumn
            // 
            this._calculateIronCountColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this._calculateIronCountColumn.DataPropertyName = "CalculateIronCount";
            resources.ApplyResources(this._calculateIronCountColumn, "_calculateIronCountColumn");
            this._calculateIronCountColumn.ImageEmpty = ((System.Drawing.Image)(resources.GetObject("_calculateIronCountColumn.ImageEmpty")));
            this._calculateIronCountColumn.ImageRadioOff = ((System.Drawing.Image)(resources.GetObject("_calculateIronCountColumn.ImageRadioOff")));
            this._calculateIronCountColumn.ImageRadioOn = ((System.Drawing.Image)(resources.GetObject("_calculateIronCountColumn.ImageRadioOn")));
            this._calculateIronCountColumn.Name = "_calculateIronCountColumn";
            this._calculateIronCountColumn.OnlyCheckedVisible = true;
            this._calculateIronCountColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this._calculateIronCountColumn.UserCheckedImage = Fensarex.DialogsBase.RadioButtonColumn.UserImage.RadioOn;
            // 
            // _areaDistanceColumn
            // 
            this._areaDistanceColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._areaDistanceColumn.DataPropertyName = "DistanceToNextArea";
            resources.ApplyResources(this._areaDistanceColumn, "_areaDistanceColumn");
            this._areaDistanceColumn.Name = "_areaDistanceColumn";
            // 
            // _crossSectionPerDistanceColumn
            // 
            this._crossSectionPerDistanceColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._crossSectionPerDistanceColumn.DataPropertyName = "CrossSectionPerDistance";
            resources.ApplyResources(this._crossSectionPerDistanceColumn, "_crossSectionPerDistanceColumn");
            this._crossSectionPerDistanceColumn.Name = "_crossSectionPerDistanceColumn";
            this._crossSectionPerDistanceColumn.ReadOnly = true;
            // 
            // _crossSectionOverallColumn
            // 
            this._crossSectionOverallColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._crossSectionOverallColumn.DataPropertyName = "CrossSectionOverall";
            resources.ApplyResources(this._crossSectionOverallColumn, "_crossSectionOverallColumn");
            this._crossSectionOverallColumn.Name = "_crossSectionOverallColumn";
            this._crossSectionOverallColumn.ReadOnly = true;
            // 
            // LayingAreaCorrectionDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OkCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "LayingAreaCorrectionDialog";
            this.Load += new System.EventHandler(this.LayingAreaCorrectionDialog_Load);
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            this._helpGroupBox.ResumeLayout(false);
            this._helpGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._helpPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel _mainPanel;
        private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _equalizeLengthsButton;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _changeDirectionButton;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _deleteAreaButton;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _takeOverButton;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _groupViaLengthButton;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _measureLengthButton;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _pointProjectionButton;
        private Fensarex.DialogsBase.Controls.PictureBox _helpPictureBox;
        private System.Windows.Forms.GroupBox _helpGroupBox;
        private System.Windows.Forms.Label _helpLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn _numberColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _lengthColumn;
        private Fensarex.DialogsBase.RadioButtonColumn _calculateLengthColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _ironDistanceColumn;
        private Fensarex.DialogsBase.RadioButtonColumn _calculateIronDistanceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _ironCountColumn;
        private Fensarex.DialogsBase.RadioButtonColumn _calculateIronCountColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _areaDistanceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _crossSectionPerDistanceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _crossSectionOverallColumn;
    }
}
