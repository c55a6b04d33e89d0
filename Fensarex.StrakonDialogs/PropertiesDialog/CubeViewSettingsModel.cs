/*
 * Holds the state behind a cube-view properties dialog: an integer mode, four permission flags and
 * one settings object per group of view options. The constructor stores the mode, turns each
 * disable flag into an allowed flag, and only then calls InitFields. The mode checks read only
 * _mode, and InitializeRootActionGroups sets the dialog's load, save-as and search actions.
 */
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces;
using System.Security.Policy;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	//=========================================================================================
	public partial class CubeViewSettingsModel : StrakonPropertiesModel
	{
		/// <summary>
		/// Set only by the constructor; the three mode checks below read nothing else.
		/// </summary>
		public int _mode;
		
		public bool _engineersViewIsAllowed;
		public bool _withoutDepthIsAllowed;
		/// <summary>
		/// The true initializer never survives construction, because the constructor always
		/// overwrites this field and _reinforcementViewAllowed from the flags.
		/// </summary>
		public bool _openingsInWallPlanViewsAllowed = true;
		public bool _reinforcementViewAllowed = true;

		public bool HasModelView()
		{
			// Only five modes count: for example, 12 gives true, while 1 or 11 give false.
			return _mode == 0 || _mode == 2 || _mode == 10 || _mode == 12 || _mode == 14;
		}

		public bool IsCorrectionMode()
		{
			// Modes 10 and above are correction modes, so 11 is a correction mode without a model
			// view, and 12 is both.
			return _mode >= 10;
		}

		public bool IsGeneralMode()
		{
			return _mode == 0;
		}

		/// <summary>
		/// Built with the text pair "3"/"0"; BoolTo10 below uses "1"/"0" instead.
		/// </summary>
		public BoolConverter BoolTo30 = new BoolConverter("3", "0");
		public BoolConverter BoolTo10 = new BoolConverter("1", "0");

		public GeneralFields General = new GeneralFields();
		public OpeningsSymbolicsFields OpeningsSymbolics = new OpeningsSymbolicsFields();
		public ShadowWallopeningSymbolicsFields ShadowWallopeningSymbolics = new ShadowWallopeningSymbolicsFields();
		public ArchitecturalObjectSymbolicsFields ArchitecturalObjectSymbolics = new ArchitecturalObjectSymbolicsFields();
		public OpeningsInWallPlanViewsFields OpeningsInWallPlanViews = new OpeningsInWallPlanViewsFields();
		public CuttingEdgesFields CuttingEdge = new CuttingEdgesFields();
		/// <summary>
		/// Many groups come in pairs, a plain one and a ReinforcementDrawing one, and each is its
		/// own instance, so changing one leaves the other as it was.
		/// </summary>
		public CuttingEdgesFields CuttingEdgeReinforcementDrawing = new CuttingEdgesFields();
		public CuttingEdgesFields CuttingBoundaryEdge = new CuttingEdgesFields();
		public CuttingEdgesFields CuttingBoundaryEdgeReinforcementDrawing = new CuttingEdgesFields();
		public VisibleEdgesFields VisibleEdge = new VisibleEdgesFields();
		public VisibleEdgesFields VisibleEdgeReinforcementDrawing = new VisibleEdgesFields();
		public VisibleEdgesFields VisibleBoundaryEdge = new VisibleEdgesFields();
		public VisibleEdgesFields VisibleBoundaryEdgeReinforcementDrawing = new VisibleEdgesFields();
		public HiddenEdgesFields HiddenEdge = new HiddenEdgesFields();
		public HiddenEdgesFields HiddenEdgeReinforcementDrawing = new HiddenEdgesFields();
		public HiddenEdgesFields HiddenBoundaryEdge = new HiddenEdgesFields();
		public HiddenEdgesFields HiddenBoundaryEdgeReinforcementDrawing = new HiddenEdgesFields();
		public HiddenEdgesFields HiddenEdgesBehindSectionPlane = new HiddenEdgesFields();
		public HiddenEdgesFields HiddenEdgesBehindSectionPlaneReinfDraw = new HiddenEdgesFields();
		public BoundaryEdgesFields BoundaryEdge = new BoundaryEdgesFields();
		public BoundaryEdgesFields BoundaryEdgeReinforcementDrawing = new BoundaryEdgesFields();
		public SketchRepresentationFields SketchRepresentation = new SketchRepresentationFields();
		public SketchRepresentationFields SketchRepresentationReinforcementDrawing = new SketchRepresentationFields();
		public HiddenSketchRepresentationFields HiddenSketchRepresentation = new HiddenSketchRepresentationFields();
		public HiddenSketchRepresentationFields HiddenSketchRepresentationReinforcementDrawing = new HiddenSketchRepresentationFields();
		public LimitLinesFields LimitLines = new LimitLinesFields();
		/// <summary>
		/// Three separate centroid groups, one for each of three scales.
		/// </summary>
		public CentroidFields CentroidInScale1 = new CentroidFields();
		public CentroidFields CentroidInScale2 = new CentroidFields();
		public CentroidFields CentroidInScale3 = new CentroidFields();
		public AnnotationFields Annotation = new AnnotationFields();
		public AnnotationFields AnnotationObjects = new AnnotationFields();
		public AnnotationFields AnnotationRooms = new AnnotationFields();
		public AnnotationBuildInPartsFields AnnotationBuildInParts = new AnnotationBuildInPartsFields();
		public BuiltInPartsFields BuiltInParts = new BuiltInPartsFields();
		public BuiltInPartsFields BuiltInPartsReinforcementDrawing = new BuiltInPartsFields();
		public ReinforcementRepresentationFields Rebar3dReferences = new ReinforcementRepresentationFields();
		public ReinforcementRepresentationFields Mesh3dReferences = new ReinforcementRepresentationFields();

		/// <summary>
		/// Category objects, unlike the Fields groups above.
		/// </summary>
		public Category ReinforcementDrawing = new Category();
		public Category FormworkDrawing = new Category();

		public CubeViewSettingsModel(int mode, DisableFlags flags)
		{
			_mode = mode;

			// Each allowed flag is the inverse of its disable bit. For example, flags holding only
			// ENGINEERSVIEW leave _engineersViewIsAllowed false and the other three true.
			_withoutDepthIsAllowed = !flags.HasFlag(DisableFlags.WITHOUTDEPTH);
			_engineersViewIsAllowed = !flags.HasFlag(DisableFlags.ENGINEERSVIEW);
			_openingsInWallPlanViewsAllowed = !flags.HasFlag(DisableFlags.WITHOUTOPENINGSINWALLPLANVIEWS);
			_reinforcementViewAllowed = !flags.HasFlag(DisableFlags.WITHOUTREINFORCEMENT);

			// Runs after _mode and all four flags are set, so anything it reads sees the final
			// values.
			InitFields();
		}

		protected override void InitializeRootActionGroups()
		{
			// The left group is the Open type and is given the load and save-as handlers, with
			// null in the slot between them.
			RootActionsGroup1 = StandardLeftGroup(LeftGroupType.Open, LoadSettingsFrom, null, SaveSettingsAs);
			RootActionsGroup2 = StandardRightGroup(RightGroupType.Search, null);
		}
	}
}
