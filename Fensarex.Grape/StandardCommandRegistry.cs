/*
 * Holds commands in registration order and gives each one the editor. Lookups by ID, shortcut or
 * exact type scan in that order and return the first match or null. Every selection change is
 * forwarded to each command so it can update its own enabled state. The file also defines the
 * CommandAttribute that AbstractCommand and the editor's discovery read.
 */
using System;
using System.Collections;

namespace Fensarex.Grape
{


    internal class StandardCommandRegistry : ICommandRegistry
    {
        private IEditor _editor;


        public StandardCommandRegistry(IEditor editor)
        {
            _editor = editor;
            // The editor's Selection must already exist at construction; the subscription is made
            // once and never moved.
            _editor.Selection.Changed += new SelectionChangedEventHandler(HandleSelectionChanged);
        }

        ArrayList _commands = new ArrayList();

        public void AddCommand(ICommand command)
        {
            // The editor is assigned before the command is stored, because commands use it in
            // Execute.
            command.Editor = _editor;
            _commands.Add(command);
        }

        public ICommand GetCommandByID(string id)
        {
            foreach (ICommand command in _commands)
            {
                // With duplicate IDs, the first registered command wins.
                if (command.ID == id)
                    return command;
            }
            return null;
        }

        public ICommand GetCommandByShortcut(string shortcut)
        {
            foreach (ICommand command in _commands)
            {
                if (command.Shortcut == shortcut)
                    return command;
            }
            return null;
        }

        public ICommand GetCommandByType(Type type)
        {
            foreach (ICommand command in _commands)
            {
                // The type must match exactly; a subclass of the requested type does not match.
                if (command.GetType() == type)
                    return command;
            }
            return null;
        }

        public ICommand[] Commands
        {
            // Returns a new array, so callers cannot change the registry through it.
            get { return (ICommand[])_commands.ToArray(typeof(ICommand)); }
        }

        public IEditor Editor
        {
            get { return _editor; }
            // Reassigning Editor neither moves the selection subscription nor updates commands
            // that are already registered.
            set { _editor = value; }
        }

        void HandleSelectionChanged(object sender, SelectionChangedEventArgs args)
        {
            foreach (ICommand command in _commands)
                command.HandleSelectionChanged(args);
        }

    }



    /// <summary>
    /// One attribute per class. The ID is required in the constructor, and Shortcut is an optional
    /// named property that stays null when omitted.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
        public class CommandAttribute : Attribute
    {

        public CommandAttribute(string id)
        {
            _id = id;
        }

        private string _id;

        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _shortcut;

        public string Shortcut
        {
            get { return _shortcut; }
            set { _shortcut = value; }
        }

    }




}
