/*
 * Wraps a native template object through an opaque handle inherited from the Core.Object base, and
 * forwards each property to an exported native function. Scalar values pass straight through. The
 * Path string is marshalled through an ArrayFromC buffer, and OffsetCoord is exchanged as a
 * Point2D handle, with zero meaning no offset. Construction runs the optional DefaultObject hook
 * before DefaultTemplate, the IntPtr constructor adopts an existing handle, and the finalizer
 * destroys it. The handle helpers hide same-named base members, so they apply only through a
 * Template-typed reference.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.DrawingData; 

namespace Fensarex.StrakonInterfaces.DrawingData 
{	

	[Serializable]
	public class Template : Fensarex.StrakonInterfaces.Core.Object,IEquatable<Template>, IHasSharedPtr, ICloneable
	{	
		
		/// <summary>
		/// Mode, Path, Scale and Angle are compared with exact Equals, so a Scale of 0.1+0.2
		/// differs from one of 0.3, while two NaN values compare equal under double.Equals.
		/// </summary>
		public bool Equals(Template other) 
		{
			if(!(Mode.Equals(other.Mode))) { return false; }
			if(!(Path.Equals(other.Path))) { return false; }
			if(!(Scale.Equals(other.Scale))) { return false; }
			if(!(Angle.Equals(other.Angle))) { return false; }
			// One side with an offset and one without differ; for example this instance with no
			// offset against another that has one returns false here.
			if((OffsetCoord == null) != (other.OffsetCoord == null)) {return false;}
			// Reached only when both offsets are null or both are set, and only the both-set case
			// compares the points.
			if((OffsetCoord != null) && ((other.OffsetCoord != null) && !OffsetCoord.Equals(other.OffsetCoord))) { return false; }
			return true;
		}

		public Template MakeClone()
		{
			if(this.SharedPtr == IntPtr.Zero) {return null;}
			// Wraps the native clone in a new owning Template; a zero handle yields null instead.
			return new Template(DrawingData_makeCloneTemplate(this.SharedPtr));
		}
		//This prevents any memberwise copy or clone
		private new object MemberwiseClone() {
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}	
		public object Clone() {return this.MakeClone();}
		
		/// <summary>
		/// Hands out a raw empty handle that no wrapper tracks; give it an owner or release it with
		/// DestroySharedPtr.
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr() {return DrawingData_makeEmptySharedPtrTemplate();}
		#region Auto_Generated_Methods 

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern System.IntPtr DrawingData_makeTemplate() ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern System.IntPtr DrawingData_makeCopyTemplate(System.IntPtr ptr) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern System.IntPtr DrawingData_makeCloneTemplate(System.IntPtr ptr) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern System.IntPtr DrawingData_makeEmptySharedPtrTemplate() ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern bool DrawingData_isEmptySharedPtrTemplate(System.IntPtr ptr) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern void DrawingData_destroyTemplate(System.IntPtr ptr) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern int DrawingData_getModeTemplate(System.IntPtr ptr) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern void DrawingData_setModeTemplate(System.IntPtr ptr, int Mode) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern void DrawingData_getPathTemplate(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, System.IntPtr ptr) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern void DrawingData_setPathTemplate(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC Path) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern double DrawingData_getScaleTemplate(System.IntPtr ptr) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern void DrawingData_setScaleTemplate(System.IntPtr ptr, double Scale) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern double DrawingData_getAngleTemplate(System.IntPtr ptr) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern void DrawingData_setAngleTemplate(System.IntPtr ptr, double Angle) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern System.IntPtr DrawingData_getOffsetCoordTemplate(System.IntPtr ptr) ;

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll" , CharSet=CharSet.Unicode)]
		private static extern void DrawingData_setOffsetCoordTemplate(System.IntPtr ptr, System.IntPtr OffsetCoord) ;

		public Template () 
		{
			this._sharedPtr = DrawingData_makeTemplate();
			
			// Hooks run in this order, DefaultObject and then DefaultTemplate, each only if the
			// runtime type has a public method by that name, so the later hook can overwrite
			// values the earlier one set.
			MethodInfo init1 = this.GetType().GetMethod("DefaultObject");
			if(init1 != null){init1.Invoke(this, null);} 
			
			MethodInfo init2 = this.GetType().GetMethod("DefaultTemplate");
			if(init2 != null){init2.Invoke(this, null);} 
			
		}

		/// <summary>
		/// Adopts the handle as is; the finalizer will destroy it, so releasing it elsewhere too
		/// would free it twice.
		/// </summary>
		public Template (IntPtr psharedptr)
		{
			this._sharedPtr = psharedptr; 
		}
		
		/// <summary>
		/// Declared new, so it replaces the base member only for calls made on a Template-typed
		/// reference; the copy handle it returns is not tracked by this wrapper.
		/// </summary>
		public new IntPtr CreateNonOwnedSharedPtr() 
		{
			if(this.SharedPtr != IntPtr.Zero)
			{
				return DrawingData_makeCopyTemplate(this.SharedPtr);
			}
			return IntPtr.Zero;
		}
		
		public new static bool IsEmptySharedPtr(IntPtr psharedptr) 
		{
			// Zero is treated as empty without a native call.
			if(psharedptr == IntPtr.Zero){return true;}
			return DrawingData_isEmptySharedPtrTemplate(psharedptr);
		}
		
		public new static void DestroySharedPtr(IntPtr psharedptr) 
		{
			if(psharedptr != IntPtr.Zero)
			{
				DrawingData_destroyTemplate(psharedptr);
			}
		}
		
		~Template ()
		{
			// Zeroing after destruction keeps a repeated pass from freeing the handle twice.
			lock(this)
			{
				if(this._sharedPtr != IntPtr.Zero)
				{
					DrawingData_destroyTemplate(_sharedPtr);
					this._sharedPtr = IntPtr.Zero;
				}
			}
		}
		
		/* Public Properties */
		
		public int Mode 
		{
			get { return DrawingData_getModeTemplate(this._sharedPtr); }
			set { DrawingData_setModeTemplate(this._sharedPtr, value); }
		}
		public string Path 
		{
			get 
			{ 
				// The buffer starts empty; the native getter fills it with the path data, which
				// DataAsString turns into the returned string.
				Fensarex.StrakonInterfaces.Core.ArrayFromC retVal = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
				DrawingData_getPathTemplate(ref retVal, this._sharedPtr);
				return ArrayFromCSpecialization.DataAsString(retVal, () => this.Path);
			}
			set 
			{ 
				// The string is written into a temporary buffer, handed to native code by value,
				// and disposed as soon as the call returns.
				Fensarex.StrakonInterfaces.Core.ArrayFromC pathBuffer = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref pathBuffer, value);
				DrawingData_setPathTemplate(this._sharedPtr, pathBuffer);
				pathBuffer.Dispose();
			}
		}
		public double Scale 
		{
			// Scale and Angle pass to native code as doubles with no range check on this side.
			get { return DrawingData_getScaleTemplate(this._sharedPtr); }
			set { DrawingData_setScaleTemplate(this._sharedPtr, value); }
		}
		public double Angle 
		{
			get { return DrawingData_getAngleTemplate(this._sharedPtr); }
			set { DrawingData_setAngleTemplate(this._sharedPtr, value); }
		}
		public Fensarex.StrakonInterfaces.Geometry2D.Point2D OffsetCoord 
		{
			get { 
				IntPtr tempOfst;
				tempOfst = DrawingData_getOffsetCoordTemplate(this._sharedPtr);
				// A zero handle means no offset is set, and it surfaces as null rather than as a
				// wrapper around zero.
				if(tempOfst.Equals(IntPtr.Zero)){return null;}
				// Each read builds a new Point2D around the returned handle, so two reads give
				// distinct objects.
				return new Fensarex.StrakonInterfaces.Geometry2D.Point2D(tempOfst);
			}
			set {
				// Null clears the offset by passing zero; otherwise the point's own handle is
				// passed, and no copy is made here.
				if(value == null) {DrawingData_setOffsetCoordTemplate(this._sharedPtr, IntPtr.Zero); return;}
				DrawingData_setOffsetCoordTemplate(this._sharedPtr, value.SharedPtr);
			 }
		}
		#endregion 
	}
}
