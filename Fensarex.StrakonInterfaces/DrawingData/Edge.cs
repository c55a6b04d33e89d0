/*
 * Wraps a native edge record, held through a shared-pointer handle, as a managed object. Its Id,
 * Name, Description, Color and SymbolForEdge properties read and write the native data directly
 * rather than caching it. The default constructor creates the native record, sets fixed defaults,
 * then runs optional hooks, while the IntPtr constructor adopts an existing handle as it is. The
 * finalizer destroys whichever handle the object holds, so other copies are made through
 * CreateNonOwnedSharedPtr or MakeClone, each of which asks the native side for a new handle. Color
 * is kept as a BGR integer and turned into a System.Drawing color only for Image3D.
 */
using System;
using Fensarex;
using Fensarex.StrakonInterfaces.Core;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.Geometry3D;
using System.Drawing;
using System.Reflection;

namespace Fensarex.StrakonInterfaces.DrawingData
{
	#region class
	[Serializable]
	public class Edge: Fensarex.StrakonInterfaces.Core.Object, IEquatable<Edge>, IHasSharedPtr, ICloneable
	{
		#region Native methods
		
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern IntPtr DrawingData_makeEdge();
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern IntPtr DrawingData_makeCopyEdge(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern IntPtr DrawingData_makeCloneEdge(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern IntPtr DrawingData_makeEmptySharedPtrEdge();
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.I1)]
		static extern bool DrawingData_isEmptySharedPtrEdge(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_destroyEdge(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern int DrawingData_getIdEdge(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_setIdEdge(IntPtr ptr, Int32 Id);
		/// <summary>
		/// String getters take a ref ArrayFromC for the native side to fill, placed before the
		/// handle; the string setters pass the handle first and the buffer second.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_getNameEdge(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_setNameEdge(IntPtr ptr, ArrayFromC Name);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_getDescriptionEdge(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_setDescriptionEdge(IntPtr ptr, ArrayFromC Description);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern int DrawingData_getColorEdge(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_setColorEdge(IntPtr ptr, Int32 Color);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_getSymbolForEdgeEdge(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		static extern void DrawingData_setSymbolForEdgeEdge(IntPtr ptr, ArrayFromC SymbolForEdge);
		#endregion

		#region Constructors and Destructor
		public Edge()
		{	
			// The native record must exist before the assignments below, because each property
			// setter writes through this handle.
			_sharedPtr = DrawingData_makeEdge();
			Id = -1;
			Name = "";
			Description = "";
			// 0xC0 in each of the three low bytes gives 0xC0C0C0 (12632256); with equal channels
			// the value reads the same in BGR or RGB order.
			Color = (0xc0 | (0xc0 << 8) | (0xc0 << 16)); // default color = gray
			SymbolForEdge = "";

			// Optional DefaultObject and DefaultEdge methods found on the runtime type run after
			// the fixed defaults above, so what they set for these five properties is kept.
			MethodInfo methodObjectInit = this.GetType().GetMethod("DefaultObject");
			if (methodObjectInit != null)
				methodObjectInit.Invoke(this, null);
			MethodInfo methodEdgeInit = this.GetType().GetMethod("DefaultEdge");
			if (methodEdgeInit != null)
				methodEdgeInit.Invoke(this, null);
		}
		/// <summary>
		/// Adopts the given handle without running the defaults or hooks; the finalizer later
		/// destroys it, so the caller must not destroy it as well.
		/// </summary>
		public Edge(IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}
		/// <summary>
		/// Returns a new native handle made from this one, or IntPtr.Zero when this object holds
		/// none; this object does not keep it, so the receiver must destroy it or wrap it.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr()
		{
			if(_sharedPtr != IntPtr.Zero)
			{
				return DrawingData_makeCopyEdge(_sharedPtr);
			}
			else
				return IntPtr.Zero;
		}
		/// <summary>
		/// A zero handle counts as empty without any native call; otherwise the native side
		/// decides.
		/// </summary>
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			return psharedptr == IntPtr.Zero || DrawingData_isEmptySharedPtrEdge(psharedptr);
		}
		/// <summary>
		/// Ignores IntPtr.Zero, so it can be called on a handle that was never created.
		/// </summary>
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if(psharedptr != IntPtr.Zero)
				DrawingData_destroyEdge(psharedptr);
		}
		~Edge()
		{
			lock (this)
			{
				// Zeroing the handle after destroying it keeps a repeated run of this block from
				// destroying it twice.
				if (_sharedPtr != IntPtr.Zero)
				{
					DrawingData_destroyEdge(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
		}

		#endregion

		#region Native Properties
		/// <summary>
		/// Every read and write goes to the native record; nothing is cached on the managed side.
		/// </summary>
		public int Id
		{
			get
			{
				return DrawingData_getIdEdge(_sharedPtr);
			}
			set
			{
				DrawingData_setIdEdge(_sharedPtr, value);
			}
		}
		public string Name
		{
			get
			{
				ArrayFromC array = new ArrayFromC(0);
				DrawingData_getNameEdge(ref array, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(array, () => Name);
			}
			set
			{
				System.String inArg0 = value;
				ArrayFromC inArg0_arrayOct = new ArrayFromC(0);
				// ReadFrom fills the buffer from the string, and the buffer is disposed right
				// after the native setter returns.
				ArrayFromCSpecialization.ReadFrom(ref inArg0_arrayOct, inArg0);
				DrawingData_setNameEdge(_sharedPtr,  inArg0_arrayOct);
				inArg0_arrayOct.Dispose();
			}
		}
		public string Description
		{
			get
			{
				ArrayFromC array = new ArrayFromC(0);
				DrawingData_getDescriptionEdge(ref array, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(array, () => Description);
			}
			set
			{
				System.String inArg0 = value;
				ArrayFromC inArg0_arrayOct = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref inArg0_arrayOct, inArg0);
				DrawingData_setDescriptionEdge(_sharedPtr,  inArg0_arrayOct);
				inArg0_arrayOct.Dispose();
			}
		}
		public int Color
		{
			get
			{
				return DrawingData_getColorEdge(_sharedPtr);
			}
			set
			{
				DrawingData_setColorEdge(_sharedPtr, value);
			}
		}
		public string SymbolForEdge
		{
			get
			{
				ArrayFromC array = new ArrayFromC(0);
				DrawingData_getSymbolForEdgeEdge(ref array, _sharedPtr);
				return ArrayFromCSpecialization.DataAsString(array, () => SymbolForEdge);
			}
			set
			{
				System.String inArg0 = value;
				ArrayFromC inArg0_arrayOct = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFrom(ref inArg0_arrayOct, inArg0);
				DrawingData_setSymbolForEdgeEdge(_sharedPtr,  inArg0_arrayOct);
				inArg0_arrayOct.Dispose();
			}
		}
		#endregion

		#region Non-virtual functions
		/// <summary>
		/// Color.FromArgb(int) reads the low byte as blue and the high byte as alpha, so the
		/// channels are swapped and alpha is forced to 255; for example 0x0000FF becomes opaque red
		/// (255, 0, 0) instead of a transparent blue.
		/// </summary>
		private static System.Drawing.Color ColorFromBgr(int strakonBgr)
		{
			System.Drawing.Color bgr = System.Drawing.Color.FromArgb(strakonBgr);
			return System.Drawing.Color.FromArgb(255, bgr.B, bgr.G, bgr.R);
		}

		/// <summary>
		/// Builds a new 15 by 15 swatch filled with the current Color on every read, so each access
		/// makes a separate Bitmap.
		/// </summary>
		public System.Drawing.Image Image3D
		{
			get
			{
				Bitmap bitmap = new Bitmap(15, 15);
				Graphics graphics = Graphics.FromImage(bitmap);
				SolidBrush brush = new SolidBrush(ColorFromBgr(Color));
				graphics.FillRectangle(brush, 0, 0, 15, 15);
				return bitmap;
			}
		}

		/// <summary>
		/// Compares the five native-backed properties in order and stops at the first difference;
		/// the handles are not compared, so two distinct native records with equal values are
		/// equal. other must not be null, since its Id is read first.
		/// </summary>
		public bool Equals(Edge other)
		{
			if (!Id.Equals(other.Id)) { return false; }
			if (!Name.Equals(other.Name)) { return false; }
			if (!Description.Equals(other.Description)) { return false; }
			if (!Color.Equals(other.Color)) { return false; }
			if (!SymbolForEdge.Equals(other.SymbolForEdge)) { return false; }
			return true;
		}
		
		/// <summary>
		/// Returns null when there is no handle; otherwise a new Edge adopts the native clone and
		/// destroys it independently of this one.
		/// </summary>
		public Edge MakeClone()
		{
			if (_sharedPtr == IntPtr.Zero)
				return null;
			return new Edge(DrawingData_makeCloneEdge(_sharedPtr));
		}
		/// <summary>
		/// Hidden and made to throw because a memberwise copy would share _sharedPtr, and both
		/// finalizers would then destroy the same handle.
		/// </summary>
		private new System.Object MemberwiseClone() { throw new System.Exception("Can not memberwise clone! Use MakeClone instead."); }
		public new System.Object Clone() { return MakeClone(); }
		
		/// <summary>
		/// Gives a handle to an empty native edge that a native call may fill; release it with
		/// DestroySharedPtr if it is not wrapped.
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DrawingData_makeEmptySharedPtrEdge();
		}

		#endregion
	}
	#endregion
}
