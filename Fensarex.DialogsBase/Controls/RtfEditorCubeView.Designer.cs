namespace Fensarex.DialogsBase.Controls
{
    partial class RtfEditorCubeView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RtfEditorCubeView));
            this._toolStrip = new System.Windows.Forms.ToolStrip();
            this._openSettingsButton = new System.Windows.Forms.ToolStripButton();
            this._saveFileButton = new System.Windows.Forms.ToolStripButton();
            this._openFileButton = new System.Windows.Forms.ToolStripButton();
            this._fontFamilyComboBox = new System.Windows.Forms.ToolStripComboBox();
            this._fontSizeComboBox = new System.Windows.Forms.ToolStripComboBox();
            this._fontUnderlineButton = new System.Windows.Forms.ToolStripButton();
            this._fontStrikeoutButton = new System.Windows.Forms.ToolStripButton();
            this._positionSub = new System.Windows.Forms.ToolStripButton();
            this._positionSuper = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._textOpaqueButton = new System.Windows.Forms.ToolStripButton();
            this._foregroundColorButton = new System.Windows.Forms.ToolStripButton();
            this._highlightingColorButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this._textAlignLeftButton = new System.Windows.Forms.ToolStripButton();
            this._textAlignCenterButton = new System.Windows.Forms.ToolStripButton();
            this._textAlignRightButton = new System.Windows.Forms.ToolStripButton();
            this._lineSpacingCombobox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this._textFrameButton = new System.Windows.Forms.ToolStripButton();
            this._setTextBoxButton = new System.Windows.Forms.ToolStripButton();
            this._indentMinus = new System.Windows.Forms.ToolStripButton();
            this._indentPlus = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._textOrientation = new System.Windows.Forms.ToolStripDropDownButton();
            this._textOrientationItemLeftBottom = new System.Windows.Forms.ToolStripMenuItem();
            this._textOrientationItemLeftCenter = new System.Windows.Forms.ToolStripMenuItem();
            this._textOrientationItemLeftTop = new System.Windows.Forms.ToolStripMenuItem();
            this._textOrientationItemCenterBottom = new System.Windows.Forms.ToolStripMenuItem();
            this._textOrientationItemCenterCenter = new System.Windows.Forms.ToolStripMenuItem();
            this._textOrientationItemCenterTop = new System.Windows.Forms.ToolStripMenuItem();
            this._textOrientationItemRightBottom = new System.Windows.Forms.ToolStripMenuItem();
            this._textOrientationItemRightCenter = new System.Windows.Forms.ToolStripMenuItem();
            this._textOrientationItemRightTop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this._okButton = new System.Windows.Forms.ToolStripButton();
            this._cancelButton = new System.Windows.Forms.ToolStripButton();
            this._richTextBox = new System.Windows.Forms.RichTextBox();
            this._toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // _toolStrip
            // 
            this._toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._openSettingsButton,
            this._saveFileButton,
            this._openFileButton,
            this._fontFamilyComboBox,
            this._fontSizeComboBox,
            this._fontUnderlineButton,
            this._fontStrikeoutButton,
            this._positionSub,
            this._positionSuper,
            this.toolStripSeparator2,
            this._textOpaqueButton,
            this._foregroundColorButton,
            this._highlightingColorButton,
            this.toolStripSeparator3,
            this._textAlignLeftButton,
            this._textAlignCenterButton,
            this._textAlignRightButton,
            this._lineSpacingCombobox,
            this.toolStripSeparator5,
            this._textFrameButton,
            this._setTextBoxButton,
            this._indentMinus,
            this._indentPlus,
            this.toolStripSeparator1,
            this._textOrientation,
            this.toolStripSeparator4,
            this._okButton,
            this._cancelButton});
            resources.ApplyResources(this._toolStrip, "_toolStrip");
            this._toolStrip.Name = "_toolStrip";
            // 
            // _openSettingsButton
            // 
            this._openSettingsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._openSettingsButton, "_openSettingsButton");
            this._openSettingsButton.Name = "_openSettingsButton";
            this._openSettingsButton.Click += new System.EventHandler(this._openSettingsButton_Click);
            // 
            // _saveFileButton
            // 
            this._saveFileButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._saveFileButton, "_saveFileButton");
            this._saveFileButton.Name = "_saveFileButton";
            this._saveFileButton.Click += new System.EventHandler(this._saveFileButton_Click);
            // 
            // _openFileButton
            // 
            this._openFileButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._openFileButton, "_openFileButton");
            this._openFileButton.Name = "_openFileButton";
            this._openFileButton.Click += new System.EventHandler(this._openFileButton_Click);
            // 
            // _fontFamilyComboBox
            // 
            this._fontFamilyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this._fontFamilyComboBox, "_fontFamilyComboBox");
            this._fontFamilyComboBox.Name = "_fontFamilyComboBox";
            this._fontFamilyComboBox.SelectedIndexChanged += new System.EventHandler(this._fontFamilyComboBox_SelectedIndexChanged);
            // 
            // _fontSizeComboBox
            // 
            this._fontSizeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            resources.ApplyResources(this._fontSizeComboBox, "_fontSizeComboBox");
            this._fontSizeComboBox.DropDownWidth = 24;
            this._fontSizeComboBox.Name = "_fontSizeComboBox";
            this._fontSizeComboBox.SelectedIndexChanged += new System.EventHandler(this._fontSizeComboBox_SelectedIndexChanged);
            this._fontSizeComboBox.TextUpdate += new System.EventHandler(this._fontSizeComboBox_TextUpdate);
            this._fontSizeComboBox.Leave += new System.EventHandler(this._fontSizeComboBox_Leave);
            this._fontSizeComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this._fontSizeComboBox_KeyDown);
            // 
            // _fontUnderlineButton
            // 
            this._fontUnderlineButton.BackColor = System.Drawing.SystemColors.Control;
            this._fontUnderlineButton.CheckOnClick = true;
            this._fontUnderlineButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._fontUnderlineButton, "_fontUnderlineButton");
            this._fontUnderlineButton.Name = "_fontUnderlineButton";
            this._fontUnderlineButton.Click += new System.EventHandler(this._fontUnderlineButton_Click);
            // 
            // _fontStrikeoutButton
            // 
            this._fontStrikeoutButton.BackColor = System.Drawing.SystemColors.Control;
            this._fontStrikeoutButton.CheckOnClick = true;
            this._fontStrikeoutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._fontStrikeoutButton, "_fontStrikeoutButton");
            this._fontStrikeoutButton.Name = "_fontStrikeoutButton";
            this._fontStrikeoutButton.Click += new System.EventHandler(this._fontStrikeoutButton_Click);
            // 
            // _positionSub
            // 
            this._positionSub.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._positionSub, "_positionSub");
            this._positionSub.Name = "_positionSub";
            this._positionSub.Click += new System.EventHandler(this._positionSub_Click);
            // 
            // _positionSuper
            // 
            this._positionSuper.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._positionSuper, "_positionSuper");
            this._positionSuper.Name = "_positionSuper";
            this._positionSuper.Click += new System.EventHandler(this._positionSuper_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // _textOpaqueButton
            // 
            this._textOpaqueButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._textOpaqueButton, "_textOpaqueButton");
            this._textOpaqueButton.Name = "_textOpaqueButton";
            this._textOpaqueButton.Click += new System.EventHandler(this._textOpaqueButton_Click);
            // 
            // _foregroundColorButton
            // 
            this._foregroundColorButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._foregroundColorButton, "_foregroundColorButton");
            this._foregroundColorButton.Name = "_foregroundColorButton";
            this._foregroundColorButton.Click += new System.EventHandler(this._foregroundColorButton_Click);
            // 
            // _highlightingColorButton
            // 
            this._highlightingColorButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._highlightingColorButton, "_highlightingColorButton");
            this._highlightingColorButton.Name = "_highlightingColorButton";
            this._highlightingColorButton.Click += new System.EventHandler(this._highlightingColorButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // _textAlignLeftButton
            // 
            this._textAlignLeftButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._textAlignLeftButton, "_textAlignLeftButton");
            this._textAlignLeftButton.Name = "_textAlignLeftButton";
            this._textAlignLeftButton.Click += new System.EventHandler(this._textAlignLeftButton_Click);
            // 
            // _textAlignCenterButton
            // 
            this._textAlignCenterButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._textAlignCenterButton, "_textAlignCenterButton");
            this._textAlignCenterButton.Name = "_textAlignCenterButton";
            this._textAlignCenterButton.Click += new System.EventHandler(this._textAlignCenterButton_Click);
            // 
            // _textAlignRightButton
            // 
            this._textAlignRightButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._textAlignRightButton, "_textAlignRightButton");
            this._textAlignRightButton.Name = "_textAlignRightButton";
            this._textAlignRightButton.Click += new System.EventHandler(this._textAlignRightButton_Click);
            // 
            // _lineSpacingCombobox
            // 
            resources.ApplyResources(this._lineSpacingCombobox, "_lineSpacingCombobox");
            this._lineSpacingCombobox.Name = "_lineSpacingCombobox";
            this._lineSpacingCombobox.Sorted = true;
            this._lineSpacingCombobox.SelectedIndexChanged += new System.EventHandler(this._lineSpacingCombobox_SelectedIndexChanged);
            this._lineSpacingCombobox.TextUpdate += new System.EventHandler(this._lineSpacingCombobox_TextUpdate);
            this._lineSpacingCombobox.Leave += new System.EventHandler(this._lineSpacingCombobox_Leave);
            this._lineSpacingCombobox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._lineSpacingCombobox_KeyPress);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // _textFrameButton
            // 
            this._textFrameButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._textFrameButton, "_textFrameButton");
            this._textFrameButton.Name = "_textFrameButton";
            this._textFrameButton.Click += new System.EventHandler(this._textFrameButton_Click);
            // 
            // _setTextBoxButton
            // 
            this._setTextBoxButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._setTextBoxButton, "_setTextBoxButton");
            this._setTextBoxButton.Name = "_setTextBoxButton";
            this._setTextBoxButton.Click += new System.EventHandler(this._setTextBoxButton_click);
            // 
            // _indentMinus
            // 
            resources.ApplyResources(this._indentMinus, "_indentMinus");
            this._indentMinus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._indentMinus.Name = "_indentMinus";
            this._indentMinus.Click += new System.EventHandler(this._indentMinus_Click);
            // 
            // _indentPlus
            // 
            resources.ApplyResources(this._indentPlus, "_indentPlus");
            this._indentPlus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._indentPlus.Name = "_indentPlus";
            this._indentPlus.Click += new System.EventHandler(this._indentPlus_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // _textOrientation
            // 
            this._textOrientation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._textOrientation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._textOrientationItemLeftBottom,
            this._textOrientationItemLeftCenter,
            this._textOrientationItemLeftTop,
            this._textOrientationItemCenterBottom,
            this._textOrientationItemCenterCenter,
            this._textOrientationItemCenterTop,
            this._textOrientationItemRightBottom,
            this._textOrientationItemRightCenter,
            this._textOrientationItemRightTop});
            resources.ApplyResources(this._textOrientation, "_textOrientation");
            this._textOrientation.Name = "_textOrientation";
            this._textOrientation.DropDownOpening += new System.EventHandler(this._textOrientation_DropDownOpening);
            this._textOrientation.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this._textOrientation_DropDownItemClicked);
            // 
            // _textOrientationItemLeftBottom
            // 
            this._textOrientationItemLeftBottom.CheckOnClick = true;
            this._textOrientationItemLeftBottom.Name = "_textOrientationItemLeftBottom";
            resources.ApplyResources(this._textOrientationItemLeftBottom, "_textOrientationItemLeftBottom");
            // 
            // _textOrientationItemLeftCenter
            // 
            this._textOrientationItemLeftCenter.CheckOnClick = true;
            this._textOrientationItemLeftCenter.Name = "_textOrientationItemLeftCenter";
            resources.ApplyResources(this._textOrientationItemLeftCenter, "_textOrientationItemLeftCenter");
            // 
            // _textOrientationItemLeftTop
            // 
            this._textOrientationItemLeftTop.CheckOnClick = true;
            this._textOrientationItemLeftTop.Name = "_textOrientationItemLeftTop";
            resources.ApplyResources(this._textOrientationItemLeftTop, "_textOrientationItemLeftTop");
            // 
            // _textOrientationItemCenterBottom
            // 
            this._textOrientationItemCenterBottom.CheckOnClick = true;
            this._textOrientationItemCenterBottom.Name = "_textOrientationItemCenterBottom";
            resources.ApplyResources(this._textOrientationItemCenterBottom, "_textOrientationItemCenterBottom");
            // 
            // _textOrientationItemCenterCenter
            // 
            this._textOrientationItemCenterCenter.CheckOnClick = true;
            this._textOrientationItemCenterCenter.Name = "_textOrientationItemCenterCenter";
            resources.ApplyResources(this._textOrientationItemCenterCenter, "_textOrientationItemCenterCenter");
            // 
            // _textOrientationItemCenterTop
            // 
            this._textOrientationItemCenterTop.CheckOnClick = true;
            this._textOrientationItemCenterTop.Name = "_textOrientationItemCenterTop";
            resources.ApplyResources(this._textOrientationItemCenterTop, "_textOrientationItemCenterTop");
            // 
            // _textOrientationItemRightBottom
            // 
            this._textOrientationItemRightBottom.CheckOnClick = true;
            this._textOrientationItemRightBottom.Name = "_textOrientationItemRightBottom";
            resources.ApplyResources(this._textOrientationItemRightBottom, "_textOrientationItemRightBottom");
            // 
            // _textOrientationItemRightCenter
            // 
            this._textOrientationItemRightCenter.CheckOnClick = true;
            this._textOrientationItemRightCenter.Name = "_textOrientationItemRightCenter";
            resources.ApplyResources(this._textOrientationItemRightCenter, "_textOrientationItemRightCenter");
            // 
            // _textOrientationItemRightTop
            // 
            this._textOrientationItemRightTop.CheckOnClick = true;
            this._textOrientationItemRightTop.Name = "_textOrientationItemRightTop";
            resources.ApplyResources(this._textOrientationItemRightTop, "_textOrientationItemRightTop");
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // _okButton
            // 
            this._okButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._okButton, "_okButton");
            this._okButton.Name = "_okButton";
            this._okButton.Click += new System.EventHandler(this._okButton_Click);
            // 
            // _cancelButton
            // 
            this._cancelButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
            // 
            // _richTextBox
            // 
            resources.ApplyResources(this._richTextBox, "_richTextBox");
            this._richTextBox.AutoWordSelection = true;
            this._richTextBox.ForeColor = System.Drawing.Color.Black;
            this._richTextBox.Name = "_richTextBox";
            this._richTextBox.TextChanged += new System.EventHandler(this._richTextBox_TextChanged);
            // 
            // RtfEditorCubeView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._richTextBox);
            this.Controls.Add(this._toolStrip);
            this.Name = "RtfEditorCubeView";
            this._toolStrip.ResumeLayout(false);
            this._toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripButton _indentMinus;
        private System.Windows.Forms.ToolStripButton _indentPlus;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton _okButton;
        private System.Windows.Forms.ToolStripButton _cancelButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripComboBox _fontFamilyComboBox;
        private System.Windows.Forms.ToolStripComboBox _fontSizeComboBox;
        private System.Windows.Forms.ToolStripButton _fontUnderlineButton;
        private System.Windows.Forms.ToolStripButton _fontStrikeoutButton;
        private System.Windows.Forms.ToolStripButton _foregroundColorButton;
        private System.Windows.Forms.ToolStripButton _highlightingColorButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton _positionSub;
        private System.Windows.Forms.ToolStripButton _textAlignLeftButton;
        private System.Windows.Forms.ToolStripButton _textAlignCenterButton;
        private System.Windows.Forms.ToolStripButton _textAlignRightButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        protected System.Windows.Forms.ToolStrip _toolStrip;
        protected System.Windows.Forms.RichTextBox _richTextBox;
        private System.Windows.Forms.ToolStripComboBox _lineSpacingCombobox;
        private System.Windows.Forms.ToolStripButton _textFrameButton;
        private System.Windows.Forms.ToolStripButton _setTextBoxButton;
        private System.Windows.Forms.ToolStripButton _openSettingsButton;
        private System.Windows.Forms.ToolStripButton _saveFileButton;
        private System.Windows.Forms.ToolStripButton _openFileButton;
        private System.Windows.Forms.ToolStripButton _positionSuper;
        private System.Windows.Forms.ToolStripButton _textOpaqueButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton _textOrientation;
        private System.Windows.Forms.ToolStripMenuItem _textOrientationItemLeftBottom;
        private System.Windows.Forms.ToolStripMenuItem _textOrientationItemLeftCenter;
        private System.Windows.Forms.ToolStripMenuItem _textOrientationItemLeftTop;
        private System.Windows.Forms.ToolStripMenuItem _textOrientationItemCenterBottom;
        private System.Windows.Forms.ToolStripMenuItem _textOrientationItemCenterCenter;
        private System.Windows.Forms.ToolStripMenuItem _textOrientationItemCenterTop;
        private System.Windows.Forms.ToolStripMenuItem _textOrientationItemRightBottom;
        private System.Windows.Forms.ToolStripMenuItem _textOrientationItemRightCenter;
        private System.Windows.Forms.ToolStripMenuItem _textOrientationItemRightTop;
    }
}
