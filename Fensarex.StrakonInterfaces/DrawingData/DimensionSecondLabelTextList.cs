/*
 * Wraps a native list of DimensionSecondLabelText items, held through a handle from dkse-x64.dll.
 * Items copies the native array into a ListWrapper whose elements wrap each element handle. The
 * wrapper also gets its own handle to the list, together with the native destroy, add, clear,
 * insert, remove and removeAt functions. Assigning Items gathers the handle of each element into
 * an ArrayFromC and hands it to the native setter, and ResizeItems passes a new length through.
 * The finalizer releases the list handle.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DrawingData
{
   [Serializable]
   public class DimensionSecondLabelTextList : IEquatable<DimensionSecondLabelTextList>, IHasSharedPtr, ICloneable
   {
      [DllImport ("dkse-x64.dll")]
      static extern IntPtr DrawingData_makeDimensionSecondLabelTextList();
      [DllImport ("dkse-x64.dll")]
      static extern IntPtr DrawingData_makeCopyDimensionSecondLabelTextList(IntPtr ptr);
      [DllImport ("dkse-x64.dll")]
      static extern IntPtr DrawingData_makeCloneDimensionSecondLabelTextList(IntPtr ptr);
      [DllImport ("dkse-x64.dll")]
      static extern IntPtr DrawingData_makeEmptySharedPtrDimensionSecondLabelTextList();
      [DllImport ("dkse-x64.dll")]
      static extern bool DrawingData_isEmptySharedPtrDimensionSecondLabelTextList(IntPtr ptr);
      [DllImport ("dkse-x64.dll")]
      static extern void DrawingData_destroyDimensionSecondLabelTextList(IntPtr ptr);
      /// <summary>
      /// Changes the native item count to newSize.
      /// </summary>
      [DllImport ("dkse-x64.dll")]
      static extern void DrawingData_resizeItemsDimensionSecondLabelTextList(IntPtr ptr, int newSize);
      /// <summary>
      /// Native handle owned by this instance and destroyed by the finalizer.
      /// </summary>
      protected IntPtr _sharedPtr;

      #region IEquatable<DimensionSecondLabelTextList> Members

      public bool Equals(DimensionSecondLabelTextList other)
      {
         
         // Each access to Items builds a new wrapper, so the result depends on how ListWrapper
         // defines Equals.
         if(!Items.Equals(other.Items)) 
            return false;
         
         return true; 
      }


      public DimensionSecondLabelTextList MakeClone()
      {
         // The native clone is adopted by the IntPtr constructor; a zero handle gives null.
         if(_sharedPtr != IntPtr.Zero)
            return new DimensionSecondLabelTextList(DrawingData_makeCloneDimensionSecondLabelTextList(_sharedPtr));
         return null;
      }

      object MemberwiseClone() // prevent that make sure clone is never called from outside.
      {
         throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
      }


      public object Clone()
      {
         return MakeClone();
      }


      #endregion

      [DllImport ("dkse-x64.dll")]
      static extern void DrawingData_addItemsDimensionSecondLabelTextList(IntPtr ptr, IntPtr objSharedPtr);
      [DllImport ("dkse-x64.dll")]
      static extern void DrawingData_clearItemsDimensionSecondLabelTextList(IntPtr ptr);
      [DllImport ("dkse-x64.dll")]
      static extern void DrawingData_insertItemsDimensionSecondLabelTextList(IntPtr ptr, int idx, IntPtr objSharedPtr);
      [DllImport ("dkse-x64.dll")]
      static extern bool DrawingData_removeItemsDimensionSecondLabelTextList(IntPtr ptr, IntPtr objSharedPtr);
      [DllImport ("dkse-x64.dll")]
      static extern void DrawingData_removeAtItemsDimensionSecondLabelTextList(IntPtr ptr, int idx);
      [DllImport ("dkse-x64.dll")]
      static extern void DrawingData_getItemsDimensionSecondLabelTextList(ref ArrayFromC retVal, IntPtr ptr);
      [DllImport ("dkse-x64.dll")]
      static extern void DrawingData_setItemsDimensionSecondLabelTextList(IntPtr ptr, ArrayFromC Items);

      #region IHasSharedPtr Members

      public static IntPtr CreateNonOwnedEmptySharedPtr()
      {
         return DrawingData_makeEmptySharedPtrDimensionSecondLabelTextList();
      }

      public DimensionSecondLabelTextList()
      {
         this._sharedPtr = DrawingData_makeDimensionSecondLabelTextList();
         // This class declares no DefaultDimensionSecondLabelTextList, so the method is invoked
         // only if the runtime type provides a public method of that name.
         System.Reflection.MethodInfo theMethod = GetType().GetMethod("DefaultDimensionSecondLabelTextList");
         if (theMethod != null)
            theMethod.Invoke(this, null);
      }
      /// <summary>
      /// Adopts the handle, which the finalizer will later destroy.
      /// </summary>
      public DimensionSecondLabelTextList(IntPtr psharedptr)
      {
         this._sharedPtr = psharedptr;
      }

      public IntPtr CreateNonOwnedSharedPtr()
      {
         // Returns a second handle to the same native list; Items passes such a handle to each
         // wrapper it builds, and the caller owns it otherwise.
         if (_sharedPtr != IntPtr.Zero)
            return DrawingData_makeCopyDimensionSecondLabelTextList(_sharedPtr);
         return IntPtr.Zero;
      }

      public static bool IsEmptySharedPtr(IntPtr psharedptr)
      {
         // A zero handle counts as empty without any native call.
         return psharedptr == IntPtr.Zero || DrawingData_isEmptySharedPtrDimensionSecondLabelTextList(psharedptr);
      }

      public static void DestroySharedPtr(IntPtr psharedptr)
      {
         if (psharedptr != IntPtr.Zero)
            DrawingData_destroyDimensionSecondLabelTextList(psharedptr);
      }
      ~DimensionSecondLabelTextList()
      {
         // Setting the handle to zero inside the lock means it can be destroyed only once.
         lock (this)
         {
            if (_sharedPtr != IntPtr.Zero)
            {
               DrawingData_destroyDimensionSecondLabelTextList(_sharedPtr);
               _sharedPtr = IntPtr.Zero;
            }
         }
      }

      public IntPtr SharedPtr
      {
         get
         {
            return _sharedPtr;
         }
      }
      #endregion

      public ListWrapper<DimensionSecondLabelText> Items
      {
         get
         {
            ArrayFromC tmp_result = new ArrayFromC(0);
            // The native function fills this empty buffer with the current element handles through
            // the ref parameter.
            DrawingData_getItemsDimensionSecondLabelTextList(ref tmp_result, _sharedPtr);
            // Each element handle becomes a new DimensionSecondLabelText through the factory, and
            // the wrapper gets a fresh list handle from CreateNonOwnedSharedPtr along with the
            // destroy function that matches it.
            return ArrayFromCSpecialization.DataAsListStructPtr<DimensionSecondLabelText>(tmp_result, (IntPtr intptr) => { return new DimensionSecondLabelText(intptr);  }, CreateNonOwnedSharedPtr(),
               DrawingData_destroyDimensionSecondLabelTextList,
               DrawingData_addItemsDimensionSecondLabelTextList,
               DrawingData_clearItemsDimensionSecondLabelTextList, 
               DrawingData_insertItemsDimensionSecondLabelTextList,
               DrawingData_removeItemsDimensionSecondLabelTextList,
               DrawingData_removeAtItemsDimensionSecondLabelTextList
               );
         }
         set
         {
            ArrayFromC tmp = new ArrayFromC(0);
            // The SharedPtr of each element is gathered into the temporary buffer, which is
            // disposed only after the native setter has returned.
            ArrayFromCSpecialization.ReadFromListStructPtr<DimensionSecondLabelText>(ref tmp, value, (DimensionSecondLabelText structPtr) => { return structPtr.SharedPtr; });
            DrawingData_setItemsDimensionSecondLabelTextList(_sharedPtr, tmp);
            tmp.Dispose();
         }
      }

      /// <summary>
      /// The new length goes straight to the native side; no check is done here.
      /// </summary>
      public void ResizeItems(int newSize)
      {
         DrawingData_resizeItemsDimensionSecondLabelTextList(_sharedPtr, newSize);
      }
   }

}
