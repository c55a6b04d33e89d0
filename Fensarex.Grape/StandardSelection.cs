/*
 * Keeps the selected entities in order. Each mutation snapshots the arrays before and after the
 * change and raises Changed with both, even when nothing actually changed.
 */
using System;
using System.Collections;

namespace Fensarex.Grape
{

    internal class StandardSelection : ISelection
    {

		public event SelectionChangedEventHandler Changed;
		ArrayList _entities = new ArrayList();
		
		public void Clear()
		{
			IEntity[] oldSelection = this.Entities;
			_entities.Clear();
			IEntity[] newSelection = this.Entities;
			FireSelectionChanged(oldSelection, newSelection);
		}

		public IEntity[] Entities
		{
			get
			{
				// Returns a fresh copy on each read, so callers may iterate it while the selection
				// changes.
				return (IEntity[])_entities.ToArray(typeof(IEntity));
			}

			set
			{
                var oldSelection = this.Entities;
				_entities.Clear();
				// The setter keeps duplicates as given.
				_entities.AddRange(value);
				var newSelection = this.Entities;
				FireSelectionChanged(oldSelection, newSelection);
            }
		}

		public void ToggleEntity(IEntity shape)
		{
			IEntity[] oldSelection = this.Entities;
			// For example, toggling an entity that is present removes its first occurrence, and
			// toggling it again adds it back at the end.
			if (_entities.Contains(shape))
				_entities.Remove(shape);
			else
				_entities.Add(shape);
			IEntity[] newSelection = this.Entities;
			FireSelectionChanged(oldSelection, newSelection);
		}


		void FireSelectionChanged(IEntity[] oldSelection, IEntity[] newSelection)
		{
			// Clear on an empty selection still raises Changed, with two empty arrays.
			if (Changed != null)
			{
				SelectionChangedEventArgs args = new SelectionChangedEventArgs(oldSelection, newSelection);
				Changed(this, args);
			}
		}

    }

}
