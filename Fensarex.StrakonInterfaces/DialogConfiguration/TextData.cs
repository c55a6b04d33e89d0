/*
 * Wraps one native text record, reached through the opaque handle _sharedPtr, in a managed object
 * that keeps no other state of its own. Every property get and set is a single P/Invoke call into
 * dkse-x64.dll with that handle, so values are always read from and written to the native side.
 * The default constructor makes a new native object, and the IntPtr constructor adopts one.
 * MakeClone, CreateNonOwnedSharedPtr and CreateNonOwnedEmptySharedPtr hand out further handles.
 * The finalizer destroys the handle this wrapper holds, so each handle must end up either wrapped
 * exactly once or passed to DestroySharedPtr exactly once.
 */
using Fensarex.StrakonInterfaces.Core;
using System;
using System.Runtime.InteropServices;

namespace Fensarex.StrakonInterfaces.DialogConfiguration {
    /// <summary>
    /// The only instance data used here is the inherited _sharedPtr handle; all field values live
    /// in the native object it points to, so serializing or copying the managed object alone
    /// carries only that pointer.
    /// </summary>
    [Serializable]
    public class TextData : SpecificAssignmentData, IEquatable<TextData>, IHasSharedPtr, ICloneable
    {
        #region Low-level methods
        /// <summary>
        /// Entry points into the native library: the make functions return new handles, destroy
        /// releases one, and each get/set pair reads or writes one field of the object behind the
        /// handle passed in; bool results and arguments use the default P/Invoke marshaling as a
        /// 4-byte Win32 BOOL.
        /// </summary>
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeTextData();
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCopyTextData(IntPtr ptr);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCloneTextData(IntPtr ptr);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeEmptySharedPtrTextData();
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_isEmptySharedPtrTextData(IntPtr ptr);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_destroyTextData(IntPtr ptr);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getTextNumberTextData(IntPtr ptr);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setTextNumberTextData(IntPtr ptr, int TextNumber);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getPositionXTextData(IntPtr ptr);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setPositionXTextData(IntPtr ptr, double PositionX);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getPositionYTextData(IntPtr ptr);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setPositionYTextData(IntPtr ptr, double PositionY);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_getTextTextData(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setTextTextData(IntPtr ptr, ArrayFromC Text);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getAngleTextData(IntPtr ptr);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setAngleTextData(IntPtr ptr, double Angle);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getReferencePointTextData(IntPtr ptr);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setReferencePointTextData(IntPtr ptr, int ReferencePoint);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getFontTextData(IntPtr ptr);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setFontTextData(IntPtr ptr, int Font);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getTextPenTextData(IntPtr ptr);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setTextPenTextData(IntPtr ptr, int TextPen);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getTextHeightTextData(IntPtr ptr);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setTextHeightTextData(IntPtr ptr, double TextHeight);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_getOverlainTextData(IntPtr ptr);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setOverlainTextData(IntPtr ptr, bool Overlain);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_getUnderlineTextData(IntPtr ptr);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setUnderlineTextData(IntPtr ptr, bool Underline);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern int DialogConfiguration_getUnderlinePenTextData(IntPtr ptr);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setUnderlinePenTextData(IntPtr ptr, int UnderlinePen);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getUnderlineToTextDistanceTextData(IntPtr ptr);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setUnderlineToTextDistanceTextData(IntPtr ptr, double UnderlineToTextDistance);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern double DialogConfiguration_getUnderlineOverhangTextData(IntPtr ptr);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setUnderlineOverhangTextData(IntPtr ptr, double UnderlineOverhang);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_getEnableTextTextData(IntPtr ptr);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setEnableTextTextData(IntPtr ptr, bool EnableText);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_getEnableAngleTextData(IntPtr ptr);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setEnableAngleTextData(IntPtr ptr, bool EnableAngle);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_getEnableReferencePointTextData(IntPtr ptr);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setEnableReferencePointTextData(IntPtr ptr, bool EnableReferencePoint);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_getEnableFontTextData(IntPtr ptr);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setEnableFontTextData(IntPtr ptr, bool EnableFont);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_getEnableTextPenTextData(IntPtr ptr);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setEnableTextPenTextData(IntPtr ptr, bool EnableTextPen);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_getEnableTextHeightTextData(IntPtr ptr);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setEnableTextHeightTextData(IntPtr ptr, bool EnableTextHeight);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_getEnableLayerTextData(IntPtr ptr);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setEnableLayerTextData(IntPtr ptr, bool EnableLayer);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_getEnableOverlainTextData(IntPtr ptr);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setEnableOverlainTextData(IntPtr ptr, bool EnableOverlain);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_getEnableUnderlineTextData(IntPtr ptr);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setEnableUnderlineTextData(IntPtr ptr, bool EnableUnderline);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_getEnableUnderlinePenTextData(IntPtr ptr);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setEnableUnderlinePenTextData(IntPtr ptr, bool EnableUnderlinePen);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_getEnableUnderlineToTextDistanceTextData(IntPtr ptr);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setEnableUnderlineToTextDistanceTextData(IntPtr ptr, bool EnableUnderlineToTextDistance);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern bool DialogConfiguration_getEnableUnderlineOverhangTextData(IntPtr ptr);
        [DllImport ("dkse-x64.dll", CharSet = CharSet.Unicode)]
        private static extern void DialogConfiguration_setEnableUnderlineOverhangTextData(IntPtr ptr, bool EnableUnderlineOverhang);

        #endregion

        #region Equality members

        /// <summary>
        /// Value equality, not handle identity: two wrappers over different native objects are
        /// equal when all 28 compared members match, including the inherited Name and Layer, which
        /// are checked first. Each comparison reads both sides through property getters, so a full
        /// match costs 56 property reads, and the first mismatch returns false at once. Doubles are
        /// compared exactly with double.Equals, so PositionX values of 1.0 and 1.0000001 differ,
        /// NaN equals NaN, and 0.0 equals -0.0. Text is compared with string.Equals, which is
        /// ordinal and case-sensitive.
        /// </summary>
        public bool Equals(TextData other)
        {
            if(!Name.Equals(other.Name)) return false;
            if(!Layer.Equals(other.Layer)) return false;
            if(!TextNumber.Equals(other.TextNumber)) return false;
            if(!PositionX.Equals(other.PositionX)) return false;
            if(!PositionY.Equals(other.PositionY)) return false;
            if(!Text.Equals(other.Text)) return false;
            if(!Angle.Equals(other.Angle)) return false;
            if(!ReferencePoint.Equals(other.ReferencePoint)) return false;
            if(!Font.Equals(other.Font)) return false;
            if(!TextPen.Equals(other.TextPen)) return false;
            if(!TextHeight.Equals(other.TextHeight)) return false;
            if(!Overlain.Equals(other.Overlain)) return false;
            if(!Underline.Equals(other.Underline)) return false;
            if(!UnderlinePen.Equals(other.UnderlinePen)) return false;
            if(!UnderlineToTextDistance.Equals(other.UnderlineToTextDistance)) return false;
            if(!UnderlineOverhang.Equals(other.UnderlineOverhang)) return false;
            if(!EnableText.Equals(other.EnableText)) return false;
            if(!EnableAngle.Equals(other.EnableAngle)) return false;
            if(!EnableReferencePoint.Equals(other.EnableReferencePoint)) return false;
            if(!EnableFont.Equals(other.EnableFont)) return false;
            if(!EnableTextPen.Equals(other.EnableTextPen)) return false;
            if(!EnableTextHeight.Equals(other.EnableTextHeight)) return false;
            if(!EnableLayer.Equals(other.EnableLayer)) return false;
            if(!EnableOverlain.Equals(other.EnableOverlain)) return false;
            if(!EnableUnderline.Equals(other.EnableUnderline)) return false;
            if(!EnableUnderlinePen.Equals(other.EnableUnderlinePen)) return false;
            if(!EnableUnderlineToTextDistance.Equals(other.EnableUnderlineToTextDistance)) return false;
            if(!EnableUnderlineOverhang.Equals(other.EnableUnderlineOverhang)) return false;
            return true;

        }

        /// <summary>
        /// Returns null for a wrapper whose handle is zero; otherwise the clone gets its own
        /// handle, owned and later destroyed by the new wrapper's finalizer.
        /// </summary>
        public TextData MakeClone()
        {
            if(_sharedPtr == IntPtr.Zero) return null;

            return new TextData(DialogConfiguration_makeCloneTextData(_sharedPtr));
        }

        // avoid calls to memberwise clone
        private object MemberwiseClone() { throw new Exception("Can not memberwise clone! Use MakeClone instead."); }

        /// <summary>
        /// ICloneable entry point; it shares MakeClone's null result for a zero handle.
        /// </summary>
        public object Clone()
        {
            return MakeClone();
        }

        /// <summary>
        /// Creates an empty native handle without wrapping it, so nothing here will destroy it: the
        /// caller must release it through DestroySharedPtr or give it to the TextData(IntPtr)
        /// constructor, but not both. IsEmptySharedPtr can tell it apart from a filled handle.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DialogConfiguration_makeEmptySharedPtrTextData();
        }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Creates a fresh native object and then looks up public methods named DefaultObject,
        /// DefaultSpecificAssignmentData and DefaultTextData on the runtime type, invoking each one
        /// that exists with no arguments. Because GetType returns the runtime type, such methods
        /// declared on a derived class are found as well. Running them in this order means a value
        /// set by a later method overrides one set by an earlier method. A method with one of these
        /// names that takes parameters fails at Invoke, and an overloaded name makes GetMethod
        /// throw AmbiguousMatchException.
        /// </summary>
        public TextData() {
            _sharedPtr = DialogConfiguration_makeTextData();
            System.Reflection.MethodInfo methodDefaultObject = this.GetType().GetMethod("DefaultObject");
            if(methodDefaultObject != null) methodDefaultObject.Invoke(this, null);
            System.Reflection.MethodInfo methodDefaultSpecificAssignmentData = this.GetType().GetMethod("DefaultSpecificAssignmentData");
            if(methodDefaultSpecificAssignmentData != null) methodDefaultSpecificAssignmentData.Invoke(this, null);
            System.Reflection.MethodInfo methodDefaultTextData = this.GetType().GetMethod("DefaultTextData");
            if(methodDefaultTextData != null) methodDefaultTextData.Invoke(this, null);
        }

        /// <summary>
        /// Adopts the handle without copying it: this wrapper's finalizer will destroy it, so the
        /// same handle must not be wrapped twice or also passed to DestroySharedPtr. A zero handle
        /// yields a wrapper for which MakeClone returns null and CreateNonOwnedSharedPtr returns
        /// zero.
        /// </summary>
        public TextData(IntPtr psharedptr) {
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// Gives the caller a second handle from the native copy call, which this wrapper does not
        /// track; the caller must release it with DestroySharedPtr or hand it to the
        /// TextData(IntPtr) constructor. Returns zero when this wrapper has no handle.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr() {
            if(_sharedPtr != IntPtr.Zero) {
                return DialogConfiguration_makeCopyTextData(_sharedPtr);
            } else {
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// A zero pointer counts as empty and is never passed to the native check, so the native
        /// call only sees non-zero handles.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr) {
            if(psharedptr == IntPtr.Zero) return true;
            return DialogConfiguration_isEmptySharedPtrTextData(psharedptr);
        }

        /// <summary>
        /// Zero is ignored, so passing the result of CreateNonOwnedSharedPtr on an empty wrapper is
        /// harmless; a handle still owned by a wrapper must not be passed here, or the finalizer
        /// will destroy it a second time.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr) {
            if(psharedptr != IntPtr.Zero) {
                DialogConfiguration_destroyTextData(psharedptr);
            }
        }

        /// <summary>
        /// Runs on the finalizer thread and takes a lock on the wrapper. After the destroy call the
        /// field is set to zero, so a repeated run skips the destroy, and MakeClone and
        /// CreateNonOwnedSharedPtr treat the wrapper as empty.
        /// </summary>
        ~TextData() {
            lock(this) {
                if(_sharedPtr != IntPtr.Zero) {
                    DialogConfiguration_destroyTextData(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// Like every property below, this passes the handle straight to the native library on each
        /// access; nothing is cached, so each read is a fresh native call.
        /// </summary>
        public int TextNumber
        {
            get { return DialogConfiguration_getTextNumberTextData(_sharedPtr); }
            set { DialogConfiguration_setTextNumberTextData(_sharedPtr, value); }
        }
        public double PositionX
        {
            get { return DialogConfiguration_getPositionXTextData(_sharedPtr); }
            set { DialogConfiguration_setPositionXTextData(_sharedPtr, value); }
        }
        public double PositionY
        {
            get { return DialogConfiguration_getPositionYTextData(_sharedPtr); }
            set { DialogConfiguration_setPositionYTextData(_sharedPtr, value); }
        }
        /// <summary>
        /// Each read allocates a new ArrayFromC, lets the native call fill it, and converts its
        /// contents to a string with ArrayFromCSpecialization.DataAsString.
        /// </summary>
        public string Text
        {
            get {
                var retVal = new ArrayFromC(0);
                DialogConfiguration_getTextTextData(ref retVal, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(retVal, () => Text);
            }
            // The string is copied into a temporary ArrayFromC, handed to the native setter by
            // value, and then disposed. The dispose comes after the call because the native side
            // reads the buffer while the call is running.
            set {
                var temp_Text = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref temp_Text, value);
                DialogConfiguration_setTextTextData(_sharedPtr, temp_Text);
                temp_Text.Dispose();
            }
        }
        public double Angle
        {
            get { return DialogConfiguration_getAngleTextData(_sharedPtr); }
            set { DialogConfiguration_setAngleTextData(_sharedPtr, value); }
        }
        /// <summary>
        /// Stored as a plain int; no range is checked on the managed side, so any value is passed
        /// to the native setter unchanged.
        /// </summary>
        public int ReferencePoint
        {
            get { return DialogConfiguration_getReferencePointTextData(_sharedPtr); }
            set { DialogConfiguration_setReferencePointTextData(_sharedPtr, value); }
        }
        /// <summary>
        /// Plain int like ReferencePoint; any value goes to the native setter without a managed
        /// check.
        /// </summary>
        public int Font
        {
            get { return DialogConfiguration_getFontTextData(_sharedPtr); }
            set { DialogConfiguration_setFontTextData(_sharedPtr, value); }
        }
        public int TextPen
        {
            get { return DialogConfiguration_getTextPenTextData(_sharedPtr); }
            set { DialogConfiguration_setTextPenTextData(_sharedPtr, value); }
        }
        public double TextHeight
        {
            get { return DialogConfiguration_getTextHeightTextData(_sharedPtr); }
            set { DialogConfiguration_setTextHeightTextData(_sharedPtr, value); }
        }
        /// <summary>
        /// One of the three bool fields with a value role, alongside Underline; Equals compares it
        /// together with its EnableOverlain flag.
        /// </summary>
        public bool Overlain
        {
            get { return DialogConfiguration_getOverlainTextData(_sharedPtr); }
            set { DialogConfiguration_setOverlainTextData(_sharedPtr, value); }
        }
        public bool Underline
        {
            get { return DialogConfiguration_getUnderlineTextData(_sharedPtr); }
            set { DialogConfiguration_setUnderlineTextData(_sharedPtr, value); }
        }
        /// <summary>
        /// Pairs with Underline, UnderlineToTextDistance and UnderlineOverhang; Equals compares all
        /// four, and each has its own Enable flag further down.
        /// </summary>
        public int UnderlinePen
        {
            get { return DialogConfiguration_getUnderlinePenTextData(_sharedPtr); }
            set { DialogConfiguration_setUnderlinePenTextData(_sharedPtr, value); }
        }
        public double UnderlineToTextDistance
        {
            get { return DialogConfiguration_getUnderlineToTextDistanceTextData(_sharedPtr); }
            set { DialogConfiguration_setUnderlineToTextDistanceTextData(_sharedPtr, value); }
        }
        public double UnderlineOverhang
        {
            get { return DialogConfiguration_getUnderlineOverhangTextData(_sharedPtr); }
            set { DialogConfiguration_setUnderlineOverhangTextData(_sharedPtr, value); }
        }
        /// <summary>
        /// The twelve Enable properties from here on are stored apart from the values they are
        /// named after, so setting one never changes its paired value; EnableLayer pairs with the
        /// inherited Layer. Equals compares them last.
        /// </summary>
        public bool EnableText
        {
            get { return DialogConfiguration_getEnableTextTextData(_sharedPtr); }
            set { DialogConfiguration_setEnableTextTextData(_sharedPtr, value); }
        }
        public bool EnableAngle
        {
            get { return DialogConfiguration_getEnableAngleTextData(_sharedPtr); }
            set { DialogConfiguration_setEnableAngleTextData(_sharedPtr, value); }
        }
        public bool EnableReferencePoint
        {
            get { return DialogConfiguration_getEnableReferencePointTextData(_sharedPtr); }
            set { DialogConfiguration_setEnableReferencePointTextData(_sharedPtr, value); }
        }
        public bool EnableFont
        {
            get { return DialogConfiguration_getEnableFontTextData(_sharedPtr); }
            set { DialogConfiguration_setEnableFontTextData(_sharedPtr, value); }
        }
        public bool EnableTextPen
        {
            get { return DialogConfiguration_getEnableTextPenTextData(_sharedPtr); }
            set { DialogConfiguration_setEnableTextPenTextData(_sharedPtr, value); }
        }
        public bool EnableTextHeight
        {
            get { return DialogConfiguration_getEnableTextHeightTextData(_sharedPtr); }
            set { DialogConfiguration_setEnableTextHeightTextData(_sharedPtr, value); }
        }
        /// <summary>
        /// The only Enable flag whose paired value, Layer, is inherited rather than declared in
        /// this class.
        /// </summary>
        public bool EnableLayer
        {
            get { return DialogConfiguration_getEnableLayerTextData(_sharedPtr); }
            set { DialogConfiguration_setEnableLayerTextData(_sharedPtr, value); }
        }
        public bool EnableOverlain
        {
            get { return DialogConfiguration_getEnableOverlainTextData(_sharedPtr); }
            set { DialogConfiguration_setEnableOverlainTextData(_sharedPtr, value); }
        }
        public bool EnableUnderline
        {
            get { return DialogConfiguration_getEnableUnderlineTextData(_sharedPtr); }
            set { DialogConfiguration_setEnableUnderlineTextData(_sharedPtr, value); }
        }
        public bool EnableUnderlinePen
        {
            get { return DialogConfiguration_getEnableUnderlinePenTextData(_sharedPtr); }
            set { DialogConfiguration_setEnableUnderlinePenTextData(_sharedPtr, value); }
        }
        public bool EnableUnderlineToTextDistance
        {
            get { return DialogConfiguration_getEnableUnderlineToTextDistanceTextData(_sharedPtr); }
            set { DialogConfiguration_setEnableUnderlineToTextDistanceTextData(_sharedPtr, value); }
        }
        /// <summary>
        /// Last of the native-backed properties; like the others, it reads and writes through the
        /// handle with no managed-side copy.
        /// </summary>
        public bool EnableUnderlineOverhang
        {
            get { return DialogConfiguration_getEnableUnderlineOverhangTextData(_sharedPtr); }
            set { DialogConfiguration_setEnableUnderlineOverhangTextData(_sharedPtr, value); }
        }
        #endregion


    }
}
