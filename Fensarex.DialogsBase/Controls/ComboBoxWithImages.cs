/*
 * Owner-drawn combo box that paints each PictureItem as its ImageList image followed by its text,
 * or as text alone when ImageIndex is -1. Fixed owner draw makes OnDrawItem paint every entry.
 * OnSelectedIndexChanged also paints the newly selected item straight onto the control.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Fensarex.DialogsBase.Controls
{
	public class ComboBoxWithImages : ComboBox
	{
		#region ImageList
		private ImageList imageList;
		public ImageList ImageList
		{
			get { return imageList; }
			set { imageList = value; }
		}
		#endregion

		public ComboBoxWithImages()
			: base()
		{
			//Set the owner draw mode to fixed.
			DrawMode = DrawMode.OwnerDrawFixed;
		}

		#region Draw different item
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			int i = SelectedIndex;
			Rectangle rect = this.Bounds;
			// ImageSize is read before the index check, here and in OnDrawItem, so ImageList must
			// be set before items are drawn or selected.
			Size size = imageList.ImageSize;

			if (i != -1)
			{
				ComboBoxWithImages.PictureItem item = (ComboBoxWithImages.PictureItem)Items[i];
				if (item.ImageIndex != -1)
				{
					Graphics g = this.CreateGraphics();
					imageList.Draw(g, rect.Left, rect.Top, item.ImageIndex);
					// The text starts right after the image width, so it never overlaps the image.
					g.DrawString(item.Text, Font, new SolidBrush(ForeColor), rect.Left + size.Width, rect.Top);
				}
			}
			base.OnSelectedIndexChanged(e);
		}

		protected override void OnDrawItem(DrawItemEventArgs ea)
		{
			ea.DrawBackground();
			ea.DrawFocusRectangle();

			ComboBoxWithImages.PictureItem item;
			Size size = imageList.ImageSize;
			Rectangle rect = ea.Bounds;
			try
			{
				// An entry that is not a PictureItem fails this cast and is drawn from its
				// ToString. Index -1, the edit area with nothing selected, makes Items[-1] throw,
				// and the control's Text is drawn instead.
				item = ((ComboBoxWithImages.PictureItem)Items[ea.Index]);
				if (item.ImageIndex != -1)
				{
					imageList.Draw(ea.Graphics, rect.Left, rect.Top, item.ImageIndex);
					ea.Graphics.DrawString(item.Text, ea.Font, new SolidBrush(ea.ForeColor), rect.Left + size.Width, rect.Top);
				}
				else
				{
					ea.Graphics.DrawString(item.Text, ea.Font, new SolidBrush(ea.ForeColor), rect.Left, rect.Top);
				}
			}
			catch
			{
				if (ea.Index != -1)
				{
					ea.Graphics.DrawString(Items[ea.Index].ToString(), ea.Font, new SolidBrush(ea.ForeColor), rect.Left, rect.Top);
				}
				else
				{
					ea.Graphics.DrawString(Text, ea.Font, new SolidBrush(ea.ForeColor), rect.Left, rect.Top);
				}
			}

			base.OnDrawItem(ea);
		}
		#endregion

		#region PictureItem
		public class PictureItem
		{
			private string _text;
			public string Text
			{
				get { return _text; }
				set { _text = value; }
			}

			private int _imageIndex;
			public int ImageIndex
			{
				get { return _imageIndex; }
				set { _imageIndex = value; }
			}

			/// <summary>
			/// A default item has empty text and ImageIndex -1, which the drawing code treats as
			/// having no image.
			/// </summary>
			public PictureItem()
				: this("")
			{ }
			public PictureItem(string text)
				: this(text, -1)
			{ }
			public PictureItem(string text, int imageIndex)
			{
				_text = text;
				_imageIndex = imageIndex;
			}

			/// <summary>
			/// ToString gives the text, so the combo's own display and the fallback drawing show
			/// the same caption.
			/// </summary>
			public override string ToString()
			{
				return _text;
			}
		}
		#endregion
	}
}
