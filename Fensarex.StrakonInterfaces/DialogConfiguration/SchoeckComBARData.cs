/*
 * Wraps a native record held in dkse-x64.dll behind an opaque shared pointer: ten double values,
 * two flags, three Polygon2D values and one Line2DList. The managed object keeps no copy of these
 * values. Every property getter and setter calls a native export on each access. The parameterless
 * constructor allocates the native object and the finalizer releases it. Clones and non-owned
 * pointers come from further native calls. Equals compares all sixteen properties in turn, reading
 * each side through native code.
 */
namespace Fensarex.StrakonInterfaces.DialogConfiguration {
    using System;
    using System.Runtime.InteropServices;
    using Fensarex.StrakonInterfaces;
    using Fensarex.StrakonInterfaces.Geometry2D;

    /// <summary>
    /// Implements IEquatable by comparing values through the native getters, ICloneable by native
    /// cloning, and IHasSharedPtr by exposing the handle through SharedPtr.
    /// </summary>
    [Serializable]
    public class SchoeckComBARData:System.IEquatable<SchoeckComBARData>, IHasSharedPtr, ICloneable {

        /// <summary>
        /// Handle to the native object. IntPtr.Zero means there is no object; then MakeClone
        /// returns null and CreateNonOwnedSharedPtr returns IntPtr.Zero. The field is protected, so
        /// a derived type can reach it, and the finalizer releases whatever it holds.
        /// </summary>
        protected IntPtr _sharedPtr;

        /// <summary>
        /// Allocates a new native object and returns the pointer that the constructor stores and
        /// this wrapper then owns.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeSchoeckComBARData();

        /// <summary>
        /// Called by CreateNonOwnedSharedPtr; the pointer it returns is handed to the caller and is
        /// not stored in this wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeCopySchoeckComBARData(System.IntPtr ptr);

        /// <summary>
        /// Called by MakeClone; the pointer it returns goes to a new wrapper, which then owns it
        /// and releases it in its own finalizer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeCloneSchoeckComBARData(System.IntPtr ptr);

        /// <summary>
        /// Backs CreateNonOwnedEmptySharedPtr; the result goes to the caller as a raw pointer that
        /// no wrapper holds.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeEmptySharedPtrSchoeckComBARData();

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_isEmptySharedPtrSchoeckComBARData(System.IntPtr ptr);

        /// <summary>
        /// Used by DestroySharedPtr for pointers held outside a wrapper and by the finalizer for
        /// the wrapper's own pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_destroySchoeckComBARData(System.IntPtr ptr);

        /// <summary>
        /// One getter and setter pair per property below; each takes the handle as its first
        /// argument and works on the native object directly.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getGridXSchoeckComBARData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setGridXSchoeckComBARData(System.IntPtr ptr, double GridX);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getGridYSchoeckComBARData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setGridYSchoeckComBARData(System.IntPtr ptr, double GridY);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getMinCoverXSchoeckComBARData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setMinCoverXSchoeckComBARData(System.IntPtr ptr, double MinCoverX);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getMinCoverYSchoeckComBARData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setMinCoverYSchoeckComBARData(System.IntPtr ptr, double MinCoverY);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getMinDist2OpeningXSchoeckComBARData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setMinDist2OpeningXSchoeckComBARData(System.IntPtr ptr, double MinDist2OpeningX);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getMinDist2OpeningYSchoeckComBARData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setMinDist2OpeningYSchoeckComBARData(System.IntPtr ptr, double MinDist2OpeningY);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getMaxDist2OpeningSchoeckComBARData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setMaxDist2OpeningSchoeckComBARData(System.IntPtr ptr, double MaxDist2Opening);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getWidthWallSchoeckComBARData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setWidthWallSchoeckComBARData(System.IntPtr ptr, double WidthWall);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getWidthInnerSlabSchoeckComBARData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setWidthInnerSlabSchoeckComBARData(System.IntPtr ptr, double WidthInnerSlab);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getWidthOuterSlabSchoeckComBARData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setWidthOuterSlabSchoeckComBARData(System.IntPtr ptr, double WidthOuterSlab);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_getIdenticalSlabsSchoeckComBARData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setIdenticalSlabsSchoeckComBARData(System.IntPtr ptr, bool IdenticalSlabs);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_getItemSymbolSchoeckComBARData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setItemSymbolSchoeckComBARData(System.IntPtr ptr, bool ItemSymbol);
        /// <summary>
        /// The object-valued members pass pointers in both directions: getters return a pointer
        /// that the property wraps, and setters take the SharedPtr of the given value, or
        /// IntPtr.Zero for null.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_getInnerSlabSchoeckComBARData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setInnerSlabSchoeckComBARData(System.IntPtr ptr, System.IntPtr InnerSlab);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_getOuterSlabSchoeckComBARData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setOuterSlabSchoeckComBARData(System.IntPtr ptr, System.IntPtr OuterSlab);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_getOpeningsSchoeckComBARData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setOpeningsSchoeckComBARData(System.IntPtr ptr, System.IntPtr Openings);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_getThermoAnchorsSchoeckComBARData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setThermoAnchorsSchoeckComBARData(System.IntPtr ptr, System.IntPtr ThermoAnchors);

        /// <summary>
        /// Compares in declaration order and returns false at the first mismatch, so later native
        /// getters are not called once a member differs. Doubles and bools use their own Equals, so
        /// two NaN values of GridX count as equal, and 0.0 equals -0.0.
        /// </summary>
        public bool Equals(SchoeckComBARData other)
        {
              if(!this.GridX.Equals(other.GridX))
              {
                    return false;
              }

              if(!this.GridY.Equals(other.GridY))
              {
                    return false;
              }

              if(!this.MinCoverX.Equals(other.MinCoverX))
              {
                    return false;
              }

              if(!this.MinCoverY.Equals(other.MinCoverY))
              {
                    return false;
              }

              if(!this.MinDist2OpeningX.Equals(other.MinDist2OpeningX))
              {
                    return false;
              }

              if(!this.MinDist2OpeningY.Equals(other.MinDist2OpeningY))
              {
                    return false;
              }

              if(!this.MaxDist2Opening.Equals(other.MaxDist2Opening))
              {
                    return false;
              }

              if(!this.WidthWall.Equals(other.WidthWall))
              {
                    return false;
              }

              if(!this.WidthInnerSlab.Equals(other.WidthInnerSlab))
              {
                    return false;
              }

              if(!this.WidthOuterSlab.Equals(other.WidthOuterSlab))
              {
                    return false;
              }

              if(!this.IdenticalSlabs.Equals(other.IdenticalSlabs))
              {
                    return false;
              }

              if(!this.ItemSymbol.Equals(other.ItemSymbol))
              {
                    return false;
              }

              // Each of the four object-valued members is checked in three steps. If exactly one
              // side is null, the objects differ. If both are null, the check passes. Only when
              // both are set does the type's own Equals decide.
              if((this.InnerSlab == null) != (other.InnerSlab == null))
              {
                    return false;
              }


              // Each read of InnerSlab builds a fresh Polygon2D wrapper from native code, so this
              // block reads the property up to three times per side.
              if(this.InnerSlab != null && other.InnerSlab != null)
              {
                    if(!this.InnerSlab.Equals(other.InnerSlab))
                    {
                         return false;
                    }
              }


              if((this.OuterSlab == null) != (other.OuterSlab == null))
              {
                    return false;
              }


              if(this.OuterSlab != null && other.OuterSlab != null)
              {
                    if(!this.OuterSlab.Equals(other.OuterSlab))
                    {
                         return false;
                    }
              }


              if((this.Openings == null) != (other.Openings == null))
              {
                    return false;
              }


              if(this.Openings != null && other.Openings != null)
              {
                    if(!this.Openings.Equals(other.Openings))
                    {
                         return false;
                    }
              }


              if((this.ThermoAnchors == null) != (other.ThermoAnchors == null))
              {
                    return false;
              }


              if(this.ThermoAnchors != null && other.ThermoAnchors != null)
              {
                    if(!this.ThermoAnchors.Equals(other.ThermoAnchors))
                    {
                         return false;
                    }
              }



              // Reached only when all sixteen members matched.
              return true;
         }

         /// <summary>
         /// Asks native code for a clone and wraps it in a separate owner, whose finalizer releases
         /// the clone independently of this wrapper. A wrapper without a handle yields null rather
         /// than a wrapper around IntPtr.Zero.
         /// </summary>
         public SchoeckComBARData MakeClone()
         {
              if(_sharedPtr == IntPtr.Zero)
              {
                   return null;
              }
              else
              {
                 return new SchoeckComBARData(DialogConfiguration_makeCloneSchoeckComBARData(this._sharedPtr));
              }
          }

          /// <summary>
          /// Hides Object.MemberwiseClone within this class. A shallow copy would give two wrappers
          /// the same pointer, and both finalizers would then destroy it, so a call here throws and
          /// points to MakeClone instead.
          /// </summary>
          private object MemberwiseClone()
          {
             throw new Exception("Can not memberwise clone! Use MakeClone instead.");
          }

          /// <summary>
          /// ICloneable entry point; it returns null under the same condition as MakeClone.
          /// </summary>
          public object Clone()
          {
              return MakeClone();
          }

          /// <summary>
          /// Returns a native empty pointer that no wrapper owns. The caller must pass it to
          /// DestroySharedPtr, or to the pointer constructor, which then takes over its release.
          /// </summary>
          public static System.IntPtr CreateNonOwnedEmptySharedPtr()
          {
                return DialogConfiguration_makeEmptySharedPtrSchoeckComBARData();
          }

          /// <summary>
          /// Allocates the native object first, so the default hook below already runs against a
          /// valid handle and can use the properties.
          /// </summary>
          public SchoeckComBARData()
          {
            this._sharedPtr = DialogConfiguration_makeSchoeckComBARData();
            //call all constructors that should always be called
            System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod("DefaultSchoeckComBARData");
            if(methodInfo != null)
            {
                methodInfo.Invoke(this, null);
            }
         }

         /// <summary>
         /// Takes ownership of the pointer, because the finalizer destroys it. The same pointer
         /// must not go to two wrappers, and the caller must not destroy it afterwards. IntPtr.Zero
         /// is accepted and leaves the wrapper with no object.
         /// </summary>
         public SchoeckComBARData(System.IntPtr psharedptr)
         {
            this._sharedPtr = psharedptr;
         }

         /// <summary>
         /// The returned pointer is separate from _sharedPtr, and this wrapper never releases it.
         /// Whoever receives it must destroy it with DestroySharedPtr or hand it to a wrapper.
         /// </summary>
         public System.IntPtr CreateNonOwnedSharedPtr()
         {
            if(this._sharedPtr != IntPtr.Zero)
            {
                    return DialogConfiguration_makeCopySchoeckComBARData(this._sharedPtr);
            }
            else
            {
                return IntPtr.Zero;
            }
         }

          /// <summary>
          /// IntPtr.Zero counts as empty without a native call. Any other pointer is passed to
          /// native code to decide, so a non-zero pointer can still be reported empty.
          /// </summary>
          public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
          {
                return(!(psharedptr != IntPtr.Zero) || DialogConfiguration_isEmptySharedPtrSchoeckComBARData(psharedptr));
          }

          /// <summary>
          /// A zero pointer is skipped. Any other pointer goes to the native destroy export, and
          /// the pointer must not be used or destroyed again afterwards.
          /// </summary>
          public static void DestroySharedPtr(IntPtr psharedptr)
          {
                if(psharedptr != IntPtr.Zero)
                {
                    DialogConfiguration_destroySchoeckComBARData(psharedptr);
                }   
          }

         /// <summary>
         /// Runs on the finalizer thread. After the handle is destroyed it is reset to IntPtr.Zero
         /// under the lock, so a second pass through this code finds no handle and calls nothing.
         /// </summary>
         ~SchoeckComBARData()
         {
            lock(this)
            {
               if(_sharedPtr != IntPtr.Zero)
               {
                   DialogConfiguration_destroySchoeckComBARData(_sharedPtr);
                   _sharedPtr = IntPtr.Zero;
               }
            }
         }

        /// <summary>
        /// Exposes the owned handle without transferring ownership; use CreateNonOwnedSharedPtr for
        /// a pointer the caller keeps.
        /// </summary>
        public System.IntPtr SharedPtr { get { return _sharedPtr; } }
        /// <summary>
        /// Each scalar property makes one native call on every get and every set. Nothing is
        /// cached, so each read reflects the current native state.
        /// </summary>
        public double GridX { get { return DialogConfiguration_getGridXSchoeckComBARData(_sharedPtr); } set { DialogConfiguration_setGridXSchoeckComBARData(_sharedPtr, value); } }
        public double GridY { get { return DialogConfiguration_getGridYSchoeckComBARData(_sharedPtr); } set { DialogConfiguration_setGridYSchoeckComBARData(_sharedPtr, value); } }
        public double MinCoverX { get { return DialogConfiguration_getMinCoverXSchoeckComBARData(_sharedPtr); } set { DialogConfiguration_setMinCoverXSchoeckComBARData(_sharedPtr, value); } }
        public double MinCoverY { get { return DialogConfiguration_getMinCoverYSchoeckComBARData(_sharedPtr); } set { DialogConfiguration_setMinCoverYSchoeckComBARData(_sharedPtr, value); } }
        public double MinDist2OpeningX { get { return DialogConfiguration_getMinDist2OpeningXSchoeckComBARData(_sharedPtr); } set { DialogConfiguration_setMinDist2OpeningXSchoeckComBARData(_sharedPtr, value); } }
        public double MinDist2OpeningY { get { return DialogConfiguration_getMinDist2OpeningYSchoeckComBARData(_sharedPtr); } set { DialogConfiguration_setMinDist2OpeningYSchoeckComBARData(_sharedPtr, value); } }
        public double MaxDist2Opening { get { return DialogConfiguration_getMaxDist2OpeningSchoeckComBARData(_sharedPtr); } set { DialogConfiguration_setMaxDist2OpeningSchoeckComBARData(_sharedPtr, value); } }
        public double WidthWall { get { return DialogConfiguration_getWidthWallSchoeckComBARData(_sharedPtr); } set { DialogConfiguration_setWidthWallSchoeckComBARData(_sharedPtr, value); } }
        public double WidthInnerSlab { get { return DialogConfiguration_getWidthInnerSlabSchoeckComBARData(_sharedPtr); } set { DialogConfiguration_setWidthInnerSlabSchoeckComBARData(_sharedPtr, value); } }
        public double WidthOuterSlab { get { return DialogConfiguration_getWidthOuterSlabSchoeckComBARData(_sharedPtr); } set { DialogConfiguration_setWidthOuterSlabSchoeckComBARData(_sharedPtr, value); } }
        /// <summary>
        /// The bool values cross the boundary with default DllImport marshalling, as a four-byte
        /// Win32 BOOL.
        /// </summary>
        public bool IdenticalSlabs { get { return DialogConfiguration_getIdenticalSlabsSchoeckComBARData(_sharedPtr); } set { DialogConfiguration_setIdenticalSlabsSchoeckComBARData(_sharedPtr, value); } }
        public bool ItemSymbol { get { return DialogConfiguration_getItemSymbolSchoeckComBARData(_sharedPtr); } set { DialogConfiguration_setItemSymbolSchoeckComBARData(_sharedPtr, value); } }
        /// <summary>
        /// Wraps the returned pointer in a new Polygon2D on each read, or returns null for
        /// IntPtr.Zero. Setting null passes IntPtr.Zero; any other value passes its SharedPtr.
        /// </summary>
        public Fensarex.StrakonInterfaces.Geometry2D.Polygon2D InnerSlab { get { IntPtr tempPtr = DialogConfiguration_getInnerSlabSchoeckComBARData(_sharedPtr); if(tempPtr == IntPtr.Zero){return null;}else{Fensarex.StrakonInterfaces.Geometry2D.Polygon2D tmp = new Fensarex.StrakonInterfaces.Geometry2D.Polygon2D(tempPtr);return tmp;} } set { if(value == null) { DialogConfiguration_setInnerSlabSchoeckComBARData(_sharedPtr, IntPtr.Zero); } else { DialogConfiguration_setInnerSlabSchoeckComBARData(_sharedPtr, value.SharedPtr); } } }
        public Fensarex.StrakonInterfaces.Geometry2D.Polygon2D OuterSlab { get { IntPtr tempPtr = DialogConfiguration_getOuterSlabSchoeckComBARData(_sharedPtr); if(tempPtr == IntPtr.Zero){return null;}else{Fensarex.StrakonInterfaces.Geometry2D.Polygon2D tmp = new Fensarex.StrakonInterfaces.Geometry2D.Polygon2D(tempPtr);return tmp;} } set { if(value == null) { DialogConfiguration_setOuterSlabSchoeckComBARData(_sharedPtr, IntPtr.Zero); } else { DialogConfiguration_setOuterSlabSchoeckComBARData(_sharedPtr, value.SharedPtr); } } }
        /// <summary>
        /// Follows the same null and pointer rules as the slab outlines, but wraps the result in a
        /// Line2DList.
        /// </summary>
        public Fensarex.StrakonInterfaces.Geometry2D.Line2DList Openings { get { IntPtr tempPtr = DialogConfiguration_getOpeningsSchoeckComBARData(_sharedPtr); if(tempPtr == IntPtr.Zero){return null;}else{Fensarex.StrakonInterfaces.Geometry2D.Line2DList tmp = new Fensarex.StrakonInterfaces.Geometry2D.Line2DList(tempPtr);return tmp;} } set { if(value == null) { DialogConfiguration_setOpeningsSchoeckComBARData(_sharedPtr, IntPtr.Zero); } else { DialogConfiguration_setOpeningsSchoeckComBARData(_sharedPtr, value.SharedPtr); } } }
        /// <summary>
        /// ThermoAnchors is typed as a Polygon2D, not a list, and follows the same null and pointer
        /// rules as InnerSlab.
        /// </summary>
        public Fensarex.StrakonInterfaces.Geometry2D.Polygon2D ThermoAnchors { get { IntPtr tempPtr = DialogConfiguration_getThermoAnchorsSchoeckComBARData(_sharedPtr); if(tempPtr == IntPtr.Zero){return null;}else{Fensarex.StrakonInterfaces.Geometry2D.Polygon2D tmp = new Fensarex.StrakonInterfaces.Geometry2D.Polygon2D(tempPtr);return tmp;} } set { if(value == null) { DialogConfiguration_setThermoAnchorsSchoeckComBARData(_sharedPtr, IntPtr.Zero); } else { DialogConfiguration_setThermoAnchorsSchoeckComBARData(_sharedPtr, value.SharedPtr); } } }
    }
}
