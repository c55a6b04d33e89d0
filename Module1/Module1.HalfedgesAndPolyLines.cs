internal unsafe partial class Module1 {

/// <summary>
/// Builds a polygon vertex reference in place from a hull vertex id. The bbc tag only selects this
/// overload and its value is never read. The copy is done by rin, which is given target viewed as a
/// HullVertexId. Target is returned so the call can be chained.
/// </summary>
internal static StandardNative.PolygonVertexRef* ConstructPolygonVertexRef(StandardNative.PolygonVertexRef* target, StandardNative.bbc tag, Geometry.HullVertexId* source) { rin((Geometry.HullVertexId*)target, source); return target; }

/// <summary>
/// With the bbd tag the source is a curve segment position. Only its first four bytes are copied
/// into target, as one int, so nothing past the leading int of either object is touched.
/// </summary>
internal static StandardNative.PolygonVertexRef* ConstructPolygonVertexRef(StandardNative.PolygonVertexRef* target, StandardNative.bbd tag, Geometry.CurveSegmentVertexPosition* source) { *(int*)target = *(int*)source; return target; }

/// <summary>
/// Returns its argument unchanged. No copy of the value behind the pointer is made, and the same
/// holds for the other Pass helpers below.
/// </summary>
internal static Geometry.VertexIndex* PassBridgeStartIndex(Geometry.VertexIndex* _Val) { return _Val; }

internal static Geometry.VertexIndex* PassBridgeEndIndex(Geometry.VertexIndex* _Val) { return _Val; }

internal static Geometry.VertexIndex* PassVertexIndex(Geometry.VertexIndex* _Arg) { return _Arg; }

internal static Geometry.HullImplCurvedData.CurvedLoopData** PassLoopDataPointer(Geometry.HullImplCurvedData.CurvedLoopData** _Arg) { return _Arg; }

internal static StandardNative.cdl* PassNeighborList(StandardNative.cdl* _Arg) { return _Arg; }

internal static StandardNative.HalfedgeAlias* PassHalfedgeAlias(StandardNative.HalfedgeAlias* _Arg) { return _Arg; }

internal static StandardNative.NativeRecord126* PassVertexSet(StandardNative.NativeRecord126* _Val) { return _Val; }

/// <summary>
/// The body is empty, so the reference keeps its contents and nothing is released.
/// </summary>
internal static void ClearHullVertexRef(StandardNative.HullVertexRef* target) { }

/// <summary>
/// Reinterprets the same address as another record type. No bytes move, so reads through the result
/// see exactly the bytes of source.
/// </summary>
internal static StandardNative.NativeRecord127* AsEdgeIndexSet(StandardNative.NativeRecord96* source) { return (StandardNative.NativeRecord127*)source; }

/// <summary>
/// The bbb tag overload for hull vertex references. Like the polygon version, it copies the hull id
/// through rin and returns target.
/// </summary>
internal static StandardNative.HullVertexRef* ConstructHullVertexRef(StandardNative.HullVertexRef* target, StandardNative.bbb tag, Geometry.HullVertexId* source) { rin((Geometry.HullVertexId*)target, source); return target; }

/// <summary>
/// The bbc tag overload copies just the leading int of the curve segment position, as
/// ConstructPolygonVertexRef does with bbd.
/// </summary>
internal static StandardNative.HullVertexRef* ConstructHullVertexRef(StandardNative.HullVertexRef* target, StandardNative.bbc tag, Geometry.CurveSegmentVertexPosition* source) { *(int*)target = *(int*)source; return target; }

/// <summary>
/// The body is empty. Neither target nor the by-value source is read or changed.
/// </summary>
internal static void TakeStringContents(StandardNative.cpe* target, StandardNative.NativeRecord40 _Source) { }

internal static Geometry.VertexIndex* PassLoopVertexIndex(Geometry.VertexIndex* _Val) { return _Val; }

internal static Geometry.HullImplCurvedData.CurvedLoopData* PassLoopData(Geometry.HullImplCurvedData.CurvedLoopData* _Arg) { return _Arg; }

/// <summary>
/// Loop data is copied by qee, with both objects viewed as HalfedgeBlock. Any change to how qee
/// copies halfedge blocks therefore changes loop data copies too.
/// </summary>
internal static void ConstructLoopData(Geometry.HullImplCurvedData.CurvedLoopData* _Obj, Geometry.HullImplCurvedData.CurvedLoopData* source) { qee((DkCore.HalfedgeBlock*)_Obj, (DkCore.HalfedgeBlock*)source); }

/// <summary>
/// Reads the first 8 bytes of set as a long. It passes that value, the set (viewed as RegionAlias)
/// and the neighbor id to qfh, and returns qfh's pointer unchanged.
/// </summary>
internal static StandardNative.NativeRecord109* FindNeighbor(StandardNative.NativeRecord95* set, Geometry.FaceId.NeighborId* _Val) { long index = *(long*)set; return qfh((StandardNative.RegionAlias*)set, index, _Val); }

internal static StandardNative.cdf* PassVertexSetValue(StandardNative.cdf* _Arg) { return _Arg; }

internal static StandardNative.NativeRecord127* PassEdgeIndexSet(StandardNative.NativeRecord127* _Val) { return _Val; }

[System.Runtime.CompilerServices.SpecialName]
internal static Geometry.HullImplCurvedData.CurvedLoopData* AssignLoopData(Geometry.HullImplCurvedData.CurvedLoopData* target, Geometry.HullImplCurvedData.CurvedLoopData* source) { qee((DkCore.HalfedgeBlock*)target, (DkCore.HalfedgeBlock*)source); return target; }

/// <summary>
/// The body is empty, so the vertex set and the pointer are left untouched.
/// </summary>
internal static void OrphanVertexRange(StandardNative.NativeRecord126* target, StandardNative.NativeRecord109* _Ptr) { }

[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsHalfedgeBlockUnshared(DkCore.HalfedgeBlock* block) { return (byte)(AtomicLoadFlag((StandardNative.bvo*)(*(byte**)block + 16), StandardNative.memory_order.memory_order_acquire) == 0ul ? 1 : 0) != 0; }

/// <summary>
/// The element address is block pointer + 24 + idx * 40, so a 24-byte header comes before 40-byte
/// curved halfedges. For example, idx 3 lands at byte 144. No bounds check is made against the
/// stored size.
/// </summary>
internal static Geometry.HullImplCurvedData.CurvedHalfedgeData* GetCurvedHalfedge(DkCore.HalfedgeBlock* block, ulong idx) { return (Geometry.HullImplCurvedData.CurvedHalfedgeData*)(*(byte**)block + idx * 40ul + 24ul); }

/// <summary>
/// Requests 24 header bytes plus 40 bytes per slot from qem, then passes the block to
/// AllocateArrayBlock with the size, the capacity and alignment 1. Capacity 5 requests 224 bytes.
/// This 24/40 layout must stay in step with GetCurvedHalfedge.
/// </summary>
internal static DkCore.Impl.ArrayData* CreateCurvedHalfedgeArray(ulong size, ulong capacity) { return AllocateArrayBlock((DkCore.Impl.ArrayData*)qem(capacity * 40ul + 24ul), size, capacity, 1ul); }

internal static StandardNative.SegmentVertexRef* ConstructSegmentVertexRef(StandardNative.SegmentVertexRef* target, StandardNative.bbb tag, Geometry.CurveSegmentVertexPosition* source) { *(int*)target = *(int*)source; return target; }

/// <summary>
/// Builds a face reference from a loop block by handing target, viewed as a LoopBlock, to pyn. The
/// tag pointer is only an overload selector and is never dereferenced.
/// </summary>
internal static void ConstructFaceRefFromLoop(StandardNative.SegmentationFaceRef* _Obj, StandardNative.bbb* tag, DkCore.LoopBlock* source) { pyn((DkCore.LoopBlock*)_Obj, source); }

internal static Geometry.HullImplCurvedData.CurvedLoopData* PassCurvedLoopData(Geometry.HullImplCurvedData.CurvedLoopData* _Val) { return _Val; }

/// <summary>
/// Does the same qee copy as ConstructLoopData, but returns the location so the caller gets the new
/// object's address.
/// </summary>
internal static Geometry.HullImplCurvedData.CurvedLoopData* ConstructLoopDataAt(Geometry.HullImplCurvedData.CurvedLoopData* _Location, Geometry.HullImplCurvedData.CurvedLoopData* source) { qee((DkCore.HalfedgeBlock*)_Location, (DkCore.HalfedgeBlock*)source); return _Location; }

internal static StandardNative.NativeRecord109* FindNeighborAt(StandardNative.NativeRecord95* set, Geometry.FaceId.NeighborId* neighbor) { long index = *(long*)set; return qfh((StandardNative.RegionAlias*)set, index, neighbor); }

/// <summary>
/// The face counterpart of FindNeighbor. The leading long of the set and the face index go to qfz
/// instead of qfh.
/// </summary>
internal static StandardNative.NativeRecord110* FindFace(StandardNative.NativeRecord96* set, Geometry.FaceIndex* _Val) { long index = *(long*)set; return qfz((StandardNative.HalfedgeAlias*)set, index, _Val); }

/// <summary>
/// The halfedge-based face reference is filled by qee, while the loop-based overload uses pyn.
/// </summary>
internal static void ConstructFaceRefFromHalfedges(StandardNative.SegmentationFaceRef* _Obj, StandardNative.bbc* tag, DkCore.HalfedgeBlock* source) { qee((DkCore.HalfedgeBlock*)_Obj, source); }

/// <summary>
/// The element moves are done entirely by qfm. Its return value, presumably the end of the written
/// range, is passed through as is.
/// </summary>
internal static Geometry.HullImplCurvedData.CurvedHalfedgeData* MoveCurvedHalfedges(Geometry.HullImplCurvedData.CurvedHalfedgeData* _First, Geometry.HullImplCurvedData.CurvedHalfedgeData* _Last, Geometry.HullImplCurvedData.CurvedHalfedgeData* _Dest) { return qfm(_First, _Last, _Dest); }

internal static Geometry.HullImplCurvedData.CurvedHalfedgeData* UnwrapHalfedgeIterator(Geometry.HullImplCurvedData.CurvedHalfedgeData** _It) { return *_It; }

/// <summary>
/// Divides the byte gap by 40, the curved halfedge size used in GetCurvedHalfedge, so pointers 200
/// bytes apart give 5. Both iterators need to point into the same array for the result to be a
/// count.
/// </summary>
internal static long HalfedgeDistance(Geometry.HullImplCurvedData.CurvedHalfedgeData** _First, Geometry.HullImplCurvedData.CurvedHalfedgeData** _Last) { return ((byte*)*_Last - (byte*)*_First) / 40L; }

/// <summary>
/// The offset argument is ignored and the stored pointer is returned as is.
/// </summary>
internal static Geometry.HullImplCurvedData.CurvedHalfedgeData* UnwrapHalfedgeIteratorAt(Geometry.HullImplCurvedData.CurvedHalfedgeData** _It, long _Off) { return *_It; }

/// <summary>
/// Copies size and capacity out of the caller's variables and forwards them, with alignment 1, to
/// AllocateArrayBlock over the memory already in ptr.
/// </summary>
internal static DkCore.Impl.ArrayData* CreateCharArray(DkCore.Impl.ArrayData* ptr, ulong* _Size, ulong* _Capacity) { ulong size; ulong capacity = *_Capacity; size = *_Size; return AllocateArrayBlock(ptr, size, capacity, 1ul); }

internal static void OrphanFaceRange(StandardNative.NativeRecord127* target, StandardNative.NativeRecord110* _Ptr) { }

/// <summary>
/// The bbb overload fills the face reference from a loop block via pyn.
/// </summary>
internal static StandardNative.SegmentationFaceRef* ConstructFaceRef(StandardNative.SegmentationFaceRef* target, StandardNative.bbb tag, DkCore.LoopBlock* source) { pyn((DkCore.LoopBlock*)target, source); return target; }

/// <summary>
/// The bbc overload fills it from a halfedge block via qee. The tag type alone decides which source
/// kind is used.
/// </summary>
internal static StandardNative.SegmentationFaceRef* ConstructFaceRef(StandardNative.SegmentationFaceRef* target, StandardNative.bbc tag, DkCore.HalfedgeBlock* source) { qee((DkCore.HalfedgeBlock*)target, source); return target; }

internal static StandardNative.SegmentationFaceRef* PassFaceRef(StandardNative.SegmentationFaceRef* _Val) { return _Val; }

internal static DkCore.LoopBlock* PassLoopBlock(DkCore.LoopBlock* _Arg) { return _Arg; }

internal static StandardNative.SegmentationFaceRef* ConstructFaceRefAt(StandardNative.SegmentationFaceRef* _Location, StandardNative.bbb* tag, DkCore.LoopBlock* source) { pyn((DkCore.LoopBlock*)_Location, source); return _Location; }

internal static Geometry.FaceId.NeighborId* PassNeighborId(Geometry.FaceId.NeighborId* _Arg) { return _Arg; }

internal static StandardNative.NativeRecord110* FindFaceAt(StandardNative.NativeRecord96* set, Geometry.FaceIndex* face) { long index = *(long*)set; return qfz((StandardNative.HalfedgeAlias*)set, index, face); }

internal static DkCore.HalfedgeBlock* PassHalfedgeBlock(DkCore.HalfedgeBlock* _Arg) { return _Arg; }

internal static StandardNative.SegmentationFaceRef* ConstructFaceRefAt(StandardNative.SegmentationFaceRef* _Location, StandardNative.bbc* tag, DkCore.HalfedgeBlock* source) { qee((DkCore.HalfedgeBlock*)_Location, source); return _Location; }

/// <summary>
/// The body is empty, so no range test is carried out.
/// </summary>
internal static void VerifyHalfedgeRange(Geometry.HullImplCurvedData.CurvedHalfedgeData** _First, Geometry.HullImplCurvedData.CurvedHalfedgeData** _Last) { }

/// <summary>
/// Overwrites the iterator with the raw pointer held by _UIt. This is a plain pointer copy.
/// </summary>
internal static void SeekHalfedgeIterator(Geometry.HullImplCurvedData.CurvedHalfedgeData** _It, Geometry.HullImplCurvedData.CurvedHalfedgeData** _UIt) { *_It = *_UIt; }

internal static void ClearHalfedgeRef(StandardNative.HalfedgeRef* target) { }

internal static StandardNative.HalfedgeRef* ConstructHalfedgeRef(StandardNative.HalfedgeRef* target, StandardNative.bbb tag, DkCore.HalfedgeBlock* source) { qee((DkCore.HalfedgeBlock*)target, source); return target; }

/// <summary>
/// The region parameter is not used. The neighbor id is copied into _Ptr by nrh, with both viewed
/// as bii.
/// </summary>
internal static void ConstructNeighbor(StandardNative.RegionAlias* region, Geometry.FaceId.NeighborId* _Ptr, Geometry.FaceId.NeighborId* source) { nrh((StandardNative.bii*)_Ptr, (StandardNative.bii*)source); }

internal static void SeekNeighborIterator(StandardNative.NativeRecord109** _Obj, StandardNative.NativeRecord109** source) { *_Obj = *source; }

internal static Geometry.HullImplCurvedData.CurvedHalfedgeData** PassHalfedgeIterator(Geometry.HullImplCurvedData.CurvedHalfedgeData** _Arg) { return _Arg; }

/// <summary>
/// Stores the new pointer and returns the previous one. It uses ordinary reads and writes, not an
/// atomic exchange.
/// </summary>
internal static StandardNative.NativeRecord109* ExchangeNeighborPointer(StandardNative.NativeRecord109** _Val, void** _New_val) { StandardNative.NativeRecord109* previous = *_Val; *(void**)_Val = *_New_val; return previous; }

internal static Geometry.FaceId.NeighborId* ConstructNeighborAt(Geometry.FaceId.NeighborId* _Location, Geometry.FaceId.NeighborId* source) { nrh((StandardNative.bii*)_Location, (StandardNative.bii*)source); return _Location; }

internal static StandardNative.NativeRecord109** PassNeighborIterator(StandardNative.NativeRecord109** _Arg) { return _Arg; }

internal static StandardNative.NativeRecord109** AssignNeighborIterator(StandardNative.NativeRecord109** _Location, StandardNative.NativeRecord109** source) { *_Location = *source; return _Location; }

internal static void SeekFaceIterator(StandardNative.NativeRecord110** _Obj, StandardNative.NativeRecord110** source) { *_Obj = *source; }

internal static Geometry.HullImplCurvedData.CurvedHalfedgeData* PassCurvedHalfedge(Geometry.HullImplCurvedData.CurvedHalfedgeData* _Arg) { return _Arg; }

/// <summary>
/// The face-iterator form of ExchangeNeighborPointer, with the same non-atomic swap that returns
/// the old value.
/// </summary>
internal static StandardNative.NativeRecord110* ExchangeFacePointer(StandardNative.NativeRecord110** _Val, void** _New_val) { StandardNative.NativeRecord110* previous = *_Val; *(void**)_Val = *_New_val; return previous; }

internal static StandardNative.NativeRecord110** PassFaceIterator(StandardNative.NativeRecord110** _Arg) { return _Arg; }

internal static StandardNative.NativeRecord110** AssignFaceIterator(StandardNative.NativeRecord110** _Location, StandardNative.NativeRecord110** source) { *_Location = *source; return _Location; }

internal static Geometry.HullImplCurvedData.CurvedHalfedgeData* PassCurvedHalfedgeValue(Geometry.HullImplCurvedData.CurvedHalfedgeData* _Val) { return _Val; }

internal static StandardNative.eh* UnwrapStringIterator(StandardNative.eh** _It) { return *_It; }

/// <summary>
/// The right shift by 5 divides the byte gap by 32. For example, a 96-byte gap gives 3 elements.
/// </summary>
internal static long StringDistance(StandardNative.eh** _First, StandardNative.eh** _Last) { return ((byte*)*_Last - (byte*)*_First) >> 5; }

internal static void VerifyStringRange(StandardNative.eh** _First, StandardNative.eh** _Last) { }

[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsLess(StandardNative.ec* comparer, ulong* _Left, ulong* _Right) { return (byte)(*_Left < *_Right ? 1 : 0) != 0; }

internal static uint* PassUInt(uint* _Arg) { return _Arg; }

internal static ulong* PassULong(ulong* _Arg) { return _Arg; }

internal static void VerifyStringRangeUnchecked(StandardNative.eh** _First, StandardNative.eh** _Last) { }

internal static ulong* PassULongValue(ulong* _Arg) { return _Arg; }

/// <summary>
/// The body is empty, so any order value is accepted without being checked.
/// </summary>
internal static void _Check_memory_order(uint _Order) { }

internal static StandardNative._Nontrivial_dummy_type* PassDummy(StandardNative._Nontrivial_dummy_type* dummy) { return dummy; }

internal static void VerifyArrayRange(StandardNative.ua* _Left, StandardNative.ua* _Right) { }

/// <summary>
/// Returns at once when both pointers refer to the same string. Otherwise lge runs on target before
/// lgg reads _Right. If the two were the same object, lgg would read a string that lge had already
/// acted on.
/// </summary>
internal static StandardNative.eh* AssignString(StandardNative.eh* target, StandardNative.eh* _Right) { if (target == _Right) { return target; } lge(target); lgg(target, _Right); return target; }

/// <summary>
/// The body is empty, so no storage is released.
/// </summary>
internal static void delete(void* A_0, void* A_1, d.__clr_placement_new_t A_2) { }

internal static StandardNative.ty* PassTy(StandardNative.ty* value) { return value; }

/// <summary>
/// No memory is obtained and size is ignored. The caller-supplied _Where is the object's address.
/// </summary>
internal static void* PlacementNew(ulong size, void* _Where, d.__clr_placement_new_t tag) { return _Where; }

internal static void RestoreErrorCategory(StandardNative.error_category* category) { }

internal static void DestroyGenericErrorCategory(StandardNative._Generic_error_category* category) { }

/// <summary>
/// Returns the first int stored in the error code.
/// </summary>
internal static int GetErrorCodeValue(StandardNative.error_code* code) { return *(int*)code; }

/// <summary>
/// Returns the first int stored in the error condition, read the same way as GetErrorCodeValue.
/// </summary>
internal static int GetErrorConditionValue(StandardNative.error_condition* condition) { return *(int*)condition; }

[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsEnabled() { return false; }

/// <summary>
/// Creates a new BcfInterface on each call and hands it to
/// BCF_Manager.App_Interface.SetInterfaceImplementation.
/// </summary>
internal static void RegisterBcfInterface() { BCF_Manager.App_Interface.SetInterfaceImplementation((BCF_Manager.App_Interface.FensarexInterface)new Fensarex.Bcf.BcfInterface()); }

/// <summary>
/// Performs the same registration as RegisterBcfInterface. The initializer object itself is not
/// modified and is simply returned. Calling both methods passes two separate instances to
/// SetInterfaceImplementation.
/// </summary>
internal static Fensarex.Callbacks.Initializer* InitializeCallbacks(Fensarex.Callbacks.Initializer* initializer) { BCF_Manager.App_Interface.SetInterfaceImplementation((BCF_Manager.App_Interface.FensarexInterface)new Fensarex.Bcf.BcfInterface()); return initializer; }

/// <summary>
/// Destruction of the polyline vector is done entirely by qjn.
/// </summary>
internal static void DestroyPolyLineVector(StandardNative.ctl* vector) { qjn(vector); }

internal static void ReleasePointArray(DkCore.bda* array) { qjq(array); }

/// <summary>
/// Returns the vector's own address as its allocator, so the allocator is treated as sitting at
/// offset 0 of the vector.
/// </summary>
internal static StandardNative.cud* GetPolyLineAllocator(StandardNative.ctl* vector) { return (StandardNative.cud*)vector; }

/// <summary>
/// Returns target without reading _Al, so nothing is copied.
/// </summary>
internal static StandardNative.cud* CopyAllocator(StandardNative.cud* target, StandardNative.cud* _Al) { return target; }

[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsPointArrayUnshared(DkCore.bda* array) { return (byte)(AtomicLoadFlag((StandardNative.bvo*)(*(byte**)array + 16), StandardNative.memory_order.memory_order_acquire) == 0ul ? 1 : 0) != 0; }

/// <summary>
/// Points are 16 bytes each after the 24-byte header, so idx 2 is at byte 56. No bounds check is
/// made.
/// </summary>
internal static Geometry.Point2d* GetPoint(DkCore.bda* array, ulong idx) { return (Geometry.Point2d*)(*(byte**)array + idx * 16ul + 24ul); }

/// <summary>
/// Computes the same address as GetPoint and differs only in name.
/// </summary>
internal static Geometry.Point2d* GetPointConst(DkCore.bda* array, ulong idx) { return (Geometry.Point2d*)(*(byte**)array + idx * 16ul + 24ul); }

/// <summary>
/// Requests 24 + 16 * capacity bytes from qkj. Capacity 10 gives 184 bytes, which matches the
/// layout read by GetPoint.
/// </summary>
internal static DkCore.Impl.ArrayData* CreatePointArray(ulong size, ulong capacity) { return AllocateArrayBlock((DkCore.Impl.ArrayData*)qkj(capacity * 16ul + 24ul), size, capacity, 1ul); }

[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsPolyLineArrayUnshared(DkCore.cei* array) { return (byte)(AtomicLoadFlag((StandardNative.bvo*)(*(byte**)array + 16), StandardNative.memory_order.memory_order_acquire) == 0ul ? 1 : 0) != 0; }

internal static void ReleasePolyLineArray(DkCore.cei* array) { qkk(array); }

/// <summary>
/// Writes the new block pointer into the array's first field. The block previously stored there is
/// overwritten without being released here.
/// </summary>
internal static DkCore.cei* SetPolyLineArrayData(DkCore.cei* array, DkCore.Impl.ArrayData* data) { *(DkCore.Impl.ArrayData**)array = data; return array; }

/// <summary>
/// (idx + 1) * 24 equals 24 + idx * 24, a 24-byte header followed by 24-byte entries. Idx 0 is at
/// byte 24 and idx 2 at byte 72.
/// </summary>
internal static Geometry.PolyLineRef* GetPolyLine(DkCore.cei* array, ulong idx) { return (Geometry.PolyLineRef*)(*(byte**)array + (idx + 1ul) * 24ul); }

[System.Runtime.CompilerServices.SpecialName]
internal static StandardNative.cud* AssignAllocator(StandardNative.cud* target, StandardNative.cud* source) { return target; }

internal static StandardNative.cud* GetVectorAllocator(StandardNative.cuu* vector) { return (StandardNative.cud*)vector; }

internal static StandardNative.cud* GetPolyLineAllocatorConst(StandardNative.ctl* vector) { return (StandardNative.cud*)vector; }

/// <summary>
/// Returns a fixed limit, the same value ReservePolyLines and AllocateSegPolyLineBuffer compare
/// counts against.
/// </summary>
internal static ulong GetMaxPolyLineCount(StandardNative.ctl* vector) { return 2305843009213693951ul; }

/// <summary>
/// Hands the block straight to free.
/// </summary>
internal static void FreeArrayData(DkCore.Impl.ArrayData* p) { free((void*)p); }

/// <summary>
/// Requests (capacity + 1) * 24 bytes from qku: one 24-byte slot for the header plus one per
/// polyline, matching GetPolyLine. Capacity 4 gives 120 bytes.
/// </summary>
internal static DkCore.Impl.ArrayData* CreatePolyLineArray(ulong size, ulong capacity) { return AllocateArrayBlock((DkCore.Impl.ArrayData*)qku((capacity + 1ul) * 24ul), size, capacity, 1ul); }

internal static StandardNative.cud* GetVectorAllocatorConst(StandardNative.cuu* vector) { return (StandardNative.cud*)vector; }

/// <summary>
/// Returns the same fixed limit whatever the allocator argument is.
/// </summary>
internal static ulong GetMaxAllocatorCount(StandardNative.cud* allocator) { return 2305843009213693951ul; }

internal static void FreeMemory(void* ptr) { free(ptr); }

internal static Geometry.PolyLineRef* GetPolyLineConst(DkCore.cei* array, ulong idx) { return (Geometry.PolyLineRef*)(*(byte**)array + (idx + 1ul) * 24ul); }

internal static void FreeArrayDataBlock(DkCore.Impl.ArrayData* p) { free((void*)p); }

internal static void FreeMemoryBlock(void* ptr) { free(ptr); }

/// <summary>
/// Any value modulo 1 is 0, so hash is not used and every key maps to the only bucket.
/// </summary>
internal static ulong HashMod1(ulong hash) { return 0ul; }

/// <summary>
/// Each HashModN returns hash % N, a value from 0 to N - 1. For example, 12 gives 2 here.
/// </summary>
internal static ulong HashMod5(ulong hash) { return hash % 5ul; }

/// <summary>
/// With 17 as divisor, a hash of 40 gives 6.
/// </summary>
internal static ulong HashMod17(ulong hash) { return hash % 17ul; }

internal static ulong HashMod29(ulong hash) { return hash % 29ul; }

internal static ulong HashMod37(ulong hash) { return hash % 37ul; }

internal static ulong HashMod53(ulong hash) { return hash % 53ul; }

internal static ulong HashMod67(ulong hash) { return hash % 67ul; }

internal static ulong HashMod79(ulong hash) { return hash % 79ul; }

internal static ulong HashMod97(ulong hash) { return hash % 97ul; }

internal static ulong HashMod131(ulong hash) { return hash % 131ul; }

internal static ulong HashMod193(ulong hash) { return hash % 193ul; }

internal static ulong HashMod257(ulong hash) { return hash % 257ul; }

internal static ulong HashMod389(ulong hash) { return hash % 389ul; }

internal static ulong HashMod521(ulong hash) { return hash % 521ul; }

internal static ulong HashMod769(ulong hash) { return hash % 769ul; }

/// <summary>
/// A hash of 5000 gives 5000 - 4 * 1031 = 876.
/// </summary>
internal static ulong HashMod1031(ulong hash) { return hash % 1031ul; }

internal static ulong HashMod1543(ulong hash) { return hash % 1543ul; }

internal static ulong HashMod2053(ulong hash) { return hash % 2053ul; }

internal static ulong HashMod3079(ulong hash) { return hash % 3079ul; }

internal static ulong HashMod6151(ulong hash) { return hash % 6151ul; }

/// <summary>
/// A hash of 30000 gives 30000 - 2 * 12289 = 5422.
/// </summary>
internal static ulong HashMod12289(ulong hash) { return hash % 12289ul; }

internal static ulong HashMod24593(ulong hash) { return hash % 24593ul; }

internal static ulong HashMod49157(ulong hash) { return hash % 49157ul; }

internal static ulong HashMod98317(ulong hash) { return hash % 98317ul; }

internal static ulong HashMod196613(ulong hash) { return hash % 196613ul; }

internal static ulong HashMod393241(ulong hash) { return hash % 393241ul; }

internal static ulong HashMod786433(ulong hash) { return hash % 786433ul; }

internal static ulong HashMod1572869(ulong hash) { return hash % 1572869ul; }

internal static ulong HashMod3145739(ulong hash) { return hash % 3145739ul; }

internal static ulong HashMod6291469(ulong hash) { return hash % 6291469ul; }

internal static ulong HashMod12582917(ulong hash) { return hash % 12582917ul; }

internal static ulong HashMod25165843(ulong hash) { return hash % 25165843ul; }

internal static ulong HashMod50331653(ulong hash) { return hash % 50331653ul; }

internal static ulong HashMod100663319(ulong hash) { return hash % 100663319ul; }

internal static ulong HashMod201326611(ulong hash) { return hash % 201326611ul; }

internal static ulong HashMod402653189(ulong hash) { return hash % 402653189ul; }

internal static ulong HashMod805306457(ulong hash) { return hash % 805306457ul; }

internal static ulong HashMod1610612741(ulong hash) { return hash % 1610612741ul; }

internal static ulong HashMod3221225473(ulong hash) { return hash % 3221225473ul; }

/// <summary>
/// The largest divisor here. The result is below 4294967291 and so always fits in 32 bits.
/// </summary>
internal static ulong HashMod4294967291(ulong hash) { return hash % 4294967291ul; }

/// <summary>
/// The body is empty, so no range test is carried out.
/// </summary>
internal static void VerifyPointRange(Geometry.Point2d* _First, Geometry.Point2d* _Last) { }

internal static Geometry.Point2d* UnwrapPointIterator(Geometry.Point2d** _It) { return *_It; }

internal static void VerifyPolyLineRange(Geometry.PolyLineRef* _First, Geometry.PolyLineRef* _Last) { }

internal static Geometry.PolyLineRef* UnwrapPolyLineIterator(Geometry.PolyLineRef** _It) { return *_It; }

internal static Geometry.Point3d* PassPoint3d(Geometry.Point3d* _Arg) { return _Arg; }

/// <summary>
/// The move of 3D points is done by qoa, whose result is returned.
/// </summary>
internal static Geometry.Point3d* MovePoints3d(Geometry.Point3d* _First, Geometry.Point3d* _Last, Geometry.Point3d* _Dest) { return qoa(_First, _Last, _Dest); }

/// <summary>
/// Divides the byte gap by 24, the Point3d size, so 72 bytes give 3 points.
/// </summary>
internal static long Point3dDistance(Geometry.Point3d** _First, Geometry.Point3d** _Last) { return ((byte*)*_Last - (byte*)*_First) / 24L; }

internal static Geometry.Point2d* MovePoints2d(Geometry.Point2d* _First, Geometry.Point2d* _Last, Geometry.Point2d* _Dest) { return qob(_First, _Last, _Dest); }

/// <summary>
/// The shift by 4 divides by the 16-byte Point2d size, so 48 bytes give 3.
/// </summary>
internal static long Point2dDistance(Geometry.Point2d** _First, Geometry.Point2d** _Last) { return ((byte*)*_Last - (byte*)*_First) >> 4; }

/// <summary>
/// The offset is ignored and the stored pointer is returned unchanged.
/// </summary>
internal static Geometry.Point2d* UnwrapPointIteratorAt(Geometry.Point2d** _It, long _Off) { return *_It; }

/// <summary>
/// Copies through qoe, while MovePoints2d uses qob for the same range shape.
/// </summary>
internal static Geometry.Point2d* CopyPoints2d(Geometry.Point2d* _First, Geometry.Point2d* _Last, Geometry.Point2d* _Dest) { return qoe(_First, _Last, _Dest); }

internal static Geometry.Point2d* UnwrapPointIteratorConst(Geometry.Point2d** _It) { return *_It; }

internal static long Point2dDistanceConst(Geometry.Point2d** _First, Geometry.Point2d** _Last) { return ((byte*)*_Last - (byte*)*_First) >> 4; }

internal static Geometry.Point2d* PassPoint2d(Geometry.Point2d* _Arg) { return _Arg; }

internal static DkCore.Impl.ArrayData* CreatePointArrayData(DkCore.Impl.ArrayData* ptr, ulong* _Size, ulong* _Capacity) { ulong size; ulong capacity = *_Capacity; size = *_Size; return AllocateArrayBlock(ptr, size, capacity, 1ul); }

internal static Geometry.PolyLineRef* UnwrapPolyLineIteratorAt(Geometry.PolyLineRef** _It, long _Off) { return *_It; }

/// <summary>
/// Widens the uint size and alignment to ulong before calling AllocateArrayBlock. Unlike the
/// sibling helpers, the alignment comes from the caller rather than being fixed at 1.
/// </summary>
internal static DkCore.Impl.ArrayData* CreateAlignedArrayData(DkCore.Impl.ArrayData* ptr, uint* _Size, ulong* _Capacity, uint* _Alignment) { ulong size, capacity; ulong alignment = *_Alignment; capacity = *_Capacity; size = *_Size; return AllocateArrayBlock(ptr, size, capacity, alignment); }

internal static DkCore.Impl.ArrayData* CreatePolyLineArrayData(DkCore.Impl.ArrayData* ptr, ulong* _Size, ulong* _Capacity) { ulong size; ulong capacity = *_Capacity; size = *_Size; return AllocateArrayBlock(ptr, size, capacity, 1ul); }

/// <summary>
/// The polyline move is done by qom.
/// </summary>
internal static Geometry.PolyLineRef* MovePolyLines(Geometry.PolyLineRef* _First, Geometry.PolyLineRef* _Last, Geometry.PolyLineRef* _Dest) { return qom(_First, _Last, _Dest); }

internal static Geometry.PolyLineRef* UnwrapPolyLineIteratorConst(Geometry.PolyLineRef** _It) { return *_It; }

/// <summary>
/// Divides by 24, the polyline entry size used in GetPolyLine, so 120 bytes give 5.
/// </summary>
internal static long PolyLineDistance(Geometry.PolyLineRef** _First, Geometry.PolyLineRef** _Last) { return ((byte*)*_Last - (byte*)*_First) / 24L; }

[System.Runtime.CompilerServices.SpecialName]
internal static StandardNative.cuw* AssignCuw(StandardNative.cuw* target, StandardNative.cuw* source) { return target; }

[System.Runtime.CompilerServices.SpecialName]
internal static StandardNative.cux* AssignCux(StandardNative.cux* target, StandardNative.cux* source) { return target; }

/// <summary>
/// Reads the vector pointer from the holder's first field. It calls qjn only when that pointer is
/// non-null, so an empty holder is skipped. The field keeps its value afterwards.
/// </summary>
internal static void DestroyPolyLineVectorIfSet(StandardNative.NativeRecord81* holder) { StandardNative.ctl* vector = *(StandardNative.ctl**)holder; if (vector != null) { qjn(vector); } }

/// <summary>
/// A capacity above the fixed limit first triggers qke. qno carries out the reservation itself.
/// </summary>
internal static void ReservePolyLines(StandardNative.ctl* vector, ulong _Newcapacity) { if (_Newcapacity > 2305843009213693951ul) { qke(); } qno(vector, _Newcapacity); }

internal static Geometry.Point3d* PassPoint3dValue(Geometry.Point3d* _Arg) { return _Arg; }

internal static Geometry.Point2d* PassPoint2dValue(Geometry.Point2d* _Arg) { return _Arg; }

internal static StandardNative.cud* PassAllocator(StandardNative.cud* _Arg) { return _Arg; }

internal static Geometry.SegPolyLine2d** PassSegPolyLineIterator(Geometry.SegPolyLine2d** _Arg) { return _Arg; }

internal static Geometry.SegPolyLine2d* UnwrapSegPolyLineIterator(Geometry.SegPolyLine2d** _It) { return *_It; }

internal static Geometry.SegPolyLine2d* UnwrapSegPolyLineSentinel(Geometry.SegPolyLine2d** _Se) { return *_Se; }

internal static void VerifyPointIteratorRange(Geometry.Point2d** _First, Geometry.Point2d** _Last) { }

internal static void VerifyPointPointerRange(Geometry.Point2d* _First, Geometry.Point2d* _Last) { }

internal static void VerifyPolyLineIteratorRange(Geometry.PolyLineRef** _First, Geometry.PolyLineRef** _Last) { }

internal static void VerifyPolyLinePointerRange(Geometry.PolyLineRef* _First, Geometry.PolyLineRef* _Last) { }

internal static void SeekPointIterator(Geometry.Point2d** _It, Geometry.Point2d** _UIt) { *_It = *_UIt; }

internal static void VerifyPointIteratorRangeUnchecked(Geometry.Point2d** _First, Geometry.Point2d** _Last) { }

internal static Geometry.SegPolyLine2d* PassSegPolyLine(Geometry.SegPolyLine2d* _Ptr) { return _Ptr; }

/// <summary>
/// The allocator is not used, and the polyline is destroyed in place by rjj.
/// </summary>
internal static void DestroySegPolyLine(StandardNative.cud* allocator, Geometry.SegPolyLine2d* _Ptr) { rjj(_Ptr); }

/// <summary>
/// Dereferences the count and forwards it, so the caller's variable is read once and not changed.
/// </summary>
internal static Geometry.SegPolyLine2d* AllocateSegPolyLines(StandardNative.cud* _Al, ulong* _Count) { return AllocateSegPolyLineBuffer(_Al, *_Count); }

internal static Geometry.Point2d* PassPoint(Geometry.Point2d* _Arg) { return _Arg; }

internal static Geometry.Point2d** PassPointIterator(Geometry.Point2d** _Arg) { return _Arg; }

internal static void SeekPolyLineIterator(Geometry.PolyLineRef** _It, Geometry.PolyLineRef** _UIt) { *_It = *_UIt; }

internal static void VerifyPolyLineIteratorRangeUnchecked(Geometry.PolyLineRef** _First, Geometry.PolyLineRef** _Last) { }

internal static void ReleaseCki(StandardNative.cki* value) { }

internal static void ReleaseCme(StandardNative.cme* value) { }

internal static Geometry.SegPolyLine2d* AllocateSegPolyLineBuffer(StandardNative.cud* allocator, ulong _Count) {
    // The limit keeps _Count * 8 within ulong, since the largest accepted count times 8 is 2^64 -
    // 8. Larger counts reach kul before any size is computed.
    if (_Count > 2305843009213693951ul) { kul(); }
    // Eight bytes are reserved per element.
    ulong size = _Count * 8ul;
    void* buffer;
    // Sizes of 4096 bytes or more go to mec, smaller nonzero sizes to @new, and zero returns null
    // without calling either. For example, 600 elements (4800 bytes) use mec, and 10 elements (80
    // bytes) use @new.
    if (size >= 4096ul) { buffer = mec(size); } else if (size != 0ul) { buffer = @new(size); } else { buffer = null; }
    return (Geometry.SegPolyLine2d*)buffer;
}

internal static Geometry.SegPolyLine2d** PassSegPolyLineIteratorValue(Geometry.SegPolyLine2d** _Arg) { return _Arg; }

internal static Geometry.Point2d* DereferencePoint(Geometry.Point2d** _Val) { return *_Val; }

internal static Geometry.Point2d* DereferencePointConst(Geometry.Point2d** _Val) { return *_Val; }

/// <summary>
/// Runs rjj on the object at _Location without freeing its storage.
/// </summary>
internal static void DestroySegPolyLineAt(Geometry.SegPolyLine2d* _Location) { rjj(_Location); }

internal static Geometry.PolyLineRef* DereferencePolyLine(Geometry.PolyLineRef** _Val) { return *_Val; }

internal static Geometry.PolyLineRef** PassPolyLineIterator(Geometry.PolyLineRef** _Arg) { return _Arg; }

internal static Geometry.PolyLineRef* DereferencePolyLineConst(Geometry.PolyLineRef** _Val) { return *_Val; }

/// <summary>
/// Runs rjj on the polyline first. Only when bit 0 of flags is set is its storage then passed to
/// delete with size 8. The pointer is returned in both cases, and after a freeing call it no longer
/// refers to live storage.
/// </summary>
internal static void* DeleteSegPolyLine(Geometry.SegPolyLine2d* polyLine, uint flags) { rjj(polyLine); if ((flags & 1u) != 0u) { delete((void*)polyLine, 8ul); } return (void*)polyLine; }

/// <summary>
/// Release of the segment array is done entirely by qps.
/// </summary>
internal static void ReleaseSegmentArray(DkCore.cvw* array) { qps(array); }

[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
internal static bool IsSegmentArrayUnshared(DkCore.cvw* array) { return (byte)(AtomicLoadFlag((StandardNative.bvo*)(*(byte**)array + 16), StandardNative.memory_order.memory_order_acquire) == 0ul ? 1 : 0) != 0; }

/// <summary>
/// Segments are 120 bytes each after the 24-byte header, so idx 2 is at byte 264. No bounds check
/// is made.
/// </summary>
internal static Geometry.SegPolyLine2dSegment* GetSegment(DkCore.cvw* array, ulong idx) { return (Geometry.SegPolyLine2dSegment*)(*(byte**)array + idx * 120ul + 24ul); }

internal static void FreeSegmentArrayData(DkCore.Impl.ArrayData* p) { free((void*)p); }

internal static void FreeSegmentMemory(void* ptr) { free(ptr); }

internal static Geometry.SegPolyLine2d* PassSegPolyLinePointer(Geometry.SegPolyLine2d* _Arg) { return _Arg; }

/// <summary>
/// The allocator is not used. The polyline is copy-constructed into _Ptr by rjk.
/// </summary>
internal static void ConstructSegPolyLine(StandardNative.cud* allocator, Geometry.SegPolyLine2d* _Ptr, Geometry.SegPolyLine2d* source) { rjk(_Ptr, source); }

/// <summary>
/// Returns the pointer unchanged, as the other Forward helpers below also do.
/// </summary>
internal static Geometry.Point2d* ForwardPoint(Geometry.Point2d* _Val) { return _Val; }

internal static Geometry.Point2d* ForwardPointConst(Geometry.Point2d* _Val) { return _Val; }

internal static Geometry.Point2d* ForwardPointMove(Geometry.Point2d* _Val) { return _Val; }

internal static Geometry.PolyLineRef* ForwardPolyLine(Geometry.PolyLineRef* _Val) { return _Val; }

internal static Geometry.PolyLineRef* ForwardPolyLineConst(Geometry.PolyLineRef* _Val) { return _Val; }

internal static Geometry.PolyLineRef* ForwardPolyLineArg(Geometry.PolyLineRef* _Arg) { return _Arg; }

}
