/*
 * Shows a properties dialog that asks which DWG attributes (line type, color, font, layer) to
 * import for a file, and returns the choices through ref flags. ShowDialog creates the model,
 * whose constructor registers the fields through a builder. The value mapper then loads the Import
 * switch from a stored setting, and the caller's values fill the other fields. UpdateModel keeps
 * the filename read-only and greys out the four attribute checkboxes while Import is off. On OK,
 * the mapper stores Import again, and the caller's flags receive the choices, all forced false
 * when Import is unchecked.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using System.Collections.Generic;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    internal class ImportingDwgAttributesModel : StrakonPropertiesModel
    {
        #region FIELDS
        public class ImportingDwgAttributeFields
        {
            public TextField Filename;
            public BoolField Import;
            public BoolField LineType;
            public BoolField Color;
            public BoolField Font;
            public BoolField Layer;
        }
        #endregion
        #region MEMBERS
        public ImportingDwgAttributeFields Attributes= new ImportingDwgAttributeFields();
        /// <summary>
        /// Snapshot of the caller's four flags, taken by InitFieldValues just before the dialog
        /// opens.
        /// </summary>
        public bool _iniLineType,_iniColor,_iniFont,_iniLayer;
        #endregion
        #region CTOR
        public ImportingDwgAttributesModel() : base()
        {
            InitFields();
        }

        private void InitFields()
        {
            var builder = new StrakonPropertiesModelBuilder(this);

            InitBoolFields(builder);

        }
        public PropertiesCategory BoolCategory;

        private void InitBoolFields(StrakonPropertiesModelBuilder builder)
        {
            // BoolCategory keeps the root category so UpdateModel can later find its BoolField
            // children.
            builder.RootCategory(out BoolCategory, ImportingDwgAttributesStrings.Attributes, ImportingDwgAttributesStrings.AttributesHelp);

            builder.TextField(out Attributes.Filename, ImportingDwgAttributesStrings.Filename, ImportingDwgAttributesStrings.FilenameHelp);

            builder.BoolField(out Attributes.Import, ImportingDwgAttributesStrings.Import, ImportingDwgAttributesStrings.ImportHelp);

            // These four are indented under Import, and UpdateModel enables them only while Import
            // is checked.
            builder.BoolField(out Attributes.LineType, ImportingDwgAttributesStrings.LineType, ImportingDwgAttributesStrings.LineTypeHelp).WithIndentation(true);
            builder.BoolField(out Attributes.Color, ImportingDwgAttributesStrings.Color, ImportingDwgAttributesStrings.ColorHelp).WithIndentation(true);
            builder.BoolField(out Attributes.Font, ImportingDwgAttributesStrings.Font, ImportingDwgAttributesStrings.FontHelp).WithIndentation(true);
            builder.BoolField(out Attributes.Layer, ImportingDwgAttributesStrings.Layer, ImportingDwgAttributesStrings.LayerHelp).WithIndentation(true);
        }

        #endregion
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            // The filename is for display only, so it is disabled again on every update.
            Attributes.Filename.Enabled = false;
            var bcs = BoolCategory.GetChildrenOfType<BoolField>();
            foreach (var b in bcs)
            {
                // Import is skipped so it always stays editable; otherwise, once unchecked, it
                // could never be checked again.
                if (b != Attributes.Import)
                {
                    b.Enabled = Attributes.Import.Value;
                }
            }
        }

        private void GetFieldValues(ref bool lineTypeImport, ref bool colorImport, ref bool fontImport, ref bool layerImport)
        {
            lineTypeImport = Attributes.LineType.Value;
            colorImport = Attributes.Color.Value;
            fontImport = Attributes.Font.Value;
            layerImport = Attributes.Layer.Value;

            // Import acts as a master switch. For example, with Import false and LineType true,
            // lineTypeImport still comes back false.
            if (!Attributes.Import.Value)
            {
                lineTypeImport = false;
                colorImport = false;
                fontImport = false;
                layerImport = false;
            }
        }

        private void SetFieldValues(string filename, bool lineTypeImport, bool colorImport, bool fontImport, bool layerImport)
        {

            Attributes.Filename.Value = filename;
            Attributes.LineType.Value = lineTypeImport;
            Attributes.Color.Value = colorImport;
            Attributes.Font.Value = fontImport;
            Attributes.Layer.Value = layerImport;

        }
        private void InitFieldValues(bool lineTypeImport, bool colorImport, bool fontImport, bool layerImport)
        {
            _iniLineType = lineTypeImport;
            _iniColor = colorImport;
            _iniFont = fontImport;
            _iniLayer = layerImport;
        }

        /// <summary>
        /// Returns true only on OK. On cancel, the ref flags keep the caller's values and nothing
        /// is stored.
        /// </summary>
        public static bool ShowDialog(string filename, ref bool lineTypeImport, ref bool colorImport, ref bool fontImport, ref bool layerImport)
        {
            var model = new ImportingDwgAttributesModel();
            var valueMapper = new ImportingDwgAttributesValueMapper(model);
            // GetValues has to run first: it loads only Import, and SetFieldValues never touches
            // Import, so the stored value survives.
            valueMapper.GetValues();
            model.SetFieldValues(filename, lineTypeImport, colorImport, fontImport, layerImport);
            model.InitFieldValues(lineTypeImport, colorImport, fontImport, layerImport);
            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, ImportingDwgAttributesStrings.DialogName, "ImportingDwgAttributes", false) == System.Windows.Forms.DialogResult.OK)
            {
                // Stores the Import state before the flags are read back.
                valueMapper.PutValues();
                model.GetFieldValues(ref lineTypeImport, ref colorImport, ref fontImport, ref layerImport);
                
                return true;
            }
            return false;
        }

        public class ImportingDwgAttributesValueMapper : StrakonValueMapper
        {
            #region MEMBERS
            private readonly ImportingDwgAttributesModel _model;
            #endregion
            #region CTOR
            public ImportingDwgAttributesValueMapper(ImportingDwgAttributesModel model)
            {
                _model = model;
            }
            #endregion
            protected override IEnumerable<IValueMapping> GetMappings()
            {
                // Import is the only persisted field, mapped to a stored entry and converted with
                // BoolTo10. The other fields come only from the caller.
                yield return Mapping<bool>(
                    _model.Attributes.Import,
                    StrasysVor("L____VAL", "L_DXFATTRUEB", "1"),
                    BoolTo10);

            }
        }
    }
}
