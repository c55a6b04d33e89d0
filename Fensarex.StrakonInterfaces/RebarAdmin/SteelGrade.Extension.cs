/*
 * Wraps one native steel-grade record with the same ownership scheme as DiameterData. The wrapper
 * holds an opaque pointer that is created, adopted or cloned through native calls and destroyed by
 * the finalizer, and every property forwards to native functions. Strings cross the boundary in
 * temporary ArrayFromC buffers: the native getter fills one, or one is built from the managed
 * string and disposed after the set. The diameter list comes back as a ListWrapper built from the
 * native array, along with the native add, clear, insert and remove functions. The setter writes a
 * whole list back as an array of element pointers.
 */
using Fensarex.StrakonInterfaces.Core;
using System;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.RebarAdmin
{
   [Serializable]
   public class SteelGrade : IEquatable<SteelGrade>, IHasSharedPtr, ICloneable
   {
      #region externals
      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static IntPtr RebarAdmin_makeSteelGrade();

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static IntPtr RebarAdmin_makeCopySteelGrade(IntPtr ptr);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static IntPtr RebarAdmin_makeCloneSteelGrade(IntPtr ptr);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static IntPtr RebarAdmin_makeEmptySharedPtrSteelGrade();

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static bool RebarAdmin_isEmptySharedPtrSteelGrade(IntPtr ptr);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static void RebarAdmin_destroySteelGrade(IntPtr ptr);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static int RebarAdmin_getSteelGradeIdSteelGrade(IntPtr ptr);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static void RebarAdmin_setSteelGradeIdSteelGrade(IntPtr ptr, int SteelGradeId);

      /// <summary>
      /// Strings come back through a ref ArrayFromC that the native side fills, not as a return
      /// value.
      /// </summary>
      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static void RebarAdmin_getNameSteelGrade(ref ArrayFromC retVal, IntPtr ptr);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static void RebarAdmin_setNameSteelGrade(IntPtr ptr, ArrayFromC Name);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static void RebarAdmin_getDescriptionSteelGrade(ref ArrayFromC retVal, IntPtr ptr);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static void RebarAdmin_setDescriptionSteelGrade(IntPtr ptr, ArrayFromC Description);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static bool RebarAdmin_getPrestressingSteelSteelGrade(IntPtr ptr);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static void RebarAdmin_setPrestressingSteelSteelGrade(IntPtr ptr, bool PrestressingSteel);

      /// <summary>
      /// These functions act on the diameter list inside the record given by the first pointer. The
      /// other arguments are an index or an element pointer.
      /// </summary>
      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static void RebarAdmin_resizeDiameterDatasSteelGrade(IntPtr ptr, int newSize);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static void RebarAdmin_addDiameterDatasSteelGrade(IntPtr ptr, IntPtr objSharedPtr);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static void RebarAdmin_clearDiameterDatasSteelGrade(IntPtr ptr);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static void RebarAdmin_insertDiameterDatasSteelGrade(IntPtr ptr, int idx, IntPtr objSharedPtr);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static bool RebarAdmin_removeDiameterDatasSteelGrade(IntPtr ptr, IntPtr objSharedPtr);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static void RebarAdmin_removeAtDiameterDatasSteelGrade(IntPtr ptr, int idx);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static void RebarAdmin_getDiameterDatasSteelGrade(ref ArrayFromC retVal, IntPtr ptr);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static void RebarAdmin_setDiameterDatasSteelGrade(IntPtr ptr, ArrayFromC DiameterDatas);

      #endregion externals

      /// <summary>
      /// This is the native handle this wrapper owns. Zero means none, and the finalizer resets it
      /// to Zero after destroying the record.
      /// </summary>
      protected IntPtr _sharedPtr;

      #region generalHelpers
        
      /// <summary>
      /// Compares field by field and returns false at the first mismatch: the id, then the strings
      /// through string.Equals, then the flag, then the list. The other object is dereferenced
      /// without a check, so it must not be null.
      /// </summary>
      public bool Equals(SteelGrade other)
      {
         if (!SteelGradeId.Equals(other.SteelGradeId))
         {
            return false;
         }
         if (!Name.Equals(other.Name))
         {
            return false;
         }
         if (!Description.Equals(other.Description))
         {
            return false;
         }
         if (!PrestressingSteel.Equals(other.PrestressingSteel))
         {
            return false;
         }
         // Both sides build a fresh ListWrapper here, so list equality is whatever ListWrapper's
         // Equals decides.
         if (!DiameterDatas.Equals(other.DiameterDatas))
         {
            return false;
         }
         return true;
      }

      /// <summary>
      /// Returns null for a wrapper holding Zero. Otherwise a new wrapper adopts the native clone
      /// and destroys it on its own.
      /// </summary>
      public SteelGrade MakeClone()
      {
         if (_sharedPtr == IntPtr.Zero)
         {
            return null;
         }
         IntPtr clone = RebarAdmin_makeCloneSteelGrade(_sharedPtr);
         return new SteelGrade(clone);
      }

      /// <summary>
      /// Throws so that code inside the class cannot copy the pointer field, which would give two
      /// finalizers one handle.
      /// </summary>
      private object MemberwiseClone() // cant use - hides other classes memberwiseClone
      {
         throw new Exception("Can not memberwise clone! Use MakeClone instead.");
      }

      public object Clone()
      {
         return MakeClone();
      }

      public static IntPtr CreateNonOwnedEmptySharedPtr()
      {
         return RebarAdmin_makeEmptySharedPtrSteelGrade();
      }

      /// <summary>
      /// Creates the native record, then runs a public parameterless DefaultSteelGrade method if
      /// the runtime type has one, found by reflection.
      /// </summary>
      public SteelGrade()
      {
         _sharedPtr = RebarAdmin_makeSteelGrade();
         var defaultMethod = GetType().GetMethod("DefaultSteelGrade");
         if (defaultMethod != null)
         {
            defaultMethod.Invoke(this, null);
         }
      }

      /// <summary>
      /// Adopts the pointer, and the finalizer will destroy it, so it must not be owned anywhere
      /// else.
      /// </summary>
      public SteelGrade(IntPtr psharedptr)
      {
         _sharedPtr = psharedptr;
      }

      // please do only use once for one parameter to insert into a sub-list etc -
      // destroy automaticly called if the last one dissapeare - otherwise they point to the same shared
      public IntPtr CreateNonOwnedSharedPtr()
      {
         // Gives a new unowned pointer from the native copy function, or Zero for a wrapper
         // holding Zero. The receiver must keep or release it.
         if (_sharedPtr != IntPtr.Zero)
         {
            return RebarAdmin_makeCopySteelGrade(_sharedPtr);
         }
         return IntPtr.Zero;
      }

      public static bool IsEmptySharedPtr(IntPtr psharedptr)
      {
         // Zero counts as empty without a native call; any other value is checked by the native
         // side.
         if (psharedptr == IntPtr.Zero)
         {
            return true;
         }
         return RebarAdmin_isEmptySharedPtrSteelGrade(psharedptr);
      }

      public static void DestroySharedPtr(IntPtr psharedptr)
      {
         // Zero is ignored. Never pass a pointer a live wrapper owns, or its finalizer destroys it
         // again.
         if (psharedptr != IntPtr.Zero)
         {
            RebarAdmin_destroySteelGrade(psharedptr);
         }
      }

      ~SteelGrade()
      {
         // Destroys the owned pointer once and zeroes the field so a later run skips the destroy.
         lock (this)
         {
            if (_sharedPtr != IntPtr.Zero)
            {
               RebarAdmin_destroySteelGrade(_sharedPtr);
               _sharedPtr = IntPtr.Zero;
            }
         }
      }

      #endregion generalHelpers

      #region attributes

      public IntPtr SharedPtr
      {
         get
         {
            return _sharedPtr;
         }
      }

      public int SteelGradeId
      {
         get
         {
            return  RebarAdmin_getSteelGradeIdSteelGrade(_sharedPtr);
         }
         set
         {
            RebarAdmin_setSteelGradeIdSteelGrade(_sharedPtr, value);
         }
      }

      public string Name
      {
         get
         {
            // An empty buffer is passed by ref for the native getter to fill. DataAsString
            // converts it, and it also receives a delegate that reads Name anew.
            ArrayFromC Name_ret = new ArrayFromC(0);
            RebarAdmin_getNameSteelGrade(ref Name_ret, _sharedPtr);
            return Name_ret.DataAsString(() => Name);
         }
         set
         {
            // Copies the managed string into a temporary buffer, passes it to native code by
            // value, and disposes the buffer right after the call.
            ArrayFromC Name_ = new ArrayFromC(0);
            Name_.ReadFrom(value);
            RebarAdmin_setNameSteelGrade(_sharedPtr, Name_);
            Name_.Dispose();
         }
      }

      public string Description
      {
         get
         {
            ArrayFromC Description_ret = new ArrayFromC(0);
            RebarAdmin_getDescriptionSteelGrade(ref Description_ret, _sharedPtr);
            return Description_ret.DataAsString(() => Description);
         }
         set
         {
            // Same temporary-buffer sequence as the Name setter, ending with Dispose once the
            // native call returns.
            ArrayFromC Description_ = new ArrayFromC(0);
            Description_.ReadFrom(value);
            RebarAdmin_setDescriptionSteelGrade(_sharedPtr, Description_);
            Description_.Dispose();
         }
      }

      public bool PrestressingSteel
      {
         get
         {
            return  RebarAdmin_getPrestressingSteelSteelGrade(_sharedPtr);
         }
         set
         {
            RebarAdmin_setPrestressingSteelSteelGrade(_sharedPtr, value);
         }
      }

      /// <summary>
      /// Each read builds a new ListWrapper from the native array. Elements are wrapped through
      /// DiameterData's IntPtr constructor, so each element wrapper owns its pointer. The list also
      /// receives a fresh unowned pointer to this grade from CreateNonOwnedSharedPtr. With it come
      /// the matching destroy function and the native add, clear, insert, remove and removeAt
      /// functions, which it can call against this grade.
      /// </summary>
      public ListWrapper<DiameterData> DiameterDatas
      {
         get
         {
            ArrayFromC DiameterDatas_ret = new ArrayFromC(0);
            RebarAdmin_getDiameterDatasSteelGrade(ref DiameterDatas_ret, _sharedPtr);
            return DiameterDatas_ret.DataAsListStructPtr<DiameterData>((intptr) => new DiameterData(intptr),
                                       CreateNonOwnedSharedPtr(),
                                       RebarAdmin_destroySteelGrade,
                                       RebarAdmin_addDiameterDatasSteelGrade,
                                       RebarAdmin_clearDiameterDatasSteelGrade,
                                       RebarAdmin_insertDiameterDatasSteelGrade,
                                       RebarAdmin_removeDiameterDatasSteelGrade,
                                       RebarAdmin_removeAtDiameterDatasSteelGrade);
         }
         set
         {
            // Fills a temporary array with each element's own SharedPtr, not an unowned copy. It
            // sends the whole list to native code, then disposes the array.
            ArrayFromC DiameterDatas_ = new ArrayFromC(0);
            DiameterDatas_.ReadFromListStructPtr<DiameterData>(value, (structPtr) => structPtr.SharedPtr);
            RebarAdmin_setDiameterDatasSteelGrade(_sharedPtr, DiameterDatas_);
            DiameterDatas_.Dispose();
         }
      }

      /// <summary>
      /// The new size goes to native code unchecked; the native side decides what fills any added
      /// slots.
      /// </summary>
      public void ResizeDiameterDatas(int newSize)
      {
         RebarAdmin_resizeDiameterDatasSteelGrade(_sharedPtr, newSize);
      }
      #endregion attributes

   }
}
