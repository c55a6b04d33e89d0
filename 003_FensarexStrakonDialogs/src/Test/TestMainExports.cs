using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.StrakonDialogs.TableSelect;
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
			var timer = new System.Windows.Forms.Timer { Interval = 100 };
			int ticks = 0;
			timer.Tick += (s, e) =>
			{
				T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
				if (form == null && ++ticks < 100)
					return;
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
				dlg.Lines = new[] { 2 };
				((Button)dlg.AcceptButton).PerformClick();
			});
			int[] selection = new int[0];
			Assert.IsTrue(Exports.ShowStringSelectDialog("Pick", "TestMainPick", new[] { "a", "b", "c" }, 0, ref selection));
			CollectionAssert.AreEqual(new[] { 2 }, selection);
		}

		[Test]
		public void TablePickerReturnsPickedTagAndCancelKeepsValue()
		{
			Answer<DimensionUnitDialog>(dlg =>
			{
				dlg.SelectedTags = new object[] { 5 };
				dlg.DialogResult = DialogResult.OK;
			});
			int selected = 1;
			Assert.IsTrue(Exports.ShowDimensionUnitDialog(ref selected));
			Assert.AreEqual(5, selected);
			Assert.IsTrue(DimensionUnitDialog.IsDimensionAngloAmerican(selected));

			Answer<DimensionUnitDialog>(dlg => dlg.DialogResult = DialogResult.Cancel);
			Assert.IsFalse(Exports.ShowDimensionUnitDialog(ref selected));
			Assert.AreEqual(5, selected);
		}

		[Test]
		public void ReportDialogRunsShowUpdateFinish()
		{
			string text = "first";
			Exports.ShowReportUpdateDialog(ref text);
			ReportDialog progress = Application.OpenForms.OfType<ReportDialog>().Single();
			text = "first\r\nsecond";
			Exports.UpdateReportDialog(ref text);
			Assert.IsTrue(progress.Controls.Find("_textBox", true).Single().Text.Contains("second"));

			// Finishing replaces the progress window by a modal report holding the same text.
			Answer<ReportDialog>(dlg =>
			{
				Assert.IsTrue(dlg.Controls.Find("_textBox", true).Single().Text.Contains("second"));
				dlg.Close();
			});
			Exports.FinishReportDialog();
			Assert.IsTrue(progress.IsDisposed || !progress.Visible);
			Assert.IsFalse(Application.OpenForms.OfType<ReportDialog>().Any());
		}
	}
}
