/*
 * Wraps a native record of a name and a layer number in a subclass of Core.Object, using the
 * _sharedPtr handle that the base class declares. Name crosses as an ArrayFromC buffer that native
 * code fills for reads, and that is built from the string and disposed after writes; Layer passes
 * as a plain int. The default constructor creates the native object, then runs the public methods
 * DefaultObject and DefaultSpecificAssignmentData, each one only if the runtime type has it.
 * Cloning, handle copying and finalization follow the same ownership rule as the sibling wrappers:
 * the finalizer destroys the handle it holds once.
 */
using System;
using System.Runtime.InteropServices;
using System.Linq.Expressions;
using System.Reflection;
using HANDLE = System.IntPtr;
using Fensarex.StrakonInterfaces.Core;


using SharedPtr = System.IntPtr;


namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
	[Serializable]
	public class SpecificAssignmentData : Fensarex.StrakonInterfaces.Core.Object, IEquatable<SpecificAssignmentData>, IHasSharedPtr, ICloneable
	{
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern HANDLE DialogConfiguration_makeSpecificAssignmentData();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern HANDLE DialogConfiguration_makeCopySpecificAssignmentData(HANDLE ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern HANDLE DialogConfiguration_makeCloneSpecificAssignmentData(HANDLE ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern HANDLE DialogConfiguration_makeEmptySharedPtrSpecificAssignmentData();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_isEmptySharedPtrSpecificAssignmentData(HANDLE ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_destroySpecificAssignmentData(HANDLE ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_getNameSpecificAssignmentData(ref ArrayFromC retVal, HANDLE ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setNameSpecificAssignmentData(HANDLE ptr, ArrayFromC Name);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int DialogConfiguration_getLayerSpecificAssignmentData(HANDLE ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setLayerSpecificAssignmentData(HANDLE ptr, int Layer);

		/// <summary>
		/// Name is compared first with string.Equals, which is case-sensitive, so "A" and "a"
		/// differ and Layer is then never read.
		/// </summary>
		public bool Equals(SpecificAssignmentData other) {
			if(!Name.Equals(other.Name))
				return false;
			if(!Layer.Equals(other.Layer))
				return false;
			return true;
		}

		/// <summary>
		/// Null for a zero handle; otherwise the native clone is wrapped in a new instance that
		/// owns it.
		/// </summary>
		public SpecificAssignmentData MakeClone()
		{
			if(_sharedPtr == System.IntPtr.Zero)
				return null;
			else
				return new SpecificAssignmentData(DialogConfiguration_makeCloneSpecificAssignmentData(_sharedPtr));
		}

		/// <summary>
		/// Throws because a field copy would share the inherited handle, and both finalizers would
		/// destroy it.
		/// </summary>
		private object MemberwiseClone()
		{
			throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		public object Clone()
		{
			return MakeClone();
		}

		/// <summary>
		/// Bare native handle that no finalizer releases; DestroySharedPtr does.
		/// </summary>
		public static HANDLE CreateNonOwnedEmptySharedPtr()
		{
			return DialogConfiguration_makeEmptySharedPtrSpecificAssignmentData();
		}

		public SpecificAssignmentData()
		{
			_sharedPtr = DialogConfiguration_makeSpecificAssignmentData();

			// If this is of a derived (C#-defined) type, also call its virtual defaults:
			MethodInfo ptr;

			// DefaultObject runs before DefaultSpecificAssignmentData, so the subclass defaults
			// can overwrite what the base defaults set; each needs a unique public parameterless
			// method to be found and invoked.
			ptr = GetType().GetMethod("DefaultObject");
			if(ptr != null)
				ptr.Invoke(this, null);

			ptr = GetType().GetMethod("DefaultSpecificAssignmentData");
			if(ptr != null)
				ptr.Invoke(this, null);
		}

		/// <summary>
		/// Adopts the handle, which the finalizer later destroys; one handle must back only one
		/// instance.
		/// </summary>
		public SpecificAssignmentData(SharedPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}

		/// <summary>
		/// Returns a fresh copy handle that this instance never destroys, or zero when it is empty.
		/// </summary>
		public SharedPtr CreateNonOwnedSharedPtr()
		{
			if(_sharedPtr != System.IntPtr.Zero)
				return DialogConfiguration_makeCopySpecificAssignmentData(_sharedPtr);
			else
				return System.IntPtr.Zero;
		}

		public static bool IsEmptySharedPtr(SharedPtr psharedptr)
		{
			// Zero counts as empty with no native call.
			return psharedptr == System.IntPtr.Zero || DialogConfiguration_isEmptySharedPtrSpecificAssignmentData(psharedptr);
		}

		public static void DestroySharedPtr(SharedPtr psharedptr)
		{
			if(psharedptr != System.IntPtr.Zero)
				DialogConfiguration_destroySpecificAssignmentData(psharedptr);
		}

		~SpecificAssignmentData()
		{
			// Zeroing after destruction keeps a repeated run from destroying the handle twice.
			lock(this)
			{
				if(_sharedPtr != System.IntPtr.Zero)
				{
					DialogConfiguration_destroySpecificAssignmentData(_sharedPtr);
					_sharedPtr = System.IntPtr.Zero;
				}
			}
		}
		public string Name
		{
			get {
					// The native getter fills this empty buffer by reference before DataAsString
					// converts it.
					ArrayFromC retVal = new ArrayFromC(0);
					DialogConfiguration_getNameSpecificAssignmentData(ref retVal, _sharedPtr);
					return ArrayFromCSpecialization.DataAsString(retVal, () => Name);
				}
			set {
					ArrayFromC Name_ = new ArrayFromC(0);
					// The buffer is filled from value and must outlive the native setter, so it is
					// disposed only afterwards.
					ArrayFromCSpecialization.ReadFrom(ref Name_, value);
					DialogConfiguration_setNameSpecificAssignmentData(_sharedPtr, Name_);
					Name_.Dispose();
				}
		}
		/// <summary>
		/// Read and written through native code on every access, with no cached copy.
		/// </summary>
		public int Layer
		{
			get {
					return DialogConfiguration_getLayerSpecificAssignmentData(_sharedPtr);
				}
			set {
					DialogConfiguration_setLayerSpecificAssignmentData(_sharedPtr, value);
				}
		}
	}
}
