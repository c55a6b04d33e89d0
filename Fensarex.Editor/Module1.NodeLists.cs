/*
 * Thin pointer helpers over native memory for the editor: most methods return their argument, copy
 * one 8-byte word between two locations, or read and write a pointer kept in the first word of a
 * handle. Array blocks have a 24-byte header followed by their elements. Element addresses are
 * therefore the header plus the index times the element size (4, 8 or 40 bytes), and the block
 * allocators size memory the same way before passing it to InitArrayData. Node lists use 72-byte
 * nodes whose value starts 32 bytes in; AllocateNodes and DeallocateNodes manage that storage,
 * while cursor handles hold a node or element address that other helpers compare, advance or
 * dereference. A set of modulo functions maps a hash to a bucket index for fixed table sizes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Copies the 8-byte value at value into _Location and returns _Location, so the call can be
	/// chained like an assignment expression.
	/// </summary>
	internal static unsafe ulong* AssignUlongAndReturn(ulong* _Location, ulong* value)
	{
		*(long*)_Location = *(long*)value;
		return _Location;
	}

	internal static unsafe std.DtsHandle* PassThroughDtsPointer(std.DtsHandle* _Arg)
	{
		return _Arg;
	}

	internal static unsafe DkGeo.PartTypeId* PassThroughPartTypeIdPointer(DkGeo.PartTypeId* _Val)
	{
		return _Val;
	}

	internal static unsafe DkGeo.PartTypeId* PassThroughPartTypeIdAlias(DkGeo.PartTypeId* _Val)
	{
		return _Val;
	}

	internal static unsafe DkModel.SketchLayer* PassThroughSketchLayerPointer(DkModel.SketchLayer* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies through CopySketchLayer and drops its result; AssignSketchLayerReturn is the variant
	/// that hands that result back.
	/// </summary>
	internal static unsafe void AssignSketchLayerVoid(DkModel.SketchLayer* _Obj, DkModel.SketchLayer* value)
	{
		CopySketchLayer(_Obj, value);
	}

	internal static unsafe DkDraw.ViewPresentationStyleBase** PassThroughViewStyleRef(DkDraw.ViewPresentationStyleBase** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores the int pointer itself, not the int it points to, in the first word of self;
	/// TupleFirstIntPointer reads that address back.
	/// </summary>
	internal static unsafe std.DurHandle* InitDurFromIntPointer2(std.DurHandle* self, int* _This_arg)
	{
		*(long*)self = (long)_This_arg;
		return self;
	}

	/// <summary>
	/// Stores the CdqHandle address in the first word of self; TupleSecondCdqPointer reads it back.
	/// </summary>
	internal static unsafe std.DusHandle* InitDusFromCdqPointer(std.DusHandle* self, std.CdqHandle* _This_arg)
	{
		*(long*)self = (long)_This_arg;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EqualIntKeysInTable(tsl.detail_robin_hash.RobinHashBucket* table, int* key1, int* key2)
	{
		return *key1 == *key2;
	}

	internal static unsafe std.DurHandle* PassThroughDurPointer(std.DurHandle* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.DusHandle* PassThroughDusPointer(std.DusHandle* _Arg)
	{
		return _Arg;
	}

	internal static unsafe tsl.detail_robin_hash.RobinHashCursor* PassThroughCclPointer(tsl.detail_robin_hash.RobinHashCursor* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The allocator is not used; the cursor copy is done entirely by CopyRobinHashCursor.
	/// </summary>
	internal static unsafe void AssignCclVoid(std.CckHandle* allocator, tsl.detail_robin_hash.RobinHashCursor* _Ptr, tsl.detail_robin_hash.RobinHashCursor* value)
	{
		CopyRobinHashCursor(_Ptr, value);
	}

	internal static unsafe std.CrmHandle* PassThroughCrmPointer(std.CrmHandle* _Val)
	{
		return _Val;
	}

	internal static unsafe void NoOpValueIndexRangeRefs(ApReinf.FromToTable.ValueIndex** _First, ApReinf.FromToTable.ValueIndex** _Last)
	{
	}

	internal static unsafe void NoOpValueIndexRange2(ApReinf.FromToTable.ValueIndex* _First, ApReinf.FromToTable.ValueIndex* _Last)
	{
	}

	/// <summary>
	/// Subtracts the two stored addresses and then shifts right by 2, which gives an element count
	/// for 4-byte elements. Subtraction binds tighter than the shift, so the whole byte difference
	/// is divided: addresses 256 and 296 differ by 40 bytes, giving 10.
	/// </summary>
	internal static unsafe long CountValueIndexRange(ApReinf.FromToTable.ValueIndex** _First, ApReinf.FromToTable.ValueIndex** _Last)
	{
		return *(long*)_Last - *(long*)_First >> 2;
	}

	internal static unsafe ApReinf.FromToTable.ValueIndex* ValueIndexAtOffset(ApReinf.FromToTable.ValueIndex** _It, long _Off)
	{
		return *_It;
	}

	/// <summary>
	/// Forwards to CopyValueIndexRangeCore and returns whatever destination pointer it produces.
	/// </summary>
	internal static unsafe ApReinf.FromToTable.ValueIndex* CopyValueIndexRange(ApReinf.FromToTable.ValueIndex* _First, ApReinf.FromToTable.ValueIndex* _Last, ApReinf.FromToTable.ValueIndex* _Dest)
	{
		return CopyValueIndexRangeCore(_First, _Last, _Dest);
	}

	internal static unsafe ApReinf.FromToTable.ValueIndex* DerefValueIndexIterator(ApReinf.FromToTable.ValueIndex** _It)
	{
		return *_It;
	}

	internal static unsafe std.DpfHandle** PassThroughDpfRef(std.DpfHandle** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies the pointer held in value into _Location and returns _Location for chaining.
	/// </summary>
	internal static unsafe std.DpfHandle** AssignDpfRef(std.DpfHandle** _Location, std.DpfHandle** value)
	{
		*(long*)_Location = *(long*)value;
		return _Location;
	}

	internal static unsafe ApReinf.MultiIntersectionClassification* CopyClassificationRange(ApReinf.MultiIntersectionClassification* _First, ApReinf.MultiIntersectionClassification* _Last, ApReinf.MultiIntersectionClassification* _Dest)
	{
		// Forwards to CopyClassificationRangeCore and returns its resulting destination pointer.
		return CopyClassificationRangeCore(_First, _Last, _Dest);
	}

	internal static unsafe ApReinf.MultiIntersectionClassification* DerefClassificationIterator(ApReinf.MultiIntersectionClassification** _It)
	{
		return *_It;
	}

	internal static unsafe long CountClassificationRange(ApReinf.MultiIntersectionClassification** _First, ApReinf.MultiIntersectionClassification** _Last)
	{
		// Same as the ValueIndex count but shifts by 3, so it counts 8-byte elements: a 64-byte
		// span gives 8.
		return *(long*)_Last - *(long*)_First >> 3;
	}

	internal static unsafe ApReinf.MultiIntersectionClassification* ClassificationAtOffset(ApReinf.MultiIntersectionClassification** _It, long _Off)
	{
		return *_It;
	}

	internal static unsafe std.CgfHandle* PassThroughCgfPointer(std.CgfHandle* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Reads size and capacity through their pointers and only initialises the header at ptr.
	/// Nothing is allocated here, so ptr must already point at a block large enough for capacity
	/// elements. The last argument is always passed as 1.
	/// </summary>
	internal static unsafe DkCore.Impl.ArrayData* AllocateArrayFromRefs(DkCore.Impl.ArrayData* ptr, ulong* sizeRef, ulong* capacityRef)
	{
		ulong val2 = (ulong)(*(long*)capacityRef);
		ulong val = (ulong)(*(long*)sizeRef);
		return InitArrayData(ptr, val, val2, 1UL);
	}

	/// <summary>
	/// Reinterprets both records as NativeRecord7 and lets AssignNativeRecord7 do the copy, so both
	/// types are treated with that layout; self is returned for chaining.
	/// </summary>
	[SpecialName]
	internal static unsafe ApReinf.FromToTable.BendingValuesReference* AssignBendingValuesReference(ApReinf.FromToTable.BendingValuesReference* self, ApReinf.FromToTable.BendingValuesReference* other)
	{
		AssignNativeRecord7((DkCore.NativeRecord7*)self, (DkCore.NativeRecord7*)other);
		return self;
	}

	internal static unsafe DkCore.Impl.ArrayData* CreateArrayDataBySize(ulong size, ulong capacity)
	{
		// Allocates (capacity + 6) * 4 bytes: six ints cover the 24-byte header and the rest holds
		// capacity ints. For example, capacity 10 gives 64 bytes.
		return InitArrayData((DkCore.Impl.ArrayData*)AllocateIntArrayBlock((capacity + 6UL) * 4UL), size, capacity, 1UL);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EqualIntPointers(std.BysHandle* comparer, int* _Left, int* _Right)
	{
		return *_Left == *_Right;
	}

	internal static unsafe DkGeo.PartTypeId* PassThroughPartTypeIdValue(DkGeo.PartTypeId* _Val)
	{
		return _Val;
	}

	internal static unsafe DkModel.SketchLayer* PassThroughSketchLayerValue(DkModel.SketchLayer* _Val)
	{
		return _Val;
	}

	internal static unsafe DkModel.SketchLayer* AssignSketchLayerReturn(DkModel.SketchLayer* _Location, DkModel.SketchLayer* value)
	{
		// Unlike AssignSketchLayerVoid, this returns the pointer that CopySketchLayer gives back.
		return CopySketchLayer(_Location, value);
	}

	/// <summary>
	/// The tag only selects this overload; the store is the same as in InitDurFromIntPointer2.
	/// </summary>
	internal static unsafe std.DurHandle* InitDurExactArgs(std.DurHandle* self, std._Exact_args_t tag, int* _This_arg)
	{
		*(long*)self = (long)_This_arg;
		return self;
	}

	internal static unsafe std.DusHandle* InitDusExactArgs(std.DusHandle* self, std._Exact_args_t tag, std.CdqHandle* _This_arg)
	{
		*(long*)self = (long)_This_arg;
		return self;
	}

	internal static unsafe tsl.detail_robin_hash.RobinHashBucket.RobinHashBucketCtz* PassThroughBieCtzPointer(tsl.detail_robin_hash.RobinHashBucket.RobinHashBucketCtz* _Arg)
	{
		return _Arg;
	}

	internal static unsafe tsl.detail_robin_hash.RobinHashCursor* AssignCclReturn(tsl.detail_robin_hash.RobinHashCursor* _Location, tsl.detail_robin_hash.RobinHashCursor* value)
	{
		return CopyRobinHashCursor(_Location, value);
	}

	/// <summary>
	/// Same one-word copy as AssignUlongAndReturn, but nothing is returned.
	/// </summary>
	internal static unsafe void AssignUlongVoid(ulong* _Obj, ulong* value)
	{
		*(long*)_Obj = *(long*)value;
	}

	internal static unsafe void NoOpValueIndexIteratorRange(ApReinf.FromToTable.ValueIndex** _First, ApReinf.FromToTable.ValueIndex** _Last)
	{
	}

	/// <summary>
	/// Overwrites the cursor _It with the address held in _UIt, so both afterwards refer to the
	/// same element.
	/// </summary>
	internal static unsafe void AssignValueIndexIterator(ApReinf.FromToTable.ValueIndex** _It, ApReinf.FromToTable.ValueIndex** _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	internal static unsafe void NoOpClassificationIteratorRange(ApReinf.MultiIntersectionClassification** _First, ApReinf.MultiIntersectionClassification** _Last)
	{
	}

	internal static unsafe void AssignClassificationIterator(ApReinf.MultiIntersectionClassification** _It, ApReinf.MultiIntersectionClassification** _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	internal static unsafe DkCore.Impl.ArrayData* AllocateArrayFromCounts(DkCore.Impl.ArrayData* ptr, ulong* sizeRef, ulong* capacityRef)
	{
		ulong val2 = (ulong)(*(long*)capacityRef);
		ulong val = (ulong)(*(long*)sizeRef);
		// Same pattern as AllocateArrayFromRefs: size and capacity are read through pointers and
		// the already-provided block at ptr is initialised.
		return InitArrayData(ptr, val, val2, 1UL);
	}

	internal static unsafe void ReleaseDvqEmpty(std.DvqHandle* self)
	{
	}

	internal static unsafe void ReleaseDvrEmpty(std.DvrHandle* self)
	{
	}

	internal static unsafe std.DvsHandle* InitDvsFromIntPointer(std.DvsHandle* self, int* _Arg)
	{
		*(long*)self = (long)_Arg;
		return self;
	}

	internal static unsafe std.DvtHandle* InitDvtFromCdqPointer(std.DvtHandle* self, std.CdqHandle* _Arg)
	{
		*(long*)self = (long)_Arg;
		return self;
	}

	internal static unsafe int* TupleFirstIntPointer(std.DurHandle* _Tuple)
	{
		// Returns the stored address reinterpreted as an int pointer, not the int value itself.
		return (int*)*(long*)_Tuple;
	}

	internal static unsafe std.CdqHandle* TupleSecondCdqPointer(std.DusHandle* _Tuple)
	{
		// Returns the address stored by InitDusFromCdqPointer or InitDusExactArgs.
		return (std.CdqHandle*)*(long*)_Tuple;
	}

	internal static unsafe ulong* AssignUlongAndReturnAlt(ulong* _Location, ulong* value)
	{
		*(long*)_Location = *(long*)value;
		return _Location;
	}

	internal static unsafe ApReinf.FromToTable.ValueIndex** PassThroughValueIndexRef(ApReinf.FromToTable.ValueIndex** _Arg)
	{
		return _Arg;
	}

	internal static unsafe ApReinf.FromToTable.ValueIndex* LoadValueIndexFromRef(ApReinf.FromToTable.ValueIndex** _Val)
	{
		return *_Val;
	}

	internal static unsafe ApReinf.FromToTable.ValueIndex* LoadValueIndexFromRefAlt(ApReinf.FromToTable.ValueIndex** _Val)
	{
		return *_Val;
	}

	internal static unsafe ApReinf.MultiIntersectionClassification* LoadClassificationFromRef(ApReinf.MultiIntersectionClassification** _Val)
	{
		return *_Val;
	}

	internal static unsafe ApReinf.MultiIntersectionClassification* LoadClassificationFromRefAlt(ApReinf.MultiIntersectionClassification** _Val)
	{
		return *_Val;
	}

	internal static unsafe ApReinf.MultiIntersectionClassification** PassThroughClassificationRef(ApReinf.MultiIntersectionClassification** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.DurHandle* PassThroughDurValue(std.DurHandle* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.DusHandle* PassThroughDusValue(std.DusHandle* _Arg)
	{
		return _Arg;
	}

	internal static unsafe ApReinf.FromToTable.ValueIndex* PassThroughValueIndexPointer(ApReinf.FromToTable.ValueIndex* _Val)
	{
		return _Val;
	}

	internal static unsafe ApReinf.FromToTable.ValueIndex* PassThroughValueIndexSelf(ApReinf.FromToTable.ValueIndex* _Val)
	{
		return _Val;
	}

	internal static unsafe ApReinf.FromToTable.ValueIndex* PassThroughValueIndexArg(ApReinf.FromToTable.ValueIndex* _Arg)
	{
		return _Arg;
	}

	internal static unsafe ApReinf.MultiIntersectionClassification* PassThroughClassificationPointer(ApReinf.MultiIntersectionClassification* _Val)
	{
		return _Val;
	}

	internal static unsafe ApReinf.MultiIntersectionClassification* PassThroughClassificationValue(ApReinf.MultiIntersectionClassification* _Val)
	{
		return _Val;
	}

	internal static unsafe ApReinf.MultiIntersectionClassification* PassThroughClassificationArg(ApReinf.MultiIntersectionClassification* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void AssignClassificationVoid(ApReinf.MultiIntersectionClassification* _Obj, ApReinf.MultiIntersectionClassification* value)
	{
		*(long*)_Obj = *(long*)value;
	}

	internal static unsafe ApReinf.FromToTable.ValueIndex* PassThroughValueIndexValue(ApReinf.FromToTable.ValueIndex* _Val)
	{
		return _Val;
	}

	internal static unsafe ApReinf.MultiIntersectionClassification* PassThroughClassificationAlt(ApReinf.MultiIntersectionClassification* _Val)
	{
		return _Val;
	}

	internal static unsafe ApReinf.MultiIntersectionClassification* AssignClassificationReturn(ApReinf.MultiIntersectionClassification* _Location, ApReinf.MultiIntersectionClassification* value)
	{
		*(long*)_Location = *(long*)value;
		return _Location;
	}

	internal static unsafe std.piecewise_construct_t* PassThroughPiecewiseTag(std.piecewise_construct_t* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void SwapInts(int* _Left, int* _Right)
	{
		// Swaps through a temporary; when both pointers name the same int, the value ends
		// unchanged.
		int num = *_Left;
		*_Left = *_Right;
		*_Right = num;
	}

	internal static unsafe bool* PassThroughBoolPointer(bool* _Arg)
	{
		return _Arg;
	}

	internal static uint MaxUintValue()
	{
		return uint.MaxValue;
	}

	internal static unsafe float* PassThroughFloatPointer(float* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void SwapFloats(float* _Left, float* _Right)
	{
		// Swaps two floats through a temporary, so no arithmetic is involved and NaN values pass
		// through intact.
		float num = *_Left;
		*_Left = *_Right;
		*_Right = num;
	}

	internal static float ceil(float _Xx)
	{
		// Rounds toward positive infinity through ceilf: 1.2 becomes 2, -1.2 becomes -1, and whole
		// numbers are unchanged.
		return ceilf(_Xx);
	}

	internal static ulong MaxUlongValue()
	{
		return ulong.MaxValue;
	}

	internal static unsafe std.NeHandle* PassThroughNeExact(std.NeHandle* self, std._Exact_args_t tag)
	{
		// The tag only selects this overload; self is returned without any field being written.
		return self;
	}

	internal static unsafe void NoOpXlPair(std.LocaleFacet* _Left, std.LocaleFacet* _Right)
	{
	}

	internal static unsafe std.HashNode* ReassignHashMap(std.HashNode* self, std.HashNode* _Right)
	{
		// Self-assignment guard: without it, ClearHashNode would empty the source before
		// CopyHashNodeFrom reads it, leaving an empty result.
		if (self == _Right)
		{
			return self;
		}
		// Existing content is cleared first so the copy lands in an empty target instead of adding
		// to old entries.
		ClearHashNode(self);
		CopyHashNodeFrom(self, _Right);
		return self;
	}

	/// <summary>
	/// Does nothing, matching PlacementNew, which reserves no memory that would need releasing.
	/// </summary>
	internal static unsafe void delete(void* memory, void* place, aa.__clr_placement_new_t tag)
	{
	}

	internal static unsafe void* PlacementNew(ulong size, void* _Where, aa.__clr_placement_new_t tag)
	{
		// Returns _Where unchanged and ignores size, so the caller must already have room for size
		// bytes at _Where.
		return _Where;
	}

	internal static unsafe DkGeo.PartTypeId* SetPartTypeValue(DkGeo.PartTypeId* self, Fensarex.Editor.PartType val)
	{
		// Widens val.GetValue() to ulong before storing; ReadPartType performs the reverse
		// conversion.
		SetPartTypeIdValue(self, (ulong)val.GetValue());
		return self;
	}

	internal static unsafe Fensarex.Editor.PartType ReadPartType(DkGeo.PartTypeId* nativePartType)
	{
		// Reads the stored ulong and narrows it to int, so only values that fit in an int survive
		// a round trip through SetPartTypeValue.
		return new Fensarex.Editor.PartType((int)GetPartTypeIdValue(nativePartType));
	}

	internal static unsafe void ResetDxz(std.DxzHandle* self)
	{
		// Passes the same address as both list and allocator, so the handle serves both roles for
		// TidyNodeList.
		TidyNodeList((std.NodeListBase*)self, (std.NodeAllocator*)self);
	}

	internal static unsafe std.NodeListHandle* ZeroDya(std.NodeListHandle* self)
	{
		*(long*)self = 0L;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EqualDhgHandles(DkCore.DhgHandle* lhs, DkCore.DhgHandle* rhs)
	{
		// Compares the stored addresses, not the elements they point to, so two cursors are equal
		// only at the same slot.
		return *(long*)lhs == *(long*)rhs;
	}

	internal static unsafe DkCore.DhgHandle* AdvanceDhg(DkCore.DhgHandle* self)
	{
		*(long*)self += 8L;
		return self;
	}

	internal static unsafe DkGeo.PartTypeId* DerefDhgPartType(DkCore.DhgHandle* self)
	{
		// Returns the address under the cursor as a PartTypeId pointer, which is the element at
		// the current slot.
		return (DkGeo.PartTypeId*)*(long*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EqualDyaHandles(std.NodeListHandle* self, std.NodeListHandle* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	internal static unsafe std.NodeValueHandle* DyaEndPointer(std.NodeListHandle* self)
	{
		// A node's value starts 32 bytes after the node's address: for a node at 4096 this returns
		// 4128.
		return (std.NodeValueHandle*)(*(long*)self + 32L);
	}

	internal static unsafe std.NodeIteratorHandle* ZeroDyd(std.NodeIteratorHandle* self)
	{
		*(long*)self = 0L;
		return self;
	}

	internal static unsafe std.NodeIteratorTarget* CopyDyeToDyf(std.NodeBaseHandle* self, std.NodeIteratorTarget* target)
	{
		*(long*)target = *(long*)self;
		return target;
	}

	internal static unsafe void ResetDye(std.NodeBaseHandle* self)
	{
		TidyNodeList((std.NodeListBase*)self, (std.NodeAllocator*)self);
	}

	internal static unsafe DkCore.DhgHandle* DaqOffsetDhg(DkCore.NativeRecord65* self, DkCore.DhgHandle* target)
	{
		*(long*)target = *(long*)self + 24L;
		return target;
	}

	internal static unsafe void ClearDaq(DkCore.NativeRecord65* self)
	{
		ReleaseDaqData(self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsDwxNonZero(std.DwxHandle* self)
	{
		int result;
		// A non-null stored pointer yields true and null yields false; the int is then narrowed to
		// a byte for the bool result.
		if (*(long*)self != 0L)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	internal static unsafe void ClearBqt(DkCore.NativeRecord81* self)
	{
		ReleaseBqtData(self);
	}

	internal static unsafe std.NodeIteratorTarget* InitDyfFromNodes(std.NodeIteratorTarget* self, std.NodeHandle2* node, std.NodeListBase* list)
	{
		*(long*)self = (long)node;
		return self;
	}

	internal static unsafe std.NodeListHandle* InitDyaFromNodes(std.NodeListHandle* self, std.NodeHandle2* node, std.NodeListBase* list)
	{
		*(long*)self = (long)node;
		return self;
	}

	internal static unsafe std.NodeValueHandle* PassThroughDycPointer(std.NodeValueHandle* _Val)
	{
		return _Val;
	}

	internal static unsafe std.NodeListHandle* ClearDya(std.NodeListHandle* self)
	{
		// Reinterprets the list handle as an iterator handle for ResetNodeIterator, since both
		// keep a node address in their first word.
		ResetNodeIterator((std.NodeIteratorHandle*)self);
		return self;
	}

	internal static unsafe std.NodeValueHandle* DyaOffsetDyc(std.NodeListHandle* self)
	{
		// Same address as DyaEndPointer: the value area 32 bytes into the stored node.
		return (std.NodeValueHandle*)(*(long*)self + 32L);
	}

	internal static unsafe std.NodeIteratorHandle* InitDydFromNode(std.NodeIteratorHandle* self, std.NodeHandle2* _Pnode, std.NodeListBase* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal static unsafe std.NodeListBase* CastDyeToDzm(std.NodeBaseHandle* self)
	{
		// The node base handle is reinterpreted as a list base; CastDyeToDzw likewise treats the
		// same address as the allocator.
		return (std.NodeListBase*)self;
	}

	internal static unsafe std.NodeAllocator* CastDyeToDzw(std.NodeBaseHandle* self)
	{
		return (std.NodeAllocator*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsDyjEmpty(DkCore.NativeRecord22* self)
	{
		// Reads the count at offset 16 inside the 24-byte header with acquire ordering, so memory
		// written before the count was published is visible; the block counts as empty when that
		// count is 0.
		return AtomicLoadCount(*(long*)self + 16L, std.memory_order.memory_order_acquire) == 0;
	}

	internal static unsafe DkCore.CommandId* DyjSlotPointer(DkCore.NativeRecord22* self, ulong idx)
	{
		// Slot address is block + (idx + 3) * 8, meaning the 24-byte header is followed by 8-byte
		// slots: idx 2 gives block + 40. No bounds check is made, so idx must be within the block.
		return (DkCore.CommandId*)((long)((idx + 3UL) * 8UL) + *(long*)self);
	}

	internal static unsafe DkCore.CommandId* DyjSlotPointerAlt(DkCore.NativeRecord22* self, ulong idx)
	{
		return (DkCore.CommandId*)((long)((idx + 3UL) * 8UL) + *(long*)self);
	}

	internal static unsafe DkCore.Impl.ArrayData* CreateCommandArray(ulong size, ulong capacity)
	{
		// Allocates (capacity + 3) * 8 bytes, three 8-byte words of header plus one word per slot:
		// capacity 4 gives 56 bytes.
		return InitArrayData((DkCore.Impl.ArrayData*)AllocateCommandArrayBlock((capacity + 3UL) * 8UL), size, capacity, 1UL);
	}

	internal static unsafe DkCore.DhgHandle* DaqOffsetAt(DkCore.NativeRecord65* self, DkCore.DhgHandle* target, ulong offset)
	{
		*(long*)target = ((long)offset + 3L) * 8L + *(long*)self;
		return target;
	}

	internal static unsafe DkEd.Editor* ReadEditorFromCwe(std.CweHandle* self)
	{
		// Reads the first word of the handle as an Editor pointer.
		return (DkEd.Editor*)*(long*)self;
	}

	internal static unsafe DkCore.DhgHandle* StoreDhgPartType(DkCore.DhgHandle* self, DkGeo.PartTypeId* ptr)
	{
		*(long*)self = (long)ptr;
		return self;
	}

	internal static unsafe std.NodeAllocator* CastEbkToDzw(std.EbkHandle* self)
	{
		return (std.NodeAllocator*)self;
	}

	internal static unsafe void ReleaseDye(std.NodeBaseHandle* self)
	{
		*(long*)self = (long)BuyHeadNode((std.NodeAllocator*)self);
	}

	internal static unsafe void FreeArrayData5(DkCore.Impl.ArrayData* p)
	{
		// Releases the array block with free, so it must come from an allocation compatible with
		// free.
		free((void*)p);
	}

	internal static unsafe DkProp.DataVisualization* DataVisualizationAt(DkCore.NativeRecord81* self, ulong idx)
	{
		// Element address = block + 24 + idx * 40: idx 1 lands 64 bytes into the block.
		return (DkProp.DataVisualization*)(*(long*)self + (long)(idx * 40UL) + 24L);
	}

	internal static unsafe void FreeArrayDataAlt(DkCore.Impl.ArrayData* p)
	{
		free((void*)p);
	}

	internal static unsafe void FreeMemory2(void* ptr)
	{
		free(ptr);
	}

	internal static unsafe void FreeMemoryAlt(void* ptr)
	{
		free(ptr);
	}

	internal static ulong BucketZero(ulong hash)
	{
		// Returns 0 for every hash, so all keys map to the single bucket 0.
		return 0UL;
	}

	internal static ulong HashModPrime5(ulong hash)
	{
		// Returns the remainder of hash divided by 5, in the range 0 to 4; hash 12 gives 2.
		return hash % 5UL;
	}

	internal static ulong HashModPrime17(ulong hash)
	{
		// Same pattern with divisor 17: hash 40 gives 6, and results range from 0 to 16.
		return hash % 17UL;
	}

	internal static ulong HashModPrime29(ulong hash)
	{
		return hash % 29UL;
	}

	internal static ulong HashModPrime37(ulong hash)
	{
		return hash % 37UL;
	}

	internal static ulong HashModPrime53(ulong hash)
	{
		return hash % 53UL;
	}

	internal static ulong HashModPrime67(ulong hash)
	{
		return hash % 67UL;
	}

	internal static ulong HashModPrime79(ulong hash)
	{
		return hash % 79UL;
	}

	internal static ulong HashModPrime97(ulong hash)
	{
		return hash % 97UL;
	}

	internal static ulong HashModPrime131(ulong hash)
	{
		return hash % 131UL;
	}

	internal static ulong HashModPrime193(ulong hash)
	{
		return hash % 193UL;
	}

	internal static ulong HashModPrime257(ulong hash)
	{
		return hash % 257UL;
	}

	internal static ulong HashModPrime389(ulong hash)
	{
		return hash % 389UL;
	}

	internal static ulong HashModPrime521(ulong hash)
	{
		return hash % 521UL;
	}

	internal static ulong HashModPrime769(ulong hash)
	{
		return hash % 769UL;
	}

	internal static ulong HashModPrime1031(ulong hash)
	{
		return hash % 1031UL;
	}

	internal static ulong HashModPrime1543(ulong hash)
	{
		return hash % 1543UL;
	}

	internal static ulong HashModPrime2053(ulong hash)
	{
		return hash % 2053UL;
	}

	internal static ulong HashModPrime3079(ulong hash)
	{
		return hash % 3079UL;
	}

	internal static ulong HashModPrime6151(ulong hash)
	{
		return hash % 6151UL;
	}

	internal static ulong HashModPrime12289(ulong hash)
	{
		return hash % 12289UL;
	}

	internal static ulong HashModPrime24593(ulong hash)
	{
		return hash % 24593UL;
	}

	internal static ulong HashModPrime49157(ulong hash)
	{
		return hash % 49157UL;
	}

	internal static ulong HashModPrime98317(ulong hash)
	{
		return hash % 98317UL;
	}

	internal static ulong HashModPrime196613(ulong hash)
	{
		return hash % 196613UL;
	}

	internal static ulong HashModPrime393241(ulong hash)
	{
		return hash % 393241UL;
	}

	internal static ulong HashModPrime786433(ulong hash)
	{
		return hash % 786433UL;
	}

	internal static ulong HashModPrime1572869(ulong hash)
	{
		return hash % 1572869UL;
	}

	internal static ulong HashModPrime3145739(ulong hash)
	{
		return hash % 3145739UL;
	}

	internal static ulong HashModPrime6291469(ulong hash)
	{
		return hash % 6291469UL;
	}

	internal static ulong HashModPrime12582917(ulong hash)
	{
		return hash % 12582917UL;
	}

	internal static ulong HashModPrime25165843(ulong hash)
	{
		return hash % 25165843UL;
	}

	internal static ulong HashModPrime50331653(ulong hash)
	{
		return hash % 50331653UL;
	}

	internal static ulong HashModPrime100663319(ulong hash)
	{
		return hash % 100663319UL;
	}

	internal static ulong HashModPrime201326611(ulong hash)
	{
		return hash % 201326611UL;
	}

	internal static ulong HashModPrime402653189(ulong hash)
	{
		return hash % 402653189UL;
	}

	internal static ulong HashModPrime805306457(ulong hash)
	{
		return hash % 805306457UL;
	}

	internal static ulong HashModPrime1610612741(ulong hash)
	{
		return hash % 1610612741UL;
	}

	internal static ulong HashModPrime3221225473(ulong hash)
	{
		return hash % 3221225473UL;
	}

	internal static ulong HashModPrime4294967291(ulong hash)
	{
		// Largest divisor in the set: a hash equal to 4294967291 maps to 0, and 4294967296 maps to
		// 5.
		return hash % 4294967291UL;
	}

	internal static unsafe DkEd.Editor* ReadEditorFromDwx(std.DwxHandle* self)
	{
		// Reads the first word of the handle as an Editor pointer.
		return (DkEd.Editor*)*(long*)self;
	}

	internal static unsafe std.BbhHandle* PassThroughBbhPointer(std.BbhHandle* _Arg)
	{
		return _Arg;
	}

	internal static unsafe DkGeo.PartTypeId* PassThroughPartTypeIdArg(DkGeo.PartTypeId* _Arg)
	{
		return _Arg;
	}

	internal static unsafe DkCore.CommandId* CopyCommandIdRange(DkCore.CommandId* _First, DkCore.CommandId* _Last, DkCore.CommandId* _Dest)
	{
		// Forwards to CopyCommandIdRangeCore and returns the destination pointer it produces.
		return CopyCommandIdRangeCore(_First, _Last, _Dest);
	}

	internal static unsafe DkCore.CommandId* DerefCommandIdIterator(DkCore.CommandId** _It)
	{
		return *_It;
	}

	internal static unsafe long CountCommandIdRange(DkCore.CommandId** _First, DkCore.CommandId** _Last)
	{
		// Divides the byte distance by 8, matching the 8-byte CommandId slots laid out by
		// DyjSlotPointer: 48 bytes gives 6.
		return *(long*)_Last - *(long*)_First >> 3;
	}

	internal static unsafe DkCore.CommandId* CommandIdAtOffset(DkCore.CommandId** _It, long _Off)
	{
		return *_It;
	}

	internal static unsafe std.DybHandle* PassThroughDybPointer(std.DybHandle* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.NodeValueHandle* PassThroughDycValue(std.NodeValueHandle* _Val)
	{
		return _Val;
	}

	internal static unsafe std.NodeListBase* PassThroughDzmPointer(std.NodeListBase* _Val)
	{
		return _Val;
	}

	internal static unsafe DkCore.Impl.ArrayData* AllocateArrayFromRangeCounts(DkCore.Impl.ArrayData* ptr, ulong* sizeRef, ulong* capacityRef)
	{
		ulong val2 = (ulong)(*(long*)capacityRef);
		ulong val = (ulong)(*(long*)sizeRef);
		// Same as AllocateArrayFromRefs: the block at ptr must already exist, and only its header
		// is set.
		return InitArrayData(ptr, val, val2, 1UL);
	}

	internal static unsafe void NoOpPartTypeIdRange2(DkGeo.PartTypeId* _First, DkGeo.PartTypeId* _Last)
	{
	}

	internal static unsafe DkGeo.PartTypeId* DerefPartTypeIdIterator(DkGeo.PartTypeId** _It)
	{
		return *_It;
	}

	internal static unsafe DkProp.DataVisualization* DerefDataVisualizationIterator(DkProp.DataVisualization** _It)
	{
		return *_It;
	}

	internal static unsafe DkCore.EcoHandle* ZeroEco(DkCore.EcoHandle* self)
	{
		*(long*)self = 0L;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool EqualEcoHandles(DkCore.EcoHandle* lhs, DkCore.EcoHandle* rhs)
	{
		// Equal only when both cursors hold the same element address.
		return *(long*)lhs == *(long*)rhs;
	}

	internal static unsafe DkCore.EcoHandle* AdvanceEco(DkCore.EcoHandle* self)
	{
		*(long*)self += 40L;
		return self;
	}

	internal static unsafe DkProp.DataVisualization* DerefEcoDataVisualization(DkCore.EcoHandle* self)
	{
		return (DkProp.DataVisualization*)*(long*)self;
	}

	internal static unsafe std.NodeHandle2* AllocateNodes(std.NodeAllocator* allocator, ulong _Count)
	{
		// 256204778801521550 * 72 = 18446744073709551600, just below 2^64, so any larger count
		// would overflow the byte size; such counts go to ThrowArrayLengthError instead.
		if (_Count > 256204778801521550UL)
		{
			ThrowArrayLengthError();
		}
		// Each node takes 72 bytes: 3 nodes need 216 bytes.
		ulong num = _Count * 72UL;
		void* result;
		// Requests of 4096 bytes or more go to AllocateAlignedBlock, and smaller non-zero ones go
		// to @new.
		if (num >= 4096UL)
		{
			result = AllocateAlignedBlock(num);
		}
		else if (num != 0UL)
		{
			result = @new(num);
		}
		else
		{
			// A count of zero allocates nothing and yields null.
			result = null;
		}
		return (std.NodeHandle2*)result;
	}

	internal static unsafe void AppendDataVisualization(DkCore.NativeRecord81* self, DkProp.DataVisualization* @object)
	{
		AppendDataVisualizationCore(self, @object);
	}

	internal static unsafe DkCore.EcoHandle* BqtOffsetEco(DkCore.NativeRecord81* self, DkCore.EcoHandle* target)
	{
		*(long*)target = *(long*)self + 24L;
		return target;
	}

	internal static unsafe void ReleaseEcv(std.EcvHandle* self)
	{
		// Reinterprets the handle as an EcqHandle and releases it through ReleaseEcq.
		ReleaseEcq((std.EcqHandle*)self);
	}

	internal static unsafe ulong MaxNodeCount(std.NodeBaseHandle* self)
	{
		// Returns the same limit that AllocateNodes enforces; self is not read.
		return 256204778801521550UL;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasMultipleBqtNodes(DkCore.NativeRecord81* self)
	{
		// Uses the same acquire load of the header count as IsDyjEmpty, but is true only when the
		// count exceeds 1.
		return AtomicLoadCount(*(long*)self + 16L, std.memory_order.memory_order_acquire) > 1;
	}

	internal static unsafe DkCore.EcoHandle* BqtOffsetEcoAt(DkCore.NativeRecord81* self, DkCore.EcoHandle* target, ulong offset)
	{
		*(long*)target = *(long*)self + (long)offset * 40L + 24L;
		return target;
	}

	internal static unsafe DkCore.Impl.ArrayData* CreateDataVisualizationArray(ulong size, ulong capacity)
	{
		// Allocates capacity * 40 + 24 bytes, the elements plus the header: capacity 3 gives 144
		// bytes.
		return InitArrayData((DkCore.Impl.ArrayData*)AllocateDataVisualizationBlock(capacity * 40UL + 24UL), size, capacity, 1UL);
	}

	internal static unsafe DkCore.EcoHandle* StoreEcoDataVisualization(DkCore.EcoHandle* self, DkProp.DataVisualization* ptr)
	{
		*(long*)self = (long)ptr;
		return self;
	}

	internal static unsafe std.NodeAllocator* CastDyeToDzwAlt(std.NodeBaseHandle* self)
	{
		return (std.NodeAllocator*)self;
	}

	internal static unsafe ulong MaxNodeCountAlt(std.NodeAllocator* allocator)
	{
		// Same node-count limit as MaxNodeCount, reached through the allocator signature.
		return 256204778801521550UL;
	}

	internal static unsafe DkProp.DataVisualization* DataVisualizationAtAlt(DkCore.NativeRecord81* self, ulong idx)
	{
		// Same addressing as DataVisualizationAt: block + 24 + idx * 40.
		return (DkProp.DataVisualization*)(*(long*)self + (long)(idx * 40UL) + 24L);
	}

	internal static unsafe std.NodeAllocator* CastEbkToDzwAlt(std.EbkHandle* self)
	{
		return (std.NodeAllocator*)self;
	}

	internal static unsafe DkGeo.PartTypeId* PassThroughPartTypeIdVal(DkGeo.PartTypeId* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.NodePartHandle* StorePartTypeIdInEda(std.NodePartHandle* self, DkGeo.PartTypeId* partTypeId)
	{
		*(long*)self = (long)partTypeId;
		return self;
	}

	internal static unsafe void DeallocateNodes(std.NodeAllocator* _Al, std.NodeHandle2* _Ptr)
	{
		// Always passes a count of 1 to DeallocateNodeBlock, so it matches a one-node allocation.
		DeallocateNodeBlock(_Al, _Ptr, 1UL);
	}

	internal static unsafe void NoOpCommandIdIteratorRange(DkCore.CommandId** _First, DkCore.CommandId** _Last)
	{
	}

	internal static unsafe void AssignCommandIdIterator(DkCore.CommandId** _It, DkCore.CommandId** _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	internal static unsafe std.NodeComparer* PassThroughDzxPointer(std.NodeComparer* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void NoOpCommandIdRange(DkCore.CommandId* _First, DkCore.CommandId* _Last)
	{
	}

	internal static unsafe void NoOpPartTypeIdIteratorRange(DkGeo.PartTypeId** _First, DkGeo.PartTypeId** _Last)
	{
	}

	internal static unsafe void NoOpDataVisualizationIteratorRange(DkProp.DataVisualization** _First, DkProp.DataVisualization** _Last)
	{
	}

	internal static unsafe void AssignNodePointer(std.NodeHandle2** _Obj, std.NodeHandle2** value)
	{
		*(long*)_Obj = *(long*)value;
	}

	internal static unsafe void NoOpNodePointer(std.NodeHandle2** _Obj)
	{
	}

	internal static unsafe std.NodeValueHandle* PassThroughDycRef(std.NodeValueHandle* _Val)
	{
		return _Val;
	}

	internal static unsafe std.NodeHandle2* ExchangeNodePointer(std.NodeHandle2** _Val, void** _New_val)
	{
		// Saves the old node address, stores the new one and returns the old one, so the caller
		// still holds the replaced node.
		long num = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (std.NodeHandle2*)num;
	}

	internal static unsafe DkCore.Impl.ArrayData* AllocateArrayFromRange(DkCore.Impl.ArrayData* ptr, ulong* sizeRef, ulong* capacityRef)
	{
		ulong val2 = (ulong)(*(long*)capacityRef);
		ulong val = (ulong)(*(long*)sizeRef);
		return InitArrayData(ptr, val, val2, 1UL);
	}

	internal static unsafe void NoOpEdb(std.EdbHandle* self)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool LessPartTypeIdPairByDzx(std.NodeComparer* comparer, DkGeo.PartTypeId* _Left, DkGeo.PartTypeId* _Right)
	{
		// The comparer is not read; the first 8 bytes are compared as unsigned, so a stored -1
		// reads as ulong.MaxValue and orders after 1.
		return (ulong)(*(long*)_Left) < (ulong)(*(long*)_Right);
	}

	internal static unsafe std.NodeListBase* CastDyeToDzmAlt(std.NodeBaseHandle* self)
	{
		return (std.NodeListBase*)self;
	}

	internal static unsafe std.NodeComparer* CastDyeToDzx(std.NodeBaseHandle* self)
	{
		return (std.NodeComparer*)self;
	}

	internal static unsafe std.NodeAllocator* PassThroughDzwPointer(std.NodeAllocator* allocator)
	{
		return allocator;
	}

	internal static unsafe std.NodeComparer* CastEcnToDzx(std.EcnHandle* self)
	{
		return (std.NodeComparer*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool LessPartTypeIdHandles(DkGeo.PartTypeId* lhs, DkGeo.PartTypeId* rhs)
	{
		// Same unsigned comparison without a comparer argument, so both orderings agree.
		return (ulong)(*(long*)lhs) < (ulong)(*(long*)rhs);
	}

	internal static unsafe DkGeo.PartTypeId* CastDycToPartTypeId(std.NodeValueHandle* _Val)
	{
		// The node's value area is reinterpreted directly as the PartTypeId at its start.
		return (DkGeo.PartTypeId*)_Val;
	}

	internal static unsafe std.NodePartHandle* InitEdaFromPartTypeId(std.NodePartHandle* self, DkGeo.PartTypeId* _This_arg)
	{
		*(long*)self = (long)_This_arg;
		return self;
	}

	internal static unsafe std.NodePartHandle* PassThroughEdaPointer(std.NodePartHandle* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void ConstructNodeInPlace(std.NodeAllocator* allocator, std.NodeValueHandle* _Ptr, std.piecewise_construct_t* tag, std.NodePartHandle* keyArgs, std.NeHandle* valueArgs)
	{
		// The allocator is not used; the piecewise tag and both argument handles are forwarded to
		// ConstructNodeValue, which builds the value at _Ptr.
		ConstructNodeValue(_Ptr, tag, keyArgs, valueArgs);
	}

	internal static unsafe void AssignNodeRef(std.NodeHandle2** _Obj, std.NodeHandle2** value)
	{
		*(long*)_Obj = *(long*)value;
	}

	internal static unsafe std.NodeHandle2** PassThroughNodeRef(std.NodeHandle2** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.NodeHandle2** PassThroughNodeRefAlt(std.NodeHandle2** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.NodeHandle2* ExchangeNodeRef(std.NodeHandle2** _Val, std.NodeHandle2** _New_val)
	{
		// Same exchange as ExchangeNodePointer, but the new value is typed as a node pointer.
		long num = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (std.NodeHandle2*)num;
	}

	internal static unsafe DkCore.CommandId* DerefCommandIdPointer(DkCore.CommandId** _Val)
	{
		// Returns the CommandId address held in _Val.
		return *_Val;
	}

	internal static unsafe DkCore.CommandId* DerefCommandIdPointerAlt(DkCore.CommandId** _Val)
	{
		return *_Val;
	}

	internal static unsafe DkCore.CommandId** PassThroughCommandIdRef(DkCore.CommandId** _Arg)
	{
		return _Arg;
	}
}
