/*
 * Exposes a native image-window dialog element from dkse-x64.dll as a managed object that holds
 * only a handle to it. The parameterless constructor asks the library for a new element and may
 * then run an optional defaults method found by reflection. Every property getter and setter
 * forwards straight to a matching native function with that handle, so no value is cached on the
 * managed side, and text crosses the boundary in ArrayFromC buffers. The finalizer destroys the
 * owned handle, while the static helpers create, test and destroy handles that no instance owns.
 */
namespace Fensarex.StrakonInterfaces.DialogConfiguration {
    using System;
    using System.Runtime.InteropServices;
    
    
    [Serializable()]
    public class ImageWindow : System.IEquatable<ImageWindow>, IHasSharedPtr, ICloneable {
                
        /// <summary>
        /// Handle to the native element, or zero for none. The instance owns it and its finalizer
        /// destroys it; when it is zero, MakeClone returns null and CreateNonOwnedSharedPtr returns
        /// zero.
        /// </summary>
        protected System.IntPtr _sharedPtr;
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeImageWindow();
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeCopyImageWindow(System.IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeCloneImageWindow(System.IntPtr ptr);
               
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeEmptySharedPtrImageWindow();
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern bool DialogConfiguration_isEmptySharedPtrImageWindow(System.IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_destroyImageWindow(System.IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_getNameImageWindow(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, System.IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_setNameImageWindow(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC Name);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_getInvisibleWhenImageWindow(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, System.IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_setInvisibleWhenImageWindow(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC InvisibleWhen);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern double DialogConfiguration_getRowImageWindow(System.IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_setRowImageWindow(System.IntPtr ptr, double Row);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern double DialogConfiguration_getColumnImageWindow(System.IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_setColumnImageWindow(System.IntPtr ptr, double Column);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern bool DialogConfiguration_getBorderAroundImageImageWindow(System.IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_setBorderAroundImageImageWindow(System.IntPtr ptr, bool BorderAroundImage);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern int DialogConfiguration_getBackgroundColorImageWindow(System.IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_setBackgroundColorImageWindow(System.IntPtr ptr, int BackgroundColor);	

        /// <summary>
        /// Compares the six properties in declaration order and stops at the first mismatch. Each
        /// read is a fresh native call, so one comparison can make up to twelve calls; text uses
        /// string.Equals, which is ordinal and case-sensitive.
        /// </summary>
        public bool Equals(ImageWindow other) {
            if (!this.Name.Equals(other.Name))
                return false;
            if (!this.InvisibleWhen.Equals(other.InvisibleWhen))
                return false;
            // double.Equals treats NaN as equal to NaN, so two windows whose Row is NaN on both
            // sides still pass here, where == would fail.
            if (!this.Row.Equals(other.Row))
                return false;
            if (!this.Column.Equals(other.Column))
                return false;
            if (!BorderAroundImage.Equals(other.BorderAroundImage))
                return false;
            if (!BackgroundColor.Equals(other.BackgroundColor))
                return false;
            return true;
        }

        /// <summary>
        /// Asks the library for a clone and wraps it in a new instance that owns and later
        /// finalizes it; an instance with no handle yields null.
        /// </summary>
        public ImageWindow MakeClone() {
            if (this._sharedPtr == System.IntPtr.Zero)
                return null;
            return new ImageWindow(DialogConfiguration_makeCloneImageWindow(this._sharedPtr));
        }

        /// <summary>
        /// Hides object.MemberwiseClone inside this class with a version that throws, because a
        /// field copy would leave two instances owning one handle and both finalizers would destroy
        /// it.
        /// </summary>
        private object MemberwiseClone() {
            throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        /// <summary>
        /// ICloneable entry point with the same result as MakeClone, including null when there is
        /// no handle.
        /// </summary>
        public object Clone() {
            return MakeClone();
        }

        /// <summary>
        /// Returns a library-made empty handle that no instance tracks, so nothing frees it unless
        /// the caller passes it to DestroySharedPtr.
        /// </summary>
        public static System.IntPtr CreateNonOwnedEmptySharedPtr() {
            return DialogConfiguration_makeEmptySharedPtrImageWindow();
        }
        
        public ImageWindow() {
            _sharedPtr = DialogConfiguration_makeImageWindow();
            // GetMethod(string) searches the public methods of the runtime type, so a derived
            // class can supply DefaultImageWindow. It must take no parameters because Invoke
            // passes none, and it runs after the handle is set so its property writes reach the
            // new native element.
            System.Reflection.MethodInfo setDefaultValueMethod = this.GetType().GetMethod("DefaultImageWindow");
            if(setDefaultValueMethod != null)
                setDefaultValueMethod.Invoke(this, null);
        }
        
        /// <summary>
        /// Takes ownership of the given handle, because this instance's finalizer will destroy it;
        /// the caller must not destroy it as well or wrap it a second time.
        /// </summary>
        public ImageWindow(System.IntPtr psharedptr) {
            this._sharedPtr = psharedptr;
        }
        
        
        /// <summary>
        /// Returns a new handle from the library's copy function, or zero when this instance has
        /// none. The result is not stored here, so the caller releases it with DestroySharedPtr.
        /// </summary>
        public System.IntPtr CreateNonOwnedSharedPtr() {
            if (this._sharedPtr != System.IntPtr.Zero)
                return DialogConfiguration_makeCopyImageWindow(this._sharedPtr);
            return System.IntPtr.Zero;
        }
        
        /// <summary>
        /// Zero counts as empty without a native call; any other handle is checked by the library.
        /// </summary>
        public static bool IsEmptySharedPtr(System.IntPtr psharedptr) {
            return (psharedptr == System.IntPtr.Zero || DialogConfiguration_isEmptySharedPtrImageWindow(psharedptr));
        }
        
        /// <summary>
        /// Ignores zero, so it can take the result of CreateNonOwnedSharedPtr even when that result
        /// was zero.
        /// </summary>
        public static void DestroySharedPtr(System.IntPtr psharedptr) {
            if (psharedptr != System.IntPtr.Zero)
                DialogConfiguration_destroyImageWindow(psharedptr);
        }
        
        ~ImageWindow () {
            lock(this)
            {
				if (_sharedPtr != System.IntPtr.Zero) {
					DialogConfiguration_destroyImageWindow(this._sharedPtr);
					// Zeroing after the destroy call keeps any later pass, such as one after
					// GC.ReRegisterForFinalize, from destroying the same handle twice.
					_sharedPtr = System.IntPtr.Zero;
				}
            }
        }
        
        /// <summary>
        /// Returns the owned handle as is. The finalizer may destroy it once this instance becomes
        /// unreachable, so a caller must keep the instance alive while it uses the handle.
        /// </summary>
        public System.IntPtr SharedPtr {
            get {
                return this._sharedPtr;
            }
        }

        public string Name
        {
            get
            {
                Fensarex.StrakonInterfaces.Core.ArrayFromC retVal = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                DialogConfiguration_getNameImageWindow(ref retVal, this._sharedPtr);
                return Fensarex.StrakonInterfaces.ArrayFromCSpecialization.DataAsString(retVal, () => this.Name);
            }
            set
            {
                // Fills a temporary buffer from value and hands it to the native setter by value.
                // The buffer is disposed as soon as that call returns, so it lives only for the
                // duration of the call.
                Fensarex.StrakonInterfaces.Core.ArrayFromC Name = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                Fensarex.StrakonInterfaces.ArrayFromCSpecialization.ReadFrom(ref Name, value);
                DialogConfiguration_setNameImageWindow(this._sharedPtr, Name);
                Name.Dispose();
            }
        }

        public string InvisibleWhen
        {
            get
            {
                Fensarex.StrakonInterfaces.Core.ArrayFromC retVal = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                DialogConfiguration_getInvisibleWhenImageWindow(ref retVal, this._sharedPtr);
                return Fensarex.StrakonInterfaces.ArrayFromCSpecialization.DataAsString(retVal, () => this.InvisibleWhen);
            }
            set
            {
                Fensarex.StrakonInterfaces.Core.ArrayFromC InvisibleWhen = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
                Fensarex.StrakonInterfaces.ArrayFromCSpecialization.ReadFrom(ref InvisibleWhen, value);
                DialogConfiguration_setInvisibleWhenImageWindow(this._sharedPtr, InvisibleWhen);
                InvisibleWhen.Dispose();
            }
        }

        /// <summary>
        /// Row and Column pass through as doubles in both directions; nothing here rounds them to
        /// whole grid positions.
        /// </summary>
        public double Row
        {
            get
            {
                return DialogConfiguration_getRowImageWindow(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setRowImageWindow(this._sharedPtr, value);
            }
        }

        public double Column
        {
            get
            {
                return DialogConfiguration_getColumnImageWindow(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setColumnImageWindow(this._sharedPtr, value);
            }
        }

        public bool BorderAroundImage
        {
            get
            {
                return DialogConfiguration_getBorderAroundImageImageWindow(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setBorderAroundImageImageWindow(this._sharedPtr, value);
            }
        }

        public int BackgroundColor
        {
            get
            {
                return DialogConfiguration_getBackgroundColorImageWindow(this._sharedPtr);
            }
            set
            {
                DialogConfiguration_setBackgroundColorImageWindow(this._sharedPtr, value);
            }
        }
    }
}
