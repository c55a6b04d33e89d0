/*
 * Low-level helpers over natively laid-out memory: arrays of segments, loops, polygons, elements
 * and points, isolinks calculation objects, stop tokens and hash values. Each array handle's first
 * word points to a data block whose elements start 24 bytes in, at a fixed stride per type: 120
 * bytes for segments, 56 for loops, 64 for polygons, 32 for elements and 16 for points. Iterators
 * are a single pointer word that is compared, advanced and subtracted in steps of that stride.
 * Delete helpers run the object's destroy routine first and release its storage only when bit 0 of
 * the flags is set. Three parallel families reduce a hash modulo a fixed divisor, and two switches
 * translate between distribution kinds and raster types.
 */
using System.Runtime.CompilerServices;

internal partial class Module1
{
    /// <summary>
    /// Reads the segment address the iterator currently holds; nothing is checked, so the iterator
    /// must point at a valid slot or at the end position.
    /// </summary>
    internal static unsafe Geometry.SegPolyLine2dSegment* DerefSegmentIterator(Geometry.SegPolyLine2dSegment** _It)
    {
        return *_It;
    }

    internal static unsafe Geometry.SegPolyLine2dSegment* SegmentAt(DkCore.SegmentArray* c, ulong idx)
    {
        // Elements sit after a 24-byte prefix in 120-byte slots, so index 2 resolves to block +
        // 2*120 + 24 = block + 264. The index is not checked against the array's size.
        return (Geometry.SegPolyLine2dSegment*)(*(byte**)c + idx * 120U + 24);
    }

    internal static unsafe DkCore.Impl.ArrayData* AllocateSegments(ulong size, ulong capacity)
    {
        // Requests one block for the prefix plus all slots, e.g. capacity 4 gives 4*120 + 24 = 504
        // bytes, then lets AllocateArrayBlock set it up with the given size and capacity.
        return AllocateArrayBlock((DkCore.Impl.ArrayData*)qqs(capacity * 120U + 24U), size, capacity, 1UL);
    }

    internal static unsafe Geometry.SegPolyLine2d* RelocatePolyLine(Geometry.SegPolyLine2d* _Location, Geometry.SegPolyLine2d* c)
    {
        return rjk(_Location, c);
    }

    internal static unsafe Geometry.PolyLineRef* PassThroughPolyLineRef(Geometry.PolyLineRef* _Val)
    {
        return _Val;
    }

    internal static unsafe void DestroySegmentRange(Geometry.SegPolyLine2dSegment** _First, Geometry.SegPolyLine2dSegment** _Last)
    {
    }

    internal static unsafe Geometry.SegPolyLine2dSegment* SegmentAtOffset(Geometry.SegPolyLine2dSegment** _It, long _Off)
    {
        return *_It;
    }

    internal static unsafe Geometry.SegPolyLine2dSegment* MoveSegmentsToDest(Geometry.SegPolyLine2dSegment* _First, Geometry.SegPolyLine2dSegment* _Last, Geometry.SegPolyLine2dSegment* _Dest)
    {
        // The return value is passed through from the routine unchanged, so callers get back
        // whatever end address it reports for the destination.
        return qrg(_First, _Last, _Dest);
    }

    internal static unsafe Geometry.SegPolyLine2dSegment* GetSegmentPointer(Geometry.SegPolyLine2dSegment** _It)
    {
        return *_It;
    }

    internal static unsafe long SegmentDistance(Geometry.SegPolyLine2dSegment** _First, Geometry.SegPolyLine2dSegment** _Last)
    {
        // The byte gap is divided by the 120-byte slot size, so iterators 360 bytes apart give 3;
        // integer division truncates any gap that is not a whole number of slots.
        return ((byte*)*_Last - (byte*)*_First) / 120L;
    }

    internal static unsafe DkCore.Impl.ArrayData* ConstructArrayData(DkCore.Impl.ArrayData* ptr, ulong* c, ulong* p)
    {
        // Both counts are read before the call. *c goes in the size position and *p in the
        // capacity position, the same order AllocateSegments uses.
        ulong p2 = *p;
        ulong c2 = *c;
        return AllocateArrayBlock(ptr, c2, p2, 1UL);
    }

    internal static unsafe void DestroySegment(Geometry.SegPolyLine2dSegment* _Obj)
    {
        // Runs the segment's destroy routine in place; unlike DeleteSegment, the 120 bytes are
        // never released here.
        rjl(_Obj);
    }

    internal static unsafe void AssignSegmentIterator(Geometry.SegPolyLine2dSegment** _It, Geometry.SegPolyLine2dSegment** _UIt)
    {
        *_It = *_UIt;
    }

    internal static unsafe void ClearSegmentRange(Geometry.SegPolyLine2dSegment** _First, Geometry.SegPolyLine2dSegment** _Last)
    {
    }

    internal static unsafe void* DeleteSegment(Geometry.SegPolyLine2dSegment* c, uint flags)
    {
        rjl(c);
        // Only bit 0 decides whether storage is released: flags 1 or 3 destroy and free, flags 0
        // or 2 only destroy.
        bool srf = (flags & 1) != 0;
        if (srf)
        {
           // The size passed to delete matches the 120-byte slot size used by the segment array
           // helpers.
           delete((void*)c, 120U);
        }
        // The same address comes back whether or not it was freed; after a free it must not be
        // dereferenced.
        return c;
    }

    internal static unsafe Geometry.SegPolyLine2dSegment** PassThroughSegmentIterator(Geometry.SegPolyLine2dSegment** _Arg)
    {
        return _Arg;
    }

    internal static unsafe Geometry.SegPolyLine2dSegment* PassThroughSegment(Geometry.SegPolyLine2dSegment* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Assignment and ConstructSegment go through the same routine; this one discards its result,
    /// ConstructSegment returns it.
    /// </summary>
    internal static unsafe void AssignSegment(Geometry.SegPolyLine2dSegment* _Obj, Geometry.SegPolyLine2dSegment* c)
    {
        rjm(_Obj, c);
    }

    internal static unsafe Geometry.SegPolyLine2dSegment* PassThroughSegmentValue(Geometry.SegPolyLine2dSegment* _Val)
    {
        return _Val;
    }

    internal static unsafe Geometry.SegPolyLine2dSegment* ConstructSegment(Geometry.SegPolyLine2dSegment* _Location, Geometry.SegPolyLine2dSegment* c)
    {
        return rjm(_Location, c);
    }

    internal static unsafe Geometry.Curve2dSegment* AsCurveSegment(StandardNative.CurveSegmentHolder* c)
    {
        // A plain pointer reinterpretation with no conversion, so the holder must store a curve
        // segment at offset 0.
        return (Geometry.Curve2dSegment*)c;
    }

    internal static unsafe StandardNative.CurveSegmentHolder* PassThroughCsv(StandardNative.CurveSegmentHolder* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Placement delete does nothing because placement new never allocated; the caller still owns
    /// the memory.
    /// </summary>
    internal static unsafe void PlacementDelete(void* memory, void* where, PlacementScope1.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* PlacementNew(ulong size, void* _Where, PlacementScope1.__clr_placement_new_t tag)
    {
        // Returns the caller's address unchanged; size is not used and nothing is allocated, so
        // the caller must supply enough storage.
        return _Where;
    }

    internal static ulong HashBucketMod0(ulong hash)
    {
        // Every hash maps to 0, so with this divisor choice all keys share index 0.
        return 0U;
    }

    internal static ulong HashBucketMod5(ulong hash)
    {
        // The result always lies in 0..4; for example hash 23 gives 23 % 5 = 3. Each following
        // method in this family works the same way with its own divisor, always returning a value
        // below that divisor.
        return hash % 5U;
    }

    internal static ulong HashBucketMod17(ulong hash)
    {
        // Example: hash 40 gives 40 % 17 = 6.
        return hash % 17U;
    }

    internal static ulong HashBucketMod29(ulong hash)
    {
        return hash % 29U;
    }

    internal static ulong HashBucketMod37(ulong hash)
    {
        return hash % 37U;
    }

    internal static ulong HashBucketMod53(ulong hash)
    {
        return hash % 53U;
    }

    internal static ulong HashBucketMod67(ulong hash)
    {
        return hash % 67U;
    }

    internal static ulong HashBucketMod79(ulong hash)
    {
        return hash % 79U;
    }

    internal static ulong HashBucketMod97(ulong hash)
    {
        return hash % 97U;
    }

    internal static ulong HashBucketMod131(ulong hash)
    {
        return hash % 131U;
    }

    internal static ulong HashBucketMod193(ulong hash)
    {
        return hash % 193U;
    }

    internal static ulong HashBucketMod257(ulong hash)
    {
        return hash % 257U;
    }

    internal static ulong HashBucketMod389(ulong hash)
    {
        return hash % 389U;
    }

    internal static ulong HashBucketMod521(ulong hash)
    {
        return hash % 521U;
    }

    internal static ulong HashBucketMod769(ulong hash)
    {
        return hash % 769U;
    }

    internal static ulong HashBucketMod1031(ulong hash)
    {
        return hash % 1031U;
    }

    internal static ulong HashBucketMod1543(ulong hash)
    {
        return hash % 1543U;
    }

    internal static ulong HashBucketMod2053(ulong hash)
    {
        return hash % 2053U;
    }

    internal static ulong HashBucketMod3079(ulong hash)
    {
        return hash % 3079U;
    }

    internal static ulong HashBucketMod6151(ulong hash)
    {
        return hash % 6151U;
    }

    internal static ulong HashBucketMod12289(ulong hash)
    {
        return hash % 12289U;
    }

    internal static ulong HashBucketMod24593(ulong hash)
    {
        return hash % 24593U;
    }

    internal static ulong HashBucketMod49157(ulong hash)
    {
        return hash % 49157U;
    }

    internal static ulong HashBucketMod98317(ulong hash)
    {
        return hash % 98317U;
    }

    internal static ulong HashBucketMod196613(ulong hash)
    {
        return hash % 196613U;
    }

    internal static ulong HashBucketMod393241(ulong hash)
    {
        // Larger divisors only widen the output range; hash values below the divisor come back
        // unchanged, e.g. 1000 % 393241 = 1000.
        return hash % 393241U;
    }

    internal static ulong HashBucketMod786433(ulong hash)
    {
        return hash % 786433U;
    }

    internal static ulong HashBucketMod1572869(ulong hash)
    {
        return hash % 1572869U;
    }

    internal static ulong HashBucketMod3145739(ulong hash)
    {
        return hash % 3145739U;
    }

    internal static ulong HashBucketMod6291469(ulong hash)
    {
        return hash % 6291469U;
    }

    internal static ulong HashBucketMod12582917(ulong hash)
    {
        return hash % 12582917U;
    }

    internal static ulong HashBucketMod25165843(ulong hash)
    {
        return hash % 25165843U;
    }

    internal static ulong HashBucketMod50331653(ulong hash)
    {
        return hash % 50331653U;
    }

    internal static ulong HashBucketMod100663319(ulong hash)
    {
        return hash % 100663319U;
    }

    internal static ulong HashBucketMod201326611(ulong hash)
    {
        return hash % 201326611U;
    }

    internal static ulong HashBucketMod402653189(ulong hash)
    {
        return hash % 402653189U;
    }

    internal static ulong HashBucketMod805306457(ulong hash)
    {
        return hash % 805306457U;
    }

    internal static ulong HashBucketMod1610612741(ulong hash)
    {
        return hash % 1610612741U;
    }

    internal static ulong HashBucketMod3221225473(ulong hash)
    {
        return hash % 3221225473U;
    }

    internal static ulong HashBucketMod4294967291(ulong hash)
    {
        // The divisor is just below 2^32, so every result fits in 32 bits; hash 4294967296 (2^32)
        // gives 5.
        return hash % 4294967291U;
    }

    internal static unsafe void* PlacementNew(ulong size, void* _Where, PlacementScope2.__clr_placement_new_t tag)
    {
        // Same placement behavior as the other overloads; only the tag type differs, which selects
        // this overload.
        return _Where;
    }

    internal static unsafe Fensarex.Convert.IConvertHelper* PassThroughConvertHelper(Fensarex.Convert.IConvertHelper* c, Fensarex.Convert.IConvertHelper* other)
    {
        // Returns the first argument as is; other is ignored and nothing is copied.
        return c;
    }

    internal static unsafe Fensarex.Convert.IConvertHelper* PassThroughConvertHelperAlt(Fensarex.Convert.IConvertHelper* c, Fensarex.Convert.IConvertHelper* other)
    {
        // Behaves exactly like PassThroughConvertHelper: c is returned and other is not read.
        return c;
    }

    internal static ulong HashSlotMod0(ulong hash)
    {
        // Mirrors HashBucketMod0: every hash gives 0. This family uses the same divisors as the
        // HashBucket family, so equal hashes and divisors give equal results across both.
        return 0U;
    }

    internal static ulong HashSlotMod5(ulong hash)
    {
        // Example: hash 12 gives 12 % 5 = 2.
        return hash % 5U;
    }

    internal static ulong HashSlotMod17(ulong hash)
    {
        return hash % 17U;
    }

    internal static ulong HashSlotMod29(ulong hash)
    {
        return hash % 29U;
    }

    internal static ulong HashSlotMod37(ulong hash)
    {
        return hash % 37U;
    }

    internal static ulong HashSlotMod53(ulong hash)
    {
        return hash % 53U;
    }

    internal static ulong HashSlotMod67(ulong hash)
    {
        return hash % 67U;
    }

    internal static ulong HashSlotMod79(ulong hash)
    {
        return hash % 79U;
    }

    internal static ulong HashSlotMod97(ulong hash)
    {
        return hash % 97U;
    }

    internal static ulong HashSlotMod131(ulong hash)
    {
        return hash % 131U;
    }

    internal static ulong HashSlotMod193(ulong hash)
    {
        return hash % 193U;
    }

    internal static ulong HashSlotMod257(ulong hash)
    {
        return hash % 257U;
    }

    internal static ulong HashSlotMod389(ulong hash)
    {
        return hash % 389U;
    }

    internal static ulong HashSlotMod521(ulong hash)
    {
        return hash % 521U;
    }

    internal static ulong HashSlotMod769(ulong hash)
    {
        return hash % 769U;
    }

    internal static ulong HashSlotMod1031(ulong hash)
    {
        return hash % 1031U;
    }

    internal static ulong HashSlotMod1543(ulong hash)
    {
        return hash % 1543U;
    }

    internal static ulong HashSlotMod2053(ulong hash)
    {
        return hash % 2053U;
    }

    internal static ulong HashSlotMod3079(ulong hash)
    {
        return hash % 3079U;
    }

    internal static ulong HashSlotMod6151(ulong hash)
    {
        return hash % 6151U;
    }

    internal static ulong HashSlotMod12289(ulong hash)
    {
        return hash % 12289U;
    }

    internal static ulong HashSlotMod24593(ulong hash)
    {
        return hash % 24593U;
    }

    internal static ulong HashSlotMod49157(ulong hash)
    {
        return hash % 49157U;
    }

    internal static ulong HashSlotMod98317(ulong hash)
    {
        return hash % 98317U;
    }

    internal static ulong HashSlotMod196613(ulong hash)
    {
        return hash % 196613U;
    }

    internal static ulong HashSlotMod393241(ulong hash)
    {
        return hash % 393241U;
    }

    internal static ulong HashSlotMod786433(ulong hash)
    {
        return hash % 786433U;
    }

    internal static ulong HashSlotMod1572869(ulong hash)
    {
        return hash % 1572869U;
    }

    internal static ulong HashSlotMod3145739(ulong hash)
    {
        return hash % 3145739U;
    }

    internal static ulong HashSlotMod6291469(ulong hash)
    {
        return hash % 6291469U;
    }

    internal static ulong HashSlotMod12582917(ulong hash)
    {
        return hash % 12582917U;
    }

    internal static ulong HashSlotMod25165843(ulong hash)
    {
        return hash % 25165843U;
    }

    internal static ulong HashSlotMod50331653(ulong hash)
    {
        return hash % 50331653U;
    }

    internal static ulong HashSlotMod100663319(ulong hash)
    {
        return hash % 100663319U;
    }

    internal static ulong HashSlotMod201326611(ulong hash)
    {
        return hash % 201326611U;
    }

    internal static ulong HashSlotMod402653189(ulong hash)
    {
        return hash % 402653189U;
    }

    internal static ulong HashSlotMod805306457(ulong hash)
    {
        return hash % 805306457U;
    }

    internal static ulong HashSlotMod1610612741(ulong hash)
    {
        return hash % 1610612741U;
    }

    internal static ulong HashSlotMod3221225473(ulong hash)
    {
        return hash % 3221225473U;
    }

    internal static ulong HashSlotMod4294967291(ulong hash)
    {
        // Example: hash 4294967291 gives 0, and hash 4294967292 gives 1.
        return hash % 4294967291U;
    }

    internal static unsafe void* PlacementNew(ulong size, void* _Where, PlacementScope3.__clr_placement_new_t tag)
    {
        // Third placement overload, told apart only by its tag type; it returns the given address.
        return _Where;
    }

    internal static unsafe bool HasErrorFlag(outcome_v2_35644f5c.detail.status_bitfield_type* c)
    {
        // Only bit 0 of the first 16-bit word is tested and the other bits are ignored, so 0x0003
        // gives true and 0x0002 gives false.
        return (*(ushort*)c & 1) != 0;
    }

    [SpecialName]
    internal static unsafe StandardNative.stop_token* CopyStopToken(StandardNative.stop_token* c, StandardNative.stop_token* _Other)
    {
        // The state pointer is copied first, so the new token refers to the same shared state as
        // _Other.
        StandardNative._Stop_state* ss = *(StandardNative._Stop_state**)_Other;
        *(StandardNative._Stop_state**)c = ss;
        // A token without shared state copies as null and touches no counter.
        if (ss != null)
        {
            // Adds 1 to the counter at the start of the shared state so that both tokens hold a
            // reference. Relaxed ordering is enough for a pure increment that publishes no other
            // data.
            rkn((StandardNative.AtomicCounter*)ss, 1U, StandardNative.memory_order.memory_order_relaxed);
        }
        return c;
    }

    internal static unsafe void DestroyIsolinksCalculation(Fensarex.Isolinks.IsolinksCalculationImpl* c)
    {
        // The object is destroyed through its ApPrefabBase calculation view; the pointer is
        // reinterpreted, not converted.
        rke((ApPrefabBase.Isolinks.IsolinksCalculation*)c);
    }

    internal static unsafe Fensarex.Isolinks.IsolinksCalculationImpl* AssignIsolinksCalculation(Fensarex.Isolinks.IsolinksCalculationImpl* c, Fensarex.Isolinks.IsolinksCalculationImpl* other)
    {
        // Both operands are reinterpreted as the ApPrefabBase calculation type before assigning.
        // Returning c lets calls be chained.
        rkf((ApPrefabBase.Isolinks.IsolinksCalculation*)c, (ApPrefabBase.Isolinks.IsolinksCalculation*)other);
        return c;
    }

    internal static unsafe Fensarex.Isolinks.IsolinksCalculationImpl* AssignIsolinksCalculationAlt(Fensarex.Isolinks.IsolinksCalculationImpl* c, Fensarex.Isolinks.IsolinksCalculationImpl* other)
    {
        // Same steps as AssignIsolinksCalculation; the two are interchangeable.
        rkf((ApPrefabBase.Isolinks.IsolinksCalculation*)c, (ApPrefabBase.Isolinks.IsolinksCalculation*)other);
        return c;
    }

    internal static unsafe void* DeleteIsolinksCalculation(Fensarex.Isolinks.IsolinksCalculationImpl* c, uint flags)
    {
        rke((ApPrefabBase.Isolinks.IsolinksCalculation*)c);
        // As with DeleteSegment, bit 0 alone decides whether storage is released after
        // destruction.
        bool srf = (flags & 1) != 0;
        if (srf)
        {
           // Releases 8 bytes, the full size of the object at this address.
           delete((void*)c, 8U);
        }
        return c;
    }

    internal static unsafe TA2.RasterTyp ToRasterType(ApPrefabBase.Isolinks.DistributionKind* from)
    {
        // Each of the four known kinds maps to its own raster type.
        switch (*from)
        {
            case ApPrefabBase.Isolinks.DistributionKind.DK_ELECTRICITY:
                return TA2.RasterTyp.m_redValue;
            case ApPrefabBase.Isolinks.DistributionKind.DK_TELECOM:
                return TA2.RasterTyp.m_brownValue;
            case ApPrefabBase.Isolinks.DistributionKind.DK_CABLETV:
                return TA2.RasterTyp.m_blueValue;
            case ApPrefabBase.Isolinks.DistributionKind.DK_SPARE:
                return TA2.RasterTyp.m_spareValue;
        }
        // Any kind value not listed falls back to m_redValue, which ToDistributionKind maps back
        // to DK_ELECTRICITY. An unknown kind therefore round-trips to electricity, not to itself.
        return TA2.RasterTyp.m_redValue;
    }

    internal static ApPrefabBase.Isolinks.DistributionKind ToDistributionKind(TA2.RasterTyp from)
    {
        // Only red, brown and blue are matched explicitly.
        switch (from)
        {
            case TA2.RasterTyp.m_redValue:
                return ApPrefabBase.Isolinks.DistributionKind.DK_ELECTRICITY;
            case TA2.RasterTyp.m_brownValue:
                return ApPrefabBase.Isolinks.DistributionKind.DK_TELECOM;
            case TA2.RasterTyp.m_blueValue:
                return ApPrefabBase.Isolinks.DistributionKind.DK_CABLETV;
        }
        // m_spareValue and any unlisted raster value both land here, so m_spareValue round-trips
        // to DK_SPARE.
        return ApPrefabBase.Isolinks.DistributionKind.DK_SPARE;
    }

    internal static unsafe void DestroyPolygon(StandardNative.PolygonHolder* c)
    {
        // Destroys in place through the Polygon2d view of the holder; storage is not released.
        rkh((Geometry.Polygon2d*)c);
    }

    internal static unsafe ApPrefabBase.Isolinks.IsolinkCalculationProtocolParams* AsIsolinkProtocolParams(StandardNative.ProtocolParamsHolder* c)
    {
        // Like the other As helpers below, this reinterprets the pointer with no conversion or
        // check.
        return (ApPrefabBase.Isolinks.IsolinkCalculationProtocolParams*)c;
    }

    internal static unsafe bool EqualsCxn(DkCore.PolygonIterator* lhs, DkCore.PolygonIterator* rhs)
    {
        // Two iterators are equal only when their stored pointer words are identical; the arrays
        // they came from are not compared.
        return *(long*)lhs == *(long*)rhs;
    }

    /// <summary>
    /// Moves one 64-byte polygon slot forward; there is no end check, so callers must compare
    /// against an end iterator first.
    /// </summary>
    internal static unsafe DkCore.PolygonIterator* AdvanceCxn64(DkCore.PolygonIterator* c)
    {
        *(long*)c += 64;
        return c;
    }

    internal static unsafe StandardNative.PolygonHolder* GetCxnPointer(DkCore.PolygonIterator* c)
    {
        return *(StandardNative.PolygonHolder**)c;
    }

    internal static unsafe DkCore.PolygonIterator* CxnAtStart(DkCore.PolygonArray* c, DkCore.PolygonIterator* p)
    {
        *(byte**)p = *(byte**)c + 24;
        return p;
    }

    internal static unsafe ApPrefabBase.Isolinks.FieldsCount* AsFieldsCount(StandardNative.FieldsCountHolder* c)
    {
        return (ApPrefabBase.Isolinks.FieldsCount*)c;
    }

    internal static unsafe ApPrefabBase.Isolinks.AnchorSpacing* AsAnchorSpacing(StandardNative.AnchorSpacingHolder* c)
    {
        return (ApPrefabBase.Isolinks.AnchorSpacing*)c;
    }

    internal static unsafe Geometry.Coordinate1d* AsCoordinate(StandardNative.CoordinateHolder* c)
    {
        return (Geometry.Coordinate1d*)c;
    }

    internal static unsafe void AssignBtsElement(DkCore.EhArray* c, StandardNative.ElementHolder* @object)
    {
        rbf(c, @object);
    }

    internal static unsafe Geometry.Loop2d* LoopAt(DkCore.LoopArray* c, ulong idx)
    {
        // Loops use 56-byte slots, so index 3 resolves to block + 3*56 + 24 = block + 192.
        return (Geometry.Loop2d*)(*(byte**)c + idx * 56U + 24);
    }

    internal static unsafe void DestroyLoops(DkCore.LoopArray* c)
    {
        qyg(c);
    }

    internal static unsafe bool EqualsAxo(DkCore.PointIterator* lhs, DkCore.PointIterator* rhs)
    {
        // Compares the stored pointer words only, like EqualsCxn.
        return *(long*)lhs == *(long*)rhs;
    }

    internal static unsafe DkCore.PointIterator* AdvanceAxo16(DkCore.PointIterator* c)
    {
        *(long*)c += 16;
        return c;
    }

    internal static unsafe Geometry.Point2d* GetAxoPoint(DkCore.PointIterator* c)
    {
        return *(Geometry.Point2d**)c;
    }

    internal static unsafe void AssignBdaPoint(DkCore.PointArray* c, Geometry.Point2d* @object)
    {
        rbp(c, @object);
    }

    internal static unsafe DkCore.PointIterator* AxoAtStart(DkCore.PointArray* c, DkCore.PointIterator* p)
    {
        *(byte**)p = *(byte**)c + 24;
        return p;
    }

    internal static unsafe void* DeleteProtocolParams(ApPrefabBase.Isolinks.IsolinkCalculationProtocolParams* c, uint flags)
    {
        // Destroys the parameters before optionally releasing 104 bytes; the returned pointer must
        // not be dereferenced after a free.
        rkm(c);
        bool srf = (flags & 1) != 0;
        if (srf)
        {
           delete((void*)c, 104U);
        }
        return c;
    }

    internal static unsafe StandardNative.ElementHolder* GetBoxElement(DkCore.ElementIterator* c)
    {
        return *(StandardNative.ElementHolder**)c;
    }

    internal static unsafe DkCore.PolygonIterator* CxnAtOffset(DkCore.PolygonArray* c, DkCore.PolygonIterator* p, ulong offset)
    {
        *(byte**)p = *(byte**)c + (long)offset * 64L + 24;
        return p;
    }

    internal static unsafe bool IsBtsShared(DkCore.EhArray* c)
    {
        // Reads the 64-bit counter at block + 16 with acquire ordering; a value above 1 means more
        // than one handle refers to this block.
        return AtomicLoadFlag((StandardNative.AtomicRefCount*)(*(byte**)c + 16), StandardNative.memory_order.memory_order_acquire) > 1UL;
    }

    internal static unsafe DkCore.ElementIterator* BoxAtStart(DkCore.EhArray* c, DkCore.ElementIterator* p)
    {
        *(byte**)p = *(byte**)c + 24;
        return p;
    }

    internal static unsafe bool IsLoopsEmpty(DkCore.LoopArray* c)
    {
        // Reads the same counter word at block + 16 that IsBtsShared uses, and returns true only
        // when it is 0.
        return AtomicLoadFlag((StandardNative.AtomicRefCount*)(*(byte**)c + 16), StandardNative.memory_order.memory_order_acquire) == 0UL;
    }

    internal static unsafe Geometry.Loop2d* LoopsBegin(DkCore.LoopArray* c)
    {
        // The first loop's address is block + 24, matching index 0 of LoopAt.
        return (Geometry.Loop2d*)(*(byte**)c + 24);
    }

    internal static unsafe Geometry.Loop2d* LoopAtIndex(DkCore.LoopArray* c, ulong idx)
    {
        return (Geometry.Loop2d*)(*(byte**)c + idx * 56U + 24);
    }

    internal static unsafe Geometry.Loop2d* LoopAtIndexAlt(DkCore.LoopArray* c, ulong idx)
    {
        return (Geometry.Loop2d*)(*(byte**)c + idx * 56U + 24);
    }

    internal static unsafe DkCore.Impl.ArrayData* AllocateLoops(ulong size, ulong capacity)
    {
        // One block holds the prefix plus all loop slots, e.g. capacity 10 gives 10*56 + 24 = 584
        // bytes.
        return AllocateArrayBlock((DkCore.Impl.ArrayData*)qyx(capacity * 56U + 24U), size, capacity, 1UL);
    }

    internal static unsafe Geometry.Point2d* GetAxoPointAlt(DkCore.PointIterator* c)
    {
        return *(Geometry.Point2d**)c;
    }

    internal static unsafe DkCore.PointIterator* AxoAtOffset(DkCore.PointArray* c, DkCore.PointIterator* p, ulong offset)
    {
        *(byte**)p = *(byte**)c + (long)offset * 16L + 24;
        return p;
    }

    internal static unsafe DkCore.PolygonIterator* AssignCxnPointer(DkCore.PolygonIterator* c, StandardNative.PolygonHolder* ptr)
    {
        *(StandardNative.PolygonHolder**)c = ptr;
        return c;
    }

    internal static unsafe StandardNative.PolygonHolder* CxnElementAt(DkCore.PolygonArray* c, ulong idx)
    {
        // Same address arithmetic as CxnAtOffset, but it returns the element pointer directly
        // instead of filling an iterator.
        return (StandardNative.PolygonHolder*)(*(byte**)c + idx * 64U + 24);
    }

    internal static unsafe void ReplaceBtsData(DkCore.EhArray* c, DkCore.Impl.ArrayData* newData)
    {
        // qzb runs while the handle still holds the old block; overwriting first would lose the
        // only pointer to it.
        qzb(c);
        *(DkCore.Impl.ArrayData**)c = newData;
    }

    internal static unsafe DkCore.ElementIterator* BoxAtOffset(DkCore.EhArray* c, DkCore.ElementIterator* p, ulong offset)
    {
        *(byte**)p = *(byte**)c + (long)offset * 32L + 24;
        return p;
    }

    internal static unsafe void FreeArrayData2(DkCore.Impl.ArrayData* p)
    {
        free(p);
    }

    internal static unsafe DkCore.PointIterator* AssignAxoPointer(DkCore.PointIterator* c, Geometry.Point2d* ptr)
    {
        *(Geometry.Point2d**)c = ptr;
        return c;
    }

    internal static unsafe DkCore.ElementIterator* AssignBoxPointer(DkCore.ElementIterator* c, StandardNative.ElementHolder* ptr)
    {
        *(StandardNative.ElementHolder**)c = ptr;
        return c;
    }

    internal static unsafe void FreeMemory2(void* ptr)
    {
        free(ptr);
    }

    internal static unsafe bool IsBdaShared(DkCore.PointArray* c)
    {
        // Same test as IsBtsShared, applied to the point array's block.
        return AtomicLoadFlag((StandardNative.AtomicRefCount*)(*(byte**)c + 16), StandardNative.memory_order.memory_order_acquire) > 1UL;
    }

    internal static unsafe void ReplaceBdaData(DkCore.PointArray* c, DkCore.Impl.ArrayData* newData)
    {
        // The old block is handled by qzh before the handle is repointed, for the same ordering
        // reason as ReplaceBtsData.
        qzh(c);
        *(DkCore.Impl.ArrayData**)c = newData;
    }

    internal static ulong HashIndexMod0(ulong hash)
    {
        // Third copy of the same reduction table; every hash gives 0 here.
        return 0U;
    }

    internal static ulong HashIndexMod5(ulong hash)
    {
        // Example: hash 7 gives 7 % 5 = 2, the same result HashBucketMod5 and HashSlotMod5 give.
        return hash % 5U;
    }

    internal static ulong HashIndexMod17(ulong hash)
    {
        return hash % 17U;
    }

    internal static ulong HashIndexMod29(ulong hash)
    {
        return hash % 29U;
    }

    internal static ulong HashIndexMod37(ulong hash)
    {
        return hash % 37U;
    }

    internal static ulong HashIndexMod53(ulong hash)
    {
        return hash % 53U;
    }

    internal static ulong HashIndexMod67(ulong hash)
    {
        return hash % 67U;
    }

    internal static ulong HashIndexMod79(ulong hash)
    {
        return hash % 79U;
    }

    internal static ulong HashIndexMod97(ulong hash)
    {
        return hash % 97U;
    }

    internal static ulong HashIndexMod131(ulong hash)
    {
        return hash % 131U;
    }

    internal static ulong HashIndexMod193(ulong hash)
    {
        return hash % 193U;
    }

    internal static ulong HashIndexMod257(ulong hash)
    {
        return hash % 257U;
    }

    internal static ulong HashIndexMod389(ulong hash)
    {
        return hash % 389U;
    }

    internal static ulong HashIndexMod521(ulong hash)
    {
        return hash % 521U;
    }

    internal static ulong HashIndexMod769(ulong hash)
    {
        return hash % 769U;
    }

    internal static ulong HashIndexMod1031(ulong hash)
    {
        return hash % 1031U;
    }

    internal static ulong HashIndexMod1543(ulong hash)
    {
        return hash % 1543U;
    }

    internal static ulong HashIndexMod2053(ulong hash)
    {
        return hash % 2053U;
    }

    internal static ulong HashIndexMod3079(ulong hash)
    {
        return hash % 3079U;
    }

    internal static ulong HashIndexMod6151(ulong hash)
    {
        return hash % 6151U;
    }

    internal static ulong HashIndexMod12289(ulong hash)
    {
        return hash % 12289U;
    }

    internal static ulong HashIndexMod24593(ulong hash)
    {
        return hash % 24593U;
    }

    internal static ulong HashIndexMod49157(ulong hash)
    {
        return hash % 49157U;
    }

    internal static ulong HashIndexMod98317(ulong hash)
    {
        return hash % 98317U;
    }

    internal static ulong HashIndexMod196613(ulong hash)
    {
        return hash % 196613U;
    }

    internal static ulong HashIndexMod393241(ulong hash)
    {
        return hash % 393241U;
    }

    internal static ulong HashIndexMod786433(ulong hash)
    {
        return hash % 786433U;
    }

    internal static ulong HashIndexMod1572869(ulong hash)
    {
        return hash % 1572869U;
    }

    internal static ulong HashIndexMod3145739(ulong hash)
    {
        return hash % 3145739U;
    }

    internal static ulong HashIndexMod6291469(ulong hash)
    {
        return hash % 6291469U;
    }

    internal static ulong HashIndexMod12582917(ulong hash)
    {
        return hash % 12582917U;
    }

    internal static ulong HashIndexMod25165843(ulong hash)
    {
        return hash % 25165843U;
    }

    internal static ulong HashIndexMod50331653(ulong hash)
    {
        return hash % 50331653U;
    }

    internal static ulong HashIndexMod100663319(ulong hash)
    {
        return hash % 100663319U;
    }

    internal static ulong HashIndexMod201326611(ulong hash)
    {
        return hash % 201326611U;
    }

    internal static ulong HashIndexMod402653189(ulong hash)
    {
        return hash % 402653189U;
    }

    internal static ulong HashIndexMod805306457(ulong hash)
    {
        return hash % 805306457U;
    }

    internal static ulong HashIndexMod1610612741(ulong hash)
    {
        return hash % 1610612741U;
    }

    internal static ulong HashIndexMod3221225473(ulong hash)
    {
        return hash % 3221225473U;
    }

    internal static ulong HashIndexMod4294967291(ulong hash)
    {
        return hash % 4294967291U;
    }

    internal static unsafe ApPrefabBase.Isolinks.IsolinkCalculationProtocolParams* PassThroughProtocolParams(ApPrefabBase.Isolinks.IsolinkCalculationProtocolParams* _Val)
    {
        return _Val;
    }

    internal static unsafe ApPrefabBase.Isolinks.FieldsCount* PassThroughFieldsCount(ApPrefabBase.Isolinks.FieldsCount* _Val)
    {
        return _Val;
    }

    internal static unsafe ApPrefabBase.Isolinks.AnchorSpacing* PassThroughAnchorSpacing(ApPrefabBase.Isolinks.AnchorSpacing* _Val)
    {
        return _Val;
    }

    internal static unsafe Geometry.Coordinate1d* PassThroughCoordinate(Geometry.Coordinate1d* _Val)
    {
        return _Val;
    }

    internal static unsafe int* AsIntPointer(StandardNative.IntHolder* _Source)
    {
        // A reinterpretation only, so the holder must store an int at offset 0.
        return (int*)_Source;
    }

    internal static unsafe StandardNative.ElementHolder* MoveElementsToDest(StandardNative.ElementHolder* _First, StandardNative.ElementHolder* _Last, StandardNative.ElementHolder* _Dest)
    {
        return rch(_First, _Last, _Dest);
    }

    internal static unsafe long ElementDistance(StandardNative.ElementHolder** _First, StandardNative.ElementHolder** _Last)
    {
        // Shifting right by 5 divides by the 32-byte element slot, so a 96-byte gap gives 3.
        return ((byte*)*_Last - (byte*)*_First) >> 5;
    }

    internal static unsafe Geometry.Loop2d* MoveLoopsToDest(Geometry.Loop2d* _First, Geometry.Loop2d* _Last, Geometry.Loop2d* _Dest)
    {
        return rcj(_First, _Last, _Dest);
    }

    internal static unsafe Geometry.Loop2d* DerefLoopIterator(Geometry.Loop2d** _It)
    {
        return *_It;
    }

    internal static unsafe long LoopDistance(Geometry.Loop2d** _First, Geometry.Loop2d** _Last)
    {
        // Dividing by 56 converts the byte gap into loop slots, e.g. a 112-byte gap gives 2.
        return ((byte*)*_Last - (byte*)*_First) / 56L;
    }

    internal static unsafe Geometry.Loop2d* LoopAtIteratorOffset(Geometry.Loop2d** _It, long _Off)
    {
        return *_It;
    }

    internal static unsafe Geometry.Loop2d* GetLoopPointer(Geometry.Loop2d** _It)
    {
        return *_It;
    }

    internal static unsafe DkCore.Impl.ArrayData* ConstructArrayDataAlt(DkCore.Impl.ArrayData* ptr, ulong* c, ulong* p)
    {
        ulong p2 = *p;
        ulong c2 = *c;
        // Same argument order as ConstructArrayData: *c is the size and *p the capacity.
        return AllocateArrayBlock(ptr, c2, p2, 1UL);
    }

    internal static unsafe Geometry.Point2d* MovePointsToDest(Geometry.Point2d* _First, ulong _Count_raw, Geometry.Point2d* _Dest)
    {
        // With an unsigned count this only catches 0. An empty move returns the destination
        // without calling rcx.
        if (_Count_raw <= 0)
        {
            return _Dest;
        }
        // For a nonzero count, the end address reported by rcx is returned as is.
        return rcx(_First, _Count_raw, _Dest);
    }

    internal static unsafe Geometry.Point2d* PointAtOffset(Geometry.Point2d** _It, ulong _Off)
    {
        return *_It;
    }

    internal static unsafe Geometry.Point2d* PointAtOffsetAlt(Geometry.Point2d** _It, ulong _Off)
    {
        return *_It;
    }

    [SpecialName]
    internal static unsafe DkCore.Uom.UnitValue* AssignUnitValue(DkCore.Uom.UnitValue* c, DkCore.Uom.UnitValue* other)
    {
        *(double*)c = *(double*)other;
        return c;
    }

    [SpecialName]
    internal static unsafe DkCore.ElementIterator* AssignBoxValue(DkCore.ElementIterator* c, DkCore.ElementIterator* other)
    {
        *(long*)c = *(long*)other;
        return c;
    }

    internal static unsafe StandardNative.ElementHolder* MoveBoxesToDest(DkCore.ElementIterator _First, DkCore.ElementIterator _Last, StandardNative.ElementHolder* _Dest)
    {
        return rdk(_First, _Last, _Dest);
    }

    internal static unsafe DkCore.ElementIterator* PassThroughBox(DkCore.ElementIterator* _It)
    {
        return _It;
    }

    internal static unsafe long BoxDistance(DkCore.ElementIterator* _First, DkCore.ElementIterator* _Last)
    {
        // The gap between the pointer words is shifted by 5, so it counts 32-byte element slots.
        return (*(long*)_Last - *(long*)_First) >> 5;
    }

    internal static unsafe StandardNative.ElementHolder* DerefElementIterator(StandardNative.ElementHolder** _It)
    {
        return *_It;
    }

    internal static unsafe StandardNative.ElementHolder* ConstructElements(StandardNative.ElementHolder* ptr, StandardNative.ElementHolder* c)
    {
        return ldt(ptr, c);
    }

    internal static unsafe void DestroyLoopRange(Geometry.Loop2d** _First, Geometry.Loop2d** _Last)
    {
    }

    internal static unsafe void AssignLoopIterator(Geometry.Loop2d** _It, Geometry.Loop2d** _UIt)
    {
        *_It = *_UIt;
    }

    internal static unsafe Geometry.Point2d* MoveAxosToDest(DkCore.PointIterator _First, DkCore.PointIterator _Last, Geometry.Point2d* _Dest)
    {
        return rdq(_First, _Last, _Dest);
    }

    internal static unsafe DkCore.PointIterator* PassThroughAxo(DkCore.PointIterator* _It)
    {
        return _It;
    }

    internal static unsafe long AxoDistance(DkCore.PointIterator* _First, DkCore.PointIterator* _Last)
    {
        // Shifting by 4 counts 16-byte point slots, so a 48-byte gap gives 3.
        return (*(long*)_Last - *(long*)_First) >> 4;
    }

    internal static unsafe Geometry.Point2d* DerefPointIterator(Geometry.Point2d** _It)
    {
        return *_It;
    }

    internal static unsafe void ClearLoopRange(Geometry.Loop2d** _First, Geometry.Loop2d** _Last)
    {
    }

    internal static unsafe void AssignPointIterator(Geometry.Point2d** _It, Geometry.Point2d** _UIt)
    {
        *_It = *_UIt;
    }

    [SpecialName]
    internal static unsafe StandardNative.EmptyHolder* PassThroughDbn(StandardNative.EmptyHolder* c, StandardNative.EmptyHolder* other)
    {
        // Returns c without reading other; nothing is copied.
        return c;
    }

    internal static unsafe long BoxDiffShift5(DkCore.ElementIterator* lhs, DkCore.ElementIterator* rhs)
    {
        // The result is lhs minus rhs in element slots and is negative when lhs lies before rhs.
        // An arithmetic shift rounds a partial slot toward negative infinity.
        return (*(long*)lhs - *(long*)rhs) >> 5;
    }

    internal static unsafe void MoveOrCopyElements(bool isUnique, StandardNative.ElementHolder* first, StandardNative.ElementHolder* last, StandardNative.ElementHolder* dest)
    {
        // When isUnique is true, the range goes through the same routine as MoveElementsToDest;
        // otherwise it goes through ree. Either way the range is first up to last, written at
        // dest.
        if (isUnique)
        {
            rch(first, last, dest);
        }
        else
        {
            ree(first, last, dest);
        }
    }

    internal static unsafe long AxoDiffShift4(DkCore.PointIterator* lhs, DkCore.PointIterator* rhs)
    {
        // Point counterpart of BoxDiffShift5, with 16-byte slots.
        return (*(long*)lhs - *(long*)rhs) >> 4;
    }

    internal static unsafe void MoveOrCopyPoints(bool isUnique, Geometry.Point2d* first, Geometry.Point2d* last, Geometry.Point2d* dest)
    {
        // Same choice as MoveOrCopyElements for points: qob when isUnique is true, reg otherwise.
        if (isUnique)
        {
            qob(first, last, dest);
        }
        else
        {
            reg(first, last, dest);
        }
    }

    internal static unsafe void DestroyBoxRange(DkCore.ElementIterator* _First, DkCore.ElementIterator* _Last)
    {
    }

    internal static unsafe bool EqualsBox(DkCore.ElementIterator* lhs, DkCore.ElementIterator* rhs)
    {
        // Equality rests only on the stored pointer word, as with the other iterator comparisons.
        return *(long*)lhs == *(long*)rhs;
    }

    internal static unsafe Geometry.Loop2d** PassThroughLoopIterator(Geometry.Loop2d** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void DestroyAxoRange(DkCore.PointIterator* _First, DkCore.PointIterator* _Last)
    {
    }

    internal static unsafe void ConstructElementAt(StandardNative.ElementHolder* _Obj, StandardNative.ElementHolder* c)
    {
        // Constructs the element at _Obj from c through the same routine as ConstructElements, but
        // drops its result.
        ldt(_Obj, c);
    }

    internal static unsafe void DestroyLoop(Geometry.Loop2d* _Obj)
    {
        // Destroys the loop in place and releases no storage.
        rkp(_Obj);
    }

    internal static unsafe Geometry.Point2d** PassThroughPointIterator(Geometry.Point2d** _Arg)
    {
        return _Arg;
    }
}
