/*
 * Wraps a native concrete-class dialog configuration held in dkse-x64.dll behind a shared-pointer
 * handle in _sharedPtr. Every underscore-named member shown is a property that reads or writes the
 * native object through a P/Invoke getter or setter, so nothing is cached on the managed side.
 * Instances start from a new native object (default constructor) or adopt an existing handle
 * (IntPtr constructor), and the finalizer destroys whichever handle the wrapper holds. Cloning and
 * handle copies go through native functions, and string members cross the boundary as ArrayFromC
 * buffers.
 */
using System;
using System.Runtime.InteropServices;
using System.Linq.Expressions;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.Core;
namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
	[Serializable]
	public partial class ConcreteClassDialogConfig : IEquatable<ConcreteClassDialogConfig>, IHasSharedPtr, ICloneable
	{
		/// <summary>
		/// Native handle owned by this wrapper; zero means the wrapper is empty, and the finalizer
		/// frees any non-zero value.
		/// </summary>
		protected System.IntPtr _sharedPtr;

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static System.IntPtr DialogConfiguration_makeConcreteClassDialogConfig();

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static System.IntPtr DialogConfiguration_makeCopyConcreteClassDialogConfig(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static System.IntPtr DialogConfiguration_makeCloneConcreteClassDialogConfig(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static System.IntPtr DialogConfiguration_makeEmptySharedPtrConcreteClassDialogConfig();

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static bool DialogConfiguration_isEmptySharedPtrConcreteClassDialogConfig(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void DialogConfiguration_destroyConcreteClassDialogConfig(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static System.IntPtr DialogConfiguration_getConcreteStrainConcreteClassDialogConfig(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void DialogConfiguration_setConcreteStrainConcreteClassDialogConfig(System.IntPtr ptr, System.IntPtr _concreteStrain);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static System.IntPtr DialogConfiguration_getReinforceCorrosionConcreteClassDialogConfig(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void DialogConfiguration_setReinforceCorrosionConcreteClassDialogConfig(System.IntPtr ptr, System.IntPtr _reinforceCorrosion);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void DialogConfiguration_getMinimumConcreteClass1ConcreteClassDialogConfig(ref ArrayFromC retVal, System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void DialogConfiguration_setMinimumConcreteClass1ConcreteClassDialogConfig(System.IntPtr ptr, ArrayFromC _minimumConcreteClass1);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void DialogConfiguration_getMinimumConcreteClass2ConcreteClassDialogConfig(ref ArrayFromC retVal, System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void DialogConfiguration_setMinimumConcreteClass2ConcreteClassDialogConfig(System.IntPtr ptr, ArrayFromC _minimumConcreteClass2);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static int DialogConfiguration_getFlagsValueConcreteClassDialogConfig(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void DialogConfiguration_setFlagsValueConcreteClassDialogConfig(System.IntPtr ptr, int _flagsValue);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static int DialogConfiguration_getMinimumCminConcreteClassDialogConfig(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void DialogConfiguration_setMinimumCminConcreteClassDialogConfig(System.IntPtr ptr, int _minimumCmin);

    /// <summary>
    /// Bool returns and arguments use the default P/Invoke marshalling as a 4-byte Win32 BOOL.
    /// </summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static bool DialogConfiguration_getDecreaseCminConcreteClassDialogConfig(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void DialogConfiguration_setDecreaseCminConcreteClassDialogConfig(System.IntPtr ptr, bool _decreaseCmin);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static bool DialogConfiguration_getDecreaseCvorConcreteClassDialogConfig(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void DialogConfiguration_setDecreaseCvorConcreteClassDialogConfig(System.IntPtr ptr, bool _decreaseCvor);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static int DialogConfiguration_getIncreaseCvorConcreteClassDialogConfig(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void DialogConfiguration_setIncreaseCvorConcreteClassDialogConfig(System.IntPtr ptr, int _increaseCvor);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static bool DialogConfiguration_getRegardCvorIncreasemantConcreteClassDialogConfig(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void DialogConfiguration_setRegardCvorIncreasemantConcreteClassDialogConfig(System.IntPtr ptr, bool _regardCvorIncreasemant);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static bool DialogConfiguration_getUseCentimetersConcreteClassDialogConfig(System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void DialogConfiguration_setUseCentimetersConcreteClassDialogConfig(System.IntPtr ptr, bool _useCentimeters);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void DialogConfiguration_getCVorConcreteClassDialogConfig(ref ArrayFromC retVal, System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void DialogConfiguration_setCVorConcreteClassDialogConfig(System.IntPtr ptr, ArrayFromC _cVor);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void DialogConfiguration_getPlandataConcreteClassConcreteClassDialogConfig(ref ArrayFromC retVal, System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void DialogConfiguration_setPlandataConcreteClassConcreteClassDialogConfig(System.IntPtr ptr, ArrayFromC _plandataConcreteClass);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void DialogConfiguration_getPlandataConcreteCoverageConcreteClassDialogConfig(ref ArrayFromC retVal, System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void DialogConfiguration_setPlandataConcreteCoverageConcreteClassDialogConfig(System.IntPtr ptr, ArrayFromC _plandataConcreteCoverage);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void DialogConfiguration_getPlandataConcreteSumConcreteClassDialogConfig(ref ArrayFromC retVal, System.IntPtr ptr);

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private extern static void DialogConfiguration_setPlandataConcreteSumConcreteClassDialogConfig(System.IntPtr ptr, ArrayFromC _plandataConcreteSum);

		/// <summary>
		/// Compares the two configs member by member through the native getters and stops at the
		/// first difference. Each read of _concreteStrain or _reinforceCorrosion builds a fresh
		/// wrapper, so reference equality would never hold; the nested configs are compared with
		/// their own Equals after checking that both are null or both are set.
		/// </summary>
		public bool Equals(ConcreteClassDialogConfig other)
		{
			if ((_concreteStrain == null) != (other._concreteStrain == null)) {
				return false;
			}
			if (_concreteStrain != null && other._concreteStrain != null && !_concreteStrain.Equals(other._concreteStrain)) {
				return false;
			}
			if ((_reinforceCorrosion == null) != (other._reinforceCorrosion == null)) {
				return false;
			}
			if (_reinforceCorrosion != null && other._reinforceCorrosion != null && !_reinforceCorrosion.Equals(other._reinforceCorrosion)) {
				return false;
			}
			// String members are compared with this instance's value as the receiver, so ordinal
			// string equality decides the result.
			if (!_minimumConcreteClass1.Equals(other._minimumConcreteClass1)) {
				return false;
			}
			if (!_minimumConcreteClass2.Equals(other._minimumConcreteClass2)) {
				return false;
			}
			if (!_flagsValue.Equals(other._flagsValue)) {
				return false;
			}
			if (!_minimumCmin.Equals(other._minimumCmin)) {
				return false;
			}
			if (!_decreaseCmin.Equals(other._decreaseCmin)) {
				return false;
			}
			if (!_decreaseCvor.Equals(other._decreaseCvor)) {
				return false;
			}
			if (!_increaseCvor.Equals(other._increaseCvor)) {
				return false;
			}
			if (!_regardCvorIncreasemant.Equals(other._regardCvorIncreasemant)) {
				return false;
			}
			if (!_useCentimeters.Equals(other._useCentimeters)) {
				return false;
			}
			if (!_cVor.Equals(other._cVor)) {
				return false;
			}
			if (!_plandataConcreteClass.Equals(other._plandataConcreteClass)) {
				return false;
			}
			if (!_plandataConcreteCoverage.Equals(other._plandataConcreteCoverage)) {
				return false;
			}
			if (!_plandataConcreteSum.Equals(other._plandataConcreteSum)) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns null for an empty wrapper; otherwise the native clone function yields a new
		/// handle that the new wrapper owns and its finalizer later destroys.
		/// </summary>
		public ConcreteClassDialogConfig MakeClone()
		{
			if (_sharedPtr == System.IntPtr.Zero) {
				return null;
			}
			return new ConcreteClassDialogConfig(DialogConfiguration_makeCloneConcreteClassDialogConfig(_sharedPtr));
		}

		/// <summary>
		/// Hides object.MemberwiseClone, because a field copy would share _sharedPtr and both
		/// finalizers would destroy the same native handle.
		/// </summary>
		private new object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		/// <summary>
		/// ICloneable entry point; like MakeClone it returns null when this wrapper is empty.
		/// </summary>
		public object Clone()
		{
			return MakeClone();
		}

		/// <summary>
		/// Returns an empty native handle that no wrapper owns. Nothing here frees it unless it is
		/// passed to DestroySharedPtr or handed to the IntPtr constructor.
		/// </summary>
		public static System.IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DialogConfiguration_makeEmptySharedPtrConcreteClassDialogConfig();
		}

		/// <summary>
		/// Creates a new native object, then looks up a public method named
		/// DefaultConcreteClassDialogConfig on the runtime type and calls it with no arguments if
		/// one exists. This lets another partial part or a subclass fill in defaults. If several
		/// overloads share that name, GetMethod throws AmbiguousMatchException.
		/// </summary>
		public ConcreteClassDialogConfig()
		{
			_sharedPtr = DialogConfiguration_makeConcreteClassDialogConfig();
			// GetType() is the runtime type, so a derived class's public method of that name is
			// also found.
			System.Reflection.MethodInfo defaultMethod = GetType().GetMethod("DefaultConcreteClassDialogConfig");
			if (defaultMethod != null) {
				defaultMethod.Invoke(this, null);
			}
		}

		/// <summary>
		/// Takes ownership of the given handle: the finalizer destroys it, so the caller must not
		/// also free it. The native getters for nested configs return handles that are passed here.
		/// </summary>
		public ConcreteClassDialogConfig(System.IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}

		/// <summary>
		/// Returns an extra handle from the native copy function that this wrapper does not track.
		/// The caller releases it, for example with DestroySharedPtr. An empty wrapper yields zero.
		/// </summary>
		public System.IntPtr CreateNonOwnedSharedPtr()
		{
			if (_sharedPtr != System.IntPtr.Zero) {
				return DialogConfiguration_makeCopyConcreteClassDialogConfig(_sharedPtr);
			}
			return System.IntPtr.Zero;
		}

		/// <summary>
		/// The zero check short-circuits, so the native check never receives a null pointer.
		/// </summary>
		public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
		{
			return psharedptr == System.IntPtr.Zero || DialogConfiguration_isEmptySharedPtrConcreteClassDialogConfig(psharedptr);
		}

		/// <summary>
		/// Frees a handle obtained outside a wrapper; zero is ignored.
		/// </summary>
		public static void DestroySharedPtr(System.IntPtr psharedptr)
		{
			if (psharedptr != System.IntPtr.Zero) {
				DialogConfiguration_destroyConcreteClassDialogConfig(psharedptr);
			}
		}

		/// <summary>
		/// Frees the native object at most once: the lock serializes access on this instance, and
		/// resetting the field to zero prevents a second destroy.
		/// </summary>
		~ConcreteClassDialogConfig()
		{
			lock (this) {
				if (_sharedPtr != System.IntPtr.Zero) {
					DialogConfiguration_destroyConcreteClassDialogConfig(_sharedPtr);
					_sharedPtr = System.IntPtr.Zero;
				}
			}
		}

		/// <summary>
		/// Raw handle still owned by this wrapper. Setters of other configs pass it to native code,
		/// and the wrapper must stay alive while that call runs.
		/// </summary>
		public System.IntPtr SharedPtr
		{
			get
			{
				return _sharedPtr;
			}
		}

		//properties
		public Fensarex.StrakonInterfaces.DialogConfiguration.ConcreteStrainConfig _concreteStrain
		{
			get
			{
				// A zero result maps to null. Any other result becomes a new wrapper that owns the
				// returned handle, so two reads give two distinct objects.
				IntPtr retVal = DialogConfiguration_getConcreteStrainConcreteClassDialogConfig(_sharedPtr);
				//return value
				if (retVal == System.IntPtr.Zero) {
					{
						return null;
					}
				} else {
					{
						return new Fensarex.StrakonInterfaces.DialogConfiguration.ConcreteStrainConfig(retVal);
					}
				}
			}
			set 
			{
				// Null clears the native member by passing a zero handle; otherwise the nested
				// wrapper's own handle is passed and that wrapper keeps ownership of it.
				if (value == null) {
					{
						DialogConfiguration_setConcreteStrainConcreteClassDialogConfig(_sharedPtr,System.IntPtr.Zero);
					}
				} else {
					{
						DialogConfiguration_setConcreteStrainConcreteClassDialogConfig(_sharedPtr,value.SharedPtr);
					}
				}
			}
		}
		public Fensarex.StrakonInterfaces.DialogConfiguration.ReinforceCorrosionConfig _reinforceCorrosion
		{
			get
			{
				// Same pattern as _concreteStrain: a zero handle maps to null, and each read
				// creates a new owning wrapper.
				IntPtr retVal = DialogConfiguration_getReinforceCorrosionConcreteClassDialogConfig(_sharedPtr);
				//return value
				if (retVal == System.IntPtr.Zero) {
					{
						return null;
					}
				} else {
					{
						return new Fensarex.StrakonInterfaces.DialogConfiguration.ReinforceCorrosionConfig(retVal);
					}
				}
			}
			set 
			{
				// Null is sent as a zero handle; otherwise the argument's SharedPtr is passed
				// without transferring ownership.
				if (value == null) {
					{
						DialogConfiguration_setReinforceCorrosionConcreteClassDialogConfig(_sharedPtr,System.IntPtr.Zero);
					}
				} else {
					{
						DialogConfiguration_setReinforceCorrosionConcreteClassDialogConfig(_sharedPtr,value.SharedPtr);
					}
				}
			}
		}
		public string _minimumConcreteClass1
		{
			get
			{
				// Empty buffer that the native getter fills by reference before it is converted to
				// a managed string.
				ArrayFromC retVal = new ArrayFromC(0);
				DialogConfiguration_getMinimumConcreteClass1ConcreteClassDialogConfig(ref retVal, _sharedPtr);
				//return value
				return ArrayFromCSpecialization.DataAsString(retVal, () => _minimumConcreteClass1);
			}
			set 
			{
				// The setter copies the string into a temporary ArrayFromC, passes that buffer by
				// value to native code, and disposes it right after the call returns.
				ArrayFromC tmp0 = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref tmp0, value);
				DialogConfiguration_setMinimumConcreteClass1ConcreteClassDialogConfig(_sharedPtr,tmp0);
				tmp0.Dispose();
			}
		}
		public string _minimumConcreteClass2
		{
			get
			{
				ArrayFromC retVal = new ArrayFromC(0);
				DialogConfiguration_getMinimumConcreteClass2ConcreteClassDialogConfig(ref retVal, _sharedPtr);
				//return value
				return ArrayFromCSpecialization.DataAsString(retVal, () => _minimumConcreteClass2);
			}
			set 
			{
				ArrayFromC tmp0 = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref tmp0, value);
				DialogConfiguration_setMinimumConcreteClass2ConcreteClassDialogConfig(_sharedPtr,tmp0);
				tmp0.Dispose();
			}
		}
		/// <summary>
		/// Raw integer behind the Flags property, which wraps it in a ConcreteClassFlags value on
		/// every read.
		/// </summary>
		public int _flagsValue
		{
			get
			{
				// Integer and bool members are passed straight through to native code, with no
				// managed copy or range check.
				int retVal = DialogConfiguration_getFlagsValueConcreteClassDialogConfig(_sharedPtr);
				//return value
				return retVal;
			}
			set 
			{
				DialogConfiguration_setFlagsValueConcreteClassDialogConfig(_sharedPtr,value);
			}
		}
		/// <summary>
		/// Plain native integer with no bounds applied on either side of the call.
		/// </summary>
		public int _minimumCmin
		{
			get
			{
				int retVal = DialogConfiguration_getMinimumCminConcreteClassDialogConfig(_sharedPtr);
				//return value
				return retVal;
			}
			set 
			{
				DialogConfiguration_setMinimumCminConcreteClassDialogConfig(_sharedPtr,value);
			}
		}
		/// <summary>
		/// Reads and writes go directly to the native bool, so a value written here is visible to
		/// anything else holding this handle.
		/// </summary>
		public bool _decreaseCmin
		{
			get
			{
				bool retVal = DialogConfiguration_getDecreaseCminConcreteClassDialogConfig(_sharedPtr);
				//return value
				return retVal;
			}
			set 
			{
				DialogConfiguration_setDecreaseCminConcreteClassDialogConfig(_sharedPtr,value);
			}
		}
		public bool _decreaseCvor
		{
			get
			{
				bool retVal = DialogConfiguration_getDecreaseCvorConcreteClassDialogConfig(_sharedPtr);
				//return value
				return retVal;
			}
			set 
			{
				DialogConfiguration_setDecreaseCvorConcreteClassDialogConfig(_sharedPtr,value);
			}
		}
		/// <summary>
		/// Integer counterpart to _decreaseCvor; both members are independent native values and are
		/// compared separately in Equals.
		/// </summary>
		public int _increaseCvor
		{
			get
			{
				int retVal = DialogConfiguration_getIncreaseCvorConcreteClassDialogConfig(_sharedPtr);
				//return value
				return retVal;
			}
			set 
			{
				DialogConfiguration_setIncreaseCvorConcreteClassDialogConfig(_sharedPtr,value);
			}
		}
		public bool _regardCvorIncreasemant
		{
			get
			{
				bool retVal = DialogConfiguration_getRegardCvorIncreasemantConcreteClassDialogConfig(_sharedPtr);
				//return value
				return retVal;
			}
			set 
			{
				DialogConfiguration_setRegardCvorIncreasemantConcreteClassDialogConfig(_sharedPtr,value);
			}
		}
		/// <summary>
		/// Backs UseCentimeters, which also selects "cm" or "mm" in Unit.
		/// </summary>
		public bool _useCentimeters
		{
			get
			{
				bool retVal = DialogConfiguration_getUseCentimetersConcreteClassDialogConfig(_sharedPtr);
				//return value
				return retVal;
			}
			set 
			{
				DialogConfiguration_setUseCentimetersConcreteClassDialogConfig(_sharedPtr,value);
			}
		}
		/// <summary>
		/// String member that the constructors and CopyFrom do not set; it is still part of the
		/// comparison in Equals.
		/// </summary>
		public string _cVor
		{
			get
			{
				// Same buffer round trip as the other string getters: an empty ArrayFromC filled
				// by reference, then converted with DataAsString.
				ArrayFromC retVal = new ArrayFromC(0);
				DialogConfiguration_getCVorConcreteClassDialogConfig(ref retVal, _sharedPtr);
				//return value
				return ArrayFromCSpecialization.DataAsString(retVal, () => _cVor);
			}
			set 
			{
				ArrayFromC tmp0 = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref tmp0, value);
				DialogConfiguration_setCVorConcreteClassDialogConfig(_sharedPtr,tmp0);
				tmp0.Dispose();
			}
		}
		/// <summary>
		/// Follows the same ArrayFromC round trip as _minimumConcreteClass1 for both get and set.
		/// </summary>
		public string _plandataConcreteClass
		{
			get
			{
				ArrayFromC retVal = new ArrayFromC(0);
				DialogConfiguration_getPlandataConcreteClassConcreteClassDialogConfig(ref retVal, _sharedPtr);
				//return value
				return ArrayFromCSpecialization.DataAsString(retVal, () => _plandataConcreteClass);
			}
			set 
			{
				ArrayFromC tmp0 = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref tmp0, value);
				DialogConfiguration_setPlandataConcreteClassConcreteClassDialogConfig(_sharedPtr,tmp0);
				tmp0.Dispose();
			}
		}
		/// <summary>
		/// Set by the multi-argument constructor and CopyFrom, and read back through the native
		/// getter on each access.
		/// </summary>
		public string _plandataConcreteCoverage
		{
			get
			{
				ArrayFromC retVal = new ArrayFromC(0);
				DialogConfiguration_getPlandataConcreteCoverageConcreteClassDialogConfig(ref retVal, _sharedPtr);
				//return value
				return ArrayFromCSpecialization.DataAsString(retVal, () => _plandataConcreteCoverage);
			}
			set 
			{
				ArrayFromC tmp0 = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref tmp0, value);
				DialogConfiguration_setPlandataConcreteCoverageConcreteClassDialogConfig(_sharedPtr,tmp0);
				tmp0.Dispose();
			}
		}
		/// <summary>
		/// Set by the multi-argument constructor but not by CopyFrom, so a copied config keeps its
		/// own value here.
		/// </summary>
		public string _plandataConcreteSum
		{
			get
			{
				ArrayFromC retVal = new ArrayFromC(0);
				DialogConfiguration_getPlandataConcreteSumConcreteClassDialogConfig(ref retVal, _sharedPtr);
				//return value
				return ArrayFromCSpecialization.DataAsString(retVal, () => _plandataConcreteSum);
			}
			set 
			{
				// The temporary buffer exists only for the duration of the native set call and is
				// disposed right after it.
				ArrayFromC tmp0 = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref tmp0, value);
				DialogConfiguration_setPlandataConcreteSumConcreteClassDialogConfig(_sharedPtr,tmp0);
				tmp0.Dispose();
			}
		}

	}
}
