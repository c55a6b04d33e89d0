using NUnit.Framework;

namespace Fensarex.DialogsBase.Test
{
	[TestFixture]
	public class TestStrings
	{
		[Test]
		public void StringsWithoutCommentTextReturnTheirKey()
		{
			// "Cancel" has no comment text, so the key itself comes back.
			Assert.AreEqual("Cancel", Strings.Cancel);
		}
	}
}
