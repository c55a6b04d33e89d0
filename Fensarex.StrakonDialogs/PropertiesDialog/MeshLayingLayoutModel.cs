/*
 * Edits a list of mesh laying layouts in a properties dialog, with one variant category per
 * layout. ShowDialog builds the model, and InitFields turns each Layout into a VariantData of
 * dialog fields, converting stored size factors to the nearest MeshPieces choice and integer codes
 * to enums. While the dialog runs, UpdateModel re-evaluates which fields are enabled after each
 * change. Only when the user confirms with OK does GetFieldValues write the fields back into the
 * same Layout objects by position, turning pieces into exact fractions, so a cancelled dialog
 * leaves the layouts as they were.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using Fensarex.StrakonDialogs.PropertiesDialog;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.MeshLayingLayout;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Holds the field handles for every variant created through the builder; Variants must be
    /// filled by InitFields before UpdateModel or GetFieldValues runs, since both walk it without a
    /// null check.
    /// </summary>
    public class MeshLayingLayoutModel : StrakonPropertiesModel
    {
        #region Public Fields

        /// <summary>
        /// One entry per layout, in the order of layouts.AllLayouts, so GetFieldValues can pair
        /// each entry with its layout by index.
        /// </summary>
        public List<VariantData> Variants;
        public int[] IndexOfRowGroup = new int[10];

        #endregion Public Fields

        #region Constructors and Destructors

        public MeshLayingLayoutModel()
        {
        }

        #endregion Constructors and Destructors

        #region Enums

        /// <summary>
        /// Values start at 1; SetAttributesForCrossDirection raises stored codes below 1 to
        /// BearingLap, and GetFieldValues writes the numeric value back to CrossLapKind.
        /// </summary>
        public enum KindOfLapCross
        {
            BearingLap = 1,
            DistributionLap,
            NoLap
        }

        /// <summary>
        /// Numeric values are the codes stored in KindOfLastSizeCross and KindOfLastSizeBearing,
        /// cast directly in both directions. Calculate is 0, which setEnableFromValues relies on
        /// for the bearing direction.
        /// </summary>
        public enum KindOfLastSizeRule
        {
            Calculate = 0,
            Pattern,
            Distribution,
            BothKindOfRules,
            Cancel
        }

        /// <summary>
        /// These numbers are used only inside the dialog; layouts receive the fraction from
        /// SetFactorFromMeshPieces rather than these values.
        /// </summary>
        public enum MeshPieces
        {
            QuarterPiece = 1,
            HalfPiece = 2,
            ThreeQuarterPiece = 3,
            FullPiece = 4,
            OneThirdPiece = 6,
            TwoThirdPiece = 5,
            OneSixthPiece = 7
        }

        #endregion Enums

        #region Methods

        private static ListFieldOptions<KindOfLapCross> GetLapCrossOptions()
        {
            ListFieldOptions<KindOfLapCross> ret = new ListFieldOptions<KindOfLapCross>
            {
                { MeshLayingLayoutStrings.BearingLap, null, KindOfLapCross.BearingLap },
                { MeshLayingLayoutStrings.DistributionLap, null, KindOfLapCross.DistributionLap },
                { MeshLayingLayoutStrings.NoLap, null, KindOfLapCross.NoLap }
            };

            return ret;
        }

        /// <summary>
        /// Options run from the largest piece to the smallest. The cross direction offers only
        /// full, three quarter, half and quarter; the bearing direction adds two thirds, one third
        /// and one sixth, matching the pieces GetMeshPiecesFromFactor can return for each
        /// direction.
        /// </summary>
        private static ListFieldOptions<MeshPieces> GetMeshPiecesOptions(bool crossDirection)
        {
            ListFieldOptions<MeshPieces> ret = new ListFieldOptions<MeshPieces>();
            ret.Add(MeshLayingLayoutStrings.FullMesh, null, MeshPieces.FullPiece);
            ret.Add(MeshLayingLayoutStrings.ThreeFoursMesh, null, MeshPieces.ThreeQuarterPiece);
            if (!crossDirection)
            {
                ret.Add(MeshLayingLayoutStrings.TwoThirdMesh, null, MeshPieces.TwoThirdPiece);
            }
            ret.Add(MeshLayingLayoutStrings.HalfMesh, null, MeshPieces.HalfPiece);
            if (!crossDirection)
            {
                ret.Add(MeshLayingLayoutStrings.OneThirdMesh, null, MeshPieces.OneThirdPiece);
            }
            ret.Add(MeshLayingLayoutStrings.QuarterMesh, null, MeshPieces.QuarterPiece);
            if (!crossDirection)
            {
                ret.Add(MeshLayingLayoutStrings.SixthPartMesh, null, MeshPieces.OneSixthPiece);
            }

            return ret;
        }

        /// <summary>
        /// Both directions offer distribution, pattern and both rules. Cross adds a calculated
        /// width and Cancel (no rest mesh), while bearing adds a calculated length, so Cancel never
        /// appears as a bearing choice.
        /// </summary>
        private static ListFieldOptions<KindOfLastSizeRule> GetLastSizeOptions(bool crossDirection)
        {
            ListFieldOptions<KindOfLastSizeRule> ret = new ListFieldOptions<KindOfLastSizeRule>();
            ret.Add(MeshLayingLayoutStrings.DistributionRule, null, KindOfLastSizeRule.Distribution);
            ret.Add(MeshLayingLayoutStrings.PatternRule, null, KindOfLastSizeRule.Pattern);
            ret.Add(MeshLayingLayoutStrings.BothRules, null, KindOfLastSizeRule.BothKindOfRules);
            if (crossDirection)
            {
                ret.Add(MeshLayingLayoutStrings.CalculatedWidth, null, KindOfLastSizeRule.Calculate);
                ret.Add(MeshLayingLayoutStrings.NoRestMesh, null, KindOfLastSizeRule.Cancel);
            }
            else
            {
                ret.Add(MeshLayingLayoutStrings.CalculatedLength, null, KindOfLastSizeRule.Calculate);
            }

            return ret;
        }

        /// <summary>
        /// Ten choices, one per start row field built in InitFieldsForBearingDirection; the chosen
        /// number is how many of those rows setEnableFromValues leaves enabled.
        /// </summary>
        private static ListFieldOptions<int> GetGroupOptions()
        {
            ListFieldOptions<int> ret = new ListFieldOptions<int>
            {
                { "1", null, 1 },
                { "2", null, 2 },
                { "3", null, 3 },
                { "4", null, 4 },
                { "5", null, 5 },
                { "6", null, 6 },
                { "7", null, 7 },
                { "8", null, 8 },
                { "9", null, 9 },
                { "10", null, 10 }
            };

            return ret;
        }

        /// <summary>
        /// Maps a stored size factor to a dialog piece by ranges checked in order. For bearing: up
        /// to 0.2 gives one sixth, above 0.2 and below 0.3 a quarter, 0.3 to 0.4 one third, above
        /// 0.4 and below 0.6 a half, 0.6 to 0.7 two thirds, and above 0.7 and below 0.8 three
        /// quarters. For cross, every factor below 0.3 is a quarter. Anything not matched, such as
        /// 0.8 or more, gives FullPiece.
        /// </summary>
        private MeshPieces GetMeshPiecesFromFactor(double factor, bool crossDirection)
        {
            if (!crossDirection && factor <= 0.2)
            {
                return MeshPieces.OneSixthPiece;
            }
            else if ((crossDirection && factor < 0.3) || (factor > 0.2 && factor < 0.3))
            {
                return MeshPieces.QuarterPiece;
            }
            else if (!crossDirection && factor >= 0.3 && factor <= 0.4)
            {
                return MeshPieces.OneThirdPiece;
            }
            else if (factor > 0.4 && factor < 0.6)
            {
                return MeshPieces.HalfPiece;
            }
            else if (!crossDirection && factor >= 0.6 && factor <= 0.7)
            {
                return MeshPieces.TwoThirdPiece;
            }
            else if (factor > 0.7 && factor < 0.8)
            {
                return MeshPieces.ThreeQuarterPiece;
            }
            return MeshPieces.FullPiece;
        }

        /// <summary>
        /// Inverse of GetMeshPiecesFromFactor: returns the exact fraction of a full mesh for the
        /// piece. For example, TwoThirdPiece gives 0.6667, which maps back to TwoThirdPiece on the
        /// next load. Values outside the enum fall back to a full mesh.
        /// </summary>
        private double SetFactorFromMeshPieces(MeshPieces piece, bool crossDirection)
        {
            switch (piece)
            {
                case MeshPieces.OneSixthPiece:
                    return 1 / 6.0;

                case MeshPieces.QuarterPiece:
                    return 1 / 4.0;

                case MeshPieces.OneThirdPiece:
                    return 1 / 3.0;

                case MeshPieces.HalfPiece:
                    return 1 / 2.0;

                case MeshPieces.TwoThirdPiece:
                    return 2 / 3.0;

                case MeshPieces.ThreeQuarterPiece:
                    return 3 / 4.0;

                case MeshPieces.FullPiece:
                    return 1.0;

                default:
                    return 1.0;
            }
        }

        /// <summary>
        /// Copies a layout's cross values into the fields already created by
        /// InitFieldsForCrossDirection, so it must run after that call or data.Cross is null. The
        /// codes are cast to enums without a range check, except the lap kind, where 0 or a
        /// negative code becomes BearingLap.
        /// </summary>
        public void SetAttributesForCrossDirection(VariantData data, Layout layout)
        {
            data.Cross.Lap.Value = (KindOfLapCross)Math.Max(1, layout.CrossLapKind);
            data.Cross.StartWidthDimension.Value = GetMeshPiecesFromFactor(layout.StartWidthRows, true);
            data.Cross.EndWidthDimensionRule.Value = (KindOfLastSizeRule)layout.KindOfLastSizeCross;
            data.Cross.DistributionFactor.Value = layout.LastSizeCross.Arrange;
            data.Cross.WidthPatternRule.Value = GetMeshPiecesFromFactor(layout.LastSizeCross.Pattern, true);
            data.Cross.LapChangeValue.Value = layout.LastSizeCross.MaxChangeLap;
        }

        /// <summary>
        /// Fills the bearing fields and raises the row group count to at least 1. Start rows are
        /// assigned in the order of layout.StartLengthRows, so a layout with more than ten rows
        /// would run past the ten-slot field array and throw.
        /// </summary>
        public void SetAttributesForBearingDirection(VariantData data, Layout layout)
        {
            data.Bearing.GroupUntilRow.Value = Math.Max(1, layout.GroupUntilIndex);
            int ind = 0;
            foreach (var v in layout.StartLengthRows)
            {
                data.Bearing.StartLengthDimensionRow[ind].Value = GetMeshPiecesFromFactor(v.Value, false);
                ind += 1;
            }

            data.Bearing.EndLengthDimensionRule.Value = (KindOfLastSizeRule)layout.KindOfLastSizeBearing;
            data.Bearing.DistributionFactor.Value = layout.LastSizeBearing.Arrange;
            data.Bearing.PatternRule.Value = GetMeshPiecesFromFactor(layout.LastSizeBearing.Pattern, false);
            data.Bearing.LapChangeValue.Value = layout.LastSizeBearing.MaxChangeLap;
        }

        /// <summary>
        /// Writes each variant back into the layout at the same position, pairing them by index
        /// because InitFields built Variants from the same sequence. The Layout objects are
        /// modified in place, and the list is then assigned back to AllLayouts.
        /// </summary>
        public void GetFieldValues(LayoutList layouts)
        {
            List<Layout> a = layouts.AllLayouts.ToList();
            int pos = 0;
            foreach (VariantData v in Variants)
            {
                a[pos].Description = v.Description.Value;
                // Reset to 0 first so an unchecked box stores 0 and a checked one stores 1, the
                // encoding InitFieldsForVariant reads.
                a[pos].SwitchRowConstruction = 0;
                if (v.SwitchRowDirection.Value)
                {
                    a[pos].SwitchRowConstruction = 1;
                }

                a[pos].CrossLapKind = (int)v.Cross.Lap.Value;
                a[pos].StartWidthRows = SetFactorFromMeshPieces(v.Cross.StartWidthDimension.Value, true);
                a[pos].KindOfLastSizeCross = (int)v.Cross.EndWidthDimensionRule.Value;
                a[pos].LastSizeCross.Arrange = v.Cross.DistributionFactor.Value;
                a[pos].LastSizeCross.Pattern = SetFactorFromMeshPieces(v.Cross.WidthPatternRule.Value, true);
                a[pos].LastSizeCross.MaxChangeLap = v.Cross.LapChangeValue.Value;
                a[pos].GroupUntilIndex = v.Bearing.GroupUntilRow.Value;
                int ind = 0;
                // Iterates the layout's own rows, so only as many row fields are read as the
                // layout has rows; a row beyond the tenth would index past the field array.
                foreach (Length length in a[pos].StartLengthRows)
                {
                    length.Value = SetFactorFromMeshPieces(v.Bearing.StartLengthDimensionRow[ind].Value, false);
                    ind += 1;
                }

                a[pos].KindOfLastSizeBearing = (int)v.Bearing.EndLengthDimensionRule.Value;
                a[pos].LastSizeBearing.Arrange = v.Bearing.DistributionFactor.Value;
                a[pos].LastSizeBearing.Pattern = SetFactorFromMeshPieces(v.Bearing.PatternRule.Value, true);
                a[pos].LastSizeBearing.MaxChangeLap = v.Bearing.LapChangeValue.Value;
                pos += 1;
            }

            layouts.AllLayouts = (ListWrapper<Layout>)a;
        }

        /// <summary>
        /// Recomputes the Enabled flags from the current values; it is called once per variant
        /// after loading and again on every change.
        /// </summary>
        public void setEnableFromValues(VariantData data)
        {
            // The cross distribution, pattern and lap change fields apply only when the rest mesh
            // rule is distribution, pattern or both; Cancel and Calculate disable them.
            bool enabled = data.Cross.EndWidthDimensionRule.Value == KindOfLastSizeRule.Cancel ? false : data.Cross.EndWidthDimensionRule.Value == KindOfLastSizeRule.Calculate ? false : true;
            data.Cross.DistributionFactor.Enabled = enabled;
            data.Cross.WidthPatternRule.Enabled = enabled;
            data.Cross.LapChangeValue.Enabled = enabled;
            int i = 0;
            foreach (ListField<MeshPieces> v in data.Bearing.StartLengthDimensionRow)
            {
                // Row i (zero-based) stays enabled while it is below the group count. For example,
                // a count of 3 enables the rows labelled 1 to 3 and disables 4 to 10.
                enabled = i >= data.Bearing.GroupUntilRow.Value ? false : true;
                data.Bearing.StartLengthDimensionRow[i].Enabled = enabled;
                i += 1;
            }

            // Any rule other than Calculate (code 0) enables the bearing rest mesh fields.
            enabled = (uint)data.Bearing.EndLengthDimensionRule.Value > 0u;
            data.Bearing.DistributionFactor.Enabled = enabled;
            data.Bearing.PatternRule.Enabled = enabled;
            data.Bearing.LapChangeValue.Enabled = enabled;
        }

        /// <summary>
        /// Creates the bearing subcategory and its fields in display order; each out argument fills
        /// the matching member of the BearingDirection, including the ten start row slots the
        /// constructor allocated.
        /// </summary>
        public BearingDirection InitFieldsForBearingDirection(StrakonPropertiesModelBuilder builder)
        {
            BearingDirection bModel = new BearingDirection();
            builder.SubCategory(MeshLayingLayoutStrings.BearingDirection);
            builder.ListField(out bModel.GroupUntilRow, MeshLayingLayoutStrings.RowGroups, MeshLayingLayoutStrings.RowGroupsHelp, GetGroupOptions());
            // Each start row label is the base text plus a space and the 1-based row number. It is
            // rebuilt from the base string for every row, so the labels run from 1 to 10 without
            // accumulating earlier numbers.
            string s = MeshLayingLayoutStrings.StartMeshRow;
            int i = 1;
            s = s.Insert(s.Length, " " + i);
            builder.ListField(out bModel.StartLengthDimensionRow[0], s, MeshLayingLayoutStrings.StartMeshLength1Help, GetMeshPiecesOptions(false));
            s = MeshLayingLayoutStrings.StartMeshRow;
            s = s.Insert(s.Length, " " + (i += 1));
            builder.ListField(out bModel.StartLengthDimensionRow[1], s, MeshLayingLayoutStrings.StartMeshLength2Help, GetMeshPiecesOptions(false));
            s = MeshLayingLayoutStrings.StartMeshRow;
            s = s.Insert(s.Length, " " + (i += 1));
            builder.ListField(out bModel.StartLengthDimensionRow[2], s, MeshLayingLayoutStrings.StartMeshLength3Help, GetMeshPiecesOptions(false));
            s = MeshLayingLayoutStrings.StartMeshRow;
            s = s.Insert(s.Length, " " + (i += 1));
            builder.ListField(out bModel.StartLengthDimensionRow[3], s, MeshLayingLayoutStrings.StartMeshLength4Help, GetMeshPiecesOptions(false));
            s = MeshLayingLayoutStrings.StartMeshRow;
            s = s.Insert(s.Length, " " + (i += 1));
            builder.ListField(out bModel.StartLengthDimensionRow[4], s, MeshLayingLayoutStrings.StartMeshLength5Help, GetMeshPiecesOptions(false));
            s = MeshLayingLayoutStrings.StartMeshRow;
            s = s.Insert(s.Length, " " + (i += 1));
            builder.ListField(out bModel.StartLengthDimensionRow[5], s, MeshLayingLayoutStrings.StartMeshLength6Help, GetMeshPiecesOptions(false));
            s = MeshLayingLayoutStrings.StartMeshRow;
            s = s.Insert(s.Length, " " + (i += 1));
            builder.ListField(out bModel.StartLengthDimensionRow[6], s, MeshLayingLayoutStrings.StartMeshLength7Help, GetMeshPiecesOptions(false));
            s = MeshLayingLayoutStrings.StartMeshRow;
            s = s.Insert(s.Length, " " + (i += 1));
            builder.ListField(out bModel.StartLengthDimensionRow[7], s, MeshLayingLayoutStrings.StartMeshLength8Help, GetMeshPiecesOptions(false));
            s = MeshLayingLayoutStrings.StartMeshRow;
            s = s.Insert(s.Length, " " + (i += 1));
            builder.ListField(out bModel.StartLengthDimensionRow[8], s, MeshLayingLayoutStrings.StartMeshLength9Help, GetMeshPiecesOptions(false));
            s = MeshLayingLayoutStrings.StartMeshRow;
            s = s.Insert(s.Length, " " + (i += 1));
            builder.ListField(out bModel.StartLengthDimensionRow[9], s, MeshLayingLayoutStrings.StartMeshLength10Help, GetMeshPiecesOptions(false));
            builder.ListField(out bModel.EndLengthDimensionRule, MeshLayingLayoutStrings.RestMesh, MeshLayingLayoutStrings.RestMeshBearingHelp, GetLastSizeOptions(false));
            // The distribution factor accepts 0.05 to 1.0 with two decimals; the lap change limit
            // is a whole number of centimetres from 0 to 10000.
            builder.NumberField(out bModel.DistributionFactor, MeshLayingLayoutStrings.DistributeLengthFromFactor, MeshLayingLayoutStrings.DistributeLengthFromFactorHelp).WithDecimalPlaces(2).WithRange(0.05, 1.0).WithUnit(Unit.None);
            builder.ListField(out bModel.PatternRule, MeshLayingLayoutStrings.PatternSize, MeshLayingLayoutStrings.PatternSizeBearingHelp, GetMeshPiecesOptions(false));
            builder.NumberField(out bModel.LapChangeValue, MeshLayingLayoutStrings.MaxChangeLapLength, MeshLayingLayoutStrings.MaxChangeLapLengthBearingHelp).WithDecimalPlaces(0).WithRange(0.0, 10000.0).WithUnit(Unit.Centimeter);
            return bModel;
        }

        /// <summary>
        /// Creates the transverse subcategory. It differs from the bearing fields in its
        /// direction-specific option lists, in the lap choice, and in having a single start width
        /// instead of ten start rows.
        /// </summary>
        public CrossDirection InitFieldsForCrossDirection(StrakonPropertiesModelBuilder builder)
        {
            CrossDirection cModel = new CrossDirection();
            builder.SubCategory(MeshLayingLayoutStrings.TransverseDirection);
            builder.ListField(out cModel.Lap, MeshLayingLayoutStrings.Lap, MeshLayingLayoutStrings.LapHelp, GetLapCrossOptions());
            builder.ListField(out cModel.StartWidthDimension, MeshLayingLayoutStrings.StartMesh, MeshLayingLayoutStrings.StartMeshWidthHelp, GetMeshPiecesOptions(true));
            builder.ListField(out cModel.EndWidthDimensionRule, MeshLayingLayoutStrings.RestMesh, MeshLayingLayoutStrings.RestMeshCrossHelp, GetLastSizeOptions(true));
            builder.NumberField(out cModel.DistributionFactor, MeshLayingLayoutStrings.DistributeWidthFromFactor, MeshLayingLayoutStrings.DistributeWidthFromFactorHelp).WithDecimalPlaces(2).WithRange(0.05, 1.0).WithUnit(Unit.None);
            builder.ListField(out cModel.WidthPatternRule, MeshLayingLayoutStrings.PatternSize, MeshLayingLayoutStrings.PatternSizeCrossHelp, GetMeshPiecesOptions(true));
            builder.NumberField(out cModel.LapChangeValue, MeshLayingLayoutStrings.MaxChangeLapLength, MeshLayingLayoutStrings.MaxChangeLapLengthCrossHelp).WithDecimalPlaces(0).WithRange(0.0, 10000.0).WithUnit(Unit.Centimeter);
            return cModel;
        }

        /// <summary>
        /// Builds one root category named by the variant text directly followed by the digits of
        /// indexLayout, with no separator. Each field group is created before its values are set,
        /// because the Set methods write into the fields the builder has just assigned.
        /// </summary>
        public VariantData InitFieldsForVariant(StrakonPropertiesModelBuilder builder, Layout layout, int indexLayout)
        {
            VariantData vModel = new VariantData();

            string s = MeshLayingLayoutStrings.Variant;
            s = s.Insert(s.Length, indexLayout.ToString());

            builder.RootCategory(s).WithHelpImage(HelpImageId.Camera_Functions);
            builder.SubCategory(MeshLayingLayoutStrings.BaseSetting);
            builder.TextField(out vModel.Description, MeshLayingLayoutStrings.Description, MeshLayingLayoutStrings.DescriptionHelp);
            vModel.Description.Value = layout.Description;
            builder.BoolField(out vModel.SwitchRowDirection, MeshLayingLayoutStrings.SwitchRowDirection, MeshLayingLayoutStrings.SwitchRowDirectionHelp);
            // Only a stored value of exactly 1 checks the box; any other value reads as unchecked
            // and is saved back as 0.
            vModel.SwitchRowDirection.Value = (layout.SwitchRowConstruction == 1) ? true : false;
            vModel.Cross = InitFieldsForCrossDirection(builder);
            SetAttributesForCrossDirection(vModel, layout);
            vModel.Bearing = InitFieldsForBearingDirection(builder);
            SetAttributesForBearingDirection(vModel, layout);

            return vModel;
        }

        /// <summary>
        /// Numbers the variants from 1 and sets their initial enabled state before the dialog
        /// opens. Assigning a new list discards any earlier variants, and builder.Model must be a
        /// MeshLayingLayoutModel for the final subscription to succeed.
        /// </summary>
        public void InitFields(StrakonPropertiesModelBuilder builder, LayoutList layouts)
        {
            Variants = new List<VariantData>();
            int i = 1;
            foreach (Layout layout in layouts.AllLayouts)
            {
                VariantData vModel = InitFieldsForVariant(builder, layout, i);
                setEnableFromValues(vModel);
                Variants.Add(vModel);
                i += 1;
            }

            (builder.Model as MeshLayingLayoutModel).ModelUpdated += OnUpdateModel;
        }

        private void OnUpdateModel(object sender, UpdateModelEventArgs e)
        {
        }

        /// <summary>
        /// Calls the base first, then raises ModelUpdated, and refreshes enabled states only for a
        /// Change reason. This way, switching a rest mesh rule or the row group count updates the
        /// dependent fields in all variants.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            base.UpdateModel(updateReason);
            if (ModelUpdated != null)
            {
                ModelUpdated(this, new UpdateModelEventArgs { UpdateReason = updateReason });
            }

            if (updateReason == PropertiesUpdateReason.Change)
            {
                foreach (VariantData data in Variants)
                {
                    setEnableFromValues(data);
                }
            }
        }

        public event EventHandler<UpdateModelEventArgs> ModelUpdated;

        /// <summary>
        /// Runs the whole cycle: builds fields from layouts, shows the dialog, and on OK copies the
        /// values back into layouts. The list is updated through its AllLayouts property rather
        /// than replaced, and any result other than OK returns false without writing.
        /// </summary>
        public static bool ShowDialog(ref LayoutList layouts)
        {
            MeshLayingLayoutModel cModel = new MeshLayingLayoutModel();
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(cModel);
            cModel.InitFields(builder, layouts);

            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, cModel, MeshLayingLayoutStrings.Title, "MeshCvSettingsDialog") == System.Windows.Forms.DialogResult.OK)
            {
                cModel.GetFieldValues(layouts);
                return true;
            }

            return false;
        }

        public static void Test()
        {
        }

        #endregion Methods

        #region Nested Classes

        /// <summary>
        /// Field handles for the transverse direction of one variant, assigned by
        /// InitFieldsForCrossDirection.
        /// </summary>
        public class CrossDirection
        {
            #region Public Fields

            public ListField<KindOfLapCross> Lap;
            public ListField<MeshPieces> StartWidthDimension;
            public ListField<KindOfLastSizeRule> EndWidthDimensionRule;
            public NumberField DistributionFactor;
            public ListField<MeshPieces> WidthPatternRule;
            public NumberField LapChangeValue;

            #endregion Public Fields
        }

        public class BearingDirection
        {
            #region Constructors and Destructors

            /// <summary>
            /// Allocates ten empty slots, matching the ten start rows and the ten group options;
            /// InitFieldsForBearingDirection fills them.
            /// </summary>
            public BearingDirection()
            {
                StartLengthDimensionRow = new ListField<MeshPieces>[10];
            }

            #endregion Constructors and Destructors

            #region Public Fields

            public ListField<int> GroupUntilRow;
            public ListField<MeshPieces>[] StartLengthDimensionRow;
            public ListField<KindOfLastSizeRule> EndLengthDimensionRule;
            public NumberField DistributionFactor;
            public ListField<MeshPieces> PatternRule;
            public NumberField LapChangeValue;

            #endregion Public Fields
        }

        /// <summary>
        /// Dialog fields for one layout; Cross and Bearing stay null until InitFieldsForVariant
        /// creates them.
        /// </summary>
        public class VariantData
        {
            #region Public Fields

            public TextField Description;
            public BoolField SwitchRowDirection;
            public CrossDirection Cross;
            public BearingDirection Bearing;

            #endregion Public Fields
        }

        #endregion Nested Classes
    }
}
