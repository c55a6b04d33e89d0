/*
 * Line with one fixed height and metrics taken from one font.
 */
using System.Drawing;

namespace Fensarex.StrakonUtil
{
	public class RtfSingleElementLine : RtfTextLine
	{
		public RtfSingleElementLine(Font f, float height)
		{
			Height = height;
			UpdateParameters(f);
		}
	}
}
