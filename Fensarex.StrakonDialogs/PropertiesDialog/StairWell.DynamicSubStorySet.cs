/*
 * Builds and synchronizes the property-dialog fields for one stair flight and the landing above
 * it, identified by StoryIndex and SubStoryIndex. Fill must run first: it creates the fields that
 * every other method reads or writes. FieldValuesFromData loads a StairSubStoryData into the
 * fields, FieldValuesToData writes them back, and SetLandingData pushes level data computed
 * elsewhere without overwriting user input. UpdateModel refreshes derived and mirrored values
 * after a dialog update. AmountRisersInSubStory is the state that carries the riser count between
 * loading, user input and the model update.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Editor;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonInterfaces.Geometry2D;
using Fensarex.StrakonUtil;
using Fensarex.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Json;
using static Fensarex.StrakonDialogs.PropertiesDialog.StairWell;
using static Fensarex.StrakonDialogs.PropertiesDialog.StairWell.StairFlights;

// Hey Emacs, this is -*- coding: utf-8 -*-

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
  public partial class StairWell :
    FlexStairGeneralTypeModel
  {
    public partial class StairFlights
    {
      public partial class DynamicStorySet
      {
        public partial class DynamicSubStorySet
        {


          /// <summary>
          /// Creates all fields of this sub-story under two parent categories: the landing-level
          /// input and a read-only riser count go into levelCategory, while the flight and landing
          /// fields go into a new sub-category under stairCategory. Later methods expect these
          /// fields to exist, and null-check only LandingLevelField.
          /// </summary>
          private void Fill(PropertiesCategory levelCategory, PropertiesCategory stairCategory)
          {
            string stairCategoryLabel = string.Format(StairWellInputStrings.StairFlightNumbered, StoryIndex, SubStoryIndex);
            string landingCategoryLabel = string.Format(StairWellInputStrings.LandingNumbered, StoryIndex, SubStoryIndex);
            string landingLevelFieldLabel;
            // Only sub-stories after the first get a landing-level field, so LandingLevelField
            // stays null for SubStoryIndex 1. Its label uses the previous index, so story 2,
            // sub-story 3 shows the landing level numbered 2 and 2.
            if (SubStoryIndex > 1)
            {
              landingLevelFieldLabel = string.Format(StairWellInputStrings.LandingLevelNumbered, StoryIndex, SubStoryIndex - 1);
              LandingLevelField = new StairLandingLevelDialogTextField(
                  levelCategory, landingLevelFieldLabel, StairWellInputStrings.LandingLevelNumberedHelp, new StairLandingLevelData(), HelpImageId.MoveLandingLevelLowerDialogBox, Unit.Meter, StrakonUnit.GetStandardLengthUnit(), StrakonUnit.GetDecimalPlacesForStandardLengthUnit());
              LandingLevelField.WithIndentation(true);
            }
            string amountFieldLabel = StairWellInputStrings.AmountRisers + ": " + stairCategoryLabel;
            // Disabled copy of AmountRisersField, shown in the level category. UpdateModel copies
            // the value into it and sets its visibility.
            AmountRisersFieldMirror = new NumberField(
              levelCategory, amountFieldLabel, StairWellInputStrings.AmountRisersHelp)
              .WithEnabled(false)
              .WithIndentation(true);
            // Flexpart names follow the pattern "Stair2.3" and "Landing2.3". FieldValuesToData
            // builds the same landing name again when it writes LandingPolygonName.
            string stairPartNameString = string.Format($"Stair{StoryIndex}.{SubStoryIndex}");
            string landingPartNameString = string.Format($"Landing{StoryIndex}.{SubStoryIndex}");
            SubStairCategory = new PropertiesCategory(
                stairCategory, stairCategoryLabel, StairWellInputStrings.StairFlightNumberedHelp);
            // Adds a category action that runs ActionCopyStairFrom when the icon is clicked.
            SubStairCategory.WithActionDescriptors(
              new CategoryActionDescriptor[] {
                new CategoryActionDescriptor(
                  IconId12X12.SameSettingsAsPreviousStair,
                  action:ActionCopyStairFrom)
                  {
                    Enabled = true,
                    HelpText = StairWellInputStrings.CopyStairSameAsToolTip
                  }});
            // This field must be created before StairPlacement, which reads its StairName.
            StairTypeSelectionField = new StairTypeSelectionAndActionField(
              SubStairCategory,
              StairWellInputStrings.StairType,
              StairWellInputStrings.StairTypeHelp,
              stairPartNameString,
              StoryIndex,
              SubStoryIndex);
            StairItemDescriptorField = new TextField(SubStairCategory, StairWellInputStrings.StairDescriptor, StairWellInputStrings.StairDescriptorHelp);
            // The descriptor is also used as the flexpart name of the placement, and its value is
            // checked by a UniqueFileNameValidator.
            StairItemDescriptorField.Validator = new UniqueFileNameValidator();
            StairPlacement =
            new StrakonPlaceElementsInCubeDialogField(
              SubStairCategory,
              StairWellInputStrings.StairPlacement,
              StairWellInputStrings.StairPlacementHelp,
              FileType.Prefab,
              ParentStory.ParentStairFlights.ParentStairWell,
              StairTypeSelectionField.StairName,
              Unit.Meter, StrakonUnit.GetStandardLengthUnit(), StrakonUnit.GetDecimalPlacesForStandardLengthUnit()); // Prefab
            StairPlacement.WithHelpImage(HelpImageId.PositionStairInCube);

            // Negative riser counts are rejected by the range.
            AmountRisersField = new NumberField(SubStairCategory, StairWellInputStrings.AmountRisersStairInStory, StairWellInputStrings.AmountRisersStairInStoryHelp)
              .WithRange(0, Int32.MaxValue);
            AmountRisersField.Increment = 1; //no decimals i one story (1.5 not possible, everything needs to be an integer)

            GoingInfo = new NumberField(
                  SubStairCategory,
                  StairWellInputStrings.GoingInfo,
                  StairWellInputStrings.GoingInfoHelp);
            // Read-only display; UpdateModel fills it from the going length of the selected stair
            // type.
            GoingInfo.WithStandardLengthUnitMeter().WithEnabled(false);

            // The landing category is nested inside the flight category, so each flight's landing
            // is shown under that flight.
            SubLandingCategory = new PropertiesCategory(SubStairCategory, landingCategoryLabel, StairWellInputStrings.LandingNumberedHelp);
            LandingPolygonField
              = new PolygonInputDialogField(
                SubLandingCategory,
                StairWellInputStrings.LandingPolygon,
                StairWellInputStrings.LandingPolygonHelp,
                LandingPolygonData,
                ParentStory.ParentStairFlights.ParentStairWell,
                Unit.Meter, StrakonUnit.GetStandardLengthUnit(), StrakonUnit.GetDecimalPlacesForStandardLengthUnit());
            LandingPolygonField.WithHelpImage(HelpImageId.PositionLanding);
            LandingPolygonField.NameFlexpart = landingPartNameString;

            LandingScreedMaterialField = new StrakonMaterialField(SubLandingCategory, StairWellInputStrings.LandingScreedMaterial, StairWellInputStrings.LandingScreedMaterialHelp);
            LandingSlabMaterialField = new StrakonMaterialField(SubLandingCategory, StairWellInputStrings.LandingSlabMaterial, StairWellInputStrings.LandingSlabMaterialHelp);
            LandingPartTypeField = new PrefabSettingsModel.PartTypeAdministrationField(SubLandingCategory, StairWellInputStrings.LandingSlabPartType, StairWellInputStrings.LandingSlabPartTypeHelp);
            LandingScreedPartTypeField = new PrefabSettingsModel.PartTypeAdministrationField(SubLandingCategory, StairWellInputStrings.LandingScreedPartType, StairWellInputStrings.LandingScreedPartTypeHelp);
            // Only the slab material and slab part type are attached to the polygon field. The
            // screed fields are read and written only in FieldValuesFromData and
            // FieldValuesToData.
            LandingPolygonField.SetMaterialField(LandingSlabMaterialField);
            LandingPolygonField.SetPartTypeField(LandingPartTypeField);
          }
          /// <summary>
          /// Returns false in both branches.
          /// </summary>
          internal bool ChangeCausesRebuild()
          {
            if (StairTypeSelectionField.Changed)
            {
              return false;
            }
            return false;
          }

          /// <summary>
          /// A change to the stair type, the placement or the landing polygon requests a preview.
          /// Other fields do not.
          /// </summary>
          internal bool ChangeCausesPreview()
          {
            if (StairTypeSelectionField.Changed)
            {
              return true;
            }

            if (StairPlacement.Changed)
            {
              return true;
            }

            if (LandingPolygonField.Changed)
            {
              return true;
            }
            return false;
          }

          internal void UpdateModel(PropertiesUpdateReason updateReason)
          {
            StairTypeSelectionField.UpdateHelpImageStairType();
            // The landing-level field treats its finished-floor datum as fixed from outside
            // whenever the story applies its riser data.
            if (LandingLevelField != null)
            {
              LandingLevelField.DatumFinishedFloorExternallyFixed = ParentStory.ApplyRiserDataToStory.Value;
            }
            //den flag müssen wir setzen in der P-Initialisierung
            //umgekehrt müssen wir aber noch beachten, dass man den Wert ja vielleicht selber geändert hat (alle anderen Werte sind aber gleich!)
            if (updateReason.HasFlag(PropertiesUpdateReason.Change)
              && ParentStory.AmountRisersInput.Value && AmountRisersField.Changed && AmountRisersField.ChangeKind.HasFlag(ChangeKinds.UserInput))
            {
              //dann kommt der Wert nicht aus stairdata, sondern vorher hier eingefügt, jenachdem, ob man das wollte
              AmountRisersInSubStory = Convert.ToInt32(AmountRisersField.Value); //dann wollen wir den in der P-Initialisierung verwenden
              StairTypeSelectionField.UpdateModel(updateReason); //dann benutzen wir den bei der Erstellung
            }
            else
            {
              StairTypeSelectionField.UpdateModel(updateReason);
              AmountRisersField.Value = AmountRisersInSubStory; //jetzt weisen wir dem Feld den von der Initial zurückgegebenen Wert zu
            }
            AmountRisersFieldMirror.Value = AmountRisersField.Value; //einfach immer den gleichen Wert
            // Enabling is recomputed on each update, so it follows changes to the story's flags.
            AmountRisersField.Enabled = _enableAmountRisersField();
            // The mirror is visible only when the story applies riser data and wants landings.
            AmountRisersFieldMirror.Visible = ParentStory.ApplyRiserDataToStory.Value && ParentStory.LandingsWanted.Value;
            GoingInfo.Value = StairTypeSelectionField.GetGoingLength();
            return;
          }
          /// <summary>
          /// Riser input is allowed only when this is not the last sub-story and the story has both
          /// ApplyRiserDataToStory and AmountRisersInput set.
          /// </summary>
          private bool _enableAmountRisersField()
          {
            bool enabled = false;
            //last story - always  flights loop
            if (!IsLastSubStory()
              && ParentStory.ApplyRiserDataToStory.Value
              && ParentStory.AmountRisersInput.Value
              )
            {
              enabled = true;
            }
            return enabled;
          }


          /// <summary>
          /// used in AugmentData (to set the correct values as they belong together)
          /// </summary>
          /// <param name="lowerLevel"></param>
          /// <param name="upperLevel"></param>
          internal void SetLandingData(StairLandingLevelData lowerLevel, StairLandingLevelData upperLevel)
          {
            // When both levels have the same finished-floor datum, nothing is set at all,
            // including the polygon's raw floor and thickness.
            if (lowerLevel.DatumFinishedFloor == upperLevel.DatumFinishedFloor)
            {
              return;
            }

            //wir setzen die Felder nicht über die FieldValuesFromData(), weil das die Benutzereingabe überschreibt
            //StairTypeSelectionField und landing hängen intern zusammen! - würden wir nur den Eintrag von Landing setzen, würde er benutzereingaben überschreiben.
            StairTypeSelectionField.SetLandingData(lowerLevel, upperLevel);
            // LandingLevelField is null for the first sub-story. The other sub-stories take the
            // lower level's data.
            if (LandingLevelField != null)
            {
              LandingLevelField.FieldValuesFromData(lowerLevel);
            }
            // The landing slab takes its raw floor and thickness from the upper level.
            LandingPolygonField.DatumRawFloor = upperLevel.DatumRawFloor;
            LandingPolygonField.Thickness = upperLevel.SlabThickness;
          }

          /// <summary>
          /// propdlg properties are attached to the data
          /// </summary>
          /// <param name="subStoryData"></param>
          internal void FieldValuesFromData(StairSubStoryData subStoryData)
          {
            // The same null case as in Fill: the first sub-story has no landing-level field.
            if (LandingLevelField != null)
            {
              LandingLevelField.FieldValuesFromData(subStoryData.LowerLevel);
            }

            // An empty or null stored descriptor falls back to the flight category label, for
            // example the numbered flight label of this story and sub-story.
            if (string.IsNullOrEmpty(subStoryData.StairSelection.StairItemDescriptor))
            {
              StairItemDescriptorField.Value = SubStairCategory.Label; // set initial value here
            }
            else
            {
              StairItemDescriptorField.Value = subStoryData.StairSelection.StairItemDescriptor;
            }
            // Placement is rebuilt from the first origin vertex and the first leg's direction, so
            // StairOrigin needs at least one vertex here.
            StairPlacementData stairPlacement = new StairPlacementData();
            stairPlacement.Offset.X = subStoryData.StairOrigin.Vertex[0].X;
            stairPlacement.Offset.Y = subStoryData.StairOrigin.Vertex[0].Y;
            stairPlacement.RotationAngle = subStoryData.DirectionFirstLeg;
            StairPlacement.FieldValuesFromData(stairPlacement);
            // The placement's flexpart name is set from the descriptor after that field has been
            // filled.
            StairPlacement.NameFlexpart = StairItemDescriptorField.Value;  //this is updated while input!
            LandingPolygonField.FieldValuesFromData(subStoryData.LandingPolygon);
            // Writing the polygon straight back keeps LandingPolygonData, the object given to the
            // polygon field in Fill, equal to the loaded polygon.
            LandingPolygonField.FieldValuesToData(ref LandingPolygonData);
            LandingScreedMaterialField.Value = subStoryData.LandingScreedMaterialId;
            LandingSlabMaterialField.Value = subStoryData.LandingSlabMaterialId;
            LandingPartTypeField.Value = subStoryData.LandingPartTypeId;
            LandingScreedPartTypeField.Value = subStoryData.LandingScreedPartTypeId;
            StairTypeSelectionField.FieldValuesFromData(subStoryData.StairSelection);
            // The riser count is taken from the stair selection once it has been loaded;
            // UpdateModel later shows this value in AmountRisersField.
            AmountRisersInSubStory = StairTypeSelectionField.GetAmountRisers();
            StairTypeSelectionField.FieldValuesToData(ref _stairData); //muss die Werte in den ReferenceFootrise etc. reinlegen, ganz am anfang (wegen der Initialisierung)
          }


          internal void FieldValuesToData(ref StairSubStoryData subStoryData)
          {
            if (LandingLevelField != null)
            {
              // LowerLevel is copied to a local, passed by ref and assigned back, because a member
              // like this cannot be passed by ref directly.
              StairLandingLevelData subStructure = subStoryData.LowerLevel;
              LandingLevelField.FieldValuesToData(ref subStructure); //so kann landinglevelfield intern die OnLevelNoFinish setzen - gut aufgehoben da in dieser klasse
              subStoryData.LowerLevel = subStructure;
            }

            // A null or empty descriptor is always stored as an empty string.
            if (string.IsNullOrEmpty(StairItemDescriptorField.Value))
            {
              subStoryData.StairSelection.StairItemDescriptor = "";
            }
            else
            {
              subStoryData.StairSelection.StairItemDescriptor = StairItemDescriptorField.Value;
            }
            StairPlacementData stairPlacementData = new StairPlacementData();
            StairPlacement.FieldValuesToData(ref stairPlacementData);
            // Only the first origin vertex carries the placement offset. Any further vertices are
            // kept, and an empty list gains one new point.
            List<Point2D> thePoints = subStoryData.StairOrigin.Vertex.ToList();
            if (0 < thePoints.Count)
            {
              thePoints[0].X = stairPlacementData.Offset.X;
              thePoints[0].Y = stairPlacementData.Offset.Y;
            }
            else
            {
              thePoints.Add(new Point2D() { X = stairPlacementData.Offset.X, Y = stairPlacementData.Offset.Y });
            }
            subStoryData.DirectionFirstLeg = stairPlacementData.RotationAngle;
            subStoryData.StairOrigin.Vertex = thePoints;
            // The polygon and the stair selection use the same copy, fill and assign-back pattern
            // as LowerLevel.
            Polygon2D l_landingpolygon = subStoryData.LandingPolygon;
            LandingPolygonField.FieldValuesToData(ref l_landingpolygon);
            subStoryData.LandingPolygon = l_landingpolygon;
            // Uses the same name format as landingPartNameString in Fill.
            string thePartname = $"Landing{StoryIndex}.{SubStoryIndex}";
            subStoryData.LandingPolygonName = thePartname;
            subStoryData.LandingScreedMaterialId = LandingScreedMaterialField.Value;
            subStoryData.LandingSlabMaterialId = LandingSlabMaterialField.Value;
            subStoryData.LandingPartTypeId = LandingPartTypeField.Value;
            subStoryData.LandingScreedPartTypeId = LandingScreedPartTypeField.Value;

            StairTypeSelectionData subStair = subStoryData.StairSelection;
            StairTypeSelectionField.FieldValuesToData(ref subStair);
            subStoryData.StairSelection = subStair;
          }
        }
      }

    }
  }
}
