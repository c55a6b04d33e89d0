/*
 * Wraps a handle to a native list of part types in dkse-x64.dll. The list's one property, Items,
 * presents the entries as PartType wrappers. Reading Items builds a ListWrapper whose element
 * wrappers come from handles the library returns. The wrapper also holds a copied handle of this
 * list and the native add, clear, insert, remove and remove-at functions. Writing Items sends the
 * PartType handles back as one buffer. Handle life cycle follows the other wrappers: the instance
 * creates or adopts _sharedPtr, clones through the library, and destroys the handle in its
 * finalizer.
 */
using Fensarex.StrakonInterfaces.Core;
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;


namespace Fensarex.StrakonInterfaces.DrawingData
{
    [Serializable]
    public partial class PartTypeList : IEquatable<PartTypeList>, IHasSharedPtr, ICloneable
    {       
        /// <summary>
        /// Zero means no native list. Only MakeClone, CreateNonOwnedSharedPtr and the finalizer
        /// test for it.
        /// </summary>
        protected IntPtr _sharedPtr;
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_makePartTypeList")]
         private static extern IntPtr DrawingData_makePartTypeList();
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_makeCopyPartTypeList")]
        private static extern IntPtr DrawingData_makeCopyPartTypeList(IntPtr ptr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_makeClonePartTypeList")]
        private static extern IntPtr DrawingData_makeClonePartTypeList(IntPtr ptr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_makeEmptySharedPtrPartTypeList")]
        private static extern IntPtr DrawingData_makeEmptySharedPtrPartTypeList();
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_isEmptySharedPtrPartTypeList")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool DrawingData_isEmptySharedPtrPartTypeList(IntPtr ptr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_destroyPartTypeList")]
        private static extern void DrawingData_destroyPartTypeList(IntPtr ptr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_resizeItemsPartTypeList")]
        private static extern void DrawingData_resizeItemsPartTypeList(IntPtr ptr, int newSize);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_addItemsPartTypeList")]
        private static extern void DrawingData_addItemsPartTypeList(IntPtr ptr, IntPtr objSharedPtr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_clearItemsPartTypeList")]
        private static extern void DrawingData_clearItemsPartTypeList(IntPtr ptr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_insertItemsPartTypeList")]
        private static extern void DrawingData_insertItemsPartTypeList(IntPtr ptr, int idx, IntPtr objSharedPtr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_removeItemsPartTypeList")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool DrawingData_removeItemsPartTypeList(IntPtr ptr, IntPtr objSharedPtr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_removeAtItemsPartTypeList")]
        private static extern void DrawingData_removeAtItemsPartTypeList(IntPtr ptr, int idx);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getItemsPartTypeList")]
        private static extern void DrawingData_getItemsPartTypeList(ref ArrayFromC retVal, IntPtr ptr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setItemsPartTypeList")]
        private static extern void DrawingData_setItemsPartTypeList(IntPtr ptr, ArrayFromC Items);
         
        public bool Equals( PartTypeList other )
        {
            // Equality rests on ListWrapper's Equals over two freshly built lists, one from each
            // instance. A null other throws NullReferenceException.
            if( !Items.Equals( other.Items ) ) return false;
            return true;
        }

        public PartTypeList   MakeClone()
        {
            if( _sharedPtr == IntPtr.Zero )
                return null;
            // A list without a handle clones to null, so Clone can return null too.
            return new PartTypeList( DrawingData_makeClonePartTypeList( _sharedPtr ) );
        }
        /// <summary>
        /// !! please use the function MakeClone instead of this auto-generated function !!
        /// </summary>
        /// <returns>per definition, this function always throws. Use MakeClone!</returns>
        private object MemberwiseClone() 
        {
            throw new Exception( "Can not memberwise clone! Use MakeClone instead." );
        }

        /// <summary>
        /// Implements ICloneable.Clone 
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            return MakeClone();
        }
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DrawingData_makeEmptySharedPtrPartTypeList();
        }
        public PartTypeList()
        {
            // The list is created natively before DefaultPartTypeList is looked up and run by
            // reflection, so that initializer can already fill Items. If no public method of that
            // name exists, nothing else happens.
            _sharedPtr = DrawingData_makePartTypeList();
            System.Reflection.MethodInfo  defaultInitializerMethod = this.GetType().GetMethod( "DefaultPartTypeList" );
            if( defaultInitializerMethod != null )
                defaultInitializerMethod.Invoke( this, null );
        }        
        
        public PartTypeList( IntPtr psharedptr )
        {
            // The given handle becomes owned by this instance and is destroyed in its finalizer.
            _sharedPtr = psharedptr;
        }        
        public IntPtr CreateNonOwnedSharedPtr()
        {
            // The copied handle is not tracked here. Releasing it is up to its receiver, for
            // example through DestroySharedPtr.
            if( _sharedPtr != IntPtr.Zero )
                return DrawingData_makeCopyPartTypeList( _sharedPtr );
            return IntPtr.Zero;
        }


        public static bool IsEmptySharedPtr( IntPtr psharedptr )
        {
           if( psharedptr == IntPtr.Zero )
               return true;
           return DrawingData_isEmptySharedPtrPartTypeList(psharedptr);
        }


        public static  void DestroySharedPtr( IntPtr psharedptr )
        {
            if( psharedptr != IntPtr.Zero )
                DrawingData_destroyPartTypeList( psharedptr );
        }        
        
        ~PartTypeList()
        {
            // Zeroing after the destroy call keeps the handle from being released twice.
            lock( this )
            {
                if( _sharedPtr != IntPtr.Zero )
                {
                    DrawingData_destroyPartTypeList( _sharedPtr );
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }


        public IntPtr SharedPtr
        { 
            // Returns the owned handle itself, not a copy, so it is only usable while this
            // instance is alive. The Items setter reads each PartType's handle this way.
            get { return _sharedPtr; }
        }
public ListWrapper<PartType>  Items
{
get 
{
Fensarex.StrakonInterfaces.Core.ArrayFromC retVal = new Fensarex.StrakonInterfaces.Core.ArrayFromC( 0 );
 DrawingData_getItemsPartTypeList(ref retVal, _sharedPtr); 
// Each returned handle becomes a PartType that owns it. CreateNonOwnedSharedPtr gives the list a
// separate handle to this PartTypeList, paired with the list's destroy function.
return Fensarex.StrakonInterfaces.ArrayFromCSpecialization.DataAsListStructPtr(retVal, (IntPtr intptr) => { return new PartType( intptr);}, CreateNonOwnedSharedPtr(), DrawingData_destroyPartTypeList, DrawingData_addItemsPartTypeList, DrawingData_clearItemsPartTypeList, DrawingData_insertItemsPartTypeList, DrawingData_removeItemsPartTypeList, DrawingData_removeAtItemsPartTypeList);
}
set
{
Fensarex.StrakonInterfaces.Core.ArrayFromC valuToSet= new Fensarex.StrakonInterfaces.Core.ArrayFromC( 0 );
// Only the PartType handles go into the buffer, which is disposed once the native setter has
// returned.
Fensarex.StrakonInterfaces.ArrayFromCSpecialization.ReadFromListStructPtr(ref valuToSet, value, (PartType structPtr) => { return structPtr.SharedPtr;});
DrawingData_setItemsPartTypeList(_sharedPtr, valuToSet);
valuToSet.Dispose();
}
} 
public void ResizeItems(int newSize)
{
// Resizes the native list in place without building a ListWrapper. newSize is not checked here.
DrawingData_resizeItemsPartTypeList(_sharedPtr, newSize);
}

  }
}
