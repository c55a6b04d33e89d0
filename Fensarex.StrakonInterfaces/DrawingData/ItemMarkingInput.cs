/*
 * Wraps a native record of marking input values: width, height and length as doubles, material and
 * part type as ints, and five text fields, all reached through P/Invoke into dkse-x64.dll. The
 * record lives behind _sharedPtr, and each property forwards that pointer to a native getter or
 * setter, so nothing is cached on the managed side. Lifetime follows one rule: the wrapper that
 * holds a pointer destroys it in its finalizer. MakeClone and the IntPtr constructor create such
 * holders, while CreateNonOwnedSharedPtr and CreateNonOwnedEmptySharedPtr return pointers no
 * wrapper tracks. ItemMarkingData exposes a record of this type through its Data property.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DrawingData
{
	[Serializable]
	public class ItemMarkingInput: System.IEquatable<ItemMarkingInput>, IHasSharedPtr, ICloneable
	{
		//declarations
		protected IntPtr _sharedPtr;
		
		//imports
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern IntPtr DrawingData_makeItemMarkingInput();

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern IntPtr DrawingData_makeCopyItemMarkingInput(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern IntPtr DrawingData_makeCloneItemMarkingInput(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern IntPtr DrawingData_makeEmptySharedPtrItemMarkingInput();

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern bool DrawingData_isEmptySharedPtrItemMarkingInput(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_destroyItemMarkingInput(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern double DrawingData_getWidthItemMarkingInput(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_setWidthItemMarkingInput(IntPtr ptr, double Width);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern double DrawingData_getHeightItemMarkingInput(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_setHeightItemMarkingInput(IntPtr ptr, double Height);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern double DrawingData_getLengthItemMarkingInput(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_setLengthItemMarkingInput(IntPtr ptr, double Length);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern int DrawingData_getMaterialItemMarkingInput(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_setMaterialItemMarkingInput(IntPtr ptr, int Material);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern int DrawingData_getPartTypeItemMarkingInput(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_setPartTypeItemMarkingInput(IntPtr ptr, int PartType);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_getAddition1ItemMarkingInput(ref ArrayFromC retVal, IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_setAddition1ItemMarkingInput(IntPtr ptr, ArrayFromC Addition1);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_getAddition2ItemMarkingInput(ref ArrayFromC retVal, IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_setAddition2ItemMarkingInput(IntPtr ptr, ArrayFromC Addition2);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_getAddition3ItemMarkingInput(ref ArrayFromC retVal, IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_setAddition3ItemMarkingInput(IntPtr ptr, ArrayFromC Addition3);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_getAddition4ItemMarkingInput(ref ArrayFromC retVal, IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_setAddition4ItemMarkingInput(IntPtr ptr, ArrayFromC Addition4);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_getAddition5ItemMarkingInput(ref ArrayFromC retVal, IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_setAddition5ItemMarkingInput(IntPtr ptr, ArrayFromC Addition5);

		/// <summary>
		/// Fields are read from the native record in turn, and the method stops at the first
		/// mismatch. Doubles use double.Equals, so NaN matches NaN and 0.0 matches -0.0, where ==
		/// would say otherwise. The Addition strings use string.Equals, which is ordinal, so "a"
		/// and "A" differ.
		/// </summary>
		public bool Equals(ItemMarkingInput other)
		{
			if (!Width.Equals(other.Width)) return false;
			if (!Height.Equals(other.Height)) return false;
			if (!Length.Equals(other.Length)) return false;
			if (!Material.Equals(other.Material)) return false;
			if (!PartType.Equals(other.PartType)) return false;
			if (!Addition1.Equals(other.Addition1)) return false;
			if (!Addition2.Equals(other.Addition2)) return false;
			if (!Addition3.Equals(other.Addition3)) return false;
			if (!Addition4.Equals(other.Addition4)) return false;
			if (!Addition5.Equals(other.Addition5)) return false;
			return true;
		}
		public ItemMarkingInput MakeClone()
		{
			// A wrapper without a record returns null instead of calling the native clone with
			// IntPtr.Zero; the resulting wrapper owns the returned pointer.
			if (_sharedPtr == IntPtr.Zero) return null;
			return new ItemMarkingInput(DrawingData_makeCloneItemMarkingInput(_sharedPtr));
		}
		private object MemberwiseClone()
		{
			// Throws for any MemberwiseClone call inside this class, since two wrappers sharing
			// one pointer would both destroy it at finalization.
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		public object Clone()
		{
			// Forwards to MakeClone, so Clone can also return null.
			return MakeClone();
		}
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			// No wrapper holds the returned pointer, so nothing here frees it; DestroySharedPtr is
			// the shown way to release it.
			return DrawingData_makeEmptySharedPtrItemMarkingInput();
		}

		public ItemMarkingInput()
		{
			_sharedPtr = DrawingData_makeItemMarkingInput();
			//call default constructor if it exists for setting automatic values
			MethodInfo constructorMethod=GetType().GetMethod("DefaultItemMarkingInput");
			if (constructorMethod!=null) constructorMethod.Invoke(this,null);
		}
		public ItemMarkingInput(IntPtr psharedptr)
		{
			// The pointer is taken without copying, and the finalizer will destroy it.
			_sharedPtr = psharedptr;
		}
		public IntPtr CreateNonOwnedSharedPtr()
		{
			// For a wrapper with no record this returns IntPtr.Zero without calling the library;
			// otherwise the native copy call returns a pointer this wrapper never destroys.
			if (_sharedPtr!=IntPtr.Zero)
				return DrawingData_makeCopyItemMarkingInput(_sharedPtr);
			return IntPtr.Zero;
		}
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			// A zero pointer counts as empty without a native call.
			if (psharedptr==IntPtr.Zero)
				return true;
			return DrawingData_isEmptySharedPtrItemMarkingInput(psharedptr);
		}
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			// Zero pointers are skipped, so calling this with IntPtr.Zero does nothing.
			if (psharedptr!=IntPtr.Zero)
				DrawingData_destroyItemMarkingInput(psharedptr);
		}
		~ItemMarkingInput()
		{
			lock (this)
			{
				// The check stops a wrapper built around IntPtr.Zero from reaching the native
				// destroy.
				if (_sharedPtr!=IntPtr.Zero)
				{
					DrawingData_destroyItemMarkingInput(_sharedPtr);
					_sharedPtr=IntPtr.Zero;
				}
			}
		}

		/// <summary>
		/// The caller gets the raw pointer without taking ownership; this wrapper still destroys
		/// it, so the pointer must not outlive the wrapper.
		/// </summary>
		public IntPtr SharedPtr {get{return _sharedPtr;} }
		/// <summary>
		/// Each get and set goes straight to the native record, so values written through one
		/// wrapper are visible through another wrapper of the same pointer.
		/// </summary>
		public double Width{get{return DrawingData_getWidthItemMarkingInput(_sharedPtr);} set{DrawingData_setWidthItemMarkingInput(_sharedPtr, value); } }
		public double Height{get{return DrawingData_getHeightItemMarkingInput(_sharedPtr);} set{DrawingData_setHeightItemMarkingInput(_sharedPtr, value); } }
		public double Length{get{return DrawingData_getLengthItemMarkingInput(_sharedPtr);} set{DrawingData_setLengthItemMarkingInput(_sharedPtr, value); } }
		public int Material{get{return DrawingData_getMaterialItemMarkingInput(_sharedPtr);} set{DrawingData_setMaterialItemMarkingInput(_sharedPtr, value); } }
		public int PartType{get{return DrawingData_getPartTypeItemMarkingInput(_sharedPtr);} set{DrawingData_setPartTypeItemMarkingInput(_sharedPtr, value); } }
		/// <summary>
		/// The native getter fills a zero-sized ArrayFromC passed by ref, and DataAsString converts
		/// that buffer into the returned string.
		/// </summary>
		public string Addition1{get{ArrayFromC retVal = new ArrayFromC(0); DrawingData_getAddition1ItemMarkingInput(ref retVal, _sharedPtr); return retVal.DataAsString(()=>Addition1); }
			// The text is copied into a temporary ArrayFromC, passed by value to the native
			// setter, and then disposed once the call returns.
			set{var valueObject = new ArrayFromC(0); valueObject.ReadFrom(value); DrawingData_setAddition1ItemMarkingInput(_sharedPtr, valueObject); valueObject.Dispose(); } }
		public string Addition2{get{ArrayFromC retVal = new ArrayFromC(0); DrawingData_getAddition2ItemMarkingInput(ref retVal, _sharedPtr); return retVal.DataAsString(()=>Addition2); }
			set{var valueObject = new ArrayFromC(0); valueObject.ReadFrom(value); DrawingData_setAddition2ItemMarkingInput(_sharedPtr, valueObject); valueObject.Dispose(); } }
		public string Addition3{get{ArrayFromC retVal = new ArrayFromC(0); DrawingData_getAddition3ItemMarkingInput(ref retVal, _sharedPtr); return retVal.DataAsString(()=>Addition3); }
			set{var valueObject = new ArrayFromC(0); valueObject.ReadFrom(value); DrawingData_setAddition3ItemMarkingInput(_sharedPtr, valueObject); valueObject.Dispose(); } }
		public string Addition4{get{ArrayFromC retVal = new ArrayFromC(0); DrawingData_getAddition4ItemMarkingInput(ref retVal, _sharedPtr); return retVal.DataAsString(()=>Addition4); }
			set{var valueObject = new ArrayFromC(0); valueObject.ReadFrom(value); DrawingData_setAddition4ItemMarkingInput(_sharedPtr, valueObject); valueObject.Dispose(); } }
		/// <summary>
		/// Addition5 follows the same buffer round trip as Addition1 through Addition4, each with
		/// its own pair of native functions.
		/// </summary>
		public string Addition5{get{ArrayFromC retVal = new ArrayFromC(0); DrawingData_getAddition5ItemMarkingInput(ref retVal, _sharedPtr); return retVal.DataAsString(()=>Addition5); }
			set{var valueObject = new ArrayFromC(0); valueObject.ReadFrom(value); DrawingData_setAddition5ItemMarkingInput(_sharedPtr, valueObject); valueObject.Dispose(); } }
	}
}
