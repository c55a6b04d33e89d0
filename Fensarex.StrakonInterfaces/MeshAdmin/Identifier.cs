/*
 * Mirrors a native record of three strings, Name, SteelGrade and MeshType, held by dkse-x64.dll
 * through a single handle, with the same lifecycle as GenericSpecification: the parameterless
 * constructor creates a native object and runs a public DefaultIdentifier method if present, the
 * IntPtr constructor adopts a handle, MakeClone wraps a library clone, and the finalizer destroys
 * the held handle. Raw handles from CreateNonOwnedSharedPtr and CreateNonOwnedEmptySharedPtr are
 * not tracked and go back through DestroySharedPtr.
 */
namespace Fensarex.StrakonInterfaces.MeshAdmin
{
	using System;
	
	using System.Runtime.InteropServices;
	
	using Fensarex.StrakonInterfaces.Core;
	
	
	[Serializable]
	public class Identifier :
		IEquatable<Identifier>,
		IHasSharedPtr,
		ICloneable 
	{
		/// <summary>
		/// Compares Name, SteelGrade and MeshType with ordinal string.Equals, stopping at the first
		/// difference; each value is fetched fresh from the native object on both sides.
		/// </summary>
		public bool Equals(Identifier other)
		{
			if( !(Name.Equals(other.Name)) )
				return false;
			if( !(SteelGrade.Equals(other.SteelGrade)) )
				return false;
			if( !(MeshType.Equals(other.MeshType)) )
				return false;
			return true;
		}
		
		/// <summary>
		/// Null for a wrapper without a handle; otherwise the new instance owns the cloned handle
		/// and destroys it in its own finalizer.
		/// </summary>
		public Identifier MakeClone(){
			if(_sharedPtr == System.IntPtr.Zero)
				return null;
			return new Identifier(MeshAdmin_makeCloneIdentifier(_sharedPtr));
		}
		
		/// <summary>
		/// Throws, so no field copy can leave two wrappers destroying one handle.
		/// </summary>
		private object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		
		public object Clone()
		{
			return MakeClone();
		}
		
		protected System.IntPtr _sharedPtr;
		
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_makeIdentifier")]
		private static extern System.IntPtr MeshAdmin_makeIdentifier();
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_makeCopyIdentifier")]
		private static extern System.IntPtr MeshAdmin_makeCopyIdentifier(System.IntPtr ptr);
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_makeCloneIdentifier")]
		private static extern System.IntPtr MeshAdmin_makeCloneIdentifier(System.IntPtr ptr);
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_makeEmptySharedPtrIdentifier")]
		private static extern System.IntPtr MeshAdmin_makeEmptySharedPtrIdentifier();
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_isEmptySharedPtrIdentifier")]
		private static extern bool MeshAdmin_isEmptySharedPtrIdentifier(System.IntPtr ptr);
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_destroyIdentifier")]
		private static extern void MeshAdmin_destroyIdentifier(System.IntPtr ptr);
		
		public static System.IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return MeshAdmin_makeEmptySharedPtrIdentifier();
		}
		
		/// <summary>
		/// GetMethod looks up DefaultIdentifier on the runtime type after the handle is created,
		/// and the method is invoked only when present.
		/// </summary>
		public Identifier()
		{
			_sharedPtr = MeshAdmin_makeIdentifier();
			
			var defaultMethod = this.GetType().GetMethod("DefaultIdentifier");
			if(defaultMethod != null)
				defaultMethod.Invoke(this, null);
			
		}
		
		/// <summary>
		/// Takes over the handle as is; this instance's finalizer will destroy it.
		/// </summary>
		public Identifier(System.IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}
		
		/// <summary>
		/// Returns an untracked extra handle, or zero when none is held; release it with
		/// DestroySharedPtr.
		/// </summary>
		public System.IntPtr CreateNonOwnedSharedPtr()
		{
			if(_sharedPtr != System.IntPtr.Zero)
				return MeshAdmin_makeCopyIdentifier(_sharedPtr);
			else
				return new System.IntPtr();
		}
		
		public static bool IsEmptySharedPtr(System.IntPtr psharedptr){
			if(psharedptr == System.IntPtr.Zero )
				return true;
			return MeshAdmin_isEmptySharedPtrIdentifier(psharedptr);
		}
		
		public static void DestroySharedPtr(System.IntPtr psharedptr)
		{
			if(psharedptr != System.IntPtr.Zero)
				MeshAdmin_destroyIdentifier(psharedptr);
		}
		
		/// <summary>
		/// Zeroing after destroy keeps this instance from releasing the handle twice.
		/// </summary>
		~Identifier()
		{
			lock(this) {
				if(_sharedPtr != System.IntPtr.Zero)
				{
					MeshAdmin_destroyIdentifier(_sharedPtr);
					_sharedPtr = System.IntPtr.Zero;
				}
			}
		}
		
		
		/**
		 * generic accessors
		 */
		
		
		public System.IntPtr SharedPtr { get { return _sharedPtr; } }
		
		
		/**
		 * properties
		 */
		
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_getNameIdentifier")]
		private static extern void MeshAdmin_getNameIdentifier(ref ArrayFromC retVal, System.IntPtr ptr);
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_setNameIdentifier")]
		private static extern void MeshAdmin_setNameIdentifier(System.IntPtr ptr,ArrayFromC Name);
		
		/// <summary>
		/// Reads fill an empty ArrayFromC by reference and convert it with DataAsString; writes
		/// build an ArrayFromC from the string and dispose it after the native setter returns.
		/// SteelGrade and MeshType work the same way.
		/// </summary>
		public string Name {
			get {
				var retVal = new ArrayFromC(0);
				MeshAdmin_getNameIdentifier( ref retVal, _sharedPtr );
				return ArrayFromCSpecialization.DataAsString(retVal, ()=>this.Name);
			}
			set {
				var cpp_Name = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref cpp_Name, value);
				MeshAdmin_setNameIdentifier( _sharedPtr,cpp_Name);
				cpp_Name.Dispose();
			}
		}
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_getSteelGradeIdentifier")]
		private static extern void MeshAdmin_getSteelGradeIdentifier(ref ArrayFromC retVal, System.IntPtr ptr);
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_setSteelGradeIdentifier")]
		private static extern void MeshAdmin_setSteelGradeIdentifier(System.IntPtr ptr,ArrayFromC SteelGrade);
		
		public string SteelGrade {
			get {
				var retVal = new ArrayFromC(0);
				MeshAdmin_getSteelGradeIdentifier( ref retVal, _sharedPtr );
				return ArrayFromCSpecialization.DataAsString(retVal, ()=>this.SteelGrade);
			}
			set {
				var cpp_SteelGrade = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref cpp_SteelGrade, value);
				MeshAdmin_setSteelGradeIdentifier( _sharedPtr,cpp_SteelGrade);
				cpp_SteelGrade.Dispose();
			}
		}
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_getMeshTypeIdentifier")]
		private static extern void MeshAdmin_getMeshTypeIdentifier(ref ArrayFromC retVal, System.IntPtr ptr);
		[DllImport ("dkse-x64.dll",CharSet = CharSet.Unicode,EntryPoint="MeshAdmin_setMeshTypeIdentifier")]
		private static extern void MeshAdmin_setMeshTypeIdentifier(System.IntPtr ptr,ArrayFromC MeshType);
		
		/// <summary>
		/// Last field compared by Equals, so it is read only when Name and SteelGrade already
		/// match.
		/// </summary>
		public string MeshType {
			get {
				var retVal = new ArrayFromC(0);
				MeshAdmin_getMeshTypeIdentifier( ref retVal, _sharedPtr );
				return ArrayFromCSpecialization.DataAsString(retVal, ()=>this.MeshType);
			}
			set {
				var cpp_MeshType = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref cpp_MeshType, value);
				MeshAdmin_setMeshTypeIdentifier( _sharedPtr,cpp_MeshType);
				cpp_MeshType.Dispose();
			}
		}
	}
}
