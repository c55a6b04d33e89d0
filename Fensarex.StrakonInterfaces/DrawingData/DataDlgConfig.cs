/*
 * Wraps a native object from dkse-x64.dll behind an IntPtr handle and exposes its sixteen boolean
 * flags and one integer status as properties that call the library on every get and set, so no
 * values are held on the managed side. The instance owns its handle: the default constructor
 * creates it or the IntPtr constructor adopts it, and the finalizer destroys it. MakeClone asks
 * the library for a clone and wraps the result in a new owning instance. CreateNonOwnedSharedPtr
 * and the static helpers deal in raw handles, which the caller releases with DestroySharedPtr.
 * Equality reads every property from both objects, so both handles must be valid.
 */
using System;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.DrawingData
{
    [Serializable]
    public class DataDlgConfig : IEquatable<DataDlgConfig>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Handle to the native object, passed as the first argument of every native call;
        /// IntPtr.Zero marks an instance with no object, either after finalization or when it was
        /// built from a zero pointer.
        /// </summary>
        protected IntPtr _sharedPtr;
        /// <summary>
        /// Lifetime entry points: handles from the make functions are released by the destroy
        /// function, either from the finalizer or through DestroySharedPtr.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeDataDlgConfig(); 
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCopyDataDlgConfig(IntPtr ptr); 
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCloneDataDlgConfig(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeEmptySharedPtrDataDlgConfig();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DrawingData_isEmptySharedPtrDataDlgConfig(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet= CharSet.Unicode)]
		private static extern void DrawingData_destroyDataDlgConfig(IntPtr ptr);    

		/// <summary>
		/// One getter and setter pair per property, each taking the handle first; DataBaseStatus is
		/// the only int pair, all others are bool.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private bool DrawingData_getGlobalModificationModeDataDlgConfig(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private void DrawingData_setGlobalModificationModeDataDlgConfig(IntPtr ptr, bool GlobalModificationMode);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private bool DrawingData_getNewPlanCancelledDataDlgConfig(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private void DrawingData_setNewPlanCancelledDataDlgConfig(IntPtr ptr, bool NewPlanCancelled);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private bool DrawingData_getNewPlanDataDlgConfig(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private void DrawingData_setNewPlanDataDlgConfig(IntPtr ptr, bool NewPlan);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private bool DrawingData_getExistingPlanStoredDataDlgConfig(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private void DrawingData_setExistingPlanStoredDataDlgConfig(IntPtr ptr, bool ExistingPlanStored);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private int DrawingData_getDataBaseStatusDataDlgConfig(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private void DrawingData_setDataBaseStatusDataDlgConfig(IntPtr ptr, int DataBaseStatus);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private bool DrawingData_getSaveImageDataDlgConfig(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private void DrawingData_setSaveImageDataDlgConfig(IntPtr ptr, bool SaveImage);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private bool DrawingData_getRedrawPlanDataDlgConfig(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private void DrawingData_setRedrawPlanDataDlgConfig(IntPtr ptr, bool RedrawPlan);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private bool DrawingData_getAllowDialogCancelDataDlgConfig(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private void DrawingData_setAllowDialogCancelDataDlgConfig(IntPtr ptr, bool AllowDialogCancel);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private bool DrawingData_getAllowDialogExitDataDlgConfig(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private void DrawingData_setAllowDialogExitDataDlgConfig(IntPtr ptr, bool AllowDialogExit);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private bool DrawingData_getDisableAllButtonAndInputFieldsDataDlgConfig(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private void DrawingData_setDisableAllButtonAndInputFieldsDataDlgConfig(IntPtr ptr, bool DisableAllButtonAndInputFields);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private bool DrawingData_getDialogCanceledDataDlgConfig(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private void DrawingData_setDialogCanceledDataDlgConfig(IntPtr ptr, bool DialogCanceled);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private bool DrawingData_getNewDinDataDlgConfig(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private void DrawingData_setNewDinDataDlgConfig(IntPtr ptr, bool NewDin);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private bool DrawingData_getPriamosDataDlgConfig(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private void DrawingData_setPriamosDataDlgConfig(IntPtr ptr, bool Priamos);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private bool DrawingData_getPlantxDataDlgConfig(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private void DrawingData_setPlantxDataDlgConfig(IntPtr ptr, bool Plantx);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private bool DrawingData_getProjectModelDataDlgConfig(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private void DrawingData_setProjectModelDataDlgConfig(IntPtr ptr, bool ProjectModel);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private bool DrawingData_getShopDrawingChangingAllowedDataDlgConfig(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private void DrawingData_setShopDrawingChangingAllowedDataDlgConfig(IntPtr ptr, bool ShopDrawingChangingAllowed);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private bool DrawingData_getNewShopDrawingByCubeCommandDataDlgConfig(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private void DrawingData_setNewShopDrawingByCubeCommandDataDlgConfig(IntPtr ptr, bool NewShopDrawingByCubeCommand);

		/// <summary>
		/// Value equality on the native state: compares the seventeen properties in the order
		/// listed and returns false at the first difference. The handles themselves are never
		/// compared, so two distinct native objects with equal values are equal. A full match costs
		/// 34 native getter calls, two per property.
		/// </summary>
		public bool Equals(DataDlgConfig other)
                {
    if (!GlobalModificationMode.Equals(other.GlobalModificationMode)) return false;
    if (!NewPlanCancelled.Equals(other.NewPlanCancelled)) return false;
    if (!NewPlan.Equals(other.NewPlan)) return false;
    if (!ExistingPlanStored.Equals(other.ExistingPlanStored)) return false;
    if (!DataBaseStatus.Equals(other.DataBaseStatus)) return false;
    if (!SaveImage.Equals(other.SaveImage)) return false;
    if (!RedrawPlan.Equals(other.RedrawPlan)) return false;
    if (!AllowDialogCancel.Equals(other.AllowDialogCancel)) return false;
    if (!AllowDialogExit.Equals(other.AllowDialogExit)) return false;
    if (!DisableAllButtonAndInputFields.Equals(other.DisableAllButtonAndInputFields)) return false;
    if (!DialogCanceled.Equals(other.DialogCanceled)) return false;
    if (!NewDin.Equals(other.NewDin)) return false;
    if (!Priamos.Equals(other.Priamos)) return false;
    if (!Plantx.Equals(other.Plantx)) return false;
    if (!ProjectModel.Equals(other.ProjectModel)) return false;
    if (!ShopDrawingChangingAllowed.Equals(other.ShopDrawingChangingAllowed)) return false;
    if (!NewShopDrawingByCubeCommand.Equals(other.NewShopDrawingByCubeCommand)) return false;
                    return true;
                }
	/// <summary>
	/// Returns null when there is no native object; otherwise wraps the library's clone in a new
	/// instance that owns it and destroys it in its own finalizer. The default constructor is not
	/// used, so DefaultDataDlgConfig is not run on the clone.
	/// </summary>
	public DataDlgConfig MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero) return null;
            return new DataDlgConfig(DrawingData_makeCloneDataDlgConfig(_sharedPtr));
        }
        /// <summary>
        /// Hides Object.MemberwiseClone inside this class: a field-by-field copy would give two
        /// instances the same handle, and both finalizers would then destroy it.
        /// </summary>
        private Object MemberwiseClone()
        {
            throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        /// <summary>
        /// ICloneable entry point; returns MakeClone's result, so it is null when the handle is
        /// zero.
        /// </summary>
        public Object Clone()
        {
            return MakeClone();
        }
        /// <summary>
        /// Returns a fresh empty native handle without wrapping it; no finalizer tracks it, so it
        /// is released only through DestroySharedPtr.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DrawingData_makeEmptySharedPtrDataDlgConfig();
        }

        /// <summary>
        /// Creates the native object first, then looks up a public method named
        /// DefaultDataDlgConfig on the runtime type and, if found, invokes it with no arguments.
        /// The handle must already be set at that point, because such a method can only reach the
        /// native object through the properties. If no method is found, the object keeps whatever
        /// values the library gave it.
        /// </summary>
        public DataDlgConfig() : base()
        {
            _sharedPtr = DrawingData_makeDataDlgConfig(); System.Reflection.MethodInfo defaultMethod = this.GetType().GetMethod("DefaultDataDlgConfig");
			if (defaultMethod != null)
				defaultMethod.Invoke(this, null);
        }
        /// <summary>
        /// Adopts the handle as is, without a native copy; the finalizer will destroy it, so the
        /// caller hands over ownership. With a zero pointer, MakeClone returns null and
        /// CreateNonOwnedSharedPtr returns zero.
        /// </summary>
        public DataDlgConfig(IntPtr psharedptr) : base()
        {
            _sharedPtr=psharedptr;
        }

         
        /// <summary>
        /// Returns a second handle from the native copy function, or IntPtr.Zero when there is no
        /// object. This instance does not track the result, which must be released with
        /// DestroySharedPtr.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero)
                return DrawingData_makeCopyDataDlgConfig(_sharedPtr);
            return System.IntPtr.Zero;
        }
        /// <summary>
        /// A zero pointer returns true without calling the library; the short-circuit keeps zero
        /// from reaching the native check, which decides every other case.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            return (psharedptr == IntPtr.Zero || DrawingData_isEmptySharedPtrDataDlgConfig(psharedptr)); 
        }
        /// <summary>
        /// Releases a raw handle, such as one returned by CreateNonOwnedSharedPtr or
        /// CreateNonOwnedEmptySharedPtr; zero is ignored.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
                DrawingData_destroyDataDlgConfig(psharedptr);
        }
		/// <summary>
		/// Destroys the owned handle and then clears the field, so a later pass finds zero and does
		/// nothing. Any value read earlier from SharedPtr refers to the destroyed object
		/// afterwards.
		/// </summary>
		~DataDlgConfig()
		{

			lock (this)
			{
				if (_sharedPtr != IntPtr.Zero)
				{
					DrawingData_destroyDataDlgConfig(_sharedPtr); _sharedPtr = IntPtr.Zero;
				}
			}

		}

		
			/// <summary>
			/// Exposes the owned handle without transferring ownership; the finalizer still
			/// destroys it, so the instance must stay reachable while the raw value is in use.
			/// </summary>
			public IntPtr SharedPtr
			{
				get { return _sharedPtr; }
			}
		
		/// <summary>
		/// Each property forwards straight to its native getter or setter with no caching or
		/// validation, so a read reports whatever the library currently stores.
		/// </summary>
		public bool GlobalModificationMode
		{
			get { return DrawingData_getGlobalModificationModeDataDlgConfig(_sharedPtr); }
			set { DrawingData_setGlobalModificationModeDataDlgConfig(_sharedPtr, value); }
		}
		public bool NewPlanCancelled
		{
			get { return DrawingData_getNewPlanCancelledDataDlgConfig(_sharedPtr); }
			set { DrawingData_setNewPlanCancelledDataDlgConfig(_sharedPtr, value); }
		}
		public bool NewPlan
		{
			get { return DrawingData_getNewPlanDataDlgConfig(_sharedPtr); }
			set { DrawingData_setNewPlanDataDlgConfig(_sharedPtr, value); }
		}
		public bool ExistingPlanStored
		{
			get { return DrawingData_getExistingPlanStoredDataDlgConfig(_sharedPtr); }
			set { DrawingData_setExistingPlanStoredDataDlgConfig(_sharedPtr, value); }
		}
		/// <summary>
		/// The only non-boolean property; its int goes to and from the library unchanged, with no
		/// range check here.
		/// </summary>
		public int DataBaseStatus
		{
			get { return DrawingData_getDataBaseStatusDataDlgConfig(_sharedPtr); }
			set { DrawingData_setDataBaseStatusDataDlgConfig(_sharedPtr, value); }
		}
		public bool SaveImage
		{
			get { return DrawingData_getSaveImageDataDlgConfig(_sharedPtr); }
			set { DrawingData_setSaveImageDataDlgConfig(_sharedPtr, value); }
		}
		public bool RedrawPlan
		{
			get { return DrawingData_getRedrawPlanDataDlgConfig(_sharedPtr); }
			set { DrawingData_setRedrawPlanDataDlgConfig(_sharedPtr, value); }
		}
		public bool AllowDialogCancel
		{
			get { return DrawingData_getAllowDialogCancelDataDlgConfig(_sharedPtr); }
			set { DrawingData_setAllowDialogCancelDataDlgConfig(_sharedPtr, value); }
		}
		public bool AllowDialogExit
		{
			get { return DrawingData_getAllowDialogExitDataDlgConfig(_sharedPtr); }
			set { DrawingData_setAllowDialogExitDataDlgConfig(_sharedPtr, value); }
		}
		public bool DisableAllButtonAndInputFields
		{
			get { return DrawingData_getDisableAllButtonAndInputFieldsDataDlgConfig(_sharedPtr); }
			set { DrawingData_setDisableAllButtonAndInputFieldsDataDlgConfig(_sharedPtr, value); }
		}
		public bool DialogCanceled
		{
			get { return DrawingData_getDialogCanceledDataDlgConfig(_sharedPtr); }
			set { DrawingData_setDialogCanceledDataDlgConfig(_sharedPtr, value); }
		}
		public bool NewDin
		{
			get { return DrawingData_getNewDinDataDlgConfig(_sharedPtr); }
			set { DrawingData_setNewDinDataDlgConfig(_sharedPtr, value); }
		}
		public bool Priamos
		{
			get { return DrawingData_getPriamosDataDlgConfig(_sharedPtr); }
			set { DrawingData_setPriamosDataDlgConfig(_sharedPtr, value); }
		}
		public bool Plantx
		{
			get { return DrawingData_getPlantxDataDlgConfig(_sharedPtr); }
			set { DrawingData_setPlantxDataDlgConfig(_sharedPtr, value); }
		}
		public bool ProjectModel
		{
			get { return DrawingData_getProjectModelDataDlgConfig(_sharedPtr); }
			set { DrawingData_setProjectModelDataDlgConfig(_sharedPtr, value); }
		}
		public bool ShopDrawingChangingAllowed
		{
			get { return DrawingData_getShopDrawingChangingAllowedDataDlgConfig(_sharedPtr); }
			set { DrawingData_setShopDrawingChangingAllowedDataDlgConfig(_sharedPtr, value); }
		}
		public bool NewShopDrawingByCubeCommand
		{
			get { return DrawingData_getNewShopDrawingByCubeCommandDataDlgConfig(_sharedPtr); }
			set { DrawingData_setNewShopDrawingByCubeCommandDataDlgConfig(_sharedPtr, value); }
		}
    }
}
