namespace Fensarex.StrakonDialogs
{
    using Fensarex.DialogsBase.Controls;

    partial class PropertiesTemplateDefinitionDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertiesTemplateDefinitionDialog));
            this._mainPanel = new System.Windows.Forms.Panel();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._userFlexDataCtrl = new Fensarex.StrakonDialogs.Controls.PropertiesDefinitionControl();
            this._userInstanceDataCtrl = new Fensarex.StrakonDialogs.Controls.PropertiesDefinitionControl();
            this._saveTemplateAsButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._saveTemplateButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._loadTemplateButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._mainPanel.SuspendLayout();
            this._tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Controls.Add(this._tableLayoutPanel);
            this._mainPanel.Controls.Add(this._saveTemplateAsButton);
            this._mainPanel.Controls.Add(this._saveTemplateButton);
            this._mainPanel.Controls.Add(this._loadTemplateButton);
            this._mainPanel.Name = "_mainPanel";
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.Controls.Add(this._userFlexDataCtrl, 0, 0);
            this._tableLayoutPanel.Controls.Add(this._userInstanceDataCtrl, 0, 1);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // _userFlexDataCtrl
            // 
            resources.ApplyResources(this._userFlexDataCtrl, "_userFlexDataCtrl");
            this._userFlexDataCtrl.Name = "_userFlexDataCtrl";
            this._userFlexDataCtrl.PropertyContainer = null;
            this._userFlexDataCtrl.PropertyPool = null;
            this._userFlexDataCtrl.WithUpDownButtons = true;
            this._userFlexDataCtrl.GetPropertiesFromDialog += new System.EventHandler<Fensarex.StrakonDialogs.Controls.PropertiesDefinitionControl.PropertiesFromDialogEA>(this.GetPropertiesFromDialogEH);
            // 
            // _userInstanceDataCtrl
            // 
            resources.ApplyResources(this._userInstanceDataCtrl, "_userInstanceDataCtrl");
            this._userInstanceDataCtrl.Name = "_userInstanceDataCtrl";
            this._userInstanceDataCtrl.PropertyContainer = null;
            this._userInstanceDataCtrl.PropertyPool = null;
            this._userInstanceDataCtrl.WithUpDownButtons = true;
            this._userInstanceDataCtrl.GetPropertiesFromDialog += new System.EventHandler<Fensarex.StrakonDialogs.Controls.PropertiesDefinitionControl.PropertiesFromDialogEA>(this.GetPropertiesFromDialogEH);
            // 
            // _saveTemplateAsButton
            // 
            this._saveTemplateAsButton.Icon = Fensarex.Imagery.IconId20X20.SaveAs;
            resources.ApplyResources(this._saveTemplateAsButton, "_saveTemplateAsButton");
            this._saveTemplateAsButton.Marked = false;
            this._saveTemplateAsButton.Name = "_saveTemplateAsButton";
            this._saveTemplateAsButton.UseVisualStyleBackColor = true;
            this._saveTemplateAsButton.Click += new System.EventHandler(this._saveTemplateAsButton_Click);
            // 
            // _saveTemplateButton
            // 
            this._saveTemplateButton.Icon = Fensarex.Imagery.IconId20X20.Save;
            resources.ApplyResources(this._saveTemplateButton, "_saveTemplateButton");
            this._saveTemplateButton.Marked = false;
            this._saveTemplateButton.Name = "_saveTemplateButton";
            this._saveTemplateButton.UseVisualStyleBackColor = true;
            this._saveTemplateButton.Click += new System.EventHandler(this._saveTemplateButton_Click);
            // 
            // _loadTemplateButton
            // 
            this._loadTemplateButton.Icon = Fensarex.Imagery.IconId20X20.Open;
            resources.ApplyResources(this._loadTemplateButton, "_loadTemplateButton");
            this._loadTemplateButton.Marked = false;
            this._loadTemplateButton.Name = "_loadTemplateButton";
            this._loadTemplateButton.UseVisualStyleBackColor = true;
            this._loadTemplateButton.Click += new System.EventHandler(this._loadTemplateButton_Click);
            // 
            // PropertiesTemplateDefinitionDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "PropertiesTemplateDefinitionDialog";
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            this._tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Panel _mainPanel;
        private IconButtonLarge _saveTemplateAsButton;
        private IconButtonLarge _saveTemplateButton;
        private IconButtonLarge _loadTemplateButton;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private Controls.PropertiesDefinitionControl _userFlexDataCtrl;
        private Controls.PropertiesDefinitionControl _userInstanceDataCtrl;
    }
}
