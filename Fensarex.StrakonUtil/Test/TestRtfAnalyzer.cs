/*
 * Lays out short RTF texts with RtfAnalyzer and checks the runs that GetResults reports. The
 * bitmap is there to supply a Graphics object for PerformAnalysisRtfText. The first callback
 * receives each run's text, paragraph and line index, font, and baseline point and size. The
 * second callback returns the position unchanged, with a factor of 1. The second argument of
 * PerformAnalysisRtfText is the box width: 400 px, or 300 px in the last test.
 */
using System.Collections.Generic;
using System.Drawing;
using NUnit.Framework;

namespace Fensarex.StrakonUtil.Test
{
	[TestFixture]
	public class TestRtfAnalyzer
	{
		[Test]
		public void TestBoldTextInTwoParagraphs()
		{
			// Expects three runs: "Plain " and a bold "Bold" in paragraph 0, and "Second" in
			// paragraph 1.
			string rtf = @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\pard\f0\fs20 Plain {\b Bold}\par Second\par}";
			var texts = new List<string>();
			using (Bitmap bitmap = new Bitmap(10, 10))
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				RtfAnalyzer analyzer = new RtfAnalyzer();
				analyzer.PerformAnalysisRtfText(rtf, 400, 200, 0, graphics);
				float firstBaseLine = 0;
				analyzer.GetResults(
					(text, paragraphIndex, lineIndex, font, foreColor, backColor, blPoint, aPoint, dPoint, txtSize) =>
					{
						if (texts.Count == 0) firstBaseLine = blPoint.Y;
						texts.Add(string.Format("{0}:{1}:{2}", paragraphIndex, text, font.Bold ? "b" : ""));
						// Runs of the second paragraph sit on a lower baseline than the first run.
						if (paragraphIndex == 1) Assert.Greater(blPoint.Y, firstBaseLine);
					},
					(position, cellAscent, cellDescent, factor) => position,
					1f);
			}
			CollectionAssert.AreEqual(new[] { "0:Plain :", "0:Bold:b", "1:Second:" }, texts);
		}

		[Test]
		public void TestRunNarrowerRestOfLineKeepsTheWholeText()
		{
			// The first-line indent leaves 1 px, narrower than the first character.
			string rtf = @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\pard\fi5985\f0\fs20 W-12\par}";
			string all = string.Empty;
			using (Bitmap bitmap = new Bitmap(10, 10))
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				RtfAnalyzer analyzer = new RtfAnalyzer();
				// \fi5985 is 399 px at 15 twips per pixel, which leaves 1 of the 400 px.
				analyzer.PerformAnalysisRtfText(rtf, 400, 200, 0, graphics);
				analyzer.GetResults(
					(text, paragraphIndex, lineIndex, font, foreColor, backColor, blPoint, aPoint, dPoint, txtSize) => all += text,
					(position, cellAscent, cellDescent, factor) => position,
					1f);
			}
			// The concatenated runs must give the text exactly, with nothing dropped or
			// duplicated.
			Assert.AreEqual("W-12", all);
		}

		[Test]
		public void TestRightAlignedIndentedTextStaysInTheBox()
		{
			// \li1500 is 100 px at 15 twips per pixel, so every run must start at x ≥ 100 and end
			// within the 300 px width, with 0.5 px of slack for rounding.
			string rtf = @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\pard\qr\li1500\f0\fs20 A right aligned text with a left indent that wraps over more than one line\par}";
			using (Bitmap bitmap = new Bitmap(10, 10))
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				RtfAnalyzer analyzer = new RtfAnalyzer();
				analyzer.PerformAnalysisRtfText(rtf, 300, 200, 0, graphics);
				analyzer.GetResults(
					(text, paragraphIndex, lineIndex, font, foreColor, backColor, blPoint, aPoint, dPoint, txtSize) =>
					{
						Assert.GreaterOrEqual(blPoint.X, 100f, text);
						Assert.LessOrEqual(blPoint.X + txtSize.Width, 300.5f, text);
					},
					(position, cellAscent, cellDescent, factor) => position,
					1f);
			}
		}
	}
}
