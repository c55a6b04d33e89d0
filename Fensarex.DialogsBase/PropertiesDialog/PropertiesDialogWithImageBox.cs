/*
 * A properties dialog that pairs the grid with a help-image box and its own comments box, which
 * replaces the grid's built-in comments area. On Load the grid's comments are hidden and the box
 * takes on the grid's font and margin. Each selection change in the grid copies a label and help
 * text into the box and repaints it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonUtil;


namespace Fensarex.DialogsBase.PropertiesDialog
{
	public partial class PropertiesDialogWithImageBox : PropertiesDialog
	{
		private System.Windows.Forms.Panel _mainPanel;
		private System.Windows.Forms.PictureBox _propertyImage;
		protected PropertiesGrid _propertiesGrid;
		private PropertiesCommentsBox _commentsBox;

		internal PropertiesDialogWithImageBox()
		{
			InitializeComponent();
			
			this._propertiesGrid.HelpImage = this._propertyImage;
			this._propertiesGrid.SelectedObjectChanged+=new PropertiesGrid.SelectedObjectChangedEventHandler(this.HandleSelectedObjectChanged);
		}

		protected override PropertiesGrid GetPropertiesGrid()
		{
			return _propertiesGrid;
		}

		protected override Control GetMainPanel()
		{
			return _mainPanel;
		}

		protected override Size GetMinimumSize()
		{
			// There is room for two image widths plus the gap. For example, a 150-pixel image and
			// a 10-pixel gap give a width of 310.
			int minWidth = 2 * _propertyImage.Width + StyleGuide.DefaultGap.Horizontal;
			int minHeight = 80 + _propertyImage.Height;
			return new Size(minWidth, minHeight);
		}
		
		private void HandleSelectedObjectChanged(object sender, SelectedObjectChangedEventArgs e)
		{
			// Fields supply their formatted label without indentation and their display help text.
			// Other grid objects fall back to their raw Label and HelpText.
			PropertiesField field = e.PropObject as PropertiesField;
			if(field != null)
			{
				_commentsBox.Label = field.GetLabelToDisplay(false);
				_commentsBox.Comment = field.GetHelpTextToDisplay();
			}
			else
			{
				_commentsBox.Label = e.PropObject.Label;
				_commentsBox.Comment = e.PropObject.HelpText;
			}
			// Needed because setting Label and Comment does not repaint the box by itself.
			_commentsBox.Invalidate();
		}

		private void HandleLoad(object sender, EventArgs e)
		{
			// Done on Load rather than in the constructor, so the box copies the grid's font and
			// text margin as they stand when the form loads.
			_propertiesGrid.CommentsVisibility = false;
			_commentsBox.BackColor = SystemColors.Control;
			_commentsBox.Font = _propertiesGrid.Font;
			_commentsBox.TextMargin = _propertiesGrid.GlobalTextMargin;
		}
	}
}
