/*
 * Opens further host dialogs through their exports, arming a timer-driven answer for each modal
 * form before the blocking call. It checks both what each dialog shows and what it hands back.
 * Several tests first stage files in the host directory or a GUID-named temporary folder, and some
 * delete the address dialog's saved settings so it opens as it would for a new user. Where one
 * dialog opens another, the answer for the inner one is armed from inside the outer answer, before
 * the click that opens it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.StrakonInterfaces.DrawingData;
using NUnit.Framework;
using static Fensarex.StrakonDialogs.Test.HostDialogs;

namespace Fensarex.StrakonDialogs.Test
{
	/// <summary>
	/// The colour configuration, the big printer dialog, the cube's material calculation and the
	/// drawing distribution, opened through the host's entry points with the stand-in services. Each
	/// modal dialog is answered by a timer, as a user would answer it.
	/// </summary>
	[TestFixture, Apartment(ApartmentState.STA)]
	public class TestMiscExports
	{
		[OneTimeSetUp]
		public void SetUp()
		{
			Exports.SetupDummyServices();
		}

		[Test]
		public void LineAttributesSortedByNameComeBackInTheHostsOrder()
		{
			Answer<LineAttributesDialog>(dlg =>
			{
				var grid = (DataGridView)dlg.Controls.Find("_dataGridView", true).Single();
				// Sorting by the first column puts "Axis" before "Beam" on screen.
				grid.Sort(grid.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
				dlg.DialogResult = DialogResult.OK;
			});
			string[] descriptions = { "beam", "axis" };
			int[] pens = { 1, 2 }, lineTypes = { 1, 2 };
			Assert.IsTrue(Exports.ShowLineAttributesDialogNew(0, "", false, 0, new[] { "Beam", "Axis" }, ref descriptions, ref pens, ref lineTypes));
			// Despite the sort, descriptions and pens come back in the order the host passed them.
			CollectionAssert.AreEqual(new[] { "beam", "axis" }, descriptions);
			CollectionAssert.AreEqual(new[] { 1, 2 }, pens);
		}

		[Test]
		public void ColorConfigurationOkActivatesTheSavedScheme()
		{
			string scheme = null;
			Answer<ColorConfigurationDialog>(dlg =>
			{
				// The selector's text is read before OK; the dialog is expected to open on
				// "Standard".
				scheme = dlg.Controls.Find("_schemaSelector", true).Single().Text;
				((Button)dlg.AcceptButton).PerformClick();
			});
			Assert.IsTrue(Exports.ShowColorConfigurationDialog());
			Assert.AreEqual("Standard", scheme);
			// After OK the ambience service reports color.sys as the selected scheme.
			Assert.AreEqual("color.sys", StrakonInterfaces.Services.Ambience.GetSelectedSchemaName());
		}

		[Test]
		public void BigPrinterOkHandsBackTheSettings()
		{
			// The host keeps the stack plot settings in its application data folder and the device
			// list in the plotter folder.
			string root = Path.Combine(Path.GetTempPath(), "TestMiscExports" + Guid.NewGuid().ToString("N"));
			// The trailing separator lets the file names below be joined by plain concatenation.
			string appdata = Path.Combine(root, "appdata") + Path.DirectorySeparatorChar;
			string plotter = Path.Combine(root, "plotter") + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(appdata);
			Directory.CreateDirectory(plotter);
			// A minimal settings file goes into the application data folder, and an empty device
			// list goes into the plotter folder.
			File.WriteAllText(appdata + "yymar.kex", "Anzahl_Plaene=0\r\nAnzahl_Ebenen=0\r\nE001=\"  0,1,1,Layer\"\r\nAnzahl_Segmente=0\r\n");
			File.WriteAllText(plotter + "sysfplot.ini", "");

			Answer<BigPrinterDialog>(dlg => ((Button)dlg.AcceptButton).PerformClick());
			int isteu = 0, idrehen = 0, ibewlis = 0, istapel = 0, ianzcopy = 1, gernum;
			double fc = 1.0;
			int[] irand = new int[7];
			string plotfilename;
			// OK is expected to return 1, leave isteu and istapel at 0 and keep seven border
			// values.
			Assert.AreEqual(1, Exports.ShowBigPrinterDialog(ref isteu, 1, 1.0, 841, 594, ref idrehen, ref fc, ref irand,
				ref ibewlis, plotter, plotter, ref istapel, out gernum, ref ianzcopy, appdata, root, out plotfilename));
			Assert.AreEqual(0, isteu);
			Assert.AreEqual(0, istapel);
			Assert.AreEqual(7, irand.Length);
			// After OK, BlattFormate.dat exists in the application data folder passed in.
			Assert.IsTrue(File.Exists(appdata + "BlattFormate.dat"));
		}

		[Test]
		public void CubeCalculateListsTheModelMaterials()
		{
			string[] materials = null;
			Answer<CubeRibbonDialog>(cube =>
			{
				// Armed inside the cube's answer, so its timer starts only once the cube is up and
				// before the Calculate click that opens it modally.
				Answer<CubeCalculateDialog>(dlg =>
				{
					var grid = Walk(dlg).OfType<DataGridView>().Single();
					materials = grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[1].Value)).ToArray();
					((Button)dlg.AcceptButton).PerformClick();
				});
				Ribbon ribbon = Walk(cube).OfType<Ribbon>().First();
				ribbon.Tabs.SelectMany(t => t.Panels).SelectMany(p => p.Items).First(i => i.Text == "Calculate").PerformClick();
				// The orb menu's OK closes the cube after the calculate dialog has returned.
				ribbon.OrbDropDown.MenuItems.First(i => i.Text == "OK").PerformClick();
			});
			Exports.ShowCubeDialogModal(new IntPtr(7101), true);
			// The model holds materials 2, 4 and 1, listed in the order of the host's material list;
			// the totals row follows them.
			CollectionAssert.AreEqual(new[] { "Beton 1", "Mäteriäl möt Ümläüten und ßonderzeichen", "Material 4",
				CubeCalculateDialogStrings.TotalOfSelected }, materials);
		}

		[Test]
		public void SetChangesShowTheAcceptColumnBesideTheChapters()
		{
			bool acceptShows = false;
			// Answers are armed for the dialogs the call opens: the file dialog with the standard
			// set file, a notice confirmed with OK, and the changes dialog.
			AnswerFileDialog(Path.Combine(StrakonUtil.Config.StrakonDirectory, "vorein", "standard.set"));
			Answer<Fensarex.DialogsBase.NotifyDialog>(n => n.DialogResult = DialogResult.OK);
			Answer<SaveSetChangesDialog>(dlg =>
			{
				var grid = Walk(dlg).OfType<DataGridView>().Single();
				DataGridViewColumn accept = grid.Columns.Cast<DataGridViewColumn>().Last();
				// The last column must be at least as wide as its header's content, and all
				// columns plus the row headers must fit the client width.
				acceptShows = accept.Width >= accept.HeaderCell.ContentBounds.Width && grid.RowHeadersWidth + grid.Columns.Cast<DataGridViewColumn>().Sum(c => c.Width) <= grid.ClientSize.Width;
				dlg.DialogResult = DialogResult.Cancel;
			});
			Exports.ShowOpenSetDialog();
			Assert.IsTrue(acceptShows, "the accept column fits beside the chapter names");
		}

		[Test]
		public void DateSelectionShowsTheDayNumbersAndHandsBackTheDayClicked()
		{
			int inkOnTheFourteenth = 0;
			Answer<DateSelectionDialog>(dlg =>
			{
				var calendar = Walk(dlg).OfType<MonthCalendar>().Single();
				// Every pixel of the calendar is hit-tested, keeping those that fall on the date
				// 14 February 2024.
				var cell = Enumerable.Range(0, calendar.Width * calendar.Height).Select(i => new System.Drawing.Point(i % calendar.Width, i / calendar.Width))
					.Where(p => calendar.HitTest(p).HitArea == MonthCalendar.HitArea.Date && calendar.HitTest(p).Time == new DateTime(2024, 2, 14)).ToList();
				using (var shot = new System.Drawing.Bitmap(calendar.Width, calendar.Height))
				{
					calendar.DrawToBitmap(shot, calendar.ClientRectangle);
					// Dark pixels (brightness below 0.5) inside that cell show that its day number
					// is drawn.
					inkOnTheFourteenth = cell.Count(p => shot.GetPixel(p.X, p.Y).GetBrightness() < 0.5f);
				}
				// The click goes to a point from the middle of the found list.
				Click(calendar, cell[cell.Count / 2].X, cell[cell.Count / 2].Y);
			});
			// Dates travel as day.month.year text. Starting on 1 February means the 14th is on the
			// month shown.
			string date = "01.02.2024";
			Assert.IsTrue(Exports.ShowDateSelectionDialog(ref date));
			Assert.AreEqual("14.02.2024", date);
			Assert.Greater(inkOnTheFourteenth, 0, "the 14th shows its number");
		}

		[Test]
		public void AddressDataGivesTheNamesTheirRoom()
		{
			// As a new user opens it, with no size or column widths of its own saved.
			File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FENSAREX_Systeme_GmbH", "Strakon", "Settings", "AddressDataDialog.xml"));
			int nameWidth = 0, otherWidth = 0;
			Answer<AddressDataDialog>(dlg =>
			{
				var grid = Walk(dlg).OfType<DataGridView>().Single();
				nameWidth = grid.Columns[0].Width;
				// Width of the widest of the other columns.
				otherWidth = grid.Columns.Cast<DataGridViewColumn>().Skip(1).Max(c => c.Width);
				dlg.DialogResult = DialogResult.Cancel;
			});
			string file = "";
			Exports.ShowAddressDataDialog(ref file);
			Assert.GreaterOrEqual(nameWidth, otherWidth, "the name column is as wide as the others");
		}

		[Test]
		public void DrawingDistributionShowsTheFormatsOfTheRecipientsAndHandsBackEach()
		{
			string file = Path.Combine(StrakonUtil.Config.StrakonDirectory, "address", "StandardAddress.xml");
			// Three recipients are written to the address file whose path the dialog is given.
			AddressDatas.SaveAddressFile(file, new AddressDatas { Items = new[] { "Miller", "Stone", "Precast" }.Select(n => new AddressData { Name = n }).ToList() });
			bool formatsShow = false;
			Answer<DrawingDistributionDataDialog>(dlg =>
			{
				// Mono's open file dialog (a DialogForm) offers the address file: it is opened, all its addresses are taken.
				AnswerFileDialog();
				// Armed before the "..." click, so the address picker is answered with every row
				// selected once it opens.
				Answer<StringSelectDialog>(select => { select.DataGridView.SelectAll(); ((Button)select.AcceptButton).PerformClick(); });
				Walk(dlg).OfType<Button>().Single(b => b.Text == "...").PerformClick();
				var grid = Walk(dlg).OfType<DataGridView>().Single();
				formatsShow = grid.RowHeadersWidth + grid.Columns.Cast<DataGridViewColumn>().Sum(c => c.Width) <= grid.ClientSize.Width;
				// Row 1 (Stone) gets its third cell ticked, which is expected to come back as its
				// Dwg flag.
				grid.Rows[1].Cells[2].Value = true;
				((Button)dlg.AcceptButton).PerformClick();
			});
			DistributionList distributions;
			Assert.IsTrue(Exports.ShowDrawingDistributionDataDialog(ref file, true, false, false, true, false, false, false, false, false, out distributions));
			Assert.IsTrue(formatsShow, "the nine format columns fit beside the names");
			CollectionAssert.AreEqual(new[] { "Miller", "Stone", "Precast" }, distributions.Items.Select(d => d.Recipient.Name).ToArray());
			CollectionAssert.AreEqual(new[] { false, true, false }, distributions.Items.Select(d => d.Dwg).ToArray());
			// The other formats come back the same for every recipient.
			Assert.IsTrue(distributions.Items.All(d => d.Kon && d.Pdf && !d.Dxf));
		}

		[Test]
		public void AddressDataAsksToSaveAnEditAfterSaveAsIsCancelled()
		{
			// Without a stored file of an earlier run the standard address file opens.
			File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FENSAREX_Systeme_GmbH", "Strakon", "Settings", "AddressDataDialog.xml"));
			string file = Path.Combine(StrakonUtil.Config.StrakonDirectory, "address", "StandardAddress.xml");
			// A single address, Miller, which the answer edits to Stone.
			AddressDatas.SaveAddressFile(file, new AddressDatas { Items = new List<AddressData> { new AddressData { Name = "Miller" } } });
			bool asked = false;
			Answer<AddressDataDialog>(dlg =>
			{
				var grid = Walk(dlg).OfType<DataGridView>().Single();
				grid.CurrentCell = grid.Rows[0].Cells[0];
				grid.CurrentCell.Value = "Stone";
				// Save As is cancelled, so the edit is still unsaved when OK is pressed.
				AnswerFileDialog(cancel: true);
				Walk(dlg).OfType<Button>().Single(b => b.Name == "_saveAs").PerformClick();
				// Armed after Save As and before OK, so only a notice that appears after Save As
				// returns is answered and recorded.
				Answer<NotifyDialog>(n => { asked = true; n.DialogResult = DialogResult.OK; });
				((Button)dlg.AcceptButton).PerformClick();
			});
			string lastFile = "";
			Exports.ShowAddressDataDialog(ref lastFile);
			Assert.IsTrue(asked, "the unsaved edit is offered for saving");
			// Confirming the notice saves the edit to the file.
			Assert.AreEqual("Stone", AddressDatas.ReadAddressFile(file).Items[0].Name);
		}
	}
}
