/*
 * Wraps a native pen that holds a color and a thickness, reached through a handle from
 * dkse-x64.dll. The color is itself a native object: _color hands the native side the handle of an
 * AmbienceColor and wraps any handle it gets back in a new AmbienceColor. Managed constructors
 * chain to the parameterless one, which creates the native pen and applies black with thickness 0
 * through reflection. Copy and the copy constructor route the color through AmbienceColor.Copy, so
 * a null color is kept as null.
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
   public class AmbiencePen: IEquatable<AmbiencePen>, IHasSharedPtr, ICloneable
   {
      #region Attributes

      [DllImport ("dkse-x64.dll")]
      static extern IntPtr ColorManagement_makeAmbiencePen();
      [DllImport ("dkse-x64.dll")]
      static extern IntPtr ColorManagement_makeCopyAmbiencePen(IntPtr ptr);
      [DllImport ("dkse-x64.dll")]
      static extern IntPtr ColorManagement_makeCloneAmbiencePen(IntPtr ptr);
      [DllImport ("dkse-x64.dll")]
      static extern IntPtr ColorManagement_makeEmptySharedPtrAmbiencePen();
      [DllImport ("dkse-x64.dll")]
      static extern bool ColorManagement_isEmptySharedPtrAmbiencePen(IntPtr ptr);
      [DllImport ("dkse-x64.dll")]
      static extern void ColorManagement_destroyAmbiencePen(IntPtr ptr);
      /// <summary>
      /// Native handle owned by this instance and destroyed by the finalizer.
      /// </summary>
      protected IntPtr _sharedPtr;


      [DllImport ("dkse-x64.dll")]
      static extern IntPtr ColorManagement_getColorAmbiencePen(IntPtr ptr);
      [DllImport ("dkse-x64.dll")]
      static extern void ColorManagement_setColorAmbiencePen(IntPtr ptr, IntPtr _color);
      [DllImport ("dkse-x64.dll")]
      static extern double ColorManagement_getThicknessAmbiencePen(IntPtr ptr);
      [DllImport ("dkse-x64.dll")]
      static extern void ColorManagement_setThicknessAmbiencePen(IntPtr ptr, double _thickness);
     
      #endregion

      #region construction, implicit functions, equality

      public void DefaultAmbiencePen()
      {
         // Black goes through the implicit conversion into a new AmbienceColor before its handle
         // is handed to the native pen.
         _color = System.Drawing.Color.Black;
         _thickness = 0;
      }

      /// <summary>
      /// A null color is allowed; the setter passes a zero handle.
      /// </summary>
      public AmbiencePen(AmbienceColor color, double thickness) : this()
      {
         _color = color;
         _thickness = thickness;
      }

      public AmbiencePen(AmbiencePen orig) : this()
      {
         // tmp starts as the default black color; AmbienceColor.Copy either writes the ARGB of
         // orig into it or replaces it with null when orig has no color.
         AmbienceColor tmp = _color;
         AmbienceColor.Copy(orig._color, ref tmp);
         // Writing tmp back stores the result in the pen in either case, including the null case
         // where Copy replaced tmp.
         _color= tmp;
         _thickness = orig._thickness;
      }

      /// <summary>
      /// Works like the two-argument constructor, but on an existing pen.
      /// </summary>
      public void Set(AmbienceColor color, double thickness)
      {
         _color = color;
         _thickness = thickness;
      }


      public static void Copy(AmbiencePen from, ref AmbiencePen to)
      {
         if (from == null)
            to = null;
         else if (to == null)
            to = new AmbiencePen(from);
         else
         {
            // Same color round trip as the copy constructor, applied to an existing target.
            AmbienceColor tmp = to._color;
            AmbienceColor.Copy(from._color, ref tmp);
            to._color = tmp;
            to._thickness = from._thickness;
         }
      }

      #endregion

      #region IEquatable<AmbiencePen> Members

      public bool Equals(AmbiencePen other)
      {
         
         // A pen whose color is null equals only another pen whose color is null.
         if((_color == null) != (other._color == null)) 
            return false;
         // Colors are compared by their packed ARGB value.
         if (_color != null && other._color != null && !_color.Equals(other._color)) 
            return false;
         
         // Thickness is compared as an exact double.
         if(!_thickness.Equals(other._thickness)) 
            return false;
         
         return true; 
      }


      public AmbiencePen MakeClone()
      {
         // The native clone is adopted by the IntPtr constructor; a zero handle gives null.
         if(_sharedPtr != IntPtr.Zero)
            return new AmbiencePen(ColorManagement_makeCloneAmbiencePen(_sharedPtr));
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
         return ColorManagement_makeEmptySharedPtrAmbiencePen();
      }

      public AmbiencePen()
      {
         this._sharedPtr = ColorManagement_makeAmbiencePen();
         // Reflection finds the public DefaultAmbiencePen, so every pen built this way starts
         // black with thickness 0.
         System.Reflection.MethodInfo theMethod = GetType().GetMethod("DefaultAmbiencePen");
         if (theMethod != null)
            theMethod.Invoke(this, null);
      }
      /// <summary>
      /// Adopts the handle, which the finalizer will later destroy.
      /// </summary>
      public AmbiencePen(IntPtr psharedptr)
      {
         this._sharedPtr = psharedptr;
      }

      public IntPtr CreateNonOwnedSharedPtr()
      {
         // The caller owns the returned copy and must release it through DestroySharedPtr.
         if (_sharedPtr != IntPtr.Zero)
            return ColorManagement_makeCopyAmbiencePen(_sharedPtr);
         return IntPtr.Zero;
      }

      public static bool IsEmptySharedPtr(IntPtr psharedptr)
      {
         return psharedptr == IntPtr.Zero || ColorManagement_isEmptySharedPtrAmbiencePen(psharedptr);
      }

      public static void DestroySharedPtr(IntPtr psharedptr)
      {
         if (psharedptr != IntPtr.Zero)
            ColorManagement_destroyAmbiencePen(psharedptr);
      }
      ~AmbiencePen()
      {
         // Setting the handle to zero inside the lock means it can be destroyed only once.
         lock (this)
         {
            if (_sharedPtr != IntPtr.Zero)
            {
               ColorManagement_destroyAmbiencePen(_sharedPtr);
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

      public AmbienceColor _color
      {
         get
         {
            // Each read wraps the handle returned by the native side in a new AmbienceColor that
            // adopts it, so repeated reads give distinct objects; a zero handle gives null.
            IntPtr tmp_result = ColorManagement_getColorAmbiencePen(_sharedPtr);
            if (tmp_result == IntPtr.Zero)
               return null;
            return new AmbienceColor(tmp_result);
         }   
         set
         {
            
            // A null color is passed to the native side as a zero handle.
            if (value == null)
               ColorManagement_setColorAmbiencePen(_sharedPtr, IntPtr.Zero);
            else
               ColorManagement_setColorAmbiencePen(_sharedPtr, value.SharedPtr);
         }
      }

      /// <summary>
      /// Pen thickness kept in the native object; each access is a native call.
      /// </summary>
      public Double _thickness
      {
         get
         {
            return ColorManagement_getThicknessAmbiencePen(_sharedPtr);
         }
         set
         {
            ColorManagement_setThicknessAmbiencePen(_sharedPtr, value);
         }
      }
   }
}
