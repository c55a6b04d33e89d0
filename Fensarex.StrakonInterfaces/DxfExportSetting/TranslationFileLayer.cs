/*
 * Wraps one native layer-translation record that lives in dkse-x64.dll and is reached only through
 * the IntPtr handle in _sharedPtr. Each public property calls a native getter or setter on every
 * access, so the native object is the only copy of the data. Numbers and flags cross as plain
 * values, and strings cross as ArrayFromC buffers converted by ArrayFromCSpecialization. The
 * wrapper owns its handle until the finalizer destroys it. Handles made for other code by
 * CreateNonOwnedSharedPtr or CreateNonOwnedEmptySharedPtr belong to no wrapper, and
 * DestroySharedPtr releases them.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Fensarex;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DxfExportSetting{
[Serializable]
public class TranslationFileLayer : System.IEquatable<TranslationFileLayer>, IHasSharedPtr, ICloneable
{

	/// <summary>
	/// Owned native handle. It is zero after finalization, and it is zero whenever a zero handle
	/// was passed to the IntPtr constructor; properties still pass a zero handle on to the native
	/// functions.
	/// </summary>
	protected IntPtr _sharedPtr;
	

	/// <summary>
	/// Each native function below takes the record's handle; the make, makeCopy, makeClone and
	/// makeEmptySharedPtr functions return a new handle instead of changing an existing one.
	/// </summary>
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern IntPtr DxfExportSetting_makeTranslationFileLayer();

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern IntPtr DxfExportSetting_makeCopyTranslationFileLayer([In] IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern IntPtr DxfExportSetting_makeCloneTranslationFileLayer([In] IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern IntPtr DxfExportSetting_makeEmptySharedPtrTranslationFileLayer();

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern bool DxfExportSetting_isEmptySharedPtrTranslationFileLayer([In] IntPtr ptr);
		

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern void DxfExportSetting_destroyTranslationFileLayer([In] IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern int DxfExportSetting_getLayerNumberTranslationFileLayer([In] IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern void DxfExportSetting_setLayerNumberTranslationFileLayer([In] IntPtr ptr, int LayerNumber);


	/// <summary>
	/// String getters receive a caller-created ArrayFromC by reference for the native side to fill,
	/// while string setters pass the buffer by value.
	/// </summary>
	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern void DxfExportSetting_getLayerTextTranslationFileLayer(ref ArrayFromC retVal, [In] IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern void DxfExportSetting_setLayerTextTranslationFileLayer([In] IntPtr ptr, ArrayFromC LayerText);


	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern bool DxfExportSetting_getExportToFileTranslationFileLayer([In] IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern void DxfExportSetting_setExportToFileTranslationFileLayer([In] IntPtr ptr, bool ExportToFile);


	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern void DxfExportSetting_getAutoCadLayerTranslationFileLayer(ref ArrayFromC retVal, [In] IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern void DxfExportSetting_setAutoCadLayerTranslationFileLayer([In] IntPtr ptr, ArrayFromC AutoCadLayer);


	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern bool DxfExportSetting_getSetLayerPropertiesTranslationFileLayer([In] IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern void DxfExportSetting_setSetLayerPropertiesTranslationFileLayer([In] IntPtr ptr, bool SetLayerProperties);


	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern void DxfExportSetting_getColorTranslationFileLayer(ref ArrayFromC retVal, [In] IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern void DxfExportSetting_setColorTranslationFileLayer([In] IntPtr ptr, ArrayFromC Color);


	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern void DxfExportSetting_getLineTypeTranslationFileLayer(ref ArrayFromC retVal, [In] IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern void DxfExportSetting_setLineTypeTranslationFileLayer([In] IntPtr ptr, ArrayFromC LineType);


	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern double DxfExportSetting_getLineStrengthTranslationFileLayer([In] IntPtr ptr);

	[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
	private static extern void DxfExportSetting_setLineStrengthTranslationFileLayer([In] IntPtr ptr, double LineStrength);
		

	/// <summary>
	/// Compares field by field, reading every property of both objects through native calls, so two
	/// different handles with the same values are equal; it stops at the first mismatch.
	/// </summary>
	public bool Equals(TranslationFileLayer other)
	{
		if (!this.LayerNumber.Equals(other.LayerNumber)) return false;
		if (!this.LayerText.Equals(other.LayerText)) return false;
		if (!this.ExportToFile.Equals(other.ExportToFile)) return false;
		if (!this.AutoCadLayer.Equals(other.AutoCadLayer)) return false;
		if (!this.SetLayerProperties.Equals(other.SetLayerProperties)) return false;
		if (!this.Color.Equals(other.Color)) return false;
		if (!this.LineType.Equals(other.LineType)) return false;
		// Exact double comparison, so line strengths that differ only by rounding count as
		// unequal.
		if (!this.LineStrength.Equals(other.LineStrength)) return false;
		return true;
	}

	/// <summary>
	/// The returned wrapper owns the handle from the native clone function and destroys it in its
	/// own finalizer, independent of this object.
	/// </summary>
	public TranslationFileLayer MakeClone() 
	{
		if(_sharedPtr == System.IntPtr.Zero) return null;
		return new TranslationFileLayer(DxfExportSetting_makeCloneTranslationFileLayer(_sharedPtr));
	}

	/// <summary>
	/// Calls within this class reach this throwing version, because a field-by-field copy would
	/// give two wrappers the same _sharedPtr, and both finalizers would destroy it.
	/// </summary>
	private new object MemberwiseClone()
	{
		throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
	}

	/// <summary>
	/// ICloneable entry point; it returns null when this wrapper holds a zero handle.
	/// </summary>
	public object Clone()
	{
		return this.MakeClone();
	}

	/// <summary>
	/// No wrapper holds the handle this returns, so its finalizer never destroys it.
	/// </summary>
	public static IntPtr CreateNonOwnedEmptySharedPtr() // intended to pass as return value (null is always allowed as return value!)
	{
		return DxfExportSetting_makeEmptySharedPtrTranslationFileLayer();
	}

	/// <summary>
	/// The native object is created first so that an optional public method named
	/// DefaultTranslationFileLayer, found by reflection on the runtime type (which may be a
	/// subclass), can set up the new object through its properties; it is invoked with no
	/// arguments.
	/// </summary>
	public TranslationFileLayer()
	{
		this._sharedPtr = DxfExportSetting_makeTranslationFileLayer();
		MethodInfo mi = GetType().GetMethod("DefaultTranslationFileLayer");
		if (mi != null) mi.Invoke(this, null);
	}
	
	/// <summary>
	/// Takes ownership: the finalizer will destroy psharedptr, so the caller must not destroy it
	/// too or wrap it in a second object.
	/// </summary>
	public TranslationFileLayer(IntPtr psharedptr)
	{
		_sharedPtr = psharedptr;
	}

	/// <summary>
	/// Returns a new handle from the native copy function and not _sharedPtr itself, so this
	/// wrapper's finalizer cannot invalidate it; the receiver or DestroySharedPtr has to release
	/// it. It returns zero when this wrapper holds none.
	/// </summary>
	public IntPtr CreateNonOwnedSharedPtr() // intended to pass as method parameter
	{
		if (_sharedPtr != System.IntPtr.Zero) return DxfExportSetting_makeCopyTranslationFileLayer(_sharedPtr);
		else return System.IntPtr.Zero;
	}
	
	/// <summary>
	/// A zero handle counts as empty without calling native code; any other handle is checked by
	/// the native side.
	/// </summary>
	public static bool IsEmptySharedPtr(IntPtr psharedptr)
	{
		if (psharedptr != System.IntPtr.Zero) return DxfExportSetting_isEmptySharedPtrTranslationFileLayer(psharedptr);
		else return true;
	}

	/// <summary>
	/// Zero is ignored. Use this only for handles no wrapper owns, such as those from
	/// CreateNonOwnedSharedPtr, otherwise the owning wrapper's finalizer destroys the handle again.
	/// </summary>
	public static void DestroySharedPtr(IntPtr psharedptr)
	{
		if (psharedptr != System.IntPtr.Zero) DxfExportSetting_destroyTranslationFileLayer(psharedptr);
	}

	/// <summary>
	/// Setting the field to zero under the lock ensures the handle is destroyed only once. No
	/// Dispose method is shown, so release waits for garbage collection.
	/// </summary>
	~TranslationFileLayer()
	{
		lock (this)
		{
			if (_sharedPtr != System.IntPtr.Zero)
			{
				DxfExportSetting_destroyTranslationFileLayer(_sharedPtr);
				_sharedPtr = System.IntPtr.Zero;
			}
		}
	}

	/// <summary>
	/// Exposes the owned handle without handing over ownership; list setters read it to pass
	/// elements to native code.
	/// </summary>
	public IntPtr SharedPtr { get { return _sharedPtr; } }

	/// <summary>
	/// No caching: every get and set is a native call on the current handle.
	/// </summary>
	public int LayerNumber
	{
		get
		{
			return DxfExportSetting_getLayerNumberTranslationFileLayer(_sharedPtr);
		}
		set
		{
			DxfExportSetting_setLayerNumberTranslationFileLayer(_sharedPtr, value);
		}
	}

	public string LayerText
	{
		get
		{
			// The native getter fills retVal, and DataAsString converts it; the delegate passed
			// along re-reads this same property.
			ArrayFromC retVal = new ArrayFromC(0);
			DxfExportSetting_getLayerTextTranslationFileLayer(ref retVal, _sharedPtr); 
			return ArrayFromCSpecialization.DataAsString(retVal, () => LayerText);
		}
		set
		{
			// Builds a native buffer from the string, hands it to the setter, and disposes it only
			// after the native call has returned.
			ArrayFromC layerText = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref layerText, value); 
			DxfExportSetting_setLayerTextTranslationFileLayer(_sharedPtr, layerText);
			layerText.Dispose();
		}
	}

	public bool ExportToFile
	{
		get
		{
			return DxfExportSetting_getExportToFileTranslationFileLayer(_sharedPtr);
		}
		set
		{
			DxfExportSetting_setExportToFileTranslationFileLayer(_sharedPtr, value);
		}
	}

	public string AutoCadLayer
	{
		get
		{
			ArrayFromC retVal = new ArrayFromC(0);
			DxfExportSetting_getAutoCadLayerTranslationFileLayer(ref retVal, _sharedPtr); 
			return ArrayFromCSpecialization.DataAsString(retVal, () => AutoCadLayer);
		}
		set
		{
			ArrayFromC autoCadLayer = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref autoCadLayer, value); 
			DxfExportSetting_setAutoCadLayerTranslationFileLayer(_sharedPtr, autoCadLayer);
			autoCadLayer.Dispose();
		}
	}

	public bool SetLayerProperties
	{
		get
		{
			return DxfExportSetting_getSetLayerPropertiesTranslationFileLayer(_sharedPtr);
		}
		set
		{
			DxfExportSetting_setSetLayerPropertiesTranslationFileLayer(_sharedPtr, value);
		}
	}

	public string Color
	{
		get
		{
			ArrayFromC retVal = new ArrayFromC(0);
			DxfExportSetting_getColorTranslationFileLayer(ref retVal, _sharedPtr); 
			return ArrayFromCSpecialization.DataAsString(retVal, () => Color);
		}
		set
		{
			ArrayFromC color = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref color, value); 
			DxfExportSetting_setColorTranslationFileLayer(_sharedPtr, color);
			color.Dispose();
		}
	}

	public string LineType
	{
		get
		{
			ArrayFromC retVal = new ArrayFromC(0);
			DxfExportSetting_getLineTypeTranslationFileLayer(ref retVal, _sharedPtr); 
			return ArrayFromCSpecialization.DataAsString(retVal, () => LineType);
		}
		set
		{
			ArrayFromC lineType = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref lineType, value); 
			DxfExportSetting_setLineTypeTranslationFileLayer(_sharedPtr, lineType);
			lineType.Dispose();
		}
	}

	/// <summary>
	/// Stored natively as a double and returned unrounded.
	/// </summary>
	public double LineStrength
	{
		get
		{
			return DxfExportSetting_getLineStrengthTranslationFileLayer(_sharedPtr);
		}
		set
		{
			DxfExportSetting_setLineStrengthTranslationFileLayer(_sharedPtr, value);
		}
	}
}
}
