/*
 * Exposes a native list of ImportTranslationFilePen entries, held in dkse-x64.dll behind an opaque
 * handle, by forwarding each member to a library export. Each instance owns the handle in
 * _sharedPtr and its finalizer destroys it. Cloning, handing out extra handles and reading Data
 * all request separate handles from the library. Data is read as a ListWrapper whose edits flow
 * back through the add, clear, insert, remove and removeAt exports, and assigning Data overwrites
 * the native list from the entries' handles.
 */
using Fensarex.StrakonInterfaces.Core;
using System;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.DxfImportSetting {
    [System.Serializable]
    public class ImportTranslationFilePensList : System.IEquatable<ImportTranslationFilePensList>, IHasSharedPtr, System.ICloneable {
        /// <summary>
        /// Handle to the native list, zero when none is held. Only MakeClone,
        /// CreateNonOwnedSharedPtr and the finalizer guard against zero; Data and ResizeData pass
        /// it along as is.
        /// </summary>
        protected IntPtr _sharedPtr;

        /// <summary>
        /// Each EntryPoint string has to match the library's exported name exactly, whereas the C#
        /// method name can be anything.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_makeImportTranslationFilePensList", CharSet = CharSet.Unicode)]
        private static extern IntPtr DxfImportSetting_makeImportTranslationFilePensList();
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_makeCopyImportTranslationFilePensList", CharSet = CharSet.Unicode)]
        private static extern IntPtr DxfImportSetting_makeCopyImportTranslationFilePensList(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_makeCloneImportTranslationFilePensList", CharSet = CharSet.Unicode)]
        private static extern IntPtr DxfImportSetting_makeCloneImportTranslationFilePensList(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_makeEmptySharedPtrImportTranslationFilePensList", CharSet = CharSet.Unicode)]
        private static extern IntPtr DxfImportSetting_makeEmptySharedPtrImportTranslationFilePensList();
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_isEmptySharedPtrImportTranslationFilePensList", CharSet = CharSet.Unicode)]
        private static extern bool DxfImportSetting_isEmptySharedPtrImportTranslationFilePensList(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_destroyImportTranslationFilePensList", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_destroyImportTranslationFilePensList(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_resizeDataImportTranslationFilePensList", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_resizeDataImportTranslationFilePensList(IntPtr ptr, int newSize);
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_addDataImportTranslationFilePensList", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_addDataImportTranslationFilePensList(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_clearDataImportTranslationFilePensList", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_clearDataImportTranslationFilePensList(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_insertDataImportTranslationFilePensList", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_insertDataImportTranslationFilePensList(IntPtr ptr, int idx, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_removeDataImportTranslationFilePensList", CharSet = CharSet.Unicode)]
        private static extern bool DxfImportSetting_removeDataImportTranslationFilePensList(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_removeAtDataImportTranslationFilePensList", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_removeAtDataImportTranslationFilePensList(IntPtr ptr, int idx);
        /// <summary>
        /// The library writes the result into retVal, so an empty ArrayFromC is made beforehand and
        /// passed by ref.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_getDataImportTranslationFilePensList", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_getDataImportTranslationFilePensList(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_setDataImportTranslationFilePensList", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_setDataImportTranslationFilePensList(IntPtr ptr, ArrayFromC Data);
    
        /// <summary>
        /// Equality is decided by the Equals of the two ListWrapper values from Data, which
        /// re-reads both native lists each time; null compares unequal without a native call.
        /// </summary>
        public bool Equals(ImportTranslationFilePensList other) {
            if (other == null) return false;
            if (!this.Data.Equals(other.Data)) return false;
            return true;
        }
        /// <summary>
        /// Returns null for a zero handle, not an empty list; otherwise the clone export's handle
        /// is wrapped in a new object that owns it and destroys it on finalization.
        /// </summary>
        public ImportTranslationFilePensList MakeClone() {
            if (_sharedPtr == IntPtr.Zero)
                return null;
            return new ImportTranslationFilePensList(DxfImportSetting_makeCloneImportTranslationFilePensList(_sharedPtr));
        }
        /// <summary>
        /// Calls to MemberwiseClone from within this class hit this method and throw, because
        /// copying the field would let two finalizers destroy the same handle.
        /// </summary>
        private object MemberwiseClone() {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public object Clone() {
            return MakeClone();
        }
        /// <summary>
        /// The handle is returned bare, with no finalizer tracking it; DestroySharedPtr is the
        /// static release shown here.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr() {
            return DxfImportSetting_makeEmptySharedPtrImportTranslationFilePensList();
        }
        /// <summary>
        /// Builds a new native list, then uses reflection to find a public
        /// DefaultImportTranslationFilePensList method on the runtime type, letting a derived class
        /// supply defaults; without one, the list stays as created.
        /// </summary>
        public ImportTranslationFilePensList() {
            _sharedPtr = DxfImportSetting_makeImportTranslationFilePensList();
            System.Reflection.MethodInfo defaultMethod = GetType().GetMethod("DefaultImportTranslationFilePensList");
            if (defaultMethod != null)
                defaultMethod.Invoke(this, null);
        }
        /// <summary>
        /// Takes the given handle over as is, so this object's finalizer will destroy it.
        /// </summary>
        public ImportTranslationFilePensList(IntPtr psharedptr) {
            _sharedPtr = psharedptr;
        }
        /// <summary>
        /// Hands out another handle from the copy export, or IntPtr.Zero when none is held; the
        /// stored handle stays the same.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr() {
            if (_sharedPtr != IntPtr.Zero)
                return DxfImportSetting_makeCopyImportTranslationFilePensList(_sharedPtr);
            return IntPtr.Zero;
        }
        /// <summary>
        /// Zero is reported as empty immediately, so the native check never gets a zero handle.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr) {
            return psharedptr == IntPtr.Zero || DxfImportSetting_isEmptySharedPtrImportTranslationFilePensList(psharedptr);
        }
        public static void DestroySharedPtr(IntPtr psharedptr) {
            if (psharedptr != IntPtr.Zero)
                DxfImportSetting_destroyImportTranslationFilePensList(psharedptr);
        }
        /// <summary>
        /// Under the lock, destroying and then zeroing the handle ensures it is freed at most once.
        /// </summary>
        ~ImportTranslationFilePensList() {
            lock (this) {
                if (_sharedPtr != IntPtr.Zero) {
                    DxfImportSetting_destroyImportTranslationFilePensList(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }
        public IntPtr SharedPtr {
            get { return _sharedPtr; }
        }
        public ListWrapper<ImportTranslationFilePen> Data {
            get {
                // Empty array for the get export to fill.
                ArrayFromC array = new ArrayFromC(0);
                DxfImportSetting_getDataImportTranslationFilePensList(ref array, _sharedPtr);
                // Wraps each element handle in an ImportTranslationFilePen. The wrapper is given a
                // separate handle from CreateNonOwnedSharedPtr with the destroy and editing
                // exports, so changes made through it reach the library under that handle.
                return ArrayFromCSpecialization.DataAsListStructPtr<ImportTranslationFilePen>(array,
                    intptr => new ImportTranslationFilePen(intptr),
                    CreateNonOwnedSharedPtr(),
                    DxfImportSetting_destroyImportTranslationFilePensList,
                    DxfImportSetting_addDataImportTranslationFilePensList,
                    DxfImportSetting_clearDataImportTranslationFilePensList,
                    DxfImportSetting_insertDataImportTranslationFilePensList,
                    DxfImportSetting_removeDataImportTranslationFilePensList,
                    DxfImportSetting_removeAtDataImportTranslationFilePensList);
            }
            set {
                ArrayFromC array = new ArrayFromC(0);
                // Copies each entry's SharedPtr into the array, so the library is passed handles
                // to the entries.
                ArrayFromCSpecialization.ReadFromListStructPtr<ImportTranslationFilePen>(ref array, value, structPtr => structPtr.SharedPtr);
                DxfImportSetting_setDataImportTranslationFilePensList(_sharedPtr, array);
                // Disposed only once the set export has returned, since the library reads the
                // array during that call.
                array.Dispose();
            }
        }
        /// <summary>
        /// Passed directly to the library; no bounds check happens here.
        /// </summary>
        public void ResizeData(int newSize) {
            DxfImportSetting_resizeDataImportTranslationFilePensList(_sharedPtr, newSize);
        }
    }
}
