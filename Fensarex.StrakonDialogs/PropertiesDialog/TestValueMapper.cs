/*
 * These NUnit tests check ValueMapping between an in-memory field and a SysFile entry reached
 * through SysFileValueAccessor. GetValue converts the stored string, or the accessor default when
 * the entry is missing, into the field. PutValue writes the converted field back to the entry. The
 * tests cover the pass-through NullConverter, BoolConverter with custom true and false strings,
 * and indexed accessors that read or write one space-separated token of an entry. The private
 * ValueAccessor<T> serves as the mapped field.
 */
using NUnit.Framework;
using Fensarex.DialogsBase.PropertiesDialog;
using System.Windows.Forms;
using Fensarex.Util;
using Fensarex.StrakonUtil.Settings;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	[TestFixture]
	public class TestValueMapper
	{
		[Test]
		public void TestGetValueWithNullConverter() {
			SysFile settings = new SysFile();
			ValueAccessor<string> field = new ValueAccessor<string>();
			IValueAccessor<string> accessor = new SysFileValueAccessor(settings, "chapter", "entry", "default");
			ValueMapping<string> mapping = new ValueMapping<string>(field, accessor, NullConverter.Instance, false);

			// An entry that was never set reads as null, so GetValue falls back to the accessor
			// default "default".
			Assert.AreEqual(null, settings.GetValue("chapter", "entry"));
			mapping.GetValue();
			Assert.AreEqual("default", field.Value);

			settings.SetValue("chapter", "entry", "hello");
			mapping.GetValue();
			Assert.AreEqual("hello", field.Value);
		}

		[Test]
		public void TestPutValueWithNullConverter() {
			SysFile settings = new SysFile();
			ValueAccessor<string> field = new ValueAccessor<string>();
			IValueAccessor<string> accessor = new SysFileValueAccessor(settings, "chapter", "entry", "xxx");
			ValueMapping<string> mapping = new ValueMapping<string>(field, accessor, NullConverter.Instance, false);

			// A null field value is stored as an empty string, not as null.
			field.Value = null;
			mapping.PutValue();
			Assert.AreEqual("", settings.GetValue("chapter", "entry"));

			field.Value = "hello";
			mapping.PutValue();
			Assert.AreEqual("hello", settings.GetValue("chapter", "entry"));
		}

		[Test]
		public void TestGetValueWithBoolConverter() {
			SysFile settings = new SysFile();
			ValueAccessor<bool> field = new ValueAccessor<bool>(false);
			SysFileValueAccessor accessor = new SysFileValueAccessor(settings, "chapter", "entry", "1");
			IStringConverter<bool> converter = new BoolConverter("1", "0");
			ValueMapping<bool> mapping = new ValueMapping<bool>(field, accessor, converter, false);

			// Reading a missing entry converts the default "1" to true but leaves the SysFile
			// untouched, as the null check after GetValue shows.
			Assert.AreEqual(null, settings.GetValue("chapter", "entry"));
			mapping.GetValue();
			Assert.AreEqual(null, settings.GetValue("chapter", "entry"));
			Assert.AreEqual(true, field.Value);

			settings.SetValue("chapter", "entry", "0");
			mapping.GetValue();
			Assert.AreEqual("0", settings.GetValue("chapter", "entry"));
			Assert.AreEqual(false, field.Value);

			settings.SetValue("chapter", "entry", "1");
			mapping.GetValue();
			Assert.AreEqual("1", settings.GetValue("chapter", "entry"));
			Assert.AreEqual(true, field.Value);

			// The field was already true, so this only shows that "123" does not turn it false.
			settings.SetValue("chapter", "entry", "123");
			mapping.GetValue();
			Assert.AreEqual(true, field.Value);
		}

		[Test]
		public void TestPutValueWithBoolConverter() {
			SysFile settings = new SysFile();
			ValueAccessor<bool> field = new ValueAccessor<bool>(false);
			SysFileValueAccessor accessor = new SysFileValueAccessor(settings, "chapter", "entry", "1");
			IStringConverter<bool> converter = new BoolConverter("1", "0");
			ValueMapping<bool> mapping = new ValueMapping<bool>(field, accessor, converter, false);

			field.Value = false;
			mapping.PutValue();
			Assert.AreEqual("0", settings.GetValue("chapter", "entry"));

			field.Value = true;
			mapping.PutValue();
			Assert.AreEqual("1", settings.GetValue("chapter", "entry"));
		}

		[Test]
		public void TestGetValueWithIndex() {
			SysFile settings = new SysFile();
			ValueAccessor<bool> field = new ValueAccessor<bool>(false);
			IStringConverter<bool> converter = new BoolConverter("t", "f");

			field.Value = true;
			// Index 1 selects the second space-separated token. An empty entry has no such token,
			// so the default "f" gives false.
			SysFileValueAccessor accessor = new SysFileValueAccessor(settings, "chapter", "entry", 1, "f");
			ValueMapping<bool> mapping = new ValueMapping<bool>(field, accessor, converter, false);
			settings.SetValue("chapter", "entry", "");
			mapping.GetValue();
			Assert.AreEqual(false, field.Value);

			field.Value = true;
			accessor = new SysFileValueAccessor(settings, "chapter", "entry", 1, "f");
			mapping = new ValueMapping<bool>(field, accessor, converter, false);
			// A single token "t" has no index 1 either, so the default "f" applies again even
			// though "t" is stored.
			settings.SetValue("chapter", "entry", "t");
			mapping.GetValue();
			Assert.AreEqual(false, field.Value);

			field.Value = false;
			accessor = new SysFileValueAccessor(settings, "chapter", "entry", 1, "f");
			mapping = new ValueMapping<bool>(field, accessor, converter, false);
			// In "t t", token 1 is "t", which gives true.
			settings.SetValue("chapter", "entry", "t t");
			mapping.GetValue();
			Assert.AreEqual(true, field.Value);

			field.Value = true;
			accessor = new SysFileValueAccessor(settings, "chapter", "entry", 1, "f");
			mapping = new ValueMapping<bool>(field, accessor, converter, false);
			// In "t f t", token 1 is "f", which confirms that tokens count from zero.
			settings.SetValue("chapter", "entry", "t f t");
			mapping.GetValue();
			Assert.AreEqual(false, field.Value);
		}

		[Test]
		public void TestPutValueWithIndex() {
			SysFile settings = new SysFile();
			ValueAccessor<bool> field = new ValueAccessor<bool>(false);
			// The default "?" is used as filler when a write targets an index past the existing
			// tokens.
			SysFileValueAccessor accessor = new SysFileValueAccessor(settings, "chapter", "entry", 1, "?");
			IStringConverter<bool> converter = new BoolConverter("t", "f");
			ValueMapping<bool> mapping = new ValueMapping<bool>(field, accessor, converter, false);

			field.Value = true;
			mapping.PutValue();
			// Writing index 1 into a missing entry fills index 0 with "?", which yields "? t".
			Assert.AreEqual("? t", settings.GetValue("chapter", "entry"));

			// Index 0 replaces the existing "?" token and keeps the token after it.
			accessor = new SysFileValueAccessor(settings, "chapter", "entry", 0, "?");
			mapping = new ValueMapping<bool>(field, accessor, converter, false);
			mapping.PutValue();
			Assert.AreEqual("t t", settings.GetValue("chapter", "entry"));

			// Index 3 lies beyond the two existing tokens, so index 2 is padded with "?" before
			// "t" is appended.
			accessor = new SysFileValueAccessor(settings, "chapter", "entry", 3, "?");
			mapping = new ValueMapping<bool>(field, accessor, converter, false);
			mapping.PutValue();
			Assert.AreEqual("t t ? t", settings.GetValue("chapter", "entry"));
		}


		/// <summary>
		/// This holds a single value in memory. The parameterless constructor starts it at
		/// default(T), which is false for bool.
		/// </summary>
		private class ValueAccessor<T> : IValueAccessor<T>
		{
			public ValueAccessor() { _value = default(T); }
			public ValueAccessor(T t) { _value = t; }
			private T _value;
			public T Value { get { return _value; } set { _value = value; } }
		}
	}
}
