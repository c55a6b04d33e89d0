/*
 * Wraps a native printer-settings object, reached through the handle in _sharedPtr, so managed
 * code can read and write its nineteen settings. Every property get and set forwards straight to a
 * native export keyed by that handle, and strings travel through ArrayFromC buffers; nothing is
 * cached on the managed side. The parameterless constructor asks the native library for a fresh
 * object, while the IntPtr constructor adopts an existing handle; in both cases the finalizer
 * later destroys it. Equality compares the settings read back through the properties, cloning goes
 * through a native clone call, and static helpers create, test and destroy handles that no wrapper
 * owns.
 */
#pragma warning disable 1591

namespace Fensarex.StrakonInterfaces.DialogConfiguration {
//
//WindowsPrinterParameter.cs
//
//This is generated code.
using Fensarex.StrakonInterfaces.Core;
using System.Runtime.InteropServices;
using System.Reflection;
using System;

[Serializable]
public class WindowsPrinterParameter : IEquatable<WindowsPrinterParameter>, IHasSharedPtr, System.ICloneable
{
    /// <summary>
    /// Native handle owned by this instance; IntPtr.Zero means no object. MakeClone and
    /// CreateNonOwnedSharedPtr test for zero, but the property accessors hand the value to native
    /// code as is.
    /// </summary>
    protected IntPtr _sharedPtr;
    /// <summary>
    /// Every import below uses Cdecl and the Unicode charset, and the runtime binds each one by
    /// entry-point name at its first call, so a renamed native export fails only when that member
    /// is first used.
    /// </summary>
    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern IntPtr DialogConfiguration_makeWindowsPrinterParameter();

    /// <summary>
    /// Called only from CreateNonOwnedSharedPtr, which guards against a zero handle before calling
    /// it.
    /// </summary>
    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern IntPtr DialogConfiguration_makeCopyWindowsPrinterParameter(IntPtr ptr); 

    /// <summary>
    /// Called only from MakeClone; the handle it returns is adopted by a new wrapper, whose
    /// finalizer then destroys it.
    /// </summary>
    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern IntPtr DialogConfiguration_makeCloneWindowsPrinterParameter(IntPtr ptr);
    
    /// <summary>
    /// Called only from CreateNonOwnedEmptySharedPtr; the handle it returns is not stored in any
    /// wrapper.
    /// </summary>
    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern IntPtr DialogConfiguration_makeEmptySharedPtrWindowsPrinterParameter();
    
    /// <summary>
    /// Reached only through IsEmptySharedPtr, which answers for a zero handle without calling into
    /// native code.
    /// </summary>
    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern bool DialogConfiguration_isEmptySharedPtrWindowsPrinterParameter(IntPtr ptr);

    /// <summary>
    /// Used both by DestroySharedPtr for free-standing handles and by the finalizer for the owned
    /// handle.
    /// </summary>
    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern void DialogConfiguration_destroyWindowsPrinterParameter(IntPtr ptr);

    /// <summary>
    /// String getters return through a caller-supplied ArrayFromC passed by ref, which the native
    /// side fills in place of a return value.
    /// </summary>
    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern void DialogConfiguration_getNameDeviceWindowsPrinterParameter(ref ArrayFromC retVal,IntPtr ptr);

    /// <summary>
    /// String setters take the buffer by value; the managed setter disposes it as soon as this call
    /// returns.
    /// </summary>
    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern void DialogConfiguration_setNameDeviceWindowsPrinterParameter(IntPtr ptr,ArrayFromC NameDevice);
    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern void DialogConfiguration_getNamePaperSizeWindowsPrinterParameter(ref ArrayFromC retVal,IntPtr ptr);

    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern void DialogConfiguration_setNamePaperSizeWindowsPrinterParameter(IntPtr ptr,ArrayFromC NamePaperSize);
    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern int DialogConfiguration_getNumberPaperSizeWindowsPrinterParameter(IntPtr ptr);

    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern void DialogConfiguration_setNumberPaperSizeWindowsPrinterParameter(IntPtr ptr,int NumberPaperSize);
    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern int DialogConfiguration_getNumberOrientationWindowsPrinterParameter(IntPtr ptr);

    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern void DialogConfiguration_setNumberOrientationWindowsPrinterParameter(IntPtr ptr,int NumberOrientation);
    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern int DialogConfiguration_getColorWindowsPrinterParameter(IntPtr ptr);

    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern void DialogConfiguration_setColorWindowsPrinterParameter(IntPtr ptr,int Color);
    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern double DialogConfiguration_getPaperWidthWindowsPrinterParameter(IntPtr ptr);

    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern void DialogConfiguration_setPaperWidthWindowsPrinterParameter(IntPtr ptr,double PaperWidth);
    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern double DialogConfiguration_getPaperHighWindowsPrinterParameter(IntPtr ptr);

    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern void DialogConfiguration_setPaperHighWindowsPrinterParameter(IntPtr ptr,double PaperHigh);
    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern int DialogConfiguration_getTopMarginWindowsPrinterParameter(IntPtr ptr);

    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern void DialogConfiguration_setTopMarginWindowsPrinterParameter(IntPtr ptr,int TopMargin);
    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern int DialogConfiguration_getBottomMarginWindowsPrinterParameter(IntPtr ptr);

    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern void DialogConfiguration_setBottomMarginWindowsPrinterParameter(IntPtr ptr,int BottomMargin);
    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern int DialogConfiguration_getLeftMarginWindowsPrinterParameter(IntPtr ptr);

    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern void DialogConfiguration_setLeftMarginWindowsPrinterParameter(IntPtr ptr,int LeftMargin);
    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern int DialogConfiguration_getRightMarginWindowsPrinterParameter(IntPtr ptr);

    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern void DialogConfiguration_setRightMarginWindowsPrinterParameter(IntPtr ptr,int RightMargin);
    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern int DialogConfiguration_getMaxCopiesWindowsPrinterParameter(IntPtr ptr);

    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern void DialogConfiguration_setMaxCopiesWindowsPrinterParameter(IntPtr ptr,int MaxCopies);
    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern int DialogConfiguration_getCopiesWindowsPrinterParameter(IntPtr ptr);

    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern void DialogConfiguration_setCopiesWindowsPrinterParameter(IntPtr ptr,int Copies);
    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern double DialogConfiguration_getDrawingWidthWindowsPrinterParameter(IntPtr ptr);

    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern void DialogConfiguration_setDrawingWidthWindowsPrinterParameter(IntPtr ptr,double DrawingWidth);
    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern double DialogConfiguration_getDrawingHighWindowsPrinterParameter(IntPtr ptr);

    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern void DialogConfiguration_setDrawingHighWindowsPrinterParameter(IntPtr ptr,double DrawingHigh);
    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern int DialogConfiguration_getNumberPaperFeederWindowsPrinterParameter(IntPtr ptr);

    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern void DialogConfiguration_setNumberPaperFeederWindowsPrinterParameter(IntPtr ptr,int NumberPaperFeeder);
    /// <summary>
    /// EnablePlot2File is an int on both sides of the boundary, not a bool, so any nonzero value
    /// passes through unchanged.
    /// </summary>
    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern int DialogConfiguration_getEnablePlot2FileWindowsPrinterParameter(IntPtr ptr);

    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern void DialogConfiguration_setEnablePlot2FileWindowsPrinterParameter(IntPtr ptr,int EnablePlot2File);
    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern void DialogConfiguration_getPlotFileNameWindowsPrinterParameter(ref ArrayFromC retVal,IntPtr ptr);

    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern void DialogConfiguration_setPlotFileNameWindowsPrinterParameter(IntPtr ptr,ArrayFromC PlotFileName);
    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern int DialogConfiguration_getSelectDefaultPrinterWindowsPrinterParameter(IntPtr ptr);

    [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl,CharSet = CharSet.Unicode)]
    static extern void DialogConfiguration_setSelectDefaultPrinterWindowsPrinterParameter(IntPtr ptr,int SelectDefaultPrinter);

    /// <summary>
    /// Compares the nineteen settings in declaration order and stops at the first difference. Each
    /// comparison reads both objects through their properties, so every check costs two native
    /// calls. The handles themselves are never compared.
    /// </summary>
    public bool Equals(WindowsPrinterParameter other)
    {
        // string.Equals is ordinal and case-sensitive, so a device name of "A4" and one of "a4"
        // count as different.
        if(! NameDevice.Equals(other.NameDevice))
            return false;
        if(! NamePaperSize.Equals(other.NamePaperSize))
            return false;
        if(! NumberPaperSize.Equals(other.NumberPaperSize))
            return false;
        if(! NumberOrientation.Equals(other.NumberOrientation))
            return false;
        if(! Color.Equals(other.Color))
            return false;
        // double.Equals treats two NaN values as equal, unlike ==, but 0.1 + 0.2 and 0.3 still
        // differ, because the comparison is exact.
        if(! PaperWidth.Equals(other.PaperWidth))
            return false;
        if(! PaperHigh.Equals(other.PaperHigh))
            return false;
        if(! TopMargin.Equals(other.TopMargin))
            return false;
        if(! BottomMargin.Equals(other.BottomMargin))
            return false;
        if(! LeftMargin.Equals(other.LeftMargin))
            return false;
        if(! RightMargin.Equals(other.RightMargin))
            return false;
        if(! MaxCopies.Equals(other.MaxCopies))
            return false;
        if(! Copies.Equals(other.Copies))
            return false;
        if(! DrawingWidth.Equals(other.DrawingWidth))
            return false;
        if(! DrawingHigh.Equals(other.DrawingHigh))
            return false;
        if(! NumberPaperFeeder.Equals(other.NumberPaperFeeder))
            return false;
        if(! EnablePlot2File.Equals(other.EnablePlot2File))
            return false;
        // The plot file name is compared as an exact string, so two paths that name the same file
        // in different letter case are unequal.
        if(! PlotFileName.Equals(other.PlotFileName))
            return false;
        if(! SelectDefaultPrinter.Equals(other.SelectDefaultPrinter))
            return false;
        // Reached only when all nineteen settings match, so two wrappers over distinct native
        // objects with identical settings are equal.
        return true;
    }

    public WindowsPrinterParameter MakeClone()
    {
        // A wrapper holding IntPtr.Zero has no native object to clone, so it yields null instead
        // of a new wrapper.
        if(this._sharedPtr != IntPtr.Zero)
        {
            return new WindowsPrinterParameter( DialogConfiguration_makeCloneWindowsPrinterParameter(this._sharedPtr));
        }
        return null;
    }

    /// <summary>
    /// Being private, this hides Object.MemberwiseClone only for calls written inside this class. A
    /// field-by-field copy would give two wrappers the same handle, and each finalizer would
    /// destroy it.
    /// </summary>
    object MemberwiseClone()
    {
        throw new Exception ("Can not memberwise clone! Use MakeClone instead.");
    }

    /// <summary>
    /// Forwards to MakeClone for ICloneable, so callers get null when this wrapper has no native
    /// object.
    /// </summary>
    public object Clone()
    {
        return MakeClone();
    }

	// pass a non-owned empty shared_ptr to C++
	public static IntPtr CreateNonOwnedEmptySharedPtr()
	{
		// No wrapper stores or finalizes the handle returned here, so its lifetime rests with
		// whoever receives it.
		return DialogConfiguration_makeEmptySharedPtrWindowsPrinterParameter();
	}
	public WindowsPrinterParameter()
    {
        // The native object is created before the reflection lookup below, so the default-setting
        // method can already use the properties.
        this._sharedPtr = DialogConfiguration_makeWindowsPrinterParameter();
        // GetMethod with a name alone finds only a public method; using GetType() lets a derived
        // class supply it.
        MethodInfo mi = this.GetType().GetMethod("DefaultWindowsPrinterParameter");
        // When no such method exists, the object keeps whatever values the native constructor set.
        // When one exists, Invoke passes no arguments, so it must take no parameters.
        if(mi != null)
            mi.Invoke(this, null);
    }

    public WindowsPrinterParameter(IntPtr psharedptr)
    {
        // Takes ownership of the given handle: the finalizer destroys it, so it must not also be
        // destroyed elsewhere or handed to a second wrapper.
        this._sharedPtr = psharedptr;
    }

    //makes a shared pointer to be send to the library, but remains owned by this .net object,
    //(C++ might create a copy, but it is not allowed to store it)
    public IntPtr CreateNonOwnedSharedPtr()
    {
        // A wrapper without a native object yields IntPtr.Zero rather than calling the native copy
        // function.
        if(! (this._sharedPtr != IntPtr.Zero))
            return IntPtr.Zero;
        // Returns the new handle produced by the native copy call, not _sharedPtr itself, so this
        // wrapper keeps its own handle untouched.
        return DialogConfiguration_makeCopyWindowsPrinterParameter(this._sharedPtr);
    }

    public static bool IsEmptySharedPtr(IntPtr psharedptr)
    {
        // Zero counts as empty without a native call; any other value is passed to the native
        // library to inspect.
        if(psharedptr == IntPtr.Zero)
            return true;
        return DialogConfiguration_isEmptySharedPtrWindowsPrinterParameter(psharedptr);
    }

    public static void DestroySharedPtr(IntPtr psharedptr)
    {
        // Zero is ignored, so passing an unset handle is harmless; a nonzero handle must not be
        // destroyed twice by the caller.
        if(psharedptr != IntPtr.Zero)
            DialogConfiguration_destroyWindowsPrinterParameter(psharedptr);
    }

    ~WindowsPrinterParameter()
    {
        // The lock keeps the check, the destroy call and the reset together for this instance.
        lock (this)
        {
            if (this._sharedPtr != IntPtr.Zero)
            {
                DialogConfiguration_destroyWindowsPrinterParameter(this._sharedPtr);   
                // Resetting to zero means that any later run of this block finds no handle and
                // does not destroy it a second time.
                this._sharedPtr = IntPtr.Zero;
            } 
        }
    }

    public IntPtr SharedPtr
    {
        // Exposes the owned handle itself; callers must not destroy it, because the finalizer
        // does.
        get{ return _sharedPtr; }
    }

    //NameDevice
    public string NameDevice
    {
        get 
        {
            // The empty buffer is passed by ref so the native getter can fill it with the string
            // data.
            ArrayFromC retArray = new ArrayFromC(0);
            DialogConfiguration_getNameDeviceWindowsPrinterParameter(ref retArray,this._sharedPtr);
            // DataAsString builds the returned string from the filled buffer. It also receives a
            // callback that reads this same property again.
            return ArrayFromCSpecialization.DataAsString(retArray, () => this.NameDevice);
            }
        set 
        {
           // The string is first copied into a fresh ArrayFromC, because the native setter accepts
           // only that buffer type.
           var valueArrayFromC = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref valueArrayFromC, value);
            DialogConfiguration_setNameDeviceWindowsPrinterParameter(this._sharedPtr,valueArrayFromC);
            // The buffer lives only for the duration of the native call and is disposed straight
            // after it.
            valueArrayFromC.Dispose();
        }
    }

    //NamePaperSize
    public string NamePaperSize
    {
        get 
        {
            ArrayFromC retArray = new ArrayFromC(0);
            DialogConfiguration_getNamePaperSizeWindowsPrinterParameter(ref retArray,this._sharedPtr);
            // Works like NameDevice: the buffer is filled by the native getter, then converted,
            // with a callback that rereads NamePaperSize.
            return ArrayFromCSpecialization.DataAsString(retArray, () => this.NamePaperSize);
            }
        set 
        {
           var valueArrayFromC = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref valueArrayFromC, value);
            DialogConfiguration_setNamePaperSizeWindowsPrinterParameter(this._sharedPtr,valueArrayFromC);
            // Disposed right after the native setter returns, as in the other string setters.
            valueArrayFromC.Dispose();
        }
    }

    //NumberPaperSize
    public int NumberPaperSize
    {
        // Numeric properties are straight passthroughs: every read and every write is a separate
        // native call, with no range check here.
        get {   return DialogConfiguration_getNumberPaperSizeWindowsPrinterParameter(this._sharedPtr);     }
        set {    DialogConfiguration_setNumberPaperSizeWindowsPrinterParameter(this._sharedPtr,value);   }
    }

    //NumberOrientation
    public int NumberOrientation
    {
        get {   return DialogConfiguration_getNumberOrientationWindowsPrinterParameter(this._sharedPtr);     }
        set {    DialogConfiguration_setNumberOrientationWindowsPrinterParameter(this._sharedPtr,value);   }
    }

    //Color
    public int Color
    {
        // Color is read and written as a raw int; the values it may take are defined on the native
        // side only.
        get {   return DialogConfiguration_getColorWindowsPrinterParameter(this._sharedPtr);     }
        set {    DialogConfiguration_setColorWindowsPrinterParameter(this._sharedPtr,value);   }
    }

    //PaperWidth
    public double PaperWidth
    {
        // Width and height values are doubles that cross the boundary unchanged, with no rounding
        // or unit conversion here.
        get {   return DialogConfiguration_getPaperWidthWindowsPrinterParameter(this._sharedPtr);     }
        set {    DialogConfiguration_setPaperWidthWindowsPrinterParameter(this._sharedPtr,value);   }
    }

    //PaperHigh
    public double PaperHigh
    {
        get {   return DialogConfiguration_getPaperHighWindowsPrinterParameter(this._sharedPtr);     }
        set {    DialogConfiguration_setPaperHighWindowsPrinterParameter(this._sharedPtr,value);   }
    }

    //TopMargin
    public int TopMargin
    {
        // Margins are ints, unlike the double paper and drawing sizes, so fractional values cannot
        // be set through these properties.
        get {   return DialogConfiguration_getTopMarginWindowsPrinterParameter(this._sharedPtr);     }
        set {    DialogConfiguration_setTopMarginWindowsPrinterParameter(this._sharedPtr,value);   }
    }

    //BottomMargin
    public int BottomMargin
    {
        get {   return DialogConfiguration_getBottomMarginWindowsPrinterParameter(this._sharedPtr);     }
        set {    DialogConfiguration_setBottomMarginWindowsPrinterParameter(this._sharedPtr,value);   }
    }

    //LeftMargin
    public int LeftMargin
    {
        get {   return DialogConfiguration_getLeftMarginWindowsPrinterParameter(this._sharedPtr);     }
        set {    DialogConfiguration_setLeftMarginWindowsPrinterParameter(this._sharedPtr,value);   }
    }

    //RightMargin
    public int RightMargin
    {
        get {   return DialogConfiguration_getRightMarginWindowsPrinterParameter(this._sharedPtr);     }
        set {    DialogConfiguration_setRightMarginWindowsPrinterParameter(this._sharedPtr,value);   }
    }

    //MaxCopies
    public int MaxCopies
    {
        // MaxCopies and Copies are set independently, and nothing here keeps Copies at or below
        // MaxCopies.
        get {   return DialogConfiguration_getMaxCopiesWindowsPrinterParameter(this._sharedPtr);     }
        set {    DialogConfiguration_setMaxCopiesWindowsPrinterParameter(this._sharedPtr,value);   }
    }

    //Copies
    public int Copies
    {
        get {   return DialogConfiguration_getCopiesWindowsPrinterParameter(this._sharedPtr);     }
        set {    DialogConfiguration_setCopiesWindowsPrinterParameter(this._sharedPtr,value);   }
    }

    //DrawingWidth
    public double DrawingWidth
    {
        // The drawing size is stored apart from the paper size, and no managed check relates the
        // two.
        get {   return DialogConfiguration_getDrawingWidthWindowsPrinterParameter(this._sharedPtr);     }
        set {    DialogConfiguration_setDrawingWidthWindowsPrinterParameter(this._sharedPtr,value);   }
    }

    //DrawingHigh
    public double DrawingHigh
    {
        get {   return DialogConfiguration_getDrawingHighWindowsPrinterParameter(this._sharedPtr);     }
        set {    DialogConfiguration_setDrawingHighWindowsPrinterParameter(this._sharedPtr,value);   }
    }

    //NumberPaperFeeder
    public int NumberPaperFeeder
    {
        // The feeder number is passed through as given, without validation on the managed side.
        get {   return DialogConfiguration_getNumberPaperFeederWindowsPrinterParameter(this._sharedPtr);     }
        set {    DialogConfiguration_setNumberPaperFeederWindowsPrinterParameter(this._sharedPtr,value);   }
    }

    //EnablePlot2File
    public int EnablePlot2File
    {
        get {   return DialogConfiguration_getEnablePlot2FileWindowsPrinterParameter(this._sharedPtr);     }
        set {    DialogConfiguration_setEnablePlot2FileWindowsPrinterParameter(this._sharedPtr,value);   }
    }

    //PlotFileName
    public string PlotFileName
    {
        get 
        {
            ArrayFromC retArray = new ArrayFromC(0);
            // Same buffer round trip as NameDevice, here for the plot file name.
            DialogConfiguration_getPlotFileNameWindowsPrinterParameter(ref retArray,this._sharedPtr);
            return ArrayFromCSpecialization.DataAsString(retArray, () => this.PlotFileName);
            }
        set 
        {
           var valueArrayFromC = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref valueArrayFromC, value);
            DialogConfiguration_setPlotFileNameWindowsPrinterParameter(this._sharedPtr,valueArrayFromC);
            // Disposed right after the native call, so the buffer never outlives the setter.
            valueArrayFromC.Dispose();
        }
    }

    //SelectDefaultPrinter
    public int SelectDefaultPrinter
    {
        // Also an int rather than a bool, so values other than 0 and 1 are stored as given.
        get {   return DialogConfiguration_getSelectDefaultPrinterWindowsPrinterParameter(this._sharedPtr);     }
        set {    DialogConfiguration_setSelectDefaultPrinterWindowsPrinterParameter(this._sharedPtr,value);   }
    }
    }
}
#pragma warning restore 1591
