/*
 * Wraps native functions exported by dkse-x64.dll behind the IStrakon2 interface, converting
 * managed strings and wrapper objects into the ArrayFromC buffers and shared pointers the native
 * side takes. Strings are copied into an ArrayFromC before each call. Afterwards the buffer is
 * either read back into the caller's ref or out string, or disposed if the string is input only.
 * DrawingList, Data, Grafic and FavoriteData arguments pass their SharedPtr. When the caller
 * passes null, a temporary empty shared pointer is made instead; after the call it is either
 * wrapped into a new object for the caller or destroyed. The class holds no fields, so calls share
 * no managed state, and the remaining methods forward their arguments unchanged.
 */
namespace Fensarex.StrakonInterfaces.Implementation
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Every public member is virtual, so a subclass can override a single call and still inherit
	/// the marshaling of all the others.
	/// </summary>
	public class Strakon2 : IStrakon2
	{
		/// <summary>
		/// No EntryPoint is given, so each import binds to the export named like the method itself.
		/// The library is loaded on the first call of any import, so a missing DLL surfaces as an
		/// exception at that call, not when the class is constructed.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void Strakon2_showChangeWorkingDirectoryDialog(IntPtr drawingList, ref Fensarex.StrakonInterfaces.Core.ArrayFromC arbber, ref bool abb);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void Strakon2_showAdsImportDialog(IntPtr drawingData);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void Strakon2_showExpoDlg(IntPtr drawingData, bool newPlan);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void Strakon2_getDinAFormatOrPaperSize(ref int din, ref double breite, ref double hoehe);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void Strakon2_isDrawingNameValid(ref Fensarex.StrakonInterfaces.Core.ArrayFromC datneu, ref bool err, ref Fensarex.StrakonInterfaces.Core.ArrayFromC caption, ref Fensarex.StrakonInterfaces.Core.ArrayFromC message, ref Fensarex.StrakonInterfaces.Core.ArrayFromC chars);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void Strakon2_getDrawingData(IntPtr drawingData);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void Strakon2_getDrawingGrafic(IntPtr drawingGrafic);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void Strakon2_doWieLoesc(ref Fensarex.StrakonInterfaces.Core.ArrayFromC path, IntPtr drawingList);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void Strakon2_doWieKopie(ref Fensarex.StrakonInterfaces.Core.ArrayFromC path, IntPtr drawingList);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void Strakon2_doPlanEnts(ref Fensarex.StrakonInterfaces.Core.ArrayFromC path, IntPtr drawingList);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void Strakon2_doPlanUebe(ref Fensarex.StrakonInterfaces.Core.ArrayFromC path, IntPtr drawingList);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void Strakon2_doPlanUebeManuell(ref Fensarex.StrakonInterfaces.Core.ArrayFromC path, IntPtr drawingList);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void Strakon2_doGrVorsch(ref Fensarex.StrakonInterfaces.Core.ArrayFromC path, ref bool multiselect, ref bool einl, IntPtr drawingList);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void Strakon2_modifyDrawingData(ref Fensarex.StrakonInterfaces.Core.ArrayFromC path, IntPtr drawingList);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void Strakon2_doReadSession(ref Fensarex.StrakonInterfaces.Core.ArrayFromC path, IntPtr drawingList);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void Strakon2_doWriteSession(ref Fensarex.StrakonInterfaces.Core.ArrayFromC path, IntPtr drawingList);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void Strakon2_startFavorite(ref Fensarex.StrakonInterfaces.Core.ArrayFromC favorite);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void Strakon2_getFavoriteData(ref Fensarex.StrakonInterfaces.Core.ArrayFromC favorite, IntPtr favoriteData);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void Strakon2_setFavoriteData(ref Fensarex.StrakonInterfaces.Core.ArrayFromC favorite, IntPtr favoriteData);
		/// <summary>
		/// The bool return is marshaled by default from a 4-byte BOOL, so any nonzero native result
		/// becomes true.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern bool Strakon2_createFavoriteByIdentification(ref Fensarex.StrakonInterfaces.Core.ArrayFromC favorite);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern bool Strakon2_createFavoriteByAdministration(ref Fensarex.StrakonInterfaces.Core.ArrayFromC favorite, int administration);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern bool Strakon2_createFavoriteIcon(ref Fensarex.StrakonInterfaces.Core.ArrayFromC path, ref Fensarex.StrakonInterfaces.Core.ArrayFromC metaFile);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void Strakon2_activateStrakonWindow(bool activate);
		/// <summary>
		/// iHwnd is a pointer-sized value passed straight through; nothing on the managed side
		/// interprets it.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void Strakon2_doStrakonActivation(int iFunc, IntPtr iHwnd);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern void Strakon2_showAllDialogs(bool visible);
		[DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
		private static extern IntPtr Strakon2_getActiveDialog();

		/// <summary>
		/// arbber makes a round trip through an ArrayFromC, so the caller's string is replaced by
		/// whatever the buffer holds after the call. drawingList may be null on entry; in that case
		/// the caller may receive a new DrawingList built from a pointer the native side filled.
		/// </summary>
		public virtual void ShowChangeWorkingDirectoryDialog(ref Fensarex.StrakonInterfaces.DrawingData.DrawingList drawingList, ref string arbber, ref bool abb)
		{
			// Only a null drawingList gets a temporary pointer. Otherwise the variable stays
			// IntPtr.Zero, which later tells the cleanup branch there is nothing of its own to
			// destroy.
			IntPtr drawingListTemporarySharedPtr = drawingList == null ? Fensarex.StrakonInterfaces.DrawingData.DrawingList.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
			// The buffer starts from ArrayFromC(0) and is then filled from arbber before native
			// code sees it.
			Fensarex.StrakonInterfaces.Core.ArrayFromC arbberArrayFromC = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref arbberArrayFromC, arbber);
			// Native code works either on the caller's existing list through its SharedPtr or on
			// the temporary pointer when the caller passed null.
			Strakon2_showChangeWorkingDirectoryDialog(drawingList == null ? drawingListTemporarySharedPtr : drawingList.SharedPtr, ref arbberArrayFromC, ref abb);
			// There are three outcomes. A null input with a filled pointer is wrapped. A null
			// input whose pointer stayed empty is destroyed, and drawingList stays null. A
			// non-null input has a Zero temporary, so neither branch runs.
			if (drawingList == null && !Fensarex.StrakonInterfaces.DrawingData.DrawingList.IsEmptySharedPtr(drawingListTemporarySharedPtr))
			{
				// The temporary pointer is handed to the new DrawingList and is not destroyed on
				// this path.
				drawingList = new Fensarex.StrakonInterfaces.DrawingData.DrawingList(drawingListTemporarySharedPtr);
			}
			else if (drawingListTemporarySharedPtr != System.IntPtr.Zero)
			{
				// Releases the empty temporary pointer, so a null input that got no native result
				// leaves nothing behind.
				Fensarex.StrakonInterfaces.DrawingData.DrawingList.DestroySharedPtr(drawingListTemporarySharedPtr);
			}
			// arbber is copied back only after the list has been handled, and it is copied back
			// regardless of which branch ran above.
			arbber = ArrayFromCSpecialization.DataAsString(arbberArrayFromC, true);
		}

		/// <summary>
		/// Uses the same null-or-existing handling as the list methods, but for a DrawingData.Data.
		/// There are no string arguments, so no ArrayFromC is involved.
		/// </summary>
		public virtual void ShowAdsImportDialog(ref Fensarex.StrakonInterfaces.DrawingData.Data drawingData)
		{
			// For a non-null drawingData this stays IntPtr.Zero, and the object's own SharedPtr is
			// sent instead.
			IntPtr drawingDataTemporarySharedPtr = drawingData == null ? Fensarex.StrakonInterfaces.DrawingData.Data.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
			Strakon2_showAdsImportDialog(drawingData == null ? drawingDataTemporarySharedPtr : drawingData.SharedPtr);
			// For example, a null drawingData whose temporary pointer native code left empty fails
			// this test. It falls to the else branch, where the non-zero temporary is destroyed,
			// and the caller still sees null.
			if (drawingData == null && !Fensarex.StrakonInterfaces.DrawingData.Data.IsEmptySharedPtr(drawingDataTemporarySharedPtr))
			{
				drawingData = new Fensarex.StrakonInterfaces.DrawingData.Data(drawingDataTemporarySharedPtr);
			}
			else if (drawingDataTemporarySharedPtr != System.IntPtr.Zero)
			{
				Fensarex.StrakonInterfaces.DrawingData.Data.DestroySharedPtr(drawingDataTemporarySharedPtr);
			}
		}

		/// <summary>
		/// newPlan is passed by value, so unlike the ref flags elsewhere in the class, anything
		/// native code does to it never reaches the caller.
		/// </summary>
		public virtual void ShowExpoDlg(ref Fensarex.StrakonInterfaces.DrawingData.Data drawingData, bool newPlan)
		{
			IntPtr drawingDataTemporarySharedPtr = drawingData == null ? Fensarex.StrakonInterfaces.DrawingData.Data.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
			Strakon2_showExpoDlg(drawingData == null ? drawingDataTemporarySharedPtr : drawingData.SharedPtr, newPlan);
			// This test can only run after the native call, because only then is it known whether
			// the temporary pointer was filled.
			if (drawingData == null && !Fensarex.StrakonInterfaces.DrawingData.Data.IsEmptySharedPtr(drawingDataTemporarySharedPtr))
			{
				drawingData = new Fensarex.StrakonInterfaces.DrawingData.Data(drawingDataTemporarySharedPtr);
			}
			else if (drawingDataTemporarySharedPtr != System.IntPtr.Zero)
			{
				Fensarex.StrakonInterfaces.DrawingData.Data.DestroySharedPtr(drawingDataTemporarySharedPtr);
			}
		}

		/// <summary>
		/// A direct pass-through: din, breite and hoehe go to native code as pointers, and whatever
		/// it writes stays in the caller's variables with no conversion.
		/// </summary>
		public virtual void GetDinAFormatOrPaperSize(ref int din, ref double breite, ref double hoehe)
		{
			Strakon2_getDinAFormatOrPaperSize(ref din, ref breite, ref hoehe);
		}

		/// <summary>
		/// Each of the four strings gets its own ArrayFromC, and err is a ref bool. A single native
		/// call may change any of them, and all four strings are read back afterwards.
		/// </summary>
		public virtual void IsDrawingNameValid(ref string datneu, ref bool err, ref string caption, ref string message, ref string chars)
		{
			// Every buffer is built and filled before the call, so caption, message and chars are
			// sent with their current contents even if the caller only wants them as outputs.
			Fensarex.StrakonInterfaces.Core.ArrayFromC datneuArrayFromC = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref datneuArrayFromC, datneu);
			Fensarex.StrakonInterfaces.Core.ArrayFromC captionArrayFromC = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref captionArrayFromC, caption);
			Fensarex.StrakonInterfaces.Core.ArrayFromC messageArrayFromC = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref messageArrayFromC, message);
			Fensarex.StrakonInterfaces.Core.ArrayFromC charsArrayFromC = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref charsArrayFromC, chars);
			// The four buffers are passed by reference, so native code can change what each one
			// holds before the read-back below.
			Strakon2_isDrawingNameValid(ref datneuArrayFromC, ref err, ref captionArrayFromC, ref messageArrayFromC, ref charsArrayFromC);
			// The strings are read back in argument order. All four caller strings are
			// overwritten, including any the native side left as they were.
			datneu = ArrayFromCSpecialization.DataAsString(datneuArrayFromC, true);
			caption = ArrayFromCSpecialization.DataAsString(captionArrayFromC, true);
			message = ArrayFromCSpecialization.DataAsString(messageArrayFromC, true);
			chars = ArrayFromCSpecialization.DataAsString(charsArrayFromC, true);
		}

		/// <summary>
		/// With a null drawingData the caller can receive a newly wrapped Data. With an existing
		/// one, native code works on it through its SharedPtr and the caller's reference is left as
		/// it was.
		/// </summary>
		public virtual void GetDrawingData(ref Fensarex.StrakonInterfaces.DrawingData.Data drawingData)
		{
			IntPtr drawingDataTemporarySharedPtr = drawingData == null ? Fensarex.StrakonInterfaces.DrawingData.Data.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
			Strakon2_getDrawingData(drawingData == null ? drawingDataTemporarySharedPtr : drawingData.SharedPtr);
			// The null test comes first, so for an existing drawingData, IsEmptySharedPtr is never
			// called, and the Zero temporary skips the else branch too.
			if (drawingData == null && !Fensarex.StrakonInterfaces.DrawingData.Data.IsEmptySharedPtr(drawingDataTemporarySharedPtr))
			{
				drawingData = new Fensarex.StrakonInterfaces.DrawingData.Data(drawingDataTemporarySharedPtr);
			}
			else if (drawingDataTemporarySharedPtr != System.IntPtr.Zero)
			{
				Fensarex.StrakonInterfaces.DrawingData.Data.DestroySharedPtr(drawingDataTemporarySharedPtr);
			}
		}

		/// <summary>
		/// Follows the same pattern for DrawingData.Grafic. The temporary pointer is made, tested
		/// and destroyed by Grafic's own static helpers, not by those of Data.
		/// </summary>
		public virtual void GetDrawingGrafic(ref Fensarex.StrakonInterfaces.DrawingData.Grafic drawingGrafic)
		{
			IntPtr drawingGraficTemporarySharedPtr = drawingGrafic == null ? Fensarex.StrakonInterfaces.DrawingData.Grafic.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
			Strakon2_getDrawingGrafic(drawingGrafic == null ? drawingGraficTemporarySharedPtr : drawingGrafic.SharedPtr);
			// A non-empty temporary here becomes a new Grafic for the caller; an empty one is
			// destroyed below.
			if (drawingGrafic == null && !Fensarex.StrakonInterfaces.DrawingData.Grafic.IsEmptySharedPtr(drawingGraficTemporarySharedPtr))
			{
				drawingGrafic = new Fensarex.StrakonInterfaces.DrawingData.Grafic(drawingGraficTemporarySharedPtr);
			}
			else if (drawingGraficTemporarySharedPtr != System.IntPtr.Zero)
			{
				Fensarex.StrakonInterfaces.DrawingData.Grafic.DestroySharedPtr(drawingGraficTemporarySharedPtr);
			}
		}

		/// <summary>
		/// path is a ref string here and is read back from its buffer, so unlike the other
		/// path-taking list methods, the caller sees any path the native side changed.
		/// </summary>
		public virtual void DoWieLoesc(ref string path, ref Fensarex.StrakonInterfaces.DrawingData.DrawingList drawingList)
		{
			Fensarex.StrakonInterfaces.Core.ArrayFromC pathArrayFromC = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref pathArrayFromC, path);
			IntPtr drawingListTemporarySharedPtr = drawingList == null ? Fensarex.StrakonInterfaces.DrawingData.DrawingList.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
			Strakon2_doWieLoesc(ref pathArrayFromC, drawingList == null ? drawingListTemporarySharedPtr : drawingList.SharedPtr);
			// path is copied back right after the native call, before the temporary list pointer
			// is wrapped or destroyed.
			path = ArrayFromCSpecialization.DataAsString(pathArrayFromC, true);
			if (drawingList == null && !Fensarex.StrakonInterfaces.DrawingData.DrawingList.IsEmptySharedPtr(drawingListTemporarySharedPtr))
			{
				drawingList = new Fensarex.StrakonInterfaces.DrawingData.DrawingList(drawingListTemporarySharedPtr);
			}
			else if (drawingListTemporarySharedPtr != System.IntPtr.Zero)
			{
				Fensarex.StrakonInterfaces.DrawingData.DrawingList.DestroySharedPtr(drawingListTemporarySharedPtr);
			}
		}

		/// <summary>
		/// path is input only: it is copied into a buffer that is disposed after the native call,
		/// and the caller's string is never reassigned.
		/// </summary>
		public virtual void DoWieKopie(string path, ref Fensarex.StrakonInterfaces.DrawingData.DrawingList drawingList)
		{
			Fensarex.StrakonInterfaces.Core.ArrayFromC pathArrayFromC = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref pathArrayFromC, path);
			IntPtr drawingListTemporarySharedPtr = drawingList == null ? Fensarex.StrakonInterfaces.DrawingData.DrawingList.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
			Strakon2_doWieKopie(ref pathArrayFromC, drawingList == null ? drawingListTemporarySharedPtr : drawingList.SharedPtr);
			// The buffer is disposed as soon as native code returns, since nothing is read from it
			// afterwards.
			pathArrayFromC.Dispose();
			if (drawingList == null && !Fensarex.StrakonInterfaces.DrawingData.DrawingList.IsEmptySharedPtr(drawingListTemporarySharedPtr))
			{
				drawingList = new Fensarex.StrakonInterfaces.DrawingData.DrawingList(drawingListTemporarySharedPtr);
			}
			else if (drawingListTemporarySharedPtr != System.IntPtr.Zero)
			{
				Fensarex.StrakonInterfaces.DrawingData.DrawingList.DestroySharedPtr(drawingListTemporarySharedPtr);
			}
		}

		/// <summary>
		/// Has the same shape as DoWieKopie but calls Strakon2_doPlanEnts: path goes in only, while
		/// the list goes in or, from a null input, may come out.
		/// </summary>
		public virtual void DoPlanEnts(string path, ref Fensarex.StrakonInterfaces.DrawingData.DrawingList drawingList)
		{
			Fensarex.StrakonInterfaces.Core.ArrayFromC pathArrayFromC = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref pathArrayFromC, path);
			IntPtr drawingListTemporarySharedPtr = drawingList == null ? Fensarex.StrakonInterfaces.DrawingData.DrawingList.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
			Strakon2_doPlanEnts(ref pathArrayFromC, drawingList == null ? drawingListTemporarySharedPtr : drawingList.SharedPtr);
			pathArrayFromC.Dispose();
			// For example, with drawingList null and the native call filling the temporary
			// pointer, the method ends with drawingList set to a new DrawingList around that
			// pointer.
			if (drawingList == null && !Fensarex.StrakonInterfaces.DrawingData.DrawingList.IsEmptySharedPtr(drawingListTemporarySharedPtr))
			{
				drawingList = new Fensarex.StrakonInterfaces.DrawingData.DrawingList(drawingListTemporarySharedPtr);
			}
			else if (drawingListTemporarySharedPtr != System.IntPtr.Zero)
			{
				Fensarex.StrakonInterfaces.DrawingData.DrawingList.DestroySharedPtr(drawingListTemporarySharedPtr);
			}
		}

		/// <summary>
		/// path goes in through a buffer that is disposed after the call. drawingList follows the
		/// null-or-existing rule used throughout the class.
		/// </summary>
		public virtual void DoPlanUebe(string path, ref Fensarex.StrakonInterfaces.DrawingData.DrawingList drawingList)
		{
			Fensarex.StrakonInterfaces.Core.ArrayFromC pathArrayFromC = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref pathArrayFromC, path);
			IntPtr drawingListTemporarySharedPtr = drawingList == null ? Fensarex.StrakonInterfaces.DrawingData.DrawingList.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
			Strakon2_doPlanUebe(ref pathArrayFromC, drawingList == null ? drawingListTemporarySharedPtr : drawingList.SharedPtr);
			pathArrayFromC.Dispose();
			// The && short-circuits on a non-null drawingList, so IsEmptySharedPtr is checked only
			// for a temporary pointer this method created.
			if (drawingList == null && !Fensarex.StrakonInterfaces.DrawingData.DrawingList.IsEmptySharedPtr(drawingListTemporarySharedPtr))
			{
				drawingList = new Fensarex.StrakonInterfaces.DrawingData.DrawingList(drawingListTemporarySharedPtr);
			}
			else if (drawingListTemporarySharedPtr != System.IntPtr.Zero)
			{
				Fensarex.StrakonInterfaces.DrawingData.DrawingList.DestroySharedPtr(drawingListTemporarySharedPtr);
			}
		}

		/// <summary>
		/// Handles path and drawingList the same way as DoPlanUebe and differs only in the native
		/// entry point it calls.
		/// </summary>
		public virtual void DoPlanUebeManuell(string path, ref Fensarex.StrakonInterfaces.DrawingData.DrawingList drawingList)
		{
			Fensarex.StrakonInterfaces.Core.ArrayFromC pathArrayFromC = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref pathArrayFromC, path);
			IntPtr drawingListTemporarySharedPtr = drawingList == null ? Fensarex.StrakonInterfaces.DrawingData.DrawingList.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
			Strakon2_doPlanUebeManuell(ref pathArrayFromC, drawingList == null ? drawingListTemporarySharedPtr : drawingList.SharedPtr);
			pathArrayFromC.Dispose();
			if (drawingList == null && !Fensarex.StrakonInterfaces.DrawingData.DrawingList.IsEmptySharedPtr(drawingListTemporarySharedPtr))
			{
				drawingList = new Fensarex.StrakonInterfaces.DrawingData.DrawingList(drawingListTemporarySharedPtr);
			}
			else if (drawingListTemporarySharedPtr != System.IntPtr.Zero)
			{
				Fensarex.StrakonInterfaces.DrawingData.DrawingList.DestroySharedPtr(drawingListTemporarySharedPtr);
			}
		}

		/// <summary>
		/// multiselect and einl are ref bools handed straight to native code as BOOL pointers, so
		/// their updated values reach the caller without any copy step. path stays input only.
		/// </summary>
		public virtual void DoGrVorsch(string path, ref bool multiselect, ref bool einl, ref Fensarex.StrakonInterfaces.DrawingData.DrawingList drawingList)
		{
			Fensarex.StrakonInterfaces.Core.ArrayFromC pathArrayFromC = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref pathArrayFromC, path);
			IntPtr drawingListTemporarySharedPtr = drawingList == null ? Fensarex.StrakonInterfaces.DrawingData.DrawingList.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
			Strakon2_doGrVorsch(ref pathArrayFromC, ref multiselect, ref einl, drawingList == null ? drawingListTemporarySharedPtr : drawingList.SharedPtr);
			// Only the path buffer is disposed; the two flags need no cleanup because they live in
			// the caller's variables.
			pathArrayFromC.Dispose();
			if (drawingList == null && !Fensarex.StrakonInterfaces.DrawingData.DrawingList.IsEmptySharedPtr(drawingListTemporarySharedPtr))
			{
				drawingList = new Fensarex.StrakonInterfaces.DrawingData.DrawingList(drawingListTemporarySharedPtr);
			}
			else if (drawingListTemporarySharedPtr != System.IntPtr.Zero)
			{
				Fensarex.StrakonInterfaces.DrawingData.DrawingList.DestroySharedPtr(drawingListTemporarySharedPtr);
			}
		}

		/// <summary>
		/// path is not returned, so the caller's string cannot change. A null drawingList may still
		/// come back as a new DrawingList if native code fills the temporary pointer.
		/// </summary>
		public virtual void ModifyDrawingData(string path, ref Fensarex.StrakonInterfaces.DrawingData.DrawingList drawingList)
		{
			Fensarex.StrakonInterfaces.Core.ArrayFromC pathArrayFromC = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref pathArrayFromC, path);
			IntPtr drawingListTemporarySharedPtr = drawingList == null ? Fensarex.StrakonInterfaces.DrawingData.DrawingList.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
			Strakon2_modifyDrawingData(ref pathArrayFromC, drawingList == null ? drawingListTemporarySharedPtr : drawingList.SharedPtr);
			pathArrayFromC.Dispose();
			if (drawingList == null && !Fensarex.StrakonInterfaces.DrawingData.DrawingList.IsEmptySharedPtr(drawingListTemporarySharedPtr))
			{
				drawingList = new Fensarex.StrakonInterfaces.DrawingData.DrawingList(drawingListTemporarySharedPtr);
			}
			else if (drawingListTemporarySharedPtr != System.IntPtr.Zero)
			{
				Fensarex.StrakonInterfaces.DrawingData.DrawingList.DestroySharedPtr(drawingListTemporarySharedPtr);
			}
		}

		/// <summary>
		/// With a null drawingList, this returns a list produced by native code: a non-empty result
		/// becomes a new DrawingList, and an empty one leaves drawingList null.
		/// </summary>
		public virtual void DoReadSession(string path, ref Fensarex.StrakonInterfaces.DrawingData.DrawingList drawingList)
		{
			Fensarex.StrakonInterfaces.Core.ArrayFromC pathArrayFromC = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref pathArrayFromC, path);
			IntPtr drawingListTemporarySharedPtr = drawingList == null ? Fensarex.StrakonInterfaces.DrawingData.DrawingList.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
			Strakon2_doReadSession(ref pathArrayFromC, drawingList == null ? drawingListTemporarySharedPtr : drawingList.SharedPtr);
			// path is disposed before the list is examined; the two are independent, so this order
			// has no effect on the result.
			pathArrayFromC.Dispose();
			if (drawingList == null && !Fensarex.StrakonInterfaces.DrawingData.DrawingList.IsEmptySharedPtr(drawingListTemporarySharedPtr))
			{
				drawingList = new Fensarex.StrakonInterfaces.DrawingData.DrawingList(drawingListTemporarySharedPtr);
			}
			else if (drawingListTemporarySharedPtr != System.IntPtr.Zero)
			{
				Fensarex.StrakonInterfaces.DrawingData.DrawingList.DestroySharedPtr(drawingListTemporarySharedPtr);
			}
		}

		/// <summary>
		/// Passing an existing list lets native code work on it by SharedPtr without replacing the
		/// caller's reference. A null list gets the same temporary-pointer handling as
		/// DoReadSession.
		/// </summary>
		public virtual void DoWriteSession(string path, ref Fensarex.StrakonInterfaces.DrawingData.DrawingList drawingList)
		{
			Fensarex.StrakonInterfaces.Core.ArrayFromC pathArrayFromC = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref pathArrayFromC, path);
			IntPtr drawingListTemporarySharedPtr = drawingList == null ? Fensarex.StrakonInterfaces.DrawingData.DrawingList.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
			Strakon2_doWriteSession(ref pathArrayFromC, drawingList == null ? drawingListTemporarySharedPtr : drawingList.SharedPtr);
			pathArrayFromC.Dispose();
			if (drawingList == null && !Fensarex.StrakonInterfaces.DrawingData.DrawingList.IsEmptySharedPtr(drawingListTemporarySharedPtr))
			{
				drawingList = new Fensarex.StrakonInterfaces.DrawingData.DrawingList(drawingListTemporarySharedPtr);
			}
			else if (drawingListTemporarySharedPtr != System.IntPtr.Zero)
			{
				Fensarex.StrakonInterfaces.DrawingData.DrawingList.DestroySharedPtr(drawingListTemporarySharedPtr);
			}
		}

		/// <summary>
		/// Only a string goes in. Its buffer is disposed after the call, and nothing is returned to
		/// the caller.
		/// </summary>
		public virtual void StartFavorite(string favorite)
		{
			Fensarex.StrakonInterfaces.Core.ArrayFromC favoriteArrayFromC = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref favoriteArrayFromC, favorite);
			Strakon2_startFavorite(ref favoriteArrayFromC);
			favoriteArrayFromC.Dispose();
		}

		/// <summary>
		/// favorite is input only, while favoriteData follows the null-or-existing rule using the
		/// shared-pointer helpers of DialogConfiguration.FavoriteData.
		/// </summary>
		public virtual void GetFavoriteData(string favorite, ref Fensarex.StrakonInterfaces.DialogConfiguration.FavoriteData favoriteData)
		{
			Fensarex.StrakonInterfaces.Core.ArrayFromC favoriteArrayFromC = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref favoriteArrayFromC, favorite);
			IntPtr favoriteDataTemporarySharedPtr = favoriteData == null ? Fensarex.StrakonInterfaces.DialogConfiguration.FavoriteData.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
			Strakon2_getFavoriteData(ref favoriteArrayFromC, favoriteData == null ? favoriteDataTemporarySharedPtr : favoriteData.SharedPtr);
			// The name buffer is disposed before the result pointer is inspected, since nothing
			// more is read from it.
			favoriteArrayFromC.Dispose();
			if (favoriteData == null && !Fensarex.StrakonInterfaces.DialogConfiguration.FavoriteData.IsEmptySharedPtr(favoriteDataTemporarySharedPtr))
			{
				favoriteData = new Fensarex.StrakonInterfaces.DialogConfiguration.FavoriteData(favoriteDataTemporarySharedPtr);
			}
			else if (favoriteDataTemporarySharedPtr != System.IntPtr.Zero)
			{
				Fensarex.StrakonInterfaces.DialogConfiguration.FavoriteData.DestroySharedPtr(favoriteDataTemporarySharedPtr);
			}
		}

		/// <summary>
		/// Marshals exactly like GetFavoriteData; only the native entry point differs. A null
		/// favoriteData therefore still gets a temporary pointer and may come back as a new object.
		/// </summary>
		public virtual void SetFavoriteData(string favorite, ref Fensarex.StrakonInterfaces.DialogConfiguration.FavoriteData favoriteData)
		{
			Fensarex.StrakonInterfaces.Core.ArrayFromC favoriteArrayFromC = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref favoriteArrayFromC, favorite);
			IntPtr favoriteDataTemporarySharedPtr = favoriteData == null ? Fensarex.StrakonInterfaces.DialogConfiguration.FavoriteData.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
			Strakon2_setFavoriteData(ref favoriteArrayFromC, favoriteData == null ? favoriteDataTemporarySharedPtr : favoriteData.SharedPtr);
			favoriteArrayFromC.Dispose();
			// An existing favoriteData is left as the caller's reference, and its Zero temporary
			// skips both branches.
			if (favoriteData == null && !Fensarex.StrakonInterfaces.DialogConfiguration.FavoriteData.IsEmptySharedPtr(favoriteDataTemporarySharedPtr))
			{
				favoriteData = new Fensarex.StrakonInterfaces.DialogConfiguration.FavoriteData(favoriteDataTemporarySharedPtr);
			}
			else if (favoriteDataTemporarySharedPtr != System.IntPtr.Zero)
			{
				Fensarex.StrakonInterfaces.DialogConfiguration.FavoriteData.DestroySharedPtr(favoriteDataTemporarySharedPtr);
			}
		}

		/// <summary>
		/// Returns the native bool unchanged. favorite goes in through a buffer and is replaced
		/// with that buffer's contents afterwards.
		/// </summary>
		public virtual bool CreateFavoriteByIdentification(ref string favorite)
		{
			Fensarex.StrakonInterfaces.Core.ArrayFromC favoriteArrayFromC = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref favoriteArrayFromC, favorite);
			bool result = Strakon2_createFavoriteByIdentification(ref favoriteArrayFromC);
			// The string is read back before returning, so it is updated whether the native result
			// is true or false.
			favorite = ArrayFromCSpecialization.DataAsString(favoriteArrayFromC, true);
			return result;
		}

		/// <summary>
		/// Behaves like CreateFavoriteByIdentification, with one extra argument: administration is
		/// passed by value as a 32-bit int and is not checked here.
		/// </summary>
		public virtual bool CreateFavoriteByAdministration(ref string favorite, int administration)
		{
			Fensarex.StrakonInterfaces.Core.ArrayFromC favoriteArrayFromC = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref favoriteArrayFromC, favorite);
			bool result = Strakon2_createFavoriteByAdministration(ref favoriteArrayFromC, administration);
			favorite = ArrayFromCSpecialization.DataAsString(favoriteArrayFromC, true);
			return result;
		}

		/// <summary>
		/// Returns the native bool. path is input only, while metaFile is produced entirely by
		/// native code through its own buffer.
		/// </summary>
		public virtual bool CreateFavoriteIcon(string path, out string metaFile)
		{
			Fensarex.StrakonInterfaces.Core.ArrayFromC pathArrayFromC = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref pathArrayFromC, path);
			// This buffer is created from ArrayFromC(0) but nothing is read into it, because an
			// out parameter has no incoming value; native code fills it.
			Fensarex.StrakonInterfaces.Core.ArrayFromC metaFileArrayFromC = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			bool result = Strakon2_createFavoriteIcon(ref pathArrayFromC, ref metaFileArrayFromC);
			// Only the input path buffer is disposed here. The metaFile buffer is converted to a
			// string just after.
			pathArrayFromC.Dispose();
			// An out parameter must be assigned before the method returns; this assignment runs
			// whatever result the native call gave.
			metaFile = ArrayFromCSpecialization.DataAsString(metaFileArrayFromC, true);
			return result;
		}

		/// <summary>
		/// Forwards the flag as a by-value BOOL and touches no managed state.
		/// </summary>
		public virtual void ActivateStrakonWindow(bool activate)
		{
			Strakon2_activateStrakonWindow(activate);
		}

		/// <summary>
		/// iFunc is forwarded as an int with no range check, and iHwnd is passed through unchanged.
		/// </summary>
		public virtual void DoStrakonActivation(int iFunc, IntPtr iHwnd)
		{
			Strakon2_doStrakonActivation(iFunc, iHwnd);
		}

		/// <summary>
		/// Forwards visible by value; nothing comes back to the caller.
		/// </summary>
		public virtual void ShowAllDialogs(bool visible)
		{
			Strakon2_showAllDialogs(visible);
		}

		/// <summary>
		/// Returns the native IntPtr as is. A zero value reaches the caller unchecked and is not
		/// wrapped in any managed object.
		/// </summary>
		public virtual IntPtr GetActiveDialog()
		{
			return Strakon2_getActiveDialog();
		}

	}

} // namespace Fensarex.StrakonInterfaces.Implementation
