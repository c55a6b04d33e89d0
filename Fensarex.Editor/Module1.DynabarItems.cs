/*
 * Helpers over native memory for the editor's dynabar items, where each typed slot is an 8-byte
 * value that is read and reinterpreted. Array-like records hold a pointer to a block whose
 * elements start 24 bytes in: 16 bytes apart for bbi, ega, erj and esw elements, and 80 bytes
 * apart for EnumButtonItemInfo. Iterators are plain addresses: they come from a begin or offset
 * helper, step by the element size and compare by stored value, so the stride used to step must
 * match the one used to build them. A counter at offset 16 of a block is read with acquire
 * ordering to test for sharing or for zero. The HashModulo methods reduce a hash into a fixed
 * bucket range, and the last three methods reach an editor dialog through a GCHandle whose IntPtr
 * form sits in a native slot.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using dkbitmap = DkDraw.Image;

internal partial class Module1
{
	/// <summary>
	/// Loads the 8-byte address held in the iterator slot and reinterprets it as a bbi element
	/// address, such as one placed there by AssignPointer or an offset helper.
	/// </summary>
	internal static unsafe std.bbi* ReadPointerValue(DkCore.enh* a)
	{
		return (std.bbi*)(*(long*)a);
	}

	internal static unsafe void MoveItemInfo(DkCore.NativeRecord35* a, DkEd.EnumButtonItemInfo* @object)
	{
		agmd(a, @object);
	}

	internal static unsafe void ClearItems(DkCore.NativeRecord35* a)
	{
		agis(a);
	}

	/// <summary>
	/// Each IsNonNull overload reads the first 8 bytes of the slot and reports whether they are
	/// nonzero. U1 marshaling returns the result as a one-byte boolean.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNonNull(std.bbp* a)
	{
		return (bool)((*(long*)a != 0) ? true : false);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNonNull(std.bbo* a)
	{
		return (bool)((*(long*)a != 0) ? true : false);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNonNull(std.bbn* a)
	{
		return (bool)((*(long*)a != 0) ? true : false);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNonNull(std.bbm* a)
	{
		return (bool)((*(long*)a != 0) ? true : false);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNonNull(std.bbl* a)
	{
		return (bool)((*(long*)a != 0) ? true : false);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNonNull(std.bbk* a)
	{
		return (bool)((*(long*)a != 0) ? true : false);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNonNull(std.bbj* a)
	{
		return (bool)((*(long*)a != 0) ? true : false);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNonNull(std.bbi* a)
	{
		return (bool)((*(long*)a != 0) ? true : false);
	}

	/// <summary>
	/// Builds an iterator to the first element. The slot at a holds the block address and elements
	/// begin after a 24-byte header, so a block at 0x1000 yields 0x1018. The result is written into
	/// b, and b is returned so calls can be chained.
	/// </summary>
	internal static unsafe DkCore.enh* GetBeginIterator(DkCore.NativeRecord103* a, DkCore.enh* b)
	{
		*(long*)b = *(long*)a + 24L;
		return b;
	}

	/// <summary>
	/// Each Read*Pointer helper loads the 8-byte value stored in its slot and reinterprets it as
	/// the named type. No type check is made, so the slot must hold an object of that type.
	/// </summary>
	internal static unsafe DkEd.Dynabar.Control* ReadControlPointer(std.cgh* a)
	{
		return (DkEd.Dynabar.Control*)(*(long*)a);
	}

	/// <summary>
	/// Runs alik on the image. Only when bit 0 of A_0 is set does it also release the 40-byte
	/// object with delete: A_0 = 1 destroys and frees, while A_0 = 0 leaves the memory with the
	/// caller. The pointer is returned in both cases, so it must not be dereferenced after a
	/// freeing call.
	/// </summary>
	internal static unsafe void* ReleaseImage(dkbitmap* a, uint A_0)
	{
		alik(a);
		if ((A_0 & 1) != 0)
		{
			delete((void*)a, 40uL);
		}
		return (void*)a;
	}

	internal static unsafe DkEd.Dynabar.AbstractEnumButton* ReadButtonPointer(std.eoh* a)
	{
		return (DkEd.Dynabar.AbstractEnumButton*)(*(long*)a);
	}

	internal static unsafe DkEd.Dynabar.MutableComboBox* ReadMutableComboBoxPointer(std.eoi* a)
	{
		return (DkEd.Dynabar.MutableComboBox*)(*(long*)a);
	}

	internal static unsafe DkEd.Dynabar.ComboBox* ReadComboBoxPointer(std.eoj* a)
	{
		return (DkEd.Dynabar.ComboBox*)(*(long*)a);
	}

	internal static unsafe DkEd.Dynabar.Label* ReadLabelPointer(std.eok* a)
	{
		return (DkEd.Dynabar.Label*)(*(long*)a);
	}

	internal static unsafe DkEd.Dynabar.ControlBoxInterface* ReadControlBoxPointer(std.eol* a)
	{
		return (DkEd.Dynabar.ControlBoxInterface*)(*(long*)a);
	}

	internal static unsafe DkEd.Dynabar.Separator* ReadSeparatorPointer(std.eom* a)
	{
		return (DkEd.Dynabar.Separator*)(*(long*)a);
	}

	internal static unsafe DkEd.Dynabar.Button* ReadButtonPointerValue(std.eon* a)
	{
		return (DkEd.Dynabar.Button*)(*(long*)a);
	}

	/// <summary>
	/// Positions an iterator at element offset, 16 bytes per element past the 24-byte header, so
	/// offset 3 gives block + 72. No bounds check is made; the caller keeps offset within the
	/// block's elements.
	/// </summary>
	internal static unsafe DkCore.enh* GetIteratorAtOffset(DkCore.NativeRecord103* a, DkCore.enh* b, ulong offset)
	{
		*(long*)b = *(long*)a + (long)offset * 16L + 24L;
		return b;
	}

	/// <summary>
	/// Stores a raw element address into the iterator slot, turning an address from GetElementAt
	/// into an iterator.
	/// </summary>
	internal static unsafe DkCore.enh* AssignPointer(DkCore.enh* a, std.bbi* ptr)
	{
		*(long*)a = (long)ptr;
		return a;
	}

	/// <summary>
	/// Address of item idx in an 80-byte-element block: idx 2 gives block + 24 + 160 = block + 184.
	/// The index is not checked.
	/// </summary>
	internal static unsafe DkEd.EnumButtonItemInfo* GetItemInfoAt(DkCore.NativeRecord35* a, ulong idx)
	{
		return (DkEd.EnumButtonItemInfo*)(*(long*)a + (long)(idx * 80uL) + 24L);
	}

	/// <summary>
	/// The FreeArrayData and FreeMemory helpers pass the pointer straight to free, so the block
	/// must come from an allocation that free accepts.
	/// </summary>
	internal static unsafe void FreeArrayData8(DkCore.Impl.ArrayData* p)
	{
		free((void*)p);
	}

	/// <summary>
	/// Element idx of a 16-byte-element block: idx 5 gives block + 24 + 80 = block + 104.
	/// </summary>
	internal static unsafe std.bbi* GetElementAt(DkCore.NativeRecord103* a, ulong idx)
	{
		return (std.bbi*)(*(long*)a + (long)(idx * 16uL) + 24L);
	}

	internal static unsafe void FreeMemory3(void* ptr)
	{
		free(ptr);
	}

	/// <summary>
	/// Every hash maps to bucket 0, so a table using this reducer keeps all entries in one bucket.
	/// </summary>
	internal static ulong HashBucketZero2(ulong hash)
	{
		return 0uL;
	}

	/// <summary>
	/// Each HashModuloN reduces the hash to a bucket in 0..N-1 by remainder; for example,
	/// HashModulo17 maps 100 to 15. A table with N buckets must use the reducer with the same N, or
	/// the returned indexes can exceed its bucket count.
	/// </summary>
	internal static ulong HashModulo5(ulong hash)
	{
		return hash % 5;
	}

	internal static ulong HashModulo17(ulong hash)
	{
		return hash % 17;
	}

	internal static ulong HashModulo29(ulong hash)
	{
		return hash % 29;
	}

	internal static ulong HashModulo37(ulong hash)
	{
		return hash % 37;
	}

	internal static ulong HashModulo53(ulong hash)
	{
		return hash % 53;
	}

	internal static ulong HashModulo67(ulong hash)
	{
		return hash % 67;
	}

	internal static ulong HashModulo79(ulong hash)
	{
		return hash % 79;
	}

	internal static ulong HashModulo97(ulong hash)
	{
		return hash % 97;
	}

	internal static ulong HashModulo131(ulong hash)
	{
		return hash % 131;
	}

	internal static ulong HashModulo193(ulong hash)
	{
		return hash % 193;
	}

	internal static ulong HashModulo257(ulong hash)
	{
		return hash % 257;
	}

	internal static ulong HashModulo389(ulong hash)
	{
		return hash % 389;
	}

	internal static ulong HashModulo521(ulong hash)
	{
		return hash % 521;
	}

	internal static ulong HashModulo769(ulong hash)
	{
		return hash % 769;
	}

	internal static ulong HashModulo1031(ulong hash)
	{
		return hash % 1031;
	}

	internal static ulong HashModulo1543(ulong hash)
	{
		return hash % 1543;
	}

	internal static ulong HashModulo2053(ulong hash)
	{
		return hash % 2053;
	}

	internal static ulong HashModulo3079(ulong hash)
	{
		return hash % 3079;
	}

	internal static ulong HashModulo6151(ulong hash)
	{
		return hash % 6151;
	}

	internal static ulong HashModulo12289(ulong hash)
	{
		return hash % 12289;
	}

	internal static ulong HashModulo24593(ulong hash)
	{
		return hash % 24593;
	}

	internal static ulong HashModulo49157(ulong hash)
	{
		return hash % 49157;
	}

	internal static ulong HashModulo98317(ulong hash)
	{
		return hash % 98317;
	}

	internal static ulong HashModulo196613(ulong hash)
	{
		return hash % 196613;
	}

	internal static ulong HashModulo393241(ulong hash)
	{
		return hash % 393241;
	}

	internal static ulong HashModulo786433(ulong hash)
	{
		return hash % 786433;
	}

	/// <summary>
	/// From this divisor on the literal carries a uL suffix. The remainder is still taken in 64-bit
	/// unsigned arithmetic, as in the smaller reducers.
	/// </summary>
	internal static ulong HashModulo1572869(ulong hash)
	{
		return hash % 1572869uL;
	}

	internal static ulong HashModulo3145739(ulong hash)
	{
		return hash % 3145739uL;
	}

	internal static ulong HashModulo6291469(ulong hash)
	{
		return hash % 6291469uL;
	}

	internal static ulong HashModulo12582917(ulong hash)
	{
		return hash % 12582917uL;
	}

	internal static ulong HashModulo25165843(ulong hash)
	{
		return hash % 25165843uL;
	}

	internal static ulong HashModulo50331653(ulong hash)
	{
		return hash % 50331653uL;
	}

	internal static ulong HashModulo100663319(ulong hash)
	{
		return hash % 100663319uL;
	}

	internal static ulong HashModulo201326611(ulong hash)
	{
		return hash % 201326611uL;
	}

	internal static ulong HashModulo402653189(ulong hash)
	{
		return hash % 402653189uL;
	}

	internal static ulong HashModulo805306457(ulong hash)
	{
		return hash % 805306457uL;
	}

	internal static ulong HashModulo1610612741(ulong hash)
	{
		return hash % 1610612741uL;
	}

	internal static ulong HashModulo3221225473(ulong hash)
	{
		return hash % 3221225473uL;
	}

	/// <summary>
	/// The largest reducer: any hash below 4294967291 comes back unchanged, e.g. 1000 stays 1000.
	/// </summary>
	internal static ulong HashModulo4294967291(ulong hash)
	{
		return hash % 4294967291uL;
	}

	internal static unsafe DkEd.Dynabar.Control* ReadControlPointerValue(std.bbi* a)
	{
		return (DkEd.Dynabar.Control*)(*(long*)a);
	}

	/// <summary>
	/// Compares the addresses stored in the two slots, not the slots' own addresses, so two
	/// distinct iterators at the same element compare equal.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreEqualPointers(std.bbi* _Left, std.bbi* _Right)
	{
		return (bool)((*(long*)_Left == *(long*)_Right) ? true : false);
	}

	internal static unsafe DkEd.Dynabar.Button* ReadButtonPointerAlt(std.bbj* a)
	{
		return (DkEd.Dynabar.Button*)(*(long*)a);
	}

	internal static unsafe DkEd.Dynabar.ControlBoxInterface* ReadControlBoxPointerAlt(std.bbl* a)
	{
		return (DkEd.Dynabar.ControlBoxInterface*)(*(long*)a);
	}

	internal static unsafe DkEd.Dynabar.ComboBox* ReadComboBoxPointerAlt(std.bbn* a)
	{
		return (DkEd.Dynabar.ComboBox*)(*(long*)a);
	}

	internal static unsafe DkEd.Dynabar.MutableComboBox* ReadMutableComboBoxPointerAlt(std.bbo* a)
	{
		return (DkEd.Dynabar.MutableComboBox*)(*(long*)a);
	}

	internal static unsafe DkEd.Dynabar.AbstractEnumButton* ReadAbstractEnumButtonPointer(std.bbp* a)
	{
		return (DkEd.Dynabar.AbstractEnumButton*)(*(long*)a);
	}

	/// <summary>
	/// The Identity overloads return their argument untouched and never read the pointed-to data.
	/// </summary>
	internal static unsafe std.bbp* Identity(std.bbp* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.bbo* Identity(std.bbo* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.bbn* Identity(std.bbn* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.bbm* Identity(std.bbm* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.bbl* Identity(std.bbl* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.bbk* Identity(std.bbk* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.bbj* Identity(std.bbj* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.bbi* Identity(std.bbi* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Dereferences the iterator once to get the item address it holds.
	/// </summary>
	internal static unsafe DkEd.EnumButtonItemInfo* ReadItemInfoIterator(DkEd.EnumButtonItemInfo** _It)
	{
		return *_It;
	}

	/// <summary>
	/// Sets the item iterator to a zero address. AreEqualIterators treats it as equal only to
	/// another reset iterator.
	/// </summary>
	internal static unsafe DkCore.eqx* ResetIterator(DkCore.eqx* a)
	{
		*(long*)a = 0L;
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreEqualIterators(DkCore.eqx* lhs, DkCore.eqx* rhs)
	{
		return (bool)((*(long*)lhs == *(long*)rhs) ? true : false);
	}

	/// <summary>
	/// Steps by one 80-byte item, matching the stride of GetItemsBegin and GetItemsAtOffset. An
	/// iterator built with a 16-byte stride must not be advanced here.
	/// </summary>
	internal static unsafe DkCore.eqx* AdvanceIteratorByItem(DkCore.eqx* a)
	{
		*(long*)a = *(long*)a + 80L;
		return a;
	}

	internal static unsafe DkEd.EnumButtonItemInfo* ReadItemInfoPointer(DkCore.eqx* a)
	{
		return (DkEd.EnumButtonItemInfo*)(*(long*)a);
	}

	/// <summary>
	/// Reads the counter at offset 16 of the block through alir with acquire ordering and reports
	/// true when it exceeds 1: a count of 1 gives false, 2 gives true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasMultipleReferences(DkCore.NativeRecord35* a)
	{
		return (bool)((alir(*(long*)a + 16L, std.memory_order.memory_order_acquire) > 1uL) ? true : false);
	}

	/// <summary>
	/// Iterator to the first item, at block + 24.
	/// </summary>
	internal static unsafe DkCore.eqx* GetItemsBegin(DkCore.NativeRecord35* a, DkCore.eqx* b)
	{
		*(long*)b = *(long*)a + 24L;
		return b;
	}

	/// <summary>
	/// Offset 3 gives block + 24 + 240 = block + 264; the offset is unchecked.
	/// </summary>
	internal static unsafe DkCore.eqx* GetItemsAtOffset(DkCore.NativeRecord35* a, DkCore.eqx* b, ulong offset)
	{
		*(long*)b = *(long*)a + (long)offset * 80L + 24L;
		return b;
	}

	internal static unsafe DkCore.eqx* AssignItemIterator(DkCore.eqx* a, DkEd.EnumButtonItemInfo* ptr)
	{
		*(long*)a = (long)ptr;
		return a;
	}

	/// <summary>
	/// Same arithmetic as GetItemInfoAt.
	/// </summary>
	internal static unsafe DkEd.EnumButtonItemInfo* GetItemInfoByIndex(DkCore.NativeRecord35* a, ulong idx)
	{
		return (DkEd.EnumButtonItemInfo*)(*(long*)a + (long)(idx * 80uL) + 24L);
	}

	internal static unsafe DkEd.EnumButtonItemInfo* Identity(DkEd.EnumButtonItemInfo* _Arg)
	{
		return _Arg;
	}

	internal static unsafe DkEd.EnumButtonItemInfo* CopyItemInfo(DkEd.EnumButtonItemInfo* ptr, DkEd.EnumButtonItemInfo* a)
	{
		return agop(ptr, a);
	}

	internal static unsafe void SortRangeNoOp(DkEd.EnumButtonItemInfo** _First, DkEd.EnumButtonItemInfo** _Last)
	{
	}

	/// <summary>
	/// agou runs on the record while it still holds the old block, and only afterwards is the slot
	/// overwritten with newData. Reversing the two steps would hand agou the new block instead.
	/// From then on the record refers to newData.
	/// </summary>
	internal static unsafe void ReplaceArrayData(DkCore.NativeRecord35* a, DkCore.Impl.ArrayData* newData)
	{
		agou(a);
		*(long*)a = (long)newData;
	}

	/// <summary>
	/// When isUnique is true, the range [first, last) goes through agpr, the routine
	/// MoveRangeForward uses. Otherwise it goes through agpt, the routine CopyRangeBackward uses.
	/// </summary>
	internal static unsafe void CopyRangeByUniqueness([MarshalAs(UnmanagedType.U1)] bool isUnique, DkEd.EnumButtonItemInfo* first, DkEd.EnumButtonItemInfo* last, DkEd.EnumButtonItemInfo* dest)
	{
		if (isUnique)
		{
			agpr(first, last, dest);
		}
		else
		{
			agpt(first, last, dest);
		}
	}

	/// <summary>
	/// Requests capacity * 80 + 24 bytes from agov, room for the header plus capacity items, then
	/// hands the block, size and capacity to alha. Capacity 4 needs 344 bytes. The multiplication
	/// is unchecked, so a very large capacity wraps to a small request.
	/// </summary>
	internal static unsafe DkCore.Impl.ArrayData* AllocateItemArray(ulong size, ulong capacity)
	{
		return alha((DkCore.Impl.ArrayData*)agov(capacity * 80uL + 24uL), size, capacity, 1uL);
	}

	/// <summary>
	/// True when the counter at offset 16, read with acquire ordering, is 0. This is the same field
	/// HasMultipleReferences tests.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsEmpty(DkCore.NativeRecord35* a)
	{
		return (bool)((alir(*(long*)a + 16L, std.memory_order.memory_order_acquire) == 0uL) ? true : false);
	}

	internal static unsafe void DestroyItemInfo(DkEd.EnumButtonItemInfo* _Obj)
	{
		agpq(_Obj, 0u);
	}

	internal static unsafe DkEd.EnumButtonItemInfo* MoveRangeForward(DkEd.EnumButtonItemInfo* _First, DkEd.EnumButtonItemInfo* _Last, DkEd.EnumButtonItemInfo* _Dest)
	{
		return agpr(_First, _Last, _Dest);
	}

	/// <summary>
	/// Counts items from the byte distance between two item addresses, so addresses 240 bytes apart
	/// give 3. Both must point into the same block; if _Last precedes _First the count is negative.
	/// </summary>
	internal static unsafe long CountItemsBetween(DkEd.EnumButtonItemInfo** _First, DkEd.EnumButtonItemInfo** _Last)
	{
		return (*(long*)_Last - *(long*)_First) / 80L;
	}

	internal static unsafe DkEd.EnumButtonItemInfo* ReadItemInfoAtOffset(DkEd.EnumButtonItemInfo** _It, long _Off)
	{
		return *_It;
	}

	internal static unsafe DkEd.EnumButtonItemInfo* CopyRangeBackward(DkEd.EnumButtonItemInfo* _First, DkEd.EnumButtonItemInfo* _Last, DkEd.EnumButtonItemInfo* _Dest)
	{
		return agpt(_First, _Last, _Dest);
	}

	/// <summary>
	/// Reads the size from a and the capacity from b before calling alha on ptr. Swapping the two
	/// pointer arguments would record the capacity as the size.
	/// </summary>
	internal static unsafe DkCore.Impl.ArrayData* ReallocateArrayData(DkCore.Impl.ArrayData* ptr, ulong* a, ulong* b)
	{
		ulong capacity = (ulong)(*(long*)b);
		ulong size = (ulong)(*(long*)a);
		return alha(ptr, size, capacity, 1uL);
	}

	/// <summary>
	/// Copies the address held by _UIt into _It; the two iterators then move independently.
	/// </summary>
	internal static unsafe void AssignIterator(DkEd.EnumButtonItemInfo** _It, DkEd.EnumButtonItemInfo** _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	internal static unsafe DkEd.EnumButtonItemInfo* Identity2(DkEd.EnumButtonItemInfo* _Arg)
	{
		return _Arg;
	}

	internal static unsafe DkEd.EnumButtonItemInfo** Identity(DkEd.EnumButtonItemInfo** _Arg)
	{
		return _Arg;
	}

	internal static unsafe DkEd.EnumButtonItemInfo* Identity3(DkEd.EnumButtonItemInfo* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void ConstructItemInfo(DkEd.EnumButtonItemInfo* _Obj, DkEd.EnumButtonItemInfo* a)
	{
		audm(_Obj, a);
	}

	internal static unsafe DkEd.EnumButtonItemInfo* Identity4(DkEd.EnumButtonItemInfo* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void CopyItemInfoInPlace(DkEd.EnumButtonItemInfo* _Obj, DkEd.EnumButtonItemInfo* a)
	{
		agop(_Obj, a);
	}

	internal static unsafe DkEd.EnumButtonItemInfo* Identity5(DkEd.EnumButtonItemInfo* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Returns audm's result for the location; CopyItemInfoAt below calls agop on the same argument
	/// pair instead.
	/// </summary>
	internal static unsafe DkEd.EnumButtonItemInfo* ConstructItemInfoAt(DkEd.EnumButtonItemInfo* _Location, DkEd.EnumButtonItemInfo* a)
	{
		return audm(_Location, a);
	}

	internal static unsafe DkEd.EnumButtonItemInfo* CopyItemInfoAt(DkEd.EnumButtonItemInfo* _Location, DkEd.EnumButtonItemInfo* a)
	{
		return agop(_Location, a);
	}

	/// <summary>
	/// No-op delete matching the placement form of PlacementNew: that form allocated nothing, so
	/// nothing is released.
	/// </summary>
	internal static unsafe void delete(void* A_0, void* A_1, n.__clr_placement_new_t A_2)
	{
	}

	/// <summary>
	/// Returns _Where as given and ignores the size, so the caller supplies storage large enough
	/// for the object built there.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, n.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	/// <summary>
	/// Reinterprets the pointer itself, not the value stored at it, unlike the Read* helpers.
	/// </summary>
	internal static unsafe DkEd.KeyEvent* CastToKeyEvent(std.erx* a)
	{
		return (DkEd.KeyEvent*)a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNonNull(std.ega* a)
	{
		return (bool)((*(long*)a != 0) ? true : false);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreEqualIterators(DkCore.ery* lhs, DkCore.ery* rhs)
	{
		return (bool)((*(long*)lhs == *(long*)rhs) ? true : false);
	}

	/// <summary>
	/// Steps by one 16-byte element, matching the stride of GetRangeBegin and the NativeRecord102
	/// offset helper.
	/// </summary>
	internal static unsafe DkCore.ery* AdvanceIterator(DkCore.ery* a)
	{
		*(long*)a = *(long*)a + 16L;
		return a;
	}

	internal static unsafe std.ega* ReadIteratorPointer(DkCore.ery* a)
	{
		return (std.ega*)(*(long*)a);
	}

	/// <summary>
	/// Begin iterator for a NativeRecord102 block, at block + 24.
	/// </summary>
	internal static unsafe DkCore.ery* GetRangeBegin(DkCore.NativeRecord102* a, DkCore.ery* b)
	{
		*(long*)b = *(long*)a + 24L;
		return b;
	}

	internal static unsafe void ClearRange(DkCore.NativeRecord102* a)
	{
		agrx(a);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreEqualIterators(DkCore.esa* lhs, DkCore.esa* rhs)
	{
		return (bool)((*(long*)lhs == *(long*)rhs) ? true : false);
	}

	internal static unsafe DkCore.esa* AdvanceIterator(DkCore.esa* a)
	{
		*(long*)a = *(long*)a + 16L;
		return a;
	}

	internal static unsafe std.erj* ReadIteratorPointer(DkCore.esa* a)
	{
		return (std.erj*)(*(long*)a);
	}

	internal static unsafe void ClearContainer(DkCore.NativeRecord103* a)
	{
		agsh(a);
	}

	internal static unsafe DkCore.esa* GetBeginIterator(DkCore.NativeRecord101* a, DkCore.esa* b)
	{
		*(long*)b = *(long*)a + 24L;
		return b;
	}

	internal static unsafe void ClearCollection(DkCore.NativeRecord101* a)
	{
		agsl(a);
	}

	/// <summary>
	/// Same 16-byte stride and 24-byte header as the NativeRecord103 version: offset 2 gives block
	/// + 56.
	/// </summary>
	internal static unsafe DkCore.ery* GetIteratorAtOffset(DkCore.NativeRecord102* a, DkCore.ery* b, ulong offset)
	{
		*(long*)b = *(long*)a + (long)offset * 16L + 24L;
		return b;
	}

	internal static unsafe DkCore.esa* GetIteratorAtOffset(DkCore.NativeRecord101* a, DkCore.esa* b, ulong offset)
	{
		*(long*)b = *(long*)a + (long)offset * 16L + 24L;
		return b;
	}

	internal static unsafe DkCore.ery* AssignPointer(DkCore.ery* a, std.ega* ptr)
	{
		*(long*)a = (long)ptr;
		return a;
	}

	internal static unsafe std.ega* GetElementAt(DkCore.NativeRecord102* a, ulong idx)
	{
		return (std.ega*)(*(long*)a + (long)(idx * 16uL) + 24L);
	}

	internal static unsafe std.ega* GetElementAtAlt(DkCore.NativeRecord102* a, ulong idx)
	{
		return (std.ega*)(*(long*)a + (long)(idx * 16uL) + 24L);
	}

	internal static unsafe void FreeArrayData9(DkCore.Impl.ArrayData* p)
	{
		free((void*)p);
	}

	internal static unsafe DkCore.esa* AssignPointer(DkCore.esa* a, std.erj* ptr)
	{
		*(long*)a = (long)ptr;
		return a;
	}

	internal static unsafe std.bbi* GetElementAtIndex(DkCore.NativeRecord103* a, ulong idx)
	{
		return (std.bbi*)(*(long*)a + (long)(idx * 16uL) + 24L);
	}

	internal static unsafe void FreeArrayData10(DkCore.Impl.ArrayData* p)
	{
		free((void*)p);
	}

	/// <summary>
	/// Same zero test on the counter at offset 16 as the NativeRecord35 IsEmpty, here for a
	/// 16-byte-element block.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsEmpty(DkCore.NativeRecord107* a)
	{
		return (bool)((alir(*(long*)a + 16L, std.memory_order.memory_order_acquire) == 0uL) ? true : false);
	}

	internal static unsafe std.esw* GetElementAt(DkCore.NativeRecord107* a, ulong idx)
	{
		return (std.esw*)(*(long*)a + (long)(idx * 16uL) + 24L);
	}

	internal static unsafe std.esw* GetElementAtAlt(DkCore.NativeRecord107* a, ulong idx)
	{
		return (std.esw*)(*(long*)a + (long)(idx * 16uL) + 24L);
	}

	/// <summary>
	/// Requests capacity * 16 + 24 bytes from agti, so capacity 10 needs 184 bytes. alha then
	/// receives size and capacity with the same trailing 1 as AllocateItemArray.
	/// </summary>
	internal static unsafe DkCore.Impl.ArrayData* AllocateElementArray(ulong size, ulong capacity)
	{
		return alha((DkCore.Impl.ArrayData*)agti(capacity * 16uL + 24uL), size, capacity, 1uL);
	}

	internal static unsafe std.erj* GetElementAt(DkCore.NativeRecord101* a, ulong idx)
	{
		return (std.erj*)(*(long*)a + (long)(idx * 16uL) + 24L);
	}

	internal static unsafe std.erj* GetElementAtAlt(DkCore.NativeRecord101* a, ulong idx)
	{
		return (std.erj*)(*(long*)a + (long)(idx * 16uL) + 24L);
	}

	internal static unsafe void FreeArrayData11(DkCore.Impl.ArrayData* p)
	{
		free((void*)p);
	}

	internal static unsafe void FreeMemory4(void* ptr)
	{
		free(ptr);
	}

	internal static unsafe void FreeMemory5(void* ptr)
	{
		free(ptr);
	}

	internal static unsafe void FreeMemory6(void* ptr)
	{
		free(ptr);
	}

	/// <summary>
	/// The Alt reducers use the same divisors, so a hash lands in the same bucket through either
	/// family; for example, 1000 % 37 = 1 in both.
	/// </summary>
	internal static ulong HashBucketZeroAlt(ulong hash)
	{
		return 0uL;
	}

	internal static ulong HashModulo5Alt(ulong hash)
	{
		return hash % 5;
	}

	internal static ulong HashModulo17Alt(ulong hash)
	{
		return hash % 17;
	}

	internal static ulong HashModulo29Alt(ulong hash)
	{
		return hash % 29;
	}

	internal static ulong HashModulo37Alt(ulong hash)
	{
		return hash % 37;
	}

	internal static ulong HashModulo53Alt(ulong hash)
	{
		return hash % 53;
	}

	internal static ulong HashModulo67Alt(ulong hash)
	{
		return hash % 67;
	}

	internal static ulong HashModulo79Alt(ulong hash)
	{
		return hash % 79;
	}

	internal static ulong HashModulo97Alt(ulong hash)
	{
		return hash % 97;
	}

	internal static ulong HashModulo131Alt(ulong hash)
	{
		return hash % 131;
	}

	internal static ulong HashModulo193Alt(ulong hash)
	{
		return hash % 193;
	}

	internal static ulong HashModulo257Alt(ulong hash)
	{
		return hash % 257;
	}

	internal static ulong HashModulo389Alt(ulong hash)
	{
		return hash % 389;
	}

	internal static ulong HashModulo521Alt(ulong hash)
	{
		return hash % 521;
	}

	internal static ulong HashModulo769Alt(ulong hash)
	{
		return hash % 769;
	}

	internal static ulong HashModulo1031Alt(ulong hash)
	{
		return hash % 1031;
	}

	internal static ulong HashModulo1543Alt(ulong hash)
	{
		return hash % 1543;
	}

	internal static ulong HashModulo2053Alt(ulong hash)
	{
		return hash % 2053;
	}

	internal static ulong HashModulo3079Alt(ulong hash)
	{
		return hash % 3079;
	}

	internal static ulong HashModulo6151Alt(ulong hash)
	{
		return hash % 6151;
	}

	internal static ulong HashModulo12289Alt(ulong hash)
	{
		return hash % 12289;
	}

	internal static ulong HashModulo24593Alt(ulong hash)
	{
		return hash % 24593;
	}

	internal static ulong HashModulo49157Alt(ulong hash)
	{
		return hash % 49157;
	}

	internal static ulong HashModulo98317Alt(ulong hash)
	{
		return hash % 98317;
	}

	internal static ulong HashModulo196613Alt(ulong hash)
	{
		return hash % 196613;
	}

	internal static ulong HashModulo393241Alt(ulong hash)
	{
		return hash % 393241;
	}

	internal static ulong HashModulo786433Alt(ulong hash)
	{
		return hash % 786433;
	}

	internal static ulong HashModulo1572869Alt(ulong hash)
	{
		return hash % 1572869uL;
	}

	internal static ulong HashModulo3145739Alt(ulong hash)
	{
		return hash % 3145739uL;
	}

	internal static ulong HashModulo6291469Alt(ulong hash)
	{
		return hash % 6291469uL;
	}

	internal static ulong HashModulo12582917Alt(ulong hash)
	{
		return hash % 12582917uL;
	}

	internal static ulong HashModulo25165843Alt(ulong hash)
	{
		return hash % 25165843uL;
	}

	internal static ulong HashModulo50331653Alt(ulong hash)
	{
		return hash % 50331653uL;
	}

	internal static ulong HashModulo100663319Alt(ulong hash)
	{
		return hash % 100663319uL;
	}

	internal static ulong HashModulo201326611Alt(ulong hash)
	{
		return hash % 201326611uL;
	}

	internal static ulong HashModulo402653189Alt(ulong hash)
	{
		return hash % 402653189uL;
	}

	internal static ulong HashModulo805306457Alt(ulong hash)
	{
		return hash % 805306457uL;
	}

	internal static ulong HashModulo1610612741Alt(ulong hash)
	{
		return hash % 1610612741uL;
	}

	internal static ulong HashModulo3221225473Alt(ulong hash)
	{
		return hash % 3221225473uL;
	}

	internal static ulong HashModulo4294967291Alt(ulong hash)
	{
		return hash % 4294967291uL;
	}

	/// <summary>
	/// These readers load the 8-byte value in the slot as a document, model, editor-mode or view
	/// address, without a type check.
	/// </summary>
	internal static unsafe DkModel.IDocument* ReadDocumentPointer(std.dyb* a)
	{
		return (DkModel.IDocument*)(*(long*)a);
	}

	internal static unsafe DkModel.Model* ReadModelPointer(std.esx* a)
	{
		return (DkModel.Model*)(*(long*)a);
	}

	internal static unsafe DkEd.EditorModeInterface* ReadEditorModePointer(std.esc* a)
	{
		return (DkEd.EditorModeInterface*)(*(long*)a);
	}

	internal static unsafe DkDraw.View* ReadViewPointer(std.erj* a)
	{
		return (DkDraw.View*)(*(long*)a);
	}

	internal static unsafe std.erj* Identity(std.erj* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.ega* ReadIteratorValue(std.ega** _It)
	{
		return *_It;
	}

	internal static unsafe std.esw* Identity(std.esw* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.bbi* ReadIteratorValue(std.bbi** _It)
	{
		return *_It;
	}

	/// <summary>
	/// Passes [_First, _Last) and _Dest to agwx and returns its result.
	/// </summary>
	internal static unsafe std.esw* CopyRangeForward(std.esw* _First, std.esw* _Last, std.esw* _Dest)
	{
		return agwx(_First, _Last, _Dest);
	}

	internal static unsafe std.esw* ReadIteratorValue(std.esw** _It)
	{
		return *_It;
	}

	/// <summary>
	/// Divides the byte distance by 16 with a shift, so addresses 48 bytes apart give 3. The shift
	/// is arithmetic on a signed value, so a reversed pair gives a negative count.
	/// </summary>
	internal static unsafe long CountElementsBetween(std.esw** _First, std.esw** _Last)
	{
		return (*(long*)_Last - *(long*)_First) >> 4;
	}

	internal static unsafe std.esw* ReadElementAtOffset(std.esw** _It, long _Off)
	{
		return *_It;
	}

	internal static unsafe std.erj* ReadIteratorValue(std.erj** _It)
	{
		return *_It;
	}

	/// <summary>
	/// Same argument reading as ReallocateArrayData: size from a, capacity from b.
	/// </summary>
	internal static unsafe DkCore.Impl.ArrayData* ReallocateElementArray(DkCore.Impl.ArrayData* ptr, ulong* a, ulong* b)
	{
		ulong capacity = (ulong)(*(long*)b);
		ulong size = (ulong)(*(long*)a);
		return alha(ptr, size, capacity, 1uL);
	}

	/// <summary>
	/// Copies the 8-byte value from A_0 into a and returns a so assignments can be chained.
	/// </summary>
	[SpecialName]
	internal static unsafe DkCore.erl* AssignValue(DkCore.erl* a, DkCore.erl* A_0)
	{
		*(long*)a = *(long*)A_0;
		return a;
	}

	internal static unsafe DkEd.EditorModeInterface* ReadEditorModePointerAlt(std.etu* a)
	{
		return (DkEd.EditorModeInterface*)(*(long*)a);
	}

	internal static unsafe DkModel.Model* ReadModelPointerAlt(std.eus* a)
	{
		return (DkModel.Model*)(*(long*)a);
	}

	internal static unsafe DkModel.IDocument* ReadDocumentPointerAlt(std.dyv* a)
	{
		return (DkModel.IDocument*)(*(long*)a);
	}

	internal static unsafe DkDraw.View* ReadViewPointerAlt(std.eto* a)
	{
		return (DkDraw.View*)(*(long*)a);
	}

	internal static unsafe std.esg* Identity(std.esg* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.esf* Identity(std.esf* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.ese* Identity(std.ese* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The SortRangeNoOp overloads leave the range in its existing order.
	/// </summary>
	internal static unsafe void SortRangeNoOp(std.ega** _First, std.ega** _Last)
	{
	}

	internal static unsafe void SortRangeNoOp(std.bbi** _First, std.bbi** _Last)
	{
	}

	internal static unsafe void SortRangeNoOp(std.esw** _First, std.esw** _Last)
	{
	}

	internal static unsafe void AssignIterator(std.esw** _It, std.esw** _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	internal static unsafe void SortRangeNoOp(std.erj** _First, std.erj** _Last)
	{
	}

	internal static unsafe std.esw* Identity2(std.esw* _Arg)
	{
		return _Arg;
	}

	[SpecialName]
	internal static unsafe DkCore.dd.__l2.erm* AssignValue(DkCore.dd.__l2.erm* a, DkCore.dd.__l2.erm* A_0)
	{
		*(long*)a = *(long*)A_0;
		return a;
	}

	internal static unsafe std.esw** Identity(std.esw** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.esw* Identity3(std.esw* _Val)
	{
		return _Val;
	}

	internal static unsafe void delete(void* A_0, void* A_1, ab.__clr_placement_new_t A_2)
	{
	}

	internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, ab.__clr_placement_new_t __unnamed002)
	{
		return _Where;
	}

	internal static void NoOpInitialize()
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNonNull(std.exr* a)
	{
		return (bool)((*(long*)a != 0) ? true : false);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNonNull(std.exs* a)
	{
		return (bool)((*(long*)a != 0) ? true : false);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNonNull(std.ext* a)
	{
		return (bool)((*(long*)a != 0) ? true : false);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNonNull(std.exu* a)
	{
		return (bool)((*(long*)a != 0) ? true : false);
	}

	/// <summary>
	/// The slot holds a GCHandle in IntPtr form; converting it back and reading Target yields the
	/// dialog. A zero slot, as left by FreeEditorDialogHandle, makes the conversion throw
	/// InvalidOperationException. A target of another type makes the cast throw
	/// InvalidCastException.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe Fensarex.Editor.IEditorDialog GetEditorDialogFromHandle(HandleSlot* a)
	{
		IntPtr value = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)value;
		return (Fensarex.Editor.IEditorDialog)gCHandle.Target;
	}

	/// <summary>
	/// Replaces the target of the handle already in the slot instead of allocating one, so the slot
	/// must hold a live handle. The slot value itself is unchanged, and a is returned for chaining.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe HandleSlot* SetEditorDialogHandle(HandleSlot* a, Fensarex.Editor.IEditorDialog t)
	{
		IntPtr value = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = t;
		return a;
	}

	/// <summary>
	/// Reads the handle from the slot, frees it, then zeroes the slot. A second call then fails at
	/// the conversion instead of acting on a stale handle value.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeEditorDialogHandle(HandleSlot* a)
	{
		IntPtr value = new IntPtr(*(long*)a);
		GCHandle gCHandle = (GCHandle)value;
		// After Free the old handle value is no longer valid, which is why the slot is cleared
		// right after.
		gCHandle.Free();
		*(long*)a = 0L;
	}
}
