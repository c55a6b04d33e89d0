/*
 * Wraps a handle to a native object in dkse-x64.dll whose single value, Id, is read and written
 * through the library on every access. The handle is created by the parameterless constructor,
 * adopted by the IntPtr constructor and released by the finalizer. MakeClone produces a new owning
 * wrapper, while CreateNonOwnedSharedPtr gives out an untracked handle copy. Two instances are
 * equal exactly when their Id values match.
 */
using Fensarex.StrakonInterfaces.Core;
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;


namespace Fensarex.StrakonInterfaces.DrawingData
{
    [Serializable]
    public partial class SegmentID : Fensarex.StrakonInterfaces.Core.Object, IEquatable<SegmentID>, IHasSharedPtr, ICloneable
    {       
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_makeSegmentID")]
         private static extern IntPtr DrawingData_makeSegmentID();
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_makeCopySegmentID")]
        private static extern IntPtr DrawingData_makeCopySegmentID(IntPtr ptr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_makeCloneSegmentID")]
        private static extern IntPtr DrawingData_makeCloneSegmentID(IntPtr ptr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_makeEmptySharedPtrSegmentID")]
        private static extern IntPtr DrawingData_makeEmptySharedPtrSegmentID();
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_isEmptySharedPtrSegmentID")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool DrawingData_isEmptySharedPtrSegmentID(IntPtr ptr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_destroySegmentID")]
        private static extern void DrawingData_destroySegmentID(IntPtr ptr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getIdSegmentID")]
        private static extern int DrawingData_getIdSegmentID(IntPtr ptr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setIdSegmentID")]
        private static extern void DrawingData_setIdSegmentID(IntPtr ptr, int Id);
         
        /// <summary>
        /// A null other throws NullReferenceException when its Id is read.
        /// </summary>
        public bool Equals( SegmentID other )
        {
            if( !Id.Equals( other.Id ) ) return false;
            return true;
        }

        public SegmentID   MakeClone()
        {
            // An instance without a handle clones to null, and Clone passes that null on.
            if( _sharedPtr == IntPtr.Zero )
                return null;
            return new SegmentID( DrawingData_makeCloneSegmentID( _sharedPtr ) );
        }
        /// <summary>
        /// !! please use the function MakeClone instead of this auto-generated function !!
        /// </summary>
        /// <returns>per definition, this function always throws. Use MakeClone!</returns>
        private object MemberwiseClone() 
        {
            // Hides object.MemberwiseClone inside the class, since a field copy would share
            // _sharedPtr between two finalizers.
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
            return DrawingData_makeEmptySharedPtrSegmentID();
        }
        public SegmentID()
        {
            // Creating the native object first lets DefaultObject and then DefaultSegmentID, each
            // run only if found as a public method on the runtime type, set properties through the
            // handle. The later initializer wins where both set the same value.
            _sharedPtr = DrawingData_makeSegmentID();
            System.Reflection.MethodInfo  defaultInitializerMethod = this.GetType().GetMethod( "DefaultObject" );
            if( defaultInitializerMethod != null )
                defaultInitializerMethod.Invoke( this, null );
            defaultInitializerMethod = this.GetType().GetMethod( "DefaultSegmentID" );
            if( defaultInitializerMethod != null )
                defaultInitializerMethod.Invoke( this, null );
        }        
        
        public SegmentID( IntPtr psharedptr )
        {
            // The handle is adopted without copying and destroyed when this instance is finalized.
            _sharedPtr = psharedptr;
        }        
        public IntPtr CreateNonOwnedSharedPtr()
        {
            // The copy is not tracked here, so its receiver must release it, for example through
            // DestroySharedPtr.
            if( _sharedPtr != IntPtr.Zero )
                return DrawingData_makeCopySegmentID( _sharedPtr );
            return IntPtr.Zero;
        }


        public static bool IsEmptySharedPtr( IntPtr psharedptr )
        {
           // Zero counts as empty without a native call.
           if( psharedptr == IntPtr.Zero )
               return true;
           return DrawingData_isEmptySharedPtrSegmentID(psharedptr);
        }


        public static  void DestroySharedPtr( IntPtr psharedptr )
        {
            if( psharedptr != IntPtr.Zero )
                DrawingData_destroySegmentID( psharedptr );
        }        
        
        ~SegmentID()
        {
            lock( this )
            {
                // The handle is zeroed after destroying, so the check stops a second release.
                if( _sharedPtr != IntPtr.Zero )
                {
                    DrawingData_destroySegmentID( _sharedPtr );
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

public int Id
{
get 
{
 // _sharedPtr is passed without a zero check, so Id is only usable while the instance holds a
 // handle.
 return DrawingData_getIdSegmentID(_sharedPtr); 
}
set
{
DrawingData_setIdSegmentID(_sharedPtr, value);
}
}

  }
}
