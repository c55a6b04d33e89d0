	/*
	 * Wraps an ICommand as a toolbar button whose tooltip shows the command ID and any shortcut,
	 * whose icon comes from the shared IconManager, and whose pushed and enabled states follow the
	 * command's Changed event.
	 */
	using System;
	using System.Windows.Forms;
	using Fensarex.Grape;

	namespace Fensarex.GrapeUI
	{
		internal class CommandToolBarButton : ToolBarButton
		{
			ICommand _command;

			public CommandToolBarButton(ICommand command)
			{
				_command = command;
				ToolTipText = command.ID;
				if (command.Shortcut != null)
				{
					ToolTipText += " (" + command.Shortcut + ")";
				}
				// EditorForm casts Tag back to ICommand when the button is clicked.
				Tag = command;
				
				IconManager iconManager = IconManager.Instance;

				if (command.Icon != null && iconManager.AddIcon(command.Icon))
				{
					ImageIndex = iconManager.GetImageIndex(command.Icon);
				}
				Enabled = command.IsEnabled;
				Pushed = command.IsPushed;

				command.Changed += CommandChanged;
			}

			private void CommandChanged(object sender, EventArgs e)
			{
				if (Pushed != _command.IsPushed)
				{
					Pushed = _command.IsPushed;
				}
				if (Enabled != _command.IsEnabled)
				{
					Enabled = _command.IsEnabled;
				}
			}
		}
	}
