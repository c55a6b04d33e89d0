/*
 * Drives the host's exported dialog entry points one by one and checks what they hand back through
 * their ref and out arguments. Each test first arms Answer with the action a user would take, then
 * makes the blocking call. The modal dialog's message loop fires the timer, which finds the shown
 * form and clicks, types or sets its result. Services are installed once for the fixture, and the
 * fixture runs in a single-threaded apartment as Windows Forms requires. A few tests write files
 * into a GUID-named temporary folder or the host directory and read them back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using TitledPictureBox = Fensarex.DialogsBase.Controls.TitledPictureBox;
using Fensarex.StrakonDialogs.TableSelect;
using Fensarex.StrakonInterfaces.Commands;
using Fensarex.StrakonInterfaces.DrawingData;
using NUnit.Framework;

namespace Fensarex.StrakonDialogs.Test
{
	/// <summary>
	/// The host's entry points as the host calls them, with the stand-in services installed. Each
	/// modal dialog is answered by a timer, as a user would answer it.
	/// </summary>
	[TestFixture, Apartment(ApartmentState.STA)]
	public class TestMainExports
	{
		[OneTimeSetUp]
		public void SetUp()
		{
			Exports.SetupDummyServices();
		}

		/// <summary>
		/// Runs answer on the first open form of type T once it shows up.
		/// </summary>
		private static void Answer<T>(Action<T> answer) where T : Form
		{
			// Polls every 100 ms. It must be started before the modal call, since ShowDialog
			// blocks the test and only the dialog's message loop runs the Tick handler.
			var timer = new System.Windows.Forms.Timer { Interval = 100 };
			int ticks = 0;
			timer.Tick += (s, e) =>
			{
				T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
				// While no visible form of type T is found it keeps polling. On the 600th empty
				// tick, about 60 seconds in, it stops and answer is never called.
				if (form == null && ++ticks < 600)
					return;
				// Stopped before answer runs, so an answer that itself opens a modal dialog does
				// not see this tick fire again.
				timer.Stop();
				if (form != null)
					answer(form);
			};
			timer.Start();
		}

		[Test]
		public void StringSelectReturnsChosenIndex()
		{
			Answer<StringSelectDialog>(dlg =>
			{
				var grid = dlg.DataGridView;
				// Row 2 holds "c". Making it the current cell selects it, so OK should hand back
				// index 2 in place of the empty array passed in.
				grid.CurrentCell = grid.Rows[2].Cells[0];
				((Button)dlg.AcceptButton).PerformClick();
			});
			int[] selection = new int[0];
			Assert.IsTrue(Exports.ShowStringSelectDialog("Pick", "TestMainPick", new[] { "a", "b", "c" }, 0, ref selection));
			CollectionAssert.AreEqual(new[] { 2 }, selection);
		}

		[Test]
		public void StringSelectShowsTheRowsMatchingTheTextTypedIntoItsFilter()
		{
			int shown = 0;
			Answer<StringSelectDialog>(dlg =>
			{
				// The filter control is searched for through the whole control tree, and exactly
				// one must exist.
				var filter = HostDialogs.Walk(dlg).OfType<Fensarex.DialogsBase.Controls.DataGridViewFilter>().Single();
				filter.TextBox.Focus();
				// Only "Gamma" holds "ga" when case is ignored, so one row is expected to stay
				// visible.
				filter.TextBox.Text = "ga";
				shown = dlg.DataGridView.Rows.Count;
				((Button)dlg.AcceptButton).PerformClick();
			});
			int[] selection = new int[0];
			// The flag is passed as an int, the form the entry point takes.
			Assert.IsTrue(Exports.ShowStringSelectDialog("Pick", "TestMainFilter", new[] { "Alpha", "Beta", "Gamma" }, (int)StringSelectionFlags.WithFilter, ref selection));
			Assert.AreEqual(1, shown);
		}

		[Test]
		public void StringSelectHandsBackThePreselectedRowOnOk()
		{
			// OK is pressed with nothing changed, so the result is whatever row the dialog
			// preselected from the incoming selection.
			Answer<StringSelectDialog>(dlg => ((Button)dlg.AcceptButton).PerformClick());
			int[] selection = { 2 };
			Assert.IsTrue(Exports.ShowStringSelectDialog("Pick", "TestMainPick", new[] { "a", "b", "c" }, 0, ref selection));
			CollectionAssert.AreEqual(new[] { 2 }, selection);
		}

		[Test]
		public void TablePickerReturnsPickedTagAndCancelKeepsValue()
		{
			bool allRowsShow = false;
			Answer<DimensionUnitDialog>(dlg =>
			{
				// Both the dialog's client area and each picture item are put into screen
				// coordinates, so the containment test compares like with like.
				System.Drawing.Rectangle client = dlg.RectangleToScreen(dlg.ClientRectangle);
				allRowsShow = HostDialogs.Walk(dlg.TableSelect).OfType<Fensarex.DialogsBase.Controls.HoverPictureBox>()
					.All(item => client.Contains(item.RectangleToScreen(item.ClientRectangle)));
				// Tag 5 is set directly rather than clicked; the entry point copies it into
				// selected.
				dlg.SelectedTags = new object[] { 5 };
				dlg.DialogResult = DialogResult.OK;
			});
			int selected = 1;
			Assert.IsTrue(Exports.ShowDimensionUnitDialog(ref selected));
			Assert.AreEqual(5, selected);
			Assert.IsTrue(allRowsShow);
			// Tag 5 is expected to count as an Anglo-American unit.
			Assert.IsTrue(DimensionUnitDialog.IsDimensionAngloAmerican(selected));

			// Cancel must return false and leave the 5 from the first call untouched.
			Answer<DimensionUnitDialog>(dlg => dlg.DialogResult = DialogResult.Cancel);
			Assert.IsFalse(Exports.ShowDimensionUnitDialog(ref selected));
			Assert.AreEqual(5, selected);
		}

		[Test]
		public void OriginalDrawingChoicesReadApartAndOkHandsBackTheChoice()
		{
			string[] texts = null;
			Answer<OriginalDrawingDialog>(dlg =>
			{
				// Controls are found by name through all nesting levels, and each must exist once.
				texts = new[] { "_radioButton1", "_radioButton2", "_radioButton3", "_checkBox1" }.Select(n => dlg.Controls.Find(n, true).Single().Text).ToArray();
				((RadioButton)dlg.Controls.Find("_radioButton2", true).Single()).Checked = true;
				((Button)dlg.AcceptButton).PerformClick();
			});
			// Starts at -2; checking the second radio button is expected to turn it into -3.
			int selAction = -2;
			Assert.IsTrue(Exports.ShowOriginalDrawingDialog(ref selAction, "Plan-12.kon"));
			Assert.AreEqual(-3, selAction);
			// Four distinct non-empty texts mean no two choices read alike and none is blank.
			Assert.AreEqual(4, texts.Where(t => t != "").Distinct().Count());
		}

		[Test]
		public void ReinforcementListShowsEveryRowOfTheTable()
		{
			int rows = 0, columns = 0;
			Answer<ReinforcementListDialog>(dlg =>
			{
				var grid = dlg.Controls.Find("_dataGridView", true).OfType<DataGridView>().Single();
				// DisplayedRowCount(false) counts only fully visible rows, so 3 means every row of
				// the table fits without scrolling.
				rows = grid.DisplayedRowCount(false);
				columns = grid.DisplayedColumnCount(false);
				dlg.DialogResult = DialogResult.Cancel;
			});
			var table = new StrakonInterfaces.DialogConfiguration.Table();
			// 12 header columns and 3 rows, with every row sized to 12 cells to match the headers.
			table.ResizeColumnHeaders(12);
			table.ResizeRows(3);
			foreach (var row in table.Rows)
				row.ResizeCells(12);
			double payload = 2.5;
			Exports.ShowReinforcementListDialog(table, ref payload);
			Assert.AreEqual(3, rows);
			Assert.GreaterOrEqual(columns, 3);
		}

		[Test]
		public void ReportDialogRunsShowUpdateFinish()
		{
			string text = "first";
			// Opens the progress window without blocking. The call returns while the window stays
			// open, so it can be found in OpenForms straight after.
			Exports.ShowReportUpdateDialog(ref text);
			ReportDialog progress = Application.OpenForms.OfType<ReportDialog>().Single();
			text = "first\r\nsecond";
			// The text passed holds the earlier line plus the new one.
			Exports.UpdateReportDialog(ref text);
			Assert.IsTrue(progress.Controls.Find("_textBox", true).Single().Text.Contains("second"));

			// Finishing replaces the progress window by a modal report holding the same text.
			Answer<ReportDialog>(dlg =>
			{
				Assert.IsTrue(dlg.Controls.Find("_textBox", true).Single().Text.Contains("second"));
				dlg.Close();
			});
			Exports.FinishReportDialog();
			// The progress window counts as gone if it is either disposed or hidden.
			Assert.IsTrue(progress.IsDisposed || !progress.Visible);
			Assert.IsFalse(Application.OpenForms.OfType<ReportDialog>().Any());
		}

		[Test]
		public void ProposedFileNameCountsPastExistingFiles()
		{
			// A fresh directory named by a GUID in "N" form (32 hex digits), so earlier runs leave
			// no files in it.
			string dir = Path.Combine(Path.GetTempPath(), "TestMainExports" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string plan = Path.Combine(dir, "plan.kon");
			// With no file there, the name itself is proposed.
			Assert.AreEqual(plan, Exports.GetProposedFileName(plan));
			File.WriteAllText(plan, "");
			File.WriteAllText(Path.Combine(dir, "plan (1).kon"), "");
			// plan.kon and plan (1).kon both exist, so counting goes on to (2). GetFullPath puts
			// the returned path in full form before comparing.
			Assert.AreEqual(Path.Combine(dir, "plan (2).kon"), Path.GetFullPath(Exports.GetProposedFileName(plan)));
		}

		[Test]
		public void DrawingStatusAdditionIsKeptAfterTheStandardItems()
		{
			// Adding the item reports 2. Asking again without adding reports 1, and an item never
			// added reports 0.
			Assert.AreEqual(2, Exports.CheckDrawingStatusItem("Checked by test", true));
			Assert.AreEqual(1, Exports.CheckDrawingStatusItem("Checked by test", false));
			Assert.AreEqual(0, Exports.CheckDrawingStatusItem("Never added", false));
			string[] items;
			int count, separator;
			Exports.GetDrawingStatusItems(out items, out count, out separator);
			// The added item comes first, then the separator at index 1, then the standard items
			// from index 2 on.
			Assert.AreEqual("Checked by test", items[0]);
			Assert.AreEqual(1, separator);
			Assert.AreEqual("Status 1", items[separator + 1]);
			Assert.AreEqual(count, items.Length);
		}

		[Test]
		public void DiameterGroupsComeBackOnOkOnly()
		{
			double[] defaults = { 6, 8, 10, 12, 14, 16, 20, 25, 28 };
			double[] groups = { 6, 12, 14, 28 };
			Answer<DiameterGroupsDialog>(dlg => ((Button)dlg.AcceptButton).PerformClick());
			// OK without a change hands the groups back as they came in, not the default list.
			Assert.IsTrue(Exports.ShowDiameterGroupsDialog(ref groups, defaults));
			CollectionAssert.AreEqual(new double[] { 6, 12, 14, 28 }, groups);

			// Closing the form without OK must return false.
			Answer<DiameterGroupsDialog>(dlg => dlg.Close());
			Assert.IsFalse(Exports.ShowDiameterGroupsDialog(ref groups, defaults));
		}

		[Test]
		public void DrawingSelectReturnsTheClickedDrawing()
		{
			// A tile's text is its window caption, so the tiles must exist before it is set; a click checks the tile.
			Answer<DrawingSelectDialog>(dlg => HostDialogs.Walk(dlg).OfType<TitledPictureBox>().Single(b => b.Text == "Two").Checked = true);
			// Starts on drawing 1. Checking the tile titled "Two" should give its number 2 from
			// the fourth array.
			int[] selected = { 1 };
			Exports.ShowDrawingSelectDialog(100, 80, 0, false, new[] { "a.png", "b.png" }, new[] { "One", "Two" }, new[] { "", "" }, new[] { 1, 2 }, ref selected);
			CollectionAssert.AreEqual(new[] { 2 }, selected);
		}

		[Test]
		public void DrawingIndexOpensWithItsRowsAndOkHandsBackTheEditAndTheAddedRow()
		{
			var list = new IndexList { Active = 1, Data = new List<IndexData> {
				new IndexData { Index = "a", Description = "First" }, new IndexData { Index = "b", Description = "Second" } } };
			Answer<EditDrawingIndexDialog>(dlg =>
			{
				var grid = (DataGridView)dlg.Controls.Find("_dataGridView", true).Single();
				// Written straight into the cell value, so it is stored without an edit session.
				grid.Rows[0].Cells["_descriptionColumn"].Value = "Changed";
				// A row added by typing its index; its other cells are open once the index is typed.
				grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells["_indexColumn"];
				grid.BeginEdit(true);
				grid.EditingControl.Text = "c";
				grid.CurrentCell = grid.Rows[2].Cells["_descriptionColumn"];
				// BeginEdit returns false when the cell cannot be edited, and then nothing is
				// typed into it.
				if (grid.BeginEdit(true))
					grid.EditingControl.Text = "Third";
				// Leaving row 2 for row 0 commits the pending edit, so "Third" is stored before
				// OK.
				grid.CurrentCell = grid.Rows[0].Cells["_indexColumn"];
				dlg.DialogResult = DialogResult.OK;
			});
			Assert.IsTrue(Exports.ShowEditDrawingIndexDialog(1, list));
			CollectionAssert.AreEqual(new[] { "Changed", "Second", "Third" }, list.Data.Select(d => d.Description).ToArray());
			// Active stays at 1 after the edit.
			Assert.AreEqual(1, list.Active);
		}

		// Nothing typed: the new row of the empty grid is only entered, and no point comes back.
		[TestCase(new object[] { new[] { "10", "20", "30" } })]
		[TestCase(new object[] { new string[0] })]
		public void WorldCoordinatesOkHandsBackThePointTypedIntoTheNewRow(string[] typed)
		{
			// Answered through HostDialogs here, not through the local Answer used above.
			HostDialogs.Answer<WorldCoordinatesDialog>(dlg =>
			{
				// 10, 20, 30 typed into the new row cell by cell, as with Tab, which then enters the next new row.
				var grid = (DataGridView)dlg.Controls.Find("_dataGridView", true).Single();
				grid.Focus();
				foreach (var cell in typed.Select((text, i) => new { text, column = grid.Columns["_xColumn"].Index + i }))
				{
					// The first cell is typed into the new row. That row then becomes row 0, so
					// the later cells target row 0.
					grid.CurrentCell = grid[cell.column, cell.column == grid.Columns["_xColumn"].Index ? grid.NewRowIndex : 0];
					grid.BeginEdit(true);
					grid.EditingControl.Text = cell.text;
				}
				// Moving to the next new row commits row 0 before OK is focused and clicked.
				grid.CurrentCell = grid[0, grid.NewRowIndex];
				((Button)dlg.AcceptButton).Focus();
				((Button)dlg.AcceptButton).PerformClick();
			});
			// The incoming values are not expected back. With 10, 20, 30 typed, x, y and z come
			// back as {10}, {20} and {30}, whose concatenation equals the parsed input. With
			// nothing typed, all three come back empty.
			double[] x = { 1, 2, 3 }, y = { 4, 5, 6 }, z = { 7, 8, 9 };
			Assert.IsTrue(Exports.ShowWorldCoordinatesDialog(ref x, ref y, ref z));
			CollectionAssert.AreEqual(typed.Select(double.Parse), x.Concat(y).Concat(z));
		}

		[Test]
		public void WorldCoordinatesSaveAsCancelledLeavesTheCurrentFileAlone()
		{
			// A one-point file in the host directory; its content is compared after the dialog
			// closes.
			string file = Path.Combine(StrakonUtil.Config.StrakonDirectory, "points.txt");
			File.WriteAllText(file, "1;2;3\r\n");
			// The profile entries name that directory and the file name without its extension.
			StrakonInterfaces.Services.Profile.SetStringWithQuotes("WKS_PFAD", StrakonUtil.Config.StrakonDirectory);
			StrakonInterfaces.Services.Profile.SetStringWithQuotes("WKS_NAME", "points");
			HostDialogs.Answer<WorldCoordinatesDialog>(dlg =>
			{
				// Save As, and its file dialog cancelled.
				HostDialogs.AnswerFileDialog(cancel: true);
				((Button)dlg.Controls.Find("_saveAsButton", true).Single()).PerformClick();
				dlg.DialogResult = DialogResult.Cancel;
			});
			double[] x = null, y = null, z = null;
			Exports.ShowWorldCoordinatesDialog(ref x, ref y, ref z);
			Assert.AreEqual("1;2;3\r\n", File.ReadAllText(file));
		}

		[Test]
		public void StandardGridViewOpensOnATableWithoutRows()
		{
			bool shown = false;
			Answer<StandardGridViewDialog>(dlg =>
			{
				shown = true;
				dlg.DialogResult = DialogResult.Cancel;
			});
			// A table without rows. Cancel makes the call return false, and shown proves the
			// dialog did open.
			Assert.IsFalse(Exports.ShowStandardGridViewDialog("Empty", new StrakonInterfaces.DialogConfiguration.Table(), null, 1));
			Assert.IsTrue(shown);
		}

		[Test]
		public void LapLengthEditIsSentToTheHostAndHandedBackOnOk()
		{
			Answer<LapLengthCorrectionDialog>(dlg =>
			{
				var grid = (DataGridView)dlg.Controls.Find("_dataGridView", true).Single();
				grid.CurrentCell = grid[1, 0];
				grid.BeginEdit(true);
				grid.EditingControl.Text = "550";
				// EndEdit commits the 550 to the cell before OK is pressed.
				grid.EndEdit();
				// The click is posted with BeginInvoke, so it runs after the messages already
				// queued by the edit.
				dlg.BeginInvoke(new Action(() => ((Button)dlg.AcceptButton).PerformClick()));
			});
			int joggle = 1, button = 3;
			double[] bars = { 500, 600, 400 }, laps = { 50, 60 };
			// Bar 0 goes from 500 to 550 and the others stay the same. button starts at 3 and is
			// expected back as 0.
			Assert.IsTrue(Exports.ShowLapLengthCorrectionDialog(1200, ref joggle, ref bars, ref laps, ref button));
			CollectionAssert.AreEqual(new double[] { 550, 600, 400 }, bars);
			Assert.AreEqual(0, button);
		}

		[Test]
		public void PenDefinitionTabShowsThePens()
		{
			string[] firstPen = null;
			Answer<PenDefinitionDialog>(dlg =>
			{
				var grid = (DataGridView)HostDialogs.Walk(dlg).OfType<Controls.PenDefinitionControl>().Single().Controls.Find("_dataGridView", true).Single();
				// Row 1 holds the second pen; its first two cells are read as displayed text.
				firstPen = grid.Rows[1].Cells.Cast<DataGridViewCell>().Take(2).Select(c => (string)c.FormattedValue).ToArray();
				dlg.DialogResult = DialogResult.Cancel;
			});
			int selection = 1;
			double[] widths = { 0.1, 0.2 };
			int[] colors = { 255, 65280 }, helpColors = { 1, 2 };
			Assert.IsFalse(Exports.ShowPenDefinitionDialog("", 5, ref selection, ref widths, ref colors, ref helpColors));
			// The width is formatted with ToString("F2"), so the expected decimal separator
			// follows the current culture.
			CollectionAssert.AreEqual(new[] { "2", 0.2.ToString("F2") }, firstPen);
		}

		[Test]
		public void LoggingSettingsShowTheActiveLoggerTickedAndTheOthersUnticked()
		{
			int[] states = null;
			Answer<LoggingSettingsDialog>(dlg =>
			{
				var tree = (TreeView)dlg.Controls.Find("_treeView", true).Single();
				// StateImageIndex serves as the tick mark, read from the children of the first
				// root node.
				states = tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.StateImageIndex).ToArray();
				dlg.DialogResult = DialogResult.Cancel;
			});
			string[] active = { "App.Net" }, patterns = { "%m" };
			Assert.IsFalse(Exports.ShowLoggingSettingsDialog(new[] { "App.Core", "App.Net", "App.Ui" }, "log.txt", ref active, ref patterns));
			// Only App.Net, the second of the three, is in the active list, so only it should show
			// state 1.
			CollectionAssert.AreEqual(new[] { 0, 1, 0 }, states);
		}

		[Test]
		public void LayerSelectionReturnsChosenLayerNumber()
		{
			var layers = new LayerList { Items = new List<Layer> {
				new Layer { Number = 3, Text = "Walls" }, new Layer { Number = 7, Text = "Slabs" } } };
			Answer<LayerSelectionDialog>(dlg =>
			{
				var grid = (DataGridView)dlg.Controls.Find("_dataGridView", true).Single();
				// The row is found by the layer number in cell 1, not by its position.
				grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells[1].Value == 7).Cells[1];
				((Button)dlg.AcceptButton).PerformClick();
			});
			int number = 3;
			Assert.IsTrue(Exports.ShowLayerSelectionDialog("Layer", layers, ref number));
			Assert.AreEqual(7, number);
		}

		[Test]
		public void LayerSelectionOpensOnTheGivenLayer()
		{
			var layers = new LayerList { Items = new List<Layer> {
				new Layer { Number = 3, Text = "Walls" }, new Layer { Number = 7, Text = "Slabs" }, new Layer { Number = 9, Text = "Columns" } } };
			Answer<LayerSelectionDialog>(dlg => ((Button)dlg.AcceptButton).PerformClick());
			// 7 is the middle of three layers, so an unchanged OK returning 7 shows the dialog
			// opened on it rather than on the first.
			int number = 7;
			Assert.IsTrue(Exports.ShowLayerSelectionDialog("Layer", layers, ref number));
			Assert.AreEqual(7, number);
		}

		[Test]
		public void ConcreteClassLabelsTheCoverFieldsAndTakesTheUnitPickedByName()
		{
			var config = new StrakonInterfaces.DialogConfiguration.ConcreteClassDialogConfig();
			string[] unlabelled = null;
			Answer<ConcreteClassDialog>(dlg =>
			{
				Control cover = dlg.Controls.Find("minimumConcreteCoverageGroupBox", true).Single();
				var labels = cover.Controls.OfType<Label>().Where(l => l.Visible && l.Text != "").ToList();
				// A text box counts as labelled when a visible, non-empty label sits on its row,
				// with tops within 5 pixels, and ends at or before the box's left edge.
				unlabelled = cover.Controls.OfType<TextBox>().Where(t => !labels.Any(l => Math.Abs(l.Top - t.Top) < 5 && l.Right <= t.Left)).Select(t => t.Name).ToArray();
				// The unit is picked by its item text "cm".
				dlg.Controls.Find("_unitSelector", true).OfType<ComboBox>().Single().SelectedItem = "cm";
				((Button)dlg.AcceptButton).PerformClick();
			});
			Assert.IsTrue(Exports.ShowConcreteClassDialog(config));
			CollectionAssert.IsEmpty(unlabelled);
			Assert.IsTrue(config._useCentimeters);
		}

		[Test]
		public void ConcreteClassNamesTheCheckBoxesThatChangeCVor()
		{
			var config = new StrakonInterfaces.DialogConfiguration.ConcreteClassDialogConfig { _increaseCvor = 5 };
			string[] texts = null;
			Answer<ConcreteClassDialog>(dlg =>
			{
				Control cVor = dlg.Controls.Find("_cVorCalculated", true).Single();
				// Each check box is toggled once and kept if the calculated value's text changes.
				// The toggles are not undone, and the lazy Where runs as ToArray enumerates it.
				texts = HostDialogs.Walk(dlg).OfType<CheckBox>().Where(c => { string before = cVor.Text; c.Checked = !c.Checked; return cVor.Text != before; })
					.Select(c => c.Text).ToArray();
				dlg.DialogResult = DialogResult.Cancel;
			});
			Assert.IsFalse(Exports.ShowConcreteClassDialog(config));
			// Exactly two boxes are expected to change the value, and each has a text.
			Assert.AreEqual(2, texts.Length);
			CollectionAssert.DoesNotContain(texts, "");
		}

		[Test]
		public void RtfTextAppendWritesAlignedRtf()
		{
			var input = new TextData { Data = "Centered words" };
			var output = new TextData();
			// Colour 255, 0, 0 and alignment 2; the assertions below look for them as the colour
			// table entry and as centring.
			Exports.RtfTextAppend(input, output, "Arial", 10, 255, 0, 0, 2);
			StringAssert.StartsWith(@"{\rtf", output.Data);
			StringAssert.Contains("Centered words", output.Data);
			StringAssert.Contains(@"\qc", output.Data);
			StringAssert.Contains(@"\red255\green0\blue0", output.Data);
			// The text must pick a colour from the colour table by index.
			StringAssert.IsMatch(@"\\cf\d", output.Data);
			Assert.AreEqual((int)RichTextLexer.StreamType.Rtf, output.Type);
		}

		/// <summary>
		/// The units per inch vary, but the PNG is expected at 1600 x 1000 pixels whatever the
		/// value.
		/// </summary>
		[TestCase(96), TestCase(600), TestCase(1440), TestCase(2540)]
		public void WmfBecomesAPngHoldingThePictureAtFullSize(int unitsAnInch)
		{
			// A placeable WMF of 1600 x 1000 units: a red rectangle over its left half.
			var words = new List<int> { 0xCDD7, 0x9AC6, 0, 0, 0, 1600, 1000, unitsAnInch, 0, 0 };
			// The eleventh header word is the XOR of the ten before it, the placeable header's
			// checksum.
			words.Add(words.Aggregate((a, w) => a ^ w));
			words.AddRange(new[] { 1, 9, 0x300, 30, 0, 1, 7, 0, 0, 7, 0, 0x02FC, 0, 0xFF, 0, 0, 4, 0, 0x012D, 0, 7, 0, 0x041B, 1000, 800, 0, 0, 3, 0, 0 });
			string wmf = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".wmf"), png = Path.ChangeExtension(wmf, "png");
			// Each value is cut to 16 bits and written in the machine's byte order.
			File.WriteAllBytes(wmf, words.SelectMany(w => BitConverter.GetBytes((ushort)w)).ToArray());
			Exports.ConvertWmfToPng(wmf, png);
			using (var picture = new System.Drawing.Bitmap(png))
			{
				Assert.AreEqual(new System.Drawing.Size(1600, 1000), picture.Size);
				// 790, 990 lies just left of the middle near the bottom edge; 810, 10 lies just
				// right of the middle near the top.
				Assert.AreEqual(System.Drawing.Color.Red.ToArgb(), picture.GetPixel(790, 990).ToArgb());
				Assert.AreNotEqual(System.Drawing.Color.Red.ToArgb(), picture.GetPixel(810, 10).ToArgb());
			}
		}

		[Test]
		public void CommandsAreFoundByIdAndNumber()
		{
			CommandList commands;
			Exports.GetCommandList(out commands);
			Command byId, byNumber;
			Exports.FindCommandById("Draw.Unit", out byId);
			// Looking the number back up must lead to the same command.
			Exports.FindCommandByNumber(byId.Number, out byNumber);
			Assert.AreEqual("Draw.Unit", byNumber.Id);
			Assert.AreEqual(7, byId.Images.Count);
			// An unknown id gives null rather than throwing.
			Exports.FindCommandById("No.Such.Command", out byId);
			Assert.IsNull(byId);
			Assert.IsTrue(commands.Commands.Any(c => c.Id == "Debug.Test" && c.Number == 0x7fff));
		}

		[Test]
		public void ReportDialogWithMessagesRaisesItsTopButtonWhenClicked()
		{
			// Built directly rather than through an export, so the event handler can be attached
			// before ShowDialog blocks.
			var dialog = new ReportDialogWithMessages("Report", new[] { "Message" }, "Text", NotifyButtonSet.Ok, false, null, false, true);
			bool pressed = false;
			dialog.DialogTopButtonPressed += (s, e) => pressed = true;
			HostDialogs.Answer<ReportDialogWithMessages>(dlg =>
			{
				((System.Windows.Forms.Button)dlg.Controls.Find("_buttonOnTop", true).Single()).PerformClick();
				((System.Windows.Forms.Button)dlg.AcceptButton).PerformClick();
			});
			dialog.ShowDialog();
			Assert.IsTrue(pressed);
		}
	}
}
