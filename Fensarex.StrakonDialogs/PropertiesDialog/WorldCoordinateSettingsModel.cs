/*
 * Builds a two-category properties dialog for labelling points with world coordinates and ties
 * most of its controls to stored keys in the PUNKT_BESCHRIFTUNG section. The static ShowDialog
 * creates the model for the caller's current coordinate system code. Through the builder, the
 * model fills its field holder objects and works out which output systems can be chosen. A nested
 * value mapper then loads the stored values, the dialog is shown, and values are written back only
 * on OK. Four template path fields have no mapping: they are filled from the Strakon service when
 * the model is built and refreshed by two button handlers once their own sub-dialogs confirm.
 */
using System;
using System.Collections.Generic;
using Fensarex.Util;
using Fensarex.DialogsBase.PropertiesDialog;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    internal class WorldCoordinateSettingsModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Integer coordinate system code from the caller. It is read by InitFields for the
        /// present-system text and the output preselection, and by GetCoordinateSystemOutput for
        /// the choices, so it must be set before InitFields runs.
        /// </summary>
        private int _presentCRS;

        /// <summary>
        /// Field initializers run before the constructor body, so both holder objects exist when
        /// InitFields assigns their members through out parameters. Those members stay null until
        /// InitFields has run, and the mapper and handlers reach the controls only through them.
        /// </summary>
        private GeneralSettingsFields GeneralSettings = new GeneralSettingsFields();
        private ListFields List = new ListFields();

        /// <summary>
        /// Private, so instances come only from ShowDialog. _presentCRS is assigned before
        /// InitFields because building the present-system text and the output list both depend on
        /// it.
        /// </summary>
        private WorldCoordinateSettingsModel(int presentCRS)
        {
            _presentCRS = presentCRS;
            InitFields();
        }

        /// <summary>
        /// Handler wired to both Excel template buttons, so pressing either one reloads both the GK
        /// and the UTM paths once the sub-dialog returns true. On false both values are left as
        /// they were.
        /// </summary>
        public void ScheduleExportToExcelSettings(object sender, EventArgs e)
        {
            bool result = ScheduleExportToExcelSettingsModel.ShowDialog();
            if(result)
            {
                GeneralSettings.ExcelListTemplate.Value = Fensarex.StrakonInterfaces.Services.Strakon.GetScheduleExportFile("WKS", "FENSAREX_WCS-GK.xlsx");
                GeneralSettings.ExcelListTemplateUTM.Value = Fensarex.StrakonInterfaces.Services.Strakon.GetScheduleExportFile("WKS_UTM", "FENSAREX_WCS-UTM.xlsx");  
            }
        }

        /// <summary>
        /// Handler wired to both drawing layout template buttons. As with the Excel handler, a true
        /// result from the sub-dialog refreshes both layout paths, and false changes nothing.
        /// </summary>
        public void ListTemplateSettings(object sender, EventArgs e)
        {
            bool result = ListTemplateSettingsModel.ShowDialog();
            if(result)
            {
                GeneralSettings.DrawingListTemplate.Value = Fensarex.StrakonInterfaces.Services.Strakon.GetListTemplateFile("WKS_XMLLayout", "FENSAREX_WCS-GK.xml");
                GeneralSettings.DrawingListTemplateUTM.Value =Fensarex.StrakonInterfaces.Services.Strakon.GetListTemplateFile("WKS_UTM_XMLLayout", "FENSAREX_WCS-UTM.xml");
            }
        }
        private void InitFields()
        {
            // Each builder call creates one field for this model and hands it back through out
            // into the holder objects. The fields are grouped under the RootCategory call that
            // precedes them.
            var smb = new StrakonPropertiesModelBuilder(this);

            smb.RootCategory(Strings.GeneralSettings);
            smb.ListField(out GeneralSettings.WksRepresentation, WorldCoordinateSettingsStrings.Representation, WorldCoordinateSettingsStrings.WksRepresentationHelp, GetWksRepresentation());
            // Multiline and WithNumber are indented, while UTMwithZone further down is explicitly
            // built without indentation.
            smb.BoolField(out GeneralSettings.Multiline, WorldCoordinateSettingsStrings.Multiline, WorldCoordinateSettingsStrings.MultilineHelp).WithIndentation(true);
            smb.BoolField(out GeneralSettings.WithNumber, WorldCoordinateSettingsStrings.WithNumber, WorldCoordinateSettingsStrings.WithNumberHelp).WithIndentation(true);
            smb.NumberField(out GeneralSettings.StartNumber, WorldCoordinateSettingsStrings.StartNumber, WorldCoordinateSettingsStrings.StartNumberHelp);
            smb.TextField(out GeneralSettings.PreText, WorldCoordinateSettingsStrings.PreText, WorldCoordinateSettingsStrings.PreTextHelp);
            smb.StrakonPenField(out GeneralSettings.CoordinateMarkPen, WorldCoordinateSettingsStrings.CoordinateMarkPen, WorldCoordinateSettingsStrings.CoordinateMarkPenHelp);
            smb.NumberField(out GeneralSettings.CoordinateMarkAngle, WorldCoordinateSettingsStrings.CoordinateMarkAngle, WorldCoordinateSettingsStrings.CoordinateMarkAngleHelp).WithUnit(Unit.Degree);
            smb.StrakonTextPenSet(out GeneralSettings.Text, Strings.Font, WorldCoordinateSettingsStrings.FontHelp, WorldCoordinateSettingsStrings.Pen, WorldCoordinateSettingsStrings.PenHelp, WorldCoordinateSettingsStrings.FontSize, WorldCoordinateSettingsStrings.FontSizeHelp, Unit.Centimeter);
            // Decimal places are limited to 1 through 5. The mapper stores the value under
            // Nachkommstellen with the Number converter.
            smb.NumberField(out GeneralSettings.DecimalPlaces, WorldCoordinateSettingsStrings.DecimalPlaces, WorldCoordinateSettingsStrings.DecimalPlacesHelp).WithRange(1, 5);
            
            // The region list has a single option with value 0, and the next line disables it, so
            // the user cannot change it. It is still mapped to TRANSFORMATION_REGION.
            smb.ListField(out GeneralSettings.CoordinateSystemRegion, WorldCoordinateSettingsStrings.CoordinateSystemRegion, WorldCoordinateSettingsStrings.CoordinateSystemRegionHelp, GetCoordinateSystemRegion());
            GeneralSettings.CoordinateSystemRegion.Enabled = false;
            smb.TextField(out GeneralSettings.CoordinateSystemPresent, WorldCoordinateSettingsStrings.CoordinateSystemPresent, WorldCoordinateSettingsStrings.CoordinateSystemPresentHelp);
            // Turns the numeric code into display text for a read-only field. For example, 31468
            // shows the GK_4 string, and any code not listed, such as 0, shows the undefined
            // string. This field has no mapping, so its text always comes from _presentCRS.
            switch (_presentCRS)
            {
                case 25832:
                    GeneralSettings.CoordinateSystemPresent.Value = WorldCoordinateSettingsStrings.CoordinateSystemCS_UTM32; break;
                case 25833:
                    GeneralSettings.CoordinateSystemPresent.Value = WorldCoordinateSettingsStrings.CoordinateSystemCS_UTM33; break;
                case 31466:
                    GeneralSettings.CoordinateSystemPresent.Value = WorldCoordinateSettingsStrings.CoordinateSystemGK_2; break;
                case 31467:
                    GeneralSettings.CoordinateSystemPresent.Value = WorldCoordinateSettingsStrings.CoordinateSystemGK_3; break;
                case 31468:
                    GeneralSettings.CoordinateSystemPresent.Value = WorldCoordinateSettingsStrings.CoordinateSystemGK_4; break;
                case 31469:
                    GeneralSettings.CoordinateSystemPresent.Value = WorldCoordinateSettingsStrings.CoordinateSystemGK_5; break;
                default: 
                     GeneralSettings.CoordinateSystemPresent.Value = WorldCoordinateSettingsStrings.CoordinateSystemUndefined;break;
            }
            GeneralSettings.CoordinateSystemPresent.Enabled = false;

            // The options depend on _presentCRS, and the first option always carries _presentCRS
            // itself, so the next assignment preselects that original entry.
            smb.ListField(out GeneralSettings.CoordinateSystemOutput, WorldCoordinateSettingsStrings.CoordinateSystemOutput, WorldCoordinateSettingsStrings.CoordinateSystemOutputHelp, GetCoordinateSystemOutput());

            // This preselection happens in the constructor, which runs before ShowDialog calls
            // mapper.GetValues on the same field.
            GeneralSettings.CoordinateSystemOutput.Value = _presentCRS;

            smb.BoolField(out GeneralSettings.UTMwithZone, WorldCoordinateSettingsStrings.UTMwithZone, WorldCoordinateSettingsStrings.UTMwithZoneHelp).WithIndentation(false); ;

            smb.TypedActionField(out GeneralSettings.ExcelListTemplate, WorldCoordinateSettingsStrings.ExcelListTemplate, WorldCoordinateSettingsStrings.ExcelListTemplateHelp, ScheduleExportToExcelSettings);
            smb.TypedActionField(out GeneralSettings.ExcelListTemplateUTM, WorldCoordinateSettingsStrings.ExcelListTemplateUTM, WorldCoordinateSettingsStrings.ExcelListTemplateUTMHelp, ScheduleExportToExcelSettings);
            smb.TypedActionField(out GeneralSettings.DrawingListTemplate, WorldCoordinateSettingsStrings.DrawingListTemplate, WorldCoordinateSettingsStrings.DrawingListTemplateHelp, ListTemplateSettings);
            smb.TypedActionField(out GeneralSettings.DrawingListTemplateUTM, WorldCoordinateSettingsStrings.DrawingListTemplateUTM, WorldCoordinateSettingsStrings.DrawingListTemplateUTMHelp, ListTemplateSettings);
            
            smb.RootCategory(WorldCoordinateSettingsStrings.List);
            smb.ListField(out List.ReferencePoint, WorldCoordinateSettingsStrings.ListReferencePoint, WorldCoordinateSettingsStrings.ListReferencePointHelp, GetListReferencePoint());
            smb.ListField(out List.Division, WorldCoordinateSettingsStrings.ListDivision, WorldCoordinateSettingsStrings.ListDivisionHelp, GetListDivision());
            smb.NumberField(out List.Width, WorldCoordinateSettingsStrings.ListWidth, WorldCoordinateSettingsStrings.ListWidthHelp).WithUnit(Unit.Millimeter);
            smb.StrakonPenSet(out List.TextPen, WorldCoordinateSettingsStrings.Pen, WorldCoordinateSettingsStrings.ListTextPenHelp, WorldCoordinateSettingsStrings.FontSize, WorldCoordinateSettingsStrings.ListTextFontSizeHelp, Unit.Centimeter);
            smb.StrakonPenField(out List.BorderPen, WorldCoordinateSettingsStrings.BorderPen, WorldCoordinateSettingsStrings.BorderPenHelp);
            smb.StrakonPenField(out List.SeparatorPen, WorldCoordinateSettingsStrings.SeparatorPen, WorldCoordinateSettingsStrings.SeparatorPenHelp);

            // Initial template paths come from the same key and default file name pairs the
            // handlers use. None of the four fields appears in GetMappings, so this is the only
            // place they get a value when the dialog opens.
            GeneralSettings.ExcelListTemplate.Value = Fensarex.StrakonInterfaces.Services.Strakon.GetScheduleExportFile("WKS", "FENSAREX_WCS-GK.xlsx");
            GeneralSettings.ExcelListTemplateUTM.Value = Fensarex.StrakonInterfaces.Services.Strakon.GetScheduleExportFile("WKS_UTM", "FENSAREX_WCS-UTM.xlsx");  
            GeneralSettings.DrawingListTemplate.Value = Fensarex.StrakonInterfaces.Services.Strakon.GetListTemplateFile("WKS_XMLLayout", "FENSAREX_WCS-GK.xml");
            GeneralSettings.DrawingListTemplateUTM.Value =Fensarex.StrakonInterfaces.Services.Strakon.GetListTemplateFile("WKS_UTM_XMLLayout", "FENSAREX_WCS-UTM.xml");
        }

        private ListFieldOptions<int> GetWksRepresentation()
        {
            // Stored values 1 to 4 are written under TEXTFORMAT through IntNumber, so the order of
            // these entries and their numbers must stay in step with the stored data.
            return new ListFieldOptions<int>()
            {
                { WorldCoordinateSettingsStrings.CoordinateXYZ, null, 1},
                { WorldCoordinateSettingsStrings.CoordinateXY, null, 2},
                { WorldCoordinateSettingsStrings.CoordinateZ, null, 3},
                { WorldCoordinateSettingsStrings.Number, null, 4},
            };
        }

        private ListFieldOptions<int> GetCoordinateSystemRegion()
        {
            // One option with value 0, which fits the disabled region field that cannot be
            // changed.
            return new ListFieldOptions<int>()
            {
                { WorldCoordinateSettingsStrings.CoordinateSystemRegion0, null, 0},
            };
        }

        private ListFieldOptions<int> GetCoordinateSystemOutput()
        {
            // Builds the output choices from the current code. For example, 25833 yields
            // Original(25833), GK_4(31468) and GK_5(31469), while 31468 yields Original(31468),
            // UTM32(25832) and UTM33(25833).
            ListFieldOptions<int> listFieldOptions = new ListFieldOptions<int>();
                listFieldOptions.Add(WorldCoordinateSettingsStrings.CoordinateSystemOriginal, null, _presentCRS);

                switch (_presentCRS)
                {
                    case 25832:
                        listFieldOptions.Add(WorldCoordinateSettingsStrings.CoordinateSystemGK_2, null, 31466);
                        listFieldOptions.Add(WorldCoordinateSettingsStrings.CoordinateSystemGK_3, null, 31467);
                        listFieldOptions.Add(WorldCoordinateSettingsStrings.CoordinateSystemGK_4, null, 31468);
                        break;
                    case 25833:
                        listFieldOptions.Add(WorldCoordinateSettingsStrings.CoordinateSystemGK_4, null, 31468);
                        listFieldOptions.Add(WorldCoordinateSettingsStrings.CoordinateSystemGK_5, null, 31469);
                        break;
                    // 31466 and 31467 share a branch and both offer only 25832 as an alternative.
                    case 31466:
                    case 31467:
                        listFieldOptions.Add(WorldCoordinateSettingsStrings.CoordinateSystemCS_UTM32, null, 25832);
                        break;
                    case 31468:
                        listFieldOptions.Add(WorldCoordinateSettingsStrings.CoordinateSystemCS_UTM32, null, 25832);
                        listFieldOptions.Add(WorldCoordinateSettingsStrings.CoordinateSystemCS_UTM33, null, 25833);
                        break;
                    case 31469:
                        listFieldOptions.Add(WorldCoordinateSettingsStrings.CoordinateSystemCS_UTM33, null, 25833);
                        break;
                    // For any code not listed, the list holds only the original entry carrying
                    // that same code, which matches the undefined text shown in the present-system
                    // field.
                    default: break;
                }            
            return listFieldOptions;
        }

        private ListFieldOptions<int> GetListReferencePoint()
        {
            // Corner choices with values 1 to 4, stored under BEZUGPKT through IntNumber.
            return new ListFieldOptions<int>()
            {
                { WorldCoordinateSettingsStrings.BottomLeft, null, 1},
                { WorldCoordinateSettingsStrings.TopLeft, null, 2},
                { WorldCoordinateSettingsStrings.TopRight, null, 3},
                { WorldCoordinateSettingsStrings.BottomRight, null, 4}
            };
        }

        private ListFieldOptions<int> GetListDivision()
        {
            // Division choices 1 through 10, where each label is the value's decimal text, for
            // example "3" for 3. They are stored under L_ANZ_TEIL.
            var options = new ListFieldOptions<int>();
            for (int i = 1; i <= 10; i++)
            {
                options.Add(Convert.ToString(i), null, i);
            }
            return options;
        }

        /// <summary>
        /// Shows the world coordinate settings dialog; the values are read before and written back on OK.
        /// </summary>
        public static bool ShowDialog(int presentCRS)
        {
            // The mapper is created after the model because its mappings read the fields that
            // InitFields assigns inside the constructor.
            var model = new WorldCoordinateSettingsModel(presentCRS);
            var mapper = new WorldCoordinateSettingsValueMapper(model);

            mapper.GetValues();

            // Any result other than OK returns false and skips PutValues, so the dialog's edits
            // are not handed back through the mapper.
            var result = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.WithTree, model, WorldCoordinateSettingsStrings.WorldCoordinate, "WorldCoordinateSettings");
            if(result == System.Windows.Forms.DialogResult.OK)
            {
                mapper.PutValues();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Holds the general category fields. Each member is null until InitFields assigns it
        /// through the builder.
        /// </summary>
        private class GeneralSettingsFields
        {
            public ListField<int> WksRepresentation;
            public BoolField Multiline;
            public BoolField WithNumber;
            public NumberField StartNumber;
            public TextField PreText;
            public StrakonPenField CoordinateMarkPen;
            public NumberField CoordinateMarkAngle;
            /// <summary>
            /// A combined font, pen and height set whose Font, Pen and Height parts are mapped to
            /// separate keys.
            /// </summary>
            public StrakonTextPenSet Text;
            public NumberField DecimalPlaces;  
            /// <summary>
            /// The four template fields hold path strings obtained from the Strakon service. They
            /// have no entries in GetMappings.
            /// </summary>
            public TypedActionField<string> ExcelListTemplate;
            public TypedActionField<string> DrawingListTemplate;
            public TypedActionField<string> ExcelListTemplateUTM;
            public TypedActionField<string> DrawingListTemplateUTM;
            public ListField<int> CoordinateSystemRegion;
            /// <summary>
            /// Read-only text derived from _presentCRS, and not mapped.
            /// </summary>
            public TextField CoordinateSystemPresent;
            public ListField<int> CoordinateSystemOutput;
            public BoolField UTMwithZone;
        }

        /// <summary>
        /// Holds the fields of the list category, filled by InitFields after the second
        /// RootCategory call.
        /// </summary>
        private class ListFields
        {
            public ListField<int> ReferencePoint;
            public ListField<int> Division;
            public NumberField Width;
            /// <summary>
            /// Only the Pen and Height parts of this set are mapped; it is built without a font
            /// part.
            /// </summary>
            public StrakonPenSet TextPen;
            public StrakonPenField BorderPen;
            public StrakonPenField SeparatorPen;
        }

        /// <summary>
        /// SdbPodDat-backed value mapper for WorldCoordinateSettingsModel.
        /// Model field             | SdbPodDat key                      | Converter
        /// GeneralSettings.WksRepresentation           <->  PUNKT_BESCHRIFTUNG.TEXTFORMAT             IntNumber
        /// GeneralSettings.Multiline                   <->  PUNKT_BESCHRIFTUNG.MEHRZEILIG            BoolTo10
        /// GeneralSettings.WithNumber                  <->  PUNKT_BESCHRIFTUNG.NUMMER                BoolTo10
        /// GeneralSettings.StartNumber                 <->  PUNKT_BESCHRIFTUNG.IABPOS                Number
        /// GeneralSettings.PreText                     <->  PUNKT_BESCHRIFTUNG.POSPREFIX             (string, no converter)
        /// GeneralSettings.CoordinateMarkPen           <->  PUNKT_BESCHRIFTUNG.MSTIFT                IntNumber
        /// GeneralSettings.CoordinateMarkAngle         <->  PUNKT_BESCHRIFTUNG.WINKEL                Number
        /// GeneralSettings.Text.Font                   <->  PUNKT_BESCHRIFTUNG.TTYP                  IntNumber
        /// GeneralSettings.Text.Pen                    <->  PUNKT_BESCHRIFTUNG.TSTIFT                IntNumber
        /// GeneralSettings.Text.Height                 <->  PUNKT_BESCHRIFTUNG.HOE                   Number
        /// GeneralSettings.DecimalPlaces               <->  PUNKT_BESCHRIFTUNG.Nachkommstellen       Number
        /// GeneralSettings.CoordinateSystemRegion      <->  PUNKT_BESCHRIFTUNG.TRANSFORMATION_REGION IntNumber
        /// GeneralSettings.CoordinateSystemOutput      <->  PUNKT_BESCHRIFTUNG.TRANSFORMATION_ZIEL   IntNumber
        /// GeneralSettings.UTMwithZone                 <->  PUNKT_BESCHRIFTUNG.UTM_MIT_ZONE          BoolTo10
        /// List.ReferencePoint                         <->  PUNKT_BESCHRIFTUNG.BEZUGPKT              IntNumber
        /// List.Division                               <->  PUNKT_BESCHRIFTUNG.L_ANZ_TEIL            IntNumber
        /// List.Width                                  <->  PUNKT_BESCHRIFTUNG.LISTBRE               Number
        /// List.TextPen.Pen                            <->  PUNKT_BESCHRIFTUNG.L_TEXT_STI            IntNumber
        /// List.TextPen.Height                         <->  PUNKT_BESCHRIFTUNG.L_TEXHOE              Number
        /// List.BorderPen                              <->  PUNKT_BESCHRIFTUNG.L_UMRAND_STI          IntNumber
        /// List.SeparatorPen                           <->  PUNKT_BESCHRIFTUNG.L_TRENN_STI           IntNumber
        /// </summary>
        private class WorldCoordinateSettingsValueMapper : StrakonValueMapper
        {
            /// <summary>
            /// Kept so that GetMappings can reach the model's private holder objects, which the
            /// nested class is allowed to access.
            /// </summary>
            private readonly WorldCoordinateSettingsModel _model;

            public WorldCoordinateSettingsValueMapper(WorldCoordinateSettingsModel model)
            {
                _model = model;
            }

            /// <summary>
            /// Iterator, so _model's fields are read when the mappings are enumerated, not when the
            /// mapper is built. Each entry pairs a field with a key in the PUNKT_BESCHRIFTUNG
            /// section and a converter: IntNumber for list and pen values, Number for numeric
            /// fields, and BoolTo10 for checkboxes.
            /// </summary>
            protected override IEnumerable<IValueMapping> GetMappings()
            {
                // General settings
                yield return Mapping(_model.GeneralSettings.WksRepresentation, SdbpodDat("PUNKT_BESCHRIFTUNG", "TEXTFORMAT"     ), IntNumber);
                yield return Mapping(_model.GeneralSettings.Multiline,         SdbpodDat("PUNKT_BESCHRIFTUNG", "MEHRZEILIG"     ), BoolTo10);
                yield return Mapping(_model.GeneralSettings.WithNumber,        SdbpodDat("PUNKT_BESCHRIFTUNG", "NUMMER"         ), BoolTo10);
                yield return Mapping(_model.GeneralSettings.StartNumber,       SdbpodDat("PUNKT_BESCHRIFTUNG", "IABPOS"         ), Number);
                // The cast gives the null converter a type so that the call can resolve to a typed
                // Mapping overload. PreText is a string field and is handled without conversion.
                yield return Mapping(_model.GeneralSettings.PreText,           SdbpodDat("PUNKT_BESCHRIFTUNG", "POSPREFIX"      ), (IStringConverter<string>)null);

                // Coordinate mark
                yield return Mapping(_model.GeneralSettings.CoordinateMarkPen,   SdbpodDat("PUNKT_BESCHRIFTUNG", "MSTIFT"          ), IntNumber);
                // The angle field is shown in degrees and mapped with the Number converter.
                yield return Mapping(_model.GeneralSettings.CoordinateMarkAngle, SdbpodDat("PUNKT_BESCHRIFTUNG", "WINKEL"          ), Number);

                // Text
                yield return Mapping(_model.GeneralSettings.Text.Font,   SdbpodDat("PUNKT_BESCHRIFTUNG", "TTYP"   ), IntNumber);
                yield return Mapping(_model.GeneralSettings.Text.Pen,    SdbpodDat("PUNKT_BESCHRIFTUNG", "TSTIFT" ), IntNumber);
                // Text height is mapped with the Number converter, alongside the IntNumber font
                // and pen codes above.
                yield return Mapping(_model.GeneralSettings.Text.Height, SdbpodDat("PUNKT_BESCHRIFTUNG", "HOE"    ), Number);

                // Decimal places
                yield return Mapping(_model.GeneralSettings.DecimalPlaces, SdbpodDat("PUNKT_BESCHRIFTUNG", "Nachkommstellen"), Number);

                // Coordinate system region & output
                yield return Mapping(_model.GeneralSettings.CoordinateSystemRegion, SdbpodDat("PUNKT_BESCHRIFTUNG", "TRANSFORMATION_REGION"), IntNumber);
                // The chosen option's integer code itself is stored. For example, picking GK_4
                // while the current code is 25833 stores 31468.
                yield return Mapping(_model.GeneralSettings.CoordinateSystemOutput, SdbpodDat("PUNKT_BESCHRIFTUNG", "TRANSFORMATION_ZIEL"  ), IntNumber);

                // List settings
                yield return Mapping(_model.List.ReferencePoint, SdbpodDat("PUNKT_BESCHRIFTUNG", "BEZUGPKT"    ), IntNumber);
                yield return Mapping(_model.List.Division,       SdbpodDat("PUNKT_BESCHRIFTUNG", "L_ANZ_TEIL"  ), IntNumber);
                // List width is shown in millimetres and mapped with the Number converter.
                yield return Mapping(_model.List.Width,          SdbpodDat("PUNKT_BESCHRIFTUNG", "LISTBRE"     ), Number);

                // List text
                yield return Mapping(_model.List.TextPen.Pen,    SdbpodDat("PUNKT_BESCHRIFTUNG", "L_TEXT_STI"  ), IntNumber);
                // The list text height is mapped separately from its pen.
                yield return Mapping(_model.List.TextPen.Height, SdbpodDat("PUNKT_BESCHRIFTUNG", "L_TEXHOE"    ), Number);

                // List pens
                yield return Mapping(_model.List.BorderPen,    SdbpodDat("PUNKT_BESCHRIFTUNG", "L_UMRAND_STI"  ), IntNumber);
                // Border and separator pens are stored as integer pen numbers, like the coordinate
                // mark pen.
                yield return Mapping(_model.List.SeparatorPen, SdbpodDat("PUNKT_BESCHRIFTUNG", "L_TRENN_STI"   ), IntNumber);

                // Option
                yield return Mapping(_model.GeneralSettings.UTMwithZone, SdbpodDat("PUNKT_BESCHRIFTUNG", "UTM_MIT_ZONE"  ), BoolTo10);
            }
        }
    }
}
