/*
 * Wraps one native drawing record in dkse-x64.dll in a managed Drawing object, and every property
 * read or write is a P/Invoke call on the handle in _sharedPtr. Int, double and bool fields cross
 * the boundary directly. Text fields and the FreeTexts list travel through a temporary ArrayFromC
 * that ArrayFromCSpecialization converts to or from managed values. A Drawing owns the handle it
 * creates in the parameterless constructor or adopts in the IntPtr constructor, and its finalizer
 * releases that handle. Further handles come from CreateNonOwnedSharedPtr,
 * CreateNonOwnedEmptySharedPtr and MakeClone, and the static helpers test or release handles that
 * no Drawing owns.
 */
using Fensarex.StrakonInterfaces.Core;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.TextManagement;

namespace Fensarex.StrakonInterfaces.DrawingData
{
    /// <summary>
    /// Property values live on the native side and are fetched or stored through _sharedPtr on each
    /// access, and this class keeps no managed copy of them. Reading a value twice therefore costs
    /// two native calls, and the second read reflects any change made to the native record in
    /// between.
    /// </summary>
    [Serializable]
    public class Drawing : Fensarex.StrakonInterfaces.Core.Object, IEquatable<Drawing>, IHasSharedPtr, ICloneable
    {
        #region Dll_import_functions

        /// <summary>
        /// Each import in this region binds to a dkse-x64.dll export through an explicit
        /// EntryPoint. Renaming the C# method is harmless, but a wrong export name fails only at
        /// the first call, with EntryPointNotFoundException. The argument named ptr is the handle
        /// of the drawing being read or changed.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_makeDrawing")]
        private static extern IntPtr DrawingData_makeDrawing();

        /// <summary>
        /// Returns a further handle to the drawing at ptr. CreateNonOwnedSharedPtr is its only
        /// caller here, and the result is not stored in this object.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_makeCopyDrawing")]
        private static extern IntPtr DrawingData_makeCopyDrawing(IntPtr ptr);

        /// <summary>
        /// Used only by MakeClone, which wraps the returned handle in a new Drawing that then owns
        /// it; what the clone duplicates is decided on the native side.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_makeCloneDrawing")]
        private static extern IntPtr DrawingData_makeCloneDrawing(IntPtr ptr);

        /// <summary>
        /// Takes no drawing handle; used only by CreateNonOwnedEmptySharedPtr, and no Drawing
        /// instance keeps the result.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_makeEmptySharedPtrDrawing")]
        private static extern IntPtr DrawingData_makeEmptySharedPtrDrawing();

        /// <summary>
        /// This bool has no MarshalAs attribute, so it uses the default four-byte Win32 BOOL
        /// layout, as do the other bool getters and setters in this region; the export must use the
        /// same width.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_isEmptySharedPtrDrawing")]
        private static extern bool DrawingData_isEmptySharedPtrDrawing(IntPtr ptr);

        /// <summary>
        /// Releases the handle passed in. The finalizer calls it for the owned handle and
        /// DestroySharedPtr for handles held elsewhere, and the FreeTexts getter hands it to the
        /// list as its release routine, so changing this export affects all three paths.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_destroyDrawing")]
        private static extern void DrawingData_destroyDrawing(IntPtr ptr);

        /// <summary>
        /// Int fields such as this one come back as the plain return value with no buffer, and the
        /// matching setter takes the new value by value.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getSequenceNumberDrawing")]
        private static extern int DrawingData_getSequenceNumberDrawing(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setSequenceNumberDrawing")]
        private static extern void DrawingData_setSequenceNumberDrawing(IntPtr ptr, int SequenceNumber);

        /// <summary>
        /// Text getters write into a caller-supplied ArrayFromC passed by ref as the first
        /// argument, with the drawing handle second. The matching setters take the handle first and
        /// the ArrayFromC by value. Both are passed by position, so this order must match the
        /// export exactly.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getLockerDrawing")]
        private static extern void DrawingData_getLockerDrawing(ref ArrayFromC retVal, IntPtr ptr);

        /// <summary>
        /// The Locker setter fills this ArrayFromC with ArrayFromCSpecialization.ReadFrom and
        /// disposes it right after this call returns.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setLockerDrawing")]
        private static extern void DrawingData_setLockerDrawing(IntPtr ptr, ArrayFromC Locker);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getNameDrawing")]
        private static extern void DrawingData_getNameDrawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setNameDrawing")]
        private static extern void DrawingData_setNameDrawing(IntPtr ptr, ArrayFromC Name);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getDrawingnumberDrawing")]
        private static extern void DrawingData_getDrawingnumberDrawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setDrawingnumberDrawing")]
        private static extern void DrawingData_setDrawingnumberDrawing(IntPtr ptr, ArrayFromC Drawingnumber);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getIndexDrawing")]
        private static extern void DrawingData_getIndexDrawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setIndexDrawing")]
        private static extern void DrawingData_setIndexDrawing(IntPtr ptr, ArrayFromC Index);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getIndex2Drawing")]
        private static extern void DrawingData_getIndex2Drawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setIndex2Drawing")]
        private static extern void DrawingData_setIndex2Drawing(IntPtr ptr, ArrayFromC Index2);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getDescriptionDrawing")]
        private static extern void DrawingData_getDescriptionDrawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setDescriptionDrawing")]
        private static extern void DrawingData_setDescriptionDrawing(IntPtr ptr, ArrayFromC Description);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getDateDrawing")]
        private static extern void DrawingData_getDateDrawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setDateDrawing")]
        private static extern void DrawingData_setDateDrawing(IntPtr ptr, ArrayFromC Date);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getTimeDrawing")]
        private static extern void DrawingData_getTimeDrawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setTimeDrawing")]
        private static extern void DrawingData_setTimeDrawing(IntPtr ptr, ArrayFromC Time);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getAuthorDrawing")]
        private static extern void DrawingData_getAuthorDrawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setAuthorDrawing")]
        private static extern void DrawingData_setAuthorDrawing(IntPtr ptr, ArrayFromC Author);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getAuthor2Drawing")]
        private static extern void DrawingData_getAuthor2Drawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setAuthor2Drawing")]
        private static extern void DrawingData_setAuthor2Drawing(IntPtr ptr, ArrayFromC Author2);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getAuthor3Drawing")]
        private static extern void DrawingData_getAuthor3Drawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setAuthor3Drawing")]
        private static extern void DrawingData_setAuthor3Drawing(IntPtr ptr, ArrayFromC Author3);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getAuthor4Drawing")]
        private static extern void DrawingData_getAuthor4Drawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setAuthor4Drawing")]
        private static extern void DrawingData_setAuthor4Drawing(IntPtr ptr, ArrayFromC Author4);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getSignedDateDrawing")]
        private static extern void DrawingData_getSignedDateDrawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setSignedDateDrawing")]
        private static extern void DrawingData_setSignedDateDrawing(IntPtr ptr, ArrayFromC SignedDate);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getComponentDrawing")]
        private static extern void DrawingData_getComponentDrawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setComponentDrawing")]
        private static extern void DrawingData_setComponentDrawing(IntPtr ptr, ArrayFromC Component);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getLevelDrawing")]
        private static extern void DrawingData_getLevelDrawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setLevelDrawing")]
        private static extern void DrawingData_setLevelDrawing(IntPtr ptr, ArrayFromC Level);

        /// <summary>
        /// Quantity uses the plain int return form, unlike the text fields on either side of it.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getQuantityDrawing")]
        private static extern int DrawingData_getQuantityDrawing(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setQuantityDrawing")]
        private static extern void DrawingData_setQuantityDrawing(IntPtr ptr, int Quantity);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getPapersizeDrawing")]
        private static extern void DrawingData_getPapersizeDrawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setPapersizeDrawing")]
        private static extern void DrawingData_setPapersizeDrawing(IntPtr ptr, ArrayFromC Papersize);

        /// <summary>
        /// Changes the length of the native FreeTexts list in place and is reached only through
        /// ResizeFreeTexts.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_resizeFreeTextsDrawing")]
        private static extern void DrawingData_resizeFreeTextsDrawing(IntPtr ptr, int newSize);

        /// <summary>
        /// This export and the clear, insert, remove and removeAt exports after it are not called
        /// directly in this class. The FreeTexts getter passes them as method-group delegates to
        /// DataAsListStructPtr, so their signatures must stay convertible to the delegate types
        /// that method accepts.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_addFreeTextsDrawing")]
        private static extern void DrawingData_addFreeTextsDrawing(IntPtr ptr, IntPtr objSharedPtr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_clearFreeTextsDrawing")]
        private static extern void DrawingData_clearFreeTextsDrawing(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_insertFreeTextsDrawing")]
        private static extern void DrawingData_insertFreeTextsDrawing(IntPtr ptr, int idx, IntPtr objSharedPtr);

        /// <summary>
        /// Returns a bool, unlike the removeAt export below, which returns nothing.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_removeFreeTextsDrawing")]
        private static extern bool DrawingData_removeFreeTextsDrawing(IntPtr ptr, IntPtr objSharedPtr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_removeAtFreeTextsDrawing")]
        private static extern void DrawingData_removeAtFreeTextsDrawing(IntPtr ptr, int idx);

        /// <summary>
        /// Fetches the whole FreeTexts list into an ArrayFromC for the getter; the setter export
        /// below replaces the whole list from an array built from a managed list.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getFreeTextsDrawing")]
        private static extern void DrawingData_getFreeTextsDrawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setFreeTextsDrawing")]
        private static extern void DrawingData_setFreeTextsDrawing(IntPtr ptr, ArrayFromC FreeTexts);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getValidDrawing")]
        private static extern bool DrawingData_getValidDrawing(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setValidDrawing")]
        private static extern void DrawingData_setValidDrawing(IntPtr ptr, bool Valid);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getFileSizeDrawing")]
        private static extern int DrawingData_getFileSizeDrawing(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setFileSizeDrawing")]
        private static extern void DrawingData_setFileSizeDrawing(IntPtr ptr, int FileSize);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getPpcOutputDrawing")]
        private static extern void DrawingData_getPpcOutputDrawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setPpcOutputDrawing")]
        private static extern void DrawingData_setPpcOutputDrawing(IntPtr ptr, ArrayFromC PpcOutput);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getPictureExistsDrawing")]
        private static extern bool DrawingData_getPictureExistsDrawing(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setPictureExistsDrawing")]
        private static extern void DrawingData_setPictureExistsDrawing(IntPtr ptr, bool PictureExists);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getRecordDrawing")]
        private static extern int DrawingData_getRecordDrawing(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setRecordDrawing")]
        private static extern void DrawingData_setRecordDrawing(IntPtr ptr, int Record);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getInOneFileDrawing")]
        private static extern bool DrawingData_getInOneFileDrawing(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setInOneFileDrawing")]
        private static extern void DrawingData_setInOneFileDrawing(IntPtr ptr, bool InOneFile);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getInProcessDrawing")]
        private static extern bool DrawingData_getInProcessDrawing(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setInProcessDrawing")]
        private static extern void DrawingData_setInProcessDrawing(IntPtr ptr, bool InProcess);

        /// <summary>
        /// Version is marshaled as a native double; Equals compares it with Double.Equals.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getVersionDrawing")]
        private static extern double DrawingData_getVersionDrawing(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setVersionDrawing")]
        private static extern void DrawingData_setVersionDrawing(IntPtr ptr, double Version);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getMarkedDrawing")]
        private static extern bool DrawingData_getMarkedDrawing(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setMarkedDrawing")]
        private static extern void DrawingData_setMarkedDrawing(IntPtr ptr, bool Marked);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getModifiedDrawing")]
        private static extern bool DrawingData_getModifiedDrawing(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setModifiedDrawing")]
        private static extern void DrawingData_setModifiedDrawing(IntPtr ptr, bool Modified);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getSortingIdDrawing")]
        private static extern int DrawingData_getSortingIdDrawing(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setSortingIdDrawing")]
        private static extern void DrawingData_setSortingIdDrawing(IntPtr ptr, int SortingId);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getPictureNameDrawing")]
        private static extern void DrawingData_getPictureNameDrawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setPictureNameDrawing")]
        private static extern void DrawingData_setPictureNameDrawing(IntPtr ptr, ArrayFromC PictureName);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getShortNameDrawing")]
        private static extern void DrawingData_getShortNameDrawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setShortNameDrawing")]
        private static extern void DrawingData_setShortNameDrawing(IntPtr ptr, ArrayFromC ShortName);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getIsShopDrawingDrawing")]
        private static extern bool DrawingData_getIsShopDrawingDrawing(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setIsShopDrawingDrawing")]
        private static extern void DrawingData_setIsShopDrawingDrawing(IntPtr ptr, bool IsShopDrawing);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getStatusDrawing")]
        private static extern void DrawingData_getStatusDrawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setStatusDrawing")]
        private static extern void DrawingData_setStatusDrawing(IntPtr ptr, ArrayFromC Status);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getOrderNumberDrawing")]
        private static extern void DrawingData_getOrderNumberDrawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setOrderNumberDrawing")]
        private static extern void DrawingData_setOrderNumberDrawing(IntPtr ptr, ArrayFromC OrderNumber);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getRebarDrawingDrawing")]
        private static extern void DrawingData_getRebarDrawingDrawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setRebarDrawingDrawing")]
        private static extern void DrawingData_setRebarDrawingDrawing(IntPtr ptr, ArrayFromC RebarDrawing);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getProjectDrawing")]
        private static extern void DrawingData_getProjectDrawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setProjectDrawing")]
        private static extern void DrawingData_setProjectDrawing(IntPtr ptr, ArrayFromC Project);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getProject2Drawing")]
        private static extern void DrawingData_getProject2Drawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setProject2Drawing")]
        private static extern void DrawingData_setProject2Drawing(IntPtr ptr, ArrayFromC Project2);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getProject3Drawing")]
        private static extern void DrawingData_getProject3Drawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setProject3Drawing")]
        private static extern void DrawingData_setProject3Drawing(IntPtr ptr, ArrayFromC Project3);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getCustomerDrawing")]
        private static extern void DrawingData_getCustomerDrawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setCustomerDrawing")]
        private static extern void DrawingData_setCustomerDrawing(IntPtr ptr, ArrayFromC Customer);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getCustomer2Drawing")]
        private static extern void DrawingData_getCustomer2Drawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setCustomer2Drawing")]
        private static extern void DrawingData_setCustomer2Drawing(IntPtr ptr, ArrayFromC Customer2);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getCustomer3Drawing")]
        private static extern void DrawingData_getCustomer3Drawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setCustomer3Drawing")]
        private static extern void DrawingData_setCustomer3Drawing(IntPtr ptr, ArrayFromC Customer3);

        /// <summary>
        /// AsbNumber1 travels as an int, while AsbNumber2 below travels as text, so the two are
        /// read and compared differently.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getAsbNumber1Drawing")]
        private static extern int DrawingData_getAsbNumber1Drawing(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setAsbNumber1Drawing")]
        private static extern void DrawingData_setAsbNumber1Drawing(IntPtr ptr, int AsbNumber1);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getAsbNumber2Drawing")]
        private static extern void DrawingData_getAsbNumber2Drawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setAsbNumber2Drawing")]
        private static extern void DrawingData_setAsbNumber2Drawing(IntPtr ptr, ArrayFromC AsbNumber2);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getPpcQuantityDrawing")]
        private static extern int DrawingData_getPpcQuantityDrawing(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setPpcQuantityDrawing")]
        private static extern void DrawingData_setPpcQuantityDrawing(IntPtr ptr, int PpcQuantity);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getPpcPositionDrawing")]
        private static extern void DrawingData_getPpcPositionDrawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setPpcPositionDrawing")]
        private static extern void DrawingData_setPpcPositionDrawing(IntPtr ptr, ArrayFromC PpcPosition);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getPpcTypeDrawing")]
        private static extern void DrawingData_getPpcTypeDrawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setPpcTypeDrawing")]
        private static extern void DrawingData_setPpcTypeDrawing(IntPtr ptr, ArrayFromC PpcType);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getPpcVolumeDrawing")]
        private static extern void DrawingData_getPpcVolumeDrawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setPpcVolumeDrawing")]
        private static extern void DrawingData_setPpcVolumeDrawing(IntPtr ptr, ArrayFromC PpcVolume);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getPpcWeightDrawing")]
        private static extern void DrawingData_getPpcWeightDrawing(ref ArrayFromC retVal, IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setPpcWeightDrawing")]
        private static extern void DrawingData_setPpcWeightDrawing(IntPtr ptr, ArrayFromC PpcWeight);

        /// <summary>
        /// SheetWidth, SheetHeight and Scale are doubles passed by value, and this side enforces no
        /// unit or range on them.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getSheetWidthDrawing")]
        private static extern double DrawingData_getSheetWidthDrawing(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setSheetWidthDrawing")]
        private static extern void DrawingData_setSheetWidthDrawing(IntPtr ptr, double SheetWidth);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getSheetHeightDrawing")]
        private static extern double DrawingData_getSheetHeightDrawing(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setSheetHeightDrawing")]
        private static extern void DrawingData_setSheetHeightDrawing(IntPtr ptr, double SheetHeight);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getScaleDrawing")]
        private static extern double DrawingData_getScaleDrawing(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setScaleDrawing")]
        private static extern void DrawingData_setScaleDrawing(IntPtr ptr, double Scale);

        #endregion

        /// <summary>
        /// Reads all 52 properties declared in this class from both this object and other, in
        /// declaration order. It returns false at the first pair that differs and true only if
        /// every pair matches. Each check costs native calls on both handles, so a mismatch on
        /// SequenceNumber skips the other 51 checks. other must be non-null, because a null
        /// argument throws NullReferenceException at the first property read.
        /// </summary>
        public bool Equals(Drawing other)
        {
            // SequenceNumber is compared first, by value: 7 and 7 pass on to Locker, while 7 and 8
            // end the comparison here.
            if(this.SequenceNumber.Equals(other.SequenceNumber) == false)
            {
                return false;
            }
            // String properties use string.Equals, which is ordinal and case-sensitive. Locker
            // values "AB" and "ab" therefore count as different, and so do "AB" and "AB ".
            if(this.Locker.Equals(other.Locker) == false)
            {
                return false;
            }
            if(this.Name.Equals(other.Name) == false)
            {
                return false;
            }
            if(this.Drawingnumber.Equals(other.Drawingnumber) == false)
            {
                return false;
            }
            if(this.Index.Equals(other.Index) == false)
            {
                return false;
            }
            if(this.Index2.Equals(other.Index2) == false)
            {
                return false;
            }
            if(this.Description.Equals(other.Description) == false)
            {
                return false;
            }
            if(this.Date.Equals(other.Date) == false)
            {
                return false;
            }
            if(this.Time.Equals(other.Time) == false)
            {
                return false;
            }
            if(this.Author.Equals(other.Author) == false)
            {
                return false;
            }
            if(this.Author2.Equals(other.Author2) == false)
            {
                return false;
            }
            if(this.Author3.Equals(other.Author3) == false)
            {
                return false;
            }
            if(this.Author4.Equals(other.Author4) == false)
            {
                return false;
            }
            if(this.SignedDate.Equals(other.SignedDate) == false)
            {
                return false;
            }
            if(this.Component.Equals(other.Component) == false)
            {
                return false;
            }
            if(this.Level.Equals(other.Level) == false)
            {
                return false;
            }
            if(this.Quantity.Equals(other.Quantity) == false)
            {
                return false;
            }
            if(this.Papersize.Equals(other.Papersize) == false)
            {
                return false;
            }
            // FreeTexts compares two lists fetched separately from the two handles, using
            // ListWrapper<StringStruct>.Equals. Whether lists with equal contents match therefore
            // depends on how that type defines Equals.
            if(this.FreeTexts.Equals(other.FreeTexts) == false)
            {
                return false;
            }
            if(this.Valid.Equals(other.Valid) == false)
            {
                return false;
            }
            if(this.FileSize.Equals(other.FileSize) == false)
            {
                return false;
            }
            if(this.PpcOutput.Equals(other.PpcOutput) == false)
            {
                return false;
            }
            if(this.PictureExists.Equals(other.PictureExists) == false)
            {
                return false;
            }
            if(this.Record.Equals(other.Record) == false)
            {
                return false;
            }
            if(this.InOneFile.Equals(other.InOneFile) == false)
            {
                return false;
            }
            if(this.InProcess.Equals(other.InProcess) == false)
            {
                return false;
            }
            // Version uses Double.Equals, which counts two NaN values as equal and 0.0 as equal to
            // -0.0. No tolerance is applied, so 1.0 and 1.0000001 differ.
            if(this.Version.Equals(other.Version) == false)
            {
                return false;
            }
            if(this.Marked.Equals(other.Marked) == false)
            {
                return false;
            }
            if(this.Modified.Equals(other.Modified) == false)
            {
                return false;
            }
            if(this.SortingId.Equals(other.SortingId) == false)
            {
                return false;
            }
            if(this.PictureName.Equals(other.PictureName) == false)
            {
                return false;
            }
            if(this.ShortName.Equals(other.ShortName) == false)
            {
                return false;
            }
            if(this.IsShopDrawing.Equals(other.IsShopDrawing) == false)
            {
                return false;
            }
            if(this.Status.Equals(other.Status) == false)
            {
                return false;
            }
            if(this.OrderNumber.Equals(other.OrderNumber) == false)
            {
                return false;
            }
            if(this.RebarDrawing.Equals(other.RebarDrawing) == false)
            {
                return false;
            }
            if(this.Project.Equals(other.Project) == false)
            {
                return false;
            }
            if(this.Project2.Equals(other.Project2) == false)
            {
                return false;
            }
            if(this.Project3.Equals(other.Project3) == false)
            {
                return false;
            }
            if(this.Customer.Equals(other.Customer) == false)
            {
                return false;
            }
            if(this.Customer2.Equals(other.Customer2) == false)
            {
                return false;
            }
            if(this.Customer3.Equals(other.Customer3) == false)
            {
                return false;
            }
            if(this.AsbNumber1.Equals(other.AsbNumber1) == false)
            {
                return false;
            }
            if(this.AsbNumber2.Equals(other.AsbNumber2) == false)
            {
                return false;
            }
            if(this.PpcQuantity.Equals(other.PpcQuantity) == false)
            {
                return false;
            }
            if(this.PpcPosition.Equals(other.PpcPosition) == false)
            {
                return false;
            }
            if(this.PpcType.Equals(other.PpcType) == false)
            {
                return false;
            }
            if(this.PpcVolume.Equals(other.PpcVolume) == false)
            {
                return false;
            }
            if(this.PpcWeight.Equals(other.PpcWeight) == false)
            {
                return false;
            }
            // SheetWidth, SheetHeight and Scale use the same exact comparison, so a width of 420.0
            // against 420.0000000001 returns false.
            if(this.SheetWidth.Equals(other.SheetWidth) == false)
            {
                return false;
            }
            if(this.SheetHeight.Equals(other.SheetHeight) == false)
            {
                return false;
            }
            if(this.Scale.Equals(other.Scale) == false)
            {
                return false;
            }
            // Reached only when all 52 comparisons above have matched.
            return true;
        }

        /// <summary>
        /// Asks the native side to clone the drawing behind _sharedPtr and wraps the new handle
        /// through the IntPtr constructor. The clone owns that handle and releases it in its own
        /// finalizer. The parameterless constructor is not used, so DefaultObject and
        /// DefaultDrawing do not run on the clone.
        /// </summary>
        public Drawing MakeClone()
        {
            // A zero handle leaves nothing to clone; returning null here keeps IntPtr.Zero away
            // from the native clone export.
            if (_sharedPtr == IntPtr.Zero)
                return null;
            return new Drawing(DrawingData_makeCloneDrawing(_sharedPtr));
        }

        /// <summary>
        /// Because it is private and non-virtual, this method hides object.MemberwiseClone only for
        /// calls written inside Drawing. Such calls throw instead of making a second wrapper with
        /// the same _sharedPtr, whose finalizer would destroy that handle a second time.
        /// </summary>
        private object MemberwiseClone()
        {
            // MakeClone is the supported route, since it obtains a separate native handle for the
            // copy.
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        /// <summary>
        /// Implements ICloneable by delegating to MakeClone. The result is a Drawing typed as
        /// object, or null when this wrapper has no handle.
        /// </summary>
        public object Clone()
        {
            return MakeClone();
        }

        /// <summary>
        /// Returns a handle from the empty-pointer export without creating a Drawing. Nothing here
        /// tracks that handle, so the caller holds it and can release it with DestroySharedPtr.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DrawingData_makeEmptySharedPtrDrawing();
        }

        /// <summary>
        /// Creates a new native drawing, then runs optional initialisers found by reflection: a
        /// public method named DefaultObject first, then one named DefaultDrawing. Because
        /// GetType() returns the runtime type, a subclass that declares either method has it called
        /// from here, and this happens before the subclass constructor body runs.
        /// </summary>
        public Drawing()
        {
            // The handle is assigned before the reflection calls, so any initialiser that sets
            // properties writes into this new native drawing.
            _sharedPtr = DrawingData_makeDrawing();
            // Type.GetMethod(string) finds only public methods and throws AmbiguousMatchException
            // if more than one overload has this name; when no such method exists it returns null
            // and the step is skipped.
            MethodInfo objDefaultObject = GetType().GetMethod("DefaultObject");
            if (objDefaultObject != null)
            {
                // Invoking with a null argument array works only for a parameterless method, and
                // an exception thrown inside it arrives wrapped in TargetInvocationException.
                objDefaultObject.Invoke(this, null);
            }
            // DefaultDrawing runs after DefaultObject, so where both assign the same property, the
            // DefaultDrawing value is the one that stays.
            MethodInfo objDefault = GetType().GetMethod("DefaultDrawing");
            if (objDefault != null)
            {
                // The same parameterless, public-only rule applies here as for DefaultObject.
                objDefault.Invoke(this, null);
            }
        }

        /// <summary>
        /// Adopts an existing handle without copying it, and this wrapper's finalizer will destroy
        /// it. The same handle must not also be owned by another Drawing or passed to
        /// DestroySharedPtr. No default initialisers run here.
        /// </summary>
        public Drawing(IntPtr psharedptr)
        {
            // IntPtr.Zero is accepted. With it, MakeClone returns null, CreateNonOwnedSharedPtr
            // returns IntPtr.Zero and the finalizer skips the native destroy.
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// Makes an extra handle for code outside this object; for example, each read of FreeTexts
        /// passes one to the list it builds. The handle is not stored in _sharedPtr, so this
        /// wrapper's finalizer never releases it, and releasing it falls to whoever receives it,
        /// for example through DestroySharedPtr.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero)
            {
                // Each call produces a new handle, so ten calls give ten handles to be released
                // separately.
                return DrawingData_makeCopyDrawing(_sharedPtr);
            }
            // Without an owned handle there is nothing to copy, so the zero value is passed on
            // rather than calling native code.
            return IntPtr.Zero;
        }

        /// <summary>
        /// Returns true for IntPtr.Zero without calling native code; any other value goes to the
        /// native emptiness test, whose answer is returned as is.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
            {
                // A handle from CreateNonOwnedEmptySharedPtr, for instance, is checked here on the
                // native side.
                return DrawingData_isEmptySharedPtrDrawing(psharedptr);
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Releases a handle that no Drawing owns, such as one from CreateNonOwnedSharedPtr or
        /// CreateNonOwnedEmptySharedPtr; IntPtr.Zero is ignored. Passing the handle of a live
        /// Drawing would leave that wrapper's finalizer destroying it a second time.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
            {
                DrawingData_destroyDrawing(psharedptr);
            }
        }

        /// <summary>
        /// Runs on the finalizer thread when the wrapper is collected and releases the handle this
        /// wrapper owns. Handles handed out by CreateNonOwnedSharedPtr are not affected.
        /// </summary>
        ~Drawing()
        {
            // Locks on this instance, so the check and the reset below cannot interleave with
            // other code that also locks this Drawing.
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DrawingData_destroyDrawing(_sharedPtr);
                    // Setting _sharedPtr to zero after the destroy means a repeated finalizer run
                    // finds zero and does not call the destroy export again.
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Int pass-through with no validation. Any Int32, including negative values, goes to the
        /// native setter unchanged, and the getter returns whatever the native side holds.
        /// </summary>
        public Int32 SequenceNumber
        {
            get { return DrawingData_getSequenceNumberDrawing(_sharedPtr); }
            set
            { DrawingData_setSequenceNumberDrawing(_sharedPtr, value); }
        }

        /// <summary>
        /// Sets the pattern for every string property in this class. The getter has the native side
        /// fill a new ArrayFromC and turns it into a string with DataAsString. The setter converts
        /// the string into an ArrayFromC, hands it to the native setter and then disposes it.
        /// </summary>
        public string Locker
        {
            get
            {
                // A new ArrayFromC is created on each read, so two reads never share one buffer.
                ArrayFromC LockerArray = new ArrayFromC(0);
                // The array goes by ref because the native getter writes its result into it rather
                // than returning it.
                DrawingData_getLockerDrawing(ref LockerArray, _sharedPtr);
                // The lambda points back at this same property and is only a delegate, so no
                // nested read happens unless DataAsString invokes it.
                return ArrayFromCSpecialization.DataAsString(LockerArray, () => Locker);
            }
            set
            {
                // The setter builds its own array as well instead of reusing one from a previous
                // read.
                ArrayFromC LockerArray = new ArrayFromC(0);
                // ReadFrom fills the array through ref from the managed string, and it must run
                // before the native setter reads the array.
                ArrayFromCSpecialization.ReadFrom(ref LockerArray, value);
                // Only the handle and the filled array are passed, so the native setter sees the
                // text exactly as ReadFrom produced it.
                DrawingData_setLockerDrawing(_sharedPtr, LockerArray);
                // Dispose comes only after the native setter has returned, because the native side
                // reads the array during that call; disposing first would pass it an array that
                // was already disposed.
                LockerArray.Dispose();
            }
        }

        /// <summary>
        /// Follows the Locker sequence and is the third field Equals compares, after SequenceNumber
        /// and Locker.
        /// </summary>
        public string Name
        {
            get
            {
                ArrayFromC NameArray = new ArrayFromC(0);
                DrawingData_getNameDrawing(ref NameArray, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(NameArray, () => Name);
            }
            set
            {
                ArrayFromC NameArray = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref NameArray, value);
                DrawingData_setNameDrawing(_sharedPtr, NameArray);
                NameArray.Dispose();
            }
        }

        /// <summary>
        /// Held as text rather than a number, so Equals treats "007" and "7" as different drawing
        /// numbers.
        /// </summary>
        public string Drawingnumber
        {
            get
            {
                ArrayFromC DrawingnumberArray = new ArrayFromC(0);
                DrawingData_getDrawingnumberDrawing(ref DrawingnumberArray, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(DrawingnumberArray, () => Drawingnumber);
            }
            set
            {
                ArrayFromC DrawingnumberArray = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref DrawingnumberArray, value);
                DrawingData_setDrawingnumberDrawing(_sharedPtr, DrawingnumberArray);
                DrawingnumberArray.Dispose();
            }
        }

        /// <summary>
        /// A text field, unrelated in this class to the idx arguments of the FreeTexts entry
        /// points.
        /// </summary>
        public string Index
        {
            get
            {
                ArrayFromC IndexArray = new ArrayFromC(0);
                DrawingData_getIndexDrawing(ref IndexArray, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(IndexArray, () => Index);
            }
            set
            {
                ArrayFromC IndexArray = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref IndexArray, value);
                DrawingData_setIndexDrawing(_sharedPtr, IndexArray);
                IndexArray.Dispose();
            }
        }

        /// <summary>
        /// A separate text field with its own exports, so setting Index leaves Index2 as it was on
        /// this side.
        /// </summary>
        public string Index2
        {
            get
            {
                ArrayFromC Index2Array = new ArrayFromC(0);
                DrawingData_getIndex2Drawing(ref Index2Array, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(Index2Array, () => Index2);
            }
            set
            {
                ArrayFromC Index2Array = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref Index2Array, value);
                DrawingData_setIndex2Drawing(_sharedPtr, Index2Array);
                Index2Array.Dispose();
            }
        }

        /// <summary>
        /// Text of any length takes the same ArrayFromC path, and this class checks no length
        /// limit.
        /// </summary>
        public string Description
        {
            get
            {
                ArrayFromC DescriptionArray = new ArrayFromC(0);
                DrawingData_getDescriptionDrawing(ref DescriptionArray, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(DescriptionArray, () => Description);
            }
            set
            {
                ArrayFromC DescriptionArray = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref DescriptionArray, value);
                DrawingData_setDescriptionDrawing(_sharedPtr, DescriptionArray);
                DescriptionArray.Dispose();
            }
        }

        /// <summary>
        /// Stored and compared as plain text with no parsing, so two spellings of the same day
        /// differ in Equals.
        /// </summary>
        public string Date
        {
            get
            {
                ArrayFromC DateArray = new ArrayFromC(0);
                DrawingData_getDateDrawing(ref DateArray, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(DateArray, () => Date);
            }
            set
            {
                ArrayFromC DateArray = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref DateArray, value);
                DrawingData_setDateDrawing(_sharedPtr, DateArray);
                DateArray.Dispose();
            }
        }

        /// <summary>
        /// Kept as text like Date, and Equals compares Date and Time as two separate fields.
        /// </summary>
        public string Time
        {
            get
            {
                ArrayFromC TimeArray = new ArrayFromC(0);
                DrawingData_getTimeDrawing(ref TimeArray, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(TimeArray, () => Time);
            }
            set
            {
                ArrayFromC TimeArray = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref TimeArray, value);
                DrawingData_setTimeDrawing(_sharedPtr, TimeArray);
                TimeArray.Dispose();
            }
        }

        /// <summary>
        /// The first of four separate author text fields; Author, Author2, Author3 and Author4 each
        /// use their own native getter and setter.
        /// </summary>
        public string Author
        {
            get
            {
                ArrayFromC AuthorArray = new ArrayFromC(0);
                DrawingData_getAuthorDrawing(ref AuthorArray, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(AuthorArray, () => Author);
            }
            set
            {
                ArrayFromC AuthorArray = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref AuthorArray, value);
                DrawingData_setAuthorDrawing(_sharedPtr, AuthorArray);
                AuthorArray.Dispose();
            }
        }

        /// <summary>
        /// Second author field; writing it leaves Author, Author3 and Author4 as they were.
        /// </summary>
        public string Author2
        {
            get
            {
                ArrayFromC Author2Array = new ArrayFromC(0);
                DrawingData_getAuthor2Drawing(ref Author2Array, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(Author2Array, () => Author2);
            }
            set
            {
                ArrayFromC Author2Array = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref Author2Array, value);
                DrawingData_setAuthor2Drawing(_sharedPtr, Author2Array);
                Author2Array.Dispose();
            }
        }

        /// <summary>
        /// Third author field with its own pair of exports.
        /// </summary>
        public string Author3
        {
            get
            {
                ArrayFromC Author3Array = new ArrayFromC(0);
                DrawingData_getAuthor3Drawing(ref Author3Array, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(Author3Array, () => Author3);
            }
            set
            {
                ArrayFromC Author3Array = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref Author3Array, value);
                DrawingData_setAuthor3Drawing(_sharedPtr, Author3Array);
                Author3Array.Dispose();
            }
        }

        /// <summary>
        /// Fourth and last author field, compared by Equals right after Author3.
        /// </summary>
        public string Author4
        {
            get
            {
                ArrayFromC Author4Array = new ArrayFromC(0);
                DrawingData_getAuthor4Drawing(ref Author4Array, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(Author4Array, () => Author4);
            }
            set
            {
                ArrayFromC Author4Array = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref Author4Array, value);
                DrawingData_setAuthor4Drawing(_sharedPtr, Author4Array);
                Author4Array.Dispose();
            }
        }

        /// <summary>
        /// Text like Date, and nothing on this side ties it to Date or Time.
        /// </summary>
        public string SignedDate
        {
            get
            {
                ArrayFromC SignedDateArray = new ArrayFromC(0);
                DrawingData_getSignedDateDrawing(ref SignedDateArray, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(SignedDateArray, () => SignedDate);
            }
            set
            {
                ArrayFromC SignedDateArray = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref SignedDateArray, value);
                DrawingData_setSignedDateDrawing(_sharedPtr, SignedDateArray);
                SignedDateArray.Dispose();
            }
        }

        /// <summary>
        /// Component is text and follows the Locker sequence.
        /// </summary>
        public string Component
        {
            get
            {
                ArrayFromC ComponentArray = new ArrayFromC(0);
                DrawingData_getComponentDrawing(ref ComponentArray, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(ComponentArray, () => Component);
            }
            set
            {
                ArrayFromC ComponentArray = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref ComponentArray, value);
                DrawingData_setComponentDrawing(_sharedPtr, ComponentArray);
                ComponentArray.Dispose();
            }
        }

        /// <summary>
        /// Level is text rather than a number, so "2" and "02" count as different in Equals.
        /// </summary>
        public string Level
        {
            get
            {
                ArrayFromC LevelArray = new ArrayFromC(0);
                DrawingData_getLevelDrawing(ref LevelArray, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(LevelArray, () => Level);
            }
            set
            {
                ArrayFromC LevelArray = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref LevelArray, value);
                DrawingData_setLevelDrawing(_sharedPtr, LevelArray);
                LevelArray.Dispose();
            }
        }

        /// <summary>
        /// Int pass-through; a negative count is passed on unchanged.
        /// </summary>
        public Int32 Quantity
        {
            get { return DrawingData_getQuantityDrawing(_sharedPtr); }
            set
            { DrawingData_setQuantityDrawing(_sharedPtr, value); }
        }

        /// <summary>
        /// Paper size is kept as text, separate from the numeric SheetWidth and SheetHeight, and
        /// setting one does not change the others in this class.
        /// </summary>
        public string Papersize
        {
            get
            {
                ArrayFromC PapersizeArray = new ArrayFromC(0);
                DrawingData_getPapersizeDrawing(ref PapersizeArray, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(PapersizeArray, () => Papersize);
            }
            set
            {
                ArrayFromC PapersizeArray = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref PapersizeArray, value);
                DrawingData_setPapersizeDrawing(_sharedPtr, PapersizeArray);
                PapersizeArray.Dispose();
            }
        }

        /// <summary>
        /// Exposes the native list of free texts as a ListWrapper of StringStruct items. Each read
        /// builds the list from a freshly fetched array. The list receives a handle of its own, the
        /// destroy export, and the add, clear, insert, remove and removeAt exports, so edits made
        /// through it can be routed to native code without using this wrapper's _sharedPtr.
        /// </summary>
        public ListWrapper<StringStruct> FreeTexts
        {
            get
            {
                ArrayFromC FreeTextsArray = new ArrayFromC(0);
                DrawingData_getFreeTextsDrawing(ref FreeTextsArray, _sharedPtr);
                // Each StringStruct item is made from a raw IntPtr by the first lambda.
                // CreateNonOwnedSharedPtr is called here on every read, so each returned list
                // carries a separate handle alongside DrawingData_destroyDrawing.
                return ArrayFromCSpecialization.DataAsListStructPtr<StringStruct>(FreeTextsArray, (intptr) => new StringStruct(intptr), CreateNonOwnedSharedPtr(),
                    DrawingData_destroyDrawing, DrawingData_addFreeTextsDrawing, DrawingData_clearFreeTextsDrawing,
                    DrawingData_insertFreeTextsDrawing, DrawingData_removeFreeTextsDrawing, DrawingData_removeAtFreeTextsDrawing);
            }
            // Replaces the whole native list in one call rather than editing it item by item.
            set
            {
                ArrayFromC FreeTextsArray = new ArrayFromC(0);
                // The lambda picks each item's SharedPtr, so the array passed to native code
                // carries item handles rather than managed strings.
                ArrayFromCSpecialization.ReadFromListStructPtr<StringStruct>(ref FreeTextsArray, value, 
                    (structPtr) => { return structPtr.SharedPtr; });
                // The native setter reads the array during this call, which is why disposal
                // follows it.
                DrawingData_setFreeTextsDrawing(_sharedPtr, FreeTextsArray);
                // Runs after the native call, in the same order as the string setters.
                FreeTextsArray.Dispose();
            }
        }

        /// <summary>
        /// Forwards newSize to the native resize export without checking it, so a negative value is
        /// not rejected on this side.
        /// </summary>
        public void ResizeFreeTexts(int newSize)
        {
            DrawingData_resizeFreeTextsDrawing(_sharedPtr, newSize);
        }

        /// <summary>
        /// A stored flag; writing it runs no check of the other fields on this side.
        /// </summary>
        public Boolean Valid
        {
            get { return DrawingData_getValidDrawing(_sharedPtr); }
            set
            { DrawingData_setValidDrawing(_sharedPtr, value); }
        }

        /// <summary>
        /// Int32 pass-through, so the range is that of Int32, and no unit conversion happens here.
        /// </summary>
        public Int32 FileSize
        {
            get { return DrawingData_getFileSizeDrawing(_sharedPtr); }
            set
            { DrawingData_setFileSizeDrawing(_sharedPtr, value); }
        }

        /// <summary>
        /// PpcOutput is text and follows the Locker sequence.
        /// </summary>
        public string PpcOutput
        {
            get
            {
                ArrayFromC PpcOutputArray = new ArrayFromC(0);
                DrawingData_getPpcOutputDrawing(ref PpcOutputArray, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(PpcOutputArray, () => PpcOutput);
            }
            set
            {
                ArrayFromC PpcOutputArray = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref PpcOutputArray, value);
                DrawingData_setPpcOutputDrawing(_sharedPtr, PpcOutputArray);
                PpcOutputArray.Dispose();
            }
        }

        /// <summary>
        /// A stored flag only; nothing in this class derives it from PictureName or looks at a
        /// file.
        /// </summary>
        public Boolean PictureExists
        {
            get { return DrawingData_getPictureExistsDrawing(_sharedPtr); }
            set
            { DrawingData_setPictureExistsDrawing(_sharedPtr, value); }
        }

        /// <summary>
        /// Int pass-through with no range check.
        /// </summary>
        public Int32 Record
        {
            get { return DrawingData_getRecordDrawing(_sharedPtr); }
            set
            { DrawingData_setRecordDrawing(_sharedPtr, value); }
        }

        /// <summary>
        /// Independent of InProcess; writing one flag leaves the other as it was.
        /// </summary>
        public Boolean InOneFile
        {
            get { return DrawingData_getInOneFileDrawing(_sharedPtr); }
            set
            { DrawingData_setInOneFileDrawing(_sharedPtr, value); }
        }

        /// <summary>
        /// A stored flag, compared by Equals right after InOneFile.
        /// </summary>
        public Boolean InProcess
        {
            get { return DrawingData_getInProcessDrawing(_sharedPtr); }
            set
            { DrawingData_setInProcessDrawing(_sharedPtr, value); }
        }

        /// <summary>
        /// Double pass-through with no range check, so zero and negative values are forwarded as
        /// they are.
        /// </summary>
        public Double Version
        {
            get { return DrawingData_getVersionDrawing(_sharedPtr); }
            set
            { DrawingData_setVersionDrawing(_sharedPtr, value); }
        }

        /// <summary>
        /// A stored flag with its own pair of exports.
        /// </summary>
        public Boolean Marked
        {
            get { return DrawingData_getMarkedDrawing(_sharedPtr); }
            set
            { DrawingData_setMarkedDrawing(_sharedPtr, value); }
        }

        /// <summary>
        /// In this class only this setter writes Modified; the other setters do not raise it.
        /// </summary>
        public Boolean Modified
        {
            get { return DrawingData_getModifiedDrawing(_sharedPtr); }
            set
            { DrawingData_setModifiedDrawing(_sharedPtr, value); }
        }

        /// <summary>
        /// Int pass-through, so any Int32 value is accepted here.
        /// </summary>
        public Int32 SortingId
        {
            get { return DrawingData_getSortingIdDrawing(_sharedPtr); }
            set
            { DrawingData_setSortingIdDrawing(_sharedPtr, value); }
        }

        /// <summary>
        /// Text only; setting it does not change PictureExists in this class.
        /// </summary>
        public string PictureName
        {
            get
            {
                ArrayFromC PictureNameArray = new ArrayFromC(0);
                DrawingData_getPictureNameDrawing(ref PictureNameArray, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(PictureNameArray, () => PictureName);
            }
            set
            {
                ArrayFromC PictureNameArray = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref PictureNameArray, value);
                DrawingData_setPictureNameDrawing(_sharedPtr, PictureNameArray);
                PictureNameArray.Dispose();
            }
        }

        /// <summary>
        /// Independent of Name; setting one leaves the other as it was on this side.
        /// </summary>
        public string ShortName
        {
            get
            {
                ArrayFromC ShortNameArray = new ArrayFromC(0);
                DrawingData_getShortNameDrawing(ref ShortNameArray, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(ShortNameArray, () => ShortName);
            }
            set
            {
                ArrayFromC ShortNameArray = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref ShortNameArray, value);
                DrawingData_setShortNameDrawing(_sharedPtr, ShortNameArray);
                ShortNameArray.Dispose();
            }
        }

        /// <summary>
        /// A stored flag, compared by Equals right after ShortName.
        /// </summary>
        public Boolean IsShopDrawing
        {
            get { return DrawingData_getIsShopDrawingDrawing(_sharedPtr); }
            set
            { DrawingData_setIsShopDrawingDrawing(_sharedPtr, value); }
        }

        /// <summary>
        /// Status is free text rather than an enum, so any string is accepted and compared
        /// literally.
        /// </summary>
        public string Status
        {
            get
            {
                ArrayFromC StatusArray = new ArrayFromC(0);
                DrawingData_getStatusDrawing(ref StatusArray, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(StatusArray, () => Status);
            }
            set
            {
                ArrayFromC StatusArray = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref StatusArray, value);
                DrawingData_setStatusDrawing(_sharedPtr, StatusArray);
                StatusArray.Dispose();
            }
        }

        /// <summary>
        /// Kept as text, so leading zeros and separators are preserved and take part in the
        /// comparison.
        /// </summary>
        public string OrderNumber
        {
            get
            {
                ArrayFromC OrderNumberArray = new ArrayFromC(0);
                DrawingData_getOrderNumberDrawing(ref OrderNumberArray, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(OrderNumberArray, () => OrderNumber);
            }
            set
            {
                ArrayFromC OrderNumberArray = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref OrderNumberArray, value);
                DrawingData_setOrderNumberDrawing(_sharedPtr, OrderNumberArray);
                OrderNumberArray.Dispose();
            }
        }

        /// <summary>
        /// A string field, not a Drawing reference, so reading it creates no wrapper and no handle.
        /// </summary>
        public string RebarDrawing
        {
            get
            {
                ArrayFromC RebarDrawingArray = new ArrayFromC(0);
                DrawingData_getRebarDrawingDrawing(ref RebarDrawingArray, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(RebarDrawingArray, () => RebarDrawing);
            }
            set
            {
                ArrayFromC RebarDrawingArray = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref RebarDrawingArray, value);
                DrawingData_setRebarDrawingDrawing(_sharedPtr, RebarDrawingArray);
                RebarDrawingArray.Dispose();
            }
        }

        /// <summary>
        /// The first of three separate project text fields.
        /// </summary>
        public string Project
        {
            get
            {
                ArrayFromC ProjectArray = new ArrayFromC(0);
                DrawingData_getProjectDrawing(ref ProjectArray, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(ProjectArray, () => Project);
            }
            set
            {
                ArrayFromC ProjectArray = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref ProjectArray, value);
                DrawingData_setProjectDrawing(_sharedPtr, ProjectArray);
                ProjectArray.Dispose();
            }
        }

        /// <summary>
        /// Second project field, with its own getter and setter exports.
        /// </summary>
        public string Project2
        {
            get
            {
                ArrayFromC Project2Array = new ArrayFromC(0);
                DrawingData_getProject2Drawing(ref Project2Array, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(Project2Array, () => Project2);
            }
            set
            {
                ArrayFromC Project2Array = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref Project2Array, value);
                DrawingData_setProject2Drawing(_sharedPtr, Project2Array);
                Project2Array.Dispose();
            }
        }

        /// <summary>
        /// Third project field; the three project fields are compared one after another in Equals.
        /// </summary>
        public string Project3
        {
            get
            {
                ArrayFromC Project3Array = new ArrayFromC(0);
                DrawingData_getProject3Drawing(ref Project3Array, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(Project3Array, () => Project3);
            }
            set
            {
                ArrayFromC Project3Array = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref Project3Array, value);
                DrawingData_setProject3Drawing(_sharedPtr, Project3Array);
                Project3Array.Dispose();
            }
        }

        /// <summary>
        /// The first of three separate customer text fields.
        /// </summary>
        public string Customer
        {
            get
            {
                ArrayFromC CustomerArray = new ArrayFromC(0);
                DrawingData_getCustomerDrawing(ref CustomerArray, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(CustomerArray, () => Customer);
            }
            set
            {
                ArrayFromC CustomerArray = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref CustomerArray, value);
                DrawingData_setCustomerDrawing(_sharedPtr, CustomerArray);
                CustomerArray.Dispose();
            }
        }

        /// <summary>
        /// Second customer field; writing it leaves Customer and Customer3 as they were.
        /// </summary>
        public string Customer2
        {
            get
            {
                ArrayFromC Customer2Array = new ArrayFromC(0);
                DrawingData_getCustomer2Drawing(ref Customer2Array, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(Customer2Array, () => Customer2);
            }
            set
            {
                ArrayFromC Customer2Array = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref Customer2Array, value);
                DrawingData_setCustomer2Drawing(_sharedPtr, Customer2Array);
                Customer2Array.Dispose();
            }
        }

        /// <summary>
        /// Third customer field, compared last of the three.
        /// </summary>
        public string Customer3
        {
            get
            {
                ArrayFromC Customer3Array = new ArrayFromC(0);
                DrawingData_getCustomer3Drawing(ref Customer3Array, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(Customer3Array, () => Customer3);
            }
            set
            {
                ArrayFromC Customer3Array = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref Customer3Array, value);
                DrawingData_setCustomer3Drawing(_sharedPtr, Customer3Array);
                Customer3Array.Dispose();
            }
        }

        /// <summary>
        /// Int field, unlike AsbNumber2, so it goes through the plain return-value form.
        /// </summary>
        public Int32 AsbNumber1
        {
            get { return DrawingData_getAsbNumber1Drawing(_sharedPtr); }
            set
            { DrawingData_setAsbNumber1Drawing(_sharedPtr, value); }
        }

        /// <summary>
        /// Text despite the numeric-looking name, so "10" and "10.0" differ in Equals.
        /// </summary>
        public string AsbNumber2
        {
            get
            {
                ArrayFromC AsbNumber2Array = new ArrayFromC(0);
                DrawingData_getAsbNumber2Drawing(ref AsbNumber2Array, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(AsbNumber2Array, () => AsbNumber2);
            }
            set
            {
                ArrayFromC AsbNumber2Array = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref AsbNumber2Array, value);
                DrawingData_setAsbNumber2Drawing(_sharedPtr, AsbNumber2Array);
                AsbNumber2Array.Dispose();
            }
        }

        /// <summary>
        /// Int pass-through, separate from Quantity; setting one does not change the other here.
        /// </summary>
        public Int32 PpcQuantity
        {
            get { return DrawingData_getPpcQuantityDrawing(_sharedPtr); }
            set
            { DrawingData_setPpcQuantityDrawing(_sharedPtr, value); }
        }

        /// <summary>
        /// PpcPosition is text and follows the Locker sequence.
        /// </summary>
        public string PpcPosition
        {
            get
            {
                ArrayFromC PpcPositionArray = new ArrayFromC(0);
                DrawingData_getPpcPositionDrawing(ref PpcPositionArray, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(PpcPositionArray, () => PpcPosition);
            }
            set
            {
                ArrayFromC PpcPositionArray = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref PpcPositionArray, value);
                DrawingData_setPpcPositionDrawing(_sharedPtr, PpcPositionArray);
                PpcPositionArray.Dispose();
            }
        }

        /// <summary>
        /// Free text, so any string is accepted and compared literally.
        /// </summary>
        public string PpcType
        {
            get
            {
                ArrayFromC PpcTypeArray = new ArrayFromC(0);
                DrawingData_getPpcTypeDrawing(ref PpcTypeArray, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(PpcTypeArray, () => PpcType);
            }
            set
            {
                ArrayFromC PpcTypeArray = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref PpcTypeArray, value);
                DrawingData_setPpcTypeDrawing(_sharedPtr, PpcTypeArray);
                PpcTypeArray.Dispose();
            }
        }

        /// <summary>
        /// Volume travels as text with no numeric parsing, so "1.5" and "1,5" are different values
        /// to Equals.
        /// </summary>
        public string PpcVolume
        {
            get
            {
                ArrayFromC PpcVolumeArray = new ArrayFromC(0);
                DrawingData_getPpcVolumeDrawing(ref PpcVolumeArray, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(PpcVolumeArray, () => PpcVolume);
            }
            set
            {
                ArrayFromC PpcVolumeArray = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref PpcVolumeArray, value);
                DrawingData_setPpcVolumeDrawing(_sharedPtr, PpcVolumeArray);
                PpcVolumeArray.Dispose();
            }
        }

        /// <summary>
        /// Weight is text as well, with no unit handling on this side.
        /// </summary>
        public string PpcWeight
        {
            get
            {
                ArrayFromC PpcWeightArray = new ArrayFromC(0);
                DrawingData_getPpcWeightDrawing(ref PpcWeightArray, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(PpcWeightArray, () => PpcWeight);
            }
            set
            {
                ArrayFromC PpcWeightArray = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref PpcWeightArray, value);
                DrawingData_setPpcWeightDrawing(_sharedPtr, PpcWeightArray);
                PpcWeightArray.Dispose();
            }
        }

        /// <summary>
        /// Double pass-through, compared exactly in Equals.
        /// </summary>
        public Double SheetWidth
        {
            get { return DrawingData_getSheetWidthDrawing(_sharedPtr); }
            set
            { DrawingData_setSheetWidthDrawing(_sharedPtr, value); }
        }

        /// <summary>
        /// Double pass-through; no check ties it to SheetWidth or Papersize here.
        /// </summary>
        public Double SheetHeight
        {
            get { return DrawingData_getSheetHeightDrawing(_sharedPtr); }
            set
            { DrawingData_setSheetHeightDrawing(_sharedPtr, value); }
        }

        /// <summary>
        /// Double pass-through for the scale factor. A zero or negative value is forwarded
        /// unchanged, and Equals compares it exactly.
        /// </summary>
        public Double Scale
        {
            get { return DrawingData_getScaleDrawing(_sharedPtr); }
            set
            { DrawingData_setScaleDrawing(_sharedPtr, value); }
        }
    }
}
