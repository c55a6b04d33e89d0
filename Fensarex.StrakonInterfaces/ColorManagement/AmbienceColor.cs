/*
 * Wraps a native color object, reached through a handle from dkse-x64.dll, and exposes it as ARGB
 * bytes packed into one 32-bit integer stored on the native side. Every channel property reads or
 * writes _intRepresentation, and that property calls the native getter or setter, so changing one
 * channel means reading the native value, changing it and writing it back. Constructors create the
 * native object before they store a color, because the integer property needs a valid handle.
 * Conversions to and from System.Drawing.Color, Copy and MakeClone move colors between managed and
 * native code, and the finalizer releases the handle.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.ColorManagement
{
   [Serializable]
   public class AmbienceColor : IEquatable<AmbienceColor>, IHasSharedPtr, ICloneable
   {
      #region Attributes

      [DllImport ("dkse-x64.dll")]
      static extern IntPtr ColorManagement_makeAmbienceColor();
      [DllImport ("dkse-x64.dll")]
      static extern IntPtr ColorManagement_makeCopyAmbienceColor(IntPtr ptr);
      [DllImport ("dkse-x64.dll")]
      static extern IntPtr ColorManagement_makeCloneAmbienceColor(IntPtr ptr);
      [DllImport ("dkse-x64.dll")]
      static extern IntPtr ColorManagement_makeEmptySharedPtrAmbienceColor();
      [DllImport ("dkse-x64.dll")]
      static extern bool ColorManagement_isEmptySharedPtrAmbienceColor(IntPtr ptr);
      [DllImport ("dkse-x64.dll")]
      static extern void ColorManagement_destroyAmbienceColor(IntPtr ptr);
      /// <summary>
      /// Native handle owned by this instance; every property access passes it, and the finalizer
      /// destroys it and sets it back to zero.
      /// </summary>
      protected IntPtr _sharedPtr;


      [DllImport ("dkse-x64.dll")]
      static extern int ColorManagement_getIntRepresentationAmbienceColor(IntPtr ptr);
      [DllImport ("dkse-x64.dll")]
      static extern void ColorManagement_setIntRepresentationAmbienceColor(IntPtr ptr, int _intRepresentation);

      #endregion

      #region Properties
      public Byte Alpha
      {
         // The shift keeps the sign, but the Byte cast keeps only the low eight bits: for
         // 0x80123456, which is negative as an Int32, the shift gives 0xFFFFFF80 and the cast
         // gives 0x80.
         get { return (Byte) (_intRepresentation >> 24);  }
         // The value is widened to UInt32 before shifting, so 0x80 << 24 becomes 0x80000000 before
         // the cast back to Int32; the mask keeps red, green and blue.
         set { _intRepresentation = ((_intRepresentation & 0x00FFFFFF) | (Int32)((UInt32)value << 24)); }
      }

      public Byte Red
      {
         get { return (Byte) ((_intRepresentation >> 16) & 0xFF); }
         // Each channel setter clears its own byte with a mask and ORs the new byte in, working in
         // UInt32 to avoid sign problems; for example red 0xAB on 0x80123456 gives 0x80AB3456.
         set { _intRepresentation = (Int32)(((UInt32)_intRepresentation & 0xFF00FFFF) | ((UInt32)value << 16)); }
      }

      public Byte Green
      {
         get { return (Byte)((_intRepresentation >> 8) & 0xFF); }
         set { _intRepresentation = (Int32)(((UInt32)_intRepresentation & 0xFFFF00FF) | ((UInt32)value << 8)); }
      }

      public Byte Blue
      {
         get { return (Byte)(_intRepresentation & 0xFF); }
         set { _intRepresentation = (Int32)(((UInt32)_intRepresentation & 0xFFFFFF00) | ((UInt32)value)); }
      }
      #endregion

      #region construction, implicit functions, equality

      /// <summary>
      /// The parameterless constructor runs this through reflection; 0 gives all four channels 0,
      /// which is transparent black.
      /// </summary>
      public void DefaultAmbienceColor()
      {
         _intRepresentation = 0;
      }

      /// <summary>
      /// Does not chain to the parameterless constructor, so DefaultAmbienceColor is not run;
      /// ToArgb uses the same alpha, red, green, blue byte order that the properties read.
      /// </summary>
      public AmbienceColor(System.Drawing.Color color)
      {
         this._sharedPtr = ColorManagement_makeAmbienceColor();
         _intRepresentation = color.ToArgb();
      }

      public AmbienceColor(AmbienceColor orig)
      {
         this._sharedPtr = ColorManagement_makeAmbienceColor();
         // A null original gives 0 instead of an exception, and the copy gets its own native
         // object rather than sharing the handle of orig.
         _intRepresentation = orig!=null?orig._intRepresentation:0;
      }

      public AmbienceColor(Byte alpha, Byte red, Byte green, Byte blue)
      {
         this._sharedPtr = ColorManagement_makeAmbienceColor();
         // Example: alpha 0x80, red 0x12, green 0x34, blue 0x56 pack to 0x80123456.
         _intRepresentation = (Int32)((((UInt32)alpha << 24) | ((UInt32)red << 16) | ((UInt32)green << 8) | ((UInt32) blue)));
      }

      public static implicit operator System.Drawing.Color(AmbienceColor aColor)
      {
         // A null color converts to Black instead of throwing.
         if (aColor != null)
            return System.Drawing.Color.FromArgb(aColor.Alpha, aColor.Red, aColor.Green, aColor.Blue);
         else
            return System.Drawing.Color.Black;
      }

      public static implicit operator AmbienceColor(System.Drawing.Color aColor)
      {
         // Each conversion allocates a new native object.
         return new AmbienceColor(aColor);
      }

      public override string ToString()
      {
         return "AmbienceColor: RGB: " + Red.ToString() + "/" + Green.ToString() + "/" + Blue.ToString()
            + " - Alpha: " + Alpha.ToString() + " : " + _intRepresentation.ToString();
      }

      /// <summary>
      /// A null source sets the target to null, a null target gets a new instance, and otherwise
      /// the value is written into the existing native object, so other references to that target
      /// see the change.
      /// </summary>
      public static void Copy(AmbienceColor from, ref AmbienceColor to)
      {
         if (from == null)
            to = null;
         else if (to == null)
            to = new AmbienceColor(from);
         else
            to._intRepresentation = from._intRepresentation;
      }

      public bool isNull()
      {
         // This is only a type test: an ordinary color whose packed value is 0 still returns
         // false.
         return (this is AmbienceColorNull);
      }

      public static AmbienceColor FromArgb(Byte alpha, Byte red, Byte green, Byte blue)
      {
         return new AmbienceColor(alpha, red, green, blue);
      }

      public System.Drawing.Color ToColor()
      {
         return this;
      }

      /// <summary>
      /// Shared static instance; isNull returns true for it because its type is AmbienceColorNull.
      /// </summary>
      public static AmbienceColor Null = new AmbienceColorNull();

      #endregion

      #region IEquatable<AmbienceColor> Members

      public bool Equals(AmbienceColor other)
      {
         // Only the packed integers are compared, so two separate native objects with the same
         // ARGB count as equal.
         if(!_intRepresentation.Equals(other._intRepresentation)) 
            return false;
         
         return true; 
      }


      /// <summary>
      /// The native clone is wrapped by the IntPtr constructor, which takes over the handle; a zero
      /// handle gives null.
      /// </summary>
      public AmbienceColor MakeClone()
      {
         if(_sharedPtr != IntPtr.Zero)
            return new AmbienceColor(ColorManagement_makeCloneAmbienceColor(_sharedPtr));
         return null;
      }

      object MemberwiseClone() // prevent that make sure clone is never called from outside.
      {
         throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
      }


      public object Clone()
      {
         return MakeClone();
      }


      #endregion

      #region IHasSharedPtr Members

      /// <summary>
      /// The returned handle is not attached to any instance, so the caller must release it with
      /// DestroySharedPtr.
      /// </summary>
      public static IntPtr CreateNonOwnedEmptySharedPtr()
      {
         return ColorManagement_makeEmptySharedPtrAmbienceColor();
      }

      public AmbienceColor()
      {
         this._sharedPtr = ColorManagement_makeAmbienceColor();
         // The lookup runs against the runtime type and finds the public DefaultAmbienceColor, so
         // every color built this way starts at 0.
         System.Reflection.MethodInfo theMethod = GetType().GetMethod("DefaultAmbienceColor");
         if (theMethod != null)
            theMethod.Invoke(this, null);
      }
      /// <summary>
      /// Adopts the handle without copying it; the finalizer will destroy it, so the caller must
      /// not destroy it as well.
      /// </summary>
      public AmbienceColor(IntPtr psharedptr)
      {
         this._sharedPtr = psharedptr;
      }

      public IntPtr CreateNonOwnedSharedPtr()
      {
         // Returns a second handle from the native copy function; this instance's finalizer does
         // not release it, so the caller must pass it to DestroySharedPtr.
         if (_sharedPtr != IntPtr.Zero)
            return ColorManagement_makeCopyAmbienceColor(_sharedPtr);
         return IntPtr.Zero;
      }

      public static bool IsEmptySharedPtr(IntPtr psharedptr)
      {
         // A zero handle counts as empty without any native call.
         return psharedptr == IntPtr.Zero || ColorManagement_isEmptySharedPtrAmbienceColor(psharedptr);
      }

      public static void DestroySharedPtr(IntPtr psharedptr)
      {
         if (psharedptr != IntPtr.Zero)
            ColorManagement_destroyAmbienceColor(psharedptr);
      }
      ~AmbienceColor()
      {
         // Setting the handle to zero inside the lock means it can be destroyed only once.
         lock (this)
         {
            if (_sharedPtr != IntPtr.Zero)
            {
               ColorManagement_destroyAmbienceColor(_sharedPtr);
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
      #endregion

      /// <summary>
      /// Each read or write is a native call, so reading all four channels calls the native getter
      /// four times.
      /// </summary>
      public Int32 _intRepresentation
      {
         get
         {
            return ColorManagement_getIntRepresentationAmbienceColor(_sharedPtr);
         }
         set
         {
            ColorManagement_setIntRepresentationAmbienceColor(_sharedPtr, value);
         }
      }
   }

   public class AmbienceColorNull : AmbienceColor
   {
      /// <summary>
      /// Chains to the byte constructor with all channels 0.
      /// </summary>
      public AmbienceColorNull() : base(0, 0, 0, 0) { }
   }
}
