/*
 * Wraps a native text-attribute object through an opaque handle, and forwards Pen, Height and
 * FontIndex to exported native getters and setters on every access. The default constructor
 * creates the native object and runs an optional DefaultTextAttrib hook. The IntPtr constructor
 * adopts an existing handle, and the finalizer destroys whatever handle remains. MakeClone returns
 * a new owning wrapper, while the non-owned helpers return raw handles that no wrapper tracks.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.DrawingData; 

namespace Fensarex.StrakonInterfaces.DrawingData 
{	

	[Serializable]
	public class TextAttrib : IEquatable<TextAttrib>, IHasSharedPtr, ICloneable
	{	
		/// <summary>
		/// Owned native handle; it is zero after finalization.
		/// </summary>
		protected IntPtr _sharedPtr;
		
		/// <summary>
		/// Height is a double compared exactly, so heights of 2.5 and 2.5000001 are unequal, while
		/// Pen and FontIndex compare as ints.
		/// </summary>
		public bool Equals(TextAttrib other) 
		{
			if(!(Pen.Equals(other.Pen))) { return false; }
			if(!(Height.Equals(other.Height))) { return false; }
			if(!(FontIndex.Equals(other.FontIndex))) { return false; }
			return true;
		}

		public TextAttrib MakeClone()
		{
			// Without a handle there is no clone, so null goes back to callers of MakeClone and
			// Clone.
			if(this.SharedPtr == IntPtr.Zero) {return null;}
			return new TextAttrib(DrawingData_makeCloneTextAttrib(this.SharedPtr));
		}
		//This prevents any memberwise copy or clone
		private new object MemberwiseClone() {
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}	
		public object Clone() {return this.MakeClone();}
		
		public static IntPtr CreateNonOwnedEmptySharedPtr() {return DrawingData_makeEmptySharedPtrTextAttrib();}
		#region Auto_Generated_Methods 

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern System.IntPtr DrawingData_makeTextAttrib() ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern System.IntPtr DrawingData_makeCopyTextAttrib(System.IntPtr ptr) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern System.IntPtr DrawingData_makeCloneTextAttrib(System.IntPtr ptr) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern System.IntPtr DrawingData_makeEmptySharedPtrTextAttrib() ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern bool DrawingData_isEmptySharedPtrTextAttrib(System.IntPtr ptr) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern void DrawingData_destroyTextAttrib(System.IntPtr ptr) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern int DrawingData_getPenTextAttrib(System.IntPtr ptr) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern void DrawingData_setPenTextAttrib(System.IntPtr ptr, int Pen) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern double DrawingData_getHeightTextAttrib(System.IntPtr ptr) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern void DrawingData_setHeightTextAttrib(System.IntPtr ptr, double Height) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern int DrawingData_getFontIndexTextAttrib(System.IntPtr ptr) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern void DrawingData_setFontIndexTextAttrib(System.IntPtr ptr, int FontIndex) ;

		public TextAttrib () 
		{
			this._sharedPtr = DrawingData_makeTextAttrib();
			
			// Runs only if the runtime type exposes a public DefaultTextAttrib; unlike LineAttrib,
			// no value is forced afterwards.
			MethodInfo init1 = this.GetType().GetMethod("DefaultTextAttrib");
			if(init1 != null){init1.Invoke(this, null);} 
			
		}

		/// <summary>
		/// The wrapper takes ownership, and its finalizer destroys this handle.
		/// </summary>
		public TextAttrib (IntPtr psharedptr) 
		{
			this._sharedPtr = psharedptr; 
		}
		
		public IntPtr CreateNonOwnedSharedPtr() 
		{
			if(this.SharedPtr != IntPtr.Zero)
			{
				// Returns a separate copy handle that the caller must release, since this wrapper
				// keeps only its own.
				return DrawingData_makeCopyTextAttrib(this.SharedPtr);
			}
			return IntPtr.Zero;
		}
		
		public static bool IsEmptySharedPtr(IntPtr psharedptr) 
		{
			// Zero is treated as empty without calling native code.
			if(psharedptr == IntPtr.Zero){return true;}
			return DrawingData_isEmptySharedPtrTextAttrib(psharedptr);
		}
		
		public static void DestroySharedPtr(IntPtr psharedptr) 
		{
			// Zero is skipped, so only nonzero handles reach the native destroy call.
			if(psharedptr != IntPtr.Zero)
			{
				DrawingData_destroyTextAttrib(psharedptr);
			}
		}
		
		~TextAttrib ()
		{
			lock(this)
			{
				// The field is cleared after destruction, so this wrapper never frees the handle
				// twice.
				if(this._sharedPtr != IntPtr.Zero)
				{
					DrawingData_destroyTextAttrib(_sharedPtr);
					this._sharedPtr = IntPtr.Zero;
				}
			}
		}
		
		/* Public Properties */
		
		public IntPtr SharedPtr 
		{
			// Exposes the raw handle without copying; it stays owned by this wrapper.
			get {return _sharedPtr;}
		}
		public int Pen 
		{
			// No caching: every get and set crosses into native code for the current handle.
			get { return DrawingData_getPenTextAttrib(this._sharedPtr); }
			set { DrawingData_setPenTextAttrib(this._sharedPtr, value); }
		}
		public double Height 
		{
			get { return DrawingData_getHeightTextAttrib(this._sharedPtr); }
			set { DrawingData_setHeightTextAttrib(this._sharedPtr, value); }
		}
		public int FontIndex 
		{
			get { return DrawingData_getFontIndexTextAttrib(this._sharedPtr); }
			set { DrawingData_setFontIndexTextAttrib(this._sharedPtr, value); }
		}
		#endregion 
	}
}
