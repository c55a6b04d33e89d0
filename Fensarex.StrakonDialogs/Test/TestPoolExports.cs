/*
 * Drives four host entry points of Exports from start to end. Each test registers a handler with
 * Answer before it calls the export, because the export blocks in a modal dialog until a handler
 * sets a result or clicks a button. Handlers find controls by their field names, change values and
 * close the dialog. They copy what they see into locals, which are asserted after the export
 * returns. The cube view and pool admin tests each run the dialog twice, once accepted and once
 * cancelled, to show that only OK writes back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Editor;
using Fensarex.StrakonDialogs.Controls;
using Fensarex.StrakonDialogs.PropertiesDialog;
using Fensarex.StrakonInterfaces.DrawingData;
using NUnit.Framework;
using PropertiesDialogForm = Fensarex.DialogsBase.PropertiesDialog.PropertiesDialog;
using static Fensarex.StrakonDialogs.Test.HostDialogs;

namespace Fensarex.StrakonDialogs.Test
{
	/// <summary>
	/// The property-pool and cube view settings entry points as the host calls them, with the
	/// stand-in services installed. Each modal dialog is answered by a timer, as a user would.
	/// </summary>
	[TestFixture, Apartment(ApartmentState.STA)]
	public class TestPoolExports
	{
		[OneTimeSetUp]
		public void SetUp()
		{
			// Runs once before the first test, so all tests share whatever it installs.
			Exports.SetupDummyServices();
		}

		[Test]
		public void CubeViewSettingsHandTheLimitLinePenToTheViewOnOkOnly()
		{
			// The export takes view, scale and baseView by ref, but only view.CubeViewData is
			// checked.
			var view = new ModelView();
			var scale = new CubeViewDataScale();
			var baseView = new ModelView();
			// This is registered before the call, since ShowCubeViewSettingsDialog does not return
			// until the dialog is closed.
			Answer<PropertiesDialogForm>(dlg =>
			{
				((CubeViewSettingsModel)dlg.Model).LimitLines.Pen.Value = 7;
				dlg.DialogResult = DialogResult.OK;
			});
			Assert.IsTrue(Exports.ShowCubeViewSettingsDialog(0, 0, ref view, ref scale, ref baseView));
			// OK with pen 7 returns true, and the pen reaches view.CubeViewData.LimitLinesPen.
			Assert.AreEqual(7, view.CubeViewData.LimitLinesPen);

			Answer<PropertiesDialogForm>(dlg =>
			{
				((CubeViewSettingsModel)dlg.Model).LimitLines.Pen.Value = 9;
				dlg.DialogResult = DialogResult.Cancel;
			});
			// Cancel after setting 9 returns false and leaves the pen at the 7 from the first run.
			Assert.IsFalse(Exports.ShowCubeViewSettingsDialog(0, 0, ref view, ref scale, ref baseView));
			Assert.AreEqual(7, view.CubeViewData.LimitLinesPen);
		}

		[Test]
		public void TemplateDefinitionOpensBothPropertyGridsWithAnInputRow()
		{
			// These are filled in by the handler and asserted only after the export returns.
			int[] columns = null, inputRowCells = null;
			bool[] inputRowShown = null, buttonsBelowGrid = null;
			string[] loaded = null;
			string file = System.IO.Path.Combine(StrakonUtil.Config.StrakonDirectory, "template.spt");
			// Removes a template file left by an earlier run; File.Delete does not throw when the
			// file is absent.
			System.IO.File.Delete(file);
			Answer<PropertiesTemplateDefinitionDialog>(dlg =>
			{
				// Each of the two user data controls holds a grid named _dataGridView; Single
				// fails if a name matches none or several controls.
				var controls = new[] { "_userFlexDataCtrl", "_userInstanceDataCtrl" }
					.Select(name => dlg.Controls.Find(name, true).Single()).ToArray();
				var grids = controls
					.Select(c => (System.Windows.Forms.DataGridView)c.Controls.Find("_dataGridView", true).Single())
					.ToArray();
				columns = grids.Select(g => g.Columns.Count).ToArray();
				// NewRowIndex is the input row, so its cell count must equal the column count.
				inputRowCells = grids.Select(g => g.Rows[g.NewRowIndex].Cells.Count).ToArray();
				// The input row shows whole, and the up/down buttons sit between the grid's bottom
				// edge and the control's.
				inputRowShown = grids.Select(g => g.DisplayedRowCount(false) > 0).ToArray();
				buttonsBelowGrid = controls.Select((c, i) => new[] { "_upButton", "_downButton" }
					.Select(name => c.Controls.Find(name, true).Single())
					.All(b => b.Visible && b.Top >= grids[i].Bottom && b.Bottom <= c.ClientSize.Height)).ToArray();
				// A property typed into the first grid is saved and a second one typed below it: the
				// template loaded back into the grid that holds both leaves the saved one alone.
				try
				{
					// Whatever happens in here, the finally sets Cancel so the modal dialog closes
					// and the export returns instead of waiting.
					foreach (string name in new[] { "Alpha", "Beta" })
					{
						grids[0].Focus();
						// Puts the cursor in the input row's first cell; BeginEdit(true) selects
						// its text, so setting EditingControl.Text replaces it.
						grids[0].CurrentCell = grids[0].Rows[grids[0].NewRowIndex].Cells[0];
						grids[0].BeginEdit(true);
						grids[0].EditingControl.Text = name;
						// Moving to another cell ends the edit and commits the name; for "Beta" it
						// also leaves the new row below "Alpha".
						grids[0].CurrentCell = grids[0].Rows[0].Cells[2];
						if (name == "Alpha")
						{
							// The save button opens a file dialog, so its answer is queued first;
							// at this point the grid holds only "Alpha".
							AnswerFileDialog(file);
							((Button)dlg.Controls.Find("_saveTemplateButton", true).Single()).PerformClick();
						}
					}
					// The host keeps the template; the file dialog opens only files on disk.
					System.IO.File.WriteAllText(file, "");
					// After loading, only "Alpha" is expected; "Beta", typed after the save, is
					// gone.
					AnswerFileDialog(file);
					((Button)dlg.Controls.Find("_loadTemplateButton", true).Single()).PerformClick();
					// Skips the input row; FormattedValue gives the text as shown.
					loaded = grids[0].Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells[0].FormattedValue).ToArray();
				}
				finally { dlg.DialogResult = DialogResult.Cancel; }
			});
			// Returns once the handler cancels; its result is not checked.
			Exports.ShowPropertiesTemplateDefinitionDialog(IntPtr.Zero);
			// Both grids have 9 columns and 9 cells in the input row.
			CollectionAssert.AreEqual(new[] { 9, 9 }, columns);
			CollectionAssert.AreEqual(new[] { 9, 9 }, inputRowCells);
			CollectionAssert.AreEqual(new[] { true, true }, inputRowShown);
			CollectionAssert.AreEqual(new[] { true, true }, buttonsBelowGrid);
			CollectionAssert.AreEqual(new[] { "Alpha" }, loaded);
		}

		[Test]
		public void PropertyPoolAdminListsThePoolAndWritesItBackOnOkOnly()
		{
			// The pool is built from this pointer value, and the same value goes to the export,
			// which lists the entries added here.
			IntPtr poolPointer = new IntPtr(4711);
			PropertyPool pool = PropertyPool.FromRawPointer(poolPointer);
			pool.AddPropertyEntry(new PropertyFor<double>("Width", "m", 2.5));
			pool.AddPropertyEntry(new PropertyFor<string>("Maker", null, "ACME"));
			string[] names = null;
			Answer<PropertyPoolAdminDialog>(dlg =>
			{
				var grid = (System.Windows.Forms.DataGridView)dlg.Controls.Find("_dataGridView", true).Single();
				// Rows come in the order the entries were added: Width, then Maker.
				names = grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["_nameColumn"].Value).ToArray();
				// Unticks Visible for Width, which must reach the pool only when the dialog is
				// accepted.
				grid.Rows[0].Cells["_visibleColumn"].Value = false;
				((Button)dlg.AcceptButton).PerformClick();
			});
			Assert.IsTrue(Exports.ShowPropertyPoolAdminDialog(IntPtr.Zero, poolPointer));
			CollectionAssert.AreEqual(new[] { "Width", "Maker" }, names);
			// Accepted, so Width is now invisible.
			Assert.IsFalse(pool.GetPropertyEntries()[0].IsVisible());

			Answer<PropertyPoolAdminDialog>(dlg =>
			{
				var grid = (System.Windows.Forms.DataGridView)dlg.Controls.Find("_dataGridView", true).Single();
				// Unticks Maker and then cancels the dialog.
				grid.Rows[1].Cells["_visibleColumn"].Value = false;
				((Button)dlg.CancelButton).PerformClick();
			});
			Assert.IsFalse(Exports.ShowPropertyPoolAdminDialog(IntPtr.Zero, poolPointer));
			// Cancel returns false, and Maker stays visible.
			Assert.IsTrue(pool.GetPropertyEntries()[1].IsVisible());
		}

		[Test]
		public void AnnotationEditorPutsAChosenPoolEntryIntoTheTemplateOnOk()
		{
			IntPtr poolPointer = new IntPtr(4712);
			PropertyPool pool = PropertyPool.FromRawPointer(poolPointer);
			pool.AddPropertyEntry(new PropertyFor<double>("Width", "m", 2.5));
			pool.AddPropertyEntry(new PropertyFor<string>("Maker", null, "ACME"));
			// An annotation file that already exists, as the host's file store holds it.
			string file;
			// Gets the path of beams.a3d in the annotation directory; writing an empty annotation
			// table makes the file exist before the dialog opens.
			StrakonInterfaces.Services.Strakon.GetSystemPath(true, "annotation", "beams.a3d", out file);
			Dialogs.writeDataOfAnnotationEditorDialog(file, new Dictionary<Editor.PartType, string>());
			string[] offered = null;
			Answer<PropertiesDialogForm>(dlg =>
			{
				// Chooses the annotation file by its name without the extension and switches the
				// bool field off.
				dlg.Model.GetChildrenOfType<TextWithFavoritesAndActionsField>().Single().Value = "beams";
				dlg.Model.GetChildrenOfType<BoolField>().Single().Value = false;
				// Answers nest in the order the dialogs open: the admin dialog, then the editor
				// from OpenEditor, then the pool selection from the put-annotation button.
				Answer<AnnotationEditor>(editor =>
				{
					Answer<PropertyPoolAdminDialog>(selection =>
					{
						var grid = (System.Windows.Forms.DataGridView)selection.Controls.Find("_dataGridView", true).Single();
						offered = grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["_nameColumn"].Value).ToArray();
						grid.ClearSelection();
						// Selects only row 1, the Maker entry.
						grid.Rows[1].Selected = true;
						((Button)selection.AcceptButton).PerformClick();
					});
					// Opens the pool selection answered above; the editor's OK then stores the
					// annotation in the file.
					editor.Controls.Find("_toolStrip", true).Cast<ToolStrip>().First().Items["PutAnnotationButton"].PerformClick();
					((Button)editor.AcceptButton).PerformClick();
				});
				((AnnotationAdminModel)dlg.Model).OpenEditor();
				// Cancelling the admin dialog afterwards does not undo what the editor wrote, as
				// the read-back below shows.
				dlg.DialogResult = DialogResult.Cancel;
			});
			Exports.ShowAnnotationAdminDialog(IntPtr.Zero, poolPointer);
			CollectionAssert.AreEqual(new[] { "Width", "Maker" }, offered);
			var annotations = new Dictionary<Editor.PartType, string>();
			var partTypes = new List<Editor.PartType>();
			Assert.IsTrue(Dialogs.readDataForAnnotationEditorDialog(file, ref annotations, ref partTypes));
			// The chosen entry appears as its name between percent signs.
			StringAssert.Contains("%Maker%", annotations.Values.Single());
		}
	}
}
