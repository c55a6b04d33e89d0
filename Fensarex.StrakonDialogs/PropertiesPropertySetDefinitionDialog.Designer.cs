namespace Fensarex.StrakonDialogs
{
  partial class PropertiesPropertySetDefinitionDialog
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
      if(disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertiesPropertySetDefinitionDialog));
      this._mainPanel = new System.Windows.Forms.Panel();
      this._propertySetDefinitionControl = new Fensarex.StrakonDialogs.Controls.PropertySetDefinitionControl();
      this._mainPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // _mainPanel
      // 
      resources.ApplyResources(this._mainPanel, "_mainPanel");
      this._mainPanel.Controls.Add(this._propertySetDefinitionControl);
      this._mainPanel.Name = "_mainPanel";
      // 
      // _propertySetDefinitionControl
      // 
      resources.ApplyResources(this._propertySetDefinitionControl, "_propertySetDefinitionControl");
      this._propertySetDefinitionControl.Name = "_propertySetDefinitionControl";
      // 
      // PropertiesPropertySetDefinitionDialog
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ButtonSet = Fensarex.DialogsBase.Dialog.StandardButtonSets.OKCancel;
      this.Controls.Add(this._mainPanel);
      this.DoActivation = false;
      this.Name = "PropertiesPropertySetDefinitionDialog";
      this.Controls.SetChildIndex(this._mainPanel, 0);
      this._mainPanel.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Panel _mainPanel;
    private Controls.PropertySetDefinitionControl _propertySetDefinitionControl;
  }
}
