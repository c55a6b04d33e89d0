/*
 * Unsafe callback taking a HashNode pointer and a checked flag marshalled as one byte.
 */
using System.Runtime.InteropServices;

using stdP=std.Cli;

using std;



namespace Fensarex.Editor.Gui {
    public unsafe delegate void UnmanagedGuidEventHandler(HashNode* guid, [MarshalAs(UnmanagedType.U1)] bool @checked);
}
