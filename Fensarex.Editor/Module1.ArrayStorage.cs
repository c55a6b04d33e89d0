/*
 * Low-level pointer helpers for native array and container code. They allocate and free array
 * blocks that carry a 24-byte header, address elements inside those blocks, adjust atomic
 * counters, reinterpret node and slot pointers as other record types, map hashes to bucket
 * indices, and count or move ranges of fixed-size records. An array block comes from
 * AllocateArrayHeader with a reference count of 1. It is reached through a record whose first 8
 * bytes hold the block address, and it is handed to one of the free wrappers when it is no longer
 * needed. No helper keeps state of its own, so every block's lifetime rests with the caller, which
 * must keep a block alive while any pointer derived from it is in use. Pointers are read and
 * written as 64-bit integers throughout, which ties this code to 8-byte pointers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security;
using ApStcCorelib;
using ApBridge;
using DkCore;
using DkGeo;
using DkView;
using DkDraw;
using DkProp;
using DkCtrl;

internal partial class Module1
{
	/// <summary>
	/// Native routine with no managed body. It takes a raw block together with size, capacity and
	/// reference-count values, and AllocateArrayHeader returns whatever pointer it gives back as
	/// the new array. PreserveSig keeps the native signature exactly as declared, so nothing is
	/// translated between the two sides.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe DkCore.Impl.ArrayData* InitializeArrayData(DkCore.Impl.ArrayData* block, ulong size, ulong capacity, ulong references);

	/// <summary>
	/// The only atomic arithmetic declared natively is addition. AtomicSubtract builds subtraction
	/// on top of it by passing the two's-complement negation of its operand, so a single native
	/// entry point covers both directions.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe ulong AtomicFetchAdd(std.AtomicWord* word, ulong operand, std.memory_order order);

	/// <summary>
	/// Uses the C calling convention so it can take pointers from native allocation. Every
	/// FreeArray*, ReleaseRawBlock* and FreeArrayHeader wrapper in this class ends here with the
	/// pointer unchanged. SetLastError asks the runtime to capture the native error code after each
	/// call.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal extern static unsafe void free(void* block);

	/// <summary>
	/// Frees the whole array block in one call. No reference count is read or decremented here, so
	/// the block is released whatever count it holds, and any per-element cleanup has to happen
	/// before this call.
	/// </summary>
	internal static unsafe void FreeArrayHeader(DkCore.Impl.ArrayData* p)
	{
		free((void*)p);
	}

	/// <summary>
	/// The block size is a 24-byte header plus 40 bytes per slot of capacity. For example, capacity
	/// 3 requests 3 * 40 + 24 = 144 bytes, and capacity 0 still requests the 24-byte header. The
	/// final argument 1 starts the reference count at one for the caller. The multiplication is
	/// unchecked ulong arithmetic, so a huge capacity wraps around instead of throwing.
	/// </summary>
	internal static unsafe DkCore.Impl.ArrayData* AllocateArrayHeader(ulong size, ulong capacity)
	{
		return InitializeArrayData((DkCore.Impl.ArrayData*)AllocateRawBlock(capacity * 40uL + 24uL), size, capacity, 1uL);
	}

	/// <summary>
	/// Reinterprets the block address as a region index without any offset. The index is read from
	/// the first bytes of whatever the pointer refers to, and nothing is copied.
	/// </summary>
	internal static unsafe DkGeo.SegmentationRegionIndex* CastToRegionIndex(std.ByteBlock* _Obj)
	{
		return (DkGeo.SegmentationRegionIndex*)_Obj;
	}

	/// <summary>
	/// Same address viewed as a hash node. The caller must know the bytes really hold one, because
	/// no check is made.
	/// </summary>
	internal static unsafe std.HashNode* CastToHashNode(std.ByteBlock* _Obj)
	{
		return (std.HashNode*)_Obj;
	}

	/// <summary>
	/// Pointer cast only. The slot and the byte block share one address, so writes through either
	/// pointer are seen through the other.
	/// </summary>
	internal static unsafe std.ByteBlock* CastToByteBlock(std.BtbSlot* source)
	{
		return (std.ByteBlock*)source;
	}

	internal static unsafe DkGeo.SegmentationRegionIndex* CastToRegionIndexView(std.ByteBlock* source)
	{
		return (DkGeo.SegmentationRegionIndex*)source;
	}

	/// <summary>
	/// Forwards the node to ReleaseQueueBlock. This and the two wrappers that follow give typed
	/// entry points onto the matching release routines without adding any work of their own.
	/// </summary>
	internal static unsafe void ReleaseQueueNode(std.QueueNode* node)
	{
		ReleaseQueueBlock(node);
	}

	internal static unsafe void ReleaseChunkNode(std.ChunkNode* node)
	{
		ReleaseChunkBlock(node);
	}

	internal static unsafe void ReleaseTreeNode(std.TreeNode* node)
	{
		ReleaseTreeBlock(node);
	}

	/// <summary>
	/// Each FreeArray* wrapper from here on behaves exactly like FreeArrayHeader: the block pointer
	/// is passed straight to free, and no reference count is consulted.
	/// </summary>
	internal static unsafe void FreeArrayData2(DkCore.Impl.ArrayData* p)
	{
		free((void*)p);
	}

	internal static unsafe void FreeArrayBuffer(DkCore.Impl.ArrayData* p)
	{
		free((void*)p);
	}

	internal static unsafe void FreeArrayStorage(DkCore.Impl.ArrayData* p)
	{
		free((void*)p);
	}

	internal static unsafe void FreeArrayChunk(DkCore.Impl.ArrayData* p)
	{
		free((void*)p);
	}

	internal static unsafe void FreeArrayCells(DkCore.Impl.ArrayData* p)
	{
		free((void*)p);
	}

	internal static unsafe void FreeArraySlots(DkCore.Impl.ArrayData* p)
	{
		free((void*)p);
	}

	/// <summary>
	/// The release must run before the store. At the moment of the call, target still holds the old
	/// block pointer in its first 8 bytes, whereas storing first would hand the new block to the
	/// release. No reference is added for newData, so target takes over whatever reference the
	/// caller held on it.
	/// </summary>
	internal static unsafe void ReplaceArrayData(DkCore.NativeRecord88* target, DkCore.Impl.ArrayData* newData)
	{
		ReleaseArrayReference(target);
		*(long*)target = (long)newData;
	}

	/// <summary>
	/// The element address is the block address plus 24 header bytes plus 8 bytes per index,
	/// written here as (idx + 3) * 8 because the header spans three doubles. For example, idx 0
	/// gives base + 24 and idx 5 gives base + 64. The index is not compared with the size or
	/// capacity, so the caller must keep it in range.
	/// </summary>
	internal static unsafe double* GetElementPointer(DkCore.NativeRecord88* array, ulong idx)
	{
		return (double*)((long)((idx + 3uL) * 8uL) + *(long*)array);
	}

	internal static unsafe void FreeArrayPages(DkCore.Impl.ArrayData* p)
	{
		free((void*)p);
	}

	internal static unsafe void FreeArrayRecords(DkCore.Impl.ArrayData* p)
	{
		free((void*)p);
	}

	/// <summary>
	/// This and the next cast return the same address typed as a node. The two helpers differ only
	/// in name.
	/// </summary>
	internal static unsafe std.CaiNode* CastToCaiNode(std.BviSlot* source)
	{
		return (std.CaiNode*)source;
	}

	internal static unsafe std.CaiNode* CastToCaiView(std.BviSlot* source)
	{
		return (std.CaiNode*)source;
	}

	/// <summary>
	/// Views a node as a monostate, a placeholder type, at the same address. This lets generic code
	/// take a reference without reading any fields.
	/// </summary>
	internal static unsafe std.monostate* CastToMonostate(std.CaiNode* source)
	{
		return (std.monostate*)source;
	}

	internal static unsafe std.monostate* CastToMonostateView(std.CaiNode* source)
	{
		return (std.monostate*)source;
	}

	/// <summary>
	/// Identity helper that returns its argument unchanged. It serves call sites that expect a
	/// function converting a pointer to the same type.
	/// </summary>
	internal static unsafe std.CaiNode* PassThroughCai(std.CaiNode* source)
	{
		return source;
	}

	/// <summary>
	/// Reads the cell's storage as a raw ulong. The cell's value therefore has to sit at offset
	/// zero.
	/// </summary>
	internal static unsafe ulong* CastToUlongPointer(std.UlongCell* source)
	{
		return (ulong*)source;
	}

	internal static unsafe ulong* CastToUlongView(std.UlongCell* source)
	{
		return (ulong*)source;
	}

	/// <summary>
	/// Typed views of a GUID cell at the same address. The GUID bytes are not copied or checked.
	/// </summary>
	internal static unsafe DkCore.Guid* CastToGuidPointer(std.GuidCell* source)
	{
		return (DkCore.Guid*)source;
	}

	internal static unsafe DkCore.Guid* CastToGuidView(std.GuidCell* source)
	{
		return (DkCore.Guid*)source;
	}

	/// <summary>
	/// Hash cell reinterpreted as a hash node. This pair mirrors CastToHashNode, starting from a
	/// cell pointer instead of a byte block.
	/// </summary>
	internal static unsafe std.HashNode* CastToHashRef(std.HashCell* source)
	{
		return (std.HashNode*)source;
	}

	internal static unsafe std.HashNode* CastToHashView(std.HashCell* source)
	{
		return (std.HashNode*)source;
	}

	/// <summary>
	/// Subtraction through addition modulo 2^64. For example, a word holding 5 with an operand of 2
	/// has 0xFFFFFFFFFFFFFFFE added to it, which wraps to 3. The result is whatever AtomicFetchAdd
	/// returns for that addition, and _Order is passed through unchanged.
	/// </summary>
	internal static unsafe ulong AtomicSubtract(std.AtomicWordRef* word, ulong _Operand, std.memory_order _Order)
	{
		return AtomicFetchAdd((std.AtomicWord*)word, (ulong)(-(long)_Operand), _Order);
	}

	/// <summary>
	/// Each numbered ReleaseRawBlock wrapper passes an untyped pointer straight to free. They are
	/// interchangeable, and none of them inspects or clears the memory first.
	/// </summary>
	internal static unsafe void ReleaseRawBlock01(void* ptr)
	{
		free(ptr);
	}

	internal static unsafe void ReleaseRawBlock02(void* ptr)
	{
		free(ptr);
	}

	internal static unsafe void ReleaseRawBlock03(void* ptr)
	{
		free(ptr);
	}

	internal static unsafe void ReleaseRawBlock04(void* ptr)
	{
		free(ptr);
	}

	internal static unsafe void ReleaseRawBlock05(void* ptr)
	{
		free(ptr);
	}

	internal static unsafe void ReleaseRawBlock06(void* ptr)
	{
		free(ptr);
	}

	/// <summary>
	/// This cast and the one after it let a slot be treated first as a node and then as a hash
	/// node. All three pointers share one address.
	/// </summary>
	internal static unsafe std.BwjNode* CastToBwjNode(std.SlotB* source)
	{
		return (std.BwjNode*)source;
	}

	internal static unsafe std.HashNode* CastToHashFromBwj(std.BwjNode* source)
	{
		return (std.HashNode*)source;
	}

	internal static unsafe std.BwjNode* PassThroughBwj(std.BwjNode* source)
	{
		return source;
	}

	/// <summary>
	/// Face identifier read from the start of the slot, with no offset applied.
	/// </summary>
	internal static unsafe DkGeo.HullCurvedFaceId* CastToCurvedFaceId(std.CurvedFaceSlot* source)
	{
		return (DkGeo.HullCurvedFaceId*)source;
	}

	/// <summary>
	/// Slot viewed as a node, which CastToCurveSegmentId then reinterprets as a segment identifier
	/// at the same address.
	/// </summary>
	internal static unsafe std.BwmNode* CastToBwmNode(std.SlotC* source)
	{
		return (std.BwmNode*)source;
	}

	internal static unsafe DkGeo.CurvePolygon2d.SegmentId* CastToCurveSegmentId(std.BwmNode* source)
	{
		return (DkGeo.CurvePolygon2d.SegmentId*)source;
	}

	internal static unsafe std.BwmNode* PassThroughBwm(std.BwmNode* source)
	{
		return source;
	}

	/// <summary>
	/// Edge identifier read from the start of the slot.
	/// </summary>
	internal static unsafe DkGeo.HullEdgeId* CastToHullEdgeId(std.HullEdgeSlot* source)
	{
		return (DkGeo.HullEdgeId*)source;
	}

	internal static unsafe void ReleaseRawBlock07(void* ptr)
	{
		free(ptr);
	}

	/// <summary>
	/// Pen slot viewed first as a node and then, through CastToPenId2, as a pen key. No bytes move.
	/// </summary>
	internal static unsafe std.BxlNode* CastToBxlNode(std.PenSlot* source)
	{
		return (std.BxlNode*)source;
	}

	internal static unsafe DkDraw.PenKey* CastToPenId2(std.BxlNode* source)
	{
		return (DkDraw.PenKey*)source;
	}

	internal static unsafe void ReleaseRawBlock08(void* ptr)
	{
		free(ptr);
	}

	internal static unsafe void ReleaseRawBlock09(void* ptr)
	{
		free(ptr);
	}

	internal static unsafe void ReleaseRawBlock10(void* ptr)
	{
		free(ptr);
	}

	internal static unsafe void ReleaseRawBlock11(void* ptr)
	{
		free(ptr);
	}

	internal static unsafe void ReleaseRawBlock12(void* ptr)
	{
		free(ptr);
	}

	internal static unsafe void ReleaseRawBlock13(void* ptr)
	{
		free(ptr);
	}

	internal static unsafe void ReleaseRawBlock14(void* ptr)
	{
		free(ptr);
	}

	internal static unsafe void ReleaseRawBlock15(void* ptr)
	{
		free(ptr);
	}

	internal static unsafe void ReleaseRawBlock16(void* ptr)
	{
		free(ptr);
	}

	internal static unsafe void ReleaseRawBlock17(void* ptr)
	{
		free(ptr);
	}

	internal static unsafe void ReleaseRawBlock18(void* ptr)
	{
		free(ptr);
	}

	/// <summary>
	/// Same reinterpretation as CastToByteBlock and CastToRegionIndexView, kept under separate
	/// names for other call sites.
	/// </summary>
	internal static unsafe std.ByteBlock* CastToByteBlockView(std.BtbSlot* source)
	{
		return (std.ByteBlock*)source;
	}

	internal static unsafe DkGeo.SegmentationRegionIndex* CastToRegionIndexHandle(std.ByteBlock* source)
	{
		return (DkGeo.SegmentationRegionIndex*)source;
	}

	internal static unsafe std.ByteBlock* PassThroughByteBlock(std.ByteBlock* source)
	{
		return source;
	}

	internal static unsafe void ReleaseRawBlock19(void* ptr)
	{
		free(ptr);
	}

	internal static unsafe void ReleaseRawBlock20(void* ptr)
	{
		free(ptr);
	}

	internal static unsafe void ReleaseRawBlock21(void* ptr)
	{
		free(ptr);
	}

	internal static unsafe void ReleaseRawBlock22(void* ptr)
	{
		free(ptr);
	}

	internal static unsafe void ReleaseRawBlock23(void* ptr)
	{
		free(ptr);
	}

	internal static unsafe void ReleaseRawBlock24(void* ptr)
	{
		free(ptr);
	}

	internal static unsafe void ReleaseRawBlock25(void* ptr)
	{
		free(ptr);
	}

	internal static unsafe void ReleaseRawBlock26(void* ptr)
	{
		free(ptr);
	}

	/// <summary>
	/// Two's-complement negation in ulong. For example, 1 becomes 18446744073709551615 and 0 stays
	/// 0, so adding the result to x subtracts the original value modulo 2^64.
	/// </summary>
	internal static ulong NegateUlong(ulong _Value)
	{
		return (ulong)(-(long)_Value);
	}

	/// <summary>
	/// Uses the same block layout that AllocateArrayHeader sizes: a 24-byte header followed by
	/// 40-byte elements. For example, idx 2 points at base + 2 * 40 + 24 = base + 104. The index is
	/// not range-checked.
	/// </summary>
	internal static unsafe DkGeo.HullImplCurvedData.CurvedHalfedgeData* GetCurvedHalfedgeData(DkCore.NativeRecord53* array, ulong idx)
	{
		return (DkGeo.HullImplCurvedData.CurvedHalfedgeData*)(*(long*)array + (long)(idx * 40uL) + 24L);
	}

	internal static unsafe void FreeArrayTable(DkCore.Impl.ArrayData* p)
	{
		free((void*)p);
	}

	internal static unsafe void ReleaseRawBlock27(void* ptr)
	{
		free(ptr);
	}

	/// <summary>
	/// Maps every hash to 0, the same result as hash % 1.
	/// </summary>
	internal static ulong HashBucketZero(ulong hash)
	{
		return 0uL;
	}

	/// <summary>
	/// Each ModuloPrime helper reduces a hash to a bucket index below its divisor. For example,
	/// hash 100 gives 100 % 5 = 0 here and 100 % 17 = 15 in the next helper. A fixed divisor in
	/// each method lets the remainder be taken by a constant.
	/// </summary>
	internal static ulong ModuloPrime5(ulong hash)
	{
		return hash % 5;
	}

	internal static ulong ModuloPrime17(ulong hash)
	{
		return hash % 17;
	}

	internal static ulong ModuloPrime29(ulong hash)
	{
		return hash % 29;
	}

	internal static ulong ModuloPrime37(ulong hash)
	{
		return hash % 37;
	}

	internal static ulong ModuloPrime53(ulong hash)
	{
		return hash % 53;
	}

	internal static ulong ModuloPrime67(ulong hash)
	{
		return hash % 67;
	}

	internal static ulong ModuloPrime79(ulong hash)
	{
		return hash % 79;
	}

	internal static ulong ModuloPrime97(ulong hash)
	{
		return hash % 97;
	}

	/// <summary>
	/// The result always lies in 0 to 130, so a table using this helper needs at least 131 buckets.
	/// The same rule holds for each divisor in this series.
	/// </summary>
	internal static ulong ModuloPrime131(ulong hash)
	{
		return hash % 131;
	}

	internal static ulong ModuloPrime193(ulong hash)
	{
		return hash % 193;
	}

	internal static ulong ModuloPrime257(ulong hash)
	{
		return hash % 257;
	}

	internal static ulong ModuloPrime389(ulong hash)
	{
		return hash % 389;
	}

	internal static ulong ModuloPrime521(ulong hash)
	{
		return hash % 521;
	}

	internal static ulong ModuloPrime769(ulong hash)
	{
		return hash % 769;
	}

	internal static ulong ModuloPrime1031(ulong hash)
	{
		return hash % 1031;
	}

	internal static ulong ModuloPrime1543(ulong hash)
	{
		return hash % 1543;
	}

	internal static ulong ModuloPrime2053(ulong hash)
	{
		return hash % 2053;
	}

	internal static ulong ModuloPrime3079(ulong hash)
	{
		return hash % 3079;
	}

	internal static ulong ModuloPrime6151(ulong hash)
	{
		return hash % 6151;
	}

	/// <summary>
	/// For example, hash 30000 gives 30000 % 12289 = 5422.
	/// </summary>
	internal static ulong ModuloPrime12289(ulong hash)
	{
		return hash % 12289;
	}

	internal static ulong ModuloPrime24593(ulong hash)
	{
		return hash % 24593;
	}

	internal static ulong ModuloPrime49157(ulong hash)
	{
		return hash % 49157;
	}

	internal static ulong ModuloPrime98317(ulong hash)
	{
		return hash % 98317;
	}

	internal static ulong ModuloPrime196613(ulong hash)
	{
		return hash % 196613;
	}

	internal static ulong ModuloPrime393241(ulong hash)
	{
		return hash % 393241;
	}

	internal static ulong ModuloPrime786433(ulong hash)
	{
		return hash % 786433;
	}

	internal static ulong ModuloPrime1572869(ulong hash)
	{
		return hash % 1572869;
	}

	internal static ulong ModuloPrime3145739(ulong hash)
	{
		return hash % 3145739;
	}

	internal static ulong ModuloPrime6291469(ulong hash)
	{
		return hash % 6291469;
	}

	internal static ulong ModuloPrime12582917(ulong hash)
	{
		return hash % 12582917;
	}

	internal static ulong ModuloPrime25165843(ulong hash)
	{
		return hash % 25165843;
	}

	internal static ulong ModuloPrime50331653(ulong hash)
	{
		return hash % 50331653;
	}

	internal static ulong ModuloPrime100663319(ulong hash)
	{
		return hash % 100663319;
	}

	internal static ulong ModuloPrime201326611(ulong hash)
	{
		return hash % 201326611;
	}

	internal static ulong ModuloPrime402653189(ulong hash)
	{
		return hash % 402653189;
	}

	internal static ulong ModuloPrime805306457(ulong hash)
	{
		return hash % 805306457;
	}

	internal static ulong ModuloPrime1610612741(ulong hash)
	{
		return hash % 1610612741;
	}

	/// <summary>
	/// The divisor is larger than int.MaxValue, so it is written as a long literal. Because the
	/// constant is positive, it converts to ulong for the remainder. For example, hash 3221225474
	/// gives 1.
	/// </summary>
	internal static ulong ModuloPrime3221225473(ulong hash)
	{
		return hash % 3221225473L;
	}

	/// <summary>
	/// The divisor is 5 below 2^32. For example, hash 4294967296 gives 5, and any hash below the
	/// divisor comes back unchanged.
	/// </summary>
	internal static ulong ModuloPrime4294967291(ulong hash)
	{
		return hash % 4294967291L;
	}

	internal static unsafe std.monostate* PassThroughMonostate(std.monostate* _Arg)
	{
		return _Arg;
	}

	internal static unsafe DkCore.Guid* PassThroughGuid(DkCore.Guid* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns 1 for positive, -1 for negative and 0 otherwise. Both comparisons are false for NaN
	/// and for negative zero, so those inputs also give 0. For example, -3.5 gives 0 - 1 = -1.
	/// </summary>
	internal static double SignOf(double value)
	{
		return (0.0 < value ? 1 : 0) - (value < 0.0 ? 1 : 0);
	}

	internal static unsafe DkCore.Color* PassThroughColor(DkCore.Color* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The handle's first 8 bytes hold the address of the line data. This and the following readers
	/// load that word and retype it without following it any further.
	/// </summary>
	internal unsafe static DkGeo.Roadway.LineData* ReadLineDataPointer(std.ItemHandle* handle)
	{
		return (DkGeo.Roadway.LineData*)(*(long*)handle);
	}

	internal unsafe static DkGeo.Roadway.ArcData* ReadArcDataPointer(std.NodeHandle* handle)
	{
		return (DkGeo.Roadway.ArcData*)(*(long*)handle);
	}

	internal unsafe static DkGeo.Roadway.ClothoidData* ReadClothoidDataPointer(std.SlotHandle* handle)
	{
		return (DkGeo.Roadway.ClothoidData*)(*(long*)handle);
	}

	internal unsafe static DkGeo.Roadway.RoadwayData* ReadRoadwayDataPointer(std.CursorTarget* handle)
	{
		return (DkGeo.Roadway.RoadwayData*)(*(long*)handle);
	}

	internal unsafe static DkGeo.Roadway.ArcData* ReadArcDataHandle(std.NodeHandle* handle)
	{
		return (DkGeo.Roadway.ArcData*)(*(long*)handle);
	}

	internal unsafe static DkGeo.Roadway.ClothoidData* ReadClothoidDataHandle(std.SlotHandle* handle)
	{
		return (DkGeo.Roadway.ClothoidData*)(*(long*)handle);
	}

	/// <summary>
	/// Same single-word load as the roadway readers, typed as a station plane.
	/// </summary>
	internal unsafe static ApBridge.StationPlane* ReadStationPlanePointer(std.BofItem* handle)
	{
		return (ApBridge.StationPlane*)(*(long*)handle);
	}

	/// <summary>
	/// Identity helpers for call sites that need a pointer returned unchanged.
	/// </summary>
	internal unsafe static std.CursorTarget* PassThroughRoadwayData(std.CursorTarget* _Arg)
	{
		return _Arg;
	}

	internal unsafe static DkGeo.Roadway.RoadwayDataErrorInfo* PassThroughRoadwayError(DkGeo.Roadway.RoadwayDataErrorInfo* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Forwards all three pointers to the matching core routine and returns its result. Each
	/// Move*Range method below follows this same pattern with its own record type.
	/// </summary>
	internal unsafe static DkGeo.Roadway.RoadwayDataErrorInfo* MoveRoadwayErrorRange(DkGeo.Roadway.RoadwayDataErrorInfo* _First, DkGeo.Roadway.RoadwayDataErrorInfo* _Last, DkGeo.Roadway.RoadwayDataErrorInfo* _Dest)
	{
		return MoveRoadwayErrorRangeCore(_First, _Last, _Dest);
	}

	/// <summary>
	/// Reads the element pointer stored at _It, which amounts to dereferencing the iterator once.
	/// Each Deref*It helper below works the same way.
	/// </summary>
	internal unsafe static DkGeo.Roadway.RoadwayDataErrorInfo* DerefRoadwayErrorIt(DkGeo.Roadway.RoadwayDataErrorInfo** _It)
	{
		return (DkGeo.Roadway.RoadwayDataErrorInfo*)(*(long*)_It);
	}

	/// <summary>
	/// Counts elements as the byte difference divided by the 40-byte record size. For example,
	/// addresses 120 bytes apart give 3. The subtraction sits inside checked, so an overflowing
	/// difference throws OverflowException, whereas the shift-based counters below subtract
	/// unchecked and wrap.
	/// </summary>
	internal unsafe static long RoadwayErrorDistance(DkGeo.Roadway.RoadwayDataErrorInfo** _First, DkGeo.Roadway.RoadwayDataErrorInfo** _Last)
	{
		return checked((*(long*)_Last - *(long*)_First) / 40);
	}

	internal unsafe static DkGeo.Roadway.RoadwayDataErrorInfo* AdvanceRoadwayErrorIt(DkGeo.Roadway.RoadwayDataErrorInfo** _It, long _Off)
	{
		return (DkGeo.Roadway.RoadwayDataErrorInfo*)(*(long*)_It);
	}

	internal unsafe static std.CursorTarget* MoveRoadwayDataRange(std.CursorTarget* _First, std.CursorTarget* _Last, std.CursorTarget* _Dest)
	{
		return MoveRoadwayDataRangeCore(_First, _Last, _Dest);
	}

	internal unsafe static std.CursorTarget* DerefRoadwayDataIt(std.CursorTarget** _It)
	{
		return (std.CursorTarget*)(*(long*)_It);
	}

	/// <summary>
	/// Divides the byte difference by 16 through a right shift. For example, a 48-byte span gives
	/// 3. The shift is arithmetic, so a range given in reverse order yields a negative count.
	/// </summary>
	internal unsafe static long RoadwayDataDistance(std.CursorTarget** _First, std.CursorTarget** _Last)
	{
		return checked(unchecked(*(long*)_Last - *(long*)_First) >> 4);
	}

	internal unsafe static std.CursorTarget* AdvanceRoadwayDataIt(std.CursorTarget** _It, long _Off)
	{
		return (std.CursorTarget*)(*(long*)_It);
	}

	internal unsafe static DkGeo.Gradient.GradientDataErrorInfo* PassThroughGradientError(DkGeo.Gradient.GradientDataErrorInfo* _Arg)
	{
		return _Arg;
	}

	internal unsafe static DkGeo.Gradient.GradientDataErrorInfo* MoveGradientErrorRange(DkGeo.Gradient.GradientDataErrorInfo* _First, DkGeo.Gradient.GradientDataErrorInfo* _Last, DkGeo.Gradient.GradientDataErrorInfo* _Dest)
	{
		return MoveGradientErrorRangeCore(_First, _Last, _Dest);
	}

	internal unsafe static DkGeo.Gradient.GradientDataErrorInfo* DerefGradientErrorIt(DkGeo.Gradient.GradientDataErrorInfo** _It)
	{
		return (DkGeo.Gradient.GradientDataErrorInfo*)(*(long*)_It);
	}

	/// <summary>
	/// Uses 48-byte records. For example, 96 bytes apart gives 2.
	/// </summary>
	internal unsafe static long GradientErrorDistance(DkGeo.Gradient.GradientDataErrorInfo** _First, DkGeo.Gradient.GradientDataErrorInfo** _Last)
	{
		return checked((*(long*)_Last - *(long*)_First) / 48);
	}

	internal unsafe static DkGeo.Gradient.GradientDataErrorInfo* AdvanceGradientErrorIt(DkGeo.Gradient.GradientDataErrorInfo** _It, long _Off)
	{
		return (DkGeo.Gradient.GradientDataErrorInfo*)(*(long*)_It);
	}

	internal unsafe static DkGeo.Gradient.GradientData* PassThroughGradientData(DkGeo.Gradient.GradientData* _Arg)
	{
		return _Arg;
	}

	internal unsafe static DkGeo.Gradient.GradientData* MoveGradientDataRange(DkGeo.Gradient.GradientData* _First, DkGeo.Gradient.GradientData* _Last, DkGeo.Gradient.GradientData* _Dest)
	{
		return MoveGradientDataRangeCore(_First, _Last, _Dest);
	}

	internal unsafe static DkGeo.Gradient.GradientData* DerefGradientDataIt(DkGeo.Gradient.GradientData** _It)
	{
		return (DkGeo.Gradient.GradientData*)(*(long*)_It);
	}

	/// <summary>
	/// Uses 144-byte records. For example, 432 bytes apart gives 3.
	/// </summary>
	internal unsafe static long GradientDataDistance(DkGeo.Gradient.GradientData** _First, DkGeo.Gradient.GradientData** _Last)
	{
		return checked((*(long*)_Last - *(long*)_First) / 144);
	}

	internal unsafe static DkGeo.Gradient.GradientData* AdvanceGradientDataIt(DkGeo.Gradient.GradientData** _It, long _Off)
	{
		return (DkGeo.Gradient.GradientData*)(*(long*)_It);
	}

	internal unsafe static std.BofItem* PassThroughStationPlane(std.BofItem* _Arg)
	{
		return _Arg;
	}

	internal unsafe static ApBridge.GlobalGuidingCurveDialogEntry* PassThroughGuidingEntry(ApBridge.GlobalGuidingCurveDialogEntry* _Arg)
	{
		return _Arg;
	}

	internal unsafe static ApBridge.GlobalGuidingCurveDialogEntry* MoveGuidingEntryRange(ApBridge.GlobalGuidingCurveDialogEntry* _First, ApBridge.GlobalGuidingCurveDialogEntry* _Last, ApBridge.GlobalGuidingCurveDialogEntry* _Dest)
	{
		return MoveGuidingEntryRangeCore(_First, _Last, _Dest);
	}

	internal unsafe static ApBridge.GlobalGuidingCurveDialogEntry* DerefGuidingEntryIt(ApBridge.GlobalGuidingCurveDialogEntry** _It)
	{
		return (ApBridge.GlobalGuidingCurveDialogEntry*)(*(long*)_It);
	}

	internal unsafe static long GuidingEntryDistance(ApBridge.GlobalGuidingCurveDialogEntry** _First, ApBridge.GlobalGuidingCurveDialogEntry** _Last)
	{
		// Uses 72-byte records. For example, 216 bytes apart gives 3.
		return checked((*(long*)_Last - *(long*)_First) / 72);
	}

	internal unsafe static ApBridge.GlobalGuidingCurveDialogEntry* AdvanceGuidingEntryIt(ApBridge.GlobalGuidingCurveDialogEntry** _It, long _Off)
	{
		return (ApBridge.GlobalGuidingCurveDialogEntry*)(*(long*)_It);
	}

	internal unsafe static void ClearIntRange(int* _First, int* _Last)
	{
	}

	/// <summary>
	/// Same single-word load as the other Deref helpers, here for an int pointer.
	/// </summary>
	internal unsafe static int* DerefIntIt(int** _It)
	{
		return (int*)(*(long*)_It);
	}

	internal unsafe static int* MoveIntRange(int* _First, int* _Last, int* _Dest)
	{
		return MoveIntRangeCore(_First, _Last, _Dest);
	}

	internal unsafe static long IntRangeDistance(int** _First, int** _Last)
	{
		// Shifting by 2 divides by the 4-byte int size. For example, 40 bytes apart gives 10.
		return checked(unchecked(*(long*)_Last - *(long*)_First) >> 2);
	}

	internal unsafe static int* AdvanceIntIt(int** _It, long _Off)
	{
		return (int*)(*(long*)_It);
	}

	internal unsafe static DkGeo.CurveLoop2d* MoveCurveLoopRange(DkGeo.CurveLoop2d* _First, DkGeo.CurveLoop2d* _Last, DkGeo.CurveLoop2d* _Dest)
	{
		return MoveCurveLoopRangeCore(_First, _Last, _Dest);
	}

	internal unsafe static DkGeo.CurveLoop2d* DerefCurveLoopIt(DkGeo.CurveLoop2d** _It)
	{
		return (DkGeo.CurveLoop2d*)(*(long*)_It);
	}

	internal unsafe static long CurveLoopDistance(DkGeo.CurveLoop2d** _First, DkGeo.CurveLoop2d** _Last)
	{
		// Shifting by 3 treats each loop as an 8-byte record. For example, 64 bytes apart gives 8.
		return checked(unchecked(*(long*)_Last - *(long*)_First) >> 3);
	}

	internal unsafe static DkGeo.CurveLoop2d* AdvanceCurveLoopIt(DkGeo.CurveLoop2d** _It, long _Off)
	{
		return (DkGeo.CurveLoop2d*)(*(long*)_It);
	}

	internal unsafe static std.BofItem* MoveStationPlaneRange(std.BofItem* _First, std.BofItem* _Last, std.BofItem* _Dest)
	{
		return MoveStationPlaneRangeCore(_First, _Last, _Dest);
	}

	internal unsafe static std.BofItem* DerefStationPlaneIt(std.BofItem** _It)
	{
		return (std.BofItem*)(*(long*)_It);
	}

	internal unsafe static long StationPlaneDistance(std.BofItem** _First, std.BofItem** _Last)
	{
		// 16-byte records. For example, 32 bytes apart gives 2.
		return checked(unchecked(*(long*)_Last - *(long*)_First) >> 4);
	}

	internal unsafe static std.BofItem* AdvanceStationPlaneIt(std.BofItem** _It, long _Off)
	{
		return (std.BofItem*)(*(long*)_It);
	}

	internal unsafe static std.ArrayHandle* MoveBxfRange(std.ArrayHandle* _First, std.ArrayHandle* _Last, std.ArrayHandle* _Dest)
	{
		return MoveBxfRangeCore(_First, _Last, _Dest);
	}

	internal unsafe static std.ArrayHandle* DerefBxfIt(std.ArrayHandle** _It)
	{
		return (std.ArrayHandle*)(*(long*)_It);
	}

	internal unsafe static long BxfDistance(std.ArrayHandle** _First, std.ArrayHandle** _Last)
	{
		// Also 16-byte records, so this count matches the station plane count for the same byte
		// span.
		return checked(unchecked(*(long*)_Last - *(long*)_First) >> 4);
	}

	internal unsafe static std.ArrayHandle* AdvanceBxfIt(std.ArrayHandle** _It, long _Off)
	{
		return (std.ArrayHandle*)(*(long*)_It);
	}

	internal unsafe static std.BjtNode* PassThroughBjt(std.BjtNode* _Arg)
	{
		return _Arg;
	}

	internal unsafe static DkGeo.LoopIndex* MoveLoopIndexRange(DkGeo.LoopIndex* _First, DkGeo.LoopIndex* _Last, DkGeo.LoopIndex* _Dest)
	{
		return MoveLoopIndexRangeCore(_First, _Last, _Dest);
	}

	internal unsafe static DkGeo.LoopIndex* DerefLoopIndexIt(DkGeo.LoopIndex** _It)
	{
		return (DkGeo.LoopIndex*)(*(long*)_It);
	}

	internal unsafe static long LoopIndexDistance(DkGeo.LoopIndex** _First, DkGeo.LoopIndex** _Last)
	{
		// 8-byte index records. For example, 24 bytes apart gives 3.
		return checked(unchecked(*(long*)_Last - *(long*)_First) >> 3);
	}

	internal unsafe static DkGeo.LoopIndex* AdvanceLoopIndexIt(DkGeo.LoopIndex** _It, long _Off)
	{
		return (DkGeo.LoopIndex*)(*(long*)_It);
	}

	internal unsafe static DkGeo.SegmentationRegion* MoveSegmentationRange(DkGeo.SegmentationRegion* _First, DkGeo.SegmentationRegion* _Last, DkGeo.SegmentationRegion* _Dest)
	{
		return MoveSegmentationRangeCore(_First, _Last, _Dest);
	}

	internal unsafe static DkGeo.SegmentationRegion* DerefSegmentationIt(DkGeo.SegmentationRegion** _It)
	{
		return (DkGeo.SegmentationRegion*)(*(long*)_It);
	}

	internal unsafe static long SegmentationDistance(DkGeo.SegmentationRegion** _First, DkGeo.SegmentationRegion** _Last)
	{
		// 96-byte region records. For example, 288 bytes apart gives 3.
		return checked((*(long*)_Last - *(long*)_First) / 96);
	}

	internal unsafe static DkGeo.SegmentationRegion* AdvanceSegmentationIt(DkGeo.SegmentationRegion** _It, long _Off)
	{
		return (DkGeo.SegmentationRegion*)(*(long*)_It);
	}

	internal unsafe static DkCore.NativeRecord52* MoveBsbRange(DkCore.NativeRecord52* _First, DkCore.NativeRecord52* _Last, DkCore.NativeRecord52* _Dest)
	{
		return MoveBsbRangeCore(_First, _Last, _Dest);
	}

	internal unsafe static DkCore.NativeRecord52* DerefBsbIt(DkCore.NativeRecord52** _It)
	{
		return (DkCore.NativeRecord52*)(*(long*)_It);
	}

	internal unsafe static long BsbDistance(DkCore.NativeRecord52** _First, DkCore.NativeRecord52** _Last)
	{
		// 8-byte records, computed the same way as the loop index count.
		return checked(unchecked(*(long*)_Last - *(long*)_First) >> 3);
	}

	internal unsafe static DkCore.NativeRecord52* AdvanceBsbIt(DkCore.NativeRecord52** _It, long _Off)
	{
		return (DkCore.NativeRecord52*)(*(long*)_It);
	}

	internal unsafe static DkGeo.HullImplLoopData.Cache* MoveHullLoopCacheRange(DkGeo.HullImplLoopData.Cache* _First, DkGeo.HullImplLoopData.Cache* _Last, DkGeo.HullImplLoopData.Cache* _Dest)
	{
		return MoveHullLoopCacheRangeCore(_First, _Last, _Dest);
	}

	internal unsafe static DkGeo.HullImplLoopData.Cache* DerefHullLoopCacheIt(DkGeo.HullImplLoopData.Cache** _It)
	{
		return (DkGeo.HullImplLoopData.Cache*)(*(long*)_It);
	}

	internal unsafe static long HullLoopCacheDistance(DkGeo.HullImplLoopData.Cache** _First, DkGeo.HullImplLoopData.Cache** _Last)
	{
		// 56-byte cache records. For example, 112 bytes apart gives 2.
		return checked((*(long*)_Last - *(long*)_First) / 56);
	}

	internal unsafe static DkGeo.HullImplLoopData.Cache* AdvanceHullLoopCacheIt(DkGeo.HullImplLoopData.Cache** _It, long _Off)
	{
		return (DkGeo.HullImplLoopData.Cache*)(*(long*)_It);
	}

	internal unsafe static DkGeo.HullLoopData* MoveHullLoopRange(DkGeo.HullLoopData* _First, DkGeo.HullLoopData* _Last, DkGeo.HullLoopData* _Dest)
	{
		return MoveHullLoopRangeCore(_First, _Last, _Dest);
	}

	internal unsafe static DkGeo.HullLoopData* DerefHullLoopIt(DkGeo.HullLoopData** _It)
	{
		return (DkGeo.HullLoopData*)(*(long*)_It);
	}

	internal unsafe static long HullLoopDistance(DkGeo.HullLoopData** _First, DkGeo.HullLoopData** _Last)
	{
		// 16-byte loop records.
		return checked(unchecked(*(long*)_Last - *(long*)_First) >> 4);
	}

	internal unsafe static DkGeo.HullLoopData* AdvanceHullLoopIt(DkGeo.HullLoopData** _It, long _Off)
	{
		return (DkGeo.HullLoopData*)(*(long*)_It);
	}

	internal unsafe static DkGeo.HullImplFaceData.FaceCache* MoveFaceCacheRange(DkGeo.HullImplFaceData.FaceCache* _First, DkGeo.HullImplFaceData.FaceCache* _Last, DkGeo.HullImplFaceData.FaceCache* _Dest)
	{
		return MoveFaceCacheRangeCore(_First, _Last, _Dest);
	}

	internal unsafe static DkGeo.HullImplFaceData.FaceCache* DerefFaceCacheIt(DkGeo.HullImplFaceData.FaceCache** _It)
	{
		return (DkGeo.HullImplFaceData.FaceCache*)(*(long*)_It);
	}

	internal unsafe static long FaceCacheDistance(DkGeo.HullImplFaceData.FaceCache** _First, DkGeo.HullImplFaceData.FaceCache** _Last)
	{
		// Shifting by 1 treats each face cache as a 2-byte record. For example, 10 bytes apart
		// gives 5.
		return checked(unchecked(*(long*)_Last - *(long*)_First) >> 1);
	}

	internal unsafe static DkGeo.HullImplFaceData.FaceCache* AdvanceFaceCacheIt(DkGeo.HullImplFaceData.FaceCache** _It, long _Off)
	{
		return (DkGeo.HullImplFaceData.FaceCache*)(*(long*)_It);
	}

	internal unsafe static DkGeo.FaceAttributesIndex* MoveFaceAttributesRange(DkGeo.FaceAttributesIndex* _First, DkGeo.FaceAttributesIndex* _Last, DkGeo.FaceAttributesIndex* _Dest)
	{
		return MoveFaceAttributesRangeCore(_First, _Last, _Dest);
	}

	internal unsafe static DkGeo.FaceAttributesIndex* DerefFaceAttributesIt(DkGeo.FaceAttributesIndex** _It)
	{
		return (DkGeo.FaceAttributesIndex*)(*(long*)_It);
	}

	internal unsafe static long FaceAttributesDistance(DkGeo.FaceAttributesIndex** _First, DkGeo.FaceAttributesIndex** _Last)
	{
		// 72-byte records, the same size as the guiding entry count. For example, 144 bytes apart
		// gives 2.
		return checked((*(long*)_Last - *(long*)_First) / 72);
	}

	internal unsafe static DkGeo.FaceAttributesIndex* AdvanceFaceAttributesIt(DkGeo.FaceAttributesIndex** _It, long _Off)
	{
		return (DkGeo.FaceAttributesIndex*)(*(long*)_It);
	}

	internal unsafe static DkCore.NativeRecord62* MoveBjeRange(DkCore.NativeRecord62* _First, DkCore.NativeRecord62* _Last, DkCore.NativeRecord62* _Dest)
	{
		return MoveBjeRangeCore(_First, _Last, _Dest);
	}

	internal unsafe static DkCore.NativeRecord62* DerefBjeIt(DkCore.NativeRecord62** _It)
	{
		return (DkCore.NativeRecord62*)(*(long*)_It);
	}

	internal unsafe static long BjeDistance(DkCore.NativeRecord62** _First, DkCore.NativeRecord62** _Last)
	{
		// 8-byte records, computed as in the other shift-by-3 counters.
		return checked(unchecked(*(long*)_Last - *(long*)_First) >> 3);
	}

	internal unsafe static DkCore.NativeRecord62* AdvanceBjeIt(DkCore.NativeRecord62** _It, long _Off)
	{
		return (DkCore.NativeRecord62*)(*(long*)_It);
	}

	internal unsafe static DkGeo.HalfedgeIndex* MoveHalfedgeRange(DkGeo.HalfedgeIndex* _First, DkGeo.HalfedgeIndex* _Last, DkGeo.HalfedgeIndex* _Dest)
	{
		return MoveHalfedgeRangeCore(_First, _Last, _Dest);
	}

	internal unsafe static DkGeo.HalfedgeIndex* DerefHalfedgeIt(DkGeo.HalfedgeIndex** _It)
	{
		return (DkGeo.HalfedgeIndex*)(*(long*)_It);
	}

	internal unsafe static long HalfedgeDistance(DkGeo.HalfedgeIndex** _First, DkGeo.HalfedgeIndex** _Last)
	{
		// 16-byte halfedge index records. For example, 64 bytes apart gives 4.
		return checked(unchecked(*(long*)_Last - *(long*)_First) >> 4);
	}

	internal unsafe static DkGeo.HalfedgeIndex* AdvanceHalfedgeIt(DkGeo.HalfedgeIndex** _It, long _Off)
	{
		return (DkGeo.HalfedgeIndex*)(*(long*)_It);
	}

	internal unsafe static DkGeo.Curve2dSegment* MoveCurve2dSegmentRange(DkGeo.Curve2dSegment* _First, DkGeo.Curve2dSegment* _Last, DkGeo.Curve2dSegment* _Dest)
	{
		return MoveCurve2dSegmentRangeCore(_First, _Last, _Dest);
	}

	internal unsafe static DkGeo.Curve2dSegment* DerefCurve2dSegmentIt(DkGeo.Curve2dSegment** _It)
	{
		return (DkGeo.Curve2dSegment*)(*(long*)_It);
	}

	internal unsafe static long Curve2dSegmentDistance(DkGeo.Curve2dSegment** _First, DkGeo.Curve2dSegment** _Last)
	{
		// 104-byte segment records. For example, 312 bytes apart gives 3.
		return checked((*(long*)_Last - *(long*)_First) / 104);
	}

	internal unsafe static DkGeo.Curve2dSegment* AdvanceCurve2dSegmentIt(DkGeo.Curve2dSegment** _It, long _Off)
	{
		return (DkGeo.Curve2dSegment*)(*(long*)_It);
	}

	/// <summary>
	/// The pointer is loaded from the iterator slot as a 64-bit value. DerefPropertyIt2 below does
	/// the same.
	/// </summary>
	internal unsafe static DkProp.Property* DerefPropertyIt(DkProp.Property** _It)
	{
		return (DkProp.Property*)(*(long*)_It);
	}

	internal unsafe static void ClearArrayLocation(DkCore.Impl.ArrayData* _Location)
	{
	}

	internal unsafe static DkProp.Property* MovePropertyRange(DkProp.Property* _First, DkProp.Property* _Last, DkProp.Property* _Dest)
	{
		return MovePropertyRangeCore(_First, _Last, _Dest);
	}

	internal unsafe static DkProp.Property* DerefPropertyIt2(DkProp.Property** _It)
	{
		return (DkProp.Property*)(*(long*)_It);
	}

	internal unsafe static long PropertyDistance(DkProp.Property** _First, DkProp.Property** _Last)
	{
		// 16-byte property records. For example, 80 bytes apart gives 5.
		return checked(unchecked(*(long*)_Last - *(long*)_First) >> 4);
	}

	internal unsafe static DkProp.Property* AdvancePropertyIt(DkProp.Property** _It, long _Off)
	{
		return (DkProp.Property*)(*(long*)_It);
	}

	internal unsafe static std.HashNode* AdvanceHashNodeIt(std.HashNode** _It, long _Off)
	{
		return (std.HashNode*)(*(long*)_It);
	}

	internal unsafe static void ClearIfcElementRange(DkGeo.IfcBuildingElementSubClass* _First, DkGeo.IfcBuildingElementSubClass* _Last)
	{
	}

	internal unsafe static DkGeo.IfcBuildingElementSubClass* DerefIfcElementIt(DkGeo.IfcBuildingElementSubClass** _It)
	{
		return (DkGeo.IfcBuildingElementSubClass*)(*(long*)_It);
	}

	internal unsafe static DkGeo.IfcBuildingElementSubClass* PassThroughIfcElement(DkGeo.IfcBuildingElementSubClass* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Forwards to the core routine for this element type. The Alt variant below forwards the same
	/// three arguments to a different core routine, so callers choose between them by name.
	/// </summary>
	internal unsafe static DkGeo.IfcBuildingElementSubClass* MoveIfcElementRange(DkGeo.IfcBuildingElementSubClass* _First, DkGeo.IfcBuildingElementSubClass* _Last, DkGeo.IfcBuildingElementSubClass* _Dest)
	{
		return MoveIfcElementRangeCore(_First, _Last, _Dest);
	}

	internal unsafe static long IfcElementDistance(DkGeo.IfcBuildingElementSubClass** _First, DkGeo.IfcBuildingElementSubClass** _Last)
	{
		// 4-byte element records. IfcElementDistanceAlt computes exactly the same count.
		return checked(unchecked(*(long*)_Last - *(long*)_First) >> 2);
	}

	internal unsafe static DkGeo.IfcBuildingElementSubClass* AdvanceIfcElementIt(DkGeo.IfcBuildingElementSubClass** _It, long _Off)
	{
		return (DkGeo.IfcBuildingElementSubClass*)(*(long*)_It);
	}

	internal unsafe static DkGeo.IfcBuildingElementSubClass* MoveIfcElementRangeAlt(DkGeo.IfcBuildingElementSubClass* _First, DkGeo.IfcBuildingElementSubClass* _Last, DkGeo.IfcBuildingElementSubClass* _Dest)
	{
		return MoveIfcElementRangeAltCore(_First, _Last, _Dest);
	}

	internal unsafe static DkGeo.IfcBuildingElementSubClass* DerefIfcElementIt2(DkGeo.IfcBuildingElementSubClass** _It)
	{
		return (DkGeo.IfcBuildingElementSubClass*)(*(long*)_It);
	}

	internal unsafe static long IfcElementDistanceAlt(DkGeo.IfcBuildingElementSubClass** _First, DkGeo.IfcBuildingElementSubClass** _Last)
	{
		return checked(unchecked(*(long*)_Last - *(long*)_First) >> 2);
	}

	internal unsafe static void ClearSurfaceQualityRange(DkGeo.SurfaceQualityId* _First, DkGeo.SurfaceQualityId* _Last)
	{
	}

	/// <summary>
	/// Loads the identifier pointer stored in the iterator slot. DerefSurfaceQualityIt2 is
	/// identical.
	/// </summary>
	internal unsafe static DkGeo.SurfaceQualityId* DerefSurfaceQualityIt(DkGeo.SurfaceQualityId** _It)
	{
		return (DkGeo.SurfaceQualityId*)(*(long*)_It);
	}

	internal unsafe static DkGeo.SurfaceQualityId* MoveSurfaceQualityRange(DkGeo.SurfaceQualityId* _First, DkGeo.SurfaceQualityId* _Last, DkGeo.SurfaceQualityId* _Dest)
	{
		return MoveSurfaceQualityRangeCore(_First, _Last, _Dest);
	}

	internal unsafe static DkGeo.SurfaceQualityId* DerefSurfaceQualityIt2(DkGeo.SurfaceQualityId** _It)
	{
		return (DkGeo.SurfaceQualityId*)(*(long*)_It);
	}

	internal unsafe static long SurfaceQualityDistance(DkGeo.SurfaceQualityId** _First, DkGeo.SurfaceQualityId** _Last)
	{
		// 8-byte identifier records. For example, 56 bytes apart gives 7.
		return checked(unchecked(*(long*)_Last - *(long*)_First) >> 3);
	}

	internal unsafe static DkGeo.SurfaceQualityId* AdvanceSurfaceQualityIt(DkGeo.SurfaceQualityId** _It, long _Off)
	{
		return (DkGeo.SurfaceQualityId*)(*(long*)_It);
	}

	internal unsafe static void ClearPoint3dRange(DkGeo.Point3d* _First, DkGeo.Point3d* _Last)
	{
	}

	/// <summary>
	/// Loads the point pointer stored in the iterator slot, with no offset and no copy.
	/// </summary>
	internal unsafe static DkGeo.Point3d* DerefPoint3dIt(DkGeo.Point3d** _It)
	{
		return (DkGeo.Point3d*)(*(long*)_It);
	}

	internal unsafe static void ClearPlaneRange(DkGeo.Plane* _First, DkGeo.Plane* _Last)
	{
	}

	/// <summary>
	/// Loads the plane pointer stored in the iterator slot in the same way.
	/// </summary>
	internal unsafe static DkGeo.Plane* DerefPlaneIt(DkGeo.Plane** _It)
	{
		return (DkGeo.Plane*)(*(long*)_It);
	}

	internal unsafe static DkGeo.Plane* AdvancePlaneIt(DkGeo.Plane** _It, long _Off)
	{
		return (DkGeo.Plane*)(*(long*)_It);
	}
}
