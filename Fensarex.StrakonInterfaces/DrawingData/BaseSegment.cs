/*
 * Wraps a native segment object held through the opaque handle _sharedPtr and exposes its
 * Description string via P/Invoke. The default constructor creates a native object and runs
 * optional DefaultObject and DefaultBaseSegment hooks. The pointer constructor adopts a given
 * handle, and the finalizer destroys whatever handle remains.
 */
using System;
using System.Runtime.InteropServices;
using System.Linq.Expressions;
using System.Reflection;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.Geometry2D;
using Fensarex.StrakonInterfaces.DrawingData;

namespace Fensarex.StrakonInterfaces.DrawingData {
[Serializable]
public class
 BaseSegment : Fensarex.StrakonInterfaces.Core.Object, IEquatable<BaseSegment>, IHasSharedPtr, ICloneable
{
#region dll_includes


    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern IntPtr DrawingData_makeBaseSegment();

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern IntPtr DrawingData_makeCopyBaseSegment(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern IntPtr DrawingData_makeCloneBaseSegment(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern IntPtr DrawingData_makeEmptySharedPtrBaseSegment();

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern bool DrawingData_isEmptySharedPtrBaseSegment(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DrawingData_destroyBaseSegment(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DrawingData_getDescriptionBaseSegment(ref ArrayFromC retVal, System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DrawingData_setDescriptionBaseSegment(System.IntPtr ptr, ArrayFromC Description);
#endregion
    #region member_functions
    /// <summary>
    /// Only Description is compared, with each side read through a native call, so wrappers around
    /// different handles with equal descriptions are equal.
    /// </summary>
    public bool Equals(BaseSegment other) {
      if (!Description.Equals(other.Description)) return false;
      return true;
    }




    /// <summary>
    /// Returns null once the handle has been released; otherwise the new wrapper owns a native
    /// clone and its finalizer will destroy it.
    /// </summary>
    public BaseSegment MakeClone()
    {
      if(_sharedPtr == System.IntPtr.Zero)return null;
      return new BaseSegment(DrawingData_makeCloneBaseSegment(_sharedPtr));
    }

    /// <summary>
    /// A field-by-field copy would give two wrappers one handle and both finalizers would destroy
    /// it, so this private method throws instead.
    /// </summary>
    private object MemberwiseClone() {
      throw new Exception("Can not memberwise clone! Use MakeClone instead.");
    }

    public object Clone() {
        return this.MakeClone();
     }

    public static System.IntPtr CreateNonOwnedEmptySharedPtr()
    {
		return DrawingData_makeEmptySharedPtrBaseSegment();
    }
    #endregion
    #region initialisation
    /// <summary>
    /// GetMethod by name finds only public methods. The hooks run after the native object exists,
    /// so they can set its properties.
    /// </summary>
    public BaseSegment() {
		_sharedPtr = DrawingData_makeBaseSegment();

		MethodInfo mi = this.GetType().GetMethod( "DefaultObject" );
		if( mi != null ) mi.Invoke( this, null );
		mi = this.GetType().GetMethod( "DefaultBaseSegment" );
		if( mi != null ) mi.Invoke( this, null );
    }


    /// <summary>
    /// Initializes BaseSegment with a provided shared pointer of type BaseSegment_SharedObj
    /// </summary>
    public BaseSegment(System.IntPtr psharedptr) {
		// The handle is adopted as is and destroyed by the finalizer, so it must not also be
		// released elsewhere.
		_sharedPtr = psharedptr;
    }
    /// <summary>
    /// Creates a shallow copy of the shared pointer.
    /// </summary>
    /// <returns>Ptr to the new copy, or null if the data was empty</returns>
    public System.IntPtr CreateNonOwnedSharedPtr() {
	    // The copy is not stored here, so this finalizer never destroys it; the receiver must
	    // release it with DestroySharedPtr or adopt it in a wrapper.
	    if( _sharedPtr != System.IntPtr.Zero){
		    return DrawingData_makeCopyBaseSegment(_sharedPtr);
        }
	    return System.IntPtr.Zero;
    }

    public static bool IsEmptySharedPtr(System.IntPtr psharedptr) {
	    if( psharedptr == System.IntPtr.Zero) return true;
	    else return DrawingData_isEmptySharedPtrBaseSegment(psharedptr);
    }

    public static void DestroySharedPtr(System.IntPtr psharedptr) {
		if( psharedptr != System.IntPtr.Zero ) DrawingData_destroyBaseSegment(psharedptr);
    }

    ~BaseSegment() {
		// Zeroing the field after destroy, under the lock, keeps a second run from destroying the
		// handle again.
		lock(this) {
			if(_sharedPtr != System.IntPtr.Zero) {
				DrawingData_destroyBaseSegment(_sharedPtr);
				_sharedPtr = System.IntPtr.Zero;
			}
        }
     }
    #endregion
    #region properties
    public string Description {
	  set{
		var res = new ArrayFromC(0);
		ArrayFromCSpecialization.ReadFrom(ref res, value);
		DrawingData_setDescriptionBaseSegment(_sharedPtr, res);
		res.Dispose();
      }
	  get{
		var ptr = new ArrayFromC(0);
		DrawingData_getDescriptionBaseSegment(ref ptr, _sharedPtr );
		return ArrayFromCSpecialization.DataAsString(ptr, () => Description);
      }
    }
    #endregion
};
}//Namespace
