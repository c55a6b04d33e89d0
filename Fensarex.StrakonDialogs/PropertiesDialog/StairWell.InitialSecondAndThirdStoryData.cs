/*
 * Builds the default stair-well data for the second and third stories as a tree of plain data
 * objects, using static factory methods that call each other. Each sub-story method creates one
 * flight with its landing polygon, its origin and all four stair-type blocks (double winder,
 * single winder, empty, straight). It then adjusts the straight block's foot and head corbels in
 * place. The sub-stories chain through their levels: 2.1 runs from the second story's lower level
 * to its mid level, and 2.2 runs from that mid level to the third story's lower level. The third
 * story repeats the pattern, with 3.1 and 3.2 ending at the fourth story's lower level.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using System.Dynamic;

using Fensarex.StrakonInterfaces.DialogConfiguration;

namespace Fensarex.StrakonDialogs.PropertiesDialog
	{
	public partial class StairWell : FlexStairGeneralTypeModel
		{
		/// <summary>
		/// Creates the first flight of the second story. The initializer fills every stair-type
		/// block, and the straight block's corbels are then set field by field. Each call builds
		/// new objects, so a caller can edit the result without touching later defaults from this
		/// method.
		/// </summary>
		private static StairSubStoryData _getInitialSubStory_2_1()
			{
			// Every block's LowerLandingLevel and UpperLandingLevel come from the same two level
			// factories as the sub-story's own LowerLevel. This keeps all four stair types between
			// the same pair of levels, so changing one pairing without the others would make the
			// types disagree.
			StairSubStoryData subStory=new StairSubStoryData()
				{

				DirectionFirstLeg=0.0,

				LandingPolygon=new Fensarex.StrakonInterfaces.Geometry2D.Polygon2D() {
					Vertex=new List<Fensarex.StrakonInterfaces.Geometry2D.Point2D>() {
						new Fensarex.StrakonInterfaces.Geometry2D.Point2D() {
							// The four points after this one sum to (0, 0). Read as successive
							// offsets from (2.567, 1.12), they trace a closed outline 1.0 wide and
							// 2.12 deep, and changing one offset without its opposite leaves the
							// outline open.
							X=2.567,
							Y=1.12,
							},
						new Fensarex.StrakonInterfaces.Geometry2D.Point2D() {
							X=0.0,
							Y=-2.12,
							},
						new Fensarex.StrakonInterfaces.Geometry2D.Point2D() {
							X=1.0,
							Y=0.0,
							},
						new Fensarex.StrakonInterfaces.Geometry2D.Point2D() {
							X=0.0,
							Y=2.12,
							},
						new Fensarex.StrakonInterfaces.Geometry2D.Point2D() {
							X=-1.0,
							Y=0.0,
							},
						},
					},

				LandingPolygonName="Landing2.1",

				LandingScreedMaterialId=25,

				LandingSlabMaterialId=3,

				LowerLevel=_getInitialSecondStoryLowerLevelData(),

				StairOrigin=new Fensarex.StrakonInterfaces.Geometry2D.Polygon2D() {
					Vertex=new List<Fensarex.StrakonInterfaces.Geometry2D.Point2D>() {
						new Fensarex.StrakonInterfaces.Geometry2D.Point2D() {
							// A single point at (0, 0) places the first flight at the story
							// origin. Sub-story 2.2 places its own origin relative to this point.
							X=0.0,
							Y=0.0,
							},
						},
					},

				StairSelection=new StairTypeSelectionData()
					{
					StairName="Stair2.1",
					StairSelection="straightStair",

				StairItemDescriptor="Treppe 2.1",

					DoubleWinderStairData=new StairDoubleWinderData()
						{
						Finishing=newStairFinishingData(),
						Foot=newStairFootData(),
						Head=newStairHeadData(),
						LowerLandingLevel=_getInitialSecondStoryLowerLevelData(),
						UpperLandingLevel=_getInitialSecondStoryMidLevelData(),
						MaterialData=newStairMaterialData(0x3),
						StandardGeometry=_getInitialStandardGeometry_2_1(),
						WinderGeometry=new StairDoubleWinderGeometryData()
							{
							Angle1=90.0,
							Angle2=90.0,

						EqualWidths=true,
							LengthLeg1=2.0,
							LengthLeg2=2.0,
							LengthLeg3=2.0,
							StairWidth1=1.0,
							StairWidth2=1.0,
							StairWidth3=1.0,
							},
						WindingRules=new StairDoubleWindingRulesData()
							{
							MinimumTreadLengthFinished=0.01,
							MinimumTreadLengthRaw=0.01,

						StraightStepsFromFoot=0,
							StraightStepsFromWind=0,
							WinderSteps1=0,
							WinderSteps2=0,
							},
						},

					SingleWinderStairData=new StairSingleWinderData()
						{
						Finishing=newStairFinishingData(),
						Foot=newStairFootData(),
						Head=newStairHeadData(),
						LowerLandingLevel=_getInitialSecondStoryLowerLevelData(),
						UpperLandingLevel=_getInitialSecondStoryMidLevelData(),
						MaterialData=newStairMaterialData(0x2),
						StandardGeometry=_getInitialStandardGeometry_2_1(),
						WinderGeometry=new StairSingleWinderGeometryData()
							{
							Angle=90.0,

						EqualWidths=true,
							LengthLeg1=2.0,
							LengthLeg2=2.0,
							StairWidth1=1.0,
							StairWidth2=1.0,
							},
						WindingRules=new StairSingleWindingRulesData()
							{
							MinimumTreadLengthFinished=0.01,
							MinimumTreadLengthRaw=0.01,

						StraightStepsFromFoot=0,
							WinderSteps=0,
							},
						}, // end of SingleWinderStairData

						EmptyStairData=new StairEmptyData()
							{
							LowerLandingLevel=_getInitialSecondStoryLowerLevelData(),
							UpperLandingLevel=_getInitialSecondStoryMidLevelData(),
							},

						StraightStairData=new StairStraightData()
							{
							Finishing=newStairFinishingData(),
							Foot=newStairFootData(),
							Head=newStairHeadData(),
							LowerLandingLevel=_getInitialSecondStoryLowerLevelData(),
							UpperLandingLevel=_getInitialSecondStoryMidLevelData(),
							MaterialData=newStairMaterialData(1),
							StandardGeometry=_getInitialStandardGeometry_2_1(),
							StairWidth=1.0,
							BuiltInParts=_getInitialBuiltInPartsData(),
							}, // end of StraightStairData
						}, // end of StairSelection

					};

			// Only the straight block's Foot and Head are changed after the initializer, and the
			// winder blocks keep what their factory calls returned. The object returned by
			// newStairFootData must already hold a non-null FootCorbel, or the next lines throw a
			// NullReferenceException.
			var foot=subStory.StairSelection.StraightStairData.Foot;
			foot.FootType=0;
			var footCorbel=foot.FootCorbel;
			// CorbelHeight 0.12, CorbelNotchHeight 0.13 and CorbelWidth 0.12 are the same in every
			// corbel in this file. Only Width and UndersideLandingLength change between foot and
			// head and between flights.
			footCorbel.CorbelHeight=0.12; footCorbel.CorbelNotchHeight=0.13; footCorbel.CorbelWidth=0.12;
			footCorbel.EnterCorbelHeight=true; footCorbel.EnterHeight=false; footCorbel.EnterUndersideLandingLength=false; footCorbel.EnterWidth=true;
			footCorbel.Gap1_VerticalUpper=0.010; footCorbel.Gap2_Horizontal=0.01; footCorbel.Gap3_VerticalLower=0.010; footCorbel.Gap_Left=0.010; footCorbel.Gap_Right=0.010;
			// The foot here takes Width 0.5 and UndersideLandingLength 0.337, while the head below
			// takes 0.367 and 0.0. Sub-story 2.2 swaps the two widths.
			footCorbel.Height=0.25; footCorbel.UndersideLandingLength=0.337; footCorbel.Width=0.5;

			// Same steps as the foot. The head object from newStairHeadData must carry a non-null
			// HeadCorbel.
			var head=subStory.StairSelection.StraightStairData.Head;
			head.HeadType=0;
			var headCorbel=head.HeadCorbel;
			headCorbel.CorbelHeight=0.12; headCorbel.CorbelNotchHeight=0.13; headCorbel.CorbelWidth=0.12;
			headCorbel.EnterCorbelHeight=true; headCorbel.EnterHeight=false; headCorbel.EnterUndersideLandingLength=false; headCorbel.EnterWidth=true;
			headCorbel.Gap1_VerticalUpper=0.010; headCorbel.Gap2_Horizontal=0.01; headCorbel.Gap3_VerticalLower=0.010; headCorbel.Gap_Left=0.010; headCorbel.Gap_Right=0.010;
			// A head UndersideLandingLength of 0.0 differs from 2.2's head, which sets 0.132960.
			headCorbel.Height=0.25; headCorbel.UndersideLandingLength=0.0; headCorbel.Width=0.367;

			// Returns the sub-story after the in-place corbel edits, so callers see the adjusted
			// straight block.
			return subStory;
			}

		/// <summary>
		/// Returns a new geometry object on each call, so the three blocks that use it in 2.1 do
		/// not share one instance. The values are consistent with each other: Rise = HeightFinished
		/// / AmountRisers = 1.40 / 9 ≈ 0.15556. Going = (9 − 1) treads × 0.29 = 2.32. StepLength =
		/// 2 × 0.15556 + 0.29 ≈ 0.601. Changing one of these without recomputing the others breaks
		/// that consistency.
		/// </summary>
		private static StairStandardGeometryData _getInitialStandardGeometry_2_1()
			{
			return new StairStandardGeometryData()
				{
				AmountRisers=9,

				AmountRisersInput=false,

				Going=2.32,
				HeightFinished=1.40,
				HeightUnfinished=1.45,
				Rise=0.155555555555555,
				StepLength=0.601,
				Thickness=0.2,
				TreadLength=0.29,

				TreadLengthInput=false,
				};
			}


		/// <summary>
		/// Creates the second flight of the second story, running from the mid level up to the
		/// third story's lower level. Its DirectionFirstLeg of 180 points it opposite to 2.1, which
		/// uses 0.
		/// </summary>
		private static StairSubStoryData _getInitialSubStory_2_2()
			{
			// The landing polygon has no vertices, and both landing material ids are 0. This
			// flight therefore defines no landing outline of its own, unlike 2.1.
			StairSubStoryData subStory=new StairSubStoryData()
				{

				DirectionFirstLeg=180.0,

				LandingPolygon=new Fensarex.StrakonInterfaces.Geometry2D.Polygon2D() {
					Vertex=new List<Fensarex.StrakonInterfaces.Geometry2D.Point2D>() {
						},
					},

				LandingPolygonName="Landing2.2",

				LandingScreedMaterialId=0,

				LandingSlabMaterialId=0,

				LowerLevel=_getInitialSecondStoryMidLevelData(),

				StairOrigin=new Fensarex.StrakonInterfaces.Geometry2D.Polygon2D() {
					Vertex=new List<Fensarex.StrakonInterfaces.Geometry2D.Point2D>() {
						new Fensarex.StrakonInterfaces.Geometry2D.Point2D() {
							// X = 2.32 equals the Going of the 2.1 geometry, so the second
							// flight's origin lies one full going away from the first flight's
							// origin at (0, 0).
							X=2.32,
							Y=0.12,
							},
						},
					},

				StairSelection=new StairTypeSelectionData()
					{
					StairName="Stair2.2",
					StairSelection="straightStair",

				StairItemDescriptor="Treppe 2.2",

					DoubleWinderStairData=new StairDoubleWinderData()
						{
						Finishing=newStairFinishingData(),
						Foot=newStairFootData(),
						Head=newStairHeadData(),
						LowerLandingLevel=_getInitialSecondStoryMidLevelData(),
						UpperLandingLevel=_getInitialThirdStoryLowerLevelData(),
						MaterialData=newStairMaterialData(0x3),
						StandardGeometry=_getInitialStandardGeometry_2_2(),
						WinderGeometry=new StairDoubleWinderGeometryData()
							{
							Angle1=90.0,
							Angle2=90.0,

						EqualWidths=true,
							LengthLeg1=2.0,
							LengthLeg2=2.0,
							LengthLeg3=2.0,
							StairWidth1=1.0,
							StairWidth2=1.0,
							StairWidth3=1.0,
							},
						WindingRules=new StairDoubleWindingRulesData()
							{
							MinimumTreadLengthFinished=0.01,
							MinimumTreadLengthRaw=0.01,

						StraightStepsFromFoot=0,
							StraightStepsFromWind=0,
							WinderSteps1=0,
							WinderSteps2=0,
							},
						},

					SingleWinderStairData=new StairSingleWinderData()
						{
						Finishing=newStairFinishingData(),
						Foot=newStairFootData(),
						Head=newStairHeadData(),
						LowerLandingLevel=_getInitialSecondStoryMidLevelData(),
						UpperLandingLevel=_getInitialThirdStoryLowerLevelData(),
						MaterialData=newStairMaterialData(0x2),
						StandardGeometry=_getInitialStandardGeometry_2_2(),
						WinderGeometry=new StairSingleWinderGeometryData()
							{
							Angle=90.0,

						EqualWidths=true,
							LengthLeg1=2.0,
							LengthLeg2=2.0,
							StairWidth1=1.0,
							StairWidth2=1.0,
							},
						WindingRules=new StairSingleWindingRulesData()
							{
							MinimumTreadLengthFinished=0.01,
							MinimumTreadLengthRaw=0.01,

						StraightStepsFromFoot=0,
							WinderSteps=0,
							},
						}, // end of SingleWinderStairData

						EmptyStairData=new StairEmptyData()
							{
							LowerLandingLevel=_getInitialSecondStoryMidLevelData(),
							UpperLandingLevel=_getInitialThirdStoryLowerLevelData(),
							},

						StraightStairData=new StairStraightData()
							{
							Finishing=newStairFinishingData(),
							Foot=newStairFootData(),
							Head=newStairHeadData(),
							LowerLandingLevel=_getInitialSecondStoryMidLevelData(),
							UpperLandingLevel=_getInitialThirdStoryLowerLevelData(),
							MaterialData=newStairMaterialData(1),
							StandardGeometry=_getInitialStandardGeometry_2_2(),
							StairWidth=1.0,
							BuiltInParts=_getInitialBuiltInPartsData(),
							}, // end of StraightStairData
						}, // end of StairSelection

					};

			var foot=subStory.StairSelection.StraightStairData.Foot;
			foot.FootType=0;
			var footCorbel=foot.FootCorbel;
			footCorbel.CorbelHeight=0.12; footCorbel.CorbelNotchHeight=0.13; footCorbel.CorbelWidth=0.12;
			footCorbel.EnterCorbelHeight=true; footCorbel.EnterHeight=false; footCorbel.EnterUndersideLandingLength=false; footCorbel.EnterWidth=true;
			footCorbel.Gap1_VerticalUpper=0.010; footCorbel.Gap2_Horizontal=0.01; footCorbel.Gap3_VerticalLower=0.010; footCorbel.Gap_Left=0.010; footCorbel.Gap_Right=0.010;
			// Foot Width 0.367 and head Width 0.5 are the reverse of sub-story 2.1. The
			// UndersideLandingLength values are set directly to 0.20404 here and 0.132960 below.
			footCorbel.Height=0.25; footCorbel.UndersideLandingLength=0.20404; footCorbel.Width=0.367;

			var head=subStory.StairSelection.StraightStairData.Head;
			head.HeadType=0;
			var headCorbel=head.HeadCorbel;
			headCorbel.CorbelHeight=0.12; headCorbel.CorbelNotchHeight=0.13; headCorbel.CorbelWidth=0.12;
			headCorbel.EnterCorbelHeight=true; headCorbel.EnterHeight=false; headCorbel.EnterUndersideLandingLength=false; headCorbel.EnterWidth=true;
			headCorbel.Gap1_VerticalUpper=0.010; headCorbel.Gap2_Horizontal=0.01; headCorbel.Gap3_VerticalLower=0.010; headCorbel.Gap_Left=0.010; headCorbel.Gap_Right=0.010;
			// Head corbel for the straight block of 2.2. Apart from Width and
			// UndersideLandingLength, the values match the foot.
			headCorbel.Height=0.25; headCorbel.UndersideLandingLength=0.132960; headCorbel.Width=0.5;

			return subStory;
			}

		/// <summary>
		/// Gives the same values as geometry 2_1 except HeightUnfinished, which is 1.35 rather than
		/// 1.45. That is 0.05 below the finished height instead of 0.05 above it. Rise still equals
		/// 1.40 / 9, because it follows HeightFinished.
		/// </summary>
		private static StairStandardGeometryData _getInitialStandardGeometry_2_2()
			{
			return new StairStandardGeometryData()
				{
				AmountRisers=9,

				AmountRisersInput=false,

				Going=2.32,
				HeightFinished=1.40,
				HeightUnfinished=1.35,
				Rise=0.155555555555555,
				StepLength=0.601,
				Thickness=0.2,
				TreadLength=0.29,

				TreadLengthInput=false,
				};
			}
		/// <summary>
		/// Builds the third story with one landing wanted. It lists its sub-stories in order, 3.1
		/// then 3.2, from the third story's lower level up to the fourth story's lower level. The
		/// list order matches the level chain, so reordering it would put the upper flight first.
		/// The wall outline is switched off and its X and Y offsets are set to 0.0.
		/// </summary>
		private static StairStoryData _getInitialThirdStoryData()
			{
			return new StairStoryData()
				{

				LandingsWanted=true,
				LandingsCount=1,

				LowerLevel=_getInitialThirdStoryLowerLevelData(),

				WallsAsFlexParts=new GeneralCubeModel(),

				StoryOrigin=new Fensarex.StrakonInterfaces.Geometry2D.Polygon2D() {
					Vertex=new List<Fensarex.StrakonInterfaces.Geometry2D.Point2D>() {
						new Fensarex.StrakonInterfaces.Geometry2D.Point2D() {
							// The story origin is one point at (0, 0).
							X=0.0,
							Y=0.0,
							},
						},
					},

				SubStories=new List<StairSubStoryData>() {
					_getInitialSubStory_3_1(),
					_getInitialSubStory_3_2(),
					},

				UpperLevel=_getInitialFourthStoryLowerLevelData(),

				StairWellWallOutlineWanted=false,
				StairWellWallOutlineX=0.0,
				StairWellWallOutlineY=0.0,
				};
			}

		/// <summary>
		/// Creates the third story's first flight with the same geometry, landing outline and
		/// corbel values as sub-story 2.1, but tied to the third story's lower and mid levels.
		/// </summary>
		private static StairSubStoryData _getInitialSubStory_3_1()
			{
			// Unlike 2.1, this sets LandingPartTypeId to 35 and LandingScreedPartTypeId to 0. It
			// also leaves StairItemDescriptor unassigned in the selection data.
			StairSubStoryData subStory=new StairSubStoryData()
				{

				DirectionFirstLeg=0.0,

				LandingPolygon=new Fensarex.StrakonInterfaces.Geometry2D.Polygon2D() {
					Vertex=new List<Fensarex.StrakonInterfaces.Geometry2D.Point2D>() {
						new Fensarex.StrakonInterfaces.Geometry2D.Point2D() {
							// These are the same landing coordinates as 2.1: the start point
							// (2.567, 1.12) followed by offsets that sum to zero.
							X=2.567,
							Y=1.12,
							},
						new Fensarex.StrakonInterfaces.Geometry2D.Point2D() {
							X=0.0,
							Y=-2.12,
							},
						new Fensarex.StrakonInterfaces.Geometry2D.Point2D() {
							X=1.0,
							Y=0.0,
							},
						new Fensarex.StrakonInterfaces.Geometry2D.Point2D() {
							X=0.0,
							Y=2.12,
							},
						new Fensarex.StrakonInterfaces.Geometry2D.Point2D() {
							X=-1.0,
							Y=0.0,
							},
						},
					},

				LandingPolygonName="Landing3.1",

				LandingScreedMaterialId=25,

				LandingSlabMaterialId=3,

					LandingPartTypeId=35,
					LandingScreedPartTypeId=0,


				LowerLevel=_getInitialThirdStoryLowerLevelData(),

				StairOrigin=new Fensarex.StrakonInterfaces.Geometry2D.Polygon2D() {
					Vertex=new List<Fensarex.StrakonInterfaces.Geometry2D.Point2D>() {
						new Fensarex.StrakonInterfaces.Geometry2D.Point2D() {
							// The flight starts at the story origin (0, 0), as 2.1 does.
							X=0.0,
							Y=0.0,
							},
						},
					},

				StairSelection=new StairTypeSelectionData()
					{
					StairName="Stair3.1",
					StairSelection="straightStair",

					DoubleWinderStairData=new StairDoubleWinderData()
						{
						Finishing=newStairFinishingData(),
						Foot=newStairFootData(),
						Head=newStairHeadData(),
						LowerLandingLevel=_getInitialThirdStoryLowerLevelData(),
						UpperLandingLevel=_getInitialThirdStoryMidLevelData(),
						MaterialData=newStairMaterialData(0x3),
						StandardGeometry=_getInitialStandardGeometry_3_1(),
						WinderGeometry=new StairDoubleWinderGeometryData()
							{
							Angle1=90.0,
							Angle2=90.0,

						EqualWidths=true,
							LengthLeg1=2.0,
							LengthLeg2=2.0,
							LengthLeg3=2.0,
							StairWidth1=1.0,
							StairWidth2=1.0,
							StairWidth3=1.0,
							},
						WindingRules=new StairDoubleWindingRulesData()
							{
							MinimumTreadLengthFinished=0.01,
							MinimumTreadLengthRaw=0.01,

						StraightStepsFromFoot=0,
							StraightStepsFromWind=0,
							WinderSteps1=0,
							WinderSteps2=0,
							},
						},

					SingleWinderStairData=new StairSingleWinderData()
						{
						Finishing=newStairFinishingData(),
						Foot=newStairFootData(),
						Head=newStairHeadData(),
						LowerLandingLevel=_getInitialThirdStoryLowerLevelData(),
						UpperLandingLevel=_getInitialThirdStoryMidLevelData(),
						MaterialData=newStairMaterialData(0x2),
						StandardGeometry=_getInitialStandardGeometry_3_1(),
						WinderGeometry=new StairSingleWinderGeometryData()
							{
							Angle=90.0,

						EqualWidths=true,
							LengthLeg1=2.0,
							LengthLeg2=2.0,
							StairWidth1=1.0,
							StairWidth2=1.0,
							},
						WindingRules=new StairSingleWindingRulesData()
							{
							MinimumTreadLengthFinished=0.01,
							MinimumTreadLengthRaw=0.01,

						StraightStepsFromFoot=0,
							WinderSteps=0,
							},
						}, // end of SingleWinderStairData

						EmptyStairData=new StairEmptyData()
							{
							LowerLandingLevel=_getInitialThirdStoryLowerLevelData(),
							UpperLandingLevel=_getInitialThirdStoryMidLevelData(),
							},

						StraightStairData=new StairStraightData()
							{
							Finishing=newStairFinishingData(),
							Foot=newStairFootData(),
							Head=newStairHeadData(),
							LowerLandingLevel=_getInitialThirdStoryLowerLevelData(),
							UpperLandingLevel=_getInitialThirdStoryMidLevelData(),
							MaterialData=newStairMaterialData(1),
							StandardGeometry=_getInitialStandardGeometry_3_1(),
							StairWidth=1.0,
							BuiltInParts=_getInitialBuiltInPartsData(),
							}, // end of StraightStairData
						}, // end of StairSelection

					};

			// These foot corbel edits repeat 2.1 exactly. They rely on newStairFootData providing
			// a non-null FootCorbel.
			var foot=subStory.StairSelection.StraightStairData.Foot;
			foot.FootType=0;
			var footCorbel=foot.FootCorbel;
			footCorbel.CorbelHeight=0.12; footCorbel.CorbelNotchHeight=0.13; footCorbel.CorbelWidth=0.12;
			footCorbel.EnterCorbelHeight=true; footCorbel.EnterHeight=false; footCorbel.EnterUndersideLandingLength=false; footCorbel.EnterWidth=true;
			footCorbel.Gap1_VerticalUpper=0.010; footCorbel.Gap2_Horizontal=0.01; footCorbel.Gap3_VerticalLower=0.010; footCorbel.Gap_Left=0.010; footCorbel.Gap_Right=0.010;
			// Foot Width 0.5 and UndersideLandingLength 0.337 match sub-story 2.1.
			footCorbel.Height=0.25; footCorbel.UndersideLandingLength=0.337; footCorbel.Width=0.5;

			// These head corbel edits repeat 2.1. They rely on newStairHeadData providing a
			// non-null HeadCorbel.
			var head=subStory.StairSelection.StraightStairData.Head;
			head.HeadType=0;
			var headCorbel=head.HeadCorbel;
			headCorbel.CorbelHeight=0.12; headCorbel.CorbelNotchHeight=0.13; headCorbel.CorbelWidth=0.12;
			headCorbel.EnterCorbelHeight=true; headCorbel.EnterHeight=false; headCorbel.EnterUndersideLandingLength=false; headCorbel.EnterWidth=true;
			headCorbel.Gap1_VerticalUpper=0.010; headCorbel.Gap2_Horizontal=0.01; headCorbel.Gap3_VerticalLower=0.010; headCorbel.Gap_Left=0.010; headCorbel.Gap_Right=0.010;
			// Head Width 0.367 with an UndersideLandingLength of 0.0, as in 2.1.
			headCorbel.Height=0.25; headCorbel.UndersideLandingLength=0.0; headCorbel.Width=0.367;

			// Returns the adjusted sub-story to _getInitialThirdStoryData, which places it first
			// in SubStories.
			return subStory;
			}

		/// <summary>
		/// Its values are identical to geometry 2_1, including the 1.40 / 9 rise and the 2.32
		/// going. It is still a separate method, so the third story's defaults can change without
		/// touching the second story's.
		/// </summary>
		private static StairStandardGeometryData _getInitialStandardGeometry_3_1()
			{
			// A new object is created on each of the three calls in 3.1, so the straight and
			// winder blocks never share this geometry.
			return new StairStandardGeometryData()
				{
				AmountRisers=9,

				AmountRisersInput=false,

				Going=2.32,
				HeightFinished=1.40,
				HeightUnfinished=1.45,
				Rise=0.155555555555555,
				StepLength=0.601,
				Thickness=0.2,
				TreadLength=0.29,

				TreadLengthInput=false,
				};
			}

		}


	}
