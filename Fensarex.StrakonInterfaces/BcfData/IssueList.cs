/*
 * Wraps a native issue list held in dkse-x64.dll behind the pointer stored in _sharedPtr. The
 * parameterless constructor asks the library for a new list, and the pointer constructor adopts a
 * list it is handed. In both cases the finalizer later passes that pointer to the destroy entry
 * point. Items copies the native contents into a ListWrapper of Issue on each read and replaces
 * them wholesale on each write. Cloning goes through the library rather than copying fields.
 */
namespace Fensarex.StrakonInterfaces.BcfData
{
	using System.Runtime.InteropServices;
	using System.Reflection;
	using System;
	using Fensarex.StrakonInterfaces;
	using Fensarex.StrakonInterfaces.Core;
	using Fensarex.StrakonInterfaces.BcfData;
	using Fensarex.StrakonInterfaces.Prefab;
	
	[Serializable()]
	public class IssueList : IEquatable<IssueList>, IHasSharedPtr, ICloneable
	{
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr BcfData_makeIssueList(  );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr BcfData_makeCopyIssueList(  IntPtr ptr  );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr BcfData_makeCloneIssueList(  IntPtr ptr  );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern IntPtr BcfData_makeEmptySharedPtrIssueList(  );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool BcfData_isEmptySharedPtrIssueList(  IntPtr ptr  );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void BcfData_destroyIssueList(  IntPtr ptr  );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void BcfData_resizeItemsIssueList(  IntPtr ptr, int newSize  );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void BcfData_addItemsIssueList(  IntPtr ptr, IntPtr objSharedPtr  );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void BcfData_clearItemsIssueList(  IntPtr ptr  );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void BcfData_insertItemsIssueList(  IntPtr ptr, int idx, IntPtr objSharedPtr  );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool BcfData_removeItemsIssueList(  IntPtr ptr, IntPtr objSharedPtr  );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void BcfData_removeAtItemsIssueList(  IntPtr ptr, int idx  );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void BcfData_getItemsIssueList(  ref ArrayFromC retVal, IntPtr ptr  );
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void BcfData_setItemsIssueList(  IntPtr ptr, ArrayFromC Items  );
		
		/// <summary>
		/// Pointer owned by this wrapper; it is zero after finalization, and MakeClone and
		/// CreateNonOwnedSharedPtr then return null or zero without calling the library.
		/// </summary>
		protected IntPtr _sharedPtr;

		/// <summary>
		/// Equality rests on Items alone, so each side reads its list from the library again for
		/// the comparison.
		/// </summary>
		public bool Equals(IssueList other)
		{
			if (!this.Items.Equals(other.Items)) return false;
			return true;
		}
		
		public IssueList MakeClone( )
		{
			if ( _sharedPtr == IntPtr.Zero ) return null;
			return new IssueList( BcfData_makeCloneIssueList( _sharedPtr ) );
		}
		
		/// <summary>
		/// Hides Object.MemberwiseClone inside the class, because a field copy would give two
		/// wrappers the same _sharedPtr and each finalizer would destroy it.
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
			return BcfData_makeEmptySharedPtrIssueList();
		}
		
		public  IssueList(  ) 
		{
			this._sharedPtr = BcfData_makeIssueList(  );
			// Once the native list exists, a public method named DefaultIssueList on the runtime
			// type, if there is one, is invoked by reflection to set initial values.
			MethodInfo postinit = this.GetType().GetMethod("DefaultIssueList");
			if(postinit!=null)
				postinit.Invoke(this, null);
		}
		
		/// <summary>
		/// Adopts the pointer without copying it, and the finalizer will destroy it, so the same
		/// pointer must not be adopted twice or destroyed elsewhere.
		/// </summary>
		public  IssueList( IntPtr psharedptr ) {
			_sharedPtr = psharedptr;
		}
		
		/// <summary>
		/// The returned pointer is not tracked by this wrapper; it is released only through
		/// DestroySharedPtr or by handing it to the pointer constructor.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr() {
			if ( _sharedPtr != IntPtr.Zero )
				return BcfData_makeCopyIssueList( _sharedPtr );
			else
				return IntPtr.Zero;
		}
		
		public static bool IsEmptySharedPtr( IntPtr psharedptr ) {
			return ( psharedptr == IntPtr.Zero || BcfData_isEmptySharedPtrIssueList( psharedptr ) );
		}
		
		public static void DestroySharedPtr( IntPtr psharedptr ) {
			if ( psharedptr != IntPtr.Zero )
				BcfData_destroyIssueList( psharedptr );
		}
		
		~IssueList() {
			lock(this)
				if( _sharedPtr != IntPtr.Zero ) {
					BcfData_destroyIssueList( _sharedPtr );
					_sharedPtr = IntPtr.Zero;
				}
		}

		public IntPtr SharedPtr { get {return _sharedPtr;} }

		public ListWrapper<Fensarex.StrakonInterfaces.BcfData.Issue> Items { 
			get {
				// The native getter fills an empty ArrayFromC, and each element pointer becomes an
				// Issue through its pointer constructor; ListWrapper also gets a fresh pointer to
				// this list plus the destroy, add, clear, insert, remove and removeAt entry
				// points.
				ArrayFromC retVal0 = new ArrayFromC(0);
				BcfData_getItemsIssueList( ref retVal0, _sharedPtr );
				return ArrayFromCSpecialization.DataAsListStructPtr<Fensarex.StrakonInterfaces.BcfData.Issue>( retVal0, structPtr => new Fensarex.StrakonInterfaces.BcfData.Issue( structPtr ),
				CreateNonOwnedSharedPtr(), BcfData_destroyIssueList, BcfData_addItemsIssueList,
				BcfData_clearItemsIssueList, BcfData_insertItemsIssueList, BcfData_removeItemsIssueList,
				BcfData_removeAtItemsIssueList );
			}
			set {
				// Collects each Issue's SharedPtr into a temporary array, hands it to the native
				// setter and disposes the array afterwards.
				ArrayFromC array_Items = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFromListStructPtr<Fensarex.StrakonInterfaces.BcfData.Issue>(ref array_Items, value, structPtr => structPtr.SharedPtr );
				BcfData_setItemsIssueList( _sharedPtr, array_Items);
				array_Items.Dispose();
			}
		}
		
		public void ResizeItems(int newSize)
		{
			BcfData_resizeItemsIssueList( _sharedPtr , newSize );
		}
}
}
