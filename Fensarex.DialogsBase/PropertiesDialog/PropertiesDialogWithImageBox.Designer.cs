using System;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;

namespace Fensarex.DialogsBase.PropertiesDialog
{
	partial class PropertiesDialogWithImageBox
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertiesDialogWithImageBox));
			this._mainPanel = new System.Windows.Forms.Panel();
			this._commentsBox = new Fensarex.DialogsBase.PropertiesDialog.PropertiesCommentsBox();
			this._propertiesGrid = new Fensarex.DialogsBase.PropertiesDialog.PropertiesGrid();
			this._propertyImage = new System.Windows.Forms.PictureBox();
			this._mainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._propertiesGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._propertyImage)).BeginInit();
			this.SuspendLayout();
			// 
			// _mainPanel
			// 
			resources.ApplyResources(this._mainPanel, "_mainPanel");
			this._mainPanel.BackColor = System.Drawing.Color.Transparent;
			this._mainPanel.Controls.Add(this._commentsBox);
			this._mainPanel.Controls.Add(this._propertiesGrid);
			this._mainPanel.Controls.Add(this._propertyImage);
			this._mainPanel.Name = "_mainPanel";
			// 
			// _commentsBox
			// 
			resources.ApplyResources(this._commentsBox, "_commentsBox");
			this._commentsBox.Comment = null;
			this._commentsBox.Label = null;
			this._commentsBox.Name = "_commentsBox";
			this._commentsBox.TextMargin = 0;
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
			// PropertiesDialogWithImageBox
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this._mainPanel);
			this.DoActivation = false;
			this.Name = "PropertiesDialogWithImageBox";
			this.Load += new System.EventHandler(this.HandleLoad);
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
