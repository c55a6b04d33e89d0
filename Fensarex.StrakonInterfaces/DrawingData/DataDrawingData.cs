/*
 * Wraps native drawing-data objects (settings, levels, level sources and a list of levels) that
 * live in a native library behind opaque handles. Each property get or set calls the library
 * directly, so no values are cached on the managed side. Each wrapper owns one handle: the default
 * constructor asks the library for a new object, the IntPtr constructor adopts a handle supplied
 * by the caller, and the finalizer destroys it. Strings and lists cross the boundary in ArrayFromC
 * buffers, which the library fills on reads and which are built from managed values on writes.
 * Cloning goes through the library's clone function, and static helpers let callers test or
 * release raw handles they hold themselves.
 */
using System;
using System.Runtime.InteropServices;

using Fensarex.StrakonInterfaces.Core;
using NUnit.Framework;

namespace Fensarex.StrakonInterfaces.DrawingData
{
	#region Settings
	/// <summary>
	/// Holds three boolean flags in a native settings object, reached through the handle in
	/// _sharedPtr.
	/// </summary>
	[Serializable]
	public class Settings : IEquatable<Settings>, IHasSharedPtr, ICloneable
	{
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeSettings();

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeCopySettings(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeCloneSettings(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeEmptySharedPtrSettings();

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern bool DrawingData_isEmptySharedPtrSettings(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DrawingData_destroySettings(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern  bool DrawingData_getSaveModelRefSettings(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern  void DrawingData_setSaveModelRefSettings(IntPtr ptr, bool SaveModelRef);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern  bool DrawingData_getShopDrawingCountSettings(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern  void DrawingData_setShopDrawingCountSettings(IntPtr ptr, bool ShopDrawingCount);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern  bool DrawingData_getProductionQtyEqQtySettings(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern  void DrawingData_setProductionQtyEqQtySettings(IntPtr ptr, bool ProductionQtyEqQty);

		/// <summary>
		/// Handle owned by this wrapper: it is released in the finalizer and then zeroed, so a zero
		/// value means there is nothing left to destroy.
		/// </summary>
		protected IntPtr _sharedPtr;

		/// <summary>
		/// Compares the three flags one by one, reading each from the native object on both sides,
		/// and returns false at the first mismatch.
		/// </summary>
		public bool Equals(Settings other)
		{
			if(!this.SaveModelRef.Equals(other.SaveModelRef))
				return false;
			if(!this.ShopDrawingCount.Equals(other.ShopDrawingCount))
				return false;
			if(!this.ProductionQtyEqQty.Equals(other.ProductionQtyEqQty))
				return false;
			return true;
		}

		/// <summary>
		/// Returns null when this wrapper has no handle. Otherwise the library's clone result is
		/// adopted by a new Settings, which then owns and finalizes it independently of this one.
		/// </summary>
		public Settings MakeClone()
		{
			if(_sharedPtr==IntPtr.Zero) return null;
			return new Settings(DrawingData_makeCloneSettings(_sharedPtr));
		}

		/// <summary>
		/// Hides the inherited MemberwiseClone inside this class and throws instead. A
		/// field-by-field copy would give two wrappers the same handle, and both finalizers would
		/// then destroy it.
		/// </summary>
		private object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		/// <summary>
		/// Satisfies ICloneable by delegating to MakeClone, so it can also return null when there
		/// is no handle.
		/// </summary>
		public object Clone()
		{
			return this.MakeClone();
		}

		/// <summary>
		/// Returns a raw handle from the library without wrapping it, so no finalizer covers it;
		/// the caller must release it with DestroySharedPtr or hand it to the IntPtr constructor.
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DrawingData_makeEmptySharedPtrSettings();
		}

		/// <summary>
		/// After the native object exists, reflection looks for a public parameterless method named
		/// DefaultSettings on the runtime type, which can be a subclass, and runs it to apply
		/// default values. If no such method exists, the library's own initial values stay.
		/// </summary>
		public Settings()
		{
			_sharedPtr=DrawingData_makeSettings();
			System.Reflection.MethodInfo pMethInf = this.GetType().GetMethod("DefaultSettings");
			if(pMethInf != null)
				pMethInf.Invoke(this, null);
		}

		/// <summary>
		/// Adopts the given handle with no copy, so this wrapper's finalizer will destroy it; the
		/// same handle must not also be released elsewhere or adopted by a second wrapper.
		/// </summary>
		public Settings(IntPtr psharedptr)
		{
			_sharedPtr=psharedptr;
		}

		/// <summary>
		/// Returns a new handle made by the library's copy function, which the caller owns; this
		/// wrapper keeps its own handle. Returns IntPtr.Zero when this wrapper has none.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr()
		{
			if(_sharedPtr!=IntPtr.Zero) return DrawingData_makeCopySettings(_sharedPtr);
			return IntPtr.Zero;
		}

		/// <summary>
		/// Zero counts as empty without calling the library; any other handle is passed to the
		/// library to check.
		/// </summary>
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			if(psharedptr==IntPtr.Zero) return true;
			return DrawingData_isEmptySharedPtrSettings(psharedptr);
		}

		/// <summary>
		/// A zero handle is ignored, so passing the result of a failed or empty lookup is harmless.
		/// </summary>
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if(psharedptr==IntPtr.Zero) return;
			DrawingData_destroySettings(psharedptr);
		}

		/// <summary>
		/// Runs on the finalizer thread; the zero check lets the body run more than once without
		/// destroying the handle twice.
		/// </summary>
		~Settings()
		{
			lock(this)
			{
				if(_sharedPtr!=IntPtr.Zero)
				{
					DrawingData_destroySettings(_sharedPtr);
					_sharedPtr=IntPtr.Zero;
				}
			}
		}
		/// <summary>
		/// Exposes the owned handle itself, not a copy, so callers must not destroy it.
		/// </summary>
		public IntPtr SharedPtr{get { return _sharedPtr; }}

		/// <summary>
		/// Each read and write goes straight to the native object; nothing is stored in this class.
		/// </summary>
		public bool SaveModelRef
		{
			get{ return DrawingData_getSaveModelRefSettings( _sharedPtr); }
			set{  DrawingData_setSaveModelRefSettings( _sharedPtr, value); }
		}

		public bool ShopDrawingCount
		{
			get{ return DrawingData_getShopDrawingCountSettings( _sharedPtr); }
			set{  DrawingData_setShopDrawingCountSettings( _sharedPtr, value); }
		}

		public bool ProductionQtyEqQty
		{
			get{ return DrawingData_getProductionQtyEqQtySettings( _sharedPtr); }
			set{  DrawingData_setProductionQtyEqQtySettings( _sharedPtr, value); }
		}
	}
	#endregion

	#region Level
	/// <summary>
	/// A named level with a height and an integer Id, kept in a native object through the handle
	/// field it gets from Core.Object.
	/// </summary>
	[Serializable]
	public class Level : Core.Object,IEquatable<Level>, IHasSharedPtr, ICloneable
	{
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeLevel();

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeCopyLevel(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeCloneLevel(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeEmptySharedPtrLevel();

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern bool DrawingData_isEmptySharedPtrLevel(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DrawingData_destroyLevel(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern  void DrawingData_getNameLevel(ref ArrayFromC retVal, IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern  void DrawingData_setNameLevel(IntPtr ptr, ArrayFromC Name);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern  double DrawingData_getHeightLevel(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern  void DrawingData_setHeightLevel(IntPtr ptr, double Height);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern  Int32 DrawingData_getIdLevel(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern  void DrawingData_setIdLevel(IntPtr ptr, Int32 Id);

		/// <summary>
		/// Name is compared as an exact, case-sensitive string and Height with double.Equals, so
		/// two NaN heights count as equal, while 0.1+0.2 and 0.3 do not.
		/// </summary>
		public bool Equals(Level other)
		{
			if(!this.Name.Equals(other.Name))
				return false;
			if(!this.Height.Equals(other.Height))
				return false;
			if(!this.Id.Equals(other.Id))
				return false;
			return true;
		}

		public Level MakeClone()
		{
			if(_sharedPtr==IntPtr.Zero) return null;
			return new Level(DrawingData_makeCloneLevel(_sharedPtr));
		}

		private object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		public object Clone()
		{
			return this.MakeClone();
		}

		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DrawingData_makeEmptySharedPtrLevel();
		}

		/// <summary>
		/// Defaults run in a fixed order: first a public DefaultObject method if the runtime type
		/// has one, then DefaultLevel. Because DefaultLevel runs second, level-specific defaults
		/// override anything DefaultObject set.
		/// </summary>
		public Level()
		{
			_sharedPtr=DrawingData_makeLevel();
			System.Reflection.MethodInfo pMethInf = this.GetType().GetMethod("DefaultObject");
			if(pMethInf != null)
				pMethInf.Invoke(this, null);
			pMethInf = this.GetType().GetMethod("DefaultLevel");
			if(pMethInf != null)
				pMethInf.Invoke(this, null);
		}

		/// <summary>
		/// Takes ownership of the handle, as the Settings constructor of the same shape does.
		/// </summary>
		public Level(IntPtr psharedptr)
		{
			_sharedPtr=psharedptr;
		}

		public IntPtr CreateNonOwnedSharedPtr()
		{
			if(_sharedPtr!=IntPtr.Zero) return DrawingData_makeCopyLevel(_sharedPtr);
			return IntPtr.Zero;
		}

		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			if(psharedptr==IntPtr.Zero) return true;
			return DrawingData_isEmptySharedPtrLevel(psharedptr);
		}

		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if(psharedptr==IntPtr.Zero) return;
			DrawingData_destroyLevel(psharedptr);
		}

		~Level()
		{
			lock(this)
			{
				if(_sharedPtr!=IntPtr.Zero)
				{
					DrawingData_destroyLevel(_sharedPtr);
					_sharedPtr=IntPtr.Zero;
				}
			}
		}
		public string Name
		{
			// The library fills an empty buffer, which DataAsString then turns into a managed
			// string; this getter receives a fresh string on every read.
			get{ ArrayFromC retVal_arrayfromc = new ArrayFromC(0); DrawingData_getNameLevel(ref retVal_arrayfromc,  _sharedPtr); return ArrayFromCSpecialization.DataAsString(retVal_arrayfromc, ()=>this.Name); }
			// The string is copied into a buffer for the call, and the buffer is disposed right
			// after the library has read it.
			set{ ArrayFromC valuearrayfromc = new ArrayFromC(0); ArrayFromCSpecialization.ReadFrom(ref valuearrayfromc, value); DrawingData_setNameLevel( _sharedPtr, valuearrayfromc); valuearrayfromc.Dispose();}
		}

		public double Height
		{
			get{ return DrawingData_getHeightLevel( _sharedPtr); }
			set{  DrawingData_setHeightLevel( _sharedPtr, value); }
		}

		public int Id
		{
			get{ return DrawingData_getIdLevel( _sharedPtr); }
			set{  DrawingData_setIdLevel( _sharedPtr, value); }
		}
	}
	#endregion

	#region LevelSource
	/// <summary>
	/// Holds a single file path string in a native object; its lifetime and cloning rules are the
	/// same as Level's.
	/// </summary>
	[Serializable]
	public class LevelSource : Core.Object,IEquatable<LevelSource>, IHasSharedPtr, ICloneable
	{
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeLevelSource();

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeCopyLevelSource(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeCloneLevelSource(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeEmptySharedPtrLevelSource();

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern bool DrawingData_isEmptySharedPtrLevelSource(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DrawingData_destroyLevelSource(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern  void DrawingData_getFileLevelSource(ref ArrayFromC retVal, IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern  void DrawingData_setFileLevelSource(IntPtr ptr, ArrayFromC File);

		/// <summary>
		/// Equal only when both File strings match exactly; no other state is compared.
		/// </summary>
		public bool Equals(LevelSource other)
		{
			if(!this.File.Equals(other.File))
				return false;
			return true;
		}

		public LevelSource MakeClone()
		{
			if(_sharedPtr==IntPtr.Zero) return null;
			return new LevelSource(DrawingData_makeCloneLevelSource(_sharedPtr));
		}

		private object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		public object Clone()
		{
			return this.MakeClone();
		}

		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DrawingData_makeEmptySharedPtrLevelSource();
		}

		/// <summary>
		/// Runs DefaultObject and then DefaultLevelSource, in that order, so the second can
		/// override the first.
		/// </summary>
		public LevelSource()
		{
			_sharedPtr=DrawingData_makeLevelSource();
			System.Reflection.MethodInfo pMethInf = this.GetType().GetMethod("DefaultObject");
			if(pMethInf != null)
				pMethInf.Invoke(this, null);
			pMethInf = this.GetType().GetMethod("DefaultLevelSource");
			if(pMethInf != null)
				pMethInf.Invoke(this, null);
		}

		public LevelSource(IntPtr psharedptr)
		{
			_sharedPtr=psharedptr;
		}

		public IntPtr CreateNonOwnedSharedPtr()
		{
			if(_sharedPtr!=IntPtr.Zero) return DrawingData_makeCopyLevelSource(_sharedPtr);
			return IntPtr.Zero;
		}

		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			if(psharedptr==IntPtr.Zero) return true;
			return DrawingData_isEmptySharedPtrLevelSource(psharedptr);
		}

		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if(psharedptr==IntPtr.Zero) return;
			DrawingData_destroyLevelSource(psharedptr);
		}

		~LevelSource()
		{
			lock(this)
			{
				if(_sharedPtr!=IntPtr.Zero)
				{
					DrawingData_destroyLevelSource(_sharedPtr);
					_sharedPtr=IntPtr.Zero;
				}
			}
		}
		/// <summary>
		/// Marshalled through ArrayFromC the same way as Level.Name.
		/// </summary>
		public string File
		{
			get{ ArrayFromC retVal_arrayfromc = new ArrayFromC(0); DrawingData_getFileLevelSource(ref retVal_arrayfromc,  _sharedPtr); return ArrayFromCSpecialization.DataAsString(retVal_arrayfromc, ()=>this.File); }
			set{ ArrayFromC valuearrayfromc = new ArrayFromC(0); ArrayFromCSpecialization.ReadFrom(ref valuearrayfromc, value); DrawingData_setFileLevelSource( _sharedPtr, valuearrayfromc); valuearrayfromc.Dispose();}
		}
	}
	#endregion

	#region LevelList
	/// <summary>
	/// A native list of Level objects together with the source file string that goes with it.
	/// </summary>
	[Serializable]
	public class LevelList : IEquatable<LevelList>, IHasSharedPtr, ICloneable
	{
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeLevelList();

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeCopyLevelList(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeCloneLevelList(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern IntPtr DrawingData_makeEmptySharedPtrLevelList();

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern bool DrawingData_isEmptySharedPtrLevelList(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DrawingData_destroyLevelList(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DrawingData_resizeItemsLevelList(IntPtr ptr, Int32 newSize);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DrawingData_addItemsLevelList(IntPtr ptr, IntPtr objSharedPtr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DrawingData_clearItemsLevelList(IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DrawingData_insertItemsLevelList(IntPtr ptr, Int32 idx, IntPtr objSharedPtr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern bool DrawingData_removeItemsLevelList(IntPtr ptr, IntPtr objSharedPtr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void DrawingData_removeAtItemsLevelList(IntPtr ptr, Int32 idx);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern  void DrawingData_getItemsLevelList(ref ArrayFromC retVal, IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern  void DrawingData_setItemsLevelList(IntPtr ptr, ArrayFromC Items);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern  void DrawingData_getSourceFileLevelList(ref ArrayFromC retVal, IntPtr ptr);

		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern  void DrawingData_setSourceFileLevelList(IntPtr ptr, ArrayFromC SourceFile);

		protected IntPtr _sharedPtr;

		/// <summary>
		/// Compares Items with the Equals of the two ListWrapper instances that the getter builds,
		/// then compares SourceFile exactly.
		/// </summary>
		public bool Equals(LevelList other)
		{
			if(!this.Items.Equals(other.Items))
				return false;
			if(!this.SourceFile.Equals(other.SourceFile))
				return false;
			return true;
		}

		public LevelList MakeClone()
		{
			if(_sharedPtr==IntPtr.Zero) return null;
			return new LevelList(DrawingData_makeCloneLevelList(_sharedPtr));
		}

		private object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		public object Clone()
		{
			return this.MakeClone();
		}

		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DrawingData_makeEmptySharedPtrLevelList();
		}

		/// <summary>
		/// Only DefaultLevelList is looked up; LevelList does not derive from Core.Object, so no
		/// DefaultObject step applies.
		/// </summary>
		public LevelList()
		{
			_sharedPtr=DrawingData_makeLevelList();
			System.Reflection.MethodInfo pMethInf = this.GetType().GetMethod("DefaultLevelList");
			if(pMethInf != null)
				pMethInf.Invoke(this, null);
		}

		public LevelList(IntPtr psharedptr)
		{
			_sharedPtr=psharedptr;
		}

		public IntPtr CreateNonOwnedSharedPtr()
		{
			if(_sharedPtr!=IntPtr.Zero) return DrawingData_makeCopyLevelList(_sharedPtr);
			return IntPtr.Zero;
		}

		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			if(psharedptr==IntPtr.Zero) return true;
			return DrawingData_isEmptySharedPtrLevelList(psharedptr);
		}

		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if(psharedptr==IntPtr.Zero) return;
			DrawingData_destroyLevelList(psharedptr);
		}

		~LevelList()
		{
			lock(this)
			{
				if(_sharedPtr!=IntPtr.Zero)
				{
					DrawingData_destroyLevelList(_sharedPtr);
					_sharedPtr=IntPtr.Zero;
				}
			}
		}
		public IntPtr SharedPtr{get { return _sharedPtr; }}

		public ListWrapper<Level> Items
		{
			// Each native element pointer is wrapped by new Level(intptr), so every returned Level
			// owns its pointer. The wrapper also gets a fresh copy of this list's handle plus the
			// native destroy, add, clear, insert, remove and remove-at functions, so edits made
			// through it can reach the native list.
			get{ ArrayFromC retVal_arrayfromc = new ArrayFromC(0); DrawingData_getItemsLevelList(ref retVal_arrayfromc,  _sharedPtr); return ArrayFromCSpecialization.DataAsListStructPtr<Level>(retVal_arrayfromc, (IntPtr intptr)=>{ return new Level(intptr); }, this.CreateNonOwnedSharedPtr(), DrawingData_destroyLevelList, DrawingData_addItemsLevelList, DrawingData_clearItemsLevelList, DrawingData_insertItemsLevelList, DrawingData_removeItemsLevelList, DrawingData_removeAtItemsLevelList); }
			// Gathers each Level's SharedPtr into a buffer, passes the buffer to the library and
			// disposes it afterwards; the Level objects keep owning their handles.
			set{ ArrayFromC valuearrayfromc = new ArrayFromC(0); ArrayFromCSpecialization.ReadFromListStructPtr<Level>(ref valuearrayfromc, value, (pStruct)=>{return pStruct.SharedPtr;}); DrawingData_setItemsLevelList( _sharedPtr, valuearrayfromc); valuearrayfromc.Dispose();}
		}

		/// <summary>
		/// Passes the new size to the library unchanged; no range check is made here.
		/// </summary>
		public void ResizeItems(int newSize)
		{
			DrawingData_resizeItemsLevelList( _sharedPtr, newSize);
		}

		/// <summary>
		/// Marshalled through ArrayFromC the same way as Level.Name, read fresh from the native
		/// list on every access.
		/// </summary>
		public string SourceFile
		{
			get{ ArrayFromC retVal_arrayfromc = new ArrayFromC(0); DrawingData_getSourceFileLevelList(ref retVal_arrayfromc,  _sharedPtr); return ArrayFromCSpecialization.DataAsString(retVal_arrayfromc, ()=>this.SourceFile); }
			set{ ArrayFromC valuearrayfromc = new ArrayFromC(0); ArrayFromCSpecialization.ReadFrom(ref valuearrayfromc, value); DrawingData_setSourceFileLevelList( _sharedPtr, valuearrayfromc); valuearrayfromc.Dispose();}
		}
	}
	#endregion

}
