/*
 * Managed wrappers around objects that live in dkse-x64.dll. Each IndexData or IndexList instance
 * holds a native handle in _sharedPtr. Every property read or write crosses into the native
 * library, so nothing is cached on the managed side. A public constructor first creates the native
 * object and only then runs any optional default-setting methods, which is why those methods can
 * already use the properties. A finalizer releases the handle. IndexList exposes its IndexData
 * elements through a ListWrapper that works on a fresh copy handle of the list, using the list's
 * native add, clear, insert and remove entry points.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Linq.Expressions;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DrawingData
{
    [System.Serializable()]
    public class IndexData : Fensarex.StrakonInterfaces.Core.Object, IEquatable<IndexData>, IHasSharedPtr, ICloneable
    {
    
        /// <summary>
        /// Every import uses Cdecl and the exact exported name; functions that return IntPtr hand
        /// back a new native handle that the caller must either wrap or destroy.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeIndexData", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern IntPtr DrawingData_makeIndexData();
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeCopyIndexData", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern IntPtr DrawingData_makeCopyIndexData(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeCloneIndexData", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern IntPtr DrawingData_makeCloneIndexData(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeEmptySharedPtrIndexData", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern IntPtr DrawingData_makeEmptySharedPtrIndexData();
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_isEmptySharedPtrIndexData", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern bool DrawingData_isEmptySharedPtrIndexData(IntPtr ptr);

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_destroyIndexData", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern void DrawingData_destroyIndexData(IntPtr ptr);

        /// <summary>
        /// Getters fill a caller-supplied ArrayFromC passed by ref, while setters receive the
        /// ArrayFromC by value together with the object handle.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getIndexIndexData", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern void DrawingData_getIndexIndexData(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setIndexIndexData", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern void DrawingData_setIndexIndexData(IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC Index);
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getDescriptionIndexData", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern void DrawingData_getDescriptionIndexData(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setDescriptionIndexData", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern void DrawingData_setDescriptionIndexData(IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC Description);
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getAuthorIndexData", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern void DrawingData_getAuthorIndexData(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setAuthorIndexData", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern void DrawingData_setAuthorIndexData(IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC Author);
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getDateIndexData", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern void DrawingData_getDateIndexData(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setDateIndexData", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern void DrawingData_setDateIndexData(IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC Date);


        /// <summary>
        /// Fetches each of the four strings from native code for both objects and compares them in
        /// order, stopping at the first mismatch. A null other throws NullReferenceException at the
        /// first property access.
        /// </summary>
        public bool Equals(IndexData other)
        {
            if (!(this.Index.Equals(other.Index))) 
                return false;
            if (!(this.Description.Equals(other.Description))) 
                return false;
            if (!(this.Author.Equals(other.Author))) 
                return false;
            if (!(this.Date.Equals(other.Date))) 
                return false;
            return true;
        }
        /// <summary>
        /// A wrapper whose handle is zero yields null instead of a clone; otherwise the new handle
        /// is adopted by a new IndexData, whose finalizer later destroys it.
        /// </summary>
        public IndexData MakeClone()
		{
            if (_sharedPtr == IntPtr.Zero)
                return null;
			return new IndexData(DrawingData_makeCloneIndexData(_sharedPtr));
		}
		/// <summary>
		/// Inside this class, calls to MemberwiseClone bind to this private method and throw, so a
		/// field-by-field copy cannot end up sharing one handle between two finalizers.
		/// </summary>
		private object MemberwiseClone() {
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		/// <summary>
		/// May return null, because MakeClone returns null when the handle is zero.
		/// </summary>
		public object Clone()
		{
			return MakeClone();
		}
        /// <summary>
        /// Hides the base member of the same name. The returned handle is not wrapped or tracked
        /// here, so whoever takes it must release it, for example through DestroySharedPtr.
        /// </summary>
        public new static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DrawingData_makeEmptySharedPtrIndexData();
		}
        /// <summary>
        /// The native object must exist before the reflection calls below, because any default
        /// method that sets properties writes through _sharedPtr.
        /// </summary>
        public IndexData() : base() 
        {
			_sharedPtr = DrawingData_makeIndexData();
			// GetMethod looks up a public method on the runtime type, so a subclass can supply
			// DefaultObject. It is invoked with no arguments, so it must take no parameters, and
			// overloads with this name make GetMethod throw AmbiguousMatchException.
			MethodInfo defaultobjm = this.GetType().GetMethod("DefaultObject");
			if (defaultobjm != null)
				defaultobjm.Invoke(this, null);
			// Runs after DefaultObject, so type-specific defaults override general ones.
			MethodInfo defaultm = this.GetType().GetMethod("DefaultIndexData");
			if (defaultm != null)
				defaultm.Invoke(this, null);
        }
        /// <summary>
        /// Adopts the pointer without copying it. The finalizer will pass it to
        /// DrawingData_destroyIndexData, so the caller should not destroy it as well. A zero
        /// pointer makes MakeClone and CreateNonOwnedSharedPtr return null and zero respectively.
        /// </summary>
        public IndexData(IntPtr psharedptr) : base() 
        {
			_sharedPtr = psharedptr;
        }
		/// <summary>
		/// Return a copy of this object that is not owned by the runtime, i.e. it is not in any array and needs cleanup when destroyed (C++ makes sure to not let the runtime throw an error when that happens.
		/// Mostly needed when passing cs objects as function parameters rather than registering those objects in a container.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr() 
        {
            // Each call returns a new handle from DrawingData_makeCopyIndexData that this wrapper
            // does not track; a zero handle yields zero without calling native code.
            if (_sharedPtr != IntPtr.Zero)
                return DrawingData_makeCopyIndexData(_sharedPtr);
            return IntPtr.Zero;
        }
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			// Short-circuits, so a zero pointer never reaches the native check.
			return psharedptr == IntPtr.Zero || DrawingData_isEmptySharedPtrIndexData(psharedptr);
		}
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			// Zero is ignored, so calling this with a pointer from a zero-returning method is
			// harmless.
			if (psharedptr != IntPtr.Zero)
				DrawingData_destroyIndexData(psharedptr);
		}
		/// <summary>
		/// No other release path appears in this class, so the native object lives until this
		/// wrapper is collected and finalized.
		/// </summary>
		~IndexData()
		{
			lock(this)
			{
				if (_sharedPtr != IntPtr.Zero) 
				{
					DrawingData_destroyIndexData(_sharedPtr);
					// Clearing the handle after destroying it means that a second pass through
					// this block does nothing.
					_sharedPtr = IntPtr.Zero;
				}
			}
			
        }
        #region Properties
        /// <summary>
        /// Every get and set is a native round trip that produces or consumes a fresh string; use a
        /// local variable rather than reading the property repeatedly in a loop.
        /// </summary>
        public string Index
        {
            get
            {   ArrayFromC tmp = new ArrayFromC(0);
            	
				// tmp starts as ArrayFromC(0), and the native getter fills it through the ref
				// parameter before it is converted.
				DrawingData_getIndexIndexData(ref tmp, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(tmp, () => Index);		
            }
            set
            {   ArrayFromC tmp = new ArrayFromC(0);
                // The string is marshalled into tmp first, then handed to native code. tmp is
                // disposed only after DrawingData_setIndexIndexData returns, so the buffer stays
                // alive for the whole call.
                ArrayFromCSpecialization.ReadFrom(ref tmp, value);
                DrawingData_setIndexIndexData(_sharedPtr, tmp);
                tmp.Dispose();
            }
        }

        /// <summary>
        /// Same round-trip pattern as Index, using the Description entry points.
        /// </summary>
        public string Description
        {
            get
            {   ArrayFromC tmp = new ArrayFromC(0);
            	
				DrawingData_getDescriptionIndexData(ref tmp, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(tmp, () => Description);		
            }
            set
            {   ArrayFromC tmp = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref tmp, value);
                DrawingData_setDescriptionIndexData(_sharedPtr, tmp);
                tmp.Dispose();
            }
        }

        /// <summary>
        /// Same round-trip pattern as Index, using the Author entry points.
        /// </summary>
        public string Author
        {
            get
            {   ArrayFromC tmp = new ArrayFromC(0);
            	
				DrawingData_getAuthorIndexData(ref tmp, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(tmp, () => Author);		
            }
            set
            {   ArrayFromC tmp = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref tmp, value);
                DrawingData_setAuthorIndexData(_sharedPtr, tmp);
                tmp.Dispose();
            }
        }

        /// <summary>
        /// Held natively as a string; no date parsing or validation happens here.
        /// </summary>
        public string Date
        {
            get
            {   ArrayFromC tmp = new ArrayFromC(0);
            	
				DrawingData_getDateIndexData(ref tmp, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(tmp, () => Date);		
            }
            set
            {   ArrayFromC tmp = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref tmp, value);
                DrawingData_setDateIndexData(_sharedPtr, tmp);
                tmp.Dispose();
            }
        }

        #endregion

    }
}		
namespace Fensarex.StrakonInterfaces.DrawingData
{
    /// <summary>
    /// Same handle, clone and finalizer scheme as IndexData, with an int Active value and a list of
    /// IndexData elements.
    /// </summary>
    [System.Serializable()]
    public class IndexList : Fensarex.StrakonInterfaces.Core.Object, IEquatable<IndexList>, IHasSharedPtr, ICloneable
    {
    
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeIndexList", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern IntPtr DrawingData_makeIndexList();
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeCopyIndexList", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern IntPtr DrawingData_makeCopyIndexList(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeCloneIndexList", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern IntPtr DrawingData_makeCloneIndexList(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeEmptySharedPtrIndexList", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern IntPtr DrawingData_makeEmptySharedPtrIndexList();
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_isEmptySharedPtrIndexList", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern bool DrawingData_isEmptySharedPtrIndexList(IntPtr ptr);

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_destroyIndexList", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern void DrawingData_destroyIndexList(IntPtr ptr);

        /// <summary>
        /// Active is a plain int that passes through unchanged; this wrapper does no range check
        /// against the length of Data.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getActiveIndexList", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern int DrawingData_getActiveIndexList(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setActiveIndexList", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern void DrawingData_setActiveIndexList(IntPtr ptr, int Active);
        /// <summary>
        /// The list-editing entry points below are not called directly by this class except for
        /// resize; the Data getter passes them to ListWrapper as callbacks.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_resizeDataIndexList", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern void DrawingData_resizeDataIndexList(IntPtr ptr, int newSize);
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_addDataIndexList", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern void DrawingData_addDataIndexList(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_clearDataIndexList", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern void DrawingData_clearDataIndexList(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_insertDataIndexList", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern void DrawingData_insertDataIndexList(IntPtr ptr, int idx, IntPtr objSharedPtr);
        /// <summary>
        /// Takes the element's handle and returns a bool result from native code.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_removeDataIndexList", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern bool DrawingData_removeDataIndexList(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_removeAtDataIndexList", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern void DrawingData_removeAtDataIndexList(IntPtr ptr, int idx);

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getDataIndexList", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern void DrawingData_getDataIndexList(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setDataIndexList", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = false)]
        private static extern void DrawingData_setDataIndexList(IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC Data);


        /// <summary>
        /// Compares Active first and then Data. Each Data read builds a new ListWrapper (see the
        /// Data getter), so the result depends on how ListWrapper implements Equals.
        /// </summary>
        public bool Equals(IndexList other)
        {
            if (!(this.Active.Equals(other.Active))) 
                return false;
            if (!(this.Data.Equals(other.Data))) 
                return false;
            return true;
        }
        /// <summary>
        /// Returns null when the handle is zero; otherwise it adopts a new list handle from
        /// DrawingData_makeCloneIndexList.
        /// </summary>
        public IndexList MakeClone()
		{
            if (_sharedPtr == IntPtr.Zero)
                return null;
			return new IndexList(DrawingData_makeCloneIndexList(_sharedPtr));
		}
		/// <summary>
		/// Throws for the same reason as in IndexData: two wrappers must not share one handle.
		/// </summary>
		private object MemberwiseClone() {
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		public object Clone()
		{
			return MakeClone();
		}
        public new static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DrawingData_makeEmptySharedPtrIndexList();
		}
        /// <summary>
        /// Creates the native list before calling optional DefaultObject and DefaultIndexList
        /// methods, with the same lookup rules as IndexData.
        /// </summary>
        public IndexList() : base() 
        {
			_sharedPtr = DrawingData_makeIndexList();
			MethodInfo defaultobjm = this.GetType().GetMethod("DefaultObject");
			if (defaultobjm != null)
				defaultobjm.Invoke(this, null);
			MethodInfo defaultm = this.GetType().GetMethod("DefaultIndexList");
			if (defaultm != null)
				defaultm.Invoke(this, null);
        }
        /// <summary>
        /// Takes ownership of the pointer; the finalizer passes it to DrawingData_destroyIndexList.
        /// </summary>
        public IndexList(IntPtr psharedptr) : base() 
        {
			_sharedPtr = psharedptr;
        }
		/// <summary>
		/// Return a copy of this object that is not owned by the runtime, i.e. it is not in any array and needs cleanup when destroyed (C++ makes sure to not let the runtime throw an error when that happens.
		/// Mostly needed when passing cs objects as function parameters rather than registering those objects in a container.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr() 
        {
            // Also used by the Data getter, so every read of Data allocates one such copy handle.
            if (_sharedPtr != IntPtr.Zero)
                return DrawingData_makeCopyIndexList(_sharedPtr);
            return IntPtr.Zero;
        }
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			// A zero pointer returns true without calling into native code.
			return psharedptr == IntPtr.Zero || DrawingData_isEmptySharedPtrIndexList(psharedptr);
		}
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr != IntPtr.Zero)
				DrawingData_destroyIndexList(psharedptr);
		}
		/// <summary>
		/// Releases only this wrapper's own handle; copy handles given to ListWrapper are paired
		/// with their own destroy callback.
		/// </summary>
		~IndexList()
		{
			lock(this)
			{
				if (_sharedPtr != IntPtr.Zero) 
				{
					DrawingData_destroyIndexList(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
			
        }
        #region Properties
        /// <summary>
        /// Passed through directly as an int, with no ArrayFromC marshalling.
        /// </summary>
        public int Active
        {
            get
            {   return DrawingData_getActiveIndexList(_sharedPtr);
            }
            set
            {   DrawingData_setActiveIndexList(_sharedPtr, value);
            }
        }

        /// <summary>
        /// Returns a new ListWrapper on every get, so edits should be made through one retrieved
        /// instance rather than through repeated Data reads.
        /// </summary>
        public Fensarex.StrakonInterfaces.ListWrapper<Fensarex.StrakonInterfaces.DrawingData.IndexData> Data
        {
            get
            {   ArrayFromC tmp = new ArrayFromC(0);
            	
				DrawingData_getDataIndexList(ref tmp, _sharedPtr);
				// Each element pointer is wrapped in a new IndexData, which takes ownership of
				// that pointer. The wrapper receives a copy handle of this list together with
				// DrawingData_destroyIndexList and the add, clear, insert, remove and removeAt
				// entry points, so list edits go through these callbacks against that copy handle.
				return ArrayFromCSpecialization.DataAsListStructPtr<Fensarex.StrakonInterfaces.DrawingData.IndexData>(tmp, (intptr) => { return new Fensarex.StrakonInterfaces.DrawingData.IndexData(intptr); }, this.CreateNonOwnedSharedPtr(), DrawingData_destroyIndexList, DrawingData_addDataIndexList, DrawingData_clearDataIndexList, DrawingData_insertDataIndexList, DrawingData_removeDataIndexList, DrawingData_removeAtDataIndexList);		
            }
            set
            {   ArrayFromC tmp = new ArrayFromC(0);
                // Each element contributes its SharedPtr to tmp, and the whole array is then
                // handed to DrawingData_setDataIndexList. tmp is disposed only after that call
                // returns.
                ArrayFromCSpecialization.ReadFromListStructPtr<Fensarex.StrakonInterfaces.DrawingData.IndexData>(ref tmp, value, (structPtr) => { return structPtr.SharedPtr; });
                DrawingData_setDataIndexList(_sharedPtr, tmp);
                tmp.Dispose();
            }
        }

        /// <summary>
        /// newSize goes straight to native code; this method does no check for negative values.
        /// </summary>
        public void ResizeData(int newSize)
		{
			DrawingData_resizeDataIndexList(_sharedPtr, newSize);
		}

        #endregion

    }
}		
