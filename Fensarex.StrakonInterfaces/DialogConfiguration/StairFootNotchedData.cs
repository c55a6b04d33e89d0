/*
 * Wraps a handle to a native object in dkse-x64.dll as a managed value with one boolean flag and
 * eight double fields. The parameterless constructor creates the native object, and the IntPtr
 * constructor adopts an existing handle. Properties read and write through native calls on
 * _sharedPtr, and the finalizer destroys that handle exactly once by zeroing it afterward. Extra
 * handles from CreateNonOwnedSharedPtr or CreateNonOwnedEmptySharedPtr are not tracked and go back
 * through DestroySharedPtr.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    [Serializable()]
	public class StairFootNotchedData : IEquatable<StairFootNotchedData>, IHasSharedPtr, ICloneable 
	{
		#region members
		/// <summary>
		/// Sole instance state. Every value lives in the native object behind this handle, and
		/// IntPtr.Zero marks that none is held.
		/// </summary>
		protected IntPtr _sharedPtr = IntPtr.Zero; 
		#endregion

		/// <summary>
		/// Walks the nine properties in declaration order. If NotchDepth already differs it returns
		/// false after one comparison and two native reads. If all match it makes nine comparisons
		/// and eighteen reads. A null other throws at the first comparison, and two NaN doubles
		/// compare equal.
		/// </summary>
		public bool Equals(StairFootNotchedData other)
		{
			#region property comparisons
			if(!this.NotchDepth.Equals(other.NotchDepth))
				return false;
			if(!this.EnterHeight.Equals(other.EnterHeight))
				return false;
			if(!this.NoseHeight.Equals(other.NoseHeight))
				return false;
			if(!this.NotchHeight.Equals(other.NotchHeight))
				return false;
			if(!this.Gap1_VerticalUpper.Equals(other.Gap1_VerticalUpper))
				return false;
			if(!this.Gap2_Horizontal.Equals(other.Gap2_Horizontal))
				return false;
			if(!this.Gap3_VerticalLower.Equals(other.Gap3_VerticalLower))
				return false;
			if(!this.Gap_Left.Equals(other.Gap_Left))
				return false;
			if(!this.Gap_Right.Equals(other.Gap_Right))
				return false;
			#endregion
			return true;
		}


		#region PInvoke
		[DllImport("dkse-x64.dll")]
		private static extern IntPtr DialogConfiguration_makeStairFootNotchedData();
		[DllImport("dkse-x64.dll")]
		private static extern IntPtr DialogConfiguration_makeCopyStairFootNotchedData(IntPtr ptr);
		[DllImport("dkse-x64.dll")]
		private static extern IntPtr DialogConfiguration_makeCloneStairFootNotchedData(IntPtr ptr);
		[DllImport("dkse-x64.dll")]
		private static extern IntPtr DialogConfiguration_makeEmptySharedPtrStairFootNotchedData();
		[DllImport("dkse-x64.dll")]
		private static extern bool DialogConfiguration_isEmptySharedPtrStairFootNotchedData(IntPtr ptr);
		[DllImport("dkse-x64.dll")]
		private static extern void DialogConfiguration_destroyStairFootNotchedData(IntPtr ptr);
		#endregion

		#region Clone
		/// <summary>
		/// Clones only when a handle is held, returning null otherwise. The result owns the cloned
		/// handle.
		/// </summary>
		public StairFootNotchedData MakeClone()
		{
			if(_sharedPtr == IntPtr.Zero)
				return null;
			return new StairFootNotchedData(DialogConfiguration_makeCloneStairFootNotchedData(_sharedPtr));
		}
		/// <summary>
		/// Shadows the inherited method inside this class and throws. Copying _sharedPtr field by
		/// field would let two finalizers destroy one handle.
		/// </summary>
		private object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		/// <summary>
		/// Delegates to MakeClone, so it can return null.
		/// </summary>
		public object Clone()
		{
			return MakeClone();
		}

		#endregion

		#region constructors
		/// <summary>
		/// Hands out an unwrapped handle from the native empty-handle function, and nothing here
		/// releases it. IsEmptySharedPtr can test it and DestroySharedPtr frees it.
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DialogConfiguration_makeEmptySharedPtrStairFootNotchedData();
		}
		public StairFootNotchedData()
		{
			_sharedPtr = DialogConfiguration_makeStairFootNotchedData();
			// Reflection finds a public instance method named DefaultStairFootNotchedData on the
			// runtime type, including one a subclass declares, and calls it with no arguments
			// after the native object exists. If overloads share that name, GetMethod throws
			// AmbiguousMatchException.
			if(this.GetType().GetMethod("DefaultStairFootNotchedData") != null)
				this.GetType().GetMethod("DefaultStairFootNotchedData").Invoke(this,null);
		}
		/// <summary>
		/// Takes ownership without a copy, and the finalizer will destroy this handle, so it must
		/// not be destroyed elsewhere or wrapped twice.
		/// </summary>
		public StairFootNotchedData(IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}
		/// <summary>
		/// With no handle held it returns zero rather than calling the library. Otherwise the
		/// caller owns the returned handle.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr()
		{
			if(_sharedPtr != IntPtr.Zero)
				return DialogConfiguration_makeCopyStairFootNotchedData(_sharedPtr);
			return IntPtr.Zero;
		} 
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			// Answers true for zero locally and asks the library for anything else.
			if(psharedptr == IntPtr.Zero)
				return true;
			return DialogConfiguration_isEmptySharedPtrStairFootNotchedData(psharedptr);
		} 
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			// A zero handle is ignored, so results from the methods above can be passed here
			// unchecked.
			if(psharedptr != IntPtr.Zero)
				DialogConfiguration_destroyStairFootNotchedData(psharedptr);
		}
		~StairFootNotchedData()
		{
			// The lock is taken on the instance itself for the check-destroy-zero sequence.
			lock(this)
			{
				if(_sharedPtr != IntPtr.Zero)
				{
					DialogConfiguration_destroyStairFootNotchedData(_sharedPtr);
					// Without this reset, a second pass through the finalizer would hand the same
					// handle to the destroy call again.
					_sharedPtr = IntPtr.Zero;
				}
			}
		}
		#endregion

		#region PInvoke

		[DllImport("dkse-x64.dll")]
		private static extern double DialogConfiguration_getNotchDepthStairFootNotchedData(IntPtr ptr);
		[DllImport("dkse-x64.dll")]
		private static extern void DialogConfiguration_setNotchDepthStairFootNotchedData(IntPtr ptr, double NotchDepth);
		[DllImport("dkse-x64.dll")]
		private static extern bool DialogConfiguration_getEnterHeightStairFootNotchedData(IntPtr ptr);
		[DllImport("dkse-x64.dll")]
		private static extern void DialogConfiguration_setEnterHeightStairFootNotchedData(IntPtr ptr, bool EnterHeight);
		[DllImport("dkse-x64.dll")]
		private static extern double DialogConfiguration_getNoseHeightStairFootNotchedData(IntPtr ptr);
		[DllImport("dkse-x64.dll")]
		private static extern void DialogConfiguration_setNoseHeightStairFootNotchedData(IntPtr ptr, double NoseHeight);
		[DllImport("dkse-x64.dll")]
		private static extern double DialogConfiguration_getNotchHeightStairFootNotchedData(IntPtr ptr);
		[DllImport("dkse-x64.dll")]
		private static extern void DialogConfiguration_setNotchHeightStairFootNotchedData(IntPtr ptr, double NotchHeight);
		[DllImport("dkse-x64.dll")]
		private static extern double DialogConfiguration_getGap1_VerticalUpperStairFootNotchedData(IntPtr ptr);
		[DllImport("dkse-x64.dll")]
		private static extern void DialogConfiguration_setGap1_VerticalUpperStairFootNotchedData(IntPtr ptr, double Gap1_VerticalUpper);
		[DllImport("dkse-x64.dll")]
		private static extern double DialogConfiguration_getGap2_HorizontalStairFootNotchedData(IntPtr ptr);
		[DllImport("dkse-x64.dll")]
		private static extern void DialogConfiguration_setGap2_HorizontalStairFootNotchedData(IntPtr ptr, double Gap2_Horizontal);
		[DllImport("dkse-x64.dll")]
		private static extern double DialogConfiguration_getGap3_VerticalLowerStairFootNotchedData(IntPtr ptr);
		[DllImport("dkse-x64.dll")]
		private static extern void DialogConfiguration_setGap3_VerticalLowerStairFootNotchedData(IntPtr ptr, double Gap3_VerticalLower);
		[DllImport("dkse-x64.dll")]
		private static extern double DialogConfiguration_getGap_LeftStairFootNotchedData(IntPtr ptr);
		[DllImport("dkse-x64.dll")]
		private static extern void DialogConfiguration_setGap_LeftStairFootNotchedData(IntPtr ptr, double Gap_Left);
		[DllImport("dkse-x64.dll")]
		private static extern double DialogConfiguration_getGap_RightStairFootNotchedData(IntPtr ptr);
		[DllImport("dkse-x64.dll")]
		private static extern void DialogConfiguration_setGap_RightStairFootNotchedData(IntPtr ptr, double Gap_Right);
		#endregion

		#region properties

		/// <summary>
		/// Returns the owned handle, not a copy, and it stays valid only until this instance is
		/// finalized.
		/// </summary>
		public IntPtr SharedPtr
		{
			get
			{
				return _sharedPtr;
			}
		} 
		/// <summary>
		/// Like all properties below, each get or set is a fresh native call on _sharedPtr with no
		/// managed cache and no zero check.
		/// </summary>
		public double NotchDepth
		{
			get
			{
				return DialogConfiguration_getNotchDepthStairFootNotchedData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setNotchDepthStairFootNotchedData(_sharedPtr, value);
			}
		}
		public bool EnterHeight
		{
			get
			{
				return DialogConfiguration_getEnterHeightStairFootNotchedData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setEnterHeightStairFootNotchedData(_sharedPtr, value);
			}
		}
		public double NoseHeight
		{
			get
			{
				return DialogConfiguration_getNoseHeightStairFootNotchedData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setNoseHeightStairFootNotchedData(_sharedPtr, value);
			}
		}
		public double NotchHeight
		{
			get
			{
				return DialogConfiguration_getNotchHeightStairFootNotchedData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setNotchHeightStairFootNotchedData(_sharedPtr, value);
			}
		}
		public double Gap1_VerticalUpper
		{
			get
			{
				return DialogConfiguration_getGap1_VerticalUpperStairFootNotchedData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setGap1_VerticalUpperStairFootNotchedData(_sharedPtr, value);
			}
		}
		public double Gap2_Horizontal
		{
			get
			{
				return DialogConfiguration_getGap2_HorizontalStairFootNotchedData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setGap2_HorizontalStairFootNotchedData(_sharedPtr, value);
			}
		}
		public double Gap3_VerticalLower
		{
			get
			{
				return DialogConfiguration_getGap3_VerticalLowerStairFootNotchedData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setGap3_VerticalLowerStairFootNotchedData(_sharedPtr, value);
			}
		}
		public double Gap_Left
		{
			get
			{
				return DialogConfiguration_getGap_LeftStairFootNotchedData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setGap_LeftStairFootNotchedData(_sharedPtr, value);
			}
		}
		public double Gap_Right
		{
			get
			{
				return DialogConfiguration_getGap_RightStairFootNotchedData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setGap_RightStairFootNotchedData(_sharedPtr, value);
			}
		}

		#endregion
    }

}
