/*
 * Exposes one native girder record from dkse-x64.dll through an owned pointer in _sharedPtr, with
 * an integer Id, a string Type and five double measurements. Every property get and set calls the
 * library directly, so nothing is cached on the managed side and each read returns the native
 * value at that moment. Construction, cloning, pointer copies and finalization follow one
 * ownership pattern. The wrapper destroys the pointer it holds when it is finalized, and a pointer
 * handed out by CreateNonOwnedSharedPtr must be released by whoever holds it.
 */
namespace Fensarex.StrakonInterfaces.Prefab
{
	using System.Runtime.InteropServices;
	using System.Reflection;
	using System;
	using Fensarex.StrakonInterfaces;
	using Fensarex.StrakonInterfaces.Core;
	using Fensarex.StrakonInterfaces.BcfData;
	using Fensarex.StrakonInterfaces.Prefab;
	
	[Serializable()]
	public class GirderData : IEquatable<GirderData>, IHasSharedPtr, ICloneable
	{
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr Prefab_makeGirderData(  );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr Prefab_makeCopyGirderData(  IntPtr ptr  );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr Prefab_makeCloneGirderData(  IntPtr ptr  );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr Prefab_makeEmptySharedPtrGirderData(  );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Prefab_isEmptySharedPtrGirderData(  IntPtr ptr  );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Prefab_destroyGirderData(  IntPtr ptr  );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int Prefab_getIdGirderData( IntPtr ptr );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Prefab_setIdGirderData( IntPtr ptr, int Id );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Prefab_getTypeGirderData( ref ArrayFromC retVal, IntPtr ptr );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Prefab_setTypeGirderData( IntPtr ptr, ArrayFromC Type );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern Double Prefab_getHeightGirderData( IntPtr ptr );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Prefab_setHeightGirderData( IntPtr ptr, Double Height );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern Double Prefab_getUpperDiameterGirderData( IntPtr ptr );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Prefab_setUpperDiameterGirderData( IntPtr ptr, Double UpperDiameter );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern Double Prefab_getLowerDiameterGirderData( IntPtr ptr );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Prefab_setLowerDiameterGirderData( IntPtr ptr, Double LowerDiameter );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern Double Prefab_getDiagonalDiameterGirderData( IntPtr ptr );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Prefab_setDiagonalDiameterGirderData( IntPtr ptr, Double DiagonalDiameter );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern Double Prefab_getWeightKgPerMeterGirderData( IntPtr ptr );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Prefab_setWeightKgPerMeterGirderData( IntPtr ptr, Double WeightKgPerMeter );
		
		protected IntPtr _sharedPtr;

		/// <summary>
		/// Compares the seven properties in declaration order and stops at the first mismatch, so
		/// up to fourteen native reads run. The doubles use Double.Equals, which is exact, so 2.5
		/// and 2.5000000001 differ while two NaN values compare equal.
		/// </summary>
		public bool Equals(GirderData other)
		{
			if (!this.Id.Equals(other.Id)) return false;
			if (!this.Type.Equals(other.Type)) return false;
			if (!this.Height.Equals(other.Height)) return false;
			if (!this.UpperDiameter.Equals(other.UpperDiameter)) return false;
			if (!this.LowerDiameter.Equals(other.LowerDiameter)) return false;
			if (!this.DiagonalDiameter.Equals(other.DiagonalDiameter)) return false;
			if (!this.WeightKgPerMeter.Equals(other.WeightKgPerMeter)) return false;
			return true;
		}
		
		/// <summary>
		/// Returns null once finalization has cleared the pointer; otherwise the library produces a
		/// new native object that the new wrapper owns.
		/// </summary>
		public GirderData MakeClone( )
		{
			if ( _sharedPtr == IntPtr.Zero ) return null;
			return new GirderData( Prefab_makeCloneGirderData( _sharedPtr ) );
		}
		
		/// <summary>
		/// Shadows Object.MemberwiseClone so that a field copy cannot leave two finalizers
		/// destroying one pointer.
		/// </summary>
		private object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		
		public object Clone()
		{
			return MakeClone();
		}
		
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return Prefab_makeEmptySharedPtrGirderData();
		}
		
		public  GirderData(  ) 
		{
			this._sharedPtr = Prefab_makeGirderData(  );
			// After the native record exists, a public method named DefaultGirderData on the
			// runtime type is run, if one exists.
			MethodInfo postinit = this.GetType().GetMethod("DefaultGirderData");
			if(postinit!=null)
				postinit.Invoke(this, null);
		}
		
		/// <summary>
		/// Takes ownership of psharedptr as it is given, and the finalizer destroys it.
		/// </summary>
		public  GirderData( IntPtr psharedptr ) {
			_sharedPtr = psharedptr;
		}
		
		public IntPtr CreateNonOwnedSharedPtr() {
			if ( _sharedPtr != IntPtr.Zero )
				return Prefab_makeCopyGirderData( _sharedPtr );
			else
				return IntPtr.Zero;
		}
		
		/// <summary>
		/// A zero pointer counts as empty without any call into the library.
		/// </summary>
		public static bool IsEmptySharedPtr( IntPtr psharedptr ) {
			return ( psharedptr == IntPtr.Zero || Prefab_isEmptySharedPtrGirderData( psharedptr ) );
		}
		
		public static void DestroySharedPtr( IntPtr psharedptr ) {
			if ( psharedptr != IntPtr.Zero )
				Prefab_destroyGirderData( psharedptr );
		}
		
		/// <summary>
		/// Releases the native record and zeroes the field, so later checks in this wrapper treat
		/// it as gone.
		/// </summary>
		~GirderData() {
			lock(this)
				if( _sharedPtr != IntPtr.Zero ) {
					Prefab_destroyGirderData( _sharedPtr );
					_sharedPtr = IntPtr.Zero;
				}
		}

		public IntPtr SharedPtr { get {return _sharedPtr;} }

		public int Id { 
			get {
				return Prefab_getIdGirderData( _sharedPtr );
			}
			set {
				Prefab_setIdGirderData( _sharedPtr, value);
			}
		}

		public string Type { 
			get {
				// The native getter fills an empty ArrayFromC, which DataAsString converts; the
				// callback passed with it reads Type again through the same path.
				ArrayFromC retVal0 = new ArrayFromC(0);
				Prefab_getTypeGirderData( ref retVal0, _sharedPtr );
				return ArrayFromCSpecialization.DataAsString(retVal0, () => this.Type);
			}
			set {
				// Converts the string into a temporary ArrayFromC, passes it to the native setter
				// and disposes it afterwards.
				ArrayFromC array_Type = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom( ref array_Type, value );
				Prefab_setTypeGirderData( _sharedPtr, array_Type);
				array_Type.Dispose();
			}
		}

		/// <summary>
		/// The value passes through unchanged with no range or sign check, so, for example, a
		/// negative height reaches the library as given.
		/// </summary>
		public double Height { 
			get {
				return Prefab_getHeightGirderData( _sharedPtr );
			}
			set {
				Prefab_setHeightGirderData( _sharedPtr, value);
			}
		}

		public double UpperDiameter { 
			get {
				return Prefab_getUpperDiameterGirderData( _sharedPtr );
			}
			set {
				Prefab_setUpperDiameterGirderData( _sharedPtr, value);
			}
		}

		public double LowerDiameter { 
			get {
				return Prefab_getLowerDiameterGirderData( _sharedPtr );
			}
			set {
				Prefab_setLowerDiameterGirderData( _sharedPtr, value);
			}
		}

		public double DiagonalDiameter { 
			get {
				return Prefab_getDiagonalDiameterGirderData( _sharedPtr );
			}
			set {
				Prefab_setDiagonalDiameterGirderData( _sharedPtr, value);
			}
		}

		/// <summary>
		/// Like the other measurements, this value goes to and from the library without any unit
		/// conversion here.
		/// </summary>
		public double WeightKgPerMeter { 
			get {
				return Prefab_getWeightKgPerMeterGirderData( _sharedPtr );
			}
			set {
				Prefab_setWeightKgPerMeterGirderData( _sharedPtr, value);
			}
		}
}
}
