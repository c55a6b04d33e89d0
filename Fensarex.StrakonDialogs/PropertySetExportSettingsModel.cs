/*
 * Holds the rows of the property set export dialog, one view per property, ticked when its id is
 * in the given list of included ids. It also turns the ticked rows back into a list of ids.
 */
using Fensarex.DialogsBase;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using static Fensarex.StrakonDialogs.PropertySetExportSettingsModel;

namespace Fensarex.StrakonDialogs
{
    public class PropertySetExportSettingsModel
    {
        public SortableBindingList<PropertyView> Items { get; private set; }

        public PropertySetExportSettingsModel(List<ExportFilterModel.PropertyModel> properties, List<String> includedPropertiesIds)
        {
            Items = new SortableBindingList<PropertySetExportSettingsModel.PropertyView>();
            FillViewList(properties, includedPropertiesIds);
        }

        /// <summary>
        /// An id counts only on an exact, case-sensitive match; a null id list leaves every row
        /// unticked. Rows follow the order of properties.
        /// </summary>
        private void FillViewList(List<ExportFilterModel.PropertyModel> properties, List<String> includedProperties)
        {
            if (Items != null)
            {
                Items.Clear();
            }

            foreach (var prop in properties)
            {
                Boolean included = includedProperties != null && includedProperties.Exists(idString => idString.Equals(prop.Id));
                var view = new PropertySetExportSettingsModel.PropertyView(prop, included);
                Items.Add(view);
            }
        }

        /// <summary>
        /// Returns the ids of ticked rows in the current order of Items, or an empty list when
        /// Items is null.
        /// </summary>
        public List<String> includedProperties()
        {
            var list = new List<String>();

            if (Items != null)
            {
                foreach (var property in Items)
                {
                    if (property.IsIncluded)
                    {
                        list.Add(property.PropertyId);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Grid row for one property; because IsIncluded raises PropertyChanged, a change made in
        /// code is seen by the binding list and the bound grid.
        /// </summary>
        public class PropertyView : INotifyPropertyChanged
        {
            private String _propertyId;
            private String _displayName;
            private Boolean _isIncluded;

            public PropertyView(ExportFilterModel.PropertyModel property, Boolean included)
            {
                _propertyId = property.Id;
                _isIncluded = included;
                // Example: id P1 with display name Width shows as "P1 (Width)".
                _displayName = String.Format("{0} ({1})", property.Id, property.DisplayName);
            }

            private void OnPropertyChanged(String propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            public String DisplayName { get { return _displayName; } }

            public Boolean IsIncluded
            {
                get { return _isIncluded; }
                set
                {
                    _isIncluded = value;
                    OnPropertyChanged("IsIncluded");
                }
            }

            public String PropertyId { get { return _propertyId; } }
        }
    }
}
