/*
 * Measures how much space text takes when laid out by a hidden RichTextBox, converting between
 * millimetres and pixels with the DPI read from that box when it is created. One shared instance,
 * created on first access, holds the box and the last measured content size. The ContentsResized
 * handler writes that size, and it is subscribed only while new content is loaded, so each
 * measuring method reads the value its own load produced. CalculateContentSize lays the text out
 * at a proposed width and returns the wrapped height. MeasureRtfText turns wrapping off, splits
 * each line into runs of equal font and color, and takes the widest line. GetCharacterPositions
 * uses RtfAnalyzer to place every character in pixels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonInterfaces;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.DialogsBase.Controls
{
	public class ContentSizeCalculator
	{
		/// <summary>
		/// Shared by every measurement: Width, Height and content change on each call, and
		/// MeasureRtfText puts WordWrap back to what it was before returning.
		/// </summary>
		RichTextBox _richTextBox;

		/// <summary>
		/// Set only by _richTextBox_ContentsResized, so they keep the previous measurement until
		/// that handler runs again.
		/// </summary>
		float _contentWidthMm;
		float _contentHeightMm;
		int _contentWidthPx;
		int _contentHeightPx;

		/// <summary>
		/// Read once in the constructor and used for every millimetre to pixel conversion.
		/// </summary>
		float _dpiX;
		float _dpiY;

		private static ContentSizeCalculator instance;
		private ContentSizeCalculator()
		{
			_richTextBox = new RichTextBox();
			_richTextBox.ScrollBars = RichTextBoxScrollBars.None;
			_richTextBox.WordWrap = true;
			_richTextBox.BorderStyle = BorderStyle.None;

			// Reading Handle creates the box's window, which Graphics.FromHwnd needs to report the
			// screen DPI.
			Graphics g = Graphics.FromHwnd(_richTextBox.Handle);
			_dpiX = g.DpiX;
			_dpiY = g.DpiY;
		}

		void _richTextBox_ContentsResized(object sender, ContentsResizedEventArgs e)
		{
			_contentWidthPx = e.NewRectangle.Width;
			_contentHeightPx = e.NewRectangle.Height;
			// Pixels to millimetres: at 96 DPI, 96 px * 25.4 / 96 = 25.4 mm.
			_contentWidthMm = (float)(_contentWidthPx * 25.4 / _dpiX);
			_contentHeightMm = (float)(_contentHeightPx * 25.4 / _dpiY);
		}


		/// <summary>
		/// Created lazily on first access, with no locking.
		/// </summary>
		public static ContentSizeCalculator Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new ContentSizeCalculator();
				}

				return instance;
			}
		}

		/// <summary>
		/// proposedWidth (mm) sets the box width and is left unchanged; proposedHeight comes back
		/// as the measured height in mm. The text loaded is cur.Data as filled by
		/// Strakon.RtfExpand, not rtf.Data.
		/// </summary>
		public void CalculateContentSize(TextData rtf, ref float proposedWidth,ref float proposedHeight)
		{
			double w = (double)proposedWidth;
			double h = (double)proposedHeight;
			TextData last = new TextData() { Type = 1, Data = rtf.Data };
			TextData cur = new TextData() { Type = 1, Data = "" };
			
			Strakon.RtfExpand(out w, out h, ref last, ref cur);
			// Millimetres to pixels: 50 mm at 96 DPI gives 50 * 96 / 25.4 = 188.97, truncated to
			// 188 px.
			_richTextBox.Width = (int)(proposedWidth * _dpiX / 25.4);
			_richTextBox.Height = (int)(proposedHeight * _dpiY / 25.4);

			_richTextBox.Clear();
			// Type 1 loads the expanded data as RTF; any other type appends it as plain text.
			if (rtf.Type == 1)
			{
				// Subscribed only around the assignment, so the recorded size belongs to this
				// content.
				_richTextBox.ContentsResized += _richTextBox_ContentsResized;
				_richTextBox.Rtf = cur.Data;
				_richTextBox.ContentsResized -= _richTextBox_ContentsResized;
			}
			else
			{
				_richTextBox.Clear();
				_richTextBox.ContentsResized += _richTextBox_ContentsResized;
				_richTextBox.AppendText(cur.Data);
				_richTextBox.ContentsResized -= _richTextBox_ContentsResized;
			}
			RtfEditorUtilities.RaiseContentsResizedOnMono(_richTextBox, _richTextBox_ContentsResized);

			// When the recorded height is infinite, the box's own height converted to mm is used
			// instead.
			proposedHeight = float.IsInfinity(_contentHeightMm) ? (float)(_richTextBox.Height * 25.4 / _dpiY) : _contentHeightMm;
		}

		public void MeasureContent(TextData rtf, out float contentWidth, out float contentHeight)
		{
			MeasureRtfText(rtf.Data, out contentWidth, out contentHeight);
		}

		/// <summary>
		/// width and height are in mm and are laid out at a fixed 96 DPI; the resulting points are
		/// then scaled to dpiX and dpiY.
		/// </summary>
		public void GetCharacterPositions(TextData rtf, double width, double height, float dpiX, float dpiY, ref Point[] charPositions)
		{
			Fensarex.StrakonUtil.RtfAnalyzer analyzer = new Fensarex.StrakonUtil.RtfAnalyzer();

			int rasterDpi = 96;
			// For example, 100 mm gives 100 * 96 / 25.4 = 377.95, truncated to 377 px.
			int w = (int)((width * rasterDpi) / 25.4);
			int h = (int)((height * rasterDpi) / 25.4);

            // With the profile value "0", which is also the default, the layout area is shrunk by
            // 1.2, so 377 px becomes 314; any other value keeps the full size.
            float realFontSizeRatio = Profile.GetValue("L____VAL", "RTFText_exact_contentsize_hpgl", "0") == "0" ? 1.2f : 1f;

			w = (int)(w / realFontSizeRatio);
			h = (int)(h / realFontSizeRatio);

			// analyze text
			Control control = new Control();
			Graphics graphics = Graphics.FromHwnd(control.Handle);
			analyzer.PerformAnalysisRtfText(rtf.Data, w, h, 0, graphics);

			List<Point> points = new List<Point>();
			int lineIdx = -1;
			int paragraphIdx = -1;
			PointF firstPoint = PointF.Empty;
			float prevXS = 0;
			float prevYS = 0;
			float prevWidth = 0;
			float prevHeight = 0;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			// analyze results
			Fensarex.StrakonUtil.RtfAnalyzer.rtfParamsToResultsDelegate func = delegate (string txt, int paragraphIndex, int lineIndex, Font font, Color fColor, Color bColor, PointF blPoint, PointF aPoint, PointF dPoint, SizeF txtSize)
			{
				sb.Clear();
				bool newLine = false;

				if (lineIdx == -1)
				{
					// init
					firstPoint = blPoint;
					lineIdx = lineIndex;
					paragraphIdx = paragraphIndex;
				}
				else if (lineIdx != lineIndex)
				{
					// new line
					float x = prevWidth; x += prevXS;
					points.Add(new Point((int)x, (int)prevYS));
					paragraphIdx = paragraphIndex;
					lineIdx= lineIndex;

					newLine = true;
				}
				// Carriage returns and line feeds are dropped so they get no position.
				foreach (char c in txt)
				{
					if (c != '\r' && c != '\n')
					{
						sb.Append(c);
					}
				}

				float xs = blPoint.X;
				float ys = lineIdx== 0 ? 0 : newLine ? prevYS + prevHeight : prevYS;

				string str = sb.ToString();
				SizeF fullSize = graphics.MeasureString(str, font);
				SizeF currentSize = SizeF.Empty;
				// Each character's x is the width of the prefix ending with it, minus its own
				// width, plus the run start. For "ab" with prefix width 14 and "b" width 7, b sits
				// at xs + 7.
				for (int i = 0; i < str.Length; i++)
				{
					currentSize = graphics.MeasureString(str.Substring(0, i + 1), font);
					SizeF letterSize = graphics.MeasureString(str.Substring(i, 1), font);
					float actualSize = (currentSize.Width - letterSize.Width);
					actualSize += xs;
					points.Add(new Point((int)actualSize, (int)ys));
				}
				
				prevWidth = fullSize.Width;
				prevHeight = txtSize.Height;
				prevXS = xs;
				prevYS = ys;
			};

			// Returns position unchanged, so lines are not shifted.
			Fensarex.StrakonUtil.RtfAnalyzer.shiftLinePositionDelegate del = delegate (float position, float cellAscent, float cellDescent, float factor)
			{
				return position;
			};


			analyzer.GetResults(func, del, 1.0f);
			graphics.Dispose();
			control.Dispose();

			List<Point> newPoints = new List<Point>();
			foreach (var point in points)
			{
				// Scales from 96 DPI to the target: x 96 at dpiX 192 becomes 192.
				newPoints.Add(new Point((int)(point.X * (dpiX / rasterDpi)), (int)(point.Y * (dpiY / rasterDpi))));
			}
			charPositions = newPoints.ToArray();
		}


		/// <summary>
		/// Fonts count as equal when name, size and style match; other font properties are ignored.
		/// </summary>
		bool EqualFonts(Font fnt1 ,Font fnt2)
		{
			if (fnt1.Name != fnt2.Name)
			{
				return false;
			}

			if (fnt1.Size != fnt2.Size)
			{
				return false;
			}

			if (fnt1.Style != fnt2.Style)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Output is in mm. Width is the widest line built from the measured runs; height is the
		/// content height recorded when the RTF was loaded with wrapping off.
		/// </summary>
		private void MeasureRtfText(string rtfText, out float rtfTextW, out float rtfTextH)
		{
			// With the default format, MeasureString leaves out trailing spaces. Appending "." and
			// then subtracting the width of a lone dot keeps the spaces' width.
			Func<Graphics, string, Font, SizeF> MeasureStringFunc = (Graphics graphics, string text, Font font) => 
			{
				SizeF dot = graphics.MeasureString(".", font);
				string str = text;
				if (text.EndsWith(" "))
				{
					str += ".";
				}
				var p1 = graphics.MeasureString(str, font);

				if (text.EndsWith(" "))
				{
					p1 = new SizeF(p1.Width - dot.Width, p1.Height);
				}

				return p1;
			};

			bool wordWrap = _richTextBox.WordWrap;

			_richTextBox.WordWrap = false;

			_richTextBox.Clear();
			_richTextBox.ContentsResized += _richTextBox_ContentsResized;
			_richTextBox.Rtf = rtfText;
			_richTextBox.ContentsResized -= _richTextBox_ContentsResized;
			RtfEditorUtilities.RaiseContentsResizedOnMono(_richTextBox, _richTextBox_ContentsResized);
			Graphics g = Graphics.FromHwnd(_richTextBox.Handle);

			rtfTextW = 0;
			rtfTextH = 0;

			// Empty text returns 0 by 0 after restoring WordWrap.
			if (_richTextBox.TextLength == 0)
			{
				_richTextBox.WordWrap = wordWrap;
				return;
			}

			_richTextBox.Select(0, 1);
			Font font = _richTextBox.SelectionFont;
			Color color = _richTextBox.SelectionColor;

			List<TextLine> lines = new List<TextLine>();
			int index = 0;
			// index walks _richTextBox.Text in step with Lines, selecting each character to read
			// its font and color.
			foreach (var line in _richTextBox.Lines)
			{
				TextLine textLine = new TextLine();
				foreach (char c in line)
				{
					_richTextBox.Select(index, 1);
					font = _richTextBox.SelectionFont;
					color = _richTextBox.SelectionColor;

					if (textLine.CurrentGroup == null)
					{
						//first
						textLine.AddGroup(new TextGroup(color, font));
					}
					else if (textLine.CurrentGroup != null)
					{
						//nextone
						if (!EqualFonts(textLine.CurrentGroup.Font, font) || textLine.CurrentGroup.Color != color)
						{
							textLine.AddGroup(new TextGroup(color, font));
						}
					}

					textLine.CurrentGroup.Text += c.ToString();
					// Setting Size raises PropertyChanged, which makes the owning TextLine
					// recompute its size.
					textLine.CurrentGroup.Size = MeasureStringFunc(g, textLine.CurrentGroup.Text, textLine.CurrentGroup.Font);

					index++;
				}

				//skipping newline if not last
				if (index < _richTextBox.Text.Length && _richTextBox.Text[index] == '\n')
				{
					index++;
				}

				lines.Add(textLine);
			}

			foreach (var line in lines)
			{
				if (rtfTextW < line.LineSize.Width)
				{
					rtfTextW = line.LineSize.Width;
				}
			}

			rtfTextW = (float)(rtfTextW * 25.4 / _dpiX);
			// The height comes from the last ContentsResized event, not from the run sizes.
			rtfTextH = _contentHeightMm;

			_richTextBox.WordWrap = wordWrap;
		}

		void f_Paint(object sender, PaintEventArgs e)
		{
			Pen p = Pens.Red;
			// Draws a red frame at (15, 15) using the last pixel content size.
			e.Graphics.DrawRectangle(p, new Rectangle(15, 15, _contentWidthPx, _contentHeightPx));
		}

		/// <summary>
		/// A run of characters sharing one font and color; setting Size notifies listeners.
		/// </summary>
		private class TextGroup : INotifyPropertyChanged
		{
			public event PropertyChangedEventHandler PropertyChanged;
			private void OnPropertyChanged(string propertyName)
			{
				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
				}
			}

			public string Text { get; set; }
			public Font Font { get; private set; }
			public Color Color { get; private set; }
			SizeF _size;
			public SizeF Size
			{
				get
				{
					return _size;
				}

				set
				{
					_size = value;
					OnPropertyChanged("Size");
				}
			}

			public TextGroup(Color color, Font font)
			{
				Color = color;
				Font = font;
			}
		}

		/// <summary>
		/// A line of runs: its width is the sum of the run widths and its height is the tallest
		/// run.
		/// </summary>
		private class TextLine
		{
			List<TextGroup> _groups;

			SizeF _lineSize;

			public TextLine()
			{
				_groups = new List<TextGroup>();
				_lineSize = new SizeF();
			}

			public void AddGroup(TextGroup tg)
			{
				tg.PropertyChanged += Tg_PropertyChanged;
				_groups.Add(tg);
				CalculateSize();
			}

			private void Tg_PropertyChanged(object sender, PropertyChangedEventArgs e)
			{
				if (e.PropertyName == "Size")
				{
					CalculateSize();
				}
			}

			public List<TextGroup>.Enumerator GetGroupsEnumerator()
			{
				return _groups.GetEnumerator();
			}

			public TextGroup CurrentGroup
			{
				get
				{
					if (_groups.Count == 0)
					{
						return null;
					}
					return _groups[_groups.Count - 1];
				}
			}

			private void CalculateSize()
			{
				_lineSize = new SizeF();

				foreach (var gp in _groups)
				{
					if (_lineSize.Height < gp.Size.Height)
					{
						// Runs of 10x12 and 20x15 give a line of 30x15.
						_lineSize = new SizeF(_lineSize.Width + gp.Size.Width, gp.Size.Height);
					}
					else
					{
						_lineSize = new SizeF(_lineSize.Width + gp.Size.Width, _lineSize.Height);
					}
				}
			}

			public SizeF LineSize
			{
				get
				{
					// An empty cached size is recomputed before returning.
					if (_lineSize == SizeF.Empty)
					{
						CalculateSize();
					}
					return _lineSize;
				}
			}
		}
	}
}
