/*
 * Wraps a handle to a native part-type record in dkse-x64.dll and exposes its fields as
 * properties. Id, Color and IfcExportClass are plain ints passed straight through. Type,
 * Description and PropertyTemplate travel as ArrayFromC buffers converted to and from strings.
 * IfcImportClass is a list of PartID handles. Every accessor calls into the library on each use,
 * so nothing is cached on the managed side. The same handle life cycle as the other wrappers
 * applies: the instance creates or adopts _sharedPtr, clones through the library, and releases the
 * handle in its finalizer.
 */
using Fensarex.StrakonInterfaces.Core;
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;


namespace Fensarex.StrakonInterfaces.DrawingData
{
    [Serializable]
    public partial class PartType : IEquatable<PartType>, IHasSharedPtr, ICloneable
    {       
        /// <summary>
        /// Zero means no native object. MakeClone, CreateNonOwnedSharedPtr and the finalizer check
        /// for it, while the property accessors pass the handle on without a check.
        /// </summary>
        protected IntPtr _sharedPtr;
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_makePartType")]
         private static extern IntPtr DrawingData_makePartType();
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_makeCopyPartType")]
        private static extern IntPtr DrawingData_makeCopyPartType(IntPtr ptr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_makeClonePartType")]
        private static extern IntPtr DrawingData_makeClonePartType(IntPtr ptr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_makeEmptySharedPtrPartType")]
        private static extern IntPtr DrawingData_makeEmptySharedPtrPartType();
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_isEmptySharedPtrPartType")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool DrawingData_isEmptySharedPtrPartType(IntPtr ptr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_destroyPartType")]
        private static extern void DrawingData_destroyPartType(IntPtr ptr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getIdPartType")]
        private static extern int DrawingData_getIdPartType(IntPtr ptr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setIdPartType")]
        private static extern void DrawingData_setIdPartType(IntPtr ptr, int Id);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getTypePartType")]
        private static extern void DrawingData_getTypePartType(ref ArrayFromC retVal, IntPtr ptr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setTypePartType")]
        private static extern void DrawingData_setTypePartType(IntPtr ptr, ArrayFromC Type);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getDescriptionPartType")]
        private static extern void DrawingData_getDescriptionPartType(ref ArrayFromC retVal, IntPtr ptr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setDescriptionPartType")]
        private static extern void DrawingData_setDescriptionPartType(IntPtr ptr, ArrayFromC Description);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getPropertyTemplatePartType")]
        private static extern void DrawingData_getPropertyTemplatePartType(ref ArrayFromC retVal, IntPtr ptr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setPropertyTemplatePartType")]
        private static extern void DrawingData_setPropertyTemplatePartType(IntPtr ptr, ArrayFromC PropertyTemplate);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getColorPartType")]
        private static extern int DrawingData_getColorPartType(IntPtr ptr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setColorPartType")]
        private static extern void DrawingData_setColorPartType(IntPtr ptr, int Color);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getIfcExportClassPartType")]
        private static extern int DrawingData_getIfcExportClassPartType(IntPtr ptr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setIfcExportClassPartType")]
        private static extern void DrawingData_setIfcExportClassPartType(IntPtr ptr, int IfcExportClass);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_resizeIfcImportClassPartType")]
        private static extern void DrawingData_resizeIfcImportClassPartType(IntPtr ptr, int newSize);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_addIfcImportClassPartType")]
        private static extern void DrawingData_addIfcImportClassPartType(IntPtr ptr, IntPtr objSharedPtr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_clearIfcImportClassPartType")]
        private static extern void DrawingData_clearIfcImportClassPartType(IntPtr ptr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_insertIfcImportClassPartType")]
        private static extern void DrawingData_insertIfcImportClassPartType(IntPtr ptr, int idx, IntPtr objSharedPtr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_removeIfcImportClassPartType")]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool DrawingData_removeIfcImportClassPartType(IntPtr ptr, IntPtr objSharedPtr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_removeAtIfcImportClassPartType")]
        private static extern void DrawingData_removeAtIfcImportClassPartType(IntPtr ptr, int idx);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_getIfcImportClassPartType")]
        private static extern void DrawingData_getIfcImportClassPartType(ref ArrayFromC retVal, IntPtr ptr);
         [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "DrawingData_setIfcImportClassPartType")]
        private static extern void DrawingData_setIfcImportClassPartType(IntPtr ptr, ArrayFromC IfcImportClass);
         
        /// <summary>
        /// Properties are compared in declaration order, and the method stops at the first
        /// mismatch. Every read is a native call, and the string and list properties are rebuilt on
        /// each read. IfcImportClass is compared through ListWrapper's own Equals. A null other
        /// throws NullReferenceException.
        /// </summary>
        public bool Equals( PartType other )
        {
            if( !Id.Equals( other.Id ) ) return false;
            if( !Type.Equals( other.Type ) ) return false;
            if( !Description.Equals( other.Description ) ) return false;
            if( !PropertyTemplate.Equals( other.PropertyTemplate ) ) return false;
            if( !Color.Equals( other.Color ) ) return false;
            if( !IfcExportClass.Equals( other.IfcExportClass ) ) return false;
            if( !IfcImportClass.Equals( other.IfcImportClass ) ) return false;
            return true;
        }

        public PartType   MakeClone()
        {
            if( _sharedPtr == IntPtr.Zero )
                return null;
            // Returns null instead of throwing when this instance holds no handle. Otherwise the
            // clone handle is adopted by the new instance, whose finalizer releases it.
            return new PartType( DrawingData_makeClonePartType( _sharedPtr ) );
        }
        /// <summary>
        /// !! please use the function MakeClone instead of this auto-generated function !!
        /// </summary>
        /// <returns>per definition, this function always throws. Use MakeClone!</returns>
        private object MemberwiseClone() 
        {
            // Hides object.MemberwiseClone inside the class. A field copy would leave two
            // finalizers destroying the same _sharedPtr.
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
            return DrawingData_makeEmptySharedPtrPartType();
        }
        public PartType()
        {
            // The native object must exist before DefaultPartType runs, so that any property it
            // sets already has a handle to write through.
            _sharedPtr = DrawingData_makePartType();
            // Reflection looks for a public method of this name on the runtime type, so one
            // declared in another part of the partial class or in a subclass is run. If there is
            // none, this step is skipped.
            System.Reflection.MethodInfo  defaultInitializerMethod = this.GetType().GetMethod( "DefaultPartType" );
            if( defaultInitializerMethod != null )
                defaultInitializerMethod.Invoke( this, null );
        }        
        
        public PartType( IntPtr psharedptr )
        {
            // The handle is adopted as is and destroyed by this instance's finalizer, so the
            // caller must not release it as well.
            _sharedPtr = psharedptr;
        }        
        public IntPtr CreateNonOwnedSharedPtr()
        {
            // Returns a fresh native copy that this instance does not track. DestroySharedPtr is
            // the matching release, and zero comes back when there is no handle.
            if( _sharedPtr != IntPtr.Zero )
                return DrawingData_makeCopyPartType( _sharedPtr );
            return IntPtr.Zero;
        }


        public static bool IsEmptySharedPtr( IntPtr psharedptr )
        {
           // A zero handle counts as empty without a native call. Any other handle is checked by
           // the library.
           if( psharedptr == IntPtr.Zero )
               return true;
           return DrawingData_isEmptySharedPtrPartType(psharedptr);
        }


        public static  void DestroySharedPtr( IntPtr psharedptr )
        {
            if( psharedptr != IntPtr.Zero )
                DrawingData_destroyPartType( psharedptr );
        }        
        
        ~PartType()
        {
            lock( this )
            {
                // Zeroing the handle right after the destroy call guards against a second release,
                // and the check skips instances that never held one.
                if( _sharedPtr != IntPtr.Zero )
                {
                    DrawingData_destroyPartType( _sharedPtr );
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }


        public IntPtr SharedPtr
        { 
            // The raw handle is returned without copying. It stays owned by this instance and is
            // released when this instance is finalized.
            get { return _sharedPtr; }
        }
public int Id
{
get 
{
 return DrawingData_getIdPartType(_sharedPtr); 
}
set
{
DrawingData_setIdPartType(_sharedPtr, value);
}
}
public string Type
{
get 
{
// An empty ArrayFromC(0) is filled by the native getter through ref, then turned into a string by
// DataAsString. DataAsString is also handed a delegate that reads this same property again.
Fensarex.StrakonInterfaces.Core.ArrayFromC retVal = new Fensarex.StrakonInterfaces.Core.ArrayFromC( 0 );
 DrawingData_getTypePartType(ref retVal, _sharedPtr); 
return Fensarex.StrakonInterfaces.ArrayFromCSpecialization.DataAsString(retVal, () => Type);
}
set
{
// ReadFrom copies the string into a new buffer. The buffer is passed by value to the native setter
// and disposed right after that call returns.
Fensarex.StrakonInterfaces.Core.ArrayFromC valuToSet= new Fensarex.StrakonInterfaces.Core.ArrayFromC( 0 );
Fensarex.StrakonInterfaces.ArrayFromCSpecialization.ReadFrom(ref valuToSet, value);
DrawingData_setTypePartType(_sharedPtr, valuToSet);
valuToSet.Dispose();
}
}
public string Description
{
get 
{
Fensarex.StrakonInterfaces.Core.ArrayFromC retVal = new Fensarex.StrakonInterfaces.Core.ArrayFromC( 0 );
 DrawingData_getDescriptionPartType(ref retVal, _sharedPtr); 
// Same read path as Type: a native fill into an empty buffer, then a string conversion handed a
// delegate back to this property.
return Fensarex.StrakonInterfaces.ArrayFromCSpecialization.DataAsString(retVal, () => Description);
}
set
{
Fensarex.StrakonInterfaces.Core.ArrayFromC valuToSet= new Fensarex.StrakonInterfaces.Core.ArrayFromC( 0 );
Fensarex.StrakonInterfaces.ArrayFromCSpecialization.ReadFrom(ref valuToSet, value);
DrawingData_setDescriptionPartType(_sharedPtr, valuToSet);
valuToSet.Dispose();
}
}
public string PropertyTemplate
{
get 
{
Fensarex.StrakonInterfaces.Core.ArrayFromC retVal = new Fensarex.StrakonInterfaces.Core.ArrayFromC( 0 );
 DrawingData_getPropertyTemplatePartType(ref retVal, _sharedPtr); 
return Fensarex.StrakonInterfaces.ArrayFromCSpecialization.DataAsString(retVal, () => PropertyTemplate);
}
set
{
// Same write path as Type: the buffer exists only for the duration of the native call.
Fensarex.StrakonInterfaces.Core.ArrayFromC valuToSet= new Fensarex.StrakonInterfaces.Core.ArrayFromC( 0 );
Fensarex.StrakonInterfaces.ArrayFromCSpecialization.ReadFrom(ref valuToSet, value);
DrawingData_setPropertyTemplatePartType(_sharedPtr, valuToSet);
valuToSet.Dispose();
}
}
public int Color
{
get 
{
 return DrawingData_getColorPartType(_sharedPtr); 
}
set
{
DrawingData_setColorPartType(_sharedPtr, value);
}
}
public int IfcExportClass
{
get 
{
 return DrawingData_getIfcExportClassPartType(_sharedPtr); 
}
set
{
DrawingData_setIfcExportClassPartType(_sharedPtr, value);
}
}
public ListWrapper<PartID>  IfcImportClass
{
get 
{
Fensarex.StrakonInterfaces.Core.ArrayFromC retVal = new Fensarex.StrakonInterfaces.Core.ArrayFromC( 0 );
 DrawingData_getIfcImportClassPartType(ref retVal, _sharedPtr); 
// Each element handle in the buffer is wrapped in a PartID. The list also gets a fresh copied
// handle of this PartType, the PartType destroy function matching that copy, and the native add,
// clear, insert, remove and remove-at functions for this list. Each read builds a new ListWrapper.
return Fensarex.StrakonInterfaces.ArrayFromCSpecialization.DataAsListStructPtr(retVal, (IntPtr intptr) => { return new PartID( intptr);}, CreateNonOwnedSharedPtr(), DrawingData_destroyPartType, DrawingData_addIfcImportClassPartType, DrawingData_clearIfcImportClassPartType, DrawingData_insertIfcImportClassPartType, DrawingData_removeIfcImportClassPartType, DrawingData_removeAtIfcImportClassPartType);
}
set
{
Fensarex.StrakonInterfaces.Core.ArrayFromC valuToSet= new Fensarex.StrakonInterfaces.Core.ArrayFromC( 0 );
// Only each PartID's raw handle is written into the buffer. The PartID objects stay with the
// caller, and the buffer is disposed once the native setter returns.
Fensarex.StrakonInterfaces.ArrayFromCSpecialization.ReadFromListStructPtr(ref valuToSet, value, (PartID structPtr) => { return structPtr.SharedPtr;});
DrawingData_setIfcImportClassPartType(_sharedPtr, valuToSet);
valuToSet.Dispose();
}
} 
public void ResizeIfcImportClass(int newSize)
{
// Changes the native list's size directly, with no ListWrapper built. newSize is passed unchecked.
DrawingData_resizeIfcImportClassPartType(_sharedPtr, newSize);
}

  }
}
