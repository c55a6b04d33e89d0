// Host-shared numbers of the administration calls (the native host is not here: plain stand-in).
// The host passes and receives these as int. Numbers known from the host stand-in (DummyStrakon:
// 3/4 entries with layer and pen files, 6/7/8/15 with dimension and text files, 16 the drawing
// catalogue of the reference views, 24 the drawings) are kept; the others follow in order.
namespace Fensarex.StrakonDialogs.Admin
{
    public enum AdministrationTypes
    {
        NotDefined = 0,
        Files = 2,
        Symbols = 3,
        Details = 4,
        AdditionalProgramms = 5,
        Macro = 6,
        BuiltInParts = 7,
        ElementBreakDown = 8,
        Wall = 9,
        FEM = 10,
        HelpWindows = 11,
        Derivation = 12,
        PatternHatching = 13,
        WallBuiltInParts = 15,
        ReferenceView = 16,
        MeshWeldPoints = 17,
        FriedrichLochnerFEM = 18,
        Layer = 19,
        Polygon = 20,
        Textures = 21,
        Issue = 22,
        Drawing = 24,
        FlexBody = 25,
        FlexBodyLibrary,
        FlexBodyPrefab,
        FlexBodyStair,
        FlexBuiltInParts,
        FlexBuiltInPartsProfile,
        ModelReference,
        Profile,
        WallProfile,
        Reinforcement,
        ReinforcementLibrary,
        SpecialMeshes,
        OpeningProfiles,
        FlexLines,
        FlexPolyline,
        FlexTable,
        FlexSymbols,
        FlexPlotFrame,
        FlexText,
        FlexSpecialText,
        FlexSchematicMacro,
        FlexBomSheetsetting,
        FlexBomColumns,
        FlexBomCarrier,
        FlexComponent,
        ConnectionPoints,
    }

    public enum SourceTypes
    {
        ActiveProject = 0,
        ExternalToProject,
        ExternalWithReference,
        Library,
        GroupLibrary,
        StandardArchive,
    }

    public enum MissionModes
    {
        Standard = 0,
        Insert = 1,
    }

    public enum SelectionMode
    {
        FullSelection = 0,
        ReadOnly = 1,
    }

    public enum EnumOptFlags
    {
        NothingSpecial = 0,
        SelAdmPureChoice = 1,
    }

    /// <summary>
    /// The activators return a DialogResult as int, so OK is DialogResult.OK.
    /// </summary>
    public enum AdminResult
    {
        AdminRet_OK = (int)System.Windows.Forms.DialogResult.OK,
    }

    /// <summary>
    /// The host's profile editor modes (plain stand-in; the numbers are the host's).
    /// </summary>
    public enum EditorMode
    {
        SweepProfile = 0,
        WallProfile = 1,
    }
}
