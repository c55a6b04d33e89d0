/*
 * Wraps a native hidden-line polygon in dkse-x64.dll behind the handle in _sharedPtr, exposing a
 * CurvePolygon2D and three integers: MaterialId, SurfaceQualityId and Type. Nothing is cached, so
 * every property get or set is a single native call on that handle and reads reflect the current
 * native state. The instance owns its handle and destroys it in the finalizer. Handles from
 * CreateNonOwnedSharedPtr and CreateNonOwnedEmptySharedPtr belong to the caller, who releases them
 * with DestroySharedPtr. Equality compares all four properties through fresh native reads.
 */
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;
namespace Fensarex.StrakonInterfaces.Hiddenliner {
  using gPolygonHidden_Line2DCurvePolygon2DIntPtr = System.IntPtr;
  using gPolygonInt = System.Int32;


    [Serializable]
  public class Polygon : IHasSharedPtr, System.IEquatable<Polygon>, System.ICloneable {


      /// <summary>
      /// Every export takes the polygon handle first, and each setter has a getter of the same
      /// name. The make functions return new handles that must be owned by a wrapper or destroyed.
      /// </summary>
      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr Hiddenliner_makePolygon();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr Hiddenliner_makeCopyPolygon(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr Hiddenliner_makeClonePolygon(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr Hiddenliner_makeEmptySharedPtrPolygon();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.Bool)]
      private static extern bool Hiddenliner_isEmptySharedPtrPolygon(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      private static extern void Hiddenliner_destroyPolygon(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr Hiddenliner_getCurvePolygonPolygon(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_setCurvePolygonPolygon(IntPtr ptr, gPolygonHidden_Line2DCurvePolygon2DIntPtr CurvePolygon);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int Hiddenliner_getMaterialIdPolygon(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_setMaterialIdPolygon(IntPtr ptr, gPolygonInt MaterialId);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int Hiddenliner_getSurfaceQualityIdPolygon(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_setSurfaceQualityIdPolygon(IntPtr ptr, gPolygonInt SurfaceQualityId);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int Hiddenliner_getTypePolygon(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_setTypePolygon(IntPtr ptr, gPolygonInt Type);

        /// <summary>
        /// Every read of CurvePolygon builds a new wrapper, so the curve comparison depends on
        /// CurvePolygon2D.Equals, not on reference identity. Two null curves count as equal. For
        /// example, both curves null and ids 3, 1, 0 on each side gives true, while a single
        /// differing MaterialId gives false.
        /// </summary>
        public bool Equals(Polygon other) {
            if ((CurvePolygon == null) != (other.CurvePolygon == null)) return false;
            if ((CurvePolygon != null) && (other.CurvePolygon != null))
                if (!(CurvePolygon.Equals(other.CurvePolygon))) return false;
            if (!(MaterialId.Equals(other.MaterialId))) return false;
            if (!(SurfaceQualityId.Equals(other.SurfaceQualityId))) return false;
            if (!(Type.Equals(other.Type))) return false;
            return true;
        } 
        /// <summary>
        /// A zero handle gives null; otherwise the returned polygon owns a new native clone.
        /// </summary>
        public Polygon MakeClone() {
        if (_sharedPtr==IntPtr.Zero)
          return null;
        else 
          return new Polygon((Hiddenliner_makeClonePolygon(_sharedPtr)));
      }
      /// <summary>
      /// Blocks field copying inside the class, because two wrappers sharing _sharedPtr would each
      /// destroy it when finalized.
      /// </summary>
      private object MemberwiseClone() {
        throw new Exception("Can not memberwise clone! Use MakeClone instead.");
      }

      public object Clone() {
        return MakeClone();
      }

      public static IntPtr CreateNonOwnedEmptySharedPtr() => Hiddenliner_makeEmptySharedPtrPolygon();
    /// <summary>
    /// After the native object is made, runs a public DefaultPolygon method on the runtime type if
    /// one exists.
    /// </summary>
    public Polygon() : this(Hiddenliner_makePolygon()) { 
          System.Reflection.MethodInfo DefaultInitFunc = GetType().GetMethod("DefaultPolygon");
          if (DefaultInitFunc != null)
            DefaultInitFunc.Invoke(this, null);
      }
      /// <summary>
      /// Adopts psharedptr as owned, so it is destroyed when this wrapper is finalized.
      /// </summary>
      public Polygon(IntPtr psharedptr) {
        _sharedPtr = psharedptr;
      }
      /// <summary>
      /// Returns a native copy handle that the caller owns, or zero when this wrapper holds none.
      /// </summary>
      public IntPtr CreateNonOwnedSharedPtr() {
        if (_sharedPtr!=IntPtr.Zero)
          return Hiddenliner_makeCopyPolygon(_sharedPtr);
        else 
          return IntPtr.Zero;
      }
      /// <summary>
      /// Zero counts as empty without any native call.
      /// </summary>
      public static bool IsEmptySharedPtr(IntPtr psharedptr) {
          if (psharedptr == IntPtr.Zero) return true;
          return Hiddenliner_isEmptySharedPtrPolygon(psharedptr);
      }

      /// <summary>
      /// Zero is ignored, so passing a handle that was never created does nothing.
      /// </summary>
      public static void DestroySharedPtr(IntPtr psharedptr) {
        if ((psharedptr!=IntPtr.Zero)) Hiddenliner_destroyPolygon(psharedptr);
      }
      /// <summary>
      /// The field is zeroed after destroying so the handle is released at most once.
      /// </summary>
      ~Polygon() {
        lock(this){
          if (_sharedPtr!=IntPtr.Zero) {
            Hiddenliner_destroyPolygon(_sharedPtr);
            _sharedPtr=IntPtr.Zero;
            }
        }
      }
  //IHasSharedPtr
      protected IntPtr _sharedPtr;
      public IntPtr SharedPtr { get { return _sharedPtr; } }


        /// <summary>
        /// Each get wraps whatever handle the native getter returns in a new CurvePolygon2D, or
        /// returns null when that handle is zero.
        /// </summary>
        public Fensarex.StrakonInterfaces.Geometry2D.CurvePolygon2D  CurvePolygon {
            get {
                IntPtr IntPtrTarget = Hiddenliner_getCurvePolygonPolygon(_sharedPtr);
                  if (IntPtrTarget == IntPtr.Zero) return null;
                  return new Fensarex.StrakonInterfaces.Geometry2D.CurvePolygon2D(IntPtrTarget);
            }
            // Null is sent as IntPtr.Zero; otherwise the value's own SharedPtr is passed as is,
            // with no copy made here.
            set {
                if (value==null)
                    Hiddenliner_setCurvePolygonPolygon(_sharedPtr, IntPtr.Zero);
                    else
                Hiddenliner_setCurvePolygonPolygon(_sharedPtr, value.SharedPtr);
            }
        }
    
        /// <summary>
        /// Read and written straight through to native code, with no range check on this side.
        /// </summary>
        public Int32 MaterialId {
            get {
                return Hiddenliner_getMaterialIdPolygon(_sharedPtr);
            }
            set {
                Hiddenliner_setMaterialIdPolygon(_sharedPtr, value);
            }
        }
    
        public Int32 SurfaceQualityId {
            get {
                return Hiddenliner_getSurfaceQualityIdPolygon(_sharedPtr);
            }
            set {
                Hiddenliner_setSurfaceQualityIdPolygon(_sharedPtr, value);
            }
        }
    
        /// <summary>
        /// Like the two ids above, Type is a plain integer read and written directly through native
        /// code.
        /// </summary>
        public Int32 Type {
            get {
                return Hiddenliner_getTypePolygon(_sharedPtr);
            }
            set {
                Hiddenliner_setTypePolygon(_sharedPtr, value);
            }
        }
    };
  }
