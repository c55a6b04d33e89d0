/*
 * Wraps one translation-file layer as an editable grid row and converts the layer records into a
 * sortable binding list. The grid binds each column to a property of the same name.
 * SetLayerProperties acts as a switch: while it is false, Color, AutoCadLineType and
 * AutoCadLineStrength read as empty strings, while the stored values are kept. Changing the switch
 * raises change notifications for all three dependent properties, so the bound cells refresh
 * together.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;

using Fensarex.StrakonInterfaces;
using DxfExportSetting = Fensarex.StrakonInterfaces.DxfExportSetting;
using Fensarex.DialogsBase;
 

namespace Fensarex.StrakonDialogs
{
    partial class DwgExportTranslationFileLayerDialog
    {
        /// <summary>
        /// Only Export, SetLayerProperties and the three dependent properties raise
        /// PropertyChanged. Number, LayerText and AutoCadLayer change silently.
        /// </summary>
        public class Layer : INotifyPropertyChanged
        {
            private int _number;
            private string _layerText;
            private bool _export;
            private string _autoCadLayer;
            private bool _setLayerProperties;

            //see comments for DwgExportTranslationFilePenDialog.GetAutoCadColorNumberWithName(colorNumber)
            private int _colorNumber;

            private string _autoCadLineType;
            private double _autoCadLineStrength;

            #region Properties

            public int Number
            {
                get { return _number; }
                set
                {
                    _number = value;
                }
            }

            public string LayerText
            {
                get { return _layerText; }
                set
                {
                    _layerText = value;
                }
            }

            public bool Export
            {
                get { return _export; }
                set
                {
                    _export = value;
                    OnPropertyChanged("Export");
                }
            }

            public string AutoCadLayer
            {
                get { return _autoCadLayer; }
                set
                {
                    _autoCadLayer = value;
                }
            }

            public bool SetLayerProperties
            {
                get { return _setLayerProperties; }
                set
                {
                    // The three dependent getters read this flag, so without these extra
                    // notifications the bound cells would keep showing their old text after the
                    // checkbox toggles.
                    _setLayerProperties = value;
                    OnPropertyChanged("SetLayerProperties");
                    OnPropertyChanged("Color");
                    OnPropertyChanged("AutoCadLineType");
                    OnPropertyChanged("AutoCadLineStrength");
                }
            }

            public string Color
            {
                get 
                {
                    if(!_setLayerProperties)
                    {
                        return "";
                    }
                    // The getter returns the formatted color text, but the setter only takes the
                    // leading number back, so the two forms are not symmetric.
                    return DwgExportTranslationFilePenDialog.GetAutoCadColorNumberWithName(_colorNumber);
                }

                set
                {
                    // Only the token before the first space is parsed, so "12 xyz" stores 12.
                    // TryParse writes into the field even when it fails, leaving 0 there, and in
                    // that case no notification is raised.
                    if (int.TryParse(value.Split(' ')[0], out _colorNumber))
                    {
                        OnPropertyChanged("Color");
                    }
                }
            }

            public string AutoCadLineType
            {
                get 
                {
                    if (!_setLayerProperties)
                    {
                        return "";
                    }
                    return _autoCadLineType;
                }

                set
                {
                    _autoCadLineType = value;
                    OnPropertyChanged("AutoCadLineType");
                }
            }

            public string AutoCadLineStrength
            {
                get
                {
                    if(!_setLayerProperties)
                    {
                        return "";
                    }
                    // Two decimals, for example 0.5 gives "0.50". The strength selection list is
                    // formatted the same way, so this text can be matched against its entries.
                    return String.Format("{0:F2}", _autoCadLineStrength);
                }

                set
                {
                    // As with Color, a failed parse still overwrites the stored strength with 0
                    // and raises nothing.
                    if(double.TryParse(value, out this._autoCadLineStrength))
                    {
                        OnPropertyChanged("AutoCadLineStrength");
                    }
                }
            }

            #endregion Properties
            #region Events
            
            // Create the OnPropertyChanged method to raise the event
            private void OnPropertyChanged(string propertyName)
            {
                // The check lets property setters run before any grid has subscribed.
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            #endregion Events
            #region Constructors

            public Layer() 
            {
                _number = 0;
                _layerText = "";
                _export = false;
                _autoCadLayer = "";
                _setLayerProperties = false;
                // The parameterless constructor starts with color number -1, while the full
                // constructor never produces -1 for an empty color.
                _colorNumber = -1;
                _autoCadLineType = "";
                _autoCadLineStrength = 0;
            }

            public Layer(int number,
                string layerText, 
                bool export,
                string autoCadLayer, 
                bool setLayerProperties,
                string color,
                string lineTypeNumber,
                double lineStrength)
            {
                _number = number;
                _layerText = layerText;
                _export = export;
                _autoCadLayer = autoCadLayer;
                _setLayerProperties = setLayerProperties;
                // An empty color string becomes number 1. Any other text is converted by the pen
                // dialog's helper.
                _colorNumber = (color == string.Empty) ? 1 : DwgExportTranslationFilePenDialog.Pen.GetAutoCadColorNumberFormattedForDialog(color);
                _autoCadLineType = lineTypeNumber;
                _autoCadLineStrength = lineStrength;
            }
            #endregion
            #region OtherMethods

            /// <summary>
            /// This returns the raw number even when SetLayerProperties is false, which the Color
            /// getter would hide.
            /// </summary>
            public int GetColorNumber()
            {
                return _colorNumber;
            }

            public double GetLineStrength()
            {
                return _autoCadLineStrength;
            }

            public static SortableBindingList<Layer> MakeBindingList(IList<DxfExportSetting.TranslationFileLayer> layers, string defaultLineType)
            {
                SortableBindingList<Layer> returnValue = new SortableBindingList<Layer>();

                // Rows are added in input order, one per source layer.
                foreach(DxfExportSetting.TranslationFileLayer layer in layers)
                {
                    if(layer.LineType == string.Empty)
                    {
                        // The default is written into the source layer object itself, so the
                        // caller's list also loses its empty line types.
                        layer.LineType = defaultLineType;
                    }

                    returnValue.Add(new DwgExportTranslationFileLayerDialog.Layer(
                        layer.LayerNumber,
                        layer.LayerText,
                        layer.ExportToFile,
                        layer.AutoCadLayer,
                        layer.SetLayerProperties,
                        layer.Color,
                        layer.LineType,
                        layer.LineStrength));
                }
                return returnValue;
            }
            #endregion
        }
    }
}
