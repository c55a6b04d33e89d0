using System;

namespace Fensarex.DialogsBase.PropertiesDialog
{
    /// <summary>
    /// The category now shown in the properties grid.
    /// </summary>
    public class CategoryChangedEventArgs2 : EventArgs
    {
        public CategoryChangedEventArgs2(PropertiesCategory category)
        {
            Category = category;
        }

        public PropertiesCategory Category { get; private set; }
    }

    /// <summary>
    /// The category or field now selected in the properties grid.
    /// </summary>
    public class SelectedObjectChangedEventArgs : EventArgs
    {
        public SelectedObjectChangedEventArgs(PropertiesObject propObject)
        {
            PropObject = propObject;
        }

        public PropertiesObject PropObject { get; private set; }
    }

    /// <summary>
    /// The field whose value changed; null when several fields changed at once.
    /// </summary>
    public class PropertyChangedEventArgs : EventArgs
    {
        public PropertyChangedEventArgs(PropertiesField field)
        {
            Field = field;
        }

        public PropertiesField Field { get; private set; }
    }
}
