/*
 * Wraps a native item-marking record that lives behind an opaque pointer, so .NET code can read
 * and write its position text, quantity, modified value and nested ItemMarkingInput through
 * P/Invoke calls into dkse-x64.dll. Each instance keeps one pointer in _sharedPtr, and every
 * property passes it to a native getter or setter. The finalizer hands the pointer to the native
 * destroy call. The parameterless constructor asks the library for a new record, while the IntPtr
 * constructor adopts a pointer made elsewhere, for example by MakeClone. Static helpers create,
 * test and destroy pointers that no wrapper holds.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DrawingData
{
	[Serializable]
	public class ItemMarkingData: System.IEquatable<ItemMarkingData>, IHasSharedPtr, ICloneable
	{
		//declarations
		protected IntPtr _sharedPtr;
		
		//imports
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern IntPtr DrawingData_makeItemMarkingData();

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern IntPtr DrawingData_makeCopyItemMarkingData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern IntPtr DrawingData_makeCloneItemMarkingData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern IntPtr DrawingData_makeEmptySharedPtrItemMarkingData();

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern bool DrawingData_isEmptySharedPtrItemMarkingData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_destroyItemMarkingData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_getPositionItemMarkingData(ref ArrayFromC retVal, IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_setPositionItemMarkingData(IntPtr ptr, ArrayFromC Position);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern int DrawingData_getQuantityItemMarkingData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_setQuantityItemMarkingData(IntPtr ptr, int Quantity);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern int DrawingData_getModifiedItemMarkingData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_setModifiedItemMarkingData(IntPtr ptr, int Modified);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern IntPtr DrawingData_getDataItemMarkingData(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_setDataItemMarkingData(IntPtr ptr, IntPtr Data);

		/// <summary>
		/// Values are read through the native getters, so wrappers over different pointers are
		/// equal when their fields match. Data matches when both sides are null, or both are
		/// non-null and ItemMarkingInput.Equals agrees; a null Data on only one side returns false.
		/// </summary>
		public bool Equals(ItemMarkingData other)
		{
			if (!Position.Equals(other.Position)) return false;
			if (!Quantity.Equals(other.Quantity)) return false;
			if (!Modified.Equals(other.Modified)) return false;
			if ((Data==null)!=(other.Data==null)) return false;
			if (Data!=null && other.Data!=null && !Data.Equals(other.Data)) return false;
			return true;
		}
		public ItemMarkingData MakeClone()
		{
			// A wrapper with no record yields null rather than sending IntPtr.Zero to the native
			// clone call; otherwise the new wrapper adopts the returned pointer.
			if (_sharedPtr == IntPtr.Zero) return null;
			return new ItemMarkingData(DrawingData_makeCloneItemMarkingData(_sharedPtr));
		}
		/// <summary>
		/// Calls to MemberwiseClone inside this class reach this method and throw. A field copy
		/// would leave two wrappers with one pointer, and both finalizers would destroy it.
		/// </summary>
		private object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		public object Clone()
		{
			return MakeClone();
		}
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DrawingData_makeEmptySharedPtrItemMarkingData();
		}

		public ItemMarkingData()
		{
			_sharedPtr = DrawingData_makeItemMarkingData();
			//call default constructor if it exists for setting automatic values
			MethodInfo constructorMethod=GetType().GetMethod("DefaultItemMarkingData");
			if (constructorMethod!=null) constructorMethod.Invoke(this,null);
		}
		/// <summary>
		/// The pointer is adopted as is and destroyed by this wrapper's finalizer, so it must not
		/// also be destroyed or adopted elsewhere.
		/// </summary>
		public ItemMarkingData(IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}
		public IntPtr CreateNonOwnedSharedPtr()
		{
			if (_sharedPtr!=IntPtr.Zero)
				return DrawingData_makeCopyItemMarkingData(_sharedPtr);
			return IntPtr.Zero;
		}
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr==IntPtr.Zero)
				return true;
			return DrawingData_isEmptySharedPtrItemMarkingData(psharedptr);
		}
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr!=IntPtr.Zero)
				DrawingData_destroyItemMarkingData(psharedptr);
		}
		~ItemMarkingData()
		{
			lock (this)
			{
				if (_sharedPtr!=IntPtr.Zero)
				{
					// Zeroing after the destroy keeps later calls on this wrapper from passing the
					// freed pointer back to the library.
					DrawingData_destroyItemMarkingData(_sharedPtr);
					_sharedPtr=IntPtr.Zero;
				}
			}
		}

		public IntPtr SharedPtr {get{return _sharedPtr;} }
		public string Position{get{ArrayFromC retVal = new ArrayFromC(0); DrawingData_getPositionItemMarkingData(ref retVal, _sharedPtr); return retVal.DataAsString(()=>Position); }
			set{var valueObject = new ArrayFromC(0); valueObject.ReadFrom(value); DrawingData_setPositionItemMarkingData(_sharedPtr, valueObject); valueObject.Dispose(); } }
		public int Quantity{get{return DrawingData_getQuantityItemMarkingData(_sharedPtr);} set{DrawingData_setQuantityItemMarkingData(_sharedPtr, value); } }
		public int Modified{get{return DrawingData_getModifiedItemMarkingData(_sharedPtr);} set{DrawingData_setModifiedItemMarkingData(_sharedPtr, value); } }
		/// <summary>
		/// Each read wraps the returned pointer in a new ItemMarkingInput, or returns null for
		/// IntPtr.Zero. Two reads therefore give two wrappers, and each one destroys its own
		/// pointer.
		/// </summary>
		public ItemMarkingInput Data
		{	get
			{
				IntPtr retval = DrawingData_getDataItemMarkingData(_sharedPtr);
				if (retval==IntPtr.Zero) return null;
				return new ItemMarkingInput(retval);
			}
			set
			{
				if (value==null)
				{
					// Null is sent as IntPtr.Zero; for a non-null value, the wrapper keeps its
					// pointer and only passes a reference to it to the native setter.
					DrawingData_setDataItemMarkingData(_sharedPtr, IntPtr.Zero);
				}
				else
				DrawingData_setDataItemMarkingData(_sharedPtr, value.SharedPtr);
			}
		}
	}
}
