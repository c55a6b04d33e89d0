internal partial class Module1 {
    /// <summary>
    /// Treats the record's first 8 bytes as the address of a shared block and loads the 64-bit
    /// value stored 16 bytes into that block through LoadRefCount with acquire ordering. It returns
    /// true only when that value is zero. With acquire ordering, writes that another thread made
    /// before releasing the value are visible once zero is observed. Nothing here checks for null,
    /// so the record must hold a valid block address.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool IsRefCountZero (DkCore.NativeRecord64* record) {
            return LoadRefCount(*(long*)record + 16L, std.memory_order.memory_order_acquire) == 0ul;
        }

        /// <summary>
        /// Runs the same zero test as IsRefCountZero on a different record type. The block address
        /// is again the record's first word, and the value is read at offset 16 of that block.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool IsRefCountZeroSlot (DkCore.NativeRecord27* record) {
            return LoadRefCount(*(long*)record + 16L, std.memory_order.memory_order_acquire) == 0ul;
        }

        /// <summary>
        /// Hands the pointer straight to free. The array must not be touched after this call, and
        /// the pointer must not be freed a second time.
        /// </summary>
        internal static unsafe void FreeArrayData7 (DkCore.Impl.ArrayData* p) {
            free((void*)p);
        }

        /// <summary>
        /// Releases a raw buffer with free. Any object in it must already be destroyed, because no
        /// destructor runs here.
        /// </summary>
        internal static unsafe void FreeBuffer (void* ptr) {
            free(ptr);
        }

        /// <summary>
        /// Reads the bucket's first word as the address of a node and returns the address 16 bytes
        /// past it, where the value slot starts. For example, a node at 0x1000 gives a slot at
        /// 0x1010.
        /// </summary>
        internal static unsafe std.HashNode* GetBucketValueSlot (tsl.detail_robin_hash.RobinHash.BucketEntry* bucket) {
            return (std.HashNode*)(*(byte**)bucket + 16L);
        }

        /// <summary>
        /// Writes the pointer held in *_New_val into *_Val and returns the pointer *_Val held
        /// before; *_New_val is left as it was. For example, if *_Val is A and *_New_val is B, both
        /// hold B afterwards and the call returns A.
        /// </summary>
        internal static unsafe std.ObjectSlot* ExchangeObjectPointers (std.ObjectSlot** _Val, std.ObjectSlot** _New_val) {
            std.ObjectSlot* previous = *_Val;
            *_Val = *_New_val;
            return previous;
        }

        /// <summary>
        /// Releases storage for exactly one object by calling DeallocateObjects with a count of 1.
        /// No destructor runs here, so the object must already be destroyed.
        /// </summary>
        internal static unsafe void DeallocateObject (std.NodeAllocator2* _Al, std.ObjectSlot* _Ptr) {
            DeallocateObjects(_Al, _Ptr, 1ul);
        }

        internal static unsafe void ReleaseObjectSlot (std.ObjectSlot** _Obj) {
        }

        /// <summary>
        /// Runs the PartType destructor in place but keeps the memory. DeletePartType does the same
        /// and can also free the storage.
        /// </summary>
        internal static unsafe void DestroyPartType (DkGeo.PartType* _Obj) {
            PartTypeDestructor(_Obj);
        }

        internal static unsafe void DestroyEepRange (std.BocIterator* _First, std.BocIterator* _Last) {
        }

        /// <summary>
        /// Two iterators are equal when their first 8 bytes, the element address each holds, match.
        /// The elements they point at are never compared.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool EepIteratorsEqual (std.BocIterator* _Left, std.BocIterator* _Right) {
            return *(long*)_Left == *(long*)_Right;
        }

        internal static unsafe void DestroyEeqRange (std.GradientIterator* _First, std.GradientIterator* _Last) {
        }

        /// <summary>
        /// Compares only the stored element addresses, the same way EepIteratorsEqual does.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool EeqIteratorsEqual (std.GradientIterator* _Left, std.GradientIterator* _Right) {
            return *(long*)_Left == *(long*)_Right;
        }

        internal static unsafe DkGeo.SegPolyLine2d** ForwardPolyLinePointer (DkGeo.SegPolyLine2d** _Arg) {
            return _Arg;
        }

        /// <summary>
        /// Returns the point address held in the slot and leaves the slot unchanged.
        /// </summary>
        internal static unsafe DkGeo.Point2d* ReadPoint2dPointer (DkGeo.Point2d** _Val) {
            return *_Val;
        }

        internal static unsafe DkGeo.Point2d* ReadPoint2dPointerAlt (DkGeo.Point2d** _Val) {
            return *_Val;
        }

        internal static unsafe void DestroyEeuRange (std.SegmentIterator* _First, std.SegmentIterator* _Last) {
        }

        /// <summary>
        /// Compares the stored element addresses. Loops that step with AdvanceSegmentIterator use
        /// this to detect the end iterator.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool EeuIteratorsEqual (std.SegmentIterator* _Left, std.SegmentIterator* _Right) {
            return *(long*)_Left == *(long*)_Right;
        }

        /// <summary>
        /// Destroys the polyline in place without releasing its storage.
        /// </summary>
        internal static unsafe void DestroyPolyLine (DkGeo.SegPolyLine2d* _Location) {
            PolyLineDestructor(_Location);
        }

        /// <summary>
        /// Copies the 8-byte element address from the source iterator into the target, so both then
        /// refer to the same MaterialId element.
        /// </summary>
        internal static unsafe void CopyMaterialIdIterator (DkGeo.MaterialId** _It, DkGeo.MaterialId** _UIt) {
            *(long*)_It = *(long*)_UIt;
        }

        /// <summary>
        /// Destroys the drawing item in place. DeleteDrawingItem pairs this with an optional free
        /// of its 104 bytes.
        /// </summary>
        internal static unsafe void DestroyDrawingItem (DkEd.DrawingSelectArgs.DrawingItem* _Obj) {
            DrawingItemDestructor(_Obj);
        }

        internal static unsafe DkGeo.CabEntry* ReadCabPointer (DkGeo.CabEntry** _Val) {
            return *_Val;
        }

        internal static unsafe DkGeo.CabEntry** ForwardCabPointer (DkGeo.CabEntry** _Arg) {
            return _Arg;
        }

        /// <summary>
        /// Copies the source node's contents into the existing node through CopyHashNode.
        /// </summary>
        internal static unsafe void AssignHashValue (std.HashNode* _Obj, std.HashNode* source) {
            CopyHashNode(_Obj, source);
        }

        internal static unsafe DkGeo.CabEntry* ReadCabPointerAlt (DkGeo.CabEntry** _Val) {
            return *_Val;
        }

        /// <summary>
        /// Copies the bools in [_First, _Last) to _Dest through CopyBoolsUnchecked and returns that
        /// helper's result. Nothing is bounds-checked, so the destination needs room for _Last -
        /// _First bytes.
        /// </summary>
        internal static unsafe bool* CopyBoolRange (bool* _First, bool* _Last, bool* _Dest) {
            return CopyBoolsUnchecked(_First, _Last, _Dest);
        }

        /// <summary>
        /// Subtracts the two stored addresses. Each bool takes one byte here, as the single-byte
        /// copies below show, so the byte distance is also the element count; for example, 0x20 to
        /// 0x27 gives 7.
        /// </summary>
        internal static unsafe long BoolRangeDistance (bool** _First, bool** _Last) {
            return *(long*)_Last - *(long*)_First;
        }

        internal static unsafe bool* ReadBoolPointerAt (bool** _It, long _Off) {
            return *_It;
        }

        /// <summary>
        /// Moves the bools in [_First, _Last) to _Dest through MoveBoolsUnchecked, with the same
        /// unchecked destination rule as CopyBoolRange.
        /// </summary>
        internal static unsafe bool* MoveBoolRange (bool* _First, bool* _Last, bool* _Dest) {
            return MoveBoolsUnchecked(_First, _Last, _Dest);
        }

        /// <summary>
        /// Moves PartType elements through MovePartTypesUnchecked. The destination needs 136 bytes
        /// for each element in the range.
        /// </summary>
        internal static unsafe DkGeo.PartType* MovePartTypeRange (DkGeo.PartType* _First, DkGeo.PartType* _Last, DkGeo.PartType* _Dest) {
            return MovePartTypesUnchecked(_First, _Last, _Dest);
        }

        /// <summary>
        /// PartType elements are 136 bytes, the size DeletePartType releases, so the byte
        /// difference divided by 136 is the count; for example, addresses 0 and 408 give 3. The
        /// division truncates, so both addresses must lie on element boundaries in the same array.
        /// </summary>
        internal static unsafe long PartTypeRangeCount (DkGeo.PartType** _First, DkGeo.PartType** _Last) {
            return (*(long*)_Last - *(long*)_First) / 136L;
        }

        internal static unsafe DkGeo.PartType* ReadPartTypePointerAt (DkGeo.PartType** _It, long _Off) {
            return *_It;
        }

        /// <summary>
        /// Moves the range through MovePartTypesDeepUnchecked, which decides how this move differs
        /// from MovePartTypeRange.
        /// </summary>
        internal static unsafe DkGeo.PartType* MovePartTypeRangeDeep (DkGeo.PartType* _First, DkGeo.PartType* _Last, DkGeo.PartType* _Dest) {
            return MovePartTypesDeepUnchecked(_First, _Last, _Dest);
        }

        /// <summary>
        /// Moves 4-byte MaterialId elements through MoveMaterialIdsUnchecked.
        /// </summary>
        internal static unsafe DkGeo.MaterialId* MoveMaterialIdRange (DkGeo.MaterialId* _First, DkGeo.MaterialId* _Last, DkGeo.MaterialId* _Dest) {
            return MoveMaterialIdsUnchecked(_First, _Last, _Dest);
        }

        /// <summary>
        /// MaterialId elements are 4 bytes, so shifting the byte difference right by 2 gives the
        /// count; for example, 40 bytes apart gives 10. In C#, subtraction binds tighter than
        /// &gt;&gt;, so the shift is applied to the whole difference.
        /// </summary>
        internal static unsafe long MaterialIdRangeCount (DkGeo.MaterialId** _First, DkGeo.MaterialId** _Last) {
            return *(long*)_Last - *(long*)_First >> 2;
        }

        /// <summary>
        /// Copies 4-byte MaterialId elements through CopyMaterialIdsUnchecked, with no destination
        /// bounds check.
        /// </summary>
        internal static unsafe DkGeo.MaterialId* CopyMaterialIdRange (DkGeo.MaterialId* _First, DkGeo.MaterialId* _Last, DkGeo.MaterialId* _Dest) {
            return CopyMaterialIdsUnchecked(_First, _Last, _Dest);
        }

        /// <summary>
        /// Moves 32-byte FsPath elements through MoveFsPathsUnchecked.
        /// </summary>
        internal static unsafe DkCore.Fs.FsPath* MoveFsPathRange (DkCore.Fs.FsPath* _First, DkCore.Fs.FsPath* _Last, DkCore.Fs.FsPath* _Dest) {
            return MoveFsPathsUnchecked(_First, _Last, _Dest);
        }

        internal static unsafe DkCore.Fs.FsPath* ReadFsPathPointer (DkCore.Fs.FsPath** _It) {
            return *_It;
        }

        /// <summary>
        /// FsPath elements are 32 bytes, the size DeleteFsPathNode releases, so shifting right by 5
        /// divides the byte difference by 32; for example, 96 bytes apart gives 3.
        /// </summary>
        internal static unsafe long FsPathRangeCount (DkCore.Fs.FsPath** _First, DkCore.Fs.FsPath** _Last) {
            return *(long*)_Last - *(long*)_First >> 5;
        }

        internal static unsafe DkCore.Fs.FsPath* ReadFsPathPointerAt (DkCore.Fs.FsPath** _It, long _Off) {
            return *_It;
        }

        /// <summary>
        /// Copies FsPath elements through CopyFsPathsUnchecked. The destination must already have
        /// room for every element.
        /// </summary>
        internal static unsafe DkCore.Fs.FsPath* CopyFsPathRange (DkCore.Fs.FsPath* _First, DkCore.Fs.FsPath* _Last, DkCore.Fs.FsPath* _Dest) {
            return CopyFsPathsUnchecked(_First, _Last, _Dest);
        }

        /// <summary>
        /// Reads size and capacity once through their pointers and passes them to InitArrayData,
        /// size first, on storage the caller already owns. The two pointed-to values are never
        /// written.
        /// </summary>
        internal static unsafe DkCore.Impl.ArrayData* AllocateArrayFromRange2 (DkCore.Impl.ArrayData* ptr, ulong* size, ulong* capacity) {
            ulong capacityValue = *capacity;
            ulong sizeValue = *size;
            return InitArrayData(ptr, sizeValue, capacityValue, 1ul);
        }

        internal static unsafe DkGeo.IfcBuildingElementSubClass* MoveBuildingElementRange (DkGeo.IfcBuildingElementSubClass* _First, DkGeo.IfcBuildingElementSubClass* _Last, DkGeo.IfcBuildingElementSubClass* _Dest) {
            return MoveBuildingElementsUnchecked(_First, _Last, _Dest);
        }

        internal static unsafe DkGeo.Point3d* MovePoint3dRange (DkGeo.Point3d* _First, DkGeo.Point3d* _Last, DkGeo.Point3d* _Dest) {
            return MovePoint3dsUnchecked(_First, _Last, _Dest);
        }

        /// <summary>
        /// Moves hash nodes through MoveHashNodesUnchecked and returns that helper's result.
        /// </summary>
        internal static unsafe std.HashNode* MoveHashNodeRange (std.HashNode* _First, std.HashNode* _Last, std.HashNode* _Dest) {
            return MoveHashNodesUnchecked(_First, _Last, _Dest);
        }

        /// <summary>
        /// Runs the PartType destructor, then frees the 136-byte storage only when bit 0 of flags
        /// is set. With bit 0 clear, the object is destroyed but its memory stays with its owner;
        /// for example, flags 1 destroys and frees, while 0 or 2 only destroys. The input address
        /// is returned either way, and after a free it must not be dereferenced.
        /// </summary>
        internal static unsafe void* DeletePartType (DkGeo.PartType* partType, uint flags) {
            PartTypeDestructor(partType);
            if ((flags & 1u) != 0u) {
                delete((void*)partType, 136ul);
            }
            return (void*)partType;
        }

        /// <summary>
        /// Follows the DeletePartType pattern for an 8-byte polyline object: it always destroys it
        /// and frees only when bit 0 of flags is set.
        /// </summary>
        internal static unsafe void* DeletePolyLine (DkGeo.SegPolyLine2d* polyLine, uint flags) {
            PolyLineDestructor(polyLine);
            if ((flags & 1u) != 0u) {
                delete((void*)polyLine, 8ul);
            }
            return (void*)polyLine;
        }

        /// <summary>
        /// Follows the same destroy-then-optionally-free pattern, releasing 104 bytes when bit 0 of
        /// flags is set.
        /// </summary>
        internal static unsafe void* DeleteDrawingItem (DkEd.DrawingSelectArgs.DrawingItem* item, uint flags) {
            DrawingItemDestructor(item);
            if ((flags & 1u) != 0u) {
                delete((void*)item, 104ul);
            }
            return (void*)item;
        }

        internal static unsafe void ReleaseDslSlot (std.StorageSlot* slot) {
        }

        /// <summary>
        /// Moves the stored address forward by one 32-byte element and returns the same iterator so
        /// calls can be chained. There is no end check, so the caller must first compare with
        /// EeuIteratorsEqual.
        /// </summary>
        internal static unsafe std.SegmentIterator* AdvanceSegmentIterator (std.SegmentIterator* iterator) {
            *(long*)iterator = *(long*)iterator + 32L;
            return iterator;
        }

        /// <summary>
        /// Reads the iterator's current element address as a HashNode pointer. This pairs with the
        /// 32-byte steps of AdvanceSegmentIterator.
        /// </summary>
        internal static unsafe std.HashNode* ReadHashNodePointer (std.SegmentIterator* iterator) {
            return *(std.HashNode**)iterator;
        }

        /// <summary>
        /// Steps by one 144-byte GradientData element; for example, 0x100 becomes 0x190. No end
        /// check is made.
        /// </summary>
        internal static unsafe std.GradientIterator* AdvanceGradientIterator (std.GradientIterator* iterator) {
            *(long*)iterator = *(long*)iterator + 144L;
            return iterator;
        }

        internal static unsafe DkGeo.Gradient.GradientData* ReadGradientDataPointer (std.GradientIterator* iterator) {
            return *(DkGeo.Gradient.GradientData**)iterator;
        }

        /// <summary>
        /// Steps by 16 bytes per element, so 0x40 becomes 0x50. The caller stops on
        /// EepIteratorsEqual.
        /// </summary>
        internal static unsafe std.BocIterator* AdvanceBocIterator (std.BocIterator* iterator) {
            *(long*)iterator = *(long*)iterator + 16L;
            return iterator;
        }

        internal static unsafe std.CursorTarget* ReadBocPointer (std.BocIterator* iterator) {
            return *(std.CursorTarget**)iterator;
        }

        /// <summary>
        /// Releases the record's buffer through ReleaseElwBuffer.
        /// </summary>
        internal static unsafe void DestroyElwBuffer (DkCore.NativeRecord69* record) {
            ReleaseElwBuffer(record);
        }

        /// <summary>
        /// Performs the same acquire load of the value at offset 16 of the block the record points
        /// to, and is true when that value is zero.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool IsElwEmpty (DkCore.NativeRecord69* record) {
            return LoadRefCount(*(long*)record + 16L, std.memory_order.memory_order_acquire) == 0ul;
        }

        /// <summary>
        /// The record's first word points at a block holding a 24-byte header followed by 120-byte
        /// segments, which is the layout AllocateArrayData3 reserves. For example, index 2 lands at
        /// base + 24 + 240 = base + 264. The index is not checked against the block's capacity.
        /// </summary>
        internal static unsafe DkGeo.SegPolyLine2dSegment* GetElwSegmentAt (DkCore.NativeRecord69* record, ulong idx) {
            return (DkGeo.SegPolyLine2dSegment*)(*(byte**)record + (long)(idx * 120ul) + 24L);
        }

        /// <summary>
        /// Frees the array block with free. The block must not be used afterwards.
        /// </summary>
        internal static unsafe void FreeArrayBuffer2 (DkCore.Impl.ArrayData* p) {
            free((void*)p);
        }

        internal static unsafe void FreeRawBuffer2 (void* ptr) {
            free(ptr);
        }

        /// <summary>
        /// Stores node in the tuple's first pointer field and returns the tuple so the caller can
        /// use it at once.
        /// </summary>
        internal static unsafe std.NodeRefTuple* AssignHashNodeRef (std.NodeRefTuple* tuple, std.HashNode* node) {
            *(std.HashNode**)tuple = node;
            return tuple;
        }

        internal static unsafe void ReleaseEfvSlot (std.NodeAllocator2* allocator, std.ValueSlot* _Ptr) {
        }

        internal static unsafe DkGeo.SegPolyLine2d* ForwardPolyLine (DkGeo.SegPolyLine2d* _Arg) {
            return _Arg;
        }

        /// <summary>
        /// Copy-constructs source into the storage at _Ptr through ConstructPolyLine. No destructor
        /// runs on _Ptr first, so it must not hold a live polyline.
        /// </summary>
        internal static unsafe void AssignPolyLineAt (std.PolyLineAllocator* allocator, DkGeo.SegPolyLine2d* _Ptr, DkGeo.SegPolyLine2d* source) {
            ConstructPolyLine(_Ptr, source);
        }

        internal static unsafe DkGeo.Point2d* ForwardPoint2d (DkGeo.Point2d* _Val) {
            return _Val;
        }

        internal static unsafe DkGeo.Point2d* ForwardPoint2dRef (DkGeo.Point2d* _Val) {
            return _Val;
        }

        internal static unsafe DkGeo.Point2d* ForwardPoint2dVal (DkGeo.Point2d* _Val) {
            return _Val;
        }

        /// <summary>
        /// Returns the MaterialId address stored in the slot.
        /// </summary>
        internal static unsafe DkGeo.MaterialId* ReadMaterialIdPointer (DkGeo.MaterialId** _Val) {
            return *_Val;
        }

        internal static unsafe DkGeo.MaterialId** ForwardMaterialIdPointer (DkGeo.MaterialId** _Arg) {
            return _Arg;
        }

        internal static unsafe DkGeo.CabEntry* ForwardCab (DkGeo.CabEntry* _Val) {
            return _Val;
        }

        internal static unsafe DkGeo.CabEntry* ForwardCabRef (DkGeo.CabEntry* _Val) {
            return _Val;
        }

        internal static unsafe DkGeo.CabEntry* ForwardCabArg (DkGeo.CabEntry* _Arg) {
            return _Arg;
        }

        /// <summary>
        /// Copies the 8-byte address between bool iterators, so both point at the same element.
        /// </summary>
        internal static unsafe void CopyBoolIterator (bool** _It, bool** _UIt) {
            *(long*)_It = *(long*)_UIt;
        }

        /// <summary>
        /// Makes the target PartType iterator hold the same address as the source iterator.
        /// </summary>
        internal static unsafe void CopyPartTypeIterator (DkGeo.PartType** _It, DkGeo.PartType** _UIt) {
            *(long*)_It = *(long*)_UIt;
        }

        internal static unsafe void DestroyFsPathRange (DkCore.Fs.FsPath** _First, DkCore.Fs.FsPath** _Last) {
        }

        /// <summary>
        /// Copies the address held by the FsPath iterator into the target iterator.
        /// </summary>
        internal static unsafe void CopyFsPathIterator (DkCore.Fs.FsPath** _It, DkCore.Fs.FsPath** _UIt) {
            *(long*)_It = *(long*)_UIt;
        }

        /// <summary>
        /// Returns the segment address stored in the iterator slot.
        /// </summary>
        internal static unsafe DkGeo.SegPolyLine2dSegment* ReadSegmentPointer (DkGeo.SegPolyLine2dSegment** _It) {
            return *_It;
        }

        /// <summary>
        /// Swaps through a temporary: it saves the left pointer, writes the right pointer into the
        /// left slot, then writes the saved pointer into the right slot. Only the two pointers
        /// change; the RoadwayData objects stay where they are.
        /// </summary>
        internal static unsafe void SwapRoadwayData (DkGeo.Roadway.RoadwayData** _Left, DkGeo.Roadway.RoadwayData** _Right) {
            DkGeo.Roadway.RoadwayData* left = *_Left;
            *_Left = *_Right;
            *_Right = left;
        }

        internal static unsafe void ReleaseEmcSlot (std.AllocatorSlot* slot) {
        }

        /// <summary>
        /// Keeps the low 32 bits of the hash and drops the high half; for example, 0x1_0000_0005
        /// becomes 5. Hashes that differ only in their upper 32 bits therefore produce the same
        /// result.
        /// </summary>
        internal static uint TruncateHash (ulong hash) {
            return (uint)hash;
        }

        /// <summary>
        /// The PartTypeId key sits at offset 0 of the key-value entry, so the entry address,
        /// reinterpreted, is the key's address.
        /// </summary>
        internal static unsafe DkGeo.PartTypeId* CastKeyToPartTypeId (tsl.RobinMapTraits.KeySelect* keySelect, std.KeyValueEntry* key_value) {
            return (DkGeo.PartTypeId*)key_value;
        }

        /// <summary>
        /// Moves the iterator by _Off whole 48-byte nodes. A negative _Off moves it backward; for
        /// example, -2 steps back 96 bytes. No bounds are checked.
        /// </summary>
        internal static unsafe std.HashNodeIterator* AdvanceHashNodeBy (std.HashNodeIterator* iterator, long _Off) {
            *(long*)iterator = *(long*)iterator + _Off * 48L;
            return iterator;
        }

        /// <summary>
        /// Uses the same address rule as GetElwSegmentAt, base + 24 + idx * 120, with no range
        /// check.
        /// </summary>
        internal static unsafe DkGeo.SegPolyLine2dSegment* GetElwSegmentAtAlt (DkCore.NativeRecord69* record, ulong idx) {
            return (DkGeo.SegPolyLine2dSegment*)(*(byte**)record + (long)(idx * 120ul) + 24L);
        }

        /// <summary>
        /// Requests room for a 24-byte header plus capacity 120-byte segments, so capacity 4 asks
        /// for 504 bytes, then initializes the header through InitArrayData with the given size.
        /// The byte count is not overflow-checked, so capacity * 120 + 24 must fit in 64 bits.
        /// </summary>
        internal static unsafe DkCore.Impl.ArrayData* AllocateArrayData3 (ulong size, ulong capacity) {
            return InitArrayData((DkCore.Impl.ArrayData*)AllocateRaw(capacity * 120ul + 24ul), size, capacity, 1ul);
        }

        /// <summary>
        /// Advances by _Off 48-byte nodes, the same stride as AdvanceHashNodeBy.
        /// </summary>
        internal static unsafe std.BucketIterator* AdvanceEjjIterator (std.BucketIterator* iterator, long _Off) {
            *(long*)iterator = *(long*)iterator + _Off * 48L;
            return iterator;
        }

        /// <summary>
        /// Tears the table down through DestroyHashTable.
        /// </summary>
        internal static unsafe void DestroyEjkNode (std.HashTable* table) {
            DestroyHashTable(table);
        }

        internal static unsafe std.BucketAllocator* ForwardEmeRef (tsl.detail_robin_hash.RobinHash* hash, std.BucketAllocator* allocator) {
            return allocator;
        }

        /// <summary>
        /// Uses unsigned wraparound to test 1 &lt;= bucket_count &lt;= 4294967296 in one
        /// comparison. A count of 0 wraps to ulong.MaxValue and fails, 4294967296 gives 4294967295
        /// and passes, and 4294967297 fails.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static bool IsBucketCountValid (ulong bucket_count) {
            return bucket_count - 1ul <= 4294967295ul;
        }

        internal static unsafe void ReleaseEjjSlot (std.BucketIterator* iterator, long _Off) {
        }

        internal static unsafe std.HashBucket* ForwardEmhRef (std.HashTable* table, std.HashBucket* bucket) {
            return bucket;
        }

        /// <summary>
        /// Nodes are 48 bytes, so position n sits at the table's base address plus n * 48; for
        /// example, position 3 is base + 144. _Pos is not range-checked.
        /// </summary>
        internal static unsafe tsl.detail_robin_hash.HashNodeRef* GetHashNodeAtPos (std.HashTable* table, ulong _Pos) {
            return (tsl.detail_robin_hash.HashNodeRef*)((long)(_Pos * 48ul) + *(long*)table);
        }

        /// <summary>
        /// Reads the table's first word, which is the base address of its 48-byte node array.
        /// </summary>
        internal static unsafe tsl.detail_robin_hash.HashNodeRef* ReadEjkBase (std.HashTable* table) {
            return *(tsl.detail_robin_hash.HashNodeRef**)table;
        }

        /// <summary>
        /// Returns the largest count whose size in 48-byte nodes still fits in 64 bits. This value
        /// times 48 is 18446744073709551600, while one more would exceed ulong.MaxValue.
        /// AllocateHashBuckets rejects any count above it.
        /// </summary>
        internal static unsafe ulong GetMaxHashSize (tsl.detail_robin_hash.RobinHash* hash) {
            return 384307168202282325ul;
        }

        [System.Runtime.CompilerServices.SpecialName]
        internal static unsafe std.HashBucket* CopyEmhFrom (std.HashBucket* target, std.HashBucket* source) {
            return target;
        }

        /// <summary>
        /// Reinterprets the table address as a bucket pointer without reading memory.
        /// </summary>
        internal static unsafe std.HashBucket* CastEjkToEmh (std.HashTable* table) {
            return (std.HashBucket*)table;
        }

        internal static unsafe std.HashBucket* CastEjkToEmhAlt (std.HashTable* table) {
            return (std.HashBucket*)table;
        }

        /// <summary>
        /// Returns the same bound as GetMaxHashSize, the largest count of 48-byte nodes whose byte
        /// size fits in a ulong.
        /// </summary>
        internal static unsafe ulong GetMaxHashCount (std.HashTable* table) {
            return 384307168202282325ul;
        }

        /// <summary>
        /// Destroys one node in place through HashNodeRefDestructor, leaving its storage allocated.
        /// </summary>
        internal static unsafe void DestroyHashNode (tsl.detail_robin_hash.HashNodeRef* node) {
            HashNodeRefDestructor(node);
        }

        internal static unsafe std.HashBucket* CastEmiToEmh (std.BucketStorage* storage) {
            return (std.HashBucket*)storage;
        }

        internal static unsafe std.HashBucket* CastEmiToEmhAlt (std.BucketStorage* storage) {
            return (std.HashBucket*)storage;
        }

        /// <summary>
        /// Returns the same 48-byte node bound as the other maximum-count helpers.
        /// </summary>
        internal static unsafe ulong GetMaxHashCountEmh (std.HashBucket* bucket) {
            return 384307168202282325ul;
        }

        internal static unsafe std.NodeRefTuple* AssignHashNodeFrom (std.NodeRefTuple* tuple, std.HashNode* _This_arg) {
            *(std.HashNode**)tuple = _This_arg;
            return tuple;
        }

        /// <summary>
        /// Keys are equal when their 8-byte values match exactly.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool KeyPartTypeIdsEqual (tsl.detail_robin_hash.RobinHash* hash, DkGeo.PartTypeId* key1, DkGeo.PartTypeId* key2) {
            return *(long*)key1 == *(long*)key2;
        }

        internal static unsafe std.NodeRefTuple* ForwardDvnRef (std.NodeRefTuple* _Arg) {
            return _Arg;
        }

        internal static unsafe void ReleaseEfvLocation (std.ValueSlot* _Location) {
        }

        internal static unsafe DkGeo.SegPolyLine2d* AssignPolyLineLocation (DkGeo.SegPolyLine2d* _Location, DkGeo.SegPolyLine2d* source) {
            return ConstructPolyLine(_Location, source);
        }

        internal static unsafe DkGeo.MaterialId* ForwardMaterialIdVal (DkGeo.MaterialId* _Val) {
            return _Val;
        }

        internal static unsafe DkGeo.CabEntry* ForwardCabVal (DkGeo.CabEntry* _Val) {
            return _Val;
        }

        internal static unsafe bool* ReadBoolValue (bool** _Val) {
            return *_Val;
        }

        internal static unsafe bool** ForwardBoolPointer (bool** _Arg) {
            return _Arg;
        }

        internal static unsafe DkGeo.PartType* ForwardPartTypeArg (DkGeo.PartType* _Arg) {
            return _Arg;
        }

        internal static unsafe DkGeo.PartType** ForwardPartTypePointer (DkGeo.PartType** _Arg) {
            return _Arg;
        }

        internal static unsafe DkCore.Fs.FsPath** ForwardFsPathPointer (DkCore.Fs.FsPath** _Arg) {
            return _Arg;
        }

        /// <summary>
        /// Destroys the path in place. DeleteFsPathNode adds an optional free of its 32 bytes.
        /// </summary>
        internal static unsafe void DestroyFsPath (DkCore.Fs.FsPath* _Obj) {
            FsPathDestructor(_Obj);
        }

        internal static unsafe void DestroySegmentIterRange (DkGeo.SegPolyLine2dSegment** _First, DkGeo.SegPolyLine2dSegment** _Last) {
        }

        internal static unsafe DkGeo.SegPolyLine2dSegment* ReadSegmentAt (DkGeo.SegPolyLine2dSegment** _It, long _Off) {
            return *_It;
        }

        internal static unsafe DkGeo.Roadway.RoadwayData** ForwardRoadwayPointer (DkGeo.Roadway.RoadwayData** _Arg) {
            return _Arg;
        }

        internal static unsafe DkGeo.SegPolyLine2dSegment* MoveSegmentRange (DkGeo.SegPolyLine2dSegment* _First, DkGeo.SegPolyLine2dSegment* _Last, DkGeo.SegPolyLine2dSegment* _Dest) {
            return MoveSegmentsUnchecked(_First, _Last, _Dest);
        }

        /// <summary>
        /// Returns the segment address the iterator currently holds.
        /// </summary>
        internal static unsafe DkGeo.SegPolyLine2dSegment* ReadSegmentIterator (DkGeo.SegPolyLine2dSegment** _It) {
            return *_It;
        }

        internal static unsafe long SegmentRangeCount (DkGeo.SegPolyLine2dSegment** _First, DkGeo.SegPolyLine2dSegment** _Last) {
            // Segments are 120 bytes, matching the stride in GetElwSegmentAt, so 360 bytes apart
            // gives 3. Both addresses must lie on element boundaries of the same array.
            return (*(long*)_Last - *(long*)_First) / 120L;
        }

        internal static unsafe std.KeyValueEntry* ForwardEfsArg (std.KeyValueEntry* _Arg) {
            return _Arg;
        }

        internal static unsafe DkCore.Impl.ArrayData* AllocateArrayFromBounds (DkCore.Impl.ArrayData* ptr, ulong* size, ulong* capacity) {
            ulong capacityValue = *capacity;
            ulong sizeValue = *size;
            return InitArrayData(ptr, sizeValue, capacityValue, 1ul);
        }

        internal static unsafe void ReleaseEmfRange (DkCore.RangeEntry* _Left, DkCore.RangeEntry* _Right) {
        }

        internal static unsafe void ReleaseEmgRange (DkCore.RangeCursor* _Left, DkCore.RangeCursor* _Right) {
        }

        /// <summary>
        /// When both pointers name the same table, nothing is called, so moving a table into itself
        /// changes nothing. Otherwise both are reinterpreted as storage and passed to
        /// MoveAssignStorage.
        /// </summary>
        internal static unsafe void MoveAssignEjk (std.HashTable* _Left, std.HashTable* _Right) {
            if (_Left != _Right) {
                MoveAssignStorage((std.HashStorage*)_Left, (std.HashStorage*)_Right);
            }
        }

        /// <summary>
        /// Swaps the two node pointers through a temporary and leaves the nodes themselves
        /// untouched.
        /// </summary>
        internal static unsafe void SwapHashNodePointers (tsl.detail_robin_hash.HashNodeRef** _Left, tsl.detail_robin_hash.HashNodeRef** _Right) {
            tsl.detail_robin_hash.HashNodeRef* left = *_Left;
            *_Left = *_Right;
            *_Right = left;
        }

        internal static unsafe std.BucketAllocator* ForwardEmeValue (std.BucketAllocator* allocator, std.HashBucket* bucket) {
            return allocator;
        }

        internal static unsafe std.HashBucket* ForwardEmhValue (std.HashBucket* bucket, std.BucketAllocator* allocator) {
            return bucket;
        }

        internal static unsafe tsl.detail_robin_hash.HashNodeRef* ForwardHashNodePtr (tsl.detail_robin_hash.HashNodeRef* _Ptr) {
            return _Ptr;
        }

        /// <summary>
        /// Destroys the path and frees its 32 bytes only when bit 0 of flags is set. The input
        /// address is returned in either case.
        /// </summary>
        internal static unsafe void* DeleteFsPathNode (DkCore.Fs.FsPath* path, uint flags) {
            FsPathDestructor(path);
            if ((flags & 1u) != 0u) {
                delete((void*)path, 32ul);
            }
            return (void*)path;
        }

        internal static unsafe void ClearHashRange (std.HashTable* table, tsl.detail_robin_hash.HashNodeRef* first, tsl.detail_robin_hash.HashNodeRef* last) {
        }

        /// <summary>
        /// Uses the same self-check as MoveAssignEjk before delegating to MoveAssignStorage.
        /// </summary>
        internal static unsafe void MoveAssignEjkRef (std.HashTable* table, std.HashTable* _Right) {
            if (table != _Right) {
                MoveAssignStorage((std.HashStorage*)table, (std.HashStorage*)_Right);
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool PartTypeIdEquals (std.KeyEqual* keyEqual, DkGeo.PartTypeId* _Left, DkGeo.PartTypeId* _Right) {
            // Compares the two ids as whole 8-byte values.
            return *(long*)_Left == *(long*)_Right;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool ComparePartTypeIds (DkGeo.PartTypeId* lhs, DkGeo.PartTypeId* rhs) {
            return *(long*)lhs == *(long*)rhs;
        }

        /// <summary>
        /// Stores the node pointer in the tuple's first field and returns the tuple.
        /// </summary>
        internal static unsafe std.NodeRefTuple* ConstructHashNodeExact (std.NodeRefTuple* tuple, std._Exact_args_t exactArgs, std.HashNode* _This_arg) {
            *(std.HashNode**)tuple = _This_arg;
            return tuple;
        }

        internal static unsafe tsl.detail_robin_hash.RobinHash.BucketEntry* ForwardRobinBucketRef (tsl.detail_robin_hash.RobinHash.BucketEntry* _Arg) {
            return _Arg;
        }

        internal static unsafe DkGeo.MaterialId* ForwardMaterialIdRef (DkGeo.MaterialId* _Val) {
            return _Val;
        }

        internal static unsafe bool* ForwardBoolVal (bool* _Val) {
            return _Val;
        }

        /// <summary>
        /// Copies the single byte that holds the bool.
        /// </summary>
        internal static unsafe void CopyBoolValue2 (bool* _Obj, bool* source) {
            *(byte*)_Obj = *(byte*)source;
        }

        internal static unsafe void CopyBoolFlag (bool* _Obj, bool* source) {
            *(byte*)_Obj = *(byte*)source;
        }

        internal static unsafe DkGeo.PartType* ForwardPartTypeVal (DkGeo.PartType* _Arg) {
            return _Arg;
        }

        /// <summary>
        /// Builds a copy of source at _Obj through CopyConstructPartType. No destructor runs on
        /// _Obj first, so it must be unconstructed storage.
        /// </summary>
        internal static unsafe void CopyAssignPartType (DkGeo.PartType* _Obj, DkGeo.PartType* source) {
            CopyConstructPartType(_Obj, source);
        }

        internal static unsafe DkGeo.PartType* ForwardPartTypeRef (DkGeo.PartType* _Arg) {
            return _Arg;
        }

        /// <summary>
        /// Move-constructs source into _Obj through MoveConstructPartType. _Obj must be
        /// unconstructed storage, as with the copy variant.
        /// </summary>
        internal static unsafe void MoveAssignPartType (DkGeo.PartType* _Obj, DkGeo.PartType* source) {
            MoveConstructPartType(_Obj, source);
        }

        /// <summary>
        /// Copy-constructs the path in place at _Obj, which must not hold a live path.
        /// </summary>
        internal static unsafe void CopyAssignFsPath (DkCore.Fs.FsPath* _Obj, DkCore.Fs.FsPath* source) {
            CopyConstructFsPath(_Obj, source);
        }

        internal static unsafe DkCore.Fs.FsPath* ForwardFsPathVal (DkCore.Fs.FsPath* _Arg) {
            return _Arg;
        }

        /// <summary>
        /// Move-constructs the path into _Obj through MoveConstructFsPath.
        /// </summary>
        internal static unsafe void MoveAssignFsPath (DkCore.Fs.FsPath* _Obj, DkCore.Fs.FsPath* source) {
            MoveConstructFsPath(_Obj, source);
        }

        internal static unsafe DkGeo.IfcBuildingElementSubClass* ForwardIfcElement (DkGeo.IfcBuildingElementSubClass* _Arg) {
            return _Arg;
        }

        /// <summary>
        /// Copies the 4-byte value that makes up the element.
        /// </summary>
        internal static unsafe void CopyIfcElementValue (DkGeo.IfcBuildingElementSubClass* _Obj, DkGeo.IfcBuildingElementSubClass* source) {
            *(int*)_Obj = *(int*)source;
        }

        internal static unsafe DkGeo.Point3d* ForwardPoint3d (DkGeo.Point3d* _Arg) {
            return _Arg;
        }

        /// <summary>
        /// Destroys the segment in place without freeing it.
        /// </summary>
        internal static unsafe void DestroySegment (DkGeo.SegPolyLine2dSegment* _Obj) {
            SegmentDestructor(_Obj);
        }

        internal static unsafe void CopySegmentIterator (DkGeo.SegPolyLine2dSegment** _It, DkGeo.SegPolyLine2dSegment** _UIt) {
            *(long*)_It = *(long*)_UIt;
        }

        internal static unsafe void ReleaseSegmentRange (DkGeo.SegPolyLine2dSegment** _First, DkGeo.SegPolyLine2dSegment** _Last) {
        }

        internal static unsafe std.KeyValueEntry* ForwardEfsVal (std.KeyValueEntry* _Arg) {
            return _Arg;
        }

        internal static unsafe DkCore.RangeEntry* ForwardEmfArg (DkCore.RangeEntry* _Arg) {
            return _Arg;
        }

        internal static unsafe DkCore.RangeCursor* ForwardEmgArg (DkCore.RangeCursor* _Arg) {
            return _Arg;
        }

        internal static unsafe tsl.detail_robin_hash.HashNodeRef** ForwardEhvPointer (tsl.detail_robin_hash.HashNodeRef** _Arg) {
            return _Arg;
        }

        internal static unsafe tsl.detail_robin_hash.HashNodeRef* ForwardEhvValue (tsl.detail_robin_hash.HashNodeRef* _Ptr) {
            return _Ptr;
        }

        internal static unsafe void DestroyEmhNode (std.HashBucket* bucket, tsl.detail_robin_hash.HashNodeRef* _Ptr) {
            HashNodeRefDestructor(_Ptr);
        }

        internal static unsafe std.HashBucket* ForwardEmhArg (std.HashBucket* _Arg) {
            return _Arg;
        }

        internal static unsafe std.HashTable* ForwardEjkVal (std.HashTable* _Val) {
            return _Val;
        }

        internal static unsafe void ReleaseEmhRange (std.HashBucket* _Left, std.HashBucket* _Right) {
        }

        internal static unsafe std.KeyValueEntry* ForwardEfsRef (std.KeyValueEntry* _Val) {
            return _Val;
        }

        /// <summary>
        /// Destroys the segment and releases its 120 bytes only when bit 0 of flags is set. The
        /// returned address must not be dereferenced after a free.
        /// </summary>
        internal static unsafe void* DeleteSegment (DkGeo.SegPolyLine2dSegment* segment, uint flags) {
            SegmentDestructor(segment);
            if ((flags & 1u) != 0u) {
                delete((void*)segment, 120ul);
            }
            return (void*)segment;
        }

        /// <summary>
        /// Stores the node pointer in the pair's first field and returns the pair.
        /// </summary>
        internal static unsafe std.NodeRefPair* AssignDvyFrom (std.NodeRefPair* pair, std.HashNode* _Arg) {
            *(std.HashNode**)pair = _Arg;
            return pair;
        }

        /// <summary>
        /// Reads the node pointer stored at the start of the tuple.
        /// </summary>
        internal static unsafe std.HashNode* ReadDvnValue (std.NodeRefTuple* _Tuple) {
            return *(std.HashNode**)_Tuple;
        }

        /// <summary>
        /// Copies one byte into _Location and returns _Location for chaining.
        /// </summary>
        internal static unsafe bool* CopyBoolLocation (bool* _Location, bool* source) {
            *(byte*)_Location = *(byte*)source;
            return _Location;
        }

        internal static unsafe bool* CopyBoolPosition (bool* _Location, bool* source) {
            *(byte*)_Location = *(byte*)source;
            return _Location;
        }

        internal static unsafe DkGeo.PartType* ForwardPartTypeLoc (DkGeo.PartType* _Val) {
            return _Val;
        }

        /// <summary>
        /// Copy-constructs at _Location and returns the result of CopyConstructPartType.
        /// </summary>
        internal static unsafe DkGeo.PartType* CopyAssignPartTypeLoc (DkGeo.PartType* _Location, DkGeo.PartType* source) {
            return CopyConstructPartType(_Location, source);
        }

        internal static unsafe DkGeo.PartType* MoveAssignPartTypeLoc (DkGeo.PartType* _Location, DkGeo.PartType* source) {
            return MoveConstructPartType(_Location, source);
        }

        internal static unsafe DkCore.Fs.FsPath* ForwardFsPathLoc (DkCore.Fs.FsPath* _Val) {
            return _Val;
        }

        internal static unsafe DkCore.Fs.FsPath* CopyAssignFsPathLoc (DkCore.Fs.FsPath* _Location, DkCore.Fs.FsPath* source) {
            return CopyConstructFsPath(_Location, source);
        }

        /// <summary>
        /// Move-constructs the path at _Location and returns what MoveConstructFsPath returns.
        /// </summary>
        internal static unsafe DkCore.Fs.FsPath* MoveAssignFsPathLoc (DkCore.Fs.FsPath* _Location, DkCore.Fs.FsPath* source) {
            return MoveConstructFsPath(_Location, source);
        }

        /// <summary>
        /// Copies the 4-byte value and returns the destination address.
        /// </summary>
        internal static unsafe DkGeo.IfcBuildingElementSubClass* CopyIfcElementLoc (DkGeo.IfcBuildingElementSubClass* _Location, DkGeo.IfcBuildingElementSubClass* source) {
            *(int*)_Location = *(int*)source;
            return _Location;
        }

        internal static unsafe DkGeo.SegPolyLine2dSegment** ForwardSegmentPointer (DkGeo.SegPolyLine2dSegment** _Arg) {
            return _Arg;
        }

        internal static unsafe void DestroyEhvLocation (tsl.detail_robin_hash.HashNodeRef* _Location) {
            HashNodeRefDestructor(_Location);
        }

        /// <summary>
        /// Dereferences the count and forwards it to AllocateHashBuckets, which applies the
        /// overflow bound and the size-based allocation rule.
        /// </summary>
        internal static unsafe tsl.detail_robin_hash.HashNodeRef* AllocateHashNodes (std.HashBucket* _Al, ulong* _Count) {
            return AllocateHashBuckets(_Al, *_Count);
        }

        internal static unsafe tsl.detail_robin_hash.HashNodeRef* ReadEhvPointer (tsl.detail_robin_hash.HashNodeRef** _It) {
            return *_It;
        }

        /// <summary>
        /// Destroys the node and frees its 48 bytes only when bit 0 of flags is set, then returns
        /// the input address.
        /// </summary>
        internal static unsafe void* DeleteHashNode (tsl.detail_robin_hash.HashNodeRef* node, uint flags) {
            HashNodeRefDestructor(node);
            if ((flags & 1u) != 0u) {
                delete((void*)node, 48ul);
            }
            return (void*)node;
        }

        internal static unsafe tsl.detail_robin_hash.HashNodeRef* AllocateHashBuckets (std.HashBucket* bucket, ulong _Count) {
            // Counts above this bound would overflow _Count * 48 in a ulong, so they are sent to
            // ThrowBadArrayNewLength before any multiplication.
            if (_Count > 384307168202282325ul) {
                ThrowBadArrayNewLength();
            }
            ulong byteCount = _Count * 48ul;
            void* memory;
            // Blocks of 4096 bytes or more go through AllocateLargeBlock, and smaller nonzero
            // blocks through @new. For example, 85 nodes need 4080 bytes and use @new, while 86
            // need 4128 and use AllocateLargeBlock.
            if (byteCount >= 4096ul) {
                memory = AllocateLargeBlock(byteCount);
            } else if (byteCount != 0ul) {
                memory = @new(byteCount);
            } else {
                // A zero count allocates nothing and yields null, so callers must accept a null
                // base for an empty node array.
                memory = null;
            }
            return (tsl.detail_robin_hash.HashNodeRef*)memory;
        }

        internal static unsafe std.NodeRefTuple* ForwardDvnPointer (std.NodeRefTuple* _Arg) {
            return _Arg;
        }

        internal static unsafe DkGeo.SegPolyLine2dSegment* ForwardSegmentArg (DkGeo.SegPolyLine2dSegment* _Arg) {
            return _Arg;
        }

        /// <summary>
        /// Copy-constructs the source segment into _Obj through ConstructSegment.
        /// </summary>
        internal static unsafe void AssignSegment (DkGeo.SegPolyLine2dSegment* _Obj, DkGeo.SegPolyLine2dSegment* source) {
            ConstructSegment(_Obj, source);
        }

        internal static unsafe tsl.detail_robin_hash.HashNodeRef* ForwardEhvArg (tsl.detail_robin_hash.HashNodeRef* _Arg) {
            return _Arg;
        }

        internal static unsafe DkGeo.SegPolyLine2dSegment* ForwardSegmentVal (DkGeo.SegPolyLine2dSegment* _Val) {
            return _Val;
        }

        internal static unsafe DkGeo.SegPolyLine2dSegment* AssignSegmentLoc (DkGeo.SegPolyLine2dSegment* _Location, DkGeo.SegPolyLine2dSegment* source) {
            return ConstructSegment(_Location, source);
        }

        internal static unsafe tsl.detail_robin_hash.HashNodeRef* ForwardEhvRef (tsl.detail_robin_hash.HashNodeRef* _Arg) {
            return _Arg;
        }

        /// <summary>
        /// Copy-constructs the source node at _Ptr through ConstructHashNodeRef. _Ptr must be raw
        /// storage.
        /// </summary>
        internal static unsafe void AssignEhvNode (std.HashBucket* bucket, tsl.detail_robin_hash.HashNodeRef* _Ptr, tsl.detail_robin_hash.HashNodeRef* source) {
            ConstructHashNodeRef(_Ptr, source);
        }

        /// <summary>
        /// Reinterprets the holder as the curve segment stored at its start, without reading
        /// memory.
        /// </summary>
        internal static unsafe DkGeo.Curve2dSegment* CastBkxToCurveSegment (std.CurveSegmentHolder* holder) {
            return (DkGeo.Curve2dSegment*)holder;
        }

        internal static unsafe std.CurveSegmentHolder* ForwardBkxArg (std.CurveSegmentHolder* _Arg) {
            return _Arg;
        }

        /// <summary>
        /// Copy-constructs at _Location and returns what ConstructHashNodeRef returns.
        /// </summary>
        internal static unsafe tsl.detail_robin_hash.HashNodeRef* AssignEhvLoc (tsl.detail_robin_hash.HashNodeRef* _Location, tsl.detail_robin_hash.HashNodeRef* source) {
            return ConstructHashNodeRef(_Location, source);
        }

        internal static unsafe ulong* ReadUlongPointer (ulong** _It) {
            return *_It;
        }

        internal static unsafe void ReleaseUlongRange (ulong** _First, ulong** _Last) {
        }

        internal static unsafe bool* ForwardBoolArg (bool* _Arg) {
            return _Arg;
        }

        internal static unsafe void delete (void* memory, void* place, m.__clr_placement_new_t tag) {
        }

        /// <summary>
        /// Returns the supplied address as the object's location; no memory is allocated.
        /// </summary>
        internal static unsafe void* PlacementNew (ulong size, void* _Where, m.__clr_placement_new_t tag) {
            return _Where;
        }

        /// <summary>
        /// Copies _Count bytes from _First2 into _First1 with memmove, which handles overlapping
        /// ranges, and returns the destination. Note that the destination is the first argument.
        /// </summary>
        internal static unsafe sbyte* CopyBytes (sbyte* _First1, sbyte* _First2, ulong _Count) {
            memmove((void*)_First1, (void*)_First2, _Count);
            return _First1;
        }

        /// <summary>
        /// Wraps the native button info in a new managed SplitButtonItem and assigns it through
        /// result, replacing whatever result held before.
        /// </summary>
        internal static unsafe void CreateSplitButtonItem(ref Fensarex.Editor.Dynabar.SplitButtonItem result,DkEd.EnumButtonItemInfo* val) {
            result = new Fensarex.Editor.Dynabar.SplitButtonItem(val);
        }

        /// <summary>
        /// Reinterprets the holder as the color stored at its start.
        /// </summary>
        internal static unsafe DkCore.Color* CastEngToColor (std.ColorHolder* holder) {
            return (DkCore.Color*)holder;
        }

        internal static unsafe DkCore.Color* ForwardColor (DkCore.Color* _Val) {
            return _Val;
        }

        /// <summary>
        /// Entries are equal when their stored 8-byte addresses match.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe bool CompareEnhKeys (DkCore.EntryIterator* lhs, DkCore.EntryIterator* rhs) {
            return *(long*)lhs == *(long*)rhs;
        }

        /// <summary>
        /// Advances the stored address by one 16-byte entry and returns the iterator for chaining.
        /// The caller checks for the end with CompareEnhKeys.
        /// </summary>
        internal static unsafe DkCore.EntryIterator* AdvanceEnhIterator (DkCore.EntryIterator* iterator) {
            *(long*)iterator = *(long*)iterator + 16L;
            return iterator;
        }
}
