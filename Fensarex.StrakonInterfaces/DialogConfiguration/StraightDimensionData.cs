/*
 * Extends the general dimension wrapper with a single Angle stored as a double in the native
 * object. It repeats its base's handle lifecycle with its own native functions. These are a
 * constructor that creates and defaults a fresh object, an adopting IntPtr constructor, clone and
 * copy calls, and a finalizer that destroys the handle once.
 */
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    [System.Serializable]
    public class StraightDimensionData : Fensarex.StrakonInterfaces.DialogConfiguration.GeneralDimensionData, System.IEquatable<StraightDimensionData>, IHasSharedPtr, System.ICloneable
    {
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeStraightDimensionData();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeCopyStraightDimensionData (System.IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeCloneStraightDimensionData(System.IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeEmptySharedPtrStraightDimensionData();
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_isEmptySharedPtrStraightDimensionData(System.IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_destroyStraightDimensionData(System.IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getAngleStraightDimensionData(System.IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setAngleStraightDimensionData(System.IntPtr ptr, double Angle);

        /// <summary>
        /// Repeats every check of GeneralDimensionData.Equals in the same order and adds Angle,
        /// compared exactly with double.Equals: 0.1 + 0.2 and 0.3 differ, while two NaN angles
        /// compare equal.
        /// </summary>
        public bool Equals(StraightDimensionData other)
        {
            if (!Name.Equals(other.Name)) return false;
            if (!Layer.Equals(other.Layer)) return false;
            if (!DimensionNumber.Equals(other.DimensionNumber)) return false;
            if ((Parameter == null) != (other.Parameter == null)) return false;
            if (Parameter != null && other.Parameter != null && !Parameter.Equals(other.Parameter)) return false;
            if ((TextParameter == null) != (other.TextParameter == null)) return false;
            if (TextParameter != null && other.TextParameter != null && !TextParameter.Equals(other.TextParameter)) return false;
            if ((Types == null) != (other.Types == null)) return false;
            if (Types != null && other.Types != null && !Types.Equals(other.Types)) return false;
            if (!Angle.Equals(other.Angle)) return false;

            return true;
        }

        /// <summary>
        /// Hidden with new like the base version, so the static type of the reference decides which
        /// native clone runs and what type comes back.
        /// </summary>
        public new StraightDimensionData MakeClone()
        {
            if (_sharedPtr == System.IntPtr.Zero) return null;
            return new StraightDimensionData(DialogConfiguration_makeCloneStraightDimensionData(_sharedPtr));
        }

        private object MemberwiseClone()
        {
            throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        public new object Clone()
        {
            return MakeClone();
        }
        
        public static new System.IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DialogConfiguration_makeEmptySharedPtrStraightDimensionData();
        }

        /// <summary>
        /// The base constructor runs first, storing its own native handle and running the Default
        /// methods. This constructor then replaces the handle with a new native
        /// StraightDimensionData and runs all four lookups again, ending with
        /// DefaultStraightDimensionData.
        /// </summary>
        public StraightDimensionData() : base()
        {
            _sharedPtr = DialogConfiguration_makeStraightDimensionData();
            var defaultmethod = GetType().GetMethod("DefaultObject");
            if (defaultmethod != null) defaultmethod.Invoke(this, null);
            defaultmethod = GetType().GetMethod("DefaultSpecificAssignmentData");
            if (defaultmethod != null) defaultmethod.Invoke(this, null);
            defaultmethod = GetType().GetMethod("DefaultGeneralDimensionData");
            if (defaultmethod != null) defaultmethod.Invoke(this, null);
            defaultmethod = GetType().GetMethod("DefaultStraightDimensionData");
            if (defaultmethod != null) defaultmethod.Invoke(this, null);
        }
        /// <summary>
        /// With no constructor initializer, C# first calls the parameterless GeneralDimensionData
        /// constructor. That constructor creates a native object and runs the Default methods on
        /// it. The adopted handle then replaces that field value, so the adopted object's values
        /// are left as they were.
        /// </summary>
        public StraightDimensionData(System.IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// Returns zero when empty, otherwise the native copy result, which this wrapper does not
        /// track.
        /// </summary>
        public new System.IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != System.IntPtr.Zero)
                return DialogConfiguration_makeCopyStraightDimensionData(_sharedPtr);
            return System.IntPtr.Zero;
        }

        public static new bool IsEmptySharedPtr(System.IntPtr psharedptr)
        {
            return psharedptr == System.IntPtr.Zero || DialogConfiguration_isEmptySharedPtrStraightDimensionData(psharedptr);
        }

        public static new void DestroySharedPtr(System.IntPtr psharedptr)
        {
            if (psharedptr != System.IntPtr.Zero)
                DialogConfiguration_destroyStraightDimensionData(psharedptr);
        }

        /// <summary>
        /// The GeneralDimensionData finalizer runs after this one and finds the field zero, so it
        /// does not call its own destroy on this handle.
        /// </summary>
        ~StraightDimensionData()
        {
            lock (this)
            {
                if (_sharedPtr != System.IntPtr.Zero)
                {
                    DialogConfiguration_destroyStraightDimensionData(_sharedPtr);
                    _sharedPtr = System.IntPtr.Zero;
                }
            }
        }




		/// <summary>
		/// The double is passed through unchanged; this wrapper applies no range, unit or
		/// normalisation.
		/// </summary>
		public double Angle
		{
			get
			{
                return DialogConfiguration_getAngleStraightDimensionData(_sharedPtr);
            }
			set
			{
				DialogConfiguration_setAngleStraightDimensionData(_sharedPtr, value);
			}
		}

    }
}
