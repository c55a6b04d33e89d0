/*
 * Small unsafe helpers that work on raw pointers into native-style containers of geometry,
 * property and record types. Most of them copy an iterator or pointer value, read through a
 * pointer-to-pointer, return their argument unchanged, or forward a range to an external copy or
 * relocate routine. The Free...Object methods run a per-type cleanup routine first and then delete
 * the memory only when bit 0 of flags is set. The Replace...Data methods call a routine on the
 * target before overwriting its first pointer field. Every method is static and keeps no state, so
 * it acts only on memory the caller passes in.
 */
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;

internal partial class Module1
{
    /// <summary>
    /// Copies the pointer stored at _UIt into _It as one 64-bit store, so both slots then point at
    /// the same FaceCache element. Neither element is read or modified. Every Assign...Iterator
    /// method below uses this same single-word copy for its own element type.
    /// </summary>
    internal static unsafe void AssignFaceCacheIterator(DkGeo.HullImplFaceData.FaceCache** _It, DkGeo.HullImplFaceData.FaceCache** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }

    /// <summary>
    /// The body is empty, so a call over any range, including one where _First equals _Last, leaves
    /// the elements and both iterator slots as they were.
    /// </summary>
    internal static unsafe void ReleaseFaceAttributesIndexRange(DkGeo.FaceAttributesIndex** _First, DkGeo.FaceAttributesIndex** _Last)
    {
    }

    /// <summary>
    /// Same single-word pointer copy as AssignFaceCacheIterator, for FaceAttributesIndex slots.
    /// </summary>
    internal static unsafe void AssignFaceAttributesIndexIterator(DkGeo.FaceAttributesIndex** _It, DkGeo.FaceAttributesIndex** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }

    /// <summary>
    /// Empty body: no NativeRecord62 element in the range is touched.
    /// </summary>
    internal static unsafe void ReleaseBjeRange(DkCore.NativeRecord62** _First, DkCore.NativeRecord62** _Last)
    {
    }

    /// <summary>
    /// Single 64-bit copy of the iterator value; the pointee is not read.
    /// </summary>
    internal static unsafe void AssignBjeIterator(DkCore.NativeRecord62** _It, DkCore.NativeRecord62** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }

    /// <summary>
    /// Hands _Ptr to abtl together with _Al and a fixed count of 1uL, so exactly one cfc element is
    /// passed per call. DeallocateCfcElement further down makes the identical call.
    /// </summary>
    internal static unsafe void DeallocateOneCfc(std.BsnAlias* _Al, std.cfc* _Ptr)
    {
        abtl(_Al, _Ptr, 1uL);
    }

    /// <summary>
    /// Empty body: the HalfedgeIndex range is left as it is.
    /// </summary>
    internal static unsafe void ReleaseHalfedgeIndexRange(DkGeo.HalfedgeIndex** _First, DkGeo.HalfedgeIndex** _Last)
    {
    }

    internal static unsafe void AssignHalfedgeIndexIterator(DkGeo.HalfedgeIndex** _It, DkGeo.HalfedgeIndex** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }

    /// <summary>
    /// Same one-element shape as DeallocateOneCfc, but for a cfd pointer, with abtn and a
    /// NeighborIdCarrier as the first argument.
    /// </summary>
    internal static unsafe void DeallocateOneCfd(std.NeighborIdCarrier* _Al, std.cfd* _Ptr)
    {
        abtn(_Al, _Ptr, 1uL);
    }

    /// <summary>
    /// Empty body for Curve2dSegment ranges.
    /// </summary>
    internal static unsafe void ReleaseCurve2dSegmentRange(DkGeo.Curve2dSegment** _First, DkGeo.Curve2dSegment** _Last)
    {
    }

    internal static unsafe void AssignCurve2dSegmentIterator(DkGeo.Curve2dSegment** _It, DkGeo.Curve2dSegment** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }

    /// <summary>
    /// The Release and Destroy forms for Property ranges both have empty bodies. Individual
    /// Property objects are handled by ReleasePropertyObject and FreePropertyObject, which call
    /// alis.
    /// </summary>
    internal static unsafe void ReleasePropertyRange(DkProp.Property** _First, DkProp.Property** _Last)
    {
    }

    internal static unsafe void DestroyPropertyRange(DkProp.Property** _First, DkProp.Property** _Last)
    {
    }

    internal static unsafe void AssignPropertyIterator(DkProp.Property** _It, DkProp.Property** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }

    /// <summary>
    /// Passes _First, _Last and _Dest to abyk in that order and returns abyk's pointer result
    /// unchanged, with no checks of its own.
    /// </summary>
    internal static unsafe std.HashNode* CopyStdHmRange(std.HashNode* _First, std.HashNode* _Last, std.HashNode* _Dest)
    {
        return abyk(_First, _Last, _Dest);
    }

    /// <summary>
    /// Copies the HashNode iterator value as one 64-bit word.
    /// </summary>
    internal static unsafe void AssignStdHmIterator(std.HashNode** _It, std.HashNode** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }

    /// <summary>
    /// The Range form takes the addresses of iterator slots, while the Span form below takes
    /// element pointers directly. Both have empty bodies.
    /// </summary>
    internal static unsafe void ReleaseIfcElementRange(DkGeo.IfcBuildingElementSubClass** _First, DkGeo.IfcBuildingElementSubClass** _Last)
    {
    }

    internal static unsafe void ReleaseIfcElementSpan(DkGeo.IfcBuildingElementSubClass* _First, DkGeo.IfcBuildingElementSubClass* _Last)
    {
    }

    /// <summary>
    /// Returns _Arg unchanged. The To...Pointer helpers in this file do no conversion, offsetting
    /// or null check.
    /// </summary>
    internal static unsafe DkGeo.IfcBuildingElementSubClass* ToIfcElementPointer(DkGeo.IfcBuildingElementSubClass* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Single-word copy of the IfcBuildingElementSubClass iterator.
    /// </summary>
    internal static unsafe void AssignIfcElementIterator(DkGeo.IfcBuildingElementSubClass** _It, DkGeo.IfcBuildingElementSubClass** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }

    internal static unsafe void ReleaseIfcElementPointerRange(DkGeo.IfcBuildingElementSubClass** _First, DkGeo.IfcBuildingElementSubClass** _Last)
    {
    }

    /// <summary>
    /// Identity: the same SurfaceQualityId address comes back.
    /// </summary>
    internal static unsafe DkGeo.SurfaceQualityId* ToSurfaceQualityIdPointer(DkGeo.SurfaceQualityId* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The Release, Span and Destroy forms for SurfaceQualityId all have empty bodies.
    /// </summary>
    internal static unsafe void ReleaseSurfaceQualityIdRange(DkGeo.SurfaceQualityId** _First, DkGeo.SurfaceQualityId** _Last)
    {
    }

    internal static unsafe void ReleaseSurfaceQualityIdSpan(DkGeo.SurfaceQualityId* _First, DkGeo.SurfaceQualityId* _Last)
    {
    }

    internal static unsafe void DestroySurfaceQualityIdRange(DkGeo.SurfaceQualityId** _First, DkGeo.SurfaceQualityId** _Last)
    {
    }

    internal static unsafe void AssignSurfaceQualityIdIterator(DkGeo.SurfaceQualityId** _It, DkGeo.SurfaceQualityId** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }

    /// <summary>
    /// Point3d ranges are released with no work done, in both the slot and span forms.
    /// </summary>
    internal static unsafe void ReleasePoint3dRange(DkGeo.Point3d** _First, DkGeo.Point3d** _Last)
    {
    }

    internal static unsafe void ReleasePoint3dSpan(DkGeo.Point3d* _First, DkGeo.Point3d* _Last)
    {
    }

    /// <summary>
    /// The Plane release, span and destroy helpers have empty bodies, so a call changes nothing.
    /// </summary>
    internal static unsafe void ReleasePlaneRange(DkGeo.Plane** _First, DkGeo.Plane** _Last)
    {
    }

    internal static unsafe void ReleasePlaneSpan(DkGeo.Plane* _First, DkGeo.Plane* _Last)
    {
    }

    /// <summary>
    /// Copies the Plane iterator slot as one 64-bit value.
    /// </summary>
    internal static unsafe void AssignPlaneIterator(DkGeo.Plane** _It, DkGeo.Plane** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }

    internal static unsafe void DestroyPlaneRange(DkGeo.Plane** _First, DkGeo.Plane** _Last)
    {
    }

    /// <summary>
    /// Identity conversion for Point3d pointers.
    /// </summary>
    internal static unsafe DkGeo.Point3d* ToPoint3dPointer(DkGeo.Point3d* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void AssignPoint3dIterator(DkGeo.Point3d** _It, DkGeo.Point3d** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }

    internal static unsafe void DestroyPoint3dRange(DkGeo.Point3d** _First, DkGeo.Point3d** _Last)
    {
    }

    /// <summary>
    /// Double ranges need no per-element release here; both forms are empty.
    /// </summary>
    internal static unsafe void ReleaseDoubleRange(double** _First, double** _Last)
    {
    }

    internal static unsafe void ReleaseDoubleSpan(double* _First, double* _Last)
    {
    }

    /// <summary>
    /// Writes the double found at value into ptr and returns ptr so the call can be chained.
    /// AssignDoubleValue below has the same body. Example: if *value is 2.5, *ptr becomes 2.5 and
    /// the result equals ptr.
    /// </summary>
    internal static unsafe double* CopyDoubleValue(double* ptr, double* value)
    {
        *ptr = *value;
        return ptr;
    }

    /// <summary>
    /// Same store-then-return-destination as CopyDoubleValue.
    /// </summary>
    internal static unsafe double* AssignDoubleValue(double* ptr, double* value)
    {
        *ptr = *value;
        return ptr;
    }

    internal static unsafe void AssignDoubleIterator(double** _It, double** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }

    /// <summary>
    /// Empty bodies for both the release and destroy forms of DetailId ranges. Single DetailId
    /// objects go through ReleaseDetailIdObject instead.
    /// </summary>
    internal static unsafe void ReleaseDetailIdRange(DkCore.DetailId** _First, DkCore.DetailId** _Last)
    {
    }

    internal static unsafe void DestroyDetailIdRange(DkCore.DetailId** _First, DkCore.DetailId** _Last)
    {
    }

    internal static unsafe void AssignDetailIdIterator(DkCore.DetailId** _It, DkCore.DetailId** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }

    /// <summary>
    /// Roadway and gradient error spans are released with no work; both bodies are empty.
    /// </summary>
    internal static unsafe void ReleaseRoadwayErrorSpan(DkGeo.Roadway.RoadwayDataErrorInfo* _First, DkGeo.Roadway.RoadwayDataErrorInfo* _Last)
    {
    }

    internal static unsafe void ReleaseGradientErrorSpan(DkGeo.Gradient.GradientDataErrorInfo* _First, DkGeo.Gradient.GradientDataErrorInfo* _Last)
    {
    }

    /// <summary>
    /// Copies one int* slot into another as a 64-bit word.
    /// </summary>
    internal static unsafe void AssignIntIterator2(int** _It, int** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }

    /// <summary>
    /// Chooses cleanup from the alternative index _Idx. Index 0 runs nothing. Index 1 treats _Obj
    /// as a SegmentId and passes it to alib. Any other value, for example 2, treats _Obj as a
    /// HullEdgeId and passes it to alip. Only _Idx and _Obj decide what happens.
    /// </summary>
    internal static unsafe void DestroyHullEdgeOrSegmentVariant(ulong _Idx, std.ContainerC.__l3.bwo* _Func, std.BwmNode* _Obj)
    {
        // Index 0 skips both calls entirely.
        if (_Idx != 0uL)
        {
            // Every index other than 0 and 1 lands on the HullEdgeId branch, not only 2.
            if (_Idx != 1uL)
            {
                alip((DkGeo.HullEdgeId*)_Obj);
            }
            else
            {
                alib((DkGeo.CurvePolygon2d.SegmentId*)_Obj);
            }
        }
    }

    /// <summary>
    /// LoopIndex ranges and spans are released with no work.
    /// </summary>
    internal static unsafe void ReleaseLoopIndexRange(DkGeo.LoopIndex** _First, DkGeo.LoopIndex** _Last)
    {
    }

    internal static unsafe void ReleaseLoopIndexSpan(DkGeo.LoopIndex* _First, DkGeo.LoopIndex* _Last)
    {
    }

    /// <summary>
    /// Empty release bodies for SegmentationRegion in both the slot and span forms.
    /// </summary>
    internal static unsafe void ReleaseSegmentationRegionRange(DkGeo.SegmentationRegion** _First, DkGeo.SegmentationRegion** _Last)
    {
    }

    internal static unsafe void ReleaseSegmentationRegionSpan(DkGeo.SegmentationRegion* _First, DkGeo.SegmentationRegion* _Last)
    {
    }

    /// <summary>
    /// Empty body: NativeRecord52 slots in the range are not visited. Single objects go through
    /// ReleaseBsbObject.
    /// </summary>
    internal static unsafe void ReleaseBsbRange(DkCore.NativeRecord52** _First, DkCore.NativeRecord52** _Last)
    {
    }

    /// <summary>
    /// The loop-cache, hull loop data and face-cache range helpers that follow all have empty
    /// bodies.
    /// </summary>
    internal static unsafe void ReleaseLoopCacheRange(DkGeo.HullImplLoopData.Cache** _First, DkGeo.HullImplLoopData.Cache** _Last)
    {
    }

    internal static unsafe void ReleaseLoopCacheSpan(DkGeo.HullImplLoopData.Cache* _First, DkGeo.HullImplLoopData.Cache* _Last)
    {
    }

    internal static unsafe void ReleaseHullLoopDataRange(DkGeo.HullLoopData** _First, DkGeo.HullLoopData** _Last)
    {
    }

    internal static unsafe void ReleaseFaceCacheRange(DkGeo.HullImplFaceData.FaceCache** _First, DkGeo.HullImplFaceData.FaceCache** _Last)
    {
    }

    internal static unsafe void ReleaseFaceCacheSpan(DkGeo.HullImplFaceData.FaceCache* _First, DkGeo.HullImplFaceData.FaceCache* _Last)
    {
    }

    /// <summary>
    /// Empty destroy bodies for FaceAttributesIndex and NativeRecord62 ranges.
    /// </summary>
    internal static unsafe void DestroyFaceAttributesIndexRange(DkGeo.FaceAttributesIndex** _First, DkGeo.FaceAttributesIndex** _Last)
    {
    }

    internal static unsafe void DestroyBjeRange(DkCore.NativeRecord62** _First, DkCore.NativeRecord62** _Last)
    {
    }

    /// <summary>
    /// Same three-way dispatch as DestroyHullEdgeOrSegmentVariant. Index 0 does nothing, index 1
    /// reinterprets _Obj as NativeRecord54 for aadr, and any higher index reinterprets it as
    /// NativeRecord53 for aaqs. aaqs is also the routine ReleaseCurvedLoopDataObject uses.
    /// </summary>
    internal static unsafe void DestroyCurvedOrBsoVariant(ulong _Idx, std.et.__l3.bye* _Func, std.byc* _Obj)
    {
        // With index 0 neither routine is called.
        if (_Idx != 0uL)
        {
            if (_Idx != 1uL)
            {
                aaqs((DkCore.NativeRecord53*)_Obj);
            }
            else
            {
                aadr((DkCore.NativeRecord54*)_Obj);
            }
        }
    }

    /// <summary>
    /// Empty release bodies for CurvedLoopData ranges and, just below, for HalfedgeIndex destroy
    /// ranges and spans.
    /// </summary>
    internal static unsafe void ReleaseCurvedLoopDataRange(DkGeo.HullImplCurvedData.CurvedLoopData** _First, DkGeo.HullImplCurvedData.CurvedLoopData** _Last)
    {
    }

    internal static unsafe void DestroyHalfedgeIndexRange(DkGeo.HalfedgeIndex** _First, DkGeo.HalfedgeIndex** _Last)
    {
    }

    internal static unsafe void DestroyHalfedgeIndexSpan(DkGeo.HalfedgeIndex* _First, DkGeo.HalfedgeIndex* _Last)
    {
    }

    /// <summary>
    /// The condition reduces to _Idx == 1, so only that index reaches aais; index 0 and indexes
    /// from 2 upward do nothing. aais receives the object reinterpreted as a PlanarFace together
    /// with a second argument of 0U.
    /// </summary>
    internal static unsafe void InvokePlanarFaceDestructor(ulong _Idx, std.ep.__l3.byl* _Func, std.PlanarFaceHandle* _Obj)
    {
        if (_Idx != 0uL && _Idx == 1uL)
        {
            aais((DkGeo.HullCurvedFaceId.PlanarFace*)_Obj, 0U);
        }
    }

    /// <summary>
    /// NeighborId ranges have empty release and destroy helpers.
    /// </summary>
    internal static unsafe void ReleaseNeighborIdRange(DkGeo.FaceId.NeighborId** _First, DkGeo.FaceId.NeighborId** _Last)
    {
    }

    internal static unsafe void DestroyNeighborIdRange(DkGeo.FaceId.NeighborId** _First, DkGeo.FaceId.NeighborId** _Last)
    {
    }

    /// <summary>
    /// Single-word copy of a NeighborId iterator slot.
    /// </summary>
    internal static unsafe void AssignNeighborIdIterator(DkGeo.FaceId.NeighborId** _It, DkGeo.FaceId.NeighborId** _UIt)
    {
        *(long*)_It = *(long*)_UIt;
    }

    /// <summary>
    /// Returns the StationPlane double pointer unchanged.
    /// </summary>
    internal static unsafe ApBridge.StationPlane** ToStationPlanePointer(ApBridge.StationPlane** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the cfc pointer held at value into _Obj as one 64-bit word, with no return value.
    /// CopyCfcPointerToLocation does the same but returns the destination.
    /// </summary>
    internal static unsafe void AssignCfcPointer(std.cfc** _Obj, std.cfc** value)
    {
        *(long*)_Obj = *(long*)value;
    }

    /// <summary>
    /// Same single-word store for cfd pointers.
    /// </summary>
    internal static unsafe void AssignCfdPointer(std.cfd** _Obj, std.cfd** value)
    {
        *(long*)_Obj = *(long*)value;
    }

    /// <summary>
    /// Empty release body for CurvedHalfedgeData ranges. Single objects go through
    /// ReleaseCurvedHalfedgeDataObject.
    /// </summary>
    internal static unsafe void ReleaseCurvedHalfedgeDataRange(DkGeo.HullImplCurvedData.CurvedHalfedgeData** _First, DkGeo.HullImplCurvedData.CurvedHalfedgeData** _Last)
    {
    }

    /// <summary>
    /// Identity conversion for blx pointers.
    /// </summary>
    internal static unsafe std.blx* ToStdBlxPointer(std.blx* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The result is always left itself; the value of right does not affect it.
    /// </summary>
    [SpecialName]
    internal static unsafe std.cbu* AdvanceCbuPointer(std.cbu* left, std.cbu* right)
    {
        return left;
    }

    /// <summary>
    /// This and the following Release...Storage helpers for the chq through cil types have empty
    /// bodies, so the storage passed in is not changed. The cjs, cjt and cju variants near the end
    /// do make calls.
    /// </summary>
    internal static unsafe void ReleaseChqStorage(std.chq* storage)
    {
    }

    internal static unsafe void ReleaseChrStorage(std.chr* storage)
    {
    }

    internal static unsafe void ReleaseChsStorage(std.chs* storage)
    {
    }

    internal static unsafe void ReleaseChtStorage(std.cht* storage)
    {
    }

    internal static unsafe void ReleaseChuStorage(std.chu* storage)
    {
    }

    internal static unsafe void ReleaseChwStorage(std.chw* storage)
    {
    }

    internal static unsafe void ReleaseChxStorage(std.chx* storage)
    {
    }

    internal static unsafe void ReleaseCiaStorage(std.cia* storage)
    {
    }

    internal static unsafe void ReleaseCibStorage(std.cib* storage)
    {
    }

    internal static unsafe void ReleaseCigStorage(std.cig* storage)
    {
    }

    internal static unsafe void ReleaseCijStorage(std.cij* storage)
    {
    }

    internal static unsafe void ReleaseCilStorage(std.cil* storage)
    {
    }

    /// <summary>
    /// Calls abtr on target while it still holds its previous contents, then writes the address of
    /// newData into target's first 8 bytes. The order matters: reversing the two steps would make
    /// abtr see newData instead of the old pointer.
    /// </summary>
    internal static unsafe void ReplaceBoaData(DkCore.NativeRecord68* target, DkCore.Impl.ArrayData* newData)
    {
        abtr(target);
        *(long*)target = (long)newData;
    }

    /// <summary>
    /// When isUnique is true the range goes to abim; otherwise it goes to acif, the same routine
    /// CopyRoadwayErrorRange uses. Both receive first, last and dest in that order and return
    /// nothing to the caller here.
    /// </summary>
    internal static unsafe void RelocateRoadwayErrorRange([MarshalAs(UnmanagedType.U1)] bool isUnique, DkGeo.Roadway.RoadwayDataErrorInfo* first, DkGeo.Roadway.RoadwayDataErrorInfo* last, DkGeo.Roadway.RoadwayDataErrorInfo* dest)
    {
        if (isUnique)
        {
            abim(first, last, dest);
        }
        else
        {
            acif(first, last, dest);
        }
    }

    /// <summary>
    /// Same call-then-overwrite order as ReplaceBoaData, with abts on a NativeRecord104.
    /// </summary>
    internal static unsafe void ReplaceBobData(DkCore.NativeRecord104* target, DkCore.Impl.ArrayData* newData)
    {
        abts(target);
        *(long*)target = (long)newData;
    }

    /// <summary>
    /// A true flag selects abis; false selects acig, which CopyStdBocRange also calls.
    /// </summary>
    internal static unsafe void RelocateStdBocRange([MarshalAs(UnmanagedType.U1)] bool isUnique, std.CursorTarget* first, std.CursorTarget* last, std.CursorTarget* dest)
    {
        if (isUnique)
        {
            abis(first, last, dest);
        }
        else
        {
            acig(first, last, dest);
        }
    }

    /// <summary>
    /// abtt runs on the old contents before the first pointer field of target is set to newData.
    /// </summary>
    internal static unsafe void ReplaceBodData(DkCore.NativeRecord51* target, DkCore.Impl.ArrayData* newData)
    {
        abtt(target);
        *(long*)target = (long)newData;
    }

    /// <summary>
    /// A true flag selects abiy; false selects acih, the copy routine behind
    /// CopyGradientErrorRange.
    /// </summary>
    internal static unsafe void RelocateGradientErrorRange([MarshalAs(UnmanagedType.U1)] bool isUnique, DkGeo.Gradient.GradientDataErrorInfo* first, DkGeo.Gradient.GradientDataErrorInfo* last, DkGeo.Gradient.GradientDataErrorInfo* dest)
    {
        if (isUnique)
        {
            abiy(first, last, dest);
        }
        else
        {
            acih(first, last, dest);
        }
    }

    /// <summary>
    /// Calls abtu on target first, then replaces its leading pointer with newData.
    /// </summary>
    internal static unsafe void ReplaceBoeData(DkCore.NativeRecord50* target, DkCore.Impl.ArrayData* newData)
    {
        abtu(target);
        *(long*)target = (long)newData;
    }

    /// <summary>
    /// Dispatches GradientData ranges: abje when isUnique is true, acii otherwise (see
    /// CopyGradientDataRange).
    /// </summary>
    internal static unsafe void RelocateGradientDataRange([MarshalAs(UnmanagedType.U1)] bool isUnique, DkGeo.Gradient.GradientData* first, DkGeo.Gradient.GradientData* last, DkGeo.Gradient.GradientData* dest)
    {
        if (isUnique)
        {
            abje(first, last, dest);
        }
        else
        {
            acii(first, last, dest);
        }
    }

    /// <summary>
    /// abtv is called before the overwrite, for the same reason given on ReplaceBoaData.
    /// </summary>
    internal static unsafe void ReplaceBohData(DkCore.NativeRecord3* target, DkCore.Impl.ArrayData* newData)
    {
        abtv(target);
        *(long*)target = (long)newData;
    }

    /// <summary>
    /// A true flag selects abjk; false selects acij, shared with CopyGuidingCurveEntryRange.
    /// </summary>
    internal static unsafe void RelocateGuidingCurveEntryRange([MarshalAs(UnmanagedType.U1)] bool isUnique, ApBridge.GlobalGuidingCurveDialogEntry* first, ApBridge.GlobalGuidingCurveDialogEntry* last, ApBridge.GlobalGuidingCurveDialogEntry* dest)
    {
        if (isUnique)
        {
            abjk(first, last, dest);
        }
        else
        {
            acij(first, last, dest);
        }
    }

    /// <summary>
    /// Example: with isUnique false this is the same as calling CopyIntRange(first, last, dest),
    /// since both reach acik. With isUnique true the range goes to abjq.
    /// </summary>
    internal static unsafe void RelocateIntRange([MarshalAs(UnmanagedType.U1)] bool isUnique, int* first, int* last, int* dest)
    {
        if (isUnique)
        {
            abjq(first, last, dest);
        }
        else
        {
            acik(first, last, dest);
        }
    }

    /// <summary>
    /// abtw runs on the old contents, then the first 8 bytes of target receive the address of
    /// newData.
    /// </summary>
    internal static unsafe void ReplaceBogData(DkCore.NativeRecord97* target, DkCore.Impl.ArrayData* newData)
    {
        abtw(target);
        *(long*)target = (long)newData;
    }

    /// <summary>
    /// Selects abka for a true flag and acil, shared with CopyStdBofRange, for false.
    /// </summary>
    internal static unsafe void RelocateStdBofRange([MarshalAs(UnmanagedType.U1)] bool isUnique, std.BofItem* first, std.BofItem* last, std.BofItem* dest)
    {
        if (isUnique)
        {
            abka(first, last, dest);
        }
        else
        {
            acil(first, last, dest);
        }
    }

    /// <summary>
    /// Selects abmz for a true flag and acim, shared with CopyDoubleRange, for false.
    /// </summary>
    internal static unsafe void RelocateDoubleRange([MarshalAs(UnmanagedType.U1)] bool isUnique, double* first, double* last, double* dest)
    {
        if (isUnique)
        {
            abmz(first, last, dest);
        }
        else
        {
            acim(first, last, dest);
        }
    }

    /// <summary>
    /// This and the following Init...FromSource helpers have empty bodies: target is not written,
    /// and a by-value _Source is simply dropped when the call returns.
    /// </summary>
    internal static unsafe void InitCelFromSource(std.cel* target, std.bcp _Source)
    {
    }

    internal static unsafe void InitCemFromSource(std.cem* target, std.bdj _Source)
    {
    }

    internal static unsafe void InitCenFromSource(std.cen* target, std.civ* _Source)
    {
    }

    internal static unsafe void InitCeoFromSource(std.ceo* target, std.bdn _Source)
    {
    }

    internal static unsafe void InitCeqFromSource(std.ceq* target, std.bdw _Source)
    {
    }

    internal static unsafe void InitCezFromSource(std.cez* target, std.bef _Source)
    {
    }

    internal static unsafe void InitCfaFromSource(std.cfa* target, std.bep _Source)
    {
    }

    internal static unsafe void InitCfbFromSource(std.cfb* target, std.bes _Source)
    {
    }

    internal static unsafe void InitCenFromAlternateSource(std.cen* target, std.bev _Source)
    {
    }

    internal static unsafe void InitCfeFromSource(std.cfe* target, std.bey _Source)
    {
    }

    /// <summary>
    /// Forwards both node pointers to xxx in (_Obj, value) order; nothing else happens here.
    /// </summary>
    internal static unsafe void AssignStdHmValue(std.HashNode* _Obj, std.HashNode* value)
    {
        xxx(_Obj, value);
    }

    /// <summary>
    /// Reads and returns the pointer stored at _Val. _Val must be a readable address, but the
    /// pointer it holds is returned as is, even if it is null.
    /// </summary>
    internal static unsafe DkGeo.Roadway.RoadwayDataErrorInfo* DerefRoadwayErrorInfoPointer(DkGeo.Roadway.RoadwayDataErrorInfo** _Val)
    {
        return *_Val;
    }

    /// <summary>
    /// Identity conversion; the same double pointer comes back.
    /// </summary>
    internal static unsafe DkGeo.Roadway.RoadwayDataErrorInfo** ToRoadwayErrorInfoPointerPointer(DkGeo.Roadway.RoadwayDataErrorInfo** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.CursorTarget** ToStdBocPointerPointer(std.CursorTarget** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reads the GradientDataErrorInfo pointer stored in the slot.
    /// </summary>
    internal static unsafe DkGeo.Gradient.GradientDataErrorInfo* DerefGradientErrorInfoPointer(DkGeo.Gradient.GradientDataErrorInfo** _Val)
    {
        return *_Val;
    }

    internal static unsafe DkGeo.Gradient.GradientDataErrorInfo** ToGradientErrorInfoPointerPointer(DkGeo.Gradient.GradientDataErrorInfo** _Arg)
    {
        return _Arg;
    }

    internal static unsafe DkGeo.Gradient.GradientData** ToGradientDataPointerPointer(DkGeo.Gradient.GradientData** _Arg)
    {
        return _Arg;
    }

    internal static unsafe ApBridge.GlobalGuidingCurveDialogEntry** ToGuidingCurveEntryPointerPointer(ApBridge.GlobalGuidingCurveDialogEntry** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the int* held in the slot. ToIntPointerPointer and ToIntPointerSlot return the slot
    /// address itself.
    /// </summary>
    internal static unsafe int* DerefIntPointer(int** _Val)
    {
        return *_Val;
    }

    internal static unsafe int** ToIntPointerPointer(int** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the OptionalHandle address unchanged.
    /// </summary>
    internal static unsafe isocpp_p0201.OptionalHandle* ToBpnPointer(isocpp_p0201.OptionalHandle* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Passes destination and source to accd in that order; this method does no copying of its own.
    /// </summary>
    internal static unsafe void AssignBpnValue(isocpp_p0201.OptionalHandle* _Obj, isocpp_p0201.OptionalHandle* value)
    {
        accd(_Obj, value);
    }

    internal static unsafe DkGeo.CurveLoop2d** ToCurveLoop2dPointerPointer(DkGeo.CurveLoop2d** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.BofItem** ToStdBofPointerPointer(std.BofItem** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ArrayHandle** ToStdBxfPointerPointer(std.ArrayHandle** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// DerefLoopIndexPointer and DerefLoopIndexPointerCopy have identical bodies, each reading the
    /// stored pointer.
    /// </summary>
    internal static unsafe DkGeo.LoopIndex* DerefLoopIndexPointer(DkGeo.LoopIndex** _Val)
    {
        return *_Val;
    }

    internal static unsafe DkGeo.LoopIndex* DerefLoopIndexPointerCopy(DkGeo.LoopIndex** _Val)
    {
        return *_Val;
    }

    internal static unsafe DkGeo.LoopIndex** ToLoopIndexPointerPointer(DkGeo.LoopIndex** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Both SegmentationRegion dereference helpers read the same slot and return its pointer.
    /// </summary>
    internal static unsafe DkGeo.SegmentationRegion* DerefSegmentationRegionPointer(DkGeo.SegmentationRegion** _Val)
    {
        return *_Val;
    }

    internal static unsafe DkGeo.SegmentationRegion* DerefSegmentationRegionPointerCopy(DkGeo.SegmentationRegion** _Val)
    {
        return *_Val;
    }

    internal static unsafe DkGeo.SegmentationRegion** ToSegmentationRegionPointerPointer(DkGeo.SegmentationRegion** _Arg)
    {
        return _Arg;
    }

    internal static unsafe DkCore.NativeRecord52** ToBsbPointerPointer(DkCore.NativeRecord52** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The plain and Copy forms behave the same: one read through _Val.
    /// </summary>
    internal static unsafe DkGeo.HullImplLoopData.Cache* DerefLoopCachePointer(DkGeo.HullImplLoopData.Cache** _Val)
    {
        return *_Val;
    }

    internal static unsafe DkGeo.HullImplLoopData.Cache* DerefLoopCachePointerCopy(DkGeo.HullImplLoopData.Cache** _Val)
    {
        return *_Val;
    }

    internal static unsafe DkGeo.HullImplLoopData.Cache** ToLoopCachePointerPointer(DkGeo.HullImplLoopData.Cache** _Arg)
    {
        return _Arg;
    }

    internal static unsafe DkGeo.HullLoopData** ToHullLoopDataPointerPointer(DkGeo.HullLoopData** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reads the FaceCache pointer held in the slot. The Copy form below is identical.
    /// </summary>
    internal static unsafe DkGeo.HullImplFaceData.FaceCache* DerefFaceCachePointer(DkGeo.HullImplFaceData.FaceCache** _Val)
    {
        return *_Val;
    }

    internal static unsafe DkGeo.HullImplFaceData.FaceCache* DerefFaceCachePointerCopy(DkGeo.HullImplFaceData.FaceCache** _Val)
    {
        return *_Val;
    }

    internal static unsafe DkGeo.HullImplFaceData.FaceCache** ToFaceCachePointerPointer(DkGeo.HullImplFaceData.FaceCache** _Arg)
    {
        return _Arg;
    }

    internal static unsafe DkGeo.FaceAttributesIndex** ToFaceAttributesIndexPointerPointer(DkGeo.FaceAttributesIndex** _Arg)
    {
        return _Arg;
    }

    internal static unsafe DkCore.NativeRecord62** ToBjePointerPointer(DkCore.NativeRecord62** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Replaces the pointer in *_Val with *_New_val and returns the value that was there before.
    /// Example: if *_Val holds A and *_New_val holds B, then *_Val becomes B, A is returned, and
    /// *_New_val still holds B.
    /// </summary>
    internal static unsafe std.cfc* ExchangeCfcPointer(std.cfc** _Val, std.cfc** _New_val)
    {
        // The old value must be captured before the store, otherwise it would be lost.
        var num = *_Val;
        *(long*)_Val = *(long*)_New_val;
        return num;
    }

    /// <summary>
    /// Same call as DeallocateOneCfc: abtl with a count of 1uL.
    /// </summary>
    internal static unsafe void DeallocateCfcElement(std.BsnAlias* _Al, std.cfc* _Ptr)
    {
        abtl(_Al, _Ptr, 1uL);
    }

    /// <summary>
    /// Empty body: the cfc slot and what it points to are left unchanged.
    /// </summary>
    internal static unsafe void ReleaseCfcPointer(std.cfc** _Obj)
    {
    }

    /// <summary>
    /// Reads the HalfedgeIndex pointer held in the slot. The Copy form is identical.
    /// </summary>
    internal static unsafe DkGeo.HalfedgeIndex* DerefHalfedgeIndexPointer(DkGeo.HalfedgeIndex** _Val)
    {
        return *_Val;
    }

    internal static unsafe DkGeo.HalfedgeIndex* DerefHalfedgeIndexPointerCopy(DkGeo.HalfedgeIndex** _Val)
    {
        return *_Val;
    }

    internal static unsafe DkGeo.HalfedgeIndex** ToHalfedgeIndexPointerPointer(DkGeo.HalfedgeIndex** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same exchange pattern as ExchangeCfcPointer, for cfd slots: the new value goes in and the
    /// old value comes back.
    /// </summary>
    internal static unsafe std.cfd* ExchangeCfdPointer(std.cfd** _Val, std.cfd** _New_val)
    {
        var num = *_Val;
        *(long*)_Val = *(long*)_New_val;
        return num;
    }

    /// <summary>
    /// Empty body for cfd slots.
    /// </summary>
    internal static unsafe void ReleaseCfdPointer(std.cfd** _Obj)
    {
    }

    internal static unsafe DkGeo.Curve2dSegment** ToCurve2dSegmentPointerPointer(DkGeo.Curve2dSegment** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Runs alis on the Property. FreePropertyObject makes the same call before optionally deleting
    /// the memory.
    /// </summary>
    internal static unsafe void ReleasePropertyObject(DkProp.Property* _Obj)
    {
        alis(_Obj);
    }

    internal static unsafe DkProp.Property** ToPropertyPointerPointer(DkProp.Property** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reads the IfcBuildingElementSubClass pointer stored in the slot.
    /// </summary>
    internal static unsafe DkGeo.IfcBuildingElementSubClass* DerefIfcElementPointer(DkGeo.IfcBuildingElementSubClass** _Val)
    {
        return *_Val;
    }

    internal static unsafe DkGeo.IfcBuildingElementSubClass** ToIfcElementPointerPointer(DkGeo.IfcBuildingElementSubClass** _Arg)
    {
        return _Arg;
    }

    internal static unsafe DkGeo.IfcBuildingElementSubClass* DerefIfcElementPointerCopy(DkGeo.IfcBuildingElementSubClass** _Val)
    {
        return *_Val;
    }

    /// <summary>
    /// Both SurfaceQualityId dereference helpers return the pointer held in the slot.
    /// </summary>
    internal static unsafe DkGeo.SurfaceQualityId* DerefSurfaceQualityIdPointer(DkGeo.SurfaceQualityId** _Val)
    {
        return *_Val;
    }

    internal static unsafe DkGeo.SurfaceQualityId* DerefSurfaceQualityIdPointerCopy(DkGeo.SurfaceQualityId** _Val)
    {
        return *_Val;
    }

    internal static unsafe DkGeo.SurfaceQualityId** ToSurfaceQualityIdPointerPointer(DkGeo.SurfaceQualityId** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reads the Plane pointer from the slot. DerefPlanePointerCopy has the same body.
    /// </summary>
    internal static unsafe DkGeo.Plane* DerefPlanePointer(DkGeo.Plane** _Val)
    {
        return *_Val;
    }

    internal static unsafe DkGeo.Plane** ToPlanePointerPointer(DkGeo.Plane** _Arg)
    {
        return _Arg;
    }

    internal static unsafe DkGeo.Plane* DerefPlanePointerCopy(DkGeo.Plane** _Val)
    {
        return *_Val;
    }

    /// <summary>
    /// Reads the Point3d pointer held in the slot.
    /// </summary>
    internal static unsafe DkGeo.Point3d* DerefPoint3dPointer(DkGeo.Point3d** _Val)
    {
        return *_Val;
    }

    internal static unsafe DkGeo.Point3d** ToPoint3dPointerPointer(DkGeo.Point3d** _Arg)
    {
        return _Arg;
    }

    internal static unsafe DkGeo.Point3d* DerefPoint3dPointerCopy(DkGeo.Point3d** _Val)
    {
        return *_Val;
    }

    /// <summary>
    /// Returns the double* stored in the slot.
    /// </summary>
    internal static unsafe double* DerefDoublePointer(double** _Val)
    {
        return *_Val;
    }

    internal static unsafe double** ToDoublePointerPointer(double** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Passes the DetailId to alhi; this is the only per-object DetailId helper here.
    /// </summary>
    internal static unsafe void ReleaseDetailIdObject(DkCore.DetailId* _Obj)
    {
        alhi(_Obj);
    }

    internal static unsafe DkCore.DetailId** ToDetailIdPointerPointer(DkCore.DetailId** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Calls alig, the same routine FreeGuidingCurveEntryObject runs before its optional delete.
    /// </summary>
    internal static unsafe void ReleaseGuidingCurveEntryObject(ApBridge.GlobalGuidingCurveDialogEntry* _Obj)
    {
        alig(_Obj);
    }

    internal static unsafe int** ToIntPointerSlot(int** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Calls ally, shared with FreeCurveLoop2dObject.
    /// </summary>
    internal static unsafe void ReleaseCurveLoop2dObject(DkGeo.CurveLoop2d* _Obj)
    {
        ally(_Obj);
    }

    /// <summary>
    /// Calls aads. ReleaseCurvedHalfedgeDataObject reaches the same routine by casting its pointer
    /// to NativeRecord52.
    /// </summary>
    internal static unsafe void ReleaseBsbObject(DkCore.NativeRecord52* _Obj)
    {
        aads(_Obj);
    }

    /// <summary>
    /// Reinterprets the HullLoopData as NativeRecord75 and passes it to accv.
    /// DestroyHullLoopDataObject and ReleaseBjhObject end in the same call.
    /// </summary>
    internal static unsafe void ReleaseHullLoopDataObject(DkGeo.HullLoopData* _Obj)
    {
        accv((DkCore.NativeRecord75*)_Obj);
    }

    internal static unsafe void DestroyHullLoopDataObject(DkGeo.HullLoopData* obj)
    {
        accv((DkCore.NativeRecord75*)obj);
    }

    /// <summary>
    /// Calls aaam, shared with FreeBjeObject.
    /// </summary>
    internal static unsafe void ReleaseBjeObject(DkCore.NativeRecord62* _Obj)
    {
        aaam(_Obj);
    }

    /// <summary>
    /// Reinterprets the pointer as NativeRecord53 and calls aaqs. The Destroy form below, and index
    /// values of 2 and above in DestroyCurvedOrBsoVariant, reach the same routine.
    /// </summary>
    internal static unsafe void ReleaseCurvedLoopDataObject(DkGeo.HullImplCurvedData.CurvedLoopData* _Obj)
    {
        aaqs((DkCore.NativeRecord53*)_Obj);
    }

    internal static unsafe void DestroyCurvedLoopDataObject(DkGeo.HullImplCurvedData.CurvedLoopData* obj)
    {
        aaqs((DkCore.NativeRecord53*)obj);
    }

    internal static unsafe DkGeo.FaceId.NeighborId** ToNeighborIdPointerPointer(DkGeo.FaceId.NeighborId** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Calls alhz on a single Curve2dSegment.
    /// </summary>
    internal static unsafe void ReleaseCurve2dSegmentObject(DkGeo.Curve2dSegment* _Obj)
    {
        alhz(_Obj);
    }

    internal static unsafe std.cfc** ToCfcPointerSlot(std.cfc** _Val)
    {
        return _Val;
    }

    internal static unsafe std.cfc** ToCfcPointerPointer(std.cfc** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the cfc pointer held at value into _Location and returns _Location, so the caller
    /// gets back the slot it wrote.
    /// </summary>
    internal static unsafe std.cfc** CopyCfcPointerToLocation(std.cfc** _Location, std.cfc** value)
    {
        *(long*)_Location = *(long*)value;
        return _Location;
    }

    internal static unsafe std.cfd** ToCfdPointerSlot(std.cfd** _Val)
    {
        return _Val;
    }

    internal static unsafe std.cfd** ToCfdPointerPointer(std.cfd** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same store-and-return-slot as CopyCfcPointerToLocation, for cfd.
    /// </summary>
    internal static unsafe std.cfd** CopyCfdPointerToLocation(std.cfd** _Location, std.cfd** value)
    {
        *(long*)_Location = *(long*)value;
        return _Location;
    }

    /// <summary>
    /// The CurvedHalfedgeData is reinterpreted as NativeRecord52 before the call to aads. The
    /// Destroy form below is identical.
    /// </summary>
    internal static unsafe void ReleaseCurvedHalfedgeDataObject(DkGeo.HullImplCurvedData.CurvedHalfedgeData* _Obj)
    {
        aads((DkCore.NativeRecord52*)_Obj);
    }

    internal static unsafe void DestroyCurvedHalfedgeDataObject(DkGeo.HullImplCurvedData.CurvedHalfedgeData* obj)
    {
        aads((DkCore.NativeRecord52*)obj);
    }

    /// <summary>
    /// Returns acif's result. acif is also the routine RelocateRoadwayErrorRange takes when
    /// isUnique is false.
    /// </summary>
    internal static unsafe DkGeo.Roadway.RoadwayDataErrorInfo* CopyRoadwayErrorRange(DkGeo.Roadway.RoadwayDataErrorInfo* _First, DkGeo.Roadway.RoadwayDataErrorInfo* _Last, DkGeo.Roadway.RoadwayDataErrorInfo* _Dest)
    {
        return acif(_First, _Last, _Dest);
    }

    /// <summary>
    /// Returns acig's result for a CursorTarget range.
    /// </summary>
    internal static unsafe std.CursorTarget* CopyStdBocRange(std.CursorTarget* _First, std.CursorTarget* _Last, std.CursorTarget* _Dest)
    {
        return acig(_First, _Last, _Dest);
    }

    internal static unsafe DkGeo.Gradient.GradientDataErrorInfo* CopyGradientErrorRange(DkGeo.Gradient.GradientDataErrorInfo* _First, DkGeo.Gradient.GradientDataErrorInfo* _Last, DkGeo.Gradient.GradientDataErrorInfo* _Dest)
    {
        return acih(_First, _Last, _Dest);
    }

    internal static unsafe DkGeo.Gradient.GradientData* CopyGradientDataRange(DkGeo.Gradient.GradientData* _First, DkGeo.Gradient.GradientData* _Last, DkGeo.Gradient.GradientData* _Dest)
    {
        return acii(_First, _Last, _Dest);
    }

    internal static unsafe ApBridge.GlobalGuidingCurveDialogEntry* CopyGuidingCurveEntryRange(ApBridge.GlobalGuidingCurveDialogEntry* _First, ApBridge.GlobalGuidingCurveDialogEntry* _Last, ApBridge.GlobalGuidingCurveDialogEntry* _Dest)
    {
        return acij(_First, _Last, _Dest);
    }

    /// <summary>
    /// Forwards to acik and returns its result. RelocateIntRange calls acik too when isUnique is
    /// false.
    /// </summary>
    internal static unsafe int* CopyIntRange(int* _First, int* _Last, int* _Dest)
    {
        return acik(_First, _Last, _Dest);
    }

    internal static unsafe std.BofItem* CopyStdBofRange(std.BofItem* _First, std.BofItem* _Last, std.BofItem* _Dest)
    {
        return acil(_First, _Last, _Dest);
    }

    internal static unsafe double* CopyDoubleRange(double* _First, double* _Last, double* _Dest)
    {
        return acim(_First, _Last, _Dest);
    }

    /// <summary>
    /// Runs alis on obj, then, only when bit 0 of flags is set, passes obj to delete with a size of
    /// 16 bytes. Example: flags 0 or 2 run only alis, while flags 1 or 3 also delete. obj is
    /// returned in both cases.
    /// </summary>
    internal static unsafe void* FreePropertyObject(DkProp.Property* obj, uint flags)
    {
        alis(obj);
        // Only bit 0 is tested; any other bits in flags do not change the outcome.
        if ((flags & 1) != 0U)
        {
            // The size passed differs by type: 16 here, 72 for guiding curve entries, 8 for curve
            // loops, NativeRecord52, NativeRecord62 and curved loop data, and 40 for curved
            // halfedge data.
            delete((void*)obj, 16uL);
        }
        // This is the same address as obj even after a delete, so when bit 0 was set the caller
        // must not dereference it.
        return (void*)obj;
    }

    /// <summary>
    /// Same pattern as FreePropertyObject: alig first, then a delete of 72 bytes when bit 0 of
    /// flags is set.
    /// </summary>
    internal static unsafe void* FreeGuidingCurveEntryObject(ApBridge.GlobalGuidingCurveDialogEntry* obj, uint flags)
    {
        alig(obj);
        if ((flags & 1) != 0U)
        {
            delete((void*)obj, 72uL);
        }
        return (void*)obj;
    }

    /// <summary>
    /// Calls ally first, then deletes 8 bytes when bit 0 is set; obj is returned in either case.
    /// </summary>
    internal static unsafe void* FreeCurveLoop2dObject(DkGeo.CurveLoop2d* obj, uint flags)
    {
        ally(obj);
        if ((flags & 1) != 0U)
        {
            delete((void*)obj, 8uL);
        }
        return (void*)obj;
    }

    /// <summary>
    /// Calls aads first, then deletes 8 bytes when bit 0 is set.
    /// </summary>
    internal static unsafe void* FreeBsbObject(DkCore.NativeRecord52* obj, uint flags)
    {
        aads(obj);
        if ((flags & 1) != 0U)
        {
            delete((void*)obj, 8uL);
        }
        return (void*)obj;
    }

    /// <summary>
    /// Calls accv through a NativeRecord75 cast, then deletes 16 bytes when bit 0 is set.
    /// </summary>
    internal static unsafe void* FreeHullLoopDataObject(DkGeo.HullLoopData* obj, uint flags)
    {
        accv((DkCore.NativeRecord75*)obj);
        if ((flags & 1) != 0U)
        {
            delete((void*)obj, 16uL);
        }
        return (void*)obj;
    }

    /// <summary>
    /// Calls aaam first, then deletes 8 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* FreeBjeObject(DkCore.NativeRecord62* obj, uint flags)
    {
        aaam(obj);
        if ((flags & 1) != 0U)
        {
            delete((void*)obj, 8uL);
        }
        return (void*)obj;
    }

    /// <summary>
    /// Calls aaqs through a NativeRecord53 cast, then deletes 8 bytes when bit 0 is set.
    /// </summary>
    internal static unsafe void* FreeCurvedLoopDataObject(DkGeo.HullImplCurvedData.CurvedLoopData* obj, uint flags)
    {
        aaqs((DkCore.NativeRecord53*)obj);
        if ((flags & 1) != 0U)
        {
            delete((void*)obj, 8uL);
        }
        return (void*)obj;
    }

    /// <summary>
    /// Calls aads through a NativeRecord52 cast, then deletes 40 bytes when bit 0 is set.
    /// </summary>
    internal static unsafe void* FreeCurvedHalfedgeDataObject(DkGeo.HullImplCurvedData.CurvedHalfedgeData* obj, uint flags)
    {
        aads((DkCore.NativeRecord52*)obj);
        if ((flags & 1) != 0U)
        {
            delete((void*)obj, 40uL);
        }
        return (void*)obj;
    }

    /// <summary>
    /// Unlike the empty Release...Storage helpers above, the cjs, cjt and cju variants each forward
    /// to a routine: accn, accp and accr.
    /// </summary>
    internal static unsafe void ReleaseCjsStorage(std.cjs* storage)
    {
        accn(storage);
    }

    internal static unsafe void ReleaseCjtStorage(std.cjt* storage)
    {
        accp(storage);
    }

    internal static unsafe void ReleaseCjuStorage(std.cju* storage)
    {
        accr(storage);
    }

    /// <summary>
    /// Reinterprets the pointer as a BackgroundHandle with no adjustment or check; the address does
    /// not change.
    /// </summary>
    internal static unsafe std.BackgroundHandle* CastBxaToBxb(std.bxa* handle)
    {
        return (std.BackgroundHandle*)handle;
    }

    /// <summary>
    /// Plain pointer reinterpretation from bxk to BxlNode; the address does not change.
    /// </summary>
    internal static unsafe std.BxlNode* CastBxkToBxl(std.bxk* handle)
    {
        return (std.BxlNode*)handle;
    }

    /// <summary>
    /// Same accv call that the HullLoopData helpers reach through their cast.
    /// </summary>
    internal static unsafe void ReleaseBjhObject(DkCore.NativeRecord75* obj)
    {
        accv(obj);
    }

    /// <summary>
    /// Treats the first 8 bytes of handle as a ControlBlockHandle pointer and returns it.
    /// IsBwpNonNull tests those same 8 bytes.
    /// </summary>
    internal static unsafe isocpp_p0201.detail.ControlBlockHandle* DerefBwpCblPointer(std.UniquePointerHandle* handle)
    {
        return *(isocpp_p0201.detail.ControlBlockHandle**)handle;
    }

    /// <summary>
    /// True exactly when the first 64-bit word of handle is nonzero; no other field is examined.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBwpNonNull(std.UniquePointerHandle* handle)
    {
        return *(long*)handle != 0L;
    }

    internal static unsafe DkGeo.VertexIndex* GetVertexIndexSlot(DkCore.NativeRecord75* record, ulong idx)
    {
        // Takes the base pointer stored at the start of record and returns the slot (idx + 3) * 8
        // bytes past it. Example: idx 0 gives offset 24 and idx 2 gives offset 40. idx is not
        // checked against any size.
        return (DkGeo.VertexIndex*)(*(byte**)record + (idx + 3uL) * 8uL);
    }

    /// <summary>
    /// Passes the ArrayData block straight to free without first calling any routine on it.
    /// </summary>
    internal static unsafe void FreeArrayData3(DkCore.Impl.ArrayData* p)
    {
        free((void*)p);
    }

    /// <summary>
    /// Passes ptr to free unchanged.
    /// </summary>
    internal static unsafe void FreeRawBuffer(void* ptr)
    {
        free(ptr);
    }
}
