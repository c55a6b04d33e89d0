namespace Fensarex.StrakonDialogs
{
    partial class TextManagerDialog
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(TextManagerDialog));
            this._replace = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._append = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._insertAtCursorPosition = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._textInputGroup = new Fensarex.DialogsBase.Controls.GroupBox();
            this._specialCharacters = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._save = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._open = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._textInput = new System.Windows.Forms.RichTextBox();
            this._textManagerGroup = new Fensarex.DialogsBase.Controls.GroupBox();
            this._textAdministration = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._textManager = new Fensarex.DialogsBase.Controls.ListView();
            this._externFile = new Fensarex.DialogsBase.Controls.TextBox();
            this._chapterAdministration = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._chapters = new Fensarex.DialogsBase.Controls.ComboBox();
            this._textButtonPanel = new System.Windows.Forms.Panel();
            this._mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._textInputGroup.SuspendLayout();
            this._textManagerGroup.SuspendLayout();
            this._textButtonPanel.SuspendLayout();
            this._mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _replace
            // 
            this._replace.Icon = Imagery.IconId20X20.FillLabref;
            resources.ApplyResources(this._replace, "_replace");
            this._replace.Marked = false;
            this._replace.Name = "_replace";
            this._replace.UseVisualStyleBackColor = true;
            this._replace.Click += new System.EventHandler(this._replace_Click);
            // 
            // _append
            // 
            this._append.Icon = Imagery.IconId20X20.Add;
            resources.ApplyResources(this._append, "_append");
            this._append.Marked = false;
            this._append.Name = "_append";
            this._append.UseVisualStyleBackColor = true;
            this._append.Click += new System.EventHandler(this._append_Click);
            // 
            // _insertAtCursorPosition
            // 
            this._insertAtCursorPosition.Icon = Imagery.IconId20X20.Textflow;
            resources.ApplyResources(this._insertAtCursorPosition, "_insertAtCursorPosition");
            this._insertAtCursorPosition.Marked = false;
            this._insertAtCursorPosition.Name = "_insertAtCursorPosition";
            this._insertAtCursorPosition.UseVisualStyleBackColor = true;
            this._insertAtCursorPosition.Click += new System.EventHandler(this._insertAtCursorPosition_Click);
            // 
            // _textInputGroup
            // 
            this._textInputGroup.BoxedContainer = false;
            this._textInputGroup.Controls.Add(this._specialCharacters);
            this._textInputGroup.Controls.Add(this._save);
            this._textInputGroup.Controls.Add(this._open);
            this._textInputGroup.Controls.Add(this._textInput);
            resources.ApplyResources(this._textInputGroup, "_textInputGroup");
            this._textInputGroup.Marked = false;
            this._textInputGroup.Name = "_textInputGroup";
            this._textInputGroup.TabStop = false;
            // 
            // _specialCharacters
            // 
            this._specialCharacters.Icon = Imagery.IconId20X20.Character;
            resources.ApplyResources(this._specialCharacters, "_specialCharacters");
            this._specialCharacters.Marked = false;
            this._specialCharacters.Name = "_specialCharacters";
            this._specialCharacters.UseVisualStyleBackColor = true;
            this._specialCharacters.Click += new System.EventHandler(this._specialCharacters_Click);
            // 
            // _save
            // 
            this._save.Icon = Imagery.IconId20X20.Save;
            resources.ApplyResources(this._save, "_save");
            this._save.Marked = false;
            this._save.Name = "_save";
            this._save.UseVisualStyleBackColor = true;
            this._save.Click += new System.EventHandler(this._save_Click);
            // 
            // _open
            // 
            this._open.Icon = Imagery.IconId20X20.Folder;
            resources.ApplyResources(this._open, "_open");
            this._open.Marked = false;
            this._open.Name = "_open";
            this._open.UseVisualStyleBackColor = true;
            this._open.Click += new System.EventHandler(this._open_Click);
            // 
            // _textInput
            // 
            this._textInput.AcceptsTab = true;
            resources.ApplyResources(this._textInput, "_textInput");
            this._textInput.Name = "_textInput";
            this._textInput.TextChanged += new System.EventHandler(this._textInput_TextChanged);
            this._textInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this._textInput_KeyDown);
            // 
            // _textManagerGroup
            // 
            this._textManagerGroup.BoxedContainer = false;
            this._textManagerGroup.Controls.Add(this._textAdministration);
            this._textManagerGroup.Controls.Add(this._textManager);
            this._textManagerGroup.Controls.Add(this._externFile);
            this._textManagerGroup.Controls.Add(this._chapterAdministration);
            this._textManagerGroup.Controls.Add(this._chapters);
            resources.ApplyResources(this._textManagerGroup, "_textManagerGroup");
            this._textManagerGroup.Marked = false;
            this._textManagerGroup.Name = "_textManagerGroup";
            this._textManagerGroup.TabStop = false;
            // 
            // _textAdministration
            // 
            resources.ApplyResources(this._textAdministration, "_textAdministration");
            this._textAdministration.Icon = Imagery.IconId20X20.Database2;
            this._textAdministration.Marked = false;
            this._textAdministration.Name = "_textAdministration";
            this._textAdministration.UseVisualStyleBackColor = true;
            this._textAdministration.Click += new System.EventHandler(this._textAdministration_Click);
            // 
            // _textManager
            // 
            resources.ApplyResources(this._textManager, "_textManager");
            this._textManager.HideSelection = false;
            this._textManager.MultiSelect = false;
            this._textManager.Name = "_textManager";
            this._textManager.ShowGroups = false;
            this._textManager.UseCompatibleStateImageBehavior = false;
            this._textManager.View = System.Windows.Forms.View.List;
            this._textManager.DoubleClick += new System.EventHandler(this._textManager_DoubleClick);
            // 
            // _externFile
            // 
            resources.ApplyResources(this._externFile, "_externFile");
            this._externFile.HideToolTip = false;
            this._externFile.Marked = false;
            this._externFile.Name = "_externFile";
            // 
            // _chapterAdministration
            // 
            resources.ApplyResources(this._chapterAdministration, "_chapterAdministration");
            this._chapterAdministration.Icon = Imagery.IconId20X20.Cabinet;
            this._chapterAdministration.Marked = false;
            this._chapterAdministration.Name = "_chapterAdministration";
            this._chapterAdministration.UseVisualStyleBackColor = true;
            this._chapterAdministration.Click += new System.EventHandler(this._chapterAdministration_Click);
            // 
            // _chapters
            // 
            resources.ApplyResources(this._chapters, "_chapters");
            this._chapters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._chapters.FormattingEnabled = true;
            this._chapters.Name = "_chapters";
            this._chapters.TextForNegativeIndex = null;
            this._chapters.UseTextForNegativeIndex = false;
            this._chapters.SelectedIndexChanged += new System.EventHandler(this._chapters_SelectedIndexChanged);
            // 
            // _textButtonPanel
            // 
            resources.ApplyResources(this._textButtonPanel, "_textButtonPanel");
            this._textButtonPanel.Controls.Add(this._replace);
            this._textButtonPanel.Controls.Add(this._insertAtCursorPosition);
            this._textButtonPanel.Controls.Add(this._append);
            this._textButtonPanel.Name = "_textButtonPanel";
            // 
            // _mainTableLayoutPanel
            // 
            resources.ApplyResources(this._mainTableLayoutPanel, "_mainTableLayoutPanel");
            this._mainTableLayoutPanel.Controls.Add(this._textInputGroup, 0, 0);
            this._mainTableLayoutPanel.Controls.Add(this._textButtonPanel, 1, 0);
            this._mainTableLayoutPanel.Controls.Add(this._textManagerGroup, 2, 0);
            this._mainTableLayoutPanel.Name = "_mainTableLayoutPanel";
            // 
            // TextManagerDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OkCancelHelp;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._mainTableLayoutPanel);
            this.DoActivation = false;
            this.Name = "TextManagerDialog";
            this.Load += new System.EventHandler(this.TextManagerDialog_Load);
            this.Controls.SetChildIndex(this._mainTableLayoutPanel, 0);
            this._textInputGroup.ResumeLayout(false);
            this._textManagerGroup.ResumeLayout(false);
            this._textManagerGroup.PerformLayout();
            this._textButtonPanel.ResumeLayout(false);
            this._mainTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Fensarex.DialogsBase.Controls.GroupBox _textManagerGroup;
        private Fensarex.DialogsBase.Controls.GroupBox _textInputGroup;
        private Fensarex.DialogsBase.Controls.TextBox _externFile;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _chapterAdministration;
        private Fensarex.DialogsBase.Controls.ComboBox _chapters;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _specialCharacters;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _save;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _open;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _replace;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _append;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _insertAtCursorPosition;
        private Fensarex.DialogsBase.Controls.ListView _textManager;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _textAdministration;
        private System.Windows.Forms.Panel _textButtonPanel;
        private System.Windows.Forms.TableLayoutPanel _mainTableLayoutPanel;
        private System.Windows.Forms.RichTextBox _textInput;
    }
}
