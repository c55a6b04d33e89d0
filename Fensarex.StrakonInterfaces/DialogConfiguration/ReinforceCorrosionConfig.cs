/*
 * Wraps a native reinforcement corrosion configuration held in _sharedPtr, with three integer
 * class levels: XC, XD and XS. Each level is stored only on the native side. The public
 * XCValue-style properties forward to underscore-named properties that make the native calls, so
 * every read reflects the native object's current state. ToString(bool) builds a comma-separated
 * label from the nonzero levels and can fall back to X0. The wrapper creates or adopts a handle
 * and its finalizer destroys it, while static helpers deal with handles that no wrapper owns.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces;


namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    [Serializable]
    public class ReinforceCorrosionConfig : IEquatable<ReinforceCorrosionConfig>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// Native handle passed on every level read and write. IntPtr.Zero means there is no native
        /// object.
        /// </summary>
        protected IntPtr _sharedPtr;

        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_makeReinforceCorrosionConfig", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeReinforceCorrosionConfig();
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_makeCopyReinforceCorrosionConfig", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCopyReinforceCorrosionConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_makeCloneReinforceCorrosionConfig", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCloneReinforceCorrosionConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_makeEmptySharedPtrReinforceCorrosionConfig", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeEmptySharedPtrReinforceCorrosionConfig();
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_isEmptySharedPtrReinforceCorrosionConfig", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_isEmptySharedPtrReinforceCorrosionConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_destroyReinforceCorrosionConfig", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_destroyReinforceCorrosionConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_getXcValueReinforceCorrosionConfig", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getXcValueReinforceCorrosionConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_setXcValueReinforceCorrosionConfig", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setXcValueReinforceCorrosionConfig(IntPtr ptr, int _xcValue);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_getXdValueReinforceCorrosionConfig", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getXdValueReinforceCorrosionConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_setXdValueReinforceCorrosionConfig", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setXdValueReinforceCorrosionConfig(IntPtr ptr, int _xdValue);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_getXsValueReinforceCorrosionConfig", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getXsValueReinforceCorrosionConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", EntryPoint = "DialogConfiguration_setXsValueReinforceCorrosionConfig", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setXsValueReinforceCorrosionConfig(IntPtr ptr, int _xsValue);

        /// <summary>
        /// Creates a new native object, then stores each level with a separate native call; no
        /// defaults run on this path.
        /// </summary>
        public ReinforceCorrosionConfig(int xc, int xd, int xs)
        {
            _sharedPtr = DialogConfiguration_makeReinforceCorrosionConfig();
            _xcValue = xc;
            _xdValue = xd;
            _xsValue = xs;
        }

        /// <summary>
        /// Sets all three levels to zero. The parameterless constructor invokes this by name
        /// through reflection after the handle exists.
        /// </summary>
        public void DefaultReinforceCorrosionConfig()
        {
            _xcValue = 0;
            _xdValue = 0;
            _xsValue = 0;
        }

        /// <summary>
        /// Forwards to the native-backed _xcValue, so reads are never cached.
        /// </summary>
        public int XCValue
        {
            get
            {
                return _xcValue;
            }
            set
            {
                _xcValue = value;
            }
        }
        public int XDValue
        {
            get
            {
                return _xdValue;
            }
            set
            {
                _xdValue = value;
            }
        }
        public int XSValue
        {
            get
            {
                return _xsValue;
            }
            set
            {
                _xsValue = value;
            }
        }

        /// <summary>
        /// Copies values through native calls into this object's own native data rather than
        /// sharing the source's handle. The source must be non-null.
        /// </summary>
        public void CopyFrom(ReinforceCorrosionConfig _reinforceCorrosionConfig)
        {
            _xcValue = _reinforceCorrosionConfig.XCValue;
            _xdValue = _reinforceCorrosionConfig.XDValue;
            _xsValue = _reinforceCorrosionConfig.XSValue;
        }

        /// <summary>
        /// Equivalent to all three levels being zero; XS is read only when XC and XD are both zero.
        /// </summary>
        public bool NothingSelected()
        {
            if (XCValue == 0 && XDValue == 0)
            {
                return XSValue == 0;
            }
            return false;
        }

        /// <summary>
        /// Unlike the concrete strain label, this one has no moisture part and no trailing
        /// separator. With allowX0 false and all levels zero, the result is an empty string.
        /// </summary>
        public string ToString(bool allowX0)
        {
            string text;
            // Levels of zero or below are left out; for example, XC 2, XD 0 and XS 1 give
            // "XC2,XS1".
            if (XCValue > 0)
            {
                text = "XC" + XCValue;
            }
            else
            {
                text = "";
            }
            if (XDValue > 0)
            {
                text = text + ((text != "") ? ",XD" : "XD") + XDValue;
            }
            if (XSValue > 0)
            {
                text = text + ((text != "") ? ",XS" : "XS") + XSValue;
            }
            // When allowX0 is true, an empty label becomes X0. The single & evaluates both
            // operands but gives the same result as &&.
            if (text == "" & allowX0)
            {
                text = "X0";
            }
            return text;
        }
        /// <summary>
        /// Allows X0, so the returned label is never empty.
        /// </summary>
        public override string ToString()
        {
            return ToString(true);
        }

        /// <summary>
        /// Compares XC, XD and XS, each read from the native side of both objects; other must be
        /// non-null.
        /// </summary>
        public bool Equals(ReinforceCorrosionConfig other)
        {
            if (!_xcValue.Equals(other._xcValue))
            {
                return false;
            }
            if (!_xdValue.Equals(other._xdValue))
            {
                return false;
            }
            if (!_xsValue.Equals(other._xsValue))
            {
                return false;
            }
            return true;
        }

        // Weird clone function to create a clone of the object and return the clone instead of abusing
        // the clone function of the Object class!
        public ReinforceCorrosionConfig MakeClone()
        {
            // A wrapper with no handle cannot be cloned, so the result is null.
            if (_sharedPtr == IntPtr.Zero)
            {
                return null;
            }
            else
            {
                // The IntPtr constructor adopts the cloned handle and skips the defaults, keeping
                // the cloned levels.
                return new ReinforceCorrosionConfig(DialogConfiguration_makeCloneReinforceCorrosionConfig(_sharedPtr));
            }
        }

        // C# Clone that throws
        private object MemberwiseClone()
        {
            // Code in this class that calls MemberwiseClone reaches this method. Without it, a
            // shallow copy could share _sharedPtr with this wrapper's finalizer.
            throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        // C# Clone interface that just calls MakeClone
        public object Clone()
        {
           return MakeClone();
        }

        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            // The empty handle is not owned by any wrapper; the caller must release it, for
            // example with DestroySharedPtr.
            return DialogConfiguration_makeEmptySharedPtrReinforceCorrosionConfig();
        }
        public ReinforceCorrosionConfig()
        {
            // The handle is assigned before the defaults run, because their setters pass it to
            // native code.
            _sharedPtr = DialogConfiguration_makeReinforceCorrosionConfig();
            MethodInfo methodInfo = GetType().GetMethod("DefaultReinforceCorrosionConfig");
            if (methodInfo != null)
            {
                methodInfo.Invoke(this, null);
            }
        }
        
        /// <summary>
        /// Adopts psharedptr as is; this wrapper's finalizer destroys it, so it must not also be
        /// destroyed elsewhere.
        /// </summary>
        public ReinforceCorrosionConfig(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }
        
        public IntPtr CreateNonOwnedSharedPtr()
        {
            // The copy handle is untracked by this wrapper and must be released by whoever
            // receives it; zero is returned when no handle is held.
            if (_sharedPtr != IntPtr.Zero)
                return DialogConfiguration_makeCopyReinforceCorrosionConfig(_sharedPtr);
            else
                return (IntPtr)0;
        }
        
        
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            // Zero short-circuits to true before any native call.
            return (psharedptr == IntPtr.Zero) || DialogConfiguration_isEmptySharedPtrReinforceCorrosionConfig(psharedptr);
        }
        
        
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            // Zero is skipped, so destroy is never called with a null handle.
            if (psharedptr != IntPtr.Zero)
                DialogConfiguration_destroyReinforceCorrosionConfig(psharedptr);
        }
        
        ~ReinforceCorrosionConfig()
        {
            // Clears the field after destroying the handle, so a later check sees zero.
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DialogConfiguration_destroyReinforceCorrosionConfig(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }
        
        
        
        
        public IntPtr SharedPtr
        {
            get
            {
                return _sharedPtr;
            }
        }
        
        /// <summary>
        /// Property with no backing field: each access is a native call against _sharedPtr.
        /// </summary>
        public int _xcValue
{
    get
    {
        return DialogConfiguration_getXcValueReinforceCorrosionConfig(_sharedPtr);
    }
    set
    {
        DialogConfiguration_setXcValueReinforceCorrosionConfig(_sharedPtr, value);
    }
}
        
        public int _xdValue
{
    get
    {
        return DialogConfiguration_getXdValueReinforceCorrosionConfig(_sharedPtr);
    }
    set
    {
        DialogConfiguration_setXdValueReinforceCorrosionConfig(_sharedPtr, value);
    }
}
        
        public int _xsValue
{
    get
    {
        return DialogConfiguration_getXsValueReinforceCorrosionConfig(_sharedPtr);
    }
    set
    {
        DialogConfiguration_setXsValueReinforceCorrosionConfig(_sharedPtr, value);
    }
}
        
        
    }
}
