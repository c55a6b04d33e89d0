/*
 * Holds one row of multiline settings for grid binding, with conversions to and from the caller's
 * parallel lists. MakeList turns the lists into numbered rows in a BindingList, and
 * GetMultiLineDataFromList flattens edited rows back into lists. Distances are stored in
 * centimetres. WholeDistance and Distance convert through StrakonUnit on every read and write,
 * while the Cm properties expose the stored values.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Fensarex.StrakonInterfaces;

namespace Fensarex.StrakonDialogs

{
    public class MultiLineData
    {
        private int _number;
        private Image _image;
        private int _linetype;
        private int _pen;

        private double _wholeDistanceCm;
        private double _distanceCm;
        private bool _referenceLine;
        private double _penWidth;
        private string _penView;

        public double WholeDistanceCm { get => _wholeDistanceCm; set => _wholeDistanceCm = value; }
        public double DistanceCm { get => _distanceCm; set => _distanceCm = value; }

        public string PenView
        {
            get
            {
                // Rebuilt on each read from PenWidth and the pen number, e.g. pen 3 of width 0.35
                // reads "0.35 (3)", the width at two decimals.
                _penView = $"{PenWidth:F2} ({_pen})";
                return _penView;
            }
            set
            {
                _penView = value;
            }
        }

        public int Number { get => _number; set => _number = value; }
        /// <summary>
        /// The picture is looked up from Linetype on each read.
        /// </summary>
        public Image Image { get => StrakonLinetypeImages.GetLinetypeImage(_linetype); set => _image = value; }
        public int Linetype { get => _linetype; set => _linetype = value; }
        public int Pen { get => _pen; set => _pen = value; }
        public double PenWidth
        {
            get
            {
                // Queried from Strakon on each read, so a changed Pen shows its own width.
                Services.Strakon.GetLineWeightOfPen(Pen, out _penWidth);
                return _penWidth;
            }
        }

        /// <summary>
        /// A value written here is converted back to centimetres before it is stored.
        /// </summary>
        public double WholeDistance { get => Fensarex.StrakonUtil.StrakonUnit.ConvertAndRoundLength(_wholeDistanceCm); set => _wholeDistanceCm = Fensarex.StrakonUtil.StrakonUnit.RoundAndConvertLengthTo(value); }
        public double Distance { get => Fensarex.StrakonUtil.StrakonUnit.ConvertAndRoundLength(_distanceCm); set => _distanceCm = Fensarex.StrakonUtil.StrakonUnit.RoundAndConvertLengthTo(value); }

        public bool ReferenceLine { get => _referenceLine; set => _referenceLine = value; }



        public MultiLineData()
        {
            _number = 0;
            _linetype = 1;
            _pen = 1;
            Services.Strakon.GetLineWeightOfPen(_pen, out _penWidth);
            _wholeDistanceCm = 0f;
            _distanceCm = 0f;
            _referenceLine = false;
        }

        public MultiLineData(int number, int linetype, int pen, double wholeDistance, double distance, bool referenceLine)
        {
            _number = number;
            _linetype = linetype;
            _pen = pen;
            Services.Strakon.GetLineWeightOfPen(pen, out _penWidth);
            _wholeDistanceCm = wholeDistance;
            _distanceCm = distance;
            _referenceLine = referenceLine;

        }
        /// <summary>
        /// Number is position plus one. The count comes from linetype, so every other list needs at
        /// least as many entries or indexing throws ArgumentOutOfRangeException.
        /// </summary>
        static public BindingList<MultiLineData> MakeList(List<int> linetype, List<int> pen, List<double> wholeDistance, List<double> distance, List<bool> referenceLine)
        {
            BindingList<MultiLineData> mLDList = new BindingList<MultiLineData>();
            // AllowNew lets a bound grid add rows, which are built by the parameterless
            // constructor: line type 1, pen 1, zero distances.
            mLDList.AllowNew = true;
            mLDList.AllowRemove = true;
            mLDList.AllowEdit = true;
            int len = linetype.Count;
            for (int i = 0; i < len; i++)
            {
                mLDList.Add(new MultiLineData(i + 1, linetype[i], pen[i], wholeDistance[i], distance[i], referenceLine[i]));
            }
            return mLDList;
        }

        public static void GetMultiLineDataFromList(BindingList<MultiLineData> multiLineList, List<int> linetypes, List<int> pens, List<double> wholeDistances, List<double> distances, List<bool> referenceLine)
        {
            // The output lists are cleared first, so each ends up as long as multiLineList and in
            // row order; Number is not written back.
            linetypes.Clear();
            pens.Clear();
            wholeDistances.Clear();
            distances.Clear();
            referenceLine.Clear();
            int len = multiLineList.Count;
            for (int i = 0; i < len; i++)
            {
                linetypes.Add(multiLineList[i].Linetype);
                pens.Add(multiLineList[i].Pen);
                // The Cm properties are copied, so the caller receives centimetres, not converted
                // units.
                wholeDistances.Add(multiLineList[i].WholeDistanceCm);
                distances.Add(multiLineList[i].DistanceCm);
                referenceLine.Add(multiLineList[i].ReferenceLine);
            }
        }
    }
}
