/*
 * Wraps a native object reached through the handle in _sharedPtr, and every property reads or
 * writes its value through a P/Invoke call, so the managed object holds no field values of its
 * own. Numbers and the bool cross the boundary directly. Strings and the Additions list go through
 * Core.ArrayFromC buffers: getters have native code fill one by ref, and setters fill one from the
 * value, pass it, then dispose it. The public constructor creates a new native object and then
 * runs a DefaultData method if the runtime type has one. The IntPtr constructor adopts an existing
 * handle, and the finalizer destroys whichever handle is held.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.BuiltIn
{
	[Serializable()]
  public class Data : IEquatable<Data>, IHasSharedPtr, ICloneable
  {

	/// <summary>
	/// Native handle for this object, or IntPtr.Zero when there is none. The finalizer destroys it
	/// and resets it to Zero; the property accessors pass it to native code without checking it
	/// first.
	/// </summary>
	protected IntPtr _sharedPtr = IntPtr.Zero;
	
	
	/// <summary>
	/// Every extern below takes the handle as its first argument, except the array getters, which
	/// take the ArrayFromC result by ref first and the handle second.
	/// </summary>
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern IntPtr BuiltIn_makeData();
	
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern IntPtr BuiltIn_makeCopyData(IntPtr ptr);
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern IntPtr BuiltIn_makeCloneData(IntPtr ptr);
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern IntPtr BuiltIn_makeEmptySharedPtrData();
	/// <summary>
	/// This bool comes back as a one-byte I1 value, while the Initialized accessors use U1.
	/// </summary>
	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	[return: MarshalAs(UnmanagedType.I1)]
	static extern bool BuiltIn_isEmptySharedPtrData(IntPtr ptr);
	

	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_destroyData(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern int BuiltIn_getRecordData(IntPtr ptr);

   [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_setRecordData (IntPtr ptr, int Record);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern int BuiltIn_getTypeData(IntPtr ptr);

   [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_setTypeData (IntPtr ptr, int Type);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern int BuiltIn_getModeData(IntPtr ptr);

   [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_setModeData (IntPtr ptr, int Mode);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_getPositionData(ref Core.ArrayFromC retVal, IntPtr ptr);

   [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_setPositionData (IntPtr ptr, Core.ArrayFromC Position);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	[return: MarshalAs(UnmanagedType.U1)]
	static extern bool BuiltIn_getInitializedData(IntPtr ptr);

   [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_setInitializedData (IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool Initialized);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern int BuiltIn_getCountData(IntPtr ptr);

   [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_setCountData (IntPtr ptr, int Count);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern int BuiltIn_getQuantityData(IntPtr ptr);

   [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_setQuantityData (IntPtr ptr, int Quantity);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_getDateData(ref Core.ArrayFromC retVal, IntPtr ptr);

   [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_setDateData (IntPtr ptr, Core.ArrayFromC Date);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_getFileData(ref Core.ArrayFromC retVal, IntPtr ptr);

   [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_setFileData (IntPtr ptr, Core.ArrayFromC File);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_getAliasData(ref Core.ArrayFromC retVal, IntPtr ptr);

   [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_setAliasData (IntPtr ptr, Core.ArrayFromC Alias);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_getDescriptionData(ref Core.ArrayFromC retVal, IntPtr ptr);

   [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_setDescriptionData (IntPtr ptr, Core.ArrayFromC Description);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_getAnnotationData(ref Core.ArrayFromC retVal, IntPtr ptr);

   [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_setAnnotationData (IntPtr ptr, Core.ArrayFromC Annotation);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_getAddText1Data(ref Core.ArrayFromC retVal, IntPtr ptr);

   [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_setAddText1Data (IntPtr ptr, Core.ArrayFromC AddText1);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_getAddText2Data(ref Core.ArrayFromC retVal, IntPtr ptr);

   [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_setAddText2Data (IntPtr ptr, Core.ArrayFromC AddText2);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_getAddText3Data(ref Core.ArrayFromC retVal, IntPtr ptr);

   [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_setAddText3Data (IntPtr ptr, Core.ArrayFromC AddText3);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_getLockerData(ref Core.ArrayFromC retVal, IntPtr ptr);

   [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_setLockerData (IntPtr ptr, Core.ArrayFromC Locker);

    /// <summary>
    /// Resize is called only by ResizeAdditions; add, clear, insert, remove and removeAt are handed
    /// to the list that the Additions getter returns.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_resizeAdditionsData(IntPtr ptr, int newSize);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_addAdditionsData(IntPtr ptr, IntPtr objSharedPtr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_clearAdditionsData(IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_insertAdditionsData(IntPtr ptr, int idx, IntPtr objSharedPtr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	[return: MarshalAs(UnmanagedType.U1)]
	static extern bool BuiltIn_removeAdditionsData(IntPtr ptr, IntPtr objSharedPtr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_removeAtAdditionsData(IntPtr ptr, int idx);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_getAdditionsData(ref Core.ArrayFromC retVal, IntPtr ptr);

   [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
	static extern void BuiltIn_setAdditionsData (IntPtr ptr, Core.ArrayFromC Additions);
	/// <summary>
	/// Compares all 17 properties in declaration order and returns false at the first mismatch, so
	/// each check is a native read on both objects. Strings compare by value, and Additions uses
	/// ListWrapper's own Equals.
	/// </summary>
	public bool Equals(Data other)
	{
		if (!this.Record.Equals(other.Record)) return false;
		if (!this.Type.Equals(other.Type)) return false;
		if (!this.Mode.Equals(other.Mode)) return false;
		if (!this.Position.Equals(other.Position)) return false;
		if (!this.Initialized.Equals(other.Initialized)) return false;
		if (!this.Count.Equals(other.Count)) return false;
		if (!this.Quantity.Equals(other.Quantity)) return false;
		if (!this.Date.Equals(other.Date)) return false;
		if (!this.File.Equals(other.File)) return false;
		if (!this.Alias.Equals(other.Alias)) return false;
		if (!this.Description.Equals(other.Description)) return false;
		if (!this.Annotation.Equals(other.Annotation)) return false;
		if (!this.AddText1.Equals(other.AddText1)) return false;
		if (!this.AddText2.Equals(other.AddText2)) return false;
		if (!this.AddText3.Equals(other.AddText3)) return false;
		if (!this.Locker.Equals(other.Locker)) return false;
		if (!this.Additions.Equals(other.Additions)) return false;
		return true;
	}
	/// <summary>
	/// Returns null when there is no handle. Otherwise native code makes the copy, and the IntPtr
	/// constructor wraps it, so the new Data owns that handle and its finalizer destroys it.
	/// </summary>
	public Data MakeClone()
	{
	  if(_sharedPtr == IntPtr.Zero ) return null;
	  return new Data(BuiltIn_makeCloneData(_sharedPtr));
	}
	
	/// <summary>
	/// Hides object.MemberwiseClone inside this class and throws instead. A shallow copy would
	/// share _sharedPtr, and two finalizers would then destroy the same handle.
	/// </summary>
	private object MemberwiseClone()
	{
	   throw new Exception("Can not memberwise clone! Use MakeClone instead.");
	}
	/// <summary>
	/// ICloneable entry point that delegates to MakeClone, so it returns null for an object with no
	/// handle.
	/// </summary>
	public object Clone ()
	{
	   return this.MakeClone();
	}
	/// <summary>
	/// Don't mess with this method unless you really know what you are doing.
	/// </summary>
	/// <returns>
	/// A <see cref="IntPtr"/>
	/// </returns>
	public static IntPtr CreateNonOwnedEmptySharedPtr()
	{
		// No Data wraps the returned handle. Nothing here destroys it unless it is passed to
		// DestroySharedPtr or adopted through the IntPtr constructor.
		return BuiltIn_makeEmptySharedPtrData();
	}

	public Data ()
    {
		 // The native object must exist before DefaultData runs, because any property it sets
		 // writes through _sharedPtr.
		 _sharedPtr = BuiltIn_makeData();
		 
		 // GetMethod(string) finds only a public method with this exact name on the runtime type,
		 // so a derived type can supply defaults. It is invoked with no arguments, and if the name
		 // is overloaded GetMethod throws AmbiguousMatchException.
		 var defaultDataMethod = this.GetType().GetMethod("DefaultData");
		 if(defaultDataMethod!=null)
		 {
		    defaultDataMethod.Invoke(this, null);
		 }
	}

	public Data (IntPtr psharedptr)
    {
		 // The handle is taken as is, with no copy, and this object's finalizer destroys it.
		 // Wrapping the same handle twice, or destroying it elsewhere as well, would destroy it
		 // more than once.
		 _sharedPtr = psharedptr;
	}
	
	public IntPtr CreateNonOwnedSharedPtr()
	{
		// Returns a second handle from BuiltIn_makeCopyData that this object does not track. The
		// receiver is responsible for it; the Additions getter passes it on together with
		// BuiltIn_destroyData.
		if(_sharedPtr != IntPtr.Zero) return BuiltIn_makeCopyData(_sharedPtr);
		return IntPtr.Zero;
	}

	public static bool IsEmptySharedPtr(IntPtr psharedptr)
	{
		// The Zero test runs first and short-circuits, so native code never receives a zero
		// handle.
		return (psharedptr == IntPtr.Zero || BuiltIn_isEmptySharedPtrData(psharedptr));
	}

	public static void DestroySharedPtr(IntPtr psharedptr)
	{
	   // Passing IntPtr.Zero does nothing.
	   if(psharedptr != IntPtr.Zero) 
	   {
	      BuiltIn_destroyData (psharedptr);
	   }
	}

	~Data ()
	{
		// Destroys the handle under a lock on this object, then sets it to Zero so that this path
		// cannot destroy it a second time.
		lock( this )
		{
	      if(_sharedPtr != IntPtr.Zero) 
	      {
	         BuiltIn_destroyData (_sharedPtr);
		 	_sharedPtr = IntPtr.Zero;
	      }
		}
	}

	/// <summary>
	/// Exposes the raw handle without copying it; ownership stays with this object.
	/// </summary>
	public IntPtr SharedPtr { get{return _sharedPtr;} }

   public int Record
   {
	get { return BuiltIn_getRecordData(_sharedPtr); }
	set { BuiltIn_setRecordData(_sharedPtr, value); }
   }

   public int Type
   {
	get { return BuiltIn_getTypeData(_sharedPtr); }
	set { BuiltIn_setTypeData(_sharedPtr, value); }
   }

   public int Mode
   {
	get { return BuiltIn_getModeData(_sharedPtr); }
	set { BuiltIn_setModeData(_sharedPtr, value); }
   }

   public string Position
   {
	get
   {
        // Getter pattern shared by all string properties: an empty buffer is filled by native
        // code, then converted by DataAsString, which also receives a delegate that reads this
        // property again.
        Core.ArrayFromC retVal = new Core.ArrayFromC(0);
 	     BuiltIn_getPositionData(ref retVal, _sharedPtr);
 	     return retVal.DataAsString(() => this.Position);
	}
	set
	{
	  // Setter pattern shared by all string properties: the value is copied into a buffer and
	  // passed by value, and the buffer is disposed right after the call returns, so it exists
	  // only for the length of that call.
	  Core.ArrayFromC Position = new Core.ArrayFromC(0);
	  Position.ReadFrom(value);
	  BuiltIn_setPositionData (_sharedPtr, Position);
	  Position.Dispose();
	}
   }

   public bool Initialized
   {
	// Marshalled as a one-byte U1 in both directions.
	get { return BuiltIn_getInitializedData(_sharedPtr); }
	set { BuiltIn_setInitializedData(_sharedPtr, value); }
   }

   public int Count
   {
	// Plain int passed straight through, like Record, Type, Mode and Quantity.
	get { return BuiltIn_getCountData(_sharedPtr); }
	set { BuiltIn_setCountData(_sharedPtr, value); }
   }

   public int Quantity
   {
	get { return BuiltIn_getQuantityData(_sharedPtr); }
	set { BuiltIn_setQuantityData(_sharedPtr, value); }
   }

   public string Date
   {
	get
   {
        // Same buffer read as Position, with the native Date getter.
        Core.ArrayFromC retVal = new Core.ArrayFromC(0);
 	     BuiltIn_getDateData(ref retVal, _sharedPtr);
 	     return retVal.DataAsString(() => this.Date);
	}
	set
	{
	  // Same buffer write as Position; the buffer is disposed once the native setter returns.
	  Core.ArrayFromC Date = new Core.ArrayFromC(0);
	  Date.ReadFrom(value);
	  BuiltIn_setDateData (_sharedPtr, Date);
	  Date.Dispose();
	}
   }

   public string File
   {
	get
   {
        // Same buffer read as Position, with the native File getter.
        Core.ArrayFromC retVal = new Core.ArrayFromC(0);
 	     BuiltIn_getFileData(ref retVal, _sharedPtr);
 	     return retVal.DataAsString(() => this.File);
	}
	set
	{
	  // Same buffer write as Position, with the native File setter.
	  Core.ArrayFromC File = new Core.ArrayFromC(0);
	  File.ReadFrom(value);
	  BuiltIn_setFileData (_sharedPtr, File);
	  File.Dispose();
	}
   }

   public string Alias
   {
	get
   {
        // Same buffer read as Position, with the native Alias getter.
        Core.ArrayFromC retVal = new Core.ArrayFromC(0);
 	     BuiltIn_getAliasData(ref retVal, _sharedPtr);
 	     return retVal.DataAsString(() => this.Alias);
	}
	set
	{
	  Core.ArrayFromC Alias = new Core.ArrayFromC(0);
	  Alias.ReadFrom(value);
	  BuiltIn_setAliasData (_sharedPtr, Alias);
	  Alias.Dispose();
	}
   }

   public string Description
   {
	get
   {
        // Same buffer read as Position, with the native Description getter.
        Core.ArrayFromC retVal = new Core.ArrayFromC(0);
 	     BuiltIn_getDescriptionData(ref retVal, _sharedPtr);
 	     return retVal.DataAsString(() => this.Description);
	}
	set
	{
	  Core.ArrayFromC Description = new Core.ArrayFromC(0);
	  Description.ReadFrom(value);
	  BuiltIn_setDescriptionData (_sharedPtr, Description);
	  Description.Dispose();
	}
   }

   public string Annotation
   {
	get
   {
        // Same buffer read as Position, with the native Annotation getter.
        Core.ArrayFromC retVal = new Core.ArrayFromC(0);
 	     BuiltIn_getAnnotationData(ref retVal, _sharedPtr);
 	     return retVal.DataAsString(() => this.Annotation);
	}
	set
	{
	  Core.ArrayFromC Annotation = new Core.ArrayFromC(0);
	  Annotation.ReadFrom(value);
	  BuiltIn_setAnnotationData (_sharedPtr, Annotation);
	  Annotation.Dispose();
	}
   }

   public string AddText1
   {
	get
   {
        // AddText1, AddText2 and AddText3 each use their own native getter and setter with the
        // Position buffer pattern.
        Core.ArrayFromC retVal = new Core.ArrayFromC(0);
 	     BuiltIn_getAddText1Data(ref retVal, _sharedPtr);
 	     return retVal.DataAsString(() => this.AddText1);
	}
	set
	{
	  Core.ArrayFromC AddText1 = new Core.ArrayFromC(0);
	  AddText1.ReadFrom(value);
	  BuiltIn_setAddText1Data (_sharedPtr, AddText1);
	  AddText1.Dispose();
	}
   }

   public string AddText2
   {
	get
   {
        Core.ArrayFromC retVal = new Core.ArrayFromC(0);
 	     BuiltIn_getAddText2Data(ref retVal, _sharedPtr);
 	     return retVal.DataAsString(() => this.AddText2);
	}
	set
	{
	  Core.ArrayFromC AddText2 = new Core.ArrayFromC(0);
	  AddText2.ReadFrom(value);
	  BuiltIn_setAddText2Data (_sharedPtr, AddText2);
	  AddText2.Dispose();
	}
   }

   public string AddText3
   {
	get
   {
        Core.ArrayFromC retVal = new Core.ArrayFromC(0);
 	     BuiltIn_getAddText3Data(ref retVal, _sharedPtr);
 	     return retVal.DataAsString(() => this.AddText3);
	}
	set
	{
	  Core.ArrayFromC AddText3 = new Core.ArrayFromC(0);
	  AddText3.ReadFrom(value);
	  BuiltIn_setAddText3Data (_sharedPtr, AddText3);
	  AddText3.Dispose();
	}
   }

   public string Locker
   {
	get
   {
        // Same buffer read as Position, with the native Locker getter.
        Core.ArrayFromC retVal = new Core.ArrayFromC(0);
 	     BuiltIn_getLockerData(ref retVal, _sharedPtr);
 	     return retVal.DataAsString(() => this.Locker);
	}
	set
	{
	  Core.ArrayFromC Locker = new Core.ArrayFromC(0);
	  Locker.ReadFrom(value);
	  BuiltIn_setLockerData (_sharedPtr, Locker);
	  Locker.Dispose();
	}
   }

	public ListWrapper<Addition> Additions
	{
        get
		{
			// Each read builds a new list wrapper from element handles filled in by native code.
			Core.ArrayFromC retVal = new Core.ArrayFromC(0);
			BuiltIn_getAdditionsData(ref retVal, _sharedPtr);
			// Each element handle becomes an Addition through the IntPtr constructor. The wrapper
			// also receives a fresh handle to this object from CreateNonOwnedSharedPtr, plus the
			// native destroy, add, clear, insert, remove and removeAt functions, so edits made
			// through the list call back into native code.
			return retVal.DataAsListStructPtr<Addition> ((IntPtr intptr)=>{return new Addition(intptr);}, this.CreateNonOwnedSharedPtr(), BuiltIn_destroyData, BuiltIn_addAdditionsData, BuiltIn_clearAdditionsData, BuiltIn_insertAdditionsData, BuiltIn_removeAdditionsData, BuiltIn_removeAtAdditionsData);
		}
		set
		{
			Core.ArrayFromC Additions = new Core.ArrayFromC(0);
			// Only each Addition's SharedPtr is written into the buffer. The Addition objects keep
			// their own handles, and the buffer is disposed after the native setter returns.
			Additions.ReadFromListStructPtr (value, (Addition structPtr)=>{return structPtr.SharedPtr;});
			BuiltIn_setAdditionsData (_sharedPtr, Additions);
			Additions.Dispose();
		}
	}


	public void ResizeAdditions(int newSize)
	{
	  // Passes newSize straight to native code, with no range check on the managed side.
	  BuiltIn_resizeAdditionsData(_sharedPtr, newSize);
	}
   }
}
