/*
 * Wraps a native part record through an opaque pointer and exposes two integer fields, Type and
 * Count, and four text fields, Id, Guid, File and Alias, as pass-through properties. Ownership
 * follows one rule: any pointer stored in _sharedPtr, whether newly made or adopted, is destroyed
 * by the finalizer. MakeClone returns a new owning wrapper. CreateNonOwnedSharedPtr returns a
 * native copy with no wrapper, which PartInfoList relies on and which the caller must release.
 * Each property access is a native call, so values are never stale but are never cheap.
 */
using Fensarex.StrakonInterfaces.Core;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.DrawingData
{
    [Serializable]
    public class PartInfo : IEquatable<PartInfo>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Owned native pointer; zero marks an instance with no native object behind it.
        /// </summary>
        protected IntPtr _sharedPtr;

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makePartInfo();

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCopyPartInfo(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeClonePartInfo(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeEmptySharedPtrPartInfo();

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DrawingData_isEmptySharedPtrPartInfo(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_destroyPartInfo(IntPtr ptr);

        /// <summary>
        /// The integer fields cross the boundary by value, so unlike the text fields they need no
        /// ArrayFromC buffer.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DrawingData_getTypePartInfo(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setTypePartInfo(IntPtr ptr, int Type);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DrawingData_getCountPartInfo(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setCountPartInfo(IntPtr ptr, int Count);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_getIdPartInfo(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setIdPartInfo(IntPtr ptr, ArrayFromC Id);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_getGuidPartInfo(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setGuidPartInfo(IntPtr ptr, ArrayFromC Guid);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_getFilePartInfo(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setFilePartInfo(IntPtr ptr, ArrayFromC File);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_getAliasPartInfo(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setAliasPartInfo(IntPtr ptr, ArrayFromC Alias);


	    /// <summary>
	    /// Compares six properties in a fixed order and returns false at the first difference. For
	    /// example, if Type matches but Count differs, only those two pairs are read from native
	    /// code and the four strings are never fetched. A match needs all twelve reads.
	    /// </summary>
	    public bool Equals(PartInfo other)
        {
            if (!this.Type.Equals(other.Type)) return false;
            if (!this.Count.Equals(other.Count)) return false;
            if (!this.Id.Equals(other.Id)) return false;
            if (!this.Guid.Equals(other.Guid)) return false;
            if (!this.File.Equals(other.File)) return false;
            if (!this.Alias.Equals(other.Alias)) return false;

            return true;
        }

        /// <summary>
        /// An instance with a zero pointer yields null; otherwise the native clone is adopted by a
        /// new PartInfo, which then owns it.
        /// </summary>
        public PartInfo MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero)
                return null;

            return new PartInfo(DrawingData_makeClonePartInfo(_sharedPtr));
        }

        /// <summary>
        /// Throws so that no field-level copy can give two wrappers the same pointer, which both
        /// finalizers would then destroy.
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
            return DrawingData_makeEmptySharedPtrPartInfo();
        }

        /// <summary>
        /// After the native record is created, a public method named DefaultPartInfo on the runtime
        /// type, if there is one, is called with no arguments to set initial values.
        /// </summary>
        public PartInfo()
        {
            _sharedPtr = DrawingData_makePartInfo();

            MethodInfo method = GetType().GetMethod("DefaultPartInfo");
			if (method != null)
       			method.Invoke(this, null);
        }

        /// <summary>
        /// The pointer is stored as is and becomes owned here; PartInfoList's Items getter uses
        /// this to wrap each element pointer it receives.
        /// </summary>
        public PartInfo(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// Returns zero when nothing is held; otherwise returns a native copy that no finalizer
        /// tracks, so the caller must destroy it.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero)
                return DrawingData_makeCopyPartInfo(_sharedPtr);

            return IntPtr.Zero;
	    }

        /// <summary>
        /// Zero is reported as empty without a native call; any other pointer is checked by the
        /// native export.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            return psharedptr == IntPtr.Zero || DrawingData_isEmptySharedPtrPartInfo(psharedptr);
        }

        /// <summary>
        /// Ignores zero, so it can be called on the result of CreateNonOwnedSharedPtr even when
        /// that result is zero.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
            	DrawingData_destroyPartInfo(psharedptr);
        }

        /// <summary>
        /// After release the field is set to zero, so this instance never destroys the same pointer
        /// twice.
        /// </summary>
        ~PartInfo()
        {
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DrawingData_destroyPartInfo(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        public IntPtr SharedPtr { get { return _sharedPtr; } }


	    public int Type { get { return DrawingData_getTypePartInfo(_sharedPtr); } set { DrawingData_setTypePartInfo(_sharedPtr, value); } }

	    public int Count { get { return DrawingData_getCountPartInfo(_sharedPtr); } set { DrawingData_setCountPartInfo(_sharedPtr, value); } }

	    /// <summary>
	    /// Each getter fills a new buffer in native code and turns it into a string; each setter
	    /// fills a temporary buffer from the value and disposes it straight after the native call.
	    /// </summary>
	    public string Id { get { var _tempArr = new ArrayFromC(0); DrawingData_getIdPartInfo(ref _tempArr, _sharedPtr); return _tempArr.DataAsString(() => this.Id); } set { var _tempArr = new ArrayFromC(0); _tempArr.ReadFrom(value); DrawingData_setIdPartInfo(_sharedPtr, _tempArr); _tempArr.Dispose(); } }

	    public string Guid { get { var _tempArr = new ArrayFromC(0); DrawingData_getGuidPartInfo(ref _tempArr, _sharedPtr); return _tempArr.DataAsString(() => this.Guid); } set { var _tempArr = new ArrayFromC(0); _tempArr.ReadFrom(value); DrawingData_setGuidPartInfo(_sharedPtr, _tempArr); _tempArr.Dispose(); } }

	    public string File { get { var _tempArr = new ArrayFromC(0); DrawingData_getFilePartInfo(ref _tempArr, _sharedPtr); return _tempArr.DataAsString(() => this.File); } set { var _tempArr = new ArrayFromC(0); _tempArr.ReadFrom(value); DrawingData_setFilePartInfo(_sharedPtr, _tempArr); _tempArr.Dispose(); } }

	    public string Alias { get { var _tempArr = new ArrayFromC(0); DrawingData_getAliasPartInfo(ref _tempArr, _sharedPtr); return _tempArr.DataAsString(() => this.Alias); } set { var _tempArr = new ArrayFromC(0); _tempArr.ReadFrom(value); DrawingData_setAliasPartInfo(_sharedPtr, _tempArr); _tempArr.Dispose(); } }

    }
}
