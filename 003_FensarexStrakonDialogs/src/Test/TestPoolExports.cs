using System;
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
			Exports.SetupDummyServices();
		}

		private static void Answer<T>(Action<T> answer) where T : Form
		{
			var timer = new System.Windows.Forms.Timer { Interval = 100 };
			int ticks = 0;
			timer.Tick += (s, e) =>
			{
				// The host stand-in names each host request in a message box: acknowledge it as a user would.
				Form hostMessage = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
				if (hostMessage != null)
				{
					hostMessage.DialogResult = DialogResult.OK;
					return;
				}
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
		public void CubeViewSettingsHandTheLimitLinePenToTheViewOnOkOnly()
		{
			var view = new ModelView();
			var scale = new CubeViewDataScale();
			var baseView = new ModelView();
			Answer<PropertiesDialogForm>(dlg =>
			{
				((CubeViewSettingsModel)dlg.Model).LimitLines.Pen.Value = 7;
				dlg.DialogResult = DialogResult.OK;
			});
			Assert.IsTrue(Exports.ShowCubeViewSettingsDialog(0, 0, ref view, ref scale, ref baseView));
			Assert.AreEqual(7, view.CubeViewData.LimitLinesPen);

			Answer<PropertiesDialogForm>(dlg =>
			{
				((CubeViewSettingsModel)dlg.Model).LimitLines.Pen.Value = 9;
				dlg.DialogResult = DialogResult.Cancel;
			});
			Assert.IsFalse(Exports.ShowCubeViewSettingsDialog(0, 0, ref view, ref scale, ref baseView));
			Assert.AreEqual(7, view.CubeViewData.LimitLinesPen);
		}

		[Test]
		public void TemplateDefinitionOpensBothPropertyGridsWithAnInputRow()
		{
			int[] columns = null, inputRowCells = null;
			Answer<PropertiesTemplateDefinitionDialog>(dlg =>
			{
				var grids = new[] { "_userFlexDataCtrl", "_userInstanceDataCtrl" }
					.Select(name => (System.Windows.Forms.DataGridView)dlg.Controls.Find(name, true).Single().Controls.Find("_dataGridView", true).Single())
					.ToArray();
				columns = grids.Select(g => g.Columns.Count).ToArray();
				inputRowCells = grids.Select(g => g.Rows[g.NewRowIndex].Cells.Count).ToArray();
				dlg.DialogResult = DialogResult.Cancel;
			});
			Exports.ShowPropertiesTemplateDefinitionDialog(IntPtr.Zero);
			CollectionAssert.AreEqual(new[] { 9, 9 }, columns);
			CollectionAssert.AreEqual(new[] { 9, 9 }, inputRowCells);
		}
	}
}
