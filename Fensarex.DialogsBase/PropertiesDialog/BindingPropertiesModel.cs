using System;

namespace Fensarex.DialogsBase.PropertiesDialog
{
    // Acts as a single source for the model that can bee exchanged
    // During this exchange, bindings can be notified
    public class BindingPropertiesModel
    {
        /// <summary>
        /// Raised on every assignment, even if the same model is set again.
        /// </summary>
        public event Action<PropertiesModel> ModelChanged;

        private PropertiesModel _model;

        public PropertiesModel Model
        {
            get { return (_model); }

            set
            {
                // The field is set before the event fires, so handlers that read Model see the new
                // value.
                _model = value;
                OnModelChanged();
            }
        }

        private void OnModelChanged()
        {
            if (ModelChanged != null)
                ModelChanged(_model);
        }
    }
}
