/*
 * Wraps the Strakon_ calls for layer sets, layer groups, element assignments, print layer lists,
 * admin entries, part types and several dialogs behind the virtual methods of IStrakon. Each
 * method copies managed strings and int arrays into ArrayFromC buffers with
 * ArrayFromCSpecialization.ReadFrom and makes one Strakon_ call. It then disposes the input-only
 * buffers and turns output buffers back into strings or arrays with the DataAs helpers. Objects
 * passed by ref share one shared-pointer pattern: a caller's object lends its SharedPtr, while a
 * null reference gets a temporary empty pointer that becomes a new wrapper only if the call fills
 * it. This part of the class keeps no state between calls.
 */
using System;

namespace Fensarex.StrakonInterfaces.Implementation
{
    public partial class Strakon : IStrakon
    {
        /// <summary>
        /// Returns the Strakon_setLayerListForSet result unchanged. The ref parameter lets the call
        /// produce a list when the caller has none. With a null layerList, a temporary empty shared
        /// pointer is passed, and afterwards it is either wrapped into a new LayerList assigned
        /// back to the caller or destroyed. With a non-null layerList, the caller's own SharedPtr
        /// is passed and the reference is left as it was.
        /// </summary>
        public virtual int SetLayerListForSet(string layerSetName, ref Fensarex.StrakonInterfaces.DrawingData.LayerList layerList)
        {
            // The set name is copied into a fresh buffer; it is input only, so it is disposed
            // straight after the call.
            var layerSetName_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref layerSetName_, layerSetName);
            // IntPtr.Zero here marks that no temporary pointer was made, and the cleanup below
            // relies on that to leave the caller's own pointer alone.
            IntPtr layerList_ = layerList == null ? DrawingData.LayerList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
            var returnValue_ = Strakon_setLayerListForSet(ref layerSetName_, layerList == null ? layerList_ : layerList.SharedPtr);
            layerSetName_.Dispose();
            // Trace: the caller passes null and the call leaves the temporary empty, so this test
            // fails and the else branch destroys it, leaving layerList null. If the call filled
            // it, it is wrapped below and nothing is destroyed.
            if (layerList == null && !DrawingData.LayerList.IsEmptySharedPtr(layerList_))
            {
                // The filled pointer is wrapped rather than destroyed, so from here on the new
                // LayerList is what refers to it.
                layerList = new DrawingData.LayerList(layerList_);
                return returnValue_;
            }
            else
            {
                // Only a temporary made above can be non-zero here, so a caller-supplied list
                // never reaches DestroySharedPtr.
                if(layerList_ != IntPtr.Zero)
                    DrawingData.LayerList.DestroySharedPtr(layerList_);
                return returnValue_;
            }
        }

        /// <summary>
        /// The count comes back through actual, separately from the names array, and each is
        /// returned as the call leaves it with no check between them.
        /// </summary>
        public virtual string[] GetLayerGroupsForSet(string layerSetName, out int actual)
        {
            // names_ starts empty and is only filled by the call; layerSetName_ is the sole input.
            var names_ = new Core.ArrayFromC(0);
            var layerSetName_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref layerSetName_, layerSetName);
            var actual_ = 0;
            Strakon_getLayerGroupsForSet(ref names_, ref layerSetName_, ref actual_);
            layerSetName_.Dispose();
            actual = actual_;
            // Unlike the input buffer, names_ is not disposed here; it is handed to
            // DataAsArrayString with true, as every output buffer in this part of the class is.
            return ArrayFromCSpecialization.DataAsArrayString(names_, true);
        }

        /// <summary>
        /// Same null handling as SetLayerListForSet, with a layer group name added and no result
        /// value. The caller learns of a produced list only through the ref parameter becoming
        /// non-null.
        /// </summary>
        public virtual void SetLayerGroupForSet(string layerSetName, string layerGroupName, ref Fensarex.StrakonInterfaces.DrawingData.LayerList layerList)
        {
            var layerSetName_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref layerSetName_, layerSetName);
            var layerGroupName_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref layerGroupName_, layerGroupName);
            IntPtr layerList_ = layerList == null ? DrawingData.LayerList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
            Strakon_setLayerGroupForSet(ref layerSetName_, ref layerGroupName_, layerList == null ? layerList_ : layerList.SharedPtr);
            layerSetName_.Dispose();
            layerGroupName_.Dispose();
            if (layerList == null && !DrawingData.LayerList.IsEmptySharedPtr(layerList_))
            {
                layerList = new DrawingData.LayerList(layerList_);
            }
            else
            {
                if(layerList_ != IntPtr.Zero)
                    DrawingData.LayerList.DestroySharedPtr(layerList_);
            }
        }

        /// <summary>
        /// Input-only wrapper: both names are copied, passed, then disposed, and nothing comes
        /// back.
        /// </summary>
        public virtual void RemoveLayerGroupForSet(string layerSetName, string layerGroupName)
        {
            var layerSetName_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref layerSetName_, layerSetName);
            var layerGroupName_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref layerGroupName_, layerGroupName);
            Strakon_removeLayerGroupForSet(ref layerSetName_, ref layerGroupName_);
            layerSetName_.Dispose();
            layerGroupName_.Dispose();
        }

        /// <summary>
        /// Same shape as SetLayerGroupForSet, differing only in the Strakon_ call it makes.
        /// </summary>
        public virtual void ChangeLayerGroupForSet(string layerSetName, string layerGroupName, ref Fensarex.StrakonInterfaces.DrawingData.LayerList layerList)
        {
            var layerSetName_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref layerSetName_, layerSetName);
            var layerGroupName_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref layerGroupName_, layerGroupName);
            IntPtr layerList_ = layerList == null ? DrawingData.LayerList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
            Strakon_changeLayerGroupForSet(ref layerSetName_, ref layerGroupName_, layerList == null ? layerList_ : layerList.SharedPtr);
            layerSetName_.Dispose();
            layerGroupName_.Dispose();
            if (layerList == null && !DrawingData.LayerList.IsEmptySharedPtr(layerList_))
            {
                layerList = new DrawingData.LayerList(layerList_);
            }
            else
            {
                if(layerList_ != IntPtr.Zero)
                    DrawingData.LayerList.DestroySharedPtr(layerList_);
            }
        }

        /// <summary>
        /// type and defaulLayer are forwarded unchanged. The returned pointer is wrapped in a new
        /// SpecificAssignmentItemList on every call, so two calls give two separate wrapper
        /// objects.
        /// </summary>
        public virtual global::Fensarex.StrakonInterfaces.DialogConfiguration.SpecificAssignmentItemList GetElementSpecificAssignmentsForSet(string layerSetName, int type, int defaulLayer)
        {
            var layerSetName_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref layerSetName_, layerSetName);
            var returnValue_ = Strakon_getElementSpecificAssignmentsForSet(ref layerSetName_, type, defaulLayer);
            layerSetName_.Dispose();
            return new DialogConfiguration.SpecificAssignmentItemList(returnValue_);
        }

        /// <summary>
        /// Follows the SetLayerListForSet null handling with SpecificAssignmentItemList in place of
        /// LayerList; a null items may come back as a new list made by the call.
        /// </summary>
        public virtual void SetElementSpecificAssignmentsForSet(string layerSetName, int type, ref Fensarex.StrakonInterfaces.DialogConfiguration.SpecificAssignmentItemList items)
        {
            var layerSetName_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref layerSetName_, layerSetName);
            IntPtr items_ = items == null ? DialogConfiguration.SpecificAssignmentItemList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
            Strakon_setElementSpecificAssignmentsForSet(ref layerSetName_, type, items == null ? items_ : items.SharedPtr);
            layerSetName_.Dispose();
            if (items == null && !DialogConfiguration.SpecificAssignmentItemList.IsEmptySharedPtr(items_))
            {
                items = new DialogConfiguration.SpecificAssignmentItemList(items_);
            }
            else
            {
                if(items_ != IntPtr.Zero)
                    DialogConfiguration.SpecificAssignmentItemList.DestroySharedPtr(items_);
            }
        }

        /// <summary>
        /// Returns two arrays read from separate buffers. Their lengths are whatever the call
        /// writes, and nothing here checks that they pair up.
        /// </summary>
        public virtual void GetElementAssignmentForSet(string layerSetName, out int[] layerNumbers, out int[] specifics)
        {
            var layerSetName_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref layerSetName_, layerSetName);
            var layerNumbers_ = new Core.ArrayFromC(0);
            var specifics_ = new Core.ArrayFromC(0);
            Strakon_getElementAssignmentForSet(ref layerSetName_, ref layerNumbers_, ref specifics_);
            layerSetName_.Dispose();
            layerNumbers = ArrayFromCSpecialization.DataAsArrayInt(layerNumbers_, true);
            specifics = ArrayFromCSpecialization.DataAsArrayInt(specifics_, true);
        }

        /// <summary>
        /// The two arrays are copied into separate buffers and passed as given, so any pairing
        /// between layerNumbers and specifics is left to the call. All three buffers are input only
        /// and are disposed afterwards.
        /// </summary>
        public virtual void SetElementAssignmentForSet(string layerSetName, int[] layerNumbers, int[] specifics)
        {
            var layerSetName_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref layerSetName_, layerSetName);
            var layerNumbers_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref layerNumbers_, layerNumbers);
            var specifics_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref specifics_, specifics);
            Strakon_setElementAssignmentForSet(ref layerSetName_, ref layerNumbers_, ref specifics_);
            layerSetName_.Dispose();
            layerNumbers_.Dispose();
            specifics_.Dispose();
        }

        /// <summary>
        /// index goes through unchecked, and the returned pointer is wrapped in a new LayerList on
        /// each call.
        /// </summary>
        public virtual Fensarex.StrakonInterfaces.DrawingData.LayerList GetLayerListForPrint(int index)
        {
            var returnValue_ = Strakon_getLayerListForPrint(index);
            return new DrawingData.LayerList(returnValue_);
        }

        /// <summary>
        /// Print counterpart of SetLayerListForSet, with the same null handling, keyed by index
        /// rather than a set name, and with no result value.
        /// </summary>
        public virtual void SetLayerListForPrint(int index, ref Fensarex.StrakonInterfaces.DrawingData.LayerList layerList)
        {
            IntPtr layerList_ = layerList == null ? DrawingData.LayerList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
            Strakon_setLayerListForPrint(index, layerList == null ? layerList_ : layerList.SharedPtr);
            if (layerList == null && !DrawingData.LayerList.IsEmptySharedPtr(layerList_))
            {
                layerList = new DrawingData.LayerList(layerList_);
            }
            else
            {
                if(layerList_ != IntPtr.Zero)
                    DrawingData.LayerList.DestroySharedPtr(layerList_);
            }
        }

        /// <summary>
        /// All four strings are converted whatever the bool says, so they are set even when the
        /// call returns false.
        /// </summary>
        public virtual bool GetStrakonVersion(out string version, out string copyright, out string module, out string revision)
        {
            var version_ = new Core.ArrayFromC(0);
            var copyright_ = new Core.ArrayFromC(0);
            var module_ = new Core.ArrayFromC(0);
            var revision_ = new Core.ArrayFromC(0);
            var returnValue_ = Strakon_getStrakonVersion(ref version_, ref copyright_, ref module_, ref revision_);
            version = ArrayFromCSpecialization.DataAsString(version_, true);
            copyright = ArrayFromCSpecialization.DataAsString(copyright_, true);
            module = ArrayFromCSpecialization.DataAsString(module_, true);
            revision = ArrayFromCSpecialization.DataAsString(revision_, true);
            return returnValue_;
        }

        /// <summary>
        /// The input name buffer is disposed before the path buffer is read. pathToMetafile is
        /// converted from the output buffer regardless of the returned bool.
        /// </summary>
        public virtual bool FastplotToWmf(string name, out string pathToMetafile)
        {
            var name_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref name_, name);
            var pathToMetafile_ = new Core.ArrayFromC(0);
            var returnValue_ = Strakon_fastplotToWmf(ref name_, ref pathToMetafile_);
            name_.Dispose();
            pathToMetafile = ArrayFromCSpecialization.DataAsString(pathToMetafile_, true);
            return returnValue_;
        }

        /// <summary>
        /// Same flow as FastplotToWmf for PNG output; xSize and ySize are forwarded unchanged, with
        /// no range check here.
        /// </summary>
        public virtual bool FastplotToPng(string name, out string pathToPng, int xSize, int ySize)
        {
            var name_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref name_, name);
            var pathToPng_ = new Core.ArrayFromC(0);
            var returnValue_ = Strakon_fastplotToPng(ref name_, ref pathToPng_, xSize, ySize);
            name_.Dispose();
            pathToPng = ArrayFromCSpecialization.DataAsString(pathToPng_, true);
            return returnValue_;
        }

        /// <summary>
        /// Adds customName as a second input buffer ahead of name; both are disposed before
        /// pathToPng is converted.
        /// </summary>
        public virtual bool FastplotToPngCustomName(string customName, string name, out string pathToPng, int xSize, int ySize)
        {
            var customName_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref customName_, customName);
            var name_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref name_, name);
            var pathToPng_ = new Core.ArrayFromC(0);
            var returnValue_ = Strakon_fastplotToPngCustomName(ref customName_, ref name_, ref pathToPng_, xSize, ySize);
            customName_.Dispose();
            name_.Dispose();
            pathToPng = ArrayFromCSpecialization.DataAsString(pathToPng_, true);
            return returnValue_;
        }

        /// <summary>
        /// length and angle come back through locals that start at 0.0. The out parameters take
        /// whatever values the call leaves, independent of the returned bool.
        /// </summary>
        public virtual bool GetElementLength(int mode, out double length, out double angle)
        {
            var length_ = 0.0;
            var angle_ = 0.0;
            var returnValue_ = Strakon_getElementLength(mode, ref length_, ref angle_);
            length = length_;
            angle = angle_;
            return returnValue_;
        }

        /// <summary>
        /// Passes the call's int straight through.
        /// </summary>
        public virtual int GetDrawingBackground()
        {
            return Strakon_getDrawingBackground();
        }

        /// <summary>
        /// The output buffer is the first argument and the input the second. Only the input is
        /// disposed; the expanded text is read from the output buffer.
        /// </summary>
        public virtual string ExpandPlaceholderString(string str)
        {
            var expanded_ = new Core.ArrayFromC(0);
            var str_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref str_, str);
            Strakon_expandPlaceholderString(ref expanded_, ref str_);
            str_.Dispose();
            return ArrayFromCSpecialization.DataAsString(expanded_, true);
        }

        /// <summary>
        /// path is both sent and received: one buffer is filled from the caller's string, passed by
        /// ref, then converted back into path, so the caller's string may be replaced. type and
        /// useCache are forwarded unchanged, and the returned pointer becomes a new AdminEntryList.
        /// </summary>
        public virtual Fensarex.StrakonInterfaces.DialogConfiguration.AdminEntryList GetAdminEntryList(int type, ref string path, bool useCache)
        {
            var path_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref path_, path);
            var returnValue_ = Strakon_getAdminEntryList(type, ref path_, useCache);
            // path_ is not disposed here; it is read back with DataAsString and true instead.
            path = ArrayFromCSpecialization.DataAsString(path_, true);
            return new DialogConfiguration.AdminEntryList(returnValue_);
        }

        /// <summary>
        /// Uses the SetLayerListForSet null handling with AdminEntry. The bool result is captured
        /// before cleanup and returned from both branches, so the disposal never changes it.
        /// </summary>
        public virtual bool DelAdminEntry(int type, string path, ref Fensarex.StrakonInterfaces.DialogConfiguration.AdminEntry item)
        {
            var path_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref path_, path);
            IntPtr item_ = item == null ? DialogConfiguration.AdminEntry.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
            var returnValue_ = Strakon_delAdminEntry(type, ref path_, item == null ? item_ : item.SharedPtr);
            path_.Dispose();
            if (item == null && !DialogConfiguration.AdminEntry.IsEmptySharedPtr(item_))
            {
                item = new DialogConfiguration.AdminEntry(item_);
                return returnValue_;
            }
            else
            {
                if(item_ != IntPtr.Zero)
                    DialogConfiguration.AdminEntry.DestroySharedPtr(item_);
                return returnValue_;
            }
        }

        /// <summary>
        /// Identical flow to DelAdminEntry, calling Strakon_changeAdminEntry instead.
        /// </summary>
        public virtual bool ChangeAdminEntry(int type, string path, ref Fensarex.StrakonInterfaces.DialogConfiguration.AdminEntry item)
        {
            var path_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref path_, path);
            IntPtr item_ = item == null ? DialogConfiguration.AdminEntry.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
            var returnValue_ = Strakon_changeAdminEntry(type, ref path_, item == null ? item_ : item.SharedPtr);
            path_.Dispose();
            if (item == null && !DialogConfiguration.AdminEntry.IsEmptySharedPtr(item_))
            {
                item = new DialogConfiguration.AdminEntry(item_);
                return returnValue_;
            }
            else
            {
                if(item_ != IntPtr.Zero)
                    DialogConfiguration.AdminEntry.DestroySharedPtr(item_);
                return returnValue_;
            }
        }

        /// <summary>
        /// Two path buffers, source then target, go in and are disposed after the call. items
        /// follows the null-handling pattern with AdminEntryList, so a null items may return
        /// holding the list the call produced.
        /// </summary>
        public virtual bool CopyAdminEntries(int type, string pathSource, string pathTarget, ref Fensarex.StrakonInterfaces.DialogConfiguration.AdminEntryList items)
        {
            var pathSource_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref pathSource_, pathSource);
            var pathTarget_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref pathTarget_, pathTarget);
            IntPtr items_ = items == null ? DialogConfiguration.AdminEntryList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
            var returnValue_ = Strakon_copyAdminEntries(type, ref pathSource_, ref pathTarget_, items == null ? items_ : items.SharedPtr);
            pathSource_.Dispose();
            pathTarget_.Dispose();
            if (items == null && !DialogConfiguration.AdminEntryList.IsEmptySharedPtr(items_))
            {
                items = new DialogConfiguration.AdminEntryList(items_);
                return returnValue_;
            }
            else
            {
                if(items_ != IntPtr.Zero)
                    DialogConfiguration.AdminEntryList.DestroySharedPtr(items_);
                return returnValue_;
            }
        }

        /// <summary>
        /// Like DelAdminEntry, with newName as an extra input buffer; both string buffers are
        /// disposed before item is inspected.
        /// </summary>
        public virtual bool RenameAdminEntry(int type, string path, string newName, ref Fensarex.StrakonInterfaces.DialogConfiguration.AdminEntry item)
        {
            var path_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref path_, path);
            var newName_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref newName_, newName);
            IntPtr item_ = item == null ? DialogConfiguration.AdminEntry.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
            var returnValue_ = Strakon_renameAdminEntry(type, ref path_, ref newName_, item == null ? item_ : item.SharedPtr);
            path_.Dispose();
            newName_.Dispose();
            if (item == null && !DialogConfiguration.AdminEntry.IsEmptySharedPtr(item_))
            {
                item = new DialogConfiguration.AdminEntry(item_);
                return returnValue_;
            }
            else
            {
                if(item_ != IntPtr.Zero)
                    DialogConfiguration.AdminEntry.DestroySharedPtr(item_);
                return returnValue_;
            }
        }

        /// <summary>
        /// Takes no type, unlike DelAdminEntry; otherwise it uses the same path buffer and
        /// AdminEntry null handling.
        /// </summary>
        public virtual bool ReadAdminEntry(string path, ref Fensarex.StrakonInterfaces.DialogConfiguration.AdminEntry item)
        {
            var path_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref path_, path);
            IntPtr item_ = item == null ? DialogConfiguration.AdminEntry.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
            var returnValue_ = Strakon_readAdminEntry(ref path_, item == null ? item_ : item.SharedPtr);
            path_.Dispose();
            if (item == null && !DialogConfiguration.AdminEntry.IsEmptySharedPtr(item_))
            {
                item = new DialogConfiguration.AdminEntry(item_);
                return returnValue_;
            }
            else
            {
                if(item_ != IntPtr.Zero)
                    DialogConfiguration.AdminEntry.DestroySharedPtr(item_);
                return returnValue_;
            }
        }

        /// <summary>
        /// Input only: path is copied, passed with type, and disposed.
        /// </summary>
        public virtual void UpdateAdminEntryFileDate(int type, string path)
        {
            var path_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref path_, path);
            Strakon_updateAdminEntryFileDate(type, ref path_);
            path_.Dispose();
        }

        /// <summary>
        /// Same as UpdateAdminEntryFileDate, with description as a second input buffer.
        /// </summary>
        public virtual void UpdateAdminEntryFileDateAndDescription(int type, string path, string description)
        {
            var path_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref path_, path);
            var description_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref description_, description);
            Strakon_updateAdminEntryFileDateAndDescription(type, ref path_, ref description_);
            path_.Dispose();
            description_.Dispose();
        }

        /// <summary>
        /// Both file names are input only and are disposed after the call; nothing is returned.
        /// </summary>
        public virtual void SaveAsAdminEntry(string fileSource, string fileTarget)
        {
            var fileSource_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref fileSource_, fileSource);
            var fileTarget_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref fileTarget_, fileTarget);
            Strakon_saveAsAdminEntry(ref fileSource_, ref fileTarget_);
            fileSource_.Dispose();
            fileTarget_.Dispose();
        }

        /// <summary>
        /// Returns a new AdminEntry wrapping whatever pointer the call returns; the path buffer is
        /// disposed first.
        /// </summary>
        public virtual global::Fensarex.StrakonInterfaces.DialogConfiguration.AdminEntry GetAdminUserCatalog(string path)
        {
            var path_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref path_, path);
            var returnValue_ = Strakon_getAdminUserCatalog(ref path_);
            path_.Dispose();
            return new DialogConfiguration.AdminEntry(returnValue_);
        }

        /// <summary>
        /// AdminEntry null handling as in DelAdminEntry, but with no result, so a null item can
        /// tell the caller something only by becoming non-null.
        /// </summary>
        public virtual void SetAdminUserCatalog(string path, ref Fensarex.StrakonInterfaces.DialogConfiguration.AdminEntry item)
        {
            var path_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref path_, path);
            IntPtr item_ = item == null ? DialogConfiguration.AdminEntry.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
            Strakon_setAdminUserCatalog(ref path_, item == null ? item_ : item.SharedPtr);
            path_.Dispose();
            if (item == null && !DialogConfiguration.AdminEntry.IsEmptySharedPtr(item_))
            {
                item = new DialogConfiguration.AdminEntry(item_);
            }
            else
            {
                if(item_ != IntPtr.Zero)
                    DialogConfiguration.AdminEntry.DestroySharedPtr(item_);
            }
        }

        /// <summary>
        /// Both strings are inputs, and only the bool from the call comes back.
        /// </summary>
        public virtual bool GetAdminEntryPicture(string path, string name)
        {
            var path_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref path_, path);
            var name_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref name_, name);
            var returnValue_ = Strakon_getAdminEntryPicture(ref path_, ref name_);
            path_.Dispose();
            name_.Dispose();
            return returnValue_;
        }

        /// <summary>
        /// editorPointer is forwarded as given and is neither created nor released here. path and
        /// item are handled as in DelAdminEntry.
        /// </summary>
        public virtual bool FillAdminEntry3dView(IntPtr editorPointer, int type, string path, ref Fensarex.StrakonInterfaces.DialogConfiguration.AdminEntry item)
        {
            var path_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref path_, path);
            IntPtr item_ = item == null ? DialogConfiguration.AdminEntry.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
            var returnValue_ = Strakon_fillAdminEntry3dView(editorPointer, type, ref path_, item == null ? item_ : item.SharedPtr);
            path_.Dispose();
            if (item == null && !DialogConfiguration.AdminEntry.IsEmptySharedPtr(item_))
            {
                item = new DialogConfiguration.AdminEntry(item_);
                return returnValue_;
            }
            else
            {
                if(item_ != IntPtr.Zero)
                    DialogConfiguration.AdminEntry.DestroySharedPtr(item_);
                return returnValue_;
            }
        }

        /// <summary>
        /// Same flow as DelAdminEntry, calling Strakon_editAdminEntry.
        /// </summary>
        public virtual bool EditAdminEntry(int type, string path, ref Fensarex.StrakonInterfaces.DialogConfiguration.AdminEntry item)
        {
            var path_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref path_, path);
            IntPtr item_ = item == null ? DialogConfiguration.AdminEntry.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
            var returnValue_ = Strakon_editAdminEntry(type, ref path_, item == null ? item_ : item.SharedPtr);
            path_.Dispose();
            if (item == null && !DialogConfiguration.AdminEntry.IsEmptySharedPtr(item_))
            {
                item = new DialogConfiguration.AdminEntry(item_);
                return returnValue_;
            }
            else
            {
                if(item_ != IntPtr.Zero)
                    DialogConfiguration.AdminEntry.DestroySharedPtr(item_);
                return returnValue_;
            }
        }

        /// <summary>
        /// Forwards type only; there is no result.
        /// </summary>
        public virtual void InvalidateAdminEntryCache(int type)
        {
            Strakon_invalidateAdminEntryCache(type);
        }

        public virtual void ShowReportAreaSettingsDialog()
        {
            Strakon_showReportAreaSettingsDialog();
        }

        /// <summary>
        /// selected is passed by ref straight through with no buffer, so the call can change the
        /// caller's int directly; name is output only.
        /// </summary>
        public virtual void ShowPartTypeAdministrationDialog(ref int selected, out string name)
        {
            var name_ = new Core.ArrayFromC(0);
            Strakon_showPartTypeAdministrationDialog(ref selected, ref name_);
            name = ArrayFromCSpecialization.DataAsString(name_, true);
        }

        /// <summary>
        /// selected travels both ways: its values are copied into a buffer, and the caller's array
        /// is then replaced by a new array read back from that buffer. Both arrays are converted
        /// after the call whatever the returned bool.
        /// </summary>
        public virtual bool ShowPartTypeAdministrationMultiDialog(ref int[] selected, out string[] names)
        {
            var selected_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref selected_, selected);
            var names_ = new Core.ArrayFromC(0);
            var returnValue_ = Strakon_showPartTypeAdministrationMultiDialog(ref selected_, ref names_);
            selected = ArrayFromCSpecialization.DataAsArrayInt(selected_, true);
            names = ArrayFromCSpecialization.DataAsArrayString(names_, true);
            return returnValue_;
        }

        /// <summary>
        /// selected is sent by value, and the two strings come back through separate output
        /// buffers.
        /// </summary>
        public virtual void GetPartType(int selected, out string partType, out string partTypeDescription)
        {
            var partType_ = new Core.ArrayFromC(0);
            var partTypeDescription_ = new Core.ArrayFromC(0);
            Strakon_getPartType(selected, ref partType_, ref partTypeDescription_);
            partType = ArrayFromCSpecialization.DataAsString(partType_, true);
            partTypeDescription = ArrayFromCSpecialization.DataAsString(partTypeDescription_, true);
        }

        /// <summary>
        /// Unlike the ref methods, a new PartTypeList is created here first and its SharedPtr
        /// passed in. partTypeList is therefore always a fresh object, even when the call returns
        /// false.
        /// </summary>
        public virtual bool GetPartTypeList(out Fensarex.StrakonInterfaces.DrawingData.PartTypeList partTypeList)
        {
            var partTypeList_ = new DrawingData.PartTypeList();
            var returnValue_ = Strakon_getPartTypeList(partTypeList_.SharedPtr);
            partTypeList = partTypeList_;
            return returnValue_;
        }

        /// <summary>
        /// Same null handling as SetLayerListForSet, with PartTypeList and no result value.
        /// </summary>
        public virtual void SetPartTypeIfcImportClasses(ref Fensarex.StrakonInterfaces.DrawingData.PartTypeList partTypeList)
        {
            IntPtr partTypeList_ = partTypeList == null ? DrawingData.PartTypeList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
            Strakon_setPartTypeIfcImportClasses(partTypeList == null ? partTypeList_ : partTypeList.SharedPtr);
            if (partTypeList == null && !DrawingData.PartTypeList.IsEmptySharedPtr(partTypeList_))
            {
                partTypeList = new DrawingData.PartTypeList(partTypeList_);
            }
            else
            {
                if(partTypeList_ != IntPtr.Zero)
                    DrawingData.PartTypeList.DestroySharedPtr(partTypeList_);
            }
        }

        /// <summary>
        /// text is in and out: it is copied into a buffer and passed by ref, and the caller's
        /// string is then replaced by what the buffer holds afterwards.
        /// </summary>
        public virtual void ShowAdditionalElementText(int type, ref string text)
        {
            var text_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref text_, text);
            Strakon_showAdditionalElementText(type, ref text_);
            text = ArrayFromCSpecialization.DataAsString(text_, true);
        }

        /// <summary>
        /// name is in and out, like text in ShowAdditionalElementText; selection is forwarded
        /// unchanged.
        /// </summary>
        public virtual void ShowSymbolAdministrationDialog(bool selection, ref string name)
        {
            var name_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref name_, name);
            Strakon_showSymbolAdministrationDialog(selection, ref name_);
            name = ArrayFromCSpecialization.DataAsString(name_, true);
        }

        /// <summary>
        /// elementType is forwarded unchanged and nothing comes back;
        /// ShowReinforcementDegreeAdministrationDialog and ShowPrefabElementOutputDeviceDialog have
        /// the same shape.
        /// </summary>
        public virtual void ShowLatticeGirderAdministrationDialog(int elementType)
        {
            Strakon_showLatticeGirderAdministrationDialog(elementType);
        }

        public virtual void ShowReinforcementDegreeAdministrationDialog(int elementType)
        {
            Strakon_showReinforcementDegreeAdministrationDialog(elementType);
        }

        /// <summary>
        /// Two output arrays, names and index, are filled from separate buffers, and nothing here
        /// checks that their lengths agree.
        /// </summary>
        public virtual void GetSlabDescriptions(out string[] names, out int[] index)
        {
            var names_ = new Core.ArrayFromC(0);
            var index_ = new Core.ArrayFromC(0);
            Strakon_getSlabDescriptions(ref names_, ref index_);
            names = ArrayFromCSpecialization.DataAsArrayString(names_, true);
            index = ArrayFromCSpecialization.DataAsArrayInt(index_, true);
        }

        public virtual void ShowPrefabElementOutputDeviceDialog(int elementType)
        {
            Strakon_showPrefabElementOutputDeviceDialog(elementType);
        }

        /// <summary>
        /// Input only: name is copied, passed and disposed.
        /// </summary>
        public virtual void SetPublishPdfAndDxfSettings(string name)
        {
            var name_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref name_, name);
            Strakon_setPublishPdfAndDxfSettings(ref name_);
            name_.Dispose();
        }

        /// <summary>
        /// Same shape as SetPublishPdfAndDxfSettings: name is only sent, and no value reaches the
        /// caller through this method.
        /// </summary>
        public virtual void GetPublishPdfAndDxfSettings(string name)
        {
            var name_ = new Core.ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref name_, name);
            Strakon_getPublishPdfAndDxfSettings(ref name_);
            name_.Dispose();
        }
    }
}
