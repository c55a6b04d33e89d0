/*
 * Thin helpers over raw native memory for the editor's geometry and bridge types. Range copies and
 * several indexed calls forward straight to helper routines. Element counts come from the byte
 * distance between two stored pointers divided by an element size, and many members just read or
 * write the pointer held in a slot. Every array-data builder funnels into alha, the sharing checks
 * read a value through alir with acquire ordering, and two allocators guard the byte-size multiply
 * before choosing between yyd and @new. No fields are declared here, so calls need no set order
 * beyond the caller keeping every pointer valid.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Passes _First, _Last and _Dest to abmo in that order and returns its result unchanged; no
    /// bounds, null or overlap checks are made at this level.
    /// </summary>
    internal static DkGeo.Plane* CopyPlanes(DkGeo.Plane* _First, DkGeo.Plane* _Last, DkGeo.Plane* _Dest) => abmo(_First, _Last, _Dest);

    /// <summary>
    /// Reads the element pointer stored in the iterator slot; _It itself must point to a readable
    /// slot, since it is dereferenced without a null test.
    /// </summary>
    internal static DkGeo.Plane* UnwrapPlaneIterator(DkGeo.Plane** _It) => *_It;

    /// <summary>
    /// In C# subtraction binds tighter than the shift, so the byte distance is shifted right by 5
    /// and a Plane counts as 32 bytes: addresses 96 bytes apart give 96 &gt;&gt; 5 = 3. If _Last
    /// lies before _First the arithmetic shift yields a negative count, e.g. -64 &gt;&gt; 5 = -2.
    /// </summary>
    internal static long CountPlanesBetween(DkGeo.Plane** _First, DkGeo.Plane** _Last) => (long)*_Last - (long)*_First >> 5;

    internal static DkGeo.Point3d* AdvancePoint3dIterator(DkGeo.Point3d** _It, long _Off) => *_It;

    /// <summary>
    /// Forwards to abms with the arguments in the same order and returns whatever pointer abms
    /// returns.
    /// </summary>
    internal static DkGeo.Point3d* CopyPoint3ds(DkGeo.Point3d* _First, DkGeo.Point3d* _Last, DkGeo.Point3d* _Dest) => abms(_First, _Last, _Dest);

    internal static DkGeo.Point3d* UnwrapPoint3dIterator(DkGeo.Point3d** _It) => *_It;

    /// <summary>
    /// Byte distance divided by 24, the size a Point3d is counted as here; 72 bytes apart gives 3.
    /// Integer division truncates toward zero, so a distance that is not a multiple of 24 drops the
    /// remainder, e.g. 50 bytes gives 2.
    /// </summary>
    internal static long CountPoint3dsBetween(DkGeo.Point3d** _First, DkGeo.Point3d** _Last) => ((long)*_Last - (long)*_First) / 24L;

    /// <summary>
    /// Has no statements: no element of the range is read or written, so any pair of pointers, null
    /// included, passes through without effect.
    /// </summary>
    internal static void DestroyDoubleRange(double* _First, double* _Last) { }

    internal static double* UnwrapDoubleIterator(double** _It) => *_It;

    /// <summary>
    /// Forwards to abmz with the same argument order and returns its result.
    /// </summary>
    internal static double* CopyDoubles(double* _First, double* _Last, double* _Dest) => abmz(_First, _Last, _Dest);

    /// <summary>
    /// Shifting by 3 divides the byte distance by 8, the size of a double; pointers 40 bytes apart
    /// give 5.
    /// </summary>
    internal static long CountDoublesBetween(double** _First, double** _Last) => (long)*_Last - (long)*_First >> 3;

    internal static double* AdvanceDoubleIterator(double** _It, long _Off) => *_It;

    internal static DkCore.DetailId* UnwrapDetailIdIterator(DkCore.DetailId** _It) => *_It;

    /// <summary>
    /// Forwards to abne with the same argument order and returns its result.
    /// </summary>
    internal static DkCore.DetailId* CopyDetailIds(DkCore.DetailId* _First, DkCore.DetailId* _Last, DkCore.DetailId* _Dest) => abne(_First, _Last, _Dest);

    internal static DkCore.DetailId* UnwrapDetailIdCursor(DkCore.DetailId** _It) => *_It;

    /// <summary>
    /// Byte distance divided by 40, the element size DetailId is counted as here; 120 bytes apart
    /// gives 3, and a remainder is truncated away.
    /// </summary>
    internal static long CountDetailIdsBetween(DkCore.DetailId** _First, DkCore.DetailId** _Last) => ((long)*_Last - (long)*_First) / 40L;

    internal static DkCore.DetailId* AdvanceDetailIdIterator(DkCore.DetailId** _It, long _Off) => *_It;

    /// <summary>
    /// Empty like the other range Destroy helpers in this class; neither pointer is ever
    /// dereferenced.
    /// </summary>
    internal static void DestroyRoadwayErrorRange(DkGeo.Roadway.RoadwayDataErrorInfo* _First, DkGeo.Roadway.RoadwayDataErrorInfo* _Last) { }

    /// <summary>
    /// Both 64-bit values are read through long pointers and cast back to ulong, which keeps their
    /// bit pattern, then handed to alha with a fixed last argument of 1; alha's return value is
    /// passed back. Every numbered CreateArrayDataRange below has this same body and differs only
    /// by name.
    /// </summary>
    internal static DkCore.Impl.ArrayData* CreateArrayDataRange1(DkCore.Impl.ArrayData* result, ulong* first, ulong* second) => alha(result, (ulong) *(long*)first, (ulong) *(long*)second, 1UL);

    internal static DkCore.Impl.ArrayData* CreateArrayDataRange2(DkCore.Impl.ArrayData* result, ulong* first, ulong* second) => alha(result, (ulong) *(long*)first, (ulong) *(long*)second, 1UL);

    internal static void DestroyGradientErrorRange(DkGeo.Gradient.GradientDataErrorInfo* _First, DkGeo.Gradient.GradientDataErrorInfo* _Last) { }

    internal static DkCore.Impl.ArrayData* CreateArrayDataRange3(DkCore.Impl.ArrayData* result, ulong* first, ulong* second) => alha(result, (ulong) *(long*)first, (ulong) *(long*)second, 1UL);

    internal static DkCore.Impl.ArrayData* CreateArrayDataRange4(DkCore.Impl.ArrayData* result, ulong* first, ulong* second) => alha(result, (ulong) *(long*)first, (ulong) *(long*)second, 1UL);

    internal static DkCore.Impl.ArrayData* CreateArrayDataRange5(DkCore.Impl.ArrayData* result, ulong* first, ulong* second) => alha(result, (ulong) *(long*)first, (ulong) *(long*)second, 1UL);

    /// <summary>
    /// For an unsigned count the test &lt;= 0 holds only at zero, so an empty request returns _Dest
    /// as is without calling abnl; any other count goes to abnl with the arguments in their
    /// original order.
    /// </summary>
    internal static int* CopyInts(int* _First, ulong _Count_raw, int* _Dest) => _Count_raw <= 0UL ? _Dest : abnl(_First, _Count_raw, _Dest);

    internal static int* UnwrapIntIterator(int** _It, ulong _Off) => *_It;

    internal static int* UnwrapIntCursor(int** _It, ulong _Off) => *_It;

    internal static DkCore.Impl.ArrayData* CreateArrayDataRange6(DkCore.Impl.ArrayData* result, ulong* first, ulong* second) => alha(result, (ulong) *(long*)first, (ulong) *(long*)second, 1UL);

    /// <summary>
    /// The helper receives _Idx + 1 and gets the function before the object, the reverse of this
    /// method's parameter order. _Idx = 0 arrives as 1, and unless checked arithmetic is enabled
    /// _Idx = ulong.MaxValue wraps to 0. The indexed calls below follow the same pattern with other
    /// helpers.
    /// </summary>
    internal static void InvokeIndexedCall1(ulong _Idx, VertexIdHandle* _Obj, std.cel* _Func) => abnn(_Idx + 1UL, _Func, _Obj);

    internal static void InvokeIndexedCall2(ulong _Idx, VertexIdHandle* _Obj, BwiSlot* _Func) => abno(_Idx + 1UL, _Func, _Obj);

    internal static void InvokeIndexedCall3(ulong _Idx, BwjNode* _Obj, ContainerB.__l3.bwl* _Func) => abnp(_Idx + 1UL, _Func, _Obj);

    /// <summary>
    /// Same shifted index and swapped argument order, here aimed at
    /// DestroyHullEdgeOrSegmentVariant.
    /// </summary>
    internal static void InvokeIndexedCall4(ulong _Idx, BwmNode* _Obj, ContainerC.__l3.bwo* _Func) => DestroyHullEdgeOrSegmentVariant(_Idx + 1UL, _Func, _Obj);

    internal static DkCore.Impl.ArrayData* CreateArrayDataRange7(DkCore.Impl.ArrayData* result, ulong* first, ulong* second) => alha(result, (ulong) *(long*)first, (ulong) *(long*)second, 1UL);

    internal static void InvokeIndexedCall5(ulong _Idx, BackgroundHandle* _Obj, std.cem* _Func) => abns(_Idx + 1UL, _Func, _Obj);

    internal static DkCore.Impl.ArrayData* CreateArrayDataRange8(DkCore.Impl.ArrayData* result, ulong* first, ulong* second) => alha(result, (ulong) *(long*)first, (ulong) *(long*)second, 1UL);

    internal static DkCore.Impl.ArrayData* CreateArrayDataRange9(DkCore.Impl.ArrayData* result, ulong* first, ulong* second) => alha(result, (ulong) *(long*)first, (ulong) *(long*)second, 1UL);

    /// <summary>
    /// Returns its argument; nothing is dereferenced and no copy of the pointed-to data is made.
    /// </summary>
    internal static std.bxk* ReturnBxkAsIs(std.bxk* _Arg) => _Arg;

    internal static void DestroyLoopIndexRange(DkGeo.LoopIndex* _First, DkGeo.LoopIndex* _Last) { }

    internal static DkGeo.LoopIndex* UnwrapLoopIndexIterator(DkGeo.LoopIndex** _It) => *_It;

    internal static DkCore.Impl.ArrayData* CreateArrayDataRange10(DkCore.Impl.ArrayData* result, ulong* first, ulong* second) => alha(result, (ulong) *(long*)first, (ulong) *(long*)second, 1UL);

    internal static void DestroySegmentationRegionRange(DkGeo.SegmentationRegion* _First, DkGeo.SegmentationRegion* _Last) { }

    internal static DkGeo.SegmentationRegion* UnwrapSegmentationRegionIterator(DkGeo.SegmentationRegion** _It) => *_It;

    internal static DkCore.Impl.ArrayData* CreateArrayDataRange11(DkCore.Impl.ArrayData* result, ulong* first, ulong* second) => alha(result, (ulong) *(long*)first, (ulong) *(long*)second, 1UL);

    internal static NativeRecord52* UnwrapBsbIterator(NativeRecord52** _It) => *_It;

    internal static DkCore.Impl.ArrayData* CreateArrayDataRange12(DkCore.Impl.ArrayData* result, ulong* first, ulong* second) => alha(result, (ulong) *(long*)first, (ulong) *(long*)second, 1UL);

    internal static void DestroyHullCacheRange(DkGeo.HullImplLoopData.Cache* _First, DkGeo.HullImplLoopData.Cache* _Last) { }

    internal static DkGeo.HullImplLoopData.Cache* UnwrapHullCacheIterator(DkGeo.HullImplLoopData.Cache** _It) => *_It;

    internal static DkCore.Impl.ArrayData* CreateArrayDataRange13(DkCore.Impl.ArrayData* result, ulong* first, ulong* second) => alha(result, (ulong) *(long*)first, (ulong) *(long*)second, 1UL);

    internal static DkGeo.HullLoopData* UnwrapHullLoopIterator(DkGeo.HullLoopData** _It) => *_It;

    internal static DkCore.Impl.ArrayData* CreateArrayDataRange14(DkCore.Impl.ArrayData* result, ulong* first, ulong* second) => alha(result, (ulong) *(long*)first, (ulong) *(long*)second, 1UL);

    internal static void DestroyFaceCacheRange(DkGeo.HullImplFaceData.FaceCache* _First, DkGeo.HullImplFaceData.FaceCache* _Last) { }

    internal static DkGeo.HullImplFaceData.FaceCache* UnwrapFaceCacheIterator(DkGeo.HullImplFaceData.FaceCache** _It) => *_It;

    internal static DkCore.Impl.ArrayData* CreateArrayDataRange15(DkCore.Impl.ArrayData* result, ulong* first, ulong* second) => alha(result, (ulong) *(long*)first, (ulong) *(long*)second, 1UL);

    internal static DkGeo.FaceAttributesIndex* UnwrapFaceAttributesIterator(DkGeo.FaceAttributesIndex** _It) => *_It;

    internal static DkCore.Impl.ArrayData* CreateArrayDataRange16(DkCore.Impl.ArrayData* result, ulong* first, ulong* second) => alha(result, (ulong) *(long*)first, (ulong) *(long*)second, 1UL);

    internal static NativeRecord62* UnwrapBjeIterator(NativeRecord62** _It) => *_It;

    internal static DkCore.Impl.ArrayData* CreateArrayDataRange17(DkCore.Impl.ArrayData* result, ulong* first, ulong* second) => alha(result, (ulong) *(long*)first, (ulong) *(long*)second, 1UL);

    internal static void InvokeIndexedCall6(ulong _Idx, CurvedSegmentHandle* _Obj, std.ceo* _Func) => abom(_Idx + 1UL, _Func, _Obj);

    internal static void InvokeIndexedCall7(ulong _Idx, CurvedSegmentHandle* _Obj, std.eq.__l3.byb* _Func) => abon(_Idx + 1UL, _Func, _Obj);

    /// <summary>
    /// Same shifted index and swapped argument order, forwarding to DestroyCurvedOrBsoVariant.
    /// </summary>
    internal static void InvokeIndexedCall8(ulong _Idx, std.byc* _Obj, std.et.__l3.bye* _Func) => DestroyCurvedOrBsoVariant(_Idx + 1UL, _Func, _Obj);

    internal static BsnBase* ReturnBygAsIs(BsnBase* _Val) => _Val;

    internal static DkGeo.HullImplCurvedData.CurvedLoopData* UnwrapCurvedLoopIterator(DkGeo.HullImplCurvedData.CurvedLoopData** _It) => *_It;

    internal static void DestroyHalfedgeIndexRange(DkGeo.HalfedgeIndex* _First, DkGeo.HalfedgeIndex* _Last) { }

    internal static DkGeo.HalfedgeIndex* UnwrapHalfedgeIterator(DkGeo.HalfedgeIndex** _It) => *_It;

    internal static DkCore.Impl.ArrayData* CreateArrayDataRange18(DkCore.Impl.ArrayData* result, ulong* first, ulong* second) => alha(result, (ulong) *(long*)first, (ulong) *(long*)second, 1UL);

    internal static void InvokeIndexedCall9(ulong _Idx, PlanarFaceHandle* _Obj, std.ceq* _Func) => abot(_Idx + 1UL, _Func, _Obj);

    internal static void InvokePlanarFaceAtIndex(ulong _Idx, PlanarFaceHandle* _Obj, std.ep.__l3.byl* _Func)
    {
        // Shifts the index by one like the other indexed calls; ulong.MaxValue wraps to 0 unless
        // checked arithmetic is enabled.
        ulong num = _Idx + 1UL;
        // Only _Idx = 0 makes num equal 1, so aais runs just for that index, on the object viewed
        // as a PlanarFace and with argument 0. Every other index, including a wrapped 0, returns
        // with no effect.
        if (num != 0UL && num == 1UL)
            aais((DkGeo.HullCurvedFaceId.PlanarFace*) _Obj, 0U);
    }

    internal static std.bym* ReturnBymAsIs(std.bym* _Val) => _Val;

    internal static DkGeo.FaceId.NeighborId* UnwrapNeighborIdIterator(DkGeo.FaceId.NeighborId** _It) => *_It;

    internal static DkGeo.FaceId.NeighborId* CopyNeighborIds(DkGeo.FaceId.NeighborId* _First, DkGeo.FaceId.NeighborId* _Last, DkGeo.FaceId.NeighborId* _Dest) => aboy(_First, _Last, _Dest);

    internal static DkGeo.FaceId.NeighborId* UnwrapNeighborIdCursor(DkGeo.FaceId.NeighborId** _It) => *_It;

    /// <summary>
    /// Byte distance divided by 40, as for DetailId; pointers 80 bytes apart give 2.
    /// </summary>
    internal static long CountNeighborIdsBetween(DkGeo.FaceId.NeighborId** _First, DkGeo.FaceId.NeighborId** _Last) => ((long)*_Last - (long)*_First) / 40L;

    internal static DkGeo.FaceId.NeighborId* AdvanceNeighborIdIterator(DkGeo.FaceId.NeighborId** _It, long _Off) => *_It;

    internal static DkCore.Impl.ArrayData* CreateArrayDataRange19(DkCore.Impl.ArrayData* result, ulong* first, ulong* second) => alha(result, (ulong) *(long*)first, (ulong) *(long*)second, 1UL);

    internal static DkCore.Impl.ArrayData* CreateArrayDataRange20(DkCore.Impl.ArrayData* result, ulong* first, ulong* second) => alha(result, (ulong) *(long*)first, (ulong) *(long*)second, 1UL);

    internal static DkCore.Impl.ArrayData* CreateArrayDataRange21(DkCore.Impl.ArrayData* result, ulong* first, ulong* second) => alha(result, (ulong) *(long*)first, (ulong) *(long*)second, 1UL);

    internal static DkCore.Impl.ArrayData* CreateArrayDataRange22(DkCore.Impl.ArrayData* result, ulong* first, ulong* second) => alha(result, (ulong) *(long*)first, (ulong) *(long*)second, 1UL);

    internal static DkCore.Impl.ArrayData* CreateArrayDataRange23(DkCore.Impl.ArrayData* result, ulong* first, ulong* second) => alha(result, (ulong) *(long*)first, (ulong) *(long*)second, 1UL);

    internal static DkCore.Impl.ArrayData* CreateArrayDataRange24(DkCore.Impl.ArrayData* result, ulong* first, ulong* second) => alha(result, (ulong) *(long*)first, (ulong) *(long*)second, 1UL);

    /// <summary>
    /// Unlike the numbered builders, the first and third values are read from 32-bit slots and
    /// widened to ulong, and the third comes from the caller instead of the fixed 1; e.g. *first =
    /// 7 and *third = 2 reach alha as 7UL and 2UL.
    /// </summary>
    internal static DkCore.Impl.ArrayData* CreateArrayDataWithFlags(DkCore.Impl.ArrayData* result, uint* first, ulong* second, uint* third) => alha(result, (ulong) *first, (ulong) *(long*)second, (ulong) *third);

    internal static DkCore.Impl.ArrayData* CreateArrayDataRange25(DkCore.Impl.ArrayData* result, ulong* first, ulong* second) => alha(result, (ulong) *(long*)first, (ulong) *(long*)second, 1UL);

    internal static DkCore.Impl.ArrayData* CreateArrayDataRange26(DkCore.Impl.ArrayData* result, ulong* first, ulong* second) => alha(result, (ulong) *(long*)first, (ulong) *(long*)second, 1UL);

    internal static DkCore.Impl.ArrayData* CreateArrayDataRange27(DkCore.Impl.ArrayData* result, ulong* first, ulong* second) => alha(result, (ulong) *(long*)first, (ulong) *(long*)second, 1UL);

    internal static void InvokeIndexedCall11(ulong _Idx, CaiNode* _Obj, std.cez* _Func) => abpc(_Idx + 1UL, _Func, _Obj);

    internal static void InvokeIndexedCall12(ulong _Idx, CaiNode* _Obj, std.es.__l3.cak* _Func) => abpd(_Idx + 1UL, _Func, _Obj);

    /// <summary>
    /// Exchanges the pointers stored in the two slots; the StationPlane objects themselves are not
    /// moved or copied.
    /// </summary>
    internal static void SwapStationPlanes(ApBridge.StationPlane** _Left, ApBridge.StationPlane** _Right)
    {
        // The old left value has to be saved first because the next line overwrites *_Left. If
        // both arguments are the same slot, the value ends up unchanged.
        ApBridge.StationPlane* lastPtr = *_Left;
        *_Left = *_Right;
        *_Right = lastPtr;
    }

    internal static void InvokeIndexedCall13(ulong _Idx, BwjNode* _Obj, std.cfa* _Func) => abpf(_Idx + 1UL, _Func, _Obj);

    internal static void InvokeIndexedCall14(ulong _Idx, BwmNode* _Obj, std.cfb* _Func) => abpg(_Idx + 1UL, _Func, _Obj);

    internal static void InvokeIndexedCall15(ulong _Idx, BxlNode* _Obj, std.cen* _Func) => abph(_Idx + 1UL, _Func, _Obj);

    internal static PenKey* ReturnPenIdAsIs(PenKey* _Arg) => _Arg;

    internal static DkCore.Impl.ArrayData* CreateArrayDataRange28(DkCore.Impl.ArrayData* result, ulong* first, ulong* second) => alha(result, (ulong) *(long*)first, (ulong) *(long*)second, 1UL);

    internal static void InvokeIndexedCall16(ulong _Idx, ByteBlock* _Obj, std.cfe* _Func) => abpk(_Idx + 1UL, _Func, _Obj);

    /// <summary>
    /// A plain reinterpretation: the same address comes back typed as long*, and the alternate cast
    /// below behaves identically.
    /// </summary>
    internal static long* CastCffToLong(std.cff* _Source) => (long*) _Source;

    internal static long* CastCffToLongAlt(std.cff* _Source) => (long*) _Source;

    internal static DkGeo.HullImplCurvedData.CurvedHalfedgeData* UnwrapCurvedHalfedgeIterator(DkGeo.HullImplCurvedData.CurvedHalfedgeData** _It) => *_It;

    /// <summary>
    /// SpecialName flags the method as special to tools, in the way operator methods are flagged.
    /// The body copies exactly the first 8 bytes of source into target and returns target, so
    /// assignments can be chained.
    /// </summary>
    [SpecialName]
    internal static DkCore.bcj* CopyAssignBcj(DkCore.bcj* target,DkCore.bcj* source)
    {
      *(long*) target = *(long*)source;
      return target;
    }

    [SpecialName]
    internal static DkCore.cz.__l2.bai* CopyAssignBai(DkCore.cz.__l2.bai* target,DkCore.cz.__l2.bai* source) => target;

    [SpecialName]
    internal static DkCore.cy.__l2.baj* CopyAssignBaj(DkCore.cy.__l2.baj* target,DkCore.cy.__l2.baj* source) => target;

    /// <summary>
    /// Same 8-byte copy as CopyAssignBcj; bytes of bbe beyond the first 8 are not written.
    /// CopyAssignBcn and CopyAssignBcc below work the same way.
    /// </summary>
    [SpecialName]
    internal static DkCore.bbe* CopyAssignBbe(DkCore.bbe* target,
      DkCore.bbe* source)
    {
      *(long*) target = *(long*)source;
      return target;
    }

    [SpecialName]
    internal static DkCore.bcn* CopyAssignBcn(DkCore.bcn* target,DkCore.bcn* source)
    {
      *(long*) target = *(long*)source;
      return target;
    }

    [SpecialName]
    internal static DkCore.bcc* CopyAssignBcc(DkCore.bcc* target, DkCore.bcc* source)
    {
      *(long*) target = *(long*)source;
      return target;
    }

    [SpecialName]
    internal static std.cbm* CopyAssignCbm(std.cbm* target,std.cbm* source) => target;

    [SpecialName]
    internal static std.cbo* CopyAssignCbo(std.cbo* target,std.cbo* source) => target;

    [SpecialName]
    internal static std.cbs* CopyAssignCbs(std.cbs* target,std.cbs* source) => target;

    [SpecialName]
    internal static std.cck* CopyAssignCck(std.cck* target,
      std.cck* source)
    {
      return target;
    }

    [SpecialName]
    internal static std.ccn* CopyAssignCcn(std.ccn* target,std.ccn* source) => target;

    internal static void DestroyCfo(std.cfo* value) { }

    /// <summary>
    /// Takes the handle's first 8 bytes as a RoadwayData pointer and returns it; the handle must be
    /// non-null and readable.
    /// </summary>
    internal static DkGeo.Roadway.RoadwayData* ReadRoadwayDataHandle(std.bvr* handle) => *(DkGeo.Roadway.RoadwayData**)handle;

    /// <summary>
    /// MarshalAs U1 makes the bool cross to native code as one byte. The record's first 8 bytes are
    /// taken as an address, 16 is added, and that address goes to alir with memory_order_acquire;
    /// the method returns true when alir yields more than 1, so 1 gives false and 2 gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSharedBoa(NativeRecord68* record) => Module1.alir(*(long*) record + 16L, std.memory_order.memory_order_acquire) > 1UL;

    /// <summary>
    /// Same test as IsSharedBoa, applied to a different record type; the later IsShared checks
    /// repeat it as well.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSharedBob(NativeRecord104* record) => Module1.alir(*(long*) record + 16L, std.memory_order.memory_order_acquire) > 1UL;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSharedBod(NativeRecord51* record) => Module1.alir(*(long*) record + 16L, std.memory_order.memory_order_acquire) > 1UL;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSharedBoe(NativeRecord50* record) => Module1.alir(*(long*) record + 16L, std.memory_order.memory_order_acquire) > 1UL;

    /// <summary>
    /// Like ReadRoadwayDataHandle: returns the StationPlane pointer stored at the start of the
    /// handle.
    /// </summary>
    internal static ApBridge.StationPlane* ReadStationPlaneHandle(std.bvs* handle) => *(ApBridge.StationPlane**)handle;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSharedBoh(NativeRecord3* record) => Module1.alir(*(long*)record + 16L, std.memory_order.memory_order_acquire) > 1UL;

    /// <summary>
    /// Pointer cast only; no memory is read or converted.
    /// </summary>
    internal static OptionalHandle* CastBnjToBpn(std.bnj* value) => (OptionalHandle*) value;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSharedBog(NativeRecord97* record) => Module1.alir(*(long*) record + 16L, std.memory_order.memory_order_acquire) > 1UL;

    internal static std.cfc* AllocateCfcBuffer(BsnAlias* allocator, ulong _Count)
    {
        // 461168601842738790 is ulong.MaxValue / 40 rounded down, the largest count whose 40-byte
        // product still fits in 64 bits. Larger counts go to xop before the multiply is reached.
        if (_Count > 461168601842738790UL)
            Module1.xop();
        ulong size = _Count * 40UL;
        // Sizes of 4096 bytes or more go to yyd and smaller ones to @new: 102 elements make 4080
        // bytes and use @new, while 103 make 4120 and use yyd.
        if (size >= 4096UL)
            return (std.cfc*) Module1.yyd(size);
        // A zero count yields null with no allocation call at all.
        return size != 0UL ? (std.cfc*) Module1.@new(size) : null;
    }

    internal static std.cfd* AllocateCfdBuffer(NeighborIdCarrier* allocator, ulong _Count)
    {
        // 256204778801521550 is ulong.MaxValue / 72 rounded down, so counts above it cannot have
        // their 72-byte size represented in a ulong.
        if (_Count > 256204778801521550UL)
            Module1.xop();
        ulong size = _Count * 72UL;
        // Same 4096-byte split as AllocateCfcBuffer: 56 elements make 4032 bytes and use @new, 57
        // make 4104 and use yyd, and zero gives null.
        if (size >= 4096UL)
            return (std.cfd*) Module1.yyd(size);
        return size != 0UL ? (std.cfd*) Module1.@new(size) : null;
    }

    /// <summary>
    /// Reinterprets the pointer as HashNode*; the pointed-to data is neither read nor converted.
    /// </summary>
    internal static HashNode* CastBgjToHm(std.bgj* value) => (HashNode*) value;

    internal static std.bgj* ReturnBgjAsIs(std.bgj* _Arg) => _Arg;

    internal static std.bnj* ReturnBnjAsIs(std.bnj* _Arg) => _Arg;

    /// <summary>
    /// The identity helpers from here down to ReturnStationPlaneAsIs hand back exactly the pointer
    /// they receive.
    /// </summary>
    internal static DkGeo.CurveLoop2d* ReturnCurveLoop2dAsIs(DkGeo.CurveLoop2d* _Arg) => _Arg;

    internal static DkGeo.Roadway.LineData* ReturnLineDataAsIs(DkGeo.Roadway.LineData* _Val) => _Val;

    internal static ItemHandle* ReturnBoqAsIs(ItemHandle* _Arg) => _Arg;

    internal static DkGeo.Roadway.ArcData* ReturnArcDataAsIs(DkGeo.Roadway.ArcData* _Val) => _Val;

    internal static NodeHandle* ReturnBopAsIs(NodeHandle* _Arg) => _Arg;

    internal static DkGeo.Roadway.ClothoidData* ReturnClothoidDataAsIs(DkGeo.Roadway.ClothoidData* _Val) => _Val;

    internal static SlotHandle* ReturnBooAsIs(SlotHandle* _Arg) => _Arg;

    internal static DkGeo.Station* ReturnStationAsIs(DkGeo.Station* _Arg) => _Arg;

    internal static DkGeo.Angle* ReturnAngleAsIs(DkGeo.Angle* _Arg) => _Arg;

    internal static ApBridge.StationPlaneType* ReturnStationPlaneTypeAsIs(ApBridge.StationPlaneType* _Arg) => _Arg;

    internal static ApBridge.StationPlane* ReturnStationPlaneAsIs(ApBridge.StationPlane* _Val) => _Val;

    internal static DkGeo.Roadway.RoadwayDataErrorInfo* ReturnRoadwayErrorAsIs(DkGeo.Roadway.RoadwayDataErrorInfo* _Arg) => _Arg;

    internal static void DestroyRoadwayErrorPointerRange(
      DkGeo.Roadway.RoadwayDataErrorInfo** _First,
      DkGeo.Roadway.RoadwayDataErrorInfo** _Last)
    {
    }

    /// <summary>
    /// Copies the pointer held in the _UIt slot into the _It slot, after which both slots refer to
    /// the same element; the other Assign iterator helpers do the same for their types.
    /// </summary>
    internal static void AssignRoadwayErrorIterator(
      DkGeo.Roadway.RoadwayDataErrorInfo** _It,
      DkGeo.Roadway.RoadwayDataErrorInfo** _UIt)
    {
      *_It = *_UIt;
    }

    internal static CursorTarget* ReturnBocAsIs(CursorTarget* _Arg) => _Arg;

    internal static void DestroyBocPointerRange(CursorTarget** _First, CursorTarget** _Last) { }

    internal static void AssignBocIterator(CursorTarget** _It, CursorTarget** _UIt) => *_It = *_UIt;

    internal static DkGeo.Gradient.GradientDataErrorInfo* ReturnGradientErrorAsIs(
      DkGeo.Gradient.GradientDataErrorInfo* _Arg)
    {
      return _Arg;
    }

    /// <summary>
    /// No statements; the pointer slots in the range are neither read nor changed.
    /// </summary>
    internal static void DestroyGradientErrorPointerRange(
      DkGeo.Gradient.GradientDataErrorInfo** _First,
      DkGeo.Gradient.GradientDataErrorInfo** _Last)
    {
    }

    internal static void AssignGradientErrorIterator(
      DkGeo.Gradient.GradientDataErrorInfo** _It,
      DkGeo.Gradient.GradientDataErrorInfo** _UIt)
    {
      *_It = *_UIt;
    }

    internal static DkGeo.Gradient.GradientData* ReturnGradientDataAsIs(DkGeo.Gradient.GradientData* _Arg) => _Arg;

    internal static void DestroyGradientDataPointerRange(
      DkGeo.Gradient.GradientData** _First,
      DkGeo.Gradient.GradientData** _Last)
    {
    }

    internal static void AssignGradientDataIterator(
      DkGeo.Gradient.GradientData** _It,
      DkGeo.Gradient.GradientData** _UIt)
    {
      *_It = *_UIt;
    }

    internal static ApBridge.GlobalGuidingCurveDialogEntry* ReturnGuidingEntryAsIs(
      ApBridge.GlobalGuidingCurveDialogEntry* _Arg)
    {
      return _Arg;
    }

    /// <summary>
    /// Forwards target and source to alih in the same order and returns its result.
    /// </summary>
    internal static ApBridge.GlobalGuidingCurveDialogEntry* ConstructGuidingEntryFrom(
      ApBridge.GlobalGuidingCurveDialogEntry* target,
      ApBridge.GlobalGuidingCurveDialogEntry* source) =>
      Module1.alih(target, source);

    internal static void DestroyGuidingEntryPointerRange(
      ApBridge.GlobalGuidingCurveDialogEntry** _First,
      ApBridge.GlobalGuidingCurveDialogEntry** _Last)
    {
    }

    internal static void AssignGuidingEntryIterator(
      ApBridge.GlobalGuidingCurveDialogEntry** _It,
      ApBridge.GlobalGuidingCurveDialogEntry** _UIt)
    {
      *_It = *_UIt;
    }

    internal static void DestroyIntPointerRange(int** _First, int** _Last) { }

    internal static void DestroyIntRange(int* _First, int* _Last) { }

    /// <summary>
    /// Copies one int and returns target, so the result can feed another assignment.
    /// </summary>
    internal static int* AssignIntValue(int* target, int* source)
    {
      *target = *source;
      return target;
    }

    internal static void AssignIntIterator(int** _It, int** _UIt) => *_It = *_UIt;

    internal static void DestroyCurveLoopPointerRange(DkGeo.CurveLoop2d** _First, DkGeo.CurveLoop2d** _Last) { }

    internal static void AssignCurveLoopIterator(DkGeo.CurveLoop2d** _It, DkGeo.CurveLoop2d** _UIt) => *_It = *_UIt;

    internal static BofItem* ReturnBofAsIs(BofItem* _Arg) => _Arg;

    internal static void DestroyBofPointerRange(BofItem** _First, BofItem** _Last) { }

    internal static void AssignBofIterator(BofItem** _It, BofItem** _UIt) => *_It = *_UIt;

    internal static void DestroyBxfPointerRange(ArrayHandle** _First, ArrayHandle** _Last) { }

    internal static void AssignBxfIterator(ArrayHandle** _It, ArrayHandle** _UIt) => *_It = *_UIt;

    internal static void DestroyLoopIndexPointerRange(DkGeo.LoopIndex** _First, DkGeo.LoopIndex** _Last) { }

    internal static void AssignLoopIndexIterator(DkGeo.LoopIndex** _It, DkGeo.LoopIndex** _UIt) => *_It = *_UIt;

    internal static void DestroySegmentationRegionPointerRange(DkGeo.SegmentationRegion** _First, DkGeo.SegmentationRegion** _Last) { }

    internal static void AssignSegmentationRegionIterator(DkGeo.SegmentationRegion** _It, DkGeo.SegmentationRegion** _UIt) => *_It = *_UIt;

    internal static void DestroyBsbPointerRange(NativeRecord52** _First, NativeRecord52** _Last) { }

    internal static void AssignBsbIterator(NativeRecord52** _It, NativeRecord52** _UIt) => *_It = *_UIt;

    /// <summary>
    /// Empty, like the other pointer-range Destroy helpers; neither slot is dereferenced.
    /// </summary>
    internal static void DestroyHullCachePointerRange(
      DkGeo.HullImplLoopData.Cache** _First,
      DkGeo.HullImplLoopData.Cache** _Last)
    {
    }

    internal static void AssignHullCacheIterator(
      DkGeo.HullImplLoopData.Cache** _It,
      DkGeo.HullImplLoopData.Cache** _UIt)
    {
      *_It = *_UIt;
    }

    internal static void DestroyHullLoopPointerRange(DkGeo.HullLoopData** _First, DkGeo.HullLoopData** _Last) { }

    internal static void AssignHullLoopIterator(DkGeo.HullLoopData** _It, DkGeo.HullLoopData** _UIt) => *_It = *_UIt;

    /// <summary>
    /// Empty as well: the FaceCache pointer slots between _First and _Last are left as they are.
    /// </summary>
    internal static void DestroyFaceCachePointerRange(
      DkGeo.HullImplFaceData.FaceCache** _First,
      DkGeo.HullImplFaceData.FaceCache** _Last)
    {
    }
}
