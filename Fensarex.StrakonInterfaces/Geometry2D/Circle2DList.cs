/*
 * Wraps three native geometry collections (a list of circles, a polygon's vertex list and a list
 * of lines) as managed classes, each holding one native handle in _sharedPtr that every operation
 * passes to an exported function of dkse-x64.dll. A handle comes either from the parameterless
 * constructor, which asks the library for a new object, or from the IntPtr constructor, which
 * adopts one returned elsewhere; the finalizer destroys it once and zeroes the field. The list
 * property getter asks the native side for an ArrayFromC, then hands it to
 * ArrayFromCSpecialization together with an element factory, a fresh copy of the handle, a destroy
 * delegate and delegates that call the native add, clear, insert, remove and remove-at functions.
 * The setter goes the other way, packing each element's SharedPtr into an ArrayFromC for one
 * native set call. Equality compares the lists, and cloning goes through the native make-clone
 * function rather than copying the managed object.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.Geometry2D
{
// ORIGINAL LINE: struct Circle2DList 
/// <summary>
/// Represents an Circle2DList in a structure with stable binary representation 
/// </summary>
	[Serializable]
	public  class Circle2DList : System.IEquatable<Circle2DList>, IHasSharedPtr, System.ICloneable
	{
		/// <summary>
		/// Native handle of the wrapped list; IntPtr.Zero means there is no native object, and the
		/// clone, copy-handle, destroy and finalizer paths all test for zero before calling the
		/// library.
		/// </summary>
		protected IntPtr _sharedPtr;
// ORIGINAL LINE: Circle2DList() 
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_makeCircle2DList", CharSet = CharSet.Unicode)]
		private static extern IntPtr Geometry2D_makeCircle2DList();
// ORIGINAL LINE: Circle2DList(NativeShared<Circle2DList> ptr) 
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_makeCopyCircle2DList", CharSet = CharSet.Unicode)]
		private static extern IntPtr Geometry2D_makeCopyCircle2DList(IntPtr ptr);
		/// <summary>
		/// Clone and copy are separate exports: MakeClone uses the clone one and
		/// CreateNonOwnedSharedPtr the copy one, and each returns a new handle that someone has to
		/// destroy.
		/// </summary>
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_makeCloneCircle2DList", CharSet = CharSet.Unicode)]
		private static extern IntPtr Geometry2D_makeCloneCircle2DList(IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_makeEmptySharedPtrCircle2DList", CharSet = CharSet.Unicode)]
		private static extern IntPtr Geometry2D_makeEmptySharedPtrCircle2DList();
		/// <summary>
		/// Only ever reached with a non-zero handle, because IsEmptySharedPtr tests for zero first.
		/// </summary>
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_isEmptySharedPtrCircle2DList", CharSet = CharSet.Unicode)]
		private static extern bool Geometry2D_isEmptySharedPtrCircle2DList(IntPtr ptr);
// ORIGINAL LINE: ~Circle2DList() 
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_destroyCircle2DList", CharSet = CharSet.Unicode)]
		private static extern void Geometry2D_destroyCircle2DList(IntPtr ptr);

// ORIGINAL LINE: void resizeCircles(int newSize) 
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_resizeCirclesCircle2DList", CharSet = CharSet.Unicode)]
		private static extern void Geometry2D_resizeCirclesCircle2DList(IntPtr ptr, System.Int32 newSize);
// ORIGINAL LINE: void addCircles(NativeShared<Circle2D> obj) 
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_addCirclesCircle2DList", CharSet = CharSet.Unicode)]
		private static extern void Geometry2D_addCirclesCircle2DList(IntPtr ptr, IntPtr objSharedPtr);
// ORIGINAL LINE: void clearCircles() 
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_clearCirclesCircle2DList", CharSet = CharSet.Unicode)]
		private static extern void Geometry2D_clearCirclesCircle2DList(IntPtr ptr);
// ORIGINAL LINE: void insertCircles(int idx, NativeShared<Circle2D> obj) 
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_insertCirclesCircle2DList", CharSet = CharSet.Unicode)]
		private static extern void Geometry2D_insertCirclesCircle2DList(IntPtr ptr, System.Int32 idx, IntPtr objSharedPtr);
// ORIGINAL LINE: bool removeCircles(NativeShared<Circle2D> obj) 
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_removeCirclesCircle2DList", CharSet = CharSet.Unicode)]
		private static extern bool Geometry2D_removeCirclesCircle2DList(IntPtr ptr, IntPtr objSharedPtr);
// ORIGINAL LINE: void removeAtCircles(int idx) 
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_removeAtCirclesCircle2DList", CharSet = CharSet.Unicode)]
		private static extern void Geometry2D_removeAtCirclesCircle2DList(IntPtr ptr, System.Int32 idx);
		/// <summary>
		/// Takes retVal by reference, so the caller builds an ArrayFromC(0) and lets the library
		/// fill it in before the element handles are read from it.
		/// </summary>
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_getCirclesCircle2DList", CharSet = CharSet.Unicode)]
		private static extern void Geometry2D_getCirclesCircle2DList(ref ArrayFromC retVal, IntPtr ptr);
// ORIGINAL LINE: void setCircles( NativeArray<Core.Primitives.NativeShared<Geometry2D::Circle2D>> Circles) 
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_setCirclesCircle2DList", CharSet = CharSet.Unicode)]
		private static extern void Geometry2D_setCirclesCircle2DList(IntPtr ptr, ArrayFromC Circles);

// ORIGINAL LINE: bool operator==(const Circle2DList& other) const 
		public bool Equals(Circle2DList other)
		{
			// No == operator is declared in this class, so this is a reference check; a null
			// argument gives false rather than an exception.
			if (other == null)
			{
				return false;
			}
			// Each side reads Circles, which makes a native get call and builds a new ListWrapper,
			// so the result is decided by ListWrapper.Equals over two fresh snapshots.
			if (!Circles.Equals(other.Circles) )
			{
				return false;
			}
			return true;
		}
// ORIGINAL LINE: Circle2DList makeClone() 
		public Circle2DList MakeClone()
		{
			// A zeroed handle, for example after the finalizer has run, yields null instead of
			// passing zero to the native clone.
			if(_sharedPtr == IntPtr.Zero)
			{
				return null;
			}
			// The new instance adopts the cloned handle and destroys it in its own finalizer,
			// independently of this instance.
			return new Circle2DList(Geometry2D_makeCloneCircle2DList(_sharedPtr));
		}
// ORIGINAL LINE: Circle2DList(const Circle2DList& other) = delete 
		private object MemberwiseClone()
		{
			// Hides Object.MemberwiseClone for this class: a field copy would give two instances
			// the same handle, and both finalizers would then destroy it.
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		 }
		public object Clone()
		{
			// ICloneable route to MakeClone; it returns null, typed as object, when the handle is
			// zero.
			return MakeClone();
		}

		// to allow for passing structs without default constructors over C (resp other CLIs) to process ptrs as unsigned ints
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			// The returned handle is not stored in any instance, so no finalizer destroys it;
			// release it with DestroySharedPtr.
			return Geometry2D_makeEmptySharedPtrCircle2DList();
		}
// ORIGINAL LINE: NativeShared<Circle2DList>() 
			public Circle2DList()
			{
				// The native object exists before the optional initializer runs, so that
				// initializer can already use properties such as Circles.
				_sharedPtr = Geometry2D_makeCircle2DList();	
				// Looked up by name on the runtime type, so a subclass declaring a public
				// DefaultCircle2DList method has it called after construction; when none exists,
				// the list stays as the library created it.
				var classBasedInitializer = this.GetType().GetMethod("DefaultCircle2DList");
				if(classBasedInitializer != null)
				{
					classBasedInitializer.Invoke(this, null);
				}
			}
		public Circle2DList(IntPtr psharedptr)
		{
			// Adopts psharedptr without copying. This instance's finalizer will destroy it, so the
			// caller must not destroy it as well; zero is accepted and makes MakeClone return
			// null.
			_sharedPtr = psharedptr;
		}
		public IntPtr CreateNonOwnedSharedPtr()
		{
			if(_sharedPtr != IntPtr.Zero)
			{
				// Returns a new handle from the native copy function, distinct from _sharedPtr.
				// The finalizer never sees it, so whoever receives it must destroy it; the Circles
				// getter passes one to the wrapper together with a destroy delegate.
				return Geometry2D_makeCopyCircle2DList(_sharedPtr);;
			}
			return IntPtr.Zero;
		}
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			// Short-circuits on zero so the native check only sees non-zero handles; a non-zero
			// handle can still be reported empty by the library.
			return psharedptr == IntPtr.Zero || Geometry2D_isEmptySharedPtrCircle2DList(psharedptr);;
		}
		// allow delete to be called from static ctx
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			// Zero is ignored, so passing the zero returned by CreateNonOwnedSharedPtr for a
			// zeroed instance does nothing.
			if(psharedptr != IntPtr.Zero)
			{
				Geometry2D_destroyCircle2DList(psharedptr);
			}
		}
// ORIGINAL LINE: ~NativeShared<Circle2DList>()
		~Circle2DList()
		{
			// Locks the instance so the check, destroy and zero steps run as one unit.
			lock (this)
			{
				if(_sharedPtr != System.IntPtr.Zero )
				{
					Geometry2D_destroyCircle2DList(_sharedPtr);
					// Zeroing after the destroy means a later pass through this block finds zero
					// and does not destroy the same handle twice.
					_sharedPtr = System.IntPtr.Zero;
				}
			}
		}
		public IntPtr SharedPtr
		{
			get{
				// Returns the raw handle without copying; it is destroyed when this instance is
				// finalized, so keep the instance reachable while the handle is in use.
				return _sharedPtr;
			}
		}
// ORIGINAL LINE: Core::Primitives::NativeArray<Core::Primitives::NativeShared<Geometry2D::Circle2D>> Circles() 
		public ListWrapper<Circle2D> Circles
		{
			get{
							// Every read makes a new native get call and builds a new wrapper, so
							// hold on to the result instead of reading Circles repeatedly in a
							// loop.
							ArrayFromC arrInfo = new ArrayFromC(0);
				Geometry2D_getCirclesCircle2DList(ref arrInfo, _sharedPtr);

				// Arguments in order: the filled array info, a factory wrapping each element
				// handle in a Circle2D, a fresh copy of this list's handle, a delegate destroying
				// such a list handle, then add, clear, insert at index, remove by element and
				// remove at index, each taking the list handle first.
				return ArrayFromCSpecialization.DataAsListStructPtr<Circle2D>(arrInfo
				, (IntPtr intptr) =>{return new Circle2D(intptr);}
				, CreateNonOwnedSharedPtr()				, (intptr) => Geometry2D_destroyCircle2DList(intptr)
				, (intptr1, intptr2) => Geometry2D_addCirclesCircle2DList(intptr1, intptr2)
				, (intptr1) => Geometry2D_clearCirclesCircle2DList(intptr1)
				, (intptr1, _, intptr2) => Geometry2D_insertCirclesCircle2DList(intptr1, _, intptr2)
				, (intptr1, intptr2) => Geometry2D_removeCirclesCircle2DList(intptr1, intptr2)
				, (intptr1,_) => Geometry2D_removeAtCirclesCircle2DList(intptr1,_)
				);
			}
			set{
				ArrayFromC arrInfo = new ArrayFromC(0);
				// Fills arrInfo with each element's SharedPtr, so the array carries element
				// handles rather than copies of the circles.
				ArrayFromCSpecialization.ReadFromListStructPtr<Circle2D>(ref arrInfo, value
				, structPtr => structPtr.SharedPtr
				);
				// arrInfo is passed by value once filled, and it is disposed only after this call
				// returns, because the native set reads its contents during the call.
				Geometry2D_setCirclesCircle2DList(_sharedPtr, arrInfo);
				// Releases what ArrayFromC holds for this assignment, so each assignment cleans up
				// its own buffer.
				arrInfo.Dispose();
			}
		}

// ORIGINAL LINE: void resizeCircles(int newSize) 
		public void ResizeCircles(int newSize)
		{
			// newSize reaches the library unchecked; what a negative value does, or what fills new
			// slots when the list grows, is decided natively.
			Geometry2D_resizeCirclesCircle2DList(_sharedPtr, newSize);
		}
	}
// ORIGINAL LINE: struct Polygon2D 
/// <summary>
/// A 2D Polygon, implemented as a list of vertices.
/// </summary>
	[Serializable]
	public  class Polygon2D : System.IEquatable<Polygon2D>, IHasSharedPtr, System.ICloneable
	{
		/// <summary>
		/// Same handle convention as Circle2DList: zero means there is no native polygon, and only
		/// the finalizer or DestroySharedPtr releases a non-zero one.
		/// </summary>
		protected IntPtr _sharedPtr;
// ORIGINAL LINE: Polygon2D() 
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_makePolygon2D", CharSet = CharSet.Unicode)]
		private static extern IntPtr Geometry2D_makePolygon2D();
// ORIGINAL LINE: Polygon2D(NativeShared<Polygon2D> ptr) 
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_makeCopyPolygon2D", CharSet = CharSet.Unicode)]
		private static extern IntPtr Geometry2D_makeCopyPolygon2D(IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_makeClonePolygon2D", CharSet = CharSet.Unicode)]
		private static extern IntPtr Geometry2D_makeClonePolygon2D(IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_makeEmptySharedPtrPolygon2D", CharSet = CharSet.Unicode)]
		private static extern IntPtr Geometry2D_makeEmptySharedPtrPolygon2D();
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_isEmptySharedPtrPolygon2D", CharSet = CharSet.Unicode)]
		private static extern bool Geometry2D_isEmptySharedPtrPolygon2D(IntPtr ptr);
// ORIGINAL LINE: ~Polygon2D() 
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_destroyPolygon2D", CharSet = CharSet.Unicode)]
		private static extern void Geometry2D_destroyPolygon2D(IntPtr ptr);

// ORIGINAL LINE: void resizeVertex(int newSize) 
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_resizeVertexPolygon2D", CharSet = CharSet.Unicode)]
		private static extern void Geometry2D_resizeVertexPolygon2D(IntPtr ptr, System.Int32 newSize);
// ORIGINAL LINE: void addVertex(NativeShared<Point2D> obj) 
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_addVertexPolygon2D", CharSet = CharSet.Unicode)]
		private static extern void Geometry2D_addVertexPolygon2D(IntPtr ptr, IntPtr objSharedPtr);
// ORIGINAL LINE: void clearVertex() 
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_clearVertexPolygon2D", CharSet = CharSet.Unicode)]
		private static extern void Geometry2D_clearVertexPolygon2D(IntPtr ptr);
// ORIGINAL LINE: void insertVertex(int idx, NativeShared<Point2D> obj) 
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_insertVertexPolygon2D", CharSet = CharSet.Unicode)]
		private static extern void Geometry2D_insertVertexPolygon2D(IntPtr ptr, System.Int32 idx, IntPtr objSharedPtr);
// ORIGINAL LINE: bool removeVertex(NativeShared<Point2D> obj) 
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_removeVertexPolygon2D", CharSet = CharSet.Unicode)]
		private static extern bool Geometry2D_removeVertexPolygon2D(IntPtr ptr, IntPtr objSharedPtr);
// ORIGINAL LINE: void removeAtVertex(int idx) 
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_removeAtVertexPolygon2D", CharSet = CharSet.Unicode)]
		private static extern void Geometry2D_removeAtVertexPolygon2D(IntPtr ptr, System.Int32 idx);
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_getVertexPolygon2D", CharSet = CharSet.Unicode)]
		private static extern void Geometry2D_getVertexPolygon2D(ref ArrayFromC retVal, IntPtr ptr);
// ORIGINAL LINE: void setVertex( NativeArray<Core.Primitives.NativeShared<Geometry2D::Point2D>> Vertex) 
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_setVertexPolygon2D", CharSet = CharSet.Unicode)]
		private static extern void Geometry2D_setVertexPolygon2D(IntPtr ptr, ArrayFromC Vertex);

// ORIGINAL LINE: bool operator==(const Polygon2D& other) const 
		public bool Equals(Polygon2D other)
		{
			if (other == null)
			{
				return false;
			}
			// Two polygons are equal when their vertex wrappers are equal; nothing else about the
			// polygon is compared here, and each side costs one native get call.
			if (!Vertex.Equals(other.Vertex) )
			{
				return false;
			}
			return true;
		}
// ORIGINAL LINE: Polygon2D makeClone() 
		public Polygon2D MakeClone()
		{
			if(_sharedPtr == IntPtr.Zero)
			{
				return null;
			}
			// The polygon clone is wrapped at once, so its handle is owned by the returned object
			// from the moment it exists.
			return new Polygon2D(Geometry2D_makeClonePolygon2D(_sharedPtr));
		}
// ORIGINAL LINE: Polygon2D(const Polygon2D& other) = delete 
		private object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		 }
		public object Clone()
		{
			return MakeClone();
		}

		// to allow for passing structs without default constructors over C (resp other CLIs) to process ptrs as unsigned ints
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return Geometry2D_makeEmptySharedPtrPolygon2D();
		}

// ORIGINAL LINE: NativeShared<Polygon2D>() 
		public Polygon2D()
		{
			_sharedPtr = Geometry2D_makePolygon2D();	
			// A subclass can supply a public DefaultPolygon2D method to seed vertices; it runs
			// after Geometry2D_makePolygon2D, so _sharedPtr is already valid.
			var classBasedInitializer = this.GetType().GetMethod("DefaultPolygon2D");
			if(classBasedInitializer != null)
			{
				classBasedInitializer.Invoke(this, null);
			}
		}

		public Polygon2D(IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}
		public IntPtr CreateNonOwnedSharedPtr()
		{
			if(_sharedPtr != IntPtr.Zero)
			{
				// A second handle from the native copy function; like the Circle2DList version, it
				// is not tracked by this instance and must be destroyed separately.
				return Geometry2D_makeCopyPolygon2D(_sharedPtr);;
			}
			return IntPtr.Zero;
		}
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			// Zero counts as empty without a native call; otherwise the library decides.
			return psharedptr == IntPtr.Zero || Geometry2D_isEmptySharedPtrPolygon2D(psharedptr);;
		}
		// allow delete to be called from static ctx
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if(psharedptr != IntPtr.Zero)
			{
				Geometry2D_destroyPolygon2D(psharedptr);
			}
		}
// ORIGINAL LINE: ~NativeShared<Polygon2D>()
		~Polygon2D()
		{
			lock (this)
			{
				if(_sharedPtr != System.IntPtr.Zero )
				{
					// Destroys only this instance's own handle; copies handed out by
					// CreateNonOwnedSharedPtr are unaffected and still need their own destroy.
					Geometry2D_destroyPolygon2D(_sharedPtr);
					_sharedPtr = System.IntPtr.Zero;
				}
			}
		}
		public IntPtr SharedPtr
		{
			get{
				return _sharedPtr;
			}
		}
// ORIGINAL LINE: Core::Primitives::NativeArray<Core::Primitives::NativeShared<Geometry2D::Point2D>> Vertex() 
		public ListWrapper<Point2D> Vertex
		{
			get{
							ArrayFromC arrInfo = new ArrayFromC(0);
				Geometry2D_getVertexPolygon2D(ref arrInfo, _sharedPtr);

				// Each vertex handle becomes a Point2D through the factory, and the list delegates
				// target the vertex functions of this polygon's copied handle.
				return ArrayFromCSpecialization.DataAsListStructPtr<Point2D>(arrInfo
				, (IntPtr intptr) =>{return new Point2D(intptr);}
				, CreateNonOwnedSharedPtr()				, (intptr) => Geometry2D_destroyPolygon2D(intptr)
				, (intptr1, intptr2) => Geometry2D_addVertexPolygon2D(intptr1, intptr2)
				, (intptr1) => Geometry2D_clearVertexPolygon2D(intptr1)
				, (intptr1, _, intptr2) => Geometry2D_insertVertexPolygon2D(intptr1, _, intptr2)
				, (intptr1, intptr2) => Geometry2D_removeVertexPolygon2D(intptr1, intptr2)
				, (intptr1,_) => Geometry2D_removeAtVertexPolygon2D(intptr1,_)
				);
			}
			set{
				ArrayFromC arrInfo = new ArrayFromC(0);
				// Packs each vertex's SharedPtr; a Point2D whose handle is zero is packed as zero.
				ArrayFromCSpecialization.ReadFromListStructPtr<Point2D>(ref arrInfo, value
				, structPtr => structPtr.SharedPtr
				);
				// The whole vertex list is replaced in one native call, with arrInfo kept alive
				// until it returns.
				Geometry2D_setVertexPolygon2D(_sharedPtr, arrInfo);
				arrInfo.Dispose();
			}
		}

// ORIGINAL LINE: void resizeVertex(int newSize) 
		public void ResizeVertex(int newSize)
		{
			// Same unchecked resize as ResizeCircles, applied to the vertex list.
			Geometry2D_resizeVertexPolygon2D(_sharedPtr, newSize);
		}
	}
// ORIGINAL LINE: struct Line2DList 
/// <summary>
/// Represents an Line2DList in a structure with stable binary representation 
/// </summary>
	[Serializable]
	public  class Line2DList : System.IEquatable<Line2DList>, IHasSharedPtr, System.ICloneable
	{
		/// <summary>
		/// Same handle convention as the other two classes, here for a native list of lines.
		/// </summary>
		protected IntPtr _sharedPtr;
// ORIGINAL LINE: Line2DList() 
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_makeLine2DList", CharSet = CharSet.Unicode)]
		private static extern IntPtr Geometry2D_makeLine2DList();
// ORIGINAL LINE: Line2DList(NativeShared<Line2DList> ptr) 
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_makeCopyLine2DList", CharSet = CharSet.Unicode)]
		private static extern IntPtr Geometry2D_makeCopyLine2DList(IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_makeCloneLine2DList", CharSet = CharSet.Unicode)]
		private static extern IntPtr Geometry2D_makeCloneLine2DList(IntPtr ptr);
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_makeEmptySharedPtrLine2DList", CharSet = CharSet.Unicode)]
		private static extern IntPtr Geometry2D_makeEmptySharedPtrLine2DList();
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_isEmptySharedPtrLine2DList", CharSet = CharSet.Unicode)]
		private static extern bool Geometry2D_isEmptySharedPtrLine2DList(IntPtr ptr);
// ORIGINAL LINE: ~Line2DList() 
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_destroyLine2DList", CharSet = CharSet.Unicode)]
		private static extern void Geometry2D_destroyLine2DList(IntPtr ptr);

// ORIGINAL LINE: void resizeLines(int newSize) 
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_resizeLinesLine2DList", CharSet = CharSet.Unicode)]
		private static extern void Geometry2D_resizeLinesLine2DList(IntPtr ptr, System.Int32 newSize);
// ORIGINAL LINE: void addLines(NativeShared<Line2D> obj) 
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_addLinesLine2DList", CharSet = CharSet.Unicode)]
		private static extern void Geometry2D_addLinesLine2DList(IntPtr ptr, IntPtr objSharedPtr);
// ORIGINAL LINE: void clearLines() 
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_clearLinesLine2DList", CharSet = CharSet.Unicode)]
		private static extern void Geometry2D_clearLinesLine2DList(IntPtr ptr);
// ORIGINAL LINE: void insertLines(int idx, NativeShared<Line2D> obj) 
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_insertLinesLine2DList", CharSet = CharSet.Unicode)]
		private static extern void Geometry2D_insertLinesLine2DList(IntPtr ptr, System.Int32 idx, IntPtr objSharedPtr);
// ORIGINAL LINE: bool removeLines(NativeShared<Line2D> obj) 
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_removeLinesLine2DList", CharSet = CharSet.Unicode)]
		private static extern bool Geometry2D_removeLinesLine2DList(IntPtr ptr, IntPtr objSharedPtr);
// ORIGINAL LINE: void removeAtLines(int idx) 
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_removeAtLinesLine2DList", CharSet = CharSet.Unicode)]
		private static extern void Geometry2D_removeAtLinesLine2DList(IntPtr ptr, System.Int32 idx);
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_getLinesLine2DList", CharSet = CharSet.Unicode)]
		private static extern void Geometry2D_getLinesLine2DList(ref ArrayFromC retVal, IntPtr ptr);
// ORIGINAL LINE: void setLines( NativeArray<Core.Primitives.NativeShared<Geometry2D::Line2D>> Lines) 
		[DllImport("dkse-x64.dll", EntryPoint=@"Geometry2D_setLinesLine2DList", CharSet = CharSet.Unicode)]
		private static extern void Geometry2D_setLinesLine2DList(IntPtr ptr, ArrayFromC Lines);

// ORIGINAL LINE: bool operator==(const Line2DList& other) const 
		public bool Equals(Line2DList other)
		{
			if (other == null)
			{
				return false;
			}
			// Compares two freshly read Lines wrappers; each read is one native get call.
			if (!Lines.Equals(other.Lines) )
			{
				return false;
			}
			return true;
		}
// ORIGINAL LINE: Line2DList makeClone() 
		public Line2DList MakeClone()
		{
			if(_sharedPtr == IntPtr.Zero)
			{
				return null;
			}
			// Returns a separate native clone that the new Line2DList owns, or null when this
			// handle is zero.
			return new Line2DList(Geometry2D_makeCloneLine2DList(_sharedPtr));
		}
// ORIGINAL LINE: Line2DList(const Line2DList& other) = delete 
		private object MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		 }
		public object Clone()
		{
			return MakeClone();
		}

		// to allow for passing structs without default constructors over C (resp other CLIs) to process ptrs as unsigned ints
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return Geometry2D_makeEmptySharedPtrLine2DList();
		}
// ORIGINAL LINE: NativeShared<Line2DList>() 
			public Line2DList()
			{
				_sharedPtr = Geometry2D_makeLine2DList();	
				// A public DefaultLine2DList method on a subclass, if present, runs once the
				// native list exists.
				var classBasedInitializer = this.GetType().GetMethod("DefaultLine2DList");
				if(classBasedInitializer != null)
				{
					classBasedInitializer.Invoke(this, null);
				}
			}
		public Line2DList(IntPtr psharedptr)
		{
			_sharedPtr = psharedptr;
		}
		public IntPtr CreateNonOwnedSharedPtr()
		{
			if(_sharedPtr != IntPtr.Zero)
			{
				// A copied handle that this instance never destroys; the Lines getter hands one to
				// its wrapper.
				return Geometry2D_makeCopyLine2DList(_sharedPtr);;
			}
			return IntPtr.Zero;
		}
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			// Zero is reported empty before any native call is made.
			return psharedptr == IntPtr.Zero || Geometry2D_isEmptySharedPtrLine2DList(psharedptr);;
		}
		// allow delete to be called from static ctx
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if(psharedptr != IntPtr.Zero)
			{
				Geometry2D_destroyLine2DList(psharedptr);
			}
		}
// ORIGINAL LINE: ~NativeShared<Line2DList>()
		~Line2DList()
		{
			lock (this)
			{
				if(_sharedPtr != System.IntPtr.Zero )
				{
					// Destroy, then zero, under the lock so the handle is released once.
					Geometry2D_destroyLine2DList(_sharedPtr);
					_sharedPtr = System.IntPtr.Zero;
				}
			}
		}
		public IntPtr SharedPtr
		{
			get{
				return _sharedPtr;
			}
		}
// ORIGINAL LINE: Core::Primitives::NativeArray<Core::Primitives::NativeShared<Geometry2D::Line2D>> Lines() 
		public ListWrapper<Line2D> Lines
		{
			get{
							ArrayFromC arrInfo = new ArrayFromC(0);
				Geometry2D_getLinesLine2DList(ref arrInfo, _sharedPtr);

				// Line2D wrappers are built from element handles, and the delegates call the
				// Line2DList functions with the copied list handle first.
				return ArrayFromCSpecialization.DataAsListStructPtr<Line2D>(arrInfo
				, (IntPtr intptr) =>{return new Line2D(intptr);}
				, CreateNonOwnedSharedPtr()				, (intptr) => Geometry2D_destroyLine2DList(intptr)
				, (intptr1, intptr2) => Geometry2D_addLinesLine2DList(intptr1, intptr2)
				, (intptr1) => Geometry2D_clearLinesLine2DList(intptr1)
				, (intptr1, _, intptr2) => Geometry2D_insertLinesLine2DList(intptr1, _, intptr2)
				, (intptr1, intptr2) => Geometry2D_removeLinesLine2DList(intptr1, intptr2)
				, (intptr1,_) => Geometry2D_removeAtLinesLine2DList(intptr1,_)
				);
			}
			set{
				ArrayFromC arrInfo = new ArrayFromC(0);
				ArrayFromCSpecialization.ReadFromListStructPtr<Line2D>(ref arrInfo, value
				, structPtr => structPtr.SharedPtr
				);
				// Replaces the native lines with the handles packed from value, then disposes
				// arrInfo only after the call.
				Geometry2D_setLinesLine2DList(_sharedPtr, arrInfo);
				arrInfo.Dispose();
			}
		}

// ORIGINAL LINE: void resizeLines(int newSize) 
		public void ResizeLines(int newSize)
		{
			// Passes newSize unchecked to the native resize of the lines.
			Geometry2D_resizeLinesLine2DList(_sharedPtr, newSize);
		}
	}
}
