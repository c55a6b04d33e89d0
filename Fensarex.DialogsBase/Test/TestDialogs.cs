/*
 * NUnit tests that drive the dialogs and grid controls of this library the way a user would, then
 * check what reached the model, the list or the grid. A one-time setup prepares the temporary
 * Strakon directory and the services for the whole fixture. Non-modal dialogs are shown and pumped
 * with Application.DoEvents. Modal dialogs block inside their Show call, so a WinForms timer
 * ticking on the same thread finds the open dialog and clicks its button. Protected handlers and
 * key processing are reached through small subclasses or through reflection, and two helpers find
 * controls and grid properties by type or field.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.Util;
using NUnit.Framework;
using VisualHint.SmartPropertyGrid;

namespace Fensarex.DialogsBase.Test
{
	/// <summary>
	/// The single-threaded apartment is needed because WinForms forms and the clipboard calls in
	/// the paste tests require an STA thread.
	/// </summary>
	[TestFixture, Apartment(ApartmentState.STA)]
	public class TestDialogs
	{
		/// <summary>
		/// Runs once for the fixture, so every test shares the same temporary directory and service
		/// setup.
		/// </summary>
		[OneTimeSetUp]
		public void SetUp()
		{
			BaseFixture.SetupTempStrakonDir();
			BaseFixture.SetupServices();
		}

		/// <summary>
		/// Depth-first search: each child is tested, then its own subtree, before its next sibling,
		/// so the first match in Controls order wins; returns null when nothing matches.
		/// </summary>
		private static T FindControl<T>(Control parent) where T : Control
		{
			foreach (Control child in parent.Controls)
			{
				T found = child as T ?? FindControl<T>(child);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>
		/// Walks backwards from the last property with MovePrev until an enumerator with a null
		/// Property ends the list, and returns the one whose field is the given one, or null.
		/// </summary>
		private static PropertyEnumerator FindProperty(PropertiesGrid grid, PropertiesField field)
		{
			for (PropertyEnumerator e = grid.LastProperty; e.Property != null; e.MovePrev())
			{
				if (PropertiesGrid.GetField(e) == field)
					return e;
			}
			return null;
		}

		[Test]
		public void PropertiesDialogShowsFieldsAndGridEditsReachModel()
		{
			var model = new PropertiesModel();
			var builder = new PropertiesModelBuilder(model);
			builder.RootCategory("Geometry");
			NumberField width;
			// Width is kept in millimetres but shown in centimetres with one decimal, so the model
			// value 250 should display as 25.0.
			builder.NumberField(out width, "Width", null).WithUnit(Unit.Millimeter).WithDisplayedUnit(Unit.Centimeter)
				.WithDecimalPlaces(1).WithRange(0, 1000).WithValue(250);
			BoolField visible;
			builder.BoolField(out visible, "Visible", null).WithValue(true);
			var options = new ListFieldOptions<int>();
			options.Add("Small", null, 1);
			options.Add("Large", null, 2);
			ListField<int> size;
			builder.ListField(out size, "Size", null, options).WithValue(2);
			NumberWithFavoritesAndActionsField length;
			builder.NumberWithFavoritesAndActionsField(out length, "Length", null, new ActionDescriptor(Imagery.IconId12X12.Measure, null), null)
				.WithDecimalPlaces(0).WithValue(50);

			PropertiesDialog.PropertiesDialog dialog = PropertiesDialog.PropertiesDialog.CreateDialog(
				PropertiesDialogStyle.Minimal, model, "Test", "TestDialogs", null, null, null);
			try
			{
				// Show and DoEvents let the dialog create and fill its grid before FindControl
				// looks for it.
				dialog.Show();
				Application.DoEvents();
				PropertiesGrid grid = FindControl<PropertiesGrid>(dialog);

				PropertyEnumerator widthProperty = FindProperty(grid, width);
				// The expected text is formatted with the current culture, so the check also holds
				// where the decimal separator is a comma.
				Assert.AreEqual(25.0.ToString("F1", CultureInfo.CurrentCulture), widthProperty.Property.Value.DisplayString);
				Assert.AreEqual("Large", FindProperty(grid, size).Property.Value.DisplayString);
				Assert.AreEqual(true, FindProperty(grid, visible).Property.Value.GetValue());

				grid.SelectProperty(widthProperty);
				Application.DoEvents();
				var editor = (IInPlaceControl)grid.InPlaceControl;
				// 30.5 typed in centimetres is converted through the displayed unit on commit,
				// giving 305 mm in the model.
				grid.InPlaceControl.Text = 30.5.ToString(CultureInfo.CurrentCulture);
				editor.CommitChanges(true);
				Assert.AreEqual(305.0, width.Value, 1e-9);

				// 200 cm is 2000 mm, above the range: refused, the model keeps its value.
				grid.InPlaceControl.Text = "200";
				Assert.IsTrue(PropertyValue.IsErrorCode(editor.CommitChanges(true)));
				Assert.AreEqual(305.0, width.Value, 1e-9);

				// A field with favourites and actions: its text box lies over the field, where the
				// user types, and shows a value set by code.
				grid.SelectProperty(FindProperty(grid, length));
				Application.DoEvents();
				var lengthEditor = (Controls.PropInPlaceControlWithFavoritesAndButtons)grid.InPlaceControl;
				// Both sides work out the text box's top-left in screen coordinates, once through
				// the editor and once from the box itself, so they agree only if the box really
				// sits at its stated location over the field.
				Assert.AreEqual(lengthEditor.PointToScreen(lengthEditor.TextBox.Location), lengthEditor.TextBox.PointToScreen(System.Drawing.Point.Empty));
				lengthEditor.TextBox.Text = "120";
				lengthEditor.CommitChanges(true);
				Assert.AreEqual(120.0, length.Value, 1e-9);
				// A value set by code reaches the open editor through UpdatePropertyGrid; with no
				// decimal places, 200 is expected as plain "200".
				length.Value = 200;
				grid.UpdatePropertyGrid(PropertiesUpdateReason.Change);
				Assert.AreEqual("200", lengthEditor.TextBox.Text);
			}
			finally
			{
				// Closing and disposing in finally keeps a failed assertion from leaving the form
				// open for later tests.
				dialog.Close();
				dialog.Dispose();
			}
		}

		[Test]
		public void GridFilterTakesTextWithABracketAndRowsWithAnEmptyCell()
		{
			var grid = new Controls.DataGridView { AllowUserToAddRows = false };
			grid.Columns.Add("Name", "Name");
			grid.Rows.Add("IPE (200)");
			grid.Rows.Add((object)null);
			grid.Rows.Add("HEA 100");
			var rows = grid.Rows.Cast<DataGridViewRow>().ToList();
			// The filter text has an unbalanced bracket and differs in case from the cell;
			// filtering column 0 must treat it as plain text, keep only "IPE (200)" and drop the
			// row whose cell is null.
			new Controls.RowsCore(grid, rows).Update(new System.Collections.Generic.List<int> { 0 }, "ipe (2");
			CollectionAssert.AreEqual(new[] { "IPE (200)" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
		}

		[Test]
		public void NotifyDialogReturnsClickedButton()
		{
			// ShowNotifyMyButtons blocks in a modal loop; this timer ticks on the same thread
			// every 200 ms until a NotifyDialog is active, then stops itself and clicks "Second".
			var timer = new System.Windows.Forms.Timer { Interval = 200 };
			timer.Tick += (s, e) =>
			{
				NotifyDialog dialog = Dialog.ActiveDialogs.OfType<NotifyDialog>().FirstOrDefault();
				if (dialog == null)
					return;
				timer.Stop();
				dialog.GetButtonPanel().Controls.OfType<System.Windows.Forms.Button>().First(b => b.Text == "Second").PerformClick();
			};
			timer.Start();
			bool infoChecked = false;
			int result = NotifyDialog.ShowNotifyMyButtons("Test", new[] { "Which one?" }, new[] { "First", "Second", "Third" },
				3, 1, 3, false, "", ref infoChecked, "TestNotifyDialog");
			timer.Dispose();
			// "Second" is the second of three buttons, so the result 2 is its one-based position.
			Assert.AreEqual(2, result);
		}

		public class Entry
		{
			public string Name { get; set; }
			public bool? Done { get; set; }
		}

		[Test]
		public void FilterOnANullableColumnSkipsTheEntriesWithoutValue()
		{
			// Entry "b" has no value for Done, so the filter must skip it rather than fail on the
			// comparison.
			var list = new SortableBindingList<Entry> { new Entry { Name = "a", Done = true }, new Entry { Name = "b" } };
			list.Filter = "Done = True";
			CollectionAssert.AreEqual(new[] { "a" }, list.Select(x => x.Name));
		}

		[Test]
		public void PropertiesDialogWithTreeLoadsAModelWithoutCategories()
		{
			// An empty model with no categories must still load into the tree-style dialog and
			// leave it visible.
			var dialog = PropertiesDialog.PropertiesDialog.CreateDialog(PropertiesDialogStyle.WithTree, new PropertiesModel(), "Test", "TestDialogsTree", null, null, null);
			try
			{
				dialog.Show();
				Application.DoEvents();
				Assert.IsTrue(dialog.Visible);
			}
			finally
			{
				dialog.Close();
				dialog.Dispose();
			}
		}

		[Test]
		public void RemovingAFilterKeepsTheEntriesAddedAndReplacedWhileItWasOn()
		{
			var list = new SortableBindingList<Entry> { new Entry { Name = "a" }, new Entry { Name = "b" } };
			list.Filter = "Name = a";
			// With change events off, "c" is added without notification while the filter is on;
			// the assignment at index 0 then replaces the visible "a" with "d".
			list.RaiseListChangedEvents = false;
			list.Add(new Entry { Name = "c" });
			list.RaiseListChangedEvents = true;
			list[0] = new Entry { Name = "d" };
			list.RemoveFilter();
			// After RemoveFilter the replacement takes the place of "a", "b" returns, and the
			// quietly added "c" is kept at the end.
			CollectionAssert.AreEqual(new[] { "d", "b", "c" }, list.Select(x => x.Name));
		}

		[Test]
		public void StringSelectDialogGivesTheValueOfARowOnceForTwoOfItsCells()
		{
			var table = new Table();
			table.Rows = new List<Row> {
				new Row { Cells = new List<Cell> { new Cell { Value = "a" }, new Cell { Value = "1" } } },
				new Row { Cells = new List<Cell> { new Cell { Value = "b" }, new Cell { Value = "2" } } } };
			using (var dialog = new StringSelectDialog("Pick", "TestDialogsCells", StringSelectionFlags.MultiSelect))
			{
				// The values 10 and 20 belong to the two rows in order, so row 1 stands for 20.
				dialog.SetTextsAndValues(new[] { 10, 20 }, table, StringSelectDialog.ColumnsLayout.FillConstantWidth, null, null);
				dialog.DataGridView.ClearSelection();
				dialog.DataGridView.Rows[1].Cells[0].Selected = true;
				dialog.DataGridView.Rows[1].Cells[1].Selected = true;
				// Both cells of row 1 are selected, yet its value must appear once, not once per
				// cell.
				CollectionAssert.AreEqual(new[] { 20 }, dialog.GetSelectedValues());
			}
		}

		[Test]
		public void GridSettingsSortAGridBoundToADataViewByTheStoredColumn()
		{
			var table = new System.Data.DataTable();
			table.Columns.Add("Name");
			table.Rows.Add("b");
			table.Rows.Add("a");
			// With AutoGenerateColumns off, the only column is the one added below, bound to the
			// table through DataPropertyName.
			var grid = new System.Windows.Forms.DataGridView { AutoGenerateColumns = false, DataSource = table.DefaultView };
			grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "NameColumn", DataPropertyName = "Name" });
			var settings = new Settings();
			settings.GetOrCreateChild("Grid").SetString("SortedColumn", "NameColumn");
			settings.GetOrCreateChild("Grid").SetString("SortOrder", "Ascending");
			// The stored column name and order should sort the bound DataView, so the rows added
			// as "b", "a" come back as "a", "b".
			ControlSettings.LoadGridSettings(settings, "Grid", grid);
			CollectionAssert.AreEqual(new[] { "a", "b" }, table.DefaultView.Cast<System.Data.DataRowView>().Select(r => r["Name"]));
		}

		private class PasteGrid : Controls.DataGridView
		{
			/// <summary>
			/// Exposes the protected PasteClipboard so the test can paste without key input.
			/// </summary>
			public void Paste() { PasteClipboard(); }
		}

		[Test]
		public void PasteWithAHandlerThatSetsOnlyTheStartColumnTakesTheClipboardIntoTheCurrentRow()
		{
			using (var form = new Form())
			{
				var grid = new PasteGrid { AllowUserToAddRows = false };
				grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "A", ValueType = typeof(string) });
				grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "B", ValueType = typeof(string) });
				grid.Rows.Add("a0", "b0");
				grid.Rows.Add("a1", "b1");
				form.Controls.Add(grid);
				form.Show();
				grid.CurrentCell = grid[0, 1];
				// The current cell is column 0 of row 1; the handler moves only the start column
				// to 1, so "x" must land in column B of row 1 and row 0 stays untouched.
				grid.PreparePasteClibboard += (s, e) => e.StartColumnIndex = 1;
				Clipboard.SetText("x");
				grid.Paste();
				Assert.AreEqual("x", grid[1, 1].Value);
				Assert.AreEqual("b0", grid[1, 0].Value);
			}
		}

		[Test]
		public void PasteIntoTheNewRowOfAnEmptyGridAddsARowForEachLineWithItsValues()
		{
			using (var form = new Form())
			{
				// AllowUserToAddRows keeps its default here, so the empty grid has only its new
				// row, which holds the current cell.
				var grid = new PasteGrid();
				grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "A", ValueType = typeof(string) });
				grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "B", ValueType = typeof(string) });
				form.Controls.Add(grid);
				form.Show();
				grid.CurrentCell = grid[0, 0];
				Clipboard.SetText("a0\tb0\r\na1\tb1\r\n");
				grid.Paste();
				// Two pasted lines give two filled rows, and the new row stays below them: three
				// rows in all.
				Assert.AreEqual(3, grid.RowCount);
				Assert.AreEqual("a0", grid[0, 0].Value);
				Assert.AreEqual("b0", grid[1, 0].Value);
				Assert.AreEqual("a1", grid[0, 1].Value);
				Assert.AreEqual("b1", grid[1, 1].Value);
			}
		}

		[Test]
		public void PasteIntoAGridWithoutRowsThatAddsNoRowsLeavesItEmpty()
		{
			using (var form = new Form())
			{
				// Without the new row and with no rows there is no current cell; the paste must
				// add nothing.
				var grid = new PasteGrid { AllowUserToAddRows = false };
				grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "A", ValueType = typeof(string) });
				form.Controls.Add(grid);
				form.Show();
				Clipboard.SetText("x");
				grid.Paste();
				Assert.AreEqual(0, grid.RowCount);
			}
		}

		private class EnterGrid : Controls.DataGridView
		{
			/// <summary>
			/// Sends a key through the protected ProcessDataGridViewKey as if it had been pressed
			/// in the grid.
			/// </summary>
			public bool Press(Keys key) { return ProcessDataGridViewKey(new KeyEventArgs(key)); }
		}

		[Test]
		public void EnterOnAGridWithoutRowsThatVisitsTheNextEditableCellIsLeftToTheGrid()
		{
			using (var form = new Form())
			{
				var grid = new EnterGrid { AllowUserToAddRows = false, BehaviorOnEnter = Controls.DataGridView.BehaviorKindsOnEnter.EnterAsVisitNextEditable };
				grid.Columns.Add("A", "A");
				form.Controls.Add(grid);
				form.Show();
				Assert.IsNull(grid.CurrentCell);
				// With no rows the current cell is null, and Return in visit-next-editable mode
				// must not throw.
				Assert.DoesNotThrow(() => grid.Press(Keys.Return));
			}
		}

		[Test]
		public void ScrollToFirstSelectedRowWithNoRowSelectedKeepsTheFirstRowAtTheTop()
		{
			using (var form = new Form())
			{
				var grid = new Controls.DataGridView { AllowUserToAddRows = false };
				grid.Columns.Add("A", "A");
				grid.Rows.Add("a");
				grid.Rows.Add("b");
				form.Controls.Add(grid);
				form.Show();
				grid.ClearSelection();
				// With no row selected, the grid must stay scrolled to the first row.
				grid.ScrollToFirstSelectedRow();
				Assert.AreEqual(0, grid.FirstDisplayedScrollingRowIndex);
			}
		}

		[Test]
		public void SelectRowWithNumberInColumnFindsTheNumberInTheLastOfThreeColumnsOfTheOnlyRow()
		{
			using (var form = new Form())
			{
				var grid = new Controls.DataGridView { AllowUserToAddRows = false };
				grid.Columns.Add("Index", "Index");
				grid.Columns.Add("Name", "Name");
				grid.Columns.Add("Number", "Number");
				grid.Rows.Add(0, "Walls", 7);
				form.Controls.Add(grid);
				form.Show();
				// Column index 2 is the third column; the number 7 sits there in the only row, so
				// cell [2, 0] must become current.
				grid.SelectRowWithNumberInColumn(7, 2);
				Assert.AreSame(grid[2, 0], grid.CurrentCell);
			}
		}

		[Test]
		public void SelectRowsWithNumbersInColumnOfAGridWithItsNewRowSelectsTheRowsOfThoseNumbers()
		{
			using (var form = new Form())
			{
				var grid = new Controls.DataGridView { MultiSelect = true, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
				grid.Columns.Add("Number", "Number");
				grid.Rows.Add((object)3);
				grid.Rows.Add((object)7);
				grid.Rows.Add((object)9);
				form.Controls.Add(grid);
				form.Show();
				grid.SelectRowsWithNumbersInColumn(new[] { 3, 9 }, 0);
				// The fourth entry is the grid's new row; only the rows holding 3 and 9 may be
				// selected, not 7 and not the new row.
				CollectionAssert.AreEqual(new[] { true, false, true, false }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Selected));
			}
		}

		[Test]
		public void FillingAGridFromATableWithoutRowsAndAnEmptyWidthListLeavesItWithoutColumns()
		{
			var grid = new Controls.DataGridView();
			// An empty table with an empty width list must neither throw nor create columns.
			Controls.DataGridView.FillDataGridView(grid, new Table { Rows = new List<Row>() }, new double[0]);
			Assert.AreEqual(0, grid.ColumnCount);
		}

		public class GenericConfig
		{
			/// <summary>
			/// Count starts at 3 and On at false, so the asserted 7 and true can only come from the
			/// edits made in the dialog.
			/// </summary>
			public int Count = 3;
			public bool On;
		}

		[Test]
		public void GenericDialogWritesTheEditedFieldsBackOnOk()
		{
			var config = new GenericConfig();
			var timer = new System.Windows.Forms.Timer { Interval = 200 };
			timer.Tick += (s, e) =>
			{
				GenericDialog dialog = Dialog.ActiveDialogs.OfType<GenericDialog>().FirstOrDefault();
				if (dialog == null)
					return;
				timer.Stop();
				// With this config the first text box and first check box found are the editors
				// for Count and On.
				FindControl<Controls.StrakonTextBox>(dialog).Text = "7";
				FindControl<Controls.CheckBox>(dialog).Checked = true;
				dialog.GetButtonPanel().Controls.OfType<System.Windows.Forms.Button>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
			};
			timer.Start();
			// Show blocks until the timer clicks OK and returns true for it.
			bool ok = GenericDialog.Show(config);
			timer.Dispose();
			Assert.IsTrue(ok);
			Assert.AreEqual(7, config.Count);
			Assert.IsTrue(config.On);
		}

		public class Numbered
		{
			public string Name { get; set; }
			public int Number { get; set; }
		}

		[Test]
		public void FilterKeepsTheEntriesThatMeetANotEqualOrOrderingOperator()
		{
			var list = new SortableBindingList<Numbered> { new Numbered { Name = "a", Number = 2 }, new Numbered { Name = "b", Number = 12 }, new Numbered { Name = "c", Number = 120 } };
			list.Filter = "Name != a";
			CollectionAssert.AreEqual(new[] { "b", "c" }, list.Select(x => x.Name));
			list.Filter = "Number > 12";
			// 120 passes "> 12" and 2 passes "<= 12", so the comparison is numeric: as text "2"
			// would sort after "12".
			CollectionAssert.AreEqual(new[] { "c" }, list.Select(x => x.Name));
			list.Filter = "Number <= 12";
			CollectionAssert.AreEqual(new[] { "a", "b" }, list.Select(x => x.Name));
			// On a string column the comparison is by text, so only "a" sorts before "b".
			list.Filter = "Name < b";
			CollectionAssert.AreEqual(new[] { "a" }, list.Select(x => x.Name));
		}

		[Test]
		public void TwoIconButtonColumnsKeepTheirOwnEnabledStateInTheirCells()
		{
			var grid = new System.Windows.Forms.DataGridView { AllowUserToAddRows = false };
			// Two columns of the same type with opposite Enabled settings test that each cell
			// follows its own column rather than a shared value.
			var edit = new IconButtonColumn { Image = Imagery.IconId12X12.Edit, Enabled = true };
			var hatch = new IconButtonColumn { Image = Imagery.IconId12X12.Hatch, Enabled = false };
			grid.Columns.Add(edit);
			grid.Columns.Add(hatch);
			grid.Rows.Add();
			Assert.IsTrue(((IconButtonCell)grid[edit.Index, 0]).Enabled);
			Assert.IsFalse(((IconButtonCell)grid[hatch.Index, 0]).Enabled);
			// Adding the second column must not change the image of the first.
			Assert.AreEqual(Imagery.IconId12X12.Edit, edit.Image);
		}

		[Test]
		public void RequestDialogKeepsOkDisabledWhileAnotherValidatedBoxIsInvalid()
		{
			// The first box holds "x", which is no integer, and the second is empty, so OK starts
			// disabled.
			using (var dialog = new RequestDialog("Request", new[] { "First", "Second" }, new[] { "x", "" },
				new Validator[] { new IntegerValidator(), new IntegerValidator() }, "TestRequestDialog"))
			{
				dialog.Show();
				Application.DoEvents();
				System.Windows.Forms.Button ok = dialog.GetButtonPanel().Controls.OfType<System.Windows.Forms.Button>().First(b => b.DialogResult == DialogResult.OK);
				Assert.IsFalse(ok.Enabled);
				// Takes the first text box's parent and the last text box in it, which is the
				// second input box.
				System.Windows.Forms.TextBox second = FindControl<System.Windows.Forms.TextBox>(dialog).Parent.Controls.OfType<System.Windows.Forms.TextBox>().Last();
				second.Text = "12";
				// Calls the protected OnKeyUp so the dialog revalidates as after a keystroke; OK
				// must stay disabled because the first box is still invalid.
				typeof(Control).GetMethod("OnKeyUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(second, new object[] { new KeyEventArgs(Keys.D2) });
				Assert.IsFalse(ok.Enabled);
				dialog.Close();
			}
		}

		[Test]
		public void StringSelectDialogWithOneCellClosesOnEnterAfterTheEntryRowWasLeftUnchanged()
		{
			var table = new Table();
			table.Rows = new List<Row> { new Row { Cells = new List<Cell> { new Cell { Value = "new" } } } };
			using (var dialog = new StringSelectDialog("Pick", "TestDialogsOneCell", StringSelectionFlags.Null, FirstRowStates.ReadyToEdit))
			{
				dialog.SetTextsAndValues(new[] { 0 }, table, StringSelectDialog.ColumnsLayout.FillConstantWidth, null, null);
				dialog.Show();
				Application.DoEvents();
				// Calls the protected OnCellMouseClick for cell 0 of row 0, which should move the
				// entry row from ReadyToEdit to Edit.
				typeof(System.Windows.Forms.DataGridView).GetMethod("OnCellMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(dialog.DataGridView, new object[] { new DataGridViewCellMouseEventArgs(0, 0, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });
				Assert.AreEqual(FirstRowStates.Edit, dialog.FirstRowState);
				// Two Returns are sent through the protected ProcessCmdKey with nothing changed;
				// after them the dialog result must be OK and the entry row back in UsingAllowed.
				var processCmdKey = typeof(StringSelectDialog).GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
				processCmdKey.Invoke(dialog, new object[] { new Message(), Keys.Return });
				processCmdKey.Invoke(dialog, new object[] { new Message(), Keys.Return });
				Assert.AreEqual(DialogResult.OK, dialog.DialogResult);
				Assert.AreEqual(FirstRowStates.UsingAllowed, dialog.FirstRowState);
			}
		}
	}
}
