/*
 * Holds one entry per line type number for a dialog: a parameter count, three numeric parameters
 * and, for text line types, a text, a text height and a text line type. MakeList builds the
 * entries for numbers 1 through Config.MaxStrakonLineType from parallel arrays, and
 * GetLineTypeDataFromList writes them back into arrays in the same order. Text data is copied in
 * through the constructor and rebuilt on output by GetTextParameter.
 */
using System.Collections.Generic;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonUtil;
using System.Drawing;

namespace Fensarex.StrakonDialogs
{
	public class LinetypeData
	{
		private int _number;
		public int Number
		{
			get
			{
				return _number;
			}
			set
			{
				_number = value;
			}
		}

		private int _noOfParameters;
		public int NoOfParameters
		{
			get
			{
				return _noOfParameters;
			}
			set
			{
				_noOfParameters = value;
			}
		}
		
		private double _parameter1;
		public double Parameter1
		{
			get
			{
				return _parameter1;
			}
			set
			{
				_parameter1 = value;
			}
		}
		
		private double _parameter2;
		public double Parameter2
		{
			get
			{
				return _parameter2;
			}
			set
			{
				_parameter2 = value;
			}
		}
		
		private double _parameter3;

		/// <summary>
		/// These line type numbers make Parameter3 read and write the text height instead of
		/// _parameter3.
		/// </summary>
		private static List<int> _linetypesWithText = new List<int> { 30, 31, 32, 33, 34, 35, 36, 37, 38, 39 };

		private string _text = "";

		private int _textLinetype = 1;
		private double _textHeight;

		/// <summary>
		/// For a number in _linetypesWithText, such as 32, both accessors go to _textHeight, so
		/// Parameter3 and TextHeight return the same value and _parameter3 is left untouched.
		/// </summary>
		public double Parameter3
		{
			get
			{
				if (IsLinetypeWithText(_number))
					return _textHeight;
				return _parameter3;
			}
			set
			{
				if (IsLinetypeWithText(_number))
					_textHeight = value;
				else
					_parameter3 = value;
			}
		}

		public string Text
		{
			get { return _text; }
			set { _text = value; }
		}

		public int TextLinetype
		{
			get { return _textLinetype; }
			set { _textLinetype = value; }
		}

		public double TextHeight
		{
			get { return _textHeight; }
			set { _textHeight = value; }
		}

		/// <summary>
		/// A new LinetypeWithTextData is built on each read and passed for every number, text line
		/// type or not.
		/// </summary>
		public Image Image => StrakonLinetypeImages.GetLinetypeImage(_number,GetTextParameter(this));

		public LinetypeData(int number, int noOfParameters, double parameter1, double parameter2, double parameter3, LinetypeWithTextData extTextdata)
		{
			_number = number;
			_noOfParameters = noOfParameters;
			_parameter1 = parameter1;
			_parameter2 = parameter2;
			_parameter3 = parameter3;
			// With null text data the text stays empty, the height 0 and the text line type 1.
			if (extTextdata != null)
			{
				_text = extTextdata.Text;
				_textHeight = extTextdata.Height;
				_textLinetype = extTextdata.Linetype;
			}
		}

		public static bool IsLinetypeWithText(int ltypeNumber)
		{
			return _linetypesWithText.Contains(ltypeNumber);
		}

		/// <summary>
		/// Arrays are indexed by number minus one and need at least Config.MaxStrakonLineType
		/// entries; a text line type i reads extDatas[i - 30], so number 32 takes entry 2.
		/// </summary>
		public static IList<LinetypeData> MakeList(int[] noOfParameters, double[] p1, double[] p2, double[] p3, IList<LinetypeWithTextData> extDatas)
		{
			List<LinetypeData> ret = new List<LinetypeData>();
			for(int i=1; i<=Config.MaxStrakonLineType; i++)
			{
				LinetypeWithTextData extdata;

				if (StrakonLinetypeImages.IsLinetypeWithText(i))
					extdata = extDatas[i - 30];
				else
					extdata = null;

				ret.Add(new LinetypeData(i, noOfParameters[i - 1], p1[i - 1], p2[i - 1], p3[i - 1], extdata));
			}
			return ret;
		}

		public static IList<LinetypeData> MakeList(IList<LinetypeWithTextData> extDatas)
		{
			List<LinetypeData> ret = new List<LinetypeData>();
			for(int i=1; i<=Config.MaxStrakonLineType; i++)
			{
				LinetypeWithTextData extdata;
				if (StrakonLinetypeImages.IsLinetypeWithText(i))
					extdata = extDatas[i - 30];
				else
					extdata = null;
				ret.Add(new LinetypeData(i, 0, 0, 0, 0, extdata));
			}

			return ret;
		}

		public static void GetParametersFromLineTypeData(LinetypeData ltypeData, out double p1, out double p2, out double p3, out LinetypeWithTextData data )
		{
			p1 = ltypeData.Parameter1;
			p2 = ltypeData.Parameter2;
			p3 = ltypeData.Parameter3;
			if (StrakonLinetypeImages.IsLinetypeWithText(ltypeData.Number))
				data = GetTextParameter(ltypeData);
			else
				data = null;
		}

		private static LinetypeWithTextData GetTextParameter(LinetypeData ltypList)
		{
			LinetypeWithTextData data = new LinetypeWithTextData();
			data.Text = ltypList.Text;
			data.Height = ltypList.TextHeight;
			data.Linetype = ltypList.TextLinetype;
			return data;
		}

		/// <summary>
		/// Entry i, which holds number i + 1, fills index i of p1, p2 and p3; each text line type
		/// appends one record to datas in ascending order, so existing items in datas are kept.
		/// </summary>
		public static void GetLineTypeDataFromList(IList<LinetypeData> ltypList, ref double[] p1, ref double[] p2, ref double[] p3, IList<LinetypeWithTextData> datas)
		{
			LinetypeWithTextData data;
			for(int i=0; i<Config.MaxStrakonLineType; i++)
			{
				GetParametersFromLineTypeData(ltypList[i], out p1[i], out p2[i], out p3[i], out data);
				if (IsLinetypeWithText(i + 1))
					datas.Add(data);
			}
		}
	}
}
