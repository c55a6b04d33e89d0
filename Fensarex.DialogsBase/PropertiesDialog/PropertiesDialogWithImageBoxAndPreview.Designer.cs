using System;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;

namespace Fensarex.DialogsBase.PropertiesDialog
{
	partial class PropertiesDialogWithImageBoxAndPreview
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertiesDialogWithImageBoxAndPreview));
			this._mainPanel = new System.Windows.Forms.Panel();
			this._stopPreviewing = new Fensarex.DialogsBase.Controls.IconButtonLarge();
			this._refreshImage = new Fensarex.DialogsBase.Controls.IconButtonLarge();
			this._previewImage = new System.Windows.Forms.PictureBox();
			this._propertiesGrid = new Fensarex.DialogsBase.PropertiesDialog.PropertiesGrid();
			this._propertyImage = new System.Windows.Forms.PictureBox();
			this._mainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._previewImage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._propertiesGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._propertyImage)).BeginInit();
			this.SuspendLayout();
			// 
			// _mainPanel
			// 
			resources.ApplyResources(this._mainPanel, "_mainPanel");
			this._mainPanel.BackColor = System.Drawing.Color.Transparent;
			this._mainPanel.Controls.Add(this._stopPreviewing);
			this._mainPanel.Controls.Add(this._refreshImage);
			this._mainPanel.Controls.Add(this._previewImage);
			this._mainPanel.Controls.Add(this._propertiesGrid);
			this._mainPanel.Controls.Add(this._propertyImage);
			this._mainPanel.Name = "_mainPanel";
			// 
			// _stopPreviewing
			// 
			resources.ApplyResources(this._stopPreviewing, "_stopPreviewing");
			this._stopPreviewing.Icon = Fensarex.Imagery.IconId20X20.Prohibited;
			this._stopPreviewing.Marked = false;
			this._stopPreviewing.MaximumSize = new System.Drawing.Size(30, 30);
			this._stopPreviewing.MinimumSize = new System.Drawing.Size(30, 30);
			this._stopPreviewing.Name = "_stopPreviewing";
			this._stopPreviewing.UseVisualStyleBackColor = true;
			this._stopPreviewing.Click += new System.EventHandler(this.StopPreviewCalculation);
			// 
			// _refreshImage
			// 
			resources.ApplyResources(this._refreshImage, "_refreshImage");
			this._refreshImage.Icon = Fensarex.Imagery.IconId20X20.Circulate;
			this._refreshImage.Marked = false;
			this._refreshImage.MaximumSize = new System.Drawing.Size(30, 30);
			this._refreshImage.MinimumSize = new System.Drawing.Size(30, 30);
			this._refreshImage.Name = "_refreshImage";
			this._refreshImage.UseVisualStyleBackColor = true;
			this._refreshImage.Click += new System.EventHandler(this._previewImage_Click);
			// 
			// _previewImage
			// 
			resources.ApplyResources(this._previewImage, "_previewImage");
			this._previewImage.BackColor = System.Drawing.Color.White;
			this._previewImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._previewImage.Name = "_previewImage";
			this._previewImage.TabStop = false;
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
			// PropertiesDialogWithImageBoxAndPreview
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this._mainPanel);
			this.DoActivation = false;
			this.Name = "PropertiesDialogWithImageBoxAndPreview";
			this.Load += new System.EventHandler(this.HandleLoad);
			this.Controls.SetChildIndex(this._mainPanel, 0);
			this._mainPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._previewImage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._propertiesGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._propertyImage)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
