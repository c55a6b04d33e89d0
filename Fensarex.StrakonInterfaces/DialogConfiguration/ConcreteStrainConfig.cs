/*
 * Wraps a native concrete strain configuration held in _sharedPtr, which stores four integer class
 * levels: XF, XA, XM and W. The public XFValue-style properties forward to the underscore-named
 * properties, which call the native getters and setters, so nothing is cached on the managed side.
 * ToString(bool) turns the four levels into a comma-separated label such as "XF2,XM2,WF". The
 * parameterless constructor creates a native object and applies zero defaults, the IntPtr
 * constructor adopts an existing handle, and the finalizer destroys whichever handle the wrapper
 * holds.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces;


namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    [Serializable]
    public class ConcreteStrainConfig : IEquatable<ConcreteStrainConfig>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Handle to the native object. The underscore properties at the end of the class pass it
        /// on every read and write.
        /// </summary>
        protected IntPtr _sharedPtr;

        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_makeConcreteStrainConfig", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeConcreteStrainConfig();
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_makeCopyConcreteStrainConfig", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCopyConcreteStrainConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_makeCloneConcreteStrainConfig", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCloneConcreteStrainConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_makeEmptySharedPtrConcreteStrainConfig", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeEmptySharedPtrConcreteStrainConfig();
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_isEmptySharedPtrConcreteStrainConfig", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_isEmptySharedPtrConcreteStrainConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_destroyConcreteStrainConfig", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_destroyConcreteStrainConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_getXfValueConcreteStrainConfig", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getXfValueConcreteStrainConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_setXfValueConcreteStrainConfig", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setXfValueConcreteStrainConfig(IntPtr ptr, int _xfValue);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_getXaValueConcreteStrainConfig", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getXaValueConcreteStrainConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_setXaValueConcreteStrainConfig", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setXaValueConcreteStrainConfig(IntPtr ptr, int _xaValue);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_getXmValueConcreteStrainConfig", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getXmValueConcreteStrainConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_setXmValueConcreteStrainConfig", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setXmValueConcreteStrainConfig(IntPtr ptr, int _xmValue);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_getWValueConcreteStrainConfig", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getWValueConcreteStrainConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_setWValueConcreteStrainConfig", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setWValueConcreteStrainConfig(IntPtr ptr, int _wValue);

        /// <summary>
        /// Creates a fresh native object, then writes the four levels into it one native call at a
        /// time. No defaults run on this path.
        /// </summary>
        public ConcreteStrainConfig(int xf, int xa, int xm, int w)
        {
            _sharedPtr = DialogConfiguration_makeConcreteStrainConfig();
            _xfValue = xf;
            _xaValue = xa;
            _xmValue = xm;
            _wValue = w;
        }

        /// <summary>
        /// Zeroes all four levels. The parameterless constructor runs this through reflection once
        /// the native object exists, which leaves NothingSelected true.
        /// </summary>
        public void DefaultConcreteStrainConfig()
        {
            _xfValue = 0;
            _xaValue = 0;
            _xmValue = 0;
            _wValue = 0;
        }

        /// <summary>
        /// Forwards to _xfValue, so every read is a native call, and a value set through either
        /// name is visible through the other.
        /// </summary>
        public int XFValue
        {
            get
            {
                return _xfValue;
            }
            set
            {
                _xfValue = value;
            }
        }
        /// <summary>
        /// Like XFValue, this forwards straight to the native-backed _xaValue.
        /// </summary>
        public int XAValue
        {
            get
            {
                return _xaValue;
            }
            set
            {
                _xaValue = value;
            }
        }
        public int XMValue
        {
            get
            {
                return _xmValue;
            }
            set
            {
                _xmValue = value;
            }
        }
        public int WValue
        {
            get
            {
                return _wValue;
            }
            set
            {
                _wValue = value;
            }
        }

        /// <summary>
        /// Copies the levels through native getters and setters into this object's own native data,
        /// so no handle is shared. The source must be non-null, because its properties are read
        /// without a check.
        /// </summary>
        public void CopyFrom(ConcreteStrainConfig _concreteStrainConfig)
        {
            _xfValue = _concreteStrainConfig.XFValue;
            _xaValue = _concreteStrainConfig.XAValue;
            _xmValue = _concreteStrainConfig.XMValue;
            _wValue = _concreteStrainConfig.WValue;
        }

        /// <summary>
        /// True only when all four levels are zero, which is the state the defaults produce.
        /// </summary>
        public bool NothingSelected()
        {
            return _xaValue == 0 && _xfValue == 0 && _xmValue == 0 && _wValue == 0;
        }

        /// <summary>
        /// Builds the class part from XF, XA and XM, then appends a moisture code from _wValue. XF,
        /// XA and XM values of zero or below add nothing.
        /// </summary>
        public string ToString(bool allowX0)
        {
            string classes;
            // XF values are mapped, not copied. 1 and 2 print as XF1 and XF2, 3 and 4 print as XF2
            // and XF3, and 5 or more print two lower, so 6 becomes XF4.
            if (_xfValue > 0)
            {
                if (_xfValue <= 2)
                {
                    classes = "XF" + _xfValue;
                }
                else
                {
                    if (_xfValue <= 4)
                    {
                        classes = "XF" + (_xfValue - 1);
                    }
                    else
                    {
                        classes = "XF" + (_xfValue - 2);
                    }
                }
            }
            else
            {
                classes = "";
            }
            if (_xaValue > 0)
            {
                // A leading comma is added only when the label already holds something; for
                // example, XF 1 and XA 2 give "XF1,XA2".
                classes = classes + ((classes != "") ? ",XA" : "XA") + _xaValue;
            }
            if (_xmValue > 0)
            {
                classes = classes + ((classes != "") ? ",XM" : "XM") + _xmValue;
            }
            // The non-short-circuit & evaluates both operands but gives the same result as &&. X0
            // is used only when allowX0 is set and no class was added.
            if (classes == "" & allowX0)
            {
                classes = "X0";
            }
            // The separator before the moisture code is added whenever X0 is allowed or a class
            // exists. With allowX0 false and all levels zero, the result is just "WO".
            if (allowX0 || classes != "")
            {
                classes += ",";
            }
            // Moisture codes map 0 to WO, 1 to WF, 2 to WA and 3 to WS. Any other value appends
            // nothing; for example, all levels zero with W 4 and allowX0 true give "X0,".
            int moistureClass = _wValue;
            if (moistureClass != 0)
            {
                if (moistureClass != 1)
                {
                    if (moistureClass != 2)
                    {
                        if (moistureClass == 3)
                        {
                            classes += "WS";
                        }
                    }
                    else
                    {
                        classes += "WA";
                    }
                }
                else
                {
                    classes += "WF";
                }
            }
            else
            {
                classes += "WO";
            }
            return classes;
        }
        /// <summary>
        /// Passes allowX0 as true, so the label always starts with a class part and a comma; for
        /// example, all zero gives "X0,WO".
        /// </summary>
        public override string ToString()
        {
            return ToString(true);
        }

        /// <summary>
        /// Compares the four levels, each read from the native side of both objects; other must be
        /// non-null.
        /// </summary>
        public bool Equals(ConcreteStrainConfig other)
        {
            if (!_xfValue.Equals(other._xfValue))
            {
                return false;
            }
            if (!_xaValue.Equals(other._xaValue))
            {
                return false;
            }
            if (!_xmValue.Equals(other._xmValue))
            {
                return false;
            }
            if (!_wValue.Equals(other._wValue))
            {
                return false;
            }
            return true;
        }

        // Weird clone function to create a clone of the object and return the clone instead of abusing
        // the clone function of the Object class!
        public ConcreteStrainConfig MakeClone()
        {
            // A zero handle has nothing to clone, so the result is null.
            if (_sharedPtr == IntPtr.Zero)
            {
                return null;
            }
            else
            {
                // Goes through the IntPtr constructor, so the clone keeps the cloned native levels
                // and no defaults overwrite them.
                return new ConcreteStrainConfig(DialogConfiguration_makeCloneConcreteStrainConfig(_sharedPtr));
            }
        }

        // C# Clone that throws
        private object MemberwiseClone()
        {
            // Shadows the inherited MemberwiseClone for code in this class. A shallow copy would
            // share _sharedPtr, and two finalizers would then destroy the same handle.
            throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        // C# Clone interface that just calls MakeClone
        public object Clone()
        {
           return MakeClone();
        }

        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            // The returned handle is not owned by any wrapper; the caller must release it, for
            // example with DestroySharedPtr.
            return DialogConfiguration_makeEmptySharedPtrConcreteStrainConfig();
        }
        public ConcreteStrainConfig()
        {
            // _sharedPtr is set first because DefaultConcreteStrainConfig writes the levels
            // through setters that pass it to native code.
            _sharedPtr = DialogConfiguration_makeConcreteStrainConfig();
            MethodInfo methodInfo = GetType().GetMethod("DefaultConcreteStrainConfig");
            if (methodInfo != null)
            {
                methodInfo.Invoke(this, null);
            }
        }
        
        /// <summary>
        /// Adopts the handle without applying defaults; this wrapper's finalizer later destroys it.
        /// </summary>
        public ConcreteStrainConfig(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }
        
        /// <summary>
        /// Returns a native copy handle that this wrapper does not track, or zero when it holds no
        /// handle.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero)
                return DialogConfiguration_makeCopyConcreteStrainConfig(_sharedPtr);
            else
                return (IntPtr)0;
        }
        
        
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            // Zero is treated as empty without a native call.
            return (psharedptr == IntPtr.Zero) || DialogConfiguration_isEmptySharedPtrConcreteStrainConfig(psharedptr);
        }
        
        
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
                DialogConfiguration_destroyConcreteStrainConfig(psharedptr);
        }
        
        ~ConcreteStrainConfig()
        {
            // The field is cleared after destroying the handle, so a repeated check finds zero.
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DialogConfiguration_destroyConcreteStrainConfig(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }
        
        
        
        
        /// <summary>
        /// Raw handle for passing to native code; ownership stays with this wrapper.
        /// </summary>
        public IntPtr SharedPtr
        {
            get
            {
                return _sharedPtr;
            }
        }
        
        /// <summary>
        /// Despite the field-like name, this is a property with no backing field. Every get and set
        /// is a native call against _sharedPtr, which must therefore be assigned first.
        /// </summary>
        public int _xfValue
{
    get
    {
        return DialogConfiguration_getXfValueConcreteStrainConfig(_sharedPtr);
    }
    set
    {
        DialogConfiguration_setXfValueConcreteStrainConfig(_sharedPtr, value);
    }
}
        
        public int _xaValue
{
    get
    {
        return DialogConfiguration_getXaValueConcreteStrainConfig(_sharedPtr);
    }
    set
    {
        DialogConfiguration_setXaValueConcreteStrainConfig(_sharedPtr, value);
    }
}
        
        public int _xmValue
{
    get
    {
        return DialogConfiguration_getXmValueConcreteStrainConfig(_sharedPtr);
    }
    set
    {
        DialogConfiguration_setXmValueConcreteStrainConfig(_sharedPtr, value);
    }
}
        
        public int _wValue
{
    get
    {
        return DialogConfiguration_getWValueConcreteStrainConfig(_sharedPtr);
    }
    set
    {
        DialogConfiguration_setWValueConcreteStrainConfig(_sharedPtr, value);
    }
}
        
        
    }
}
