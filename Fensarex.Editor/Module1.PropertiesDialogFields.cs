/*
 * Gives the property-dialog code pointer-level access to native containers and values. Most
 * containers are a record whose first 8 bytes hold the address of a block. Elements start 24 bytes
 * into that block and sit at a fixed stride: 72 bytes for DoublePropertyValue and ButtonInfo, 16
 * for grid-portion, list-option, object, category and property items, and 4 for Date. The begin,
 * offset, index and advance helpers for one container must therefore all use the same stride.
 * Cursors are 8-byte slots that hold an element address and are compared and moved in place. The
 * rest are field-pointer readers, modulo bucket selectors, identity and no-op helpers,
 * serialization wrappers that return their stream for chaining, and conversions of native dates
 * and small integers.
 */
using System;
using System.Runtime.InteropServices;
using Ap2d;
using DkCore;
using DkCore.Impl;
using DkImg;
using DkProp;
using DkProp.PropertiesDialog;
using al;
using std;
using Object = DkProp.PropertiesDialog.Object;

internal partial class Module1
{
	/// <summary>
	/// Compares only the first 8 bytes of each cursor, which is the element address each one holds.
	/// Two cursors into the same block are equal when they point at the same element.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool BytesEqualBtj(btj* lhs, btj* rhs)
	{
		return *(long*)lhs == *(long*)rhs;
	}

	/// <summary>
	/// Moves the cursor in place by one 72-byte element, the stride that GetDoublePropertyValueAt
	/// and ComputeBtkOffset72 use. It returns the same cursor so calls can be chained. The caller
	/// must compare against an end cursor with BytesEqualBtj before reading through it.
	/// </summary>
	internal unsafe static btj* AdvanceBtj72(btj* a)
	{
		*(long*)a += 72L;
		return a;
	}

	/// <summary>
	/// Reads the element address stored in the cursor; the value itself is not read.
	/// </summary>
	internal unsafe static DoublePropertyValue* ReadDoublePropertyValuePtr(btj* a)
	{
		return *(DoublePropertyValue**)a;
	}

	/// <summary>
	/// Writes the address of element 0, the block address plus the 24-byte header, into b. This
	/// equals ComputeBtkOffset72 with offset 0: for a block at 1000 the cursor becomes 1024.
	/// </summary>
	internal unsafe static btj* ComputeBtkBegin24(NativeRecord82* a, btj* b)
	{
		*(long*)b = *(long*)a + 24L;
		return b;
	}

	/// <summary>
	/// Reinterprets the pointer without reading memory; AsULongPtr and AsHmPtr below do the same
	/// for their types.
	/// </summary>
	internal unsafe static bool* AsBoolPtr(bsf* a)
	{
		return (bool*)a;
	}

	internal unsafe static ulong* AsULongPtr(bvg* a)
	{
		return (ulong*)a;
	}

	/// <summary>
	/// Begin cursor for a 16-byte-stride container; it gives the same address as ComputeFknOffset16
	/// with offset 0, the block address plus 24.
	/// </summary>
	internal unsafe static FjuCursor* ComputeFknBegin24(NativeRecord109* a, FjuCursor* b)
	{
		*(long*)b = *(long*)a + 24L;
		return b;
	}

	/// <summary>
	/// Delegates to ahsf with the record; ClearDgh below does the same through ahsm.
	/// </summary>
	internal unsafe static void ClearFkn(NativeRecord109* a)
	{
		ahsf(a);
	}

	internal unsafe static FjxCursor* ComputeFkoBegin24(NativeRecord110* a, FjxCursor* b)
	{
		*(long*)b = *(long*)a + 24L;
		return b;
	}

	internal unsafe static void ClearDgh(NativeRecord83* a)
	{
		ahsm(a);
	}

	internal unsafe static FjyCursor* ComputeEhjBegin24(NativeRecord108* a, FjyCursor* b)
	{
		*(long*)b = *(long*)a + 24L;
		return b;
	}

	internal unsafe static HashNode* AsHmPtr(bgj* a)
	{
		return (HashNode*)a;
	}

	/// <summary>
	/// Each Read...Ptr helper here loads the 8-byte pointer stored at its argument and casts it to
	/// the named field type. No type check is made, so the slot must really hold that kind of
	/// field.
	/// </summary>
	internal unsafe static ButtonHolder* ReadButtonHolderPtr(fla* a)
	{
		return *(ButtonHolder**)a;
	}

	internal unsafe static StrakonIndexFieldInterface* ReadStrakonIndexFieldPtr(flb* a)
	{
		return *(StrakonIndexFieldInterface**)a;
	}

	internal unsafe static OptionalListField* ReadOptionalListFieldPtr(fkq* a)
	{
		return *(OptionalListField**)a;
	}

	internal unsafe static OptionalNumberField* ReadOptionalNumberFieldPtr(fkr* a)
	{
		return *(OptionalNumberField**)a;
	}

	internal unsafe static flc* ReadFlcPtr(fks* a)
	{
		return *(flc**)a;
	}

	internal unsafe static OptionalTextFieldInterface* ReadOptionalTextFieldPtr(fld* a)
	{
		return *(OptionalTextFieldInterface**)a;
	}

	internal unsafe static Field* ReadFieldPtr(fkt* a)
	{
		return *(Field**)a;
	}

	internal unsafe static TextFieldInterface* ReadTextFieldPtr(fle* a)
	{
		return *(TextFieldInterface**)a;
	}

	internal unsafe static GridPortionsDefinitionField* ReadGridPortionsDefinitionFieldPtr(fku* a)
	{
		return *(GridPortionsDefinitionField**)a;
	}

	internal unsafe static ListField* ReadListFieldPtr(fkv* a)
	{
		return *(ListField**)a;
	}

	internal unsafe static NumberField* ReadNumberFieldPtr(fkw* a)
	{
		return *(NumberField**)a;
	}

	internal unsafe static BoolField* ReadBoolFieldPtr(fkx* a)
	{
		return *(BoolField**)a;
	}

	internal unsafe static Category* ReadCategoryPtr(elx* a)
	{
		return *(Category**)a;
	}

	/// <summary>
	/// Cursor to element offset with a 72-byte stride: block + offset * 72 + 24. For offset 2 on a
	/// block at 1000 this gives 1000 + 144 + 24 = 1168, the same address
	/// GetDoublePropertyValueAt(a, 2) returns.
	/// </summary>
	internal unsafe static btj* ComputeBtkOffset72(NativeRecord82* a, btj* b, ulong offset)
	{
		*(long*)b = *(long*)a + (long)offset * 72L + 24L;
		return b;
	}

	/// <summary>
	/// Same layout with a 16-byte stride: offset 3 on a block at 1000 gives 1000 + 48 + 24 = 1072.
	/// </summary>
	internal unsafe static FjuCursor* ComputeFknOffset16(NativeRecord109* a, FjuCursor* b, ulong offset)
	{
		*(long*)b = *(long*)a + (long)offset * 16L + 24L;
		return b;
	}

	internal unsafe static FjxCursor* ComputeFkoOffset16(NativeRecord110* a, FjxCursor* b, ulong offset)
	{
		*(long*)b = *(long*)a + (long)offset * 16L + 24L;
		return b;
	}

	internal unsafe static Object* ReadObjectPtr(fjt* a)
	{
		return *(Object**)a;
	}

	internal unsafe static FjyCursor* ComputeEhjOffset16(NativeRecord108* a, FjyCursor* b, ulong offset)
	{
		*(long*)b = *(long*)a + (long)offset * 16L + 24L;
		return b;
	}

	/// <summary>
	/// Points the cursor at an element address obtained elsewhere, such as from GetFknItemAt, so it
	/// can then be advanced or compared.
	/// </summary>
	internal unsafe static FjuCursor* AssignFjuPtr(FjuCursor* a, FjuValue* ptr)
	{
		*(long*)a = (long)ptr;
		return a;
	}

	internal unsafe static FjxCursor* AssignFjxPtr(FjxCursor* a, FjxValue* ptr)
	{
		*(long*)a = (long)ptr;
		return a;
	}

	internal unsafe static FjyCursor* AssignFjyPtr(FjyCursor* a, FjyValue* ptr)
	{
		*(long*)a = (long)ptr;
		return a;
	}

	/// <summary>
	/// Passes the address of the 8-byte slot at block + 16 to alir with acquire ordering and
	/// reports true when the result is zero. IsBwfSizeAboveOne reads the same slot and tests for
	/// more than one. The record must already point at a block, because the block address is
	/// dereferenced first.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsBwfEmpty(NativeRecord2* a)
	{
		return alir(*(long*)a + 16L, memory_order.memory_order_acquire) == 0uL;
	}

	/// <summary>
	/// Returns element idx of a 16-byte-stride block with no bounds check; GetGridPortionAtAlt
	/// computes exactly the same address.
	/// </summary>
	internal unsafe static GridPortionData* GetGridPortionAt(NativeRecord2* a, ulong idx)
	{
		return (GridPortionData*)(*(long*)a + (long)(idx * 16uL) + 24L);
	}

	internal unsafe static GridPortionData* GetGridPortionAtAlt(NativeRecord2* a, ulong idx)
	{
		return (GridPortionData*)(*(long*)a + (long)(idx * 16uL) + 24L);
	}

	/// <summary>
	/// Passes the block straight to free; the FreeArrayData and FreeMemory variants below differ
	/// only in name and parameter type.
	/// </summary>
	internal unsafe static void FreeArrayData13(ArrayData* p)
	{
		free(p);
	}

	internal unsafe static btj* AssignBtjPtr(btj* a, DoublePropertyValue* ptr)
	{
		*(long*)a = (long)ptr;
		return a;
	}

	/// <summary>
	/// Element address at idx * 72 + 24 past the block start, so idx 0 is the first element right
	/// after the 24-byte header.
	/// </summary>
	internal unsafe static DoublePropertyValue* GetDoublePropertyValueAt(NativeRecord82* a, ulong idx)
	{
		return (DoublePropertyValue*)(*(long*)a + (long)(idx * 72uL) + 24L);
	}

	/// <summary>
	/// GetFknItemAtAlt below is identical; both return the 16-byte-stride address idx * 16 + 24
	/// past the block start.
	/// </summary>
	internal unsafe static FjuValue* GetFknItemAt(NativeRecord109* a, ulong idx)
	{
		return (FjuValue*)(*(long*)a + (long)(idx * 16uL) + 24L);
	}

	internal unsafe static FjuValue* GetFknItemAtAlt(NativeRecord109* a, ulong idx)
	{
		return (FjuValue*)(*(long*)a + (long)(idx * 16uL) + 24L);
	}

	internal unsafe static void FreeArrayDataA(ArrayData* p)
	{
		free(p);
	}

	internal unsafe static FjxValue* GetFkoItemAt(NativeRecord110* a, ulong idx)
	{
		return (FjxValue*)(*(long*)a + (long)(idx * 16uL) + 24L);
	}

	/// <summary>
	/// ButtonInfo elements also use the 72-byte stride, which matches the 72-byte size that
	/// DeleteButtonInfo releases.
	/// </summary>
	internal unsafe static ButtonInfo* GetButtonInfoAt(NativeRecord83* a, ulong idx)
	{
		return (ButtonInfo*)(*(long*)a + (long)(idx * 72uL) + 24L);
	}

	internal unsafe static void FreeArrayDataB2(ArrayData* p)
	{
		free(p);
	}

	internal unsafe static FjyValue* GetEhjItemAt(NativeRecord108* a, ulong idx)
	{
		return (FjyValue*)(*(long*)a + (long)(idx * 16uL) + 24L);
	}

	internal unsafe static void FreeMemoryF(void* ptr)
	{
		free(ptr);
	}

	internal unsafe static void FreeMemoryH(void* ptr)
	{
		free(ptr);
	}

	internal unsafe static void FreeMemoryJ(void* ptr)
	{
		free(ptr);
	}

	/// <summary>
	/// Bucket selectors for hash tables of fixed sizes. Each one reduces a hash modulo one size, so
	/// the caller must use the selector that matches the current bucket count. This one is for a
	/// single bucket and maps every hash to 0.
	/// </summary>
	internal static ulong HashBucket1(ulong hash)
	{
		return 0uL;
	}

	/// <summary>
	/// For example, hash 23 falls in bucket 23 % 5 = 3; results always lie in 0..4.
	/// </summary>
	internal static ulong HashBucket5(ulong hash)
	{
		return hash % 5uL;
	}

	internal static ulong HashBucket17(ulong hash)
	{
		// Hash 100 lands in bucket 100 % 17 = 15.
		return hash % 17uL;
	}

	internal static ulong HashBucket29(ulong hash)
	{
		return hash % 29uL;
	}

	internal static ulong HashBucket37(ulong hash)
	{
		return hash % 37uL;
	}

	internal static ulong HashBucket53(ulong hash)
	{
		return hash % 53uL;
	}

	internal static ulong HashBucket67(ulong hash)
	{
		return hash % 67uL;
	}

	internal static ulong HashBucket79(ulong hash)
	{
		return hash % 79uL;
	}

	internal static ulong HashBucket97(ulong hash)
	{
		return hash % 97uL;
	}

	internal static ulong HashBucket131(ulong hash)
	{
		return hash % 131uL;
	}

	internal static ulong HashBucket193(ulong hash)
	{
		return hash % 193uL;
	}

	internal static ulong HashBucket257(ulong hash)
	{
		return hash % 257uL;
	}

	internal static ulong HashBucket389(ulong hash)
	{
		return hash % 389uL;
	}

	internal static ulong HashBucket521(ulong hash)
	{
		return hash % 521uL;
	}

	internal static ulong HashBucket769(ulong hash)
	{
		return hash % 769uL;
	}

	internal static ulong HashBucket1031(ulong hash)
	{
		return hash % 1031uL;
	}

	internal static ulong HashBucket1543(ulong hash)
	{
		return hash % 1543uL;
	}

	internal static ulong HashBucket2053(ulong hash)
	{
		return hash % 2053uL;
	}

	internal static ulong HashBucket3079(ulong hash)
	{
		return hash % 3079uL;
	}

	internal static ulong HashBucket6151(ulong hash)
	{
		return hash % 6151uL;
	}

	internal static ulong HashBucket12289(ulong hash)
	{
		return hash % 12289uL;
	}

	internal static ulong HashBucket24593(ulong hash)
	{
		return hash % 24593uL;
	}

	internal static ulong HashBucket49157(ulong hash)
	{
		return hash % 49157uL;
	}

	internal static ulong HashBucket98317(ulong hash)
	{
		return hash % 98317uL;
	}

	internal static ulong HashBucket196613(ulong hash)
	{
		return hash % 196613uL;
	}

	internal static ulong HashBucket393241(ulong hash)
	{
		return hash % 393241uL;
	}

	internal static ulong HashBucket786433(ulong hash)
	{
		return hash % 786433uL;
	}

	internal static ulong HashBucket1572869(ulong hash)
	{
		return hash % 1572869uL;
	}

	internal static ulong HashBucket3145739(ulong hash)
	{
		return hash % 3145739uL;
	}

	internal static ulong HashBucket6291469(ulong hash)
	{
		return hash % 6291469uL;
	}

	internal static ulong HashBucket12582917(ulong hash)
	{
		return hash % 12582917uL;
	}

	internal static ulong HashBucket25165843(ulong hash)
	{
		return hash % 25165843uL;
	}

	internal static ulong HashBucket50331653(ulong hash)
	{
		return hash % 50331653uL;
	}

	internal static ulong HashBucket100663319(ulong hash)
	{
		return hash % 100663319uL;
	}

	internal static ulong HashBucket201326611(ulong hash)
	{
		return hash % 201326611uL;
	}

	internal static ulong HashBucket402653189(ulong hash)
	{
		return hash % 402653189uL;
	}

	internal static ulong HashBucket805306457(ulong hash)
	{
		return hash % 805306457uL;
	}

	internal static ulong HashBucket1610612741(ulong hash)
	{
		return hash % 1610612741uL;
	}

	internal static ulong HashBucket3221225473(ulong hash)
	{
		return hash % 3221225473uL;
	}

	/// <summary>
	/// The largest size in this series. Because the hash is 64-bit, any larger value still reduces
	/// into 0..4294967290.
	/// </summary>
	internal static ulong HashBucket4294967291(ulong hash)
	{
		return hash % 4294967291uL;
	}

	/// <summary>
	/// Reads the Object pointer held in the first 8 bytes of a 16-byte item; DxoPointersEqual
	/// compares those same 8 bytes of two items.
	/// </summary>
	internal unsafe static Object* ReadObjectPtrDxo(FjxValue* a)
	{
		return *(Object**)a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool DxoPointersEqual(FjxValue* _Left, FjxValue* _Right)
	{
		return *(long*)_Left == *(long*)_Right;
	}

	internal unsafe static Category* ReadCategoryPtrCpz(FjyValue* a)
	{
		return *(Category**)a;
	}

	internal unsafe static Field* ReadFieldPtrCqa(CqaHandle* a)
	{
		return *(Field**)a;
	}

	internal unsafe static ButtonHolder* ReadButtonHolderPtrCqb(CqbHandle* a)
	{
		return *(ButtonHolder**)a;
	}

	internal unsafe static TextFieldInterface* ReadTextFieldPtrCqc(CqcHandle* a)
	{
		return *(TextFieldInterface**)a;
	}

	internal unsafe static OptionalTextFieldInterface* ReadOptionalTextFieldPtrCqd(CqdHandle* a)
	{
		return *(OptionalTextFieldInterface**)a;
	}

	internal unsafe static BoolField* ReadBoolFieldPtrCqe(CqeHandle* a)
	{
		return *(BoolField**)a;
	}

	internal unsafe static flc* ReadFlcPtrCqf(CqfHandle* a)
	{
		return *(flc**)a;
	}

	internal unsafe static NumberField* ReadNumberFieldPtrCqg(CqgHandle* a)
	{
		return *(NumberField**)a;
	}

	internal unsafe static OptionalNumberField* ReadOptionalNumberFieldPtrCqh(CqhHandle* a)
	{
		return *(OptionalNumberField**)a;
	}

	/// <summary>
	/// List items store the option pointer in their first 8 bytes; this reads that pointer without
	/// touching the option.
	/// </summary>
	internal unsafe static ListFieldOption* ReadListFieldOptionPtr(FjuValue* a)
	{
		return *(ListFieldOption**)a;
	}

	internal unsafe static ListField* ReadListFieldPtrCqj(CqjHandle* a)
	{
		return *(ListField**)a;
	}

	internal unsafe static OptionalListField* ReadOptionalListFieldPtrCqk(CqkHandle* a)
	{
		return *(OptionalListField**)a;
	}

	internal unsafe static StrakonIndexFieldInterface* ReadStrakonIndexFieldPtrCqm(CqmHandle* a)
	{
		return *(StrakonIndexFieldInterface**)a;
	}

	internal unsafe static GridPortionsDefinitionField* ReadGridPortionsDefinitionFieldPtrCql(CqlHandle* a)
	{
		return *(GridPortionsDefinitionField**)a;
	}

	/// <summary>
	/// Identity helpers: each one returns its argument unchanged and touches no memory.
	/// </summary>
	internal unsafe static FjuValue* ForwardCqiPtr(FjuValue* _Arg)
	{
		return _Arg;
	}

	internal unsafe static CqkHandle* ForwardCqkPtr(CqkHandle* _Arg)
	{
		return _Arg;
	}

	internal unsafe static CqhHandle* ForwardCqhPtr(CqhHandle* _Arg)
	{
		return _Arg;
	}

	internal unsafe static CqfHandle* ForwardCqfPtr(CqfHandle* _Arg)
	{
		return _Arg;
	}

	internal unsafe static CqaHandle* ForwardCqaPtr(CqaHandle* _Arg)
	{
		return _Arg;
	}

	internal unsafe static FjxValue* ForwardDxoPtr(FjxValue* _Arg)
	{
		return _Arg;
	}

	internal unsafe static CqlHandle* ForwardCqlPtr(CqlHandle* _Arg)
	{
		return _Arg;
	}

	internal unsafe static CqjHandle* ForwardCqjPtr(CqjHandle* _Arg)
	{
		return _Arg;
	}

	internal unsafe static CqgHandle* ForwardCqgPtr(CqgHandle* _Arg)
	{
		return _Arg;
	}

	internal unsafe static CqeHandle* ForwardCqePtr(CqeHandle* _Arg)
	{
		return _Arg;
	}

	internal unsafe static FjyValue* ForwardCpzPtr(FjyValue* _Arg)
	{
		return _Arg;
	}

	internal unsafe static DoublePropertyValue* ForwardDoublePropertyValuePtr(DoublePropertyValue* _Val)
	{
		return _Val;
	}

	internal unsafe static HelpImage.Id* ForwardHelpImageIdPtr(HelpImage.Id* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Takes a range and does nothing; the other NoOp range helpers likewise read neither bound.
	/// </summary>
	internal unsafe static void NoOpGridPortionRange(GridPortionData* _First, GridPortionData* _Last)
	{
	}

	/// <summary>
	/// Reads the element address held in an iterator slot.
	/// </summary>
	internal unsafe static GridPortionData* DereferenceGridPortionIt(GridPortionData** _It)
	{
		return *_It;
	}

	internal unsafe static FjuValue* DereferenceCqiIt(FjuValue** _It)
	{
		return *_It;
	}

	internal unsafe static ButtonInfo* DereferenceButtonInfoIt(ButtonInfo** _It)
	{
		return *_It;
	}

	/// <summary>
	/// Swaps the two pointer slots through a temporary; passing the same slot twice leaves it
	/// unchanged.
	/// </summary>
	internal unsafe static void SwapModelPtrs(Model** _Left, Model** _Right)
	{
		Model* ptr = *_Left;
		*_Left = *_Right;
		*_Right = ptr;
	}

	internal unsafe static void SwapObjectPtrs(Object** _Left, Object** _Right)
	{
		Object* ptr = *_Left;
		*_Left = *_Right;
		*_Right = ptr;
	}

	/// <summary>
	/// Sets the cursor to a null address, which compares equal under BytesEqualFne only to another
	/// zeroed cursor.
	/// </summary>
	internal unsafe static fne* ZeroFnePtr(fne* a)
	{
		*(long*)a = 0L;
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool BytesEqualFne(fne* lhs, fne* rhs)
	{
		return *(long*)lhs == *(long*)rhs;
	}

	/// <summary>
	/// Advances by one 16-byte element, the stride that ComputeBwfOffset16 and GetGridPortionAt
	/// use.
	/// </summary>
	internal unsafe static fne* AdvanceFne16(fne* a)
	{
		*(long*)a += 16L;
		return a;
	}

	internal unsafe static GridPortionData* ReadGridPortionDataPtr(fne* a)
	{
		return *(GridPortionData**)a;
	}

	internal unsafe static ListFieldOption* ReadListFieldOptionPtrFkp(fkp* a)
	{
		return *(ListFieldOption**)a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsBwfSizeAboveOne(NativeRecord2* a)
	{
		return alir(*(long*)a + 16L, memory_order.memory_order_acquire) > 1uL;
	}

	/// <summary>
	/// Forwards the record and the element pointer to aibf.
	/// </summary>
	internal unsafe static void AppendGridPortion(NativeRecord2* a, GridPortionData* @object)
	{
		aibf(a, @object);
	}

	internal unsafe static fne* ComputeBwfBegin24(NativeRecord2* a, fne* b)
	{
		*(long*)b = *(long*)a + 24L;
		return b;
	}

	internal unsafe static DoublePropertyValue* AsDoublePropertyValuePtr(bia* a)
	{
		return (DoublePropertyValue*)a;
	}

	internal unsafe static fne* ComputeBwfOffset16(NativeRecord2* a, fne* b, ulong offset)
	{
		*(long*)b = *(long*)a + (long)offset * 16L + 24L;
		return b;
	}

	/// <summary>
	/// Requests capacity * 16 + 24 bytes from ahzr, enough for the 24-byte header plus capacity
	/// 16-byte elements; capacity 4 gives 88 bytes. It then passes the block, size, capacity and 1
	/// to alha. Capacity must stay small enough that capacity * 16 + 24 fits in 64 bits.
	/// </summary>
	internal unsafe static ArrayData* AllocateArrayData5(ulong size, ulong capacity)
	{
		return alha((ArrayData*)ahzr(capacity * 16uL + 24uL), size, capacity, 1uL);
	}

	internal unsafe static fne* AssignFnePtr(fne* a, GridPortionData* ptr)
	{
		*(long*)a = (long)ptr;
		return a;
	}

	internal unsafe static bia* ForwardBiaPtr(bia* _Arg)
	{
		return _Arg;
	}

	internal unsafe static DoublePropertyValue* ForwardDoublePropertyValuePtrA(DoublePropertyValue* _Arg)
	{
		return _Arg;
	}

	internal unsafe static DoublePropertyValue* ForwardDoublePropertyValuePtrB(DoublePropertyValue* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void NoOpGridPortionPtrRange(GridPortionData** _First, GridPortionData** _Last)
	{
	}

	internal unsafe static void NoOpGridPortionRangeB(GridPortionData* _First, GridPortionData* _Last)
	{
	}

	internal unsafe static GridPortionData* OffsetGridPortionIt(GridPortionData** _It, long _Off)
	{
		return *_It;
	}

	internal unsafe static void NoOpCqiRange(FjuValue** _First, FjuValue** _Last)
	{
	}

	internal unsafe static void NoOpButtonInfoRange(ButtonInfo** _First, ButtonInfo** _Last)
	{
	}

	internal unsafe static Model** ForwardModelPtrPtr(Model** _Arg)
	{
		return _Arg;
	}

	internal unsafe static Object** ForwardObjectPtrPtr(Object** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reads size from a and capacity from b as 64-bit values and passes them with the existing
	/// block to alha. Unlike AllocateArrayData5, no new memory is requested here.
	/// </summary>
	internal unsafe static ArrayData* ReallocateArrayData3(ArrayData* ptr, ulong* a, ulong* b)
	{
		ulong size;
		ulong capacity = (ulong)(*(long*)b);
		size = (ulong)(*(long*)a);
		return alha(ptr, size, capacity, 1uL);
	}

	/// <summary>
	/// aibi runs while the record still holds the old block address, and only then is the record
	/// pointed at newData. Reversing the two steps would hand aibi the new block instead.
	/// </summary>
	internal unsafe static void ReplaceBwfData(NativeRecord2* a, ArrayData* newData)
	{
		aibi(a);
		*(long*)a = (long)newData;
	}

	/// <summary>
	/// Copies the 8-byte address from _UIt into _It, so both slots then refer to the same element.
	/// </summary>
	internal unsafe static void CopyGridPortionIt(GridPortionData** _It, GridPortionData** _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	internal unsafe static void DestroyButtonInfo(ButtonInfo* _Obj)
	{
		alms(_Obj);
	}

	internal unsafe static GridPortionData* ForwardGridPortionPtr(GridPortionData* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Runs alms on the element, then releases 72 bytes with delete only when bit 0 of flags is
	/// set. With flags 0 the memory stays allocated. The pointer is returned either way.
	/// </summary>
	internal unsafe static void* DeleteButtonInfo(ButtonInfo* a, uint flags)
	{
		alms(a);
		if ((flags & 1) != 0)
		{
			delete(a, 72uL);
		}
		return a;
	}

	internal unsafe static void NoOpCjo(cjo* a)
	{
	}

	/// <summary>
	/// Chooses between two copy calls for the range first..last into dest. True uses aidk, the call
	/// CopyGridPortionsForward makes; false uses aidl, the call CopyGridPortionsBackward makes.
	/// Neither call's result is returned here.
	/// </summary>
	internal unsafe static void CopyGridPortionsByMode([MarshalAs(UnmanagedType.U1)] bool isUnique, GridPortionData* first, GridPortionData* last, GridPortionData* dest)
	{
		if (isUnique)
		{
			aidk(first, last, dest);
		}
		else
		{
			aidl(first, last, dest);
		}
	}

	internal unsafe static GridPortionData* ReadGridPortionIt(GridPortionData** _Val)
	{
		return *_Val;
	}

	internal unsafe static GridPortionData** ForwardGridPortionPtrPtr(GridPortionData** _Arg)
	{
		return _Arg;
	}

	internal unsafe static GridPortionData* CopyGridPortionsForward(GridPortionData* _First, GridPortionData* _Last, GridPortionData* _Dest)
	{
		return aidk(_First, _Last, _Dest);
	}

	/// <summary>
	/// Subtracts the stored addresses and shifts right by 4, which divides the byte distance by the
	/// 16-byte element size: slots holding 1000 and 1048 give 3 elements. Both slots must point
	/// into the same block, with _First not after _Last.
	/// </summary>
	internal unsafe static long CountGridPortions(GridPortionData** _First, GridPortionData** _Last)
	{
		return *(long*)_Last - *(long*)_First >> 4;
	}

	internal unsafe static GridPortionData* CopyGridPortionsBackward(GridPortionData* _First, GridPortionData* _Last, GridPortionData* _Dest)
	{
		return aidl(_First, _Last, _Dest);
	}

	internal unsafe static GridPortionData* ForwardGridPortionPtrA(GridPortionData* _Val)
	{
		return _Val;
	}

	internal unsafe static GridPortionData* ForwardGridPortionPtrB(GridPortionData* _Val)
	{
		return _Val;
	}

	internal unsafe static GridPortionData* ForwardGridPortionPtrC(GridPortionData* _Arg)
	{
		return _Arg;
	}

	internal unsafe static GridPortionData* ForwardGridPortionPtrD(GridPortionData* _Arg)
	{
		return _Arg;
	}

	internal unsafe static GridPortionData* ForwardGridPortionPtrE(GridPortionData* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// double.MaxValue, the largest finite double, about 1.8e308.
	/// </summary>
	internal static double MaxDoubleValue()
	{
		return double.MaxValue;
	}

	/// <summary>
	/// double.MinValue is the most negative finite double, not the smallest positive one; that is
	/// double.Epsilon.
	/// </summary>
	internal static double MinDoubleValue()
	{
		return double.MinValue;
	}

	internal unsafe static HashNode* ForwardHmPtr(HashNode* _Val)
	{
		return _Val;
	}

	internal unsafe static void NoOpXlRange(LocaleFacet* _Left, LocaleFacet* _Right)
	{
	}

	/// <summary>
	/// Does nothing, so memory set up with PlacementNew at where is not released by this call.
	/// </summary>
	internal unsafe static void delete(void* ptr, void* where, __clr_placement_new_t tag)
	{
	}

	/// <summary>
	/// Returns _Where unchanged without reserving memory. Size is not used, so the caller must
	/// already have at least size bytes at _Where.
	/// </summary>
	internal unsafe static void* PlacementNew(ulong size, void* _Where, __clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// amag takes the date first and the filer second; returning the filer lets reads be chained.
	/// </summary>
	internal unsafe static InFiler* ReadDateFromFiler(InFiler* filer, Date* date)
	{
		amag(date, filer);
		return filer;
	}

	internal unsafe static OutFiler* WriteDateToFiler(OutFiler* filer, Date* date)
	{
		amaf(date, filer);
		return filer;
	}

	internal unsafe static InFiler* ReadTimePointFromFiler(InFiler* filer, TimePoint* time)
	{
		amae(time, filer);
		return filer;
	}

	internal unsafe static OutFiler* WriteTimePointToFiler(OutFiler* filer, TimePoint* time)
	{
		amad(time, filer);
		return filer;
	}

	/// <summary>
	/// Uses the same amad call as WriteTimePointToFiler, passing the stream os in place of a filer.
	/// </summary>
	internal unsafe static pr* WriteTimePointToStream(pr* os, TimePoint* x)
	{
		amad(x, os);
		return os;
	}

	/// <summary>
	/// Takes the absolute difference as num or -num, whichever is not smaller, then compares it
	/// with eps inclusively. For 1.0 and 1.05 with eps 0.1 the difference is 0.05, so the result is
	/// true, and identical values give true even for eps 0. A NaN input makes the difference NaN,
	/// which is never &lt;= eps, so the result is false. A negative eps also always gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool DoublesNearlyEqual(double d1, double d2, double eps)
	{
		double num = d1 - d2;
		double value = ((num >= -num) ? num : (-num));
		return value <= eps;
	}

	/// <summary>
	/// The int sum is narrowed to 8 bits; in the default unchecked context 100 + 100 = 200 wraps to
	/// -56.
	/// </summary>
	internal static sbyte AddSByte(int lhs, int rhs)
	{
		return (sbyte)(lhs + rhs);
	}

	/// <summary>
	/// Wraps the same way: -100 - 100 = -200 becomes 56.
	/// </summary>
	internal static sbyte SubtractSByte(int lhs, int rhs)
	{
		return (sbyte)(lhs - rhs);
	}

	/// <summary>
	/// Writes through the pointer, which must be valid; AssignDouble does the same through a ref.
	/// </summary>
	internal unsafe static void StoreDouble(double val, double* result)
	{
		*result = val;
	}

	internal static void AssignDouble(ref double result, double val)
	{
		result = val;
	}

	internal unsafe static void StoreInt(int val, int* result)
	{
		*result = val;
	}

	internal unsafe static void StoreBool([MarshalAs(UnmanagedType.U1)] bool val, bool* result)
	{
		*result = val;
	}

	internal static void AssignBool(ref bool result, [MarshalAs(UnmanagedType.U1)] bool val)
	{
		result = val;
	}

	/// <summary>
	/// Year, month and day come from alzd, alze and alzf. The DateTime constructor throws
	/// ArgumentOutOfRangeException if they do not form a valid date, such as month 0 or 30
	/// February. The time of day is zero and Kind is Unspecified.
	/// </summary>
	internal unsafe static DateTime ToManagedDate(Date* nativeDate)
	{
		int year = alzd(nativeDate);
		int month = (int)alze(nativeDate);
		int day = (int)alzf(nativeDate);
		return new DateTime(year, month, day);
	}

	/// <summary>
	/// Builds the DateTime in a local before assigning it, so managedDate keeps its old value if
	/// the constructor throws on an invalid date.
	/// </summary>
	internal unsafe static void FillManagedDate(ref DateTime managedDate, Date* nativeDate)
	{
		int year = alzd(nativeDate);
		int month = (int)alze(nativeDate);
		int day = (int)alzf(nativeDate);
		DateTime value = new DateTime(year, month, day);
		managedDate = value;
	}

	/// <summary>
	/// Returns aifo's answer for the container, called with the argument 1.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasProperties(PropertyContainer* properties)
	{
		return aifo(properties, 1uL);
	}

	internal unsafe static void WriteIntToBnz(NativeRecord90* a, int* @object)
	{
		aawf(a, @object);
	}

	internal unsafe static void ClearDaj(NativeRecord23* a)
	{
		aigd(a);
	}

	internal unsafe static void ClearFou(NativeRecord86* a)
	{
		aigh(a);
	}

	/// <summary>
	/// Begin cursor for 16-byte property elements at block + 24, the same address
	/// ComputeBtsOffset16 gives for offset 0.
	/// </summary>
	internal unsafe static efz* ComputeBtsBegin24(NativeRecord84* a, efz* b)
	{
		*(long*)b = *(long*)a + 24L;
		return b;
	}

	internal unsafe static void WriteHmToBtv(NativeRecord91* a, HashNode* @object)
	{
		aikn(a, @object);
	}

	/// <summary>
	/// Compares the addresses held by two Date cursors.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool BytesEqualDhi(IntElementCursor* lhs, IntElementCursor* rhs)
	{
		return *(long*)lhs == *(long*)rhs;
	}

	/// <summary>
	/// Moves by 4 bytes, the Date element size that GetDateAt uses.
	/// </summary>
	internal unsafe static IntElementCursor* AdvanceDhi4(IntElementCursor* a)
	{
		*(long*)a += 4L;
		return a;
	}

	internal unsafe static Date* ReadDatePtr(IntElementCursor* a)
	{
		return *(Date**)a;
	}

	/// <summary>
	/// Element 0 of the Date block is at block + 24, the same as ComputeDajOffset4 with offset 0.
	/// </summary>
	internal unsafe static IntElementCursor* ComputeDajBegin24(NativeRecord23* a, IntElementCursor* b)
	{
		*(long*)b = *(long*)a + 24L;
		return b;
	}

	internal unsafe static efz* ComputeBtsOffset16(NativeRecord84* a, efz* b, ulong offset)
	{
		*(long*)b = *(long*)a + (long)offset * 16L + 24L;
		return b;
	}

	internal unsafe static efz* AssignEfzPtr(efz* a, Property* ptr)
	{
		*(long*)a = (long)ptr;
		return a;
	}

	/// <summary>
	/// Same slot and test as IsBwfEmpty, applied to the Date container.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsDajEmpty(NativeRecord23* a)
	{
		return alir(*(long*)a + 16L, memory_order.memory_order_acquire) == 0uL;
	}

	/// <summary>
	/// (offset + 6) * 4 + block equals block + 24 + offset * 4, so the header is still 24 bytes
	/// with 4-byte elements. Offset 2 on a block at 1000 gives 1032.
	/// </summary>
	internal unsafe static IntElementCursor* ComputeDajOffset4(NativeRecord23* a, IntElementCursor* b, ulong offset)
	{
		*(long*)b = ((long)offset + 6L) * 4L + *(long*)a;
		return b;
	}

	/// <summary>
	/// Same formula as ComputeDajOffset4, but the address is returned directly: idx 0 is block + 24
	/// and idx 5 is block + 44. GetDateAtAlt is identical.
	/// </summary>
	internal unsafe static Date* GetDateAt(NativeRecord23* a, ulong idx)
	{
		return (Date*)((long)((idx + 6uL) * 4uL) + *(long*)a);
	}

	internal unsafe static Date* GetDateAtAlt(NativeRecord23* a, ulong idx)
	{
		return (Date*)((long)((idx + 6uL) * 4uL) + *(long*)a);
	}

	internal unsafe static void FreeArrayDataC2(ArrayData* p)
	{
		free(p);
	}

	/// <summary>
	/// Property values use the 16-byte stride after the 24-byte header.
	/// </summary>
	internal unsafe static PropertyValue* GetPropertyValueAt(NativeRecord86* a, ulong idx)
	{
		return (PropertyValue*)(*(long*)a + (long)(idx * 16uL) + 24L);
	}

	internal unsafe static void FreeArrayDataD2(ArrayData* p)
	{
		free(p);
	}

	internal unsafe static IntElementCursor* AssignDatePtr(IntElementCursor* a, Date* ptr)
	{
		*(long*)a = (long)ptr;
		return a;
	}

	internal unsafe static void FreeMemoryE(void* ptr)
	{
		free(ptr);
	}

	internal unsafe static void FreeMemoryG(void* ptr)
	{
		free(ptr);
	}

	/// <summary>
	/// A second bucket-selector series with the same sizes as the first, up to 100663319; this one
	/// sends every hash to bucket 0.
	/// </summary>
	internal static ulong HashBucketZero3(ulong hash)
	{
		return 0uL;
	}

	internal static ulong HashBucketB5(ulong hash)
	{
		return hash % 5uL;
	}

	internal static ulong HashBucketB17(ulong hash)
	{
		return hash % 17uL;
	}

	internal static ulong HashBucketB29(ulong hash)
	{
		return hash % 29uL;
	}

	internal static ulong HashBucketB37(ulong hash)
	{
		return hash % 37uL;
	}

	internal static ulong HashBucketB53(ulong hash)
	{
		return hash % 53uL;
	}

	internal static ulong HashBucketB67(ulong hash)
	{
		return hash % 67uL;
	}

	internal static ulong HashBucketB79(ulong hash)
	{
		return hash % 79uL;
	}

	internal static ulong HashBucketB97(ulong hash)
	{
		return hash % 97uL;
	}

	/// <summary>
	/// Hash 1000 goes to bucket 1000 % 131 = 83.
	/// </summary>
	internal static ulong HashBucketB131(ulong hash)
	{
		return hash % 131uL;
	}

	internal static ulong HashBucketB193(ulong hash)
	{
		return hash % 193uL;
	}

	internal static ulong HashBucketB257(ulong hash)
	{
		return hash % 257uL;
	}

	internal static ulong HashBucketB389(ulong hash)
	{
		return hash % 389uL;
	}

	internal static ulong HashBucketB521(ulong hash)
	{
		return hash % 521uL;
	}

	internal static ulong HashBucketB769(ulong hash)
	{
		return hash % 769uL;
	}

	internal static ulong HashBucketB1031(ulong hash)
	{
		return hash % 1031uL;
	}

	internal static ulong HashBucketB1543(ulong hash)
	{
		return hash % 1543uL;
	}

	internal static ulong HashBucketB2053(ulong hash)
	{
		return hash % 2053uL;
	}

	internal static ulong HashBucketB3079(ulong hash)
	{
		return hash % 3079uL;
	}

	internal static ulong HashBucketB6151(ulong hash)
	{
		return hash % 6151uL;
	}

	internal static ulong HashBucketB12289(ulong hash)
	{
		return hash % 12289uL;
	}

	internal static ulong HashBucketB24593(ulong hash)
	{
		return hash % 24593uL;
	}

	internal static ulong HashBucketB49157(ulong hash)
	{
		return hash % 49157uL;
	}

	internal static ulong HashBucketB98317(ulong hash)
	{
		return hash % 98317uL;
	}

	internal static ulong HashBucketB196613(ulong hash)
	{
		return hash % 196613uL;
	}

	internal static ulong HashBucketB393241(ulong hash)
	{
		return hash % 393241uL;
	}

	internal static ulong HashBucketB786433(ulong hash)
	{
		return hash % 786433uL;
	}

	internal static ulong HashBucketB1572869(ulong hash)
	{
		return hash % 1572869uL;
	}

	internal static ulong HashBucketB3145739(ulong hash)
	{
		return hash % 3145739uL;
	}

	internal static ulong HashBucketB6291469(ulong hash)
	{
		return hash % 6291469uL;
	}

	internal static ulong HashBucketB12582917(ulong hash)
	{
		return hash % 12582917uL;
	}

	internal static ulong HashBucketB25165843(ulong hash)
	{
		return hash % 25165843uL;
	}

	internal static ulong HashBucketB50331653(ulong hash)
	{
		return hash % 50331653uL;
	}

	/// <summary>
	/// The largest size in this series; 100663319 or any multiple of it lands in bucket 0.
	/// </summary>
	internal static ulong HashBucketB100663319(ulong hash)
	{
		return hash % 100663319uL;
	}
}
