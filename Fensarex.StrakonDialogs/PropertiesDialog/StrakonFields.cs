/*
 * Property dialog fields bound to Strakon data: line type, pen, color, layer, rebar steel grade,
 * and several fields that only open Strakon dialogs. Each field keeps an int or string Value and
 * converts it to and from display text through GetValueToDisplay and SetFromDisplayedValue. Typed
 * input is checked by a nested validator, and pickers are opened through action descriptors or
 * ShowDialog overrides. Pen and layer fields can show text like "0.35 (3)" or "5 (Walls)"; both
 * the validators and the parsers read only the part before "(". The layer field keeps a LayerList
 * from Strakon that its validator reads too, and optional settings add placeholder layers to that
 * list.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using Fensarex.Util;
using Fensarex.StrakonUtil;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.DialogsBase;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class StrakonLineTypeField : TypedFieldWithFavoritesAndActions<int>
    {
        private static readonly Size ImageSize = new Size( 128, 13 );

        public StrakonLineTypeField(
            PropertiesCategory category,
            string label,
            string help,
            ActionDescriptor actionDescriptor = null )
            : base( category, label, help, actionDescriptor )
        {
            // A single static validator instance is shared by every line type field.
            Validator = LineTypeValidatorInstance;
            // The first action slot is replaced with the line type picker.
            ActionDescriptors[0] = new ActionDescriptor( IconId12X12.ShowPenSelection, new Action( ShowDialog ) );
        }

        public class LineTypeValidator : DoubleValidator
        {
            public override string Describe
            {
                get
                {
                    return "Checks whether the number is a line of an existing type";
                }
            }


            public override string Validate( string input )
            {
                // The base double check runs first, so double.Parse below only sees text that
                // passed it.
                string errorMsg = base.Validate( input );
                if (!string.IsNullOrEmpty( errorMsg ))
                    return errorMsg;
                double value = double.Parse( input );
                // The accepted range is 0 to Config.MaxStrakonLineType, both ends included.
                if (value < 0 || value > Config.MaxStrakonLineType)
                    return string.Format( Strings.ValueMustBeSmallAsOrEqual, Config.MaxStrakonLineType );
                return null;
            }
        }

        private static readonly LineTypeValidator LineTypeValidatorInstance = new LineTypeValidator();

        private void ShowDialog()
        {
            // If the dialog is cancelled, the previous number is assigned again; newLineType
            // starts at 0 and is filled through ref.
            int currentLineType = Value;
            int newLineType = 0;
            if ( Exports.ShowLineTypeSelectDialog( currentLineType, ref newLineType ) )
            {
                Value = newLineType;
            }
            else
            {
                Value = currentLineType;
            }
        }

        // -----------------------------------------------------------------------------
        public override object GetValueToDisplay()
        {
            // Explizites Ergebnis als string, da sonst die 0 als Standardwert nicht dargestellt wird
            return Value.ToString();
        }


        public override void SetFromDisplayedValue( object value )
        {
            // Unparsable text, or a value that isn't a string, leaves lineType at 0, and 0 is
            // stored.
            int.TryParse( value as string, out var lineType );
            Value = lineType;
        }


        // -----------------------------------------------------------------------------
        // IFieldWithFavorites
        protected override void SetFieldValueByActiveFavorit()
        {
            // The favorite has to be a string option holding a whole number; int.Parse throws on
            // any other text, and a favorite of another type gives null here.
            var favorit = ((IFieldWithFavorites)this).ActiveFavorit as ListFieldOption<string>;
            string value = favorit.Value;
            Value = int.Parse( value );
        }

    }


    public class StrakonRebarSteelGradeField : ListField<int>
    {
        public StrakonRebarSteelGradeField(
            PropertiesCategory category,
            string label,
            string help )
            : base( category, label, help, null )
        {
        }

        protected override ListFieldOptions<int> CreateOptions()
        {
            var fo = new ListFieldOptions<int>();
            // Each steel grade is paired with its 1-based position, so the third grade Strakon
            // lists gets the value 3.
            var grades = RebarAdmin.GetSteelGrades().ToArray();
            for (int i = 0; i < grades.Length; i++)
            {
                fo.Add( grades[i], null, i + 1 );
            }
            return fo;
        }
    }


    public class StrakonPenField : TypedFieldWithFavoritesAndActions<int>, IFieldWithOptionalDisplayedValue
    {
        /// <summary>
        /// 1 shows "weight (pen)"; any other value shows the weight alone; the constructor sets 1.
        /// </summary>
        int _displayedValueOption;

        public StrakonPenField(
            PropertiesCategory category,
            string label,
            string help,
            ActionDescriptor actionDescriptor = null
            )
            : base( category, label, help, actionDescriptor )
        {
            Validator = PenValidatorInstance;
            ActionDescriptors[0] = new ActionDescriptor( IconId12X12.ShowPenSelection, new Action( ShowDialog ) );
            DisplayedValueOption = 1;
        }

        public class PenValidator : DoubleValidator
        {
            public override string Describe
            {
                get
                {
                    return "Checks whether the number is a line weight of an existing pen";
                }
            }


            public override string Validate( string input )
            {
                // Only the text before the first "(" is checked, so "0.35 (3)" is validated as the
                // line weight 0.35, not as the pen number.
                string inputNumberOnly = input.Split('(')[0];
                string errorMsg = base.Validate( inputNumberOnly );
                if (!string.IsNullOrEmpty( errorMsg ))
                    return errorMsg;
                double value = double.Parse( inputNumberOnly );
                // The input is valid only if Strakon finds a pen with that weight; the pen number
                // itself is discarded here.
                if (StrakonPenField.GetPenOfLineWeight( value, out _ ) == false)
                    return string.Format( Strings.NoPenWithThisWidth, value );
                return null;
            }
        }

        private static readonly PenValidator PenValidatorInstance = new PenValidator();

        private void ShowDialog()
        {
            int currentPen = Value;
            // Value changes only when the pen dialog returns true.
            if ( Strakon.ShowPenDialog( ref currentPen ) )
            {
                Value = currentPen;
            }
        }

        public int DisplayedValueOption
        {
            get
            {
                return _displayedValueOption;
            }

            set
            {
                _displayedValueOption = value;
            }
        }

        // -----------------------------------------------------------------------------
        // IFieldWithOptionalDisplayedValue
        public override object GetValueToDisplay()
        {
            // Both options read the line weight from Strakon on every call.
            if (_displayedValueOption == 1)
            {
                return GetValueToDisplayWithOption1();
            }
            else
            {
                return GetValueToDisplayWithOption2();
            }
        }

        private string GetValueToDisplayWithOption1()
        {
            // Example: pen 3 with weight 0.35 shows "0.35 (3)"; if Strakon can't give a weight,
            // the text "-1.0" is shown.
            if (GetLineWeightOfPen( Value, out double lineWeight ))
            {
                return lineWeight.ToString( "0.00" ) + " (" + Value.ToString() + ")";
            }
            else
                return "-1.0";
        }

        private string GetValueToDisplayWithOption2()
        {
            if (GetLineWeightOfPen( Value, out double lineWeight ))
            {
                return lineWeight.ToString( "0.00" );
            }
            else
                return "-1.0";
        }

        public override void SetFromDisplayedValue( object value )
        {
            // The weight before "(" is parsed; failure leaves 0. Value changes only if Strakon
            // finds a pen for that weight, otherwise the old pen stays.
            double.TryParse( (value as string)?.Split( '(' )[0], out double lineWeight );
            if (GetPenOfLineWeight( lineWeight, out int pen ))
                Value = pen;
        }


        // -----------------------------------------------------------------------------
        private static bool GetLineWeightOfPen( int penNumber, out double lineWeight )
        {
            var success = Strakon.GetLineWeightOfPen( penNumber, out lineWeight );
            if (success)
            {
                // Rounding to two decimals keeps the shown weight and the "0.00" format in step.
                lineWeight = Math.Round( lineWeight, 2 );
            }
            return success;
        }

        private static bool GetPenOfLineWeight( double lineWeight, out int penNumber )
        {
            // A local copy is passed by ref, so any change Strakon makes to it stays inside this
            // method.
            double weight = lineWeight;
            penNumber = 0;
            return Strakon.GetPenOfLineWeight( ref weight, out penNumber );
        }


        // -----------------------------------------------------------------------------
        // IFieldWithFavorites
        protected override void SetFieldValueByActiveFavorit()
        {
            var favorit = ((IFieldWithFavorites)this).ActiveFavorit as ListFieldOption<string>;
            string value = favorit.Value;
            Value = int.Parse( value );
        }

    }

    public class StrakonColorField : DialogField<int>
    {
        public StrakonColorField( PropertiesCategory category, string label, string help )
            : base( category, label, help )
        {
        }

        public override void ShowDialog()
        {
            int currentColor = Value;
            // Value is replaced only when the color dialog reports success.
            if ( Exports.ShowColorDialog( ref currentColor ) )
            {
                Value = currentColor;
            }
        }
    }


    public class StrakonReinforcementTextField : DialogField<string>
    {
        private readonly ReinforcementTextKind _textKind;

        public StrakonReinforcementTextField( PropertiesCategory category, string label, string help, ReinforcementTextKind kind )
            : base( category, label, help )
        {
            _textKind = kind;
        }

        public override object GetValueToDisplay()
        {
            // The row shows Strakon's text for this kind and value, not the stored string itself.
            return Strakon.GetReinforcementText( _textKind.ToString(), Value );
        }

        public override void ShowDialog()
        {
            using (new SwitchToOldStrakonDialog())
            {
                // Only the Changed flag is set on success; Value itself is not updated here.
                if (Strakon.ShowRebarTextDialog( _textKind.ToString() ))
                    Changed = true;
            }
        }
    }


    public class StrakonSupporterTextField : DialogField<string>
    {
        public StrakonSupporterTextField( PropertiesCategory category, string label, string help )
            : base( category, label, help )
        {
        }

        public override object GetValueToDisplay()
        {
            // A fixed "..." is shown; the dialog edits settings that live outside this field.
            return "...";
        }

        public override void ShowDialog()
        {
            using (new SwitchToOldStrakonDialog())
            {
                // Always opens with the CountView kind, and the dialog's result is ignored.
                Strakon.ShowSupporterTextDialog( ReinforcementTextKind.CountView.ToString() );
            }
        }
    }

    public class StrakonMeasurementTextField : DialogField<string>
    {
        public StrakonMeasurementTextField( PropertiesCategory category, string label, string help )
            : base( category, label, help )
        {
        }

        public override object GetValueToDisplay()
        {
            return "...";
        }

        public override void ShowDialog()
        {
            Exports.ShowDimensionsSettingsDialog( 2 ); // 2 => tabpage "Maß-Text"
        }
    }

    public class StrakonMeshDefinitionSetField : DialogField<string>
    {
        public StrakonMeshDefinitionSetField( PropertiesCategory category, string label, string help )
            : base( category, label, help )
        {
        }

        public override void ShowDialog()
        {
            using (new SwitchToOldStrakonDialog())
            {
                // The set name is read back from Strakon only after the dialog confirms.
                if (Strakon.ShowMeshDefinitionSetDialog())
                {
                    Value = Strakon.GetMeshDefinitionSet();
                }
            }
        }
    }


    public class StrakonLayerField : TypedFieldWithFavoritesAndActions<int>, IFieldWithOptionalDisplayedValue
    {
        private bool _additionalAllowed = false; //zusätzliche nicht existierende Layer erlauben?
        /// <summary>
        /// The same LayerList object is read by LayerValidator and grows when placeholder layers
        /// are added.
        /// </summary>
        protected LayerList _layers;
        int _displayedValueOption;

        public StrakonLayerField( PropertiesCategory category, string label, string help,
            ActionDescriptor actionDescriptor = null)
            : base( category, label, help, actionDescriptor )
        {
            // The whole descriptor array is replaced with one layer picker, dropping any
            // descriptor passed in.
            ActionDescriptors =
                new ActionDescriptor[]
                {
                    new ActionDescriptor( IconId12X12.ShowPenSelection, new EventHandler( LayerFromDialog ) )
                };
            _layers = Strakon.GetLayerList(); // berücksichtigt aktuelle LayerSet
            Validator = new LayerValidator( _layers );
            DisplayedValueOption = 1;
        }

        public int DisplayedValueOption
        {
            get
            {
                return _displayedValueOption;
            }

            set
            {
                _displayedValueOption = value;
            }
        }

        // -----------------------------------------------------------------------------
        // IFieldWithOptionalDisplayedValue
        public override object GetValueToDisplay()
        {
            if( _displayedValueOption == 1 )
            {
                return GetValueToDisplayWithOption1();
            }
            else
            {
                return GetValueToDisplayWithOption2();
            }
        }

        private string GetValueToDisplayWithOption1()
        {
            var selected = Value;
            // A number not found in the list gives index -1, which displays as "?".
            var index = LayerNumberToIndex( selected );

            if (index < 0 || index >= _layers.Items.Count)
                return "?";

            // Example: layer 5 named "Walls" shows "5 (Walls)".
            return _layers.Items[index].Number.ToString() + " (" + _layers.Items[index].Text + ")";
        }

        private string GetValueToDisplayWithOption2()
        {
            var selected = Value;
            var index = LayerNumberToIndex( selected );

            if (index < 0 || index >= _layers.Items.Count)
                return "?";

            return _layers.Items[index].Number.ToString();
        }
        private int LayerNumberToIndex( int selected )
        {
            // Starts at -1, so a number not in the list maps to no entry; if a number
            // appears more than once, the last match wins.
            int index = -1;
            foreach( Layer layer in _layers.Items )
            {
                if( selected == layer.Number )
                    index = _layers.Items.IndexOf( layer );
            }
            return index;
        }

        public override void SetFromDisplayedValue( object value )
        {
            int.TryParse( (value as string)?.Split( '(' )[0], out var number );
            // Only the number before "(" is parsed, so "5 (Walls)" becomes 5; other text becomes 0.
            base.SetFromDisplayedValue( number );
        }

        public void LayerFromDialog( object sender, EventArgs ea )
        {
            // The result of the dialog isn't checked; the number it leaves is always written back
            // through the Value setter below.
            var value = Value;
            Exports.ShowLayerSelectionDialog( Strings.LayerTitle, _layers, ref value );
            Value = value;
        }

        // -----------------------------------------------------------------------------
        // IFieldWithFavorites
        protected override void SetFieldValueByActiveFavorit()
        {
            // Same rule as the other favorites: the option must hold numeric text.
            var favorit = ((IFieldWithFavorites)this).ActiveFavorit as ListFieldOption<string>;
            string value = favorit.Value;
            Value = int.Parse( value );
        }

        public StrakonLayerField WithLayerListForSet( string layerSetName )
        {
            // The ref call can hand back another LayerList, so the validator is rebuilt to check
            // the new list; returns this for chaining.
            Strakon.GetLayerListForSet( layerSetName, ref _layers );
            Validator = new LayerValidator( _layers );
            return this;
        }

        /// <summary>
        /// Hides the base property with new, so this setter runs only for calls made through a
        /// StrakonLayerField reference.
        /// </summary>
        new public int Value
        {
            get
            {
                return base.Value;
            }
            set
            {
                // With additional layers allowed, an unknown number gets a placeholder entry
                // before it is stored.
                if (_additionalAllowed)
                    AddLayerNumber(value);
                base.Value = value;
            }
        }


        private void AddLayerNumber(int number)
        {
            // The walk stops at the first larger number or at the last entry and appends at the
            // end, e.g. for 1, 4, 9 and number 5 the list becomes 1, 4, 9, 5; an empty list gets
            // nothing. The loop ends right after Items is swapped for the new list.
            int index = 0;
            foreach (Layer layer in _layers.Items)
            {
                if (layer.Number == number)
                    return;
                if (layer.Number > number || index == _layers.Items.Count - 1)
                {
                    var newLayer = new Layer();
                    newLayer.Number = number;
                    newLayer.Text = Strings.LayerNotInActualPlan;
                    var layersList = _layers.Items.ToList();
                    layersList.Add(newLayer);
                    _layers.Items = layersList;
                    break;
                }
                index++;
            }
        }

        public StrakonLayerField ShowAllPossibleLayers()
        {
            if (_additionalAllowed)
            {
                // Runs only if AdditionalAllowed was called earlier in the chain; numbers 0 to 999
                // match the validator's range.
                for (int number = 0; number < 1000; number++)
                {
                    foreach (Layer layer in _layers.Items)
                    {
                        if (layer.Number == number)
                            break;
                        if (layer.Number > number || number == _layers.Items.Count)
                        {
                            var newLayer = new Layer();
                            newLayer.Number = number;
                            newLayer.Text = Strings.LayerNotInActualPlan;
                            var layersList = _layers.Items.ToList();
                            layersList.Add(newLayer);
                            _layers.Items = layersList;
                            break;
                        }
                    }
                }
                // Sorting by number places the appended placeholders in order.
                _layers.Items = _layers.Items.OrderBy(l => l.Number).ToList();
            }
            return this;
        }

        public StrakonLayerField AdditionalAllowed( bool allowed = true )
        {
            // Read by the Value setter and by ShowAllPossibleLayers.
            _additionalAllowed = allowed;
            return this;
        }

        public class LayerValidator : Validator
        {
            protected LayerList _layers;

            public LayerValidator( LayerList layers )
            {
                _layers = layers;
            }

            public override bool KeyPressAllowed( char key, string input, int selectionStart, int selectionLength )
            {
                // Only the digits '0' to '9' pass; every other character, control characters
                // included, returns false.
                return (key < '0') ? false : (key > '9') ? false : true;
            }

            public override string Validate( string input )
            {
                string inputNumberOnly = input;
                int bracketIndex = input.IndexOf( '(' );
                // A "(" at position 0 is not stripped, so "(5)" fails to parse.
                if (bracketIndex > 0)
                    inputNumberOnly = input.Substring( 0, bracketIndex );
                // The number must lie between 0 and 999 and then also exist in the current list.
                if( int.TryParse( inputNumberOnly, out var value )
                    && value >= 0 && value <= 999)
                {
                    if( _layers.Items.Exists( x => x.Number == value ) )
                        return null;
                    else
                        return string.Format( Strings.NoLayerWithThisNumber, value );
                }
                return string.Format( Strings.LayerValueInvalid, input );
            }

            protected override bool VerifyIntern( ref string input, string defaultValue )
            {
                return false;
            }

            public override string Describe
            {
                get
                {
                    return string.Format( Strings.ValidatorDescribe_Layer );
                }
            }
        }
    }
}
