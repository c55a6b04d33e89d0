/*
 * Wraps a native correction object reached through an opaque handle and exposes its nine values
 * (concrete cover, bearing and crossing directions with their automatic flags, each with a Top
 * counterpart, and two stucco thicknesses) as properties. Every getter and setter forwards
 * straight to the native library with the stored handle, so nothing is cached on the managed side.
 * Each instance owns its handle, and the finalizer destroys it. Handles handed out by
 * CreateNonOwnedSharedPtr or CreateNonOwnedEmptySharedPtr belong to the caller, who frees them
 * with DestroySharedPtr.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using Fensarex.StrakonInterfaces.Core;
#pragma warning disable 0108 // Disable "'*' hides inherited member '*'. Use the new keyword if hiding was intended."
namespace Fensarex.StrakonInterfaces.DialogConfiguration {
[Serializable]
public class PrefabAsCorrection : IEquatable<PrefabAsCorrection>, IHasSharedPtr, ICloneable
{
	
	/// <summary>
	/// Native handle owned by this instance; it stays as set until the finalizer destroys it and
	/// resets it to zero. The properties pass it on without checking for zero.
	/// </summary>
	protected IntPtr _sharedPtr;
	
	/// <summary>
	/// All entry points below use stdcall with Unicode marshalling. The make* functions return new
	/// handles that this class either keeps, wraps in a new instance, or gives to the caller.
	/// </summary>
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern IntPtr DialogConfiguration_makePrefabAsCorrection();
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern IntPtr DialogConfiguration_makeCopyPrefabAsCorrection(IntPtr ptr);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern IntPtr DialogConfiguration_makeClonePrefabAsCorrection(IntPtr ptr);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern IntPtr DialogConfiguration_makeEmptySharedPtrPrefabAsCorrection();

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern bool DialogConfiguration_isEmptySharedPtrPrefabAsCorrection(IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern void DialogConfiguration_destroyPrefabAsCorrection(IntPtr ptr);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern double DialogConfiguration_getConcreteCoverPrefabAsCorrection(IntPtr ptr);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern void DialogConfiguration_setConcreteCoverPrefabAsCorrection(IntPtr ptr,double ConcreteCover);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern bool DialogConfiguration_getCrossingDirAutomaticPrefabAsCorrection(IntPtr ptr);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern void DialogConfiguration_setCrossingDirAutomaticPrefabAsCorrection(IntPtr ptr,bool CrossingDirAutomatic);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern double DialogConfiguration_getBearingDirPrefabAsCorrection(IntPtr ptr);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern void DialogConfiguration_setBearingDirPrefabAsCorrection(IntPtr ptr,double BearingDir);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern double DialogConfiguration_getCrossingDirPrefabAsCorrection(IntPtr ptr);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern void DialogConfiguration_setCrossingDirPrefabAsCorrection(IntPtr ptr,double CrossingDir);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern bool DialogConfiguration_getCrossingDirAutomaticTopPrefabAsCorrection(IntPtr ptr);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern void DialogConfiguration_setCrossingDirAutomaticTopPrefabAsCorrection(IntPtr ptr,bool CrossingDirAutomaticTop);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern double DialogConfiguration_getBearingDirTopPrefabAsCorrection(IntPtr ptr);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern void DialogConfiguration_setBearingDirTopPrefabAsCorrection(IntPtr ptr,double BearingDirTop);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern double DialogConfiguration_getCrossingDirTopPrefabAsCorrection(IntPtr ptr);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern void DialogConfiguration_setCrossingDirTopPrefabAsCorrection(IntPtr ptr,double CrossingDirTop);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern double DialogConfiguration_getStuccoThicknessTopPrefabAsCorrection(IntPtr ptr);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern void DialogConfiguration_setStuccoThicknessTopPrefabAsCorrection(IntPtr ptr,double StuccoThicknessTop);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern double DialogConfiguration_getStuccoThicknessBottomPrefabAsCorrection(IntPtr ptr);
	
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode,
	   CallingConvention=CallingConvention.StdCall)]
	unsafe static extern void DialogConfiguration_setStuccoThicknessBottomPrefabAsCorrection(IntPtr ptr,double StuccoThicknessBottom);
	
	/// <summary>
	/// Compares field by field through the properties, so each check reads both native objects, and
	/// returns false at the first difference; the handles themselves are not compared.
	/// double.Equals treats two NaN values as equal, so a NaN cover on both sides still counts as a
	/// match. other must not be null, since its properties are read directly.
	/// </summary>
	public bool Equals(PrefabAsCorrection other)
	{
		if (!this.ConcreteCover.Equals(other.ConcreteCover)) { return false; }
		if (!this.CrossingDirAutomatic.Equals(other.CrossingDirAutomatic)) { return false; }
		if (!this.BearingDir.Equals(other.BearingDir)) { return false; }
		if (!this.CrossingDir.Equals(other.CrossingDir)) { return false; }
		if (!this.CrossingDirAutomaticTop.Equals(other.CrossingDirAutomaticTop)) { return false; }
		if (!this.BearingDirTop.Equals(other.BearingDirTop)) { return false; }
		if (!this.CrossingDirTop.Equals(other.CrossingDirTop)) { return false; }
		if (!this.StuccoThicknessTop.Equals(other.StuccoThicknessTop)) { return false; }
		if (!this.StuccoThicknessBottom.Equals(other.StuccoThicknessBottom)) { return false; }
		return true;
	}
	
	/// <summary>
	/// Returns a new wrapper owning the handle from the native clone call, so the clone is freed by
	/// its own finalizer independently of this one; returns null once this instance's handle is
	/// zero.
	/// </summary>
	public PrefabAsCorrection MakeClone()
	{
		if (_sharedPtr != IntPtr.Zero) {
			return new PrefabAsCorrection(DialogConfiguration_makeClonePrefabAsCorrection(_sharedPtr));
		} else return null;
	}
	
	/// <summary>
	/// Hides Object.MemberwiseClone (hence the disabled warning 0108) and throws instead: a shallow
	/// copy would share _sharedPtr, and the finalizers of both copies would then destroy the same
	/// handle.
	/// </summary>
	object MemberwiseClone()
	{
		throw new Exception("Can not memberwise clone! Use MakeClone instead.");
	}
	
	/// <summary>
	/// ICloneable entry point with the same result as MakeClone, including null for a zero handle.
	/// </summary>
	public object Clone()
	{
		return MakeClone();
	}
	
	/// <summary>
	/// Returns a fresh native handle to an empty object; no wrapper owns it, so the caller must
	/// release it with DestroySharedPtr.
	/// </summary>
	public static IntPtr CreateNonOwnedEmptySharedPtr()
	{
		return DialogConfiguration_makeEmptySharedPtrPrefabAsCorrection();
	}
	
	/// <summary>
	/// Creates the native object first, then looks up a public method named
	/// DefaultPrefabAsCorrection on the runtime type by reflection and invokes it without arguments
	/// if it exists. That method runs only after the handle is set, so property writes inside it
	/// reach the new native object.
	/// </summary>
	public PrefabAsCorrection()
	{
		_sharedPtr = DialogConfiguration_makePrefabAsCorrection();
		var memberInfo = GetType().GetMethod("DefaultPrefabAsCorrection");
		if (memberInfo!=null) { memberInfo.Invoke(this, null); }
	}
	
	/// <summary>
	/// Adopts the given handle without copying it: this instance now owns it and its finalizer will
	/// destroy it, so the same handle must not be wrapped twice or destroyed elsewhere. Passing
	/// IntPtr.Zero gives a wrapper whose finalizer does nothing.
	/// </summary>
	public PrefabAsCorrection(IntPtr psharedptr)
	{
		_sharedPtr = psharedptr;
	}
	
	/// <summary>
	/// Returns a new handle from the native copy call, or IntPtr.Zero when this instance holds
	/// none. The result is not owned by this wrapper; the caller releases it with DestroySharedPtr.
	/// </summary>
	public IntPtr CreateNonOwnedSharedPtr()
	{
		if (_sharedPtr != IntPtr.Zero) {
			return DialogConfiguration_makeCopyPrefabAsCorrection(_sharedPtr);
		} else return IntPtr.Zero;
	}
	
	/// <summary>
	/// Short-circuits on IntPtr.Zero, so a zero handle reports empty without reaching the native
	/// library; any other handle is checked natively.
	/// </summary>
	public static bool IsEmptySharedPtr(IntPtr psharedptr)
	{
		return psharedptr==IntPtr.Zero || DialogConfiguration_isEmptySharedPtrPrefabAsCorrection(psharedptr);
	}
	
	/// <summary>
	/// Ignores IntPtr.Zero, so it can take the result of CreateNonOwnedSharedPtr even when that
	/// returned zero.
	/// </summary>
	public static void DestroySharedPtr(IntPtr psharedptr)
	{
		if (psharedptr != IntPtr.Zero) {
			DialogConfiguration_destroyPrefabAsCorrection(psharedptr);
		}
	}

	/// <summary>
	/// Runs under a lock on this instance, destroys the handle once and zeroes it, so any later
	/// pass finds zero and does nothing.
	/// </summary>
	~PrefabAsCorrection()
	{
		lock (this) {
			if (_sharedPtr != IntPtr.Zero) {
				DialogConfiguration_destroyPrefabAsCorrection(_sharedPtr);
				_sharedPtr = IntPtr.Zero;
			}
		}
	}
	
	public IntPtr SharedPtr
	{
		  get {
			   return _sharedPtr;
			}
	}
	
	/// <summary>
	/// Like every property below, a pass-through to the native getter or setter for one field; a
	/// value set here is read back from the native object, not from a managed copy.
	/// </summary>
	public double ConcreteCover
	{
		  get {
			   return DialogConfiguration_getConcreteCoverPrefabAsCorrection(_sharedPtr);
			}
		 set {
			  DialogConfiguration_setConcreteCoverPrefabAsCorrection(_sharedPtr , value);
			}
	}
	
	public bool CrossingDirAutomatic
	{
		  get {
			   return DialogConfiguration_getCrossingDirAutomaticPrefabAsCorrection(_sharedPtr);
			}
		 set {
			  DialogConfiguration_setCrossingDirAutomaticPrefabAsCorrection(_sharedPtr , value);
			}
	}
	
	public double BearingDir
	{
		  get {
			   return DialogConfiguration_getBearingDirPrefabAsCorrection(_sharedPtr);
			}
		 set {
			  DialogConfiguration_setBearingDirPrefabAsCorrection(_sharedPtr , value);
			}
	}
	
	public double CrossingDir
	{
		  get {
			   return DialogConfiguration_getCrossingDirPrefabAsCorrection(_sharedPtr);
			}
		 set {
			  DialogConfiguration_setCrossingDirPrefabAsCorrection(_sharedPtr , value);
			}
	}
	
	public bool CrossingDirAutomaticTop
	{
		  get {
			   return DialogConfiguration_getCrossingDirAutomaticTopPrefabAsCorrection(_sharedPtr);
			}
		 set {
			  DialogConfiguration_setCrossingDirAutomaticTopPrefabAsCorrection(_sharedPtr , value);
			}
	}
	
	public double BearingDirTop
	{
		  get {
			   return DialogConfiguration_getBearingDirTopPrefabAsCorrection(_sharedPtr);
			}
		 set {
			  DialogConfiguration_setBearingDirTopPrefabAsCorrection(_sharedPtr , value);
			}
	}
	
	public double CrossingDirTop
	{
		  get {
			   return DialogConfiguration_getCrossingDirTopPrefabAsCorrection(_sharedPtr);
			}
		 set {
			  DialogConfiguration_setCrossingDirTopPrefabAsCorrection(_sharedPtr , value);
			}
	}
	
	public double StuccoThicknessTop
	{
		  get {
			   return DialogConfiguration_getStuccoThicknessTopPrefabAsCorrection(_sharedPtr);
			}
		 set {
			  DialogConfiguration_setStuccoThicknessTopPrefabAsCorrection(_sharedPtr , value);
			}
	}
	
	public double StuccoThicknessBottom
	{
		  get {
			   return DialogConfiguration_getStuccoThicknessBottomPrefabAsCorrection(_sharedPtr);
			}
		 set {
			  DialogConfiguration_setStuccoThicknessBottomPrefabAsCorrection(_sharedPtr , value);
			}
	}
	
} // end class
} // end namespace
