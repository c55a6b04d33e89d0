/*
 * Wraps one Layer as an editable row that raises change notifications. Active and Visible are kept
 * consistent with each other, and the input layer, identified through delegates keyed by the layer
 * number, cannot be hidden or deactivated. FORPRINT mode is the exception for Visible: it changes
 * alone, with no coupling and no input-layer guard. FromModelToView and FromViewToModel copy
 * values between the row and DataSource.
 */
using Fensarex.StrakonInterfaces.DrawingData;
using System;
using System.ComponentModel;

namespace Fensarex.StrakonDialogs.Admin
{
    public class LayerView : INotifyPropertyChanged
    {
        #region fields
        private bool _active;
        private bool _visible;
        private int _number;
        private string _text;

        #endregion fields

        #region properties
        public Layer DataSource { get; set; }
        public LayerAdminModel.LayerModelMode ModelMode { get; set; }

        [Browsable(false)]
        public Func<int, bool> IsInputLayer { get; set; }

        public Action<int> SetInputLayerNumber { get; set; }

        public bool Active
        {
            get { return _active; }
            set
            {
                // The input layer refuses deactivation. An unchanged value returns before any
                // event is raised.
                if (!value && InputLayer) return;
                if (value == _active) return;

                _active = value;
                OnPropertyChanged("Active");
                // Activating a hidden layer also shows it, which raises a second notification for
                // Visible.
                if (_active && !Visible) Visible = true;
            }
        }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                // Outside FORPRINT, hiding is refused for the input layer, and hiding an active
                // layer deactivates it. Unlike Active, this setter raises Visible even when the
                // value is unchanged.
                if (ModelMode != LayerAdminModel.LayerModelMode.FORPRINT)
                {
                    if (!value && InputLayer) return;
                    _visible = value;
                    OnPropertyChanged("Visible");
                    if (!_visible && _active)
                        Active = false;
                }
                else
                {
                    _visible = value;
                    OnPropertyChanged("Visible");
                }
            }
        }

        public int Number
        {
            get { return _number; }
            set
            {
                _number = value;
                OnPropertyChanged("Number");
            }
        }

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
                OnPropertyChanged("Text");
            }
        }

        public bool InputLayer
        {
            // The result is evaluated against the current _number, so changing Number can change
            // it. No InputLayer notification is raised.
            get { return IsInputLayer != null && IsInputLayer.Invoke(_number); }
            set
            {
                if (SetInputLayerNumber == null) return;
                // Setting false does nothing. Setting true passes this number to the delegate and
                // forces Active, which in turn forces Visible.
                if (value)
                {
                    SetInputLayerNumber.Invoke(_number);
                    Active = true;
                }
            }
        }

        #endregion properties

        #region events
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion events

        #region methods
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged == null) return;
            var args = new PropertyChangedEventArgs(propertyName);
            PropertyChanged(this, args);
        }

        #endregion methods

        #region converting methods
        /// <summary>
        /// Does nothing without a DataSource. Otherwise it copies all four values unconditionally.
        /// </summary>
        public void FromViewToModel()
        {
            if (DataSource == null) return;
            DataSource.Active = Active;
            DataSource.Visible = Visible;
            DataSource.Number = Number;
            DataSource.Text = Text;
        }

        public void FromModelToView()
        {
            if (DataSource == null) return;
            // Order matters here. Active true first forces Visible true. If the source's Visible
            // is false outside FORPRINT, the next line then hides the layer and clears Active, so
            // the view ends with both false.
            Active = DataSource.Active;
            Visible = DataSource.Visible;
            Number = DataSource.Number;
            Text = DataSource.Text;
        }
        #endregion converting methods
    }
}
