/*
 * Wraps a native single-winder stair geometry object that lives in dkse-x64.dll and is reached
 * only through the opaque handle kept in _sharedPtr. Each property declared here forwards its get
 * or set to a native export together with that handle. Strings cross the boundary as ArrayFromC
 * buffers, and numbers and flags are passed directly. The parameterless constructor creates a
 * native object and then applies default values found by reflection, while the IntPtr constructor
 * adopts a handle it is given. Copies come from MakeClone or CreateNonOwnedSharedPtr, and the
 * finalizer destroys whatever handle the wrapper still holds.
 */
namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
  using Fensarex.StrakonInterfaces.Core;
  using System;
  using System.Linq.Expressions;
  using System.Reflection;
  using System.Runtime.InteropServices;
  using System.Security;

  [Serializable()]
  public class StairSingleWinderGeometryData : StairBaseWinderGeometryData, IEquatable<StairSingleWinderGeometryData>, IHasSharedPtr, ICloneable
  {
      /// <summary>
      /// Native factory for a new object; the parameterless constructor stores its handle in
      /// _sharedPtr, and the finalizer later destroys it.
      /// </summary>
      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      static private extern IntPtr DialogConfiguration_makeStairSingleWinderGeometryData();

      /// <summary>
      /// Used only by CreateNonOwnedSharedPtr to derive a second handle from an existing one.
      /// </summary>
      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      static private extern IntPtr DialogConfiguration_makeCopyStairSingleWinderGeometryData(IntPtr ptr);

      /// <summary>
      /// Used only by MakeClone, whose new wrapper takes over the returned handle.
      /// </summary>
      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      static private extern IntPtr DialogConfiguration_makeCloneStairSingleWinderGeometryData(IntPtr ptr);

      /// <summary>
      /// Used by CreateNonOwnedEmptySharedPtr; no wrapper is created around the result.
      /// </summary>
      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      static private extern IntPtr DialogConfiguration_makeEmptySharedPtrStairSingleWinderGeometryData();

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      static private extern bool DialogConfiguration_isEmptySharedPtrStairSingleWinderGeometryData(IntPtr ptr);

      [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      static private extern void DialogConfiguration_destroyStairSingleWinderGeometryData(IntPtr ptr);

      /// <summary>
      /// The string getter does not return a value; the native side fills the ArrayFromC passed by
      /// reference.
      /// </summary>
      [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      private static extern void DialogConfiguration_getTurnDirectionStairSingleWinderGeometryData(ref ArrayFromC retVal, IntPtr ptr);

      [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      private static extern void DialogConfiguration_setTurnDirectionStairSingleWinderGeometryData(IntPtr ptr, ArrayFromC TurnDirection);

      [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      private static extern double DialogConfiguration_getAngleStairSingleWinderGeometryData(IntPtr ptr);

      [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      private static extern void DialogConfiguration_setAngleStairSingleWinderGeometryData(IntPtr ptr, double Angle);

      [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      private static extern double DialogConfiguration_getLengthLeg1StairSingleWinderGeometryData(IntPtr ptr);

      [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      private static extern void DialogConfiguration_setLengthLeg1StairSingleWinderGeometryData(IntPtr ptr, double LengthLeg1);

      [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      private static extern double DialogConfiguration_getLengthLeg2StairSingleWinderGeometryData(IntPtr ptr);

      [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      private static extern void DialogConfiguration_setLengthLeg2StairSingleWinderGeometryData(IntPtr ptr, double LengthLeg2);

      [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      private static extern bool DialogConfiguration_getEqualWidthsStairSingleWinderGeometryData(IntPtr ptr);

      [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      private static extern void DialogConfiguration_setEqualWidthsStairSingleWinderGeometryData(IntPtr ptr, bool EqualWidths);

      [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      private static extern double DialogConfiguration_getStairWidth1StairSingleWinderGeometryData(IntPtr ptr);

      [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      private static extern void DialogConfiguration_setStairWidth1StairSingleWinderGeometryData(IntPtr ptr, double StairWidth1);

      [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      private static extern double DialogConfiguration_getStairWidth2StairSingleWinderGeometryData(IntPtr ptr);

      [System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
      private static extern void DialogConfiguration_setStairWidth2StairSingleWinderGeometryData(IntPtr ptr, double StairWidth2);

      /// <summary>
      /// Sets every value through the property setters, so each line here that targets a property
      /// of this class becomes a native call on _sharedPtr. The constructor finds and runs this
      /// method by reflection after DefaultStairBaseWinderGeometryData. Both tread modifications
      /// get fresh StairPlacementData objects rather than null. The walking-area distances, radii
      /// and widths all start at 0.0.
      /// </summary>
      public void DefaultStairSingleWinderGeometryData()
      {
        TurnDirection = "left";
        Angle = 90.0d;
        LengthLeg1 = 2.0d;
        LengthLeg2 = 2.0d;
        EqualWidths = true;
        StairWidth1 = 1.0d;
        StairWidth2 = 1.0d;
        ModifyStartingTread = false;
        ModificationStartingTread = new StairPlacementData();
        ModifyExitTread = false;
        ModificationExitTread = new StairPlacementData();
        UndersideSmoothingFactor = 21;
        WalkingLineAccordingToDIN = "DIN_18065_2000_01";
        HandrailSide = "inside";
        HandrailDistanceInside = 0.0d;
        HandrailDistanceOutside = 0.0d;
        WalkingAreaInnerRadius = 0.0d;
        WalkingAreaOuterRadiusSelection = "fourTenths";
        WalkingAreaOuterRadius = 0.0d;
        WalkingAreaWidth1 = 0.0d;
        WalkingAreaWidth2 = 0.0d;
        WalkingAreaWidth3 = 0.0d;
      }

      /// <summary>
      /// Copies only the walking-line, handrail and walking-area members from the other object.
      /// Turn direction, angle, leg lengths, widths and tread modifications stay as they are. The
      /// parameter has the base type, so any winder geometry derived from it can act as the source.
      /// </summary>
      public void AssignWalkingAreaData(StairBaseWinderGeometryData other)
      {
        this.WalkingLineAccordingToDIN = other.WalkingLineAccordingToDIN;
        this.HandrailSide = other.HandrailSide;
        this.HandrailDistanceInside = other.HandrailDistanceInside;
        this.HandrailDistanceOutside = other.HandrailDistanceOutside;
        this.WalkingAreaInnerRadius = other.WalkingAreaInnerRadius;
        this.WalkingAreaOuterRadiusSelection = other.WalkingAreaOuterRadiusSelection;
        this.WalkingAreaOuterRadius = other.WalkingAreaOuterRadius;
        this.WalkingAreaWidth1 = other.WalkingAreaWidth1;
        this.WalkingAreaWidth2 = other.WalkingAreaWidth2;
        this.WalkingAreaWidth3 = other.WalkingAreaWidth3;
      }

      /// <summary>
      /// Compares members in a fixed order and returns false at the first difference. A tread
      /// modification that is null on exactly one side counts as unequal, while null on both sides
      /// passes. Strings use ordinal, case-sensitive string.Equals, so "left" and "Left" differ.
      /// Doubles need an exact match under double.Equals: 2.0 and 2.0000001 differ, and NaN matches
      /// NaN.
      /// </summary>
      public bool Equals(StairSingleWinderGeometryData other)
      {
        if (!this.ModifyStartingTread.Equals(other.ModifyStartingTread))
          return false;
        if ((this.ModificationStartingTread == null) != (other.ModificationStartingTread == null))
          return false;
        if (this.ModificationStartingTread != null && other.ModificationStartingTread != null)
        {
          if (!this.ModificationStartingTread.Equals(other.ModificationStartingTread))
            return false;
        }
        if (!this.ModifyExitTread.Equals(other.ModifyExitTread))
          return false;
        if ((this.ModificationExitTread == null) != (other.ModificationExitTread == null))
          return false;
        if (this.ModificationExitTread != null && other.ModificationExitTread != null)
        {
          if (!this.ModificationExitTread.Equals(other.ModificationExitTread))
            return false;
        }
        if (!this.UndersideSmoothingFactor.Equals(other.UndersideSmoothingFactor))
          return false;
        if (!this.WalkingLineAccordingToDIN.Equals(other.WalkingLineAccordingToDIN))
          return false;
        if (!this.HandrailSide.Equals(other.HandrailSide))
          return false;
        if (!this.HandrailDistanceInside.Equals(other.HandrailDistanceInside))
          return false;
        if (!this.HandrailDistanceOutside.Equals(other.HandrailDistanceOutside))
          return false;
        if (!this.WalkingAreaInnerRadius.Equals(other.WalkingAreaInnerRadius))
          return false;
        if (!this.WalkingAreaOuterRadiusSelection.Equals(other.WalkingAreaOuterRadiusSelection))
          return false;
        if (!this.WalkingAreaOuterRadius.Equals(other.WalkingAreaOuterRadius))
          return false;
        if (!this.WalkingAreaWidth1.Equals(other.WalkingAreaWidth1))
          return false;
        if (!this.WalkingAreaWidth2.Equals(other.WalkingAreaWidth2))
          return false;
        if (!this.WalkingAreaWidth3.Equals(other.WalkingAreaWidth3))
          return false;
        if (!TurnDirection.Equals(other.TurnDirection))
          return false;
        if (!Angle.Equals(other.Angle))
          return false;
        if (!LengthLeg1.Equals(other.LengthLeg1))
          return false;
        if (!LengthLeg2.Equals(other.LengthLeg2))
          return false;
        if (!EqualWidths.Equals(other.EqualWidths))
          return false;
        if (!StairWidth1.Equals(other.StairWidth1))
          return false;
        if (!StairWidth2.Equals(other.StairWidth2))
          return false;
        return true;
      }

     
      /// <summary>
      /// Returns null when no native object is held. Otherwise a native clone is wrapped in a new
      /// instance, and that instance's finalizer will destroy the clone's handle independently of
      /// this one.
      /// </summary>
      public StairSingleWinderGeometryData MakeClone()
      {
        if (_sharedPtr == IntPtr.Zero)
          return null;
        return new StairSingleWinderGeometryData(DialogConfiguration_makeCloneStairSingleWinderGeometryData(_sharedPtr));
      }

      /// <summary>
      /// Hides Object.MemberwiseClone within this class. A shallow copy would hold the same
      /// _sharedPtr, so both finalizers would call destroy on one handle.
      /// </summary>
      private new object MemberwiseClone()
      {
        throw new Exception("Can not memberwise clone! Use MakeClone instead.");
      }

      /// <summary>
      /// ICloneable entry point that returns MakeClone's result, which is null when the handle is
      /// zero.
      /// </summary>
      public object Clone()
      {
        return MakeClone();
      }

      /// <summary>
      /// Returns a native empty handle that no wrapper takes over; DestroySharedPtr is the release
      /// path this class offers for it.
      /// </summary>
      static public IntPtr CreateNonOwnedEmptySharedPtr()
      {
        return DialogConfiguration_makeEmptySharedPtrStairSingleWinderGeometryData();
      }

      /// <summary>
      /// The native object is created first so the setters called by the default methods already
      /// have a valid handle. GetMethod looks on the runtime type and skips a method that is
      /// missing. The base defaults run before the single-winder defaults, so where both set the
      /// same member, the second assignment wins.
      /// </summary>
      public StairSingleWinderGeometryData()
      {
        _sharedPtr = DialogConfiguration_makeStairSingleWinderGeometryData();
        {
        var method = this.GetType().GetMethod("DefaultStairBaseWinderGeometryData");
        if (method != null)
        {
          method.Invoke(this, null);
        }
      }
      {
        var method = this.GetType().GetMethod("DefaultStairSingleWinderGeometryData");
        if (method != null)
        {
          method.Invoke(this, null);
        }
      }
}

      /// <summary>
      /// Stores the given handle without copying it, and this wrapper's finalizer will destroy it.
      /// Giving the same handle to two wrappers would therefore destroy it twice.
      /// </summary>
      public StairSingleWinderGeometryData(IntPtr psharedptr)
      {
        _sharedPtr = psharedptr;
      }

      /// <summary>
      /// Returns zero for an empty wrapper, otherwise a new native handle made from this one. This
      /// wrapper keeps no reference to the returned handle and never destroys it.
      /// </summary>
      public IntPtr CreateNonOwnedSharedPtr()
      {
        if (_sharedPtr != IntPtr.Zero)
          return DialogConfiguration_makeCopyStairSingleWinderGeometryData(_sharedPtr);
        return IntPtr.Zero;
      }

      static public bool IsEmptySharedPtr(IntPtr psharedptr)
      {
        // A zero handle counts as empty without any native call; for any other handle the native
        // side decides.
        return psharedptr == IntPtr.Zero || DialogConfiguration_isEmptySharedPtrStairSingleWinderGeometryData(psharedptr);
      }

      static public void DestroySharedPtr(IntPtr psharedptr)
      {
        // Zero is ignored, so passing the result of an empty CreateNonOwnedSharedPtr is harmless.
        if (psharedptr != IntPtr.Zero)
          DialogConfiguration_destroyStairSingleWinderGeometryData(psharedptr);
      }

      ~StairSingleWinderGeometryData()
      {
        // Destroys the handle and then zeroes it, so a second pass through this block skips the
        // native destroy.
        lock (this)
        {
          if (_sharedPtr != IntPtr.Zero)
          {
            DialogConfiguration_destroyStairSingleWinderGeometryData(_sharedPtr);
            _sharedPtr = IntPtr.Zero;
          }
        }
      }

      /// <summary>
      /// Converts between a .NET string and a native ArrayFromC buffer on each access, with no
      /// caching.
      /// </summary>
      public string TurnDirection
      {
        get
        {          ArrayFromC retVal = new ArrayFromC(0);
          DialogConfiguration_getTurnDirectionStairSingleWinderGeometryData(ref retVal, _sharedPtr);
          return ArrayFromCSpecialization.DataAsString(retVal, () => TurnDirection);
        }
        set
        {
          // The temporary buffer is filled from the string, passed by value, and disposed once the
          // native setter returns.
          ArrayFromC retVal = new ArrayFromC(0);
          ArrayFromCSpecialization.ReadFrom(ref retVal, value);
          DialogConfiguration_setTurnDirectionStairSingleWinderGeometryData(_sharedPtr , retVal);
          retVal.Dispose();
        }
      }

      /// <summary>
      /// No range check is done on this side, so any double, including negative values or NaN,
      /// reaches the native object unchanged.
      /// </summary>
      public double Angle
      {
        get
        {          return DialogConfiguration_getAngleStairSingleWinderGeometryData(_sharedPtr);
        }
        set
        {
          DialogConfiguration_setAngleStairSingleWinderGeometryData(_sharedPtr , value);
        }
      }

      public double LengthLeg1
      {
        get
        {          return DialogConfiguration_getLengthLeg1StairSingleWinderGeometryData(_sharedPtr);
        }
        set
        {
          DialogConfiguration_setLengthLeg1StairSingleWinderGeometryData(_sharedPtr , value);
        }
      }

      public double LengthLeg2
      {
        get
        {          return DialogConfiguration_getLengthLeg2StairSingleWinderGeometryData(_sharedPtr);
        }
        set
        {
          DialogConfiguration_setLengthLeg2StairSingleWinderGeometryData(_sharedPtr , value);
        }
      }

      /// <summary>
      /// Sets whether the two widths are meant to match. The setter does not touch StairWidth1 or
      /// StairWidth2 here; each keeps its own native value.
      /// </summary>
      public bool EqualWidths
      {
        get
        {          return DialogConfiguration_getEqualWidthsStairSingleWinderGeometryData(_sharedPtr);
        }
        set
        {
          DialogConfiguration_setEqualWidthsStairSingleWinderGeometryData(_sharedPtr , value);
        }
      }

      public double StairWidth1
      {
        get
        {          return DialogConfiguration_getStairWidth1StairSingleWinderGeometryData(_sharedPtr);
        }
        set
        {
          DialogConfiguration_setStairWidth1StairSingleWinderGeometryData(_sharedPtr , value);
        }
      }

      /// <summary>
      /// Forwarded like StairWidth1. The defaults set both to 1.0, consistent with EqualWidths
      /// starting as true.
      /// </summary>
      public double StairWidth2
      {
        get
        {          return DialogConfiguration_getStairWidth2StairSingleWinderGeometryData(_sharedPtr);
        }
        set
        {
          DialogConfiguration_setStairWidth2StairSingleWinderGeometryData(_sharedPtr , value);
        }
      }
  }
}
