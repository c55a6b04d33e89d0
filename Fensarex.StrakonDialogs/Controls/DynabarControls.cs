/*
 * Builds WinForms tool strip items from Dynabar control descriptions, keeps them in step with
 * those descriptions, and passes user input back to them. AddControl turns each Dynabar control
 * into a matching ToolStrip item and stores the Dynabar object in the item's Tag, which most event
 * handlers read back to find their model. UpdateToolStripItems later walks the strip by position
 * and rewrites each item from a new list given in the same order. Text boxes and combo boxes check
 * and commit edits when they lose focus, and Enter, Escape and function keys hand focus back to
 * the main control. Split buttons are run by a SplitButtonHandler kept in the item's Tag, and
 * ShowContextMenu builds a popup menu from the button entries.
 */
using Fensarex.Imagery;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dynabar = Fensarex.Editor.Dynabar;

namespace Fensarex.StrakonDialogs.Controls
{
	#region ToolStrip extensions -- Internal use only

	/// <summary>
	/// Holds the main control and default text color shared by all items it creates, plus the
	/// events raised toward the host; one instance can fill several tool strips, since every method
	/// takes the strip as an argument.
	/// </summary>
	class DynabarControls
	{
		/// <summary>
		/// Receives the KeyData text of a function key (F1 to F24) pressed inside a toolbar text
		/// box, after focus has already moved to the main control.
		/// </summary>
		public delegate void StringEventHandler(String key);
		public delegate void VoidEventHandler();
		public event StringEventHandler KeyDownEvent;
		/// <summary>
		/// Raised after a toolbar button's own OnClick has run; context menu clicks raise
		/// UpdateUiEvent instead.
		/// </summary>
		public event VoidEventHandler ButtonClickEvent;
		public event VoidEventHandler UpdateUiEvent;

		public static void Log(String message)
		{
		}

		/// <summary>
		/// Acts as a one-shot switch: when false, the next Tab key-up in a text box does not move
		/// focus, and the field is set back to true at that moment.
		/// </summary>
		public Boolean allowTabKeyToJumpOutOfTextBox = true;

		#region Protected data members

		/// <summary>
		/// Gets input focus whenever an edit must end or focus must leave the toolbar; moving focus
		/// here is what fires the LostFocus handlers that commit text box and combo box edits.
		/// </summary>
		private Control _mainControl;
		/// <summary>
		/// Used for button text whenever the Dynabar button reports Color.Transparent as its text
		/// color.
		/// </summary>
		private Color _defaultForeColor;

		#endregion

		#region Constructor

		public DynabarControls(Control mainControl, Color defaultForeColor)
		{
			_mainControl = mainControl;
			_defaultForeColor = defaultForeColor;
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Picks the item kind from the runtime type of the control, trying the types in the order
		/// shown; the first match wins, and a control that matches none of them adds nothing. The
		/// margin puts 6 pixels above and 3 below each item (separators get none).
		/// </summary>
		public void AddControl(ToolStrip toolStrip, Dynabar.Control control)
		{
			Padding btnMargin = new Padding(0, 6, 0, 3);

			var button = control as Dynabar.Button;
			if (button != null)
			{
				AddButton(toolStrip, button, btnMargin);
				return;
			}
			var textBox = control as Dynabar.TextBox;
			if (textBox != null)
			{
				AddTextBox(toolStrip, textBox, btnMargin);
				return;
			}
			var separator = control as Dynabar.Separator;
			if (separator != null)
			{
				AddSeparator(toolStrip, separator);
				return;
			}
			var label = control as Dynabar.Label;
			if (label != null)
			{
				AddLabel(toolStrip, label, btnMargin);
				return;
			}
			var comboBox = control as Dynabar.ComboBox;
			if (comboBox != null)
			{
				AddComboBox(toolStrip, comboBox, btnMargin);
				return;
			}
			var mutableComboBox = control as Dynabar.MutableComboBox;
			if (mutableComboBox != null)
			{
				AddMutableComboBox(toolStrip, mutableComboBox, btnMargin);
				return;
			}
			var splitButton = control as Dynabar.SplitButton;
			if (splitButton != null)
			{
				AddSplitButton(toolStrip, splitButton, btnMargin);
				return;
			}
		}

		/// <summary>
		/// Requires that controls list the same kinds in the same order as the strip's items were
		/// added, with at least as many entries as there are items, because item i is refreshed
		/// from controls[i] and cast to the matching ToolStrip type. Items whose edit field has
		/// focus are left alone so an edit in progress is not overwritten.
		/// </summary>
		public void UpdateToolStripItems(ToolStrip toolStrip, List<Dynabar.Control> controls)
		{
			for (int i = 0; i < toolStrip.Items.Count; ++i)
			{
				var control = controls[i];
				var button = control as Dynabar.Button;
				var textBox = control as Dynabar.TextBox;
				var label = control as Dynabar.Label;
				var comboBox = control as Dynabar.ComboBox;
				var mutableComboBox = control as Dynabar.MutableComboBox;
				var splitButton = control as Dynabar.SplitButton;

				if (button != null)
				{
					var tsButton = toolStrip.Items[i] as ToolStripButton;
					UpdateButton(tsButton, button);
				}
				else if (textBox != null)
				{
					var tsTextBox = toolStrip.Items[i] as ToolStripTextBox;
					if (!tsTextBox.Focused)  // update text box only when no edit is in progress; otherwise validation is likely to fail
						UpdateTextBox(tsTextBox, textBox);
				}
				else if (control is Dynabar.Separator)
					; // do nothing
				else if (label != null)
					UpdateLabel(toolStrip.Items[i] as ToolStripLabel, label);
				else if (comboBox != null)
				{
					var tsComboBox = toolStrip.Items[i] as ToolStripComboBox;
					if (!tsComboBox.Focused)  // otherwise ComboBox.SelectedIndex is reset to -1
						UpdateComboBox(tsComboBox, comboBox);
				}
				else if (mutableComboBox != null)
				{
					var tsComboBox = toolStrip.Items[i] as ToolStripComboBox;
					if (!tsComboBox.Focused)  // otherwise ComboBox.SelectedIndex is reset to -1
						UpdateMutableComboBox(tsComboBox, mutableComboBox);
				}
				else if (splitButton != null)
					UpdateSplitButton(toolStrip.Items[i] as ToolStripSplitButton, splitButton);
			}
		}

		/// <summary>
		/// Only Button entries become menu items; other kinds are skipped. A separator is held back
		/// until the next button is added, so runs of separators collapse into one and separators
		/// after the last button are dropped. A null list shows nothing.
		/// </summary>
		public void ShowContextMenu(List<Dynabar.Control> controls)
		{
			if (controls == null) return;

			var menu = new ContextMenuStrip();
			var separatorPending = false;
			foreach (Dynabar.Control control in controls)
			{
				if (control is Dynabar.Separator)
					separatorPending = true;
				else
				{
					var btn = control as Dynabar.Button;
					if (btn != null)
					{
						if (separatorPending)
						{
							separatorPending = false;
							menu.Items.Add(new ToolStripSeparator());
						}
						var item = new ToolStripMenuItem
						{
							Text = btn.GetToolTip(),
							Image = Images.GetIcon(IconSize.Small16, (IconId)btn.GetIconId()),
							Checked = btn.IsChecked(),
							Enabled = btn.IsEnabled()
						};
						// The closure captures btn, so each menu item calls the button it was
						// built from; the focus move comes before OnClick, and UpdateUiEvent is
						// raised only after OnClick has returned.
						item.Click += (object sender, EventArgs args) =>
						{
							_mainControl.Focus();	// avoid getting input focus stuck on the context menu (the main window does not open any new context menus, though)

							btn.OnClick();

							if (UpdateUiEvent != null)
								UpdateUiEvent();
						};
						menu.Items.Add(item);
					}
				}
			}

			// Display the menu slightly above and to the left of the cursor
			Point showLocation = Cursor.Position;
			// For a cursor at (500, 300) the menu opens at (452, 288).
			showLocation.X -= 48;
			showLocation.Y -= 12;

			menu.Show(showLocation);
		}

		#endregion

		#region Private button methods

		/// <summary>
		/// Returns the button's own text color unless it is Color.Transparent, which serves as the
		/// marker for falling back to the default color.
		/// </summary>
		private Color foreColor(Dynabar.Button button)
		{
			Color color = button.GetTextColor();
			return ((color != Color.Transparent) ? color : _defaultForeColor);
		}

		/// <summary>
		/// Adds a custom ToolStripButton to a ToolStrip collection. The button is linked to the Dynabar.Button.
		/// </summary>
		private void AddButton(ToolStrip toolStrip, Dynabar.Button button,
			Padding btnMargin)
		{
			// withTextAndImage is true only when the button supplies its own bitmap and asks for
			// Image style; such a button gets its bitmap width plus 4 pixels, so a 60-pixel bitmap
			// makes a 64 by 28 button, while all other buttons start at 28 by 28.
			var style = button.GetDisplayStyle();

			var bmp = button.GetBitmap();
			var withTextAndImage = (bmp != null && style == ToolStripItemDisplayStyle.Image);

			// With no bitmap the icon comes from the icon id: 16-pixel icons for a strip named
			// "_statusStrip", 20-pixel icons for any other strip.
			if (bmp == null)
			{
				IconSize size = IconSize.Large20;
				IconId iconId = (IconId)button.GetIconId();
				if (toolStrip.Name == "_statusStrip")
					size = IconSize.Small16;
				bmp = Images.GetIcon(size, iconId);
			}

			var newBtn = new ToolStripButton
			{
				DisplayStyle = style,
				ForeColor = foreColor(button),
				Text = button.GetText(),
				ImageScaling = ToolStripItemImageScaling.None,
				Size = (!withTextAndImage ? new Size(28, 28) : new Size(bmp.Width + 4, 28)),
				Margin = btnMargin,
				Image = bmp,
				Tag = button,
				ToolTipText = button.GetToolTip(),
				Checked = button.IsChecked(),
				Enabled = button.IsEnabled()
			};
			// Image-only buttons keep their fixed size; every other display style sizes itself to
			// its content.
			newBtn.AutoSize = !(newBtn.DisplayStyle == ToolStripItemDisplayStyle.Image);
			// reassure that all buttons have the same height

			newBtn.Click += (object sender, EventArgs args) =>
			{
				// The Dynabar button is read from Tag rather than from the captured variable, so
				// after UpdateButton swaps the Tag, a click reaches the newer object.
				var b = (sender as ToolStripButton).Tag as Dynabar.Button;

				_mainControl.Focus();	// avoid getting input focus stuck on an edit box (with ToolStrip, the focus goes to the button instead)

				b.OnClick();

				if (ButtonClickEvent != null)
					ButtonClickEvent();
			};

			toolStrip.Items.Add(newBtn);
		}

		/// <summary>
		/// Rewrites every visible property from the Dynabar button and replaces the Tag, so later
		/// clicks go to dynabarButton. The size is changed only for a button with its own bitmap in
		/// Image style; a missing bitmap is replaced by a 20-pixel icon.
		/// </summary>
		private void UpdateButton(ToolStripButton toolStripButton, Dynabar.Button dynabarButton)
		{
			toolStripButton.Tag = dynabarButton;
			toolStripButton.ForeColor = foreColor(dynabarButton);
			toolStripButton.Text = dynabarButton.GetText();
			toolStripButton.ToolTipText = dynabarButton.GetToolTip();

			var style = dynabarButton.GetDisplayStyle();

			var bmp = dynabarButton.GetBitmap();
			var withTextAndImage = (bmp != null && style == ToolStripItemDisplayStyle.Image);

			if (bmp == null)
				bmp = Images.GetIcon(IconSize.Large20, (IconId)dynabarButton.GetIconId());
			toolStripButton.Image = bmp;
			if (withTextAndImage)
				toolStripButton.Size = new Size(bmp.Width + 4, 28);
			toolStripButton.Checked = dynabarButton.IsChecked();
			toolStripButton.Enabled = dynabarButton.IsEnabled();
			toolStripButton.DisplayStyle = dynabarButton.GetDisplayStyle();
			toolStripButton.AutoSize = !(toolStripButton.DisplayStyle == ToolStripItemDisplayStyle.Image);
					// reassure that all buttons have the same height
		}
		#endregion

		#region Private text-box methods

		/// <summary>
		/// Returns the index of the first hosted control item (text box, combo box and the like)
		/// that has focus, or -1 when none has.
		/// </summary>
		private static int FindFocusedItem(ToolStripItemCollection items)
		{
			for (int i = 0; i < items.Count; ++i)
			{
				var item = items[i] as ToolStripControlHost;
				if (item != null && item.Focused)
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Searches cyclically from the item after the focused one and focuses the first selectable
		/// text box or combo box; with 5 items and focus at index 3 it checks 4, 0, 1 and 2, never
		/// the focused item itself. Returns false when nothing has focus or no other edit item can
		/// be selected.
		/// </summary>
		private static Boolean FocusNextItem(ToolStrip toolStrip)
		{
			Log("FocusNextItem");

			int i0 = FindFocusedItem(toolStrip.Items);
			if (i0 < 0)
			{
				Log("  No focused item found");
				return false;
			}

			Log($"  Index of focused item = {i0}");

			for (int i = i0 + 1; i < toolStrip.Items.Count + i0; ++i)
			{
				var j = i % toolStrip.Items.Count;

				var tb = toolStrip.Items[j] as ToolStripTextBox;
				if (tb != null && tb.CanSelect)
				{
					Log($"  Set text-box focus: index = {j}");

					tb.Focus();
					return true;
				}
				var cb = toolStrip.Items[j] as ToolStripComboBox;
				if (cb != null && cb.CanSelect)
				{
					Log($"  Set combo-box focus: index = {j}");

					cb.Focus();
					return true;
				}
			}

			Log($"  No focusable item found");

			return false;
		}

		/// <summary>
		/// Commits or discards a text box edit when it loses focus. An empty result from
		/// ValidateInput counts as valid: the model gets OnLostFocus calls with the text, and the
		/// box then shows the model's text. Any other result drops the edit and undoes the error
		/// coloring set by the TextChanged handler. Either way the recorded key is reset to None at
		/// the end, so a key set by the KeyDown handler lasts only through this one focus loss.
		/// </summary>
		private static void textBoxLostFocusImpl(object sender, EventArgs e)
		{
			var tsbox = sender as ToolStripTextBox;
			var tb = tsbox.Tag as Dynabar.TextBox;
			if (tb.ValidateInput(tsbox.Text) == String.Empty)
			{
				tb.OnLostFocus(tsbox.Text);
				tb.OnLostFocus(); // Version w/o argument is just for backward compatibility

				// The text is written back only if the item has not been disposed by the time
				// OnLostFocus returns.
				if (!tsbox.IsDisposed)
					tsbox.Text = tb.GetText();
			}
			else
			{
				// Cancel all changes
				tsbox.Text = tb.GetText();
				tsbox.BackColor = Color.White;
				tsbox.ForeColor = Color.Black;
				tsbox.Font = new System.Drawing.Font(tsbox.Font, System.Drawing.FontStyle.Regular);
				tsbox.ToolTipText = tb.GetToolTip();
			}
			tb.SetKey(Dynabar.TextBox.Key.None);
		}

		private void AddTextBox(ToolStrip toolStrip, Dynabar.TextBox textBox,
			Padding btnMargin)
		{
			// Width is 30 pixels for NARROW, 100 for WIDE and 50 for any other width value.
			int width = 50;
			if (textBox.GetWidth() == Dynabar.TextBox.Width.NARROW)
				width = 30;
			if (textBox.GetWidth() == Dynabar.TextBox.Width.WIDE)
				width = 100;

			var newBtn = new ToolStripTextBox
			{
				Name = "",
				ImageScaling = ToolStripItemImageScaling.None,
				AutoSize = false,
				Width = width,
				Enabled = textBox.IsEnabled(),
				Margin = btnMargin,
				Tag = textBox,
				ToolTipText = textBox.GetToolTip(),
				Text = textBox.GetText(),
				TextBoxTextAlign = HorizontalAlignment.Center,
				AcceptsTab = false // otherwise, the TAB key would not be processed by the text box
			};

			// Checks the text on every change: a valid entry shows black on white in regular type
			// with the normal tooltip; an invalid one shows white bold text on red and puts the
			// error message in the tooltip.
			newBtn.TextChanged += (object sender, EventArgs args) =>
				{
					var tsbox = sender as ToolStripTextBox;
					var tb = tsbox.Tag as Dynabar.TextBox;
					var errorMessage = tb.ValidateInput(tsbox.Text);
					if (errorMessage == String.Empty)
					{
						tsbox.BackColor = Color.White;
						tsbox.ForeColor = Color.Black;
						tsbox.Font = new System.Drawing.Font(tsbox.Font, System.Drawing.FontStyle.Regular);
						tsbox.ToolTipText = tb.GetToolTip();
					}
					else
					{
						tsbox.BackColor = Color.Red;
						tsbox.ForeColor = Color.White;
						tsbox.Font = new System.Drawing.Font(tsbox.Font, System.Drawing.FontStyle.Bold);
						tsbox.ToolTipText = errorMessage;
					}
				};

			// Suppress mapping of the tab key to some other action (e.g., to a hot key)
			newBtn.Control.PreviewKeyDown += (object sender, PreviewKeyDownEventArgs args) =>
				{ args.IsInputKey = true; };

			newBtn.GotFocus += (object sender, EventArgs args) =>
				{
					var tb = (sender as ToolStripTextBox).Tag as Dynabar.TextBox;
					Log("TextBox.GotFocus('" + tb.GetToolTip() + "')");

					tb.OnGotFocus();
				};

			newBtn.LostFocus += (object sender, EventArgs args) =>
				{
					var tb = (sender as ToolStripTextBox).Tag as Dynabar.TextBox;
					Log("TextBox.LostFocus('" + tb.GetToolTip() + "')");

					textBoxLostFocusImpl(sender, args);
				};

			// The key is stored with SetKey before focus moves away, so it is still set while
			// textBoxLostFocusImpl runs from the LostFocus handler and is cleared only at the end
			// of that handler.
			newBtn.KeyDown += (object sender, KeyEventArgs args) =>
				{
					var tsbox = sender as ToolStripTextBox;
					var tb = tsbox.Tag as Dynabar.TextBox;
					Log($"TextBox.KeyDown('{tb.GetToolTip()}', key = {args.KeyCode})");

					if (args.KeyCode == Keys.Enter || args.KeyCode == Keys.Escape || args.KeyCode == Keys.Tab)
					{
						Log($"  SuppressKeyPress = true");
						args.SuppressKeyPress = true;  // so that when Enter or Escape is pressed, application does not beep
					}

					if (args.KeyCode == Keys.Enter)
					{
						tb.SetKey(Dynabar.TextBox.Key.Enter);
						_mainControl.Focus(); // remove input focus from the text box field
					}
					else if (args.KeyCode == Keys.Escape)
					{
						tb.SetKey(Dynabar.TextBox.Key.Escape);
						// Putting the model's text back before focus leaves makes the lost-focus
						// check pass on the original value, so Escape drops the edit instead of
						// committing it.
						tsbox.TextBox.Text = tb.GetText();	// Restore the original text

						_mainControl.Focus(); // remove input focus from the text box field
					}
					else if (args.KeyCode == Keys.Tab)
					{
						tb.SetKey(Dynabar.TextBox.Key.Tab);
					}

					// Any function key ends the edit first, so the text is committed through
					// LostFocus before the host handles the key; KeyData includes the modifier
					// keys that were held.
					if ((args.KeyCode >= Keys.F1) && (args.KeyCode <= Keys.F24))
					{
						_mainControl.Focus();

						if (KeyDownEvent != null)
							KeyDownEvent(args.KeyData.ToString());
					}
				};

			// Tab moves focus on key-up rather than key-down, because the KeyDown handler
			// suppresses the key press.
			newBtn.KeyUp += (object sender, KeyEventArgs args) =>
				{
					var tb = (sender as ToolStripTextBox).Tag as Dynabar.TextBox;
					Log($"TextBox.KeyUp('{tb.GetToolTip()}', key = {args.KeyCode})");

					if (args.KeyCode == Keys.Tab)
					{
						if (!allowTabKeyToJumpOutOfTextBox)
						{
							allowTabKeyToJumpOutOfTextBox = true;
							return;
						}
						// Try to move focus to the next edit item in the toolbar
						FocusNextItem(toolStrip);
					}
				};

			toolStrip.Items.Add(newBtn);
		}

		/// <summary>
		/// Skips the combo-box style checks; UpdateToolStripItems calls this only when the box has
		/// no focus, so no typing is lost.
		/// </summary>
		private static void UpdateTextBox(ToolStripTextBox toolStripTextBox, Dynabar.TextBox dynabarTextBox)
		{
			toolStripTextBox.Tag = dynabarTextBox;
			toolStripTextBox.Text = dynabarTextBox.GetText();
			toolStripTextBox.ToolTipText = dynabarTextBox.GetToolTip();
			toolStripTextBox.Enabled = dynabarTextBox.IsEnabled();
		}
		#endregion

		#region Private separator methods
		private void AddSeparator(ToolStrip toolStrip, Dynabar.Separator separator)
		{
			var newBtn = new ToolStripSeparator { Tag = separator };
			toolStrip.Items.Add(newBtn);
		}
		#endregion

		#region Private label methods
		private void AddLabel(ToolStrip toolStrip, Dynabar.Label label,
			Padding padding)
		{
			ToolStripLabel newBtn = new ToolStripLabel
			{
				Name = "",
				ImageScaling = ToolStripItemImageScaling.None,
				AutoSize = true,
				Enabled = label.IsEnabled(),
				Margin = padding,
				Tag = label,
				ToolTipText = label.GetToolTip(),
				Text = label.GetText(),
				TextAlign = System.Drawing.ContentAlignment.MiddleLeft
			};

			// A negative icon id means the label has no image.
			if (label.GetIconId() > -1)
				newBtn.Image = Images.GetIcon(IconSize.Large20, (IconId)label.GetIconId());

			toolStrip.Items.Add(newBtn);
		}

		private static void UpdateLabel(ToolStripLabel toolStripLabel, Dynabar.Label dynabarLabel)
		{
			toolStripLabel.Tag = dynabarLabel;
			toolStripLabel.Text = dynabarLabel.GetText();
			toolStripLabel.ToolTipText = dynabarLabel.GetToolTip();
			toolStripLabel.Enabled = dynabarLabel.IsEnabled();
		}
		#endregion

		#region Private combo-box methods

		/// <summary>
		/// Adds the suffix unless the text already ends with it; for example "10" with suffix "mm"
		/// gives "10mm", and "10mm" stays as it is. A null text or suffix returns the text
		/// unchanged.
		/// </summary>
		private static String AppendSuffix(String text, String suffix)
		{
			if (text == null || suffix == null)
				return text;
			return (text.EndsWith(suffix) ? text : text + suffix);
		}

		/// <summary>
		/// Determine the width of a combo box's drop-down list by taking into account the space needed by the combo box' items.
		/// </summary>
		private static void SetTextWidthOfComboBox(ToolStripComboBox comboBox, String suffix)
		{
			int textWidth = 0;
			foreach (var item in comboBox.Items)
			{
				int w = TextRenderer.MeasureText(AppendSuffix((String)item, suffix), comboBox.Font).Width;
				if (w > textWidth)
					textWidth = w;
			}
			comboBox.Width = textWidth + SystemInformation.VerticalScrollBarWidth;
		}

		/// <summary>
		/// Builds a drop-down combo box whose list and selection come from the Dynabar combo box.
		/// Typed text is completed from the list items, and on focus loss the box always settles on
		/// a list item or empty text, so free text is never committed. Selection changes reach the
		/// model through both DropDownClosed and SelectedIndexChanged.
		/// </summary>
		private void AddComboBox(ToolStrip toolStrip, Dynabar.ComboBox dynabarComboBox,
			Padding btnMargin)
		{
			var comboBoxCtrl = new ToolStripComboBox
			{
				Text = "",
				Name = "",
				ImageScaling = ToolStripItemImageScaling.None,
				AutoSize = false,
				Width = 50,
				Enabled = dynabarComboBox.IsEnabled(),
				Margin = btnMargin,
				Tag = dynabarComboBox,
				ToolTipText = dynabarComboBox.GetToolTip(),
				AutoToolTip = false,
				AutoCompleteMode = AutoCompleteMode.SuggestAppend,
				AutoCompleteSource = AutoCompleteSource.ListItems,
				DropDownStyle = ComboBoxStyle.DropDown,
			};

			// Items, width and selection are set between BeginUpdate and EndUpdate so the list
			// redraws once; the text is set from the selected item because the box starts with
			// empty text.
			comboBoxCtrl.BeginUpdate();
			foreach (var str in dynabarComboBox.items())
				comboBoxCtrl.Items.Add(str);
			SetTextWidthOfComboBox(comboBoxCtrl, dynabarComboBox.Suffix());
			comboBoxCtrl.SelectedIndex = dynabarComboBox.SelectedItemIndex();
			var sel = comboBoxCtrl.SelectedItem;
			if (sel != null)
				comboBoxCtrl.Text = sel.ToString();
			comboBoxCtrl.EndUpdate();

			comboBoxCtrl.GotFocus += (object sender, EventArgs args) =>
				{
					var dynabarComboBox = (sender as ToolStripComboBox).Tag as Dynabar.ComboBox;
					Log("ComboBox.GotFocus('" + dynabarComboBox.GetToolTip() + "')");

					// IsOwnerAlive guards each call into the model, so events fired while the
					// model's owner is gone are ignored.
					if (dynabarComboBox.IsOwnerAlive())
						dynabarComboBox.OnGotFocus();
				};

			comboBoxCtrl.LostFocus += (object sender, EventArgs args) =>
				{
					var comboBox = sender as ToolStripComboBox;
					var dynabarComboBox = comboBox.Tag as Dynabar.ComboBox;
					Log("ComboBox.LostFocus('" + dynabarComboBox.GetToolTip() + "')");

					// An empty list has nothing to fall back to, so the text and selection are
					// left as they are and OnLostFocus is not called.
					if (!dynabarComboBox.IsOwnerAlive() || comboBox.Items.Count == 0)
						return;

					var item = comboBox.SelectedItem;
					// For a yet unexplained reason, the selection gets lost from time to time,
					// but the item can be recovered from the comboBox text field.
					// This may occur when the focus changes from one combo-box to another.
					if (item == null)
					{
						// The selection is restored from an item whose text equals the box text;
						// if none matches, the model's selected index is used; if that also gives
						// no item, the text is cleared.
						for (int j = 0; j < comboBox.Items.Count; ++j)
						{
							if (comboBox.Text == comboBox.Items[j].ToString())
							{
								comboBox.SelectedIndex = j;
								item = comboBox.SelectedItem;
								break;
							}
						}
						if (item == null)
						{
							comboBox.SelectedIndex = dynabarComboBox.SelectedItemIndex();
							item = comboBox.SelectedItem;
						}
					}
					if (item != null)
						comboBox.Text = item.ToString();
					else
						comboBox.Text = "";

					dynabarComboBox.OnLostFocus();
				};

			comboBoxCtrl.DropDownClosed += (object sender, EventArgs args) =>
				{
					var comboBox = sender as ToolStripComboBox;
					var dynabarComboBox = comboBox.Tag as Dynabar.ComboBox;
					Log("ComboBox.DropDownClosed('" + dynabarComboBox.GetToolTip() + "')");

					if (dynabarComboBox.IsOwnerAlive())
						// Note: Do not use the 'comboBox.Owner == null' check,
						// because ToolStrip object has not been locked at that time.
						dynabarComboBox.OnSelectedItemIndexChanged(comboBox.SelectedIndex);
				};

			comboBoxCtrl.SelectedIndexChanged += (object sender, EventArgs args) =>
				{
					var comboBox = sender as ToolStripComboBox;
					var dynabarComboBox = comboBox.Tag as Dynabar.ComboBox;
					Log($"ComboBox.SelectedIndexChanged('{dynabarComboBox.GetToolTip()}', index = {comboBox.SelectedIndex})");

					if (dynabarComboBox.IsOwnerAlive() && comboBox.Owner != null)
						// Note: Call OnSelectedItemIndexChanged only when comboBox.Owner != null.
						// The 'drop-down closed' event might have been invoked earlier,
						// and then the tool strip may have been unlocked.
						dynabarComboBox.OnSelectedItemIndexChanged(comboBox.SelectedIndex);
				};

			comboBoxCtrl.KeyDown += (object sender, KeyEventArgs args) =>
				{
					var dynabarComboBox = (sender as ToolStripComboBox).Tag as Dynabar.ComboBox;
					Log($"ComboBox.KeyDown('{dynabarComboBox.GetToolTip()}', key = {args.KeyCode})");

					if (args.KeyCode == Keys.Enter || args.KeyCode == Keys.Escape)
					{ args.SuppressKeyPress = true; }
				};

			comboBoxCtrl.KeyUp += (object sender, KeyEventArgs args) =>
				{
					var dynabarComboBox = (sender as ToolStripComboBox).Tag as Dynabar.ComboBox;
					Log($"ComboBox.KeyUp('{dynabarComboBox.GetToolTip()}', key = {args.KeyCode})");

					if (args.KeyCode == Keys.Tab)
						FocusNextItem(toolStrip);

					if (args.KeyCode == Keys.Enter || args.KeyCode == Keys.Escape)
					{
						// Remove input focus from the list-box field,
						// because otherwise the Enter key will still be available for processing.
						_mainControl.Focus();
					}
				};

			// Clears any text highlight whenever the box is painted without focus; a disposed box
			// is skipped.
			comboBoxCtrl.Paint += (object sender, PaintEventArgs args) =>
				{
					var comboBox = sender as ToolStripComboBox;
					if (comboBox.IsDisposed)
						return;
					if (!comboBox.Focused)
						comboBox.Select(0, 0);
				};

			toolStrip.Items.Add(comboBoxCtrl);
		}

		/// <summary>
		/// Rebuilds the list only when the item count or any item's text differs from the model,
		/// comparing by ToString; otherwise the existing items stay and only the selection, text,
		/// tooltip and enabled state are refreshed.
		/// </summary>
		private static void UpdateComboBox(ToolStripComboBox toolStripComboBox, Dynabar.ComboBox dynabarComboBox)
		{
			bool changed = dynabarComboBox.items().Count != toolStripComboBox.Items.Count;
			if (!changed)
			{
				var list = dynabarComboBox.items();
				int i = 0, n = toolStripComboBox.Items.Count;
				for (; i < n; ++i)
					if (toolStripComboBox.Items[i].ToString() != list[i])
					{
						changed = true;
						break;
					}
			}

			if (changed)
			{
				toolStripComboBox.BeginUpdate();
				toolStripComboBox.Items.Clear();
				foreach (var item in dynabarComboBox.items())
					toolStripComboBox.Items.Add(item);
				SetTextWidthOfComboBox(toolStripComboBox, dynabarComboBox.Suffix());
				toolStripComboBox.EndUpdate();
			}

			toolStripComboBox.Tag = dynabarComboBox;
			// Setting SelectedIndex from the model also replaces any selection the user made,
			// which is why UpdateToolStripItems skips focused boxes.
			toolStripComboBox.SelectedIndex = dynabarComboBox.SelectedItemIndex();
			var sel = toolStripComboBox.SelectedItem;
			if (sel != null)
				toolStripComboBox.Text = sel.ToString();
			if (toolStripComboBox.Focused)
				toolStripComboBox.SelectAll();
			toolStripComboBox.ToolTipText = dynabarComboBox.GetToolTip();
			toolStripComboBox.Enabled = dynabarComboBox.IsEnabled();
		}

		#endregion

		#region Private mutable combo-box methods

		// Extend ToolStripComboBox:
		// Store last text as close as possible after each keystroke into tsComboBox.MyLastText.

		private class MyMutableToolStripComboBox : ToolStripComboBox
		{
			/// <summary>
			/// Holds the text typed while it matches no list item; null means the current text is a
			/// list item or that nothing has been typed since focus or the last Enter.
			/// </summary>
			public String MyLastText;
		}

		/// <summary>
		/// Builds an editable combo box whose Enter key can add typed text to the list. Key-up
		/// records typed text in MyLastText, Enter commits it according to the model's insert mode,
		/// Escape and Tab leave the box, and on focus loss the box returns to the model's selected
		/// item.
		/// </summary>
		private void AddMutableComboBox(ToolStrip toolStrip, Dynabar.MutableComboBox dynabarComboBox,
			Padding btnMargin)
		{
			var comboBoxCtrl = new MyMutableToolStripComboBox
			{
				Text = "",
				Name = "",
				ImageScaling = ToolStripItemImageScaling.None,
				AutoSize = false,
				Width = 50,
				Enabled = dynabarComboBox.IsEnabled(),
				Margin = btnMargin,
				Tag = dynabarComboBox,
				ToolTipText = dynabarComboBox.GetToolTip(),
				AutoToolTip = false,
				AutoCompleteMode = AutoCompleteMode.SuggestAppend,
				AutoCompleteSource = AutoCompleteSource.ListItems,
				DropDownStyle = ComboBoxStyle.DropDown,
			};

			comboBoxCtrl.BeginUpdate();
			comboBoxCtrl.Items.AddRange(dynabarComboBox.items().ToArray());
			comboBoxCtrl.SelectedIndex = dynabarComboBox.SelectedItemIndex();
			SetTextWidthOfComboBox(comboBoxCtrl, String.Empty);
			comboBoxCtrl.EndUpdate();

			comboBoxCtrl.GotFocus += (object sender, EventArgs args) =>
				{
					var comboBox = sender as MyMutableToolStripComboBox;
					var dynabarComboBox = comboBox.Tag as Dynabar.MutableComboBox;
					Log("MutableComboBox.GotFocus('" + dynabarComboBox.GetToolTip() + "')");

					// Clearing MyLastText and selecting all text starts each focus with a clean
					// edit, so text typed during an earlier focus is not committed by Enter.
					comboBox.MyLastText = null;
					comboBox.SelectAll();
					dynabarComboBox.OnGotFocus();
				};

			comboBoxCtrl.LostFocus += (object sender, EventArgs args) =>
				{
					var tsComboBox = sender as MyMutableToolStripComboBox;
					var dynabarComboBox = tsComboBox.Tag as Dynabar.MutableComboBox;
					Log("MutableComboBox.LostFocus('" + dynabarComboBox.GetToolTip() + "')");

					// If the model's index is valid and the box shows other text, the box is reset
					// to that item, which drops any uncommitted typing; an index out of range
					// leaves the text as typed.
					int i = dynabarComboBox.SelectedItemIndex();
					if (i >= 0 && i < tsComboBox.Items.Count)
					{
						String t = tsComboBox.Items[i].ToString();
						if (tsComboBox.Text != t)
						{
							tsComboBox.SelectedIndex = i;
							tsComboBox.Text = t;
						}
					}

					dynabarComboBox.OnLostFocus();
				};

			comboBoxCtrl.SelectedIndexChanged += (object sender, EventArgs args) =>
				{
					var tsComboBox = sender as MyMutableToolStripComboBox;
					var dynabarComboBox = tsComboBox.Tag as Dynabar.MutableComboBox;
					Log($"MutableComboBox.SelectedIndexChanged('{dynabarComboBox.GetToolTip()}', index = {tsComboBox.SelectedIndex})");

					dynabarComboBox.OnSelectedItemIndexChanged(comboBoxCtrl.SelectedIndex);
				};

			comboBoxCtrl.KeyDown += (object sender, KeyEventArgs args) =>
				{
					var dynabarComboBox = (sender as MyMutableToolStripComboBox).Tag as Dynabar.MutableComboBox;
					Log($"MutableComboBox.KeyDown('{dynabarComboBox.GetToolTip()}', key = {args.KeyCode})");

					// Escape, Tab and Enter are all suppressed here and acted on in KeyUp.
					if (args.KeyCode == Keys.Escape)
					{ args.SuppressKeyPress = true; return; }

					if (args.KeyCode == Keys.Tab)
					{ args.SuppressKeyPress = true; return; }

					if (args.KeyCode == Keys.Enter)
					{ args.SuppressKeyPress = true; return; }
				};

			comboBoxCtrl.KeyUp += (object sender, KeyEventArgs args) =>
				{
					var tsComboBox = sender as MyMutableToolStripComboBox;
					var dynabarComboBox = tsComboBox.Tag as Dynabar.MutableComboBox;
					Log($"MutableComboBox.KeyUp('{dynabarComboBox.GetToolTip()}', key = {args.KeyCode})");

					if (args.KeyCode == Keys.Escape)
					{
						// While the list is open, Escape only closes it and focus stays in the
						// box.
						if (!tsComboBox.DroppedDown)
							// Remove input focus from the combo box,
							// because otherwise the Enter key will still be available for processing.
							_mainControl.Focus();
						return;
					}
					
					if (args.KeyCode == Keys.Tab)
					{
						// With no item selected, for example while typed text matches nothing, Tab
						// does not move focus.
						if (tsComboBox.SelectedIndex >= 0)
							// Try to move focus to the next edit item in the toolbar
							FocusNextItem(toolStrip);
						return;
					}

					if (args.KeyCode == Keys.Enter)
					{
						// Use MyLastText rather than Text, because tsComboBox.MyLastText may contain
						// the last valid amount of the text.

						String text = (tsComboBox.MyLastText != null ? tsComboBox.MyLastText : tsComboBox.Text);
						// Text that is already a list item is only shown again; otherwise the
						// insert mode decides. Repl keeps the model's current index, so the box
						// shows that item again; Append and Sort let the model place the text and
						// insert it at the returned index. With items "a" and "c" in Sort mode and
						// typed "b", if InsertUniqueItemSorted returns 1, the list becomes "a",
						// "b", "c" with index 1 selected. A negative index clears the selection
						// and the text.
						int i = tsComboBox.Items.IndexOf(text);
						if (i < 0)  // Is the text an existing item in the list?
						{
							int j = i;
							if (j < 0)
							{
								// Get new insert position
								switch (dynabarComboBox.GetInsertMode())
								{
									case Dynabar.MutableComboBox.InsertMode.Repl: j = dynabarComboBox.SelectedItemIndex(); break;
									case Dynabar.MutableComboBox.InsertMode.Append: j = dynabarComboBox.AppendItem(text); if (j >= 0) tsComboBox.Items.Insert(j, text); break;
									case Dynabar.MutableComboBox.InsertMode.Sort:
										j = dynabarComboBox.InsertUniqueItemSorted(text);
										if (j >= 0) tsComboBox.Items.Insert(j, text);
										break;
								}
							}

							tsComboBox.SelectedIndex = j;
							tsComboBox.Text = (j >= 0 ? tsComboBox.Items[j].ToString() : "");
						}
						else
						{
							tsComboBox.Text = text;
						}
						tsComboBox.MyLastText = null;

						tsComboBox.SelectAll();
						return;
					}

					// Any other key records the text while it matches no list item and clears the
					// record once an item is selected.
					tsComboBox.MyLastText = (tsComboBox.SelectedIndex < 0 ? tsComboBox.Text : null);
				};

			toolStrip.Items.Add(comboBoxCtrl);
		}

		/// <summary>
		/// Unlike UpdateComboBox this always rebuilds the list, and the text is set from the
		/// selected item or cleared when the index is negative.
		/// </summary>
		private static void UpdateMutableComboBox(ToolStripComboBox toolStripComboBox, Dynabar.MutableComboBox dynabarComboBox)
		{
			toolStripComboBox.BeginUpdate();
			toolStripComboBox.Tag = dynabarComboBox;
			toolStripComboBox.Items.Clear();
			toolStripComboBox.Items.AddRange(dynabarComboBox.items().ToArray());
			toolStripComboBox.SelectedIndex = dynabarComboBox.SelectedItemIndex();
			SetTextWidthOfComboBox(toolStripComboBox, String.Empty);
			if (toolStripComboBox.SelectedIndex >= 0)
			{
				toolStripComboBox.Text = toolStripComboBox.Items[toolStripComboBox.SelectedIndex].ToString();
			}
			else
			{
				toolStripComboBox.Text = "";
			}
			toolStripComboBox.ToolTipText = dynabarComboBox.GetToolTip();
			toolStripComboBox.Enabled = dynabarComboBox.IsEnabled();
			toolStripComboBox.EndUpdate();
		}

		#endregion

		#region Private split-button methods

		/// <summary>
		/// The handler created here configures the item, fills its drop-down list and wires its
		/// events; keeping it in Tag is how UpdateSplitButton finds it later.
		/// </summary>
		private void AddSplitButton(ToolStrip toolStrip, Dynabar.SplitButton dynabarSplitButton,
			Padding btnMargin)
		{
			ToolStripSplitButton toolStripSplitButton = new ToolStripSplitButton()
			{
				Margin = btnMargin
			};
			var handler = new SplitButtonHandler(toolStripSplitButton, dynabarSplitButton);
			toolStripSplitButton.Tag = handler;
			toolStrip.Items.Add(toolStripSplitButton);
		}

		private static void UpdateSplitButton(ToolStripSplitButton toolStripSplitButton, Dynabar.SplitButton dynabarSplitButton)
		{
			(toolStripSplitButton.Tag as SplitButtonHandler).Update(dynabarSplitButton);
		}

		/// <summary>
		/// Pairs a Dynabar control with the item that shows it; Update replaces the control and
		/// refreshes the item.
		/// </summary>
		internal interface IDynabarElementHandler
		{
			Dynabar.Control DynabarControl { get; }
			void Update(Dynabar.Control dynabarControl);
		}

		/// <summary>
		/// Keeps a ToolStripSplitButton in step with a Dynabar split button: the drop-down list
		/// mirrors the model's items, each list entry's Tag holds its index, and clicks are turned
		/// into selection changes or actions. It stays alive through the item's Tag and releases
		/// itself when the item is disposed.
		/// </summary>
		private class SplitButtonHandler : IDisposable, IDynabarElementHandler
		{
			private ToolStripSplitButton _toolStripSplitButton;
			private Dynabar.SplitButton _dynabarSplitButton;
			private bool _disposed = false;

			public Dynabar.Control DynabarControl
			{
				get { return _dynabarSplitButton; }
				// Setting the control immediately refreshes the item, so Update and the
				// constructor both redraw through this setter.
				private set
				{
					_dynabarSplitButton = value as Dynabar.SplitButton;
					UpdateToolStripSplitButton();
				}
			}

			/// <summary>
			/// Rebuilds the drop-down list only when its items changed, otherwise just refreshes
			/// the check marks. The button image copies the selected entry's image when the button
			/// style value is above 0 and the selected index is inside the list; otherwise the
			/// image is cleared.
			/// </summary>
			private void UpdateToolStripSplitButton()
			{
				_toolStripSplitButton.Text = _dynabarSplitButton.GetText();
				_toolStripSplitButton.Enabled = _dynabarSplitButton.IsEnabled();
				_toolStripSplitButton.ToolTipText = _dynabarSplitButton.GetToolTip();
				if (IsDropDownListUpdateNeeded())
					InitDropDownList();
				else
					UpdateCheckStates();
				int indexSelectedItem = _dynabarSplitButton.SelectedItemIndex();
				if (_dynabarSplitButton.ButtonStyle() > 0 &&
					indexSelectedItem >= 0 &&
					indexSelectedItem < _toolStripSplitButton.DropDown.Items.Count)
					_toolStripSplitButton.Image = _toolStripSplitButton.DropDown.Items[indexSelectedItem].Image;
				else
					_toolStripSplitButton.Image = null;
			}

			public SplitButtonHandler(ToolStripSplitButton toolStripSplitButton, Dynabar.SplitButton dynabarSplitButton)
			{
				_toolStripSplitButton = toolStripSplitButton;
				_toolStripSplitButton.ImageScaling = ToolStripItemImageScaling.None;
				_toolStripSplitButton.AutoSize = false;
				_toolStripSplitButton.AutoToolTip = false;
				// Set before the switch, which reads _dynabarSplitButton through ButtonStyle.
				DynabarControl = dynabarSplitButton;
				// The style values are ToolStripItemDisplayStyle numbers; unknown values fall back
				// to the text layout. Sizes: text 100 pixels wide, image 28 plus the 9-pixel arrow
				// (37) by 28, image with text 128 plus 9 (137) by 28.
				switch (_dynabarSplitButton.ButtonStyle())
				{
					case (int)ToolStripItemDisplayStyle.Text:
					default:
						_toolStripSplitButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
						_toolStripSplitButton.DropDownButtonWidth = 9;
						_toolStripSplitButton.Width = 100;
						break;
					case (int)ToolStripItemDisplayStyle.Image:
						_toolStripSplitButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
						_toolStripSplitButton.DropDownButtonWidth = 9;
						_toolStripSplitButton.Width = 28 + _toolStripSplitButton.DropDownButtonWidth;
						_toolStripSplitButton.Height = 28;
						break;
					case (int)ToolStripItemDisplayStyle.ImageAndText:
						_toolStripSplitButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
						_toolStripSplitButton.DropDownButtonWidth = 9;
						_toolStripSplitButton.Width = 128 + _toolStripSplitButton.DropDownButtonWidth;
						_toolStripSplitButton.Height = 28;
						break;
				}
				_toolStripSplitButton.Disposed += new EventHandler(_toolStripSplitButton_Disposed);
				_toolStripSplitButton.DropDownItemClicked += new ToolStripItemClickedEventHandler(_toolStripSplitButton_DropDownItemClicked);
				_toolStripSplitButton.MouseDown += new MouseEventHandler(_toolStripSplitButton_MouseDown);
				_toolStripSplitButton.DropDownOpening += new EventHandler(_toolStripSplitButton_DropDownOpening);
			}

			/// <summary>
			/// Check marks are refreshed just before the list opens, so they show the model's
			/// current selection.
			/// </summary>
			void _toolStripSplitButton_DropDownOpening(object sender, EventArgs e)
			{
				UpdateCheckStates();
			}

			public void Update(Dynabar.Control dynabarControl)
			{
				DynabarControl = dynabarControl;
			}

			/// <summary>
			/// Tells the model first and then redraws from the model, so the item shows whatever
			/// index the model ends up with.
			/// </summary>
			private void SelectedItemIndexChanged(int i)
			{
				_dynabarSplitButton.OnSelectedItemIndexChanged(i);
				UpdateToolStripSplitButton();
			}

			/// <summary>
			/// A rebuild is needed when the item count differs, when no list has been recorded in
			/// DropDown.Tag yet, or when any recorded item's text differs from the model's item at
			/// the same position.
			/// </summary>
			private bool IsDropDownListUpdateNeeded()
			{
				bool upd = _dynabarSplitButton.items().Count != _toolStripSplitButton.DropDownItems.Count ||
					_toolStripSplitButton.DropDown.Tag == null;
				if (!upd)
				{
					var shownItems = _toolStripSplitButton.DropDown.Tag as List<Dynabar.SplitButtonItem>;
					var currentItems = _dynabarSplitButton.items();
					int i = 0, n = shownItems.Count;
					for (; i < n; ++i)
						if (shownItems[i].Text() != currentItems[i].Text())
							return true;
				}
				return upd;
			}

			private void InitDropDownList()
			{
				// i starts at -1 and is incremented at the top of the loop, so it equals the index
				// of the entry added in this pass; that index is stored in the entry's Tag and
				// also used to reach it in DropDownItems.
				int i = -1;
				_toolStripSplitButton.DropDownItems.Clear();
				foreach (Dynabar.SplitButtonItem item in _dynabarSplitButton.items())
				{
					++i;
					ToolStripItem menuItem;
					switch (_dynabarSplitButton.DropDownStyle())
					{
						case (int)ToolStripItemDisplayStyle.Text:
						default:
							menuItem = _toolStripSplitButton.DropDownItems.Add(item.Text());
							break;
						case (int)ToolStripItemDisplayStyle.Image:
							menuItem = _toolStripSplitButton.DropDownItems.Add(Images.GetIcon(IconSize.Large20, (IconId)item.IconId()));
							break;
						case (int)ToolStripItemDisplayStyle.ImageAndText:
							menuItem = _toolStripSplitButton.DropDownItems.Add(item.Text(), Images.GetIcon(IconSize.Large20, (IconId)item.IconId()));
							break;
					}
					menuItem.Enabled = item.IsEnabled();
					menuItem.Tag = i;
					menuItem.ImageScaling = ToolStripItemImageScaling.None;
					// The value 1 is ToolStripItemDisplayStyle.Text, so text-only lists get no
					// check marks; in other styles each entry becomes checkable and only the
					// model's selected index is checked.
					if (_toolStripSplitButton.DropDownItems[i] is ToolStripMenuItem && _dynabarSplitButton.DropDownStyle() != 1)
					{
						(_toolStripSplitButton.DropDownItems[i] as ToolStripMenuItem).CheckOnClick = true;
						(_toolStripSplitButton.DropDownItems[i] as ToolStripMenuItem).Checked = _dynabarSplitButton.SelectedItemIndex() == i;
					}
				}
				// The recorded list is what IsDropDownListUpdateNeeded compares against on the
				// next refresh.
				_toolStripSplitButton.DropDown.Tag = _dynabarSplitButton.items();
			}

			/// <summary>
			/// Maps a left or right press to the behavior the model gives for that button; any
			/// other button does nothing. A left press on the arrow part returns at once, leaving
			/// the built-in drop-down handling alone.
			/// </summary>
			void _toolStripSplitButton_MouseDown(object sender, MouseEventArgs e)
			{
				var action = BehaviorOnClick.None;
				switch (e.Button)
				{
					case MouseButtons.Left:
						if ((sender as ToolStripSplitButton).DropDownButtonPressed)
							return;
						action = (BehaviorOnClick)_dynabarSplitButton.BehaviorOnMouseLeftButton();
						break;
					case MouseButtons.Right:
						action = (BehaviorOnClick)_dynabarSplitButton.BehaviorOnMouseRightButton();
						break;
				}
				switch (action)
				{
					case BehaviorOnClick.None:
						return;
					case BehaviorOnClick.CycleToNextItem:
						// Moves forward from the selected index, wrapping, to the next enabled
						// item, taking at most one step per item. With 4 items, index 1 selected
						// and item 2 disabled, the result is 3; with no item selected (-1) the
						// first try is 0; if every item is disabled, the search ends back at the
						// starting index.
						int newIndex = _dynabarSplitButton.SelectedItemIndex();
						for (int i = 0; i < _dynabarSplitButton.items().Count; ++i)
						{
							newIndex = (newIndex + 1) % _dynabarSplitButton.items().Count;
							if (_dynabarSplitButton.items()[newIndex].IsEnabled())
								break;
						}
						SelectedItemIndexChanged(newIndex);
						break;
					case BehaviorOnClick.ShowDropDownList:
						_toolStripSplitButton.ShowDropDown();
						return;
					case BehaviorOnClick.ExecuteMainAction:
						_dynabarSplitButton.OnSelectedItemExecute(_dynabarSplitButton.SelectedItemIndex());
						break;
				}
			}

			/// <summary>
			/// Same rule as in InitDropDownList: nothing to do for text-only lists, and only
			/// entries made checkable there are updated.
			/// </summary>
			private void UpdateCheckStates()
			{
				if (_dynabarSplitButton.DropDownStyle() == 1)
					return;
				for (int i = 0; i < _toolStripSplitButton.DropDownItems.Count; ++i)
				{
					if (_toolStripSplitButton.DropDownItems[i] is ToolStripMenuItem &&
						(_toolStripSplitButton.DropDownItems[i] as ToolStripMenuItem).CheckOnClick)
						(_toolStripSplitButton.DropDownItems[i] as ToolStripMenuItem).Checked = _dynabarSplitButton.SelectedItemIndex() == i;
				}
			}

			/// <summary>
			/// Only entries whose Tag is an int index (as set in InitDropDownList) change the
			/// selection.
			/// </summary>
			void _toolStripSplitButton_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
			{
				if (_dynabarSplitButton.IsOwnerAlive() && _toolStripSplitButton.Owner != null)
				{ //check to avoid exception at end of application run
					var tag = e.ClickedItem.Tag;
					if (tag is int)
					{
						int i = (int)tag;
						SelectedItemIndexChanged(i);
					}
				}
			}

			/// <summary>
			/// Releasing the handler when its item is disposed ties the handler's lifetime to the
			/// tool strip item.
			/// </summary>
			void _toolStripSplitButton_Disposed(object sender, EventArgs e)
			{
				Dispose();
			}

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			/// <summary>
			/// The _disposed flag makes repeat calls do nothing. Managed cleanup unhooks the
			/// Disposed and item-click handlers, clears the item's Tag and disposes the Dynabar
			/// split button, which this handler treats as its own; after that UpdateSplitButton
			/// finds no handler in the Tag.
			/// </summary>
			private void Dispose(bool disposing)
			{
				if (_disposed)
					return;

				if (disposing)
				{
					// Dispose managed resources
					if (_toolStripSplitButton != null)
					{
						_toolStripSplitButton.Disposed -= new EventHandler(_toolStripSplitButton_Disposed);
						_toolStripSplitButton.DropDownItemClicked -= new ToolStripItemClickedEventHandler(_toolStripSplitButton_DropDownItemClicked);
						_toolStripSplitButton.Tag = null;
					}
					if (_dynabarSplitButton != null)
					{
						_dynabarSplitButton.Dispose();
						_dynabarSplitButton = null;
					}
				}

				// There are no unmanaged resources to release, but
				// if we add them, they need to be released here.

				_toolStripSplitButton = null;
				_disposed = true;
			}

			/// <summary>
			/// Values are cast from the integers the model returns for mouse buttons, so the
			/// numbers must stay as listed.
			/// </summary>
			private enum BehaviorOnClick
			{
				None = 0,
				CycleToNextItem = 1,
				ShowDropDownList = 2,
				ExecuteMainAction = 3
			}
		}

		#endregion
	}

	#endregion

}
