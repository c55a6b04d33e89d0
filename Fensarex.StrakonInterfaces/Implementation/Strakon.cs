/*
 * Declares the private P/Invoke bindings through which the Strakon class reaches the native
 * library dkse-x64.dll, covering pens, line types, hatches, dialogs, path and synonym resolution,
 * layers, catalog entries, mask fields, DWG translation lists, parts and logging. None of the
 * declarations has a body. The runtime loads the library on the first call to any of them and
 * resolves each export by its EntryPoint string, so a missing library or export surfaces as
 * DllNotFoundException or EntryPointNotFoundException only when that method is first called. Data
 * crosses the boundary in three ways: scalars by value or by ref, text and lists through ref
 * ArrayFromC buffers, and native structures through raw IntPtr addresses that the marshaler passes
 * unchanged. With no access modifier given, every method here is private, so only code of the
 * partial class Strakon can call it.
 */
using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.Implementation
{
	public partial class Strakon : IStrakon
	{
		#region Strakon DllImports

		// Import of all specific Strakon functions
		// ========================================

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showPpsDialog")]
		static extern void Strakon_showPpsDialog(IntPtr drawingData, IntPtr drawingDataSettings);

		// reset the locale to the locale of Language.txt
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_resetLocale")]
		static extern void Strakon_resetLocale();


		/// <summary>
		/// penNumber is passed by ref, so C# requires it to be definitely assigned before the call,
		/// and the marshaler copies the value back afterwards. The native side can therefore both
		/// see the starting pen and hand back the chosen one, while the bool result is the only
		/// other channel back to the caller.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showPenDialog")]
		static extern bool Strakon_showPenDialog(ref int penNumber);

		/// <summary>
		/// The function returns nothing directly. Pen number, weight, colour and the abort state
		/// all come back through the four ref arguments. The abort state arrives as a plain int
		/// rather than a marshaled bool, so it must be read as a number.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showPenDialogWeightColor")]
		static extern void Strakon_showPenDialogWeightColor(ref int pennumber, ref double penweight, ref int color, ref int aborted);

		/// <summary>
		/// This follows the same in-and-out pattern as Strakon_showPenDialog, here for a line type
		/// number. The default P/Invoke marshaling reads the bool return as a four-byte Win32 BOOL,
		/// in which any nonzero value counts as true.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showLineTypeDialog")]
		static extern bool Strakon_showLineTypeDialog(ref int lineTypeNumber);

		/// <summary>
		/// The return is void, so the ArrayFromC passed by ref is the only way the user colour
		/// reaches managed code. Strakon_setUserColor, declared next, takes the same buffer type in
		/// the opposite direction.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getUserColor")]
		static extern void Strakon_getUserColor(ref ArrayFromC cRetVal);

		/// <summary>
		/// This is the counterpart of Strakon_getUserColor. Because the buffer is declared ref, the
		/// marshaler passes it by address and copies it in both directions, even though a setter
		/// would only need it inbound.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setUserColor")]
		static extern void Strakon_setUserColor(ref ArrayFromC userColor);

		/// <summary>
		/// The colour channels come back as three separate int refs rather than one packed value,
		/// and the bool result is returned next to them. Strakon_getPrinterColorOfPen, declared
		/// next, has exactly the same parameter list, so only the EntryPoint string tells the
		/// screen lookup from the printer lookup.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getColorOfPen")]
		static extern bool Strakon_getColorOfPen(int penNumber, ref int red, ref int green, ref int blue);

		// aktuelle Farbe im Ausdruck nach "Pens.txt"
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getPrinterColorOfPen")]
		static extern bool Strakon_getPrinterColorOfPen(int penNumber, ref int red, ref int green, ref int blue);

		/// <summary>
		/// Three ArrayFromC buffers and an int marker are handed over in a single call. All three
		/// buffers are ref, so the native side may also write into them, and the argument order has
		/// to match the export exactly, because P/Invoke binds arguments by position.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_savePensDefinition")]
		static extern void Strakon_savePensDefinition(ref ArrayFromC penWeight, ref ArrayFromC screenColors, int marker, ref ArrayFromC helpWindowColors);

		/// <summary>
		/// The pen number goes in by value and the weight comes back through a ref double. The bool
		/// result is separate from that output, so a caller can detect a failed lookup without
		/// inspecting lineWeight.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getLineWeightOfPen")]
		static extern bool Strakon_getLineWeightOfPen(int penNumber, ref double lineWeight);

		/// <summary>
		/// This has the identical parameter list to Strakon_getLineWeightOfPen but binds a
		/// different export. Swapping calls to the two still compiles, so only the EntryPoint
		/// string keeps them apart.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getLineWeightOfPenWhileDrawing")]
		static extern bool Strakon_getLineWeightOfPenWhileDrawing(int penNumber, ref double lineWeight);

		/// <summary>
		/// This is the reverse direction of Strakon_getLineWeightOfPen. The weight is the input
		/// here, yet it is passed by ref, so the caller must hold it in an assigned variable rather
		/// than pass a literal. The pen number comes back through the second ref.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getPenOfLineWeight")]
		static extern bool Strakon_getPenOfLineWeight(ref double lineWeight, ref int penNumber);

		/// <summary>
		/// Two buffers, one named for pen numbers and one for line weights, are filled in a single
		/// call. Neither a count nor a bool comes back, so the buffers themselves carry the whole
		/// result.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getAllPens")]
		static extern void Strakon_getAllPens(ref ArrayFromC penNumbers, ref ArrayFromC lineWeights);

		/// <summary>
		/// The design hatches come back through cRetVal. Throughout this file, a ref buffer with
		/// that name is the output slot of functions whose return type is void.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getDesignHatches")]
		static extern void Strakon_getDesignHatches(ref ArrayFromC cRetVal);

		/// <summary>
		/// The IntPtr is passed as a bare address without any marshaling. It must point to memory
		/// laid out as the native function expects, allocated before the call and kept alive until
		/// it returns. A wrong address fails inside the native code rather than in managed code.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getHatchPresetData")]
		static extern void Strakon_getHatchPresetData(IntPtr hatchData);

		/// <summary>
		/// This uses the same raw-pointer contract as Strakon_getHatchPresetData but adds a bool
		/// result. Whatever the native side does with hatchData happens in that memory directly,
		/// not in a managed copy.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getHatchDataWithIdent")]
		static extern bool Strakon_getHatchDataWithIdent(IntPtr hatchData);

		/// <summary>
		/// The parameter order must match the export exactly: first the output buffer, then the
		/// font number. P/Invoke binds by position, so reordering this declaration would compile
		/// but pass the wrong values.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getFont")]
		static extern void Strakon_getFont(ref ArrayFromC cRetVal, int fontNumber);

		/// <summary>
		/// This has the same shape as Strakon_getFont and returns the file name for the given font
		/// number instead. The number goes in by value, so nothing flows back through it.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getFontFileName")]
		static extern void Strakon_getFontFileName(ref ArrayFromC cRetVal, int fontNumber);

		/// <summary>
		/// The device number is taken by value, so this dialog cannot hand a changed number back
		/// through its argument. Only the bool result returns to the caller, unlike the pen and
		/// line type dialogs that use ref int.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showOutputDeviceDialog")]
		static extern bool Strakon_showOutputDeviceDialog(Int32 outputDeviceNumber);

		/// <summary>
		/// Int32 and int are the same 32-bit type in C#, so this parameter matches the int-typed
		/// numbers elsewhere in the file. The device name comes back through cRetVal.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getNameOfOutputDevice")]
		static extern void Strakon_getNameOfOutputDevice(ref ArrayFromC cRetVal, Int32 outputDeviceNumber);

		/// <summary>
		/// Six ref buffers are filled in one call, and an Int32 result is returned alongside them.
		/// The buffers must be passed in exactly this order, because the marshaler matches them to
		/// the native parameters by position.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getAllNamesAndNumbersOfOutputDevices")]
		static extern Int32 Strakon_getAllNamesAndNumbersOfOutputDevices(ref ArrayFromC listChapters, ref ArrayFromC listNumbers, ref ArrayFromC listNames, ref ArrayFromC listChannels, ref ArrayFromC listPlotFiles, ref ArrayFromC listDriverNames);

		// iMenu Construction Print ----------------------------------------------------
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showPlanVerwFuerStapelPlot")]
		static extern Int32 Strakon_showPlanVerwFuerStapelPlot(int isteu, ref ArrayFromC ifeld, ref ArrayFromC rfeld);
		// -------------------------------------------------------------------------------------------

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getInformationOfOutputDevice")]
		static extern bool Strakon_getInformationOfOutputDevice(int number, ref ArrayFromC devName, ref ArrayFromC devChannel, ref ArrayFromC devPlotFile);

		/// <summary>
		/// The Int32 modul is passed by value, and the chapter name is written into cRetVal.
		/// Because the return is void, that buffer is the only result.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getChapterNameForSysfplotIni")]
		static extern void Strakon_getChapterNameForSysfplotIni(ref ArrayFromC cRetVal, Int32 modul);

		// nue lesen zu alle zeile von dtx-datei
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getDrawingDataLeadingTexts")]
		static extern void Strakon_getDrawingDataLeadingTexts(ref ArrayFromC drawingTexts);

		/// <summary>
		/// This is a validity check by device number. Nothing is written back, so the bool,
		/// marshaled as a four-byte BOOL, is the whole answer.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_isOutputDeviceValid")]
		static extern bool Strakon_isOutputDeviceValid(int outputDeviceNumber);

		/// <summary>
		/// The function number goes in by value and only a bool comes back. It is a pure query with
		/// no output buffer.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_isFunctionPartOfPackage")]
		static extern bool Strakon_isFunctionPartOfPackage(Int32 functionNumber);

		/// <summary>
		/// textKind is passed by ref, so the dialog receives the current content and may replace
		/// it. The bool result comes back separately from that buffer.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showRebarTextDialog")]
		static extern bool Strakon_showRebarTextDialog(ref ArrayFromC textKind);

		/// <summary>
		/// Three buffers are passed in order: the output first, then the text kind and the template
		/// string. The text kind used here has the same type as the one Strakon_showRebarTextDialog
		/// can update, so the value can be handed straight on.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getReinforcementText")]
		static extern void Strakon_getReinforcementText(ref ArrayFromC cRetVal, ref ArrayFromC textKind, ref ArrayFromC templateStr);

		/// <summary>
		/// This has the same signature as Strakon_showRebarTextDialog but binds a separate export.
		/// textKind again travels both ways through its ref.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showSupporterTextDialog")]
		static extern bool Strakon_showSupporterTextDialog(ref ArrayFromC textKind);

		/// <summary>
		/// actualizeSynonym is a managed bool, which P/Invoke marshals by default as a four-byte
		/// BOOL. The directory name sits in a ref buffer, so the dialog can write a new value back
		/// into it.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showDataDirectoryChangeDialog")]
		static extern bool Strakon_showDataDirectoryChangeDialog(ref ArrayFromC dataDirectoryName, bool actualizeSynonym);

		/// <summary>
		/// length and width travel by value as doubles. Path and mesh name go through ref buffers,
		/// and the bool reports the outcome.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getMeshPicture")]
		static extern bool Strakon_getMeshPicture(ref ArrayFromC path, ref ArrayFromC meshName, double length, double width);

		/// <summary>
		/// This passes an address of native data. The managed side cannot check what type lies
		/// behind selectedMeshesAdmin, so a mismatched pointer is noticed only inside the native
		/// code.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showMeshSpecialPrint")]
		static extern bool Strakon_showMeshSpecialPrint(System.IntPtr selectedMeshesAdmin);

		/// <summary>
		/// This takes the same kind of IntPtr argument as Strakon_showMeshSpecialPrint; the two
		/// differ only in the export they bind. The same pointer may be passed to either.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showMeshDesignedPrint")]
		static extern bool Strakon_showMeshDesignedPrint(System.IntPtr selectedMeshesAdmin);

		/// <summary>
		/// Here the mesh is identified by name through a ref buffer rather than by a pointer to
		/// native data, unlike the two print functions before it.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showMeshDesignedWeldingPoints")]
		static extern bool Strakon_showMeshDesignedWeldingPoints(ref ArrayFromC meshName);

		/// <summary>
		/// This works on the structure behind newDesignMesh through its raw address. The memory
		/// must stay valid until the call returns, and any change the native side makes stays in
		/// that memory.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_doDesignMeshConstruction")]
		static extern bool Strakon_doDesignMeshConstruction(System.IntPtr newDesignMesh);
		/// <summary>
		/// It takes a name buffer plus a meshType integer by value. Unlike
		/// Strakon_doDesignMeshConstruction, it needs no native structure from the caller.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_doMeshConstruction")]
		static extern bool Strakon_doMeshConstruction(ref ArrayFromC meshName, int meshType);

		/// <summary>
		/// This edits the mesh whose native data sits at selectedMesh. No marshaling copy is made
		/// for an IntPtr, so the native side reads and writes that memory directly.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_doMeshDesignedEdit")]
		static extern bool Strakon_doMeshDesignedEdit(System.IntPtr selectedMesh);

		/// <summary>
		/// There are no arguments; the bool result is the entire exchange with the caller.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showMeasurementTextDialog")]
		static extern bool Strakon_showMeasurementTextDialog();

		//MFC: -->
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setNotifyDialogCancelled")]
		static extern void Strakon_setNotifyDialogCancelled();
		//MFC: <--

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getLineTypeWithTextDataList")]
		static extern IntPtr Strakon_getLineTypeWithTextDataList();

		/// <summary>
		/// This mixes every channel used in the file: the line type by value, the parameters and
		/// the output path through ref buffers, and a raw IntPtr for data that is handed to the
		/// native side as a plain address.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getLineTypeWmf")]
		static extern bool Strakon_getLineTypeWmf(int lineType, ref ArrayFromC parameters, IntPtr data, ref ArrayFromC pathToWmf);

		/// <summary>
		/// This and the four Wmf functions after it (element, text, dimension, datum level) share
		/// one pattern: a pointer to native data goes in, the path of the produced metafile comes
		/// back through pathToWmf, and a bool reports the result.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getHatchWmf")]
		static extern bool Strakon_getHatchWmf(System.IntPtr hatch, ref ArrayFromC pathToWmf);

		/// <summary>
		/// This is the element variant of the Wmf pattern. The element is passed as a raw address,
		/// and the metafile path comes back through pathToWmf.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getElementWmf")]
		static extern bool Strakon_getElementWmf(System.IntPtr element, ref ArrayFromC pathToWmf);

		/// <summary>
		/// This is the text variant of the Wmf pattern. Its pointer must reference native text
		/// data, because the declaration gives the marshaler no type information for it.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getTextWmf")]
		static extern bool Strakon_getTextWmf(System.IntPtr text, ref ArrayFromC pathToWmf);

		/// <summary>
		/// This is the dimension variant of the Wmf pattern, with the pointer named generalDimData.
		/// The path returns through the same kind of ref buffer.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getDimensionWmf")]
		static extern bool Strakon_getDimensionWmf(System.IntPtr generalDimData, ref ArrayFromC pathToWmf);

		/// <summary>
		/// This datum level variant is the last of the group, with the same (IntPtr, ref
		/// ArrayFromC) shape and bool result.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getDatumLevelWmf")]
		static extern bool Strakon_getDatumLevelWmf(System.IntPtr datumLevel, ref ArrayFromC pathToWmf);

		/// <summary>
		/// A name goes in, and four doubles come out: distanceX, distanceY, factor and offset are
		/// all ref, so each must be an assigned variable before the call.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getDesignHatchParameter")]
		static extern bool Strakon_getDesignHatchParameter(ref ArrayFromC name, ref double distanceX, ref double distanceY, ref double factor, ref double offset);


		/// <summary>
		/// The count comes back directly as an Int32. This is one of the few functions here that
		/// reports a value through its return rather than through a ref buffer.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getNumberOfLineTypes")]
		static extern Int32 Strakon_getNumberOfLineTypes();


		/// <summary>
		/// Three ref buffers are passed together with a bool result. Since all three are ref, the
		/// native side may rewrite any of them, not only adminPath.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getAdministrationPath")]
		static extern bool Strakon_getAdministrationPath(ref ArrayFromC adminName, ref ArrayFromC fileName, ref ArrayFromC adminPath);

		/// <summary>
		/// The return is void and all three buffers are ref, so file, description and date can each
		/// be written by the native side. They are also the only way data comes back.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getNameAndAdministrationInfo")]
		static extern void Strakon_getNameAndAdministrationInfo(ref ArrayFromC file, ref ArrayFromC description, ref ArrayFromC date);

		/// <summary>
		/// The changed row is passed in a ref buffer, and nothing is returned. The native side gets
		/// no way to report failure back to the caller.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_lineAttribsRowChanged")]
		static extern void Strakon_lineAttribsRowChanged(ref ArrayFromC lineAttrib);

		/// <summary>
		/// Preview data is pushed through a raw pointer. The return is void, so the caller gets no
		/// success flag back.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_updateElementPreview")]
		static extern void Strakon_updateElementPreview(System.IntPtr eleData);

		/// <summary>
		/// This is the text counterpart of Strakon_updateElementPreview, with the same raw-pointer
		/// contract and no result.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_updateTextPreview")]
		static extern void Strakon_updateTextPreview(System.IntPtr textData);

		/// <summary>
		/// This dialog takes no parameters. It reports back only through its bool result.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showMeshDefinitionSetDialog")]
		static extern bool Strakon_showMeshDefinitionSetDialog();

		/// <summary>
		/// The mesh definition set is written into cRetVal, and the return is void.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getMeshDefinitionSet")]
		static extern void Strakon_getMeshDefinitionSet(ref ArrayFromC cRetVal);

		/// <summary>
		/// The rule list is returned through cRetVal. The two functions after it exchange a single
		/// current rule as a plain int.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getMeshWeldabilityRules")]
		static extern void Strakon_getMeshWeldabilityRules(ref ArrayFromC cRetVal);

		/// <summary>
		/// This is the setter half of a get/set pair: the rule goes in by value, and
		/// Strakon_getMeshWeldabilityRule returns an int of the same type.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setMeshWeldabilityRule")]
		static extern void Strakon_setMeshWeldabilityRule(int curRule);

		/// <summary>
		/// This is the getter half; it returns the rule directly instead of filling a buffer.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getMeshWeldabilityRule")]
		static extern int Strakon_getMeshWeldabilityRule();

		/// <summary>
		/// This dialog has no inputs; the bool is its only output.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showMeshGroupTypeDialog")]
		static extern bool Strakon_showMeshGroupTypeDialog();

		/// <summary>
		/// It has the same shape as Strakon_showMeshGroupTypeDialog, with no arguments and a bool
		/// result.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showMeshSettingsDialog")]
		static extern bool Strakon_showMeshSettingsDialog();

		/// <summary>
		/// A raw toolbar pointer is passed with no return value. The pointer is handed over
		/// unchanged and unchecked.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showToolbar")]
		static extern void Strakon_showToolbar(System.IntPtr toolbar);

		// DIC2689: IDC_SELECT_WEIGHT_MATERIAL
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showMaterialDialog")]
		static extern void Strakon_showMaterialDialog(ref int materialNum);

		/// <summary>
		/// The material number goes in by value, and the name comes back through cRetVal. The int
		/// that Strakon_showMaterialDialog writes into its ref argument has the matching type to
		/// pass here.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getMaterialName")]
		static extern void Strakon_getMaterialName(ref ArrayFromC cRetVal, int materialNum);

		/// <summary>
		/// A list is exchanged through a raw pointer together with a bool result. The memory behind
		/// materialList must exist before the call.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getMaterialList")]
		static extern bool Strakon_getMaterialList(System.IntPtr materialList);
		/// <summary>
		/// levelId is passed by value and selects the level. The level data is exchanged through
		/// the memory behind the level pointer, and a bool is returned.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getLevel")]
		static extern bool Strakon_getLevel(int levelId, System.IntPtr level);

		// DIC3147
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getCubeModelMaterialVolume")]
		static extern void Strakon_getCubeModelMaterialVolume(ref ArrayFromC materialNumber, ref ArrayFromC materialVolume);

		/// <summary>
		/// Two ref buffers name the source and the file, and properties is a raw pointer to native
		/// data. The function returns void.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getModelProperties")]
		static extern void Strakon_getModelProperties(ref ArrayFromC sourceName, ref ArrayFromC fileName, System.IntPtr properties);

		/// <summary>
		/// This takes the same arguments as Strakon_getModelProperties, but for sub-objects. The
		/// pointer must again reference memory laid out for this export.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getModelSubObjects")]
		static extern void Strakon_getModelSubObjects(ref ArrayFromC sourceName, ref ArrayFromC fileName, System.IntPtr subObjects);

		/// <summary>
		/// A single raw pointer is passed with a void return, so the memory behind pdfProperties is
		/// the only channel back.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getPdfProperties")]
		static extern void Strakon_getPdfProperties(System.IntPtr pdfProperties);

		/// <summary>
		/// A raw pointer named coords is passed, and an Int32 is returned directly.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_evaluateFhs")]
		static extern Int32 Strakon_evaluateFhs(System.IntPtr coords);

		/// <summary>
		/// There are no arguments and no result. This is a plain trigger on the native side.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showCurrentHelp")]
		static extern void Strakon_showCurrentHelp();

		/// <summary>
		/// This is a query with no arguments, and the bool is the whole answer.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_isTestVersion")]
		static extern bool Strakon_isTestVersion();

		/// <summary>
		/// It has the same shape as Strakon_isTestVersion, but binds a different export.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_isStudentVersion")]
		static extern bool Strakon_isStudentVersion();
		//----------------------------------

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_additionalActionBarEvents")]
		static extern void Strakon_additionalActionBarEvents(Int32 action);

		/// <summary>
		/// A window handle is returned as IntPtr. IntPtr is pointer-sized, so it holds a 64-bit
		/// handle without truncation.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getHwnd")]
		static extern IntPtr Strakon_getHwnd();

		/// <summary>
		/// A screen number is mapped to a window handle. Strakon_getScreenNumberByHwnd, declared
		/// next, goes the other way.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getHwndByScreenNumber")]
		static extern IntPtr Strakon_getHwndByScreenNumber(Int32 number);

		/// <summary>
		/// This is the inverse of Strakon_getHwndByScreenNumber: the handle goes in by value as
		/// IntPtr, and the number comes back as an Int32.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getScreenNumberByHwnd")]
		static extern Int32 Strakon_getScreenNumberByHwnd(IntPtr hwnd);

		// DIC2382
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_isCommandAllowed")]
		static extern bool Strakon_isCommandAllowed(Int32 commandNumber);

		// DIC2431
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getInputUnit")]
		static extern void Strakon_getInputUnit(ref ArrayFromC cRetVal);

		/// <summary>
		/// idim goes in by value, and the unit comes back through cRetVal. The return is void.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getLengthUnit")]
		static extern void Strakon_getLengthUnit(ref ArrayFromC cRetVal, int idim);

		/// <summary>
		/// The segment number is passed by value, and nothing comes back.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showSegmentInfo")]
		static extern void Strakon_showSegmentInfo(int segment);

		/// <summary>
		/// Two buffers are used: cRetVal for the result, and path as a further ref argument that
		/// the native side may read or update.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getStrakonTempPath")]
		static extern void Strakon_getStrakonTempPath(ref ArrayFromC cRetVal, ref ArrayFromC path);

		/// <summary>
		/// The single path buffer is both input and output, since it is ref. The bool result is
		/// returned separately.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_expandPath")]
		static extern bool Strakon_expandPath(ref ArrayFromC path);

		// DIC2597: Standalone project
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_isStandaloneProject")]
		static extern bool Strakon_isStandaloneProject();

		// path to resolve the sysmodultaeg ++++++++++++++++++++
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getSystemPath")]
		static extern bool Strakon_getSystemPath(bool makeDir, ref ArrayFromC entryName, ref ArrayFromC fileName, ref ArrayFromC path);
		/// <summary>
		/// This has the same parameters as Strakon_getSystemPath. makeDir is a managed bool and is
		/// marshaled by default as a four-byte BOOL.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getSystemPathWithoutResolver")]
		static extern bool Strakon_getSystemPathWithoutResolver(bool makeDir, ref ArrayFromC entryName, ref ArrayFromC fileName, ref ArrayFromC path);
		/// <summary>
		/// entryName goes in, and the synonym comes back through cRetVal.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getSystemSynonym")]
		static extern void Strakon_getSystemSynonym(ref ArrayFromC cRetVal, ref ArrayFromC entryName);
		/// <summary>
		/// synName is added as a second input next to entryName, and the result again comes back
		/// through cRetVal.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getSystemPathFromSynonym")]
		static extern void Strakon_getSystemPathFromSynonym(ref ArrayFromC cRetVal, ref ArrayFromC entryName, ref ArrayFromC synName);
		/// <summary>
		/// The path and the current synonym are obtained together in one call, both through ref
		/// buffers, with a bool result.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getSystemPathAndCurrentSynonym")]
		static extern bool Strakon_getSystemPathAndCurrentSynonym(ref ArrayFromC entryName, ref ArrayFromC name, ref ArrayFromC path);
		/// <summary>
		/// An Int32 is returned while names and paths are filled. activeIndex also comes back
		/// through its ref, so it must be assigned before the call.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getAllSynonyms")]
		static extern Int32 Strakon_getAllSynonyms(ref ArrayFromC entryName, ref ArrayFromC names, ref ArrayFromC paths, ref Int32 activeIndex);
		/// <summary>
		/// This mirrors Strakon_getAllSynonyms: the same buffers go in, but activeIndex is passed
		/// by value, so the native side cannot change the caller's variable.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setAllSynonyms")]
		static extern void Strakon_setAllSynonyms(ref ArrayFromC entryName, ref ArrayFromC names, ref ArrayFromC paths, Int32 activeIndex);

		/// <summary>
		/// An Int32 is returned directly, and name is passed by ref.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_openAllSystemSynonyms")]
		static extern Int32 Strakon_openAllSystemSynonyms(ref ArrayFromC name);

		/// <summary>
		/// This is the save counterpart of Strakon_openAllSystemSynonyms with an identical
		/// signature. Only the EntryPoint distinguishes open from save.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_saveAllSystemSynonyms")]
		static extern Int32 Strakon_saveAllSystemSynonyms(ref ArrayFromC name);

		// Unterverzeichnis relativ zu Strakon.exe holen bzw. setzen
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getSystemSynonymAlternatePath")]
		static extern void Strakon_getSystemSynonymAlternatePath(ref ArrayFromC cRetVal, ref ArrayFromC entryName);
		/// <summary>
		/// This is the setter matching Strakon_getSystemSynonymAlternatePath. name carries the
		/// value to store for entryName.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setSystemSynonymAlternatePath")]
		static extern void Strakon_setSystemSynonymAlternatePath(ref ArrayFromC entryName, ref ArrayFromC name);

		/// <summary>
		/// The description of an entry comes back through cRetVal.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getSystemSynonymDescription")]
		static extern void Strakon_getSystemSynonymDescription(ref ArrayFromC cRetVal, ref ArrayFromC entryName);

		/// <summary>
		/// There is only an output buffer; nothing is passed in.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getStandardSetFile")]
		static extern void Strakon_getStandardSetFile(ref ArrayFromC cRetVal);
		/// <summary>
		/// defaultName is handed in next to entryName, and the result comes back through cRetVal.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getListTemplateFile")]
		static extern void Strakon_getListTemplateFile(ref ArrayFromC cRetVal, ref ArrayFromC entryName, ref ArrayFromC defaultName);
		/// <summary>
		/// It uses the same three-buffer layout as Strakon_getListTemplateFile, bound to a
		/// different export.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getScheduleExportFile")]
		static extern void Strakon_getScheduleExportFile(ref ArrayFromC cRetVal, ref ArrayFromC entryName, ref ArrayFromC defaultName);
		// path to resolve the sysmodulag --------------------

		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showDxfDwgSettingsDialog")]
		static extern bool Strakon_showDxfDwgSettingsDialog(ref ArrayFromC path, int dxf1Dwg2);
		/// <summary>
		/// chapter is passed by ref, so the dialog may change it. A bool result is returned as
		/// well.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showPdfSettingsDialog")]
		static extern bool Strakon_showPdfSettingsDialog(ref ArrayFromC chapter);
		/// <summary>
		/// This is a notification with no data in either direction.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_onNonModalDialogClosed")]
		static extern void Strakon_onNonModalDialogClosed();

		/// <summary>
		/// The event number is passed by value, and nothing is returned.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_sendStrakonEvent")]
		static extern void Strakon_sendStrakonEvent(int eventNumber);

		// DIC2627: IDC_PRINT
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showPrinterDialog")]
		static extern void Strakon_showPrinterDialog(ref int chapterNumber, int moduleNumber);

		// DIC2628: Strakon_showEbenenDialog
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showEbenenDialog")]
		static extern void Strakon_showEbenenDialog(int planNr, ref int erg);

		/// <summary>
		/// A file is locked together with a purpose text. Both are ref buffers, and a bool is
		/// returned.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_softLock")]
		static extern bool Strakon_softLock(ref ArrayFromC fileName, ref ArrayFromC filePurpose);

		/// <summary>
		/// This is the counterpart of Strakon_softLock and takes only the file name.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_softUnlock")]
		static extern bool Strakon_softUnlock(ref ArrayFromC fileName);

		/// <summary>
		/// An Int32 is returned directly, and the holder's name is written into lockerName through
		/// its ref.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getSoftLock")]
		static extern Int32 Strakon_getSoftLock(ref ArrayFromC fileName, ref ArrayFromC lockerName);

		// Updating volume and weight in plan data selection branch for RC (DIC 2845).
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setDrawingDataVolumeAndWeight")]
		static extern void Strakon_setDrawingDataVolumeAndWeight(ref double volume, ref double weight);

		// Layer administration:
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getLayerList")]
		static extern System.IntPtr Strakon_getLayerList();
		/// <summary>
		/// The used layers come back through cRetVal.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getLayerUsed")]
		static extern void Strakon_getLayerUsed(ref ArrayFromC cRetVal);
		/// <summary>
		/// planNr selects the plan. The group list comes back in cRetVal, and actual comes back
		/// through a ref Int32.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getLayerGroups")]
		static extern void Strakon_getLayerGroups(ref ArrayFromC cRetVal, int planNr, ref Int32 actual);
		/// <summary>
		/// refresh is a bool marshaled as a four-byte BOOL, and the layer list is passed as a raw
		/// pointer.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_updateLayerList")]
		static extern void Strakon_updateLayerList(System.IntPtr layerList, bool refresh);
		/// <summary>
		/// planNr is passed by value, the group name by ref buffer and the layer list as a raw
		/// pointer. Strakon_changeLayerGroupForSet replaces planNr with a layer set name.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_changeLayerGroup")]
		static extern void Strakon_changeLayerGroup(Int32 planNr, ref ArrayFromC layerGroupName, System.IntPtr layerList);
		/// <summary>
		/// This is like Strakon_changeLayerGroup but without a plan number.
		/// Strakon_setLayerGroupForSet puts a set name in front.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setLayerGroup")]
		static extern void Strakon_setLayerGroup(ref ArrayFromC layerGroupName, System.IntPtr layerList);
		/// <summary>
		/// Only the group name is passed. The set-scoped twin is Strakon_removeLayerGroupForSet.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_removeLayerGroup")]
		static extern void Strakon_removeLayerGroup(ref ArrayFromC layerGroupName);
		/// <summary>
		/// There are no arguments and no result.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showLayerAdminDialog")]
		static extern void Strakon_showLayerAdminDialog();
		/// <summary>
		/// The set name goes by ref and the list as a raw pointer. Strakon_saveLayerSet, declared
		/// next, has the identical signature, so only the EntryPoint tells open from save.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_openLayerSet")]
		static extern void Strakon_openLayerSet(ref ArrayFromC layerSetName, System.IntPtr layerList);
		/// <summary>
		/// This save counterpart takes the same arguments as Strakon_openLayerSet.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_saveLayerSet")]
		static extern void Strakon_saveLayerSet(ref ArrayFromC layerSetName, System.IntPtr layerList);
		/// <summary>
		/// Two names are passed, source first and target second. The order matters because binding
		/// is positional.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_copyLayerSet")]
		static extern void Strakon_copyLayerSet(ref ArrayFromC sourceName, ref ArrayFromC targetName);
		/// <summary>
		/// The function returns a raw address of native data. The declaration leaves ownership of
		/// that memory unstated.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getElementSpecificAssignments")]
		static extern System.IntPtr Strakon_getElementSpecificAssignments(int type, int defaulLayer);
		/// <summary>
		/// It has the same signature as Strakon_getElementSpecificAssignments and also returns a
		/// raw address.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getElementSpecificAssignmentDefault")]
		static extern System.IntPtr Strakon_getElementSpecificAssignmentDefault(int type, int defaulLayer);
		/// <summary>
		/// type is passed by value and items as a raw pointer; this is the setter to the two
		/// getters above.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setElementSpecificAssignments")]
		static extern void Strakon_setElementSpecificAssignments(int type, System.IntPtr items);
		/// <summary>
		/// An Int32 is returned while the list behind the pointer is exchanged for the named set.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getLayerListForSet")]
		static extern Int32 Strakon_getLayerListForSet(ref ArrayFromC layerSetName, System.IntPtr layerList);
		/// <summary>
		/// This has the identical signature to Strakon_getLayerListForSet, so only the EntryPoint
		/// separates read from write.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setLayerListForSet")]
		static extern Int32 Strakon_setLayerListForSet(ref ArrayFromC layerSetName, System.IntPtr layerList);
		/// <summary>
		/// This is the set-scoped form of Strakon_getLayerGroups: the set name replaces planNr, and
		/// actual still comes back through a ref Int32.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getLayerGroupsForSet")]
		static extern void Strakon_getLayerGroupsForSet(ref ArrayFromC cRetVal, ref ArrayFromC layerSetName, ref Int32 actual);
		/// <summary>
		/// This is the set-scoped form of Strakon_setLayerGroup, with the set name first.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setLayerGroupForSet")]
		static extern void Strakon_setLayerGroupForSet(ref ArrayFromC layerSetName, ref ArrayFromC layerGroupName, System.IntPtr layerList);
		/// <summary>
		/// This is the set-scoped form of Strakon_removeLayerGroup.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_removeLayerGroupForSet")]
		static extern void Strakon_removeLayerGroupForSet(ref ArrayFromC layerSetName, ref ArrayFromC layerGroupName);
		/// <summary>
		/// This is the set-scoped form of Strakon_changeLayerGroup, with the set name in place of
		/// planNr.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_changeLayerGroupForSet")]
		static extern void Strakon_changeLayerGroupForSet(ref ArrayFromC layerSetName, ref ArrayFromC layerGroupName, System.IntPtr layerList);
		/// <summary>
		/// This is the set-scoped form of Strakon_getElementSpecificAssignments and also returns a
		/// raw address.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getElementSpecificAssignmentsForSet")]
		static extern System.IntPtr Strakon_getElementSpecificAssignmentsForSet(ref ArrayFromC layerSetName, int type, int defaulLayer);
		/// <summary>
		/// This is the set-scoped setter, taking the set name, the type by value and items as a raw
		/// pointer.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setElementSpecificAssignmentsForSet")]
		static extern void Strakon_setElementSpecificAssignmentsForSet(ref ArrayFromC layerSetName, int type, System.IntPtr items);
		/// <summary>
		/// Three ref buffers are passed with a void return, so layerNumbers and specifics are the
		/// channels back.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getElementAssignmentForSet")]
		static extern void Strakon_getElementAssignmentForSet(ref ArrayFromC layerSetName, ref ArrayFromC layerNumbers, ref ArrayFromC specifics);
		/// <summary>
		/// This has the same signature as Strakon_getElementAssignmentForSet, in the opposite
		/// direction.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setElementAssignmentForSet")]
		static extern void Strakon_setElementAssignmentForSet(ref ArrayFromC layerSetName, ref ArrayFromC layerNumbers, ref ArrayFromC specifics);
		/// <summary>
		/// The print list is chosen by an index passed by value and returned as a raw address.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getLayerListForPrint")]
		static extern System.IntPtr Strakon_getLayerListForPrint(int index);
		/// <summary>
		/// This setter matches Strakon_getLayerListForPrint and takes the same index.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setLayerListForPrint")]
		static extern void Strakon_setLayerListForPrint(int index, System.IntPtr layerList);

		// Funktion fuer Strakon Version
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getStrakonVersion")]
		static extern bool Strakon_getStrakonVersion(ref ArrayFromC version, ref ArrayFromC copyright, ref ArrayFromC module, ref ArrayFromC revision);

		// fastplotToWmf
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_fastplotToWmf")]
		static extern bool Strakon_fastplotToWmf(ref ArrayFromC name, ref ArrayFromC pathToMetafile);

		// fastplotToPng
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_fastplotToPng")]
		static extern bool Strakon_fastplotToPng(ref ArrayFromC name, ref ArrayFromC pathToPng, Int32 xSize, Int32 ySize);
		// fastplotToPng with custom name (parameter 1)
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_fastplotToPngCustomName")]
		static extern bool Strakon_fastplotToPngCustomName(ref ArrayFromC customName, ref ArrayFromC name, ref ArrayFromC pathToPng, Int32 xSize, Int32 ySize);

		/// <summary>
		/// mode is passed by value, and length and angle come back through ref doubles.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getElementLength")]
		static extern bool Strakon_getElementLength(Int32 mode, ref double length, ref double angle);

		/// <summary>
		/// An Int32 is returned directly, with no arguments.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getDrawingBackground")]
		static extern Int32 Strakon_getDrawingBackground();

		/// <summary>
		/// The input string is passed by ref, and the expanded text comes back through cRetVal.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_expandPlaceholderString")]
		static extern void Strakon_expandPlaceholderString(ref ArrayFromC cRetVal, ref ArrayFromC str);

		// aus CubeDBCatalog.cpp

		/*Path::Catalog::Type type,
		CStringA& path,
				bool useCache = true*/
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getAdminEntryList")]
		static extern IntPtr Strakon_getAdminEntryList(int type, ref ArrayFromC path, bool useCache);

		/*Path::Catalog::Type type,
		CStringA& path,
				CubeApp3DshapeBase::CatalogItemBase* item*/
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_delAdminEntry")]
		static extern bool Strakon_delAdminEntry(int type, ref ArrayFromC path, System.IntPtr item);

		/*Path::Catalog::Type type,
		CStringA& path,
				CubeApp3DshapeBase::CatalogItemBase* item*/
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_changeAdminEntry")]
		static extern bool Strakon_changeAdminEntry(int type, ref ArrayFromC path, System.IntPtr item);

		/*Path::Catalog::Type type,
		CStringA& pathSource,
				CStringA& pathTarget,
				CubeApp3DshapeBase::CubeAdminClasses& items*/
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_copyAdminEntries")]
		static extern bool Strakon_copyAdminEntries(int type, ref ArrayFromC pathSource, ref ArrayFromC pathTarget, System.IntPtr items);

		/*Path::Catalog::Type type,
		CStringA &path,
				CStringA & newName,
				CubeApp3DshapeBase::CubeAdinBase* item*/
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_renameAdminEntry")]
		static extern bool Strakon_renameAdminEntry(int type, ref ArrayFromC path, ref ArrayFromC newName, System.IntPtr item);

		/*CStringA& path,
		CubeApp3DshapeBase::CatalogItemBase* item*/
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_readAdminEntry")]
		static extern bool Strakon_readAdminEntry(ref ArrayFromC path, System.IntPtr item);

		/*Path::Catalog::Type type,
		CStringA& path*/
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_updateAdminEntryFileDate")]
		static extern void Strakon_updateAdminEntryFileDate(int type, ref ArrayFromC path);

		/*Path::Catalog::Type type,
		CStringA& path,
				CStringA& description*/
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_updateAdminEntryFileDateAndDescription")]
		static extern void Strakon_updateAdminEntryFileDateAndDescription(int type, ref ArrayFromC path, ref ArrayFromC description);

		/*CStringA & fileSource,
		CStringA & fileTarget*/
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_saveAsAdminEntry")]
		static extern void Strakon_saveAsAdminEntry(ref ArrayFromC fileSource, ref ArrayFromC fileTarget);

		/*CStringA & path*/
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getAdminUserCatalog")]
		static extern IntPtr Strakon_getAdminUserCatalog(ref ArrayFromC path);

		/*CStringA & path,
		CubeApp3DshapeBase::Catalog::List items*/
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setAdminUserCatalog")]
		static extern void Strakon_setAdminUserCatalog(ref ArrayFromC path, System.IntPtr item);

		/// <summary>
		/// Two ref buffers are passed with a bool result. Both can be written by the native side.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getAdminEntryPicture")]
		static extern bool Strakon_getAdminEntryPicture(ref ArrayFromC path, ref ArrayFromC name);

		/*EditorPointer editorPointer,
		Path::Catalog::Type type,
				CStringA& path,
				CubeApp3DshapeBase::CatalogItemBase* item*/
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_fillAdminEntry3dView")]
		static extern bool Strakon_fillAdminEntry3dView(IntPtr editorPointer, Int32 type, ref ArrayFromC path, IntPtr item);

		/*path.toString(),
		Path::Catalog::Type type,
				cPointer*/
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_editAdminEntry")]
		static extern bool Strakon_editAdminEntry(Int32 type, ref ArrayFromC path, IntPtr item);

		/// <summary>
		/// The type is passed by value with no result. This is the cache counterpart to the
		/// useCache flag that Strakon_getAdminEntryList takes.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_invalidateAdminEntryCache")]
		static extern void Strakon_invalidateAdminEntryCache(Int32 type);
		//--------------------------------
		// End aus CubeDBCatalog.cpp

		// CubeProject.cpp
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showReportAreaSettingsDialog")]
		static extern void Strakon_showReportAreaSettingsDialog();

		/// <summary>
		/// selected travels both ways as a ref int, and the name comes back through a buffer.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showPartTypeAdministrationDialog")]
		static extern void Strakon_showPartTypeAdministrationDialog(ref int selected, ref ArrayFromC name);
		/// <summary>
		/// This is the multi-select variant: the selections come in a buffer instead of a single
		/// int, and a bool is returned.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showPartTypeAdministrationMultiDialog")]
		static extern bool Strakon_showPartTypeAdministrationMultiDialog(ref ArrayFromC selected, ref ArrayFromC names);

		//(int selected, CStringA& partType, CStringA& partTypeDescription)
		//selected, *cRetVal, *cRetVal2
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getPartType")]
		static extern void Strakon_getPartType(Int32 selected, ref ArrayFromC partType, ref ArrayFromC partTypeDescription);

		//(CubeST_PartTypeList &partTypeList)
		//CubeST_PartTypeList *cRetVal
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getPartTypeList")]
		static extern bool Strakon_getPartTypeList(System.IntPtr partTypeList);

		//(CubeST_PartTypeList &partTypeList)
		//CubeST_PartTypeList *cRetVal
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setPartTypeIfcImportClasses")]
		static extern void Strakon_setPartTypeIfcImportClasses(System.IntPtr partTypeList);

		//CubeProject::CADview::AdditionalBase::AdditionalStandardSettings::AdditionalElement::ConstantAdditionalType type,
		//CStringA& text
		//type, *cRetVal
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showAdditionalElementText")]
		static extern void Strakon_showAdditionalElementText(Int32 type, ref ArrayFromC text);

		/// <summary>
		/// selection is a bool marshaled as a four-byte BOOL, and name is passed by ref.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showSymbolAdministrationDialog")]
		static extern void Strakon_showSymbolAdministrationDialog(bool selection, ref ArrayFromC name);

		/// <summary>
		/// elementType is passed by value, and nothing is returned.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showLatticeGirderAdministrationDialog")]
		static extern void Strakon_showLatticeGirderAdministrationDialog(Int32 elementType);

		//CubeDBCATALOG_MAIN_INTERNAL int __stdcall Strakon_showReinforcementDegreeAdministrationDialog(int elementType)
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showReinforcementDegreeAdministrationDialog")]
		static extern void Strakon_showReinforcementDegreeAdministrationDialog(Int32 elementType);

		//CStringA& names, CStringA& index
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getSlabDescriptions")]
		static extern void Strakon_getSlabDescriptions(ref ArrayFromC names, ref ArrayFromC index);

		//(int elementType)
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showPrefabElementOutputDeviceDialog")]
		static extern void Strakon_showPrefabElementOutputDeviceDialog(Int32 elementType);

		/// <summary>
		/// This is the setter half; name is passed by ref.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setPublishPdfAndDxfSettings")]
		static extern void Strakon_setPublishPdfAndDxfSettings(ref ArrayFromC name);

		/// <summary>
		/// This is the getter half with the identical signature, so only the EntryPoint
		/// distinguishes the two.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getPublishPdfAndDxfSettings")]
		static extern void Strakon_getPublishPdfAndDxfSettings(ref ArrayFromC name);

		/// <summary>
		/// It has the same shape as Strakon_showPartTypeAdministrationDialog: a ref int selected
		/// plus a name buffer.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showPreStressDialog")]
		static extern void Strakon_showPreStressDialog(ref int selected, ref ArrayFromC name);

		//(int selected, CStringA& name)
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getPreStress")]
		static extern void Strakon_getPreStress(Int32 selected, ref ArrayFromC name);

		//(CStringA& names,CStringA& ids)
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getPreStressList")]
		static extern bool Strakon_getPreStressList(ref ArrayFromC names, ref ArrayFromC ids);


		/// <summary>
		/// elementType selects the settings, and the buffer carries the name.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getPrefabSettings")]
		static extern void Strakon_getPrefabSettings(Int32 elementType, ref ArrayFromC name);

		/// <summary>
		/// This setter has the same signature as Strakon_getPrefabSettings.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setPrefabSettings")]
		static extern void Strakon_setPrefabSettings(Int32 elementType, ref ArrayFromC name);

		//----------------------------------

		// download CAD/Excelfeed-Layoutvorlage ---------
		//	extern "C" CUBEPARTS_MAIN_INTERNAL void __stdcall Strakon_getExcelfeedLayout(LPCTSTR entryName, CStringA &layoutName)
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getExcelfeedLayout")]
		static extern void Strakon_getExcelfeedLayout(ref ArrayFromC entryName, ref ArrayFromC layoutName);

		//extern "C" CUBEPARTS_MAIN_INTERNAL bool __stdcall Strakon_selectExcelfeedLayout(LPCTSTR entryName, CStringA &layoutName)
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_selectExcelfeedLayout")]
		static extern bool Strakon_selectExcelfeedLayout(ref ArrayFromC entryName, ref ArrayFromC layoutName);

		// ---------- Function block PA_MASK ------------------
		//CubeMask::IntegerBox::Data* __stdcall Strakon_getMaskIntegerBoxData(int fieldNumber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getMaskIntegerBoxData")]
		static extern System.IntPtr Strakon_getMaskIntegerBoxData(Int32 fieldNumber);
		//CubeMask::FloatBox::Data* __stdcall Strakon_getMaskFloatBoxData(int fieldNumber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getMaskFloatBoxData")]
		static extern System.IntPtr Strakon_getMaskFloatBoxData(Int32 fieldNumber);
		//CubeMask::Label::Data* __stdcall Strakon_getMaskLabelData(int fieldNumber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getMaskLabelData")]
		static extern System.IntPtr Strakon_getMaskLabelData(Int32 fieldNumber);
		//CubeMask::RadioButton::Data* __stdcall Strakon_getMaskRadioButtonData(int fieldNumber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getMaskRadioButtonData")]
		static extern System.IntPtr Strakon_getMaskRadioButtonData(Int32 fieldNumber);
		//CubeMask::CheckBox::Data* __stdcall Strakon_getMaskCheckBoxData(int fieldNumber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getMaskCheckBoxData")]
		static extern System.IntPtr Strakon_getMaskCheckBoxData(Int32 fieldNumber);
		//CubeMask::Mask::Data* __stdcall Strakon_getMaskMaskData(int fieldNumber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getMaskMaskData")]
		static extern System.IntPtr Strakon_getMaskMaskData(Int32 fieldNumber);
		//CubeMask::ImageButton::Data* __stdcall Strakon_getMaskImageButtonData(int fieldNumber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getMaskImageButtonData")]
		static extern System.IntPtr Strakon_getMaskImageButtonData(Int32 fieldNumber);
		//CubeMask::PushButton::BorderData* __stdcall Strakon_getMaskBorderData(int fieldNumber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getMaskBorderData")]
		static extern System.IntPtr Strakon_getMaskBorderData(Int32 fieldNumber);
		//CubeMask::PushButton::ButtonData* __stdcall Strakon_getMaskButtonData(int fieldNumber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getMaskButtonData")]
		static extern System.IntPtr Strakon_getMaskButtonData(Int32 fieldNumber);
		//CubeMask::InputList::Data* __stdcall Strakon_getMaskInputListData(int fieldNumber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getMaskInputListData")]
		static extern System.IntPtr Strakon_getMaskInputListData(Int32 fieldNumber);
		//CubeMask::ImageWindow::Data* __stdcall Strakon_getMaskImageWindowData(int fieldNumber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getMaskImageWindowData")]
		static extern System.IntPtr Strakon_getMaskImageWindowData(Int32 fieldNumber);
		//CubeMask::PushButton::ButtonBlockData* __stdcall Strakon_getMaskButtonBlockData(int fieldNumber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getMaskButtonBlockData")]
		static extern System.IntPtr Strakon_getMaskButtonBlockData(Int32 fieldNumber);
		//CubeGeneralWindow::ScrollBar::Data* __stdcall Strakon_getMaskScrollBarData(int fieldNumber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getMaskScrollBarData")]
		static extern System.IntPtr Strakon_getMaskScrollBarData(Int32 fieldNumber);

		// Mask data updates:
		//void __stdcall Strakon_setMaskIntegerBoxData(CubeMask::IntegerBox::Data* iBox, int fieldNumber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setMaskIntegerBoxData")]
		static extern void Strakon_setMaskIntegerBoxData(System.IntPtr iBox, Int32 fieldNumber);
		//void __stdcall Strakon_setMaskFloatBoxData(CubeMask::FloatBox::Data* fBox, int fieldNumber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setMaskFloatBoxData")]
		static extern void Strakon_setMaskFloatBoxData(System.IntPtr fBox, Int32 fieldNumber);
		//void __stdcall Strakon_setMaskLabelData(CubeMask::Label::Data* label, int fieldNumber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setMaskLabelData")]
		static extern void Strakon_setMaskLabelData(System.IntPtr label, Int32 fieldNumber);
		//void __stdcall Strakon_setMaskRadioButtonData(CubeMask::RadioButton::Data* rButton, int fieldNumber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setMaskRadioButtonData")]
		static extern void Strakon_setMaskRadioButtonData(System.IntPtr rButton, Int32 fieldNumber);
		//void __stdcall Strakon_setMaskCheckBoxData(CubeMask::CheckBox::Data* cBox, int fieldNumber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setMaskCheckBoxData")]
		static extern void Strakon_setMaskCheckBoxData(System.IntPtr cBox, Int32 fieldNumber);
		//void __stdcall Strakon_setMaskMaskData(CubeMask::Mask::Data* mask, int fieldNumber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setMaskMaskData")]
		static extern void Strakon_setMaskMaskData(System.IntPtr mask, Int32 fieldNumber);
		//void __stdcall Strakon_setMaskImageButtonData(CubeMask::ImageButton::Data* iButton, int fieldNumber)
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setMaskImageButtonData")]
		static extern void Strakon_setMaskImageButtonData(System.IntPtr iButton, Int32 fieldNumber);
		//void __stdcall Strakon_setMaskBorderData(CubeMask::PushButton::BorderData* border, int fieldNumber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setMaskBorderData")]
		static extern void Strakon_setMaskBorderData(System.IntPtr border, Int32 fieldNumber);
		//void __stdcall Strakon_setMaskButtonData(CubeMask::PushButton::ButtonData* button, int fieldNumber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setMaskButtonData")]
		static extern void Strakon_setMaskButtonData(System.IntPtr button, Int32 fieldNumber);
		//void __stdcall Strakon_setMaskInputListData(CubeMask::InputList::Data* list, int fieldNumber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setMaskInputListData")]
		static extern void Strakon_setMaskInputListData(System.IntPtr list, Int32 fieldNumber);
		//void __stdcall Strakon_setMaskImageWindowData(CubeMask::ImageWindow::Data* iwin, int fieldNumber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setMaskImageWindowData")]
		static extern void Strakon_setMaskImageWindowData(System.IntPtr iwin, Int32 fieldNumber);
		//void __stdcall Strakon_setMaskButtonBlockData(CubeMask::PushButton::ButtonBlockData* bblock, int fieldNumber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setMaskButtonBlockData")]
		static extern void Strakon_setMaskButtonBlockData(System.IntPtr bblock, Int32 fieldNumber);
		//void __stdcall Strakon_setMaskScrollBarData(CubeGeneralWindow::ScrollBar::Data* sbar, int fieldNumber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setMaskScrollBarData")]
		static extern void Strakon_setMaskScrollBarData(System.IntPtr sbar, Int32 fieldNumber);
		// ---------- End Function block PA_MASK --------------

		// Funktion zur Uebergabe roher Elementdaten (ConvertedElement), die mit ::copy() kopiert werden.
//		extern "C" CUBEPARTTYPES_MAIN_INTERNAL bool __stdcall Strakon_getElementDataWithIdent(ConvertedElement* elementData);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getElementDataWithIdent")]
		static extern bool Strakon_getElementDataWithIdent(System.IntPtr elementData);
		// Funktion zur Uebergabe roher Textdaten (ConvertedText), die mit ::copy() kopiert werden.
		// extern "C" CUBEPARTTYPES_MAIN_INTERNAL bool __stdcall Strakon_getTextDataWithIdent(ConvertedText* textData);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getTextDataWithIdent")]
		static extern bool Strakon_getTextDataWithIdent(System.IntPtr textData);

		// Strakon_getBookNames und Strakon_getBookDescription
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getBookNames")]
		static extern void Strakon_getBookNames(ref ArrayFromC entryNames);

		// Strakon_getBookDescription
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getBookDescription")]
		static extern void Strakon_getBookDescription(ref ArrayFromC cRetVal, Int32 bookNumber);

		// showCustomTextsDialog und getCustomText
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showCustomTextsDialog")]
		static extern void Strakon_showCustomTextsDialog(Int32 bookNumber);

		/// <summary>
		/// The book number and a key buffer go in, and the text comes back through cRetVal.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getCustomText")]
		static extern void Strakon_getCustomText(ref ArrayFromC cRetVal, Int32 bookNumber, ref ArrayFromC key);

		// Full length of a bending shape
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getTotalBendingShapeLength")]
		static extern double Strakon_getTotalBendingShapeLength(ref ArrayFromC bendingShape, ref ArrayFromC lengths);

		// Gruppenbezeichnungen fuer Fertigteile
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showPrefabItemGroupsDialog")]
		static extern void Strakon_showPrefabItemGroupsDialog();
		/// <summary>
		/// There are no arguments and no result.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showPrefabItemGroupNamesDialog")]
		static extern void Strakon_showPrefabItemGroupNamesDialog();
		/// <summary>
		/// Names and descriptions are filled in one call, in two separate buffers.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getPrefabItemGroupNames")]
		static extern void Strakon_getPrefabItemGroupNames(ref ArrayFromC names, ref ArrayFromC descriptions);
		/// <summary>
		/// A single name comes back through cRetVal.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getPrefabItemGroupName")]
		static extern void Strakon_getPrefabItemGroupName(ref ArrayFromC cRetVal);

		/// <summary>
		/// There are no arguments and no result; this call only signals the native side.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_invalidatePenCache")]
		static extern void Strakon_invalidatePenCache();
		// CraneAdmininistration
		//(*cRetVal, 0(the one just vor viewin and not for using in database schema))
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showCraneAdminDialog")]
		static extern void Strakon_showCraneAdminDialog(ref ArrayFromC craneName);

		// Mesh Difference Table
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getMeshDifferenceTable")]
		static extern bool Strakon_getMeshDifferenceTable(ref ArrayFromC fileLocation, System.IntPtr differenceTable);

		// Generelle Maﬂlinien in den Listen
		//CubeST_GeneralDimensionData* generalDimensionData
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getDimensionDataWithIdent")]
		static extern bool Strakon_getDimensionDataWithIdent(System.IntPtr generalDimensionData);

		//CubeST_GeneralDimensionData::StraightData* data
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getStraightDimensionData")]
		static extern void Strakon_getStraightDimensionData(System.IntPtr data);

		//CubeST_ConvertedDatumLevelData* datumLevelData
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getDatumLevelDataWithIdent")]
		static extern bool Strakon_getDatumLevelDataWithIdent(System.IntPtr datumLevelData);

		//CubeST_ConvertedDatumLevelData::Data* data
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getDatumLevelData")]
		static extern void Strakon_getDatumLevelData(System.IntPtr data);

		// Durchmessergruppen bearbeiten
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showSetDiameterGroupsDialog")]
		static extern void Strakon_showSetDiameterGroupsDialog(Int32 diameterGroupType);

		// vereinfachte dialoge
		// aus CubeDBCatalog.cpp
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showAdminSelectDialog")]
		static extern bool Strakon_showAdminSelectDialog(ref Int32 adminType, Int32 optionFlag, ref ArrayFromC name);

		//	extern "C" CUBEDBCATALOG_MAIN_INTERNAL bool __stdcall Strakon_selectShopDrawingDialog(CStringA workingdir,
		//int optionFlag,
		//CStringA &file)
		// aus CubeDBCatalog.cpp
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_selectShopDrawingDialog")]
		static extern bool Strakon_selectShopDrawingDialog(ref ArrayFromC workingdir, Int32 optionFlag, ref ArrayFromC file);
		//-----------------------------------

		//	extern "C" CUBEDBCATALOG_MAIN_INTERNAL void __stdcall Strakon_showAdministrationReadOnly(
		//				CStringA &workingDir)
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showAdministrationReadOnly")]
		static extern void Strakon_showAdministrationReadOnly(ref ArrayFromC workingDir);


		// Excelfeed
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_lapLengthCorrectionValueEdited")]
		static extern void Strakon_lapLengthCorrectionValueEdited(ref ArrayFromC barLengths, ref ArrayFromC lapLengths);
		/// <summary>
		/// The button is passed by value, and both length buffers go by ref.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_lapLengthCorrectionButtonClicked")]
		static extern void Strakon_lapLengthCorrectionButtonClicked(Int32 button, ref ArrayFromC barLengths, ref ArrayFromC lapLengths);
		/// <summary>
		/// row and column are passed by value, and three buffers go by ref.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_layingAreaCorrectionSelectionChanged")]
		static extern void Strakon_layingAreaCorrectionSelectionChanged(ref ArrayFromC lengths,
																		ref ArrayFromC ironDistances, ref ArrayFromC areaDistances, int row, int column);

		/// <summary>
		/// This takes the same three buffers as the selection handler, without row and column.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_layingAreaCorrectionEqualizeLengths")]
		static extern void Strakon_layingAreaCorrectionEqualizeLengths(ref ArrayFromC lengths, ref ArrayFromC ironDistances,
																	   ref ArrayFromC areaDistances);
		/// <summary>
		/// There are no arguments; the call acts on native state alone.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_layingAreaCorrectionChangeDirection")]
		static extern void Strakon_layingAreaCorrectionChangeDirection();

		/// <summary>
		/// A font name goes in, and a double is returned directly.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getTtfFactor")]
		static extern double Strakon_getTtfFactor(ref ArrayFromC fontName);

		/// <summary>
		/// ironDistance goes in and the count comes out through a ref Int32.
		/// Strakon_calculateIronDistance, declared next, reverses the direction.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_calculateIronCount")]
		static extern void Strakon_calculateIronCount(int row, double ironDistance, ref Int32 ironCount);

		/// <summary>
		/// This is the inverse of Strakon_calculateIronCount: the count goes in and the distance
		/// comes out through a ref double.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_calculateIronDistance")]
		static extern void Strakon_calculateIronDistance(int row, Int32 ironCount, ref double ironDistance);

		/// <summary>
		/// row is passed by value, and length travels both ways as a ref double.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_calculateRestLength")]
		static extern void Strakon_calculateRestLength(int row, ref double length);

		// Introduced for Drawing Content Interface
		// ------------------------------------------------------
		// DWG exportuebersetzung
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getDwgExportTranslationFileLinesList")]
		static extern void Strakon_getDwgExportTranslationFileLinesList(ref ArrayFromC dteFilePath, System.IntPtr linesList);
		/// <summary>
		/// This is the setter twin of Strakon_getDwgExportTranslationFileLinesList: the same path
		/// buffer and raw list pointer, in the opposite direction.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setDwgExportTranslationFileLinesList")]
		static extern void Strakon_setDwgExportTranslationFileLinesList(ref ArrayFromC dteFilePath, System.IntPtr linesList);
		/// <summary>
		/// This is the pens getter of the export file, with the same path and pointer layout.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getDwgExportTranslationFilePensList")]
		static extern void Strakon_getDwgExportTranslationFilePensList(ref ArrayFromC dteFilePath, System.IntPtr pensList);
		/// <summary>
		/// This is the pens setter of the export file.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setDwgExportTranslationFilePensList")]
		static extern void Strakon_setDwgExportTranslationFilePensList(ref ArrayFromC dteFilePath, System.IntPtr pensList);
		/// <summary>
		/// This is the fonts getter of the export file.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getDwgExportTranslationFileFontsList")]
		static extern void Strakon_getDwgExportTranslationFileFontsList(ref ArrayFromC dteFilePath, System.IntPtr fontsList);
		/// <summary>
		/// This is the fonts setter of the export file.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setDwgExportTranslationFileFontsList")]
		static extern void Strakon_setDwgExportTranslationFileFontsList(ref ArrayFromC dteFilePath, System.IntPtr fontsList);
		/// <summary>
		/// This is the layers getter of the export file.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getDwgExportTranslationFileLayersList")]
		static extern void Strakon_getDwgExportTranslationFileLayersList(ref ArrayFromC dteFilePath, System.IntPtr layersList);
		/// <summary>
		/// This is the layers setter of the export file.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setDwgExportTranslationFileLayersList")]
		static extern void Strakon_setDwgExportTranslationFileLayersList(ref ArrayFromC dteFilePath, System.IntPtr layersList);

		// DWG importuebersetzung
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getDwgImportTranslationFileLinesList")]
		static extern void Strakon_getDwgImportTranslationFileLinesList(ref ArrayFromC dtaFilePath, System.IntPtr linesList);
		/// <summary>
		/// The import-side twins use dtaFilePath where the export ones use dteFilePath; otherwise
		/// the signatures match.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setDwgImportTranslationFileLinesList")]
		static extern void Strakon_setDwgImportTranslationFileLinesList(ref ArrayFromC dtaFilePath, System.IntPtr linesList);
		/// <summary>
		/// This is the pens getter of the import file.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getDwgImportTranslationFilePensList")]
		static extern void Strakon_getDwgImportTranslationFilePensList(ref ArrayFromC dtaFilePath, System.IntPtr pensList);
		/// <summary>
		/// This is the pens setter of the import file.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setDwgImportTranslationFilePensList")]
		static extern void Strakon_setDwgImportTranslationFilePensList(ref ArrayFromC dtaFilePath, System.IntPtr pensList);
		/// <summary>
		/// This is the fonts getter of the import file.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getDwgImportTranslationFileFontsList")]
		static extern void Strakon_getDwgImportTranslationFileFontsList(ref ArrayFromC dtaFilePath, System.IntPtr fontsList);
		/// <summary>
		/// This is the fonts setter of the import file.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setDwgImportTranslationFileFontsList")]
		static extern void Strakon_setDwgImportTranslationFileFontsList(ref ArrayFromC dtaFilePath, System.IntPtr fontsList);
		/// <summary>
		/// This is the layers getter of the import file.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getDwgImportTranslationFileLayersList")]
		static extern void Strakon_getDwgImportTranslationFileLayersList(ref ArrayFromC dtaFilePath, System.IntPtr layersList);
		/// <summary>
		/// This is the layers setter of the import file.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setDwgImportTranslationFileLayersList")]
		static extern void Strakon_setDwgImportTranslationFileLayersList(ref ArrayFromC dtaFilePath, System.IntPtr layersList);
		/// <summary>
		/// Defaults exist only on the import side. They are exchanged through a raw pointer.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getDwgImportTranslationFileDefaults")]
		static extern void Strakon_getDwgImportTranslationFileDefaults(ref ArrayFromC dtaFilePath, System.IntPtr defaults);
		/// <summary>
		/// This setter matches Strakon_getDwgImportTranslationFileDefaults.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setDwgImportTranslationFileDefaults")]
		static extern void Strakon_setDwgImportTranslationFileDefaults(ref ArrayFromC dtaFilePath, System.IntPtr defaults);

		//CubeProject::CADview::AdditionalBase::AdditionalStandardSettings::AutoCAD::LineTypeList *lineTypes
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getAutoCadLineTypes")]
		static extern void Strakon_getAutoCadLineTypes(ref ArrayFromC lineTypes);

		//CubeST_Base *drawingData, bool plantx
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_initDataForNewPlan")]
		static extern void Strakon_initDataForNewPlan(System.IntPtr drawingData, bool plantx);

		//workingDir, CubeST_Base *drawingData
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getWorkingDirPlanData")]
		static extern bool Strakon_getWorkingDirPlanData(ref ArrayFromC workingDir, System.IntPtr drawingData);

		//workingDir, CubeST_Base *drawingData
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setWorkingDirPlanData")]
		static extern void Strakon_setWorkingDirPlanData(ref ArrayFromC workingDir, System.IntPtr drawingData);

		//CubeST_Base *drawingData
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_initDrawingData")]
		static extern void Strakon_initDrawingData(System.IntPtr drawingData);

		//cRetVal
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getWorkingDir")]
		static extern void Strakon_getWorkingDir(ref ArrayFromC workingDir);

		//cRetVal
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getAdminDrawingDir")]
		static extern void Strakon_getAdminDrawingDir(ref ArrayFromC workingDir);

		//*path, CubeProject::DrawingList *drawingData
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_fillDrawingList")]
		static extern void Strakon_fillDrawingList(ref ArrayFromC path, System.IntPtr drawingList);

		//*path, CubeProject::DrawingList *drawingData
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_openDbAndFillDrawingList")]
		static extern void Strakon_openDbAndFillDrawingList(ref ArrayFromC path, System.IntPtr drawingList);

		//editorPointer, path, name
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_fillDrawing3dView")]
		static extern bool Strakon_fillDrawing3dView(IntPtr editorPointer, ref ArrayFromC path, ref ArrayFromC name);

		// cRetVal
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getDrawingDbVersion")]
		static extern double Strakon_getDrawingDbVersion();

		//strakodb
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_deleteDrawingLocker")]
		static extern bool Strakon_deleteDrawingLocker(ref ArrayFromC strakodb);

		//path
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getIsProjectModelWorkingDir")]
		static extern bool Strakon_getIsProjectModelWorkingDir(ref ArrayFromC path);

		// Von cube drauf umgestellt
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showHelpFromCube")]
		static extern void Strakon_showHelpFromCube();
		// ------------------------------------------------------

		// primitive und virtuelle textlaenge ermitteln
		//double *width, double *height, ConvertedText *textData, ConvertedText *textDataExpd
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_rtfExpand")]
		static extern void Strakon_rtfExpand(ref double width, ref double height, System.IntPtr textData, System.IntPtr textDataExpd);


		// QuickBox startet immer das selbe Kommando wie Enter
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_sendQuickBoxEvent")]
		static extern void Strakon_sendQuickBoxEvent();

		// LayerBox startet immer das selbe Kommando wie Enter
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_sendLayerBoxEvent")]
		static extern void Strakon_sendLayerBoxEvent();

		// Logging in die log4j.properties schreiben
		//no cRetVal, change parameter list
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_logGet")]
		static extern void Strakon_logGet(ref ArrayFromC loggerName, ref IntPtr loggerPointer);

		//*loggerPointer, *message
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_logDebug")]
		static extern void Strakon_logDebug(IntPtr loggerPointer, ref ArrayFromC message);

		//*loggerPointer, *message
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_logInfo")]
		static extern void Strakon_logInfo(IntPtr loggerPointer, ref ArrayFromC message);

		//*loggerPointer, *message
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_logError")]
		static extern void Strakon_logError(IntPtr loggerPointer, ref ArrayFromC message);

		//*loggerPointer
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_isLogDebugEnabled")]
		static extern bool Strakon_isLogDebugEnabled(IntPtr loggerPointer);

		//*loggerPointer
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_isLogInfoEnabled")]
		static extern bool Strakon_isLogInfoEnabled(IntPtr loggerPointer);

		//*loggerPointer
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_isLogErrorEnabled")]
		static extern bool Strakon_isLogErrorEnabled(IntPtr loggerPointer);

		//USE_UNICODE
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_isDeveloperVersion")]
		static extern bool Strakon_isDeveloperVersion();

		//exePath, exeName
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getStrakonExePath")]
		static extern void Strakon_getStrakonExePath(ref ArrayFromC path, ref ArrayFromC fileName);

		//CStringA &names
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getAnnotationTemplateNames")]
		static extern void Strakon_getAnnotationTemplateNames(ref ArrayFromC names);

		//CStringA &path, CStringA &ext, CStringA &names
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getFilesWithExtension")]
		static extern void Strakon_getFilesWithExtension(ref ArrayFromC path, ref ArrayFromC ext, ref ArrayFromC names);

		//*exe, *cmdLine
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_runProcess")]
		static extern bool Strakon_runProcess(ref ArrayFromC exe, ref ArrayFromC cmdLine);

		//*cRetVal, exe, location, checkPathExists, omitPlatformSuffix
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getDirectory")]
		static extern void Strakon_getDirectory(ref ArrayFromC cRetVal, ref ArrayFromC exe, int location, bool checkPathExists, bool omitPlatformSuffix);

		//cRetVal
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getFlexPartsPath")]
		static extern void Strakon_getFlexPartsPath(ref ArrayFromC cRetVal);

		//cRetVal
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getFlexPartsLibraryPath")]
		static extern void Strakon_getFlexPartsLibraryPath(ref ArrayFromC cRetVal);

		//cRetVal
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getFlexPartsArchivePath")]
		static extern void Strakon_getFlexPartsArchivePath(ref ArrayFromC cRetVal);

		//cRetVal
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getBuiltInPartsPath")]
		static extern void Strakon_getBuiltInPartsPath(ref ArrayFromC cRetVal);

		//cRetVal
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getBuiltInPartsLibraryPath")]
		static extern void Strakon_getBuiltInPartsLibraryPath(ref ArrayFromC cRetVal);

		//cRetVal
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getBuiltInPartsGroupLibraryPath")]
		static extern void Strakon_getBuiltInPartsGroupLibraryPath(ref ArrayFromC cRetVal);

		//cRetVal
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getBuiltInPartsArchivePath")]
		static extern void Strakon_getBuiltInPartsArchivePath(ref ArrayFromC cRetVal);

		//cRetVal
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getModelReferencesPath")]
		static extern void Strakon_getModelReferencesPath(ref ArrayFromC cRetVal);

		//cRetVal
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getIfcReferencesPath")]
		static extern void Strakon_getIfcReferencesPath(ref ArrayFromC cRetVal);


		//cRetVal
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getReinforcementLibraryPath")]
		static extern void Strakon_getReinforcementLibraryPath(ref ArrayFromC cRetVal);

		//cRetVal
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getSpecialMeshesPath")]
		static extern void Strakon_getSpecialMeshesPath(ref ArrayFromC cRetVal);

		//cRetVal
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getGroovesPath")]
		static extern void Strakon_getGroovesPath(ref ArrayFromC cRetVal);

		//fileSource, fileTarget, konSource, konTarget
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_copyFlexPart")]
		static extern bool Strakon_copyFlexPart(ref ArrayFromC fileSource, ref ArrayFromC fileTarget, ref ArrayFromC konSource, ref ArrayFromC konTarget);

		//fileSource, fileTarget, konSource, konTarget
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_copyShopDrawing")]
		static extern bool Strakon_copyShopDrawing(ref ArrayFromC fileSource, ref ArrayFromC fileTarget, ref ArrayFromC konSource, ref ArrayFromC konTarget);

		//fileSource, fileTarget
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_copyBuiltInPart")]
		static extern bool Strakon_copyBuiltInPart(ref ArrayFromC fileSource, ref ArrayFromC fileTarget);

		//adminType, name_source, name_target
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_saveAsFlexPart")]
		static extern bool Strakon_saveAsFlexPart(int adminType, ref ArrayFromC name_source, ref ArrayFromC name_target);

		//-----------CubeProject.cpp--4-----------------2-----------
		//cRetVal
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getAnnotationPoolFile")]
		static extern void Strakon_getAnnotationPoolFile(ref ArrayFromC cRetVal);

		//name, alias, builtin
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getBuiltInPartItem")]
		static extern Int32 Strakon_getBuiltInPartItem(ref ArrayFromC name, ref ArrayFromC alias, System.IntPtr builtin);

		//name, builtin
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_updateAllBuiltInPartItems")]
		static extern void Strakon_updateAllBuiltInPartItems(ref ArrayFromC name, System.IntPtr builtin);

		//positionsOld, positionsNew
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_updateBuiltInPartItemPositions")]
		static extern void Strakon_updateBuiltInPartItemPositions(ref ArrayFromC positionsOld, ref ArrayFromC positionsNew);

		//position, builtin
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getBuiltInPartItemFromPosition")]
		static extern Int32 Strakon_getBuiltInPartItemFromPosition(ref ArrayFromC position, System.IntPtr builtin);

		//cRetVal
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getBuiltInPartItemList")]
		static extern Int32 Strakon_getBuiltInPartItemList(Int32 mode, System.IntPtr items);

		//position
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getBuiltInPartItemNextPosition")]
		static extern void Strakon_getBuiltInPartItemNextPosition(ref ArrayFromC position);

		//position, items
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getBuiltInPartItemListFromFile")]
		static extern Int32 Strakon_getBuiltInPartItemListFromFile(ref ArrayFromC position, System.IntPtr items);

		//-----------------------17---------------------------------
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_builtInPartItemDeleteInitialized")]
		static extern void Strakon_builtInPartItemDeleteInitialized();

		/// <summary>
		/// This is the counterpart of Strakon_builtInPartItemDeleteInitialized, with no arguments.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_flexPartItemDeleteInitialized")]
		static extern void Strakon_flexPartItemDeleteInitialized();

		//i3dtype, *files, *alias
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showFlexPartsDataDialog")]
		static extern void Strakon_showFlexPartsDataDialog(Int32 i3dtype, ref ArrayFromC files, ref ArrayFromC alias);

		//*files, *alias
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showSpecialWireMeshDataDialog")]
		static extern void Strakon_showSpecialWireMeshDataDialog(ref ArrayFromC files, ref ArrayFromC alias);

		/// <summary>
		/// There are no arguments and no result.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_invalidate3dViewIcon")]
		static extern void Strakon_invalidate3dViewIcon();

		//fileName, eltyp, importLayers, assignedLayers
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_readLayerAssignmentFromMacroFile")]
		static extern bool Strakon_readLayerAssignmentFromMacroFile(ref ArrayFromC fileName, Int32 eltyp, System.IntPtr importLayers, System.IntPtr assignedLayers);

		/// <summary>
		/// Both arguments are raw pointers and are passed unchanged.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setGraphicRepresentation")]
		static extern void Strakon_setGraphicRepresentation(IntPtr modelView, IntPtr graphicRepr);

		/// <summary>
		/// This has the same two pointers as the setter. The return is void, so the result can only
		/// land in the memory behind graphicRepr.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getGraphicRepresentation")]
		static extern void Strakon_getGraphicRepresentation(IntPtr modelView, IntPtr graphicRepr);

		/// <summary>
		/// Both arguments are raw pointers.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setAdditionalViewInfo")]
		static extern void Strakon_setAdditionalViewInfo(IntPtr modelView, IntPtr additionalViewInfo);

		/// <summary>
		/// This getter matches Strakon_setAdditionalViewInfo; the result goes into the memory
		/// behind additionalViewInfo.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getAdditionalViewInfo")]
		static extern void Strakon_getAdditionalViewInfo(IntPtr modelView, IntPtr additionalViewInfo);

		//editorPointer, *fileNames
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showPartsViewSettingsModelDialog")]
		static extern void Strakon_showPartsViewSettingsModelDialog(IntPtr editorPointer, ref ArrayFromC fileNames);

		//*fileName
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showCubeEditPart")]
		static extern void Strakon_showCubeEditPart(ref ArrayFromC fileName);

		//*fileName
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showCubeEditSpecialWireMesh")]
		static extern void Strakon_showCubeEditSpecialWireMesh(ref ArrayFromC fileName);

		//*fileName, mode
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showCubeEditProfile")]
		static extern void Strakon_showCubeEditProfile(ref ArrayFromC fileName, Int32 mode);

		//*editor
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showCubeNonModal")]
		static extern int Strakon_showCubeNonModal(IntPtr editor);

		// Anpassen des Ergebnetyp : includeTemporary
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getBentRodSetList")]
		static extern IntPtr Strakon_getBentRodSetList(bool includeTemporary);
//Ende: CubeDBCATALOG_MAIN_INTERNAL const CubeST_BentRodSetList* __stdcall Strakon_getBentRodSetList(bool includeTemporary);

		//*editorPointer
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_cubeInsertSketchFromStrakon")]
		static extern void Strakon_cubeInsertSketchFromStrakon(IntPtr editorPointer);

		//Ende: const std::vector <IntPiDdataType>* __stdcall Strakon_getPolygonDataList();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getPolygonDataList")]
		static extern IntPtr Strakon_getPolygonDataList();

		//, std::vector <IntPiDdataType>* , polyList
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_updatePolygonDataList")]
		static extern void Strakon_updatePolygonDataList(IntPtr polyList);

		//, int number
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_drawPolygonDataItem")]
		static extern void Strakon_drawPolygonDataItem(Int32 number);

		//, int number
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_deletePolygonDataItem")]
		static extern void Strakon_deletePolygonDataItem(Int32 number);

		//type, *position
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_deleteProjectPosition")]
		static extern void Strakon_deleteProjectPosition(Int32 type, ref ArrayFromC position);

		// Abbruchmechanismus (durch einen Monitor), der auch laufende allqueryfile's beenden kann
		//extern "C" CUBEPARTTYPES_MAIN_INTERNAL HWND __stdcall Strakon_getHWNDDrawing()
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getHWNDDrawing")]
		static extern System.IntPtr Strakon_getHWNDDrawing();

		//extern "C" CUBEDBCATALOG_MAIN_INTERNAL bool __stdcall Strakon_getRebarAdminData(CubeST_RebarAdminData* rebarAdminData);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getRebarAdminData")]
		static extern bool Strakon_getRebarAdminData(System.IntPtr rebarAdminData);

		// AdminTexture-Overview-Q&D-Dialog
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getTexturesAdminData")]
		static extern void Strakon_getTexturesAdminData(IntPtr editor, Int32 textureId, ref ArrayFromC textureImagePath,
														double textureReflection, double textureWidth);

		// Nicht im unveraenderlichen Mode ( v5.3.0 )
		//extern "C" DLL_EXPORT void __stdcall Strakon_setCurrentDrawingStatus();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setCurrentDrawingStatus")]
		static extern void Strakon_setCurrentDrawingStatus();

		//extern "C" DLL_EXPORT void __stdcall Strakon_beforeCubeEditorCreate();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_beforeCubeEditorCreate")]
		static extern void Strakon_beforeCubeEditorCreate();
		//extern "C" DLL_EXPORT void __stdcall Strakon_afterCubeEditorCreate(EditorPointer editorPointer);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_afterCubeEditorCreate")]
		static extern void Strakon_afterCubeEditorCreate(IntPtr editorPointer);

		/// <summary>
		/// There are no arguments, and the bool is the whole answer.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_withoutExternalReference")]
		static extern bool Strakon_withoutExternalReference();

		//Ende: extern "C" CUBEDBCATALOG_MAIN_INTERNAL int __stdcall Strakon_showFlexStairStraightDialogCb(CStringA &path, bool update,
		//void *applicationPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showFlexStairStraightDialogCb")]
		static extern bool Strakon_showFlexStairStraightDialogCb(ref ArrayFromC path, bool update, System.IntPtr applicationPtr);

		//Ende: extern "C" CUBEDBCATALOG_MAIN_INTERNAL int __stdcall Strakon_showFlexStairSingleWinderDialogCb(CStringA &path, bool update,
		//void *applicationPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showFlexStairSingleWinderDialogCb")]
		static extern bool Strakon_showFlexStairSingleWinderDialogCb(ref ArrayFromC path, bool update, System.IntPtr applicationPtr);

		//Ende: extern "C" CUBEDBCATALOG_MAIN_INTERNAL int __stdcall Strakon_showFlexStairDoubleWinderDialogCb(CStringA &path, bool update,
		//void *applicationPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showFlexStairDoubleWinderDialogCb")]
		static extern bool Strakon_showFlexStairDoubleWinderDialogCb(ref ArrayFromC path, bool update, System.IntPtr applicationPtr);

		//Ende: extern "C" CUBEDBCATALOG_MAIN_INTERNAL int __stdcall Strakon_showFlexStairWellDialogCb(CStringA &path, bool update,
		//void *applicationPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showFlexStairWellDialogCb")]
		static extern bool Strakon_showFlexStairWellDialogCb(ref ArrayFromC path, bool update, System.IntPtr applicationPtr);

		//Ende: extern "C" CUBEDBCATALOG_MAIN_INTERNAL int __stdcall Strakon_showRampDialogCb(CStringA &path,
		//		bool update,
		//void *applicationPtr);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showRampDialogCb")]
		static extern bool Strakon_showRampDialogCb(ref ArrayFromC path, bool update, System.IntPtr applicationPtr);

		// extern "C" CUBEDBCATALOG_MAIN_INTERNAL void __stdcall Strakon_sendCommandToStrakon(LPCTSTR commandId )
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_sendCommandToStrakon")]
		static extern void Strakon_sendCommandToStrakon(ref ArrayFromC commandId);

		//void __stdcall Strakon_createMeasurementList(CStringA &file, CStringA &positions, CStringA &infos);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_createMeasurementList")]
		static extern void Strakon_createMeasurementList(ref ArrayFromC file, ref ArrayFromC positions, ref ArrayFromC infos);

		//extern "C" CUBEPARTS_MAIN_INTERNAL void __stdcall Strakon_usedFlexPartsInProject(CStringA &fileNames);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_usedFlexPartsInProject")]
		static extern void Strakon_usedFlexPartsInProject(ref ArrayFromC fileNames);

		//Ende: extern "C" CUBEPARTS_MAIN_INTERNAL void __stdcall Strakon_usedBuiltInPartsInProject(CStringA &fileNames);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_usedBuiltInPartsInProject")]
		static extern void Strakon_usedBuiltInPartsInProject(ref ArrayFromC fileNames);

		//Ende: extern "C" CUBEPARTS_MAIN_INTERNAL void __stdcall Strakon_usedSpecialMeshesInProject(CStringA &fileNames);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_usedSpecialMeshesInProject")]
		static extern void Strakon_usedSpecialMeshesInProject(ref ArrayFromC fileNames);

		// Xml Steelnet
		//CubeProject::PXML::WriteMode mode
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_writePxml")]
		static extern void Strakon_writePxml(int mode);

		//reassignmentPtr, *path
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_reassignDrawings")]
		static extern void Strakon_reassignDrawings(System.IntPtr reassignmentPtr, ref ArrayFromC path);

		//Ende: extern "C" CUBEPARTS_MAIN_INTERNAL int __stdcall Strakon_checkLockedDrawings(CStringA &path, bool showMessage, CStringA &messages);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_checkLockedDrawings")]
		static extern Int32 Strakon_checkLockedDrawings(ref ArrayFromC path, bool showMessage, ref ArrayFromC messages);

		//Ende: extern "C" CUBEPARTS_MAIN_INTERNAL int __stdcall Strakon_checkLockedDrawings2(CStringA &workingDir, CStringA &paths, CStringA &lockers);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_checkLockedDrawings2")]
		static extern Int32 Strakon_checkLockedDrawings2(ref ArrayFromC workingDir, ref ArrayFromC paths, ref ArrayFromC lockers);

		//extern "C" CUBEPARTTYPES_MAIN_INTERNAL bool __stdcall Strakon_showChangeWorkingDirectorySimpleDialog(CStringA &arbber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_showChangeWorkingDirectorySimpleDialog")]
		static extern bool Strakon_showChangeWorkingDirectorySimpleDialog(ref ArrayFromC arbber);

		// LineAttrib Dialog
		//no cRetVal
		//const CubeST_LineAttrib * attrib, int lineType, int materialIndex, CubeST_ConvertedLineAttrib* data

		//Ende: extern "C" CUBEPARTTYPES_MAIN_INTERNAL bool __stdcall Strakon_getLineAttrib(
		//CubeST_ConvertedLineAttrib*	attrib,
		//	int							lineType,
		//	int							materialIndex,
		//	CubeST_ConvertedLineAttrib*	data);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getLineAttrib")]
		static extern bool Strakon_getLineAttrib(System.IntPtr attrib, Int32 lineType, Int32 materialIndex, System.IntPtr data);

		//Ende: extern "C" CUBEPARTTYPES_MAIN_INTERNAL void __stdcall Strakon_getMaterialGroups(
		//CStringA &names,
		//	CStringA &numbers,
		//	int *maxNumber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getMaterialGroups")]
		static extern void Strakon_getMaterialGroups(ref ArrayFromC names, ref ArrayFromC numbers, ref Int32 maxNumber);

		//extern "C" CUBEPARTTYPES_MAIN_INTERNAL void __stdcall Strakon_setMaterialGroups(
		//	CStringA &names,
		//CStringA &numbers,
		//int maxNumber);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setMaterialGroups")]
		static extern void Strakon_setMaterialGroups(ref ArrayFromC names, ref ArrayFromC numbers, Int32 maxNumber);

		//extern "C" CUBEDBCATALOG_MAIN_INTERNAL void __stdcall Strakon_getPTSAccessData(CubeST_AccessData* accessData);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_getPTSAccessData")]
		static extern void Strakon_getPTSAccessData(System.IntPtr accessData);

		//extern "C" CUBEDBCATALOG_MAIN_INTERNAL void __stdcall Strakon_setPTSAccessData(CubeST_AccessData* accessData);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_setPTSAccessData")]
		static extern void Strakon_setPTSAccessData(System.IntPtr accessData);

		//no cRetVal
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_importVirtualSteelDrawings")]
		static extern void Strakon_importVirtualSteelDrawings();

		/// <summary>
		/// There are no arguments, and the bool is the whole answer.
		/// </summary>
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_drawingIsWriteProtected")]
		static extern bool Strakon_drawingIsWriteProtected();

		//EditorPointer editorPointer, GeneratorType gentype, CStringA &path
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_deleteFlexPartGenFile")]
		static extern bool Strakon_deleteFlexPartGenFile(IntPtr editorPointer, Int32 gentype, ref ArrayFromC path);

		// DIC 848
		//extern "C" CUBEPARTS_MAIN_INTERNAL void __stdcall Strakon_saveQuickBoxIsOpen(bool isOpen);
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_saveQuickBoxIsOpen")]
		static extern void Strakon_saveQuickBoxIsOpen(bool isOpen);

		//extern "C" CUBEPARTTYPES_MAIN_INTERNAL bool __stdcall Strakon_isPreviewVersion();
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode, EntryPoint = "Strakon_isPreviewVersion")]
		static extern bool Strakon_isPreviewVersion();

		#endregion //Strakon DllImports
	}
}
