/*
 * Helper routines on Module1 that work on raw pointers to native-layout records, such as geometry
 * ids, hull caches, array blocks, list nodes, hash tables and variant storage. Most helpers either
 * hand back the pointer they were given, read or write a single pointer-sized slot, or pass the
 * work to a matching Copy*, Destroy* or Move* routine. The Delete* family first tears an object
 * down and then frees its bytes when bit 0 of the flags is set. Sizes are computed from fixed
 * element strides and header offsets, guarded by constant element-count limits. Callers must keep
 * the pairing intact: Exchange* returns the old pointer for separate release, and ReplaceArrayData
 * releases the current storage before it stores the new block.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using AppInterface;
using ApIfc;
using Cad2DGeo;
using Cabinetry;
using CadUIAppFw;
using CadUIFw;
using CadUIParts;
using CDKBase;
using DExtCS;
using DkCore;
using Geometry;
using DkGr2d;
using DkProp;
using DkUI;
using DkUILib;
using DkUiNetLib;
using DkUtil;
using Dynamic2D;
using IfcPdf;
using isocpp_p0201;
using PDFSTIX;
using Schoeck.Controls;
using Schoeck.Plugin;
using Schoeck.Shape;
using Schoeck.VmaPlanung;
using SekErrLogger;
using SkriptExe;
using SlabView;
using STIX;
using STIXCommandControl;
using STIXLicensingControl;
using STIXObjectManager;
using STIXView2D;
using STIXViewer;
using StiXDAO;
using Strakon;
using StrakonDlg;
using StrakonRes;
using StandardNative;
using SysRpt;
using SystemWindow;
using TA.Ch.EtaBit;
using TA.VwXpr;
using TA2;
using UiDlgFw;
using UMTS.Ch.UmtsIf;
using USTIX;
using VstaSO;
using WallConstr;
using WallConstrPlan;
using static System.Net.Mime.MediaTypeNames;

internal partial class Module1
{
    /// <summary>
    /// Destroys a planar face only when the variant index is 1; every other index, including 0,
    /// leaves the object alone. _Func is never read. _Obj is reinterpreted as a PlanarFace and
    /// passed to DestroyPlanarFace with 0 as the second argument.
    /// </summary>
    internal static unsafe void DispatchPlanarFaceCallback(ulong _Idx, StandardNative.VariantDispatch.LocalScope.Dispatcher* _Func, StandardNative.CurvedRef* _Obj)
    {
        // Index 1 is the only value that selects the planar-face alternative here, so any new
        // alternative needs its own branch.
        if ((_Idx != default && _Idx == 1ul))
        {
            // The literal 0u is the flags argument. In the Delete* helpers below, a clear bit 0
            // means the object is torn down but its memory is not freed.
            DestroyPlanarFace((Geometry.HullCurvedFaceId.PlanarFace*)_Obj, 0u);
        }
    }

    /// <summary>
    /// The body is empty, so the range is left as it is. NeighborId pointers in [_First, _Last) get
    /// no per-element teardown here.
    /// </summary>
    internal static unsafe void DestroyNeighborIdRange(Geometry.FaceId.NeighborId** _First, Geometry.FaceId.NeighborId** _Last)
    {
    }

    internal static unsafe void ReleaseNeighborIdRange(Geometry.FaceId.NeighborId** _First, Geometry.FaceId.NeighborId** _Last)
    {
    }

    /// <summary>
    /// Copies only the pointer held in the source slot into the destination slot. Both slots then
    /// refer to the same NeighborId, so neither owns a separate copy.
    /// </summary>
    internal static unsafe void AssignNeighborId(Geometry.FaceId.NeighborId** _It, Geometry.FaceId.NeighborId** _UIt)
    {
        *((Geometry.FaceId.NeighborId**)_It) = *((Geometry.FaceId.NeighborId**)_UIt);
    }

    internal static unsafe void DestroyDetailIdRange(DkCore.DetailId** _First, DkCore.DetailId** _Last)
    {
    }

    /// <summary>
    /// Plain pointer copy between two slots. Nothing is allocated or released, so a record the
    /// destination pointed to before is not freed by this call.
    /// </summary>
    internal static unsafe void AssignCicPointer(StandardNative.NativeRecord110** _Obj, StandardNative.NativeRecord110** source)
    {
        *((StandardNative.NativeRecord110**)_Obj) = (StandardNative.NativeRecord110*)(*((StandardNative.NativeRecord110**)source));
    }

    internal static unsafe void AssignCidPointer(StandardNative.NativeRecord109** _Obj, StandardNative.NativeRecord109** source)
    {
        *((StandardNative.NativeRecord109**)_Obj) = (StandardNative.NativeRecord109*)(*((StandardNative.NativeRecord109**)source));
    }

    internal static unsafe void DestroyCurvedHalfedgeRange(Geometry.HullImplCurvedData.CurvedHalfedgeData** _First, Geometry.HullImplCurvedData.CurvedHalfedgeData** _Last)
    {
    }

    /// <summary>
    /// Returns its argument unchanged so it can be used where a forwarding step is expected.
    /// </summary>
    internal static unsafe StandardNative.ForwardedArg* IdentityBhk(StandardNative.ForwardedArg* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reads the ArrayHandle pointer stored in the slot _It points at. The slot itself is not
    /// changed.
    /// </summary>
    internal static unsafe StandardNative.ArrayHandle* DereferenceAyl(StandardNative.ArrayHandle** _It)
    {
        return *((StandardNative.ArrayHandle**)_It);
    }

    internal static unsafe void AssignChrPointer(StandardNative.ListNode** _Obj, StandardNative.ListNode** source)
    {
        *((StandardNative.ListNode**)_Obj) = (StandardNative.ListNode*)(*((StandardNative.ListNode**)source));
    }

    /// <summary>
    /// Turns an element count into a byte count at 128 bytes per element, for example 3 elements
    /// give 384 bytes.
    /// </summary>
    internal static ulong ComputeAllocationSize(ulong _Count)
    {
        // The limit is 2^57 − 1. Multiplied by 128 it gives 2^64 − 128, the largest product that
        // still fits in a ulong. Any larger count would wrap around, so it goes to
        // ThrowArrayLengthError instead.
        if (_Count > 144115188075855871ul)
        {
            ThrowArrayLengthError();
        }
        return (_Count * 128ul);
    }

    /// <summary>
    /// This and the following Destroy* helpers up to DestroyCkz have empty bodies: the records they
    /// take need no teardown, and the memory behind self is left for its owner to release.
    /// </summary>
    internal static unsafe void DestroyCkg(StandardNative.TrivialRecord1* self)
    {
    }

    internal static unsafe void DestroyCkm(StandardNative.TrivialRecord2* self)
    {
    }

    internal static unsafe void DestroyCkn(StandardNative.TrivialRecord3* self)
    {
    }

    internal static unsafe void DestroyCko(StandardNative.TrivialRecord4* self)
    {
    }

    internal static unsafe void DestroyCkp(StandardNative.TrivialRecord5* self)
    {
    }

    internal static unsafe void DestroyCkq(StandardNative.TrivialRecord6* self)
    {
    }

    internal static unsafe void DestroyCkt(StandardNative.TrivialRecord7* self)
    {
    }

    internal static unsafe void DestroyCku(StandardNative.TrivialRecord8* self)
    {
    }

    internal static unsafe void DestroyCkz(StandardNative.TrivialRecord9* self)
    {
    }

    /// <summary>
    /// Compares the ArrayBase pointers held in the first field of both cursors, so two cursors are
    /// equal only when they refer to the same array block. Element contents are never compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreEqualAym(StandardNative.ArrayCursor* self, StandardNative.ArrayCursor* _Right)
    {
        return ((Boolean)((*((DkCore.ArrayBase**)self)) == (*((DkCore.ArrayBase**)_Right))));
    }

    internal static unsafe StandardNative.DetailIdNode* GetAymDataPointer(StandardNative.ArrayCursor* self)
    {
        // The element data starts 16 bytes past the start of the block the cursor refers to. The
        // cursor holds a pointer to that block, and the first 16 bytes are header.
        return (StandardNative.DetailIdNode*)((byte*)(*((DkCore.ArrayBase**)self)) + 16);
    }

    /// <summary>
    /// Replaces the data block held in the array's first field. The order matters: the old storage
    /// is released through the pointer still in self, and only then is newData written over it.
    /// Storing first would lose the old pointer.
    /// </summary>
    internal static unsafe void ReplaceArrayData(DkCore.ArrayBase* self, DkCore.Impl.ArrayData* newData)
    {
        ReleaseArrayStorage(self);
        *((DkCore.Impl.ArrayData**)self) = newData;
    }

    /// <summary>
    /// Chooses between a forward and a backward element move of [first, last) into dest. When
    /// isUnique is true the forward move is used, otherwise the backward one. A backward move keeps
    /// the data intact when dest overlaps the source range and lies after first.
    /// </summary>
    internal static unsafe void MoveOrCopyStyledComponents([MarshalAs(UnmanagedType.U1)] bool isUnique, ApIfc.BcfStyledComponent* first, ApIfc.BcfStyledComponent* last, ApIfc.BcfStyledComponent* dest)
    {
        if (isUnique)
        {
            MoveStyledComponentRange(first, last, dest);
        }
        else
        {
            MoveStyledComponentRangeBackward(first, last, dest);
        }
    }

    /// <summary>
    /// Allocates capacity * 72 bytes for elements plus a 24-byte header, then lets
    /// AllocateArrayBlock set up the block with the given size and capacity. For example, capacity
    /// 4 asks AllocateBytes for 312 bytes. The 72-byte stride is the same one CountStyledComponents
    /// divides by.
    /// </summary>
    internal static unsafe DkCore.Impl.ArrayData* AllocateArrayData(ulong size, ulong capacity)
    {
        return AllocateArrayBlock(((DkCore.Impl.ArrayData*)AllocateBytes(((capacity * 72ul) + 24ul))), size, capacity, 1ul);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBjaZeroRefCount(DkCore.ArrayBase* self)
    {
        // Loads the atomic counter at byte offset 16 of the block held in self's first field, with
        // acquire ordering, and reports whether it is zero. The acquire load makes writes that
        // other threads released before changing the counter visible to the code that runs after a
        // true result.
        return ((Boolean)((AtomicLoadFlag((StandardNative.AtomicCounter*)((byte*)(*((DkCore.ArrayBase**)self)) + 16), StandardNative.memory_order.memory_order_acquire)) == default));
    }

    /// <summary>
    /// This and the other Initialize* helpers below have empty bodies. The target slot is not
    /// written, and the source, whether passed by value or by pointer, is ignored.
    /// </summary>
    internal static unsafe void InitializeCho(StandardNative.RecordSlot50* self, StandardNative.NativeRecord50 _Source)
    {
    }

    internal static unsafe void InitializeChp(StandardNative.RecordSlot57* self, StandardNative.NativeRecord57* _Source)
    {
    }

    internal static unsafe void InitializeChs(StandardNative.RecordSlot46* self, StandardNative.NativeRecord46 _Source)
    {
    }

    internal static unsafe void InitializeChu(StandardNative.RecordSlot44* self, StandardNative.NativeRecord44 _Source)
    {
    }

    internal static unsafe void InitializeChz(StandardNative.RecordSlot55* self, StandardNative.NativeRecord55 _Source)
    {
    }

    internal static unsafe void InitializeCia(StandardNative.RecordSlot52* self, StandardNative.NativeRecord52 _Source)
    {
    }

    internal static unsafe void InitializeCib(StandardNative.RecordSlot42* self, StandardNative.NativeRecord42 _Source)
    {
    }

    internal static unsafe void InitializeChpFromBat(StandardNative.RecordSlot57* self, StandardNative.NativeRecord58 _Source)
    {
    }

    internal static unsafe void InitializeCie(StandardNative.RecordSlot48* self, StandardNative.NativeRecord48 _Source)
    {
    }

    /// <summary>
    /// Returns self unchanged. The args pointer is not read.
    /// </summary>
    internal static unsafe StandardNative.ListRef* ForwardCce(StandardNative.ListRef* self, StandardNative.ListArgs* args)
    {
        return self;
    }

    internal static unsafe DkCore.DetailIdTree* ForwardDetailIdTree(DkCore.DetailIdTree* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Delegates to CopyDetailIdTree and drops its result. AssignDetailIdTreeReturn further down
    /// makes the same call but returns the result.
    /// </summary>
    internal static unsafe void AssignDetailIdTree(DkCore.DetailIdTree* _Obj, DkCore.DetailIdTree* source)
    {
        CopyDetailIdTree(_Obj, source);
    }

    /// <summary>
    /// Copies through CopyStoredValue, which decides how the stored value is duplicated.
    /// </summary>
    internal static unsafe void AssignEh(StandardNative.StoredValue* _Obj, StandardNative.StoredValue* source)
    {
        CopyStoredValue(_Obj, source);
    }

    /// <summary>
    /// DereferenceCommandId and DereferenceCommandIdSlot do the same thing: they read the pointer
    /// held in the slot. CommandIdSlotAddress returns the slot itself. The same Dereference,
    /// DereferenceSlot and Address pattern repeats below for LoopIndex, SegmentationRegion, the
    /// hull and face caches, HalfedgeIndex, SurfaceQualityId, Plane and Point3d.
    /// </summary>
    internal static unsafe DkCore.CommandId* DereferenceCommandId(DkCore.CommandId** _Val)
    {
        return *((DkCore.CommandId**)_Val);
    }

    internal static unsafe DkCore.CommandId* DereferenceCommandIdSlot(DkCore.CommandId** _Val)
    {
        return *((DkCore.CommandId**)_Val);
    }

    internal static unsafe DkCore.CommandId** CommandIdSlotAddress(DkCore.CommandId** _Arg)
    {
        return _Arg;
    }

    internal static unsafe isocpp_p0201.PolymorphicValue* ForwardBph(isocpp_p0201.PolymorphicValue* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the polymorphic value through CopyPolymorphicValue and discards its return value.
    /// AssignBphReturn keeps it.
    /// </summary>
    internal static unsafe void AssignBph(isocpp_p0201.PolymorphicValue* _Obj, isocpp_p0201.PolymorphicValue* source)
    {
        CopyPolymorphicValue(_Obj, source);
    }

    internal static unsafe Geometry.CurveLoop2d** CurveLoop2dAddress(Geometry.CurveLoop2d** _Arg)
    {
        return _Arg;
    }

    internal static unsafe StandardNative.Block16_031** CbyAddress(StandardNative.Block16_031** _Arg)
    {
        return _Arg;
    }

    internal static unsafe StandardNative.ListRef* ForwardCceValue(StandardNative.ListRef* _Arg)
    {
        return _Arg;
    }

    internal static unsafe DkProp.Property** PropertyAddress(DkProp.Property** _Arg)
    {
        return _Arg;
    }

    internal static unsafe Geometry.LoopIndex* DereferenceLoopIndex(Geometry.LoopIndex** _Val)
    {
        return *((Geometry.LoopIndex**)_Val);
    }

    internal static unsafe Geometry.LoopIndex* DereferenceLoopIndexSlot(Geometry.LoopIndex** _Val)
    {
        return *((Geometry.LoopIndex**)_Val);
    }

    internal static unsafe Geometry.LoopIndex** LoopIndexAddress(Geometry.LoopIndex** _Arg)
    {
        return _Arg;
    }

    internal static unsafe Geometry.SegmentationRegion* DereferenceSegmentationRegion(Geometry.SegmentationRegion** _Val)
    {
        return *((Geometry.SegmentationRegion**)_Val);
    }

    internal static unsafe Geometry.SegmentationRegion* DereferenceSegmentationRegionSlot(Geometry.SegmentationRegion** _Val)
    {
        return *((Geometry.SegmentationRegion**)_Val);
    }

    internal static unsafe Geometry.SegmentationRegion** SegmentationRegionAddress(Geometry.SegmentationRegion** _Arg)
    {
        return _Arg;
    }

    internal static unsafe DkCore.CommandIterBlock** BsnAddress(DkCore.CommandIterBlock** _Arg)
    {
        return _Arg;
    }

    internal static unsafe Geometry.HullImplLoopData.Cache* DereferenceHullCache(Geometry.HullImplLoopData.Cache** _Val)
    {
        return *((Geometry.HullImplLoopData.Cache**)_Val);
    }

    internal static unsafe Geometry.HullImplLoopData.Cache* DereferenceHullCacheSlot(Geometry.HullImplLoopData.Cache** _Val)
    {
        return *((Geometry.HullImplLoopData.Cache**)_Val);
    }

    internal static unsafe Geometry.HullImplLoopData.Cache** HullCacheAddress(Geometry.HullImplLoopData.Cache** _Arg)
    {
        return _Arg;
    }

    internal static unsafe Geometry.HullLoopData** HullLoopDataAddress(Geometry.HullLoopData** _Arg)
    {
        return _Arg;
    }

    internal static unsafe Geometry.HullImplFaceData.FaceCache* DereferenceFaceCache(Geometry.HullImplFaceData.FaceCache** _Val)
    {
        return *((Geometry.HullImplFaceData.FaceCache**)_Val);
    }

    internal static unsafe Geometry.HullImplFaceData.FaceCache* DereferenceFaceCacheSlot(Geometry.HullImplFaceData.FaceCache** _Val)
    {
        return *((Geometry.HullImplFaceData.FaceCache**)_Val);
    }

    internal static unsafe Geometry.HullImplFaceData.FaceCache** FaceCacheAddress(Geometry.HullImplFaceData.FaceCache** _Arg)
    {
        return _Arg;
    }

    internal static unsafe Geometry.FaceAttributesIndex** FaceAttributesIndexAddress(Geometry.FaceAttributesIndex** _Arg)
    {
        return _Arg;
    }

    internal static unsafe DkCore.IndexBlock** BemAddress(DkCore.IndexBlock** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Swaps in a new pointer and hands back the old one. If the slot held A and _New_val holds B,
    /// the slot ends up holding B and A is returned; the _New_val slot still holds B. Plain reads
    /// and writes are used, so callers sharing the slot across threads need their own locking.
    /// </summary>
    internal static unsafe StandardNative.NativeRecord110* ExchangeCic(StandardNative.NativeRecord110** _Val, StandardNative.NativeRecord110** _New_val)
    {
        StandardNative.NativeRecord110* _Result = (StandardNative.NativeRecord110*)(*((StandardNative.NativeRecord110**)_Val));
        *((StandardNative.NativeRecord110**)_Val) = (StandardNative.NativeRecord110*)(*((StandardNative.NativeRecord110**)_New_val));
        return _Result;
    }

    /// <summary>
    /// Returns one record (count 1) to the allocator _Al. Call it only on a pointer that came from
    /// that allocator, and only once.
    /// </summary>
    internal static unsafe void ReleaseCicStorage(StandardNative.HalfedgeAlias* _Al, StandardNative.NativeRecord110* _Ptr)
    {
        DeallocateRecord(_Al, _Ptr, 1ul);
    }

    /// <summary>
    /// Empty: the slot holds only a pointer, so nothing is torn down, and the record it points to
    /// is not freed here.
    /// </summary>
    internal static unsafe void DestroyCicSlot(StandardNative.NativeRecord110** _Obj)
    {
    }

    internal static unsafe Geometry.HalfedgeIndex* DereferenceHalfedgeIndex(Geometry.HalfedgeIndex** _Val)
    {
        return *((Geometry.HalfedgeIndex**)_Val);
    }

    internal static unsafe Geometry.HalfedgeIndex* DereferenceHalfedgeIndexSlot(Geometry.HalfedgeIndex** _Val)
    {
        return *((Geometry.HalfedgeIndex**)_Val);
    }

    internal static unsafe Geometry.HalfedgeIndex** HalfedgeIndexAddress(Geometry.HalfedgeIndex** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same exchange as ExchangeCic, for NativeRecord109 slots: the old pointer is returned and the
    /// slot takes the value held in _New_val.
    /// </summary>
    internal static unsafe StandardNative.NativeRecord109* ExchangeCid(StandardNative.NativeRecord109** _Val, StandardNative.NativeRecord109** _New_val)
    {
        StandardNative.NativeRecord109* _Result = (StandardNative.NativeRecord109*)(*((StandardNative.NativeRecord109**)_Val));
        *((StandardNative.NativeRecord109**)_Val) = (StandardNative.NativeRecord109*)(*((StandardNative.NativeRecord109**)_New_val));
        return _Result;
    }

    internal static unsafe void DestroyCidSlot(StandardNative.NativeRecord109** _Obj)
    {
    }

    internal static unsafe Geometry.Curve2dSegment** Curve2dSegmentAddress(Geometry.Curve2dSegment** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies only the StoredValue pointer from the source iterator slot into the target slot. The
    /// stored value itself is not duplicated.
    /// </summary>
    internal static unsafe void AssignEhFromIterator(StandardNative.StoredValue** _It, StandardNative.StoredValue** _UIt)
    {
        *((StandardNative.StoredValue**)_It) = *((StandardNative.StoredValue**)_UIt);
    }

    internal static unsafe Geometry.SurfaceQualityId* DereferenceSurfaceQualityId(Geometry.SurfaceQualityId** _Val)
    {
        return *((Geometry.SurfaceQualityId**)_Val);
    }

    internal static unsafe Geometry.SurfaceQualityId* DereferenceSurfaceQualityIdSlot(Geometry.SurfaceQualityId** _Val)
    {
        return *((Geometry.SurfaceQualityId**)_Val);
    }

    internal static unsafe Geometry.SurfaceQualityId** SurfaceQualityIdAddress(Geometry.SurfaceQualityId** _Arg)
    {
        return _Arg;
    }

    internal static unsafe Geometry.Plane* DereferencePlane(Geometry.Plane** _Val)
    {
        return *((Geometry.Plane**)_Val);
    }

    internal static unsafe Geometry.Plane** PlaneAddress(Geometry.Plane** _Arg)
    {
        return _Arg;
    }

    internal static unsafe Geometry.Plane* DereferencePlaneSlot(Geometry.Plane** _Val)
    {
        return *((Geometry.Plane**)_Val);
    }

    internal static unsafe Geometry.Point3d* DereferencePoint3d(Geometry.Point3d** _Val)
    {
        return *((Geometry.Point3d**)_Val);
    }

    internal static unsafe Geometry.Point3d** Point3dAddress(Geometry.Point3d** _Arg)
    {
        return _Arg;
    }

    internal static unsafe Geometry.Point3d* DereferencePoint3dSlot(Geometry.Point3d** _Val)
    {
        return *((Geometry.Point3d**)_Val);
    }

    internal static unsafe DkCore.DetailId** DetailIdAddress(DkCore.DetailId** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Tears the loop down in place but does not free its memory. DeleteCurveLoop2d adds the
    /// optional free.
    /// </summary>
    internal static unsafe void ReleaseCurveLoop2d(Geometry.CurveLoop2d* _Obj)
    {
        DestroyCurveLoop2d(_Obj);
    }

    internal static unsafe StandardNative.DetailIdNode* ForwardCleValue(StandardNative.DetailIdNode* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// The allocator argument is not used; the element is destroyed directly through
    /// DestroyListElement.
    /// </summary>
    internal static unsafe void DestroyCleElement(StandardNative.ListRef* allocator, StandardNative.DetailIdNode* _Ptr)
    {
        DestroyListElement(_Ptr);
    }

    internal static unsafe void ReleaseProperty(DkProp.Property* _Obj)
    {
        DestroyProperty(_Obj);
    }

    internal static unsafe void ReleaseBsn(DkCore.CommandIterBlock* _Obj)
    {
        DestroyCommandIterBlock(_Obj);
    }

    /// <summary>
    /// Treats the HullLoopData as a VertexBlock and destroys it that way. ReleaseHullLoopDataCopy
    /// below does the same for a self pointer.
    /// </summary>
    internal static unsafe void ReleaseHullLoopData(Geometry.HullLoopData* _Obj)
    {
        DestroyVertexBlock(((DkCore.VertexBlock*)_Obj));
    }

    internal static unsafe void ReleaseHullLoopDataCopy(Geometry.HullLoopData* self)
    {
        DestroyVertexBlock(((DkCore.VertexBlock*)self));
    }

    internal static unsafe void ReleaseBem(DkCore.IndexBlock* _Obj)
    {
        DestroyIndexBlock(_Obj);
    }

    /// <summary>
    /// Treats the curved loop data as a HalfedgeBlock for teardown. ReleaseCurvedLoopDataCopy is
    /// identical.
    /// </summary>
    internal static unsafe void ReleaseCurvedLoopData(Geometry.HullImplCurvedData.CurvedLoopData* _Obj)
    {
        DestroyHalfedgeBlock(((DkCore.HalfedgeBlock*)_Obj));
    }

    internal static unsafe void ReleaseCurvedLoopDataCopy(Geometry.HullImplCurvedData.CurvedLoopData* self)
    {
        DestroyHalfedgeBlock(((DkCore.HalfedgeBlock*)self));
    }

    internal static unsafe Geometry.FaceId.NeighborId** NeighborIdAddress(Geometry.FaceId.NeighborId** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ReleaseCurve2dSegment(Geometry.Curve2dSegment* _Obj)
    {
        DestroyCurve2dSegment(_Obj);
    }

    internal static unsafe void ReleaseDetailId(DkCore.DetailId* _Obj)
    {
        DestroyDetailId(_Obj);
    }

    internal static unsafe StandardNative.NativeRecord110** CicValueAddress(StandardNative.NativeRecord110** _Val)
    {
        return _Val;
    }

    internal static unsafe StandardNative.NativeRecord110** CicAddress(StandardNative.NativeRecord110** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Writes the source pointer into _Location and returns _Location, so a store can be chained
    /// into a further call.
    /// </summary>
    internal static unsafe StandardNative.NativeRecord110** StoreCicAddress(StandardNative.NativeRecord110** _Location, StandardNative.NativeRecord110** source)
    {
        *((StandardNative.NativeRecord110**)_Location) = (StandardNative.NativeRecord110*)(*((StandardNative.NativeRecord110**)source));
        return _Location;
    }

    internal static unsafe StandardNative.NativeRecord109** CidValueAddress(StandardNative.NativeRecord109** _Val)
    {
        return _Val;
    }

    internal static unsafe StandardNative.NativeRecord109** CidAddress(StandardNative.NativeRecord109** _Arg)
    {
        return _Arg;
    }

    internal static unsafe StandardNative.NativeRecord109** StoreCidAddress(StandardNative.NativeRecord109** _Location, StandardNative.NativeRecord109** source)
    {
        *((StandardNative.NativeRecord109**)_Location) = (StandardNative.NativeRecord109*)(*((StandardNative.NativeRecord109**)source));
        return _Location;
    }

    /// <summary>
    /// Curved halfedge data is torn down as a CommandIterBlock. DeleteCurvedHalfedgeData uses the
    /// same cast.
    /// </summary>
    internal static unsafe void ReleaseCurvedHalfedgeData(Geometry.HullImplCurvedData.CurvedHalfedgeData* _Obj)
    {
        DestroyCommandIterBlock(((DkCore.CommandIterBlock*)_Obj));
    }

    internal static unsafe void ReleaseCurvedHalfedgeDataCopy(Geometry.HullImplCurvedData.CurvedHalfedgeData* self)
    {
        DestroyCommandIterBlock(((DkCore.CommandIterBlock*)self));
    }

    internal static unsafe void DestroyAylRange(StandardNative.ArrayHandle** _First, StandardNative.ArrayHandle** _Last)
    {
    }

    internal static unsafe StandardNative.ListArgs* ForwardCivArg(StandardNative.ListArgs* _Arg)
    {
        return _Arg;
    }

    internal static unsafe StandardNative.ListNode** ChrValueAddress(StandardNative.ListNode** _Val)
    {
        return _Val;
    }

    internal static unsafe StandardNative.ListNode** ChrAddress(StandardNative.ListNode** _Arg)
    {
        return _Arg;
    }

    internal static unsafe StandardNative.ListNode** StoreChrAddress(StandardNative.ListNode** _Location, StandardNative.ListNode** source)
    {
        *((StandardNative.ListNode**)_Location) = (StandardNative.ListNode*)(*((StandardNative.ListNode**)source));
        return _Location;
    }

    internal static unsafe ApIfc.BcfStyledComponent* MoveStyledComponents(ApIfc.BcfStyledComponent* _First, ApIfc.BcfStyledComponent* _Last, ApIfc.BcfStyledComponent* _Dest)
    {
        // Returns whatever MoveStyledComponentRange returns for the range.
        return MoveStyledComponentRange(_First, _Last, _Dest);
    }

    /// <summary>
    /// Counts 72-byte elements between the two pointers held in the slots. For example, pointers
    /// 144 bytes apart give 2. The result is signed, so a _Last that lies before _First gives a
    /// negative count.
    /// </summary>
    internal static unsafe long CountStyledComponents(ApIfc.BcfStyledComponent** _First, ApIfc.BcfStyledComponent** _Last)
    {
        return (((long)(*((ApIfc.BcfStyledComponent**)_Last)) - (long)(*((ApIfc.BcfStyledComponent**)_First))) / 72);
    }

    internal static unsafe ApIfc.BcfStyledComponent* StyledComponentAt(ApIfc.BcfStyledComponent** _It, long _Off)
    {
        return *((ApIfc.BcfStyledComponent**)_It);
    }

    internal static unsafe ApIfc.BcfStyledComponent* MoveBackwardStyledComponents(ApIfc.BcfStyledComponent* _First, ApIfc.BcfStyledComponent* _Last, ApIfc.BcfStyledComponent* _Dest)
    {
        return MoveStyledComponentRangeBackward(_First, _Last, _Dest);
    }

    /// <summary>
    /// Reads the current size and capacity through their pointers and passes the existing block ptr
    /// to AllocateArrayBlock with them. The argument order (size, then capacity, then 1) matches
    /// AllocateArrayData. No new bytes are allocated here.
    /// </summary>
    internal static unsafe DkCore.Impl.ArrayData* ReallocateArrayData(DkCore.Impl.ArrayData* ptr, ulong* size, ulong* capacity)
    {
        ulong _Minargs;
        ulong _Maxargs = (ulong)(*((ulong*)capacity));
        _Minargs = (ulong)(*((ulong*)size));
        return AllocateArrayBlock(ptr, _Minargs, _Maxargs, 1ul);
    }

    /// <summary>
    /// Runs the teardown first and then frees the bytes only if bit 0 of flags is set. Flags 1
    /// destroys and frees; 0 or 2 only destroys, because no other bit is tested. The original
    /// pointer is returned either way, and after a free it must not be dereferenced.
    /// </summary>
    internal static unsafe void* DeleteCurveLoop2d(Geometry.CurveLoop2d* self, uint flags)
    {
        DestroyCurveLoop2d(self);
        if ((flags & 1u) != default)
        {
            delete(((void*)self), 8ul);
        }
        return ((void*)self);
    }

    internal static unsafe void* DeleteProperty(DkProp.Property* self, uint flags)
    {
        // Teardown runs first so the property's own resources are released before its 16 bytes are
        // freed.
        DestroyProperty(self);
        if ((flags & 1u) != default)
        {
            delete(((void*)self), 16ul);
        }
        return ((void*)self);
    }

    /// <summary>
    /// Same destroy-then-free pattern. The size handed to delete is 8 bytes.
    /// </summary>
    internal static unsafe void* DeleteBsn(DkCore.CommandIterBlock* self, uint flags)
    {
        DestroyCommandIterBlock(self);
        if ((flags & 1u) != default)
        {
            delete(((void*)self), 8ul);
        }
        return ((void*)self);
    }

    internal static unsafe void* DeleteHullLoopData(Geometry.HullLoopData* self, uint flags)
    {
        // The block is torn down as a VertexBlock, and when bit 0 is set the 16-byte HullLoopData
        // is freed.
        DestroyVertexBlock(((DkCore.VertexBlock*)self));
        if ((flags & 1u) != default)
        {
            delete(((void*)self), 16ul);
        }
        return ((void*)self);
    }

    internal static unsafe void* DeleteBem(DkCore.IndexBlock* self, uint flags)
    {
        // Destroys the index block, then frees its 8 bytes if bit 0 of flags is set.
        DestroyIndexBlock(self);
        if ((flags & 1u) != default)
        {
            delete(((void*)self), 8ul);
        }
        return ((void*)self);
    }

    internal static unsafe void* DeleteCurvedLoopData(Geometry.HullImplCurvedData.CurvedLoopData* self, uint flags)
    {
        // Teardown goes through the HalfedgeBlock view. The freed size is 8 bytes.
        DestroyHalfedgeBlock(((DkCore.HalfedgeBlock*)self));
        if ((flags & 1u) != default)
        {
            delete(((void*)self), 8ul);
        }
        return ((void*)self);
    }

    internal static unsafe void* DeleteCurve2dSegment(Geometry.Curve2dSegment* self, uint flags)
    {
        // The segment is torn down, then the 104 bytes are freed when bit 0 is set.
        DestroyCurve2dSegment(self);
        if ((flags & 1u) != default)
        {
            delete(((void*)self), 104ul);
        }
        return ((void*)self);
    }

    internal static unsafe void* DeleteCurvedHalfedgeData(Geometry.HullImplCurvedData.CurvedHalfedgeData* self, uint flags)
    {
        // Torn down as a CommandIterBlock, but the freed size is 40 bytes, the size passed for
        // CurvedHalfedgeData.
        DestroyCommandIterBlock(((DkCore.CommandIterBlock*)self));
        if ((flags & 1u) != default)
        {
            delete(((void*)self), 40ul);
        }
        return ((void*)self);
    }

    internal static unsafe DkCore.DetailId* DetailIdFromCle(StandardNative.DetailIdNode* _Val)
    {
        // The node pointer is reinterpreted directly, so the DetailId is read from the node's
        // first byte.
        return ((DkCore.DetailId*)_Val);
    }

    internal static unsafe StandardNative.PenRef* CastToCcb(StandardNative.PenBase* self)
    {
        return ((StandardNative.PenRef*)self);
    }

    /// <summary>
    /// Stores _Where as the iterator's only field and returns the iterator. The list self is not
    /// consulted.
    /// </summary>
    internal static unsafe StandardNative.ListIterator* ConstructCmnAt(StandardNative.ListBase* self, StandardNative.ListIterator* iterator, StandardNative.ListNode* _Where)
    {
        *((StandardNative.ListNode**)iterator) = _Where;
        return iterator;
    }

    internal static unsafe void ReleaseBep(DkCore.VertexBlock* self)
    {
        DestroyVertexBlock(self);
    }

    /// <summary>
    /// Only the node pointer is recorded; the container argument is not stored. InitCmp below does
    /// the same for the const iterator.
    /// </summary>
    internal static unsafe StandardNative.ListIterator* InitCmn(StandardNative.ListIterator* self, StandardNative.ListNode* node, StandardNative.ListContainer* container)
    {
        *((StandardNative.ListNode**)self) = node;
        return self;
    }

    internal static unsafe StandardNative.ListConstIterator* InitCmp(StandardNative.ListConstIterator* self, StandardNative.ListNode* node, StandardNative.ListContainer* container)
    {
        *((StandardNative.ListNode**)self) = node;
        return self;
    }

    internal static unsafe isocpp_p0201.detail.ControlBlock* GetCfnPointer(StandardNative.PolymorphicHolder* self)
    {
        // The holder's first field is the control block pointer. IsCblNonNull tests that same
        // field for null.
        return (*((isocpp_p0201.detail.ControlBlock**)self));
    }

    internal static unsafe float ReadFloat(StandardNative.HashTable* self)
    {
        // Reads a float stored at offset 0 of the hash table. FloatAddress returns the address of
        // that same float.
        return (*((float*)self));
    }

    internal static unsafe ulong MaxSizeBqy(StandardNative.ListBase* self)
    {
        // Returns the fixed limit 2^57 − 1, the same count ComputeAllocationSize accepts. The list
        // itself is not examined.
        return (144115188075855871ul);
    }

    internal static unsafe void ClearGuardRelease(StandardNative.HashTable._Clear_guard* self)
    {
        // The guard's first field holds the target table's address. A zero value means there is
        // nothing to clear. InitClearGuard is what stores the target there.
        ulong _Myfirst = (ulong)(*((ulong*)self));
        if (_Myfirst != default)
        {
            ClearHashTable(_Myfirst);
        }
    }

    internal static unsafe StandardNative.HashTable._Clear_guard* InitClearGuard(StandardNative.HashTable._Clear_guard* self, StandardNative.HashTable* _Target_)
    {
        *((StandardNative.HashTable**)self) = _Target_;
        return self;
    }

    internal static unsafe StandardNative.DetailIdNode* GetAylDataPointer(StandardNative.ArrayHandle* self)
    {
        // Same 16-byte header skip as GetAymDataPointer, applied to an ArrayHandle.
        return (StandardNative.DetailIdNode*)((byte*)(*((DkCore.ArrayBase**)self)) + 16);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsCblNonNull(StandardNative.PolymorphicHolder* self)
    {
        return ((*((void**)self)) != null);
    }

    internal static unsafe ulong MaxSizeBqx(StandardNative.PointerVectorBase* self)
    {
        // The limit is 2^61 − 1. Multiplied by 8 it gives 2^64 − 8, which still fits in a ulong.
        return (2305843009213693951ul);
    }

    internal static unsafe float* FloatAddress(StandardNative.HashTable* self)
    {
        return ((float*)self);
    }

    internal static unsafe ulong MaxSizeCce(StandardNative.ListRef* list)
    {
        return (144115188075855871ul);
    }

    internal static unsafe Geometry.VertexIndex* VertexIndexAt(DkCore.VertexBlock* self, ulong idx)
    {
        // Reads the block's byte pointer and skips three 8-byte words before indexing in 8-byte
        // steps. Index 0 lands at byte 24 and index 2 at byte 40. idx is not checked here, so
        // callers must keep it within the block.
        return (Geometry.VertexIndex*)((*((byte**)self)) + ((idx + 3ul) * 8ul));
    }

    internal static unsafe void FreeArrayData(DkCore.Impl.ArrayData* data)
    {
        // Frees the data block with free; the memory must have come from an allocator that free
        // can release.
        free(((void*)data));
    }

    internal static unsafe StandardNative.ColorAlias* CastToCga(StandardNative.ColorBase* self)
    {
        return ((StandardNative.ColorAlias*)self);
    }

    internal static unsafe ulong MaxSizeCga(StandardNative.ColorAlias* alias)
    {
        // Same 2^61 − 1 limit as MaxSizeBqx, independent of the alias passed in.
        return (2305843009213693951ul);
    }

    internal static unsafe float* FloatAddressCmt(StandardNative.HashTraits* self)
    {
        return ((float*)self);
    }

    internal static unsafe void FreeMemory(void* ptr)
    {
        free(ptr);
    }

    internal static unsafe void DestroyCjf(StandardNative.ListContainer* self)
    {
    }

    internal static unsafe StandardNative.ColorAlias* ForwardCga(StandardNative.ColorAlias* self, StandardNative.ListRef* list)
    {
        return self;
    }

    /// <summary>
    /// The tag type only picks this overload. Nothing is written to the buffer view for this
    /// alternative, and the same holds for AssignBiaBipOrigin.
    /// </summary>
    internal static unsafe void AssignBiaOrigin(StandardNative.BufferView* _Obj, StandardNative.InPlaceIndex0* tag, Geometry.VertexId.OriginTag* value)
    {
    }

    internal static unsafe void AssignBiaBipOrigin(StandardNative.BufferView* _Obj, StandardNative.InPlaceIndex1* tag, Geometry.VertexId.BipOriginTag* value)
    {
    }

    internal static unsafe void AssignBiaEh(StandardNative.BufferView* _Obj, StandardNative.InPlaceIndex3* tag, StandardNative.StoredValue* value)
    {
        // Copies the stored value into the start of the buffer view, treating the view's storage
        // as a StoredValue.
        CopyStoredValue(((StandardNative.StoredValue*)_Obj), value);
    }

    /// <summary>
    /// The monostate alternative carries no data, so nothing is stored.
    /// </summary>
    internal static unsafe void AssignCeqMonostate(StandardNative.VariantValue* _Obj, StandardNative.InPlaceIndex0* tag, StandardNative.monostate* value)
    {
    }

    internal static unsafe void AssignCeqUlong(StandardNative.VariantValue* _Obj, StandardNative.InPlaceIndex1* tag, ulong* value)
    {
        *((ulong*)_Obj) = (ulong)(*((ulong*)value));
    }

    internal static unsafe void AssignCeqBba(StandardNative.VariantValue* _Obj, StandardNative.InPlaceIndex2* tag, StandardNative.StoredValue* value)
    {
        // Passes the tag by value to Emplace, which builds the stored value inside the variant.
        Emplace(_Obj, *tag, value);
    }

    internal static unsafe void AssignCbfEh(StandardNative.CurvedFaceRef* _Obj, StandardNative.InPlaceIndex0* tag, StandardNative.StoredValue* value)
    {
        CopyStoredValue(((StandardNative.StoredValue*)_Obj), value);
    }

    internal static unsafe void AssignCbiSegmentId(StandardNative.SegmentRef* _Obj, StandardNative.InPlaceIndex0* tag, Geometry.CurvePolygon2d.SegmentId* value)
    {
        // Copies the segment id into the segment reference's storage through CopySegmentId.
        CopySegmentId(((Geometry.CurvePolygon2d.SegmentId*)_Obj), value);
    }

    internal static unsafe void AssignCdmEh(StandardNative.RegionIdRef* _Obj, StandardNative.InPlaceIndex1* tag, StandardNative.StoredValue* value)
    {
        CopyStoredValue(((StandardNative.StoredValue*)_Obj), value);
    }

    internal static unsafe StandardNative.VariantValue* ForwardCeq(StandardNative.VariantValue* _Val)
    {
        return _Val;
    }

    internal static unsafe StandardNative.InPlaceIndex2* ForwardBba(StandardNative.InPlaceIndex2* _Arg)
    {
        return _Arg;
    }

    internal static unsafe StandardNative.InPlaceIndex0* ForwardBbb(StandardNative.InPlaceIndex0* _Arg)
    {
        return _Arg;
    }

    internal static unsafe DkCore.DetailIdTree* ForwardDetailIdTreeValue(DkCore.DetailIdTree* _Val)
    {
        return _Val;
    }

    internal static unsafe DkCore.DetailIdTree* AssignDetailIdTreeReturn(DkCore.DetailIdTree* _Location, DkCore.DetailIdTree* source)
    {
        // Unlike AssignDetailIdTree, this returns the pointer CopyDetailIdTree produces, so the
        // copy can be chained.
        return CopyDetailIdTree(_Location, source);
    }

    internal static unsafe DkCore.CommandId* ForwardCommandId(DkCore.CommandId* _Val)
    {
        return _Val;
    }

    internal static unsafe DkCore.CommandId* ForwardCommandIdValue(DkCore.CommandId* _Val)
    {
        return _Val;
    }

    internal static unsafe DkCore.CommandId* ForwardCommandIdArg(DkCore.CommandId* _Arg)
    {
        return _Arg;
    }

    internal static unsafe isocpp_p0201.PolymorphicValue* ForwardBphValue(isocpp_p0201.PolymorphicValue* _Val)
    {
        return _Val;
    }

    internal static unsafe isocpp_p0201.PolymorphicValue* AssignBphReturn(isocpp_p0201.PolymorphicValue* _Location, isocpp_p0201.PolymorphicValue* source)
    {
        return CopyPolymorphicValue(_Location, source);
    }

    internal static unsafe void AssignCurveLoop2d(Geometry.CurveLoop2d* _Obj, Geometry.CurveLoop2d* source)
    {
        // Copies the whole loop through CopyCurveLoop2d rather than only its pointer.
        CopyCurveLoop2d(_Obj, source);
    }

    internal static unsafe StandardNative.Block16_031* ForwardCby(StandardNative.Block16_031* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ulong HashDetailId(StandardNative.HashTraits* self, DkCore.DetailId* _Keyval)
    {
        // Reinterprets the hash traits as a DetailIdTree.Hash and hashes the key with it. The
        // traits object must therefore have that hash as its leading data.
        return ComputeDetailIdHash(((DkCore.DetailIdTree.Hash*)self), _Keyval);
    }

    internal static unsafe StandardNative.DetailIdNode* ForwardCleArg(StandardNative.DetailIdNode* _Arg)
    {
        return _Arg;
    }

    internal static unsafe DkCore.DetailId* DetailIdFromCleValue(StandardNative.DetailIdNode* _Val)
    {
        return ((DkCore.DetailId*)_Val);
    }

    internal static unsafe DkProp.Property* ForwardProperty(DkProp.Property* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void AssignProperty(DkProp.Property* _Obj, DkProp.Property* source)
    {
        CopyProperty(_Obj, source);
    }

    internal static unsafe Geometry.LoopIndex* ForwardLoopIndex(Geometry.LoopIndex* _Val)
    {
        return _Val;
    }

    internal static unsafe Geometry.LoopIndex* ForwardLoopIndexValue(Geometry.LoopIndex* _Val)
    {
        return _Val;
    }

    internal static unsafe Geometry.LoopIndex* ForwardLoopIndexArg(Geometry.LoopIndex* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Geometry.SegmentationRegion* ForwardSegmentationRegion(Geometry.SegmentationRegion* _Val)
    {
        return _Val;
    }

    internal static unsafe Geometry.SegmentationRegion* ForwardSegmentationRegionValue(Geometry.SegmentationRegion* _Val)
    {
        return _Val;
    }

    internal static unsafe Geometry.SegmentationRegion* ForwardSegmentationRegionArg(Geometry.SegmentationRegion* _Arg)
    {
        return _Arg;
    }

    internal static unsafe DkCore.CommandIterBlock* ForwardBsn(DkCore.CommandIterBlock* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void AssignBsn(DkCore.CommandIterBlock* _Obj, DkCore.CommandIterBlock* source)
    {
        // Copies the command iterator block through CopyCommandIterBlock, which duplicates the
        // contents rather than the pointer.
        CopyCommandIterBlock(_Obj, source);
    }

    internal static unsafe Geometry.HullImplLoopData.Cache* ForwardHullCache(Geometry.HullImplLoopData.Cache* _Val)
    {
        return _Val;
    }

    internal static unsafe Geometry.HullImplLoopData.Cache* ForwardHullCacheValue(Geometry.HullImplLoopData.Cache* _Val)
    {
        return _Val;
    }

    internal static unsafe Geometry.HullImplLoopData.Cache* ForwardHullCacheArg(Geometry.HullImplLoopData.Cache* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Geometry.HullLoopData* ForwardHullLoopData(Geometry.HullLoopData* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Geometry.HullImplFaceData.FaceCache* ForwardFaceCache(Geometry.HullImplFaceData.FaceCache* _Val)
    {
        return _Val;
    }

    internal static unsafe Geometry.HullImplFaceData.FaceCache* ForwardFaceCacheValue(Geometry.HullImplFaceData.FaceCache* _Val)
    {
        return _Val;
    }

    internal static unsafe Geometry.HullImplFaceData.FaceCache* ForwardFaceCacheArg(Geometry.HullImplFaceData.FaceCache* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Geometry.FaceAttributesIndex* ForwardFaceAttributesIndex(Geometry.FaceAttributesIndex* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void AssignFaceAttributesIndex(Geometry.FaceAttributesIndex* _Obj, Geometry.FaceAttributesIndex* source)
    {
        // Copies face attribute data through CopyFaceAttributesIndex.
        CopyFaceAttributesIndex(_Obj, source);
    }

    internal static unsafe DkCore.IndexBlock* ForwardBem(DkCore.IndexBlock* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void AssignBem(DkCore.IndexBlock* _Obj, DkCore.IndexBlock* source)
    {
        // Copies the index block contents through CopyIndexBlock.
        CopyIndexBlock(_Obj, source);
    }

    internal static unsafe Geometry.FaceIndex* ForwardFaceIndex(Geometry.FaceIndex* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Empty: face indices get no teardown, and the allocator is not used.
    /// </summary>
    internal static unsafe void DestroyFaceIndex(StandardNative.HalfedgeAlias* allocator, Geometry.FaceIndex* _Ptr)
    {
    }

    internal static unsafe Geometry.HalfedgeIndex* ForwardHalfedgeIndex(Geometry.HalfedgeIndex* _Val)
    {
        return _Val;
    }

    internal static unsafe Geometry.HalfedgeIndex* ForwardHalfedgeIndexValue(Geometry.HalfedgeIndex* _Val)
    {
        return _Val;
    }

    internal static unsafe Geometry.HalfedgeIndex* ForwardHalfedgeIndexArg(Geometry.HalfedgeIndex* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Geometry.FaceId.NeighborId* ForwardNeighborId(Geometry.FaceId.NeighborId* _Val)
    {
        return _Val;
    }

    internal static unsafe void DestroyNeighborId(StandardNative.RegionAlias* allocator, Geometry.FaceId.NeighborId* _Ptr)
    {
        // The allocator argument is ignored; the neighbor id is destroyed through
        // DestroyNeighborIdValue.
        DestroyNeighborIdValue(_Ptr);
    }

    internal static unsafe Geometry.Curve2dSegment* ForwardCurve2dSegment(Geometry.Curve2dSegment* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void AssignCurve2dSegment(Geometry.Curve2dSegment* _Obj, Geometry.Curve2dSegment* source)
    {
        // Copies the segment through CopyCurve2dSegment, the copy counterpart of the teardown used
        // in DeleteCurve2dSegment.
        CopyCurve2dSegment(_Obj, source);
    }

    internal static unsafe Geometry.SurfaceQualityId* ForwardSurfaceQualityId(Geometry.SurfaceQualityId* _Val)
    {
        return _Val;
    }

    internal static unsafe Geometry.SurfaceQualityId* ForwardSurfaceQualityIdValue(Geometry.SurfaceQualityId* _Val)
    {
        return _Val;
    }

    internal static unsafe Geometry.Plane* ForwardPlane(Geometry.Plane* _Val)
    {
        return _Val;
    }

    internal static unsafe Geometry.Plane* ForwardPlaneValue(Geometry.Plane* _Val)
    {
        return _Val;
    }

    internal static unsafe Geometry.Plane* ForwardPlaneArg(Geometry.Plane* _Arg)
    {
        return _Arg;
    }

    internal static unsafe Geometry.Point3d* ForwardPoint3d(Geometry.Point3d* _Val)
    {
        return _Val;
    }

    internal static unsafe Geometry.Point3d* ForwardPoint3dValue(Geometry.Point3d* _Val)
    {
        return _Val;
    }

    internal static unsafe DkCore.DetailId* ForwardDetailId(DkCore.DetailId* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void AssignDetailId(DkCore.DetailId* _Obj, DkCore.DetailId* source)
    {
        // Copies the detail id through CopyDetailId, which decides how it is duplicated.
        CopyDetailId(_Obj, source);
    }

    internal static unsafe void AssignBiaVertexId(StandardNative.BufferView* _Obj, StandardNative.InPlaceIndex2* tag, Geometry.CurvePolygon2d.VertexId* value)
    {
        // The tag value picks the vertex-id alternative for Emplace. The next method does the same
        // for the vertex position with tag index 4.
        Emplace(_Obj, *tag, value);
    }

    internal static unsafe void AssignBiaVertexPosition(StandardNative.BufferView* _Obj, StandardNative.InPlaceIndex4* tag, Geometry.CurveSegmentVertexPosition* value)
    {
        Emplace(_Obj, *tag, value);
    }

    internal static unsafe void AssignCcbColor(StandardNative.PenRef* _Obj, StandardNative.InPlaceIndex1* tag, DkCore.Color* value)
    {
        // Treats the pen reference storage as a Color and copies the value into it.
        // AssignCcbColorValue at the end does the same.
        CopyColor(((DkCore.Color*)_Obj), value);
    }

    internal static unsafe Geometry.HullImplLoopData.Cache* ForwardHullCacheRef(Geometry.HullImplLoopData.Cache* _Val)
    {
        return _Val;
    }

    internal static unsafe Geometry.FaceAttributesIndex* ForwardFaceAttributesIndexValue(Geometry.FaceAttributesIndex* _Val)
    {
        return _Val;
    }

    internal static unsafe DkCore.IndexBlock* ForwardBemValue(DkCore.IndexBlock* _Val)
    {
        return _Val;
    }

    internal static unsafe void AssignCcwSegmentationFace(StandardNative.PlanarRef* _Obj, StandardNative.InPlaceIndex1* tag, Geometry.HullImplCurvedData.SegmentationFace* value)
    {
        // Emplaces the segmentation face as the index-1 alternative of the planar reference.
        Emplace(_Obj, *tag, value);
    }

    internal static unsafe Geometry.FaceId.NeighborId* ForwardNeighborIdArg(Geometry.FaceId.NeighborId* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void AssignNeighborIdValue(Geometry.FaceId.NeighborId* _Obj, Geometry.FaceId.NeighborId* source)
    {
        // Copies through the shared NeighborIdBase view of both ids, so only what that base covers
        // is copied.
        CopyNeighborIdBase(((StandardNative.NeighborIdBase*)_Obj), ((StandardNative.NeighborIdBase*)source));
    }

    internal static unsafe void AssignCbfHullCurvedFaceId(StandardNative.CurvedFaceRef* _Obj, StandardNative.InPlaceIndex1* tag, Geometry.HullCurvedFaceId* value)
    {
        // Copies the curved face id into the reference storage as its index-1 alternative.
        CopyHullCurvedFaceId(((Geometry.HullCurvedFaceId*)_Obj), value);
    }

    internal static unsafe void AssignCbiHullEdgeId(StandardNative.SegmentRef* _Obj, StandardNative.InPlaceIndex1* tag, Geometry.HullEdgeId* value)
    {
        // Copies the hull edge id into the segment reference storage through CopyHullEdgeId.
        CopyHullEdgeId(((Geometry.HullEdgeId*)_Obj), value);
    }

    internal static unsafe void AssignCcbColorValue(StandardNative.PenRef* _Obj, StandardNative.InPlaceIndex1* tag, DkCore.Color* value)
    {
        CopyColor(((DkCore.Color*)_Obj), value);
    }
}
