/*
 * Wraps a native mesh-bar design object that holds two lists of Bar handles, the main bars and the
 * auxiliary bars, with the same handle lifecycle as the geometry wrappers. Each list getter
 * fetches the native array into an ArrayFromC and turns it into a ListWrapper. Edits to that
 * ListWrapper call the native add, clear, insert, remove and remove-at exports for the matching
 * list. Each setter works the other way: it collects every Bar's SharedPtr into an ArrayFromC,
 * hands the array to the native side, then disposes it. Resizing goes straight to the native side
 * by count.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.Mesh
{
	[Serializable()]
	public class DesignMeshBars : IEquatable<DesignMeshBars>, IHasSharedPtr, ICloneable
	{
		/// <summary>
		/// Native handle. When it is IntPtr.Zero, MakeClone returns null and
		/// CreateNonOwnedSharedPtr returns IntPtr.Zero.
		/// </summary>
		protected IntPtr _sharedPtr;

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr Mesh_makeDesignMeshBars();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr Mesh_makeCopyDesignMeshBars(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr Mesh_makeCloneDesignMeshBars(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr Mesh_makeEmptySharedPtrDesignMeshBars();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern bool Mesh_isEmptySharedPtrDesignMeshBars(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void Mesh_destroyDesignMeshBars(IntPtr ptr);


		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void Mesh_resizeMainBarsDesignMeshBars(IntPtr ptr, int newSize);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void Mesh_addMainBarsDesignMeshBars(IntPtr ptr, IntPtr objSharedPtr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void Mesh_clearMainBarsDesignMeshBars(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void Mesh_insertMainBarsDesignMeshBars(IntPtr ptr, int idx, IntPtr objSharedPtr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern bool Mesh_removeMainBarsDesignMeshBars(IntPtr ptr, IntPtr objSharedPtr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void Mesh_removeAtMainBarsDesignMeshBars(IntPtr ptr, int idx);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void Mesh_getMainBarsDesignMeshBars(ref ArrayFromC retVal, IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void Mesh_setMainBarsDesignMeshBars(IntPtr ptr, ArrayFromC MainBars);


		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void Mesh_resizeAuxBarsDesignMeshBars(IntPtr ptr, int newSize);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void Mesh_addAuxBarsDesignMeshBars(IntPtr ptr, IntPtr objSharedPtr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void Mesh_clearAuxBarsDesignMeshBars(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void Mesh_insertAuxBarsDesignMeshBars(IntPtr ptr, int idx, IntPtr objSharedPtr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern bool Mesh_removeAuxBarsDesignMeshBars(IntPtr ptr, IntPtr objSharedPtr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void Mesh_removeAtAuxBarsDesignMeshBars(IntPtr ptr, int idx);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void Mesh_getAuxBarsDesignMeshBars(ref ArrayFromC retVal, IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern void Mesh_setAuxBarsDesignMeshBars(IntPtr ptr, ArrayFromC AuxBars);


		/// <summary>
		/// Delegates to ListWrapper&lt;Bar&gt;.Equals for both lists, so each comparison runs both
		/// getters on both objects and builds four fresh list wrappers.
		/// </summary>
		public bool Equals(DesignMeshBars other)
		{
			if (!this.MainBars.Equals(other.MainBars))
			{
				return false;
			}
			if (!this.AuxBars.Equals(other.AuxBars))
			{
				return false;
			}
			return true;
		}

		public DesignMeshBars MakeClone()
		{
			if (_sharedPtr == IntPtr.Zero)
				return null;
			else
			{
				return new DesignMeshBars(Mesh_makeCloneDesignMeshBars(_sharedPtr));
			}
		}

		private new object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		public object Clone()
		{
			return MakeClone();
		}


		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return Mesh_makeEmptySharedPtrDesignMeshBars();
		}

		public DesignMeshBars()
		{
			_sharedPtr = Mesh_makeDesignMeshBars();
			// Only one default hook runs here, since this class derives from no wrapper base.
			var defaultMethod = this.GetType().GetMethod("DefaultDesignMeshBars");
			if (defaultMethod != null)
				defaultMethod.Invoke(this, null);
		}

		public DesignMeshBars(IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}

		public IntPtr CreateNonOwnedSharedPtr()
		{
			if (_sharedPtr != IntPtr.Zero)
				return Mesh_makeCopyDesignMeshBars(_sharedPtr);

			return IntPtr.Zero;
		}

		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			return (psharedptr == IntPtr.Zero || Mesh_isEmptySharedPtrDesignMeshBars(psharedptr));
		}


		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr != IntPtr.Zero)
				Mesh_destroyDesignMeshBars(psharedptr);
		}

		~DesignMeshBars()
		{
			lock (this)
			{
				if (_sharedPtr != IntPtr.Zero)
				{
					Mesh_destroyDesignMeshBars(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
		}

		public IntPtr SharedPtr { get { return _sharedPtr; } }

		public ListWrapper<Bar> MainBars
		{
			get
			{
				// Starts empty, and the native getter fills it in place through the ref parameter.
				ArrayFromC retVal = new ArrayFromC(0);
				Mesh_getMainBarsDesignMeshBars(ref retVal, _sharedPtr);
				// Each element handle becomes a new Bar. The list gets its own handle from
				// CreateNonOwnedSharedPtr instead of this wrapper's _sharedPtr, with
				// Mesh_destroyDesignMeshBars passed as the function that releases it. The
				// remaining callbacks all target the main-bar list.
				return retVal.DataAsListStructPtr<Bar>(
						(intptr) => { return new Bar(intptr); },
						CreateNonOwnedSharedPtr(),
						Mesh_destroyDesignMeshBars,
						Mesh_addMainBarsDesignMeshBars,
						Mesh_clearMainBarsDesignMeshBars,
						Mesh_insertMainBarsDesignMeshBars,
						Mesh_removeMainBarsDesignMeshBars,
						Mesh_removeAtMainBarsDesignMeshBars
					);
			}
			set
			{
				ArrayFromC MainBars = new ArrayFromC(0);
				// The lambda maps each Bar to its SharedPtr, so only handles reach the native
				// setter, not the Bar wrappers themselves.
				MainBars.ReadFromListStructPtr<Bar>(value, (structPtr) => { return structPtr.SharedPtr; });
				Mesh_setMainBarsDesignMeshBars(_sharedPtr, MainBars);
				// The ArrayFromC is disposed right after the native call, so its buffer only lives
				// for the duration of Mesh_setMainBarsDesignMeshBars.
				MainBars.Dispose();
			}
		}

		public void ResizeMainBars(int newSize)
		{
			// Forwards the count unchanged to the native main-bar list.
			Mesh_resizeMainBarsDesignMeshBars(_sharedPtr, newSize);
		}



		public ListWrapper<Bar> AuxBars
		{
			get
			{
				ArrayFromC retVal = new ArrayFromC(0);
				Mesh_getAuxBarsDesignMeshBars(ref retVal, _sharedPtr);
				// Built the same way as MainBars, but every list callback targets the auxiliary
				// exports. The destroy callback is still the DesignMeshBars one, because it
				// releases the owner handle from CreateNonOwnedSharedPtr.
				return retVal.DataAsListStructPtr<Bar>(
						(intptr) => { return new Bar(intptr); },
						CreateNonOwnedSharedPtr(),
						Mesh_destroyDesignMeshBars,
						Mesh_addAuxBarsDesignMeshBars,
						Mesh_clearAuxBarsDesignMeshBars,
						Mesh_insertAuxBarsDesignMeshBars,
						Mesh_removeAuxBarsDesignMeshBars,
						Mesh_removeAtAuxBarsDesignMeshBars
					);
			}
			set
			{
				ArrayFromC AuxBars = new ArrayFromC(0);
				// Each Bar contributes only its SharedPtr to the array passed to the native
				// auxiliary-list setter.
				AuxBars.ReadFromListStructPtr<Bar>(value, (structPtr) => { return structPtr.SharedPtr; });
				Mesh_setAuxBarsDesignMeshBars(_sharedPtr, AuxBars);
				// Released right after the native call, as in the MainBars setter.
				AuxBars.Dispose();
			}
		}

		public void ResizeAuxBars(int newSize)
		{
			// Forwards the count unchanged to the native auxiliary list, leaving the main list
			// untouched.
			Mesh_resizeAuxBarsDesignMeshBars(_sharedPtr, newSize);
		}

	}

}
