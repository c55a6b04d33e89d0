/*
 * Wraps a native list of ObjectInfo elements behind an opaque handle and exposes it as a
 * ListWrapper. Reading Items copies the native element handles into an ArrayFromC and builds a
 * wrapper. That wrapper receives a fresh handle to this list together with the native add, clear,
 * insert, remove, remove-at and destroy entry points. Writing Items packs each element's handle
 * into an array and passes it to the native setter. The list handle is created or adopted at
 * construction and destroyed by the finalizer, and MakeClone and CreateNonOwnedSharedPtr produce
 * further handles that this instance does not destroy.
 */
namespace Fensarex.StrakonInterfaces.DrawingData
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.InteropServices;
	using System.Xml.XPath;
	using System.Reflection;
	using Fensarex.StrakonInterfaces.Core;

    [System.SerializableAttribute]
    public class ObjectInfoList:IEquatable<ObjectInfoList>,IHasSharedPtr,ICloneable
    {
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeObjectInfoList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint DrawingData_makeObjectInfoList();

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeCopyObjectInfoList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint DrawingData_makeCopyObjectInfoList(
			   nint ptr
                 );

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeCloneObjectInfoList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint DrawingData_makeCloneObjectInfoList(
			   nint ptr
                 );

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeEmptySharedPtrObjectInfoList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint DrawingData_makeEmptySharedPtrObjectInfoList();

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_isEmptySharedPtrObjectInfoList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern bool DrawingData_isEmptySharedPtrObjectInfoList(
			   nint ptr
                 );

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_destroyObjectInfoList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_destroyObjectInfoList(
			   nint ptr
                 );
        
        /// <summary>
        /// Resizes the native element list in place, and only ResizeItems calls it.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_resizeItemsObjectInfoList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_resizeItemsObjectInfoList(
			   nint ptr,
			   int newSize
                 );

        /// <summary>
        /// This file never calls the add, clear, insert, remove and remove-at imports directly. The
        /// Items getter passes them as delegates to the ListWrapper it builds.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_addItemsObjectInfoList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_addItemsObjectInfoList(
			   nint ptr,
			   nint objSharedPtr
                 );

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_clearItemsObjectInfoList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_clearItemsObjectInfoList(
               nint ptr
                 );

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_insertItemsObjectInfoList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_insertItemsObjectInfoList(
               nint ptr,
               int idx,
               nint objSharedPtr
                 );

        /// <summary>
        /// The one mutator that returns a value: the native side reports a bool, and ListWrapper
        /// receives this import along with the others.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_removeItemsObjectInfoList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern bool DrawingData_removeItemsObjectInfoList(
               nint ptr,
               nint objSharedPtr
                 );

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_removeAtItemsObjectInfoList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_removeAtItemsObjectInfoList(
               nint ptr,
               int idx
                 );

        /// <summary>
        /// Element handles cross in an ArrayFromC, which is filled by reference on get and passed
        /// by value on set.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getItemsObjectInfoList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_getItemsObjectInfoList(
			   ref ArrayFromC retVal,
			   nint ptr
                 );

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setItemsObjectInfoList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_setItemsObjectInfoList(
			   nint ptr,
			   ArrayFromC Items
                 );

        /// <summary>
        /// Fetches Items from both lists, so each side builds a new ListWrapper and takes a new
        /// handle to its list, and the result comes entirely from ListWrapper's Equals.
        /// </summary>
        public bool Equals(ObjectInfoList other)
        {

            if (!this.Items.Equals(other.Items))
              return false;

            return true;
        }
        /// <summary>
        /// please use instead of Clone! we can't use "new" of clone because it is an override of an object member
        /// </summary>
        /// <returns></returns>
        public ObjectInfoList MakeClone()
        {
            // A zero handle gives null without calling the native clone.
            if (_sharedPtr == System.IntPtr.Zero)
                return null;
            return new ObjectInfoList(DrawingData_makeCloneObjectInfoList(_sharedPtr));
        }
        /// <summary>
        /// Hides the inherited MemberwiseClone inside this class. A copy would share _sharedPtr,
        /// and two finalizers would destroy that one handle.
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
        /// The returned empty handle is not stored in any wrapper, and nothing here destroys it.
        /// </summary>
        public static nint CreateNonOwnedEmptySharedPtr()
        {
          return DrawingData_makeEmptySharedPtrObjectInfoList();
        }

        /// <summary>
        /// Native list handle, where zero means none. The finalizer zeroes it after destroying it.
        /// </summary>
        protected nint _sharedPtr;

        public ObjectInfoList()
        {
           _sharedPtr = DrawingData_makeObjectInfoList();
		   // Looks up a public method named DefaultObjectInfoList on the runtime type and, if it
		   // exists, invokes it with no arguments once the native list exists.
		   var initMethod=this.GetType().GetMethod("DefaultObjectInfoList");
		   if(initMethod!=null)
				initMethod.Invoke(this,null);
        }

        /// <summary>
        /// Adopts the handle, so this instance's finalizer destroys it later. The handle must not
        /// be owned by another wrapper as well.
        /// </summary>
        public ObjectInfoList(nint psharedptr)
        {
            _sharedPtr = psharedptr;
        }
        public nint CreateNonOwnedSharedPtr()
        {
            // The Items getter calls this on every read, so each ListWrapper it builds carries its
            // own second handle to this list, and this instance never destroys that handle.
            if (_sharedPtr != System.IntPtr.Zero)
                return DrawingData_makeCopyObjectInfoList(_sharedPtr);
            return System.IntPtr.Zero;
        }

        public static bool IsEmptySharedPtr(nint psharedptr)
        {
            // Zero is reported as empty without reaching the native check.
            if (psharedptr == System.IntPtr.Zero)
                return true;
            else
            return DrawingData_isEmptySharedPtrObjectInfoList(psharedptr);
        }

        public static void DestroySharedPtr(nint psharedptr)
        {
            // Zero handles are skipped.
            if (psharedptr != System.IntPtr.Zero)
                DrawingData_destroyObjectInfoList(psharedptr);
        }

        ~ObjectInfoList()
        {
            // Destroys and then zeroes the handle under a lock on the instance.
            lock (this)
            {
                if (_sharedPtr != System.IntPtr.Zero)
                {
                    DrawingData_destroyObjectInfoList(_sharedPtr);
                    _sharedPtr = System.IntPtr.Zero;
                }
            }
        }
        public nint SharedPtr
        {
            get { return _sharedPtr; }
        }

        public ListWrapper<ObjectInfo> Items
        {
            get 
            {
              ArrayFromC retVal=new ArrayFromC(0);
              DrawingData_getItemsObjectInfoList(ref retVal, _sharedPtr);
              // The lambda turns each element handle into an ObjectInfo through its handle
              // constructor. Each read also creates a new list handle through
              // CreateNonOwnedSharedPtr and passes it on with the native destroy and mutation
              // entry points.
              return ArrayFromCSpecialization.DataAsListStructPtr<ObjectInfo>(retVal,(intPtr)=>new ObjectInfo(intPtr), CreateNonOwnedSharedPtr(),DrawingData_destroyObjectInfoList,DrawingData_addItemsObjectInfoList,DrawingData_clearItemsObjectInfoList,DrawingData_insertItemsObjectInfoList,DrawingData_removeItemsObjectInfoList,DrawingData_removeAtItemsObjectInfoList);
			}
            set 
            {
              ArrayFromC arrayValue=new ArrayFromC(0);
              // Only the SharedPtr of each element is written into the array. The ObjectInfo
              // wrappers themselves are not copied or kept.
              ArrayFromCSpecialization.ReadFromListStructPtr(ref arrayValue,value,(structPtr)=>structPtr.SharedPtr);
              DrawingData_setItemsObjectInfoList(_sharedPtr,arrayValue);
              // The array is disposed immediately after the native set call, so it lives only for
              // that call.
              arrayValue.Dispose();
            }
        }

        /// <summary>
        /// Passes newSize straight to the native resize. No check is made here, so zero or negative
        /// values reach the native side unchanged.
        /// </summary>
        public void ResizeItems(int newSize)
        {
          DrawingData_resizeItemsObjectInfoList(_sharedPtr, newSize);
        }
    }

}
