/*
 * Holds one grid row of the layer import dialog: an import layer name fixed at construction, an
 * Import flag, and the assigned Strakon layer number and name. Setters raise PropertyChanged so
 * that a bound grid picks up changes made in code.
 */
using System;
using System.ComponentModel;

namespace Fensarex.StrakonDialogs
{
    public class ImportTranslationFileLayerView : INotifyPropertyChanged
    {
        protected string _importLayerName;
        protected bool _import;
        protected int _assignedStrakonLayerNumber;
        protected string _assignedStrakonLayerName;

        /// <summary>
        /// Hidden from property-based column generation; the dialog reads it to decide whether the
        /// name cell is editable.
        /// </summary>
        [Browsable(false)]
        public bool NewLayer
        {
            get;
            set;
        }

        public string ImportLayerName
        {
            get
            {
                return _importLayerName;
            }
        }

        public bool Import
        {
            get
            {
                return _import;
            }
            set
            {
                _import = value;
                OnPropertyChanged("Import");
            }
        }

        public string StrakonLayerNumber
        {
            get
            {
                return _assignedStrakonLayerNumber.ToString();
            }
            set
            {
                int n;
                // Only text that parses to a number from 0 to MAX_LAYER_COUNT - 1 is kept;
                // anything else leaves the previous number. For example, 7 stays 7 after "abc" or
                // "1000", and the event still fires, so the grid shows the kept value again.
                if (Int32.TryParse(value, out n) && (n >= 0) && (n < ImportTranslationFileLayerDialog.MAX_LAYER_COUNT))
                {
                    _assignedStrakonLayerNumber = n;
                }
                OnPropertyChanged("StrakonLayerNumber");
            }
        }

        [Browsable(false)]
        public int StrakonLayerNumberAsInt
        {
            get
            {
                return _assignedStrakonLayerNumber;
            }
        }

        public string StrakonLayerName
        {
            get
            {
                return _assignedStrakonLayerName;
            }
            set
            {
                _assignedStrakonLayerName = value;
                OnPropertyChanged("StrakonLayerName");
            }
        }

        /// <summary>
        /// The number is stored without the range check that the StrakonLayerNumber setter applies.
        /// </summary>
        public ImportTranslationFileLayerView(string importLayerName, bool import, int strakonLayerNumber, string strakonLayerName, bool newLayer)
        {
            _importLayerName = importLayerName;
            _import = import;
            _assignedStrakonLayerNumber = strakonLayerNumber;
            _assignedStrakonLayerName = strakonLayerName;
            NewLayer = newLayer;
        }

        public ImportTranslationFileLayerView()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged == null)
                return;

            PropertyChangedEventArgs args = new PropertyChangedEventArgs(propertyName);
            PropertyChanged(this, args);
        }
    }
}
