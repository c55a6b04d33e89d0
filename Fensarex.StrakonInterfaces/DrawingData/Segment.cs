/*
 * Wraps a native segment record behind the handle _sharedPtr; every property get or set is a
 * direct P/Invoke call, so the wrapper holds no copy of the values. Scalars cross as int, double
 * or bool, Name as an ArrayFromC buffer, and Border and Origin as handles of Polygon2D and Point2D
 * objects. Construction either makes a new native record and runs an optional DefaultSegment hook,
 * or adopts a given handle. The finalizer destroys the handle this instance holds, and MakeClone
 * yields an independent wrapper over a native clone.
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
 Segment : IEquatable<Segment>, IHasSharedPtr, ICloneable
{
  /// <summary>
  /// Handle to the native segment. It is zero once the finalizer has released it, after which
  /// MakeClone returns null and CreateNonOwnedSharedPtr returns zero.
  /// </summary>
  protected System.IntPtr _sharedPtr;

  /// <summary>
  /// Exposes the raw handle without copying it, so holders must not destroy it while this instance
  /// is alive.
  /// </summary>
  public System.IntPtr SharedPtr {
		get { return _sharedPtr;}
  }
#region dll_includes


    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern IntPtr DrawingData_makeSegment();

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern IntPtr DrawingData_makeCopySegment(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern IntPtr DrawingData_makeCloneSegment(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern IntPtr DrawingData_makeEmptySharedPtrSegment();

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern bool DrawingData_isEmptySharedPtrSegment(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DrawingData_destroySegment(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern int DrawingData_getNumberSegment(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DrawingData_setNumberSegment(System.IntPtr ptr, int Number);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DrawingData_getNameSegment(ref ArrayFromC retVal, System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DrawingData_setNameSegment(System.IntPtr ptr, ArrayFromC Name);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern double DrawingData_getScaleSegment(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DrawingData_setScaleSegment(System.IntPtr ptr, double Scale);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern double DrawingData_getScaleToDrawingFactorSegment(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DrawingData_setScaleToDrawingFactorSegment(System.IntPtr ptr, double ScaleToDrawingFactor);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern bool DrawingData_getVisibleSegment(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DrawingData_setVisibleSegment(System.IntPtr ptr, bool Visible);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern bool DrawingData_getEmptySegment(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DrawingData_setEmptySegment(System.IntPtr ptr, bool Empty);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern IntPtr DrawingData_getBorderSegment(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DrawingData_setBorderSegment(System.IntPtr ptr, System.IntPtr Border);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern IntPtr DrawingData_getOriginSegment(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DrawingData_setOriginSegment(System.IntPtr ptr, System.IntPtr Origin);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern bool DrawingData_getDefinesModelSegment(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DrawingData_setDefinesModelSegment(System.IntPtr ptr, bool DefinesModel);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern bool DrawingData_getHasModelPointSegment(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DrawingData_setHasModelPointSegment(System.IntPtr ptr, bool HasModelPoint);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern int DrawingData_getLevelIdSegment(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	private static extern void DrawingData_setLevelIdSegment(System.IntPtr ptr, int LevelId);
#endregion
    #region member_functions
    /// <summary>
    /// Compares every property in turn, each read through a native call, and stops at the first
    /// difference. Border and Origin are new wrappers on each read, so their null states are
    /// checked first and then they are compared with Equals. For example, Border null on this side
    /// and a polygon on the other returns false, while both null moves on to Origin.
    /// </summary>
    public bool Equals(Segment other) {
      if (!Number.Equals(other.Number)) return false;
      if (!Name.Equals(other.Name)) return false;
      if (!Scale.Equals(other.Scale)) return false;
      if (!ScaleToDrawingFactor.Equals(other.ScaleToDrawingFactor)) return false;
      if (!Visible.Equals(other.Visible)) return false;
      if (!Empty.Equals(other.Empty)) return false;
      if (Border == null != (other.Border == null)) return false;
      if (Border != null && other.Border != null) { if( !Border.Equals( other.Border )) return false; }
      if (Origin == null != (other.Origin == null)) return false;
      if (Origin != null && other.Origin != null) { if( !Origin.Equals( other.Origin )) return false; }
      if (!DefinesModel.Equals(other.DefinesModel)) return false;
      if (!HasModelPoint.Equals(other.HasModelPoint)) return false;
      if (!LevelId.Equals(other.LevelId)) return false;
      return true;
    }




    public Segment MakeClone()
    {
      // A released handle gives null rather than a clone of nothing.
      if(_sharedPtr == System.IntPtr.Zero)return null;
      return new Segment(DrawingData_makeCloneSegment(_sharedPtr));
    }

    /// <summary>
    /// Private and throwing, so no field-by-field copy can leave two wrappers sharing one handle
    /// that both finalizers would destroy.
    /// </summary>
    private object MemberwiseClone() {
      throw new Exception("Can not memberwise clone! Use MakeClone instead.");
    }

    public object Clone() {
        return this.MakeClone();
     }

    public static System.IntPtr CreateNonOwnedEmptySharedPtr()
    {
		return DrawingData_makeEmptySharedPtrSegment();
    }
    #endregion
    #region initialisation
    /// <summary>
    /// The hook is looked up on the runtime type, so a subclass declaring a public DefaultSegment
    /// gets it called once the native record exists.
    /// </summary>
    public Segment() {
		_sharedPtr = DrawingData_makeSegment();

		MethodInfo mi = this.GetType().GetMethod( "DefaultSegment" );
		if( mi != null ) mi.Invoke( this, null );
    }


    /// <summary>
    /// Initializes Segment with a provided shared pointer of type Segment_SharedObj
    /// </summary>
    public Segment(System.IntPtr psharedptr) {
		// Adopts the handle without copying; this instance's finalizer will destroy it, so the
		// caller must not release it too.
		_sharedPtr = psharedptr;
    }
    /// <summary>
    /// Creates a shallow copy of the shared pointer.
    /// </summary>
    /// <returns>Ptr to the new copy, or null if the data was empty</returns>
    public System.IntPtr CreateNonOwnedSharedPtr() {
	    // The copy is not kept here, so this instance never destroys it; the caller must free it
	    // with DestroySharedPtr or pass it to a wrapper that adopts it.
	    if( _sharedPtr != System.IntPtr.Zero){
		    return DrawingData_makeCopySegment(_sharedPtr);
        }
	    return System.IntPtr.Zero;
    }

    public static bool IsEmptySharedPtr(System.IntPtr psharedptr) {
	    // Zero is treated as empty without asking the native side.
	    if( psharedptr == System.IntPtr.Zero) return true;
	    else return DrawingData_isEmptySharedPtrSegment(psharedptr);
    }

    public static void DestroySharedPtr(System.IntPtr psharedptr) {
		// Accepts zero as a no-op, which lets callers pass the result of CreateNonOwnedSharedPtr
		// unchecked.
		if( psharedptr != System.IntPtr.Zero ) DrawingData_destroySegment(psharedptr);
    }

    ~Segment() {
		// Under the lock, the handle is destroyed at most once and then zeroed.
		lock(this) {
			if(_sharedPtr != System.IntPtr.Zero) {
				DrawingData_destroySegment(_sharedPtr);
				_sharedPtr = System.IntPtr.Zero;
			}
        }
     }
    #endregion
    #region properties
    public int Number {
	  set{
		DrawingData_setNumberSegment(_sharedPtr, value);
      }
	  get{
		return DrawingData_getNumberSegment(_sharedPtr);
      }
    }
    public string Name {
	  set{
		// The string is copied into a temporary ArrayFromC, passed to the native setter and then
		// disposed.
		var res = new ArrayFromC(0);
		ArrayFromCSpecialization.ReadFrom(ref res, value);
		DrawingData_setNameSegment(_sharedPtr, res);
		res.Dispose();
      }
	  get{
		var ptr = new ArrayFromC(0);
		// The native getter fills the buffer, which is then turned into the returned string.
		DrawingData_getNameSegment(ref ptr, _sharedPtr );
		return ArrayFromCSpecialization.DataAsString(ptr, () => Name);
      }
    }
    public double Scale {
	  set{
		DrawingData_setScaleSegment(_sharedPtr, value);
      }
	  get{
		return DrawingData_getScaleSegment(_sharedPtr);
      }
    }
    public double ScaleToDrawingFactor {
	  set{
		DrawingData_setScaleToDrawingFactorSegment(_sharedPtr, value);
      }
	  get{
		return DrawingData_getScaleToDrawingFactorSegment(_sharedPtr);
      }
    }
    public bool Visible {
	  set{
		DrawingData_setVisibleSegment(_sharedPtr, value);
      }
	  get{
		return DrawingData_getVisibleSegment(_sharedPtr);
      }
    }
    public bool Empty {
	  set{
		DrawingData_setEmptySegment(_sharedPtr, value);
      }
	  get{
		return DrawingData_getEmptySegment(_sharedPtr);
      }
    }
    public Polygon2D Border {
	  set{
		if(value == null)
		{
			// Null is sent as a zero handle.
			DrawingData_setBorderSegment(_sharedPtr, System.IntPtr.Zero);
		}
        else
        {
			// The polygon's own handle is passed, not a copy made by CreateNonOwnedSharedPtr.
			DrawingData_setBorderSegment(_sharedPtr, value.SharedPtr);
		}
      }
	  get{
		// A zero handle from the native side reads as null. Otherwise each read builds a new
		// Polygon2D around the returned handle, so two reads are different objects.
		var intptr = DrawingData_getBorderSegment(_sharedPtr);
		if( intptr == System.IntPtr.Zero ) return null;
		else {
			return new Polygon2D(intptr);
		}
      }
    }
    public Point2D Origin {
	  set{
		if(value == null)
		{
			DrawingData_setOriginSegment(_sharedPtr, System.IntPtr.Zero);
		}
        else
        {
			DrawingData_setOriginSegment(_sharedPtr, value.SharedPtr);
		}
      }
	  get{
		// Follows the same pattern as Border: zero maps to null, and each non-zero read yields a
		// new Point2D.
		var intptr = DrawingData_getOriginSegment(_sharedPtr);
		if( intptr == System.IntPtr.Zero ) return null;
		else {
			return new Point2D(intptr);
		}
      }
    }
    public bool DefinesModel {
	  set{
		DrawingData_setDefinesModelSegment(_sharedPtr, value);
      }
	  get{
		return DrawingData_getDefinesModelSegment(_sharedPtr);
      }
    }
    public bool HasModelPoint {
	  set{
		DrawingData_setHasModelPointSegment(_sharedPtr, value);
      }
	  get{
		return DrawingData_getHasModelPointSegment(_sharedPtr);
      }
    }
    public int LevelId {
	  set{
		DrawingData_setLevelIdSegment(_sharedPtr, value);
      }
	  get{
		return DrawingData_getLevelIdSegment(_sharedPtr);
      }
    }
    #endregion
};
}//Namespace
