/*
 * Wraps one native issue record, reached through an opaque shared-pointer handle from a native
 * library, so managed code can read and write its fields as ordinary properties. Each property
 * accessor forwards to a P/Invoke export: strings and the comment list cross the boundary in
 * ArrayFromC buffers, and setters dispose their temporary buffer after the call. The handle lives
 * in _sharedPtr. The constructors either create a new native object or adopt a given handle, and
 * the finalizer destroys whatever handle is still held. Extra handles for other holders come from
 * the copy, clone and empty-pointer exports, and equality compares field values read back from
 * native code, not handles.
 */
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.BcfData
{

	/// <summary>
	/// IEquatable compares by field values, IHasSharedPtr exposes the handle, and ICloneable is
	/// served by MakeClone.
	/// </summary>
	[Serializable]
	public class Issue : System.IEquatable<Issue>, IHasSharedPtr, ICloneable
	{
		/// <summary>
		/// IntPtr.Zero means no native object is held. MakeClone and CreateNonOwnedSharedPtr check
		/// for zero, but the properties pass the handle to native code unchecked.
		/// </summary>
		protected IntPtr _sharedPtr;

		/// <summary>
		/// The make, copy, clone, empty, isEmpty and destroy exports manage handle lifetime; the
		/// exports after them each get or set one field.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr BcfData_makeIssue();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr BcfData_makeCopyIssue(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr BcfData_makeCloneIssue(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr BcfData_makeEmptySharedPtrIssue();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern bool BcfData_isEmptySharedPtrIssue(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_destroyIssue(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern int BcfData_getIndexIssue(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_setIndexIssue(IntPtr ptr, int Index);
		/// <summary>
		/// Text getters take a ref ArrayFromC that the native side fills, while setters take the
		/// buffer by value.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_getTitleIssue(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_setTitleIssue(IntPtr ptr, ArrayFromC Title);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_getTypeIssue(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_setTypeIssue(IntPtr ptr, ArrayFromC Type);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_getPriorityIssue(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_setPriorityIssue(IntPtr ptr, ArrayFromC Priority);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_getLabelIssue(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_setLabelIssue(IntPtr ptr, ArrayFromC Label);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_getStateIssue(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_setStateIssue(IntPtr ptr, ArrayFromC State);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_getAuthorIssue(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_setAuthorIssue(IntPtr ptr, ArrayFromC Author);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_getDateIssue(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_setDateIssue(IntPtr ptr, ArrayFromC Date);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_getAssignedToIssue(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_setAssignedToIssue(IntPtr ptr, ArrayFromC AssignedTo);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_getDueDateIssue(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_setDueDateIssue(IntPtr ptr, ArrayFromC DueDate);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_getStageIssue(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_setStageIssue(IntPtr ptr, ArrayFromC Stage);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_getDescriptionIssue(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_setDescriptionIssue(IntPtr ptr, ArrayFromC Description);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_resizeCommentsIssue(IntPtr ptr, int newSize);
		/// <summary>
		/// The add, clear, insert, remove and removeAt exports are handed as callbacks to the
		/// ListWrapper built by the Comments getter. Resize is used only by ResizeComments.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_addCommentsIssue(IntPtr ptr, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_clearCommentsIssue(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_insertCommentsIssue(IntPtr ptr, int idx, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern bool BcfData_removeCommentsIssue(IntPtr ptr, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_removeAtCommentsIssue(IntPtr ptr, int idx);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_getCommentsIssue(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_setCommentsIssue(IntPtr ptr, ArrayFromC Comments);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_getSnapshotIssue(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void BcfData_setSnapshotIssue(IntPtr ptr, ArrayFromC Snapshot);




		/// <summary>
		/// Checks all fourteen fields in declaration order and returns false at the first mismatch.
		/// Every read goes to native code, so a full match costs at least 28 native calls plus
		/// marshalling. other is dereferenced directly, so it must not be null. Comments are
		/// compared with ListWrapper's own Equals.
		/// </summary>
		public bool Equals(Issue other)
		{
			if (!this.Index.Equals(other.Index)) { return false; }
			if (!this.Title.Equals(other.Title)) { return false; }
			if (!this.Type.Equals(other.Type)) { return false; }
			if (!this.Priority.Equals(other.Priority)) { return false; }
			if (!this.Label.Equals(other.Label)) { return false; }
			if (!this.State.Equals(other.State)) { return false; }
			if (!this.Author.Equals(other.Author)) { return false; }
			if (!this.Date.Equals(other.Date)) { return false; }
			if (!this.AssignedTo.Equals(other.AssignedTo)) { return false; }
			if (!this.DueDate.Equals(other.DueDate)) { return false; }
			if (!this.Stage.Equals(other.Stage)) { return false; }
			if (!this.Description.Equals(other.Description)) { return false; }
			if (!this.Comments.Equals(other.Comments)) { return false; }
			if (!this.Snapshot.Equals(other.Snapshot)) { return false; }
			return true;
		}

		/// <summary>
		/// Returns null when no native object is held. Otherwise the new Issue owns the handle
		/// returned by the clone export, and its finalizer destroys it.
		/// </summary>
		public Issue MakeClone()
		{
			if (_sharedPtr == IntPtr.Zero) { return null; }
			return new Issue(BcfData_makeCloneIssue(_sharedPtr));
		}

		/// <summary>
		/// Hides Object.MemberwiseClone for calls made through the Issue type. A memberwise copy
		/// would put one handle in two wrappers, and both finalizers would then destroy it.
		/// </summary>
		private new object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		/// <summary>
		/// The ICloneable entry point, which returns null when the handle is zero.
		/// </summary>
		public object Clone()
		{
			return MakeClone();
		}

		/// <summary>
		/// The returned handle is not wrapped, so no finalizer releases it. The caller either
		/// adopts it with Issue(IntPtr) or frees it with DestroySharedPtr.
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return BcfData_makeEmptySharedPtrIssue();
		}

		/// <summary>
		/// _sharedPtr is assigned first so that writes made by DefaultIssue have a native object.
		/// Reflection looks for a public method named DefaultIssue on the runtime type and, if one
		/// is found, calls it with no arguments. This lets a subclass set initial field values.
		/// </summary>
		public Issue()
		{
			this._sharedPtr = BcfData_makeIssue();
			var mi = this.GetType().GetMethod("DefaultIssue");
			if (mi != null) { mi.Invoke(this, null); }
		}

		/// <summary>
		/// Adopts the handle as is, without copying it. This wrapper becomes its owner and destroys
		/// it on finalization, so one handle must not be given to two wrappers.
		/// </summary>
		public Issue(IntPtr psharedptr)
		{
			this._sharedPtr = psharedptr;
		}

		/// <summary>
		/// Returns a second handle from the copy export while this wrapper keeps its own; the
		/// caller releases it with DestroySharedPtr. Returns zero when nothing is held.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr() 
		{
			if (_sharedPtr != System.IntPtr.Zero)
				return BcfData_makeCopyIssue(_sharedPtr);
			return System.IntPtr.Zero;
		}

		/// <summary>
		/// A zero handle counts as empty without calling native code; any other handle is judged by
		/// the native export.
		/// </summary>
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			return (psharedptr == IntPtr.Zero) || BcfData_isEmptySharedPtrIssue(psharedptr);
		}

		/// <summary>
		/// For handles that no Issue owns; zero is ignored. Passing SharedPtr of a live wrapper
		/// would let its finalizer destroy the same handle again.
		/// </summary>
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr != IntPtr.Zero) { BcfData_destroyIssue(psharedptr); }
		}

		/// <summary>
		/// Destroys the held handle at most once and then zeroes it, so a repeated pass does
		/// nothing. lock (this) serialises this with any other code that locks the same instance.
		/// </summary>
		~Issue()
		{
			lock (this)
			{
				if (_sharedPtr != IntPtr.Zero) {
					BcfData_destroyIssue(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
		}

		/// <summary>
		/// Returns the raw handle without copying it. The handle becomes invalid once this wrapper
		/// is finalized, so holders that outlive the wrapper need CreateNonOwnedSharedPtr.
		/// </summary>
		public IntPtr SharedPtr
		{
			get { return _sharedPtr; }
		}

		/// <summary>
		/// A plain int round trip that needs no buffer.
		/// </summary>
		public int Index
		{
		    get { return BcfData_getIndexIssue(_sharedPtr); }
		    set { BcfData_setIndexIssue(_sharedPtr, value); }

		}
		/// <summary>
		/// The getter starts from an empty ArrayFromC(0), lets the export fill it, and converts it
		/// with DataAsString. The setter copies the string into a temporary buffer with ReadFrom,
		/// passes it by value, and disposes it when the call returns. Every string property below
		/// repeats this pattern.
		/// </summary>
		public string Title
		{
		    get { ArrayFromC retVal = new ArrayFromC(0); BcfData_getTitleIssue(ref retVal, _sharedPtr); return ArrayFromCSpecialization.DataAsString(retVal, () => Title); }
		    set {ArrayFromC vtemp1 = new ArrayFromC(0); ArrayFromCSpecialization.ReadFrom(ref vtemp1, value); BcfData_setTitleIssue(_sharedPtr, vtemp1);vtemp1.Dispose();}

		}
		public string Type
		{
		    get { ArrayFromC retVal = new ArrayFromC(0); BcfData_getTypeIssue(ref retVal, _sharedPtr); return ArrayFromCSpecialization.DataAsString(retVal, () => Type); }
		    set {ArrayFromC vtemp2 = new ArrayFromC(0); ArrayFromCSpecialization.ReadFrom(ref vtemp2, value); BcfData_setTypeIssue(_sharedPtr, vtemp2);vtemp2.Dispose();}

		}
		public string Priority
		{
		    get { ArrayFromC retVal = new ArrayFromC(0); BcfData_getPriorityIssue(ref retVal, _sharedPtr); return ArrayFromCSpecialization.DataAsString(retVal, () => Priority); }
		    set {ArrayFromC vtemp3 = new ArrayFromC(0); ArrayFromCSpecialization.ReadFrom(ref vtemp3, value); BcfData_setPriorityIssue(_sharedPtr, vtemp3);vtemp3.Dispose();}

		}
		public string Label
		{
		    get { ArrayFromC retVal = new ArrayFromC(0); BcfData_getLabelIssue(ref retVal, _sharedPtr); return ArrayFromCSpecialization.DataAsString(retVal, () => Label); }
		    set {ArrayFromC vtemp4 = new ArrayFromC(0); ArrayFromCSpecialization.ReadFrom(ref vtemp4, value); BcfData_setLabelIssue(_sharedPtr, vtemp4);vtemp4.Dispose();}

		}
		public string State
		{
		    get { ArrayFromC retVal = new ArrayFromC(0); BcfData_getStateIssue(ref retVal, _sharedPtr); return ArrayFromCSpecialization.DataAsString(retVal, () => State); }
		    set {ArrayFromC vtemp5 = new ArrayFromC(0); ArrayFromCSpecialization.ReadFrom(ref vtemp5, value); BcfData_setStateIssue(_sharedPtr, vtemp5);vtemp5.Dispose();}

		}
		public string Author
		{
		    get { ArrayFromC retVal = new ArrayFromC(0); BcfData_getAuthorIssue(ref retVal, _sharedPtr); return ArrayFromCSpecialization.DataAsString(retVal, () => Author); }
		    set {ArrayFromC vtemp6 = new ArrayFromC(0); ArrayFromCSpecialization.ReadFrom(ref vtemp6, value); BcfData_setAuthorIssue(_sharedPtr, vtemp6);vtemp6.Dispose();}

		}
		/// <summary>
		/// Dates travel as plain strings; nothing on this side parses or validates them.
		/// </summary>
		public string Date
		{
		    get { ArrayFromC retVal = new ArrayFromC(0); BcfData_getDateIssue(ref retVal, _sharedPtr); return ArrayFromCSpecialization.DataAsString(retVal, () => Date); }
		    set {ArrayFromC vtemp7 = new ArrayFromC(0); ArrayFromCSpecialization.ReadFrom(ref vtemp7, value); BcfData_setDateIssue(_sharedPtr, vtemp7);vtemp7.Dispose();}

		}
		public string AssignedTo
		{
		    get { ArrayFromC retVal = new ArrayFromC(0); BcfData_getAssignedToIssue(ref retVal, _sharedPtr); return ArrayFromCSpecialization.DataAsString(retVal, () => AssignedTo); }
		    set {ArrayFromC vtemp8 = new ArrayFromC(0); ArrayFromCSpecialization.ReadFrom(ref vtemp8, value); BcfData_setAssignedToIssue(_sharedPtr, vtemp8);vtemp8.Dispose();}

		}
		/// <summary>
		/// Also text rather than DateTime, so ordering or comparing due dates needs parsing by the
		/// caller.
		/// </summary>
		public string DueDate
		{
		    get { ArrayFromC retVal = new ArrayFromC(0); BcfData_getDueDateIssue(ref retVal, _sharedPtr); return ArrayFromCSpecialization.DataAsString(retVal, () => DueDate); }
		    set {ArrayFromC vtemp9 = new ArrayFromC(0); ArrayFromCSpecialization.ReadFrom(ref vtemp9, value); BcfData_setDueDateIssue(_sharedPtr, vtemp9);vtemp9.Dispose();}

		}
		public string Stage
		{
		    get { ArrayFromC retVal = new ArrayFromC(0); BcfData_getStageIssue(ref retVal, _sharedPtr); return ArrayFromCSpecialization.DataAsString(retVal, () => Stage); }
		    set {ArrayFromC vtemp10 = new ArrayFromC(0); ArrayFromCSpecialization.ReadFrom(ref vtemp10, value); BcfData_setStageIssue(_sharedPtr, vtemp10);vtemp10.Dispose();}

		}
		public string Description
		{
		    get { ArrayFromC retVal = new ArrayFromC(0); BcfData_getDescriptionIssue(ref retVal, _sharedPtr); return ArrayFromCSpecialization.DataAsString(retVal, () => Description); }
		    set {ArrayFromC vtemp11 = new ArrayFromC(0); ArrayFromCSpecialization.ReadFrom(ref vtemp11, value); BcfData_setDescriptionIssue(_sharedPtr, vtemp11);vtemp11.Dispose();}

		}
		/// <summary>
		/// Each read of this property builds a new ListWrapper and takes a new handle copy, so
		/// repeated reads in loops multiply native calls.
		/// </summary>
		public ListWrapper<Fensarex.StrakonInterfaces.BcfData.Comment> Comments
		{
		    // The filled buffer is turned into a list, and each element handle is wrapped as a
		    // Comment. The wrapper also receives its own handle from CreateNonOwnedSharedPtr, a
		    // destroy callback, and the native add, clear, insert, remove and removeAt exports
		    // bound as callbacks.
		    get { ArrayFromC retVal = new ArrayFromC(0);BcfData_getCommentsIssue(ref retVal, _sharedPtr); return ArrayFromCSpecialization.DataAsListStructPtr<Fensarex.StrakonInterfaces.BcfData.Comment>(retVal, (intptr) => new Fensarex.StrakonInterfaces.BcfData.Comment(intptr),CreateNonOwnedSharedPtr(), (intptr) => BcfData_destroyIssue(intptr), (myptr, objptr) => BcfData_addCommentsIssue(myptr, objptr), (myptr) => BcfData_clearCommentsIssue(myptr), (myptr, idx, objptr) => BcfData_insertCommentsIssue(myptr, idx, objptr), (myptr, objptr) => BcfData_removeCommentsIssue(myptr, objptr), (myptr, idx) => BcfData_removeAtCommentsIssue(myptr, idx)); }
		    // Copies each Comment's SharedPtr into a temporary buffer, hands the buffer to the
		    // native set export, and disposes it afterwards.
		    set { ArrayFromC vtemp12 = new ArrayFromC(0); ArrayFromCSpecialization.ReadFromListStructPtr<Fensarex.StrakonInterfaces.BcfData.Comment>(ref vtemp12, value, (structPtr) => structPtr.SharedPtr); BcfData_setCommentsIssue(_sharedPtr, vtemp12); vtemp12.Dispose(); }

		}

		/// <summary>
		/// Changes the native list length directly, without going through a ListWrapper. newSize is
		/// passed on unchecked.
		/// </summary>
		public void ResizeComments(int newSize)
		{
		    BcfData_resizeCommentsIssue(_sharedPtr, newSize);
		}
		/// <summary>
		/// Also stored as text, using the same buffer pattern as the other string fields.
		/// </summary>
		public string Snapshot
		{
		    get { ArrayFromC retVal = new ArrayFromC(0); BcfData_getSnapshotIssue(ref retVal, _sharedPtr); return ArrayFromCSpecialization.DataAsString(retVal, () => Snapshot); }
		    set {ArrayFromC vtemp13 = new ArrayFromC(0); ArrayFromCSpecialization.ReadFrom(ref vtemp13, value); BcfData_setSnapshotIssue(_sharedPtr, vtemp13);vtemp13.Dispose();}

		}
	}
}
