	/*
	 * Routes editor messages to an EditorForm: status text goes to its status bar, errors to a
	 * modal box, and title text into the caption as "Name [text]", or just the name when the text
	 * is empty.
	 */
	using System.Windows.Forms;
	using Fensarex.Grape;

	namespace Fensarex.GrapeUI
	{
		public class MessageService : IMessageService
		{
			private EditorForm _editorForm;

			public MessageService(EditorForm editorForm)
			{
				_editorForm = editorForm;
			}

			public void SetStatusText(string text)
			{
				_editorForm.ShowStatusText(text);
			}

			public void SetTitleText(string text)
			{
				_editorForm.Text = _editorForm.Editor.Name;
				if (text != "")
				{
					_editorForm.Text += " [" + text + "]";
				}
			}
			
			public void ShowErrorMessage(string text)
			{
				MessageBox.Show(_editorForm, text, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
