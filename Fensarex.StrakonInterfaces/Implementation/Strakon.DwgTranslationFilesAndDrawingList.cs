/*
 * Forwards drawing, DWG translation-file and laying-area-correction operations to
 * Strakon_-prefixed counterparts, converting arguments on the way. Strings and double arrays are
 * copied into ArrayFromC buffers with ArrayFromCSpecialization.ReadFrom, and only the buffers are
 * handed to the call. Object arguments go through a shared-pointer handshake: a caller's existing
 * object lends its SharedPtr, while a null reference gets a temporary empty pointer that is either
 * wrapped in a new object or destroyed afterwards. Where a parameter is ref or out, results are
 * read back from the buffers or pointers only after the forwarded call returns.
 */
using System;
using Fensarex.StrakonInterfaces.Core;


namespace Fensarex.StrakonInterfaces.Implementation
{
    public partial class Strakon : IStrakon
    {
        /// <summary>
        /// Copies each of the three arrays into its own buffer and passes all three by ref,
        /// together with row and column by value. Nothing is read back from the buffers afterwards,
        /// so the caller's arrays are not reassigned by this wrapper.
        /// </summary>
        public virtual void LayingAreaCorrectionSelectionChanged(double[] lengths, double[] ironDistances, double[] areaDistances, int row, int column)
        {
            // Each buffer is built with 0 and then filled by ReadFrom. The buffers are filled in
            // the same order as the call's parameters: lengths, then ironDistances, then
            // areaDistances.
            var _1inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _1inlined, lengths);
            var _2inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _2inlined, ironDistances);
            var _3inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _3inlined, areaDistances);
            Strakon_layingAreaCorrectionSelectionChanged(ref _1inlined, ref _2inlined, ref _3inlined, row, column);
            // The buffers are disposed only after the call returns, because the call still reads
            // them while it runs.
            _1inlined.Dispose();
            _2inlined.Dispose();
            _3inlined.Dispose();
        }

        /// <summary>
        /// A round trip: the three arrays go in as buffers, the call works on the buffers, and each
        /// ref parameter is then reassigned from its buffer. After the call, callers should read
        /// results through their own variables, not through another reference to the array they
        /// passed in.
        /// </summary>
        public virtual void LayingAreaCorrectionEqualizeLengths( ref double[] lengths,  ref double[] ironDistances,  ref double[] areaDistances)
        {
            var _1inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _1inlined, lengths);
            var _2inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _2inlined, ironDistances);
            var _3inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _3inlined, areaDistances);
            // Unlike the selection-changed call, this one takes no row or column, so it acts on
            // all three buffers as a whole.
            Strakon_layingAreaCorrectionEqualizeLengths(ref _1inlined, ref _2inlined, ref _3inlined);
            // The read-back must come after the call. Each array is rebuilt from its own buffer,
            // so the three results stay paired with the parameters they came from.
            lengths = ArrayFromCSpecialization.DataAsArrayFloat(_1inlined, true);
            ironDistances = ArrayFromCSpecialization.DataAsArrayFloat(_2inlined, true);
            areaDistances = ArrayFromCSpecialization.DataAsArrayFloat(_3inlined, true);
        }

        /// <summary>
        /// No buffers or pointers are involved; the call is forwarded exactly as it is.
        /// </summary>
        public virtual void LayingAreaCorrectionChangeDirection()
        {
            Strakon_layingAreaCorrectionChangeDirection();
        }

        /// <summary>
        /// Copies fontName into a buffer, passes it by ref and returns the double that the call
        /// produces.
        /// </summary>
        public virtual double GetTtfFactor( string fontName)
        {
            double Strakon_getTtfFactor_result;
            var _1inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _1inlined, fontName);
            // The result goes into a local first so that the buffer can be disposed before the
            // method returns.
            Strakon_getTtfFactor_result = Strakon_getTtfFactor(ref _1inlined);
            _1inlined.Dispose();
            return Strakon_getTtfFactor_result ; 
        }

        /// <summary>
        /// ironCount is ref rather than out, so the caller's current value goes into the call and
        /// whatever the call leaves there is what the caller sees. It must therefore be initialised
        /// before the call. row and ironDistance go in by value.
        /// </summary>
        public virtual void CalculateIronCount(int row, double ironDistance,  ref int ironCount)
        {
            Strakon_calculateIronCount( row,  ironDistance,  ref ironCount);
        }

        /// <summary>
        /// The counterpart of CalculateIronCount: ironCount is the input here and ironDistance is
        /// the ref value that may be changed, again starting from the caller's initialised value.
        /// </summary>
        public virtual void CalculateIronDistance(int row, int ironCount,  ref double ironDistance)
        {
            Strakon_calculateIronDistance( row,  ironCount,  ref ironDistance);
        }

        /// <summary>
        /// Only length is exchanged. The caller's value goes in and may come back changed for the
        /// given row.
        /// </summary>
        public virtual void CalculateRestLength(int row,  ref double length)
        {
            Strakon_calculateRestLength( row,  ref length);
        }

        /// <summary>
        /// Both the path buffer and the list pointer are passed to the call. Handshake traced: if
        /// linesList is null, a temporary empty pointer P is created and passed. If the call leaves
        /// P non-empty, linesList becomes a new object around P. If P is still empty, P is
        /// destroyed and linesList stays null. If the caller passes an object, its own SharedPtr is
        /// used and no temporary exists.
        /// </summary>
        public virtual void GetDwgExportTranslationFileLinesList( string dteFilePath,  ref Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileLinesList linesList)
        {
            var _1inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _1inlined, dteFilePath);
            // Zero is the marker for "the caller supplied the object", and the cleanup branch
            // below uses it to skip destruction.
            var sharedPtrFromRef = linesList is null ? Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileLinesList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;               
            // Chooses the temporary pointer for a null list, or the caller's own SharedPtr
            // otherwise, so the call always receives a pointer.
            Strakon_getDwgExportTranslationFileLinesList(ref _1inlined, linesList is null ? sharedPtrFromRef : linesList.SharedPtr);
            // The path buffer is released before the pointer handling, because that handling no
            // longer needs it.
            _1inlined.Dispose();
            // A non-empty temporary pointer is kept and wrapped rather than destroyed. In the
            // other branch, the Zero check keeps a caller-supplied object's pointer from ever
            // reaching DestroySharedPtr.
            if (linesList is null && !Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileLinesList.IsEmptySharedPtr(sharedPtrFromRef)) linesList = new Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileLinesList(sharedPtrFromRef);
            else if (sharedPtrFromRef != System.IntPtr.Zero) Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileLinesList.DestroySharedPtr(sharedPtrFromRef) ;
        }

        /// <summary>
        /// Uses the same pointer handshake as the getter, although its name says set. A caller that
        /// passes null may therefore get back a new object if the call leaves the temporary pointer
        /// non-empty.
        /// </summary>
        public virtual void SetDwgExportTranslationFileLinesList( string dteFilePath,  ref Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileLinesList linesList)
        {
            var _1inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _1inlined, dteFilePath);
            var sharedPtrFromRef = linesList is null ? Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileLinesList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;               
            Strakon_setDwgExportTranslationFileLinesList(ref _1inlined, linesList is null ? sharedPtrFromRef : linesList.SharedPtr);
            _1inlined.Dispose();
            if (linesList is null && !Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileLinesList.IsEmptySharedPtr(sharedPtrFromRef)) linesList = new Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileLinesList(sharedPtrFromRef);
            else if (sharedPtrFromRef != System.IntPtr.Zero) Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileLinesList.DestroySharedPtr(sharedPtrFromRef) ;
        }

        /// <summary>
        /// Same path-buffer and pointer handshake as for the lines list, applied to the export pens
        /// list. A null pensList comes back either as a new object around the filled temporary
        /// pointer or still null.
        /// </summary>
        public virtual void GetDwgExportTranslationFilePensList( string dteFilePath,  ref Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFilePensList pensList)
        {
            var _1inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _1inlined, dteFilePath);
            // The temporary pointer is created only for a null pensList; a supplied object's
            // pointer is used in place.
            var sharedPtrFromRef = pensList is null ? Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFilePensList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;               
            Strakon_getDwgExportTranslationFilePensList(ref _1inlined, pensList is null ? sharedPtrFromRef : pensList.SharedPtr);
            _1inlined.Dispose();
            if (pensList is null && !Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFilePensList.IsEmptySharedPtr(sharedPtrFromRef)) pensList = new Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFilePensList(sharedPtrFromRef);
            else if (sharedPtrFromRef != System.IntPtr.Zero) Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFilePensList.DestroySharedPtr(sharedPtrFromRef) ;
        }

        /// <summary>
        /// Set counterpart for export pens. A supplied pensList is handed over through its
        /// SharedPtr and is not replaced; only a null argument can produce a new object.
        /// </summary>
        public virtual void SetDwgExportTranslationFilePensList( string dteFilePath,  ref Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFilePensList pensList)
        {
            var _1inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _1inlined, dteFilePath);
            var sharedPtrFromRef = pensList is null ? Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFilePensList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;               
            Strakon_setDwgExportTranslationFilePensList(ref _1inlined, pensList is null ? sharedPtrFromRef : pensList.SharedPtr);
            _1inlined.Dispose();
            if (pensList is null && !Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFilePensList.IsEmptySharedPtr(sharedPtrFromRef)) pensList = new Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFilePensList(sharedPtrFromRef);
            else if (sharedPtrFromRef != System.IntPtr.Zero) Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFilePensList.DestroySharedPtr(sharedPtrFromRef) ;
        }

        /// <summary>
        /// Export fonts list, handled with the same handshake. If the call leaves the temporary
        /// pointer empty for a null fontsList, the pointer is destroyed and the reference stays
        /// null.
        /// </summary>
        public virtual void GetDwgExportTranslationFileFontsList( string dteFilePath,  ref Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileFontsList fontsList)
        {
            var _1inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _1inlined, dteFilePath);
            var sharedPtrFromRef = fontsList is null ? Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileFontsList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;               
            Strakon_getDwgExportTranslationFileFontsList(ref _1inlined, fontsList is null ? sharedPtrFromRef : fontsList.SharedPtr);
            _1inlined.Dispose();
            // The new wrapper takes the temporary pointer as it is, so it must not also be
            // destroyed here, which the else-if guarantees.
            if (fontsList is null && !Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileFontsList.IsEmptySharedPtr(sharedPtrFromRef)) fontsList = new Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileFontsList(sharedPtrFromRef);
            else if (sharedPtrFromRef != System.IntPtr.Zero) Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileFontsList.DestroySharedPtr(sharedPtrFromRef) ;
        }

        /// <summary>
        /// Set counterpart for export fonts. The path buffer is disposed right after the call,
        /// before any wrapper is created or pointer destroyed.
        /// </summary>
        public virtual void SetDwgExportTranslationFileFontsList( string dteFilePath,  ref Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileFontsList fontsList)
        {
            var _1inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _1inlined, dteFilePath);
            var sharedPtrFromRef = fontsList is null ? Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileFontsList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;               
            Strakon_setDwgExportTranslationFileFontsList(ref _1inlined, fontsList is null ? sharedPtrFromRef : fontsList.SharedPtr);
            _1inlined.Dispose();
            if (fontsList is null && !Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileFontsList.IsEmptySharedPtr(sharedPtrFromRef)) fontsList = new Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileFontsList(sharedPtrFromRef);
            else if (sharedPtrFromRef != System.IntPtr.Zero) Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileFontsList.DestroySharedPtr(sharedPtrFromRef) ;
        }

        /// <summary>
        /// Export layers list. With the four export getters and setters, all four list kinds are
        /// read and written through the same dteFilePath buffer pattern.
        /// </summary>
        public virtual void GetDwgExportTranslationFileLayersList( string dteFilePath,  ref Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileLayersList layersList)
        {
            var _1inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _1inlined, dteFilePath);
            // As elsewhere, IntPtr.Zero means that no temporary pointer was made and none needs
            // cleanup.
            var sharedPtrFromRef = layersList is null ? Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileLayersList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;               
            Strakon_getDwgExportTranslationFileLayersList(ref _1inlined, layersList is null ? sharedPtrFromRef : layersList.SharedPtr);
            _1inlined.Dispose();
            if (layersList is null && !Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileLayersList.IsEmptySharedPtr(sharedPtrFromRef)) layersList = new Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileLayersList(sharedPtrFromRef);
            else if (sharedPtrFromRef != System.IntPtr.Zero) Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileLayersList.DestroySharedPtr(sharedPtrFromRef) ;
        }

        /// <summary>
        /// Set counterpart for export layers; a null layersList behaves exactly as it does in the
        /// getter.
        /// </summary>
        public virtual void SetDwgExportTranslationFileLayersList( string dteFilePath,  ref Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileLayersList layersList)
        {
            var _1inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _1inlined, dteFilePath);
            var sharedPtrFromRef = layersList is null ? Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileLayersList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;               
            Strakon_setDwgExportTranslationFileLayersList(ref _1inlined, layersList is null ? sharedPtrFromRef : layersList.SharedPtr);
            _1inlined.Dispose();
            if (layersList is null && !Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileLayersList.IsEmptySharedPtr(sharedPtrFromRef)) layersList = new Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileLayersList(sharedPtrFromRef);
            else if (sharedPtrFromRef != System.IntPtr.Zero) Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileLayersList.DestroySharedPtr(sharedPtrFromRef) ;
        }

        /// <summary>
        /// Import side: the path parameter is dtaFilePath, and the list types come from
        /// DxfImportSetting. Otherwise it uses the same buffer and pointer handshake as the export
        /// methods.
        /// </summary>
        public virtual void GetDwgImportTranslationFileLinesList( string dtaFilePath,  ref Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileLinesList linesList)
        {
            var _1inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _1inlined, dtaFilePath);
            // A temporary empty pointer is created only when linesList is null.
            var sharedPtrFromRef = linesList is null ? Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileLinesList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;               
            Strakon_getDwgImportTranslationFileLinesList(ref _1inlined, linesList is null ? sharedPtrFromRef : linesList.SharedPtr);
            _1inlined.Dispose();
            // Wrap the pointer if the call filled it; otherwise destroy the temporary pointer. The
            // Zero check skips both for a caller-supplied object.
            if (linesList is null && !Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileLinesList.IsEmptySharedPtr(sharedPtrFromRef)) linesList = new Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileLinesList(sharedPtrFromRef);
            else if (sharedPtrFromRef != System.IntPtr.Zero) Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileLinesList.DestroySharedPtr(sharedPtrFromRef) ;
        }

        /// <summary>
        /// Set counterpart for import lines. A caller-supplied list is passed by its SharedPtr and
        /// the ref variable keeps the same object.
        /// </summary>
        public virtual void SetDwgImportTranslationFileLinesList( string dtaFilePath,  ref Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileLinesList linesList)
        {
            var _1inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _1inlined, dtaFilePath);
            var sharedPtrFromRef = linesList is null ? Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileLinesList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;               
            Strakon_setDwgImportTranslationFileLinesList(ref _1inlined, linesList is null ? sharedPtrFromRef : linesList.SharedPtr);
            _1inlined.Dispose();
            if (linesList is null && !Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileLinesList.IsEmptySharedPtr(sharedPtrFromRef)) linesList = new Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileLinesList(sharedPtrFromRef);
            else if (sharedPtrFromRef != System.IntPtr.Zero) Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileLinesList.DestroySharedPtr(sharedPtrFromRef) ;
        }

        /// <summary>
        /// Import pens list, read for dtaFilePath. A null pensList is replaced only when the call
        /// leaves the temporary pointer non-empty.
        /// </summary>
        public virtual void GetDwgImportTranslationFilePensList( string dtaFilePath,  ref Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFilePensList pensList)
        {
            var _1inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _1inlined, dtaFilePath);
            var sharedPtrFromRef = pensList is null ? Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFilePensList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;               
            Strakon_getDwgImportTranslationFilePensList(ref _1inlined, pensList is null ? sharedPtrFromRef : pensList.SharedPtr);
            _1inlined.Dispose();
            if (pensList is null && !Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFilePensList.IsEmptySharedPtr(sharedPtrFromRef)) pensList = new Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFilePensList(sharedPtrFromRef);
            else if (sharedPtrFromRef != System.IntPtr.Zero) Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFilePensList.DestroySharedPtr(sharedPtrFromRef) ;
        }

        /// <summary>
        /// Set counterpart for import pens. The dtaFilePath buffer lives only until the call
        /// returns.
        /// </summary>
        public virtual void SetDwgImportTranslationFilePensList( string dtaFilePath,  ref Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFilePensList pensList)
        {
            var _1inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _1inlined, dtaFilePath);
            var sharedPtrFromRef = pensList is null ? Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFilePensList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;               
            Strakon_setDwgImportTranslationFilePensList(ref _1inlined, pensList is null ? sharedPtrFromRef : pensList.SharedPtr);
            _1inlined.Dispose();
            if (pensList is null && !Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFilePensList.IsEmptySharedPtr(sharedPtrFromRef)) pensList = new Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFilePensList(sharedPtrFromRef);
            else if (sharedPtrFromRef != System.IntPtr.Zero) Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFilePensList.DestroySharedPtr(sharedPtrFromRef) ;
        }

        /// <summary>
        /// Import fonts list. If the caller passes null and the call leaves the pointer empty, the
        /// result is still null, not an empty object.
        /// </summary>
        public virtual void GetDwgImportTranslationFileFontsList( string dtaFilePath,  ref Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileFontsList fontsList)
        {
            var _1inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _1inlined, dtaFilePath);
            var sharedPtrFromRef = fontsList is null ? Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileFontsList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;               
            Strakon_getDwgImportTranslationFileFontsList(ref _1inlined, fontsList is null ? sharedPtrFromRef : fontsList.SharedPtr);
            _1inlined.Dispose();
            if (fontsList is null && !Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileFontsList.IsEmptySharedPtr(sharedPtrFromRef)) fontsList = new Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileFontsList(sharedPtrFromRef);
            else if (sharedPtrFromRef != System.IntPtr.Zero) Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileFontsList.DestroySharedPtr(sharedPtrFromRef) ;
        }

        /// <summary>
        /// Set counterpart for import fonts; same handshake and the same null outcomes as the
        /// getter.
        /// </summary>
        public virtual void SetDwgImportTranslationFileFontsList( string dtaFilePath,  ref Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileFontsList fontsList)
        {
            var _1inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _1inlined, dtaFilePath);
            var sharedPtrFromRef = fontsList is null ? Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileFontsList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;               
            Strakon_setDwgImportTranslationFileFontsList(ref _1inlined, fontsList is null ? sharedPtrFromRef : fontsList.SharedPtr);
            _1inlined.Dispose();
            if (fontsList is null && !Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileFontsList.IsEmptySharedPtr(sharedPtrFromRef)) fontsList = new Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileFontsList(sharedPtrFromRef);
            else if (sharedPtrFromRef != System.IntPtr.Zero) Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileFontsList.DestroySharedPtr(sharedPtrFromRef) ;
        }

        /// <summary>
        /// Import layers list, read for dtaFilePath through the shared handshake.
        /// </summary>
        public virtual void GetDwgImportTranslationFileLayersList( string dtaFilePath,  ref Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileLayersList layersList)
        {
            var _1inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _1inlined, dtaFilePath);
            var sharedPtrFromRef = layersList is null ? Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileLayersList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;               
            Strakon_getDwgImportTranslationFileLayersList(ref _1inlined, layersList is null ? sharedPtrFromRef : layersList.SharedPtr);
            _1inlined.Dispose();
            if (layersList is null && !Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileLayersList.IsEmptySharedPtr(sharedPtrFromRef)) layersList = new Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileLayersList(sharedPtrFromRef);
            else if (sharedPtrFromRef != System.IntPtr.Zero) Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileLayersList.DestroySharedPtr(sharedPtrFromRef) ;
        }

        /// <summary>
        /// Set counterpart for import layers. Both the buffer disposal and the pointer cleanup
        /// happen after the call.
        /// </summary>
        public virtual void SetDwgImportTranslationFileLayersList( string dtaFilePath,  ref Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileLayersList layersList)
        {
            var _1inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _1inlined, dtaFilePath);
            var sharedPtrFromRef = layersList is null ? Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileLayersList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;               
            Strakon_setDwgImportTranslationFileLayersList(ref _1inlined, layersList is null ? sharedPtrFromRef : layersList.SharedPtr);
            _1inlined.Dispose();
            if (layersList is null && !Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileLayersList.IsEmptySharedPtr(sharedPtrFromRef)) layersList = new Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileLayersList(sharedPtrFromRef);
            else if (sharedPtrFromRef != System.IntPtr.Zero) Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileLayersList.DestroySharedPtr(sharedPtrFromRef) ;
        }

        /// <summary>
        /// Reads the import defaults for dtaFilePath into a TranslationFileDefaults, a single
        /// object rather than a list, using the same null and non-null pointer paths.
        /// </summary>
        public virtual void GetDwgImportTranslationFileDefaults( string dtaFilePath,  ref Fensarex.StrakonInterfaces.DxfImportSetting.TranslationFileDefaults defaults)
        {
            var _1inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _1inlined, dtaFilePath);
            var sharedPtrFromRef = defaults is null ? Fensarex.StrakonInterfaces.DxfImportSetting.TranslationFileDefaults.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;               
            Strakon_getDwgImportTranslationFileDefaults(ref _1inlined, defaults is null ? sharedPtrFromRef : defaults.SharedPtr);
            _1inlined.Dispose();
            // A null defaults either becomes a new TranslationFileDefaults around the filled
            // pointer or stays null once the pointer is destroyed.
            if (defaults is null && !Fensarex.StrakonInterfaces.DxfImportSetting.TranslationFileDefaults.IsEmptySharedPtr(sharedPtrFromRef)) defaults = new Fensarex.StrakonInterfaces.DxfImportSetting.TranslationFileDefaults(sharedPtrFromRef);
            else if (sharedPtrFromRef != System.IntPtr.Zero) Fensarex.StrakonInterfaces.DxfImportSetting.TranslationFileDefaults.DestroySharedPtr(sharedPtrFromRef);
        }

        /// <summary>
        /// Set counterpart for the import defaults. Passing null can still produce an object, as
        /// with the other setters.
        /// </summary>
        public virtual void SetDwgImportTranslationFileDefaults( string dtaFilePath,  ref Fensarex.StrakonInterfaces.DxfImportSetting.TranslationFileDefaults defaults)
        {
            var _1inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _1inlined, dtaFilePath);
            var sharedPtrFromRef = defaults is null ? Fensarex.StrakonInterfaces.DxfImportSetting.TranslationFileDefaults.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;               
            Strakon_setDwgImportTranslationFileDefaults(ref _1inlined, defaults is null ? sharedPtrFromRef : defaults.SharedPtr);
            _1inlined.Dispose();
            if (defaults is null && !Fensarex.StrakonInterfaces.DxfImportSetting.TranslationFileDefaults.IsEmptySharedPtr(sharedPtrFromRef)) defaults = new Fensarex.StrakonInterfaces.DxfImportSetting.TranslationFileDefaults(sharedPtrFromRef);
            else if (sharedPtrFromRef != System.IntPtr.Zero) Fensarex.StrakonInterfaces.DxfImportSetting.TranslationFileDefaults.DestroySharedPtr(sharedPtrFromRef);
        }

        /// <summary>
        /// Output only: an ArrayFromC built with 0 goes in by ref, and lineTypes is then assigned
        /// the string array read from it. Because lineTypes is an out parameter, any array the
        /// caller held beforehand plays no part.
        /// </summary>
        public virtual void GetAutoCadLineTypes( out string[] lineTypes)
        {
            var _3inlined = new ArrayFromC(0);
            Strakon_getAutoCadLineTypes(ref _3inlined);
            lineTypes = ArrayFromCSpecialization.DataAsArrayString(_3inlined, true);
        }

        /// <summary>
        /// No path buffer is used here. The Data pointer handshake carries the result, and plantx
        /// goes in by value.
        /// </summary>
        public virtual void InitDataForNewPlan( ref Fensarex.StrakonInterfaces.DrawingData.Data drawingData, bool plantx)
        {
            var sharedPtrFromRef = drawingData is null ? Fensarex.StrakonInterfaces.DrawingData.Data.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;               
            Strakon_initDataForNewPlan(drawingData is null ? sharedPtrFromRef : drawingData.SharedPtr, plantx);
            // With a null drawingData, the caller gets a new Data only if the call leaves the
            // temporary pointer non-empty. A supplied Data keeps its identity.
            if (drawingData is null && !Fensarex.StrakonInterfaces.DrawingData.Data.IsEmptySharedPtr(sharedPtrFromRef)) drawingData = new Fensarex.StrakonInterfaces.DrawingData.Data(sharedPtrFromRef);
            else if (sharedPtrFromRef != System.IntPtr.Zero) Fensarex.StrakonInterfaces.DrawingData.Data.DestroySharedPtr(sharedPtrFromRef);
        }

        /// <summary>
        /// Exchanges two things at once. workingDir is copied into a buffer and read back after the
        /// call, and drawingData goes through the pointer handshake. The bool from the call is
        /// returned only after both ref values have been updated.
        /// </summary>
        public virtual bool GetWorkingDirPlanData( ref string workingDir,  ref Fensarex.StrakonInterfaces.DrawingData.Data drawingData)
        {
            // The result is held in a local because the string read-back and the pointer handling
            // must still run before returning.
            bool Strakon_getWorkingDirPlanData_result;
            var _1inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _1inlined, workingDir);
            var sharedPtrFromRef = drawingData is null ? Fensarex.StrakonInterfaces.DrawingData.Data.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;               
            Strakon_getWorkingDirPlanData_result = Strakon_getWorkingDirPlanData(ref _1inlined, drawingData is null ? sharedPtrFromRef : drawingData.SharedPtr);
            // workingDir is overwritten from the buffer even though it is also an input, so the
            // caller sees whatever the buffer holds after the call.
            workingDir = ArrayFromCSpecialization.DataAsString(_1inlined, true);
            if (drawingData is null && !Fensarex.StrakonInterfaces.DrawingData.Data.IsEmptySharedPtr(sharedPtrFromRef)) drawingData = new Fensarex.StrakonInterfaces.DrawingData.Data(sharedPtrFromRef);
            else if (sharedPtrFromRef != System.IntPtr.Zero) Fensarex.StrakonInterfaces.DrawingData.Data.DestroySharedPtr(sharedPtrFromRef);
            return Strakon_getWorkingDirPlanData_result;
        }

        /// <summary>
        /// Same two-way exchange as GetWorkingDirPlanData, but with no return value. workingDir is
        /// ref and is rewritten from the buffer after the call.
        /// </summary>
        public virtual void SetWorkingDirPlanData( ref string workingDir,  ref Fensarex.StrakonInterfaces.DrawingData.Data drawingData)
        {
            var _1inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _1inlined, workingDir);
            var sharedPtrFromRef = drawingData is null ? Fensarex.StrakonInterfaces.DrawingData.Data.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;               
            Strakon_setWorkingDirPlanData(ref _1inlined, drawingData is null ? sharedPtrFromRef : drawingData.SharedPtr);
            // The read-back comes before the pointer handling, and neither step depends on the
            // other.
            workingDir = ArrayFromCSpecialization.DataAsString(_1inlined, true);
            if (drawingData is null && !Fensarex.StrakonInterfaces.DrawingData.Data.IsEmptySharedPtr(sharedPtrFromRef)) drawingData = new Fensarex.StrakonInterfaces.DrawingData.Data(sharedPtrFromRef);
            else if (sharedPtrFromRef != System.IntPtr.Zero) Fensarex.StrakonInterfaces.DrawingData.Data.DestroySharedPtr(sharedPtrFromRef);
        }

        /// <summary>
        /// Pointer handshake only, for a Drawing rather than a Data. A null drawingData is replaced
        /// by a new Drawing only when the call fills the temporary pointer.
        /// </summary>
        public virtual void InitDrawingData( ref Fensarex.StrakonInterfaces.DrawingData.Drawing drawingData)
        {
            var sharedPtrFromRef = drawingData is null ? Fensarex.StrakonInterfaces.DrawingData.Drawing.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;               
            Strakon_initDrawingData(drawingData is null ? sharedPtrFromRef : drawingData.SharedPtr);
            if (drawingData is null && !Fensarex.StrakonInterfaces.DrawingData.Drawing.IsEmptySharedPtr(sharedPtrFromRef)) drawingData = new Fensarex.StrakonInterfaces.DrawingData.Drawing(sharedPtrFromRef);
            else if (sharedPtrFromRef != System.IntPtr.Zero) Fensarex.StrakonInterfaces.DrawingData.Drawing.DestroySharedPtr(sharedPtrFromRef);
        }

        /// <summary>
        /// The caller's workingDir goes in through the buffer and is replaced by the buffer's
        /// contents after the call, so the caller must pass an initialised string.
        /// </summary>
        public virtual void GetWorkingDir( ref string workingDir)
        {
            var _1inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _1inlined, workingDir);
            Strakon_getWorkingDir(ref _1inlined);
            workingDir = ArrayFromCSpecialization.DataAsString(_1inlined, true);
        }

        /// <summary>
        /// The same buffer round trip as GetWorkingDir, forwarded to Strakon_getAdminDrawingDir.
        /// The parameter is named workingDir here too.
        /// </summary>
        public virtual void GetAdminDrawingDir( ref string workingDir)
        {
            var _1inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _1inlined, workingDir);
            Strakon_getAdminDrawingDir(ref _1inlined);
            workingDir = ArrayFromCSpecialization.DataAsString(_1inlined, true);
        }

        /// <summary>
        /// path is copied into a buffer. drawingList goes through the pointer handshake, so a
        /// caller's existing list is passed in place, while null yields a new DrawingList or stays
        /// null.
        /// </summary>
        public virtual void FillDrawingList( string path, ref Fensarex.StrakonInterfaces.DrawingData.DrawingList drawingList)
        {
            var _1inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _1inlined, path);
            var sharedPtrFromRef = drawingList is null ? Fensarex.StrakonInterfaces.DrawingData.DrawingList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;               
            // The buffer and pointer are passed together, and the buffer is disposed only once the
            // call has returned.
            Strakon_fillDrawingList(ref _1inlined, drawingList is null ? sharedPtrFromRef : drawingList.SharedPtr);
            _1inlined.Dispose();
            if (drawingList is null && !Fensarex.StrakonInterfaces.DrawingData.DrawingList.IsEmptySharedPtr(sharedPtrFromRef)) drawingList = new Fensarex.StrakonInterfaces.DrawingData.DrawingList(sharedPtrFromRef);
            else if (sharedPtrFromRef != System.IntPtr.Zero) Fensarex.StrakonInterfaces.DrawingData.DrawingList.DestroySharedPtr(sharedPtrFromRef) ;
        }

        /// <summary>
        /// Same marshalling as FillDrawingList, forwarded to Strakon_openDbAndFillDrawingList. The
        /// caller sees the same null and non-null outcomes for drawingList.
        /// </summary>
        public virtual void OpenDbAndFillDrawingList( string path, ref Fensarex.StrakonInterfaces.DrawingData.DrawingList drawingList)
        {
            var _1inlined = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref _1inlined, path);
            var sharedPtrFromRef = drawingList is null ? Fensarex.StrakonInterfaces.DrawingData.DrawingList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;               
            Strakon_openDbAndFillDrawingList(ref _1inlined, drawingList is null ? sharedPtrFromRef : drawingList.SharedPtr);
            _1inlined.Dispose();
            // As in every handshake here, the temporary pointer is either wrapped or destroyed,
            // never both, and a caller-supplied list's pointer is left untouched.
            if (drawingList is null && !Fensarex.StrakonInterfaces.DrawingData.DrawingList.IsEmptySharedPtr(sharedPtrFromRef)) drawingList = new Fensarex.StrakonInterfaces.DrawingData.DrawingList(sharedPtrFromRef);
            else if (sharedPtrFromRef != System.IntPtr.Zero) Fensarex.StrakonInterfaces.DrawingData.DrawingList.DestroySharedPtr(sharedPtrFromRef) ;
        }
    }
}
