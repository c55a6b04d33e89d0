/*
 * Wraps a native radius value behind an opaque handle with the same lifecycle as BarShape, but
 * without a Core.Object base, so it keeps its own handle field and exposes it through SharedPtr.
 * The parameterless constructor creates the native object and then runs a public
 * DefaultRadiusUnBentBar method if the runtime type has one. The IntPtr constructor adopts a
 * handle, and the finalizer destroys whatever handle is held. BarShape reads SharedPtr when it
 * sends a list of these down to native code.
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
	public class RadiusUnBentBar : System.IEquatable<RadiusUnBentBar>, IHasSharedPtr, System.ICloneable
	{
		/// <summary>
		/// Zero means no native object: MakeClone then returns null and the finalizer skips
		/// destruction.
		/// </summary>
		protected IntPtr _sharedPtr = IntPtr.Zero;
		#region LowLevel bindings from ntv_wrappers.h
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_makeRadiusUnBentBar", CharSet = CharSet.Unicode)]
		private static extern IntPtr Mesh_makeRadiusUnBentBar();
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_makeCopyRadiusUnBentBar", CharSet = CharSet.Unicode)]
		private static extern IntPtr Mesh_makeCopyRadiusUnBentBar(IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_makeCloneRadiusUnBentBar", CharSet = CharSet.Unicode)]
		private static extern IntPtr Mesh_makeCloneRadiusUnBentBar(IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_makeEmptySharedPtrRadiusUnBentBar", CharSet = CharSet.Unicode)]
		private static extern IntPtr Mesh_makeEmptySharedPtrRadiusUnBentBar();
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_isEmptySharedPtrRadiusUnBentBar", CharSet = CharSet.Unicode)]
		private static extern bool Mesh_isEmptySharedPtrRadiusUnBentBar(IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_destroyRadiusUnBentBar", CharSet = CharSet.Unicode)]
		private static extern void Mesh_destroyRadiusUnBentBar(IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_getRadiusRadiusUnBentBar", CharSet = CharSet.Unicode)]
		private static extern double Mesh_getRadiusRadiusUnBentBar(IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint = "Mesh_setRadiusRadiusUnBentBar", CharSet = CharSet.Unicode)]
		private static extern void Mesh_setRadiusRadiusUnBentBar(IntPtr ptr, double Radius);
		#endregion
		/// <summary>
		/// Compares only Radius, with Double.Equals, so two NaN radii are equal. The other object
		/// must not be null.
		/// </summary>
		public bool Equals(RadiusUnBentBar other)
		{
			if (!this.Radius.Equals(other.Radius))
				return false;
			return true;
		}

		public RadiusUnBentBar MakeClone()
		{
			if (_sharedPtr == IntPtr.Zero)
				return null;
			IntPtr newSharedPtr = Mesh_makeCloneRadiusUnBentBar(_sharedPtr);
			return new RadiusUnBentBar(newSharedPtr);
		}
		/// <summary>
		/// Hides MemberwiseClone inside the class with a method that only throws, which leaves
		/// MakeClone as the way to copy.
		/// </summary>
		private object MemberwiseClone()
		{
			throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		public object Clone()
		{
			return MakeClone();
		}
		// this one is reserved for Clone, if you want to only clone e.g. the Core.Object parent of a derived class
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return Mesh_makeEmptySharedPtrRadiusUnBentBar();
		}
					
		public RadiusUnBentBar()
		{
			// Created before the Default lookup, so the default method can already set Radius
			// through the handle.
			_sharedPtr = Mesh_makeRadiusUnBentBar();
			// this looks really ugly, but simply calls DefaultXxx on the resulting type, to conviniently place defaults
			var funcDefault = GetType().GetMethod("DefaultRadiusUnBentBar");
			if (funcDefault != null)
				funcDefault.Invoke(this, null);
		}
		public RadiusUnBentBar(IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}
		/// <summary>
		/// Returns an extra handle from the native copy call that this wrapper does not track, or
		/// IntPtr.Zero when there is none.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr()
		{
			if (_sharedPtr != IntPtr.Zero)
				return Mesh_makeCopyRadiusUnBentBar(_sharedPtr);
			return IntPtr.Zero;
		}
				
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr != IntPtr.Zero)
				return Mesh_isEmptySharedPtrRadiusUnBentBar(psharedptr);
			else
				return true;
		}
				
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr != IntPtr.Zero)
				Mesh_destroyRadiusUnBentBar(psharedptr);
		}

		~RadiusUnBentBar()
		{
			lock (this)
			{
				if (_sharedPtr != IntPtr.Zero)
				{
					Mesh_destroyRadiusUnBentBar(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
		}

		/// <summary>
		/// Returns the raw handle without copying it. It stays owned by this wrapper, and the
		/// finalizer destroys it, so anyone holding it must keep the wrapper alive.
		/// </summary>
		public IntPtr SharedPtr
		{
			get { return _sharedPtr; }
		}


		/// <summary>
		/// Each get and set goes straight to the native object, passing the current handle even
		/// when it is zero.
		/// </summary>
		public System.Double Radius
		{
			get { return Mesh_getRadiusRadiusUnBentBar(_sharedPtr); }
			set { Mesh_setRadiusRadiusUnBentBar(_sharedPtr, value); }
		}
	}
}
