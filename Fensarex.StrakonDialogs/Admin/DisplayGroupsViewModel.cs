using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Fensarex.DialogsBase;


namespace Fensarex.StrakonDialogs.Admin
{
    /// <summary>
    /// View model für Katalogdarstellungen
    /// </summary>
    public class DisplayGroupsViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Classifies the selection by how many catalog entries are selected.
        /// </summary>
        private enum Keys
        {
            Nothing,
            All,
            Diverse,
            One
        }

        private bool _displayAll;
        private string _text;
        private SortableBindingList<CatalogEntry> _catalogEntries;

        /// <summary>
        /// Ctor
        /// </summary>
        public DisplayGroupsViewModel()
        {
            // Notifications are enabled from construction on.
            _catalogEntries = new SortableBindingList<CatalogEntry>();
            AllowRaisePropertyChanged = true;
        }

        /// <summary>
        /// Wird isPreselectCatalogs übergeben, so sind die Kataloge aus picC vorausgewählt.
        /// Alle übrigen Kategorien kommen direkt bei displayAll in die ListBox 
        /// _displayGroupsListBox
        /// </summary>
        public bool IsPreselectCatalogs { get; set; }

        /// <summary>
        /// Die Liste der Katalogeinträge
        /// </summary>
        public System.Collections.Generic.IList<CatalogEntry> CatalogEntries
        {
            get { return _catalogEntries; }
        }

        /// <summary>
        /// "Raised" das PropertyChanged Event, falls diese Eigenschaft auf
        /// true gesetzt ist (Anti-Redundanz-Pattern)
        /// </summary>
        public bool AllowRaisePropertyChanged { get; set; }

        /// <summary>
        ///  Die Eigenschaft DisplayAll aktiviert die Darstellung aller Kategorien
        /// </summary>
        public bool DisplayAll
        {
            get
            {
                return _displayAll;
            }
            set
            {
                _displayAll = value;
                OnPropertyChanged("DisplayAll");
                OnPropertyChanged("Text");
            }
        }

        /// <summary>
        /// Der Text der Vorschau
        /// </summary>
        public string Text
        {
            get
            {
                // While DisplayAll is set, the localized "All" text replaces the stored text. The
                // stored text is kept for when DisplayAll is cleared again.
                if (_displayAll)
                    return Admin.AdminModelStrings.All;
                return _text;
            }
            set
            {
                _text = value;
                OnPropertyChanged("Text");
            }
        }

        /// <summary>
        /// Liest Wahr, wenn irgendwelche Kataloge angewählt wurden
        /// </summary>
        public bool HasSelected
        {
            get
            {
                // True if at least one entry is selected. An empty list gives false.
                return _catalogEntries.Where(ce => ce.Selected).ToArray().Length != 0 ;

            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            if (AllowRaisePropertyChanged && PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Bestimmt, ob der Parameter catalog angezeigt werden sollte, oder nicht
        /// </summary>
        public bool AllowDisplay(string catalog)
        {
            // DisplayAll takes precedence over any selection. With an empty entry list the key is
            // Nothing, so nothing is shown unless DisplayAll is set.
            Keys key = GetCurrentKey();

            if (DisplayAll)
                return true;

            switch (key)
            {
                case Keys.Nothing:
                    return false;

                // When every entry is selected, any name is shown, even one not in the list.
                case Keys.All:
                    return true;

                case Keys.Diverse:
                    {
                        // Names are compared exactly and case-sensitively. With duplicate names
                        // only the first entry's Selected counts, and an unknown name is hidden.
                        var cat =
                            (from ce in _catalogEntries
                             where ce.Name == catalog
                             select ce).FirstOrDefault();
                        if (cat == null)
                            return false;
                        return cat.Selected;
                    }

                case Keys.One:
                    {
                        var cat =
                            (from ce in _catalogEntries
                             where ce.Name == catalog
                             select ce).FirstOrDefault();
                        if (cat == null)
                            return false;
                        return cat.Selected;
                    }
            }
            return false;
        }

        /// <summary>
        /// Liefert einen Katalog mit gegebenem Name oder null falls der Katalog
        /// nicht gefunden wurde.
        /// </summary>
        /// <param name="catalogName">Katalogname</param>
        /// <returns>den Katalog oder null.</returns>
        public CatalogEntry GetCatalogByName(string catalogName)
        {
            // Exact, case-sensitive match. With duplicates the first entry is returned.
            return (from ce in _catalogEntries where ce.Name == catalogName select ce).FirstOrDefault();
        }

        /// <summary>
        /// Bestimmt den derzeitigen Key
        /// 
        /// Folgende Fälle gleich n = Anzahl selektierter Kataloge
        /// 
        /// > n == 0
        /// > n == 1
        /// > 1 < n < Anzahl Kataloge insgesamt
        /// > n == Anzahl Kataloge insgesamt
        /// </summary>
        private Keys GetCurrentKey()
        {
            // For example, with 3 entries, 2 selected gives Diverse and 3 gives All. One is tested
            // before All, so a single entry that is selected gives One. An unknown name is then
            // hidden, whereas All would show it.
            int no = 0;
            foreach (CatalogEntry ce in _catalogEntries)
            {
                if (ce.Selected)
                    no++;
            }

            if (no == 0)
                return Keys.Nothing;
            if (no == 1)
                return Keys.One;
            if (no > 1 && no < _catalogEntries.Count)
                return Keys.Diverse;
            if (no == _catalogEntries.Count)
                return Keys.All;

            // Not reached, because the selected count can never exceed the entry count.
            System.Diagnostics.Debug.Assert(false, "Fehler in der Funktion GetCurrentKey");
            return Keys.Nothing;
        }
    }
}
