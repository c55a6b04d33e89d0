/*
 * Wraps two native page objects from dkse-x64.dll, a page with an index and a list of layer string
 * pairs and a list of such pages, each reached through an opaque handle. Each wrapper owns the
 * handle in _sharedPtr and its finalizer destroys it, so no two wrappers may hold the same handle.
 * New handles come from MakeClone, CreateNonOwnedSharedPtr or CreateNonOwnedEmptySharedPtr. Each
 * get of a collection property builds a fresh ListWrapper over the native array, and each set
 * sends the whole list back in one native call. Scalar properties pass straight through to native
 * getters and setters.
 */
using System;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.PDF
{
	#region PageInfo
	/// <summary>
	/// All page data lives on the native side; this object holds only the handle and forwards every
	/// read and write through it.
	/// </summary>
	[Serializable]
	public class PageInfo: IEquatable<PageInfo>, IHasSharedPtr, ICloneable
	{
		/// <summary>
		/// Owned handle, Zero after the finalizer has run or when the IntPtr constructor was given
		/// Zero. MakeClone and CreateNonOwnedSharedPtr test it for Zero; the properties pass it on
		/// as it is.
		/// </summary>
		protected System.IntPtr _sharedPtr;

		#region DllImport
		/// <summary>
		/// Each import takes the page handle as its first argument. The Layers add, clear, insert,
		/// remove and removeAt imports are also handed to ListWrapper as delegates in the Layers
		/// getter.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static System.IntPtr PDF_makePageInfo();
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static System.IntPtr PDF_makeCopyPageInfo(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static System.IntPtr PDF_makeClonePageInfo(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static System.IntPtr PDF_makeEmptySharedPtrPageInfo();
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static bool PDF_isEmptySharedPtrPageInfo(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static void PDF_destroyPageInfo(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static int PDF_getIndexPageInfo(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static void PDF_setIndexPageInfo(System.IntPtr ptr, int Index);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static void PDF_resizeLayersPageInfo(System.IntPtr ptr, int newSize);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static void PDF_addLayersPageInfo(System.IntPtr ptr, System.IntPtr objSharedPtr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static void PDF_clearLayersPageInfo(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static void PDF_insertLayersPageInfo(System.IntPtr ptr, int idx, System.IntPtr objSharedPtr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static bool PDF_removeLayersPageInfo(System.IntPtr ptr, System.IntPtr objSharedPtr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static void PDF_removeAtLayersPageInfo(System.IntPtr ptr, int idx);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static void PDF_getLayersPageInfo(ref ArrayFromC retVal, System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static void PDF_setLayersPageInfo(System.IntPtr ptr, ArrayFromC Layers);
		#endregion

		/// <summary>
		/// Compares Index, then Layers through ListWrapper.Equals, reading both from native code on
		/// each call. other must not be null, because its properties are read directly.
		/// </summary>
		public bool Equals(PageInfo other)
		{
			if (!this.Index.Equals(other.Index)) return false;
			if (!this.Layers.Equals(other.Layers)) return false;
			return true;
		}

public PageInfo MakeClone()
		{
			// A wrapper whose handle is Zero yields null instead of calling native code.
			if (this._sharedPtr == System.IntPtr.Zero) return null;
			// The new wrapper takes ownership of the cloned handle, so its finalizer destroys that
			// handle independently of this one.
			return new PageInfo(PDF_makeClonePageInfo(this._sharedPtr));
		}

		/// <summary>
		/// Hides object.MemberwiseClone inside this class. A field copy would give two wrappers the
		/// same handle, and both finalizers would destroy it.
		/// </summary>
		private object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		public object Clone()
		{
			return this.MakeClone();
		}

		/// <summary>
		/// The returned handle belongs to no wrapper: the caller must either pass it to
		/// DestroySharedPtr or hand it to PageInfo(IntPtr), which then owns it.
		/// </summary>
		public static System.IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return PDF_makeEmptySharedPtrPageInfo();
		}

		public PageInfo()
		{
			this._sharedPtr = PDF_makePageInfo();
			// GetType gives the runtime type, so a public method named DefaultPageInfo on this
			// class or a subclass is found by name. It is invoked with no arguments after the
			// native object exists, so it can set properties. If no such method exists, nothing
			// happens.
			var construct = this.GetType().GetMethod("DefaultPageInfo");
			if(construct != null) construct.Invoke(this,null);
		}
		
		/// <summary>
		/// Adopts psharedptr without copying it. The finalizer will destroy it, so the caller must
		/// not destroy it or give it to another wrapper.
		/// </summary>
		public PageInfo(System.IntPtr psharedptr)
		{
			this._sharedPtr = psharedptr;
		}
		
		/// <summary>
		/// Returns a second handle from PDF_makeCopyPageInfo, which the caller must release through
		/// DestroySharedPtr. It returns Zero when this wrapper has no handle.
		/// </summary>
		public System.IntPtr CreateNonOwnedSharedPtr()
		{
			if (this._sharedPtr != System.IntPtr.Zero)
				return PDF_makeCopyPageInfo(this._sharedPtr);
			return System.IntPtr.Zero;
		}
		
		
		public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
		{
			// Zero counts as empty without calling native code.
			if (psharedptr == System.IntPtr.Zero) return true;
			return PDF_isEmptySharedPtrPageInfo(psharedptr);
		}
		
		public static void DestroySharedPtr(System.IntPtr psharedptr)
		{
			// Zero is ignored, so passing the result of CreateNonOwnedSharedPtr on an empty
			// wrapper is harmless.
			if (psharedptr != System.IntPtr.Zero)
				PDF_destroyPageInfo(psharedptr);
		}

		~PageInfo()
		{
			// Locks the instance and sets the handle to Zero after destroying it, so a second run
			// finds Zero and skips the native destroy.
			lock(this)
			{
				if(_sharedPtr != System.IntPtr.Zero)
				{
					PDF_destroyPageInfo(_sharedPtr);
					_sharedPtr = System.IntPtr.Zero;
				}
			}
		}

		/// <summary>
		/// Returns the owned handle itself, not a copy. It stays valid only while this wrapper is
		/// alive, and the caller must not destroy it.
		/// </summary>
		public System.IntPtr SharedPtr
        {
		    get => this._sharedPtr;
        }


		public int Index
		{
			get
			{
				return PDF_getIndexPageInfo(this._sharedPtr);
			}
			set
			{
				PDF_setIndexPageInfo(this._sharedPtr, value);
			}
		}
		

		public ListWrapper<Fensarex.StrakonInterfaces.TextManagement.StringPair> Layers
		{
			get
			{
				// The struct starts empty, and the native getter fills it through the ref
				// argument.
				ArrayFromC tempValue = new ArrayFromC(0);
				PDF_getLayersPageInfo(ref tempValue, this._sharedPtr);
				// Each element handle becomes a StringPair through the lambda. The ListWrapper
				// also gets a fresh handle from CreateNonOwnedSharedPtr, with PDF_destroyPageInfo
				// and the native list functions, rather than this object's _sharedPtr. Two reads
				// give two separate wrappers.
				return ArrayFromCSpecialization.DataAsListStructPtr<Fensarex.StrakonInterfaces.TextManagement.StringPair>(tempValue, intptr => new Fensarex.StrakonInterfaces.TextManagement.StringPair(intptr), 
					this.CreateNonOwnedSharedPtr(), PDF_destroyPageInfo, 
					PDF_addLayersPageInfo, PDF_clearLayersPageInfo, 
					PDF_insertLayersPageInfo,PDF_removeLayersPageInfo, PDF_removeAtLayersPageInfo);
			}
			set
			{
				ArrayFromC tempValue = new ArrayFromC(0);
				// Each element contributes its own SharedPtr, so the native setter receives
				// handles that the element wrappers still own.
				ArrayFromCSpecialization.ReadFromListStructPtr<Fensarex.StrakonInterfaces.TextManagement.StringPair>(ref tempValue, value, structPtr => structPtr.SharedPtr);
				PDF_setLayersPageInfo(this._sharedPtr, tempValue);
				// Disposed only after PDF_setLayersPageInfo has returned, so the array stays valid
				// for the whole native call.
				tempValue.Dispose();
			}
		}

		/// <summary>
		/// Changes the native layer count directly. Any ListWrapper obtained earlier from Layers is
		/// not rebuilt.
		/// </summary>
		public void ResizeLayers(int newSize)
		{
			PDF_resizeLayersPageInfo(this._sharedPtr, newSize);
		}

    }
	
	#endregion PageInfo
	
	#region PageInfoList
	/// <summary>
	/// Same ownership pattern as PageInfo, for a native list of pages. The list exposes only its
	/// Pages collection.
	/// </summary>
	[Serializable]
	public class PageInfoList: IEquatable<PageInfoList>, IHasSharedPtr, ICloneable
	{
		protected System.IntPtr _sharedPtr;

		#region DllImport
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static System.IntPtr PDF_makePageInfoList();
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static System.IntPtr PDF_makeCopyPageInfoList(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static System.IntPtr PDF_makeClonePageInfoList(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static System.IntPtr PDF_makeEmptySharedPtrPageInfoList();
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static bool PDF_isEmptySharedPtrPageInfoList(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static void PDF_destroyPageInfoList(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static void PDF_resizePagesPageInfoList(System.IntPtr ptr, int newSize);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static void PDF_addPagesPageInfoList(System.IntPtr ptr, System.IntPtr objSharedPtr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static void PDF_clearPagesPageInfoList(System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static void PDF_insertPagesPageInfoList(System.IntPtr ptr, int idx, System.IntPtr objSharedPtr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static bool PDF_removePagesPageInfoList(System.IntPtr ptr, System.IntPtr objSharedPtr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static void PDF_removeAtPagesPageInfoList(System.IntPtr ptr, int idx);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static void PDF_getPagesPageInfoList(ref ArrayFromC retVal, System.IntPtr ptr);
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		private extern static void PDF_setPagesPageInfoList(System.IntPtr ptr, ArrayFromC Pages);
		#endregion

		/// <summary>
		/// Equality rests entirely on ListWrapper.Equals over two freshly read Pages wrappers.
		/// other must not be null.
		/// </summary>
		public bool Equals(PageInfoList other)
		{
			if (!this.Pages.Equals(other.Pages)) return false;
			return true;
		}

public PageInfoList MakeClone()
		{
			// A Zero handle yields null; otherwise the new wrapper owns the cloned handle.
			if (this._sharedPtr == System.IntPtr.Zero) return null;
			return new PageInfoList(PDF_makeClonePageInfoList(this._sharedPtr));
		}

		/// <summary>
		/// Blocks field copies inside this class, since two wrappers sharing one handle would each
		/// destroy it in their finalizers.
		/// </summary>
		private object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		public object Clone()
		{
			return this.MakeClone();
		}

		public static System.IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return PDF_makeEmptySharedPtrPageInfoList();
		}

		public PageInfoList()
		{
			this._sharedPtr = PDF_makePageInfoList();
			// Runs a public method named DefaultPageInfoList on the runtime type, if one exists,
			// once the native list has been created.
			var construct = this.GetType().GetMethod("DefaultPageInfoList");
			if(construct != null) construct.Invoke(this,null);
		}
		
		/// <summary>
		/// Takes ownership of psharedptr; the finalizer destroys it later.
		/// </summary>
		public PageInfoList(System.IntPtr psharedptr)
		{
			this._sharedPtr = psharedptr;
		}
		
		public System.IntPtr CreateNonOwnedSharedPtr()
		{
			// The copy belongs to the caller, who must release it with DestroySharedPtr. An empty
			// wrapper returns Zero.
			if (this._sharedPtr != System.IntPtr.Zero)
				return PDF_makeCopyPageInfoList(this._sharedPtr);
			return System.IntPtr.Zero;
		}
		
		
		public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
		{
			if (psharedptr == System.IntPtr.Zero) return true;
			return PDF_isEmptySharedPtrPageInfoList(psharedptr);
		}
		
		public static void DestroySharedPtr(System.IntPtr psharedptr)
		{
			if (psharedptr != System.IntPtr.Zero)
				PDF_destroyPageInfoList(psharedptr);
		}

		/// <summary>
		/// Destroys the handle at most once; the handle is set to Zero afterwards under the lock.
		/// </summary>
		~PageInfoList()
		{
			lock(this)
			{
				if(_sharedPtr != System.IntPtr.Zero)
				{
					PDF_destroyPageInfoList(_sharedPtr);
					_sharedPtr = System.IntPtr.Zero;
				}
			}
		}

		public System.IntPtr SharedPtr
        {
		    get => this._sharedPtr;
        }


		public ListWrapper<PageInfo> Pages
		{
			get
			{
				ArrayFromC tempValue = new ArrayFromC(0);
				PDF_getPagesPageInfoList(ref tempValue, this._sharedPtr);
				// Each element handle is wrapped as a new PageInfo through its IntPtr constructor,
				// so every element wrapper owns the handle it receives. The list wrapper gets its
				// own copy of this list's handle, with PDF_destroyPageInfoList and the native
				// Pages functions.
				return ArrayFromCSpecialization.DataAsListStructPtr<PageInfo>(tempValue, intptr => new PageInfo(intptr), 
					this.CreateNonOwnedSharedPtr(), PDF_destroyPageInfoList, 
					PDF_addPagesPageInfoList, PDF_clearPagesPageInfoList, 
					PDF_insertPagesPageInfoList,PDF_removePagesPageInfoList, PDF_removeAtPagesPageInfoList);
			}
			set
			{
				ArrayFromC tempValue = new ArrayFromC(0);
				// The pages' own SharedPtr handles go into the array without being copied, so
				// those PageInfo objects must stay alive until the native call returns.
				ArrayFromCSpecialization.ReadFromListStructPtr<PageInfo>(ref tempValue, value, structPtr => structPtr.SharedPtr);
				PDF_setPagesPageInfoList(this._sharedPtr, tempValue);
				tempValue.Dispose();
			}
		}

		/// <summary>
		/// Resizes the native page list in place. Wrappers obtained earlier from Pages are not
		/// updated.
		/// </summary>
		public void ResizePages(int newSize)
		{
			PDF_resizePagesPageInfoList(this._sharedPtr, newSize);
		}

    }
	
	#endregion PageInfoList

}
