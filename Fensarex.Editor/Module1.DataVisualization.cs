/*
 * Thin pointer helpers over native memory: most return their argument, copy or compare one 64-bit
 * word, or forward to a routine of Module1. The array helpers share one layout. A record's first
 * word points at a block whose elements start 24 bytes in, and whose 64-bit counter at offset 16
 * is read through alir with acquire ordering. The Get...Iterator, Get...At and Advance... members
 * derive element addresses from that base with a fixed stride per element type. The Create...
 * members request 24 header bytes plus capacity times that stride before alha initialises the
 * block. Cursor types hold one pointer, so equality compares addresses and advancing adds the
 * stride, while a separate group keeps a managed dialogs object behind a GCHandle stored in a
 * native word.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using std;

internal static partial class Module1
{
	/// <summary>
	/// Forwards to alnq, the same call DestroyVisualization makes before it may free storage; this
	/// wrapper never frees, so the 40-byte object stays owned by the caller.
	/// </summary>
	internal unsafe static void ReleaseVisualization(DkProp.DataVisualization* _Obj)
	{
		Module1.alnq(_Obj);
	}

	internal unsafe static std.NodeHandle2** GetPointerRef(std.NodeHandle2** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Copies the 8-byte pointer stored at value into _Location and returns _Location so calls can
	/// chain; both arguments must address pointer slots, and the old value at _Location is simply
	/// overwritten.
	/// </summary>
	internal unsafe static std.NodeHandle2** AssignPointer(std.NodeHandle2** _Location, std.NodeHandle2** value)
	{
		*(long*)_Location = *(long*)value;
		return _Location;
	}

	internal unsafe static DkProp.DataVisualization* GetVisualization(DkProp.DataVisualization* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns whatever alnp yields for ptr and source; LinkVisualization and AttachVisualization
	/// call the same routine, the first one discarding the result.
	/// </summary>
	internal unsafe static DkProp.DataVisualization* ReplaceVisualization(DkProp.DataVisualization* ptr, DkProp.DataVisualization* source)
	{
		return Module1.alnp(ptr, source);
	}

	internal unsafe static std.NodeListBase* GetMemoryRef(std.NodeListBase* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Runs alnq on self, then frees the 40-byte block only when bit 0 of flags is set: flags 1
	/// releases and frees, while flags 0 or 2 only releases and leaves the storage with the caller.
	/// The returned pointer is self either way, so after a freeing call it must not be
	/// dereferenced.
	/// </summary>
	internal unsafe static void* DestroyVisualization(DkProp.DataVisualization* self, uint flags)
	{
		Module1.alnq(self);
		if ((flags & 1U) != 0U)
		{
			Module1.delete(self, 40UL);
		}
		return (void*)self;
	}

	/// <summary>
	/// aeqg runs on self while its first word still holds the old block pointer, and only
	/// afterwards is newData written in; swapping the two steps would hand aeqg the new block
	/// instead of the old one.
	/// </summary>
	internal unsafe static void SetArrayData(DkCore.NativeRecord81* self, DkCore.Impl.ArrayData* newData)
	{
		Module1.aeqg(self);
		*(long*)self = (long)newData;
	}

	/// <summary>
	/// isUnique picks between the two routines also wrapped by CopyRangeForward (aeqz) and
	/// CopyRangeBackward (aerb); both receive the same first, last and dest arguments unchanged.
	/// </summary>
	internal unsafe static void CopyRange([MarshalAs(UnmanagedType.U1)] bool isUnique, DkProp.DataVisualization* first, DkProp.DataVisualization* last, DkProp.DataVisualization* dest)
	{
		if (isUnique)
		{
			Module1.aeqz(first, last, dest);
		}
		else
		{
			Module1.aerb(first, last, dest);
		}
	}

	/// <summary>
	/// True when the counter at offset 16 of the block that self's first word points to reads as
	/// zero; IsBgzEmpty and IsCaaEmpty run the same test for other record types.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsEmpty(DkCore.NativeRecord81* self)
	{
		return Module1.alir(*(long*)self + 16L, std.memory_order.memory_order_acquire) == 0UL;
	}

	/// <summary>
	/// Stores _This_arg as the handle's only word; tag just selects this overload and is never
	/// read, and GetPartTypeId reads the same word back.
	/// </summary>
	internal unsafe static std.NodePartHandle* InitPartTypeId(std.NodePartHandle* self, _Exact_args_t tag, DkGeo.PartTypeId* _This_arg)
	{
		*(long*)self = (long)_This_arg;
		return self;
	}

	internal unsafe static std.NodeHandle2** GetPointerRefCopy(std.NodeHandle2** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.NodeHandle2** AssignPointerCopy(std.NodeHandle2** _Location, std.NodeHandle2** value)
	{
		*(long*)_Location = *(long*)value;
		return _Location;
	}

	internal unsafe static DkCore.CommandId* GetCommandId(DkCore.CommandId* _Val)
	{
		return _Val;
	}

	internal unsafe static DkCore.CommandId* GetCommandIdAlt(DkCore.CommandId* _Val)
	{
		return _Val;
	}

	internal unsafe static DkCore.CommandId* GetCommandIdArg(DkCore.CommandId* _Arg)
	{
		return _Arg;
	}

	internal unsafe static DkProp.DataVisualization* CopyRangeForward(DkProp.DataVisualization* _First, DkProp.DataVisualization* _Last, DkProp.DataVisualization* _Dest)
	{
		return Module1.aeqz(_First, _Last, _Dest);
	}

	/// <summary>
	/// Subtracts the two stored addresses and divides by 40, the DataVisualization size also passed
	/// to delete: first at 0x1000 and last at 0x1078 give 120 / 40 = 3. The division truncates, so
	/// the span is expected to be a whole number of elements.
	/// </summary>
	internal unsafe static long CountVisualizations(DkProp.DataVisualization** _First, DkProp.DataVisualization** _Last)
	{
		return (*(long*)_Last - *(long*)_First) / 40L;
	}

	internal unsafe static DkProp.DataVisualization* GetVisualizationAt(DkProp.DataVisualization** _It, long _Off)
	{
		return *_It;
	}

	internal unsafe static DkProp.DataVisualization* CopyRangeBackward(DkProp.DataVisualization* _First, DkProp.DataVisualization* _Last, DkProp.DataVisualization* _Dest)
	{
		return Module1.aerb(_First, _Last, _Dest);
	}

	internal unsafe static edu* InitPartTypeIdRef(edu* self, DkGeo.PartTypeId* _Arg)
	{
		*(long*)self = (long)_Arg;
		return self;
	}

	internal unsafe static DkCore.CommandId* GetCommandIdValue(DkCore.CommandId* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Copies one pointer slot into another, the same 8-byte copy as AssignPointer without a return
	/// value.
	/// </summary>
	internal unsafe static void AssignVisualizationRef(DkProp.DataVisualization** _It, DkProp.DataVisualization** _UIt)
	{
		*(long*)_It = *(long*)_UIt;
	}

	internal unsafe static DkGeo.PartTypeId* GetPartTypeId(std.NodePartHandle* _Tuple)
	{
		return *(DkGeo.PartTypeId**)_Tuple;
	}

	internal unsafe static DkProp.DataVisualization* GetVisualizationRef(DkProp.DataVisualization* _Arg)
	{
		return _Arg;
	}

	internal unsafe static DkProp.DataVisualization** GetVisualizationPtr(DkProp.DataVisualization** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.NodePartHandle* GetTupleRef(std.NodePartHandle* _Arg)
	{
		return _Arg;
	}

	internal unsafe static DkProp.DataVisualization* GetVisualizationCopy(DkProp.DataVisualization* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// SetVisualization and BindVisualization wrap aufw, one discarding and one returning its
	/// result; LinkVisualization and AttachVisualization wrap alnp in the same two ways.
	/// </summary>
	internal unsafe static void SetVisualization(DkProp.DataVisualization* _Obj, DkProp.DataVisualization* source)
	{
		Module1.aufw(_Obj, source);
	}

	internal unsafe static DkProp.DataVisualization* GetVisualizationSelf(DkProp.DataVisualization* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void LinkVisualization(DkProp.DataVisualization* _Obj, DkProp.DataVisualization* source)
	{
		Module1.alnp(_Obj, source);
	}

	internal unsafe static DkProp.DataVisualization* GetVisualizationValue(DkProp.DataVisualization* _Val)
	{
		return _Val;
	}

	internal unsafe static DkProp.DataVisualization* BindVisualization(DkProp.DataVisualization* _Location, DkProp.DataVisualization* source)
	{
		return Module1.aufw(_Location, source);
	}

	internal unsafe static DkProp.DataVisualization* AttachVisualization(DkProp.DataVisualization* _Location, DkProp.DataVisualization* source)
	{
		return Module1.alnp(_Location, source);
	}

	internal unsafe static NeHandle* GetNodeRef(NeHandle* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NeHandle* GetNodeSelf(NeHandle* self)
	{
		return self;
	}

	internal unsafe static void SwapNoOp(xj* _Left, xj* _Right)
	{
	}

	/// <summary>
	/// Returns at once when self and _Right are the same address, so xzz and yaa only run for two
	/// distinct objects; otherwise xzz runs on self first and yaa, given both, second.
	/// </summary>
	internal unsafe static no* MoveAssign(no* self, no* _Right)
	{
		if (self == _Right)
		{
			return self;
		}
		Module1.xzz(self);
		Module1.yaa(self, _Right);
		return self;
	}

	internal unsafe static _Zero_then_variadic_args_t* GetZeroArgs(_Zero_then_variadic_args_t* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Placement form of delete; PlacementNew hands back the caller's own buffer, so this
	/// counterpart has nothing to release.
	/// </summary>
	internal unsafe static void delete(void* pointer, void* place, ai.__clr_placement_new_t tag)
	{
	}

	internal unsafe static no* GetNodeValue(no* _Val)
	{
		return _Val;
	}

	internal unsafe static xj* GetXjRef(xj* self)
	{
		return self;
	}

	/// <summary>
	/// Allocates nothing: size and tag are ignored and the object lands at _Where, whose storage
	/// the caller owns and must have sized.
	/// </summary>
	internal unsafe static void* PlacementNew(ulong size, void* _Where, ai.__clr_placement_new_t tag)
	{
		return _Where;
	}

	/// <summary>
	/// Reads the first 32 bits of the node as the stored hash; SetHashBucket writes the same four
	/// bytes, reinterpreting the uint as int without changing its bits.
	/// </summary>
	internal unsafe static uint GetHashBucket(tsl.detail_robin_hash.cpn* self)
	{
		return *(uint*)self;
	}

	internal unsafe static void SetHashBucket(tsl.detail_robin_hash.cpn* self, uint hash)
	{
		*(int*)self = (int)hash;
	}

	/// <summary>
	/// Strict less-than with a margin: true only when d1 trails d2 by more than eps. With d1 = 1.0
	/// and eps = 0.1, d2 = 1.05 gives 1.1 &lt; 1.05, false, while d2 = 1.2 gives true; any NaN
	/// input yields false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsLessThanWithEpsilon(double d1, double d2, double eps)
	{
		return d1 + eps < d2;
	}

	/// <summary>
	/// Mirror of IsLessThanWithEpsilon: true only when d1 exceeds d2 by more than eps, so d1 =
	/// 1.05, d2 = 1.0, eps = 0.1 gives 0.95 &gt; 1.0, false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsGreaterThanWithEpsilon(double d1, double d2, double eps)
	{
		return d1 - eps > d2;
	}

	/// <summary>
	/// Zeroes the cursor's single pointer word, so AreEqual against another zeroed bnw then reports
	/// true.
	/// </summary>
	internal unsafe static DkCore.bnw* ResetBnw(DkCore.bnw* self)
	{
		*(long*)self = 0L;
		return self;
	}

	internal static void SetResult(ref int result, int val)
	{
		result = val;
	}

	/// <summary>
	/// Passes one address twice, viewed once as the list and once as its node allocator, so both
	/// views must start at the same address; ResetListHead does the same for std.efx.
	/// </summary>
	internal unsafe static void ResetList(std.efl* self)
	{
		Module1.afix((std.ehp*)self, (std.NodeAllocator2*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AreEqual(DkCore.FlagCell* lhs, DkCore.FlagCell* rhs)
	{
		return *(long*)lhs == *(long*)rhs;
	}

	/// <summary>
	/// Moves the cursor by one byte, the stride of the bool elements that GetEfnFlagAt addresses at
	/// idx + 24.
	/// </summary>
	internal unsafe static DkCore.FlagCell* IncrementEfo(DkCore.FlagCell* self)
	{
		*(long*)self += 1L;
		return self;
	}

	internal unsafe static bool* GetEfoValue(DkCore.FlagCell* self)
	{
		return *(bool**)self;
	}

	internal unsafe static void SetEfnFlag(DkCore.NativeRecord87* self, bool* @object)
	{
		Module1.afik(self, @object);
	}

	/// <summary>
	/// Begin cursor for the bool elements: block address plus the 24-byte header. GetEfnElement
	/// adds a byte offset on top, so offset 5 on a block at 0x2000 gives 0x201D.
	/// </summary>
	internal unsafe static DkCore.FlagCell* GetEfnOffset(DkCore.NativeRecord87* self, DkCore.FlagCell* result)
	{
		*(long*)result = *(long*)self + 24L;
		return result;
	}

	/// <summary>
	/// Compares the stored node pointers; AreHashNodesEqual returns the exact negation of this
	/// result.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNotEqual(tsl.detail_robin_hash.efp.efq* lhs, tsl.detail_robin_hash.efp.efq* rhs)
	{
		return !(*(long*)lhs == *(long*)rhs);
	}

	/// <summary>
	/// Address 8 bytes past the node the cursor points at.
	/// </summary>
	internal unsafe static efs* GetEfqNext(tsl.detail_robin_hash.efp.efq* self)
	{
		return (efs*)(*(long*)self + 8L);
	}

	internal unsafe static void ClearHashSet(tsl.efm* self)
	{
		Module1.afaq((tsl.detail_robin_hash.efp*)self);
	}

	/// <summary>
	/// Forwards node to afas on the set viewed as efp and returns the node pointer it was given,
	/// not anything afas produces.
	/// </summary>
	internal unsafe static tsl.detail_robin_hash.efp.efq* InsertHashNode(tsl.efm* self, tsl.detail_robin_hash.efp.efq* node)
	{
		Module1.afas((tsl.detail_robin_hash.efp*)self, node);
		return node;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AreEqual(DkCore.eft* lhs, DkCore.eft* rhs)
	{
		return *(long*)lhs == *(long*)rhs;
	}

	/// <summary>
	/// Steps by 104 bytes, the stride GetEgyElement uses, so advancing from GetEgyIterator walks
	/// the DrawingItem elements in order.
	/// </summary>
	internal unsafe static DkCore.eft* AdvanceEft(DkCore.eft* self)
	{
		*(long*)self += 104L;
		return self;
	}

	internal unsafe static DkEd.DrawingSelectArgs.DrawingItem* GetDrawingItem(DkCore.eft* self)
	{
		return *(DkEd.DrawingSelectArgs.DrawingItem**)self;
	}

	/// <summary>
	/// Points 32 bytes past the list node the cursor holds; GetEfvFromEfu and GetEfvFromEfw compute
	/// the same address.
	/// </summary>
	internal unsafe static efv* GetEfvRef(std.efu* self)
	{
		return (efv*)(*(long*)self + 32L);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AreIteratorsEqual(efw* self, efw* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	internal unsafe static efu* CopyIterator(std.efx* self, std.efu* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal unsafe static void ResetListHead(std.efx* self)
	{
		Module1.afix((std.ehp*)self, (std.NodeAllocator2*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AreEqual(DkCore.efy* lhs, DkCore.efy* rhs)
	{
		return *(long*)lhs == *(long*)rhs;
	}

	/// <summary>
	/// Steps by 136 bytes, the PartType stride shared by GetEfkElement, GetPartTypeAt and
	/// CreatePartTypeArray.
	/// </summary>
	internal unsafe static DkCore.efy* AdvanceEfy(DkCore.efy* self)
	{
		*(long*)self += 136L;
		return self;
	}

	internal unsafe static DkGeo.PartType* GetPartType(DkCore.efy* self)
	{
		return *(DkGeo.PartType**)self;
	}

	internal unsafe static void SetPartType(DkCore.NativeRecord64* self, DkGeo.PartType* @object)
	{
		Module1.afja(self, @object);
	}

	/// <summary>
	/// First PartType element is block address plus 24; element n then sits n * 136 further on, so
	/// n = 2 lies 296 bytes past the block start.
	/// </summary>
	internal unsafe static DkCore.efy* GetPartTypeIterator(DkCore.NativeRecord64* self, DkCore.efy* result)
	{
		*(long*)result = *(long*)self + 24L;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AreEqual(DkCore.efz* lhs, DkCore.efz* rhs)
	{
		return *(long*)lhs == *(long*)rhs;
	}

	/// <summary>
	/// Steps 16 bytes to the next Property pointer slot.
	/// </summary>
	internal unsafe static DkCore.efz* AdvanceEfz(DkCore.efz* self)
	{
		*(long*)self += 16L;
		return self;
	}

	internal unsafe static DkProp.Property* GetProperty(DkCore.efz* self)
	{
		return *(DkProp.Property**)self;
	}

	/// <summary>
	/// True when the first word is non-null.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasValue(std.bbg* self)
	{
		return (IntPtr)((void*)(*(long*)self)) != default(IntPtr);
	}

	internal unsafe static DkCore.CommandId* GetCommandIdFromDyx(std.dyx* self)
	{
		return (DkCore.CommandId*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AreEqual(DkCore.dhh* lhs, DkCore.dhh* rhs)
	{
		return *(long*)lhs == *(long*)rhs;
	}

	/// <summary>
	/// The 4-byte stride matches GetMaterialIdAt, where (idx + 6) * 4 equals idx * 4 + 24, the same
	/// 24-byte header as the other arrays.
	/// </summary>
	internal unsafe static DkCore.dhh* AdvanceDhh(DkCore.dhh* self)
	{
		*(long*)self += 4L;
		return self;
	}

	internal unsafe static DkGeo.MaterialId* GetMaterialId(DkCore.dhh* self)
	{
		return *(DkGeo.MaterialId**)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AreEqual(DkCore.egb* lhs, DkCore.egb* rhs)
	{
		return *(long*)lhs == *(long*)rhs;
	}

	/// <summary>
	/// The 32-byte stride matches GetFsPathIterator's offset * 32 + 24.
	/// </summary>
	internal unsafe static DkCore.egb* AdvanceEgb(DkCore.egb* self)
	{
		*(long*)self += 32L;
		return self;
	}

	internal unsafe static DkCore.Fs.FsPath* GetFsPath(DkCore.egb* self)
	{
		return *(DkCore.Fs.FsPath**)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AreEqual(DkCore.egc* lhs, DkCore.egc* rhs)
	{
		return *(long*)lhs == *(long*)rhs;
	}

	/// <summary>
	/// The 8-byte stride matches GetStringRowIterator's (offset + 3) * 8, which is offset * 8 + 24.
	/// </summary>
	internal unsafe static DkCore.egc* AdvanceEgc(DkCore.egc* self)
	{
		*(long*)self += 8L;
		return self;
	}

	internal unsafe static DkEd.StringTable.Row* GetStringTableRow(DkCore.egc* self)
	{
		return *(DkEd.StringTable.Row**)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AreEqual(DkCore.bnw* lhs, DkCore.bnw* rhs)
	{
		return *(long*)lhs == *(long*)rhs;
	}

	/// <summary>
	/// The 4-byte stride matches GetBuildingElementIterator's (offset + 6) * 4.
	/// </summary>
	internal unsafe static DkCore.bnw* AdvanceBnw(DkCore.bnw* self)
	{
		*(long*)self += 4L;
		return self;
	}

	internal unsafe static DkGeo.IfcBuildingElementSubClass* GetIfcBuildingElement(DkCore.bnw* self)
	{
		return *(DkGeo.IfcBuildingElementSubClass**)self;
	}

	/// <summary>
	/// Dereferences the iterator slot and returns the stored pointer; self is not read, and
	/// MoveGradientData and MoveHm work the same way.
	/// </summary>
	internal unsafe static CursorTarget* MoveValue(std.ranges._Iter_move._Cpo* self, CursorTarget** _Val)
	{
		return *_Val;
	}

	internal unsafe static DkGeo.Gradient.GradientData* MoveGradientData(std.ranges._Iter_move._Cpo* self, DkGeo.Gradient.GradientData** _Val)
	{
		return *_Val;
	}

	internal unsafe static void ClearEgd(std.egd* self)
	{
		Module1.afbt(self);
	}

	/// <summary>
	/// Rebuilds the GCHandle from self's first word and casts its Target; a handle still holding
	/// the null from AllocateDialogs yields null, and a slot zeroed by FreeDialogs makes
	/// GCHandle.FromIntPtr throw.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static Fensarex.Editor.IDialogs GetDialogs(egl* self)
	{
		GCHandle gchandle = GCHandle.FromIntPtr((IntPtr)((void*)(*(long*)self)));
		return (Fensarex.Editor.IDialogs)gchandle.Target;
	}

	/// <summary>
	/// Retargets the existing handle in place, so the stored word does not change and the handle
	/// keeps t reachable until FreeDialogs.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static egl* SetDialogs(egl* self, Fensarex.Editor.IDialogs t)
	{
		GCHandle gchandle = GCHandle.FromIntPtr((IntPtr)((void*)(*(long*)self)));
		gchandle.Target = t;
		return self;
	}

	/// <summary>
	/// Frees the handle and then zeroes the word, so later GetDialogs, SetDialogs or a second
	/// FreeDialogs throw from GCHandle.FromIntPtr rather than using the freed handle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeDialogs(egl* self)
	{
		GCHandle gchandle = GCHandle.FromIntPtr((IntPtr)((void*)(*(long*)self)));
		gchandle.Free();
		*(long*)self = 0L;
	}

	/// <summary>
	/// Creates a normal handle with a null target and stores its value in self's first word; this
	/// call must precede GetDialogs and SetDialogs, which rebuild the handle from that word.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static egl* AllocateDialogs(egl* self)
	{
		IntPtr value = GCHandle.ToIntPtr(GCHandle.Alloc(null));
		*(long*)self = (long)((void*)value);
		return self;
	}

	internal unsafe static void SetMaterialId(DkCore.NativeRecord63* self, DkGeo.MaterialId* @object)
	{
		Module1.afjz(self, @object);
	}

	/// <summary>
	/// Begin cursor for the MaterialId elements at block plus 24; AdvanceDhh then moves it 4 bytes
	/// at a time.
	/// </summary>
	internal unsafe static DkCore.dhh* GetDamIterator(DkCore.NativeRecord63* self, DkCore.dhh* result)
	{
		*(long*)result = *(long*)self + 24L;
		return result;
	}

	internal unsafe static void SetFsPath(DkCore.NativeRecord27* self, DkCore.Fs.FsPath* @object)
	{
		Module1.afka(self, @object);
	}

	internal unsafe static DkCore.egb* GetEfiIterator(DkCore.NativeRecord27* self, DkCore.egb* result)
	{
		*(long*)result = *(long*)self + 24L;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AreEqual(DkCore.WideElementCursor* lhs, DkCore.WideElementCursor* rhs)
	{
		return *(long*)lhs == *(long*)rhs;
	}

	/// <summary>
	/// The 32-byte stride matches GetHmAt and GetBpdIterator over NativeRecord91's HashNode
	/// elements.
	/// </summary>
	internal unsafe static DkCore.WideElementCursor* AdvanceBpd(DkCore.WideElementCursor* self)
	{
		*(long*)self += 32L;
		return self;
	}

	internal unsafe static std.HashNode* GetHm(DkCore.WideElementCursor* self)
	{
		return *(std.HashNode**)self;
	}

	internal unsafe static std.bgy* GetBgy(std.cno* self)
	{
		return (std.bgy*)self;
	}

	internal unsafe static DkCore.eft* GetEgyIterator(DkCore.NativeRecord34* self, DkCore.eft* result)
	{
		*(long*)result = *(long*)self + 24L;
		return result;
	}

	internal unsafe static void ClearEgy(DkCore.NativeRecord34* self)
	{
		Module1.afcg(self);
	}

	internal unsafe static DkCore.egc* GetEgzIterator(DkCore.NativeRecord40* self, DkCore.egc* result)
	{
		*(long*)result = *(long*)self + 24L;
		return result;
	}

	internal unsafe static void SetBuildingElement(DkCore.BnvArray* self, DkGeo.IfcBuildingElementSubClass* @object)
	{
		Module1.afkh(self, @object);
	}

	internal unsafe static DkCore.bnw* GetBnvIterator(DkCore.BnvArray* self, DkCore.bnw* result)
	{
		*(long*)result = *(long*)self + 24L;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AreEqual(DkCore.bbw* lhs, DkCore.bbw* rhs)
	{
		return *(long*)lhs == *(long*)rhs;
	}

	internal unsafe static DkCore.bbw* AdvanceBbw(DkCore.bbw* self)
	{
		*(long*)self += 24L;
		return self;
	}

	internal unsafe static DkGeo.Point3d* GetPoint3d(DkCore.bbw* self)
	{
		return *(DkGeo.Point3d**)self;
	}

	internal unsafe static void SetPoint3d(DkCore.BhbArray* self, DkGeo.Point3d* @object)
	{
		Module1.afki(self, @object);
	}

	internal unsafe static DkCore.bbw* GetBhbIterator(DkCore.BhbArray* self, DkCore.bbw* result)
	{
		*(long*)result = *(long*)self + 24L;
		return result;
	}

	internal unsafe static void ClearBgz(DkCore.bgz* self)
	{
		Module1.afcr(self);
	}

	internal unsafe static void SetHm(DkCore.NativeRecord91* self, std.HashNode* @object)
	{
		Module1.afkr(self, @object);
	}

	/// <summary>
	/// Element idx lies 24 + idx * 32 bytes past the block, so idx 3 sits at offset 120.
	/// </summary>
	internal unsafe static std.HashNode* GetHmAt(DkCore.NativeRecord91* self, ulong idx)
	{
		return (std.HashNode*)(*(long*)self + (long)(idx * 32UL) + 24L);
	}

	internal unsafe static DkCore.WideElementCursor* GetBtvIterator(DkCore.NativeRecord91* self, DkCore.WideElementCursor* result)
	{
		*(long*)result = *(long*)self + 24L;
		return result;
	}

	internal unsafe static std.HashNode* MoveHm(std.ranges._Iter_move._Cpo* self, std.HashNode** _Val)
	{
		return *_Val;
	}

	internal unsafe static void ClearEhj(DkCore.NativeRecord108* self)
	{
		Module1.afdg(self);
	}

	internal unsafe static std.efu* InitEfuNode(std.efu* self, std.ObjectSlot* node, std.ehp* list)
	{
		*(long*)self = (long)node;
		return self;
	}

	internal unsafe static std.efw* InitEfwNode(std.efw* self, std.ObjectSlot* node, std.ehp* list)
	{
		*(long*)self = (long)node;
		return self;
	}

	internal unsafe static efv* GetEfvSelf(efv* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Reads the same offset-16 counter as IsEmpty but tests for more than one;
	/// HasMultiplePartTypes, HasMultipleMaterials, HasMultipleBuildingElements, HasMultiplePoints
	/// and HasMultipleHm repeat the check for their records.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasMultipleElements(DkCore.NativeRecord87* self)
	{
		return Module1.alir(*(long*)self + 16L, std.memory_order.memory_order_acquire) > 1UL;
	}

	/// <summary>
	/// offset is added as a byte count, matching the one-byte bool stride, so it doubles as an
	/// element index.
	/// </summary>
	internal unsafe static DkCore.FlagCell* GetEfnElement(DkCore.NativeRecord87* self, DkCore.FlagCell* result, ulong offset)
	{
		*(long*)result = (long)offset + *(long*)self + 24L;
		return result;
	}

	internal unsafe static bool* GetEfnFlagAt(DkCore.NativeRecord87* self, ulong idx)
	{
		return (bool*)((long)idx + *(long*)self + 24L);
	}

	/// <summary>
	/// Requests capacity + 24 bytes through afdm, one byte per element after the header, then lets
	/// alha fill in size, capacity and 1 and return the block; capacity 10 requests 34 bytes.
	/// </summary>
	internal unsafe static DkCore.Impl.ArrayData* CreateArrayData(ulong size, ulong capacity)
	{
		ulong num = (ulong)Module1.afdm(capacity + 24UL);
		return Module1.alha((DkCore.Impl.ArrayData*)((void*)num), size, capacity, 1UL);
	}

	/// <summary>
	/// 48-byte stride per hash node; AdvanceEjj steps by the same amount.
	/// </summary>
	internal unsafe static HashNodeIterator* AdvanceEev(HashNodeIterator* self)
	{
		*(long*)self += 48L;
		return self;
	}

	internal unsafe static tsl.detail_robin_hash.HashNodeRef* GetHashNode(HashNodeIterator* self)
	{
		return *(tsl.detail_robin_hash.HashNodeRef**)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AreHashNodesEqual(tsl.detail_robin_hash.efp.efq* lhs, tsl.detail_robin_hash.efp.efq* rhs)
	{
		return *(long*)lhs == *(long*)rhs;
	}

	internal unsafe static efv* GetEfvFromEfu(std.efu* self)
	{
		return (efv*)(*(long*)self + 32L);
	}

	internal unsafe static efw* EraseNode(efw* self)
	{
		Module1.afdy((std.ehw*)self);
		return self;
	}

	internal unsafe static ehw* InitEhwNode(ehw* self, ObjectSlot* _Pnode, ehp* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static ehp* GetEhp(std.efx* self)
	{
		return (ehp*)self;
	}

	internal unsafe static NodeAllocator2* GetEhx(std.efx* self)
	{
		return (NodeAllocator2*)self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasMultiplePartTypes(DkCore.NativeRecord64* self)
	{
		return Module1.alir(*(long*)self + 16L, std.memory_order.memory_order_acquire) > 1UL;
	}

	internal unsafe static DkCore.efy* GetEfkElement(DkCore.NativeRecord64* self, DkCore.efy* result, ulong offset)
	{
		*(long*)result = *(long*)self + (long)offset * 136L + 24L;
		return result;
	}

	internal unsafe static DkGeo.PartType* GetPartTypeAt(DkCore.NativeRecord64* self, ulong idx)
	{
		return (DkGeo.PartType*)(*(long*)self + (long)(idx * 136UL) + 24L);
	}

	/// <summary>
	/// Requests capacity * 136 + 24 bytes from afed, so capacity 4 asks for 568 bytes, before alha
	/// initialises the header with size, capacity and 1.
	/// </summary>
	internal unsafe static DkCore.Impl.ArrayData* CreatePartTypeArray(ulong size, ulong capacity)
	{
		ulong num = (ulong)Module1.afed(capacity * 136UL + 24UL);
		return Module1.alha((DkCore.Impl.ArrayData*)((void*)num), size, capacity, 1UL);
	}

	internal unsafe static DkProp.PropertyHolder* GetPropertyHolder(ehr* self)
	{
		return *(DkProp.PropertyHolder**)self;
	}

	internal unsafe static eia* GetEia(std.egd* self)
	{
		return (eia*)self;
	}

	internal unsafe static eia* ReturnSelf(eia* self, eia* _Al)
	{
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasMultipleMaterials(DkCore.NativeRecord63* self)
	{
		return Module1.alir(*(long*)self + 16L, std.memory_order.memory_order_acquire) > 1UL;
	}

	/// <summary>
	/// (offset + 6) * 4 equals offset * 4 + 24, so offset 3 lands 36 bytes past the block start.
	/// </summary>
	internal unsafe static DkCore.dhh* GetMaterialIdIterator(DkCore.NativeRecord63* self, DkCore.dhh* result, ulong offset)
	{
		*(long*)result = (((long)offset + 6L) * 4L + *(long*)self);
		return result;
	}

	internal unsafe static DkGeo.MaterialId* GetMaterialIdAt(DkCore.NativeRecord63* self, ulong idx)
	{
		return (DkGeo.MaterialId*)((long)((idx + 6UL) * 4UL) + *(long*)self);
	}

	/// <summary>
	/// (capacity + 6) * 4 bytes: capacity 10 requests 64 bytes, 24 of header and 40 for ten 4-byte
	/// MaterialIds.
	/// </summary>
	internal unsafe static DkCore.Impl.ArrayData* CreateMaterialArray(ulong size, ulong capacity)
	{
		ulong num = (ulong)Module1.afeo((capacity + 6UL) * 4UL);
		return Module1.alha((DkCore.Impl.ArrayData*)((void*)num), size, capacity, 1UL);
	}

	internal unsafe static DkCore.egb* GetFsPathIterator(DkCore.NativeRecord27* self, DkCore.egb* result, ulong offset)
	{
		*(long*)result = *(long*)self + (long)offset * 32L + 24L;
		return result;
	}

	internal unsafe static DkCore.eft* GetEgyElement(DkCore.NativeRecord34* self, DkCore.eft* result, ulong offset)
	{
		*(long*)result = *(long*)self + (long)offset * 104L + 24L;
		return result;
	}

	internal unsafe static DkCore.egc* GetStringRowIterator(DkCore.NativeRecord40* self, DkCore.egc* result, ulong offset)
	{
		*(long*)result = ((long)offset + 3L) * 8L + *(long*)self;
		return result;
	}

	/// <summary>
	/// Same layout as the 8-byte string rows: (idx + 3) * 8, so idx 0 reads the word at offset 24.
	/// </summary>
	internal unsafe static ulong* GetCisValue(DkCore.cis* self, ulong idx)
	{
		return (ulong*)((long)((idx + 3UL) * 8UL) + *(long*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasMultipleBuildingElements(DkCore.BnvArray* self)
	{
		return Module1.alir(*(long*)self + 16L, std.memory_order.memory_order_acquire) > 1UL;
	}

	internal unsafe static DkCore.bnw* GetBuildingElementIterator(DkCore.BnvArray* self, DkCore.bnw* result, ulong offset)
	{
		*(long*)result = (((long)offset + 6L) * 4L + *(long*)self);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasMultiplePoints(DkCore.BhbArray* self)
	{
		return Module1.alir(*(long*)self + 16L, std.memory_order.memory_order_acquire) > 1UL;
	}

	/// <summary>
	/// (offset + 1) * 24 puts Point3d element 0 just past the 24-byte header and each later one 24
	/// bytes further on.
	/// </summary>
	internal unsafe static DkCore.bbw* GetPointIterator(DkCore.BhbArray* self, DkCore.bbw* result, ulong offset)
	{
		*(long*)result = (((long)offset + 1L) * 24L + *(long*)self);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsBgzEmpty(DkCore.bgz* self)
	{
		return Module1.alir(*(long*)self + 16L, std.memory_order.memory_order_acquire) == 0UL;
	}

	internal unsafe static DkGeo.Point2d* GetPoint2dAt(DkCore.bgz* self, ulong idx)
	{
		return (DkGeo.Point2d*)(*(long*)self + (long)(idx * 16UL) + 24L);
	}

	internal unsafe static DkGeo.Point2d* GetPoint2dAtAlt(DkCore.bgz* self, ulong idx)
	{
		return (DkGeo.Point2d*)(*(long*)self + (long)(idx * 16UL) + 24L);
	}

	/// <summary>
	/// capacity * 16 + 24 bytes via afey, where 16 is the Point2d stride used by GetPoint2dAt and
	/// GetPoint2dAtAlt.
	/// </summary>
	internal unsafe static DkCore.Impl.ArrayData* CreatePoint2dArray(ulong size, ulong capacity)
	{
		ulong num = (ulong)Module1.afey(capacity * 16UL + 24UL);
		return Module1.alha((DkCore.Impl.ArrayData*)((void*)num), size, capacity, 1UL);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsCaaEmpty(DkCore.NativeRecord59* self)
	{
		return Module1.alir(*(long*)self + 16L, std.memory_order.memory_order_acquire) == 0UL;
	}

	internal unsafe static void ClearCaa(DkCore.NativeRecord59* self)
	{
		Module1.afez(self);
	}

	/// <summary>
	/// Overwrites the data pointer directly, without the aeqg step that SetArrayData runs first.
	/// </summary>
	internal unsafe static DkCore.NativeRecord59* SetCaaData(DkCore.NativeRecord59* self, DkCore.Impl.ArrayData* data)
	{
		*(long*)self = (long)data;
		return self;
	}

	/// <summary>
	/// (idx + 1) * 24 places 24-byte CabEntry elements right after the 24-byte header.
	/// </summary>
	internal unsafe static DkGeo.CabEntry* GetCabAt(DkCore.NativeRecord59* self, ulong idx)
	{
		return (DkGeo.CabEntry*)((long)((idx + 1UL) * 24UL) + *(long*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasMultipleHm(DkCore.NativeRecord91* self)
	{
		return Module1.alir(*(long*)self + 16L, std.memory_order.memory_order_acquire) > 1UL;
	}

	/// <summary>
	/// Address of the first HashNode, equal to GetHmAt with idx 0.
	/// </summary>
	internal unsafe static HashNode* GetHmBegin(DkCore.NativeRecord91* self)
	{
		return (HashNode*)(*(long*)self + 24L);
	}

	internal unsafe static DkCore.WideElementCursor* GetBpdIterator(DkCore.NativeRecord91* self, DkCore.WideElementCursor* result, ulong offset)
	{
		*(long*)result = *(long*)self + (long)offset * 32L + 24L;
		return result;
	}

	/// <summary>
	/// Returns self without reading other, so the assignment leaves self's bytes as they were.
	/// </summary>
	[SpecialName]
	internal unsafe static eia* AssignEia(eia* self, eia* other)
	{
		return self;
	}

	/// <summary>
	/// Points the flag cursor at ptr, the counterpart of GetEfoValue.
	/// </summary>
	internal unsafe static DkCore.FlagCell* SetEfoFlag(DkCore.FlagCell* self, bool* ptr)
	{
		*(long*)self = (long)ptr;
		return self;
	}

	internal unsafe static bool* GetEfnFlagAtAlt(DkCore.NativeRecord87* self, ulong idx)
	{
		return (bool*)((long)idx + *(long*)self + 24L);
	}

	internal unsafe static void FreeArrayData6(DkCore.Impl.ArrayData* p)
	{
		Module1.free(p);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AreEjjEqual(std.ejj* self, std.ejj* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	internal unsafe static ejj* AdvanceEjj(ejj* self)
	{
		*(long*)self += 48L;
		return self;
	}

	internal unsafe static tsl.detail_robin_hash.HashNodeRef* GetEjkHashNode(std.HashTable* self)
	{
		return *(tsl.detail_robin_hash.HashNodeRef**)self;
	}

	/// <summary>
	/// Stores node as the iterator's one word; container is not read.
	/// </summary>
	internal unsafe static HashNodeIterator* InitEevNode(HashNodeIterator* self, tsl.detail_robin_hash.HashNodeRef* node, std._Container_base0* container)
	{
		*(long*)self = (long)node;
		return self;
	}

	/// <summary>
	/// Copies the table's first word into result, giving a cursor at the node GetEjkHashNode
	/// returns.
	/// </summary>
	internal unsafe static HashNodeIterator* CopyEjk(std.HashTable* self, HashNodeIterator* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	/// <summary>
	/// Sets the cursor to ptr; AdvanceEft then moves it 104 bytes per DrawingItem.
	/// </summary>
	internal unsafe static DkCore.eft* SetDrawingItem(DkCore.eft* self, DkEd.DrawingSelectArgs.DrawingItem* ptr)
	{
		*(long*)self = (long)ptr;
		return self;
	}

	internal unsafe static efv* GetEfvFromEfw(efw* self)
	{
		return (efv*)(*(long*)self + 32L);
	}

	internal unsafe static NodeAllocator2* GetEhxFromEjl(ejl* self)
	{
		return (NodeAllocator2*)self;
	}

	internal unsafe static DkCore.efy* SetPartTypeRef(DkCore.efy* self, DkGeo.PartType* ptr)
	{
		*(long*)self = (long)ptr;
		return self;
	}

	internal unsafe static DkGeo.PartType* GetPartTypeAtAlt(DkCore.NativeRecord64* self, ulong idx)
	{
		return (DkGeo.PartType*)(*(long*)self + (long)(idx * 136UL) + 24L);
	}

	internal unsafe static void FreeArrayDataAlt2(DkCore.Impl.ArrayData* p)
	{
		Module1.free(p);
	}

	internal unsafe static DkCore.dhh* SetMaterialIdRef(DkCore.dhh* self, DkGeo.MaterialId* ptr)
	{
		*(long*)self = (long)ptr;
		return self;
	}

	internal unsafe static DkCore.egb* SetFsPathRef(DkCore.egb* self, DkCore.Fs.FsPath* ptr)
	{
		*(long*)self = (long)ptr;
		return self;
	}

	internal unsafe static DkCore.egc* SetStringRowRef(DkCore.egc* self, DkEd.StringTable.Row* ptr)
	{
		*(long*)self = (long)ptr;
		return self;
	}
}
