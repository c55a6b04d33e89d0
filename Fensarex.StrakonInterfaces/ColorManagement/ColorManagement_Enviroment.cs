/*
 * Wraps two native colour-scheme objects, reached through handles held in _sharedPtr, as .NET
 * classes. An Enviroment holds four colours and a font, and an EnviromentSet holds five Enviroment
 * slots, one per element state. Every field read calls a native getter and wraps the returned
 * handle in a fresh wrapper object. Every write passes the value's handle to a native setter. The
 * public properties and the static Copy methods copy values into whatever object the target slot
 * already holds, and only build a new object when the slot is empty. Each wrapper's finalizer
 * destroys the handle it holds.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;


namespace Fensarex.StrakonInterfaces.ColorManagement
{
	/// <summary>
	/// Managed wrapper around one native environment object. The four colours and the font are not
	/// stored in .NET fields: each access goes through the native handle in _sharedPtr.
	/// </summary>
	[Serializable]
	public class Enviroment : IEquatable<Enviroment>, IHasSharedPtr, ICloneable
	{
		/// <summary>
		/// Handle to the native object, where zero means no object. The finalizer destroys whatever
		/// handle is left here, so this wrapper owns it.
		/// </summary>
		protected IntPtr _sharedPtr = IntPtr.Zero;

		// _sharedPtr ---------------------------------------

		#region SharedPtr BOILERPLATE

		public IntPtr SharedPtr { get { return _sharedPtr; } }


		/// <summary>
		/// Hands back the raw native result without wrapping it, so no finalizer will destroy it. A
		/// caller that wants it released must pass it to DestroySharedPtr.
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr ()
		{
            return ColorManagement_makeEmptySharedPtrEnviroment();
		}


		#endregion

		// Constructor


		#region Constructor


		public Enviroment()
		{
            // The native object must exist before the defaults run, because every setter that
            // DefaultEnviroment calls writes through _sharedPtr.
            _sharedPtr = ColorManagement_makeEnviroment();

            // The lookup uses the runtime type and only the method name, so it finds the public
            // parameterless DefaultEnviroment. That method sets the starting text, background,
            // shine and shadow colours and the font.
            System.Reflection.MethodInfo mi = this.GetType().GetMethod("DefaultEnviroment");

            if (mi != null)
            {
                // Called with no arguments on this instance. Any exception it throws reaches the
                // caller wrapped in a TargetInvocationException.
                mi.Invoke(this, null);
            }
		}


		#endregion

		#region SharedPtr BOILERPLATE

		/// <summary>
		/// Adopts an existing handle without copying it, and the finalizer will later destroy it.
		/// If two wrappers get the same handle, both finalizers destroy it. A zero handle gives a
		/// wrapper whose MakeClone and CreateNonOwnedSharedPtr return null and zero.
		/// </summary>
		public Enviroment (IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}

		
		/// <summary>
		/// Returns whatever the native copy function gives for the current handle, as a raw pointer
		/// that no wrapper owns, or zero when this wrapper has no handle. It is never destroyed
		/// automatically, so call DestroySharedPtr on it when done.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr ()
		{
			if (_sharedPtr != IntPtr.Zero)
				return ColorManagement_makeCopyEnviroment(_sharedPtr);
			
			return IntPtr.Zero;
		}
		
		
		public static bool IsEmptySharedPtr (IntPtr psharedptr)
		{
			// A zero pointer counts as empty without a native call. Any other pointer is handed to
			// the native check.
			return psharedptr == IntPtr.Zero ? true : ColorManagement_isEmptySharedPtrEnviroment(psharedptr);
		}

        /// <summary>
        /// All imports in this class bind by exact entry-point name to the 64-bit native library.
        /// The Unicode character set has no effect here because no string parameters are passed.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_makeEnviroment")]
        private static extern IntPtr ColorManagement_makeEnviroment();

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_makeCopyEnviroment")]
        private static extern IntPtr ColorManagement_makeCopyEnviroment(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_makeCloneEnviroment")]
        private static extern IntPtr ColorManagement_makeCloneEnviroment(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_makeEmptySharedPtrEnviroment")]
        private static extern IntPtr ColorManagement_makeEmptySharedPtrEnviroment();

        /// <summary>
        /// With default marshalling, this bool return is read as a 4-byte Win32 BOOL, so any
        /// nonzero value becomes true.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_isEmptySharedPtrEnviroment")]
        private static extern bool ColorManagement_isEmptySharedPtrEnviroment(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_destroyEnviroment")]
        private static extern void ColorManagement_destroyEnviroment(IntPtr ptr);

		/// <summary>
		/// Destructor
		/// </summary>
		~Enviroment ()
		{
            // Destroys the handle under a lock on the instance and then zeroes it. If the
            // finalizer runs again, the zero check stops a second destroy of the same handle.
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    ColorManagement_destroyEnviroment(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
		}

		/// <summary>
		/// Releases a raw pointer that no wrapper owns. A zero pointer is ignored. Do not pass a
		/// handle that a live wrapper still holds, or its finalizer will destroy it a second time.
		/// </summary>
		public static void DestroySharedPtr (IntPtr psharedptr)
		{
			if (psharedptr != IntPtr.Zero)
				ColorManagement_destroyEnviroment(psharedptr);
		}

		#endregion

        // Field Accessors 

		// _text ---------------------------------------

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_getTextEnviroment")]
        private static extern IntPtr ColorManagement_getTextEnviroment(IntPtr ptr);


        /// <summary>
        /// Raw accessor for the text colour. Each read asks the native side again and returns a new
        /// AmbienceColor around the result, so two reads give two distinct wrapper objects.
        /// </summary>
        public AmbienceColor _text
        {
            get
            {
                IntPtr _return = ColorManagement_getTextEnviroment(_sharedPtr);

                // A zero handle from the native getter means the slot holds no colour, and it is
                // reported as null.
                if (_return == IntPtr.Zero) return null;

                return new AmbienceColor(_return);
            }
            set
            {
                // Assigning null clears the native slot by passing a zero handle. Otherwise only
                // the value's handle is passed, and the value keeps its own wrapper.
                if (value == null)
                    ColorManagement_setTextEnviroment(_sharedPtr, IntPtr.Zero);
                else
                    ColorManagement_setTextEnviroment(_sharedPtr, value.SharedPtr);
            }
        }


        /// <summary>
        /// Value-style accessor. Unlike the raw _text accessor, the setter copies into the colour
        /// object the slot already holds instead of storing the caller's object.
        /// </summary>
        public AmbienceColor Text
        {
            get
            {

                return _text;
            }
            set
            {

                // Reads the current colour so that Copy can update it in place. If the slot is
                // empty this is null, and Copy decides what to put in it.
                AmbienceColor ambienceColor =  _text;

                AmbienceColor.Copy(value, ref ambienceColor);

                // Writes back whatever Copy left in the local. That may be the updated existing
                // colour, a new object, or null, which clears the slot.
                _text = ambienceColor;

            }
        }
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_setTextEnviroment")]
        private static extern void ColorManagement_setTextEnviroment(IntPtr ptr, IntPtr _text);



		// _background ---------------------------------------

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_getBackgroundEnviroment")]
        private static extern IntPtr ColorManagement_getBackgroundEnviroment(IntPtr ptr);


        /// <summary>
        /// Raw accessor for the background colour, built like _text: a new wrapper on each read,
        /// null for an empty slot, and the handle passed through on write.
        /// </summary>
        public AmbienceColor _background
        {
            get
            {
                IntPtr _return = ColorManagement_getBackgroundEnviroment(_sharedPtr);

                if (_return == IntPtr.Zero) return null;

                return new AmbienceColor(_return);
            }
            set
            {
                if (value == null)
                    ColorManagement_setBackgroundEnviroment(_sharedPtr, IntPtr.Zero);
                else
                    ColorManagement_setBackgroundEnviroment(_sharedPtr, value.SharedPtr);
            }
        }



        /// <summary>
        /// Copies into the existing background colour through AmbienceColor.Copy and writes the
        /// result back, in the same way as Text.
        /// </summary>
        public AmbienceColor Background
        {
            get
            {

                return _background;
            }
            set
            {

                AmbienceColor ambienceColor = _background;

                AmbienceColor.Copy(value, ref ambienceColor);

                _background = ambienceColor;

            }
        }
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_setBackgroundEnviroment")]
        private static extern void ColorManagement_setBackgroundEnviroment(IntPtr ptr, IntPtr _background);


		// _shine ---------------------------------------

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_getShineEnviroment")]
        private static extern IntPtr ColorManagement_getShineEnviroment(IntPtr ptr);


        /// <summary>
        /// Raw accessor for the shine colour, using the same get, wrap and null rules as _text.
        /// </summary>
        public AmbienceColor _shine
        {
            get
            {
                IntPtr _return = ColorManagement_getShineEnviroment(_sharedPtr);

                if (_return == IntPtr.Zero) return null;

                return new AmbienceColor(_return);
            }
            set
            {
                if (value == null)
                    ColorManagement_setShineEnviroment(_sharedPtr, IntPtr.Zero);
                else
                    ColorManagement_setShineEnviroment(_sharedPtr, value.SharedPtr);
            }
        }

        /// <summary>
        /// Copies into the existing shine colour and writes back the result, as Text does.
        /// </summary>
        public AmbienceColor Shine
        {
            get
            {

                return _shine;
            }
            set
            {

                AmbienceColor ambienceColor = _shine;

                AmbienceColor.Copy(value, ref ambienceColor);

                _shine = ambienceColor;

            }
        }
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_setShineEnviroment")]
        private static extern void ColorManagement_setShineEnviroment(IntPtr ptr, IntPtr _shine);



		// _shadow ---------------------------------------

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_getShadowEnviroment")]
        private static extern IntPtr ColorManagement_getShadowEnviroment(IntPtr ptr);


        /// <summary>
        /// Raw accessor for the shadow colour, using the same get, wrap and null rules as _text.
        /// </summary>
        public AmbienceColor _shadow
        {
            get
            {
                IntPtr _return = ColorManagement_getShadowEnviroment(_sharedPtr);

                if (_return == IntPtr.Zero) return null;

                return new AmbienceColor(_return);
            }
            set
            {
                if (value == null)
                    ColorManagement_setShadowEnviroment(_sharedPtr, IntPtr.Zero);
                else
                    ColorManagement_setShadowEnviroment(_sharedPtr, value.SharedPtr);
            }
        }

        /// <summary>
        /// Copies into the existing shadow colour and writes back the result, as Text does.
        /// </summary>
        public AmbienceColor Shadow
        {
            get
            {

                return _shadow;
            }
            set
            {

                AmbienceColor ambienceColor = _shadow;

                AmbienceColor.Copy(value, ref ambienceColor);

                _shadow = ambienceColor;

            }
        }
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_setShadowEnviroment")]
        private static extern void ColorManagement_setShadowEnviroment(IntPtr ptr, IntPtr _shadow);


		// _font ---------------------------------------

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_getFontEnviroment")]
        private static extern IntPtr ColorManagement_getFontEnviroment(IntPtr ptr);


        /// <summary>
        /// Raw accessor for the font. It follows the colour accessors but wraps the native handle
        /// in an AmbienceFont.
        /// </summary>
        public AmbienceFont _font
        {
            get
            {
                IntPtr _return = ColorManagement_getFontEnviroment(_sharedPtr);

                if (_return == IntPtr.Zero) return null;

                return new AmbienceFont(_return);
            }
            set
            {
                if (value == null)
                    ColorManagement_setFontEnviroment(_sharedPtr, IntPtr.Zero);
                else
                    ColorManagement_setFontEnviroment(_sharedPtr, value.SharedPtr);
            }
        }

        /// <summary>
        /// Copies into the existing font object through AmbienceFont.Copy and stores the result, so
        /// a null value clears the font slot.
        /// </summary>
        public AmbienceFont Font
        {
            get
            {

                return _font;
            }
            set
            {

                AmbienceFont ambienceFont = _font;

                AmbienceFont.Copy(value, ref ambienceFont);

                _font = ambienceFont;

            }
        }
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_setFontEnviroment")]
        private static extern void ColorManagement_setFontEnviroment(IntPtr ptr, IntPtr _font);



        #region Constructors
        /// <summary>
        /// The chained parameterless constructor first creates the native object and applies
        /// DefaultEnviroment. The given values then replace those defaults.
        /// </summary>
        public Enviroment(Color text, Color back, Color shine, Color shadow, AmbienceFont font)
            : this()
        {
            // The Color arguments go through the explicit AmbienceColor conversion. Set skips any
            // null argument, so passing a null font keeps the default font.
            Set((AmbienceColor)text, (AmbienceColor)back, (AmbienceColor)shine, (AmbienceColor)shadow, font);
        }



        /// <summary>
        /// Default scheme: black text on beige, a white shine, a dark grey shadow and 8.25-point
        /// Tahoma. Each temporary wrapper built here is passed to a setter only by its handle.
        /// </summary>
        public void DefaultEnviroment()
        {

            _text = (AmbienceColor)Color.Black;
            _background = (AmbienceColor)Color.Beige;
            _shine = (AmbienceColor)Color.White;
            _shadow = (AmbienceColor)Color.DarkGray;
            _font = new AmbienceFont("Tahoma", 8.25f);

        }

        #endregion Constructors


        #region Utility methods
        /// <summary>
        /// Copy constructor. this() first gives the new object defaults, and then the field values
        /// are copied over them from orig.
        /// </summary>
        public Enviroment(Enviroment orig)
            : this()
        {
            Enviroment self = this;
            // Copy needs a ref variable, so the local self stands in for this. If orig is null,
            // Copy sets only the local to null, and this object keeps its defaults.
            Copy(orig, ref self);
        }

        /// <summary>
        /// Sets the color and font used by this enviroment
        /// </summary>
        /// <param name="text">Text foreground color</param>
        /// <param name="back">Element background color</param>
        /// <param name="shine">highlight on the top and left edge of an element</param>
        /// <param name="shadow">highlight on the bottom and right edge of an element</param>
        /// <param name="font">Used font</param>
        public void Set(AmbienceColor text, AmbienceColor back, AmbienceColor shine, AmbienceColor shadow, AmbienceFont font)
        {
            // A null argument leaves that slot unchanged. Set can never clear a slot, unlike the
            // raw setters, which write a zero handle for null.
            if (text != null) _text = text;
            if (back != null) _background = back;
            if (shine != null) _shine = shine;
            if (shadow != null) _shadow = shadow;
            if (font != null) _font = font;
        }


        #endregion

        #region IEquatable<Enviroment> Members

        /// <summary>
        /// Copies from into to, treating to as a value that may be replaced. A null from makes to
        /// null, and a null to gets a new copy of from.
        /// </summary>
        public static void Copy(Enviroment from, ref Enviroment to)
        {

            // A null source propagates as a null target. The property setters then store that
            // null, which clears the slot.
            if (from == null)
            {
                to = null;
                return;
            }
            if (to == null)
            {
                // Runs the copy constructor, which calls Copy again with a non-null target. The
                // recursion therefore ends after one step and falls into the field-by-field branch
                // below.
                to = new Enviroment(from);
                return;
            }

            // Each field uses the read, Copy, write-back pattern. The target's existing colour or
            // font object is updated in place, or replaced or cleared when the source field is
            // null.
            AmbienceColor __text = to._text;
            AmbienceColor.Copy(from._text, ref __text);
            to._text = __text;
            AmbienceColor __background = to._background;
            AmbienceColor.Copy(from._background, ref __background);
            to._background = __background;
            AmbienceColor __shine = to._shine;
            AmbienceColor.Copy(from._shine, ref __shine);
            to._shine = __shine;
            AmbienceColor __shadow = to._shadow;
            AmbienceColor.Copy(from._shadow, ref __shadow);
            to._shadow = __shadow;
            AmbienceFont __font = to._font;
            AmbienceFont.Copy(from._font, ref __font);
            to._font = __font;
        }

        /// <summary>
        /// Equality covers the five fields in turn. Two empty slots match, an empty slot never
        /// matches a filled one, and two filled slots are compared with the field type's Equals.
        /// Each field read is a native call that returns a new wrapper.
        /// </summary>
        public bool Equals(Enviroment other)
        {

            if ((_text == null) != (other._text == null)) return false;
            if (_text != null && other._text != null && !_text.Equals(other._text)) return false;
            if ((_background == null) != (other._background == null)) return false;
            if (_background != null && other._background != null && !_background.Equals(other._background)) return false;
            if ((_shine == null) != (other._shine == null)) return false;
            if (_shine != null && other._shine != null && !_shine.Equals(other._shine)) return false;
            if ((_shadow == null) != (other._shadow == null)) return false;
            if (_shadow != null && other._shadow != null && !_shadow.Equals(other._shadow)) return false;
            if ((_font == null) != (other._font == null)) return false;
            if (_font != null && other._font != null && !_font.Equals(other._font)) return false;
            return true;
        }

        /// <summary>
        /// Returns null when there is no handle. Otherwise it returns a new wrapper that owns the
        /// handle the native clone function returns.
        /// </summary>
        public Enviroment MakeClone()
        {

            if (_sharedPtr == IntPtr.Zero) return null;

            return new Enviroment(ColorManagement_makeCloneEnviroment(_sharedPtr));
        }

        /// <summary>
        /// Cloned from .NET Object.MemberwiseClone ()
        /// 
        /// Creates a shallow copy of the current Object. 
        /// </summary>
        private Object MemberwiseClone()
        {
            // Hides Object.MemberwiseClone inside this class, so a call to it here throws instead
            // of making a second wrapper that shares, and would later destroy, the same handle.
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        /// <summary>
        /// Returns the result of MakeClone, so it can return null for a wrapper without a handle.
        /// </summary>
        public object Clone()
        {
            return MakeClone();
        }


        #endregion

    }

    /// <summary>
    /// Wrapper around a native set of five environments, for the normal, selected, greyed-out,
    /// warning and process states. Its handle, construction, finalization and cloning work as in
    /// Enviroment.
    /// </summary>
    [Serializable]
	public class EnviromentSet : IEquatable<EnviromentSet>, IHasSharedPtr, ICloneable
	{
		/// <summary>
		/// Handle to the native set, where zero means none. The finalizer destroys it.
		/// </summary>
		protected IntPtr _sharedPtr = IntPtr.Zero;

		// _sharedPtr ---------------------------------------

		#region SharedPtr BOILERPLATE

		public IntPtr SharedPtr { get { return _sharedPtr; } }


		/// <summary>
		/// Returns a raw native pointer that no wrapper owns. Release it with DestroySharedPtr.
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr ()
		{
            return ColorManagement_makeEmptySharedPtrEnviromentSet();
		}


		#endregion

		// Constructor


		#region Constructor


		public EnviromentSet()
		{
            // The native set must exist before DefaultEnviromentSet writes its five slots through
            // _sharedPtr.
            _sharedPtr = ColorManagement_makeEnviromentSet();

            // The lookup works as in the Enviroment constructor: it finds the public parameterless
            // DefaultEnviromentSet by name on the runtime type and then invokes it.
            System.Reflection.MethodInfo mi = this.GetType().GetMethod("DefaultEnviromentSet");

            if (mi != null)
            {
                mi.Invoke(this, null);
            }
		}


		#endregion

		#region SharedPtr BOILERPLATE

		/// <summary>
		/// Adopts the given handle without copying it. This wrapper's finalizer will destroy it.
		/// </summary>
		public EnviromentSet (IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}

		
		/// <summary>
		/// Returns the native copy of the set as a raw pointer that no wrapper owns, or zero when
		/// there is no handle.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr ()
		{
			if (_sharedPtr != IntPtr.Zero)
				return ColorManagement_makeCopyEnviromentSet(_sharedPtr);
			
			return IntPtr.Zero;
		}
		
		
		/// <summary>
		/// A zero pointer is reported as empty without calling the native check.
		/// </summary>
		public static bool IsEmptySharedPtr (IntPtr psharedptr)
		{
			return psharedptr == IntPtr.Zero ? true : ColorManagement_isEmptySharedPtrEnviromentSet(psharedptr);
		}

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_makeEnviromentSet")]
        private static extern IntPtr ColorManagement_makeEnviromentSet();

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_makeCopyEnviromentSet")]
        private static extern IntPtr ColorManagement_makeCopyEnviromentSet(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_makeCloneEnviromentSet")]
        private static extern IntPtr ColorManagement_makeCloneEnviromentSet(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_makeEmptySharedPtrEnviromentSet")]
        private static extern IntPtr ColorManagement_makeEmptySharedPtrEnviromentSet();

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_isEmptySharedPtrEnviromentSet")]
        private static extern bool ColorManagement_isEmptySharedPtrEnviromentSet(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_destroyEnviromentSet")]
        private static extern void ColorManagement_destroyEnviromentSet(IntPtr ptr);

		/// <summary>
		/// Destructor
		/// </summary>
		~EnviromentSet ()
		{
            // Destroys the handle under a lock on the instance and zeroes it, so a repeated run
            // does not destroy it twice.
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    ColorManagement_destroyEnviromentSet(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
		}

		/// <summary>
		/// Releases a raw set pointer and ignores zero.
		/// </summary>
		public static void DestroySharedPtr (IntPtr psharedptr)
		{
			if (psharedptr != IntPtr.Zero)
				ColorManagement_destroyEnviromentSet(psharedptr);
		}

		#endregion

        // Field Accessors 

		// _normal ---------------------------------------

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_getNormalEnviromentSet")]
        private static extern IntPtr ColorManagement_getNormalEnviromentSet(IntPtr ptr);


        /// <summary>
        /// Raw slot accessor. Each read wraps the native result in a new Enviroment, and that
        /// wrapper's finalizer will later destroy the handle it received. A null write clears the
        /// slot.
        /// </summary>
        public Enviroment _normal
        {
            get
            {
                IntPtr _return = ColorManagement_getNormalEnviromentSet(_sharedPtr);

                if (_return == IntPtr.Zero) return null;

                // Wrapping the returned handle gives the new Enviroment ownership of it.
                return new Enviroment(_return);
            }
            set
            {
                // Passes only the value's handle. The value's wrapper keeps its handle, and its
                // finalizer will still destroy that handle later.
                if (value == null)
                    ColorManagement_setNormalEnviromentSet(_sharedPtr, IntPtr.Zero);
                else
                    ColorManagement_setNormalEnviromentSet(_sharedPtr, value.SharedPtr);
            }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_setNormalEnviromentSet")]
        private static extern void ColorManagement_setNormalEnviromentSet(IntPtr ptr, IntPtr _normal);



		// _selected ---------------------------------------

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_getSelectedEnviromentSet")]
        private static extern IntPtr ColorManagement_getSelectedEnviromentSet(IntPtr ptr);


        /// <summary>
        /// Raw accessor for the selected slot, using the same rules as _normal.
        /// </summary>
        public Enviroment _selected
        {
            get
            {
                IntPtr _return = ColorManagement_getSelectedEnviromentSet(_sharedPtr);

                if (_return == IntPtr.Zero) return null;

                return new Enviroment(_return);
            }
            set
            {
                if (value == null)
                    ColorManagement_setSelectedEnviromentSet(_sharedPtr, IntPtr.Zero);
                else
                    ColorManagement_setSelectedEnviromentSet(_sharedPtr, value.SharedPtr);
            }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_setSelectedEnviromentSet")]
        private static extern void ColorManagement_setSelectedEnviromentSet(IntPtr ptr, IntPtr _selected);



		// _greyedOut ---------------------------------------

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_getGreyedOutEnviromentSet")]
        private static extern IntPtr ColorManagement_getGreyedOutEnviromentSet(IntPtr ptr);


        /// <summary>
        /// Raw accessor for the greyed-out slot, using the same rules as _normal.
        /// </summary>
        public Enviroment _greyedOut
        {
            get
            {
                IntPtr _return = ColorManagement_getGreyedOutEnviromentSet(_sharedPtr);

                if (_return == IntPtr.Zero) return null;

                return new Enviroment(_return);
            }
            set
            {
                if (value == null)
                    ColorManagement_setGreyedOutEnviromentSet(_sharedPtr, IntPtr.Zero);
                else
                    ColorManagement_setGreyedOutEnviromentSet(_sharedPtr, value.SharedPtr);
            }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_setGreyedOutEnviromentSet")]
        private static extern void ColorManagement_setGreyedOutEnviromentSet(IntPtr ptr, IntPtr _greyedOut);



		// _warning ---------------------------------------

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_getWarningEnviromentSet")]
        private static extern IntPtr ColorManagement_getWarningEnviromentSet(IntPtr ptr);


        /// <summary>
        /// Raw accessor for the warning slot, using the same rules as _normal.
        /// </summary>
        public Enviroment _warning
        {
            get
            {
                IntPtr _return = ColorManagement_getWarningEnviromentSet(_sharedPtr);

                if (_return == IntPtr.Zero) return null;

                return new Enviroment(_return);
            }
            set
            {
                if (value == null)
                    ColorManagement_setWarningEnviromentSet(_sharedPtr, IntPtr.Zero);
                else
                    ColorManagement_setWarningEnviromentSet(_sharedPtr, value.SharedPtr);
            }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_setWarningEnviromentSet")]
        private static extern void ColorManagement_setWarningEnviromentSet(IntPtr ptr, IntPtr _warning);



		// _process ---------------------------------------

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_getProcessEnviromentSet")]
        private static extern IntPtr ColorManagement_getProcessEnviromentSet(IntPtr ptr);


        /// <summary>
        /// Raw accessor for the process slot, using the same rules as _normal.
        /// </summary>
        public Enviroment _process
        {
            get
            {
                IntPtr _return = ColorManagement_getProcessEnviromentSet(_sharedPtr);

                if (_return == IntPtr.Zero) return null;

                return new Enviroment(_return);
            }
            set
            {
                if (value == null)
                    ColorManagement_setProcessEnviromentSet(_sharedPtr, IntPtr.Zero);
                else
                    ColorManagement_setProcessEnviromentSet(_sharedPtr, value.SharedPtr);
            }
        }

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "ColorManagement_setProcessEnviromentSet")]
        private static extern void ColorManagement_setProcessEnviromentSet(IntPtr ptr, IntPtr _process);



        #region Property Accessors


        /// <summary>
        /// Falls back to Normal when the process slot is empty. Otherwise it reads the slot a
        /// second time, which makes a second native call and a second wrapper.
        /// </summary>
        public Enviroment Process
        {
            get
            {
                if (_process == null)
                    return Normal;
                return _process;
            }
            set
            {

                // The setter copies the value into the Enviroment already in the slot. When the
                // slot is empty, Enviroment.Copy builds a new one instead. A null value clears the
                // slot, and reads then fall back to Normal.
                Enviroment env = _process;

                Enviroment.Copy(value, ref env);

                _process = env;
            }
        }

        /// <summary>
        /// Falls back to Normal when the warning slot is empty. The setter copies into the existing
        /// slot object.
        /// </summary>
        public Enviroment Warning
        {
            get
            {
                if (_warning == null)
                    return Normal;
                return _warning;
            }
            set
            {

                Enviroment env = _warning;

                Enviroment.Copy(value, ref env);

                _warning = env;
            }
        }

        /// <summary>
        /// Falls back to Normal when the selected slot is empty. The setter copies into the
        /// existing slot object.
        /// </summary>
        public Enviroment Selected
        {
            get
            {
                if (_selected == null)
                    return Normal;
                return _selected;
            }
            set
            {

                Enviroment env = _selected;

                Enviroment.Copy(value, ref env);

                _selected = env;
            }
        }

        /// <summary>
        /// Normal is the fallback for the four other state properties and has no fallback of its
        /// own, so it can return null. If this slot is cleared, every empty slot also reads as
        /// null.
        /// </summary>
        public Enviroment Normal
        {
            get
            {

                return _normal;
            }
            set
            {

                Enviroment env = _normal;

                Enviroment.Copy(value, ref env);

                _normal = env;
            }
        }

        /// <summary>
        /// Falls back to Normal when the greyed-out slot is empty. The setter copies into the
        /// existing slot object.
        /// </summary>
        public Enviroment GreyedOut
        {
            get
            {
                if (_greyedOut == null)
                    return Normal;
                return _greyedOut;
            }
            set
            {

                Enviroment env = _greyedOut;

                Enviroment.Copy(value, ref env);

                _greyedOut = env;
            }
        }


        #endregion


        /// <summary>
        /// Fills all five slots with newly built default environments, which share no objects
        /// between them. After this the temporary wrappers are unreachable, and their finalizers
        /// will destroy the handles they hold.
        /// </summary>
        public void DefaultEnviromentSet()
        {

            _normal = new Enviroment();
            _selected = new Enviroment();
            _warning = new Enviroment();
            _greyedOut = new Enviroment();
            _process = new Enviroment();

        }

        /// <summary>
        /// this() first fills all five slots with defaults. Each argument is then copied into a
        /// clone of its slot's default and stored back. For example, passing null for warning makes
        /// Copy set the clone to null, the slot is cleared, and Warning then returns Normal.
        /// </summary>
        public EnviromentSet(Enviroment normal, Enviroment selected, Enviroment greyedOut, Enviroment warning, Enviroment process)
            : this()
        {
            // Works on a clone so that the value written back has its own native object, built
            // from the slot's current default.
            Enviroment __normal = _normal.MakeClone();
            Enviroment.Copy(normal, ref __normal);
            _normal = __normal;
            Enviroment __selected = _selected.MakeClone();
            Enviroment.Copy(selected, ref __selected);
            _selected = __selected;
            Enviroment __greyedOut = _greyedOut.MakeClone();
            Enviroment.Copy(greyedOut, ref __greyedOut);
            _greyedOut = __greyedOut;
            Enviroment __warning = _warning.MakeClone();
            Enviroment.Copy(warning, ref __warning);
            _warning = __warning;
            Enviroment __process = _process.MakeClone();
            Enviroment.Copy(process, ref __process);
            _process = __process;

        }
        #region Constructors

        /// <summary>
        /// Copy constructor. this() gives the set defaults, and then each slot is copied from orig.
        /// </summary>
        public EnviromentSet(EnviromentSet orig)
            : this()
        {
            EnviromentSet self = this;
            // If orig is null, only the local self becomes null, so this set keeps its defaults.
            Copy(orig, ref self);
        }

        #endregion Constructors


        #region Utility methods

        /// <summary>
        /// Shortcut to choose an enviroment based on its state
        /// </summary>
        /// <param name="inducement"></param>
        /// <returns></returns>
        public Enviroment GetEnviroment(Inducement inducement)
        {

            // Same lookup as the indexer, including the fallback to Normal for empty slots.
            return this[inducement];
        }

        /// <summary>
        /// Shortcut to choose an enviroment based on its state
        /// </summary>
        public Enviroment this[Inducement inducement]
        {

            get
            {

                // Each known state maps to its property, so empty slots fall back to Normal.
                switch (inducement)
                {

                    case Inducement.Normal:
                        return Normal;

                    case Inducement.Selected:
                        return Selected;

                    case Inducement.Process:
                        return Process;

                    case Inducement.GreyedOut:
                        return GreyedOut;

                    case Inducement.Warning:
                        return Warning;

                    default:
                        break;
                }
                // Any other value of the enum reaches here and gets the raw normal slot. That slot
                // can be null, just like Normal.
                return _normal;
            }
        }



        #endregion
        #region IEquatable<EnviromentSet> Members

        /// <summary>
        /// Copies set to set. A null source nulls the target, and a null target gets a new copy of
        /// the source. Otherwise each of the five slots is copied in place with Enviroment.Copy.
        /// </summary>
        public static void Copy(EnviromentSet from, ref EnviromentSet to)
        {

            if (from == null)
            {
                to = null;
                return;
            }
            if (to == null)
            {
                to = new EnviromentSet(from);
                return;
            }

            // Works on the raw slots, not the fallback properties. An empty source slot therefore
            // clears the target slot instead of copying the source's Normal into it.
            Enviroment __process = to._process;
            Enviroment.Copy(from._process, ref __process);
            to._process = __process;
            Enviroment __warning = to._warning;
            Enviroment.Copy(from._warning, ref __warning);
            to._warning = __warning;
            Enviroment __selected = to._selected;
            Enviroment.Copy(from._selected, ref __selected);
            to._selected = __selected;
            Enviroment __normal = to._normal;
            Enviroment.Copy(from._normal, ref __normal);
            to._normal = __normal;
            Enviroment __greyedOut = to._greyedOut;
            Enviroment.Copy(from._greyedOut, ref __greyedOut);
            to._greyedOut = __greyedOut;
        }

        /// <summary>
        /// Compares the five raw slots, not the fallback properties. For example, a set whose
        /// selected slot is empty does not equal one whose selected slot holds a copy of its normal
        /// environment, even though Selected reads the same on both.
        /// </summary>
        public bool Equals(EnviromentSet other)
        {

            if ((_normal == null) != (other._normal == null)) return false;
            if (_normal != null && other._normal != null && !_normal.Equals(other._normal)) return false;
            if ((_selected == null) != (other._selected == null)) return false;
            if (_selected != null && other._selected != null && !_selected.Equals(other._selected)) return false;
            if ((_greyedOut == null) != (other._greyedOut == null)) return false;
            if (_greyedOut != null && other._greyedOut != null && !_greyedOut.Equals(other._greyedOut)) return false;
            if ((_warning == null) != (other._warning == null)) return false;
            if (_warning != null && other._warning != null && !_warning.Equals(other._warning)) return false;
            if ((_process == null) != (other._process == null)) return false;
            if (_process != null && other._process != null && !_process.Equals(other._process)) return false;
            return true;
        }

        /// <summary>
        /// Returns null without a handle. Otherwise it returns a new wrapper that owns the native
        /// clone of the whole set.
        /// </summary>
        public EnviromentSet MakeClone()
        {

            if (_sharedPtr == IntPtr.Zero) return null;

            return new EnviromentSet(ColorManagement_makeCloneEnviromentSet(_sharedPtr));
        }

        /// <summary>
        /// Cloned from .NET Object.MemberwiseClone ()
        /// 
        /// Creates a shallow copy of the current Object. 
        /// </summary>
        private Object MemberwiseClone()
        {
            // Hides Object.MemberwiseClone inside this class, so a call to it here throws instead
            // of giving two wrappers that would both destroy one handle.
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        /// <summary>
        /// Returns the result of MakeClone, which is null when this set has no handle.
        /// </summary>
        public object Clone()
        {
            return MakeClone();
        }


        #endregion

    }
}
