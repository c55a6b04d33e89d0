/*
 * Lays out RTF text as positioned text runs inside a box of given width, ready for drawing at a
 * rotation angle. A Perform call stores the Graphics, size and angle, parses the RTF with
 * RtfDomParser, and hands the paragraphs to ProcRtf. SplitRTFDomParagraph and SplitText measure
 * text with the Graphics, wrap it at the available width and split it into RtfTextSubElement
 * pieces, which go into RtfMultiElementLine objects opened by ActivateCurrentLine. GetResults must
 * follow an analysis: it accumulates a baseline per line from paragraph spacing and font metrics.
 * ResultsFromLine then places each piece horizontally, rotates its points and reports it through a
 * callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using RtfDomParser;

namespace Fensarex.StrakonUtil
{
	public class RtfAnalyzer
	{
		#region Public Types
		/// <summary>
		/// Receives one laid-out piece: its text, paragraph and line indexes, font and colors, then
		/// the rotated baseline, ascent-top and descent-bottom points, and the unscaled measured
		/// size.
		/// </summary>
		public delegate void rtfParamsToResultsDelegate(string text, int paragraphIndex, int lineIndex, Font font, Color foreColor, Color backColor, PointF blPoint, PointF aPoint, PointF dPoint, SizeF txtSize);
		/// <summary>
		/// Lets the caller map a baseline y into its own coordinate system, given the line's ascent
		/// and descent in pixels and the scale factor.
		/// </summary>
		public delegate float shiftLinePositionDelegate(float position, float cellAscent, float cellDescent, float factor);
		#endregion

		#region instance variables
		private List<RtfTextSubElement> _allSubTexts = new List<RtfTextSubElement>();
		private List<RtfMultiElementLine> _allLines = new List<RtfMultiElementLine>();
		/// <summary>
		/// Box width in pixels; it bounds line wrapping and drives right and center alignment.
		/// </summary>
		private int _rtfW;
		private int _rtfH;
		private float _rotationAngle;
		private Graphics _rtfG;
		/// <summary>
		/// Number of paragraphs processed so far; it stamps each piece's ParagraphIndex, and
		/// GetResults treats a change of index as a paragraph break.
		/// </summary>
		private int _currentParagraph;
		/// <summary>
		/// Line being filled. SplitText, its cut helper and the paragraph splitter append to it,
		/// and ActivateCurrentLine replaces it.
		/// </summary>
		private RtfMultiElementLine _currentLineP;
		/// <summary>
		/// Character offset of the next piece within the current DOM element; it is reset to 0 for
		/// each element.
		/// </summary>
		private int _currentPositionT;
		#endregion

		#region public properties

		/// <summary>
		/// Returns a List enumerator over the live list, so starting another analysis while
		/// enumerating makes MoveNext throw.
		/// </summary>
		public List<RtfTextSubElement>.Enumerator AllSubTexts
		{
			get { return _allSubTexts.GetEnumerator();}
    }
		public List<RtfMultiElementLine>.Enumerator AllLines
    {
			get { return _allLines.GetEnumerator(); }
		}
		#endregion

		#region public methods and functions

		public void PerformAnalysisRtfFile(string path, int width, int height, float rotationAngle, Graphics graphics)
		{
			_rtfG = graphics;
			_rtfW = width;
			_rtfH = height;
			_rotationAngle = rotationAngle;
			_allSubTexts.Clear();
			_allLines.Clear();

			RTFDomDocument doc = new RTFDomDocument();
			doc.Load(path);

			ProcRtf(doc);
		}

		public void PerformAnalysisRtfText(string rtfText, int width, int height, float rotationAngle, Graphics graphics)
		{
			_rtfG = graphics;
			_rtfW = width;
			_rtfH = height;
			_rotationAngle = rotationAngle;
			_allSubTexts.Clear();
			_allLines.Clear();

			RTFDomDocument doc = new RTFDomDocument();
			doc.LoadRTFText(rtfText);

			ProcRtf(doc);
		}

		/// <summary>
		/// Rescales every character's font size by the factor while keeping its family and style,
		/// then writes the new RTF back through the ref parameter. Example: a 10 pt character with
		/// factor 1.5 becomes 15 pt. The previous analysis results are cleared.
		/// </summary>
		public void ScaleRtfText(ref string rtfText, double scaleFactor, int width, int height, float rotationAngle, Graphics graphics)
		{
			_rtfG = graphics;
			_rtfW = width;
			_rtfH = height;
			_rotationAngle = rotationAngle;
			_allSubTexts.Clear();
			_allLines.Clear();
			RichTextBox rtb = new RichTextBox();
			rtb.Rtf = rtfText;

			int txtLen = rtb.TextLength;
			for (int i = 0; i < txtLen; i++)
			{
				rtb.Select(i, 1);
				// A one-character selection has a single font, so mixed formatting survives the
				// per-character loop.
				Font selectionFont = rtb.SelectionFont;
				rtb.SelectionFont = new Font(selectionFont.FontFamily, selectionFont.Size * (float)scaleFactor, selectionFont.Style);
			}
			rtfText = rtb.Rtf;
			
		}

		public void GetResults(rtfParamsToResultsDelegate rtfParamsToResults, shiftLinePositionDelegate shiftLinePosition, float factor)
		{

			// NaN means no line has been placed yet, so the first non-empty line sets the starting
			// values.
			float currentBaseLineI = float.NaN;
			Int32 paragraphIndexI = 0;
			float padBeforePixI = 0;
			float cellDescentPixI = 0;
			float cellAscentPixI = 0;
			float lineSpacingPixI = 0;
			float unitsPerEmI = 0;
			float padAfterTwipI = 0;

			foreach (RtfMultiElementLine lineP in _allLines)
			{
				// Lines without pieces do not move the baseline.
				if (lineP.Texts.Length == 0) continue;

				if (float.IsNaN(currentBaseLineI))
				{
					// RTF spacing is in twips; dividing by 15 converts to pixels at 96 DPI.
					// Example: 240 twips gives 16 px.
					padBeforePixI = lineP.Texts[0].RTFDomParagraph.Format.SpacingBefore / 15f;
					currentBaseLineI = (lineP.BaseLine + padBeforePixI) * factor;
					padAfterTwipI = lineP.Texts[0].RTFDomParagraph.Format.SpacingAfter;
					cellAscentPixI = lineP.CellAscentPix;
					cellDescentPixI = lineP.CellDescentPix;
					lineSpacingPixI = lineP.LineSpacingPix;
					unitsPerEmI = lineP.EmHeightPix;
					paragraphIndexI = lineP.Texts[0].ParagraphIndex;
				}
				else if (paragraphIndexI != lineP.Texts[0].ParagraphIndex)
				{
					// The gap at a paragraph break is the previous paragraph's space after plus
					// this one's space before. Example: 120 + 240 twips gives 24 px.
					padBeforePixI = (padAfterTwipI + lineP.Texts[0].RTFDomParagraph.Format.SpacingBefore) / 15f;
					// Adds the descent share of the previous line's em height so the gap starts
					// below its descenders. Example: em 16 px with ascent 12 and descent 4 adds 4
					// px.
					padBeforePixI += unitsPerEmI * cellDescentPixI / (cellAscentPixI + cellDescentPixI);
					currentBaseLineI += (lineP.BaseLine + padBeforePixI) * factor;
					padAfterTwipI = lineP.Texts[0].RTFDomParagraph.Format.SpacingAfter;
					cellAscentPixI = lineP.CellAscentPix;
					cellDescentPixI = lineP.CellDescentPix;
					lineSpacingPixI = lineP.LineSpacingPix;
					unitsPerEmI = lineP.EmHeightPix;
					paragraphIndexI = lineP.Texts[0].ParagraphIndex;
				}
				else if (paragraphIndexI == lineP.Texts[0].ParagraphIndex)
				{
					// Inside a paragraph each line moves down by its own line spacing, scaled by
					// the factor.
					currentBaseLineI += lineP.LineSpacingPix * factor;
				}
				ResultsFromLine(lineP, currentBaseLineI, rtfParamsToResults, shiftLinePosition, factor);
			}
		}

		private void ResultsFromLine(RtfMultiElementLine line, float position, rtfParamsToResultsDelegate rtfParamsToResults, shiftLinePositionDelegate shiftLinePosition, float factor)
		{
			// Without a callback nothing is reported; GetResults still walks and positions every
			// line.
			if (rtfParamsToResults == null) return;
			float xPointI = 0;
			float yPointI = 0;
			Matrix txfMatrixM = new Matrix();
			// Positions are computed unrotated, then rotated about the origin by the negative
			// angle.
			txfMatrixM.RotateAt(-1 * _rotationAngle, new PointF(0.0f, 0.0f));
			foreach (RtfTextSubElement txeT in line.Texts)
			{
				// The start offset is set only while x is still 0, which in normal cases is the
				// first piece of the line; later pieces just advance.
				if (txeT.RTFDomParagraph.Format.Align == RTFAlignment.Right && xPointI == 0)
				{
					// For right alignment the line ends at the right edge: width 400 and line width
					// 300 give x = 100 (times factor); the left indent only narrows the line.
					xPointI += _rtfW * factor - line.Width * factor;
				}
				else if (txeT.RTFDomParagraph.Format.Align == RTFAlignment.Center && xPointI == 0)
				{
					xPointI += (_rtfW * factor - line.Width * factor) / 2 + line.LeftIndent * factor;
				}
				else if (xPointI == 0)
				{
					// Every other alignment starts at the line's left indent.
					xPointI += line.LeftIndent * factor;
				}

				if (txeT.RTFDomText != null && txeT.RTFDomText.Format.Subscript)
				{
					DocumentFormatInfo fmtI = txeT.RTFDomText.Format;
					Font fntC = ExtractFont(fmtI);
					FontFamily fntFamR = fntC.FontFamily;
					int cellAscentI = fntFamR.GetCellAscent(fntC.Style);
					int cellDescentI = fntFamR.GetCellDescent(fntC.Style);
					float fntTotalCellPixI = fntC.GetHeight() * cellAscentI / (cellAscentI + cellDescentI);
					float currentBaseLineI = fntC.GetHeight() * cellDescentI / (cellAscentI + cellDescentI);
					// A subscript drops by a quarter of the line's cell ascent. Example: ascent 12
					// px at factor 1 moves it 3 px down, since y grows downward.
					float yPosFrom0I = position + txeT.LocalLine.CellAscentPix * factor * 0.25f;
					yPointI = shiftLinePosition(yPosFrom0I, txeT.LocalLine.CellAscentPix, txeT.LocalLine.CellDescentPix, factor);
				}
				else if (txeT.RTFDomText != null && txeT.RTFDomText.Format.Superscript)
				{
					DocumentFormatInfo fmtI = txeT.RTFDomText.Format;
					Font fntC = ExtractFont(fmtI);
					FontFamily fntFamR = fntC.FontFamily;
					int cellAscentI = fntFamR.GetCellAscent(fntC.Style);
					int cellDescentI = fntFamR.GetCellDescent(fntC.Style);
					float fntTotalCellPixI = fntC.GetHeight() * cellAscentI / (cellAscentI + cellDescentI) * factor;
					float currentBaseLineI = fntC.GetHeight() * cellDescentI / (cellAscentI + cellDescentI);
					// A superscript rises by half the ascent part of the full-size font's height
					// times the factor. Example: height 16 px with ascent to descent at 3 to 1
					// gives 12 px, so it rises 6 px.
					float yPosFrom0I = position - fntTotalCellPixI * 1 / 2f;
					yPointI = shiftLinePosition(yPosFrom0I, txeT.LocalLine.CellAscentPix, txeT.LocalLine.CellDescentPix, factor);
				}
				else
				{		
					yPointI = shiftLinePosition(position, txeT.LocalLine.CellAscentPix, txeT.LocalLine.CellDescentPix, factor);
				} 
				var baseLinePoint = new PointF(xPointI, yPointI);
				// The descent point lies below the baseline and the ascent point above it, both
				// from the piece's own font metrics (LocalLine), not the line's.
				var dPoint = new PointF(xPointI, yPointI + txeT.LocalLine.CellDescentPix*factor);
				var aPoint = new PointF(xPointI, yPointI - txeT.LocalLine.CellAscentPix*factor);
				PointF[] tPoints = new PointF[3]{baseLinePoint, dPoint, aPoint};
				// Points are transformed in place in the order baseline, descent, ascent; the
				// callback therefore gets index 2 as aPoint and index 1 as dPoint.
				txfMatrixM.TransformPoints(tPoints);
				RectangleF rectBb = RectangleF.Empty;
				RectangleF space = new RectangleF(new PointF(tPoints[1].X, tPoints[1].Y), txeT.Size);
				// Pieces without a DOM text element come from paragraphs with inner text but no
				// child elements; they are reported with an empty fore color and a white back
				// color.
				if (txeT.RTFDomText != null)
				{
					rtfParamsToResults(txeT.Text, txeT.ParagraphIndex, line.Index, txeT.Font, txeT.RTFDomText.Format.TextColor, txeT.RTFDomText.Format.BackColor, tPoints[0], tPoints[2], tPoints[1], txeT.Size);
				}
				else //if it is line break
				{
					rtfParamsToResults(txeT.Text, txeT.ParagraphIndex, line.Index, txeT.Font, Color.Empty, Color.White, tPoints[0], tPoints[2], tPoints[1], txeT.Size);
				}
				// Each piece advances x by its unscaled measured width times the factor.
				xPointI += txeT.Size.Width * factor;
			}
		}

		#endregion

		#region local functions and methods
		private static Font ExtractFont(DocumentFormatInfo format)
		{
			FontStyle style = FontStyle.Regular;
			if (format.Bold)
				style |= FontStyle.Bold;
			if (format.Italic)
				style |= FontStyle.Italic;
			if (format.Strikeout)
				style |= FontStyle.Strikeout;
			if (format.Underline)
				style |= FontStyle.Underline;
			// This Font constructor uses points as its unit, so FontSize is taken as points.
			return new Font(format.FontName, format.FontSize, style);
		}

		private void ProcRtf(RTFDomDocument doc)
		{
			// Only paragraph elements are laid out; top-level elements of other types are skipped.
			foreach (RTFDomElement domElement in doc.Elements)
			{
				if (domElement is RTFDomParagraph)
				{
					List<RtfTextSubElement> textElements = SplitRTFDomParagraph(domElement as RTFDomParagraph, _rtfH);
					_allSubTexts.AddRange(textElements);
					// Incremented after splitting, so pieces carry the index of the paragraph they
					// belong to.
					_currentParagraph++;
				}
			}
		}

		private List<RtfTextSubElement> SplitRTFDomParagraph(RTFDomParagraph paragraph, int rtfHeight)
		{
			int limWidI = _rtfW;
			int wideI = _rtfW;
			switch (paragraph.Format.Align)
			{
				case RTFAlignment.Left :
				default :
					wideI -=  paragraph.Format.LeftIndent / 15;
					limWidI = wideI - paragraph.Format.ParagraphFirstLineIndent / 15;
					break;
				case RTFAlignment.Right :
					wideI -= paragraph.Format.LeftIndent / 15;
					limWidI = wideI - paragraph.Format.ParagraphFirstLineIndent / 15;
					break;
				case RTFAlignment.Center :
					wideI -= paragraph.Format.LeftIndent / (2*15);
					limWidI = wideI - paragraph.Format.ParagraphFirstLineIndent / (2*15);
					break; 
			}
			List <RtfTextSubElement> subTextsT = new List<RtfTextSubElement>();
			if (paragraph.Elements.Count > 0)
			{ 
				// Each paragraph opens a new line numbered one after the current line, or 0 for
				// the first.
				ActivateCurrentLine(_currentLineP == null ? 0 : _currentLineP.Index + 1);
				// LeftIndent becomes left plus first-line indent, 30 px in the example above.
				_currentLineP.LeftIndent = _rtfW - limWidI;
				string lineInfoS = string.Empty;
				foreach (RTFDomElement domElement in paragraph.Elements)
				{
					// Tabs become four spaces before measuring.
					string domText = domElement.InnerText.Contains('\t')? domElement.InnerText.Replace("\t", "    "): domElement.InnerText;
					_currentPositionT = 0;
					if (domElement is RTFDomText)
						SplitText(domText  , ref subTextsT, ref limWidI, wideI, paragraph, domElement as RTFDomText);
					else if (domElement is RTFDomLineBreak)
					{
						Font font = ExtractFont(paragraph.Format);
						// A line break opens a new line and resets both widths to their first-line
						// values, so the first-line indent applies again after the break.
						ActivateCurrentLine(_currentLineP == null ? 0 : _currentLineP.Index + 1);
						SizeF size = _rtfG.MeasureString(domText, font, new PointF(0, 0), StringFormat.GenericTypographic);
						wideI = _rtfW;
						limWidI = _rtfW;
						switch (paragraph.Format.Align)
						{
							case RTFAlignment.Left:
							default:
								wideI -= paragraph.Format.LeftIndent / 15;
								limWidI = wideI - paragraph.Format.ParagraphFirstLineIndent / 15;
								break;
							case RTFAlignment.Right:
								wideI -= paragraph.Format.LeftIndent / 15;
								limWidI = wideI - paragraph.Format.ParagraphFirstLineIndent / 15;
								break;
							case RTFAlignment.Center:
								wideI -= paragraph.Format.LeftIndent / (2 * 15);
								limWidI = wideI - paragraph.Format.ParagraphFirstLineIndent / (2 * 15);
								break;
						}
						_currentLineP.LeftIndent = _rtfW - limWidI;
					}
				}
			}
			else if (paragraph.Elements.Count == 0 && paragraph.InnerText != string.Empty)
			{ 
				// A paragraph with text but no child elements becomes one unwrapped piece in the
				// paragraph's font.
				ActivateCurrentLine(_currentLineP == null ? 0 : _currentLineP.Index + 1);
				Font font = ExtractFont(paragraph.Format);
				_currentPositionT = 0;
				var txtSize = _rtfG.MeasureString(paragraph.InnerText, font, new PointF(0, 0), StringFormat.GenericTypographic);
				RtfTextSubElement text = new RtfTextSubElement(this._currentParagraph, this._currentLineP.Index, paragraph, null, this._currentPositionT, paragraph.InnerText, font, txtSize);
				this._currentLineP.AddText(text);
				subTextsT.Add(text);
			}
			return subTextsT;
		}

		private void SplitText(string text, 
			ref List<RtfTextSubElement> subTexts,
			ref int restLimWidth, int limWidth, RTFDomParagraph rtfDomP, RTFDomText rtfDomT)
		{
			Font font = ExtractFont(rtfDomT.Format);
			// Sub- and superscripts are measured at half size. Example: 12 pt becomes 6 pt.
			if (rtfDomT.Format.Subscript || rtfDomT.Format.Superscript)
            {	
				font = new Font(font.FontFamily, font.Size/2.0f, font.Style);
            }

			
			StringBuilder measuretxtSb = new StringBuilder();
			// Returns two sizes: the unbounded size and the size laid out within width lw. When lw
			// is int.MaxValue, only the unbounded size is measured and it is returned twice.
			Func<string, int, SizeF[]> measuretxt = (txt, lw) => 
			 {
				measuretxtSb.Clear();
				// spaces are moved to the front of the measured text, GDI+ workaround
				foreach (char c in txt)
				{
					if (c == ' ')
						measuretxtSb.Insert(0,c);
					else
						measuretxtSb.Append(c);
				}
				if(lw==int.MaxValue)
				{
					var tsu = _rtfG.MeasureString(measuretxtSb.ToString(), font, new PointF(0, 0), StringFormat.GenericTypographic);
					// if text consists only of spaces, the size will be measured wrong. This is a workaround.
					if (tsu.Width == 0)
					{
						// For an all-space run, the width is width(spaces + "A") minus width("A").
						measuretxtSb.Append('A');
						var tsi = _rtfG.MeasureString("A", font, new PointF(0, 0), StringFormat.GenericTypographic);
						var tsd = _rtfG.MeasureString(measuretxtSb.ToString(), font, new PointF(0, 0), StringFormat.GenericTypographic);
						tsu = new SizeF(tsd.Width - tsi.Width, tsu.Height);
					}
					return new SizeF[] { tsu, tsu };
				}
				var wi = measuretxtSb.Length;
				var ts1 = _rtfG.MeasureString(measuretxtSb.ToString(), font, new PointF(0, 0), StringFormat.GenericTypographic);
				var ts2 = _rtfG.MeasureString(measuretxtSb.ToString(), font, lw, StringFormat.GenericTypographic);
				// if text consists only of spaces, the size will be measured wrong. This is a workaround.
				if (ts1.Width==0)
				{
					measuretxtSb.Append('A');
					var tsx = _rtfG.MeasureString("A", font, new PointF(0, 0), StringFormat.GenericTypographic);
					var ts1a = _rtfG.MeasureString(measuretxtSb.ToString(), font, new PointF(0, 0), StringFormat.GenericTypographic);
					var ts2a = _rtfG.MeasureString(measuretxtSb.ToString(), font, lw, StringFormat.GenericTypographic);
					ts1 = new SizeF(ts1a.Width - tsx.Width, ts1.Height);
					ts2 = new SizeF(ts2a.Width - tsx.Width, ts2.Height);
				}
				// if wi == 1, make sizes equal
				if (wi == 1) ts2 = ts1;
				return new SizeF[] { ts1, ts2 };
			};

			var fitX = measuretxt(text, restLimWidth);
			// Equal widths mean the whole text fits in the remaining width without wrapping, so it
			// becomes a single piece.
			if (fitX[0].Width == fitX[1].Width)
			{
				// The cast truncates. Example: 120.7 px uses up 120.
				restLimWidth -= (int)fitX[1].Width;
				RtfTextSubElement txtEl = new RtfTextSubElement(this._currentParagraph, this._currentLineP.Index, rtfDomP, rtfDomT, this._currentPositionT, text, font, fitX[0]);
				this._currentLineP.AddText(txtEl);
				subTexts.Add(txtEl);
				// Only an exact zero remainder opens a new line here; otherwise the next element
				// continues on the same line.
				if (restLimWidth == 0)
				{
					ActivateCurrentLine(txtEl.Line.Index + 1);
					this._currentLineP.LeftIndent = this._rtfW - limWidth;
				}
				
			}
			else
			{ 
				// The text wraps: characters are added one at a time until the unbounded width
				// reaches the wrapped width fitX[1], then the text is cut there.
				StringBuilder sb = new StringBuilder();
				SizeF sz1 = SizeF.Empty;
				int symIndT1 = 0;
				int symIndT2 = 0;
				StringBuilder prevWord = new StringBuilder();
				char prevSym = '\0';
				bool measureFL = false;

				// Removes length characters at startIndex and emits the rest as a piece on the
				// current line. It then opens a continuation line, advances the position and
				// restarts the buffer with the removed word or character.
				Func<int, int, object, RtfTextSubElement> cutFunc = (startIndex, length, append) =>
				{
					sb.Remove(startIndex, length);
					sz1 = measuretxt(sb.ToString(), int.MaxValue)[0];
					var txtEl = new RtfTextSubElement(this._currentParagraph, this._currentLineP.Index, rtfDomP, rtfDomT, _currentPositionT, sb.ToString(), font, sz1);
					this._currentLineP.AddText(txtEl);
					ActivateCurrentLine(txtEl.Line.Index + 1);
					this._currentLineP.LeftIndent = _rtfW - limWidth;
					_currentPositionT += txtEl.SymbolCount;
					sb.Clear();
					if      (append is StringBuilder) sb.Append((append as StringBuilder).ToString());
					else if (append is char)          sb.Append((char)append);
					return txtEl;
				};

				foreach (char c in text)
				{
					if (measureFL) { sb.Append(c); continue; }
					// The first space of a run marks a word start: symIndT2 keeps its index, and
					// prevWord collects the space and the characters after it.
					if (c == ' ' && prevSym != c)
					{ // word ended, check word length so far, if it doesn't fit the line cut word, else store it as prevWord
						prevWord.Clear();
						symIndT2 = symIndT1;
						prevWord.Append(c);

					}
					else if (prevWord.Length > 0)
					{
						prevWord.Append(c);
					}
					sb.Append(c);
					sz1 = measuretxt(sb.ToString(), int.MaxValue)[0];
					if (sz1.Width >= fitX[1].Width)
					{
						// When the buffer ends with that word, the whole word moves. Example:
						// buffer "two one", symIndT2 3, prevWord " one" emits "two" and carries "
						// one".
						if (symIndT2 > 0 && sb.Length == symIndT2 + prevWord.Length)
						{// sb is now " one" and measurement of "one" fits, so cut sb to one
							subTexts.Add(cutFunc(symIndT2, prevWord.Length, prevWord));
						}
						else
						{// exact common case, cut the last char
							// Otherwise only the last character moves; a one-character buffer is
							// emitted whole.
							subTexts.Add(sb.Length == 1 ? cutFunc(1, 0, null) : cutFunc(sb.Length - 1, 1, c));
						}

						// The new line gets the full continuation width.
						restLimWidth = limWidth;
						// After the first cut the remaining characters are buffered unmeasured;
						// the recursive call lays them out.
						measureFL = true;
					}
					else
					{
						symIndT1++;
						prevSym = c;
					}
				}
				if (text.Length > sb.Length)
				{
					//trim leading whitespaces due to wordwrap
					// The text carried to the next line loses one leading space, because a space carried
					// to the next line by word wrap should not take width at the line start.
					if (sb.Length > 1 && sb[0] == ' ')
					{
						sb.Remove(0, 1);
						_currentPositionT++;
					}
					// Recursion wraps the rest onto following lines until a remainder fits.
					SplitText(sb.ToString(), ref subTexts, ref restLimWidth, limWidth, rtfDomP, rtfDomT);
				}
			}
		}
		#endregion

		private void ActivateCurrentLine(int newIndex)
		{
			// if no symbols on a line, there will be no text element, so line must be removed, otherwise 
			// empty line (from created from \par) gets height with default font size --> wrong spacing
			if (
				_currentLineP != null && 
				_allLines.Count > 0 && 
				_currentLineP.BaseLine == 0.0f && 
				_currentLineP.LineSpacingPix == 0.0f)
				{
					int index = _allLines.Count - 1;
					// The dropped entry is the last one in the list, which is the current line
					// being replaced.
					_allLines.RemoveAt(index);
				}
			// The new line becomes the target of later AddText calls.
			_currentLineP = new RtfMultiElementLine(newIndex);
			_allLines.Add(_currentLineP);
		}

	}

	#region Non-Public Types
	/// <summary>
	/// One measured run of text on one line, with its source paragraph and DOM text (null for
	/// paragraphs without child elements); LocalLine holds the metrics of its own font.
	/// </summary>
	public class RtfTextSubElement
	{
		public int ParagraphIndex { get; private set; }
		public int LineInParagraph { get; private set; }
		public RTFDomParagraph RTFDomParagraph { get; private set; }
		public RTFDomText RTFDomText { get; private set; }
		public int StartPosition { get; private set; }
		public string Text { get; private set; }
		public Font Font { get; private set; }
		public SizeF Size { get; private set; }
		public int SymbolCount { get { return this.Text.Length; } }

		/// <summary>
		/// SplitText reads Line.Index right after RtfMultiElementLine.AddText, so it must be
		/// assigned by then.
		/// </summary>
		public RtfMultiElementLine Line { get; set; }
		public RtfSingleElementLine LocalLine { get; private set; }

		public RtfTextSubElement(int paragraphIndex, int lineIndex, RTFDomParagraph rtfDomParagraph, RTFDomText rtfDomText, 
			int startPosition, string text, Font font, SizeF size)
		{
			this.ParagraphIndex = paragraphIndex;
			this.LineInParagraph = lineIndex;
			this.RTFDomParagraph = rtfDomParagraph;
			this.RTFDomText = rtfDomText;
			this.StartPosition = startPosition;
			this.Text = text;
			this.Font = font;
			this.Size = size;
			this.LocalLine = new RtfSingleElementLine(font, size.Height);
		}
		/// <summary>
		/// Removes one leading space, and only when more text follows; a lone " " is kept.
		/// </summary>
		public void TrimFirstWhiteSpace()
		{
			if (this.Text.Length > 1 && this.Text[0] == ' ')
				this.Text = this.Text.Remove(0, 1);
		}
	}
	public abstract class RtfTextLine
	{
		public float Height { get; protected set; }
		public int CellAscent { get; protected set; }
		public int CellDescent { get; protected set; }
		public int LineSpacing { get; protected set; }
		public int EmHeight { get; protected set; }
		public float CellAscentPix { get; protected set; }
		public float CellDescentPix { get; protected set; }
		public float LineSpacingPix { get; protected set; }
		public float EmHeightPix { get; protected set; }
		public float BaseLine { get; protected set; }

		/// <summary>
		/// Converts font-unit metrics to pixels by scaling GetHeight() by each metric over ascent
		/// plus descent. Example: height 20, ascent 1600, descent 400, spacing 2400 give ascent 16,
		/// descent 4 and line spacing 24 px.
		/// </summary>
		protected void UpdateParameters(Font f)
		{
			FontFamily family = f.FontFamily;
			// these parameters use font units and must be scaled to pixel
			CellAscent = family.GetCellAscent(f.Style);
			CellDescent = family.GetCellDescent(f.Style);
			LineSpacing = family.GetLineSpacing(f.Style);
			EmHeight = family.GetEmHeight(f.Style);
			this.CellAscentPix = (f.GetHeight()) * (CellAscent) / (CellAscent + CellDescent);
			this.CellDescentPix = (f.GetHeight()) * (CellDescent) / (CellAscent + CellDescent);
			this.LineSpacingPix = (f.GetHeight()) * LineSpacing / (CellAscent + CellDescent);
			this.EmHeightPix = (f.GetHeight()) * EmHeight / (CellAscent + CellDescent);
			// BaseLine divides by LineSpacing rather than ascent plus descent. Example: 20 × 1600
			// / 2400 ≈ 13.33 px.
			BaseLine = (f.GetHeight()) * (CellAscent) / (LineSpacing);
		}
	}
	#endregion
}
