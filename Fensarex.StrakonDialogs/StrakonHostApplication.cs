/*
 * Wraps native window handles from the host services as IWin32Window objects: the main window
 * every time, the active dialog only if one exists.
 */
using System;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs
{
  class StrakonHostApplication : HostApplication
  {
    public override IWin32Window GetHwnd()
    {
        return new StrakonHwndWrapper(Strakon.GetHwnd());
    }

    public override IWin32Window GetActiveDialogHwnd()
    {
      IntPtr hwnd = Strakon2.GetActiveDialog();
      // A zero handle yields null instead of a wrapper.
      if (hwnd == IntPtr.Zero)
        return null;
      return new StrakonHwndWrapper(hwnd);
    }

    }
}
