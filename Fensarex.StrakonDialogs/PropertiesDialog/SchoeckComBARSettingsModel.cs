/*
 * Property-dialog model for the ComBAR anchor settings, with three categories of number and flag
 * fields built at construction. ShowDialog copies a SchoeckComBARData into the fields, shows the
 * dialog, and copies the fields back only when the user confirms. Calculate works on the data
 * object directly. It loads the generator, passes the laying rules as floats, and converts the
 * slab outlines and opening lines to PointF and RectangleF. It then appends the returned anchor
 * positions to ThermoAnchors. The geometry widths and flags are edited in the dialog, but
 * Calculate does not pass them on.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Util;
using System.Drawing;
using System.Drawing.Design;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Geometry2D = Fensarex.StrakonInterfaces.Geometry2D;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class SchoeckComBARSettingsModel : StrakonPropertiesModel
    {
        /// <summary>
        /// The field references inside are null until InitFields assigns them through the builder's
        /// out parameters.
        /// </summary>
        public LayingRulesFields LayingRules = new LayingRulesFields();

        public class LayingRulesFields
        {
            public NumberField GridX;
            public NumberField GridY;
            public NumberField MinCoverX;
            public NumberField MinCoverY;
            public NumberField MinDist2OpeningX;
            public NumberField MinDist2OpeningY;
            public NumberField MaxDist2Opening;
        }

        public GeometryFields Geometry = new GeometryFields();

        public class GeometryFields
        {
            public NumberField WidthWall;
            public NumberField WidthInnerSlab;
            public NumberField WidthOuterSlab;
        }

        public MiscFields Misc = new MiscFields();

        public class MiscFields
        {
            public BoolField IdenticalSlabs;
            public BoolField ItemSymbol;
        }

        public SchoeckComBARSettingsModel()
        {
            // Every NumberField and BoolField is created here. GetFieldValues and SetFieldValues
            // dereference them and therefore rely on this call.
            InitFields();
        }

        private void InitFields()
        {
            // One builder serves all three categories, and they are declared in the order of the
            // calls below.
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
            InitLayingRulesFields(builder);
            InitGeometryFields(builder);
            InitMiscFields(builder);
        }

        void InitLayingRulesFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(Strings.LayingRules, SchoeckComBARSettingsStrings.LayingRulesHelp);

            // The grid allows 20 to 1200 cm in X and 20 to 600 cm in Y, with one decimal. The
            // cover and opening-distance bounds below stop at 1180 and 580, which is each grid
            // maximum less 20.
            builder.NumberField(out LayingRules.GridX, SchoeckComBARSettingsStrings.GridX, SchoeckComBARSettingsStrings.GridXHelp)
                .WithUnit(Unit.Centimeter)
                .WithRange(20, 1200)
                .WithDecimalPlaces(1);

            builder.NumberField(out LayingRules.GridY, SchoeckComBARSettingsStrings.GridY, SchoeckComBARSettingsStrings.GridYHelp)
                .WithUnit(Unit.Centimeter)
                .WithRange(20, 600)
                .WithDecimalPlaces(1);

            builder.NumberField(out LayingRules.MinCoverX, SchoeckComBARSettingsStrings.MinCoverX, SchoeckComBARSettingsStrings.MinCoverXHelp)
                .WithUnit(Unit.Centimeter)
                .WithRange(10, 1180)
                .WithDecimalPlaces(1);

            builder.NumberField(out LayingRules.MinCoverY, SchoeckComBARSettingsStrings.MinCoverY, SchoeckComBARSettingsStrings.MinCoverYHelp)
                .WithUnit(Unit.Centimeter)
                .WithRange(10, 580)
                .WithDecimalPlaces(1);

            builder.NumberField(out LayingRules.MinDist2OpeningX, SchoeckComBARSettingsStrings.MinDist2OpeningX, SchoeckComBARSettingsStrings.MinDist2OpeningXHelp)
                .WithUnit(Unit.Centimeter)
                .WithRange(10, 1180)
                .WithDecimalPlaces(1);

            builder.NumberField(out LayingRules.MinDist2OpeningY, SchoeckComBARSettingsStrings.MinDist2OpeningY, SchoeckComBARSettingsStrings.MinDist2OpeningYHelp)
                .WithUnit(Unit.Centimeter)
                .WithRange(10, 580)
                .WithDecimalPlaces(1);

            builder.NumberField(out LayingRules.MaxDist2Opening, SchoeckComBARSettingsStrings.MaxDist2Opening, SchoeckComBARSettingsStrings.MaxDist2OpeningHelp)
                .WithUnit(Unit.Centimeter)
                .WithRange(10, 1180)
                .WithDecimalPlaces(1);
        }

        void InitGeometryFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(Strings.Geometry, SchoeckComBARSettingsStrings.GeometryHelp);

            // The three widths accept 0 to 100 cm, so zero is a valid entry.
            builder.NumberField(out Geometry.WidthWall, SchoeckComBARSettingsStrings.WidthWall, SchoeckComBARSettingsStrings.WidthWallHelp)
                .WithUnit(Unit.Centimeter)
                .WithRange(0, 100)
                .WithDecimalPlaces(1);

            builder.NumberField(out Geometry.WidthInnerSlab, SchoeckComBARSettingsStrings.WidthInnerSlab, SchoeckComBARSettingsStrings.WidthInnerSlabHelp)
                .WithUnit(Unit.Centimeter)
                .WithRange(0, 100)
                .WithDecimalPlaces(1);

            builder.NumberField(out Geometry.WidthOuterSlab, SchoeckComBARSettingsStrings.WidthOuterSlab, SchoeckComBARSettingsStrings.WidthOuterSlabHelp)
                .WithUnit(Unit.Centimeter)
                .WithRange(0, 100)
                .WithDecimalPlaces(1);
        }

        void InitMiscFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(Strings.Misc, SchoeckComBARSettingsStrings.MiscHelp);
            builder.BoolField(out Misc.IdenticalSlabs, SchoeckComBARSettingsStrings.IdenticalSlabs, SchoeckComBARSettingsStrings.IdenticalSlabsHelp);
            builder.BoolField(out Misc.ItemSymbol, SchoeckComBARSettingsStrings.ItemSymbol, SchoeckComBARSettingsStrings.ItemSymbolHelp);
        }

        /// <summary>
        /// Left empty, so no field recomputes or changes visibility when another field changes.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
        }

        /// <summary>
        /// Copies the dialog fields into the data object. It must list the same members as
        /// SetFieldValues, or a value edited in the dialog is lost or overwritten.
        /// </summary>
        void GetFieldValues(SchoeckComBARData data)
        {
            data.GridX = this.LayingRules.GridX.Value;
            data.GridY = this.LayingRules.GridY.Value;
            data.MinCoverX = this.LayingRules.MinCoverX.Value;
            data.MinCoverY = this.LayingRules.MinCoverY.Value;
            data.MinDist2OpeningX = this.LayingRules.MinDist2OpeningX.Value;
            data.MinDist2OpeningY = this.LayingRules.MinDist2OpeningY.Value;
            data.MaxDist2Opening = this.LayingRules.MaxDist2Opening.Value;
            data.WidthWall = this.Geometry.WidthWall.Value;
            data.WidthInnerSlab = this.Geometry.WidthInnerSlab.Value;
            data.WidthOuterSlab = this.Geometry.WidthOuterSlab.Value;
            data.IdenticalSlabs = this.Misc.IdenticalSlabs.Value;
            data.ItemSymbol = this.Misc.ItemSymbol.Value;

        }

        void SetFieldValues(SchoeckComBARData data)
        {
            this.LayingRules.GridX.Value = data.GridX;
            this.LayingRules.GridY.Value = data.GridY;
            this.LayingRules.MinCoverX.Value = data.MinCoverX;
            this.LayingRules.MinCoverY.Value = data.MinCoverY;
            this.LayingRules.MinDist2OpeningX.Value = data.MinDist2OpeningX;
            this.LayingRules.MinDist2OpeningY.Value = data.MinDist2OpeningY;
            this.LayingRules.MaxDist2Opening.Value = data.MaxDist2Opening;
            this.Geometry.WidthWall.Value = data.WidthWall;
            this.Geometry.WidthInnerSlab.Value = data.WidthInnerSlab;
            this.Geometry.WidthOuterSlab.Value = data.WidthOuterSlab;
            this.Misc.IdenticalSlabs.Value = data.IdenticalSlabs;
            this.Misc.ItemSymbol.Value = data.ItemSymbol;
        }

        /// <summary>
        /// The passed object is filled into the model before display and is written back only on
        /// DialogResult.OK. On cancel it stays untouched and the method returns false.
        /// </summary>
        static public bool ShowDialog(SchoeckComBARData SchoeckComBARData)
        {
            var model = new SchoeckComBARSettingsModel();
            model.SetFieldValues(SchoeckComBARData);

            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model,
                Strings.SchoeckComBARSettingsDialog, "SchoeckComBARSettingsDialog", false) == System.Windows.Forms.DialogResult.OK)
            {
                model.GetFieldValues(SchoeckComBARData);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false only when the module cannot be loaded. Otherwise it mutates the data's
        /// ThermoAnchors and returns true.
        /// </summary>
        public static bool Calculate(SchoeckComBARData SchoeckComBARData)
        {
            if(!SchoeckAnkerGenerator.Initialize())
                return false;
            // These setters go through the generator type resolved in Initialize, so they must
            // follow the call above. Each value is narrowed to float to match the generator's
            // properties.
            SchoeckAnkerGenerator.RastX = (float)SchoeckComBARData.GridX;
            SchoeckAnkerGenerator.RastY = (float)SchoeckComBARData.GridY;
            SchoeckAnkerGenerator.MinRandAbstandX = (float)SchoeckComBARData.MinCoverX;
            SchoeckAnkerGenerator.MinRandAbstandY = (float)SchoeckComBARData.MinCoverY;
            SchoeckAnkerGenerator.MinOeffnRandAbstandX = (float)SchoeckComBARData.MinDist2OpeningX;
            SchoeckAnkerGenerator.MinOeffnRandAbstandY = (float)SchoeckComBARData.MinDist2OpeningY;
            SchoeckAnkerGenerator.MaxOeffnRandAbstand = (float)SchoeckComBARData.MaxDist2Opening;

            //convert from Strakon wrapper list to List<PointF>
            List<PointF> p = new List<PointF>();
            // Copies the inner slab's vertices in order, narrowing each coordinate to float.
            for (int i=0; i<SchoeckComBARData.InnerSlab.Vertex.Count; i++)
            {
                p.Add(new PointF((float)SchoeckComBARData.InnerSlab.Vertex[i].X,
                    (float)SchoeckComBARData.InnerSlab.Vertex[i].Y));
            }
            List<PointF> p2 = new List<PointF>();
            for (int i = 0; i < SchoeckComBARData.OuterSlab.Vertex.Count; i++)
            {
                p2.Add(new PointF((float)SchoeckComBARData.OuterSlab.Vertex[i].X,
                    (float)SchoeckComBARData.OuterSlab.Vertex[i].Y));
            }

            // The inner slab must exist before the opening loop, because AddRectOpening adds to
            // that object.
            SchoeckAnkerGenerator.CreateInnerSlab(p.ToArray());
            SchoeckAnkerGenerator.CreateOuterSlab(p2.ToArray());

            for (int i = 0; i < SchoeckComBARData.Openings.Lines.Count; i++)
            {
                // Each opening line is read as a rectangle, with its start point as the corner and
                // end minus start as the size. A start of (100,50) and an end of (220,260) give
                // RectangleF(100,50,120,210). If the end lies left of or below the start, the
                // width or height is negative.
                SchoeckAnkerGenerator.AddRectOpening(
                    new RectangleF((float)SchoeckComBARData.Openings.Lines[i].StartPoint.X,
                    (float)SchoeckComBARData.Openings.Lines[i].StartPoint.Y,
                    (float)(SchoeckComBARData.Openings.Lines[i].EndPoint.X - SchoeckComBARData.Openings.Lines[i].StartPoint.X),
                    (float)(SchoeckComBARData.Openings.Lines[i].EndPoint.Y - SchoeckComBARData.Openings.Lines[i].StartPoint.Y)));
            }

            PointF[] ps = SchoeckAnkerGenerator.GetAnkerPosition();

            // ToList copies the existing anchors, so earlier positions are kept and the generated
            // ones are appended after them.
            List<Geometry2D.Point2D> points = SchoeckComBARData.ThermoAnchors.Vertex.ToList();
            foreach (PointF pf in ps)
            {
                Geometry2D.Point2D p1 = new Geometry2D.Point2D();
                p1.X = pf.X;
                p1.Y = pf.Y;
                points.Add(p1);
            }

            // The whole Vertex list is replaced by the combined list, rather than being changed in
            // place.
            SchoeckComBARData.ThermoAnchors.Vertex = points;
            return true;
        }

    }
}
