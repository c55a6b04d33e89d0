/*
 * Exposes a native drawing-view settings object, reached through the shared-pointer address in
 * _sharedPtr, as a class with one property per setting: ints for pens, line types and layers,
 * bools for switches, doubles for heights, overlap and distance, strings for template names, and
 * Border or Marking wrappers for object-valued settings. The parameterless constructor allocates
 * the native object, runs optional derived hooks and writes four fixed defaults, while the pointer
 * constructor adopts an existing address. Accessors keep no managed state beyond that address. The
 * finalizer releases it, MakeClone requests a native deep copy, and Equals compares settings
 * through their getters.
 */
namespace Fensarex.StrakonInterfaces.DrawingData
{
    using System;
    using System.Runtime.InteropServices;
    
    using Fensarex.StrakonInterfaces.Core;



/// <summary>
/// Each instance owns one native shared pointer: the parameterless constructor allocates it, the
/// pointer constructor adopts it from the caller, and MakeClone wraps the deep copy native code
/// returns. Apart from those constructors, only the finalizer assigns _sharedPtr in this class, and
/// it sets the field to zero after the release.
/// </summary>
[global::System.Serializable]
public class CubeViewData : Fensarex.StrakonInterfaces.Core.Object, System.IEquatable<Fensarex.StrakonInterfaces.DrawingData.CubeViewData>
, IHasSharedPtr
, System.ICloneable
{

/// <summary>
/// All entry points live in the 64-bit native library, so this wrapper only loads in a 64-bit
/// process. Each function's first argument is the shared-pointer address held in _sharedPtr.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern global::System.IntPtr DrawingData_makeCubeViewData();
	
	/// <summary>
	/// Copies the shared pointer, not the object: both pointers refer to the same native settings.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern global::System.IntPtr DrawingData_makeCopyCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	/// <summary>
	/// Deep-copies the native settings into a new object and returns a new shared pointer for it.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern global::System.IntPtr DrawingData_makeCloneCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	/// <summary>
	/// Yields the address of a shared pointer that holds no object. CreateNonOwnedEmptySharedPtr is
	/// its one caller here, and the address it returns is stored in no wrapper, so the release
	/// stays with whoever receives it.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern global::System.IntPtr DrawingData_makeEmptySharedPtrCubeViewData();
	
	/// <summary>
	/// Declared as returning bool, which the default marshaling reads as a 4-byte Win32 BOOL. The
	/// native side must return a value of that width.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_isEmptySharedPtrCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	/// <summary>
	/// Releases one shared pointer. The native object is freed only when its last pointer is gone.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_destroyCubeViewData(
	
	global::System.IntPtr ptr
	);
	
/// <summary>
/// No EntryPoint is given on any import in this class, so the runtime finds each export by the
/// managed method's own name. Renaming a declaration breaks its binding. Because platform invoke
/// resolves a function on its first call, the failure shows up as EntryPointNotFoundException at
/// that call rather than when the class loads. A missing library likewise surfaces as
/// DllNotFoundException on the first call into it.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getApplySettingsCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	/// <summary>
	/// The bool argument uses the default marshaling, so true travels as the 32-bit value 1 and
	/// false as 0. On the way back, the getter above turns any nonzero 32-bit result into true.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setApplySettingsCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool ApplySettings
	);
	
/// <summary>
/// The int crosses as a 32-bit signed value in both directions, so every value from int.MinValue to
/// int.MaxValue passes through without change or truncation.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getCuttingEdgesPenCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	/// <summary>
	/// Setters return void, so a value native code rejects or adjusts is not reported to the
	/// caller. Reading the property again afterwards is the only way the shown code can observe
	/// what was stored.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setCuttingEdgesPenCubeViewData(
	
	global::System.IntPtr ptr,
	
	int CuttingEdgesPen
	);
	
/// <summary>
/// Line types are plain ints with no managed enum, so nothing here gives a meaning to any number;
/// the value native code returns reaches the caller as is.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getCuttingEdgesLineTypeCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	/// <summary>
	/// Each setting has its own setter import, so writing a line type sends exactly one value and
	/// does not pass the pen or layer of the same edge group along with it.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setCuttingEdgesLineTypeCubeViewData(
	
	global::System.IntPtr ptr,
	
	int CuttingEdgesLineType
	);
	
/// <summary>
/// Cutting, visible and hidden edges each get a pen, a line type and a layer, nine getters and nine
/// setters in all, every one taking the same shared-pointer address first.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getVisibleEdgesPenCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setVisibleEdgesPenCubeViewData(
	
	global::System.IntPtr ptr,
	
	int VisibleEdgesPen
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getVisibleEdgesLineTypeCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setVisibleEdgesLineTypeCubeViewData(
	
	global::System.IntPtr ptr,
	
	int VisibleEdgesLineType
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getHiddenEdgesPenCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setHiddenEdgesPenCubeViewData(
	
	global::System.IntPtr ptr,
	
	int HiddenEdgesPen
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getHiddenEdgesLineTypeCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setHiddenEdgesLineTypeCubeViewData(
	
	global::System.IntPtr ptr,
	
	int HiddenEdgesLineType
	);
	
/// <summary>
/// A native return of 2, or of any other nonzero 32-bit value, arrives as true, so callers of
/// HiddenLineMode see only true or false whatever the native side holds.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getHiddenLineModeCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setHiddenLineModeCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool HiddenLineMode
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getDrawCentroidCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setDrawCentroidCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool DrawCentroid
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getCentroidPenCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setCentroidPenCubeViewData(
	
	global::System.IntPtr ptr,
	
	int CentroidPen
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getCentroidLineTypeCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setCentroidLineTypeCubeViewData(
	
	global::System.IntPtr ptr,
	
	int CentroidLineType
	);
	
/// <summary>
/// Size is an int, so this import cannot carry a fractional size; a caller holding 2.5 must convert
/// it first, and an explicit cast gives 2.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getCentroidSizeCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setCentroidSizeCubeViewData(
	
	global::System.IntPtr ptr,
	
	int CentroidSize
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getCentroidAngleCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setCentroidAngleCubeViewData(
	
	global::System.IntPtr ptr,
	
	int CentroidAngle
	);
	
/// <summary>
/// EngineersView is declared as int, not bool, so it is not limited to two states; the shown code
/// gives no name to any of its values.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getEngineersViewCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setEngineersViewCubeViewData(
	
	global::System.IntPtr ptr,
	
	int EngineersView
	);
	
/// <summary>
/// The MaterialDependent switches for cutting, visible and hidden edges are imports of their own,
/// and the wrapper does not link any of them to the pen or line type of the same group.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getCuttingEdgesMaterialDependentCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setCuttingEdgesMaterialDependentCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool CuttingEdgesMaterialDependent
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getVisibleEdgesMaterialDependentCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setVisibleEdgesMaterialDependentCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool VisibleEdgesMaterialDependent
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getHiddenEdgesMaterialDependentCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setHiddenEdgesMaterialDependentCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool HiddenEdgesMaterialDependent
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getShowHatchInScaleCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setShowHatchInScaleCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool ShowHatchInScale
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getShowLimitLinesCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setShowLimitLinesCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool ShowLimitLines
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getLimitLinesPenCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setLimitLinesPenCubeViewData(
	
	global::System.IntPtr ptr,
	
	int LimitLinesPen
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getLimitLinesLineTypeCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setLimitLinesLineTypeCubeViewData(
	
	global::System.IntPtr ptr,
	
	int LimitLinesLineType
	);
	
/// <summary>
/// LimitLinesOverlap is an int here while AxisOverlap is a double further down, so the two overlap
/// settings cannot be copied into each other without a conversion; casting 2.7 to int gives 2.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getLimitLinesOverlapCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setLimitLinesOverlapCubeViewData(
	
	global::System.IntPtr ptr,
	
	int LimitLinesOverlap
	);
	
/// <summary>
/// Layer imports are separate from pen and line type, so moving one edge group to another layer is
/// a single native call that sends nothing for the other two values of that group.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getCuttingEdgesLayerCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setCuttingEdgesLayerCubeViewData(
	
	global::System.IntPtr ptr,
	
	int CuttingEdgesLayer
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getVisibleEdgesLayerCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setVisibleEdgesLayerCubeViewData(
	
	global::System.IntPtr ptr,
	
	int VisibleEdgesLayer
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getHiddenEdgesLayerCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setHiddenEdgesLayerCubeViewData(
	
	global::System.IntPtr ptr,
	
	int HiddenEdgesLayer
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getCentroidLayerCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setCentroidLayerCubeViewData(
	
	global::System.IntPtr ptr,
	
	int CentroidLayer
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getLimitLinesLayerCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setLimitLinesLayerCubeViewData(
	
	global::System.IntPtr ptr,
	
	int LimitLinesLayer
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getAnnotationEnabledCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setAnnotationEnabledCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool AnnotationEnabled
	);
	
	/// <summary>
	/// The string getters fill a caller-supplied buffer by reference instead of returning a
	/// pointer, so the managed side controls the buffer's lifetime.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_getAnnotationTemplateNameCubeViewData(ref ArrayFromC retVal,
	
	global::System.IntPtr ptr
	);

	/// <summary>
	/// The setter takes the ArrayFromC without ref, while the getter above takes it by ref; only
	/// the getter is a path through which native code hands data back into the caller's buffer.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setAnnotationTemplateNameCubeViewData(
	
	global::System.IntPtr ptr,
	
	Fensarex.StrakonInterfaces.Core.ArrayFromC AnnotationTemplateName
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getAnnotationTextFontCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setAnnotationTextFontCubeViewData(
	
	global::System.IntPtr ptr,
	
	int AnnotationTextFont
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getAnnotationTextColorCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setAnnotationTextColorCubeViewData(
	
	global::System.IntPtr ptr,
	
	int AnnotationTextColor
	);
	
/// <summary>
/// Text heights cross as 64-bit doubles, so a value such as 2.5 keeps its full precision both ways,
/// and the wrapper applies no unit conversion.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern double DrawingData_getAnnotationTextHeightCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setAnnotationTextHeightCubeViewData(
	
	global::System.IntPtr ptr,
	
	double AnnotationTextHeight
	);
	
/// <summary>
/// Border, Marker and the other object-valued getters return a new shared-pointer address, which
/// the caller then owns.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern global::System.IntPtr DrawingData_getBorderCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	/// <summary>
	/// Border travels as a bare address: the Border property sends either zero or value.SharedPtr
	/// here, so native code never sees the managed Border object, only the pointer value it holds.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setBorderCubeViewData(
	
	global::System.IntPtr ptr,
	
	global::System.IntPtr Border
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern global::System.IntPtr DrawingData_getMarkerCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setMarkerCubeViewData(
	
	global::System.IntPtr ptr,
	
	global::System.IntPtr Marker
	);
	
/// <summary>
/// The Bip annotation imports have no template-name pair, unlike the main, Obj and Room annotation
/// imports, which each have a getter and a setter for a template name.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getBipAnnotationEnabledCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setBipAnnotationEnabledCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool BipAnnotationEnabled
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getBipAnnotationTextFontCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setBipAnnotationTextFontCubeViewData(
	
	global::System.IntPtr ptr,
	
	int BipAnnotationTextFont
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getBipAnnotationTextColorCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setBipAnnotationTextColorCubeViewData(
	
	global::System.IntPtr ptr,
	
	int BipAnnotationTextColor
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern double DrawingData_getBipAnnotationTextHeightCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setBipAnnotationTextHeightCubeViewData(
	
	global::System.IntPtr ptr,
	
	double BipAnnotationTextHeight
	);
	
/// <summary>
/// Each non-zero result is a new shared-pointer address. The BipBorder property wraps it in a
/// Border right away, and from then on that wrapper holds the responsibility for releasing it.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern global::System.IntPtr DrawingData_getBipBorderCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setBipBorderCubeViewData(
	
	global::System.IntPtr ptr,
	
	global::System.IntPtr BipBorder
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern global::System.IntPtr DrawingData_getBipMarkerCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setBipMarkerCubeViewData(
	
	global::System.IntPtr ptr,
	
	global::System.IntPtr BipMarker
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getAnnotationTextLayerCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setAnnotationTextLayerCubeViewData(
	
	global::System.IntPtr ptr,
	
	int AnnotationTextLayer
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getBipAnnotationTextLayerCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setBipAnnotationTextLayerCubeViewData(
	
	global::System.IntPtr ptr,
	
	int BipAnnotationTextLayer
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getIsReinforcementDrawingCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setIsReinforcementDrawingCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool IsReinforcementDrawing
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getWithoutSketchCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setWithoutSketchCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool WithoutSketch
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern double DrawingData_getAxisOverlapCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setAxisOverlapCubeViewData(
	
	global::System.IntPtr ptr,
	
	double AxisOverlap
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getAxisPenCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setAxisPenCubeViewData(
	
	global::System.IntPtr ptr,
	
	int AxisPen
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getAxisLineTypeCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setAxisLineTypeCubeViewData(
	
	global::System.IntPtr ptr,
	
	int AxisLineType
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getSketchPenCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setSketchPenCubeViewData(
	
	global::System.IntPtr ptr,
	
	int SketchPen
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getSketchLineTypeCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setSketchLineTypeCubeViewData(
	
	global::System.IntPtr ptr,
	
	int SketchLineType
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getSketchLayerCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setSketchLayerCubeViewData(
	
	global::System.IntPtr ptr,
	
	int SketchLayer
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getHiddenSketchPenCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setHiddenSketchPenCubeViewData(
	
	global::System.IntPtr ptr,
	
	int HiddenSketchPen
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getHiddenSketchLineTypeCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setHiddenSketchLineTypeCubeViewData(
	
	global::System.IntPtr ptr,
	
	int HiddenSketchLineType
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getHiddenSketchLayerCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setHiddenSketchLayerCubeViewData(
	
	global::System.IntPtr ptr,
	
	int HiddenSketchLayer
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getObjAnnotationEnabledCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setObjAnnotationEnabledCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool ObjAnnotationEnabled
	);
	
	/// <summary>
	/// Has the same ref-buffer shape as the AnnotationTemplateName getter, so the
	/// ObjAnnotationTemplateName property repeats the identical read sequence with this function.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_getObjAnnotationTemplateNameCubeViewData(ref ArrayFromC retVal,
	
	global::System.IntPtr ptr
	);

	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setObjAnnotationTemplateNameCubeViewData(
	
	global::System.IntPtr ptr,
	
	Fensarex.StrakonInterfaces.Core.ArrayFromC ObjAnnotationTemplateName
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getObjAnnotationTextFontCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setObjAnnotationTextFontCubeViewData(
	
	global::System.IntPtr ptr,
	
	int ObjAnnotationTextFont
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getObjAnnotationTextColorCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setObjAnnotationTextColorCubeViewData(
	
	global::System.IntPtr ptr,
	
	int ObjAnnotationTextColor
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern double DrawingData_getObjAnnotationTextHeightCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setObjAnnotationTextHeightCubeViewData(
	
	global::System.IntPtr ptr,
	
	double ObjAnnotationTextHeight
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getObjAnnotationTextLayerCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setObjAnnotationTextLayerCubeViewData(
	
	global::System.IntPtr ptr,
	
	int ObjAnnotationTextLayer
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern global::System.IntPtr DrawingData_getObjBorderCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setObjBorderCubeViewData(
	
	global::System.IntPtr ptr,
	
	global::System.IntPtr ObjBorder
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern global::System.IntPtr DrawingData_getObjMarkerCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setObjMarkerCubeViewData(
	
	global::System.IntPtr ptr,
	
	global::System.IntPtr ObjMarker
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getAxisLayerCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setAxisLayerCubeViewData(
	
	global::System.IntPtr ptr,
	
	int AxisLayer
	);
	
/// <summary>
/// The Rebar3dReferences and Mesh3dReferences groups each repeat the pen, line type and layer trio,
/// six int settings in all, and neither group has an on/off import in this class.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getRebar3dReferencesPenCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setRebar3dReferencesPenCubeViewData(
	
	global::System.IntPtr ptr,
	
	int Rebar3dReferencesPen
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getRebar3dReferencesLineTypeCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setRebar3dReferencesLineTypeCubeViewData(
	
	global::System.IntPtr ptr,
	
	int Rebar3dReferencesLineType
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getRebar3dReferencesLayerCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setRebar3dReferencesLayerCubeViewData(
	
	global::System.IntPtr ptr,
	
	int Rebar3dReferencesLayer
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getMesh3dReferencesPenCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setMesh3dReferencesPenCubeViewData(
	
	global::System.IntPtr ptr,
	
	int Mesh3dReferencesPen
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getMesh3dReferencesLineTypeCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setMesh3dReferencesLineTypeCubeViewData(
	
	global::System.IntPtr ptr,
	
	int Mesh3dReferencesLineType
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getMesh3dReferencesLayerCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setMesh3dReferencesLayerCubeViewData(
	
	global::System.IntPtr ptr,
	
	int Mesh3dReferencesLayer
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getWithoutDepthCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setWithoutDepthCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool WithoutDepth
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getJoinCoplanarFacesCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	/// <summary>
	/// The parameterless constructor reaches this import through the JoinCoplanarFaces property
	/// with true, after both derived default hooks have run.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setJoinCoplanarFacesCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool JoinCoplanarFaces
	);
	
/// <summary>
/// The boundary-edge groups use the shorter MatDep suffix where the edge groups above use
/// MaterialDependent; since imports bind by name, the managed names must match the native exports
/// letter for letter.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getVisBoundaryEdgesMaterialDepCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setVisBoundaryEdgesMaterialDepCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool VisBoundaryEdgesMaterialDep
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getVisBoundaryEdgesPenCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setVisBoundaryEdgesPenCubeViewData(
	
	global::System.IntPtr ptr,
	
	int VisBoundaryEdgesPen
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getVisBoundaryEdgesLineTypeCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setVisBoundaryEdgesLineTypeCubeViewData(
	
	global::System.IntPtr ptr,
	
	int VisBoundaryEdgesLineType
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getVisBoundaryEdgesLayerCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setVisBoundaryEdgesLayerCubeViewData(
	
	global::System.IntPtr ptr,
	
	int VisBoundaryEdgesLayer
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getCutBoundaryEdgesMaterialDepCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setCutBoundaryEdgesMaterialDepCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool CutBoundaryEdgesMaterialDep
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getCutBoundaryEdgesPenCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setCutBoundaryEdgesPenCubeViewData(
	
	global::System.IntPtr ptr,
	
	int CutBoundaryEdgesPen
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getCutBoundaryEdgesLineTypeCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setCutBoundaryEdgesLineTypeCubeViewData(
	
	global::System.IntPtr ptr,
	
	int CutBoundaryEdgesLineType
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getCutBoundaryEdgesLayerCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setCutBoundaryEdgesLayerCubeViewData(
	
	global::System.IntPtr ptr,
	
	int CutBoundaryEdgesLayer
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getHidBoundaryEdgesMaterialDepCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setHidBoundaryEdgesMaterialDepCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool HidBoundaryEdgesMaterialDep
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getHidBoundaryEdgesPenCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setHidBoundaryEdgesPenCubeViewData(
	
	global::System.IntPtr ptr,
	
	int HidBoundaryEdgesPen
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getHidBoundaryEdgesLineTypeCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setHidBoundaryEdgesLineTypeCubeViewData(
	
	global::System.IntPtr ptr,
	
	int HidBoundaryEdgesLineType
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getHidBoundaryEdgesLayerCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setHidBoundaryEdgesLayerCubeViewData(
	
	global::System.IntPtr ptr,
	
	int HidBoundaryEdgesLayer
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getPreventDuplicateCoordinatesCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	/// <summary>
	/// The parameterless constructor passes 1 through this import; the pointer constructor does
	/// not, so an adopted native object keeps whatever value it already had.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setPreventDuplicateCoordinatesCubeViewData(
	
	global::System.IntPtr ptr,
	
	int PreventDuplicateCoordinates
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getAnnotationIntegrateModelRefCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setAnnotationIntegrateModelRefCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool AnnotationIntegrateModelRef
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getObjAnnotationIntegrateModelRefCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setObjAnnotationIntegrateModelRefCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool ObjAnnotationIntegrateModelRef
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getBoundaryEdgesSameMaterialCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	/// <summary>
	/// Called with true by the parameterless constructor as one of its four fixed defaults.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setBoundaryEdgesSameMaterialCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool BoundaryEdgesSameMaterial
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getReinforcementOnlyFromModelRefCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	/// <summary>
	/// Also written with true by the parameterless constructor. Wrappers from MakeClone go through
	/// the pointer constructor and skip these defaults, so they carry whatever the native copy
	/// holds.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setReinforcementOnlyFromModelRefCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool ReinforcementOnlyFromModelRef
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getBipAnnotationIntegrateModelRefCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setBipAnnotationIntegrateModelRefCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool BipAnnotationIntegrateModelRef
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getShowVisibleFacesCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setShowVisibleFacesCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool ShowVisibleFaces
	);
	
/// <summary>
/// The HidEdgBehSectionPlane imports follow the boundary groups' pattern of pen, line type, layer
/// and MatDep, three ints and one bool.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getHidEdgBehSectionPlanePenCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setHidEdgBehSectionPlanePenCubeViewData(
	
	global::System.IntPtr ptr,
	
	int HidEdgBehSectionPlanePen
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getHidEdgBehSectionPlaneLineTypeCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setHidEdgBehSectionPlaneLineTypeCubeViewData(
	
	global::System.IntPtr ptr,
	
	int HidEdgBehSectionPlaneLineType
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getHidEdgBehSectionPlaneLayerCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setHidEdgBehSectionPlaneLayerCubeViewData(
	
	global::System.IntPtr ptr,
	
	int HidEdgBehSectionPlaneLayer
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getHidEdgBehSectionPlaneMatDepCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setHidEdgBehSectionPlaneMatDepCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool HidEdgBehSectionPlaneMatDep
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getShowHiddenCuttingFacesCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setShowHiddenCuttingFacesCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool ShowHiddenCuttingFaces
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getAnnotateFlexPartsRecursiveCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setAnnotateFlexPartsRecursiveCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool AnnotateFlexPartsRecursive
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getUseOriginalViewHiddenlinerConfigCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setUseOriginalViewHiddenlinerConfigCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool UseOriginalViewHiddenlinerConfig
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getShowSymbolicsCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setShowSymbolicsCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool ShowSymbolics
	);
	
/// <summary>
/// There is a single SymbolicsPen pair but three symbolic line-type pairs below, so the symbolic
/// pen and line types do not come in matching groups.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getSymbolicsPenCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setSymbolicsPenCubeViewData(
	
	global::System.IntPtr ptr,
	
	int SymbolicsPen
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getVisSymbolicEdgesLineTypeCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setVisSymbolicEdgesLineTypeCubeViewData(
	
	global::System.IntPtr ptr,
	
	int VisSymbolicEdgesLineType
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getHidSymbolicEdgesLineTypeCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setHidSymbolicEdgesLineTypeCubeViewData(
	
	global::System.IntPtr ptr,
	
	int HidSymbolicEdgesLineType
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getHidBehSectionPlaneSymbolicLineTypeCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setHidBehSectionPlaneSymbolicLineTypeCubeViewData(
	
	global::System.IntPtr ptr,
	
	int HidBehSectionPlaneSymbolicLineType
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getHiddenCuttingFacesMayOverlapCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setHiddenCuttingFacesMayOverlapCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool HiddenCuttingFacesMayOverlap
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getSymbolicsLayerCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setSymbolicsLayerCubeViewData(
	
	global::System.IntPtr ptr,
	
	int SymbolicsLayer
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getShowSurfaceEdgeSymbolsCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setShowSurfaceEdgeSymbolsCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool ShowSurfaceEdgeSymbols
	);
	
/// <summary>
/// The Room annotation imports repeat the Obj set: enabled flag, template name, font, color,
/// height, layer, border, marker and an IntegrateModelRef switch further down.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getRoomAnnotationEnabledCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setRoomAnnotationEnabledCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool RoomAnnotationEnabled
	);
	
	/// <summary>
	/// Room template names use the same ref-buffer signature as the other two template getters.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_getRoomAnnotationTemplateNameCubeViewData(ref ArrayFromC retVal,
	
	global::System.IntPtr ptr
	);

	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setRoomAnnotationTemplateNameCubeViewData(
	
	global::System.IntPtr ptr,
	
	Fensarex.StrakonInterfaces.Core.ArrayFromC RoomAnnotationTemplateName
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getRoomAnnotationTextFontCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setRoomAnnotationTextFontCubeViewData(
	
	global::System.IntPtr ptr,
	
	int RoomAnnotationTextFont
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getRoomAnnotationTextColorCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setRoomAnnotationTextColorCubeViewData(
	
	global::System.IntPtr ptr,
	
	int RoomAnnotationTextColor
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern double DrawingData_getRoomAnnotationTextHeightCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setRoomAnnotationTextHeightCubeViewData(
	
	global::System.IntPtr ptr,
	
	double RoomAnnotationTextHeight
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getRoomAnnotationTextLayerCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setRoomAnnotationTextLayerCubeViewData(
	
	global::System.IntPtr ptr,
	
	int RoomAnnotationTextLayer
	);
	
/// <summary>
/// Like the other object-valued getters, a zero result means no room border is set, and the
/// RoomBorder property turns it into null.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern global::System.IntPtr DrawingData_getRoomBorderCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setRoomBorderCubeViewData(
	
	global::System.IntPtr ptr,
	
	global::System.IntPtr RoomBorder
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern global::System.IntPtr DrawingData_getRoomMarkerCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setRoomMarkerCubeViewData(
	
	global::System.IntPtr ptr,
	
	global::System.IntPtr RoomMarker
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getRoomAnnotationIntegrateModelRefCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setRoomAnnotationIntegrateModelRefCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool RoomAnnotationIntegrateModelRef
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getShowShadowWallopeningCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setShowShadowWallopeningCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool ShowShadowWallopening
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getShadowWallopeningPenCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setShadowWallopeningPenCubeViewData(
	
	global::System.IntPtr ptr,
	
	int ShadowWallopeningPen
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getShadowWallopeningVisEdgesLineTypeCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setShadowWallopeningVisEdgesLineTypeCubeViewData(
	
	global::System.IntPtr ptr,
	
	int ShadowWallopeningVisEdgesLineType
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getShadowWallopeningLayerCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setShadowWallopeningLayerCubeViewData(
	
	global::System.IntPtr ptr,
	
	int ShadowWallopeningLayer
	);
	
/// <summary>
/// ShadowWallopeningDistance is one of six double settings in the class; the others are the four
/// text heights and AxisOverlap.
/// </summary>
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern double DrawingData_getShadowWallopeningDistanceCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setShadowWallopeningDistanceCubeViewData(
	
	global::System.IntPtr ptr,
	
	double ShadowWallopeningDistance
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getShowEdgeQualitySymbolsCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setShowEdgeQualitySymbolsCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool ShowEdgeQualitySymbols
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern bool DrawingData_getShowArchitecturalObjectCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setShowArchitecturalObjectCubeViewData(
	
	global::System.IntPtr ptr,
	
	bool ShowArchitecturalObject
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getArchitecturalObjectPenCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setArchitecturalObjectPenCubeViewData(
	
	global::System.IntPtr ptr,
	
	int ArchitecturalObjectPen
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getArchitecturalObjectVisEdgesLineTypeCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setArchitecturalObjectVisEdgesLineTypeCubeViewData(
	
	global::System.IntPtr ptr,
	
	int ArchitecturalObjectVisEdgesLineType
	);
	
[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern int DrawingData_getArchitecturalObjectLayerCubeViewData(
	
	global::System.IntPtr ptr
	);
	
	/// <summary>
	/// Every setting follows the same shape: a get and a set import named DrawingData_get or
	/// DrawingData_set, then the setting name, then CubeViewData, plus a property that forwards
	/// _sharedPtr to them. A new setting needs both imports in that form.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("dkse-x64.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Unicode)]
	private static extern void DrawingData_setArchitecturalObjectLayerCubeViewData(
	
	global::System.IntPtr ptr,
	
	int ArchitecturalObjectLayer
	);


    

/// <summary>
/// Compares every setting in turn by reading it back through native calls, so each comparison costs
/// two native round trips per setting. It stops at the first difference. Settings added to the
/// class must also be added here, or two objects that differ only in that setting will compare
/// equal.
/// </summary>
public bool Equals(Fensarex.StrakonInterfaces.DrawingData.CubeViewData other)
{
    // other is dereferenced from this first comparison on, so it must be non-null. Each side of a
    // check is its own native read, one through this object's pointer and one through other's, and
    // the checks run in the order the properties are declared.
    if(!ApplySettings.Equals(other.ApplySettings)) 
        return false;
    
    // Int32.Equals is an exact match: pen 3 against 3 moves on, while 3 against 4 returns false
    // here and no later setting is read.
    if(!CuttingEdgesPen.Equals(other.CuttingEdgesPen)) 
        return false;
    
    // Reordering these checks changes only how many native reads run before a mismatch turns up,
    // not the final answer, since each check looks at one setting on its own.
    if(!CuttingEdgesLineType.Equals(other.CuttingEdgesLineType)) 
        return false;
    
    if(!VisibleEdgesPen.Equals(other.VisibleEdgesPen)) 
        return false;
    
    if(!VisibleEdgesLineType.Equals(other.VisibleEdgesLineType)) 
        return false;
    
    if(!HiddenEdgesPen.Equals(other.HiddenEdgesPen)) 
        return false;
    
    if(!HiddenEdgesLineType.Equals(other.HiddenEdgesLineType)) 
        return false;
    
    // Bools compare exactly, but each getter has already folded any nonzero native value to true,
    // so native values 1 and 2 pass this check as equal.
    if(!HiddenLineMode.Equals(other.HiddenLineMode)) 
        return false;
    
    // DrawCentroid is compared before the centroid pen, line type, size and angle, so objects that
    // differ only in this flag stop here after fewer native reads.
    if(!DrawCentroid.Equals(other.DrawCentroid)) 
        return false;
    
    if(!CentroidPen.Equals(other.CentroidPen)) 
        return false;
    
    if(!CentroidLineType.Equals(other.CentroidLineType)) 
        return false;
    
    // CentroidSize and CentroidAngle are compared whatever DrawCentroid holds, so two objects with
    // centroid drawing off on both sides can still differ here.
    if(!CentroidSize.Equals(other.CentroidSize)) 
        return false;
    
    if(!CentroidAngle.Equals(other.CentroidAngle)) 
        return false;
    
    // Compared as a raw int: two objects whose EngineersView values differ by any amount count as
    // different, with no grouping of values.
    if(!EngineersView.Equals(other.EngineersView)) 
        return false;
    
    // The three MaterialDependent flags are compared as a block after EngineersView, following
    // property order.
    if(!CuttingEdgesMaterialDependent.Equals(other.CuttingEdgesMaterialDependent)) 
        return false;
    
    if(!VisibleEdgesMaterialDependent.Equals(other.VisibleEdgesMaterialDependent)) 
        return false;
    
    if(!HiddenEdgesMaterialDependent.Equals(other.HiddenEdgesMaterialDependent)) 
        return false;
    
    if(!ShowHatchInScale.Equals(other.ShowHatchInScale)) 
        return false;
    
    // ShowLimitLines is compared before the limit-line pen, line type and overlap, and those three
    // are compared whatever it holds.
    if(!ShowLimitLines.Equals(other.ShowLimitLines)) 
        return false;
    
    if(!LimitLinesPen.Equals(other.LimitLinesPen)) 
        return false;
    
    if(!LimitLinesLineType.Equals(other.LimitLinesLineType)) 
        return false;
    
    // LimitLinesOverlap is compared as an exact int; AxisOverlap, further down, is compared
    // exactly too, through Double.Equals.
    if(!LimitLinesOverlap.Equals(other.LimitLinesOverlap)) 
        return false;
    
    // The five layer settings sit together here, apart from their pens and line types, because the
    // check order follows property order and the layer properties are declared as a block.
    if(!CuttingEdgesLayer.Equals(other.CuttingEdgesLayer)) 
        return false;
    
    if(!VisibleEdgesLayer.Equals(other.VisibleEdgesLayer)) 
        return false;
    
    if(!HiddenEdgesLayer.Equals(other.HiddenEdgesLayer)) 
        return false;
    
    if(!CentroidLayer.Equals(other.CentroidLayer)) 
        return false;
    
    if(!LimitLinesLayer.Equals(other.LimitLinesLayer)) 
        return false;
    
    // First of the main annotation checks; template name, font, color and height follow, then
    // Border and Marker.
    if(!AnnotationEnabled.Equals(other.AnnotationEnabled)) 
        return false;
    
    // Template names are compared as managed strings read back from native memory. The comparison
    // is ordinal and case-sensitive, as string.Equals is.
    if(!AnnotationTemplateName.Equals(other.AnnotationTemplateName)) 
        return false;
    
    // AnnotationTextFont is compared even when AnnotationEnabled is false on both sides, so text
    // settings of disabled annotation still count toward equality.
    if(!AnnotationTextFont.Equals(other.AnnotationTextFont)) 
        return false;
    
    if(!AnnotationTextColor.Equals(other.AnnotationTextColor)) 
        return false;
    
    // Double comparison through Equals is exact, so heights that differ only by rounding count as
    // different. Two NaN values count as equal.
    if(!AnnotationTextHeight.Equals(other.AnnotationTextHeight)) 
        return false;
    
    // Each Border getter call creates a new wrapper, so this block can create several temporary
    // wrappers around native pointers. A null on exactly one side means the objects differ; two
    // nulls count as equal.
    if((this.Border == null) != (other.Border == null) )
        return false;
    // This is reached only when both sides are non-null. The comparison uses Border.Equals rather
    // than reference identity, because each getter call returns a fresh wrapper.
    if(this.Border != null && other.Border != null &&
      !this.Border.Equals(other.Border))
        return false;
    
    // Marker follows the same null rule as Border: null on one side only means the objects differ.
    if((Marker == null) != (other.Marker == null) )
        return false;
    // When both markers are set, this line reads this.Marker twice and other.Marker twice, and the
    // null check above read each once, so one comparison calls the getters six times and creates
    // six Marking wrappers, each owning its own shared pointer.
    if(Marker != null && other.Marker != null &&
      !Marker.Equals(other.Marker))
        return false;
    
    // The Bip block follows Border and Marker: enabled flag, font, color and height first, then
    // the Bip border and marker, then AnnotationTextLayer and BipAnnotationTextLayer.
    if(!BipAnnotationEnabled.Equals(other.BipAnnotationEnabled)) 
        return false;
    
    if(!BipAnnotationTextFont.Equals(other.BipAnnotationTextFont)) 
        return false;
    
    if(!BipAnnotationTextColor.Equals(other.BipAnnotationTextColor)) 
        return false;
    
    if(!BipAnnotationTextHeight.Equals(other.BipAnnotationTextHeight)) 
        return false;
    
    // BipBorder, BipMarker, ObjBorder, ObjMarker, RoomBorder and RoomMarker all follow the same
    // two-step pattern: first the null mismatch, then the value comparison.
    if((BipBorder == null) != (other.BipBorder == null) )
        return false;
    // When BipBorder is unset on both sides, the null check above reads each side once and this
    // line reads only this side before the && stops, so three native reads settle the case.
    if(BipBorder != null && other.BipBorder != null &&
      !BipBorder.Equals(other.BipBorder))
        return false;
    
    if((BipMarker == null) != (other.BipMarker == null) )
        return false;
    // Equality of two markers is decided by Marking.Equals, whatever that compares; this method
    // only makes sure both sides are non-null before calling it.
    if(BipMarker != null && other.BipMarker != null &&
      !BipMarker.Equals(other.BipMarker))
        return false;
    
    // AnnotationTextLayer is compared here, after the Bip border and marker, because that is where
    // the property is declared.
    if(!AnnotationTextLayer.Equals(other.AnnotationTextLayer)) 
        return false;
    
    if(!BipAnnotationTextLayer.Equals(other.BipAnnotationTextLayer)) 
        return false;
    
    // Compared separately from ReinforcementOnlyFromModelRef, which comes much later in the list.
    if(!IsReinforcementDrawing.Equals(other.IsReinforcementDrawing)) 
        return false;
    
    if(!WithoutSketch.Equals(other.WithoutSketch)) 
        return false;
    
    // 0.0 and -0.0 count as equal here, because Double.Equals compares with == except for the NaN
    // case.
    if(!AxisOverlap.Equals(other.AxisOverlap)) 
        return false;
    
    if(!AxisPen.Equals(other.AxisPen)) 
        return false;
    
    if(!AxisLineType.Equals(other.AxisLineType)) 
        return false;
    
    // SketchPen and the rest of the sketch settings are compared even when WithoutSketch is true
    // on both sides.
    if(!SketchPen.Equals(other.SketchPen)) 
        return false;
    
    if(!SketchLineType.Equals(other.SketchLineType)) 
        return false;
    
    if(!SketchLayer.Equals(other.SketchLayer)) 
        return false;
    
    if(!HiddenSketchPen.Equals(other.HiddenSketchPen)) 
        return false;
    
    if(!HiddenSketchLineType.Equals(other.HiddenSketchLineType)) 
        return false;
    
    if(!HiddenSketchLayer.Equals(other.HiddenSketchLayer)) 
        return false;
    
    // Opens the Obj annotation block, which runs through its template name, font, color, height,
    // layer, border and marker before AxisLayer.
    if(!ObjAnnotationEnabled.Equals(other.ObjAnnotationEnabled)) 
        return false;
    
    // A name read from this object and one read from other are distinct string instances, so the
    // comparison is by content; each side costs a buffer, a native call and a new string.
    if(!ObjAnnotationTemplateName.Equals(other.ObjAnnotationTemplateName)) 
        return false;
    
    if(!ObjAnnotationTextFont.Equals(other.ObjAnnotationTextFont)) 
        return false;
    
    if(!ObjAnnotationTextColor.Equals(other.ObjAnnotationTextColor)) 
        return false;
    
    if(!ObjAnnotationTextHeight.Equals(other.ObjAnnotationTextHeight)) 
        return false;
    
    if(!ObjAnnotationTextLayer.Equals(other.ObjAnnotationTextLayer)) 
        return false;
    
    if((ObjBorder == null) != (other.ObjBorder == null) )
        return false;
    // As with Border, a set ObjBorder on one side and an unset one on the other is decided by the
    // null check above, so Border.Equals never receives null from this block.
    if(ObjBorder != null && other.ObjBorder != null &&
      !ObjBorder.Equals(other.ObjBorder))
        return false;
    
    if((ObjMarker == null) != (other.ObjMarker == null) )
        return false;
    if(ObjMarker != null && other.ObjMarker != null &&
      !ObjMarker.Equals(other.ObjMarker))
        return false;
    
    // AxisLayer is checked here, after the Obj settings and far from AxisPen and AxisLineType,
    // because this method follows property declaration order.
    if(!AxisLayer.Equals(other.AxisLayer)) 
        return false;
    
    // The Rebar3dReferences trio and then the Mesh3dReferences trio come next, pen, line type and
    // layer in turn, six int comparisons.
    if(!Rebar3dReferencesPen.Equals(other.Rebar3dReferencesPen)) 
        return false;
    
    if(!Rebar3dReferencesLineType.Equals(other.Rebar3dReferencesLineType)) 
        return false;
    
    if(!Rebar3dReferencesLayer.Equals(other.Rebar3dReferencesLayer)) 
        return false;
    
    if(!Mesh3dReferencesPen.Equals(other.Mesh3dReferencesPen)) 
        return false;
    
    if(!Mesh3dReferencesLineType.Equals(other.Mesh3dReferencesLineType)) 
        return false;
    
    if(!Mesh3dReferencesLayer.Equals(other.Mesh3dReferencesLayer)) 
        return false;
    
    if(!WithoutDepth.Equals(other.WithoutDepth)) 
        return false;
    
    // Two objects built by the parameterless constructor both had true written here, so a mismatch
    // means one was changed afterwards or was adopted through the pointer constructor.
    if(!JoinCoplanarFaces.Equals(other.JoinCoplanarFaces)) 
        return false;
    
    // Each boundary group is checked MatDep first, then pen, line type and layer, matching the
    // order in which those properties are declared.
    if(!VisBoundaryEdgesMaterialDep.Equals(other.VisBoundaryEdgesMaterialDep)) 
        return false;
    
    if(!VisBoundaryEdgesPen.Equals(other.VisBoundaryEdgesPen)) 
        return false;
    
    if(!VisBoundaryEdgesLineType.Equals(other.VisBoundaryEdgesLineType)) 
        return false;
    
    if(!VisBoundaryEdgesLayer.Equals(other.VisBoundaryEdgesLayer)) 
        return false;
    
    if(!CutBoundaryEdgesMaterialDep.Equals(other.CutBoundaryEdgesMaterialDep)) 
        return false;
    
    if(!CutBoundaryEdgesPen.Equals(other.CutBoundaryEdgesPen)) 
        return false;
    
    if(!CutBoundaryEdgesLineType.Equals(other.CutBoundaryEdgesLineType)) 
        return false;
    
    if(!CutBoundaryEdgesLayer.Equals(other.CutBoundaryEdgesLayer)) 
        return false;
    
    if(!HidBoundaryEdgesMaterialDep.Equals(other.HidBoundaryEdgesMaterialDep)) 
        return false;
    
    if(!HidBoundaryEdgesPen.Equals(other.HidBoundaryEdgesPen)) 
        return false;
    
    if(!HidBoundaryEdgesLineType.Equals(other.HidBoundaryEdgesLineType)) 
        return false;
    
    if(!HidBoundaryEdgesLayer.Equals(other.HidBoundaryEdgesLayer)) 
        return false;
    
    // Compared as an int: values 1 and 2 differ here even though both are nonzero.
    if(!PreventDuplicateCoordinates.Equals(other.PreventDuplicateCoordinates)) 
        return false;
    
    if(!AnnotationIntegrateModelRef.Equals(other.AnnotationIntegrateModelRef)) 
        return false;
    
    if(!ObjAnnotationIntegrateModelRef.Equals(other.ObjAnnotationIntegrateModelRef)) 
        return false;
    
    // Also one of the constructor defaults; wrappers from the parameterless constructor had true
    // written here and in ReinforcementOnlyFromModelRef, checked next.
    if(!BoundaryEdgesSameMaterial.Equals(other.BoundaryEdgesSameMaterial)) 
        return false;
    
    if(!ReinforcementOnlyFromModelRef.Equals(other.ReinforcementOnlyFromModelRef)) 
        return false;
    
    if(!BipAnnotationIntegrateModelRef.Equals(other.BipAnnotationIntegrateModelRef)) 
        return false;
    
    if(!ShowVisibleFaces.Equals(other.ShowVisibleFaces)) 
        return false;
    
    // The four HidEdgBehSectionPlane settings are checked as a block, pen first and MatDep last.
    if(!HidEdgBehSectionPlanePen.Equals(other.HidEdgBehSectionPlanePen)) 
        return false;
    
    if(!HidEdgBehSectionPlaneLineType.Equals(other.HidEdgBehSectionPlaneLineType)) 
        return false;
    
    if(!HidEdgBehSectionPlaneLayer.Equals(other.HidEdgBehSectionPlaneLayer)) 
        return false;
    
    if(!HidEdgBehSectionPlaneMatDep.Equals(other.HidEdgBehSectionPlaneMatDep)) 
        return false;
    
    if(!ShowHiddenCuttingFaces.Equals(other.ShowHiddenCuttingFaces)) 
        return false;
    
    if(!AnnotateFlexPartsRecursive.Equals(other.AnnotateFlexPartsRecursive)) 
        return false;
    
    if(!UseOriginalViewHiddenlinerConfig.Equals(other.UseOriginalViewHiddenlinerConfig)) 
        return false;
    
    // ShowSymbolics is compared before the symbolic pen and line types, yet those are compared
    // regardless of its value.
    if(!ShowSymbolics.Equals(other.ShowSymbolics)) 
        return false;
    
    if(!SymbolicsPen.Equals(other.SymbolicsPen)) 
        return false;
    
    if(!VisSymbolicEdgesLineType.Equals(other.VisSymbolicEdgesLineType)) 
        return false;
    
    if(!HidSymbolicEdgesLineType.Equals(other.HidSymbolicEdgesLineType)) 
        return false;
    
    if(!HidBehSectionPlaneSymbolicLineType.Equals(other.HidBehSectionPlaneSymbolicLineType)) 
        return false;
    
    if(!HiddenCuttingFacesMayOverlap.Equals(other.HiddenCuttingFacesMayOverlap)) 
        return false;
    
    // SymbolicsLayer is checked after HiddenCuttingFacesMayOverlap, away from SymbolicsPen, again
    // following property order.
    if(!SymbolicsLayer.Equals(other.SymbolicsLayer)) 
        return false;
    
    if(!ShowSurfaceEdgeSymbols.Equals(other.ShowSurfaceEdgeSymbols)) 
        return false;
    
    // Opens the Room block; unlike the Bip block, it includes a template name comparison.
    if(!RoomAnnotationEnabled.Equals(other.RoomAnnotationEnabled)) 
        return false;
    
    // Room template names are compared by content, like the main and Obj names; a name read from
    // each side costs a buffer, a native call and a new string.
    if(!RoomAnnotationTemplateName.Equals(other.RoomAnnotationTemplateName)) 
        return false;
    
    if(!RoomAnnotationTextFont.Equals(other.RoomAnnotationTextFont)) 
        return false;
    
    if(!RoomAnnotationTextColor.Equals(other.RoomAnnotationTextColor)) 
        return false;
    
    if(!RoomAnnotationTextHeight.Equals(other.RoomAnnotationTextHeight)) 
        return false;
    
    if(!RoomAnnotationTextLayer.Equals(other.RoomAnnotationTextLayer)) 
        return false;
    
    if((RoomBorder == null) != (other.RoomBorder == null) )
        return false;
    // When one side has a room border and the other has none, the null check above has already
    // returned false, so this line runs only when both are set or both are unset.
    if(RoomBorder != null && other.RoomBorder != null &&
      !RoomBorder.Equals(other.RoomBorder))
        return false;
    
    if((RoomMarker == null) != (other.RoomMarker == null) )
        return false;
    // The last object-valued check; after it only scalar settings remain, so no further wrappers
    // are created for the rest of the method.
    if(RoomMarker != null && other.RoomMarker != null &&
      !RoomMarker.Equals(other.RoomMarker))
        return false;
    
    // RoomAnnotationIntegrateModelRef is the fourth and last IntegrateModelRef switch compared.
    if(!RoomAnnotationIntegrateModelRef.Equals(other.RoomAnnotationIntegrateModelRef)) 
        return false;
    
    // The shadow group closes with ShadowWallopeningDistance, the last double compared.
    if(!ShowShadowWallopening.Equals(other.ShowShadowWallopening)) 
        return false;
    
    if(!ShadowWallopeningPen.Equals(other.ShadowWallopeningPen)) 
        return false;
    
    if(!ShadowWallopeningVisEdgesLineType.Equals(other.ShadowWallopeningVisEdgesLineType)) 
        return false;
    
    if(!ShadowWallopeningLayer.Equals(other.ShadowWallopeningLayer)) 
        return false;
    
    // Positive infinity on both sides passes this check, while positive and negative infinity do
    // not.
    if(!ShadowWallopeningDistance.Equals(other.ShadowWallopeningDistance)) 
        return false;
    
    if(!ShowEdgeQualitySymbols.Equals(other.ShowEdgeQualitySymbols)) 
        return false;
    
    // The architectural object group is the final block, four checks long.
    if(!ShowArchitecturalObject.Equals(other.ShowArchitecturalObject)) 
        return false;
    
    if(!ArchitecturalObjectPen.Equals(other.ArchitecturalObjectPen)) 
        return false;
    
    if(!ArchitecturalObjectVisEdgesLineType.Equals(other.ArchitecturalObjectVisEdgesLineType)) 
        return false;
    
    // ArchitecturalObjectLayer is the last setting read; two objects differing only here still pay
    // for every earlier native read before false comes back.
    if(!ArchitecturalObjectLayer.Equals(other.ArchitecturalObjectLayer)) 
        return false;
    
    // Reached only when every listed setting matched.
    return true;
}


    
    /// <summary>
    /// Creates a clone of the owned native instance in native code.
    /// </summary>
    /// <returns>Clone of this instance</returns>
    public CubeViewData MakeClone()
    {
        // A wrapper whose pointer is zero has nothing to clone, so null is returned instead of
        // calling into native code with a zero pointer.
        if(_sharedPtr == System.IntPtr.Zero)
        {
            return null;
        }
        else
        {
            // The native side creates the clone and returns a new shared pointer. The new wrapper
            // takes ownership of it through the pointer constructor, so the clone is destroyed
            // independently of this instance.
            return new CubeViewData(DrawingData_makeCloneCubeViewData(_sharedPtr));
        }
    }
    
    /// <summary>
    /// Hides the inherited MemberwiseClone. A field-by-field copy would give two wrappers the same
    /// _sharedPtr, and both finalizers would then destroy the same native pointer.
    /// </summary>
    private object MemberwiseClone() {
        // A plain System.Exception is thrown, so a caller cannot catch it by a narrower type; any
        // code in this class that calls MemberwiseClone reaches this method and fails.
        throw new System.Exception("Can not memberwise clone! Use MakeClone instead.");
    }
    
    /// <summary>
    /// ICloneable entry point. It goes through MakeClone, so it returns null when this wrapper
    /// holds no native pointer.
    /// </summary>
    public object Clone()
    {
        // The result is typed object, so callers cast it back, for example
        // (CubeViewData)v.Clone(); casting a null result yields null rather than throwing.
        return MakeClone();
    }
    
    
    /// <summary>
    /// Creates an empty smart pointer in native memory and returns its address as a 
    /// plain pointer. The caller assumes responsibility for calling Destroy() via
    /// the native interface when the pointer is no longer needed to avoid
    /// memory leaks.
    /// </summary>
    /// <returns>The address of the smart pointer (pointer to pointer)</returns>
    public static System.IntPtr CreateNonOwnedEmptySharedPtr()
    {
        // The returned pointer is not wrapped, so no finalizer will release it. It must eventually
        // be passed to DestroySharedPtr, or wrapped by the pointer constructor, which then takes
        // ownership.
        return DrawingData_makeEmptySharedPtrCubeViewData();
    }
    

    
    /// <summary>
    /// Creates a new C# wrapper for a new C++ instance.
    /// </summary>
    public  CubeViewData() : base ()
    {
    
       // Allocates a new native instance and stores the address of its shared pointer. Every
       // property accessor below dereferences this value, so it must be set before any hook or
       // property assignment runs.
       _sharedPtr = DrawingData_makeCubeViewData(); 
        // Looks up a public method named DefaultObject on the runtime type, so a derived class can
        // seed its own defaults on the fresh native instance. GetMethod returns null when no such
        // method exists, and the hook is then skipped.
        System.Reflection.MethodInfo derivedDefaultObject = this.GetType().GetMethod("DefaultObject");
        // Invoke wraps any exception thrown inside the hook in a TargetInvocationException. It
        // passes no arguments, so a DefaultObject that declares parameters fails with
        // TargetParameterCountException.
        if(derivedDefaultObject != null)
        {
            // The hook runs after _sharedPtr has been assigned, so any property it sets reaches
            // the new native object and not a zero pointer.
            derivedDefaultObject.Invoke(this, null);
        }
        // Looks up a second, type-specific hook named DefaultCubeViewData. It runs after
        // DefaultObject, so where both touch the same setting, this one wins.
        System.Reflection.MethodInfo derivedDefaultSign = this.GetType().GetMethod("DefaultCubeViewData");
        // GetMethod(string) considers only public methods, so a private or protected
        // DefaultCubeViewData in a derived class is not found; if two public overloads share the
        // name, it throws AmbiguousMatchException instead of returning one.
        if(derivedDefaultSign != null)
        {
            // The hook runs inside this base constructor, before the derived class's constructor
            // body; derived fields already hold their initializer values, but anything the derived
            // constructor body assigns is not yet set when the hook reads it.
            derivedDefaultSign.Invoke(this, null);
        }
        // These four assignments run after both hooks. Whatever a derived DefaultObject or
        // DefaultCubeViewData set for JoinCoplanarFaces, PreventDuplicateCoordinates,
        // BoundaryEdgesSameMaterial or ReinforcementOnlyFromModelRef is overwritten here. Move
        // them above the hooks if derived defaults should take precedence.
        JoinCoplanarFaces=true;
        // PreventDuplicateCoordinates is an int rather than a bool; the constructor's default is
        // 1.
        PreventDuplicateCoordinates=1;
        // These assignments go through the public properties, which are not virtual, so a derived
        // class cannot intercept them by overriding. An object initializer such as new
        // CubeViewData { BoundaryEdgesSameMaterial = false } still ends with false, because
        // initializers run after the constructor.
        BoundaryEdgesSameMaterial=true;
        // Construction costs one native allocation, two reflection lookups, up to two hook calls
        // and these four native setter calls; the constructor body itself writes no other setting.
        ReinforcementOnlyFromModelRef=true;
    }
    

    
    /// <summary>
    /// Wraps and takes complete ownership of a native instance identified
    /// by its shared ptr.
    /// </summary>
    /// <param name="psharedptr">pointer to the c++ shared ptr</param>
    public CubeViewData(System.IntPtr psharedptr)
    {
        // Takes the pointer as given, without copying the shared pointer. From here on this
        // wrapper's finalizer destroys it, so the caller must not destroy it again or hand the
        // same pointer to a second wrapper.
        _sharedPtr=psharedptr;
    }
    /// <summary>
    /// Creates a copy of the underlying native shared ptr, and returns its address as a 
    /// plain pointer (pointer to pointer). The caller assumes 
    /// responsibility for calling Destroy() via
    /// the native interface when the pointer is no longer needed to avoid
    /// memory leaks.
    /// </summary>
    /// <returns>The address of the smart pointer (pointer to pointer)</returns>
    public System.IntPtr CreateNonOwnedSharedPtr()
    {
        // Returns a second shared pointer to the same native object, not a copy of the object.
        // Changes made through either pointer are seen by both. The caller owns the returned
        // pointer and must release it with DestroySharedPtr.
        if(_sharedPtr != System.IntPtr.Zero)
            return DrawingData_makeCopyCubeViewData(_sharedPtr);
        else
            return  System.IntPtr.Zero;
    }

    /// <summary>
    /// Accepts any address, owned by a wrapper or not, and neither takes nor releases ownership; it
    /// only reports.
    /// </summary>
    public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
    {
        // A zero pointer counts as empty without asking native code. Only a non-zero address is
        // passed to the native check.
        if(psharedptr != System.IntPtr.Zero)
            return DrawingData_isEmptySharedPtrCubeViewData(psharedptr); 
        // Zero is reported as empty.
        return true;
    }
    
    /// <summary>
    /// Releases addresses handed out by CreateNonOwnedSharedPtr and CreateNonOwnedEmptySharedPtr,
    /// which no wrapper tracks. An address a live wrapper still holds must not be passed here,
    /// because that wrapper's finalizer destroys it again later.
    /// </summary>
    public static void DestroySharedPtr(System.IntPtr psharedptr)
    {
        // Zero is ignored, so it is harmless to call this on a pointer that was never allocated. A
        // non-zero pointer must not be destroyed twice.
        if(psharedptr != System.IntPtr.Zero)
            DrawingData_destroyCubeViewData(psharedptr);
    }

    /// <summary>
    /// Destroys the native instance this wrapper points to.
    /// </summary>
    ~CubeViewData()
    {
        // Locking the instance keeps the check-and-clear of _sharedPtr in one step with respect to
        // any other code that locks this object.
        lock(this)
        {
            // The pointer may already be zero, for example after a wrapper was built around a zero
            // pointer, and then nothing is destroyed.
            if(_sharedPtr != System.IntPtr.Zero)
            {
                // Finalizers run on the runtime's finalizer thread, so this native release happens
                // on a different thread from the one that created or used the wrapper, at a time
                // the garbage collector chooses.
                DrawingData_destroyCubeViewData(_sharedPtr); 
                // Clearing the field after destruction means a second pass through this block does
                // not destroy the same pointer again.
                _sharedPtr=System.IntPtr.Zero;
            }
        }
    }

    
		
	/// <summary>
	/// Wrapper for Get/SetApplySettings
	/// </summary>
	public bool ApplySettings { 
		get
	    {
	        // Every scalar getter reads from native memory on each call, and nothing is cached on
	        // the managed side. A value read twice can therefore differ if another holder of the
	        // same shared pointer changed it in between.
	        return 
	                    DrawingData_getApplySettingsCubeViewData(_sharedPtr);
		}
		set
	    {
	               // Every scalar setter writes through to native memory at once. Native code does
	               // any range checking, and the wrapper adds none.
	               DrawingData_setApplySettingsCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetCuttingEdgesPen
	/// </summary>
	public int CuttingEdgesPen { 
		// A wrapper made with MakeClone reads its own copy here, while wrappers built from
		// CreateNonOwnedSharedPtr addresses read the very same native value as this one.
		get
	    {
	        return 
	                    DrawingData_getCuttingEdgesPenCubeViewData(_sharedPtr);
		}
		// Assigning the value the property already holds still makes a native call; the wrapper
		// does not compare with the current value first.
		set
	    {
	               DrawingData_setCuttingEdgesPenCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetCuttingEdgesLineType
	/// </summary>
	public int CuttingEdgesLineType { 
		// The accessors do not test _sharedPtr, so on a wrapper built around a zero address, zero
		// goes straight to native code, unlike MakeClone, which returns null in that case.
		get
	    {
	        return 
	                    DrawingData_getCuttingEdgesLineTypeCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setCuttingEdgesLineTypeCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetVisibleEdgesPen
	/// </summary>
	public int VisibleEdgesPen { 
		// No lock is taken here, unlike the finalizer, which locks the instance; any protection
		// for use from several threads has to come from the caller or from native code.
		get
	    {
	        return 
	                    DrawingData_getVisibleEdgesPenCubeViewData(_sharedPtr);
		}
		// A compound assignment such as v.VisibleEdgesPen += 1 becomes two native calls, a read
		// through the getter and then this write, and another holder of the same shared pointer
		// can change the value between them.
		set
	    {
	               DrawingData_setVisibleEdgesPenCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetVisibleEdgesLineType
	/// </summary>
	public int VisibleEdgesLineType { 
		get
	    {
	        return 
	                    DrawingData_getVisibleEdgesLineTypeCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setVisibleEdgesLineTypeCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetHiddenEdgesPen
	/// </summary>
	public int HiddenEdgesPen { 
		// Hidden edges have a pen of their own, so cutting, visible and hidden edges may hold
		// three different pen numbers or the same one; nothing here forces them apart.
		get
	    {
	        return 
	                    DrawingData_getHiddenEdgesPenCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setHiddenEdgesPenCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetHiddenEdgesLineType
	/// </summary>
	public int HiddenEdgesLineType { 
		get
	    {
	        return 
	                    DrawingData_getHiddenEdgesLineTypeCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setHiddenEdgesLineTypeCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetHiddenLineMode
	/// </summary>
	public bool HiddenLineMode { 
		// HiddenLineMode is read independently of the hidden edge pen, line type and layer, which
		// stay readable whatever this flag holds; the wrapper gates nothing on it.
		get
	    {
	        return 
	                    DrawingData_getHiddenLineModeCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setHiddenLineModeCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetDrawCentroid
	/// </summary>
	public bool DrawCentroid { 
		// DrawCentroid is a separate switch from the five other centroid settings; the wrapper
		// leaves CentroidPen, CentroidLineType, CentroidSize, CentroidAngle and CentroidLayer
		// alone when it changes.
		get
	    {
	        return 
	                    DrawingData_getDrawCentroidCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setDrawCentroidCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetCentroidPen
	/// </summary>
	public int CentroidPen { 
		get
	    {
	        return 
	                    DrawingData_getCentroidPenCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setCentroidPenCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetCentroidLineType
	/// </summary>
	public int CentroidLineType { 
		get
	    {
	        return 
	                    DrawingData_getCentroidLineTypeCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setCentroidLineTypeCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetCentroidSize
	/// </summary>
	public int CentroidSize { 
		get
	    {
	        return 
	                    DrawingData_getCentroidSizeCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setCentroidSizeCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetCentroidAngle
	/// </summary>
	public int CentroidAngle { 
		get
	    {
	        return 
	                    DrawingData_getCentroidAngleCubeViewData(_sharedPtr);
		}
		// Only whole numbers fit: a caller holding a double angle must convert it, and (int)45.9
		// yields 45 because the explicit cast truncates toward zero, while (int)-45.9 yields -45.
		set
	    {
	               DrawingData_setCentroidAngleCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetEngineersView
	/// </summary>
	public int EngineersView { 
		// The int comes back unmapped; any names for its states must be defined by calling code,
		// because none exist in the shown code.
		get
	    {
	        return 
	                    DrawingData_getEngineersViewCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setEngineersViewCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetCuttingEdgesMaterialDependent
	/// </summary>
	public bool CuttingEdgesMaterialDependent { 
		get
	    {
	        return 
	                    DrawingData_getCuttingEdgesMaterialDependentCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setCuttingEdgesMaterialDependentCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetVisibleEdgesMaterialDependent
	/// </summary>
	public bool VisibleEdgesMaterialDependent { 
		get
	    {
	        return 
	                    DrawingData_getVisibleEdgesMaterialDependentCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setVisibleEdgesMaterialDependentCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetHiddenEdgesMaterialDependent
	/// </summary>
	public bool HiddenEdgesMaterialDependent { 
		get
	    {
	        return 
	                    DrawingData_getHiddenEdgesMaterialDependentCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setHiddenEdgesMaterialDependentCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetShowHatchInScale
	/// </summary>
	public bool ShowHatchInScale { 
		// ShowHatchInScale is a plain switch read on demand; it has no pen or layer of its own in
		// this class.
		get
	    {
	        return 
	                    DrawingData_getShowHatchInScaleCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setShowHatchInScaleCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetShowLimitLines
	/// </summary>
	public bool ShowLimitLines { 
		// ShowLimitLines does not gate LimitLinesPen, LimitLinesLineType, LimitLinesOverlap or
		// LimitLinesLayer in the wrapper; all four stay readable and writable while it is false.
		get
	    {
	        return 
	                    DrawingData_getShowLimitLinesCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setShowLimitLinesCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetLimitLinesPen
	/// </summary>
	public int LimitLinesPen { 
		get
	    {
	        return 
	                    DrawingData_getLimitLinesPenCubeViewData(_sharedPtr);
		}
		// Object initializers run after the constructor, so new CubeViewData { LimitLinesPen = 7 }
		// reaches this setter once the native object exists and the four defaults are written.
		set
	    {
	               DrawingData_setLimitLinesPenCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetLimitLinesLineType
	/// </summary>
	public int LimitLinesLineType { 
		get
	    {
	        return 
	                    DrawingData_getLimitLinesLineTypeCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setLimitLinesLineTypeCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetLimitLinesOverlap
	/// </summary>
	public int LimitLinesOverlap { 
		// Returns an int, unlike AxisOverlap's double, so copying AxisOverlap into this property
		// needs a cast, and a value of 2.7 would be stored as 2.
		get
	    {
	        return 
	                    DrawingData_getLimitLinesOverlapCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setLimitLinesOverlapCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetCuttingEdgesLayer
	/// </summary>
	public int CuttingEdgesLayer { 
		// Layer numbers are ints like pens; the wrapper does not check that the layer exists
		// anywhere before sending or returning it.
		get
	    {
	        return 
	                    DrawingData_getCuttingEdgesLayerCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setCuttingEdgesLayerCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetVisibleEdgesLayer
	/// </summary>
	public int VisibleEdgesLayer { 
		get
	    {
	        return 
	                    DrawingData_getVisibleEdgesLayerCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setVisibleEdgesLayerCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetHiddenEdgesLayer
	/// </summary>
	public int HiddenEdgesLayer { 
		get
	    {
	        return 
	                    DrawingData_getHiddenEdgesLayerCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setHiddenEdgesLayerCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetCentroidLayer
	/// </summary>
	public int CentroidLayer { 
		get
	    {
	        return 
	                    DrawingData_getCentroidLayerCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setCentroidLayerCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetLimitLinesLayer
	/// </summary>
	public int LimitLinesLayer { 
		get
	    {
	        return 
	                    DrawingData_getLimitLinesLayerCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setLimitLinesLayerCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetAnnotationEnabled
	/// </summary>
	public bool AnnotationEnabled { 
		// The wrapper writes and reads only this flag; the annotation template name, font, color,
		// height, layer, border and marker are set through their own properties.
		get
	    {
	        return 
	                    DrawingData_getAnnotationEnabledCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setAnnotationEnabledCubeViewData(
	                   _sharedPtr, value);
		}
	}

	/// <summary>
	/// Wrapper for Get/SetAnnotationTemplateName
	/// </summary>
	public string AnnotationTemplateName { 
		get
	    {
			// The ArrayFromC buffer starts empty. The native getter fills it by reference with the
			// template name.
			Fensarex.StrakonInterfaces.Core.ArrayFromC retVal=new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
	        DrawingData_getAnnotationTemplateNameCubeViewData(ref retVal,
	                    _sharedPtr);
			// Turns the native buffer into a managed string. The lambda passed along reads this
			// same property.
			string cstr=ArrayFromCSpecialization.DataAsString(retVal,
		        () => AnnotationTemplateName);
			// Each read performs a fresh native call and conversion, so reading the name in a loop
			// repeats that work every time; keep the string in a local when it is needed more than
			// once.
			return cstr;	
		}
		set
	    {
			// The managed string is copied into a native-compatible buffer, because the native
			// setter takes an ArrayFromC and not a string.
			Fensarex.StrakonInterfaces.Core.ArrayFromC cstr = 
			        new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			// ReadFrom fills cstr from value before the native call; the setter sends cstr exactly
			// as it stands after this line.
			ArrayFromCSpecialization.ReadFrom(ref cstr, value);
	        DrawingData_setAnnotationTemplateNameCubeViewData(
	                   _sharedPtr, cstr);
			// The buffer is released right after the native call. This relies on the native setter
			// having made its own copy of the name during the call.
			cstr.Dispose();
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetAnnotationTextFont
	/// </summary>
	public int AnnotationTextFont { 
		// Font is an int, not a font name; the shown code does not translate it in either
		// direction.
		get
	    {
	        return 
	                    DrawingData_getAnnotationTextFontCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setAnnotationTextFontCubeViewData(
	                   _sharedPtr, value);
		}
	}

	/// <summary>
	/// Wrapper for Get/SetAnnotationTextColor
	/// </summary>
	public int AnnotationTextColor { 
		get
	    {
	        return 
	                    DrawingData_getAnnotationTextColorCubeViewData(_sharedPtr);
		}
		// Color is sent as an int with no color model applied by the wrapper; how the number is
		// packed is decided outside this class.
		set
	    {
	               DrawingData_setAnnotationTextColorCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetAnnotationTextHeight
	/// </summary>
	public double AnnotationTextHeight { 
		// A height written as 2.5 is read back from native memory, not from a managed copy, so it
		// comes back as 2.5 only if native code kept it unchanged.
		get
	    {
	        return 
	                    DrawingData_getAnnotationTextHeightCubeViewData(_sharedPtr);
		}
		// NaN and infinities are not filtered, so assigning double.NaN sends NaN to native code as
		// is.
		set
	    {
	               DrawingData_setAnnotationTextHeightCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetBorder
	/// </summary>
	public Border Border { 
		get
	    {
			// Asks native code for the border. A zero result means no border is set, and the
			// getter then returns null.
			System.IntPtr retVal=  DrawingData_getBorderCubeViewData(_sharedPtr);
	        // Each non-zero address gets a fresh Border wrapper, so reading the property twice
	        // yields two distinct objects: ReferenceEquals(v.Border, v.Border) is false whenever a
	        // border is set.
	        if(retVal == System.IntPtr.Zero)
	        {
                return null;
            }
            // caller (i.e. app) gets ownership and must delete underlying item eventually
            return new Border(retVal);
    	}
		set
	    {
			// Assigning null passes a zero pointer, which clears the border on the native side.
			if(value == null) 
			{
                DrawingData_setBorderCubeViewData(
                    _sharedPtr, System.IntPtr.Zero);
  	            // The return keeps the second native call below from reading value.SharedPtr on a
  	            // null value.
  	            return ; 
			}
	        // Passes the value's SharedPtr directly. Whether native code copies it or shares it
	        // decides whether later changes to value are seen here.
	        DrawingData_setBorderCubeViewData(
	                   _sharedPtr, value.SharedPtr);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetMarker
	/// </summary>
	public Marking Marker { 
		get
	    {
			// Same ownership rule as Border: zero becomes null, and any other pointer becomes a
			// new Marking wrapper that owns it.
			System.IntPtr retVal=  DrawingData_getMarkerCubeViewData(_sharedPtr);
	        // Zero is the only value treated as no marker; any other address is wrapped without
	        // further checks.
	        if(retVal == System.IntPtr.Zero)
	        {
                return null;
            }
            // caller (i.e. app) gets ownership and must delete underlying item eventually
            return new Marking(retVal);
    	}
		set
	    {
			// Assigning null clears the marker by passing a zero pointer to native code.
			if(value == null) 
			{
                DrawingData_setMarkerCubeViewData(
                    _sharedPtr, System.IntPtr.Zero);
  	            return ; 
			}
	        // value stays with the caller: this setter neither stores the Marking wrapper nor
	        // disposes it, so the caller's wrapper still manages its own pointer afterwards.
	        DrawingData_setMarkerCubeViewData(
	                   _sharedPtr, value.SharedPtr);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetBipAnnotationEnabled
	/// </summary>
	public bool BipAnnotationEnabled { 
		// The Bip annotation settings mirror the main annotation block, enabled flag, font, color,
		// height, border, marker, text layer and IntegrateModelRef switch, but without a template
		// name.
		get
	    {
	        return 
	                    DrawingData_getBipAnnotationEnabledCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setBipAnnotationEnabledCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetBipAnnotationTextFont
	/// </summary>
	public int BipAnnotationTextFont { 
		// The Bip font is independent of AnnotationTextFont; two wrappers can match on one and
		// differ on the other, and Equals checks both.
		get
	    {
	        return 
	                    DrawingData_getBipAnnotationTextFontCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setBipAnnotationTextFontCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetBipAnnotationTextColor
	/// </summary>
	public int BipAnnotationTextColor { 
		get
	    {
	        return 
	                    DrawingData_getBipAnnotationTextColorCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setBipAnnotationTextColorCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetBipAnnotationTextHeight
	/// </summary>
	public double BipAnnotationTextHeight { 
		get
	    {
	        return 
	                    DrawingData_getBipAnnotationTextHeightCubeViewData(_sharedPtr);
		}
		// BipAnnotationTextHeight is a separate double from AnnotationTextHeight; setting one
		// sends nothing for the other.
		set
	    {
	               DrawingData_setBipAnnotationTextHeightCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetBipBorder
	/// </summary>
	public Border BipBorder { 
		get
	    {
			// BipBorder uses the same contract as Border: zero becomes null, and any other pointer
			// becomes a new owning wrapper on every read.
			System.IntPtr retVal=  DrawingData_getBipBorderCubeViewData(_sharedPtr);
	        // A zero result returns null before any wrapper exists, so in that case nothing is
	        // left for the caller to release.
	        if(retVal == System.IntPtr.Zero)
	        {
                return null;
            }
            // caller (i.e. app) gets ownership and must delete underlying item eventually
            return new Border(retVal);
    	}
		set
	    {
			// A null value is sent as a zero pointer, which clears the setting.
			if(value == null) 
			{
                DrawingData_setBipBorderCubeViewData(
                    _sharedPtr, System.IntPtr.Zero);
  	            return ; 
			}
	        // Passing the same Border wrapper to BipBorder and to Border sends the same address to
	        // both setters; whether the two settings then share state is decided by native code.
	        DrawingData_setBipBorderCubeViewData(
	                   _sharedPtr, value.SharedPtr);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetBipMarker
	/// </summary>
	public Marking BipMarker { 
		get
	    {
			// BipMarker uses the same contract as Marker.
			System.IntPtr retVal=  DrawingData_getBipMarkerCubeViewData(_sharedPtr);
	        // Each non-null read hands the caller a new Marking that owns a new address, so
	        // comparing v.BipMarker with v.BipMarker by reference gives false, and Marking.Equals
	        // has to be used instead.
	        if(retVal == System.IntPtr.Zero)
	        {
                return null;
            }
            // caller (i.e. app) gets ownership and must delete underlying item eventually
            return new Marking(retVal);
    	}
		set
	    {
			if(value == null) 
			{
                DrawingData_setBipMarkerCubeViewData(
                    _sharedPtr, System.IntPtr.Zero);
  	            return ; 
			}
	        DrawingData_setBipMarkerCubeViewData(
	                   _sharedPtr, value.SharedPtr);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetAnnotationTextLayer
	/// </summary>
	public int AnnotationTextLayer { 
		// AnnotationTextLayer is declared here, after BipMarker, and Equals compares it at this
		// same position.
		get
	    {
	        return 
	                    DrawingData_getAnnotationTextLayerCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setAnnotationTextLayerCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetBipAnnotationTextLayer
	/// </summary>
	public int BipAnnotationTextLayer { 
		// Declared right after AnnotationTextLayer, apart from the other Bip settings, and
		// compared in Equals at that same position.
		get
	    {
	        return 
	                    DrawingData_getBipAnnotationTextLayerCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setBipAnnotationTextLayerCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetIsReinforcementDrawing
	/// </summary>
	public bool IsReinforcementDrawing { 
		// IsReinforcementDrawing is one native switch read on each call; it does not change which
		// properties the wrapper exposes or how they behave.
		get
	    {
	        return 
	                    DrawingData_getIsReinforcementDrawingCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setIsReinforcementDrawingCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetWithoutSketch
	/// </summary>
	public bool WithoutSketch { 
		// WithoutSketch does not gate the sketch or hidden sketch pen, line type and layer in the
		// wrapper; those six settings stay readable while it is true.
		get
	    {
	        return 
	                    DrawingData_getWithoutSketchCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setWithoutSketchCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetAxisOverlap
	/// </summary>
	public double AxisOverlap { 
		// A double, so fractional values such as 0.5 survive the round trip, unlike the int
		// LimitLinesOverlap.
		get
	    {
	        return 
	                    DrawingData_getAxisOverlapCubeViewData(_sharedPtr);
		}
		// Assigning an int such as 3 compiles without a cast, since int converts implicitly to
		// double, and 3.0 is what native code receives.
		set
	    {
	               DrawingData_setAxisOverlapCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetAxisPen
	/// </summary>
	public int AxisPen { 
		get
	    {
	        return 
	                    DrawingData_getAxisPenCubeViewData(_sharedPtr);
		}
		// AxisPen is a separate pen from the three edge-group pens and the sketch pens; the
		// wrapper lets one pen number be reused across them.
		set
	    {
	               DrawingData_setAxisPenCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetAxisLineType
	/// </summary>
	public int AxisLineType { 
		get
	    {
	        return 
	                    DrawingData_getAxisLineTypeCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setAxisLineTypeCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetSketchPen
	/// </summary>
	public int SketchPen { 
		get
	    {
	        return 
	                    DrawingData_getSketchPenCubeViewData(_sharedPtr);
		}
		// SketchPen and HiddenSketchPen are written through separate imports, so this setter sends
		// nothing for HiddenSketchPen.
		set
	    {
	               DrawingData_setSketchPenCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetSketchLineType
	/// </summary>
	public int SketchLineType { 
		get
	    {
	        return 
	                    DrawingData_getSketchLineTypeCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setSketchLineTypeCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetSketchLayer
	/// </summary>
	public int SketchLayer { 
		get
	    {
	        return 
	                    DrawingData_getSketchLayerCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setSketchLayerCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetHiddenSketchPen
	/// </summary>
	public int HiddenSketchPen { 
		get
	    {
	        return 
	                    DrawingData_getHiddenSketchPenCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setHiddenSketchPenCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetHiddenSketchLineType
	/// </summary>
	public int HiddenSketchLineType { 
		get
	    {
	        return 
	                    DrawingData_getHiddenSketchLineTypeCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setHiddenSketchLineTypeCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetHiddenSketchLayer
	/// </summary>
	public int HiddenSketchLayer { 
		get
	    {
	        return 
	                    DrawingData_getHiddenSketchLayerCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setHiddenSketchLayerCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetObjAnnotationEnabled
	/// </summary>
	public bool ObjAnnotationEnabled { 
		// The Obj annotation block has a template name like the main block, unlike the Bip block,
		// along with its own font, color, height, layer, border, marker and IntegrateModelRef
		// switch.
		get
	    {
	        return 
	                    DrawingData_getObjAnnotationEnabledCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setObjAnnotationEnabledCubeViewData(
	                   _sharedPtr, value);
		}
	}

	/// <summary>
	/// Wrapper for Get/SetObjAnnotationTemplateName
	/// </summary>
	public string ObjAnnotationTemplateName { 
		get
	    {
			// ObjAnnotationTemplateName is read the same way as AnnotationTemplateName: an empty
			// buffer is filled by native code and then turned into a string.
			Fensarex.StrakonInterfaces.Core.ArrayFromC retVal=new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
	        DrawingData_getObjAnnotationTemplateNameCubeViewData(ref retVal,
	                    _sharedPtr);
			string cstr=ArrayFromCSpecialization.DataAsString(retVal,
		        () => ObjAnnotationTemplateName);
			// The returned string is what DataAsString produced from the native buffer; the
			// managed side keeps no copy, so the next read goes to native code again.
			return cstr;	
		}
		set
	    {
			Fensarex.StrakonInterfaces.Core.ArrayFromC cstr = 
			        new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			// value is copied into cstr by ReadFrom; the managed string itself is not what the
			// native setter receives.
			ArrayFromCSpecialization.ReadFrom(ref cstr, value);
	        DrawingData_setObjAnnotationTemplateNameCubeViewData(
	                   _sharedPtr, cstr);
			// The buffer is disposed right after the call, so the native setter must have copied
			// the name before returning.
			cstr.Dispose();
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetObjAnnotationTextFont
	/// </summary>
	public int ObjAnnotationTextFont { 
		get
	    {
	        return 
	                    DrawingData_getObjAnnotationTextFontCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setObjAnnotationTextFontCubeViewData(
	                   _sharedPtr, value);
		}
	}

	/// <summary>
	/// Wrapper for Get/SetObjAnnotationTextColor
	/// </summary>
	public int ObjAnnotationTextColor { 
		get
	    {
	        return 
	                    DrawingData_getObjAnnotationTextColorCubeViewData(_sharedPtr);
		}
		set
	    {
	               // ObjAnnotationTextColor is an int of its own; setting it sends nothing for
	               // AnnotationTextColor, BipAnnotationTextColor or RoomAnnotationTextColor.
	               DrawingData_setObjAnnotationTextColorCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetObjAnnotationTextHeight
	/// </summary>
	public double ObjAnnotationTextHeight { 
		get
	    {
	        return 
	                    DrawingData_getObjAnnotationTextHeightCubeViewData(_sharedPtr);
		}
		// Heights are not checked for sign here, so a negative value such as -1.0 reaches native
		// code unchanged.
		set
	    {
	               DrawingData_setObjAnnotationTextHeightCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetObjAnnotationTextLayer
	/// </summary>
	public int ObjAnnotationTextLayer { 
		get
	    {
	        return 
	                    DrawingData_getObjAnnotationTextLayerCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setObjAnnotationTextLayerCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetObjBorder
	/// </summary>
	public Border ObjBorder { 
		// ObjBorder can be read or set while ObjAnnotationEnabled is false; the wrapper handles
		// the two independently.
		get
	    {
			// ObjBorder uses the Border contract: zero becomes null, and each read returns a new
			// owning wrapper.
			System.IntPtr retVal=  DrawingData_getObjBorderCubeViewData(_sharedPtr);
	        if(retVal == System.IntPtr.Zero)
	        {
                return null;
            }
            // caller (i.e. app) gets ownership and must delete underlying item eventually
            return new Border(retVal);
    	}
		set
	    {
			if(value == null) 
			{
                DrawingData_setObjBorderCubeViewData(
                    _sharedPtr, System.IntPtr.Zero);
  	            return ; 
			}
	        // The non-null path sends value.SharedPtr and the null path above sends zero; these
	        // are the only two values this setter passes.
	        DrawingData_setObjBorderCubeViewData(
	                   _sharedPtr, value.SharedPtr);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetObjMarker
	/// </summary>
	public Marking ObjMarker { 
		get
	    {
			// ObjMarker uses the Marker contract: zero becomes null, and each read returns a new
			// owning wrapper.
			System.IntPtr retVal=  DrawingData_getObjMarkerCubeViewData(_sharedPtr);
	        if(retVal == System.IntPtr.Zero)
	        {
                return null;
            }
            // caller (i.e. app) gets ownership and must delete underlying item eventually
            return new Marking(retVal);
    	}
		set
	    {
			if(value == null) 
			{
                DrawingData_setObjMarkerCubeViewData(
                    _sharedPtr, System.IntPtr.Zero);
  	            return ; 
			}
	        DrawingData_setObjMarkerCubeViewData(
	                   _sharedPtr, value.SharedPtr);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetAxisLayer
	/// </summary>
	public int AxisLayer { 
		// AxisLayer is declared here, after the Obj settings, apart from AxisPen and AxisLineType;
		// its position in the class does not affect how it is stored.
		get
	    {
	        return 
	                    DrawingData_getAxisLayerCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setAxisLayerCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetRebar3dReferencesPen
	/// </summary>
	public int Rebar3dReferencesPen { 
		// The Rebar3dReferences pen shares no import with the Mesh3dReferences pen, so the two
		// groups can hold different pen numbers.
		get
	    {
	        return 
	                    DrawingData_getRebar3dReferencesPenCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setRebar3dReferencesPenCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetRebar3dReferencesLineType
	/// </summary>
	public int Rebar3dReferencesLineType { 
		get
	    {
	        return 
	                    DrawingData_getRebar3dReferencesLineTypeCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setRebar3dReferencesLineTypeCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetRebar3dReferencesLayer
	/// </summary>
	public int Rebar3dReferencesLayer { 
		get
	    {
	        return 
	                    DrawingData_getRebar3dReferencesLayerCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setRebar3dReferencesLayerCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetMesh3dReferencesPen
	/// </summary>
	public int Mesh3dReferencesPen { 
		get
	    {
	        return 
	                    DrawingData_getMesh3dReferencesPenCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setMesh3dReferencesPenCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetMesh3dReferencesLineType
	/// </summary>
	public int Mesh3dReferencesLineType { 
		get
	    {
	        return 
	                    DrawingData_getMesh3dReferencesLineTypeCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setMesh3dReferencesLineTypeCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetMesh3dReferencesLayer
	/// </summary>
	public int Mesh3dReferencesLayer { 
		get
	    {
	        return 
	                    DrawingData_getMesh3dReferencesLayerCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setMesh3dReferencesLayerCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetWithoutDepth
	/// </summary>
	public bool WithoutDepth { 
		// WithoutDepth is a plain switch; nothing in the wrapper ties it to the edge or face
		// settings.
		get
	    {
	        return 
	                    DrawingData_getWithoutDepthCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setWithoutDepthCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetJoinCoplanarFaces
	/// </summary>
	public bool JoinCoplanarFaces { 
		// Reads true on a wrapper from the parameterless constructor only as far as native code
		// kept the value written there; wrappers from the pointer constructor start from the
		// adopted object's value.
		get
	    {
	        return 
	                    DrawingData_getJoinCoplanarFacesCubeViewData(_sharedPtr);
		}
		// Called by the parameterless constructor with true after both default hooks, so a caller
		// who wants false must assign it after construction.
		set
	    {
	               DrawingData_setJoinCoplanarFacesCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetVisBoundaryEdgesMaterialDep
	/// </summary>
	public bool VisBoundaryEdgesMaterialDep { 
		// Each boundary group declares its MatDep flag before its pen, line type and layer, while
		// the edge groups declare MaterialDependent after their pens and line types.
		get
	    {
	        return 
	                    DrawingData_getVisBoundaryEdgesMaterialDepCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setVisBoundaryEdgesMaterialDepCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetVisBoundaryEdgesPen
	/// </summary>
	public int VisBoundaryEdgesPen { 
		get
	    {
	        return 
	                    DrawingData_getVisBoundaryEdgesPenCubeViewData(_sharedPtr);
		}
		// Boundary pens are separate from the edge pens; setting VisBoundaryEdgesPen sends nothing
		// for VisibleEdgesPen.
		set
	    {
	               DrawingData_setVisBoundaryEdgesPenCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetVisBoundaryEdgesLineType
	/// </summary>
	public int VisBoundaryEdgesLineType { 
		get
	    {
	        return 
	                    DrawingData_getVisBoundaryEdgesLineTypeCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setVisBoundaryEdgesLineTypeCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetVisBoundaryEdgesLayer
	/// </summary>
	public int VisBoundaryEdgesLayer { 
		get
	    {
	        return 
	                    DrawingData_getVisBoundaryEdgesLayerCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setVisBoundaryEdgesLayerCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetCutBoundaryEdgesMaterialDep
	/// </summary>
	public bool CutBoundaryEdgesMaterialDep { 
		get
	    {
	        return 
	                    DrawingData_getCutBoundaryEdgesMaterialDepCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setCutBoundaryEdgesMaterialDepCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetCutBoundaryEdgesPen
	/// </summary>
	public int CutBoundaryEdgesPen { 
		get
	    {
	        return 
	                    DrawingData_getCutBoundaryEdgesPenCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setCutBoundaryEdgesPenCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetCutBoundaryEdgesLineType
	/// </summary>
	public int CutBoundaryEdgesLineType { 
		get
	    {
	        return 
	                    DrawingData_getCutBoundaryEdgesLineTypeCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setCutBoundaryEdgesLineTypeCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetCutBoundaryEdgesLayer
	/// </summary>
	public int CutBoundaryEdgesLayer { 
		get
	    {
	        return 
	                    DrawingData_getCutBoundaryEdgesLayerCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setCutBoundaryEdgesLayerCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetHidBoundaryEdgesMaterialDep
	/// </summary>
	public bool HidBoundaryEdgesMaterialDep { 
		get
	    {
	        return 
	                    DrawingData_getHidBoundaryEdgesMaterialDepCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setHidBoundaryEdgesMaterialDepCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetHidBoundaryEdgesPen
	/// </summary>
	public int HidBoundaryEdgesPen { 
		get
	    {
	        return 
	                    DrawingData_getHidBoundaryEdgesPenCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setHidBoundaryEdgesPenCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetHidBoundaryEdgesLineType
	/// </summary>
	public int HidBoundaryEdgesLineType { 
		get
	    {
	        return 
	                    DrawingData_getHidBoundaryEdgesLineTypeCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setHidBoundaryEdgesLineTypeCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetHidBoundaryEdgesLayer
	/// </summary>
	public int HidBoundaryEdgesLayer { 
		get
	    {
	        return 
	                    DrawingData_getHidBoundaryEdgesLayerCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setHidBoundaryEdgesLayerCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetPreventDuplicateCoordinates
	/// </summary>
	public int PreventDuplicateCoordinates { 
		get
	    {
	        // This int read matches the value 1 that the constructor assigns as its default.
	        return 
	                    DrawingData_getPreventDuplicateCoordinatesCubeViewData(_sharedPtr);
		}
		// Any int passes; 1 is what the constructor writes, and Equals compares the exact number,
		// so 1 and 2 count as different.
		set
	    {
	               DrawingData_setPreventDuplicateCoordinatesCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetAnnotationIntegrateModelRef
	/// </summary>
	public bool AnnotationIntegrateModelRef { 
		// There are four IntegrateModelRef switches, one each for the main, Obj, Bip and Room
		// annotation blocks, and each is its own native value.
		get
	    {
	        return 
	                    DrawingData_getAnnotationIntegrateModelRefCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setAnnotationIntegrateModelRefCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetObjAnnotationIntegrateModelRef
	/// </summary>
	public bool ObjAnnotationIntegrateModelRef { 
		get
	    {
	        return 
	                    DrawingData_getObjAnnotationIntegrateModelRefCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setObjAnnotationIntegrateModelRefCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetBoundaryEdgesSameMaterial
	/// </summary>
	public bool BoundaryEdgesSameMaterial { 
		// BoundaryEdgesSameMaterial is a separate native value from the three boundary-group
		// MatDep switches; the wrapper derives none of them from the others.
		get
	    {
	        return 
	                    DrawingData_getBoundaryEdgesSameMaterialCubeViewData(_sharedPtr);
		}
		// One of the four settings the parameterless constructor writes; a caller who wants false
		// must assign it after construction, for instance through an object initializer.
		set
	    {
	               DrawingData_setBoundaryEdgesSameMaterialCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetReinforcementOnlyFromModelRef
	/// </summary>
	public bool ReinforcementOnlyFromModelRef { 
		// ReinforcementOnlyFromModelRef is independent of IsReinforcementDrawing in the wrapper;
		// the constructor writes true here but leaves IsReinforcementDrawing as native code
		// created it.
		get
	    {
	        return 
	                    DrawingData_getReinforcementOnlyFromModelRefCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setReinforcementOnlyFromModelRefCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetBipAnnotationIntegrateModelRef
	/// </summary>
	public bool BipAnnotationIntegrateModelRef { 
		// The Bip block has an IntegrateModelRef switch even though it has no template name; the
		// wrapper forwards it like any other bool.
		get
	    {
	        return 
	                    DrawingData_getBipAnnotationIntegrateModelRefCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setBipAnnotationIntegrateModelRefCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetShowVisibleFaces
	/// </summary>
	public bool ShowVisibleFaces { 
		// ShowVisibleFaces is a plain switch with no pen, line type or layer of its own in this
		// class.
		get
	    {
	        return 
	                    DrawingData_getShowVisibleFacesCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setShowVisibleFacesCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetHidEdgBehSectionPlanePen
	/// </summary>
	public int HidEdgBehSectionPlanePen { 
		// The HidEdgBehSectionPlane pen is its own int, separate from HiddenEdgesPen and
		// HidBoundaryEdgesPen; the wrapper copies nothing between them.
		get
	    {
	        return 
	                    DrawingData_getHidEdgBehSectionPlanePenCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setHidEdgBehSectionPlanePenCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetHidEdgBehSectionPlaneLineType
	/// </summary>
	public int HidEdgBehSectionPlaneLineType { 
		get
	    {
	        return 
	                    DrawingData_getHidEdgBehSectionPlaneLineTypeCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setHidEdgBehSectionPlaneLineTypeCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetHidEdgBehSectionPlaneLayer
	/// </summary>
	public int HidEdgBehSectionPlaneLayer { 
		get
	    {
	        return 
	                    DrawingData_getHidEdgBehSectionPlaneLayerCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setHidEdgBehSectionPlaneLayerCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetHidEdgBehSectionPlaneMatDep
	/// </summary>
	public bool HidEdgBehSectionPlaneMatDep { 
		get
	    {
	        return 
	                    DrawingData_getHidEdgBehSectionPlaneMatDepCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setHidEdgBehSectionPlaneMatDepCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetShowHiddenCuttingFaces
	/// </summary>
	public bool ShowHiddenCuttingFaces { 
		// ShowHiddenCuttingFaces and HiddenCuttingFacesMayOverlap are independent switches in the
		// wrapper; setting one sends nothing for the other.
		get
	    {
	        return 
	                    DrawingData_getShowHiddenCuttingFacesCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setShowHiddenCuttingFacesCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetAnnotateFlexPartsRecursive
	/// </summary>
	public bool AnnotateFlexPartsRecursive { 
		// The wrapper only forwards the bool; any effect of this switch lies in native code.
		get
	    {
	        return 
	                    DrawingData_getAnnotateFlexPartsRecursiveCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setAnnotateFlexPartsRecursiveCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetUseOriginalViewHiddenlinerConfig
	/// </summary>
	public bool UseOriginalViewHiddenlinerConfig { 
		// UseOriginalViewHiddenlinerConfig is a single switch; the wrapper neither reads nor
		// writes other settings when it changes.
		get
	    {
	        return 
	                    DrawingData_getUseOriginalViewHiddenlinerConfigCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setUseOriginalViewHiddenlinerConfigCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetShowSymbolics
	/// </summary>
	public bool ShowSymbolics { 
		// ShowSymbolics does not gate SymbolicsPen, the three symbolic line types or
		// SymbolicsLayer in the wrapper; all five stay readable while it is false.
		get
	    {
	        return 
	                    DrawingData_getShowSymbolicsCubeViewData(_sharedPtr);
		}
		// A toggle written as v.ShowSymbolics = !v.ShowSymbolics costs a native read and then this
		// native write.
		set
	    {
	               DrawingData_setShowSymbolicsCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetSymbolicsPen
	/// </summary>
	public int SymbolicsPen { 
		// SymbolicsPen is a single int while the symbolic line types are split into three
		// properties below, each a separate native value.
		get
	    {
	        return 
	                    DrawingData_getSymbolicsPenCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setSymbolicsPenCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetVisSymbolicEdgesLineType
	/// </summary>
	public int VisSymbolicEdgesLineType { 
		get
	    {
	        return 
	                    DrawingData_getVisSymbolicEdgesLineTypeCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setVisSymbolicEdgesLineTypeCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetHidSymbolicEdgesLineType
	/// </summary>
	public int HidSymbolicEdgesLineType { 
		get
	    {
	        return 
	                    DrawingData_getHidSymbolicEdgesLineTypeCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setHidSymbolicEdgesLineTypeCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetHidBehSectionPlaneSymbolicLineType
	/// </summary>
	public int HidBehSectionPlaneSymbolicLineType { 
		// This line type is separate from HidEdgBehSectionPlaneLineType although the names are
		// close; each has its own import and its own check in Equals.
		get
	    {
	        return 
	                    DrawingData_getHidBehSectionPlaneSymbolicLineTypeCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setHidBehSectionPlaneSymbolicLineTypeCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetHiddenCuttingFacesMayOverlap
	/// </summary>
	public bool HiddenCuttingFacesMayOverlap { 
		get
	    {
	        return 
	                    DrawingData_getHiddenCuttingFacesMayOverlapCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setHiddenCuttingFacesMayOverlapCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetSymbolicsLayer
	/// </summary>
	public int SymbolicsLayer { 
		get
	    {
	        return 
	                    DrawingData_getSymbolicsLayerCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setSymbolicsLayerCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetShowSurfaceEdgeSymbols
	/// </summary>
	public bool ShowSurfaceEdgeSymbols { 
		// ShowSurfaceEdgeSymbols and ShowEdgeQualitySymbols are separate switches with separate
		// imports; neither has a pen or layer of its own here.
		get
	    {
	        return 
	                    DrawingData_getShowSurfaceEdgeSymbolsCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setShowSurfaceEdgeSymbolsCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetRoomAnnotationEnabled
	/// </summary>
	public bool RoomAnnotationEnabled { 
		// The Room annotation block repeats the Obj block's shape: flag, template name, font,
		// color, height, layer, border, marker and IntegrateModelRef switch.
		get
	    {
	        return 
	                    DrawingData_getRoomAnnotationEnabledCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setRoomAnnotationEnabledCubeViewData(
	                   _sharedPtr, value);
		}
	}

	/// <summary>
	/// Wrapper for Get/SetRoomAnnotationTemplateName
	/// </summary>
	public string RoomAnnotationTemplateName { 
		get
	    {
			// RoomAnnotationTemplateName uses the same buffer round trip as the other template
			// names.
			Fensarex.StrakonInterfaces.Core.ArrayFromC retVal=new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
	        DrawingData_getRoomAnnotationTemplateNameCubeViewData(ref retVal,
	                    _sharedPtr);
			string cstr=ArrayFromCSpecialization.DataAsString(retVal,
		        () => RoomAnnotationTemplateName);
			// The string comes from the buffer filled by native code, not from the value last
			// assigned, so it is a separate instance and matches that value only if native code
			// stored the name unchanged.
			return cstr;	
		}
		set
	    {
			Fensarex.StrakonInterfaces.Core.ArrayFromC cstr = 
			        new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			// Room names follow the same copy, call and dispose sequence as the other two template
			// setters.
			ArrayFromCSpecialization.ReadFrom(ref cstr, value);
	        DrawingData_setRoomAnnotationTemplateNameCubeViewData(
	                   _sharedPtr, cstr);
			// The buffer is freed after the native setter returns.
			cstr.Dispose();
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetRoomAnnotationTextFont
	/// </summary>
	public int RoomAnnotationTextFont { 
		get
	    {
	        return 
	                    DrawingData_getRoomAnnotationTextFontCubeViewData(_sharedPtr);
		}
		// Font settings exist for all four annotation blocks; RoomAnnotationTextFont is set here
		// alone and sends nothing for the other three.
		set
	    {
	               DrawingData_setRoomAnnotationTextFontCubeViewData(
	                   _sharedPtr, value);
		}
	}

	/// <summary>
	/// Wrapper for Get/SetRoomAnnotationTextColor
	/// </summary>
	public int RoomAnnotationTextColor { 
		get
	    {
	        return 
	                    DrawingData_getRoomAnnotationTextColorCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setRoomAnnotationTextColorCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetRoomAnnotationTextHeight
	/// </summary>
	public double RoomAnnotationTextHeight { 
		get
	    {
	        return 
	                    DrawingData_getRoomAnnotationTextHeightCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setRoomAnnotationTextHeightCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetRoomAnnotationTextLayer
	/// </summary>
	public int RoomAnnotationTextLayer { 
		get
	    {
	        return 
	                    DrawingData_getRoomAnnotationTextLayerCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setRoomAnnotationTextLayerCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetRoomBorder
	/// </summary>
	public Border RoomBorder { 
		get
	    {
			// RoomBorder uses the Border contract: zero becomes null, and each read returns a new
			// owning wrapper.
			System.IntPtr retVal=  DrawingData_getRoomBorderCubeViewData(_sharedPtr);
	        // When native code reports no room border, null comes back, and Equals then treats two
	        // such objects as matching on RoomBorder without calling Border.Equals.
	        if(retVal == System.IntPtr.Zero)
	        {
                return null;
            }
            // caller (i.e. app) gets ownership and must delete underlying item eventually
            return new Border(retVal);
    	}
		set
	    {
			if(value == null) 
			{
                DrawingData_setRoomBorderCubeViewData(
                    _sharedPtr, System.IntPtr.Zero);
  	            return ; 
			}
	        // Assigning a Border read from another object, for example a.RoomBorder =
	        // b.RoomBorder, sends the address held by the temporary wrapper from b; that wrapper
	        // keeps its own responsibility for releasing it.
	        DrawingData_setRoomBorderCubeViewData(
	                   _sharedPtr, value.SharedPtr);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetRoomMarker
	/// </summary>
	public Marking RoomMarker { 
		get
	    {
			// RoomMarker uses the Marker contract: zero becomes null, and each read returns a new
			// owning wrapper.
			System.IntPtr retVal=  DrawingData_getRoomMarkerCubeViewData(_sharedPtr);
	        if(retVal == System.IntPtr.Zero)
	        {
                return null;
            }
            // caller (i.e. app) gets ownership and must delete underlying item eventually
            return new Marking(retVal);
    	}
		set
	    {
			if(value == null) 
			{
                DrawingData_setRoomMarkerCubeViewData(
                    _sharedPtr, System.IntPtr.Zero);
  	            return ; 
			}
	        DrawingData_setRoomMarkerCubeViewData(
	                   _sharedPtr, value.SharedPtr);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetRoomAnnotationIntegrateModelRef
	/// </summary>
	public bool RoomAnnotationIntegrateModelRef { 
		get
	    {
	        return 
	                    DrawingData_getRoomAnnotationIntegrateModelRefCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setRoomAnnotationIntegrateModelRefCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetShowShadowWallopening
	/// </summary>
	public bool ShowShadowWallopening { 
		// The shadow group has a switch, a pen, a layer, a double distance and only one line type,
		// for visible edges; there is no hidden line type for it here.
		get
	    {
	        return 
	                    DrawingData_getShowShadowWallopeningCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setShowShadowWallopeningCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetShadowWallopeningPen
	/// </summary>
	public int ShadowWallopeningPen { 
		get
	    {
	        return 
	                    DrawingData_getShadowWallopeningPenCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setShadowWallopeningPenCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetShadowWallopeningVisEdgesLineType
	/// </summary>
	public int ShadowWallopeningVisEdgesLineType { 
		get
	    {
	        return 
	                    DrawingData_getShadowWallopeningVisEdgesLineTypeCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setShadowWallopeningVisEdgesLineTypeCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetShadowWallopeningLayer
	/// </summary>
	public int ShadowWallopeningLayer { 
		get
	    {
	        return 
	                    DrawingData_getShadowWallopeningLayerCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setShadowWallopeningLayerCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetShadowWallopeningDistance
	/// </summary>
	public double ShadowWallopeningDistance { 
		// Distances cross as 64-bit doubles, so a distance of 0.25 passes unchanged in both
		// directions.
		get
	    {
	        return 
	                    DrawingData_getShadowWallopeningDistanceCubeViewData(_sharedPtr);
		}
		// Setting the distance does not turn on ShowShadowWallopening; the switch and the distance
		// go through separate imports.
		set
	    {
	               DrawingData_setShadowWallopeningDistanceCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetShowEdgeQualitySymbols
	/// </summary>
	public bool ShowEdgeQualitySymbols { 
		get
	    {
	        return 
	                    DrawingData_getShowEdgeQualitySymbolsCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setShowEdgeQualitySymbolsCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetShowArchitecturalObject
	/// </summary>
	public bool ShowArchitecturalObject { 
		// The architectural object group matches the shadow group's shape without a distance:
		// switch, pen, a visible-edges line type and a layer.
		get
	    {
	        return 
	                    DrawingData_getShowArchitecturalObjectCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setShowArchitecturalObjectCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetArchitecturalObjectPen
	/// </summary>
	public int ArchitecturalObjectPen { 
		get
	    {
	        return 
	                    DrawingData_getArchitecturalObjectPenCubeViewData(_sharedPtr);
		}
		// ArchitecturalObjectPen, ShadowWallopeningPen and the other pens are independent ints, so
		// one pen number may serve several groups if the caller assigns it that way.
		set
	    {
	               DrawingData_setArchitecturalObjectPenCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetArchitecturalObjectVisEdgesLineType
	/// </summary>
	public int ArchitecturalObjectVisEdgesLineType { 
		// Only a visible-edges line type exists for architectural objects, as for the shadow
		// group; there is no hidden counterpart in this class.
		get
	    {
	        return 
	                    DrawingData_getArchitecturalObjectVisEdgesLineTypeCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setArchitecturalObjectVisEdgesLineTypeCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
		
	/// <summary>
	/// Wrapper for Get/SetArchitecturalObjectLayer
	/// </summary>
	public int ArchitecturalObjectLayer { 
		// The last setting in the class, and also the last one Equals compares.
		get
	    {
	        return 
	                    DrawingData_getArchitecturalObjectLayerCubeViewData(_sharedPtr);
		}
		set
	    {
	               DrawingData_setArchitecturalObjectLayerCubeViewData(
	                   _sharedPtr, value);
		}
	}
	
	
}

}
