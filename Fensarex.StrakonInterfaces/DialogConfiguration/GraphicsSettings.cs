/*
 * Wraps a native graphics-settings object, reached through a handle, in a managed class whose four
 * properties read and write its fields by P/Invoke calls into the native library on every access.
 * The default constructor makes a new native object and then runs a public DefaultGraphicsSettings
 * method if the runtime type has one. The handle constructor adopts an existing handle instead.
 * Either way, the finalizer destroys that handle once and zeroes it. MakeClone and
 * CreateNonOwnedSharedPtr each return a fresh native handle: the first wrapped in a new instance,
 * the second left bare for the caller.
 */
using System;
using System.Runtime.InteropServices;
using System.Linq.Expressions;
using System.Reflection;
using HANDLE = System.IntPtr;
using Fensarex.StrakonInterfaces.Core;


using SharedPtr = System.IntPtr;


namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
	[Serializable]
	public class GraphicsSettings : IEquatable<GraphicsSettings>, IHasSharedPtr, ICloneable
	{
		/// <summary>
		/// Handle that every accessor passes to native code; zero means no object, which MakeClone,
		/// CreateNonOwnedSharedPtr and the finalizer test for.
		/// </summary>
		protected HANDLE _sharedPtr;

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern HANDLE DialogConfiguration_makeGraphicsSettings();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern HANDLE DialogConfiguration_makeCopyGraphicsSettings(HANDLE ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern HANDLE DialogConfiguration_makeCloneGraphicsSettings(HANDLE ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern HANDLE DialogConfiguration_makeEmptySharedPtrGraphicsSettings();

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_isEmptySharedPtrGraphicsSettings(HANDLE ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_destroyGraphicsSettings(HANDLE ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int DialogConfiguration_getScreenLayoutGraphicsSettings(HANDLE ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setScreenLayoutGraphicsSettings(HANDLE ptr, int ScreenLayout);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int DialogConfiguration_getFontSize1GraphicsSettings(HANDLE ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setFontSize1GraphicsSettings(HANDLE ptr, int FontSize1);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern int DialogConfiguration_getFontSize2GraphicsSettings(HANDLE ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setFontSize2GraphicsSettings(HANDLE ptr, int FontSize2);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool DialogConfiguration_getSecondScreenGraphicsSettings(HANDLE ptr);

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void DialogConfiguration_setSecondScreenGraphicsSettings(HANDLE ptr, bool SecondScreen);

		/// <summary>
		/// Each property is read afresh from native code for both instances, and the first mismatch
		/// returns false, so with ScreenLayout 1 against 2 no font size is read at all.
		/// </summary>
		public bool Equals(GraphicsSettings other) {
			if(!ScreenLayout.Equals(other.ScreenLayout))
				return false;
			if(!FontSize1.Equals(other.FontSize1))
				return false;
			if(!FontSize2.Equals(other.FontSize2))
				return false;
			if(!SecondScreen.Equals(other.SecondScreen))
				return false;
			return true;
		}

		/// <summary>
		/// A zero handle yields null; otherwise the native clone entry point, distinct from the
		/// copy entry point behind CreateNonOwnedSharedPtr, makes an object that the new instance
		/// owns and finalizes.
		/// </summary>
		public GraphicsSettings MakeClone()
		{
			if(_sharedPtr == System.IntPtr.Zero)
				return null;
			else
				return new GraphicsSettings(DialogConfiguration_makeCloneGraphicsSettings(_sharedPtr));
		}

		/// <summary>
		/// A field-by-field copy would share _sharedPtr, and both finalizers would then destroy the
		/// same handle, so this throws and copies go through MakeClone.
		/// </summary>
		private object MemberwiseClone()
		{
			throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		/// <summary>
		/// Gives the same result as MakeClone, including null for a zero handle.
		/// </summary>
		public object Clone()
		{
			return MakeClone();
		}

		/// <summary>
		/// The returned handle has no wrapper, so no finalizer releases it; DestroySharedPtr can.
		/// </summary>
		public static HANDLE CreateNonOwnedEmptySharedPtr()
		{
			return DialogConfiguration_makeEmptySharedPtrGraphicsSettings();
		}

		public GraphicsSettings()
		{
			_sharedPtr = DialogConfiguration_makeGraphicsSettings();

			// If this is of a derived (C#-defined) type, also call its virtual defaults:
			MethodInfo ptr;

			// GetMethod by name alone finds only public methods and throws AmbiguousMatchException
			// if overloads share the name; Invoke with null arguments needs a parameterless
			// method.
			ptr = GetType().GetMethod("DefaultGraphicsSettings");
			if(ptr != null)
				ptr.Invoke(this, null);
		}

		/// <summary>
		/// Adopts the handle without copying it, and the finalizer will destroy it, so the caller
		/// must not destroy it as well or hand it to a second instance.
		/// </summary>
		public GraphicsSettings(SharedPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}

		/// <summary>
		/// Zero stays zero; otherwise the native copy entry point returns a new handle that this
		/// instance never destroys, so releasing it falls to the receiver.
		/// </summary>
		public SharedPtr CreateNonOwnedSharedPtr()
		{
			if(_sharedPtr != System.IntPtr.Zero)
				return DialogConfiguration_makeCopyGraphicsSettings(_sharedPtr);
			else
				return System.IntPtr.Zero;
		}

		public static bool IsEmptySharedPtr(SharedPtr psharedptr)
		{
			// The short-circuit treats zero as empty without a native call; any other handle is
			// checked by native code.
			return psharedptr == System.IntPtr.Zero || DialogConfiguration_isEmptySharedPtrGraphicsSettings(psharedptr);
		}

		public static void DestroySharedPtr(SharedPtr psharedptr)
		{
			if(psharedptr != System.IntPtr.Zero)
				DialogConfiguration_destroyGraphicsSettings(psharedptr);
		}

		~GraphicsSettings()
		{
			// Zeroing the handle after destroying it means a repeated run finds zero and destroys
			// nothing.
			lock(this)
			{
				if(_sharedPtr != System.IntPtr.Zero)
				{
					DialogConfiguration_destroyGraphicsSettings(_sharedPtr);
					_sharedPtr = System.IntPtr.Zero;
				}
			}
		}
		public System.IntPtr SharedPtr
		{
			get {
					return _sharedPtr;
				}
		}
		/// <summary>
		/// No value is cached: each get and set crosses into native code with the current handle.
		/// </summary>
		public int ScreenLayout
		{
			get {
					return DialogConfiguration_getScreenLayoutGraphicsSettings(_sharedPtr);
				}
			set {
					DialogConfiguration_setScreenLayoutGraphicsSettings(_sharedPtr, value);
				}
		}
		public int FontSize1
		{
			get {
					return DialogConfiguration_getFontSize1GraphicsSettings(_sharedPtr);
				}
			set {
					DialogConfiguration_setFontSize1GraphicsSettings(_sharedPtr, value);
				}
		}
		public int FontSize2
		{
			get {
					return DialogConfiguration_getFontSize2GraphicsSettings(_sharedPtr);
				}
			set {
					DialogConfiguration_setFontSize2GraphicsSettings(_sharedPtr, value);
				}
		}
		public bool SecondScreen
		{
			get {
					return DialogConfiguration_getSecondScreenGraphicsSettings(_sharedPtr);
				}
			set {
					DialogConfiguration_setSecondScreenGraphicsSettings(_sharedPtr, value);
				}
		}
	}
}
