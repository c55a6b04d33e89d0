/*
 * Wraps a native element record, reached through an IntPtr handle, as a managed object whose every
 * property reads or writes that record through a pair of imported get and set functions. The
 * handle comes either from the default constructor or from the IntPtr constructor, and the wrapper
 * then owns it: the finalizer destroys it once and zeroes it. Static helpers create, test and
 * destroy handles that no wrapper owns, and CreateNonOwnedSharedPtr hands out such an extra
 * handle. Equality compares the inherited Name and Layer and then each property in turn, while
 * copying goes through a native clone call instead of a memberwise copy.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;

using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
[Serializable]
public class ElementData : SpecificAssignmentData, IEquatable<ElementData>, IHasSharedPtr, System.ICloneable {

  #region Equals interface
  /// <summary>
  /// Compares field by field, reading each property from both native records and returning false at
  /// the first mismatch, so a difference in Name skips every later native read. other must not be
  /// null, since its properties are read without a check. Doubles use double.Equals, which is
  /// exact: 0.1 + 0.2 stored in Length does not equal 0.3 stored in the other, while two NaN values
  /// do count as equal.
  /// </summary>
  public bool Equals(ElementData other) {
    if (!Name.Equals(other.Name))
      return false;

    if (!Layer.Equals(other.Layer))
      return false;

    if (!Type.Equals(other.Type))
      return false;

    if (!Pen.Equals(other.Pen))
      return false;

    if (!LineType.Equals(other.LineType))
      return false;

    if (!HasArrow.Equals(other.HasArrow))
      return false;

    if (!ArrowLength.Equals(other.ArrowLength))
      return false;

    if (!HasCircle.Equals(other.HasCircle))
      return false;

    if (!CircleDiameter.Equals(other.CircleDiameter))
      return false;

    if (!ElementNumber.Equals(other.ElementNumber))
      return false;

    // ElementGroup is rebuilt from a native array on every read, so this line costs two native
    // round trips and two conversions; string equality here is ordinal and case-sensitive.
    if (!ElementGroup.Equals(other.ElementGroup))
      return false;

    if (!Length.Equals(other.Length))
      return false;

    if (!Radius.Equals(other.Radius))
      return false;

    if (!StartAngle.Equals(other.StartAngle))
      return false;

    if (!EndAngle.Equals(other.EndAngle))
      return false;

    if (!MidPointX.Equals(other.MidPointX))
      return false;

    if (!MidPointY.Equals(other.MidPointY))
      return false;

    if (!MidPointCoordinateNumber.Equals(other.MidPointCoordinateNumber))
      return false;

    if (!StartPointX.Equals(other.StartPointX))
      return false;

    if (!StartPointY.Equals(other.StartPointY))
      return false;

    if (!StartPointCoordinateNumber.Equals(other.StartPointCoordinateNumber))
      return false;

    if (!EndPointX.Equals(other.EndPointX))
      return false;

    if (!EndPointY.Equals(other.EndPointY))
      return false;

    if (!EndPointCoordinateNumber.Equals(other.EndPointCoordinateNumber))
      return false;

    if (!LineSelected.Equals(other.LineSelected))
      return false;

    if (!CircleSelected.Equals(other.CircleSelected))
      return false;

    if (!RectangleSelected.Equals(other.RectangleSelected))
      return false;

    if (!EnablePen.Equals(other.EnablePen))
      return false;

    if (!EnableLineType.Equals(other.EnableLineType))
      return false;

    if (!EnableLayer.Equals(other.EnableLayer))
      return false;

    // Reached only when all thirty fields checked above match; any field not listed plays no part
    // in equality.
    return true;
  }
  #endregion

  #region Copying
  public ElementData MakeClone() {
    // An empty wrapper yields null rather than a wrapper around a zero handle, so Clone can also
    // return null.
    if (_sharedPtr == IntPtr.Zero)
      return null;

    // The handle from the native clone call goes to the IntPtr constructor, so the new wrapper
    // owns it and its own finalizer destroys it independently of this one.
    return new ElementData(DialogConfiguration_makeCloneElementData(_sharedPtr));
  }

  /// <summary>
  /// Hides object.MemberwiseClone within this class, so a field copy throws instead of leaving two
  /// wrappers holding one handle whose finalizers would both destroy it.
  /// </summary>
  private object MemberwiseClone() {
    throw new Exception("Can not memberwise clone! Use MakeClone instead.");
  }

  /// <summary>
  /// ICloneable entry point; returns the MakeClone result typed as object, which is null for an
  /// empty wrapper.
  /// </summary>
  public object Clone() { return MakeClone(); }
  #endregion

  #region Constructors
  // empty shared pointer specific static methods and constructors

  public static IntPtr CreateNonOwnedEmptySharedPtr() {
    // The returned handle belongs to no wrapper, so nothing releases it automatically: either give
    // it to the IntPtr constructor, which takes it over, or release it with DestroySharedPtr.
    return DialogConfiguration_makeEmptySharedPtrElementData();
  }

  // "normal" constructors
  public ElementData() {
    // The native record is allocated first because the Default methods below set properties, and
    // every property goes straight through _sharedPtr.
    _sharedPtr = DialogConfiguration_makeElementData();

    // run constructor initialization code.
    MethodInfo method = GetType().GetMethod("DefaultObject");
    // GetType() is the runtime type, so a public method with one of these names on a subclass is
    // found too. Each is invoked with no arguments in the order DefaultObject,
    // DefaultSpecificAssignmentData, DefaultElementData, letting a later step override values set
    // by an earlier one; a missing method is skipped.
    if (method != null)
      method.Invoke(this, null);

    // GetMethod(string) finds public methods only and throws AmbiguousMatchException when a name
    // is overloaded, and Invoke with null arguments fails for a method that takes parameters.
    method = GetType().GetMethod("DefaultSpecificAssignmentData");
    if (method != null)
      method.Invoke(this, null);

    method = GetType().GetMethod("DefaultElementData");
    if (method != null)
      method.Invoke(this, null);
  }

  /// <summary>
  /// Takes over psharedptr without copying it: this wrapper's finalizer will destroy it, so the
  /// same handle must not go to a second wrapper or also be passed to DestroySharedPtr. A zero
  /// handle gives an empty wrapper, for which MakeClone returns null and CreateNonOwnedSharedPtr
  /// returns IntPtr.Zero.
  /// </summary>
  public ElementData(IntPtr psharedptr) {
    _sharedPtr = psharedptr;
  }
  #endregion

  #region SharedPtr and references management
  // creating shared pointers and non-owned references
  public IntPtr CreateNonOwnedSharedPtr() {
    // Returns an additional handle from the native copy call that belongs to the caller rather
    // than to this wrapper and must be released separately; an empty wrapper gets IntPtr.Zero
    // without any native call.
    if (_sharedPtr != IntPtr.Zero)
      return DialogConfiguration_makeCopyElementData(_sharedPtr);
    else
      return IntPtr.Zero;
  }

  public static bool IsEmptySharedPtr(IntPtr psharedptr) {
    // The zero check runs first and short-circuits, so the native test never receives IntPtr.Zero;
    // a nonzero handle counts as empty only if the native side reports it so.
    if (psharedptr == IntPtr.Zero || DialogConfiguration_isEmptySharedPtrElementData(psharedptr))
      return true;
    else
      return false;
  }

  // destroying shared pointers
  public static void DestroySharedPtr(IntPtr psharedptr) {
    // Zero is ignored. Intended for handles no wrapper owns, since a handle held by a wrapper
    // would be destroyed again by that wrapper's finalizer.
    if (psharedptr != IntPtr.Zero)
      DialogConfiguration_destroyElementData(psharedptr);
  }

  ~ElementData() {
    // Locks on the instance, destroys the handle at most once and zeroes it afterwards, so a
    // repeated run of this body finds IntPtr.Zero and does nothing.
    lock (this) {
      if (_sharedPtr != IntPtr.Zero) {
        DialogConfiguration_destroyElementData(_sharedPtr);
        _sharedPtr = IntPtr.Zero;
      }
    }
  }
  #endregion

  #region C interface bindings
  #region C function Signatures
  /// <summary>
  /// All imports bind to the same native library and take the handle as a plain IntPtr; bool
  /// returns and parameters use default interop marshalling as a 4-byte Win32 BOOL. CharSet only
  /// affects string marshalling, and no parameter here is a string.
  /// </summary>
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern IntPtr DialogConfiguration_makeElementData();

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern IntPtr DialogConfiguration_makeCopyElementData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern IntPtr DialogConfiguration_makeCloneElementData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern IntPtr DialogConfiguration_makeEmptySharedPtrElementData();
  /// <summary>
  /// Used only by IsEmptySharedPtr, which calls it just for nonzero handles.
  /// </summary>
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern bool DialogConfiguration_isEmptySharedPtrElementData(IntPtr ptr);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DialogConfiguration_destroyElementData(IntPtr ptr);

  /// <summary>
  /// From here on each field has one getter returning its value and one setter taking the new
  /// value, both keyed by the handle; the properties below call them directly.
  /// </summary>
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern int DialogConfiguration_getTypeElementData(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DialogConfiguration_setTypeElementData(IntPtr ptr, int Type);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern int DialogConfiguration_getPenElementData(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DialogConfiguration_setPenElementData(IntPtr ptr, int Pen);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern int DialogConfiguration_getLineTypeElementData(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DialogConfiguration_setLineTypeElementData(IntPtr ptr, int LineType);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern bool DialogConfiguration_getHasArrowElementData(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DialogConfiguration_setHasArrowElementData(IntPtr ptr, bool HasArrow);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern int DialogConfiguration_getArrowLengthElementData(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DialogConfiguration_setArrowLengthElementData(IntPtr ptr, int ArrowLength);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern bool DialogConfiguration_getHasCircleElementData(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DialogConfiguration_setHasCircleElementData(IntPtr ptr, bool HasCircle);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern int DialogConfiguration_getCircleDiameterElementData(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DialogConfiguration_setCircleDiameterElementData(IntPtr ptr, int CircleDiameter);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern int DialogConfiguration_getElementNumberElementData(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DialogConfiguration_setElementNumberElementData(IntPtr ptr, int ElementNumber);

  /// <summary>
  /// Unlike the scalar getters, this one returns nothing and fills the caller's ArrayFromC through
  /// the ref parameter, while the matching setter takes the array by value.
  /// </summary>
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DialogConfiguration_getElementGroupElementData(ref ArrayFromC retVal, IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DialogConfiguration_setElementGroupElementData(IntPtr ptr, ArrayFromC ElementGroup);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern double DialogConfiguration_getLengthElementData(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DialogConfiguration_setLengthElementData(IntPtr ptr, double Length);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern double DialogConfiguration_getRadiusElementData(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DialogConfiguration_setRadiusElementData(IntPtr ptr, double Radius);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern double DialogConfiguration_getStartAngleElementData(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DialogConfiguration_setStartAngleElementData(IntPtr ptr, double StartAngle);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern double DialogConfiguration_getEndAngleElementData(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DialogConfiguration_setEndAngleElementData(IntPtr ptr, double EndAngle);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern double DialogConfiguration_getMidPointXElementData(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DialogConfiguration_setMidPointXElementData(IntPtr ptr, double MidPointX);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern double DialogConfiguration_getMidPointYElementData(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DialogConfiguration_setMidPointYElementData(IntPtr ptr, double MidPointY);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern int DialogConfiguration_getMidPointCoordinateNumberElementData(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DialogConfiguration_setMidPointCoordinateNumberElementData(IntPtr ptr, int MidPointCoordinateNumber);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern double DialogConfiguration_getStartPointXElementData(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DialogConfiguration_setStartPointXElementData(IntPtr ptr, double StartPointX);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern double DialogConfiguration_getStartPointYElementData(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DialogConfiguration_setStartPointYElementData(IntPtr ptr, double StartPointY);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern int DialogConfiguration_getStartPointCoordinateNumberElementData(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DialogConfiguration_setStartPointCoordinateNumberElementData(IntPtr ptr, int StartPointCoordinateNumber);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern double DialogConfiguration_getEndPointXElementData(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DialogConfiguration_setEndPointXElementData(IntPtr ptr, double EndPointX);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern double DialogConfiguration_getEndPointYElementData(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DialogConfiguration_setEndPointYElementData(IntPtr ptr, double EndPointY);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern int DialogConfiguration_getEndPointCoordinateNumberElementData(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DialogConfiguration_setEndPointCoordinateNumberElementData(IntPtr ptr, int EndPointCoordinateNumber);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern bool DialogConfiguration_getLineSelectedElementData(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DialogConfiguration_setLineSelectedElementData(IntPtr ptr, bool LineSelected);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern bool DialogConfiguration_getCircleSelectedElementData(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DialogConfiguration_setCircleSelectedElementData(IntPtr ptr, bool CircleSelected);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern bool DialogConfiguration_getRectangleSelectedElementData(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DialogConfiguration_setRectangleSelectedElementData(IntPtr ptr, bool RectangleSelected);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern bool DialogConfiguration_getEnablePenElementData(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DialogConfiguration_setEnablePenElementData(IntPtr ptr, bool EnablePen);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern bool DialogConfiguration_getEnableLineTypeElementData(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DialogConfiguration_setEnableLineTypeElementData(IntPtr ptr, bool EnableLineType);

  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern bool DialogConfiguration_getEnableLayerElementData(IntPtr ptr);
  [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
  static extern void DialogConfiguration_setEnableLayerElementData(IntPtr ptr, bool EnableLayer);

  #endregion
  #region Basic getter/setter definitions

  /// <summary>
  /// No property caches its value or checks _sharedPtr: each get or set is a single native call on
  /// the current handle, so an empty wrapper passes IntPtr.Zero to the native side.
  /// </summary>
  public int Type {
    get { return DialogConfiguration_getTypeElementData(_sharedPtr); }
    set { DialogConfiguration_setTypeElementData(_sharedPtr, value); }
  }

  public int Pen {
    get { return DialogConfiguration_getPenElementData(_sharedPtr); }
    set { DialogConfiguration_setPenElementData(_sharedPtr, value); }
  }

  public int LineType {
    get { return DialogConfiguration_getLineTypeElementData(_sharedPtr); }
    set { DialogConfiguration_setLineTypeElementData(_sharedPtr, value); }
  }

  public bool HasArrow {
    get { return DialogConfiguration_getHasArrowElementData(_sharedPtr); }
    set { DialogConfiguration_setHasArrowElementData(_sharedPtr, value); }
  }

  public int ArrowLength {
    get { return DialogConfiguration_getArrowLengthElementData(_sharedPtr); }
    set { DialogConfiguration_setArrowLengthElementData(_sharedPtr, value); }
  }

  public bool HasCircle {
    get { return DialogConfiguration_getHasCircleElementData(_sharedPtr); }
    set { DialogConfiguration_setHasCircleElementData(_sharedPtr, value); }
  }

  /// <summary>
  /// CircleDiameter and ArrowLength are ints while Length, Radius, the angles and the coordinates
  /// below are doubles; each C# type matches its import signature, so changing one means changing
  /// the import as well.
  /// </summary>
  public int CircleDiameter {
    get { return DialogConfiguration_getCircleDiameterElementData(_sharedPtr); }
    set { DialogConfiguration_setCircleDiameterElementData(_sharedPtr, value); }
  }

  public int ElementNumber {
    get { return DialogConfiguration_getElementNumberElementData(_sharedPtr); }
    set { DialogConfiguration_setElementNumberElementData(_sharedPtr, value); }
  }

  public string ElementGroup {
    get {
      // A zero-sized ArrayFromC is passed by reference for the native getter to fill and is then
      // converted to a string; the lambda handed along reads ElementGroup again through this same
      // getter.
      ArrayFromC cStyleArray = new ArrayFromC(0);
      DialogConfiguration_getElementGroupElementData(ref cStyleArray, _sharedPtr);
      return ArrayFromCSpecialization.DataAsString(cStyleArray, () => ElementGroup);
    }
    set {
      ArrayFromC cStyleArray = new ArrayFromC(0);
      // ReadFrom fills the array from value before the native call, and Dispose runs only after
      // the native setter has returned, so the array stays valid for the whole call.
      ArrayFromCSpecialization.ReadFrom(ref cStyleArray, value);
      DialogConfiguration_setElementGroupElementData(_sharedPtr, cStyleArray);
      cStyleArray.Dispose();
    }
  }

  public double Length {
    get { return DialogConfiguration_getLengthElementData(_sharedPtr); }
    set { DialogConfiguration_setLengthElementData(_sharedPtr, value); }
  }

  public double Radius {
    get { return DialogConfiguration_getRadiusElementData(_sharedPtr); }
    set { DialogConfiguration_setRadiusElementData(_sharedPtr, value); }
  }

  /// <summary>
  /// Angles pass through unchanged; no unit conversion or normalization happens on this side, so
  /// 370 is stored as 370.
  /// </summary>
  public double StartAngle {
    get { return DialogConfiguration_getStartAngleElementData(_sharedPtr); }
    set { DialogConfiguration_setStartAngleElementData(_sharedPtr, value); }
  }

  public double EndAngle {
    get { return DialogConfiguration_getEndAngleElementData(_sharedPtr); }
    set { DialogConfiguration_setEndAngleElementData(_sharedPtr, value); }
  }

  public double MidPointX {
    get { return DialogConfiguration_getMidPointXElementData(_sharedPtr); }
    set { DialogConfiguration_setMidPointXElementData(_sharedPtr, value); }
  }

  public double MidPointY {
    get { return DialogConfiguration_getMidPointYElementData(_sharedPtr); }
    set { DialogConfiguration_setMidPointYElementData(_sharedPtr, value); }
  }

  /// <summary>
  /// Each coordinate number is an int kept separately from the X and Y doubles; setting one does
  /// not touch the others on this side.
  /// </summary>
  public int MidPointCoordinateNumber {
    get { return DialogConfiguration_getMidPointCoordinateNumberElementData(_sharedPtr); }
    set { DialogConfiguration_setMidPointCoordinateNumberElementData(_sharedPtr, value); }
  }

  public double StartPointX {
    get { return DialogConfiguration_getStartPointXElementData(_sharedPtr); }
    set { DialogConfiguration_setStartPointXElementData(_sharedPtr, value); }
  }

  public double StartPointY {
    get { return DialogConfiguration_getStartPointYElementData(_sharedPtr); }
    set { DialogConfiguration_setStartPointYElementData(_sharedPtr, value); }
  }

  public int StartPointCoordinateNumber {
    get { return DialogConfiguration_getStartPointCoordinateNumberElementData(_sharedPtr); }
    set { DialogConfiguration_setStartPointCoordinateNumberElementData(_sharedPtr, value); }
  }

  public double EndPointX {
    get { return DialogConfiguration_getEndPointXElementData(_sharedPtr); }
    set { DialogConfiguration_setEndPointXElementData(_sharedPtr, value); }
  }

  public double EndPointY {
    get { return DialogConfiguration_getEndPointYElementData(_sharedPtr); }
    set { DialogConfiguration_setEndPointYElementData(_sharedPtr, value); }
  }

  public int EndPointCoordinateNumber {
    get { return DialogConfiguration_getEndPointCoordinateNumberElementData(_sharedPtr); }
    set { DialogConfiguration_setEndPointCoordinateNumberElementData(_sharedPtr, value); }
  }

  /// <summary>
  /// The three selection flags and the three Enable flags below are independent bools here; nothing
  /// on this side keeps them mutually exclusive.
  /// </summary>
  public bool LineSelected {
    get { return DialogConfiguration_getLineSelectedElementData(_sharedPtr); }
    set { DialogConfiguration_setLineSelectedElementData(_sharedPtr, value); }
  }

  public bool CircleSelected {
    get { return DialogConfiguration_getCircleSelectedElementData(_sharedPtr); }
    set { DialogConfiguration_setCircleSelectedElementData(_sharedPtr, value); }
  }

  public bool RectangleSelected {
    get { return DialogConfiguration_getRectangleSelectedElementData(_sharedPtr); }
    set { DialogConfiguration_setRectangleSelectedElementData(_sharedPtr, value); }
  }

  public bool EnablePen {
    get { return DialogConfiguration_getEnablePenElementData(_sharedPtr); }
    set { DialogConfiguration_setEnablePenElementData(_sharedPtr, value); }
  }

  public bool EnableLineType {
    get { return DialogConfiguration_getEnableLineTypeElementData(_sharedPtr); }
    set { DialogConfiguration_setEnableLineTypeElementData(_sharedPtr, value); }
  }

  /// <summary>
  /// Last of the thirty fields compared in Equals; a new native field needs its own import pair, a
  /// property and a line in Equals to take part in comparison.
  /// </summary>
  public bool EnableLayer {
    get { return DialogConfiguration_getEnableLayerElementData(_sharedPtr); }
    set { DialogConfiguration_setEnableLayerElementData(_sharedPtr, value); }
  }
  #endregion
  #endregion
}
}
