/*
 * Gives .NET code a handle-based view of a list of ImportTranslationFileLayer entries that lives
 * in dkse-x64.dll, with each operation delegated to a library export. The handle in _sharedPtr
 * belongs to the instance and is released by the finalizer. Clones, extra handles and Data reads
 * each request their own handles from the library. The Data getter builds a ListWrapper whose
 * changes are routed back through the list-editing exports, and the setter rebuilds the native
 * list from the handles of the supplied entries.
 */
using Fensarex.StrakonInterfaces.Core;
using System;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.DxfImportSetting {
    [System.Serializable]
    public class ImportTranslationFileLayersList : System.IEquatable<ImportTranslationFileLayersList>, IHasSharedPtr, System.ICloneable {
        /// <summary>
        /// Opaque native handle; IntPtr.Zero signals that no list is held. MakeClone,
        /// CreateNonOwnedSharedPtr and the finalizer test for it, while Data and ResizeData hand it
        /// over unchecked.
        /// </summary>
        protected IntPtr _sharedPtr;

        /// <summary>
        /// Bindings are matched by EntryPoint string, so that text must equal the export name in
        /// the library; the managed method name does not matter.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_makeImportTranslationFileLayersList", CharSet = CharSet.Unicode)]
        private static extern IntPtr DxfImportSetting_makeImportTranslationFileLayersList();
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_makeCopyImportTranslationFileLayersList", CharSet = CharSet.Unicode)]
        private static extern IntPtr DxfImportSetting_makeCopyImportTranslationFileLayersList(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_makeCloneImportTranslationFileLayersList", CharSet = CharSet.Unicode)]
        private static extern IntPtr DxfImportSetting_makeCloneImportTranslationFileLayersList(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_makeEmptySharedPtrImportTranslationFileLayersList", CharSet = CharSet.Unicode)]
        private static extern IntPtr DxfImportSetting_makeEmptySharedPtrImportTranslationFileLayersList();
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_isEmptySharedPtrImportTranslationFileLayersList", CharSet = CharSet.Unicode)]
        private static extern bool DxfImportSetting_isEmptySharedPtrImportTranslationFileLayersList(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_destroyImportTranslationFileLayersList", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_destroyImportTranslationFileLayersList(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_resizeDataImportTranslationFileLayersList", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_resizeDataImportTranslationFileLayersList(IntPtr ptr, int newSize);
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_addDataImportTranslationFileLayersList", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_addDataImportTranslationFileLayersList(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_clearDataImportTranslationFileLayersList", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_clearDataImportTranslationFileLayersList(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_insertDataImportTranslationFileLayersList", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_insertDataImportTranslationFileLayersList(IntPtr ptr, int idx, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_removeDataImportTranslationFileLayersList", CharSet = CharSet.Unicode)]
        private static extern bool DxfImportSetting_removeDataImportTranslationFileLayersList(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_removeAtDataImportTranslationFileLayersList", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_removeAtDataImportTranslationFileLayersList(IntPtr ptr, int idx);
        /// <summary>
        /// The export writes into retVal, which is why callers create an empty ArrayFromC and pass
        /// it by reference.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_getDataImportTranslationFileLayersList", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_getDataImportTranslationFileLayersList(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DxfImportSetting_setDataImportTranslationFileLayersList", CharSet = CharSet.Unicode)]
        private static extern void DxfImportSetting_setDataImportTranslationFileLayersList(IntPtr ptr, ArrayFromC Data);
    
        /// <summary>
        /// Compares the ListWrapper values returned by Data, so both lists are read from native
        /// memory on every call; a null argument returns false before any native call.
        /// </summary>
        public bool Equals(ImportTranslationFileLayersList other) {
            if (other == null) return false;
            if (!this.Data.Equals(other.Data)) return false;
            return true;
        }
        /// <summary>
        /// With no handle this returns null instead of an empty list; otherwise the new object
        /// takes ownership of the handle from the clone export and releases it in its finalizer.
        /// </summary>
        public ImportTranslationFileLayersList MakeClone() {
            if (_sharedPtr == IntPtr.Zero)
                return null;
            return new ImportTranslationFileLayersList(DxfImportSetting_makeCloneImportTranslationFileLayersList(_sharedPtr));
        }
        /// <summary>
        /// Calls to MemberwiseClone from this class land here and throw, since a shallow copy would
        /// give two objects the same _sharedPtr and both finalizers would destroy it.
        /// </summary>
        private object MemberwiseClone() {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public object Clone() {
            return MakeClone();
        }
        /// <summary>
        /// Nothing wraps the returned handle, so no finalizer releases it; DestroySharedPtr is the
        /// static way to free it.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr() {
            return DxfImportSetting_makeEmptySharedPtrImportTranslationFileLayersList();
        }
        /// <summary>
        /// After creating the native list, reflection searches the runtime type for a public
        /// DefaultImportTranslationFileLayersList method, so a subclass declaring one can fill in
        /// defaults; if absent, nothing further happens.
        /// </summary>
        public ImportTranslationFileLayersList() {
            _sharedPtr = DxfImportSetting_makeImportTranslationFileLayersList();
            System.Reflection.MethodInfo defaultMethod = GetType().GetMethod("DefaultImportTranslationFileLayersList");
            if (defaultMethod != null)
                defaultMethod.Invoke(this, null);
        }
        /// <summary>
        /// Stores psharedptr as given, so the handle's lifetime now ends with this object's
        /// finalizer.
        /// </summary>
        public ImportTranslationFileLayersList(IntPtr psharedptr) {
            _sharedPtr = psharedptr;
        }
        /// <summary>
        /// Gives the caller an additional handle from the copy export, or IntPtr.Zero if this
        /// object has none; _sharedPtr is not changed.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr() {
            if (_sharedPtr != IntPtr.Zero)
                return DxfImportSetting_makeCopyImportTranslationFileLayersList(_sharedPtr);
            return IntPtr.Zero;
        }
        /// <summary>
        /// A zero handle counts as empty without a native call, so the export only sees nonzero
        /// values.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr) {
            return psharedptr == IntPtr.Zero || DxfImportSetting_isEmptySharedPtrImportTranslationFileLayersList(psharedptr);
        }
        public static void DestroySharedPtr(IntPtr psharedptr) {
            if (psharedptr != IntPtr.Zero)
                DxfImportSetting_destroyImportTranslationFileLayersList(psharedptr);
        }
        /// <summary>
        /// Locking and zeroing _sharedPtr after the destroy call ensure the handle is released no
        /// more than once for this instance.
        /// </summary>
        ~ImportTranslationFileLayersList() {
            lock (this) {
                if (_sharedPtr != IntPtr.Zero) {
                    DxfImportSetting_destroyImportTranslationFileLayersList(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }
        public IntPtr SharedPtr {
            get { return _sharedPtr; }
        }
        public ListWrapper<ImportTranslationFileLayer> Data {
            get {
                // Empty container that the get export fills with element handles.
                ArrayFromC array = new ArrayFromC(0);
                DxfImportSetting_getDataImportTranslationFileLayersList(ref array, _sharedPtr);
                // Every element handle is wrapped as an ImportTranslationFileLayer. The
                // ListWrapper also gets its own handle from CreateNonOwnedSharedPtr together with
                // the destroy and editing exports, so edits through it go to the library by that
                // handle rather than by _sharedPtr.
                return ArrayFromCSpecialization.DataAsListStructPtr<ImportTranslationFileLayer>(array,
                    intptr => new ImportTranslationFileLayer(intptr),
                    CreateNonOwnedSharedPtr(),
                    DxfImportSetting_destroyImportTranslationFileLayersList,
                    DxfImportSetting_addDataImportTranslationFileLayersList,
                    DxfImportSetting_clearDataImportTranslationFileLayersList,
                    DxfImportSetting_insertDataImportTranslationFileLayersList,
                    DxfImportSetting_removeDataImportTranslationFileLayersList,
                    DxfImportSetting_removeAtDataImportTranslationFileLayersList);
            }
            set {
                ArrayFromC array = new ArrayFromC(0);
                // Gathers the SharedPtr of each entry into the array; the library is given
                // handles, not field values.
                ArrayFromCSpecialization.ReadFromListStructPtr<ImportTranslationFileLayer>(ref array, value, structPtr => structPtr.SharedPtr);
                DxfImportSetting_setDataImportTranslationFileLayersList(_sharedPtr, array);
                // Disposal waits until the set export has returned, as the library reads the array
                // during that call.
                array.Dispose();
            }
        }
        /// <summary>
        /// The requested size is passed on unchanged, without any range check here.
        /// </summary>
        public void ResizeData(int newSize) {
            DxfImportSetting_resizeDataImportTranslationFileLayersList(_sharedPtr, newSize);
        }
    }
}
