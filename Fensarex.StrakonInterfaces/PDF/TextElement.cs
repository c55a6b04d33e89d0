/*
 * Wraps one native text element, a piece of text with font, position, rotation, layer and pen
 * data, behind the handle in _sharedPtr. Each property reads or writes the native object directly
 * through dkse-x64.dll with no managed caching, so two reads can differ if the object changes
 * between them. Strings pass through ArrayFromC buffers, and the position travels as the handle of
 * a Point2D wrapper. Construction, cloning and finalization follow the same handle-ownership
 * pattern, in which the instance destroys the handle it holds when finalized.
 */
namespace Fensarex.StrakonInterfaces.PDF
{
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;


[Serializable]
public class TextElement : IEquatable<TextElement>, IHasSharedPtr, ICloneable
{
   	/// <summary>
   	/// Owned native handle; IntPtr.Zero once finalized or when none was supplied.
   	/// </summary>
   	protected IntPtr _sharedPtr = IntPtr.Zero;


   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern IntPtr PDF_makeTextElement();

   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern IntPtr PDF_makeCopyTextElement(IntPtr ptr);

   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern IntPtr PDF_makeCloneTextElement(IntPtr ptr);

   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern IntPtr PDF_makeEmptySharedPtrTextElement();

  	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern bool PDF_isEmptySharedPtrTextElement(IntPtr ptr);

   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern void PDF_destroyTextElement(IntPtr ptr);


   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern int PDF_getIdTextElement(IntPtr ptr);
   	
   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern void PDF_setIdTextElement(IntPtr ptr, int Id);
   

   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern int PDF_getLayerTextElement(IntPtr ptr);
   	
   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern void PDF_setLayerTextElement(IntPtr ptr, int Layer);
   

   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern void PDF_getTextTextElement(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);
   	
   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern void PDF_setTextTextElement(IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC Text);
   

   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern void PDF_getFontNameTextElement(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);
   	
   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern void PDF_setFontNameTextElement(IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC FontName);
   

   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern double PDF_getFontSizeTextElement(IntPtr ptr);
   	
   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern void PDF_setFontSizeTextElement(IntPtr ptr, double FontSize);
   

   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern int PDF_getFontStyleTextElement(IntPtr ptr);
   	
   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern void PDF_setFontStyleTextElement(IntPtr ptr, int FontStyle);
   

   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern IntPtr PDF_getPositionTextElement(IntPtr ptr);
   	
   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern void PDF_setPositionTextElement(IntPtr ptr, IntPtr Position);
   

   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern double PDF_getRotationAngleTextElement(IntPtr ptr);
   	
   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern void PDF_setRotationAngleTextElement(IntPtr ptr, double RotationAngle);
   

   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern int PDF_getFontNumberTextElement(IntPtr ptr);
   	
   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern void PDF_setFontNumberTextElement(IntPtr ptr, int FontNumber);
   

   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern int PDF_getPenNumberTextElement(IntPtr ptr);
   	
   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern void PDF_setPenNumberTextElement(IntPtr ptr, int PenNumber);
   	

	#region EquatableDeclarations

    /// <summary>
    /// Compares every property in turn and returns false at the first difference, so each
    /// comparison makes a native call per property on both sides.
    /// </summary>
    public bool Equals(TextElement other) {
        if (!this.Id.Equals(other.Id)) return false;
        if (!this.Layer.Equals(other.Layer)) return false;
        if (!this.Text.Equals(other.Text)) return false;
        if (!this.FontName.Equals(other.FontName)) return false;
        // double.Equals treats NaN as equal to NaN, unlike ==, so two elements whose FontSize is
        // NaN still compare equal here.
        if (!this.FontSize.Equals(other.FontSize)) return false;
        if (!this.FontStyle.Equals(other.FontStyle)) return false;
        // Both null counts as equal and exactly one null as unequal; only when both are set are
        // the points compared with Point2D.Equals, and each Position read builds a new Point2D
        // wrapper.
        if (this.Position == null != (other.Position == null)) return false;
        if (this.Position != null && other.Position != null)
            if (!this.Position.Equals(other.Position)) return false;
        if (!this.RotationAngle.Equals(other.RotationAngle)) return false;
        if (!this.FontNumber.Equals(other.FontNumber)) return false;
        if (!this.PenNumber.Equals(other.PenNumber)) return false;

        return true;

    }
#endregion


    #region CloneableDeclarations

    public TextElement MakeClone() {
        if (_sharedPtr == IntPtr.Zero)
            return null;
        return new TextElement(PDF_makeCloneTextElement(_sharedPtr));
    }

    /// <summary>
    /// Blocks the shallow copy, which would let two finalizers destroy one shared handle.
    /// </summary>
    private new object MemberwiseClone() {
        throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
    }

    public object Clone() {
        return this.MakeClone();
    }

	#endregion

   	public static IntPtr CreateNonOwnedEmptySharedPtr() {
     		return PDF_makeEmptySharedPtrTextElement();
   	}

    public TextElement() {
        _sharedPtr = PDF_makeTextElement();

        // A public parameterless DefaultTextElement found on the runtime type, for example in a
        // subclass, is invoked after the native object is created, so it can set initial property
        // values.
        var initMethod = this.GetType().GetMethod("DefaultTextElement");
        if (initMethod != null) {
            initMethod.Invoke(this, null);
        }
    
    }

    /// <summary>
    /// Takes ownership of the given handle, which the finalizer destroys later; passing a handle
    /// that another wrapper also holds would lead to it being destroyed twice.
    /// </summary>
    public TextElement(IntPtr psharedptr) {
      _sharedPtr = psharedptr;
    
    }

   	/// <summary>
   	/// Asks the library for a separate handle that this instance does not track, which is how list
   	/// accessors obtain handles of their own.
   	/// </summary>
   	public IntPtr CreateNonOwnedSharedPtr() {
   		if(_sharedPtr != IntPtr.Zero)
   			return PDF_makeCopyTextElement(_sharedPtr);
   		return IntPtr.Zero;
   	}

   	public static bool IsEmptySharedPtr(IntPtr psharedptr) {
   		if(psharedptr == IntPtr.Zero)
   			return true;
    		return PDF_isEmptySharedPtrTextElement(psharedptr);
   	}

   	public static void DestroySharedPtr(IntPtr psharedptr) {
      	if(psharedptr != IntPtr.Zero)
         		PDF_destroyTextElement(psharedptr);
   	}

	~TextElement() { 
	   // Zeroing the field after destroying it keeps a repeated pass from releasing the same
	   // handle again.
	   lock(this) {
         if(_sharedPtr != IntPtr.Zero) {
            PDF_destroyTextElement(_sharedPtr);
            _sharedPtr = IntPtr.Zero;
         }     
      }
	}   


	public IntPtr SharedPtr { 
		get { return _sharedPtr; }
	}


	public int Id {
		// Scalar properties such as this go straight to the native getter and setter, and values
		// are stored as given with no range checks here.
		get { return PDF_getIdTextElement(_sharedPtr); }
		set { PDF_setIdTextElement(_sharedPtr, value); }
	}
	

	public int Layer {
		get { return PDF_getLayerTextElement(_sharedPtr); }
		set { PDF_setLayerTextElement(_sharedPtr, value); }
	}
	

	public string Text {
		get {
			Fensarex.StrakonInterfaces.Core.ArrayFromC retVal = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);

			// retVal is passed by reference so the native getter can fill it before it is
			// converted to a string.
			PDF_getTextTextElement(ref retVal, _sharedPtr);

			return retVal.DataAsString( () => this.Text);
		}
		set {
			Fensarex.StrakonInterfaces.Core.ArrayFromC newValue = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			
			// The string is copied into a temporary buffer that is disposed once the native setter
			// returns, so the library must copy what it keeps during the call.
			newValue.ReadFrom(value);

			PDF_setTextTextElement(_sharedPtr, newValue);

			newValue.Dispose();
		
		}
	}
	

	public string FontName {
		get {
			Fensarex.StrakonInterfaces.Core.ArrayFromC retVal = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);

			PDF_getFontNameTextElement(ref retVal, _sharedPtr);

			return retVal.DataAsString( () => this.FontName);
		}
		set {
			Fensarex.StrakonInterfaces.Core.ArrayFromC newValue = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			
			newValue.ReadFrom(value);

			PDF_setFontNameTextElement(_sharedPtr, newValue);

			newValue.Dispose();
		
		}
	}
	

	public double FontSize {
		get { return PDF_getFontSizeTextElement(_sharedPtr); }
		set { PDF_setFontSizeTextElement(_sharedPtr, value); }
	}
	

	public int FontStyle {
		get { return PDF_getFontStyleTextElement(_sharedPtr); }
		set { PDF_setFontStyleTextElement(_sharedPtr, value); }
	}
	

	public Fensarex.StrakonInterfaces.Geometry2D.Point2D Position {
		get { 
			IntPtr intptr = PDF_getPositionTextElement(_sharedPtr);

			// A zero pointer from the library means the element has no position and is returned as
			// null; otherwise the returned pointer is wrapped in a new Point2D.
			if(intptr == IntPtr.Zero)
				return null;

			return new Fensarex.StrakonInterfaces.Geometry2D.Point2D(intptr);
		}
		set {
			// null is sent as IntPtr.Zero to clear the position; otherwise the point's own current
			// handle is passed, not one from CreateNonOwnedSharedPtr.
			if(value == null)
				PDF_setPositionTextElement(_sharedPtr, IntPtr.Zero);
			else
				PDF_setPositionTextElement(_sharedPtr, value.SharedPtr);
		}
	}
	

	public double RotationAngle {
		get { return PDF_getRotationAngleTextElement(_sharedPtr); }
		set { PDF_setRotationAngleTextElement(_sharedPtr, value); }
	}
	

	public int FontNumber {
		get { return PDF_getFontNumberTextElement(_sharedPtr); }
		set { PDF_setFontNumberTextElement(_sharedPtr, value); }
	}
	

	public int PenNumber {
		get { return PDF_getPenNumberTextElement(_sharedPtr); }
		set { PDF_setPenNumberTextElement(_sharedPtr, value); }
	}
	
}


}
