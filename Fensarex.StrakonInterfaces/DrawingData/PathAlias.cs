/*
 * Wraps a native path-alias record held in dkse-x64.dll behind a managed object that keeps only
 * the handle in _sharedPtr. Each string property crosses into native code through an ArrayFromC
 * buffer, so no value is cached here. The parameterless constructor allocates a fresh native
 * object, and the IntPtr constructor adopts an existing handle. In both cases the finalizer
 * destroys the handle, so each handle must belong to one wrapper. MakeClone and
 * CreateNonOwnedSharedPtr hand out separate native handles rather than sharing this one.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DrawingData
{
	[Serializable]
public class PathAlias : IEquatable<PathAlias>, IHasSharedPtr, ICloneable
{
	/// <summary>
	/// Native handle owned by this instance; zero means no native object, and the finalizer sets it
	/// back to zero after destroying it.
	/// </summary>
	protected IntPtr _sharedPtr;

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	static extern IntPtr DrawingData_makePathAlias();

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	static extern IntPtr DrawingData_makeCopyPathAlias( IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	static extern IntPtr DrawingData_makeClonePathAlias( IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	static extern IntPtr DrawingData_makeEmptySharedPtrPathAlias();

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	static extern bool DrawingData_isEmptySharedPtrPathAlias( IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	static extern void DrawingData_destroyPathAlias( IntPtr ptr);


	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern void DrawingData_getOriginalPathPathAlias(ref ArrayFromC retVal, IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern void DrawingData_setOriginalPathPathAlias(IntPtr ptr, ArrayFromC OriginalPath);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern void DrawingData_getEntryNamePathAlias(ref ArrayFromC retVal, IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern void DrawingData_setEntryNamePathAlias(IntPtr ptr, ArrayFromC EntryName);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern void DrawingData_getAliasPathAlias(ref ArrayFromC retVal, IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)] 
    static extern void DrawingData_setAliasPathAlias(IntPtr ptr, ArrayFromC Alias);


	/// <summary>
	/// Compares the three strings read from both native objects; other must be non-null because its
	/// properties are read directly.
	/// </summary>
	public bool Equals(PathAlias other)
	{		if (!OriginalPath.Equals(other.OriginalPath))
			return false;	
		if (!EntryName.Equals(other.EntryName))
			return false;	
		if (!Alias.Equals(other.Alias))
			return false;	
		return true;
	}

	/// <summary>
	/// The native clone gets its own handle, so the result is finalized independently of this
	/// instance; with no handle there is nothing to clone and null comes back.
	/// </summary>
	public PathAlias MakeClone()
	{
		if (_sharedPtr == IntPtr.Zero)
			return null;
		else
			return new PathAlias(DrawingData_makeClonePathAlias(_sharedPtr));
	}

	/// <summary>
	/// Hides the inherited shallow copy inside this class: a memberwise copy would share
	/// _sharedPtr, and both finalizers would then destroy the same handle.
	/// </summary>
	private object MemberwiseClone()
	{
		throw new Exception("Can not memberwise clone! Use MakeClone instead.");
	}

	public object Clone()
	{
		return MakeClone();
	}

	/// <summary>
	/// The returned handle is not wrapped, so nothing finalizes it; release it with
	/// DestroySharedPtr.
	/// </summary>
	public static IntPtr CreateNonOwnedEmptySharedPtr()
	{
		return DrawingData_makeEmptySharedPtrPathAlias();
	}

	
	
	public PathAlias()
	{
		_sharedPtr = DrawingData_makePathAlias();
		// make sure the default values are set
		var cloneMethod = this.GetType().GetMethod("DefaultPathAlias");
			if (cloneMethod != null)
			cloneMethod.Invoke(this, null);
	}

	/// <summary>
	/// Adopts psharedptr without copying it; the finalizer will destroy it, so the caller must not
	/// destroy it as well.
	/// </summary>
	public PathAlias(IntPtr psharedptr) {
		_sharedPtr = psharedptr;
	}

	/// <summary>
	/// The native copy is not tracked by this wrapper, so the caller must release it; zero comes
	/// back when this instance has no handle.
	/// </summary>
	public IntPtr CreateNonOwnedSharedPtr()
	{
		if (_sharedPtr != IntPtr.Zero)
			return DrawingData_makeCopyPathAlias(_sharedPtr);
		return IntPtr.Zero;
	}
	
	public static bool IsEmptySharedPtr( IntPtr psharedptr)
	{
		return psharedptr == IntPtr.Zero || DrawingData_isEmptySharedPtrPathAlias(psharedptr);
	}

	public static void DestroySharedPtr( IntPtr psharedptr)
	{
		if (psharedptr != IntPtr.Zero)
			DrawingData_destroyPathAlias(psharedptr);
	}

	/// <summary>
	/// Destroys the owned handle once; clearing _sharedPtr afterwards makes any repeat do nothing.
	/// </summary>
	~PathAlias()
	{
		lock(this)
		{
			if (_sharedPtr != IntPtr.Zero)
			{
				DrawingData_destroyPathAlias(_sharedPtr);
				_sharedPtr = IntPtr.Zero;
			}
		}
	}

	public IntPtr SharedPtr { get{ return _sharedPtr; } }

public string OriginalPath
{
	get
	{
		var retVal = new ArrayFromC(0);
		DrawingData_getOriginalPathPathAlias(ref retVal, _sharedPtr);
		return ArrayFromCSpecialization.DataAsString(retVal, () => OriginalPath);
	}
	set
	{
		// This local buffer shares the property's name and hides it inside the setter; it is
		// filled from value, handed to native code, and disposed only after that call returns.
		var OriginalPath = new ArrayFromC(0);
		ArrayFromCSpecialization.ReadFrom(ref OriginalPath, value);
		DrawingData_setOriginalPathPathAlias(_sharedPtr, OriginalPath);
		OriginalPath.Dispose();
	}
}

public string EntryName
{
	get
	{
		var retVal = new ArrayFromC(0);
		DrawingData_getEntryNamePathAlias(ref retVal, _sharedPtr);
		return ArrayFromCSpecialization.DataAsString(retVal, () => EntryName);
	}
	set
	{
		var EntryName = new ArrayFromC(0);
		ArrayFromCSpecialization.ReadFrom(ref EntryName, value);
		DrawingData_setEntryNamePathAlias(_sharedPtr, EntryName);
		EntryName.Dispose();
	}
}

public string Alias
{
	get
	{
		var retVal = new ArrayFromC(0);
		DrawingData_getAliasPathAlias(ref retVal, _sharedPtr);
		return ArrayFromCSpecialization.DataAsString(retVal, () => Alias);
	}
	set
	{
		var Alias = new ArrayFromC(0);
		ArrayFromCSpecialization.ReadFrom(ref Alias, value);
		DrawingData_setAliasPathAlias(_sharedPtr, Alias);
		Alias.Dispose();
	}
}
}
}
