/*
 * Wraps a native set of PDF export settings from dkse-x64.dll behind a handle. These cover
 * PDF/A-1b output, layer takeover, rotation, margins and six document-information strings. The
 * class does not derive from the shared base object, so it declares its own handle field and
 * SharedPtr accessor. Every property goes straight to the native object on each read or write.
 * Strings cross the boundary through ArrayFromC buffers, while booleans are marshalled as single
 * bytes. A wrapper either creates its native object or adopts a handle, and its finalizer destroys
 * that handle.
 */
using Fensarex.StrakonInterfaces.Core;
using System;
using System.Runtime.InteropServices;
using System.Linq.Expressions;
using System.Reflection;

namespace Fensarex.StrakonInterfaces.DrawingData
{
	[Serializable]
	public class PDFProperties : IEquatable<PDFProperties>, IHasSharedPtr, ICloneable
	{
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern IntPtr DrawingData_makePDFProperties();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern IntPtr DrawingData_makeCopyPDFProperties(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern IntPtr DrawingData_makeClonePDFProperties(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern IntPtr DrawingData_makeEmptySharedPtrPDFProperties();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] [return:MarshalAs(UnmanagedType.I1)] static extern bool DrawingData_isEmptySharedPtrPDFProperties(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DrawingData_destroyPDFProperties(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] [return:MarshalAs(UnmanagedType.I1)] static extern bool DrawingData_getPdfA1bPDFProperties(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DrawingData_setPdfA1bPDFProperties(IntPtr ptr, [MarshalAs(UnmanagedType.I1)] bool PdfA1b);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] [return:MarshalAs(UnmanagedType.I1)] static extern bool DrawingData_getTakeOverLayersPDFProperties(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DrawingData_setTakeOverLayersPDFProperties(IntPtr ptr, [MarshalAs(UnmanagedType.I1)] bool TakeOverLayers);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern int DrawingData_getRotationAnglePDFProperties(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DrawingData_setRotationAnglePDFProperties(IntPtr ptr, int RotationAngle);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] [return:MarshalAs(UnmanagedType.I1)] static extern bool DrawingData_getUseMarginsPDFProperties(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DrawingData_setUseMarginsPDFProperties(IntPtr ptr, [MarshalAs(UnmanagedType.I1)] bool UseMargins);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern int DrawingData_getMarginTopPDFProperties(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DrawingData_setMarginTopPDFProperties(IntPtr ptr, int MarginTop);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern int DrawingData_getMarginBottomPDFProperties(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DrawingData_setMarginBottomPDFProperties(IntPtr ptr, int MarginBottom);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern int DrawingData_getMarginLeftPDFProperties(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DrawingData_setMarginLeftPDFProperties(IntPtr ptr, int MarginLeft);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern int DrawingData_getMarginRightPDFProperties(IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DrawingData_setMarginRightPDFProperties(IntPtr ptr, int MarginRight);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DrawingData_getTitlePDFProperties(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DrawingData_setTitlePDFProperties(IntPtr ptr, ArrayFromC Title);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DrawingData_getCreatorPDFProperties(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DrawingData_setCreatorPDFProperties(IntPtr ptr, ArrayFromC Creator);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DrawingData_getAuthorPDFProperties(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DrawingData_setAuthorPDFProperties(IntPtr ptr, ArrayFromC Author);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DrawingData_getSubjectPDFProperties(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DrawingData_setSubjectPDFProperties(IntPtr ptr, ArrayFromC Subject);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DrawingData_getKeywordsPDFProperties(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DrawingData_setKeywordsPDFProperties(IntPtr ptr, ArrayFromC Keywords);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DrawingData_getProducerPDFProperties(ref ArrayFromC retVal, IntPtr ptr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] static extern void DrawingData_setProducerPDFProperties(IntPtr ptr, ArrayFromC Producer);
		/// <summary>
		/// Compares eight scalar settings first and then the six strings, stopping at the first
		/// difference. Because every property read is a native call, a full match costs 28 calls,
		/// 14 per side, and the strings are converted anew on each read. The string comparisons are
		/// ordinal, through string.Equals.
		/// </summary>
		public bool Equals(PDFProperties other)
		{
			if (PdfA1b != other.PdfA1b) return false;
			if (TakeOverLayers != other.TakeOverLayers) return false;
			if (RotationAngle != other.RotationAngle) return false;
			if (UseMargins != other.UseMargins) return false;
			if (MarginTop != other.MarginTop) return false;
			if (MarginBottom != other.MarginBottom) return false;
			if (MarginLeft != other.MarginLeft) return false;
			if (MarginRight != other.MarginRight) return false;
			if (!Title.Equals(other.Title)) return false;
			if (!Creator.Equals(other.Creator)) return false;
			if (!Author.Equals(other.Author)) return false;
			if (!Subject.Equals(other.Subject)) return false;
			if (!Keywords.Equals(other.Keywords)) return false;
			if (!Producer.Equals(other.Producer)) return false;
			return true;
		}
		public PDFProperties MakeClone()
		{
			// A zero handle yields null; otherwise the library's clone is wrapped in a new
			// instance that owns it.
			if (_sharedPtr == IntPtr.Zero) return null;
			return new PDFProperties(DrawingData_makeClonePDFProperties(_sharedPtr));
		}
		object MemberwiseClone()
		{
			// Throws, pointing callers to MakeClone, because a field copy would leave two wrappers
			// holding one handle for their finalizers to destroy.
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}
		public object Clone()
		{
			return MakeClone();
		}
		/// <summary>
		/// Gives a library-made empty handle that no wrapper owns, so its receiver must release it.
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DrawingData_makeEmptySharedPtrPDFProperties();
		}

		/// <summary>
		/// Only DefaultPDFProperties is looked for here; with no base object there is no
		/// DefaultObject step. The native object exists before that method is invoked, so it can
		/// set values through the handle.
		/// </summary>
		public PDFProperties() : base()
		{
			_sharedPtr = DrawingData_makePDFProperties();
			var defaultMethod = GetType().GetMethod("DefaultPDFProperties");
			if (defaultMethod != null)
				defaultMethod.Invoke(this, null);
		}
		/// <summary>
		/// The handle is adopted as given, and this instance's finalizer will destroy it.
		/// </summary>
		public PDFProperties(IntPtr psharedptr) : base()
		{
			_sharedPtr = psharedptr;
		}
		/// <summary>
		/// The copy is not tied to this instance, so its receiver must release it, for example with
		/// DestroySharedPtr. A zeroed handle gives IntPtr.Zero without a native call.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr()
		{
			if (_sharedPtr != IntPtr.Zero)
				return DrawingData_makeCopyPDFProperties(_sharedPtr);
			else
				return IntPtr.Zero;
		}
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			// A zero handle counts as empty without asking the library; any other handle is judged
			// natively.
			if (psharedptr == IntPtr.Zero) return true;
			return DrawingData_isEmptySharedPtrPDFProperties(psharedptr);
		}
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			// Zero is ignored, so this may be called on a handle that was never set.
			if (psharedptr != IntPtr.Zero)
				DrawingData_destroyPDFProperties(psharedptr);
		}

		~PDFProperties()
		{
			lock(this) {
				// Taking the lock and zeroing the field after destruction make sure the native
				// object is released at most once.
				if (_sharedPtr != IntPtr.Zero) {
					DrawingData_destroyPDFProperties(_sharedPtr);
					_sharedPtr = IntPtr.Zero;
				}
			}
		}
		/// <summary>
		/// Holds the one native handle this instance owns. Every property accessor passes it to the
		/// library, and it is zero only after finalization or when a zero handle was adopted.
		/// </summary>
		protected IntPtr _sharedPtr;
		/// <summary>
		/// Read-only, so outside code can pass the handle on but cannot replace it without
		/// bypassing the finalizer's ownership.
		/// </summary>
		public IntPtr SharedPtr {
			get { return _sharedPtr; }
		}

		/// <summary>
		/// Booleans cross as one byte in both directions, matching the I1 marshalling declared on
		/// the imports.
		/// </summary>
		public bool PdfA1b {
			get {
				return DrawingData_getPdfA1bPDFProperties(_sharedPtr);
			} 
			set {
				DrawingData_setPdfA1bPDFProperties(_sharedPtr, value);
			}
		}
		public bool TakeOverLayers {
			get {
				return DrawingData_getTakeOverLayersPDFProperties(_sharedPtr);
			} 
			set {
				DrawingData_setTakeOverLayersPDFProperties(_sharedPtr, value);
			}
		}
		/// <summary>
		/// No range check is done here; any int, negative ones included, is handed to the library
		/// unchanged.
		/// </summary>
		public int RotationAngle {
			get {
				return DrawingData_getRotationAnglePDFProperties(_sharedPtr);
			} 
			set {
				DrawingData_setRotationAnglePDFProperties(_sharedPtr, value);
			}
		}
		/// <summary>
		/// Like the other settings, the flag lives only in the native object, so a write affects
		/// every wrapper sharing this handle.
		/// </summary>
		public bool UseMargins {
			get {
				return DrawingData_getUseMarginsPDFProperties(_sharedPtr);
			} 
			set {
				DrawingData_setUseMarginsPDFProperties(_sharedPtr, value);
			}
		}
		/// <summary>
		/// Each margin is a plain int passed through unchecked, and Equals compares all four even
		/// when UseMargins is false.
		/// </summary>
		public int MarginTop {
			get {
				return DrawingData_getMarginTopPDFProperties(_sharedPtr);
			} 
			set {
				DrawingData_setMarginTopPDFProperties(_sharedPtr, value);
			}
		}
		public int MarginBottom {
			get {
				return DrawingData_getMarginBottomPDFProperties(_sharedPtr);
			} 
			set {
				DrawingData_setMarginBottomPDFProperties(_sharedPtr, value);
			}
		}
		public int MarginLeft {
			get {
				return DrawingData_getMarginLeftPDFProperties(_sharedPtr);
			} 
			set {
				DrawingData_setMarginLeftPDFProperties(_sharedPtr, value);
			}
		}
		public int MarginRight {
			get {
				return DrawingData_getMarginRightPDFProperties(_sharedPtr);
			} 
			set {
				DrawingData_setMarginRightPDFProperties(_sharedPtr, value);
			}
		}
		public string Title {
			get {
				// An empty ArrayFromC is filled by the library through the ref parameter and then
				// converted to a string. The lambda passed with it refers back to this property.
				var retVal = new ArrayFromC(0);
				DrawingData_getTitlePDFProperties(ref retVal, _sharedPtr);
				return retVal.DataAsString(()=>Title);
			} 
			set {
				// The managed string is copied into a temporary ArrayFromC and handed to the
				// library. The buffer is then disposed, so its memory is not used after the call
				// returns.
				var arrayVal_1 = new ArrayFromC(0);
				arrayVal_1.ReadFrom(value);
				DrawingData_setTitlePDFProperties(_sharedPtr, arrayVal_1);
				arrayVal_1.Dispose();
			}
		}
		public string Creator {
			get {
				// Read the same way as Title: the library fills a fresh buffer, which is turned
				// into a string.
				var retVal = new ArrayFromC(0);
				DrawingData_getCreatorPDFProperties(ref retVal, _sharedPtr);
				return retVal.DataAsString(()=>Creator);
			} 
			set {
				// Written through a temporary buffer, as Title is, and the buffer is disposed
				// after the native call.
				var arrayVal_1 = new ArrayFromC(0);
				arrayVal_1.ReadFrom(value);
				DrawingData_setCreatorPDFProperties(_sharedPtr, arrayVal_1);
				arrayVal_1.Dispose();
			}
		}
		public string Author {
			get {
				// Each read makes its own buffer and native call, so repeated reads return fresh
				// strings.
				var retVal = new ArrayFromC(0);
				DrawingData_getAuthorPDFProperties(ref retVal, _sharedPtr);
				return retVal.DataAsString(()=>Author);
			} 
			set {
				// The buffer is disposed right after the native setter returns.
				var arrayVal_1 = new ArrayFromC(0);
				arrayVal_1.ReadFrom(value);
				DrawingData_setAuthorPDFProperties(_sharedPtr, arrayVal_1);
				arrayVal_1.Dispose();
			}
		}
		public string Subject {
			get {
				// Filled by the library, then converted, as the other text fields are.
				var retVal = new ArrayFromC(0);
				DrawingData_getSubjectPDFProperties(ref retVal, _sharedPtr);
				return retVal.DataAsString(()=>Subject);
			} 
			set {
				// The buffer is built from the value, passed to the library, then disposed.
				var arrayVal_1 = new ArrayFromC(0);
				arrayVal_1.ReadFrom(value);
				DrawingData_setSubjectPDFProperties(_sharedPtr, arrayVal_1);
				arrayVal_1.Dispose();
			}
		}
		public string Keywords {
			get {
				// A new buffer is made and filled on every read; nothing is cached.
				var retVal = new ArrayFromC(0);
				DrawingData_getKeywordsPDFProperties(ref retVal, _sharedPtr);
				return retVal.DataAsString(()=>Keywords);
			} 
			set {
				// The buffer is disposed after the native setter returns.
				var arrayVal_1 = new ArrayFromC(0);
				arrayVal_1.ReadFrom(value);
				DrawingData_setKeywordsPDFProperties(_sharedPtr, arrayVal_1);
				arrayVal_1.Dispose();
			}
		}
		public string Producer {
			get {
				// Filled by the library and converted on each read, like the other five strings.
				var retVal = new ArrayFromC(0);
				DrawingData_getProducerPDFProperties(ref retVal, _sharedPtr);
				return retVal.DataAsString(()=>Producer);
			} 
			set {
				// Sent through a temporary buffer that is disposed once the native call is done.
				var arrayVal_1 = new ArrayFromC(0);
				arrayVal_1.ReadFrom(value);
				DrawingData_setProducerPDFProperties(_sharedPtr, arrayVal_1);
				arrayVal_1.Dispose();
			}
		}

	}
}
