/*
 * Edits input-unit settings through a properties dialog: a reinforcement group plus five
 * categories, each holding a geometry-values and a spot-elevations list field with the same seven
 * options. The constructor registers every field with a builder under its root category, and the
 * builder fills the public fields through out parameters. The nested value mapper copies stored
 * settings into the model before the dialog opens and writes them back afterwards, mapping each
 * list field to index 0 or 1 of a named entry. ShowDialog runs this sequence and writes back only
 * when the dialog ends with OK.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using System.Collections.Generic;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    class InputUnitsModel
        : StrakonPropertiesModel
    {
        // set options:
        private static ListFieldOptions<string> SetOptions()
        {
            // Each call builds a new options object, so no two list fields share one; every entry
            // passes a label, null and a code string from "1" to "7" to the collection's Add, and
            // the last label comes from InputUnitsStrings rather than a literal.
            ListFieldOptions<string> options = new ListFieldOptions<string>
            {
                { "m",                      null, "1"},
                { "cm",                     null, "2"},
                { "mm",                     null, "3"},
                { "inch",                   null, "4"},
                { "foot",                   null, "5"},
                { "yard",                   null, "6"},
                { InputUnitsStrings.Toolbar,null, "7"}
            }; 

            return options;
        }


        // fields: 

        public StrakonReinforcementInputUnitsFields Reinforcement;

        /// <summary>
        /// The container is created in its initializer, which runs before the constructor body, so
        /// InitFields can write into its fields through out parameters; without it those calls
        /// would fail on a null container.
        /// </summary>
        public Additional_ProgramsFields AdditionalPrograms = new Additional_ProgramsFields();
        public class Additional_ProgramsFields
        {
            public ListField<string> GeometryValues;
            public ListField<string> SpotElevations;
        }

        public MacrosFields Macros = new MacrosFields();
        public class MacrosFields
        {
            public ListField<string> GeometryValues;
            public ListField<string> SpotElevations;
        }
        
        public Built_In_PartsFields BuiltInParts = new Built_In_PartsFields();
        public class Built_In_PartsFields
        {
            public ListField<string> GeometryValues;
            public ListField<string> SpotElevations;
        }

        public Element_MeshFields ElementMesh = new Element_MeshFields();
        public class Element_MeshFields
        {
            public ListField<string> GeometryValues;
            public ListField<string> SpotElevations;
        }

        public Wall_FittingsFields WallFittings = new Wall_FittingsFields();
        public class Wall_FittingsFields
        {
            public ListField<string> GeometryValues;
            public ListField<string> SpotElevations;
        }


        public InputUnitsModel()
        {
            // The builder is bound to this model, and every field is created during construction,
            // so a new model is complete before a mapper is attached to it.
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
            InitFields(builder);
        }

        /// <summary>
        /// Categories and fields are registered in the order written, and each ListField call
        /// follows the RootCategory it belongs under.
        /// </summary>
        private void InitFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(InputUnitsStrings.Reinforcement);
                    // Reinforcement is assigned only here, and the value mapper's constructor
                    // reads it, so it must not move out of construction.
                    builder.StrakonReinforcementInputUnitsFields(out Reinforcement);

            builder.RootCategory(InputUnitsStrings.AdditionalPrograms);
                    // SetOptions is called again for each field instead of sharing one options
                    // object.
                    builder.ListField(out AdditionalPrograms.GeometryValues           , InputUnitsStrings. AddGeometryValues, InputUnitsStrings. AddGeometryValuesHelp, SetOptions());
                    builder.ListField(out AdditionalPrograms.SpotElevations           , InputUnitsStrings.AddSpotElevations, InputUnitsStrings.AddSpotElevationsHelp, SetOptions());

            builder.RootCategory(InputUnitsStrings.Macros);
                    builder.ListField(out Macros.GeometryValues          , InputUnitsStrings.MGeometryValues     , InputUnitsStrings.MGeometryValuesHelp, SetOptions());
                    builder.ListField(out Macros.SpotElevations          , InputUnitsStrings.MSpotElevations     , InputUnitsStrings.MSpotElevationsHelp, SetOptions());

            builder.RootCategory(InputUnitsStrings.BuiltInPartsFields);
                    builder.ListField(out BuiltInParts.GeometryValues          , InputUnitsStrings.BGeometryValues    , InputUnitsStrings.BGeometryValuesHelp, SetOptions());
                    builder.ListField(out BuiltInParts.SpotElevations          , InputUnitsStrings.BSpotElevations    , InputUnitsStrings.BSpotElevationsHelp, SetOptions());

            builder.RootCategory(InputUnitsStrings.ElementMesh);
                    builder.ListField(out ElementMesh.GeometryValues          , InputUnitsStrings.ElGeometryValues   , InputUnitsStrings.ElGeometryValuesHelp, SetOptions());
                    builder.ListField(out ElementMesh.SpotElevations          , InputUnitsStrings.ElSpotElevations   , InputUnitsStrings.ElSpotElevationsHelp, SetOptions());

            builder.RootCategory(InputUnitsStrings.WallFittings);
                    builder.ListField(out WallFittings.GeometryValues         , InputUnitsStrings.WGeometryValues    , InputUnitsStrings.WGeometryValuesHelp, SetOptions());
                    builder.ListField(out WallFittings.SpotElevations         , InputUnitsStrings.WSpotElevations    , InputUnitsStrings.WSpotElevationsHelp, SetOptions());
        }


        // values mapper: 
        public class InputUnitsValueMapper
            : StrakonValueMapper
        {
            readonly InputUnitsModel _model;

            /// <summary>
            /// Reinforcement values are handled by this separate mapper rather than by GetMappings.
            /// </summary>
            StrakonReinforcementInputUnitsValueMapper _inputUnitsValueMapper;

            public InputUnitsValueMapper(InputUnitsModel model)
            {
                _model = model;
                // Needs a fully constructed model, because Reinforcement is null until InitFields
                // has run.
                _inputUnitsValueMapper = new StrakonReinforcementInputUnitsValueMapper(_model.Reinforcement);
            }

            public override void GetValues()
            {
                // Loading runs base mappings first and the reinforcement mapper second.
                base.GetValues();
                _inputUnitsValueMapper.GetValues();
            }

            public override void PutValues()
            {
                // Storing runs in the reverse order: the reinforcement mapper first, then the base
                // mappings.
                _inputUnitsValueMapper.PutValues();
                base.PutValues();
            }

            protected override IEnumerable<IValueMapping> GetMappings()
            {
                // Each category uses one named entry, index 0 for geometry values and index 1 for
                // spot elevations; for example, Macros.SpotElevations goes to "MAK_DIM_EG" index
                // 1.
                yield return Mapping(_model.AdditionalPrograms.GeometryValues           , StrasysVor("INT*2__VORBELEGUNGEN", "ZUS_DIM_EG", 0, "2"));
                yield return Mapping(_model.AdditionalPrograms.SpotElevations           , StrasysVor("INT*2__VORBELEGUNGEN", "ZUS_DIM_EG", 1, "2"));
                yield return Mapping(_model.Macros.GeometryValues                       , StrasysVor("INT*2__VORBELEGUNGEN", "MAK_DIM_EG", 0, "2"));
                yield return Mapping(_model.Macros.SpotElevations                       , StrasysVor("INT*2__VORBELEGUNGEN", "MAK_DIM_EG", 1, "2"));
                yield return Mapping(_model.BuiltInParts.GeometryValues                 , StrasysVor("INT*2__VORBELEGUNGEN", "EBT_DIM_EG", 0, "2"));
                yield return Mapping(_model.BuiltInParts.SpotElevations                 , StrasysVor("INT*2__VORBELEGUNGEN", "EBT_DIM_EG", 1, "2"));
                yield return Mapping(_model.ElementMesh.GeometryValues                  , StrasysVor("INT*2__VORBELEGUNGEN", "ELE_DIM_EG", 0, "2"));
                yield return Mapping(_model.ElementMesh.SpotElevations                  , StrasysVor("INT*2__VORBELEGUNGEN", "ELE_DIM_EG", 1, "2"));
                yield return Mapping(_model.WallFittings.GeometryValues                 , StrasysVor("INT*2__VORBELEGUNGEN", "WEB_DIM_EG", 0, "2"));
                yield return Mapping(_model.WallFittings.SpotElevations                 , StrasysVor("INT*2__VORBELEGUNGEN", "WEB_DIM_EG", 1, "2"));                    
            }
        }

        /// <summary>
        /// Returns true only when the user confirms with OK and the values have been written back.
        /// </summary>
        public static bool ShowDialog()
        {
            InputUnitsModel model = new InputUnitsModel();
            InputUnitsValueMapper mapper = new InputUnitsValueMapper(model);
            // Values are loaded before the dialog opens, so it shows the current settings.
            mapper.GetValues();
            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure,
                                                   model,
                                                   InputUnitsStrings.DialogName,
                                                   "InputUnitDialog",
                                                   false) == System.Windows.Forms.DialogResult.OK)
            {
                // On any result other than OK this is skipped, so edits made in the dialog are
                // dropped and nothing is stored.
                mapper.PutValues();
                return true;
            }
            return false;
        }

    }
}
