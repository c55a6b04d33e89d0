/*
 * Wraps a native arc list held in dkse-x64.dll behind the opaque handle in _sharedPtr, and
 * forwards that handle to an imported PDF_ function for every property and method instead of
 * keeping data in managed fields. The default constructor asks the library for a new object, and
 * the IntPtr constructor adopts an existing handle. In both cases the finalizer destroys whatever
 * handle the wrapper still holds. Arcs moves list contents across the boundary through ArrayFromC
 * buffers.
 */
namespace Fensarex.StrakonInterfaces.PDF
{
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;


[Serializable]
public class Arc2DList : IEquatable<Arc2DList>, IHasSharedPtr, ICloneable
{
   	/// <summary>
   	/// Handle owned by this instance; IntPtr.Zero means none is held, and the forwarding members
   	/// pass it on without checking.
   	/// </summary>
   	protected IntPtr _sharedPtr = IntPtr.Zero;


   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern IntPtr PDF_makeArc2DList();

   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern IntPtr PDF_makeCopyArc2DList(IntPtr ptr);

   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern IntPtr PDF_makeCloneArc2DList(IntPtr ptr);

   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern IntPtr PDF_makeEmptySharedPtrArc2DList();

  	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern bool PDF_isEmptySharedPtrArc2DList(IntPtr ptr);

   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern void PDF_destroyArc2DList(IntPtr ptr);


   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern void PDF_resizeArcsArc2DList(IntPtr ptr, int newSize);


   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern void PDF_addArcsArc2DList(IntPtr ptr, IntPtr objSharedPtr);

   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern void PDF_clearArcsArc2DList(IntPtr ptr);
   

   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern void PDF_insertArcsArc2DList(IntPtr ptr, int idx, IntPtr objSharedPtr);

   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern Boolean PDF_removeArcsArc2DList(IntPtr ptr, IntPtr objSharedPtr);
   	
   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern void PDF_removeAtArcsArc2DList(IntPtr ptr, int idx);

   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern void PDF_getArcsArc2DList(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);
   	
   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern void PDF_setArcsArc2DList(IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC Arcs);
   	

	#region EquatableDeclarations

    /// <summary>
    /// Equality rests only on ListWrapper equality of the two Arcs lists, and each list is rebuilt
    /// from native data on every call.
    /// </summary>
    public bool Equals(Arc2DList other) {
        if (!this.Arcs.Equals(other.Arcs)) return false;

        return true;

    }
#endregion


    #region CloneableDeclarations

    public Arc2DList MakeClone() {
        if (_sharedPtr == IntPtr.Zero)
            return null;
        return new Arc2DList(PDF_makeCloneArc2DList(_sharedPtr));
    }

    /// <summary>
    /// Throws because a field-by-field copy would leave two wrappers holding one handle, and each
    /// finalizer would then destroy it.
    /// </summary>
    private new object MemberwiseClone() {
        throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
    }

    public object Clone() {
        return this.MakeClone();
    }

	#endregion

   	public static IntPtr CreateNonOwnedEmptySharedPtr() {
     		return PDF_makeEmptySharedPtrArc2DList();
   	}

    public Arc2DList() {
        _sharedPtr = PDF_makeArc2DList();

        // GetMethod searches the runtime type's public methods, so a subclass can add a
        // parameterless DefaultArc2DList that runs once the native object exists; Invoke with null
        // arguments fits only a parameterless method.
        var initMethod = this.GetType().GetMethod("DefaultArc2DList");
        if (initMethod != null) {
            initMethod.Invoke(this, null);
        }
    
    }

    /// <summary>
    /// Adopts the handle without copying it, so the finalizer later destroys it. The caller must
    /// not destroy it too or give the same handle to a second wrapper.
    /// </summary>
    public Arc2DList(IntPtr psharedptr) {
      _sharedPtr = psharedptr;
    
    }

   	/// <summary>
   	/// The returned handle is not tracked by this wrapper, so its receiver answers for it, for
   	/// example through DestroySharedPtr; without a held handle the result is IntPtr.Zero.
   	/// </summary>
   	public IntPtr CreateNonOwnedSharedPtr() {
   		if(_sharedPtr != IntPtr.Zero)
   			return PDF_makeCopyArc2DList(_sharedPtr);
   		return IntPtr.Zero;
   	}

   	public static bool IsEmptySharedPtr(IntPtr psharedptr) {
   		if(psharedptr == IntPtr.Zero)
   			return true;
    		return PDF_isEmptySharedPtrArc2DList(psharedptr);
   	}

   	public static void DestroySharedPtr(IntPtr psharedptr) {
      	if(psharedptr != IntPtr.Zero)
         		PDF_destroyArc2DList(psharedptr);
   	}

	~Arc2DList() { 
	   lock(this) {
         if(_sharedPtr != IntPtr.Zero) {
            PDF_destroyArc2DList(_sharedPtr);
            _sharedPtr = IntPtr.Zero;
         }     
      }
	}   


	public IntPtr SharedPtr { 
		get { return _sharedPtr; }
	}


	public Fensarex.StrakonInterfaces.ListWrapper<Arc2D> Arcs {
		get {
			Fensarex.StrakonInterfaces.Core.ArrayFromC retVal = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);

			PDF_getArcsArc2DList(ref retVal, _sharedPtr);

			// Each read builds a new ListWrapper over a fresh handle from CreateNonOwnedSharedPtr,
			// with the destroy function beside it; the add, clear, insert and remove functions let
			// edits made through the wrapper reach the native list.
			return retVal.DataAsListStructPtr<Fensarex.StrakonInterfaces.PDF.Arc2D>( (IntPtr intptr) => new Fensarex.StrakonInterfaces.PDF.Arc2D(intptr), this.CreateNonOwnedSharedPtr(), PDF_destroyArc2DList, PDF_addArcsArc2DList, PDF_clearArcsArc2DList, PDF_insertArcsArc2DList, PDF_removeArcsArc2DList, PDF_removeAtArcsArc2DList);
		}
		set {
			Fensarex.StrakonInterfaces.Core.ArrayFromC newValue = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			

			// The elements' own handles go into a temporary ArrayFromC, which is disposed right
			// after the native set call, so the library must take what it needs during that call.
			newValue.ReadFromListStructPtr<Fensarex.StrakonInterfaces.PDF.Arc2D>(value, (Fensarex.StrakonInterfaces.PDF.Arc2D structPtr) => structPtr.SharedPtr);

			PDF_setArcsArc2DList(_sharedPtr, newValue);

			newValue.Dispose();

		}
	}
	

	/// <summary>
	/// newSize is passed through as given, with no range check here.
	/// </summary>
	public void ResizeArcs( int newSize) {
		PDF_resizeArcsArc2DList(_sharedPtr, newSize);
	}
	
}


}
