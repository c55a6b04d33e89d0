/*
 * Copies an untyped binding list into a new SortableBindingList whose element type is the runtime
 * type of the first item. A null list gives null. An empty list throws, because there is no item
 * to take the type from.
 */
using System;
using System.ComponentModel;
using Fensarex.DialogsBase;

namespace Fensarex.StrakonDialogs
{
	public static class ListExtension 
	{
		public static IBindingList AutoCast(this IBindingList list)
		{
			if (list == null)
			{
				return null;
			}
			if (list.Count == 0)
			{
				throw new InvalidOperationException("Cannot AutoCast an empty list");
			}

			Type t = list[0].GetType();

			IBindingList newList = (IBindingList)Activator.CreateInstance(
							typeof(SortableBindingList<>).MakeGenericType(t)
						);
			foreach (var item in list)
			{
				newList.Add(item);
			}

			return newList;
		}
	}
}
