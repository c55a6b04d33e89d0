/*
 * Bridges the IStairs interface to native entry points exported by dkse-x64.dll: each public
 * virtual method converts its managed arguments, makes one P/Invoke call and converts the results
 * back. Text travels in ArrayFromC buffers, which ArrayFromCSpecialization.ReadFrom fills before
 * the call and DataAsString or DataAsArrayString read after it. Data objects travel as their
 * SharedPtr handle. When a ref data argument is null, a fresh empty handle is created and passed
 * in; afterwards it is either wrapped in a new managed object, if the native side filled it, or
 * destroyed, if it stayed empty. The class has no fields, so calls share no state here beyond the
 * editor and applicationPtr handles that callers pass in.
 */
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonInterfaces.Geometry3D;
using Fensarex.StrakonInterfaces.Geometry2D;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.Implementation
{
	/// <summary>
	/// Every public method is virtual, so a subclass can override any one native call while the
	/// others keep going through the DLL. No method checks its arguments or converts a false return
	/// into an exception; the native bool is handed back as it is.
	/// </summary>
	public class Stairs: IStairs
	
    {
        /// <summary>
        /// The Show...Geometry imports take the data handle, a path buffer passed by ref so the
        /// native routine can write into it, an integer preview type and two opaque handles that
        /// the wrappers forward without looking at them. The bool result uses the default P/Invoke
        /// marshalling, a four-byte Win32 BOOL.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_showStairStraightGeometry(IntPtr data, ref ArrayFromC resultPath, int previewType, IntPtr editor, IntPtr applicationPtr);

        /// <summary>
        /// Compared with the straight import, the single winder call takes two extra handles, for
        /// last-tread data and first/last-tread placement. The wrapper fills each of them with an
        /// empty handle when its managed argument is null.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_showStairSingleWinderGeometry(IntPtr data, ref ArrayFromC resultPath, int previewType, IntPtr editor, IntPtr applicationPtr, IntPtr lastTreadData, IntPtr firstLastTreadLocation);

        /// <summary>
        /// Same parameter layout as the single winder import, differing only in the entry point and
        /// in the data type whose handle is passed first.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_showStairDoubleWinderGeometry(IntPtr data, ref ArrayFromC resultPath, int previewType, IntPtr editor, IntPtr applicationPtr, IntPtr lastTreadData, IntPtr firstLastTreadLocation);

        /// <summary>
        /// Same shape as the straight import, with no extra tread handles.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_showStairWellGeometry(IntPtr data, ref ArrayFromC resultPath, int previewType, IntPtr editor, IntPtr applicationPtr);

        /// <summary>
        /// Same shape as the straight and well imports; only the data handle type differs.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_showRampHelixGeometry(IntPtr data, ref ArrayFromC resultPath, int previewType, IntPtr editor, IntPtr applicationPtr);

        /// <summary>
        /// Both buffers are passed by ref. The wrapper treats the first as input only and reads the
        /// result text back from the second.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_getRampType(ref ArrayFromC flexRampPath, ref ArrayFromC rampType);

        /// <summary>
        /// Same two-buffer layout as the ramp-type import, with a stair path in and a type text
        /// out.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_getStairType(ref ArrayFromC flexStairPath, ref ArrayFromC stairType);

        /// <summary>
        /// Takes only the story data handle and the application handle, with no text buffers. This
        /// import and the next one share the same signature.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_mergeStandardWallsWithFreeWallElements(IntPtr storyData, IntPtr applicationPtr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_removeStandardWallsFromFreeWallElements(IntPtr storyData, IntPtr applicationPtr);

        /// <summary>
        /// countActiveElements is passed as ref int, so the native side reads the caller's count
        /// and can overwrite it in place. The offset is a Point3D handle and unit travels as a text
        /// buffer.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_showAddElementsInCubeDialog(ref ArrayFromC activeElements, ref int countActiveElements, ref ArrayFromC passiveElements, ref ArrayFromC elementTypeToAdd, IntPtr offset, ref ArrayFromC unit, IntPtr applicationPtr);

        /// <summary>
        /// The placement list and offset are handles; passive element names and unit travel as
        /// buffers.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_showMoveElementsInCubeDialog(IntPtr activeElementPlacement, ref ArrayFromC passiveElements, IntPtr passiveOffset, ref ArrayFromC unit, IntPtr applicationPtr);

        /// <summary>
        /// Same as the move-elements import, with one extra text buffer, outsideFacePrefix, placed
        /// before the passive element names.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_showMoveTreadsInCubeDialog(IntPtr activeElementPlacement, ref ArrayFromC outsideFacePrefix, ref ArrayFromC passiveElements, IntPtr passiveOffset, ref ArrayFromC unit, IntPtr applicationPtr);

        /// <summary>
        /// Pairs a reinforcement buffer with a ref int count the same way the add-elements import
        /// pairs its active elements with a count.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_showReinforceElementsInCubeDialog(ref ArrayFromC reinforcementElements, ref int countReinforcementElements, ref ArrayFromC activeElementName, ref ArrayFromC passiveElements, IntPtr offset, ref ArrayFromC unit, IntPtr applicationPtr);
	
        /// <summary>
        /// Adds a face surface quality list handle after the count; the remaining parameters follow
        /// the reinforce import.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_showPropertiesElementsInCubeDialog(ref ArrayFromC propertiesElements, ref int countPropertiesElements, IntPtr faceSurfaceQualities, ref ArrayFromC activeElementName, ref ArrayFromC passiveElements, IntPtr offset, ref ArrayFromC unit, IntPtr applicationPtr);

        /// <summary>
        /// datumRawFloor and thickness go by value, so the native side cannot return changes to
        /// them. materialNum and partTypeId go by ref and can be updated.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_showEditSlabElementInCubeDialog(ref ArrayFromC activeElementName, ref ArrayFromC passiveElements, IntPtr passiveOffset, double datumRawFloor, double thickness, ref int materialNum, ref int partTypeId, IntPtr perimeter, ref ArrayFromC unit, IntPtr applicationPtr);
	
        /// <summary>
        /// Each read import takes the target data handle first and the source path buffer second.
        /// The wrappers dispose that buffer after the call and never read it back.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_readStairStraightData(IntPtr data, ref ArrayFromC flexStairPath);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_readStairSingleWinderData(IntPtr data, ref ArrayFromC flexStairPath);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_readStairDoubleWinderData(IntPtr data, ref ArrayFromC flexStairPath);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_readStairWellData(IntPtr data, ref ArrayFromC flexStairPath);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_readRampHelixData(IntPtr data, ref ArrayFromC flexStairPath);

        /// <summary>
        /// Unlike the stair read imports, the polygon read also takes a unit text buffer.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_readPolygon2dGeometry(IntPtr data, ref ArrayFromC polygon2dPath, ref ArrayFromC unit);


        /// <summary>
        /// The single-form and double-form read imports share this signature and differ only in the
        /// data type behind the handle.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_readStairStdFormData(IntPtr data, ref ArrayFromC stdFormPath);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_readStairStdDoubleFormData(IntPtr data, ref ArrayFromC stdFormPath);

        /// <summary>
        /// Takes the manual winding data handle and a path buffer, like the other read imports.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_readStairWMManualData(IntPtr data, ref ArrayFromC manualWindingPath);


        /// <summary>
        /// The write imports mirror the read imports parameter for parameter: data handle first,
        /// path buffer second.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_writeStairStraightData(IntPtr data, ref ArrayFromC flexStairPath);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_writeStairSingleWinderData(IntPtr data, ref ArrayFromC flexStairPath);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_writeStairDoubleWinderData(IntPtr data, ref ArrayFromC flexStairPath);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_writeStairWellData(IntPtr data, ref ArrayFromC flexStairPath);

        /// <summary>
        /// The two story indices are passed by value and unchanged; the wrapper does not check them
        /// against any range. The result path comes back through the last buffer.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_extractStairFileFromStairWellFile(ref ArrayFromC stairWellPath, int storyIndexOneBased, int subStoryIndexOneBased, ref ArrayFromC resultStairPath);

        /// <summary>
        /// Mirrors the polygon read import, including the unit buffer.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_writePolygon2dGeometry(IntPtr data, ref ArrayFromC polygon2dPath, ref ArrayFromC unit);


        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_writeStairStdFormData(IntPtr data, ref ArrayFromC stdFormPath);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_writeStairStdDoubleFormData(IntPtr data, ref ArrayFromC stdFormPath);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_writeStairWMManualData(IntPtr data, ref ArrayFromC manualWindingPath);


        /// <summary>
        /// The copy imports take two handles of the same data type, source first and target second.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_copyStairStraightData(IntPtr sourceData, IntPtr targetData);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_copyStairSingleWinderData(IntPtr sourceData, IntPtr targetData);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_copyStairDoubleWinderData(IntPtr sourceData, IntPtr targetData);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_copyStairEmptyData(IntPtr sourceData, IntPtr targetData);

        /// <summary>
        /// Returns void. Its only status output is the ref int iret, which the wrapper hands
        /// straight back to the caller; the decoration path comes back through its buffer.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Stairs_updateStairGetDrawingDecoration(ref ArrayFromC flexStairPath, int perspective, bool showFinishing, int iStory, int iDimensionStyle, bool forCubeModel, ref ArrayFromC decorationPath, ref int iret);

        /// <summary>
        /// Returns void and has no status output, so a caller of CloseEditor cannot learn from this
        /// call whether anything was closed.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern void Stairs_closeEditor(ref ArrayFromC editorFor, IntPtr applicationPtr);

        /// <summary>
        /// The child paths come back as a buffer that the wrapper converts into a string array, not
        /// into a single string.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_getMultiStairChildren(ref ArrayFromC parentMultiStairPath, ref ArrayFromC childStairPaths);


        /// <summary>
        /// Four output buffers follow the parent path: two are read back as string arrays and two
        /// as numeric arrays.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_getMultiStairStories(ref ArrayFromC parentMultiStairPath, ref ArrayFromC childStoryNames, ref ArrayFromC childStoryPaths, ref ArrayFromC childStoryOffsets, ref ArrayFromC childStoryHeights);

        /// <summary>
        /// Same two-buffer layout as the type imports: the stair path goes in and the parent path
        /// comes out.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_getStairParent(ref ArrayFromC stairPath, ref ArrayFromC parentMultiStairPath);

        /// <summary>
        /// The only parameter is the story data handle; unlike the wall merge imports, this one
        /// takes no application handle.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		private static extern bool Stairs_calculateStairStoryStandardLayout(IntPtr storyData);


		/// <summary>
		/// Reference pattern for the handle-based wrappers below. An optional data object goes in
		/// by handle and may come back as a new object; a path goes in and comes back as text; the
		/// native bool is returned unchanged.
		/// </summary>
		public virtual bool ShowStairStraightGeometry(ref StairStraightData data, ref string resultPath, int previewType, IntPtr editor, IntPtr applicationPtr)
		{
			// With data null, a new empty handle is made for the native side to fill. With data
			// non-null, dataBuf stays IntPtr.Zero, and later code reads that value as "no
			// temporary handle to deal with".
			IntPtr dataBuf = data == null ? StairStraightData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			// resultPath is in/out. Its current text is copied into the buffer so the native side
			// sees it, and the same buffer is read back after the call. A fresh ArrayFromC(0) is
			// built each time, so nothing carries over between calls.
			var resultPathOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref resultPathOfArray, resultPath);

			// The ternary passes the temporary handle or the caller's own handle. In the second
			// case any change the native routine makes goes into the caller's existing object, and
			// data is not reassigned.
			bool ret = Stairs_showStairStraightGeometry(data == null ? dataBuf : data.SharedPtr, ref resultPathOfArray, previewType, editor, applicationPtr);

			// Traced outcomes: data null and dataBuf filled, so data becomes a new
			// StairStraightData around dataBuf and nothing is destroyed here; data null and
			// dataBuf still empty, so DestroySharedPtr releases it and data stays null; data
			// non-null, so dataBuf is IntPtr.Zero and neither branch acts.
			if (data == null && !StairStraightData.IsEmptySharedPtr(dataBuf))
			    data = new StairStraightData(dataBuf);
			else if (dataBuf != IntPtr.Zero)
			    StairStraightData.DestroySharedPtr(dataBuf);

			// resultPath is reassigned whatever ret is, so a caller can see its path text change
			// even when the call returns false.
			resultPath = ArrayFromCSpecialization.DataAsString(resultPathOfArray, true);

			return ret;
		}

		/// <summary>
		/// Applies the pattern of ShowStairStraightGeometry to three optional handles at once. Each
		/// is tested and settled on its own, so any mix of null and non-null arguments is accepted,
		/// and each null one may come back filled.
		/// </summary>
		public virtual bool ShowStairSingleWinderGeometry(ref StairSingleWinderData data, ref string resultPath, int previewType, IntPtr editor, IntPtr applicationPtr, ref StairWindingMethodManualData lastTreadData, ref StairPlacementDataList firstLastTreadLocation)
		{
			IntPtr dataBuf = data == null ? StairSingleWinderData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var resultPathOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref resultPathOfArray, resultPath);
			// The two tread-related arguments get the same empty-handle substitution as data. They
			// are created before the call so that the native routine always receives a non-zero
			// handle for each of the three.
			IntPtr lastTreadDataBuf = lastTreadData == null ? StairWindingMethodManualData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			IntPtr firstLastTreadLocationBuf = firstLastTreadLocation == null ? StairPlacementDataList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;

			// Each handle argument falls back to its temporary buffer only when its own managed
			// argument is null. A non-null lastTreadData, for example, goes through its SharedPtr
			// even if data was null.
			bool ret = Stairs_showStairSingleWinderGeometry(data == null ? dataBuf : data.SharedPtr, ref resultPathOfArray, previewType, editor, applicationPtr, lastTreadData == null ? lastTreadDataBuf : lastTreadData.SharedPtr, firstLastTreadLocation == null ? firstLastTreadLocationBuf : firstLastTreadLocation.SharedPtr);

			// Same three-way outcome as in the straight variant. It applies to data alone; the
			// tread handles are settled further down.
			if (data == null && !StairSingleWinderData.IsEmptySharedPtr(dataBuf))
			    data = new StairSingleWinderData(dataBuf);
			else if (dataBuf != IntPtr.Zero)
			    StairSingleWinderData.DestroySharedPtr(dataBuf);

			// The path text is read back between settling the data handle and settling the tread
			// handles. Each of these steps touches a separate buffer.
			resultPath = ArrayFromCSpecialization.DataAsString(resultPathOfArray, true);

			// A null lastTreadData becomes a new StairWindingMethodManualData only when the native
			// side left its temporary handle non-empty; otherwise that handle is destroyed and the
			// argument stays null.
			if (lastTreadData == null && !StairWindingMethodManualData.IsEmptySharedPtr(lastTreadDataBuf))
			    lastTreadData = new StairWindingMethodManualData(lastTreadDataBuf);
			else if (lastTreadDataBuf != IntPtr.Zero)
			    StairWindingMethodManualData.DestroySharedPtr(lastTreadDataBuf);
			
			// Same settling for the placement list. If firstLastTreadLocation was supplied, its
			// buffer is IntPtr.Zero and this block does nothing.
			if (firstLastTreadLocation == null && !StairPlacementDataList.IsEmptySharedPtr(firstLastTreadLocationBuf))
			    firstLastTreadLocation = new StairPlacementDataList(firstLastTreadLocationBuf);
			else if (firstLastTreadLocationBuf != IntPtr.Zero)
			    StairPlacementDataList.DestroySharedPtr(firstLastTreadLocationBuf);

			// Returns the native result even if some of the temporary handles were destroyed
			// above.
			return ret;
		}

		/// <summary>
		/// Mirrors ShowStairSingleWinderGeometry step for step; only the data type,
		/// StairDoubleWinderData, and the native entry point differ.
		/// </summary>
		public virtual bool ShowStairDoubleWinderGeometry(ref StairDoubleWinderData data, ref string resultPath, int previewType, IntPtr editor, IntPtr applicationPtr, ref StairWindingMethodManualData lastTreadData, ref StairPlacementDataList firstLastTreadLocation)
		{
			// The empty handle is created only for a null data and is settled after the call.
			IntPtr dataBuf = data == null ? StairDoubleWinderData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var resultPathOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref resultPathOfArray, resultPath);
			// Tread data and placement list get their temporary handles here, before the call, in
			// the same way as in the single winder variant.
			IntPtr lastTreadDataBuf = lastTreadData == null ? StairWindingMethodManualData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			IntPtr firstLastTreadLocationBuf = firstLastTreadLocation == null ? StairPlacementDataList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;

			// All three handle arguments are chosen independently between the caller's object and
			// the temporary handle.
			bool ret = Stairs_showStairDoubleWinderGeometry(data == null ? dataBuf : data.SharedPtr, ref resultPathOfArray, previewType, editor, applicationPtr, lastTreadData == null ? lastTreadDataBuf : lastTreadData.SharedPtr, firstLastTreadLocation == null ? firstLastTreadLocationBuf : firstLastTreadLocation.SharedPtr);

			// A filled handle is wrapped in a new StairDoubleWinderData; an empty one is
			// destroyed.
			if (data == null && !StairDoubleWinderData.IsEmptySharedPtr(dataBuf))
			    data = new StairDoubleWinderData(dataBuf);
			else if (dataBuf != IntPtr.Zero)
			    StairDoubleWinderData.DestroySharedPtr(dataBuf);

			// As in the other geometry methods, the path text comes back whether or not ret is
			// true.
			resultPath = ArrayFromCSpecialization.DataAsString(resultPathOfArray, true);

			// Settles the temporary tread-data handle: wrapped if the native side filled it,
			// destroyed if it stayed empty.
			if (lastTreadData == null && !StairWindingMethodManualData.IsEmptySharedPtr(lastTreadDataBuf))
			    lastTreadData = new StairWindingMethodManualData(lastTreadDataBuf);
			else if (lastTreadDataBuf != IntPtr.Zero)
			    StairWindingMethodManualData.DestroySharedPtr(lastTreadDataBuf);
			
			// Settles the placement list last; this order does not affect the result, since each
			// handle is handled separately.
			if (firstLastTreadLocation == null && !StairPlacementDataList.IsEmptySharedPtr(firstLastTreadLocationBuf))
			    firstLastTreadLocation = new StairPlacementDataList(firstLastTreadLocationBuf);
			else if (firstLastTreadLocationBuf != IntPtr.Zero)
			    StairPlacementDataList.DestroySharedPtr(firstLastTreadLocationBuf);

			return ret;
		}

		/// <summary>
		/// Same flow as ShowStairStraightGeometry, with StairWellData as the handle type.
		/// </summary>
		public virtual bool ShowStairWellGeometry(ref StairWellData data, ref string resultPath, int previewType, IntPtr editor, IntPtr applicationPtr)
		{
			// Temporary handle only for a null data.
			IntPtr dataBuf = data == null ? StairWellData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var resultPathOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref resultPathOfArray, resultPath);

			bool ret = Stairs_showStairWellGeometry(data == null ? dataBuf : data.SharedPtr, ref resultPathOfArray, previewType, editor, applicationPtr);

			// Wraps or destroys the temporary handle; does nothing when the caller supplied data.
			if (data == null && !StairWellData.IsEmptySharedPtr(dataBuf))
			    data = new StairWellData(dataBuf);
			else if (dataBuf != IntPtr.Zero)
			    StairWellData.DestroySharedPtr(dataBuf);

			// Reads the path back from the same buffer that carried it in.
			resultPath = ArrayFromCSpecialization.DataAsString(resultPathOfArray, true);

			return ret;
		}

		/// <summary>
		/// Same flow again, with RampHelixData as the handle type.
		/// </summary>
		public virtual bool ShowRampHelixGeometry(ref RampHelixData data, ref string resultPath, int previewType, IntPtr editor, IntPtr applicationPtr)
		{
			IntPtr dataBuf = data == null ? RampHelixData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var resultPathOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref resultPathOfArray, resultPath);

			bool ret = Stairs_showRampHelixGeometry(data == null ? dataBuf : data.SharedPtr, ref resultPathOfArray, previewType, editor, applicationPtr);

			// With a null data, a non-empty handle after the call yields a new RampHelixData; an
			// empty one is released.
			if (data == null && !RampHelixData.IsEmptySharedPtr(dataBuf))
			    data = new RampHelixData(dataBuf);
			else if (dataBuf != IntPtr.Zero)
			    RampHelixData.DestroySharedPtr(dataBuf);

			resultPath = ArrayFromCSpecialization.DataAsString(resultPathOfArray, true);

			return ret;
		}

		/// <summary>
		/// Two text buffers are used: the ramp path as input only and the ramp type as input and
		/// output. No data handles are involved, so there is no empty-handle settling.
		/// </summary>
		public virtual bool GetRampType(string flexRampPath, ref string rampType)
		{
			var flexRampPathOfArray = new ArrayFromC(0);
			// The path buffer is filled here and disposed right after the call, since nothing is
			// read back from it.
			ArrayFromCSpecialization.ReadFrom(ref flexRampPathOfArray, flexRampPath);
			var rampTypeOfArray = new ArrayFromC(0);
			// rampType is copied in before the call, so the caller's current text reaches the
			// native side; an empty or null string is passed to ReadFrom as it stands.
			ArrayFromCSpecialization.ReadFrom(ref rampTypeOfArray, rampType);

			bool ret = Stairs_getRampType(ref flexRampPathOfArray, ref rampTypeOfArray);

			// Only the input buffer is disposed explicitly; the output buffer is handed to
			// DataAsString below.
			flexRampPathOfArray.Dispose();

			// rampType is overwritten with the buffer contents even when ret is false.
			rampType = ArrayFromCSpecialization.DataAsString(rampTypeOfArray, true);

			return ret;
		}

		/// <summary>
		/// Same two-buffer flow as GetRampType, applied to a stair path and a stair type.
		/// </summary>
		public virtual bool GetStairType(string flexStairPath, ref string stairType)
		{
			var flexStairPathOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref flexStairPathOfArray, flexStairPath);
			var stairTypeOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref stairTypeOfArray, stairType);

			bool ret = Stairs_getStairType(ref flexStairPathOfArray, ref stairTypeOfArray);

			// Input-only buffer, disposed once the call has returned.
			flexStairPathOfArray.Dispose();

			// The type text is read back from the second buffer whatever ret is.
			stairType = ArrayFromCSpecialization.DataAsString(stairTypeOfArray, true);

			return ret;
		}

		/// <summary>
		/// Uses the handle pattern on a single StairStoryData argument and passes applicationPtr
		/// through unchanged. With a caller-supplied storyData, the native changes go into that
		/// object.
		/// </summary>
		public virtual bool MergeStandardWallsWithFreeWallElements(ref StairStoryData storyData, IntPtr applicationPtr)
		{
			// Temporary empty story handle, used only when storyData is null.
			IntPtr storyDataBuf = storyData == null ? StairStoryData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;

			bool ret = Stairs_mergeStandardWallsWithFreeWallElements(storyData == null ? storyDataBuf : storyData.SharedPtr, applicationPtr);

			// Example: storyData null and the native side leaves the handle empty, so the handle
			// is destroyed and storyData stays null; if it fills the handle, storyData becomes a
			// new StairStoryData.
			if (storyData == null && !StairStoryData.IsEmptySharedPtr(storyDataBuf))
			    storyData = new StairStoryData(storyDataBuf);
			else if (storyDataBuf != IntPtr.Zero)
			    StairStoryData.DestroySharedPtr(storyDataBuf);

			return ret;
		}

		/// <summary>
		/// Same flow as MergeStandardWallsWithFreeWallElements with a different native entry point;
		/// both take only the story handle and the application handle.
		/// </summary>
		public virtual bool RemoveStandardWallsFromFreeWallElements(ref StairStoryData storyData, IntPtr applicationPtr)
		{
			IntPtr storyDataBuf = storyData == null ? StairStoryData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;

			bool ret = Stairs_removeStandardWallsFromFreeWallElements(storyData == null ? storyDataBuf : storyData.SharedPtr, applicationPtr);

			// Settles the temporary story handle exactly as in the merge method.
			if (storyData == null && !StairStoryData.IsEmptySharedPtr(storyDataBuf))
			    storyData = new StairStoryData(storyDataBuf);
			else if (storyDataBuf != IntPtr.Zero)
			    StairStoryData.DestroySharedPtr(storyDataBuf);

			return ret;
		}

		/// <summary>
		/// activeElements is in/out text; passiveElements, elementTypeToAdd and unit are input
		/// only; countActiveElements goes straight to the native side by ref; a null offset gets
		/// the empty-handle treatment.
		/// </summary>
		public virtual bool ShowAddElementsInCubeDialog(ref string activeElements, ref int countActiveElements, string passiveElements, string elementTypeToAdd, ref Point3D offset, string unit, IntPtr applicationPtr)
		{
			// activeElements is loaded into its buffer so the dialog call receives the current
			// text; the same buffer carries the result back.
			var activeElementsOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref activeElementsOfArray, activeElements);
			var passiveElementsOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref passiveElementsOfArray, passiveElements);
			var elementTypeToAddOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref elementTypeToAddOfArray, elementTypeToAdd);
			// Only offset among the parameters is a handle, so it is the only one that can come
			// back as a new object.
			IntPtr offsetBuf = offset == null ? Point3D.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var unitOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref unitOfArray, unit);

			// countActiveElements is not marshalled through a buffer; the ref int goes directly to
			// native code, so any change to the count reaches the caller without further steps.
			bool ret = Stairs_showAddElementsInCubeDialog(ref activeElementsOfArray, ref countActiveElements, ref passiveElementsOfArray, ref elementTypeToAddOfArray, offset == null ? offsetBuf : offset.SharedPtr, ref unitOfArray, applicationPtr);

			// The active element text is read back before the input buffers are disposed. These
			// are separate buffers, so the order is not needed for correctness.
			activeElements = ArrayFromCSpecialization.DataAsString(activeElementsOfArray, true);
			
			// Input-only buffers are disposed; nothing is read back from them.
			passiveElementsOfArray.Dispose();
			elementTypeToAddOfArray.Dispose();

			// A null offset becomes a new Point3D only when the native side left the temporary
			// handle non-empty.
			if (offset == null && !Point3D.IsEmptySharedPtr(offsetBuf))
			    offset = new Point3D(offsetBuf);
			else if (offsetBuf != IntPtr.Zero)
			    Point3D.DestroySharedPtr(offsetBuf);

			// The unit buffer is disposed last, just before returning.
			unitOfArray.Dispose();
			return ret;
		}
		
		/// <summary>
		/// Two handles (the placement list and the offset) and two input-only text buffers. Neither
		/// text parameter is read back, so the only outputs are the handles and the return value.
		/// </summary>
		public virtual bool ShowMoveElementsInCubeDialog(ref StairPlacementDataList activeElementPlacement, string passiveElements, ref Point3D passiveOffset, string unit, IntPtr applicationPtr)
		{
			// The placement list gets a temporary handle when null; the offset gets its own on the
			// line below.
			IntPtr activeElementPlacementBuf = activeElementPlacement == null ? StairPlacementDataList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var passiveElementsOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref passiveElementsOfArray, passiveElements);
			IntPtr passiveOffsetBuf = passiveOffset == null ? Point3D.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var unitOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref unitOfArray, unit);

			// Each handle argument picks its temporary handle or the caller's SharedPtr on its
			// own.
			bool ret = Stairs_showMoveElementsInCubeDialog(activeElementPlacement == null ? activeElementPlacementBuf : activeElementPlacement.SharedPtr, ref passiveElementsOfArray, passiveOffset == null ? passiveOffsetBuf : passiveOffset.SharedPtr, ref unitOfArray, applicationPtr);

			// Settles the placement handle first: wrapped in a new StairPlacementDataList if
			// filled, destroyed if empty.
			if (activeElementPlacement == null && !StairPlacementDataList.IsEmptySharedPtr(activeElementPlacementBuf))
			    activeElementPlacement = new StairPlacementDataList(activeElementPlacementBuf);
			else if (activeElementPlacementBuf != IntPtr.Zero)
			    StairPlacementDataList.DestroySharedPtr(activeElementPlacementBuf);

			// The passive names buffer is disposed between the two handle settlements; the handles
			// do not depend on it.
			passiveElementsOfArray.Dispose();
			// Settles the offset handle the same way as the placement handle.
			if (passiveOffset == null && !Point3D.IsEmptySharedPtr(passiveOffsetBuf))
			    passiveOffset = new Point3D(passiveOffsetBuf);
			else if (passiveOffsetBuf != IntPtr.Zero)
			    Point3D.DestroySharedPtr(passiveOffsetBuf);

			unitOfArray.Dispose();
			return ret;
		}

		/// <summary>
		/// Same as ShowMoveElementsInCubeDialog, with outsideFacePrefix added as a further
		/// input-only text.
		/// </summary>
		public virtual bool ShowMoveTreadsInCubeDialog(ref StairPlacementDataList activeElementPlacement, string outsideFacePrefix, string passiveElements, ref Point3D passiveOffset, string unit, IntPtr applicationPtr)
		{
			// Placement list handle substitution, as in the move-elements method.
			IntPtr activeElementPlacementBuf = activeElementPlacement == null ? StairPlacementDataList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var outsideFacePrefixOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref outsideFacePrefixOfArray, outsideFacePrefix);
			var passiveElementsOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref passiveElementsOfArray, passiveElements);
			IntPtr passiveOffsetBuf = passiveOffset == null ? Point3D.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var unitOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref unitOfArray, unit);

			// Forwards the prefix buffer between the placement handle and the passive names,
			// matching the order of the import.
			bool ret = Stairs_showMoveTreadsInCubeDialog(activeElementPlacement == null ? activeElementPlacementBuf : activeElementPlacement.SharedPtr, ref outsideFacePrefixOfArray, ref passiveElementsOfArray, passiveOffset == null ? passiveOffsetBuf : passiveOffset.SharedPtr, ref unitOfArray, applicationPtr);

			// Settles the placement handle first.
			if (activeElementPlacement == null && !StairPlacementDataList.IsEmptySharedPtr(activeElementPlacementBuf))
			    activeElementPlacement = new StairPlacementDataList(activeElementPlacementBuf);
			else if (activeElementPlacementBuf != IntPtr.Zero)
			    StairPlacementDataList.DestroySharedPtr(activeElementPlacementBuf);

			// Both input-only buffers are disposed here, before the offset handle is settled.
			outsideFacePrefixOfArray.Dispose();
			passiveElementsOfArray.Dispose();
			// A null passiveOffset can come back as a new Point3D; a supplied one keeps its
			// identity.
			if (passiveOffset == null && !Point3D.IsEmptySharedPtr(passiveOffsetBuf))
			    passiveOffset = new Point3D(passiveOffsetBuf);
			else if (passiveOffsetBuf != IntPtr.Zero)
			    Point3D.DestroySharedPtr(passiveOffsetBuf);

			unitOfArray.Dispose();
			return ret;
		}

		/// <summary>
		/// reinforcementElements is in/out text paired with a ref count; activeElementName,
		/// passiveElements and unit are input only; offset is an optional handle.
		/// </summary>
		public virtual bool ShowReinforceElementsInCubeDialog(ref string reinforcementElements, ref int countReinforcementElements, string activeElementName, string passiveElements, ref Point3D offset, string unit, IntPtr applicationPtr)
		{
			// The reinforcement text is copied in so the dialog receives it, and it is read back
			// after the call.
			var reinforcementElementsOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref reinforcementElementsOfArray, reinforcementElements);
			var activeElementNameOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref activeElementNameOfArray, activeElementName);
			var passiveElementsOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref passiveElementsOfArray, passiveElements);
			IntPtr offsetBuf = offset == null ? Point3D.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var unitOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref unitOfArray, unit);

			// countReinforcementElements goes to the native side by ref and needs no conversion
			// afterwards.
			bool ret = Stairs_showReinforceElementsInCubeDialog(ref reinforcementElementsOfArray, ref countReinforcementElements, ref activeElementNameOfArray, ref passiveElementsOfArray, offset == null ? offsetBuf : offset.SharedPtr, ref unitOfArray, applicationPtr);

			// The reinforcement text is overwritten from the buffer whatever ret is.
			reinforcementElements = ArrayFromCSpecialization.DataAsString(reinforcementElementsOfArray, true);

			// Input-only buffers are released here.
			activeElementNameOfArray.Dispose();
			passiveElementsOfArray.Dispose();
			// Offset handle settlement: wrap if filled, destroy if empty, nothing if the caller
			// supplied an offset.
			if (offset == null && !Point3D.IsEmptySharedPtr(offsetBuf))
			    offset = new Point3D(offsetBuf);
			else if (offsetBuf != IntPtr.Zero)
			    Point3D.DestroySharedPtr(offsetBuf);

			unitOfArray.Dispose();
			return ret;
		} 

		/// <summary>
		/// Like the reinforce dialog, but with an extra optional FaceIdSurfaceQualityList handle.
		/// Two handles can therefore come back as new objects: faceSurfaceQualities and offset.
		/// </summary>
		public virtual bool ShowPropertiesElementsInCubeDialog(ref string propertiesElements, ref int countPropertiesElements, ref FaceIdSurfaceQualityList faceSurfaceQualities, string activeElementName, string passiveElements, ref Point3D offset, string unit, IntPtr applicationPtr)
		{
			var propertiesElementsOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref propertiesElementsOfArray, propertiesElements);
			// The quality list gets a temporary handle when null, before the text buffers are
			// prepared.
			IntPtr faceSurfaceQualitiesBuf = faceSurfaceQualities == null ? FaceIdSurfaceQualityList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var activeElementNameOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref activeElementNameOfArray, activeElementName);
			var passiveElementsOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref passiveElementsOfArray, passiveElements);
			IntPtr offsetBuf = offset == null ? Point3D.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var unitOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref unitOfArray, unit);

			// The count is passed by ref and the two handles are each chosen independently between
			// the caller's object and the temporary handle.
			bool ret = Stairs_showPropertiesElementsInCubeDialog(ref propertiesElementsOfArray, ref countPropertiesElements, faceSurfaceQualities == null ? faceSurfaceQualitiesBuf : faceSurfaceQualities.SharedPtr, ref activeElementNameOfArray, ref passiveElementsOfArray, offset == null ? offsetBuf : offset.SharedPtr, ref unitOfArray, applicationPtr);

			// The properties text comes back from the buffer it was sent in.
			propertiesElements = ArrayFromCSpecialization.DataAsString(propertiesElementsOfArray, true);

			// A null faceSurfaceQualities becomes a new list only if the native side filled the
			// temporary handle; an empty one is destroyed.
			if (faceSurfaceQualities == null && !FaceIdSurfaceQualityList.IsEmptySharedPtr(faceSurfaceQualitiesBuf))
			    faceSurfaceQualities = new FaceIdSurfaceQualityList(faceSurfaceQualitiesBuf);
			else if (faceSurfaceQualitiesBuf != IntPtr.Zero)
			    FaceIdSurfaceQualityList.DestroySharedPtr(faceSurfaceQualitiesBuf);

			// Input-only buffers are disposed after the list is settled and before the offset is
			// settled.
			activeElementNameOfArray.Dispose();
			passiveElementsOfArray.Dispose();
			// Settles the offset handle with the same three-way rule.
			if (offset == null && !Point3D.IsEmptySharedPtr(offsetBuf))
			    offset = new Point3D(offsetBuf);
			else if (offsetBuf != IntPtr.Zero)
			    Point3D.DestroySharedPtr(offsetBuf);

			unitOfArray.Dispose();
			return ret;
		} 

		/// <summary>
		/// All text parameters are input only here, including activeElementName; the outputs are
		/// materialNum, partTypeId, and the passiveOffset and perimeter handles. datumRawFloor and
		/// thickness go by value and cannot change for the caller.
		/// </summary>
		public virtual bool ShowEditSlabElementInCubeDialog(string activeElementName, string passiveElements, ref Point3D passiveOffset, double datumRawFloor, double thickness, ref int materialNum, ref int partTypeId, ref Fensarex.StrakonInterfaces.Geometry2D.Polygon2D perimeter, string unit, IntPtr applicationPtr)
		{
			var activeElementNameOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref activeElementNameOfArray, activeElementName);
			var passiveElementsOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref passiveElementsOfArray, passiveElements);
			IntPtr passiveOffsetBuf = passiveOffset == null ? Point3D.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			// The fully qualified name pins Polygon2D to the Geometry2D namespace, while
			// Geometry3D is imported as well.
			IntPtr perimeterBuf = perimeter == null ? Fensarex.StrakonInterfaces.Geometry2D.Polygon2D.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var unitOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref unitOfArray, unit);

			// The two doubles are copied into the call; materialNum and partTypeId are passed by
			// ref, so the native side can update them directly.
			bool ret = Stairs_showEditSlabElementInCubeDialog(ref activeElementNameOfArray, ref passiveElementsOfArray, passiveOffset == null ? passiveOffsetBuf : passiveOffset.SharedPtr, datumRawFloor, thickness, ref materialNum, ref partTypeId, perimeter == null ? perimeterBuf : perimeter.SharedPtr, ref unitOfArray, applicationPtr);

			// Both input-only buffers are disposed straight after the call.
			activeElementNameOfArray.Dispose();
			passiveElementsOfArray.Dispose();
			// A null passiveOffset may come back as a new Point3D.
			if (passiveOffset == null && !Point3D.IsEmptySharedPtr(passiveOffsetBuf))
			    passiveOffset = new Point3D(passiveOffsetBuf);
			else if (passiveOffsetBuf != IntPtr.Zero)
			    Point3D.DestroySharedPtr(passiveOffsetBuf);

			// A null perimeter may come back as a new Polygon2D if the native side filled the
			// temporary handle; otherwise that handle is destroyed.
			if (perimeter == null && !Fensarex.StrakonInterfaces.Geometry2D.Polygon2D.IsEmptySharedPtr(perimeterBuf))
			    perimeter = new Fensarex.StrakonInterfaces.Geometry2D.Polygon2D(perimeterBuf);
			else if (perimeterBuf != IntPtr.Zero)
			    Fensarex.StrakonInterfaces.Geometry2D.Polygon2D.DestroySharedPtr(perimeterBuf);

			unitOfArray.Dispose();
			return ret;
		} 

		/// <summary>
		/// Read wrappers share one shape: the target handle and a path go in, and the path buffer
		/// is disposed afterwards. With a null data, the result is a new object only if the handle
		/// came back non-empty; if it stayed empty, data stays null whatever ret is.
		/// </summary>
		public virtual bool ReadStairStraightData(ref StairStraightData data, string flexStairPath)
		{
			// A caller that wants to reuse an object passes it in; its handle is then filled in
			// place and data keeps the same reference.
			IntPtr dataBuf = data == null ? StairStraightData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var flexStairPathOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref flexStairPathOfArray, flexStairPath);

			bool ret = Stairs_readStairStraightData(data == null ? dataBuf : data.SharedPtr, ref flexStairPathOfArray);

			// Wrap the handle if filled, destroy it if empty; skip both steps for a
			// caller-supplied object.
			if (data == null && !StairStraightData.IsEmptySharedPtr(dataBuf))
			    data = new StairStraightData(dataBuf);
			else if (dataBuf != IntPtr.Zero)
			    StairStraightData.DestroySharedPtr(dataBuf);

			// The path is input only and never read back, so its buffer is simply disposed.
			flexStairPathOfArray.Dispose();
			return ret;
		}

		/// <summary>
		/// Same read flow for StairSingleWinderData.
		/// </summary>
		public virtual bool ReadStairSingleWinderData(ref StairSingleWinderData data, string flexStairPath)
		{
			IntPtr dataBuf = data == null ? StairSingleWinderData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var flexStairPathOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref flexStairPathOfArray, flexStairPath);

			bool ret = Stairs_readStairSingleWinderData(data == null ? dataBuf : data.SharedPtr, ref flexStairPathOfArray);

			// Wrap or destroy the temporary handle, following the read pattern.
			if (data == null && !StairSingleWinderData.IsEmptySharedPtr(dataBuf))
			    data = new StairSingleWinderData(dataBuf);
			else if (dataBuf != IntPtr.Zero)
			    StairSingleWinderData.DestroySharedPtr(dataBuf);

			flexStairPathOfArray.Dispose();
			return ret;
		}

		/// <summary>
		/// Same read flow for StairDoubleWinderData.
		/// </summary>
		public virtual bool ReadStairDoubleWinderData(ref StairDoubleWinderData data, string flexStairPath)
		{
			IntPtr dataBuf = data == null ? StairDoubleWinderData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var flexStairPathOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref flexStairPathOfArray, flexStairPath);

			bool ret = Stairs_readStairDoubleWinderData(data == null ? dataBuf : data.SharedPtr, ref flexStairPathOfArray);

			// Wrap or destroy the temporary handle, following the read pattern.
			if (data == null && !StairDoubleWinderData.IsEmptySharedPtr(dataBuf))
			    data = new StairDoubleWinderData(dataBuf);
			else if (dataBuf != IntPtr.Zero)
			    StairDoubleWinderData.DestroySharedPtr(dataBuf);

			flexStairPathOfArray.Dispose();
			return ret;
		}

		/// <summary>
		/// Same read flow for StairWellData.
		/// </summary>
		public virtual bool ReadStairWellData(ref StairWellData data, string flexStairPath)
		{
			IntPtr dataBuf = data == null ? StairWellData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var flexStairPathOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref flexStairPathOfArray, flexStairPath);

			bool ret = Stairs_readStairWellData(data == null ? dataBuf : data.SharedPtr, ref flexStairPathOfArray);

			// Wrap or destroy the temporary handle, following the read pattern.
			if (data == null && !StairWellData.IsEmptySharedPtr(dataBuf))
			    data = new StairWellData(dataBuf);
			else if (dataBuf != IntPtr.Zero)
			    StairWellData.DestroySharedPtr(dataBuf);

			flexStairPathOfArray.Dispose();
			return ret;
		}

		/// <summary>
		/// Same read flow for RampHelixData. The path parameter keeps the stair-oriented name used
		/// by the other reads.
		/// </summary>
		public virtual bool ReadRampHelixData(ref RampHelixData data, string flexStairPath)
		{
			IntPtr dataBuf = data == null ? RampHelixData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var flexStairPathOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref flexStairPathOfArray, flexStairPath);

			bool ret = Stairs_readRampHelixData(data == null ? dataBuf : data.SharedPtr, ref flexStairPathOfArray);

			// Wrap or destroy the temporary handle, following the read pattern.
			if (data == null && !RampHelixData.IsEmptySharedPtr(dataBuf))
			    data = new RampHelixData(dataBuf);
			else if (dataBuf != IntPtr.Zero)
			    RampHelixData.DestroySharedPtr(dataBuf);

			flexStairPathOfArray.Dispose();
			return ret;
		}

        /// <summary>
        /// Polygon read with an extra input-only unit text; both buffers are disposed after the
        /// handle is settled.
        /// </summary>
        public virtual bool ReadPolygon2dGeometry(ref Fensarex.StrakonInterfaces.Geometry2D.Polygon2D data, string polygon2dPath, string unit)
		{
			IntPtr dataBuf = data == null ? Fensarex.StrakonInterfaces.Geometry2D.Polygon2D.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var polygon2dPathOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref polygon2dPathOfArray, polygon2dPath);
			var unitOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref unitOfArray, unit);

			// Polygon handle first, then path, then unit, matching the import's parameter order.
			bool ret = Stairs_readPolygon2dGeometry(data == null ? dataBuf : data.SharedPtr, ref polygon2dPathOfArray, ref unitOfArray);

			// A null data becomes a new Polygon2D only when the read left the handle non-empty.
			if (data == null && !Fensarex.StrakonInterfaces.Geometry2D.Polygon2D.IsEmptySharedPtr(dataBuf))
			    data = new Fensarex.StrakonInterfaces.Geometry2D.Polygon2D(dataBuf);
			else if (dataBuf != IntPtr.Zero)
			    Fensarex.StrakonInterfaces.Geometry2D.Polygon2D.DestroySharedPtr(dataBuf);

			// Both text buffers are input only and disposed together.
			polygon2dPathOfArray.Dispose();
			unitOfArray.Dispose();
			return ret;
		}


		/// <summary>
		/// Read flow for StairWMStdFormData from stdFormPath.
		/// </summary>
		public virtual bool ReadStairStdFormData(ref StairWMStdFormData data, string stdFormPath)
		{
			IntPtr dataBuf = data == null ? StairWMStdFormData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var stdFormPathOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref stdFormPathOfArray, stdFormPath);

			bool ret = Stairs_readStairStdFormData(data == null ? dataBuf : data.SharedPtr, ref stdFormPathOfArray);

			// Wrap or destroy the temporary handle, following the read pattern.
			if (data == null && !StairWMStdFormData.IsEmptySharedPtr(dataBuf))
			    data = new StairWMStdFormData(dataBuf);
			else if (dataBuf != IntPtr.Zero)
			    StairWMStdFormData.DestroySharedPtr(dataBuf);

			stdFormPathOfArray.Dispose();
			return ret;
		}

		/// <summary>
		/// Read flow for StairWMStdDoubleFormData; structurally identical to ReadStairStdFormData.
		/// </summary>
		public virtual bool ReadStairStdDoubleFormData(ref StairWMStdDoubleFormData data, string stdFormPath)
		{
			IntPtr dataBuf = data == null ? StairWMStdDoubleFormData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var stdFormPathOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref stdFormPathOfArray, stdFormPath);

			bool ret = Stairs_readStairStdDoubleFormData(data == null ? dataBuf : data.SharedPtr, ref stdFormPathOfArray);

			// Wrap or destroy the temporary handle, following the read pattern.
			if (data == null && !StairWMStdDoubleFormData.IsEmptySharedPtr(dataBuf))
			    data = new StairWMStdDoubleFormData(dataBuf);
			else if (dataBuf != IntPtr.Zero)
			    StairWMStdDoubleFormData.DestroySharedPtr(dataBuf);

			stdFormPathOfArray.Dispose();
			return ret;
		}

		/// <summary>
		/// Read flow for StairWindingMethodManualData from manualWindingPath.
		/// </summary>
		public virtual bool ReadStairWMManualData(ref StairWindingMethodManualData data, string manualWindingPath)
		{
			IntPtr dataBuf = data == null ? StairWindingMethodManualData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var manualWindingPathOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref manualWindingPathOfArray, manualWindingPath);

			bool ret = Stairs_readStairWMManualData(data == null ? dataBuf : data.SharedPtr, ref manualWindingPathOfArray);

			// Wrap or destroy the temporary handle, following the read pattern.
			if (data == null && !StairWindingMethodManualData.IsEmptySharedPtr(dataBuf))
			    data = new StairWindingMethodManualData(dataBuf);
			else if (dataBuf != IntPtr.Zero)
			    StairWindingMethodManualData.DestroySharedPtr(dataBuf);

			manualWindingPathOfArray.Dispose();
			return ret;
		}


		/// <summary>
		/// Write wrappers reuse the read wrappers' null handling. A null data therefore sends an
		/// empty handle to the native writer, and data is assigned afterwards only if that handle
		/// is no longer empty.
		/// </summary>
		public virtual bool WriteStairStraightData(ref StairStraightData data, string flexStairPath)
		{
			IntPtr dataBuf = data == null ? StairStraightData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var flexStairPathOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref flexStairPathOfArray, flexStairPath);

			// The caller's handle or the temporary one goes in, followed by the destination path
			// buffer.
			bool ret = Stairs_writeStairStraightData(data == null ? dataBuf : data.SharedPtr, ref flexStairPathOfArray);

			// Same wrap-or-destroy settlement as in the reads.
			if (data == null && !StairStraightData.IsEmptySharedPtr(dataBuf))
			    data = new StairStraightData(dataBuf);
			else if (dataBuf != IntPtr.Zero)
			    StairStraightData.DestroySharedPtr(dataBuf);

			// The path is input only, so its buffer is disposed without being read back.
			flexStairPathOfArray.Dispose();
			return ret;
		}

		/// <summary>
		/// Write flow for StairSingleWinderData.
		/// </summary>
		public virtual bool WriteStairSingleWinderData(ref StairSingleWinderData data, string flexStairPath)
		{
			IntPtr dataBuf = data == null ? StairSingleWinderData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var flexStairPathOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref flexStairPathOfArray, flexStairPath);

			bool ret = Stairs_writeStairSingleWinderData(data == null ? dataBuf : data.SharedPtr, ref flexStairPathOfArray);

			// Wrap or destroy the temporary handle, as in the reads.
			if (data == null && !StairSingleWinderData.IsEmptySharedPtr(dataBuf))
			    data = new StairSingleWinderData(dataBuf);
			else if (dataBuf != IntPtr.Zero)
			    StairSingleWinderData.DestroySharedPtr(dataBuf);

			flexStairPathOfArray.Dispose();
			return ret;
		}

		/// <summary>
		/// Write flow for StairDoubleWinderData.
		/// </summary>
		public virtual bool WriteStairDoubleWinderData(ref StairDoubleWinderData data, string flexStairPath)
		{
			IntPtr dataBuf = data == null ? StairDoubleWinderData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var flexStairPathOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref flexStairPathOfArray, flexStairPath);

			bool ret = Stairs_writeStairDoubleWinderData(data == null ? dataBuf : data.SharedPtr, ref flexStairPathOfArray);

			// Wrap or destroy the temporary handle, as in the reads.
			if (data == null && !StairDoubleWinderData.IsEmptySharedPtr(dataBuf))
			    data = new StairDoubleWinderData(dataBuf);
			else if (dataBuf != IntPtr.Zero)
			    StairDoubleWinderData.DestroySharedPtr(dataBuf);

			flexStairPathOfArray.Dispose();
			return ret;
		}

		/// <summary>
		/// Write flow for StairWellData.
		/// </summary>
		public virtual bool WriteStairWellData(ref StairWellData data, string flexStairPath)
		{
			IntPtr dataBuf = data == null ? StairWellData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var flexStairPathOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref flexStairPathOfArray, flexStairPath);

			bool ret = Stairs_writeStairWellData(data == null ? dataBuf : data.SharedPtr, ref flexStairPathOfArray);

			// Wrap or destroy the temporary handle, as in the reads.
			if (data == null && !StairWellData.IsEmptySharedPtr(dataBuf))
			    data = new StairWellData(dataBuf);
			else if (dataBuf != IntPtr.Zero)
			    StairWellData.DestroySharedPtr(dataBuf);

			flexStairPathOfArray.Dispose();
			return ret;
		}

		/// <summary>
		/// No handles are involved. stairWellPath is input only; resultStairPath is in/out text;
		/// the two indices go through unchanged, so their base and range are whatever the native
		/// side accepts.
		/// </summary>
		public virtual bool ExtractStairFileFromStairWellFile(string stairWellPath, int storyIndexOneBased, int subStoryIndexOneBased, ref string resultStairPath)
		{
			var stairWellPathOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref stairWellPathOfArray, stairWellPath);
			var resultStairPathOfArray = new ArrayFromC(0);
			// The caller's current resultStairPath text is copied in before the call, not just an
			// empty buffer.
			ArrayFromCSpecialization.ReadFrom(ref resultStairPathOfArray, resultStairPath);

			bool ret = Stairs_extractStairFileFromStairWellFile(ref stairWellPathOfArray, storyIndexOneBased, subStoryIndexOneBased, ref resultStairPathOfArray);

			// The input path buffer is disposed once the call has returned.
			stairWellPathOfArray.Dispose();

			// resultStairPath is replaced with the buffer contents even if ret is false.
			resultStairPath = ArrayFromCSpecialization.DataAsString(resultStairPathOfArray, true);

			return ret;
		}
        
        /// <summary>
        /// Polygon write; apart from the native entry point it matches ReadPolygon2dGeometry,
        /// including the unit buffer and the handle settlement.
        /// </summary>
        public virtual bool WritePolygon2dGeometry(ref Fensarex.StrakonInterfaces.Geometry2D.Polygon2D data, string polygon2dPath, string unit)
		{
			IntPtr dataBuf = data == null ? Fensarex.StrakonInterfaces.Geometry2D.Polygon2D.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var polygon2dPathOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref polygon2dPathOfArray, polygon2dPath);
			var unitOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref unitOfArray, unit);

			bool ret = Stairs_writePolygon2dGeometry(data == null ? dataBuf : data.SharedPtr, ref polygon2dPathOfArray, ref unitOfArray);

			// Wrap or destroy the temporary polygon handle.
			if (data == null && !Fensarex.StrakonInterfaces.Geometry2D.Polygon2D.IsEmptySharedPtr(dataBuf))
			    data = new Fensarex.StrakonInterfaces.Geometry2D.Polygon2D(dataBuf);
			else if (dataBuf != IntPtr.Zero)
			    Fensarex.StrakonInterfaces.Geometry2D.Polygon2D.DestroySharedPtr(dataBuf);

			// Path and unit buffers are input only and disposed together.
			polygon2dPathOfArray.Dispose();
			unitOfArray.Dispose();
			return ret;
		}


		/// <summary>
		/// Write flow for StairWMStdFormData.
		/// </summary>
		public virtual bool WriteStairStdFormData(ref StairWMStdFormData data, string stdFormPath)
		{
			IntPtr dataBuf = data == null ? StairWMStdFormData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var stdFormPathOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref stdFormPathOfArray, stdFormPath);

			bool ret = Stairs_writeStairStdFormData(data == null ? dataBuf : data.SharedPtr, ref stdFormPathOfArray);

			// Wrap or destroy the temporary handle, as in the reads.
			if (data == null && !StairWMStdFormData.IsEmptySharedPtr(dataBuf))
			    data = new StairWMStdFormData(dataBuf);
			else if (dataBuf != IntPtr.Zero)
			    StairWMStdFormData.DestroySharedPtr(dataBuf);

			stdFormPathOfArray.Dispose();
			return ret;
		}

		/// <summary>
		/// Write flow for StairWMStdDoubleFormData.
		/// </summary>
		public virtual bool WriteStairStdDoubleFormData(ref StairWMStdDoubleFormData data, string stdFormPath)
		{
			IntPtr dataBuf = data == null ? StairWMStdDoubleFormData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var stdFormPathOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref stdFormPathOfArray, stdFormPath);

			bool ret = Stairs_writeStairStdDoubleFormData(data == null ? dataBuf : data.SharedPtr, ref stdFormPathOfArray);

			// Wrap or destroy the temporary handle, as in the reads.
			if (data == null && !StairWMStdDoubleFormData.IsEmptySharedPtr(dataBuf))
			    data = new StairWMStdDoubleFormData(dataBuf);
			else if (dataBuf != IntPtr.Zero)
			    StairWMStdDoubleFormData.DestroySharedPtr(dataBuf);

			stdFormPathOfArray.Dispose();
			return ret;
		}

		/// <summary>
		/// Write flow for StairWindingMethodManualData.
		/// </summary>
		public virtual bool WriteStairWMManualData(ref StairWindingMethodManualData data, string manualWindingPath)
		{
			IntPtr dataBuf = data == null ? StairWindingMethodManualData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var manualWindingPathOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref manualWindingPathOfArray, manualWindingPath);

			bool ret = Stairs_writeStairWMManualData(data == null ? dataBuf : data.SharedPtr, ref manualWindingPathOfArray);

			// Wrap or destroy the temporary handle, as in the reads.
			if (data == null && !StairWindingMethodManualData.IsEmptySharedPtr(dataBuf))
			    data = new StairWindingMethodManualData(dataBuf);
			else if (dataBuf != IntPtr.Zero)
			    StairWindingMethodManualData.DestroySharedPtr(dataBuf);

			manualWindingPathOfArray.Dispose();
			return ret;
		}


		/// <summary>
		/// Both arguments go through the handle pattern. With a null targetData, the copy goes into
		/// a temporary handle, which becomes the new targetData if it is non-empty after the call.
		/// With a null sourceData, an empty handle is passed as the source.
		/// </summary>
		public virtual bool CopyStairStraightData(ref StairStraightData sourceData, ref StairStraightData targetData)
		{
			// Source and target get separate temporary handles, so a call with both null passes
			// two distinct empty handles.
			IntPtr sourceDataBuf = sourceData == null ? StairStraightData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			IntPtr targetDataBuf = targetData == null ? StairStraightData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;

			// Source handle first, target second, as the import expects.
			bool ret = Stairs_copyStairStraightData(sourceData == null ? sourceDataBuf : sourceData.SharedPtr, targetData == null ? targetDataBuf : targetData.SharedPtr);

			// The source is settled like any other optional handle, even though it is the side
			// being copied from.
			if (sourceData == null && !StairStraightData.IsEmptySharedPtr(sourceDataBuf))
			    sourceData = new StairStraightData(sourceDataBuf);
			else if (sourceDataBuf != IntPtr.Zero)
			    StairStraightData.DestroySharedPtr(sourceDataBuf);

			// A filled target handle becomes a new StairStraightData; a supplied targetData keeps
			// its reference and is updated in place.
			if (targetData == null && !StairStraightData.IsEmptySharedPtr(targetDataBuf))
			    targetData = new StairStraightData(targetDataBuf);
			else if (targetDataBuf != IntPtr.Zero)
			    StairStraightData.DestroySharedPtr(targetDataBuf);

			return ret;
		}

		/// <summary>
		/// Same two-handle copy flow for StairSingleWinderData.
		/// </summary>
		public virtual bool CopyStairSingleWinderData(ref StairSingleWinderData sourceData, ref StairSingleWinderData targetData)
		{
			IntPtr sourceDataBuf = sourceData == null ? StairSingleWinderData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			IntPtr targetDataBuf = targetData == null ? StairSingleWinderData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;

			bool ret = Stairs_copyStairSingleWinderData(sourceData == null ? sourceDataBuf : sourceData.SharedPtr, targetData == null ? targetDataBuf : targetData.SharedPtr);

			// Settles the source handle.
			if (sourceData == null && !StairSingleWinderData.IsEmptySharedPtr(sourceDataBuf))
			    sourceData = new StairSingleWinderData(sourceDataBuf);
			else if (sourceDataBuf != IntPtr.Zero)
			    StairSingleWinderData.DestroySharedPtr(sourceDataBuf);

			// Settles the target handle.
			if (targetData == null && !StairSingleWinderData.IsEmptySharedPtr(targetDataBuf))
			    targetData = new StairSingleWinderData(targetDataBuf);
			else if (targetDataBuf != IntPtr.Zero)
			    StairSingleWinderData.DestroySharedPtr(targetDataBuf);

			return ret;
		}

		/// <summary>
		/// Same two-handle copy flow for StairDoubleWinderData.
		/// </summary>
		public virtual bool CopyStairDoubleWinderData(ref StairDoubleWinderData sourceData, ref StairDoubleWinderData targetData)
		{
			IntPtr sourceDataBuf = sourceData == null ? StairDoubleWinderData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			IntPtr targetDataBuf = targetData == null ? StairDoubleWinderData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;

			bool ret = Stairs_copyStairDoubleWinderData(sourceData == null ? sourceDataBuf : sourceData.SharedPtr, targetData == null ? targetDataBuf : targetData.SharedPtr);

			// Settles the source handle.
			if (sourceData == null && !StairDoubleWinderData.IsEmptySharedPtr(sourceDataBuf))
			    sourceData = new StairDoubleWinderData(sourceDataBuf);
			else if (sourceDataBuf != IntPtr.Zero)
			    StairDoubleWinderData.DestroySharedPtr(sourceDataBuf);

			// Settles the target handle.
			if (targetData == null && !StairDoubleWinderData.IsEmptySharedPtr(targetDataBuf))
			    targetData = new StairDoubleWinderData(targetDataBuf);
			else if (targetDataBuf != IntPtr.Zero)
			    StairDoubleWinderData.DestroySharedPtr(targetDataBuf);

			return ret;
		}

		/// <summary>
		/// Same two-handle copy flow for StairEmptyData.
		/// </summary>
		public virtual bool CopyStairEmptyData(ref StairEmptyData sourceData, ref StairEmptyData targetData)
		{
			IntPtr sourceDataBuf = sourceData == null ? StairEmptyData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			IntPtr targetDataBuf = targetData == null ? StairEmptyData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;

			bool ret = Stairs_copyStairEmptyData(sourceData == null ? sourceDataBuf : sourceData.SharedPtr, targetData == null ? targetDataBuf : targetData.SharedPtr);

			// Settles the source handle.
			if (sourceData == null && !StairEmptyData.IsEmptySharedPtr(sourceDataBuf))
			    sourceData = new StairEmptyData(sourceDataBuf);
			else if (sourceDataBuf != IntPtr.Zero)
			    StairEmptyData.DestroySharedPtr(sourceDataBuf);

			// Settles the target handle.
			if (targetData == null && !StairEmptyData.IsEmptySharedPtr(targetDataBuf))
			    targetData = new StairEmptyData(targetDataBuf);
			else if (targetDataBuf != IntPtr.Zero)
			    StairEmptyData.DestroySharedPtr(targetDataBuf);

			return ret;
		}

		/// <summary>
		/// Returns nothing itself. The status comes back through iret, which goes to the native
		/// side by ref, and decorationPath is in/out text. The two bools and three ints go through
		/// unchanged.
		/// </summary>
		public virtual void UpdateStairGetDrawingDecoration(string flexStairPath, int perspective, bool showFinishing, int iStory, int iDimensionStyle, bool forCubeModel, ref string decorationPath, ref int iret)
		{
			var flexStairPathOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref flexStairPathOfArray, flexStairPath);
			var decorationPathOfArray = new ArrayFromC(0);
			// decorationPath is copied in before the call, so the native side receives the
			// caller's current text.
			ArrayFromCSpecialization.ReadFrom(ref decorationPathOfArray, decorationPath);

			// iret goes straight to the native side by ref; the wrapper neither sets nor reads it.
			Stairs_updateStairGetDrawingDecoration(ref flexStairPathOfArray, perspective, showFinishing, iStory, iDimensionStyle, forCubeModel, ref decorationPathOfArray, ref iret);
			
			// The stair path buffer is input only and disposed here.
			flexStairPathOfArray.Dispose();

			// The decoration path is read back unconditionally, because there is no bool result to
			// test.
			decorationPath = ArrayFromCSpecialization.DataAsString(decorationPathOfArray, true);
		}

		/// <summary>
		/// Input-only text and an opaque application handle; no result of any kind comes back to
		/// the caller.
		/// </summary>
		public virtual void CloseEditor(string editorFor, IntPtr applicationPtr)
		{
			var editorForOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref editorForOfArray, editorFor);

			// editorFor goes by ref only because the import declares it that way; the wrapper does
			// not read it back.
			Stairs_closeEditor(ref editorForOfArray, applicationPtr);

			editorForOfArray.Dispose();
		}

		/// <summary>
		/// childStairPaths is an out parameter, so it is always assigned here, even when ret is
		/// false.
		/// </summary>
		public virtual bool GetMultiStairChildren(string parentMultiStairPath, out string[] childStairPaths)
		{
			var parentMultiStairPathOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref parentMultiStairPathOfArray, parentMultiStairPath);
			// The output buffer is not filled from any input, since there is nothing to send for
			// an out parameter.
			var childStairPathsOfArray = new ArrayFromC(0);

			bool ret = Stairs_getMultiStairChildren(ref parentMultiStairPathOfArray, ref childStairPathsOfArray);
			
			parentMultiStairPathOfArray.Dispose();

			// The buffer is converted to a string array; its length is whatever the native side
			// wrote.
			childStairPaths = ArrayFromCSpecialization.DataAsArrayString(childStairPathsOfArray, true);

			return ret;
		}

		/// <summary>
		/// Four separate output buffers are converted independently, so the arrays' lengths are
		/// whatever the native side put in each; the code does not check them against one another.
		/// </summary>
		public virtual bool GetMultiStairStories(string parentMultiStairPath, out string[] childStoryNames, out string[] childStoryPaths, out double[] childStoryOffsets, out double[] childStoryHeights)
		{
			var parentMultiStairPathOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref parentMultiStairPathOfArray, parentMultiStairPath);
			// The output buffers start as fresh ArrayFromC(0) values with no ReadFrom, because the
			// out parameters carry no input.
			var childStoryNamesOfArray = new ArrayFromC(0);
			var childStoryPathsOfArray = new ArrayFromC(0);
			var childStoryOffsetsOfArray = new ArrayFromC(0);
			var childStoryHeightsOfArray = new ArrayFromC(0);

			bool ret = Stairs_getMultiStairStories(ref parentMultiStairPathOfArray, ref childStoryNamesOfArray, ref childStoryPathsOfArray, ref childStoryOffsetsOfArray, ref childStoryHeightsOfArray);
			
			// The parent path buffer is input only and disposed before the outputs are converted.
			parentMultiStairPathOfArray.Dispose();

			// Names and paths are read as string arrays.
			childStoryNames = ArrayFromCSpecialization.DataAsArrayString(childStoryNamesOfArray, true);
			childStoryPaths = ArrayFromCSpecialization.DataAsArrayString(childStoryPathsOfArray, true);
			// Offsets and heights are read with DataAsArrayFloat into the double[] out parameters.
			childStoryOffsets = ArrayFromCSpecialization.DataAsArrayFloat(childStoryOffsetsOfArray, true);
			childStoryHeights = ArrayFromCSpecialization.DataAsArrayFloat(childStoryHeightsOfArray, true);

			return ret;
		}

		/// <summary>
		/// stairPath is input only; parentMultiStairPath is in/out and carries the caller's current
		/// text into the call.
		/// </summary>
		public virtual bool GetStairParent(string stairPath, ref string parentMultiStairPath)
		{
			var stairPathOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref stairPathOfArray, stairPath);
			var parentMultiStairPathOfArray = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref parentMultiStairPathOfArray, parentMultiStairPath);

			// Both buffers go by ref; only the second is read back.
			bool ret = Stairs_getStairParent(ref stairPathOfArray, ref parentMultiStairPathOfArray);
			
			stairPathOfArray.Dispose();

			// parentMultiStairPath is overwritten from the buffer even when ret is false.
			parentMultiStairPath = ArrayFromCSpecialization.DataAsString(parentMultiStairPathOfArray, true);

			return ret;
		}

		/// <summary>
		/// Single-handle pattern with no other arguments. A supplied storyData is updated in place;
		/// a null one may come back as a new StairStoryData if the native side filled the temporary
		/// handle.
		/// </summary>
		public virtual bool CalculateStairStoryStandardLayout(ref StairStoryData storyData)
		{
			IntPtr storyDataBuf = storyData == null ? StairStoryData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;

			// The native call receives only the story handle, with no application pointer.
			bool ret = Stairs_calculateStairStoryStandardLayout(storyData == null ? storyDataBuf : storyData.SharedPtr);

			// Wrap the temporary story handle if it is non-empty, destroy it if it is empty, and
			// do nothing when the caller supplied storyData.
			if (storyData == null && !StairStoryData.IsEmptySharedPtr(storyDataBuf))
			    storyData = new StairStoryData(storyDataBuf);
			else if (storyDataBuf != IntPtr.Zero)
			    StairStoryData.DestroySharedPtr(storyDataBuf);

			return ret;
		}
	}
}
