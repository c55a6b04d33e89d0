/*
 * Holds the managed side of a single layer stored in the native dkse-x64.dll library, with every
 * property read or written through the library on each access rather than cached. Number, Visible
 * and Active map straight to native getters and setters; Text travels through an ArrayFromC buffer
 * that is filled, passed to the library and then disposed. Construction either creates a native
 * layer and runs an optional public DefaultLayer method, or adopts a given handle, and the
 * finalizer releases whichever handle the wrapper holds. LayerList builds these wrappers from raw
 * pointers through the IntPtr constructor.
 */
using System;
using Fensarex.StrakonInterfaces.Core;
using System.Linq.Expressions;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.DrawingData{
    [Serializable]
    public class Layer: IEquatable<Layer>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// The native layer handle; zero means no layer, and a non-zero value is destroyed once by
        /// the finalizer.
        /// </summary>
        protected IntPtr _sharedPtr;

        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_makeLayer", CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeLayer();
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_makeCopyLayer", CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCopyLayer(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_makeCloneLayer", CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCloneLayer(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_makeEmptySharedPtrLayer", CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeEmptySharedPtrLayer();
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_isEmptySharedPtrLayer", CharSet=CharSet.Unicode)]
        private static extern Boolean DrawingData_isEmptySharedPtrLayer(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_destroyLayer", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_destroyLayer(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_getNumberLayer", CharSet=CharSet.Unicode)]
        private static extern int DrawingData_getNumberLayer(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_setNumberLayer", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_setNumberLayer(IntPtr ptr, int Number);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_getTextLayer", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_getTextLayer(ref ArrayFromC retVal, IntPtr ptr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_setTextLayer", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_setTextLayer(IntPtr ptr, ArrayFromC Text);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_getVisibleLayer", CharSet=CharSet.Unicode)]
        private static extern Boolean DrawingData_getVisibleLayer(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_setVisibleLayer", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_setVisibleLayer(IntPtr ptr, Boolean Visible);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_getActiveLayer", CharSet=CharSet.Unicode)]
        private static extern Boolean DrawingData_getActiveLayer(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_setActiveLayer", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_setActiveLayer(IntPtr ptr, Boolean Active);
        
        #region Implement Interface
        /// <summary>
        /// Compares Number, Text, Visible and Active in that order, fetching each from the library
        /// for both layers and stopping at the first mismatch.
        /// </summary>
        public Boolean Equals(Layer other)
        {
            if(!Number.Equals(other. Number)){
                return false;
            }
            if(!Text.Equals(other. Text)){
                return false;
            }
            if(!Visible.Equals(other. Visible)){
                return false;
            }
            if(!Active.Equals(other. Active)){
                return false;
            }
            return true;
        }

        /// <summary>
        /// Null for a zero handle; otherwise a new Layer adopts the handle from the native clone
        /// call.
        /// </summary>
        public Layer MakeClone()
        {
            if(_sharedPtr == IntPtr.Zero){
                return null;
            }
            return new Layer(Layer.DrawingData_makeCloneLayer(_sharedPtr));
        }
        
        /// <summary>
        /// Hides the inherited MemberwiseClone so that a field-by-field copy, which would give two
        /// finalizers the same handle, throws instead.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        /// <summary>
        /// Forwards to MakeClone, so the object returned may be null.
        /// </summary>
        public object Clone()
        {
            return (MakeClone());
        }

        /// <summary>
        /// Creates a handle with no owning wrapper; it stays allocated until passed to
        /// DestroySharedPtr or adopted by the IntPtr constructor.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return Layer.DrawingData_makeEmptySharedPtrLayer();
        }

        #endregion
        #region Implement IHasSharedPtr
        /// <summary>
        /// The native layer exists before DefaultLayer runs, so that method can set Number, Text,
        /// Visible and Active.
        /// </summary>
        public Layer()
        {
            _sharedPtr = Layer.DrawingData_makeLayer();
            var t = GetType();
            // Searches public methods of the runtime type, so a subclass can declare DefaultLayer;
            // it is called with no arguments.
            System.Reflection.MethodInfo m = t.GetMethod("DefaultLayer");
            if (!(m is null)){
                m.Invoke(this,new object[]{});
            }
        }

        /// <summary>
        /// This is how LayerList.Items wraps each element pointer, and the adopted handle is
        /// destroyed by this wrapper's finalizer.
        /// </summary>
        public Layer(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }
        
        /// <summary>
        /// Returns a separate handle from the native copy call, or zero if this wrapper has none;
        /// the finalizer here does not release it.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if(_sharedPtr != IntPtr.Zero){
                return Layer.DrawingData_makeCopyLayer(_sharedPtr);
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// A zero pointer is treated as empty without calling into the library.
        /// </summary>
        public static Boolean IsEmptySharedPtr(IntPtr psharedptr)
        {
            if(psharedptr != IntPtr.Zero){
                return Layer.DrawingData_isEmptySharedPtrLayer(psharedptr);
            } else {
                return true;
            }
        }

        /// <summary>
        /// Zero handles are skipped, so the result of CreateNonOwnedSharedPtr can be passed here
        /// unchecked.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if(psharedptr != IntPtr.Zero){
                Layer.DrawingData_destroyLayer(psharedptr);
            }
        }
        /// <summary>
        /// Under the lock the handle is destroyed and then set to zero, so it is never released
        /// twice by this wrapper.
        /// </summary>
        ~Layer()
        {
            lock(this)
            {
                if(_sharedPtr != IntPtr.Zero){
                    Layer.DrawingData_destroyLayer(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        public IntPtr SharedPtr {
            get {return _sharedPtr;}
        }
        #endregion

        #region Implement Properties
        /// <summary>
        /// No managed copy exists, so two reads can differ if the native layer changes in between.
        /// </summary>
        public int Number { 
            get {return Layer.DrawingData_getNumberLayer(this._sharedPtr);} 
            set {Layer.DrawingData_setNumberLayer(this._sharedPtr, value);}
        }
        public string Text { 
            get {
                ArrayFromC retVal = new ArrayFromC(0);
                Layer.DrawingData_getTextLayer(ref retVal, this._sharedPtr);
                // The string is built from the buffer the native getter filled; the expression
                // passed here refers to this same property.
                return retVal.DataAsString(()=>Text);
            } 
            set {
                ArrayFromC textConverted = new ArrayFromC(0);
                // The string is copied into a temporary buffer, which is passed by value to the
                // native setter and disposed only after that call returns.
                textConverted.ReadFrom(value);
                Layer.DrawingData_setTextLayer(this._sharedPtr, textConverted);
                textConverted.Dispose();
             }
        }
        /// <summary>
        /// Visible and Active are plain booleans marshalled to and from the library on every
        /// access.
        /// </summary>
        public bool Visible { 
            get {return Layer.DrawingData_getVisibleLayer(this._sharedPtr);} 
            set {Layer.DrawingData_setVisibleLayer(this._sharedPtr, value);}
        }
        public bool Active { 
            get {return Layer.DrawingData_getActiveLayer(this._sharedPtr);} 
            set {Layer.DrawingData_setActiveLayer(this._sharedPtr, value);}
        }
        #endregion
    }

}
