/*
 * Implements ISysfile, IAutoCad and IDrawStyleMapper with fixed in-memory data, so dialog code can
 * run without real sysfiles or a drawing program. The sysfile class ignores its arguments and
 * returns constants. The CAD class serves colors, line weights, line types and text styles from
 * arrays indexed by number, and its color dialog cycles through three extra colors using static
 * state shared by all instances. The pen mapper keeps two dictionaries in step, mapping at most
 * five pen numbers to weight/color pairs and reusing numbers in a round robin.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonUtil;
using Fensarex.StrakonUtil.Settings;
using NUnit.Framework;

namespace Fensarex.DialogsBase.Test
{
	public class DummySysfile : ISysfile
	{
		#region ISysfile Members

		/// <summary>
		/// Open returns true for any number. Close and PutInts do nothing, so values passed to
		/// PutInts are never returned by GetInts.
		/// </summary>
		public bool Open(int sysfileNumber, bool setSoftlock)
		{
			return true;
		}

		public void Close(int sysfileNumber, bool deleteSoftlock)
		{}

		public string GetFirstNamedChapter(int sysfileNumber)
		{
			return "chapter";
		}

		public int[] GetInts(int sysfileNumber, string chapter, string entryName)
		{
			return new int[] {3, 2, 3};
		}

		public void PutInts(int sysfileNumber, string chapter, string entryName, int[] ints)
		{}

		public double[] GetFloats(int sysfileNumber, string chapter, string entryName)
		{
			return new Double[] {3.1, 3.2, 3.3};
		}

		public string GetString(int sysfileNumber, string chapter, string entryName)
		{
			return "abc";
		}

		#endregion
	}

	public class DummyAutoCAD : IAutoCad
	{
		/// <summary>
		/// Static, so every instance shares it. It stays in 0..2 and selects which of the last
		/// three colors ShowColorDialog offers.
		/// </summary>
		private static int _nextColorReturnedFromDlg = 0;
		/// <summary>
		/// Each entry's array index equals its Number, so methods index this array directly by
		/// color number. Entries 0-8 are the standard colors counted by GetNumberOfStandardColors;
		/// entries 9-11 are reachable only through ShowColorDialog.
		/// </summary>
		private NamedColor[] _colors = new NamedColor[] {
			new NamedColor(Color.Black, "ByLayer", 0), 
			new NamedColor(Color.White, "ByBlock", 1),
			new NamedColor(Color.Red, "Red", 2), 
			new NamedColor(Color.Green, "Green", 3), 
			new NamedColor(Color.Blue, "Blue", 4), 
			new NamedColor(Color.Yellow, "Yellow", 5), 
			new NamedColor(Color.Magenta, "Magenta", 6), 
			new NamedColor(Color.Cyan, "Cyan", 7), 
			new NamedColor(Color.White, "White", 8),
			
			new NamedColor(Color.DarkBlue, "Dark Blue", 9), 
			new NamedColor(Color.LightGray, "Light Gray", 10), 
			new NamedColor(Color.Pink, "Pink", 11)}; 
		
		private static readonly int[] _lineWeights = new int[] {
			 0, 5, 9, 13, 15, 18, 20, 25, 30, 35, 40, 50, 53, 60, 70, 80, 90, 100, 106, 120, 140, 158, 200, 211}; 
		private string[] _textStyles = new string[] { "Standard", "Bold", "Italic" };
		/// <summary>
		/// Public and static, so a change affects every instance and is exactly what
		/// LineWeightsDisplayedInInch reports.
		/// </summary>
		public static bool _lineWeightsDisplayInInch = false;
		/// <summary>
		/// Index equals Number here too, so the line type lookups below index by line type number.
		/// </summary>
		private static NamedLineType[] _lineTypes = new NamedLineType[] {
			new NamedLineType("ByLayer", 0), 
			new NamedLineType("ByBlock", 1), 
			new NamedLineType("Continuous", 2),
			new NamedLineType("ACAD_ISO02W100", 3), 
			new NamedLineType("GAS_LINE", 4), 
			new NamedLineType("FENCELINE2", 5), 
			new NamedLineType("BATTING", 6)}; 
		
		#region IAutoCad Members

		public bool ShowColorDialog(ref int colorNumber)
		{
			// A colorNumber outside 0..11 throws IndexOutOfRangeException before any dialog is
			// shown.
			NamedColor current = this._colors[colorNumber];
			NamedColor next = _colors[9 + _nextColorReturnedFromDlg];
			// The counter advances even if the user cancels. Successive calls offer Dark Blue,
			// Light Gray, Pink, then wrap back to Dark Blue.
			_nextColorReturnedFromDlg = (_nextColorReturnedFromDlg +1) % 3;
			if(MessageBox.Show("Called with '" + current.Name + "'\nReturns '" + next.Name + "' if exited with OK.", 
			    "AutoCAD color dialog placeholder", MessageBoxButtons.OKCancel) == DialogResult.OK)
			{
				colorNumber = next.Number;
				return true;
			}
			else
				return false;			
		}

		public int GetNumberOfStandardColors()
		{
			return 9;
		}

		public int GetStandardColor(int index)
		{
			return index;
		}

		public void GetRgbOfColor(int colorNumber, out int red, out int green, out int blue)
		{
			Color c = this._colors[colorNumber].Color;
			red = c.R;
			green = c.G; 
			blue = c.B;
		}

		public string GetNameOfColor(int colorNumber)
		{
			return this._colors[colorNumber].Name;
		}

		public int GetNumberOfLineWeights()
		{
			return _lineWeights.Length;
		}

		public int GetLineWeight(int index)
		{
			return _lineWeights[index];
		}

		public int GetPixelHeightForLineWeight(int lineWeight)
		{
			// Scales linearly so that weight 211 maps to 13 pixels. For example, 35 gives
			// 35/211*13 ≈ 2.16, which truncates to 2. Weights up to 16 truncate to 0 and are
			// raised to 1.
			double size = (double)lineWeight/211.0D*13;
			return Math.Max(1, (int)size);
		}

		public int GetByLayerLineWeight()
		{
			return 35;
		}

		public int GetDefaultLineWeight()
		{
		    return 100;
		}

		public bool LineWeightsDisplayedInInch()
		{
			return _lineWeightsDisplayInInch;
		}

		public int GetNumberOfLineTypes()
		{
			return _lineTypes.Length;
		}

		public int GetLineType(int index)
		{
			return _lineTypes[index].Number;
		}

		public string GetImageForLineType(int lineTypeNumber)
		{
			string lineTypeName = _lineTypes[lineTypeNumber].Name;
			// For GAS_LINE this yields
			// TestDataDirectory\rebarsettings\strareinf_ltype_GAS_LINE.wmf. Whether the file
			// exists is not checked.
			return Config.TestDataDirectory + @"\rebarsettings" + @"\strareinf_ltype_" + lineTypeName + ".wmf";		}

		public string GetNameOfLineType(int lineTypeNumber)
		{
			return _lineTypes[lineTypeNumber].Name;
		}

		public int GetNumberOfTextStyles()
		{
			return _textStyles.Length;
		}

		public int GetTextStyle(int index)
		{
			return index;
		}

		public string GetNameOfTextStyle(int textStyleNumber)
		{
			return _textStyles[textStyleNumber];
		}

		#endregion
	}

	public class DummyDrawStyleMapper : IDrawStyleMapper
	{
		/// <summary>
		/// Used as a dictionary key. Equals and GetHashCode both compare weight and color, so two
		/// separately built pens with the same pair find the same entry.
		/// </summary>
		public class Pen
		{
			public Pen(int lineWeight, int colorNumber)
			{
				LineWeight = lineWeight;
				ColorNumber = colorNumber;
			}
			public int LineWeight;
			public int ColorNumber;

			public override bool Equals(object obj)
			{
				Pen op = (Pen)obj;
				return (this.ColorNumber == op.ColorNumber && this.LineWeight == op.LineWeight);
			}

			public override int GetHashCode()
			{
				return ColorNumber ^ LineWeight;
			}
		}

		/// <summary>
		/// The next pen number to assign. It wraps from 6 back to 1, so assigned numbers stay in
		/// 1..5.
		/// </summary>
		private int _nextPenNumber = 1;
		private Dictionary<int, Pen> _numToPen = new Dictionary<int, Pen>();
		private Dictionary<Pen, int> _penToNum = new Dictionary<Pen, int>();

		/// <summary>
		/// Fills all five slots with color-0 pens, leaving the counter at 6. The first new pair
		/// therefore takes pen 1 and evicts weight 18.
		/// </summary>
		public DummyDrawStyleMapper()
		{
			GetPenNumber(18, 0);
			GetPenNumber(25, 0);
			GetPenNumber(35, 0);
			GetPenNumber(50, 0);
			GetPenNumber(70, 0);
		}

		public int GetPenNumber(int lineWeight, int colorNumber)
		{
			Pen curPen = new Pen(lineWeight, colorNumber);
			// A pair that is already mapped returns its existing number and leaves the counter
			// unchanged.
			if (!_penToNum.ContainsKey(curPen))
			{
				if (_nextPenNumber > 5)
				{
					_nextPenNumber = 1;
				}
				// Removing the evicted pen's reverse entry keeps both dictionaries one-to-one.
				if (_numToPen.ContainsKey(_nextPenNumber))
				{
					_penToNum.Remove(_numToPen[_nextPenNumber]);
				}
				_penToNum[curPen] = _nextPenNumber;
				_numToPen[_nextPenNumber] = curPen;
				_nextPenNumber++;
			}
			return _penToNum[curPen];
		}

		public int GetLineWeight(int penNumber)
		{
			// A pen number that is not mapped, such as 0 or 6, throws KeyNotFoundException.
			return _numToPen[penNumber].LineWeight;
		}

		public int GetColorNumber(int penNumber)
		{
			return _numToPen[penNumber].ColorNumber;
		}
	}
}
