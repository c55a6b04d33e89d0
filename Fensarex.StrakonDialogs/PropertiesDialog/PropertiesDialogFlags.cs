using System;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Which assignments the PDF import translation dialogs show: all of them, or only those that
    /// differ from the ones of the import.
    /// </summary>
    public enum AssignmentsRangeFlag
    {
        LoadAllAssignments,
        ObserveDifference,
    }

    /// <summary>
    /// Parts of the cube view settings a caller can switch off.
    /// </summary>
    [Flags]
    public enum DisableFlags
    {
        ENGINEERSVIEW = 1,
        WITHOUTDEPTH = 2,
        WITHOUTOPENINGSINWALLPLANVIEWS = 4,
        WITHOUTREINFORCEMENT = 8,
    }

    public enum ModeFlag
    {
        GenericUse,
        UseAfterPdfImport,
    }

    /// <summary>
    /// Kind of a reinforcement text; the name is handed to the host.
    /// </summary>
    public enum ReinforcementTextKind
    {
        MainView,
        CountView,
        MeshMainView,
        MeshRepresentation,
        RebarRepresentation,
        RunningMeterItems,
        VariableLengthRebars,
    }

    /// <summary>
    /// Element types of the host's runtime editor (later StrakonToolboxElementTypes); only the
    /// prefab type is asked for here.
    /// </summary>
    public enum RuntimeEditElementTypes
    {
        Prefab = 0x10,
    }

    /// <summary>
    /// Numbers of the host's licensed functions (IStrakon.IsFunctionPartOfPackage); DWG output
    /// is function 42, as the publishing settings ask for it.
    /// </summary>
    public static class StrakonFunction
    {
        public const int Dwg2d = 42;
        public const int W_B_S = 108;
    }

    public enum PMControlType
    {
        ComboBox,
    }

    /// <summary>
    /// Marks a model property shown as a field, in the order of OrderNo.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertiesModelFieldAttribute : Attribute
    {
        public int OrderNo { get; set; }
    }

    /// <summary>
    /// Names the static method of the model that gives the options of the property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertiesModelOptionsAttribute : Attribute
    {
        public Type ValueType { get; private set; }
        public string MethodName { get; private set; }

        public PropertiesModelOptionsAttribute(Type valueType, string methodName)
        {
            ValueType = valueType;
            MethodName = methodName;
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class PropertiesModelControlSpecAttribute : Attribute
    {
        public PMControlType ControlType { get; set; }
    }
}
