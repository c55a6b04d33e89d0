internal partial class Module1
{
    /// <summary>
    /// Moves a gradient cursor to the next element by adding 48 to the address it holds. This is
    /// the same 48-byte stride that BeginGradientCursorAt and GetGradientDataAt use. The cursor is
    /// changed in place and the same pointer is returned, so calls can be chained. The array's
    /// count is not checked, so the caller decides when to stop.
    /// </summary>
    internal static unsafe DkCore.GradientDataCursor* AdvanceGradientCursor(DkCore.GradientDataCursor* cursor)
    {
        *(long*)cursor = *(long*)cursor + 48L;
        return cursor;
    }
    /// <summary>
    /// The cursor holds one 64-bit value, which is already the element's address. That value is
    /// returned as a typed pointer, so the result points into the array's storage.
    /// </summary>
    internal static unsafe DkGeo.Gradient.GradientDataErrorInfo* GetGradientDataPointer(DkCore.GradientDataCursor* cursor)
    {
        return (DkGeo.Gradient.GradientDataErrorInfo*)*(long*)cursor;
    }
    /// <summary>
    /// A handle counts as occupied when the 64-bit value at its start is nonzero, so a zeroed
    /// handle reads as empty. The node and item variants below apply the same test to their own
    /// handle types.
    /// </summary>
    internal static unsafe bool IsSlotOccupied(std.SlotHandle* handle)
    {
        return *(long*)handle != 0L ? true : false;
    }
    internal static unsafe bool IsNodeOccupied(std.NodeHandle* handle)
    {
        return *(long*)handle != 0L ? true : false;
    }
    internal static unsafe bool IsItemOccupied(std.ItemHandle* handle)
    {
        return *(long*)handle != 0L ? true : false;
    }
    /// <summary>
    /// Two item cursors are at the same position when the addresses they hold are equal. A loop
    /// that starts from BeginCursorAt and steps with AdvanceCursorItem can use this to compare
    /// against a second cursor.
    /// </summary>
    internal static unsafe bool HasSamePosition(DkCore.CursorItemCursor* lhs, DkCore.CursorItemCursor* rhs)
    {
        return *(long*)lhs == *(long*)rhs;
    }
    /// <summary>
    /// Moves the item cursor forward by one 16-byte element, the stride used by BeginCursorArrayAt
    /// and GetCursorItemAt. For example, a cursor at storage+24 (index 0) moves to storage+40
    /// (index 1).
    /// </summary>
    internal static unsafe DkCore.CursorItemCursor* AdvanceCursorItem(DkCore.CursorItemCursor* cursor)
    {
        *(long*)cursor = *(long*)cursor + 16L;
        return cursor;
    }
    internal static unsafe std.CursorTarget* GetCursorTarget(DkCore.CursorItemCursor* cursor)
    {
        return (std.CursorTarget*)*(long*)cursor;
    }
    internal static unsafe bool HasSamePosition(DkCore.RoadwayDataCursor* lhs, DkCore.RoadwayDataCursor* rhs)
    {
        return *(long*)lhs == *(long*)rhs;
    }
    /// <summary>
    /// Roadway elements are 40 bytes apart, as in BeginRoadwayCursorAt and AllocateRoadwayArray, so
    /// one step adds 40. Starting at storage+24, two steps reach storage+104, which is index 2.
    /// </summary>
    internal static unsafe DkCore.RoadwayDataCursor* AdvanceRoadwayCursor(DkCore.RoadwayDataCursor* cursor)
    {
        *(long*)cursor = *(long*)cursor + 40L;
        return cursor;
    }
    internal static unsafe DkGeo.Roadway.RoadwayDataErrorInfo* GetRoadwayDataPointer(DkCore.RoadwayDataCursor* cursor)
    {
        return (DkGeo.Roadway.RoadwayDataErrorInfo*)*(long*)cursor;
    }
    internal static unsafe bool HasSamePosition(DkCore.ElementCursor* lhs, DkCore.ElementCursor* rhs)
    {
        return *(long*)lhs == *(long*)rhs;
    }
    /// <summary>
    /// Int elements are 4 bytes apart, so one step adds 4. Starting from BeginIntCursor at
    /// storage+24, three steps reach storage+36, which is index 3 as GetIntItemAt computes it.
    /// </summary>
    internal static unsafe DkCore.ElementCursor* AdvanceIntCursor(DkCore.ElementCursor* cursor)
    {
        *(long*)cursor = *(long*)cursor + 4L;
        return cursor;
    }
    internal static unsafe int* GetIntCursorPointer(DkCore.ElementCursor* cursor)
    {
        return (int*)*(long*)cursor;
    }
    /// <summary>
    /// Hands the buffer's memory to the caller. The stored pointer is read first, then the field is
    /// set to zero so the StringBuffer no longer refers to that memory. After this,
    /// FreeStringBuffer on the same buffer passes 0 to FreeNativeMemory rather than the returned
    /// address. Releasing the returned memory becomes the caller's job.
    /// </summary>
    internal static unsafe sbyte* ReleaseStringBuffer(msclr.interop.details.StringBuffer* buffer)
    {
        long value;
        value = *(long*)buffer;
        *(long*)buffer = 0L;
        return (sbyte*)value;
    }
    /// <summary>
    /// Returns the stored pointer but leaves it in the buffer, unlike ReleaseStringBuffer, so the
    /// buffer still owns the memory.
    /// </summary>
    internal static unsafe sbyte* GetStringBufferPointer(msclr.interop.details.StringBuffer* buffer)
    {
        return (sbyte*)*(long*)buffer;
    }
    /// <summary>
    /// Passes whatever address the buffer currently holds to FreeNativeMemory. The field itself is
    /// left unchanged afterwards.
    /// </summary>
    internal static unsafe void FreeStringBuffer(msclr.interop.details.StringBuffer* buffer)
    {
        FreeNativeMemory(*(long*)buffer);
    }
    /// <summary>
    /// Stores a fresh allocation of _size bytes in the buffer's first field. Any address held there
    /// before is overwritten without being freed here. The same buffer pointer is returned for
    /// chaining.
    /// </summary>
    internal static unsafe msclr.interop.details.StringBuffer* AllocateStringBuffer(msclr.interop.details.StringBuffer* buffer, ulong _size)
    {
        *(long*)buffer = (long)AllocateNativeMemory(_size);
        return buffer;
    }
    /// <summary>
    /// The Append and Clear helpers forward straight to their Core routines and add no checks of
    /// their own. Whether the appended object is copied is decided inside AppendRoadwayDataCore.
    /// </summary>
    internal static unsafe void AppendRoadwayData(DkCore.NativeRecord68* array, DkGeo.Roadway.RoadwayDataErrorInfo* @object)
    {
        AppendRoadwayDataCore(array, @object);
    }
    /// <summary>
    /// The array object's first 64-bit field points to a storage block. Elements start 24 bytes
    /// into that block, after a header whose count field sits at offset 16 (read by
    /// IsRoadwayArrayEmpty). The begin cursor is therefore the address BeginRoadwayCursorAt gives
    /// for offset 0.
    /// </summary>
    internal static unsafe DkCore.RoadwayDataCursor* BeginRoadwayCursor(DkCore.NativeRecord68* array, DkCore.RoadwayDataCursor* result)
    {
        *(long*)result = *(long*)array + 24L;
        return result;
    }
    internal static unsafe void ClearRoadwayArray(DkCore.NativeRecord68* array)
    {
        ClearRoadwayArrayCore(array);
    }
    internal static unsafe void AppendCursorItem(DkCore.NativeRecord104* array, std.CursorTarget* @object)
    {
        AppendCursorItemCore(array, @object);
    }
    /// <summary>
    /// Uses the same layout as the roadway array: index 0 of this 16-byte-per-item array sits at
    /// storage+24, the address BeginCursorArrayAt gives for offset 0.
    /// </summary>
    internal static unsafe DkCore.CursorItemCursor* BeginCursorAt(DkCore.NativeRecord104* array, DkCore.CursorItemCursor* result)
    {
        *(long*)result = *(long*)array + 24L;
        return result;
    }
    internal static unsafe void ClearCursorArray(DkCore.NativeRecord104* array)
    {
        ClearCursorArrayCore(array);
    }
    internal static unsafe void AppendGradientData(DkCore.NativeRecord51* array, DkGeo.Gradient.GradientDataErrorInfo* @object)
    {
        AppendGradientDataCore(array, @object);
    }
    /// <summary>
    /// The gradient array's first element is also at storage+24; later elements follow at the
    /// 48-byte stride used by AdvanceGradientCursor.
    /// </summary>
    internal static unsafe DkCore.GradientDataCursor* BeginGradientCursor(DkCore.NativeRecord51* array, DkCore.GradientDataCursor* result)
    {
        *(long*)result = *(long*)array + 24L;
        return result;
    }
    internal static unsafe void ClearGradientArray(DkCore.NativeRecord51* array)
    {
        ClearGradientArrayCore(array);
    }
    internal static unsafe void AppendGradientEntry(DkCore.NativeRecord50* array, DkGeo.Gradient.GradientData* @object)
    {
        AppendGradientEntryCore(array, @object);
    }
    /// <summary>
    /// Gradient entries share the 24-byte header but are spaced 144 bytes apart (see
    /// BeginGradientEntryAt), so this begin position equals that method with offset 0.
    /// </summary>
    internal static unsafe DkCore.GradientEntryCursor* BeginGradientEntryCursor(DkCore.NativeRecord50* array, DkCore.GradientEntryCursor* result)
    {
        *(long*)result = *(long*)array + 24L;
        return result;
    }
    internal static unsafe void ClearGradientEntries(DkCore.NativeRecord50* array)
    {
        ClearGradientEntriesCore(array);
    }
    internal static unsafe void AppendGuidingCurveEntry(DkCore.NativeRecord3* array, ApBridge.GlobalGuidingCurveDialogEntry* @object)
    {
        AppendGuidingCurveEntryCore(array, @object);
    }
    /// <summary>
    /// Guiding-curve entries start at storage+24 and are 72 bytes apart, matching
    /// BeginGuidingCurveAt and GetGuidingCurveEntryAt.
    /// </summary>
    internal static unsafe DkCore.GuidingCurveCursor* BeginGuidingCurveCursor(DkCore.NativeRecord3* array, DkCore.GuidingCurveCursor* result)
    {
        *(long*)result = *(long*)array + 24L;
        return result;
    }
    internal static unsafe void ClearGuidingCurveEntries(DkCore.NativeRecord3* array)
    {
        ClearGuidingCurveEntriesCore(array);
    }
    internal static unsafe void AppendIntValue(DkCore.NativeRecord90* array, int* @object)
    {
        AppendIntValueCore(array, @object);
    }
    /// <summary>
    /// The begin cursor is storage+24, the same address BeginIntCursorAt computes as (0 + 6) * 4.
    /// </summary>
    internal static unsafe DkCore.ElementCursor* BeginIntCursor(DkCore.NativeRecord90* array, DkCore.ElementCursor* result)
    {
        *(long*)result = *(long*)array + 24L;
        return result;
    }
    internal static unsafe void ClearIntArray(DkCore.NativeRecord90* array)
    {
        ClearIntArrayCore(array);
    }
    /// <summary>
    /// The body is empty, so releasing this slot does nothing. The other empty Release methods in
    /// this class behave the same way.
    /// </summary>
    internal static unsafe void ReleaseSlotA(std.SlotA* slot)
    {
    }
    internal static unsafe void ReleaseSlotB(std.SlotB* slot)
    {
    }
    internal static unsafe void ReleaseSlotC(std.SlotC* slot)
    {
    }
    /// <summary>
    /// Unlike the empty release methods, this one hands the slot to ReleaseBufferSlotCore.
    /// </summary>
    internal static unsafe void ReleaseBufferSlot(std.BufferSlot* slot)
    {
        ReleaseBufferSlotCore(slot);
    }
    internal static unsafe void AppendBofItem(DkCore.NativeRecord97* array, std.BofItem* @object)
    {
        AppendBofItemCore(array, @object);
    }
    /// <summary>
    /// Bof items sit 16 bytes apart after the 24-byte header, as BeginBofCursorAt and GetBofItemAt
    /// also compute.
    /// </summary>
    internal static unsafe DkCore.BofCursor* BeginBofCursor(DkCore.NativeRecord97* array, DkCore.BofCursor* result)
    {
        *(long*)result = *(long*)array + 24L;
        return result;
    }
    internal static unsafe void ClearBofArray(DkCore.NativeRecord97* array)
    {
        ClearBofArrayCore(array);
    }
    /// <summary>
    /// Each CopyAssignValueBox variant treats both operands as ValueBoxBase and lets
    /// CopyAssignValueBoxBase do the assignment. It then returns target, so the call works like an
    /// assignment expression.
    /// </summary>
    internal static unsafe std.ValueBoxA* CopyAssignValueBoxA(std.ValueBoxA* target, std.ValueBoxA* source)
    {
        CopyAssignValueBoxBase((std.ValueBoxBase*)target, (std.ValueBoxBase*)source);
        return target;
    }
    internal static unsafe std.ValueBoxB* CopyAssignValueBoxB(std.ValueBoxB* target, std.ValueBoxB* source)
    {
        CopyAssignValueBoxBase((std.ValueBoxBase*)target, (std.ValueBoxBase*)source);
        return target;
    }
    internal static unsafe std.ValueBoxC* CopyAssignValueBoxC(std.ValueBoxC* target, std.ValueBoxC* source)
    {
        CopyAssignValueBoxBase((std.ValueBoxBase*)target, (std.ValueBoxBase*)source);
        return target;
    }
    internal static unsafe std.ValueBoxD* CopyAssignValueBoxD(std.ValueBoxD* target, std.ValueBoxD* source)
    {
        CopyAssignValueBoxBase((std.ValueBoxBase*)target, (std.ValueBoxBase*)source);
        return target;
    }
    /// <summary>
    /// These Clear helpers each forward to their matching Core routine with no logic of their own.
    /// Any handling of an already empty array is left to that routine.
    /// </summary>
    internal static unsafe void ClearLoopIndexArray(DkCore.NativeRecord62* array)
    {
        ClearLoopIndexArrayCore(array);
    }
    internal static unsafe void ClearSegmentationRegions(DkCore.NativeRecord72* array)
    {
        ClearSegmentationRegionsCore(array);
    }
    internal static unsafe void ClearHullIndexArray(DkCore.NativeRecord18* array)
    {
        ClearHullIndexArrayCore(array);
    }
    internal static unsafe void ClearHullCacheArray(DkCore.NativeRecord57* array)
    {
        ClearHullCacheArrayCore(array);
    }
    internal static unsafe void ClearHullLoopArray(DkCore.NativeRecord58* array)
    {
        ClearHullLoopArrayCore(array);
    }
    internal static unsafe void ClearHullFaceArray(DkCore.NativeRecord56* array)
    {
        ClearHullFaceArrayCore(array);
    }
    internal static unsafe void ClearBseArray(DkCore.NativeRecord46* array)
    {
        ClearBseArrayCore(array);
    }
    internal static unsafe void ClearBjdArray(DkCore.NativeRecord19* array)
    {
        ClearBjdArrayCore(array);
    }
    internal static unsafe void ReleaseBskSlot(std.BskSlot* slot)
    {
    }
    internal static unsafe void ReleaseBsmSlot(std.BsmSlot* slot)
    {
    }
    /// <summary>
    /// Casts the same slot address to BsnBase and to BsnAlias and passes both views to
    /// CopyAssignBsnBase.
    /// </summary>
    internal static unsafe void CopyAssignBsn(std.BsnSlot* slot)
    {
        CopyAssignBsnBase((std.BsnBase*)slot, (std.BsnAlias*)slot);
    }
    internal static unsafe void ClearBsoArray(DkCore.NativeRecord54* array)
    {
        ClearBsoArrayCore(array);
    }
    internal static unsafe void ClearBsbArray(DkCore.NativeRecord52* array)
    {
        ClearBsbArrayCore(array);
    }
    internal static unsafe void ReleaseBssSlot(std.BssSlot* slot)
    {
    }
    internal static unsafe void ClearBszArray(DkCore.NativeRecord47* array)
    {
        ClearBszArrayCore(array);
    }
    internal static unsafe void ReleaseBtbSlot(std.BtbSlot* slot)
    {
    }
    internal static unsafe void ClearBtsArray(DkCore.NativeRecord84* array)
    {
        ClearBtsArrayCore(array);
    }
    internal static unsafe void ClearBtvArray(DkCore.NativeRecord91* array)
    {
        ClearBtvArrayCore(array);
    }
    internal static unsafe void ClearBnvArray(DkCore.BnvArray* array)
    {
        ClearBnvArrayCore(array);
    }
    internal static unsafe void ClearBudArray(DkCore.NativeRecord74* array)
    {
        ClearBudArrayCore(array);
    }
    internal static unsafe void ClearBjcArray(DkCore.NativeRecord66* array)
    {
        ClearBjcArrayCore(array);
    }
    internal static unsafe void ClearBhbArray(DkCore.BhbArray* array)
    {
        ClearBhbArrayCore(array);
    }
    /// <summary>
    /// The two double append paths differ only in which Core routine they call. Both take the value
    /// by pointer.
    /// </summary>
    internal static unsafe void AppendDoubleValue(DkCore.NativeRecord88* array, double* @object)
    {
        AppendDoubleValueCore(array, @object);
    }
    internal static unsafe void AppendDoubleValueUnchecked(DkCore.NativeRecord88* array, double* @object)
    {
        AppendDoubleValueUncheckedCore(array, @object);
    }
    /// <summary>
    /// Double elements start at storage+24, the same header offset every array in this class uses.
    /// </summary>
    internal static unsafe DkCore.DoubleCursor* BeginDoubleCursor(DkCore.NativeRecord88* array, DkCore.DoubleCursor* result)
    {
        *(long*)result = *(long*)array + 24L;
        return result;
    }
    internal static unsafe void ClearDoubleArray(DkCore.NativeRecord88* array)
    {
        ClearDoubleArrayCore(array);
    }
    internal static unsafe void ClearBvbArray(DkCore.NativeRecord24* array)
    {
        ClearBvbArrayCore(array);
    }
    internal static unsafe void ReleaseBviSlot(std.BviSlot* slot)
    {
    }
    /// <summary>
    /// Reinterprets the slot as BvmAlias before handing it to ReleaseBvmSlotCore.
    /// </summary>
    internal static unsafe void ReleaseBvmSlot(std.BvmSlot* slot)
    {
        ReleaseBvmSlotCore((std.BvmAlias*)slot);
    }
    /// <summary>
    /// ValueSlotY, Z, A2 and B2 all delegate to CopyAssignValueBase through a cast to ValueBase.
    /// Each returns target for chaining.
    /// </summary>
    internal static unsafe std.ValueSlotY* CopyAssignValueSlotY(std.ValueSlotY* target, std.ValueSlotY* source)
    {
        CopyAssignValueBase((std.ValueBase*)target, (std.ValueBase*)source);
        return target;
    }
    internal static unsafe std.ValueSlotZ* CopyAssignValueSlotZ(std.ValueSlotZ* target, std.ValueSlotZ* source)
    {
        CopyAssignValueBase((std.ValueBase*)target, (std.ValueBase*)source);
        return target;
    }
    internal static unsafe std.ValueSlotA2* CopyAssignValueSlotA2(std.ValueSlotA2* target, std.ValueSlotA2* source)
    {
        CopyAssignValueBase((std.ValueBase*)target, (std.ValueBase*)source);
        return target;
    }
    internal static unsafe std.ValueSlotB2* CopyAssignValueSlotB2(std.ValueSlotB2* target, std.ValueSlotB2* source)
    {
        CopyAssignValueBase((std.ValueBase*)target, (std.ValueBase*)source);
        return target;
    }
    /// <summary>
    /// ValueSlotL and the Ma to Mc variants use CopyAssignValueBaseD instead, cast to ValueBaseD,
    /// and also return target.
    /// </summary>
    internal static unsafe std.ValueSlotL* CopyAssignValueSlotL(std.ValueSlotL* target, std.ValueSlotL* source)
    {
        CopyAssignValueBaseD((std.ValueBaseD*)target, (std.ValueBaseD*)source);
        return target;
    }
    internal static unsafe std.ValueSlotMa* CopyAssignValueSlotMa(std.ValueSlotMa* target, std.ValueSlotMa* source)
    {
        CopyAssignValueBaseD((std.ValueBaseD*)target, (std.ValueBaseD*)source);
        return target;
    }
    internal static unsafe std.ValueSlotMb* CopyAssignValueSlotMb(std.ValueSlotMb* target, std.ValueSlotMb* source)
    {
        CopyAssignValueBaseD((std.ValueBaseD*)target, (std.ValueBaseD*)source);
        return target;
    }
    internal static unsafe std.ValueSlotMc* CopyAssignValueSlotMc(std.ValueSlotMc* target, std.ValueSlotMc* source)
    {
        CopyAssignValueBaseD((std.ValueBaseD*)target, (std.ValueBaseD*)source);
        return target;
    }
    /// <summary>
    /// The Mr to Mu variants go through CopyAssignValueBaseV with ValueBaseV casts. Otherwise they
    /// behave like the other copy-assign helpers.
    /// </summary>
    internal static unsafe std.ValueSlotMr* CopyAssignValueSlotMr(std.ValueSlotMr* target, std.ValueSlotMr* source)
    {
        CopyAssignValueBaseV((std.ValueBaseV*)target, (std.ValueBaseV*)source);
        return target;
    }
    internal static unsafe std.ValueSlotMs* CopyAssignValueSlotMs(std.ValueSlotMs* target, std.ValueSlotMs* source)
    {
        CopyAssignValueBaseV((std.ValueBaseV*)target, (std.ValueBaseV*)source);
        return target;
    }
    internal static unsafe std.ValueSlotMt* CopyAssignValueSlotMt(std.ValueSlotMt* target, std.ValueSlotMt* source)
    {
        CopyAssignValueBaseV((std.ValueBaseV*)target, (std.ValueBaseV*)source);
        return target;
    }
    internal static unsafe std.ValueSlotMu* CopyAssignValueSlotMu(std.ValueSlotMu* target, std.ValueSlotMu* source)
    {
        CopyAssignValueBaseV((std.ValueBaseV*)target, (std.ValueBaseV*)source);
        return target;
    }
    /// <summary>
    /// Copies only the first 8 bytes of source into target and returns target.
    /// </summary>
    internal static unsafe DkCore.BpkValue* CopyAssignBpkValue(DkCore.BpkValue* target, DkCore.BpkValue* source)
    {
        *(long*)target = *(long*)source;
        return target;
    }
    /// <summary>
    /// Runs the segment's destroy routine first, then frees its 104-byte block only when bit 0 of
    /// flags is set. With flags 1 or 3 the segment is destroyed and freed. With flags 0 or 2 it is
    /// only destroyed, and its memory stays with the caller. The incoming pointer is returned in
    /// every case.
    /// </summary>
    internal static unsafe void* DeleteCurve2dSegment(DkGeo.Curve2dSegment* segment, uint flags)
    {
        DestroyCurve2dSegment(segment);
        if ((flags & 1U) != 0U)
        {
            delete(segment, 104UL);
        }
        return segment;
    }
    /// <summary>
    /// Follows the same destroy-then-maybe-free pattern as DeleteCurve2dSegment: the block is 40
    /// bytes and is freed only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteDetailId(DkCore.DetailId* detail, uint flags)
    {
        DestroyDetailId(detail);
        if ((flags & 1U) != 0U)
        {
            delete(detail, 40UL);
        }
        return detail;
    }
    /// <summary>
    /// Follows the same pattern with an 88-byte block: DestroyHullCurvedFaceId always runs, and the
    /// delete call depends on bit 0 of flags.
    /// </summary>
    internal static unsafe void* DeleteHullCurvedFaceId(DkGeo.HullCurvedFaceId* face, uint flags)
    {
        DestroyHullCurvedFaceId(face);
        if ((flags & 1U) != 0U)
        {
            delete(face, 88UL);
        }
        return face;
    }
    /// <summary>
    /// These three accessors read the 64-bit pointer stored at the start of the holder and return
    /// it typed. There is no zero check, so a holder storing 0 yields a null pointer.
    /// </summary>
    internal static unsafe DkGeo.Roadway.ClothoidData* GetClothoidDataPointer(std.ClothoidDataPointer* pointer)
    {
        return (DkGeo.Roadway.ClothoidData*)*(long*)pointer;
    }
    internal static unsafe DkGeo.Roadway.ArcData* GetArcDataPointer(std.ArcDataPointer* pointer)
    {
        return (DkGeo.Roadway.ArcData*)*(long*)pointer;
    }
    internal static unsafe DkGeo.Roadway.LineData* GetLineDataPointer(std.LineDataPointer* pointer)
    {
        return (DkGeo.Roadway.LineData*)*(long*)pointer;
    }
    /// <summary>
    /// Reads the element count at storage+16 with acquire ordering and reports empty when it is 0.
    /// The storage pointer is dereferenced unconditionally, so the array must already point at a
    /// storage block.
    /// </summary>
    internal static unsafe bool IsRoadwayArrayEmpty(DkCore.NativeRecord68* array)
    {
        return AtomicLoad(*(long*)array + 16L, std.memory_order.memory_order_acquire) == 0UL;
    }
    /// <summary>
    /// Places the cursor at storage + offset * 40 + 24. For example, offset 3 gives storage+144.
    /// The offset is not compared with the count.
    /// </summary>
    internal static unsafe DkCore.RoadwayDataCursor* BeginRoadwayCursorAt(DkCore.NativeRecord68* array, DkCore.RoadwayDataCursor* result, ulong offset)
    {
        *(long*)result = *(long*)array + (long)offset * 40L + 24L;
        return result;
    }
    /// <summary>
    /// Uses the same arithmetic as the cursor form, idx * 40 + 24, without comparing idx against
    /// the count at storage+16. The caller must keep idx below that count.
    /// </summary>
    internal static unsafe DkGeo.Roadway.RoadwayDataErrorInfo* GetRoadwayItemAt(DkCore.NativeRecord68* array, ulong idx)
    {
        return (DkGeo.Roadway.RoadwayDataErrorInfo*)(*(long*)array + (long)(idx * 40UL) + 24L);
    }
    /// <summary>
    /// Requests capacity * 40 bytes for elements plus 24 for the header; InitArrayData then fills
    /// the header with size, capacity and 1. A capacity of 10 requests 424 bytes. The
    /// multiplication is unchecked, so a capacity above ulong.MaxValue / 40 wraps to a smaller
    /// request.
    /// </summary>
    internal static unsafe DkCore.Impl.ArrayData* AllocateRoadwayArray(ulong size, ulong capacity)
    {
        var arrayData = (DkCore.Impl.ArrayData*)AllocateRoadwayStorage(capacity * 40UL + 24UL);
        return InitArrayData(arrayData, size, capacity, 1UL);
    }
    internal static unsafe bool IsCursorArrayEmpty(DkCore.NativeRecord104* array)
    {
        return AtomicLoad(*(long*)array + 16L, std.memory_order.memory_order_acquire) == 0UL;
    }
    /// <summary>
    /// The cursor lands at storage + offset * 16 + 24, so offset 2 gives storage+56.
    /// GetCursorItemAt returns the same address for idx 2.
    /// </summary>
    internal static unsafe DkCore.CursorItemCursor* BeginCursorArrayAt(DkCore.NativeRecord104* array, DkCore.CursorItemCursor* result, ulong offset)
    {
        *(long*)result = *(long*)array + (long)offset * 16L + 24L;
        return result;
    }
    internal static unsafe std.CursorTarget* GetCursorItemAt(DkCore.NativeRecord104* array, ulong idx)
    {
        return (std.CursorTarget*)(*(long*)array + (long)(idx * 16UL) + 24L);
    }
    /// <summary>
    /// Sizes the block as capacity * 16 + 24 bytes, so capacity 8 requests 152 bytes.
    /// </summary>
    internal static unsafe DkCore.Impl.ArrayData* AllocateCursorArray(ulong size, ulong capacity)
    {
        var arrayData = (DkCore.Impl.ArrayData*)AllocateCursorStorage(capacity * 16UL + 24UL);
        return InitArrayData(arrayData, size, capacity, 1UL);
    }
    internal static unsafe bool IsGradientArrayEmpty(DkCore.NativeRecord51* array)
    {
        return AtomicLoad(*(long*)array + 16L, std.memory_order.memory_order_acquire) == 0UL;
    }
    /// <summary>
    /// Gradient items are 48 bytes apart, so offset 2 places the cursor at storage+120.
    /// </summary>
    internal static unsafe DkCore.GradientDataCursor* BeginGradientCursorAt(DkCore.NativeRecord51* array, DkCore.GradientDataCursor* result, ulong offset)
    {
        *(long*)result = *(long*)array + (long)offset * 48L + 24L;
        return result;
    }
    internal static unsafe DkGeo.Gradient.GradientDataErrorInfo* GetGradientDataAt(DkCore.NativeRecord51* array, ulong idx)
    {
        return (DkGeo.Gradient.GradientDataErrorInfo*)(*(long*)array + (long)(idx * 48UL) + 24L);
    }
    /// <summary>
    /// Requests capacity * 48 + 24 bytes; for example, capacity 5 requests 264. The header is then
    /// set up by InitArrayData.
    /// </summary>
    internal static unsafe DkCore.Impl.ArrayData* AllocateGradientArray(ulong size, ulong capacity)
    {
        var arrayData = (DkCore.Impl.ArrayData*)AllocateGradientStorage(capacity * 48UL + 24UL);
        return InitArrayData(arrayData, size, capacity, 1UL);
    }
    internal static unsafe bool IsGradientEntryArrayEmpty(DkCore.NativeRecord50* array)
    {
        return AtomicLoad(*(long*)array + 16L, std.memory_order.memory_order_acquire) == 0UL;
    }
    /// <summary>
    /// Entries are 144 bytes apart, so offset 2 gives storage+312. GetGradientDataEntryAt computes
    /// the same address for idx 2.
    /// </summary>
    internal static unsafe DkCore.GradientEntryCursor* BeginGradientEntryAt(DkCore.NativeRecord50* array, DkCore.GradientEntryCursor* result, ulong offset)
    {
        *(long*)result = *(long*)array + (long)offset * 144L + 24L;
        return result;
    }
    internal static unsafe DkGeo.Gradient.GradientData* GetGradientDataEntryAt(DkCore.NativeRecord50* array, ulong idx)
    {
        return (DkGeo.Gradient.GradientData*)(*(long*)array + (long)(idx * 144UL) + 24L);
    }
    /// <summary>
    /// Requests capacity * 144 + 24 bytes, so capacity 4 requests 600. The large stride makes
    /// unchecked wrap-around reachable at a lower capacity than for the smaller element types.
    /// </summary>
    internal static unsafe DkCore.Impl.ArrayData* AllocateGradientEntryArray(ulong size, ulong capacity)
    {
        var arrayData = (DkCore.Impl.ArrayData*)AllocateGradientEntryStorage(capacity * 144UL + 24UL);
        return InitArrayData(arrayData, size, capacity, 1UL);
    }
    internal static unsafe bool IsGuidingCurveArrayEmpty(DkCore.NativeRecord3* array)
    {
        return AtomicLoad(*(long*)array + 16L, std.memory_order.memory_order_acquire) == 0UL;
    }
    /// <summary>
    /// Guiding-curve entries are 72 bytes apart, so offset 1 lands at storage+96.
    /// </summary>
    internal static unsafe DkCore.GuidingCurveCursor* BeginGuidingCurveAt(DkCore.NativeRecord3* array, DkCore.GuidingCurveCursor* result, ulong offset)
    {
        *(long*)result = *(long*)array + (long)offset * 72L + 24L;
        return result;
    }
    internal static unsafe ApBridge.GlobalGuidingCurveDialogEntry* GetGuidingCurveEntryAt(DkCore.NativeRecord3* array, ulong idx)
    {
        return (ApBridge.GlobalGuidingCurveDialogEntry*)(*(long*)array + (long)(idx * 72UL) + 24L);
    }
    /// <summary>
    /// Requests capacity * 72 + 24 bytes; for example, capacity 3 requests 240.
    /// </summary>
    internal static unsafe DkCore.Impl.ArrayData* AllocateGuidingCurveArray(ulong size, ulong capacity)
    {
        var arrayData = (DkCore.Impl.ArrayData*)AllocateGuidingCurveStorage(capacity * 72UL + 24UL);
        return InitArrayData(arrayData, size, capacity, 1UL);
    }
    /// <summary>
    /// Returns true only when the count exceeds 1, so both an empty array and a single-element
    /// array give false.
    /// </summary>
    internal static unsafe bool HasMultipleIntElements(DkCore.NativeRecord90* array)
    {
        return AtomicLoad(*(long*)array + 16L, std.memory_order.memory_order_acquire) > 1UL;
    }
    internal static unsafe bool IsIntArrayEmpty(DkCore.NativeRecord90* array)
    {
        return AtomicLoad(*(long*)array + 16L, std.memory_order.memory_order_acquire) == 0UL;
    }
    /// <summary>
    /// Written as (offset + 6) * 4, which equals offset * 4 + 24: the same 24-byte header as the
    /// other arrays with 4-byte elements. Offset 5 gives storage+44.
    /// </summary>
    internal static unsafe DkCore.ElementCursor* BeginIntCursorAt(DkCore.NativeRecord90* array, DkCore.ElementCursor* result, ulong offset)
    {
        *(long*)result = ((long)offset + 6L) * 4L + *(long*)array;
        return result;
    }
    internal static unsafe int* GetIntItemAt(DkCore.NativeRecord90* array, ulong idx)
    {
        return (int*)((long)((idx + 6UL) * 4UL) + *(long*)array);
    }
    /// <summary>
    /// (capacity + 6) * 4 equals capacity * 4 + 24 bytes, so capacity 10 requests 64 bytes.
    /// </summary>
    internal static unsafe DkCore.Impl.ArrayData* AllocateIntArray(ulong size, ulong capacity)
    {
        var arrayData = (DkCore.Impl.ArrayData*)AllocateIntStorage((capacity + 6UL) * 4UL);
        return InitArrayData(arrayData, size, capacity, 1UL);
    }
    /// <summary>
    /// Each As... method here returns the handle's own address as one alternative type. There is no
    /// check of which alternative the handle currently holds, so the caller must already know it.
    /// The ...View variants below perform the identical cast.
    /// </summary>
    internal static unsafe DkGeo.VertexId.OriginTag* AsVertexOriginTag(std.VertexIdHandle* _Obj)
    {
        return (DkGeo.VertexId.OriginTag*)_Obj;
    }
    internal static unsafe DkGeo.VertexId.BipOriginTag* AsVertexBipOriginTag(std.VertexIdHandle* _Obj)
    {
        return (DkGeo.VertexId.BipOriginTag*)_Obj;
    }
    internal static unsafe std.HashNode* AsVertexHm(std.VertexIdHandle* _Obj)
    {
        return (std.HashNode*)_Obj;
    }
    internal static unsafe DkGeo.CurvePolygon2d.VertexId* AsCurvePolygonVertexId(std.VertexIdHandle* _Obj)
    {
        return (DkGeo.CurvePolygon2d.VertexId*)_Obj;
    }
    internal static unsafe DkGeo.HullVertexId* AsHullVertexId(std.VertexIdHandle* _Obj)
    {
        return (DkGeo.HullVertexId*)_Obj;
    }
    internal static unsafe DkGeo.CurveSegmentVertexPosition* AsCurveSegmentVertexPosition(std.VertexIdHandle* _Obj)
    {
        return (DkGeo.CurveSegmentVertexPosition*)_Obj;
    }
    internal static unsafe DkGeo.VertexId.OriginTag* AsVertexOriginTagView(std.VertexIdHandle* _Obj)
    {
        return (DkGeo.VertexId.OriginTag*)_Obj;
    }
    /// <summary>
    /// The body is empty; the slot and the token are not touched.
    /// </summary>
    internal static unsafe void ReleaseBwiRefA(std.ContainerA.__l3.BwiSlot* slot, std.RefTokenA _Ref)
    {
    }
    internal static unsafe DkGeo.VertexId.BipOriginTag* AsVertexBipOriginTagView(std.VertexIdHandle* _Obj)
    {
        return (DkGeo.VertexId.BipOriginTag*)_Obj;
    }
    internal static unsafe std.HashNode* AsVertexHmView(std.VertexIdHandle* _Obj)
    {
        return (std.HashNode*)_Obj;
    }
    internal static unsafe DkGeo.CurvePolygon2d.VertexId* AsCurvePolygonVertexIdView(std.VertexIdHandle* _Obj)
    {
        return (DkGeo.CurvePolygon2d.VertexId*)_Obj;
    }
    internal static unsafe DkGeo.HullVertexId* AsHullVertexIdView(std.VertexIdHandle* _Obj)
    {
        return (DkGeo.HullVertexId*)_Obj;
    }
    internal static unsafe DkGeo.CurveSegmentVertexPosition* AsCurveSegmentVertexPositionView(std.VertexIdHandle* _Obj)
    {
        return (DkGeo.CurveSegmentVertexPosition*)_Obj;
    }
    internal static unsafe void ReleaseBwiRefB(std.ContainerA.__l3.BwiSlot* slot, std.RefTokenB _Ref)
    {
    }
    internal static unsafe void ReleaseBwiRefC(std.ContainerA.__l3.BwiSlot* slot, std.RefTokenC _Ref)
    {
    }
    internal static unsafe void ReleaseBwiRefD(std.ContainerA.__l3.BwiSlot* slot, std.RefTokenD _Ref)
    {
    }
    internal static unsafe void ReleaseVertexIdSlot(std.VertexIdHandle* slot)
    {
    }
    /// <summary>
    /// Like the vertex casts, these reinterpret a BwjNode's address as a hash node or a curved-face
    /// id without any tag check.
    /// </summary>
    internal static unsafe std.HashNode* AsHmFromCurvedFace(std.BwjNode* _Obj)
    {
        return (std.HashNode*)_Obj;
    }
    internal static unsafe DkGeo.HullCurvedFaceId* AsHullCurvedFaceId(std.BwjNode* _Obj)
    {
        return (DkGeo.HullCurvedFaceId*)_Obj;
    }
    internal static unsafe void ReleaseCurvedFaceRef(std.ContainerB.__l3.BwlSlot* slot, std.RefTokenE _Ref)
    {
    }
    internal static unsafe void ReleaseCurvedFaceSlot(std.BwjNode* slot)
    {
    }
    /// <summary>
    /// BwmNode addresses are reinterpreted as a curve-polygon segment id or a hull edge id; the
    /// caller picks the right one.
    /// </summary>
    internal static unsafe DkGeo.CurvePolygon2d.SegmentId* AsCurvePolygonSegmentId(std.BwmNode* _Obj)
    {
        return (DkGeo.CurvePolygon2d.SegmentId*)_Obj;
    }
    internal static unsafe DkGeo.HullEdgeId* AsHullEdgeId(std.BwmNode* _Obj)
    {
        return (DkGeo.HullEdgeId*)_Obj;
    }
    internal static unsafe void ReleaseEdgeRef(std.ContainerC.__l3.BwoSlot* slot, std.RefTokenF _Ref)
    {
    }
    internal static unsafe void ReleaseSegmentHolder(std.BwmNode* slot)
    {
    }
    /// <summary>
    /// Reads the curve-loop count at storage+16 with acquire ordering; a count of 0 means empty.
    /// </summary>
    internal static unsafe bool IsCurveLoopArrayEmpty(DkCore.NativeRecord45* array)
    {
        return AtomicLoad(*(long*)array + 16L, std.memory_order.memory_order_acquire) == 0UL;
    }
    /// <summary>
    /// (idx + 3) * 8 equals idx * 8 + 24, so loops are 8 bytes apart after the header; idx 2 gives
    /// storage+40. GetCurveLoopPointer computes the identical address, and neither checks idx
    /// against the count.
    /// </summary>
    internal static unsafe DkGeo.CurveLoop2d* GetCurveLoopAt(DkCore.NativeRecord45* array, ulong idx)
    {
        return (DkGeo.CurveLoop2d*)((long)((idx + 3UL) * 8UL) + *(long*)array);
    }
    internal static unsafe DkGeo.CurveLoop2d* GetCurveLoopPointer(DkCore.NativeRecord45* array, ulong idx)
    {
        return (DkGeo.CurveLoop2d*)((long)((idx + 3UL) * 8UL) + *(long*)array);
    }
    /// <summary>
    /// Requests (capacity + 3) * 8 bytes, which is capacity * 8 + 24, so capacity 6 requests 72
    /// bytes.
    /// </summary>
    internal static unsafe DkCore.Impl.ArrayData* AllocateCurveLoopArray(ulong size, ulong capacity)
    {
        var arrayData = (DkCore.Impl.ArrayData*)AllocateCurveLoopStorage((capacity + 3UL) * 8UL);
        return InitArrayData(arrayData, size, capacity, 1UL);
    }
    /// <summary>
    /// Background handles are read as Opaque, Transparent or Color by casting the handle's address,
    /// with no check of which one is stored.
    /// </summary>
    internal static unsafe DkDraw.Background.Opaque* AsBackgroundOpaque(std.BackgroundHandle* _Obj)
    {
        return (DkDraw.Background.Opaque*)_Obj;
    }
    internal static unsafe DkDraw.Background.Transparent* AsBackgroundTransparent(std.BackgroundHandle* _Obj)
    {
        return (DkDraw.Background.Transparent*)_Obj;
    }
    internal static unsafe DkCore.Color* AsColorVariant(std.BackgroundHandle* _Obj)
    {
        return (DkCore.Color*)_Obj;
    }
    internal static unsafe bool IsBofArrayEmpty(DkCore.NativeRecord97* array)
    {
        return AtomicLoad(*(long*)array + 16L, std.memory_order.memory_order_acquire) == 0UL;
    }
    /// <summary>
    /// Bof cursors step 16 bytes per item from storage+24; offset 3 gives storage+72.
    /// </summary>
    internal static unsafe DkCore.BofCursor* BeginBofCursorAt(DkCore.NativeRecord97* array, DkCore.BofCursor* result, ulong offset)
    {
        *(long*)result = *(long*)array + (long)offset * 16L + 24L;
        return result;
    }
    internal static unsafe std.BofItem* GetBofItemAt(DkCore.NativeRecord97* array, ulong idx)
    {
        return (std.BofItem*)(*(long*)array + (long)(idx * 16UL) + 24L);
    }
    /// <summary>
    /// Requests capacity * 16 + 24 bytes, so capacity 2 requests 56.
    /// </summary>
    internal static unsafe DkCore.Impl.ArrayData* AllocateBofArray(ulong size, ulong capacity)
    {
        var arrayData = (DkCore.Impl.ArrayData*)AllocateBofStorage(capacity * 16UL + 24UL);
        return InitArrayData(arrayData, size, capacity, 1UL);
    }
    internal static unsafe bool IsBqiArrayEmpty(DkCore.NativeRecord106* array)
    {
        return AtomicLoad(*(long*)array + 16L, std.memory_order.memory_order_acquire) == 0UL;
    }
    /// <summary>
    /// GetBqiItemAt and GetBqiItemPointer compute the same address, idx * 16 + 24 past the storage
    /// start, and return it as an ArrayHandle pointer.
    /// </summary>
    internal static unsafe std.ArrayHandle* GetBqiItemAt(DkCore.NativeRecord106* array, ulong idx)
    {
        return (std.ArrayHandle*)(*(long*)array + (long)(idx * 16UL) + 24L);
    }
    internal static unsafe std.ArrayHandle* GetBqiItemPointer(DkCore.NativeRecord106* array, ulong idx)
    {
        return (std.ArrayHandle*)(*(long*)array + (long)(idx * 16UL) + 24L);
    }
    /// <summary>
    /// Requests capacity * 16 + 24 bytes, the same sizing as the bof array.
    /// </summary>
    internal static unsafe DkCore.Impl.ArrayData* AllocateBqiArray(ulong size, ulong capacity)
    {
        var arrayData = (DkCore.Impl.ArrayData*)AllocateBqiStorage(capacity * 16UL + 24UL);
        return InitArrayData(arrayData, size, capacity, 1UL);
    }
    /// <summary>
    /// A BxlNode's address is read as either a pen key or a color, depending on which the caller
    /// knows it holds.
    /// </summary>
    internal static unsafe DkDraw.PenKey* AsPenId(std.BxlNode* _Obj)
    {
        return (DkDraw.PenKey*)_Obj;
    }
    internal static unsafe DkCore.Color* AsColorFromPenVariant(std.BxlNode* _Obj)
    {
        return (DkCore.Color*)_Obj;
    }
    internal static unsafe bool IsLoopIndexArrayEmpty(DkCore.NativeRecord62* array)
    {
        return AtomicLoad(*(long*)array + 16L, std.memory_order.memory_order_acquire) == 0UL;
    }
    /// <summary>
    /// Loop indexes are 8 bytes apart: (idx + 3) * 8 is idx * 8 + 24, so idx 1 gives storage+32.
    /// The Pointer form returns the same address.
    /// </summary>
    internal static unsafe DkGeo.LoopIndex* GetLoopIndexAt(DkCore.NativeRecord62* array, ulong idx)
    {
        return (DkGeo.LoopIndex*)((long)((idx + 3UL) * 8UL) + *(long*)array);
    }
    internal static unsafe DkGeo.LoopIndex* GetLoopIndexPointer(DkCore.NativeRecord62* array, ulong idx)
    {
        return (DkGeo.LoopIndex*)((long)((idx + 3UL) * 8UL) + *(long*)array);
    }
    internal static unsafe DkCore.Impl.ArrayData* AllocateLoopIndexArray(ulong size, ulong capacity)
    {
        // Requests (capacity + 3) * 8 bytes, the header plus 8 bytes per slot.
        var arrayData = (DkCore.Impl.ArrayData*)AllocateLoopIndexStorage((capacity + 3UL) * 8UL);
        return InitArrayData(arrayData, size, capacity, 1UL);
    }
    internal static unsafe bool IsSegmentationRegionArrayEmpty(DkCore.NativeRecord72* array)
    {
        return AtomicLoad(*(long*)array + 16L, std.memory_order.memory_order_acquire) == 0UL;
    }
    /// <summary>
    /// Segmentation regions are 96 bytes apart, so idx 1 gives storage+120. The Pointer form is
    /// identical.
    /// </summary>
    internal static unsafe DkGeo.SegmentationRegion* GetSegmentationRegionAt(DkCore.NativeRecord72* array, ulong idx)
    {
        return (DkGeo.SegmentationRegion*)(*(long*)array + (long)(idx * 96UL) + 24L);
    }
    internal static unsafe DkGeo.SegmentationRegion* GetSegmentationRegionPointer(DkCore.NativeRecord72* array, ulong idx)
    {
        return (DkGeo.SegmentationRegion*)(*(long*)array + (long)(idx * 96UL) + 24L);
    }
    internal static unsafe DkCore.Impl.ArrayData* AllocateSegmentationRegionArray(ulong size, ulong capacity)
    {
        // Requests capacity * 96 + 24 bytes, so capacity 2 requests 216.
        var arrayData = (DkCore.Impl.ArrayData*)AllocateSegmentationRegionStorage(capacity * 96UL + 24UL);
        return InitArrayData(arrayData, size, capacity, 1UL);
    }
    internal static unsafe bool IsHullIndexArrayEmpty(DkCore.NativeRecord18* array)
    {
        return AtomicLoad(*(long*)array + 16L, std.memory_order.memory_order_acquire) == 0UL;
    }
    /// <summary>
    /// Elements sit 8 bytes apart after the header and are returned typed as NativeRecord52
    /// pointers. idx 0 gives storage+24.
    /// </summary>
    internal static unsafe DkCore.NativeRecord52* GetHullIndexAt(DkCore.NativeRecord18* array, ulong idx)
    {
        return (DkCore.NativeRecord52*)((long)((idx + 3UL) * 8UL) + *(long*)array);
    }
    internal static unsafe DkCore.NativeRecord52* GetHullIndexPointer(DkCore.NativeRecord18* array, ulong idx)
    {
        return (DkCore.NativeRecord52*)((long)((idx + 3UL) * 8UL) + *(long*)array);
    }
    internal static unsafe DkCore.Impl.ArrayData* AllocateHullIndexArray(ulong size, ulong capacity)
    {
        // Requests (capacity + 3) * 8 bytes, which equals capacity * 8 + 24.
        var arrayData = (DkCore.Impl.ArrayData*)AllocateHullIndexStorage((capacity + 3UL) * 8UL);
        return InitArrayData(arrayData, size, capacity, 1UL);
    }
    internal static unsafe bool IsHullCacheArrayEmpty(DkCore.NativeRecord57* array)
    {
        return AtomicLoad(*(long*)array + 16L, std.memory_order.memory_order_acquire) == 0UL;
    }
    internal static unsafe DkGeo.HullImplLoopData.Cache* GetHullImplLoopCacheAt(DkCore.NativeRecord57* array, ulong idx)
    {
        // Loop caches are 56 bytes apart, so idx 2 gives storage+136. GetHullImplLoopCachePointer
        // matches it.
        return (DkGeo.HullImplLoopData.Cache*)(*(long*)array + (long)(idx * 56UL) + 24L);
    }
    internal static unsafe DkGeo.HullImplLoopData.Cache* GetHullImplLoopCachePointer(DkCore.NativeRecord57* array, ulong idx)
    {
        return (DkGeo.HullImplLoopData.Cache*)(*(long*)array + (long)(idx * 56UL) + 24L);
    }
    internal static unsafe DkCore.Impl.ArrayData* AllocateHullImplLoopCacheArray(ulong size, ulong capacity)
    {
        // Requests capacity * 56 + 24 bytes, so capacity 3 requests 192.
        var arrayData = (DkCore.Impl.ArrayData*)AllocateHullImplLoopCacheStorage(capacity * 56UL + 24UL);
        return InitArrayData(arrayData, size, capacity, 1UL);
    }
    internal static unsafe bool IsHullLoopArrayEmpty(DkCore.NativeRecord58* array)
    {
        return AtomicLoad(*(long*)array + 16L, std.memory_order.memory_order_acquire) == 0UL;
    }
    internal static unsafe DkGeo.HullLoopData* GetHullLoopDataAt(DkCore.NativeRecord58* array, ulong idx)
    {
        // Hull loop data sits 16 bytes apart from storage+24, so idx 4 gives storage+88.
        return (DkGeo.HullLoopData*)(*(long*)array + (long)(idx * 16UL) + 24L);
    }
    internal static unsafe DkGeo.HullLoopData* GetHullLoopDataPointer(DkCore.NativeRecord58* array, ulong idx)
    {
        return (DkGeo.HullLoopData*)(*(long*)array + (long)(idx * 16UL) + 24L);
    }
    internal static unsafe DkCore.Impl.ArrayData* AllocateHullLoopDataArray(ulong size, ulong capacity)
    {
        // Requests capacity * 16 + 24 bytes, like the other 16-byte arrays.
        var arrayData = (DkCore.Impl.ArrayData*)AllocateHullLoopDataStorage(capacity * 16UL + 24UL);
        return InitArrayData(arrayData, size, capacity, 1UL);
    }
    internal static unsafe bool IsHullFaceArrayEmpty(DkCore.NativeRecord56* array)
    {
        // Reads the face-cache count at storage+16 with acquire ordering, the same test as every
        // other Is...Empty method here.
        return AtomicLoad(*(long*)array + 16L, std.memory_order.memory_order_acquire) == 0UL;
    }
    internal static unsafe DkGeo.HullImplFaceData.FaceCache* GetHullFaceCacheAt(DkCore.NativeRecord56* array, ulong idx)
    {
        // (idx + 12) * 2 equals idx * 2 + 24, so consecutive indexes are 2 bytes apart after the
        // header; idx 4 gives storage+32. GetHullFaceCachePointer computes the same address.
        return (DkGeo.HullImplFaceData.FaceCache*)((long)((idx + 12UL) * 2UL) + *(long*)array);
    }
    internal static unsafe DkGeo.HullImplFaceData.FaceCache* GetHullFaceCachePointer(DkCore.NativeRecord56* array, ulong idx)
    {
        return (DkGeo.HullImplFaceData.FaceCache*)((long)((idx + 12UL) * 2UL) + *(long*)array);
    }
}
