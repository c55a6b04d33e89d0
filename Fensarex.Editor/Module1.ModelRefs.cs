/*
 * Holds low-level helpers for native record layouts: hash-to-bucket index functions in five
 * families, accessors that treat the first 8 bytes of an opaque record as a pointer, and two
 * growable arrays addressed through a record whose first 8 bytes point at a data block. Both
 * arrays put a 24-byte header before their elements: the model-reference array uses 8-byte slots
 * holding SaveModelRefsDataItem pointers, and the dwk array uses 16-byte elements. The header
 * field at byte 16 decides which copy routine a dispatcher calls and whether a record counts as
 * unique or shared. Data blocks are created and resized through alha, swapped in by the Replace
 * methods and released with free. A last group keeps an ITreeViewControl reachable from native
 * memory through a GCHandle stored in a gmj slot.
 */
using System.Runtime.InteropServices;
using std;

internal unsafe partial class Module1
{
  /// <summary>
  /// Each bucket function returns hash modulo the divisor in its name, so the result always lies in
  /// 0 to divisor minus 1. For example, hash 100 gives 100 % 17 = 15. Unlike the four later
  /// families, this family starts at 17 and has no Zero or Mod5 member.
  /// </summary>
  internal static ulong PrimaryBucketMod17(ulong hash)
  {
    return hash % 17UL;
  }

  /// <summary>
  /// Same scheme with divisor 29: hash 100 gives 100 − 3 × 29 = 13.
  /// </summary>
  internal static ulong PrimaryBucketMod29(ulong hash)
  {
    return hash % 29UL;
  }

  internal static ulong PrimaryBucketMod37(ulong hash)
  {
    return hash % 37UL;
  }

  internal static ulong PrimaryBucketMod53(ulong hash)
  {
    return hash % 53UL;
  }

  internal static ulong PrimaryBucketMod67(ulong hash)
  {
    return hash % 67UL;
  }

  internal static ulong PrimaryBucketMod79(ulong hash)
  {
    return hash % 79UL;
  }

  internal static ulong PrimaryBucketMod97(ulong hash)
  {
    return hash % 97UL;
  }

  internal static ulong PrimaryBucketMod131(ulong hash)
  {
    return hash % 131UL;
  }

  internal static ulong PrimaryBucketMod193(ulong hash)
  {
    return hash % 193UL;
  }

  internal static ulong PrimaryBucketMod257(ulong hash)
  {
    return hash % 257UL;
  }

  internal static ulong PrimaryBucketMod389(ulong hash)
  {
    return hash % 389UL;
  }

  internal static ulong PrimaryBucketMod521(ulong hash)
  {
    return hash % 521UL;
  }

  internal static ulong PrimaryBucketMod769(ulong hash)
  {
    return hash % 769UL;
  }

  internal static ulong PrimaryBucketMod1031(ulong hash)
  {
    return hash % 1031UL;
  }

  internal static ulong PrimaryBucketMod1543(ulong hash)
  {
    return hash % 1543UL;
  }

  internal static ulong PrimaryBucketMod2053(ulong hash)
  {
    return hash % 2053UL;
  }

  internal static ulong PrimaryBucketMod3079(ulong hash)
  {
    return hash % 3079UL;
  }

  internal static ulong PrimaryBucketMod6151(ulong hash)
  {
    return hash % 6151UL;
  }

  internal static ulong PrimaryBucketMod12289(ulong hash)
  {
    return hash % 12289UL;
  }

  internal static ulong PrimaryBucketMod24593(ulong hash)
  {
    return hash % 24593UL;
  }

  internal static ulong PrimaryBucketMod49157(ulong hash)
  {
    return hash % 49157UL;
  }

  internal static ulong PrimaryBucketMod98317(ulong hash)
  {
    return hash % 98317UL;
  }

  internal static ulong PrimaryBucketMod196613(ulong hash)
  {
    return hash % 196613UL;
  }

  internal static ulong PrimaryBucketMod393241(ulong hash)
  {
    return hash % 393241UL;
  }

  internal static ulong PrimaryBucketMod786433(ulong hash)
  {
    return hash % 786433UL;
  }

  internal static ulong PrimaryBucketMod1572869(ulong hash)
  {
    return hash % 1572869UL;
  }

  internal static ulong PrimaryBucketMod3145739(ulong hash)
  {
    return hash % 3145739UL;
  }

  internal static ulong PrimaryBucketMod6291469(ulong hash)
  {
    return hash % 6291469UL;
  }

  internal static ulong PrimaryBucketMod12582917(ulong hash)
  {
    return hash % 12582917UL;
  }

  internal static ulong PrimaryBucketMod25165843(ulong hash)
  {
    return hash % 25165843UL;
  }

  internal static ulong PrimaryBucketMod50331653(ulong hash)
  {
    return hash % 50331653UL;
  }

  internal static ulong PrimaryBucketMod100663319(ulong hash)
  {
    return hash % 100663319UL;
  }

  internal static ulong PrimaryBucketMod201326611(ulong hash)
  {
    return hash % 201326611UL;
  }

  internal static ulong PrimaryBucketMod402653189(ulong hash)
  {
    return hash % 402653189UL;
  }

  internal static ulong PrimaryBucketMod805306457(ulong hash)
  {
    return hash % 805306457UL;
  }

  internal static ulong PrimaryBucketMod1610612741(ulong hash)
  {
    return hash % 1610612741UL;
  }

  /// <summary>
  /// The divisor is above int.MaxValue, so the literal carries the UL suffix and the whole
  /// operation stays in unsigned 64-bit arithmetic. Any hash below the divisor comes back
  /// unchanged.
  /// </summary>
  internal static ulong PrimaryBucketMod3221225473(ulong hash)
  {
    return hash % 3221225473UL;
  }

  /// <summary>
  /// Largest divisor in the family. Hash 4294967296 gives 4294967296 − 4294967291 = 5, and every
  /// hash up to 4294967290 is returned as it is.
  /// </summary>
  internal static ulong PrimaryBucketMod4294967291(ulong hash)
  {
    return hash % 4294967291UL;
  }

  /// <summary>
  /// Reinterprets the first 8 bytes of the record as a dialog pointer. a must point at readable
  /// memory, because nothing here checks it for null.
  /// </summary>
  internal static Ap2d.RtfEditorDialogInterface* ReadEditorDialogPointer(cqo* a)
  {
    return *(Ap2d.RtfEditorDialogInterface**)a;
  }

  /// <summary>
  /// Same first-field read as ReadEditorDialogPointer, for the ehm record layout.
  /// </summary>
  internal static Ap2d.RtfEditorDialogInterface* ReadDialogPointer(ehm* a)
  {
    return *(Ap2d.RtfEditorDialogInterface**)a;
  }

  /// <summary>
  /// Counterpart of the PlacementNew overload with the same tag type. That overload obtains no
  /// memory, so this one has nothing to release.
  /// </summary>
  internal static void delete(void* __mptr, void* _VBPtr, aj.__clr_placement_new_t tag)
  {
  }

  /// <summary>
  /// Returns the caller's storage unchanged and ignores size. The caller must already own at least
  /// size writable bytes at _Where.
  /// </summary>
  internal static void* PlacementNew(ulong size, void* _Where, aj.__clr_placement_new_t tag)
  {
    return _Where;
  }

  internal static void StoreModelRefItem(DkCore.NativeRecord77* a, DkModel.SaveModelRefsDataItem** @object)
  {
    // Passes the item by address, as a pointer to the slot that holds the item pointer, and not as
    // the item pointer itself.
    akpj(a, @object);
  }

  internal static void ClearModelRefs(DkCore.NativeRecord77* a)
  {
    akne(a);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool HasNonZeroValue(gcz* a)
  {
    // Reduces the first 8 bytes of the record to a bool: zero gives false and any other value
    // gives true. ReadModelRefFromGcz reads the same field, so this test tells whether that read
    // yields a non-zero pointer.
    var b = 0;
    if (*(long*)a == 0L)
      b = 0;
    else
      b = 1;
    return b != 0;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsSharedRefCountAboveOne(DkCore.NativeRecord77* a)
  {
    // Follows the data pointer stored at offset 0 of the record to the header field 16 bytes into
    // the data block, and passes that address to alir with acquire ordering. The result is true
    // only when alir returns 2 or more. IsModelRefUnique tests the same field for 0, so a result
    // of exactly 1 makes both methods false.
    return alir(*(long*)a + 16L, std.memory_order.memory_order_acquire) > 1UL;
  }

  internal static DkModel.SaveModelRefsDataItem** GetModelRefSlot(DkCore.NativeRecord77* a, ulong idx)
  {
    // Slot address = data pointer + (idx + 3) × 8. The first three 8-byte words are the header, so
    // idx 0 sits at byte 24 and idx 2 at byte 40. idx is not compared with size or capacity, so
    // the caller must keep it in range.
    return (DkModel.SaveModelRefsDataItem**)((long)((idx + 3UL) * 8UL) + *(long*)a);
  }

  internal static DkCore.Impl.ArrayData* AllocateArrayData6(ulong size, ulong capacity)
  {
    // Requests (capacity + 3) × 8 bytes, which fits the header plus one 8-byte slot per element;
    // capacity 4 gives 56 bytes, matching the offsets in GetModelRefSlot. The multiplication is
    // unchecked, so capacity must be small enough for the product to fit in 64 bits. alha then
    // receives the block together with size, capacity and 1.
    return alha((DkCore.Impl.ArrayData*)aknp((capacity + 3UL) * 8UL), size, capacity, 1UL);
  }

  internal static DkModel.ModelRef* ReadModelRefPointer(gdx* a)
  {
    // Returns the first 8 bytes of the gdx record as a ModelRef pointer, without a null check.
    return *(DkModel.ModelRef**)a;
  }

  internal static void FreeArrayData16(DkCore.Impl.ArrayData* p)
  {
    // Hands the block to free. Any record still pointing at p is left unchanged, so the caller
    // must stop using it.
    free(p);
  }

  internal static void FreeMemory9(void* ptr)
  {
    free(ptr);
  }

  /// <summary>
  /// Every hash maps to bucket 0, and the argument is never read. This fits a table with a single
  /// bucket.
  /// </summary>
  internal static ulong SecondaryBucketZero(ulong hash)
  {
    return 0UL;
  }

  /// <summary>
  /// Hash 12 gives 12 % 5 = 2.
  /// </summary>
  internal static ulong SecondaryBucketMod5(ulong hash)
  {
    return hash % 5UL;
  }

  /// <summary>
  /// From here on the divisors match the primary family, so for the same hash and divisor both
  /// families return the same index.
  /// </summary>
  internal static ulong SecondaryBucketMod17(ulong hash)
  {
    return hash % 17UL;
  }

  internal static ulong SecondaryBucketMod29(ulong hash)
  {
    return hash % 29UL;
  }

  internal static ulong SecondaryBucketMod37(ulong hash)
  {
    return hash % 37UL;
  }

  internal static ulong SecondaryBucketMod53(ulong hash)
  {
    return hash % 53UL;
  }

  internal static ulong SecondaryBucketMod67(ulong hash)
  {
    return hash % 67UL;
  }

  internal static ulong SecondaryBucketMod79(ulong hash)
  {
    return hash % 79UL;
  }

  internal static ulong SecondaryBucketMod97(ulong hash)
  {
    return hash % 97UL;
  }

  internal static ulong SecondaryBucketMod131(ulong hash)
  {
    return hash % 131UL;
  }

  internal static ulong SecondaryBucketMod193(ulong hash)
  {
    return hash % 193UL;
  }

  internal static ulong SecondaryBucketMod257(ulong hash)
  {
    return hash % 257UL;
  }

  internal static ulong SecondaryBucketMod389(ulong hash)
  {
    return hash % 389UL;
  }

  internal static ulong SecondaryBucketMod521(ulong hash)
  {
    return hash % 521UL;
  }

  internal static ulong SecondaryBucketMod769(ulong hash)
  {
    return hash % 769UL;
  }

  internal static ulong SecondaryBucketMod1031(ulong hash)
  {
    return hash % 1031UL;
  }

  internal static ulong SecondaryBucketMod1543(ulong hash)
  {
    return hash % 1543UL;
  }

  internal static ulong SecondaryBucketMod2053(ulong hash)
  {
    return hash % 2053UL;
  }

  internal static ulong SecondaryBucketMod3079(ulong hash)
  {
    return hash % 3079UL;
  }

  internal static ulong SecondaryBucketMod6151(ulong hash)
  {
    return hash % 6151UL;
  }

  internal static ulong SecondaryBucketMod12289(ulong hash)
  {
    return hash % 12289UL;
  }

  internal static ulong SecondaryBucketMod24593(ulong hash)
  {
    return hash % 24593UL;
  }

  internal static ulong SecondaryBucketMod49157(ulong hash)
  {
    return hash % 49157UL;
  }

  internal static ulong SecondaryBucketMod98317(ulong hash)
  {
    return hash % 98317UL;
  }

  internal static ulong SecondaryBucketMod196613(ulong hash)
  {
    return hash % 196613UL;
  }

  internal static ulong SecondaryBucketMod393241(ulong hash)
  {
    return hash % 393241UL;
  }

  internal static ulong SecondaryBucketMod786433(ulong hash)
  {
    return hash % 786433UL;
  }

  internal static ulong SecondaryBucketMod1572869(ulong hash)
  {
    return hash % 1572869UL;
  }

  internal static ulong SecondaryBucketMod3145739(ulong hash)
  {
    return hash % 3145739UL;
  }

  internal static ulong SecondaryBucketMod6291469(ulong hash)
  {
    return hash % 6291469UL;
  }

  internal static ulong SecondaryBucketMod12582917(ulong hash)
  {
    return hash % 12582917UL;
  }

  internal static ulong SecondaryBucketMod25165843(ulong hash)
  {
    return hash % 25165843UL;
  }

  internal static ulong SecondaryBucketMod50331653(ulong hash)
  {
    return hash % 50331653UL;
  }

  internal static ulong SecondaryBucketMod100663319(ulong hash)
  {
    return hash % 100663319UL;
  }

  internal static ulong SecondaryBucketMod201326611(ulong hash)
  {
    return hash % 201326611UL;
  }

  internal static ulong SecondaryBucketMod402653189(ulong hash)
  {
    return hash % 402653189UL;
  }

  internal static ulong SecondaryBucketMod805306457(ulong hash)
  {
    return hash % 805306457UL;
  }

  internal static ulong SecondaryBucketMod1610612741(ulong hash)
  {
    return hash % 1610612741UL;
  }

  internal static ulong SecondaryBucketMod3221225473(ulong hash)
  {
    return hash % 3221225473UL;
  }

  internal static ulong SecondaryBucketMod4294967291(ulong hash)
  {
    // Same result as PrimaryBucketMod4294967291 for every hash.
    return hash % 4294967291UL;
  }

  internal static DkModel.ModelRef* ReadModelRefFromGcz(gcz* a)
  {
    // Reads the same first-8-byte field that HasNonZeroValue tests. Call that method first when
    // the field may be zero.
    return *(DkModel.ModelRef**)a;
  }

  internal static void CheckModelRefRange(DkModel.SaveModelRefsDataItem** _First, DkModel.SaveModelRefsDataItem** _Last)
  {
  }

  internal static DkModel.SaveModelRefsDataItem** DereferenceModelRefIterator(DkModel.SaveModelRefsDataItem*** _It)
  {
    // Yields the slot address the iterator currently holds. Nothing here moves the iterator.
    return *_It;
  }

  internal static DkModel.SaveModelRefsDataItem** ForwardModelRefIterator(DkModel.SaveModelRefsDataItem** _Arg)
  {
    return _Arg;
  }

  internal static DkCore.Impl.ArrayData* ReallocateModelRefArray(DkCore.Impl.ArrayData* ptr, ulong* a, ulong* b)
  {
    // Reads capacity from b and size from a, so the pointer arguments come in the opposite order
    // to alha's size and capacity parameters. Both values are read as signed and then cast, so a
    // negative stored value becomes a very large ulong. Example: *a = 3 and *b = 8 call alha(ptr,
    // 3, 8, 1).
    ulong capacity = (ulong)(*(long*)b);
    ulong size = (ulong)(*(long*)a);
    return alha(ptr, size, capacity, 1UL);
  }

  internal static void CheckModelRefIteratorRange(DkModel.SaveModelRefsDataItem*** _First, DkModel.SaveModelRefsDataItem*** _Last)
  {
  }

  internal static void CheckModelRefRangeAlt(DkModel.SaveModelRefsDataItem** _First, DkModel.SaveModelRefsDataItem** _Last)
  {
  }

  internal static DkModel.SaveModelRefsDataItem** ForwardModelRefSlot(DkModel.SaveModelRefsDataItem** _Arg)
  {
    return _Arg;
  }

  internal static DkModel.SaveModelRefsDataItem** AssignModelRefPointer(DkModel.SaveModelRefsDataItem** ptr, DkModel.SaveModelRefsDataItem** a)
  {
    *(long*)ptr = *(long*)a;
    return ptr;
  }

  internal static void ReplaceModelRefData(DkCore.NativeRecord77* a, DkCore.Impl.ArrayData* newData)
  {
    // akpt receives the record while it still refers to the old block, and only afterwards is the
    // pointer replaced. Swapping these two steps would pass the new block to akpt.
    akpt(a);
    *(long*)a = (long)newData;
  }

  internal static void CopyModelRefRangeDispatch([MarshalAs(UnmanagedType.U1)] bool isUnique, DkModel.SaveModelRefsDataItem** first, DkModel.SaveModelRefsDataItem** last, DkModel.SaveModelRefsDataItem** dest)
  {
    // When isUnique is false the range goes to akqb, and when it is true it goes to akpz. The
    // caller usually gets the flag from IsModelRefUnique on the destination record.
    if (!isUnique)
      akqb(first, last, dest);
    else
      akpz(first, last, dest);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsModelRefUnique(DkCore.NativeRecord77* a)
  {
    // True only when alir returns 0 for the header field at byte 16. IsSharedRefCountAboveOne
    // reads the same field.
    return alir(*(long*)a + 16L, std.memory_order.memory_order_acquire) == 0UL;
  }

  internal static DkModel.SaveModelRefsDataItem** CopyModelRefRange(DkModel.SaveModelRefsDataItem** _First, DkModel.SaveModelRefsDataItem** _Last, DkModel.SaveModelRefsDataItem** _Dest)
  {
    return akpz(_First, _Last, _Dest);
  }

  internal static long ModelRefRangeDistance(DkModel.SaveModelRefsDataItem*** _First, DkModel.SaveModelRefsDataItem*** _Last)
  {
    // Reads the two addresses the iterators hold, subtracts them and shifts right by 3 to divide
    // by the 8-byte slot size. Addresses 0x1000 and 0x1028 are 40 bytes apart, which gives 5.
    // _Last must not come before _First, or the count is negative.
    return ((long)*(long*)_Last - (long)*(long*)_First) >> 3;
  }

  internal static DkModel.SaveModelRefsDataItem** OffsetModelRefIterator(DkModel.SaveModelRefsDataItem*** _It, long _Off)
  {
    return *_It;
  }

  internal static DkModel.SaveModelRefsDataItem** CopyModelRefRangeAlt(DkModel.SaveModelRefsDataItem** _First, DkModel.SaveModelRefsDataItem** _Last, DkModel.SaveModelRefsDataItem** _Dest)
  {
    // Same copy that CopyModelRefRangeDispatch picks when isUnique is false.
    return akqb(_First, _Last, _Dest);
  }

  internal static void AdvanceModelRefIterator(DkModel.SaveModelRefsDataItem*** _It, DkModel.SaveModelRefsDataItem*** _UIt)
  {
    *(long*)_It = *(long*)_UIt;
  }

  internal static void ReleaseModelRefs(ckn* a)
  {
  }

  internal static DkModel.SaveModelRefsDataItem** ReadModelRefIterator(DkModel.SaveModelRefsDataItem*** _Val)
  {
    return *_Val;
  }

  internal static DkModel.SaveModelRefsDataItem*** ForwardModelRefIteratorPointer(DkModel.SaveModelRefsDataItem*** _Arg)
  {
    return _Arg;
  }

  internal static DkModel.SaveModelRefsDataItem** ForwardModelRefValue(DkModel.SaveModelRefsDataItem** _Val)
  {
    return _Val;
  }

  internal static void AssignModelRefSlot(DkModel.SaveModelRefsDataItem** _Obj, DkModel.SaveModelRefsDataItem** _Val)
  {
    *(long*)_Obj = *(long*)_Val;
  }

  internal static DkModel.SaveModelRefsDataItem** ForwardModelRefSlotPointer(DkModel.SaveModelRefsDataItem** _Arg)
  {
    return _Arg;
  }

  internal static void AssignModelRefSlotAlt(DkModel.SaveModelRefsDataItem** _Obj, DkModel.SaveModelRefsDataItem** _Val)
  {
    *(long*)_Obj = *(long*)_Val;
  }

  internal static DkModel.SaveModelRefsDataItem** ForwardModelRefPointerValue(DkModel.SaveModelRefsDataItem** _Val)
  {
    return _Val;
  }

  internal static DkModel.SaveModelRefsDataItem** AssignModelRefLocation(DkModel.SaveModelRefsDataItem** _Location, DkModel.SaveModelRefsDataItem** a)
  {
    *(long*)_Location = *(long*)a;
    return _Location;
  }

  internal static DkModel.SaveModelRefsDataItem** AssignModelRefLocationAlt(DkModel.SaveModelRefsDataItem** _Location, DkModel.SaveModelRefsDataItem** _Val)
  {
    *(long*)_Location = *(long*)_Val;
    return _Location;
  }

  /// <summary>
  /// Placement delete paired with the PlacementNew overload below. Nothing was allocated, so
  /// nothing is freed.
  /// </summary>
  internal static void delete(void* __mptr, void* _VBPtr, ax.__clr_placement_new_t tag)
  {
  }

  /// <summary>
  /// Returns _Where unchanged. Only the type of the tag argument separates this overload from the
  /// others.
  /// </summary>
  internal static void* PlacementNew(ulong size, void* _Where, ax.__clr_placement_new_t tag)
  {
    return _Where;
  }

  /// <summary>
  /// Like SecondaryBucketZero, this returns 0 for any hash.
  /// </summary>
  internal static ulong TertiaryBucketZero(ulong hash)
  {
    return 0UL;
  }

  /// <summary>
  /// Hash 23 gives 23 % 5 = 3. The remaining tertiary members repeat the secondary divisors one for
  /// one.
  /// </summary>
  internal static ulong TertiaryBucketMod5(ulong hash)
  {
    return hash % 5UL;
  }

  internal static ulong TertiaryBucketMod17(ulong hash)
  {
    return hash % 17UL;
  }

  internal static ulong TertiaryBucketMod29(ulong hash)
  {
    return hash % 29UL;
  }

  internal static ulong TertiaryBucketMod37(ulong hash)
  {
    return hash % 37UL;
  }

  internal static ulong TertiaryBucketMod53(ulong hash)
  {
    return hash % 53UL;
  }

  internal static ulong TertiaryBucketMod67(ulong hash)
  {
    return hash % 67UL;
  }

  internal static ulong TertiaryBucketMod79(ulong hash)
  {
    return hash % 79UL;
  }

  internal static ulong TertiaryBucketMod97(ulong hash)
  {
    return hash % 97UL;
  }

  internal static ulong TertiaryBucketMod131(ulong hash)
  {
    return hash % 131UL;
  }

  internal static ulong TertiaryBucketMod193(ulong hash)
  {
    return hash % 193UL;
  }

  internal static ulong TertiaryBucketMod257(ulong hash)
  {
    return hash % 257UL;
  }

  internal static ulong TertiaryBucketMod389(ulong hash)
  {
    return hash % 389UL;
  }

  internal static ulong TertiaryBucketMod521(ulong hash)
  {
    return hash % 521UL;
  }

  internal static ulong TertiaryBucketMod769(ulong hash)
  {
    return hash % 769UL;
  }

  internal static ulong TertiaryBucketMod1031(ulong hash)
  {
    return hash % 1031UL;
  }

  internal static ulong TertiaryBucketMod1543(ulong hash)
  {
    return hash % 1543UL;
  }

  internal static ulong TertiaryBucketMod2053(ulong hash)
  {
    return hash % 2053UL;
  }

  internal static ulong TertiaryBucketMod3079(ulong hash)
  {
    return hash % 3079UL;
  }

  internal static ulong TertiaryBucketMod6151(ulong hash)
  {
    return hash % 6151UL;
  }

  internal static ulong TertiaryBucketMod12289(ulong hash)
  {
    return hash % 12289UL;
  }

  internal static ulong TertiaryBucketMod24593(ulong hash)
  {
    return hash % 24593UL;
  }

  internal static ulong TertiaryBucketMod49157(ulong hash)
  {
    return hash % 49157UL;
  }

  internal static ulong TertiaryBucketMod98317(ulong hash)
  {
    return hash % 98317UL;
  }

  internal static ulong TertiaryBucketMod196613(ulong hash)
  {
    return hash % 196613UL;
  }

  internal static ulong TertiaryBucketMod393241(ulong hash)
  {
    return hash % 393241UL;
  }

  internal static ulong TertiaryBucketMod786433(ulong hash)
  {
    return hash % 786433UL;
  }

  internal static ulong TertiaryBucketMod1572869(ulong hash)
  {
    return hash % 1572869UL;
  }

  internal static ulong TertiaryBucketMod3145739(ulong hash)
  {
    return hash % 3145739UL;
  }

  internal static ulong TertiaryBucketMod6291469(ulong hash)
  {
    return hash % 6291469UL;
  }

  internal static ulong TertiaryBucketMod12582917(ulong hash)
  {
    return hash % 12582917UL;
  }

  internal static ulong TertiaryBucketMod25165843(ulong hash)
  {
    return hash % 25165843UL;
  }

  internal static ulong TertiaryBucketMod50331653(ulong hash)
  {
    return hash % 50331653UL;
  }

  internal static ulong TertiaryBucketMod100663319(ulong hash)
  {
    return hash % 100663319UL;
  }

  internal static ulong TertiaryBucketMod201326611(ulong hash)
  {
    return hash % 201326611UL;
  }

  internal static ulong TertiaryBucketMod402653189(ulong hash)
  {
    return hash % 402653189UL;
  }

  internal static ulong TertiaryBucketMod805306457(ulong hash)
  {
    return hash % 805306457UL;
  }

  internal static ulong TertiaryBucketMod1610612741(ulong hash)
  {
    return hash % 1610612741UL;
  }

  internal static ulong TertiaryBucketMod3221225473(ulong hash)
  {
    return hash % 3221225473UL;
  }

  internal static ulong TertiaryBucketMod4294967291(ulong hash)
  {
    // Hash 4294967295 gives 4294967295 − 4294967291 = 4.
    return hash % 4294967291UL;
  }

  internal static void delete(void* __mptr, void* _VBPtr, j.__clr_placement_new_t tag)
  {
  }

  /// <summary>
  /// Returns the caller's storage unchanged. The matching delete overload above does nothing.
  /// </summary>
  internal static void* PlacementNew(ulong size, void* _Where, j.__clr_placement_new_t tag)
  {
    return _Where;
  }

  internal static void* DisposeStreamablePtr(DkCore.StreamablePtrWrapper* __mptr, uint flags)
  {
    // amdd always runs first, and the storage itself is freed only when bit 0 of flags is set. For
    // example, flags 1 frees 16 bytes at __mptr, while flags 0 or 2 leaves the storage in place.
    amdd(__mptr);
    if ((flags & 1U) != 0U)
      delete((void*)__mptr, 16UL);
    // The pointer is returned even after it has been freed. Use it only to compare it with other
    // addresses, never to read through it.
    return (void*)__mptr;
  }

  /// <summary>
  /// Single-bucket case of the fourth family: the hash is ignored and 0 is returned.
  /// </summary>
  internal static ulong QuaternaryBucketZero(ulong hash)
  {
    return 0UL;
  }

  /// <summary>
  /// Hash 9 gives 9 % 5 = 4.
  /// </summary>
  internal static ulong QuaternaryBucketMod5(ulong hash)
  {
    return hash % 5UL;
  }

  internal static ulong QuaternaryBucketMod17(ulong hash)
  {
    return hash % 17UL;
  }

  internal static ulong QuaternaryBucketMod29(ulong hash)
  {
    return hash % 29UL;
  }

  internal static ulong QuaternaryBucketMod37(ulong hash)
  {
    return hash % 37UL;
  }

  internal static ulong QuaternaryBucketMod53(ulong hash)
  {
    return hash % 53UL;
  }

  internal static ulong QuaternaryBucketMod67(ulong hash)
  {
    return hash % 67UL;
  }

  internal static ulong QuaternaryBucketMod79(ulong hash)
  {
    return hash % 79UL;
  }

  internal static ulong QuaternaryBucketMod97(ulong hash)
  {
    return hash % 97UL;
  }

  internal static ulong QuaternaryBucketMod131(ulong hash)
  {
    return hash % 131UL;
  }

  internal static ulong QuaternaryBucketMod193(ulong hash)
  {
    return hash % 193UL;
  }

  internal static ulong QuaternaryBucketMod257(ulong hash)
  {
    return hash % 257UL;
  }

  internal static ulong QuaternaryBucketMod389(ulong hash)
  {
    return hash % 389UL;
  }

  internal static ulong QuaternaryBucketMod521(ulong hash)
  {
    return hash % 521UL;
  }

  internal static ulong QuaternaryBucketMod769(ulong hash)
  {
    return hash % 769UL;
  }

  internal static ulong QuaternaryBucketMod1031(ulong hash)
  {
    return hash % 1031UL;
  }

  internal static ulong QuaternaryBucketMod1543(ulong hash)
  {
    return hash % 1543UL;
  }

  internal static ulong QuaternaryBucketMod2053(ulong hash)
  {
    return hash % 2053UL;
  }

  internal static ulong QuaternaryBucketMod3079(ulong hash)
  {
    return hash % 3079UL;
  }

  internal static ulong QuaternaryBucketMod6151(ulong hash)
  {
    return hash % 6151UL;
  }

  internal static ulong QuaternaryBucketMod12289(ulong hash)
  {
    return hash % 12289UL;
  }

  internal static ulong QuaternaryBucketMod24593(ulong hash)
  {
    return hash % 24593UL;
  }

  internal static ulong QuaternaryBucketMod49157(ulong hash)
  {
    return hash % 49157UL;
  }

  internal static ulong QuaternaryBucketMod98317(ulong hash)
  {
    return hash % 98317UL;
  }

  internal static ulong QuaternaryBucketMod196613(ulong hash)
  {
    return hash % 196613UL;
  }

  internal static ulong QuaternaryBucketMod393241(ulong hash)
  {
    return hash % 393241UL;
  }

  internal static ulong QuaternaryBucketMod786433(ulong hash)
  {
    return hash % 786433UL;
  }

  internal static ulong QuaternaryBucketMod1572869(ulong hash)
  {
    return hash % 1572869UL;
  }

  internal static ulong QuaternaryBucketMod3145739(ulong hash)
  {
    return hash % 3145739UL;
  }

  internal static ulong QuaternaryBucketMod6291469(ulong hash)
  {
    return hash % 6291469UL;
  }

  internal static ulong QuaternaryBucketMod12582917(ulong hash)
  {
    return hash % 12582917UL;
  }

  internal static ulong QuaternaryBucketMod25165843(ulong hash)
  {
    return hash % 25165843UL;
  }

  internal static ulong QuaternaryBucketMod50331653(ulong hash)
  {
    return hash % 50331653UL;
  }

  internal static ulong QuaternaryBucketMod100663319(ulong hash)
  {
    return hash % 100663319UL;
  }

  internal static ulong QuaternaryBucketMod201326611(ulong hash)
  {
    return hash % 201326611UL;
  }

  internal static ulong QuaternaryBucketMod402653189(ulong hash)
  {
    return hash % 402653189UL;
  }

  internal static ulong QuaternaryBucketMod805306457(ulong hash)
  {
    return hash % 805306457UL;
  }

  internal static ulong QuaternaryBucketMod1610612741(ulong hash)
  {
    return hash % 1610612741UL;
  }

  internal static ulong QuaternaryBucketMod3221225473(ulong hash)
  {
    return hash % 3221225473UL;
  }

  internal static ulong QuaternaryBucketMod4294967291(ulong hash)
  {
    return hash % 4294967291UL;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool AreEqualIterators(DkCore.gio* lhs, DkCore.gio* rhs)
  {
    // Compares only the element addresses the two iterators hold, so iterators over different
    // containers compare equal only if their addresses coincide.
    return *(long*)lhs == *(long*)rhs;
  }

  internal static DkCore.gio* AdvanceIterator16(DkCore.gio* a)
  {
    *(long*)a = *(long*)a + 16L;
    return a;
  }

  internal static dwk* ReadIteratorValue(DkCore.gio* a)
  {
    // Returns the element address held by the iterator, not the contents of the element.
    return *(dwk**)a;
  }

  internal static void AppendDwkItem(DkCore.gin* a, dwk* @object)
  {
    akxs(a, @object);
  }

  internal static DkCore.gio* GetStartIterator(DkCore.gin* a, DkCore.gio* b)
  {
    *(long*)b = *(long*)a + 24L;
    return b;
  }

  internal static void ClearContainer(DkCore.gin* a)
  {
    // Forwards the container record to akvl unchanged.
    akvl(a);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsUniqueOwner(DkCore.gin* a)
  {
    // Same zero test on the header field at byte 16 as IsModelRefUnique, here for the dwk
    // container.
    return alir(*(long*)a + 16L, std.memory_order.memory_order_acquire) == 0UL;
  }

  internal static DkCore.gio* OffsetIterator(DkCore.gin* a, DkCore.gio* b, ulong offset)
  {
    *(long*)b = *(long*)a + (long)offset * 16L + 24L;
    return b;
  }

  internal static dwk* GetElementPointer(DkCore.gin* a, ulong idx)
  {
    // Same formula as OffsetIterator, but it returns the address directly. Index 0 lands just
    // after the header, and idx is not checked against size.
    return (dwk*)(*(long*)a + (long)(idx * 16UL) + 24L);
  }

  internal static dwk* GetElementPointerAlt(DkCore.gin* a, ulong idx)
  {
    // Computes exactly what GetElementPointer computes.
    return (dwk*)(*(long*)a + (long)(idx * 16UL) + 24L);
  }

  internal static DkCore.Impl.ArrayData* AllocateDwkArray(ulong size, ulong capacity)
  {
    // Requests capacity × 16 + 24 bytes: the header plus one 16-byte element per entry. Capacity 3
    // gives 72 bytes, and capacity 0 gives a block that holds only the header.
    return alha((DkCore.Impl.ArrayData*)akvw(capacity * 16UL + 24UL), size, capacity, 1UL);
  }

  internal static DkCore.gio* WrapPointerAsIterator(DkCore.gio* a, dwk* ptr)
  {
    *(long*)a = (long)ptr;
    return a;
  }

  internal static void FreeDwkArray(DkCore.Impl.ArrayData* p)
  {
    // Releases the block with free. The container record is not cleared, so the caller must not
    // keep using it.
    free(p);
  }

  internal static void FreeRawMemory(void* ptr)
  {
    free(ptr);
  }

  /// <summary>
  /// Quinary single-bucket case: 0 for every hash.
  /// </summary>
  internal static ulong QuinaryBucketZero(ulong hash)
  {
    return 0UL;
  }

  /// <summary>
  /// Hash 14 gives 14 % 5 = 4.
  /// </summary>
  internal static ulong QuinaryBucketMod5(ulong hash)
  {
    return hash % 5UL;
  }

  internal static ulong QuinaryBucketMod17(ulong hash)
  {
    return hash % 17UL;
  }

  internal static ulong QuinaryBucketMod29(ulong hash)
  {
    return hash % 29UL;
  }

  internal static ulong QuinaryBucketMod37(ulong hash)
  {
    return hash % 37UL;
  }

  internal static ulong QuinaryBucketMod53(ulong hash)
  {
    return hash % 53UL;
  }

  internal static ulong QuinaryBucketMod67(ulong hash)
  {
    return hash % 67UL;
  }

  internal static ulong QuinaryBucketMod79(ulong hash)
  {
    return hash % 79UL;
  }

  internal static ulong QuinaryBucketMod97(ulong hash)
  {
    return hash % 97UL;
  }

  internal static ulong QuinaryBucketMod131(ulong hash)
  {
    return hash % 131UL;
  }

  internal static ulong QuinaryBucketMod193(ulong hash)
  {
    return hash % 193UL;
  }

  internal static ulong QuinaryBucketMod257(ulong hash)
  {
    return hash % 257UL;
  }

  internal static ulong QuinaryBucketMod389(ulong hash)
  {
    return hash % 389UL;
  }

  internal static ulong QuinaryBucketMod521(ulong hash)
  {
    return hash % 521UL;
  }

  internal static ulong QuinaryBucketMod769(ulong hash)
  {
    return hash % 769UL;
  }

  internal static ulong QuinaryBucketMod1031(ulong hash)
  {
    return hash % 1031UL;
  }

  internal static ulong QuinaryBucketMod1543(ulong hash)
  {
    return hash % 1543UL;
  }

  internal static ulong QuinaryBucketMod2053(ulong hash)
  {
    return hash % 2053UL;
  }

  internal static ulong QuinaryBucketMod3079(ulong hash)
  {
    return hash % 3079UL;
  }

  internal static ulong QuinaryBucketMod6151(ulong hash)
  {
    return hash % 6151UL;
  }

  internal static ulong QuinaryBucketMod12289(ulong hash)
  {
    return hash % 12289UL;
  }

  internal static ulong QuinaryBucketMod24593(ulong hash)
  {
    return hash % 24593UL;
  }

  internal static ulong QuinaryBucketMod49157(ulong hash)
  {
    return hash % 49157UL;
  }

  internal static ulong QuinaryBucketMod98317(ulong hash)
  {
    return hash % 98317UL;
  }

  internal static ulong QuinaryBucketMod196613(ulong hash)
  {
    return hash % 196613UL;
  }

  internal static ulong QuinaryBucketMod393241(ulong hash)
  {
    return hash % 393241UL;
  }

  internal static ulong QuinaryBucketMod786433(ulong hash)
  {
    return hash % 786433UL;
  }

  internal static ulong QuinaryBucketMod1572869(ulong hash)
  {
    return hash % 1572869UL;
  }

  internal static ulong QuinaryBucketMod3145739(ulong hash)
  {
    return hash % 3145739UL;
  }

  internal static ulong QuinaryBucketMod6291469(ulong hash)
  {
    return hash % 6291469UL;
  }

  internal static ulong QuinaryBucketMod12582917(ulong hash)
  {
    return hash % 12582917UL;
  }

  internal static ulong QuinaryBucketMod25165843(ulong hash)
  {
    return hash % 25165843UL;
  }

  internal static ulong QuinaryBucketMod50331653(ulong hash)
  {
    return hash % 50331653UL;
  }

  internal static ulong QuinaryBucketMod100663319(ulong hash)
  {
    return hash % 100663319UL;
  }

  internal static ulong QuinaryBucketMod201326611(ulong hash)
  {
    return hash % 201326611UL;
  }

  internal static ulong QuinaryBucketMod402653189(ulong hash)
  {
    return hash % 402653189UL;
  }

  internal static ulong QuinaryBucketMod805306457(ulong hash)
  {
    return hash % 805306457UL;
  }

  internal static ulong QuinaryBucketMod1610612741(ulong hash)
  {
    return hash % 1610612741UL;
  }

  internal static ulong QuinaryBucketMod3221225473(ulong hash)
  {
    return hash % 3221225473UL;
  }

  internal static ulong QuinaryBucketMod4294967291(ulong hash)
  {
    // Hash 4294967300 gives 4294967300 − 4294967291 = 9.
    return hash % 4294967291UL;
  }

  internal static DkEd.Gui.TreeViewItem* ReadTreeViewItemPointer(dwk* a)
  {
    // Reads the first 8 bytes of a dwk element, for example an address from GetElementPointer, as
    // a TreeViewItem pointer.
    return *(DkEd.Gui.TreeViewItem**)a;
  }

  internal static DkEd.Gui.TreeView* ReadTreeViewPointer(dxp* a)
  {
    // Reads the first 8 bytes of the dxp record as a TreeView pointer.
    return *(DkEd.Gui.TreeView**)a;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsNullDwk(dwk* _Left, void* _Right)
  {
    // Tests only whether the first 8 bytes of _Left are zero, and never reads _Right. A dwk counts
    // as null when that first word is zero.
    return *(long*)_Left == 0L;
  }

  internal static dwk* ForwardDwkPointer(dwk* _Arg)
  {
    return _Arg;
  }

  internal static dwk* CopyDwkRange(dwk* _First, dwk* _Last, dwk* _Dest)
  {
    // Forwards to akyk, the same routine CopyDwkRangeDispatch uses when isUnique is true.
    return akyk(_First, _Last, _Dest);
  }

  internal static dwk* DereferenceDwkIterator(dwk** _It)
  {
    return *_It;
  }

  internal static long DwkRangeDistance(dwk** _First, dwk** _Last)
  {
    // Subtracts the addresses held by the two iterators and shifts right by 4 to divide by the
    // 16-byte element size. Addresses 48 bytes apart give 3.
    return ((long)*(long*)_Last - (long)*(long*)_First) >> 4;
  }

  internal static dwk* OffsetDwkIterator(dwk** _It, long _Off)
  {
    return *_It;
  }

  internal static dwk* MoveDwkRange(dwk* _First, dwk* _Last, dwk* _Dest)
  {
    // Forwards to akyn, which none of the copy dispatchers here call.
    return akyn(_First, _Last, _Dest);
  }

  internal static dwk* ReadDwkIterator(dwk** _It)
  {
    return *_It;
  }

  internal static long DwkRangeDistanceAlt(dwk** _First, dwk** _Last)
  {
    // Same calculation as DwkRangeDistance.
    return ((long)*(long*)_Last - (long)*(long*)_First) >> 4;
  }

  internal static DkCore.Impl.ArrayData* ReallocateDwkArray(DkCore.Impl.ArrayData* ptr, ulong* a, ulong* b)
  {
    // As in ReallocateModelRefArray, size comes from a and capacity from b before both go to alha.
    ulong capacity = (ulong)(*(long*)b);
    ulong size = (ulong)(*(long*)a);
    return alha(ptr, size, capacity, 1UL);
  }

  internal static DkEd.Gui.TreeView* ReadTreeViewPointerFromEhk(ehk* a)
  {
    // Reads the first 8 bytes of the ehk record as a TreeView pointer.
    return *(DkEd.Gui.TreeView**)a;
  }

  internal static DkEd.Gui.TreeViewItem* ReadTreeViewItemFromDbq(dbq* a)
  {
    // Reads the first 8 bytes of the dbq record as a TreeViewItem pointer.
    return *(DkEd.Gui.TreeViewItem**)a;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsGinShared(DkCore.gin* a)
  {
    // True when alir returns 2 or more for the header field at byte 16, mirroring
    // IsSharedRefCountAboveOne for the dwk container.
    return alir(*(long*)a + 16L, std.memory_order.memory_order_acquire) > 1UL;
  }

  internal static dwk* ForwardDwkPointerAlt(dwk* _Arg)
  {
    return _Arg;
  }

  internal static void CheckDwkRange(dwk** _First, dwk** _Last)
  {
  }

  internal static void AssignDwkIterator(dwk** _It, dwk** _UIt)
  {
    *(long*)_It = *(long*)_UIt;
  }

  internal static void CheckDwkRangeAlt(dwk** _First, dwk** _Last)
  {
  }

  internal static void ReplaceGinData(DkCore.gin* a, DkCore.Impl.ArrayData* newData)
  {
    // akyv runs while the record still points at the old block, and only then is newData stored.
    // Reversing the order would hand the new block to akyv.
    akyv(a);
    *(long*)a = (long)newData;
  }

  internal static void CopyDwkRangeDispatch([MarshalAs(UnmanagedType.U1)] bool isUnique, dwk* first, dwk* last, dwk* dest)
  {
    // When isUnique is false the range goes to akze, and when it is true it goes to akyk. Both
    // receive the same arguments.
    if (!isUnique)
      akze(first, last, dest);
    else
      akyk(first, last, dest);
  }

  internal static dwk** ForwardDwkIteratorPointer(dwk** _Arg)
  {
    return _Arg;
  }

  internal static dwk* CopyDwkRangeBackward(dwk* _First, dwk* _Last, dwk* _Dest)
  {
    // Forwards to akze, the routine the dispatcher uses for the non-unique case.
    return akze(_First, _Last, _Dest);
  }

  internal static dwk* ForwardDwkPointerSecond(dwk* _Arg)
  {
    return _Arg;
  }

  internal static dwk* ForwardDwkValue(dwk* _Val)
  {
    return _Val;
  }

  internal static dwk* ForwardDwkValueAlt(dwk* _Arg)
  {
    return _Arg;
  }

  internal static void delete(void* __mptr, void* _VBPtr, q.__clr_placement_new_t tag)
  {
  }

  /// <summary>
  /// Returns the caller's storage unchanged, like the other PlacementNew overloads.
  /// </summary>
  internal static void* PlacementNew(ulong size, void* _Where, q.__clr_placement_new_t tag)
  {
    return _Where;
  }

  [System.Security.SecuritySafeCritical]
  internal static Fensarex.Editor.ITreeViewControl GetTreeViewControl(gmj* a)
  {
    // The slot stores the GCHandle as an 8-byte value, and the explicit IntPtr conversion rebuilds
    // the handle. If Target holds an object of another type, the cast throws InvalidCastException;
    // if Target is null, the method returns null. The slot must still hold a handle that has not
    // been freed.
    var target = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)a);
    return (Fensarex.Editor.ITreeViewControl)target.Target;
  }

  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static gmj* SetTreeViewControl(gmj* a, Fensarex.Editor.ITreeViewControl t)
  {
    var target = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)a);
    // Changes the object the existing handle refers to without allocating a new handle, so the
    // value stored in the slot stays the same.
    target.Target = t;
    return a;
  }

  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal static void FreeTreeViewControlHandle(gmj* a)
  {
    var target = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)a);
    // The handle is freed first and the slot is set to zero afterwards, so the slot no longer
    // holds the released value. Converting zero back to a GCHandle throws
    // InvalidOperationException, so the Get and Set methods fail on this slot from then on.
    target.Free();
    *(long*)a = 0L;
  }
}
