/*
 * Wraps a native catalog object reached through the handle _sharedPtr and exposes its name,
 * original name, versatile flag and StringPair translations as properties. Each getter and setter
 * calls into the native library, so nothing is cached on the managed side. Add, Remove, Find,
 * CopyFrom and Clone are built on those properties, so each call reads or writes the whole
 * translations list through native code. The default constructor creates the native object and
 * then runs any public DefaultObject and DefaultCatalog methods by reflection. The pointer
 * constructor adopts an existing handle, and the finalizer destroys whichever handle the instance
 * holds.
 */
using Fensarex.StrakonInterfaces.Core;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Linq;
using System.Linq.Expressions;

namespace Fensarex
{
    namespace StrakonInterfaces
    {
        namespace TextManagement
        {
            [Serializable]
            public class Catalog : Fensarex.StrakonInterfaces.Core.Object, IEquatable<Catalog>, IHasSharedPtr, ICloneable
            {
                /*$if declaration*/
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern nint TextManagement_makeCatalog();
                /// <summary>
                /// Called only by CreateNonOwnedSharedPtr to get a further handle from the current
                /// one, whereas MakeClone uses makeClone below.
                /// </summary>
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern nint TextManagement_makeCopyCatalog(nint ptr);
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern nint TextManagement_makeCloneCatalog(nint ptr);
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern nint TextManagement_makeEmptySharedPtrCatalog();
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern bool TextManagement_isEmptySharedPtrCatalog(nint ptr);
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern void TextManagement_destroyCatalog(nint ptr);

                /// <summary>
                /// String fields travel as ArrayFromC: the getter passes an empty array by
                /// reference for native code to fill, and the setter passes one filled from the
                /// managed string.
                /// </summary>
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern void TextManagement_getNameCatalog(ref ArrayFromC retVal, nint ptr);
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern void TextManagement_setNameCatalog(nint ptr, ArrayFromC _name);

                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern void TextManagement_getOriginalNameCatalog(ref ArrayFromC retVal, nint ptr);
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern void TextManagement_setOriginalNameCatalog(nint ptr, ArrayFromC _originalName);

                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern bool TextManagement_getVersatileCatalog(nint ptr);
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern void TextManagement_setVersatileCatalog(nint ptr, bool _versatile);

                /// <summary>
                /// The translation list entry points are passed as delegates to DataAsListStructPtr
                /// in the _translations getter; resize is reached only through ResizeTranslations.
                /// </summary>
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern void TextManagement_resizeTranslationsCatalog(nint ptr, int newSize);
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern void TextManagement_addTranslationsCatalog(nint ptr, nint objSharedPtr);
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern void TextManagement_clearTranslationsCatalog(nint ptr);
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern void TextManagement_insertTranslationsCatalog(nint ptr, int idx, nint objSharedPtr);
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern bool TextManagement_removeTranslationsCatalog(nint ptr, nint objSharedPtr);
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern void TextManagement_removeAtTranslationsCatalog(nint ptr, int idx);
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern void TextManagement_getTranslationsCatalog(ref ArrayFromC retVal, nint ptr);
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern void TextManagement_setTranslationsCatalog(nint ptr, ArrayFromC _translations);
                /*$endif declaration*/


                // class member definitions
                /*$if fields*/
		// _name is a vector
		/*$if _name.real*/
		/*$if _name.readstatus=pointer*/
		public /*m:type*/string/*m:/type*/ _name {
			get {
				// A zero-length ArrayFromC is handed by reference for the native call to fill,
				// then turned into a managed string; every read makes a fresh native call.
				ArrayFromC retVal = new ArrayFromC(0);
				TextManagement_getNameCatalog(ref retVal, _sharedPtr);
				/*m:type*/string/*m:/type*/ retValVal = retVal.DataAsString(() => _name);
				return retValVal;
			}
			set {
				ArrayFromC retVal = new ArrayFromC(0);
				// The string is copied into a temporary ArrayFromC, passed to native code and
				// disposed as soon as the setter returns.
				retVal.ReadFrom(value);
				TextManagement_setNameCatalog(_sharedPtr, retVal);
				retVal.Dispose();
			}
		}
		/*$else _name.readstatus=pointer*/
		/*$endif _name.readstatus*/
		/*$endif _name.real*/


		// _originalName is a vector
		/*$if _originalName.real*/
		/*$if _originalName.readstatus=pointer*/
		public /*m:type*/string/*m:/type*/ _originalName {
			get {
				// Same get and set pattern as _name, against the original-name entry points.
				ArrayFromC retVal = new ArrayFromC(0);
				TextManagement_getOriginalNameCatalog(ref retVal, _sharedPtr);
				/*m:type*/string/*m:/type*/ retValVal = retVal.DataAsString(() => _originalName);
				return retValVal;
			}
			set {
				ArrayFromC retVal = new ArrayFromC(0);
				retVal.ReadFrom(value);
				TextManagement_setOriginalNameCatalog(_sharedPtr, retVal);
				retVal.Dispose();
			}
		}
		/*$else _originalName.readstatus=pointer*/
		/*$endif _originalName.readstatus*/
		/*$endif _originalName.real*/


		// _versatile is a non-class
		/*$if _versatile.real*/
		/*$if _versatile.readstatus=pointer*/
		public /*m:type*/bool/*m:/type*/ _versatile {
			get {
				/*m:type*/bool/*m:/type*/ retVal = TextManagement_getVersatileCatalog(_sharedPtr);
				return retVal;
			}
			set {
				TextManagement_setVersatileCatalog(_sharedPtr, value);
			}
		}
		/*$else _versatile.readstatus=pointer*/
		/*$endif _versatile.readstatus*/
		/*$endif _versatile.real*/



		// _translations is a vector
		/*$if _translations.real*/
		/*$if _translations.readstatus=pointer*/
		public /*m:type*/ListWrapper<StringPair>/*m:/type*/ _translations {
			get  {
				ArrayFromC retVal = new ArrayFromC(0);
				// Each read builds a new ListWrapper from the native array, wrapping every element
				// pointer in a StringPair. It also passes a newly made handle to this catalog and
				// the native add, clear, insert, remove and remove-at delegates.
				TextManagement_getTranslationsCatalog(ref retVal, _sharedPtr);
				/*m:type*/ListWrapper<StringPair>/*m:/type*/ retValVal = retVal.DataAsListStructPtr<StringPair>(
					(nint intptr) => { return new StringPair(intptr);}, CreateNonOwnedSharedPtr(),
					TextManagement_destroyCatalog, TextManagement_addTranslationsCatalog,
					TextManagement_clearTranslationsCatalog, TextManagement_insertTranslationsCatalog,
					TextManagement_removeTranslationsCatalog, TextManagement_removeAtTranslationsCatalog);
				return retValVal;
			}
			set {
				ArrayFromC retVal = new ArrayFromC(0);
				// Each StringPair contributes its SharedPtr, and the native setter receives the
				// full list in one call.
				retVal.ReadFromListStructPtr<StringPair>(value, (StringPair structPtr) => {return structPtr.SharedPtr;});
				TextManagement_setTranslationsCatalog(_sharedPtr, retVal);
				retVal.Dispose();
			}
		}
		public void ResizeTranslations(int newSize) {
			// Changes the native list length directly, without going through a ListWrapper.
			TextManagement_resizeTranslationsCatalog(_sharedPtr, newSize);
		}
		/*$else _translations.readstatus=pointer*/
		/*$endif _translations.readstatus*/
		/*$endif _translations.real*/



				/*$endif fields*/

            /*$if functions*/
                public void DefaultCatalog()
		{
/*$if defproc.create _translations.list*/
		    List<StringPair> DefaultCatalog____Translations = new List<StringPair>();

		    // The empty list is assigned through the setter, so a catalog built by the default
		    // constructor starts with an empty native translations list.
		    _translations = DefaultCatalog____Translations;
/*$endif defproc.create _translations.list*/
		}


				public Catalog(string name) : this()
				{
					// this() runs first, so the native object exists and DefaultCatalog has
					// already emptied the translations before the name is written.
					_name = name;
				}
				public Catalog(string name, bool versatile) : this(name)
				{
					// Order of effects is create, defaults, name, then versatile, because this
					// chains to Catalog(string).
					_versatile = versatile;
				}

				public void Add(StringPair entry)
				{
					// Read-modify-write: the list is copied into a managed List, changed and
					// written back in full, so each Add costs one native read and one native write
					// of the whole list.
					List<StringPair> temp_items = _translations.ToList();
					temp_items.Add(entry);
					_translations = temp_items;
				}
                public bool Remove(StringPair entry)
                {
                    List<StringPair> temp_items = _translations.ToList();
                    // Only the first element List<T>.Remove treats as equal is dropped; the list
                    // is written back even when nothing was removed and false is returned.
                    bool ret = temp_items.Remove(entry);
                    _translations = temp_items;
                    return ret;
                }

                public void CopyFrom(Catalog catalog)
				{
					// Replaces this catalog's translations with the MakeClone result of each
					// source pair, keeping their order; name, original name and versatile flag
					// stay unchanged. Example: copying from a catalog with 3 pairs leaves this one
					// with exactly those 3 cloned pairs, whatever it held before.
					_translations = catalog._translations.Select((StringPair pair) => { return pair.MakeClone(); }).ToList();
				}


				public Catalog Clone(string newName, bool versatile)
				{
					// The new catalog starts with empty translations from DefaultCatalog, which
					// CopyFrom then overwrites; _originalName is not taken from this catalog.
					Catalog clone = new Catalog(newName, versatile);
					clone.CopyFrom(this);
					return clone;
				}

				public StringPair Find(string key)
                {
					// Linear scan in list order using ordinal, case-sensitive string ==; the first
					// matching key wins, and null means no pair matched.
					foreach (StringPair pair in _translations)
						if (pair._key == key)
							return pair;
					return null;
                }

				public StringPair FindByValue(string value)
				{
					// Same scan as Find but on _value; when several pairs share a value, only the
					// earliest is returned.
					foreach (StringPair pair in _translations)
						if (pair._value == value)
							return pair;
					return null;
				}

				/* Implement Equals - this must be done by hand if there are any shared pointers involved */
                public bool Equals(Catalog other)
                {

			// _name is a vector
			if (!_name.Equals(other._name)) return false;


			// _originalName is a vector
			if (!_originalName.Equals(other._originalName)) return false;


			// _versatile is a non-class
			/*$if _versatile.real*/
			/*$if _versatile.readstatus=pointer*/
			if (!_versatile.Equals(other._versatile)) return false;
			/*$else _versatile.readstatus=pointer*/
			/*$endif _versatile.readstatus*/
			/*$endif _versatile.real*/



			// _translations is a vector
			/*$if _translations.real*/
			/*$if _translations.readstatus=pointer*/
			if (!_translations.Equals(other._translations)) return false;
			/*$else _translations.readstatus=pointer*/
			/*$endif _translations.readstatus*/
			/*$endif _translations.real*/



                    return true;
                }

                /* Implement Clone */
                public Catalog MakeClone()
                {
                    // A zero handle yields null instead of a clone, which Clone passes on
                    // unchanged.
                    if (_sharedPtr == IntPtr.Zero)
                        return null;
                    // Goes through the pointer constructor, so neither DefaultObject nor
                    // DefaultCatalog runs and the clone's content comes wholly from the native
                    // copy.
                    return new Catalog(TextManagement_makeCloneCatalog(_sharedPtr));
                }

				/* MemberwiseClone is forbidden */
				private object MemberwiseClone()
				{
					// Any call to MemberwiseClone from inside this class throws; a memberwise copy
					// would share _sharedPtr, letting two finalizers destroy one handle.
					throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
				}

				/* Implement ICloneable interface */
				public object Clone()
				{
					return MakeClone();
				}


                /* Create empty shared pointer */
                public static nint CreateNonOwnedEmptySharedPtr()
                {
                    // Static: yields a native empty handle without touching any instance.
                    return TextManagement_makeEmptySharedPtrCatalog();
                }

                /* default constructor */
                public Catalog()
                {
                    // The native object must exist before the default procedures run, since their
                    // property writes go through _sharedPtr.
                    _sharedPtr = TextManagement_makeCatalog();
                    // GetMethod(string) finds public methods only; a missing one yields null and
                    // is skipped, and DefaultObject runs before DefaultCatalog.
                    System.Reflection.MethodInfo defproc = this.GetType().GetMethod("DefaultObject");
                    if (defproc != null)
                        defproc.Invoke(this, null);
                    defproc = this.GetType().GetMethod("DefaultCatalog");
                    if (defproc != null)
                        defproc.Invoke(this, null);
                }
                /* object from shared pointer */
                public Catalog(nint psharedptr)
                {
                    // The handle is adopted as given with no default procedures, and the finalizer
                    // later destroys it, so pass a handle this instance may own.
                    _sharedPtr = psharedptr;
                }

                /* create non-owned shared pointer to this object */
                public nint CreateNonOwnedSharedPtr()
                {
                    // A zero handle gives zero back without calling native code.
                    if (_sharedPtr != IntPtr.Zero)
                    {
                        return TextManagement_makeCopyCatalog(_sharedPtr);
                    }
                    return IntPtr.Zero;
                }
                /* returns true if shared pointer points to null */
                public static bool IsEmptySharedPtr(nint psharedptr)
                {
                    // Zero short-circuits, so the native check only ever receives non-zero
                    // handles.
                    return (psharedptr == IntPtr.Zero || TextManagement_isEmptySharedPtrCatalog(psharedptr));
                }
                /* destroy the shared pointer instance */
                public static void DestroySharedPtr(nint psharedptr)
                {
                    // A zero handle is ignored.
                    if (psharedptr != IntPtr.Zero)
                    {
                        TextManagement_destroyCatalog(psharedptr);
                    }
                }

                /* Garbage-collected destructor */
			    ~Catalog()
			    {
			        // The handle is zeroed right after destruction inside the lock, so the destroy
			        // call runs at most once per instance.
			        lock (this)
			        {
				        if (_sharedPtr != IntPtr.Zero)
				        {
					        TextManagement_destroyCatalog(_sharedPtr);
					        _sharedPtr = IntPtr.Zero;
				        }
			        }
			    }
			/*$endif functions*/
        }
    }
}
}
