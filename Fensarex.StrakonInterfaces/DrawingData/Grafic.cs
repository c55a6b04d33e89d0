/*
 * Wraps a native object from dkse-x64.dll behind an IntPtr handle; scale, caption and sheet sizes,
 * pens and margin are read and written through native calls on every property access. Ownership
 * follows the same pattern as DataDlgConfig. The default or IntPtr constructor gives the instance
 * its handle and the finalizer destroys it. MakeClone produces a new owning wrapper, and
 * CreateNonOwnedSharedPtr hands out a raw handle to be freed with DestroySharedPtr.
 */
using System;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.DrawingData
{
    [Serializable]
    public class Grafic : IEquatable<Grafic>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Owned handle to the native object; IntPtr.Zero means there is none.
        /// </summary>
        protected IntPtr _sharedPtr;
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeGrafic(); 
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCopyGrafic(IntPtr ptr); 
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeCloneGrafic(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DrawingData_makeEmptySharedPtrGrafic();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DrawingData_isEmptySharedPtrGrafic(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet= CharSet.Unicode)]
		private static extern void DrawingData_destroyGrafic(IntPtr ptr);    

		/// <summary>
		/// Getter and setter pairs: Scale and the width and height values cross as double;
		/// CaptionPen, SheetPen and Margin cross as int.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private double DrawingData_getScaleGrafic(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private void DrawingData_setScaleGrafic(IntPtr ptr, double Scale);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private int DrawingData_getCaptionPenGrafic(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private void DrawingData_setCaptionPenGrafic(IntPtr ptr, int CaptionPen);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private double DrawingData_getCaptionWidthGrafic(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private void DrawingData_setCaptionWidthGrafic(IntPtr ptr, double CaptionWidth);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private double DrawingData_getCaptionHeightGrafic(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private void DrawingData_setCaptionHeightGrafic(IntPtr ptr, double CaptionHeight);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private int DrawingData_getSheetPenGrafic(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private void DrawingData_setSheetPenGrafic(IntPtr ptr, int SheetPen);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private double DrawingData_getSheetWidthGrafic(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private void DrawingData_setSheetWidthGrafic(IntPtr ptr, double SheetWidth);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private double DrawingData_getSheetHeightGrafic(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private void DrawingData_setSheetHeightGrafic(IntPtr ptr, double SheetHeight);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private int DrawingData_getMarginGrafic(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		extern static private void DrawingData_setMarginGrafic(IntPtr ptr, int Margin);

		/// <summary>
		/// Compares the eight properties in order and stops at the first difference. Doubles use
		/// double.Equals, which is exact: a Scale stored as 0.1 + 0.2 does not equal one stored as
		/// 0.3, while two NaN values do compare equal.
		/// </summary>
		public bool Equals(Grafic other)
                {
    if (!Scale.Equals(other.Scale)) return false;
    if (!CaptionPen.Equals(other.CaptionPen)) return false;
    if (!CaptionWidth.Equals(other.CaptionWidth)) return false;
    if (!CaptionHeight.Equals(other.CaptionHeight)) return false;
    if (!SheetPen.Equals(other.SheetPen)) return false;
    if (!SheetWidth.Equals(other.SheetWidth)) return false;
    if (!SheetHeight.Equals(other.SheetHeight)) return false;
    if (!Margin.Equals(other.Margin)) return false;
                    return true;
                }
	/// <summary>
	/// Null without a native object; otherwise a new instance that owns the library's clone.
	/// </summary>
	public Grafic MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero) return null;
            return new Grafic(DrawingData_makeCloneGrafic(_sharedPtr));
        }
        /// <summary>
        /// Blocks field-by-field copies, which would leave two finalizers destroying one handle.
        /// </summary>
        private Object MemberwiseClone()
        {
            throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public Object Clone()
        {
            return MakeClone();
        }
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DrawingData_makeEmptySharedPtrGrafic();
        }

        /// <summary>
        /// Native object first, then an optional public DefaultGrafic method found by reflection;
        /// it can set properties only because the handle already exists.
        /// </summary>
        public Grafic() : base()
        {
            _sharedPtr = DrawingData_makeGrafic(); System.Reflection.MethodInfo defaultMethod = this.GetType().GetMethod("DefaultGrafic");
			if (defaultMethod != null)
				defaultMethod.Invoke(this, null);
        }
        /// <summary>
        /// Takes ownership of the given handle; the finalizer will destroy it.
        /// </summary>
        public Grafic(IntPtr psharedptr) : base()
        {
            _sharedPtr=psharedptr;
        }

         
        /// <summary>
        /// Second handle from the native copy function, or zero; the caller must release it with
        /// DestroySharedPtr.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero)
                return DrawingData_makeCopyGrafic(_sharedPtr);
            return System.IntPtr.Zero;
        }
        /// <summary>
        /// Zero is empty without a native call; any other handle is checked by the library.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            return (psharedptr == IntPtr.Zero || DrawingData_isEmptySharedPtrGrafic(psharedptr)); 
        }
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
                DrawingData_destroyGrafic(psharedptr);
        }
		/// <summary>
		/// Destroys the handle once and zeroes the field, so a repeated pass is a no-op.
		/// </summary>
		~Grafic()
		{

			lock (this)
			{
				if (_sharedPtr != IntPtr.Zero)
				{
					DrawingData_destroyGrafic(_sharedPtr); _sharedPtr = IntPtr.Zero;
				}
			}

		}

		
			/// <summary>
			/// Raw handle, still owned and later destroyed by this instance.
			/// </summary>
			public IntPtr SharedPtr
			{
				get { return _sharedPtr; }
			}
		
		/// <summary>
		/// There is no check here: Scale = 0 is passed to the library as is, and the getter returns
		/// whatever the library stored.
		/// </summary>
		public double Scale
		{
			get { return DrawingData_getScaleGrafic(_sharedPtr); }
			set { DrawingData_setScaleGrafic(_sharedPtr, value); }
		}
		public int CaptionPen
		{
			get { return DrawingData_getCaptionPenGrafic(_sharedPtr); }
			set { DrawingData_setCaptionPenGrafic(_sharedPtr, value); }
		}
		public double CaptionWidth
		{
			get { return DrawingData_getCaptionWidthGrafic(_sharedPtr); }
			set { DrawingData_setCaptionWidthGrafic(_sharedPtr, value); }
		}
		public double CaptionHeight
		{
			get { return DrawingData_getCaptionHeightGrafic(_sharedPtr); }
			set { DrawingData_setCaptionHeightGrafic(_sharedPtr, value); }
		}
		public int SheetPen
		{
			get { return DrawingData_getSheetPenGrafic(_sharedPtr); }
			set { DrawingData_setSheetPenGrafic(_sharedPtr, value); }
		}
		public double SheetWidth
		{
			get { return DrawingData_getSheetWidthGrafic(_sharedPtr); }
			set { DrawingData_setSheetWidthGrafic(_sharedPtr, value); }
		}
		public double SheetHeight
		{
			get { return DrawingData_getSheetHeightGrafic(_sharedPtr); }
			set { DrawingData_setSheetHeightGrafic(_sharedPtr, value); }
		}
		public int Margin
		{
			get { return DrawingData_getMarginGrafic(_sharedPtr); }
			set { DrawingData_setMarginGrafic(_sharedPtr, value); }
		}
    }
}
