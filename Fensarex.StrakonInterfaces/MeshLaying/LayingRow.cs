/*
 * Wraps a native LayingRow object, reached through an opaque handle in _sharedPtr, and exposes its
 * three lists (mesh items, mesh attributes and Point3D locations) as ListWrapper properties. Every
 * member forwards to a Cdecl export of dkse-x64.dll and passes the handle as the first argument.
 * The finalizer releases the handle, so a handle given to the IntPtr constructor becomes owned by
 * the new object. Each list getter gives the ListWrapper a separately copied row handle plus the
 * row's add, clear, insert, remove and removeAt exports. Each setter turns a list into an
 * ArrayFromC of element handles and passes it in one call.
 */
using Fensarex.StrakonInterfaces.Core;
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;
using Fensarex.StrakonInterfaces.Geometry3D;

namespace Fensarex.StrakonInterfaces.MeshLaying
{
    [System.Serializable]
    public class LayingRow : IEquatable<LayingRow>, IHasSharedPtr, ICloneable
    {
            /// <summary>
            /// Handle to the native row. IntPtr.Zero means there is no native object: MakeClone
            /// then returns null and CreateNonOwnedSharedPtr returns IntPtr.Zero. The finalizer
            /// destroys the handle and resets it to zero.
            /// </summary>
            protected IntPtr _sharedPtr = System.IntPtr.Zero;
            /// <summary>
            /// Creates a new native row. The default constructor stores the handle it returns.
            /// </summary>
            [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            extern static IntPtr MeshLaying_makeLayingRow();

            /// <summary>
            /// Returns a new handle from an existing one. CreateNonOwnedSharedPtr uses it, and so
            /// every list getter does too.
            /// </summary>
            [DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            extern static IntPtr MeshLaying_makeCopyLayingRow(IntPtr ptr);
            
            [DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            extern static IntPtr MeshLaying_makeCloneLayingRow(IntPtr ptr);
            
            [DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            extern static IntPtr MeshLaying_makeEmptySharedPtrLayingRow();

            /// <summary>
            /// Tests a non-zero handle for emptiness. IsEmptySharedPtr checks for zero itself
            /// before it calls this.
            /// </summary>
            [DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            extern static bool MeshLaying_isEmptySharedPtrLayingRow(IntPtr ptr);

            [DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            extern static void MeshLaying_destroyLayingRow(IntPtr ptr);
			
			/// <summary>
			/// Each of the three lists has the same set of exports: resize, add, clear, insert at
			/// an index, remove by element handle (which returns bool), removeAt, get into an
			/// ArrayFromC passed by ref, and set from an ArrayFromC.
			/// </summary>
			[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            extern static void MeshLaying_resizeMeshItemsLayingRow(IntPtr ptr, int newSize);

            [DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            extern static void MeshLaying_addMeshItemsLayingRow(IntPtr ptr, IntPtr objSharedPtr);

            [DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            extern static void MeshLaying_clearMeshItemsLayingRow(IntPtr ptr);

            [DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            extern static void MeshLaying_insertMeshItemsLayingRow(IntPtr ptr, int idx, IntPtr objSharedPtr);

            [DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            extern static bool MeshLaying_removeMeshItemsLayingRow(IntPtr ptr, IntPtr objSharedPtr);

            [DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            extern static void MeshLaying_removeAtMeshItemsLayingRow(IntPtr ptr, int idx);

            [DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            extern static void MeshLaying_getMeshItemsLayingRow(ref ArrayFromC retVal, IntPtr ptr);
            
            [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            extern static void MeshLaying_setMeshItemsLayingRow(IntPtr ptr, ArrayFromC MeshItems);
			
			[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            extern static void MeshLaying_resizeMeshesInRowLayingRow(IntPtr ptr, int newSize);

            [DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            extern static void MeshLaying_addMeshesInRowLayingRow(IntPtr ptr, IntPtr objSharedPtr);

            [DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            extern static void MeshLaying_clearMeshesInRowLayingRow(IntPtr ptr);

            [DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            extern static void MeshLaying_insertMeshesInRowLayingRow(IntPtr ptr, int idx, IntPtr objSharedPtr);

            [DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            extern static bool MeshLaying_removeMeshesInRowLayingRow(IntPtr ptr, IntPtr objSharedPtr);

            [DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            extern static void MeshLaying_removeAtMeshesInRowLayingRow(IntPtr ptr, int idx);

            [DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            extern static void MeshLaying_getMeshesInRowLayingRow(ref ArrayFromC retVal, IntPtr ptr);
            
            [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            extern static void MeshLaying_setMeshesInRowLayingRow(IntPtr ptr, ArrayFromC MeshesInRow);
			
			[DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            extern static void MeshLaying_resizeMeshLocationsInRowLayingRow(IntPtr ptr, int newSize);

            [DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            extern static void MeshLaying_addMeshLocationsInRowLayingRow(IntPtr ptr, IntPtr objSharedPtr);

            [DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            extern static void MeshLaying_clearMeshLocationsInRowLayingRow(IntPtr ptr);

            [DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            extern static void MeshLaying_insertMeshLocationsInRowLayingRow(IntPtr ptr, int idx, IntPtr objSharedPtr);

            [DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            extern static bool MeshLaying_removeMeshLocationsInRowLayingRow(IntPtr ptr, IntPtr objSharedPtr);

            [DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            extern static void MeshLaying_removeAtMeshLocationsInRowLayingRow(IntPtr ptr, int idx);

            [DllImport("dkse-x64.dll", CallingConvention=CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            extern static void MeshLaying_getMeshLocationsInRowLayingRow(ref ArrayFromC retVal, IntPtr ptr);
            
            [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            extern static void MeshLaying_setMeshLocationsInRowLayingRow(IntPtr ptr, ArrayFromC MeshLocationsInRow);


            /// <summary>
            /// Compares the three lists in order with ListWrapper.Equals and stops at the first
            /// difference. A null argument gives false. Each comparison reads both lists through
            /// the native getters, so one call can build up to six list wrappers, each with its own
            /// copied row handle.
            /// </summary>
            public bool Equals(LayingRow other)
            {
                if (ReferenceEquals(other, null)) return false;
                if (!MeshItems.Equals(other.MeshItems)) return false;
                if (!MeshesInRow.Equals(other.MeshesInRow)) return false;
                if (!MeshLocationsInRow.Equals(other.MeshLocationsInRow)) return false;
                return true;
            }

            /// <summary>
            /// Returns a new wrapper that owns the handle from the native clone export. Returns
            /// null when this object holds no handle.
            /// </summary>
            public LayingRow MakeClone()
            {
                if (_sharedPtr == IntPtr.Zero) return null;
                return new LayingRow(MeshLaying_makeCloneLayingRow(_sharedPtr));
            }
            /// <summary>
            /// Hides Object.MemberwiseClone inside this class. Copying the handle field would leave
            /// two wrappers whose finalizers both destroy the same handle.
            /// </summary>
            private object MemberwiseClone() {
                throw new Exception("Can not memberwise clone! Use MakeClone instead.");
            }
            /// <summary>
            /// ICloneable entry point. It returns MakeClone's result, which is null for a wrapper
            /// without a handle.
            /// </summary>
            public object Clone() {
                return MakeClone();
            }

            /// <summary>
            /// Returns the handle straight from the native export without wrapping it, so no
            /// finalizer releases it. Pass it to DestroySharedPtr when done, or to the IntPtr
            /// constructor to hand it to a wrapper.
            /// </summary>
            public static IntPtr CreateNonOwnedEmptySharedPtr()
            {
                return MeshLaying_makeEmptySharedPtrLayingRow();
            }




            /// <summary>
            /// Creates the native row first, so that a DefaultLayingRow method has a native object
            /// to act on. It then uses reflection to look for a public method with that name on the
            /// runtime type, and invokes it with no arguments if one is found. If that name has
            /// more than one public overload, GetMethod throws AmbiguousMatchException.
            /// </summary>
            public LayingRow()
            {
                _sharedPtr = MeshLaying_makeLayingRow();
                var meth = this.GetType().GetMethod("DefaultLayingRow");
                if (meth != null) ((Action)(() => meth.Invoke(this, null)))();
            }
            /// <summary>
            /// Adopts the given handle without copying it. This wrapper's finalizer destroys it, so
            /// the caller must not destroy it separately or give it to a second wrapper.
            /// </summary>
            public LayingRow(IntPtr psharedptr)
            {
                _sharedPtr = psharedptr;
            }

            /// <summary>
            /// Returns a new handle from the copy export that this wrapper does not track. The
            /// finalizer destroys only _sharedPtr, so the caller is responsible for the returned
            /// handle. Returns IntPtr.Zero when this wrapper has no handle.
            /// </summary>
            public IntPtr CreateNonOwnedSharedPtr()
            {
                if (_sharedPtr != IntPtr.Zero)
                return MeshLaying_makeCopyLayingRow(_sharedPtr);
                return IntPtr.Zero;
            }
            /// <summary>
            /// A zero handle counts as empty without a native call. Any other handle is checked by
            /// the native export.
            /// </summary>
            public static bool IsEmptySharedPtr(IntPtr psharedptr)
            {
                if (psharedptr == IntPtr.Zero) return true;
                return MeshLaying_isEmptySharedPtrLayingRow(psharedptr);
            }
            /// <summary>
            /// Zero is skipped, so the native destroy runs only for non-zero handles.
            /// </summary>
            public static void DestroySharedPtr(IntPtr psharedptr)
            {
                if (psharedptr != System.IntPtr.Zero)
                    MeshLaying_destroyLayingRow(psharedptr);
            }
            /// <summary>
            /// Destroys the handle once and zeroes it, so a second pass through this code finds
            /// zero and skips the native call.
            /// </summary>
            ~LayingRow()
            {
                lock (this)
                {
                    if (_sharedPtr != System.IntPtr.Zero)
                    {
                        MeshLaying_destroyLayingRow(_sharedPtr);
                        _sharedPtr = System.IntPtr.Zero;
                    }
                }
            }
            /// <summary>
            /// Exposes the raw handle without copying it. It stays valid only while this wrapper
            /// lives, because the finalizer destroys it.
            /// </summary>
            public IntPtr SharedPtr {
                get { return _sharedPtr; }
            }	
		/// <summary>
		/// Each read copies the native list into a fresh ArrayFromC and builds a new ListWrapper,
		/// wrapping every element handle in an Item. The wrapper also gets a copied row handle from
		/// CreateNonOwnedSharedPtr, together with the destroy export and this list's add, clear,
		/// insert, remove and removeAt exports.
		/// </summary>
		public ListWrapper<Fensarex.StrakonInterfaces.MeshItem.Item> MeshItems
		{
			get
			{
				var tmp = new ArrayFromC(0);
				MeshLaying_getMeshItemsLayingRow(ref tmp, _sharedPtr);
				return ArrayFromCSpecialization.DataAsListStructPtr<Fensarex.StrakonInterfaces.MeshItem.Item>(tmp, intptr => new Fensarex.StrakonInterfaces.MeshItem.Item(intptr), CreateNonOwnedSharedPtr(), MeshLaying_destroyLayingRow, MeshLaying_addMeshItemsLayingRow, MeshLaying_clearMeshItemsLayingRow, MeshLaying_insertMeshItemsLayingRow, MeshLaying_removeMeshItemsLayingRow, MeshLaying_removeAtMeshItemsLayingRow);
			}
			set
			{
				var tmpFromC = new ArrayFromC(0);
				// The lambda picks each element's SharedPtr as the entry written into the
				// temporary array.
				ArrayFromCSpecialization.ReadFromListStructPtr(ref tmpFromC, value, structPtr => structPtr.SharedPtr);
				MeshLaying_setMeshItemsLayingRow(_sharedPtr, tmpFromC);
				// Disposed only after the native set call returns, because that call reads the
				// array.
				tmpFromC.Dispose();
			}
		}
		
		/// <summary>
		/// Passes newSize to the native resize without any check. Range handling is left to the
		/// export.
		/// </summary>
		public void ResizeMeshItems(int newSize)
		{
			MeshLaying_resizeMeshItemsLayingRow(_sharedPtr, newSize);
		}
		
		/// <summary>
		/// Follows the same pattern as MeshItems, with MeshAttributes elements and this list's own
		/// exports.
		/// </summary>
		public ListWrapper<global::Fensarex.StrakonInterfaces.MeshLaying.MeshAttributes> MeshesInRow
		{
			get
			{
				var tmp = new ArrayFromC(0);
				MeshLaying_getMeshesInRowLayingRow(ref tmp, _sharedPtr);
				return ArrayFromCSpecialization.DataAsListStructPtr<global::Fensarex.StrakonInterfaces.MeshLaying.MeshAttributes>(tmp, intptr => new global::Fensarex.StrakonInterfaces.MeshLaying.MeshAttributes(intptr), CreateNonOwnedSharedPtr(), MeshLaying_destroyLayingRow, MeshLaying_addMeshesInRowLayingRow, MeshLaying_clearMeshesInRowLayingRow, MeshLaying_insertMeshesInRowLayingRow, MeshLaying_removeMeshesInRowLayingRow, MeshLaying_removeAtMeshesInRowLayingRow);
			}
			set
			{
				var tmpFromC = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFromListStructPtr(ref tmpFromC, value, structPtr => structPtr.SharedPtr);
				MeshLaying_setMeshesInRowLayingRow(_sharedPtr, tmpFromC);
				tmpFromC.Dispose();
			}
		}
		
		/// <summary>
		/// Passes newSize unchecked to the MeshesInRow resize export.
		/// </summary>
		public void ResizeMeshesInRow(int newSize)
		{
			MeshLaying_resizeMeshesInRowLayingRow(_sharedPtr, newSize);
		}
		
		/// <summary>
		/// Follows the same pattern as MeshItems for the locations. Each element handle is wrapped
		/// in a Point3D.
		/// </summary>
		public ListWrapper<Fensarex.StrakonInterfaces.Geometry3D.Point3D> MeshLocationsInRow
		{
			get
			{
				var tmp = new ArrayFromC(0);
				MeshLaying_getMeshLocationsInRowLayingRow(ref tmp, _sharedPtr);
				return ArrayFromCSpecialization.DataAsListStructPtr<Fensarex.StrakonInterfaces.Geometry3D.Point3D>(tmp, intptr => new Fensarex.StrakonInterfaces.Geometry3D.Point3D(intptr), CreateNonOwnedSharedPtr(), MeshLaying_destroyLayingRow, MeshLaying_addMeshLocationsInRowLayingRow, MeshLaying_clearMeshLocationsInRowLayingRow, MeshLaying_insertMeshLocationsInRowLayingRow, MeshLaying_removeMeshLocationsInRowLayingRow, MeshLaying_removeAtMeshLocationsInRowLayingRow);
			}
			set
			{
				var tmpFromC = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFromListStructPtr(ref tmpFromC, value, structPtr => structPtr.SharedPtr);
				MeshLaying_setMeshLocationsInRowLayingRow(_sharedPtr, tmpFromC);
				tmpFromC.Dispose();
			}
		}
		
		/// <summary>
		/// Passes newSize unchecked to the MeshLocationsInRow resize export.
		/// </summary>
		public void ResizeMeshLocationsInRow(int newSize)
		{
			MeshLaying_resizeMeshLocationsInRowLayingRow(_sharedPtr, newSize);
		}
	}
}
