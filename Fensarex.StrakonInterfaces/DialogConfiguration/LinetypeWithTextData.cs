/*
 * Wraps a native record of text, height and line type behind a handle, with managed properties
 * that call native code on each access. Text travels as an ArrayFromC buffer. The getter has
 * native code fill one and converts it with ArrayFromCSpecialization.DataAsString. The setter
 * fills one from the string and disposes it after the native call. Construction follows the same
 * pattern as the other wrappers: the default constructor creates the native object and runs a
 * public DefaultLinetypeWithTextData method when present. Cloning, handle copying and finalization
 * do too, and the finalizer destroys the owned handle once.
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
	public class LinetypeWithTextData : IEquatable<LinetypeWithTextData>, IHasSharedPtr, ICloneable
	{
		/// <summary>
		/// Handle passed to every native accessor; zero marks an instance with no native object.
		/// </summary>
		protected HANDLE _sharedPtr;

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern HANDLE DialogConfiguration_makeLinetypeWithTextData();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern HANDLE DialogConfiguration_makeCopyLinetypeWithTextData(HANDLE ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern HANDLE DialogConfiguration_makeCloneLinetypeWithTextData(HANDLE ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern HANDLE DialogConfiguration_makeEmptySharedPtrLinetypeWithTextData();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_isEmptySharedPtrLinetypeWithTextData(HANDLE ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_destroyLinetypeWithTextData(HANDLE ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_getTextLinetypeWithTextData(ref ArrayFromC retVal, HANDLE ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setTextLinetypeWithTextData(HANDLE ptr, ArrayFromC Text);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double DialogConfiguration_getHeightLinetypeWithTextData(HANDLE ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setHeightLinetypeWithTextData(HANDLE ptr, double Height);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int DialogConfiguration_getLinetypeLinetypeWithTextData(HANDLE ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setLinetypeLinetypeWithTextData(HANDLE ptr, int Linetype);

		/// <summary>
		/// Compares Text, then Height, then Linetype, and stops at the first mismatch. Height uses
		/// double.Equals, so a height of 0.1 + 0.2 differs from 0.3, while two NaN heights count as
		/// equal.
		/// </summary>
		public bool Equals(LinetypeWithTextData other) {
			if(!Text.Equals(other.Text))
				return false;
			if(!Height.Equals(other.Height))
				return false;
			if(!Linetype.Equals(other.Linetype))
				return false;
			return true;
		}

		/// <summary>
		/// Null for a zero handle; otherwise the native clone becomes a new instance that owns it.
		/// </summary>
		public LinetypeWithTextData MakeClone()
		{
			if(_sharedPtr == System.IntPtr.Zero)
				return null;
			else
				return new LinetypeWithTextData(DialogConfiguration_makeCloneLinetypeWithTextData(_sharedPtr));
		}

		/// <summary>
		/// Throws instead of copying fields, since a shared _sharedPtr would be destroyed by two
		/// finalizers.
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
		/// Returns a bare native handle that no finalizer tracks; release it with DestroySharedPtr.
		/// </summary>
		public static HANDLE CreateNonOwnedEmptySharedPtr()
		{
			return DialogConfiguration_makeEmptySharedPtrLinetypeWithTextData();
		}

		public LinetypeWithTextData()
		{
			_sharedPtr = DialogConfiguration_makeLinetypeWithTextData();

			// If this is of a derived (C#-defined) type, also call its virtual defaults:
			MethodInfo ptr;

			// Runs after the native object exists, so property writes in that method reach it; the
			// lookup needs a single public parameterless method.
			ptr = GetType().GetMethod("DefaultLinetypeWithTextData");
			if(ptr != null)
				ptr.Invoke(this, null);
		}

		/// <summary>
		/// The instance takes over the handle and its finalizer destroys it, so one handle must not
		/// back two instances.
		/// </summary>
		public LinetypeWithTextData(SharedPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}

		/// <summary>
		/// Returns a new native copy handle, or zero for an empty instance, which this instance
		/// never destroys.
		/// </summary>
		public SharedPtr CreateNonOwnedSharedPtr()
		{
			if(_sharedPtr != System.IntPtr.Zero)
				return DialogConfiguration_makeCopyLinetypeWithTextData(_sharedPtr);
			else
				return System.IntPtr.Zero;
		}

		public static bool IsEmptySharedPtr(SharedPtr psharedptr)
		{
			// Zero is empty without asking native code; other handles go to the native check.
			return psharedptr == System.IntPtr.Zero || DialogConfiguration_isEmptySharedPtrLinetypeWithTextData(psharedptr);
		}

		public static void DestroySharedPtr(SharedPtr psharedptr)
		{
			if(psharedptr != System.IntPtr.Zero)
				DialogConfiguration_destroyLinetypeWithTextData(psharedptr);
		}

		~LinetypeWithTextData()
		{
			// Setting the handle to zero after destroying it keeps a second run from destroying it
			// again.
			lock(this)
			{
				if(_sharedPtr != System.IntPtr.Zero)
				{
					DialogConfiguration_destroyLinetypeWithTextData(_sharedPtr);
					_sharedPtr = System.IntPtr.Zero;
				}
			}
		}
		public System.IntPtr SharedPtr
		{
			get {
					return _sharedPtr;
				}
		}
		public string Text
		{
			get {
					// Starts empty and is passed by reference so the native getter can fill it
					// before conversion.
					ArrayFromC retVal = new ArrayFromC(0);
					DialogConfiguration_getTextLinetypeWithTextData(ref retVal, _sharedPtr);
					return ArrayFromCSpecialization.DataAsString(retVal, () => Text);
				}
			set {
					ArrayFromC Text_ = new ArrayFromC(0);
					// The temporary buffer has to stay alive through the native setter, and is
					// disposed only after that call returns.
					ArrayFromCSpecialization.ReadFrom(ref Text_, value);
					DialogConfiguration_setTextLinetypeWithTextData(_sharedPtr, Text_);
					Text_.Dispose();
				}
		}
		public double Height
		{
			get {
					return DialogConfiguration_getHeightLinetypeWithTextData(_sharedPtr);
				}
			set {
					DialogConfiguration_setHeightLinetypeWithTextData(_sharedPtr, value);
				}
		}
		public int Linetype
		{
			get {
					return DialogConfiguration_getLinetypeLinetypeWithTextData(_sharedPtr);
				}
			set {
					DialogConfiguration_setLinetypeLinetypeWithTextData(_sharedPtr, value);
				}
		}
	}
}
