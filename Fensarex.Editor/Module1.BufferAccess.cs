/*
 * Gives typed access to native array blocks and provides pointer reinterpretations used across
 * Module1. Each buffer record stores, in its first eight bytes, the address of a block. The block
 * begins with a 24-byte header, and its elements follow at a fixed stride, so element idx sits at
 * block + 24 + idx × size and an allocation asks for capacity × size + 24 bytes. The Alloc methods
 * size a block, obtain it from an allocator, and pass it with size, capacity and 1 to alha; the At
 * accessors read the block address back and add the offset; the FreeArrayData methods hand a block
 * to free. The empty and count tests read the header word at offset 16 through alir with acquire
 * ordering. The Destroy methods release an object and delete its storage only when bit 0 of flags
 * is set, and every Cast and As method changes only the pointer's type, never its address.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Requests (capacity + 12) × 2 bytes from aamo, which equals the 24-byte header plus two bytes
    /// per element; capacity 10 asks for 44 bytes. The block, size, capacity and the constant 1 go
    /// to alha, and alha's result is returned as is. The ulong arithmetic is unchecked by default,
    /// so callers must keep capacity small enough that the product cannot wrap.
    /// </summary>
    internal unsafe static DkCore.Impl.ArrayData* AllocSmallArrayData(ulong size, ulong capacity)
    {
        return alha((DkCore.Impl.ArrayData*)aamo((capacity + 12UL) * 2UL), size, capacity, 1UL);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsFaceAttributeBufferEmpty(DkCore.NativeRecord46* buffer)
    {
        return (byte)(alir(*(long*)buffer + 16, std.memory_order.memory_order_acquire) == 0UL ? 1 : 0) != 0;
    }
    /// <summary>
    /// Elements are 72 bytes apart after the 24-byte header, so idx 2 lands at block + 168. Nothing
    /// compares idx with the stored size or capacity, and the buffer must already hold an allocated
    /// block, so keeping idx in range is the caller's job.
    /// </summary>
    internal unsafe static DkGeo.FaceAttributesIndex* FaceAttributeAt(DkCore.NativeRecord46* buffer, ulong idx)
    {
        return (DkGeo.FaceAttributesIndex*)(*(long*)buffer + (long)(idx * 72) + 24);
    }
    /// <summary>
    /// Computes exactly the same address as FaceAttributeAt, so the two can be swapped freely.
    /// </summary>
    internal unsafe static DkGeo.FaceAttributesIndex* FaceAttributeSlotAt(DkCore.NativeRecord46* buffer, ulong idx)
    {
        return (DkGeo.FaceAttributesIndex*)(*(long*)buffer + (long)(idx * 72) + 24);
    }
    /// <summary>
    /// Asks aamr for capacity × 72 + 24 bytes, which matches the stride FaceAttributeAt uses;
    /// capacity 4 requests 312 bytes.
    /// </summary>
    internal unsafe static DkCore.Impl.ArrayData* AllocFaceAttributeArray(ulong size, ulong capacity)
    {
        return alha((DkCore.Impl.ArrayData*)aamr(capacity * 72 + 24), size, capacity, 1UL);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsPointerBufferEmpty(DkCore.NativeRecord19* buffer)
    {
        return (byte)(alir(*(long*)buffer + 16, std.memory_order.memory_order_acquire) == 0UL ? 1 : 0) != 0;
    }
    /// <summary>
    /// (idx + 3) × 8 equals idx × 8 + 24, the same 24-byte header skip counted in slots. For
    /// example, idx 0 gives block + 24 and idx 5 gives block + 64.
    /// </summary>
    internal unsafe static DkCore.NativeRecord62* PointerBufferAt(DkCore.NativeRecord19* buffer, ulong idx)
    {
        return (DkCore.NativeRecord62*)((long)((idx + 3UL) * 8) + *(long*)buffer);
    }
    internal unsafe static DkCore.NativeRecord62* PointerBufferSlotAt(DkCore.NativeRecord19* buffer, ulong idx)
    {
        return (DkCore.NativeRecord62*)((long)((idx + 3UL) * 8) + *(long*)buffer);
    }
    /// <summary>
    /// (capacity + 3) × 8 reserves three eight-byte words for the header plus one word per slot;
    /// capacity 5 requests 64 bytes from aamu.
    /// </summary>
    internal unsafe static DkCore.Impl.ArrayData* AllocPointerArray(ulong size, ulong capacity)
    {
        return alha((DkCore.Impl.ArrayData*)aamu((capacity + 3UL) * 8), size, capacity, 1UL);
    }
    /// <summary>
    /// Reinterprets the handle's address as a PlanarFace. The address is unchanged, and no check
    /// confirms the object holds that type; the Alt variant and the SegmentationFace casts below
    /// work the same way.
    /// </summary>
    internal unsafe static DkGeo.HullImplCurvedData.PlanarFace* CastToPlanarFace(std.CurvedSegmentHandle* _Obj)
    {
        return (DkGeo.HullImplCurvedData.PlanarFace*)_Obj;
    }
    internal unsafe static DkGeo.HullImplCurvedData.SegmentationFace* CastToSegmentationFace(std.CurvedSegmentHandle* _Obj)
    {
        return (DkGeo.HullImplCurvedData.SegmentationFace*)_Obj;
    }
    internal unsafe static DkGeo.HullImplCurvedData.PlanarFace* CastToPlanarFaceAlt(std.CurvedSegmentHandle* _Obj)
    {
        return (DkGeo.HullImplCurvedData.PlanarFace*)_Obj;
    }
    /// <summary>
    /// Passes the face to aadr viewed as NativeRecord54, which is the call DestroyPlanarFace makes
    /// before its optional delete. Unlike DestroyPlanarFace, this method never deletes the storage.
    /// </summary>
    internal unsafe static void ReleasePlanarFace(DkGeo.HullImplCurvedData.PlanarFace* face)
    {
        aadr((DkCore.NativeRecord54*)face);
    }
    internal unsafe static DkGeo.HullImplCurvedData.SegmentationFace* CastToSegmentationFaceAlt(std.CurvedSegmentHandle* _Obj)
    {
        return (DkGeo.HullImplCurvedData.SegmentationFace*)_Obj;
    }
    internal unsafe static void InitFaceRef(std.eq.__l3.byb* target, std.bdq _Ref)
    {
    }
    internal unsafe static void ResetFaceBuffer(std.CurvedSegmentHandle* handle)
    {

    }
    /// <summary>
    /// Views the std.byc address as NativeRecord54; DestroyBso takes this view. AsPlainBase below
    /// gives the NativeRecord53 view that DestroyByf takes.
    /// </summary>
    internal unsafe static DkCore.NativeRecord54* AsRefCountedBase(std.byc* _Obj)
    {
        return (DkCore.NativeRecord54*)_Obj;
    }
    internal unsafe static DkCore.NativeRecord53* AsPlainBase(std.byc* _Obj)
    {
        return (DkCore.NativeRecord53*)_Obj;
    }
    internal unsafe static void InitBlockRef(std.et.__l3.bye* target, std.bdt _Ref)
    {
    }
    internal unsafe static void ResetPlainBase(std.byc* handle)
    {

    }
    /// <summary>
    /// Reinterprets the same slot address as BsnBase here or as BsnAlias in AsStdByh; neither
    /// method moves the pointer.
    /// </summary>
    internal unsafe static std.BsnBase* AsStdByg(std.BsnSlot* slot)
    {
        return (std.BsnBase*)slot;
    }
    internal unsafe static std.BsnAlias* AsStdByh(std.BsnSlot* slot)
    {
        return (std.BsnAlias*)slot;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsHalfedgeBufferEmpty(DkCore.NativeRecord52* buffer)
    {
        return (byte)(alir(*(long*)buffer + 16, std.memory_order.memory_order_acquire) == 0UL ? 1 : 0) != 0;
    }
    /// <summary>
    /// Uses a 16-byte stride after the header, so idx 3 is block + 72. No range check is made.
    /// </summary>
    internal unsafe static DkGeo.HalfedgeIndex* HalfedgeAt(DkCore.NativeRecord52* buffer, ulong idx)
    {
        return (DkGeo.HalfedgeIndex*)(*(long*)buffer + (long)(idx * 16) + 24);
    }
    internal unsafe static DkGeo.HalfedgeIndex* HalfedgeSlotAt(DkCore.NativeRecord52* buffer, ulong idx)
    {
        return (DkGeo.HalfedgeIndex*)(*(long*)buffer + (long)(idx * 16) + 24);
    }
    /// <summary>
    /// Asks aanl for capacity × 16 + 24 bytes; capacity 0 still reserves the 24-byte header.
    /// </summary>
    internal unsafe static DkCore.Impl.ArrayData* AllocHalfedgeArray(ulong size, ulong capacity)
    {
        return alha((DkCore.Impl.ArrayData*)aanl(capacity * 16 + 24), size, capacity, 1UL);
    }
    /// <summary>
    /// Views a PlanarFaceHandle as either a HullCurvedFaceId.PlanarFace or a
    /// SegmentationRegionIndex at the same address; the Alt variants repeat the same casts.
    /// </summary>
    internal unsafe static DkGeo.HullCurvedFaceId.PlanarFace* CastToHullCurvedPlanar(std.PlanarFaceHandle* _Obj)
    {
        return (DkGeo.HullCurvedFaceId.PlanarFace*)_Obj;
    }
    internal unsafe static DkGeo.SegmentationRegionIndex* CastToSegmentationRegion(std.PlanarFaceHandle* _Obj)
    {
        return (DkGeo.SegmentationRegionIndex*)_Obj;
    }
    internal unsafe static DkGeo.HullCurvedFaceId.PlanarFace* CastToHullCurvedPlanarAlt(std.PlanarFaceHandle* _Obj)
    {
        return (DkGeo.HullCurvedFaceId.PlanarFace*)_Obj;
    }
    internal unsafe static DkGeo.SegmentationRegionIndex* CastToSegmentationRegionAlt(std.PlanarFaceHandle* _Obj)
    {
        return (DkGeo.SegmentationRegionIndex*)_Obj;
    }
    internal unsafe static void InitRegionRef(std.ep.__l3.byl* target, std.bdz _Ref)
    {
    }
    internal unsafe static void InitRegionRefAlt(std.ep.__l3.byl* target, std.beb _Ref)
    {
    }
    internal unsafe static void ResetCurvedFaceId(std.PlanarFaceHandle* handle)
    {

    }
    /// <summary>
    /// AsStdBym and AsStdByn view one bst slot address as two different types without offsetting
    /// it.
    /// </summary>
    internal unsafe static std.bym* AsStdBym(std.bst* slot)
    {
        return (std.bym*)slot;
    }
    internal unsafe static std.NeighborIdCarrier* AsStdByn(std.bst* slot)
    {
        return (std.NeighborIdCarrier*)slot;
    }
    /// <summary>
    /// Views the same ByteBlock address as a SegmentationRegionIndex here or as a HashNode in
    /// AsStdHm.
    /// </summary>
    internal unsafe static DkGeo.SegmentationRegionIndex* CastToSegmentationRegionFromPtr(std.ByteBlock* _Obj)
    {
        return (DkGeo.SegmentationRegionIndex*)_Obj;
    }
    internal unsafe static void InitRegionBlockRef(std.ey.__l3.byr* target, std.bed _Ref)
    {
    }
    internal unsafe static std.HashNode* AsStdHm(std.ByteBlock* _Obj)
    {
        return (std.HashNode*)_Obj;
    }
    internal unsafe static void InitRegionBlockRefAlt(std.ey.__l3.byr* target, std.bec _Ref)
    {
    }
    internal unsafe static void ResetRegionPtr(std.ByteBlock* block)
    {

    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsCurve2dBufferEmpty(DkCore.NativeRecord44* buffer)
    {
        return (byte)(alir(*(long*)buffer + 16, std.memory_order.memory_order_acquire) == 0UL ? 1 : 0) != 0;
    }
    /// <summary>
    /// Uses a 104-byte stride after the header, so idx 1 is block + 128. Curve2dSegmentSlotAt
    /// returns the identical address.
    /// </summary>
    internal unsafe static DkGeo.Curve2dSegment* Curve2dSegmentAt(DkCore.NativeRecord44* buffer, ulong idx)
    {
        return (DkGeo.Curve2dSegment*)(*(long*)buffer + (long)(idx * 104) + 24);
    }
    internal unsafe static DkGeo.Curve2dSegment* Curve2dSegmentSlotAt(DkCore.NativeRecord44* buffer, ulong idx)
    {
        return (DkGeo.Curve2dSegment*)(*(long*)buffer + (long)(idx * 104) + 24);
    }
    /// <summary>
    /// Asks aaoj for capacity × 104 + 24 bytes; capacity 2 requests 232 bytes.
    /// </summary>
    internal unsafe static DkCore.Impl.ArrayData* AllocCurve2dArray(ulong size, ulong capacity)
    {
        return alha((DkCore.Impl.ArrayData*)aaoj(capacity * 104 + 24), size, capacity, 1UL);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsPropertyBufferEmpty(DkCore.NativeRecord84* buffer)
    {
        return (byte)(alir(*(long*)buffer + 16, std.memory_order.memory_order_acquire) == 0UL ? 1 : 0) != 0;
    }
    /// <summary>
    /// Uses a 16-byte stride after the header, so idx 4 is block + 88. PropertySlotAt is identical.
    /// </summary>
    internal unsafe static DkProp.Property* PropertyAt(DkCore.NativeRecord84* buffer, ulong idx)
    {
        return (DkProp.Property*)(*(long*)buffer + (long)(idx * 16) + 24);
    }
    internal unsafe static DkProp.Property* PropertySlotAt(DkCore.NativeRecord84* buffer, ulong idx)
    {
        return (DkProp.Property*)(*(long*)buffer + (long)(idx * 16) + 24);
    }
    /// <summary>
    /// Asks aaos for capacity × 16 + 24 bytes, matching the PropertyAt stride.
    /// </summary>
    internal unsafe static DkCore.Impl.ArrayData* AllocPropertyArray(ulong size, ulong capacity)
    {
        return alha((DkCore.Impl.ArrayData*)aaos(capacity * 16 + 24), size, capacity, 1UL);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsHmBufferEmpty(DkCore.NativeRecord91* buffer)
    {
        return (byte)(alir(*(long*)buffer + 16, std.memory_order.memory_order_acquire) == 0UL ? 1 : 0) != 0;
    }
    /// <summary>
    /// HashNode entries are 32 bytes apart after the header, so idx 1 is block + 56.
    /// </summary>
    internal unsafe static std.HashNode* HmAt(DkCore.NativeRecord91* buffer, ulong idx)
    {
        return (std.HashNode*)(*(long*)buffer + (long)(idx * 32) + 24);
    }
    internal unsafe static std.HashNode* HmSlotAt(DkCore.NativeRecord91* buffer, ulong idx)
    {
        return (std.HashNode*)(*(long*)buffer + (long)(idx * 32) + 24);
    }
    /// <summary>
    /// Asks aaow for capacity × 32 + 24 bytes; capacity 3 requests 120.
    /// </summary>
    internal unsafe static DkCore.Impl.ArrayData* AllocHmArray(ulong size, ulong capacity)
    {
        return alha((DkCore.Impl.ArrayData*)aaow(capacity * 32 + 24), size, capacity, 1UL);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsIfcBufferEmpty(DkCore.BnvArray* buffer)
    {
        return (byte)(alir(*(long*)buffer + 16, std.memory_order.memory_order_acquire) == 0UL ? 1 : 0) != 0;
    }
    /// <summary>
    /// (idx + 6) × 4 equals idx × 4 + 24, which means four-byte elements behind the same 24-byte
    /// header; idx 2 is block + 32.
    /// </summary>
    internal unsafe static DkGeo.IfcBuildingElementSubClass* IfcSubClassAt(DkCore.BnvArray* buffer, ulong idx)
    {
        return (DkGeo.IfcBuildingElementSubClass*)((long)((idx + 6UL) * 4) + *(long*)buffer);
    }
    internal unsafe static DkGeo.IfcBuildingElementSubClass* IfcSubClassSlotAt(DkCore.BnvArray* buffer, ulong idx)
    {
        return (DkGeo.IfcBuildingElementSubClass*)((long)((idx + 6UL) * 4) + *(long*)buffer);
    }
    /// <summary>
    /// (capacity + 6) × 4 reserves six four-byte words of header plus one per element; capacity 10
    /// requests 64 bytes.
    /// </summary>
    internal unsafe static DkCore.Impl.ArrayData* AllocIfcArray(ulong size, ulong capacity)
    {
        return alha((DkCore.Impl.ArrayData*)aaoz((capacity + 6UL) * 4), size, capacity, 1UL);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsSurfaceQualityBufferEmpty(DkCore.NativeRecord74* buffer)
    {
        return (byte)(alir(*(long*)buffer + 16, std.memory_order.memory_order_acquire) == 0UL ? 1 : 0) != 0;
    }
    /// <summary>
    /// Uses eight-byte slots behind the 24-byte header, written as (idx + 3) × 8; idx 1 is block +
    /// 32.
    /// </summary>
    internal unsafe static DkGeo.SurfaceQualityId* SurfaceQualityAt(DkCore.NativeRecord74* buffer, ulong idx)
    {
        return (DkGeo.SurfaceQualityId*)((long)((idx + 3UL) * 8) + *(long*)buffer);
    }
    internal unsafe static DkGeo.SurfaceQualityId* SurfaceQualitySlotAt(DkCore.NativeRecord74* buffer, ulong idx)
    {
        return (DkGeo.SurfaceQualityId*)((long)((idx + 3UL) * 8) + *(long*)buffer);
    }
    /// <summary>
    /// (capacity + 3) × 8 bytes come from aapc, matching SurfaceQualityAt.
    /// </summary>
    internal unsafe static DkCore.Impl.ArrayData* AllocSurfaceQualityArray(ulong size, ulong capacity)
    {
        return alha((DkCore.Impl.ArrayData*)aapc((capacity + 3UL) * 8), size, capacity, 1UL);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsPlaneBufferEmpty(DkCore.NativeRecord66* buffer)
    {
        return (byte)(alir(*(long*)buffer + 16, std.memory_order.memory_order_acquire) == 0UL ? 1 : 0) != 0;
    }
    /// <summary>
    /// Planes are 32 bytes apart after the header, so idx 2 is block + 88. PlaneSlotAt is
    /// identical.
    /// </summary>
    internal unsafe static DkGeo.Plane* PlaneAt(DkCore.NativeRecord66* buffer, ulong idx)
    {
        return (DkGeo.Plane*)(*(long*)buffer + (long)(idx * 32) + 24);
    }
    internal unsafe static DkGeo.Plane* PlaneSlotAt(DkCore.NativeRecord66* buffer, ulong idx)
    {
        return (DkGeo.Plane*)(*(long*)buffer + (long)(idx * 32) + 24);
    }
    internal unsafe static DkCore.Impl.ArrayData* AllocPlaneArray(ulong size, ulong capacity)
    {
        return alha((DkCore.Impl.ArrayData*)aapf(capacity * 32 + 24), size, capacity, 1UL);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsPointBufferEmpty(DkCore.BhbArray* buffer)
    {
        return (byte)(alir(*(long*)buffer + 16, std.memory_order.memory_order_acquire) == 0UL ? 1 : 0) != 0;
    }
    /// <summary>
    /// Stores data as the buffer's block address without passing the previous address anywhere,
    /// then returns buffer so calls can be chained. ReplaceArrayData differs: it passes the buffer
    /// to aaqd before writing.
    /// </summary>
    internal unsafe static DkCore.BhbArray* SetPointBufferData(DkCore.BhbArray* buffer, DkCore.Impl.ArrayData* data)
    {
        *(long*)buffer = (long)data;
        return buffer;
    }
    /// <summary>
    /// (idx + 1) × 24 works because the point stride and the header are both 24 bytes, so the
    /// header takes exactly one element's room; idx 0 is block + 24 and idx 2 is block + 72.
    /// </summary>
    internal unsafe static DkGeo.Point3d* Point3dAt(DkCore.BhbArray* buffer, ulong idx)
    {
        return (DkGeo.Point3d*)((long)((idx + 1UL) * 24) + *(long*)buffer);
    }
    internal unsafe static DkGeo.Point3d* Point3dSlotAt(DkCore.BhbArray* buffer, ulong idx)
    {
        return (DkGeo.Point3d*)((long)((idx + 1UL) * 24) + *(long*)buffer);
    }
    /// <summary>
    /// (capacity + 1) × 24 reserves one element-sized header; capacity 3 requests 96 bytes from
    /// aapi.
    /// </summary>
    internal unsafe static DkCore.Impl.ArrayData* AllocPointArray(ulong size, ulong capacity)
    {
        return alha((DkCore.Impl.ArrayData*)aapi((capacity + 1UL) * 24), size, capacity, 1UL);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool HasMoreThanOneRef(DkCore.NativeRecord88* buffer)
    {
        return (byte)(alir(*(long*)buffer + 16, std.memory_order.memory_order_acquire) > 1UL ? 1 : 0) != 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsRefCountZero(DkCore.NativeRecord88* buffer)
    {
        return (byte)(alir(*(long*)buffer + 16, std.memory_order.memory_order_acquire) == 0UL ? 1 : 0) != 0;
    }
    /// <summary>
    /// Writes a fresh block with size 0 and the given capacity into the buffer's first word, and
    /// returns buffer. Only initialCapacity affects the result. Any address the buffer held before
    /// is overwritten and not passed on.
    /// </summary>
    internal unsafe static DkCore.NativeRecord88* InitCountedBuffer(DkCore.NativeRecord88* buffer, DkCore.WithCapacity tag, ulong initialCapacity)
    {
        *(long*)buffer = (long)AllocDoubleArray(0UL, initialCapacity);
        return buffer;
    }
    /// <summary>
    /// Stores in the cursor the address of double slot offset, which is block + 24 + offset × 8,
    /// the same address DoubleAt gives; offset 2 yields block + 40. It returns the cursor for
    /// chaining.
    /// </summary>
    internal unsafe static DkCore.DoubleCursor* ComputeOffsetPointer(DkCore.NativeRecord88* buffer, DkCore.DoubleCursor* cursor, ulong offset)
    {
        *(long*)cursor = ((long)offset + 3) * 8 + *(long*)buffer;
        return cursor;
    }
    /// <summary>
    /// Uses eight-byte double slots behind the 24-byte header, so idx 0 is block + 24.
    /// </summary>
    internal unsafe static double* DoubleAt(DkCore.NativeRecord88* buffer, ulong idx)
    {
        return (double*)((long)((idx + 3UL) * 8) + *(long*)buffer);
    }
    /// <summary>
    /// Requests (capacity + 3) × 8 bytes from aapm; InitCountedBuffer calls this with size 0.
    /// </summary>
    internal unsafe static DkCore.Impl.ArrayData* AllocDoubleArray(ulong size, ulong capacity)
    {
        return alha((DkCore.Impl.ArrayData*)aapm((capacity + 3UL) * 8), size, capacity, 1UL);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsDetailBufferEmpty(DkCore.NativeRecord24* buffer)
    {
        return (byte)(alir(*(long*)buffer + 16, std.memory_order.memory_order_acquire) == 0UL ? 1 : 0) != 0;
    }
    /// <summary>
    /// Uses a 40-byte stride after the header, so idx 1 is block + 64. DetailIdSlotAt is identical.
    /// </summary>
    internal unsafe static DkCore.DetailId* DetailIdAt(DkCore.NativeRecord24* buffer, ulong idx)
    {
        return (DkCore.DetailId*)(*(long*)buffer + (long)(idx * 40) + 24);
    }
    internal unsafe static DkCore.DetailId* DetailIdSlotAt(DkCore.NativeRecord24* buffer, ulong idx)
    {
        return (DkCore.DetailId*)(*(long*)buffer + (long)(idx * 40) + 24);
    }
    /// <summary>
    /// Asks aapp for capacity × 40 + 24 bytes; capacity 2 requests 104.
    /// </summary>
    internal unsafe static DkCore.Impl.ArrayData* AllocDetailArray(ulong size, ulong capacity)
    {
        return alha((DkCore.Impl.ArrayData*)aapp(capacity * 40 + 24), size, capacity, 1UL);
    }
    /// <summary>
    /// The methods from here to ResetCaiBase view a CaiNode address as monostate, ulong, Guid or
    /// HashNode without moving it; each numbered variant repeats the cast of its counterpart.
    /// </summary>
    internal unsafe static std.monostate* AsMonostate(std.CaiNode* _Obj)
    {
        return (std.monostate*)_Obj;
    }
    internal unsafe static ulong* AsULongPtr(std.CaiNode* _Obj)
    {
        return (ulong*)_Obj;
    }
    internal unsafe static DkCore.Guid* AsGuid(std.CaiNode* _Obj)
    {
        return (DkCore.Guid*)_Obj;
    }
    internal unsafe static std.HashNode* AsStdHm2(std.CaiNode* _Obj)
    {
        return (std.HashNode*)_Obj;
    }
    internal unsafe static std.monostate* AsMonostate2(std.CaiNode* _Obj)
    {
        return (std.monostate*)_Obj;
    }
    internal unsafe static void InitCakRef(std.es.__l3.cak* target, std.bel _Ref)
    {
    }
    internal unsafe static ulong* AsULongPtr2(std.CaiNode* _Obj)
    {
        return (ulong*)_Obj;
    }
    internal unsafe static DkCore.Guid* AsGuid2(std.CaiNode* _Obj)
    {
        return (DkCore.Guid*)_Obj;
    }
    internal unsafe static std.HashNode* AsStdHm3(std.CaiNode* _Obj)
    {
        return (std.HashNode*)_Obj;
    }
    internal unsafe static void InitCakRefA(std.es.__l3.cak* target, std.bek _Ref)
    {
    }
    internal unsafe static void InitCakRefB(std.es.__l3.cak* target, std.bem _Ref)
    {
    }
    internal unsafe static void InitCakRefC(std.es.__l3.cak* target, std.ben _Ref)
    {
    }
    internal unsafe static void ResetCaiBase(std.CaiNode* node)
    {

    }
    /// <summary>
    /// Always calls alia on the object first, and only when bit 0 of flags is set passes the 48
    /// bytes to delete; flags 1 or 3 delete, while 0 or 2 do not. The input pointer is returned in
    /// both cases, so after a deleting call the caller must not dereference it.
    /// </summary>
    internal unsafe static void* DestroyVertexIdArray(DkGeo.CurvePolygon2d.VertexId* obj, uint flags)
    {
        alia(obj);
        if ((flags & 1U) != 0)
        {
            delete((void*)obj, 48UL);
        }
        return (void*)obj;
    }
    /// <summary>
    /// Follows the same pattern as DestroyVertexIdArray, using alio and 32 bytes.
    /// </summary>
    internal unsafe static void* DestroyHullVertexId(DkGeo.HullVertexId* obj, uint flags)
    {
        alio(obj);
        if ((flags & 1U) != 0)
        {
            delete((void*)obj, 32UL);
        }
        return (void*)obj;
    }
    /// <summary>
    /// Follows the same pattern, using alib and 40 bytes.
    /// </summary>
    internal unsafe static void* DestroySegmentId(DkGeo.CurvePolygon2d.SegmentId* obj, uint flags)
    {
        alib(obj);
        if ((flags & 1U) != 0)
        {
            delete((void*)obj, 40UL);
        }
        return (void*)obj;
    }
    /// <summary>
    /// Follows the same pattern, using alip and 200 bytes.
    /// </summary>
    internal unsafe static void* DestroyHullEdgeId(DkGeo.HullEdgeId* obj, uint flags)
    {
        alip(obj);
        if ((flags & 1U) != 0)
        {
            delete((void*)obj, 200UL);
        }
        return (void*)obj;
    }
    /// <summary>
    /// Runs the same aadr release as ReleasePlanarFace, then deletes 16 bytes only when bit 0 of
    /// flags is set.
    /// </summary>
    internal unsafe static void* DestroyPlanarFace(DkGeo.HullImplCurvedData.PlanarFace* obj, uint flags)
    {
        aadr((DkCore.NativeRecord54*)obj);
        if ((flags & 1U) != 0)
        {
            delete((void*)obj, 16UL);
        }
        return (void*)obj;
    }
    /// <summary>
    /// Calls aadr on the NativeRecord54 view, then deletes 8 bytes only when bit 0 of flags is set.
    /// </summary>
    internal unsafe static void* DestroyBso(DkCore.NativeRecord54* obj, uint flags)
    {
        aadr(obj);
        if ((flags & 1U) != 0)
        {
            delete((void*)obj, 8UL);
        }
        return (void*)obj;
    }
    /// <summary>
    /// Calls aaqs on the NativeRecord53 view, which is what ReleaseByf does, then deletes 8 bytes
    /// only when bit 0 of flags is set.
    /// </summary>
    internal unsafe static void* DestroyByf(DkCore.NativeRecord53* obj, uint flags)
    {
        aaqs(obj);
        if ((flags & 1U) != 0)
        {
            delete((void*)obj, 8UL);
        }
        return (void*)obj;
    }
    /// <summary>
    /// Copies only the first eight bytes of source over target and returns target so assignments
    /// can be chained. Any bytes past the first word stay as they were; AssignBcf does the same.
    /// </summary>
    [SpecialName]
    internal unsafe static DkCore.bce* AssignBce(DkCore.bce* target, DkCore.bce* source)
    {
        *(long*)target = *(long*)source;
        return target;
    }
    [SpecialName]
    internal unsafe static DkCore.bcf* AssignBcf(DkCore.bcf* target, DkCore.bcf* source)
    {
        *(long*)target = *(long*)source;
        return target;
    }
    /// <summary>
    /// Stores the raw element address in the cursor's first word and returns the cursor. Each
    /// Init…Ptr method down to InitIntPtr follows this pattern for its own element type.
    /// </summary>
    internal unsafe static DkCore.DoubleCursor* InitDoublePtr(DkCore.DoubleCursor* cursor, double* ptr)
    {
        *(long*)cursor = (long)ptr;
        return cursor;
    }
    internal unsafe static DkCore.GuidingCurveCursor* InitGuidingCurvePtr(DkCore.GuidingCurveCursor* cursor, ApBridge.GlobalGuidingCurveDialogEntry* ptr)
    {
        *(long*)cursor = (long)ptr;
        return cursor;
    }
    internal unsafe static DkCore.BofCursor* InitBofPtr(DkCore.BofCursor* cursor, std.BofItem* ptr)
    {
        *(long*)cursor = (long)ptr;
        return cursor;
    }
    internal unsafe static DkCore.GradientEntryCursor* InitGradientDataPtr(DkCore.GradientEntryCursor* cursor, DkGeo.Gradient.GradientData* ptr)
    {
        *(long*)cursor = (long)ptr;
        return cursor;
    }
    internal unsafe static DkCore.GradientDataCursor* InitGradientErrorPtr(DkCore.GradientDataCursor* cursor, DkGeo.Gradient.GradientDataErrorInfo* ptr)
    {
        *(long*)cursor = (long)ptr;
        return cursor;
    }
    internal unsafe static DkCore.CursorItemCursor* InitBocPtr(DkCore.CursorItemCursor* cursor, std.CursorTarget* ptr)
    {
        *(long*)cursor = (long)ptr;
        return cursor;
    }
    internal unsafe static DkCore.RoadwayDataCursor* InitRoadwayErrorPtr(DkCore.RoadwayDataCursor* cursor, DkGeo.Roadway.RoadwayDataErrorInfo* ptr)
    {
        *(long*)cursor = (long)ptr;
        return cursor;
    }
    internal unsafe static DkCore.ElementCursor* InitIntPtr(DkCore.ElementCursor* cursor, int* ptr)
    {
        *(long*)cursor = (long)ptr;
        return cursor;
    }
    /// <summary>
    /// Uses a 40-byte stride after the header, so idx 1 is block + 64.
    /// </summary>
    internal unsafe static DkGeo.Roadway.RoadwayDataErrorInfo* RoadwayErrorAt(DkCore.NativeRecord68* buffer, ulong idx)
    {
        return (DkGeo.Roadway.RoadwayDataErrorInfo*)(*(long*)buffer + (long)(idx * 40) + 24);
    }
    /// <summary>
    /// Hands the block straight to free. The buffer that held this address is not cleared here, and
    /// the lettered FreeArrayData copies below behave the same.
    /// </summary>
    internal unsafe static void FreeArrayData(DkCore.Impl.ArrayData* p)
    {
        free((void*)p);
    }
    /// <summary>
    /// Uses a 16-byte stride after the header, so idx 2 is block + 56.
    /// </summary>
    internal unsafe static std.CursorTarget* BocAt(DkCore.NativeRecord104* buffer, ulong idx)
    {
        return (std.CursorTarget*)(*(long*)buffer + (long)(idx * 16) + 24);
    }
    internal unsafe static void FreeArrayDataB(DkCore.Impl.ArrayData* p)
    {
        free((void*)p);
    }
    /// <summary>
    /// Uses a 48-byte stride after the header, so idx 1 is block + 72.
    /// </summary>
    internal unsafe static DkGeo.Gradient.GradientDataErrorInfo* GradientErrorAt(DkCore.NativeRecord51* buffer, ulong idx)
    {
        return (DkGeo.Gradient.GradientDataErrorInfo*)(*(long*)buffer + (long)(idx * 48) + 24);
    }
    internal unsafe static void FreeArrayDataC(DkCore.Impl.ArrayData* p)
    {
        free((void*)p);
    }
    /// <summary>
    /// Uses a 144-byte stride after the header, so idx 1 is block + 168.
    /// </summary>
    internal unsafe static DkGeo.Gradient.GradientData* GradientDataAt(DkCore.NativeRecord50* buffer, ulong idx)
    {
        return (DkGeo.Gradient.GradientData*)(*(long*)buffer + (long)(idx * 144) + 24);
    }
    internal unsafe static void FreeArrayDataD(DkCore.Impl.ArrayData* p)
    {
        free((void*)p);
    }
    /// <summary>
    /// Uses a 72-byte stride after the header, so idx 1 is block + 96.
    /// </summary>
    internal unsafe static ApBridge.GlobalGuidingCurveDialogEntry* GuidingCurveEntryAt(DkCore.NativeRecord3* buffer, ulong idx)
    {
        return (ApBridge.GlobalGuidingCurveDialogEntry*)(*(long*)buffer + (long)(idx * 72) + 24);
    }
    internal unsafe static void FreeArrayDataE(DkCore.Impl.ArrayData* p)
    {
        free((void*)p);
    }
    /// <summary>
    /// aaqd receives the buffer while its first word still holds the old block address. Swapping
    /// the two statements would give aaqd the new block instead. The new address is then stored
    /// without any further call.
    /// </summary>
    internal unsafe static void ReplaceArrayData(DkCore.NativeRecord90* buffer, DkCore.Impl.ArrayData* newData)
    {

        aaqd(buffer);
        *(long*)buffer = (long)newData;
    }
    /// <summary>
    /// (idx + 6) × 4 gives four-byte ints behind the 24-byte header, so idx 3 is block + 36.
    /// </summary>
    internal unsafe static int* IntAt(DkCore.NativeRecord90* buffer, ulong idx)
    {
        return (int*)((long)((idx + 6UL) * 4) + *(long*)buffer);
    }
    internal unsafe static void FreeArrayDataF(DkCore.Impl.ArrayData* p)
    {
        free((void*)p);
    }
    /// <summary>
    /// Views a SlotA address as a VertexIdHandle, which the OriginTag casts below view again;
    /// StdBmnSelf returns its argument unchanged.
    /// </summary>
    internal unsafe static std.VertexIdHandle* AsStdBmn(std.SlotA* slot)
    {
        return (std.VertexIdHandle*)slot;
    }
    internal unsafe static std.VertexIdHandle* AsStdBmnAlt(std.SlotA* slot)
    {
        return (std.VertexIdHandle*)slot;
    }
    internal unsafe static DkGeo.VertexId.OriginTag* CastToVertexOriginTag(std.VertexIdHandle* handle)
    {
        return (DkGeo.VertexId.OriginTag*)handle;
    }
    internal unsafe static DkGeo.VertexId.OriginTag* CastToVertexOriginTagAlt(std.VertexIdHandle* handle)
    {
        return (DkGeo.VertexId.OriginTag*)handle;
    }
    internal unsafe static std.VertexIdHandle* StdBmnSelf(std.VertexIdHandle* handle)
    {
        return handle;
    }
    /// <summary>
    /// The casts from here to CastToCurveSegVertexPosAlt each reinterpret one std value type as a
    /// specific id type; each Alt variant is identical to its counterpart.
    /// </summary>
    internal unsafe static DkGeo.VertexId.BipOriginTag* CastToBipOriginTag(std.cau* value)
    {
        return (DkGeo.VertexId.BipOriginTag*)value;
    }
    internal unsafe static DkGeo.VertexId.BipOriginTag* CastToBipOriginTagAlt(std.cau* value)
    {
        return (DkGeo.VertexId.BipOriginTag*)value;
    }
    internal unsafe static std.HashNode* AsStdHm4(std.caw* value)
    {
        return (std.HashNode*)value;
    }
    internal unsafe static std.HashNode* AsStdHm5(std.caw* value)
    {
        return (std.HashNode*)value;
    }
    internal unsafe static DkGeo.CurvePolygon2d.VertexId* CastToCurvePolyVertexId(std.cay* value)
    {
        return (DkGeo.CurvePolygon2d.VertexId*)value;
    }
    internal unsafe static DkGeo.CurvePolygon2d.VertexId* CastToCurvePolyVertexIdAlt(std.cay* value)
    {
        return (DkGeo.CurvePolygon2d.VertexId*)value;
    }
    internal unsafe static DkGeo.HullVertexId* CastToHullVertexId(std.cba* value)
    {
        return (DkGeo.HullVertexId*)value;
    }
    internal unsafe static DkGeo.HullVertexId* CastToHullVertexIdAlt(std.cba* value)
    {
        return (DkGeo.HullVertexId*)value;
    }
    internal unsafe static DkGeo.CurveSegmentVertexPosition* CastToCurveSegVertexPos(std.cbc* value)
    {
        return (DkGeo.CurveSegmentVertexPosition*)value;
    }
    internal unsafe static DkGeo.CurveSegmentVertexPosition* CastToCurveSegVertexPosAlt(std.cbc* value)
    {
        return (DkGeo.CurveSegmentVertexPosition*)value;
    }
    /// <summary>
    /// Views a BwjNode address as either a HashNode or a HullCurvedFaceId, and AsStdBwj produces
    /// that node view from a SlotB.
    /// </summary>
    internal unsafe static std.HashNode* AsStdHm6(std.BwjNode* _Obj)
    {
        return (std.HashNode*)_Obj;
    }
    internal unsafe static DkGeo.HullCurvedFaceId* CastToHullCurvedFaceId(std.BwjNode* _Obj)
    {
        return (DkGeo.HullCurvedFaceId*)_Obj;
    }
    internal unsafe static std.BwjNode* AsStdBwj(std.SlotB* slot)
    {
        return (std.BwjNode*)slot;
    }
    internal unsafe static std.HashNode* AsStdHm7(std.BwjNode* node)
    {
        return (std.HashNode*)node;
    }
    internal unsafe static DkGeo.HullCurvedFaceId* CastToHullCurvedFaceIdAlt(std.cbe* value)
    {
        return (DkGeo.HullCurvedFaceId*)value;
    }
    /// <summary>
    /// Views a BwmNode as a CurvePolygon2d.SegmentId or a HullEdgeId at the same address; AsStdBwm
    /// produces the node view from a SlotC.
    /// </summary>
    internal unsafe static DkGeo.CurvePolygon2d.SegmentId* CastToCurvePolySegmentId(std.BwmNode* _Obj)
    {
        return (DkGeo.CurvePolygon2d.SegmentId*)_Obj;
    }
    internal unsafe static DkGeo.HullEdgeId* CastToHullEdgeId(std.BwmNode* _Obj)
    {
        return (DkGeo.HullEdgeId*)_Obj;
    }
    internal unsafe static std.BwmNode* AsStdBwm(std.SlotC* slot)
    {
        return (std.BwmNode*)slot;
    }
    internal unsafe static DkGeo.CurvePolygon2d.SegmentId* CastToCurvePolySegmentIdAlt(std.BwmNode* node)
    {
        return (DkGeo.CurvePolygon2d.SegmentId*)node;
    }
    internal unsafe static DkGeo.HullEdgeId* CastToHullEdgeIdAlt(std.cbg* value)
    {
        return (DkGeo.HullEdgeId*)value;
    }
    internal unsafe static std.cbk* AsStdCbk(std.cbj* value)
    {
        return (std.cbk*)value;
    }
    /// <summary>
    /// Maps a bxa value to a BackgroundHandle and then to an Opaque background; the Transparent
    /// cast starts from a cbw value instead.
    /// </summary>
    internal unsafe static std.BackgroundHandle* AsStdBxb(std.bxa* value)
    {
        return (std.BackgroundHandle*)value;
    }
    internal unsafe static DkDraw.Background.Opaque* CastToOpaqueBackground(std.BackgroundHandle* handle)
    {
        return (DkDraw.Background.Opaque*)handle;
    }
    internal unsafe static std.BackgroundHandle* StdBxbSelf(std.BackgroundHandle* handle)
    {
        return handle;
    }
    internal unsafe static DkDraw.Background.Transparent* CastToTransparentBackground(std.cbw* value)
    {
        return (DkDraw.Background.Transparent*)value;
    }
    /// <summary>
    /// Uses a 16-byte stride after the header, so idx 1 is block + 40.
    /// </summary>
    internal unsafe static std.BofItem* BofAt(DkCore.NativeRecord97* buffer, ulong idx)
    {
        return (std.BofItem*)(*(long*)buffer + (long)(idx * 16) + 24);
    }
    internal unsafe static void FreeArrayDataG(DkCore.Impl.ArrayData* p)
    {
        free((void*)p);
    }
    /// <summary>
    /// Views one BxlNode address as either a PenKey or a Color; the Alt and Alt2 variants repeat
    /// these casts from their own input types.
    /// </summary>
    internal unsafe static DkDraw.PenKey* CastToPenId(std.BxlNode* _Obj)
    {
        return (DkDraw.PenKey*)_Obj;
    }
    internal unsafe static DkCore.Color* CastToColor(std.BxlNode* _Obj)
    {
        return (DkCore.Color*)_Obj;
    }
    internal unsafe static std.BxlNode* AsStdBxl(std.bxk* value)
    {
        return (std.BxlNode*)value;
    }
    internal unsafe static DkDraw.PenKey* CastToPenIdAlt(std.BxlNode* node)
    {
        return (DkDraw.PenKey*)node;
    }
    internal unsafe static std.BxlNode* StdBxlSelf(std.BxlNode* node)
    {
        return node;
    }
    internal unsafe static DkCore.Color* CastToColorAlt(std.cca* value)
    {
        return (DkCore.Color*)value;
    }
    internal unsafe static DkCore.Color* CastToColorAlt2(std.cca* value)
    {
        return (DkCore.Color*)value;
    }
    internal unsafe static void FreeArrayDataH(DkCore.Impl.ArrayData* p)
    {
        free((void*)p);
    }
    internal unsafe static void FreeArrayDataI(DkCore.Impl.ArrayData* p)
    {
        free((void*)p);
    }
    internal unsafe static void FreeArrayDataJ(DkCore.Impl.ArrayData* p)
    {
        free((void*)p);
    }
    internal unsafe static void FreeArrayDataK(DkCore.Impl.ArrayData* p)
    {
        free((void*)p);
    }
    internal unsafe static void FreeArrayDataL(DkCore.Impl.ArrayData* p)
    {
        free((void*)p);
    }
    internal unsafe static void FreeArrayDataM(DkCore.Impl.ArrayData* p)
    {
        free((void*)p);
    }
    internal unsafe static void FreeArrayDataN(DkCore.Impl.ArrayData* p)
    {
        free((void*)p);
    }
    internal unsafe static void FreeArrayDataO(DkCore.Impl.ArrayData* p)
    {
        free((void*)p);
    }
    /// <summary>
    /// Views a BskSlot as a CurvedSegmentHandle, which the following casts view again as a
    /// PlanarFace; StdBxzSelf returns its input.
    /// </summary>
    internal unsafe static std.CurvedSegmentHandle* AsStdBxz(std.BskSlot* slot)
    {
        return (std.CurvedSegmentHandle*)slot;
    }
    internal unsafe static std.CurvedSegmentHandle* AsStdBxzAlt(std.BskSlot* slot)
    {
        return (std.CurvedSegmentHandle*)slot;
    }
    internal unsafe static DkGeo.HullImplCurvedData.PlanarFace* CastToPlanarFaceFromBxz(std.CurvedSegmentHandle* handle)
    {
        return (DkGeo.HullImplCurvedData.PlanarFace*)handle;
    }
    internal unsafe static DkGeo.HullImplCurvedData.PlanarFace* CastToPlanarFaceFromBxzAlt(std.CurvedSegmentHandle* handle)
    {
        return (DkGeo.HullImplCurvedData.PlanarFace*)handle;
    }
    internal unsafe static std.CurvedSegmentHandle* StdBxzSelf(std.CurvedSegmentHandle* handle)
    {
        return handle;
    }
    internal unsafe static DkGeo.HullImplCurvedData.SegmentationFace* CastToSegFaceFromCcc(std.ccc* value)
    {
        return (DkGeo.HullImplCurvedData.SegmentationFace*)value;
    }
    internal unsafe static DkGeo.HullImplCurvedData.SegmentationFace* CastToSegFaceFromCccAlt(std.ccc* value)
    {
        return (DkGeo.HullImplCurvedData.SegmentationFace*)value;
    }
    /// <summary>
    /// Views a BsmSlot as std.byc, then as NativeRecord54, the view that aadr and DestroyBso take.
    /// </summary>
    internal unsafe static std.byc* AsStdByc(std.BsmSlot* slot)
    {
        return (std.byc*)slot;
    }
    internal unsafe static DkCore.NativeRecord54* CastToBso(std.byc* value)
    {
        return (DkCore.NativeRecord54*)value;
    }
    internal unsafe static DkCore.NativeRecord53* CastToByf(std.cce* value)
    {
        return (DkCore.NativeRecord53*)value;
    }
    internal unsafe static std.BsnAlias* AsStdByh2(std.ccg* value)
    {
        return (std.BsnAlias*)value;
    }
    /// <summary>
    /// Uses eight-byte slots behind the 24-byte header on a NativeRecord54 buffer, so idx 2 is
    /// block + 40.
    /// </summary>
    internal unsafe static DkGeo.HullImplCurvedData.CurvedLoopData* CurvedLoopDataAt(DkCore.NativeRecord54* buffer, ulong idx)
    {
        return (DkGeo.HullImplCurvedData.CurvedLoopData*)((long)((idx + 3UL) * 8) + *(long*)buffer);
    }
    internal unsafe static void FreeArrayDataP(DkCore.Impl.ArrayData* p)
    {
        free((void*)p);
    }
    /// <summary>
    /// Calls aaqs like DestroyByf but never deletes the storage.
    /// </summary>
    internal unsafe static void ReleaseByf(DkCore.NativeRecord53* record)
    {
        aaqs(record);
    }
    internal unsafe static void FreeArrayDataQ(DkCore.Impl.ArrayData* p)
    {
        free((void*)p);
    }
    /// <summary>
    /// Views a BssSlot as a PlanarFaceHandle, which the casts below view again as
    /// HullCurvedFaceId.PlanarFace; StdByjSelf returns its input.
    /// </summary>
    internal unsafe static std.PlanarFaceHandle* AsStdByj(std.BssSlot* slot)
    {
        return (std.PlanarFaceHandle*)slot;
    }
    internal unsafe static std.PlanarFaceHandle* AsStdByjAlt(std.BssSlot* slot)
    {
        return (std.PlanarFaceHandle*)slot;
    }
    internal unsafe static DkGeo.HullCurvedFaceId.PlanarFace* CastToHullCurvedPlanar2(std.PlanarFaceHandle* handle)
    {
        return (DkGeo.HullCurvedFaceId.PlanarFace*)handle;
    }
    internal unsafe static DkGeo.HullCurvedFaceId.PlanarFace* CastToHullCurvedPlanar2Alt(std.PlanarFaceHandle* handle)
    {
        return (DkGeo.HullCurvedFaceId.PlanarFace*)handle;
    }
    internal unsafe static std.PlanarFaceHandle* StdByjSelf(std.PlanarFaceHandle* handle)
    {
        return handle;
    }
    internal unsafe static DkGeo.SegmentationRegionIndex* CastToSegRegion2(std.cch* value)
    {
        return (DkGeo.SegmentationRegionIndex*)value;
    }
    internal unsafe static DkGeo.SegmentationRegionIndex* CastToSegRegion2Alt(std.cch* value)
    {
        return (DkGeo.SegmentationRegionIndex*)value;
    }
    internal unsafe static std.NeighborIdCarrier* AsStdByn2(std.ccj* value)
    {
        return (std.NeighborIdCarrier*)value;
    }
    /// <summary>
    /// Uses eight-byte slots behind the header, written as (idx + 3) × 8, so idx 0 is block + 24.
    /// </summary>
    internal unsafe static DkGeo.VertexIndex* VertexIndexAt(DkCore.NativeRecord75* buffer, ulong idx)
    {
        return (DkGeo.VertexIndex*)((long)((idx + 3UL) * 8) + *(long*)buffer);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsNeighborBufferEmpty(DkCore.NativeRecord47* buffer)
    {
        return (byte)(alir(*(long*)buffer + 16, std.memory_order.memory_order_acquire) == 0UL ? 1 : 0) != 0;
    }
    /// <summary>
    /// Uses a 40-byte stride after the header, so idx 2 is block + 104. NeighborIdSlotAt returns
    /// the same address.
    /// </summary>
    internal unsafe static DkGeo.FaceId.NeighborId* NeighborIdAt(DkCore.NativeRecord47* buffer, ulong idx)
    {
        return (DkGeo.FaceId.NeighborId*)(*(long*)buffer + (long)(idx * 40) + 24);
    }
    internal unsafe static DkGeo.FaceId.NeighborId* NeighborIdSlotAt(DkCore.NativeRecord47* buffer, ulong idx)
    {
        return (DkGeo.FaceId.NeighborId*)(*(long*)buffer + (long)(idx * 40) + 24);
    }

}
