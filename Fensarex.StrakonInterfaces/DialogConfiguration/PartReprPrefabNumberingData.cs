/*
 * Wraps a native object, reached through a handle from dkse-x64.dll, and exposes seven settings as
 * properties that read and write straight through to native calls. The default constructor asks
 * the library for a new object, and the IntPtr constructor adopts an existing handle; in both
 * cases the instance owns the handle and its finalizer destroys it. MakeClone wraps the handle
 * from the library's clone function in a new owning instance. CreateNonOwnedSharedPtr and
 * CreateNonOwnedEmptySharedPtr return bare handles that no instance frees, with DestroySharedPtr
 * as their release. Equals compares the seven values fetched from native code.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

using Fensarex.StrakonInterfaces;


namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
	[Serializable]
	public class PartReprPrefabNumberingData : System.IEquatable<PartReprPrefabNumberingData>, IHasSharedPtr, System.ICloneable
	{
		/// <summary>
		/// IntPtr.Zero means no native object. MakeClone and CreateNonOwnedSharedPtr check for it,
		/// while the property accessors pass the handle to native code as is.
		/// </summary>
		protected System.IntPtr _sharedPtr = System.IntPtr.Zero;
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr DialogConfiguration_makePartReprPrefabNumberingData();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr DialogConfiguration_makeCopyPartReprPrefabNumberingData(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr DialogConfiguration_makeClonePartReprPrefabNumberingData(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern System.IntPtr DialogConfiguration_makeEmptySharedPtrPartReprPrefabNumberingData();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_isEmptySharedPtrPartReprPrefabNumberingData(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_destroyPartReprPrefabNumberingData(System.IntPtr ptr);


		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int DialogConfiguration_getPenPartReprPrefabNumberingData(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setPenPartReprPrefabNumberingData(System.IntPtr ptr, int Pen);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int DialogConfiguration_getLinetypePartReprPrefabNumberingData(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setLinetypePartReprPrefabNumberingData(System.IntPtr ptr, int Linetype);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double DialogConfiguration_getAnglePartReprPrefabNumberingData(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setAnglePartReprPrefabNumberingData(System.IntPtr ptr, double Angle);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern double DialogConfiguration_getLevelPartReprPrefabNumberingData(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setLevelPartReprPrefabNumberingData(System.IntPtr ptr, double Level);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int DialogConfiguration_getRepresentationInDrawingPartReprPrefabNumberingData(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setRepresentationInDrawingPartReprPrefabNumberingData(System.IntPtr ptr, int RepresentationInDrawing);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int DialogConfiguration_getRepresentationInCubeViewerPartReprPrefabNumberingData(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setRepresentationInCubeViewerPartReprPrefabNumberingData(System.IntPtr ptr, int RepresentationInCubeViewer);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int DialogConfiguration_getReferencePointPartReprPrefabNumberingData(System.IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setReferencePointPartReprPrefabNumberingData(System.IntPtr ptr, int ReferencePoint);

		/// <summary>
		/// Compares in a fixed order and returns false at the first mismatch, reading both sides
		/// from native code each time. Angle and Level use double.Equals, so values must match
		/// exactly: 0.1 + 0.2 and 0.3 differ. A null other throws NullReferenceException at the Pen
		/// access.
		/// </summary>
		public bool Equals(PartReprPrefabNumberingData other)
		{
			if (!this.Pen.Equals(other.Pen)) return false;
			if (!this.Linetype.Equals(other.Linetype)) return false;
			if (!this.Angle.Equals(other.Angle)) return false;
			if (!this.Level.Equals(other.Level)) return false;
			if (!this.RepresentationInDrawing.Equals(other.RepresentationInDrawing)) return false;
			if (!this.RepresentationInCubeViewer.Equals(other.RepresentationInCubeViewer)) return false;
			if (!this.ReferencePoint.Equals(other.ReferencePoint)) return false;
			return true;
		}

		/// <summary>
		/// Returns null when no handle is held. Otherwise the returned instance owns the clone's
		/// handle, and its own finalizer destroys it.
		/// </summary>
		public PartReprPrefabNumberingData MakeClone() {
			if (_sharedPtr == System.IntPtr.Zero) return null;
			return new PartReprPrefabNumberingData(DialogConfiguration_makeClonePartReprPrefabNumberingData(_sharedPtr));
		}
		/// <summary>
		/// Hides object.MemberwiseClone inside this class. A field copy would leave two instances
		/// holding one handle, and both finalizers would destroy it.
		/// </summary>
		private object MemberwiseClone() {
			throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		/// <summary>
		/// Delegates to MakeClone, so ICloneable callers can also receive null.
		/// </summary>
		public object Clone() { return MakeClone(); }

		/// <summary>
		/// No instance wraps this handle, so nothing here frees it unless it is passed to
		/// DestroySharedPtr or adopted by the IntPtr constructor.
		/// </summary>
		public static System.IntPtr CreateNonOwnedEmptySharedPtr() {
			return DialogConfiguration_makeEmptySharedPtrPartReprPrefabNumberingData();
		}
		public PartReprPrefabNumberingData()
		{
			_sharedPtr = DialogConfiguration_makePartReprPrefabNumberingData();
            // Looks up a public method by this name on the runtime type, which may be a subclass.
            // When none exists, the null-conditional skips the call. Invoke passes no arguments,
            // so such a method must take no parameters.
            var defaultMethod = GetType().GetMethod("DefaultPartReprPrefabNumberingData");
            defaultMethod?.Invoke(this, null);
		}
		/// <summary>
		/// Takes psharedptr without copying it, and this instance then destroys it when finalized.
		/// The caller must not also destroy it or hand it to a second instance.
		/// </summary>
		public PartReprPrefabNumberingData(System.IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}
		/// <summary>
		/// This instance keeps its own handle, and the returned one is separate and not freed by
		/// this class. Returns Zero when nothing is held.
		/// </summary>
		public System.IntPtr CreateNonOwnedSharedPtr() {
			if (_sharedPtr != System.IntPtr.Zero)
			{
                return DialogConfiguration_makeCopyPartReprPrefabNumberingData(_sharedPtr);
			}
			return System.IntPtr.Zero;
        }

		/// <summary>
		/// Zero counts as empty without calling native code. Any other handle is judged by the
		/// library.
		/// </summary>
		public static bool IsEmptySharedPtr(System.IntPtr psharedptr) {
			return (psharedptr == System.IntPtr.Zero) || DialogConfiguration_isEmptySharedPtrPartReprPrefabNumberingData(psharedptr);
		}
        /// <summary>
        /// Zero is ignored, so a handle already cleared to Zero is never passed to native destroy.
        /// </summary>
        public static void DestroySharedPtr(System.IntPtr psharedptr) {
            if (psharedptr != System.IntPtr.Zero) {
                DialogConfiguration_destroyPartReprPrefabNumberingData(psharedptr);
            }
        }

		~PartReprPrefabNumberingData()
		{
			// Clearing the field after destroying makes any later pass through this block a no-op.
			lock (this) // Lock onto this instance's synchronization object to ensure thread safety is maintained
			{
				// Deallocate
				if (_sharedPtr != System.IntPtr.Zero)
				{
                    DialogConfiguration_destroyPartReprPrefabNumberingData(_sharedPtr);
					_sharedPtr = System.IntPtr.Zero;
				}
			}
		}

		/// <summary>
		/// Returns the owned handle itself, not a copy, so it is usable only while this instance is
		/// alive and not finalized.
		/// </summary>
		public System.IntPtr SharedPtr
		{
			get { 
				return _sharedPtr; 
			}
		}
		
		
		/// <summary>
		/// Each get and set below is a separate native call with no caching, so repeated reads
		/// cross the interop boundary every time.
		/// </summary>
		public int Pen
		{
			get
			{
				return DialogConfiguration_getPenPartReprPrefabNumberingData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setPenPartReprPrefabNumberingData(_sharedPtr, value);
			}
		}

		public int Linetype
		{
			get
			{
				return DialogConfiguration_getLinetypePartReprPrefabNumberingData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setLinetypePartReprPrefabNumberingData(_sharedPtr, value);
			}
		}

		public double Angle
		{
			get
			{
				return DialogConfiguration_getAnglePartReprPrefabNumberingData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setAnglePartReprPrefabNumberingData(_sharedPtr, value);
			}
		}

		public double Level
		{
			get
			{
				return DialogConfiguration_getLevelPartReprPrefabNumberingData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setLevelPartReprPrefabNumberingData(_sharedPtr, value);
			}
		}

		/// <summary>
		/// The integer codes pass through unchanged, and this class applies no range check.
		/// </summary>
		public int RepresentationInDrawing
		{
			get
			{
				return DialogConfiguration_getRepresentationInDrawingPartReprPrefabNumberingData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setRepresentationInDrawingPartReprPrefabNumberingData(_sharedPtr, value);
			}
		}

		public int RepresentationInCubeViewer
		{
			get
			{
				return DialogConfiguration_getRepresentationInCubeViewerPartReprPrefabNumberingData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setRepresentationInCubeViewerPartReprPrefabNumberingData(_sharedPtr, value);
			}
		}

		public int ReferencePoint
		{
			get
			{
				return DialogConfiguration_getReferencePointPartReprPrefabNumberingData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setReferencePointPartReprPrefabNumberingData(_sharedPtr, value);
			}
		}
	}
}
