/*
 * Pointer-level helpers in the partial Module1 class that work on native memory: curved hull
 * geometry records, variant-like slots, owning pointer slots and styled components. Most members
 * return an argument unchanged, reinterpret a pointer as another struct type, or write a value
 * into a caller-supplied location and return that location so calls can be chained. The Emplace
 * and AssignFrom overloads are picked by the type of their tag argument. Emplace never reads the
 * tag value; AssignFrom reads it only when it dereferences it to forward to Emplace, ptv or ptx.
 * The array helpers share one block layout of three 8-byte header words followed by 8-byte slots:
 * AllocateArray sizes the block, ElementAt skips the header, and IsUnused reads the header word at
 * byte 16. Owning pointer slots are moved by reading the old pointer and then zeroing the source.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ApIfc;
using isocpp_p0201.detail;



internal partial class Module1
{
	/// <summary>
	/// Returns its argument unchanged. The one-argument PassThrough, PassThrough2, PassThrough3 and
	/// PassThrough4 overloads in this class all have this body and differ only in the pointer type
	/// they accept and return.
	/// </summary>
	internal static unsafe Geometry.Curve2dSegment* PassThrough(Geometry.Curve2dSegment* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Reinterprets the pointer with no address adjustment, so the RegionAlias view starts at the
	/// same byte as the NativeRecord95. Every CastTo, CastTo2, CastTo3 and CastToHash in this class
	/// works the same way, which holds only while both layouts begin at that address.
	/// </summary>
	internal static unsafe StandardNative.RegionAlias* CastTo3(StandardNative.NativeRecord95* _Self)
	{
		return (StandardNative.RegionAlias*)_Self;
	}

	/// <summary>
	/// Returns the first argument and never reads the second, so the result always aliases
	/// _Context.
	/// </summary>
	internal static unsafe StandardNative.RegionAlias* PassThrough(StandardNative.RegionAlias* _Context, StandardNative.RegionAlias* _Al)
	{
		return _Context;
	}

	/// <summary>
	/// Same body as the overload above: _Other is not read and _Context is returned as is.
	/// SpecialName only marks the name in metadata and does not change what the body does.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe StandardNative.RegionAlias* PassThrough2(StandardNative.RegionAlias* _Context, StandardNative.RegionAlias* _Other)
	{
		return _Context;
	}

	internal static unsafe StandardNative.RegionAlias* CastTo(StandardNative.RegionBase* _Self)
	{
		return (StandardNative.RegionAlias*)_Self;
	}

	/// <summary>
	/// MarshalAs makes the bool cross interop as a single byte. The body inverts rhd's answer
	/// through a byte: when rhd returns true the byte is 0 and the result is false, and when rhd
	/// returns false the byte is 1 and the result is true. _Comp is not read.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsNotEqual(StandardNative.cmt* _Comp, DkCore.DetailId* _Keyval1, DkCore.DetailId* _Keyval2)
	{
		return ((byte)(rhd(_Keyval1, _Keyval2) == false ? 1 : 0)) != 0;
	}

	internal static unsafe StandardNative.ayl* PassThrough(StandardNative.ayl* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Requests (capacity + 3) * 8 bytes from pta: one 8-byte slot per element plus three header
	/// words. For example, capacity 5 asks for 64 bytes, of which the first 24 are the header that
	/// ElementAt skips. The memory, the size, the capacity and a constant 1 then go to
	/// AllocateArrayBlock, whose result is returned.
	/// </summary>
	internal static unsafe DkCore.Impl.ArrayData* AllocateArray(ulong size, ulong capacity)
	{
		return AllocateArrayBlock((DkCore.Impl.ArrayData*)pta((capacity + (ulong)3) * (ulong)8), size, capacity, 1);
	}

	/// <summary>
	/// Uses the same (capacity + 3) * 8 byte count and the same AllocateArrayBlock call as
	/// AllocateArray. The only difference is that the raw memory comes from pyy instead of pta.
	/// </summary>
	internal static unsafe DkCore.Impl.ArrayData* AllocateArray2(ulong size, ulong capacity)
	{
		return AllocateArrayBlock((DkCore.Impl.ArrayData*)pyy((capacity + (ulong)3) * (ulong)8), size, capacity, 1);
	}

	internal static unsafe StandardNative.ayl* PassThrough2(StandardNative.ayl* _Val)
	{
		return _Val;
	}

	internal static unsafe StandardNative.bbc* PassThrough(StandardNative.bbc* _Arg)
	{
		return _Arg;
	}

	internal static unsafe StandardNative.bbd* PassThrough(StandardNative.bbd* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The tag only selects this overload and is never read. The slot memory is viewed as a
	/// VertexId and passed to ric as the destination, with _Arg second. The same slot pointer is
	/// returned so the caller can chain on it.
	/// </summary>
	internal static unsafe StandardNative.TagSlot* Emplace(StandardNative.TagSlot* _Location, StandardNative.bbd _Variant, Geometry.CurvePolygon2d.VertexId* _Arg)
	{
		ric((Geometry.CurvePolygon2d.VertexId*)_Location, _Arg);
		return _Location;
	}

	/// <summary>
	/// Same shape as the overload above, but with ldt: the TagSlot is viewed as an eh and passed to
	/// ldt with _Arg. The WordRef, EhPtr, BufferView, VariantValue, CurvedFaceRef, GuidRef,
	/// RegionIdRef and EhRef overloads that call ldt follow this pattern and differ only in the
	/// slot and tag types.
	/// </summary>
	internal static unsafe StandardNative.TagSlot* Emplace(StandardNative.TagSlot* _Location, StandardNative.bbc _Variant, StandardNative.eh* _Arg)
	{
		ldt((StandardNative.eh*)_Location, _Arg);
		return _Location;
	}

	/// <summary>
	/// Copies exactly 8 bytes from _Arg into the first word of the slot as a raw long. Bytes after
	/// the first word are not written.
	/// </summary>
	internal static unsafe StandardNative.WordRef* CopyPointer(StandardNative.WordRef* _Location, StandardNative.bbb _Variant, ulong* _Arg)
	{
		*(long*)_Location = *(long*)_Arg;
		return _Location;
	}

	internal static unsafe StandardNative.WordRef* Emplace(StandardNative.WordRef* _Location, StandardNative.bbd _Variant, StandardNative.eh* _Arg)
	{
		ldt((StandardNative.eh*)_Location, _Arg);
		return _Location;
	}

	internal static unsafe StandardNative.EhPtr* Emplace(StandardNative.EhPtr* _Location, StandardNative.bbb _Variant, StandardNative.eh* _Arg)
	{
		ldt((StandardNative.eh*)_Location, _Arg);
		return _Location;
	}

	/// <summary>
	/// Hands over the stored pointer. The old value is read first and then the slot is set to 0, so
	/// the caller receives the previous pointer and the slot afterwards reads as empty. With the
	/// two steps reversed, the method would always return 0.
	/// </summary>
	internal static unsafe isocpp_p0201.detail.cfn* Release(StandardNative.cbl* _Fun)
	{
		cfn* p = (cfn*)*(long*)_Fun;
		*(long*)_Fun = 0L;
		return p;
	}

	/// <summary>
	/// HullVertexId version of Emplace: the slot is viewed as a HullVertexId and written through
	/// rin.
	/// </summary>
	internal static unsafe StandardNative.TagSlot* Emplace(StandardNative.TagSlot* _Location, StandardNative.bba _Variant, Geometry.HullVertexId* _Arg)
	{
		rin((Geometry.HullVertexId*)_Location, _Arg);
		return _Location;
	}

	/// <summary>
	/// Same raw reinterpretation as the other casts; the Hash view shares the cnt's starting
	/// address.
	/// </summary>
	internal static unsafe DkCore.DetailIdTree.Hash* CastToHash(StandardNative.cnt* _Self)
	{
		return (DkCore.DetailIdTree.Hash*)_Self;
	}

	internal static unsafe StandardNative.cnv* CastTo(StandardNative.cnu* _Self)
	{
		return (StandardNative.cnv*)_Self;
	}

	/// <summary>
	/// Returns rhd's answer directly. _Self is never read, so the result depends only on the two
	/// keys as rhd compares them. IsNotEqual above returns the inverse of the same rhd call.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsEqual(StandardNative.cnv* _Self, DkCore.DetailId* _Left, DkCore.DetailId* _Right)
	{
		return rhd(_Left, _Right);
	}

	/// <summary>
	/// Passes both range bounds and the destination to qby and returns whatever pointer qby
	/// produces.
	/// </summary>
	internal static unsafe Geometry.HullImplCurvedData.CurvedLoopData* CopyRange(Geometry.HullImplCurvedData.CurvedLoopData* _First, Geometry.HullImplCurvedData.CurvedLoopData* _Last, Geometry.HullImplCurvedData.CurvedLoopData* _Dest)
	{
		return qby(_First, _Last, _Dest);
	}

	/// <summary>
	/// Loads the CurvedLoopData pointer stored in the iterator slot.
	/// </summary>
	internal static unsafe Geometry.HullImplCurvedData.CurvedLoopData* Dereference(Geometry.HullImplCurvedData.CurvedLoopData** _It)
	{
		return *_It;
	}

	/// <summary>
	/// Subtracts the raw addresses held in the two slots and shifts the difference right by 3,
	/// which counts 8-byte steps. For example, slots holding 0x1000 and 0x1028 are 40 bytes apart,
	/// giving 5. The shift is arithmetic on a signed long, so a _Last below _First gives a negative
	/// count: -16 bytes gives -2.
	/// </summary>
	internal static unsafe long CountBetween(Geometry.HullImplCurvedData.CurvedLoopData** _First, Geometry.HullImplCurvedData.CurvedLoopData** _Last)
	{
		return (*(long*)_Last - *(long*)_First) >> 3;
	}

	internal static unsafe Geometry.HullImplCurvedData.CurvedLoopData* AdvanceIterator(Geometry.HullImplCurvedData.CurvedLoopData** _It, long _Off)
	{
		return *_It;
	}

	internal static unsafe Geometry.HullEdgeId* PassThrough(Geometry.HullEdgeId* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Swaps a new pointer into the slot and returns the old one. The current value is captured
	/// before the slot is overwritten with the pointer read through _Newoff; without that order the
	/// new value would be returned.
	/// </summary>
	internal static unsafe StandardNative.chr* Exchange(StandardNative.chr** _Wherep, void** _Newoff)
	{
		ulong result = *(ulong*)_Wherep;
		*(long*)_Wherep = (long)(ulong)(*_Newoff);
		return (StandardNative.chr*)result;
	}

	internal static unsafe StandardNative.bbg* PassThrough(StandardNative.bbg* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The OriginTag argument carries no data that is stored. The slot is returned without any
	/// write; the BipOriginTag and monostate overloads below do the same.
	/// </summary>
	internal static unsafe StandardNative.BufferView* Emplace(StandardNative.BufferView* _Location, StandardNative.bbb _Variant, Geometry.VertexId.OriginTag* _Arg)
	{
		return _Location;
	}

	internal static unsafe StandardNative.BufferView* Emplace(StandardNative.BufferView* _Location, StandardNative.bbc _Variant, Geometry.VertexId.BipOriginTag* _Arg)
	{
		return _Location;
	}

	internal static unsafe StandardNative.BufferView* Emplace(StandardNative.BufferView* _Location, StandardNative.bbd _Variant, StandardNative.eh* _Arg)
	{
		ldt((StandardNative.eh*)_Location, _Arg);
		return _Location;
	}

	internal static unsafe StandardNative.VariantValue* Emplace(StandardNative.VariantValue* _Location, StandardNative.bbb _Variant, StandardNative.monostate* _Arg)
	{
		return _Location;
	}

	/// <summary>
	/// Same raw 8-byte copy as CopyPointer above, this time into a VariantValue slot.
	/// </summary>
	internal static unsafe StandardNative.VariantValue* CopyPointer(StandardNative.VariantValue* _Location, StandardNative.bbc _Variant, ulong* _Arg)
	{
		*(long*)_Location = *(long*)_Arg;
		return _Location;
	}

	internal static unsafe StandardNative.VariantValue* Emplace(StandardNative.VariantValue* _Location, StandardNative.bba _Variant, StandardNative.eh* _Arg)
	{
		ldt((StandardNative.eh*)_Location, _Arg);
		return _Location;
	}

	internal static unsafe StandardNative.CurvedFaceRef* Emplace(StandardNative.CurvedFaceRef* _Location, StandardNative.bbb _Variant, StandardNative.eh* _Arg)
	{
		ldt((StandardNative.eh*)_Location, _Arg);
		return _Location;
	}

	/// <summary>
	/// VertexId version for BufferView: the slot is filled through ric, as in the TagSlot overload.
	/// </summary>
	internal static unsafe StandardNative.BufferView* Emplace(StandardNative.BufferView* _Location, StandardNative.bba _Variant, Geometry.CurvePolygon2d.VertexId* _Arg)
	{
		ric((Geometry.CurvePolygon2d.VertexId*)_Location, _Arg);
		return _Location;
	}

	/// <summary>
	/// The AssignFrom overloads take the tag by pointer rather than by value. This one reads
	/// neither the tag nor _Arg and returns the slot untouched.
	/// </summary>
	internal static unsafe StandardNative.BufferView* AssignFrom(StandardNative.BufferView* _Location, StandardNative.bbc* _Variant, Geometry.VertexId.BipOriginTag* _Arg)
	{
		return _Location;
	}

	internal static unsafe StandardNative.BufferView* AssignFrom(StandardNative.BufferView* _Location, StandardNative.bbd* _Variant, StandardNative.eh* _Arg)
	{
		ldt((StandardNative.eh*)_Location, _Arg);
		return _Location;
	}

	internal static unsafe StandardNative.VariantValue* AssignFrom(StandardNative.VariantValue* _Location, StandardNative.bbb* _Variant, StandardNative.monostate* _Arg)
	{
		return _Location;
	}

	/// <summary>
	/// Raw 8-byte assignment into the first word of the slot, matching CopyPointer. The tag pointer
	/// is not read.
	/// </summary>
	internal static unsafe StandardNative.VariantValue* AssignPointerValue(StandardNative.VariantValue* _Location, StandardNative.bbc* _Variant, ulong* _Arg)
	{
		*(long*)_Location = *(long*)_Arg;
		return _Location;
	}

	/// <summary>
	/// Dereferences the tag and forwards to the Emplace overload that takes a bba by value, so the
	/// result is the _Location that Emplace returns.
	/// </summary>
	internal static unsafe StandardNative.VariantValue* AssignFrom(StandardNative.VariantValue* _Location, StandardNative.bba* _Variant, StandardNative.eh* _Arg)
	{
		return Emplace(_Location, *_Variant, _Arg);
	}

	internal static unsafe StandardNative.CurvedFaceRef* AssignFrom(StandardNative.CurvedFaceRef* _Location, StandardNative.bbb* _Variant, StandardNative.eh* _Arg)
	{
		ldt((StandardNative.eh*)_Location, _Arg);
		return _Location;
	}

	internal static unsafe StandardNative.SegmentRef* AssignFrom(StandardNative.SegmentRef* _Location, StandardNative.bbb* _Variant, Geometry.CurvePolygon2d.SegmentId* _Arg)
	{
		rid((Geometry.CurvePolygon2d.SegmentId*)_Location, _Arg);
		return _Location;
	}

	/// <summary>
	/// Forwards to the bba Emplace for BufferView, which writes through ric.
	/// </summary>
	internal static unsafe StandardNative.BufferView* AssignFrom(StandardNative.BufferView* _Location, StandardNative.bba* _Variant, Geometry.CurvePolygon2d.VertexId* _Arg)
	{
		return Emplace(_Location, *_Variant, _Arg);
	}

	/// <summary>
	/// Dereferences the bbg tag and lets ptv perform the write, returning ptv's result instead of
	/// _Location directly.
	/// </summary>
	internal static unsafe StandardNative.BufferView* AssignFrom(StandardNative.BufferView* _Location, StandardNative.bbg* _Variant, Geometry.CurveSegmentVertexPosition* _Arg)
	{
		return ptv(_Location, *_Variant, _Arg);
	}

	/// <summary>
	/// Same forwarding as above, but ptx receives the SegmentationFace argument.
	/// </summary>
	internal static unsafe StandardNative.PlanarRef* AssignFrom(StandardNative.PlanarRef* _Location, StandardNative.bbc* _Variant, Geometry.HullImplCurvedData.SegmentationFace* _Arg)
	{
		return ptx(_Location, *_Variant, _Arg);
	}

	/// <summary>
	/// Views both NeighborId pointers as bii and passes them to nrh, destination first, then
	/// returns the destination. AssignNeighborId further down has the identical body.
	/// </summary>
	internal static unsafe Geometry.FaceId.NeighborId* AssignNeighborId2(Geometry.FaceId.NeighborId* _Location, Geometry.FaceId.NeighborId* _Right)
	{
		nrh((StandardNative.bii*)_Location, (StandardNative.bii*)_Right);
		return _Location;
	}

	/// <summary>
	/// Views the slot as a HullCurvedFaceId and writes it through rhv. The Emplace overloads for
	/// CurvedFaceAlias and for CurvedFaceRef with a bbc tag use the same call.
	/// </summary>
	internal static unsafe StandardNative.CurvedFaceRef* AssignFrom(StandardNative.CurvedFaceRef* _Location, StandardNative.bbc* _Variant, Geometry.HullCurvedFaceId* _Arg)
	{
		rhv((Geometry.HullCurvedFaceId*)_Location, _Arg);
		return _Location;
	}

	/// <summary>
	/// Writes a HullEdgeId into the slot through rim. The Emplace overloads for EdgeRef and
	/// SegmentRef share this body.
	/// </summary>
	internal static unsafe StandardNative.SegmentRef* AssignFrom(StandardNative.SegmentRef* _Location, StandardNative.bbc* _Variant, Geometry.HullEdgeId* _Arg)
	{
		rim((Geometry.HullEdgeId*)_Location, _Arg);
		return _Location;
	}

	internal static unsafe StandardNative.TagSlot* Emplace(StandardNative.TagSlot* _Location, StandardNative.bbb _Variant, Geometry.VertexId.BipOriginTag* _Arg)
	{
		return _Location;
	}

	internal static unsafe StandardNative.CurvedFaceAlias* Emplace(StandardNative.CurvedFaceAlias* _Location, StandardNative.bbb _Variant, Geometry.HullCurvedFaceId* _Arg)
	{
		rhv((Geometry.HullCurvedFaceId*)_Location, _Arg);
		return _Location;
	}

	internal static unsafe StandardNative.EdgeRef* Emplace(StandardNative.EdgeRef* _Location, StandardNative.bbb _Variant, Geometry.HullEdgeId* _Arg)
	{
		rim((Geometry.HullEdgeId*)_Location, _Arg);
		return _Location;
	}

	/// <summary>
	/// Emplace2 and Emplace for ColorRef have identical bodies: the slot is viewed as a Color and
	/// filled by rjf. The PenRef Emplace, Emplace2, AssignFrom and AssignFrom2 overloads repeat the
	/// same call.
	/// </summary>
	internal static unsafe StandardNative.ColorRef* Emplace2(StandardNative.ColorRef* _Location, StandardNative.bbb _Variant, DkCore.Color* _Arg)
	{
		rjf((DkCore.Color*)_Location, _Arg);
		return _Location;
	}

	internal static unsafe StandardNative.ColorRef* Emplace(StandardNative.ColorRef* _Location, StandardNative.bbb _Variant, DkCore.Color* _Arg)
	{
		rjf((DkCore.Color*)_Location, _Arg);
		return _Location;
	}

	internal static unsafe StandardNative.CurvedFaceRef* PassThrough(StandardNative.CurvedFaceRef* _Arg)
	{
		return _Arg;
	}

	internal static unsafe StandardNative.CurvedRef* PassThrough(StandardNative.CurvedRef* _Arg)
	{
		return _Arg;
	}

	internal static unsafe Geometry.HullCurvedFaceId.PlanarFace* PassThrough2(Geometry.HullCurvedFaceId.PlanarFace* _Arg)
	{
		return _Arg;
	}

	internal static unsafe StandardNative.BufferView* PassThrough(StandardNative.BufferView* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Copies the 8-byte pointer value from _UIt into _It and returns nothing. The VertexIndex and
	/// CurvedLoopData overloads do the same.
	/// </summary>
	internal static unsafe void CopyPointer(ApIfc.BcfStyledComponent** _It, ApIfc.BcfStyledComponent** _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	/// <summary>
	/// Writes 0 into the first word so the slot reads as a null pointer, then returns the same
	/// slot.
	/// </summary>
	internal static unsafe StandardNative.cbl* ClearPointer(StandardNative.cbl* _Self)
	{
		*(long*)_Self = 0L;
		return _Self;
	}

	/// <summary>
	/// Moves the owned pointer from _Right to _Self. _Right's pointer is read, _Right is set to 0,
	/// and only then is the pointer passed to psj with _Self. Because of this order, _Right already
	/// reads as empty by the time psj runs.
	/// </summary>
	internal static unsafe StandardNative.cbl* MoveFrom(StandardNative.cbl* _Self, StandardNative.cbl* _Right)
	{
		cfn* mgr = (cfn*)*(long*)_Right;
		*(long*)_Right = 0L;
		psj(_Self, mgr);
		return _Self;
	}

	internal static unsafe StandardNative.cbl* PassThrough(StandardNative.cbl* _Arg)
	{
		return _Arg;
	}

	internal static unsafe Geometry.VertexIndex* Dereference(Geometry.VertexIndex** _It)
	{
		return *_It;
	}

	/// <summary>
	/// Returns the previous cfn pointer after storing the pointer read through _Nfn. The overload
	/// at the later Exchange takes a typed cfn** source but follows the same read-then-write order.
	/// </summary>
	internal static unsafe isocpp_p0201.detail.cfn* Exchange(isocpp_p0201.detail.cfn** _Whchp, void** _Nfn)
	{
		cfn* result = *_Whchp;
		*(long*)_Whchp = (long)(ulong)(*_Nfn);
		return result;
	}

	internal static unsafe void CopyPointer(StandardNative.chr** _Left, StandardNative.chr** _Right)
	{
		*(long*)_Left = *(long*)_Right;
	}

	internal static unsafe StandardNative.cjf* PassThrough(StandardNative.cjf* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns the pointer stored in the slot.
	/// </summary>
	internal static unsafe Geometry.VertexIndex* AdvanceIterator(Geometry.VertexIndex** _It, long _Off)
	{
		return *_It;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe Geometry.FaceId.NeighborId* AssignNeighborId(Geometry.FaceId.NeighborId* _Location, Geometry.FaceId.NeighborId* _Right)
	{
		nrh((StandardNative.bii*)_Location, (StandardNative.bii*)_Right);
		return _Location;
	}

	internal static unsafe Geometry.VertexId.OriginTag* PassThrough(Geometry.VertexId.OriginTag* _Arg)
	{
		return _Arg;
	}

	internal static unsafe Geometry.VertexId.BipOriginTag* PassThrough(Geometry.VertexId.BipOriginTag* _Arg)
	{
		return _Arg;
	}

	internal static unsafe StandardNative.BufferView* AssignFrom(StandardNative.BufferView* _Location, StandardNative.bbb* _Variant, Geometry.VertexId.OriginTag* _Arg)
	{
		return _Location;
	}

	internal static unsafe Geometry.CurvePolygon2d.SegmentId* PassThrough(Geometry.CurvePolygon2d.SegmentId* _Arg)
	{
		return _Arg;
	}

	internal static unsafe StandardNative.SegmentRef* PassThrough(StandardNative.SegmentRef* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Delegates to the runtime helper __std_max_element_8, which scans 8-byte elements from _First
	/// up to _Last. The false third argument selects unsigned comparison, matching the ulong
	/// element type. For example, over {3, 9, 1} the returned pointer addresses the 9.
	/// </summary>
	internal static unsafe ulong* FindMaxElement(ulong* _First, ulong* _Last, StandardNative.ec _Pred)
	{
		return (ulong*)__std_max_element_8((void*)_First, (void*)_Last, false);
	}

	internal static unsafe ulong* Dereference(ulong** _Tuple)
	{
		return *_Tuple;
	}

	/// <summary>
	/// Same swap as the earlier cfn Exchange: the old pointer is captured before the 8-byte store
	/// of the new one.
	/// </summary>
	internal static unsafe isocpp_p0201.detail.cfn* Exchange(isocpp_p0201.detail.cfn** _Whchp, isocpp_p0201.detail.cfn** _Nfn)
	{
		cfn* result = *_Whchp;
		*(long*)_Whchp = *(long*)_Nfn;
		return result;
	}

	internal static unsafe ApIfc.BcfStyledComponent* PassThrough(ApIfc.BcfStyledComponent* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Zeroes the first word and returns the slot. The _Zero_then_variadic_args_t tag only selects
	/// this overload.
	/// </summary>
	internal static unsafe StandardNative.FaceRef* ClearPointer(StandardNative.FaceRef* _Self, StandardNative._Zero_then_variadic_args_t _Tag)
	{
		*(long*)_Self = 0L;
		return _Self;
	}

	internal static unsafe StandardNative.FaceAlias* PassThrough(StandardNative.FaceAlias* _Arg)
	{
		return _Arg;
	}

	internal static unsafe StandardNative.chr** PassThrough(StandardNative.chr** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The same 8-byte pointer copy as CopyPointer, but returns _Left so the caller can chain on
	/// it.
	/// </summary>
	internal static unsafe StandardNative.chr** CopyPointer2(StandardNative.chr** _Left, StandardNative.chr** _Right)
	{
		*(long*)_Left = *(long*)_Right;
		return _Left;
	}

	internal static unsafe void NoOp(Geometry.VertexIndex** _First, Geometry.VertexIndex** _Last)
	{
	}

	internal static unsafe void NoOp2(Geometry.VertexIndex* _First, Geometry.VertexIndex* _Last)
	{
	}

	/// <summary>
	/// Passes the VertexIndex range bounds and destination to qac and returns its result.
	/// </summary>
	internal static unsafe Geometry.VertexIndex* CopyRange(Geometry.VertexIndex* _First, Geometry.VertexIndex* _Last, Geometry.VertexIndex* _Dest)
	{
		return qac(_First, _Last, _Dest);
	}

	internal static unsafe Geometry.VertexIndex* Dereference2(Geometry.VertexIndex** _It)
	{
		return *_It;
	}

	/// <summary>
	/// Same address-difference count as the CurvedLoopData overload: the byte gap is shifted right
	/// by 3, so a 24-byte gap gives 3.
	/// </summary>
	internal static unsafe long CountBetween(Geometry.VertexIndex** _First, Geometry.VertexIndex** _Last)
	{
		return (*(long*)_Last - *(long*)_First) >> 3;
	}

	/// <summary>
	/// Reads capacity and size through their pointers as 64-bit values and passes them, with the
	/// constant 1, to AllocateArrayBlock. Unlike AllocateArray, nothing is allocated here: the
	/// block at _Ptr comes from the caller.
	/// </summary>
	internal static unsafe DkCore.Impl.ArrayData* CreateArray(DkCore.Impl.ArrayData* _Ptr, ulong* _Size, ulong* _Capacity)
	{
		ulong capacity = (ulong)(*(long*)_Capacity);
		ulong size = (ulong)(*(long*)_Size);
		return AllocateArrayBlock(_Ptr, size, capacity, 1);
	}

	internal static unsafe void NoOp(StandardNative.TagSlot* _Self)
	{
	}

	internal static unsafe void NoOp(StandardNative.EdgeRef* _Self)
	{
	}

	internal static unsafe void NoOp(StandardNative.SegmentationRef* _Self)
	{
	}

	internal static unsafe void NoOp(StandardNative.GuidRef* _Self)
	{
	}

	internal static unsafe void NoOp(StandardNative.EhPtr* _Self)
	{
	}

	internal static unsafe void NoOp(StandardNative.CurvedFaceAlias* _Self)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsUnused(DkCore.LoopBlock* _Self)
	{
		return AtomicLoadFlag((StandardNative.bvo*)(*(long*)_Self + 16L), StandardNative.memory_order.memory_order_acquire) == 0ul;
	}

	/// <summary>
	/// Adds (idx + 3) * 8 to the block address held in *_Self, skipping the three header words. For
	/// example, idx 0 lands at byte 24 and idx 2 at byte 40. idx is not compared with any size
	/// here, so keeping it in range is up to the caller.
	/// </summary>
	internal static unsafe Geometry.HullImplCurvedData.CurvedLoopData* ElementAt(DkCore.LoopBlock* _Self, ulong idx)
	{
		return (Geometry.HullImplCurvedData.CurvedLoopData*)((long)((idx + 3) * 8L) + *(long*)_Self);
	}

	internal static unsafe Geometry.HalfedgeIndex* PassThrough(Geometry.HalfedgeIndex* _Val)
	{
		return _Val;
	}

	internal static unsafe Geometry.CurvePolygon2d.VertexId* PassThrough(Geometry.CurvePolygon2d.VertexId* _Arg)
	{
		return _Arg;
	}

	internal static unsafe Geometry.CurveSegmentVertexPosition* PassThrough(Geometry.CurveSegmentVertexPosition* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same body as CreateArray: size and capacity are read through their pointers and the caller's
	/// block is passed to AllocateArrayBlock with the constant 1.
	/// </summary>
	internal static unsafe DkCore.Impl.ArrayData* CreateArray2(DkCore.Impl.ArrayData* _Ptr, ulong* _Size, ulong* _Capacity)
	{
		ulong capacity = (ulong)(*(long*)_Capacity);
		ulong size = (ulong)(*(long*)_Size);
		return AllocateArrayBlock(_Ptr, size, capacity, 1);
	}

	internal static unsafe void NoOp(StandardNative.cop* _Self)
	{
	}

	internal static unsafe void NoOp(StandardNative.EhRef* _Self)
	{
	}

	/// <summary>
	/// Returns _Reg and ignores _Self. The NativeRecord96 overload further down behaves the same
	/// way.
	/// </summary>
	internal static unsafe StandardNative.cdl* PassThrough(StandardNative.NativeRecord95* _Self, StandardNative.cdl* _Reg)
	{
		return _Reg;
	}

	internal static unsafe DkCore.HalfedgeBlock* CastTo2(StandardNative.SegmentationFaceRef* _Obj)
	{
		return (DkCore.HalfedgeBlock*)_Obj;
	}

	/// <summary>
	/// Returns _Context and never reads _Al, like the RegionAlias overload.
	/// </summary>
	internal static unsafe StandardNative.HalfedgeAlias* PassThrough(StandardNative.HalfedgeAlias* _Context, StandardNative.HalfedgeAlias* _Al)
	{
		return _Context;
	}

	internal static unsafe StandardNative.cdl* CastTo(StandardNative.NativeRecord95* _Self)
	{
		return (StandardNative.cdl*)_Self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe StandardNative.HalfedgeAlias* PassThrough2(StandardNative.HalfedgeAlias* _Context, StandardNative.HalfedgeAlias* _Other)
	{
		return _Context;
	}

	internal static unsafe StandardNative.EhRef* Emplace(StandardNative.EhRef* _Location, StandardNative.bbb _Variant, StandardNative.eh* _Arg)
	{
		ldt((StandardNative.eh*)_Location, _Arg);
		return _Location;
	}

	internal static unsafe StandardNative.SegmentationFaceRef* CastTo(StandardNative.SegmentationBase* _Self)
	{
		return (StandardNative.SegmentationFaceRef*)_Self;
	}

	internal static unsafe DkCore.LoopBlock* CastTo3(StandardNative.SegmentationFaceRef* _Obj)
	{
		return (DkCore.LoopBlock*)_Obj;
	}

	internal static unsafe StandardNative.SegmentationFaceRef* PassThrough(StandardNative.SegmentationFaceRef* _Obj)
	{
		return _Obj;
	}

	internal static unsafe DkCore.HalfedgeBlock* CastTo(StandardNative.HalfedgeRef* _Self)
	{
		return (DkCore.HalfedgeBlock*)_Self;
	}

	internal static unsafe StandardNative.HalfedgeAlias* CastTo(StandardNative.HalfedgeBase* _Self)
	{
		return (StandardNative.HalfedgeAlias*)_Self;
	}

	internal static unsafe StandardNative.GuidRef* Emplace(StandardNative.GuidRef* _Location, StandardNative.bbc _Variant, StandardNative.eh* _Arg)
	{
		ldt((StandardNative.eh*)_Location, _Arg);
		return _Location;
	}

	internal static unsafe StandardNative.EhRef* Emplace(StandardNative.EhRef* _Location, StandardNative.bbc _Variant, Geometry.CurvePolygon2d.VertexId* _Arg)
	{
		ric((Geometry.CurvePolygon2d.VertexId*)_Location, _Arg);
		return _Location;
	}

	internal static unsafe StandardNative.EhRef* Emplace(StandardNative.EhRef* _Location, StandardNative.bbd _Variant, Geometry.HullVertexId* _Arg)
	{
		rin((Geometry.HullVertexId*)_Location, _Arg);
		return _Location;
	}

	/// <summary>
	/// Copies only the first 4 bytes, as an int, from the position into the slot. The remaining
	/// bytes of the slot keep their previous contents.
	/// </summary>
	internal static unsafe StandardNative.EhRef* CopyInt(StandardNative.EhRef* _Location, StandardNative.bba _Variant, Geometry.CurveSegmentVertexPosition* _Arg)
	{
		*(int*)_Location = *(int*)_Arg;
		return _Location;
	}

	internal static unsafe ApIfc.BcfStyledComponent** PassThrough(ApIfc.BcfStyledComponent** _Arg)
	{
		return _Arg;
	}

	internal static unsafe ApIfc.BcfStyledComponent* PassThrough4(ApIfc.BcfStyledComponent* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Delegates to wbv and returns its result. AssignFrom for BcfStyledComponent makes the same
	/// call but discards the return value.
	/// </summary>
	internal static unsafe ApIfc.BcfStyledComponent* Exchange(ApIfc.BcfStyledComponent* _Location, ApIfc.BcfStyledComponent* _Right)
	{
		return wbv(_Location, _Right);
	}

	/// <summary>
	/// Delegates to mtq and returns its result. AssignFrom2 for BcfStyledComponent makes the same
	/// call without returning anything.
	/// </summary>
	internal static unsafe ApIfc.BcfStyledComponent* MoveFrom(ApIfc.BcfStyledComponent* _Location, ApIfc.BcfStyledComponent* _Right)
	{
		return mtq(_Location, _Right);
	}

	internal static unsafe Geometry.VertexIndex* Dereference3(Geometry.VertexIndex** _Val)
	{
		return *_Val;
	}

	internal static unsafe Geometry.VertexIndex* Dereference4(Geometry.VertexIndex** _Val)
	{
		return *_Val;
	}

	internal static unsafe Geometry.VertexIndex** PassThrough(Geometry.VertexIndex** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void NoOp(Geometry.HullImplCurvedData.CurvedLoopData** _First, Geometry.HullImplCurvedData.CurvedLoopData** _Last)
	{
	}

	internal static unsafe void CopyPointer(Geometry.VertexIndex** _It, Geometry.VertexIndex** _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	internal static unsafe void CopyPointer(Geometry.HullImplCurvedData.CurvedLoopData** _It, Geometry.HullImplCurvedData.CurvedLoopData** _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	internal static unsafe void NoOp(StandardNative.PolygonVertexRef* _Self)
	{
	}

	internal static unsafe StandardNative.cdf* PassThrough(StandardNative.NativeRecord96* _Self, StandardNative.cdf* _Reg)
	{
		return _Reg;
	}

	internal static unsafe StandardNative.cdf* CastTo(StandardNative.NativeRecord96* _Self)
	{
		return (StandardNative.cdf*)_Self;
	}

	internal static unsafe StandardNative.cdf* CastTo(StandardNative.cht* _Self)
	{
		return (StandardNative.cdf*)_Self;
	}

	/// <summary>
	/// Same ric write as the other VertexId Emplace overloads, with the slot parameter named _Self.
	/// </summary>
	internal static unsafe StandardNative.PolygonVertexRef* Emplace(StandardNative.PolygonVertexRef* _Self, StandardNative.bbb _Variant, Geometry.CurvePolygon2d.VertexId* _Arg)
	{
		ric((Geometry.CurvePolygon2d.VertexId*)_Self, _Arg);
		return _Self;
	}

	/// <summary>
	/// Passes _Idx + 1 to qdh, so index 0 arrives there as 1. The function object comes before the
	/// target object in that call, which is the reverse of this method's parameter order.
	/// </summary>
	internal static unsafe void InvokeAtIndex(ulong _Idx, StandardNative.SegmentationFaceRef* _Obj, StandardNative.cpe* _Func)
	{
		qdh(_Idx + 1, _Func, _Obj);
	}

	internal static unsafe void NoOp(Geometry.VertexIndex* _First, Geometry.VertexIndex* _Last)
	{
	}

	internal static unsafe void NoOp(StandardNative.WordRef* _Self)
	{
	}

	/// <summary>
	/// Reads the first 8 bytes of the baz as a pointer to ulong and returns that pointer.
	/// </summary>
	internal static unsafe ulong* Dereference(StandardNative.baz* _Self)
	{
		return *(ulong**)_Self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsUnused(DkCore.VertexBlock* _Self)
	{
		return AtomicLoadFlag((StandardNative.bvo*)(*(long*)_Self + 16L), StandardNative.memory_order.memory_order_acquire) == 0ul;
	}

	/// <summary>
	/// Views the slot as a SegmentId and writes it through rid, like the matching AssignFrom
	/// overload.
	/// </summary>
	internal static unsafe StandardNative.SegmentRef* Emplace(StandardNative.SegmentRef* _Location, StandardNative.bbb _Variant, Geometry.CurvePolygon2d.SegmentId* _Arg)
	{
		rid((Geometry.CurvePolygon2d.SegmentId*)_Location, _Arg);
		return _Location;
	}

	internal static unsafe StandardNative.RegionIdRef* Emplace(StandardNative.RegionIdRef* _Location, StandardNative.bbc _Variant, StandardNative.eh* _Arg)
	{
		ldt((StandardNative.eh*)_Location, _Arg);
		return _Location;
	}

	internal static unsafe StandardNative.PenRef* Emplace(StandardNative.PenRef* _Location, StandardNative.bbc _Variant, DkCore.Color* _Arg)
	{
		rjf((DkCore.Color*)_Location, _Arg);
		return _Location;
	}

	internal static unsafe StandardNative.CurvedFaceRef* Emplace(StandardNative.CurvedFaceRef* _Location, StandardNative.bbc _Variant, Geometry.HullCurvedFaceId* _Arg)
	{
		rhv((Geometry.HullCurvedFaceId*)_Location, _Arg);
		return _Location;
	}

	internal static unsafe StandardNative.SegmentRef* Emplace(StandardNative.SegmentRef* _Location, StandardNative.bbc _Variant, Geometry.HullEdgeId* _Arg)
	{
		rim((Geometry.HullEdgeId*)_Location, _Arg);
		return _Location;
	}

	internal static unsafe StandardNative.PenRef* Emplace2(StandardNative.PenRef* _Location, StandardNative.bbc _Variant, DkCore.Color* _Arg)
	{
		rjf((DkCore.Color*)_Location, _Arg);
		return _Location;
	}

	internal static unsafe StandardNative.PenRef* PassThrough(StandardNative.PenRef* _Val)
	{
		return _Val;
	}

	internal static unsafe DkDraw.PenId* PassThrough(DkDraw.PenId* _Arg)
	{
		return _Arg;
	}

	internal static unsafe StandardNative.PlanarRef* PassThrough(StandardNative.PlanarRef* _Val)
	{
		return _Val;
	}

	internal static unsafe Geometry.HullImplCurvedData.PlanarFace* PassThrough(Geometry.HullImplCurvedData.PlanarFace* _Arg)
	{
		return _Arg;
	}

	internal static unsafe DkDraw.PenId* PassThrough2(DkDraw.PenId* _Arg)
	{
		return _Arg;
	}

	internal static unsafe StandardNative.RegionIdRef* PassThrough(StandardNative.RegionIdRef* _Val)
	{
		return _Val;
	}

	internal static unsafe Geometry.SegmentationRegionIndex* PassThrough(Geometry.SegmentationRegionIndex* _Arg)
	{
		return _Arg;
	}

	internal static unsafe StandardNative.RegionIdRef* AssignFrom(StandardNative.RegionIdRef* _Location, StandardNative.bbc* _Variant, StandardNative.eh* _Arg)
	{
		ldt((StandardNative.eh*)_Location, _Arg);
		return _Location;
	}

	internal static unsafe DkCore.CommandId* PassThrough(DkCore.CommandId* _Val)
	{
		return _Val;
	}

	internal static unsafe Geometry.CurveLoop2d* PassThrough(Geometry.CurveLoop2d* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Delegates the assignment to rip and returns rip's pointer rather than _Location directly.
	/// </summary>
	internal static unsafe Geometry.CurveLoop2d* AssignFrom(Geometry.CurveLoop2d* _Location, Geometry.CurveLoop2d* _Right)
	{
		return rip(_Location, _Right);
	}

	internal static unsafe StandardNative.Block16_031* PassThrough(StandardNative.Block16_031* _Val)
	{
		return _Val;
	}

	internal static unsafe StandardNative.cmn* PassThrough(StandardNative.cmn* _Arg)
	{
		return _Arg;
	}

	internal static unsafe DkProp.Property* PassThrough(DkProp.Property* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Delegates the Property assignment to ril and returns its result.
	/// </summary>
	internal static unsafe DkProp.Property* AssignFrom(DkProp.Property* _Location, DkProp.Property* _Right)
	{
		return ril(_Location, _Right);
	}

	internal static unsafe Geometry.LoopIndex* PassThrough(Geometry.LoopIndex* _Val)
	{
		return _Val;
	}

	internal static unsafe Geometry.SegmentationRegion* PassThrough(Geometry.SegmentationRegion* _Val)
	{
		return _Val;
	}

	internal static unsafe DkCore.CommandIterBlock* PassThrough(DkCore.CommandIterBlock* _Val)
	{
		return _Val;
	}

	internal static unsafe DkCore.CommandIterBlock* AssignFrom(DkCore.CommandIterBlock* _Location, DkCore.CommandIterBlock* _Right)
	{
		// Delegates the assignment to nbt and returns its result.
		return nbt(_Location, _Right);
	}

	internal static unsafe Geometry.HullLoopData* PassThrough(Geometry.HullLoopData* _Val)
	{
		return _Val;
	}

	internal static unsafe Geometry.HullImplFaceData.FaceCache* PassThrough(Geometry.HullImplFaceData.FaceCache* _Val)
	{
		return _Val;
	}

	internal static unsafe Geometry.FaceAttributesIndex* AssignFrom(Geometry.FaceAttributesIndex* _Location, Geometry.FaceAttributesIndex* _Right)
	{
		// Delegates to plc and returns its result.
		return plc(_Location, _Right);
	}

	internal static unsafe DkCore.IndexBlock* AssignFrom(DkCore.IndexBlock* _Location, DkCore.IndexBlock* _Right)
	{
		// Delegates to naq and returns its result.
		return naq(_Location, _Right);
	}

	internal static unsafe void NoOp(Geometry.FaceIndex* _Location)
	{
	}

	internal static unsafe Geometry.Curve2dSegment* AssignFrom(Geometry.Curve2dSegment* _Location, Geometry.Curve2dSegment* _Right)
	{
		// Delegates to rik and returns its result.
		return rik(_Location, _Right);
	}

	internal static unsafe Geometry.SurfaceQualityId* PassThrough(Geometry.SurfaceQualityId* _Val)
	{
		return _Val;
	}

	internal static unsafe Geometry.Plane* PassThrough(Geometry.Plane* _Val)
	{
		return _Val;
	}

	internal static unsafe Geometry.Point3d* PassThrough(Geometry.Point3d* _Val)
	{
		return _Val;
	}

	internal static unsafe DkCore.DetailId* PassThrough(DkCore.DetailId* _Val)
	{
		return _Val;
	}

	internal static unsafe DkCore.DetailId* AssignFrom(DkCore.DetailId* _Location, DkCore.DetailId* _Right)
	{
		// Delegates the DetailId assignment to rhb and returns its result.
		return rhb(_Location, _Right);
	}

	internal static unsafe StandardNative.bbf* PassThrough(StandardNative.bbf* _Arg)
	{
		return _Arg;
	}

	internal static unsafe Geometry.HullVertexId* PassThrough(Geometry.HullVertexId* _Arg)
	{
		return _Arg;
	}

	internal static unsafe DkCore.Color* PassThrough(DkCore.Color* _Arg)
	{
		return _Arg;
	}

	internal static unsafe StandardNative.PenRef* AssignFrom(StandardNative.PenRef* _Location, StandardNative.bbc* _Variant, DkCore.Color* _Arg)
	{
		rjf((DkCore.Color*)_Location, _Arg);
		return _Location;
	}

	internal static unsafe Geometry.HullImplCurvedData.SegmentationFace* PassThrough(Geometry.HullImplCurvedData.SegmentationFace* _Arg)
	{
		return _Arg;
	}

	internal static unsafe Geometry.HullCurvedFaceId* PassThrough(Geometry.HullCurvedFaceId* _Arg)
	{
		return _Arg;
	}

	internal static unsafe DkCore.Color* PassThrough2(DkCore.Color* _Arg)
	{
		return _Arg;
	}

	internal static unsafe StandardNative.PenRef* AssignFrom2(StandardNative.PenRef* _Location, StandardNative.bbc* _Variant, DkCore.Color* _Arg)
	{
		rjf((DkCore.Color*)_Location, _Arg);
		return _Location;
	}

	/// <summary>
	/// All four AssignRange overloads (bdu, bdv, bdw and bdx) reinterpret both sides as bdy, pass
	/// them to qau with the destination first, and return _Self. They differ only in the pointer
	/// types they accept.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe StandardNative.bdu* AssignRange(StandardNative.bdu* _Self, StandardNative.bdu* _Other)
	{
		qau((StandardNative.bdy*)_Self, (StandardNative.bdy*)_Other);
		return _Self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe StandardNative.bdv* AssignRange(StandardNative.bdv* _Self, StandardNative.bdv* _Other)
	{
		qau((StandardNative.bdy*)_Self, (StandardNative.bdy*)_Other);
		return _Self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe StandardNative.bdw* AssignRange(StandardNative.bdw* _Self, StandardNative.bdw* _Other)
	{
		qau((StandardNative.bdy*)_Self, (StandardNative.bdy*)_Other);
		return _Self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe StandardNative.bdx* AssignRange(StandardNative.bdx* _Self, StandardNative.bdx* _Other)
	{
		qau((StandardNative.bdy*)_Self, (StandardNative.bdy*)_Other);
		return _Self;
	}

	internal static unsafe ulong* PassThrough(ulong* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Same unsigned scan through __std_max_element_8 as the overload that takes a predicate
	/// argument.
	/// </summary>
	internal static unsafe ulong* FindMaxElement(ulong* _First, ulong* _Last)
	{
		return (ulong*)__std_max_element_8((void*)_First, (void*)_Last, false);
	}

	internal static unsafe ApIfc.BcfStyledComponent* PassThrough2(ApIfc.BcfStyledComponent* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Calls wbv and drops its return value. Exchange exposes the same call with its result.
	/// </summary>
	internal static unsafe void AssignFrom(ApIfc.BcfStyledComponent* _Obj, ApIfc.BcfStyledComponent* _Right)
	{
		wbv(_Obj, _Right);
	}

	internal static unsafe ApIfc.BcfStyledComponent* PassThrough3(ApIfc.BcfStyledComponent* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Calls mtq and drops its return value. MoveFrom exposes the same call with its result.
	/// </summary>
	internal static unsafe void AssignFrom2(ApIfc.BcfStyledComponent* _Obj, ApIfc.BcfStyledComponent* _Right)
	{
		mtq(_Obj, _Right);
	}

	internal static unsafe Geometry.FaceIndex* PassThrough(Geometry.FaceIndex* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void NoOp2(Geometry.VertexIndex** _First, Geometry.VertexIndex** _Last)
	{
	}

	/// <summary>
	/// Has the same body as CastTo3 for SegmentationFaceRef: a plain reinterpretation as LoopBlock
	/// at the same address.
	/// </summary>
	internal static unsafe DkCore.LoopBlock* CastTo(StandardNative.SegmentationFaceRef* _Obj)
	{
		return (DkCore.LoopBlock*)_Obj;
	}

	internal static unsafe StandardNative.HalfedgeAlias* CastTo2(StandardNative.NativeRecord96* _Self)
	{
		return (StandardNative.HalfedgeAlias*)_Self;
	}

	internal static unsafe StandardNative.cdl* CastTo(StandardNative.chv* _Self)
	{
		return (StandardNative.cdl*)_Self;
	}

	internal static unsafe StandardNative.RegionAlias* PassThrough(StandardNative.RegionAlias* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reinterprets the NativeRecord95 as NativeRecord126 at the same address, like the other casts
	/// here.
	/// </summary>
	internal static unsafe StandardNative.NativeRecord126* CastTo2(StandardNative.NativeRecord95* _Self)
	{
		return (StandardNative.NativeRecord126*)_Self;
	}
}
