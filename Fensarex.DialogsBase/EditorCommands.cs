/*
 * Holds the editor's command names as string fields whose value is the same text as the field's
 * name. Code can therefore refer to a command through a field while matching it by its text. The
 * fields fall into families that share a prefix, such as the pan directions, the representation
 * modes, the perspective rotations about each axis and the zoom steps.
 */
namespace Fensarex.DialogsBase
{
  /// <summary>
  /// The class is static, so it has no instances and only holds these names. A new command needs a
  /// value that differs from every other field, since two fields with equal text could not be told
  /// apart by value.
  /// </summary>
  public static class EditorCommands
  {
    /// <summary>
    /// These are static readonly rather than const, so other assemblies read the values at run time
    /// instead of copying them in when compiled. A changed value takes effect without rebuilding
    /// those callers.
    /// </summary>
    public static readonly string AddBenchmarkModel = "AddBenchmarkModel";
    public static readonly string AlignPerspective = "AlignPerspective";
    public static readonly string Cancel = "Cancel";
    public static readonly string Copy = "Copy";
    public static readonly string Cut = "Cut";
    public static readonly string Delete = "Delete";
    public static readonly string Hide = "Hide";
    public static readonly string Home = "Home";
    public static readonly string InsertFile = "InsertFile";
    public static readonly string Measure = "Measure";
    public static readonly string ModelLocation = "ModelLocation";
    public static readonly string ModelOrientation = "ModelOrientation";
    public static readonly string Move = "Move";
    public static readonly string MyAddAxes = "MyAddAxes";
    public static readonly string MyAddSampleEntities = "MyAddSampleEntities";
    public static readonly string MyResetPerspective = "MyResetPerspective";
    public static readonly string MyStatusText = "MyStatusText";
    public static readonly string OpenFile = "OpenFile";
    public static readonly string Ok = "Ok";
    public static readonly string PanDown = "PanDown";
    public static readonly string PanLeft = "PanLeft";
    public static readonly string PanRight = "PanRight";
    public static readonly string PanUp = "PanUp";
    public static readonly string PerspectiveOpposite = "PerspectiveOpposite";
    public static readonly string RenderBenchmark = "RenderBenchmark";
    /// <summary>
    /// Each ReprMode field names one representation mode. ToggleReprMode further down is a separate
    /// name, not one of these.
    /// </summary>
    public static readonly string ReprModeHiddenLines = "ReprModeHiddenLines";
    public static readonly string ReprModeHiddenLinesDotted = "ReprModeHiddenLinesDotted";
    public static readonly string ReprModeShaded = "ReprModeShaded";
    public static readonly string ReprModeShadedFlat = "ReprModeShadedFlat";
    public static readonly string ReprModeShadedHiddenLines = "ReprModeShadedHiddenLines";
    public static readonly string ReprModeShadedHiddenLinesDotted = "ReprModeShadedHiddenLinesDotted";
    public static readonly string ReprModeSkeleton = "ReprModeSkeleton";
    public static readonly string Rotate = "Rotate";
    public static readonly string RotatePerspectiveX = "RotatePerspectiveX";
    public static readonly string RotatePerspectiveY = "RotatePerspectiveY";
    public static readonly string RotatePerspectiveZ = "RotatePerspectiveZ";
    public static readonly string RotateToFace = "RotateToFace";
    public static readonly string SaveImage = "SaveImage";
    public static readonly string SaveFile = "SaveFile";
    public static readonly string SaveFileAs = "SaveFileAs";
    public static readonly string SaveStack = "SaveStack";
    public static readonly string SelectMaterial = "SelectMaterial";
    public static readonly string SelectionInvert = "SelectionInvert";
    public static readonly string ShowLoggingSettingsDialog = "ShowLoggingSettingsDialog";
    public static readonly string ToggleOrthoSnap = "ToggleOrthoSnap";
    public static readonly string ToggleZAxisTilting = "ToggleZAxisTilting";
    public static readonly string ToggleReprMode = "ToggleReprMode";
    public static readonly string Transparent = "Transparent";
    public static readonly string ZoomAll = "ZoomAll";
    public static readonly string ZoomIn = "ZoomIn";
    public static readonly string ZoomOut = "ZoomOut";
  }
}
