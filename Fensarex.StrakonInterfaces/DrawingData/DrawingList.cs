/*
 * Gives managed code a handle-based view of a list of Drawing objects kept by the native
 * dkse-x64.dll library. A parameterless construction creates the native list and then calls a
 * public DefaultDrawingList method if the runtime type declares one, while construction from an
 * IntPtr adopts an existing handle; either way the finalizer releases the handle exactly once. The
 * Drawings property turns the library's pointer array into Drawing wrappers on read and turns
 * Drawing wrappers back into pointers on write, using a temporary ArrayFromC each time. Clones,
 * copies and empty handles are new native handles whose release depends on who adopts them.
 */
using System;
using Fensarex.StrakonInterfaces.Core;
using System.Linq.Expressions;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.DrawingData{
    [Serializable]
    public class DrawingList: IEquatable<DrawingList>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Native handle shared by every method below; zero marks a wrapper with no native list,
        /// and a non-zero value is released by the finalizer.
        /// </summary>
        protected IntPtr _sharedPtr;

        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_makeDrawingList", CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeDrawingList();
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_makeCopyDrawingList", CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCopyDrawingList(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_makeCloneDrawingList", CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCloneDrawingList(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_makeEmptySharedPtrDrawingList", CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeEmptySharedPtrDrawingList();
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_isEmptySharedPtrDrawingList", CharSet=CharSet.Unicode)]
        private static extern Boolean DrawingData_isEmptySharedPtrDrawingList(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_destroyDrawingList", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_destroyDrawingList(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_resizeDrawingsDrawingList", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_resizeDrawingsDrawingList(IntPtr ptr, int newSize);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_addDrawingsDrawingList", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_addDrawingsDrawingList(IntPtr ptr, IntPtr objSharedPtr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_clearDrawingsDrawingList", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_clearDrawingsDrawingList(IntPtr ptr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_insertDrawingsDrawingList", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_insertDrawingsDrawingList(IntPtr ptr, int idx, IntPtr objSharedPtr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_removeDrawingsDrawingList", CharSet=CharSet.Unicode)]
        private static extern Boolean DrawingData_removeDrawingsDrawingList(IntPtr ptr, IntPtr objSharedPtr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_removeAtDrawingsDrawingList", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_removeAtDrawingsDrawingList(IntPtr ptr, int idx);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_getDrawingsDrawingList", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_getDrawingsDrawingList(ref ArrayFromC retVal, IntPtr ptr);
        
        [DllImport("dkse-x64.dll", EntryPoint="DrawingData_setDrawingsDrawingList", CharSet=CharSet.Unicode)]
        private static extern void DrawingData_setDrawingsDrawingList(IntPtr ptr, ArrayFromC Drawings);
        
        #region Implement Interface
        /// <summary>
        /// Equality is decided only by the Drawings lists, each fetched fresh from the library and
        /// compared with ListWrapper.Equals.
        /// </summary>
        public Boolean Equals(DrawingList other)
        {
            if(!Drawings.Equals(other. Drawings)){
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns null for a zero handle; otherwise the new DrawingList adopts the handle produced
        /// by the native clone call.
        /// </summary>
        public DrawingList MakeClone()
        {
            if(_sharedPtr == IntPtr.Zero){
                return null;
            }
            return new DrawingList(DrawingList.DrawingData_makeCloneDrawingList(_sharedPtr));
        }
        
        /// <summary>
        /// Any MemberwiseClone call inside this class lands here and throws, keeping two wrappers
        /// from ever sharing one handle and destroying it twice.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        /// <summary>
        /// ICloneable entry point; it only forwards to MakeClone, so it can return null.
        /// </summary>
        public object Clone()
        {
            return (MakeClone());
        }

        /// <summary>
        /// No wrapper takes this handle, so the caller is left to destroy it or hand it to the
        /// IntPtr constructor.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DrawingList.DrawingData_makeEmptySharedPtrDrawingList();
        }

        #endregion
        #region Implement IHasSharedPtr
        /// <summary>
        /// The lookup runs after the native list exists, so DefaultDrawingList can use the Drawings
        /// property right away.
        /// </summary>
        public DrawingList()
        {
            _sharedPtr = DrawingList.DrawingData_makeDrawingList();
            var t = GetType();
            // Only a public method with this name is found; it is invoked with no arguments, and
            // if no such method exists construction simply ends here.
            System.Reflection.MethodInfo m = t.GetMethod("DefaultDrawingList");
            if (!(m is null)){
                m.Invoke(this,new object[]{});
            }
        }

        /// <summary>
        /// The handle is stored as given and later destroyed by the finalizer, so the caller gives
        /// up ownership of it.
        /// </summary>
        public DrawingList(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }
        
        /// <summary>
        /// On a zero handle this returns zero without touching the library; otherwise it returns a
        /// fresh handle from the native copy call that this wrapper never destroys.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if(_sharedPtr != IntPtr.Zero){
                return DrawingList.DrawingData_makeCopyDrawingList(_sharedPtr);
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Zero is reported as empty directly, so the library is asked only about non-zero handles.
        /// </summary>
        public static Boolean IsEmptySharedPtr(IntPtr psharedptr)
        {
            if(psharedptr != IntPtr.Zero){
                return DrawingList.DrawingData_isEmptySharedPtrDrawingList(psharedptr);
            } else {
                return true;
            }
        }

        /// <summary>
        /// Releases a handle that no wrapper owns; zero is skipped.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if(psharedptr != IntPtr.Zero){
                DrawingList.DrawingData_destroyDrawingList(psharedptr);
            }
        }
        /// <summary>
        /// The lock and the reset to zero together mean the handle is released at most once by this
        /// finalizer.
        /// </summary>
        ~DrawingList()
        {
            lock(this)
            {
                if(_sharedPtr != IntPtr.Zero){
                    DrawingList.DrawingData_destroyDrawingList(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        public IntPtr SharedPtr {
            get {return _sharedPtr;}
        }
        #endregion

        #region Implement Properties
        public ListWrapper<Drawing> Drawings { 
            get {
                ArrayFromC retVal = new ArrayFromC(0);
                DrawingList.DrawingData_getDrawingsDrawingList(ref retVal, this._sharedPtr);
                // A new Drawing wraps each pointer returned by the library. The ListWrapper gets
                // its own handle from CreateNonOwnedSharedPtr plus the destroy and list-editing
                // entry points, not the handle this wrapper owns.
                return retVal.DataAsListStructPtr<Drawing>(delegate(IntPtr intptr){return new Drawing(intptr);},CreateNonOwnedSharedPtr(),DrawingData_destroyDrawingList, DrawingData_addDrawingsDrawingList, DrawingData_clearDrawingsDrawingList, DrawingData_insertDrawingsDrawingList, DrawingData_removeDrawingsDrawingList, DrawingData_removeAtDrawingsDrawingList);
            } 
            set {
                ArrayFromC DrawingsConverted = new ArrayFromC(0);
                // The delegate maps each Drawing to its SharedPtr, so the buffer carries handles
                // and not element data.
                DrawingsConverted.ReadFromListStructPtr<Drawing>(value, delegate(Drawing structPtr){ return structPtr.SharedPtr;});
                DrawingList.DrawingData_setDrawingsDrawingList(this._sharedPtr, DrawingsConverted);
                // Disposed after the native set call returns, since that call reads the buffer it
                // was given.
                DrawingsConverted.Dispose();
             }
        }
        /// <summary>
        /// Forwards newSize to the library as is; no bounds are checked here.
        /// </summary>
        public void ResizeDrawings(int newSize)
        {
            DrawingList.DrawingData_resizeDrawingsDrawingList(this._sharedPtr, newSize);
        }
        #endregion
    }

}
