/*
 * Hosts a Fensarex.Editor.View that draws straight into this control's window. Setting View frees
 * the previous view and starts the new one with a window device context and the client size. Every
 * window message is forwarded to the view after normal handling. Through IViewControl the view can
 * fetch and release device contexts and ask for a repaint.
 */
using System;
using System.Windows.Forms;
using Fensarex.Editor;
using System.Runtime.InteropServices;
using System.Drawing;

namespace Fensarex.DialogsBase.Controls
{
	public class EditorViewControl : UserControl, IDisposable, IViewControl
	{
		Fensarex.Editor.View _view;
		[DllImport("user32.dll")]
		static extern IntPtr GetDC(IntPtr hWnd);
		[DllImport("user32.dll")]
		static extern int ReleaseDC(IntPtr hWnd, IntPtr hdc);
		public EditorViewControl()
		{
			SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
			// With Opaque, UserPaint and AllPaintingInWmPaint the background isn't erased before
			// painting, and with double buffering off the view's drawing goes straight to the
			// window rather than to a buffer.
			SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, false);
			SetStyle(System.Windows.Forms.ControlStyles.Opaque, true);
			SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
			SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
			SetStyle(System.Windows.Forms.ControlStyles.Selectable, true);
		}
		public Fensarex.Editor.View View
		{
			get
			{
				return _view;
			}
			set
			{
				FreeView();
				_view = value;
				if (_view == null)
					return;
				// Handle creates the window if needed; the DC is released as soon as OnCreate
				// returns, so it is valid only during that call.
				IntPtr hdc = GetDC(this.Handle);
				Rectangle r = ClientRectangle;
				_view.OnCreate((long)hdc, this, r.Width, r.Height);
				ReleaseDC(this.Handle, hdc);
			}
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			// Only draws a placeholder when no view is set; otherwise drawing is left to the view
			// through the forwarded WM_PAINT.
			if (_view == null)
			{
				System.Drawing.Graphics g = e.Graphics;
				g.FillRectangle(System.Drawing.Brushes.DarkBlue, e.ClipRectangle);
				using (Font f = new Font(FontFamily.GenericMonospace, 50))
				{
					g.DrawString("OpenGL", f, System.Drawing.Brushes.DarkOrange, 30, 30);
				}
			}
		}
		protected override void WndProc(ref Message m)
		{
			const int WM_SETFOCUS = 7;
			const int WM_KILLFOCUS = 8;
			const int WM_GETTEXT = 0xD;
			const int WM_GETTEXTLENGTH = 0xE;
			const int WM_PAINT = 0xf;
			const int WM_SETCURSOR = 0x20;
			const int WM_NCHITTEST = 0x84;
			const int WM_SYSKEYDOWN = 0x104;
			const int WM_MOUSEMOVE = 0x200;
			const int WM_IME_SETCONTEXT = 0x281;
			const int WM_IME_NOTIFY = 0x282;
			const int WM_MOUSELEAVE = 0x2A3;

			// WM_SYSKEYDOWN skips the base handling but is still passed to the view below.
			if (m.Msg != WM_SYSKEYDOWN)
				base.WndProc(ref m);
			if (_view == null)
				return;
			if (m.Msg != WM_SETFOCUS && m.Msg != WM_KILLFOCUS && m.Msg != WM_GETTEXT && m.Msg != WM_GETTEXTLENGTH && m.Msg != WM_PAINT && m.Msg != WM_SETCURSOR && m.Msg != WM_NCHITTEST && m.Msg != WM_MOUSEMOVE && m.Msg != WM_IME_SETCONTEXT && m.Msg != WM_IME_NOTIFY && m.Msg != WM_MOUSELEAVE && m.Msg != 0xC1C6)
			{
				System.Console.Write("");
			}
			IntPtr res = _view.OnWinMsg(m.HWnd, (uint)m.Msg, m.WParam, m.LParam);
			// Only a positive result from the view replaces the result set by base handling.
			if ((int)res > 0)
				m.Result = res;
		}
		#region IDisposable Members
		public void Dispose()
		{
			base.Dispose();
			if (_view == null)
				return;
			FreeView();
			_view = null;
		}
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			// The view is freed only on explicit disposal, not from the finalizer path.
			if (!disposing || _view == null)
				return;
			FreeView();
			_view = null;
		}
		#endregion
		#region some view methods
		public void ZoomAll()
		{
			// Requires View to be set.
			_view.ZoomAll();
		}
		#endregion
		#region IViewControl
		void IViewControl.Invalidate()
		{
			Invalidate();
		}
		IntPtr IViewControl.GetHdc()
		{
			// Each DC handed out here has to be returned through IViewControl.ReleaseDC.
			return GetDC(this.Handle);
		}
		void IViewControl.ReleaseDC(IntPtr hdc)
		{
			ReleaseDC(this.Handle, hdc);
		}
		#endregion
		/// <summary>
		/// Calls OnDestroy before Dispose and leaves the field as it is; callers overwrite or clear
		/// it.
		/// </summary>
		void FreeView()
		{
			if (_view != null)
			{
				_view.OnDestroy();
				_view.Dispose();
			}
		}
	}
}
