/*
 * Wraps native reinforcement leg data objects from dkse-x64.dll in four managed classes: LegLength
 * and LegRadius, each holding one double, and two nested collections in which LayingLegLengths
 * holds BendingLegLengths lists and each of those holds LegLength items. Each instance keeps one
 * native handle in _sharedPtr. It gets that handle from a make call in its parameterless
 * constructor or adopts one through its IntPtr constructor, and releases it in its finalizer
 * through the matching destroy call. Property reads and writes go straight through the handle to
 * native getters and setters, so the managed side caches no values. List properties convert
 * through ArrayFromC and ArrayFromCSpecialization, and cloning goes through a native clone call.
 */
using System;
using System.Runtime.InteropServices; // needed for DllImport
using Fensarex.StrakonInterfaces.Core;
namespace Fensarex.StrakonInterfaces.ReinforcementData { 
/// <summary>
/// Managed wrapper around a native leg length that holds a single double. Every member except the
/// static helpers works through the handle stored in _sharedPtr.
/// </summary>
[global::System.Serializable]
public class LegLength : System.IEquatable<LegLength>, IHasSharedPtr, System.ICloneable
{
    /// <summary>
    /// Handle to the native object, where IntPtr.Zero means no object. It is protected so
    /// subclasses share the same handle, and this instance's finalizer destroys it.
    /// </summary>
    protected System.IntPtr _sharedPtr;

    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern System.IntPtr ReinforcementData_makeLegLength();

    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern System.IntPtr ReinforcementData_makeCopyLegLength(System.IntPtr ptr);
    
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern System.IntPtr ReinforcementData_makeCloneLegLength(System.IntPtr ptr);
    
    
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern System.IntPtr ReinforcementData_makeEmptySharedPtrLegLength();
    
    /// <summary>
    /// With no MarshalAs attribute, this bool return is marshaled as a 4-byte Win32 BOOL, so the
    /// native function must return an int-sized value.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern bool ReinforcementData_isEmptySharedPtrLegLength(System.IntPtr ptr);
    
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void ReinforcementData_destroyLegLength(System.IntPtr ptr);
    
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern double ReinforcementData_getLengthLegLength(System.IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void ReinforcementData_setLengthLegLength(System.IntPtr ptr, double Length);

    public bool Equals(LegLength other)
    {
        // The comparison uses double.Equals, which differs from == on NaN. Two objects whose
        // Length is NaN compare equal, and 2.5 against 2.5 also gives true. Both Length reads
        // cross into native code.
        if (!this.Length.Equals(other.Length))
            return false;
        return true;
    }
    
    /// <summary>
    /// The new wrapper adopts the handle returned by the native clone call, so its own finalizer
    /// destroys it later. A wrapper with a zero handle yields null instead of a clone.
    /// </summary>
    public LegLength MakeClone() {
        if (_sharedPtr == IntPtr.Zero)
            return null;
        return new LegLength(ReinforcementData_makeCloneLegLength(_sharedPtr));
    }

    /// <summary>
    /// Hides object.MemberwiseClone inside this class so that any internal call throws instead of
    /// copying _sharedPtr. A copied handle would leave two finalizers destroying the same native
    /// object.
    /// </summary>
    private object MemberwiseClone()
    {
        throw new Exception("Can not memberwise clone! Use MakeClone instead.");
    }
    
    // interface function
    public object Clone()
    {
    	// Returns null for a wrapper with a zero handle, so callers of ICloneable.Clone must
    	// handle a null result.
    	return MakeClone();
    }
    
    /// <summary>
    /// Returns a raw handle that no wrapper owns. The caller must later pass it to DestroySharedPtr
    /// or hand it to the IntPtr constructor, which adopts it.
    /// </summary>
    public static IntPtr CreateNonOwnedEmptySharedPtr() {
        return ReinforcementData_makeEmptySharedPtrLegLength();
    }

    /// <summary>
    /// Creates a fresh native object and then optionally runs a parameterless public method named
    /// DefaultLegLength on the runtime type, which lets a subclass set initial values.
    /// </summary>
    public LegLength()
    {
        _sharedPtr = ReinforcementData_makeLegLength();
        // GetMethod(string) finds only public methods and throws AmbiguousMatchException if that
        // name is overloaded. Invoke with null arguments throws if the method found takes
        // parameters.
        System.Reflection.MethodInfo mi = GetType().GetMethod("DefaultLegLength");
        if(mi != null)
        {
            mi.Invoke(this,null);
        }
    }
    
   /// <summary>
   /// Adopts psharedptr without copying it. This wrapper's finalizer will destroy it, so the caller
   /// must not destroy the same handle elsewhere.
   /// </summary>
   public LegLength(IntPtr psharedptr)
    {
        _sharedPtr = psharedptr;
    }
	
    /// <summary>
    /// Asks native code for a second handle to this object and does not store it, so the caller
    /// owns the result and must destroy it. A zero handle gives IntPtr.Zero without any native
    /// call.
    /// </summary>
    public IntPtr CreateNonOwnedSharedPtr()
    {
    	if (_sharedPtr != IntPtr.Zero)
        	return ReinforcementData_makeCopyLegLength(_sharedPtr);
        return IntPtr.Zero;
    }
    
    /// <summary>
    /// The check short-circuits, so IntPtr.Zero returns true without calling native code. Only
    /// non-zero handles are passed to the native emptiness test.
    /// </summary>
    public static bool IsEmptySharedPtr(System.IntPtr psharedptr) {
        return psharedptr == IntPtr.Zero || ReinforcementData_isEmptySharedPtrLegLength(psharedptr);
    }

    /// <summary>
    /// Zero handles are skipped, so calling this on IntPtr.Zero is a no-op.
    /// </summary>
    public static void DestroySharedPtr(System.IntPtr psharedptr)
    {
        if(psharedptr != IntPtr.Zero)
            ReinforcementData_destroyLegLength(psharedptr);
    }
    ~LegLength()
    {
        // Locks on the instance so the destroy-and-clear step cannot interleave with other code
        // that locks the same object.
        lock (this)
        {
            if (_sharedPtr != IntPtr.Zero)
            {
                ReinforcementData_destroyLegLength(_sharedPtr);
                // Clearing the field means this object destroys the handle at most once and
                // SharedPtr no longer reports a released handle.
                _sharedPtr = IntPtr.Zero;
            }
        }
    }

    public System.IntPtr SharedPtr
    {
        get { return _sharedPtr; }
    }

    /// <summary>
    /// Getter and setter call native code directly with _sharedPtr and check nothing, so the value
    /// lives only in the native object.
    /// </summary>
    public double Length {
        get
        {
             return ReinforcementData_getLengthLegLength(_sharedPtr);
        }
        set
        {
            
             ReinforcementData_setLengthLegLength(_sharedPtr, value);
        }
    }
}
    /// <summary>
    /// Managed wrapper around a native list of LegLength objects. It uses the same handle
    /// ownership, cloning and finalizer pattern as LegLength.
    /// </summary>
    [global::System.Serializable]
public class BendingLegLengths : System.IEquatable<BendingLegLengths>, IHasSharedPtr, System.ICloneable
{
    protected System.IntPtr _sharedPtr;

    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern System.IntPtr ReinforcementData_makeBendingLegLengths();

    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern System.IntPtr ReinforcementData_makeCopyBendingLegLengths(System.IntPtr ptr);
    
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern System.IntPtr ReinforcementData_makeCloneBendingLegLengths(System.IntPtr ptr);
    
    
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern System.IntPtr ReinforcementData_makeEmptySharedPtrBendingLegLengths();
    
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern bool ReinforcementData_isEmptySharedPtrBendingLegLengths(System.IntPtr ptr);
    
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void ReinforcementData_destroyBendingLegLengths(System.IntPtr ptr);
    
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void ReinforcementData_resizeLegLengthsBendingLegLengths(System.IntPtr ptr, int newSize);

    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void ReinforcementData_addLegLengthsBendingLegLengths(IntPtr ptr, IntPtr objSharedPtr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void ReinforcementData_clearLegLengthsBendingLegLengths(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void ReinforcementData_insertLegLengthsBendingLegLengths(IntPtr ptr, int idx, IntPtr objSharedPtr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern bool ReinforcementData_removeLegLengthsBendingLegLengths(IntPtr ptr, IntPtr objSharedPtr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void ReinforcementData_removeAtLegLengthsBendingLegLengths(IntPtr ptr, int idx);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void ReinforcementData_getLegLengthsBendingLegLengths(ref ArrayFromC retVal, System.IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void ReinforcementData_setLegLengthsBendingLegLengths(System.IntPtr ptr, ArrayFromC LegLengths);

    public bool Equals(BendingLegLengths other)
    {
        // Each side's LegLengths getter builds a fresh list wrapper, so the result is whatever
        // ListWrapper<LegLength>.Equals reports for those two new instances.
        if (!this.LegLengths.Equals(other.LegLengths))
            return false;
        return true;
    }
    
    public BendingLegLengths MakeClone() {
        if (_sharedPtr == IntPtr.Zero)
            return null;
        return new BendingLegLengths(ReinforcementData_makeCloneBendingLegLengths(_sharedPtr));
    }

    private object MemberwiseClone()
    {
        throw new Exception("Can not memberwise clone! Use MakeClone instead.");
    }
    
    // interface function
    public object Clone()
    {
    	return MakeClone();
    }
    
    public static IntPtr CreateNonOwnedEmptySharedPtr() {
        return ReinforcementData_makeEmptySharedPtrBendingLegLengths();
    }

    public BendingLegLengths()
    {
        _sharedPtr = ReinforcementData_makeBendingLegLengths();
        // As in LegLength, this looks up a parameterless public method named
        // DefaultBendingLegLengths and runs it after the native object exists.
        System.Reflection.MethodInfo mi = GetType().GetMethod("DefaultBendingLegLengths");
        if(mi != null)
        {
            mi.Invoke(this,null);
        }
    }
    
   public BendingLegLengths(IntPtr psharedptr)
    {
        _sharedPtr = psharedptr;
    }
	
    public IntPtr CreateNonOwnedSharedPtr()
    {
    	if (_sharedPtr != IntPtr.Zero)
        	return ReinforcementData_makeCopyBendingLegLengths(_sharedPtr);
        return IntPtr.Zero;
    }
    
    public static bool IsEmptySharedPtr(System.IntPtr psharedptr) {
        return psharedptr == IntPtr.Zero || ReinforcementData_isEmptySharedPtrBendingLegLengths(psharedptr);
    }

    public static void DestroySharedPtr(System.IntPtr psharedptr)
    {
        if(psharedptr != IntPtr.Zero)
            ReinforcementData_destroyBendingLegLengths(psharedptr);
    }
    ~BendingLegLengths()
    {
        lock (this)
        {
            if (_sharedPtr != IntPtr.Zero)
            {
                ReinforcementData_destroyBendingLegLengths(_sharedPtr);
                _sharedPtr = IntPtr.Zero;
            }
        }
    }

    public System.IntPtr SharedPtr
    {
        get { return _sharedPtr; }
    }
    
    public ListWrapper<LegLength> LegLengths {
        get
        {
        	 // Starts from an empty ArrayFromC, and the native getter fills it by reference with
        	 // the current items.
        	 ArrayFromC outarr = new ArrayFromC(0);
             ReinforcementData_getLegLengthsBendingLegLengths(ref outarr, _sharedPtr);
             // Each native item handle is wrapped by a new LegLength that adopts it. The list also
             // receives a second handle to this container from CreateNonOwnedSharedPtr, together
             // with the container's destroy function and the native add, clear, insert, remove and
             // removeAt entry points for its items.
             return ArrayFromCSpecialization.DataAsListStructPtr<LegLength>(outarr, (intptr)=>new LegLength(intptr),CreateNonOwnedSharedPtr(),ReinforcementData_destroyBendingLegLengths,ReinforcementData_addLegLengthsBendingLegLengths,ReinforcementData_clearLegLengthsBendingLegLengths,ReinforcementData_insertLegLengthsBendingLegLengths,ReinforcementData_removeLegLengthsBendingLegLengths,ReinforcementData_removeAtLegLengthsBendingLegLengths);
        }
        // Replaces the whole native list with the items of value. The native set call reads the
        // items' handles, and the managed LegLength objects in value keep their own handles.
        set
        {
             ArrayFromC arr = new ArrayFromC(0);
        	 // Collects each item's SharedPtr into arr. An item whose handle is zero is passed on
        	 // as IntPtr.Zero.
        	 ArrayFromCSpecialization.ReadFromListStructPtr<LegLength>(ref arr,value,(structPtr)=>structPtr.SharedPtr);
             ReinforcementData_setLegLengthsBendingLegLengths(_sharedPtr,arr);
             // Disposal comes after the native set call because that call reads arr. Disposing
             // earlier would hand native code a released buffer.
             arr.Dispose();
        }
    }
    /// <summary>
    /// Passes newSize straight to native code. Any range check, for example on a negative size, is
    /// left to the native side.
    /// </summary>
    public void ResizeLegLengths(int newSize)
    {
        ReinforcementData_resizeLegLengthsBendingLegLengths(_sharedPtr, newSize);
    }
}
    /// <summary>
    /// Managed wrapper around a native list of BendingLegLengths. It mirrors BendingLegLengths one
    /// level up, so a laying entry contains bending lists that in turn contain leg lengths.
    /// </summary>
    [global::System.Serializable]
public class LayingLegLengths : System.IEquatable<LayingLegLengths>, IHasSharedPtr, System.ICloneable
{
    protected System.IntPtr _sharedPtr;

    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern System.IntPtr ReinforcementData_makeLayingLegLengths();

    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern System.IntPtr ReinforcementData_makeCopyLayingLegLengths(System.IntPtr ptr);
    
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern System.IntPtr ReinforcementData_makeCloneLayingLegLengths(System.IntPtr ptr);
    
    
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern System.IntPtr ReinforcementData_makeEmptySharedPtrLayingLegLengths();
    
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern bool ReinforcementData_isEmptySharedPtrLayingLegLengths(System.IntPtr ptr);
    
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void ReinforcementData_destroyLayingLegLengths(System.IntPtr ptr);
    
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void ReinforcementData_resizeBendingLengthsLayingLegLengths(System.IntPtr ptr, int newSize);

    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void ReinforcementData_addBendingLengthsLayingLegLengths(IntPtr ptr, IntPtr objSharedPtr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void ReinforcementData_clearBendingLengthsLayingLegLengths(IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void ReinforcementData_insertBendingLengthsLayingLegLengths(IntPtr ptr, int idx, IntPtr objSharedPtr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern bool ReinforcementData_removeBendingLengthsLayingLegLengths(IntPtr ptr, IntPtr objSharedPtr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void ReinforcementData_removeAtBendingLengthsLayingLegLengths(IntPtr ptr, int idx);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void ReinforcementData_getBendingLengthsLayingLegLengths(ref ArrayFromC retVal, System.IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void ReinforcementData_setBendingLengthsLayingLegLengths(System.IntPtr ptr, ArrayFromC BendingLengths);

    public bool Equals(LayingLegLengths other)
    {
        // The result comes from ListWrapper<BendingLegLengths>.Equals on two freshly built lists,
        // and comparing their items may in turn use BendingLegLengths.Equals.
        if (!this.BendingLengths.Equals(other.BendingLengths))
            return false;
        return true;
    }
    
    public LayingLegLengths MakeClone() {
        if (_sharedPtr == IntPtr.Zero)
            return null;
        return new LayingLegLengths(ReinforcementData_makeCloneLayingLegLengths(_sharedPtr));
    }

    private object MemberwiseClone()
    {
        throw new Exception("Can not memberwise clone! Use MakeClone instead.");
    }
    
    // interface function
    public object Clone()
    {
    	return MakeClone();
    }
    
    public static IntPtr CreateNonOwnedEmptySharedPtr() {
        return ReinforcementData_makeEmptySharedPtrLayingLegLengths();
    }

    public LayingLegLengths()
    {
        _sharedPtr = ReinforcementData_makeLayingLegLengths();
        System.Reflection.MethodInfo mi = GetType().GetMethod("DefaultLayingLegLengths");
        if(mi != null)
        {
            mi.Invoke(this,null);
        }
    }
    
   public LayingLegLengths(IntPtr psharedptr)
    {
        _sharedPtr = psharedptr;
    }
	
    public IntPtr CreateNonOwnedSharedPtr()
    {
    	if (_sharedPtr != IntPtr.Zero)
        	return ReinforcementData_makeCopyLayingLegLengths(_sharedPtr);
        return IntPtr.Zero;
    }
    
    public static bool IsEmptySharedPtr(System.IntPtr psharedptr) {
        return psharedptr == IntPtr.Zero || ReinforcementData_isEmptySharedPtrLayingLegLengths(psharedptr);
    }

    public static void DestroySharedPtr(System.IntPtr psharedptr)
    {
        if(psharedptr != IntPtr.Zero)
            ReinforcementData_destroyLayingLegLengths(psharedptr);
    }
    ~LayingLegLengths()
    {
        lock (this)
        {
            if (_sharedPtr != IntPtr.Zero)
            {
                ReinforcementData_destroyLayingLegLengths(_sharedPtr);
                _sharedPtr = IntPtr.Zero;
            }
        }
    }

    public System.IntPtr SharedPtr
    {
        get { return _sharedPtr; }
    }
    
    /// <summary>
    /// Each read builds a new wrapper over the current native items, so edits go through that
    /// wrapper's native callbacks rather than through a cached copy.
    /// </summary>
    public ListWrapper<BendingLegLengths> BendingLengths {
        get
        {
        	 ArrayFromC outarr = new ArrayFromC(0);
             ReinforcementData_getBendingLengthsLayingLegLengths(ref outarr, _sharedPtr);
             // Wraps each item handle in a BendingLegLengths that adopts it. The callbacks passed
             // here are this class's entry points for the BendingLengths collection.
             return ArrayFromCSpecialization.DataAsListStructPtr<BendingLegLengths>(outarr, (intptr)=>new BendingLegLengths(intptr),CreateNonOwnedSharedPtr(),ReinforcementData_destroyLayingLegLengths,ReinforcementData_addBendingLengthsLayingLegLengths,ReinforcementData_clearBendingLengthsLayingLegLengths,ReinforcementData_insertBendingLengthsLayingLegLengths,ReinforcementData_removeBendingLengthsLayingLegLengths,ReinforcementData_removeAtBendingLengthsLayingLegLengths);
        }
        set
        {
             ArrayFromC arr = new ArrayFromC(0);
        	 // Only the items' handles are sent, and arr is disposed once the native set call has
        	 // returned.
        	 ArrayFromCSpecialization.ReadFromListStructPtr<BendingLegLengths>(ref arr,value,(structPtr)=>structPtr.SharedPtr);
             ReinforcementData_setBendingLengthsLayingLegLengths(_sharedPtr,arr);
             arr.Dispose();
        }
    }
    /// <summary>
    /// Forwards newSize unchanged to the native resize of BendingLengths.
    /// </summary>
    public void ResizeBendingLengths(int newSize)
    {
        ReinforcementData_resizeBendingLengthsLayingLegLengths(_sharedPtr, newSize);
    }
}
    /// <summary>
    /// Managed wrapper around a native leg radius that holds a single double. It follows the same
    /// handle, clone and finalizer rules as LegLength.
    /// </summary>
    [global::System.Serializable]
public class LegRadius : System.IEquatable<LegRadius>, IHasSharedPtr, System.ICloneable
{
    protected System.IntPtr _sharedPtr;

    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern System.IntPtr ReinforcementData_makeLegRadius();

    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern System.IntPtr ReinforcementData_makeCopyLegRadius(System.IntPtr ptr);
    
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern System.IntPtr ReinforcementData_makeCloneLegRadius(System.IntPtr ptr);
    
    
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern System.IntPtr ReinforcementData_makeEmptySharedPtrLegRadius();
    
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern bool ReinforcementData_isEmptySharedPtrLegRadius(System.IntPtr ptr);
    
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void ReinforcementData_destroyLegRadius(System.IntPtr ptr);
    
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern double ReinforcementData_getRadiusLegRadius(System.IntPtr ptr);
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void ReinforcementData_setRadiusLegRadius(System.IntPtr ptr, double Radius);

    public bool Equals(LegRadius other)
    {
        // Uses double.Equals, so NaN matches NaN. Both Radius reads call native code through each
        // object's handle.
        if (!this.Radius.Equals(other.Radius))
            return false;
        return true;
    }
    
    public LegRadius MakeClone() {
        if (_sharedPtr == IntPtr.Zero)
            return null;
        return new LegRadius(ReinforcementData_makeCloneLegRadius(_sharedPtr));
    }

    private object MemberwiseClone()
    {
        throw new Exception("Can not memberwise clone! Use MakeClone instead.");
    }
    
    // interface function
    public object Clone()
    {
    	return MakeClone();
    }
    
    public static IntPtr CreateNonOwnedEmptySharedPtr() {
        return ReinforcementData_makeEmptySharedPtrLegRadius();
    }

    /// <summary>
    /// After the native object is made, a parameterless public DefaultLegRadius method is run if
    /// the runtime type declares one.
    /// </summary>
    public LegRadius()
    {
        _sharedPtr = ReinforcementData_makeLegRadius();
        System.Reflection.MethodInfo mi = GetType().GetMethod("DefaultLegRadius");
        if(mi != null)
        {
            mi.Invoke(this,null);
        }
    }
    
   public LegRadius(IntPtr psharedptr)
    {
        _sharedPtr = psharedptr;
    }
	
    public IntPtr CreateNonOwnedSharedPtr()
    {
    	if (_sharedPtr != IntPtr.Zero)
        	return ReinforcementData_makeCopyLegRadius(_sharedPtr);
        return IntPtr.Zero;
    }
    
    public static bool IsEmptySharedPtr(System.IntPtr psharedptr) {
        return psharedptr == IntPtr.Zero || ReinforcementData_isEmptySharedPtrLegRadius(psharedptr);
    }

    public static void DestroySharedPtr(System.IntPtr psharedptr)
    {
        if(psharedptr != IntPtr.Zero)
            ReinforcementData_destroyLegRadius(psharedptr);
    }
    /// <summary>
    /// Destroys the native radius at most once and clears the field under the instance lock.
    /// </summary>
    ~LegRadius()
    {
        lock (this)
        {
            if (_sharedPtr != IntPtr.Zero)
            {
                ReinforcementData_destroyLegRadius(_sharedPtr);
                _sharedPtr = IntPtr.Zero;
            }
        }
    }

    public System.IntPtr SharedPtr
    {
        get { return _sharedPtr; }
    }

    /// <summary>
    /// Reads and writes pass straight to native code through _sharedPtr, and nothing is cached in
    /// managed memory.
    /// </summary>
    public double Radius {
        get
        {
             return ReinforcementData_getRadiusLegRadius(_sharedPtr);
        }
        set
        {
            
             ReinforcementData_setRadiusLegRadius(_sharedPtr, value);
        }
    }
}
}
