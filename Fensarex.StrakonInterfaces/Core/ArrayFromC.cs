/*
 * Carries a sized buffer across the native boundary, packed without padding as size, data pointer
 * and callback pointer. The callback allocates with AllocHGlobal, which matches the FreeHGlobal in
 * Dispose.
 */
using System;
using System.Runtime.InteropServices;


namespace Fensarex.StrakonInterfaces.Core {

[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct ArrayFromC
{
    public UInt64 size ;
    public IntPtr data ;
    public IntPtr callback ;
    public delegate IntPtr Callback(UInt64 numBytes);
    /// <summary>
    /// Kept in a static field so the delegate stays reachable and the function pointer taken from
    /// it in the constructor stays valid.
    /// </summary>
    private static Callback callback_  = new Callback( allocMem );
    public static IntPtr allocMem(UInt64 numBytes) { 
        return Marshal.AllocHGlobal( (int)numBytes ); 
    }
    public ArrayFromC(int a) 
    {
        size = 0;
        data = IntPtr.Zero;
        callback = Marshal.GetFunctionPointerForDelegate(callback_) ;
    }
    public ArrayFromC(uint a) : this((int)a) {}

    public void Dispose()
    {
        // Resetting size and data makes a second Dispose on the same variable do nothing.
        if( this.data != IntPtr.Zero) {
            Marshal.FreeHGlobal( this.data ) ;
            this.size = 0;
            this.data = IntPtr.Zero;
        }
    }

    public bool IsInitialized()
    {
        return ( this.data != IntPtr.Zero) ;
    }
}
} //namespace Fensarex.StrakonInterfaces.Core
