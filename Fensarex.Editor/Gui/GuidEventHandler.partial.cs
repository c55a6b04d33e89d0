/*
 * Callback taking a GUID string and a checked flag marshalled as one byte.
 */
using System;

using System.Runtime.InteropServices;



namespace Fensarex.Editor.Gui {
    public delegate void GuidEventHandler(String guid, [MarshalAs(UnmanagedType.U1)] bool @checked);
}
