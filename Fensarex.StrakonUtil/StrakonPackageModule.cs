/*
 * Names package modules by explicit codes listed out of numeric order, and because of the gaps
 * most integers match no member.
 */
namespace Fensarex.StrakonUtil   
{

    public enum StrakonPackageModule
    {
        PdfExport = 108,
        HpglImportText = 99,
        DxfImExport = 24,
        DwgImExport = 42,
        CalculationComfort = 110,
        StairWellAssistant = 140,
        UniFlexDataExport = 145,
        PrefabCeiling = 146,
        PrefabWall = 148,
        AdministrationForbidden = 222
    }

}
