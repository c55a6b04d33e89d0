// Stand-in for the host's native StreamablePtr: an opaque pointer the native side hands over and
// takes back by value. The data classes only pass it through.
using System;
using System.Runtime.InteropServices;

namespace Fensarex.Util
{
    [StructLayout(LayoutKind.Sequential)]
    public struct StreamablePtr
    {
        public IntPtr Ptr;
    }
}
