/*
 * Wraps a native general dimension-settings object, derived from SpecificAssignmentData, holding
 * an integer DimensionNumber and three nested objects: a DimensionParameter, a
 * DimensionTextParameter and a DimensionTypes. Scalar properties go straight to the native getter
 * or setter. Nested ones pass handles across, turning zero into null and null into zero, and wrap
 * each returned handle in a new owning wrapper. Lifetime follows the DimensionTypes pattern of an
 * owned handle destroyed in the finalizer and clones as new owning wrappers.
 */
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    [System.Serializable]
    public class GeneralDimensionData : Fensarex.StrakonInterfaces.DialogConfiguration.SpecificAssignmentData, System.IEquatable<GeneralDimensionData>, IHasSharedPtr, System.ICloneable
    {
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeGeneralDimensionData();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeCopyGeneralDimensionData (System.IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeCloneGeneralDimensionData(System.IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_makeEmptySharedPtrGeneralDimensionData();
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_isEmptySharedPtrGeneralDimensionData(System.IntPtr ptr);
        
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_destroyGeneralDimensionData(System.IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getDimensionNumberGeneralDimensionData(System.IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setDimensionNumberGeneralDimensionData(System.IntPtr ptr, int DimensionNumber);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_getParameterGeneralDimensionData(System.IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setParameterGeneralDimensionData(System.IntPtr ptr, System.IntPtr Parameter);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_getTextParameterGeneralDimensionData(System.IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setTextParameterGeneralDimensionData(System.IntPtr ptr, System.IntPtr TextParameter);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern System.IntPtr DialogConfiguration_getTypesGeneralDimensionData(System.IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setTypesGeneralDimensionData(System.IntPtr ptr, System.IntPtr Types);

        /// <summary>
        /// Compares the inherited Name and Layer, then DimensionNumber, then each nested object,
        /// stopping at the first difference. For a nested object, both null counts as equal and
        /// exactly one null as unequal, and only when both exist does their own Equals run.
        /// Example: a null Parameter here against a set one in other returns false before any
        /// Equals call.
        /// </summary>
        public bool Equals(GeneralDimensionData other)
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

            return true;
        }

        /// <summary>
        /// Hidden with new, so a call through a SpecificAssignmentData reference runs the base
        /// version. Through this type it returns a GeneralDimensionData adopting the native clone,
        /// or null when empty.
        /// </summary>
        public new GeneralDimensionData MakeClone()
        {
            if (_sharedPtr == System.IntPtr.Zero) return null;
            return new GeneralDimensionData(DialogConfiguration_makeCloneGeneralDimensionData(_sharedPtr));
        }

        private object MemberwiseClone()
        {
            throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        /// <summary>
        /// Because the class lists ICloneable again, interface calls to Clone map to this method
        /// rather than the hidden base one.
        /// </summary>
        public new object Clone()
        {
            return MakeClone();
        }
        
        public static new System.IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DialogConfiguration_makeEmptySharedPtrGeneralDimensionData();
        }

        /// <summary>
        /// The base constructor runs first; the handle field is then set to a new native object and
        /// the Default methods for Object, SpecificAssignmentData and GeneralDimensionData are
        /// invoked where present, most general first.
        /// </summary>
        public GeneralDimensionData() : base()
        {
            _sharedPtr = DialogConfiguration_makeGeneralDimensionData();
            var defaultmethod = GetType().GetMethod("DefaultObject");
            if (defaultmethod != null) defaultmethod.Invoke(this, null);
            defaultmethod = GetType().GetMethod("DefaultSpecificAssignmentData");
            if (defaultmethod != null) defaultmethod.Invoke(this, null);
            defaultmethod = GetType().GetMethod("DefaultGeneralDimensionData");
            if (defaultmethod != null) defaultmethod.Invoke(this, null);
        }
        /// <summary>
        /// With no constructor initializer, the parameterless SpecificAssignmentData constructor
        /// runs first, and the adopted handle is stored afterwards.
        /// </summary>
        public GeneralDimensionData(System.IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }

        public new System.IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != System.IntPtr.Zero)
                return DialogConfiguration_makeCopyGeneralDimensionData(_sharedPtr);
            return System.IntPtr.Zero;
        }

        public static new bool IsEmptySharedPtr(System.IntPtr psharedptr)
        {
            return psharedptr == System.IntPtr.Zero || DialogConfiguration_isEmptySharedPtrGeneralDimensionData(psharedptr);
        }

        /// <summary>
        /// Static and hidden with new, so the destroy function used is chosen by the type named at
        /// the call site.
        /// </summary>
        public static new void DestroySharedPtr(System.IntPtr psharedptr)
        {
            if (psharedptr != System.IntPtr.Zero)
                DialogConfiguration_destroyGeneralDimensionData(psharedptr);
        }

        /// <summary>
        /// C# finalizers chain to the base class, so zeroing the field here means a base finalizer
        /// reached afterwards sees no handle.
        /// </summary>
        ~GeneralDimensionData()
        {
            lock (this)
            {
                if (_sharedPtr != System.IntPtr.Zero)
                {
                    DialogConfiguration_destroyGeneralDimensionData(_sharedPtr);
                    _sharedPtr = System.IntPtr.Zero;
                }
            }
        }




		/// <summary>
		/// Plain integer passed through unchanged; no range is checked here.
		/// </summary>
		public int DimensionNumber
		{
			get
			{
                return DialogConfiguration_getDimensionNumberGeneralDimensionData(_sharedPtr);
            }
			set
			{
				DialogConfiguration_setDimensionNumberGeneralDimensionData(_sharedPtr, value);
			}
		}

		/// <summary>
		/// Each read wraps the returned handle in a new DimensionParameter that owns and later
		/// destroys it, so two reads give two distinct objects that must be compared with Equals. A
		/// zero handle comes back as null.
		/// </summary>
		public DimensionParameter Parameter
		{
			get
			{
                System.IntPtr ptr = DialogConfiguration_getParameterGeneralDimensionData(_sharedPtr);
                if (ptr == System.IntPtr.Zero)
                    return null;
                return new DimensionParameter(ptr);
            }
			set
			{
			    // Null is sent as a zero handle; otherwise the value's own SharedPtr is passed.
			    if (value == null) {
                    DialogConfiguration_setParameterGeneralDimensionData(_sharedPtr, System.IntPtr.Zero);
                } else {
				    DialogConfiguration_setParameterGeneralDimensionData(_sharedPtr, value.SharedPtr);
                }
			}
		}

		public DimensionTextParameter TextParameter
		{
			get
			{
                System.IntPtr ptr = DialogConfiguration_getTextParameterGeneralDimensionData(_sharedPtr);
                if (ptr == System.IntPtr.Zero)
                    return null;
                return new DimensionTextParameter(ptr);
            }
			set
			{
			    if (value == null) {
                    DialogConfiguration_setTextParameterGeneralDimensionData(_sharedPtr, System.IntPtr.Zero);
                } else {
				    DialogConfiguration_setTextParameterGeneralDimensionData(_sharedPtr, value.SharedPtr);
                }
			}
		}

		/// <summary>
		/// Each read returns a new DimensionTypes wrapper, whose Equals compares the seven flags
		/// when two GeneralDimensionData objects are compared.
		/// </summary>
		public DimensionTypes Types
		{
			get
			{
                System.IntPtr ptr = DialogConfiguration_getTypesGeneralDimensionData(_sharedPtr);
                if (ptr == System.IntPtr.Zero)
                    return null;
                return new DimensionTypes(ptr);
            }
			set
			{
			    if (value == null) {
                    DialogConfiguration_setTypesGeneralDimensionData(_sharedPtr, System.IntPtr.Zero);
                } else {
				    DialogConfiguration_setTypesGeneralDimensionData(_sharedPtr, value.SharedPtr);
                }
			}
		}

    }
}
