/*
 * Maps every publishing setting in a PublishSettingsModel to a chapter and entry of a SysFile
 * stored at a given path, in both directions. GetMappings lazily yields one mapping per setting,
 * each pairing a model field with a SysFileValueAccessor and a string converter. GetValues reads
 * the file into a fresh SysFile before the base class walks the mappings, while PutValues reads
 * the file, removes stale numbered PDF, 3D PDF and HPGL chapters, then lets the base class write
 * and saves the file. Accessors take the current _sysfile when they are built, so the mappings
 * must be enumerated only while one of these two methods has it set.
 */
namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    using System.Collections.Generic;
    using System.IO;

    using Fensarex.DialogsBase.PropertiesDialog;
    using static Fensarex.StrakonInterfaces.Services;
    using Fensarex.StrakonUtil;
    using Fensarex.StrakonUtil.Settings;

    using static Fensarex.StrakonUtil.Config;

    /// <summary>
    /// Single responsibility: Know how to map the Publishing model to the old sysfile.
    /// </summary>
    public class PublishingValueMapper : StrakonValueMapper
    {
        /// <summary>
        /// Settings model that every mapping reads from or writes to; it is given once in the
        /// constructor and never replaced.
        /// </summary>
        private readonly PublishSettingsModel _model;

        /// <summary>
        /// Parsed file that every accessor from StandardPublish is bound to. It is null until
        /// GetValues or PutValues sets it, GetValues clears it again at the end, and PutValues
        /// leaves it set.
        /// </summary>
        private SysFile _sysfile;

        /// <summary>
        /// Path of the file to read and write. It is only checked with File.Exists when a read or
        /// write happens, not here.
        /// </summary>
        private string _sysfileName;

        /// <summary>
        /// Only stores the model and path; the file is not touched until GetValues or PutValues is
        /// called.
        /// </summary>
        public PublishingValueMapper(PublishSettingsModel model, string sysfileName)
        {
            this._model = model;
            this._sysfileName = sysfileName;
        }

        /// <summary>
        /// Yields mappings in a fixed order, grouped by chapter, with the default text each entry
        /// falls back on. Being an iterator, nothing runs until the base class enumerates it, and
        /// each StandardPublish call captures _sysfile at that moment. Flags use BoolTo10 with "1"
        /// or "0" defaults, free numbers use Number, whole-number choices use IntNumber, and paths
        /// and names use QuotedString.
        /// </summary>
        protected override IEnumerable<IValueMapping> GetMappings()
        {
            // VERSAND and ADRESSE entries for the dispatch list; Checked defaults to "1", so the
            // list is enabled when the entry is absent.
            yield return this.Mapping(this._model.DisList.Category, this.StandardPublish("VERSAND", "Checked", "1"), BoolTo10);
            yield return this.Mapping(this._model.DisList.TargetPath, this.StandardPublish("VERSAND", "Pfad", "%userprofile%\\Documents\\FENSAREX Dispatch\\!60\\Liste"), QuotedString);
            yield return this.Mapping(this._model.DisList.FileName, this.StandardPublish("VERSAND", "Name", "!60"), QuotedString);
            // This default is built from StrakonDirectory each time the iterator reaches this
            // line, so it follows the configured directory rather than a fixed path.
            yield return this.Mapping(this._model.DisList.AddressName, this.StandardPublish("ADRESSE", "Name", StrakonDirectory + "\\address\\standardaddress.xml"), QuotedString);

            // PAPIER chapter for paper output: a flag, a count, a scaling value and a print flag.
            yield return this.Mapping(this._model.OutputData.PaperData.Category, this.StandardPublish("PAPIER", "Checked", "1"), BoolTo10);
            yield return this.Mapping(this._model.OutputData.PaperData.Factor, this.StandardPublish("PAPIER", "Anzahl", "0"), Number);
            // The default "1." goes through the Number converter, not IntNumber, so the scaling
            // factor can hold a fraction.
            yield return this.Mapping(this._model.OutputData.PaperData.Scaling, this.StandardPublish("PAPIER", "Verkleinerungsfaktor", "1."), Number);
            yield return this.Mapping(this._model.OutputData.PaperData.Print, this.StandardPublish("PAPIER", "Print", "0"), BoolTo10);
            // KON and SMR chapters follow the same pattern: Checked flag, QuotedString path and
            // name, plus one extra flag each.
            yield return this.Mapping(this._model.KonData.Category, this.StandardPublish("KON", "Checked", "0"), BoolTo10);
            yield return this.Mapping(this._model.KonData.TargetPath, this.StandardPublish("KON", "Pfad", "%userprofile%\\Documents\\FENSAREX\\Publish\\!60\\KON"), QuotedString);
            yield return this.Mapping(this._model.KonData.FileName, this.StandardPublish("KON", "Name", "!1.kon"), QuotedString);
            yield return this.Mapping(this._model.KonData.CopyFlexParts, this.StandardPublish("KON", "CopyFlexParts", "1"), BoolTo10);
            yield return this.Mapping(this._model.SmrData.Category, this.StandardPublish("SMR", "Checked", "0"), BoolTo10);
            yield return this.Mapping(this._model.SmrData.TargetPath, this.StandardPublish("SMR", "Pfad", "%userprofile%\\Documents\\FENSAREX\\Publish\\!60\\SMR"), QuotedString);
            yield return this.Mapping(this._model.SmrData.FileName, this.StandardPublish("SMR", "Name", "!1"), QuotedString);
            yield return this.Mapping(this._model.SmrData.Compact, this.StandardPublish("SMR", "Kompakt", "1"), BoolTo10);
            // In the student version the DWG and DXF mappings are skipped, so those entries are
            // neither read into the model nor written. Because PutValues reads the existing file
            // first and removes no DWG or DXF chapter, any such entries already in the file are
            // written back unchanged.
            if (!Strakon.IsStudentVersion())
            {
                yield return this.Mapping(this._model.DwgData.Category, this.StandardPublish("DWG", "Checked", "0"), BoolTo10);
                yield return this.Mapping(this._model.DwgData.TargetPath, this.StandardPublish("DWG", "Pfad", "%userprofile%\\Documents\\FENSAREX Publish\\!60\\DWG"), QuotedString);
                yield return this.Mapping(this._model.DwgData.FileName, this.StandardPublish("DWG", "Name", "!1.dwg"), QuotedString);
                yield return this.Mapping(this._model.DwgData.ETransmit, this.StandardPublish("DWG", "ETransmit", "0"), BoolTo10);
                yield return this.Mapping(this._model.DxfData.Category, this.StandardPublish("DXF", "Checked", "0"), BoolTo10);
                yield return this.Mapping(this._model.DxfData.TargetPath, this.StandardPublish("DXF", "Pfad", "%userprofile%\\Documents\\FENSAREX\\Publish\\!60\\DXF"), QuotedString);
                yield return this.Mapping(this._model.DxfData.FileName, this.StandardPublish("DXF", "Name", "!1.dxf"), QuotedString);
            }

            // PLOT entries: Plan_SEG_plotten, Plan_DIA_plotten and WWW_Zeile are whole numbers
            // (IntNumber); the border and list options are "1"/"0" flags.
            yield return this.Mapping(this._model.OutputData.Segments, this.StandardPublish("PLOT", "Plan_SEG_plotten", "0"), IntNumber);
            yield return this.Mapping(this._model.OutputData.Layers, this.StandardPublish("PLOT", "Plan_DIA_plotten", "0"), IntNumber);
            yield return this.Mapping(this._model.OutputData.Borders, this.StandardPublish("PLOT", "Randzeile", "1"), BoolTo10);
            yield return this.Mapping(this._model.OutputData.BorderName, this.StandardPublish("PLOT", "RandPlanName", "1"), BoolTo10);
            yield return this.Mapping(this._model.OutputData.BorderDate, this.StandardPublish("PLOT", "RandDatum", "1"), BoolTo10);
            yield return this.Mapping(this._model.OutputData.BorderTime, this.StandardPublish("PLOT", "RandUhrzeit", "1"), BoolTo10);
            yield return this.Mapping(this._model.OutputData.BorderUser, this.StandardPublish("PLOT", "RandAnwender", "1"), BoolTo10);
            yield return this.Mapping(this._model.OutputData.SteelList, this.StandardPublish("PLOT", "Bewehrungs_Liste", "1"), BoolTo10);
            yield return this.Mapping(this._model.OutputData.InnerBorder, this.StandardPublish("PLOT", "UmrandungInnen", "1"), BoolTo10);
            yield return this.Mapping(this._model.OutputData.OuterBorder, this.StandardPublish("PLOT", "UmrandungAussen", "1"), BoolTo10);
            yield return this.Mapping(this._model.OutputData.WwwLine, this.StandardPublish("PLOT", "WWW_Zeile", "0"), IntNumber);

            // The PDF Count mapping comes before the loop below, so the loop condition reads Count
            // only after that mapping has been yielded.
            yield return this.Mapping(this._model.OutputData.PdfSettings.Category, this.StandardPublish("PDF", "Checked", "1"), BoolTo10);
            yield return this.Mapping(this._model.OutputData.PdfSettings.Count, this.StandardPublish("PDF", "Count", "1"), Number);
            // Runs during enumeration: the bare PDF chapter's Pfad and Name are pulled through
            // throw-away ValueHolder mappings by calling GetValue directly. They are never
            // yielded, so the base class does not write them; they only supply the defaults for
            // each numbered set below.
            int pdfSetIndex = 0;
            var pdfDefPfadHolder = new ValueHolder<string>(string.Empty);
            this.Mapping(pdfDefPfadHolder, this.StandardPublish("PDF", "Pfad", "%userprofile%\\Documents\\FENSAREX\\Publish\\!60\\PDF"), QuotedString).GetValue();
            string pdfDefPfad = pdfDefPfadHolder.Value;
            var pdfDefNameHolder = new ValueHolder<string>(string.Empty);
            this.Mapping(pdfDefNameHolder, this.StandardPublish("PDF", "Name", "!1"), QuotedString).GetValue();
            string pdfDefName = pdfDefNameHolder.Value;
            // Evaluated lazily on each pass, so it uses the value of Count.Value at the moment
            // enumeration gets here. With Count at 0 the loop body never runs and no numbered PDF
            // chapter is mapped.
            while (pdfSetIndex < this._model.OutputData.PdfSettings.Count.Value)
            {
                // Numbering is 1-based: index 0 maps to chapter "PDF 1" and to a field headed
                // PdfHeadline followed by " 1".
                string chapterName = "PDF " + (pdfSetIndex + 1);
                string fieldName = PublishSettingsStrings.PdfHeadline + " " + (pdfSetIndex + 1);
                // When the model holds fewer sets than Count asks for, one new set is built. The
                // lines below then index Sets at pdfSetIndex, so they depend on the new set being
                // added to the parent's Sets by its constructor. At most one set is added per
                // pass, which is enough while Sets.Count grows in step with the index.
                if (this._model.OutputData.PdfSettings.Sets.Count == pdfSetIndex)
                {
                    var set = new PublishSettingsModel.OutputDataFields.PdfSettingFields.DynamicFieldSet(this._model.OutputData.PdfSettings, fieldName, null);
                }

                // Name and Pfad of each numbered set default to the values read from the bare PDF
                // chapter, so a missing "PDF n" entry takes the common setting rather than a fixed
                // text.
                yield return this.Mapping(this._model.OutputData.PdfSettings.Sets[pdfSetIndex].Category, this.StandardPublish(chapterName, "Checked", "1"), BoolTo10);
                yield return this.Mapping(this._model.OutputData.PdfSettings.Sets[pdfSetIndex].PdfName, this.StandardPublish(chapterName, "Name", pdfDefName), QuotedString);
                yield return this.Mapping(this._model.OutputData.PdfSettings.Sets[pdfSetIndex].PdfPath, this.StandardPublish(chapterName, "Pfad", pdfDefPfad), QuotedString);
                yield return this.Mapping(this._model.OutputData.PdfSettings.Sets[pdfSetIndex].PdfColor, this.StandardPublish(chapterName, "Farbe", "1"), BoolTo10);
                pdfSetIndex++;
            }

            // 3D_PDF uses the same Count and numbered-chapter pattern as PDF. PutValues removes
            // the whole 3D_PDF chapter family, so only the entries mapped here come back when the
            // file is written.
            yield return this.Mapping(this._model.OutputData.Pdf3dSettings.Category, this.StandardPublish("3D_PDF", "Checked", "1"), BoolTo10);
            yield return this.Mapping(this._model.OutputData.Pdf3dSettings.Count, this.StandardPublish("3D_PDF", "Count", "1"), Number);
            int pdf3dSetIndex = 0;
            // Same lazy loop as for PDF: Count.Value is read after the 3D_PDF Count mapping has
            // been yielded, and chapter names run "3D_PDF 1", "3D_PDF 2", and so on.
            while (pdf3dSetIndex < this._model.OutputData.Pdf3dSettings.Count.Value)
            {
                string chapterName = "3D_PDF " + (pdf3dSetIndex + 1);
                string fieldName = PublishSettingsStrings.Pdf3dHeadline + " " + (pdf3dSetIndex + 1);
                if (this._model.OutputData.Pdf3dSettings.Sets.Count == pdf3dSetIndex)
                {
                    var set = new PublishSettingsModel.OutputDataFields.Pdf3DSettingFields.DynamicFieldSet(this._model.OutputData.Pdf3dSettings, fieldName, null);
                }

                yield return this.Mapping(this._model.OutputData.Pdf3dSettings.Sets[pdf3dSetIndex].Category, this.StandardPublish(chapterName, "Checked", "1"), BoolTo10);
                // Unlike the PDF sets, the 3D sets use fixed defaults for Name and Pfad instead of
                // values taken from the bare 3D_PDF chapter.
                yield return this.Mapping(this._model.OutputData.Pdf3dSettings.Sets[pdf3dSetIndex].Pdf3dName, this.StandardPublish(chapterName, "Name", "!1"), QuotedString);
                yield return this.Mapping(this._model.OutputData.Pdf3dSettings.Sets[pdf3dSetIndex].Pdf3dPath, this.StandardPublish(chapterName, "Pfad", "%userprofile%\\Documents\\FENSAREX\\Publish\\!60\\3D-PDF"), QuotedString);
                yield return this.Mapping(this._model.OutputData.Pdf3dSettings.Sets[pdf3dSetIndex].SaveReinforcement, this.StandardPublish(chapterName, "3D_PDF_Save_Reinforcement", "0"), BoolTo10);
                pdf3dSetIndex++;
            }

            yield return this.Mapping(this._model.OutputData.PdfEpaData.Category, this.StandardPublish("EPA_PDF", "Checked", "1"), BoolTo10);
            yield return this.Mapping(this._model.OutputData.PdfEpaData.TargetPath, this.StandardPublish("EPA_PDF", "Pfad", "%userprofile%\\FENSAREX\\Publish\\!60\\Element drawing"), QuotedString);
            yield return this.Mapping(this._model.OutputData.PdfEpaData.FileName, this.StandardPublish("EPA_PDF", "Name", "!1"), QuotedString);
            yield return this.Mapping(this._model.OutputData.PdfEpaData.Color, this.StandardPublish("EPA_PDF", "Farbe", "1"), BoolTo10);
            yield return this.Mapping(this._model.OutputData.PdfEpaData.PDF_InEineDatei, this.StandardPublish("EPA_PDF", "PDF_InEineDatei", "0"), BoolTo10);
            yield return this.Mapping(this._model.OutputData.IfcSettings.Category, this.StandardPublish("IFC", "Checked", "1"), BoolTo10);
            yield return this.Mapping(this._model.OutputData.IfcSettings.Count, this.StandardPublish("IFC", "Count", "1"), Number);
            // The 3D counter is reset and reused as the IFC index; the IFC loop builds chapters
            // "IFC 1", "IFC 2" and extends IfcSettings.Sets the same way.
            pdf3dSetIndex = 0;
            while (pdf3dSetIndex < this._model.OutputData.IfcSettings.Count.Value)
            {
                string chapterName = "IFC " + (pdf3dSetIndex + 1);
                string fieldName = PublishSettingsStrings.IfcHeadline + " " + (pdf3dSetIndex + 1);
                if (this._model.OutputData.IfcSettings.Sets.Count == pdf3dSetIndex)
                {
                    var set = new PublishSettingsModel.OutputDataFields.IfcSettingFields.DynamicFieldSet(this._model.OutputData.IfcSettings, fieldName, null);
                }

                yield return this.Mapping(this._model.OutputData.IfcSettings.Sets[pdf3dSetIndex].Category, this.StandardPublish(chapterName, "Checked", "1"), BoolTo10);
                yield return this.Mapping(this._model.OutputData.IfcSettings.Sets[pdf3dSetIndex].IfcName, this.StandardPublish(chapterName, "Name", "!1"), QuotedString);
                yield return this.Mapping(this._model.OutputData.IfcSettings.Sets[pdf3dSetIndex].IfcPath, this.StandardPublish(chapterName, "Pfad", "%userprofile%\\Documents\\FENSAREX\\Publish\\!60\\IFC"), QuotedString);
                // IFC_Format is a whole-number choice read with IntNumber; its default is "2".
                yield return this.Mapping(this._model.OutputData.IfcSettings.Sets[pdf3dSetIndex].IfcFormat, this.StandardPublish(chapterName, "IFC_Format", "2"), IntNumber);
                yield return this.Mapping(this._model.OutputData.IfcSettings.Sets[pdf3dSetIndex].SaveBuiltInParts, this.StandardPublish(chapterName, "IFC_Save_BuiltInParts", "0"), BoolTo10);
                yield return this.Mapping(this._model.OutputData.IfcSettings.Sets[pdf3dSetIndex].SaveReinforcement, this.StandardPublish(chapterName, "IFC_Save_Reinforcement", "0"), BoolTo10);
                yield return this.Mapping(this._model.OutputData.IfcSettings.Sets[pdf3dSetIndex].SaveDetailingObjects, this.StandardPublish(chapterName, "IFC_Save_DetailingObjects", "0"), BoolTo10);
                pdf3dSetIndex++;
            }

            // HPGL follows the PDF pattern, but three common values are taken from the bare HPGL
            // chapter: Pfad, Name and Extension.
            yield return this.Mapping(this._model.OutputData.HpglSettings.Category, this.StandardPublish("HPGL", "Checked", "1"), BoolTo10);
            yield return this.Mapping(this._model.OutputData.HpglSettings.Count, this.StandardPublish("HPGL", "Count", "1"), Number);
            int hpglSetIndex = 0;
            var hpglDefPfadHolder = new ValueHolder<string>(string.Empty);
            this.Mapping(hpglDefPfadHolder, this.StandardPublish("HPGL", "Pfad", "%userprofile%\\Documents\\FENSAREX\\Publish\\!60\\HPGL"), QuotedString).GetValue();
            string hpglDefPfad = hpglDefPfadHolder.Value;
            var hpglDefNameHolder = new ValueHolder<string>(string.Empty);
            this.Mapping(hpglDefNameHolder, this.StandardPublish("HPGL", "Name", "!1"), QuotedString).GetValue();
            string hpglDefName = hpglDefNameHolder.Value;
            // Extension is read with QuotedString here, while the per-set Extension below is
            // mapped with no converter.
            var hpglDefExtensionHolder = new ValueHolder<string>(string.Empty);
            this.Mapping(hpglDefExtensionHolder, this.StandardPublish("HPGL", "Extension", "hpgl"), QuotedString).GetValue();
            string hpglDefExtension = hpglDefExtensionHolder.Value;
            while (hpglSetIndex < this._model.OutputData.HpglSettings.Count.Value)
            {
                string chapterName = "HPGL " + (hpglSetIndex + 1);
                string fieldName = PublishSettingsStrings.HpglHeadline + " " + (hpglSetIndex + 1);
                if (this._model.OutputData.HpglSettings.Sets.Count == hpglSetIndex)
                {
                    var set = new PublishSettingsModel.OutputDataFields.HpglSettingFields.DynamicFieldSet(this._model.OutputData.HpglSettings, fieldName, null);
                }

                yield return this.Mapping(this._model.OutputData.HpglSettings.Sets[hpglSetIndex].Category, this.StandardPublish(chapterName, "Checked", "1"), BoolTo10);
                yield return this.Mapping(this._model.OutputData.HpglSettings.Sets[hpglSetIndex].HpglName, this.StandardPublish(chapterName, "Name", hpglDefName), QuotedString);
                yield return this.Mapping(this._model.OutputData.HpglSettings.Sets[hpglSetIndex].HpglPath, this.StandardPublish(chapterName, "Pfad", hpglDefPfad), QuotedString);
                // The cast on null picks the Mapping overload that takes an
                // IStringConverter<string> and passes no converter for this entry. The same form
                // is used for Firmenkopf and the UNIFLEX version.
                yield return this.Mapping(this._model.OutputData.HpglSettings.Sets[hpglSetIndex].FileNameExtension, this.StandardPublish(chapterName, "Extension", hpglDefExtension), (IStringConverter<string>)null);
                yield return this.Mapping(this._model.OutputData.HpglSettings.Sets[hpglSetIndex].HpglColor, this.StandardPublish(chapterName, "Farbe", "1"), BoolTo10);
                hpglSetIndex++;
            }

            // BEWLIS chapter for the steel list: one cover-sheet flag, a Norm number, free text, a
            // header and one flag per schedule type.
            yield return this.Mapping(this._model.SteelListData.CoverSheet, this.StandardPublish("BEWLIS", "Deckblatt", "0"), BoolTo10);
            yield return this.Mapping(this._model.SteelListData.Norm, this.StandardPublish("BEWLIS", "Norm", "0"), IntNumber);
            yield return this.Mapping(this._model.SteelListData.FreeText, this.StandardPublish("BEWLIS", "FreierText", "Freier Text"), QuotedString);
            // Firmenkopf defaults to an empty string and has no converter, unlike FreierText just
            // above, which uses QuotedString.
            yield return this.Mapping(this._model.SteelListData.FactoryHeader, this.StandardPublish("BEWLIS", "Firmenkopf", string.Empty), (IStringConverter<string>)null);
            yield return this.Mapping(this._model.SteelListData.RebarSchedule, this.StandardPublish("BEWLIS", "Stahlliste", "0"), BoolTo10);
            yield return this.Mapping(this._model.SteelListData.BendingSchedule, this.StandardPublish("BEWLIS", "Biegeliste", "0"), BoolTo10);
            yield return this.Mapping(this._model.SteelListData.StandardMeshSchedule, this.StandardPublish("BEWLIS", "Lagermattenliste", "0"), BoolTo10);
            yield return this.Mapping(this._model.SteelListData.SpecialMeshSchedule, this.StandardPublish("BEWLIS", "Listenmattenliste", "0"), BoolTo10);
            yield return this.Mapping(this._model.SteelListData.GirderSchedule, this.StandardPublish("BEWLIS", "Gittertraegerliste", "0"), BoolTo10);
            yield return this.Mapping(this._model.SteelListData.DesignMeshSchedule, this.StandardPublish("BEWLIS", "Zeichnungsmattenliste", "0"), BoolTo10);
            yield return this.Mapping(this._model.SteelListData.MeshSchedule, this.StandardPublish("BEWLIS", "Mattenliste", "0"), BoolTo10);
            yield return this.Mapping(this._model.SteelListData.DinSchedule, this.StandardPublish("BEWLIS", "Dinliste", "0"), BoolTo10);
            // UKoerbeliste is mapped with IntNumber, not BoolTo10 like the schedules around it, so
            // it holds a number and not just "1"/"0".
            yield return this.Mapping(this._model.SteelListData.SupporterSchedule, this.StandardPublish("BEWLIS", "UKoerbeliste", "0"), IntNumber);
            // BEWLIS_PDF and BEWLIS_XLS share the same default Pfad; they differ only in the
            // default file name.
            yield return this.Mapping(this._model.SteelListData.SteelListPdfData.Category, this.StandardPublish("BEWLIS_PDF", "Checked", "0"), BoolTo10);
            yield return this.Mapping(this._model.SteelListData.SteelListPdfData.TargetPath, this.StandardPublish("BEWLIS_PDF", "Pfad", "%userprofile%\\Documents\\FENSAREX\\Publish\\!60\\BEWLIS"), QuotedString);
            yield return this.Mapping(this._model.SteelListData.SteelListPdfData.FileName, this.StandardPublish("BEWLIS_PDF", "Name", "!1.pdf"), QuotedString);
            yield return this.Mapping(this._model.SteelListData.SteelListExcelData.Category, this.StandardPublish("BEWLIS_XLS", "Checked", "0"), BoolTo10);
            yield return this.Mapping(this._model.SteelListData.SteelListExcelData.TargetPath, this.StandardPublish("BEWLIS_XLS", "Pfad", "%userprofile%\\Documents\\FENSAREX\\Publish\\!60\\BEWLIS"), QuotedString);
            yield return this.Mapping(this._model.SteelListData.SteelListExcelData.FileName, this.StandardPublish("BEWLIS_XLS", "Name", "!1.xlsx"), QuotedString);

            // PPS chapter: the AdjustPrefab flag and its five AdjustPrefab sub-flags all default
            // to "1", and LayerBetsy defaults to "0".
            yield return this.Mapping(this._model.ProcessData.PpsData.Category, this.StandardPublish("PPS", "Checked", "1"), BoolTo10);
            yield return this.Mapping(this._model.ProcessData.PpsData.TargetPath, this.StandardPublish("PPS", "Pfad", "%userprofile%\\Documents\\FENSAREX\\Publish\\!60\\PPS"), QuotedString);
            yield return this.Mapping(this._model.ProcessData.PpsData.FileName, this.StandardPublish("PPS", "Name", "!1"), QuotedString);
            yield return this.Mapping(this._model.ProcessData.PpsData.StandardFileName, this.StandardPublish("PPS", "StandardFileName", "1"), BoolTo10);
            yield return this.Mapping(this._model.ProcessData.PpsData.AdjustPrefab, this.StandardPublish("PPS", "AdjustPrefab", "1"), BoolTo10);
            yield return this.Mapping(this._model.ProcessData.PpsData.AdjustPrefabLength, this.StandardPublish("PPS", "AdjustPrefabLength", "1"), BoolTo10);
            yield return this.Mapping(this._model.ProcessData.PpsData.AdjustPrefabHeight, this.StandardPublish("PPS", "AdjustPrefabHeight", "1"), BoolTo10);
            yield return this.Mapping(this._model.ProcessData.PpsData.AdjustPrefabWidth, this.StandardPublish("PPS", "AdjustPrefabWidth", "1"), BoolTo10);
            yield return this.Mapping(this._model.ProcessData.PpsData.AdjustPrefabWeight, this.StandardPublish("PPS", "AdjustPrefabWeight", "1"), BoolTo10);
            yield return this.Mapping(this._model.ProcessData.PpsData.AdjustPrefabType, this.StandardPublish("PPS", "AdjustPrefabType", "1"), BoolTo10);
            yield return this.Mapping(this._model.ProcessData.PpsData.LayerBetsy, this.StandardPublish("PPS", "LayerBetsy", "0"), BoolTo10);
            yield return this.Mapping(this._model.ProcessData.BvbsData.Category, this.StandardPublish("BVBS", "Checked", "1"), BoolTo10);
            yield return this.Mapping(this._model.ProcessData.BvbsData.TargetPath, this.StandardPublish("BVBS", "Pfad", "%userprofile%\\Documents\\FENSAREX\\Publish\\!60\\BVBS"), QuotedString);
            yield return this.Mapping(this._model.ProcessData.BvbsData.FileName, this.StandardPublish("BVBS", "Name", "!1.bvb"), QuotedString);
            // The ProjectNumber default is the token text "!10!11", passed through QuotedString
            // like the paths and names.
            yield return this.Mapping(this._model.ProcessData.BvbsData.ProjectNumber, this.StandardPublish("BVBS", "ProjectNumber", "!10!11"), QuotedString);
            yield return this.Mapping(this._model.ProcessData.BvbsData.DrawingQuantity, this.StandardPublish("BVBS", "DrawingQuantity", "1"), BoolTo10);
            yield return this.Mapping(this._model.ProcessData.DisData.Category, this.StandardPublish("DIS", "Checked", "1"), BoolTo10);
            yield return this.Mapping(this._model.ProcessData.DisData.TargetPath, this.StandardPublish("DIS", "Pfad", "%userprofile%\\Documents\\FENSAREX\\Publish\\!60\\DIS"), QuotedString);
            yield return this.Mapping(this._model.ProcessData.DisData.FileName, this.StandardPublish("DIS", "Name", "!1.dis"), QuotedString);
            // DateiFormat is a whole-number selection read with IntNumber, default "0".
            yield return this.Mapping(this._model.ProcessData.DisData.FileFormat, this.StandardPublish("DIS", "DateiFormat", "0"), IntNumber);
            yield return this.Mapping(this._model.ProcessData.FilzData.Category, this.StandardPublish("FILZMOSER", "Checked", "1"), BoolTo10);
            yield return this.Mapping(this._model.ProcessData.FilzData.TargetPath, this.StandardPublish("FILZMOSER", "Pfad", "%userprofile%\\Documents\\FENSAREX\\Publish\\!60\\FZM"), QuotedString);
            yield return this.Mapping(this._model.ProcessData.FilzData.FileName, this.StandardPublish("FILZMOSER", "Name", "!1.fzm"), QuotedString);
            yield return this.Mapping(this._model.ProcessData.CpiData.Category, this.StandardPublish("CPI", "Checked", "0"), BoolTo10);
            yield return this.Mapping(this._model.ProcessData.CpiData.TargetPath, this.StandardPublish("CPI", "Pfad", "%userprofile%\\Documents\\FENSAREX\\Publish\\!60\\CPI"), QuotedString);
            yield return this.Mapping(this._model.ProcessData.CpiData.FileName, this.StandardPublish("CPI", "Name", "!1.cpi"), QuotedString);

            // CPIXML adds three save flags with the same "Save_" entry names as the IFC sets,
            // without the "IFC_" prefix.
            yield return this.Mapping(this._model.ProcessData.CpiXmlData.Category, this.StandardPublish("CPIXML", "Checked", "0"), BoolTo10);
            yield return this.Mapping(this._model.ProcessData.CpiXmlData.TargetPath, this.StandardPublish("CPIXML", "Pfad", "%userprofile%\\Documents\\FENSAREX\\Publish\\!60\\CPIXML"), QuotedString);
            yield return this.Mapping(this._model.ProcessData.CpiXmlData.FileName, this.StandardPublish("CPIXML", "Name", "!1.cpixml"), QuotedString);
            yield return this.Mapping(this._model.ProcessData.CpiXmlData.SaveBuiltInParts, this.StandardPublish("CPIXML", "Save_BuiltInParts", "0"), BoolTo10);
            yield return this.Mapping(this._model.ProcessData.CpiXmlData.SaveReinforcement, this.StandardPublish("CPIXML", "Save_Reinforcement", "0"), BoolTo10);
            yield return this.Mapping(this._model.ProcessData.CpiXmlData.SaveDetailingObjects, this.StandardPublish("CPIXML", "Save_DetailingObjects", "0"), BoolTo10);
            yield return this.Mapping(this._model.ProcessData.PxmlData.Category, this.StandardPublish("PXML", "Checked", "0"), BoolTo10);
            yield return this.Mapping(this._model.ProcessData.PxmlData.TargetPath, this.StandardPublish("PXML", "Pfad", "%userprofile%\\Documents\\FENSAREX\\Publish\\!60\\PXML"), QuotedString);
            yield return this.Mapping(this._model.ProcessData.PxmlData.FileName, this.StandardPublish("PXML", "Name", "!1.pxml"), QuotedString);
            yield return this.Mapping(this._model.ProcessData.PxmlData.PxmlToPdf, this.StandardPublish("PXML", "Pdf", "0"), BoolTo10);
            yield return this.Mapping(this._model.ProcessData.PxmlData.PxmlCheck, this.StandardPublish("PXML", "Bewehrungscheck", "0"), BoolTo10);
            yield return this.Mapping(this._model.ProcessData.PxmlData.PxmlAutoLayerFlag, this.StandardPublish("PXML", "AutoLayerFlag", "0"), BoolTo10);
            yield return this.Mapping(this._model.ProcessData.PxmlData.PxmlDesignMesh, this.StandardPublish("PXML", "DesignMesh", "0"), BoolTo10);
            yield return this.Mapping(this._model.ProcessData.PxmlData.PxmlMachineAndDiameter, this.StandardPublish("PXML", "MachineAndDiameter", "0"), BoolTo10);
            // PXML Mode is mapped with IntNumber; the PXML entries before it are "1"/"0" flags.
            yield return this.Mapping(this._model.ProcessData.PxmlData.PxmlMode, this.StandardPublish("PXML", "Mode", "0"), IntNumber);
            yield return this.Mapping(this._model.ProcessData.UniFlexData.Category, this.StandardPublish("UNIFLEX", "Checked", "0"), BoolTo10);
            yield return this.Mapping(this._model.ProcessData.UniFlexData.TargetPath, this.StandardPublish("UNIFLEX", "Pfad", "%userprofile%\\Documents\\FENSAREX\\Publish\\!60\\CadCam"), QuotedString);
            yield return this.Mapping(this._model.ProcessData.UniFlexData.FileName, this.StandardPublish("UNIFLEX", "Name", "!1.001"), QuotedString);
            // UNIFLEX entries: Einfuellseite and Drehen are whole numbers, and Drehen defaults to
            // "-1", so a negative value is within the expected range.
            yield return this.Mapping(this._model.ProcessData.UniFlexData.FillIn, this.StandardPublish("UNIFLEX", "Unitechnik_Flexbauteil_Einfuellseite", "0"), IntNumber);
            yield return this.Mapping(this._model.ProcessData.UniFlexData.Rotation, this.StandardPublish("UNIFLEX", "Unitechnik_Flexbauteil_Drehen", "-1"), IntNumber);
            yield return this.Mapping(this._model.ProcessData.UniFlexData.FlexBbox, this.StandardPublish("UNIFLEX", "Unitechnik_Flexbauteil_BBox", "0"), BoolTo10);
            yield return this.Mapping(this._model.ProcessData.UniFlexData.FlexMounpart, this.StandardPublish("UNIFLEX", "Unitechnik_Flexbauteil_Mounpart", "0"), BoolTo10);
            yield return this.Mapping(this._model.ProcessData.UniFlexData.FlexClassify, this.StandardPublish("UNIFLEX", "Unitechnik_Flexbauteil_ClassifyLineAttribs", "0"), BoolTo10);
            yield return this.Mapping(this._model.ProcessData.UniFlexData.FlexSlabdateGt999, this.StandardPublish("UNIFLEX", "Unitechnik_Flexbauteil_SlabdateGT999", "0"), BoolTo10);
            // The version text "6.0" has no converter, so it is not treated as a Number.
            yield return this.Mapping(this._model.ProcessData.UniFlexData.Version, this.StandardPublish("UNIFLEX", "Unitechnik_Flexbauteil_Version", "6.0"), (IStringConverter<string>)null);
        }

        /// <summary>
        /// Builds an accessor bound to whatever _sysfile holds at the time of the call, for one
        /// chapter and entry, with defaultVal as the fallback text. Called during enumeration of
        /// GetMappings, so _sysfile must already be set.
        /// </summary>
        protected IValueAccessor<string> StandardPublish(string chapter, string entry, string defaultVal)
        {
            return new SysFileValueAccessor(this._sysfile, chapter, entry, defaultVal);
        }

        /// <summary>
        /// Same as the overload above, but also passes an index to the accessor for entries
        /// addressed by position inside a chapter.
        /// </summary>
        protected IValueAccessor<string> StandardPublish(string chapter, string entry, int index, string defaultVal)
        {
            return new SysFileValueAccessor(this._sysfile, chapter, entry, index, defaultVal);
        }

        /// <summary>
        /// Writes the model back into the file. The existing file is read first so that chapters
        /// this class does not map are kept. Then the numbered PDF, 3D PDF and HPGL chapters are
        /// cleared so that only sets up to the current Count remain. After that the base class
        /// writes every mapping and the file is saved.
        /// </summary>
        public override void PutValues()
        {
            // After GetValues _sysfile is null, so a new SysFile is created here; an existing
            // instance is reused only after an earlier PutValues.
            if (this._sysfile == null)
            {
                this._sysfile = new SysFile();
            }

            // With no file on disk the SysFile stays empty and is written out as a new file at the
            // end.
            if (File.Exists(this.SysfileName))
            {
                this._sysfile.Read(this.SysfileName);
            }

            int cnt = this._sysfile.Chapters.Count;
            List<string> chaptersToDelete = new List<string>();
            // Names are gathered first and removed in a second loop, so Chapters is not changed
            // while it is being enumerated. Example: the file holds PDF 1 to PDF 3 and Count is
            // now 2. PDF 3 is removed here and never rewritten, while PDF 1 and PDF 2 are written
            // again from the model.
            foreach (string chapter in this._sysfile.Chapters)
            {
                // The bare "PDF" chapter is kept. Its Pfad and Name entries are only read by the
                // mappings, and its other entries are written again in base.PutValues.
                if (chapter.StartsWith("PDF ") && !chapter.Contains("Properties"))
                {
                    chaptersToDelete.Add(chapter);
                }
            }

            foreach (string s in chaptersToDelete)
            {
                this._sysfile.RemoveChapter(s);
            }

            // For 3D PDF both the bare "3D_PDF" chapter and every "3D_PDF n" chapter are removed,
            // with no exception for names containing "Properties".
            var chaptersToDelete3D = new List<string>();
            foreach (string chapter in this._sysfile.Chapters)
            {
                if (chapter == "3D_PDF" || chapter.StartsWith("3D_PDF "))
                {
                    chaptersToDelete3D.Add(chapter);
                }
            }

            foreach (string s in chaptersToDelete3D)
            {
                this._sysfile.RemoveChapter(s);
            }

            cnt = this._sysfile.Chapters.Count;
            List<string> chaptersToDelete1 = new List<string>();
            foreach (string chapter in this._sysfile.Chapters)
            {
                // Same filter as for PDF: "HPGL n" chapters go unless their name contains
                // "Properties", and the bare HPGL chapter stays so its Pfad, Name and Extension
                // can still serve as defaults during base.PutValues.
                if (chapter.StartsWith("HPGL ") && !chapter.Contains("Properties"))
                {
                    chaptersToDelete1.Add(chapter);
                }
            }

            foreach (string s in chaptersToDelete1)
            {
                this._sysfile.RemoveChapter(s);
            }

            // The order is needed: removal must come before the mappings are written, or freshly
            // written numbered chapters would be deleted. The file is saved only after every
            // mapping has been applied.
            base.PutValues();
            this._sysfile.Write(this.SysfileName);
        }

        /// <summary>
        /// Loads the model from the file. A new SysFile is created on every call, so values always
        /// come from the current file on disk.
        /// </summary>
        public override void GetValues()
        {
            this._sysfile = new SysFile();
            // If the file is missing the SysFile stays empty, and each accessor has only the
            // default given to StandardPublish.
            if (File.Exists(this.SysfileName))
            {
                this._sysfile.Read(this.SysfileName);
            }

            // The base class enumerates GetMappings here, while _sysfile is set, so every accessor
            // is bound to the file just read.
            base.GetValues();
            // Releases the parsed file once reading is done; mappings enumerated after this point
            // would get accessors with a null file.
            this._sysfile = null;
        }

        /// <summary>
        /// Read-only access to the path given in the constructor, used for the existence check,
        /// reading and writing.
        /// </summary>
        protected string SysfileName
        {
            get
            {
                return this._sysfileName;
            }
        }
    }
}
