/*
 * Wraps a native list of textures in dkse-x64.dll using the same handle scheme as Texture: one
 * owned IntPtr, created by the parameterless constructor or adopted, and destroyed by the
 * finalizer. Its only content, Items, is read as a ListWrapper<Texture> built over the native
 * elements. It is written by gathering each Texture's SharedPtr into an ArrayFromC. Every element
 * wrapper comes from the Texture(IntPtr) constructor and so adopts the handle that native code
 * supplies for that element.
 */
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonInterfaces.TextManagement;
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Linq.Expressions;

namespace Fensarex.StrakonInterfaces.DrawingData
{
    [Serializable]
    public class TextureList : IEquatable<TextureList>, IHasSharedPtr, ICloneable
    {
        public bool Equals(TextureList other)
        {
            // Equality rests entirely on ListWrapper.Equals over two freshly built wrappers. A
            // null other throws instead of returning false.
            if (!this.Items.Equals(other.Items)) return false;
            return true;
        }
        public TextureList MakeClone()
        {
            // Returns null for a zero handle; otherwise the new wrapper owns the cloned native
            // list.
            if (_sharedPtr == IntPtr.Zero) return null; else return new TextureList(DrawingData_makeCloneTextureList(_sharedPtr));
        }
        /// <summary>
        /// Hides the inherited shallow copy, which would leave two wrappers destroying the same
        /// handle.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public object Clone()
        {
            // May return null, as MakeClone does.
            return MakeClone();
        }
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeTextureList();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCopyTextureList(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCloneTextureList(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeEmptySharedPtrTextureList();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DrawingData_isEmptySharedPtrTextureList(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_destroyTextureList(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_resizeItemsTextureList(IntPtr ptr, int newSize);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_addItemsTextureList(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_clearItemsTextureList(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_insertItemsTextureList(IntPtr ptr, int idx, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DrawingData_removeItemsTextureList(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_removeAtItemsTextureList(IntPtr ptr, int idx);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_getItemsTextureList(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setItemsTextureList(IntPtr ptr, ArrayFromC Items);

        protected IntPtr _sharedPtr;
        /// <summary>
        /// The caller owns the returned handle and must release it with DestroySharedPtr.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DrawingData_makeEmptySharedPtrTextureList();
        }
        public TextureList()
        {
            // Unlike Texture, no defaults are written here, so the list starts as native code
            // creates it.
            _sharedPtr = DrawingData_makeTextureList();
            // A subclass may supply a public DefaultTextureList, which runs once the handle
            // exists.
            MethodInfo init = GetType().GetMethod("DefaultTextureList");
            if (init != null)
                init.Invoke(this, null);
        }
        /// <summary>
        /// Adopts the handle with no hook. The finalizer destroys it, so the caller must not
        /// destroy it as well.
        /// </summary>
        public TextureList(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }
        public IntPtr CreateNonOwnedSharedPtr()
        { 
            // The copy belongs to the caller. Items passes one to each ListWrapper it builds.
            if (_sharedPtr != IntPtr.Zero)
                return DrawingData_makeCopyTextureList(_sharedPtr);
            else
                return IntPtr.Zero;
        }
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            // Zero is treated as empty without a native call.
            return (psharedptr == IntPtr.Zero ||  DrawingData_isEmptySharedPtrTextureList(psharedptr) == true);
        }
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
                DrawingData_destroyTextureList(psharedptr);
        }
        ~TextureList() 
        {
            // The handle is destroyed, then zeroed, so a repeated pass through this block does
            // nothing.
            lock(this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DrawingData_destroyTextureList(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }    
            }
        }
        public IntPtr SharedPtr { get { return _sharedPtr; } }
        public ListWrapper<Texture> Items
        {
            get 
            {
                var retVal = new ArrayFromC(0);
                DrawingData_getItemsTextureList(ref retVal, _sharedPtr);
                // Each read hands the wrapper a new copy of this handle,
                // DrawingData_destroyTextureList to release that copy, and the native edit entry
                // points for this list. Elements are built as Texture(intptr), each owning its
                // element handle.
                return retVal.DataAsListStructPtr((IntPtr intptr) => { return new Texture(intptr); }, this.CreateNonOwnedSharedPtr(), DrawingData_destroyTextureList, DrawingData_addItemsTextureList, DrawingData_clearItemsTextureList, DrawingData_insertItemsTextureList, DrawingData_removeItemsTextureList, DrawingData_removeAtItemsTextureList); 
            }
            set
            {
                var varVal = new ArrayFromC(0);
                // Only each Texture's handle is sent, and the native call replaces the whole list.
                varVal.ReadFromListStructPtr(value, (Texture structPtr) => { return structPtr.SharedPtr; });
                DrawingData_setItemsTextureList(_sharedPtr, varVal);
                varVal.Dispose();
            }
        }

        public void ResizeItems(int newSize)
        {
            // Resizes the native item list with no managed check on newSize.
            DrawingData_resizeItemsTextureList(_sharedPtr, newSize);
        }
    }
}
