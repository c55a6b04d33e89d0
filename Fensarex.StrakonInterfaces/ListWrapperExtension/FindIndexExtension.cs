/*
 * Supplies IndexOf and FindIndex for IReadOnlyList<T>, which has neither; ListWrapper's FindIndex
 * and IndexOf resolve to these. Both walk the list in enumeration order and return -1 when nothing
 * matches.
 */
using Fensarex.StrakonInterfaces;
using NUnit.Framework;
using System;
using System.Collections.Generic;


namespace ListWrapperExtension
{
    public static class FindIndexExtension
    {
        public static int IndexOf<T>(this IReadOnlyList<T> self, T to_find)
        {
            int i = 0;
            foreach (T element in self)
            {
                // When both sides implement IEquatable<T>, the test is to_find.Equals(element). A
                // null element fails this check and falls through to the null and object.Equals
                // tests, so searching for null in [a, null] returns 1.
                if (element is IEquatable<T> && to_find is IEquatable<T>)
                {
                    if (((IEquatable<T>)to_find).Equals(element))
                    {
                        return i;
                    }
                    ++i;
                    continue;
                }
                if (element == null && to_find == null)
                {
                    return i;
                }
                if (element != null && element.Equals(to_find))
                {
                    return i;
                }
                ++i;
            }
            return -1;
        }

        public static int FindIndex<T>(this IReadOnlyList<T> self, Predicate<T> match)
        {
            int i = 0;
            foreach (T element in self)
            {
                if (match(element)) return i;
                ++i;
            }
            return -1;
        }

    }
}
