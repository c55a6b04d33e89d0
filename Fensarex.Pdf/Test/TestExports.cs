/*
 * Drives the PDF facade the way the host does: a one-time setup exports a shared drawing, and the
 * tests either read it back with PdfPig or import it through Exports. Other tests write their own
 * PDFs, by export or as hand-built files, and import them through the same chain. Page selection
 * and layer mapping are static delegates on PdfMappingBroker, so any test that changes one
 * restores it. Expected import coordinates use the factor 2.54/72, which turns PDF points into
 * drawing units.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonInterfaces.PDF;
using Fensarex.StrakonUtil;
using NUnit.Framework;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Tokens;

namespace Fensarex.Pdf.Test
{
    /// <summary>
    /// The host's jobs through Exports: one A3 page is exported with a line and an arc on layer
    /// "Walls" (1) and a filled triangle and a text on layer "Text" (2); the tests read it back.
    /// </summary>
    [TestFixture]
    public class TestExports
    {
        /// <summary>
        /// Path of the shared export; it is written once before all tests and deleted after the
        /// last one.
        /// </summary>
        string _file;

        [OneTimeSetUp]
        public void ExportDrawing()
        {
            // These services must be set before Exports is first touched, because its static
            // constructor reads the profile to choose the controller.
            Services.Strakon = new TestStrakon();
            Services.Profile = new TestProfile();
            // The first page is taken without asking; a negative index would make loading report
            // Cancelled.
            PdfMappingBroker.SelectPageIndex = (int count, out int index) => index = 0;
            PdfMappingBroker.TranslateMapping = map =>
            {
                foreach (var layer in map.LayerItems.Items)
                {
                    layer.Import = true;
                    // Layer numbers come from captions alone, so "Walls" imports as 1 whatever
                    // number it had on export, and every other caption, the no-layer entry
                    // included, becomes 2.
                    layer.StrakonLayer = new StrakonLayerType { Number = layer.PdfLayer.Caption == "Walls" ? 1 : 2 };
                }
                return true;
            };

            // A unique temp name keeps parallel or repeated runs from sharing a file.
            _file = Path.Combine(Path.GetTempPath(), "fensarex-pdf-" + Guid.NewGuid() + ".pdf");
            Exports.PdfExportBegin(_file);
            // Sizes are in centimetres: 42 cm is 42 / 2.54 * 72 = 1190.55 points wide and 29.7 cm
            // is 841.89 points high.
            Exports.AddNewPage(42, 29.7, 0);
            Exports.AddLayerToPage(-1, "Walls");
            Exports.AddLayerToPage(2, "Text");
            Exports.PdfExportLine(2, 2, 20, 2, 1, 1);
            Exports.PdfExportArc(20, 15, 5, 0, Math.PI / 2, 1, 1);
            // A green fill (0, 128, 0) on layer 2.
            Exports.PdfExportColorSurface(new double[] { 25, 35, 30, 0 }, new double[] { 5, 5, 12, 0 }, new[] { 4 }, 0, 128, 0, 2);
            Exports.PdfExportTtf(5, 25, 1, 2, 0, 0, "Hello PDF", "Arial", 2);
            // Zero is CompleteEnum.LneOK.
            Assert.AreEqual(0, Exports.PdfExportEnd());
        }

        [OneTimeTearDown]
        public void DeleteFile()
        {
            // File.Delete does not throw when the file is already gone.
            File.Delete(_file);
        }

        [Test]
        public void Export_WritesPageLayersAndText()
        {
            using (var pdf = UglyToad.PdfPig.PdfDocument.Open(_file))
            {
                var page = pdf.GetPage(1);
                Assert.AreEqual(1190.55, page.Width, 0.01);
                Assert.AreEqual(841.89, page.Height, 0.01);
                StringAssert.Contains("Hello PDF", page.Text);
                var scanner = pdf.Structure.TokenScanner;
                // The catalog's optional content properties list one OCG per layer, so the two
                // layers give two entries.
                var ocgs = pdf.Structure.Catalog.CatalogDictionary.Get<DictionaryToken>(NameToken.Create("OCProperties"), scanner)
                    .Get<ArrayToken>(NameToken.Create("OCGs"), scanner);
                Assert.AreEqual(2, ocgs.Length);
            }
        }

        [Test]
        public void Export_KeepsTheLineOfTheSecondPageOnTheLayerOpenAtTheEndOfTheFirst()
        {
            // Both pages are drawn with layer 1, but a layer is added only on the first, so the
            // second line relies on the layer still open when the new page starts.
            string file = Path.Combine(Path.GetTempPath(), "fensarex-pdf-" + Guid.NewGuid() + ".pdf");
            Exports.PdfExportBegin(file);
            Exports.AddNewPage(42, 29.7, 0);
            Exports.AddLayerToPage(-1, "Walls");
            Exports.PdfExportLine(2, 2, 20, 2, 1, 1);
            Exports.AddNewPage(42, 29.7, 0);
            Exports.PdfExportLine(2, 5, 20, 5, 1, 1);
            Assert.AreEqual(0, Exports.PdfExportEnd());
            // Picks the second page; the finally block restores index 0, which the shared delegate
            // from setup and the other tests rely on.
            PdfMappingBroker.SelectPageIndex = (int count, out int index) => index = 1;
            try
            {
                // Exactly one group comes back, and the caption mapping gives it layer 1 only if
                // it lies inside the "Walls" optional content.
                Assert.AreEqual(1, ImportFile(file).Item1.Groups.Single().Layer);
            }
            finally
            {
                PdfMappingBroker.SelectPageIndex = (int count, out int index) => index = 0;
                File.Delete(file);
            }
        }

        [Test]
        public void Export_DrawsAClockwiseThreeQuarterArcOnItsCircle()
        {
            string file = Path.Combine(Path.GetTempPath(), "fensarex-pdf-" + Guid.NewGuid() + ".pdf");
            Exports.PdfExportBegin(file);
            Exports.AddNewPage(42, 29.7, 0);
            // The angles run from 3π/2 to 0, which the test reads as three quarters of the circle
            // drawn clockwise, with no layer (0).
            Exports.PdfExportArc(20, 15, 5, 3 * Math.PI / 2, 0, 1, 0);
            Assert.AreEqual(0, Exports.PdfExportEnd());
            try
            {
                var groups = ImportFile(file).Item1;
                // Every point of every curve, its control points too, lies within a tenth of the
                // radius of the circle of radius 5 around (20, 15).
                var points = groups.Groups.SelectMany(g => g.Vertices).ToList();
                // Each curve group carries four points (start, two controls, end), so 24 points
                // means six curves.
                Assert.AreEqual(6 * 4, points.Count);
                foreach (var p in points)
                {
                    Assert.AreEqual(5, Math.Sqrt((p.X - 20) * (p.X - 20) + (p.Y - 15) * (p.Y - 15)), 0.5);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Test]
        public void Import_GivesLinesArcAndTextOnTheirLayers()
        {
            string[] names, captions;
            // Flags 1 both loads the file and lists its layers; 0 is LoadingEnum.LneOK.
            Assert.AreEqual(0, Exports.PrepareForImport(1, _file, out names, out captions));
            // Besides the two exported layers, the captions hold an entry for objects outside any
            // layer; AreEquivalent ignores order.
            CollectionAssert.AreEquivalent(new[] { PdfStrings.ObjectsWithoutLayerOder, "Walls", "Text" }, captions);

            int count, error;
            Exports.PdfOptionalImportBegin(_file, names, 1, out count, out error);
            Assert.AreEqual(0, error);
            var descriptors = new PdfObjectDescriptorList();
            var groups = new Point2DGroupList();
            var arcs = new Arc2DList();
            var texts = new TextElementList();
            // The range is inclusive, so 0 to count - 1 fetches every extracted object.
            Exports.GetExtractedObjects(ref descriptors, ref groups, ref arcs, ref texts, 0, count - 1);

            var walls = groups.Groups.Where(g => g.Layer == 1).ToList();
            // Coordinates come back in the centimetres they were exported in, so the line still
            // runs from x=2 to x=20.
            Assert.IsTrue(walls.Any(g => g.GroupType == (int)PdfController.Point2dGroupTypes.PolyLine
                && Math.Abs(g.Vertices[0].X - 2) < 1e-3 && Math.Abs(g.Vertices[1].X - 20) < 1e-3), "line");
            // The quarter arc returns as two cubic Bézier curves on layer 1.
            Assert.AreEqual(2, walls.Count(g => g.GroupType == (int)PdfController.Point2dGroupTypes.CubicBezierCurve), "arc as two curves");
            Assert.IsTrue(groups.Groups.Any(g => g.Layer == 2), "triangle");
            var text = texts.Texts.Single();
            Assert.AreEqual("Hello PDF", text.Text);
            Assert.AreEqual(2, text.Layer);
            Assert.AreEqual(5, text.Position.X, 1e-3);
        }

        [Test]
        public void Inspect_CountsPagesAndListsLayers()
        {
            int pages;
            Exports.GetPagesCount(_file, out pages);
            Assert.AreEqual(1, pages);

            PageInfoList pageInfos;
            PDFProperties properties;
            Exports.GetPdfDocumentInfo(_file, out pageInfos, out properties);
            Assert.AreEqual("Test drawing", properties.Title);
            // Only layer captions are compared, not layer numbers.
            CollectionAssert.AreEquivalent(new[] { "Walls", "Text" }, pageInfos.Pages.Single().Layers.Select(l => l._value));
        }

        /// <summary>
        /// Writes a one-page PDF with the given content stream (font F1 is Helvetica, MC0 an OCMD
        /// whose OCGs entry is one dictionary) and imports it; returns the groups and the texts.
        /// </summary>
        static Tuple<Point2DGroupList, TextElementList> ImportContent(string content)
        {
            // Catalog, page tree, page and content stream become objects 1 to 4; the stream length
            // counts characters, which equals bytes only for ASCII content.
            string[] objs = {
                "<</Type/Catalog/Pages 2 0 R>>", "<</Type/Pages/Kids[3 0 R]/Count 1>>",
                "<</Type/Page/Parent 2 0 R/MediaBox[0 0 600 800]/Resources<</Font<</F1<</Type/Font/Subtype/Type1/BaseFont/Helvetica>>>>"
                    + "/Properties<</MC0<</Type/OCMD/OCGs<</Type/OCG/Name(L)>>>>>>>>/Contents 4 0 R>>",
                "<</Length " + content.Length + ">>stream\n" + content + "\nendstream" };
            var pdf = new StringBuilder("%PDF-1.4\n");
            // The table has five entries: the free entry 0 and one per object.
            var xref = new StringBuilder("xref\n0 5\n0000000000 65535 f \n");
            for (int i = 0; i < objs.Length; i++)
            {
                // The offset is taken before appending, so it points at the object's "N 0 obj"
                // header, written as ten digits with generation 00000.
                xref.Append(pdf.Length.ToString("D10") + " 00000 n \n");
                pdf.Append(i + 1 + " 0 obj\n" + objs[i] + "\nendobj\n");
            }
            string file = Path.Combine(Path.GetTempPath(), "fensarex-pdf-" + Guid.NewGuid() + ".pdf");
            // Startxref is the length of the object section, where the xref table begins;
            // File.WriteAllText writes UTF-8 without a BOM, so ASCII offsets stay exact.
            File.WriteAllText(file, pdf.ToString() + xref + "trailer\n<</Size 5/Root 1 0 R>>\nstartxref\n" + pdf.Length + "\n%%EOF");
            try
            {
                return ImportFile(file);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Imports every object of the page that SelectPageIndex picks; returns the groups and the texts.
        /// </summary>
        static Tuple<Point2DGroupList, TextElementList> ImportFile(string file)
        {
            string[] names, captions;
            int count, error;
            // The assert inside the helper makes a load failure fail the calling test.
            Assert.AreEqual(0, Exports.PrepareForImport(1, file, out names, out captions));
            Exports.PdfOptionalImportBegin(file, names, 1, out count, out error);
            var descriptors = new PdfObjectDescriptorList();
            var groups = new Point2DGroupList();
            var arcs = new Arc2DList();
            var texts = new TextElementList();
            Exports.GetExtractedObjects(ref descriptors, ref groups, ref arcs, ref texts, 0, count - 1);
            return Tuple.Create(groups, texts);
        }

        [Test]
        public void Import_KeepsFilledPathsAndTDLinesInsideAnOcmd()
        {
            var result = ImportContent("/OC /MC0 BDC 10 10 m 50 10 l 50 50 l f EMC BT /F1 12 Tf 100 700 Td (A) Tj 0 -20 TD (B) Tj ET");
            Assert.AreEqual(3, result.Item1.Groups.Single().Vertices.Count, "filled path");
            var texts = result.Item2.Texts.ToList();
            // 20 points is 20 * 2.54 / 72 ≈ 0.706 units between the two baselines.
            Assert.AreEqual(20 * 2.54 / 72, texts[0].Position.Y - texts[1].Position.Y, 1e-3);
        }

        [Test]
        public void Import_KeepsALineDrawnAfterACurve()
        {
            // The final segment ends at y=60, which imports as 60 * 2.54 / 72 ≈ 2.117.
            var groups = ImportContent("10 10 m 50 10 l 60 10 70 20 70 30 c 70 60 l S").Item1.Groups;
            Assert.IsTrue(groups.Any(g => Math.Abs(g.Vertices.Last().Y - 60 * 2.54 / 72) < 1e-3));
        }

        [Test]
        public void Import_KeepsACurveAsALineThroughItsPointsWhenCurvesAreTakenAsPolyLines()
        {
            // The flag is static and shared, so it is reset in finally even when an assert fails.
            PDFBox.PdfPath.CubicBezierCurveAsPolyLine = true;
            try
            {
                // Halfway along, the curve from (10, 10) to (70, 30) passes (58.75, 16.25).
                var groups = ImportContent("10 10 m 60 10 70 20 70 30 c S").Item1.Groups;
                // At t = 0.5 a cubic is (P0 + 3P1 + 3P2 + P3) / 8: x = (10 + 180 + 210 + 70) / 8 =
                // 58.75 and y = (10 + 30 + 60 + 30) / 8 = 16.25.
                Assert.IsTrue(groups.Any(g => g.GroupType == (int)PdfController.Point2dGroupTypes.PolyLine
                    && g.Vertices.Any(v => Math.Abs(v.X - 58.75 * 2.54 / 72) < 1e-3 && Math.Abs(v.Y - 16.25 * 2.54 / 72) < 1e-3)
                    && Math.Abs(g.Vertices.Last().Y - 30 * 2.54 / 72) < 1e-3));
            }
            finally
            {
                PDFBox.PdfPath.CubicBezierCurveAsPolyLine = false;
            }
        }

        [Test]
        public void PdfAMetadata_GivesTheDateWithAnHourAndMinuteOffset()
        {
            string date = new Xmp.XmpHandler().ActivateCreateDate(new DateTime(2024, 5, 6, 10, 0, 0)).Value;
            // The time part is followed by a signed hours:minutes offset, whatever the local zone.
            StringAssert.IsMatch(@"^2024-05-06T10:00:00[+-]\d\d:\d\d$", date);
        }

        [Test]
        public void PdfAMetadata_GivesTheDescriptionAsALanguageAlternative()
        {
            var xmp = new Xmp.XmpHandler();
            var description = xmp.ActivateRdfDescription("1", "B", "id");
            description.Elements.Add(xmp.ActivateDescription("Walls"));
            xmp.XmpMeta.Rdf.Descriptions.Add(description);
            // Any namespace prefix is accepted on the Alt container.
            StringAssert.IsMatch(@"<dc:description>\s*<\w+:Alt>", xmp.XmlString);
        }

        [Test]
        public void MissingFile_IsReportedAndGivesNoLayers()
        {
            string missing = Path.Combine(Path.GetTempPath(), "fensarex-missing-" + Guid.NewGuid() + ".pdf");
            string[] names, captions;
            // A missing file reports LneNotExist, and no layer arrays are produced.
            Assert.AreEqual((int)SharedConstants.LoadingEnum.LneNotExist, Exports.PrepareForImport(1, missing, out names, out captions));
            Assert.IsNull(names);
            int pages;
            Exports.GetPagesCount(missing, out pages);
            // The page count for a missing file is -1.
            Assert.AreEqual(-1, pages);
        }
    }
}
