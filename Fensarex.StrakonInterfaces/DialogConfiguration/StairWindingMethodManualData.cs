/*
 * Wraps a native manual-winding record whose only field is a list of tread records, reached
 * through an IntPtr handle. The Treads getter builds a ListWrapper over the native list and hands
 * it add, clear, insert, remove and removeAt callbacks, plus a separate handle from
 * CreateNonOwnedSharedPtr and the destroy function. The setter copies the handles of a managed
 * list into an ArrayFromC buffer. The parameterless constructor creates the native object and
 * seeds an empty list through DefaultStairWindingMethodManualData, found by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

using Fensarex.StrakonInterfaces.Core;

    namespace Fensarex.StrakonInterfaces.DialogConfiguration {
        [ Serializable()]
        public class StairWindingMethodManualData: IEquatable<StairWindingMethodManualData>, IHasSharedPtr, ICloneable
{
		/// <summary>
		/// Handle to the native object; it is owned by this instance and released by the finalizer.
		/// </summary>
		protected IntPtr _sharedPtr;
		
		/* function extern definitions */
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr DialogConfiguration_makeStairWindingMethodManualData();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr DialogConfiguration_makeCopyStairWindingMethodManualData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr DialogConfiguration_makeCloneStairWindingMethodManualData(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr DialogConfiguration_makeEmptySharedPtrStairWindingMethodManualData();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern bool DialogConfiguration_isEmptySharedPtrStairWindingMethodManualData(
			IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void DialogConfiguration_destroyStairWindingMethodManualData(IntPtr ptr);
		/// <summary>
		/// ResizeTreads passes its size straight to this call, with no range check on the managed
		/// side.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void DialogConfiguration_resizeTreadsStairWindingMethodManualData(
			IntPtr ptr
			, int newSize);
		/* additional functions for managing list */
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void DialogConfiguration_addTreadsStairWindingMethodManualData(
			IntPtr ptr,
			IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void DialogConfiguration_clearTreadsStairWindingMethodManualData(
			IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void DialogConfiguration_insertTreadsStairWindingMethodManualData(
			IntPtr ptr,
			int idx,
			IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern bool DialogConfiguration_removeTreadsStairWindingMethodManualData(
			IntPtr ptr,
			IntPtr objSharedPtr);
		/* function object extern definitions */
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void DialogConfiguration_removeAtTreadsStairWindingMethodManualData(
			IntPtr ptr, int idx);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void DialogConfiguration_getTreadsStairWindingMethodManualData(
			ref ArrayFromC retVal, 
			IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void  DialogConfiguration_setTreadsStairWindingMethodManualData(
			IntPtr ptr, 
			ArrayFromC Treads);
		
		/// <summary>
		/// Public so the constructor's GetMethod lookup can find it. Assigning an empty list sends
		/// a zero-length buffer to the native setter.
		/// </summary>
		public void DefaultStairWindingMethodManualData()
		{
				Treads = new System.Collections.Generic.List<StairWindingMethodManualTreadData>() ;//NONATIVE
		}
		
		
		
		 //GENERATEDCODE BEGINHAND #StairWindingMethodManualData.hand.cs
		public double NarrowestLastTread(
			double defaultValue)
		{
			// Each use of Treads fetches the list from native code again and builds a new wrapper.
			// For a last tread with Left 0.3 and Right 0.25 the result is 0.25, and an empty list
			// returns defaultValue unchanged.
			if( Treads.Count>0) {
				var lastTread = Treads[Treads.Count-1];
				double l = lastTread.Left;
				double r = lastTread.Right;
				return Math.Min(l, r);
			}
			return defaultValue;
		}

		 //GENERATEDCODE ENDHAND #StairWindingMethodManualData.hand.cs

		public bool Equals(StairWindingMethodManualData other)
		{
			// Compares only the Treads lists, through the Equals of the ListWrapper that each
			// getter builds.
			if( !Treads .Equals(other.Treads)) { return false; }
			return true;
		}

		//ctor
		public StairWindingMethodManualData()
		{
			// The native object is created before the defaults run, because the Treads setter
			// writes through this handle.
			_sharedPtr = DialogConfiguration_makeStairWindingMethodManualData();
			
			/* Init default values using reflection */

			var type = GetType();
			// If no public method with this name is found on the runtime type, the list keeps
			// whatever the native constructor gave it.
			var defaultingFunction = type.GetMethod("DefaultStairWindingMethodManualData");
			if( defaultingFunction != null) {
				defaultingFunction.Invoke( this,  null);
			}
		}


		/// <summary>
		/// Adopts the handle as its owner; no defaults are applied.
		/// </summary>
		public StairWindingMethodManualData(IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}

		/// <summary>
		/// IntPtr.Zero in gives IntPtr.Zero out; any other result is a handle the caller must
		/// release.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr()
		{
			if( _sharedPtr!=IntPtr.Zero) {
				return DialogConfiguration_makeCopyStairWindingMethodManualData(_sharedPtr);
			} else {
			    return IntPtr.Zero;
			}
		}

		public StairWindingMethodManualData MakeClone()
		{
			if( _sharedPtr==IntPtr.Zero) { return null; }

			return new StairWindingMethodManualData(DialogConfiguration_makeCloneStairWindingMethodManualData(_sharedPtr));
		}


		/// <summary>
		/// Blocks field-by-field copies, which would leave two finalizers destroying one handle.
		/// </summary>
		object MemberwiseClone()
		{
			// Shall not be used. The object needs to be cloned s.t. the pointer to the native counterpart is correctly created.
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		
		/// <summary>
		/// May return null, as MakeClone does for a zero handle.
		/// </summary>
		public object Clone()
		{
			return MakeClone();
		}

		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DialogConfiguration_makeEmptySharedPtrStairWindingMethodManualData();
		}

		/// <summary>
		/// The zeroing inside the lock keeps the destroy call to at most once per instance.
		/// </summary>
		~StairWindingMethodManualData()
		{
			lock(this) {
				if (_sharedPtr != IntPtr.Zero) {
					DialogConfiguration_destroyStairWindingMethodManualData(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
		}

		public static bool IsEmptySharedPtr(IntPtr psharedptr) {
			return (psharedptr == IntPtr.Zero || DialogConfiguration_isEmptySharedPtrStairWindingMethodManualData(psharedptr) == true);
		}

		/// <summary>
		/// IntPtr.Zero is ignored; any other handle goes to the native destroy call.
		/// </summary>
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if( psharedptr!=IntPtr.Zero) {
				DialogConfiguration_destroyStairWindingMethodManualData(psharedptr);
			}
		}

		public IntPtr SharedPtr { get { return _sharedPtr; } }
		public ListWrapper<StairWindingMethodManualTreadData> Treads
		{
			get
			{
				ArrayFromC arr = new ArrayFromC(0);
				DialogConfiguration_getTreadsStairWindingMethodManualData(ref arr, _sharedPtr);
				// Each element handle is wrapped in a new StairWindingMethodManualTreadData. The
				// list wrapper gets its own non-owned handle to this object and the destroy
				// function, so it does not depend on this instance's _sharedPtr staying alive.
				return arr.DataAsListStructPtr<StairWindingMethodManualTreadData>((intptr)=>{ return new StairWindingMethodManualTreadData(intptr); }, CreateNonOwnedSharedPtr(),
					DialogConfiguration_destroyStairWindingMethodManualData,
						DialogConfiguration_addTreadsStairWindingMethodManualData,
						DialogConfiguration_clearTreadsStairWindingMethodManualData,
						DialogConfiguration_insertTreadsStairWindingMethodManualData,
						DialogConfiguration_removeTreadsStairWindingMethodManualData,
						DialogConfiguration_removeAtTreadsStairWindingMethodManualData);
			}
			set
			{
				ArrayFromC arr = new ArrayFromC(0);
				// Only each element's SharedPtr goes into the buffer, so the tread objects keep
				// their own handles.
				arr.ReadFromListStructPtr<StairWindingMethodManualTreadData>(value, structPtr => structPtr.SharedPtr);
				DialogConfiguration_setTreadsStairWindingMethodManualData(_sharedPtr, arr);
				arr.Dispose();
			}
		}
		
		/// <summary>
		/// Resizes the native list in place; the new size is passed through unchecked.
		/// </summary>
		public void ResizeTreads(int newSize)
		{
			DialogConfiguration_resizeTreadsStairWindingMethodManualData(_sharedPtr, newSize);
		}
	}
}
