/*
 * Builds a text line out of several sub-elements, keeping Width as the sum of the element widths
 * and taking Height and the font metrics inherited from RtfTextLine from the tallest element.
 * Elements get a back-reference to the line when added and lose it when removed or cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace Fensarex.StrakonUtil
{
	public class RtfMultiElementLine : RtfTextLine
	{
		private List<RtfTextSubElement> _texts;
		public int Index { get; private set; }

		#region Subcontrol Properties
		public int LeftIndent { get; set; }

		public float Width { get; private set; }
		#endregion

		public RtfMultiElementLine(int index)
		{
			Index = index;
			_texts = new List<RtfTextSubElement>();
		}

		#region Modify the content of the line
		/// <summary>
		/// Adds another text line to the end of the line
		/// </summary>
		/// <param name="text"></param>
		public void AddText(RtfTextSubElement text)
		{
			_texts.Add(text);
			text.Line = this;
			// Width relies on text.Size staying the same until the element is removed, since
			// RemoveText subtracts it again.
			Width += text.Size.Width;
			// Only a strictly taller element replaces the metrics; on equal height the earlier
			// element's font stays.
			if (Height < text.LocalLine.Height)
			{
				Height = text.LocalLine.Height;
				UpdateParameters(text.Font);
			}
		}

		public void RemoveText(RtfTextSubElement text)
		{
			if (!_texts.Remove(text))
			{
				//text was not in the line
				return;
			}
			text.Line = null;
			Width -= text.Size.Width;

			//find line with max height
			Height = 0;
			// Scans the remaining elements for the tallest, the first of equal heights winning. If
			// none remain, Height is 0 but the other metrics keep their last values until Clear.
			int tindex = -1;
			for (int i = 0; i < _texts.Count; i++)
			{
				if (_texts[i].LocalLine.Height > Height)
				{
					tindex = i;
					Height = _texts[i].LocalLine.Height;
				}
			}
			if (tindex >= 0)
			{
				UpdateParameters(_texts[tindex].Font);
			}
		}

		public void Clear()
		{
			Height = 0;
			CellAscent = 0;
			CellDescent = 0;
			LineSpacing = 0;
			EmHeight = 0;
			CellAscentPix = 0;
			CellDescentPix = 0;
			LineSpacingPix = 0;
			EmHeightPix = 0;
			BaseLine = 0;
			Width = 0;

			foreach (RtfTextSubElement txt in _texts)
			{
				txt.Line = null;
			}
			_texts.Clear();
		}
		#endregion

		/// <summary>
		/// Returns a new array each time, so changing it doesn't change the line.
		/// </summary>
		public RtfTextSubElement[] Texts { get {return _texts.ToArray(); }}
	}
}
