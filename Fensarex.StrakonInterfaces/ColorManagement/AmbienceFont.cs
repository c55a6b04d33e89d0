/*
 * Wraps a native font description, a point size stored as a double and a family name, held through
 * a handle from dkse-x64.dll. Size and Family forward to _size and _fontFamily, which call native
 * getters and setters; the family name passes through ArrayFromC buffers in both directions. The
 * parameterless constructor creates the native object and applies Tahoma 8.25 through reflection,
 * and the other managed constructors chain to it before they overwrite both values. Implicit
 * conversions map to and from System.Drawing.Font, and the finalizer releases the handle.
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
   public class AmbienceFont : IEquatable<AmbienceFont>, IHasSharedPtr, ICloneable
   {
      #region Attributes

      [DllImport ("dkse-x64.dll")]
      static extern IntPtr ColorManagement_makeAmbienceFont();
      [DllImport ("dkse-x64.dll")]
      static extern IntPtr ColorManagement_makeCopyAmbienceFont(IntPtr ptr);
      [DllImport ("dkse-x64.dll")]
      static extern IntPtr ColorManagement_makeCloneAmbienceFont(IntPtr ptr);
      [DllImport ("dkse-x64.dll")]
      static extern IntPtr ColorManagement_makeEmptySharedPtrAmbienceFont();
      [DllImport ("dkse-x64.dll")]
      static extern bool ColorManagement_isEmptySharedPtrAmbienceFont(IntPtr ptr);
      [DllImport ("dkse-x64.dll")]
      static extern void ColorManagement_destroyAmbienceFont(IntPtr ptr);
      /// <summary>
      /// Native handle owned by this instance and destroyed by the finalizer.
      /// </summary>
      protected IntPtr _sharedPtr;


      [DllImport ("dkse-x64.dll")]
      static extern double ColorManagement_getSizeAmbienceFont(IntPtr ptr);
      [DllImport ("dkse-x64.dll")]
      static extern void ColorManagement_setSizeAmbienceFont(IntPtr ptr, double _size);
      [DllImport ("dkse-x64.dll")]
      static extern void ColorManagement_getFontFamilyAmbienceFont(ref ArrayFromC retVal, IntPtr ptr);
      [DllImport ("dkse-x64.dll")]
      static extern void ColorManagement_setFontFamilyAmbienceFont(IntPtr ptr, ArrayFromC _fontFamily);

      #endregion

      #region Properties
      public Single Size
      {
         // Narrows the native double to Single, so any precision beyond float range is lost when
         // reading.
         get { return (Single)_size;  }
         set { _size = value; }
      }

      public string Family
      {
         get { return _fontFamily; }
         set { _fontFamily = value; }
      }

      #endregion

      #region construction, implicit functions, equality

      /// <summary>
      /// Run through reflection by the parameterless constructor.
      /// </summary>
      public void DefaultAmbienceFont()
      {
         _size = 8.25f;
         _fontFamily = "Tahoma";
      }

      /// <summary>
      /// this() runs first and applies the defaults, and both values are then overwritten with the
      /// arguments.
      /// </summary>
      public AmbienceFont(string fontFamily, float ptSize) : this()
      {
         _size = ptSize;
         _fontFamily = fontFamily;
      }

      /// <summary>
      /// orig must not be null, because its fields are read before the chained call; Copy checks
      /// for null before it gets here.
      /// </summary>
      public AmbienceFont(AmbienceFont orig) : this(orig._fontFamily, (float)orig._size)
      {
      }

      public static implicit operator System.Drawing.Font(AmbienceFont font)
      {
         // Allocates a new System.Drawing.Font, which is IDisposable, so the receiver owns it and
         // should dispose it.
         return new System.Drawing.Font(font.Family, font.Size);
      }

      public static implicit operator AmbienceFont(System.Drawing.Font font)
      {
         // Keeps only the family name and the size and creates a new native object.
         return new AmbienceFont(font.FontFamily.Name, font.Size);
      }

      public override string ToString()
      {
         return "AmbienceFont: " + _fontFamily + "/" + _size.ToString();
      }

      /// <summary>
      /// Follows the same three cases as AmbienceColor.Copy; when both fonts exist, the family and
      /// size are written into the existing native object of the target.
      /// </summary>
      public static void Copy(AmbienceFont from, ref AmbienceFont to)
      {
         if (from == null)
            to = null;
         else if (to == null)
            to = new AmbienceFont(from);
         else
         {
            to._fontFamily = from._fontFamily;
            to._size = from._size;
         }
      }

      #endregion

      #region IEquatable<AmbienceFont> Members

      public bool Equals(AmbienceFont other)
      {
         
         // Sizes are compared as exact doubles, and families with an ordinal, case-sensitive
         // string comparison.
         if(!_size.Equals(other._size)) 
            return false;
         
         if(!_fontFamily.Equals(other._fontFamily)) 
            return false;
         
         return true; 
      }


      public AmbienceFont MakeClone()
      {
         // The native clone is adopted by the IntPtr constructor; a zero handle gives null.
         if(_sharedPtr != IntPtr.Zero)
            return new AmbienceFont(ColorManagement_makeCloneAmbienceFont(_sharedPtr));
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

      public static IntPtr CreateNonOwnedEmptySharedPtr()
      {
         return ColorManagement_makeEmptySharedPtrAmbienceFont();
      }

      public AmbienceFont()
      {
         this._sharedPtr = ColorManagement_makeAmbienceFont();
         // Reflection finds the public DefaultAmbienceFont, so every font built this way starts as
         // Tahoma 8.25.
         System.Reflection.MethodInfo theMethod = GetType().GetMethod("DefaultAmbienceFont");
         if (theMethod != null)
            theMethod.Invoke(this, null);
      }
      /// <summary>
      /// Adopts the handle, which the finalizer will later destroy.
      /// </summary>
      public AmbienceFont(IntPtr psharedptr)
      {
         this._sharedPtr = psharedptr;
      }

      public IntPtr CreateNonOwnedSharedPtr()
      {
         // The caller owns the returned copy and must release it through DestroySharedPtr.
         if (_sharedPtr != IntPtr.Zero)
            return ColorManagement_makeCopyAmbienceFont(_sharedPtr);
         return IntPtr.Zero;
      }

      public static bool IsEmptySharedPtr(IntPtr psharedptr)
      {
         return psharedptr == IntPtr.Zero || ColorManagement_isEmptySharedPtrAmbienceFont(psharedptr);
      }

      public static void DestroySharedPtr(IntPtr psharedptr)
      {
         if (psharedptr != IntPtr.Zero)
            ColorManagement_destroyAmbienceFont(psharedptr);
      }
      ~AmbienceFont()
      {
         // Setting the handle to zero inside the lock means it can be destroyed only once.
         lock (this)
         {
            if (_sharedPtr != IntPtr.Zero)
            {
               ColorManagement_destroyAmbienceFont(_sharedPtr);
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
      /// Point size kept in the native object; each access is a native call.
      /// </summary>
      public Double _size
      {
         get
         {
            return ColorManagement_getSizeAmbienceFont(_sharedPtr);
         }
         set
         {
            ColorManagement_setSizeAmbienceFont(_sharedPtr, value);
         }
      }

      public String _fontFamily
      {
         get
         {
            // The native function fills this empty buffer through the ref parameter.
            ArrayFromC tmp_result = new ArrayFromC(0);
            ColorManagement_getFontFamilyAmbienceFont(ref tmp_result, _sharedPtr);
            return ArrayFromCSpecialization.DataAsString(tmp_result, () => _fontFamily);
         }
         set
         {
            ArrayFromC tmp = new ArrayFromC(0);
            // The string is written into a temporary buffer, which is disposed only after the
            // native setter has returned, since that call reads from it.
            ArrayFromCSpecialization.ReadFrom(ref tmp, value);
            ColorManagement_setFontFamilyAmbienceFont(_sharedPtr, tmp);
            tmp.Dispose();
         }
      }
   }
}
