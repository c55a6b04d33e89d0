/*
 * Wraps one native object made of a position number string and three integer counts, and refers to
 * it only through the opaque handle in _sharedPtr. Each property get or set calls a native getter
 * or setter, so no value is cached on the managed side. The parameterless constructor asks the
 * native side for a new object, while the handle constructor adopts an existing handle. In both
 * cases the finalizer destroys whatever handle the instance still holds. Separate native entry
 * points create clones, second handles and empty handles, and the static helpers let callers test
 * or destroy handles they hold themselves.
 */
namespace Fensarex.StrakonInterfaces.DrawingData
{
    using System;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.InteropServices;
	using System.Xml.XPath;
	using System.Reflection;
	using Fensarex.StrakonInterfaces.Core;

    [System.SerializableAttribute]
    public class BipCount:IEquatable<BipCount>,IHasSharedPtr,ICloneable
    {
        /// <summary>
        /// Each import binds one native export by name. Platform invoke resolves exports lazily, so
        /// a missing export only shows up as an EntryPointNotFoundException on the first call.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeBipCount", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint DrawingData_makeBipCount();

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeCopyBipCount", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint DrawingData_makeCopyBipCount(
			   nint ptr
                 );

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeCloneBipCount", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint DrawingData_makeCloneBipCount(
			   nint ptr
                 );

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_makeEmptySharedPtrBipCount", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern nint DrawingData_makeEmptySharedPtrBipCount();

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_isEmptySharedPtrBipCount", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern bool DrawingData_isEmptySharedPtrBipCount(
			   nint ptr
                 );

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_destroyBipCount", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_destroyBipCount(
			   nint ptr
                 );
        
        /// <summary>
        /// PosNumber crosses the boundary as an ArrayFromC buffer rather than a string. The getter
        /// passes the buffer by ref for the native side to fill, and the setter passes a filled
        /// buffer by value.
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getPosNumberBipCount", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_getPosNumberBipCount(
			   ref ArrayFromC retVal,
			   nint ptr
                 );

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setPosNumberBipCount", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_setPosNumberBipCount(
			   nint ptr,
			   ArrayFromC PosNumber
                 );

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getQuantityBipCount", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int DrawingData_getQuantityBipCount(
			   nint ptr
                 );

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setQuantityBipCount", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_setQuantityBipCount(
			   nint ptr,
			   int Quantity
                 );
		[DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getAssemblyQuantityBipCount", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int DrawingData_getAssemblyQuantityBipCount(
			   nint ptr
                 );

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setAssemblyQuantityBipCount", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_setAssemblyQuantityBipCount(
			   nint ptr,
			   int AssemblyQuantity
                 );
		[DllImport("dkse-x64.dll", EntryPoint = "DrawingData_getCountBipCount", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int DrawingData_getCountBipCount(
			   nint ptr
                 );

        [DllImport("dkse-x64.dll", EntryPoint = "DrawingData_setCountBipCount", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern void DrawingData_setCountBipCount(
			   nint ptr,
			   int Count
                 );

        /// <summary>
        /// Compares the four values in declaration order, reading each from both native objects
        /// through the property getters, and returns false at the first mismatch. Two wrappers
        /// around different handles are equal when all four values match. Example: Quantity 3
        /// against 3 passes, but AssemblyQuantity 1 against 2 returns false before Count is read.
        /// </summary>
        public bool Equals(BipCount other)
        {

            if (!this.PosNumber.Equals(other.PosNumber))
              return false;

            if (!this.Quantity.Equals(other.Quantity))
              return false;

            if (!this.AssemblyQuantity.Equals(other.AssemblyQuantity))
              return false;

            if (!this.Count.Equals(other.Count))
              return false;

            return true;
        }
        /// <summary>
        /// please use instead of Clone! we can't use "new" of clone because it is an override of an object member
        /// </summary>
        /// <returns></returns>
        public BipCount MakeClone()
        {
            // A zero handle gives null instead of a native call, so Clone can also return null.
            if (_sharedPtr == System.IntPtr.Zero)
                return null;
            // The new wrapper adopts the clone's handle and its finalizer destroys that handle
            // separately from this one.
            return new BipCount(DrawingData_makeCloneBipCount(_sharedPtr));
        }
        /// <summary>
        /// Declared private under the inherited name so that any call to MemberwiseClone inside
        /// this class binds here and throws. A field-by-field copy would leave two wrappers holding
        /// the same handle, and both finalizers would destroy it.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        public object Clone()
        {
            return MakeClone();
        }
        
        /// <summary>
        /// The handle comes from the native empty-handle factory and is not stored in any wrapper,
        /// so nothing in this class destroys it. DestroySharedPtr accepts it.
        /// </summary>
        public static nint CreateNonOwnedEmptySharedPtr()
        {
          return DrawingData_makeEmptySharedPtrBipCount();
        }

        /// <summary>
        /// Opaque native handle, where zero means no object. The finalizer sets it back to zero
        /// after destroying it.
        /// </summary>
        protected nint _sharedPtr;

        public BipCount()
        {
           _sharedPtr = DrawingData_makeBipCount();
		   // Once the native object exists, looks up a public method named DefaultBipCount on the
		   // runtime type, which may be a derived class, and invokes it with no arguments so it
		   // can set defaults through the properties. If there is no such method, construction
		   // ends here. Type.GetMethod by name throws AmbiguousMatchException when several
		   // overloads share that name.
		   var initMethod=this.GetType().GetMethod("DefaultBipCount");
		   if(initMethod!=null)
				initMethod.Invoke(this,null);
        }

        /// <summary>
        /// Takes the handle as it is, without a native copy, so this wrapper's finalizer will
        /// destroy it. The same handle must not also be adopted by another wrapper or destroyed
        /// elsewhere. A zero handle is accepted and makes MakeClone return null.
        /// </summary>
        public BipCount(nint psharedptr)
        {
            _sharedPtr = psharedptr;
        }
        public nint CreateNonOwnedSharedPtr()
        {
            // Gets a second handle from the native copy entry point. This instance never destroys
            // it, so the receiver is responsible for it. A zero handle here gives zero.
            if (_sharedPtr != System.IntPtr.Zero)
                return DrawingData_makeCopyBipCount(_sharedPtr);
            return System.IntPtr.Zero;
        }

        public static bool IsEmptySharedPtr(nint psharedptr)
        {
            // Zero counts as empty without a native call, so the native check only ever receives
            // nonzero handles.
            if (psharedptr == System.IntPtr.Zero)
                return true;
            else
            return DrawingData_isEmptySharedPtrBipCount(psharedptr);
        }

        public static void DestroySharedPtr(nint psharedptr)
        {
            // A zero handle is skipped, so destroying one is a no-op.
            if (psharedptr != System.IntPtr.Zero)
                DrawingData_destroyBipCount(psharedptr);
        }

        ~BipCount()
        {
            // The handle is destroyed and then zeroed under a lock on the instance, and after that
            // SharedPtr reads zero.
            lock (this)
            {
                if (_sharedPtr != System.IntPtr.Zero)
                {
                    DrawingData_destroyBipCount(_sharedPtr);
                    _sharedPtr = System.IntPtr.Zero;
                }
            }
        }
        public nint SharedPtr
        {
            get { return _sharedPtr; }
        }

        public string PosNumber
        {
            get 
            {
              // Starts with an empty buffer that the native getter fills by reference, and
              // DataAsString turns the filled buffer into the returned string.
              ArrayFromC retVal=new ArrayFromC(0);
              DrawingData_getPosNumberBipCount(ref retVal, _sharedPtr);
              return ArrayFromCSpecialization.DataAsString(retVal, ()=>this.PosNumber);
			}
            set 
            {
              ArrayFromC arrayValue=new ArrayFromC(0);
              ArrayFromCSpecialization.ReadFrom(ref arrayValue, value);
              DrawingData_setPosNumberBipCount(_sharedPtr,arrayValue);
              // The buffer is disposed immediately after the native set call, so it exists only
              // for the duration of that call.
              arrayValue.Dispose();
            }
        }
        public int Quantity
        {
            get 
            {
              return DrawingData_getQuantityBipCount(_sharedPtr);
            }
            set 
            {
              // No range check is made here, so any int, including a negative one, reaches the
              // native setter. AssemblyQuantity and Count follow the same pass-through pattern.
              DrawingData_setQuantityBipCount(_sharedPtr, value);
            }
        }
		 public int AssemblyQuantity
        {
            get 
            {
              return DrawingData_getAssemblyQuantityBipCount(_sharedPtr);
            }
            set 
            {
              DrawingData_setAssemblyQuantityBipCount(_sharedPtr, value);
            }
        }
        public int Count
        {
            get 
            {
              return DrawingData_getCountBipCount(_sharedPtr);
            }
            set 
            {
              DrawingData_setCountBipCount(_sharedPtr, value);
            }
        }
    }

}
