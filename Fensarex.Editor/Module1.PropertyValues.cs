/*
 * Helpers for the editor's property-value storage that work on raw native memory through pointers
 * and hold no state of their own. Many record types keep a block address in their first 8 bytes.
 * In that block, byte 16 holds a 64-bit count that is read atomically, and elements start at byte
 * 24. Cursor types are single 8-byte addresses. They are set to a block's data start, zeroed,
 * copied, advanced, compared and subtracted into element counts. Slot, copy and release helpers
 * forward to shared routines such as GetPropertyClass, ReleasePropertyValueData, the
 * CopyPropertySlot family and the copy and move cores. The hash helpers reduce a 64-bit value
 * modulo a fixed divisor.
 */
using DkCore;
using DkCore.Impl;
using DkGeo;
using DkModel;
using DkProp;
using std;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Each hash helper returns hash modulo its own divisor, so the result always lies from 0 up to
	/// one less than that divisor. For example, 201326612 gives 1 here, and any hash smaller than
	/// the divisor comes back unchanged. Unsigned modulus cannot go negative or overflow.
	/// </summary>
	internal static ulong HashModPrime2013266112(ulong hash)
	{
		return hash % 201326611;
	}

	internal static ulong HashModPrime4026531892(ulong hash)
	{
		return hash % 402653189;
	}

	internal static ulong HashModPrime8053064572(ulong hash)
	{
		return hash % 805306457;
	}

	internal static ulong HashModPrime16106127412(ulong hash)
	{
		return hash % 1610612741;
	}

	internal static ulong HashModPrime32212254732(ulong hash)
	{
		// This divisor is larger than int.MaxValue, so it carries a uL suffix. The smaller
		// divisors above are int constants that are widened to ulong for the %.
		return hash % 3221225473uL;
	}

	internal static ulong HashModPrime42949672912(ulong hash)
	{
		return hash % 4294967291uL;
	}

	/// <summary>
	/// Compares value with its negation and returns whichever branch applies. For -3.5 the test
	/// -3.5 &lt; 3.5 holds, so the result is 3.5. For -0.0 the test fails, so -0.0 is returned
	/// unchanged. For NaN every comparison is false, so NaN is returned.
	/// </summary>
	internal static double AbsoluteValue(double value, LessComparer less)
	{
		double result;
		if (value < (result = -value))
		{
			result = -value;
		}
		else
		{
			result = value;
		}
		return result;
	}

	/// <summary>
	/// Reads the first 8 bytes behind handle as the pool address. handle must point to readable
	/// memory. If the stored value is 0, the result is a null pool pointer.
	/// </summary>
	internal static unsafe PropertyPool* LoadPropertyPool(PropertyPoolHandle* handle)
	{
		return (PropertyPool*)(*(long*)handle);
	}

	internal static unsafe PropertyDataHandle* IdentityBttPointer(PropertyDataHandle* value)
	{
		return value;
	}

	internal static unsafe void DestroyDateRange(Date* _First, Date* _Last)
	{
	}

	internal static unsafe Date* ReadDatePointer(Date** _It)
	{
		return (Date*)(*(long*)_It);
	}

	internal static unsafe PropertyValue* ReadPropertyValuePointer(PropertyValue** _It)
	{
		return (PropertyValue*)(*(long*)_It);
	}

	internal static unsafe HashNode* OffsetHmPointer(HashNode** _It, ulong _Off)
	{
		return (HashNode*)(*(long*)_It);
	}

	/// <summary>
	/// Keeps the left value in temp before overwriting it. Without temp, both slots would end up
	/// holding the right-hand address.
	/// </summary>
	internal static unsafe void SwapPropertyDataPointers(PropertyDataBase** _Left, PropertyDataBase** _Right)
	{
		PropertyDataBase* temp = (PropertyDataBase*)(*(long*)_Left);
		*(long*)_Left = *(long*)_Right;
		*(long*)_Right = (long)temp;
	}

	/// <summary>
	/// The typed Get*Class wrappers all forward to GetPropertyClass with their slot pointer and
	/// return its result unchanged.
	/// </summary>
	internal static unsafe Class* GetFriClass(PropertySlotI* slot)
	{
		return GetPropertyClass(slot);
	}

	internal static unsafe Class* GetFrhClass(PropertySlotH* slot)
	{
		return GetPropertyClass(slot);
	}

	internal static unsafe Class* GetFrgClass(PropertyBinding* slot)
	{
		return GetPropertyClass(slot);
	}

	internal static unsafe Class* GetFrfClass(PropertySlotF* slot)
	{
		return GetPropertyClass(slot);
	}

	internal static unsafe Class* GetFreClass(PropertySlotE* slot)
	{
		return GetPropertyClass(slot);
	}

	internal static unsafe void ReleaseEfn(NativeRecord87* record)
	{
		ReleaseFlagRecord(record);
	}

	internal static unsafe Class* GetFrdClass(PropertySlotD* slot)
	{
		return GetPropertyClass(slot);
	}

	internal static unsafe PropertyPool* LoadDzkPropertyPool(PropertyPoolReference* reference)
	{
		return (PropertyPool*)(*(long*)reference);
	}

	/// <summary>
	/// Follows the record's block address to the 64-bit count at byte 16 and reads it with acquire
	/// ordering. The result is true only for counts of 2 or more, so a count of 1 or 0 reports not
	/// shared.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsDajShared(NativeRecord23* record)
	{
		return AtomicLoad(*(long*)record + 16, memory_order.memory_order_acquire) > 1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsDaqShared(NativeRecord65* record)
	{
		return AtomicLoad(*(long*)record + 16, memory_order.memory_order_acquire) > 1;
	}

	internal static unsafe PropertyDataBase* LoadCanPropertyData(PropertyDataReference* reference)
	{
		return (PropertyDataBase*)(*(long*)reference);
	}

	/// <summary>
	/// Strict less-than test. Equal values give false, and so does any comparison involving NaN,
	/// because the &lt; test fails. The int result is narrowed through a byte before being turned
	/// into bool.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsLessDouble(LessComparer* comparer, double* _Left, double* _Right)
	{
		int result;
		if (*_Left < *_Right)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	/// <summary>
	/// Always returns 0 and takes no input.
	/// </summary>
	internal static int ReturnZero()
	{
		return 0;
	}

	internal static unsafe Class* GetFrwClass(PropertySlotW* slot)
	{
		return GetPropertyClass(slot);
	}

	internal static unsafe Class* GetFryClass(PropertySlotY* slot)
	{
		return GetPropertyClass(slot);
	}

	internal static unsafe Class* GetFrzClass(PropertySlotZ* slot)
	{
		return GetPropertyClass(slot);
	}

	internal static unsafe Class* GetFsaClass(PropertySlotA* slot)
	{
		return GetPropertyClass(slot);
	}

	internal static unsafe Class* GetFsbClass(PropertySlotB* slot)
	{
		return GetPropertyClass(slot);
	}

	internal static unsafe Class* GetFscClass(PropertySlotC* slot)
	{
		return GetPropertyClass(slot);
	}

	internal static unsafe Class* GetFsdClass(PropertySlotDd* slot)
	{
		return GetPropertyClass(slot);
	}

	internal static unsafe Class* GetFseClass(PropertySlotE2* slot)
	{
		return GetPropertyClass(slot);
	}

	/// <summary>
	/// Stores the block address plus 24, which is the first element after the 24-byte header, into
	/// cursor and returns cursor so calls can be chained. record must already hold a valid block
	/// address, because it is dereferenced here.
	/// </summary>
	internal static unsafe FlagCell* GetEfnDataAddress(NativeRecord87* record, FlagCell* cursor)
	{
		*(long*)cursor = *(long*)record + 24;
		return cursor;
	}

	internal static unsafe ElementCursor* GetBnzDataAddress(NativeRecord90* record, ElementCursor* cursor)
	{
		*(long*)cursor = *(long*)record + 24;
		return cursor;
	}

	internal static unsafe IntElementCursor* GetDajDataAddress(NativeRecord23* record, IntElementCursor* cursor)
	{
		*(long*)cursor = *(long*)record + 24;
		return cursor;
	}

	internal static unsafe DhgHandle* GetDaqDataAddress(NativeRecord65* record, DhgHandle* cursor)
	{
		*(long*)cursor = *(long*)record + 24;
		return cursor;
	}

	internal static unsafe WideElementCursor* GetBtvDataAddress(NativeRecord91* record, WideElementCursor* cursor)
	{
		*(long*)cursor = *(long*)record + 24;
		return cursor;
	}

	internal static unsafe DoubleCursor* GetBoiDataAddress(NativeRecord88* record, DoubleCursor* cursor)
	{
		*(long*)cursor = *(long*)record + 24;
		return cursor;
	}

	internal static unsafe ByteElementCursor* GetFsuDataAddress(NativeRecord31* record, ByteElementCursor* cursor)
	{
		*(long*)cursor = *(long*)record + 24;
		return cursor;
	}

	/// <summary>
	/// (offset + 3) * 8 + base equals base + 24 + 8 * offset, which is the address of 8-byte
	/// element offset. For example, offset 2 gives base + 40. offset is not compared with any size
	/// here, so the caller must keep it inside the block.
	/// </summary>
	internal static unsafe ByteElementCursor* GetFsuElementAddress(NativeRecord31* record, ByteElementCursor* cursor, ulong offset)
	{
		*(long*)cursor = (long)(offset + 3) * 8L + *(long*)record;
		return cursor;
	}

	/// <summary>
	/// Uses the same formula as GetFsuElementAddress but returns the address directly instead of
	/// writing it into a cursor. idx 0 gives base + 24.
	/// </summary>
	internal static unsafe TimePoint* GetFsuElementPointer(NativeRecord31* record, ulong idx)
	{
		return (TimePoint*)((long)((idx + 3) * 8) + *(long*)record);
	}

	internal static unsafe ByteElementCursor* SetFnqPointer(ByteElementCursor* cursor, TimePoint* ptr)
	{
		*(long*)cursor = (long)ptr;
		return cursor;
	}

	/// <summary>
	/// Same acquire read of the count at byte 16 as IsDajShared. True means two or more holders are
	/// recorded.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasFsuMultipleRefs(NativeRecord31* record)
	{
		return AtomicLoad(*(long*)record + 16, memory_order.memory_order_acquire) > 1;
	}

	internal static unsafe TimePoint* GetFsuElementPointerAlt(NativeRecord31* record, ulong idx)
	{
		return (TimePoint*)((long)((idx + 3) * 8) + *(long*)record);
	}

	/// <summary>
	/// Releases the current array before storing newData. Reversing the order would overwrite the
	/// only reference to the old block before it is released.
	/// </summary>
	internal static unsafe void ReplaceDajArray(NativeRecord23* record, ArrayData* newData)
	{
		ReleaseRecord23Array(record);
		*(long*)record = (long)newData;
	}

	/// <summary>
	/// Requests (capacity + 6) * 4 bytes, which is 24 header bytes plus 4 bytes per element.
	/// Capacity 10 gives 64 bytes, so 40 bytes remain after the header for ten elements.
	/// InitArrayData then writes size and capacity into the new block.
	/// </summary>
	internal static unsafe ArrayData* AllocateArrayData42(ulong size, ulong capacity)
	{
		return InitArrayData((ArrayData*)((long)AllocateBlock4((capacity + 6) * 4) & -1L), size, capacity, 1uL);
	}

	internal static unsafe void ReplaceDaqArray(NativeRecord65* record, ArrayData* newData)
	{
		ReleaseRecord65Array(record);
		*(long*)record = (long)newData;
	}

	internal static unsafe void ReplaceFsuArray(NativeRecord31* record, ArrayData* newData)
	{
		ReleaseRecord31Array(record);
		*(long*)record = (long)newData;
	}

	/// <summary>
	/// Uses the same layout with 8-byte elements: (capacity + 3) * 8 is 24 header bytes plus 8 per
	/// element. Capacity 5 gives 64 bytes. This matches the (idx + 3) * 8 element addressing used
	/// for NativeRecord31.
	/// </summary>
	internal static unsafe ArrayData* AllocateArrayData8(ulong size, ulong capacity)
	{
		return InitArrayData((ArrayData*)((long)AllocateBlock8((capacity + 3) * 8) & -1L), size, capacity, 1uL);
	}

	/// <summary>
	/// Acquire read of the count at byte 16, true only when it is exactly 0. Use it together with
	/// HasFsuMultipleRefs to tell the 0, 1 and many cases apart.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsFsuRefCountZero(NativeRecord31* record)
	{
		return AtomicLoad(*(long*)record + 16, memory_order.memory_order_acquire) == 0;
	}

	/// <summary>
	/// Both free helpers pass the pointer straight to free, so they may only receive memory
	/// obtained from a matching allocator.
	/// </summary>
	internal static unsafe void FreeArrayData14(ArrayData* p)
	{
		free(p);
	}

	internal static unsafe void FreeMemory8(void* ptr)
	{
		free(ptr);
	}

	internal static unsafe PropertyDataBase* LoadBttPropertyData(PropertyDataHandle* handle)
	{
		return (PropertyDataBase*)(*(long*)handle);
	}

	internal static unsafe Date* IdentityDate(Date* value)
	{
		return value;
	}

	internal static unsafe Date* IdentityDatePtr(Date* value)
	{
		return value;
	}

	internal static unsafe PartTypeId* IdentityPartTypeId(PartTypeId* value)
	{
		return value;
	}

	internal static unsafe HashNode* ReadHmPointer(HashNode** _It)
	{
		return (HashNode*)(*(long*)_It);
	}

	internal static unsafe double* CopyDoubles2(double* _First, double* _Last, double* _Dest)
	{
		return CopyDoublesCore(_First, _Last, _Dest);
	}

	internal static unsafe double* ReadDoubleIterator(double** _It)
	{
		return (double*)(*(long*)_It);
	}

	/// <summary>
	/// The byte difference between the two stored addresses is shifted right by 3 to count 8-byte
	/// doubles. For example, addresses 24 bytes apart give 3. If _Last is before _First the count
	/// is negative.
	/// </summary>
	internal static unsafe long CountDoubleRange(double** _First, double** _Last)
	{
		return (long)(*(long*)_Last) - (long)(*(long*)_First) >> 3;
	}

	internal static unsafe double* MoveDoubles(double* _First, double* _Last, double* _Dest)
	{
		return MoveDoublesCore(_First, _Last, _Dest);
	}

	internal static unsafe double* ReadDoubleIteratorAlt(double** _It)
	{
		return (double*)(*(long*)_It);
	}

	internal static unsafe void DestroyDateIteratorRange(Date** _First, Date** _Last)
	{
	}

	internal static unsafe void DestroyDateSpan(Date* _First, Date* _Last)
	{
	}

	/// <summary>
	/// Forwards to CopyDatesCore and returns whatever end pointer it produces.
	/// </summary>
	internal static unsafe Date* CopyDates(Date* _First, Date* _Last, Date* _Dest)
	{
		return CopyDatesCore(_First, _Last, _Dest);
	}

	internal static unsafe Date* ReadDateIterator(Date** _It)
	{
		return (Date*)(*(long*)_It);
	}

	/// <summary>
	/// Shifts the byte difference right by 2, which counts 4-byte Date elements. A span of 12 bytes
	/// gives 3.
	/// </summary>
	internal static unsafe long CountDateRange(Date** _First, Date** _Last)
	{
		return (long)(*(long*)_Last) - (long)(*(long*)_First) >> 2;
	}

	internal static unsafe Date* OffsetDateIterator(Date** _It, long _Off)
	{
		return (Date*)(*(long*)_It);
	}

	internal static unsafe Date* MoveDates(Date* _First, Date* _Last, Date* _Dest)
	{
		return MoveDatesCore(_First, _Last, _Dest);
	}

	internal static unsafe Date* ReadDateIteratorAlt(Date** _It)
	{
		return (Date*)(*(long*)_It);
	}

	internal static unsafe void DestroyPropertyValueRange(PropertyValue** _First, PropertyValue** _Last)
	{
	}

	internal static unsafe PropertyDataBase** IdentityPropertyDataPtr(PropertyDataBase** value)
	{
		return value;
	}

	/// <summary>
	/// A zero count returns _Dest at once without calling CopyBoolsCore. Callers can therefore pass
	/// any _First when there is nothing to copy.
	/// </summary>
	internal static unsafe bool* CopyBools(bool* _First, ulong _Count_raw, bool* _Dest)
	{
		if (_Count_raw == 0)
		{
			return _Dest;
		}
		return CopyBoolsCore(_First, _Count_raw, _Dest);
	}

	internal static unsafe bool* OffsetBoolIterator(bool** _It, ulong _Off)
	{
		return (bool*)(*(long*)_It);
	}

	internal static unsafe bool* OffsetBoolIteratorAlt(bool** _It, ulong _Off)
	{
		return (bool*)(*(long*)_It);
	}

	/// <summary>
	/// Uses the same zero-count shortcut as CopyBools. Otherwise the copy and its returned end
	/// pointer come from CopyDatesCountedCore.
	/// </summary>
	internal static unsafe Date* CopyDatesCounted(Date* _First, ulong _Count_raw, Date* _Dest)
	{
		if (_Count_raw == 0)
		{
			return _Dest;
		}
		return CopyDatesCountedCore(_First, _Count_raw, _Dest);
	}

	internal static unsafe Date* OffsetDateIteratorAlt(Date** _It, ulong _Off)
	{
		return (Date*)(*(long*)_It);
	}

	internal static unsafe Date* OffsetDateIteratorAltTwo(Date** _It, ulong _Off)
	{
		return (Date*)(*(long*)_It);
	}

	internal static unsafe PartTypeId* CopyPartTypeIds(PartTypeId* _First, ulong _Count_raw, PartTypeId* _Dest)
	{
		if (_Count_raw == 0)
		{
			return _Dest;
		}
		return CopyPartTypeIdsCore(_First, _Count_raw, _Dest);
	}

	internal static unsafe PartTypeId* OffsetPartTypeIterator(PartTypeId** _It, ulong _Off)
	{
		return (PartTypeId*)(*(long*)_It);
	}

	internal static unsafe PartTypeId* OffsetPartTypeIteratorAlt(PartTypeId** _It, ulong _Off)
	{
		return (PartTypeId*)(*(long*)_It);
	}

	/// <summary>
	/// Uses the zero-count shortcut again. For a non-zero count, the result is the pointer returned
	/// by CopyTimePointsCore.
	/// </summary>
	internal static unsafe TimePoint* CopyTimePoints(TimePoint* _First, ulong _Count_raw, TimePoint* _Dest)
	{
		if (_Count_raw == 0)
		{
			return _Dest;
		}
		return CopyTimePointsCore(_First, _Count_raw, _Dest);
	}

	internal static unsafe TimePoint* OffsetTimePointIterator(TimePoint** _It, ulong _Off)
	{
		return (TimePoint*)(*(long*)_It);
	}

	internal static unsafe TimePoint* OffsetTimePointIteratorAlt(TimePoint** _It, ulong _Off)
	{
		return (TimePoint*)(*(long*)_It);
	}

	/// <summary>
	/// Reads size and capacity through their pointers and rewrites the header of the existing block
	/// through InitArrayData. No memory is allocated here, so ptr must already be large enough for
	/// the new capacity.
	/// </summary>
	internal static unsafe ArrayData* ReallocateArrayData4(ArrayData* ptr, ulong* size, ulong* capacity)
	{
		ulong capacityValue = (ulong)(*(long*)capacity);
		ulong sizeValue = (ulong)(*(long*)size);
		return InitArrayData(ptr, sizeValue, capacityValue, 1uL);
	}

	internal static unsafe ArrayData* ReallocateArrayDataAlt(ArrayData* ptr, ulong* size, ulong* capacity)
	{
		ulong capacityValue = (ulong)(*(long*)capacity);
		ulong sizeValue = (ulong)(*(long*)size);
		return InitArrayData(ptr, sizeValue, capacityValue, 1uL);
	}

	internal static unsafe void DestroyTimePointRange(TimePoint* _First, TimePoint* _Last)
	{
	}

	internal static unsafe TimePoint* ReadTimePointIterator(TimePoint** _It)
	{
		return (TimePoint*)(*(long*)_It);
	}

	/// <summary>
	/// The Zero* helpers store a 0 address, which gives a null cursor, and return the cursor that
	/// was passed in.
	/// </summary>
	internal static unsafe FlagCell* ZeroEfo(FlagCell* target)
	{
		*(long*)target = 0L;
		return target;
	}

	internal static unsafe DoubleCursor* ZeroBoj(DoubleCursor* target)
	{
		*(long*)target = 0L;
		return target;
	}

	internal static unsafe IntElementCursor* ZeroDhi(IntElementCursor* target)
	{
		*(long*)target = 0L;
		return target;
	}

	internal static unsafe DhgHandle* ZeroDhg(DhgHandle* target)
	{
		*(long*)target = 0L;
		return target;
	}

	internal static unsafe ByteElementCursor* ZeroFnq(ByteElementCursor* target)
	{
		*(long*)target = 0L;
		return target;
	}

	/// <summary>
	/// The Assign* helpers copy only the 8-byte address, so both cursors then refer to the same
	/// element. The element itself is not copied.
	/// </summary>
	internal static unsafe FlagCell* AssignEfo(FlagCell* target, FlagCell* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static unsafe ElementCursor* AssignBot(ElementCursor* target, ElementCursor* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static unsafe IntElementCursor* AssignDhi(IntElementCursor* target, IntElementCursor* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static unsafe DhgHandle* AssignDhg(DhgHandle* target, DhgHandle* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static unsafe WideElementCursor* AssignBpd(WideElementCursor* target, WideElementCursor* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static unsafe DoubleCursor* AssignBoj(DoubleCursor* target, DoubleCursor* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static unsafe ByteElementCursor* AssignFnq(ByteElementCursor* target, ByteElementCursor* source)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	/// <summary>
	/// Equality means the two stored addresses are identical. The TimePoint values are not
	/// compared.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreFnqEqual(ByteElementCursor* lhs, ByteElementCursor* rhs)
	{
		return *(long*)lhs == *(long*)rhs;
	}

	/// <summary>
	/// Advances by 8 bytes, one NativeRecord31 element, in the same step size as the (idx + 3) * 8
	/// addressing.
	/// </summary>
	internal static unsafe ByteElementCursor* IncrementFnq(ByteElementCursor* cursor)
	{
		*(long*)cursor = *(long*)cursor + 8;
		return cursor;
	}

	/// <summary>
	/// Reinterprets the cursor's stored address as a TimePoint pointer. A cursor zeroed by ZeroFnq
	/// yields null.
	/// </summary>
	internal static unsafe TimePoint* ReadFnqTimePoint(ByteElementCursor* cursor)
	{
		return (TimePoint*)(*(long*)cursor);
	}

	/// <summary>
	/// Writes block address + 24 into cursor, the same address GetFsuDataAddress produces for the
	/// same record.
	/// </summary>
	internal static unsafe ByteElementCursor* GetFsuEndAddress(NativeRecord31* record, ByteElementCursor* cursor)
	{
		*(long*)cursor = *(long*)record + 24;
		return cursor;
	}

	/// <summary>
	/// Forwards to SetFlagRecordValue with the record and the value pointer unchanged.
	/// </summary>
	internal static unsafe void SetEfnFlag2(NativeRecord87* record, bool* @object)
	{
		SetFlagRecordValue(record, @object);
	}

	/// <summary>
	/// Forwards to SetRecord23Date. The Date is passed by pointer, so it must stay valid for the
	/// length of that call.
	/// </summary>
	internal static unsafe void SetDajDate(NativeRecord23* record, Date* @object)
	{
		SetRecord23Date(record, @object);
	}

	internal static unsafe PropertyValueDataBase* LoadFsvPropertyValueData(PropertyValueDataHandle* handle)
	{
		return (PropertyValueDataBase*)(*(long*)handle);
	}

	internal static unsafe VirtualEnableSharedFromThisBase* LoadCamSharedBase(BvmAlias* alias)
	{
		return (VirtualEnableSharedFromThisBase*)(*(long*)alias);
	}

	internal static unsafe OpaqueValue* IdentityEtq(OpaqueValue* value)
	{
		return value;
	}

	internal static unsafe void DestroyDoubleIteratorRange(double** _First, double** _Last)
	{
	}

	internal static unsafe void DestroyDateIteratorSpan(Date** _First, Date** _Last)
	{
	}

	/// <summary>
	/// The Assign*Iterator helpers copy the source pointer's address into _It. Later changes
	/// through either pointer then affect the same element.
	/// </summary>
	internal static unsafe void AssignDateIterator(Date** _It, Date** _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	/// <summary>
	/// Runs DestroyPropertyValue on _Obj but does not free its storage. Compare
	/// DeletePropertyValue, which can also free it.
	/// </summary>
	internal static unsafe void ReleasePropertyValue(PropertyValue* _Obj)
	{
		DestroyPropertyValue(_Obj);
	}

	/// <summary>
	/// The Identity* helpers return their argument unchanged, so each slot or holder pointer passes
	/// through with no reads or writes.
	/// </summary>
	internal static unsafe PropertySlotI* IdentityFri(PropertySlotI* value)
	{
		return value;
	}

	internal static unsafe PropertySlotI* IdentityFriValue(PropertySlotI* value)
	{
		return value;
	}

	internal static unsafe PropertySlotIHolder* IdentityFrv(PropertySlotIHolder* value)
	{
		return value;
	}

	internal static unsafe PropertySlotH* IdentityFrh(PropertySlotH* value)
	{
		return value;
	}

	internal static unsafe PropertySlotH* IdentityFrhValue(PropertySlotH* value)
	{
		return value;
	}

	internal static unsafe PropertySlotHHolder* IdentityFru(PropertySlotHHolder* value)
	{
		return value;
	}

	internal static unsafe PropertyBinding* IdentityFrg(PropertyBinding* value)
	{
		return value;
	}

	internal static unsafe PropertyBinding* IdentityFrgValue(PropertyBinding* value)
	{
		return value;
	}

	internal static unsafe PropertyBindingHolder* IdentityFrs(PropertyBindingHolder* value)
	{
		return value;
	}

	internal static unsafe PropertySlotF* IdentityFrf(PropertySlotF* value)
	{
		return value;
	}

	internal static unsafe PropertySlotF* IdentityFrfValue(PropertySlotF* value)
	{
		return value;
	}

	internal static unsafe PropertySlotFHolder* IdentityFrr(PropertySlotFHolder* value)
	{
		return value;
	}

	internal static unsafe PropertySlotE* IdentityFre(PropertySlotE* value)
	{
		return value;
	}

	internal static unsafe PropertySlotE* IdentityFreValue(PropertySlotE* value)
	{
		return value;
	}

	internal static unsafe PropertySlotEHolder* IdentityFrp(PropertySlotEHolder* value)
	{
		return value;
	}

	internal static unsafe PropertySlotD* IdentityFrd(PropertySlotD* value)
	{
		return value;
	}

	internal static unsafe PropertySlotD* IdentityFrdValue(PropertySlotD* value)
	{
		return value;
	}

	internal static unsafe PropertySlotDHolder* IdentityFro(PropertySlotDHolder* value)
	{
		return value;
	}

	internal static unsafe PropertySlotW* IdentityFrw(PropertySlotW* value)
	{
		return value;
	}

	internal static unsafe PropertySlotW* IdentityFrwValue(PropertySlotW* value)
	{
		return value;
	}

	internal static unsafe PropertySlotWHolder* IdentityFsn(PropertySlotWHolder* value)
	{
		return value;
	}

	internal static unsafe PropertySlotY* IdentityFry(PropertySlotY* value)
	{
		return value;
	}

	internal static unsafe PropertySlotY* IdentityFryValue(PropertySlotY* value)
	{
		return value;
	}

	internal static unsafe PropertySlotYHolder* IdentityFsm(PropertySlotYHolder* value)
	{
		return value;
	}

	internal static unsafe PropertySlotZ* IdentityFrz(PropertySlotZ* value)
	{
		return value;
	}

	internal static unsafe PropertySlotZ* IdentityFrzValue(PropertySlotZ* value)
	{
		return value;
	}

	internal static unsafe PropertySlotZHolder* IdentityFsl(PropertySlotZHolder* value)
	{
		return value;
	}

	internal static unsafe PropertySlotA* IdentityFsa(PropertySlotA* value)
	{
		return value;
	}

	internal static unsafe PropertySlotA* IdentityFsaValue(PropertySlotA* value)
	{
		return value;
	}

	internal static unsafe PropertySlotAHolder* IdentityFsk(PropertySlotAHolder* value)
	{
		return value;
	}

	internal static unsafe PropertySlotB* IdentityFsb(PropertySlotB* value)
	{
		return value;
	}

	internal static unsafe PropertySlotB* IdentityFsbValue(PropertySlotB* value)
	{
		return value;
	}

	internal static unsafe PropertySlotBHolder* IdentityFsj(PropertySlotBHolder* value)
	{
		return value;
	}

	internal static unsafe PropertySlotC* IdentityFsc(PropertySlotC* value)
	{
		return value;
	}

	internal static unsafe PropertySlotC* IdentityFscValue(PropertySlotC* value)
	{
		return value;
	}

	internal static unsafe PropertySlotCHolder* IdentityFsi(PropertySlotCHolder* value)
	{
		return value;
	}

	internal static unsafe PropertySlotDd* IdentityFsd(PropertySlotDd* value)
	{
		return value;
	}

	internal static unsafe PropertySlotDd* IdentityFsdValue(PropertySlotDd* value)
	{
		return value;
	}

	internal static unsafe PropertySlotDdHolder* IdentityFsg(PropertySlotDdHolder* value)
	{
		return value;
	}

	internal static unsafe PropertySlotE2* IdentityFse(PropertySlotE2* value)
	{
		return value;
	}

	internal static unsafe PropertySlotE2* IdentityFseValue(PropertySlotE2* value)
	{
		return value;
	}

	internal static unsafe PropertySlotE2Holder* IdentityFsf(PropertySlotE2Holder* value)
	{
		return value;
	}

	internal static unsafe FlagCell* IdentityEfoIterator(FlagCell* value)
	{
		return value;
	}

	/// <summary>
	/// Byte distance lhs - rhs with no shift, one unit per byte. A cursor placed before the other
	/// gives a negative result.
	/// </summary>
	internal static unsafe long EfoDistance(FlagCell* lhs, FlagCell* rhs)
	{
		return (long)(*(long*)lhs) - (long)(*(long*)rhs);
	}

	internal static unsafe bool* CopyBoolRange2(bool* _First, bool* _Last, bool* _Dest)
	{
		return CopyBoolRangeCore(_First, _Last, _Dest);
	}

	internal static unsafe bool* ReadBoolIterator(bool** _It)
	{
		return (bool*)(*(long*)_It);
	}

	/// <summary>
	/// Byte difference _Last - _First with no shift, which counts one-byte bools. Addresses 5 bytes
	/// apart give 5.
	/// </summary>
	internal static unsafe long CountBoolRange(bool** _First, bool** _Last)
	{
		return (long)(*(long*)_Last) - (long)(*(long*)_First);
	}

	internal static unsafe bool* MoveBools(bool* _First, bool* _Last, bool* _Dest)
	{
		return MoveBoolsCore(_First, _Last, _Dest);
	}

	internal static unsafe bool* ReadBoolIteratorAlt(bool** _It)
	{
		return (bool*)(*(long*)_It);
	}

	internal static unsafe ElementCursor* IdentityBotIterator(ElementCursor* value)
	{
		return value;
	}

	/// <summary>
	/// Byte difference shifted right by 2, counting 4-byte elements. 16 bytes gives 4. Arithmetic
	/// shift rounds negative differences toward negative infinity.
	/// </summary>
	internal static unsafe long BotDistance(ElementCursor* lhs, ElementCursor* rhs)
	{
		return (long)(*(long*)lhs) - (long)(*(long*)rhs) >> 2;
	}

	internal static unsafe int* CopyInts(int* _First, int* _Last, int* _Dest)
	{
		return CopyIntsCore(_First, _Last, _Dest);
	}

	internal static unsafe int* ReadIntIterator(int** _It)
	{
		return (int*)(*(long*)_It);
	}

	internal static unsafe long CountIntRange(int** _First, int** _Last)
	{
		return (long)(*(long*)_Last) - (long)(*(long*)_First) >> 2;
	}

	internal static unsafe int* MoveInts(int* _First, int* _Last, int* _Dest)
	{
		return MoveIntsCore(_First, _Last, _Dest);
	}

	internal static unsafe int* ReadIntIteratorAlt(int** _It)
	{
		return (int*)(*(long*)_It);
	}

	internal static unsafe IntElementCursor* IdentityDhiIterator(IntElementCursor* value)
	{
		return value;
	}

	internal static unsafe long DhiDistance(IntElementCursor* lhs, IntElementCursor* rhs)
	{
		return (long)(*(long*)lhs) - (long)(*(long*)rhs) >> 2;
	}

	internal static unsafe DhgHandle* IdentityDhgIterator(DhgHandle* value)
	{
		return value;
	}

	internal static unsafe long DhgDistance(DhgHandle* lhs, DhgHandle* rhs)
	{
		// Shifts right by 3 for 8-byte elements. 40 bytes gives 5.
		return (long)(*(long*)lhs) - (long)(*(long*)rhs) >> 3;
	}

	internal static unsafe WideElementCursor* IdentityBpdIterator(WideElementCursor* value)
	{
		return value;
	}

	/// <summary>
	/// Shifts right by 5, counting 32-byte elements. Cursors 96 bytes apart give 3.
	/// </summary>
	internal static unsafe long BpdDistance(WideElementCursor* lhs, WideElementCursor* rhs)
	{
		return (long)(*(long*)lhs) - (long)(*(long*)rhs) >> 5;
	}

	internal static unsafe DoubleCursor* IdentityBojIterator(DoubleCursor* value)
	{
		return value;
	}

	internal static unsafe long BojDistance(DoubleCursor* lhs, DoubleCursor* rhs)
	{
		return (long)(*(long*)lhs) - (long)(*(long*)rhs) >> 3;
	}

	internal static unsafe ByteElementCursor* IdentityFnqIterator(ByteElementCursor* value)
	{
		return value;
	}

	internal static unsafe long FnqDistance(ByteElementCursor* lhs, ByteElementCursor* rhs)
	{
		// Uses the same 8-byte step as IncrementFnq. Two cursors reached by k increments from one
		// start are k apart.
		return (long)(*(long*)lhs) - (long)(*(long*)rhs) >> 3;
	}

	internal static unsafe void AssignBoolIterator(bool** _It, bool** _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	internal static unsafe void AssignDateIteratorAlt(Date** _It, Date** _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	internal static unsafe void AssignPartTypeIterator(PartTypeId** _It, PartTypeId** _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	internal static unsafe void AssignTimePointIterator(TimePoint** _It, TimePoint** _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	internal static unsafe void DestroyTimePointIteratorRange(TimePoint** _First, TimePoint** _Last)
	{
	}

	internal static unsafe void DestroyTimePointSpan(TimePoint* _First, TimePoint* _Last)
	{
	}

	internal static unsafe PropertySlotHolder* IdentityFrx(PropertySlotHolder* value)
	{
		return value;
	}

	/// <summary>
	/// Always runs DestroyPropertyValue. The 16-byte block is released with delete only when bit 0
	/// of flags is set, so flags 0 destroys the value but keeps its memory. The original pointer is
	/// returned in both cases, even after the block has been freed.
	/// </summary>
	internal static unsafe void* DeletePropertyValue(PropertyValue* value, uint flags)
	{
		DestroyPropertyValue(value);
		if ((flags & 1) != 0)
		{
			delete((void*)value, 16uL);
		}
		return value;
	}

	/// <summary>
	/// Each Release* slot helper casts its slot to PropertyValueDataBase and forwards to
	/// ReleasePropertyValueData. This relies on the slot being usable at that base address.
	/// </summary>
	internal static unsafe void ReleaseFsd(PropertySlotDd* slot)
	{
		ReleasePropertyValueData((PropertyValueDataBase*)slot);
	}

	internal static unsafe void ReleaseFsc(PropertySlotC* slot)
	{
		ReleasePropertyValueData((PropertyValueDataBase*)slot);
	}

	internal static unsafe void ReleaseFsb(PropertySlotB* slot)
	{
		ReleasePropertyValueData((PropertyValueDataBase*)slot);
	}

	internal static unsafe void ReleaseFrz(PropertySlotZ* slot)
	{
		ReleasePropertyValueData((PropertyValueDataBase*)slot);
	}

	internal static unsafe void ReleaseFry(PropertySlotY* slot)
	{
		ReleasePropertyValueData((PropertyValueDataBase*)slot);
	}

	internal static unsafe void ReleaseFrw(PropertySlotW* slot)
	{
		ReleasePropertyValueData((PropertyValueDataBase*)slot);
	}

	/// <summary>
	/// Empty body: the record is left exactly as it was passed in.
	/// </summary>
	internal static unsafe void DisposeDsm(DisposableRecord* record)
	{
	}

	/// <summary>
	/// Forwards to ReleaseRecord31Core with the same record pointer.
	/// </summary>
	internal static unsafe void ReleaseFsu(NativeRecord31* record)
	{
		ReleaseRecord31Core(record);
	}

	internal static unsafe RtNamedUnit* IdentityRtNamedUnit(RtNamedUnit* value)
	{
		return value;
	}

	internal static unsafe PropertyAccess* IdentityPropertyAccess(PropertyAccess* value)
	{
		return value;
	}

	internal static unsafe PropertyKind* IdentityPropertyKind(PropertyKind* value)
	{
		return value;
	}

	/// <summary>
	/// Reads the address stored in _Val. The doubles it points to are neither read nor copied.
	/// </summary>
	internal static unsafe double* ReadDoubleValue(double** _Val)
	{
		return (double*)(*(long*)_Val);
	}

	internal static unsafe Date* ReadDateValue(Date** _Val)
	{
		return (Date*)(*(long*)_Val);
	}

	internal static unsafe Date* ReadDateValueAlt(Date** _Val)
	{
		return (Date*)(*(long*)_Val);
	}

	internal static unsafe Date** IdentityDatePointerPtr(Date** value)
	{
		return value;
	}

	/// <summary>
	/// Returns whatever pointer NormalizePartTypeIdCore produces for ptr.
	/// </summary>
	internal static unsafe PartTypeId* NormalizePartTypeId(PartTypeId* ptr)
	{
		return NormalizePartTypeIdCore(ptr);
	}

	/// <summary>
	/// Each Assign* slot helper forwards target, source and a constant 1 to the matching
	/// CopyPropertySlot routine. The copy work happens in that routine.
	/// </summary>
	internal static unsafe void AssignFri(PropertySlotI* _Obj, PropertySlotI* source)
	{
		CopyPropertySlotI(_Obj, source, 1);
	}

	internal static unsafe void AssignFrh(PropertySlotH* _Obj, PropertySlotH* source)
	{
		CopyPropertySlotH(_Obj, source, 1);
	}

	/// <summary>
	/// Returns whatever ResolveHashNode gives for ptr.
	/// </summary>
	internal static unsafe HashNode* ResolveHm(HashNode* ptr)
	{
		return ResolveHashNode(ptr);
	}

	internal static unsafe void AssignFrg(PropertyBinding* _Obj, PropertyBinding* source)
	{
		CopyPropertyBinding(_Obj, source, 1);
	}

	internal static unsafe void AssignFrf(PropertySlotF* _Obj, PropertySlotF* source)
	{
		CopyPropertySlotF(_Obj, source, 1);
	}

	internal static unsafe void AssignFre(PropertySlotE* _Obj, PropertySlotE* source)
	{
		CopyPropertySlotE(_Obj, source, 1);
	}

	internal static unsafe void AssignFrd(PropertySlotD* _Obj, PropertySlotD* source)
	{
		CopyPropertySlotD(_Obj, source, 1);
	}

	internal static unsafe void AssignFrw(PropertySlotW* _Obj, PropertySlotW* source)
	{
		CopyPropertySlotW(_Obj, source, 1);
	}

	internal static unsafe void AssignFry(PropertySlotY* _Obj, PropertySlotY* source)
	{
		CopyPropertySlotY(_Obj, source, 1);
	}

	internal static unsafe void AssignFrz(PropertySlotZ* _Obj, PropertySlotZ* source)
	{
		CopyPropertySlotZ(_Obj, source, 1);
	}

	internal static unsafe void AssignFsa(PropertySlotA* _Obj, PropertySlotA* source)
	{
		CopyPropertySlotA(_Obj, source, 1);
	}

	internal static unsafe void AssignFsb(PropertySlotB* _Obj, PropertySlotB* source)
	{
		CopyPropertySlotB(_Obj, source, 1);
	}

	internal static unsafe void AssignFsc(PropertySlotC* _Obj, PropertySlotC* source)
	{
		CopyPropertySlotC(_Obj, source, 1);
	}

	internal static unsafe TimePoint* IdentityTimePoint(TimePoint* value)
	{
		return value;
	}

	internal static unsafe void AssignFsd(PropertySlotDd* _Obj, PropertySlotDd* source)
	{
		CopyPropertySlotDd(_Obj, source, 1);
	}

	internal static unsafe void AssignFse(PropertySlotE2* _Obj, PropertySlotE2* source)
	{
		CopyPropertySlotE2(_Obj, source, 1);
	}

	internal static unsafe void DestroyEfoRange(FlagCell* _First, FlagCell* _Last)
	{
	}

	/// <summary>
	/// The result is true only when CompareFlagRanges returns 0 for the first range and the start
	/// of the second. The second range is taken to be as long as the first.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsEfoRangeEqual(FlagCell _First1, FlagCell _Last1, FlagCell _First2, EqualityComparer _Pred)
	{
		return CompareFlagRanges(_First1, _Last1, _First2) == 0;
	}

	/// <summary>
	/// Same byte difference as EfoDistance but with the operands ordered _Last - _First. When
	/// porting a caller between the two helpers, keep the argument order in mind so the sign stays
	/// correct.
	/// </summary>
	internal static unsafe long EfoDistanceRaw(FlagCell* _First, FlagCell* _Last)
	{
		return (long)(*(long*)_Last) - (long)(*(long*)_First);
	}

	internal static unsafe FlagCell* OffsetEfoIterator(FlagCell* _It, long _Off)
	{
		return _It;
	}

	internal static unsafe void DestroyBoolIteratorRange(bool** _First, bool** _Last)
	{
	}
}
