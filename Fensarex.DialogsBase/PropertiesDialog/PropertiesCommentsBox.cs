/*
 * A user control that paints a bordered box with a bold label above a wrapped comment. Label,
 * Comment and TextMargin only store values and trigger no repaint, so callers must invalidate the
 * control after changing them. OnPaint first fills the background and border. It then shrinks the
 * client rectangle by TextMargin plus one pixel on each side and draws both texts inside it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Fensarex.DialogsBase.Controls;


namespace Fensarex.DialogsBase.PropertiesDialog
{
	/// <summary>
	/// Summary description for PropertiesCommentsBox.
	/// </summary>
	public class PropertiesCommentsBox : Fensarex.DialogsBase.Controls.UserControl
	{
		#region Members

		private string _comment;
		private string _label;
		private int _textMargin;

		#endregion Member


		/// <summary>
		///    Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public PropertiesCommentsBox()
		{
			// ResizeRedraw repaints the whole control on resize, so the border and the text
			// wrapping follow the new size.
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		#region Properties

		public string Label
		{
			get
			{
				return _label;
			}
			set
			{
				_label = value;
			}
		}

		public string Comment
		{
			get
			{
				return _comment;
			}
			set
			{
				_comment = value;
			}
		}

		public int TextMargin
		{
			get
			{
				return _textMargin;
			}
			set
			{
				_textMargin = value;
			}
		}

		#endregion Properties

		#region Methods

		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle rect = this.ClientRectangle;
			DrawBackground(e.Graphics, rect);

			// Example: a 200x70 box with TextMargin 2 is inflated by -3 to a 194x64 text area at
			// (3,3). The extra pixel keeps the text off the border line.
			rect.Inflate(-this.TextMargin - 1, -this.TextMargin - 1);
			DrawText(e.Graphics, rect);
		}

		private void DrawBackground(Graphics graphics, Rectangle rect)
		{
			Brush brush = new SolidBrush(this.BackColor);
			graphics.FillRectangle(brush, rect);

			// DrawRectangle outlines one pixel more than its width and height, so shrinking by one
			// keeps the right and bottom edges inside the client area.
			rect.Width--;
			rect.Height--;
			graphics.DrawRectangle(SystemPens.FromSystemColor(SystemColors.GrayText), rect);
			brush.Dispose();
		}

		private void DrawText(Graphics graphics, Rectangle rect)
		{
			Brush brush = new SolidBrush(this.ForeColor);
			Font boldFont = new Font(this.Font, FontStyle.Bold);
			StringFormat format = new StringFormat();

			graphics.DrawString(this.Label?.TrimStart(' '), boldFont, brush, rect, format);
			SizeF size = graphics.MeasureString(this.Label, boldFont);
			// The comment starts 3 pixels below the measured label height. For example, a 15-pixel
			// label moves the comment's top down by 18 and shrinks its height by 18.
			rect.Y += (int)size.Height + 3;
			rect.Height -= (int)size.Height + 3;

			graphics.DrawString(this.Comment, this.Font, brush, rect, format);
			brush.Dispose();
			boldFont.Dispose();
		}

		#endregion Methods


		/// <summary>
		///    Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		///    Required method for Designer support - do not modify
		///    the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}

		#endregion
	}
}
