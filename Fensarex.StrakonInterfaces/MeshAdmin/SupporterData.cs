/*
 * Wraps a native supporter record in dkse-x64.dll and exposes six strings (Name, DescriptionText,
 * Date, Type, GroupName) and five doubles (Length, Height, Weight, CostPerKilogramm,
 * LayingCostPerKilogramm) as properties. Every get and set is a P/Invoke call on the inherited
 * _sharedPtr. String values cross the boundary in temporary ArrayFromC buffers, while doubles pass
 * directly. The handle is created by the default constructor or adopted by the IntPtr constructor,
 * and the finalizer destroys it. MeshAdministrationData.AllSupporter builds instances of this
 * class from native handles and reads SharedPtr back when its list is assigned.
 */
using System;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.MeshAdmin
{
    [Serializable ()]
    public class SupporterData : Core.Object, IEquatable<SupporterData>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Checks the ten properties in a fixed order and returns false at the first mismatch. When
        /// all of them match, that takes twenty native reads. Strings use string.Equals, which is
        /// ordinal and case-sensitive, so "Beam" and "beam" differ. Doubles use double.Equals,
        /// which treats NaN as equal to NaN: two records whose Length is NaN still match here,
        /// although == would report them as different. other must be non-null, because its
        /// properties are read directly.
        /// </summary>
        public bool Equals(SupporterData other)
        {
            if (!this.Name.Equals(other.Name)) { return false; }
            if (!this.DescriptionText.Equals(other.DescriptionText)) { return false; }
            if (!this.Date.Equals(other.Date)) { return false; }
            if (!this.Type.Equals(other.Type)) { return false; }
            if (!this.Length.Equals(other.Length)) { return false; }
            if (!this.Height.Equals(other.Height)) { return false; }
            if (!this.Weight.Equals(other.Weight)) { return false; }
            if (!this.GroupName.Equals(other.GroupName)) { return false; }
            if (!this.CostPerKilogramm.Equals(other.CostPerKilogramm)) { return false; }
            if (!this.LayingCostPerKilogramm.Equals(other.LayingCostPerKilogramm)) { return false; }
            return true;
        }
        
        /// <summary>
        /// Clones the native record and wraps the new handle in a new instance, whose finalizer
        /// owns it. A zeroed handle gives null, and Clone passes that null on.
        /// </summary>
        public SupporterData MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero) return null;
            return new SupporterData(MeshAdmin_makeCloneSupporterData(_sharedPtr));
        }
        
        /// <summary>
        /// This private method hides Object.MemberwiseClone, so a call to MemberwiseClone inside
        /// this class throws. Two managed copies would otherwise share one handle and both destroy
        /// it.
        /// </summary>
        object MemberwiseClone() {throw new System.Exception("Can not memberwise clone! Use MakeClone instead." );}
        public object Clone() { return MakeClone();}
        
        /// <summary>
        /// The returned handle is not wrapped, so releasing it, for example through
        /// DestroySharedPtr, is up to the receiver.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr ()
        {
            return MeshAdmin_makeEmptySharedPtrSupporterData();
        }
        
        // Constructors
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern IntPtr MeshAdmin_makeSupporterData();
        /// <summary>
        /// The native object exists before the hooks run, so both hooks can set properties.
        /// DefaultObject runs before DefaultSupporterData, which lets the more specific hook
        /// overwrite values set by the general one.
        /// </summary>
        public SupporterData ()
        {
            _sharedPtr = MeshAdmin_makeSupporterData();
            // call DefaultObject() if it is defined
            System.Reflection.MethodInfo info = GetType().GetMethod("DefaultObject");
            // GetMethod(string) finds only public methods of the runtime type, and Invoke passes
            // no arguments, so each hook must be parameterless. An overloaded hook name makes
            // GetMethod throw AmbiguousMatchException.
            if (info != null) info.Invoke(this, null);
            System.Reflection.MethodInfo info2 = GetType().GetMethod("DefaultSupporterData");
            if (info2 != null) info2.Invoke(this, null);
        }
        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern IntPtr MeshAdmin_makeCopySupporterData(IntPtr ptr);
        /// <summary>
        /// Takes ownership of the handle as given, and the finalizer destroys it. This is the
        /// constructor the list wrapper in MeshAdministrationData uses for each element, so one
        /// handle must not be given to two instances.
        /// </summary>
        public SupporterData(IntPtr psharedptr) {
            _sharedPtr = psharedptr;
        }
        
        /// <summary>
        /// Returns a separate handle from makeCopy, or IntPtr.Zero when this instance holds none.
        /// This instance does not track or release the returned handle.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if(_sharedPtr != IntPtr.Zero)
                return MeshAdmin_makeCopySupporterData(_sharedPtr);
            return IntPtr.Zero;
        }
        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern IntPtr MeshAdmin_makeCloneSupporterData(IntPtr ptr);

        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern IntPtr MeshAdmin_makeEmptySharedPtrSupporterData();
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern bool MeshAdmin_isEmptySharedPtrSupporterData(IntPtr ptr);
        /// <summary>
        /// Zero is reported as empty without a native call. Any other handle is checked by the
        /// library.
        /// </summary>
        public static bool IsEmptySharedPtr (IntPtr psharedptr) { return psharedptr == IntPtr.Zero || MeshAdmin_isEmptySharedPtrSupporterData(psharedptr); }
        
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_destroySupporterData(IntPtr ptr);
        /// <summary>
        /// A zero handle is skipped, so releasing an unset handle from CreateNonOwnedSharedPtr does
        /// nothing.
        /// </summary>
        public static void DestroySharedPtr (IntPtr psharedptr) { if (psharedptr != IntPtr.Zero) MeshAdmin_destroySupporterData(psharedptr); }

        // Destructor (finalizer)
        ~SupporterData()
        {
            // Zeroing the handle under the lock ensures destroy is called at most once per
            // instance.
            lock(this) {
                if (_sharedPtr != IntPtr.Zero) {
                    MeshAdmin_destroySupporterData(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }
        

        // Property Name
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_getNameSupporterData(ref ArrayFromC retVal, IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_setNameSupporterData(IntPtr ptr, ArrayFromC Name);
        /// <summary>
        /// Every string property here works the same way. The getter lets native code fill a fresh
        /// ArrayFromC and converts it with DataAsString, passing a callback that reads the property
        /// again. The setter fills a temporary ArrayFromC from value with ReadFrom, hands it to
        /// native code, and disposes it only after the call returns.
        /// </summary>
        public string Name {
            get {
                ArrayFromC retVal = new ArrayFromC(0);
                MeshAdmin_getNameSupporterData(ref retVal, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(retVal, () => Name);
            }
            set {
                ArrayFromC valuearr = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref valuearr, value);
                MeshAdmin_setNameSupporterData(_sharedPtr, valuearr);
                // Disposing before the native set call would free the buffer that call reads, so
                // this order must stay.
                valuearr.Dispose();
            }
        }

        // Property DescriptionText
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_getDescriptionTextSupporterData(ref ArrayFromC retVal, IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_setDescriptionTextSupporterData(IntPtr ptr, ArrayFromC DescriptionText);
        public string DescriptionText {
            get {
                ArrayFromC retVal = new ArrayFromC(0);
                MeshAdmin_getDescriptionTextSupporterData(ref retVal, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(retVal, () => DescriptionText);
            }
            set {
                ArrayFromC valuearr = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref valuearr, value);
                MeshAdmin_setDescriptionTextSupporterData(_sharedPtr, valuearr);
                valuearr.Dispose();
            }
        }

        // Property Date
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_getDateSupporterData(ref ArrayFromC retVal, IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_setDateSupporterData(IntPtr ptr, ArrayFromC Date);
        /// <summary>
        /// Date is held as text, not as a DateTime. No format is checked here, and Equals compares
        /// the strings exactly.
        /// </summary>
        public string Date {
            get {
                ArrayFromC retVal = new ArrayFromC(0);
                MeshAdmin_getDateSupporterData(ref retVal, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(retVal, () => Date);
            }
            set {
                ArrayFromC valuearr = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref valuearr, value);
                MeshAdmin_setDateSupporterData(_sharedPtr, valuearr);
                valuearr.Dispose();
            }
        }

        // Property Type
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_getTypeSupporterData(ref ArrayFromC retVal, IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_setTypeSupporterData(IntPtr ptr, ArrayFromC Type);
        public string Type {
            get {
                ArrayFromC retVal = new ArrayFromC(0);
                MeshAdmin_getTypeSupporterData(ref retVal, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(retVal, () => Type);
            }
            set {
                ArrayFromC valuearr = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref valuearr, value);
                MeshAdmin_setTypeSupporterData(_sharedPtr, valuearr);
                valuearr.Dispose();
            }
        }

        // Property Length
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern double MeshAdmin_getLengthSupporterData(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_setLengthSupporterData(IntPtr ptr, double Length);
        /// <summary>
        /// Every double property here passes its value straight through P/Invoke with no range
        /// check, so negative, zero or NaN values reach the native record unchanged.
        /// </summary>
        public double Length {
            get {
                return MeshAdmin_getLengthSupporterData(_sharedPtr);
            }
            set {
                MeshAdmin_setLengthSupporterData(_sharedPtr, value);
            }
        }

        // Property Height
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern double MeshAdmin_getHeightSupporterData(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_setHeightSupporterData(IntPtr ptr, double Height);
        public double Height {
            get {
                return MeshAdmin_getHeightSupporterData(_sharedPtr);
            }
            set {
                MeshAdmin_setHeightSupporterData(_sharedPtr, value);
            }
        }

        // Property Weight
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern double MeshAdmin_getWeightSupporterData(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_setWeightSupporterData(IntPtr ptr, double Weight);
        public double Weight {
            get {
                return MeshAdmin_getWeightSupporterData(_sharedPtr);
            }
            set {
                MeshAdmin_setWeightSupporterData(_sharedPtr, value);
            }
        }

        // Property GroupName
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_getGroupNameSupporterData(ref ArrayFromC retVal, IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_setGroupNameSupporterData(IntPtr ptr, ArrayFromC GroupName);
        public string GroupName {
            get {
                ArrayFromC retVal = new ArrayFromC(0);
                MeshAdmin_getGroupNameSupporterData(ref retVal, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(retVal, () => GroupName);
            }
            set {
                ArrayFromC valuearr = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref valuearr, value);
                MeshAdmin_setGroupNameSupporterData(_sharedPtr, valuearr);
                valuearr.Dispose();
            }
        }

        // Property CostPerKilogramm
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern double MeshAdmin_getCostPerKilogrammSupporterData(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_setCostPerKilogrammSupporterData(IntPtr ptr, double CostPerKilogramm);
        /// <summary>
        /// Cost per kilogramm and laying cost per kilogramm are stored separately. Nothing here
        /// derives one from the other or from Weight.
        /// </summary>
        public double CostPerKilogramm {
            get {
                return MeshAdmin_getCostPerKilogrammSupporterData(_sharedPtr);
            }
            set {
                MeshAdmin_setCostPerKilogrammSupporterData(_sharedPtr, value);
            }
        }

        // Property LayingCostPerKilogramm
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern double MeshAdmin_getLayingCostPerKilogrammSupporterData(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern void MeshAdmin_setLayingCostPerKilogrammSupporterData(IntPtr ptr, double LayingCostPerKilogramm);
        public double LayingCostPerKilogramm {
            get {
                return MeshAdmin_getLayingCostPerKilogrammSupporterData(_sharedPtr);
            }
            set {
                MeshAdmin_setLayingCostPerKilogrammSupporterData(_sharedPtr, value);
            }
        }

    } // end class SupporterData
} // end namespace Fensarex.StrakonInterfaces.MeshAdmin
