/*
 * Adds List<T>-style search, removal, copy and sort helpers to any IList<T>. They are built only
 * on its indexer, Count, Add, RemoveAt and enumeration. ComparisonComparer turns a Comparison<T>
 * delegate into a comparer, which Sort passes to OrderBy. Both types are declared outside any
 * namespace, so the extensions need no using directive.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class ComparisonComparer<T> : IComparer<T>, IComparer
{
    private readonly Comparison<T> _comparison;

    public ComparisonComparer(Comparison<T> comparison)
    {
        _comparison = comparison;
    }

    public int Compare(T x, T y)
    {
        return _comparison(x, y);
    }

    /// <summary>
    /// The non-generic form casts both arguments to T; an object of another type throws
    /// InvalidCastException.
    /// </summary>
    public int Compare(object o1, object o2)
    {
        return _comparison((T)o1, (T)o2);
    }
}

public static class EnumerableHelpers
{
    public static void AddRange<T>(this IList<T> collection, IEnumerable<T> items)
    {
        foreach (T item in items)
        {
            collection.Add(item);
        }
    }

    /// <summary>
    /// Searches from startIndex to the end. A startIndex at or past Count returns -1 without
    /// calling match.
    /// </summary>
    public static int FindIndex<T>(this IList<T> source, int startIndex, Predicate<T> match)
    {
        for (int i = startIndex; i < source.Count; i++)
        {
            if (match(source[i]))
                return i;
        }
        return -1;
    }

    public static int IndexOf<T>(this IList<T> source, Predicate<T> match, int startIndex)
    {
        for (int i = startIndex; i < source.Count; i++)
        {
            if (match(source[i]))
                return i;
        }
        return -1;
    }

    public static int IndexOf<T>(this IList<T> source, Predicate<T> match)
    {
        for (int i = 0; i < source.Count; i++)
        {
            if (match(source[i]))
                return i;
        }
        return -1;
    }

    public static int FindIndex<T>(this IList<T> source, Predicate<T> match)
    {
        for (int i = 0; i < source.Count; i++)
        {
            if (match(source[i]))
                return i;
        }
        return -1;
    }

    /// <summary>
    /// Returns default(T) when nothing matches. For classes that is null, which cannot be told
    /// apart from a matching null element.
    /// </summary>
    public static T Find<T>(this IList<T> source, Func<T, bool> condition)
    {
        foreach (T elem in source)
        {
            if (condition(elem))
                return elem;
        }
        return default(T);
    }

    public static bool Exists<T>(this IList<T> collection, Func<T, bool> pred)
    {
        foreach (T item in collection)
        {
            if (pred(item))
                return true;
        }
        return false;
    }

    public static bool Exists<T>(this IList<T> collection, T item)
    {
        return collection.Contains(item);
    }

    /// <summary>
    /// A List&lt;T&gt; uses its own RemoveRange. Other lists lose elements from the highest index
    /// down so that lower indices stay valid: index 2 with count 3 removes positions 4, 3 and 2.
    /// </summary>
    public static void RemoveRange<T>(this IList<T> collection, int index, int count)
    {
        var castColl = collection as List<T>;
        if (castColl != null)
        {
            castColl.RemoveRange(index, count);
        }
        else
        {
            for (int i = index+count-1; i >= index; --i)
            {
                collection.RemoveAt(i);
            }
        }
    }

    public static T[] ToArray<T>(this IList<T> list)
    {
        T[] res = new T[list.Count];
        int iter = 0;
        foreach (T listItem in list)
        {
            res[iter] = listItem;
            ++iter;
        }
        return res;
    }

    public static void Sort<T>(this IList<T> list, Comparison<T> comparison)
    {
        // OrderBy is stable, so equal elements keep their order. ToList builds the whole sorted
        // copy before the loop writes back through the indexer, so the list must allow setting by
        // index.
        var sorted = list.OrderBy(x => x, new ComparisonComparer<T>(comparison)).ToList();
        for (int i = 0; i < sorted.Count; i++)
        {
            list[i] = sorted[i];
        }
    }

    public static void Sort<T>(this IList<T> list) where T : IComparable<T>
    {
        Comparison<T> comparison = (l, r) => l.CompareTo(r);
        list.Sort(comparison);
    }
}
