/*
 * Wraps a native list of ImportTranslationFileFont entries kept in dkse-x64.dll behind an opaque
 * handle stored in _sharedPtr, and every member forwards to an exported function of that library.
 * An instance owns its handle from construction until its finalizer destroys it. MakeClone,
 * CreateNonOwnedSharedPtr and the Data getter each ask the library for another handle instead of
 * copying the field. Reading Data turns a native array into a ListWrapper whose edits go back
 * through the add, clear, insert, remove and removeAt exports, while assigning Data replaces the
 * native contents from the entries' own handles.
 */
using Fensarex.StrakonInterfaces.Core;
using System;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.DxfImportSetting {
    [System.Serializable]
    public class ImportTranslationFileFontsList : System.IEquatable<ImportTranslationFileFontsList>, IHasSharedPtr, System.ICloneable {
        /// <summary>
        /// Native handle; IntPtr.Zero means no list. MakeClone, CreateNonOwnedSharedPtr and the
        /// finalizer check for zero, but Data and ResizeData pass it to the library unchecked.
        /// </summary>
        protected IntPtr _sharedPtr;

        /// <summary>
        /// Each binding is resolved by its EntryPoint string, which must match the export name in
        /// dkse-x64.dll exactly; the C# method name itself is free.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_makeImportTranslationFileFontsList", CharSet = CharSet.Unicode)]
        private static extern IntPtr DxfImportSetting_makeImportTranslationFileFontsList();
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_makeCopyImportTranslationFileFontsList", CharSet = CharSet.Unicode)]
        private static extern IntPtr DxfImportSetting_makeCopyImportTranslationFileFontsList(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_makeCloneImportTranslationFileFontsList", CharSet = CharSet.Unicode)]
        private static extern IntPtr DxfImportSetting_makeCloneImportTranslationFileFontsList(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_makeEmptySharedPtrImportTranslationFileFontsList", CharSet = CharSet.Unicode)]
        private static extern IntPtr DxfImportSetting_makeEmptySharedPtrImportTranslationFileFontsList();
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_isEmptySharedPtrImportTranslationFileFontsList", CharSet = CharSet.Unicode)]
        private static extern bool DxfImportSetting_isEmptySharedPtrImportTranslationFileFontsList(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_destroyImportTranslationFileFontsList", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_destroyImportTranslationFileFontsList(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_resizeDataImportTranslationFileFontsList", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_resizeDataImportTranslationFileFontsList(IntPtr ptr, int newSize);
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_addDataImportTranslationFileFontsList", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_addDataImportTranslationFileFontsList(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_clearDataImportTranslationFileFontsList", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_clearDataImportTranslationFileFontsList(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_insertDataImportTranslationFileFontsList", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_insertDataImportTranslationFileFontsList(IntPtr ptr, int idx, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_removeDataImportTranslationFileFontsList", CharSet = CharSet.Unicode)]
        private static extern bool DxfImportSetting_removeDataImportTranslationFileFontsList(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_removeAtDataImportTranslationFileFontsList", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_removeAtDataImportTranslationFileFontsList(IntPtr ptr, int idx);
        /// <summary>
        /// The library fills retVal in place, so callers allocate an empty ArrayFromC and pass it
        /// by ref.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_getDataImportTranslationFileFontsList", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_getDataImportTranslationFileFontsList(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_setDataImportTranslationFileFontsList", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_setDataImportTranslationFileFontsList(IntPtr ptr, ArrayFromC Data);
    
        /// <summary>
        /// Delegates to the Equals of the ListWrapper returned by Data, so each comparison fetches
        /// both native arrays afresh; a null argument returns false before anything native is
        /// called.
        /// </summary>
        public bool Equals(ImportTranslationFileFontsList other) {
            if (other == null) return false;
            if (!this.Data.Equals(other.Data)) return false;
            return true;
        }
        /// <summary>
        /// A zero handle yields null rather than an empty list; otherwise the library's clone
        /// export supplies a new handle that the returned object owns and its finalizer destroys.
        /// </summary>
        public ImportTranslationFileFontsList MakeClone() {
            if (_sharedPtr == IntPtr.Zero)
                return null;
            return new ImportTranslationFileFontsList(DxfImportSetting_makeCloneImportTranslationFileFontsList(_sharedPtr));
        }
        /// <summary>
        /// Inside this class MemberwiseClone resolves to this method and throws, because a field
        /// copy would leave two objects holding one _sharedPtr, each finalizer destroying it.
        /// </summary>
        private object MemberwiseClone() {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public object Clone() {
            return MakeClone();
        }
        /// <summary>
        /// The returned handle is not wrapped, so no finalizer tracks it; DestroySharedPtr is the
        /// static release path shown here.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr() {
            return DxfImportSetting_makeEmptySharedPtrImportTranslationFileFontsList();
        }
        /// <summary>
        /// Creates a new native list, then looks up a public method named
        /// DefaultImportTranslationFileFontsList on the runtime type, so a derived class can
        /// declare it to set up defaults; with none found, the list is left as the library made it.
        /// </summary>
        public ImportTranslationFileFontsList() {
            _sharedPtr = DxfImportSetting_makeImportTranslationFileFontsList();
            System.Reflection.MethodInfo defaultMethod = GetType().GetMethod("DefaultImportTranslationFileFontsList");
            if (defaultMethod != null)
                defaultMethod.Invoke(this, null);
        }
        /// <summary>
        /// Adopts psharedptr without copying, so this object's finalizer will destroy that handle
        /// later.
        /// </summary>
        public ImportTranslationFileFontsList(IntPtr psharedptr) {
            _sharedPtr = psharedptr;
        }
        /// <summary>
        /// Returns a further handle from the copy export, or IntPtr.Zero when this object holds
        /// none; it is not stored in _sharedPtr.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr() {
            if (_sharedPtr != IntPtr.Zero)
                return DxfImportSetting_makeCopyImportTranslationFileFontsList(_sharedPtr);
            return IntPtr.Zero;
        }
        /// <summary>
        /// Zero short-circuits the check, so the library never receives a zero handle here.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr) {
            return psharedptr == IntPtr.Zero || DxfImportSetting_isEmptySharedPtrImportTranslationFileFontsList(psharedptr);
        }
        public static void DestroySharedPtr(IntPtr psharedptr) {
            if (psharedptr != IntPtr.Zero)
                DxfImportSetting_destroyImportTranslationFileFontsList(psharedptr);
        }
        /// <summary>
        /// The lock and the reset to IntPtr.Zero make destruction happen at most once per instance,
        /// even if this body is entered again.
        /// </summary>
        ~ImportTranslationFileFontsList() {
            lock (this) {
                if (_sharedPtr != IntPtr.Zero) {
                    DxfImportSetting_destroyImportTranslationFileFontsList(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }
        public IntPtr SharedPtr {
            get { return _sharedPtr; }
        }
        public ListWrapper<ImportTranslationFileFont> Data {
            get {
                // Starts empty; the get export below fills it with the list's entries.
                ArrayFromC array = new ArrayFromC(0);
                DxfImportSetting_getDataImportTranslationFileFontsList(ref array, _sharedPtr);
                // Each element handle becomes an ImportTranslationFileFont. The wrapper receives a
                // fresh handle from CreateNonOwnedSharedPtr plus the destroy and editing exports,
                // so its edits reach the library through that handle, not through _sharedPtr.
                return ArrayFromCSpecialization.DataAsListStructPtr<ImportTranslationFileFont>(array,
                    intptr => new ImportTranslationFileFont(intptr),
                    CreateNonOwnedSharedPtr(),
                    DxfImportSetting_destroyImportTranslationFileFontsList,
                    DxfImportSetting_addDataImportTranslationFileFontsList,
                    DxfImportSetting_clearDataImportTranslationFileFontsList,
                    DxfImportSetting_insertDataImportTranslationFileFontsList,
                    DxfImportSetting_removeDataImportTranslationFileFontsList,
                    DxfImportSetting_removeAtDataImportTranslationFileFontsList);
            }
            set {
                ArrayFromC array = new ArrayFromC(0);
                // Collects each entry's SharedPtr into the array, so the native side receives
                // handles rather than copies of field values.
                ArrayFromCSpecialization.ReadFromListStructPtr<ImportTranslationFileFont>(ref array, value, structPtr => structPtr.SharedPtr);
                DxfImportSetting_setDataImportTranslationFileFontsList(_sharedPtr, array);
                // The array is disposed only after the set export returns, because the library
                // reads it during that call.
                array.Dispose();
            }
        }
        /// <summary>
        /// newSize goes straight to the library with no range check on this side.
        /// </summary>
        public void ResizeData(int newSize) {
            DxfImportSetting_resizeDataImportTranslationFileFontsList(_sharedPtr, newSize);
        }
    }
}
