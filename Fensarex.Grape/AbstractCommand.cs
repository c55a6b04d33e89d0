/*
 * Base class for editor commands. It holds the editor reference and the pushed and enabled flags,
 * and raises Changed whenever either flag is set. It reads its ID and shortcut on first use from
 * the CommandAttribute on the concrete class. Execute and HandleSelectionChanged do nothing here,
 * so subclasses override only what they need.
 */
using System;

namespace Fensarex.Grape
{

    public abstract class AbstractCommand : ICommand
    {

        protected AbstractCommand() : base()
        {
            // Commands start enabled; the pushed flag starts false.
            _enabled = true;
        }

        private IEditor _editor;
        private bool _pushed;
        private bool _enabled;
        private string _id;
        private string _shortcut;

        public string ID
        {
            get
            {
                // The value is cached after the first read, but an attribute with a null ID causes
                // the lookup to repeat on every read.
                if (_id == null)
                    _id = GetCommandAttribute().ID;
                return _id;
            }
        }

        public string Shortcut
        {
            get
            {
                if (_shortcut == null)
                    _shortcut = GetCommandAttribute().Shortcut;
                return _shortcut;
            }
        }

        CommandAttribute GetCommandAttribute()
        {
            // Indexing [0] throws if the concrete class has no CommandAttribute. Because inherit
            // is false, an attribute declared on a base class does not count.
            return (CommandAttribute)GetType().GetCustomAttributes(typeof(CommandAttribute), false)[0];
        }



        public IEditor Editor
        {
            get { return _editor; }
            set { _editor = value; }
        }

        public bool IsPushed
        {
            get { return _pushed; }
            // Changed is raised on every assignment, even when the value does not change.
            set { _pushed = value; FireChanged(); }
        }

        public bool IsEnabled
        {
            get { return _enabled; }
            set { _enabled = value; FireChanged(); }
        }

        public event EventHandler Changed;

        public virtual string Icon
        {
            // For example, an ID of "Line" gives the icon name "LineCommand".
            get { return ID + "Command"; }
        }

        void FireChanged()
        {
            if (Changed != null)
                Changed(this, new EventArgs());
        }

        public virtual void Execute()
        {
        }

        public virtual void HandleSelectionChanged(SelectionChangedEventArgs args)
        {
        }


    }

}
