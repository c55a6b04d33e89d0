/*
 * Wraps a native object from dkse-x64.dll that holds an integer count and a string of elements.
 * Both are exposed as properties that read and write native memory on every access. The only
 * managed state is the handle in _sharedPtr. The parameterless constructor creates a fresh native
 * object and then applies DefaultGeneralCubeModel, while the IntPtr constructor adopts an existing
 * handle. Either way the finalizer destroys whatever handle the instance holds, and clones and
 * non-owned copies come from separate native calls.
 */
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;
using System.Reflection;
using System.Linq.Expressions;
namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
	[Serializable]
	public class GeneralCubeModel : IEquatable<GeneralCubeModel>, IHasSharedPtr, ICloneable
	{
		/// <summary>
		/// Handle to the native object. Every property passes it to the native getter or setter, so
		/// it must be set before any property is touched.
		/// </summary>
		protected IntPtr _sharedPtr;
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeGeneralCubeModel();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeCopyGeneralCubeModel(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeCloneGeneralCubeModel(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr DialogConfiguration_makeEmptySharedPtrGeneralCubeModel();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_isEmptySharedPtrGeneralCubeModel(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_destroyGeneralCubeModel(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int DialogConfiguration_getCountElementsGeneralCubeModel(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setCountElementsGeneralCubeModel(IntPtr ptr, int CountElements);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_getElementsGeneralCubeModel(ref ArrayFromC retVal, IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setElementsGeneralCubeModel(IntPtr ptr, ArrayFromC Elements);

		/// <summary>
		/// Found by name and invoked by the parameterless constructor once the native object
		/// exists. It is not called for wrappers built from an existing pointer.
		/// </summary>
		public void DefaultGeneralCubeModel()
		{
			CountElements = 0;
			Elements = "";
		}
		/// <summary>
		/// Compares by reading both properties from each native object, so two wrappers around
		/// different handles are equal when their count and element string match.
		/// </summary>
		public bool Equals(GeneralCubeModel other)
		{
			if(!CountElements.Equals(other.CountElements)) return false;
			if(!Elements.Equals(other.Elements)) return false;
			return true;
		}
		/// <summary>
		/// Returns null when no handle is held. Otherwise the new instance owns the native clone
		/// and frees it in its own finalizer.
		/// </summary>
		public GeneralCubeModel MakeClone(){
			if(_sharedPtr == IntPtr.Zero) { return null; }
			return new GeneralCubeModel( DialogConfiguration_makeCloneGeneralCubeModel(_sharedPtr) ); }
		/// <summary>
		/// Hides Object.MemberwiseClone so a field copy cannot produce two wrappers that would both
		/// destroy the same handle.
		/// </summary>
		private object MemberwiseClone(){ throw new Exception("Can not memberwise clone! Use MakeClone instead.");}
		public object Clone(){ return MakeClone(); }
		public static IntPtr CreateNonOwnedEmptySharedPtr(){ return DialogConfiguration_makeEmptySharedPtrGeneralCubeModel(); }
		/// <summary>
		/// The handle is assigned first because the default method's property setters write through
		/// _sharedPtr.
		/// </summary>
		public GeneralCubeModel() { 
			_sharedPtr = DialogConfiguration_makeGeneralCubeModel();
			MethodInfo PostC = GetType().GetMethod("DefaultGeneralCubeModel");
			if(PostC != null) { PostC.Invoke(this, null); }
		}
		/// <summary>
		/// Takes the pointer as given, with no defaults applied. This instance's finalizer will
		/// destroy it.
		/// </summary>
		public GeneralCubeModel(IntPtr psharedptr)  { 
			_sharedPtr = psharedptr;
		}
		/// <summary>
		/// The returned pointer is stored in no wrapper, so no finalizer here releases it. A zero
		/// handle yields IntPtr.Zero without a native call.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr(){ 
			if(_sharedPtr != IntPtr.Zero) {
				return DialogConfiguration_makeCopyGeneralCubeModel(_sharedPtr);
			} else { return IntPtr.Zero; }
		}
		/// <summary>
		/// Short-circuits, so IntPtr.Zero returns true without reaching the native check. Only a
		/// non-zero pointer is passed to the DLL.
		/// </summary>
		public static bool IsEmptySharedPtr(IntPtr psharedptr){ 
			return ( (psharedptr != IntPtr.Zero) && DialogConfiguration_isEmptySharedPtrGeneralCubeModel(psharedptr) ) || (psharedptr == IntPtr.Zero);
		}
		public static void DestroySharedPtr(IntPtr psharedptr){ 
			if(psharedptr != IntPtr.Zero) { DialogConfiguration_destroyGeneralCubeModel(psharedptr); }
		}
		/// <summary>
		/// Clears the field after destroying the handle so a second pass does not destroy it again.
		/// </summary>
		~GeneralCubeModel() { 
			lock (this) {
					if(_sharedPtr != IntPtr.Zero) { 
						DialogConfiguration_destroyGeneralCubeModel(_sharedPtr);
						_sharedPtr = IntPtr.Zero;
					}
				}
			}
		public IntPtr SharedPtr{
			get{ return _sharedPtr;} }
		public int CountElements{
			get { return DialogConfiguration_getCountElementsGeneralCubeModel(_sharedPtr);}
			set { DialogConfiguration_setCountElementsGeneralCubeModel(_sharedPtr, value); } }
		public string Elements{
			get { 
				// The native call fills the struct by reference, and the result is then converted
				// to a string.
				ArrayFromC tempretVal = new ArrayFromC(0);
				DialogConfiguration_getElementsGeneralCubeModel(ref tempretVal, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString( tempretVal, () => Elements );
			}
			set {
				// The string is copied into a temporary native array that is disposed only after
				// the native setter has returned.
				ArrayFromC tempValue = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref tempValue, value);
				DialogConfiguration_setElementsGeneralCubeModel(_sharedPtr, tempValue);
				tempValue.Dispose();
			} }
	}
}
