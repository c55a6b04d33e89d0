/*
 * Provides small native helpers for standard-library containers, a TOML parser and a JSON library,
 * mostly working on raw pointers into native memory. Many helpers treat the first 8 bytes of a
 * structure as a stored address: iterator constructors write a node address there, dereference
 * helpers read it back, and release helpers free what it points to. Allocation sends sizes of 4096
 * bytes or more to mec and smaller nonzero sizes to @new, with zero giving null, and element
 * counts are bounded before being scaled to bytes. Teardown helpers run a type-specific cleanup
 * first and only then free the block through the sized delete. Many members have empty bodies or
 * return their first argument unchanged.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Sized native delete with an unmanaged implementation; the teardown helpers below pass 8 or
    /// 24 as the byte size of the block they free.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe void delete(void* p0, ulong p1);

    /// <summary>
    /// Unsized overload of the same native delete.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void delete(void* p0);

    /// <summary>
    /// Placement form: allocates nothing and returns _Where unchanged, so the caller constructs
    /// into memory it already holds; the size argument is ignored.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong __unnamed000, void* _Where, h.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// The matching placement delete has an empty body, because placement construction reserved no
    /// memory to give back.
    /// </summary>
    internal static unsafe void delete(void* A_0, void* A_1, h.__clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// Returns false on every call, marshalled as a one-byte bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AlwaysFalse()
    {
        return false;
    }

    internal static long MaxSignedLength()
    {
        return long.MaxValue;
    }

    /// <summary>
    /// Like PlacementNew, returns the given address without allocating, and _Size is not checked
    /// against the space at _Where.
    /// </summary>
    internal static unsafe void* PlacementAllocate(ulong _Size, void* _Where)
    {
        return _Where;
    }

    /// <summary>
    /// Forwards to __ExceptionPtrDestroy; no other cleanup is done here.
    /// </summary>
    internal static unsafe void DestroyExceptionPtr(StandardNative.exception_ptr* c)
    {
        __ExceptionPtrDestroy(c);
    }

    /// <summary>
    /// Assignment for jy leaves the target untouched and returns it, so copying a jy changes
    /// neither side.
    /// </summary>
    [SpecialName]
    internal static unsafe StandardNative.jy* AssignJyPointer(StandardNative.jy* c, StandardNative.jy* A_0)
    {
        return c;
    }

    internal static unsafe void* Allocate(ulong _Bytes)
    {
        return @new(_Bytes);
    }

    /// <summary>
    /// Empty, like the container-base and iterator-owner helpers after it, so resetting, copying or
    /// attaching these bases changes nothing.
    /// </summary>
    internal static unsafe void ResetContainerBase(StandardNative._Container_base0* c)
    {
    }

    internal static unsafe void CopyContainerBase(StandardNative._Container_base0* c, StandardNative._Container_base0* A_0)
    {
    }

    internal static unsafe void SetContainerAllocator(StandardNative._Container_base0* c, StandardNative._Fake_allocator* A_0)
    {
    }

    internal static unsafe void SetIteratorOwner(StandardNative._Iterator_base0* c, void* A_0)
    {
    }

    /// <summary>
    /// Copies the first 8 bytes of _Right, its stored address, into c and returns c for chaining.
    /// </summary>
    internal static unsafe StandardNative._Iterator_base12* CopyIterator(StandardNative._Iterator_base12* c, StandardNative._Iterator_base12* _Right)
    {
        *(long*)c = (long)(*(ulong*)_Right);
        return c;
    }

    /// <summary>
    /// Returns c without writing to it; the allocator and container arguments are ignored.
    /// </summary>
    internal static unsafe StandardNative._Fake_proxy_ptr_impl* InitProxyPtr(StandardNative._Fake_proxy_ptr_impl* c, StandardNative._Fake_allocator* A_0, StandardNative._Container_base0* A_1)
    {
        return c;
    }

    internal static unsafe void ResetProxyPtr(StandardNative._Fake_proxy_ptr_impl* c)
    {
    }

    /// <summary>
    /// Passes _Value - 1 to rgt and adds 1 to its result in uint. For _Value 0 the subtraction
    /// wraps to ulong.MaxValue before rgt sees it.
    /// </summary>
    internal static uint CeilLog2(ulong _Value)
    {
        return (uint)rgt(_Value - 1uL) + 1u;
    }

    /// <summary>
    /// Compares the pointed-to values as unsigned 64-bit numbers and returns the winning pointer,
    /// not the value. With *_Left = 5 and *_Right = 5 the result is _Left; with 5 and 7 it is
    /// _Right.
    /// </summary>
    internal static unsafe ulong* MaxPointer(ulong* _Left, ulong* _Right)
    {
        ulong* c;
        if ((ulong)(*(long*)_Left) >= (ulong)(*(long*)_Right))
        {
            c = _Left;
        }
        else
        {
            c = _Right;
        }
        return c;
    }

    [SpecialName]
    internal static unsafe StandardNative.filesystem.path* AssignPath(StandardNative.filesystem.path* c, StandardNative.filesystem.path* A_0)
    {
        // Both paths are reinterpreted as ki, so path assignment is the ki copy done by ldk, and c
        // is returned for chaining.
        ldk((StandardNative.ki*)c, (StandardNative.ki*)A_0);
        return c;
    }

    internal static unsafe void DestroyAny(StandardNative.any* c)
    {
        // Cleanup of an any is handed entirely to kxw.
        kxw(c);
    }

    internal static unsafe void ReleaseBuffer(StandardNative.mf* c)
    {
        // mf is released as an rb; ReleaseRb below makes the same lfp call.
        lfp((StandardNative.rb*)c);
    }

    /// <summary>
    /// The region_base queries here return fixed values without reading c: not terminal, kind 0,
    /// offsets 0 and zero lines.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RegionIsTerminal(toml.detail.region_base* c)
    {
        return false;
    }

    internal static unsafe sbyte RegionKindCode(toml.detail.region_base* c)
    {
        return 0;
    }

    internal static unsafe ulong RegionStartOffset(toml.detail.region_base* c)
    {
        return 0uL;
    }

    internal static unsafe ulong RegionEndOffset(toml.detail.region_base* c)
    {
        return 0uL;
    }

    internal static unsafe ulong RegionLineCount(toml.detail.region_base* c)
    {
        return 0uL;
    }

    /// <summary>
    /// A location always reports one line, while region_base reports zero.
    /// </summary>
    internal static unsafe ulong LocationLineCount(toml.detail.location* c)
    {
        return 1uL;
    }

    /// <summary>
    /// Empty; resetting a region_base changes nothing.
    /// </summary>
    internal static unsafe void ResetRegion(toml.detail.region_base* c)
    {
    }

    /// <summary>
    /// True only for 123 and 91, the ASCII codes of '{' and '['; p is not read. For example c = 91
    /// gives true and c = 40 gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsOpeningBracket(toml.detail.cu.__l4.fl* p, sbyte c)
    {
        switch (c)
        {
            case 123:
            case 91:
            {
                // The value passes through an int and a byte before becoming a bool, which yields
                // the same result as returning true directly.
                int s = 1;
                return (byte)(s) != 0;
            }

            default:
            {
                int s = 0;
                return (byte)(s) != 0;
            }
        }
    }

    /// <summary>
    /// True only for tab (9) and space (32); every other character, including line breaks, gives
    /// false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBlankSpace(toml.detail.cu.__l12.fm* p, sbyte c)
    {
        switch (c)
        {
            case 9:
            case 32:
            {
                int s = 1;
                return (byte)(s) != 0;
            }

            default:
            {
                int s = 0;
                return (byte)(s) != 0;
            }
        }
    }

    /// <summary>
    /// Opposite sense to IsBlankSpace: false for tab, space and comma (44), true for every other
    /// character. For c = 44 the result is false; for c = 97 it is true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSeparatorOrBlank(toml.detail.cu.__l27.fp* p, sbyte c)
    {
        switch (c)
        {
            case 9:
            case 32:
            case 44:
            {
                int s = 0;
                return (byte)(s) != 0;
            }

            default:
            {
                int s = 1;
                return (byte)(s) != 0;
            }
        }
    }

    /// <summary>
    /// Each Dispose helper from here hands its object to its own cleanup routine and does nothing
    /// else.
    /// </summary>
    internal static unsafe void DisposeOd(toml.od* c)
    {
        leg(c);
    }

    internal static unsafe void DisposeNz(toml.nz* c)
    {
        leh(c);
    }

    internal static unsafe void DisposeNv(toml.nv* c)
    {
        lei(c);
    }

    internal static unsafe void DisposeNr(toml.nr* c)
    {
        lej(c);
    }

    internal static unsafe void DisposeNn(toml.nn* c)
    {
        lek(c);
    }

    internal static unsafe void DisposeNg(toml.ng* c)
    {
        lel(c);
    }

    internal static unsafe void DisposeMz(toml.mz* c)
    {
        lem(c);
    }

    internal static unsafe void DisposeMv(toml.mv* c)
    {
        leo(c);
    }

    /// <summary>
    /// Tests whether the first 8 bytes of c, read as an address, are nonzero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNonNull(StandardNative.ml* c)
    {
        int p;
        if (*(long*)c == 0L)
        {
            p = 0;
        }
        else
        {
            p = 1;
        }
        return (byte)(p) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PointerEquals(StandardNative.fj* c, StandardNative.fj* _Right)
    {
        return (byte)((*(long*)c == *(long*)_Right) ? 1 : 0) != 0;
    }

    /// <summary>
    /// Adds _Off directly to the stored address, so each step is one byte, matching one sbyte
    /// element; c is updated in place and returned.
    /// </summary>
    internal static unsafe StandardNative.fj* PointerAdvance(StandardNative.fj* c, long _Off)
    {
        *(long*)c += _Off;
        return c;
    }

    /// <summary>
    /// Reads the stored address back as a character pointer without checking it.
    /// </summary>
    internal static unsafe sbyte* PointerValue(StandardNative.fj* c)
    {
        return (sbyte*)(*(long*)c);
    }

    /// <summary>
    /// Copies the stored address from c into p and returns p; c keeps its value.
    /// </summary>
    internal static unsafe StandardNative.fj* CopyPointerTo(StandardNative.mk* c, StandardNative.fj* p)
    {
        *(long*)p = (long)(*(ulong*)c);
        return p;
    }

    /// <summary>
    /// Releasing the node is left to lfd.
    /// </summary>
    internal static unsafe void ReleasePointerNode(StandardNative.mk* c)
    {
        lfd(c);
    }

    /// <summary>
    /// The same bound that ReserveMj and AllocateRaArray check; multiplied by 32 bytes per element
    /// it still fits in a ulong.
    /// </summary>
    internal static unsafe ulong MaxElementCount(StandardNative.mj* c)
    {
        return 576460752303423487uL;
    }

    /// <summary>
    /// Writes the node address A_0 into the first 8 bytes of c; the container pointer A_1 is
    /// ignored.
    /// </summary>
    internal static unsafe StandardNative.fo* InitIteratorFromNode(StandardNative.fo* c, StandardNative.eh* A_0, StandardNative._Container_base0* A_1)
    {
        *(long*)c = (long)A_0;
        return c;
    }

    internal static unsafe StandardNative.fo* CopyNodeIterator(StandardNative.mj* c, StandardNative.fo* p)
    {
        *(long*)p = (long)(*(ulong*)c);
        return p;
    }

    /// <summary>
    /// The work is delegated to lny with the container and the value.
    /// </summary>
    internal static unsafe void AssignNodeValue(StandardNative.mj* c, StandardNative.eh* _Val)
    {
        lny(c, _Val);
    }

    /// <summary>
    /// lfj receives the container here, whereas ReleaseAds hands another lfj overload a raw
    /// address.
    /// </summary>
    internal static unsafe void ResetNodeList(StandardNative.mj* c)
    {
        lfj(c);
    }

    internal static unsafe StandardNative.ra* RaSelf(StandardNative.ra* c)
    {
        return c;
    }

    internal static unsafe void ReleaseRb(StandardNative.rb* c)
    {
        lfp(c);
    }

    /// <summary>
    /// One below long.MaxValue, while MaxTySize and MaxEhSize return long.MaxValue itself.
    /// </summary>
    internal static unsafe ulong MaxKiSize(StandardNative.ki* c)
    {
        return 9223372036854775806uL;
    }

    /// <summary>
    /// The destroy helpers for tx, lm, tz and sw are empty, so this code frees nothing for these
    /// types.
    /// </summary>
    internal static unsafe void DestroyTx(StandardNative.tx* c)
    {
    }

    internal static unsafe void DestroyLm(StandardNative.lm* c)
    {
    }

    internal static unsafe void DestroyTz(StandardNative.tz* c)
    {
    }

    internal static unsafe void DestroySw(StandardNative.sw* c)
    {
    }

    internal static unsafe StandardNative.ua* UaSelf(StandardNative.ua* c)
    {
        return c;
    }

    /// <summary>
    /// Assigning discard_comments leaves both sides as they are and returns the target.
    /// </summary>
    [SpecialName]
    internal static unsafe toml.discard_comments* AssignDiscardComments(toml.discard_comments* c, toml.discard_comments* A_0)
    {
        return c;
    }

    /// <summary>
    /// The value type is the first byte of c, cast without a range check.
    /// </summary>
    internal static unsafe toml.value_t ReadValueType(toml.ot* c)
    {
        return (toml.value_t)(*(byte*)c);
    }

    /// <summary>
    /// Any nonzero first byte reads as true, not only 1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReadBool(toml.oy* c)
    {
        return (byte)(*(byte*)c) != 0;
    }

    /// <summary>
    /// Stores _Parg in c; the vector pointer is ignored.
    /// </summary>
    internal static unsafe StandardNative.fr* InitFrFromPointer(StandardNative.fr* c, StandardNative.eh* _Parg, StandardNative._Container_base0* _Pvector)
    {
        *(long*)c = (long)_Parg;
        return c;
    }

    /// <summary>
    /// Reads the first 8 bytes as an mk pointer; GetMlPointer below does the same for ml.
    /// </summary>
    internal static unsafe StandardNative.mk* GetUiPointer(StandardNative.ui* c)
    {
        return (StandardNative.mk*)(*(long*)c);
    }

    /// <summary>
    /// Iterator checks and advance notifications for fj have empty bodies, so comparing or moving
    /// these iterators is not validated here.
    /// </summary>
    internal static unsafe void NoOpIteratorCheck(StandardNative.fj* c, StandardNative.fj* _Right)
    {
    }

    internal static unsafe void NoOpIteratorAdvance(StandardNative.fj* c, long _Off)
    {
    }

    /// <summary>
    /// The Cast helpers reinterpret the same address as another type with no offset adjustment or
    /// check, so both types are taken to start at the same address.
    /// </summary>
    internal static unsafe StandardNative.ua* CastMkToUa(StandardNative.mk* c)
    {
        return (StandardNative.ua*)c;
    }

    /// <summary>
    /// Same copy as CopyPointerTo: the stored address moves into p, which is returned.
    /// </summary>
    internal static unsafe StandardNative.fj* ReadMkPointer(StandardNative.mk* c, StandardNative.fj* p)
    {
        *(long*)p = (long)(*(ulong*)c);
        return p;
    }

    internal static unsafe StandardNative.ra* CastMjToRa(StandardNative.mj* c)
    {
        return (StandardNative.ra*)c;
    }

    internal static unsafe StandardNative.ra* CastMjToRaView(StandardNative.mj* c)
    {
        return (StandardNative.ra*)c;
    }

    /// <summary>
    /// Empty; the two element pointers are ignored.
    /// </summary>
    internal static unsafe void NoOpMjReserve(StandardNative.mj* c, StandardNative.eh* A_0, StandardNative.eh* A_1)
    {
    }

    internal static unsafe StandardNative.ra* ReturnRaSelfAlloc(StandardNative.ra* c, StandardNative.ra* _Al)
    {
        return c;
    }

    /// <summary>
    /// Same bound as MaxElementCount, returned without reading the allocator.
    /// </summary>
    internal static unsafe ulong MaxRaSize(StandardNative.ra* A_0)
    {
        return 576460752303423487uL;
    }

    /// <summary>
    /// Empty for both values of check_parents, so no parent check takes place.
    /// </summary>
    internal static unsafe void ValidateJsonParents(nlohmann.rc* c, [MarshalAs(UnmanagedType.U1)] bool check_parents)
    {
    }

    internal static unsafe StandardNative.ty* CastKiToTy(StandardNative.ki* c)
    {
        return (StandardNative.ty*)c;
    }

    internal static unsafe StandardNative.ty* CastKiToTyView(StandardNative.ki* c)
    {
        return (StandardNative.ty*)c;
    }

    internal static unsafe void DestroyLmBuffer(StandardNative.lm._Bxty* c)
    {
    }

    internal static unsafe StandardNative.ty* IdentityTyAlloc(StandardNative.ty* c, StandardNative.ty* _Al)
    {
        return c;
    }

    internal static unsafe ulong MaxTySize(StandardNative.ty* A_0)
    {
        return 9223372036854775807uL;
    }

    internal static unsafe StandardNative.ua* CastEhToUa(StandardNative.eh* c)
    {
        return (StandardNative.ua*)c;
    }

    internal static unsafe StandardNative.ua* CastEhToUaView(StandardNative.eh* c)
    {
        return (StandardNative.ua*)c;
    }

    internal static unsafe void DestroySwBuffer(StandardNative.sw._Bxty* c)
    {
    }

    internal static unsafe StandardNative.ua* IdentityUaAlloc(StandardNative.ua* c, StandardNative.ua* _Al)
    {
        return c;
    }

    /// <summary>
    /// Copies one 16-bit char through ushort, the same as a direct char assignment; CopyWChar does
    /// the same.
    /// </summary>
    internal static unsafe void CopyChar(char* _Left, char* _Right)
    {
        *(ushort*)_Left = *(ushort*)_Right;
    }

    /// <summary>
    /// Runs ReleaseXz first, then frees the 8-byte wr itself only when bit 0 of A_0 is set. The
    /// pointer is returned either way, so with the bit set it refers to freed memory. A_0 = 1
    /// releases and frees; A_0 = 0 only releases.
    /// </summary>
    internal static unsafe void* DestructWr(toml.detail.wr* c, uint A_0)
    {
        ReleaseXz((StandardNative.xz*)c);
        if ((A_0 & 1u) != 0)
        {
            delete(c, 8uL);
        }
        return c;
    }

    /// <summary>
    /// Same release as DestructWr without freeing the wr.
    /// </summary>
    internal static unsafe void ReleaseWr(toml.detail.wr* c)
    {
        ReleaseXz((StandardNative.xz*)c);
    }

    /// <summary>
    /// When the first 8 bytes hold a nonzero address, ljr receives the ws and that address; a zero
    /// address skips the call. Bit 0 of A_0 then decides whether the 8-byte ws itself is freed.
    /// </summary>
    internal static unsafe void* DestructWs(toml.detail.ws* c, uint A_0)
    {
        ulong p = (ulong)(*(long*)c);
        if (p != 0)
        {
            ljr((StandardNative.zk*)c, p);
        }
        if ((A_0 & 1u) != 0)
        {
            delete(c, 8uL);
        }
        return c;
    }

    /// <summary>
    /// Same null check and ljr call as DestructWs, without freeing the object.
    /// </summary>
    internal static unsafe void ReleaseWs(toml.detail.ws* c)
    {
        ulong p = (ulong)(*(long*)c);
        if (p != 0)
        {
            ljr((StandardNative.zk*)c, p);
        }
    }

    /// <summary>
    /// The assignment helpers for ra, ty and ua leave the target as it is and return it.
    /// </summary>
    [SpecialName]
    internal static unsafe StandardNative.ra* AssignRa(StandardNative.ra* c, StandardNative.ra* A_0)
    {
        return c;
    }

    [SpecialName]
    internal static unsafe StandardNative.ty* AssignTy(StandardNative.ty* c, StandardNative.ty* A_0)
    {
        return c;
    }

    [SpecialName]
    internal static unsafe StandardNative.ua* AssignUa(StandardNative.ua* c, StandardNative.ua* A_0)
    {
        return c;
    }

    /// <summary>
    /// lkb receives the record viewed as NativeRecord124, and c is returned.
    /// </summary>
    internal static unsafe StandardNative.NativeRecord125* ResetWvPointer(StandardNative.NativeRecord125* c)
    {
        lkb((StandardNative.NativeRecord124*)c);
        return c;
    }

    /// <summary>
    /// Reads the stored address and adds 32, so a node at address 4096 yields 4128; GetJdEnd does
    /// the same for NativeRecord124.
    /// </summary>
    internal static unsafe StandardNative.ww* GetWvEnd(StandardNative.NativeRecord125* c)
    {
        return (StandardNative.ww*)(*(long*)c + 32L);
    }

    internal static unsafe StandardNative.wy* IdentityWy(StandardNative.wy* c)
    {
        return c;
    }

    internal static unsafe StandardNative.xb* IdentityXb(StandardNative.xb* c)
    {
        return c;
    }

    internal static unsafe StandardNative.xe* IdentityXe(StandardNative.xe* c)
    {
        return c;
    }

    /// <summary>
    /// Same nonzero check and ljr call as ReleaseWs, for xy.
    /// </summary>
    internal static unsafe void ReleaseXy(StandardNative.xy* c)
    {
        ulong p = (ulong)(*(long*)c);
        if (p != 0)
        {
            ljr((StandardNative.zk*)c, p);
        }
    }

    /// <summary>
    /// Reads the owned zo address from the first 8 bytes; when nonzero, lkw tears it down and then
    /// the 24-byte block is freed. The field is not cleared here, so the same xz must not be
    /// released twice.
    /// </summary>
    internal static unsafe void ReleaseXz(StandardNative.xz* c)
    {
        StandardNative.zo* p;
        ulong s = (ulong)(*(long*)c);
        if (s != 0)
        {
            p = (StandardNative.zo*)(s);
            lkw(p);
            delete(p, 24uL);
        }
    }

    /// <summary>
    /// lau receives c viewed as a region together with v, and c is returned.
    /// </summary>
    internal static unsafe toml.uh* AssignUhRegion(toml.uh* c, toml.detail.region* v)
    {
        lau((toml.detail.region*)c, v);
        return c;
    }

    /// <summary>
    /// Returns c without reading v.
    /// </summary>
    internal static unsafe toml.mo* IdentityMo(toml.mo* c, toml.detail.none_t* v)
    {
        return c;
    }

    /// <summary>
    /// Stores _Parg in c; the vector pointer is ignored.
    /// </summary>
    internal static unsafe StandardNative.fj* ConstructFjFromPointer(StandardNative.fj* c, sbyte* _Parg, StandardNative._Container_base0* _Pvector)
    {
        *(long*)c = (long)_Parg;
        return c;
    }

    internal static unsafe StandardNative.ua* CastYaToUa(StandardNative.ya* c)
    {
        return (StandardNative.ua*)c;
    }

    internal static unsafe StandardNative.ra* CastYbToRa(StandardNative.yb* c)
    {
        return (StandardNative.ra*)c;
    }

    internal static unsafe StandardNative.ra* CastYbToRaView(StandardNative.yb* c)
    {
        return (StandardNative.ra*)c;
    }

    /// <summary>
    /// Stores the JSON node address in c; the container pointer is ignored.
    /// </summary>
    internal static unsafe StandardNative.hm* ConstructHmFromNode(StandardNative.hm* c, nlohmann.rc* A_0, StandardNative._Container_base0* A_1)
    {
        *(long*)c = (long)A_0;
        return c;
    }

    /// <summary>
    /// Copies the stored address of c into p and returns p.
    /// </summary>
    internal static unsafe StandardNative.hm* ReadXcIterator(StandardNative.xc* c, StandardNative.hm* p)
    {
        *(long*)p = (long)(*(ulong*)c);
        return p;
    }

    /// <summary>
    /// lpu receives the container and the value.
    /// </summary>
    internal static unsafe void PushXcValue(StandardNative.xc* c, nlohmann.rc* _Val)
    {
        lpu(c, _Val);
    }

    /// <summary>
    /// ljy receives the container; DestroyXbValue makes the same call on an element.
    /// </summary>
    internal static unsafe void ClearXc(StandardNative.xc* c)
    {
        ljy(c);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsJsonArray(nlohmann.rc* c)
    {
        return (byte)((*(byte*)c == 2) ? 1 : 0) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsJsonObject(nlohmann.rc* c)
    {
        return (byte)((*(byte*)c == 1) ? 1 : 0) != 0;
    }

    internal static unsafe StandardNative.ty* CastTxToTy(StandardNative.tx* c)
    {
        return (StandardNative.ty*)c;
    }

    internal static unsafe StandardNative.ty* CastTxToTyView(StandardNative.tx* c)
    {
        return (StandardNative.ty*)c;
    }

    internal static unsafe void NoOpKiAssign(StandardNative.ki* c, StandardNative.ki* _Right)
    {
    }

    internal static unsafe void NoOpLmBufferRelease(StandardNative.lm._Bxty* c)
    {
    }

    internal static unsafe void NoOpLmRelease(StandardNative.lm* c)
    {
    }

    internal static unsafe StandardNative.ua* CastTzToUa(StandardNative.tz* c)
    {
        return (StandardNative.ua*)c;
    }

    internal static unsafe StandardNative.ua* CastTzToUaView(StandardNative.tz* c)
    {
        return (StandardNative.ua*)c;
    }

    internal static unsafe void NoOpEhAssign(StandardNative.eh* c, StandardNative.eh* _Right)
    {
    }

    internal static unsafe void NoOpSwBuffer(StandardNative.sw._Bxty* c)
    {
    }

    internal static unsafe void NoOpSw(StandardNative.sw* c)
    {
    }

    /// <summary>
    /// Copies a single byte.
    /// </summary>
    internal static unsafe void CopySByte(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    internal static unsafe void CopyWChar(char* _Left, char* _Right)
    {
        *(ushort*)_Left = *(ushort*)_Right;
    }

    /// <summary>
    /// Stores the node address A_0 in c; the list pointer A_1 is ignored.
    /// </summary>
    internal static unsafe StandardNative.NativeRecord125* ConstructWv(StandardNative.NativeRecord125* c, StandardNative.NativeRecord117* A_0, StandardNative.yu* A_1)
    {
        *(long*)c = (long)A_0;
        return c;
    }

    internal static unsafe StandardNative.zk* CastZjToZk(StandardNative.zj* c)
    {
        return (StandardNative.zk*)c;
    }

    internal static unsafe StandardNative.zn* CastZmToZn(StandardNative.zm* c)
    {
        return (StandardNative.zn*)c;
    }

    /// <summary>
    /// A null _Ptr is skipped; otherwise lkw runs before the 24-byte block is freed, the same order
    /// as in ReleaseXz and DestructZo.
    /// </summary>
    internal static unsafe void DeleteZnPtr(StandardNative.zn* c, StandardNative.zo* _Ptr)
    {
        if (_Ptr != null)
        {
            lkw(_Ptr);
            delete(_Ptr, 24uL);
        }
    }

    /// <summary>
    /// Stores _Parg in c; the vector pointer is ignored.
    /// </summary>
    internal static unsafe StandardNative.iy* ConstructIyFromNode(StandardNative.iy* c, nlohmann.rc* _Parg, StandardNative._Container_base0* _Pvector)
    {
        *(long*)c = (long)_Parg;
        return c;
    }

    internal static unsafe StandardNative.zq* CastXcToZq(StandardNative.xc* c)
    {
        return (StandardNative.zq*)c;
    }

    internal static unsafe void NoOpXcRange(StandardNative.xc* c, nlohmann.rc* A_0, nlohmann.rc* A_1)
    {
    }

    /// <summary>
    /// Multiplied by 16, the element size CountJsonRange divides by, this bound still fits in a
    /// ulong.
    /// </summary>
    internal static unsafe ulong MaxXcSize(StandardNative.xc* c)
    {
        return 1152921504606846975uL;
    }

    /// <summary>
    /// Like GetWvEnd: the stored address plus 32 bytes.
    /// </summary>
    internal static unsafe StandardNative.ww* GetJdEnd(StandardNative.NativeRecord124* c)
    {
        return (StandardNative.ww*)(*(long*)c + 32L);
    }

    /// <summary>
    /// Stores _Pnode in c; _Plist is ignored.
    /// </summary>
    internal static unsafe StandardNative.NativeRecord124* ConstructJdFromNode(StandardNative.NativeRecord124* c, StandardNative.NativeRecord117* _Pnode, StandardNative.yu* _Plist)
    {
        *(long*)c = (long)_Pnode;
        return c;
    }

    /// <summary>
    /// Empty; no node is freed.
    /// </summary>
    internal static unsafe void NoOpYuDeallocate(StandardNative.yu* c, StandardNative.NativeRecord117* _Ptr)
    {
    }

    internal static unsafe StandardNative.yu* CastYdToYu(StandardNative.NativeRecord94* c)
    {
        return (StandardNative.yu*)c;
    }

    internal static unsafe StandardNative.yu* CastYdToYuView(StandardNative.NativeRecord94* c)
    {
        return (StandardNative.yu*)c;
    }

    internal static unsafe StandardNative.zr* CastYdToZr(StandardNative.NativeRecord94* c)
    {
        return (StandardNative.zr*)c;
    }

    internal static unsafe void NoOpRc(nlohmann.rc* c)
    {
    }

    internal static unsafe void CopySByteSecond(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// Tears down through lkw, then frees the 24-byte block when bit 0 of A_0 is set, returning c
    /// in both cases.
    /// </summary>
    internal static unsafe void* DestructZo(StandardNative.zo* c, uint A_0)
    {
        lkw(c);
        if ((A_0 & 1u) != 0)
        {
            delete(c, 24uL);
        }
        return c;
    }

    /// <summary>
    /// Teardown only; the 24-byte block stays allocated.
    /// </summary>
    internal static unsafe void ReleaseZo(StandardNative.zo* c)
    {
        lkw(c);
    }

    internal static unsafe void ReleaseAad(StandardNative.aad* c)
    {
        lkx(c);
    }

    internal static unsafe void ReleaseAae(StandardNative.aae* c)
    {
        lky(c);
    }

    internal static unsafe StandardNative.zq* CastAafToZq(StandardNative.aaf* c)
    {
        return (StandardNative.zq*)c;
    }

    internal static unsafe StandardNative.zq* CastXcToZqView(StandardNative.xc* c)
    {
        return (StandardNative.zq*)c;
    }

    internal static unsafe StandardNative.zr* CastAagToZr(StandardNative.aag* c)
    {
        return (StandardNative.zr*)c;
    }

    internal static unsafe ulong MaxZqSize(StandardNative.zq* A_0)
    {
        return 1152921504606846975uL;
    }

    internal static unsafe StandardNative.zq* CastAafToZqView(StandardNative.aaf* c)
    {
        return (StandardNative.zq*)c;
    }

    internal static unsafe StandardNative.aar* CastZoToAar(StandardNative.zo* c)
    {
        return (StandardNative.aar*)c;
    }

    internal static unsafe StandardNative.aat* CastAasToAat(StandardNative.aas* c)
    {
        return (StandardNative.aat*)c;
    }

    internal static unsafe StandardNative.aau* CastAaeToAau(StandardNative.aae* c)
    {
        return (StandardNative.aau*)c;
    }

    internal static unsafe StandardNative.aar* CastAawToAar(StandardNative.aaw* c)
    {
        return (StandardNative.aar*)c;
    }

    internal static unsafe StandardNative.aau* CastAaxToAau(StandardNative.aax* c)
    {
        return (StandardNative.aau*)c;
    }

    internal static unsafe void NoOpSbyteRange(sbyte** _First, sbyte** _Last)
    {
    }

    internal static unsafe bool* IdentityBoolPointer(bool* _Arg)
    {
        return _Arg;
    }

    internal static unsafe StandardNative.eh* IdentityEhPointer(StandardNative.eh* _Arg)
    {
        return _Arg;
    }

    internal static unsafe char* IdentityCharPointer(char* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Reads the first 8 bytes of ml as an mk pointer.
    /// </summary>
    internal static unsafe StandardNative.mk* GetMlPointer(StandardNative.ml* c)
    {
        return (StandardNative.mk*)(*(long*)c);
    }

    /// <summary>
    /// DerefFjValue, GetFjPointer and DerefFjIterator all read the same stored address.
    /// </summary>
    internal static unsafe sbyte* DerefFjValue(StandardNative.fj* _It)
    {
        return (sbyte*)(*(long*)_It);
    }

    internal static unsafe sbyte* GetFjPointer(StandardNative.fj* c)
    {
        return (sbyte*)(*(long*)c);
    }

    internal static unsafe sbyte* DerefSbytePointer(sbyte** _Val)
    {
        return (sbyte*)(*(long*)_Val);
    }

    /// <summary>
    /// Copies 8 bytes from the iterator into c; AssignIcFromIteratorTwo is identical.
    /// </summary>
    internal static unsafe StandardNative.Block8_007* AssignIcFromIterator(StandardNative.Block8_007* c, StandardNative.Block8_009* _It)
    {
        *(long*)c = *(long*)_It;
        return c;
    }

    internal static unsafe StandardNative.Block8_007* AssignIcFromIteratorTwo(StandardNative.Block8_007* c, StandardNative.Block8_009* _It)
    {
        *(long*)c = *(long*)_It;
        return c;
    }

    internal static unsafe sbyte* DerefFjIterator(StandardNative.fj* _It)
    {
        return (sbyte*)(*(long*)_It);
    }

    internal static unsafe StandardNative.ml* IdentityMl(StandardNative.ml* _Arg)
    {
        return _Arg;
    }

    internal static unsafe StandardNative.eh* DerefFoIterator(StandardNative.fo* _It)
    {
        return (StandardNative.eh*)(*(long*)_It);
    }

    /// <summary>
    /// Equality of the two eh values is decided entirely by lsl.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EhEquals(StandardNative.eh* _Left, StandardNative.eh* _Right)
    {
        return lsl(_Left, _Right);
    }

    /// <summary>
    /// Ties go to _Left, and _Right is returned only when it holds the strictly larger value. This
    /// is the same tie order as MaxPointer.
    /// </summary>
    internal static unsafe ulong* MaxUlongPointer(ulong* _Left, ulong* _Right)
    {
        ulong* c;
        if ((ulong)(*(long*)_Left) >= (ulong)(*(long*)_Right))
        {
            c = _Left;
        }
        else
        {
            c = _Right;
        }
        return c;
    }

    internal static unsafe toml.mn* IdentityMn(toml.mn* _Val)
    {
        return _Val;
    }

    internal static unsafe toml.og* IdentityOg(toml.og* _Val)
    {
        return _Val;
    }

    internal static unsafe toml.oc* IdentityOc(toml.oc* _Val)
    {
        return _Val;
    }

    internal static unsafe toml.ny* IdentityNy(toml.ny* _Val)
    {
        return _Val;
    }

    internal static unsafe toml.nu* IdentityNu(toml.nu* _Val)
    {
        return _Val;
    }

    internal static unsafe toml.nq* IdentityNq(toml.nq* _Val)
    {
        return _Val;
    }

    internal static unsafe toml.nj* IdentityNj(toml.nj* _Val)
    {
        return _Val;
    }

    internal static unsafe toml.nc* IdentityNc(toml.nc* _Val)
    {
        return _Val;
    }

    internal static unsafe toml.my* IdentityMy(toml.my* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Copies one byte, so any byte value in v, not just 0 or 1, is carried over.
    /// </summary>
    internal static unsafe void CopyBool(bool* dst, bool* v)
    {
        *(byte*)dst = *(byte*)v;
    }

    internal static unsafe void CopyLong(long* dst, long* v)
    {
        *dst = *v;
    }

    internal static unsafe void CopyDouble(double* dst, double* v)
    {
        *dst = *v;
    }

    /// <summary>
    /// Reads the zo address from v and passes it, with dst viewed as xz, to lzx; AssignWr does the
    /// same and returns the target.
    /// </summary>
    internal static unsafe void CopyWrValue(toml.detail.wr* dst, toml.detail.wr* v)
    {
        StandardNative.zo* c = (StandardNative.zo*)(*(long*)v);
        lzx((StandardNative.xz*)dst, c);
    }

    /// <summary>
    /// Same pattern for ws: the zl address from v goes to lzw with dst viewed as xy.
    /// </summary>
    internal static unsafe void CopyWsValue(toml.detail.ws* dst, toml.detail.ws* v)
    {
        StandardNative.zl* c = (StandardNative.zl*)(*(long*)v);
        lzw((StandardNative.xy*)dst, c);
    }

    internal static ulong IdentityLength(ulong _Len)
    {
        return _Len;
    }

    internal static unsafe toml.uh* IdentityUh(toml.uh* _Val)
    {
        return _Val;
    }

    internal static unsafe toml.mo* IdentityMoValue(toml.mo* _Val)
    {
        return _Val;
    }

    internal static unsafe sbyte* AllocateCountBytes(StandardNative.ua* _Al, ulong* _Count)
    {
        ulong c = (ulong)(*(long*)_Count);
        void* p;
        if (c >= 4096)
        {
            p = mec(c);
        }
        else if (c != 0)
        {
            p = @new(c);
        }
        else
        {
            p = null;
        }
        return (sbyte*)p;
    }

    internal static unsafe sbyte* IdentitySbytePointer(sbyte* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe StandardNative.fj* IdentityFjPointer(StandardNative.fj* _Arg)
    {
        return _Arg;
    }

    internal static unsafe StandardNative.ua* IdentityUaPointer(StandardNative.ua* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the new pointer and returns the old one with plain reads and writes, not an
    /// interlocked exchange. If *_Val held A and *_New_val held B, afterwards *_Val holds B and A
    /// is returned.
    /// </summary>
    internal static unsafe sbyte* ExchangeSbytePointer(sbyte** _Val, void** _New_val)
    {
        long c = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (sbyte*)c;
    }

    internal static unsafe StandardNative.vp* IdentityVp(StandardNative.vp* _Val)
    {
        return _Val;
    }

    internal static unsafe StandardNative.eh* IdentityEhPtr(StandardNative.eh* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe StandardNative.eh* DerefEhIterator(StandardNative.eh** _It)
    {
        return (StandardNative.eh*)(*(long*)_It);
    }

    /// <summary>
    /// Reads the element count and forwards it to AllocateRaArray, which bounds and scales it.
    /// </summary>
    internal static unsafe StandardNative.eh* AllocateRaCount(StandardNative.ra* _Al, ulong* _Count)
    {
        return AllocateRaArray(_Al, (ulong)(*(long*)_Count));
    }

    internal static unsafe StandardNative.eh* IdentityEhValue(StandardNative.eh* _Val)
    {
        return _Val;
    }

    internal static unsafe StandardNative.ra* IdentityRaValue(StandardNative.ra* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same exchange as ExchangeSbytePointer, for eh pointers.
    /// </summary>
    internal static unsafe StandardNative.eh* ExchangeEhPointer(StandardNative.eh** _Val, void** _New_val)
    {
        long c = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (StandardNative.eh*)c;
    }

    internal static unsafe StandardNative.mf* IdentityMf(StandardNative.mf* _Arg)
    {
        return _Arg;
    }

    internal static unsafe sbyte* DerefSbyteIterator(sbyte** _It)
    {
        return (sbyte*)(*(long*)_It);
    }

    internal static unsafe StandardNative.lm* IdentityLm(StandardNative.lm* _Val)
    {
        return _Val;
    }

    internal static unsafe StandardNative.ty* IdentityTy(StandardNative.ty* _Arg)
    {
        return _Arg;
    }

    internal static unsafe sbyte* IdentitySbyteAddress(sbyte* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe StandardNative.sw* IdentitySw(StandardNative.sw* _Val)
    {
        return _Val;
    }

    internal static unsafe sbyte* IdentitySbyteValue(sbyte* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Empty; nothing is freed for the range.
    /// </summary>
    internal static unsafe void NoOpSbyteDeallocate(sbyte* _First, sbyte* _Last, StandardNative.ua* _Al)
    {
    }

    internal static unsafe StandardNative.acy* IdentityAcy(StandardNative.acy* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Stores the container address in c.
    /// </summary>
    internal static unsafe StandardNative.hl* ConstructHlFromContainer(StandardNative.hl* c, StandardNative.xc* _Cont)
    {
        *(long*)c = (long)_Cont;
        return c;
    }

    internal static unsafe nlohmann.rc* DerefHmIterator(StandardNative.hm* _It)
    {
        return (nlohmann.rc*)(*(long*)_It);
    }

    internal static unsafe nlohmann.rc* GetHmNode(StandardNative.hm* c)
    {
        return (nlohmann.rc*)(*(long*)c);
    }

    /// <summary>
    /// Byte distance between the two stored addresses shifted right by 4, giving a count of 16-byte
    /// elements. Addresses 48 bytes apart give 3; if _Last is below _First the result is negative.
    /// </summary>
    internal static unsafe long CountJsonRange(nlohmann.rc** _First, nlohmann.rc** _Last)
    {
        return (*(long*)_Last - *(long*)_First) >> 4;
    }

    /// <summary>
    /// Returns _It without applying _Off.
    /// </summary>
    internal static unsafe StandardNative.hl* IdentityHlOffset(StandardNative.hl* _It, long _Off)
    {
        return _It;
    }

    internal static unsafe nlohmann.rc* IdentityRc(nlohmann.rc* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The allocator argument is unused; _Ptr is reinterpreted as NativeRecord94 for mbz.
    /// </summary>
    internal static unsafe void DestroyXeValue(StandardNative.xe* A_0, StandardNative.xf* _Ptr)
    {
        mbz((StandardNative.NativeRecord94*)_Ptr);
    }

    internal static unsafe void DestroyXbValue(StandardNative.xb* A_0, StandardNative.xc* _Ptr)
    {
        ljy(_Ptr);
    }

    /// <summary>
    /// The allocator argument is unused; _Ptr goes to mco as alr.
    /// </summary>
    internal static unsafe void DestroyWyValue(StandardNative.wy* A_0, nlohmann.wz* _Ptr)
    {
        mco((StandardNative.alr*)_Ptr);
    }

    internal static unsafe void NoOpUlongRange(ulong* _First, ulong* _Last)
    {
    }

    /// <summary>
    /// A count of 0 returns null without allocating. Counts above 2305843009213693951, the largest
    /// whose byte size of count times 8 fits in a ulong, go to kul before the allocation.
    /// </summary>
    internal static unsafe ulong* AllocateUlongArray(ulong _Count)
    {
        if (_Count == 0)
        {
            return null;
        }
        if (_Count > 2305843009213693951L)
        {
            kul();
        }
        // For 3 elements @new receives 24 bytes.
        return (ulong*)@new(_Count * 8uL);
    }

    internal static unsafe void AssignUlongValue(ulong* _Obj, ulong* c)
    {
        *(long*)_Obj = (long)(*(ulong*)c);
    }

    /// <summary>
    /// Swaps through a temporary; when both pointers are the same address the value stays
    /// unchanged.
    /// </summary>
    internal static unsafe void SwapUlong(ulong* _Left, ulong* _Right)
    {
        ulong c = *_Left;
        *_Left = *_Right;
        *_Right = c;
    }

    internal static unsafe void AssignCharPointer(char** _Obj, char** c)
    {
        *(long*)_Obj = *(long*)c;
    }

    internal static unsafe void AssignSbytePointer(sbyte** _Obj, sbyte** c)
    {
        *(long*)_Obj = *(long*)c;
    }

    internal static unsafe StandardNative.adc* IdentityAdc(StandardNative.adc* _Val)
    {
        return _Val;
    }

    internal static unsafe nlohmann.rc* IdentityRcPointer(nlohmann.rc* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe nlohmann.detail.value_t* IdentityValueType(nlohmann.detail.value_t* _Arg)
    {
        return _Arg;
    }

    internal static unsafe nlohmann.rc.json_value* IdentityJsonValue(nlohmann.rc.json_value* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void AssignCharPointerSecond(char** _Obj, char** c)
    {
        *(long*)_Obj = *(long*)c;
    }

    internal static unsafe void NoOpCharPointer(char** _Obj)
    {
    }

    internal static unsafe void NoOpSbytePointer(sbyte** _Obj)
    {
    }

    internal static unsafe char* IdentityCharValue(char* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Copies one char and returns the destination.
    /// </summary>
    internal static unsafe char* CopyCharLocation(char* _Location, char* c)
    {
        *(ushort*)_Location = *(ushort*)c;
        return _Location;
    }

    internal static unsafe StandardNative.yu* IdentityYu(StandardNative.yu* _Val)
    {
        return _Val;
    }

    internal static unsafe StandardNative.yu* IdentityYuAlt(StandardNative.yu* _Val)
    {
        return _Val;
    }

    internal static unsafe sbyte* CopySbyteLocation(sbyte* _Location, sbyte* c)
    {
        *_Location = *c;
        return _Location;
    }

    internal static unsafe void NoOpIgRange(StandardNative.ig* _First, StandardNative.ig* _Last)
    {
    }

    /// <summary>
    /// lre receives the allocator, the pointer and a count of 1.
    /// </summary>
    internal static unsafe void DeallocateAde(StandardNative.aau* _Al, StandardNative.ade* _Ptr)
    {
        lre(_Al, _Ptr, 1uL);
    }

    /// <summary>
    /// These assignment helpers return the target unchanged and do not read A_0.
    /// </summary>
    [SpecialName]
    internal static unsafe StandardNative.qu* AssignQu(StandardNative.qu* c, StandardNative.qu* A_0)
    {
        return c;
    }

    [SpecialName]
    internal static unsafe StandardNative.we* AssignWe(StandardNative.we* c, StandardNative.we* A_0)
    {
        return c;
    }

    [SpecialName]
    internal static unsafe StandardNative.wf* AssignWf(StandardNative.wf* c, StandardNative.wf* A_0)
    {
        return c;
    }

    [SpecialName]
    internal static unsafe StandardNative.wg* AssignWg(StandardNative.wg* c, StandardNative.wg* A_0)
    {
        return c;
    }

    [SpecialName]
    internal static unsafe StandardNative.tq* AssignTq(StandardNative.tq* c, StandardNative.tq* A_0)
    {
        return c;
    }

    [SpecialName]
    internal static unsafe StandardNative.tt* AssignTt(StandardNative.tt* c, StandardNative.tt* A_0)
    {
        return c;
    }

    [SpecialName]
    internal static unsafe StandardNative.tw* AssignTw(StandardNative.tw* c, StandardNative.tw* A_0)
    {
        return c;
    }

    /// <summary>
    /// Unlike ResetNodeList, this passes the stored address itself to lfj, and only when it is
    /// nonzero.
    /// </summary>
    internal static unsafe void ReleaseAds(StandardNative.NativeRecord84* c)
    {
        ulong p = (ulong)(*(long*)c);
        if (p != 0)
        {
            lfj(p);
        }
    }

    internal static unsafe void ReleaseAdj(toml.adj* c)
    {
        lsq(c);
    }

    internal static unsafe void ReleaseAdh(toml.adh* c)
    {
        lsv(c);
    }

    /// <summary>
    /// Stores the character address _Right in c.
    /// </summary>
    internal static unsafe StandardNative.Block8_007* ConstructIcFromPointer(StandardNative.Block8_007* c, sbyte* _Right)
    {
        *(long*)c = (long)_Right;
        return c;
    }

    internal static unsafe StandardNative.hl* ConstructHlFromContainerAlt(StandardNative.hl* c, StandardNative.xc* _Cont)
    {
        *(long*)c = (long)_Cont;
        return c;
    }

    /// <summary>
    /// Reads the zl address from rhs and passes it to lzw with c viewed as xy, then returns c so
    /// assignments can chain.
    /// </summary>
    [SpecialName]
    internal static unsafe toml.detail.ws* AssignWs(toml.detail.ws* c, toml.detail.ws* rhs)
    {
        StandardNative.zl* p = (StandardNative.zl*)(*(long*)rhs);
        lzw((StandardNative.xy*)c, p);
        return c;
    }

    /// <summary>
    /// Same as AssignWs for wr: the zo address from rhs goes to lzx with c viewed as xz.
    /// </summary>
    [SpecialName]
    internal static unsafe toml.detail.wr* AssignWr(toml.detail.wr* c, toml.detail.wr* rhs)
    {
        StandardNative.zo* p = (StandardNative.zo*)(*(long*)rhs);
        lzx((StandardNative.xz*)c, p);
        return c;
    }

    internal static unsafe StandardNative.eh* DerefFoValue(StandardNative.fo* c)
    {
        return (StandardNative.eh*)(*(long*)c);
    }

    /// <summary>
    /// Difference of the stored addresses in bytes, which with one-byte elements is also the
    /// element count; positive when c is ahead of _Right.
    /// </summary>
    internal static unsafe long DiffFj(StandardNative.fj* c, StandardNative.fj* _Right)
    {
        return *(long*)c - *(long*)_Right;
    }

    /// <summary>
    /// Capacities above 576460752303423487 go to lfi first; lia then receives the capacity.
    /// </summary>
    internal static unsafe void ReserveMj(StandardNative.mj* c, ulong _Newcapacity)
    {
        if (_Newcapacity > 576460752303423487L)
        {
            lfi();
        }
        lia(c, _Newcapacity);
    }

    internal static unsafe StandardNative.eh* AllocateRaArray(StandardNative.ra* c, ulong _Count)
    {
        if (_Count > 576460752303423487L)
        {
            kul();
        }
        ulong p = _Count * 32uL;
        void* s;
        if (p >= 4096)
        {
            s = mec(p);
        }
        else if (p != 0)
        {
            s = @new(p);
        }
        else
        {
            s = null;
        }
        return (StandardNative.eh*)s;
    }

    internal static unsafe StandardNative.zq* IdentityZq(StandardNative.zq* c)
    {
        return c;
    }

    /// <summary>
    /// Returns long.MaxValue without reading c.
    /// </summary>
    internal static unsafe ulong MaxEhSize(StandardNative.eh* c)
    {
        return 9223372036854775807uL;
    }
}
