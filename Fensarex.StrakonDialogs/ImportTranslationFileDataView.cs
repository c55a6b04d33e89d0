/*
 * Implements INotifyPropertyChanged so a data-bound control can learn of property changes;
 * OnPropertyChanged raises PropertyChanged with the given name and does nothing when no handler is
 * attached.
 */
using Fensarex.DialogsBase;
using System.ComponentModel;

namespace Fensarex.StrakonDialogs
{
    public class ImportTranslationFileDataView : INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
     
        public void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                var ev = new System.ComponentModel.PropertyChangedEventArgs(propertyName);
                PropertyChanged(this, ev);
            }

        }

     

 


    }

}
