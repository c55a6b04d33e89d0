/*
 * Wraps a native object that links three sub-objects: a PartInfo, a Point3D location and a
 * Rotation3D. Each property getter asks the native side for the sub-object's handle and wraps it
 * in a new managed object, or returns null for a zero handle. Each setter passes the value's
 * handle, or zero for null, so reading a property twice gives two distinct wrapper objects. The
 * wrapper's own handle is created or adopted at construction and destroyed by the finalizer.
 * PartGeoList builds instances of this class from element handles through the handle constructor.
 */
namespace Fensarex.StrakonInterfaces.DrawingData
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.InteropServices;
	using System.Xml.XPath;
	using System.Reflection;
	using Fensarex.StrakonInterfaces.Core;

    [System.SerializableAttribute]
    public class PartGeo:IEquatable<PartGeo>,IHasSharedPtr,ICloneable
    {
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makePartGeo", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint DrawingData_makePartGeo();

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeCopyPartGeo", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint DrawingData_makeCopyPartGeo(
			   nint ptr
                 );

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeClonePartGeo", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint DrawingData_makeClonePartGeo(
			   nint ptr
                 );

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeEmptySharedPtrPartGeo", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint DrawingData_makeEmptySharedPtrPartGeo();

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_isEmptySharedPtrPartGeo", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern bool DrawingData_isEmptySharedPtrPartGeo(
			   nint ptr
                 );

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_destroyPartGeo", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_destroyPartGeo(
			   nint ptr
                 );
        
        /// <summary>
        /// Each sub-object getter returns a raw handle, or zero when the native side has none. Each
        /// setter receives zero when the managed value is null.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getInfoPartGeo", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint DrawingData_getInfoPartGeo(
			   nint ptr
                 );

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setInfoPartGeo", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_setInfoPartGeo(
			   nint ptr,
			   nint Info
                 );

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getLocationPartGeo", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint DrawingData_getLocationPartGeo(
			   nint ptr
                 );

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setLocationPartGeo", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_setLocationPartGeo(
			   nint ptr,
			   nint Location
                 );

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getRotationPartGeo", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint DrawingData_getRotationPartGeo(
			   nint ptr
                 );

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setRotationPartGeo", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_setRotationPartGeo(
			   nint ptr,
			   nint Rotation
                 );

        /// <summary>
        /// Checks each property in two steps. First both values must be null or both non-null.
        /// Then, when both are present, that type's Equals decides. Example: this.Info null and
        /// other.Info set gives true != false, so false is returned before Location is read, while
        /// both null moves on to Location. Every check calls the getters again, so one comparison
        /// can create several wrapper objects per property.
        /// </summary>
        public bool Equals(PartGeo other)
        {

            if (this.Info == null != (other.Info == null))
              return false;
 
            if (this.Info != null && other.Info != null && !this.Info.Equals(other.Info))
              return false;

            if (this.Location == null != (other.Location == null))
              return false;
 
            if (this.Location != null && other.Location != null && !this.Location.Equals(other.Location))
              return false;

            if (this.Rotation == null != (other.Rotation == null))
              return false;
 
            if (this.Rotation != null && other.Rotation != null && !this.Rotation.Equals(other.Rotation))
              return false;

            return true;
        }
        /// <summary>
        /// please use instead of Clone! we can't use "new" of clone because it is an override of an object member
        /// </summary>
        /// <returns></returns>
        public PartGeo MakeClone()
        {
            // A zero handle gives null instead of a native clone.
            if (_sharedPtr == System.IntPtr.Zero)
                return null;
            return new PartGeo(DrawingData_makeClonePartGeo(_sharedPtr));
        }
        /// <summary>
        /// Hides the inherited MemberwiseClone inside this class. A copy would share _sharedPtr,
        /// and both finalizers would destroy that handle.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public object Clone()
        {
            // Typed as object and may be null when the handle is zero.
            return MakeClone();
        }
        
        /// <summary>
        /// Nothing in this class stores or destroys the returned empty handle.
        /// </summary>
        public static nint CreateNonOwnedEmptySharedPtr()
        {
          return DrawingData_makeEmptySharedPtrPartGeo();
        }

        /// <summary>
        /// Native handle, where zero means no object. The finalizer zeroes it after destroying it.
        /// </summary>
        protected nint _sharedPtr;

        public PartGeo()
        {
           _sharedPtr = DrawingData_makePartGeo();
		   // If the runtime type has a public method named DefaultPartGeo, it is invoked with no
		   // arguments after the native object exists, so it can set Info, Location or Rotation.
		   var initMethod=this.GetType().GetMethod("DefaultPartGeo");
		   if(initMethod!=null)
				initMethod.Invoke(this,null);
        }

        /// <summary>
        /// Adopts the handle, so this instance's finalizer will destroy it. PartGeoList's Items
        /// getter creates instances this way.
        /// </summary>
        public PartGeo(nint psharedptr)
        {
            _sharedPtr = psharedptr;
        }
        /// <summary>
        /// Returns a second handle from the native copy entry point, or zero if this instance has
        /// none. This instance never destroys it.
        /// </summary>
        public nint CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != System.IntPtr.Zero)
                return DrawingData_makeCopyPartGeo(_sharedPtr);
            return System.IntPtr.Zero;
        }

        public static bool IsEmptySharedPtr(nint psharedptr)
        {
            // Zero is reported as empty without a native call.
            if (psharedptr == System.IntPtr.Zero)
                return true;
            else
            return DrawingData_isEmptySharedPtrPartGeo(psharedptr);
        }

        public static void DestroySharedPtr(nint psharedptr)
        {
            // Zero handles are skipped.
            if (psharedptr != System.IntPtr.Zero)
                DrawingData_destroyPartGeo(psharedptr);
        }

        ~PartGeo()
        {
            // Destroys and then zeroes the handle under a lock on the instance, after which
            // SharedPtr reads zero.
            lock (this)
            {
                if (_sharedPtr != System.IntPtr.Zero)
                {
                    DrawingData_destroyPartGeo(_sharedPtr);
                    _sharedPtr = System.IntPtr.Zero;
                }
            }
        }
        public nint SharedPtr
        {
            get { return _sharedPtr; }
        }

        public PartInfo Info
        {
            get 
            {
              // Each read asks the native side again and wraps any nonzero handle in a new
              // PartInfo through its handle constructor.
              IntPtr retVal = DrawingData_getInfoPartGeo(_sharedPtr);
              if(retVal == System.IntPtr.Zero)
                return null;
              return  new PartInfo(retVal);
            }
            set 
            {
              // Null is not skipped: it is sent as a zero handle to the native setter.
              if (value == null)
              { 
                 DrawingData_setInfoPartGeo(_sharedPtr,System.IntPtr.Zero);
                 return;
              }
              // Only value.SharedPtr crosses the boundary, and the managed value object is not
              // stored on this instance.
              DrawingData_setInfoPartGeo(_sharedPtr,value.SharedPtr);
            }
        }
        public Fensarex.StrakonInterfaces.Geometry3D.Point3D Location
        {
            get 
            {
              // Same pattern as Info: a zero handle gives null, and a nonzero one gives a new
              // Point3D.
              IntPtr retVal = DrawingData_getLocationPartGeo(_sharedPtr);
              if(retVal == System.IntPtr.Zero)
                return null;
              return  new Fensarex.StrakonInterfaces.Geometry3D.Point3D(retVal);
            }
            set 
            {
              // Assigning null passes zero to the native setter.
              if (value == null)
              { 
                 DrawingData_setLocationPartGeo(_sharedPtr,System.IntPtr.Zero);
                 return;
              }
              DrawingData_setLocationPartGeo(_sharedPtr,value.SharedPtr);
            }
        }
        public Fensarex.StrakonInterfaces.Geometry3D.Rotation3D Rotation
        {
            get 
            {
              // Same pattern again: each read gives either null or a new Rotation3D around the
              // returned handle.
              IntPtr retVal = DrawingData_getRotationPartGeo(_sharedPtr);
              if(retVal == System.IntPtr.Zero)
                return null;
              return  new Fensarex.StrakonInterfaces.Geometry3D.Rotation3D(retVal);
            }
            set 
            {
              if (value == null)
              { 
                 DrawingData_setRotationPartGeo(_sharedPtr,System.IntPtr.Zero);
                 return;
              }
              // Only the rotation's handle is passed, and the Rotation3D object is not kept here.
              DrawingData_setRotationPartGeo(_sharedPtr,value.SharedPtr);
            }
        }
    }

}
