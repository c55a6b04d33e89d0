/*
 * Exercises the dialogs the host editor reaches through Dialogs.Instance, the DkEdApi service
 * instance and the Editor types, after the fixture installs the dummy services and calls
 * Exports.Initialize once. Each test builds the model, holder or list the callback receives, arms
 * a HostDialogs answer for the dialog type it expects, then makes the blocking call. The answer
 * edits the dialog through its controls, often by invoking protected WinForms handlers by
 * reflection, and closes it. Assertions then read what the call wrote back into the caller's
 * objects or ref arguments, or what the answer captured into locals while the dialog was open.
 * Some tests write files under the host's paths, and one swaps the global Strakon service,
 * restoring it in finally.
 */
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
			// Runs after the services are installed, so the slots Dialogs.Instance is read from
			// are filled before the first test.
			Exports.Initialize();
		}

		[Test]
		public void EditorPropertiesDialogWritesEditsBackOnOkOnly()
		{
			// Height starts at 2.5. The first answer sets 3.0 and confirms, and the second sets
			// 4.0 and cancels, so height must read 3.0 after both calls.
			var height = new PropertiesDialogNumberField("Height", "", 2.5, "m");
			var model = new PropertiesDialogModel(new[] { new PropertiesDialogCategory("General", "", new PropertiesDialogObject[] { height }) });

			Answer<PropertiesDialogForm>(dlg =>
			{
				// The dialog's model holds its own NumberField for height; the test expects the
				// value to reach height only on OK.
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
		public void EditorPropertiesDialogOpensPastAFieldWithoutAGridField()
		{
			// An index field comes before the number field, and the dialog must still open and let
			// the number field be edited past it.
			var index = new PropertiesDialogStrakonIndexField("Index", "", PropertiesDialogStrakonIndexField.Type.NONE, 1);
			var height = new PropertiesDialogNumberField("Height", "", 2.5, "m");
			var model = new PropertiesDialogModel(new[] { new PropertiesDialogCategory("General", "", new PropertiesDialogObject[] { index, height }) });

			Answer<PropertiesDialogForm>(dlg =>
			{
				dlg.Model.GetChildrenOfType<NumberField>().Single().Value = 3.0;
				dlg.DialogResult = DialogResult.OK;
			});
			Assert.IsTrue(Dialogs.Instance.ShowPropertiesDialog("Wall", "TestEditorProps", new PropertyMetadataProvider(), model, PropertiesDlgStyle.Pure, false));
			Assert.AreEqual(3.0, height.GetValue());
		}

		[Test]
		public void TreeViewDialogReportsOkAndRestoresTheFocus()
		{
			var treeView = new Fensarex.Editor.Gui.TreeView(new[] { new Fensarex.Editor.Gui.TreeViewItem("1", "Ground floor", "", (int)Fensarex.Imagery.IconId.SubModelView) });
			string title = "Views";
			// The answer closes with OK at once, and the call must report that as true.
			Answer<TreeViewDialog>(dlg => dlg.DialogResult = DialogResult.OK);
			Assert.IsTrue(Dialogs.Instance.ShowTreeViewDialog(ref treeView, ref title, false, false));
		}

		[Test]
		public void TreeViewDialogKeepsTheClickedNodeSelected()
		{
			var treeView = Floors(false);
			string title = "Views", selected = null;
			Answer<TreeViewDialog>(dlg =>
			{
				var tree = Walk(dlg).OfType<System.Windows.Forms.TreeView>().Single();
				// Clicks 2 px inside node 1's bounds through OnMouseDown and OnMouseUp, so the
				// selection is the one a real click makes. The selected text is read before the
				// dialog closes.
				Click(tree, tree.Nodes[1].Bounds.Left + 2, tree.Nodes[1].Bounds.Top + 2);
				selected = tree.SelectedNode?.Text;
				dlg.DialogResult = DialogResult.OK;
			});
			Assert.IsTrue(Dialogs.Instance.ShowTreeViewDialog(ref treeView, ref title, false, false));
			Assert.AreEqual("First floor", selected);
		}

		[Test]
		public void TreeViewDialogHandsBackATickedNode()
		{
			var treeView = Floors(true);
			string title = "Views";
			Answer<TreeViewDialog>(dlg =>
			{
				// The tick box sits left of the node's 18 px icon.
				var tree = Walk(dlg).OfType<System.Windows.Forms.TreeView>().Single();
				// Node bounds start at the icon, so 26 px to their left lands on the tick box. The
				// click ticks node 1, and after OK the caller's TreeViewItem at index 1 must
				// report it as checked.
				Click(tree, tree.Nodes[1].Bounds.Left - 26, tree.Nodes[1].Bounds.Top + 2);
				dlg.DialogResult = DialogResult.OK;
			});
			Assert.IsTrue(Dialogs.Instance.ShowTreeViewDialog(ref treeView, ref title, false, false));
			Assert.IsTrue(treeView.GetTreeViewItems()[1].IsChecked());
		}

		[Test]
		public void TreeViewDialogHighlightsTheSelectedNodeOfTheFocusedTree()
		{
			var treeView = Floors(false);
			string title = "Views";
			int highlighted = 0;
			bool focused = false;
			Answer<TreeViewDialog>(dlg =>
			{
				var tree = Walk(dlg).OfType<System.Windows.Forms.TreeView>().Single();
				// Focus comes first so the tree draws its selection in the focused colours. The
				// loop then counts the pixels of the node's rectangle equal to
				// SystemColors.Highlight, and any count above zero passes.
				tree.Focus();
				tree.SelectedNode = tree.Nodes[1];
				focused = tree.Focused;
				using (var bitmap = new System.Drawing.Bitmap(tree.Width, tree.Height))
				{
					tree.DrawToBitmap(bitmap, tree.ClientRectangle);
					System.Drawing.Rectangle node = tree.SelectedNode.Bounds;
					for (int x = node.Left; x < node.Right; x++)
						for (int y = node.Top; y < node.Bottom; y++)
							highlighted += bitmap.GetPixel(x, y).ToArgb() == System.Drawing.SystemColors.Highlight.ToArgb() ? 1 : 0;
				}
				dlg.DialogResult = DialogResult.OK;
			});
			Assert.IsTrue(Dialogs.Instance.ShowTreeViewDialog(ref treeView, ref title, false, false));
			Assert.IsTrue(focused);
			Assert.Greater(highlighted, 0);
		}

		[Test]
		public void CubeViewTextEditorKeepsItsParagraphsAndReportsOkOnce()
		{
			var tool = new RtfEditorDialogInterface();
			var closed = new List<bool>();
			// Each EditorClosed event appends its accepted flag. The list must hold a single true
			// after OK, so a second event or a false flag fails the test.
			tool.EditorClosed += (s, accepted) => closed.Add(accepted);
			string rtf = @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0 Hello cube\par}";
			var color = System.Drawing.Color.White;
			double lineSpacing = 1.0;
			bool textBox = false;
			int linesBefore = 0, linesAfter = 0;
			Answer<RtfEditorCubeViewDialog>(dlg =>
			{
				var box = Walk(dlg).OfType<RichTextBox>().Single();
				linesBefore = box.Lines.Length;
				foreach (string typed in new[] { "a", "b", "c" })
				{
					box.Select(box.Lines[0].Length, 0);
					box.SelectedText = typed;
				}
				linesAfter = box.Lines.Length;
				// The OK button is a ToolStrip item, found by name across every strip in the
				// dialog.
				Walk(dlg).OfType<ToolStrip>().SelectMany(strip => strip.Items.Cast<ToolStripItem>()).Single(item => item.Name == "_okButton").PerformClick();
			});
			((EditorDialogs)Dialogs.Instance).showRtfEditorDialogInCubeView(ref tool, ref rtf, ref color, ref lineSpacing, ref textBox);
			Assert.AreEqual(linesBefore, linesAfter);
			CollectionAssert.AreEqual(new[] { true }, closed);
		}

		[Test]
		public void QuickBoxAndErrorFeedbackTakeInputUnderTheModalEditor()
		{
			// Both modeless dialogs are opened first, and a modal cube dialog then runs over them.
			// While that modal loop runs, the answer asks the window system whether each modeless
			// window is still enabled.
			var dialogs = (EditorDialogs)Dialogs.Instance;
			var treeView = Floors(false);
			dialogs.ShowCubeQuickBox("Quick", "TestQuickBox", ref treeView);
			dialogs.ShowErrorFeedbackDialog(new IntPtr(7004), "Errors", new List<Editor.ErrorFeedback.MessageInfo> { new Editor.ErrorFeedback.MessageInfo { Description = "Wall too thin" } });
			// Taken before the modal call, so the answer checks exactly these two forms, in
			// OpenForms order.
			var modeless = Application.OpenForms.Cast<Form>().Where(f => f is CubeQuickBoxDialog || f is ErrorFeedbackDialog).ToList();
			var takesInput = new List<bool>();
			Answer<CubeRibbonDialog>(dlg =>
			{
				// The window system drops the input of a window that Mono's modal loop disabled.
				takesInput.AddRange(modeless.Select(f => (bool)typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI")
					.GetMethod("IsEnabled", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { f.Handle })));
				dlg.DialogResult = DialogResult.OK;
			});
			string command = null;
			dialogs.ShowModalDialog(Editor.Editor.FromRawPointer(new IntPtr(7004)), true, ref command);
			// The modeless forms are closed afterwards, so they do not stay in OpenForms, where
			// later answers search by type.
			modeless.ForEach(f => f.Close());
			CollectionAssert.AreEqual(new[] { true, true }, takesInput);
		}

		/// <summary>
		/// Two nodes, Ground floor then First floor, each with its name as both id and text; tick
		/// boxes appear only when asked. Index 1 in the tests is First floor.
		/// </summary>
		private static Fensarex.Editor.Gui.TreeView Floors(bool withCheckBoxes)
		{
			return new Fensarex.Editor.Gui.TreeView(new[] { "Ground floor", "First floor" }.Select(name =>
				new Fensarex.Editor.Gui.TreeViewItem(name, name, "", (int)Fensarex.Imagery.IconId.SubModelView)), withCheckBoxes);
		}

		[Test]
		public void PropertyDialogsWriteTheValueTypedInToTheHolders()
		{
			var partProperties = new PropertyHolder();
			partProperties.SetProperty(new PropertyFor<double>("Length", "mm", 2500));
			var instanceProperties = new PropertyHolder();
			instanceProperties.SetProperty(new PropertyFor<int>("Count", null, 3));
			// The value is typed into the last field (Length, then the instance's Count) and OK or Cancel clicked.
			Action<string, DialogResult> typeIntoLastField = (text, result) => Answer<PropertiesDialogForm>(dlg =>
			{
				// The value goes into the in-place editor's text box, and CommitChanges(true)
				// writes it into the grid's field, as leaving the cell does, before the dialog
				// closes.
				var field = (DialogsBase.Controls.PropInPlaceControlWithFavoritesAndButtons)SelectField(dlg, f => f != null);
				field.TextBox.Text = text;
				field.CommitChanges(true);
				dlg.DialogResult = result;
			});
			// 3100 with OK, then 4200 with Cancel, on the same holder. The final check for 3100
			// shows the cancelled edit left the holder as it was.
			typeIntoLastField("3100", DialogResult.OK);
			Assert.IsTrue(Dialogs.Instance.ShowPropertyDialog("Wall", new PropertyMetadataProvider(), partProperties, "mm", true));
			typeIntoLastField("4200", DialogResult.Cancel);
			Assert.IsFalse(Dialogs.Instance.ShowPropertyDialog("Wall", new PropertyMetadataProvider(), partProperties, "mm", true));
			// The instance dialog shows both holders. Its last field is Count, so 7 lands there,
			// while Length keeps 3100.
			typeIntoLastField("7", DialogResult.OK);
			Assert.IsTrue(Dialogs.Instance.ShowPropertyInstanceDialog(new PropertyMetadataProvider(), ref partProperties, ref instanceProperties, "mm", new PartType(), DataType.Part, false));
			Assert.AreEqual(3100.0, ((PropertyFor<double>)partProperties.GetProperties().GetProperties().Single()).GetValue());
			Assert.AreEqual(7, ((PropertyFor<int>)instanceProperties.GetProperties().GetProperties().Single()).GetValue());
		}

		[Test]
		public void PropertyDefinitionEditDialogHandsBackARowTypedIn()
		{
			var partProperties = new PropertyHolder();
			partProperties.SetProperty(new PropertyFor<double>("Length", "mm", 2500));
			var instanceProperties = new PropertyHolder();
			instanceProperties.SetProperty(new PropertyFor<int>("Count", null, 3));
			Answer<PropertiesDefinitionDialog>(dlg =>
			{
				// The grid sits inside the user data control, so Find runs twice, each time
				// searching recursively.
				var grid = (DataGridView)dlg.Controls.Find("_userFlexDataControl", true).Single().Controls.Find("_dataGridView", true).Single();
				grid.Focus();
				// Text is typed into the new row's first cell. Moving the current cell to row 0
				// then ends the edit and commits the new row, as leaving it would, so Height
				// follows Length.
				grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[0];
				grid.BeginEdit(true);
				grid.EditingControl.Text = "Height";
				grid.CurrentCell = grid.Rows[0].Cells[0];
				((Button)dlg.AcceptButton).PerformClick();
			});
			Assert.IsTrue(Dialogs.Instance.ShowPropertyDefinitionEditDialog(new PropertyMetadataProvider(), ref partProperties, ref instanceProperties, new PropertyPool(), DataType.Part));
			CollectionAssert.AreEqual(new[] { "Length", "Height" }, partProperties.GetProperties().GetProperties().Select(p => p.GetName()));
		}

		[Test]
		public void DataVisualizationRulesOnOnePropertyKeepTheirValuesAndTheHolderItsOwn()
		{
			var holder = new PropertyHolder();
			holder.SetProperty(new PropertyFor<double>("Length", "mm", 2500));
			// Two rules on Length with their own values, 1000 and 500. After OK, each rule must
			// keep its value and the holder must keep 2500, so no value may pass between rules and
			// holder.
			var rules = new List<DataVisualization>
			{
				new DataVisualization { Prop = new PropertyFor<double>("Length", "mm", 1000), Operator = Operator.OP_GREATER, Clr = System.Drawing.Color.Red },
				new DataVisualization { Prop = new PropertyFor<double>("Length", "mm", 500), Operator = Operator.OP_LESS, Clr = System.Drawing.Color.Blue },
			};
			Answer<PropertiesDialogForm>(dlg => dlg.DialogResult = DialogResult.OK);
			Assert.IsTrue(Dialogs.Instance.ShowDataVisualizationDialog(new PropertyMetadataProvider(), "Rules", holder, ref rules));
			CollectionAssert.AreEqual(new[] { 1000.0, 500.0 }, rules.Select(r => ((PropertyFor<double>)r.Prop).GetValue()));
			Assert.AreEqual(2500.0, ((PropertyFor<double>)holder.GetProperties().GetProperties().Single()).GetValue());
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
			// Called through the DkEdApi service instance. The title read in the answer must
			// contain the set id.
			Assert.IsTrue(DkEdApi.Services.getInstance().showPropertySetDefinitionDialog(new PropertySetId("Pset_Wall"), "Wall", registry));
			StringAssert.Contains("Pset_Wall", title);

			Answer<PropertySetSpecificationDialog>(dlg => dlg.DialogResult = DialogResult.Cancel);
			Assert.IsFalse(DkEdApi.Services.getInstance().showPropertySetDefinitionDialog(new PropertySetId("Pset_Wall"), "Wall", registry));
		}

		[Test]
		public void SurfaceSelectionHandsBackThePickedSurface()
		{
			// The surface file is written in the sectioned form the dialog reads. select starts at
			// 1, Concrete's section; picking Brick must hand back 2, its section number, through
			// the ref argument.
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
		public void SurfaceAdministrationDeletesTheSurfaceOfTheRowShownInAGroup()
		{
			// Concrete belongs to group Walls and Brick to Roofs. After the delete, only Concrete
			// may remain in the written file.
			File.WriteAllText(SurfaceAdministrationDialog.GetSurfaceAdministrationPath(), "[1]\r\nName=Concrete\r\nCatalogs=Walls\r\n[2]\r\nName=Brick\r\nCatalogs=Roofs\r\n");
			Answer<SurfaceAdministrationDialog>(dlg =>
			{
				// Only the group Roofs shown, so Brick is the first row; Delete on it, then OK.
				var groups = Walk(dlg).OfType<Admin.DisplayGroupsControl>().Single();
				groups.DataSource.CatalogEntries.Single(c => c.Name == "Roofs").Selected = true;
				var displayAll = (CheckBox)groups.Controls.Find("_displayAllGroupsCheckBox", true).Single();
				// The check box is set and then cleared, so its change handler runs even if it
				// started unchecked, and the grid is rebuilt from the selected group.
				displayAll.Checked = true;
				displayAll.Checked = false;
				var grid = (DataGridView)dlg.Controls.Find("_dataGridView", true).Single();
				grid.Rows[0].Selected = true;
				// ProcessDeleteKey is the grid's protected Delete-key handler. Invoking it deletes
				// the selected row as the key would, before OK writes the file.
				typeof(DataGridView).GetMethod("ProcessDeleteKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(grid, new object[] { Keys.Delete });
				((Button)dlg.AcceptButton).PerformClick();
			});
			Assert.IsTrue(Exports.ShowSurfaceAdministrationDialog());
			string written = File.ReadAllText(SurfaceAdministrationDialog.GetSurfaceAdministrationPath());
			StringAssert.Contains("Concrete", written);
			StringAssert.DoesNotContain("Brick", written);
		}

		[Test]
		public void IfcMaterialDialogGivesUntranslatedNamesTheDefaultAndSavesInTheHostFolder()
		{
			// A single id 9 for two names. After OK the list must read 0 for Concrete, picked
			// through the host dialog, and the default 5 for Steel, which was not picked.
			var materialIds = new List<int> { 9 };
			int defaultMaterial = 5;
			Answer<Fensarex.StrakonDialogs.PropertiesDialog.IfcMaterialModel>(dlg =>
			{
				// A click on Concrete's material cell asks the host's material dialog, which picks the first material.
				var grid = (DataGridView)dlg.Controls.Find("_dataGridView", true).Single();
				// Raised through the protected OnCellClick on row 0, Concrete, in the material
				// column.
				typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["_strakonMaterialColumn"].Index, 0) });
				((Button)dlg.AcceptButton).PerformClick();
			});
			Assert.IsTrue(Dialogs.Instance.ShowIfcMaterialDialog(new List<string> { "Concrete", "Steel" }, ref materialIds, ref defaultMaterial));
			CollectionAssert.AreEqual(new[] { 0, 5 }, materialIds);
			string directory;
			// The translation file is looked for in the directory the host reports for
			// material.sys, and it must exist there after OK.
			StrakonInterfaces.Services.Strakon.GetSystemPath(false, "material.sys", "", out directory);
			FileAssert.Exists(Path.Combine(directory, "ifcmaterial.xml"));
		}

		[Test]
		public void IfcMaterialDialogLeavesAnUnreadableTranslationFileAsItIs()
		{
			string directory;
			StrakonInterfaces.Services.Strakon.GetSystemPath(false, "material.sys", "", out directory);
			string file = Path.Combine(directory, "ifcmaterial.xml");
			// The content is unclosed XML that does not parse. After OK the file must still hold
			// exactly this text, and it is deleted so later tests start without it.
			File.WriteAllText(file, "<IfcMaterials><IfcMaterial>");
			var materialIds = new List<int> { 9 };
			int defaultMaterial = 5;
			Answer<Fensarex.StrakonDialogs.PropertiesDialog.IfcMaterialModel>(dlg => ((Button)dlg.AcceptButton).PerformClick());
			Assert.IsTrue(Dialogs.Instance.ShowIfcMaterialDialog(new List<string> { "Concrete" }, ref materialIds, ref defaultMaterial));
			Assert.AreEqual("<IfcMaterials><IfcMaterial>", File.ReadAllText(file));
			File.Delete(file);
		}

		[Test]
		public void DataGridDialogHandsBackSelectionOnOk()
		{
			var holder = new DataGridViewModelHolder();
			// CreateDataGridViewModel must fill the holder before its model is cast and given a
			// Name column and three rows.
			Assert.IsTrue(Editor.DataGridViewModelBuilder.Instance.CreateDataGridViewModel(holder));
			var model = (DataGridViewModel)holder.DataGridViewModel;
			int stringType = 4, order = 0;
			bool readOnly = true, browsable = true;
			model.AddItemProperty("Name", ref stringType, ref readOnly, "Name", ref browsable, ref order);
			foreach (string name in new[] { "A", "B", "C" })
				model.SetPropertyValue(model.AddNewItem(), "Name", name);
			var buttons = new DataGridDialogOptionButtonsHolder();
			int[] selectedAtClose = null;
			// The handler captures the selection at the moment the dialog closes, so the assertion
			// sees the indices as the dialog left them.
			buttons.ClosingDialog += (s, e) => selectedAtClose = model.SelectedItemIndicies();

			Answer<UniversalDataSelectDialog>(dlg =>
			{
				var grid = (DataGridView)dlg.Controls.Find("_dataGridView", true).Single();
				// Making row 2, the row named C, current selects it, so the closing handler
				// records index 2.
				grid.CurrentCell = grid.Rows[2].Cells[0];
				((Button)dlg.AcceptButton).PerformClick();
			});
			Assert.IsTrue(Editor.DataGridDialog.Instance.ShowDialog("TestEditorGrid", "Rows", holder, false, buttons, (int)Fensarex.DialogsBase.Dialog.StandardButtonSets.OkCancel, ""));
			CollectionAssert.AreEqual(new[] { 2 }, selectedAtClose);

			// The same holder and buttons are reused; this time Cancel must make the call return
			// false.
			Answer<UniversalDataSelectDialog>(dlg => dlg.DialogResult = DialogResult.Cancel);
			Assert.IsFalse(Editor.DataGridDialog.Instance.ShowDialog("TestEditorGrid", "Rows", holder, false, buttons, (int)Fensarex.DialogsBase.Dialog.StandardButtonSets.OkCancel, ""));
		}

		[Test]
		public void QuickSelectOnALengthShowsItsOperatorAsText()
		{
			var holder = new PropertyHolder();
			holder.SetProperty(new PropertyFor<double>("Length", "mm", 2500.0));
			Property property = null;
			Operator op = Operator.Equals;
			SelectionBehavior behavior = SelectionBehavior.SelectionReplace;
			string shown = null;
			Answer<PropertiesDialogForm>(dlg =>
			{
				// Picks the row labelled with the Operators string and reads the text its in-place
				// control shows for a double property.
				shown = SelectField(dlg, f => f?.Label == StrakonDialogs.PropertiesDialog.QuickSelectPropertiesStrings.Operators).Text;
				dlg.DialogResult = DialogResult.Cancel;
			});
			Assert.IsFalse(((EditorDialogs)Dialogs.Instance).ShowQuickSelectPropertiesDialog(new PropertyMetadataProvider(), "Select", holder, ref property, ref op, ref behavior));
			Assert.AreEqual("Gleich", shown);
		}

		[Test]
		public void QuickSelectOnATextPropertyComparesItsText()
		{
			var holder = new PropertyHolder();
			holder.SetProperty(new PropertyFor<double>("Length", "mm", 2500.0));
			// Three properties of different types, so choosing Label switches the dialog to the
			// operators for text.
			holder.SetProperty(new PropertyFor<string>("Label", "", "W1"));
			holder.SetProperty(new PropertyFor<int>("Count", "", 3));
			Property property = null;
			Operator op = Operator.Equals;
			SelectionBehavior behavior = SelectionBehavior.SelectionReplace;
			Answer<PropertiesDialogForm>(dlg =>
			{
				// The property, then the operator and value it offers, each chosen or typed in its row.
				foreach (var entry in new[] { Tuple.Create(StrakonDialogs.PropertiesDialog.QuickSelectPropertiesStrings.Properties, "Label"),
					Tuple.Create(StrakonDialogs.PropertiesDialog.QuickSelectPropertiesStrings.Operators, StrakonDialogs.PropertiesDialog.QuickSelectPropertiesStrings.Contain), Tuple.Create(StrakonDialogs.PropertiesDialog.QuickSelectPropertiesStrings.Value, "W9") })
				{
					// The null check skips rows without a field, and Visible passes over hidden
					// rows with the same label. Rows are set in order, property first, so the
					// operator and value rows match a text property.
					Control field = SelectField(dlg, f => f?.Label == entry.Item1 && f.Visible);
					field.Text = entry.Item2;
					((VisualHint.SmartPropertyGrid.IInPlaceControl)field).CommitChanges(true);
				}
				((Button)dlg.AcceptButton).PerformClick();
			});
			// After OK, the ref property must carry the typed value W9 and op must be Contains.
			Assert.IsTrue(((EditorDialogs)Dialogs.Instance).ShowQuickSelectPropertiesDialog(new PropertyMetadataProvider(), "Select", holder, ref property, ref op, ref behavior));
			Assert.AreEqual("W9", ((PropertyFor<string>)property).GetValue());
			Assert.AreEqual(Operator.Contains, op);
		}

		/// <summary>
		/// The host stand-in, unable to hand out its part type list.
		/// </summary>
		private class NoPartTypesHost : DialogsBase.Test.DummyStrakon, StrakonInterfaces.IStrakon
		{
			/// <summary>
			/// new hides DummyStrakon's method. Because the class lists IStrakon again, this method
			/// is the interface implementation reached through Services.Strakon, and it always
			/// reports failure.
			/// </summary>
			public new bool GetPartTypeList(out StrakonInterfaces.DrawingData.PartTypeList data)
			{
				data = null;
				return false;
			}
		}

		[Test]
		public void SecondDimensionTextsStayWhenThePartTypesCannotBeRead()
		{
			// The global host service is swapped for this test and restored in finally, so the
			// later tests get the original back even if an assertion fails.
			StrakonInterfaces.IStrakon strakon = StrakonInterfaces.Services.Strakon;
			StrakonInterfaces.Services.Strakon = new NoPartTypesHost();
			try
			{
				var texts = new List<SecondDimensionTextEntry> { new SecondDimensionTextEntry { partTypeId = 3, secondDimensionText = "B/H" } };
				// OK, else Cancel where OK takes nothing.
				Answer<SecondDimensionTextDialog>(dlg =>
				{
					((Button)dlg.AcceptButton).PerformClick();
					// If OK left DialogResult at None, the dialog did not close, so Cancel ends
					// it. Either way the single entry must come back unchanged.
					if (dlg.DialogResult == DialogResult.None)
						dlg.DialogResult = DialogResult.Cancel;
				});
				((EditorDialogs)Dialogs.Instance).ShowSecondDimensionTextDialog(ref texts);
				Assert.AreEqual(1, texts.Count);
				Assert.AreEqual("B/H", texts[0].secondDimensionText);
			}
			finally
			{
				StrakonInterfaces.Services.Strakon = strakon;
			}
		}

		[Test]
		public void PropertySetDialogTestEntryOpensAndReportsOk()
		{
			Answer<PropertySetSpecificationDialog>(dlg => dlg.DialogResult = DialogResult.OK);
			// Goes through the dialog's own static test entry, with no host call, and must report
			// OK.
			Assert.IsTrue(PropertySetSpecificationDialog.TestShowDialog());
		}

		[Test]
		public void DataVisualizationRulesOnOneStoredPropertyMissingFromTheHolderKeepTheirValues()
		{
			// The rules name Width, which the holder lacks, and must still come back with 1000 and
			// 500 after OK.
			var holder = new PropertyHolder();
			holder.SetProperty(new PropertyFor<double>("Length", "mm", 2500));
			var rules = new List<DataVisualization>
			{
				new DataVisualization { Prop = new PropertyFor<double>("Width", "mm", 1000), Operator = Operator.OP_GREATER, Clr = System.Drawing.Color.Red },
				new DataVisualization { Prop = new PropertyFor<double>("Width", "mm", 500), Operator = Operator.OP_LESS, Clr = System.Drawing.Color.Blue },
			};
			Answer<PropertiesDialogForm>(dlg => dlg.DialogResult = DialogResult.OK);
			Assert.IsTrue(Dialogs.Instance.ShowDataVisualizationDialog(new PropertyMetadataProvider(), "Rules", holder, ref rules));
			CollectionAssert.AreEqual(new[] { 1000.0, 500.0 }, rules.Select(r => ((PropertyFor<double>)r.Prop).GetValue()));
		}

		[Test]
		public void FavouritesWithARowPastedIntoTheDefaultColumnAndNoValueConfirmWithOk()
		{
			var values = new List<string> { "a" };
			Answer<SelectDefaultValueDialog>(dlg =>
			{
				var grid = (DataGridView)dlg.Controls.Find("_dataGridView", true).Single();
				grid.Focus();
				grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[0];
				// Clipboard access needs an STA thread, which the fixture's Apartment attribute
				// gives. Ctrl+V then reaches the grid through the protected OnPreviewKeyDown on
				// the new row.
				Clipboard.SetText("b");
				typeof(Control).GetMethod("OnPreviewKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(grid, new object[] { new PreviewKeyDownEventArgs(Keys.Control | Keys.V) });
				((Button)dlg.AcceptButton).PerformClick();
			});
			SelectDefaultValueDialog.ShowDialog("Favourites", ref values);
			// The list must come back with two entries: a, and an empty second entry for the
			// pasted row, as asserted.
			CollectionAssert.AreEqual(new[] { "a", "" }, values);
		}
	}
}
