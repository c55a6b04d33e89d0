/*
 * Wraps a texture record that lives in dkse-x64.dll behind one IntPtr handle, so every property
 * read and write is a P/Invoke call on that handle rather than a managed field. The handle comes
 * from the parameterless constructor or is adopted through the IntPtr constructor, and the
 * finalizer destroys it. Strings and lists cross the boundary in ArrayFromC buffers. Getters have
 * native code fill a buffer and then convert it; setters fill a buffer from the managed value,
 * pass it in, and dispose it. Equality and cloning both work on the native data.
 */
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.TextManagement;
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Linq.Expressions;
using System.Drawing;

namespace Fensarex.StrakonInterfaces.DrawingData
{
    [Serializable]
    public class Texture : IEquatable<Texture>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Compares the fields in a fixed order and returns false at the first mismatch, reading
        /// both sides fresh from native code each time. A null other throws a
        /// NullReferenceException at other.Id instead of returning false.
        /// </summary>
        public bool Equals(Texture other)
        {
            if (!this.Id.Equals(other.Id)) return false;
            if (!this.Name.Equals(other.Name)) return false;
            if (!this.Description.Equals(other.Description)) return false;
            if (!this.Image.Equals(other.Image)) return false;
            if (!this.Width.Equals(other.Width)) return false;
            if (!this.Reflection.Equals(other.Reflection)) return false;
            if (!this.Groups.Equals(other.Groups)) return false;
            return true;
        }
        public Texture MakeClone()
        {
            // A zero handle, for example one adopted through Texture(IntPtr.Zero), yields null.
            // Otherwise native code makes the clone and the new wrapper takes ownership of the
            // returned handle.
            if (_sharedPtr == IntPtr.Zero) return null; else return new Texture(DrawingData_makeCloneTexture(_sharedPtr));
        }
        /// <summary>
        /// Hides the inherited MemberwiseClone inside this class. A shallow copy would share
        /// _sharedPtr, and both finalizers would then destroy the same handle.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public object Clone()
        {
            // Returns null whenever MakeClone does, so callers of ICloneable must allow for that.
            return MakeClone();
        }
        /// <summary>
        /// Every entry point takes or returns the native record as an IntPtr. String getters write
        /// into a caller-supplied ArrayFromC passed by ref.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeTexture();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCopyTexture(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCloneTexture(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeEmptySharedPtrTexture();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DrawingData_isEmptySharedPtrTexture(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_destroyTexture(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DrawingData_getIdTexture(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setIdTexture(IntPtr ptr, int Id);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_getNameTexture(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setNameTexture(IntPtr ptr, ArrayFromC Name);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_getDescriptionTexture(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setDescriptionTexture(IntPtr ptr, ArrayFromC Description);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_getImageTexture(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setImageTexture(IntPtr ptr, ArrayFromC Image);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DrawingData_getWidthTexture(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setWidthTexture(IntPtr ptr, double Width);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DrawingData_getReflectionTexture(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setReflectionTexture(IntPtr ptr, double Reflection);

        /// <summary>
        /// The group-list entry points identify elements by their own handles, which setters and
        /// ListWrapper obtain from each StringStruct.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_resizeGroupsTexture(IntPtr ptr, int newSize);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_addGroupsTexture(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_clearGroupsTexture(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_insertGroupsTexture(IntPtr ptr, int idx, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DrawingData_removeGroupsTexture(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_removeAtGroupsTexture(IntPtr ptr, int idx);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_getGroupsTexture(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setGroupsTexture(IntPtr ptr, ArrayFromC Groups);
        
        /// <summary>
        /// This is the owned native handle. Properties pass it to native code without checking it
        /// for zero.
        /// </summary>
        protected IntPtr _sharedPtr;
        /// <summary>
        /// The returned handle is not tied to any wrapper, so the caller must release it with
        /// DestroySharedPtr.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DrawingData_makeEmptySharedPtrTexture();
        }
        /// <summary>
        /// Creates a fresh native record with the fixed defaults below; a public DefaultTexture
        /// method on a subclass, if present, runs after them and may set its own.
        /// </summary>
        public Texture()
        {
            // The handle must exist before the setters below run, because each of them writes
            // through it.
            _sharedPtr = DrawingData_makeTexture();
            // Id -1 is the default, and the strings start empty rather than whatever native code
            // left in them.
            Id = -1;
            Name = "";
            Description = "";
            Image = "";
            // GetType() returns the runtime type, so a subclass method is found. GetMethod by name
            // alone throws AmbiguousMatchException if several public overloads share that name.
            MethodInfo init = GetType().GetMethod("DefaultTexture");
            if (init != null)
                init.Invoke(this, null);
        }
        /// <summary>
        /// Adopts the handle without applying defaults or the DefaultTexture hook. The finalizer
        /// will destroy it, so the caller must not destroy it too.
        /// </summary>
        public Texture(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }
        /// <summary>
        /// Gives the caller a separate handle from makeCopyTexture that the caller must release.
        /// Zero comes back when this wrapper holds none.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        { 
            if (_sharedPtr != IntPtr.Zero)
                return DrawingData_makeCopyTexture(_sharedPtr);
            else
                return IntPtr.Zero;
        }
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            // The zero test short-circuits, so IntPtr.Zero never reaches native code and counts as
            // empty.
            return (psharedptr == IntPtr.Zero ||  DrawingData_isEmptySharedPtrTexture(psharedptr) == true);
        }
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            // Skips zero so that handles from CreateNonOwnedSharedPtr on an empty wrapper can be
            // passed here unchecked.
            if (psharedptr != IntPtr.Zero)
                DrawingData_destroyTexture(psharedptr);
        }
        ~Texture() 
        {
            // After destroying the handle, the finalizer zeroes the field so that a second pass
            // through this block does nothing.
            lock(this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DrawingData_destroyTexture(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }    
            }
        }
        public IntPtr SharedPtr { get { return _sharedPtr; } }
        public int Id
        {
            get { return DrawingData_getIdTexture(_sharedPtr); }
            set { DrawingData_setIdTexture(_sharedPtr, value); }
        }
        public string Name
        {
            get 
            { 
                // The buffer starts empty, and native code fills it through the ref parameter.
                var retVal = new ArrayFromC(0); 
                DrawingData_getNameTexture(ref retVal, _sharedPtr); 
                return retVal.DataAsString(() => Name); 
            }
            set 
            {
                var varVal = new ArrayFromC(0);
                varVal.ReadFrom(value);
                DrawingData_setNameTexture(_sharedPtr, varVal);
                // The buffer is released right after the call, so native code must take what it
                // needs during the call itself.
                varVal.Dispose();
            }
        }
        public string Description
        {
            get 
            { 
                var retVal = new ArrayFromC(0); 
                DrawingData_getDescriptionTexture(ref retVal, _sharedPtr); 
                return retVal.DataAsString(() => Description); 
            }
            set 
            {
                var varVal = new ArrayFromC(0);
                // Description, and Image below, use the same buffer round-trip as Name.
                varVal.ReadFrom(value);
                DrawingData_setDescriptionTexture(_sharedPtr, varVal);
                varVal.Dispose();
            }
        }

        public string Image
        {
            get
            {
                var retVal = new ArrayFromC(0);
                DrawingData_getImageTexture(ref retVal, _sharedPtr);
                return retVal.DataAsString(() => Image);
            }
            set
            {
                var varVal = new ArrayFromC(0);
                varVal.ReadFrom(value);
                DrawingData_setImageTexture(_sharedPtr, varVal);
                varVal.Dispose();
            }
        }
        /// <summary>
        /// Width and Reflection are plain doubles that go straight through the native getter and
        /// setter with no buffer.
        /// </summary>
        public double Width
        {
            get 
            {
                return DrawingData_getWidthTexture(_sharedPtr);
            }
            set 
            {
                DrawingData_setWidthTexture(_sharedPtr, value);
            }
        }
        public double Reflection
        {                
            get 
            {
                return DrawingData_getReflectionTexture(_sharedPtr);
            }
            set 
            {
                DrawingData_setReflectionTexture(_sharedPtr, value);
            }
        }
        public ListWrapper<StringStruct> Groups
        {
            get 
            { 
                // Every read builds a new wrapper over a fresh buffer, so two reads return two
                // different ListWrapper objects.
                var retVal = new ArrayFromC(0); 
                DrawingData_getGroupsTexture(ref retVal, _sharedPtr);
                // The wrapper is handed the native add, clear, insert and remove entry points for
                // this record. It also gets its own copy of the handle and
                // DrawingData_destroyTexture to release that copy. Each element handle is adopted
                // by a new StringStruct.
                return retVal.DataAsListStructPtr((IntPtr intptr) => { return new StringStruct(intptr); }, this.CreateNonOwnedSharedPtr(), DrawingData_destroyTexture, DrawingData_addGroupsTexture, DrawingData_clearGroupsTexture, DrawingData_insertGroupsTexture, DrawingData_removeGroupsTexture, DrawingData_removeAtGroupsTexture); 
            }
            set
            {
                var varVal = new ArrayFromC(0);
                // Collects the SharedPtr of each StringStruct in the list. The native call then
                // replaces the whole group list instead of merging into it.
                varVal.ReadFromListStructPtr(value, (StringStruct structPtr) => { return structPtr.SharedPtr; });
                DrawingData_setGroupsTexture(_sharedPtr, varVal);
                varVal.Dispose();
                
            }
        }

        /// <summary>
        /// Sizes the native group list directly with no managed bounds check, so a negative newSize
        /// is left to native code.
        /// </summary>
        public void ResizeGroups(int newSize)
        {
            DrawingData_resizeGroupsTexture(_sharedPtr, newSize);
        }
    }
}
