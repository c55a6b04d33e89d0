/*
 * String fields for the properties grid that are filled through dialogs: picking an existing file,
 * picking a file to save, or picking a folder. Each ShowDialog seeds the dialog with the current
 * Value and writes the choice back only when the dialog is confirmed. The open-file field can be
 * tied to a root folder. It completes a relative start path before showing the dialog, can refuse
 * files outside the root, and stores files below the root as paths relative to it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Fensarex.DialogsBase.Controls;


namespace Fensarex.DialogsBase.PropertiesDialog
{
	public class OpenFileDialogField : EditableDialogField<string> 
	{
		string _filter;
		string _root;
		bool _changeRootAllowed;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="category">The category the field belongs to</param>
		/// <param name="label">The field's label</param>
		/// <param name="help">HelpText for the field</param>
		/// <param name="filter">Filter for openFileDialog</param>
		/// <param name="root"></param>
		public OpenFileDialogField(PropertiesCategory category, string label, string help, string filter, string root, bool changeRootAllowed)
			: base(category, label, help)
		{
			_filter = filter;
			_root = root;
			_changeRootAllowed = changeRootAllowed;
			// Without a root there is no folder to stay in, so switching folders is always
			// allowed, whatever the argument says.
			if (string.IsNullOrEmpty(_root)) _changeRootAllowed = true;
		}

		public override void ShowDialog()
		{
			string selectedFile = this.Value;

			try //making sure the path is complete, otherwise FileDialog may prove it wrong
			{
				// A relative value is resolved against the current directory when there is no
				// root, and against the root otherwise. Exceptions, such as GetFullPath on a null
				// Value, are swallowed, so the dialog still opens with the unchanged value.
				if (!Path.IsPathRooted(selectedFile) && string.IsNullOrEmpty(_root))
				{
					selectedFile = Path.GetFullPath(selectedFile);
				}
				else if (!Path.IsPathRooted(selectedFile))
				{
					selectedFile = Path.Combine(_root, selectedFile);
				}
			}
			catch (Exception) { }

			if (FileDialogUtils.ShowOpenFileDialog(null, ref selectedFile, _filter))
			{
				// Both sides are lower-cased and stripped of trailing backslashes. For example,
				// root "C:\Data\" and file "c:\data\a.txt" both give "c:\data".
				string path = Path.GetDirectoryName(selectedFile).TrimEnd('\\').ToLower();
				string root = (_root ?? string.Empty).TrimEnd('\\').ToLower();
				// When switching is not allowed, the file must sit directly in the root folder,
				// not in a subfolder. Otherwise the message is shown and Value stays unchanged.
				if (!_changeRootAllowed && !root.Equals(path))
				{
					MessageBox.Show(Strings.ErrorCannotSwitchFolder);
					return;
				}
				// The separator check stops root "C:\Data" from matching "C:\Database\x.txt". Root
				// "C:\Data" with file "C:\Data\sub\a.txt" gives "\sub\a.txt", and the next line
				// trims this to "sub\a.txt".
				if (!string.IsNullOrEmpty(_root) &&
					_root.Length < selectedFile.Length &&
					_root.ToLower() == selectedFile.Substring(0, _root.Length).ToLower() &&
					(_root.EndsWith("\\") || selectedFile[_root.Length] == '\\'))
				{
					Value = selectedFile.Substring(_root.Length);
					Value = Value.StartsWith("\\") ? Value.Remove(0, 1) : Value;
				}
				else
				{
					Value = selectedFile;
				}
 
			}
		}
	}

	public class SaveFileDialogField : DialogField<string> 
	{
		string _filter;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="category">The category the field belongs to</param>
		/// <param name="label">The field's label</param>
		/// <param name="help">HelpText for the field</param>
		/// <param name="filter">Filter for openFileDialog</param>
		public SaveFileDialogField(PropertiesCategory category, string label, string help, string filter) 
			: base(category, label, help)
		{
			_filter = filter;
		}

		public override void ShowDialog()
		{
			string selectedFile = this.Value;
			bool newFileOnly = true;

			if (FileDialogUtils.ShowSaveFileDialog(_filter, ref selectedFile, newFileOnly))
			{
				Value = selectedFile;
			}
		}
	}
	public class FolderBrowserDialogField : EditableDialogField<string>
	{

		public FolderBrowserDialogField(PropertiesCategory category, string label, string help = null)
			: base(category, label, help)
		{
			
		}

		public override void ShowDialog()
		{
			FolderSelectionDialog d = new DialogsBase.FolderSelectionDialog();
            d.InputPath = this.Value;

			var active = Form.ActiveForm;
			// The active form becomes the dialog's owner. With no active form, IntPtr.Zero is
			// passed.
			IntPtr hwnd = active != null ? active.Handle : IntPtr.Zero;
			var r = d.ShowDialog(hwnd, false);
			// The result is a nullable bool, and only an explicit true updates Value, so a cancel
			// or a null result leaves Value unchanged.
			if (r != null && r == true) Value = d.ResultPath;
		}
	}
}
