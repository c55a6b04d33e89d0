/*
 * Brings the prefab settings dialog model up to date after a property change, based on the current
 * values and the dialog's _mode. It first lets the base model update. It then keeps paper format
 * and paper size consistent through Strakon2.GetDinAFormatOrPaperSize. Finally it sets the Enabled
 * flag of dependent properties from the checkboxes and selectors that control them. Each property
 * group, such as ElementationRules, ThreadedCasing or ElementplanReinforcement, is handled inside
 * mode branches, so only the groups that matter in the current mode are touched.
 */
namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    using Fensarex.DialogsBase.PropertiesDialog;
	using static Fensarex.StrakonInterfaces.Services;

    public partial class PrefabSettingsModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Called with the reason for the update. The reason matters only in the paper block: an
        /// Initialize update never writes width and height back from a format. All other steps read
        /// current values and derive Enabled flags from them.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            // The base model updates first. This override then only changes paper values and
            // Enabled flags of this model's groups.
            base.UpdateModel(updateReason);

            #region initialization
            // Runs only when at least one of the three paper properties changed. Otherwise
            // Strakon2 is not called and the paper values stay as they are.
            if (this.ElementplanLayout.PaperSizeWidth.Changed || this.ElementplanLayout.PaperSizeHeight.Changed || this.ElementplanLayout.PaperFormat.Changed)
            {
                // When the format itself was edited (and this is not the Initialize update),
                // pass the chosen format so width and height are derived from it; otherwise pass
                // -9 so the format is looked up from the current width and height instead.
                var paperFormat = this.ElementplanLayout.PaperFormat.Changed && updateReason != PropertiesUpdateReason.Initialize ? this.ElementplanLayout.PaperFormat.Value : -9;

                // Width and height are copied into locals because the call takes them by ref.
                // Strakon2 may rewrite all three values, and the condition below decides which
                // results are kept.
                var w = this.ElementplanLayout.PaperSizeWidth.Value;
                var h = this.ElementplanLayout.PaperSizeHeight.Value;
                Strakon2.GetDinAFormatOrPaperSize(ref paperFormat, ref w, ref h);

                // Same condition as for paperFormat, so only one side is written back: an edited format
                // overwrites the paper size, while an edited width or height (or an Initialize
                // update) only updates the format. Writing both would undo the user's own edit.
                if (this.ElementplanLayout.PaperFormat.Changed && updateReason != PropertiesUpdateReason.Initialize)
                {
                    this.ElementplanLayout.PaperSizeWidth.Value = w;
                    this.ElementplanLayout.PaperSizeHeight.Value = h;
                }
                else
                    this.ElementplanLayout.PaperFormat.Value = paperFormat;
            }
            #endregion

            // Everything in this block is skipped for PreFabSlab and GeneralLaying. WallElement,
            // SolidSlab, HollowCoreSlab and any other mode reach it.
            if (_mode != Mode.PreFabSlab && _mode != Mode.GeneralLaying)
            {
                //misc

                if (_mode == Mode.WallElement)
                {
                    //element rules

                    ElementationRules.PreferedLength.Enabled = ElementationRules.ConsiderPreferedLength.Value;
                    ElementationRules.CraneLoadTolerance.Enabled = ElementationRules.ConsiderMaxCraneLoads.Value;	//crane load tolerance only required if crane load is considererd
                    ElementationRules.MaxElementHeight.Enabled = ElementationRules.ConsiderMaxElementHeight.Value;	//max. element height onyl required if max. element height is considerd
                    ElementationRules.ElementTurnPermitted.Enabled = ElementationRules.ConsiderMaxElementHeight.Value;	//element turn permitted allowed only if max. element height is considerd
                    ElementationRules.MaxElementLength.Enabled = ElementationRules.ConsiderMaxElementLength.Value;       //max length required only if required is considered.

                    // Both sides of the bottom-edge symbol can be edited only while
                    // PlaceSymbolBottomEdge is checked.
                    ElementplanRepresentation.SymbolBottomEdgeInside.Enabled = ElementplanRepresentation.PlaceSymbolBottomEdge.Value;
                    ElementplanRepresentation.SymbolBottomEdgeOutside.Enabled = ElementplanRepresentation.PlaceSymbolBottomEdge.Value;

                    // DistanceFromOuterEdge selectors follow one pattern. Value 1 enables the
                    // part-of-element-length field, and 2 enables the fixed length field. Any
                    // other value, such as 0, disables both.
                    TransportAnchor.PartOfElementLengthDoubleWalls.Enabled = (TransportAnchor.DistanceFromOuterEdgeDoubleWalls.Value == 1);
                    TransportAnchor.LengthDoubleWalls.Enabled = (TransportAnchor.DistanceFromOuterEdgeDoubleWalls.Value == 2);

                    ThreadedCasing.PartOfElementLengthDoubleWalls.Enabled = (ThreadedCasing.DistanceFromOuterEdgeDoubleWalls.Value == 1);
                    ThreadedCasing.LengthDoubleWalls.Enabled = (ThreadedCasing.DistanceFromOuterEdgeDoubleWalls.Value == 2);
                    // Height mode selectors enable one of three inputs: 0 for a plain height, 1
                    // for height on the datum level, 2 for a percentage of the element. A value
                    // outside 0 to 2 disables all three.
                    ThreadedCasing.HeightDoubleWalls.Enabled = (ThreadedCasing.HeightModeDoubleWalls.Value == 0);
                    ThreadedCasing.HeightOnDatumLevelDoubleWalls.Enabled = (ThreadedCasing.HeightModeDoubleWalls.Value == 1);
                    ThreadedCasing.HeightInPercentOnElementDoubleWalls.Enabled = (ThreadedCasing.HeightModeDoubleWalls.Value == 2);

                    ThreadedCasing.HeightThermoWalls.Enabled = (ThreadedCasing.HeightModeThermoWalls.Value == 0);
                    ThreadedCasing.HeightOnDatumLevelThermoWalls.Enabled = (ThreadedCasing.HeightModeThermoWalls.Value == 1);
                    ThreadedCasing.HeightInPercentOnElementThermoWalls.Enabled = (ThreadedCasing.HeightModeThermoWalls.Value == 2);

                    ThreadedCasing.Height.Enabled = (ThreadedCasing.HeightMode.Value == 0);
                    ThreadedCasing.HeightOnDatumLevel.Enabled = (ThreadedCasing.HeightMode.Value == 1);
                    ThreadedCasing.HeightInPercentOnElement.Enabled = (ThreadedCasing.HeightMode.Value == 2);

                    // The thermo-wall distance fields use the same 1/2 selector rule as the
                    // double-wall fields above.
                    TransportAnchor.PartOfElementLengthThermoWalls.Enabled = (TransportAnchor.DistanceFromOuterEdgeThermoWalls.Value == 1);
                    TransportAnchor.LengthThermoWalls.Enabled = (TransportAnchor.DistanceFromOuterEdgeThermoWalls.Value == 2);
                    ThreadedCasing.PartOfElementLengthThermoWalls.Enabled = (ThreadedCasing.DistanceFromOuterEdgeThermoWalls.Value == 1);
                    ThreadedCasing.LengthThermoWalls.Enabled = (ThreadedCasing.DistanceFromOuterEdgeThermoWalls.Value == 2);

                    // Wall connections use the same rule: 1 for part of element length, 2 for
                    // length.
                    WallConnection.PartOfElementLength.Enabled = (WallConnection.DistanceFromOuterEdge.Value == 1);
                    WallConnection.Length.Enabled = (WallConnection.DistanceFromOuterEdge.Value == 2);
                }

                // Solid and hollow-core slabs share the offset anchor rules. End hook settings
                // apply to solid slabs alone.
                if (_mode == Mode.SolidSlab || _mode == Mode.HollowCoreSlab)
                {
                    if (_mode == Mode.SolidSlab)
                    {
                        // Hook angle and length mean something only when EndHook is checked.
                        ElementplanReinforcement.AngleEndHook.Enabled = ElementplanReinforcement.EndHook.Value;
                        ElementplanReinforcement.HookLength.Enabled = ElementplanReinforcement.EndHook.Value;
                    }

                    // Offset anchors have separate selectors for the left/right and top/bottom
                    // edges, each with the 1/2 rule.
                    OffsetAnchor.PartOfElementLengthLeftRight.Enabled = (OffsetAnchor.DistanceFromOuterEdgeLeftRight.Value == 1);
                    OffsetAnchor.LengthLeftRight.Enabled = (OffsetAnchor.DistanceFromOuterEdgeLeftRight.Value == 2);

                    OffsetAnchor.PartOfElementLengthTopBottom.Enabled = (OffsetAnchor.DistanceFromOuterEdgeTopBottom.Value == 1);
                    OffsetAnchor.LengthTopBottom.Enabled = (OffsetAnchor.DistanceFromOuterEdgeTopBottom.Value == 2);
                }

                //common

                {   //transport anchor
                    // Transport anchor and threaded casing distance fields are updated for every
                    // mode that enters this block, not just WallElement.
                    TransportAnchor.PartOfElementLength.Enabled = (TransportAnchor.DistanceFromOuterEdge.Value == 1);
                    TransportAnchor.Length.Enabled = (TransportAnchor.DistanceFromOuterEdge.Value == 2);
                }

                ThreadedCasing.PartOfElementLength.Enabled = (ThreadedCasing.DistanceFromOuterEdge.Value == 1);
                ThreadedCasing.Length.Enabled = (ThreadedCasing.DistanceFromOuterEdge.Value == 2);
            }

            // Angle items and additional text are handled for every mode except WallElement.
            if (_mode != Mode.WallElement)
            {
                {   //angle items
                    // The angle item text can be typed in only when automatic text is off.
                    LayingRepresentation.AngleItemText.Enabled = !LayingRepresentation.AngleItemTextAutomatic.Value;
                }

                var v = LayingOther.EnableAdditionalText.Value;

                // The pen set is enabled in both of its parts from the same flag. GeneralLaying
                // leaves it alone, while AdditionalElementText follows the flag in every mode
                // here.
                if (_mode != Mode.GeneralLaying) LayingOther.AdditionalTextPenSet.SetEnabled(v, v);
                LayingOther.AdditionalElementText.Enabled = v;
            }
            // Lattice girder options apply to prefab slabs, wall elements and solid slabs.
            if (_mode == Mode.PreFabSlab || _mode == Mode.WallElement || _mode == Mode.SolidSlab)
            {
                // All four lattice girder options follow PlaceLatticeGirders first. The angle may
                // then be narrowed below.
                ElementplanReinforcement.LatticeGirdersSize.Enabled = ElementplanReinforcement.PlaceLatticeGirders.Value;
                ElementplanReinforcement.ConsiderAsFromBottomMember.Enabled = ElementplanReinforcement.PlaceLatticeGirders.Value;
                ElementplanReinforcement.LatticeGirderAngleAutomatic.Enabled = ElementplanReinforcement.PlaceLatticeGirders.Value;
                ElementplanReinforcement.LatticeGirderAngle.Enabled = ElementplanReinforcement.PlaceLatticeGirders.Value;

                // With girders placed, the manual angle is editable only when the automatic angle
                // is off. For example, placed with automatic on leaves the angle disabled. Not
                // placed keeps it disabled whatever the automatic flag says.
                if (ElementplanReinforcement.PlaceLatticeGirders.Value)
                    ElementplanReinforcement.LatticeGirderAngle.Enabled = !ElementplanReinforcement.LatticeGirderAngleAutomatic.Value;
            }
            if (_mode == Mode.WallElement)
            {
                // b is true when any of the four wall reinforcement selectors is nonzero. If all
                // four are 0, the four reinforcement drawing options below are disabled.
                bool b = ElementplanReinforcement.ReinforcementSolidWalls.Value != 0 || ElementplanReinforcement.ReinforcementDoubleWalls.Value != 0 || ElementplanReinforcement.ReinforcementThermoWalls.Value != 0 || ElementplanReinforcement.ReinforcementThermowall3rdLayer.Value != 0;

                ElementplanReinforcement.EnterCoverFormwork.Enabled = b;
                ElementplanReinforcement.ManualBarRepresentationAtConflict.Enabled = b;
                ElementplanReinforcement.NumberOfBarRepresentationOverEachOther.Enabled = b;
                ElementplanReinforcement.AutomaticDimensioningOfDesignMesh.Enabled = b;

                // The thermo-wall lattice girders repeat the same two-step rule with their own
                // flags.
                ElementplanReinforcement.LatticeGirdersSizeThermo.Enabled = ElementplanReinforcement.PlaceLatticeGirdersThermo.Value;
                ElementplanReinforcement.ConsiderAsFromBottomMemberThermo.Enabled = ElementplanReinforcement.PlaceLatticeGirdersThermo.Value;
                ElementplanReinforcement.LatticeGirderAngleAutomaticThermo.Enabled = ElementplanReinforcement.PlaceLatticeGirdersThermo.Value;
                ElementplanReinforcement.LatticeGirderAngleThermo.Enabled = ElementplanReinforcement.PlaceLatticeGirdersThermo.Value;

                if (ElementplanReinforcement.PlaceLatticeGirdersThermo.Value)
                    ElementplanReinforcement.LatticeGirderAngleThermo.Enabled = !ElementplanReinforcement.LatticeGirderAngleAutomaticThermo.Value;

                // Each item symbol pen set passes the checkbox value to both arguments. Checked
                // gives (true, true), and unchecked gives (false, false).
                if (WallElementationSettings.ItemSymbolHasLength.Value)
                    WallElementationSettings.LenghtPenSet.SetEnabled(true, true);
                else
                    WallElementationSettings.LenghtPenSet.SetEnabled(false, false);

                if (WallElementationSettings.ItemSymbolHasReinforcementDegree.Value)
                    WallElementationSettings.ReinforcementDegreePenSet.SetEnabled(true, true);
                else
                    WallElementationSettings.ReinforcementDegreePenSet.SetEnabled(false, false);

                // The path to the external measurement program can be entered only when its use is
                // checked.
                ElementplanReinforcement.PathToSchoeckMeasurementProgram.Enabled = ElementplanReinforcement.UseSchoeckMeasurementProgram.Value;
            }

            // The remaining representation, layout and output rules apply to every mode except
            // GeneralLaying.
            if (_mode != Mode.GeneralLaying)
            {
                {   //cross insert
                    // Pen and line type of the built-in part cross are used only when the cross is
                    // drawn.
                    ElementplanRepresentation.BuiltInPartCrossPen.Enabled = ElementplanRepresentation.DrawBuiltInPartCross.Value;
                    ElementplanRepresentation.BuiltInPartCrossLineType.Enabled = ElementplanRepresentation.DrawBuiltInPartCross.Value;
                }

                // Wall elements have separate title block symbols for solid, double and thermo
                // walls. Other modes use a single SymbolAdministration.
                if (_mode == Mode.WallElement)
                {
                    {   //datum lines
                        ElementplanRepresentation.DatumLevelsAsAbsoluteNumbers.Enabled = ElementplanRepresentation.DrawDatumLevels.Value;

                        // A compact view disables the choice of how many element views to draw.
                        ElementplanLayout.NumberOfElementViews.Enabled = !ElementplanLayout.HasCompactView.Value;
                        ElementplanLayout.SymbolAdministrationSolidWall.Enabled = ElementplanLayout.PlaceTitleBlock.Value;
                        ElementplanLayout.SymbolAdministrationDoubleWall.Enabled = ElementplanLayout.PlaceTitleBlock.Value;
                        ElementplanLayout.SymbolAdministrationThermoWall.Enabled = ElementplanLayout.PlaceTitleBlock.Value;

                        // The Apsta cover, diameter and distance depend on ApstaLaying.
                        ElementplanReinforcement.ApstaCover.Enabled = ElementplanReinforcement.ApstaLaying.Value;
                        ElementplanReinforcement.ApstaDiameter.Enabled = ElementplanReinforcement.ApstaLaying.Value;
                        ElementplanReinforcement.ApstaDistance.Enabled = ElementplanReinforcement.ApstaLaying.Value;
                    }
                }
                else
                {
                    {   //title block
                        ElementplanLayout.SymbolAdministration.Enabled = ElementplanLayout.PlaceTitleBlock.Value;
                    }
                }

                // Hollow-core slabs are excluded from the laying layer options. Every other mode
                // here enables all three from LayingLayer.
                if (_mode != Mode.HollowCoreSlab)
                {
                    ElementplanReinforcement.LayingLayerVisible.Enabled = ElementplanReinforcement.LayingLayer.Value;
                    ElementplanReinforcement.LayingLayerNumber.Enabled = ElementplanReinforcement.LayingLayer.Value;
                    ElementplanReinforcement.LayingLayerName.Enabled = ElementplanReinforcement.LayingLayer.Value;
                }

                // Including the title block in the segment size can be set only when a title block
                // is placed.
                ElementplanLayout.IncludeTitleBlockInCalculationOfSegmentSize.Enabled = ElementplanLayout.PlaceTitleBlock.Value;
                ElementplanLayout.PrintAsSecondPageInPdf.Enabled = ElementplanLayout.PrintListsOnAnotherPage.Value;
                ElementplanOther.ObliqueStopDx.Enabled = ElementplanOther.ObliqueStop.Value;
                ElementplanOther.ObliqueStopDy.Enabled = ElementplanOther.ObliqueStop.Value;

                // Identifier and name fields belong to their export flags: ceiling supports for
                // the first pair, insulation supports for the second.
                OutPutData.Identifier.Enabled = OutPutData.CeilingSupportsAsEbt.Value;
                OutPutData.Name.Enabled = OutPutData.CeilingSupportsAsEbt.Value;
                OutPutData.InsulationIdentifier.Enabled = OutPutData.InsulationSupportsAsEbt.Value;
                OutPutData.InsulationName.Enabled = OutPutData.InsulationSupportsAsEbt.Value;

                {   //centro of gravity
                    // Every center of gravity drawing option follows DrawCenterOfGravity. This
                    // includes each part of the text pen set, which is enabled one part at a time.
                    ElementplanRepresentation.DrawCenterOfGravityPen.Enabled = ElementplanRepresentation.DrawCenterOfGravity.Value;
                    ElementplanRepresentation.DrawCenterOfGravityLineType.Enabled = ElementplanRepresentation.DrawCenterOfGravity.Value;
                    ElementplanRepresentation.DrawCenterOfGravityAngle.Enabled = ElementplanRepresentation.DrawCenterOfGravity.Value;
                    ElementplanRepresentation.DrawCenterOfGravityLength.Enabled = ElementplanRepresentation.DrawCenterOfGravity.Value;
                    ElementplanRepresentation.DrawCenterOfGravityTextPenSet.Pen.Enabled = ElementplanRepresentation.DrawCenterOfGravity.Value;
                    ElementplanRepresentation.DrawCenterOfGravityTextPenSet.Font.Enabled = ElementplanRepresentation.DrawCenterOfGravity.Value;
                    ElementplanRepresentation.DrawCenterOfGravityTextPenSet.Height.Enabled = ElementplanRepresentation.DrawCenterOfGravity.Value;
                }

                // The project factory setting can be edited only when the data file is written.
                Extended.ProjectFactoryBauBIT.Enabled = Extended.WriteBauBITDataFile.Value;
            }
        }
    }
}
