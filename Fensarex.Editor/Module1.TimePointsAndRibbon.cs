/*
 * Low-level helpers that work on raw native memory through pointer casts. They count elements
 * between stored cursor addresses, step and index iterators over ribbon tab, group, command and
 * command-id arrays, do byte-, word- and pointer-sized loads and stores, and test values for
 * equality. Three families of hash reducers turn a 64-bit hash into a bucket index by taking it
 * modulo one fixed prime each, and each family has a None variant that always yields bucket 0.
 * Memory goes back either through the native delete entry points or through the C runtime free,
 * while the placement helpers return the storage they are handed. The copy and init helpers mostly
 * forward to other routines of the same partial class, adding constant arguments or picking a
 * routine by a flag.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// Bound to the native sized delete, taking the block and its size; Unmanaged with PreserveSig
	/// sends the call straight to native code with its signature kept as declared.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe extern void delete(void* pointer, ulong size);
	/// <summary>
	/// Unsized native delete overload; the pointer must come from the matching native allocation.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe extern void delete(void* pointer);
	/// <summary>
	/// Calls the C runtime free exported by msvcrt.dll using the cdecl convention; per the C
	/// standard a null pointer does nothing, and any other pointer must come from that same
	/// runtime's malloc family.
	/// </summary>
	[DllImport("msvcrt.dll", EntryPoint = "free", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImplAttribute(MethodImplOptions.Unmanaged)]
	internal static unsafe extern void free(void* pointer);
	internal static unsafe void ResetBotRange(DkCore.ElementCursor* _First, DkCore.ElementCursor* _Last)
	{
	}
	/// <summary>
	/// Reports equality exactly when ajwn returns zero for the first range checked against the
	/// sequence starting at _First2.
	/// </summary>
	internal static bool AreRangesEqual(DkCore.ElementCursor _First1, DkCore.ElementCursor _Last1, DkCore.ElementCursor _First2, std.EqualityComparer _Pred)
	{
		return ajwn(_First1, _Last1, _First2) == 0;
	}
	/// <summary>
	/// Reads the address held in the first 8 bytes of each cursor and turns the byte gap into a
	/// count of 4-byte elements: stored addresses 0x1000 and 0x1010 give 16 &gt;&gt; 2 = 4. The
	/// shift is arithmetic, so a _Last below _First yields a negative count.
	/// </summary>
	internal static unsafe long BotDistance2(DkCore.ElementCursor* _First, DkCore.ElementCursor* _Last)
	{
		return (((long*)_Last)[0] - ((long*)_First)[0]) >> 2;
	}
	internal static unsafe DkCore.ElementCursor *AdvanceBot(DkCore.ElementCursor* _It, long _Off)
	{
		return _It;
	}
	internal static unsafe void ResetIntRange(int* *_First, int* *_Last)
	{
	}
	internal static unsafe void ResetDhiRange(DkCore.IntElementCursor* _First, DkCore.IntElementCursor* _Last)
	{
	}
	/// <summary>
	/// Same calculation as BotDistance2 on the int cursors' stored addresses, again with a 4-byte
	/// stride.
	/// </summary>
	internal static unsafe long DhiDistance2(DkCore.IntElementCursor* _First, DkCore.IntElementCursor* _Last)
	{
		return (((long*)_Last)[0] - ((long*)_First)[0]) >> 2;
	}
	internal static unsafe DkCore.IntElementCursor *AdvanceDhi(DkCore.IntElementCursor* _It, long _Off)
	{
		return _It;
	}
	internal static unsafe void ResetDhgRange(DkCore.DhgHandle* _First, DkCore.DhgHandle* _Last)
	{
	}
	/// <summary>
	/// Counts in 8-byte steps: a stored-address gap of 24 bytes yields 3 handles.
	/// </summary>
	internal static unsafe long DhgDistance2(DkCore.DhgHandle* _First, DkCore.DhgHandle* _Last)
	{
		return (((long*)_Last)[0] - ((long*)_First)[0]) >> 3;
	}
	internal static unsafe DkCore.DhgHandle *AdvanceDhg(DkCore.DhgHandle* _It, long _Off)
	{
		return _It;
	}
	internal static unsafe void ResetBpdRange(DkCore.WideElementCursor* _First, DkCore.WideElementCursor* _Last)
	{
	}
	/// <summary>
	/// Shifts by 5, so the stride is 32 bytes: a gap of 96 bytes yields 3 elements.
	/// </summary>
	internal static unsafe long BpdDistance2(DkCore.WideElementCursor* _First, DkCore.WideElementCursor* _Last)
	{
		return (((long*)_Last)[0] - ((long*)_First)[0]) >> 5;
	}
	internal static unsafe DkCore.WideElementCursor *AdvanceBpd(DkCore.WideElementCursor* _It, long _Off)
	{
		return _It;
	}
	internal static unsafe void ResetBojRange(DkCore.DoubleCursor* _First, DkCore.DoubleCursor* _Last)
	{
	}
	/// <summary>
	/// Counts in 8-byte steps, the size of a double: a gap of 40 bytes gives 5.
	/// </summary>
	internal static unsafe long BojDistance2(DkCore.DoubleCursor* _First, DkCore.DoubleCursor* _Last)
	{
		return (((long*)_Last)[0] - ((long*)_First)[0]) >> 3;
	}
	internal static unsafe DkCore.DoubleCursor *AdvanceBoj(DkCore.DoubleCursor* _It, long _Off)
	{
		return _It;
	}
	internal static unsafe void ResetFnqRange(DkCore.ByteElementCursor* _First, DkCore.ByteElementCursor* _Last)
	{
	}
	/// <summary>
	/// Also shifts by 3, so the gap is counted in 8-byte steps: 16 bytes gives 2.
	/// </summary>
	internal static unsafe long FnqDistance2(DkCore.ByteElementCursor* _First, DkCore.ByteElementCursor* _Last)
	{
		return (((long*)_Last)[0] - ((long*)_First)[0]) >> 3;
	}
	internal static unsafe DkCore.ByteElementCursor *AdvanceFnq(DkCore.ByteElementCursor* _It, long _Off)
	{
		return _It;
	}
	internal static unsafe bool* *IdentityBoolPtr(bool* *_Arg)
	{
		return _Arg;
	}
	internal static unsafe DkCore.Date* *IdentityDatePtr(DkCore.Date* *_Arg)
	{
		return _Arg;
	}
	internal static unsafe DkGeo.PartTypeId* *IdentityPartTypeIdPtr(DkGeo.PartTypeId* *_Arg)
	{
		return _Arg;
	}
	/// <summary>
	/// Loads the TimePoint pointer held in the slot _Val points to; that slot must be readable.
	/// </summary>
	internal static unsafe DkCore.TimePoint* DerefTimePointPtr(DkCore.TimePoint* *_Val)
	{
		return _Val[0];
	}
	internal static unsafe DkCore.TimePoint* *IdentityTimePointPtr(DkCore.TimePoint* *_Arg)
	{
		return _Arg;
	}
	/// <summary>
	/// isUnique only decides which routine runs, ajzi when true and ajzk when false; both receive
	/// the same first, last and dest. MoveTimePointsForward and CopyTimePointsNonUnique call those
	/// same two routines directly.
	/// </summary>
	internal static unsafe void CopyTimePoints(bool isUnique, DkCore.TimePoint* first, DkCore.TimePoint* last, DkCore.TimePoint* dest)
	{
		if (isUnique)
		{
			ajzi(first, last, dest);
		}
		else
		{
			ajzk(first, last, dest);
		}
	}
	/// <summary>
	/// Same flag dispatch for Date ranges: ajzn when isUnique is true, ajzo otherwise; MoveDates2
	/// and CopyDatesNonUnique reach the same pair directly.
	/// </summary>
	internal static unsafe void CopyDates(bool isUnique, DkCore.Date* first, DkCore.Date* last, DkCore.Date* dest)
	{
		if (isUnique)
		{
			ajzn(first, last, dest);
		}
		else
		{
			ajzo(first, last, dest);
		}
	}
	/// <summary>
	/// PartTypeId form of the flag dispatch, choosing ajzp or ajzq; MovePartTypeIds and
	/// CopyPartTypeIdsNonUnique expose the same two routines.
	/// </summary>
	internal static unsafe void CopyPartTypeIds(bool isUnique, DkGeo.PartTypeId* first, DkGeo.PartTypeId* last, DkGeo.PartTypeId* dest)
	{
		if (isUnique)
		{
			ajzp(first, last, dest);
		}
		else
		{
			ajzq(first, last, dest);
		}
	}
	/// <summary>
	/// Treats the cursor's first field as a pointer and returns it typed as int*.
	/// </summary>
	internal static unsafe int* BotToIntPtr(DkCore.ElementCursor* cursor)
	{
		return ((int**)cursor)[0];
	}
	/// <summary>
	/// Reads the first pointer-sized field of the cell and returns it as a bool pointer.
	/// </summary>
	internal static unsafe bool* FlagToBoolPtr(DkCore.FlagCell* cell)
	{
		return *(bool**)cell;
	}
	/// <summary>
	/// Reads access and kind as 32-bit ints through their pointers, casts them to the enum types
	/// and forwards everything to the seven-argument ajsm with true and 1 appended. The result of
	/// ajsm is dropped here, whereas InitPropertyBindingRef returns it.
	/// </summary>
	internal static unsafe void InitPropertyBinding(DkProp.PropertyBinding* _Obj, std.HashNode* first, DkCore.RtNamedUnit* unit, std.HashNode* second, DkProp.PropertyAccess* access, DkProp.PropertyKind* kind)
	{
		ajsm(_Obj, first, unit, second, (DkProp.PropertyAccess)((int*)access)[0], (DkProp.PropertyKind)((int*)kind)[0], true, 1);
	}
	internal static unsafe double* IdentityDoublePtr(double* _Val)
	{
		return _Val;
	}
	/// <summary>
	/// Copies the double at source into _Obj; both pointers must address valid doubles.
	/// </summary>
	internal static unsafe void AssignDouble2(double* _Obj, double* source)
	{
		*_Obj = ((double*)source)[0];
	}
	internal static unsafe DkCore.Date* IdentityDate2(DkCore.Date* _Val)
	{
		return _Val;
	}
	internal static unsafe DkCore.Date* IdentityDateValue(DkCore.Date* _Val)
	{
		return _Val;
	}
	/// <summary>
	/// Each AdvancePropertySlot method has this shape: the destination and source pointers go to
	/// one routine of the ajs group with 1 as the last argument, and its return value is passed
	/// back.
	/// </summary>
	internal static unsafe DkProp.PropertySlotI* AdvancePropertySlotI(DkProp.PropertySlotI* _Location, DkProp.PropertySlotI* source)
	{
		return ajsk(_Location, source, 1);
	}
	internal static unsafe DkProp.PropertySlotH* AdvancePropertySlotH(DkProp.PropertySlotH* _Location, DkProp.PropertySlotH* source)
	{
		return ajsl(_Location, source, 1);
	}
	/// <summary>
	/// Uses the five-argument ajst, while AdvancePropertySlotA uses the three-argument one; the two
	/// are told apart only by their parameter lists.
	/// </summary>
	internal static unsafe void InitPropertySlotA(DkProp.PropertySlotA* _Obj, std.HashNode* first, DkCore.RtNamedUnit* unit, std.HashNode* second)
	{
		ajst(_Obj, first, unit, second, 1);
	}
	/// <summary>
	/// Three-argument ajsm, not the seven-argument overload that InitPropertyBinding and
	/// InitPropertyBindingRef use.
	/// </summary>
	internal static unsafe DkProp.PropertyBinding* AdvancePropertyBinding(DkProp.PropertyBinding* _Location, DkProp.PropertyBinding* source)
	{
		return ajsm(_Location, source, 1);
	}
	internal static unsafe DkProp.PropertySlotF* AdvancePropertySlotF(DkProp.PropertySlotF* _Location, DkProp.PropertySlotF* source)
	{
		return ajsn(_Location, source, 1);
	}
	internal static unsafe DkProp.PropertySlotE* AdvancePropertySlotE(DkProp.PropertySlotE* _Location, DkProp.PropertySlotE* source)
	{
		return ajso(_Location, source, 1);
	}
	internal static unsafe DkProp.PropertySlotD* AdvancePropertySlotD(DkProp.PropertySlotD* _Location, DkProp.PropertySlotD* source)
	{
		return ajsp(_Location, source, 1);
	}
	internal static unsafe DkProp.PropertySlotW* AdvancePropertySlotW(DkProp.PropertySlotW* _Location, DkProp.PropertySlotW* source)
	{
		return ajsq(_Location, source, 1);
	}
	internal static unsafe DkProp.PropertySlotY* AdvancePropertySlotY(DkProp.PropertySlotY* _Location, DkProp.PropertySlotY* source)
	{
		return ajsr(_Location, source, 1);
	}
	internal static unsafe DkProp.PropertySlotZ* AdvancePropertySlotZ(DkProp.PropertySlotZ* _Location, DkProp.PropertySlotZ* source)
	{
		return ajss(_Location, source, 1);
	}
	internal static unsafe DkProp.PropertySlotA* AdvancePropertySlotA(DkProp.PropertySlotA* _Location, DkProp.PropertySlotA* source)
	{
		return ajst(_Location, source, 1);
	}
	internal static unsafe DkProp.PropertySlotB* AdvancePropertySlotB(DkProp.PropertySlotB* _Location, DkProp.PropertySlotB* source)
	{
		return ajsu(_Location, source, 1);
	}
	internal static unsafe DkProp.PropertySlotC* AdvancePropertySlotC(DkProp.PropertySlotC* _Location, DkProp.PropertySlotC* source)
	{
		return ajsv(_Location, source, 1);
	}
	internal static unsafe DkProp.PropertySlotDd* AdvancePropertySlotDd(DkProp.PropertySlotDd* _Location, DkProp.PropertySlotDd* source)
	{
		return ajsw(_Location, source, 1);
	}
	internal static unsafe DkProp.PropertySlotE2* AdvancePropertySlotE2(DkProp.PropertySlotE2* _Location, DkProp.PropertySlotE2* source)
	{
		return ajsx(_Location, source, 1);
	}
	/// <summary>
	/// Compares the raw first byte of each bool rather than its truth value, so two true values
	/// stored with different nonzero bytes count as unequal.
	/// </summary>
	internal static unsafe bool BoolPtrEquals(std.EqualityComparer *comparer, bool* _Left, bool* _Right)
	{
		return ((byte*)_Left)[0] == ((byte*)_Right)[0];
	}
	internal static unsafe bool* DerefBoolPtr(bool* *_Val)
	{
		return _Val[0];
	}
	/// <summary>
	/// Equal when the 32-bit values at the two addresses match.
	/// </summary>
	internal static unsafe bool IntPtrEquals(std.EqualityComparer *comparer, int* _Left, int* _Right)
	{
		return ((int*)_Left)[0] == ((int*)_Right)[0];
	}
	internal static unsafe int* DerefIntPtr(int* *_Val)
	{
		return _Val[0];
	}
	/// <summary>
	/// Treats each PartTypeId as one 64-bit word, so equality covers exactly its first 8 bytes.
	/// </summary>
	internal static unsafe bool PartTypeIdPtrEquals(std.EqualityComparer *comparer, DkGeo.PartTypeId* _Left, DkGeo.PartTypeId* _Right)
	{
		return ((long*)_Left)[0] == ((long*)_Right)[0];
	}
	/// <summary>
	/// Uses floating-point ==, so NaN never equals itself and 0.0 equals -0.0.
	/// </summary>
	internal static unsafe bool DoublePtrEquals(std.EqualityComparer *comparer, double* _Left, double* _Right)
	{
		return ((double*)_Left)[0] == ((double*)_Right)[0];
	}
	internal static unsafe DkCore.TimePoint* IdentityTimePoint2(DkCore.TimePoint* _Val)
	{
		return _Val;
	}
	/// <summary>
	/// The same routine ajzi that CopyTimePoints picks when isUnique is true; returns whatever ajzi
	/// returns.
	/// </summary>
	internal static unsafe DkCore.TimePoint *MoveTimePointsForward(DkCore.TimePoint* _First, DkCore.TimePoint* _Last, DkCore.TimePoint* _Dest)
	{
		return ajzi(_First, _Last, _Dest);
	}
	/// <summary>
	/// Reads the TimePoint pointers held in both slots and divides their byte gap by 8: slots
	/// holding 0x2000 and 0x2040 give 64 &gt;&gt; 3 = 8.
	/// </summary>
	internal static unsafe long TimePointPtrDistance(DkCore.TimePoint* *_First, DkCore.TimePoint* *_Last)
	{
		return (((long*)_Last)[0] - ((long*)_First)[0]) >> 3;
	}
	internal static unsafe DkCore.TimePoint *AdvanceTimePointPtr(DkCore.TimePoint* *_It, long _Off)
	{
		return _It[0];
	}
	internal static unsafe DkCore.TimePoint *CopyTimePointsNonUnique(DkCore.TimePoint* _First, DkCore.TimePoint* _Last, DkCore.TimePoint* _Dest)
	{
		return ajzk(_First, _Last, _Dest);
	}
	/// <summary>
	/// Forwards to ajzm, a routine that the flag in CopyTimePoints never selects.
	/// </summary>
	internal static unsafe DkCore.TimePoint *MoveTimePointsBackward(DkCore.TimePoint* _First, DkCore.TimePoint* _Last, DkCore.TimePoint* _Dest)
	{
		return ajzm(_First, _Last, _Dest);
	}
	internal static unsafe DkCore.TimePoint *DerefTimePointIter(DkCore.TimePoint* *_It)
	{
		return _It[0];
	}
	/// <summary>
	/// Same calculation as TimePointPtrDistance.
	/// </summary>
	internal static unsafe long TimePointPtrSpan(DkCore.TimePoint* *_First, DkCore.TimePoint* *_Last)
	{
		return (((long*)_Last)[0] - ((long*)_First)[0]) >> 3;
	}
	internal static unsafe DkCore.Date* MoveDates2(DkCore.Date* _First, DkCore.Date* _Last, DkCore.Date* _Dest)
	{
		return ajzn(_First, _Last, _Dest);
	}
	/// <summary>
	/// Date elements are counted in 4-byte steps: a gap of 12 bytes gives 3.
	/// </summary>
	internal static unsafe long DatePtrDistance(DkCore.Date* *_First, DkCore.Date* *_Last)
	{
		return (((long*)_Last)[0] - ((long*)_First)[0]) >> 2;
	}
	internal static unsafe DkCore.Date* CopyDatesNonUnique(DkCore.Date* _First, DkCore.Date* _Last, DkCore.Date* _Dest)
	{
		return ajzo(_First, _Last, _Dest);
	}
	internal static unsafe DkGeo.PartTypeId* MovePartTypeIds(DkGeo.PartTypeId* _First, DkGeo.PartTypeId* _Last, DkGeo.PartTypeId* _Dest)
	{
		return ajzp(_First, _Last, _Dest);
	}
	/// <summary>
	/// PartTypeId elements are counted in 8-byte steps, matching the 64-bit comparison in
	/// PartTypeIdPtrEquals.
	/// </summary>
	internal static unsafe long PartTypeIdPtrDistance(DkGeo.PartTypeId* *_First, DkGeo.PartTypeId* *_Last)
	{
		return (((long*)_Last)[0] - ((long*)_First)[0]) >> 3;
	}
	internal static unsafe DkGeo.PartTypeId* CopyPartTypeIdsNonUnique(DkGeo.PartTypeId* _First, DkGeo.PartTypeId* _Last, DkGeo.PartTypeId* _Dest)
	{
		return ajzq(_First, _Last, _Dest);
	}
	/// <summary>
	/// Same forwarding as InitPropertyBinding, but it returns what ajsm returns. Kind is read
	/// before access; both reads have no side effects, so the order does not change the result.
	/// </summary>
	internal static unsafe DkProp.PropertyBinding* InitPropertyBindingRef(DkProp.PropertyBinding* _Location, std.HashNode* first, DkCore.RtNamedUnit* unit, std.HashNode* second, DkProp.PropertyAccess* access, DkProp.PropertyKind* kind)
	{
		int accessValue;
		int kindValue;
		kindValue = ((int*)kind)[0];
		accessValue = ((int*)access)[0];
		return ajsm(_Location, first, unit, second, (DkProp.PropertyAccess)accessValue, (DkProp.PropertyKind)kindValue, true, 1);
	}
	/// <summary>
	/// Copies the double and returns the destination so calls can be chained.
	/// </summary>
	internal static unsafe double* AssignDoubleReturn2(double* _Location, double* source)
	{
		*_Location = ((double*)source)[0];
		return _Location;
	}
	internal static unsafe DkCore.Date* IdentityDateRef(DkCore.Date* _Val)
	{
		return _Val;
	}
	/// <summary>
	/// Returning form of InitPropertySlotA, passing back the result of the five-argument ajst.
	/// </summary>
	internal static unsafe DkProp.PropertySlotA* InitPropertySlotAReturn(DkProp.PropertySlotA* _Location, std.HashNode* first, DkCore.RtNamedUnit* unit, std.HashNode* second)
	{
		return ajst(_Location, first, unit, second, 1);
	}
	internal static unsafe bool* IdentityBool(bool* _Val)
	{
		return _Val;
	}
	/// <summary>
	/// Copies a single byte through sbyte pointers, so the byte stored in source is kept as it is
	/// rather than normalised to 0 or 1.
	/// </summary>
	internal static unsafe void AssignBool(bool* _Obj, bool* source)
	{
		*((sbyte*)_Obj) = ((sbyte*)source)[0];
	}
	internal static unsafe int* IdentityInt(int* _Val)
	{
		return _Val;
	}
	internal static unsafe void AssignInt2(int* _Obj, int* source)
	{
		*_Obj = ((int*)source)[0];
	}
	/// <summary>
	/// Overwrites the slot _It with the 8-byte pointer held in _UIt; the TimePoints themselves are
	/// not touched.
	/// </summary>
	internal static unsafe void AssignTimePointPtr(DkCore.TimePoint* *_It, DkCore.TimePoint* *_UIt)
	{
		((long*)_It)[0] = ((long*)_UIt)[0];
	}
	internal static unsafe void ResetTimePointRange(DkCore.TimePoint* *_First, DkCore.TimePoint* *_Last)
	{
	}
	internal static unsafe void ResetFacet(std.FacetBase* facet)
	{
	}
	/// <summary>
	/// Byte copy as in AssignBool, returning _Location for chaining.
	/// </summary>
	internal static unsafe bool* AssignBoolReturn(bool* _Location, bool* source)
	{
		*((sbyte*)_Location) = ((sbyte*)source)[0];
		return _Location;
	}
	/// <summary>
	/// 32-bit copy that returns _Location.
	/// </summary>
	internal static unsafe int* AssignIntReturn2(int* _Location, int* source)
	{
		*_Location = ((int*)source)[0];
		return _Location;
	}
	internal static unsafe DkCore.TimePoint* IdentityTimePointArg(DkCore.TimePoint* _Arg)
	{
		return _Arg;
	}
	internal static unsafe DkCore.TimePoint* *IdentityTimePointPtrArg(DkCore.TimePoint* *_Arg)
	{
		return _Arg;
	}
	internal static unsafe DkCore.TimePoint* DerefTimePointVal(DkCore.TimePoint* *_Val)
	{
		return _Val[0];
	}
	internal static unsafe DkCore.Date* IdentityDateArg(DkCore.Date* _Arg)
	{
		return _Arg;
	}
	internal static unsafe DkCore.TimePoint* IdentityTimePointArg2(DkCore.TimePoint* _Arg)
	{
		return _Arg;
	}
	internal static unsafe DkCore.TimePoint* IdentityTimePointArg3(DkCore.TimePoint* _Arg)
	{
		return _Arg;
	}
	internal static unsafe DkCore.TimePoint* IdentityTimePointVal(DkCore.TimePoint* _Val)
	{
		return _Val;
	}
	internal static unsafe DkCore.Date* IdentityDateArg2(DkCore.Date* _Arg)
	{
		return _Arg;
	}
	internal static unsafe DkCore.TimePoint* IdentityTimePointVal2(DkCore.TimePoint* _Val)
	{
		return _Val;
	}
	/// <summary>
	/// Equality is decided entirely by ymm on the two nodes.
	/// </summary>
	internal static unsafe bool StringEquals(std.EqualityComparer *comparer, std.HashNode* _Left, std.HashNode* _Right)
	{
		return ymm(_Left, _Right);
	}
	/// <summary>
	/// Copies the 8-byte pointer value from the slot _UIt into the slot _It.
	/// </summary>
	internal static unsafe void AssignStringPtr(std.HashNode* *_It, std.HashNode* *_UIt)
	{
		((long*)_It)[0] = ((long*)_UIt)[0];
	}
	internal static unsafe std.HashNode* AdvanceStringPtr(std.HashNode* *_It, ulong _Off)
	{
		return _It[0];
	}
	internal static unsafe std.UnicodeValue* IdentityUnicodeValue(std.UnicodeValue* _Val)
	{
		return _Val;
	}
	/// <summary>
	/// Builds a flag word from _Mode bit by bit. A clear bit 1 starts the result at 4 (set gives
	/// 0), a clear bit 2 adds 2, bit 8 adds 8 and bit 4 adds 16. Example: _Mode 12 has bits 8 and
	/// 4, so the result goes 4, 6, 14, 30; _Mode 1 gives 2 and _Mode 3 gives 0.
	/// </summary>
	internal static int BuildOpenMode(int _Mode)
	{
		int flags = 0;
		int initial;
		// flags is still 0 at this point, so a set bit 1 makes the starting value 0.
		if ((_Mode & 1) != 0)
		{
			initial = flags;
		}
		else
		{
			initial = 4;
		}
		flags = initial;
		// Inverted test: the 2 flag is added only when input bit 2 is absent.
		if ((_Mode & 2) == 0)
		{
			flags |= 2;
		}
		if ((_Mode & 8) != 0)
		{
			flags |= 8;
		}
		// Input bit 4 becomes output 16, not 4; output 4 comes only from a clear bit 1.
		if ((_Mode & 4) != 0)
		{
			flags |= 16;
		}
		return flags;
	}
	internal static bool SByteEquals(sbyte _Left, sbyte _Right)
	{
		return _Left == _Right;
	}
	/// <summary>
	/// Maps -1 to 0 and passes every other value through, so -1 and 0 look the same afterwards.
	/// </summary>
	internal static int NormalizeMeta(int _Meta)
	{
		int result;
		if (_Meta == -1)
		{
			result = 0;
		}
		else
		{
			result = _Meta;
		}
		return result;
	}
	/// <summary>
	/// Keeps only the low 8 bits and reads them as signed: 200 becomes -56 and 321 becomes 65.
	/// </summary>
	internal static sbyte ToSByte(int _Meta)
	{
		return (sbyte)(byte)_Meta;
	}
	internal static unsafe sbyte* IdentitySBytePtr(sbyte* _Val)
	{
		return _Val;
	}
	internal static bool IntEquals(int _Left, int _Right)
	{
		return _Left == _Right;
	}
	/// <summary>
	/// Zero-extends through byte, so the result is always 0 to 255: -56 becomes 200, reversing
	/// ToSByte for inputs in that range.
	/// </summary>
	internal static int SByteToInt(sbyte _Ch)
	{
		return (byte)_Ch;
	}
	/// <summary>
	/// Constant -1, the one value NormalizeMeta maps to 0.
	/// </summary>
	internal static int ReturnNegativeOne()
	{
		return -1;
	}
	/// <summary>
	/// Pairs with the PlacementNew overload that takes the same tag type; its body does nothing.
	/// </summary>
	internal static unsafe void delete(void* pointer, void* place, an.__clr_placement_new_t tag)
	{
	}
	/// <summary>
	/// Reads the 64-bit tick value stored at the start of ticks.
	/// </summary>
	internal static unsafe long DerefChronoTicks(std.chrono.ChronoTicks* ticks)
	{
		return ((long*)ticks)[0];
	}
	/// <summary>
	/// Reads a 32-bit count, unlike the 64-bit read in DerefChronoTicks.
	/// </summary>
	internal static unsafe int DerefChronoCount(std.chrono.ChronoCount* count)
	{
		return ((int*)count)[0];
	}
	/// <summary>
	/// Returns _Where unchanged; the caller must make sure _Where has room for the object built
	/// there.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong size, void* _Where, an.__clr_placement_new_t tag)
	{
		return _Where;
	}
	/// <summary>
	/// Compares the pointers held in the two slots as unsigned 64-bit addresses and returns the
	/// slot, not the pointer, that holds the larger one; on a tie _Left is returned.
	/// </summary>
	internal static unsafe sbyte* *MaxSBytePtr(sbyte* *_Left, sbyte* *_Right)
	{
		sbyte* *result;
		if (((ulong*)_Left)[0] >= ((ulong*)_Right)[0])
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}
	/// <summary>
	/// Returns the char pointer stored in the box's first field.
	/// </summary>
	internal static unsafe sbyte* DerefCharPointerBox(std.CharPointerBox* box)
	{
		return ((sbyte**)box)[0];
	}
	/// <summary>
	/// Iterators are equal when their single stored address matches; nothing else is compared.
	/// </summary>
	internal static unsafe bool RibbonTabIteratorEquals(DkCore.RibbonTabIterator* lhs, DkCore.RibbonTabIterator* rhs)
	{
		return ((long*)lhs)[0] == ((long*)rhs)[0];
	}
	/// <summary>
	/// Moves the stored address forward by one 72-byte RibbonTab in place and returns the same
	/// iterator, so three calls starting at address A reach A + 216.
	/// </summary>
	internal static unsafe DkCore.RibbonTabIterator* AdvanceRibbonTabIterator(DkCore.RibbonTabIterator* iterator)
	{
		((long*)iterator)[0] = ((long*)iterator)[0] + 72;
		return iterator;
	}
	internal static unsafe DkEd.Gui.RibbonTab* DerefRibbonTabIterator(DkCore.RibbonTabIterator* iterator)
	{
		return ((DkEd.Gui.RibbonTab**)iterator)[0];
	}
	internal static unsafe bool RibbonGroupIteratorEquals(DkCore.RibbonGroupIterator* lhs, DkCore.RibbonGroupIterator* rhs)
	{
		return ((long*)lhs)[0] == ((long*)rhs)[0];
	}
	/// <summary>
	/// Same in-place step with a 56-byte stride for RibbonGroup elements.
	/// </summary>
	internal static unsafe DkCore.RibbonGroupIterator* AdvanceRibbonGroupIterator(DkCore.RibbonGroupIterator* iterator)
	{
		((long*)iterator)[0] = ((long*)iterator)[0] + 56;
		return iterator;
	}
	internal static unsafe DkEd.Gui.RibbonGroup* DerefRibbonGroupIterator(DkCore.RibbonGroupIterator* iterator)
	{
		return ((DkEd.Gui.RibbonGroup**)iterator)[0];
	}
	internal static unsafe bool RibbonCommandIteratorEquals(DkCore.RibbonCommandIterator* lhs, DkCore.RibbonCommandIterator* rhs)
	{
		return ((long*)lhs)[0] == ((long*)rhs)[0];
	}
	/// <summary>
	/// In-place step of 24 bytes, one RibbonCommand.
	/// </summary>
	internal static unsafe DkCore.RibbonCommandIterator* AdvanceRibbonCommandIterator(DkCore.RibbonCommandIterator* iterator)
	{
		((long*)iterator)[0] = ((long*)iterator)[0] + 24;
		return iterator;
	}
	internal static unsafe DkEd.Gui.RibbonCommand* DerefRibbonCommandIterator(DkCore.RibbonCommandIterator* iterator)
	{
		return ((DkEd.Gui.RibbonCommand**)iterator)[0];
	}
	internal static unsafe bool CommandIdIteratorEquals(DkCore.CommandIdIterator* lhs, DkCore.CommandIdIterator* rhs)
	{
		return ((long*)lhs)[0] == ((long*)rhs)[0];
	}
	/// <summary>
	/// In-place step of 8 bytes, one CommandId.
	/// </summary>
	internal static unsafe DkCore.CommandIdIterator* AdvanceCommandIdIterator(DkCore.CommandIdIterator* iterator)
	{
		((long*)iterator)[0] = ((long*)iterator)[0] + 8;
		return iterator;
	}
	internal static unsafe DkCore.CommandId* DerefCommandIdIterator(DkCore.CommandIdIterator* iterator)
	{
		return ((DkCore.CommandId**)iterator)[0];
	}
	/// <summary>
	/// Loads the base address from the record's first field and skips a 24-byte header to reach
	/// element 0; RibbonTabIterAt with offset 0 yields the same address.
	/// </summary>
	internal static unsafe DkCore.RibbonTabIterator* RibbonTabIterBegin(DkCore.NativeRecord39* record, DkCore.RibbonTabIterator* iterator)
	{
		((long*)iterator)[0] = ((long*)record)[0] + 24;
		return iterator;
	}
	/// <summary>
	/// Same 24-byte header skip as the tab version; only the element type differs.
	/// </summary>
	internal static unsafe DkCore.RibbonGroupIterator* RibbonGroupIterBegin(DkCore.NativeRecord38* record, DkCore.RibbonGroupIterator* iterator)
	{
		((long*)iterator)[0] = ((long*)record)[0] + 24;
		return iterator;
	}
	internal static unsafe DkCore.RibbonCommandIterator* RibbonCommandIterBegin(DkCore.NativeRecord37* record, DkCore.RibbonCommandIterator* iterator)
	{
		((long*)iterator)[0] = ((long*)record)[0] + 24;
		return iterator;
	}
	internal static unsafe DkCore.CommandIdIterator* CommandIdIterBegin(DkCore.NativeRecord22* record, DkCore.CommandIdIterator* iterator)
	{
		((long*)iterator)[0] = ((long*)record)[0] + 24;
		return iterator;
	}
	/// <summary>
	/// Hands the record to akew and does nothing else.
	/// </summary>
	internal static unsafe void ResetCommandIdIter(DkCore.NativeRecord22* record)
	{
		akew(record);
	}
	/// <summary>
	/// Points at element offset: base + 24 + offset * 72, so offset 2 lands at base + 168. The
	/// product is formed in ulong before the cast to long.
	/// </summary>
	internal static unsafe DkCore.RibbonTabIterator* RibbonTabIterAt(DkCore.NativeRecord39* record, DkCore.RibbonTabIterator* iterator, ulong offset)
	{
		((long*)iterator)[0] = ((long*)record)[0] + (long)(offset * 72) + 24;
		return iterator;
	}
	/// <summary>
	/// Base + 24 + offset * 56: offset 3 gives base + 192.
	/// </summary>
	internal static unsafe DkCore.RibbonGroupIterator* RibbonGroupIterAt(DkCore.NativeRecord38* record, DkCore.RibbonGroupIterator* iterator, ulong offset)
	{
		((long*)iterator)[0] = ((long*)record)[0] + (long)(offset * 56) + 24;
		return iterator;
	}
	/// <summary>
	/// (offset + 1) * 24 equals the 24-byte header plus offset * 24, so offset 0 matches
	/// RibbonCommandIterBegin and offset 2 gives base + 72.
	/// </summary>
	internal static unsafe DkCore.RibbonCommandIterator* RibbonCommandIterAt(DkCore.NativeRecord37* record, DkCore.RibbonCommandIterator* iterator, ulong offset)
	{
		((long*)iterator)[0] = (long)((offset + 1) * 24) + ((long*)record)[0];
		return iterator;
	}
	/// <summary>
	/// (offset + 3) * 8 is the 24-byte header plus offset * 8: offset 0 gives base + 24, as in
	/// CommandIdIterBegin, and offset 5 gives base + 64.
	/// </summary>
	internal static unsafe DkCore.CommandIdIterator* CommandIdIterAt(DkCore.NativeRecord22* record, DkCore.CommandIdIterator* iterator, ulong offset)
	{
		((long*)iterator)[0] = (long)((offset + 3) * 8) + ((long*)record)[0];
		return iterator;
	}
	/// <summary>
	/// Stores ptr as the iterator's address and returns the iterator for chaining.
	/// </summary>
	internal static unsafe DkCore.RibbonTabIterator* AssignRibbonTabIterator(DkCore.RibbonTabIterator* iterator, DkEd.Gui.RibbonTab* ptr)
	{
		((DkEd.Gui.RibbonTab**)iterator)[0] = ptr;
		return iterator;
	}
	internal static unsafe DkCore.RibbonGroupIterator* AssignRibbonGroupIterator(DkCore.RibbonGroupIterator* iterator, DkEd.Gui.RibbonGroup* ptr)
	{
		((DkEd.Gui.RibbonGroup**)iterator)[0] = ptr;
		return iterator;
	}
	internal static unsafe DkCore.RibbonCommandIterator* AssignRibbonCommandIterator(DkCore.RibbonCommandIterator* iterator, DkEd.Gui.RibbonCommand* ptr)
	{
		((DkEd.Gui.RibbonCommand**)iterator)[0] = ptr;
		return iterator;
	}
	internal static unsafe DkCore.CommandIdIterator* AssignCommandIdIterator(DkCore.CommandIdIterator* iterator, DkCore.CommandId* ptr)
	{
		((DkCore.CommandId**)iterator)[0] = ptr;
		return iterator;
	}
	/// <summary>
	/// Computes an element address without an iterator: base + 24 + idx * 72, the same address
	/// RibbonTabIterAt stores. The element is not read, and idx must lie within the array for the
	/// address to be usable.
	/// </summary>
	internal static unsafe DkEd.Gui.RibbonTab* RibbonTabAt(DkCore.NativeRecord39* record, ulong idx)
	{
		return (DkEd.Gui.RibbonTab*)(24 + (long)(idx * 72) + ((long*)record)[0]);
	}
	/// <summary>
	/// Base + 24 + idx * 56, matching RibbonGroupIterAt.
	/// </summary>
	internal static unsafe DkEd.Gui.RibbonGroup* RibbonGroupAt(DkCore.NativeRecord38* record, ulong idx)
	{
		return (DkEd.Gui.RibbonGroup*)(24 + (long)(idx * 56) + ((long*)record)[0]);
	}
	/// <summary>
	/// (idx + 1) * 24 + base, matching RibbonCommandIterAt.
	/// </summary>
	internal static unsafe DkEd.Gui.RibbonCommand* RibbonCommandAt(DkCore.NativeRecord37* record, ulong idx)
	{
		return (DkEd.Gui.RibbonCommand*)((long)((idx + 1) * 24) + ((long*)record)[0]);
	}
	/// <summary>
	/// Passes the block to the C runtime free; it must come from that runtime's malloc family and
	/// must not be used afterwards.
	/// </summary>
	internal static unsafe void FreeArrayData15(DkCore.Impl.ArrayData* p)
	{
		free((void*)p);
	}
	internal static unsafe void FreePointer(void* ptr)
	{
		free(ptr);
	}
	/// <summary>
	/// Bucket index for a table with one bucket: every hash maps to 0.
	/// </summary>
	internal static ulong HashModPrimeNone(ulong hash)
	{
		return 0;
	}
	/// <summary>
	/// Remainder by 5: hash 12 goes to bucket 2.
	/// </summary>
	internal static ulong HashModPrime52(ulong hash)
	{
		return hash % 5;
	}
	/// <summary>
	/// Hash 100 goes to bucket 15.
	/// </summary>
	internal static ulong HashModPrime172(ulong hash)
	{
		return hash % 17;
	}
	/// <summary>
	/// The methods from here on apply the same rule with ever larger primes; each result lies
	/// between 0 and the prime minus one.
	/// </summary>
	internal static ulong HashModPrime292(ulong hash)
	{
		return hash % 29;
	}
	internal static ulong HashModPrime372(ulong hash)
	{
		return hash % 37;
	}
	internal static ulong HashModPrime532(ulong hash)
	{
		return hash % 53;
	}
	internal static ulong HashModPrime672(ulong hash)
	{
		return hash % 67;
	}
	internal static ulong HashModPrime792(ulong hash)
	{
		return hash % 79;
	}
	internal static ulong HashModPrime972(ulong hash)
	{
		return hash % 97;
	}
	internal static ulong HashModPrime1312(ulong hash)
	{
		return hash % 131;
	}
	internal static ulong HashModPrime1932(ulong hash)
	{
		return hash % 193;
	}
	internal static ulong HashModPrime2572(ulong hash)
	{
		return hash % 257;
	}
	internal static ulong HashModPrime3892(ulong hash)
	{
		return hash % 389;
	}
	internal static ulong HashModPrime5212(ulong hash)
	{
		return hash % 521;
	}
	internal static ulong HashModPrime7692(ulong hash)
	{
		return hash % 769;
	}
	internal static ulong HashModPrime10312(ulong hash)
	{
		return hash % 1031;
	}
	internal static ulong HashModPrime15432(ulong hash)
	{
		return hash % 1543;
	}
	internal static ulong HashModPrime20532(ulong hash)
	{
		return hash % 2053;
	}
	internal static ulong HashModPrime30792(ulong hash)
	{
		return hash % 3079;
	}
	internal static ulong HashModPrime61512(ulong hash)
	{
		return hash % 6151;
	}
	internal static ulong HashModPrime122892(ulong hash)
	{
		return hash % 12289;
	}
	internal static ulong HashModPrime245932(ulong hash)
	{
		return hash % 24593;
	}
	internal static ulong HashModPrime491572(ulong hash)
	{
		return hash % 49157;
	}
	internal static ulong HashModPrime983172(ulong hash)
	{
		return hash % 98317;
	}
	internal static ulong HashModPrime1966132(ulong hash)
	{
		return hash % 196613;
	}
	internal static ulong HashModPrime3932412(ulong hash)
	{
		return hash % 393241;
	}
	internal static ulong HashModPrime7864332(ulong hash)
	{
		return hash % 786433;
	}
	internal static ulong HashModPrime15728692(ulong hash)
	{
		return hash % 1572869;
	}
	internal static ulong HashModPrime31457392(ulong hash)
	{
		return hash % 3145739;
	}
	internal static ulong HashModPrime62914692(ulong hash)
	{
		return hash % 6291469;
	}
	internal static ulong HashModPrime125829172(ulong hash)
	{
		return hash % 12582917;
	}
	internal static ulong HashModPrime251658432(ulong hash)
	{
		return hash % 25165843;
	}
	internal static ulong HashModPrime503316532(ulong hash)
	{
		return hash % 50331653;
	}
	internal static ulong HashModPrime1006633192(ulong hash)
	{
		return hash % 100663319;
	}
	internal static ulong HashModPrime2013266113(ulong hash)
	{
		return hash % 201326611;
	}
	internal static ulong HashModPrime4026531893(ulong hash)
	{
		return hash % 402653189;
	}
	internal static ulong HashModPrime8053064573(ulong hash)
	{
		return hash % 805306457;
	}
	internal static ulong HashModPrime16106127413(ulong hash)
	{
		return hash % 1610612741;
	}
	internal static ulong HashModPrime32212254733(ulong hash)
	{
		return hash % 3221225473;
	}
	/// <summary>
	/// The largest divisor in this family, just under 2^32: hash 4294967296 maps to 5.
	/// </summary>
	internal static ulong HashModPrime42949672913(ulong hash)
	{
		return hash % 4294967291;
	}
	internal static unsafe void ResetCommandIdRange(DkCore.CommandId* _First, DkCore.CommandId* _Last)
	{
	}
	/// <summary>
	/// Loads the CommandId pointer held in the slot.
	/// </summary>
	internal static unsafe DkCore.CommandId* DerefCommandIdPtr(DkCore.CommandId* *_It)
	{
		return _It[0];
	}
	internal static unsafe void ResetCommandIdPtrRange(DkCore.CommandId* *_First, DkCore.CommandId* *_Last)
	{
	}
	/// <summary>
	/// Another tag overload that pairs with the PlacementNew just below; its body does nothing.
	/// </summary>
	internal static unsafe void delete(void* pointer, void* place, ag.__clr_placement_new_t tag)
	{
	}
	/// <summary>
	/// Returns _Where, as the other PlacementNew overloads do.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong size, void* _Where, ag.__clr_placement_new_t tag)
	{
		return _Where;
	}
	/// <summary>
	/// Passes the buffer to akhs reinterpreted as a StreamState pointer, the same routine
	/// ResetStreamState calls, so akhs sees the buffer's leading bytes as a StreamState.
	/// </summary>
	internal static unsafe void ResetStreamBuffer(std.StreamBuffer* buffer)
	{
		akhs((std.StreamState*)buffer);
	}
	internal static unsafe void ResetStreamState(std.StreamState* state)
	{
		akhs(state);
	}
	/// <summary>
	/// A second reducer family with the same divisors as the HashModPrime group: AltHashModPrime17
	/// and HashModPrime172 give the same bucket for any hash.
	/// </summary>
	internal static ulong AltHashModPrimeNone(ulong hash)
	{
		return 0;
	}
	/// <summary>
	/// Hash 23 gives bucket 3.
	/// </summary>
	internal static ulong AltHashModPrime5(ulong hash)
	{
		return hash % 5;
	}
	internal static ulong AltHashModPrime17(ulong hash)
	{
		return hash % 17;
	}
	internal static ulong AltHashModPrime29(ulong hash)
	{
		return hash % 29;
	}
	internal static ulong AltHashModPrime37(ulong hash)
	{
		return hash % 37;
	}
	internal static ulong AltHashModPrime53(ulong hash)
	{
		return hash % 53;
	}
	internal static ulong AltHashModPrime67(ulong hash)
	{
		return hash % 67;
	}
	internal static ulong AltHashModPrime79(ulong hash)
	{
		return hash % 79;
	}
	internal static ulong AltHashModPrime97(ulong hash)
	{
		return hash % 97;
	}
	internal static ulong AltHashModPrime131(ulong hash)
	{
		return hash % 131;
	}
	internal static ulong AltHashModPrime193(ulong hash)
	{
		return hash % 193;
	}
	internal static ulong AltHashModPrime257(ulong hash)
	{
		return hash % 257;
	}
	internal static ulong AltHashModPrime389(ulong hash)
	{
		return hash % 389;
	}
	internal static ulong AltHashModPrime521(ulong hash)
	{
		return hash % 521;
	}
	internal static ulong AltHashModPrime769(ulong hash)
	{
		return hash % 769;
	}
	internal static ulong AltHashModPrime1031(ulong hash)
	{
		return hash % 1031;
	}
	internal static ulong AltHashModPrime1543(ulong hash)
	{
		return hash % 1543;
	}
	internal static ulong AltHashModPrime2053(ulong hash)
	{
		return hash % 2053;
	}
	internal static ulong AltHashModPrime3079(ulong hash)
	{
		return hash % 3079;
	}
	internal static ulong AltHashModPrime6151(ulong hash)
	{
		return hash % 6151;
	}
	internal static ulong AltHashModPrime12289(ulong hash)
	{
		return hash % 12289;
	}
	internal static ulong AltHashModPrime24593(ulong hash)
	{
		return hash % 24593;
	}
	internal static ulong AltHashModPrime49157(ulong hash)
	{
		return hash % 49157;
	}
	internal static ulong AltHashModPrime98317(ulong hash)
	{
		return hash % 98317;
	}
	internal static ulong AltHashModPrime196613(ulong hash)
	{
		return hash % 196613;
	}
	internal static ulong AltHashModPrime393241(ulong hash)
	{
		return hash % 393241;
	}
	internal static ulong AltHashModPrime786433(ulong hash)
	{
		return hash % 786433;
	}
	internal static ulong AltHashModPrime1572869(ulong hash)
	{
		return hash % 1572869;
	}
	internal static ulong AltHashModPrime3145739(ulong hash)
	{
		return hash % 3145739;
	}
	internal static ulong AltHashModPrime6291469(ulong hash)
	{
		return hash % 6291469;
	}
	internal static ulong AltHashModPrime12582917(ulong hash)
	{
		return hash % 12582917;
	}
	internal static ulong AltHashModPrime25165843(ulong hash)
	{
		return hash % 25165843;
	}
	internal static ulong AltHashModPrime50331653(ulong hash)
	{
		return hash % 50331653;
	}
	internal static ulong AltHashModPrime100663319(ulong hash)
	{
		return hash % 100663319;
	}
	internal static ulong AltHashModPrime201326611(ulong hash)
	{
		return hash % 201326611;
	}
	internal static ulong AltHashModPrime402653189(ulong hash)
	{
		return hash % 402653189;
	}
	internal static ulong AltHashModPrime805306457(ulong hash)
	{
		return hash % 805306457;
	}
	internal static ulong AltHashModPrime1610612741(ulong hash)
	{
		return hash % 1610612741;
	}
	internal static ulong AltHashModPrime3221225473(ulong hash)
	{
		return hash % 3221225473;
	}
	/// <summary>
	/// Hash 4294967291 maps to 0, and any hash below that divisor comes back unchanged.
	/// </summary>
	internal static ulong AltHashModPrime4294967291(ulong hash)
	{
		return hash % 4294967291;
	}
	internal static unsafe std.StreamBuffer* IdentityStreamBuffer(std.StreamBuffer* _Arg)
	{
		return _Arg;
	}
	internal static unsafe std.StreamGuard* IdentityStreamGuard(std.StreamGuard* _Arg)
	{
		return _Arg;
	}
	/// <summary>
	/// Passes the character to akjt for target, then returns target so writes can be chained.
	/// </summary>
	internal static unsafe std.HashNode* WriteCharToString(std.HashNode* target, sbyte _Ch)
	{
		akjt(target, _Ch);
		return target;
	}
	/// <summary>
	/// Reinterprets the sentry as its _Sentry_base part and hands that to akjy.
	/// </summary>
	internal static unsafe void DestroyStreamSentry(std.StreamGuard.sentry* sentry)
	{
		akjy((std.StreamGuard._Sentry_base*)sentry);
	}
	/// <summary>
	/// Returns the facet pointer unchanged.
	/// </summary>
	internal static unsafe std.LocaleFacet* IdentityLocaleFacet(std.HashNode* owner, std.LocaleFacet* facet)
	{
		return facet;
	}
	internal static unsafe void delete(void* pointer, void* place, ac.__clr_placement_new_t tag)
	{
	}
	/// <summary>
	/// Third placement overload; returns _Where like the others.
	/// </summary>
	internal static unsafe void* PlacementNew(ulong size, void* _Where, ac.__clr_placement_new_t tag)
	{
		return _Where;
	}
	/// <summary>
	/// A third reducer family; its None variant again puts every hash in bucket 0.
	/// </summary>
	internal static ulong TertiaryHashModPrimeNone(ulong hash)
	{
		return 0;
	}
	/// <summary>
	/// Hash 9 gives bucket 4, the same as AltHashModPrime5 and HashModPrime52.
	/// </summary>
	internal static ulong TertiaryHashModPrime5(ulong hash)
	{
		return hash % 5;
	}
}
