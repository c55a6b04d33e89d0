/*
 * Gives drawing access to a window's device context outside a paint event. The window handle is
 * read once in the constructor. The Graphics property builds a device context and a Graphics over
 * it on first use. DisposeGraphicsAndHdc or Dispose releases both, and the next Graphics access
 * builds a fresh pair.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

namespace Fensarex.DialogsBase
{
    public class FhsGraphics : IDisposable
    {
        #region Enums

        [Flags()]
        private enum DeviceContextValues : uint
        {
            Window = 0x00000001,
            Cache = 0x00000002,
            NoResetAttrs = 0x00000004,
            ClipChildren = 0x00000008,
            ClipSiblings = 0x00000010,
            ParentClip = 0x00000020,
            ExcludeRgn = 0x00000040,
            IntersectRgn = 0x00000080,
            ExcludeUpdate = 0x00000100,
            IntersectUpdate = 0x00000200,
            LockWindowUpdate = 0x00000400,
            Validate = 0x00200000,
        }

        #endregion

        #region DLL Imports

        [DllImport("user32")]
        extern static IntPtr GetDC(IntPtr hwnd);

        [DllImport("user32")]
        extern static IntPtr GetDCEx(IntPtr hWnd, IntPtr hrgnClip,
           DeviceContextValues flags);

        [DllImport("user32")]
        extern static IntPtr ReleaseDC(IntPtr hwnd, IntPtr hdc);

        #endregion

        #region Variables

        IntPtr _hdc;
        IntPtr _hWnd;
        Graphics _graphics;

        #endregion

        #region Constructors

        public FhsGraphics(IWin32Window wnd)
        {
            _hWnd = wnd.Handle;
        }

        #endregion

        #region Methods

        public void CreateGraphics()
        {
            // Any earlier Graphics and context are released first, so calling this again does not
            // keep two contexts open.
            DisposeGraphicsAndHdc();

            // A cached context from GetDCEx is tried first, and plain GetDC is the fallback when
            // that call returns zero.
            _hdc = GetDCEx(_hWnd, IntPtr.Zero, DeviceContextValues.Cache);
            if (_hdc == IntPtr.Zero)
                _hdc = GetDC(_hWnd);

            _graphics = Graphics.FromHdc(_hdc);
        }

        public void DisposeGraphicsAndHdc()
        {
            // The Graphics is disposed before ReleaseDC because it draws through that context.
            // Both fields are reset, so repeated calls release nothing twice.
            if (_graphics != null)
            {
                _graphics.Dispose();
                _graphics = null;
            }

            if (_hdc != IntPtr.Zero)
            {
                ReleaseDC(_hWnd, _hdc);
                _hdc = IntPtr.Zero;
            }
        }

        #endregion

        #region Properties

        public Graphics Graphics
        {
            get
            {
                if (_graphics == null) CreateGraphics();
                return _graphics;
            }
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            DisposeGraphicsAndHdc();
        }

        #endregion
    }
}
