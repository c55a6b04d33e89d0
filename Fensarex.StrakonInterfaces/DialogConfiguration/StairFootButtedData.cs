/*
 * Wraps a handle to a native object in dkse-x64.dll as a managed value with three boolean flags
 * and six double fields. A constructor stores the handle in _sharedPtr, and every property
 * forwards to a native getter or setter using it. MakeClone and CreateNonOwnedSharedPtr ask the
 * library for further handles, and the finalizer destroys the stored one. No field value is kept
 * on the managed side, so Equals and every read are native calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    [Serializable()]
	public class StairFootButtedData : IEquatable<StairFootButtedData>, IHasSharedPtr, ICloneable 
	{
		#region members
		/// <summary>
		/// The owned handle and the only instance field. IntPtr.Zero means none is held, and the
		/// clone, copy and finalizer paths check for that.
		/// </summary>
		protected IntPtr _sharedPtr = IntPtr.Zero; 
		#endregion

		/// <summary>
		/// Compares the nine properties in order and stops at the first mismatch, each comparison
		/// costing two native reads. double.Equals treats two NaN values as equal. A null other
		/// throws NullReferenceException on the first comparison.
		/// </summary>
		public bool Equals(StairFootButtedData other)
		{
			#region property comparisons
			if(!this.EnterWidth.Equals(other.EnterWidth))
				return false;
			if(!this.Width.Equals(other.Width))
				return false;
			if(!this.EnterHeight.Equals(other.EnterHeight))
				return false;
			if(!this.Height.Equals(other.Height))
				return false;
			if(!this.EnterUndersideLandingLength.Equals(other.EnterUndersideLandingLength))
				return false;
			if(!this.UndersideLandingLength.Equals(other.UndersideLandingLength))
				return false;
			if(!this.Gap1_VerticalUpper.Equals(other.Gap1_VerticalUpper))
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
		private static extern IntPtr DialogConfiguration_makeStairFootButtedData();
		[DllImport("dkse-x64.dll")]
		private static extern IntPtr DialogConfiguration_makeCopyStairFootButtedData(IntPtr ptr);
		[DllImport("dkse-x64.dll")]
		private static extern IntPtr DialogConfiguration_makeCloneStairFootButtedData(IntPtr ptr);
		[DllImport("dkse-x64.dll")]
		private static extern IntPtr DialogConfiguration_makeEmptySharedPtrStairFootButtedData();
		[DllImport("dkse-x64.dll")]
		private static extern bool DialogConfiguration_isEmptySharedPtrStairFootButtedData(IntPtr ptr);
		[DllImport("dkse-x64.dll")]
		private static extern void DialogConfiguration_destroyStairFootButtedData(IntPtr ptr);
		#endregion

		#region Clone
		/// <summary>
		/// Returns null with no handle. Otherwise the new instance wraps and owns the handle from
		/// the native clone function, and its finalizer destroys it.
		/// </summary>
		public StairFootButtedData MakeClone()
		{
			if(_sharedPtr == IntPtr.Zero)
				return null;
			return new StairFootButtedData(DialogConfiguration_makeCloneStairFootButtedData(_sharedPtr));
		}
		/// <summary>
		/// Private and with the inherited name, so a MemberwiseClone call inside this class throws.
		/// A field copy would give two finalizers the same handle to destroy.
		/// </summary>
		private object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		/// <summary>
		/// Same result as MakeClone, including null.
		/// </summary>
		public object Clone()
		{
			return MakeClone();
		}

		#endregion

		#region constructors
		/// <summary>
		/// The returned handle is not wrapped, so no finalizer releases it. DestroySharedPtr is the
		/// matching release.
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DialogConfiguration_makeEmptySharedPtrStairFootButtedData();
		}
		public StairFootButtedData()
		{
			_sharedPtr = DialogConfiguration_makeStairFootButtedData();
			// Looks on the runtime type, so a derived class can supply the method.
			// GetMethod(string) finds only public methods, and a found method that takes
			// parameters makes Invoke throw TargetParameterCountException.
			if(this.GetType().GetMethod("DefaultStairFootButtedData") != null)
				this.GetType().GetMethod("DefaultStairFootButtedData").Invoke(this,null);
		}
		/// <summary>
		/// Adopts psharedptr without copying it and destroys it when finalized, so the caller must
		/// not also pass it to DestroySharedPtr or to a second wrapper.
		/// </summary>
		public StairFootButtedData(IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}
		/// <summary>
		/// Gives IntPtr.Zero when no handle is held. Otherwise it gives a handle from the native
		/// copy function that this instance never tracks, so the caller releases it.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr()
		{
			if(_sharedPtr != IntPtr.Zero)
				return DialogConfiguration_makeCopyStairFootButtedData(_sharedPtr);
			return IntPtr.Zero;
		} 
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			// Zero counts as empty without a native call. Any other value is decided by the
			// library.
			if(psharedptr == IntPtr.Zero)
				return true;
			return DialogConfiguration_isEmptySharedPtrStairFootButtedData(psharedptr);
		} 
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			// Skipping zero lets it accept a zero result from CreateNonOwnedSharedPtr.
			if(psharedptr != IntPtr.Zero)
				DialogConfiguration_destroyStairFootButtedData(psharedptr);
		}
		~StairFootButtedData()
		{
			// Runs on the finalizer thread, so the handle is released whenever the collector
			// finalizes the instance.
			lock(this)
			{
				if(_sharedPtr != IntPtr.Zero)
				{
					DialogConfiguration_destroyStairFootButtedData(_sharedPtr);
					// Zeroing after the destroy makes a repeat pass skip the native call instead
					// of destroying twice.
					_sharedPtr = IntPtr.Zero;
				}
			}
		}
		#endregion

		#region PInvoke


		[DllImport("dkse-x64.dll")]
		private static extern bool DialogConfiguration_getEnterWidthStairFootButtedData(IntPtr ptr);
		[DllImport("dkse-x64.dll")]
		private static extern void DialogConfiguration_setEnterWidthStairFootButtedData(IntPtr ptr, bool EnterWidth);
		[DllImport("dkse-x64.dll")]
		private static extern double DialogConfiguration_getWidthStairFootButtedData(IntPtr ptr);
		[DllImport("dkse-x64.dll")]
		private static extern void DialogConfiguration_setWidthStairFootButtedData(IntPtr ptr, double Width);
		[DllImport("dkse-x64.dll")]
		private static extern bool DialogConfiguration_getEnterHeightStairFootButtedData(IntPtr ptr);
		[DllImport("dkse-x64.dll")]
		private static extern void DialogConfiguration_setEnterHeightStairFootButtedData(IntPtr ptr, bool EnterHeight);
		[DllImport("dkse-x64.dll")]
		private static extern double DialogConfiguration_getHeightStairFootButtedData(IntPtr ptr);
		[DllImport("dkse-x64.dll")]
		private static extern void DialogConfiguration_setHeightStairFootButtedData(IntPtr ptr, double Height);
		[DllImport("dkse-x64.dll")]
		private static extern bool DialogConfiguration_getEnterUndersideLandingLengthStairFootButtedData(IntPtr ptr);
		[DllImport("dkse-x64.dll")]
		private static extern void DialogConfiguration_setEnterUndersideLandingLengthStairFootButtedData(IntPtr ptr, bool EnterUndersideLandingLength);
		[DllImport("dkse-x64.dll")]
		private static extern double DialogConfiguration_getUndersideLandingLengthStairFootButtedData(IntPtr ptr);
		[DllImport("dkse-x64.dll")]
		private static extern void DialogConfiguration_setUndersideLandingLengthStairFootButtedData(IntPtr ptr, double UndersideLandingLength);
		[DllImport("dkse-x64.dll")]
		private static extern double DialogConfiguration_getGap1_VerticalUpperStairFootButtedData(IntPtr ptr);
		[DllImport("dkse-x64.dll")]
		private static extern void DialogConfiguration_setGap1_VerticalUpperStairFootButtedData(IntPtr ptr, double Gap1_VerticalUpper);
		[DllImport("dkse-x64.dll")]
		private static extern double DialogConfiguration_getGap_LeftStairFootButtedData(IntPtr ptr);
		[DllImport("dkse-x64.dll")]
		private static extern void DialogConfiguration_setGap_LeftStairFootButtedData(IntPtr ptr, double Gap_Left);
		[DllImport("dkse-x64.dll")]
		private static extern double DialogConfiguration_getGap_RightStairFootButtedData(IntPtr ptr);
		[DllImport("dkse-x64.dll")]
		private static extern void DialogConfiguration_setGap_RightStairFootButtedData(IntPtr ptr, double Gap_Right);
		#endregion

		#region properties

		/// <summary>
		/// This is the owned handle itself, and it is valid only while this instance is alive.
		/// </summary>
		public IntPtr SharedPtr
		{
			get
			{
				return _sharedPtr;
			}
		} 
		/// <summary>
		/// Each access calls the library with no caching, and unlike MakeClone nothing here tests
		/// _sharedPtr for IntPtr.Zero first.
		/// </summary>
		public bool EnterWidth
		{
			get
			{
				return DialogConfiguration_getEnterWidthStairFootButtedData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setEnterWidthStairFootButtedData(_sharedPtr, value);
			}
		}
		public double Width
		{
			get
			{
				return DialogConfiguration_getWidthStairFootButtedData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setWidthStairFootButtedData(_sharedPtr, value);
			}
		}
		public bool EnterHeight
		{
			get
			{
				return DialogConfiguration_getEnterHeightStairFootButtedData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setEnterHeightStairFootButtedData(_sharedPtr, value);
			}
		}
		public double Height
		{
			get
			{
				return DialogConfiguration_getHeightStairFootButtedData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setHeightStairFootButtedData(_sharedPtr, value);
			}
		}
		public bool EnterUndersideLandingLength
		{
			get
			{
				return DialogConfiguration_getEnterUndersideLandingLengthStairFootButtedData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setEnterUndersideLandingLengthStairFootButtedData(_sharedPtr, value);
			}
		}
		public double UndersideLandingLength
		{
			get
			{
				return DialogConfiguration_getUndersideLandingLengthStairFootButtedData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setUndersideLandingLengthStairFootButtedData(_sharedPtr, value);
			}
		}
		public double Gap1_VerticalUpper
		{
			get
			{
				return DialogConfiguration_getGap1_VerticalUpperStairFootButtedData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setGap1_VerticalUpperStairFootButtedData(_sharedPtr, value);
			}
		}
		public double Gap_Left
		{
			get
			{
				return DialogConfiguration_getGap_LeftStairFootButtedData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setGap_LeftStairFootButtedData(_sharedPtr, value);
			}
		}
		public double Gap_Right
		{
			get
			{
				return DialogConfiguration_getGap_RightStairFootButtedData(_sharedPtr);
			}
			set
			{
				DialogConfiguration_setGap_RightStairFootButtedData(_sharedPtr, value);
			}
		}

		#endregion

    }

}
