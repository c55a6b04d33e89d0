/*
 * Wraps four records of a native mesh library (straight leg data, circular leg data, a leg, and an
 * unbent bar placement) as managed classes that hold only an IntPtr handle to the native object.
 * Every property read or write is a P/Invoke call into dkse-x64.dll through that handle, so no
 * value is cached in managed memory. Each class owns the pointer it wraps and releases it in its
 * finalizer; MakeClone returns a new owning wrapper, while CreateNonOwnedSharedPtr returns a raw
 * pointer that no wrapper owns. Leg and PlaceUnBentBar reach their nested records through pointers
 * that the native side returns.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using Fensarex.StrakonInterfaces.Geometry2D;
namespace Fensarex.StrakonInterfaces.Mesh
{
/// <summary>
/// The four coordinates live only on the native side; the class itself stores nothing but the
/// handle.
/// </summary>
[Serializable]
public class StraightLegData : System.IEquatable<StraightLegData>,IHasSharedPtr, System.ICloneable
{
	/// <summary>
	/// Zero means no native object. MakeClone, CreateNonOwnedSharedPtr, DestroySharedPtr and the
	/// finalizer test for zero before calling native code, but the property accessors pass the
	/// field through unchecked.
	/// </summary>
	protected IntPtr _sharedPtr = IntPtr.Zero;
		
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern IntPtr Mesh_makeStraightLegData();			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern IntPtr Mesh_makeCopyStraightLegData(IntPtr ptr);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern IntPtr Mesh_makeCloneStraightLegData(IntPtr ptr);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern IntPtr Mesh_makeEmptySharedPtrStraightLegData();			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern bool Mesh_isEmptySharedPtrStraightLegData(IntPtr ptr);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern void Mesh_destroyStraightLegData(IntPtr ptr);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern double Mesh_getXBeginLegStraightLegData(IntPtr ptr);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern void Mesh_setXBeginLegStraightLegData(IntPtr ptr, double XBeginLeg);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern double Mesh_getYBeginLegStraightLegData(IntPtr ptr);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern void Mesh_setYBeginLegStraightLegData(IntPtr ptr, double YBeginLeg);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern double Mesh_getXEndLegStraightLegData(IntPtr ptr);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern void Mesh_setXEndLegStraightLegData(IntPtr ptr, double XEndLeg);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern double Mesh_getYEndLegStraightLegData(IntPtr ptr);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern void Mesh_setYEndLegStraightLegData(IntPtr ptr, double YEndLeg);			
			
	/// <summary>
	/// Compares field by field with double.Equals and stops at the first mismatch, reading each
	/// value across the native boundary for both objects. double.Equals treats NaN as equal to NaN,
	/// so two legs whose XBeginLeg is NaN still match where == would not.
	/// </summary>
	public bool Equals(StraightLegData other)
	{				
		if (! this.XBeginLeg.Equals(other.XBeginLeg)) return false;				
		if (! this.YBeginLeg.Equals(other.YBeginLeg)) return false;				
		if (! this.XEndLeg.Equals(other.XEndLeg)) return false;				
		if (! this.YEndLeg.Equals(other.YEndLeg)) return false;				
		return true;
	}
	/// <summary>
	/// Asks the native side for a separate clone and wraps the new pointer in an owning wrapper, so
	/// the clone is released by its own finalizer independently of this one. An empty wrapper
	/// yields null rather than a wrapper around zero.
	/// </summary>
	public StraightLegData MakeClone()
	{
		if (_sharedPtr == IntPtr.Zero) return null;
		return new StraightLegData(Mesh_makeCloneStraightLegData(this._sharedPtr));
	}
	/// <summary>
	/// Inside this class the name binds to this method, which throws. A shallow copy would
	/// duplicate _sharedPtr, and both wrappers' finalizers would then destroy the same native
	/// pointer.
	/// </summary>
	private Object MemberwiseClone() {
		throw new Exception("Can not memberwise clone! Use MakeClone instead.");
    }
    /// <summary>
    /// Forwards to MakeClone, so it likewise returns null for an empty wrapper.
    /// </summary>
    public Object Clone() {
    	return MakeClone();
    }
    /// <summary>
    /// No wrapper takes the returned pointer, so releasing it is left to the caller, for example
    /// through DestroySharedPtr.
    /// </summary>
    public static IntPtr CreateNonOwnedEmptySharedPtr() {
	    return Mesh_makeEmptySharedPtrStraightLegData();
	}
	/// <summary>
	/// Allocates the native object first. It then looks up a public method named
	/// DefaultStraightLegData on the runtime type and invokes it with no arguments, so a type that
	/// declares one can set initial values. Assigning the pointer before the lookup means any
	/// property such a method touches reaches a live native object.
	/// </summary>
	public StraightLegData()
	{
		this._sharedPtr = Mesh_makeStraightLegData();
		MethodInfo m = this.GetType().GetMethod("DefaultStraightLegData");
		if (m != null) m.Invoke(this, null);
	}
	/// <summary>
	/// Takes ownership of psharedptr: the finalizer will destroy it. The caller must therefore
	/// neither destroy it separately nor hand the same pointer to a second wrapper.
	/// </summary>
	public StraightLegData(IntPtr psharedptr)
	{
		_sharedPtr = psharedptr;
		// no init call done in this case since its a wrapper to a c++ object initialized elsewhere
	}					
	/// <summary>
	/// Unlike MakeClone, this goes through the copy entry point and returns a raw pointer that this
	/// wrapper's finalizer never releases. An empty wrapper returns zero without a native call.
	/// </summary>
	public IntPtr CreateNonOwnedSharedPtr()
	{
		return _sharedPtr != IntPtr.Zero ? Mesh_makeCopyStraightLegData(this._sharedPtr) : IntPtr.Zero;
	}
	/// <summary>
	/// The short-circuit keeps zero away from the native check. For example,
	/// IsEmptySharedPtr(IntPtr.Zero) returns true immediately, while a nonzero pointer is decided
	/// by Mesh_isEmptySharedPtrStraightLegData.
	/// </summary>
	public static bool IsEmptySharedPtr(IntPtr psharedptr) 
	{
		return ! (psharedptr != IntPtr.Zero) || Mesh_isEmptySharedPtrStraightLegData(psharedptr);
	}
	/// <summary>
	/// Meant for raw pointers that no wrapper owns, such as those from CreateNonOwnedSharedPtr or
	/// CreateNonOwnedEmptySharedPtr; zero is ignored.
	/// </summary>
	public static void DestroySharedPtr(IntPtr psharedptr)
	{
		if (psharedptr != IntPtr.Zero) Mesh_destroyStraightLegData(psharedptr);
	}	
	/// <summary>
	/// Destroys the owned native object and then zeroes the field, so a later pass over this code
	/// sees zero and skips the native call.
	/// </summary>
	~StraightLegData()
	{
	    lock(this) 
	    {
			if (_sharedPtr != IntPtr.Zero)
			{
				Mesh_destroyStraightLegData(this._sharedPtr);
				this._sharedPtr = IntPtr.Zero;
			}
		}
	}
	
	/// <summary>
	/// Exposes the owned pointer itself, not a copy. It stays usable only while this wrapper is
	/// alive, because the finalizer destroys it.
	/// </summary>
	public IntPtr SharedPtr 
	{
		get {
			return this._sharedPtr;
		}	
	}
	/// <summary>
	/// Each access crosses into the native library. Two reads make two calls and can differ if the
	/// native object changed in between.
	/// </summary>
	public double XBeginLeg {
		get {
			return Mesh_getXBeginLegStraightLegData(this._sharedPtr);
		}
		set {
			Mesh_setXBeginLegStraightLegData(this._sharedPtr, value);
		}
	}		
	public double YBeginLeg {
		get {
			return Mesh_getYBeginLegStraightLegData(this._sharedPtr);
		}
		set {
			Mesh_setYBeginLegStraightLegData(this._sharedPtr, value);
		}
	}		
	public double XEndLeg {
		get {
			return Mesh_getXEndLegStraightLegData(this._sharedPtr);
		}
		set {
			Mesh_setXEndLegStraightLegData(this._sharedPtr, value);
		}
	}		
	public double YEndLeg {
		get {
			return Mesh_getYEndLegStraightLegData(this._sharedPtr);
		}
		set {
			Mesh_setYEndLegStraightLegData(this._sharedPtr, value);
		}
	}		
}
/// <summary>
/// Same handle pattern, holding a center, start and end angles, and a radius.
/// </summary>
[Serializable]
public class CircularLegData : System.IEquatable<CircularLegData>,IHasSharedPtr, System.ICloneable
{
	protected IntPtr _sharedPtr = IntPtr.Zero;
		
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern IntPtr Mesh_makeCircularLegData();			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern IntPtr Mesh_makeCopyCircularLegData(IntPtr ptr);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern IntPtr Mesh_makeCloneCircularLegData(IntPtr ptr);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern IntPtr Mesh_makeEmptySharedPtrCircularLegData();			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern bool Mesh_isEmptySharedPtrCircularLegData(IntPtr ptr);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern void Mesh_destroyCircularLegData(IntPtr ptr);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern double Mesh_getXCenterCircularLegData(IntPtr ptr);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern void Mesh_setXCenterCircularLegData(IntPtr ptr, double XCenter);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern double Mesh_getYCenterCircularLegData(IntPtr ptr);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern void Mesh_setYCenterCircularLegData(IntPtr ptr, double YCenter);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern double Mesh_getStartAngleCircularLegData(IntPtr ptr);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern void Mesh_setStartAngleCircularLegData(IntPtr ptr, double StartAngle);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern double Mesh_getEndAngleCircularLegData(IntPtr ptr);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern void Mesh_setEndAngleCircularLegData(IntPtr ptr, double EndAngle);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern double Mesh_getRadiusCircularLegData(IntPtr ptr);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern void Mesh_setRadiusCircularLegData(IntPtr ptr, double Radius);			
			
	/// <summary>
	/// Checks the five values in declaration order with double.Equals, so the first unequal one
	/// ends the comparison.
	/// </summary>
	public bool Equals(CircularLegData other)
	{				
		if (! this.XCenter.Equals(other.XCenter)) return false;				
		if (! this.YCenter.Equals(other.YCenter)) return false;				
		if (! this.StartAngle.Equals(other.StartAngle)) return false;				
		if (! this.EndAngle.Equals(other.EndAngle)) return false;				
		if (! this.Radius.Equals(other.Radius)) return false;				
		return true;
	}
	public CircularLegData MakeClone()
	{
		if (_sharedPtr == IntPtr.Zero) return null;
		return new CircularLegData(Mesh_makeCloneCircularLegData(this._sharedPtr));
	}
	private Object MemberwiseClone() {
		throw new Exception("Can not memberwise clone! Use MakeClone instead.");
    }
    public Object Clone() {
    	return MakeClone();
    }
    public static IntPtr CreateNonOwnedEmptySharedPtr() {
	    return Mesh_makeEmptySharedPtrCircularLegData();
	}
	/// <summary>
	/// Here the optional initializer is looked up as DefaultCircularLegData. A type without a
	/// public method of that name keeps whatever values the native constructor set.
	/// </summary>
	public CircularLegData()
	{
		this._sharedPtr = Mesh_makeCircularLegData();
		MethodInfo m = this.GetType().GetMethod("DefaultCircularLegData");
		if (m != null) m.Invoke(this, null);
	}
	/// <summary>
	/// Ownership passes to this wrapper exactly as in StraightLegData's pointer constructor.
	/// </summary>
	public CircularLegData(IntPtr psharedptr)
	{
		_sharedPtr = psharedptr;
		// no init call done in this case since its a wrapper to a c++ object initialized elsewhere
	}					
	public IntPtr CreateNonOwnedSharedPtr()
	{
		return _sharedPtr != IntPtr.Zero ? Mesh_makeCopyCircularLegData(this._sharedPtr) : IntPtr.Zero;
	}
	public static bool IsEmptySharedPtr(IntPtr psharedptr) 
	{
		return ! (psharedptr != IntPtr.Zero) || Mesh_isEmptySharedPtrCircularLegData(psharedptr);
	}
	public static void DestroySharedPtr(IntPtr psharedptr)
	{
		if (psharedptr != IntPtr.Zero) Mesh_destroyCircularLegData(psharedptr);
	}	
	/// <summary>
	/// Releases the native object once; the zeroed field keeps a repeated run from destroying it
	/// again.
	/// </summary>
	~CircularLegData()
	{
	    lock(this) 
	    {
			if (_sharedPtr != IntPtr.Zero)
			{
				Mesh_destroyCircularLegData(this._sharedPtr);
				this._sharedPtr = IntPtr.Zero;
			}
		}
	}
	
	public IntPtr SharedPtr 
	{
		get {
			return this._sharedPtr;
		}	
	}
	public double XCenter {
		get {
			return Mesh_getXCenterCircularLegData(this._sharedPtr);
		}
		set {
			Mesh_setXCenterCircularLegData(this._sharedPtr, value);
		}
	}		
	public double YCenter {
		get {
			return Mesh_getYCenterCircularLegData(this._sharedPtr);
		}
		set {
			Mesh_setYCenterCircularLegData(this._sharedPtr, value);
		}
	}		
	public double StartAngle {
		get {
			return Mesh_getStartAngleCircularLegData(this._sharedPtr);
		}
		set {
			Mesh_setStartAngleCircularLegData(this._sharedPtr, value);
		}
	}		
	public double EndAngle {
		get {
			return Mesh_getEndAngleCircularLegData(this._sharedPtr);
		}
		set {
			Mesh_setEndAngleCircularLegData(this._sharedPtr, value);
		}
	}		
	public double Radius {
		get {
			return Mesh_getRadiusCircularLegData(this._sharedPtr);
		}
		set {
			Mesh_setRadiusCircularLegData(this._sharedPtr, value);
		}
	}		
}
/// <summary>
/// Combines two doubles with optional nested StraightLegData and CircularLegData records, each
/// reached through a pointer returned by the native side.
/// </summary>
[Serializable]
public class Leg : System.IEquatable<Leg>,IHasSharedPtr, System.ICloneable
{
	protected IntPtr _sharedPtr = IntPtr.Zero;
		
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern IntPtr Mesh_makeLeg();			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern IntPtr Mesh_makeCopyLeg(IntPtr ptr);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern IntPtr Mesh_makeCloneLeg(IntPtr ptr);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern IntPtr Mesh_makeEmptySharedPtrLeg();			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern bool Mesh_isEmptySharedPtrLeg(IntPtr ptr);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern void Mesh_destroyLeg(IntPtr ptr);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern double Mesh_getZCoordLeg(IntPtr ptr);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern void Mesh_setZCoordLeg(IntPtr ptr, double ZCoord);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern double Mesh_getBentRadiusLeg(IntPtr ptr);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern void Mesh_setBentRadiusLeg(IntPtr ptr, double BentRadius);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern IntPtr Mesh_getStraightLegDataLeg(IntPtr ptr);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern void Mesh_setStraightLegDataLeg(IntPtr ptr, IntPtr StraightLegData);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern IntPtr Mesh_getCircularLegDataLeg(IntPtr ptr);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern void Mesh_setCircularLegDataLeg(IntPtr ptr, IntPtr CircularLegData);			
			
	/// <summary>
	/// The nested records are compared only after both doubles match. Each nested check handles
	/// null first and then delegates to that record's own Equals.
	/// </summary>
	public bool Equals(Leg other)
	{				
		if (! this.ZCoord.Equals(other.ZCoord)) return false;				
		if (! this.BentRadius.Equals(other.BentRadius)) return false;				
		if (! (this.StraightLegData == null) == (other.StraightLegData == null)) return false;
		// Every StraightLegData read builds a fresh wrapper, so this line and the one above fetch
		// native pointers several times for the same comparison.
		if (this.StraightLegData != null && other.StraightLegData != null && ! this.StraightLegData.Equals(other.StraightLegData)) return false;				
		if (! (this.CircularLegData == null) == (other.CircularLegData == null)) return false;
		if (this.CircularLegData != null && other.CircularLegData != null && ! this.CircularLegData.Equals(other.CircularLegData)) return false;				
		return true;
	}
	public Leg MakeClone()
	{
		if (_sharedPtr == IntPtr.Zero) return null;
		return new Leg(Mesh_makeCloneLeg(this._sharedPtr));
	}
	private Object MemberwiseClone() {
		throw new Exception("Can not memberwise clone! Use MakeClone instead.");
    }
    public Object Clone() {
    	return MakeClone();
    }
    public static IntPtr CreateNonOwnedEmptySharedPtr() {
	    return Mesh_makeEmptySharedPtrLeg();
	}
	public Leg()
	{
		this._sharedPtr = Mesh_makeLeg();
		MethodInfo m = this.GetType().GetMethod("DefaultLeg");
		if (m != null) m.Invoke(this, null);
	}
	public Leg(IntPtr psharedptr)
	{
		_sharedPtr = psharedptr;
		// no init call done in this case since its a wrapper to a c++ object initialized elsewhere
	}					
	public IntPtr CreateNonOwnedSharedPtr()
	{
		return _sharedPtr != IntPtr.Zero ? Mesh_makeCopyLeg(this._sharedPtr) : IntPtr.Zero;
	}
	public static bool IsEmptySharedPtr(IntPtr psharedptr) 
	{
		return ! (psharedptr != IntPtr.Zero) || Mesh_isEmptySharedPtrLeg(psharedptr);
	}
	public static void DestroySharedPtr(IntPtr psharedptr)
	{
		if (psharedptr != IntPtr.Zero) Mesh_destroyLeg(psharedptr);
	}	
	/// <summary>
	/// Only the Leg's own pointer is destroyed here. Wrappers produced by the nested getters own
	/// their returned pointers and release them in their own finalizers.
	/// </summary>
	~Leg()
	{
	    lock(this) 
	    {
			if (_sharedPtr != IntPtr.Zero)
			{
				Mesh_destroyLeg(this._sharedPtr);
				this._sharedPtr = IntPtr.Zero;
			}
		}
	}
	
	public IntPtr SharedPtr 
	{
		get {
			return this._sharedPtr;
		}	
	}
	public double ZCoord {
		get {
			return Mesh_getZCoordLeg(this._sharedPtr);
		}
		set {
			Mesh_setZCoordLeg(this._sharedPtr, value);
		}
	}		
	public double BentRadius {
		get {
			return Mesh_getBentRadiusLeg(this._sharedPtr);
		}
		set {
			Mesh_setBentRadiusLeg(this._sharedPtr, value);
		}
	}		
	/// <summary>
	/// A zero pointer from the native side becomes null. Otherwise each read returns a new owning
	/// wrapper, so two reads give two distinct objects; compare them with Equals, not by reference.
	/// </summary>
	public StraightLegData StraightLegData {
		get {
			IntPtr sharedPtr = Mesh_getStraightLegDataLeg(this._sharedPtr);
			if (sharedPtr == IntPtr.Zero) return null;
			return new StraightLegData(sharedPtr);
		}
		// Passes the wrapper's own pointer, so value keeps ownership of it, while null is sent as
		// zero.
		set {
			if (value == null) Mesh_setStraightLegDataLeg(this._sharedPtr, IntPtr.Zero);
			else Mesh_setStraightLegDataLeg(this._sharedPtr, value.SharedPtr);
		}
	}
	
	/// <summary>
	/// Follows the same null-as-zero and new-wrapper-per-read rules as StraightLegData above.
	/// </summary>
	public CircularLegData CircularLegData {
		get {
			IntPtr sharedPtr = Mesh_getCircularLegDataLeg(this._sharedPtr);
			if (sharedPtr == IntPtr.Zero) return null;
			return new CircularLegData(sharedPtr);
		}
		set {
			if (value == null) Mesh_setCircularLegDataLeg(this._sharedPtr, IntPtr.Zero);
			else Mesh_setCircularLegDataLeg(this._sharedPtr, value.SharedPtr);
		}
	}
	
}
/// <summary>
/// Holds a single Point2D position from the Geometry2D namespace behind the same handle pattern.
/// </summary>
[Serializable]
public class PlaceUnBentBar : System.IEquatable<PlaceUnBentBar>,IHasSharedPtr, System.ICloneable
{
	protected IntPtr _sharedPtr = IntPtr.Zero;
		
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern IntPtr Mesh_makePlaceUnBentBar();			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern IntPtr Mesh_makeCopyPlaceUnBentBar(IntPtr ptr);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern IntPtr Mesh_makeClonePlaceUnBentBar(IntPtr ptr);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern IntPtr Mesh_makeEmptySharedPtrPlaceUnBentBar();			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern bool Mesh_isEmptySharedPtrPlaceUnBentBar(IntPtr ptr);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern void Mesh_destroyPlaceUnBentBar(IntPtr ptr);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern IntPtr Mesh_getPointPlaceUnBentBar(IntPtr ptr);			
	[DllImport("dkse-x64.dll",CharSet = CharSet.Unicode)]
	private static extern void Mesh_setPointPlaceUnBentBar(IntPtr ptr, IntPtr Point);			
			
	/// <summary>
	/// Equal when both Points are null, or when both are present and Point2D.Equals reports a
	/// match; exactly one null makes them unequal.
	/// </summary>
	public bool Equals(PlaceUnBentBar other)
	{				
		if (! (this.Point == null) == (other.Point == null)) return false;
		if (this.Point != null && other.Point != null && ! this.Point.Equals(other.Point)) return false;				
		return true;
	}
	public PlaceUnBentBar MakeClone()
	{
		if (_sharedPtr == IntPtr.Zero) return null;
		return new PlaceUnBentBar(Mesh_makeClonePlaceUnBentBar(this._sharedPtr));
	}
	private Object MemberwiseClone() {
		throw new Exception("Can not memberwise clone! Use MakeClone instead.");
    }
    public Object Clone() {
    	return MakeClone();
    }
    public static IntPtr CreateNonOwnedEmptySharedPtr() {
	    return Mesh_makeEmptySharedPtrPlaceUnBentBar();
	}
	public PlaceUnBentBar()
	{
		this._sharedPtr = Mesh_makePlaceUnBentBar();
		MethodInfo m = this.GetType().GetMethod("DefaultPlaceUnBentBar");
		if (m != null) m.Invoke(this, null);
	}
	public PlaceUnBentBar(IntPtr psharedptr)
	{
		_sharedPtr = psharedptr;
		// no init call done in this case since its a wrapper to a c++ object initialized elsewhere
	}					
	public IntPtr CreateNonOwnedSharedPtr()
	{
		return _sharedPtr != IntPtr.Zero ? Mesh_makeCopyPlaceUnBentBar(this._sharedPtr) : IntPtr.Zero;
	}
	public static bool IsEmptySharedPtr(IntPtr psharedptr) 
	{
		return ! (psharedptr != IntPtr.Zero) || Mesh_isEmptySharedPtrPlaceUnBentBar(psharedptr);
	}
	public static void DestroySharedPtr(IntPtr psharedptr)
	{
		if (psharedptr != IntPtr.Zero) Mesh_destroyPlaceUnBentBar(psharedptr);
	}	
	/// <summary>
	/// Destroys only this object's pointer; any Point2D wrappers handed out by the getter are
	/// released separately.
	/// </summary>
	~PlaceUnBentBar()
	{
	    lock(this) 
	    {
			if (_sharedPtr != IntPtr.Zero)
			{
				Mesh_destroyPlaceUnBentBar(this._sharedPtr);
				this._sharedPtr = IntPtr.Zero;
			}
		}
	}
	
	public IntPtr SharedPtr 
	{
		get {
			return this._sharedPtr;
		}	
	}
	/// <summary>
	/// Zero becomes null; otherwise the returned pointer is passed to Point2D's IntPtr constructor
	/// on every read, producing a new instance each time.
	/// </summary>
	public Point2D Point {
		get {
			IntPtr sharedPtr = Mesh_getPointPlaceUnBentBar(this._sharedPtr);
			if (sharedPtr == IntPtr.Zero) return null;
			return new Point2D(sharedPtr);
		}
		// Passes the Point2D's own SharedPtr, or zero for null, so the caller's instance is not
		// copied on the managed side.
		set {
			if (value == null) Mesh_setPointPlaceUnBentBar(this._sharedPtr, IntPtr.Zero);
			else Mesh_setPointPlaceUnBentBar(this._sharedPtr, value.SharedPtr);
		}
	}
	
}
}
