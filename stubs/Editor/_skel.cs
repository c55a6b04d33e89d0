namespace Fensarex.Editor {
   

 public enum FileType {} 
 public class Dialogs {} public interface IDialogs {} public class DataGridDialog {} public class DataGridViewModelBuilder {} public interface IDataGridViewModelBuilder {}
 public class DataGridViewModelHolder {} public interface IDataGridViewModel {} public interface IDataGridDialog {}
 public class DrawingItem {} public class RtfEditorDialogInterface {} public class LayingAreaCorrectionDialogInterface {} public class OverlapLengthCorrectionDialogInterface {}
 public class SecondDimensionTextEntry {} public class SaveModelRefsData {} public class SaveModelRefsDataItem {} 





}
namespace Fensarex.Editor.ErrorFeedback { public class MessageInfo {} }
namespace Fensarex.Editor.Roadway { public class RoadwayElement {} public class RoadwayElementErrorInfo {} public class GradientElement {} public class StraightLine : RoadwayElement {} public class Clothoid : RoadwayElement {} public class Arc : RoadwayElement {} public class CurvatureRadiusElement {} public class CurvatureParameterElement {} }
namespace Fensarex.Editor.Bridge { public class StationPlaneDialogData {} public class GlobalGuidingCurveDialogData {} public class StationPlaneErrorInfo {} }
namespace Fensarex.Editor.Brep {} namespace Fensarex.Editor.Base {} namespace Fensarex.Editor.BaseTypes {} namespace Fensarex.Editor.Interop {} namespace Fensarex.Editor.Macros.Model.DrawingEntities {} namespace Fensarex.EditorLib {}
namespace DkPropApi { public class PropertyExportFilterRegistry {} public class PropertyExportFilter {} public class UserPropertyRegistry {} public class PropertySetDefinition {} public class PropertySetDefinitionArray {} public class PropertySetId {} public class UserPropertyDefinition {} public class UserPropertyDefinitionArray {} public enum UserPropertyType {} public class UserPropertyId {} public class UserPropertyValue {} public class QuantityExpression {} public class StringExpression {} public class SizeTArray {} public enum CompareCaseInsensitive {} public class dkpropapi {} }
namespace DkPropApi.QTProperties {}
namespace DkDrawApi { public class Image {} public enum PixelFormat {} public class RGBA {} public class ImageService {} }
namespace DkVldApi {}
