/*
 * Base for editor tests: subclasses supply the editor through CreateEditor, and SetUp swaps in a
 * TestedMessageService so the Check helpers can read back status, title and error texts. Commands
 * are invoked by their registry ID, and button checks query the IsPushed and IsEnabled flags of
 * the registered command.
 */
using System;
using NUnit.Framework;

namespace Fensarex.Grape.Test
{	
	public abstract class GrapeTest
	{
		protected IEditor _editor;

		/// <summary>
		/// TestedView compares a key string with this value to flag the control key on a mouse
		/// event.
		/// </summary>
		public const String ControlKeyPressed = "ControlKeyPressed";		
		
		// Template method
		protected abstract IEditor CreateEditor();
		
		[SetUp] public void SetUp()
		{
			_editor = CreateEditor();			
			_editor.MessageService = new TestedMessageService();
		}
		
		public IEditor Editor
		{
			get { return _editor; }
		}

		public void Command(String cmdId)
		{
			ICommand cmd = Editor.CommandRegistry.GetCommandByID(cmdId);			
			Editor.OnCommand(cmd);
		}

		public void StringInput(String line)
		{
			Editor.OnString(line);
		}

		public void KeyInput(String key)
		{
			Editor.OnKey(key);
		}

		public void CheckButtonIsPushed(string commandID)
		{
			Assert.IsTrue(Editor.CommandRegistry.GetCommandByID(commandID).IsPushed);
		}

		public void CheckButtonIsNotPushed(string commandID)
		{
			Assert.IsFalse(Editor.CommandRegistry.GetCommandByID(commandID).IsPushed);
		}

		public void CheckButtonIsEnabled(string commandID)
		{
			Assert.IsTrue(Editor.CommandRegistry.GetCommandByID(commandID).IsEnabled);
		}

		public void CheckButtonIsDisabled(string commandID)
		{
			Assert.IsFalse(Editor.CommandRegistry.GetCommandByID(commandID).IsEnabled);
		}
		
		public void CheckStatusText(String text)
		{
			Assert.AreEqual(text, ((TestedMessageService)Editor.MessageService).StatusText);
		}
		
		public void CheckTitleText(String text)
		{
			Assert.AreEqual(text, ((TestedMessageService)Editor.MessageService).TitleText);
		}
		
		public void CheckErrorMessage(String text)
		{
			// After the assertion the error text is reset, so a later check sees only errors
			// raised after this one.
			Assert.AreEqual(text, ((TestedMessageService)Editor.MessageService).ErrorMessage);
			((TestedMessageService)Editor.MessageService).ErrorMessage = "";
		}
	}
}
