/*
 * Wraps two dialog configuration records, Buttonblock and Scrollbar, whose data lives in objects
 * of a native library; each managed instance holds only an IntPtr handle. Every property getter
 * and setter calls a native export on each access, so nothing is cached in managed code; strings
 * travel through an ArrayFromC buffer, while numbers and flags pass directly. A handle either
 * comes from the parameterless constructor, which asks the library for a new object, or is adopted
 * through the IntPtr constructor, for example from a clone export. The finalizer destroys the held
 * handle, and equality reads and compares every property of both objects.
 */
using Fensarex.StrakonInterfaces.Core;using System;using System.Collections.Generic;
using System.Diagnostics.Tracing;
using System.Diagnostics.Eventing;
using System.Diagnostics.Eventing.Reader;
using System.IO.MemoryMappedFiles;
using System.IO.Pipes;
using Microsoft.Win32.SafeHandles;
using System.Data.Common;
using System.Reflection;
using System.Reflection.Emit;
using System.Linq.Expressions;

namespace Fensarex.StrakonInterfaces.DialogConfiguration {
    /// <summary>
    /// Managed view of one native button block: an instance owns the handle in _sharedPtr from
    /// construction until its finalizer destroys it. There is no Dispose, so the native object
    /// lives until the garbage collector finalizes the wrapper. Copies come from MakeClone, Clone
    /// or CreateNonOwnedSharedPtr, each of which asks the library for a new handle rather than
    /// sharing this one.
    /// </summary>
    [System.Serializable]public class Buttonblock : System.IEquatable<Fensarex.StrakonInterfaces.DialogConfiguration.Buttonblock>, IHasSharedPtr, System.ICloneable {
        /// <summary>
        /// Native object handle, zero when there is none. MakeClone, CreateNonOwnedSharedPtr and
        /// the finalizer test for zero, but the property accessors pass it to the exports as it is,
        /// so they are meant to be used only while it is non-zero.
        /// </summary>
        protected IntPtr _sharedPtr;
        /// <summary>
        /// Returns a handle to a newly made native object; the parameterless constructor stores it
        /// as the instance's own.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_makeButtonblock")]static extern IntPtr DialogConfiguration_makeButtonblock();
        /// <summary>
        /// Takes an existing handle and returns a new one; used by CreateNonOwnedSharedPtr, whose
        /// result no instance holds.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_makeCopyButtonblock")]static extern IntPtr DialogConfiguration_makeCopyButtonblock(IntPtr ptr);
        /// <summary>
        /// Takes an existing handle and returns a new one for MakeClone, which wraps it in an
        /// instance that owns it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_makeCloneButtonblock")]static extern IntPtr DialogConfiguration_makeCloneButtonblock(IntPtr ptr);
        /// <summary>
        /// Used by CreateNonOwnedEmptySharedPtr; the returned handle is not stored in any instance.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_makeEmptySharedPtrButtonblock")]static extern IntPtr DialogConfiguration_makeEmptySharedPtrButtonblock();
        /// <summary>
        /// A System.Boolean return without MarshalAs is marshaled as a four-byte Win32 BOOL, so any
        /// non-zero native value reads as true.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_isEmptySharedPtrButtonblock")]static extern System.Boolean DialogConfiguration_isEmptySharedPtrButtonblock(IntPtr ptr);
        /// <summary>
        /// Releases a handle; the finalizer zeroes _sharedPtr right after calling it, so that path
        /// never passes the same handle twice.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_destroyButtonblock")]static extern void DialogConfiguration_destroyButtonblock(IntPtr ptr);
        /// <summary>
        /// String getters take the ArrayFromC by ref so the export can fill it; string setters take
        /// it by value as input only.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getNameButtonblock")]static extern void DialogConfiguration_getNameButtonblock(ref ArrayFromC retVal, IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setNameButtonblock")]static extern void DialogConfiguration_setNameButtonblock(IntPtr ptr, ArrayFromC Name);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getInvisibleWhenButtonblock")]static extern void DialogConfiguration_getInvisibleWhenButtonblock(ref ArrayFromC retVal, IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setInvisibleWhenButtonblock")]static extern void DialogConfiguration_setInvisibleWhenButtonblock(IntPtr ptr, ArrayFromC InvisibleWhen);
        /// <summary>
        /// Numeric properties come back as plain return values, with no buffer and no conversion in
        /// managed code.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getRowButtonblock")]static extern System.Double DialogConfiguration_getRowButtonblock(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setRowButtonblock")]static extern void DialogConfiguration_setRowButtonblock(IntPtr ptr, System.Double Row);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getColumnButtonblock")]static extern System.Double DialogConfiguration_getColumnButtonblock(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setColumnButtonblock")]static extern void DialogConfiguration_setColumnButtonblock(IntPtr ptr, System.Double Column);
        /// <summary>
        /// Border is passed through as a raw Int32; no range is checked on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getBorderButtonblock")]static extern System.Int32 DialogConfiguration_getBorderButtonblock(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setBorderButtonblock")]static extern void DialogConfiguration_setBorderButtonblock(IntPtr ptr, System.Int32 Border);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getToggleButtonblock")]static extern System.Boolean DialogConfiguration_getToggleButtonblock(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setToggleButtonblock")]static extern void DialogConfiguration_setToggleButtonblock(IntPtr ptr, System.Boolean Toggle);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getButtonRowButtonblock")]static extern System.Double DialogConfiguration_getButtonRowButtonblock(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setButtonRowButtonblock")]static extern void DialogConfiguration_setButtonRowButtonblock(IntPtr ptr, System.Double ButtonRow);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getButtonColumnButtonblock")]static extern System.Double DialogConfiguration_getButtonColumnButtonblock(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setButtonColumnButtonblock")]static extern void DialogConfiguration_setButtonColumnButtonblock(IntPtr ptr, System.Double ButtonColumn);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getBackgroundColorButtonblock")]static extern System.Int32 DialogConfiguration_getBackgroundColorButtonblock(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setBackgroundColorButtonblock")]static extern void DialogConfiguration_setBackgroundColorButtonblock(IntPtr ptr, System.Int32 BackgroundColor);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getVerticalButtonblock")]static extern void DialogConfiguration_getVerticalButtonblock(ref ArrayFromC retVal, IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setVerticalButtonblock")]static extern void DialogConfiguration_setVerticalButtonblock(IntPtr ptr, ArrayFromC Vertical);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getHorizontalButtonblock")]static extern void DialogConfiguration_getHorizontalButtonblock(ref ArrayFromC retVal, IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setHorizontalButtonblock")]static extern void DialogConfiguration_setHorizontalButtonblock(IntPtr ptr, ArrayFromC Horizontal);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getTextButtonblock")]static extern void DialogConfiguration_getTextButtonblock(ref ArrayFromC retVal, IntPtr ptr);
        /// <summary>
        /// Compares field by field by reading each property of both objects through the exports, so
        /// one call makes up to twenty-four native reads and stops at the first difference. Handles
        /// are not compared: two different native objects with equal values are equal. other must
        /// be non-null, because its properties are read without a test.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setTextButtonblock")]static extern void DialogConfiguration_setTextButtonblock(IntPtr ptr, ArrayFromC Text);    public bool Equals(Fensarex.StrakonInterfaces.DialogConfiguration.Buttonblock other) {
            // Strings use String.Equals, an ordinal comparison, so "Ok" and "OK" differ.
            if (!Name.Equals(other.Name)) return false;
            if (!InvisibleWhen.Equals(other.InvisibleWhen)) return false;
            // Double.Equals treats NaN as equal to NaN, unlike ==, so two blocks whose Row is NaN
            // still match here; 0.1 + 0.2 and 0.3 still differ, since no tolerance is applied.
            if (!Row.Equals(other.Row)) return false;
            if (!Column.Equals(other.Column)) return false;
            if (!Border.Equals(other.Border)) return false;
            if (!Toggle.Equals(other.Toggle)) return false;
            if (!ButtonRow.Equals(other.ButtonRow)) return false;
            if (!ButtonColumn.Equals(other.ButtonColumn)) return false;
            if (!BackgroundColor.Equals(other.BackgroundColor)) return false;
            if (!Vertical.Equals(other.Vertical)) return false;
            if (!Horizontal.Equals(other.Horizontal)) return false;
            if (!Text.Equals(other.Text)) return false;
            // Reached only when all twelve properties matched.
            return true;
        }
/// <summary>
/// Returns a new wrapper over a native clone, or null when this instance holds no handle.
/// </summary>
public Fensarex.StrakonInterfaces.DialogConfiguration.Buttonblock MakeClone() {
if (_sharedPtr == IntPtr.Zero)return null;
// The IntPtr constructor adopts the clone handle, so the new instance's finalizer destroys it
// independently of this one.
return new Buttonblock(DialogConfiguration_makeCloneButtonblock(_sharedPtr));}
/// <summary>
/// Hides object.MemberwiseClone inside the class. A field copy would give two instances the same
/// handle, and both finalizers would destroy it, so any such call throws and MakeClone is the way
/// to copy.
/// </summary>
private object MemberwiseClone() {throw new Exception("Can not memberwise clone! Use MakeClone instead.");}
/// <summary>
/// ICloneable entry point; it returns whatever MakeClone returns, including null when there is no
/// handle.
/// </summary>
public object Clone() {return MakeClone();}
/// <summary>
/// Static helper that hands out a native empty handle; no instance stores it, so releasing it is up
/// to the caller, for example through DestroySharedPtr or by passing it to the IntPtr constructor.
/// </summary>
public static IntPtr CreateNonOwnedEmptySharedPtr(){ return DialogConfiguration_makeEmptySharedPtrButtonblock();}
/// <summary>
/// Creates a native object, then looks up a public method named DefaultButtonblock on the runtime
/// type, so a derived class can supply default values. When found it is invoked with no arguments,
/// so it must take no parameters, and it must not be overloaded, since GetMethod then throws
/// AmbiguousMatchException. When none exists, the object keeps whatever values the native make call
/// produced.
/// </summary>
public Buttonblock(){_sharedPtr=DialogConfiguration_makeButtonblock();System.Reflection.MethodInfo DefaultMethod = GetType().GetMethod("DefaultButtonblock"); if (DefaultMethod != null) { DefaultMethod.Invoke(this, null); }}
/// <summary>
/// The IntPtr constructor adopts the given handle without copying it, so the same handle must not
/// also be destroyed elsewhere. CreateNonOwnedSharedPtr returns a new handle from the copy export,
/// or zero when this instance has none. IsEmptySharedPtr answers true for zero without calling the
/// library and asks the export otherwise. DestroySharedPtr skips zero; it must not be given a
/// handle that a live instance still holds, because that instance's finalizer would release it
/// again.
/// </summary>
public Buttonblock(IntPtr psharedptr){_sharedPtr=psharedptr;}public IntPtr CreateNonOwnedSharedPtr(){ if (_sharedPtr != IntPtr.Zero) return DialogConfiguration_makeCopyButtonblock(_sharedPtr); return IntPtr.Zero;}public static bool IsEmptySharedPtr(IntPtr psharedptr){return psharedptr==IntPtr.Zero || DialogConfiguration_isEmptySharedPtrButtonblock(psharedptr);}public static void DestroySharedPtr(IntPtr psharedptr){if(psharedptr != IntPtr.Zero) DialogConfiguration_destroyButtonblock(psharedptr);}
/// <summary>
/// Runs on the finalizer thread; the field is zeroed under the lock after release, so this code
/// cannot release the same handle twice.
/// </summary>
~Buttonblock(){ lock(this) {if (_sharedPtr != IntPtr.Zero) { DialogConfiguration_destroyButtonblock(_sharedPtr); _sharedPtr = IntPtr.Zero; } }}
/// <summary>
/// Exposes the handle without giving up ownership; it stays valid only while this instance is
/// alive, because the finalizer destroys it.
/// </summary>
public IntPtr SharedPtr{get {return _sharedPtr;}}
        /// <summary>
        /// Each string property follows one pattern: the getter fills a fresh ArrayFromC from the
        /// export and converts it, and the setter builds one from the value and passes it in.
        /// </summary>
        public System.String Name {
            get {ArrayFromC ret = new ArrayFromC(0);DialogConfiguration_getNameButtonblock(ref ret, _sharedPtr);  
                // DataAsString receives the filled buffer and a lambda that re-reads this same
                // property; the conversion itself happens in ArrayFromCSpecialization.
                return ArrayFromCSpecialization.DataAsString(ret, ()=>Name);
            }
            // ReadFrom loads the managed string into the buffer before the call, and Dispose runs
            // only after the export has returned, so the buffer stays alive for the whole native
            // call.
            set {var tmp = new ArrayFromC(0);tmp.ReadFrom(value);DialogConfiguration_setNameButtonblock(_sharedPtr, tmp);tmp.Dispose(); }
        }
        /// <summary>
        /// Stored and compared as text; the managed code does not parse it.
        /// </summary>
        public System.String InvisibleWhen {
            get {ArrayFromC ret = new ArrayFromC(0);DialogConfiguration_getInvisibleWhenButtonblock(ref ret, _sharedPtr);  
                return ArrayFromCSpecialization.DataAsString(ret, ()=>InvisibleWhen);
            }
            set {var tmp = new ArrayFromC(0);tmp.ReadFrom(value);DialogConfiguration_setInvisibleWhenButtonblock(_sharedPtr, tmp);tmp.Dispose(); }
        }
        /// <summary>
        /// Row and Column are doubles, so fractional values such as 1.5 pass through unchanged.
        /// </summary>
        public System.Double Row {
            get {return DialogConfiguration_getRowButtonblock(_sharedPtr);}
            set {DialogConfiguration_setRowButtonblock(_sharedPtr,value);}
        }
        public System.Double Column {
            get {return DialogConfiguration_getColumnButtonblock(_sharedPtr);}
            set {DialogConfiguration_setColumnButtonblock(_sharedPtr,value);}
        }
        public System.Int32 Border {
            get {return DialogConfiguration_getBorderButtonblock(_sharedPtr);}
            set {DialogConfiguration_setBorderButtonblock(_sharedPtr,value);}
        }
        /// <summary>
        /// Marshaled as a four-byte BOOL in both directions, like the other Boolean exports.
        /// </summary>
        public System.Boolean Toggle {
            get {return DialogConfiguration_getToggleButtonblock(_sharedPtr);}
            set {DialogConfiguration_setToggleButtonblock(_sharedPtr,value);}
        }
        /// <summary>
        /// ButtonRow and ButtonColumn are separate native values from Row and Column, each with its
        /// own export pair.
        /// </summary>
        public System.Double ButtonRow {
            get {return DialogConfiguration_getButtonRowButtonblock(_sharedPtr);}
            set {DialogConfiguration_setButtonRowButtonblock(_sharedPtr,value);}
        }
        public System.Double ButtonColumn {
            get {return DialogConfiguration_getButtonColumnButtonblock(_sharedPtr);}
            set {DialogConfiguration_setButtonColumnButtonblock(_sharedPtr,value);}
        }
        /// <summary>
        /// Raw Int32 passed through unchanged; the managed code puts no meaning on its bits.
        /// </summary>
        public System.Int32 BackgroundColor {
            get {return DialogConfiguration_getBackgroundColorButtonblock(_sharedPtr);}
            set {DialogConfiguration_setBackgroundColorButtonblock(_sharedPtr,value);}
        }
        /// <summary>
        /// Same buffer pattern as Name; Vertical and Horizontal are strings, not numbers.
        /// </summary>
        public System.String Vertical {
            get {ArrayFromC ret = new ArrayFromC(0);DialogConfiguration_getVerticalButtonblock(ref ret, _sharedPtr);  
                return ArrayFromCSpecialization.DataAsString(ret, ()=>Vertical);
            }
            set {var tmp = new ArrayFromC(0);tmp.ReadFrom(value);DialogConfiguration_setVerticalButtonblock(_sharedPtr, tmp);tmp.Dispose(); }
        }
        public System.String Horizontal {
            get {ArrayFromC ret = new ArrayFromC(0);DialogConfiguration_getHorizontalButtonblock(ref ret, _sharedPtr);  
                return ArrayFromCSpecialization.DataAsString(ret, ()=>Horizontal);
            }
            set {var tmp = new ArrayFromC(0);tmp.ReadFrom(value);DialogConfiguration_setHorizontalButtonblock(_sharedPtr, tmp);tmp.Dispose(); }
        }
        /// <summary>
        /// Last of the twelve properties read by Equals; it is compared ordinally like the other
        /// strings.
        /// </summary>
        public System.String Text {
            get {ArrayFromC ret = new ArrayFromC(0);DialogConfiguration_getTextButtonblock(ref ret, _sharedPtr);  
                return ArrayFromCSpecialization.DataAsString(ret, ()=>Text);
            }
            set {var tmp = new ArrayFromC(0);tmp.ReadFrom(value);DialogConfiguration_setTextButtonblock(_sharedPtr, tmp);tmp.Dispose(); }
        }
    }    [System.Serializable]public class Scrollbar : System.IEquatable<Fensarex.StrakonInterfaces.DialogConfiguration.Scrollbar>, IHasSharedPtr, System.ICloneable {
        /// <summary>
        /// Handle for the native scrollbar object, with the same zero rules and ownership as in
        /// Buttonblock: created or adopted on construction, released by the finalizer.
        /// </summary>
        protected IntPtr _sharedPtr;
        /// <summary>
        /// Lifecycle exports mirror Buttonblock's: make, copy, clone, empty, empty test and
        /// destroy, each taking or returning a handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_makeScrollbar")]static extern IntPtr DialogConfiguration_makeScrollbar();
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_makeCopyScrollbar")]static extern IntPtr DialogConfiguration_makeCopyScrollbar(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_makeCloneScrollbar")]static extern IntPtr DialogConfiguration_makeCloneScrollbar(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_makeEmptySharedPtrScrollbar")]static extern IntPtr DialogConfiguration_makeEmptySharedPtrScrollbar();
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_isEmptySharedPtrScrollbar")]static extern System.Boolean DialogConfiguration_isEmptySharedPtrScrollbar(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_destroyScrollbar")]static extern void DialogConfiguration_destroyScrollbar(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getNameScrollbar")]static extern void DialogConfiguration_getNameScrollbar(ref ArrayFromC retVal, IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setNameScrollbar")]static extern void DialogConfiguration_setNameScrollbar(IntPtr ptr, ArrayFromC Name);
        /// <summary>
        /// MinValue, MaxValue and Increment are exchanged as strings, so any numeric reading of
        /// them happens outside this class.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getMinValueScrollbar")]static extern void DialogConfiguration_getMinValueScrollbar(ref ArrayFromC retVal, IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setMinValueScrollbar")]static extern void DialogConfiguration_setMinValueScrollbar(IntPtr ptr, ArrayFromC MinValue);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getMaxValueScrollbar")]static extern void DialogConfiguration_getMaxValueScrollbar(ref ArrayFromC retVal, IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setMaxValueScrollbar")]static extern void DialogConfiguration_setMaxValueScrollbar(IntPtr ptr, ArrayFromC MaxValue);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getInvisibleWhenScrollbar")]static extern void DialogConfiguration_getInvisibleWhenScrollbar(ref ArrayFromC retVal, IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setInvisibleWhenScrollbar")]static extern void DialogConfiguration_setInvisibleWhenScrollbar(IntPtr ptr, ArrayFromC InvisibleWhen);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getRowsColumnsScrollbar")]static extern void DialogConfiguration_getRowsColumnsScrollbar(ref ArrayFromC retVal, IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setRowsColumnsScrollbar")]static extern void DialogConfiguration_setRowsColumnsScrollbar(IntPtr ptr, ArrayFromC RowsColumns);
        /// <summary>
        /// Placement is the only non-string property of Scrollbar.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getPlacementScrollbar")]static extern System.Int32 DialogConfiguration_getPlacementScrollbar(IntPtr ptr);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setPlacementScrollbar")]static extern void DialogConfiguration_setPlacementScrollbar(IntPtr ptr, System.Int32 Placement);
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_getIncrementScrollbar")]static extern void DialogConfiguration_getIncrementScrollbar(ref ArrayFromC retVal, IntPtr ptr);
        /// <summary>
        /// Same field-by-field scheme as Buttonblock.Equals, over seven properties and up to
        /// fourteen native reads; other must be non-null.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "DialogConfiguration_setIncrementScrollbar")]static extern void DialogConfiguration_setIncrementScrollbar(IntPtr ptr, ArrayFromC Increment);    public bool Equals(Fensarex.StrakonInterfaces.DialogConfiguration.Scrollbar other) {
            if (!Name.Equals(other.Name)) return false;
            // Range values compare as text with ordinal equality, so a MinValue of "1" does not
            // equal "1.0", even though both read as one.
            if (!MinValue.Equals(other.MinValue)) return false;
            if (!MaxValue.Equals(other.MaxValue)) return false;
            if (!InvisibleWhen.Equals(other.InvisibleWhen)) return false;
            if (!RowsColumns.Equals(other.RowsColumns)) return false;
            // Placement compares as an integer.
            if (!Placement.Equals(other.Placement)) return false;
            if (!Increment.Equals(other.Increment)) return false;
            // Reached only when all seven properties matched.
            return true;
        }
/// <summary>
/// Returns null for a missing handle, otherwise a new instance that owns the native clone.
/// </summary>
public Fensarex.StrakonInterfaces.DialogConfiguration.Scrollbar MakeClone() {
if (_sharedPtr == IntPtr.Zero)return null;
return new Scrollbar(DialogConfiguration_makeCloneScrollbar(_sharedPtr));}
/// <summary>
/// Blocks field copies of the handle for the same reason as in Buttonblock.
/// </summary>
private object MemberwiseClone() {throw new Exception("Can not memberwise clone! Use MakeClone instead.");}
public object Clone() {return MakeClone();}
public static IntPtr CreateNonOwnedEmptySharedPtr(){ return DialogConfiguration_makeEmptySharedPtrScrollbar();}
/// <summary>
/// Reflection hook named DefaultScrollbar, invoked with no arguments when a public method of that
/// name exists on the runtime type.
/// </summary>
public Scrollbar(){_sharedPtr=DialogConfiguration_makeScrollbar();System.Reflection.MethodInfo DefaultMethod = GetType().GetMethod("DefaultScrollbar"); if (DefaultMethod != null) { DefaultMethod.Invoke(this, null); }}
/// <summary>
/// Same ownership rules as Buttonblock: the IntPtr constructor adopts its argument,
/// CreateNonOwnedSharedPtr hands the caller a new handle or zero, IsEmptySharedPtr treats zero as
/// empty without a native call, and DestroySharedPtr ignores zero.
/// </summary>
public Scrollbar(IntPtr psharedptr){_sharedPtr=psharedptr;}public IntPtr CreateNonOwnedSharedPtr(){ if (_sharedPtr != IntPtr.Zero) return DialogConfiguration_makeCopyScrollbar(_sharedPtr); return IntPtr.Zero;}public static bool IsEmptySharedPtr(IntPtr psharedptr){return psharedptr==IntPtr.Zero || DialogConfiguration_isEmptySharedPtrScrollbar(psharedptr);}public static void DestroySharedPtr(IntPtr psharedptr){if(psharedptr != IntPtr.Zero) DialogConfiguration_destroyScrollbar(psharedptr);}
/// <summary>
/// Releases the handle at finalization and zeroes the field under the lock.
/// </summary>
~Scrollbar(){ lock(this) {if (_sharedPtr != IntPtr.Zero) { DialogConfiguration_destroyScrollbar(_sharedPtr); _sharedPtr = IntPtr.Zero; } }}
/// <summary>
/// Borrowed view of the handle, valid only while this instance is alive.
/// </summary>
public IntPtr SharedPtr{get {return _sharedPtr;}}
        public System.String Name {
            // Buffer pattern as in Buttonblock: fill, then convert with a lambda that re-reads
            // Name.
            get {ArrayFromC ret = new ArrayFromC(0);DialogConfiguration_getNameScrollbar(ref ret, _sharedPtr);  
                return ArrayFromCSpecialization.DataAsString(ret, ()=>Name);
            }
            // The buffer is disposed only after the native setter returns.
            set {var tmp = new ArrayFromC(0);tmp.ReadFrom(value);DialogConfiguration_setNameScrollbar(_sharedPtr, tmp);tmp.Dispose(); }
        }
        public System.String MinValue {
            get {ArrayFromC ret = new ArrayFromC(0);DialogConfiguration_getMinValueScrollbar(ref ret, _sharedPtr);  
                return ArrayFromCSpecialization.DataAsString(ret, ()=>MinValue);
            }
            set {var tmp = new ArrayFromC(0);tmp.ReadFrom(value);DialogConfiguration_setMinValueScrollbar(_sharedPtr, tmp);tmp.Dispose(); }
        }
        public System.String MaxValue {
            get {ArrayFromC ret = new ArrayFromC(0);DialogConfiguration_getMaxValueScrollbar(ref ret, _sharedPtr);  
                return ArrayFromCSpecialization.DataAsString(ret, ()=>MaxValue);
            }
            set {var tmp = new ArrayFromC(0);tmp.ReadFrom(value);DialogConfiguration_setMaxValueScrollbar(_sharedPtr, tmp);tmp.Dispose(); }
        }
        public System.String InvisibleWhen {
            get {ArrayFromC ret = new ArrayFromC(0);DialogConfiguration_getInvisibleWhenScrollbar(ref ret, _sharedPtr);  
                return ArrayFromCSpecialization.DataAsString(ret, ()=>InvisibleWhen);
            }
            set {var tmp = new ArrayFromC(0);tmp.ReadFrom(value);DialogConfiguration_setInvisibleWhenScrollbar(_sharedPtr, tmp);tmp.Dispose(); }
        }
        /// <summary>
        /// RowsColumns is a single string; the managed code does not split it into rows and
        /// columns.
        /// </summary>
        public System.String RowsColumns {
            get {ArrayFromC ret = new ArrayFromC(0);DialogConfiguration_getRowsColumnsScrollbar(ref ret, _sharedPtr);  
                return ArrayFromCSpecialization.DataAsString(ret, ()=>RowsColumns);
            }
            set {var tmp = new ArrayFromC(0);tmp.ReadFrom(value);DialogConfiguration_setRowsColumnsScrollbar(_sharedPtr, tmp);tmp.Dispose(); }
        }
        /// <summary>
        /// Passed through as a raw Int32 in both directions.
        /// </summary>
        public System.Int32 Placement {
            get {return DialogConfiguration_getPlacementScrollbar(_sharedPtr);}
            set {DialogConfiguration_setPlacementScrollbar(_sharedPtr,value);}
        }
        /// <summary>
        /// Increment is text like MinValue and MaxValue; the setter replaces the native value with
        /// whatever string is given.
        /// </summary>
        public System.String Increment {
            get {ArrayFromC ret = new ArrayFromC(0);DialogConfiguration_getIncrementScrollbar(ref ret, _sharedPtr);  
                return ArrayFromCSpecialization.DataAsString(ret, ()=>Increment);
            }
            set {var tmp = new ArrayFromC(0);tmp.ReadFrom(value);DialogConfiguration_setIncrementScrollbar(_sharedPtr, tmp);tmp.Dispose(); }
        }
    }
}
