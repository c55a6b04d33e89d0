/*
 * Most tests arrange, through HostDialogs.Answer, how the dialog an entry point opens will be
 * answered, then call the entry point, and finally check what that answer left behind in ref or
 * out values, captured locals or files in the host folder. The answer must be queued before the
 * call, because the entry point shows its dialog modally and does not return until the dialog
 * closes; the timer then answers it on the UI thread. Some tests write host files first and
 * restore or delete them afterwards, so later tests find the folder unchanged. The fixture runs in
 * an STA thread, which WinForms dialogs need.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonDialogs.Admin;
using Fensarex.StrakonDialogs.PropertiesDialog;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonInterfaces.Mesh;
using Fensarex.StrakonUtil;
using NUnit.Framework;
using PropertiesDialogForm = Fensarex.DialogsBase.PropertiesDialog.PropertiesDialog;
using static Fensarex.StrakonDialogs.Test.HostDialogs;

namespace Fensarex.StrakonDialogs.Test
{
	/// <summary>
	/// Jobs that read the host folder's files and the host stand-ins' answers, through the host's
	/// entry points; each dialog is answered as a user would.
	/// </summary>
	[TestFixture, Apartment(ApartmentState.STA)]
	public class TestHostFolderExports
	{
		/// <summary>
		/// Runs once for the whole fixture, before any test, so every entry point called below
		/// finds the dummy services in place.
		/// </summary>
		[OneTimeSetUp]
		public void SetUp()
		{
			Exports.SetupDummyServices();
		}

		[Test]
		public void PrinterSettingsShowTheModuleDeviceThenAPickedOneAndWriteItsEdits()
		{
			// These locals are set inside the answer callback, which runs on the UI thread while
			// the modal call is still open, and are read only after the call has returned.
			string device = null, description = null;
			Answer<PropertiesDialogForm>(dlg =>
			{
				// Read before any edit, so this is the device the dialog opens with for module 1,
				// the argument passed at the call below.
				device = dlg.Model.GetChildrenOfType<TypedActionField<string>>().Single(f => f.Label == PrinterSettingsStrings.DeviceName).Value;
				Func<string, Control> select = label => SelectField(dlg, f => f?.Label == label);
				// PDF picked in the device list that the device name's button opens, then its description edited.
				Answer<DialogsBase.StringSelectDialog>(list => { list.DataGridView.CurrentCell = list.DataGridView.Rows[2].Cells[0]; ((Button)list.AcceptButton).PerformClick(); });
				// The list answer was queued first because this click opens the device list, which
				// has to be answered before the edit can go on; row 2, the third row, is the entry
				// the assertions expect to be the PDF device.
				ClickButton(select(PrinterSettingsStrings.DeviceName));
				// Selected only after the pick, so the description read here belongs to the picked
				// device rather than the one the dialog opened with.
				Control text = select(PrinterSettingsStrings.Description);
				description = text.Text;
				// The typed text reaches the model only through CommitChanges; without it, OK
				// would close the dialog with the old description.
				text.Text = "PDF plans";
				((VisualHint.SmartPropertyGrid.IInPlaceControl)text).CommitChanges(true);
				((Button)dlg.AcceptButton).PerformClick();
			});
			Assert.IsTrue(Exports.ShowPrinterSettingsDialog(1));
			Assert.AreEqual("Office printer", device);
			Assert.AreEqual("PDF file", description);
			// The edited description has to end up in plotter.ger as a Beschreibung line ending in
			// CRLF.
			StringAssert.Contains("Beschreibung=PDF plans\r\n", File.ReadAllText(Path.Combine(Config.StrakonDirectory, "plotter.ger")));
		}

		[Test]
		public void AnnotationAdminMakesANewFileOfTheStandardForANameTyped()
		{
			string folder;
			// The host answers with a folder relative to the host folder, so it is combined with
			// StrakonDirectory on the next line.
			StrakonInterfaces.Services.Strakon.GetSystemPath(false, "annotation", "", out folder);
			folder = Path.Combine(Config.StrakonDirectory, folder);
			Directory.CreateDirectory(folder);
			// An existing empty file, so the folder is not empty when the new file is made.
			File.WriteAllText(Path.Combine(folder, "beams.a3d"), "");
			Directory.CreateDirectory(Path.Combine(Config.StrakonDirectory, "annotation"));
			// The content of the standard file is what the new file is expected to copy, as
			// checked at the end of the test.
			File.WriteAllText(Path.Combine(Config.StrakonDirectory, "annotation", "standard.a3d"), "standard");
			Answer<PropertiesDialogForm>(dlg =>
			{
				// The cast gives access to the inner TextBox; the text only takes effect after
				// CommitChanges.
				var name = (DialogsBase.Controls.PropInPlaceControlWithFavoritesAndButtons)SelectField(dlg, f => f?.Label == AnnotationAdminStrings.FileName);
				name.TextBox.Text = "walls";
				name.CommitChanges(true);
				((Button)dlg.AcceptButton).PerformClick();
			});
			// Zero handles are passed for both window arguments.
			Exports.ShowAnnotationAdminDialog(IntPtr.Zero, IntPtr.Zero);
			Assert.AreEqual("standard", File.ReadAllText(Path.Combine(folder, "walls.a3d")));
		}

		[Test]
		public void ListTemplateSettingsKeepTheEditedTemplate()
		{
			string shown = null;
			Answer<PropertiesDialogForm>(dlg =>
			{
				// Setting DialogResult closes the modal dialog with OK, with no button click
				// needed.
				dlg.Model.GetChildrenOfType<OpenFileDialogField>().First().Value = "Title.xml";
				dlg.DialogResult = DialogResult.OK;
			});
			// Only this first call runs in the host folder, where the relative paths it uses
			// resolve.
			InHostFolder(() => Assert.IsTrue(Exports.ShowListTemplateSettingsDialog()));
			// The second opening only reads what the dialog shows and then cancels, so a match
			// proves the first call stored Title.xml.
			Answer<PropertiesDialogForm>(dlg =>
			{
				shown = dlg.Model.GetChildrenOfType<OpenFileDialogField>().First().Value;
				dlg.DialogResult = DialogResult.Cancel;
			});
			Exports.ShowListTemplateSettingsDialog();
			Assert.AreEqual("Title.xml", shown);
		}

		[Test]
		public void RebarSettingsShowTheSteelGradeAndTheRoundingOfRunningMetresOfTheBarSettings()
		{
			string grade = null, rounding = null;
			Answer<PropertiesDialogForm>(dlg =>
			{
				var general = ((RebarSettingsModel)dlg.Model).GeneralSettings;
				// The option whose value equals the field's value supplies the label; if no option
				// matches, the label is null and the assertion fails instead of throwing.
				grade = general.ReinforcementSettings.SteelGrade.GetOptions().SingleOrDefault(o => o.Value == general.ReinforcementSettings.SteelGrade.Value)?.Label;
				rounding = general.Other.RunningMetersRoundedTo.GetOptions().SingleOrDefault(o => o.Value == general.Other.RunningMetersRoundedTo.Value)?.Label;
				// Cancel, so nothing is written back.
				dlg.DialogResult = DialogResult.Cancel;
			});
			Exports.ShowRebarSettingsDialogNew();
			Assert.AreEqual("B500A", grade);
			Assert.AreEqual("cm", rounding);
		}

		[Test]
		public void MeshSettingsShowTheItemRepresentationOfTheStandardSettings()
		{
			Tuple<int, int> standardMeshes = null;
			Answer<PropertiesDialogForm>(dlg =>
			{
				// The standard meshes setting is a pair of ints, expected here to be (1, 1).
				standardMeshes = ((MeshSettingsModel)dlg.Model).GeneralSettings.ItemRepresentation.StandardMeshes.Value;
				dlg.DialogResult = DialogResult.Cancel;
			});
			Exports.ShowMeshSettingsDialogNew();
			Assert.AreEqual(Tuple.Create(1, 1), standardMeshes);
		}

		[Test]
		public void ElementAssignmentKeepsTheHostLayers()
		{
			// One entry per row, in row order; the specifics stay zero in every test.
			int[] layers = { 124, 332, 876 }, specifics = { 0, 0, 0 };
			// OK with no edits has to hand back the same three layers.
			Answer<ElementsAssignmentDialog>(dlg => ((Button)dlg.AcceptButton).PerformClick());
			Assert.IsTrue(Exports.ShowElementAssignmentDialog(ref layers, ref specifics));
			CollectionAssert.AreEqual(new[] { 124, 332, 876 }, layers);
		}

		[Test]
		public void ElementAssignmentTakesTheLayerPickedForARow()
		{
			int[] layers = { 124, 332, 876 }, specifics = { 0, 0, 0 };
			Answer<ElementsAssignmentDialog>(dlg =>
			{
				// A click on Circles' layer number opens the layer selection, where layer 877 is picked.
				PickLayer(877);
				var grid = (DataGridView)dlg.Controls.Find("_dataGridView", true).Single();
				// Rows are found by their layer text, since the grid holds layer numbers as
				// strings.
				int row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["LayerNumber"].Value == "876").Index;
				try
				{
					// OnCellClick is invoked through reflection, as the grid's own handling of a
					// click on the cell.
					typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
						.Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["LayerNumber"].Index, row) });
				}
				finally { ((Button)dlg.AcceptButton).PerformClick(); }
			});
			Assert.IsTrue(Exports.ShowElementAssignmentDialog(ref layers, ref specifics));
			// Only the third row, whose layer was 876, changes.
			CollectionAssert.AreEqual(new[] { 124, 332, 877 }, layers);
		}

		[Test]
		public void ElementAssignmentTakesTheLayerPickedInTheCurrentCell()
		{
			int[] layers = { 124, 332, 876 }, specifics = { 0, 0, 0 };
			Answer<ElementsAssignmentDialog>(dlg =>
			{
				// A click on Circles' layer number, the current cell (as after a pick), picks layer 877; the click on
				// OK takes the focus from the grid.
				PickLayer(877);
				var grid = (DataGridView)dlg.Controls.Find("_dataGridView", true).Single();
				// Making the cell current first reproduces the state the dialog is in after an
				// earlier pick.
				grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["LayerNumber"].Value == "876").Cells["LayerNumber"];
				// The centre of the cell's display rectangle is where the click lands; the grid
				// has to lay out the cell first for the rectangle to be valid.
				var cell = grid.GetCellDisplayRectangle(grid.CurrentCell.ColumnIndex, grid.CurrentCell.RowIndex, false);
				try { Click(grid, cell.X + cell.Width / 2, cell.Y + cell.Height / 2); }
				finally { ((Button)dlg.AcceptButton).Focus(); ((Button)dlg.AcceptButton).PerformClick(); }
			});
			Assert.IsTrue(Exports.ShowElementAssignmentDialog(ref layers, ref specifics));
			CollectionAssert.AreEqual(new[] { 124, 332, 877 }, layers);
		}

		[Test]
		public void ElementAssignmentGivesTheLayerPickedOnACtrlClickToTheRowsSelected()
		{
			int[] layers = { 124, 332, 876 }, specifics = { 0, 0, 0 };
			Answer<ElementsAssignmentDialog>(dlg =>
			{
				// Lines is selected on opening; a click on Circles' layer number with Ctrl held adds Circles, the hint is
				// acknowledged and layer 877 picked for both rows.
				Answer<Fensarex.DialogsBase.NotifyDialog>(n => n.DialogResult = DialogResult.OK);
				PickLayer(877);
				var grid = (DataGridView)dlg.Controls.Find("_dataGridView", true).Single();
				var cell = grid.GetCellDisplayRectangle(grid.Columns["LayerNumber"].Index, grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["LayerNumber"].Value == "876").Index, false);
				// Ctrl held, as Mono's keyboard state has it from the window system.
				object keyboard = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
				var keys = (byte[])keyboard.GetType().GetField("key_state_table", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(keyboard);
				// Setting the high bit of the Ctrl entry marks the key as down in that state
				// table, so the grid sees Ctrl held during the click.
				keys[(int)Keys.ControlKey] |= 0x80;
				try { Click(grid, cell.X + cell.Width / 2, cell.Y + cell.Height / 2); }
				finally { keys[(int)Keys.ControlKey] &= 0x7f; ((Button)dlg.AcceptButton).Focus(); ((Button)dlg.AcceptButton).PerformClick(); }
			});
			Assert.IsTrue(Exports.ShowElementAssignmentDialog(ref layers, ref specifics));
			// Rows one and three, Lines and Circles, both get 877, while the middle row keeps 332.
			CollectionAssert.AreEqual(new[] { 877, 332, 877 }, layers);
		}

		/// <summary>
		/// Picks the layer of the given number in the next layer selection and confirms it.
		/// </summary>
		private static void PickLayer(int number)
		{
			Answer<LayerSelectionDialog>(select =>
			{
				var layerGrid = (DataGridView)select.Controls.Find("_dataGridView", true).Single();
				// In the layer selection the second column holds the layer number as an int,
				// unlike the string cells of the assignment grid.
				layerGrid.CurrentCell = layerGrid.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells[1].Value == number).Cells[1];
				((Button)select.AcceptButton).PerformClick();
			});
		}

		[Test]
		public void FontMultiSelectionOpensOnTheGivenFonts()
		{
			// The original file content is kept so the finally below can restore it.
			string fonts = Path.Combine(Config.StrakonDirectory, "DCFont.sys"), oneFont = File.ReadAllText(fonts);
			// Four fonts, Font_1 to Font_4, are written, each with its display name, abbreviation
			// and font file.
			File.WriteAllText(fonts, string.Concat(Enumerable.Range(1, 4).Select(n => $"[Font_{n}]\r\nFont-Disp=T\r\nDisplay-Name=Font {n}\r\nDisplay-Abb=F{n}\r\nFont-File=font{n}.ttf\r\n")));
			int[] selected = { 2, 4 };
			// Starts true, so if the callback never runs the assertion on it fails.
			bool tooMany = true;
			Answer<FontSelectionDialog>(dlg =>
			{
				tooMany = Walk(dlg).Single(c => c.Name == "_tooManyEntriesLabel").Visible;
				((Button)dlg.AcceptButton).PerformClick();
			});
			// No limit on the number of fonts.
			try { Assert.IsTrue(Exports.ShowFontMultiSelectionDialog(ref selected, 0)); }
			finally { File.WriteAllText(fonts, oneFont); }
			// Confirming without changes hands back the same selection, 2 and 4.
			CollectionAssert.AreEqual(new[] { 2, 4 }, selected);
			Assert.IsFalse(tooMany, "too many entries shown");
		}

		[Test]
		public void StairWellOkWritesTheWellWhoseStoriesAndStairsReadBack()
		{
			// OK with the defaults the dialog opens with.
			Answer<PropertiesDialogForm>(dlg => dlg.DialogResult = DialogResult.OK);
			string path = Path.Combine(Config.StrakonWorkDirDirectory, "TestWell.smd");
			// The path is passed by ref and read back afterwards, so the calls below use whatever
			// path the entry point hands back.
			Assert.IsTrue(Exports.ShowFlexStairWellDialogExp(ref path, false, new IntPtr(1)));
			string[] names, storyPaths, stairPaths;
			double[] offsets, heights;
			// The defaults give three stories, the first 2.8 high.
			Assert.IsTrue(Exports.GetFlexMultiStairStories(path, out names, out storyPaths, out offsets, out heights));
			Assert.AreEqual(3, names.Length);
			Assert.AreEqual(2.8, heights[0], 1e-9);
			Assert.IsTrue(Exports.GetFlexMultiStairChildren(path, out stairPaths));
			string type = "";
			// The stair type is read from the first child stair of the well.
			Assert.IsTrue(Exports.GetFlexStairType(stairPaths[0], ref type));
			Assert.AreEqual("straightStair", type);
		}

		[Test]
		public void StairWellMovesTheFirstStoryUpToTheClearanceTyped()
		{
			TextBox typedInto = null;
			Answer<PropertiesDialogForm>(dlg =>
			{
				var grid = Walk(dlg).OfType<PropertiesGrid>().Single();
				// The first story's clearance applied (its box ticked with Space), then 2.7 typed over its 2.55.
				BoolField apply = dlg.Model.GetChildrenOfType<BoolField>().First(f => f.Label == StairWellInputStrings.ApplyStoryClearance);
				// Selecting the apply field makes it the grid's current row, so the Space key
				// below ticks its box.
				SelectField(dlg, f => f == apply);
				typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(grid.InternalGrid, new object[] { new KeyEventArgs(Keys.Space) });
				// The clearance opened by a click on its value, where its editor shows.
				var clearance = (VisualHint.SmartPropertyGrid.PropInPlaceButton)SelectField(dlg, f => f == dlg.Model.GetChildrenOfType<ClearanceField>().First());
				System.Drawing.Rectangle value = clearance.Bounds;
				// Selection goes back to the apply row so that the click below reaches the
				// clearance value as a fresh click, the way a user opens its editor.
				SelectField(dlg, f => f == apply);
				Click(grid.InternalGrid, value.X + 4, value.Y + value.Height / 2);
				// The text box with the focus is the clearance editor; if none has the focus, the
				// typing is skipped and the assertion after the call reports it, while OK still
				// closes the dialog.
				typedInto = Walk(dlg).OfType<TextBox>().SingleOrDefault(box => box.Focused);
				if (typedInto != null)
					typedInto.Text = "2.7";
				// CommitChanges pushes the typed value into the model before OK.
				clearance.CommitChanges(true);
				((Button)dlg.AcceptButton).PerformClick();
			});
			string path = Path.Combine(Config.StrakonWorkDirDirectory, "TestClearance.smd");
			try
			{
				Assert.IsTrue(Exports.ShowFlexStairWellDialogExp(ref path, false, new IntPtr(1)));
			}
			finally
			{
				// The next new well would open with this one's stories.
				File.Delete(Path.Combine(Config.TempDirectory, "lastMultipleStair.stm"));
			}
			Assert.IsNotNull(typedInto, "the clearance's text box has the keyboard focus");
			string[] names, storyPaths;
			double[] offsets, heights;
			Assert.IsTrue(Exports.GetFlexMultiStairStories(path, out names, out storyPaths, out offsets, out heights));
			// 2.7 clear, the upper slab 0.2 and its screed 0.05.
			Assert.AreEqual(2.95, heights[0], 1e-9);
		}

		[Test]
		public void JointReinforcementOffersTheDiametersOfTheSteelTable()
		{
			string[] diameters = null;
			Answer<PropertiesDialogForm>(dlg =>
			{
				// The labels of the diameter field's options are compared with the diameters of
				// the steel table.
				diameters = dlg.Model.GetChildrenOfType<ListField<string>>().First(f => f.Label == JointReinforcementStrings.Diameter).GetOptions().Select(o => o.Label).ToArray();
				dlg.DialogResult = DialogResult.OK;
			});
			Assert.IsTrue(Exports.ShowJointReinforcementModelDialog(Config.StrakonWorkDirDirectory));
			CollectionAssert.AreEqual(new[] { "10.0", "12.0", "16.0", "20.0" }, diameters);
		}

		[Test]
		public void DesignMeshReadsTheMeshDefinitionOfTheFolder()
		{
			var definition = new DesignMeshDefinition { DiameterMainDir = 10, DiameterAuxDir = 8, DistanceMainDir = 150, DistanceAuxDir = 250, MeasurementMainDir = 230, MeasurementAuxDir = 500 };
			var bars = new DesignMeshBars();
			Answer<DesignMeshCreateDialog>(dlg => ((Button)dlg.AcceptButton).PerformClick());
			// The folder is passed with a trailing separator.
			Assert.IsTrue(Exports.ShowDesignMeshCreateDialog(Config.StrakonWorkDirDirectory + Path.DirectorySeparatorChar, ref definition, ref bars, 1));
		}

		[Test]
		public void DrawingAdminListsTheDrawingsOfTheWorkFolderAndHandsBackTheChosenOne()
		{
			var drawings = new DrawingList();
			Answer<AdminDialog>(dlg =>
			{
				DataGridView grid = Walk(dlg).OfType<DataGridView>().First(g => g.Name == "_dataGridView");
				// The row is found by its bound item's name, not by its position.
				DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((DrawingAdminModel.DrawingViewModel)r.DataBoundItem).Name == "Plan102");
				// The current cell is put in the first visible column, because a hidden column
				// cannot hold the current cell.
				grid.CurrentCell = row.Cells[grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index];
				((Button)dlg.AcceptButton).PerformClick();
			});
			// The call returns 0 here, and the single drawing in the list is the one chosen.
			Assert.AreEqual(0, Exports.ShowDrawingAdminDialog(0, 0, false, true, true, true, ref drawings, 15));
			Assert.AreEqual("First floor slab", drawings.Drawings.Single().Description);
		}

		[Test]
		public void SahPartsOkHandsBackThePartsOfTheChosenModel()
		{
			Answer<SahPartsDialog>(dlg =>
			{
				// The model is chosen by setting the combo box's selected item to its text.
				Walk(dlg).OfType<ComboBox>().Single(c => c.Name == "typeComboBox").SelectedItem = "Bar with position coupler";
				((Button)dlg.AcceptButton).PerformClick();
			});
			int kind = 1, lockNut;
			bool canceled;
			// The parts come back as one comma-separated string; the lock-nut value and canceled
			// come back through out parameters.
			Assert.AreEqual("SP1112,SP2012,SP3012", Exports.ShowSahPartsDialog(ref kind, 12, "", out lockNut, out canceled));
			Assert.AreEqual(1, lockNut);
			Assert.IsFalse(canceled);
		}

		[Test]
		public void PublishSettingsOkKeepsThePdfDefaultsOfTheFile()
		{
			string file = Path.Combine(Config.StrakonDirectory, "defaults.publish");
			// The PDF section's Pfad value is written with its quotes, and the assertion checks
			// they are still there after OK.
			File.WriteAllText(file, "[PDF]\r\nChecked=1\r\nCount=1\r\nPfad=\"D:\\Plans\"\r\nName=\"plan\"\r\n");
			Answer<PropertiesDialogForm>(dlg => ((Button)dlg.AcceptButton).PerformClick());
			Assert.IsTrue(Exports.ShowPublishMainDialog(ref file));
			Assert.AreEqual("\"D:\\Plans\"", new StrakonUtil.Settings.SysFile(file).GetValue("PDF", "Pfad"));
		}

		[Test]
		public void PrinterDriverSavedUnderACommaCultureReadsBackItsSizes()
		{
			var culture = Thread.CurrentThread.CurrentCulture;
			// Under de-DE the decimal separator is a comma, so writing the driver file here shows
			// whether sizes are written in a culture-dependent way.
			Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
			try
			{
				StrakonPrinterDriver.WritePrinterDriverFile(StrakonPrinterDriver.ReadPrinterDriverFileComplete("hpgl.use"));
			}
			finally
			{
				// Restored in the finally, so the culture change cannot reach other tests even if
				// the write throws.
				Thread.CurrentThread.CurrentCulture = culture;
			}
			// Read back under the original culture; a width of 1189.0 and four offsets show the
			// sizes written under de-DE read back unchanged.
			StrakonPrinterDriver driver = StrakonPrinterDriver.ReadPrinterDriverFileComplete("hpgl.use");
			Assert.AreEqual(1189.0, driver.MaxPapierWidth);
			Assert.AreEqual(4, driver.Offsets.Count);
		}
	}
}
