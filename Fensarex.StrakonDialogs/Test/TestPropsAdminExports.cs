/*
 * Drives the host-facing entry points of `Exports` for settings models and administration dialogs.
 * Each test registers one or more `Answer` handlers first and then calls the entry point that
 * opens the dialog. The handler edits the model, the grid or the controls, as a user would, and
 * closes the dialog with OK or Cancel. The test then checks the return value and what reached the
 * host services (`Services.Profile`, `Services.Settings`, `Services.Strakon`) or files on disk.
 * These services are shared by every test in the fixture, so tests that swap the `Strakon` host
 * put the old one back in `finally`, and tests that depend on the layer list set it first.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonDialogs.Admin;
using Fensarex.StrakonDialogs.PropertiesDialog;
using Fensarex.StrakonInterfaces.BcfData;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonInterfaces.DxfExportSetting;
using NUnit.Framework;
using PropertiesDialogForm = Fensarex.DialogsBase.PropertiesDialog.PropertiesDialog;
using static Fensarex.StrakonDialogs.Test.HostDialogs;

namespace Fensarex.StrakonDialogs.Test
{
	/// <summary>
	/// Settings models and administration dialogs opened through the host's entry points, with the
	/// stand-in services installed. Each modal dialog is answered by a timer, as a user would.
	/// </summary>
	[TestFixture, Apartment(ApartmentState.STA)]
	public class TestPropsAdminExports
	{
		/// <summary>
		/// Installs the services once for the whole fixture, so values saved through
		/// `Services.Profile` or `Services.Settings` by one test remain visible to later tests.
		/// </summary>
		[OneTimeSetUp]
		public void SetUp()
		{
			Exports.SetupDummyServices();
		}

		[Test]
		public void MiscSettingsSavesEditedValueThroughHostAndReturnsOk()
		{
			// The handler is registered before the entry point is called, because that call does
			// not return until the dialog has been closed.
			Answer<PropertiesDialogForm>(dlg =>
			{
				((MiscSettingsModel)dlg.Model).General.DrawingStatistics.Value = true;
				dlg.DialogResult = DialogResult.OK;
			});
			// On OK the `DrawingStatistics` value `true` is expected in the profile as the string
			// "1"; the default "0" passed to `GetValue` is returned only if nothing was written.
			Assert.IsTrue(Exports.ShowMiscSettingsDialog(new GraphicsSettings()));
			Assert.AreEqual("1", StrakonInterfaces.Services.Profile.GetValue("L____VAL", "L_PLANSTATISTIK", "0"));

			// The second round sets the value back to false but cancels, so the "1" from the first
			// round must still be in the profile; this shows that Cancel writes nothing.
			Answer<PropertiesDialogForm>(dlg =>
			{
				((MiscSettingsModel)dlg.Model).General.DrawingStatistics.Value = false;
				dlg.DialogResult = DialogResult.Cancel;
			});
			Assert.IsFalse(Exports.ShowMiscSettingsDialog(new GraphicsSettings()));
			Assert.AreEqual("1", StrakonInterfaces.Services.Profile.GetValue("L____VAL", "L_PLANSTATISTIK", "0"));
		}

		[Test]
		public void DwgExportListsOnlyDxfWhileDwg2dIsNotLicensed()
		{
			// Captured inside the handler and checked after the dialog closes, so a failing
			// assertion never runs on the dialog's thread while it is still open.
			string[] formats = null;
			Answer<PropertiesDialogForm>(dlg =>
			{
				// The target-format field is found by its label, because the model exposes it only
				// as one of its `ListField<int>` children; `First` throws if the label is missing.
				ListField<int> targetFormat = dlg.Model.GetChildrenOfType<ListField<int>>()
					.First(f => f.Label == DwgExportSettingsStrings.TargetFormat);
				formats = targetFormat.GetOptions().Select(o => o.Label).ToArray();
				dlg.DialogResult = DialogResult.Cancel;
			});
			// The mode enum is passed as an int, as the host passes it; Cancel is expected to give
			// `ExecuteResult.NoResult` as the int return value.
			int result = Exports.ShowDwgExportSettingsDialog((int)DwgExportSettingsModel.Mode.Export, new StrakonToDxfSettings(), false, 0, false);
			Assert.AreEqual((int)DwgExportSettingsModel.ExecuteResult.NoResult, result);
			// With the services installed here the only format offered is "DXF", which is the case
			// the test name calls DWG-2D not being licensed.
			CollectionAssert.AreEqual(new[] { "DXF" }, formats);
		}

		[Test]
		public void ImportingDwgAttributesHandsTheTickedOptionsBackOnOkOnly()
		{
			// Import and Font are ticked in the dialog, and the `ref` flags start as lineType true
			// and the rest false.
			Answer<PropertiesDialogForm>(dlg =>
			{
				var model = (ImportingDwgAttributesModel)dlg.Model;
				model.Attributes.Import.Value = true;
				model.Attributes.Font.Value = true;
				dlg.DialogResult = DialogResult.OK;
			});
			bool lineType = true, color = false, font = false, layer = false;
			Assert.IsTrue(Exports.ShowImportingDwgAttributes("plan.dwg", ref lineType, ref color, ref font, ref layer));
			// After OK the flags are expected as {true, false, true, false}: lineType keeps its
			// incoming true, font takes the ticked Font, and color and layer stay false. Import
			// itself has no `ref` flag.
			Assert.AreEqual(new[] { true, false, true, false }, new[] { lineType, color, font, layer });

			// Layer is ticked but the dialog is cancelled, so the flags from the first round must
			// come back unchanged and the call returns false.
			Answer<PropertiesDialogForm>(dlg =>
			{
				((ImportingDwgAttributesModel)dlg.Model).Attributes.Layer.Value = true;
				dlg.DialogResult = DialogResult.Cancel;
			});
			Assert.IsFalse(Exports.ShowImportingDwgAttributes("plan.dwg", ref lineType, ref color, ref font, ref layer));
			Assert.AreEqual(new[] { true, false, true, false }, new[] { lineType, color, font, layer });
		}

		[Test]
		public void LineSettingsSaveTheMarkThroughHostOnOkOnly()
		{
			Answer<PropertiesDialogForm>(dlg =>
			{
				// The Arrow field is looked up by its `ElementDataCorrectionStrings` label among
				// all `BoolField` children, not through a typed model.
				dlg.Model.GetChildrenOfType<BoolField>().First(f => f.Label == ElementDataCorrectionStrings.Arrow).Value = true;
				dlg.DialogResult = DialogResult.OK;
			});
			Assert.IsTrue(Exports.ShowLineSettingsDialog());
			// OK with Arrow set is expected to store "1" under the profile key `LPFEIL`.
			Assert.AreEqual("1", StrakonInterfaces.Services.Profile.GetValue("L____VAL", "LPFEIL", "0"));

			Answer<PropertiesDialogForm>(dlg =>
			{
				// Clearing Arrow and cancelling must leave the "1" saved by the OK above.
				dlg.Model.GetChildrenOfType<BoolField>().First(f => f.Label == ElementDataCorrectionStrings.Arrow).Value = false;
				dlg.DialogResult = DialogResult.Cancel;
			});
			Assert.IsFalse(Exports.ShowLineSettingsDialog());
			Assert.AreEqual("1", StrakonInterfaces.Services.Profile.GetValue("L____VAL", "LPFEIL", "0"));
		}

		[Test]
		public void PrefabSettingsKeepTheEditedThicknessForTheNextOpening()
		{
			// First opening: the half-finished-part thickness is set to 0.07 and confirmed with
			// OK.
			Answer<PropertiesDialogForm>(dlg =>
			{
				((PrefabSettingsModel)dlg.Model).Element.ThicknessHalfFinishedPart.Value = 0.07;
				dlg.DialogResult = DialogResult.OK;
			});
			Assert.IsTrue(Exports.ShowPrefabSettingsDialog((int)PrefabSettingsModel.Mode.PreFabSlab));

			// Second opening of the same mode: the handler only reads the thickness the model
			// starts with and cancels, so the value read can come only from what the first opening
			// stored.
			double thickness = 0;
			Answer<PropertiesDialogForm>(dlg =>
			{
				thickness = ((PrefabSettingsModel)dlg.Model).Element.ThicknessHalfFinishedPart.Value;
				dlg.DialogResult = DialogResult.Cancel;
			});
			Assert.IsFalse(Exports.ShowPrefabSettingsDialog((int)PrefabSettingsModel.Mode.PreFabSlab));
			// Compared with a tolerance of 1e-9, since 0.07 passes through storage as a double.
			Assert.AreEqual(0.07, thickness, 1e-9);
		}

		[Test]
		public void PrefabSettingsOfTheHostsPrefabTypeKeepTheThicknessInTheGeneralElementsChapter()
		{
			// Uses the host's `RuntimeEditElementTypes.Prefab` value as the mode instead of a
			// `PrefabSettingsModel.Mode` member.
			Answer<PropertiesDialogForm>(dlg =>
			{
				((PrefabSettingsModel)dlg.Model).Element.ThicknessFinishedSlab.Value = 25;
				dlg.DialogResult = DialogResult.OK;
			});
			Assert.IsTrue(Exports.ShowPrefabSettingsDialog((int)RuntimeEditElementTypes.Prefab));
			// For that mode the finished-slab thickness of 25 is expected in the settings chapter
			// `ALLGELE` under `GESAMT_DICKE` as the string "25"; the out position is not checked.
			Assert.AreEqual("25", StrakonInterfaces.Services.Settings.GetString("ALLGELE", "GESAMT_DICKE", out int position));
		}

		[Test]
		public void MeshSettingsOpenForAttributesWithoutTextGroupOrDiagonal()
		{
			// The text block and the diagonal display are set to null as the host may hand them;
			// the dialog must still open and accept OK with them missing.
			var attribs = new StrakonInterfaces.MeshSetting.NAAttributes();
			attribs.Text = null;
			attribs.MeshDisplay.Diagonal = null;
			Answer<PropertiesDialogForm>(dlg => dlg.DialogResult = DialogResult.OK);
			Assert.IsTrue(Exports.ShowMeshNASettingsDialog(ref attribs, true));
		}

		[Test]
		public void PdfImportTranslationSettingsOfferTheHostsTranslationFiles()
		{
			string[] files = null;
			Answer<PropertiesDialogForm>(dlg =>
			{
				// Reads the values of the favourites offered beside the file-name field; the only
				// one expected is "standard".
				files = dlg.Model.GetChildrenOfType<TextWithFavoritesAndActionsField>()
					.First(f => f.Label == PdfImportTranslationFileSettingsString.FileName).Favorites.Select(o => o.Value).ToArray();
				dlg.DialogResult = DialogResult.OK;
			});
			Assert.IsTrue(Exports.ShowPdfImportTranslationFileSettingsDialog());
			CollectionAssert.AreEqual(new[] { "standard" }, files);
		}

		[Test]
		public void PdfPageSelectionCancelledChoosesNoPage()
		{
			// The page list is a `StringSelectDialog`; cancelling it is expected to set the out
			// index to -1 although three pages were offered.
			Answer<DialogsBase.StringSelectDialog>(dlg => dlg.DialogResult = DialogResult.Cancel);
			int page;
			StrakonUtil.PdfMappingBroker.SelectPageIndex(3, out page);
			Assert.AreEqual(-1, page);
		}

		/// <summary>
		/// The host stand-in, noting the synonyms it is asked to save.
		/// </summary>
		private class SynonymHost : DialogsBase.Test.DummyStrakon, StrakonInterfaces.IStrakon
		{
			/// <summary>
			/// Filled only by `SetAllSynonyms`, so after the dialog they hold exactly what the
			/// dialog handed to the host.
			/// </summary>
			public string Entry;
			public string[] Names, Paths;
			public int Active;

			/// <summary>
			/// Hides the base method with `new`; calls reach it only when the object is held as
			/// this type or as `IStrakon`, which the class re-implements so the interface calls
			/// land here.
			/// </summary>
			public new void SetAllSynonyms(string entryName, string[] names, string[] paths, int activeIndex)
			{
				Entry = entryName;
				Names = names;
				Paths = paths;
				Active = activeIndex;
			}
		}

		[Test]
		public void SynonymsClickOnAFieldChangesItsCurrentSynonymThroughTheHost()
		{
			// Keeps the installed host so that the `finally` block can restore it for the other
			// tests in the fixture.
			StrakonInterfaces.IStrakon strakon = StrakonInterfaces.Services.Strakon;
			var host = new SynonymHost();
			StrakonInterfaces.Services.Strakon = host;
			try
			{
				// The field's action lists the entry's synonyms: one is added in the new row, clicked
				// into as Mono's mouse-down does (current cell, then the click); the second is made current.
				Answer<SynonymDataDialog>(dlg =>
				{
					// The grid is found by control name across the dialog's whole control tree;
					// `Single` fails if the name is missing or appears twice.
					var grid = (DataGridView)dlg.Controls.Find("_dataGridView", true).Single();
					// `OnCellClick` is protected, so it is reached through reflection to raise the
					// click without real mouse input.
					var cellClick = typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
					// OK whatever happens: a click that throws fails the test instead of leaving the dialog open.
					try
					{
						grid.Focus();
						// The new row is entered first and then clicked, in that order, because
						// the click handler acts on the current cell.
						grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells["_synonymCell"];
						cellClick.Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, grid.NewRowIndex) });
						grid.BeginEdit(true);
						grid.EditingControl.Text = "matte-3";
						// Moving the current cell commits "matte-3"; the committed new row becomes
						// row index 2 after the entry's two existing synonyms, and its path cell
						// is edited next.
						grid.CurrentCell = grid.Rows[2].Cells["_pathCell"];
						// `BeginEdit` can return false if the cell refuses editing; the path is
						// typed only when an editor opened, and otherwise the path assertion below
						// fails.
						if (grid.BeginEdit(true))
							grid.EditingControl.Text = @"c:\data\m3";
						// Leaving the path cell commits the typed path before the radio cell of
						// row index 1 is clicked.
						grid.CurrentCell = grid.Rows[0].Cells["_synonymCell"];
						cellClick.Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["_imageRadio"].Index, 1) });
					}
					finally { dlg.DialogResult = DialogResult.OK; }
				});
				// A click on the first field's text reaches the window that lies there, as X gives it.
				Answer<PropertiesDialogForm>(dlg =>
				{
					// `Walk` enumerates the dialog's nested controls; exactly one property grid is
					// expected.
					var grid = Walk(dlg).OfType<PropertiesGrid>().Single();
					// Selecting the first field and pumping messages creates its in-place control
					// before it is read below.
					grid.SelectFirst();
					Application.DoEvents();
					var field = (DialogsBase.Controls.PropInPlaceControlWithFavoritesAndButtons)grid.InPlaceControl;
					// A point 2 pixels right and down from the text box's top-left corner, in
					// screen coordinates. For example, a text box at (20, 3) in a field whose
					// screen origin is (100, 200) gives (122, 205).
					System.Drawing.Point text = field.RectangleToScreen(field.TextBox.Bounds).Location + new System.Drawing.Size(2, 2);
					// The click goes to the text box only if that screen point lies in its client
					// area; otherwise it goes to the field control, whichever is on top at that
					// spot.
					Control target = field.TextBox.RectangleToScreen(field.TextBox.ClientRectangle).Contains(text) ? field.TextBox : field;
					System.Drawing.Point at = target.PointToClient(text);
					typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
						.Invoke(target, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
					dlg.DialogResult = DialogResult.OK;
				});
				// The properties dialog opens first; the click on its field opens the synonym
				// dialog, which is answered by the handler registered earlier.
				Assert.IsTrue(Exports.ShowSynonymsModelDialog());
				// The host must receive the entry `drawing_library`, the two original synonyms
				// with the typed one appended, and the path typed for row index 2.
				Assert.AreEqual("drawing_library", host.Entry);
				CollectionAssert.AreEqual(new[] { "matte-1", "matte-2", "matte-3" }, host.Names);
				Assert.AreEqual(@"c:\data\m3", host.Paths[2]);
				Assert.AreEqual(2, host.Active);
			}
			finally
			{
				// Restored even if an assertion failed, because the service is shared by later
				// tests.
				StrakonInterfaces.Services.Strakon = strakon;
			}
		}

		[Test]
		public void FlexStairStraightShowsTheStairDataAndHandsItToTheStairModule()
		{
			// Read from the number field labelled `AmountRisers` as the dialog opens with the data
			// the entry point loads.
			double risers = 0;
			Answer<PropertiesDialogForm>(dlg =>
			{
				risers = dlg.Model.GetChildrenOfType<NumberField>().First(f => f.Label == StairSettingsStrings.AmountRisers).Value;
				dlg.DialogResult = DialogResult.OK;
			});
			// The file lies in the work directory; its `.str` sibling is read afterwards.
			string path = System.IO.Path.Combine(StrakonUtil.Config.StrakonWorkDirDirectory, "TestStair.smd");
			// The stair module writes the model and the stair file beside it, which tells its type.
			Assert.IsTrue(Exports.ShowFlexStairStraightDialogExp(ref path, false, new IntPtr(1)));
			// 17 is the riser count the dialog is expected to open with.
			Assert.AreEqual(17, risers);
			string type = "";
			// `ChangeExtension` turns "TestStair.smd" into "TestStair.str", the file from which
			// the stair type is read back.
			Assert.IsTrue(Exports.GetFlexStairType(System.IO.Path.ChangeExtension(path, "str"), ref type));
			Assert.AreEqual("straightStair", type);
		}

		[Test]
		public void FlexStairWidthEditedInItsMeasurementFieldReachesTheStairFile()
		{
			Answer<PropertiesDialogForm>(dlg =>
			{
				// The stair width is a `MeasurementField`; the grid row that shows it is looked up
				// so that it can be selected like a click would.
				var grid = Walk(dlg).OfType<PropertiesGrid>().Single();
				MeasurementField width = dlg.Model.GetChildrenOfType<MeasurementField>().First(f => f.Label == StairSettingsStrings.StairWidth);
				// Clicked as a user does: the row is selected and its in-place button drawn. OK whatever happens.
				try
				{
					// Probes property ids 1 to 1000 with `FindProperty` and takes the first one
					// whose tag is the width field; `First` throws if none of those ids match.
					grid.SelectProperty(Enumerable.Range(1, 1000).Select(grid.FindProperty).First(p => p != null && p.Property.Tag == width));
					// Drawing the in-place control into a 200×20 bitmap forces it to paint,
					// including its button, before the value changes.
					grid.InPlaceControl.DrawToBitmap(new System.Drawing.Bitmap(200, 20), new System.Drawing.Rectangle(0, 0, 200, 20));
					// Set through the model after the control is shown, so the value must survive
					// the selected row's editor.
					width.Value = 1.25;
				}
				finally { dlg.DialogResult = DialogResult.OK; }
			});
			string path = System.IO.Path.Combine(StrakonUtil.Config.StrakonWorkDirDirectory, "WidthStair.smd");
			Assert.IsTrue(Exports.ShowFlexStairStraightDialogExp(ref path, false, new IntPtr(1)));
			// The stair file is expected to contain the width as `"StairWidth": 1.25`.
			StringAssert.Contains("\"StairWidth\": 1.25", System.IO.File.ReadAllText(System.IO.Path.ChangeExtension(path, "str")));
		}

		[Test]
		public void FlexStairFootWithCorbelKeepsTheDepthTypedIntoItsDialog()
		{
			Answer<PropertiesDialogForm>(dlg =>
			{
				// `SelectField` selects the foot-type row and returns its in-place control, whose
				// button opens the foot dialog.
				Control type = SelectField(dlg, f => f?.Label == StairSettingsStrings.FootType);
				// The foot's own dialog, opened by the foot type's button, takes the typed depth.
				Answer<PropertiesDialogForm>(foot =>
				{
					// The nested handler is registered before `ClickButton` below, because the
					// click blocks until the foot dialog is closed.
					Control depth = SelectField(foot, f => f?.Label == StairSettingsStrings.FootWithCorbelCorbelDepth);
					depth.Text = "0.35";
					((VisualHint.SmartPropertyGrid.IInPlaceControl)depth).CommitChanges(true);
					foot.DialogResult = DialogResult.OK;
				});
				// The foot dialog is opened and answered here; only then does the outer dialog get
				// OK.
				ClickButton(type);
				dlg.DialogResult = DialogResult.OK;
			});
			string path = System.IO.Path.Combine(StrakonUtil.Config.StrakonWorkDirDirectory, "TestFoot.smd");
			Assert.IsTrue(Exports.ShowFlexStairStraightDialogExp(ref path, false, new IntPtr(1)));
			// The typed depth is expected in the stair file under the key `CorbelWidth`, followed
			// by a comma.
			StringAssert.Contains("\"CorbelWidth\": 0.35,", System.IO.File.ReadAllText(System.IO.Path.ChangeExtension(path, "str")));
		}

		[Test]
		public void RampUpdateWithUnreadableDataOpensWithTheDefaults()
		{
			double outerRadius = 0;
			Answer<PropertiesDialogForm>(dlg =>
			{
				outerRadius = ((RampInput)dlg.Model).Ramp.OuterRadius.Value;
				dlg.DialogResult = DialogResult.Cancel;
			});
			// The update flag is true, but the temporary path holds no readable ramp data, so the
			// model must fall back to its defaults.
			string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "TestRamp.smd");
			Assert.IsFalse(Exports.ShowRampDialogExp(ref path, true, new IntPtr(1)));
			// 7000 is the default outer radius the dialog is expected to show; Cancel makes the
			// call return false.
			Assert.AreEqual(7000.0, outerRadius);
		}

		[Test]
		public void ArcDimensionCorrectionOffersTheAngloAmericanDecimalPlacesOnceSuchAUnitIsPicked()
		{
			var data = new ArcDimensionData();
			data.Parameter.DimensionType = (int)DimensionsSettingsModel.DimensionType.Arc;
			data.Parameter.EnableUnit = data.Parameter.EnableDecimalPlaces = true;
			bool metricDecimalPlaces = true;
			Answer<PropertiesDialogForm>(dlg =>
			{
				// ft-in picked in the table that a click on the unit opens.
				Answer<TableSelect.DimensionUnitDialog>(units => { units.SelectedTags = new object[] { 5 }; units.DialogResult = DialogResult.OK; });
				// The unit table's handler is registered first because the mouse click on the unit
				// text below opens that table and waits for it.
				var unit = (DialogsBase.Controls.PropInPlaceControlWithFavoritesAndButtons)SelectField(dlg, f => f is DimensionUnitField);
				typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(unit.TextBox, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0) });
				// Read after the unit with tag 5 is picked; the metric decimal-places field must
				// then be disabled.
				metricDecimalPlaces = dlg.Model.GetChildrenOfType<DecimalPlacesField>().Single().Enabled;
				dlg.DialogResult = DialogResult.OK;
			});
			Assert.IsTrue(Exports.ShowArcDimensionCorrectionDialog((int)ArcDimensionCorrectionModel.Mode.GlobalCorrection, data));
			// The picked tag 5 must be written back into `data.Parameter.Unit` on OK.
			Assert.AreEqual(5, data.Parameter.Unit);
			Assert.IsFalse(metricDecimalPlaces);
		}

		[Test]
		public void DrawingAdminButtonsStandApartFromTheDrawingGrid()
		{
			bool apart = false;
			Answer<AdminDialog>(dlg =>
			{
				// Both controls are found by name anywhere in the dialog.
				Control grid = dlg.Controls.Find("_dataGridView", true).First(), buttons = dlg.Controls.Find("_optionButtonsPanel", true).First();
				// Passes only when the button panel holds 15 controls and its screen rectangle
				// does not overlap the grid's.
				apart = buttons.Controls.Count == 15 && !grid.RectangleToScreen(grid.ClientRectangle).IntersectsWith(buttons.RectangleToScreen(buttons.ClientRectangle));
				dlg.DialogResult = DialogResult.Cancel;
			});
			var drawings = new StrakonInterfaces.DrawingData.DrawingList();
			// The drawing list is passed by `ref`; the return value is not checked, only the
			// layout seen while the dialog was open.
			Exports.ShowDrawingAdminDialog(0, 0, false, false, false, true, ref drawings, 1);
			Assert.IsTrue(apart);
		}

		[Test]
		public void MiscSettingsFieldOpenedByAClickTakesTheKeyboardFocus()
		{
			bool focused = false;
			Answer<PropertiesDialogForm>(dlg =>
			{
				var grid = Walk(dlg).OfType<PropertiesGrid>().Single();
				// Starts from the grid's last property and steps backwards until it reaches the
				// model's `General.Editor` field.
				VisualHint.SmartPropertyGrid.PropertyEnumerator editor = grid.LastProperty;
				while (PropertiesGrid.GetField(editor) != ((MiscSettingsModel)dlg.Model).General.Editor)
					editor.MovePrev();
				// A click where the Editor field shows its value (where its editor opens), the editor closed.
				grid.SelectProperty(editor);
				// Selecting the field opens its editor; the editor's bounds mark where the field's
				// value is drawn.
				System.Drawing.Rectangle value = grid.InPlaceControl.Bounds;
				// Selecting the parent closes that editor again, so the mouse-down below has to
				// open it.
				grid.SelectProperty(editor.Parent);
				// Mouse-down 4 pixels in from the left of the value area and halfway down its
				// height. For example, bounds (150, 40, 200, 18) give a click at (154, 49).
				typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(grid.InternalGrid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, value.X + 4, value.Y + value.Height / 2, 0) });
				// The editor must exist after the click and hold the keyboard focus itself or in a
				// child control.
				focused = grid.InPlaceControl != null && grid.InPlaceControl.ContainsFocus;
				dlg.DialogResult = DialogResult.Cancel;
			});
			Exports.ShowMiscSettingsDialog(new GraphicsSettings());
			Assert.IsTrue(focused, "the field's editor has the keyboard focus");
		}

		[Test]
		public void LayerAdminListsTheHostLayersWithTheNewEntryRow()
		{
			// Sets the host's layer list before each layer test, since the list lives on the
			// shared host and another test may have changed it.
			StrakonInterfaces.Services.Strakon.GetLayerList().Items = new System.Collections.Generic.List<Layer> {
				new Layer { Number = 3, Text = "Walls" }, new Layer { Number = 7, Text = "Slabs" } };
			string[] names = null;
			Answer<AdminDialog>(dlg =>
			{
				DataGridView grid = dlg.Controls.Find("_dataGridView", true).OfType<DataGridView>().First();
				// Reads the shown text of every row, including the grid's empty new row at the
				// end.
				names = grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Text"].FormattedValue).ToArray();
				dlg.DialogResult = DialogResult.Cancel;
			});
			Exports.ShowLayerAdminDialogCustom(0, 0, out int rtn);
			// Cancel is expected to give an `rtn` of 1.
			Assert.AreEqual(1, rtn);
			// The two host layers in order, then "" for the new-entry row.
			CollectionAssert.AreEqual(new[] { "Walls", "Slabs", "" }, names);
		}

		[Test]
		public void LayerAdminOpensWithNoCellInEditAndTakesANumberTypedIntoTheNewRow()
		{
			StrakonInterfaces.Services.Strakon.GetLayerList().Items = new System.Collections.Generic.List<Layer> {
				new Layer { Number = 3, Text = "Walls" }, new Layer { Number = 7, Text = "Slabs" } };
			bool editingAtOpen = true;
			Answer<AdminDialog>(dlg =>
			{
				DataGridView grid = dlg.Controls.Find("_dataGridView", true).OfType<DataGridView>().First();
				// Read before anything is touched, so it reflects the state the dialog opened in.
				editingAtOpen = grid.IsCurrentCellInEditMode;
				try
				{
					grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells["Number"];
					grid.BeginEdit(true);
					// 500 is typed into the Number cell of the new row.
					grid.EditingControl.Text = "500";
					// `ProcessDialogKey` with Tab commits the cell as pressing Tab would; it is
					// protected, so it is called through reflection.
					typeof(DataGridView).GetMethod("ProcessDialogKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { Keys.Tab });
				}
				finally { dlg.DialogResult = DialogResult.OK; }
			});
			Exports.ShowLayerAdminDialogCustom(0, 0, out int rtn);
			// OK is expected to give an `rtn` of 0, and the host list to end with the new layer
			// 500 after layers 3 and 7.
			Assert.AreEqual(0, rtn);
			Assert.IsFalse(editingAtOpen);
			CollectionAssert.AreEqual(new[] { 3, 7, 500 }, StrakonInterfaces.Services.Strakon.GetLayerList().Items.Select(l => l.Number));
		}

		[Test]
		public void TexturesAdminSavesATextureTypedIntoTheNewEntryRow()
		{
			Answer<AdminDialog>(dlg =>
			{
				DataGridView grid = dlg.Controls.Find("_dataGridView", true).OfType<DataGridView>().First();
				try
				{
					// "Brick" typed into the new row's Name cell is committed by moving the
					// current cell to row 0's Description.
					grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells["Name"];
					grid.BeginEdit(true);
					grid.EditingControl.Text = "Brick";
					grid.CurrentCell = grid.Rows[0].Cells["Description"];
				}
				finally { dlg.DialogResult = DialogResult.OK; }
			});
			Assert.IsTrue(Exports.ShowTexturesAdminDialog());
			TextureList textures = null;
			Exports.GetTextureList(ref textures);
			// The list is read back through the entry point, so "Brick" as its only entry shows it
			// was saved.
			CollectionAssert.AreEqual(new[] { "Brick" }, textures.Items.Select(t => t.Name));
		}

		[Test]
		public void TexturesAdminDeletesOnlyTheChosenTexture()
		{
			// The texture file is written before the dialog opens with three sections named A, B
			// and C.
			string file = TexturesAdminModel.GetTexturesAdministrationPath("texture.sys");
			System.IO.File.WriteAllText(file, "[1]\r\nName=A\r\n[2]\r\nName=B\r\n[3]\r\nName=C\r\n");
			Answer<AdminDialog>(dlg =>
			{
				DataGridView grid = dlg.Controls.Find("_dataGridView", true).OfType<DataGridView>().First();
				try
				{
					grid.CurrentCell = grid.Rows[0].Cells["Name"];
					// Deleting asks first, as it does by default; the question is answered Yes.
					dlg.AdminModelSettings.RequestBeforeDeleting.SetFromDisplayedValue(true);
					// The confirmation handler is registered before the delete click, which blocks
					// until the question is answered by pressing its accept button.
					Answer<Fensarex.DialogsBase.NotifyDialog>(n => ((System.Windows.Forms.Button)n.AcceptButton).PerformClick());
					((System.Windows.Forms.Button)dlg.Controls.Find("deleteButton", true).First()).PerformClick();
				}
				finally { dlg.DialogResult = DialogResult.OK; }
			});
			Assert.IsTrue(Exports.ShowTexturesAdminDialog());
			TextureList textures = null;
			Exports.GetTextureList(ref textures);
			// The file is deleted before the assertion, so it is removed even when the list does
			// not match.
			System.IO.File.Delete(file);
			CollectionAssert.AreEqual(new[] { "B", "C" }, textures.Items.Select(t => t.Name));
		}

		[Test]
		public void ArticlesSaveAnArticleTypedIntoTheNewRowBesideTheOthers()
		{
			// `articles.sys` is written with three entries under `[ARTIKEL]`, which puts the
			// grid's new row at index 3.
			string file = System.IO.Path.Combine(StrakonUtil.Config.StrakonDirectory, "articles.sys");
			System.IO.File.WriteAllText(file, "[ARTIKEL]\r\nBolt=1001\r\nNut=1002\r\nWasher=1003\r\n");
			Answer<ArticleDialog>(dlg =>
			{
				// Name and number typed into the new row cell by cell, as with Tab, then OK.
				var grid = (DataGridView)dlg.Controls.Find("_dataGridView", true).Single();
				grid.Focus();
				// The name goes into the new row; moving to `_articleNumber` of row 3 commits it,
				// so that row is the new article.
				grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells["_articleName"];
				grid.BeginEdit(true);
				grid.EditingControl.Text = "Screw";
				grid.CurrentCell = grid.Rows[3].Cells["_articleNumber"];
				if (grid.BeginEdit(true))
					grid.EditingControl.Text = "1004";
				((System.Windows.Forms.Button)dlg.AcceptButton).Focus();
				((System.Windows.Forms.Button)dlg.AcceptButton).PerformClick();
			});
			Assert.IsTrue(Exports.ShowArticleDialog(file, "Articles"));
			// The whole file is compared: the three original lines kept in order and `Screw=1004`
			// appended.
			Assert.AreEqual("[ARTIKEL]\r\nBolt=1001\r\nNut=1002\r\nWasher=1003\r\nScrew=1004\r\n", System.IO.File.ReadAllText(file));
		}

		[Test]
		public void IssueAdminOpensAnEditableListWithItsIssues()
		{
			// The issues are passed in directly; no file or host list is involved.
			var issues = new IssueList { Items = new System.Collections.Generic.List<Issue> {
				new Issue { Index = 0, Title = "Crack" }, new Issue { Index = 1, Title = "Gap" } } };
			string[] titles = null;
			Answer<AdminDialog>(dlg =>
			{
				DataGridView grid = dlg.Controls.Find("_dataGridView", true).OfType<DataGridView>().First();
				titles = grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Title"].FormattedValue).ToArray();
				dlg.DialogResult = DialogResult.Cancel;
			});
			Assert.IsFalse(Exports.ShowIssueAdminDialog(out int index, issues, false));
			// Cancel returns false; the titles read while the dialog was open are the two issues
			// followed by the new row's "".
			CollectionAssert.AreEqual(new[] { "Crack", "Gap", "" }, titles);
		}

		[Test]
		public void IssueDialogOpensForAnIssueStoredWithoutDate()
		{
			// An empty date must neither stop the dialog from opening nor be replaced by a date on
			// OK.
			var issue = new Issue { Index = 0, Title = "Crack", Date = "" };
			Answer<PropertiesDialogForm>(dlg => dlg.DialogResult = DialogResult.OK);
			Assert.IsTrue(Exports.ShowIssuePropertiesDialog(issue, false));
			Assert.AreEqual("", issue.Date);
		}

		/// <summary>
		/// Details shows entry previews and action cells with blank placeholder icons.
		/// </summary>
		[TestCase(AdministrationTypes.Symbols)]
		[TestCase(AdministrationTypes.Details)]
		public void AdminDialogOpensTheTypeAndListsTheHostEntries(AdministrationTypes type)
		{
			// Both values are set inside the handler and checked only after the dialog has closed.
			IAdminModel model = null;
			Exception error = null;
			Answer<AdminDialog>(dlg =>
			{
				model = dlg.AdminControl.DataSource;
				// Moving to another entry renders its preview; painting draws the action cells.
				DataGridView grid = dlg.Controls.Find("_dataGridView", true).OfType<DataGridView>().First();
				try
				{
					// Moves to the first visible cell of row index 1, which renders that entry's
					// preview.
					grid.CurrentCell = grid.Rows[1].Cells.Cast<DataGridViewCell>().First(cell => cell.Visible);
					// Refresh paints at once, so errors in drawing the action cells are raised
					// here and caught.
					dlg.Refresh();
				}
				catch (Exception e) { error = e; }
				dlg.DialogResult = DialogResult.Cancel;
			});
			string workspace = string.Empty;
			int sourceType = 0;
			Assert.IsFalse(Exports.ShowAdminDialog((int)type, (int)Admin.SelectionMode.FullSelection,
				(int)EnumOptFlags.NothingSpecial, ref workspace, ref sourceType, new AdminEntry()));
			// Any exception from moving or painting is caught so that Cancel is still set, and
			// then reported here.
			Assert.IsNull(error);
			Assert.AreEqual(type, model.AdministrationType);
			// The host lists 2500 entries for both administration types, the first named "Entry1".
			Assert.AreEqual(2500, model.Items.Count);
			Assert.AreEqual("Entry1", ((IElementViewModel)model.Items[0]).Name);
		}

		[Test]
		public void DwgImportTranslationSettingsHandBackTheFileChosenOnOk()
		{
			// The translation folder is created with two empty files, `standard.dta` and
			// `walls.dta`, for the dialog to choose from.
			string folder = System.IO.Path.Combine(StrakonUtil.Config.StrakonDirectory, "dwgtranslation");
			System.IO.Directory.CreateDirectory(folder);
			foreach (string file in new[] { "standard.dta", "walls.dta" })
				System.IO.File.WriteAllText(System.IO.Path.Combine(folder, file), "");
			Answer<PropertiesDialogForm>(dlg =>
			{
				var field = (Fensarex.DialogsBase.Controls.PropInPlaceControlWithFavoritesAndButtons)SelectField(dlg, f => f?.Label == DwgTranslationFileSettingsStrings.FileName);
				// The name is typed without extension and committed to the field before OK.
				field.TextBox.Text = "walls";
				field.CommitChanges(true);
				((System.Windows.Forms.Button)dlg.AcceptButton).PerformClick();
			});
			string path = System.IO.Path.Combine(folder, "standard.dta");
			string name = "standard.dta";
			Assert.IsTrue(Exports.ShowDwgImportTranslationFileSettingsDialog(ref path, ref name));
			// On OK the path is expected to point at `walls.dta` in the same folder, while the
			// name comes back as "walls" without the `.dta` the caller passed in.
			Assert.AreEqual(System.IO.Path.Combine(folder, "walls.dta"), path);
			Assert.AreEqual("walls", name);
		}

		[Test]
		public void PartTypeFieldKeepsItsPartTypeWhenTheAdministrationIsClosedWithoutAChoice()
		{
			var model = new PropertiesModel();
			// A field with part type 5 in a model built here, shown through
			// `StrakonPropertiesDialog` instead of an `Exports` entry point.
			var field = new ParttypeDescriptionField(new PropertiesCategory(model, "Part", ""), "Part type", "") { Value = 5 };
			Answer<PropertiesDialogForm>(dlg =>
			{
				// The host's part type administration is closed without a choice.
				ClickButton(SelectField(dlg, f => f == field));
				((System.Windows.Forms.Button)dlg.AcceptButton).PerformClick();
			});
			// The dialog name "TestPartType" is passed only to this call.
			Assert.AreEqual(DialogResult.OK, StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, "Part", "TestPartType"));
			// Closing the host administration without a choice must leave the field at 5.
			Assert.AreEqual(5, field.Value);
		}

		/// <summary>
		/// The host stand-in, on which the user picks the data directory already open.
		/// </summary>
		private class SameDataDirectoryHost : DialogsBase.Test.DummyStrakon, StrakonInterfaces.IStrakon
		{
			/// <summary>
			/// Returns true without changing `dataDirectoryName`, so the directory stays the one
			/// already open.
			/// </summary>
			public new bool ShowDataDirectoryChangeDialog(ref string dataDirectoryName, bool actualizeSynonym)
			{
				return true;
			}
		}

		[Test]
		public void MeshCopiedWithTheCopyButtonIsEditedWithoutChangingTheOriginal()
		{
			StrakonInterfaces.IStrakon strakon = StrakonInterfaces.Services.Strakon;
			// This host is installed so that the mesh administration sees the data-directory
			// question answered with the same directory.
			StrakonInterfaces.Services.Strakon = new SameDataDirectoryHost();
			try
			{
				MeshAdminData admin = null;
				Answer<OneRequest>(dlg =>
				{
					// The copy's name is answered ahead of time; the copy button below opens this
					// request.
					Walk(dlg).OfType<TextBox>().Single().Text = "Q131copy";
					((System.Windows.Forms.Button)dlg.AcceptButton).PerformClick();
				});
				Answer<MeshAdminDialog>(dlg =>
				{
					DataGridView grid = Walk(dlg).OfType<DataGridView>().First(g => g.Name == "_dataGridView" && g.Visible);
					// Selects the first cell in any row whose value equals "Q131", the mesh to
					// copy.
					grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).First(c => "Q131".Equals(c.Value));
					// Only the visible copy button is clicked; buttons with that name may also
					// exist on hidden pages.
					Walk(dlg).OfType<System.Windows.Forms.Button>().First(b => b.Name == "_copyButton" && b.Visible).PerformClick();
					// The administration object is kept so that its meshes can still be read after
					// the dialog has closed.
					admin = dlg._meshAdministration;
					dlg.DialogResult = DialogResult.Cancel;
				});
				Exports.ShowMeshAdminDialog(StrakonUtil.Config.StrakonWorkDirDirectory, 0);
				// The property grid writes an edited length into the copy's general specification.
				admin.GetMesh("Q131copy", Controls.MeshType.StandardMesh).General.MainDimension = 900.0;
				// Changing the copy's main dimension to 900 must leave the original Q131 at 400,
				// so the copy must not share its general data with it.
				Assert.AreEqual(400.0, admin.GetMesh("Q131", Controls.MeshType.StandardMesh).General.MainDimension);
			}
			finally
			{
				StrakonInterfaces.Services.Strakon = strakon;
			}
		}

		[Test]
		public void PdfImportTranslationEditsOfAFileAreSavedOnOkAfterAnotherFileIsChosen()
		{
			string folder = System.IO.Path.Combine(StrakonUtil.Config.StrakonDirectory, "mapping");
			string first = System.IO.Path.Combine(folder, "first.pdi"), second = System.IO.Path.Combine(folder, "second.pdi");
			// One line entry with dash pattern {2, 1} and no line assigned yet.
			var line = new StrakonUtil.LineEntryType { PdfLine = new StrakonUtil.PdfLineType { Pattern = new System.Collections.Generic.List<float> { 2, 1 } } };
			StrakonUtil.PdfStrakonMapType.ToXml(first, new StrakonUtil.PdfStrakonMapType { LineItems = new StrakonUtil.LineEntriesType { Items = new System.Collections.Generic.List<StrakonUtil.LineEntryType> { line } } });
			// `second.pdi` is a copy of `standard.pdi`, so that three files can be selected in
			// turn.
			System.IO.File.Copy(System.IO.Path.Combine(folder, "standard.pdi"), second);
			try
			{
				Answer<PropertiesDialogForm>(dlg =>
				{
					// Switches the file three times; the edits made while `first` was selected
					// must still be saved on OK after `standard` is chosen.
					foreach (string file in new[] { "first", "second", "standard" })
					{
						var name = (Fensarex.DialogsBase.Controls.PropInPlaceControlWithFavoritesAndButtons)SelectField(dlg, f => f?.Label == PdfImportTranslationFileSettingsString.FileName);
						name.TextBox.Text = file;
						name.CommitChanges(true);
						// The lines of the first file, none of them assigned yet, are confirmed as the editor shows them.
						if (file == "first")
						{
							// The line dialog's handler is registered before `ShowDialog` opens it
							// from the Lines field; its accept button confirms the lines as shown.
							Answer<PdfImportTranslationFileLineDialog>(lines => ((System.Windows.Forms.Button)lines.AcceptButton).PerformClick());
							dlg.Model.GetChildrenOfType<PdfImportTranslationFileSettingsModel.PdfTranslationFileCorrectionField>()
								.First(f => f.Label == PdfImportTranslationFileSettingsString.Lines).ShowDialog();
						}
					}
					((System.Windows.Forms.Button)dlg.AcceptButton).PerformClick();
				});
				Assert.IsTrue(Exports.ShowPdfImportTranslationFileSettingsDialog());
				// After OK the single line in `first.pdi` is expected to carry a host line
				// numbered 1.
				Assert.AreEqual(1, StrakonUtil.PdfStrakonMapType.FromXml(first).LineItems.Items.Single().StrakonLine?.Number);
			}
			finally
			{
				// Both created files are removed even if an assertion failed; `standard.pdi` is
				// left as it was.
				System.IO.File.Delete(first);
				System.IO.File.Delete(second);
			}
		}
	}
}
