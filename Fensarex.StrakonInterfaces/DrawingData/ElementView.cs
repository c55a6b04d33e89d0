/*
 * Wraps a native element-view object reached through the handle in _sharedPtr, so every property
 * read or write is a call into the native library rather than a managed field. An instance either
 * creates a new native object and runs optional default hooks, or adopts a handle it is given. The
 * finalizer releases whichever handle the instance holds. Strings and the part ID list cross as
 * temporary ArrayFromC buffers, while cube view data, rotation and properties cross as handles
 * wrapped in their own managed types. Equals compares two instances field by field through these
 * getters, and MakeClone asks the native side for a clone held by a new owner.
 */
using System;
using Fensarex.StrakonInterfaces.Core;
using System.Runtime.InteropServices;
using System.Linq.Expressions;
using System.Reflection;

namespace Fensarex.StrakonInterfaces.DrawingData
{
    /// <summary>
    /// An instance owns the handle in _sharedPtr and its finalizer destroys it, so a handle given
    /// to the IntPtr constructor must not also be destroyed or adopted elsewhere.
    /// </summary>
    [Serializable]
    public class ElementView : Fensarex.StrakonInterfaces.Core.Object, IEquatable<ElementView>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Native entry points, each taking the element-view handle as ptr; strings and the part
        /// list cross as ArrayFromC, nested objects as handles, and Type and Mode as 32-bit
        /// integers.
        /// </summary>
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeElementView();
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCopyElementView(IntPtr ptr);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCloneElementView(IntPtr ptr);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeEmptySharedPtrElementView();
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern bool DrawingData_isEmptySharedPtrElementView(IntPtr ptr);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern void DrawingData_destroyElementView(IntPtr ptr);
        /// <summary>
        /// Getters fill a caller-made ArrayFromC passed by ref, while setters receive the buffer by
        /// value.
        /// </summary>
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern void DrawingData_getDateElementView(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern void DrawingData_setDateElementView(IntPtr ptr, ArrayFromC Date);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern void DrawingData_getFileElementView(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern void DrawingData_setFileElementView(IntPtr ptr, ArrayFromC File);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern Int32 DrawingData_getTypeElementView(IntPtr ptr);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern void DrawingData_setTypeElementView(IntPtr ptr, Int32 Type);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern Int32 DrawingData_getModeElementView(IntPtr ptr);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern void DrawingData_setModeElementView(IntPtr ptr, Int32 Mode);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_getCubeViewDataElementView(IntPtr ptr);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern void DrawingData_setCubeViewDataElementView(IntPtr ptr, IntPtr CubeViewData);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_getRotationElementView(IntPtr ptr);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern void DrawingData_setRotationElementView(IntPtr ptr, IntPtr Rotation);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern void DrawingData_getAliasElementView(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern void DrawingData_setAliasElementView(IntPtr ptr, ArrayFromC Alias);
        /// <summary>
        /// These list operations on the part IDs are also handed to the ListWrapper that PartIds
        /// builds.
        /// </summary>
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern void DrawingData_resizePartIdsElementView(IntPtr ptr, Int32 newSize);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern void DrawingData_addPartIdsElementView(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern void DrawingData_clearPartIdsElementView(IntPtr ptr);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern void DrawingData_insertPartIdsElementView(IntPtr ptr, Int32 idx, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern bool DrawingData_removePartIdsElementView(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern void DrawingData_removeAtPartIdsElementView(IntPtr ptr, Int32 idx);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern void DrawingData_getPartIdsElementView(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern void DrawingData_setPartIdsElementView(IntPtr ptr, ArrayFromC PartIds);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern IntPtr DrawingData_getPropertiesElementView(IntPtr ptr);
        [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.StdCall, CharSet=CharSet.Unicode)]
        private static extern void DrawingData_setPropertiesElementView(IntPtr ptr, IntPtr Properties);

        /// <summary>
        /// Reads every property of both instances through the native getters and returns false at
        /// the first difference, so one call costs many native calls. Strings compare with
        /// string.Equals, which is ordinal and case-sensitive.
        /// </summary>
        public bool Equals(ElementView other)
        {
            if (!Date.Equals(other.Date)) return false;
            if (!File.Equals(other.File)) return false;
            if (!Type.Equals(other.Type)) return false;
            if (!Mode.Equals(other.Mode)) return false;
            // A nested object must be present on both sides or absent on both; only when both
            // exist is its own Equals used. Each read builds a new wrapper, so the result rests on
            // that type's Equals, not on reference identity.
            if ((CubeViewData == null)!=(other.CubeViewData == null)) return false;
            if ((CubeViewData != null && other.CubeViewData != null) && !CubeViewData.Equals(other.CubeViewData)) return false;
            if ((Rotation == null)!=(other.Rotation == null)) return false;
            if ((Rotation != null && other.Rotation != null) && !Rotation.Equals(other.Rotation)) return false;
            if (!Alias.Equals(other.Alias)) return false;
            // Each side's read builds a new ListWrapper plus a new native handle copy, so the
            // outcome depends on ListWrapper's Equals.
            if (!PartIds.Equals(other.PartIds)) return false;
            if ((Properties == null)!=(other.Properties == null)) return false;
            if ((Properties != null && other.Properties != null) && !Properties.Equals(other.Properties)) return false;
            return true;
        }
        /// <summary>
        /// Returns null when there is no handle; otherwise the native clone call yields a new
        /// handle that the returned instance owns and later destroys on its own.
        /// </summary>
        public ElementView MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero)
                return null;
            return new ElementView(DrawingData_makeCloneElementView(_sharedPtr));
        }
        /// <summary>
        /// Hides the inherited object.MemberwiseClone for calls inside this class and throws,
        /// because a field copy would leave two instances holding, and both finalizing, the same
        /// handle.
        /// </summary>
        object MemberwiseClone()
        {
            throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        /// <summary>
        /// ICloneable entry point; yields null instead of throwing when this instance holds no
        /// handle.
        /// </summary>
        public object Clone()
        {
            return MakeClone();
        }
        /// <summary>
        /// The returned handle is neither stored nor released by this class.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DrawingData_makeEmptySharedPtrElementView();
        }
        /// <summary>
        /// Creates a fresh native object owned by this instance before any default hook runs, so
        /// the hooks can already set properties.
        /// </summary>
        public ElementView() {
            _sharedPtr = DrawingData_makeElementView();
            // GetType() gives the most derived type, so public methods named DefaultObject and
            // DefaultElementView on a subclass are found as well. Each is invoked with no
            // arguments if present, DefaultObject first, so element-view defaults can overwrite
            // general ones. If either name is overloaded, GetMethod throws
            // AmbiguousMatchException.
            MethodInfo initFunctionElementView = GetType().GetMethod("DefaultObject");
            if (initFunctionElementView != null)
            { initFunctionElementView.Invoke(this, null); }
            MethodInfo initFunctionElementView2 = GetType().GetMethod("DefaultElementView");
            if (initFunctionElementView2 != null)
            { initFunctionElementView2.Invoke(this, null); }
        }

        /// <summary>
        /// Adopts psharedptr without copying it. Zero is accepted; then MakeClone returns null and
        /// CreateNonOwnedSharedPtr returns zero.
        /// </summary>
        public ElementView(IntPtr psharedptr)
        {
           _sharedPtr = psharedptr;
        }
        /// <summary>
        /// Returns a new handle from the native copy call, or zero when this instance has none. The
        /// new handle is not stored here, so whoever receives it must release it, for example
        /// through DestroySharedPtr.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero)
                return DrawingData_makeCopyElementView(_sharedPtr);
            else return IntPtr.Zero;
        }
        /// <summary>
        /// Zero counts as empty without a native call; any other handle is checked by the native
        /// side.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr == IntPtr.Zero)
                return true;
            return DrawingData_isEmptySharedPtrElementView(psharedptr);
        }
        /// <summary>
        /// Releases a handle no instance owns, such as one from CreateNonOwnedSharedPtr; zero is
        /// ignored.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
                DrawingData_destroyElementView(psharedptr);
        }
        /// <summary>
        /// Destroys the owned handle and zeroes the field under a lock on the instance, so a later
        /// run finds zero and skips the destroy.
        /// </summary>
        ~ElementView() {
            lock (this) {
              if (_sharedPtr != IntPtr.Zero) {
                DrawingData_destroyElementView(_sharedPtr);
                _sharedPtr = IntPtr.Zero;
              }
            }
        }
        /// <summary>
        /// The getter lets the native call fill an empty ArrayFromC and turns it into a string with
        /// DataAsString, which also receives an expression naming this property. The setter copies
        /// value into a temporary buffer, hands it to the native setter, and disposes it only after
        /// that call, since the call reads the buffer.
        /// </summary>
        public string Date { 
            get {
                ArrayFromC temp = new ArrayFromC(0);
                DrawingData_getDateElementView(ref temp, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(temp, (() => Date));
            }
            set {
                ArrayFromC temp = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref temp, value);
                DrawingData_setDateElementView(_sharedPtr, temp);
                temp.Dispose();
            }
        }
        /// <summary>
        /// Same buffer round trip as Date, for the file string.
        /// </summary>
        public string File { 
            get {
                ArrayFromC temp = new ArrayFromC(0);
                DrawingData_getFileElementView(ref temp, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(temp, (() => this.File));
            }
            set {
                ArrayFromC temp = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref temp, value);
                DrawingData_setFileElementView(_sharedPtr, temp);
                temp.Dispose();
            }
        }
        /// <summary>
        /// Type and Mode are plain 32-bit values passed straight through to the native calls, with
        /// no range check here.
        /// </summary>
        public Int32 Type { 
            get { return DrawingData_getTypeElementView(_sharedPtr);}
            set { DrawingData_setTypeElementView(_sharedPtr, value);}
        }
        public Int32 Mode { 
            get { return DrawingData_getModeElementView(_sharedPtr);}
            set { DrawingData_setModeElementView(_sharedPtr, value);}
        }
        /// <summary>
        /// The getter wraps the returned handle in a new CubeViewData on each read, or returns null
        /// for a zero handle. The setter passes the value's handle, or zero for null, and keeps no
        /// reference to value.
        /// </summary>
        public CubeViewData CubeViewData { 
            get { 
                IntPtr temp = DrawingData_getCubeViewDataElementView(_sharedPtr);
                if (temp == IntPtr.Zero)
                    return null;
                return new CubeViewData(temp);
            }
            set {
                if (value == null)
                    DrawingData_setCubeViewDataElementView(_sharedPtr, IntPtr.Zero);
                else
                    DrawingData_setCubeViewDataElementView(_sharedPtr, value.SharedPtr);
            }
        }
        /// <summary>
        /// Same handle pattern as CubeViewData, using Rotation3D wrappers.
        /// </summary>
        public Fensarex.StrakonInterfaces.Geometry3D.Rotation3D Rotation { 
            get { 
                IntPtr temp = DrawingData_getRotationElementView(_sharedPtr);
                if (temp == IntPtr.Zero)
                    return null;
                return new Fensarex.StrakonInterfaces.Geometry3D.Rotation3D(temp);
            }
            set {
                if (value == null)
                    DrawingData_setRotationElementView(_sharedPtr, IntPtr.Zero);
                else
                    DrawingData_setRotationElementView(_sharedPtr, value.SharedPtr);
            }
        }
        /// <summary>
        /// Same buffer round trip as Date, for the alias string.
        /// </summary>
        public string Alias { 
            get {
                ArrayFromC temp = new ArrayFromC(0);
                DrawingData_getAliasElementView(ref temp, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(temp, (() => Alias));
            }
            set {
                ArrayFromC temp = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref temp, value);
                DrawingData_setAliasElementView(_sharedPtr, temp);
                temp.Dispose();
            }
        }
        /// <summary>
        /// Each read turns the native array into a new ListWrapper of PartID, building each element
        /// from its handle. The wrapper also gets a fresh handle copy from CreateNonOwnedSharedPtr,
        /// the destroy function, and the native add, clear, insert, remove and remove-at functions
        /// for this list.
        /// </summary>
        public ListWrapper<PartID> PartIds {
            get {
                ArrayFromC temp = new ArrayFromC(0);
                DrawingData_getPartIdsElementView(ref temp, _sharedPtr);
                return ArrayFromCSpecialization.DataAsListStructPtr<PartID>(temp, ((IntPtr intptr) => new PartID(intptr)), CreateNonOwnedSharedPtr(), DrawingData_destroyElementView, DrawingData_addPartIdsElementView, DrawingData_clearPartIdsElementView, DrawingData_insertPartIdsElementView, DrawingData_removePartIdsElementView, DrawingData_removeAtPartIdsElementView);
            }
            // Collects each PartID's handle into a temporary buffer, replaces the native list in
            // one call, then disposes the buffer.
            set {
                ArrayFromC temp = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFromListStructPtr<PartID>(ref temp, value, ((PartID structPtr) => structPtr.SharedPtr));
                DrawingData_setPartIdsElementView(_sharedPtr, temp);
                temp.Dispose();
            }
        }
        /// <summary>
        /// newSize goes to the native resize unchecked.
        /// </summary>
        public void ResizePartIds(Int32 newSize) {
            DrawingData_resizePartIdsElementView(_sharedPtr, newSize);
        }
        /// <summary>
        /// Same handle pattern as CubeViewData: a new PropertiesBase per read, null for a zero
        /// handle, and zero sent when setting null.
        /// </summary>
        public PropertiesBase Properties { 
            get { 
                IntPtr temp = DrawingData_getPropertiesElementView(_sharedPtr);
                if (temp == IntPtr.Zero)
                    return null;
                return new PropertiesBase(temp);
            }
            set {
                if (value == null)
                    DrawingData_setPropertiesElementView(_sharedPtr, IntPtr.Zero);
                else
                    DrawingData_setPropertiesElementView(_sharedPtr, value.SharedPtr);
            }
        }
    }
}
