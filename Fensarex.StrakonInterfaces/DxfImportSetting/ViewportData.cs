using System;

namespace Fensarex.StrakonInterfaces.DxfImportSetting
{
	/// <summary>
	/// Class generated automatically from fensarex.strakoninterfaces.DxfImportSetting.ViewportData, do not edit
	/// </summary>
	[Serializable]
	public class ViewportData : IEquatable<ViewportData>, IHasSharedPtr, ICloneable
	{
		protected IntPtr _sharedPtr;
		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfImportSetting_makeViewportData")]
		private static extern IntPtr DxfImportSetting_makeViewportData();

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfImportSetting_makeCopyViewportData")]
		private static extern IntPtr DxfImportSetting_makeCopyViewportData(IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfImportSetting_makeCloneViewportData")]
		private static extern IntPtr DxfImportSetting_makeCloneViewportData(IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfImportSetting_makeEmptySharedPtrViewportData")]
		private static extern IntPtr DxfImportSetting_makeEmptySharedPtrViewportData();

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfImportSetting_isEmptySharedPtrViewportData")]
		private static extern bool DxfImportSetting_isEmptySharedPtrViewportData(IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfImportSetting_destroyViewportData")]
		private static extern void DxfImportSetting_destroyViewportData(IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfImportSetting_getViewDirectionViewportData")]
		private static extern IntPtr DxfImportSetting_getViewDirectionViewportData(IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfImportSetting_setViewDirectionViewportData")]
		private static extern void DxfImportSetting_setViewDirectionViewportData(IntPtr ptr, IntPtr ViewDirection);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfImportSetting_getLayoutNameViewportData")]
		private static extern void DxfImportSetting_getLayoutNameViewportData(ref Core.ArrayFromC retVal, IntPtr ptr);

		[System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet=System.Runtime.InteropServices.CharSet.Unicode, EntryPoint="DxfImportSetting_setLayoutNameViewportData")]
		private static extern void DxfImportSetting_setLayoutNameViewportData(IntPtr ptr, Core.ArrayFromC LayoutName);

		public bool Equals(ViewportData other)
		{
			if (!(ViewDirection == null == (other.ViewDirection == null))) return false;
			if (ViewDirection != null && other.ViewDirection != null && (!(ViewDirection.Equals(other.ViewDirection)))) return false;
			if (!(LayoutName.Equals(other.LayoutName))) return false;
			return true;
		}

		public ViewportData MakeClone()
		{
			if (_sharedPtr == IntPtr.Zero) return null;
			else return new ViewportData(DxfImportSetting_makeCloneViewportData(_sharedPtr));
		}

		private object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		public object Clone()
		{
			return MakeClone();
		}


		/// <summary>
		/// Creates a new empty shared pointer, to be used in the async closures
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DxfImportSetting_makeEmptySharedPtrViewportData();
		}

		public ViewportData()
		{
			_sharedPtr = DxfImportSetting_makeViewportData();
			var m = GetType().GetMethod("DefaultViewportData");
			if (m != null) m.Invoke(this, null);
		}

		public ViewportData(IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}

		public IntPtr CreateNonOwnedSharedPtr()
		{
			if (_sharedPtr != IntPtr.Zero)
				return DxfImportSetting_makeCopyViewportData(_sharedPtr);
			else
				return IntPtr.Zero;
		}

		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			return (psharedptr == IntPtr.Zero) || DxfImportSetting_isEmptySharedPtrViewportData(psharedptr);
		}

		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if (psharedptr != IntPtr.Zero)
				DxfImportSetting_destroyViewportData(psharedptr);
		}

		/// <summary>
		/// Finalizer called from the garbage collector, do not call directly
		/// </summary>
		~ViewportData()
		{
			lock (this)
			{
				if (_sharedPtr != IntPtr.Zero)
				{
					DxfImportSetting_destroyViewportData(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
		}

		public IntPtr SharedPtr { get { return _sharedPtr; } }
		public Geometry3D.Point3D ViewDirection
		{
			get
			{
				IntPtr ptr = DxfImportSetting_getViewDirectionViewportData(_sharedPtr);
				if (ptr == IntPtr.Zero) return null;
				return new Geometry3D.Point3D(ptr);
			}
			set
			{
				if (value == null) DxfImportSetting_setViewDirectionViewportData(_sharedPtr, IntPtr.Zero);
				else DxfImportSetting_setViewDirectionViewportData(_sharedPtr, value.SharedPtr);
			}
		}
		public string LayoutName
		{
			get
			{
				Core.ArrayFromC tmp = new Core.ArrayFromC(0);
				DxfImportSetting_getLayoutNameViewportData(ref tmp, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(tmp, () => LayoutName);
			}
			set
			{
				Core.ArrayFromC tmp = new Core.ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref tmp, value);
				DxfImportSetting_setLayoutNameViewportData(_sharedPtr, tmp);
				tmp.Dispose();
			}
		}
	}
}
