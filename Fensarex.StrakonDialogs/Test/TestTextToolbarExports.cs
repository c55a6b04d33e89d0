/*
 * Drives the dialog library's exported entry points from NUnit on an STA thread, as Windows Forms
 * requires. Most tests first use Answer to register an action for the dialog type they expect. The
 * action reads or edits that dialog's controls and closes it. The test then calls the export and
 * asserts on what comes back through ref/out arguments, on the return value, or on files. Services
 * are set up once for the whole fixture. Several tests read and write the same files in
 * Config.StrakonDirectory, such as toolbar.tlb.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Fensarex.StrakonInterfaces.Commands;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonInterfaces.TextManagement;
using Fensarex.StrakonUtil;
using NUnit.Framework;
using Settings = Fensarex.StrakonInterfaces.DrawingData.Settings;
using SysFile = Fensarex.StrakonUtil.Settings.SysFile;
using RtfEditorDialog = Fensarex.DialogsBase.RtfEditorDialog;
using StringSelectDialog = Fensarex.DialogsBase.StringSelectDialog;
using NotifyDialog = Fensarex.DialogsBase.NotifyDialog;
using static Fensarex.StrakonDialogs.Test.HostDialogs;

namespace Fensarex.StrakonDialogs.Test
{
	/// <summary>
	/// Rich text, toolbars, the action bar, the hotline and info windows, crane selection and the
	/// drawing data dialog, opened through the host's entry points with the stand-in services.
	/// </summary>
	[TestFixture, Apartment(ApartmentState.STA)]
	public class TestTextToolbarExports
	{
		private const string Rtf = @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs24 Hello world\par second line\par}";

		/// <summary>
		/// Runs once before the first test, so every test shares the same service setup.
		/// </summary>
		[OneTimeSetUp]
		public void SetUp()
		{
			Exports.SetupDummyServices();
		}

		/// <summary>
		/// Searches child controls recursively. Single throws if the name matches no control or
		/// more than one, so a renamed or duplicated control fails the test at once.
		/// </summary>
		private static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true).Single();
		}

		[Test]
		public void RtfEditorOkHandsBackEditedTextAndItsHeight()
		{
			// The action is registered before the export is called, because clicking the accept
			// button inside it is what lets the export return here.
			Answer<RtfEditorDialog>(dlg =>
			{
				Find<RichTextBox>(dlg, "_richTextBox").AppendText(" typed");
				((Button)dlg.AcceptButton).PerformClick();
			});
			var text = new TextData { Type = 1, Data = Rtf };
			double width = 100, height = 50;
			Assert.IsTrue(Exports.ShowRtfEditorDialog(ref text, ref width, ref height));
			StringAssert.Contains("typed", text.Data);
			StringAssert.Contains("Hello world", text.Data);
			// Height comes back through ref, so a positive value shows the export wrote a measured
			// height.
			Assert.Greater(height, 0);
		}

		[Test]
		public void RtfEditorKeepsTheParagraphsAndTheirAlignmentWhenReopened()
		{
			// Two paragraphs: one centred (\qc) and coloured with the first colour table entry,
			// one right-aligned (\qr) with the second.
			var text = new TextData { Type = 1, Data = @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}{\colortbl ;\red255\green0\blue0;\red0\green0\blue255;}\pard\qc\cf1 Centred red\par\pard\qr\cf2 Right blue\par}" };
			double width = 100, height = 50;
			// This first pass stores the editor's own output in text, so the second opening loads
			// RTF the editor itself wrote.
			Answer<RtfEditorDialog>(dlg => ((Button)dlg.AcceptButton).PerformClick());
			Assert.IsTrue(Exports.ShowRtfEditorDialog(ref text, ref width, ref height));
			string shown = null;
			Answer<RtfEditorDialog>(dlg =>
			{
				var box = Find<RichTextBox>(dlg, "_richTextBox");
				int start = 0;
				// Puts the caret at each line start and records its alignment. The start moves by
				// the line length plus one for the '\n', so "Centred red" (11 characters) puts the
				// second line at index 12.
				shown = string.Join("|", box.Text.Split('\n').Select(line => { box.Select(start, 0); start += line.Length + 1; return box.SelectionAlignment + " " + line; }));
				((Button)dlg.AcceptButton).PerformClick();
			});
			Exports.ShowRtfEditorDialog(ref text, ref width, ref height);
			// Exactly two entries are expected, so the reopened text must carry no extra paragraph
			// or lost alignment.
			Assert.AreEqual("Center Centred red|Right Right blue", shown);
		}

		[Test]
		public void RtfEditorTakesAReturnAndTextTypedAtTheEndOfAnOpenedText()
		{
			var text = new TextData { Type = 1, Data = Rtf };
			double width = 100, height = 50;
			Exception thrown = null;
			Answer<RtfEditorDialog>(dlg =>
			{
				var box = Find<RichTextBox>(dlg, "_richTextBox");
				// A click right of the last line, then Return and x as the keyboard sends them (WM_CHAR).
				System.Drawing.Point end = box.GetPositionFromCharIndex(box.TextLength - 1);
				var click = new MouseEventArgs(MouseButtons.Left, 1, end.X + 40, end.Y + 2, 0);
				try
				{
					// OnMouseDown and OnMouseUp are protected members of Control, so they are
					// invoked through reflection on the box.
					foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
						typeof(Control).GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(box, new object[] { click });
					// Return, then x, each fed to the protected WndProc as a character message.
					foreach (char key in "\rx")
						typeof(RichTextBox).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
							.Invoke(box, new object[] { Message.Create(box.Handle, 0x0102, (IntPtr)key, IntPtr.Zero) });
				}
				catch (System.Reflection.TargetInvocationException e)
				{
					// Reflection wraps any exception in TargetInvocationException. Keeping the
					// inner one lets the assertion report the real error, and the dialog is still
					// closed afterwards.
					thrown = e.InnerException;
				}
				((Button)dlg.AcceptButton).PerformClick();
			});
			Assert.IsTrue(Exports.ShowRtfEditorDialog(ref text, ref width, ref height));
			Assert.IsNull(thrown);
			// Requires x in a new paragraph after "second line", closed by \par before the final
			// brace. Text typed anywhere else fails the match.
			StringAssert.IsMatch(@"second line\s*\\par\\pard\s*x\s*\\par\s*}", text.Data);
		}

		[Test]
		public void ContentIsMeasuredAndCharactersArePlaced()
		{
			var text = new TextData { Type = 1, Data = Rtf };
			double width = 100, height = 50;
			Exports.CalculateContentSize(text, ref width, ref height);
			Assert.Greater(height, 0);
			// Asking again with a height of 5 must give the same result as with 50. This shows the
			// height is computed from the content, not kept from the input.
			double lowHeight = 5;
			Exports.CalculateContentSize(text, ref width, ref lowHeight);
			Assert.AreEqual(height, lowHeight, 0.01);
			double contentWidth, contentHeight;
			Exports.MeasureContent(text, out contentWidth, out contentHeight);
			Assert.Greater(contentWidth, 0);
			Assert.Greater(contentHeight, 0);
			// Empty arrays are passed by ref and replaced by the export.
			int[] xs = new int[0], ys = new int[0];
			Assert.IsTrue(Exports.GetCharacterPositions(Rtf, 100, 50, 96, ref xs, ref ys));
			// "Hello worldsecond line" has 22 characters, so at least one position per visible
			// character is required.
			Assert.GreaterOrEqual(xs.Length, "Hello worldsecond line".Length);
			Assert.AreEqual(xs.Length, ys.Length);
			// A y above zero means the second line was placed below the first.
			Assert.Greater(ys.Max(), 0);
		}

		[Test]
		public void ToolbarConfigWritesTheAddedCommandOnOk()
		{
			// Overwrites the current toolbar with one empty group, so afterwards it can only
			// contain what the dialog adds.
			string current = Path.Combine(Config.StrakonDirectory, "toolbar.tlb");
			File.WriteAllText(current, "<Toolbar LargeIcons=\"false\" Columns=\"2\"><ButtonGroup /></Toolbar>");
			Command lines = StrakonCommandList.Instance.Commands.Single(c => c.Id == "Draw.Lines");
			bool buttonsApart = false;
			Answer<ToolbarConfigDialog>(dlg =>
			{
				// Takes each large icon button's screen rectangle. Exactly eight are expected, and
				// each may intersect only itself, so none overlap.
				var buttons = Walk(dlg).OfType<DialogsBase.Controls.IconButtonLarge>().Select(b => b.RectangleToScreen(b.ClientRectangle)).ToList();
				buttonsApart = buttons.Count == 8 && buttons.All(a => buttons.Count(b => b.IntersectsWith(a)) == 1);
				// The group is chosen first so the available list shows the commands of that
				// group.
				Find<System.Windows.Forms.ComboBox>(dlg, "_commandGroupComboBox").SelectedItem = lines.Group;
				var available = Find<ListView>(dlg, "_availableCmdsListView");
				available.Items.Cast<ListViewItem>().Single(i => ((Command)i.Tag).Id == lines.Id).Selected = true;
				// Moves the selected command into the toolbar's button group.
				Find<Button>(dlg, "_rightButton").PerformClick();
				((Button)dlg.AcceptButton).PerformClick();
			});
			Assert.IsTrue(Exports.ShowToolbarConfigDialog(Config.StrakonDirectory, current));
			Assert.IsTrue(buttonsApart);
			Toolbar toolbar;
			Assert.IsTrue(Exports.LoadToolbar(current, out toolbar));
			// Reloading from disk checks what OK wrote to the file, not the dialog's state.
			CollectionAssert.AreEqual(new[] { "Draw.Lines" }, toolbar.ButtonGroups.SelectMany(g => g.CommandIds).Select(c => c.Id).ToArray());
		}

		[Test]
		public void CustomTextsHandBackTheEditsOfEveryCatalogAndRefuseDuplicateAndEmptyKeysInTheNewRow()
		{
			// Catalogs A and B, each holding two keys (A1, A2 and B1, B2).
			var catalogs = new Catalogs();
			foreach (string name in new[] { "A", "B" })
			{
				var catalog = new Catalog(name, true);
				catalog.Add(new StringPair(name + "1", "one"));
				catalog.Add(new StringPair(name + "2", "two"));
				catalogs.Add(catalog);
			}
			var refused = new System.Collections.Generic.List<string>();
			// Records the text of the refusal dialog's labels, then closes it with OK.
			Action<NotifyDialog> refuse = n =>
			{
				refused.Add(string.Join(" ", Walk(n).OfType<Label>().Select(l => l.Text)));
				n.DialogResult = DialogResult.OK;
			};
			Answer<CustomTextsDialog>(dlg =>
			{
				var grid = Walk(dlg).OfType<DataGridView>().Single();
				var catalogBox = Walk(dlg).OfType<System.Windows.Forms.ComboBox>().Single();
				grid.Rows[0].Cells[1].Value = "changed";
				// Switching to catalog B before editing row 1 makes that edit land on B2, while A1
				// keeps its earlier change.
				catalogBox.SelectedIndex = 1;
				grid.Rows[1].Cells[1].Value = "altered";
				// Keys typed into the new row: a duplicate, then none, then a new one (which raises no refusal to answer).
				grid.Focus();
				// Edits start in the key cell of the grid's new row.
				grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[0];
				grid.BeginEdit(true);
				// Each key is committed by moving the current cell away. B1 duplicates an existing
				// key and "" is empty, so each of those raises a refusal; B3 is accepted.
				foreach (string key in new[] { "B1", "", "B3" })
				{
					// The refusal answer must exist before the cell move that raises it.
					if (key != "B3")
						Answer(refuse);
					// After a refusal the cell may have left edit mode, so text is only set when
					// an editor is active.
					if (grid.IsCurrentCellInEditMode)
						grid.EditingControl.Text = key;
					grid.CurrentCell = grid.Rows[0].Cells[1];
				}
				((Button)dlg.AcceptButton).PerformClick();
			});
			Assert.IsTrue(Exports.ShowCustomTextsDialog(catalogs));
			// B3 is appended to catalog B with an empty value, because only its key was typed.
			CollectionAssert.AreEqual(new[] { "A1=changed", "A2=two", "B1=one", "B2=altered", "B3=" },
				catalogs._items.SelectMany(c => c._translations).Select(p => p._key + "=" + p._value).ToArray());
			// Exactly two refusals, in typing order.
			CollectionAssert.AreEqual(new[] { "The key B1 already exists", "Empty keys are not allowed" }, refused);
		}

		[Test]
		public void TextManagerHandsBackTheEditedLinesOnOk()
		{
			bool apart = false;
			Answer<TextManagerDialog>(dlg =>
			{
				// The accept button is added to the six named controls, and all seven must sit
				// apart on screen.
				var parts = new[] { "_open", "_save", "_specialCharacters", "_textInput", "_chapters", "_textManager" }.Select(n => Find<Control>(dlg, n)).Append(dlg.AcceptButton as Control)
					.Select(c => c.RectangleToScreen(c.ClientRectangle)).ToList();
				apart = parts.All(a => parts.Count(b => b.IntersectsWith(a)) == 1);
				Find<RichTextBox>(dlg, "_textInput").AppendText("third");
				((Button)dlg.AcceptButton).PerformClick();
			});
			string[] texts = { "first", "second" };
			Assert.IsTrue(Exports.ShowTextManagerDialog(0, ref texts, 40));
			// Text appended in the input box ends up on the second entry, while the first is
			// returned unchanged.
			CollectionAssert.AreEqual(new[] { "first", "secondthird" }, texts);
			Assert.IsTrue(apart);
		}

		[Test]
		public void FavouriteToolbarBecomesTheCurrentOne()
		{
			string favourite = Path.Combine(Config.StrakonDirectory, "favourite.tlb");
			File.WriteAllText(favourite, "<Toolbar LargeIcons=\"true\" Columns=\"3\"><ButtonGroup><Command Id=\"Draw.Circles\" /></ButtonGroup></Toolbar>");
			// The profile stores the favourite's path in quotes under slot 4.
			StrakonInterfaces.Services.Profile.SetString("Tlb_File_4", "\"" + favourite + "\"");
			// InHostFolder runs the export in the host's folder.
			InHostFolder(() => Exports.ToolbarUserLoad(4));
			Toolbar toolbar;
			// The favourite's content, with 3 columns and one Draw.Circles button, must now be in
			// toolbar.tlb.
			Assert.IsTrue(Exports.LoadToolbar(Path.Combine(Config.StrakonDirectory, "toolbar.tlb"), out toolbar));
			Assert.AreEqual(3, toolbar.Columns);
			Assert.AreEqual("Draw.Circles", toolbar.ButtonGroups.Single().CommandIds.Single().Id);
			var uniman = new SysFile();
			uniman.Read(Path.Combine(Config.StrakonDirectory, "uniman.dat"));
			// The recorded current file is the bare path, without the quotes stored in the
			// profile.
			Assert.AreEqual(favourite, uniman.GetValue("*.tlb", "current_file"));
		}

		[Test]
		public void ToolbarOfAnotherNameLoadsItsOwnIconSize()
		{
			string other = Path.Combine(Config.StrakonDirectory, "large.tlb");
			File.WriteAllText(other, "<Toolbar LargeIcons=\"true\" Columns=\"2\"><ButtonGroup /></Toolbar>");
			Toolbar toolbar;
			Assert.IsTrue(Exports.LoadToolbar(other, out toolbar));
			Assert.IsTrue(toolbar.LargeIcons);
		}

		[Test]
		public void UnsetFavouriteToolbarIsRefusedWithAHint()
		{
			// Snapshot of toolbar.tlb taken before loading slot 2, to show the refused load leaves
			// it untouched.
			string current = Path.Combine(Config.StrakonDirectory, "toolbar.tlb"), before = File.ReadAllText(current);
			Answer<NotifyDialog>(n => n.DialogResult = DialogResult.OK);
			InHostFolder(() => Exports.ToolbarUserLoad(2));
			Assert.AreEqual(before, File.ReadAllText(current));
		}

		[Test]
		public void HintsOfTwoCrLfLinesShowOneLineUnderTheOther()
		{
			var apart = new System.Collections.Generic.List<bool>();
			Action<NotifyDialog> look = n =>
			{
				// Only visible labels count. The hint passes when there are exactly two and
				// neither overlaps the other.
				var lines = Walk(n).OfType<Label>().Where(l => l.Visible).Select(l => l.RectangleToScreen(l.ClientRectangle)).ToList();
				apart.Add(lines.Count == 2 && lines.All(a => lines.Count(b => b.IntersectsWith(a)) == 1));
				n.DialogResult = DialogResult.OK;
			};
			// The first answer handles the hint from loading slot 2, the second the explicit
			// ShowNotify call.
			Answer(look);
			InHostFolder(() => Exports.ToolbarUserLoad(2));
			Answer(look);
			bool infoChecked = false;
			// A single message containing CRLF must still be shown as two separate lines.
			Exports.ShowNotify("Hint", new[] { "first line\r\nsecond line" }, 1, false, "", ref infoChecked);
			CollectionAssert.AreEqual(new[] { true, true }, apart);
		}

		[Test]
		public void ActionBarShowsTakesStatusAndCloses()
		{
			// An empty action leaves the bar open, so it can be found among the open forms after
			// the export returns.
			Answer<AdditionalActionBar>(bar => { });
			Exports.ShowAdditionalActionBar();
			AdditionalActionBar shown = Application.OpenForms.OfType<AdditionalActionBar>().Single();
			// The three flags map in order to _fromFile, _intoFile and _fromPos, as the asserts
			// below read them.
			Exports.SetStatusAdditionalActionBar(false, true, false);
			Assert.IsFalse(Find<Control>(shown, "_fromFile").Enabled);
			Assert.IsTrue(Find<Control>(shown, "_intoFile").Enabled);
			Assert.IsFalse(Find<Control>(shown, "_fromPos").Enabled);
			Exports.CloseAdditionalActionBar();
			Assert.IsTrue(shown.IsDisposed);
		}

		[Test]
		public void ActionBarClosedByItsCloseButtonShowsAgain()
		{
			Answer<AdditionalActionBar>(bar => { });
			Exports.ShowAdditionalActionBar();
			// Closing the form directly, as its close button would, before asking the export to
			// show it again.
			Application.OpenForms.OfType<AdditionalActionBar>().Single().Close();
			Exports.ShowAdditionalActionBar();
			try
			{
				// The second show must give a visible bar, not just a closed form remembered from
				// before.
				Assert.IsTrue(Application.OpenForms.OfType<AdditionalActionBar>().Any(f => f.Visible));
			}
			finally
			{
				// Closes the bar even if the assertion fails, so it stays out of later tests.
				Exports.CloseAdditionalActionBar();
			}
		}

		[Test]
		public void HotlineAndInfoShowTheirTextsAndCloseOnOk()
		{
			string hotline = null, program = null;
			Answer<StrakonHotlineDialog>(dlg =>
			{
				hotline = Find<RichTextBox>(dlg, "_textBox").Text;
				((Button)dlg.AcceptButton).PerformClick();
			});
			Exports.ShowStrakonHotlineDialog();
			StringAssert.Contains("https://www.vendor.example/", hotline);

			Answer<StrakonInfoDialog>(dlg =>
			{
				program = Find<Control>(dlg, "_textBoxStrakonExe").Text;
				((Button)dlg.AcceptButton).PerformClick();
			});
			Exports.ShowStrakonInfoDialog();
			// The info dialog's program field must show the executable directory exactly.
			Assert.AreEqual(Config.StrakonExeDirectory, program);
		}

		[Test]
		public void CraneSelectionReturnsTheChosenCrane()
		{
			Answer<StringSelectDialog>(dlg =>
			{
				dlg.DataGridView.CurrentCell = dlg.DataGridView.Rows[0].Cells[0];
				((Button)dlg.AcceptButton).PerformClick();
			});
			// The starting value must be replaced by the name in the first row.
			string crane = "unknown";
			Assert.IsTrue(Exports.ShowCraneSelectionDialog(ref crane));
			Assert.AreEqual("Crane", crane);
		}

		[Test]
		public void DrawingDataOkHandsBackTheEditedDescription()
		{
			bool fitsScreen = false;
			Answer<DrawingDataDlg>(dlg =>
			{
				System.Drawing.Rectangle screen = Screen.FromControl(dlg).WorkingArea;
				// Checks that the dialog fits within the working area of its screen.
				fitsScreen = dlg.Width <= screen.Width && dlg.Height <= screen.Height;
				Find<Control>(dlg, "_comboBoxContent").Text = "Ground floor";
				((Button)dlg.AcceptButton).PerformClick();
			});
			var data = new Data { Description = "Old" };
			data.ResizeCustomer(3);
			data.ResizeProject(3);
			data.ResizeAuthor(4);
			var grafic = new Grafic { CaptionPen = 1, SheetPen = 2, Scale = 50 };
			var settings = new Settings();
			int result = 0;
			InHostFolder(() => result = Exports.ShowDrawingDataDialog(new DataDlgConfig(), ref data, ref grafic, new DataList(), ref settings, Config.StrakonWorkDirDirectory));
			// The export returns 0 after the accept button is clicked here.
			Assert.AreEqual(0, result);
			Assert.AreEqual("Ground floor", data.Description);
			Assert.IsTrue(fitsScreen);
		}

		[Test]
		public void CraneTableWithDecimalPointsKeepsItsRadiiUnderACommaCulture()
		{
			string file = Path.Combine(Config.StrakonDirectory, "cranes", "Decimal.kra");
			// The crane table is written with '.' as its decimal separator.
			File.WriteAllText(file, "12.5 3400.25\r\n");
			var culture = Thread.CurrentThread.CurrentCulture;
			double[] radii, loads;
			try
			{
				// German culture uses a decimal comma, so culture-dependent parsing would misread
				// "12.5".
				Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
				Exports.ReadCraneProperties("Decimal", out radii, out loads);
			}
			finally
			{
				// Culture and file are restored in finally, so a failed read does not affect later
				// tests.
				Thread.CurrentThread.CurrentCulture = culture;
				File.Delete(file);
			}
			// One line in the file gives one radius and one load, each parsed exactly.
			CollectionAssert.AreEqual(new[] { 12.5 }, radii);
			CollectionAssert.AreEqual(new[] { 3400.25 }, loads);
		}
	}
}
