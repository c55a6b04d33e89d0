/*
 * Builds a properties dialog for drawing data settings and links its fields to StrasysVor entries.
 * The constructor creates three root categories (general settings, three-dimensional, segments)
 * and adds fields to them through a builder. ShowDialog loads values into the fields with the
 * nested mapper and then shows the dialog. It writes the values back only when the user confirms
 * with OK. The mapper reaches the fields through the model's shared GeneralSettings object, so
 * InitFields must have run before the mappings are enumerated.
 */
using System.Collections.Generic;
using Fensarex.DialogsBase.PropertiesDialog;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class DrawingDataConfigModel : StrakonPropertiesModel
    {
        public class GeneralSettingsFields
        {
            public LeadingTextSettingsModel.LeadingTextField LeadingText;
            public ListField<int> PositionSegment1;
            public BoolField CreateModel3dReference;
            public BoolField ProductionQtyEqQty;
            public ListField<int> DrawingType;
            public BoolField AutomaticSegment2;
        }

        /// <summary>
        /// Holds the field objects that InitFields creates. The value mapper reads and writes them
        /// through the model, so this one instance connects the dialog to the stored settings.
        /// </summary>
        GeneralSettingsFields GeneralSettings = new GeneralSettingsFields();

        public DrawingDataConfigModel()
        {
            InitFields();
        }

        void InitFields()
        {
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);

            builder.RootCategory(out PropertiesCategory generalSettings, DrawingDataConfigStrings.GeneralSettings);

            // This field is built directly in the general settings category rather than through
            // the builder. The 2 matches the argument that SetFieldValues passes to
            // GetBookDescription.
            GeneralSettings.LeadingText = new LeadingTextSettingsModel.LeadingTextField(
                generalSettings,
                DrawingDataConfigStrings.DrawingDataLeadingText,
                DrawingDataConfigStrings.DrawingDataLeadingTextHelp,
                2);

            builder.ListField(out GeneralSettings.DrawingType,
                DrawingDataConfigStrings.DrawingType,
                DrawingDataConfigStrings.DrawingTypeHelp,
                GetDrawingTyp());


            // This field is editable only when the configured Strakon package is EBComposite; in
            // any other package it is still added but disabled.
            builder.BoolField(out GeneralSettings.ProductionQtyEqQty,
                DrawingDataConfigStrings.ProductionQtyEqQty,
                DrawingDataConfigStrings.ProductionQtyEqQtyHelp
                ).Enabled = Fensarex.StrakonUtil.Config.StrakonPackage == StrakonPackage.EBComposite;

            // The later builder calls are not passed a category, so each RootCategory call sets
            // the group for the fields added after it.
            builder.RootCategory(out PropertiesCategory threeDimensional, DrawingDataConfigStrings.ThreeDimensional);
            builder.BoolField(out GeneralSettings.CreateModel3dReference,
                DrawingDataConfigStrings.CreateModel3dReference,
                DrawingDataConfigStrings.CreateModel3dReferenceHelp
                ).Enabled = Fensarex.StrakonUtil.Config.StrakonPackage == StrakonPackage.EBComposite;

            builder.RootCategory(out PropertiesCategory segments, DrawingDataConfigStrings.Segments);
            builder.ListField(out GeneralSettings.PositionSegment1,
                DrawingDataConfigStrings.PositionSegment1,
                DrawingDataConfigStrings.PositionSegment1Help,
                GetPositionSegment1Options());

            builder.BoolField(out GeneralSettings.AutomaticSegment2,
                DrawingDataConfigStrings.AutomaticSegment2,
                DrawingDataConfigStrings.AutomaticSegment2Help);
        }

        ListFieldOptions<int> GetNumColumns()
        {
            ListFieldOptions<int> list = new ListFieldOptions<int>();
            // Produces options labelled "1" through "5", each carrying its own number as the
            // value.
            for (int i = 1; i <= 5; i++)
            {
                list.Add(i.ToString(), null, i);
            }
            return list;
        }

        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
        }

        void SetFieldValues()
        {
            GeneralSettings.LeadingText.Value = Strakon.GetBookDescription(2);
        }

        static ListFieldOptions<int> GetDrawingTyp()
        {
            // The values 0 and 1 are the integers the mapper stores in the Plantyp entry.
            return new ListFieldOptions<int>
            {
                { DrawingDataConfigStrings.DrawingTypeOverview, null, 0 },
                { DrawingDataConfigStrings.DrawingTypeShopDrawing, null, 1 }
            };
        }

        static ListFieldOptions<int> GetPositionSegment1Options()
        {
            // The values 0 to 3 are written unchanged to the Position_Segment1 entry.
            return new ListFieldOptions<int>
            {
                { DrawingDataConfigStrings.BottomRight, null, 0 },
                { DrawingDataConfigStrings.BottomLeft, null, 1 },
                { DrawingDataConfigStrings.TopRight, null, 2},
                { DrawingDataConfigStrings.TopLeft, null, 3 }
            };
        }

        public class DrawingDataConfigValueMapper : StrakonValueMapper
        {
            private readonly DrawingDataConfigModel _model;

            public DrawingDataConfigValueMapper(DrawingDataConfigModel model)
            {
                _model = model;
            }

            protected override IEnumerable<IValueMapping> GetMappings()
            {
                // Each mapping pairs a field with a StrasysVor entry, given by a type code, a key
                // and a default string, plus a converter. Boolean fields use BoolTo10, and list
                // fields use IntNumber.
                yield return Mapping(_model.GeneralSettings.AutomaticSegment2,
                    StrasysVor("L____VAL", "L_Segment2_anlegen", "1"),
                    BoolTo10);

                yield return Mapping(_model.GeneralSettings.CreateModel3dReference,
                    StrasysVor("L____VAL", "Modellreferenz_beim_Speichern", "0"),
                    BoolTo10); 

                yield return Mapping(_model.GeneralSettings.ProductionQtyEqQty,
                    StrasysVor("L____VAL", "Produktionsfaktor_EQ_Stk", "0"),
                    BoolTo10);  

                yield return Mapping(_model.GeneralSettings.PositionSegment1,
                    StrasysVor("I*2__VAL", "Position_Segment1", "0"),
                    IntNumber);

                yield return Mapping(_model.GeneralSettings.DrawingType,
                    StrasysVor("I*2__VAL", "Plantyp", "0"),
                    IntNumber);
            }
        }

        public static bool ShowDialog()
        {
            DrawingDataConfigModel model = new DrawingDataConfigModel();

            DrawingDataConfigValueMapper valueMapper = new DrawingDataConfigValueMapper(model);
            // The fields are filled before the dialog opens, so the user sees the current settings
            // rather than empty defaults.
            valueMapper.GetValues();

            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure,
                model, DrawingDataConfigStrings.DrawingDataSettings, "DrawingDataConfig", false)
                == System.Windows.Forms.DialogResult.OK)
            {
                // PutValues runs only after OK; any other dialog result returns false without
                // writing anything back.
                valueMapper.PutValues();
                return true;
            }
            return false;
        }
    }
}
