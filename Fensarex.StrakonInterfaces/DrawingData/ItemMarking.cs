/*
 * Wraps a native item-marking settings object from dkse-x64.dll, held only as the handle
 * _sharedPtr, behind a .NET class whose properties each read or write one native field on every
 * access. The parameterless constructor asks the library for a new object, then runs optional
 * public DefaultObject and DefaultItemMarking methods found by reflection on the runtime type; the
 * handle constructor adopts a handle it is given. Equals walks every property through the native
 * getters, MakeClone asks the library for a new native object, and the finalizer destroys the
 * handle. Static helpers create, test and destroy raw handles that no wrapper holds.
 */
using Fensarex.StrakonInterfaces.Core;
using System.Linq.Expressions;
using System.Reflection;
using System;
using System.Runtime;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.DrawingData
{
    /// <summary>
    /// Keeps no managed copies of its settings: its only state is the inherited _sharedPtr, and
    /// every property getter and setter forwards to a native call on it, so values are read fresh
    /// each time and nothing is cached.
    /// </summary>
    [Serializable]
    public class ItemMarking : Core.Object, IEquatable<ItemMarking>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// The symbol drawn around the item number (ItemSymbol); numbered as the built-in parts' item symbols.
        /// </summary>
        public enum UmkettMode { OhneSymbol = 0, Rechteck = 1, Sechseck = 2, Kreis = 6, SegelSymbol = 7, KreisMitSchlitz = 8 }

        /// <summary>
        /// Compares property by property and returns false at the first difference. Each step makes
        /// two native calls, one per object, so a full match costs 52 calls across the 26
        /// properties. other must be non-null, because the first comparison reads other.ItemSymbol.
        /// </summary>
        public bool Equals(ItemMarking other)
        {
            // Symbol, pen and line-type fields come first, followed by the mark line, layer, text,
            // angle and tension-direction settings, and then template name and annotation id.
            if (!ItemSymbol.Equals(other.ItemSymbol)) return false;
            if (!SymbolPen.Equals(other.SymbolPen)) return false;
            if (!DiagonalPen.Equals(other.DiagonalPen)) return false;
            if (!DiagonalLineType.Equals(other.DiagonalLineType)) return false;
            if (!TensionDirSymbolPen.Equals(other.TensionDirSymbolPen)) return false;
            if (!TensionDirSymbolLineType.Equals(other.TensionDirSymbolLineType)) return false;
            if (!MarkLinePen.Equals(other.MarkLinePen)) return false;
            if (!MarkLineEndType.Equals(other.MarkLineEndType)) return false;
            if (!MarkLineArrowSize.Equals(other.MarkLineArrowSize)) return false;
            if (!MarkLineCircleSize.Equals(other.MarkLineCircleSize)) return false;
            if (!Layer.Equals(other.Layer)) return false;
            if (!ItemNumberFont.Equals(other.ItemNumberFont)) return false;
            if (!ItemNumberPen.Equals(other.ItemNumberPen)) return false;
            // double.Equals is exact, so a height of 0.1 + 0.2 (0.30000000000000004) is not equal
            // to one stored as 0.3.
            if (!ItemNumberHeight.Equals(other.ItemNumberHeight)) return false;
            if (!AddTextFont.Equals(other.AddTextFont)) return false;
            if (!AddTextPen.Equals(other.AddTextPen)) return false;
            if (!AddTextHeight.Equals(other.AddTextHeight)) return false;
            if (!TextAngleIdentical.Equals(other.TextAngleIdentical)) return false;
            if (!TextAngle.Equals(other.TextAngle)) return false;
            if (!TensionDirSymLength.Equals(other.TensionDirSymLength)) return false;
            if (!TensionDirSymEndHookLength.Equals(other.TensionDirSymEndHookLength)) return false;
            if (!TensionDirSymEndHookAngle.Equals(other.TensionDirSymEndHookAngle)) return false;
            if (!TensionDirSymGrid.Equals(other.TensionDirSymGrid)) return false;
            if (!SymbolItemDirToDiag.Equals(other.SymbolItemDirToDiag)) return false;
            // string.Equals(string) is ordinal and case-sensitive, so "Plan" and "plan" count as
            // different templates.
            if (!TemplateName.Equals(other.TemplateName)) return false;
            if (!AnnotationId.Equals(other.AnnotationId)) return false;
            return true;
        }

        /// <summary>
        /// Produces a second wrapper over a new handle returned by the library's clone call, not
        /// over the same handle.
        /// </summary>
        public ItemMarking MakeClone()
        {
            // A wrapper whose handle is zero has nothing to clone, so it yields null without
            // calling into the library.
            if (_sharedPtr == System.IntPtr.Zero)
                return null;
            // The new wrapper owns the returned handle, and its own finalizer destroys it
            // separately from this instance's handle.
            return new ItemMarking(DrawingData_makeCloneItemMarking(_sharedPtr));
        }

        /// <summary>
        /// Hides the inherited shallow copy inside this class. A memberwise copy would share
        /// _sharedPtr, and both finalizers would then destroy the same native handle.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        // Implement method from interface ICloneable
        public object Clone()
        {
            // Passes on MakeClone's result unchanged, so a wrapper with a zero handle returns null
            // here too.
            return MakeClone();
        }

        /// <summary>
        /// Each entry point names the class (ItemMarking) as a suffix, and all except the make
        /// calls take the native handle as their first argument. Getters and setters come in pairs,
        /// one pair per public property, and bool results use the default P/Invoke marshalling as a
        /// 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("dkse-x64.dll")]
        static extern IntPtr DrawingData_makeItemMarking();
        [DllImport("dkse-x64.dll")]
        static extern IntPtr DrawingData_makeCopyItemMarking(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        static extern IntPtr DrawingData_makeCloneItemMarking(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        static extern IntPtr DrawingData_makeEmptySharedPtrItemMarking();
        /// <summary>
        /// Lets a non-zero handle still count as empty when the native side reports it as holding
        /// no object.
        /// </summary>
        [DllImport("dkse-x64.dll")]
        static extern bool DrawingData_isEmptySharedPtrItemMarking(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_destroyItemMarking(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        static extern int DrawingData_getItemSymbolItemMarking(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setItemSymbolItemMarking(IntPtr ptr, int ItemSymbol);
        [DllImport("dkse-x64.dll")]
        static extern int DrawingData_getSymbolPenItemMarking(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setSymbolPenItemMarking(IntPtr ptr, int SymbolPen);
        [DllImport("dkse-x64.dll")]
        static extern int DrawingData_getDiagonalPenItemMarking(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setDiagonalPenItemMarking(IntPtr ptr, int DiagonalPen);
        [DllImport("dkse-x64.dll")]
        static extern int DrawingData_getDiagonalLineTypeItemMarking(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setDiagonalLineTypeItemMarking(IntPtr ptr, int DiagonalLineType);
        [DllImport("dkse-x64.dll")]
        static extern int DrawingData_getTensionDirSymbolPenItemMarking(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setTensionDirSymbolPenItemMarking(IntPtr ptr, int TensionDirSymbolPen);
        [DllImport("dkse-x64.dll")]
        static extern int DrawingData_getTensionDirSymbolLineTypeItemMarking(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setTensionDirSymbolLineTypeItemMarking(IntPtr ptr, int TensionDirSymbolLineType);
        [DllImport("dkse-x64.dll")]
        static extern int DrawingData_getMarkLinePenItemMarking(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setMarkLinePenItemMarking(IntPtr ptr, int MarkLinePen);
        [DllImport("dkse-x64.dll")]
        static extern int DrawingData_getMarkLineEndTypeItemMarking(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setMarkLineEndTypeItemMarking(IntPtr ptr, int MarkLineEndType);
        [DllImport("dkse-x64.dll")]
        static extern int DrawingData_getMarkLineArrowSizeItemMarking(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setMarkLineArrowSizeItemMarking(IntPtr ptr, int MarkLineArrowSize);
        [DllImport("dkse-x64.dll")]
        static extern int DrawingData_getMarkLineCircleSizeItemMarking(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setMarkLineCircleSizeItemMarking(IntPtr ptr, int MarkLineCircleSize);
        [DllImport("dkse-x64.dll")]
        static extern int DrawingData_getLayerItemMarking(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setLayerItemMarking(IntPtr ptr, int Layer);
        [DllImport("dkse-x64.dll")]
        static extern int DrawingData_getItemNumberFontItemMarking(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setItemNumberFontItemMarking(IntPtr ptr, int ItemNumberFont);
        [DllImport("dkse-x64.dll")]
        static extern int DrawingData_getItemNumberPenItemMarking(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setItemNumberPenItemMarking(IntPtr ptr, int ItemNumberPen);
        [DllImport("dkse-x64.dll")]
        static extern double DrawingData_getItemNumberHeightItemMarking(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setItemNumberHeightItemMarking(IntPtr ptr, double ItemNumberHeight);
        [DllImport("dkse-x64.dll")]
        static extern int DrawingData_getAddTextFontItemMarking(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setAddTextFontItemMarking(IntPtr ptr, int AddTextFont);
        [DllImport("dkse-x64.dll")]
        static extern int DrawingData_getAddTextPenItemMarking(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setAddTextPenItemMarking(IntPtr ptr, int AddTextPen);
        [DllImport("dkse-x64.dll")]
        static extern double DrawingData_getAddTextHeightItemMarking(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setAddTextHeightItemMarking(IntPtr ptr, double AddTextHeight);
        [DllImport("dkse-x64.dll")]
        static extern bool DrawingData_getTextAngleIdenticalItemMarking(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setTextAngleIdenticalItemMarking(IntPtr ptr, bool TextAngleIdentical);
        [DllImport("dkse-x64.dll")]
        static extern double DrawingData_getTextAngleItemMarking(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setTextAngleItemMarking(IntPtr ptr, double TextAngle);
        [DllImport("dkse-x64.dll")]
        static extern double DrawingData_getTensionDirSymLengthItemMarking(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setTensionDirSymLengthItemMarking(IntPtr ptr, double TensionDirSymLength);
        [DllImport("dkse-x64.dll")]
        static extern double DrawingData_getTensionDirSymEndHookLengthItemMarking(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setTensionDirSymEndHookLengthItemMarking(IntPtr ptr, double TensionDirSymEndHookLength);
        [DllImport("dkse-x64.dll")]
        static extern double DrawingData_getTensionDirSymEndHookAngleItemMarking(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setTensionDirSymEndHookAngleItemMarking(IntPtr ptr, double TensionDirSymEndHookAngle);
        [DllImport("dkse-x64.dll")]
        static extern double DrawingData_getTensionDirSymGridItemMarking(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setTensionDirSymGridItemMarking(IntPtr ptr, double TensionDirSymGrid);
        [DllImport("dkse-x64.dll")]
        static extern double DrawingData_getSymbolItemDirToDiagItemMarking(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setSymbolItemDirToDiagItemMarking(IntPtr ptr, double SymbolItemDirToDiag);
        /// <summary>
        /// The string getter differs from the scalar getters: it fills a caller-supplied ArrayFromC
        /// passed by ref, which comes before the handle, instead of returning a value.
        /// </summary>
        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_getTemplateNameItemMarking(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setTemplateNameItemMarking(IntPtr ptr, ArrayFromC TemplateName);
        [DllImport("dkse-x64.dll")]
        static extern int DrawingData_getAnnotationIdItemMarking(IntPtr ptr);
        [DllImport("dkse-x64.dll")]
        static extern void DrawingData_setAnnotationIdItemMarking(IntPtr ptr, int AnnotationId);
        /// <summary>
        /// Returns a raw handle that no wrapper holds, so no finalizer releases it.
        /// DestroySharedPtr is the release call this class provides.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DrawingData_makeEmptySharedPtrItemMarking();
        }
        public ItemMarking()
        {
            // The native object must exist before the optional default methods run, because any
            // property they set forwards straight to this handle.
            _sharedPtr = DrawingData_makeItemMarking();
            // GetType() gives the runtime type, so a derived class can supply DefaultObject.
            // GetMethod(string) finds public methods only, and Invoke with null arguments needs a
            // method that takes no parameters.
            MethodInfo custom = GetType().GetMethod("DefaultObject");
            if (custom != null)
            {
                custom.Invoke(this, null);
            }
            // DefaultItemMarking runs after DefaultObject, so any property both of them set ends
            // up with the value from DefaultItemMarking.
            MethodInfo customDrawingData = GetType().GetMethod("DefaultItemMarking");
            if (customDrawingData != null)
            {
                customDrawingData.Invoke(this, null);
            }
        }
        /// <summary>
        /// Adopts the given handle as its own without copying it: this wrapper's finalizer will
        /// destroy it. A zero handle gives a wrapper that MakeClone and CreateNonOwnedSharedPtr
        /// treat as empty.
        /// </summary>
        public ItemMarking (System.IntPtr psharedptr) { _sharedPtr = psharedptr; }
        /// <summary>
        /// Hands out a raw handle made by the library's copy call from this wrapper's handle. The
        /// caller receives it unwrapped, so releasing it is up to the caller.
        /// </summary>
        public System.IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != System.IntPtr.Zero)
            {
                return DrawingData_makeCopyItemMarking(_sharedPtr);
            }
            // A zero handle has nothing to copy and gives back zero.
            return System.IntPtr.Zero;
        }
        /// <summary>
        /// Zero counts as empty without a native call, so callers can test a handle before wrapping
        /// or destroying it.
        /// </summary>
        public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
        {
            if (psharedptr == System.IntPtr.Zero)
                return true;
            return DrawingData_isEmptySharedPtrItemMarking(psharedptr);
        }
        /// <summary>
        /// Releases a raw handle such as one from CreateNonOwnedEmptySharedPtr or
        /// CreateNonOwnedSharedPtr. Zero is ignored, so passing it is harmless.
        /// </summary>
        public static void DestroySharedPtr(System.IntPtr psharedptr)
        {
            if (psharedptr != System.IntPtr.Zero)
            {
                DrawingData_destroyItemMarking(psharedptr);
            }
        }
        /// <summary>
        /// Releases the native object when the wrapper is collected.
        /// </summary>
        ~ItemMarking()
        {
            lock (this)
            {
                if (_sharedPtr != System.IntPtr.Zero)
                {
                    DrawingData_destroyItemMarking(_sharedPtr);
                    // Clearing the field leaves the wrapper in the zero-handle state, which
                    // MakeClone and CreateNonOwnedSharedPtr already treat as empty.
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }
        /// <summary>
        /// Carries the UmkettMode numbering as a plain int; for example, (int)UmkettMode.Kreis
        /// stores 6. The numbers are not contiguous (Sechseck is 2, Kreis is 6), so casting a
        /// stored value back to UmkettMode gives a named member only for the six listed values.
        /// </summary>
        public int ItemSymbol
        {
            // No caching here or in the other properties: every read is a native call, so reading
            // a property twice inside a loop costs two calls.
            get { return DrawingData_getItemSymbolItemMarking(_sharedPtr); }
            set { DrawingData_setItemSymbolItemMarking(_sharedPtr, value); }
        }
        public int SymbolPen
        {
            get { return DrawingData_getSymbolPenItemMarking(_sharedPtr); }
            set { DrawingData_setSymbolPenItemMarking(_sharedPtr, value); }
        }
        public int DiagonalPen
        {
            get { return DrawingData_getDiagonalPenItemMarking(_sharedPtr); }
            set { DrawingData_setDiagonalPenItemMarking(_sharedPtr, value); }
        }
        public int DiagonalLineType
        {
            get { return DrawingData_getDiagonalLineTypeItemMarking(_sharedPtr); }
            set { DrawingData_setDiagonalLineTypeItemMarking(_sharedPtr, value); }
        }
        public int TensionDirSymbolPen
        {
            get { return DrawingData_getTensionDirSymbolPenItemMarking(_sharedPtr); }
            set { DrawingData_setTensionDirSymbolPenItemMarking(_sharedPtr, value); }
        }
        public int TensionDirSymbolLineType
        {
            get { return DrawingData_getTensionDirSymbolLineTypeItemMarking(_sharedPtr); }
            set { DrawingData_setTensionDirSymbolLineTypeItemMarking(_sharedPtr, value); }
        }
        public int MarkLinePen
        {
            get { return DrawingData_getMarkLinePenItemMarking(_sharedPtr); }
            set { DrawingData_setMarkLinePenItemMarking(_sharedPtr, value); }
        }
        public int MarkLineEndType
        {
            get { return DrawingData_getMarkLineEndTypeItemMarking(_sharedPtr); }
            set { DrawingData_setMarkLineEndTypeItemMarking(_sharedPtr, value); }
        }
        public int MarkLineArrowSize
        {
            get { return DrawingData_getMarkLineArrowSizeItemMarking(_sharedPtr); }
            set { DrawingData_setMarkLineArrowSizeItemMarking(_sharedPtr, value); }
        }
        public int MarkLineCircleSize
        {
            get { return DrawingData_getMarkLineCircleSizeItemMarking(_sharedPtr); }
            set { DrawingData_setMarkLineCircleSizeItemMarking(_sharedPtr, value); }
        }
        public int Layer
        {
            get { return DrawingData_getLayerItemMarking(_sharedPtr); }
            set { DrawingData_setLayerItemMarking(_sharedPtr, value); }
        }
        public int ItemNumberFont
        {
            get { return DrawingData_getItemNumberFontItemMarking(_sharedPtr); }
            set { DrawingData_setItemNumberFontItemMarking(_sharedPtr, value); }
        }
        public int ItemNumberPen
        {
            get { return DrawingData_getItemNumberPenItemMarking(_sharedPtr); }
            set { DrawingData_setItemNumberPenItemMarking(_sharedPtr, value); }
        }
        /// <summary>
        /// Heights, angles and lengths travel as double. Only the pens, fonts, line types, sizes,
        /// layer and ids are int.
        /// </summary>
        public double ItemNumberHeight
        {
            get { return DrawingData_getItemNumberHeightItemMarking(_sharedPtr); }
            set { DrawingData_setItemNumberHeightItemMarking(_sharedPtr, value); }
        }
        public int AddTextFont
        {
            get { return DrawingData_getAddTextFontItemMarking(_sharedPtr); }
            set { DrawingData_setAddTextFontItemMarking(_sharedPtr, value); }
        }
        public int AddTextPen
        {
            get { return DrawingData_getAddTextPenItemMarking(_sharedPtr); }
            set { DrawingData_setAddTextPenItemMarking(_sharedPtr, value); }
        }
        public double AddTextHeight
        {
            get { return DrawingData_getAddTextHeightItemMarking(_sharedPtr); }
            set { DrawingData_setAddTextHeightItemMarking(_sharedPtr, value); }
        }
        /// <summary>
        /// Marshalled as a 4-byte BOOL in both directions, like the other bool entry point.
        /// </summary>
        public bool TextAngleIdentical
        {
            get { return DrawingData_getTextAngleIdenticalItemMarking(_sharedPtr); }
            set { DrawingData_setTextAngleIdenticalItemMarking(_sharedPtr, value); }
        }
        public double TextAngle
        {
            get { return DrawingData_getTextAngleItemMarking(_sharedPtr); }
            set { DrawingData_setTextAngleItemMarking(_sharedPtr, value); }
        }
        public double TensionDirSymLength
        {
            get { return DrawingData_getTensionDirSymLengthItemMarking(_sharedPtr); }
            set { DrawingData_setTensionDirSymLengthItemMarking(_sharedPtr, value); }
        }
        public double TensionDirSymEndHookLength
        {
            get { return DrawingData_getTensionDirSymEndHookLengthItemMarking(_sharedPtr); }
            set { DrawingData_setTensionDirSymEndHookLengthItemMarking(_sharedPtr, value); }
        }
        public double TensionDirSymEndHookAngle
        {
            get { return DrawingData_getTensionDirSymEndHookAngleItemMarking(_sharedPtr); }
            set { DrawingData_setTensionDirSymEndHookAngleItemMarking(_sharedPtr, value); }
        }
        public double TensionDirSymGrid
        {
            get { return DrawingData_getTensionDirSymGridItemMarking(_sharedPtr); }
            set { DrawingData_setTensionDirSymGridItemMarking(_sharedPtr, value); }
        }
        public double SymbolItemDirToDiag
        {
            get { return DrawingData_getSymbolItemDirToDiagItemMarking(_sharedPtr); }
            set { DrawingData_setSymbolItemDirToDiagItemMarking(_sharedPtr, value); }
        }
        /// <summary>
        /// The only property that needs marshalling beyond a scalar: text moves through an
        /// ArrayFromC buffer in both directions.
        /// </summary>
        public string TemplateName
        {
            get
            {
                // Starts with an ArrayFromC built with 0 and lets the native getter fill it
                // through the ref argument.
                ArrayFromC funcObjret = new ArrayFromC(0);
                DrawingData_getTemplateNameItemMarking(ref funcObjret, _sharedPtr);
                // DataAsString turns the filled buffer into the returned string. The lambda passed
                // with it reads this same property again.
                return ArrayFromCSpecialization.DataAsString(funcObjret, () => TemplateName);
            }
            set
            {
                // The setter builds its own buffer from value with ReadFrom before the native
                // call, rather than handing the string over directly.
                ArrayFromC funcObjvalue = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref funcObjvalue, value);
                DrawingData_setTemplateNameItemMarking(_sharedPtr, funcObjvalue);
                // The buffer is disposed only after the native setter returns, so it stays valid
                // for the whole call.
                funcObjvalue.Dispose();
            }
        }
        /// <summary>
        /// Like the other int properties, a direct passthrough. Equals compares it last, after the
        /// template name.
        /// </summary>
        public int AnnotationId
        {
            get { return DrawingData_getAnnotationIdItemMarking(_sharedPtr); }
            set { DrawingData_setAnnotationIdItemMarking(_sharedPtr, value); }
        }
    }
}
