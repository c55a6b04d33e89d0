/*
 * Shows an editable grid of second dimension texts, one row per entry whose part type is found in
 * the part type list fetched from Strakon. ShowAdminDialog fills the private binding list _items
 * through SetSecondDimensionTexts before the dialog is shown. The Load handler then binds the grid
 * to _items and sets up filters on the type and description columns. Each row is a
 * SecondDimensionTextView that wraps one entry, takes Type and Description from the matching part
 * type, and writes edits of Variable straight into the wrapped entry. On OK the entries are handed
 * back sorted by part type.
 */
using Fensarex.DialogsBase.Controls;
using Fensarex.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Fensarex.Editor;
using static Fensarex.StrakonInterfaces.Services;
using DialogsBase = Fensarex.DialogsBase;
using SDCGlueStrakon = Fensarex.StrakonInterfaces.DrawingData;


namespace Fensarex.StrakonDialogs
{
    public partial class SecondDimensionTextDialog : DialogsBase.Dialog
    {
        /// <summary>
        /// Holds the rows shown in the grid. It is filled before Load, bound to the grid in Load,
        /// and its order becomes the order of the returned list.
        /// </summary>
        DialogsBase.SortableBindingList<SecondDimensionTextView> _items = new DialogsBase.SortableBindingList<SecondDimensionTextView>();

        public SecondDimensionTextDialog()
        {
            InitializeComponent();
            LayoutMainControl(_mainPanel);

            ((DialogsBase.ISpecialComparersContainer)_items).SpecialComparers.Add(@"Description", new DialogsBase.StringDigitsComparer(CultureInfo.GetCultureInfo("de", "de-DE")));

            // Without this the grid would add columns for the view's other public properties, such
            // as Id and DataSource. Only the three designer columns are wanted, and they bind
            // through their DataPropertyName.
            _dataGridView.AutoGenerateColumns = false;

            AutoFocusControl = _dataGridViewFilter.TextBox;

            _okButton.Click += HandleOkButtonClick;
        }

        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns true and replaces texts with the edited list only when the dialog closes with
        /// OK. On any other result texts keeps its old list and false is returned. The new list
        /// holds only entries whose part type was found, ordered by Type.
        /// </summary>
        public static bool ShowAdminDialog(ref List<SecondDimensionTextEntry> texts)
        {
            SecondDimensionTextDialog dialog = new SecondDimensionTextDialog();
            dialog.SetSecondDimensionTexts(texts);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                texts = dialog.GetSecondDimensionTexts();
                return true;
            }

            return false;
        }

        /// <summary>
        /// If the part type list cannot be fetched, the grid stays empty and OK is disabled, so
        /// the caller's texts stay as they are.
        /// </summary>
        private void SetSecondDimensionTexts(List<SecondDimensionTextEntry> texts)
        {
            SDCGlueStrakon.PartTypeList partTypes;
            if (!Strakon.GetPartTypeList(out partTypes))
            {
                _okButton.Enabled = false;
                return;
            }

            _items.Clear();
            foreach (var text in texts)
            {
                // Entries are matched by part type id, with the unsigned id cast to int for the
                // comparison. An entry whose id has no match gets no row, so it is left out of the
                // list returned on OK.
                var type = partTypes.Items.FirstOrDefault(v => v.Id == (int)text.partTypeId);
                if (type != null)
                {
                    // The view keeps the entry itself as DataSource, so an edit of Variable in the
                    // grid is written into that entry.
                    SecondDimensionTextView view = new SecondDimensionTextView()
                    {
                        DataSource = text,
                        Type = type.Type,
                        Description = type.Description
                    };
                    _items.Add(view);
                }
            }
        }

        private List<SecondDimensionTextEntry> GetSecondDimensionTexts()
        {
            // Sorting _items in place fixes the result order by type name, whatever row order the
            // user chose in the grid. For example, rows of types C, A, B come back as A, B, C.
            _items.SortBy(@"Type", ListSortDirection.Ascending);

            var texts = new List<SecondDimensionTextEntry>();
            foreach (var item in _items)
            {
                texts.Add(item.DataSource);
            }
            return texts;
        }

        /// <summary>
        /// Offers filters on the type and description columns only, using each column's header text
        /// as both labels. The variable column gets no filter.
        /// </summary>
        private void DefineFilters()
        {
            string filterLabel;
            List<DialogsBase.Controls.GridFilter> filters = new List<DialogsBase.Controls.GridFilter>();

            filterLabel = _dataGridView.Columns[_typeColumn.Index].HeaderText;
            filters.Add(new DialogsBase.Controls.GridFilter(filterLabel, filterLabel, new int[] { _typeColumn.Index }));
            filterLabel = _dataGridView.Columns[_descriptionColumn.Index].HeaderText;
            filters.Add(new DialogsBase.Controls.GridFilter(filterLabel, filterLabel, new int[] { _descriptionColumn.Index }));

            _dataGridViewFilter.SetFilters(filters);
            _dataGridViewFilter.UpdateMenuItemsCheckedState();
        }

        protected override void LoadSettings(Util.Settings settings)
        {
            base.LoadSettings(settings);
            DialogsBase.ControlSettings.LoadGridFilterSettings(settings, @"GridFilter", _dataGridViewFilter);
        }

        /// <summary>
        /// Filter settings are saved under the key GridFilter, the same key LoadSettings reads them
        /// from.
        /// </summary>
        protected override void SaveSettings(Util.Settings settings)
        {
            DialogsBase.ControlSettings.SaveGridFilterSettings(settings, @"GridFilter", _dataGridViewFilter);
            base.SaveSettings(settings);
        }

        private void SecondDimensionTextDialog_Load(object sender, EventArgs e)
        {
            // Binding happens here, after ShowAdminDialog has already filled _items, so the grid
            // starts with the full list.
            _dataGridView.DataSource = _items;
            _items.AllowNew = true;
            _items.AllowRemove = true;
            _items.AllowEdit = true;
            _items.ListChanged += _items_ListChanged;

            _dataGridViewFilter.SetDataGridViewAndRows(_dataGridView, null);
            DefineFilters();
        }

        private void _items_ListChanged(object sender, ListChangedEventArgs e)
        {
        }

        /// <summary>
        /// Row object bound to the grid. Type and Description are plain values for the read-only
        /// columns, while Id and Variable read through to the wrapped entry.
        /// </summary>
        private class SecondDimensionTextView : INotifyPropertyChanged
        {
            private SecondDimensionTextEntry _dataSource;

            public event PropertyChangedEventHandler PropertyChanged;
            public bool AllowRaisePropertyChanged { get; set; }
            /// <summary>
            /// Raises PropertyChanged only while AllowRaisePropertyChanged is true, which the
            /// constructor sets. Of the properties shown, only the Variable setter calls it; Type
            /// and Description change without notice.
            /// </summary>
            private void OnPropertyChanged(String propertyName)
            {
                if (this.PropertyChanged != null && AllowRaisePropertyChanged)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            public SecondDimensionTextView()
            {
                AllowRaisePropertyChanged = true;
            }

            public string Type { get; set; }
            public string Description { get; set; }

            public SecondDimensionTextEntry DataSource
            {
                get
                {
                    return _dataSource;
                }
                set
                {
                    _dataSource = value;
                }
            }
            /// <summary>
            /// Without an entry, Id reports ulong.MaxValue instead of a real part type id.
            /// </summary>
            public ulong Id
            {
                get
                {
                    if(_dataSource == null)
                    { 
                        return ulong.MaxValue;
                    }
                    return _dataSource.partTypeId;
                }
            }

            /// <summary>
            /// Without an entry, Variable reads as an empty text, and a new value is dropped
            /// without raising PropertyChanged.
            /// </summary>
            public string Variable
            {
                get
                {
                    if (_dataSource == null)
                    {
                        return String.Empty;
                    }
                    return _dataSource.secondDimensionText;
                }
                set
                {
                    if (_dataSource == null)
                    {
                        return;
                    }

                    _dataSource.secondDimensionText = value;
                    OnPropertyChanged(@"Variable");
                }
            }
        }
        }
    }
