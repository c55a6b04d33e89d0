	/*
	 * Checks that EditorForm.KeysToString renders plain keys by enum name, prefixes Control as
	 * "Ctrl+", and abbreviates Escape and Delete.
	 */
	using System.Windows.Forms;
	using NUnit.Framework;

	using Fensarex.GrapeUI;

	namespace Fensarex.GrapeUI.Test
	{
		[TestFixture]
		public class TestEditorForm
		{
			[Test]
			public void TestKeysToString()
			{
				Assert.AreEqual("A", EditorForm.KeysToString(Keys.A));
				Assert.AreEqual("Ctrl+A", EditorForm.KeysToString(Keys.A | Keys.Control));
				Assert.AreEqual("Esc", EditorForm.KeysToString(Keys.Escape));
				Assert.AreEqual("Del", EditorForm.KeysToString(Keys.Delete));
			}
		}
	}
