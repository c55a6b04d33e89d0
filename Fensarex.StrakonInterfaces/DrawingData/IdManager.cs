/*
 * Wraps a handle to a native object in dkse-x64.dll and exposes its one integer value, NextId,
 * through a property that reads and writes straight through to the library. The handle sits in
 * _sharedPtr. The parameterless constructor asks the library for a new object, the IntPtr
 * constructor adopts a handle from the caller, and the finalizer releases whichever handle the
 * instance holds. MakeClone wraps a native clone in a new owning instance. CreateNonOwnedSharedPtr
 * hands out a bare copied handle that this instance never releases.
 */
using Fensarex.StrakonInterfaces.Core;
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;


namespace Fensarex.StrakonInterfaces.DrawingData
{
    [Serializable]
    public partial class IdManager : Fensarex.StrakonInterfaces.Core.Object, IEquatable<IdManager>, IHasSharedPtr, ICloneable
    {       
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_makeIdManager")]
         private static extern IntPtr DrawingData_makeIdManager();
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_makeCopyIdManager")]
        private static extern IntPtr DrawingData_makeCopyIdManager(IntPtr ptr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_makeCloneIdManager")]
        private static extern IntPtr DrawingData_makeCloneIdManager(IntPtr ptr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_makeEmptySharedPtrIdManager")]
        private static extern IntPtr DrawingData_makeEmptySharedPtrIdManager();
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_isEmptySharedPtrIdManager")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool DrawingData_isEmptySharedPtrIdManager(IntPtr ptr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_destroyIdManager")]
        private static extern void DrawingData_destroyIdManager(IntPtr ptr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getNextIdIdManager")]
        private static extern int DrawingData_getNextIdIdManager(IntPtr ptr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setNextIdIdManager")]
        private static extern void DrawingData_setNextIdIdManager(IntPtr ptr, int NextId);
         
        /// <summary>
        /// Equality depends on NextId alone, not on the handles. A null other throws
        /// NullReferenceException when other.NextId is read.
        /// </summary>
        public bool Equals( IdManager other )
        {
            if( !NextId.Equals( other.NextId ) ) return false;
            return true;
        }

        public IdManager   MakeClone()
        {
            if( _sharedPtr == IntPtr.Zero )
                return null;
            return new IdManager( DrawingData_makeCloneIdManager( _sharedPtr ) );
        }
        /// <summary>
        /// !! please use the function MakeClone instead of this auto-generated function !!
        /// </summary>
        /// <returns>per definition, this function always throws. Use MakeClone!</returns>
        private object MemberwiseClone() 
        {
            // This private method has the same signature as object.MemberwiseClone, so it hides
            // that method for calls inside the class. A field copy would put one _sharedPtr under
            // two finalizers.
            throw new Exception( "Can not memberwise clone! Use MakeClone instead." );
        }

        /// <summary>
        /// Implements ICloneable.Clone 
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            return MakeClone();
        }
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DrawingData_makeEmptySharedPtrIdManager();
        }
        public IdManager()
        {
            _sharedPtr = DrawingData_makeIdManager();
            // GetMethod finds public methods by name on the runtime type, so an initializer
            // declared in another part of this partial class or in a subclass runs here. A missing
            // name is skipped, and an overloaded name makes GetMethod throw
            // AmbiguousMatchException.
            System.Reflection.MethodInfo  defaultInitializerMethod = this.GetType().GetMethod( "DefaultObject" );
            if( defaultInitializerMethod != null )
                defaultInitializerMethod.Invoke( this, null );
            defaultInitializerMethod = this.GetType().GetMethod( "DefaultIdManager" );
            if( defaultInitializerMethod != null )
                defaultInitializerMethod.Invoke( this, null );
        }        
        
        public IdManager( IntPtr psharedptr )
        {
            // The handle is adopted, not copied: this instance's finalizer destroys it, so the
            // caller must not release it too.
            _sharedPtr = psharedptr;
        }        
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if( _sharedPtr != IntPtr.Zero )
                return DrawingData_makeCopyIdManager( _sharedPtr );
            return IntPtr.Zero;
        }


        public static bool IsEmptySharedPtr( IntPtr psharedptr )
        {
           if( psharedptr == IntPtr.Zero )
               return true;
           return DrawingData_isEmptySharedPtrIdManager(psharedptr);
        }


        public static  void DestroySharedPtr( IntPtr psharedptr )
        {
            if( psharedptr != IntPtr.Zero )
                DrawingData_destroyIdManager( psharedptr );
        }        
        
        ~IdManager()
        {
            // The handle is destroyed at most once. It is zeroed right after the destroy call, and
            // the zero check skips instances that never held a handle.
            lock( this )
            {
                if( _sharedPtr != IntPtr.Zero )
                {
                    DrawingData_destroyIdManager( _sharedPtr );
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

public int NextId
{
get 
{
 return DrawingData_getNextIdIdManager(_sharedPtr); 
}
set
{
DrawingData_setNextIdIdManager(_sharedPtr, value);
}
}

  }
}
