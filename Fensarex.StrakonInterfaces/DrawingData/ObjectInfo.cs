/*
 * Wraps a native object held through an opaque pointer and exposes its Name, Description and
 * PartType text as properties that read and write native memory on every access. The parameterless
 * constructor creates the pointer and the IntPtr constructor adopts one; in both cases the
 * finalizer destroys it. MakeClone gives a new owning wrapper, while CreateNonOwnedSharedPtr hands
 * out a bare pointer that the caller must release. Nothing is cached on the managed side.
 */
using Fensarex.StrakonInterfaces.Core;
using System;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.DrawingData
{
    [Serializable]
    public class ObjectInfo : IEquatable<ObjectInfo>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Pointer owned by this instance; zero means no native object, and MakeClone and
        /// CreateNonOwnedSharedPtr check for that before calling native code.
        /// </summary>
        protected IntPtr _sharedPtr;

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeObjectInfo();

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCopyObjectInfo(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCloneObjectInfo(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeEmptySharedPtrObjectInfo();

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DrawingData_isEmptySharedPtrObjectInfo(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_destroyObjectInfo(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_getNameObjectInfo(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setNameObjectInfo(IntPtr ptr, ArrayFromC Name);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_getDescriptionObjectInfo(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setDescriptionObjectInfo(IntPtr ptr, ArrayFromC Description);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_getPartTypeObjectInfo(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setPartTypeObjectInfo(IntPtr ptr, ArrayFromC PartType);


	    /// <summary>
	    /// Checks the three text properties in order and stops at the first mismatch; every value
	    /// is read from native code afresh on both sides.
	    /// </summary>
	    public bool Equals(ObjectInfo other)
        {
            if (!this.Name.Equals(other.Name)) return false;
            if (!this.Description.Equals(other.Description)) return false;
            if (!this.PartType.Equals(other.PartType)) return false;

            return true;
        }

        /// <summary>
        /// Returns null when nothing is held; otherwise the native clone is wrapped in a new
        /// instance whose finalizer will release it.
        /// </summary>
        public ObjectInfo MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero)
                return null;

            return new ObjectInfo(DrawingData_makeCloneObjectInfo(_sharedPtr));
        }

        /// <summary>
        /// Replaces the inherited memberwise copy with a throwing one: a field-by-field copy would
        /// give two instances the same pointer, and both finalizers would destroy it.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        public object Clone()
        {
            return this.MakeClone();
        }


        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DrawingData_makeEmptySharedPtrObjectInfo();
        }

        /// <summary>
        /// GetType returns the runtime type, so a public DefaultObjectInfo declared on a derived
        /// class is also found; it is invoked with no arguments and must take none.
        /// </summary>
        public ObjectInfo()
        {
            _sharedPtr = DrawingData_makeObjectInfo();

            MethodInfo method = GetType().GetMethod("DefaultObjectInfo");
			if (method != null)
       			method.Invoke(this, null);
        }

        /// <summary>
        /// Adopts the pointer without copying it, so this instance's finalizer destroys it and the
        /// caller must not release it too.
        /// </summary>
        public ObjectInfo(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// The returned copy has no wrapper, so nothing frees it automatically; pass it to
        /// DestroySharedPtr or to an adopting constructor.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero)
                return DrawingData_makeCopyObjectInfo(_sharedPtr);

            return IntPtr.Zero;
	    }

        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            return psharedptr == IntPtr.Zero || DrawingData_isEmptySharedPtrObjectInfo(psharedptr);
        }

        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
            	DrawingData_destroyObjectInfo(psharedptr);
        }

        /// <summary>
        /// Zeroing the field after destroying keeps this instance from passing the same pointer to
        /// the destroy export twice.
        /// </summary>
        ~ObjectInfo()
        {
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DrawingData_destroyObjectInfo(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        public IntPtr SharedPtr { get { return _sharedPtr; } }


	    /// <summary>
	    /// A getter fills a fresh ArrayFromC through native code and converts it to a string; a
	    /// setter copies the value into a temporary array, passes it, and disposes it as soon as
	    /// the call returns.
	    /// </summary>
	    public string Name { get { var _tempArr = new ArrayFromC(0); DrawingData_getNameObjectInfo(ref _tempArr, _sharedPtr); return _tempArr.DataAsString(() => this.Name); } set { var _tempArr = new ArrayFromC(0); _tempArr.ReadFrom(value); DrawingData_setNameObjectInfo(_sharedPtr, _tempArr); _tempArr.Dispose(); } }

	    public string Description { get { var _tempArr = new ArrayFromC(0); DrawingData_getDescriptionObjectInfo(ref _tempArr, _sharedPtr); return _tempArr.DataAsString(() => this.Description); } set { var _tempArr = new ArrayFromC(0); _tempArr.ReadFrom(value); DrawingData_setDescriptionObjectInfo(_sharedPtr, _tempArr); _tempArr.Dispose(); } }

	    public string PartType { get { var _tempArr = new ArrayFromC(0); DrawingData_getPartTypeObjectInfo(ref _tempArr, _sharedPtr); return _tempArr.DataAsString(() => this.PartType); } set { var _tempArr = new ArrayFromC(0); _tempArr.ReadFrom(value); DrawingData_setPartTypeObjectInfo(_sharedPtr, _tempArr); _tempArr.Dispose(); } }

    }
}
