/*
 * Defines a fixed set of stack types as static instances that each carry an integer code and a
 * localized display name, and finds them by either key. Each constructor call registers its
 * instance in a dictionary keyed by name, and the name lists built from that dictionary feed the
 * type column of the admin grid.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

using Fensarex.DialogsBase.Controls;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs.Admin
{
	public sealed class StackTypeEnum
	{
		/// <summary>
		/// Declared before the instances so that static initialization, which runs in textual
		/// order, creates it first; each constructor writes into it. If two types had the same
		/// display name, only the later one would remain.
		/// </summary>
		private static readonly Dictionary<string, StackTypeEnum> instance = new Dictionary<string, StackTypeEnum>();
		public static readonly StackTypeEnum VERTICAL_STACK		= new StackTypeEnum(1, StackAdminStrings.VerticalStack);
		public static readonly StackTypeEnum HORIZONTAL_STACK	= new StackTypeEnum(2, StackAdminStrings.HorizontalStack);
		public static readonly StackTypeEnum PALETTE			= new StackTypeEnum(3, StackAdminStrings.Palette);
		public static readonly StackTypeEnum A_RACK				= new StackTypeEnum(4, StackAdminStrings.ARack);
		public static readonly StackTypeEnum STANDARD_STACK		= new StackTypeEnum(5, StackAdminStrings.StandardStack);
		public static readonly StackTypeEnum STANDARD_STACK_WITH_UPRIGHT= new StackTypeEnum(6, StackAdminStrings.StandardStackWithUpright);
		private readonly string name;
		private readonly int value;

		private StackTypeEnum(int value, string name)
		{
			this.name = name;
			this.value = value;
			instance[name] = this;
		}

		public override string ToString()
		{
			return name;
		}

		public int ToInt()
		{
			return value;
		}

		public static bool TryParse(string str, out StackTypeEnum result)
		{
			if (instance.TryGetValue(str, out result))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Linear search by code. An unknown number returns false with result set to
		/// STANDARD_STACK; for example, 9 yields STANDARD_STACK.
		/// </summary>
		public static bool TryParse(int number, out StackTypeEnum result)
		{
			foreach (KeyValuePair<string, StackTypeEnum> entry in instance)
			{
				if (entry.Value.value == number)
				{
					result = entry.Value;
					return true;
				}
			}
			result = STANDARD_STACK;
			return false;
		}

		public static List<string> GetAllStackTypes()
		{
			List<string> list = new List<string>();
			foreach (KeyValuePair<string, StackTypeEnum> entry in instance)
			{
				// Compared by reference, so every registered type except PALETTE is listed, five
				// in all.
				if (entry.Value != PALETTE)
				{
					list.Add(entry.Value.name);
				}
			}
			return list;
		}

		public static List<string> GetAllPaletteTypes()
		{
			List<string> list = new List<string>();
			list.Add(PALETTE.name);
			return list;
		}
	}
}
