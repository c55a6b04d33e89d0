/*
 * Wraps native drawing-data objects held in an external 64-bit library behind managed classes:
 * three lists (of Material, Surface and Edge items) and a PartID that carries an integer Id. Each
 * instance keeps one opaque native handle, creates it through a native make call, and releases it
 * in its finalizer through the matching destroy call. All reads and writes go straight through
 * P/Invoke to that handle, so the managed objects cache no state. List contents cross the boundary
 * as an ArrayFromC, which ArrayFromCSpecialization converts to and from a ListWrapper. That
 * wrapper is handed its own copied handle plus the native add, clear, insert, remove and destroy
 * entry points.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DrawingData
{	[Serializable]
 	public class MaterialList : IEquatable<MaterialList>, IHasSharedPtr , ICloneable
	{	
		/// <summary>
		/// Native handle owned by this instance; zero means no native object, and every member
		/// below checks or forwards it unchanged.
		/// </summary>
		protected IntPtr _sharedPtr;

		#region SHARED PTR
		/// <summary>
		/// Returns a fresh native empty handle that no managed object tracks, so the caller must
		/// release it, for example with DestroySharedPtr.
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DrawingData_makeEmptySharedPtrMaterialList();
		}

		/// <summary>
		/// Allocates a new native list and then looks up a public method named DefaultMaterialList
		/// on the runtime type, so a derived class can supply one. It is invoked with no arguments,
		/// so it must be parameterless or Invoke throws.
		/// </summary>
		public MaterialList()
		{
			_sharedPtr = DrawingData_makeMaterialList();
			MethodInfo defaultInit = GetType().GetMethod("DefaultMaterialList");
			if(defaultInit != null)
				defaultInit.Invoke(this, null);
		}

		/// <summary>
		/// Adopts the given handle, and the finalizer will later destroy it; wrapping one handle in
		/// two objects would destroy it twice.
		/// </summary>
		public MaterialList(IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}

		/// <summary>
		/// Asks the native side for a second handle to the same list. Nothing here records it, so
		/// the caller owns it. A zero handle yields zero rather than a native call.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr()
		{
			if(_sharedPtr != IntPtr.Zero)
				return DrawingData_makeCopyMaterialList(_sharedPtr);
			return IntPtr.Zero;
		}

		/// <summary>
		/// The zero test short-circuits, so the native check is never called with a null handle.
		/// </summary>
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			return psharedptr == IntPtr.Zero || DrawingData_isEmptySharedPtrMaterialList(psharedptr);
		}

		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if(psharedptr != IntPtr.Zero)
				DrawingData_destroyMaterialList(psharedptr);
		}

		/// <summary>
		/// Locks the instance so a concurrent holder of the same lock cannot see the handle
		/// half-released. Zeroing it afterwards keeps a second run from destroying it again.
		/// </summary>
		~MaterialList()
		{
			lock(this)
			{
				if(_sharedPtr != IntPtr.Zero)
				{
					DrawingData_destroyMaterialList(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
		}

		public IntPtr SharedPtr
		{
			get { return _sharedPtr; }
		}
		#endregion
		#region COMPLEX MEMBER ACC
		/// <summary>
		/// Each read makes a new native call and builds a new wrapper, so two reads give two
		/// distinct wrapper objects.
		/// </summary>
		public ListWrapper<Material> Items
		{
			get
			{
				ArrayFromC array = new ArrayFromC(0);
				DrawingData_getItemsMaterialList(ref array, _sharedPtr);
				// The wrapper receives element factories, a freshly copied handle from
				// CreateNonOwnedSharedPtr and the destroy entry point. It therefore holds its own
				// reference plus the means to release it, and edits made through the add, insert
				// and remove delegates act on the native list.
				return ArrayFromCSpecialization.DataAsListStructPtr<Material>(array,
					intptr => new Material(intptr),
					CreateNonOwnedSharedPtr(),
					DrawingData_destroyMaterialList,
					DrawingData_addItemsMaterialList,
					DrawingData_clearItemsMaterialList,
					DrawingData_insertItemsMaterialList,
					DrawingData_removeItemsMaterialList,
					DrawingData_removeAtItemsMaterialList);
			}
			set
			{
				ArrayFromC array = new ArrayFromC(0);
				// Flattens the managed list into the array by taking each element's SharedPtr, so
				// the native side receives the elements' handles rather than copies made here.
				ArrayFromCSpecialization.ReadFromListStructPtr<Material>(ref array, value, structPtr => structPtr.SharedPtr);
				DrawingData_setItemsMaterialList(_sharedPtr, array);
				// The array is released right after the native set call because the native side
				// has already consumed it.
				array.Dispose();
			}
		}

		/// <summary>
		/// The size is passed unchecked; any range handling happens natively.
		/// </summary>
		public void ResizeItems(Int32 newSize)
		{
			DrawingData_resizeItemsMaterialList(_sharedPtr, newSize);
		}
		#endregion
		#region IEquatable<MaterialList> 
		/// <summary>
		/// Equality rests only on the Items wrappers' own Equals. other must be non-null, since
		/// other.Items is read unconditionally.
		/// </summary>
		public bool Equals(MaterialList other)
		{
			if(!this.Items.Equals(other.Items))
				return false;

			return true;
		}
		#endregion
		#region ICloneable
		/// <summary>
		/// Creates a copy of this MaterialList.
		/// </summary>
		public MaterialList MakeClone()
		{
			if(_sharedPtr == IntPtr.Zero)
				return null;
			return new MaterialList(DrawingData_makeCloneMaterialList(_sharedPtr));
		}

		/// <summary>
		/// This private method hides the inherited object.MemberwiseClone inside the class, so any
		/// such call here throws instead of copying the handle field. A copied handle would be
		/// destroyed twice.
		/// </summary>
		private object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		/// <summary>
		/// ICloneable entry point; it may return null when this instance holds no handle.
		/// </summary>
		public object Clone()
		{
			return MakeClone();
		}
		#endregion

		#region C dll imports
		/// <summary>
		/// No signature in this block passes strings, so CharSet.Unicode has no effect on
		/// marshalling. bool returns use the default 4-byte Win32 BOOL marshalling.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeMaterialList();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeCopyMaterialList(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeCloneMaterialList(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeEmptySharedPtrMaterialList();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DrawingData_isEmptySharedPtrMaterialList(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DrawingData_destroyMaterialList(IntPtr ptr);


		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DrawingData_resizeItemsMaterialList(IntPtr ptr, Int32 newSize);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DrawingData_addItemsMaterialList(IntPtr ptr, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DrawingData_clearItemsMaterialList(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DrawingData_insertItemsMaterialList(IntPtr ptr, Int32 idx, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DrawingData_removeItemsMaterialList(IntPtr ptr, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DrawingData_removeAtItemsMaterialList(IntPtr ptr, Int32 idx);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DrawingData_getItemsMaterialList(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DrawingData_setItemsMaterialList(IntPtr ptr, ArrayFromC Items);
		#endregion
	}

    /// <summary>
    /// Same handle, list and clone pattern as MaterialList, here over Surface items.
    /// </summary>
    [Serializable]
 	public class SurfaceList : IEquatable<SurfaceList>, IHasSharedPtr , ICloneable
	{	
		protected IntPtr _sharedPtr;

		#region SHARED PTR
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DrawingData_makeEmptySharedPtrSurfaceList();
		}

		public SurfaceList()
		{
			// The optional public parameterless DefaultSurfaceList hook runs after the native list
			// exists, so it can already use Items.
			_sharedPtr = DrawingData_makeSurfaceList();
			MethodInfo defaultInit = GetType().GetMethod("DefaultSurfaceList");
			if(defaultInit != null)
				defaultInit.Invoke(this, null);
		}

		/// <summary>
		/// Takes ownership of the handle; the finalizer destroys it once this object is collected.
		/// </summary>
		public SurfaceList(IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}

		/// <summary>
		/// The caller owns the returned copy and must release it, for example with
		/// DestroySharedPtr.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr()
		{
			if(_sharedPtr != IntPtr.Zero)
				return DrawingData_makeCopySurfaceList(_sharedPtr);
			return IntPtr.Zero;
		}

		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			return psharedptr == IntPtr.Zero || DrawingData_isEmptySharedPtrSurfaceList(psharedptr);
		}

		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if(psharedptr != IntPtr.Zero)
				DrawingData_destroySurfaceList(psharedptr);
		}

		/// <summary>
		/// Guarded by the instance lock and the zero check, so the handle is destroyed at most
		/// once.
		/// </summary>
		~SurfaceList()
		{
			lock(this)
			{
				if(_sharedPtr != IntPtr.Zero)
				{
					DrawingData_destroySurfaceList(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
		}

		public IntPtr SharedPtr
		{
			get { return _sharedPtr; }
		}
		#endregion
		#region COMPLEX MEMBER ACC
		public ListWrapper<Surface> Items
		{
			get
			{
				ArrayFromC array = new ArrayFromC(0);
				// The native call fills the empty array, which is then turned into a wrapper bound
				// to a new copied handle.
				DrawingData_getItemsSurfaceList(ref array, _sharedPtr);
				return ArrayFromCSpecialization.DataAsListStructPtr<Surface>(array,
					intptr => new Surface(intptr),
					CreateNonOwnedSharedPtr(),
					DrawingData_destroySurfaceList,
					DrawingData_addItemsSurfaceList,
					DrawingData_clearItemsSurfaceList,
					DrawingData_insertItemsSurfaceList,
					DrawingData_removeItemsSurfaceList,
					DrawingData_removeAtItemsSurfaceList);
			}
			set
			{
				ArrayFromC array = new ArrayFromC(0);
				// Elements contribute their SharedPtr values; an element whose handle is zero is
				// forwarded as zero.
				ArrayFromCSpecialization.ReadFromListStructPtr<Surface>(ref array, value, structPtr => structPtr.SharedPtr);
				DrawingData_setItemsSurfaceList(_sharedPtr, array);
				array.Dispose();
			}
		}

		public void ResizeItems(Int32 newSize)
		{
			DrawingData_resizeItemsSurfaceList(_sharedPtr, newSize);
		}
		#endregion
		#region IEquatable<SurfaceList> 
		/// <summary>
		/// other must be non-null; the comparison is delegated entirely to the Items wrappers.
		/// </summary>
		public bool Equals(SurfaceList other)
		{
			if(!this.Items.Equals(other.Items))
				return false;

			return true;
		}
		#endregion
		#region ICloneable
		/// <summary>
		/// Creates a copy of this SurfaceList.
		/// </summary>
		public SurfaceList MakeClone()
		{
			// Returns null rather than cloning when no native object exists.
			if(_sharedPtr == IntPtr.Zero)
				return null;
			return new SurfaceList(DrawingData_makeCloneSurfaceList(_sharedPtr));
		}

		/// <summary>
		/// Blocks field-wise copying inside the class, which would leave two finalizers sharing one
		/// handle.
		/// </summary>
		private object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		public object Clone()
		{
			return MakeClone();
		}
		#endregion

		#region C dll imports
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeSurfaceList();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeCopySurfaceList(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeCloneSurfaceList(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeEmptySharedPtrSurfaceList();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DrawingData_isEmptySharedPtrSurfaceList(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DrawingData_destroySurfaceList(IntPtr ptr);


		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DrawingData_resizeItemsSurfaceList(IntPtr ptr, Int32 newSize);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DrawingData_addItemsSurfaceList(IntPtr ptr, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DrawingData_clearItemsSurfaceList(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DrawingData_insertItemsSurfaceList(IntPtr ptr, Int32 idx, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DrawingData_removeItemsSurfaceList(IntPtr ptr, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DrawingData_removeAtItemsSurfaceList(IntPtr ptr, Int32 idx);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DrawingData_getItemsSurfaceList(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DrawingData_setItemsSurfaceList(IntPtr ptr, ArrayFromC Items);
		#endregion
	}

    /// <summary>
    /// Same handle, list and clone pattern as MaterialList, here over Edge items.
    /// </summary>
    [Serializable]
 	public class EdgeList : IEquatable<EdgeList>, IHasSharedPtr , ICloneable
	{	
		protected IntPtr _sharedPtr;

		#region SHARED PTR
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DrawingData_makeEmptySharedPtrEdgeList();
		}

		public EdgeList()
		{
			_sharedPtr = DrawingData_makeEdgeList();
			// DefaultEdgeList is found by name on the runtime type; a missing method is simply
			// skipped.
			MethodInfo defaultInit = GetType().GetMethod("DefaultEdgeList");
			if(defaultInit != null)
				defaultInit.Invoke(this, null);
		}

		/// <summary>
		/// The adopted handle is destroyed by the finalizer, so it must not also be released
		/// elsewhere.
		/// </summary>
		public EdgeList(IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}

		public IntPtr CreateNonOwnedSharedPtr()
		{
			if(_sharedPtr != IntPtr.Zero)
				return DrawingData_makeCopyEdgeList(_sharedPtr);
			return IntPtr.Zero;
		}

		/// <summary>
		/// Zero counts as empty without calling into the native library.
		/// </summary>
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			return psharedptr == IntPtr.Zero || DrawingData_isEmptySharedPtrEdgeList(psharedptr);
		}

		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if(psharedptr != IntPtr.Zero)
				DrawingData_destroyEdgeList(psharedptr);
		}

		/// <summary>
		/// Releases the native list once, then clears the field.
		/// </summary>
		~EdgeList()
		{
			lock(this)
			{
				if(_sharedPtr != IntPtr.Zero)
				{
					DrawingData_destroyEdgeList(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
		}

		public IntPtr SharedPtr
		{
			get { return _sharedPtr; }
		}
		#endregion
		#region COMPLEX MEMBER ACC
		public ListWrapper<Edge> Items
		{
			get
			{
				ArrayFromC array = new ArrayFromC(0);
				DrawingData_getItemsEdgeList(ref array, _sharedPtr);
				// Each access hands the wrapper its own copied handle and the destroy entry point
				// used to release it.
				return ArrayFromCSpecialization.DataAsListStructPtr<Edge>(array,
					intptr => new Edge(intptr),
					CreateNonOwnedSharedPtr(),
					DrawingData_destroyEdgeList,
					DrawingData_addItemsEdgeList,
					DrawingData_clearItemsEdgeList,
					DrawingData_insertItemsEdgeList,
					DrawingData_removeItemsEdgeList,
					DrawingData_removeAtItemsEdgeList);
			}
			set
			{
				ArrayFromC array = new ArrayFromC(0);
				// Passes element handles through; the native set call receives them via the
				// temporary array.
				ArrayFromCSpecialization.ReadFromListStructPtr<Edge>(ref array, value, structPtr => structPtr.SharedPtr);
				DrawingData_setItemsEdgeList(_sharedPtr, array);
				array.Dispose();
			}
		}

		/// <summary>
		/// No managed check on newSize; the value goes straight to the native resize.
		/// </summary>
		public void ResizeItems(Int32 newSize)
		{
			DrawingData_resizeItemsEdgeList(_sharedPtr, newSize);
		}
		#endregion
		#region IEquatable<EdgeList> 
		public bool Equals(EdgeList other)
		{
			if(!this.Items.Equals(other.Items))
				return false;

			return true;
		}
		#endregion
		#region ICloneable
		/// <summary>
		/// Creates a copy of this EdgeList.
		/// </summary>
		public EdgeList MakeClone()
		{
			if(_sharedPtr == IntPtr.Zero)
				return null;
			// The new EdgeList owns the cloned handle and will finalize it.
			return new EdgeList(DrawingData_makeCloneEdgeList(_sharedPtr));
		}

		private object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		public object Clone()
		{
			return MakeClone();
		}
		#endregion

		#region C dll imports
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeEdgeList();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeCopyEdgeList(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeCloneEdgeList(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeEmptySharedPtrEdgeList();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DrawingData_isEmptySharedPtrEdgeList(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DrawingData_destroyEdgeList(IntPtr ptr);


		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DrawingData_resizeItemsEdgeList(IntPtr ptr, Int32 newSize);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DrawingData_addItemsEdgeList(IntPtr ptr, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DrawingData_clearItemsEdgeList(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DrawingData_insertItemsEdgeList(IntPtr ptr, Int32 idx, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DrawingData_removeItemsEdgeList(IntPtr ptr, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DrawingData_removeAtItemsEdgeList(IntPtr ptr, Int32 idx);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DrawingData_getItemsEdgeList(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DrawingData_setItemsEdgeList(IntPtr ptr, ArrayFromC Items);
		#endregion
	}

    /// <summary>
    /// Unlike the list classes, the handle field is not declared here and comes from the
    /// Core.Object base class. Equality covers only the Id value.
    /// </summary>
    [Serializable]
 	public class PartID : Fensarex.StrakonInterfaces.Core.Object, IEquatable<PartID>, IHasSharedPtr , ICloneable
	{	
		#region SHARED PTR
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DrawingData_makeEmptySharedPtrPartID();
		}

		public PartID()
		{
			// Both optional hooks run in a fixed order: DefaultObject first, then DefaultPartID. A
			// type-specific default therefore overrides a base default that sets the same native
			// field.
			_sharedPtr = DrawingData_makePartID();
			MethodInfo defaultObjectInit = GetType().GetMethod("DefaultObject");
			if(defaultObjectInit != null)
				defaultObjectInit.Invoke(this, null);
			MethodInfo defaultInit = GetType().GetMethod("DefaultPartID");
			if(defaultInit != null)
				defaultInit.Invoke(this, null);
		}

		/// <summary>
		/// Adopts the handle for the lifetime of this object; the finalizer releases it through the
		/// PartID destroy entry point.
		/// </summary>
		public PartID(IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}

		/// <summary>
		/// The caller owns the returned handle, which is zero when this object has none.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr()
		{
			if(_sharedPtr != IntPtr.Zero)
				return DrawingData_makeCopyPartID(_sharedPtr);
			return IntPtr.Zero;
		}

		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			return psharedptr == IntPtr.Zero || DrawingData_isEmptySharedPtrPartID(psharedptr);
		}

		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if(psharedptr != IntPtr.Zero)
				DrawingData_destroyPartID(psharedptr);
		}

		/// <summary>
		/// Uses the inherited field, clearing it after destruction so it is never destroyed twice.
		/// </summary>
		~PartID()
		{
			lock(this)
			{
				if(_sharedPtr != IntPtr.Zero)
				{
					DrawingData_destroyPartID(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
		}
		#endregion
		#region MEMBER ACC
		/// <summary>
		/// Every get and set is a native round trip on the handle; no value is cached, so a change
		/// made through another handle to the same object is seen on the next read.
		/// </summary>
		public Int32 Id
		{
			get { return DrawingData_getIdPartID(_sharedPtr); }
			set { DrawingData_setIdPartID(_sharedPtr, value); }
		}
		#endregion
		#region IEquatable<PartID> 
		/// <summary>
		/// Two PartIDs are equal when their Ids match, e.g. both 7, regardless of whether they
		/// share a handle. other must be non-null.
		/// </summary>
		public bool Equals(PartID other)
		{
			if(!this.Id.Equals(other.Id))
				return false;

			return true;
		}
		#endregion
		#region ICloneable
		/// <summary>
		/// Creates a copy of this PartID.
		/// </summary>
		public PartID MakeClone()
		{
			// A missing handle yields null; otherwise the clone's handle is owned by the new
			// PartID.
			if(_sharedPtr == IntPtr.Zero)
				return null;
			return new PartID(DrawingData_makeClonePartID(_sharedPtr));
		}

		/// <summary>
		/// Throws so no field-wise copy can share the inherited handle between two finalizers.
		/// </summary>
		private object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		public object Clone()
		{
			return MakeClone();
		}
		#endregion

		#region C dll imports
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DrawingData_makePartID();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeCopyPartID(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeClonePartID(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeEmptySharedPtrPartID();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DrawingData_isEmptySharedPtrPartID(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DrawingData_destroyPartID(IntPtr ptr);


		/// <summary>
		/// Id crosses the boundary as a plain 32-bit integer with no conversion.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern Int32 DrawingData_getIdPartID(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DrawingData_setIdPartID(IntPtr ptr, Int32 Id);
		#endregion
	}

}
