/*
 * Gives managed code flat helpers over native memory layouts. Allocation helpers send requests of
 * 4096 bytes or more to yyd, smaller nonzero ones to @new, and zero to null. Slot helpers load,
 * store, swap or exchange the first 8-byte word of the object they are given. Byte search and
 * count go through the external __std_find_trivial_1 and __std_count_trivial_1. Teardown helpers
 * call a destroy routine and may free a fixed-size block through delete, and many members just
 * return their argument or have empty bodies.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// Declared without a body and marked Unmanaged with PreserveSig, so the runtime binds it. This
	/// overload takes a size, which the Delete*WithFlags helpers set to the block size they free.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0, ulong p1);

	/// <summary>
	/// Overload of the same external delete entry without the size argument.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* p0);

	/// <summary>
	/// External byte search between p0 and p1 for the value p2. FindSignedByte and FindByteValue
	/// cast its result back to sbyte*.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* __std_find_trivial_1(void* p0, void* p1, byte p2);

	/// <summary>
	/// External counterpart that counts occurrences of p2 between p0 and p1. CountByte is its typed
	/// wrapper.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ulong __std_count_trivial_1(void* p0, void* p1, byte p2);

	internal static unsafe sbyte* AllocateBytes(LocaleFacet* allocator, ulong _Count)
	{
		void* memory;
		if (_Count >= 4096)
		{
			memory = yyd(_Count);
		}
		else if (_Count != 0ul)
		{
			memory = @new(_Count);
		}
		else
		{
			memory = null;
		}
		return (sbyte*)memory;
	}

	/// <summary>
	/// Reads the first byte of the flag object as a signed byte and reports true for any nonzero
	/// value. U1 marshals the result as one byte. The nine ReadFlag methods that follow do the same
	/// for their own flag types.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ReadFlagAgw(toml.agw* flag)
	{
		return *(sbyte*)flag != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ReadFlagAgu(toml.agu* flag)
	{
		return *(sbyte*)flag != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ReadFlagRn(toml.rn* flag)
	{
		return *(sbyte*)flag != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ReadFlagRj(toml.rj* flag)
	{
		return *(sbyte*)flag != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ReadFlagRe(toml.re* flag)
	{
		return *(sbyte*)flag != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ReadFlagRa(toml.ra* flag)
	{
		return *(sbyte*)flag != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ReadFlagQw(toml.qw* flag)
	{
		return *(sbyte*)flag != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ReadFlagQp(toml.qp* flag)
	{
		return *(sbyte*)flag != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ReadFlagQi(toml.qi* flag)
	{
		return *(sbyte*)flag != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ReadFlagQe(toml.qe* flag)
	{
		return *(sbyte*)flag != 0;
	}

	/// <summary>
	/// Treats the holder as one 8-byte slot and returns its contents as a std.acy pointer.
	/// AssignAbkFromAcy writes the same slot.
	/// </summary>
	internal static unsafe std.acy* LoadPointerAbk(std.abk* holder)
	{
		return (std.acy*)(*(long*)holder);
	}

	/// <summary>
	/// Same 8-byte slot read for std.abl holders. AssignAblFromAdb is the matching store.
	/// </summary>
	internal static unsafe std.adb* LoadPointerAbl(std.abl* holder)
	{
		return (std.adb*)(*(long*)holder);
	}

	/// <summary>
	/// Ignores the allocator and returns the largest ulong, 18446744073709551615, because -1 read
	/// as unsigned has every bit set.
	/// </summary>
	internal static unsafe ulong MaxAllocationSize(LocaleFacet* allocator)
	{
		return unchecked((ulong)(-1L));
	}

	/// <summary>
	/// Casts both iterators to std.adh, hands them to ypc, and returns target so calls can be
	/// chained.
	/// </summary>
	internal static unsafe std.acy* AssignIterator(std.acy* target, std.acy* _Right)
	{
		ypc((std.adh*)target, (std.adh*)_Right);
		return target;
	}

	/// <summary>
	/// Copies one 8-byte word from source into result and returns result. No other bytes are
	/// touched.
	/// </summary>
	internal static unsafe std.ln* CopyValueToNode(std.ads* source, std.ln* result)
	{
		*(long*)result = *(long*)source;
		return result;
	}

	/// <summary>
	/// Stores the node address in the iterator's first word. _Plist is accepted but never read;
	/// SetListHead below does the same for std.me.
	/// </summary>
	internal static unsafe std.ln* SetNodeLink(std.ln* iterator, std.agr* _Pnode, std.akn* _Plist)
	{
		*(long*)iterator = (long)_Pnode;
		return iterator;
	}

	internal static unsafe std.me* SetListHead(std.me* iterator, std.agr* _Pnode, std.akn* _Plist)
	{
		*(long*)iterator = (long)_Pnode;
		return iterator;
	}

	internal static unsafe std.ln* AllocatePointerArray(std.aeh* allocator, ulong _Count)
	{
		if (_Count > 2305843009213693951ul)
		{
			xop();
		}
		ulong bytes = _Count * 8;
		void* memory;
		if (bytes >= 4096)
		{
			memory = yyd(bytes);
		}
		else if (bytes != 0ul)
		{
			memory = @new(bytes);
		}
		else
		{
			memory = null;
		}
		return (std.ln*)memory;
	}

	/// <summary>
	/// Empty body, so calling it leaves the list untouched.
	/// </summary>
	internal static unsafe void ReleaseNothing(std.akn* list)
	{
		
	}

	internal static unsafe std.agr* AllocateRecordArray(std.aei* allocator, ulong _Count)
	{
		if (_Count > 153722867280912930ul)
		{
			xop();
		}
		ulong bytes = _Count * 120;
		void* memory;
		if (bytes >= 4096)
		{
			memory = yyd(bytes);
		}
		else if (bytes != 0ul)
		{
			memory = @new(bytes);
		}
		else
		{
			memory = null;
		}
		return (std.agr*)memory;
	}

	/// <summary>
	/// Returns its argument unchanged. The other PassThrough members behave the same for their own
	/// pointer types.
	/// </summary>
	internal static unsafe HashNode* PassThroughHm(HashNode* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Ignores the allocator, forwards the destination and source to xxx, and discards the result.
	/// AssignHmLocation is the form that returns it.
	/// </summary>
	internal static unsafe void ConstructRange(std.uj* allocator, HashNode* _Ptr, HashNode* value)
	{
		xxx(_Ptr, value);
	}

	/// <summary>
	/// Skips ywq when both pointers are the same object, so one node is never passed to ywq as both
	/// arguments.
	/// </summary>
	internal static unsafe void SwapIfDifferent(HashNode* _Left, HashNode* _Right)
	{
		if (_Left != _Right)
		{
			ywq(_Left, _Right);
		}
	}

	internal static unsafe sbyte* PassThroughSbyte(sbyte* _Arg)
	{
		return _Arg;
	}

	internal static unsafe char* PassThroughChar(char* _Arg)
	{
		return _Arg;
	}

	internal static unsafe HashNode* PassThroughHmAlt(HashNode* _Arg)
	{
		return _Arg;
	}

	internal static unsafe sbyte** PassThroughSbytePtr(sbyte** _Arg)
	{
		return _Arg;
	}

	internal static unsafe sbyte** PassThroughSbytePtrAlt(sbyte** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Moves the stored address forward by _Off bytes, not elements. A negative offset moves it
	/// back.
	/// </summary>
	internal static unsafe void AdvancePointer(std.ir* _Where, long _Off)
	{
		*(long*)_Where += _Off;
	}

	/// <summary>
	/// Empty body; both range pointers are ignored.
	/// </summary>
	internal static unsafe void DestroyRange(std.ir* _First, std.ir* _Last)
	{
		
	}

	/// <summary>
	/// Every sbyte is at least -128, so the comparison holds and this returns true for any input.
	/// The int-to-byte step only narrows the 1 or 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsSignedByteRange(sbyte* _Val)
	{
		int result;
		if ((int)(*_Val) >= -128)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	internal static unsafe sbyte* PassThroughSbyteValue(sbyte* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Counts bytes equal to _Val between _First and _Last. The cast to byte keeps the bit pattern,
	/// so -1 is counted as 255.
	/// </summary>
	internal static unsafe ulong CountByte(sbyte* _First, sbyte* _Last, sbyte _Val)
	{
		return __std_count_trivial_1((void*)_First, (void*)_Last, (byte)_Val);
	}

	internal static unsafe void DestroyIteratorRange(std.iu* _First, std.iu* _Last)
	{
		
	}

	/// <summary>
	/// Copies the first 8-byte word of the std.iu iterator into the std.ll iterator and returns the
	/// destination.
	/// </summary>
	internal static unsafe std.ll* CopyIterator(std.iu* source, std.ll* result)
	{
		*(long*)result = *(long*)source;
		return result;
	}

	/// <summary>
	/// Compares the two iterators by their first 8-byte word only, returning true when the stored
	/// addresses differ.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NotEqualIterators(std.ll* _Left, std.ll* _Right)
	{
		int result;
		if (*(long*)_Left != *(long*)_Right)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	/// <summary>
	/// Reinterprets the iterator itself as a slot that holds one sbyte pointer, which depends on
	/// that pointer sitting in its first word.
	/// </summary>
	internal static unsafe sbyte** ReinterpretIteratorPtr(std.ll* iterator)
	{
        return (sbyte**)iterator;
	}

	/// <summary>
	/// Returns the stored address minus one byte without changing the iterator; DecrementIterator
	/// is the in-place form. Example: a stored 1000 yields 999.
	/// </summary>
	internal static unsafe sbyte* PreviousIterator(std.ll* iterator)
	{
		return (sbyte*)(*(long*)iterator - 1L);
	}

	/// <summary>
	/// Copies _UIt's first word into _It, overwriting whatever address _It held.
	/// </summary>
	internal static unsafe void AssignIteratorFromUnchecked(std.iu* _It, std.ll* _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	/// <summary>
	/// Searches between _First and _Last for the byte stored at _Val. The check against -128 holds
	/// for any sbyte, so the value always reaches __std_find_trivial_1, cast to byte; for example
	/// -2 is searched as 254.
	/// </summary>
	internal static unsafe sbyte* FindByteValue(sbyte* _First, sbyte* _Last, sbyte* _Val)
	{
		sbyte value = *_Val;
		int inRange;
		if ((int)value >= -128)
		{
			inRange = 1;
		}
		else
		{
			inRange = 0;
		}
		if ((byte)inRange == 0)
		{
			return _Last;
		}
		sbyte target = value;
		return (sbyte*)__std_find_trivial_1((void*)_First, (void*)_Last, (byte)target);
	}

	/// <summary>
	/// Both AssignPointerIterator forms copy the pointer stored at _UIt into the iterator's first
	/// word.
	/// </summary>
	internal static unsafe void AssignPointerIterator(std.ir* _It, sbyte** _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	internal static unsafe void AssignPointerIteratorAlt(std.ir* _It, sbyte** _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	internal static unsafe void DestroyIxRange(std.ix* _First, std.ix* _Last)
	{
		
	}

	internal static unsafe toml.local_date* PassThroughLocalDate(toml.local_date* _Arg)
	{
		return _Arg;
	}

	internal static unsafe toml.local_time* PassThroughLocalTime(toml.local_time* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.acy* PassThroughAcy(std.acy* _Arg)
	{
		return _Arg;
	}

	internal static unsafe bool* PassThroughBoolPtr(bool* _Val)
	{
		return _Val;
	}

	internal static unsafe bool* PassThroughBoolPtrAlt(bool* _Arg)
	{
		return _Arg;
	}

	internal static unsafe long* PassThroughLongPtr(long* _Val)
	{
		return _Val;
	}

	internal static unsafe long* PassThroughLongPtrAlt(long* _Arg)
	{
		return _Arg;
	}

	internal static unsafe double* PassThroughDoublePtr(double* _Val)
	{
		return _Val;
	}

	internal static unsafe double* PassThroughDoublePtrAlt(double* _Arg)
	{
		return _Arg;
	}

	internal static unsafe toml.@string* PassThroughString(toml.@string* _Val)
	{
		return _Val;
	}

	internal static unsafe toml.@string* PassThroughStringAlt(toml.@string* _Arg)
	{
		return _Arg;
	}

	internal static unsafe toml.offset_datetime* PassThroughOffsetDateTime(toml.offset_datetime* _Val)
	{
		return _Val;
	}

	internal static unsafe toml.offset_datetime* PassThroughOffsetDateTimeAlt(toml.offset_datetime* _Arg)
	{
		return _Arg;
	}

	internal static unsafe toml.local_datetime* PassThroughLocalDateTime(toml.local_datetime* _Val)
	{
		return _Val;
	}

	internal static unsafe toml.local_datetime* PassThroughLocalDateTimeAlt(toml.local_datetime* _Arg)
	{
		return _Arg;
	}

	internal static unsafe toml.local_date* PassThroughLocalDateAlt(toml.local_date* _Val)
	{
		return _Val;
	}

	internal static unsafe toml.local_time* PassThroughLocalTimeAlt(toml.local_time* _Val)
	{
		return _Val;
	}

	internal static unsafe toml.detail.aad* PassThroughDetailAad(toml.detail.aad* _Val)
	{
		return _Val;
	}

	internal static unsafe toml.detail.aad* PassThroughDetailAadAlt(toml.detail.aad* _Arg)
	{
		return _Arg;
	}

	internal static unsafe toml.detail.aae* PassThroughDetailAae(toml.detail.aae* _Val)
	{
		return _Val;
	}

	internal static unsafe toml.detail.aae* PassThroughDetailAaeAlt(toml.detail.aae* _Arg)
	{
		return _Arg;
	}

	internal static unsafe LocaleFacet* PassThroughAllocator(LocaleFacet* _Arg)
	{
		return _Arg;
	}

	internal static unsafe sbyte** PassThroughSbytePtrThird(sbyte** _Arg)
	{
		return _Arg;
	}

	internal static unsafe HashNode** PassThroughHmPtr(HashNode** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void ConstructRangeAlt(std.uj* allocator, HashNode* _Ptr, HashNode* value)
	{
		yxj(_Ptr, value);
	}

	internal static unsafe std.uj* PassThroughUj(std.uj* _Arg)
	{
		return _Arg;
	}

	internal static unsafe HashNode** PassThroughHmPtrAlt(HashNode** _Arg)
	{
		return _Arg;
	}

	internal static unsafe HashNode** PassThroughHmPtrThird(HashNode** _Arg)
	{
		return _Arg;
	}

	internal static unsafe HashNode* DereferenceHmIterator(HashNode** _It)
	{
		return (HashNode*)(*(long*)_It);
	}

	internal static unsafe HashNode* DereferenceHmSentinel(HashNode** _Se)
	{
		return (HashNode*)(*(long*)_Se);
	}

	/// <summary>
	/// Asks AllocateChars for one more element than *_Capacity, then takes the one back by adding
	/// -1 as an unchecked ulong, so the caller's capacity ends where it started. Example: a
	/// capacity of 15 requests 16 and is left at 15. The change goes through the caller's pointer,
	/// so the stored value is one higher while AllocateChars runs.
	/// </summary>
	internal static unsafe char* AllocateCharBuffer(std.xj* _Al, ulong* _Capacity)
	{
		ulong* capacity = (ulong*)_Capacity;
		*capacity += 1ul;
		ulong requested = (ulong)(*(long*)capacity);
		char* buffer = AllocateChars(_Al, requested);
		ulong* restored = (ulong*)_Capacity;
		*restored += unchecked((ulong)(-1L));
		return buffer;
	}

	internal static unsafe std.xj* PassThroughXj(std.xj* _Arg)
	{
		return _Arg;
	}

	internal static unsafe sbyte* AllocateSbyteBuffer(LocaleFacet* _Al, ulong* _Capacity)
	{
		ulong* capacity = (ulong*)_Capacity;
		*capacity += 1ul;
		ulong requested = (ulong)(*(long*)capacity);
		void* memory;
		if (requested >= 4096)
		{
			memory = yyd(requested);
		}
		else if (requested != 0ul)
		{
			memory = @new(requested);
		}
		else
		{
			memory = null;
		}
		ulong* restored = (ulong*)_Capacity;
		*restored += unchecked((ulong)(-1L));
		return (sbyte*)memory;
	}

	internal static unsafe void AssignSbytePtr(sbyte** _Obj, sbyte** value)
	{
		*(long*)_Obj = *(long*)value;
	}

	internal static unsafe void DestroyKvRange(std.kv* _First, std.kv* _Last)
	{
		
	}

	/// <summary>
	/// Casts the location to std.abp and hands it to ywa; DestroyAar below makes the same call.
	/// </summary>
	internal static unsafe void DestroyAarLocation(std.aar* _Location)
	{
		ywa((std.abp*)_Location);
	}

	internal static unsafe void DestroyAar(std.aar* location)
	{
		ywa((std.abp*)location);
	}

	/// <summary>
	/// Passes the location to ydz, the same teardown DeleteAaoWithFlags runs before freeing.
	/// </summary>
	internal static unsafe void DestroyAao2(std.aao* _Location)
	{
		ydz(_Location);
	}

	/// <summary>
	/// Casts the node to std.apg and hands it to ywp, the same call DeleteJsonNodeWithFlags makes
	/// before freeing.
	/// </summary>
	internal static unsafe void DestroyJsonNode(nlohmann.aal* _Location)
	{
		ywp((std.apg*)_Location);
	}

	internal static unsafe void DestroyJsonNodeAlt(nlohmann.aal* location)
	{
		ywp((std.apg*)location);
	}

	/// <summary>
	/// Returns the byte size of _Count 8-byte entries with the same xop guard as
	/// AllocatePointerArray. It allocates nothing.
	/// </summary>
	internal static ulong ComputeByteSize8(ulong _Count)
	{
		if (_Count > 2305843009213693951ul)
		{
			xop();
		}
		return _Count * 8;
	}

	internal static unsafe ulong* PassThroughUlongPtr(ulong* _Val)
	{
		return _Val;
	}

	internal static unsafe ulong* PassThroughUlongPtrAlt(ulong* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies one 8-byte word from value to _Location and returns _Location. The Assign*Ptr helpers
	/// below repeat this for other pointer types.
	/// </summary>
	internal static unsafe ulong* AssignUlong2(ulong* _Location, ulong* value)
	{
		*(long*)_Location = *(long*)value;
		return _Location;
	}

	internal static unsafe ulong* PassThroughUlongPtrThird(ulong* _Arg)
	{
		return _Arg;
	}

	internal static unsafe char** PassThroughCharPtr(char** _Val)
	{
		return _Val;
	}

	internal static unsafe char** PassThroughCharPtrAlt(char** _Arg)
	{
		return _Arg;
	}

	internal static unsafe char** AssignCharPtr(char** _Location, char** value)
	{
		*(long*)_Location = *(long*)value;
		return _Location;
	}

	internal static unsafe sbyte** PassThroughSbytePtrFourth(sbyte** _Val)
	{
		return _Val;
	}

	internal static unsafe sbyte** PassThroughSbytePtrFifth(sbyte** _Arg)
	{
		return _Arg;
	}

	internal static unsafe sbyte** AssignSbytePtrAlt(sbyte** _Location, sbyte** value)
	{
		*(long*)_Location = *(long*)value;
		return _Location;
	}

	internal static unsafe LocaleFacet* PassThroughAllocatorAlt(LocaleFacet* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reads the count through the pointer and forwards it to AllocateJsonValues, which sizes each
	/// element at 16 bytes.
	/// </summary>
	internal static unsafe nlohmann.ul* AllocateJsonArray(std.ade* _Al, ulong* _Count)
	{
		return AllocateJsonValues(_Al, (ulong)(*(long*)_Count));
	}

	/// <summary>
	/// Loads the json pointer held in the iterator's first word.
	/// </summary>
	internal static unsafe nlohmann.ul* DereferenceJsonIterator(nlohmann.ul** _It)
	{
		return (nlohmann.ul*)(*(long*)_It);
	}

	internal static unsafe nlohmann.ul* PassThroughJson(nlohmann.ul* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores the new pointer in *_Val and returns the one it replaced. It uses plain loads and
	/// stores, not an interlocked exchange.
	/// </summary>
	internal static unsafe std.acg* ExchangePointer(std.acg** _Val, std.acg** _New_val)
	{
		long previous = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (std.acg*)previous;
	}

	internal static unsafe char** PassThroughCharPtrThird(char** _Arg)
	{
		return _Arg;
	}

	internal static unsafe char** AssignCharPtrAlt(char** _Location, char** value)
	{
		*(long*)_Location = *(long*)value;
		return _Location;
	}

	internal static unsafe toml.sb* PassThroughSb(toml.sb* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Ignores the allocator and calls yzu on the object with 0 as the second argument;
	/// ResetSbLocation makes the same call.
	/// </summary>
	internal static unsafe void ResetSb(std.aef* allocator, toml.sb* _Ptr)
	{
		yzu(_Ptr, 0u);
	}

	internal static unsafe void ReleasePointerSlot(std.agr** _Obj)
	{
		
	}

	internal static unsafe toml.aji* PassThroughAji(toml.aji* _Val)
	{
		return _Val;
	}

	internal static unsafe std.ajj* PassThroughAjj(std.ajj* _Arg)
	{
		return _Arg;
	}

	internal static unsafe toml.ajk* PassThroughAjk(toml.ajk* _Val)
	{
		return _Val;
	}

	internal static unsafe std.ajl* PassThroughAjl(std.ajl* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.aao* PassThroughAao(std.aao* _Val)
	{
		return _Val;
	}

	internal static unsafe std.rp* PassThroughRp(std.rp* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.rl* PassThroughRl(std.rl* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.rg* PassThroughRg(std.rg* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.rc* PassThroughRc(std.rc* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.qy* PassThroughQy(std.qy* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.qr* PassThroughQr(std.qr* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.qk* PassThroughQk(std.qk* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.qg* PassThroughQg(std.qg* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Byte size for 32-byte elements. 576460752303423487 × 32 = 18446744073709551584 is the last
	/// product that fits, so larger counts go to xop first.
	/// </summary>
	internal static ulong ComputeByteSize32(ulong _Count)
	{
		if (_Count > 576460752303423487ul)
		{
			xop();
		}
		return _Count * 32;
	}

	/// <summary>
	/// Same size routing as the typed allocators, applied to a byte count the caller has already
	/// computed, for example with ComputeByteSize32. A count of 0 returns null.
	/// </summary>
	internal static unsafe void* AllocateRawBytes(ulong _Bytes)
	{
		if (_Bytes >= 4096)
		{
			return yyd(_Bytes);
		}
		if (_Bytes != 0ul)
		{
			return @new(_Bytes);
		}
		return null;
	}

	internal static ulong PassThroughCount(ulong _Count)
	{
		return _Count;
	}

	internal static unsafe std.aef* PassThroughAef(std.aef* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Exchange for toml.sb slots. The new value is read as a raw 8-byte word from _New_val, and
	/// the previous pointer is returned.
	/// </summary>
	internal static unsafe toml.sb* ExchangeSbPointer(toml.sb** _Val, void** _New_val)
	{
		long previous = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (toml.sb*)previous;
	}

	internal static unsafe std.ln* DereferenceNodeIterator(std.ln** _It)
	{
		return (std.ln*)(*(long*)_It);
	}

	/// <summary>
	/// Ignores the hasher and returns ywn of the key-value node, so HashKeyValue and
	/// HashKeyValueAlt give the same result for the same node.
	/// </summary>
	internal static unsafe ulong HashKeyValue(std.ajp* hasher, HashNode* _Keyval)
	{
		return ywn(_Keyval);
	}

	/// <summary>
	/// Swaps the two stored node pointers through a temporary. Passing the same slot twice leaves
	/// it unchanged.
	/// </summary>
	internal static unsafe void SwapNodePointers(std.ln** _Left, std.ln** _Right)
	{
		std.ln* temp = (std.ln*)(*(long*)_Left);
		*(long*)_Left = *(long*)_Right;
		*(long*)_Right = (long)temp;
	}

	internal static unsafe HashNode* CastToHm(std.ang* _Val)
	{
		return (HashNode*)_Val;
	}

	internal static unsafe std.aeh* PassThroughAeh(std.aeh* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// ulong form of ExchangePointer: stores the new count and returns the old one.
	/// </summary>
	internal static unsafe ulong ExchangeUlong(ulong* _Val, ulong* _New_val)
	{
		long previous = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (ulong)previous;
	}

	internal static unsafe ulong ExchangeUlongAlt(ulong* _Val, ulong* _New_val)
	{
		long previous = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (ulong)previous;
	}

	internal static unsafe void AssignRecordPointer(std.agr** _Obj, std.agr** value)
	{
		*(long*)_Obj = *(long*)value;
	}

	internal static unsafe void SwapRecordPointers(std.agr** _Left, std.agr** _Right)
	{
		std.agr* temp = (std.agr*)(*(long*)_Left);
		*(long*)_Left = *(long*)_Right;
		*(long*)_Right = (long)temp;
	}

	/// <summary>
	/// Byte size for 120-byte records, with the same guard and multiplier as AllocateRecordArray.
	/// </summary>
	internal static ulong ComputeRecordSize(ulong _Count)
	{
		if (_Count > 153722867280912930ul)
		{
			xop();
		}
		return _Count * 120;
	}

	/// <summary>
	/// Runs ywa on the object, then frees it with the sized delete only when bit 0 of flags is set.
	/// The original address is returned either way, so callers must not touch the memory after a
	/// freeing call. The 16-byte size matches AllocateAarArray's per-element size. Example: flags 3
	/// frees, flags 2 does not.
	/// </summary>
	internal static unsafe void* DeleteAarWithFlags(std.aar* target, uint flags)
	{
		ywa((std.abp*)target);
		if ((flags & 1) != 0)
		{
			delete((void*)target, 16ul);
		}
		return (void*)target;
	}

	/// <summary>
	/// Same shape, using ydz and a 24-byte free, the per-element size of AllocateAaoArray.
	/// </summary>
	internal static unsafe void* DeleteAaoWithFlags(std.aao* target, uint flags)
	{
		ydz(target);
		if ((flags & 1) != 0)
		{
			delete((void*)target, 24ul);
		}
		return (void*)target;
	}

	/// <summary>
	/// Same shape, using ywp and a 40-byte free, the per-node size of AllocateJsonNodes40.
	/// </summary>
	internal static unsafe void* DeleteJsonNodeWithFlags(nlohmann.aal* target, uint flags)
	{
		ywp((std.apg*)target);
		if ((flags & 1) != 0)
		{
			delete((void*)target, 40ul);
		}
		return (void*)target;
	}

	/// <summary>
	/// Returns target without reading source, so nothing moves between the two objects.
	/// MoveAssignAli and MoveAssignAei behave the same.
	/// </summary>
	[SpecialName]
	internal static unsafe std.aef* MoveAssignAef(std.aef* target, std.aef* source)
	{
		return target;
	}

	[SpecialName]
	internal static unsafe std.ali* MoveAssignAli(std.ali* target, std.ali* source)
	{
		return target;
	}

	internal static unsafe void ReleaseAno(std.ano* value)
	{
		
	}

	/// <summary>
	/// Steps the stored address back one byte in place and returns the iterator.
	/// </summary>
	internal static unsafe std.ll* DecrementIterator(std.ll* iterator)
	{
		*(long*)iterator -= 1L;
		return iterator;
	}

	/// <summary>
	/// Two list heads are equal when their first words hold the same node address.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsSameListHead(std.me* _Left, std.me* _Right)
	{
		return *(long*)_Left == *(long*)_Right;
	}

	/// <summary>
	/// Returns the address 16 bytes past the node the iterator holds, typed as std.ang, and leaves
	/// the iterator unchanged. Example: a node at 5000 yields 5016.
	/// </summary>
	internal static unsafe std.ang* GetListHeadValue(std.me* iterator)
	{
		return (std.ang*)(*(long*)iterator + 16L);
	}

	internal static unsafe std.ku* PassThroughKu(std.ku* inserter)
	{
		return inserter;
	}

	internal static unsafe std.ku* PassThroughKuAlt(std.ku* inserter)
	{
		return inserter;
	}

	/// <summary>
	/// Passes the inserter's first 8-byte word, as a long, to yjv together with the value, then
	/// returns the inserter.
	/// </summary>
	internal static unsafe std.ku* AssignKuValue(std.ku* inserter, nlohmann.ul* _Val)
	{
		yjv(*(long*)inserter, _Val);
		return inserter;
	}

	internal static unsafe nlohmann.aal* AllocateJsonNodes40(std.aak* _Al, ulong _Count)
	{
		if (_Count > 461168601842738790ul)
		{
			xop();
		}
		ulong bytes = _Count * 40;
		void* memory;
		if (bytes >= 4096)
		{
			memory = yyd(bytes);
		}
		else if (bytes != 0ul)
		{
			memory = @new(bytes);
		}
		else
		{
			memory = null;
		}
		return (nlohmann.aal*)memory;
	}

	internal static unsafe std.aao* AllocateAaoArray(std.aan* _Al, ulong _Count)
	{
		if (_Count > 768614336404564650ul)
		{
			xop();
		}
		ulong bytes = _Count * 24;
		void* memory;
		if (bytes >= 4096)
		{
			memory = yyd(bytes);
		}
		else if (bytes != 0ul)
		{
			memory = @new(bytes);
		}
		else
		{
			memory = null;
		}
		return (std.aao*)memory;
	}

	internal static unsafe std.aar* AllocateAarArray(std.aaq* _Al, ulong _Count)
	{
		if (_Count > 1152921504606846975ul)
		{
			xop();
		}
		ulong bytes = _Count * 16;
		void* memory;
		if (bytes >= 4096)
		{
			memory = yyd(bytes);
		}
		else if (bytes != 0ul)
		{
			memory = @new(bytes);
		}
		else
		{
			memory = null;
		}
		return (std.aar*)memory;
	}

	/// <summary>
	/// Pointer cast only; no bytes are read or changed. The Cast* helpers below work the same way.
	/// </summary>
	internal static unsafe std.aoz* CastToAoz(std.amu* value)
	{
		return (std.aoz*)value;
	}

	internal static unsafe ulong HashKeyValueAlt(std.apa* hasher, HashNode* _Keyval)
	{
		return ywn(_Keyval);
	}

	internal static unsafe void AssignIteratorPointer(std.ir* iterator, sbyte* _It)
	{
		*(long*)iterator = (long)_It;
	}

	internal static unsafe HashNode* AllocateHmArray2(std.uj* _Al, ulong _Count)
	{
		if (_Count > 576460752303423487ul)
		{
			xop();
		}
		ulong bytes = _Count * 32;
		void* memory;
		if (bytes >= 4096)
		{
			memory = yyd(bytes);
		}
		else if (bytes != 0ul)
		{
			memory = @new(bytes);
		}
		else
		{
			memory = null;
		}
		return (HashNode*)memory;
	}

	/// <summary>
	/// Allocates 16-byte json values with the same guard and routing as AllocateAarArray.
	/// </summary>
	internal static unsafe nlohmann.ul* AllocateJsonValues(std.ade* allocator, ulong _Count)
	{
		if (_Count > 1152921504606846975ul)
		{
			xop();
		}
		ulong bytes = _Count * 16;
		void* memory;
		if (bytes >= 4096)
		{
			memory = yyd(bytes);
		}
		else if (bytes != 0ul)
		{
			memory = @new(bytes);
		}
		else
		{
			memory = null;
		}
		return (nlohmann.ul*)memory;
	}

	internal static unsafe void DestroyApg(std.apg* value)
	{
		ywp(value);
	}

	internal static unsafe void SwapIfDifferentAlt(HashNode* _Left, HashNode* _Right)
	{
		if (_Left != _Right)
		{
			ywq(_Left, _Right);
		}
	}

	/// <summary>
	/// Same 40-byte size, guard and routing as AllocateJsonNodes40.
	/// </summary>
	internal static unsafe nlohmann.aal* AllocateJsonNodeArray(std.aak* allocator, ulong _Count)
	{
		if (_Count > 461168601842738790ul)
		{
			xop();
		}
		ulong bytes = _Count * 40;
		void* memory;
		if (bytes >= 4096)
		{
			memory = yyd(bytes);
		}
		else if (bytes != 0ul)
		{
			memory = @new(bytes);
		}
		else
		{
			memory = null;
		}
		return (nlohmann.aal*)memory;
	}

	internal static unsafe std.aao* AllocateAaoArrayAlt(std.aan* allocator, ulong _Count)
	{
		if (_Count > 768614336404564650ul)
		{
			xop();
		}
		ulong bytes = _Count * 24;
		void* memory;
		if (bytes >= 4096)
		{
			memory = yyd(bytes);
		}
		else if (bytes != 0ul)
		{
			memory = @new(bytes);
		}
		else
		{
			memory = null;
		}
		return (std.aao*)memory;
	}

	internal static unsafe std.aar* AllocateAarArrayAlt(std.aaq* allocator, ulong _Count)
	{
		if (_Count > 1152921504606846975ul)
		{
			xop();
		}
		ulong bytes = _Count * 16;
		void* memory;
		if (bytes >= 4096)
		{
			memory = yyd(bytes);
		}
		else if (bytes != 0ul)
		{
			memory = @new(bytes);
		}
		else
		{
			memory = null;
		}
		return (std.aar*)memory;
	}

	internal static unsafe std.aef* CastToAef(std.adb* value)
	{
		return (std.aef*)value;
	}

	internal static unsafe std.aef* PassThroughAefPair(std.aef* target, std.aef* _Al)
	{
		return target;
	}

	internal static unsafe std.me* CopyValueToListHead(std.ads* source, std.me* result)
	{
		*(long*)result = *(long*)source;
		return result;
	}

	internal static unsafe std.aei* PassThroughAeiPair(std.aei* target, std.aei* _Al)
	{
		return target;
	}

	[SpecialName]
	internal static unsafe std.aei* MoveAssignAei(std.aei* target, std.aei* source)
	{
		return target;
	}

	internal static unsafe std.aef* CastToAefFromAek(std.aek* value)
	{
		return (std.aef*)value;
	}

	internal static unsafe std.aei* CastToAei(std.ads* value)
	{
		return (std.aei*)value;
	}

	/// <summary>
	/// Stores the pointer returned by yzi in the value's first word. The next three overloads do
	/// the same with yzl, yzo and yzr for their own pointer types.
	/// </summary>
	internal static unsafe nlohmann.ul.json_value* AssignJsonValue(nlohmann.ul.json_value* target, nlohmann.aal* value)
	{
		*(long*)target = yzi(value);
		return target;
	}

	internal static unsafe nlohmann.ul.json_value* AssignJsonValue(nlohmann.ul.json_value* target, std.aao* value)
	{
		*(long*)target = yzl(value);
		return target;
	}

	internal static unsafe nlohmann.ul.json_value* AssignJsonValue(nlohmann.ul.json_value* target, std.aar* value)
	{
		*(long*)target = yzo(value);
		return target;
	}

	internal static unsafe nlohmann.ul.json_value* AssignJsonValue(nlohmann.ul.json_value* target, HashNode* value)
	{
		*(long*)target = yzr(value);
		return target;
	}

	/// <summary>
	/// Writes the double's 8 bytes over the value's first word.
	/// </summary>
	internal static unsafe nlohmann.ul.json_value* AssignJsonValue(nlohmann.ul.json_value* target, double v)
	{
		*(double*)target = v;
		return target;
	}

	/// <summary>
	/// Stores the ulong in the first word through a cast to long.
	/// </summary>
	internal static unsafe nlohmann.ul.json_value* AssignJsonValue(nlohmann.ul.json_value* target, ulong v)
	{
		*(long*)target = (long)v;
		return target;
	}

	internal static unsafe nlohmann.ul.json_value* AssignJsonValue(nlohmann.ul.json_value* target, long v)
	{
		*(long*)target = v;
		return target;
	}

	/// <summary>
	/// Writes a single byte, 1 or 0, and leaves the value's remaining bytes as they were. U1
	/// marshals the argument as one byte.
	/// </summary>
	internal static unsafe nlohmann.ul.json_value* AssignJsonValue(nlohmann.ul.json_value* target, [MarshalAs(UnmanagedType.U1)] bool v)
	{
		*(sbyte*)target = v ? ((sbyte)1) : ((sbyte)0);
		return target;
	}

	internal static unsafe std.aqf* CastToAqf(std.apg* value)
	{
		return (std.aqf*)value;
	}

	internal static unsafe std.aei* CastToAeiFromAel(std.ael* value)
	{
		return (std.aei*)value;
	}

	internal static unsafe std.adf* CastToAdf(std.abp* value)
	{
		return (std.adf*)value;
	}

	internal static unsafe std.aqf* CastToAqfFromAqr(std.aqr* value)
	{
		return (std.aqf*)value;
	}

	internal static unsafe std.adf* CastToAdfFromAdu(std.adu* value)
	{
		return (std.adf*)value;
	}

	internal static unsafe void AssignIteratorCopy(std.iu* iterator, std.ll* _It)
	{
		*(long*)iterator = *(long*)_It;
	}

	internal static unsafe std.aei* PassThroughAeiWithAjq(std.aei* allocator, std.ajq* tag)
	{
		return allocator;
	}

	/// <summary>
	/// Forwards to xxx and returns its result, whereas ConstructRange discards it.
	/// </summary>
	internal static unsafe HashNode* AssignHmLocation(HashNode* _Location, HashNode* value)
	{
		return xxx(_Location, value);
	}

	internal static unsafe HashNode* PassThroughHmThird(HashNode* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.ll* PassThroughLl(std.ll* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Searches the range for _Val passed by value, cast to byte, without the check FindByteValue
	/// applies.
	/// </summary>
	internal static unsafe sbyte* FindSignedByte(sbyte* _First, sbyte* _Last, sbyte _Val)
	{
		return (sbyte*)__std_find_trivial_1((void*)_First, (void*)_Last, (byte)_Val);
	}

	internal static unsafe sbyte** PassThroughSbytePtrSixth(sbyte** _Arg)
	{
		return _Arg;
	}

	internal static unsafe HashNode** PassThroughHmPtrFourth(HashNode** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Forwards the count read through _Count to AllocateChars, without the plus-one that
	/// AllocateCharBuffer adds.
	/// </summary>
	internal static unsafe char* AllocateCharBufferAlt(std.xj* _Al, ulong* _Count)
	{
		return AllocateChars(_Al, (ulong)(*(long*)_Count));
	}

	internal static unsafe sbyte** PassThroughSbytePtrSeventh(sbyte** _Arg)
	{
		return _Arg;
	}

	internal static unsafe sbyte** AssignSbytePtrThird(sbyte** _Location, sbyte** value)
	{
		*(long*)_Location = *(long*)value;
		return _Location;
	}

	internal static unsafe std.ku* PassThroughKuThird(std.ku* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.aai* PassThroughAai(std.aai* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Ignores the allocator and calls zdl with 0, the std.aai counterpart of ResetSb.
	/// </summary>
	internal static unsafe void ResetAai(std.adf* allocator, std.aai* _Ptr)
	{
		zdl(_Ptr, 0u);
	}

	/// <summary>
	/// Passes the allocator, the object and a count of 1 to zau.
	/// </summary>
	internal static unsafe void DestroyAcgWithAllocator(std.adf* _Al, std.acg* _Ptr)
	{
		zau(_Al, _Ptr, 1ul);
	}

	internal static unsafe void ResetSbLocation(toml.sb* _Location)
	{
		yzu(_Location, 0u);
	}

	internal static unsafe std.ang* PassThroughAng(std.ang* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Ignores the allocator and calls zcg on the object.
	/// </summary>
	internal static unsafe void DestroyAngWithAllocator(std.aei* allocator, std.ang* _Ptr)
	{
		zcg(_Ptr);
	}

	internal static unsafe std.acy* PassThroughAcyAlt(std.acy* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Writes the pointer into the holder's first word and returns the holder; LoadPointerAbk reads
	/// it back.
	/// </summary>
	internal static unsafe std.abk* AssignAbkFromAcy(std.abk* holder, std.acy* _Ptr)
	{
		*(long*)holder = (long)_Ptr;
		return holder;
	}

	internal static unsafe std.adb* PassThroughAdb(std.adb* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.abl* AssignAblFromAdb(std.abl* holder, std.adb* _Ptr)
	{
		*(long*)holder = (long)_Ptr;
		return holder;
	}

	internal static unsafe std.ajq* PassThroughAjq(std.ajq* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.aef* PassThroughAefAlt(std.aef* _Arg)
	{
		return _Arg;
	}

	internal static unsafe toml.sb** PassThroughSbPtr(toml.sb** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void DestroyNodePointerRange(std.ln** _First, std.ln** _Last)
	{
		
	}

	internal static unsafe std.aei* PassThroughAeiAlt(std.aei* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.ln** PassThroughNodePtr(std.ln** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.aeh* PassThroughAehAlt(std.aeh* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.agr** PassThroughRecordPtr(std.agr** _Val)
	{
		return _Val;
	}

	internal static unsafe std.agr** PassThroughRecordPtrAlt(std.agr** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.agr** AssignRecordPtrAlt(std.agr** _Location, std.agr** value)
	{
		*(long*)_Location = *(long*)value;
		return _Location;
	}

	internal static unsafe std.agr** PassThroughRecordPtrThird(std.agr** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// This and the next two exchanges read the new pointer as a raw word from a void** slot, store
	/// it, and return the previous pointer.
	/// </summary>
	internal static unsafe nlohmann.aal* ExchangeJsonNodePointer(nlohmann.aal** _Val, void** _New_val)
	{
		long previous = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (nlohmann.aal*)previous;
	}

	internal static unsafe std.aao* ExchangeAaoPointer(std.aao** _Val, void** _New_val)
	{
		long previous = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (std.aao*)previous;
	}

	internal static unsafe std.aar* ExchangeAarPointer(std.aar** _Val, void** _New_val)
	{
		long previous = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (std.aar*)previous;
	}

	/// <summary>
	/// Byte size for 40-byte nodes, with the same guard as AllocateJsonNodes40.
	/// </summary>
	internal static ulong ComputeJsonNodeSize(ulong _Count)
	{
		if (_Count > 461168601842738790ul)
		{
			xop();
		}
		return _Count * 40;
	}

	/// <summary>
	/// Byte size for 24-byte elements, matching AllocateAaoArray.
	/// </summary>
	internal static ulong ComputeAaoSize(ulong _Count)
	{
		if (_Count > 768614336404564650ul)
		{
			xop();
		}
		return _Count * 24;
	}

	/// <summary>
	/// Byte size for 16-byte elements, matching AllocateAarArray and AllocateJsonValues.
	/// </summary>
	internal static ulong ComputeAarSize(ulong _Count)
	{
		if (_Count > 1152921504606846975ul)
		{
			xop();
		}
		return _Count * 16;
	}

	internal static unsafe void DestroyXlRange(LocaleFacet* _Left, LocaleFacet* _Right)
	{
		
	}

	internal static unsafe nlohmann.ul** PassThroughJsonPtr(nlohmann.ul** _Arg)
	{
		return _Arg;
	}

	internal static unsafe nlohmann.ul* PassThroughJsonAlt(nlohmann.ul* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void DestroyByteRange(byte* _First, byte* _Last, std.aqf* _Al)
	{
		
	}

	/// <summary>
	/// Swaps the two stored byte pointers through a temporary, the same way SwapNodePointers and
	/// SwapRecordPointers do.
	/// </summary>
	internal static unsafe void SwapSbytePointers(sbyte** _Left, sbyte** _Right)
	{
		sbyte* temp = (sbyte*)(*(long*)_Left);
		*(long*)_Left = *(long*)_Right;
		*(long*)_Right = (long)temp;
	}
}
