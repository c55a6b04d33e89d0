/*
 * Wraps a native line-attribute object held through an opaque handle, and forwards every property
 * read or write to an exported native function with nothing cached on the managed side. The
 * default constructor creates the handle, or the IntPtr constructor adopts one, and the finalizer
 * destroys whichever handle the instance holds. MakeClone and Clone return a new wrapper that owns
 * a native clone. CreateNonOwnedSharedPtr and CreateNonOwnedEmptySharedPtr hand out raw handles
 * that no wrapper tracks. Equals compares the four attribute values read through the getters, not
 * the handles.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.DrawingData; 

namespace Fensarex.StrakonInterfaces.DrawingData 
{	

	[Serializable]
	public class LineAttrib : IEquatable<LineAttrib>, IHasSharedPtr, ICloneable
	{	
		/// <summary>
		/// Native handle this wrapper owns; zero means none, and every native call below takes it
		/// as the object to act on.
		/// </summary>
		protected IntPtr _sharedPtr;
		
		/// <summary>
		/// Stops at the first differing value, so two wrappers around different handles are equal
		/// when Linetype, Pen, Material and OrthogonalSurfaceQualityId all match.
		/// </summary>
		public bool Equals(LineAttrib other) 
		{
			if(!(Linetype.Equals(other.Linetype))) { return false; }
			if(!(Pen.Equals(other.Pen))) { return false; }
			if(!(Material.Equals(other.Material))) { return false; }
			if(!(OrthogonalSurfaceQualityId.Equals(other.OrthogonalSurfaceQualityId))) { return false; }
			return true;
		}

		public LineAttrib MakeClone()
		{
			// With no handle there is nothing to clone, so null is returned here and passed on by
			// Clone as well.
			if(this.SharedPtr == IntPtr.Zero) {return null;}
			// The new wrapper adopts the cloned handle through the IntPtr constructor, so that
			// wrapper's finalizer frees it.
			return new LineAttrib(DrawingData_makeCloneLineAttrib(this.SharedPtr));
		}
		//This prevents any memberwise copy or clone
		private new object MemberwiseClone() {
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}	
		public object Clone() {return this.MakeClone();}
		
		/// <summary>
		/// The returned handle is held by no wrapper; release it with DestroySharedPtr or give it
		/// an owner by passing it to the IntPtr constructor.
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr() {return DrawingData_makeEmptySharedPtrLineAttrib();}
		#region Auto_Generated_Methods 

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern System.IntPtr DrawingData_makeLineAttrib() ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern System.IntPtr DrawingData_makeCopyLineAttrib(System.IntPtr ptr) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern System.IntPtr DrawingData_makeCloneLineAttrib(System.IntPtr ptr) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern System.IntPtr DrawingData_makeEmptySharedPtrLineAttrib() ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern bool DrawingData_isEmptySharedPtrLineAttrib(System.IntPtr ptr) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern void DrawingData_destroyLineAttrib(System.IntPtr ptr) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern int DrawingData_getLinetypeLineAttrib(System.IntPtr ptr) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern void DrawingData_setLinetypeLineAttrib(System.IntPtr ptr, int Linetype) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern int DrawingData_getPenLineAttrib(System.IntPtr ptr) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern void DrawingData_setPenLineAttrib(System.IntPtr ptr, int Pen) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern int DrawingData_getMaterialLineAttrib(System.IntPtr ptr) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern void DrawingData_setMaterialLineAttrib(System.IntPtr ptr, int Material) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern int DrawingData_getOrthogonalSurfaceQualityIdLineAttrib(System.IntPtr ptr) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern void DrawingData_setOrthogonalSurfaceQualityIdLineAttrib(System.IntPtr ptr, int OrthogonalSurfaceQualityId) ;

		public LineAttrib () 
		{
			// Creates the native object first, so the hook and the setter below act on a live
			// handle.
			this._sharedPtr = DrawingData_makeLineAttrib();
			
			// Looks up a public method by this name on the runtime type, which may be a derived
			// class, and invokes it with no arguments only if one exists.
			MethodInfo init1 = this.GetType().GetMethod("DefaultLineAttrib");
			if(init1 != null){init1.Invoke(this, null);} 
			
			// Runs after the hook, so a new instance always starts with -1 here whatever the hook
			// set.
			this.OrthogonalSurfaceQualityId = -1;
		}

		/// <summary>
		/// Adopts the given handle without copying it; the finalizer will destroy it, so destroying
		/// it elsewhere as well would release it twice.
		/// </summary>
		public LineAttrib (IntPtr psharedptr) 
		{
			this._sharedPtr = psharedptr; 
		}
		
		public IntPtr CreateNonOwnedSharedPtr() 
		{
			if(this.SharedPtr != IntPtr.Zero)
			{
				// Makes a separate native copy handle that this wrapper does not track; the caller
				// owns it and can free it through DestroySharedPtr.
				return DrawingData_makeCopyLineAttrib(this.SharedPtr);
			}
			return IntPtr.Zero;
		}
		
		public static bool IsEmptySharedPtr(IntPtr psharedptr) 
		{
			// A zero handle counts as empty without calling native code; any other handle is
			// judged by the native side.
			if(psharedptr == IntPtr.Zero){return true;}
			return DrawingData_isEmptySharedPtrLineAttrib(psharedptr);
		}
		
		public static void DestroySharedPtr(IntPtr psharedptr) 
		{
			// A zero handle makes no native call.
			if(psharedptr != IntPtr.Zero)
			{
				DrawingData_destroyLineAttrib(psharedptr);
			}
		}
		
		~LineAttrib ()
		{
			// The field is cleared after destruction, so a second pass finds zero and does not
			// destroy the same handle again.
			lock(this)
			{
				if(this._sharedPtr != IntPtr.Zero)
				{
					DrawingData_destroyLineAttrib(_sharedPtr);
					this._sharedPtr = IntPtr.Zero;
				}
			}
		}
		
		/* Public Properties */
		
		public IntPtr SharedPtr 
		{
			get {return _sharedPtr;}
		}
		public int Linetype 
		{
			// Each get and set goes to the native object on every access, so a value set here is
			// what the next get and Equals see.
			get { return DrawingData_getLinetypeLineAttrib(this._sharedPtr); }
			set { DrawingData_setLinetypeLineAttrib(this._sharedPtr, value); }
		}
		public int Pen 
		{
			get { return DrawingData_getPenLineAttrib(this._sharedPtr); }
			set { DrawingData_setPenLineAttrib(this._sharedPtr, value); }
		}
		public int Material 
		{
			get { return DrawingData_getMaterialLineAttrib(this._sharedPtr); }
			set { DrawingData_setMaterialLineAttrib(this._sharedPtr, value); }
		}
		public int OrthogonalSurfaceQualityId 
		{
			get { return DrawingData_getOrthogonalSurfaceQualityIdLineAttrib(this._sharedPtr); }
			set { DrawingData_setOrthogonalSurfaceQualityIdLineAttrib(this._sharedPtr, value); }
		}
		#endregion 
	}
}
