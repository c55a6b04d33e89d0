/*
 * Reads one generated string from each of three string classes and compares it with its expected
 * text.
 */
using NUnit.Framework;

namespace Fensarex.StrakonDialogs.Test
{
	[TestFixture]
	public class TestStrings
	{
		[Test]
		public void StringsReturnTheTextOfTheirCommentElseTheirKey()
		{
			Assert.AreEqual("Press 'ESC' to clear the content of the filter text box.", ArticleDialogStrings.FontFilter);
			Assert.AreEqual("Na", ReinforcementListStrings.Na);
			Assert.AreEqual("Grid X", PropertiesDialog.SchoeckComBARSettingsStrings.GridX);
		}
	}
}
