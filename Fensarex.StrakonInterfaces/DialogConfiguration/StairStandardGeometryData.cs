/*
 * Wraps a native object from dkse-x64.dll behind a managed class, holding only its handle in
 * _sharedPtr and keeping no managed copy of the ten geometry values. Every property getter and
 * setter is a native call on that handle, so reads always reflect the native state. Instances
 * either create a fresh native object in the parameterless constructor or adopt a handle passed
 * in, and in both cases the finalizer destroys whatever handle is held. Static helpers create,
 * test and release raw handles that no wrapper tracks, and MakeClone produces a second wrapper
 * around a native clone.
 */
using System;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
	[Serializable]
	public class StairStandardGeometryData : IEquatable<StairStandardGeometryData>, IHasSharedPtr, ICloneable
	{
		/// <summary>
		/// Zero means no native object; the property accessors pass this value to the native
		/// functions without checking it.
		/// </summary>
		protected IntPtr _sharedPtr = IntPtr.Zero;

		/// <summary>
		/// Compares the ten properties in a fixed order, each read through a native getter on both
		/// sides, and returns false at the first mismatch. Doubles use double.Equals, which is
		/// exact: 0.1 + 0.2 and 0.3 count as different, while NaN equals NaN.
		/// </summary>
		public bool Equals(StairStandardGeometryData other)
		{
			// A null argument returns false before any native call is made.
			if (other == null)
				return false;
			if (!HeightUnfinished.Equals(other.HeightUnfinished))
				return false;
			if (!HeightFinished.Equals(other.HeightFinished))
				return false;
			if (!Thickness.Equals(other.Thickness))
				return false;
			if (!AmountRisersInput.Equals(other.AmountRisersInput))
				return false;
			if (!AmountRisers.Equals(other.AmountRisers))
				return false;
			if (!Rise.Equals(other.Rise))
				return false;
			if (!TreadLengthInput.Equals(other.TreadLengthInput))
				return false;
			if (!TreadLength.Equals(other.TreadLength))
				return false;
			if (!StepLength.Equals(other.StepLength))
				return false;
			if (!Going.Equals(other.Going))
				return false;
			return true;
		}
		
		/// <summary>
		/// Returns null when this wrapper has no handle. Otherwise the native clone's handle is
		/// adopted through the IntPtr constructor, so the new wrapper's finalizer is what destroys
		/// it.
		/// </summary>
		public StairStandardGeometryData MakeClone() {
			if(this._sharedPtr == System.IntPtr.Zero) return null;
			return new StairStandardGeometryData (StairStandardGeometryData.DialogConfiguration_makeCloneStairStandardGeometryData(this._sharedPtr));;
		}

		/// <summary>
		/// Calls made inside this class resolve to this private method rather than the inherited
		/// one, so they throw. A shallow copy would share _sharedPtr, and both finalizers would
		/// then pass the same handle to destroy.
		/// </summary>
		private object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		///<summary>Creates a deep clone using MakeClone()</summary>
		public object Clone()
		{
			// Can return null when the handle is zero, because it forwards MakeClone's result
			// unchanged.
			return MakeClone();
		}
		
		/// <summary>
		/// Returns a raw handle with no wrapper around it, so no finalizer here ever releases it.
		/// DestroySharedPtr is the matching release call.
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr() {
			return StairStandardGeometryData.DialogConfiguration_makeEmptySharedPtrStairStandardGeometryData();
		}
		
		/// <summary>
		/// The native object is created first, so the optional initializer can already use the
		/// properties.
		/// </summary>
		public StairStandardGeometryData() {
			this._sharedPtr = DialogConfiguration_makeStairStandardGeometryData();
			// GetType gives the runtime type, so a derived class can supply this method.
			// GetMethod(string) finds only public methods, and Invoke with null arguments requires
			// the method to take no parameters.
			var mi = this.GetType().GetMethod ("DefaultStairStandardGeometryData");
			if(mi != null)
			{
				mi.Invoke(this, null);
			}
		}

		/// <summary>
		/// Adopts the pointer as is, without a native copy, and the finalizer will destroy it.
		/// Passing zero yields a wrapper whose MakeClone returns null and whose
		/// CreateNonOwnedSharedPtr returns zero.
		/// </summary>
		public StairStandardGeometryData(IntPtr psharedptr) {
			this._sharedPtr = psharedptr;
		}
		

		/// <summary>
		/// Asks the native side for a new handle to this object. The result is not stored in this
		/// wrapper, so its release is left to the caller through DestroySharedPtr; with no handle,
		/// zero is returned.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr() {
			if(this._sharedPtr != System.IntPtr.Zero) {
				return DialogConfiguration_makeCopyStairStandardGeometryData(this._sharedPtr);
			}
			return System.IntPtr.Zero;
		}
		
		/// <summary>
		/// The zero check short-circuits, so the native test is never called with a zero pointer;
		/// zero counts as empty.
		/// </summary>
		public static bool IsEmptySharedPtr(IntPtr psharedptr) {
			return psharedptr == System.IntPtr.Zero || DialogConfiguration_isEmptySharedPtrStairStandardGeometryData(psharedptr);
		}
		
		/// <summary>
		/// A zero pointer is ignored, so passing an unset handle is a no-op.
		/// </summary>
		public static void DestroySharedPtr(IntPtr psharedptr) {
			if(psharedptr != System.IntPtr.Zero) {
				DialogConfiguration_destroyStairStandardGeometryData(psharedptr);
			}
		}
		
		/// <summary>
		/// Resetting the field to zero after destroying the handle keeps a second run of this block
		/// from passing the same handle to destroy again.
		/// </summary>
		~StairStandardGeometryData() {
			lock (this) {
				if(this._sharedPtr != System.IntPtr.Zero) {
					DialogConfiguration_destroyStairStandardGeometryData(_sharedPtr);
					this._sharedPtr = System.IntPtr.Zero;
				}
			}
		}
		
        /// <summary>
        /// Exposes the handle without copying it; it stays owned by this wrapper and is released
        /// when the wrapper is finalized.
        /// </summary>
        public IntPtr SharedPtr {
            get {
                return this._sharedPtr;
            }
        }

				
		        
        /// <summary>
        /// Every import below targets dkse-x64.dll with default marshaling, which passes and
        /// returns C# bool as a 4-byte Win32 BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeStairStandardGeometryData();
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeCopyStairStandardGeometryData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeCloneStairStandardGeometryData(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private static extern System.IntPtr DialogConfiguration_makeEmptySharedPtrStairStandardGeometryData();
        /// <summary>
        /// Used only by IsEmptySharedPtr, after the zero check there.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern bool DialogConfiguration_isEmptySharedPtrStairStandardGeometryData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DialogConfiguration_destroyStairStandardGeometryData(System.IntPtr ptr);
        /// <summary>
        /// Each property below has one getter and one setter import taking the handle first; the
        /// value type in the signature matches the property type.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern double DialogConfiguration_getHeightUnfinishedStairStandardGeometryData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DialogConfiguration_setHeightUnfinishedStairStandardGeometryData(System.IntPtr ptr, double HeightUnfinished);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern double DialogConfiguration_getHeightFinishedStairStandardGeometryData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DialogConfiguration_setHeightFinishedStairStandardGeometryData(System.IntPtr ptr, double HeightFinished);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern double DialogConfiguration_getThicknessStairStandardGeometryData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DialogConfiguration_setThicknessStairStandardGeometryData(System.IntPtr ptr, double Thickness);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern bool DialogConfiguration_getAmountRisersInputStairStandardGeometryData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DialogConfiguration_setAmountRisersInputStairStandardGeometryData(System.IntPtr ptr, bool AmountRisersInput);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int DialogConfiguration_getAmountRisersStairStandardGeometryData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DialogConfiguration_setAmountRisersStairStandardGeometryData(System.IntPtr ptr, int AmountRisers);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern double DialogConfiguration_getRiseStairStandardGeometryData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DialogConfiguration_setRiseStairStandardGeometryData(System.IntPtr ptr, double Rise);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern bool DialogConfiguration_getTreadLengthInputStairStandardGeometryData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DialogConfiguration_setTreadLengthInputStairStandardGeometryData(System.IntPtr ptr, bool TreadLengthInput);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern double DialogConfiguration_getTreadLengthStairStandardGeometryData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DialogConfiguration_setTreadLengthStairStandardGeometryData(System.IntPtr ptr, double TreadLength);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern double DialogConfiguration_getStepLengthStairStandardGeometryData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DialogConfiguration_setStepLengthStairStandardGeometryData(System.IntPtr ptr, double StepLength);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern double DialogConfiguration_getGoingStairStandardGeometryData(System.IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DialogConfiguration_setGoingStairStandardGeometryData(System.IntPtr ptr, double Going);

        /// <summary>
        /// Each get or set here is a native call on _sharedPtr, so setting a value and reading it
        /// back goes through the native object both times.
        /// </summary>
        public double HeightUnfinished {
            get {
				return DialogConfiguration_getHeightUnfinishedStairStandardGeometryData(_sharedPtr);
            }
            set {
				DialogConfiguration_setHeightUnfinishedStairStandardGeometryData(_sharedPtr, value);
            }
        }
        /// <summary>
        /// Equals compares this value with double.Equals, so it is exact.
        /// </summary>
        public double HeightFinished {
            get {
				return DialogConfiguration_getHeightFinishedStairStandardGeometryData(_sharedPtr);
            }
            set {
				DialogConfiguration_setHeightFinishedStairStandardGeometryData(_sharedPtr, value);
            }
        }
        /// <summary>
        /// Like the other doubles, this value is stored only on the native side.
        /// </summary>
        public double Thickness {
            get {
				return DialogConfiguration_getThicknessStairStandardGeometryData(_sharedPtr);
            }
            set {
				DialogConfiguration_setThicknessStairStandardGeometryData(_sharedPtr, value);
            }
        }
        /// <summary>
        /// Marshaled as a 4-byte BOOL in both directions.
        /// </summary>
        public bool AmountRisersInput {
            get {
				return DialogConfiguration_getAmountRisersInputStairStandardGeometryData(_sharedPtr);
            }
            set {
				DialogConfiguration_setAmountRisersInputStairStandardGeometryData(_sharedPtr, value);
            }
        }
        /// <summary>
        /// The only int-valued property; Equals compares it with int.Equals.
        /// </summary>
        public int AmountRisers {
            get {
				return DialogConfiguration_getAmountRisersStairStandardGeometryData(_sharedPtr);
            }
            set {
				DialogConfiguration_setAmountRisersStairStandardGeometryData(_sharedPtr, value);
            }
        }
        /// <summary>
        /// Equals compares this value with double.Equals, so it is exact.
        /// </summary>
        public double Rise {
            get {
				return DialogConfiguration_getRiseStairStandardGeometryData(_sharedPtr);
            }
            set {
				DialogConfiguration_setRiseStairStandardGeometryData(_sharedPtr, value);
            }
        }
        /// <summary>
        /// Marshaled as a 4-byte BOOL like AmountRisersInput.
        /// </summary>
        public bool TreadLengthInput {
            get {
				return DialogConfiguration_getTreadLengthInputStairStandardGeometryData(_sharedPtr);
            }
            set {
				DialogConfiguration_setTreadLengthInputStairStandardGeometryData(_sharedPtr, value);
            }
        }
        /// <summary>
        /// Stored only on the native side and compared exactly in Equals.
        /// </summary>
        public double TreadLength {
            get {
				return DialogConfiguration_getTreadLengthStairStandardGeometryData(_sharedPtr);
            }
            set {
				DialogConfiguration_setTreadLengthStairStandardGeometryData(_sharedPtr, value);
            }
        }
        /// <summary>
        /// Stored only on the native side and compared exactly in Equals.
        /// </summary>
        public double StepLength {
            get {
				return DialogConfiguration_getStepLengthStairStandardGeometryData(_sharedPtr);
            }
            set {
				DialogConfiguration_setStepLengthStairStandardGeometryData(_sharedPtr, value);
            }
        }
        /// <summary>
        /// Last property, and the last comparison in Equals; it is reached only if the nine before
        /// it all match.
        /// </summary>
        public double Going {
            get {
				return DialogConfiguration_getGoingStairStandardGeometryData(_sharedPtr);
            }
            set {
				DialogConfiguration_setGoingStairStandardGeometryData(_sharedPtr, value);
            }
        }
    }
}
