/*
 * Wraps one native diameter record behind a managed class that holds only an opaque pointer. Every
 * property reads or writes straight through native getter and setter calls, with no managed copy
 * of any value. The default constructor asks the native side for a new record. The IntPtr
 * constructor adopts a pointer handed in. In both cases the finalizer destroys the pointer once
 * the wrapper is collected. CreateNonOwnedSharedPtr hands out an extra pointer for native
 * containers, and MakeClone wraps the result of the native clone function in a new owning object.
 */
using Fensarex.StrakonInterfaces.Core;
using System;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.RebarAdmin
{
   /// <summary>
   /// ICloneable is met by Clone, which goes through the native clone function and not through a
   /// field copy, because the only instance field is the pointer.
   /// </summary>
   [Serializable]
   public class DiameterData : IEquatable<DiameterData>, IHasSharedPtr, ICloneable
   {
      #region externals
      /// <summary>
      /// Each declaration binds to the export of the same name in the native library. The make,
      /// copy, clone, empty, isEmpty and destroy functions manage pointer lifetime, and each
      /// get/set pair below backs exactly one public property.
      /// </summary>
      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static IntPtr RebarAdmin_makeDiameterData();

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static IntPtr RebarAdmin_makeCopyDiameterData(IntPtr ptr);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static IntPtr RebarAdmin_makeCloneDiameterData(IntPtr ptr);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static IntPtr RebarAdmin_makeEmptySharedPtrDiameterData();

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static bool RebarAdmin_isEmptySharedPtrDiameterData(IntPtr ptr);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static void RebarAdmin_destroyDiameterData(IntPtr ptr);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static double RebarAdmin_getNominalDiameterDiameterData(IntPtr ptr);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static void RebarAdmin_setNominalDiameterDiameterData(IntPtr ptr, double NominalDiameter);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static double RebarAdmin_getRealDiameterDiameterData(IntPtr ptr);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static void RebarAdmin_setRealDiameterDiameterData(IntPtr ptr, double RealDiameter);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static double RebarAdmin_getWeightPerMeterDiameterData(IntPtr ptr);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static void RebarAdmin_setWeightPerMeterDiameterData(IntPtr ptr, double WeightPerMeter);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static double RebarAdmin_getMaxLengthDiameterData(IntPtr ptr);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static void RebarAdmin_setMaxLengthDiameterData(IntPtr ptr, double MaxLength);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static double RebarAdmin_getMandrelFactorDiameterData(IntPtr ptr);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static void RebarAdmin_setMandrelFactorDiameterData(IntPtr ptr, double MandrelFactor);

      /// <summary>
      /// Hook data crosses the boundary as a native pointer, with Zero standing for no hook; the
      /// properties below turn Zero into null and back.
      /// </summary>
      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static IntPtr RebarAdmin_getStirupHookDataDiameterData(IntPtr ptr);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static void RebarAdmin_setStirupHookDataDiameterData(IntPtr ptr, IntPtr StirupHookData);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static IntPtr RebarAdmin_getStdStirupHookDataDiameterData(IntPtr ptr);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static void RebarAdmin_setStdStirupHookDataDiameterData(IntPtr ptr, IntPtr StdStirupHookData);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static IntPtr RebarAdmin_getGreaterHookDataDiameterData(IntPtr ptr);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static void RebarAdmin_setGreaterHookDataDiameterData(IntPtr ptr, IntPtr GreaterHookData);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static IntPtr RebarAdmin_getSmallerHookDataDiameterData(IntPtr ptr);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static void RebarAdmin_setSmallerHookDataDiameterData(IntPtr ptr, IntPtr SmallerHookData);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static IntPtr RebarAdmin_getZeroDegHookDataDiameterData(IntPtr ptr);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static void RebarAdmin_setZeroDegHookDataDiameterData(IntPtr ptr, IntPtr ZeroDegHookData);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static double RebarAdmin_getMinimalLegLength1DiameterData(IntPtr ptr);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static void RebarAdmin_setMinimalLegLength1DiameterData(IntPtr ptr, double MinimalLegLength1);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static double RebarAdmin_getMinimalLegLength2DiameterData(IntPtr ptr);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      extern static void RebarAdmin_setMinimalLegLength2DiameterData(IntPtr ptr, double MinimalLegLength2);

      #endregion externals

      /// <summary>
      /// This is the native handle this wrapper owns. Zero means no record, either because Zero was
      /// adopted or because the finalizer already released it. Properties pass it to native code
      /// without checking it.
      /// </summary>
      protected IntPtr _sharedPtr;

      #region generalHelpers
        
      /// <summary>
      /// Compares by value, not by pointer. Each property is fetched fresh from both native records
      /// in declaration order, and the method returns false at the first mismatch. The other object
      /// is dereferenced without a check, so it must not be null. Doubles use double.Equals, so NaN
      /// equals NaN and 0.0 equals -0.0.
      /// </summary>
      public bool Equals(DiameterData other)
      {
         if (!NominalDiameter.Equals(other.NominalDiameter))
         {
            return false;
         }
         if (!RealDiameter.Equals(other.RealDiameter))
         {
            return false;
         }
         if (!WeightPerMeter.Equals(other.WeightPerMeter))
         {
            return false;
         }
         if (!MaxLength.Equals(other.MaxLength))
         {
            return false;
         }
         if (!MandrelFactor.Equals(other.MandrelFactor))
         {
            return false;
         }
         // The two hook values must first agree on presence. Null on one side and a value on the
         // other is a mismatch. Both null counts as equal and skips the deeper check.
         if (StirupHookData == null != (other.StirupHookData == null))
         {
            return false;
         }

         // HookData's own Equals is consulted only when both sides hold hook data. Each getter
         // call here builds a new HookData wrapper, so every hook property is fetched several
         // times per comparison.
         if (StirupHookData != null && other.StirupHookData != null && !StirupHookData.Equals(other.StirupHookData))
         {
            return false;
         }
         if (StdStirupHookData == null != (other.StdStirupHookData == null))
         {
            return false;
         }

         if (StdStirupHookData != null && other.StdStirupHookData != null && !StdStirupHookData.Equals(other.StdStirupHookData))
         {
            return false;
         }
         if (GreaterHookData == null != (other.GreaterHookData == null))
         {
            return false;
         }

         if (GreaterHookData != null && other.GreaterHookData != null && !GreaterHookData.Equals(other.GreaterHookData))
         {
            return false;
         }
         if (SmallerHookData == null != (other.SmallerHookData == null))
         {
            return false;
         }

         if (SmallerHookData != null && other.SmallerHookData != null && !SmallerHookData.Equals(other.SmallerHookData))
         {
            return false;
         }
         if (ZeroDegHookData == null != (other.ZeroDegHookData == null))
         {
            return false;
         }

         if (ZeroDegHookData != null && other.ZeroDegHookData != null && !ZeroDegHookData.Equals(other.ZeroDegHookData))
         {
            return false;
         }
         // The two leg lengths are compared last, after all hook data has matched.
         if (!MinimalLegLength1.Equals(other.MinimalLegLength1))
         {
            return false;
         }
         if (!MinimalLegLength2.Equals(other.MinimalLegLength2))
         {
            return false;
         }
         return true;
      }

      /// <summary>
      /// Returns null for a wrapper holding Zero. Otherwise the pointer from the native clone
      /// function is adopted by a new wrapper, which destroys it in its own finalizer,
      /// independently of this one.
      /// </summary>
      public DiameterData MakeClone()
      {
         if (_sharedPtr == IntPtr.Zero)
         {
            return null;
         }
         IntPtr clone = RebarAdmin_makeCloneDiameterData(_sharedPtr);
         return new DiameterData(clone);
      }

      /// <summary>
      /// Calls inside this class bind to this private method and throw. A field copy would give two
      /// wrappers the same _sharedPtr, and both finalizers would then destroy one handle.
      /// </summary>
      private object MemberwiseClone() // cant use - hides other classes memberwiseClone
      {
         throw new Exception("Can not memberwise clone! Use MakeClone instead.");
      }

      /// <summary>
      /// Gives the same result as MakeClone, including null when the wrapper holds Zero.
      /// </summary>
      public object Clone()
      {
         return MakeClone();
      }

      /// <summary>
      /// The returned pointer is not wrapped, so no finalizer releases it. The caller must hand it
      /// on or pass it to DestroySharedPtr.
      /// </summary>
      public static IntPtr CreateNonOwnedEmptySharedPtr()
      {
         return RebarAdmin_makeEmptySharedPtrDiameterData();
      }

      /// <summary>
      /// After creating the native record, the constructor looks up a public method named
      /// DefaultDiameterData on the runtime type by reflection and invokes it with no arguments.
      /// This lets a subclass or another declaration supply defaults without this constructor
      /// referring to it. Such a method must take no parameters or Invoke throws, and overloads of
      /// that name make GetMethod throw AmbiguousMatchException.
      /// </summary>
      public DiameterData()
      {
         _sharedPtr = RebarAdmin_makeDiameterData();
         var defaultMethod = GetType().GetMethod("DefaultDiameterData");
         if (defaultMethod != null)
         {
            defaultMethod.Invoke(this, null);
         }
      }

      /// <summary>
      /// Adopts the pointer as is, and this wrapper's finalizer will destroy it. The same pointer
      /// must therefore not be adopted by a second wrapper or destroyed elsewhere. Zero is
      /// accepted: MakeClone then returns null.
      /// </summary>
      public DiameterData(IntPtr psharedptr)
      {
         _sharedPtr = psharedptr;
      }

      // please do only use once for one parameter to insert into a sub-list etc -
      // destroy automaticly called if the last one dissapeare - otherwise they point to the same shared
      public IntPtr CreateNonOwnedSharedPtr()
      {
         // A wrapper holding Zero yields Zero. Otherwise the native copy function supplies a new
         // pointer that no managed object owns, so it must be given to a native container or
         // released through DestroySharedPtr.
         if (_sharedPtr != IntPtr.Zero)
         {
            return RebarAdmin_makeCopyDiameterData(_sharedPtr);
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
         return RebarAdmin_isEmptySharedPtrDiameterData(psharedptr);
      }

      public static void DestroySharedPtr(IntPtr psharedptr)
      {
         // Zero is ignored. A pointer owned by a wrapper must not be passed here, or that
         // wrapper's finalizer destroys it a second time.
         if (psharedptr != IntPtr.Zero)
         {
            RebarAdmin_destroyDiameterData(psharedptr);
         }
      }

      /// <summary>
      /// Runs once the wrapper is unreachable. It releases the owned pointer and zeroes the field,
      /// so a later pass finds Zero and skips the destroy. Native release therefore follows
      /// garbage-collection timing.
      /// </summary>
      ~DiameterData()
      {
         lock (this)
         {
            if (_sharedPtr != IntPtr.Zero)
            {
               RebarAdmin_destroyDiameterData(_sharedPtr);
               _sharedPtr = IntPtr.Zero;
            }
         }
      }

      #endregion generalHelpers

      #region attributes

      /// <summary>
      /// Returns the owned pointer itself, not a copy from CreateNonOwnedSharedPtr, so it stays
      /// valid only while this wrapper is alive.
      /// </summary>
      public IntPtr SharedPtr
      {
         get
         {
            return _sharedPtr;
         }
      }

      /// <summary>
      /// Each access calls native code, so two reads can differ if another wrapper on the same
      /// record wrote in between.
      /// </summary>
      public double NominalDiameter
      {
         get
         {
            return  RebarAdmin_getNominalDiameterDiameterData(_sharedPtr);
         }
         set
         {
            RebarAdmin_setNominalDiameterDiameterData(_sharedPtr, value);
         }
      }

      public double RealDiameter
      {
         get
         {
            return  RebarAdmin_getRealDiameterDiameterData(_sharedPtr);
         }
         set
         {
            RebarAdmin_setRealDiameterDiameterData(_sharedPtr, value);
         }
      }

      public double WeightPerMeter
      {
         get
         {
            return  RebarAdmin_getWeightPerMeterDiameterData(_sharedPtr);
         }
         set
         {
            RebarAdmin_setWeightPerMeterDiameterData(_sharedPtr, value);
         }
      }

      public double MaxLength
      {
         get
         {
            return  RebarAdmin_getMaxLengthDiameterData(_sharedPtr);
         }
         set
         {
            RebarAdmin_setMaxLengthDiameterData(_sharedPtr, value);
         }
      }

      public double MandrelFactor
      {
         get
         {
            return  RebarAdmin_getMandrelFactorDiameterData(_sharedPtr);
         }
         set
         {
            RebarAdmin_setMandrelFactorDiameterData(_sharedPtr, value);
         }
      }

      /// <summary>
      /// The getter builds a new HookData around the returned pointer on each call, or returns null
      /// for Zero. Whether that wrapper owns the pointer depends on HookData's IntPtr constructor.
      /// The setter passes the hook wrapper's own SharedPtr, not a copy.
      /// </summary>
      public HookData StirupHookData
      {
         get
         {
            IntPtr ptr = RebarAdmin_getStirupHookDataDiameterData(_sharedPtr);
            if (ptr == IntPtr.Zero)
            {
               return null;
            }
            return new HookData(ptr);
         }
         set
         {
            // Null is sent as Zero, which the getter turns back into null, so assigning null
            // clears the hook.
            if (value == null)
            {
               RebarAdmin_setStirupHookDataDiameterData(_sharedPtr, IntPtr.Zero);
            } else {
               RebarAdmin_setStirupHookDataDiameterData(_sharedPtr, value.SharedPtr);
            }
         }
      }

      /// <summary>
      /// Same get/set pattern as StirupHookData, backed by its own pair of native functions.
      /// </summary>
      public HookData StdStirupHookData
      {
         get
         {
            IntPtr ptr = RebarAdmin_getStdStirupHookDataDiameterData(_sharedPtr);
            if (ptr == IntPtr.Zero)
            {
               return null;
            }
            return new HookData(ptr);
         }
         set
         {
            if (value == null)
            {
               RebarAdmin_setStdStirupHookDataDiameterData(_sharedPtr, IntPtr.Zero);
            } else {
               RebarAdmin_setStdStirupHookDataDiameterData(_sharedPtr, value.SharedPtr);
            }
         }
      }

      public HookData GreaterHookData
      {
         get
         {
            IntPtr ptr = RebarAdmin_getGreaterHookDataDiameterData(_sharedPtr);
            if (ptr == IntPtr.Zero)
            {
               return null;
            }
            return new HookData(ptr);
         }
         set
         {
            if (value == null)
            {
               RebarAdmin_setGreaterHookDataDiameterData(_sharedPtr, IntPtr.Zero);
            } else {
               RebarAdmin_setGreaterHookDataDiameterData(_sharedPtr, value.SharedPtr);
            }
         }
      }

      public HookData SmallerHookData
      {
         get
         {
            IntPtr ptr = RebarAdmin_getSmallerHookDataDiameterData(_sharedPtr);
            if (ptr == IntPtr.Zero)
            {
               return null;
            }
            return new HookData(ptr);
         }
         set
         {
            if (value == null)
            {
               RebarAdmin_setSmallerHookDataDiameterData(_sharedPtr, IntPtr.Zero);
            } else {
               RebarAdmin_setSmallerHookDataDiameterData(_sharedPtr, value.SharedPtr);
            }
         }
      }

      public HookData ZeroDegHookData
      {
         get
         {
            IntPtr ptr = RebarAdmin_getZeroDegHookDataDiameterData(_sharedPtr);
            if (ptr == IntPtr.Zero)
            {
               return null;
            }
            return new HookData(ptr);
         }
         set
         {
            if (value == null)
            {
               RebarAdmin_setZeroDegHookDataDiameterData(_sharedPtr, IntPtr.Zero);
            } else {
               RebarAdmin_setZeroDegHookDataDiameterData(_sharedPtr, value.SharedPtr);
            }
         }
      }

      /// <summary>
      /// Plain native get/set, like the other double properties; the native side receives values
      /// unchecked.
      /// </summary>
      public double MinimalLegLength1
      {
         get
         {
            return  RebarAdmin_getMinimalLegLength1DiameterData(_sharedPtr);
         }
         set
         {
            RebarAdmin_setMinimalLegLength1DiameterData(_sharedPtr, value);
         }
      }

      public double MinimalLegLength2
      {
         get
         {
            return  RebarAdmin_getMinimalLegLength2DiameterData(_sharedPtr);
         }
         set
         {
            RebarAdmin_setMinimalLegLength2DiameterData(_sharedPtr, value);
         }
      }
      #endregion attributes

   }
}
