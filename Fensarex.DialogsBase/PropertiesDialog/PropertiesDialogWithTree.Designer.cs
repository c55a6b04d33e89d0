using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using Fensarex.DialogsBase.Controls;

namespace Fensarex.DialogsBase.PropertiesDialog
{
	partial class PropertiesDialogWithTree
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertiesDialogWithTree));
			this._mainPanel = new System.Windows.Forms.Panel();
			this._propertiesGrid = new Fensarex.DialogsBase.PropertiesDialog.PropertiesGrid();
			this._propertyImage = new System.Windows.Forms.PictureBox();
			this._categoryTree = new Fensarex.DialogsBase.Controls.TreeView();
			this._mainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._propertiesGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._propertyImage)).BeginInit();
			this.SuspendLayout();
			// 
			// _mainPanel
			// 
			resources.ApplyResources(this._mainPanel, "_mainPanel");
			this._mainPanel.BackColor = System.Drawing.Color.Transparent;
			this._mainPanel.Controls.Add(this._propertiesGrid);
			this._mainPanel.Controls.Add(this._propertyImage);
			this._mainPanel.Controls.Add(this._categoryTree);
			this._mainPanel.Name = "_mainPanel";
			// 
			// _propertiesGrid
			// 
			resources.ApplyResources(this._propertiesGrid, "_propertiesGrid");
			this._propertiesGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(235)))), ((int)(((byte)(245)))));
			this._propertiesGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._propertiesGrid.CategoryTree = null;
			this._propertiesGrid.CommentsHeight = 69;
			this._propertiesGrid.CommentsVisibility = true;
			this._propertiesGrid.DrawingManager = VisualHint.SmartPropertyGrid.PropertyGrid.DrawManagers.Office2007;
			this._propertiesGrid.HelpImage = null;
			this._propertiesGrid.Model = null;
			this._propertiesGrid.Name = "_propertiesGrid";
			this._propertiesGrid.NavigationKeyMode = Fensarex.DialogsBase.PropertiesDialog.PropertiesGrid.NavigationKeyModes.Default;
			this._propertiesGrid.ReadOnlyVisual = VisualHint.SmartPropertyGrid.PropertyGrid.ReadOnlyVisuals.Custom;
			this._propertiesGrid.ToolTipMode = VisualHint.SmartPropertyGrid.PropertyGrid.ToolTipModes.Both;
			// 
			// _propertyImage
			// 
			resources.ApplyResources(this._propertyImage, "_propertyImage");
			this._propertyImage.BackColor = System.Drawing.Color.Transparent;
			this._propertyImage.Name = "_propertyImage";
			this._propertyImage.TabStop = false;
			// 
			// _categoryTree
			// 
			resources.ApplyResources(this._categoryTree, "_categoryTree");
			this._categoryTree.HideSelection = false;
			this._categoryTree.Name = "_categoryTree";
			// 
			// PropertiesDialogWithTree
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this._mainPanel);
			this.DoActivation = false;
			this.Name = "PropertiesDialogWithTree";
			this.Controls.SetChildIndex(this._mainPanel, 0);
			this._mainPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._propertiesGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._propertyImage)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
