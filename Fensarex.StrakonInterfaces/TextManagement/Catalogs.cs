/*
 * Wraps a native collection of Catalog objects together with a selected catalog, a
 * fixedSymbolNames flag and three strings: window title, key and value. Each one is read and
 * written through native calls on a handle this class keeps in its own _sharedPtr. Elements and
 * the selection come back as Catalog wrappers built around native pointers, so every read makes
 * new wrapper objects rather than returning cached ones. Add and Remove copy the item list, edit
 * it in managed memory and write it back whole. Construction, cloning and finalization use the
 * same handle lifecycle as Catalog, but the default constructor looks only for DefaultCatalogs.
 */
using Fensarex.StrakonInterfaces.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Fensarex
{
	namespace StrakonInterfaces
	{
		namespace TextManagement
		{
            [Serializable]
            public class Catalogs : IEquatable<Catalogs>, IHasSharedPtr, ICloneable
            {
                /// <summary>
                /// Native handle; zero means no native object. It is exposed read-only through
                /// SharedPtr and destroyed by the finalizer.
                /// </summary>
                protected nint _sharedPtr;

                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet=CharSet.Unicode)]
                private static extern nint TextManagement_makeCatalogs();
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern nint TextManagement_makeCopyCatalogs(nint ptr);
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern nint TextManagement_makeCloneCatalogs(nint ptr);
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern nint TextManagement_makeEmptySharedPtrCatalogs();
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern bool TextManagement_isEmptySharedPtrCatalogs(nint ptr);
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern void TextManagement_destroyCatalogs(nint ptr);

                /// <summary>
                /// The selection is exchanged as a raw Catalog handle rather than through
                /// ArrayFromC, with zero standing for no selection.
                /// </summary>
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern nint TextManagement_getSelectedCatalogs(nint ptr);
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern void TextManagement_setSelectedCatalogs(nint ptr, nint _selected);

                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern bool TextManagement_getFixedSymbolNamesCatalogs(nint ptr);
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern void TextManagement_setFixedSymbolNamesCatalogs(nint ptr, bool _fixedSymbolNames);

                /// <summary>
                /// The item list entry points are passed as delegates to DataAsListStructPtr in the
                /// _items getter; resize is reached only through ResizeItems.
                /// </summary>
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern void TextManagement_resizeItemsCatalogs(nint ptr, int newSize);
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern void TextManagement_addItemsCatalogs(nint ptr, nint objSharedPtr);
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern void TextManagement_clearItemsCatalogs(nint ptr);
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern void TextManagement_insertItemsCatalogs(nint ptr, int idx, nint objSharedPtr);
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern bool TextManagement_removeItemsCatalogs(nint ptr, nint objSharedPtr);
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern void TextManagement_removeAtItemsCatalogs(nint ptr, int idx);
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern void TextManagement_getItemsCatalogs(ref ArrayFromC retVal, nint ptr);
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern void TextManagement_setItemsCatalogs(nint ptr, ArrayFromC _items);

                /// <summary>
                /// Window title, key and value use the same ArrayFromC string exchange as the
                /// Catalog name.
                /// </summary>
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern void TextManagement_getWindowTitleCatalogs(ref ArrayFromC retVal, nint ptr);
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern void TextManagement_setWindowTitleCatalogs(nint ptr, ArrayFromC _windowTitle);

                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern void TextManagement_getKeyCatalogs(ref ArrayFromC retVal, nint ptr);
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern void TextManagement_setKeyCatalogs(nint ptr, ArrayFromC _key);

                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern void TextManagement_getValueCatalogs(ref ArrayFromC retVal, nint ptr);
                [DllImport("dkse-x64.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
                private static extern void TextManagement_setValueCatalogs(nint ptr, ArrayFromC _value);

    
                // class member definitions
                /*$if fields*/
		// _selected is a class
		/*$if _selected.real*/
		/*$if _selected.readstatus=pointer*/
		public /*m:type*/Catalog/*m:/type*/ /*m:hide*/_selected/*m:/hide*/ {
			get {
		        nint retValSharedPtr = TextManagement_getSelectedCatalogs(_sharedPtr);
		        // A zero handle from native code means nothing is selected and maps to null.
		        if (retValSharedPtr == IntPtr.Zero) return null;
		        /*m:type*/Catalog/*m:/type*/ retVal = new /*m:type*/Catalog/*m:/type*/(retValSharedPtr);
				return retVal;
			}
			set {
				// null clears the selection by sending a zero handle.
				if (value == null) {
					TextManagement_setSelectedCatalogs(_sharedPtr, IntPtr.Zero);
				} else {
					// A non-null catalog is identified to native code by its SharedPtr.
					TextManagement_setSelectedCatalogs(_sharedPtr, value.SharedPtr);
				}
			}
		}
		/*$else _selected.readstatus=pointer*/
		/*$endif _selected.readstatus*/
		/*$endif _selected.real*/


		// _fixedSymbolNames is a non-class
		/*$if _fixedSymbolNames.real*/
		/*$if _fixedSymbolNames.readstatus=pointer*/
		public /*m:type*/bool/*m:/type*/ /*m:hide*/_fixedSymbolNames/*m:/hide*/ {
			get {
				/*m:type*/bool/*m:/type*/ retVal = TextManagement_getFixedSymbolNamesCatalogs(_sharedPtr);
				return retVal;
			}
			set {
				TextManagement_setFixedSymbolNamesCatalogs(_sharedPtr, value);
			}
		}
		/*$else _fixedSymbolNames.readstatus=pointer*/
		/*$endif _fixedSymbolNames.readstatus*/
		/*$endif _fixedSymbolNames.real*/



		// _items is a vector
		/*$if _items.real*/
		/*$if _items.readstatus=pointer*/
		public /*m:type*/ListWrapper<Catalog>/*m:/type*/ _items {
			get  {
				ArrayFromC retVal = new ArrayFromC(0);
				// Each read builds a new ListWrapper whose elements are new Catalog wrappers
				// around the native element pointers. It also receives a newly made handle to this
				// collection and the native add, clear, insert, remove and remove-at delegates.
				TextManagement_getItemsCatalogs(ref retVal, _sharedPtr);
				/*m:type*/ListWrapper<Catalog>/*m:/type*/ retValVal = retVal.DataAsListStructPtr<Catalog>(
					(nint intptr) => { return new Catalog(intptr);}, CreateNonOwnedSharedPtr(),
					TextManagement_destroyCatalogs, TextManagement_addItemsCatalogs,
					TextManagement_clearItemsCatalogs, TextManagement_insertItemsCatalogs,
					TextManagement_removeItemsCatalogs, TextManagement_removeAtItemsCatalogs);
				return retValVal;
			}
			set {
				ArrayFromC retVal = new ArrayFromC(0);
				// Each Catalog contributes its SharedPtr, and the native setter receives the whole
				// list in one call.
				retVal.ReadFromListStructPtr<Catalog>(value, (Catalog structPtr) => {return structPtr.SharedPtr;});
				TextManagement_setItemsCatalogs(_sharedPtr, retVal);
				retVal.Dispose();
			}
		}
		public void ResizeItems(int newSize) {
			// Changes the native item count directly, without going through a ListWrapper.
			TextManagement_resizeItemsCatalogs(_sharedPtr, newSize);
		}
		/*$else _items.readstatus=pointer*/
		/*$endif _items.readstatus*/
		/*$endif _items.real*/


		// _windowTitle is a vector
		/*$if _windowTitle.real*/
		/*$if _windowTitle.readstatus=pointer*/
		public /*m:type*/string/*m:/type*/ _windowTitle {
			get {
				// A zero-length ArrayFromC is filled by native code and converted to a string;
				// every read calls native code again.
				ArrayFromC retVal = new ArrayFromC(0);
				TextManagement_getWindowTitleCatalogs(ref retVal, _sharedPtr);
				/*m:type*/string/*m:/type*/ retValVal = retVal.DataAsString(() => _windowTitle);
				return retValVal;
			}
			set {
				// The string is copied into a temporary ArrayFromC that is disposed once the
				// native setter returns.
				ArrayFromC retVal = new ArrayFromC(0);
				retVal.ReadFrom(value);
				TextManagement_setWindowTitleCatalogs(_sharedPtr, retVal);
				retVal.Dispose();
			}
		}
		/*$else _windowTitle.readstatus=pointer*/
		/*$endif _windowTitle.readstatus*/
		/*$endif _windowTitle.real*/


		// _key is a vector
		/*$if _key.real*/
		/*$if _key.readstatus=pointer*/
		public /*m:type*/string/*m:/type*/ _key {
			get {
				// Same get pattern as _windowTitle, against the key entry points.
				ArrayFromC retVal = new ArrayFromC(0);
				TextManagement_getKeyCatalogs(ref retVal, _sharedPtr);
				/*m:type*/string/*m:/type*/ retValVal = retVal.DataAsString(() => _key);
				return retValVal;
			}
			set {
				// Same temporary-buffer set pattern as _windowTitle.
				ArrayFromC retVal = new ArrayFromC(0);
				retVal.ReadFrom(value);
				TextManagement_setKeyCatalogs(_sharedPtr, retVal);
				retVal.Dispose();
			}
		}
		/*$else _key.readstatus=pointer*/
		/*$endif _key.readstatus*/
		/*$endif _key.real*/


		// _value is a vector
		/*$if _value.real*/
		/*$if _value.readstatus=pointer*/
		public /*m:type*/string/*m:/type*/ _value {
			get {
				// Same get pattern as _windowTitle, against the value entry points.
				ArrayFromC retVal = new ArrayFromC(0);
				TextManagement_getValueCatalogs(ref retVal, _sharedPtr);
				/*m:type*/string/*m:/type*/ retValVal = retVal.DataAsString(() => _value);
				return retValVal;
			}
			set {
				// Same temporary-buffer set pattern as _windowTitle.
				ArrayFromC retVal = new ArrayFromC(0);
				retVal.ReadFrom(value);
				TextManagement_setValueCatalogs(_sharedPtr, retVal);
				retVal.Dispose();
			}
		}
		/*$else _value.readstatus=pointer*/
		/*$endif _value.readstatus*/
		/*$endif _value.real*/


		/*$endif fields*/

		/*$if functions*/
                public void DefaultCatalogs()
                {
                }

                public void Add(Catalog catalog)
                {
                    // Read-modify-write: one native read of the full item list, a managed append,
                    // then one native write of the full list.
                    List<Catalog> temp_items = _items.ToList();
                    temp_items.Add(catalog);
                    _items = temp_items;
                }
                public bool Remove(Catalog catalog)
                {
                    List<Catalog> temp_items = _items.ToList();
                    // Catalog implements IEquatable<Catalog>, so List<T>.Remove uses
                    // Catalog.Equals and drops the first catalog whose name, original name, flag
                    // and translations compare equal, even if it is a different native object.
                    // Example: with two separate catalogs holding identical content, removing the
                    // second removes whichever comes first.
                    bool ret = temp_items.Remove(catalog);
                    _items = temp_items;
                    // false when no equal catalog was found; the list has been written back either
                    // way.
                    return ret;
                }

                /* Implement Equals - this must be done by hand if there are any shared pointers involved */
                public bool Equals(Catalogs other)
                {

			// _selected is a class
			/*$if _selected.real*/
			/*$if _selected.readstatus=pointer*/
			if ((_selected == null) != (other._selected == null)) return false;
			// Reached with both sides non-null only after the line above has rejected the case
			// where exactly one is null. Each _selected read creates a fresh wrapper, so the
			// comparison is by content through Catalog.Equals, never by reference.
			if (_selected != null && other._selected != null && !_selected.Equals(other._selected)) return false;
			/*$else _selected.readstatus=pointer*/
			/*$endif _selected.readstatus*/
			/*$endif _selected.real*/


			// _fixedSymbolNames is a non-class
			/*$if _fixedSymbolNames.real*/
			/*$if _fixedSymbolNames.readstatus=pointer*/
			if (!_fixedSymbolNames.Equals(other._fixedSymbolNames)) return false;
			/*$else _fixedSymbolNames.readstatus=pointer*/
			/*$endif _fixedSymbolNames.readstatus*/
			/*$endif _fixedSymbolNames.real*/



			// _items is a vector
			/*$if _items.real*/
			/*$if _items.readstatus=pointer*/
			if (!_items.Equals(other._items)) return false;
			/*$else _items.readstatus=pointer*/
			/*$endif _items.readstatus*/
			/*$endif _items.real*/


			// _windowTitle is a vector
			/*$if _windowTitle.real*/
			/*$if _windowTitle.readstatus=pointer*/
			if (!_windowTitle.Equals(other._windowTitle)) return false;
			/*$else _windowTitle.readstatus=pointer*/
			/*$endif _windowTitle.readstatus*/
			/*$endif _windowTitle.real*/


			// _key is a vector
			/*$if _key.real*/
			/*$if _key.readstatus=pointer*/
			if (!_key.Equals(other._key)) return false;
			/*$else _key.readstatus=pointer*/
			/*$endif _key.readstatus*/
			/*$endif _key.real*/


			// _value is a vector
			/*$if _value.real*/
			/*$if _value.readstatus=pointer*/
			if (!_value.Equals(other._value)) return false;
			/*$else _value.readstatus=pointer*/
			/*$endif _value.readstatus*/
			/*$endif _value.real*/


                    return true;
                }

                /* Implement Clone */
                public Catalogs MakeClone()
                {
                    // A zero handle yields null instead of a clone, which Clone passes on
                    // unchanged.
                    if (_sharedPtr == IntPtr.Zero)
                        return null;
			// The pointer constructor is used, so DefaultCatalogs does not run and the clone's
			// content comes wholly from the native copy.
			return new Catalogs(TextManagement_makeCloneCatalogs(_sharedPtr));
		}

		/* MemberwiseClone is forbidden */
		private object MemberwiseClone()
		{
			// Any call to MemberwiseClone from inside this class throws; a memberwise copy would
			// share _sharedPtr, letting two finalizers destroy one handle.
			throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		/* Implement ICloneable interface */
		public object Clone()
		{
			// May return null when this instance's handle is zero.
			return MakeClone();
		}


                /* Create empty shared pointer */
                public static nint CreateNonOwnedEmptySharedPtr()
                {
                    // Static: yields a native empty handle without touching any instance.
                    return TextManagement_makeEmptySharedPtrCatalogs();
                }

                /* default constructor */
                public Catalogs()
                {
                    // The native object is created before DefaultCatalogs runs so that any
                    // property write made there has a handle to act on.
                    _sharedPtr = TextManagement_makeCatalogs();
                    // No DefaultObject lookup happens here. DefaultCatalogs is empty, so a new
                    // collection keeps whatever state native construction gave it.
                    System.Reflection.MethodInfo defproc = this.GetType().GetMethod("DefaultCatalogs");
                    if (defproc != null)
                        defproc.Invoke(this, null);
                }
                /* object from shared pointer */
                public Catalogs(nint psharedptr)
                {
                    // The handle is adopted as given, and the finalizer later destroys it, so pass
                    // a handle this instance may own.
                    _sharedPtr = psharedptr;
                }

                /* create non-owned shared pointer to this object */
                public nint CreateNonOwnedSharedPtr()
                {
                    // A zero handle gives zero back without calling native code; the _items getter
                    // relies on this for the handle it hands to the list wrapper.
                    if (_sharedPtr != IntPtr.Zero)
                    {
                        return TextManagement_makeCopyCatalogs(_sharedPtr);
                    }
                    return IntPtr.Zero;
                }
                /* returns true if shared pointer points to null */
                public static bool IsEmptySharedPtr(nint psharedptr)
                {
                    // Zero short-circuits, so the native check only ever receives non-zero
                    // handles.
                    return (psharedptr == IntPtr.Zero || TextManagement_isEmptySharedPtrCatalogs(psharedptr));
                }
                /* destroy the shared pointer instance */
                public static void DestroySharedPtr(nint psharedptr)
                {
                    // A zero handle is ignored.
                    if (psharedptr != IntPtr.Zero)
                    {
                        TextManagement_destroyCatalogs(psharedptr);
                    }
                }

                /* Garbage-collected destructor */
			    ~Catalogs()
			    {
			        // The handle is zeroed right after destruction inside the lock, so the destroy
			        // call runs at most once per instance.
			        lock (this)
			        {
				        if (_sharedPtr != IntPtr.Zero)
				        {
					        TextManagement_destroyCatalogs(_sharedPtr);
					        _sharedPtr = IntPtr.Zero;
				        }
			        }
			    }

                /// <summary>
                /// Returns the stored handle itself, not a further handle as
                /// CreateNonOwnedSharedPtr does; the _selected setter and ReadFromListStructPtr
                /// callers use this form.
                /// </summary>
                public nint SharedPtr
                {
                    get { return _sharedPtr; }
                }
		/*$endif functions*/
	};
};
};
};
