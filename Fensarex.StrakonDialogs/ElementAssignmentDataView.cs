/*
 * Holds one grid row's layer number and layer name and raises PropertyChanged for both whenever a
 * new number is accepted. A number is accepted only when the Validator delegate set by the owner
 * returns true, and the name it returns is stored with it. When there is no Validator, or the
 * Validator returns false, the setters leave the row unchanged and raise no event.
 */
using System;
using System.ComponentModel;

namespace Fensarex.StrakonDialogs
{
	public abstract class ElementAssignmentDataView : INotifyPropertyChanged
	{
		private int _layerNumber;
		private string _layerName;

		public event PropertyChangedEventHandler PropertyChanged;
		public delegate bool ValidateLayerNumber(int number, out string name);
		public ValidateLayerNumber Validator;

		[Browsable(false)]
		public int LayerNumberAsInt
		{
			get { return _layerNumber; }
			set
			{
				string name;
				if (Validator != null && Validator(value, out name))
				{
					_layerName = name;
					_layerNumber = value;
					OnPropertyChanged("LayerNumber");
					OnPropertyChanged("LayerName");
				}
			}
		}
		public string LayerNumber
		{
			get
			{
				// -1 marks "no layer" and shows as an empty cell.
				if (_layerNumber == -1)
				{
					return String.Empty;
				}
				return _layerNumber.ToString();
			}
			set
			{
				string name = String.Empty;
				int val = 0;
				if (Int32.TryParse(value, out val) && Validator != null && Validator(val, out name))
				{
					_layerName = name;
					_layerNumber = val;
					OnPropertyChanged("LayerNumber");
					OnPropertyChanged("LayerName");
				}
			}
		}
		public string LayerName { get { return _layerName; } }

		public ElementAssignmentDataView()
		{
			_layerNumber = 0;
			if (Validator != null)
			{
				Validator(_layerNumber, out _layerName);
			}
			else
			{
				_layerName = string.Empty;
			}

		}

		public ElementAssignmentDataView(int layerNumber, string layerName)
		{
			_layerNumber = layerNumber;
			_layerName = layerName;
		}

		public void UpdateLayerName()
		{
			string name;
			// For example, if layer 5 has gone from the owner's list, the Validator fails and the
			// row is reset to -1. That reset also goes through the Validator, so it takes effect
			// only if -1 is itself a listed layer.
			if (Validator != null && !Validator(_layerNumber, out name))
			{
				LayerNumberAsInt = -1;
				return;
			}
			// The Validator runs again here, so the name event is raised only when the stored text
			// actually differs.
			if ((Validator != null && Validator(_layerNumber, out name)) && !name.Equals(_layerName))
			{
				_layerName = name;
				OnPropertyChanged("LayerName");
			}
		}

		protected void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
