using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.Test
{
	/// <summary>
	/// Answers the dialogs that the host's entry points open, as a user would, for the tests that call them.
	/// </summary>
	internal static class HostDialogs
	{
		/// <summary>
		/// Answers a visible form of type T as a user would (of several, one that takes input), posted to it so that
		/// the host stand-in's message boxes the answer raises are acknowledged too, as long as a T is open.
		/// A T under such a message box is disabled and ignores clicks: it is answered once enabled.
		/// </summary>
		public static void Answer<T>(Action<T> answer) where T : Form
		{
			var timer = new System.Windows.Forms.Timer { Interval = 100 };
			int ticks = 0;
			bool answered = false;
			timer.Tick += (s, e) =>
			{
				// The host stand-in names each host request in a message box: acknowledge it as a user would.
				Form hostMessage = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
				if (hostMessage != null)
				{
					hostMessage.DialogResult = DialogResult.OK;
					return;
				}
				T form = Application.OpenForms.OfType<T>().Where(f => f.Visible).OrderByDescending(f => f.Enabled).FirstOrDefault();
				if (answered || form == null || !form.Enabled)
				{
					if ((answered && form == null) || (!answered && ++ticks >= 600))
						timer.Stop();
					return;
				}
				answered = true;
				form.BeginInvoke(new Action(() => { if (form.Enabled) answer(form); else answered = false; }));
			};
			timer.Start();
		}

		/// <summary>
		/// Answers the next file dialog (Mono's DialogForm) as a user confirms it: with the given file typed
		/// in, or with the file it offers when none is given; or cancels it.
		/// </summary>
		public static void AnswerFileDialog(string file = null, bool cancel = false)
		{
			var timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
				if (dialog == null)
					return;
				timer.Stop();
				if (file != null)
					Walk(dialog).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
				((Button)(cancel ? dialog.CancelButton : dialog.AcceptButton)).PerformClick();
			};
			timer.Start();
		}

		/// <summary>
		/// Runs the call in the host folder, as the host runs in its program folder: the relative
		/// paths the code uses (toolbar.tlb) resolve there.
		/// </summary>
		public static void InHostFolder(Action run)
		{
			string cwd = System.IO.Directory.GetCurrentDirectory();
			System.IO.Directory.SetCurrentDirectory(StrakonUtil.Config.StrakonDirectory);
			try
			{
				run();
			}
			finally
			{
				System.IO.Directory.SetCurrentDirectory(cwd);
			}
		}

		/// <summary>
		/// Selects the last row of the properties dialog's grid whose field fits, as a click on it does, and hands back
		/// the in-place control that edits it.
		/// </summary>
		public static Control SelectField(Form dialog, Func<Fensarex.DialogsBase.PropertiesDialog.PropertiesField, bool> fits)
		{
			var grid = Walk(dialog).OfType<Fensarex.DialogsBase.PropertiesDialog.PropertiesGrid>().Single();
			var row = grid.LastProperty;
			while (!fits(Fensarex.DialogsBase.PropertiesDialog.PropertiesGrid.GetField(row)))
				row.MovePrev();
			grid.SelectProperty(row);
			Application.DoEvents();
			return grid.InPlaceControl;
		}

		/// <summary>
		/// A click on the button at the right end of an in-place control.
		/// </summary>
		public static void ClickButton(Control inPlaceControl)
		{
			typeof(Control).GetMethod("OnMouseUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				.Invoke(inPlaceControl, new object[] { new MouseEventArgs(MouseButtons.Left, 1, inPlaceControl.Width - 2, inPlaceControl.Height / 2, 0) });
		}

		/// <summary>
		/// A left click at the point, as the control gets it from the window system.
		/// </summary>
		public static void Click(Control control, int x, int y)
		{
			var click = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
			foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
				typeof(Control).GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { click });
		}

		/// <summary>
		/// The control and all controls below it.
		/// </summary>
		public static IEnumerable<Control> Walk(Control control)
		{
			yield return control;
			foreach (Control child in control.Controls)
				foreach (Control c in Walk(child))
					yield return c;
		}
	}
}
