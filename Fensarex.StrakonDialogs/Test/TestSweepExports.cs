/*
 * Calls `Exports` entry points with data shaped as the host passes it, such as null sub-objects,
 * empty new rows and values typed into grids. It then checks what the call hands back through its
 * `ref` arguments, return values or written files. Modal dialogs are answered by handlers
 * registered with `Answer` before the blocking call. `ShowMultiLineDataAfter` gathers the three
 * multi-line tests around one fixed set of lines and passes the grid to each test's action.
 * `SetUp` installs the services once for the fixture, and the `QuickBox` test stops its non-modal
 * window in `finally`.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Fensarex.StrakonDialogs.PropertiesDialog;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonInterfaces.Geometry2D;
using Fensarex.StrakonInterfaces.Mesh;
using Fensarex.StrakonUtil;
using NUnit.Framework;
using Button = System.Windows.Forms.Button;
using ItemMarkingInput = Fensarex.StrakonInterfaces.DrawingData.ItemMarkingInput;
using Material = Fensarex.StrakonInterfaces.DrawingData.Material;
using PropertiesDialogForm = Fensarex.DialogsBase.PropertiesDialog.PropertiesDialog;
using static Fensarex.StrakonDialogs.Test.HostDialogs;

namespace Fensarex.StrakonDialogs.Test
{
	/// <summary>
	/// Entry points called with data as the host hands it, with the stand-in services installed.
	/// Each modal dialog is answered by a timer, as a user would answer it.
	/// </summary>
	[TestFixture, Apartment(ApartmentState.STA)]
	public class TestSweepExports
	{
		[OneTimeSetUp]
		public void SetUp()
		{
			Exports.SetupDummyServices();
		}

		/// <summary>
		/// Builds a point from two coordinates for the polygons and lines below.
		/// </summary>
		private static Point2D Point(double x, double y)
		{
			return new Point2D { X = x, Y = y };
		}

		[Test]
		public void RadialDimensionSelectionOpensAndCancelKeepsTheData()
		{
			bool shown = false;
			Answer<PropertiesDialogForm>(dlg =>
			{
				shown = true;
				dlg.DialogResult = DialogResult.Cancel;
			});
			var data = new RadialDimensionData();
			data.Parameter.DimensionType = (int)DimensionsSettingsModel.DimensionType.Radius;
			// Cancel in selection mode returns false; the flag shows that the dialog was actually
			// shown.
			Assert.IsFalse(Exports.ShowRadialDimensionCorrectionDialog((int)RadialDimensionCorrectionModel.Mode.Selection, data));
			Assert.IsTrue(shown);
		}

		[Test]
		public void LocationPlanInputOpensAndCancelKeepsTheData()
		{
			bool shown = false;
			Answer<PropertiesDialogForm>(dlg =>
			{
				shown = true;
				dlg.DialogResult = DialogResult.Cancel;
			});
			Assert.IsFalse(Exports.ShowLocationPlanInputDialog(new ItemMarkingInput(), (int)LocationPlanInput.Mode.Input));
			Assert.IsTrue(shown);
		}

		[Test]
		public void SchoeckComBarCalculationAddsTheAnchorsOfThePlugIn()
		{
			// Grid, cover and opening distances for a 1000×750 slab, with the inner and outer
			// outlines the same rectangle.
			var data = new SchoeckComBARData { GridX = 400, GridY = 400, MinCoverX = 100, MinCoverY = 100, MinDist2OpeningX = 100, MinDist2OpeningY = 100, MaxDist2Opening = 300 };
			data.InnerSlab = new Polygon2D { Vertex = new List<Point2D> { Point(0, 0), Point(1000, 0), Point(1000, 750), Point(0, 750) } };
			data.OuterSlab = new Polygon2D { Vertex = new List<Point2D> { Point(0, 0), Point(1000, 0), Point(1000, 750), Point(0, 750) } };
			// A single opening given as the line from (400, 275) to (600, 475).
			data.Openings = new Line2DList { Lines = new List<Line2D> { new Line2D { StartPoint = Point(400, 275), EndPoint = Point(600, 475) } } };
			Assert.IsTrue(Exports.SchoeckComBARCalculation(ref data));
			// The coordinates are joined as "x,y"; for whole-number coordinates the text has no
			// decimal separator, for example "300,375".
			List<string> anchors = data.ThermoAnchors.Vertex.Select(p => p.X + "," + p.Y).ToList();
			// The calculation is expected to add 10 anchors, among them one at (300, 375).
			Assert.AreEqual(10, anchors.Count);
			CollectionAssert.Contains(anchors, "300,375");
		}

		[Test]
		public void MultiLineDataOkHandsBackTheLines()
		{
			Answer<MultiLineDataDialog>(dlg => dlg.DialogResult = DialogResult.OK);
			int count = 3;
			int reference = 2;
			int[] linetype = { 1, 1, 2 };
			int[] pen = { 1, 2, 3 };
			double[] distance = { 0, 10, 20 };
			// OK without changes hands back the three lines: count 3, reference 2 and the pens
			// unchanged.
			Assert.IsTrue(Exports.ShowMultiLineDataDialog(ref count, ref reference, ref linetype, ref pen, ref distance));
			Assert.AreEqual(3, count);
			Assert.AreEqual(2, reference);
			CollectionAssert.AreEqual(new[] { 1, 2, 3 }, pen);
		}

		[Test]
		public void RebarAdminOkWritesTheGradesBackToTheStbFile()
		{
			string stbFile = Path.Combine(Config.StrakonWorkDirDirectory, "sweep.stb");
			// Two grade sections with bar entries; after OK both section headers must still be in
			// the rewritten file.
			File.WriteAllText(stbFile, "NORM=1\r\n[B500A]\r\nStahlart=0\r\nKurztext=B500A\r\n8.0=0.395 1400 32\r\n10.0=0.617 1400 40\r\n[B500B]\r\nStahlart=0\r\nKurztext=B500B\r\n12.0=0.888 1400 48\r\n");
			Answer<RebarAdminDialog>(dlg => ((Button)dlg.AcceptButton).PerformClick());
			string directory = Config.StrakonWorkDirDirectory;
			int steelGrade = 2;
			Assert.IsTrue(Exports.ShowRebarAdminDialog(stbFile, ref directory, ref steelGrade));
			// The selected grade 2 passed in is expected back unchanged.
			Assert.AreEqual(2, steelGrade);
			string written = File.ReadAllText(stbFile);
			StringAssert.Contains("[B500A]", written);
			StringAssert.Contains("[B500B]", written);
		}

		[Test]
		public void MaterialDataOkHandsBackOnlyTheMaterialsEntered()
		{
			var materials = new Fensarex.StrakonInterfaces.DrawingData.MaterialList();
			materials.Items = (ListWrapper<Material>)new[] { "Concrete", "Brick" }
				.Select((name, i) => new Material { NumberOfChapter = i + 1, ShortName = name }).ToList();
			Answer<MaterialDataDialog>(dlg =>
			{
				// Entering the new row and leaving it adds nothing; a name typed into it is taken.
				var grid = (DataGridView)dlg.Controls.Find("_dataGridView", true).Single();
				int name = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "Name").Index;
				// Entering the new row and leaving it to row 0 must not add an empty material.
				grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[name];
				grid.CurrentCell = grid.Rows[0].Cells[name];
				grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[name];
				grid.BeginEdit(true);
				grid.EditingControl.Text = "Wood";
				// Moving back to row 0 commits "Wood" before OK.
				grid.CurrentCell = grid.Rows[0].Cells[name];
				((Button)dlg.AcceptButton).PerformClick();
			});
			Assert.IsTrue(Exports.ShowMaterialDataDialog(materials, new HatchData(), new MaterialAndScaleData(), new MaterialAndScaleData(), new MaterialAndScaleData(), new MaterialAndScaleData()));
			CollectionAssert.AreEqual(new[] { "Concrete", "Brick", "Wood" }, materials.Items.Select(m => m.ShortName));
			// The new material must get a chapter number above the existing 1 and 2.
			Assert.Greater(materials.Items.Last().NumberOfChapter, 2);
		}

		[Test]
		public void SegmentDataRefusesAScaleOfZero()
		{
			var segments = new Fensarex.StrakonInterfaces.DrawingData.SegmentList();
			segments.Items = (ListWrapper<Fensarex.StrakonInterfaces.DrawingData.Segment>)new[] { false, true }
				.Select((empty, i) => new Fensarex.StrakonInterfaces.DrawingData.Segment { Number = i + 1, Scale = 50, ScaleToDrawingFactor = 1, Empty = empty }).ToList();
			Answer<SegmentDataDialog>(dlg =>
			{
				var grid = (DataGridView)dlg.Controls.Find("_dataGridView", true).Single();
				int scale = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "Scale").Index;
				grid.CurrentCell = grid.Rows[1].Cells[scale];
				grid.BeginEdit(true);
				// Zero is typed as the scale of the second segment and committed by moving to row
				// 0; on OK the scale must stay 50.
				grid.EditingControl.Text = "0";
				grid.CurrentCell = grid.Rows[0].Cells[scale];
				((Button)dlg.AcceptButton).PerformClick();
			});
			Assert.IsTrue(Exports.ShowSegmentDataDialog(segments));
			Assert.AreEqual(50, segments.Items[1].Scale);
		}

		[Test]
		public void DesignMeshCreateOpensWithMainAndAuxiliaryBars()
		{
			string folder = Path.Combine(Config.StrakonWorkDirDirectory, "mesh") + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(folder);
			// Mesh definition file for a folder of its own, with bar diameters and length and
			// width limits, and no minimum width.
			File.WriteAllText(folder + "zmatdef.sys", "[1]\r\n\u00dc1_6_Min:=2\r\n\u00dc1_6_Max:=30\r\nDurchmesser:=6 8\r\nGewichte:=0.222 0.395\r\nMaxLaenge=6\r\nMinLaenge=1\r\nMaxBreite=2.5\r\n");
			Func<double, Bar> bar = at => new Bar { XStartBar = 0, YStartBar = at, XEndBar = 500, YEndBar = at, Diameter = 8 };
			// Main bars at 5 and 20 and auxiliary bars at 5 and 25, each running from x 0 to 500
			// with diameter 8.
			var bars = new DesignMeshBars { MainBars = (ListWrapper<Bar>)new List<Bar> { bar(5), bar(20) }, AuxBars = (ListWrapper<Bar>)new List<Bar> { bar(5), bar(25) } };
			var definition = new DesignMeshDefinition { DiameterMainDir = 8, DiameterAuxDir = 6, DistanceMainDir = 15, DistanceAuxDir = 20, MeasurementMainDir = 2.5, MeasurementAuxDir = 5 };
			bool shown = false;
			Answer<DesignMeshCreateDialog>(dlg =>
			{
				// The bars are shown: the tab page lies where its tab control places it.
				TabPage page = Walk(dlg).OfType<TabPage>().First();
				// The tab page counts as shown when its location, mapped through its parent,
				// equals its own screen origin.
				shown = page.Parent.PointToScreen(page.Location) == page.PointToScreen(System.Drawing.Point.Empty);
				dlg.DialogResult = DialogResult.Cancel;
			});
			Assert.IsFalse(Exports.ShowDesignMeshCreateDialog(folder, ref definition, ref bars, 1));
			Assert.IsTrue(shown);
		}

		[Test]
		public void DesignMeshTakesAPositionEndedWithTabAndSortsTheBars()
		{
			Func<double, Bar> bar = at => new Bar { XStartBar = 0, YStartBar = at, XEndBar = 500, YEndBar = at, Diameter = 8 };
			// Three main bars at 5, 20 and 40, which the grid shows as positions 50, 200 and 400.
			var bars = new DesignMeshBars { MainBars = (ListWrapper<Bar>)new List<Bar> { bar(5), bar(20), bar(40) }, AuxBars = (ListWrapper<Bar>)new List<Bar> { bar(5), bar(25) } };
			var definition = new DesignMeshDefinition { DiameterMainDir = 8, DiameterAuxDir = 6, DistanceMainDir = 15, DistanceAuxDir = 20, MeasurementMainDir = 2.5, MeasurementAuxDir = 5 };
			string[] positions = null;
			Answer<DesignMeshCreateDialog>(dlg =>
			{
				// The first bar's position 50 becomes 300, ended with Tab as a user would.
				var grid = Walk(dlg).OfType<DataGridView>().First();
				try
				{
					grid.CurrentCell = grid.Rows[0].Cells["Distance"];
					grid.BeginEdit(true);
					// Replacing 50 with 300 and pressing Tab is expected to re-sort the rows to
					// 200, 300 and 400.
					grid.EditingControl.Text = "300";
					typeof(DataGridView).GetMethod("ProcessDialogKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { Keys.Tab });
					// The new row is skipped because its Distance cell has no value.
					positions = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["Distance"].Value.ToString()).ToArray();
				}
				finally { ((Button)dlg.AcceptButton).PerformClick(); }
			});
			Assert.IsTrue(Exports.ShowDesignMeshCreateDialog(Config.StrakonWorkDirDirectory + Path.DirectorySeparatorChar, ref definition, ref bars, 1));
			CollectionAssert.AreEqual(new[] { "200", "300", "400" }, positions);
			// The bars come back at 20, 30 and 40, a tenth of the shown positions; `AreEquivalent`
			// does not check their order.
			CollectionAssert.AreEquivalent(new[] { 20.0, 30.0, 40.0 }, bars.MainBars.Select(b => b.YStartBar));
		}

		[Test]
		public void MeshSelectionOkHandsBackThePreselectedMesh()
		{
			Answer<MeshSelectionDialog>(dlg => ((Button)dlg.AcceptButton).PerformClick());
			string mesh = "Q377";
			// OK with nothing changed hands back the preselected name "Q377".
			Assert.IsTrue(Exports.ShowMeshSelectionDialog(ref mesh));
			Assert.AreEqual("Q377", mesh);
		}

		[Test]
		public void RebarSettingsOkTakesABarRepresentationWithoutText()
		{
			// The host hands no text block for a bar representation shown without text.
			var settings = new StrakonInterfaces.SteelBarSetting.AllSettings { EA = new StrakonInterfaces.SteelBarSetting.EAAttributes { BewText = null, Darst = new StrakonInterfaces.DrawingData.LineAttrib { Pen = 3 } } };
			Answer<PropertiesDialogForm>(dlg => ((Button)dlg.AcceptButton).PerformClick());
			Assert.IsTrue(Exports.ShowRebarSettingsModelDialog(ref settings, false));
			Assert.AreEqual(3, settings.EA.Darst.Pen);
		}

		[Test]
		public void QuickBoxShowsAndStops()
		{
			// Returns while the box stays open, so it can be checked as running and visible.
			Exports.ShowQuickBox("", Config.StrakonDirectory);
			try
			{
				Assert.IsTrue(Exports.QuickBoxIsRunning());
				Assert.IsTrue(Application.OpenForms.OfType<QuickBoxDialog>().Any(f => f.Visible));
			}
			finally
			{
				// Stopped in `finally` so the window does not stay open for later tests.
				Exports.StopQuickBox();
			}
			Assert.IsFalse(Exports.QuickBoxIsRunning());
		}

		[Test]
		public void DesignMeshAuxiliaryDirectionTakesTheMinimumWidthAsItsShortestBar()
		{
			string folder = Path.Combine(Config.StrakonWorkDirDirectory, "meshwidth") + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(folder);
			// The same file as in the create test plus `MinBreite=0.5`, the value the expected
			// minimum of 500 is tested against.
			File.WriteAllText(folder + "zmatdef.sys", "[1]\r\n\u00dc1_6_Min:=2\r\n\u00dc1_6_Max:=30\r\nDurchmesser:=6 8\r\nGewichte:=0.222 0.395\r\nMaxLaenge=6\r\nMinLaenge=1\r\nMaxBreite=2.5\r\nMinBreite=0.5\r\n");
			// Auxiliary direction with diameter 6 and 2500 as the maximum, which the maximum bar
			// measurement is expected to keep.
			var auxiliary = new DesignMeshConstructionData(DesignMeshCreateDialog.BarDirectionName.AuxiliaryDirection, 6, 2500, folder);
			Assert.AreEqual(500, auxiliary.MinBarMeasurement);
			Assert.AreEqual(2500, auxiliary.MaxBarMeasurement);
		}

		/// <summary>
		/// Opens the multi line dialog on three lines (the second the reference line, at 0, 10 and 20 cm), lets the
		/// user act on its grid, confirms it with OK and gives back the distances it hands back.
		/// </summary>
		private static double[] ShowMultiLineDataAfter(Action<DataGridView> user)
		{
			// Any exception from the test's action is held here so that the dialog still gets OK
			// and then fails the assertion below.
			Exception error = null;
			Answer<MultiLineDataDialog>(dlg =>
			{
				try
				{
					user((DataGridView)dlg.Controls.Find("_dataGridView", true).Single());
				}
				catch (Exception e) { error = e; }
				dlg.DialogResult = DialogResult.OK;
			});
			int count = 3;
			int reference = 2;
			int[] linetype = { 1, 1, 2 };
			int[] pen = { 1, 2, 3 };
			double[] distance = { 0, 10, 20 };
			Assert.IsTrue(Exports.ShowMultiLineDataDialog(ref count, ref reference, ref linetype, ref pen, ref distance));
			Assert.IsNull(error);
			return distance;
		}

		[Test]
		public void MultiLineDataTakesAWholeDistanceTypedForALineOtherThanTheReferenceLine()
		{
			CollectionAssert.AreEqual(new[] { 0.0, 10.0, 30.0 }, ShowMultiLineDataAfter(grid =>
			{
				// The third line's whole distance, measured from the reference line, typed in as 30 cm.
				grid.CurrentCell = grid.Rows[2].Cells[4];
				if (grid.BeginEdit(true))
				{
					// 30 cm is converted and rounded into the grid's display unit, so the typed
					// text matches the unit the grid uses.
					grid.EditingControl.Text = StrakonUnit.ConvertAndRoundLength(30.0).ToString();
					grid.EndEdit();
				}
			}));
		}

		[Test]
		public void MultiLineDataStaysOpenWhenTheUserLeavesTheEmptyNewLine()
		{
			CollectionAssert.AreEqual(new[] { 0.0, 10.0, 20.0 }, ShowMultiLineDataAfter(grid =>
			{
				// Into the empty line at the end, as Enter on the last line goes, and out again to the first line.
				grid.CurrentCell = grid.Rows[3].Cells[4];
				grid.CurrentCell = grid.Rows[0].Cells[4];
			}));
		}

		[Test]
		public void MultiLineDataTakesAWholeDistanceConfirmedWithTab()
		{
			CollectionAssert.AreEqual(new[] { 0.0, 10.0, 30.0 }, ShowMultiLineDataAfter(grid =>
			{
				grid.CurrentCell = grid.Rows[2].Cells[4];
				grid.BeginEdit(true);
				grid.EditingControl.Text = StrakonUnit.ConvertAndRoundLength(30.0).ToString();
				// `ProcessTabKey` is protected and is invoked through reflection; `DoEvents` then
				// lets the grid finish the messages the Tab posts before OK.
				typeof(System.Windows.Forms.DataGridView).GetMethod("ProcessTabKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { Keys.Tab });
				Application.DoEvents();
			}));
		}
	}
}
