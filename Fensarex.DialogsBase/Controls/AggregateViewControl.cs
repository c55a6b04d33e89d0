/*
 * Designer half of a user control that puts a tool strip of five image-only buttons above a custom
 * tree view filling the rest of the control. InitializeComponent creates the children, sets their
 * images from the class resources and their sizes, and adds them to the control. Dispose releases
 * the designer component container, if there is one, before the base control is disposed.
 */
using System.Windows.Forms;

namespace Fensarex.DialogsBase.Controls
{
	public partial class AggregateViewControl : UserControl
	{
		protected override void Dispose(bool disposing)
		{
			// The container stays null unless something assigns it, because InitializeComponent
			// never does, so the null check stops Dispose from throwing.
			if (disposing && components != null) {
				components.Dispose ();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		// Required method for Designer support - do not modify
		// the contents of this method with the code editor.
		private void InitializeComponent ()
		{
			// Each image is looked up in the class resources under the key "<field name>.Image",
			// so renaming a button means renaming its resource entry too.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AggregateViewControl));
			this._toolStrip = new System.Windows.Forms.ToolStrip();
			this.newSiteButton = new System.Windows.Forms.ToolStripButton();
			this.newBuildingButton = new System.Windows.Forms.ToolStripButton();
			this.newStoreyButton = new System.Windows.Forms.ToolStripButton();
			this.newSpaceButton = new System.Windows.Forms.ToolStripButton();
			this.deleteLevelButton = new System.Windows.Forms.ToolStripButton();
			this._treeView = new Fensarex.DialogsBase.Controls.TreeView();
			// Layout stays suspended while children are configured and added, so the control lays
			// out once at the end and not after every property change.
			this._toolStrip.SuspendLayout();
			this.SuspendLayout();
			//			_toolStrip
			this._toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this._toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
	    this.newSiteButton, 
	    this.newBuildingButton, 
	    this.newStoreyButton, 
	    this.newSpaceButton, 
	    this.deleteLevelButton});
			this._toolStrip.Location = new System.Drawing.Point(0, 0);
			this._toolStrip.Name = "_toolStrip";
			this._toolStrip.Size = new System.Drawing.Size(150, 25);
			this._toolStrip.TabIndex = 0;
			// This text is a designer placeholder; the strip shows only its buttons.
			this._toolStrip.Text = "toolStrip1";
			//			newSiteButton
			this.newSiteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			// The cast assumes the resource entry is an image; a missing or differently typed
			// entry fails here, during construction.
			this.newSiteButton.Image = ((System.Drawing.Image)(resources.GetObject("newSiteButton.Image")));
			// Magenta pixels in the button bitmaps are drawn as transparent.
			this.newSiteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.newSiteButton.Name = "newSiteButton";
			this.newSiteButton.Size = new System.Drawing.Size(23, 22);
			// Because only the image is displayed, this text is what the user sees as the button's
			// tooltip.
			this.newSiteButton.Text = "neues Gelände";
			//			newBuildingButton
			this.newBuildingButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.newBuildingButton.Image = ((System.Drawing.Image)(resources.GetObject("newBuildingButton.Image")));
			this.newBuildingButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.newBuildingButton.Name = "newBuildingButton";
			this.newBuildingButton.Size = new System.Drawing.Size(23, 22);
			this.newBuildingButton.Text = "neues Gebäude";
			//			newStoreyButton
			this.newStoreyButton.RightToLeftAutoMirrorImage = true;
			this.newStoreyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.newStoreyButton.Image = ((System.Drawing.Image)(resources.GetObject("newStoreyButton.Image")));
			this.newStoreyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.newStoreyButton.Name = "newStoreyButton";
			this.newStoreyButton.Size = new System.Drawing.Size(23, 22);
			this.newStoreyButton.Text = "neues Stockwerk";
			//			newSpaceButton
			this.newSpaceButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.newSpaceButton.Image = ((System.Drawing.Image)(resources.GetObject("newSpaceButton.Image")));
			this.newSpaceButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.newSpaceButton.Name = "newSpaceButton";
			this.newSpaceButton.Size = new System.Drawing.Size(23, 22);
			this.newSpaceButton.Text = "neuer Raum";
			//			deleteLevelButton
			this.deleteLevelButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.deleteLevelButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteLevelButton.Image")));
			this.deleteLevelButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.deleteLevelButton.Name = "deleteLevelButton";
			this.deleteLevelButton.Size = new System.Drawing.Size(23, 22);
			this.deleteLevelButton.Text = "Level löschen";
			//			_treeView
			this._treeView.Dock = System.Windows.Forms.DockStyle.Fill;
			// The property belongs to the custom tree view and is set here only at design level.
			this._treeView.IgnoreChildStates = true;
			this._treeView.Location = new System.Drawing.Point(0, 25);
			// The tree's 75-pixel minimum height plus the strip's 25 pixels gives the control's
			// own 100-pixel minimum set below.
			this._treeView.MinimumSize = new System.Drawing.Size(150, 75);
			this._treeView.Name = "_treeView";
			this._treeView.Size = new System.Drawing.Size(150, 75);
			this._treeView.TabIndex = 1;
			//			AggregateViewControl
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			// AutoSize with GrowAndShrink lets the control resize to its content while never
			// falling below MinimumSize; AutoScroll adds scroll bars when the content does not
			// fit.
			this.AutoScroll = true;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			// The tree view is added before the tool strip so the strip docks first and the
			// fill-docked tree takes the space below it; reversing the order would let the tree
			// lie underneath the strip.
			this.Controls.Add(this._treeView);
			this.Controls.Add(this._toolStrip);
			this.MinimumSize = new System.Drawing.Size(150, 100);
			this.Name = "AggregateViewControl";
			this.Size = new System.Drawing.Size(150, 100);
			// Layout resumes on the strip before the control, so the strip's size is known when
			// the control lays out its docked children.
			this._toolStrip.ResumeLayout(false);
			this._toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		/// <summary>
		/// Never assigned in the code shown, hence the null check in Dispose.
		/// </summary>
		System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStrip _toolStrip;
		private System.Windows.Forms.ToolStripButton newSiteButton;
		private System.Windows.Forms.ToolStripButton newBuildingButton;
		private System.Windows.Forms.ToolStripButton newStoreyButton;
		private System.Windows.Forms.ToolStripButton newSpaceButton;
		private System.Windows.Forms.ToolStripButton deleteLevelButton;
		/// <summary>
		/// Custom tree view type from this namespace, not the Windows Forms one.
		/// </summary>
		TreeView _treeView;
	}
}
