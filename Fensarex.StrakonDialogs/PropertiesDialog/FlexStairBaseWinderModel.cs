/*
 * Builds and keeps in step the winder-specific part of a stair properties dialog model. This
 * covers switches and placement editors for the first and last winder tread, an underside
 * smoothing factor, a walking-line rule, and a group of handrail and walking-area fields. The Fill
 * methods create every field through the builder and must run before any other member, because the
 * fields start out null. FieldValuesFromData_FirstLastTread and FieldValuesToData_FirstLastTread
 * copy values between the fields and StairBaseWinderGeometryData. Tread placements move through
 * SetFirstLastTreadModification, GetTreadPlacementData and UpdateTreadPlacementData, matched by
 * element names carrying the "::FIRST" or "::LAST" marker. After each base update, UpdateModel
 * recomputes the read-only walking-area values from the leg widths and the handrail distances.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Editor;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Diagnostics.Eventing.Reader;
using Fensarex.StrakonUtil;


namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Abstract base for winder stair models. Derived classes supply OutsideFacePrefix and the
    /// stair type returned by GetStairType, which decides whether the third leg counts in the
    /// walking-area minimum and whether the third width field is shown.
    /// </summary>
    public abstract class FlexStairBaseWinderModel : FlexStairIndividualtTypeModel
    {
        // first winder tread modification
        private BoolField ModifyStartingTread;
        /// <summary>
        /// Placement editor for the first winder tread. It stays null until
        /// FillAdditionalFootFields runs, so every method that dereferences it depends on that call
        /// having happened first.
        /// </summary>
        private StrakonMoveTreadElementsInCubeDialogField ModificationStartingTread = null;

        // last winder tread modification
        private BoolField ModifyExitTread;
        /// <summary>
        /// Placement editor for the last winder tread, created in FillAdditionalHeadFields and null
        /// before that call.
        /// </summary>
        private StrakonMoveTreadElementsInCubeDialogField ModificationExitTread = null;

        // underside smoothing factor
        private NumberField UndersideSmoothingFactor;
        
        // walking line rule
        private ListField<String> WalkingLineAccordingToDIN;

        // additional fields
        private ListField<String> HandrailSide;
        /// <summary>
        /// User-entered handrail distances, subtracted from every leg width in
        /// UpdateModel_WalkingArea to get the usable width of each leg.
        /// </summary>
        private NumberField HandrailDistanceInside;
        private NumberField HandrailDistanceOutside;
        /// <summary>
        /// The inner and outer radius fields and the three width fields are created disabled.
        /// UpdateModel_WalkingArea overwrites them on every update, so values loaded into them from
        /// data only last until the next update.
        /// </summary>
        private NumberField WalkingAreaInnerRadius;
        private ListField<String> WalkingAreaOuterRadiusSelection;
        private NumberField WalkingAreaOuterRadius;
        private NumberField WalkingAreaWidth1;
        private NumberField WalkingAreaWidth2;
        private NumberField WalkingAreaWidth3;


        public abstract string OutsideFacePrefix(); // return derived winding class specific outside face prefix

        protected double CORNER_ANGLE_MINIMUM = 34.99999;
        protected double CORNER_ANGLE_MAXIMUM = 175d;

        public FlexStairBaseWinderModel(string initialFileName, ExternallyBlockedData ebd, IntPtr applicationPtr)
            : base(initialFileName, ebd, applicationPtr)
        {
        }

        /// <summary>
        /// Sets the modification values on the two relevant treads in the geometry for the first and last tread
        /// </summary>
        /// <param name="firstLastTreadLocation">3D coordinates of the two modified treads</param>
        protected bool SetFirstLastTreadModification(StairPlacementDataList firstLastTreadLocation)
        {
            // Becomes true only when one of the editors reports from UpdatePlacementData that it
            // took over calculated data, so the caller learns whether the shown configuration
            // changed.
            bool modified = false;

            // probably first and last tread
            if (firstLastTreadLocation.PlacementData.Count > 1)
            {
                // Find returns null when no entry's name contains the marker. If several entries
                // match, the earliest one in the list is used.
                StairPlacementData firstTread = firstLastTreadLocation.PlacementData.Find(
                    delegate(StairPlacementData spd) { return spd.Name.Contains("::FIRST"); });
                StairPlacementData lastTread = firstLastTreadLocation.PlacementData.Find(
                    delegate(StairPlacementData spd) { return spd.Name.Contains("::LAST"); });

                if (firstTread != null)
                {
                    firstTread.isEqual(ModificationStartingTread.TreadPlacementData());
                }
                String startingTreadElements = ModificationStartingTread.ActiveElements;
                
                // For example, with the switch on and active elements that name a "::FIRST"
                // element, the user's edited placement is kept and the calculated tread is
                // ignored. With the switch off, the calculated tread replaces the editor's data.
                if (!this.ModifyStartingTread.Value || !startingTreadElements.Contains("::FIRST")) // take over the calculated data if the modification is switched off or the elements are incorrect
                {
                    if (ModificationStartingTread.UpdatePlacementData(firstTread)) // update the calc result seen in the configuration
                        modified = true;
                }

                if (lastTread != null)
                {
                    lastTread.isEqual(ModificationExitTread.TreadPlacementData());
                }
                String exitTreadElements = ModificationExitTread.ActiveElements;
                
                // The same rule as for the first tread, applied to the exit tread with the
                // "::LAST" marker.
                if (!this.ModifyExitTread.Value || !exitTreadElements.Contains("::LAST")) // take over the calculated data if the modification is switched off or the elements are incorrect
                {
                    if (ModificationExitTread.UpdatePlacementData(lastTread)) // update the calc result seen in the configuration
                        modified = true;
                }
            }

            // Returns false without touching either editor when the list holds zero or one entry.
            return modified;
        }

        /// <summary>
        /// Loads stored geometry into the fields and needs every Fill method to have run first.
        /// Each placement editor is enabled from its own switch, so the editor is greyed out while
        /// its modification is off.
        /// </summary>
        protected void FieldValuesFromData_FirstLastTread(StairBaseWinderGeometryData data)
        {
            ModifyStartingTread.Value = data.ModifyStartingTread;
            ModificationStartingTread.FieldValuesFromData(data.ModificationStartingTread);
            ModificationStartingTread.Enabled = ModifyStartingTread.Value;

            ModifyExitTread.Value = data.ModifyExitTread;
            ModificationExitTread.FieldValuesFromData(data.ModificationExitTread);
            ModificationExitTread.Enabled = ModifyExitTread.Value;

            UndersideSmoothingFactor.Value = data.UndersideSmoothingFactor;
            WalkingLineAccordingToDIN.Value = data.WalkingLineAccordingToDIN;

            HandrailSide.Value = data.HandrailSide;
            HandrailDistanceInside.Value = data.HandrailDistanceInside;
            HandrailDistanceOutside.Value = data.HandrailDistanceOutside;
            WalkingAreaInnerRadius.Value = data.WalkingAreaInnerRadius;
            WalkingAreaOuterRadiusSelection.Value = data.WalkingAreaOuterRadiusSelection;
            WalkingAreaOuterRadius.Value = data.WalkingAreaOuterRadius;
            WalkingAreaWidth1.Value = data.WalkingAreaWidth1;
            WalkingAreaWidth2.Value = data.WalkingAreaWidth2;
            WalkingAreaWidth3.Value = data.WalkingAreaWidth3;

            // Only the second value of the walking-line list shows the handrail and walking-area
            // fields. Any other stored value, including null, hides them all.
            bool enableMeasurementPoint = data.WalkingLineAccordingToDIN == "DIN_18065_2020_08";
            HandrailSide.Visible = enableMeasurementPoint;
            HandrailDistanceInside.Visible = enableMeasurementPoint;
            HandrailDistanceOutside.Visible = enableMeasurementPoint;
            WalkingAreaInnerRadius.Visible = enableMeasurementPoint;
            WalkingAreaOuterRadiusSelection.Visible = enableMeasurementPoint;
            WalkingAreaOuterRadius.Visible = enableMeasurementPoint;
            WalkingAreaWidth1.Visible = enableMeasurementPoint;
            WalkingAreaWidth2.Visible = enableMeasurementPoint;
            WalkingAreaWidth3.Visible = enableMeasurementPoint;
            // The third width additionally requires a double winder stair, the only type whose
            // third leg UpdateModel_WalkingArea takes into the minimum.
            WalkingAreaWidth3.Visible = enableMeasurementPoint && (GetStairType() == StairTypeEnum.doubleWinderStair);
        }

        /// <summary>
        /// Reverse of FieldValuesFromData_FirstLastTread. Each editor fills a fresh
        /// StairPlacementData through ref, and that new instance is stored in data. Data is itself
        /// passed by ref, so the assignments reach the caller's value even if its type is a struct.
        /// </summary>
        protected void FieldValuesToData_FirstLastTread(ref StairBaseWinderGeometryData data)
        {
            data.ModifyStartingTread = ModifyStartingTread.Value;
            StairPlacementData modificationStartingTreadData = new StairPlacementData();
            ModificationStartingTread.FieldValuesToData(ref modificationStartingTreadData);
            data.ModificationStartingTread = modificationStartingTreadData;

            data.ModifyExitTread = ModifyExitTread.Value;
            StairPlacementData modificationExitTreadData = new StairPlacementData();
            ModificationExitTread.FieldValuesToData(ref modificationExitTreadData);
            data.ModificationExitTread = modificationExitTreadData;

            // The cast to int truncates, so 7.9 would become 7. The field only steps in whole
            // numbers between 3 and 60.
            data.UndersideSmoothingFactor = (int)UndersideSmoothingFactor.Value;
            data.WalkingLineAccordingToDIN = WalkingLineAccordingToDIN.Value;

            data.HandrailSide = HandrailSide.Value;
            data.HandrailDistanceInside = HandrailDistanceInside.Value;
            data.HandrailDistanceOutside = HandrailDistanceOutside.Value;
            data.WalkingAreaInnerRadius = WalkingAreaInnerRadius.Value;
            data.WalkingAreaOuterRadiusSelection = WalkingAreaOuterRadiusSelection.Value;
            data.WalkingAreaOuterRadius = WalkingAreaOuterRadius.Value;
            data.WalkingAreaWidth1 = WalkingAreaWidth1.Value;
            data.WalkingAreaWidth2 = WalkingAreaWidth2.Value;
            data.WalkingAreaWidth3 = WalkingAreaWidth3.Value;
        }

        /// <summary>
        /// Both editors reload their elements from the same result file, passing zero for both
        /// offsets along with the given floor datum and unit.
        /// </summary>
        protected void UpdateFirstLastTreadFromFile(string resultPath, double offsetX, double offsetY, double datumLowerRawFloor, Unit unit)
        {
            ModificationStartingTread.UpdateElementsFromFile(resultPath, 0, 0, datumLowerRawFloor, unit);
            ModificationExitTread.UpdateElementsFromFile(resultPath, 0, 0, datumLowerRawFloor, unit);
        }

        /// <summary>
        /// Called while the foot section is built. The placement editor is constructed directly
        /// rather than through the builder. It goes into the category of the switch just created
        /// and is indented there.
        /// </summary>
        protected override void FillAdditionalFootFields(StrakonPropertiesModelBuilder builder)
        {
            builder.BoolField(
                out ModifyStartingTread,
                StairSettingsStrings.ModifyStartingTread,
                StairSettingsStrings.ModifyStartingTreadHelp);
            ModificationStartingTread = new StrakonMoveTreadElementsInCubeDialogField(
                ModifyStartingTread.ParentCategory,             //parent
                StairSettingsStrings.ModificationStartingTread, //label
                StairSettingsStrings.ModificationStartingTreadHelp, //tooltip
                FileType.Stair,        //fileType
                this,                   //initiator
                InitialFileName,        //fileName
                Unit.Meter,             //internalUnit
                StrakonUnit.GetStandardLengthUnit(),                    // last used display unit
                StrakonUnit.GetDecimalPlacesForStandardLengthUnit());   // last used decimal places
                
            ModificationStartingTread.WithIndentation(true);
        }

        /// <summary>
        /// Counterpart of FillAdditionalFootFields for the head section and the exit tread.
        /// </summary>
        protected override void FillAdditionalHeadFields(StrakonPropertiesModelBuilder builder)
        {
            builder.BoolField(
                out ModifyExitTread,
                StairSettingsStrings.ModifyExitTread,
                StairSettingsStrings.ModifyExitTreadHelp);

            ModificationExitTread = new StrakonMoveTreadElementsInCubeDialogField(
                ModifyExitTread.ParentCategory,                 //parent
                StairSettingsStrings.ModificationExitTread,     //label
                StairSettingsStrings.ModificationExitTreadHelp, //tooltip
                FileType.Stair,                                 //fileType
                this,                                           //initiator
                InitialFileName,                                //fileName
                Unit.Meter,                                     //internalUnit
                StrakonUnit.GetStandardLengthUnit(),                    // last used display unit
                StrakonUnit.GetDecimalPlacesForStandardLengthUnit());   // last used decimal places

            ModificationExitTread.WithIndentation(true);
        }

        protected void FillSmoothingFactorField(StrakonPropertiesModelBuilder builder)
        {
            builder.NumberField(
                out UndersideSmoothingFactor,
                StairSettingsStrings.UndersideSmoothingFactor,
                StairSettingsStrings.UndersideSmoothingFactorHelp);
            // Limits the smoothing factor to whole steps from 3 to 60.
            UndersideSmoothingFactor.WithRange(3, 60).WithIncrement(1);
        }

        /// <summary>
        /// The stored option values, not the display labels, are what
        /// FieldValuesFromData_FirstLastTread compares to decide visibility, and what
        /// FieldValuesToData_FirstLastTread writes to data.
        /// </summary>
        protected void FillWalkingLineRule(StrakonPropertiesModelBuilder builder)
        {
            ListFieldOptions<String> options = new ListFieldOptions<string>
                {
                    new ListFieldOption<String>(StairSettingsStrings.WalkingLineAccordingToDIN18065_2000, null, "DIN_18065_2000_01"),
                    new ListFieldOption<String>(StairSettingsStrings.WalkingLineAccordingToDIN18065_2020, null, "DIN_18065_2020_08")
                };

            builder.ListField(
                out WalkingLineAccordingToDIN,
                StairSettingsStrings.WalkingLineAccordingToDIN,
                StairSettingsStrings.WalkingLineAccordingToDINHelp,
                options);
        }

        /// <summary>
        /// Creates the handrail and walking-area fields. The measurement fields are created on the
        /// category of HandrailSide, so they share its group. The computed fields are disabled
        /// because UpdateModel_WalkingArea writes them.
        /// </summary>
        protected void FillAdditionalWindingFields(StrakonPropertiesModelBuilder builder)
        {
            ListFieldOptions<String> optionsHandrailSide = new ListFieldOptions<String>
                {
                    new ListFieldOption<String>(StairSettingsStrings.HandrailSideInside, null, "inside"),
                    new ListFieldOption<String>(StairSettingsStrings.HandrailSideOutside, null, "outside")
                };

            builder.ListField(
                out HandrailSide,
                StairSettingsStrings.HandrailSideSelection, 
                StairSettingsStrings.HandrailSideSelectionHelp,
                optionsHandrailSide);

            PropertiesCategory catWinder = HandrailSide.ParentCategory;

            HandrailDistanceInside = catWinder.MeasurementFieldLength(
                 StairSettingsStrings.HandrailDistanceInside,
                 StairSettingsStrings.HandrailDistanceInsideHelp);

            HandrailDistanceOutside = catWinder.MeasurementFieldLength(
                StairSettingsStrings.HandrailDistanceOutside,
                StairSettingsStrings.HandrailDistanceOutsideHelp);

            WalkingAreaInnerRadius = catWinder.MeasurementFieldLength(
                 StairSettingsStrings.WalkingAreaInnerRadius,
                 StairSettingsStrings.WalkingAreaInnerRadiusHelp);
            WalkingAreaInnerRadius.WithEnabled(false);

            // The stored value "sixTenths" switches the outer-radius fraction to 0.6. Every other
            // value keeps it at 0.4.
            ListFieldOptions<String> optionsOuterSelection = new ListFieldOptions<String>
                {
                    new ListFieldOption<String>(StairSettingsStrings.WalkingAreaOuterRadiusFourTenths, null, "fourTenths"),
                    new ListFieldOption<String>(StairSettingsStrings.WalkingAreaOuterRadiusSixTenths, null, "sixTenths")
                };

            builder.ListField(
                out WalkingAreaOuterRadiusSelection,
                StairSettingsStrings.WalkingAreaOuterRadiusSelection,
                StairSettingsStrings.WalkingAreaOuterRadiusSelectionHelp,
                optionsOuterSelection);

            WalkingAreaOuterRadius = catWinder.MeasurementFieldLength(
                 StairSettingsStrings.WalkingAreaOuterRadius,
                 StairSettingsStrings.WalkingAreaOuterRadiusHelp);
            // Indented beneath the fraction selection that controls it, and disabled because it is
            // computed.
            WalkingAreaOuterRadius.WithIndentation(true).WithEnabled(false);

            WalkingAreaWidth1 = catWinder.MeasurementFieldLength(
                 StairSettingsStrings.WalkingAreaWidth1,
                 StairSettingsStrings.WalkingAreaWidth1Help);
            WalkingAreaWidth1.WithEnabled(false);

            WalkingAreaWidth2 = catWinder.MeasurementFieldLength(
                 StairSettingsStrings.WalkingAreaWidth2,
                 StairSettingsStrings.WalkingAreaWidth2Help);
            WalkingAreaWidth2.WithEnabled(false);

            WalkingAreaWidth3 = catWinder.MeasurementFieldLength(
                 StairSettingsStrings.WalkingAreaWidth3,
                 StairSettingsStrings.WalkingAreaWidth3Help);
            WalkingAreaWidth3.WithEnabled(false);
        }

        /// <summary>
        /// Updates the model and the computed walking area values
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            // The walking-area values are recomputed after every base update, whatever the reason.
            base.UpdateModel(updateReason);
            UpdateModel_WalkingArea(updateReason);
        }


        /// <summary>
        /// Updates the computed values of the fields related to walking area
        /// </summary>
        public void UpdateModel_WalkingArea(PropertiesUpdateReason updateReason)
        {
            // The width of leg 3 is read for every stair type, but it only affects the shared
            // minimum for double winder stairs.
            double widthLeg1 = StairLegWidth(1);
            double widthLeg2 = StairLegWidth(2);
            double widthLeg3 = StairLegWidth(3);
            double distanceHandrailInside = HandrailDistanceInside.Value;
            double distanceHandrailOutside = HandrailDistanceOutside.Value;
            // Usable width is the leg width minus both handrail distances. Nothing clamps the
            // result, so distances larger than a leg width make the derived values negative.
            double walkingAreaWidth1 = widthLeg1 - distanceHandrailInside - distanceHandrailOutside;
            double walkingAreaWidth2 = widthLeg2 - distanceHandrailInside - distanceHandrailOutside;
            double walkingAreaWidth3 = widthLeg3 - distanceHandrailInside - distanceHandrailOutside;
            // Each stored width is 20 percent of that leg's usable width, capped at 0.2. A usable
            // 0.8 gives 0.16; a usable 1.5 gives 0.2.
            double walkingAreaWidthMin1 = Math.Min(0.2 * walkingAreaWidth1, 0.2);
            double walkingAreaWidthMin2 = Math.Min(0.2 * walkingAreaWidth2, 0.2);
            double walkingAreaWidthMin3 = Math.Min(0.2 * walkingAreaWidth3, 0.2);
            // Example: legs 1.0 and 1.2 with 0.1 on each side give usable widths 0.8 and 1.0. For
            // a stair that is not double winder, the minimum is 0.8.
            double walkingAreaWidthMin = Math.Min(walkingAreaWidth1, walkingAreaWidth2);
            if (GetStairType() == StairTypeEnum.doubleWinderStair) walkingAreaWidthMin = Math.Min(walkingAreaWidthMin, walkingAreaWidth3);
            // Inner radius is 0.4 of the narrowest usable width, capped at 0.4. With a minimum of
            // 0.8 this gives 0.32.
            double walkingAreaDistanceFour = Math.Min(0.4 * walkingAreaWidthMin, 0.4);
            double fraction = 0.4;
            if (WalkingAreaOuterRadiusSelection.Value == "sixTenths") fraction = 0.6;
            // The narrowest usable width is capped at 1 before scaling. A minimum of 0.8 gives
            // 0.32 for four tenths and 0.48 for six tenths; a minimum of 1.5 gives 0.4 or 0.6.
            double walkingAreaDistanceSix = fraction * Math.Min(walkingAreaWidthMin, 1);

            WalkingAreaInnerRadius.Value = walkingAreaDistanceFour;
            WalkingAreaOuterRadius.Value = walkingAreaDistanceSix;
            WalkingAreaWidth1.Value = walkingAreaWidthMin1;
            WalkingAreaWidth2.Value = walkingAreaWidthMin2;
            WalkingAreaWidth3.Value = walkingAreaWidthMin3;
        }

        // Allows a TreadAlterationManager to get a collection of all StairPlacementData
        internal override StairPlacementDataList GetTreadPlacementData(bool onlyEditable)
        {
            StairPlacementDataList stpdl = new StairPlacementDataList();
            List<StairPlacementData> placementData = new List<StairPlacementData>();
            // With onlyEditable false, both treads are included, first then last. With it true,
            // only treads whose switch is on are included, so the list can be empty.
            if (!onlyEditable || ModifyStartingTread.Value)
            {
                placementData.Add(ModificationStartingTread.TreadPlacementData());
            }
            
            if (!onlyEditable || ModifyExitTread.Value)
            {
                placementData.Add(ModificationExitTread.TreadPlacementData());
            }

            stpdl.PlacementData = placementData;

            return stpdl;
        }

        // Allows a TreadAlterationManager to set all StairPlacementData
        internal override bool UpdateTreadPlacementData(StairPlacementDataList tpdl)
        {
            // Treads are first matched by exact name against each editor's active elements. A
            // single entry can update both editors if both names equal it.
            bool firstDone = false, lastDone = false;
            // loop the list
            foreach (StairPlacementData spd in tpdl.PlacementData)
            {
                if (spd.Name == ModificationStartingTread.ActiveElements)
                {
                    ModificationStartingTread.UpdatePlacementData(spd);
                    firstDone = true;
                }

                if (spd.Name == ModificationExitTread.ActiveElements)
                {
                    ModificationExitTread.UpdatePlacementData(spd);
                    lastDone = true;
                }
            }
            // Fallback for treads not matched exactly: the earliest entry containing each marker
            // is used, and a tread already matched by name is left unchanged.
            if (!firstDone || !lastDone) 
            {
                // elements names may have changed - order is important here!
                foreach (StairPlacementData spd in tpdl.PlacementData)
                {
                    if (!firstDone && spd.Name.Contains("::FIRST"))
                    {
                        ModificationStartingTread.UpdatePlacementData(spd);
                        firstDone = true;
                    }

                    if (!lastDone && spd.Name.Contains("::LAST"))
                    {
                        ModificationExitTread.UpdatePlacementData(spd);
                        lastDone = true;
                    }
                }
            }
            // True only when both treads received data. Because both operands are plain bools, &
            // gives the same result here as &&.
            return firstDone & lastDone;
        }
        /// <summary>
        /// Indicates if the first tread is modified and returns the projected length of the modified leg
        /// </summary>
        /// <param name="projectedLegLength">projected leg length of the modified leg</param>
        /// <returns>true if modified</returns>
        public bool IsFirstTreadModified(out double projectedLegLength)
        {
            // When the switch is on, the DistanceFromCorner of the edited placement is reported as
            // the projected leg length. When it is off, 0 is reported.
            if (this.ModifyStartingTread.Value)
            {
                projectedLegLength = ModificationStartingTread.TreadPlacementData().DistanceFromCorner;
                return true;
            }
            projectedLegLength = 0;
            return false;
        }

        /// <summary>
        /// Indicates if the last tread is modified and returns the projected length of the modified leg
        /// </summary>
        /// <param name="projectedLegLength">projected leg length of the modified leg</param>
        /// <returns>true if modified</returns>
        public bool IsLastTreadModified(out double projectedLegLength)
        {
            // Same rule as IsFirstTreadModified, applied to the exit tread's switch and editor.
            if (this.ModifyExitTread.Value)
            {
                projectedLegLength = ModificationExitTread.TreadPlacementData().DistanceFromCorner;
                return true;
            }
            projectedLegLength = 0;
            return false;
        }

        /// <summary>
        /// Only clears switches. Passing false leaves that switch as it was, so this method never
        /// turns a switch on.
        /// </summary>
        internal void DisableFirstLastTreadModify(bool disableFirst, bool disableLast)
        {
            if (disableFirst) this.ModifyStartingTread.Value = false;
            if (disableLast) this.ModifyExitTread.Value = false;
        }

        /// <summary>
        /// Only sets switches. Passing false leaves that switch as it was, so this method never
        /// turns a switch off.
        /// </summary>
        internal void EnableFirstLastTreadModify(bool enableFirst, bool enableLast)
        {
            if (enableFirst) this.ModifyStartingTread.Value = true;
            if (enableLast) this.ModifyExitTread.Value = true;
        }
    }
}
