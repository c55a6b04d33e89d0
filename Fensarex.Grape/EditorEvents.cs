/*
 * Event-argument classes that carry payloads set once in the constructor: a damaged area, old and
 * new selection arrays, old and new active views, and a finished tool.
 */
using System;

namespace Fensarex.Grape
{

    public class InvalidatedEventArgs : EventArgs
    {
        
        /// <summary>
        /// The damage box is stored as given, with no null check.
        /// </summary>
        public InvalidatedEventArgs(Geometry.BoundingBox2D damage)
        {
            _damage = damage;
        }
        
        private Geometry.BoundingBox2D _damage;
        
        public Geometry.BoundingBox2D Damage
        {
            get { return _damage; }
        }

    }

    public class SelectionChangedEventArgs : EventArgs
    {

        /// <summary>
        /// The arrays are stored as passed, not copied; StandardSelection passes fresh snapshots.
        /// </summary>
        public SelectionChangedEventArgs(IEntity[] oldSelection, IEntity[] newSelection)
        {
            _oldSelection = oldSelection;
            _newSelection = newSelection;
        }

        private IEntity[] _oldSelection;
        private IEntity[] _newSelection;

        public IEntity[] OldSelection
        {
            get { return _oldSelection; }
        }

        public IEntity[] NewSelection
        {
            get { return _newSelection; }
        }

    }

    public class ActiveViewChangedEventArgs : EventArgs
    {
        
        /// <summary>
        /// The old view can be null: StandardEditor's first active-view assignment reports null as
        /// the old view.
        /// </summary>
        public ActiveViewChangedEventArgs(IView oldActiveView, IView newActiveView)
        {
            _oldActiveView = oldActiveView;
            _newActiveView = newActiveView;
        }


        private IView _oldActiveView;
        private IView _newActiveView;

        public IView OldActiveView
        {
            get { return _oldActiveView;}
        }

        public IView NewActiveView
        {
            get{ return _newActiveView;}
        }

	}


    public class ToolDoneEventArgs : EventArgs
    {

        /// <summary>
        /// StandardEditor raises this once for each popped tool, and listeners compare the tool by
        /// reference.
        /// </summary>
        public ToolDoneEventArgs(ITool tool)
        {
            _tool = tool;
        }


        private ITool _tool;

        public ITool Tool
        {
            get { return _tool; }
        }

    }

}
