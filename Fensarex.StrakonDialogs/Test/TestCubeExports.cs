/*
 * Drives the cube editor's exported entry points and the administration dialogs from NUnit tests
 * on an STA thread, after the dummy services are installed once for the fixture. A test that opens
 * a modal dialog first arms HostDialogs.Answer. Its timer finds the dialog once it is shown,
 * inspects it and closes it through the ribbon, an accept button or DialogResult. The export call
 * then returns and its result is asserted. Values read inside the answer go into locals, because
 * the answer runs while the export call is still blocked in its modal loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonDialogs.Admin;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using NUnit.Framework;
using static Fensarex.StrakonDialogs.Test.HostDialogs;

namespace Fensarex.StrakonDialogs.Test
{
	/// <summary>
	/// The 3D cube editor's entry points and the administrations with an editor view, as the host calls
	/// them, with the stand-in services and the stand-in editor. Each modal dialog is answered by a
	/// timer, as a user would answer it.
	/// </summary>
	[TestFixture, Apartment(ApartmentState.STA)]
	public class TestCubeExports
	{
		/// <summary>
		/// Runs once before all tests in the fixture, so the services installed here are shared by
		/// every test below.
		/// </summary>
		[OneTimeSetUp]
		public void SetUp()
		{
			Exports.SetupDummyServices();
		}

		/// <summary>
		/// Searches the first Ribbon under the form: the orb drop-down menu first, then each tab's
		/// panels in order. First throws when no item has the text, so a renamed item fails the
		/// test at this lookup.
		/// </summary>
		private static RibbonItem RibbonItem(Form form, string text)
		{
			Ribbon ribbon = Walk(form).OfType<Ribbon>().First();
			return ribbon.OrbDropDown.MenuItems.Concat(ribbon.Tabs.SelectMany(t => t.Panels).SelectMany(p => p.Items))
				.First(i => i.Text == text);
		}

		[Test]
		public void ModalCubeShowsTheEditorViewAndOkFromTheMenuEndsIt()
		{
			bool viewShown = false;
			// Armed before the blocking call: the answer runs from the timer while
			// ShowCubeDialogModal waits in its modal loop, and the OK click in the ribbon is what
			// lets the call return.
			Answer<CubeRibbonDialog>(dlg =>
			{
				viewShown = Walk(dlg).OfType<EditorViewControl>().Single().View != null;
				RibbonItem(dlg, "OK").PerformClick();
			});
			Assert.AreEqual((int)PublishResult.Handled, Exports.ShowCubeDialogModal(new IntPtr(7001), true));
			Assert.IsTrue(viewShown);
		}

		[Test]
		public void NonModalCubeHidesShowsTakesAnotherEditorAndCloses()
		{
			// The non-modal entry returns at once and leaves the dialog in the static
			// MainCubeInstance, which the later calls act on.
			Exports.ShowCubeDialog(new IntPtr(7002));
			CubeRibbonDialog cube = CubeRibbonDialog.MainCubeInstance;
			Assert.IsNotNull(cube);
			Assert.IsTrue(cube.Visible);
			Exports.HideExistingNonModalCubeDialog(true);
			Assert.IsFalse(cube.Visible);
			Exports.HideExistingNonModalCubeDialog(false);
			// Minimized by hand so that ShowExistingCubeDialog has a state to restore; the next
			// assertion expects Normal.
			cube.WindowState = FormWindowState.Minimized;
			Exports.ShowExistingCubeDialog();
			Assert.AreEqual(FormWindowState.Normal, cube.WindowState);
			Exports.SetEditorOfCubeDialog(new IntPtr(7003), 0);
			Assert.AreEqual(new IntPtr(7003), cube.GetEditor().GetRawPointer());
			Exports.CloseCubeDialog();
			Assert.IsNull(CubeRibbonDialog.MainCubeInstance);
			Assert.IsTrue(cube.IsDisposed);
		}

		[Test]
		public void CalculateListsTheVolumesWithTheirTotal()
		{
			// Volumes 1.5 and 2.0 total 3.5. The dialog adds a third row of its own for the total,
			// read at row index 2, cell 3.
			var rows = new List<CubeCalculate> { new CubeCalculate("C25", "Beton", 1.5, 37.5), new CubeCalculate("C30", "Beton", 2.0, 50.0) };
			double totalVolume = 0;
			Answer<CubeCalculateDialog>(dlg =>
			{
				var grid = Walk(dlg).OfType<System.Windows.Forms.DataGridView>().Single();
				totalVolume = Convert.ToDouble(grid.Rows[2].Cells[3].Value);
				((System.Windows.Forms.Button)dlg.AcceptButton).PerformClick();
			});
			Assert.IsTrue(Exports.ShowCubeCalculateDialog(rows));
			Assert.AreEqual(3.5, totalVolume);
			// The totals row is the dialog's own: the caller's list keeps its two rows.
			Assert.AreEqual(2, rows.Count);
		}

		[Test]
		public void FlexBodyAdministrationOpensWithItsEditorView()
		{
			bool viewShown = false;
			Answer<AdminDialog>(dlg =>
			{
				viewShown = Walk(dlg).OfType<EditorViewControl>().Single().View != null;
				dlg.DialogResult = DialogResult.Cancel;
			});
			// Passed by ref as the host's in/out values, started empty and at zero; what comes
			// back is not checked.
			string workspace = string.Empty;
			int sourceType = 0;
			Assert.IsFalse(Exports.ShowAdminDialog((int)AdministrationTypes.FlexBody, (int)Admin.SelectionMode.FullSelection,
				(int)EnumOptFlags.NothingSpecial, ref workspace, ref sourceType, new AdminEntry()));
			Assert.IsTrue(viewShown);
		}

		[Test]
		public void ReinforcementAdministrationOpensItsOwnControl()
		{
			IAdminModel model = null;
			Answer<AdminDialog>(dlg =>
			{
				// The control's DataSource shows which model the Reinforcement type builds.
				model = dlg.AdminControl.DataSource;
				dlg.DialogResult = DialogResult.Cancel;
			});
			string workspace = string.Empty;
			int sourceType = 0;
			Assert.IsFalse(Exports.ShowAdminDialog((int)AdministrationTypes.Reinforcement, (int)Admin.SelectionMode.FullSelection,
				(int)EnumOptFlags.NothingSpecial, ref workspace, ref sourceType, new AdminEntry()));
			Assert.IsInstanceOf<ReinforcementAdminModel>(model);
		}

		[Test]
		public void FlexBodyAdministrationKeepsThePreviewAfterAPartIsModified()
		{
			bool previewKept = false;
			Answer<AdminDialog>(dlg =>
			{
				var grid = Walk(dlg).OfType<System.Windows.Forms.DataGridView>().First();
				// Row 1 is made current through its first visible cell, because DataGridView
				// refuses a hidden cell as CurrentCell. modifyPart then acts on that row, and the
				// preview image is read right after the click.
				grid.CurrentCell = grid.Rows[1].Cells.Cast<DataGridViewCell>().First(cell => cell.Visible);
				Walk(dlg).OfType<System.Windows.Forms.Button>().Single(b => b.Name == "modifyPart").PerformClick();
				previewKept = Walk(dlg).OfType<DialogsBase.Controls.PictureBox>().Single(p => p.Name == "_pictureBox").Image != null;
				dlg.DialogResult = DialogResult.Cancel;
			});
			string workspace = string.Empty;
			int sourceType = 0;
			Exports.ShowAdminDialog((int)AdministrationTypes.FlexBody, (int)Admin.SelectionMode.FullSelection,
				(int)EnumOptFlags.NothingSpecial, ref workspace, ref sourceType, new AdminEntry());
			Assert.IsTrue(previewKept);
		}

		[Test]
		public void MultiViewCubeClosesWhenItsEditorAcceptsTheCancel()
		{
			// The stand-in editor accepts every cancel; closing by the window icon asks it.
			var cube = new CubeMultiViewDialog(new Editor.Editor(2), false, false);
			cube.Show();
			// Close raises the form's closing path as the window icon does; a shown non-modal form
			// is disposed once the close goes through, which IsDisposed confirms.
			cube.Close();
			Assert.IsTrue(cube.IsDisposed);
		}
	}
}
