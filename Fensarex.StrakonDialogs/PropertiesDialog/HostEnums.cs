// Plain stand-ins for enums of the host's cube editor and stair module that the settings models
// list in their choices. The host is not here; the numbers follow the order of the choices.
namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public static class AnnotationPainter
    {
        public enum BorderType { Empty, Rectangle, RegularHexagon, Rhombus, TriangleUp, TriangleDown, Circle, Arc }
    }

    public static class SectionRepresenterLayer2
    {
        public enum Representation { Original, BoundingBoxGlobal, BoundingBoxObjects, Outline, Replacement, BuiltInPartsRepresentation, None }
    }

    public static class SectionLayerControl
    {
        public enum RepresentationSize { InHull, InHullMin, Size }
    }

    public static class CubeViewSettingsModuleOptions
    {
        public enum FlexComponentsAutoSync { Disabled, PcbToolsBound, NotPcbToolsBound }
        public enum SectionDefinitionMode { Distance, Layers, ModifierGroups }
    }

    public enum EngineersView { Off, On }

    public enum StrakonStairHeadTypes { buttedHead, corbelHead }

    public enum CubePosition { TopLeft, TopRight, BottomLeft, BottomRight }

    public enum StairMaterialType { StairMaterialTypeCast }

    public enum StrakonDrive { UserConfig = 1, WorkingCopy = 3 }

    public enum DxfDwgSettings { Dxf = 1, Dwg = 2 }
}
