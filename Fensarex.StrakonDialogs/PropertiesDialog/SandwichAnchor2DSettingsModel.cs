/*
 * Shows a properties dialog for 2D sandwich anchor settings of one producer and moves its values
 * between stored settings and the dialog fields. The constructor creates the fields through a
 * builder, which writes them into nested holder classes grouped under four root categories.
 * ShowDialog then wraps the model in a value mapper, loads the stored values, shows the dialog and
 * writes the fields back only when it closes with OK. The mapper reads the producer chosen at
 * construction and uses it as the prefix of every stored key.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class SandwichAnchor2DSettingsModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Pfeifer starts at 2, so Philipp is 3; these are the same numbers the two names carry in
        /// the 3D settings enum.
        /// </summary>
        public enum Producer
        {
            Pfeifer = 2,
            Philipp,
        }
        private Producer _producer;

        /// <summary>
        /// The holder classes only group field references, which stay null until InitFields assigns
        /// them through the builder's out parameters; the mapper reads them, so it must be built
        /// after the model's constructor has run.
        /// </summary>
        public class PathsFields
        {
            public OpenFileDialogField PathOfMeasurementProgram;
        }
        PathsFields Paths = new PathsFields();
        public class GeometryFields
        {
            public NumberField ThickWall;
            public NumberField ThickBearingPanel;
            public NumberField ThickFacadePanel;
        }
        GeometryFields Geometry = new GeometryFields();
        public class MaterialFields
        {
            public StrakonMaterialField BearingPanel;
            public StrakonMaterialField FacadePanel;
        }
        MaterialFields Material = new MaterialFields();
        public class OtherFields
        {
            public BoolField IdenticalPlates;
            public BoolField PlaceItemTexts;
        }
        OtherFields Other = new OtherFields();

        public SandwichAnchor2DSettingsModel(Producer producer)
        {
            _producer = producer;
            InitFields();
        }

        private void InitFields()
        {
            var builder = new StrakonPropertiesModelBuilder(this);

            builder.RootCategory(SandwichAnchor2DSettingsStrings.Paths);
            builder.OpenFileDialogField(out Paths.PathOfMeasurementProgram,
                SandwichAnchor2DSettingsStrings.PathOfMeasurementProgram,
                SandwichAnchor2DSettingsStrings.PathOfMeasurementProgramHelp,
                SandwichAnchor2DSettingsStrings.PathOfMeasurementProgramFilter, "", true);

            builder.RootCategory(SandwichAnchor2DSettingsStrings.Geometry);
            // All three thickness fields are shown in centimetres, and the mapper stores them with
            // the Number converter.
            builder.NumberField(out Geometry.ThickWall,
                SandwichAnchor2DSettingsStrings.ThickWall,
                SandwichAnchor2DSettingsStrings.ThickWallHelp).WithUnit(Fensarex.Util.Unit.Centimeter);
            builder.NumberField(out Geometry.ThickBearingPanel,
                SandwichAnchor2DSettingsStrings.ThickBearingPanel,
                SandwichAnchor2DSettingsStrings.ThickBearingPanelHelp).WithUnit(Fensarex.Util.Unit.Centimeter);
            builder.NumberField(out Geometry.ThickFacadePanel,
                SandwichAnchor2DSettingsStrings.ThickFacadePanel,
                SandwichAnchor2DSettingsStrings.ThickFacadePanelHelp).WithUnit(Fensarex.Util.Unit.Centimeter);

            builder.RootCategory(SandwichAnchor2DSettingsStrings.Material);
            builder.StrakonMaterialField(out Material.BearingPanel,
                SandwichAnchor2DSettingsStrings.BearingPanelMaterial,
                SandwichAnchor2DSettingsStrings.BearingPanelMaterialHelp);
            builder.StrakonMaterialField(out Material.FacadePanel,
                SandwichAnchor2DSettingsStrings.FacadePanelMaterial,
                SandwichAnchor2DSettingsStrings.FacadePanelMaterialHelp);

            builder.RootCategory(SandwichAnchor2DSettingsStrings.Other);
            builder.BoolField(out Other.IdenticalPlates,
                SandwichAnchor2DSettingsStrings.IdenticalPlates,
                SandwichAnchor2DSettingsStrings.IdenticalPlatesHelp);
            builder.BoolField(out Other.PlaceItemTexts,
                SandwichAnchor2DSettingsStrings.PlaceItemTexts,
                SandwichAnchor2DSettingsStrings.PlaceItemTextsHelp);
        }

        /// <summary>
        /// Returns true only when the dialog closed with OK, after PutValues has written the fields
        /// back; for any other result PutValues is not called and false is returned.
        /// </summary>
        public static bool ShowDialog(Producer producer)
        {
            var model = new SandwichAnchor2DSettingsModel(producer);
            var mapper = new SandwichAnchor2DSettingsValueMapper(model);
            mapper.GetValues();
            // The producer name fills the title placeholder, so Producer.Philipp gives "Philipp".
            // A null name from GetProducerName is formatted as empty text by string.Format.
            var res = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model,
                string.Format(SandwichAnchor2DSettingsStrings.SandwichAnchor2DSettingsFor, GetProducerName(producer)), "SandwichAnchor2DSettings");
            if (res == DialogResult.OK)
            {
                mapper.PutValues();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns null for any value the enum does not name, such as (Producer)0. In this file the
        /// returned names match the mapper's key prefixes.
        /// </summary>
        static string GetProducerName(Producer producer)
        {
            switch (producer)
            {
                case Producer.Philipp: return "Philipp";
                case Producer.Pfeifer: return "Pfeifer";
            }
            return null;
        }

        /// <summary>
        /// This is what maps the dialog model to the values in the producer param file, and back.
        /// </summary>
        public class SandwichAnchor2DSettingsValueMapper : StrakonValueMapper
        {
            private readonly SandwichAnchor2DSettingsModel _model;
            string _producerPrefix;

            /// <summary>
            /// The prefix stays empty for an unnamed producer value, so the keys then start with an
            /// underscore, for example "_Wanddicke".
            /// </summary>
            public SandwichAnchor2DSettingsValueMapper(SandwichAnchor2DSettingsModel model)
            {
                _model = model;
                _producerPrefix = "";
                switch (model._producer)
                {
                    case Producer.Pfeifer:
                        _producerPrefix = "Pfeifer"; break;
                    case Producer.Philipp:
                        _producerPrefix = "Philipp"; break;
                }
            }

            /// <summary>
            /// Each mapping ties a model field to an entry whose key is the producer prefix plus a
            /// fixed suffix, so Pfeifer gives "Pfeifer_Wanddicke". Each entry also has a type tag,
            /// a third string argument and a converter. Because this is an iterator, the fields are
            /// read only when the mappings are enumerated.
            /// </summary>
            protected override IEnumerable<IValueMapping> GetMappings()
            {
                // The path and material keys end in _2D. This keeps them apart from the 3D
                // settings keys, which use the same Pfeifer and Philipp prefixes.
                yield return Mapping(_model.Paths.PathOfMeasurementProgram, StrasysVor("CHR__VAL", _producerPrefix + "_Bemessungsprogramm_2D", ""), QuotedString);
                yield return Mapping(_model.Geometry.ThickWall, StrasysVor("R*4__VAL", _producerPrefix + "_Wanddicke", "0.0"), Number);
                yield return Mapping(_model.Geometry.ThickBearingPanel, StrasysVor("R*4__VAL", _producerPrefix + "_Tragschalendicke", "0.0"), Number);
                yield return Mapping(_model.Geometry.ThickFacadePanel, StrasysVor("R*4__VAL", _producerPrefix + "_Vorsatzschalendicke", "0.0"), Number);
                yield return Mapping(_model.Material.BearingPanel, StrasysVor("I*2__VAL", _producerPrefix + "_Material_Tragschale_2D", "1"), IntNumber);
                yield return Mapping(_model.Material.FacadePanel, StrasysVor("I*2__VAL", _producerPrefix + "_Material_Vorsatzschale_2D", "1"), IntNumber);
                yield return Mapping(_model.Other.IdenticalPlates, StrasysVor("L____VAL", _producerPrefix + "_identische_Platten", "0"), BoolTo10);
                yield return Mapping(_model.Other.PlaceItemTexts, StrasysVor("L____VAL", _producerPrefix + "_Positionstexte_einbauen", "0"), BoolTo10);
            }
        }
    }
}
