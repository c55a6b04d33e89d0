/*
 * Supplies static helpers over native memory: slots holding GCHandle values so native structures
 * can reference managed dialogs, view-model builders and data-grid models, plus typed accessors
 * into arrays, hash-table plumbing and release routines. Each handle slot stores a GCHandle as a
 * 64-bit integer in its first word. An Alloc routine fills the slot with an empty handle, Set
 * retargets it, Get reads it, and Free releases it and zeroes the slot, so a slot must be
 * allocated before use and freed once. The array accessors share one layout: the first word points
 * to a block whose elements start 24 bytes in, after a header whose field at offset 16 the
 * emptiness checks read. The hash helpers reduce hashes by a mask or by fixed moduli, step cursors
 * over 24-byte buckets and forward to the table routines.
 */
using System;
using System.Diagnostics;

using DkCore;
using DkModel;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Moves the stored address forward by one 72-byte element, the same stride GetButtonInfoAt2
    /// and GetCursorAtOffset use, and returns the same cell so calls can be chained.
    /// </summary>
    internal static PointerCell* AdvancePointerCell(PointerCell* a)
    {
        (*(long*)a) = (*(long*)a) + 72;
        return a;
    }
    /// <summary>
    /// Reinterprets the cell's stored address as the current element; nothing checks it against the
    /// array's bounds, so the cursor must point inside a live array.
    /// </summary>
    internal static DkProp.PropertiesDialog.ButtonInfo* ReadPointerCellTarget(PointerCell* a)
    {
        return *(DkProp.PropertiesDialog.ButtonInfo**)a;
    }
    [System.Security.SecuritySafeCriticalAttribute()]
    internal static Fensarex.Editor.IDataGridDialog GetGCHandleDialog(GCHandleSlot* a)
    {
        // The slot's first word is turned back into a GCHandle; after FreeGCHandleSlot the slot
        // holds zero, so AllocEmptyGCHandleSlot must run again before this is used.
        System.Runtime.InteropServices.GCHandle gc = (System.Runtime.InteropServices.GCHandle)(new IntPtr(*(long*)a));
        // A handle fresh from AllocEmptyGCHandleSlot has a null target, so this returns null until
        // SetGCHandleDialog has run.
        return (Fensarex.Editor.IDataGridDialog)gc.Target;
    }
    [System.Security.SecurityCriticalAttribute(), DebuggerStepThroughAttribute()]
    internal static GCHandleSlot* SetGCHandleDialog(GCHandleSlot* a, Fensarex.Editor.IDataGridDialog t)
    {
        System.Runtime.InteropServices.GCHandle gc = (System.Runtime.InteropServices.GCHandle)(new IntPtr(*(long*)a));
        // Retargets the existing handle in place; the value stored in the slot does not change, so
        // every copy of that slot value sees the new target.
        gc.Target = t;
        return a;
    }
    [System.Security.SecurityCriticalAttribute(), DebuggerStepThroughAttribute()]
    internal static void FreeGCHandleSlot(GCHandleSlot* a)
    {
        System.Runtime.InteropServices.GCHandle gc = (System.Runtime.InteropServices.GCHandle)(new IntPtr(*(long*)a));
        // Releases the handle first and then zeroes the slot, so the slot no longer carries the
        // released handle's value and needs a new Alloc before reuse.
        gc.Free();
        (*(long*)a) = 0;
    }
    /// <summary>
    /// Writes a newly allocated handle with a null target into the slot; the previous value is
    /// overwritten without being freed, so call it only on an empty or freed slot.
    /// </summary>
    [DebuggerStepThroughAttribute(), System.Security.SecuritySafeCriticalAttribute()]
    internal static GCHandleSlot* AllocEmptyGCHandleSlot(GCHandleSlot* a)
    {
        (*(long*)a) = ((IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null)).ToInt64();
        return a;
    }
    /// <summary>
    /// Same slot protocol as the dialog helpers above, for a handle whose target is a view-model
    /// builder; the cast returns null for an empty handle.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute()]
    internal static Fensarex.Editor.IDataGridViewModelBuilder GetViewModelBuilderFromHandle(ViewModelBuilderHandleSlot* a)
    {
        System.Runtime.InteropServices.GCHandle gc = (System.Runtime.InteropServices.GCHandle)(new IntPtr(*(long*)a));
        return (Fensarex.Editor.IDataGridViewModelBuilder)gc.Target;
    }
    [DebuggerStepThroughAttribute(), System.Security.SecurityCriticalAttribute()]
    internal static ViewModelBuilderHandleSlot* SetViewModelBuilderInHandle(ViewModelBuilderHandleSlot* a, Fensarex.Editor.IDataGridViewModelBuilder t)
    {
        // Changes only the target of the handle already in the slot, so the slot must have been
        // allocated first.
        System.Runtime.InteropServices.GCHandle gc = (System.Runtime.InteropServices.GCHandle)(new IntPtr(*(long*)a));
        gc.Target = t;
        return a;
    }
    [DebuggerStepThroughAttribute(), System.Security.SecurityCriticalAttribute()]
    internal static void FreeViewModelBuilderHandle(ViewModelBuilderHandleSlot* a)
    {
        // Frees the handle and zeroes the slot, the same two steps as FreeGCHandleSlot.
        System.Runtime.InteropServices.GCHandle gc = (System.Runtime.InteropServices.GCHandle)(new IntPtr(*(long*)a));
        gc.Free();
        (*(long*)a) = 0;
    }
    /// <summary>
    /// Overwrites the slot with a new empty handle without freeing any handle it held.
    /// </summary>
    [DebuggerStepThroughAttribute(), System.Security.SecuritySafeCriticalAttribute()]
    internal static ViewModelBuilderHandleSlot* AllocEmptyViewModelBuilderHandle(ViewModelBuilderHandleSlot* a)
    {
        (*(long*)a) = ((IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null)).ToInt64();
        return a;
    }
    /// <summary>
    /// Reads the model the slot's handle targets; the handle stays allocated.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute()]
    internal static Fensarex.Editor.InternalDataGridModel GetInternalModelFromHandle(DataGridModelHandleSlot* a)
    {
        System.Runtime.InteropServices.GCHandle gc = (System.Runtime.InteropServices.GCHandle)(new IntPtr(*(long*)a));
        return (Fensarex.Editor.InternalDataGridModel)gc.Target;
    }
    /// <summary>
    /// Same code as GetInternalModelFromHandle; both only read the target and leave the handle
    /// alive.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute()]
    internal static Fensarex.Editor.InternalDataGridModel PeekInternalDataGridModel(DataGridModelHandleSlot* a)
    {
        System.Runtime.InteropServices.GCHandle gc = (System.Runtime.InteropServices.GCHandle)(new IntPtr(*(long*)a));
        return (Fensarex.Editor.InternalDataGridModel)gc.Target;
    }
    [DebuggerStepThroughAttribute(), System.Security.SecurityCriticalAttribute()]
    internal static DataGridModelHandleSlot* SetInternalModelInHandle(DataGridModelHandleSlot* a, Fensarex.Editor.InternalDataGridModel t)
    {
        // Retargets the handle in place, so any slot sharing this handle value sees the new model,
        // while a slot filled by CopyDataGridModelHandle does not.
        System.Runtime.InteropServices.GCHandle gc = (System.Runtime.InteropServices.GCHandle)(new IntPtr(*(long*)a));
        gc.Target = t;
        return a;
    }
    [DebuggerStepThroughAttribute(), System.Security.SecurityCriticalAttribute()]
    internal static void FreeDataGridModelHandle(DataGridModelHandleSlot* a)
    {
        // Frees and zeroes the slot, as the other Free helpers do.
        System.Runtime.InteropServices.GCHandle gc = (System.Runtime.InteropServices.GCHandle)(new IntPtr(*(long*)a));
        gc.Free();
        (*(long*)a) = 0;
    }
    /// <summary>
    /// Gives a a second, independent handle to r's current target instead of copying r's handle
    /// value, so each slot owns its own handle and must be freed separately, and a later Set on r
    /// leaves a's target unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    internal static DataGridModelHandleSlot* CopyDataGridModelHandle(DataGridModelHandleSlot* a, DataGridModelHandleSlot* r)
    {
        System.Runtime.InteropServices.GCHandle gc = (System.Runtime.InteropServices.GCHandle)(new IntPtr(*(long*)r));
        (*(long*)a) = ((IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(gc.Target)).ToInt64();
        return a;
    }
    /// <summary>
    /// Overwrites the slot with a new empty handle, as the other Alloc helpers do.
    /// </summary>
    [DebuggerStepThroughAttribute(), System.Security.SecuritySafeCriticalAttribute()]
    internal static DataGridModelHandleSlot* AllocEmptyDataGridModelHandle(DataGridModelHandleSlot* a)
    {
        (*(long*)a) = ((IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null)).ToInt64();
        return a;
    }
    /// <summary>
    /// Each Release*Storage wrapper here hands its argument to a single routine, sometimes after a
    /// pointer cast.
    /// </summary>
    internal static void ReleaseSketchLayerStorage(NativeRecord79* a)
    {
        adfy(a);
    }
    [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)]
    internal static bool HasLengthRef(LengthRefHolder* a)
    {
        // A nonzero first word means a length reference is held; InitLengthRefNull and
        // MoveLengthRef both leave a zero word behind.
        return ((*(long*)a) != 0);
    }
    /// <summary>
    /// Returns the held pointer unchecked; an empty holder yields null, so test HasLengthRef first.
    /// </summary>
    internal static DkModel.LengthReferencing.ILengthRef* GetLengthRef(LengthRefHolder* a)
    {
        return *(DkModel.LengthReferencing.ILengthRef**)a;
    }
    internal static void ReleaseClassificationStorage(NativeRecord89* a)
    {
        adgj(a);
    }
    internal static void InitCisFromValue(CisStorage* a, ulong* @object)
    {
        adog(a, @object);
    }
    internal static void ReleaseCisStorage(CisStorage* a)
    {
        adgr(a);
    }
    internal static void ReleaseBteStorage(BteContainer* a)
    {
        adgy(a);
    }
    /// <summary>
    /// The DfhStorage pointer is passed on as a DhbStorage pointer.
    /// </summary>
    internal static void ReleaseDfhStorage(DfhStorage* a)
    {
        adhc((DhbStorage*)a);
    }
    internal static void ReleaseDfiStorage(DfiStorage* a)
    {
        adhd(a);
    }
    internal static void ReleaseDfjStorage(DfjContainer* a)
    {
        ClearDfjContainer(a);
    }
    internal static void ReleaseDftStorage(DftStorage* a)
    {
        adhh(a);
    }
    /// <summary>
    /// Points the cursor at element 0, which sits 24 bytes past the block address held in a's first
    /// word; GetCursorAtOffset with offset 0 gives the same address.
    /// </summary>
    internal static PointerCell* SetCursorToFirstElement(NativeRecord83* a, PointerCell* b)
    {
        (*(long*)b) = (*(long*)a) + 24;
        return b;
    }
    /// <summary>
    /// After almk runs on the object, the low bit of A_0 decides whether its 16 bytes are also
    /// passed to delete; with the bit clear only almk runs. The pointer is returned in both cases.
    /// </summary>
    internal static void* DestroyMoveLegInfo(ApReinf.BendingImpl.MoveLegInfo* a, uint A_0)
    {
        almk(a);
        if ((A_0 & 1) != 0) { delete((void*)a, 16); }
        return (void*)a;
    }
    /// <summary>
    /// Same flag rule as DestroyMoveLegInfo: bit 0 of A_0 adds a delete of 16 bytes after almf.
    /// </summary>
    internal static void* DestroySolid(DkGeo.Solid* a, uint A_0)
    {
        almf(a);
        if ((A_0 & 1) != 0) { delete((void*)a, 16); }
        return (void*)a;
    }
    /// <summary>
    /// Same flag rule, with a 72-byte block passed to delete after almt.
    /// </summary>
    internal static void* DestroyDetailIdTree(DkCore.DetailIdTree* a, uint A_0)
    {
        almt(a);
        if ((A_0 & 1) != 0) { delete((void*)a, 72); }
        return (void*)a;
    }
    [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)]
    internal static bool IsUnreferenced(NativeRecord11* a)
    {
        // Passes alir the address of the header field at offset 16 with acquire ordering and
        // returns true when alir gives zero; IsSolidArrayEmpty, IsCisEmpty, IsDaqEmpty and
        // IsSketchLayerEmpty apply the same test to their own arrays.
        return ((byte)((alir((*(long*)a) + 16, std.memory_order.memory_order_acquire) == 0) ? 1 : 0)) != 0;
    }
    internal static ApReinf.ReinfPoint* GetReinfPointAtIndex(NativeRecord11* a, ulong idx)
    {
        // Elements are 88 bytes and start after the 24-byte header: index 2 lands at block + 2 *
        // 88 + 24 = block + 200. The index is not checked against the size.
        return (ApReinf.ReinfPoint*)((*(long*)a) + ((long)(idx * 88)) + 24);
    }
    /// <summary>
    /// Same arithmetic as GetReinfPointAtIndex.
    /// </summary>
    internal static ApReinf.ReinfPoint* GetReinfPointByIndex(NativeRecord11* a, ulong idx)
    {
        return (ApReinf.ReinfPoint*)((*(long*)a) + ((long)(idx * 88)) + 24);
    }
    internal static DkCore.Impl.ArrayData* CreateReinfPointArray(ulong size, ulong capacity)
    {
        // Requests capacity * 88 + 24 bytes, the header plus room for every element, then passes
        // the block to alha with size and capacity; capacity 4 needs 376 bytes.
        return alha((DkCore.Impl.ArrayData*)adig(capacity * 88 + 24), size, capacity, 1);
    }
    internal static DjdView* CastToDjd(DjcView* a)
    {
        return (DjdView*)((a));
    }
    [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)]
    internal static bool IsSolidArrayEmpty(NativeRecord73* a)
    {
        return ((byte)((alir((*(long*)a) + 16, std.memory_order.memory_order_acquire) == 0) ? 1 : 0)) != 0;
    }
    internal static DkGeo.Solid* GetSolidAtIndex(NativeRecord73* a, ulong idx)
    {
        // Solid elements are 16 bytes: index 3 is at block + 48 + 24 = block + 72.
        return (DkGeo.Solid*)((*(long*)a) + ((long)(idx * 16)) + 24);
    }
    internal static DkGeo.Solid* GetSolidByIndex(NativeRecord73* a, ulong idx)
    {
        return (DkGeo.Solid*)((*(long*)a) + ((long)(idx * 16)) + 24);
    }
    internal static DkCore.Impl.ArrayData* CreateSolidArray(ulong size, ulong capacity)
    {
        // Requests capacity * 16 + 24 bytes; capacity 10 needs 184.
        return alha((DkCore.Impl.ArrayData*)adil(capacity * 16 + 24), size, capacity, 1);
    }
    [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)]
    internal static bool IsCisEmpty(CisStorage* a)
    {
        return ((byte)((alir((*(long*)a) + 16, std.memory_order.memory_order_acquire) == 0) ? 1 : 0)) != 0;
    }
    internal static ulong* GetCisElementAt(CisStorage* a, ulong idx)
    {
        // (idx + 3) * 8 equals idx * 8 + 24, the same 24-byte header counted as three leading
        // 8-byte words; idx 2 gives offset 40.
        return (ulong*)(((long)((idx + 3) * 8)) + (*(long*)a));
    }
    internal static DkCore.Impl.ArrayData* CreateCisArray(ulong size, ulong capacity)
    {
        // (capacity + 3) * 8 bytes covers the 24-byte header plus one 8-byte value per slot;
        // capacity 5 needs 64 bytes.
        return alha((DkCore.Impl.ArrayData*)adio((capacity + 3) * 8), size, capacity, 1);
    }
    internal static RobinHashTable* InitHashTable(RobinHashTable* a, ulong bucket_count, HashFunctor* hash, BysHandle* equal, AllocatorHandle* alloc)
    {
        // Sets up the table in place, viewing its storage as a RobinHashBucket, with the requested
        // bucket count, the hash, equality and allocator objects, and a fixed 0.5f as the last
        // argument.
        adiw((RobinHashBucket*)a, bucket_count, hash, equal, alloc, 0.5f);
        return a;
    }
    internal static AllocatorHandle* ReturnAllocator(AllocatorHandle* a)
    {
        return a;
    }
    internal static void ClearDfjContainer(DfjContainer* a)
    {
        // Passes the container's first word to adpc and then to adrb with a count of 1, in that
        // order, with the container itself viewed as its allocator base.
        adpc((AllocatorBase*)a, (*(long*)a));
        adrb((AllocatorBase*)a, (*(long*)a), 1);
    }
    /// <summary>
    /// Returns a unchanged; _Al is not read, so nothing passes between the two allocators.
    /// </summary>
    internal static AllocatorBase* AssignAllocator(AllocatorBase* a, AllocatorBase* _Al)
    {
        return a;
    }
    /// <summary>
    /// Works over 72-byte records after the 24-byte header: offset 3 stores block + 3 * 72 + 24 =
    /// block + 240 in b.
    /// </summary>
    internal static PointerCell* GetCursorAtOffset(NativeRecord83* a, PointerCell* b, ulong offset)
    {
        (*(long*)b) = (*(long*)a) + (long)offset * 72 + 24;
        return b;
    }
    /// <summary>
    /// Returns a unchanged without reading A_0.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    internal static AllocatorBase* MoveAllocator(AllocatorBase* a, AllocatorBase* A_0)
    {
        return a;
    }
    [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)]
    internal static bool IsNotEqualIterator(HashNodeIterator* lhs, HashNodeIterator* rhs)
    {
        // Compares only the node pointers in the first word, so two iterators differ exactly when
        // they reference different nodes.
        return ((byte)(((*(long*)lhs) != (*(long*)rhs)) ? 1 : 0)) != 0;
    }
    internal static KeyValueRef* GetHashNodeAddress(HashNodeIterator* a)
    {
        // The key/value pair starts 8 bytes into the node the iterator points at; GetKeyIntPointer
        // then treats the pair's leading bytes as the int key.
        return (KeyValueRef*)((*(long*)a) + 8);
    }
    internal static PointerCell* SetCursorPointer(PointerCell* a, DkProp.PropertiesDialog.ButtonInfo* ptr)
    {
        (*(DkProp.PropertiesDialog.ButtonInfo**)a) = ptr;
        return a;
    }
    [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)]
    internal static bool IsDaqEmpty(NativeRecord65* a)
    {
        return ((byte)((alir((*(long*)a) + 16, std.memory_order.memory_order_acquire) == 0) ? 1 : 0)) != 0;
    }
    /// <summary>
    /// (idx + 3) * 8 places element idx after the 24-byte header in 8-byte steps;
    /// GetPartTypeIdByIndex computes the same address.
    /// </summary>
    internal static DkGeo.PartTypeId* GetPartTypeIdAt(NativeRecord65* a, ulong idx)
    {
        return (DkGeo.PartTypeId*)(((long)((idx + 3) * 8)) + (*(long*)a));
    }
    internal static DkGeo.PartTypeId* GetPartTypeIdByIndex(NativeRecord65* a, ulong idx)
    {
        return (DkGeo.PartTypeId*)(((long)((idx + 3) * 8)) + (*(long*)a));
    }
    [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)]
    internal static bool IsSketchLayerEmpty(NativeRecord79* a)
    {
        return ((byte)((alir((*(long*)a) + 16, std.memory_order.memory_order_acquire) == 0) ? 1 : 0)) != 0;
    }
    internal static DkModel.SketchLayer* GetSketchLayerAt(NativeRecord79* a, ulong idx)
    {
        // SketchLayer elements are 48 bytes: index 1 is at block + 48 + 24 = block + 72.
        return (DkModel.SketchLayer*)((*(long*)a) + ((long)(idx * 48)) + 24);
    }
    internal static DkModel.SketchLayer* GetSketchLayerByIndex(NativeRecord79* a, ulong idx)
    {
        return (DkModel.SketchLayer*)((*(long*)a) + ((long)(idx * 48)) + 24);
    }
    /// <summary>
    /// Passes the block to free; FreeArrayBuffer3 and FreeArrayBlock do the same.
    /// </summary>
    internal static void FreeArrayData17(DkCore.Impl.ArrayData* p)
    {
        free((void*)p);
    }
    internal static ApReinf.MultiIntersectionClassification* GetClassificationAt(NativeRecord89* a, ulong idx)
    {
        // Classification entries are 8 bytes after the 24-byte header, by the same (idx + 3) * 8
        // rule as GetCisElementAt.
        return (ApReinf.MultiIntersectionClassification*)(((long)((idx + 3) * 8)) + (*(long*)a));
    }
    internal static void FreeArrayBuffer3(DkCore.Impl.ArrayData* p)
    {
        free((void*)p);
    }
    internal static void FreeArrayBlock(DkCore.Impl.ArrayData* p)
    {
        free((void*)p);
    }
    /// <summary>
    /// Hands the requested count to adka on the table storage viewed as a RobinHashBucket.
    /// </summary>
    internal static void ReserveBuckets(RobinHashTable* a, ulong count)
    {
        adka((RobinHashBucket*)a, count);
    }
    internal static void ClearHashTable(RobinHashTable* a)
    {
        adkd((RobinHashBucket*)a);
    }
    internal static HashNodeIterator* InsertHashNode(RobinHashTable* a, HashNodeIterator* b)
    {
        // adkz fills b, which is returned so the caller can use the result in one expression;
        // InsertHashNodeAlt does the same without the cast.
        adkz((RobinHashBucket*)a, b);
        return b;
    }
    internal static ValueRef* CastToCck(BteContainer* a)
    {
        return (ValueRef*)((a));
    }
    [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)]
    internal static bool HasCdqValue(CdqHandle* a)
    {
        // A nonzero first word means a style pointer is present; GetViewPresentationStyle and its
        // Alt variant return that word as a pointer, null when the handle is empty.
        return ((byte)((*(long*)a) != 0 ? 1 : 0)) != 0;
    }
    internal static DkDraw.ViewPresentationStyleBase* GetViewPresentationStyle(CdqHandle* a)
    {
        return *(DkDraw.ViewPresentationStyleBase**)a;
    }
    internal static DkDraw.ViewPresentationStyleBase* GetViewPresentationStyleAlt(CdqHandle* a)
    {
        return *(DkDraw.ViewPresentationStyleBase**)a;
    }
    internal static DnbView* CastToDnb2(DnaView* a)
    {
        return (DnbView*)((a));
    }
    internal static AllocatorBase* CastToDkk(DfjContainer* a)
    {
        return (AllocatorBase*)((a));
    }
    internal static AllocatorBase* CastToDkkAlt(DfjContainer* a)
    {
        return (AllocatorBase*)((a));
    }
    internal static DkProp.PropertiesDialog.ButtonInfo* GetButtonInfoAt2(NativeRecord83* a, ulong idx)
    {
        return (DkProp.PropertiesDialog.ButtonInfo*)((*(long*)a) + ((long)(idx * 72)) + 24);
    }
    /// <summary>
    /// Steps one 24-byte bucket, the stride GetCclAtPosition also uses.
    /// </summary>
    internal static NodeCursor* AdvanceCrd(NodeCursor* a)
    {
        (*(long*)a) = (*(long*)a) + 24;
        return a;
    }
    internal static RobinHashCursor* GetCclFromCrd(NodeCursor* a)
    {
        return *(RobinHashCursor**)a;
    }
    [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)]
    internal static bool AreHashNodesEqual(HashNodeIterator* lhs, HashNodeIterator* rhs)
    {
        return ((byte)((*(long*)lhs) == (*(long*)rhs) ? 1 : 0)) != 0;
    }
    internal static void FreeRawBlockA(void* ptr)
    {
        free(ptr);
    }
    internal static void FreeRawBlockB(void* ptr)
    {
        free(ptr);
    }
    internal static ApReinf.FromToTable.ValueIndex* GetValueIndexAt(NativeRecord7* a, ulong idx)
    {
        // ValueIndex entries are 4 bytes after the 24-byte header: (idx + 6) * 4 for idx 1 is 28.
        return (ApReinf.FromToTable.ValueIndex*)(((long)((idx + 6) * 4)) + (*(long*)a));
    }
    internal static void FreeRawBlockC(void* ptr)
    {
        free(ptr);
    }
    internal static ValueRef* CastToCck2(CckView* a)
    {
        return (ValueRef*)((a));
    }
    internal static RobinHashCursor* GetCclPointer(BteContainer* a)
    {
        return *(RobinHashCursor**)a;
    }
    /// <summary>
    /// Returns the same fixed constant as GetMaxSizeBte and GetMaxSizeCck, whatever the argument.
    /// </summary>
    internal static ulong GetMaxBucketCount(RobinHashBucket* a)
    {
        return 768614336404564650;
    }
    internal static HashNodeIterator* InsertHashNodeAlt(RobinHashBucket* a, HashNodeIterator* b)
    {
        adkz(a, b);
        return b;
    }
    [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)]
    internal static bool IsEmptyBucketSlot(RobinHashCursor* a)
    {
        // Tests the bucket's leading short for -1; ReadShortValue reads that same field, and any
        // other value, including 0, makes this return false.
        return ((byte)(((*(short*)a) == -1) ? 1 : 0)) != 0;
    }
    internal static CdsView* CastToCds(CdrView* a)
    {
        return (CdsView*)((a));
    }
    internal static AllocatorBase* CastToDkkFromDno(DnoView* a)
    {
        return (AllocatorBase*)((a));
    }
    internal static AllocatorBase* CastToDkkFromDnoAlt(DnoView* a)
    {
        return (AllocatorBase*)((a));
    }
    [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)]
    internal static bool AreCrdEqual(NodeCursor* a, NodeCursor* _Right)
    {
        return ((byte)((*(long*)a) == (*(long*)_Right) ? 1 : 0)) != 0;
    }
    internal static ulong GetMaxSizeBte(BteContainer* a)
    {
        return 768614336404564650;
    }
    internal static RobinHashCursor* GetCclFromBte(BteContainer* a)
    {
        return *(RobinHashCursor**)a;
    }
    internal static void DestroyCcl(RobinHashCursor* a)
    {
        adla(a);
    }
    /// <summary>
    /// Returns the smallest power of two not below value, with 0 mapped to 1. For 5, value becomes
    /// 4 (binary 100), the shifts spread its top bit down to 7 (binary 111), and 8 is returned.
    /// </summary>
    internal static ulong RoundUpToPowerOfTwo(ulong value)
    {
        // (value - 1) & value clears the lowest set bit, so a zero result for a nonzero value
        // means a single set bit: 8 returns 8 here.
        if ((value != 0) && (((value - 1) & value) == 0)) { return value; }
        
        // Zero is handled before the subtraction, which would otherwise turn it into all ones.
        if (value == 0) { return 1; }
        
        value = value - 1;

        // Shifts of 1, 2, 4, 8, 16 and 32 copy the highest set bit into every lower bit of a
        // 64-bit value.
        for (ulong arg = 1; arg < 64; arg *= 2)
        {
            value |= value >> (int)arg;
        }

        // For inputs above 2^63 the all-ones value plus 1 wraps to 0 in an unchecked context.
        return value + 1;
    }
    /// <summary>
    /// Returns only the top bit of a 64-bit word; the mask argument is not read.
    /// </summary>
    internal static ulong GetHighBitMask(HashMask* a)
    {
        return 1ul << (64 - 1);
    }
    internal static void NoOpAssignCrd(NodeCursor* a, NodeCursor* _Right)
    {
    }
    internal static ValueRef* CastToCck3(BteContainer* a)
    {
        return (ValueRef*)((a));
    }
    /// <summary>
    /// Copies the container's first word into the cursor, so the cursor starts at the bucket the
    /// container points to; CopyBteToCrdAlt is identical.
    /// </summary>
    internal static NodeCursor* CopyBteToCrd(BteContainer* a, NodeCursor* b)
    {
        (*(long*)b) = (*(long*)a);
        return b;
    }
    internal static ulong GetMaxSizeCck(ValueRef* A_0)
    {
        return 768614336404564650;
    }
    internal static ValueRef* CastToCck4(CckView* a)
    {
        return (ValueRef*)((a));
    }
    internal static NodeCursor* CopyBteToCrdAlt(BteContainer* a, NodeCursor* b)
    {
        (*(long*)b) = (*(long*)a);
        return b;
    }
    internal static AllocatorHandle* ReturnByt(RobinHashBucket* a, AllocatorHandle* b)
    {
        return b;
    }
    [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)]
    internal static bool AlwaysFalse(ulong bucket_count)
    {
        return false;
    }
    internal static uint TruncateToUint(ulong hash)
    {
        // Keeps the low 32 bits: 0x1_0000_0005 becomes 5.
        return ((uint)hash);
    }
    internal static int* GetKeyIntPointer(RobinHashTable.KeySelect* a, KeyValueRef* key_value)
    {
        return ((int*)key_value);
    }
    /// <summary>
    /// Returns 0 without reading its argument.
    /// </summary>
    internal static uint ReturnZeroUint(DnrSize* a)
    {
        return 0;
    }
    /// <summary>
    /// Only _Parg is stored; _Pvector is not read.
    /// </summary>
    internal static NodeCursor* InitCrdFromCcl(NodeCursor* a, RobinHashCursor* _Parg, std._Container_base0* _Pvector)
    {
        (*(RobinHashCursor**)a) = _Parg;
        return a;
    }
    internal static ValueRef* ReturnCck(BteContainer* a, ValueRef* b)
    {
        return b;
    }
    internal static RobinHashCursor* GetCclAtPosition(BteContainer* a, ulong _Pos)
    {
        // Bucket _Pos lies _Pos * 24 bytes past the address held in the container, with no header
        // skipped; position 4 is at offset 96.
        return (RobinHashCursor*)(((long)(_Pos * 24)) + (*(long*)a));
    }
    internal static short ReadShortValue(RobinHashCursor* a)
    {
        return (*(short*)a);
    }
    internal static ulong MaskHash(HashMask* a, ulong hash)
    {
        // Keeps the hash bits the stored mask covers: with mask 15, hash 43 gives 11.
        return ((ulong)(*(long*)a)) & hash;
    }
    internal static void NoOpDnr(DnrSize* a, uint A_0)
    {
    }
    /// <summary>
    /// Maps every hash to bucket 0.
    /// </summary>
    internal static ulong ReturnZeroHash(ulong hash)
    {
        return 0;
    }
    /// <summary>
    /// These functions reduce a hash by a fixed divisor each, from 5 up to 4294967291, roughly
    /// doubling from 3079 on; hash 100 gives 0 here and 15 under 17.
    /// </summary>
    internal static ulong ModuloPrime52(ulong hash)
    {
        return hash % 5;
    }
    internal static ulong ModuloPrime172(ulong hash)
    {
        return hash % 17;
    }
    internal static ulong ModuloPrime292(ulong hash)
    {
        return hash % 29;
    }
    internal static ulong ModuloPrime372(ulong hash)
    {
        return hash % 37;
    }
    internal static ulong ModuloPrime532(ulong hash)
    {
        return hash % 53;
    }
    internal static ulong ModuloPrime672(ulong hash)
    {
        return hash % 67;
    }
    internal static ulong ModuloPrime792(ulong hash)
    {
        return hash % 79;
    }
    internal static ulong ModuloPrime972(ulong hash)
    {
        return hash % 97;
    }
    internal static ulong ModuloPrime1312(ulong hash)
    {
        return hash % 131;
    }
    internal static ulong ModuloPrime1932(ulong hash)
    {
        return hash % 193;
    }
    internal static ulong ModuloPrime2572(ulong hash)
    {
        return hash % 257;
    }
    internal static ulong ModuloPrime3892(ulong hash)
    {
        return hash % 389;
    }
    internal static ulong ModuloPrime5212(ulong hash)
    {
        return hash % 521;
    }
    internal static ulong ModuloPrime7692(ulong hash)
    {
        return hash % 769;
    }
    internal static ulong ModuloPrime10312(ulong hash)
    {
        return hash % 1031;
    }
    internal static ulong ModuloPrime15432(ulong hash)
    {
        return hash % 1543;
    }
    internal static ulong ModuloPrime20532(ulong hash)
    {
        return hash % 2053;
    }
    internal static ulong ModuloPrime30792(ulong hash)
    {
        return hash % 3079;
    }
    internal static ulong ModuloPrime61512(ulong hash)
    {
        return hash % 6151;
    }
    internal static ulong ModuloPrime122892(ulong hash)
    {
        // Each result stays below its divisor: hash 12289 gives 0 here and 12290 gives 1.
        return hash % 12289;
    }
    internal static ulong ModuloPrime245932(ulong hash)
    {
        return hash % 24593;
    }
    internal static ulong ModuloPrime491572(ulong hash)
    {
        return hash % 49157;
    }
    internal static ulong ModuloPrime983172(ulong hash)
    {
        return hash % 98317;
    }
    internal static ulong ModuloPrime1966132(ulong hash)
    {
        return hash % 196613;
    }
    internal static ulong ModuloPrime3932412(ulong hash)
    {
        return hash % 393241;
    }
    internal static ulong ModuloPrime7864332(ulong hash)
    {
        return hash % 786433;
    }
    internal static ulong ModuloPrime15728692(ulong hash)
    {
        return hash % 1572869;
    }
    internal static ulong ModuloPrime31457392(ulong hash)
    {
        return hash % 3145739;
    }
    internal static ulong ModuloPrime62914692(ulong hash)
    {
        return hash % 6291469;
    }
    internal static ulong ModuloPrime125829172(ulong hash)
    {
        return hash % 12582917;
    }
    internal static ulong ModuloPrime251658432(ulong hash)
    {
        return hash % 25165843;
    }
    internal static ulong ModuloPrime503316532(ulong hash)
    {
        return hash % 50331653;
    }
    internal static ulong ModuloPrime1006633192(ulong hash)
    {
        return hash % 100663319;
    }
    internal static ulong ModuloPrime2013266112(ulong hash)
    {
        return hash % 201326611;
    }
    internal static ulong ModuloPrime4026531892(ulong hash)
    {
        return hash % 402653189;
    }
    internal static ulong ModuloPrime8053064572(ulong hash)
    {
        return hash % 805306457;
    }
    internal static ulong ModuloPrime16106127412(ulong hash)
    {
        return hash % 1610612741;
    }
    internal static ulong ModuloPrime32212254732(ulong hash)
    {
        return hash % 3221225473;
    }
    internal static ulong ModuloPrime42949672912(ulong hash)
    {
        // The last divisor is below 2^32, so every result of this function fits in 32 bits.
        return hash % 4294967291;
    }
    /// <summary>
    /// Empties the holder without reading A_0, so HasLengthRef returns false afterward.
    /// </summary>
    internal static LengthRefHolder* InitLengthRefNull(LengthRefHolder* a, void* A_0)
    {
        (*(long*)a) = 0;
        return a;
    }
    internal static LengthRefHolder* MoveLengthRef(LengthRefHolder* a, LengthRefHolder* _Right)
    {
        // The pointer is read before _Right is zeroed and then handed to adqn for a, so _Right
        // ends empty and HasLengthRef(_Right) returns false.
        DkModel.LengthReferencing.ILengthRef* p = *(DkModel.LengthReferencing.ILengthRef**)_Right;

        (*(long*)_Right) = 0;
        adqn(a, p);
        return a;
    }
    internal static ApReinf.ReinfPoint* CopyReinfPoints(ApReinf.ReinfPoint* _First, ApReinf.ReinfPoint* _Last, ApReinf.ReinfPoint* _Dest)
    {
        return (adrw(_First, _Last, _Dest));
    }
    internal static ApReinf.ReinfPoint* DerefReinfPointIterator(ApReinf.ReinfPoint** _It)
    {
        return (*_It);
    }
    internal static long CountReinfPoints(ApReinf.ReinfPoint** _First, ApReinf.ReinfPoint** _Last)
    {
        // Byte distance divided by the 88-byte element size: pointers 264 bytes apart span 3
        // points.
        return (((*(long*)_Last) - (*(long*)_First)) / 88);
    }
    internal static ApReinf.ReinfPoint* OffsetReinfPointIterator(ApReinf.ReinfPoint** _It, long _Off)
    {
        return (*_It);
    }
    internal static DkGeo.Solid* CopySolids(DkGeo.Solid* _First, DkGeo.Solid* _Last, DkGeo.Solid* _Dest)
    {
        return (adrz(_First, _Last, _Dest));
    }
    internal static DkGeo.Solid* DerefSolidIterator(DkGeo.Solid** _It)
    {
        return (*_It);
    }
    internal static long CountSolids(DkGeo.Solid** _First, DkGeo.Solid** _Last)
    {
        // Shifting right by 4 divides by the 16-byte Solid size: 48 bytes apart gives 3.
        return ((*(long*)_Last) - (*(long*)_First)) >> 4;
    }
    internal static DkGeo.Solid* OffsetSolidIterator(DkGeo.Solid** _It, long _Off)
    {
        return (*_It);
    }
    internal static ulong* CopyUlongs(ulong* _First, ulong* _Last, ulong* _Dest)
    {
        return (adse(_First, _Last, _Dest));
    }
    internal static ulong* DerefUlongIterator(ulong** _It)
    {
        return (*_It);
    }
    internal static long CountUlongs(ulong** _First, ulong** _Last)
    {
        // Shifting right by 3 divides by 8 bytes per ulong: 40 bytes apart gives 5.
        return ((*(long*)_Last) - (*(long*)_First)) >> 3;
    }
    internal static ulong* OffsetUlongIterator(ulong** _It, long _Off)
    {
        return (*_It);
    }
    internal static NativeHandleBlock* ReturnCtiArg(NativeHandleBlock* _Arg)
    {
        return (_Arg);
    }
    internal static int* CastDomToInt(DomSource* _Source)
    {
        return ((int*)((_Source)));
    }
    internal static DkModel.SketchLayer* DerefSketchLayerIterator(DkModel.SketchLayer** _It)
    {
        return (*_It);
    }
    /// <summary>
    /// Passes the values read through a and b to alha as size and capacity with a final 1, the same
    /// call the Create*Array helpers make after allocating; the Alt and B variants are identical.
    /// </summary>
    internal static DkCore.Impl.ArrayData* AllocArrayFromRange(DkCore.Impl.ArrayData* ptr, ulong* a, ulong* b)
    {
        return alha(ptr, (ulong)(*a), (ulong)(*b), 1);
    }
    internal static void NoOpDestroyClassifications(ApReinf.MultiIntersectionClassification* _First, ApReinf.MultiIntersectionClassification* _Last)
    {
    }
    internal static ApReinf.MultiIntersectionClassification* DerefClassificationIterator2(ApReinf.MultiIntersectionClassification** _It)
    {
        return (*_It);
    }
    internal static DkCore.Impl.ArrayData* AllocArrayFromRangeAlt(DkCore.Impl.ArrayData* ptr, ulong* a, ulong* b)
    {
        return alha(ptr, (ulong)(*a), (ulong)(*b), 1);
    }
    internal static void NoOpDestroyUlongs(ulong* _First, ulong* _Last)
    {
    }
    internal static DkCore.Impl.ArrayData* AllocArrayFromRangeB(DkCore.Impl.ArrayData* ptr, ulong* a, ulong* b)
    {
        return alha(ptr, (ulong)(*a), (ulong)(*b), 1);
    }
    internal static CdqHandle* ReturnCdqArg(CdqHandle* _Arg)
    {
        return (_Arg);
    }
    /// <summary>
    /// adtc receives the key pointer k and the value obj along with the result slot b, which is
    /// returned.
    /// </summary>
    internal static DpeEntry* InsertHashEntry(RobinHashTable* a, DpeEntry* b, int* k, CdqHandle* obj)
    {
        adtc((RobinHashBucket*)a, b, k, obj);
        return b;
    }
    internal static void NoOpDestroyCrm(CrmRange* _First, CrmRange* _Last)
    {
    }
    /// <summary>
    /// Passes the block to adrb with a count of 1, as ClearDfjContainer does.
    /// </summary>
    internal static void DeallocateDpf(AllocatorBase* _Al, DpfHandle* _Ptr)
    {
        adrb(_Al, _Ptr, 1);
    }
    internal static ValueRef* ReturnCckArg(ValueRef* a, AllocatorHandle* A_0)
    {
        return a;
    }
    /// <summary>
    /// Returns the pointer to the smaller value, and _Left on a tie or when either value is NaN,
    /// because the comparison is then false; MaxFloatPointer follows the same tie rule.
    /// </summary>
    internal static float* MinFloatPointer(float* _Left, float* _Right)
    {
        return (*_Right < *_Left ? _Right : _Left);
    }
    internal static float* MaxFloatPointer(float* _Left, float* _Right)
    {
        return (*_Left < *_Right ? _Right : _Left);
    }
    internal static RobinHashCursor* ReturnCclArg(RobinHashCursor* _Ptr)
    {
        return (_Ptr);
    }
    internal static CfjValue* ReturnCfjArg(CfjValue* _Val)
    {
        return _Val;
    }
    internal static KeyValueRef* ReturnCdpArg(KeyValueRef* _Arg)
    {
        return (_Arg);
    }
    internal static CgfHandle* ReturnCgfArg(CgfHandle* _Val)
    {
        return (_Val);
    }
    internal static void NoOpSwapZw(HashFunctor* _Left, HashFunctor* _Right)
    {
    }
    internal static void NoOpSwapBys(BysHandle* _Left, BysHandle* _Right)
    {
    }
    internal static void CopyBteIfDifferent(BteContainer* _Left, BteContainer* _Right)
    {
        // Skips adre when both sides are the same container, so assigning a container to itself
        // does nothing.
        if ((_Left) != (_Right))
        {
            adre((CgfHandle*)_Left, (CgfHandle*)_Right);
        }
    }
    /// <summary>
    /// Swaps the pointers themselves, not the buckets they address.
    /// </summary>
    internal static void SwapCclPointers(RobinHashCursor** _Left, RobinHashCursor** _Right)
    {
        RobinHashCursor* _Tmp = *_Left;
        (*_Left) = (*_Right);
        (*_Right) = (_Tmp);
    }
    internal static void SwapBools(bool* _Left, bool* _Right)
    {
        bool _Tmp = (*_Left);
        (*_Left) = (*_Right);
        (*_Right) = _Tmp;
    }
    internal static AllocatorHandle* ReturnBytArg(AllocatorHandle* a, ValueRef* A_0)
    {
        return a;
    }
    internal static CfjValue* ReturnCfjArgAlt(CfjValue* _Val)
    {
        return _Val;
    }
    /// <summary>
    /// Leaves the exchange to adqt instead of swapping fields here.
    /// </summary>
    internal static void SwapCdpValues(KeyValueRef* _Left, KeyValueRef* _Right)
    {
        adqt(_Left, _Right);
    }
    internal static void SwapShorts(short* _Left, short* _Right)
    {
        short _Tmp = (*_Left);
        (*_Left) = (*_Right);
        (*_Right) = (_Tmp);
    }
    /// <summary>
    /// Copies only the first 8-byte word; CopyCqr, CopyCqs, CopyCqt and CopyCqu do the same for
    /// their types.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName()]
    internal static CpwValue* CopyCpw(CpwValue* a, CpwValue* A_0)
    {
        (*(long*)a) = (*(long*)A_0);
        return a;
    }
    [System.Runtime.CompilerServices.SpecialName()]
    internal static CqrValue* CopyCqr(CqrValue* a, CqrValue* A_0)
    {
        (*(long*)a) = (*(long*)A_0);
        return a;
    }
    [System.Runtime.CompilerServices.SpecialName()]
    internal static CqsValue* CopyCqs(CqsValue* a, CqsValue* A_0)
    {
        (*(long*)a) = (*(long*)A_0);
        return a;
    }
    [System.Runtime.CompilerServices.SpecialName()]
    internal static CqtValue* CopyCqt(CqtValue* a, CqtValue* A_0)
    {
        (*(long*)a) = (*(long*)A_0);
        return a;
    }
    [System.Runtime.CompilerServices.SpecialName()]
    internal static CquValue* CopyCqu(CquValue* a, CquValue* A_0)
    {
        (*(long*)a) = (*(long*)A_0);
        return a;
    }

}
