/*
 * Describes how each CadCamSettings field is loaded and stored. GetMappings lazily yields one
 * mapping per field, pairing the field with a StrasysVor entry and a converter for its text form.
 * A StrasysVor entry has a type tag, a key and a default string. The GetValues and PutValues calls
 * in CadCamSettings.ShowDialog are not defined here, so they come from StrakonValueMapper, which
 * calls this protected override.
 */
using System.Collections.Generic;
using System.Drawing;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Geometry;
namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class CadCamSettingsValueMapper : StrakonValueMapper
    {
        /// <summary>
        /// The mappings read fields from this model each time the sequence is enumerated. The
        /// model's constructor has already built those fields.
        /// </summary>
        private readonly CadCamSettings _model;

        public CadCamSettingsValueMapper(CadCamSettings model)
        {
            _model = model;
        }

        protected override IEnumerable<IValueMapping> GetMappings()
        {
            // The cast on null picks the overload of Mapping that takes an
            // IStringConverter<string>. Version is stored as plain text, and its default is "6.0".
            yield return Mapping(_model.Data.Version, StrasysVor("R*4__VAL", "Unitechnik_Version", "6.0"), (IStringConverter<string>)null);
            // Checkbox fields use BoolTo10, and each one has a default of "1" or "0". For example,
            // Pdf below defaults to "1" and HpglFiles here defaults to "0".
            yield return Mapping(_model.Data.HpglFiles, StrasysVor("L____VAL", "HPGL_bei_LTR_Abgabe", "0"), BoolTo10);
            yield return Mapping(_model.Data.Pdf, StrasysVor("L____VAL", "PDF_bei_LTR_Abgabe", "1"), BoolTo10);
            yield return Mapping(_model.Data.Color, StrasysVor("L____VAL", "PDF_bei_LTR_Abgabe_Color", "0"), BoolTo10);
            yield return Mapping(_model.Data.CopyDocs, StrasysVor("L____VAL", "Unitechnik_Plotdatei_Pro_Element", "0"), BoolTo10);
            yield return Mapping(_model.Data.MounpartLType3, StrasysVor("L____VAL", "Unitechnik_Only_LineType3", "1"), BoolTo10);
            yield return Mapping(_model.Data.NoCircle, StrasysVor("L____VAL", "Unitechnik_NoCircle", "0"), BoolTo10);
            yield return Mapping(_model.Data.CheckExistingFile, StrasysVor("L____VAL", "Unitechnik_Check_Datei", "1"), BoolTo10);
            yield return Mapping(_model.Data.CheckHostFile, StrasysVor("L____VAL", "Unitechnik_Check_LTR_Datei", "0"), BoolTo10);
            // The file name goes through QuotedString, and the default string is passed unchanged.
            yield return Mapping(_model.Data.FileName, StrasysVor("CHR__VAL", "Unitechnikabgabedatei_man", "!10[1:5]!3[1:3]"), QuotedString);
            // Pens[0] to Pens[5] must stay in the same index order that InitFields uses. Each pen
            // is an integer and defaults to "1".
            yield return Mapping(_model.linePorperties.Pens[0], StrasysVor("I*2__VAL", "UNITECH_POL_KEINEFASE", "1"), IntNumber);
            yield return Mapping(_model.linePorperties.Pens[1], StrasysVor("I*2__VAL", "UNITECH_POL_FASE", "1"), IntNumber);
            yield return Mapping(_model.linePorperties.Pens[2], StrasysVor("I*2__VAL", "UNITECH_POL_FASEUNTEN", "1"), IntNumber);
            yield return Mapping(_model.linePorperties.Pens[3], StrasysVor("I*2__VAL", "UNITECH_POL_FASEOBEN", "1"), IntNumber);
            yield return Mapping(_model.linePorperties.Pens[4], StrasysVor("I*2__VAL", "UNITECH_POL_VERGUSSFUGE", "1"), IntNumber);
            yield return Mapping(_model.linePorperties.Pens[5], StrasysVor("I*2__VAL", "UNITECH_POL_SONDERSCHALUNG", "1"), IntNumber);
            yield return Mapping(_model.Data.CheckMounpart, StrasysVor("L____VAL", "UNITECH_POL_SUCHEBT", "1"), BoolTo10);
            yield return Mapping(_model.Data.CheckReforcem, StrasysVor("L____VAL", "UNITECH_POL_SUCHBEW", "1"), BoolTo10);
            yield return Mapping(_model.Data.FlexFileName, StrasysVor("CHR__VAL", "Unitechnik_Flex_Dateiname", "%NAME%"), QuotedString);
            // The IntNumber defaults must match the option values. "0" is the Request entry of
            // GetFillIn, and "-1" on the next line is the Request entry of GetRotation.
            yield return Mapping(_model.Data.FillIn, StrasysVor("I*2__VAL", "Unitechnik_Flexbauteil_Einfuellseite", "0"), IntNumber);
            yield return Mapping(_model.Data.Rotation, StrasysVor("I*2__VAL", "Unitechnik_Flexbauteil_Drehen", "-1"), IntNumber);
            yield return Mapping(_model.Data.FlexMounpart, StrasysVor("L____VAL", "Unitechnik_Flexbauteil_Mounpart", "0"), BoolTo10);
            yield return Mapping(_model.Data.FlexClassify, StrasysVor("L____VAL", "Unitechnik_Flexbauteil_ClassifyLineAttribs", "0"), BoolTo10);
            yield return Mapping(_model.Data.FlexBbox, StrasysVor("L____VAL", "Unitechnik_Flexbauteil_BBox", "0"), BoolTo10);
            yield return Mapping(_model.Data.FlexSlabdateGt999, StrasysVor("L____VAL", "Unitechnik_Slabdate_Thickness_GT_999", "0"), BoolTo10);
        }
    }
}
