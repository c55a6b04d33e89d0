/*
 * Wraps one native drawing-settings object from dkse-x64.dll that is reached through the handle in
 * _sharedPtr. Every property reads or writes its value with a P/Invoke call, and no value is
 * cached on the managed side. A wrapper is built in one of two ways: it creates a fresh native
 * object, or it adopts a handle it is given. From then on it owns that handle, and its finalizer
 * destroys it. Equals compares the wrappers by reading every setting from both native objects.
 * Cloning goes through the native clone entry point, and the static helpers create, test and
 * destroy bare handles that no wrapper holds.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;

using System.Reflection;

namespace Fensarex.StrakonInterfaces.DrawingData
{
  /// <summary>
  /// The only instance field is the IntPtr handle, so the settings themselves live in native memory
  /// and not in this object's fields.
  /// </summary>
  [System.Serializable]
  public class CubeViewDataScale: IEquatable<CubeViewDataScale>, IHasSharedPtr, System.ICloneable
  {
    /// <summary>
    /// Handle to the native object, passed unchanged to every native call below. IntPtr.Zero means
    /// the wrapper holds no object: MakeClone and CreateNonOwnedSharedPtr then return null or zero,
    /// and the finalizer skips destruction.
    /// </summary>
    protected IntPtr _sharedPtr;
    /// <summary>
    /// Every signature here uses only IntPtr, bool and int, so the Unicode CharSet has no effect.
    /// Each bool, as a return or as a parameter, marshals by default as a 4-byte Win32 BOOL. The
    /// DLL is loaded on the first call to any of these entry points.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern IntPtr DrawingData_makeCubeViewDataScale();
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern IntPtr DrawingData_makeCopyCubeViewDataScale(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern IntPtr DrawingData_makeCloneCubeViewDataScale(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern IntPtr DrawingData_makeEmptySharedPtrCubeViewDataScale();
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern bool DrawingData_isEmptySharedPtrCubeViewDataScale(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void DrawingData_destroyCubeViewDataScale(IntPtr ptr);

    /// <summary>
    /// One getter and one setter per setting, each taking the handle first. Each pair is called
    /// only by the matching property near the end of the class.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern bool DrawingData_getHiddenLineModeInScale1CubeViewDataScale(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void DrawingData_setHiddenLineModeInScale1CubeViewDataScale(IntPtr ptr, Boolean HiddenLineModeInScale1);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern bool DrawingData_getHiddenLineModeInScale2CubeViewDataScale(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void DrawingData_setHiddenLineModeInScale2CubeViewDataScale(IntPtr ptr, Boolean HiddenLineModeInScale2);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern bool DrawingData_getHiddenLineModeInScale3CubeViewDataScale(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void DrawingData_setHiddenLineModeInScale3CubeViewDataScale(IntPtr ptr, Boolean HiddenLineModeInScale3);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern bool DrawingData_getShowHatchInScale1CubeViewDataScale(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void DrawingData_setShowHatchInScale1CubeViewDataScale(IntPtr ptr, Boolean ShowHatchInScale1);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern bool DrawingData_getShowHatchInScale2CubeViewDataScale(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void DrawingData_setShowHatchInScale2CubeViewDataScale(IntPtr ptr, Boolean ShowHatchInScale2);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern bool DrawingData_getShowHatchInScale3CubeViewDataScale(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void DrawingData_setShowHatchInScale3CubeViewDataScale(IntPtr ptr, Boolean ShowHatchInScale3);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern bool DrawingData_getDrawCentroidInScale1CubeViewDataScale(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void DrawingData_setDrawCentroidInScale1CubeViewDataScale(IntPtr ptr, Boolean DrawCentroidInScale1);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern int DrawingData_getCentroidPenInScale1CubeViewDataScale(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void DrawingData_setCentroidPenInScale1CubeViewDataScale(IntPtr ptr, int CentroidPenInScale1);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern int DrawingData_getCentroidLineTypeInScale1CubeViewDataScale(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void DrawingData_setCentroidLineTypeInScale1CubeViewDataScale(IntPtr ptr, int CentroidLineTypeInScale1);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern int DrawingData_getCentroidSizeInScale1CubeViewDataScale(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void DrawingData_setCentroidSizeInScale1CubeViewDataScale(IntPtr ptr, int CentroidSizeInScale1);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern int DrawingData_getCentroidAngleInScale1CubeViewDataScale(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void DrawingData_setCentroidAngleInScale1CubeViewDataScale(IntPtr ptr, int CentroidAngleInScale1);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern bool DrawingData_getDrawCentroidInScale3CubeViewDataScale(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void DrawingData_setDrawCentroidInScale3CubeViewDataScale(IntPtr ptr, Boolean DrawCentroidInScale3);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern bool DrawingData_getDrawCentroidInScale2CubeViewDataScale(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void DrawingData_setDrawCentroidInScale2CubeViewDataScale(IntPtr ptr, Boolean DrawCentroidInScale2);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern int DrawingData_getCentroidPenInScale2CubeViewDataScale(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void DrawingData_setCentroidPenInScale2CubeViewDataScale(IntPtr ptr, int CentroidPenInScale2);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern int DrawingData_getCentroidLineTypeInScale2CubeViewDataScale(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void DrawingData_setCentroidLineTypeInScale2CubeViewDataScale(IntPtr ptr, int CentroidLineTypeInScale2);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern int DrawingData_getCentroidSizeInScale2CubeViewDataScale(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void DrawingData_setCentroidSizeInScale2CubeViewDataScale(IntPtr ptr, int CentroidSizeInScale2);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern int DrawingData_getCentroidAngleInScale2CubeViewDataScale(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void DrawingData_setCentroidAngleInScale2CubeViewDataScale(IntPtr ptr, int CentroidAngleInScale2);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern int DrawingData_getCentroidPenInScale3CubeViewDataScale(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void DrawingData_setCentroidPenInScale3CubeViewDataScale(IntPtr ptr, int CentroidPenInScale3);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern int DrawingData_getCentroidLineTypeInScale3CubeViewDataScale(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void DrawingData_setCentroidLineTypeInScale3CubeViewDataScale(IntPtr ptr, int CentroidLineTypeInScale3);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern int DrawingData_getCentroidSizeInScale3CubeViewDataScale(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void DrawingData_setCentroidSizeInScale3CubeViewDataScale(IntPtr ptr, int CentroidSizeInScale3);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern int DrawingData_getCentroidAngleInScale3CubeViewDataScale(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void DrawingData_setCentroidAngleInScale3CubeViewDataScale(IntPtr ptr, int CentroidAngleInScale3);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern int DrawingData_getCentroidLayerInScale1CubeViewDataScale(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void DrawingData_setCentroidLayerInScale1CubeViewDataScale(IntPtr ptr, int CentroidLayerInScale1);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern int DrawingData_getCentroidLayerInScale2CubeViewDataScale(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void DrawingData_setCentroidLayerInScale2CubeViewDataScale(IntPtr ptr, int CentroidLayerInScale2);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern int DrawingData_getCentroidLayerInScale3CubeViewDataScale(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    static extern void DrawingData_setCentroidLayerInScale3CubeViewDataScale(IntPtr ptr, int CentroidLayerInScale3);

    /// <summary>
    /// Compares settings rather than handles, so two separate native objects with identical values
    /// are equal. It returns false at the first setting that differs, in the order listed. Each
    /// check makes two native calls, so a full match costs 48 calls. If other is null, reading its
    /// first property throws NullReferenceException. The check order matches the property
    /// declaration order, including Scale3 before Scale2 for DrawCentroid.
    /// </summary>
    public bool Equals(CubeViewDataScale other)
    {
      if (!HiddenLineModeInScale1.Equals(other.HiddenLineModeInScale1)) return false;
      if (!HiddenLineModeInScale2.Equals(other.HiddenLineModeInScale2)) return false;
      if (!HiddenLineModeInScale3.Equals(other.HiddenLineModeInScale3)) return false;
      if (!ShowHatchInScale1.Equals(other.ShowHatchInScale1)) return false;
      if (!ShowHatchInScale2.Equals(other.ShowHatchInScale2)) return false;
      if (!ShowHatchInScale3.Equals(other.ShowHatchInScale3)) return false;
      if (!DrawCentroidInScale1.Equals(other.DrawCentroidInScale1)) return false;
      if (!CentroidPenInScale1.Equals(other.CentroidPenInScale1)) return false;
      if (!CentroidLineTypeInScale1.Equals(other.CentroidLineTypeInScale1)) return false;
      if (!CentroidSizeInScale1.Equals(other.CentroidSizeInScale1)) return false;
      if (!CentroidAngleInScale1.Equals(other.CentroidAngleInScale1)) return false;
      if (!DrawCentroidInScale3.Equals(other.DrawCentroidInScale3)) return false;
      if (!DrawCentroidInScale2.Equals(other.DrawCentroidInScale2)) return false;
      if (!CentroidPenInScale2.Equals(other.CentroidPenInScale2)) return false;
      if (!CentroidLineTypeInScale2.Equals(other.CentroidLineTypeInScale2)) return false;
      if (!CentroidSizeInScale2.Equals(other.CentroidSizeInScale2)) return false;
      if (!CentroidAngleInScale2.Equals(other.CentroidAngleInScale2)) return false;
      if (!CentroidPenInScale3.Equals(other.CentroidPenInScale3)) return false;
      if (!CentroidLineTypeInScale3.Equals(other.CentroidLineTypeInScale3)) return false;
      if (!CentroidSizeInScale3.Equals(other.CentroidSizeInScale3)) return false;
      if (!CentroidAngleInScale3.Equals(other.CentroidAngleInScale3)) return false;
      if (!CentroidLayerInScale1.Equals(other.CentroidLayerInScale1)) return false;
      if (!CentroidLayerInScale2.Equals(other.CentroidLayerInScale2)) return false;
      if (!CentroidLayerInScale3.Equals(other.CentroidLayerInScale3)) return false;
      return true;
    }

		/// <summary>
		/// A wrapper with a zero handle yields null instead of passing zero to the native clone
		/// function. Otherwise the new wrapper adopts the returned handle through the IntPtr
		/// constructor, so the copy is destroyed by that wrapper's own finalizer and is independent
		/// of this one's lifetime.
		/// </summary>
		public CubeViewDataScale MakeClone(){
			if (_sharedPtr != IntPtr.Zero){
				return new CubeViewDataScale(DrawingData_makeCloneCubeViewDataScale(_sharedPtr));
			}
			return null;
		}
		/// <summary>
		/// Hides Object.MemberwiseClone so that calls resolved within this class throw. A
		/// field-by-field copy would share the same handle, and both finalizers would then destroy
		/// it.
		/// </summary>
		private object MemberwiseClone()	{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		/// <summary>
		/// ICloneable entry point that returns whatever MakeClone gives, so the result is null when
		/// the handle is zero.
		/// </summary>
		public object Clone()	{
			return MakeClone();
		}
    /// <summary>
    /// Returns a bare handle that no wrapper adopts, so the caller owns it and has to release it
    /// with DestroySharedPtr. Alternatively, it can be handed to the IntPtr constructor, which then
    /// takes ownership.
    /// </summary>
    public static System.IntPtr CreateNonOwnedEmptySharedPtr(){
      return DrawingData_makeEmptySharedPtrCubeViewDataScale();
    }
    /// <summary>
    /// Creates a new native object first, so the handle is valid before any defaults are applied.
    /// The reflection lookup uses the runtime type, so a subclass can declare a public method named
    /// DefaultCubeViewDataScale that will run here. Invoke passes no arguments, so that method has
    /// to take none. GetMethod(string) throws AmbiguousMatchException if the name is overloaded,
    /// and when no such method exists the native object's own initial values stand.
    /// </summary>
    public CubeViewDataScale()
    {
      _sharedPtr = DrawingData_makeCubeViewDataScale();
      System.Reflection.MethodInfo mi = this.GetType().GetMethod("DefaultCubeViewDataScale");
      if (mi!=null) mi.Invoke(this,null);
    }
    /// <summary>
    /// Takes ownership of the handle without copying it, and the finalizer will destroy it. The
    /// same handle therefore must not be given to a second wrapper or to DestroySharedPtr, or it is
    /// destroyed twice. Passing IntPtr.Zero produces a wrapper with no object.
    /// </summary>
    public CubeViewDataScale(IntPtr psharedptr){
      _sharedPtr = psharedptr;
    }
    /// <summary>
    /// Gets a new handle from the native copy function and leaves this wrapper's own handle
    /// untouched. The returned handle belongs to the caller and must go to DestroySharedPtr or to
    /// the IntPtr constructor. If the wrapper holds no object, it returns zero without a native
    /// call.
    /// </summary>
    public IntPtr CreateNonOwnedSharedPtr(){
      if (_sharedPtr != IntPtr.Zero)
        return DrawingData_makeCopyCubeViewDataScale(_sharedPtr);
      else
        return IntPtr.Zero;
    }
    /// <summary>
    /// The short-circuit || treats zero as empty without calling into the DLL, so the native check
    /// only ever receives a non-zero handle.
    /// </summary>
    public static bool IsEmptySharedPtr(IntPtr psharedptr){
      return (psharedptr==IntPtr.Zero)||DrawingData_isEmptySharedPtrCubeViewDataScale(psharedptr);
    }
    /// <summary>
    /// Releases handles obtained from the two Create methods. Zero is ignored, but a handle adopted
    /// by a wrapper must not be passed here, because its finalizer would destroy it again.
    /// </summary>
    public static void DestroySharedPtr(IntPtr psharedptr){
      if (psharedptr != IntPtr.Zero)
        DrawingData_destroyCubeViewDataScale(psharedptr);
    }
    /// <summary>
    /// Within this class, the native object is released only here, when the garbage collector
    /// finalizes the wrapper. Zeroing the field after destruction means a repeated pass finds zero
    /// and does nothing. The lock serializes this with any other code that locks the same wrapper.
    /// </summary>
    ~CubeViewDataScale(){ lock(this){  if (_sharedPtr != IntPtr.Zero) {
DrawingData_destroyCubeViewDataScale(_sharedPtr);
_sharedPtr= IntPtr.Zero;
}} 
}
    /// <summary>
    /// Exposes the raw handle without copying it, so ownership stays with this wrapper. The handle
    /// is destroyed once the wrapper is finalized, so a caller using it in native calls must keep
    /// the wrapper reachable, for example with GC.KeepAlive, until those calls finish.
    /// </summary>
    public IntPtr SharedPtr { get { return _sharedPtr; }}

    /// <summary>
    /// Each accessor is a direct native call on _sharedPtr with no caching. A read returns whatever
    /// the native object holds at that moment, including changes made through other code that has
    /// the same handle.
    /// </summary>
    public bool HiddenLineModeInScale1  { get { return DrawingData_getHiddenLineModeInScale1CubeViewDataScale(_sharedPtr); } set { DrawingData_setHiddenLineModeInScale1CubeViewDataScale(_sharedPtr, value); } }
    public bool HiddenLineModeInScale2  { get { return DrawingData_getHiddenLineModeInScale2CubeViewDataScale(_sharedPtr); } set { DrawingData_setHiddenLineModeInScale2CubeViewDataScale(_sharedPtr, value); } }
    public bool HiddenLineModeInScale3  { get { return DrawingData_getHiddenLineModeInScale3CubeViewDataScale(_sharedPtr); } set { DrawingData_setHiddenLineModeInScale3CubeViewDataScale(_sharedPtr, value); } }
    /// <summary>
    /// The ShowHatch flags follow the same pattern: one native getter and one native setter per
    /// scale, with the bool marshalled as a 4-byte BOOL.
    /// </summary>
    public bool ShowHatchInScale1  { get { return DrawingData_getShowHatchInScale1CubeViewDataScale(_sharedPtr); } set { DrawingData_setShowHatchInScale1CubeViewDataScale(_sharedPtr, value); } }
    public bool ShowHatchInScale2  { get { return DrawingData_getShowHatchInScale2CubeViewDataScale(_sharedPtr); } set { DrawingData_setShowHatchInScale2CubeViewDataScale(_sharedPtr, value); } }
    public bool ShowHatchInScale3  { get { return DrawingData_getShowHatchInScale3CubeViewDataScale(_sharedPtr); } set { DrawingData_setShowHatchInScale3CubeViewDataScale(_sharedPtr, value); } }
    public bool DrawCentroidInScale1  { get { return DrawingData_getDrawCentroidInScale1CubeViewDataScale(_sharedPtr); } set { DrawingData_setDrawCentroidInScale1CubeViewDataScale(_sharedPtr, value); } }
    /// <summary>
    /// Integer settings are passed through without any range check on the managed side, so any
    /// limit on pen, line type, size or angle values comes from the native side.
    /// </summary>
    public int CentroidPenInScale1  { get { return DrawingData_getCentroidPenInScale1CubeViewDataScale(_sharedPtr); } set { DrawingData_setCentroidPenInScale1CubeViewDataScale(_sharedPtr, value); } }
    public int CentroidLineTypeInScale1  { get { return DrawingData_getCentroidLineTypeInScale1CubeViewDataScale(_sharedPtr); } set { DrawingData_setCentroidLineTypeInScale1CubeViewDataScale(_sharedPtr, value); } }
    public int CentroidSizeInScale1  { get { return DrawingData_getCentroidSizeInScale1CubeViewDataScale(_sharedPtr); } set { DrawingData_setCentroidSizeInScale1CubeViewDataScale(_sharedPtr, value); } }
    public int CentroidAngleInScale1  { get { return DrawingData_getCentroidAngleInScale1CubeViewDataScale(_sharedPtr); } set { DrawingData_setCentroidAngleInScale1CubeViewDataScale(_sharedPtr, value); } }
    /// <summary>
    /// Declared with Scale3 before Scale2, and Equals checks them in the same order. Reordering
    /// either list changes only which mismatch is found first, not the result.
    /// </summary>
    public bool DrawCentroidInScale3  { get { return DrawingData_getDrawCentroidInScale3CubeViewDataScale(_sharedPtr); } set { DrawingData_setDrawCentroidInScale3CubeViewDataScale(_sharedPtr, value); } }
    public bool DrawCentroidInScale2  { get { return DrawingData_getDrawCentroidInScale2CubeViewDataScale(_sharedPtr); } set { DrawingData_setDrawCentroidInScale2CubeViewDataScale(_sharedPtr, value); } }
    public int CentroidPenInScale2  { get { return DrawingData_getCentroidPenInScale2CubeViewDataScale(_sharedPtr); } set { DrawingData_setCentroidPenInScale2CubeViewDataScale(_sharedPtr, value); } }
    public int CentroidLineTypeInScale2  { get { return DrawingData_getCentroidLineTypeInScale2CubeViewDataScale(_sharedPtr); } set { DrawingData_setCentroidLineTypeInScale2CubeViewDataScale(_sharedPtr, value); } }
    public int CentroidSizeInScale2  { get { return DrawingData_getCentroidSizeInScale2CubeViewDataScale(_sharedPtr); } set { DrawingData_setCentroidSizeInScale2CubeViewDataScale(_sharedPtr, value); } }
    public int CentroidAngleInScale2  { get { return DrawingData_getCentroidAngleInScale2CubeViewDataScale(_sharedPtr); } set { DrawingData_setCentroidAngleInScale2CubeViewDataScale(_sharedPtr, value); } }
    /// <summary>
    /// The Scale3 centroid settings mirror the Scale1 and Scale2 groups, each getter and setter
    /// forwarding straight to its own native entry point.
    /// </summary>
    public int CentroidPenInScale3  { get { return DrawingData_getCentroidPenInScale3CubeViewDataScale(_sharedPtr); } set { DrawingData_setCentroidPenInScale3CubeViewDataScale(_sharedPtr, value); } }
    public int CentroidLineTypeInScale3  { get { return DrawingData_getCentroidLineTypeInScale3CubeViewDataScale(_sharedPtr); } set { DrawingData_setCentroidLineTypeInScale3CubeViewDataScale(_sharedPtr, value); } }
    public int CentroidSizeInScale3  { get { return DrawingData_getCentroidSizeInScale3CubeViewDataScale(_sharedPtr); } set { DrawingData_setCentroidSizeInScale3CubeViewDataScale(_sharedPtr, value); } }
    public int CentroidAngleInScale3  { get { return DrawingData_getCentroidAngleInScale3CubeViewDataScale(_sharedPtr); } set { DrawingData_setCentroidAngleInScale3CubeViewDataScale(_sharedPtr, value); } }
    /// <summary>
    /// The layer settings for the three scales were added after the other centroid settings but
    /// behave identically: plain int round trips through the handle, compared last in Equals.
    /// </summary>
    public int CentroidLayerInScale1  { get { return DrawingData_getCentroidLayerInScale1CubeViewDataScale(_sharedPtr); } set { DrawingData_setCentroidLayerInScale1CubeViewDataScale(_sharedPtr, value); } }
    public int CentroidLayerInScale2  { get { return DrawingData_getCentroidLayerInScale2CubeViewDataScale(_sharedPtr); } set { DrawingData_setCentroidLayerInScale2CubeViewDataScale(_sharedPtr, value); } }
    public int CentroidLayerInScale3  { get { return DrawingData_getCentroidLayerInScale3CubeViewDataScale(_sharedPtr); } set { DrawingData_setCentroidLayerInScale3CubeViewDataScale(_sharedPtr, value); } }

  }
}
