/*
 * Wraps a native settings record from dkse-x64.dll holding a LineAttrib (Diagonale), a TextAttrib
 * (Text), an int and two doubles, reached through a handle this object owns and its finalizer
 * destroys. Scalar values pass straight through native getters and setters. The two nested
 * attributes come back as new wrappers around the handle the native getter returns, or as null
 * when it returns Zero. They are set by passing the native side the value's own handle, or Zero
 * for null. New handles come from MakeClone, CreateNonOwnedSharedPtr or
 * CreateNonOwnedEmptySharedPtr, since two wrappers on one handle would both destroy it.
 */
using System;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.UKorbSetting
{
	#region NAAttributes
	[Serializable]
	public class NAAttributes: IEquatable<NAAttributes>, IHasSharedPtr, ICloneable
	{
		/// <summary>
		/// Owned handle, set to Zero after finalization. Only MakeClone and CreateNonOwnedSharedPtr
		/// test it before use.
		/// </summary>
		protected System.IntPtr _sharedPtr;

		#region DllImport
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static System.IntPtr UKorbSetting_makeNAAttributes();
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static System.IntPtr UKorbSetting_makeCopyNAAttributes(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static System.IntPtr UKorbSetting_makeCloneNAAttributes(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static System.IntPtr UKorbSetting_makeEmptySharedPtrNAAttributes();
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static bool UKorbSetting_isEmptySharedPtrNAAttributes(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static void UKorbSetting_destroyNAAttributes(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static System.IntPtr UKorbSetting_getDiagonaleNAAttributes(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static void UKorbSetting_setDiagonaleNAAttributes(System.IntPtr ptr, System.IntPtr Diagonale);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static int UKorbSetting_getNrPenSchraffurNAAttributes(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static void UKorbSetting_setNrPenSchraffurNAAttributes(System.IntPtr ptr, int NrPenSchraffur);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static double UKorbSetting_getAbstandSchraffurNAAttributes(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static void UKorbSetting_setAbstandSchraffurNAAttributes(System.IntPtr ptr, double AbstandSchraffur);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static double UKorbSetting_getWinkelSchraffurNAAttributes(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static void UKorbSetting_setWinkelSchraffurNAAttributes(System.IntPtr ptr, double WinkelSchraffur);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static System.IntPtr UKorbSetting_getTextNAAttributes(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static void UKorbSetting_setTextNAAttributes(System.IntPtr ptr, System.IntPtr Text);
		#endregion

		/// <summary>
		/// Each property read here is a separate native call, and Diagonale and Text each create
		/// new wrappers on every read. other must not be null.
		/// </summary>
		public bool Equals(NAAttributes other)
		{
			// Unequal when exactly one side lacks the attribute; when both are null the check
			// falls through to the next field.
			if ((this.Diagonale == null) != (other.Diagonale == null)) return false;
			if (this.Diagonale != null && other.Diagonale != null && !this.Diagonale.Equals(other.Diagonale)) return false;
			if (!this.NrPenSchraffur.Equals(other.NrPenSchraffur)) return false;
			// double.Equals needs exact bit-level agreement apart from NaN, which equals NaN. So a
			// spacing of 0.1 + 0.2 (0.30000000000000004) does not match 0.3.
			if (!this.AbstandSchraffur.Equals(other.AbstandSchraffur)) return false;
			if (!this.WinkelSchraffur.Equals(other.WinkelSchraffur)) return false;
			if ((this.Text == null) != (other.Text == null)) return false;
			if (this.Text != null && other.Text != null && !this.Text.Equals(other.Text)) return false;
			return true;
		}

public NAAttributes MakeClone()
		{
			if (this._sharedPtr == System.IntPtr.Zero) return null;
			// Zero yields null; otherwise the returned wrapper owns the cloned native handle.
			return new NAAttributes(UKorbSetting_makeCloneNAAttributes(this._sharedPtr));
		}

		/// <summary>
		/// Hides object.MemberwiseClone within this class, because a field copy would share the
		/// handle between two finalizers.
		/// </summary>
		private object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		public object Clone()
		{
			return this.MakeClone();
		}

		public static System.IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return UKorbSetting_makeEmptySharedPtrNAAttributes();
		}

		public NAAttributes()
		{
			this._sharedPtr = UKorbSetting_makeNAAttributes();
			// Looks up a public method named DefaultNAAttributes on the runtime type. If one
			// exists, it runs without arguments on the newly created native record.
			var construct = this.GetType().GetMethod("DefaultNAAttributes");
			if(construct != null) construct.Invoke(this,null);
		}
		
		/// <summary>
		/// Adopts the handle; the caller must not destroy it afterwards.
		/// </summary>
		public NAAttributes(System.IntPtr psharedptr)
		{
			this._sharedPtr = psharedptr;
		}
		
		/// <summary>
		/// The returned copy has no owning wrapper; release it with DestroySharedPtr.
		/// </summary>
		public System.IntPtr CreateNonOwnedSharedPtr()
		{
			if (this._sharedPtr != System.IntPtr.Zero)
				return UKorbSetting_makeCopyNAAttributes(this._sharedPtr);
			return System.IntPtr.Zero;
		}
		
		
		public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
		{
			// Zero is reported as empty without calling native code.
			if (psharedptr == System.IntPtr.Zero) return true;
			return UKorbSetting_isEmptySharedPtrNAAttributes(psharedptr);
		}
		
		public static void DestroySharedPtr(System.IntPtr psharedptr)
		{
			if (psharedptr != System.IntPtr.Zero)
				UKorbSetting_destroyNAAttributes(psharedptr);
		}

		~NAAttributes()
		{
			// The handle is set to Zero after destruction, so the native destroy can run only
			// once.
			lock(this)
			{
				if(_sharedPtr != System.IntPtr.Zero)
				{
					UKorbSetting_destroyNAAttributes(_sharedPtr);
					_sharedPtr = System.IntPtr.Zero;
				}
			}
		}

		/// <summary>
		/// The owned handle itself; it must not be destroyed by the caller.
		/// </summary>
		public System.IntPtr SharedPtr
        {
		    get => this._sharedPtr;
        }


		public Fensarex.StrakonInterfaces.DrawingData.LineAttrib Diagonale
		{
			get
			{
				// A Zero result means the record has no line attribute, and the getter returns
				// null.
				System.IntPtr result = UKorbSetting_getDiagonaleNAAttributes(this._sharedPtr);
				if (result == System.IntPtr.Zero) return null;
				return new Fensarex.StrakonInterfaces.DrawingData.LineAttrib(result);
			}
			set
			{
				// Null clears the attribute by sending Zero. A non-null value sends
				// value.SharedPtr, which value keeps owning.
				if( value == null) {UKorbSetting_setDiagonaleNAAttributes(this._sharedPtr, System.IntPtr.Zero); return; }
				UKorbSetting_setDiagonaleNAAttributes(this._sharedPtr, value.SharedPtr);
			}
		}

		public int NrPenSchraffur
		{
			get
			{
				return UKorbSetting_getNrPenSchraffurNAAttributes(this._sharedPtr);
			}
			set
			{
				UKorbSetting_setNrPenSchraffurNAAttributes(this._sharedPtr, value);
			}
		}

		public double AbstandSchraffur
		{
			get
			{
				return UKorbSetting_getAbstandSchraffurNAAttributes(this._sharedPtr);
			}
			set
			{
				UKorbSetting_setAbstandSchraffurNAAttributes(this._sharedPtr, value);
			}
		}

		public double WinkelSchraffur
		{
			get
			{
				return UKorbSetting_getWinkelSchraffurNAAttributes(this._sharedPtr);
			}
			set
			{
				UKorbSetting_setWinkelSchraffurNAAttributes(this._sharedPtr, value);
			}
		}

		public Fensarex.StrakonInterfaces.DrawingData.TextAttrib Text
		{
			get
			{
				// Same pattern as Diagonale: a Zero result becomes null, and any other handle is
				// wrapped in a new TextAttrib.
				System.IntPtr result = UKorbSetting_getTextNAAttributes(this._sharedPtr);
				if (result == System.IntPtr.Zero) return null;
				return new Fensarex.StrakonInterfaces.DrawingData.TextAttrib(result);
			}
			set
			{
				// Null sends Zero; otherwise the native setter receives the handle still owned by
				// value.
				if( value == null) {UKorbSetting_setTextNAAttributes(this._sharedPtr, System.IntPtr.Zero); return; }
				UKorbSetting_setTextNAAttributes(this._sharedPtr, value.SharedPtr);
			}
		}

    }
	
	#endregion NAAttributes

}
