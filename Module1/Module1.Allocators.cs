/*
 * Low-level helpers that work on raw native structs through pointers. Most of them store, copy,
 * swap or return the single pointer held in a struct's first word, or reinterpret one pointer type
 * as another without touching memory. The allocation helpers check an element count against a
 * bound so that the byte-size multiplication cannot wrap, then pick a routine by size band: zero
 * bytes gives null, up to 4095 bytes goes to @new, and 4096 or more goes to mec. The Release,
 * Construct and CopyAssign helpers cast their arguments and forward them to native routines. Two
 * converters copy geometry values into the BCF Point3D and Vector3D structs. Order matters for the
 * paired helpers: an Assign or Init call writes the first word that the matching Release call
 * later reads.
 */
using System.Runtime.InteropServices;

using BCF_Manager;

using DkCore;
using Geometry;

internal partial class Module1 {
	/// <summary>
	/// Reads the pointer that AssignNodeAllocator or CopyAssignNodeAllocator stored in self's first
	/// word and passes it to lhk with obj and a count of 1. If neither has run, lhk receives
	/// whatever that word happens to hold.
	/// </summary>
	internal static unsafe void ReleaseSingleNode(nlohmann.ao.__l2.aoi* self, nlohmann.wz* obj) {
		lhk(*(StandardNative.wy**)self, obj, 1uL);
	}

	/// <summary>
	/// Writes __alloc into self's first word and returns self so the call can be chained.
	/// ReleaseSingleNode later reads this same word.
	/// </summary>
	internal static unsafe nlohmann.ao.__l2.aoi* AssignNodeAllocator(nlohmann.ao.__l2.aoi* self, StandardNative.wy* __alloc) {
		*(StandardNative.wy**)self = __alloc;
		return self;
	}

	/// <summary>
	/// Edge counterpart of ReleaseSingleNode: the pointer held in the first word of the edge holder
	/// goes to lhm, together with obj and a count of 1.
	/// </summary>
	internal static unsafe void ReleaseSingleEdge(nlohmann.aoj* self, StandardNative.xc* obj) {
		lhm(*(StandardNative.xb**)self, obj, 1uL);
	}

	/// <summary>
	/// Writes the pointer that ReleaseSingleEdge later reads; it must run before any release
	/// through this holder.
	/// </summary>
	internal static unsafe nlohmann.aoj* AssignEdgeAllocator(nlohmann.aoj* self, StandardNative.xb* __alloc) {
		*(StandardNative.xb**)self = __alloc;
		return self;
	}

	/// <summary>
	/// Face counterpart: the first word of self is read as an xe pointer and passed to lho with obj
	/// and a count of 1.
	/// </summary>
	internal static unsafe void ReleaseSingleFace(nlohmann.aok* self, StandardNative.xf* obj) {
		lho(*(StandardNative.xe**)self, obj, 1uL);
	}

	internal static unsafe nlohmann.aok* AssignFaceAllocator(nlohmann.aok* self, StandardNative.xe* __alloc) {
		*(StandardNative.xe**)self = __alloc;
		return self;
	}

	/// <summary>
	/// Item counterpart: the ra pointer set by AssignItemAllocator goes to lib with obj and a count
	/// of 1.
	/// </summary>
	internal static unsafe void ReleaseSingleItem(nlohmann.am.__l2.aol* self, StandardNative.eh* obj) {
		lib(*(StandardNative.ra**)self, obj, 1uL);
	}

	internal static unsafe nlohmann.am.__l2.aol* AssignItemAllocator(nlohmann.am.__l2.aol* self, StandardNative.ra* __alloc) {
		*(StandardNative.ra**)self = __alloc;
		return self;
	}

	/// <summary>
	/// Nothing is copied from other, and neither struct changes; the call only returns self.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe StandardNative.aat* AssignVectorSlot(StandardNative.aat* self, StandardNative.aat* other) {
		return self;
	}

	/// <summary>
	/// The record's first word is a byte pointer, and lkw is called only when that pointer is
	/// non-null. A record whose first word is zero is therefore passed over without any call.
	/// </summary>
	internal static unsafe void ReleaseBufferIfAllocated(StandardNative.NativeRecord86* self) {
		byte* _Ptr = *(byte**)self;
		if (_Ptr != null) {
			lkw(_Ptr);
		}
	}

	/// <summary>
	/// A requested capacity above 256204778801521550 reaches mhb before mhc is called.
	/// MaxSmallCapacity returns the same bound, so a caller can test against it ahead of time.
	/// </summary>
	internal static unsafe void ReserveCapacity(StandardNative.zo* self, ulong _Newcapacity) {
		if (_Newcapacity > 256204778801521550uL) {
			mhb();
		}
		mhc(self, _Newcapacity);
	}

	internal static unsafe char* AllocateCharBuffer(StandardNative.ty* self, ulong _Count) {
		if (_Count > 9223372036854775807uL) {
			kul();
		}
		ulong _Size = _Count * 2;
		void* _Ptr;
		if (_Size >= 4096) {
			_Ptr = mec(_Size);
		} else {
			if (_Size == 0) {
				_Ptr = null;
			} else {
				_Ptr = @new(_Size);
			}
		}
		return (char*)_Ptr;
	}

	/// <summary>
	/// Each of the four CastTo…Allocator helpers changes only the static pointer type; the returned
	/// address is the same as self.
	/// </summary>
	internal static unsafe nlohmann.am.__l2.aol* CastToItemAllocator(StandardNative.app* self) {
		return (nlohmann.am.__l2.aol*)self;
	}

	internal static unsafe nlohmann.aok* CastToFaceAllocator(StandardNative.apq* self) {
		return (nlohmann.aok*)self;
	}

	internal static unsafe nlohmann.aoj* CastToEdgeAllocator(StandardNative.apr* self) {
		return (nlohmann.aoj*)self;
	}

	internal static unsafe nlohmann.ao.__l2.aoi* CastToNodeAllocator(StandardNative.aps* self) {
		return (nlohmann.ao.__l2.aoi*)self;
	}

	/// <summary>
	/// Returns a fixed bound without reading self. ReserveCapacity tests the same value, and so do
	/// AllocateRecords and ByteCountFor72, where it is the largest count whose size at 72 bytes
	/// each fits in a ulong.
	/// </summary>
	internal static unsafe ulong MaxSmallCapacity(StandardNative.zo* self) {
		return 256204778801521550uL;
	}

	/// <summary>
	/// Returns the float stored at offset 0 of self. AsFloatPointer returns the address of that
	/// same float rather than its value.
	/// </summary>
	internal static unsafe float ReadFloat(StandardNative.zt* self) {
		return *(float*)self;
	}

	/// <summary>
	/// Returns a constant bound without reading self. MaxItemCount returns the same figure for aau.
	/// </summary>
	internal static unsafe ulong MaxEdgeCount(StandardNative.aae* self) {
		return 153722867280912930uL;
	}

	/// <summary>
	/// lup runs on the guard's target only when that target is non-null. Writing null into the
	/// guard's first word before this call turns it into a no-op.
	/// </summary>
	internal static unsafe void ReleaseClearGuard(StandardNative.zt._Clear_guard* self) {
		byte* _Ptr = *(byte**)self;
		if (_Ptr != null) {
			lup(_Ptr);
		}
	}

	/// <summary>
	/// Stores the target in the guard's first word, which ReleaseClearGuard later reads; this must
	/// run first.
	/// </summary>
	internal static unsafe StandardNative.zt._Clear_guard* InitClearGuard(StandardNative.zt._Clear_guard* self, StandardNative.zt* _Target_) {
		*(StandardNative.zt**)self = _Target_;
		return self;
	}

	/// <summary>
	/// Reads the pointer held in self's first word and steps 16 bytes past it; self itself is not
	/// offset. For example, a stored address of 0x1000 yields 0x1010.
	/// </summary>
	internal static unsafe StandardNative.ajs* OffsetPastHeader(StandardNative.ig* self) {
		return (StandardNative.ajs*)((byte*)(*(void**)self) + 16);
	}

	/// <summary>
	/// Same bound as MaxSmallCapacity; the allocator argument is not read.
	/// </summary>
	internal static unsafe ulong MaxRecordCount(StandardNative.aar* allocator) {
		return 256204778801521550uL;
	}

	/// <summary>
	/// Constant bound that ignores self; MaxVectorCount returns the same value for aat.
	/// </summary>
	internal static unsafe ulong MaxByteCount(StandardNative.aad* self) {
		return 2305843009213693951uL;
	}

	internal static unsafe float* AsFloatPointer(StandardNative.zt* self) {
		return (float*)self;
	}

	internal static unsafe ulong MaxItemCount(StandardNative.aau* allocator) {
		return 153722867280912930uL;
	}

	internal static unsafe StandardNative.aat* CastToVector(StandardNative.aas* self) {
		return (StandardNative.aat*)self;
	}

	internal static unsafe ulong MaxVectorCount(StandardNative.aat* allocator) {
		return 2305843009213693951uL;
	}

	internal static unsafe float* AsFloatPointerFromNode(StandardNative.agc* self) {
		return (float*)self;
	}

	/// <summary>
	/// This and the other PassThrough helpers return their argument unchanged and read nothing
	/// behind it.
	/// </summary>
	internal static unsafe toml.ot* PassThroughTomlPointer(toml.ot* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// The allocator argument is ignored; ldt does all the work from source into _Ptr.
	/// ConstructItemAt makes the same call but returns ldt's result.
	/// </summary>
	internal static unsafe void ConstructItemRange(StandardNative.ra* allocator, StandardNative.eh* _Ptr, StandardNative.eh* source) {
		ldt(_Ptr, source);
	}

	internal static unsafe nlohmann.rc* PassThroughRc(nlohmann.rc* _Val) {
		return _Val;
	}

	/// <summary>
	/// Passes the location to mjk together with a zero second argument.
	/// </summary>
	internal static unsafe void InitializeLocation(StandardNative.ww* _Location) {
		mjk(_Location, 0u);
	}

	/// <summary>
	/// The body is empty, so the pointer-to-pointer is neither read nor cleared.
	/// </summary>
	internal static unsafe void NoOpPointerRelease(StandardNative.NativeRecord117** _Obj) {
	}

	/// <summary>
	/// Runs only mif. DeleteHeaderBlock runs the same mif before it optionally hands the block to
	/// delete.
	/// </summary>
	internal static unsafe void DestroyHeaderBlock(StandardNative.ajs* _Location) {
		mif(_Location);
	}

	/// <summary>
	/// The tag parameter only selects this overload and is never read. The pointer found at *_Val
	/// goes into self's first word, so _Val must point at readable storage.
	/// </summary>
	internal static unsafe StandardNative.zj* ConstructZeroThenValue(StandardNative.zj* self, StandardNative._Zero_then_variadic_args_t tag, StandardNative.zl** _Val) {
		*(StandardNative.zl**)self = *_Val;
		return self;
	}

	/// <summary>
	/// Same pattern for zm: the tag is unread and *_Val is copied into self's first word.
	/// </summary>
	internal static unsafe StandardNative.zm* ConstructZeroThenBuffer(StandardNative.zm* self, StandardNative._Zero_then_variadic_args_t tag, StandardNative.zo** _Val) {
		*(StandardNative.zo**)self = *_Val;
		return self;
	}

	internal static unsafe StandardNative.ig* PassThroughIg(StandardNative.ig* _Arg) {
		return _Arg;
	}

	internal static unsafe StandardNative.aau* PassThroughAau(StandardNative.aau* _Arg) {
		return _Arg;
	}

	internal static unsafe toml.ot** PassThroughTomlPointerRef(toml.ot** _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Iterator and sentinel are read the same way: each call returns the pointer stored at the
	/// given address.
	/// </summary>
	internal static unsafe toml.ot* DereferenceTomlIterator(toml.ot** _It) {
		return *_It;
	}

	internal static unsafe toml.ot* DereferenceTomlSentinel(toml.ot** _Se) {
		return *_Se;
	}

	/// <summary>
	/// Returns the negation of lsl(_Keyval1, _Keyval2), so it is true whenever lsl does not order
	/// the first key before the second, equal keys included. The self argument is unused.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsKeyNotLess(StandardNative.agc* self, StandardNative.eh* _Keyval1, StandardNative.eh* _Keyval2) {
		return !lsl(_Keyval1, _Keyval2);
	}

	/// <summary>
	/// Returns self; the allocator is not read and nothing is written.
	/// </summary>
	internal static unsafe StandardNative.agd* ReturnSelfAgd(StandardNative.agd* self, StandardNative.aau* allocator) {
		return self;
	}

	internal static unsafe nlohmann.rc** PassThroughRcRef(nlohmann.rc** _Arg) {
		return _Arg;
	}

	internal static unsafe sbyte** PassThroughSbytePtrRef(sbyte** _Arg) {
		return _Arg;
	}

	internal static unsafe nlohmann.wz* PassThroughWz(nlohmann.wz* _Arg) {
		return _Arg;
	}

	internal static unsafe StandardNative.xc* PassThroughXc(StandardNative.xc* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Edge counterpart of ConstructItemRange: the allocator is ignored and lir copies source into
	/// _Ptr.
	/// </summary>
	internal static unsafe void ConstructEdgeRange(StandardNative.xb* allocator, StandardNative.xc* _Ptr, StandardNative.xc* source) {
		lir(_Ptr, source);
	}

	internal static unsafe StandardNative.xf* PassThroughXf(StandardNative.xf* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Swaps the pointer and returns the previous value. The old pointer is read before the new one
	/// is written, so the two steps cannot change order. For example, if *_Val held A and *_New_val
	/// held B, afterwards *_Val holds B and A is returned.
	/// </summary>
	internal static unsafe StandardNative.NativeRecord117* ExchangeHeadPointer(StandardNative.NativeRecord117** _Val, void** _New_val) {
		StandardNative.NativeRecord117* _Result = *_Val;
		*_Val = (StandardNative.NativeRecord117*)(*_New_val);
		return _Result;
	}

	/// <summary>
	/// Same read-then-write exchange as ExchangeHeadPointer, applied to an ade pointer.
	/// </summary>
	internal static unsafe StandardNative.ade* ExchangeAdePointer(StandardNative.ade** _Val, void** _New_val) {
		StandardNative.ade* _Result = *_Val;
		*_Val = (StandardNative.ade*)(*_New_val);
		return _Result;
	}

	/// <summary>
	/// Copies the pointer from source into *_Obj and returns nothing; AssignAdeRef does the same
	/// but returns _Location.
	/// </summary>
	internal static unsafe void AssignAdePointer(StandardNative.ade** _Obj, StandardNative.ade** source) {
		*_Obj = *source;
	}

	/// <summary>
	/// Uses the same bound and doubling as AllocateCharBuffer but only returns the byte count and
	/// allocates nothing; for example, 10 gives 20.
	/// </summary>
	internal static ulong ByteCountForDoubledSize(ulong _Count) {
		if (_Count > 9223372036854775807uL) {
			kul();
		}
		return _Count * 2;
	}

	/// <summary>
	/// Reads the count through the pointer and forwards it to AllocateRecords, so that method's
	/// bound and size bands apply unchanged.
	/// </summary>
	internal static unsafe toml.ot* AllocateRecordsFromPointer(StandardNative.aar* _Al, ulong* _Count) {
		return AllocateRecords(_Al, *_Count);
	}

	/// <summary>
	/// mif always runs. delete is called with a size of 104 bytes only when bit 0 of flags is set.
	/// self is returned in both cases; when bit 0 was set, the memory behind it has been passed to
	/// delete and the result must not be dereferenced.
	/// </summary>
	internal static unsafe void* DeleteHeaderBlock(StandardNative.ajs* self, uint flags) {
		mif(self);
		if ((flags & 1u) != 0u) {
			delete(self, 104uL);
		}
		return self;
	}

	/// <summary>
	/// Copies one pointer-sized word from other into self. Any bytes past that first word are left
	/// as they are; AssignAjn, AssignAjo and AssignAjp do the same.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe nlohmann.ajm* AssignAjm(nlohmann.ajm* self, nlohmann.ajm* other) {
		*(void**)self = *(void**)other;
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe nlohmann.ajn* AssignAjn(nlohmann.ajn* self, nlohmann.ajn* other) {
		*(void**)self = *(void**)other;
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe nlohmann.al.__l2.ajo* AssignAjo(nlohmann.al.__l2.ajo* self, nlohmann.al.__l2.ajo* other) {
		*(void**)self = *(void**)other;
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe nlohmann.an.__l2.ajp* AssignAjp(nlohmann.an.__l2.ajp* self, nlohmann.an.__l2.ajp* other) {
		*(void**)self = *(void**)other;
		return self;
	}

	internal static unsafe toml.ot* AllocateRecords(StandardNative.aar* self, ulong _Count) {
		if (_Count > 256204778801521550uL) {
			kul();
		}
		ulong _Size = _Count * 72;
		void* _Ptr;
		if (_Size >= 4096) {
			_Ptr = mec(_Size);
		} else {
			if (_Size == 0) {
				_Ptr = null;
			} else {
				_Ptr = @new(_Size);
			}
		}
		return (toml.ot*)_Ptr;
	}

	/// <summary>
	/// Writes _Where into the first word of result and returns result; self is not read.
	/// </summary>
	internal static unsafe StandardNative.aqm* ConstructIteratorAt(StandardNative.aae* self, StandardNative.aqm* result, StandardNative.ade* _Where) {
		*(StandardNative.ade**)result = _Where;
		return result;
	}

	internal static unsafe StandardNative.aqn* CastToAqn(StandardNative.ank* self) {
		return (StandardNative.aqn*)self;
	}

	/// <summary>
	/// Returns lsl's result directly; IsKeyNotLess is its negation for the same pair of arguments.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsKeyLess(StandardNative.aqn* self, StandardNative.eh* _Left, StandardNative.eh* _Right) {
		return lsl(_Left, _Right);
	}

	internal static unsafe StandardNative.ec* CastToEc(StandardNative.NativeRecord94* self) {
		return (StandardNative.ec*)self;
	}

	/// <summary>
	/// Stores node in the iterator's first word and ignores container. InitIteratorFromNodeQq does
	/// the same for aqq.
	/// </summary>
	internal static unsafe StandardNative.aqm* InitIteratorFromNode(StandardNative.aqm* self, StandardNative.ade* node, StandardNative.aha* container) {
		*(StandardNative.ade**)self = node;
		return self;
	}

	internal static unsafe StandardNative.aqq* InitIteratorFromNodeQq(StandardNative.aqq* self, StandardNative.ade* node, StandardNative.aha* container) {
		*(StandardNative.ade**)self = node;
		return self;
	}

	internal static unsafe StandardNative.ec* CastToEcFromAqr(StandardNative.aqr* self) {
		return (StandardNative.ec*)self;
	}

	internal static unsafe StandardNative.NativeRecord117* AllocateYtNodes(StandardNative.zr* self, ulong _Count) {
		if (_Count > 230584300921369395uL) {
			kul();
		}
		ulong _Size = _Count * 80;
		void* _Ptr;
		if (_Size >= 4096) {
			_Ptr = mec(_Size);
		} else {
			if (_Size == 0) {
				_Ptr = null;
			} else {
				_Ptr = @new(_Size);
			}
		}
		return (StandardNative.NativeRecord117*)_Ptr;
	}

	/// <summary>
	/// Returns ldt's result, unlike ConstructItemRange, which discards it.
	/// </summary>
	internal static unsafe StandardNative.eh* ConstructItemAt(StandardNative.eh* _Location, StandardNative.eh* source) {
		return ldt(_Location, source);
	}

	internal static unsafe StandardNative.zl** PassThroughZlRef(StandardNative.zl** _Arg) {
		return _Arg;
	}

	internal static unsafe StandardNative.zo** PassThroughZoRef(StandardNative.zo** _Arg) {
		return _Arg;
	}

	internal static unsafe StandardNative.ig* PassThroughIgValue(StandardNative.ig* _Val) {
		return _Val;
	}

	internal static unsafe StandardNative.xf** PassThroughXfRef(StandardNative.xf** _Arg) {
		return _Arg;
	}

	internal static unsafe StandardNative.xc** PassThroughXcRef(StandardNative.xc** _Arg) {
		return _Arg;
	}

	internal static unsafe nlohmann.wz** PassThroughWzRef(nlohmann.wz** _Arg) {
		return _Arg;
	}

	internal static unsafe toml.ot** PassThroughTomlRef(toml.ot** _Arg) {
		return _Arg;
	}

	internal static unsafe StandardNative.aau* PassThroughAauValue(StandardNative.aau* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Copies the pointer held at source into *_Obj. AssignYtObject has the same body, and
	/// AssignYtLocation and AssignYtIndirect differ only in returning _Location.
	/// </summary>
	internal static unsafe void AssignYtPointer(StandardNative.NativeRecord117** _Obj, StandardNative.NativeRecord117** source) {
		*_Obj = *source;
	}

	internal static unsafe StandardNative.NativeRecord117** PassThroughYtRef(StandardNative.NativeRecord117** _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Returns lir's result, the same routine that ConstructEdgeRange calls.
	/// </summary>
	internal static unsafe StandardNative.xc* ConstructEdgeAt(StandardNative.xc* _Location, StandardNative.xc* source) {
		return lir(_Location, source);
	}

	internal static unsafe StandardNative.ade** PassThroughAdeRef(StandardNative.ade** _Arg) {
		return _Arg;
	}

	internal static unsafe StandardNative.ade** AssignAdeRef(StandardNative.ade** _Location, StandardNative.ade** source) {
		*_Location = *source;
		return _Location;
	}

	/// <summary>
	/// Gives the byte size that AllocateRecords would request, with the same bound, but allocates
	/// nothing; for example, 3 gives 216.
	/// </summary>
	internal static ulong ByteCountFor72(ulong _Count) {
		if (_Count > 256204778801521550uL) {
			kul();
		}
		return _Count * 72;
	}

	internal static unsafe StandardNative.aha* PassThroughAha(StandardNative.aha* _Val) {
		return _Val;
	}

	/// <summary>
	/// Gives the byte size that AllocateYtNodes would request, with the same bound; for example, 3
	/// gives 240.
	/// </summary>
	internal static ulong ByteCountFor80(ulong _Count) {
		if (_Count > 230584300921369395uL) {
			kul();
		}
		return _Count * 80;
	}

	/// <summary>
	/// Copies the wy pointer that ReleaseSingleNode reads. Afterwards both holders release through
	/// the same pointer. The edge, face and item versions below do the same for their own pointer
	/// type.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe nlohmann.ao.__l2.aoi* CopyAssignNodeAllocator(nlohmann.ao.__l2.aoi* self, nlohmann.ao.__l2.aoi* other) {
		*(StandardNative.wy**)self = *(StandardNative.wy**)other;
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe nlohmann.aoj* CopyAssignEdgeAllocator(nlohmann.aoj* self, nlohmann.aoj* other) {
		*(StandardNative.xb**)self = *(StandardNative.xb**)other;
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe nlohmann.aok* CopyAssignFaceAllocator(nlohmann.aok* self, nlohmann.aok* other) {
		*(StandardNative.xe**)self = *(StandardNative.xe**)other;
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe nlohmann.am.__l2.aol* CopyAssignItemAllocator(nlohmann.am.__l2.aol* self, nlohmann.am.__l2.aol* other) {
		*(StandardNative.ra**)self = *(StandardNative.ra**)other;
		return self;
	}

	/// <summary>
	/// Reinterprets the header pointer as an item pointer without applying the 16-byte step that
	/// OffsetPastHeader adds.
	/// </summary>
	internal static unsafe StandardNative.eh* AsItemPointer(StandardNative.ajs* _Val) {
		return (StandardNative.eh*)_Val;
	}

	/// <summary>
	/// Both ReturnSelf helpers ignore _Al and return self unchanged.
	/// </summary>
	internal static unsafe StandardNative.zr* ReturnSelfZr(StandardNative.zr* self, StandardNative.zr* _Al) {
		return self;
	}

	internal static unsafe StandardNative.zq* ReturnSelfZq(StandardNative.zq* self, StandardNative.zq* _Al) {
		return self;
	}

	internal static unsafe StandardNative.amq* CastToAmq(StandardNative.alr* self) {
		return (StandardNative.amq*)self;
	}

	internal static unsafe StandardNative.amq* ReturnSelfAmq(StandardNative.amq* self, StandardNative.amq* _Al) {
		return self;
	}

	/// <summary>
	/// AssignZr, AssignZq and AssignAmq copy nothing from other and only return self.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe StandardNative.zr* AssignZr(StandardNative.zr* self, StandardNative.zr* other) {
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe StandardNative.zq* AssignZq(StandardNative.zq* self, StandardNative.zq* other) {
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe StandardNative.amq* AssignAmq(StandardNative.amq* self, StandardNative.amq* other) {
		return self;
	}

	internal static unsafe StandardNative.amq* CastToAmqFromAnc(StandardNative.anc* self) {
		return (StandardNative.amq*)self;
	}

	internal static unsafe StandardNative.aat* ReturnSelfAat(StandardNative.aat* self, StandardNative.aau* allocator) {
		return self;
	}

	internal static unsafe StandardNative.aqm* PassThroughAqm(StandardNative.aqm* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// The allocator is ignored; lca copies source into _Ptr. ConstructTomlAt makes the same call
	/// and returns its result.
	/// </summary>
	internal static unsafe void ConstructTomlRange(StandardNative.aar* allocator, toml.ot* _Ptr, toml.ot* source) {
		lca(_Ptr, source);
	}

	internal static unsafe StandardNative.ajs* PassThroughAjs(StandardNative.ajs* _Arg) {
		return _Arg;
	}

	internal static unsafe StandardNative.NativeRecord117** PassThroughYtVal(StandardNative.NativeRecord117** _Val) {
		return _Val;
	}

	internal static unsafe StandardNative.NativeRecord117** PassThroughYtArg(StandardNative.NativeRecord117** _Arg) {
		return _Arg;
	}

	internal static unsafe StandardNative.NativeRecord117** AssignYtLocation(StandardNative.NativeRecord117** _Location, StandardNative.NativeRecord117** source) {
		*_Location = *source;
		return _Location;
	}

	internal static unsafe nlohmann.ao.__l2.aoi* PassThroughNodeAllocator(nlohmann.ao.__l2.aoi* _Arg) {
		return _Arg;
	}

	internal static unsafe nlohmann.aoj* PassThroughEdgeAllocator(nlohmann.aoj* _Arg) {
		return _Arg;
	}

	internal static unsafe nlohmann.aok* PassThroughFaceAllocator(nlohmann.aok* _Arg) {
		return _Arg;
	}

	internal static unsafe nlohmann.am.__l2.aol* PassThroughItemAllocator(nlohmann.am.__l2.aol* _Arg) {
		return _Arg;
	}

	internal static unsafe void AssignYtObject(StandardNative.NativeRecord117** _Obj, StandardNative.NativeRecord117** source) {
		*_Obj = *source;
	}

	/// <summary>
	/// Same null-check pattern as ReleaseBufferIfAllocated, but mco is called on the non-null
	/// pointer.
	/// </summary>
	internal static unsafe void ReleaseArf(StandardNative.NativeRecord87* self) {
		byte* _Ptr = *(byte**)self;
		if (_Ptr != null) {
			mco(_Ptr);
		}
	}

	/// <summary>
	/// Same null-check pattern, with ljy called on the non-null pointer.
	/// </summary>
	internal static unsafe void ReleaseArh(StandardNative.NativeRecord83* self) {
		byte* _Ptr = *(byte**)self;
		if (_Ptr != null) {
			ljy(_Ptr);
		}
	}

	/// <summary>
	/// A capacity above 1152921504606846975 reaches ljx before mmw is called.
	/// </summary>
	internal static unsafe void ReserveEdgeCapacity(StandardNative.xc* self, ulong _Newcapacity) {
		if (_Newcapacity > 1152921504606846975uL) {
			ljx();
		}
		mmw(self, _Newcapacity);
	}

	/// <summary>
	/// Returns value unchanged; self is not read.
	/// </summary>
	internal static unsafe StandardNative.ec* ReturnEc(StandardNative.NativeRecord94* self, StandardNative.ec* value) {
		return value;
	}

	/// <summary>
	/// A capacity above 9223372036854775807 reaches mmx before mmy is called. MaxAmqCount reports
	/// this same bound.
	/// </summary>
	internal static unsafe void ReserveAmqCapacity(StandardNative.alr* self, ulong _Newcapacity) {
		if (_Newcapacity > 9223372036854775807uL) {
			mmx();
		}
		mmy(self, _Newcapacity);
	}

	internal static unsafe ulong MaxAmqCount(StandardNative.alr* self) {
		return 9223372036854775807uL;
	}

	/// <summary>
	/// Returns the full ulong range. AllocateBytes and AllocateBytesFromPointer do not check the
	/// count, because there the count is already a byte size and involves no multiplication.
	/// </summary>
	internal static unsafe ulong MaxUlongCount(StandardNative.amq* allocator) {
		return ulong.MaxValue;
	}

	internal static unsafe toml.ot* ConstructTomlAt(toml.ot* _Location, toml.ot* source) {
		return lca(_Location, source);
	}

	internal static unsafe StandardNative.NativeRecord117** AssignYtIndirect(StandardNative.NativeRecord117** _Location, StandardNative.NativeRecord117** source) {
		*_Location = *source;
		return _Location;
	}

	internal static unsafe StandardNative.zq* PassThroughZq(StandardNative.zq* _Arg) {
		return _Arg;
	}

	internal static unsafe nlohmann.rc* DereferenceRcIterator(nlohmann.rc** _It) {
		return *_It;
	}

	internal static unsafe nlohmann.rc* DereferenceRcSentinel(nlohmann.rc** _Se) {
		return *_Se;
	}

	internal static unsafe StandardNative.zr* PassThroughZr(StandardNative.zr* _Arg) {
		return _Arg;
	}

	internal static unsafe StandardNative.amq* PassThroughAmq(StandardNative.amq* _Arg) {
		return _Arg;
	}

	internal static unsafe byte** PassThroughBytePtrRef(byte** _Arg) {
		return _Arg;
	}

	internal static unsafe byte* DereferenceByteIterator(byte** _It) {
		return *_It;
	}

	internal static unsafe byte* DereferenceByteSentinel(byte** _Se) {
		return *_Se;
	}

	internal static unsafe byte* DereferenceBytePtr(byte** _Val) {
		return *_Val;
	}

	internal static unsafe byte* AllocateBytesFromPointer(StandardNative.amq* _Al, ulong* _Count) {
		ulong _Size = *_Count;
		void* _Ptr;
		if (_Size >= 4096) {
			_Ptr = mec(_Size);
		} else {
			if (_Size == 0) {
				_Ptr = null;
			} else {
				_Ptr = @new(_Size);
			}
		}
		return (byte*)_Ptr;
	}

	internal static unsafe void NoOpArm(StandardNative.arm* self) {
	}

	/// <summary>
	/// Same bands as AllocateBytesFromPointer, but the count is passed by value.
	/// </summary>
	internal static unsafe byte* AllocateBytes(StandardNative.amq* self, ulong _Count) {
		void* _Ptr;
		if (_Count >= 4096) {
			_Ptr = mec(_Count);
		} else {
			if (_Count == 0) {
				_Ptr = null;
			} else {
				_Ptr = @new(_Count);
			}
		}
		return (byte*)_Ptr;
	}

	internal static unsafe StandardNative.ec* PassThroughEc(StandardNative.ec* _Arg) {
		return _Arg;
	}

	internal static unsafe StandardNative._One_then_variadic_args_t* PassThroughOneThenVariadic(StandardNative._One_then_variadic_args_t* _Arg) {
		return _Arg;
	}

	internal static unsafe byte** PassThroughByteRef(byte** _Arg) {
		return _Arg;
	}

	internal static unsafe byte* PassThroughByte(byte* _Val) {
		return _Val;
	}

	internal static unsafe byte* PassThroughBytePtr(byte* _Ptr) {
		return _Ptr;
	}

	/// <summary>
	/// The allocator is ignored; liz copies source into _Ptr. ConstructRcAssign makes the same call
	/// and returns liz's result.
	/// </summary>
	internal static unsafe void ConstructRcAt(StandardNative.zq* allocator, nlohmann.rc* _Ptr, nlohmann.rc* source) {
		liz(_Ptr, source);
	}

	/// <summary>
	/// Reads self's first word as a byte pointer and passes it to mor as an ec pointer, together
	/// with self viewed as zr and _Val. ConstructYtFromPtr has an identical body.
	/// </summary>
	internal static unsafe StandardNative.NativeRecord117* ConstructYtFromVal(StandardNative.NativeRecord94* self, StandardNative.ww* _Val) {
		byte* _Hole_val = *(byte**)self;
		return (StandardNative.NativeRecord117*)mor((StandardNative.zr*)self, (StandardNative.ec*)_Hole_val, _Val);
	}

	internal static unsafe byte* PassThroughByteValue(byte* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Copies exactly one byte; the allocator is not read.
	/// </summary>
	internal static unsafe void AssignByteAt(StandardNative.amq* allocator, byte* _Ptr, byte* source) {
		*_Ptr = *source;
	}

	internal static unsafe nlohmann.rc* ConstructRcAssign(nlohmann.rc* _Location, nlohmann.rc* source) {
		return liz(_Location, source);
	}

	internal static unsafe StandardNative.NativeRecord117* ConstructYtFromPtr(StandardNative.NativeRecord94* self, StandardNative.ww* _Val) {
		byte* _Hole_val = *(byte**)self;
		return (StandardNative.NativeRecord117*)mor((StandardNative.zr*)self, (StandardNative.ec*)_Hole_val, _Val);
	}

	/// <summary>
	/// Copies one byte and returns the destination, unlike AssignByteAt, which returns nothing.
	/// </summary>
	internal static unsafe byte* AssignByteLocation(byte* _Location, byte* source) {
		*_Location = *source;
		return _Location;
	}

	internal static unsafe StandardNative.ww* PassThroughWw(StandardNative.ww* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// The four bc-prefixed copy assignments all view both sides as bcp and copy through ncw, then
	/// return self.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe StandardNative.bcl* CopyAssignBcl(StandardNative.bcl* self, StandardNative.bcl* other) {
		ncw((StandardNative.bcp*)self, (StandardNative.bcp*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe StandardNative.bcm* CopyAssignBcm(StandardNative.bcm* self, StandardNative.bcm* other) {
		ncw((StandardNative.bcp*)self, (StandardNative.bcp*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe StandardNative.bcn* CopyAssignBcn(StandardNative.bcn* self, StandardNative.bcn* other) {
		ncw((StandardNative.bcp*)self, (StandardNative.bcp*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe StandardNative.bco* CopyAssignBco(StandardNative.bco* self, StandardNative.bco* other) {
		ncw((StandardNative.bcp*)self, (StandardNative.bcp*)other);
		return self;
	}

	/// <summary>
	/// Copies by viewing both Translatable pointers as eh and calling ldt, the same routine used by
	/// ConstructItemAt.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe DkCore.Translatable* CopyAssignTranslatable(DkCore.Translatable* self, DkCore.Translatable* other) {
		ldt((StandardNative.eh*)self, (StandardNative.eh*)other);
		return self;
	}

	/// <summary>
	/// Views the block as NativeRecord95 and passes it to nbz.
	/// </summary>
	internal static unsafe void ReleaseBdn(StandardNative.Block16_013* self) {
		nbz((StandardNative.NativeRecord95*)self);
	}

	/// <summary>
	/// The bd-prefixed copy assignments, bdo through bdr, all forward to nbv after viewing both
	/// sides as bds.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe StandardNative.bdo* CopyAssignBdo(StandardNative.bdo* self, StandardNative.bdo* other) {
		nbv((StandardNative.bds*)self, (StandardNative.bds*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe StandardNative.bdp* CopyAssignBdp(StandardNative.bdp* self, StandardNative.bdp* other) {
		nbv((StandardNative.bds*)self, (StandardNative.bds*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe StandardNative.bdq* CopyAssignBdq(StandardNative.bdq* self, StandardNative.bdq* other) {
		nbv((StandardNative.bds*)self, (StandardNative.bds*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe StandardNative.bdr* CopyAssignBdr(StandardNative.bdr* self, StandardNative.bdr* other) {
		nbv((StandardNative.bds*)self, (StandardNative.bds*)other);
		return self;
	}

	/// <summary>
	/// Copies through nbt on the CommandIterBlock view. ReleaseHalfedgeIndex uses nqj on the same
	/// view, as ReleaseBsn2 does.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe Geometry.HullImplCurvedData.HalfedgeSequenceIndex* CopyAssignHalfedgeIndex(Geometry.HullImplCurvedData.HalfedgeSequenceIndex* self, Geometry.HullImplCurvedData.HalfedgeSequenceIndex* other) {
		nbt((DkCore.CommandIterBlock*)self, (DkCore.CommandIterBlock*)other);
		return self;
	}

	internal static unsafe void ReleaseHalfedgeIndex(Geometry.HullImplCurvedData.HalfedgeSequenceIndex* self) {
		nqj((DkCore.CommandIterBlock*)self);
	}

	/// <summary>
	/// oko receives the same address twice, under two different pointer types; ReleaseBsz calls it
	/// the same way.
	/// </summary>
	internal static unsafe void ReleaseBdt(StandardNative.Block16_014* self) {
		oko((StandardNative.NativeRecord127*)self, (StandardNative.HalfedgeAlias*)self);
	}

	/// <summary>
	/// The be-prefixed copy assignments, bdz through bec, forward to nbl after viewing both sides
	/// as bed.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe StandardNative.bdz* CopyAssignBdz(StandardNative.bdz* self, StandardNative.bdz* other) {
		nbl((StandardNative.bed*)self, (StandardNative.bed*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe StandardNative.bea* CopyAssignBea(StandardNative.bea* self, StandardNative.bea* other) {
		nbl((StandardNative.bed*)self, (StandardNative.bed*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe StandardNative.beb* CopyAssignBeb(StandardNative.beb* self, StandardNative.beb* other) {
		nbl((StandardNative.bed*)self, (StandardNative.bed*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe StandardNative.bec* CopyAssignBec(StandardNative.bec* self, StandardNative.bec* other) {
		nbl((StandardNative.bed*)self, (StandardNative.bed*)other);
		return self;
	}

	/// <summary>
	/// Like AssignAjm, this copies only the first pointer-sized word; CopyAssignAxp matches it.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe DkCore.axo* CopyAssignAxo(DkCore.axo* self, DkCore.axo* other) {
		*(void**)self = *(void**)other;
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe DkCore.axp* CopyAssignAxp(DkCore.axp* self, DkCore.axp* other) {
		*(void**)self = *(void**)other;
		return self;
	}

	/// <summary>
	/// Views bhk as bpd and calls nlq, the same routine ReleaseBpd calls directly.
	/// </summary>
	internal static unsafe void ReleaseBhk(StandardNative.bhk* self) {
		nlq((StandardNative.bpd*)self);
	}

	/// <summary>
	/// Copies nothing and returns self unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe Geometry.ak.__l2.axv* CopyAssignAxv(Geometry.ak.__l2.axv* self, Geometry.ak.__l2.axv* other) {
		return self;
	}

	/// <summary>
	/// The bh-prefixed copy assignments, bhs through bhv, forward to mzq after viewing both sides
	/// as bhw.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe StandardNative.bhs* CopyAssignBhs(StandardNative.bhs* self, StandardNative.bhs* other) {
		mzq((StandardNative.bhw*)self, (StandardNative.bhw*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe StandardNative.bht* CopyAssignBht(StandardNative.bht* self, StandardNative.bht* other) {
		mzq((StandardNative.bhw*)self, (StandardNative.bhw*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe StandardNative.bhu* CopyAssignBhu(StandardNative.bhu* self, StandardNative.bhu* other) {
		mzq((StandardNative.bhw*)self, (StandardNative.bhw*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe StandardNative.bhv* CopyAssignBhv(StandardNative.bhv* self, StandardNative.bhv* other) {
		mzq((StandardNative.bhw*)self, (StandardNative.bhw*)other);
		return self;
	}

	/// <summary>
	/// ReleaseBir through ReleaseBiw each view their struct as bpf and call naa.
	/// </summary>
	internal static unsafe void ReleaseBir(StandardNative.bir* self) {
		naa((StandardNative.bpf*)self);
	}

	internal static unsafe void ReleaseBis(StandardNative.bis* self) {
		naa((StandardNative.bpf*)self);
	}

	internal static unsafe void ReleaseBit(StandardNative.bit* self) {
		naa((StandardNative.bpf*)self);
	}

	internal static unsafe void ReleaseBiu(StandardNative.biu* self) {
		naa((StandardNative.bpf*)self);
	}

	internal static unsafe void ReleaseBiv(StandardNative.biv* self) {
		naa((StandardNative.bpf*)self);
	}

	internal static unsafe void ReleaseBiw(StandardNative.biw* self) {
		naa((StandardNative.bpf*)self);
	}

	/// <summary>
	/// Each coordinate read through rhj, rhk and rhl is divided by 1000 before it is stored. For
	/// example, 2500 becomes 2.5 and -750 becomes -0.75.
	/// </summary>
	internal static unsafe void ConvertPoint3dToBcf(ref Point3D point, Geometry.Point3d* pointNat) {
		double dx = rhj(pointNat) / 1000d;
		point.x = dx;
		double dy = rhk(pointNat) / 1000d;
		point.y = dy;
		double dz = rhl(pointNat) / 1000d;
		point.z = dz;
	}

	/// <summary>
	/// The components are copied without any scaling, unlike ConvertPoint3dToBcf, which divides
	/// each coordinate by 1000.
	/// </summary>
	internal static unsafe void ConvertDirectionToBcfVector(ref Vector3D vector, Geometry.Direction3d* direction) {
		double x = rhn(direction);
		vector.x = x;
		double y = rho(direction);
		vector.y = y;
		double z = rhp(direction);
		vector.z = z;
	}

	/// <summary>
	/// rhz always runs. delete is called with 152 bytes only when bit 0 of flags is set, and self
	/// is returned either way, as in DeleteHeaderBlock.
	/// </summary>
	internal static unsafe void* DeleteBcfVisualizationInfo(ApIfc.BcfVisualizationInfo* self, uint flags) {
		rhz(self);
		if ((flags & 1u) != 0u) {
			delete(self, 152uL);
		}
		return self;
	}

	/// <summary>
	/// Tests only whether the block's first pointer-sized word is non-null.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool IsNonNull(StandardNative.Block16_033* self) {
		return *(void**)self != null;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool AreIteratorsEqual(DkCore.HandleRef* lhs, DkCore.HandleRef* rhs) {
		return *(void**)lhs == *(void**)rhs;
	}

	/// <summary>
	/// Moves the stored address forward by 72 bytes per call. Starting from BeginIterator's result
	/// at base+24, two calls reach base+168.
	/// </summary>
	internal static unsafe DkCore.HandleRef* AdvanceIterator72(DkCore.HandleRef* self) {
		*(byte**)self = *(byte**)self + 72;
		return self;
	}

	/// <summary>
	/// Returns the stored address itself as the component pointer, with no further read, so the
	/// iterator points directly at the element.
	/// </summary>
	internal static unsafe ApIfc.BcfStyledComponent* DereferenceStyledComponent(DkCore.HandleRef* self) {
		return *(ApIfc.BcfStyledComponent**)self;
	}

	/// <summary>
	/// Passes the array and the component to ode.
	/// </summary>
	internal static unsafe void InsertStyledComponent(DkCore.ArrayBase* self, ApIfc.BcfStyledComponent* @object) {
		ode(self, @object);
	}

	/// <summary>
	/// Reads the pointer held in the array's first word, adds 24 to get the first element's
	/// position, and writes that into result. AdvanceIterator72 and AreIteratorsEqual then walk and
	/// compare from there.
	/// </summary>
	internal static unsafe DkCore.HandleRef* BeginIterator(DkCore.ArrayBase* self, DkCore.HandleRef* result) {
		*(byte**)result = *(byte**)self + 24;
		return result;
	}

	/// <summary>
	/// Passes the array to njp.
	/// </summary>
	internal static unsafe void ReleaseStyledList(DkCore.ArrayBase* self) {
		njp(self);
	}

	/// <summary>
	/// Empty body; NoOpBoz, NoOpBpb and the other NoOp helpers below are also empty and do not read
	/// their argument.
	/// </summary>
	internal static unsafe void NoOpBow(StandardNative.BufferRef* self) {
	}

	internal static unsafe void NoOpBoz(StandardNative.CurvedFaceBase* self) {
	}

	internal static unsafe void NoOpBpb(StandardNative.SegmentBase* self) {
	}

	internal static unsafe void ReleaseBpd(StandardNative.bpd* self) {
		nlq(self);
	}

	/// <summary>
	/// The copy assignments for bgt, bgu, bgv and bqg all view both sides as bqh and call nae.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe StandardNative.bgt* CopyAssignBgt(StandardNative.bgt* self, StandardNative.bgt* other) {
		nae((StandardNative.bqh*)self, (StandardNative.bqh*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe StandardNative.bgu* CopyAssignBgu(StandardNative.bgu* self, StandardNative.bgu* other) {
		nae((StandardNative.bqh*)self, (StandardNative.bqh*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe StandardNative.bgv* CopyAssignBgv(StandardNative.bgv* self, StandardNative.bgv* other) {
		nae((StandardNative.bqh*)self, (StandardNative.bqh*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe StandardNative.bqg* CopyAssignBqg(StandardNative.bqg* self, StandardNative.bqg* other) {
		nae((StandardNative.bqh*)self, (StandardNative.bqh*)other);
		return self;
	}

	/// <summary>
	/// Each Release helper from here on forwards its pointer unchanged to its own native routine;
	/// ReleaseBqx passes to nmp.
	/// </summary>
	internal static unsafe void ReleaseBqx(StandardNative.bqx* self) {
		nmp(self);
	}

	internal static unsafe void ReleaseBqy(StandardNative.ListBase* self) {
		nmr(self);
	}

	internal static unsafe void ReleaseBrd(DkCore.PropertyArray* self) {
		nmt(self);
	}

	internal static unsafe void ReleaseBem2(DkCore.IndexBlock* self) {
		nnc(self);
	}

	internal static unsafe void ReleaseBsm(DkCore.SegmentationRegionArray* self) {
		nnk(self);
	}

	internal static unsafe void ReleaseBeo(DkCore.BsnArray* self) {
		nns(self);
	}

	internal static unsafe void ReleaseBso(DkCore.HullLoopCacheArray* self) {
		nnz(self);
	}

	internal static unsafe void ReleaseBen(DkCore.HullLoopDataArray* self) {
		noh(self);
	}

	internal static unsafe void ReleaseBsp(DkCore.FaceCacheArray* self) {
		noo(self);
	}

	internal static unsafe void ReleaseBsq(DkCore.FaceAttributesArray* self) {
		nox(self);
	}

	internal static unsafe void ReleaseBel(DkCore.BemArray* self) {
		npf(self);
	}

	internal static unsafe void NoOpBsw(StandardNative.PlanarBase* self) {
	}

	internal static unsafe void NoOpBsy(StandardNative.SegmentationBase* self) {
	}

	/// <summary>
	/// Calls oko with the same address under two pointer types, as ReleaseBdt does.
	/// </summary>
	internal static unsafe void ReleaseBsz(StandardNative.NativeRecord96* self) {
		oko((StandardNative.NativeRecord127*)self, (StandardNative.HalfedgeAlias*)self);
	}

	internal static unsafe void ReleaseBta(DkCore.LoopBlock* self) {
		nqi(self);
	}

	/// <summary>
	/// Calls the same nqj that ReleaseHalfedgeIndex reaches through its cast.
	/// </summary>
	internal static unsafe void ReleaseBsn2(DkCore.CommandIterBlock* self) {
		nqj(self);
	}

	internal static unsafe void NoOpBte(StandardNative.CurvedBase* self) {
	}

	internal static unsafe void ReleaseBtl(DkCore.NeighborBlock* self) {
		nrf(self);
	}

	internal static unsafe void NoOpBtn(StandardNative.RegionIdBase* self) {
	}

	internal static unsafe void ReleaseBts(DkCore.EhArray* self) {
		nrw(self);
	}

	internal static unsafe void ReleaseBua(DkCore.SurfaceQualityArray* self) {
		nsd(self);
	}

	internal static unsafe void ReleaseBek(DkCore.PlaneArray* self) {
		nsk(self);
	}

	/// <summary>
	/// Passes the Point3dArray to nsr.
	/// </summary>
	internal static unsafe void ReleaseBdc(DkCore.Point3dArray* self) {
		nsr(self);
	}

	internal static unsafe void ReleaseBuy(DkCore.DetailIdArray* self) {
		nsy(self);
	}

	/// <summary>
	/// Empty body; the VariantRef is not read.
	/// </summary>
	internal static unsafe void NoOpBvh(StandardNative.VariantRef* self) {
	}
}
