/*
 * Wraps a native bar-shape object, which lives in a DLL and is reached through an opaque handle,
 * and exposes its scalar settings and three child lists as .NET properties. Every property read or
 * write is a direct P/Invoke call on the handle, so nothing is cached on the managed side. A
 * wrapper either creates its native object in the parameterless constructor or adopts a handle
 * passed to it, and its finalizer destroys that handle. List getters return a ListWrapper that
 * gets its own copy handle plus the native add, clear, insert, remove and removeAt calls. List
 * setters send the whole list down in one call.
 */
using System; // for IntPtr..
using System.Collections.Generic; // for the List<T>
using System.Reflection; // for the Clone thingy
using System.Runtime.InteropServices;
using System.Linq;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.Mesh
{
	[Serializable]
	public class BarShape : Fensarex.StrakonInterfaces.Core.Object , System.IEquatable<BarShape>, IHasSharedPtr, System.ICloneable
	{
		#region LowLevel bindings from ntv_wrappers.h
		/// <summary>
		/// Every entry point takes the handle as its first argument, except the list getters, which
		/// take the result array first, and returns ints, doubles or bools by value.
		/// </summary>
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_makeBarShape", CharSet = CharSet.Unicode)]
		private static extern IntPtr Mesh_makeBarShape();
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_makeCopyBarShape", CharSet = CharSet.Unicode)]
		private static extern IntPtr Mesh_makeCopyBarShape(IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_makeCloneBarShape", CharSet = CharSet.Unicode)]
		private static extern IntPtr Mesh_makeCloneBarShape(IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_makeEmptySharedPtrBarShape", CharSet = CharSet.Unicode)]
		private static extern IntPtr Mesh_makeEmptySharedPtrBarShape();
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_isEmptySharedPtrBarShape", CharSet = CharSet.Unicode)]
		private static extern bool Mesh_isEmptySharedPtrBarShape(IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_destroyBarShape", CharSet = CharSet.Unicode)]
		private static extern void Mesh_destroyBarShape(IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_getSteelGradeBarShape", CharSet = CharSet.Unicode)]
		private static extern int Mesh_getSteelGradeBarShape(IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_setSteelGradeBarShape", CharSet = CharSet.Unicode)]
		private static extern void Mesh_setSteelGradeBarShape(IntPtr ptr, int SteelGrade);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_getBentDirectionBarShape", CharSet = CharSet.Unicode)]
		private static extern int Mesh_getBentDirectionBarShape(IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_setBentDirectionBarShape", CharSet = CharSet.Unicode)]
		private static extern void Mesh_setBentDirectionBarShape(IntPtr ptr, int BentDirection);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_getDiameterBentFormBarShape", CharSet = CharSet.Unicode)]
		private static extern double Mesh_getDiameterBentFormBarShape(IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_setDiameterBentFormBarShape", CharSet = CharSet.Unicode)]
		private static extern void Mesh_setDiameterBentFormBarShape(IntPtr ptr, double DiameterBentForm);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_getStartHookBarShape", CharSet = CharSet.Unicode)]
		private static extern int Mesh_getStartHookBarShape(IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_setStartHookBarShape", CharSet = CharSet.Unicode)]
		private static extern void Mesh_setStartHookBarShape(IntPtr ptr, int StartHook);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_getEndHookBarShape", CharSet = CharSet.Unicode)]
		private static extern int Mesh_getEndHookBarShape(IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_setEndHookBarShape", CharSet = CharSet.Unicode)]
		private static extern void Mesh_setEndHookBarShape(IntPtr ptr, int EndHook);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_resizeLegsBarShape", CharSet = CharSet.Unicode)]
		private static extern void Mesh_resizeLegsBarShape(IntPtr ptr, int newSize);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_addLegsBarShape", CharSet = CharSet.Unicode)]
		private static extern void Mesh_addLegsBarShape( IntPtr ptr, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_clearLegsBarShape", CharSet = CharSet.Unicode)]
		private static extern void Mesh_clearLegsBarShape(IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_insertLegsBarShape", CharSet = CharSet.Unicode)]
		private static extern void Mesh_insertLegsBarShape(IntPtr ptr, int idx, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_removeLegsBarShape", CharSet = CharSet.Unicode)]
		private static extern bool Mesh_removeLegsBarShape(IntPtr ptr, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_removeAtLegsBarShape", CharSet = CharSet.Unicode)]
		private static extern void Mesh_removeAtLegsBarShape(IntPtr ptr, int idx);
		/// <summary>
		/// The list getters fill a caller-supplied ArrayFromC passed by ref, while the matching
		/// setters take the array by value.
		/// </summary>
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_getLegsBarShape", CharSet = CharSet.Unicode)]
		private static extern void Mesh_getLegsBarShape(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_setLegsBarShape", CharSet = CharSet.Unicode)]
		private static extern void Mesh_setLegsBarShape(IntPtr ptr, ArrayFromC Legs);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_resizePlaceUnBentBarsBarShape", CharSet = CharSet.Unicode)]
		private static extern void Mesh_resizePlaceUnBentBarsBarShape(IntPtr ptr, int newSize);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_addPlaceUnBentBarsBarShape", CharSet = CharSet.Unicode)]
		private static extern void Mesh_addPlaceUnBentBarsBarShape( IntPtr ptr, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_clearPlaceUnBentBarsBarShape", CharSet = CharSet.Unicode)]
		private static extern void Mesh_clearPlaceUnBentBarsBarShape(IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_insertPlaceUnBentBarsBarShape", CharSet = CharSet.Unicode)]
		private static extern void Mesh_insertPlaceUnBentBarsBarShape(IntPtr ptr, int idx, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_removePlaceUnBentBarsBarShape", CharSet = CharSet.Unicode)]
		private static extern bool Mesh_removePlaceUnBentBarsBarShape(IntPtr ptr, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_removeAtPlaceUnBentBarsBarShape", CharSet = CharSet.Unicode)]
		private static extern void Mesh_removeAtPlaceUnBentBarsBarShape(IntPtr ptr, int idx);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_getPlaceUnBentBarsBarShape", CharSet = CharSet.Unicode)]
		private static extern void Mesh_getPlaceUnBentBarsBarShape(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_setPlaceUnBentBarsBarShape", CharSet = CharSet.Unicode)]
		private static extern void Mesh_setPlaceUnBentBarsBarShape(IntPtr ptr, ArrayFromC PlaceUnBentBars);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_resizeRadiusUnBentBarsBarShape", CharSet = CharSet.Unicode)]
		private static extern void Mesh_resizeRadiusUnBentBarsBarShape(IntPtr ptr, int newSize);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_addRadiusUnBentBarsBarShape", CharSet = CharSet.Unicode)]
		private static extern void Mesh_addRadiusUnBentBarsBarShape( IntPtr ptr, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_clearRadiusUnBentBarsBarShape", CharSet = CharSet.Unicode)]
		private static extern void Mesh_clearRadiusUnBentBarsBarShape(IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_insertRadiusUnBentBarsBarShape", CharSet = CharSet.Unicode)]
		private static extern void Mesh_insertRadiusUnBentBarsBarShape(IntPtr ptr, int idx, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_removeRadiusUnBentBarsBarShape", CharSet = CharSet.Unicode)]
		private static extern bool Mesh_removeRadiusUnBentBarsBarShape(IntPtr ptr, IntPtr objSharedPtr);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_removeAtRadiusUnBentBarsBarShape", CharSet = CharSet.Unicode)]
		private static extern void Mesh_removeAtRadiusUnBentBarsBarShape(IntPtr ptr, int idx);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_getRadiusUnBentBarsBarShape", CharSet = CharSet.Unicode)]
		private static extern void Mesh_getRadiusUnBentBarsBarShape(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_setRadiusUnBentBarsBarShape", CharSet = CharSet.Unicode)]
		private static extern void Mesh_setRadiusUnBentBarsBarShape(IntPtr ptr, ArrayFromC RadiusUnBentBars);
		#endregion
		/// <summary>
		/// Compares the eight values in declaration order and returns false at the first mismatch,
		/// so SteelGrade 3 against 4 returns before any list is built. The list checks use
		/// ListWrapper.Equals on freshly built wrappers, and each of those calls native code and
		/// takes a copy handle. The other object must not be null, because its properties are read
		/// directly.
		/// </summary>
		public bool Equals(BarShape other)
		{
			if (!this.SteelGrade.Equals(other.SteelGrade))
				return false;
			if (!this.BentDirection.Equals(other.BentDirection))
				return false;
			if (!this.DiameterBentForm.Equals(other.DiameterBentForm))
				return false;
			if (!this.StartHook.Equals(other.StartHook))
				return false;
			if (!this.EndHook.Equals(other.EndHook))
				return false;
			if (!this.Legs.Equals(other.Legs))
				return false;
			if (!this.PlaceUnBentBars.Equals(other.PlaceUnBentBars))
				return false;
			if (!this.RadiusUnBentBars.Equals(other.RadiusUnBentBars))
				return false;
			return true;
		}

		/// <summary>
		/// Returns null when this wrapper holds no handle. Otherwise the new wrapper adopts the
		/// handle from the native clone call, so each wrapper's finalizer destroys only its own
		/// handle.
		/// </summary>
		public new BarShape MakeClone()
		{
			if (_sharedPtr == IntPtr.Zero)
				return null;
			IntPtr newSharedPtr = Mesh_makeCloneBarShape(_sharedPtr);
			return new BarShape(newSharedPtr);
		}
		/// <summary>
		/// Hides the inherited MemberwiseClone inside the class with a method that only throws. A
		/// shallow copy would share the handle, and both finalizers would then destroy it.
		/// </summary>
		private new object MemberwiseClone()
		{
			throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		/// <summary>
		/// ICloneable entry point. Like MakeClone, it returns null rather than throwing when there
		/// is no handle.
		/// </summary>
		public new object Clone()
		{
			return MakeClone();
		}
		// this one is reserved for Clone, if you want to only clone e.g. the Core.Object parent of a derived class
		public new static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			// Touches no instance. The caller owns the returned handle and can release it with
			// DestroySharedPtr.
			return Mesh_makeEmptySharedPtrBarShape();
		}
					
		/// <summary>
		/// Base(IntPtr.Zero) gives the Core.Object part no handle, and the native BarShape made next becomes
		/// the single handle. DefaultObject runs before DefaultBarShape, so subclass defaults can
		/// override the base ones. Both are looked up on the runtime type, so a derived class can
		/// supply either by name.
		/// </summary>
		public BarShape()
			: base(IntPtr.Zero)
		{
			// The native object is created before the Default methods run, so they can already set
			// properties through the handle.
			_sharedPtr = Mesh_makeBarShape();
			// this looks really ugly, but simply calls DefaultXxx on the resulting type, to conviniently place defaults
			var funcDefault = GetType().GetMethod("DefaultObject");
			// GetMethod(string) finds only public methods and throws AmbiguousMatchException if
			// the name is overloaded. Invoke with null arguments throws if the found method takes
			// parameters.
			if (funcDefault != null)
				funcDefault.Invoke(this, null);
						// this looks really ugly, but simply calls DefaultXxx on the resulting type, to conviniently place defaults
			var funcSubclassDefault = GetType().GetMethod("DefaultBarShape");
			if (funcSubclassDefault != null)
				funcSubclassDefault.Invoke(this, null);
		}
		/// <summary>
		/// Adopts the handle as is, without a copy, and the finalizer will destroy it, so the
		/// caller must not destroy it too. IntPtr.Zero gives a wrapper whose MakeClone returns null
		/// and whose finalizer does nothing.
		/// </summary>
		public BarShape(IntPtr psharedptr)
			: base(psharedptr)
		{
			_sharedPtr = psharedptr;
		}
		/// <summary>
		/// Returns a separate handle from the native copy call, not the clone call used by
		/// MakeClone. This wrapper does not track that handle, so whoever receives it must release
		/// it with DestroySharedPtr. A wrapper without a handle returns IntPtr.Zero.
		/// </summary>
		public new IntPtr CreateNonOwnedSharedPtr()
		{
			if (_sharedPtr != IntPtr.Zero)
				return Mesh_makeCopyBarShape(_sharedPtr);
			return IntPtr.Zero;
		}
				
		/// <summary>
		/// A zero pointer counts as empty without any native call. Any other pointer is passed to
		/// the native check.
		/// </summary>
		public new static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr != IntPtr.Zero)
				return Mesh_isEmptySharedPtrBarShape(psharedptr);
			else
				return true;
		}
				
		/// <summary>
		/// Does nothing for IntPtr.Zero; otherwise it releases the given handle, which must not be
		/// used afterwards.
		/// </summary>
		public new static void DestroySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr != IntPtr.Zero)
				Mesh_destroyBarShape(psharedptr);
		}

		~BarShape()
		{
			// Zeroing the field after destroying it means a second pass through this block skips
			// destruction. The lock serialises this with other code that locks on the same
			// instance.
			lock (this)
			{
				if (_sharedPtr != IntPtr.Zero)
				{
					Mesh_destroyBarShape(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
		}

		/// <summary>
		/// Each scalar property makes one native call per access with no managed copy, so reading
		/// SteelGrade twice asks the native object twice.
		/// </summary>
		public System.Int32 SteelGrade
		{
			get { return Mesh_getSteelGradeBarShape(_sharedPtr); }
			set { Mesh_setSteelGradeBarShape(_sharedPtr, value); }
		}

		public System.Int32 BentDirection
		{
			get { return Mesh_getBentDirectionBarShape(_sharedPtr); }
			set { Mesh_setBentDirectionBarShape(_sharedPtr, value); }
		}

		/// <summary>
		/// The only floating-point scalar. Equals compares it with Double.Equals, where NaN equals
		/// NaN and 0.0 equals -0.0.
		/// </summary>
		public System.Double DiameterBentForm
		{
			get { return Mesh_getDiameterBentFormBarShape(_sharedPtr); }
			set { Mesh_setDiameterBentFormBarShape(_sharedPtr, value); }
		}

		public System.Int32 StartHook
		{
			get { return Mesh_getStartHookBarShape(_sharedPtr); }
			set { Mesh_setStartHookBarShape(_sharedPtr, value); }
		}

		public System.Int32 EndHook
		{
			get { return Mesh_getEndHookBarShape(_sharedPtr); }
			set { Mesh_setEndHookBarShape(_sharedPtr, value); }
		}

		public ListWrapper<Fensarex.StrakonInterfaces.Mesh.Leg> Legs
		{
			get
			{
				// The native getter fills this empty array, and DataAsListStructPtr turns its
				// element pointers into Leg objects through the first lambda.
				ArrayFromC array = new ArrayFromC(0);
				Mesh_getLegsBarShape(ref array, _sharedPtr);
				// The wrapper receives a fresh handle from CreateNonOwnedSharedPtr together with
				// the BarShape destroy call that matches it. Each editing lambda forwards to the
				// native Legs function of the same name, so list edits become native calls rather
				// than changes to a managed copy.
				ListWrapper<Fensarex.StrakonInterfaces.Mesh.Leg> retVal = array.DataAsListStructPtr<Fensarex.StrakonInterfaces.Mesh.Leg>(
					(intptr) => { return new Fensarex.StrakonInterfaces.Mesh.Leg(intptr); },
					CreateNonOwnedSharedPtr(),
					(intptr) => { Mesh_destroyBarShape(intptr); },
					(intptr,objSharedPtr) => { Mesh_addLegsBarShape(intptr,objSharedPtr); },
					(intptr) => { Mesh_clearLegsBarShape(intptr); },
					(intptr,idx,objSharedPtr) => { Mesh_insertLegsBarShape(intptr,idx,objSharedPtr); },
					(intptr,objSharedPtr) => { return Mesh_removeLegsBarShape(intptr,objSharedPtr); },
					(intptr,idx) => { Mesh_removeAtLegsBarShape(intptr,idx); }
				);
				return retVal;
			}
			set
			{
		ArrayFromC array = new ArrayFromC(0);
				// Only each element's SharedPtr goes into the array, so every element must hold a
				// live handle. The array is disposed only after the native set call has read it.
				array.ReadFromListStructPtr<Fensarex.StrakonInterfaces.Mesh.Leg>( value, (structPtr) => { return structPtr.SharedPtr; } );
				Mesh_setLegsBarShape(_sharedPtr,array);
				array.Dispose();
			}
		}
		/// <summary>
		/// Passes newSize to the native list unchanged; what growing or shrinking does to the
		/// elements is decided natively.
		/// </summary>
		public void ResizeLegs(int newSize)
		{
			Mesh_resizeLegsBarShape(_sharedPtr, newSize);
		}

		public ListWrapper<Fensarex.StrakonInterfaces.Mesh.PlaceUnBentBar> PlaceUnBentBars
		{
			get
			{
				ArrayFromC array = new ArrayFromC(0);
				Mesh_getPlaceUnBentBarsBarShape(ref array, _sharedPtr);
				// Same pattern as Legs but bound to the PlaceUnBentBars native functions. Pairing
				// a lambda here with a function from another list would make edits go to the wrong
				// native list.
				ListWrapper<Fensarex.StrakonInterfaces.Mesh.PlaceUnBentBar> retVal = array.DataAsListStructPtr<Fensarex.StrakonInterfaces.Mesh.PlaceUnBentBar>(
					(intptr) => { return new Fensarex.StrakonInterfaces.Mesh.PlaceUnBentBar(intptr); },
					CreateNonOwnedSharedPtr(),
					(intptr) => { Mesh_destroyBarShape(intptr); },
					(intptr,objSharedPtr) => { Mesh_addPlaceUnBentBarsBarShape(intptr,objSharedPtr); },
					(intptr) => { Mesh_clearPlaceUnBentBarsBarShape(intptr); },
					(intptr,idx,objSharedPtr) => { Mesh_insertPlaceUnBentBarsBarShape(intptr,idx,objSharedPtr); },
					(intptr,objSharedPtr) => { return Mesh_removePlaceUnBentBarsBarShape(intptr,objSharedPtr); },
					(intptr,idx) => { Mesh_removeAtPlaceUnBentBarsBarShape(intptr,idx); }
				);
				return retVal;
			}
			set
			{
		ArrayFromC array = new ArrayFromC(0);
				// Reads SharedPtr from each PlaceUnBentBar, then hands the array to the native
				// setter before disposing it.
				array.ReadFromListStructPtr<Fensarex.StrakonInterfaces.Mesh.PlaceUnBentBar>( value, (structPtr) => { return structPtr.SharedPtr; } );
				Mesh_setPlaceUnBentBarsBarShape(_sharedPtr,array);
				array.Dispose();
			}
		}
		/// <summary>
		/// Forwards newSize to the native PlaceUnBentBars list unchanged.
		/// </summary>
		public void ResizePlaceUnBentBars(int newSize)
		{
			Mesh_resizePlaceUnBentBarsBarShape(_sharedPtr, newSize);
		}

		public ListWrapper<Fensarex.StrakonInterfaces.Mesh.RadiusUnBentBar> RadiusUnBentBars
		{
			get
			{
				ArrayFromC array = new ArrayFromC(0);
				Mesh_getRadiusUnBentBarsBarShape(ref array, _sharedPtr);
				// Elements come back as RadiusUnBentBar wrappers built from each element pointer
				// by the first lambda.
				ListWrapper<Fensarex.StrakonInterfaces.Mesh.RadiusUnBentBar> retVal = array.DataAsListStructPtr<Fensarex.StrakonInterfaces.Mesh.RadiusUnBentBar>(
					(intptr) => { return new Fensarex.StrakonInterfaces.Mesh.RadiusUnBentBar(intptr); },
					CreateNonOwnedSharedPtr(),
					(intptr) => { Mesh_destroyBarShape(intptr); },
					(intptr,objSharedPtr) => { Mesh_addRadiusUnBentBarsBarShape(intptr,objSharedPtr); },
					(intptr) => { Mesh_clearRadiusUnBentBarsBarShape(intptr); },
					(intptr,idx,objSharedPtr) => { Mesh_insertRadiusUnBentBarsBarShape(intptr,idx,objSharedPtr); },
					(intptr,objSharedPtr) => { return Mesh_removeRadiusUnBentBarsBarShape(intptr,objSharedPtr); },
					(intptr,idx) => { Mesh_removeAtRadiusUnBentBarsBarShape(intptr,idx); }
				);
				return retVal;
			}
			set
			{
		ArrayFromC array = new ArrayFromC(0);
				// Uses RadiusUnBentBar.SharedPtr, so an element made with its parameterless
				// constructor contributes the native handle it created.
				array.ReadFromListStructPtr<Fensarex.StrakonInterfaces.Mesh.RadiusUnBentBar>( value, (structPtr) => { return structPtr.SharedPtr; } );
				Mesh_setRadiusUnBentBarsBarShape(_sharedPtr,array);
				array.Dispose();
			}
		}
		/// <summary>
		/// Forwards newSize to the native RadiusUnBentBars list unchanged.
		/// </summary>
		public void ResizeRadiusUnBentBars(int newSize)
		{
			Mesh_resizeRadiusUnBentBarsBarShape(_sharedPtr, newSize);
		}
	}
}
