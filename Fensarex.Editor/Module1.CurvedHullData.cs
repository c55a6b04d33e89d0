/*
 * Provides small unsafe helpers over native memory. Most of them return a pointer unchanged,
 * reinterpret one pointer type as another, or copy, swap or exchange 8-byte pointer slots. Several
 * derive element counts from the byte difference between two pointers, using 8, 32 or 40 bytes per
 * element, and compute element addresses behind a 24-byte array header. The Set, Assign and Copy
 * helpers view the destination as another record type and pass it, with the source, to a shared
 * routine such as xxx, allz, alim, aliv, acsg, acvt, acpr or aaeq, then return the destination so
 * calls can be chained. None of the methods touches a field; each works only through its
 * arguments.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
  /// <summary>
  /// Writes zero into the first 8 bytes at a and leaves any later bytes untouched. It then returns
  /// the same address typed as std.cbj*. The tag argument only selects this overload and is never
  /// read.
  /// </summary>
  internal static unsafe std.cbj* ZeroFirstLong(std.cbj* a, std._Zero_then_variadic_args_t A_0)
  {
    *(long*) a = 0L;
    return (std.cbj*) a;
  }

  /// <summary>
  /// Identity helper: returns the argument unchanged and never dereferences it, so a null pointer
  /// passes straight through.
  /// </summary>
  internal static unsafe std.cbk* ReturnCbkPointer(std.cbk* _Arg)
  {
    return _Arg;
  }

  /// <summary>
  /// The body is empty, so neither bound is dereferenced; null or reversed bounds have no effect.
  /// </summary>
  internal static unsafe void ReleaseVertexIndexRange(DkGeo.VertexIndex** _First, DkGeo.VertexIndex** _Last) {}

  internal static unsafe void ReleaseVertexIndexSpan(DkGeo.VertexIndex* _First, DkGeo.VertexIndex* _Last) {}

  internal static unsafe DkCore.VirtualEnableSharedFromThisBase** ReturnSharedBasePointer(DkCore.VirtualEnableSharedFromThisBase** _Arg)
  {
    return _Arg;
  }

  /// <summary>
  /// Non-atomic exchange of one pointer slot. It reads the old 8-byte value at _Val, overwrites it
  /// with the 8 bytes at _New_val, and returns the old value; _New_val is left as it was. Example:
  /// *_Val = P and *_New_val = Q leaves *_Val = Q and returns P. Plain reads and writes are used,
  /// so concurrent callers must synchronise among themselves.
  /// </summary>
  internal static unsafe isocpp_p0201.detail.ControlBlockHandle* ExchangeLongFromPointer(
    isocpp_p0201.detail.ControlBlockHandle** _Val,
    isocpp_p0201.detail.ControlBlockHandle** _New_val)
  {
    long num = *(long*) _Val;
    *(long*) _Val = *(long*) _New_val;
    return (isocpp_p0201.detail.ControlBlockHandle*) num;
  }

  /// <summary>
  /// Same exchange as ExchangeLongFromPointer. The new value arrives through void**, and only its
  /// first 8 bytes are read, whatever it points to.
  /// </summary>
  internal static unsafe isocpp_p0201.detail.ControlBlockHandle* ExchangeLongFromVoid(
    isocpp_p0201.detail.ControlBlockHandle** _Val,
    void** _New_val)
  {
    long num = *(long*) _Val;
    *(long*) _Val = *(long*) _New_val;
    return (isocpp_p0201.detail.ControlBlockHandle*) num;
  }

  /// <summary>
  /// Forwards all three pointers to acrr and returns acrr's result retyped as a VertexIndex
  /// pointer.
  /// </summary>
  internal static unsafe DkGeo.VertexIndex* CopyVertexIndexRange(
    DkGeo.VertexIndex* _First,
    DkGeo.VertexIndex* _Last,
    DkGeo.VertexIndex* _Dest)
  {
    return (DkGeo.VertexIndex*) acrr(_First, _Last, _Dest);
  }

  /// <summary>
  /// Dereferences the iterator slot: returns the 8-byte pointer stored at _It, not _It itself.
  /// </summary>
  internal static unsafe DkGeo.VertexIndex* ReadVertexIndexIterator(DkGeo.VertexIndex** _It)
  {
    return (DkGeo.VertexIndex*) *(long*) _It;
  }

  /// <summary>
  /// The byte distance between the two stored pointers is shifted right by 3, which gives a count
  /// of 8-byte elements. Example: addresses 1000 and 1040 differ by 40 bytes, so the result is 5.
  /// If _Last lies before _First, the signed shift yields a negative count.
  /// </summary>
  internal static unsafe long CountVertexIndexRange(DkGeo.VertexIndex** _First, DkGeo.VertexIndex** _Last)
  {
    return (*(long*) _Last - *(long*) _First) >> 3;
  }

  internal static unsafe DkGeo.VertexIndex* OffsetVertexIndexIterator(DkGeo.VertexIndex** _It, long _Off)
  {
    return (DkGeo.VertexIndex*) *(long*) _It;
  }

  /// <summary>
  /// Reads a 64-bit value through each of a and b, reinterprets both as unsigned, and passes them
  /// with ptr and the constant 1 to alha. It returns whatever alha returns.
  /// </summary>
  internal static unsafe DkCore.Impl.ArrayData* CreateArrayDataFromRange(
    DkCore.Impl.ArrayData* ptr,
    ulong* a,
    ulong* b)
  {
    return alha(ptr, (ulong) *(long*) a, (ulong) *(long*) b, 1UL);
  }

  /// <summary>
  /// The body is empty; the storage at a is neither read nor written.
  /// </summary>
  internal static unsafe void ReleaseCauStorage(std.cau* a) {}

  internal static unsafe void ReleaseCbeStorage(std.cbe* a) {}

  internal static unsafe void ReleaseCbgStorage(std.cbg* a) {}

  internal static unsafe void ReleaseCccStorage(std.ccc* a) {}

  internal static unsafe void ReleaseCcxStorage(std.GuidCell* a) {}

  internal static unsafe void ReleaseCczStorage(std.HashCell* a) {}

  /// <summary>
  /// Follows the pointer stored in the first word of the record, adds 16 bytes, and passes that
  /// address to alir with acquire ordering. The result is true only when alir returns zero. Acquire
  /// ordering keeps later reads after this load. The U1 attribute marshals the bool as a single
  /// byte.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsBsoUnused(DkCore.NativeRecord54* a)
  {
    return alir(*(long*) a + 16L, std.memory_order.memory_order_acquire) == 0UL;
  }

  /// <summary>
  /// Computes the stored base pointer plus (idx + 3) * 8. The first three 8-byte words, 24 bytes in
  /// all, are skipped, and each element then takes 8 bytes. Example: idx 0 gives base + 24, and idx
  /// 2 gives base + 40. idx is not compared with any size here, so the caller must keep it below
  /// the capacity.
  /// </summary>
  internal static unsafe DkGeo.HullImplCurvedData.CurvedLoopData* GetBsoCurvedLoopAt(DkCore.NativeRecord54* a, ulong idx)
  {
    return (DkGeo.HullImplCurvedData.CurvedLoopData*) ((long) ((idx + 3UL) * 8UL) + *(long*) a);
  }

  /// <summary>
  /// Passes (capacity + 3) * 8 bytes to acqc, matching the 24-byte header plus 8-byte slots that
  /// GetBsoCurvedLoopAt addresses. It then hands that block to alha with size, capacity and 1.
  /// Example: capacity 4 requests 56 bytes.
  /// </summary>
  internal static unsafe DkCore.Impl.ArrayData* CreateArrayDataWithCapacity(ulong size, ulong capacity)
  {
    return alha((DkCore.Impl.ArrayData*) acqc((capacity + 3UL) * 8UL), size, capacity, 1UL);
  }

  /// <summary>
  /// Pure reinterpretation: the address is unchanged and no data is converted.
  /// </summary>
  internal static unsafe std.NeighborIdCarrier* CastToByn(std.bst* a) => (std.NeighborIdCarrier*) a;

  /// <summary>
  /// Returns a; the allocator pointer _Al is never read.
  /// </summary>
  internal static unsafe std.NeighborIdCarrier* ReturnBynWithAllocator(std.NeighborIdCarrier* a, std.NeighborIdCarrier* _Al) => a;

  [SpecialName]
  internal static unsafe std.NeighborIdCarrier* AssignByn(std.NeighborIdCarrier* a, std.NeighborIdCarrier* A_0) => a;

  internal static unsafe std.NeighborIdCarrier* CastCcjToByn(std.ccj* a) => (std.NeighborIdCarrier*) a;

  /// <summary>
  /// The CopyTag parameters throughout this class are empty markers that choose an overload; their
  /// values are never read. This one returns a as passed.
  /// </summary>
  internal static unsafe std.cau* ReturnCauForOriginTag(
    std.cau* a,
    std.CopyTagA __unnamed000,
    DkGeo.VertexId.BipOriginTag* b)
  {
    return a;
  }

  /// <summary>
  /// Views a as a HashNode and hands it with b to xxx, so std.cau must be laid out so that xxx can
  /// treat it as a HashNode. Returns a so that calls can be chained.
  /// </summary>
  internal static unsafe std.cau* CopyCauFromHm(std.cau* a, std.CopyTagB __unnamed000, std.HashNode* b)
  {
    xxx((std.HashNode*) a, b);
    return a;
  }

  internal static unsafe std.cbw* ReturnCbwForTransparent(
    std.cbw* a,
    std.CopyTagA __unnamed000,
    DkDraw.Background.Transparent* b)
  {
    return a;
  }

  /// <summary>
  /// Treats the destination as a DkCore.Color and passes it with b to allz.
  /// </summary>
  internal static unsafe std.cbw* SetCbwColor(std.cbw* a, std.CopyTagB __unnamed000, DkCore.Color* b)
  {
    allz((DkCore.Color*) a, b);
    return a;
  }

  internal static unsafe std.cca* SetCcaColor(std.cca* a, std.CopyTagA __unnamed000, DkCore.Color* b)
  {
    allz((DkCore.Color*) a, b);
    return a;
  }

  /// <summary>
  /// Copies the 8 bytes at b into the first 8 bytes at a, then returns a.
  /// </summary>
  internal static unsafe std.UlongCell* CopyCcvLong(std.UlongCell* a, std.CopyTagA __unnamed000, ulong* b)
  {
    *(long*) a = *(long*) b;
    return a;
  }

  internal static unsafe std.UlongCell* CopyCcvFromHm(std.UlongCell* a, std.CopyTagC __unnamed000, std.HashNode* b)
  {
    xxx((std.HashNode*) a, b);
    return a;
  }

  internal static unsafe std.HashCell* CopyCczFromHm(std.HashCell* a, std.CopyTagA __unnamed000, std.HashNode* b)
  {
    xxx((std.HashNode*) a, b);
    return a;
  }

  /// <summary>
  /// Views a as a CurvePolygon2d.VertexId and passes it with b to alim.
  /// </summary>
  internal static unsafe std.cau* SetCauPolygonVertex(
    std.cau* a,
    std.CopyTagC __unnamed000,
    DkGeo.CurvePolygon2d.VertexId* b)
  {
    alim((DkGeo.CurvePolygon2d.VertexId*) a, b);
    return a;
  }

  /// <summary>
  /// Views a as a HullVertexId and passes it with b to aliv. The other SetXxxHullVertex helpers use
  /// the same call.
  /// </summary>
  internal static unsafe std.cau* SetCauHullVertex(
    std.cau* a,
    std.CopyTagD __unnamed000,
    DkGeo.HullVertexId* b)
  {
    aliv((DkGeo.HullVertexId*) a, b);
    return a;
  }

  internal static unsafe std.cca* SetCcaColorAlt(std.cca* a, std.CopyTagA __unnamed000, DkCore.Color* b)
  {
    allz((DkCore.Color*) a, b);
    return a;
  }

  /// <summary>
  /// AssignBim, AssignBin, AssignBio and AssignBip all view both operands as std.biq and call acsg,
  /// so the four types share the layout that acsg works on. Each returns the destination.
  /// </summary>
  [SpecialName]
  internal static unsafe std.bim* AssignBim(std.bim* a, std.bim* A_0)
  {
    acsg((std.biq*) a, (std.biq*) A_0);
    return a;
  }

  [SpecialName]
  internal static unsafe std.bin* AssignBin(std.bin* a, std.bin* A_0)
  {
    acsg((std.biq*) a, (std.biq*) A_0);
    return a;
  }

  [SpecialName]
  internal static unsafe std.bio* AssignBio(std.bio* a, std.bio* A_0)
  {
    acsg((std.biq*) a, (std.biq*) A_0);
    return a;
  }

  [SpecialName]
  internal static unsafe std.bip* AssignBip(std.bip* a, std.bip* A_0)
  {
    acsg((std.biq*) a, (std.biq*) A_0);
    return a;
  }

  /// <summary>
  /// Views a as a HullCurvedFaceId and passes it with b to alhy.
  /// </summary>
  internal static unsafe std.cbe* SetCbeCurvedFaceId(
    std.cbe* a,
    std.CopyTagA __unnamed000,
    DkGeo.HullCurvedFaceId* b)
  {
    alhy((DkGeo.HullCurvedFaceId*) a, b);
    return a;
  }

  /// <summary>
  /// Views a as a HullEdgeId and passes it with b to aliu.
  /// </summary>
  internal static unsafe std.cbg* SetCbgEdgeId(std.cbg* a, std.CopyTagA __unnamed000, DkGeo.HullEdgeId* b)
  {
    aliu((DkGeo.HullEdgeId*) a, b);
    return a;
  }

  internal static unsafe ulong* ReturnUlongPointer(ulong* _Val) => _Val;

  /// <summary>
  /// Calls the standard library's vectorised max-element routine for 8-byte elements; false
  /// requests an unsigned comparison, which matches ulong. As with std::max_element, an empty range
  /// yields _Last, and ties yield the first largest element.
  /// </summary>
  internal static unsafe ulong* FindMaxULong(ulong* _First, ulong* _Last)
  {
    return (ulong*) __std_max_element_8((void*) _First, (void*) _Last, false);
  }

  internal static unsafe DkGeo.Roadway.RoadwayDataErrorInfo* ReturnRoadwayErrorInfo2(
    DkGeo.Roadway.RoadwayDataErrorInfo* _Arg)
  {
    return _Arg;
  }

  internal static unsafe std.CursorTarget* ReturnBocPointer(std.CursorTarget* _Arg) => _Arg;

  internal static unsafe DkGeo.Gradient.GradientDataErrorInfo* ReturnGradientErrorInfo2(
    DkGeo.Gradient.GradientDataErrorInfo* _Arg)
  {
    return _Arg;
  }

  internal static unsafe DkGeo.Gradient.GradientData* ReturnGradientData2(DkGeo.Gradient.GradientData* _Arg)
  {
    return _Arg;
  }

  internal static unsafe ApBridge.GlobalGuidingCurveDialogEntry* ReturnGuidingCurveEntry2(
    ApBridge.GlobalGuidingCurveDialogEntry* _Arg)
  {
    return _Arg;
  }

  /// <summary>
  /// Passes both entries to aufs and discards its result. AssignGuidingCurveEntryAt makes the same
  /// call but returns that result.
  /// </summary>
  internal static unsafe void AssignGuidingCurveEntry2(ApBridge.GlobalGuidingCurveDialogEntry* _Obj, ApBridge.GlobalGuidingCurveDialogEntry* a)
  {
    aufs(_Obj, a);
  }

  /// <summary>
  /// Copies one int from a to _Obj. AssignDouble3 does the same for a double.
  /// </summary>
  internal static unsafe void AssignInt3(int* _Obj, int* a)
  {
    *_Obj = *a;
  }

  internal static unsafe std.BofItem* ReturnBofPointer(std.BofItem* _Arg) => _Arg;

  internal static unsafe DkGeo.FaceIndex* ReturnFaceIndexPointer(DkGeo.FaceIndex* _Arg) => _Arg;

  internal static unsafe void AssignDouble3(double* _Obj, double* a)
  {
    *_Obj = *a;
  }

  internal static unsafe void ReleaseVertexIndexIteratorRange(DkGeo.VertexIndex** _First, DkGeo.VertexIndex** _Last) {}

  /// <summary>
  /// Copies the pointer value stored at _UIt into _It, so both iterators then refer to the same
  /// element.
  /// </summary>
  internal static unsafe void AssignVertexIndexIterator(DkGeo.VertexIndex** _It, DkGeo.VertexIndex** _UIt)
  {
    *(long*) _It = *(long*) _UIt;
  }

  /// <summary>
  /// Forwards the range and destination to actp and returns actp's result retyped as a
  /// CurvedLoopData pointer.
  /// </summary>
  internal static unsafe DkGeo.HullImplCurvedData.CurvedLoopData* CopyCurvedLoopRange(
    DkGeo.HullImplCurvedData.CurvedLoopData* _First,
    DkGeo.HullImplCurvedData.CurvedLoopData* _Last,
    DkGeo.HullImplCurvedData.CurvedLoopData* _Dest)
  {
    return (DkGeo.HullImplCurvedData.CurvedLoopData*) actp(_First, _Last, _Dest);
  }

  internal static unsafe DkGeo.HullImplCurvedData.CurvedLoopData* ReadCurvedLoopIterator(
    DkGeo.HullImplCurvedData.CurvedLoopData** _It)
  {
    return (DkGeo.HullImplCurvedData.CurvedLoopData*) *(long*) _It;
  }

  /// <summary>
  /// Same 8-byte stride as CountVertexIndexRange: a 24-byte distance gives 3 elements.
  /// </summary>
  internal static unsafe long CountCurvedLoopRange(
    DkGeo.HullImplCurvedData.CurvedLoopData** _First,
    DkGeo.HullImplCurvedData.CurvedLoopData** _Last)
  {
    return (*(long*) _Last - *(long*) _First) >> 3;
  }

  internal static unsafe DkGeo.HullImplCurvedData.CurvedLoopData* OffsetCurvedLoopIterator(
    DkGeo.HullImplCurvedData.CurvedLoopData** _It,
    long _Off)
  {
    return (DkGeo.HullImplCurvedData.CurvedLoopData*) *(long*) _It;
  }

  /// <summary>
  /// Same argument handling as CreateArrayDataFromRange: the two 64-bit values at a and b go to
  /// alha together with ptr and 1.
  /// </summary>
  internal static unsafe DkCore.Impl.ArrayData* CreateCurvedArrayData(
    DkCore.Impl.ArrayData* ptr,
    ulong* a,
    ulong* b)
  {
    return alha(ptr, (ulong) *(long*) a, (ulong) *(long*) b, 1UL);
  }

  internal static unsafe void ReleaseClmStorage(std.clm* a) {}

  internal static unsafe void ReleaseCawStorage(std.caw* a) {}

  /// <summary>
  /// Returns b; the bst pointer a is never read.
  /// </summary>
  internal static unsafe std.byo* ReturnByoForBst(std.bst* a, std.byo* b) => b;

  /// <summary>
  /// Reinterprets the byc pointer as a NativeRecord54 pointer; the address is unchanged.
  /// </summary>
  internal static unsafe DkCore.NativeRecord54* CastByc(std.byc* _Obj) => (DkCore.NativeRecord54*) _Obj;

  internal static unsafe DkCore.NativeRecord53* CastBycToByf(std.byc* _Obj) => (DkCore.NativeRecord53*) _Obj;

  internal static unsafe std.BsnAlias* CastBsnToByh(std.BsnSlot* a) => (std.BsnAlias*) a;

  internal static unsafe std.BsnAlias* ReturnByhWithAllocator(std.BsnAlias* a, std.BsnAlias* _Al) => a;

  internal static unsafe std.byo* CastBstToByo(std.bst* a) => (std.byo*) a;

  [SpecialName]
  internal static unsafe std.BsnAlias* AssignByh(std.BsnAlias* a, std.BsnAlias* A_0) => a;

  internal static unsafe std.byc* CastBsmToByc(std.BsmSlot* a) => (std.byc*) a;

  internal static unsafe DkCore.NativeRecord54* CastBycToBso(std.byc* a) => (DkCore.NativeRecord54*) a;

  internal static unsafe std.byc* ReturnBycPointer(std.byc* a) => a;

  internal static unsafe DkCore.NativeRecord53* CastCceToByf(std.cce* a) => (DkCore.NativeRecord53*) a;

  internal static unsafe std.BsnAlias* CastCcgToByh(std.ccg* a) => (std.BsnAlias*) a;

  internal static unsafe std.byo* CastCerToByo(std.cer* a) => (std.byo*) a;

  /// <summary>
  /// Same HashNode view as CopyCauFromHm, applied to std.caw.
  /// </summary>
  internal static unsafe std.caw* CopyCawFromHm(std.caw* a, std.CopyTagA __unnamed000, std.HashNode* b)
  {
    xxx((std.HashNode*) a, b);
    return a;
  }

  internal static unsafe std.GuidCell* CopyCcxFromHm(std.GuidCell* a, std.CopyTagB __unnamed000, std.HashNode* b)
  {
    xxx((std.HashNode*) a, b);
    return a;
  }

  internal static unsafe std.caw* SetCawPolygonVertex(
    std.caw* a,
    std.CopyTagB __unnamed000,
    DkGeo.CurvePolygon2d.VertexId* b)
  {
    alim((DkGeo.CurvePolygon2d.VertexId*) a, b);
    return a;
  }

  internal static unsafe std.caw* SetCawHullVertex(
    std.caw* a,
    std.CopyTagC __unnamed000,
    DkGeo.HullVertexId* b)
  {
    aliv((DkGeo.HullVertexId*) a, b);
    return a;
  }

  /// <summary>
  /// Copies only the first 4 bytes, a single int, from the segment position into a, then returns a.
  /// </summary>
  internal static unsafe std.caw* SetCawSegmentPosition(
    std.caw* a,
    std.CopyTagD __unnamed000,
    DkGeo.CurveSegmentVertexPosition* b)
  {
    *(int*) a = *(int*) b;
    return a;
  }

  /// <summary>
  /// Returns aufs's result, not _Location, so callers receive whatever aufs returns.
  /// </summary>
  internal static unsafe ApBridge.GlobalGuidingCurveDialogEntry* AssignGuidingCurveEntryAt(
    ApBridge.GlobalGuidingCurveDialogEntry* _Location,
    ApBridge.GlobalGuidingCurveDialogEntry* a)
  {
    return aufs(_Location, a);
  }
  
  /// <summary>
  /// Writes *a into *_Location and returns _Location, so the call can be chained.
  /// </summary>
  internal static unsafe int* AssignIntAt(int* _Location, int* a)
  {
    *_Location = *a;
    return _Location;
  }

  internal static unsafe double* AssignDoubleAt(double* _Location, double* a)
  {
    *_Location = *a;
    return _Location;
  }

  /// <summary>
  /// Returns the pointer stored at _Val; ReadVertexIndexValueAlt is identical.
  /// </summary>
  internal static unsafe DkGeo.VertexIndex* ReadVertexIndexValue(DkGeo.VertexIndex** _Val)
  {
    return (DkGeo.VertexIndex*) *(long*) _Val;
  }

  internal static unsafe DkGeo.VertexIndex* ReadVertexIndexValueAlt(DkGeo.VertexIndex** _Val)
  {
    return (DkGeo.VertexIndex*) *(long*) _Val;
  }

  internal static unsafe DkGeo.VertexIndex** ReturnVertexIndexIterator(DkGeo.VertexIndex** _Arg)
  {
    return _Arg;
  }

  internal static unsafe void ReleaseCurvedLoopIteratorRange(
    DkGeo.HullImplCurvedData.CurvedLoopData** _First,
    DkGeo.HullImplCurvedData.CurvedLoopData** _Last) {}

  /// <summary>
  /// Copies the stored pointer from _UIt into _It.
  /// </summary>
  internal static unsafe void AssignCurvedLoopIterator(
    DkGeo.HullImplCurvedData.CurvedLoopData** _It,
    DkGeo.HullImplCurvedData.CurvedLoopData** _UIt)
  {
    *(long*) _It = *(long*) _UIt;
  }

  internal static unsafe std.NeighborIdCarrier* ReturnBynPointer(std.NeighborIdCarrier* _Arg) => _Arg;

  /// <summary>
  /// Calls acux with _Idx + 1, then _Func, then _Obj; the order differs from this method's
  /// parameter order. Example: _Idx 0 reaches acux as 1.
  /// </summary>
  internal static unsafe void ForEachByc(ulong _Idx, std.byc* _Obj, std.cmb* _Func)
  {
    acux(_Idx + 1UL, _Func, _Obj);
  }

  internal static unsafe void ReleaseCayStorage(std.cay* a) {}

  internal static unsafe std.byi* ReturnByiForBsn(std.BsnSlot* a, std.byi* b) => b;

  internal static unsafe std.bym* CastBstToBym(std.bst* a) => (std.bym*) a;

  internal static unsafe std.byi* CastBsnToByi(std.BsnSlot* a) => (std.byi*) a;

  internal static unsafe std.byi* CastCepToByi(std.cep* a) => (std.byi*) a;

  /// <summary>
  /// Views a as a CurvePolygon2d.VertexId and passes it with b to alim, then returns a.
  /// </summary>
  internal static unsafe std.cay* SetCayPolygonVertex(
    std.cay* a,
    std.CopyTagA __unnamed000,
    DkGeo.CurvePolygon2d.VertexId* b)
  {
    alim((DkGeo.CurvePolygon2d.VertexId*) a, b);
    return a;
  }

  internal static unsafe std.cay* SetCayHullVertex(
    std.cay* a,
    std.CopyTagB __unnamed000,
    DkGeo.HullVertexId* b)
  {
    aliv((DkGeo.HullVertexId*) a, b);
    return a;
  }

  /// <summary>
  /// Copies the 4-byte int at b into a, as SetCawSegmentPosition does.
  /// </summary>
  internal static unsafe std.cay* SetCaySegmentPosition(
    std.cay* a,
    std.CopyTagC __unnamed000,
    DkGeo.CurveSegmentVertexPosition* b)
  {
    *(int*) a = *(int*) b;
    return a;
  }

  internal static unsafe DkGeo.VertexIndex* ReturnVertexIndexValue(DkGeo.VertexIndex* _Val) => _Val;

  internal static unsafe DkGeo.VertexIndex* ReturnVertexIndexValueAlt(DkGeo.VertexIndex* _Val) => _Val;

  internal static unsafe DkGeo.VertexIndex* ReturnVertexIndexArg(DkGeo.VertexIndex* _Arg) => _Arg;

  internal static unsafe DkGeo.HullImplCurvedData.CurvedLoopData** ReturnCurvedLoopIterator(
    DkGeo.HullImplCurvedData.CurvedLoopData** _Arg)
  {
    return _Arg;
  }

  internal static unsafe std.byo* ReturnByoPointer(std.byo* _Arg) => _Arg;

  internal static unsafe std.BsnAlias* ReturnByhPointer(std.BsnAlias* _Arg) => _Arg;

  internal static unsafe std.bym* ReturnBymPointer(std.bym* _Val) => _Val;

  internal static unsafe void ReleaseCbaStorage(std.cba* a) {}

  internal static unsafe std.BsnBase* CastBsnToByg(std.BsnSlot* a) => (std.BsnBase*) a;

  internal static unsafe std.cba* SetCbaHullVertex(
    std.cba* a,
    std.CopyTagA __unnamed000,
    DkGeo.HullVertexId* b)
  {
    aliv((DkGeo.HullVertexId*) a, b);
    return a;
  }

  internal static unsafe std.cba* SetCbaSegmentPosition(
    std.cba* a,
    std.CopyTagB __unnamed000,
    DkGeo.CurveSegmentVertexPosition* b)
  {
    *(int*) a = *(int*) b;
    return a;
  }

  /// <summary>
  /// The body is empty; _Source is received by value and not read.
  /// </summary>
  internal static unsafe void InitializeCmbFromSource(std.cmb* a, std.bfl _Source) {}

  internal static unsafe DkGeo.VertexIndex* ReturnVertexIndexPointer(DkGeo.VertexIndex* _Val) => _Val;

  internal static unsafe DkGeo.HullImplCurvedData.CurvedLoopData* ReturnCurvedLoopPointer(
    DkGeo.HullImplCurvedData.CurvedLoopData* _Arg)
  {
    return _Arg;
  }

  /// <summary>
  /// Views both CurvedLoopData records as NativeRecord53 and passes them to acvt, so the two types
  /// must share that layout. AssignCurvedLoopDataAt and AssignCurvedLoopAt make the same call and
  /// also return the destination.
  /// </summary>
  internal static unsafe void AssignCurvedLoopData(
    DkGeo.HullImplCurvedData.CurvedLoopData* _Obj,
    DkGeo.HullImplCurvedData.CurvedLoopData* a)
  {
    DkCore.NativeRecord53* a1 = (DkCore.NativeRecord53*) _Obj;
    DkCore.NativeRecord53* b = (DkCore.NativeRecord53*) a;
    acvt(a1, b);
  }

  /// <summary>
  /// Reads the first 8 bytes at a as a signed value and passes it to acww as the size argument.
  /// acww also receives a viewed as a NeighborIdCarrier, and _Val. The checked context has nothing
  /// to check, because the block only reads and passes values.
  /// </summary>
  internal static unsafe std.cfd* GetNeighborIdSlot(std.bst* a, DkGeo.FaceId.NeighborId* _Val)
  {
    checked { long size; return acww((std.NeighborIdCarrier*) a, size = *(long*) a, _Val); }
  }

  internal static unsafe std.byi* ReturnByiPointer(std.byi* _Arg) => _Arg;

  internal static unsafe std.BsnBase* ReturnBygPointer(std.BsnBase* _Val) => _Val;

  [SpecialName]
  internal static unsafe DkGeo.HullImplCurvedData.CurvedLoopData* AssignCurvedLoopDataAt(
    DkGeo.HullImplCurvedData.CurvedLoopData* a,
    DkGeo.HullImplCurvedData.CurvedLoopData* A_0)
  {
    acvt((DkCore.NativeRecord53*) a, (DkCore.NativeRecord53*) A_0);
    return a;
  }

  internal static unsafe void ReleaseBymWithPointer(std.bym* a, std.cfd* _Ptr) {}

  /// <summary>
  /// Same acquire-ordered test as IsBsoUnused, applied to a NativeRecord53: true only when alir
  /// returns zero for the stored pointer plus 16.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsByfUnused(DkCore.NativeRecord53* a)
  {
    return alir(*(long*) a + 16L, std.memory_order.memory_order_acquire) == 0UL;
  }

  /// <summary>
  /// Computes the stored base pointer plus idx * 40 + 24: a 24-byte header followed by 40-byte
  /// halfedge elements. Example: idx 0 gives base + 24, and idx 3 gives base + 144. No bound on idx
  /// is checked here.
  /// </summary>
  internal static unsafe DkGeo.HullImplCurvedData.CurvedHalfedgeData* GetCurvedHalfedgeAt(
    DkCore.NativeRecord53* a,
    ulong idx)
  {
    return (DkGeo.HullImplCurvedData.CurvedHalfedgeData*) (*(long*) a + (long) (idx * 40UL) + 24L);
  }

  /// <summary>
  /// Passes capacity * 40 + 24 bytes to acwb, matching the layout addressed by GetCurvedHalfedgeAt,
  /// then hands the block to alha with size, capacity and 1. Example: capacity 2 requests 104
  /// bytes.
  /// </summary>
  internal static unsafe DkCore.Impl.ArrayData* CreateCurvedHalfedgeArray(ulong size, ulong capacity)
  {
    return alha((DkCore.Impl.ArrayData*) acwb(capacity * 40UL + 24UL), size, capacity, 1UL);
  }

  /// <summary>
  /// Copies the 4-byte int at b into a, then returns a.
  /// </summary>
  internal static unsafe std.cbc* SetCbcSegmentPosition(std.cbc* a, std.CopyTagA __unnamed000, DkGeo.CurveSegmentVertexPosition* b)
  {
    *(int*) a = *(int*) b;
    return a;
  }

  /// <summary>
  /// The tag pointer a is dereferenced, so it must point to readable memory. The copy itself is
  /// done by acpr, with _Obj viewed as a NativeRecord54.
  /// </summary>
  internal static unsafe void AssignBsoToByc(std.byc* _Obj, std.CopyTagA* a, DkCore.NativeRecord54* b)
  {
    std.CopyTagA num = *a;
    acpr((DkCore.NativeRecord54*) _Obj, b);
  }

  internal static unsafe DkGeo.HullImplCurvedData.CurvedLoopData* ReturnCurvedLoopValue(
    DkGeo.HullImplCurvedData.CurvedLoopData* _Val)
  {
    return _Val;
  }

  internal static unsafe DkGeo.HullImplCurvedData.CurvedLoopData* AssignCurvedLoopAt(
    DkGeo.HullImplCurvedData.CurvedLoopData* _Location,
    DkGeo.HullImplCurvedData.CurvedLoopData* a)
  {
    DkCore.NativeRecord53* a1 = (DkCore.NativeRecord53*) _Location;
    DkCore.NativeRecord53* b = (DkCore.NativeRecord53*) a;
    acvt(a1, b);
    return _Location;
  }

  /// <summary>
  /// Same as GetNeighborIdSlot: the first 8 bytes of a go to acww as the size argument.
  /// </summary>
  internal static unsafe std.cfd* GetNeighborIdSlotAlt(std.bst* a, DkGeo.FaceId.NeighborId* b)
  {
    checked { long size; return acww((std.NeighborIdCarrier*) a, size = *(long*) a, b); }
  }

  /// <summary>
  /// Reads the first 8 bytes of a and passes them as the size argument to acxo, together with a
  /// viewed as a BsnAlias and _Val.
  /// </summary>
  internal static unsafe std.cfc* GetFaceIndexSlot(std.BsnSlot* a, DkGeo.FaceIndex* _Val)
  {
    checked { long size; return acxo((std.BsnAlias*) a, size = *(long*) a, _Val); }
  }

  /// <summary>
  /// Dereferences the tag pointer, then passes _Obj, viewed as a NativeRecord53, with b to acvt.
  /// </summary>
  internal static unsafe void AssignByfToByc(std.byc* _Obj, std.CopyTagB* a, DkCore.NativeRecord53* b)
  {
    std.CopyTagB num = *a;
    acvt((DkCore.NativeRecord53*) _Obj, b);
  }

  /// <summary>
  /// Forwards to acxb and returns its result directly.
  /// </summary>
  internal static unsafe DkGeo.HullImplCurvedData.CurvedHalfedgeData* CopyCurvedHalfedgeRange(
    DkGeo.HullImplCurvedData.CurvedHalfedgeData* _First,
    DkGeo.HullImplCurvedData.CurvedHalfedgeData* _Last,
    DkGeo.HullImplCurvedData.CurvedHalfedgeData* _Dest)
  {
    return acxb(_First, _Last, _Dest);
  }

  internal static unsafe DkGeo.HullImplCurvedData.CurvedHalfedgeData* ReadCurvedHalfedgeIterator(
    DkGeo.HullImplCurvedData.CurvedHalfedgeData** _It)
  {
    return (DkGeo.HullImplCurvedData.CurvedHalfedgeData*) *(long*) _It;
  }

  internal static unsafe long CountCurvedHalfedgeRange(
    DkGeo.HullImplCurvedData.CurvedHalfedgeData** _First,
    DkGeo.HullImplCurvedData.CurvedHalfedgeData** _Last)
  {
    // Divides the byte distance by 40 rather than shifting, because 40 is not a power of two.
    // Example: 120 bytes gives 3 elements. Signed division truncates toward zero.
    return (*(long*) _Last - *(long*) _First) / 40L;
  }

  internal static unsafe DkGeo.HullImplCurvedData.CurvedHalfedgeData* OffsetCurvedHalfedgeIterator(
    DkGeo.HullImplCurvedData.CurvedHalfedgeData** _It,
    long _Off)
  {
    return (DkGeo.HullImplCurvedData.CurvedHalfedgeData*) *(long*) _It;
  }

  internal static unsafe DkCore.Impl.ArrayData* CreateHalfedgeArrayData(
    DkCore.Impl.ArrayData* ptr,
    ulong* a,
    ulong* b)
  {
    return alha(ptr, (ulong) *(long*) a, (ulong) *(long*) b, 1UL);
  }

  internal static unsafe void ReleaseBygWithPointer(std.BsnBase* a, std.cfc* _Ptr) {}

  /// <summary>
  /// A byc holds either a NativeRecord54, chosen by CopyTagA and copied with acpr, or a
  /// NativeRecord53, chosen by CopyTagB and copied with acvt.
  /// </summary>
  internal static unsafe std.byc* SetBycBso(std.byc* a, std.CopyTagA __unnamed000, DkCore.NativeRecord54* b)
  {
    acpr((DkCore.NativeRecord54*) a, b);
    return a;
  }

  internal static unsafe std.byc* SetBycByf(std.byc* a, std.CopyTagB __unnamed000, DkCore.NativeRecord53* b)
  {
    acvt((DkCore.NativeRecord53*) a, b);
    return a;
  }

  internal static unsafe std.byc* ReturnByc(std.byc* _Val) => _Val;

  internal static unsafe DkCore.NativeRecord54* ReturnBsoPointer(DkCore.NativeRecord54* _Arg) => _Arg;

  /// <summary>
  /// Same as AssignBsoToByc, but returns _Location for chaining.
  /// </summary>
  internal static unsafe std.byc* AssignBsoToByCAt(
    std.byc* _Location,
    std.CopyTagA* a,
    DkCore.NativeRecord54* b)
  {
    std.CopyTagA num = *a;
    acpr((DkCore.NativeRecord54*) _Location, b);
    return _Location;
  }

  internal static unsafe DkGeo.FaceId.NeighborId* ReturnNeighborIdPointer(DkGeo.FaceId.NeighborId* _Arg) => _Arg;

  internal static unsafe std.cfc* GetFaceIndexSlotAlt(std.BsnSlot* a, DkGeo.FaceIndex* b)
  {
    checked { long size; return acxo((std.BsnAlias*) a, size = *(long*) a, b); }
  }

  internal static unsafe DkCore.NativeRecord53* ReturnByfPointer(DkCore.NativeRecord53* _Arg) => _Arg;

  /// <summary>
  /// Same as AssignByfToByc, but returns _Location for chaining.
  /// </summary>
  internal static unsafe std.byc* AssignByfToByCAt(
    std.byc* _Location,
    std.CopyTagB* a,
    DkCore.NativeRecord53* b)
  {
    std.CopyTagB num = *a;
    acvt((DkCore.NativeRecord53*) _Location, b);
    return _Location;
  }

  internal static unsafe void ReleaseCurvedHalfedgeRange(
    DkGeo.HullImplCurvedData.CurvedHalfedgeData** _First,
    DkGeo.HullImplCurvedData.CurvedHalfedgeData** _Last) {}

  internal static unsafe void AssignCurvedHalfedgeIterator(
    DkGeo.HullImplCurvedData.CurvedHalfedgeData** _It,
    DkGeo.HullImplCurvedData.CurvedHalfedgeData** _UIt)
  {
    *(long*) _It = *(long*) _UIt;
  }

  internal static unsafe void ReleaseCceStorage(std.cce* a) {}

  /// <summary>
  /// Views a as a NativeRecord53 and passes it with b to acvt, then returns a.
  /// </summary>
  internal static unsafe std.cce* SetCceByf(std.cce* a, std.CopyTagA __unnamed000, DkCore.NativeRecord53* b)
  {
    acvt((DkCore.NativeRecord53*) a, b);
    return a;
  }

  /// <summary>
  /// Views the destination and the source as ValueBaseV and passes them to aaeq; the carrier
  /// argument is not read.
  /// </summary>
  internal static unsafe void AssignNeighborIdAt(
    std.NeighborIdCarrier* __unnamed000,
    DkGeo.FaceId.NeighborId* _Ptr,
    DkGeo.FaceId.NeighborId* a)
  {
    DkGeo.FaceId.NeighborId* navigation = _Ptr;
    std.ValueBaseV* a1 = (std.ValueBaseV*) _Ptr;
    std.ValueBaseV* b = (std.ValueBaseV*) a;
    aaeq(a1, b);
  }

  /// <summary>
  /// Copies the stored slot pointer from a into _Obj.
  /// </summary>
  internal static unsafe void AssignNeighborIdPointer(std.cfd** _Obj, std.cfd** a)
  {
    *(long*) _Obj = *(long*) a;
  }

  internal static unsafe DkGeo.HullImplCurvedData.CurvedHalfedgeData** ReturnCurvedHalfedgeIterator(
    DkGeo.HullImplCurvedData.CurvedHalfedgeData** _Arg)
  {
    return _Arg;
  }

  /// <summary>
  /// Non-atomic exchange: the old pointer at _Val is returned after being replaced by the 8 bytes
  /// at _New_val.
  /// </summary>
  internal static unsafe std.cfd* ExchangeNeighborIdFromVoid(std.cfd** _Val, void** _New_val)
  {
    long num = *(long*) _Val;
    *(long*) _Val = *(long*) _New_val;
    return (std.cfd*) num;
  }

  /// <summary>
  /// Same aaeq call as AssignNeighborIdAt, but returns _Location.
  /// </summary>
  internal static unsafe DkGeo.FaceId.NeighborId* AssignNeighborIdValue(
    DkGeo.FaceId.NeighborId* _Location,
    DkGeo.FaceId.NeighborId* a)
  {
    DkGeo.FaceId.NeighborId* navigation = _Location;
    std.ValueBaseV* a1 = (std.ValueBaseV*) _Location;
    std.ValueBaseV* b = (std.ValueBaseV*) a;
    aaeq(a1, b);
    return _Location;
  }

  internal static unsafe std.cfd** ReturnNeighborIdIterator(std.cfd** _Arg) => _Arg;

  /// <summary>
  /// Copies the pointer value from a into *_Location and returns _Location.
  /// </summary>
  internal static unsafe std.cfd** AssignNeighborIdIterator(std.cfd** _Location, std.cfd** a)
  {
    *(long*) _Location = *(long*) a;
    return _Location;
  }

  internal static unsafe void AssignFaceIndexPointer(std.cfc** _Obj, std.cfc** a)
  {
    *(long*) _Obj = *(long*) a;
  }

  internal static unsafe DkGeo.HullImplCurvedData.CurvedHalfedgeData* ReturnCurvedHalfedgeValue(
    DkGeo.HullImplCurvedData.CurvedHalfedgeData* _Arg)
  {
    return _Arg;
  }

  /// <summary>
  /// Same exchange as ExchangeNeighborIdFromVoid, for face-index slots.
  /// </summary>
  internal static unsafe std.cfc* ExchangeFaceIndexFromVoid(std.cfc** _Val, void** _New_val)
  {
    long num = *(long*) _Val;
    *(long*) _Val = *(long*) _New_val;
    return (std.cfc*) num;
  }

  internal static unsafe std.cfc** ReturnFaceIndexIterator(std.cfc** _Arg) => _Arg;

  internal static unsafe std.cfc** AssignFaceIndexIterator(std.cfc** _Location, std.cfc** a)
  {
    *(long*) _Location = *(long*) a;
    return _Location;
  }

  internal static unsafe DkGeo.HullImplCurvedData.CurvedHalfedgeData* ReturnCurvedHalfedgePointer(
    DkGeo.HullImplCurvedData.CurvedHalfedgeData* _Val)
  {
    return _Val;
  }

  internal static unsafe int* ReturnIntPointer2(int* _Arg) => _Arg;

  /// <summary>
  /// Returns the pointer stored at _It.
  /// </summary>
  internal static unsafe std.HashNode* ReadHmIterator(std.HashNode** _It) => (std.HashNode*) *(long*) _It;

  /// <summary>
  /// Shifts right by 5, which counts 32-byte HashNode elements. Example: 96 bytes gives 3.
  /// </summary>
  internal static unsafe long CountHmRange2(std.HashNode** _First, std.HashNode** _Last)
  {
    return (*(long*) _Last - *(long*) _First) >> 5;
  }

  internal static unsafe void ReleaseHmRange(std.HashNode** _First, std.HashNode** _Last) {}

  internal static unsafe int* ReturnIntPointerAlt(int* _Arg) => _Arg;

  /// <summary>
  /// Both values are read as 64-bit words and compared as unsigned, so a value with the top bit set
  /// ranks above every smaller unsigned value. The comparison is strict: equal inputs return false,
  /// and the predicate tag is not read.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsLessULong(std.PredicateTag* a, ulong* _Left, ulong* _Right)
  {
    return (ulong) *(long*) _Left < (ulong) *(long*) _Right;
  }

  internal static unsafe uint* ReturnUintPointer(uint* _Arg) => _Arg;

  internal static unsafe ulong* ReturnULongPointer(ulong* _Arg) => _Arg;

  internal static unsafe void ReleaseHmIteratorRange(std.HashNode** _First, std.HashNode** _Last) {}

  internal static unsafe int* ReturnIntPointerSecond(int* _Arg) => _Arg;

  internal static unsafe ulong* ReturnULongPointerAlt(ulong* _Arg) => _Arg;

  internal static unsafe double* ReturnDoublePointer(double* _Arg) => _Arg;

  internal static unsafe double* ReturnDoublePointerAlt(double* _Arg) => _Arg;

  /// <summary>
  /// The body is empty, so the call has no effect for any _Order value.
  /// </summary>
  internal static void _Check_memory_order(uint _Order) {}

  internal static unsafe std._Ref_count_base** ReturnRefCountPointer(std._Ref_count_base** _Arg) => _Arg;

  /// <summary>
  /// Swaps the two stored pointers through a temporary. If _Left and _Right are the same slot, the
  /// value stays as it was.
  /// </summary>
  internal static unsafe void SwapRefCountPointers(std._Ref_count_base** _Left, std._Ref_count_base** _Right)
  {
    std._Ref_count_base* refCountBase = (std._Ref_count_base*) *(long*) _Left;
    *(long*) _Left = *(long*) _Right;
    *(long*) _Right = (long) refCountBase;
  }

  internal static unsafe std._Nontrivial_dummy_type* ReturnDummyTypePointer(std._Nontrivial_dummy_type* a) => a;

  internal static unsafe void ReleaseRefCountBase(std._Ref_count_base* a) {}

  /// <summary>
  /// Returns null for every pair of arguments.
  /// </summary>
  internal static unsafe void* GetRefCountTypeInfo(std._Ref_count_base* a, type_info* A_0) => (void*) null;

  internal static unsafe double* ReturnDoublePointerThird(double* _Arg) => _Arg;

  /// <summary>
  /// Math.Abs returns NaN for NaN and positive infinity for negative infinity.
  /// </summary>
  internal static double AbsoluteValue(double _Xx)
  {
    return Math.Abs(_Xx);
  }

  /// <summary>
  /// The body is empty; nothing is freed at either address.
  /// </summary>
  internal static unsafe void @delete(void* A_0, void* A_1, __clr_placement_new_t A_2) {}

  internal static unsafe int* ReturnIntPointerThird(int* _Arg) => _Arg;

  /// <summary>
  /// Returns _Where unchanged; the size argument is ignored and no memory is obtained, so the
  /// object is built in the caller's storage.
  /// </summary>
  internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, __clr_placement_new_t __unnamed002) => _Where;

  internal static unsafe void ReleaseErrorCategory(std.error_category* a) {}

  internal static unsafe void ReleaseGenericErrorCategory(std._Generic_error_category* a) {}

  /// <summary>
  /// Returns the first 4 bytes of the error_code as an int; ReadErrorConditionValue does the same
  /// for error_condition.
  /// </summary>
  internal static unsafe int ReadErrorCodeValue(std.error_code* a) => *(int*) a;

  internal static unsafe int ReadErrorConditionValue(std.error_condition* a) => *(int*) a;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool ReturnFalse() => false;

  /// <summary>
  /// The value &gt; 0 test excludes zero, since 0 &amp; (0 - 1) is 0. Example: 8 gives 7 &amp; 8 =
  /// 0, so true; 6 gives 5 &amp; 6 = 4, so false.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsPowerOfTwo(ulong value) => value > 0UL && ((long) value - 1L & (long) value) == 0L;

  /// <summary>
  /// Copies the 8-byte state pointer from _Other into a, so both tokens then refer to the same
  /// state. When that pointer isn't null, it is passed to almu with 1 and relaxed ordering; a null
  /// state skips the call. The method returns a.
  /// </summary>
  [SpecialName]
  internal static unsafe std.stop_token* AssignStopToken(std.stop_token* a, std.stop_token* _Other)
  {
    long num = *(long*) _Other;
    *(long*) a = num;
    std._Stop_state* stopState = (std._Stop_state*) num;
    if (stopState != (std._Stop_state*) null)
      almu((std.csh*) stopState, 1U, std.memory_order.memory_order_relaxed);
    return (std.stop_token*) a;
  }

  /// <summary>
  /// Views the block as a DftStorage and passes it to adhh.
  /// </summary>
  internal static unsafe void ReleaseCtiStorage(std.NativeHandleBlock* a)
  {
    adhh((std.DftStorage*) a);
  }

  /// <summary>
  /// Views a as a DkGeo.Hull and passes it to almi.
  /// </summary>
  internal static unsafe void ReleaseCuwHull(std.cuw* a)
  {
    almi((DkGeo.Hull*) a);
  }

  /// <summary>
  /// Views both folder names as HashNode and passes them to xxx; AssignCwfValue does the same for
  /// cwf. Each returns the destination.
  /// </summary>
  [SpecialName]
  internal static unsafe DkModel.FolderName* AssignFolderName(DkModel.FolderName* a, DkModel.FolderName* A_0)
  {
    xxx((std.HashNode*) a, (std.HashNode*) A_0);
    return a;
  }

  [SpecialName]
  internal static unsafe DkCore.cwf* AssignCwfValue(DkCore.cwf* a, DkCore.cwf* A_0)
  {
    xxx((std.HashNode*) a, (std.HashNode*) A_0);
    return a;
  }

  /// <summary>
  /// Compares only the first 8 bytes of each cell, so two cells are equal exactly when they hold
  /// the same pointer value.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ValuesEqual(DkCore.PointerCell* lhs, DkCore.PointerCell* rhs)
  {
    return *(long*) lhs == *(long*) rhs;
  }
}
