/*
 * Wraps one native record from dkse-x64.dll behind an IntPtr handle and exposes its fields as
 * properties whose getters and setters each call straight into native code, so no field value is
 * cached on the managed side. The parameterless constructor asks the library for a new record,
 * while the IntPtr constructor adopts a handle created elsewhere; in both cases the finalizer
 * later releases the handle with Hiddenliner_destroyData. Object-valued fields come back as newly
 * built wrapper objects around handles the library returns. Collection fields come back as
 * ListWrapper instances built from an ArrayFromC that the library fills, together with that
 * field's native edit functions and a separately created handle copy. Collection and string
 * setters go the other way, packing values into a temporary ArrayFromC that is disposed after the
 * native call.
 */
using System;
using System.Runtime.InteropServices;
using System.Linq.Expressions;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.Util;
namespace Fensarex.StrakonInterfaces.Hiddenliner
{
    /// <summary>
    /// Only the handle in _sharedPtr is stored on the managed side; every property read or write is
    /// a native call, so the values seen here are the current ones in the native record.
    /// </summary>
    [System.Serializable]
    public class Data : System.IEquatable<Data>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Handle owned by this instance, set by a constructor and released and reset to
        /// IntPtr.Zero by the finalizer. Only MakeClone and CreateNonOwnedSharedPtr check it for
        /// IntPtr.Zero; every other member passes it to native code unchecked. Being protected,
        /// subclasses can reach it too.
        /// </summary>
        protected IntPtr _sharedPtr;
        /// <summary>
        /// Allocates a new native record and returns the handle that the parameterless constructor
        /// stores.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr Hiddenliner_makeData();
        /// <summary>
        /// Returns a further handle for the record behind ptr; CreateNonOwnedSharedPtr hands it out
        /// without storing it in any field of this class.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr Hiddenliner_makeCopyData(IntPtr ptr);
        /// <summary>
        /// Clone entry point behind MakeClone, distinct from makeCopyData, which
        /// CreateNonOwnedSharedPtr uses.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr Hiddenliner_makeCloneData(IntPtr ptr);
        /// <summary>
        /// Returns a handle that holds no record; exposed through CreateNonOwnedEmptySharedPtr.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr Hiddenliner_makeEmptySharedPtrData();
        /// <summary>
        /// The bool return uses default P/Invoke marshalling as a 4-byte Win32 BOOL, as do all the
        /// other bool returns and parameters in this class.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool Hiddenliner_isEmptySharedPtrData(IntPtr ptr);
        /// <summary>
        /// Releases one handle; called by the finalizer and DestroySharedPtr, and passed as a
        /// delegate to each ListWrapper that the collection getters build.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_destroyData(IntPtr ptr);
        /// <summary>
        /// Getters for object-valued fields return a raw handle, which the property getter wraps in
        /// a new object or maps to null when it is IntPtr.Zero.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr Hiddenliner_getOldVertexInfoData(IntPtr ptr);
        /// <summary>
        /// Setters for object-valued fields receive the value's SharedPtr, or IntPtr.Zero when the
        /// property is assigned null.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_setOldVertexInfoData(IntPtr ptr, IntPtr OldVertexInfo);
        /// <summary>
        /// Scalar fields such as this int cross the boundary by value with no wrapper.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int Hiddenliner_getCentroid_visibleData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_setCentroid_visibleData(IntPtr ptr, int Centroid_visible);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr Hiddenliner_getOldAnnotationInfoData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_setOldAnnotationInfoData(IntPtr ptr, IntPtr OldAnnotationInfo);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr Hiddenliner_getCentroidData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_setCentroidData(IntPtr ptr, IntPtr Centroid);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr Hiddenliner_getLinesData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_setLinesData(IntPtr ptr, IntPtr Lines);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr Hiddenliner_getCirclesData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_setCirclesData(IntPtr ptr, IntPtr Circles);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr Hiddenliner_getNewVertexInfoData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_setNewVertexInfoData(IntPtr ptr, IntPtr NewVertexInfo);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr Hiddenliner_getNewAnnotationInfoData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_setNewAnnotationInfoData(IntPtr ptr, IntPtr NewAnnotationInfo);
        /// <summary>
        /// Resize entry for this list; only reached through ResizeCurvePolygonsWithInfo and not
        /// handed to the ListWrapper.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_resizeCurvePolygonsWithInfoData(IntPtr ptr, int newSize);
        /// <summary>
        /// The add, clear, insert, remove and removeAt functions for this list are not called
        /// directly in this class; the CurvePolygonsWithInfo getter hands them to the ListWrapper
        /// as delegates.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_addCurvePolygonsWithInfoData(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_clearCurvePolygonsWithInfoData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_insertCurvePolygonsWithInfoData(IntPtr ptr, int idx, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool Hiddenliner_removeCurvePolygonsWithInfoData(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_removeAtCurvePolygonsWithInfoData(IntPtr ptr, int idx);
        /// <summary>
        /// List getters take the ArrayFromC by ref as the first argument and the record handle
        /// second, the reverse of the setter order; the native side fills retVal.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_getCurvePolygonsWithInfoData(ref ArrayFromC retVal, IntPtr ptr);
        /// <summary>
        /// List setters take the record handle first and the packed ArrayFromC by value.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_setCurvePolygonsWithInfoData(IntPtr ptr, Core.ArrayFromC CurvePolygonsWithInfo);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_resizeSectionCurvePolygonsData(IntPtr ptr, int newSize);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_addSectionCurvePolygonsData(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_clearSectionCurvePolygonsData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_insertSectionCurvePolygonsData(IntPtr ptr, int idx, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool Hiddenliner_removeSectionCurvePolygonsData(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_removeAtSectionCurvePolygonsData(IntPtr ptr, int idx);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_getSectionCurvePolygonsData(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_setSectionCurvePolygonsData(IntPtr ptr, Core.ArrayFromC SectionCurvePolygons);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_resizeSectionCurvePolygonMaterialIdsData(IntPtr ptr, int newSize);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_addSectionCurvePolygonMaterialIdsData(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_clearSectionCurvePolygonMaterialIdsData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_insertSectionCurvePolygonMaterialIdsData(IntPtr ptr, int idx, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool Hiddenliner_removeSectionCurvePolygonMaterialIdsData(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_removeAtSectionCurvePolygonMaterialIdsData(IntPtr ptr, int idx);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_getSectionCurvePolygonMaterialIdsData(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_setSectionCurvePolygonMaterialIdsData(IntPtr ptr, Core.ArrayFromC SectionCurvePolygonMaterialIds);
        /// <summary>
        /// Doubles are passed by value; no range is enforced on the managed side.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double Hiddenliner_getScaleToModelData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_setScaleToModelData(IntPtr ptr, double ScaleToModel);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_resizeDimensionsData(IntPtr ptr, int newSize);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_addDimensionsData(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_clearDimensionsData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_insertDimensionsData(IntPtr ptr, int idx, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool Hiddenliner_removeDimensionsData(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_removeAtDimensionsData(IntPtr ptr, int idx);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_getDimensionsData(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_setDimensionsData(IntPtr ptr, Core.ArrayFromC Dimensions);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool Hiddenliner_getWithTextureData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_setWithTextureData(IntPtr ptr, bool WithTexture);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool Hiddenliner_getTextureInvalidValueData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_setTextureInvalidValueData(IntPtr ptr, bool TextureInvalidValue);
        /// <summary>
        /// The string field travels as an ArrayFromC rather than as a marshalled string parameter,
        /// so CharSet.Unicode on this import does not govern its encoding; DataAsString and
        /// ReadFrom in ArrayFromCSpecialization do the conversion.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_getTexturePathData(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_setTexturePathData(IntPtr ptr, Core.ArrayFromC TexturePath);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double Hiddenliner_getTextureDpmmData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_setTextureDpmmData(IntPtr ptr, double TextureDpmm);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr Hiddenliner_getBboxMinData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_setBboxMinData(IntPtr ptr, IntPtr BboxMin);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr Hiddenliner_getBboxMaxData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_setBboxMaxData(IntPtr ptr, IntPtr BboxMax);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr Hiddenliner_getEdgeQualityInfoListData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_setEdgeQualityInfoListData(IntPtr ptr, IntPtr EdgeQualityInfoList);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_resizeDatumLevelsData(IntPtr ptr, int newSize);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_addDatumLevelsData(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_clearDatumLevelsData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_insertDatumLevelsData(IntPtr ptr, int idx, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool Hiddenliner_removeDatumLevelsData(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_removeAtDatumLevelsData(IntPtr ptr, int idx);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_getDatumLevelsData(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_setDatumLevelsData(IntPtr ptr, Core.ArrayFromC DatumLevels);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_resizeTextsData(IntPtr ptr, int newSize);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_addTextsData(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_clearTextsData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_insertTextsData(IntPtr ptr, int idx, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool Hiddenliner_removeTextsData(IntPtr ptr, IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_removeAtTextsData(IntPtr ptr, int idx);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_getTextsData(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_setTextsData(IntPtr ptr, Core.ArrayFromC Texts);
        /// <summary>
        /// StreamablePtr is returned and passed by value directly, with no ArrayFromC or wrapper
        /// around it.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern StreamablePtr Hiddenliner_getTwoDGraphicsData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_setTwoDGraphicsData(IntPtr ptr, StreamablePtr TwoDGraphics);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool Hiddenliner_getRemoveViewInStrakonData(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void Hiddenliner_setRemoveViewInStrakonData(IntPtr ptr, bool RemoveViewInStrakon);
        /// <summary>
        /// Compares field by field in declaration order and returns false at the first difference,
        /// so later fields are not read. other must not be null: the first check dereferences it
        /// and would throw NullReferenceException. Each comparison reads both sides through native
        /// getters, and list fields build new ListWrapper instances and handle copies on every
        /// read, so a full comparison makes many native calls.
        /// </summary>
        public bool Equals(Data other)
        {
            // Exactly one side null means the records differ; both null counts as equal and falls
            // through to the next field.
            if ((OldVertexInfo == null) != (other.OldVertexInfo == null))
                return false;
            // Each read builds a new wrapper object, so two reads are never the same reference and
            // only the wrapper's own Equals can compare them.
            if (OldVertexInfo != null && other.OldVertexInfo != null)
                if (!OldVertexInfo.Equals(other.OldVertexInfo))
                    return false;
            // Plain int comparison; for example 1 against 0 returns false here.
            if (!(Centroid_visible.Equals(other.Centroid_visible)))
                return false;
            if ((OldAnnotationInfo == null) != (other.OldAnnotationInfo == null))
                return false;
            if (OldAnnotationInfo != null && other.OldAnnotationInfo != null)
                if (!OldAnnotationInfo.Equals(other.OldAnnotationInfo))
                    return false;
            if ((Centroid == null) != (other.Centroid == null))
                return false;
            if (Centroid != null && other.Centroid != null)
                if (!Centroid.Equals(other.Centroid))
                    return false;
            if ((Lines == null) != (other.Lines == null))
                return false;
            if (Lines != null && other.Lines != null)
                if (!Lines.Equals(other.Lines))
                    return false;
            if ((Circles == null) != (other.Circles == null))
                return false;
            if (Circles != null && other.Circles != null)
                if (!Circles.Equals(other.Circles))
                    return false;
            if ((NewVertexInfo == null) != (other.NewVertexInfo == null))
                return false;
            if (NewVertexInfo != null && other.NewVertexInfo != null)
                if (!NewVertexInfo.Equals(other.NewVertexInfo))
                    return false;
            if ((NewAnnotationInfo == null) != (other.NewAnnotationInfo == null))
                return false;
            if (NewAnnotationInfo != null && other.NewAnnotationInfo != null)
                if (!NewAnnotationInfo.Equals(other.NewAnnotationInfo))
                    return false;
            // List fields are compared without a null check, relying on the Equals of the
            // ListWrapper each getter returns.
            if (!(CurvePolygonsWithInfo.Equals(other.CurvePolygonsWithInfo)))
                return false;
            if (!(SectionCurvePolygons.Equals(other.SectionCurvePolygons)))
                return false;
            if (!(SectionCurvePolygonMaterialIds.Equals(other.SectionCurvePolygonMaterialIds)))
                return false;
            // double.Equals is exact: 1.0 against 1.0000000001 differs, while two NaN values
            // compare equal, unlike with the == operator.
            if (!(ScaleToModel.Equals(other.ScaleToModel)))
                return false;
            if (!(Dimensions.Equals(other.Dimensions)))
                return false;
            if (!(WithTexture.Equals(other.WithTexture)))
                return false;
            if (!(TextureInvalidValue.Equals(other.TextureInvalidValue)))
                return false;
            // string.Equals is ordinal and case-sensitive, so two paths differing only in letter
            // case count as different.
            if (!(TexturePath.Equals(other.TexturePath)))
                return false;
            // Same exact double comparison as ScaleToModel.
            if (!(TextureDpmm.Equals(other.TextureDpmm)))
                return false;
            if ((BboxMin == null) != (other.BboxMin == null))
                return false;
            if (BboxMin != null && other.BboxMin != null)
                if (!BboxMin.Equals(other.BboxMin))
                    return false;
            if ((BboxMax == null) != (other.BboxMax == null))
                return false;
            if (BboxMax != null && other.BboxMax != null)
                if (!BboxMax.Equals(other.BboxMax))
                    return false;
            if ((EdgeQualityInfoList == null) != (other.EdgeQualityInfoList == null))
                return false;
            if (EdgeQualityInfoList != null && other.EdgeQualityInfoList != null)
                if (!EdgeQualityInfoList.Equals(other.EdgeQualityInfoList))
                    return false;
            if (!(DatumLevels.Equals(other.DatumLevels)))
                return false;
            if (!(Texts.Equals(other.Texts)))
                return false;
            // Both values are boxed and compared through object.Equals, so whatever Equals the
            // StreamablePtr type provides decides the result.
            if (!((object)TwoDGraphics).Equals((object)other.TwoDGraphics))
                return false;
            if (!(RemoveViewInStrakon.Equals(other.RemoveViewInStrakon)))
                return false;
            // Reached only when every field matched.
            return true;
        }
        /// <summary>
        /// Returns a new Data that owns the handle from Hiddenliner_makeCloneData, or null when
        /// this instance holds IntPtr.Zero, for example one built with new Data(IntPtr.Zero).
        /// </summary>
        public Data MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero)
                return null;
            else
            {
                // The new instance owns the clone handle, and its own finalizer releases it
                // independently of this instance's handle.
                return new Data(Hiddenliner_makeCloneData(_sharedPtr));
            }
        }
        //no shallow cloning for Data! use MakeClone
        private object MemberwiseClone()
        {
            // This private member hides object.MemberwiseClone for calls made inside this class; a
            // field-by-field copy would duplicate _sharedPtr and leave two finalizers releasing
            // one handle.
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        /// <summary>
        /// ICloneable entry; returns MakeClone's result, so it can also be null.
        /// </summary>
        public object Clone()
        {
            return MakeClone();
        }
        /// <summary>
        /// No Data instance is created for or stores the returned handle; DestroySharedPtr is the
        /// matching release, or the handle can be given to the Data(IntPtr) constructor, which then
        /// owns it.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return Hiddenliner_makeEmptySharedPtrData();
        }
        /// <summary>
        /// Creates a fresh native record and then, through reflection, runs a public method named
        /// DefaultData if the runtime type has one. It runs before any subclass constructor body,
        /// though after subclass field initializers.
        /// </summary>
        public Data()
        {
            // The handle must be stored before DefaultData runs, because any property that method
            // sets goes through _sharedPtr.
            _sharedPtr = Hiddenliner_makeData();
            // GetType() returns the runtime type, so a DefaultData declared on a subclass is found
            // here. GetMethod(string) sees only public methods and throws AmbiguousMatchException
            // when several overloads share the name; Invoke with null arguments throws
            // TargetParameterCountException if the found method takes parameters.
            var defaultDataMethod = GetType().GetMethod("DefaultData");
            if (defaultDataMethod != null)
                defaultDataMethod.Invoke(this, null);
        }
        /// <summary>
        /// Adopts a handle produced elsewhere, such as by MakeClone or CreateNonOwnedSharedPtr;
        /// this instance now owns it and its finalizer will release it, so the same handle must not
        /// also be destroyed elsewhere or adopted by another Data. DefaultData is not run on this
        /// path.
        /// </summary>
        public Data(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }
        /// <summary>
        /// Returns an extra handle to the same record via Hiddenliner_makeCopyData, which this
        /// instance neither stores nor releases. The list getters call this once per read and pass
        /// the result to the ListWrapper along with Hiddenliner_destroyData. Returns IntPtr.Zero
        /// when this instance has no handle.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero)
            {
                return Hiddenliner_makeCopyData(_sharedPtr);
            }
            else return IntPtr.Zero;
        }

        /// <summary>
        /// IntPtr.Zero counts as empty without a native call; any other value is passed to the
        /// library to decide.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
            {
                return Hiddenliner_isEmptySharedPtrData(psharedptr);
            }
            //nullptr is an empty shared_ptr
            else return true;
        }
        /// <summary>
        /// Releases a handle that no Data owns, such as one from CreateNonOwnedSharedPtr or
        /// CreateNonOwnedEmptySharedPtr; IntPtr.Zero is ignored. A handle still owned by a Data
        /// would be released again by that instance's finalizer.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
            {
                Hiddenliner_destroyData(psharedptr);
            }
        }
        /// <summary>
        /// The only release of the owned handle, so its timing is up to the garbage collector.
        /// Zeroing the field after the native call means a later pass, for example after
        /// GC.ReRegisterForFinalize, skips the release.
        /// </summary>
        ~Data()
        {
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    Hiddenliner_destroyData(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }
        /// <summary>
        /// Exposes the owned handle without copying it; the finalizer may release it once this Data
        /// becomes unreachable, so code using the raw value should keep the instance alive, for
        /// example with GC.KeepAlive.
        /// </summary>
        public IntPtr SharedPtr
        { get { return _sharedPtr; } }
        /// <summary>
        /// Each read builds a new VertexInfoList around the returned handle, or returns null for
        /// IntPtr.Zero, so repeated reads give distinct objects.
        /// </summary>
        public Fensarex.StrakonInterfaces.DrawingData.VertexInfoList OldVertexInfo
        {
            get { var tmpPtr = Hiddenliner_getOldVertexInfoData(_sharedPtr); if (tmpPtr == IntPtr.Zero) { return null; } else { return new Fensarex.StrakonInterfaces.DrawingData.VertexInfoList(tmpPtr); } }
            set
            {
                // Assigning null sends IntPtr.Zero; otherwise the value's own SharedPtr is passed
                // and what the record keeps from it is decided natively.
                if (value == null) { Hiddenliner_setOldVertexInfoData(_sharedPtr, IntPtr.Zero); } else { Hiddenliner_setOldVertexInfoData(_sharedPtr, value.SharedPtr); }
            }
        }

        /// <summary>
        /// Plain int round trip to the native field with no range check here.
        /// </summary>
        public int Centroid_visible
        {
            get { return Hiddenliner_getCentroid_visibleData(_sharedPtr); }
            set { Hiddenliner_setCentroid_visibleData(_sharedPtr, value); }
        }

        /// <summary>
        /// Same null-for-IntPtr.Zero read and write pattern as OldVertexInfo, with
        /// AnnotationInfoList.
        /// </summary>
        public Fensarex.StrakonInterfaces.DrawingData.AnnotationInfoList OldAnnotationInfo
        {
            get { var tmpPtr = Hiddenliner_getOldAnnotationInfoData(_sharedPtr); if (tmpPtr == IntPtr.Zero) { return null; } else { return new Fensarex.StrakonInterfaces.DrawingData.AnnotationInfoList(tmpPtr); } }
            set
            {
                if (value == null) { Hiddenliner_setOldAnnotationInfoData(_sharedPtr, IntPtr.Zero); } else { Hiddenliner_setOldAnnotationInfoData(_sharedPtr, value.SharedPtr); }
            }
        }
        /// <summary>
        /// A new Point2D wraps each returned handle, so two reads are different objects even when
        /// the point is unchanged.
        /// </summary>
        public Fensarex.StrakonInterfaces.Geometry2D.Point2D Centroid
        {
            get { var tmpPtr = Hiddenliner_getCentroidData(_sharedPtr); if (tmpPtr == IntPtr.Zero) { return null; } else { return new Fensarex.StrakonInterfaces.Geometry2D.Point2D(tmpPtr); } }
            set
            {
                if (value == null) { Hiddenliner_setCentroidData(_sharedPtr, IntPtr.Zero); } else { Hiddenliner_setCentroidData(_sharedPtr, value.SharedPtr); }
            }
        }
        /// <summary>
        /// Same wrap-or-null pattern; assigning null sends IntPtr.Zero to the native setter.
        /// </summary>
        public Fensarex.StrakonInterfaces.DrawingData.LineList Lines
        {
            get { var tmpPtr = Hiddenliner_getLinesData(_sharedPtr); if (tmpPtr == IntPtr.Zero) { return null; } else { return new Fensarex.StrakonInterfaces.DrawingData.LineList(tmpPtr); } }
            set
            {
                if (value == null) { Hiddenliner_setLinesData(_sharedPtr, IntPtr.Zero); } else { Hiddenliner_setLinesData(_sharedPtr, value.SharedPtr); }
            }
        }
        /// <summary>
        /// Same wrap-or-null pattern as Lines, with CircleList.
        /// </summary>
        public Fensarex.StrakonInterfaces.DrawingData.CircleList Circles
        {
            get { var tmpPtr = Hiddenliner_getCirclesData(_sharedPtr); if (tmpPtr == IntPtr.Zero) { return null; } else { return new Fensarex.StrakonInterfaces.DrawingData.CircleList(tmpPtr); } }
            set
            {
                if (value == null) { Hiddenliner_setCirclesData(_sharedPtr, IntPtr.Zero); } else { Hiddenliner_setCirclesData(_sharedPtr, value.SharedPtr); }
            }
        }
        /// <summary>
        /// Same pattern as OldVertexInfo, reading and writing the separate NewVertexInfo field.
        /// </summary>
        public Fensarex.StrakonInterfaces.DrawingData.VertexInfoList NewVertexInfo
        {
            get { var tmpPtr = Hiddenliner_getNewVertexInfoData(_sharedPtr); if (tmpPtr == IntPtr.Zero) { return null; } else { return new Fensarex.StrakonInterfaces.DrawingData.VertexInfoList(tmpPtr); } }
            set
            {
                if (value == null) { Hiddenliner_setNewVertexInfoData(_sharedPtr, IntPtr.Zero); } else { Hiddenliner_setNewVertexInfoData(_sharedPtr, value.SharedPtr); }
            }
        }
        /// <summary>
        /// Same pattern as OldAnnotationInfo, reading and writing the separate NewAnnotationInfo
        /// field.
        /// </summary>
        public Fensarex.StrakonInterfaces.DrawingData.AnnotationInfoList NewAnnotationInfo
        {
            get { var tmpPtr = Hiddenliner_getNewAnnotationInfoData(_sharedPtr); if (tmpPtr == IntPtr.Zero) { return null; } else { return new Fensarex.StrakonInterfaces.DrawingData.AnnotationInfoList(tmpPtr); } }
            set
            {
                if (value == null) { Hiddenliner_setNewAnnotationInfoData(_sharedPtr, IntPtr.Zero); } else { Hiddenliner_setNewAnnotationInfoData(_sharedPtr, value.SharedPtr); }
            }
        }
        /// <summary>
        /// Each read copies the current element handles into a fresh ArrayFromC and builds a new
        /// ListWrapper of Polygon, wrapping each handle through the lambda. Each write replaces the
        /// native list in one call.
        /// </summary>
        public ListWrapper<Fensarex.StrakonInterfaces.Hiddenliner.Polygon> CurvePolygonsWithInfo
        {
            get
            {
                // Starts from ArrayFromC(0), which the native getter fills through the ref
                // parameter.
                ArrayFromC _tmpInternalArray = new ArrayFromC(0);
                Hiddenliner_getCurvePolygonsWithInfoData(ref _tmpInternalArray, _sharedPtr);
                // The wrapper also receives a new handle from CreateNonOwnedSharedPtr,
                // Hiddenliner_destroyData, and this field's add, clear, insert, remove and
                // removeAt natives; resize is not among them.
                return ArrayFromCSpecialization.DataAsListStructPtr<Fensarex.StrakonInterfaces.Hiddenliner.Polygon>(_tmpInternalArray, (IntPtr intptr) => { return new Fensarex.StrakonInterfaces.Hiddenliner.Polygon(intptr); }, CreateNonOwnedSharedPtr(), Hiddenliner_destroyData, Hiddenliner_addCurvePolygonsWithInfoData, Hiddenliner_clearCurvePolygonsWithInfoData, Hiddenliner_insertCurvePolygonsWithInfoData, Hiddenliner_removeCurvePolygonsWithInfoData, Hiddenliner_removeAtCurvePolygonsWithInfoData);
            }
            // Each element contributes its SharedPtr to a temporary ArrayFromC, which is disposed
            // only after the native setter has returned, so the buffer stays valid during the
            // call.
            set
            {
                ArrayFromC _tmpInternalArray = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFromListStructPtr<Fensarex.StrakonInterfaces.Hiddenliner.Polygon>(ref _tmpInternalArray, value, (structPtr) => { return structPtr.SharedPtr; });
                Hiddenliner_setCurvePolygonsWithInfoData(_sharedPtr, _tmpInternalArray);
                _tmpInternalArray.Dispose();
            }
        }

        /// <summary>
        /// Passes newSize to the native resize with no check; what a negative value does or what
        /// fills new slots is decided by the library.
        /// </summary>
        public void ResizeCurvePolygonsWithInfo(int newSize)
        {
            Hiddenliner_resizeCurvePolygonsWithInfoData(_sharedPtr, newSize);
        }

        /// <summary>
        /// Same read and write pattern as CurvePolygonsWithInfo, with CurvePolygon2D elements and
        /// this field's own natives.
        /// </summary>
        public ListWrapper<Fensarex.StrakonInterfaces.Geometry2D.CurvePolygon2D> SectionCurvePolygons
        {
            get
            {
                ArrayFromC _tmpInternalArray = new ArrayFromC(0);
                Hiddenliner_getSectionCurvePolygonsData(ref _tmpInternalArray, _sharedPtr);
                return ArrayFromCSpecialization.DataAsListStructPtr<Fensarex.StrakonInterfaces.Geometry2D.CurvePolygon2D>(_tmpInternalArray, (IntPtr intptr) => { return new Fensarex.StrakonInterfaces.Geometry2D.CurvePolygon2D(intptr); }, CreateNonOwnedSharedPtr(), Hiddenliner_destroyData, Hiddenliner_addSectionCurvePolygonsData, Hiddenliner_clearSectionCurvePolygonsData, Hiddenliner_insertSectionCurvePolygonsData, Hiddenliner_removeSectionCurvePolygonsData, Hiddenliner_removeAtSectionCurvePolygonsData);
            }
            set
            {
                ArrayFromC _tmpInternalArray = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFromListStructPtr<Fensarex.StrakonInterfaces.Geometry2D.CurvePolygon2D>(ref _tmpInternalArray, value, (structPtr) => { return structPtr.SharedPtr; });
                Hiddenliner_setSectionCurvePolygonsData(_sharedPtr, _tmpInternalArray);
                _tmpInternalArray.Dispose();
            }
        }

        /// <summary>
        /// Native resize for SectionCurvePolygons, with newSize passed unchecked.
        /// </summary>
        public void ResizeSectionCurvePolygons(int newSize)
        {
            Hiddenliner_resizeSectionCurvePolygonsData(_sharedPtr, newSize);
        }

        /// <summary>
        /// Same pattern with PartID elements. Nothing in this class ties its length to
        /// SectionCurvePolygons; each list is read, written and resized on its own.
        /// </summary>
        public ListWrapper<Fensarex.StrakonInterfaces.DrawingData.PartID> SectionCurvePolygonMaterialIds
        {
            get
            {
                ArrayFromC _tmpInternalArray = new ArrayFromC(0);
                Hiddenliner_getSectionCurvePolygonMaterialIdsData(ref _tmpInternalArray, _sharedPtr);
                return ArrayFromCSpecialization.DataAsListStructPtr<Fensarex.StrakonInterfaces.DrawingData.PartID>(_tmpInternalArray, (IntPtr intptr) => { return new Fensarex.StrakonInterfaces.DrawingData.PartID(intptr); }, CreateNonOwnedSharedPtr(), Hiddenliner_destroyData, Hiddenliner_addSectionCurvePolygonMaterialIdsData, Hiddenliner_clearSectionCurvePolygonMaterialIdsData, Hiddenliner_insertSectionCurvePolygonMaterialIdsData, Hiddenliner_removeSectionCurvePolygonMaterialIdsData, Hiddenliner_removeAtSectionCurvePolygonMaterialIdsData);
            }
            set
            {
                ArrayFromC _tmpInternalArray = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFromListStructPtr<Fensarex.StrakonInterfaces.DrawingData.PartID>(ref _tmpInternalArray, value, (structPtr) => { return structPtr.SharedPtr; });
                Hiddenliner_setSectionCurvePolygonMaterialIdsData(_sharedPtr, _tmpInternalArray);
                _tmpInternalArray.Dispose();
            }
        }

        /// <summary>
        /// Native resize for this list alone; SectionCurvePolygons is not resized with it.
        /// </summary>
        public void ResizeSectionCurvePolygonMaterialIds(int newSize)
        {
            Hiddenliner_resizeSectionCurvePolygonMaterialIdsData(_sharedPtr, newSize);
        }

        /// <summary>
        /// Double round trip to the native field; Equals compares it exactly.
        /// </summary>
        public double ScaleToModel
        {
            get { return Hiddenliner_getScaleToModelData(_sharedPtr); }
            set { Hiddenliner_setScaleToModelData(_sharedPtr, value); }
        }

        /// <summary>
        /// Same ListWrapper read and ArrayFromC write pattern, with Dimension elements.
        /// </summary>
        public ListWrapper<Fensarex.StrakonInterfaces.DrawingData.Dimension> Dimensions
        {
            get
            {
                ArrayFromC _tmpInternalArray = new ArrayFromC(0);
                Hiddenliner_getDimensionsData(ref _tmpInternalArray, _sharedPtr);
                return ArrayFromCSpecialization.DataAsListStructPtr<Fensarex.StrakonInterfaces.DrawingData.Dimension>(_tmpInternalArray, (IntPtr intptr) => { return new Fensarex.StrakonInterfaces.DrawingData.Dimension(intptr); }, CreateNonOwnedSharedPtr(), Hiddenliner_destroyData, Hiddenliner_addDimensionsData, Hiddenliner_clearDimensionsData, Hiddenliner_insertDimensionsData, Hiddenliner_removeDimensionsData, Hiddenliner_removeAtDimensionsData);
            }
            set
            {
                ArrayFromC _tmpInternalArray = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFromListStructPtr<Fensarex.StrakonInterfaces.DrawingData.Dimension>(ref _tmpInternalArray, value, (structPtr) => { return structPtr.SharedPtr; });
                Hiddenliner_setDimensionsData(_sharedPtr, _tmpInternalArray);
                _tmpInternalArray.Dispose();
            }
        }

        /// <summary>
        /// Native resize for Dimensions, with newSize passed unchecked.
        /// </summary>
        public void ResizeDimensions(int newSize)
        {
            Hiddenliner_resizeDimensionsData(_sharedPtr, newSize);
        }

        /// <summary>
        /// Bool round trip marshalled as a 4-byte BOOL.
        /// </summary>
        public bool WithTexture
        {
            get { return Hiddenliner_getWithTextureData(_sharedPtr); }
            set { Hiddenliner_setWithTextureData(_sharedPtr, value); }
        }

        /// <summary>
        /// Independent bool field; nothing in this class links it to WithTexture.
        /// </summary>
        public bool TextureInvalidValue
        {
            get { return Hiddenliner_getTextureInvalidValueData(_sharedPtr); }
            set { Hiddenliner_setTextureInvalidValueData(_sharedPtr, value); }
        }

        /// <summary>
        /// Reads convert the native ArrayFromC into a string through DataAsString; writes convert
        /// the string with ReadFrom into a temporary ArrayFromC that is disposed after the native
        /// setter returns.
        /// </summary>
        public string TexturePath
        {
            get
            {
                ArrayFromC _tmpInternalArray = new ArrayFromC(0);
                Hiddenliner_getTexturePathData(ref _tmpInternalArray, _sharedPtr);
                // The () => TexturePath callback re-enters this getter, and so makes a second
                // native read, whenever DataAsString invokes it.
                return ArrayFromCSpecialization.DataAsString(_tmpInternalArray, () => TexturePath);
            }
            set
            {
                ArrayFromC _tmpInternalArray = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref _tmpInternalArray, value);
                Hiddenliner_setTexturePathData(_sharedPtr, _tmpInternalArray);
                _tmpInternalArray.Dispose();
            }
        }

        /// <summary>
        /// Double round trip with no range check here.
        /// </summary>
        public double TextureDpmm
        {
            get { return Hiddenliner_getTextureDpmmData(_sharedPtr); }
            set { Hiddenliner_setTextureDpmmData(_sharedPtr, value); }
        }

        /// <summary>
        /// BboxMin and BboxMax are set by separate native calls; nothing here checks that the
        /// minimum lies below the maximum.
        /// </summary>
        public Fensarex.StrakonInterfaces.Geometry2D.Point2D BboxMin
        {
            get { var tmpPtr = Hiddenliner_getBboxMinData(_sharedPtr); if (tmpPtr == IntPtr.Zero) { return null; } else { return new Fensarex.StrakonInterfaces.Geometry2D.Point2D(tmpPtr); } }
            set
            {
                if (value == null) { Hiddenliner_setBboxMinData(_sharedPtr, IntPtr.Zero); } else { Hiddenliner_setBboxMinData(_sharedPtr, value.SharedPtr); }
            }
        }
        /// <summary>
        /// Same wrap-or-null pattern as BboxMin, on its own native field.
        /// </summary>
        public Fensarex.StrakonInterfaces.Geometry2D.Point2D BboxMax
        {
            get { var tmpPtr = Hiddenliner_getBboxMaxData(_sharedPtr); if (tmpPtr == IntPtr.Zero) { return null; } else { return new Fensarex.StrakonInterfaces.Geometry2D.Point2D(tmpPtr); } }
            set
            {
                if (value == null) { Hiddenliner_setBboxMaxData(_sharedPtr, IntPtr.Zero); } else { Hiddenliner_setBboxMaxData(_sharedPtr, value.SharedPtr); }
            }
        }
        /// <summary>
        /// Same wrap-or-null pattern with EdgeQualityInfoList.
        /// </summary>
        public Fensarex.StrakonInterfaces.DrawingData.EdgeQualityInfoList EdgeQualityInfoList
        {
            get { var tmpPtr = Hiddenliner_getEdgeQualityInfoListData(_sharedPtr); if (tmpPtr == IntPtr.Zero) { return null; } else { return new Fensarex.StrakonInterfaces.DrawingData.EdgeQualityInfoList(tmpPtr); } }
            set
            {
                if (value == null) { Hiddenliner_setEdgeQualityInfoListData(_sharedPtr, IntPtr.Zero); } else { Hiddenliner_setEdgeQualityInfoListData(_sharedPtr, value.SharedPtr); }
            }
        }
        /// <summary>
        /// Same ListWrapper read and ArrayFromC write pattern, with DatumLevel elements.
        /// </summary>
        public ListWrapper<Fensarex.StrakonInterfaces.DrawingData.DatumLevel> DatumLevels
        {
            get
            {
                ArrayFromC _tmpInternalArray = new ArrayFromC(0);
                Hiddenliner_getDatumLevelsData(ref _tmpInternalArray, _sharedPtr);
                return ArrayFromCSpecialization.DataAsListStructPtr<Fensarex.StrakonInterfaces.DrawingData.DatumLevel>(_tmpInternalArray, (IntPtr intptr) => { return new Fensarex.StrakonInterfaces.DrawingData.DatumLevel(intptr); }, CreateNonOwnedSharedPtr(), Hiddenliner_destroyData, Hiddenliner_addDatumLevelsData, Hiddenliner_clearDatumLevelsData, Hiddenliner_insertDatumLevelsData, Hiddenliner_removeDatumLevelsData, Hiddenliner_removeAtDatumLevelsData);
            }
            set
            {
                ArrayFromC _tmpInternalArray = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFromListStructPtr<Fensarex.StrakonInterfaces.DrawingData.DatumLevel>(ref _tmpInternalArray, value, (structPtr) => { return structPtr.SharedPtr; });
                Hiddenliner_setDatumLevelsData(_sharedPtr, _tmpInternalArray);
                _tmpInternalArray.Dispose();
            }
        }

        /// <summary>
        /// Native resize for DatumLevels, with newSize passed unchecked.
        /// </summary>
        public void ResizeDatumLevels(int newSize)
        {
            Hiddenliner_resizeDatumLevelsData(_sharedPtr, newSize);
        }

        /// <summary>
        /// Same ListWrapper read and ArrayFromC write pattern, with TextData elements.
        /// </summary>
        public ListWrapper<Fensarex.StrakonInterfaces.DialogConfiguration.TextData> Texts
        {
            get
            {
                ArrayFromC _tmpInternalArray = new ArrayFromC(0);
                Hiddenliner_getTextsData(ref _tmpInternalArray, _sharedPtr);
                return ArrayFromCSpecialization.DataAsListStructPtr<Fensarex.StrakonInterfaces.DialogConfiguration.TextData>(_tmpInternalArray, (IntPtr intptr) => { return new Fensarex.StrakonInterfaces.DialogConfiguration.TextData(intptr); }, CreateNonOwnedSharedPtr(), Hiddenliner_destroyData, Hiddenliner_addTextsData, Hiddenliner_clearTextsData, Hiddenliner_insertTextsData, Hiddenliner_removeTextsData, Hiddenliner_removeAtTextsData);
            }
            set
            {
                ArrayFromC _tmpInternalArray = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFromListStructPtr<Fensarex.StrakonInterfaces.DialogConfiguration.TextData>(ref _tmpInternalArray, value, (structPtr) => { return structPtr.SharedPtr; });
                Hiddenliner_setTextsData(_sharedPtr, _tmpInternalArray);
                _tmpInternalArray.Dispose();
            }
        }

        /// <summary>
        /// Native resize for Texts, with newSize passed unchecked.
        /// </summary>
        public void ResizeTexts(int newSize)
        {
            Hiddenliner_resizeTextsData(_sharedPtr, newSize);
        }

        /// <summary>
        /// Passed by value both ways with no null mapping, unlike the object-valued properties.
        /// </summary>
        public StreamablePtr TwoDGraphics
        {
            get { return Hiddenliner_getTwoDGraphicsData(_sharedPtr); }
            set { Hiddenliner_setTwoDGraphicsData(_sharedPtr, value); }
        }

        /// <summary>
        /// Bool round trip marshalled as a 4-byte BOOL, with no managed-side logic.
        /// </summary>
        public bool RemoveViewInStrakon
        {
            get { return Hiddenliner_getRemoveViewInStrakonData(_sharedPtr); }
            set { Hiddenliner_setRemoveViewInStrakonData(_sharedPtr, value); }
        }
    }
}
