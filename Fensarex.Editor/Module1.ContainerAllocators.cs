internal partial class Module1 {
    /// <summary>
    /// Hands obj to ybm together with a count of 1 and the 8-byte value at the start of self, which
    /// is the pointer InitNodeAllocator wrote there. Self therefore has to be initialised first.
    /// </summary>
    internal static unsafe void FreeNode(nlohmann.dq.__l2.arx* self, nlohmann.aal* obj) {
        ybm(*(long*)self, obj, 1ul);
    }
    /// <summary>
    /// Stores the __alloc pointer in the first 8 bytes of self and returns self so the call can be
    /// chained. FreeNode later reads back exactly this value.
    /// </summary>
    internal static unsafe nlohmann.dq.__l2.arx* InitNodeAllocator(nlohmann.dq.__l2.arx* self, std.aak* __alloc) {
        *(long*)self = (long)__alloc;
        return self;
    }
    /// <summary>
    /// Follows the FreeNode pattern: the pointer written by InitBlockAllocator is read back and
    /// passed to ybo with obj and a count of 1.
    /// </summary>
    internal static unsafe void FreeBlock(nlohmann.ary* self, std.aao* obj) {
        ybo(*(long*)self, obj, 1ul);
    }
    /// <summary>
    /// Records __alloc as the first 8 bytes of self for FreeBlock to use.
    /// </summary>
    internal static unsafe nlohmann.ary* InitBlockAllocator(nlohmann.ary* self, std.aan* __alloc) {
        *(long*)self = (long)__alloc;
        return self;
    }
    /// <summary>
    /// Passes the pointer stored by InitBucketAllocator, obj and a count of 1 to ybq.
    /// </summary>
    internal static unsafe void FreeBucket(nlohmann.arz* self, std.aar* obj) {
        ybq(*(long*)self, obj, 1ul);
    }
    /// <summary>
    /// Records __alloc in self for FreeBucket.
    /// </summary>
    internal static unsafe nlohmann.arz* InitBucketAllocator(nlohmann.arz* self, std.aaq* __alloc) {
        *(long*)self = (long)__alloc;
        return self;
    }
    /// <summary>
    /// Passes the pointer stored by InitEntryAllocator, obj and a count of 1 to ycc.
    /// </summary>
    internal static unsafe void FreeEntry(nlohmann.dn.__l2.asa* self, std.HashNode* obj) {
        ycc(*(long*)self, obj, 1ul);
    }
    /// <summary>
    /// Records __alloc in self for FreeEntry.
    /// </summary>
    internal static unsafe nlohmann.dn.__l2.asa* InitEntryAllocator(nlohmann.dn.__l2.asa* self, std.uj* __alloc) {
        *(long*)self = (long)__alloc;
        return self;
    }
    /// <summary>
    /// Returns self unchanged; nothing from other is copied, so assigning this iterator type leaves
    /// memory as it was.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.aeh* AssignIterator(std.aeh* self, std.aeh* other) {
        return self;
    }
    /// <summary>
    /// Reads the first 8 bytes of self as a buffer address and calls yex only when that address is
    /// non-zero, so a zeroed self makes no call at all.
    /// </summary>
    internal static unsafe void ReleaseBuffer(std.asn* self) {
        ulong buffer = (ulong)(*(long*)self);
        if (buffer != 0ul) {
            yex(buffer);
        }
    }
    /// <summary>
    /// Counts above 256204778801521550 go to zbc first; this is the same bound that MaxSize and
    /// MaxBytes return. zbd is the next call and receives the requested capacity.
    /// </summary>
    internal static unsafe void ReserveCapacity(std.adb* self, ulong _Newcapacity) {
        if (_Newcapacity > 256204778801521550ul) {
            zbc();
        }
        zbd(self, _Newcapacity);
    }
    /// <summary>
    /// Each char takes 2 bytes. 9223372036854775807 is the largest count whose doubled byte size,
    /// 18446744073709551614, still fits in a ulong; larger counts go to xop before the multiply.
    /// </summary>
    internal static unsafe char* AllocateChars(std.xj* self, ulong _Count) {
        if (_Count > 9223372036854775807ul) {
            xop();
        }
        ulong bytes = _Count * 2ul;
        void* memory;
        // Requests of 4096 bytes or more go to yyd, smaller non-zero requests go to @new, and zero
        // returns null without any call. For example, 3000 chars make 6000 bytes and take yyd,
        // while 100 chars make 200 bytes and take @new.
        if (bytes >= 4096ul) {
            memory = yyd(bytes);
        } else if (bytes != 0ul) {
            memory = @new(bytes);
        } else {
            memory = null;
        }
        return (char*)memory;
    }
    /// <summary>
    /// This and the three casts after it reinterpret the pointer with no offset and no check, so
    /// the result names the same address.
    /// </summary>
    internal static unsafe nlohmann.dn.__l2.asa* CastToEntry(std.ate* self) {
        return (nlohmann.dn.__l2.asa*)self;
    }
    internal static unsafe nlohmann.arz* CastToBucket(std.atf* self) {
        return (nlohmann.arz*)self;
    }
    internal static unsafe nlohmann.ary* CastToBlock(std.atg* self) {
        return (nlohmann.ary*)self;
    }
    internal static unsafe nlohmann.dq.__l2.arx* CastToNode(std.ath* self) {
        return (nlohmann.dq.__l2.arx*)self;
    }
    /// <summary>
    /// Returns a fixed bound equal to the limit that ReserveCapacity checks; self is not read.
    /// </summary>
    internal static unsafe ulong MaxSize(std.adb* self) {
        return 256204778801521550ul;
    }
    /// <summary>
    /// Reads the first 4 bytes of self as a float; GetFloatPointer returns the address of that same
    /// float.
    /// </summary>
    internal static unsafe float ReadFloat(std.adh* self) {
        return *(float*)self;
    }
    /// <summary>
    /// Fixed bound, the same value that MaxStringCount returns; self is not read.
    /// </summary>
    internal static unsafe ulong MaxCount(std.ads* self) {
        return 153722867280912930ul;
    }
    /// <summary>
    /// Calls yoq on the target recorded by InitClearGuard. If that stored value is zero nothing is
    /// called, so zeroing the stored pointer beforehand prevents the yoq call.
    /// </summary>
    internal static unsafe void ClearGuardDispose(std.adh._Clear_guard* self) {
        ulong target = (ulong)(*(long*)self);
        if (target != 0ul) {
            yoq(target);
        }
    }
    /// <summary>
    /// Records _Target_ in the first 8 bytes of self so that ClearGuardDispose can find it later.
    /// </summary>
    internal static unsafe std.adh._Clear_guard* InitClearGuard(std.adh._Clear_guard* self, std.adh* _Target_) {
        *(long*)self = (long)_Target_;
        return self;
    }
    /// <summary>
    /// Reads the pointer stored at the start of self and returns the address 16 bytes past it; a
    /// stored value of 1000 gives 1016.
    /// </summary>
    internal static unsafe std.ang* GetDataStart(std.ln* self) {
        return (std.ang*)(*(long*)self + 16L);
    }
    /// <summary>
    /// Same bound as MaxSize and as the count limit in AllocateTomlBuffer and TripleCount; the
    /// allocator argument is not read.
    /// </summary>
    internal static unsafe ulong MaxBytes(std.aef* allocator) {
        return 256204778801521550ul;
    }
    /// <summary>
    /// Fixed bound matching MaxIteratorCount; self is not read.
    /// </summary>
    internal static unsafe ulong MaxElements(std.adr* self) {
        return 2305843009213693951ul;
    }
    internal static unsafe float* GetFloatPointer(std.adh* self) {
        return (float*)self;
    }
    internal static unsafe ulong MaxStringCount(std.aei* allocator) {
        return 153722867280912930ul;
    }
    internal static unsafe std.aeh* CastToIterator(std.aeg* self) {
        return (std.aeh*)self;
    }
    internal static unsafe ulong MaxIteratorCount(std.aeh* allocator) {
        return 2305843009213693951ul;
    }
    internal static unsafe float* GetFloatBase(std.ajp* self) {
        return (float*)self;
    }
    /// <summary>
    /// Identity overloads return their argument unchanged. Overloads with a second parameter return
    /// the first one and ignore the second.
    /// </summary>
    internal static unsafe toml.sb* Identity(toml.sb* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// The allocator argument is not used. Building _Ptr from source is left to xxx, the same
    /// routine that ConstructAt and AssignTranslatable call.
    /// </summary>
    internal static unsafe void ConstructEntry(std.uj* allocator, std.HashNode* _Ptr, std.HashNode* source) {
        xxx(_Ptr, source);
    }
    internal static unsafe nlohmann.ul* Identity(nlohmann.ul* _Val) {
        return _Val;
    }
    /// <summary>
    /// Passes a zero second argument to zdl.
    /// </summary>
    internal static unsafe void ResetLocation(std.aai* _Location) {
        zdl(_Location, 0u);
    }
    internal static unsafe void NoOp(std.acg** _Obj) {
    }
    /// <summary>
    /// Calls zcg on the location without freeing its memory; DeleteNode runs the same zcg and then
    /// frees only on request.
    /// </summary>
    internal static unsafe void ReleaseNode(std.ang* _Location) {
        zcg(_Location);
    }
    /// <summary>
    /// Copies the pointer held at source into self; the tag argument only selects this overload and
    /// is never read.
    /// </summary>
    internal static unsafe std.acw* InitFromPointer(std.acw* self, std._Zero_then_variadic_args_t tag, std.acy** source) {
        *(long*)self = *(long*)source;
        return self;
    }
    /// <summary>
    /// Same as InitFromPointer for the capacity type: the pointer stored at source becomes the
    /// first 8 bytes of self.
    /// </summary>
    internal static unsafe std.acz* InitFromCapacity(std.acz* self, std._Zero_then_variadic_args_t tag, std.adb** source) {
        *(long*)self = *(long*)source;
        return self;
    }
    internal static unsafe std.ln* Identity(std.ln* _Arg) {
        return _Arg;
    }
    internal static unsafe std.aei* Identity(std.aei* _Arg) {
        return _Arg;
    }
    internal static unsafe toml.sb** Identity(toml.sb** _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Reads the pointer stored at _It. DereferenceSentinel does the same read for the sentinel, so
    /// both yield raw addresses that callers can compare.
    /// </summary>
    internal static unsafe toml.sb* DereferenceIterator(toml.sb** _It) {
        return (toml.sb*)*(long*)_It;
    }
    internal static unsafe toml.sb* DereferenceSentinel(toml.sb** _Se) {
        return (toml.sb*)*(long*)_Se;
    }
    /// <summary>
    /// Returns the negation of ymm on the two nodes, so the result is true exactly when ymm reports
    /// false; ValuesEqual returns ymm's result directly. The bool is marshalled as a single byte.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool KeyNotEqual(std.ajp* self, std.HashNode* _Keyval1, std.HashNode* _Keyval2) {
        return (byte)(!ymm(_Keyval1, _Keyval2) ? 1 : 0) != 0;
    }
    internal static unsafe std.ajq* Identity(std.ajq* self, std.aei* allocator) {
        return self;
    }
    internal static unsafe nlohmann.ul** Identity(nlohmann.ul** _Arg) {
        return _Arg;
    }
    internal static unsafe sbyte** Identity(sbyte** _Arg) {
        return _Arg;
    }
    internal static unsafe nlohmann.aal* Identity(nlohmann.aal* _Arg) {
        return _Arg;
    }
    internal static unsafe std.aao* Identity(std.aao* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// The allocator is not used; ycs builds _Ptr from source, the same routine that
    /// ConstructBlockAt calls.
    /// </summary>
    internal static unsafe void ConstructBlock(std.aan* allocator, std.aao* _Ptr, std.aao* source) {
        ycs(_Ptr, source);
    }
    internal static unsafe std.aar* Identity(std.aar* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// The old pointer is read before it is overwritten, then the pointer held at _New_val is
    /// stored and the old one returned. Swapping these two steps would return the new value
    /// instead.
    /// </summary>
    internal static unsafe std.acg* ExchangeNode(std.acg** _Val, void** _New_val) {
        long old = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (std.acg*)old;
    }
    /// <summary>
    /// Uses the same read-then-write order as ExchangeNode, for the iterator pointer type.
    /// </summary>
    internal static unsafe std.agr* ExchangeIterator(std.agr** _Val, void** _New_val) {
        long old = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (std.agr*)old;
    }
    internal static unsafe void AssignIterator(std.agr** _Obj, std.agr** source) {
        *(long*)_Obj = *(long*)source;
    }
    /// <summary>
    /// Returns the count times 2. Counts above 9223372036854775807 go to xop before the multiply,
    /// which keeps the largest product, 18446744073709551614, inside a ulong.
    /// </summary>
    internal static ulong DoubleCount(ulong _Count) {
        if (_Count > 9223372036854775807ul) {
            xop();
        }
        return _Count * 2ul;
    }
    /// <summary>
    /// Reads the element count through the pointer and forwards it to AllocateTomlBuffer, so each
    /// counted element costs 72 bytes.
    /// </summary>
    internal static unsafe toml.sb* AllocateByteBuffer(std.aef* _Al, ulong* _Count) {
        return AllocateTomlBuffer(_Al, (ulong)(*(long*)_Count));
    }
    /// <summary>
    /// zcg always runs on the node, but the 104-byte block goes to delete only when bit 0 of flags
    /// is set. With flags 1 the node is released and freed; with flags 0 or 2 it is only released.
    /// The node pointer is returned in every case.
    /// </summary>
    internal static unsafe void* DeleteNode(std.ang* node, uint flags) {
        zcg(node);
        if ((flags & 1u) != 0u) {
            delete((void*)node, 104ul);
        }
        return (void*)node;
    }
    /// <summary>
    /// Copies the first 8 bytes of other into self and returns self; the three AssignValue
    /// overloads that follow do the same for their own types.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe nlohmann.amz* AssignValue(nlohmann.amz* self, nlohmann.amz* other) {
        *(long*)self = *(long*)other;
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe nlohmann.ana* AssignValue(nlohmann.ana* self, nlohmann.ana* other) {
        *(long*)self = *(long*)other;
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe nlohmann.dm.__l2.anb* AssignValue(nlohmann.dm.__l2.anb* self, nlohmann.dm.__l2.anb* other) {
        *(long*)self = *(long*)other;
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe nlohmann.dp.__l2.anc* AssignValue(nlohmann.dp.__l2.anc* self, nlohmann.dp.__l2.anc* other) {
        *(long*)self = *(long*)other;
        return self;
    }
    /// <summary>
    /// Each element takes 72 bytes. 256204778801521550 is the largest count whose product,
    /// 18446744073709551600, still fits in a ulong; larger counts go to xop before the multiply.
    /// </summary>
    internal static unsafe toml.sb* AllocateTomlBuffer(std.aef* self, ulong _Count) {
        if (_Count > 256204778801521550ul) {
            xop();
        }
        ulong bytes = _Count * 72ul;
        void* memory;
        // The same 4096 split applies here: 56 elements make 4032 bytes and use @new, while 57
        // make 4104 bytes and use yyd.
        if (bytes >= 4096ul) {
            memory = yyd(bytes);
        } else if (bytes != 0ul) {
            memory = @new(bytes);
        } else {
            memory = null;
        }
        return (toml.sb*)memory;
    }
    /// <summary>
    /// Writes _Where into result and returns result; self is not read.
    /// </summary>
    internal static unsafe std.aub* InitWhere(std.ads* self, std.aub* result, std.agr* _Where) {
        *(long*)result = (long)_Where;
        return result;
    }
    internal static unsafe std.auc* CastToAuc(std.aqy* self) {
        return (std.auc*)self;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ValuesEqual(std.auc* self, std.HashNode* _Left, std.HashNode* _Right) {
        return ymm(_Left, _Right);
    }
    /// <summary>
    /// Reinterprets self as a PredicateTag with no offset.
    /// </summary>
    internal static unsafe std.PredicateTag* CastToHead(std.abp* self) {
        return (std.PredicateTag*)self;
    }
    /// <summary>
    /// Stores node as the iterator's first 8 bytes; container is not kept, in this overload or the
    /// next.
    /// </summary>
    internal static unsafe std.aub* InitIterator(std.aub* self, std.agr* node, std.akn* container) {
        *(long*)self = (long)node;
        return self;
    }
    internal static unsafe std.auf* InitIterator(std.auf* self, std.agr* node, std.akn* container) {
        *(long*)self = (long)node;
        return self;
    }
    internal static unsafe std.PredicateTag* CastToHead(std.aug* self) {
        return (std.PredicateTag*)self;
    }
    internal static unsafe std.acg* AllocateNodes(std.adf* self, ulong _Count) {
        if (_Count > 230584300921369395ul) {
            xop();
        }
        ulong bytes = _Count * 80ul;
        void* memory;
        if (bytes >= 4096ul) {
            memory = yyd(bytes);
        } else if (bytes != 0ul) {
            memory = @new(bytes);
        } else {
            memory = null;
        }
        return (std.acg*)memory;
    }
    /// <summary>
    /// Returns xxx's result for _Location built from source.
    /// </summary>
    internal static unsafe std.HashNode* ConstructAt(std.HashNode* _Location, std.HashNode* source) {
        return xxx(_Location, source);
    }
    internal static unsafe std.acy** Identity(std.acy** _Arg) {
        return _Arg;
    }
    internal static unsafe std.adb** Identity(std.adb** _Arg) {
        return _Arg;
    }
    internal static unsafe std.ln* Identity2(std.ln* _Val) {
        return _Val;
    }
    internal static unsafe std.aar** Identity(std.aar** _Arg) {
        return _Arg;
    }
    internal static unsafe std.aao** Identity(std.aao** _Arg) {
        return _Arg;
    }
    internal static unsafe nlohmann.aal** Identity(nlohmann.aal** _Arg) {
        return _Arg;
    }
    internal static unsafe toml.sb** Identity2(toml.sb** _Arg) {
        return _Arg;
    }
    internal static unsafe std.aei* Identity2(std.aei* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Copies the pointer value at source into _Obj. AssignNode2, AssignNode3 and AssignNode4 do
    /// the same, and 2 and 4 also return _Location.
    /// </summary>
    internal static unsafe void AssignNode(std.acg** _Obj, std.acg** source) {
        *(long*)_Obj = *(long*)source;
    }
    internal static unsafe std.acg** Identity(std.acg** _Arg) {
        return _Arg;
    }
    internal static unsafe std.aao* ConstructBlockAt(std.aao* _Location, std.aao* source) {
        return ycs(_Location, source);
    }
    internal static unsafe std.agr** Identity(std.agr** _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Copies the pointer value and returns _Location so the result can be chained.
    /// </summary>
    internal static unsafe std.agr** AssignIterator2(std.agr** _Location, std.agr** source) {
        *(long*)_Location = *(long*)source;
        return _Location;
    }
    /// <summary>
    /// Returns the count times 72 under the same bound as AllocateTomlBuffer; the largest accepted
    /// count gives 18446744073709551600.
    /// </summary>
    internal static ulong TripleCount(ulong _Count) {
        if (_Count > 256204778801521550ul) {
            xop();
        }
        return _Count * 72ul;
    }
    internal static unsafe std.akn* Identity(std.akn* _Val) {
        return _Val;
    }
    /// <summary>
    /// Returns the count times 80 under the same bound as AllocateNodes.
    /// </summary>
    internal static ulong OctupleCount(ulong _Count) {
        if (_Count > 230584300921369395ul) {
            xop();
        }
        return _Count * 80ul;
    }
    /// <summary>
    /// Copies the allocator pointer that InitNodeAllocator stored from other into self. The three
    /// overloads after it do the same for the block, bucket and entry types, so afterwards both
    /// operands free through the same pointer.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe nlohmann.dq.__l2.arx* AssignFrom(nlohmann.dq.__l2.arx* self, nlohmann.dq.__l2.arx* other) {
        *(long*)self = *(long*)other;
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe nlohmann.ary* AssignFrom(nlohmann.ary* self, nlohmann.ary* other) {
        *(long*)self = *(long*)other;
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe nlohmann.arz* AssignFrom(nlohmann.arz* self, nlohmann.arz* other) {
        *(long*)self = *(long*)other;
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe nlohmann.dn.__l2.asa* AssignFrom(nlohmann.dn.__l2.asa* self, nlohmann.dn.__l2.asa* other) {
        *(long*)self = *(long*)other;
        return self;
    }
    /// <summary>
    /// Reinterprets the node address as a HashNode with no offset.
    /// </summary>
    internal static unsafe std.HashNode* CastToValue(std.ang* _Val) {
        return (std.HashNode*)_Val;
    }
    internal static unsafe std.adf* Identity(std.adf* self, std.adf* _Al) {
        return self;
    }
    internal static unsafe std.ade* Identity(std.ade* self, std.ade* _Al) {
        return self;
    }
    /// <summary>
    /// Reinterprets self as the aqf allocator type without an offset.
    /// </summary>
    internal static unsafe std.aqf* CastToAllocator(std.apg* self) {
        return (std.aqf*)self;
    }
    internal static unsafe std.aqf* Identity(std.aqf* self, std.aqf* _Al) {
        return self;
    }
    /// <summary>
    /// Returns self without moving any data from other; the two overloads after it behave the same
    /// way.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.adf* AssignAllocator(std.adf* self, std.adf* other) {
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ade* AssignAllocator(std.ade* self, std.ade* other) {
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.aqf* AssignAllocator(std.aqf* self, std.aqf* other) {
        return self;
    }
    internal static unsafe std.aqf* CastToAllocator(std.aqr* self) {
        return (std.aqf*)self;
    }
    internal static unsafe std.aeh* Identity(std.aeh* self, std.aei* allocator) {
        return self;
    }
    internal static unsafe std.aub* Identity(std.aub* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// The allocator is unused; xwe builds _Ptr from source, as ConstructTomlAt does.
    /// </summary>
    internal static unsafe void ConstructTomlValue(std.aef* allocator, toml.sb* _Ptr, toml.sb* source) {
        xwe(_Ptr, source);
    }
    internal static unsafe std.ang* Identity(std.ang* _Arg) {
        return _Arg;
    }
    internal static unsafe std.acg** Identity2(std.acg** _Val) {
        return _Val;
    }
    internal static unsafe std.acg** Identity3(std.acg** _Arg) {
        return _Arg;
    }
    internal static unsafe std.acg** AssignNode2(std.acg** _Location, std.acg** source) {
        *(long*)_Location = *(long*)source;
        return _Location;
    }
    internal static unsafe nlohmann.dq.__l2.arx* Identity(nlohmann.dq.__l2.arx* _Arg) {
        return _Arg;
    }
    internal static unsafe nlohmann.ary* Identity(nlohmann.ary* _Arg) {
        return _Arg;
    }
    internal static unsafe nlohmann.arz* Identity(nlohmann.arz* _Arg) {
        return _Arg;
    }
    internal static unsafe nlohmann.dn.__l2.asa* Identity(nlohmann.dn.__l2.asa* _Arg) {
        return _Arg;
    }
    internal static unsafe void AssignNode3(std.acg** _Obj, std.acg** source) {
        *(long*)_Obj = *(long*)source;
    }
    /// <summary>
    /// Releases through ywp only when the stored address is non-zero, just as the std.asn overload
    /// does through yex.
    /// </summary>
    internal static unsafe void ReleaseBuffer(std.auu* self) {
        ulong buffer = (ulong)(*(long*)self);
        if (buffer != 0ul) {
            ywp(buffer);
        }
    }
    /// <summary>
    /// Applies the same zero check and releases through ydz.
    /// </summary>
    internal static unsafe void ReleaseBuffer(std.auw* self) {
        ulong buffer = (ulong)(*(long*)self);
        if (buffer != 0ul) {
            ydz(buffer);
        }
    }
    /// <summary>
    /// Counts above 1152921504606846975 go to ydy first; zgx then receives the requested capacity.
    /// </summary>
    internal static unsafe void ReserveBlocks(std.aao* self, ulong _Newcapacity) {
        if (_Newcapacity > 1152921504606846975ul) {
            ydy();
        }
        zgx(self, _Newcapacity);
    }
    internal static unsafe std.PredicateTag* Identity(std.abp* self, std.PredicateTag* result) {
        return result;
    }
    /// <summary>
    /// The bound here equals MaxAllocatorSize; counts above it go to zgy before zgz is called.
    /// </summary>
    internal static unsafe void ReserveAllocator(std.apg* self, ulong _Newcapacity) {
        if (_Newcapacity > 9223372036854775807ul) {
            zgy();
        }
        zgz(self, _Newcapacity);
    }
    internal static unsafe ulong MaxAllocatorSize(std.apg* self) {
        return 9223372036854775807ul;
    }
    /// <summary>
    /// Returns the largest ulong; the allocator is not read.
    /// </summary>
    internal static unsafe ulong MaxBytesValue(std.aqf* allocator) {
        return ulong.MaxValue;
    }
    internal static unsafe toml.sb* ConstructTomlAt(toml.sb* _Location, toml.sb* source) {
        return xwe(_Location, source);
    }
    internal static unsafe std.acg** AssignNode4(std.acg** _Location, std.acg** source) {
        *(long*)_Location = *(long*)source;
        return _Location;
    }
    internal static unsafe std.ade* Identity(std.ade* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Reads the pointer stored at _It, in the same way as the toml and byte overloads.
    /// </summary>
    internal static unsafe nlohmann.ul* DereferenceIterator(nlohmann.ul** _It) {
        return (nlohmann.ul*)*(long*)_It;
    }
    internal static unsafe nlohmann.ul* DereferenceSentinel(nlohmann.ul** _Se) {
        return (nlohmann.ul*)*(long*)_Se;
    }
    internal static unsafe std.adf* Identity(std.adf* _Arg) {
        return _Arg;
    }
    internal static unsafe std.aqf* Identity(std.aqf* _Arg) {
        return _Arg;
    }
    internal static unsafe byte** Identity(byte** _Arg) {
        return _Arg;
    }
    internal static unsafe byte* DereferenceIterator(byte** _It) {
        return (byte*)*(long*)_It;
    }
    internal static unsafe byte* DereferenceSentinel(byte** _Se) {
        return (byte*)*(long*)_Se;
    }
    internal static unsafe byte* DereferenceValue(byte** _Val) {
        return (byte*)*(long*)_Val;
    }
    internal static unsafe byte* AllocateByteBuffer(std.aqf* _Al, ulong* _Count) {
        ulong bytes = (ulong)(*(long*)_Count);
        void* memory;
        if (bytes >= 4096ul) {
            memory = yyd(bytes);
        } else if (bytes != 0ul) {
            memory = @new(bytes);
        } else {
            memory = null;
        }
        return (byte*)memory;
    }
    internal static unsafe void NoOp(std.avb* self) {
    }
    /// <summary>
    /// Same as AllocateByteBuffer, but takes the count by value.
    /// </summary>
    internal static unsafe byte* AllocateBytes(std.aqf* self, ulong _Count) {
        void* memory;
        if (_Count >= 4096ul) {
            memory = yyd(_Count);
        } else if (_Count != 0ul) {
            memory = @new(_Count);
        } else {
            memory = null;
        }
        return (byte*)memory;
    }
    internal static unsafe std.PredicateTag* Identity(std.PredicateTag* _Arg) {
        return _Arg;
    }
    internal static unsafe std._One_then_variadic_args_t* Identity(std._One_then_variadic_args_t* _Arg) {
        return _Arg;
    }
    internal static unsafe byte** Identity2(byte** _Arg) {
        return _Arg;
    }
    internal static unsafe byte* Identity(byte* _Val) {
        return _Val;
    }
    internal static unsafe byte* Identity2(byte* _Ptr) {
        return _Ptr;
    }
    /// <summary>
    /// The allocator is unused; yda builds _Ptr from source, the same routine whose result AssignUl
    /// returns.
    /// </summary>
    internal static unsafe void ConstructUl(std.ade* allocator, nlohmann.ul* _Ptr, nlohmann.ul* source) {
        yda(_Ptr, source);
    }
    /// <summary>
    /// Reads the first 8 bytes of self as the head value and passes it to zis, together with self
    /// reinterpreted as std.adf and the value. EmplaceNode2 has identical code.
    /// </summary>
    internal static unsafe std.acg* EmplaceNode(std.abp* self, std.aai* _Val) {
        long head = *(long*)self;
        return zis((std.adf*)self, head, _Val);
    }
    internal static unsafe byte* Identity3(byte* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// Copies a single byte; the allocator is not used.
    /// </summary>
    internal static unsafe void ConstructByte(std.aqf* allocator, byte* _Ptr, byte* source) {
        *_Ptr = *source;
    }
    internal static unsafe nlohmann.ul* AssignUl(nlohmann.ul* _Location, nlohmann.ul* source) {
        return yda(_Location, source);
    }
    internal static unsafe std.acg* EmplaceNode2(std.abp* self, std.aai* value) {
        long head = *(long*)self;
        return zis((std.adf*)self, head, value);
    }
    internal static unsafe byte* AssignByte(byte* _Location, byte* source) {
        *_Location = *source;
        return _Location;
    }
    internal static unsafe std.aai* Identity(std.aai* _Arg) {
        return _Arg;
    }
    /// <summary>
    /// The four overloads for bgk through bgn reinterpret both operands as std.bgo so that ztu
    /// handles each of them, then return self for chaining.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.bgk* AssignFrom(std.bgk* self, std.bgk* other) {
        ztu((std.bgo*)self, (std.bgo*)other);
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.bgl* AssignFrom(std.bgl* self, std.bgl* other) {
        ztu((std.bgo*)self, (std.bgo*)other);
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.bgm* AssignFrom(std.bgm* self, std.bgm* other) {
        ztu((std.bgo*)self, (std.bgo*)other);
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.bgn* AssignFrom(std.bgn* self, std.bgn* other) {
        ztu((std.bgo*)self, (std.bgo*)other);
        return self;
    }
    /// <summary>
    /// Reinterprets both Translatable pointers as HashNode and passes them to xxx, the routine that
    /// ConstructAt and ConstructEntry also call, then returns self.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe DkCore.Translatable* AssignTranslatable(DkCore.Translatable* self, DkCore.Translatable* other) {
        xxx((std.HashNode*)self, (std.HashNode*)other);
        return self;
    }
    /// <summary>
    /// Reinterprets self as std.bst and passes it to zsk.
    /// </summary>
    internal static unsafe void DisposeStore(std.bif* self) {
        zsk((std.bst*)self);
    }
    /// <summary>
    /// As in the bgk group, these four overloads reinterpret both operands as std.bik and delegate
    /// to zsg.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.big* AssignFrom(std.big* self, std.big* other) {
        zsg((std.bik*)self, (std.bik*)other);
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.bih* AssignFrom(std.bih* self, std.bih* other) {
        zsg((std.bik*)self, (std.bik*)other);
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.bii* AssignFrom(std.bii* self, std.bii* other) {
        zsg((std.bik*)self, (std.bik*)other);
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.bij* AssignFrom(std.bij* self, std.bij* other) {
        zsg((std.bik*)self, (std.bik*)other);
        return self;
    }
    /// <summary>
    /// Reinterprets both operands as DkCore.NativeRecord52 and hands them to zse;
    /// DisposeHalfedgeIndex uses the same reinterpretation with aads.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe DkGeo.HullImplCurvedData.HalfedgeSequenceIndex* AssignHalfedgeIndex(DkGeo.HullImplCurvedData.HalfedgeSequenceIndex* self, DkGeo.HullImplCurvedData.HalfedgeSequenceIndex* other) {
        zse((DkCore.NativeRecord52*)self, (DkCore.NativeRecord52*)other);
        return self;
    }
    internal static unsafe void DisposeHalfedgeIndex(DkGeo.HullImplCurvedData.HalfedgeSequenceIndex* self) {
        aads((DkCore.NativeRecord52*)self);
    }
    /// <summary>
    /// Passes the same address to aayh twice, once as BsnBase and once as BsnAlias.
    /// </summary>
    internal static unsafe void DisposeBil(std.bil* self) {
        aayh((std.BsnBase*)self, (std.BsnAlias*)self);
    }
    /// <summary>
    /// These four overloads reinterpret both operands as std.biv and delegate to zrw.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.bir* AssignFrom(std.bir* self, std.bir* other) {
        zrw((std.biv*)self, (std.biv*)other);
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.bis* AssignFrom(std.bis* self, std.bis* other) {
        zrw((std.biv*)self, (std.biv*)other);
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.bit* AssignFrom(std.bit* self, std.bit* other) {
        zrw((std.biv*)self, (std.biv*)other);
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.biu* AssignFrom(std.biu* self, std.biu* other) {
        zrw((std.biv*)self, (std.biv*)other);
        return self;
    }
    /// <summary>
    /// Copies the first 8 bytes of other into self; the bbw overload does the same.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe DkCore.bbv* AssignValue(DkCore.bbv* self, DkCore.bbv* other) {
        *(long*)self = *(long*)other;
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe DkCore.bbw* AssignValue(DkCore.bbw* self, DkCore.bbw* other) {
        *(long*)self = *(long*)other;
        return self;
    }
    /// <summary>
    /// These four overloads reinterpret both operands as std.bqb and delegate to zqp.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.blg* AssignFrom(std.blg* self, std.blg* other) {
        zqp((std.bqb*)self, (std.bqb*)other);
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.blh* AssignFrom(std.blh* self, std.blh* other) {
        zqp((std.bqb*)self, (std.bqb*)other);
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.bli* AssignFrom(std.bli* self, std.bli* other) {
        zqp((std.bqb*)self, (std.bqb*)other);
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.blj* AssignFrom(std.blj* self, std.blj* other) {
        zqp((std.bqb*)self, (std.bqb*)other);
        return self;
    }
    /// <summary>
    /// Reinterprets self as a BufferSlot and passes it to zzc.
    /// </summary>
    internal static unsafe void DisposeBlx(std.blx* self) {
        zzc((std.BufferSlot*)self);
    }
    /// <summary>
    /// Returns self; nothing is copied from other.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe DkGeo.dl.__l2.bcb* AssignValue(DkGeo.dl.__l2.bcb* self, DkGeo.dl.__l2.bcb* other) {
        return self;
    }
    /// <summary>
    /// These four overloads reinterpret both operands as std.bmj and delegate to zqd.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.bmf* AssignFrom(std.bmf* self, std.bmf* other) {
        zqd((std.bmj*)self, (std.bmj*)other);
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.bmg* AssignFrom(std.bmg* self, std.bmg* other) {
        zqd((std.bmj*)self, (std.bmj*)other);
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.bmh* AssignFrom(std.bmh* self, std.bmh* other) {
        zqd((std.bmj*)self, (std.bmj*)other);
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.bmi* AssignFrom(std.bmi* self, std.bmi* other) {
        zqd((std.bmj*)self, (std.bmj*)other);
        return self;
    }
    /// <summary>
    /// The six Dispose overloads, bne through bnj, each reinterpret self as std.bpl and call zqn.
    /// </summary>
    internal static unsafe void DisposeBne(std.bne* self) {
        zqn((std.bpl*)self);
    }
    internal static unsafe void DisposeBnf(std.bnf* self) {
        zqn((std.bpl*)self);
    }
    internal static unsafe void DisposeBng(std.bng* self) {
        zqn((std.bpl*)self);
    }
    internal static unsafe void DisposeBnh(std.bnh* self) {
        zqn((std.bpl*)self);
    }
    internal static unsafe void DisposeBni(std.bni* self) {
        zqn((std.bpl*)self);
    }
    internal static unsafe void DisposeBnj(std.bnj* self) {
        zqn((std.bpl*)self);
    }
    /// <summary>
    /// Creates a managed StraightLine and lets znk fill it from lineData viewed as general
    /// RoadwayData. The caller receives it typed as the base RoadwayElement.
    /// </summary>
    internal static unsafe Fensarex.Editor.Roadway.RoadwayElement ToStraightLine(DkGeo.Roadway.LineData* lineData) {
        Fensarex.Editor.Roadway.StraightLine line = new Fensarex.Editor.Roadway.StraightLine();
        znk((Fensarex.Editor.Roadway.RoadwayElement)line, (DkGeo.Roadway.RoadwayData*)lineData);
        return line;
    }
    /// <summary>
    /// Each field is read from the native entry by its own accessor. The results of aljl and aljk
    /// pass through znk to become Name and Description, while aljj's result goes straight into
    /// IsBridgeMember.
    /// </summary>
    internal static unsafe Fensarex.Editor.Bridge.GlobalGuidingCurveDialogData ToGlobalGuidingCurveDialogData(ApBridge.GlobalGuidingCurveDialogEntry* globalGuidingCurveDialogEntry) {
        Fensarex.Editor.Bridge.GlobalGuidingCurveDialogData data = new Fensarex.Editor.Bridge.GlobalGuidingCurveDialogData();
        data.Name = znk(aljl(globalGuidingCurveDialogEntry));
        data.Description = znk(aljk(globalGuidingCurveDialogEntry));
        data.IsBridgeMember = aljj(globalGuidingCurveDialogEntry);
        return data;
    }
    /// <summary>
    /// Only StationPlanes is filled, from aljh converted through znk.
    /// </summary>
    internal static unsafe Fensarex.Editor.Bridge.StationPlaneDialogData ToStationPlaneDialogData(ApBridge.StationPlaneValidation* stationPlaneValidation) {
        Fensarex.Editor.Bridge.StationPlaneDialogData data = new Fensarex.Editor.Bridge.StationPlaneDialogData();
        data.StationPlanes = znk(aljh(stationPlaneValidation));
        return data;
    }
    /// <summary>
    /// Reads blue, green and red through alhd, alhc and alhb, and alpha through alhe, then hands
    /// them to FromArgb in alpha, red, green, blue order. FromArgb throws ArgumentException if any
    /// of the four lies outside 0 to 255.
    /// </summary>
    internal static unsafe System.Drawing.Color ToDrawingColor(DkCore.Color* color) {
        int red, green;
        int blue = alhd(color);
        green = alhc(color);
        red = alhb(color);
        return System.Drawing.Color.FromArgb((int)alhe(color), red, green, blue);
    }
    /// <summary>
    /// Copies red, green and blue into target through allz with a fixed fourth argument of 1f. The
    /// alpha of color is not passed, so Color.FromArgb(128, 10, 20, 30) becomes allz(target, 10,
    /// 20, 30, 1f).
    /// </summary>
    internal static unsafe DkCore.Color* FromDrawingColor(DkCore.Color* target, System.Drawing.Color color) {
        byte red, green;
        byte blue = color.B;
        green = color.G;
        red = color.R;
        allz(target, red, green, blue, 1f);
        return target;
    }
    /// <summary>
    /// Cursors compare by the address they hold, so two cursors are equal only when they point at
    /// the same element.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool Equals(DkCore.DoubleCursor* lhs, DkCore.DoubleCursor* rhs) {
        return (byte)(*(long*)lhs == *(long*)rhs ? 1 : 0) != 0;
    }
    /// <summary>
    /// Moves the cursor by 8 bytes, one double, so that GetValue then reads the next double; a
    /// cursor holding 1000 moves to 1008.
    /// </summary>
    internal static unsafe DkCore.DoubleCursor* Advance(DkCore.DoubleCursor* cursor) {
        *(long*)cursor = *(long*)cursor + 8L;
        return cursor;
    }
    internal static unsafe double* GetValue(DkCore.DoubleCursor* cursor) {
        return (double*)*(long*)cursor;
    }
    /// <summary>
    /// Compares held addresses, as for DoubleCursor.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool Equals(DkCore.GuidingCurveCursor* lhs, DkCore.GuidingCurveCursor* rhs) {
        return (byte)(*(long*)lhs == *(long*)rhs ? 1 : 0) != 0;
    }
    /// <summary>
    /// Steps 72 bytes per element, so a cursor holding 1000 moves to 1072. GetEntry reinterprets
    /// the held address as a GlobalGuidingCurveDialogEntry.
    /// </summary>
    internal static unsafe DkCore.GuidingCurveCursor* Advance(DkCore.GuidingCurveCursor* cursor) {
        *(long*)cursor = *(long*)cursor + 72L;
        return cursor;
    }
    internal static unsafe ApBridge.GlobalGuidingCurveDialogEntry* GetEntry(DkCore.GuidingCurveCursor* cursor) {
        return (ApBridge.GlobalGuidingCurveDialogEntry*)*(long*)cursor;
    }
    /// <summary>
    /// Compares held addresses in the same way.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool Equals(DkCore.BofCursor* lhs, DkCore.BofCursor* rhs) {
        return (byte)(*(long*)lhs == *(long*)rhs ? 1 : 0) != 0;
    }
    /// <summary>
    /// Steps 16 bytes; GetValue returns the held address as a BofItem.
    /// </summary>
    internal static unsafe DkCore.BofCursor* Advance(DkCore.BofCursor* cursor) {
        *(long*)cursor = *(long*)cursor + 16L;
        return cursor;
    }
    internal static unsafe std.BofItem* GetValue(DkCore.BofCursor* cursor) {
        return (std.BofItem*)*(long*)cursor;
    }
    /// <summary>
    /// Compares held addresses in the same way.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool Equals(DkCore.GradientEntryCursor* lhs, DkCore.GradientEntryCursor* rhs) {
        return (byte)(*(long*)lhs == *(long*)rhs ? 1 : 0) != 0;
    }
    /// <summary>
    /// Steps 144 bytes per element, and GetGradient reads the held address as GradientData. A loop
    /// that advances a begin cursor until Equals matches the end cursor needs their distance to be
    /// a multiple of 144, or the match never happens.
    /// </summary>
    internal static unsafe DkCore.GradientEntryCursor* Advance(DkCore.GradientEntryCursor* cursor) {
        *(long*)cursor = *(long*)cursor + 144L;
        return cursor;
    }
    internal static unsafe DkGeo.Gradient.GradientData* GetGradient(DkCore.GradientEntryCursor* cursor) {
        return (DkGeo.Gradient.GradientData*)*(long*)cursor;
    }
    /// <summary>
    /// Compares the addresses the two cursors hold.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool Equals(DkCore.GradientDataCursor* lhs, DkCore.GradientDataCursor* rhs) {
        return (byte)(*(long*)lhs == *(long*)rhs ? 1 : 0) != 0;
    }
}
