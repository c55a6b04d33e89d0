/*
 * Wraps a native list of text elements in the same way the arc list wraps arcs. The instance owns
 * one handle in _sharedPtr and forwards it to imported PDF_ functions. The Texts property either
 * hands out a ListWrapper of TextElement wrappers whose edits run through native add, clear,
 * insert and remove calls, or replaces the whole native list from managed elements. Construction,
 * cloning and finalization keep to the rule that whichever wrapper holds a handle destroys it when
 * finalized.
 */
namespace Fensarex.StrakonInterfaces.PDF
{
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;


[Serializable]
public class TextElementList : IEquatable<TextElementList>, IHasSharedPtr, ICloneable
{
   	/// <summary>
   	/// Native handle for the list; the finalizer destroys it unless it is already IntPtr.Zero.
   	/// </summary>
   	protected IntPtr _sharedPtr = IntPtr.Zero;


   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern IntPtr PDF_makeTextElementList();

   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern IntPtr PDF_makeCopyTextElementList(IntPtr ptr);

   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern IntPtr PDF_makeCloneTextElementList(IntPtr ptr);

   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern IntPtr PDF_makeEmptySharedPtrTextElementList();

  	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern bool PDF_isEmptySharedPtrTextElementList(IntPtr ptr);

   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern void PDF_destroyTextElementList(IntPtr ptr);


   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern void PDF_resizeTextsTextElementList(IntPtr ptr, int newSize);


   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern void PDF_addTextsTextElementList(IntPtr ptr, IntPtr objSharedPtr);

   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern void PDF_clearTextsTextElementList(IntPtr ptr);
   

   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern void PDF_insertTextsTextElementList(IntPtr ptr, int idx, IntPtr objSharedPtr);

   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern Boolean PDF_removeTextsTextElementList(IntPtr ptr, IntPtr objSharedPtr);
   	
   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern void PDF_removeAtTextsTextElementList(IntPtr ptr, int idx);

   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern void PDF_getTextsTextElementList(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, IntPtr ptr);
   	
   	[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
   	static extern void PDF_setTextsTextElementList(IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC Texts);
   	

	#region EquatableDeclarations

    public bool Equals(TextElementList other) {
        // Two lists are equal exactly when their freshly fetched Texts wrappers are equal under
        // ListWrapper's Equals.
        if (!this.Texts.Equals(other.Texts)) return false;

        return true;

    }
#endregion


    #region CloneableDeclarations

    public TextElementList MakeClone() {
        if (_sharedPtr == IntPtr.Zero)
            return null;
        return new TextElementList(PDF_makeCloneTextElementList(_sharedPtr));
    }

    /// <summary>
    /// Throws so that no shallow copy can share the handle and cause a double destroy.
    /// </summary>
    private new object MemberwiseClone() {
        throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
    }

    public object Clone() {
        return this.MakeClone();
    }

	#endregion

   	public static IntPtr CreateNonOwnedEmptySharedPtr() {
     		return PDF_makeEmptySharedPtrTextElementList();
   	}

    public TextElementList() {
        _sharedPtr = PDF_makeTextElementList();

        // Runs a public parameterless DefaultTextElementList if the runtime type has one, after
        // the native list is created.
        var initMethod = this.GetType().GetMethod("DefaultTextElementList");
        if (initMethod != null) {
            initMethod.Invoke(this, null);
        }
    
    }

    /// <summary>
    /// Wraps and takes ownership of the handle, so the caller must not release it separately.
    /// </summary>
    public TextElementList(IntPtr psharedptr) {
      _sharedPtr = psharedptr;
    
    }

   	/// <summary>
   	/// Yields a separate handle that this object does not track, or IntPtr.Zero when it holds none.
   	/// </summary>
   	public IntPtr CreateNonOwnedSharedPtr() {
   		if(_sharedPtr != IntPtr.Zero)
   			return PDF_makeCopyTextElementList(_sharedPtr);
   		return IntPtr.Zero;
   	}

   	public static bool IsEmptySharedPtr(IntPtr psharedptr) {
   		if(psharedptr == IntPtr.Zero)
   			return true;
    		return PDF_isEmptySharedPtrTextElementList(psharedptr);
   	}

   	public static void DestroySharedPtr(IntPtr psharedptr) {
      	if(psharedptr != IntPtr.Zero)
         		PDF_destroyTextElementList(psharedptr);
   	}

	~TextElementList() { 
	   // The handle is cleared under the lock right after it is destroyed, so no second release of
	   // it can happen.
	   lock(this) {
         if(_sharedPtr != IntPtr.Zero) {
            PDF_destroyTextElementList(_sharedPtr);
            _sharedPtr = IntPtr.Zero;
         }     
      }
	}   


	public IntPtr SharedPtr { 
		get { return _sharedPtr; }
	}


	public Fensarex.StrakonInterfaces.ListWrapper<TextElement> Texts {
		get {
			Fensarex.StrakonInterfaces.Core.ArrayFromC retVal = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);

			PDF_getTextsTextElementList(ref retVal, _sharedPtr);

			// Every read builds a new wrapper over a fresh copy handle plus the destroy function,
			// and each element is wrapped in a TextElement from its pointer. Add, insert and
			// remove calls made on the result go straight to the native list.
			return retVal.DataAsListStructPtr<Fensarex.StrakonInterfaces.PDF.TextElement>( (IntPtr intptr) => new Fensarex.StrakonInterfaces.PDF.TextElement(intptr), this.CreateNonOwnedSharedPtr(), PDF_destroyTextElementList, PDF_addTextsTextElementList, PDF_clearTextsTextElementList, PDF_insertTextsTextElementList, PDF_removeTextsTextElementList, PDF_removeAtTextsTextElementList);
		}
		set {
			Fensarex.StrakonInterfaces.Core.ArrayFromC newValue = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			

			// Only each element's SharedPtr is gathered into the buffer, and the buffer is
			// disposed after the native set call returns.
			newValue.ReadFromListStructPtr<Fensarex.StrakonInterfaces.PDF.TextElement>(value, (Fensarex.StrakonInterfaces.PDF.TextElement structPtr) => structPtr.SharedPtr);

			PDF_setTextsTextElementList(_sharedPtr, newValue);

			newValue.Dispose();

		}
	}
	

	/// <summary>
	/// Forwards newSize unchanged to the library.
	/// </summary>
	public void ResizeTexts( int newSize) {
		PDF_resizeTextsTextElementList(_sharedPtr, newSize);
	}
	
}


}
