/*
 * Shows a properties dialog for 3D sandwich anchor settings of one producer and moves its values
 * between stored settings and the dialog fields. The constructor creates the fields through the
 * builder under three root categories. ShowDialog builds a value mapper over the model, loads the
 * values, shows the dialog and writes back only on OK. UpdateModel enables the name extension
 * field only while the built-in-parts option is off. The producer drives both the mapper's key
 * prefix and the name extension's default text.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class SandwichAnchor3DSettingsModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Values run from 0 to 4, and Pfeifer and Philipp keep 2 and 3, the same numbers they have
        /// in the 2D settings enum.
        /// </summary>
        public enum Producer
        {
            SPC_nur_XML = 0,
            Halfen = 1,
            Pfeifer,
            Philipp,
            SchoeckComBar,
        }
        private Producer _producer;

        public class GeneralSettingsFields
        {
            public OpenFileDialogField PathToMeasurementProgram;
        }
        GeneralSettingsFields GeneralSettings = new GeneralSettingsFields();
        public class MaterialFields
        {
            public StrakonMaterialField BearingPanel;
            public StrakonMaterialField FacadePanel;
        }
        MaterialFields Material = new MaterialFields();
        public class OtherFields
        {
            public BoolField PlaceBuiltInPartsInFlexComponent;
            public TextField NameExtensionForFinishedComponent;
        }
        OtherFields Other = new OtherFields();

        public SandwichAnchor3DSettingsModel(Producer producer)
        {
            _producer = producer;
            InitFields();
        }

        private void InitFields()
        {
            var builder = new StrakonPropertiesModelBuilder(this);

            builder.RootCategory(SandwichAnchor3DSettingsStrings.GeneralSettings);
            builder.OpenFileDialogField(out GeneralSettings.PathToMeasurementProgram,
                SandwichAnchor3DSettingsStrings.PathToMeasurementProgram,
                SandwichAnchor3DSettingsStrings.PathToMeasurementProgramHelp,
                SandwichAnchor3DSettingsStrings.PathToMeasurementProgramFilter, "", true);

            builder.RootCategory(SandwichAnchor3DSettingsStrings.Material);
            builder.StrakonMaterialField(out Material.BearingPanel,
                SandwichAnchor3DSettingsStrings.BearingPanelMaterial,
                SandwichAnchor3DSettingsStrings.BearingPanelMaterialHelp);
            builder.StrakonMaterialField(out Material.FacadePanel,
                SandwichAnchor3DSettingsStrings.FacadePanelMaterial,
                SandwichAnchor3DSettingsStrings.FacadePanelMaterialHelp);

            builder.RootCategory(SandwichAnchor3DSettingsStrings.Other);
            // The indented text field below this bool field depends on it, because UpdateModel
            // enables or disables that text field from this value.
            builder.BoolField(out Other.PlaceBuiltInPartsInFlexComponent,
                SandwichAnchor3DSettingsStrings.PlaceBuiltInPartsInFlexComponent,
                SandwichAnchor3DSettingsStrings.PlaceBuiltInPartsInFlexComponentHelp);
            builder.TextField(out Other.NameExtensionForFinishedComponent,
                SandwichAnchor3DSettingsStrings.NameExtensionForFinishedComponent,
                SandwichAnchor3DSettingsStrings.NameExtensionForFinishedComponentHelp).WithIndentation(true);
        }

        /// <summary>
        /// Calls the base update first and then sets Enabled from the bool's current value. When
        /// PlaceBuiltInPartsInFlexComponent is true the name extension cannot be edited, and when
        /// it is false it can.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            base.UpdateModel(updateReason);
            Other.NameExtensionForFinishedComponent.Enabled = !Other.PlaceBuiltInPartsInFlexComponent.Value;
        }

        /// <summary>
        /// This follows the same flow as the 2D dialog: load the values, show the dialog, then call
        /// PutValues and return true only for OK.
        /// </summary>
        public static bool ShowDialog(Producer producer)
        {
            var model = new SandwichAnchor3DSettingsModel(producer);
            var mapper = new SandwichAnchor3DSettingsValueMapper(model);
            mapper.GetValues();
            var res = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model,
                string.Format(SandwichAnchor3DSettingsStrings.SandwichAnchor3DSettingsFor, GetProducerName(producer)), "SandwichAnchor3DSettings");
            if (res == DialogResult.OK)
            {
                mapper.PutValues();
                return true;
            }
            return false;
        }

        /// <summary>
        /// For three producers these display names differ from the mapper's key prefixes. Halfen
        /// keys use "SPA", SchoeckComBar keys use "ComBar" while the title shows "Schöck", and
        /// SPC_nur_XML shows "nur_XML". Any unnamed value returns null.
        /// </summary>
        static string GetProducerName(Producer producer)
        {
            switch (producer)
            {
                case Producer.SPC_nur_XML: return "nur_XML";
                case Producer.Halfen: return "Halfen";
                case Producer.Philipp: return "Philipp";
                case Producer.Pfeifer: return "Pfeifer";
                case Producer.SchoeckComBar: return "Schöck";
            }
            return null;
        }

        /// <summary>
        /// This is what maps the dialog model to the values in the producer param file, and back.
        /// </summary>
        public class SandwichAnchor3DSettingsValueMapper : StrakonValueMapper
        {
            private readonly SandwichAnchor3DSettingsModel _model;
            string _producerPrefix;

            public SandwichAnchor3DSettingsValueMapper(SandwichAnchor3DSettingsModel model)
            {
                _model = model;
                _producerPrefix = "";
                switch (model._producer)
                {
                    case Producer.SPC_nur_XML:
                        _producerPrefix = "SPC_nur_XML"; break;
                    case Producer.Halfen:
                        _producerPrefix = "SPA"; break;
                    case Producer.Pfeifer:
                        _producerPrefix = "Pfeifer"; break;
                    case Producer.Philipp:
                        _producerPrefix = "Philipp"; break;
                    case Producer.SchoeckComBar:
                        _producerPrefix = "ComBar"; break;
                }
            }

            /// <summary>
            /// These keys carry no _2D suffix, which keeps a producer's 3D entries separate from
            /// its 2D entries; for example, Halfen maps "SPA_Material_Tragschale".
            /// </summary>
            protected override IEnumerable<IValueMapping> GetMappings()
            {
                yield return Mapping(_model.GeneralSettings.PathToMeasurementProgram, StrasysVor("CHR__VAL", _producerPrefix + "_Bemessungsprogramm", ""), QuotedString);
                yield return Mapping(_model.Material.BearingPanel, StrasysVor("I*2__VAL", _producerPrefix + "_Material_Tragschale", "1"), IntNumber);
                yield return Mapping(_model.Material.FacadePanel, StrasysVor("I*2__VAL", _producerPrefix + "_Material_Vorsatzschale", "1"), IntNumber);
                yield return Mapping(_model.Other.PlaceBuiltInPartsInFlexComponent, StrasysVor("L____VAL", _producerPrefix + "_Einbau_Flexbauteil", "0"), BoolTo10);
                // The third argument here is built from the display name, not the key prefix. For
                // SchoeckComBar it is "_Schöck" while the key is "ComBar_Namenserweiterung".
                yield return Mapping(_model.Other.NameExtensionForFinishedComponent, StrasysVor("CHR__VAL", _producerPrefix + "_Namenserweiterung", "_" + GetNameExtensionDefault()), QuotedString);
            }

            /// <summary>
            /// Keeps the display name up to its first space. None of the names contain a space, so
            /// the whole name is returned, for example "Halfen".
            /// </summary>
            string GetNameExtensionDefault()
            {
                var desc = GetProducerName(_model._producer);
                return desc.Split(' ')[0];
            }
        }
    }
}
