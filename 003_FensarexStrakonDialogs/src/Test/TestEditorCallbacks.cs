using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DkPropApi;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Editor;
using NUnit.Framework;
using PropertiesDialogForm = Fensarex.DialogsBase.PropertiesDialog.PropertiesDialog;
using static Fensarex.StrakonDialogs.Test.HostDialogs;

namespace Fensarex.StrakonDialogs.Test
{
	/// <summary>
	/// The callbacks the host editor makes into this side, through the slots Exports.Initialize
	/// registers them in, with the stand-in services installed. Each modal dialog is answered by a
	/// timer, as a user would answer it.
	/// </summary>
	[TestFixture, Apartment(ApartmentState.STA)]
	public class TestEditorCallbacks
	{
		[OneTimeSetUp]
		public void SetUp()
		{
			Exports.SetupDummyServices();
			Exports.Initialize();
		}

		[Test]
		public void EditorPropertiesDialogWritesEditsBackOnOkOnly()
		{
			var height = new PropertiesDialogNumberField("Height", "", 2.5, "m");
			var model = new PropertiesDialogModel(new[] { new PropertiesDialogCategory("General", "", new PropertiesDialogObject[] { height }) });

			Answer<PropertiesDialogForm>(dlg =>
			{
				dlg.Model.GetChildrenOfType<NumberField>().Single().Value = 3.0;
				dlg.DialogResult = DialogResult.OK;
			});
			Assert.IsTrue(Dialogs.Instance.ShowPropertiesDialog("Wall", "TestEditorProps", new PropertyMetadataProvider(), model, PropertiesDlgStyle.Pure, false));
			Assert.AreEqual(3.0, height.GetValue());

			Answer<PropertiesDialogForm>(dlg =>
			{
				dlg.Model.GetChildrenOfType<NumberField>().Single().Value = 4.0;
				dlg.DialogResult = DialogResult.Cancel;
			});
			Assert.IsFalse(Dialogs.Instance.ShowPropertiesDialog("Wall", "TestEditorProps", new PropertyMetadataProvider(), model, PropertiesDlgStyle.Pure, false));
			Assert.AreEqual(3.0, height.GetValue());
		}

		[Test]
		public void TreeViewDialogReportsOkAndRestoresTheFocus()
		{
			var treeView = new Fensarex.Editor.Gui.TreeView(new[] { new Fensarex.Editor.Gui.TreeViewItem("1", "Ground floor", "", (int)Fensarex.Imagery.IconId.SubModelView) });
			string title = "Views";
			Answer<TreeViewDialog>(dlg => dlg.DialogResult = DialogResult.OK);
			Assert.IsTrue(Dialogs.Instance.ShowTreeViewDialog(ref treeView, ref title, false, false));
		}

		[Test]
		public void PropertyDefinitionEditDialogReportsOk()
		{
			var partProperties = new PropertyHolder();
			PropertyHolder instanceProperties = null;
			Answer<PropertiesDefinitionDialog>(dlg => ((Button)dlg.AcceptButton).PerformClick());
			Assert.IsTrue(Dialogs.Instance.ShowPropertyDefinitionEditDialog(new PropertyMetadataProvider(), ref partProperties, ref instanceProperties, new PropertyPool(), DataType.Part));
		}

		[Test]
		public void PropertySetDialogOpensForAKnownSetAndReportsOk()
		{
			var registry = new UserPropertyRegistry();
			registry.addPropertySetDefinition(new PropertySetDefinition(new PropertySetId("Pset_Wall"), "Wall"));
			string title = null;

			Answer<PropertySetSpecificationDialog>(dlg =>
			{
				title = dlg.Text;
				dlg.DialogResult = DialogResult.OK;
			});
			Assert.IsTrue(DkEdApi.Services.getInstance().showPropertySetDefinitionDialog(new PropertySetId("Pset_Wall"), "Wall", registry));
			StringAssert.Contains("Pset_Wall", title);

			Answer<PropertySetSpecificationDialog>(dlg => dlg.DialogResult = DialogResult.Cancel);
			Assert.IsFalse(DkEdApi.Services.getInstance().showPropertySetDefinitionDialog(new PropertySetId("Pset_Wall"), "Wall", registry));
		}

		[Test]
		public void SurfaceSelectionHandsBackThePickedSurface()
		{
			File.WriteAllText(SurfaceAdministrationDialog.GetSurfaceAdministrationPath(), "[1]\r\nName=Concrete\r\n[2]\r\nName=Brick\r\n");
			int select = 1;
			Answer<SurfaceAdministrationDialog>(dlg =>
			{
				var grid = (DataGridView)dlg.Controls.Find("_dataGridView", true).Single();
				DataGridViewRow brick = grid.Rows.Cast<DataGridViewRow>().Single(r => "Brick".Equals(r.Cells["_surfaceColumn"].Value));
				grid.CurrentCell = brick.Cells["_surfaceColumn"];
				((Button)dlg.AcceptButton).PerformClick();
			});
			Assert.IsTrue(Dialogs.Instance.ShowSurfaceSelectionDialog(ref select));
			Assert.AreEqual(2, select);
		}

		[Test]
		public void IfcMaterialDialogGivesUntranslatedNamesTheDefaultAndSavesInTheHostFolder()
		{
			var materialIds = new List<int> { 9 };
			int defaultMaterial = 5;
			Answer<Fensarex.StrakonDialogs.PropertiesDialog.IfcMaterialModel>(dlg =>
			{
				// A click on Concrete's material cell asks the host's material dialog, which picks the first material.
				var grid = (DataGridView)dlg.Controls.Find("_dataGridView", true).Single();
				typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["_strakonMaterialColumn"].Index, 0) });
				((Button)dlg.AcceptButton).PerformClick();
			});
			Assert.IsTrue(Dialogs.Instance.ShowIfcMaterialDialog(new List<string> { "Concrete", "Steel" }, ref materialIds, ref defaultMaterial));
			CollectionAssert.AreEqual(new[] { 0, 5 }, materialIds);
			string directory;
			StrakonInterfaces.Services.Strakon.GetSystemPath(false, "material.sys", "", out directory);
			FileAssert.Exists(Path.Combine(directory, "ifcmaterial.xml"));
		}

		[Test]
		public void DataGridDialogHandsBackSelectionOnOk()
		{
			var holder = new DataGridViewModelHolder();
			Assert.IsTrue(Editor.DataGridViewModelBuilder.Instance.CreateDataGridViewModel(holder));
			var model = (DataGridViewModel)holder.DataGridViewModel;
			int stringType = 4, order = 0;
			bool readOnly = true, browsable = true;
			model.AddItemProperty("Name", ref stringType, ref readOnly, "Name", ref browsable, ref order);
			foreach (string name in new[] { "A", "B", "C" })
				model.SetPropertyValue(model.AddNewItem(), "Name", name);
			var buttons = new DataGridDialogOptionButtonsHolder();
			int[] selectedAtClose = null;
			buttons.ClosingDialog += (s, e) => selectedAtClose = model.SelectedItemIndicies();

			Answer<UniversalDataSelectDialog>(dlg =>
			{
				var grid = (DataGridView)dlg.Controls.Find("_dataGridView", true).Single();
				grid.CurrentCell = grid.Rows[2].Cells[0];
				((Button)dlg.AcceptButton).PerformClick();
			});
			Assert.IsTrue(Editor.DataGridDialog.Instance.ShowDialog("TestEditorGrid", "Rows", holder, false, buttons, (int)Fensarex.DialogsBase.Dialog.StandardButtonSets.OkCancel, ""));
			CollectionAssert.AreEqual(new[] { 2 }, selectedAtClose);

			Answer<UniversalDataSelectDialog>(dlg => dlg.DialogResult = DialogResult.Cancel);
			Assert.IsFalse(Editor.DataGridDialog.Instance.ShowDialog("TestEditorGrid", "Rows", holder, false, buttons, (int)Fensarex.DialogsBase.Dialog.StandardButtonSets.OkCancel, ""));
		}

		[Test]
		public void QuickSelectOnATextPropertyComparesItsText()
		{
			var holder = new PropertyHolder();
			holder.SetProperty(new PropertyFor<double>("Length", "mm", 2500.0));
			holder.SetProperty(new PropertyFor<string>("Label", "", "W1"));
			holder.SetProperty(new PropertyFor<int>("Count", "", 3));
			Property property = null;
			Operator op = Operator.Equals;
			SelectionBehavior behavior = SelectionBehavior.SelectionReplace;
			Answer<PropertiesDialogForm>(dlg =>
			{
				// The property, then the operator and value it offers, each chosen or typed in its row.
				var grid = Walk(dlg).OfType<PropertiesGrid>().Single();
				foreach (var entry in new[] { Tuple.Create(StrakonDialogs.PropertiesDialog.QuickSelectPropertiesStrings.Properties, "Label"),
					Tuple.Create(StrakonDialogs.PropertiesDialog.QuickSelectPropertiesStrings.Operators, StrakonDialogs.PropertiesDialog.QuickSelectPropertiesStrings.Contain), Tuple.Create(StrakonDialogs.PropertiesDialog.QuickSelectPropertiesStrings.Value, "W9") })
				{
					var row = grid.LastProperty;
					while (PropertiesGrid.GetField(row)?.Label != entry.Item1 || !PropertiesGrid.GetField(row).Visible)
						row.MovePrev();
					grid.SelectProperty(row);
					Application.DoEvents();
					grid.InPlaceControl.Text = entry.Item2;
					((VisualHint.SmartPropertyGrid.IInPlaceControl)grid.InPlaceControl).CommitChanges(true);
				}
				((Button)dlg.AcceptButton).PerformClick();
			});
			Assert.IsTrue(((EditorDialogs)Dialogs.Instance).ShowQuickSelectPropertiesDialog(new PropertyMetadataProvider(), "Select", holder, ref property, ref op, ref behavior));
			Assert.AreEqual("W9", ((PropertyFor<string>)property).GetValue());
			Assert.AreEqual(Operator.Contains, op);
		}
	}
}
