/*
 * Wraps one native model-view record, reached through the handle in _sharedPtr, and exposes its
 * fields as properties whose getters and setters call straight into the native library, so nothing
 * is cached on the managed side. Scalar fields pass through as int, bool or double. Strings and
 * lists travel in ArrayFromC buffers. Nested objects come back as new wrapper instances around
 * returned handles, with a zero handle meaning null. List properties return a ListWrapper that
 * carries its own copied handle to this record plus the native edit functions. The handle comes
 * from the default constructor's native create call or is adopted by the IntPtr constructor, and
 * the finalizer releases it once.
 */
namespace Fensarex.StrakonInterfaces.DrawingData
{
    using System.Runtime.InteropServices;
    using System;
    using Fensarex.StrakonInterfaces.Core;
    using Fensarex.StrakonInterfaces.DrawingData;
    using Fensarex.StrakonInterfaces.Geometry2D;
    using Fensarex.StrakonInterfaces.Geometry3D;
    using Fensarex.StrakonInterfaces.TextManagement;

    [Serializable]
    public class ModelView : Fensarex.StrakonInterfaces.Core.Object, System.IEquatable<ModelView> , IHasSharedPtr, System.ICloneable
    {
        /// <summary>
        /// Allocates a new native record and returns its handle; in the shown code only the default
        /// constructor calls it, and the finalizer is what later releases the result.
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeModelView();
        
        /// <summary>
        /// Copy and clone are separate native entry points: CreateNonOwnedSharedPtr uses this copy
        /// call to obtain an extra handle for list wrappers, while MakeClone uses the clone call
        /// below.
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCopyModelView(IntPtr ptr);
        
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCloneModelView(IntPtr ptr);

        /// <summary>
        /// Produces a handle that refers to no record; only CreateNonOwnedEmptySharedPtr calls it.
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeEmptySharedPtrModelView();

        /// <summary>
        /// The bool return uses default P/Invoke marshaling, a four-byte Win32 BOOL, so the native
        /// side must return that width for the result to read correctly.
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DrawingData_isEmptySharedPtrModelView(IntPtr ptr);

        /// <summary>
        /// Releases a handle; the finalizer and DestroySharedPtr call it, and every list getter
        /// passes it to its ListWrapper so that wrapper can release the handle it was given.
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_destroyModelView(IntPtr ptr);

        //Type
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DrawingData_getTypeModelView(IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setTypeModelView(IntPtr ptr, int Type);
        
        //SubType
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DrawingData_getSubTypeModelView(IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setSubTypeModelView(IntPtr ptr, int SubType);
        
        //Mode
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DrawingData_getModeModelView(IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setModeModelView(IntPtr ptr, int Mode);
        
        //ModelFile
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_getModelFileModelView(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setModelFileModelView(IntPtr ptr, ArrayFromC ModelFile);
        
        //ShowSlabs
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DrawingData_getShowSlabsModelView(IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setShowSlabsModelView(IntPtr ptr, bool ShowSlabs);
        
        //OffsetCoord
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_getOffsetCoordModelView(IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setOffsetCoordModelView(IntPtr ptr, IntPtr OffsetCoord);
        
        //SegmentIDs
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_resizeSegmentIDsModelView(IntPtr ptr, int newSize);

        /// <summary>
        /// List edits take the element's own handle rather than a copied value, so the element
        /// wrapper passed in must still hold a live handle at call time.
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_addSegmentIDsModelView(IntPtr ptr, IntPtr objSharedPtr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_clearSegmentIDsModelView(IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_insertSegmentIDsModelView(IntPtr ptr, int idx, IntPtr objSharedPtr);

        /// <summary>
        /// Unlike removeAt, remove-by-handle reports through its bool result whether anything was
        /// removed.
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DrawingData_removeSegmentIDsModelView(IntPtr ptr, IntPtr objSharedPtr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_removeAtSegmentIDsModelView(IntPtr ptr, int idx);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_getSegmentIDsModelView(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setSegmentIDsModelView(IntPtr ptr, ArrayFromC SegmentIDs);
        
        //CutPolygon
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_getCutPolygonModelView(IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setCutPolygonModelView(IntPtr ptr, IntPtr CutPolygon);
        
        //CutHeight
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DrawingData_getCutHeightModelView(IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setCutHeightModelView(IntPtr ptr, double CutHeight);
        
        //CubeViewData
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_getCubeViewDataModelView(IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setCubeViewDataModelView(IntPtr ptr, IntPtr CubeViewData);
        
        //VertexInfos
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_getVertexInfosModelView(IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setVertexInfosModelView(IntPtr ptr, IntPtr VertexInfos);
        
        //HiddenIds
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_resizeHiddenIdsModelView(IntPtr ptr, int newSize);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_addHiddenIdsModelView(IntPtr ptr, IntPtr objSharedPtr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_clearHiddenIdsModelView(IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_insertHiddenIdsModelView(IntPtr ptr, int idx, IntPtr objSharedPtr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DrawingData_removeHiddenIdsModelView(IntPtr ptr, IntPtr objSharedPtr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_removeAtHiddenIdsModelView(IntPtr ptr, int idx);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_getHiddenIdsModelView(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setHiddenIdsModelView(IntPtr ptr, ArrayFromC HiddenIds);
        
        //AnnotationIds
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_resizeAnnotationIdsModelView(IntPtr ptr, int newSize);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_addAnnotationIdsModelView(IntPtr ptr, IntPtr objSharedPtr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_clearAnnotationIdsModelView(IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_insertAnnotationIdsModelView(IntPtr ptr, int idx, IntPtr objSharedPtr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DrawingData_removeAnnotationIdsModelView(IntPtr ptr, IntPtr objSharedPtr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_removeAtAnnotationIdsModelView(IntPtr ptr, int idx);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_getAnnotationIdsModelView(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setAnnotationIdsModelView(IntPtr ptr, ArrayFromC AnnotationIds);
        
        //AdditionalIds
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_resizeAdditionalIdsModelView(IntPtr ptr, int newSize);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_addAdditionalIdsModelView(IntPtr ptr, IntPtr objSharedPtr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_clearAdditionalIdsModelView(IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_insertAdditionalIdsModelView(IntPtr ptr, int idx, IntPtr objSharedPtr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DrawingData_removeAdditionalIdsModelView(IntPtr ptr, IntPtr objSharedPtr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_removeAtAdditionalIdsModelView(IntPtr ptr, int idx);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_getAdditionalIdsModelView(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setAdditionalIdsModelView(IntPtr ptr, ArrayFromC AdditionalIds);
        
        //Date
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_getDateModelView(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setDateModelView(IntPtr ptr, ArrayFromC Date);
        
        //IdOfTheInstallationSegment
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_getIdOfTheInstallationSegmentModelView(IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setIdOfTheInstallationSegmentModelView(IntPtr ptr, IntPtr IdOfTheInstallationSegment);
        
        //LineCorrections
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_resizeLineCorrectionsModelView(IntPtr ptr, int newSize);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_addLineCorrectionsModelView(IntPtr ptr, IntPtr objSharedPtr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_clearLineCorrectionsModelView(IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_insertLineCorrectionsModelView(IntPtr ptr, int idx, IntPtr objSharedPtr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DrawingData_removeLineCorrectionsModelView(IntPtr ptr, IntPtr objSharedPtr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_removeAtLineCorrectionsModelView(IntPtr ptr, int idx);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_getLineCorrectionsModelView(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setLineCorrectionsModelView(IntPtr ptr, ArrayFromC LineCorrections);
        
        //AdditionalViewData
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern Fensarex.Util.StreamablePtr DrawingData_getAdditionalViewDataModelView(IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setAdditionalViewDataModelView(IntPtr ptr, Fensarex.Util.StreamablePtr AdditionalViewData);
        
        //SurfaceEdgeSymbols
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_resizeSurfaceEdgeSymbolsModelView(IntPtr ptr, int newSize);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_addSurfaceEdgeSymbolsModelView(IntPtr ptr, IntPtr objSharedPtr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_clearSurfaceEdgeSymbolsModelView(IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_insertSurfaceEdgeSymbolsModelView(IntPtr ptr, int idx, IntPtr objSharedPtr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DrawingData_removeSurfaceEdgeSymbolsModelView(IntPtr ptr, IntPtr objSharedPtr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_removeAtSurfaceEdgeSymbolsModelView(IntPtr ptr, int idx);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_getSurfaceEdgeSymbolsModelView(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setSurfaceEdgeSymbolsModelView(IntPtr ptr, ArrayFromC SurfaceEdgeSymbols);
        
        //EdgeQualityInfoList
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_getEdgeQualityInfoListModelView(IntPtr ptr);

        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DrawingData_setEdgeQualityInfoListModelView(IntPtr ptr, IntPtr EdgeQualityInfoList);
        
        /// <summary>
        /// Compares property by property in a fixed order and returns false at the first
        /// difference, so later properties are not read once one differs. Every comparison reads
        /// both sides through native calls, and each list read builds a fresh ListWrapper. For
        /// wrapper-typed properties, null on both sides counts as equal and null on one side as
        /// unequal; for example, this.OffsetCoord null with other.OffsetCoord set returns false
        /// before SegmentIDs is read.
        /// </summary>
        public bool Equals(ModelView other)
		{
			{
				// Type, SubType and Mode are plain ints, so this is exact value equality.
				if (!this.Type.Equals(other.Type))
				{
					return false;
				}
			}
			{
				if (!this.SubType.Equals(other.SubType))
				{
					return false;
				}
			}
			{
				if (!this.Mode.Equals(other.Mode))
				{
					return false;
				}
			}
			{
				// ModelFile is a string here, so string.Equals gives an ordinal, case-sensitive
				// match.
				if (!this.ModelFile.Equals(other.ModelFile))
				{
					return false;
				}
			}
			{
				if (!this.ShowSlabs.Equals(other.ShowSlabs))
				{
					return false;
				}
			}
			{
				// The XOR-style test catches the one-side-null case first; the else branch then
				// calls Equals only when both sides exist, so a null is never dereferenced.
				if ((this.OffsetCoord == null) != (other.OffsetCoord == null))
				{
					return false;
				}
				else if (this.OffsetCoord != null && other.OffsetCoord != null)
				{
					if (!this.OffsetCoord.Equals(other.OffsetCoord))
					{
						return false;
					}
				}
			}
			{
				// Each side is a new ListWrapper built on read, so what counts as equal for these
				// lists is decided by ListWrapper.Equals, not by comparing handles here.
				if (!this.SegmentIDs.Equals(other.SegmentIDs))
				{
					return false;
				}
			}
			{
				if ((this.CutPolygon == null) != (other.CutPolygon == null))
				{
					return false;
				}
				else if (this.CutPolygon != null && other.CutPolygon != null)
				{
					if (!this.CutPolygon.Equals(other.CutPolygon))
					{
						return false;
					}
				}
			}
			{
				// double.Equals is exact with no tolerance, so 1.0 and 1.0000001 differ; it treats
				// NaN as equal to NaN and 0.0 as equal to -0.0.
				if (!this.CutHeight.Equals(other.CutHeight))
				{
					return false;
				}
			}
			{
				if ((this.CubeViewData == null) != (other.CubeViewData == null))
				{
					return false;
				}
				else if (this.CubeViewData != null && other.CubeViewData != null)
				{
					if (!this.CubeViewData.Equals(other.CubeViewData))
					{
						return false;
					}
				}
			}
			{
				if ((this.VertexInfos == null) != (other.VertexInfos == null))
				{
					return false;
				}
				else if (this.VertexInfos != null && other.VertexInfos != null)
				{
					if (!this.VertexInfos.Equals(other.VertexInfos))
					{
						return false;
					}
				}
			}
			{
				if (!this.HiddenIds.Equals(other.HiddenIds))
				{
					return false;
				}
			}
			{
				if (!this.AnnotationIds.Equals(other.AnnotationIds))
				{
					return false;
				}
			}
			{
				if (!this.AdditionalIds.Equals(other.AdditionalIds))
				{
					return false;
				}
			}
			{
				if (!this.Date.Equals(other.Date))
				{
					return false;
				}
			}
			{
				if ((this.IdOfTheInstallationSegment == null) != (other.IdOfTheInstallationSegment == null))
				{
					return false;
				}
				else if (this.IdOfTheInstallationSegment != null && other.IdOfTheInstallationSegment != null)
				{
					if (!this.IdOfTheInstallationSegment.Equals(other.IdOfTheInstallationSegment))
					{
						return false;
					}
				}
			}
			{
				if (!this.LineCorrections.Equals(other.LineCorrections))
				{
					return false;
				}
			}
			{
				// Compared through StreamablePtr's own Equals with no null guard, matching its
				// by-value marshaling.
				if (!this.AdditionalViewData.Equals(other.AdditionalViewData))
				{
					return false;
				}
			}
			{
				if (!this.SurfaceEdgeSymbols.Equals(other.SurfaceEdgeSymbols))
				{
					return false;
				}
			}

			{
				if ((this.EdgeQualityInfoList == null) != (other.EdgeQualityInfoList == null))
				{
					return false;
				}
				else if (this.EdgeQualityInfoList != null && other.EdgeQualityInfoList != null)
				{
					if (!this.EdgeQualityInfoList.Equals(other.EdgeQualityInfoList))
					{
						return false;
					}
				}
			}
			// Reached only when every property above matched.
			return true;
		}
        
		/// <summary>
		/// Hides the base MakeClone with a typed version. An empty wrapper (zero handle) yields
		/// null with no native call; otherwise the native clone handle is adopted by a new wrapper,
		/// whose finalizer will release it.
		/// </summary>
		public new ModelView MakeClone()
		{
			if (this._sharedPtr == IntPtr.Zero) {
				return null;
			}
			else {
				return new ModelView(DrawingData_makeCloneModelView(_sharedPtr));
			}
		}
        
        /// <summary>
        /// Hides object.MemberwiseClone inside this class with a throwing version, because a field
        /// copy would leave two wrappers with one handle and both finalizers would destroy it.
        /// </summary>
        private new object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}
        /// <summary>
        /// Satisfies ICloneable by delegating to MakeClone, so it also returns null for an empty
        /// wrapper.
        /// </summary>
        public object Clone()
		{
			return this.MakeClone();
		}
        /// <summary>
        /// No wrapper stores the returned handle, so no finalizer releases it; the caller keeps it
        /// and can release it with DestroySharedPtr.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
			return DrawingData_makeEmptySharedPtrModelView();
        }

        /// <summary>
        /// Creates the native record first, so the default-value methods below can already set
        /// properties through a valid handle.
        /// </summary>
        public ModelView()
        {
			this._sharedPtr = DrawingData_makeModelView();
            // GetType() is the runtime type, so a public parameterless method named DefaultObject
            // declared on this class or a subclass is found and run; if none exists the step is
            // skipped. GetMethod by name alone throws AmbiguousMatchException if such a method is
            // overloaded.
            var method = this.GetType().GetMethod("DefaultObject");
            if (method != null) {
                method.Invoke(this, null);
            }
            // Runs after DefaultObject, so defaults set here override any the first step set on
            // the same fields.
            var method2 = this.GetType().GetMethod("DefaultModelView");
            if (method2 != null) {
                method2.Invoke(this, null);
            }
        }
        
        /// <summary>
        /// Adopts the given handle without copying it, and the finalizer will destroy it, so each
        /// handle must be given to only one wrapper or it is destroyed twice.
        /// </summary>
        public ModelView(IntPtr psharedptr)
        {
            this._sharedPtr = psharedptr;
        }
        
        /// <summary>
        /// Returns a second handle from the native copy call, which list getters hand to their
        /// ListWrapper together with the destroy function; an empty wrapper yields zero rather than
        /// calling native code with a zero handle.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
			if (this._sharedPtr != IntPtr.Zero) {
				return DrawingData_makeCopyModelView(this._sharedPtr);
			}
			else {
				return IntPtr.Zero;
			}
        }
        
		/// <summary>
		/// A zero handle counts as empty without a native call; any other handle is asked of the
		/// native side, so a non-zero handle can still report empty.
		/// </summary>
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr == IntPtr.Zero) {
				return true;
			}
			else {
				return DrawingData_isEmptySharedPtrModelView(psharedptr);
			}
		}
        
        /// <summary>
        /// Zero is ignored, so calling this on a handle from CreateNonOwnedSharedPtr of an empty
        /// wrapper is harmless.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
			if (psharedptr != IntPtr.Zero) {
				DrawingData_destroyModelView(psharedptr);
			}
		}
        
        /// <summary>
        /// Releases the handle once and zeroes the field inside the lock, so a repeat pass finds
        /// zero and does not destroy it a second time.
        /// </summary>
        ~ModelView()
        {
			lock (this)
			{
				if (this._sharedPtr != IntPtr.Zero) {					
					DrawingData_destroyModelView(this._sharedPtr);	
					this._sharedPtr = IntPtr.Zero;
				}
			}
        }

		/// <summary>
		/// Each read and write is a separate native call with no caching, so reading twice costs
		/// two calls and can observe a change made through another wrapper of the same record.
		/// </summary>
		public int Type
		{
			get {
				return DrawingData_getTypeModelView(this._sharedPtr);
			}
			set {
				DrawingData_setTypeModelView(this._sharedPtr, value);
			}
		}
		public int SubType
		{
			get {
				return DrawingData_getSubTypeModelView(this._sharedPtr);
			}
			set {
				DrawingData_setSubTypeModelView(this._sharedPtr, value);
			}
		}
		public int Mode
		{
			get {
				return DrawingData_getModeModelView(this._sharedPtr);
			}
			set {
				DrawingData_setModeModelView(this._sharedPtr, value);
			}
		}
		/// <summary>
		/// Strings cross the boundary in an ArrayFromC buffer rather than as a marshaled string.
		/// </summary>
		public string ModelFile
		{
			get {
				// Starts from an empty buffer that the native getter fills through the ref
				// parameter.
				ArrayFromC _tmpRetVal = new ArrayFromC(0);
				DrawingData_getModelFileModelView(ref _tmpRetVal, this._sharedPtr);
				// DataAsString receives the filled buffer plus a delegate that reads this same
				// property again; how it uses that delegate is decided inside DataAsString.
				return ArrayFromCSpecialization.DataAsString(_tmpRetVal, () => ModelFile);
			}
			set {
				// Copies the managed string into a new buffer, passes it to the native setter,
				// then disposes the buffer after the call returns.
				var _value = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref _value, value);
				DrawingData_setModelFileModelView(this._sharedPtr, _value);
				_value.Dispose();
			}
		}
		public bool ShowSlabs
		{
			get {
				return DrawingData_getShowSlabsModelView(this._sharedPtr);
			}
			set {
				DrawingData_setShowSlabsModelView(this._sharedPtr, value);
			}
		}
		/// <summary>
		/// Each read wraps the returned handle in a new Point2D, so two reads give two distinct
		/// objects; a zero handle maps to null.
		/// </summary>
		public Fensarex.StrakonInterfaces.Geometry2D.Point2D OffsetCoord
		{
			get {
				IntPtr _tmpRetVal = DrawingData_getOffsetCoordModelView(this._sharedPtr);
				if (_tmpRetVal == IntPtr.Zero)
				{
					return null;
				}
				else 
				{
					return new Fensarex.StrakonInterfaces.Geometry2D.Point2D(_tmpRetVal);
				}
			}
			set {
	   			// Null passes a zero handle to the native setter; otherwise the value's own handle
	   			// is handed over.
	   			if (value == null) {
					DrawingData_setOffsetCoordModelView(this._sharedPtr, IntPtr.Zero);	
				}
				else {
					DrawingData_setOffsetCoordModelView(this._sharedPtr, value.SharedPtr);
				}
			}
		}
		/// <summary>
		/// The returned list is a view built on each read: it holds a copied handle to this record
		/// and the native add, clear, insert, remove and removeAt functions, and builds each
		/// element by wrapping its handle in a new SegmentID.
		/// </summary>
		public ListWrapper<SegmentID> SegmentIDs
		{
			get {
				ArrayFromC _tmpRetVal = new ArrayFromC(0);
				DrawingData_getSegmentIDsModelView(ref _tmpRetVal, this._sharedPtr);
				return ArrayFromCSpecialization.DataAsListStructPtr<SegmentID>(_tmpRetVal, (IntPtr intptr) => new SegmentID(intptr), CreateNonOwnedSharedPtr(), DrawingData_destroyModelView, DrawingData_addSegmentIDsModelView, DrawingData_clearSegmentIDsModelView, DrawingData_insertSegmentIDsModelView, DrawingData_removeSegmentIDsModelView, DrawingData_removeAtSegmentIDsModelView);
			}
			set {
				var _value = new ArrayFromC(0);
				// Collects each element's SharedPtr into the buffer, so the list passed in is
				// turned into handles before the native setter runs; the buffer is disposed after
				// that call.
				ArrayFromCSpecialization.ReadFromListStructPtr<SegmentID>(ref _value, value, (SegmentID structPtr) => structPtr.SharedPtr);
				DrawingData_setSegmentIDsModelView(this._sharedPtr, _value);
				_value.Dispose();
			}
		}
        
		/// <summary>
		/// Passes the requested size to the native resize; what fills newly added slots is decided
		/// on the native side.
		/// </summary>
		public void ResizeSegmentIDs(int newSize)
		{
			DrawingData_resizeSegmentIDsModelView(this._sharedPtr, newSize);
		}
		/// <summary>
		/// Same pattern as OffsetCoord: zero maps to null, and each read builds a new Loop3D around
		/// the returned handle.
		/// </summary>
		public Fensarex.StrakonInterfaces.Geometry3D.Loop3D CutPolygon
		{
			get {
				IntPtr _tmpRetVal = DrawingData_getCutPolygonModelView(this._sharedPtr);
				if (_tmpRetVal == IntPtr.Zero)
				{
					return null;
				}
				else 
				{
					return new Fensarex.StrakonInterfaces.Geometry3D.Loop3D(_tmpRetVal);
				}
			}
			set {
	   			if (value == null) {
					DrawingData_setCutPolygonModelView(this._sharedPtr, IntPtr.Zero);	
				}
				else {
					DrawingData_setCutPolygonModelView(this._sharedPtr, value.SharedPtr);
				}
			}
		}
		/// <summary>
		/// Passed as a raw double in both directions, with no range check on the managed side.
		/// </summary>
		public double CutHeight
		{
			get {
				return DrawingData_getCutHeightModelView(this._sharedPtr);
			}
			set {
				DrawingData_setCutHeightModelView(this._sharedPtr, value);
			}
		}
		/// <summary>
		/// Zero maps to null on read, and null writes a zero handle to clear the field.
		/// </summary>
		public CubeViewData CubeViewData
		{
			get {
				IntPtr _tmpRetVal = DrawingData_getCubeViewDataModelView(this._sharedPtr);
				if (_tmpRetVal == IntPtr.Zero)
				{
					return null;
				}
				else 
				{
					return new CubeViewData(_tmpRetVal);
				}
			}
			set {
	   			if (value == null) {
					DrawingData_setCubeViewDataModelView(this._sharedPtr, IntPtr.Zero);	
				}
				else {
					DrawingData_setCubeViewDataModelView(this._sharedPtr, value.SharedPtr);
				}
			}
		}
		/// <summary>
		/// Same null-to-zero pattern; each read returns a new VertexInfoList wrapper.
		/// </summary>
		public VertexInfoList VertexInfos
		{
			get {
				IntPtr _tmpRetVal = DrawingData_getVertexInfosModelView(this._sharedPtr);
				if (_tmpRetVal == IntPtr.Zero)
				{
					return null;
				}
				else 
				{
					return new VertexInfoList(_tmpRetVal);
				}
			}
			set {
	   			if (value == null) {
					DrawingData_setVertexInfosModelView(this._sharedPtr, IntPtr.Zero);	
				}
				else {
					DrawingData_setVertexInfosModelView(this._sharedPtr, value.SharedPtr);
				}
			}
		}
		/// <summary>
		/// Elements are wrapped as StringStruct from their handles; editing uses the HiddenIds
		/// native functions handed to the ListWrapper.
		/// </summary>
		public ListWrapper<Fensarex.StrakonInterfaces.TextManagement.StringStruct> HiddenIds
		{
			get {
				ArrayFromC _tmpRetVal = new ArrayFromC(0);
				DrawingData_getHiddenIdsModelView(ref _tmpRetVal, this._sharedPtr);
				return ArrayFromCSpecialization.DataAsListStructPtr<Fensarex.StrakonInterfaces.TextManagement.StringStruct>(_tmpRetVal, (IntPtr intptr) => new Fensarex.StrakonInterfaces.TextManagement.StringStruct(intptr), CreateNonOwnedSharedPtr(), DrawingData_destroyModelView, DrawingData_addHiddenIdsModelView, DrawingData_clearHiddenIdsModelView, DrawingData_insertHiddenIdsModelView, DrawingData_removeHiddenIdsModelView, DrawingData_removeAtHiddenIdsModelView);
			}
			set {
				var _value = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFromListStructPtr<Fensarex.StrakonInterfaces.TextManagement.StringStruct>(ref _value, value, (Fensarex.StrakonInterfaces.TextManagement.StringStruct structPtr) => structPtr.SharedPtr);
				DrawingData_setHiddenIdsModelView(this._sharedPtr, _value);
				_value.Dispose();
			}
		}
        
		public void ResizeHiddenIds(int newSize)
		{
			DrawingData_resizeHiddenIdsModelView(this._sharedPtr, newSize);
		}
		/// <summary>
		/// Built like SegmentIDs but with PartID elements and the AnnotationIds native functions.
		/// </summary>
		public ListWrapper<PartID> AnnotationIds
		{
			get {
				ArrayFromC _tmpRetVal = new ArrayFromC(0);
				DrawingData_getAnnotationIdsModelView(ref _tmpRetVal, this._sharedPtr);
				return ArrayFromCSpecialization.DataAsListStructPtr<PartID>(_tmpRetVal, (IntPtr intptr) => new PartID(intptr), CreateNonOwnedSharedPtr(), DrawingData_destroyModelView, DrawingData_addAnnotationIdsModelView, DrawingData_clearAnnotationIdsModelView, DrawingData_insertAnnotationIdsModelView, DrawingData_removeAnnotationIdsModelView, DrawingData_removeAtAnnotationIdsModelView);
			}
			set {
				var _value = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFromListStructPtr<PartID>(ref _value, value, (PartID structPtr) => structPtr.SharedPtr);
				DrawingData_setAnnotationIdsModelView(this._sharedPtr, _value);
				_value.Dispose();
			}
		}
        
		public void ResizeAnnotationIds(int newSize)
		{
			DrawingData_resizeAnnotationIdsModelView(this._sharedPtr, newSize);
		}
		/// <summary>
		/// Also PartID elements, but wired to the AdditionalIds native functions, so it edits a
		/// separate native list from AnnotationIds.
		/// </summary>
		public ListWrapper<PartID> AdditionalIds
		{
			get {
				ArrayFromC _tmpRetVal = new ArrayFromC(0);
				DrawingData_getAdditionalIdsModelView(ref _tmpRetVal, this._sharedPtr);
				return ArrayFromCSpecialization.DataAsListStructPtr<PartID>(_tmpRetVal, (IntPtr intptr) => new PartID(intptr), CreateNonOwnedSharedPtr(), DrawingData_destroyModelView, DrawingData_addAdditionalIdsModelView, DrawingData_clearAdditionalIdsModelView, DrawingData_insertAdditionalIdsModelView, DrawingData_removeAdditionalIdsModelView, DrawingData_removeAtAdditionalIdsModelView);
			}
			set {
				var _value = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFromListStructPtr<PartID>(ref _value, value, (PartID structPtr) => structPtr.SharedPtr);
				DrawingData_setAdditionalIdsModelView(this._sharedPtr, _value);
				_value.Dispose();
			}
		}
        
		public void ResizeAdditionalIds(int newSize)
		{
			DrawingData_resizeAdditionalIdsModelView(this._sharedPtr, newSize);
		}
		/// <summary>
		/// Follows the same buffer round trip as ModelFile; the text is passed through as given,
		/// with no parsing on the managed side.
		/// </summary>
		public string Date
		{
			get {
				ArrayFromC _tmpRetVal = new ArrayFromC(0);
				DrawingData_getDateModelView(ref _tmpRetVal, this._sharedPtr);
				return ArrayFromCSpecialization.DataAsString(_tmpRetVal, () => Date);
			}
			set {
				var _value = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref _value, value);
				DrawingData_setDateModelView(this._sharedPtr, _value);
				_value.Dispose();
			}
		}
		/// <summary>
		/// A single SegmentID, not a list; zero maps to null and null clears it.
		/// </summary>
		public SegmentID IdOfTheInstallationSegment
		{
			get {
				IntPtr _tmpRetVal = DrawingData_getIdOfTheInstallationSegmentModelView(this._sharedPtr);
				if (_tmpRetVal == IntPtr.Zero)
				{
					return null;
				}
				else 
				{
					return new SegmentID(_tmpRetVal);
				}
			}
			set {
	   			if (value == null) {
					DrawingData_setIdOfTheInstallationSegmentModelView(this._sharedPtr, IntPtr.Zero);	
				}
				else {
					DrawingData_setIdOfTheInstallationSegmentModelView(this._sharedPtr, value.SharedPtr);
				}
			}
		}
		/// <summary>
		/// Elements are wrapped as LineCorrectionData from their handles; the setter collects each
		/// element's SharedPtr as the other list setters do.
		/// </summary>
		public ListWrapper<LineCorrectionData> LineCorrections
		{
			get {
				ArrayFromC _tmpRetVal = new ArrayFromC(0);
				DrawingData_getLineCorrectionsModelView(ref _tmpRetVal, this._sharedPtr);
				return ArrayFromCSpecialization.DataAsListStructPtr<LineCorrectionData>(_tmpRetVal, (IntPtr intptr) => new LineCorrectionData(intptr), CreateNonOwnedSharedPtr(), DrawingData_destroyModelView, DrawingData_addLineCorrectionsModelView, DrawingData_clearLineCorrectionsModelView, DrawingData_insertLineCorrectionsModelView, DrawingData_removeLineCorrectionsModelView, DrawingData_removeAtLineCorrectionsModelView);
			}
			set {
				var _value = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFromListStructPtr<LineCorrectionData>(ref _value, value, (LineCorrectionData structPtr) => structPtr.SharedPtr);
				DrawingData_setLineCorrectionsModelView(this._sharedPtr, _value);
				_value.Dispose();
			}
		}
        
		public void ResizeLineCorrections(int newSize)
		{
			DrawingData_resizeLineCorrectionsModelView(this._sharedPtr, newSize);
		}
		/// <summary>
		/// Unlike the other object properties this has no null handling: the value is passed and
		/// returned as is.
		/// </summary>
		public Fensarex.Util.StreamablePtr AdditionalViewData
		{
			get {
				return DrawingData_getAdditionalViewDataModelView(this._sharedPtr);
			}
			set {
				DrawingData_setAdditionalViewDataModelView(this._sharedPtr, value);
			}
		}
		/// <summary>
		/// Elements are wrapped as SurfaceEdgeSymbol and edits go through the SurfaceEdgeSymbols
		/// native functions.
		/// </summary>
		public ListWrapper<SurfaceEdgeSymbol> SurfaceEdgeSymbols
		{
			get {
				ArrayFromC _tmpRetVal = new ArrayFromC(0);
				DrawingData_getSurfaceEdgeSymbolsModelView(ref _tmpRetVal, this._sharedPtr);
				return ArrayFromCSpecialization.DataAsListStructPtr<SurfaceEdgeSymbol>(_tmpRetVal, (IntPtr intptr) => new SurfaceEdgeSymbol(intptr), CreateNonOwnedSharedPtr(), DrawingData_destroyModelView, DrawingData_addSurfaceEdgeSymbolsModelView, DrawingData_clearSurfaceEdgeSymbolsModelView, DrawingData_insertSurfaceEdgeSymbolsModelView, DrawingData_removeSurfaceEdgeSymbolsModelView, DrawingData_removeAtSurfaceEdgeSymbolsModelView);
			}
			set {
				var _value = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFromListStructPtr<SurfaceEdgeSymbol>(ref _value, value, (SurfaceEdgeSymbol structPtr) => structPtr.SharedPtr);
				DrawingData_setSurfaceEdgeSymbolsModelView(this._sharedPtr, _value);
				_value.Dispose();
			}
		}
        
		/// <summary>
		/// Resizes the native SurfaceEdgeSymbols list in place; wrappers read before the call were
		/// built from the earlier contents.
		/// </summary>
		public void ResizeSurfaceEdgeSymbols(int newSize)
		{
			DrawingData_resizeSurfaceEdgeSymbolsModelView(this._sharedPtr, newSize);
		}

		/// <summary>
		/// Zero maps to null on read; null writes a zero handle and any other value hands over its
		/// own handle.
		/// </summary>
		public EdgeQualityInfoList EdgeQualityInfoList
		{
			get {
				IntPtr _tmpRetVal = DrawingData_getEdgeQualityInfoListModelView(this._sharedPtr);
				if (_tmpRetVal == IntPtr.Zero)
				{
					return null;
				}
				else 
				{
					return new EdgeQualityInfoList(_tmpRetVal);
				}
			}
			set {
	   			if (value == null) {
					DrawingData_setEdgeQualityInfoListModelView(this._sharedPtr, IntPtr.Zero);	
				}
				else {
					DrawingData_setEdgeQualityInfoListModelView(this._sharedPtr, value.SharedPtr);
				}
			}
		}
    }
}
