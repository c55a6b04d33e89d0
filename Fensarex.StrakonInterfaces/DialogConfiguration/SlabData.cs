/*
 * Wraps a native record of three integers and two doubles, held in dkse-x64.dll behind an opaque
 * shared pointer. Its life cycle matches SchoeckComBARData: the parameterless constructor
 * allocates, the finalizer releases, and clones or non-owned pointers come from further native
 * calls. Properties read and write through native exports on every access. Equals compares all
 * five values in turn.
 */
namespace Fensarex.StrakonInterfaces.DialogConfiguration {
    using System;
    using System.Runtime.InteropServices;
    using Fensarex.StrakonInterfaces;

    [Serializable]
    public class SlabData:System.IEquatable<SlabData>, IHasSharedPtr, ICloneable {

        /// <summary>
        /// Owned native handle; IntPtr.Zero means there is no object, and the finalizer destroys
        /// any other value.
        /// </summary>
        protected IntPtr _sharedPtr;

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeSlabData();

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeCopySlabData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeCloneSlabData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeEmptySharedPtrSlabData();

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_isEmptySharedPtrSlabData(System.IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_destroySlabData(System.IntPtr ptr);

        /// <summary>
        /// Getter and setter pairs for the five properties; each takes the handle first and acts on
        /// the native object directly.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getPenSlabData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setPenSlabData(System.IntPtr ptr, int Pen);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getLineTypeSlabData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setLineTypeSlabData(System.IntPtr ptr, int LineType);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getMaterialSlabData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setMaterialSlabData(System.IntPtr ptr, int Material);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getHeightSlabData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setHeightSlabData(System.IntPtr ptr, double Height);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getThicknessSlabData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setThicknessSlabData(System.IntPtr ptr, double Thickness);

        /// <summary>
        /// Compares Pen, LineType, Material, Height and Thickness in that order and returns false
        /// at the first mismatch. The ints compare exactly. double.Equals treats two NaN heights as
        /// equal, and 0.0 as equal to -0.0. There are no object-valued members, so no null checks
        /// are needed.
        /// </summary>
        public bool Equals(SlabData other)
        {
              if(!this.Pen.Equals(other.Pen))
              {
                    return false;
              }

              if(!this.LineType.Equals(other.LineType))
              {
                    return false;
              }

              if(!this.Material.Equals(other.Material))
              {
                    return false;
              }

              if(!this.Height.Equals(other.Height))
              {
                    return false;
              }

              if(!this.Thickness.Equals(other.Thickness))
              {
                    return false;
              }



              return true;
         }

         /// <summary>
         /// Wraps a native clone in a new, independent owner. It returns null when this wrapper has
         /// no handle.
         /// </summary>
         public SlabData MakeClone()
         {
              if(_sharedPtr == IntPtr.Zero)
              {
                   return null;
              }
              else
              {
                 return new SlabData(DialogConfiguration_makeCloneSlabData(this._sharedPtr));
              }
          }

          /// <summary>
          /// Throws so that no shallow copy can give two wrappers the same pointer, which both
          /// finalizers would then destroy.
          /// </summary>
          private object MemberwiseClone()
          {
             throw new Exception("Can not memberwise clone! Use MakeClone instead.");
          }

          public object Clone()
          {
              return MakeClone();
          }

          public static System.IntPtr CreateNonOwnedEmptySharedPtr()
          {
                return DialogConfiguration_makeEmptySharedPtrSlabData();
          }

          /// <summary>
          /// Allocates the native object before looking for the hook, so the hook runs against a
          /// valid handle.
          /// </summary>
          public SlabData()
          {
            this._sharedPtr = DialogConfiguration_makeSlabData();
            //call all constructors that should always be called
            System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod("DefaultSlabData");
            if(methodInfo != null)
            {
                methodInfo.Invoke(this, null);
            }
         }

         /// <summary>
         /// Takes ownership of the pointer, which the finalizer later destroys, so it must not be
         /// passed to a second wrapper.
         /// </summary>
         public SlabData(System.IntPtr psharedptr)
         {
            this._sharedPtr = psharedptr;
         }

         /// <summary>
         /// The returned pointer is never released by this wrapper; the receiver must destroy it or
         /// hand it to a wrapper.
         /// </summary>
         public System.IntPtr CreateNonOwnedSharedPtr()
         {
            if(this._sharedPtr != IntPtr.Zero)
            {
                    return DialogConfiguration_makeCopySlabData(this._sharedPtr);
            }
            else
            {
                return IntPtr.Zero;
            }
         }

          /// <summary>
          /// IntPtr.Zero counts as empty without a native call; any other pointer is passed to
          /// native code to decide.
          /// </summary>
          public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
          {
                return(!(psharedptr != IntPtr.Zero) || DialogConfiguration_isEmptySharedPtrSlabData(psharedptr));
          }

          public static void DestroySharedPtr(IntPtr psharedptr)
          {
                if(psharedptr != IntPtr.Zero)
                {
                    DialogConfiguration_destroySlabData(psharedptr);
                }   
          }

         /// <summary>
         /// The handle is reset to IntPtr.Zero after release, so a second pass through this code
         /// calls nothing.
         /// </summary>
         ~SlabData()
         {
            lock(this)
            {
               if(_sharedPtr != IntPtr.Zero)
               {
                   DialogConfiguration_destroySlabData(_sharedPtr);
                   _sharedPtr = IntPtr.Zero;
               }
            }
         }

        public System.IntPtr SharedPtr { get { return _sharedPtr; } }
        /// <summary>
        /// Each property makes one native call per access, with no caching on the managed side.
        /// </summary>
        public int Pen { get { return DialogConfiguration_getPenSlabData(_sharedPtr); } set { DialogConfiguration_setPenSlabData(_sharedPtr, value); } }
        public int LineType { get { return DialogConfiguration_getLineTypeSlabData(_sharedPtr); } set { DialogConfiguration_setLineTypeSlabData(_sharedPtr, value); } }
        public int Material { get { return DialogConfiguration_getMaterialSlabData(_sharedPtr); } set { DialogConfiguration_setMaterialSlabData(_sharedPtr, value); } }
        public double Height { get { return DialogConfiguration_getHeightSlabData(_sharedPtr); } set { DialogConfiguration_setHeightSlabData(_sharedPtr, value); } }
        public double Thickness { get { return DialogConfiguration_getThicknessSlabData(_sharedPtr); } set { DialogConfiguration_setThicknessSlabData(_sharedPtr, value); } }
    }
}
