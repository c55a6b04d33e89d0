/*
 * Wraps a native list of PartGeo elements and exposes it through a ListWrapper. The Items getter
 * copies element handles into an ArrayFromC and wraps each one with PartGeo's handle constructor.
 * It also gives the ListWrapper a new handle to this list plus the native add, clear, insert,
 * remove, remove-at and destroy entry points. The Items setter writes the SharedPtr of each
 * element into an array for the native setter. ResizeItems changes the native element count
 * directly, and the list handle itself is created or adopted at construction and destroyed by the
 * finalizer.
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
    public class PartGeoList:IEquatable<PartGeoList>,IHasSharedPtr,ICloneable
    {
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makePartGeoList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint DrawingData_makePartGeoList();

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeCopyPartGeoList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint DrawingData_makeCopyPartGeoList(
			   nint ptr
                 );

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeClonePartGeoList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint DrawingData_makeClonePartGeoList(
			   nint ptr
                 );

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeEmptySharedPtrPartGeoList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint DrawingData_makeEmptySharedPtrPartGeoList();

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_isEmptySharedPtrPartGeoList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern bool DrawingData_isEmptySharedPtrPartGeoList(
			   nint ptr
                 );

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_destroyPartGeoList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_destroyPartGeoList(
			   nint ptr
                 );
        
        /// <summary>
        /// Only ResizeItems calls this import.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_resizeItemsPartGeoList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_resizeItemsPartGeoList(
			   nint ptr,
			   int newSize
                 );

        /// <summary>
        /// These mutation imports are never called directly in this class. They reach the
        /// ListWrapper as delegates from the Items getter.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_addItemsPartGeoList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_addItemsPartGeoList(
			   nint ptr,
			   nint objSharedPtr
                 );

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_clearItemsPartGeoList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_clearItemsPartGeoList(
               nint ptr
                 );

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_insertItemsPartGeoList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_insertItemsPartGeoList(
               nint ptr,
               int idx,
               nint objSharedPtr
                 );

        /// <summary>
        /// Returns the native side's bool result, unlike the other mutators.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_removeItemsPartGeoList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern bool DrawingData_removeItemsPartGeoList(
               nint ptr,
               nint objSharedPtr
                 );

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_removeAtItemsPartGeoList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_removeAtItemsPartGeoList(
               nint ptr,
               int idx
                 );

        /// <summary>
        /// Elements cross as an ArrayFromC, which is filled by ref on get and passed by value on
        /// set.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getItemsPartGeoList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_getItemsPartGeoList(
			   ref ArrayFromC retVal,
			   nint ptr
                 );

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setItemsPartGeoList", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_setItemsPartGeoList(
			   nint ptr,
			   ArrayFromC Items
                 );

        /// <summary>
        /// Reads Items on both sides, building two new ListWrapper objects with two new list
        /// handles, and returns whatever ListWrapper's Equals reports.
        /// </summary>
        public bool Equals(PartGeoList other)
        {

            if (!this.Items.Equals(other.Items))
              return false;

            return true;
        }
        /// <summary>
        /// please use instead of Clone! we can't use "new" of clone because it is an override of an object member
        /// </summary>
        /// <returns></returns>
        public PartGeoList MakeClone()
        {
            // A zero handle gives null.
            if (_sharedPtr == System.IntPtr.Zero)
                return null;
            return new PartGeoList(DrawingData_makeClonePartGeoList(_sharedPtr));
        }
        /// <summary>
        /// Hides the inherited MemberwiseClone inside this class so no second wrapper can share
        /// _sharedPtr and destroy it again.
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
        /// The empty handle returned here is kept by no wrapper and destroyed by nothing in this
        /// class.
        /// </summary>
        public static nint CreateNonOwnedEmptySharedPtr()
        {
          return DrawingData_makeEmptySharedPtrPartGeoList();
        }

        /// <summary>
        /// Native list handle, where zero means none. The finalizer destroys it and then zeroes it.
        /// </summary>
        protected nint _sharedPtr;

        public PartGeoList()
        {
           _sharedPtr = DrawingData_makePartGeoList();
		   // Invokes a public, parameterless DefaultPartGeoList on the runtime type if one exists,
		   // after the native list has been created.
		   var initMethod=this.GetType().GetMethod("DefaultPartGeoList");
		   if(initMethod!=null)
				initMethod.Invoke(this,null);
        }

        /// <summary>
        /// Adopts the handle, and this instance's finalizer destroys it.
        /// </summary>
        public PartGeoList(nint psharedptr)
        {
            _sharedPtr = psharedptr;
        }
        public nint CreateNonOwnedSharedPtr()
        {
            // Each call creates a new handle through the native copy entry point, and the Items
            // getter calls this on every read.
            if (_sharedPtr != System.IntPtr.Zero)
                return DrawingData_makeCopyPartGeoList(_sharedPtr);
            return System.IntPtr.Zero;
        }

        public static bool IsEmptySharedPtr(nint psharedptr)
        {
            // Zero counts as empty without a native call.
            if (psharedptr == System.IntPtr.Zero)
                return true;
            else
            return DrawingData_isEmptySharedPtrPartGeoList(psharedptr);
        }

        public static void DestroySharedPtr(nint psharedptr)
        {
            // Zero handles are skipped.
            if (psharedptr != System.IntPtr.Zero)
                DrawingData_destroyPartGeoList(psharedptr);
        }

        ~PartGeoList()
        {
            // Releases and zeroes the handle under a lock on the instance.
            lock (this)
            {
                if (_sharedPtr != System.IntPtr.Zero)
                {
                    DrawingData_destroyPartGeoList(_sharedPtr);
                    _sharedPtr = System.IntPtr.Zero;
                }
            }
        }
        public nint SharedPtr
        {
            get { return _sharedPtr; }
        }

        public ListWrapper<PartGeo> Items
        {
            get 
            {
              ArrayFromC retVal=new ArrayFromC(0);
              DrawingData_getItemsPartGeoList(ref retVal, _sharedPtr);
              // Each element handle becomes a new PartGeo, which adopts that handle through its
              // handle constructor. The ListWrapper receives a new list handle plus the destroy
              // and mutation entry points for this list.
              return ArrayFromCSpecialization.DataAsListStructPtr<PartGeo>(retVal,(intPtr)=>new PartGeo(intPtr), CreateNonOwnedSharedPtr(),DrawingData_destroyPartGeoList,DrawingData_addItemsPartGeoList,DrawingData_clearItemsPartGeoList,DrawingData_insertItemsPartGeoList,DrawingData_removeItemsPartGeoList,DrawingData_removeAtItemsPartGeoList);
			}
            set 
            {
              ArrayFromC arrayValue=new ArrayFromC(0);
              // Reads each PartGeo's SharedPtr into the array, and the PartGeo wrappers are not
              // kept.
              ArrayFromCSpecialization.ReadFromListStructPtr(ref arrayValue,value,(structPtr)=>structPtr.SharedPtr);
              DrawingData_setItemsPartGeoList(_sharedPtr,arrayValue);
              // The array is disposed as soon as the native setter returns.
              arrayValue.Dispose();
            }
        }

        /// <summary>
        /// Passes newSize unchecked to the native resize, so a negative or zero value reaches the
        /// native side as is.
        /// </summary>
        public void ResizeItems(int newSize)
        {
          DrawingData_resizeItemsPartGeoList(_sharedPtr, newSize);
        }
    }

}
