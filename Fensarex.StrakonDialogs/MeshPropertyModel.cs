/*
 * Builds a property-grid model for editing reinforcement mesh data and copies values between the
 * grid fields and a MeshData object in both directions. The constructor passes one builder to a
 * series of nested field groups, and each group adds its own subcategory and fields. Which groups
 * exist depends on the mesh type: measurements, cross sections, wires, outside wires and
 * additional definitions are built only for SpecialMesh and DesignedMesh. FromObjectToModel and
 * FromModelToObject call each group's matching method under the same type checks, so a group that
 * was never built is never touched. On each UpdateModel the model raises updateModel, which the
 * general group forwards to a steel-grade watcher that handles picking the "new" entry in the
 * steel-grade list.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonDialogs.Controls;
using Fensarex.StrakonDialogs.PropertiesDialog;
using Fensarex.StrakonInterfaces.MeshAdmin;
using Fensarex.StrakonUtil;
using Fensarex.Util;
using Object = Fensarex.StrakonInterfaces.Core.Object;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Fensarex.StrakonDialogs
{
    [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1300:ElementMustBeginWithUpperCaseLetter", Justification = "Existing code")]
    public class MeshPropertyModel : BasicMeshPropertyModel
    {
        #region private members
        /// <summary>
        /// Set once during construction. It decides which field groups exist and which branches
        /// every load and save takes.
        /// </summary>
        private MeshType _meshType;

        /// <summary>
        /// Built for every mesh type, as are Weights, LapLengths and Cost.
        /// </summary>
        private GeneralFields General;

        /// <summary>
        /// This field and the four after it stay null unless the type is SpecialMesh or
        /// DesignedMesh, so every access to them sits inside that same check.
        /// </summary>
        private MeasurementsFields MeshMeasurements;
        private CrossSectionsFields CrossSections;
        private WeightsFields Weights;
        private LapLengthsFields LapLengths;
        private WiresFields Wires;
        private OutsideWiresFields OutsideWires;
        private AdditionalDefinitionsFields AdditionalDefinitions;
        private CostFields Cost;

        /// <summary>
        /// Watches the steel-grade list field between updates. Choosing the trailing "new" entry
        /// opens a name prompt, and a cancelled prompt restores the previous selection.
        /// </summary>
        private class SteelGradeWatcher
        {
            /// <summary>
            /// The same field object that GeneralFields exposes as SteelGrade, so changes made here
            /// show in the grid.
            /// </summary>
            private ListField<string> _steelGrade;
            /// <summary>
            /// Source of the stored steel grades used each time the option list is rebuilt.
            /// </summary>
            private MeshAdminData _meshAdminData;
            /// <summary>
            /// Last accepted value of the list, used as the fallback when the name prompt returns
            /// empty. It is seeded from the field at construction and refreshed at the end of every
            /// HandleUpdateModel.
            /// </summary>
            private string _currentValue;

            public SteelGradeWatcher(ListField<string> steelGrade, MeshAdminData meshAdminData)
            {
                this._steelGrade = steelGrade;
                this._meshAdminData = meshAdminData;
                this._currentValue = this._steelGrade.Value;
            }

            /// <summary>
            /// Rebuilds the option list from the admin data's current steel grades plus the
            /// trailing "new" entry. The empty argument means no extra name is added.
            /// </summary>
            public void UpdateOptions()
            {
                this._steelGrade.GetOptions().Clear();
                this._steelGrade.GetOptions().AddRange(this.GetSteelGradeOptions(string.Empty));
            }

            /// <summary>
            /// Runs after each model update. Only a changed value equal to Strings.New triggers the
            /// prompt; any other change is simply recorded as the new fallback.
            /// </summary>
            public void HandleUpdateModel()
            {
                if (this._steelGrade.Changed && this._steelGrade.Value == Strings.New)
                {
                    string newSteelGradeName = string.Empty;
                    // The name comes back through the ref argument, which starts empty, so an
                    // empty result counts as cancelled.
                    RequestDialogModel.ShowDialog(Strings.CreateSteelGrade, Strings.NameOfNewSteelGrade, string.Empty, ref newSteelGradeName);
                    if (!string.IsNullOrEmpty(newSteelGradeName))
                    {
                        // Entering a name selects it and rebuilds the list as the stored grades,
                        // then the new name, then the "new" entry, so the selected value has a
                        // matching option.
                        this._steelGrade.Value = newSteelGradeName;
                        this._steelGrade.GetOptions().Clear();
                        this._steelGrade.GetOptions().AddRange(this.GetSteelGradeOptions(newSteelGradeName));
                    }
                    else
                    {
                        // Cancelled or empty input reverts to the grade that was selected before
                        // "new" was picked.
                        this._steelGrade.Value = this._currentValue;
                    }
                }

                // Recorded on every call, including after the prompt, so the next cancel returns
                // to whatever is selected now.
                this._currentValue = this._steelGrade.Value;
            }

            /// <summary>
            /// Lists the stored grades in the order GetSteelGrades returns them, then newSteelGrade
            /// if it is not null or empty, then the "new" entry last. A name added here disappears
            /// at the next rebuild that passes no name, unless GetSteelGrades returns it by then.
            /// </summary>
            private ListFieldOptions<string> GetSteelGradeOptions(string newSteelGrade)
            {
                List<string> steelgrades = this._meshAdminData.GetSteelGrades();

                ListFieldOptions<string> options = new ListFieldOptions<string>();
                foreach (string currentSteelgrade in steelgrades)
                {
                    options.Add(new ListFieldOption<string>(currentSteelgrade, null, currentSteelgrade, null, null));
                }

                if (!string.IsNullOrEmpty(newSteelGrade))
                {
                    options.Add(new ListFieldOption<string>(newSteelGrade, null, newSteelGrade, null, null));
                }

                // Pairs the text Strings.New followed by " ..." with Strings.New, the value
                // HandleUpdateModel tests for.
                options.Add(new ListFieldOption<string>(Strings.New + " ...", null, Strings.New, null, null));
                return options;
            }
        }

        /// <summary>
        /// First section of the grid for every mesh type. It holds the read-only name and date, the
        /// steel grade with its watcher, the description text and, for SpecialMesh only, the
        /// calculation flag.
        /// </summary>
        public class GeneralFields
        {
            public TextField Name;
            public ListField<string> SteelGrade;
            public TextField Text;
            public TextField Date;
            public BoolField Calculation;

            private MeshAdminData _meshAdminData;
            /// <summary>
            /// Decides whether Calculation exists; that field is null for every type except
            /// SpecialMesh.
            /// </summary>
            private MeshType _meshType;

            private SteelGradeWatcher _sgw;

            public GeneralFields(StrakonPropertiesModelBuilder builder, MeshAdminData meshAdminData, MeshType meshType)
            {
                this._meshAdminData = meshAdminData;
                this._meshType = meshType;

                builder.SubCategory(Strings.General, Strings.General);

                // Disabled in the grid, yet FromModelToObject still writes its value back to the
                // identifier.
                builder.TextField(out this.Name, Strings.Name, Strings.NameOfSupporter).WithEnabled(false);

                // The initial options come from this class's own GetSteelGradeOptions; the watcher
                // replaces them on each load.
                builder.ListField(out this.SteelGrade, Strings.SteelGrade, Strings.MeshSteelgrade, this.GetSteelGradeOptions());
                builder.TextField(out this.Text, Strings.DescriptionText, Strings.MeshDescription);
                if (meshType == MeshType.SpecialMesh)
                {
                    builder.BoolField(out this.Calculation, Strings.Calculation, Strings.MeshCalculation);
                }

                builder.TextField(out this.Date, Strings.Date, Strings.MeshCreationDate).WithEnabled(false);

                // The watcher must be created after SteelGrade is assigned, because it captures
                // the field and its current value. The following cast requires the builder to have
                // been made for a MeshPropertyModel, as InitFields does. The subscription lets
                // every model update reach the watcher.
                this._sgw = new SteelGradeWatcher(this.SteelGrade, this._meshAdminData);
                ((MeshPropertyModel)builder.Model).updateModel += this.HandleUpdateModel;
            }

            /// <summary>
            /// Copies the grid values into the identifier and general sections of the data object.
            /// Calculation is touched only for SpecialMesh, the only type for which that field
            /// exists.
            /// </summary>
            public void FromModelToObject(MeshData dataObject)
            {
                dataObject.Identifier.Name = this.Name.Value;
                dataObject.Identifier.SteelGrade = this.SteelGrade.Value;
                dataObject.General.DescriptionText = this.Text.Value;
                if (this._meshType == MeshType.SpecialMesh)
                {
                    dataObject.General.Calculation = this.Calculation.Value;
                }

                dataObject.General.Date = this.Date.Value;
            }

            public void FromObjectToModel(MeshData dataObject)
            {
                this.Name.Value = dataObject.Identifier.Name;
                // The options are refreshed before the value is set, so the loaded grade is chosen
                // from the current list rather than the one built at construction.
                this._sgw.UpdateOptions();
                this.SteelGrade.Value = dataObject.Identifier.SteelGrade;
                this.Text.Value = dataObject.General.DescriptionText;
                if (this._meshType == MeshType.SpecialMesh)
                {
                    this.Calculation.Value = dataObject.General.Calculation;
                }

                this.Date.Value = dataObject.General.Date;
            }

            /// <summary>
            /// Builds the same list as the watcher does when given no extra name: the stored grades
            /// followed by the "new" entry.
            /// </summary>
            protected ListFieldOptions<string> GetSteelGradeOptions()
            {
                List<string> steelgrades = this._meshAdminData.GetSteelGrades();

                ListFieldOptions<string> options = new ListFieldOptions<string>();
                foreach (string currentSteelgrade in steelgrades)
                {
                    options.Add(new ListFieldOption<string>(currentSteelgrade, null, currentSteelgrade, null, null));
                }

                options.Add(new ListFieldOption<string>(Strings.New + " ...", null, Strings.New, null, null));

                return options;
            }

            /// <summary>
            /// Forwards the model's updateModel event to the watcher.
            /// </summary>
            private void HandleUpdateModel(object sender, UpdateModelEventArgs e)
            {
                this._sgw.HandleUpdateModel();
            }
        }

        /// <summary>
        /// Holds the overall size and the four overhangs. Each field uses Unit.Centimeter as its
        /// unit but shows values in the admin data's unit; length and width take their decimal
        /// places from that unit, while the overhangs always use two.
        /// </summary>
        public class MeasurementsFields
        {
            public NumberField Length;
            public NumberField Width;
            public NumberField Overhang1Top;
            public NumberField Overhang2Bottom;
            public NumberField Overhang3Left;
            public NumberField Overhang4Right;

            public MeasurementsFields(StrakonPropertiesModelBuilder builder, MeshAdminData meshAdminData)
            {
                // One decimal-place count, derived from the admin data's reinforcement length
                // unit, serves both length and width.
                int decPlacesForUnit = StrakonUnit.GetDecimalPlacesForReinforcementLengthUnit(meshAdminData.Unit);

                builder.SubCategory(Strings.MeshMeasurements, Strings.MeshMeasurements);

                // The length range runs from 1 to 99999.9, so a zero-length mesh falls outside it;
                // width uses the same range.
                builder.NumberField(out this.Length, Strings.Length, Strings.MeshLength)
                    .WithDecimalPlaces(decPlacesForUnit)
                    .WithUnit(Unit.Centimeter)
                    .WithDisplayedUnit(meshAdminData.Unit)
                    .WithRange(1, 99999.9)
                    .WithImageRef(BasicMeshPropertyModel.StandardAbbrevs.GetInstance().Length);
                builder.NumberField(out this.Width, Strings.Width, Strings.MeshWidth)
                    .WithDecimalPlaces(decPlacesForUnit)
                    .WithUnit(Unit.Centimeter)
                    .WithDisplayedUnit(meshAdminData.Unit)
                    .WithRange(1, 99999.9)
                    .WithImageRef(BasicMeshPropertyModel.StandardAbbrevs.GetInstance().Width);
                // Overhangs may be 0 and reach at most 999.9.
                builder.NumberField(out this.Overhang1Top, Strings.Overhang1Top, Strings.MeshOverhang1).WithDecimalPlaces(2).WithUnit(Unit.Centimeter).WithDisplayedUnit(meshAdminData.Unit).WithRange(0, 999.9).WithImageRef(BasicMeshPropertyModel.StandardAbbrevs.GetInstance().Overhang1Top);
                builder.NumberField(out this.Overhang2Bottom, Strings.Overhang2Bottom, Strings.MeshOverhang2).WithDecimalPlaces(2).WithUnit(Unit.Centimeter).WithDisplayedUnit(meshAdminData.Unit).WithRange(0, 999.9).WithImageRef(BasicMeshPropertyModel.StandardAbbrevs.GetInstance().Overhang2Bottom);
                builder.NumberField(out this.Overhang3Left, Strings.Overhang3Left, Strings.MeshOverhang3).WithDecimalPlaces(2).WithUnit(Unit.Centimeter).WithDisplayedUnit(meshAdminData.Unit).WithRange(0, 999.9).WithImageRef(BasicMeshPropertyModel.StandardAbbrevs.GetInstance().Overhang3Left);
                builder.NumberField(out this.Overhang4Right, Strings.Overhang4Right, Strings.MeshOverhang4).WithDecimalPlaces(2).WithUnit(Unit.Centimeter).WithDisplayedUnit(meshAdminData.Unit).WithRange(0, 999.9).WithImageRef(BasicMeshPropertyModel.StandardAbbrevs.GetInstance().Overhang4Right);
            }

            /// <summary>
            /// Length and width map to the main and auxiliary dimensions. The top and bottom
            /// overhangs belong to the main direction's first and last bar, and the left and right
            /// overhangs to the auxiliary direction's.
            /// </summary>
            public void FromModelToObject(MeshData dataObject)
            {
                dataObject.General.MainDimension = this.Length.Value;
                dataObject.General.AuxDimension = this.Width.Value;
                dataObject.MainDirection.OverhangFirstBar = this.Overhang1Top.Value;
                dataObject.MainDirection.OverhangLastBar = this.Overhang2Bottom.Value;
                dataObject.AuxDirection.OverhangFirstBar = this.Overhang3Left.Value;
                dataObject.AuxDirection.OverhangLastBar = this.Overhang4Right.Value;
            }

            public void FromObjectToModel(MeshData dataObject)
            {
                this.Length.Value = dataObject.General.MainDimension;
                this.Width.Value = dataObject.General.AuxDimension;
                this.Overhang1Top.Value = dataObject.MainDirection.OverhangFirstBar;
                this.Overhang2Bottom.Value = dataObject.MainDirection.OverhangLastBar;
                this.Overhang3Left.Value = dataObject.AuxDirection.OverhangFirstBar;
                this.Overhang4Right.Value = dataObject.AuxDirection.OverhangLastBar;
            }
        }

        /// <summary>
        /// Longitudinal and transverse reinforcement areas per meter, each ranging from 0 to 999.9
        /// with two decimals, mapped to the main and auxiliary reinforcement values.
        /// </summary>
        public class CrossSectionsFields
        {
            public NumberField CrossSectionLongitudinal;
            public NumberField CrossSectionTransverse;

            public CrossSectionsFields(StrakonPropertiesModelBuilder builder)
            {
                builder.SubCategory(Strings.CrossSections, Strings.CrossSections);

                builder.NumberField(out this.CrossSectionLongitudinal, StringTool.GetPrefix(Strings.CrossSectionLongitudinalAbbrev, '|'), Strings.MeshAsl)
                    .WithDecimalPlaces(2)
                    .WithRange(0, 999.9)
                    .WithUnit(Unit.SquareCentimeterPerMeter);

                builder.NumberField(out this.CrossSectionTransverse, StringTool.GetPrefix(Strings.CrossSectionTransverseAbbrev, '|'), Strings.MeshAsq)
                    .WithDecimalPlaces(2)
                    .WithRange(0, 999.9)
                    .WithUnit(Unit.SquareCentimeterPerMeter);
            }

            public void FromModelToObject(MeshData dataObject)
            {
                dataObject.General.MainReinforceValue = this.CrossSectionLongitudinal.Value;
                dataObject.General.AuxReinforceValue = this.CrossSectionTransverse.Value;
            }

            public void FromObjectToModel(MeshData dataObject)
            {
                this.CrossSectionLongitudinal.Value = dataObject.General.MainReinforceValue;
                this.CrossSectionTransverse.Value = dataObject.General.AuxReinforceValue;
            }
        }

        /// <summary>
        /// Weight per mesh and per square meter, each ranging from 0 to 9999.9 with two decimals.
        /// </summary>
        public class WeightsFields
        {
            public NumberField PerMesh;
            public NumberField PerSquareMeter;

            public WeightsFields(StrakonPropertiesModelBuilder builder)
            {
                builder.SubCategory(Strings.Weights, Strings.Weights);

                builder.NumberField(out this.PerMesh, Strings.PerMesh, Strings.MeshWeight).WithDecimalPlaces(2).WithUnit(Unit.Kilogramm).WithRange(0, 9999.9);
                builder.NumberField(out this.PerSquareMeter, Strings.PerSquareMeter, Strings.MeshWeightm2).WithDecimalPlaces(2).WithUnit(Unit.KilogrammPerSquareMeter).WithRange(0, 9999.9);
            }

            /// <summary>
            /// PerSquareMeter goes to General.Weight and PerMesh to General.WeightM;
            /// FromObjectToModel reads them back along the same pairing.
            /// </summary>
            public void FromModelToObject(MeshData dataObject)
            {
                dataObject.General.Weight = this.PerSquareMeter.Value;
                dataObject.General.WeightM = this.PerMesh.Value;
            }

            public void FromObjectToModel(MeshData dataObject)
            {
                this.PerMesh.Value = dataObject.General.WeightM;
                this.PerSquareMeter.Value = dataObject.General.Weight;
            }
        }

        /// <summary>
        /// Three lap lengths in centimeters; only the bearing-direction field sets a range and
        /// decimal places here.
        /// </summary>
        public class LapLengthsFields
        {
            public NumberField LapLengthBearingDirection;
            public NumberField LapLengthBearingJoint;
            public NumberField LapLengthSpacerJoint;

            public LapLengthsFields(StrakonPropertiesModelBuilder builder)
            {
                builder.SubCategory(Strings.LapLengths, Strings.LapLengths);
                builder.NumberField(out this.LapLengthBearingDirection, Strings.LapLengthBearingDirection, Strings.MeshBearingLap)
                    .WithUnit(Unit.Centimeter)
                    .WithRange(0, 999.9)
                    .WithDecimalPlaces(1);
                builder.NumberField(out this.LapLengthBearingJoint, Strings.LapLengthBearingJoint, Strings.MeshTransverseGreatLap).WithUnit(Unit.Centimeter);
                builder.NumberField(out this.LapLengthSpacerJoint, Strings.LapLengthSpacerJoint, Strings.MeshTransverseSmallLap).WithUnit(Unit.Centimeter);
            }

            /// <summary>
            /// Bearing direction maps to MainLapLengthBearing, bearing joint to MainLapLengthSpace
            /// and spacer joint to AuxLapLength.
            /// </summary>
            public void FromModelToObject(MeshData dataObject)
            {
                dataObject.General.MainLapLengthBearing = this.LapLengthBearingDirection.Value;
                dataObject.General.MainLapLengthSpace = this.LapLengthBearingJoint.Value;
                dataObject.General.AuxLapLength = this.LapLengthSpacerJoint.Value;
            }

            public void FromObjectToModel(MeshData dataObject)
            {
                this.LapLengthBearingDirection.Value = dataObject.General.MainLapLengthBearing;
                this.LapLengthBearingJoint.Value = dataObject.General.MainLapLengthSpace;
                this.LapLengthSpacerJoint.Value = dataObject.General.AuxLapLength;
            }
        }

        /// <summary>
        /// Inner wire diameters, double-wire flags and spacings for both directions. Diameters are
        /// in millimeters with a minimum of 3, and spacings are stored in centimeters but shown in
        /// the admin data's unit.
        /// </summary>
        public class WiresFields
        {
            /// <summary>
            /// Selects where FromObjectToModel reads the diameters from.
            /// </summary>
            private MeshType _meshType;

            public NumberField DiameterBearingWireInside;
            public BoolField DiameterBearingWireInsideDoubleWire;
            public NumberField WireSpacingLongitudinal;

            public NumberField DiameterSpacerWireInside;
            public BoolField DiameterSpacerWireInsideDoubleWire;
            public NumberField WireSpacingTransverse;

            public WiresFields(StrakonPropertiesModelBuilder builder, MeshAdminData meshAdminData, MeshType meshType)
            {
                // Both spacing fields share this decimal-place count, taken from the admin data's
                // length unit; the diameters always use two.
                int decPlacesForUnit = StrakonUnit.GetDecimalPlacesForReinforcementLengthUnit(meshAdminData.Unit);
                this._meshType = meshType;

                builder.SubCategory(Strings.Wires, Strings.Wires);
                builder.NumberField(out this.DiameterBearingWireInside, Strings.DiameterBearingWireInside, Strings.MeshDiaLong).WithDecimalPlaces(2).WithUnit(Unit.Millimeter).WithRange(3, 999.9);
                builder.BoolField(out this.DiameterBearingWireInsideDoubleWire, Strings.DiameterBearingWireInsideDoubleWire, Strings.MeshTwinBar);
                builder.NumberField(out this.WireSpacingLongitudinal, Strings.WireSpacingLongitudinal, Strings.MeshLongBarDistance)
                    .WithDecimalPlaces(decPlacesForUnit)
                    .WithUnit(Unit.Centimeter)
                    .WithDisplayedUnit(meshAdminData.Unit)
                    .WithRange(0, 999.9)
                    .WithImageRef(BasicMeshPropertyModel.StandardAbbrevs.GetInstance().WireSpacingLongitudinal);
                builder.NumberField(out this.DiameterSpacerWireInside, Strings.DiameterSpacerWireInside, Strings.MeshDiaTransverse)
                    .WithDecimalPlaces(2)
                    .WithUnit(Unit.Millimeter)
                    .WithRange(3, 999.9);
                builder.BoolField(out this.DiameterSpacerWireInsideDoubleWire, Strings.DiameterSpacerWireInsideDoubleWire, Strings.MeshTransTwinBar);
                builder.NumberField(out this.WireSpacingTransverse, Strings.WireSpacingTransverse, Strings.MeshTransBarDistance)
                    .WithDecimalPlaces(decPlacesForUnit)
                    .WithUnit(Unit.Centimeter)
                    .WithDisplayedUnit(meshAdminData.Unit)
                    .WithRange(0, 999.9)
                    .WithImageRef(BasicMeshPropertyModel.StandardAbbrevs.GetInstance().WireSpacingTransverse);
            }

            /// <summary>
            /// Each diameter is written to both the general section and its direction section, so
            /// after a save either source gives the same value when read back. Double-wire flags
            /// are stored as 1 when set and 0 otherwise.
            /// </summary>
            public void FromModelToObject(MeshData dataObject)
            {
                dataObject.General.MainDiameter = this.DiameterBearingWireInside.Value;
                dataObject.MainDirection.DiameterInside = this.DiameterBearingWireInside.Value;
                dataObject.General.AuxDiameter = this.DiameterSpacerWireInside.Value;
                dataObject.AuxDirection.DiameterInside = this.DiameterSpacerWireInside.Value;

                dataObject.MainDirection.KindOfDiameterInside = this.DiameterBearingWireInsideDoubleWire.Value ? 1 : 0;
                dataObject.MainDirection.WireSpacing = this.WireSpacingLongitudinal.Value;

                dataObject.AuxDirection.KindOfDiameterInside = this.DiameterSpacerWireInsideDoubleWire.Value ? 1 : 0;
                dataObject.AuxDirection.WireSpacing = this.WireSpacingTransverse.Value;
            }

            public void FromObjectToModel(MeshData dataObject)
            {
                // DesignedMesh reads the diameters from the general section; SpecialMesh reads
                // them from the direction sections.
                if (this._meshType == MeshType.DesignedMesh)
                {
                    this.DiameterBearingWireInside.Value = dataObject.General.MainDiameter;
                    this.DiameterSpacerWireInside.Value = dataObject.General.AuxDiameter;
                }
                else
                {
                    this.DiameterBearingWireInside.Value = dataObject.MainDirection.DiameterInside;
                    this.DiameterSpacerWireInside.Value = dataObject.AuxDirection.DiameterInside;
                }

                // Only a stored value of exactly 1 counts as double wire, so 0, 2 or any other
                // number shows as unchecked.
                this.DiameterBearingWireInsideDoubleWire.Value = dataObject.MainDirection.KindOfDiameterInside == 1;
                this.WireSpacingLongitudinal.Value = dataObject.MainDirection.WireSpacing;

                this.DiameterSpacerWireInsideDoubleWire.Value = dataObject.AuxDirection.KindOfDiameterInside == 1;
                this.WireSpacingTransverse.Value = dataObject.AuxDirection.WireSpacing;
            }
        }

        /// <summary>
        /// Border wires: counts, diameter and double-wire flag for each direction. The
        /// main-direction set exists for both built types, but the auxiliary set exists only for
        /// SpecialMesh and its fields stay null otherwise, so every use checks the type.
        /// </summary>
        public class OutsideWiresFields
        {
            private MeshType _meshType;

            public NumberField CountBearingWireBorderLeft;
            public NumberField CountBearingWireBorderRight;
            public NumberField DiameterBearingWireBorder;
            public BoolField DiameterBearingWireBorderDoubleWire;

            public NumberField CountSpacerWireBorderLeft;
            public NumberField CountSpacerWireBorderRight;
            public NumberField DiameterSpacerWireBorder;
            public BoolField DiameterSpacerWireBorderDoubleWire;

            public OutsideWiresFields(StrakonPropertiesModelBuilder builder, MeshType meshType)
            {
                this._meshType = meshType;

                builder.SubCategory(Strings.OutsideWires, Strings.OutsideWires);
                // Counts take zero decimal places and range from 0 to 999.
                builder.NumberField(out this.CountBearingWireBorderLeft, Strings.CountBearingWireBorderLeft, Strings.MeshBarCountLongLeft).WithRange(0, 999).WithDecimalPlaces(0).WithImageRef(BasicMeshPropertyModel.StandardAbbrevs.GetInstance().CountBearingWireBorderLeft);
                builder.NumberField(out this.CountBearingWireBorderRight, Strings.CountBearingWireBorderRight, Strings.MeshBarCountLongRight).WithRange(0, 999).WithDecimalPlaces(0).WithImageRef(BasicMeshPropertyModel.StandardAbbrevs.GetInstance().CountBearingWireBorderRight);
                builder.NumberField(out this.DiameterBearingWireBorder, Strings.DiameterBearingWireBorder, Strings.MeshDiaLongBorder).WithRange(0, 999.9).WithDecimalPlaces(2).WithUnit(Unit.Millimeter);
                builder.BoolField(out this.DiameterBearingWireBorderDoubleWire, Strings.DiameterBearingWireBorderDoubleWire, Strings.MeshDiaLongBorderTwin);

                if (this._meshType == MeshType.SpecialMesh)
                {
                    builder.NumberField(out this.CountSpacerWireBorderLeft, Strings.CountSpacerWireBorderLeft, Strings.MeshBarCountTransStart).WithRange(0, 999).WithDecimalPlaces(0).WithImageRef(BasicMeshPropertyModel.StandardAbbrevs.GetInstance().CountSpacerWireBorderLeft);
                    builder.NumberField(out this.CountSpacerWireBorderRight, Strings.CountSpacerWireBorderRight, Strings.MeshBarCountTransEnd).WithRange(0, 999).WithDecimalPlaces(0).WithImageRef(BasicMeshPropertyModel.StandardAbbrevs.GetInstance().CountSpacerWireBorderRight);
                    builder.NumberField(out this.DiameterSpacerWireBorder, Strings.DiameterSpacerWireBorder, Strings.MeshDiaTransBorder).WithRange(0, 999.9).WithDecimalPlaces(2).WithUnit(Unit.Millimeter);
                    builder.BoolField(out this.DiameterSpacerWireBorderDoubleWire, Strings.DiameterSpacerWireBorderDoubleWire, Strings.MeshDiaTransBorderTwin);
                }
            }

            /// <summary>
            /// Main-direction border values are always written, auxiliary ones only for
            /// SpecialMesh. The int casts drop any fraction, so 2.0 becomes 2.
            /// </summary>
            public void FromModelToObject(MeshData dataObject)
            {
                dataObject.MainDirection.NumberOfFrameBarsLeft = (int)this.CountBearingWireBorderLeft.Value;
                dataObject.MainDirection.NumberOfFrameBarsRight = (int)this.CountBearingWireBorderRight.Value;
                dataObject.MainDirection.DiameterFrame = this.DiameterBearingWireBorder.Value;
                dataObject.MainDirection.KindOfDiameterFrame = this.DiameterBearingWireBorderDoubleWire.Value ? 1 : 0;

                if (this._meshType == MeshType.SpecialMesh)
                {
                    dataObject.AuxDirection.NumberOfFrameBarsLeft = (int)this.CountSpacerWireBorderLeft.Value;
                    dataObject.AuxDirection.NumberOfFrameBarsRight = (int)this.CountSpacerWireBorderRight.Value;
                    dataObject.AuxDirection.DiameterFrame = this.DiameterSpacerWireBorder.Value;
                    dataObject.AuxDirection.KindOfDiameterFrame = this.DiameterSpacerWireBorderDoubleWire.Value ? 1 : 0;
                }
            }

            /// <summary>
            /// Reads the same values back; KindOfDiameterFrame counts as double wire only when it
            /// equals 1.
            /// </summary>
            public void FromObjectToModel(MeshData dataObject)
            {
                this.CountBearingWireBorderLeft.Value = dataObject.MainDirection.NumberOfFrameBarsLeft;
                this.CountBearingWireBorderRight.Value = dataObject.MainDirection.NumberOfFrameBarsRight;
                this.DiameterBearingWireBorder.Value = dataObject.MainDirection.DiameterFrame;
                this.DiameterBearingWireBorderDoubleWire.Value = dataObject.MainDirection.KindOfDiameterFrame == 1;

                if (this._meshType == MeshType.SpecialMesh)
                {
                    this.CountSpacerWireBorderLeft.Value = dataObject.AuxDirection.NumberOfFrameBarsLeft;
                    this.CountSpacerWireBorderRight.Value = dataObject.AuxDirection.NumberOfFrameBarsRight;
                    this.DiameterSpacerWireBorder.Value = dataObject.AuxDirection.DiameterFrame;
                    this.DiameterSpacerWireBorderDoubleWire.Value = dataObject.AuxDirection.KindOfDiameterFrame == 1;
                }
            }

            /// <summary>
            /// Sets the border-diameter minimum from the border counts just loaded. More than one
            /// border wire on either side raises the minimum to 3; otherwise it is 0. For example,
            /// left 2 and right 0 gives 3 to 999.9, while left 1 and right 1 gives 0 to 999.9. The
            /// upper bound stays 999.9 either way.
            /// </summary>
            public void NewRanges()
            {
                if (this.CountBearingWireBorderLeft.Value > 1 || this.CountBearingWireBorderRight.Value > 1)
                {
                    this.DiameterBearingWireBorder.WithRange(3, 999.9);
                }
                else
                {
                    this.DiameterBearingWireBorder.WithRange(0, 999.9);
                }

                // The auxiliary border fields exist only for SpecialMesh.
                if (this._meshType == MeshType.SpecialMesh)
                {
                    if (this.CountSpacerWireBorderLeft.Value > 1 || this.CountSpacerWireBorderRight.Value > 1)
                    {
                        this.DiameterSpacerWireBorder.WithRange(3, 999.9);
                    }
                    else
                    {
                        this.DiameterSpacerWireBorder.WithRange(0, 999.9);
                    }
                }
            }
        }

        /// <summary>
        /// Start and length of the short main-direction bars, each from 0 to 999.9 cm with two
        /// decimals.
        /// </summary>
        public class AdditionalDefinitionsFields
        {
            public NumberField AdditionalReinforcementTopSpacing;
            public NumberField AdditionalReinforcementLength;

            public AdditionalDefinitionsFields(StrakonPropertiesModelBuilder builder)
            {
                builder.SubCategory(Strings.AdditionalDefinitions, Strings.AdditionalDefinitions);

                builder.NumberField(out this.AdditionalReinforcementTopSpacing, Strings.AdditionalReinforcementTopSpacing, Strings.MeshShortBarStart).WithDecimalPlaces(2).WithUnit(Unit.Centimeter).WithRange(0, 999.9);
                builder.NumberField(out this.AdditionalReinforcementLength, Strings.AdditionalReinforcementLength, Strings.MeshShortBarLength).WithDecimalPlaces(2).WithUnit(Unit.Centimeter).WithRange(0, 999.9);
            }

            /// <summary>
            /// Both values belong to the main direction only; the auxiliary direction has no
            /// short-bar fields here.
            /// </summary>
            public void FromModelToObject(MeshData dataObject)
            {
                dataObject.MainDirection.BeginShortBars = this.AdditionalReinforcementTopSpacing.Value;
                dataObject.MainDirection.LengthShortBars = this.AdditionalReinforcementLength.Value;
            }

            public void FromObjectToModel(MeshData dataObject)
            {
                this.AdditionalReinforcementTopSpacing.Value = dataObject.MainDirection.BeginShortBars;
                this.AdditionalReinforcementLength.Value = dataObject.MainDirection.LengthShortBars;
            }
        }

        /// <summary>
        /// Three cost rates, each from 0 to 100000 with two decimals, and each using its label text
        /// also as its description.
        /// </summary>
        public class CostFields
        {
            public NumberField MeshCost;
            public NumberField MeshLayingCost;
            public NumberField MeshBendingCost;

            public CostFields(StrakonPropertiesModelBuilder builder)
            {
                builder.SubCategory(Strings.Cost, Strings.Cost);

                builder.NumberField(out this.MeshCost, Strings.MeshCost, Strings.MeshCost).WithDecimalPlaces(2).WithUnit(Unit.EuroPerItem).WithRange(0, 100000);
                builder.NumberField(out this.MeshLayingCost, Strings.MeshLayingCost, Strings.MeshLayingCost).WithDecimalPlaces(2).WithUnit(Unit.EuroPerKilogramm).WithRange(0, 100000);
                builder.NumberField(out this.MeshBendingCost, Strings.MeshBendingCost, Strings.MeshBendingCost).WithDecimalPlaces(2).WithUnit(Unit.EuroPerBending).WithRange(0, 100000);
            }

            /// <summary>
            /// MeshCost goes to CostPerKilogramm, the laying cost to LayingCostPerKilogramm and the
            /// bending cost to BendingCost.
            /// </summary>
            public void FromModelToObject(MeshData dataObject)
            {
                dataObject.General.CostPerKilogramm = this.MeshCost.Value;
                dataObject.General.LayingCostPerKilogramm = this.MeshLayingCost.Value;
                dataObject.General.BendingCost = this.MeshBendingCost.Value;
            }

            public void FromObjectToModel(MeshData dataObject)
            {
                this.MeshCost.Value = dataObject.General.CostPerKilogramm;
                this.MeshLayingCost.Value = dataObject.General.LayingCostPerKilogramm;
                this.MeshBendingCost.Value = dataObject.General.BendingCost;
            }
        }
        #endregion

        /// <summary>
        /// Raised after every base update; each GeneralFields instance subscribes to it in its
        /// constructor.
        /// </summary>
        public event EventHandler<UpdateModelEventArgs> updateModel;

        /// <summary>
        /// True when pf is the very Calculation field object, because the casts to object force a
        /// reference comparison. For types other than SpecialMesh that field is null, so only a
        /// null argument matches.
        /// </summary>
        public bool IsCalculation(PropertiesField pf)
        {
            return (object)pf == (object)this.General.Calculation;
        }

        [SuppressMessage("StyleCop.CSharp.SpacingRules", "SA1010:OpeningSquareBracketsMustBeSpacedCorrectly", Justification = "Generated expression")]
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            // The base method runs and returns before subscribers are notified with the same
            // reason.
            base.UpdateModel(updateReason);
            // With no subscriber the event is null and nothing is raised.
            if (this.updateModel != null)
            {
                this.updateModel(this, new UpdateModelEventArgs
                {
                    UpdateReason = updateReason
                });
            }
        }

        /// <summary>
        /// No member shown changes the mesh type later, so the set of fields stays fixed for the
        /// model's lifetime.
        /// </summary>
        public MeshPropertyModel(MeshAdminData meshAdminData, MeshType meshType)
            : base()
        {
            this.InitFields(meshAdminData, meshType);
        }

        /// <summary>
        /// Adds the root category, then builds each section in this order through one builder bound
        /// to this model. General, Weights, LapLengths and Cost are built for every type; the
        /// remaining sections are built only for SpecialMesh and DesignedMesh, matching the checks
        /// in the copy methods.
        /// </summary>
        private void InitFields(MeshAdminData meshAdminData, MeshType meshType)
        {
            this._meshType = meshType;

            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);

            builder.RootCategory(Strings.Mesh, Strings.Mesh);

            this.General = new GeneralFields(builder, meshAdminData, this._meshType);

            if (this._meshType == MeshType.SpecialMesh || this._meshType == MeshType.DesignedMesh)
            {
                this.MeshMeasurements = new MeasurementsFields(builder, meshAdminData);
                this.CrossSections = new CrossSectionsFields(builder);
            }

            this.Weights = new WeightsFields(builder);
            this.LapLengths = new LapLengthsFields(builder);

            if (this._meshType == MeshType.SpecialMesh || this._meshType == MeshType.DesignedMesh)
            {
                this.Wires = new WiresFields(builder, meshAdminData, this._meshType);
                this.OutsideWires = new OutsideWiresFields(builder, this._meshType);
                this.AdditionalDefinitions = new AdditionalDefinitionsFields(builder);
            }

            this.Cost = new CostFields(builder);
        }

        /// <summary>
        /// A null object is ignored, and any object that is not MeshData makes the cast throw.
        /// </summary>
        public override void FromModelToObject(Object coreObject)
        {
            if (coreObject == null)
            {
                return;
            }

            MeshData dataObject = (MeshData)coreObject;

            if (this._meshType == MeshType.SpecialMesh || this._meshType == MeshType.DesignedMesh)
            {
                dataObject.General.WeightM = this.Weights.PerMesh.Value;
                dataObject.General.Weight = this.Weights.PerSquareMeter.Value;

                dataObject.General.MainReinforceValue = this.CrossSections.CrossSectionLongitudinal.Value;
                dataObject.General.AuxReinforceValue = this.CrossSections.CrossSectionTransverse.Value;
            }

            // The sections that every type has are copied first, then the type-specific ones under
            // the same check used when they were built.
            this.General.FromModelToObject(dataObject);

            this.Weights.FromModelToObject(dataObject);

            this.LapLengths.FromModelToObject(dataObject);

            this.Cost.FromModelToObject(dataObject);

            if (this._meshType == MeshType.SpecialMesh || this._meshType == MeshType.DesignedMesh)
            {
                this.MeshMeasurements.FromModelToObject(dataObject);
                this.CrossSections.FromModelToObject(dataObject);
                this.Wires.FromModelToObject(dataObject);
                this.OutsideWires.FromModelToObject(dataObject);
                this.AdditionalDefinitions.FromModelToObject(dataObject);
            }
        }

        /// <summary>
        /// Loads the data object into the grid and skips null. General runs first, which also
        /// refreshes the steel-grade options.
        /// </summary>
        public override void FromObjectToModel(Object coreObject)
        {
            if (coreObject == null)
            {
                return;
            }

            MeshData dataObject = (MeshData)coreObject;

            this.General.FromObjectToModel(dataObject);

            this.Weights.FromObjectToModel(dataObject);

            this.LapLengths.FromObjectToModel(dataObject);

            this.Cost.FromObjectToModel(dataObject);

            if (this._meshType == MeshType.SpecialMesh || this._meshType == MeshType.DesignedMesh)
            {
                this.MeshMeasurements.FromObjectToModel(dataObject);
                this.CrossSections.FromObjectToModel(dataObject);
                this.Wires.FromObjectToModel(dataObject);
                this.OutsideWires.FromObjectToModel(dataObject);
                // Must follow OutsideWires.FromObjectToModel, because it reads the loaded border
                // counts to set the border-diameter ranges.
                this.OutsideWires.NewRanges();
                this.AdditionalDefinitions.FromObjectToModel(dataObject);
            }
        }
    }
}
