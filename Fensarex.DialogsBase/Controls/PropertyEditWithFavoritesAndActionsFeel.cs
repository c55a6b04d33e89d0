/*
 * A SmartPropertyGrid feel that creates a single in-place editor the first time it is shown,
 * reuses it after that, and masks it with the grid's password character when asked to. The
 * editor's PerformAction events are raised again from the feel, so subscribers attach to the feel
 * rather than to the editor. PropInPlaceActionBox is an in-place textbox that resets its text to
 * the property's display string after each change. While painting, it hides its inner TextBox when
 * the property has an image list and, when multiline, fills the pending update area with
 * BackColor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using VisualHint.SmartPropertyGrid;
using System.Runtime.CompilerServices;
using Fensarex.DialogsBase.PropertiesDialog;

namespace Fensarex.DialogsBase.Controls
{
	public class PropertyEditWithFavoritesAndActionsFeel : VisualHint.SmartPropertyGrid.PropertyFeel
	{
		private bool _password = false;

		public event EventHandler<PerformActionEventArgs> PerformAction;

		public bool IsSubscribed
		{
			get
			{
				// True once any handler is attached to PerformAction.
				return PerformAction != null;
			}
		}

		public PropertyEditWithFavoritesAndActionsFeel(Fensarex.DialogsBase.Controls.PropertyGrid grid, bool password) : base(grid)
		{
			this._password = password;
		}
		
		public override Control ShowControl(Rectangle valueRect, PropertyEnumerator propEnum)
		{
			PropInPlaceTextBoxWithFavoritesAndButtons pbox;
			// The editor is created once per feel, so the PerformAction handler below is attached
			// only once and never stacks up.
			if ((mInPlaceCtrl == null))
			{
				pbox = new PropInPlaceTextBoxWithFavoritesAndButtons(this._password);
				pbox.Visible = false;
				if (this._password)
				{
					// The mask character comes from the grid's draw manager, so it matches what
					// the grid itself draws.
					pbox.PasswordChar = propEnum.Property.ParentGrid.DrawManager.PasswordChar;
				}
				
				pbox.Parent = mParentWnd;
				mInPlaceCtrl = pbox;
				(mInPlaceCtrl as PropInPlaceTextBoxWithFavoritesAndButtons).PerformAction += PropertyEditWithFavoritesAndActionsFeel_PerformAction;
			}
			else
			{
				pbox = ((PropInPlaceTextBoxWithFavoritesAndButtons)(mInPlaceCtrl));
			}
			
			// The order matters: the editor is bound to the current property and its font before
			// MoveControl positions it and the base shows it.
			NotifyInPlaceControlCreated(propEnum);
			pbox.OwnerPropertyEnumerator = propEnum;
			pbox.Font = propEnum.Property.Value.Font;
			MoveControl(valueRect, propEnum);
			return base.ShowControl(valueRect, propEnum);
		}

		void PropertyEditWithFavoritesAndActionsFeel_PerformAction(object sender, PerformActionEventArgs e)
		{
			// Relays the event with the feel as sender, so handlers never see the inner editor.
			if (PerformAction != null)
				PerformAction(this, e);
		}
	}

	internal class PropInPlaceActionBox : PropInPlaceTextbox
	{
		public PropInPlaceActionBox(bool isPassword) : base(isPassword)
		{
		}

		protected override void OnTextChanged(EventArgs e)
		{
			// Runs the base handling first; the text is then put back to the property's display
			// string.
			base.OnTextChanged(e);

			// This is to keep the displayed text being the same as the more permanent display text (which is used in conjunction with favorites)
			this.Text = OwnerPropertyEnumerator.Property.Value.DisplayString;
		}

		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
		protected override void WndProc(ref Message m)
		{
			// Only WM_PAINT gets the extra work; every message still reaches base.WndProc at the
			// end.
			if ((m.Msg == (int)WindowsMessages.WM_PAINT))
			{
				if ((this.OwnerPropertyEnumerator.Property.Value.ImageList != null))
				{
					// The inner TextBox is hidden only for the duration of this paint and is made
					// visible again below.
					TextBox.Visible = false;
				}
				
				if (this.Multiline)
				{
					using (Graphics g = CreateGraphics())
					{
						Win32Calls.RECT r = new Win32Calls.RECT();
                        
						// With erase set to false, this reads the region waiting to be repainted
						// without sending an erase, before base.WndProc handles it.
						Win32Calls.GetUpdateRect(this.Handle, out r, false);
						using (SolidBrush backBrush = new SolidBrush(this.BackColor))
						{
							// Multiline boxes get the update area filled with BackColor before the
							// base paints.
							g.FillRectangle(backBrush, Rectangle.FromLTRB(r.Left, r.Top, r.Right, r.Bottom));
						}
					}
				}
				
				if ((this.OwnerPropertyEnumerator.Property.Value.ImageList != null))
				{
					TextBox.Visible = true;
				}
			}
			
			base.WndProc(ref m);
			
		}
	}
}
