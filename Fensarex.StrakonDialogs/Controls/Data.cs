/*
 * Provides simple sheet size and margin value types, and a combo box data provider that lists the
 * synonyms stored for one entry name through the Strakon service. The constructor loads
 * synonym/path pairs into Items and selects the active one. UpdateData opens the synonym dialog,
 * then reloads the pairs and reselects the active entry. Service synonym numbers are 1-based while
 * ActiveIndex is 0-based, so each selection subtracts one. GetComboBoxItems and GetArrays read
 * back the same Items list in order.
 */
using System;
using System.ComponentModel;
using Fensarex.DialogsBase.Controls;

namespace Fensarex.StrakonDialogs.Controls
{
    public class Blatt
    {

        public Double Breite;
        public Double Hoehe;

    }
    public class BlattRandAbzug
    {

        public double links;
        public double rechts;
        public double oben;
        public double unten;
    }


    public class DataDirectoryComboBoxDataProvider : ExtendableComboBoxDataProvider
    {

        /// <summary>
        /// Entry name passed to every Strakon service call here; it is set once in the constructor
        /// and never changed.
        /// </summary>
        private string _entryName;

        public string EntryName {
            get {
                return _entryName;
            }
        }

        public DataDirectoryComboBoxDataProvider(string entryName)
        {
            _entryName = entryName;

            string[] synonymArr;
            string[] pathArr;
            int activeSynonymNr;

            // A result of 0 leaves Items empty with no selection.
            int res = StrakonInterfaces.Services.Strakon.GetAllSynonyms(_entryName, out synonymArr, out pathArr, out activeSynonymNr);
            if (res == 0)
            {
                ActiveIndex = -1;
                return;
            }

            // The service number is 1-based. With two synonyms, number 2 selects index 1, number 3
            // gives 2 >= 2 and falls back to index 0, and a number of 0 or below ends at -1.
            if (activeSynonymNr - 1 >= synonymArr.Length) {
                ActiveIndex = 0;
            }
            else {
                ActiveIndex = activeSynonymNr - 1;
            }
            if (activeSynonymNr < 0) {
                ActiveIndex = -1;
            }
   

            for (int i = 0; i < synonymArr.Length; i++)
            {
                Items.Add(new Item {Synonym = synonymArr[i], Path = pathArr[i]});
            }
            AllowRaisePropertyChanged = true; // sonst wird die dialog property nicht gepraggt
        }

        protected override IBindingList ActivateItems()
        {
            // Supplies the list that backs Items; the casts to Item in the other methods expect
            // every entry to be an Item.
            return new BindingList<Item>();
        }

        public override string[] GetComboBoxItems()
        {
            string[] syonymArr = new string[Items.Count];
            for (int i = 0; i < Items.Count; i++) {
               syonymArr[i] = (Items[i] as Item).Synonym;
            }

            return syonymArr;
        }

        public override void UpdateData()
        {
            string sysSynonymDesc = Fensarex.StrakonInterfaces.Services.Strakon.GetSystemSynonymDescription(_entryName);

            string[] synonymArr;
            string[] pathArr;
            int activeSynonymNr;
            StrakonInterfaces.Services.Strakon.GetAllSynonyms(_entryName, out synonymArr, out pathArr, out activeSynonymNr);

            string activeSynonym = String.Empty;

            // Only a number from 1 to the synonym count names an active synonym; otherwise the
            // dialog is given an empty string.
            if (activeSynonymNr - 1 >= 0 && activeSynonymNr - 1 < synonymArr.Length)
            {
                activeSynonym = synonymArr[activeSynonymNr - 1];
            }

            Exports.ShowSynonymDataDialog(sysSynonymDesc, _entryName, ref activeSynonym);

            ///// erneute Synonyme auslesen
            StrakonInterfaces.Services.Strakon.GetAllSynonyms(_entryName, out synonymArr, out pathArr, out activeSynonymNr);

            AllowRaisePropertyChanged = false; // ohne dies wird jedesmal ein propertychanged für dialog.property.data_conf... geschickt -> Fehlermeldung

            // The selection is reset before the list is cleared and rebuilt from the pairs read
            // after the dialog closed.
            ActiveIndex = -1;
            Items.Clear();
            for (int i = 0; i < synonymArr.Length; i++)
            {
                Items.Add(new Item { Synonym = synonymArr[i], Path = pathArr[i] });
            }

            // With four items, number 2 selects index 1 and number 6 falls back to index 0, while
            // number 0 gives index -1 because 4 > -1.
            if (Items.Count > activeSynonymNr - 1)
            {
                ActiveIndex = activeSynonymNr - 1;
            } else {
                ActiveIndex = 0;
            }

            AllowRaisePropertyChanged = true;

            // Raised once, after events are re-enabled, so that bound controls refresh from the
            // rebuilt Items.
            OnPropertyChanged("Items");
        }

        public override object GetItem(int index)
        {
            return Items[index];
        }

        public override int AddItem(object item)
        {
            throw new NotImplementedException();
        }

        public override void DeleteItem(object item)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns the current Items as two parallel arrays of equal length, in list order.
        /// </summary>
        public void GetArrays(out string[] synonymArr, out string[] pathArr)
        {

            synonymArr = new string[Items.Count];
            pathArr = new string[Items.Count];
            for (int i = 0; i < Items.Count; i++)
            {
                synonymArr[i] = (Items[i] as Item).Synonym;
                pathArr[i] = (Items[i] as Item).Path;
            }

        }

        public override void SetTooltip(Button button)
        {
            _toolTip.SetToolTip(button, Strings.AdministrateRootDataPath);
        }

        public override void SetTooltip(ComboBox comboBox)
        {

            string systemPath;
            string currentSynonym;
            StrakonInterfaces.Services.Strakon.GetSystemPathAndCurrentSynonym(_entryName, out systemPath, out currentSynonym);

            // The combo box tooltip joins the change text with the system path and the current
            // synonym in parentheses.
            string tooltip = Strings.ChangeRootDataPath + " " + systemPath + " (" + currentSynonym + ")";

            _toolTip.SetToolTip(comboBox, tooltip);
        }

        public class Item
        {
            public string Synonym { get; set; }
            public string Path { get; set; }
        }
    }
}
