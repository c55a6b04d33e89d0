using System.Collections.Generic;

namespace Fensarex.Util
{
    public static class EnumerableTool
    {
        /// <summary>
        /// How often value occurs in items.
        /// </summary>
        public static int CountOf<T>(IEnumerable<T> items, T value)
        {
            int count = 0;
            foreach (T item in items)
            {
                if (Equals(item, value))
                    count++;
            }
            return count;
        }

        public static int Count<T>(IEnumerable<T> items)
        {
            int count = 0;
            foreach (T item in items)
                count++;
            return count;
        }

        /// <summary>
        /// The first item, or defaultValue if there is none.
        /// </summary>
        public static T GetFirst<T>(IEnumerable<T> items, T defaultValue)
        {
            foreach (T item in items)
                return item;
            return defaultValue;
        }

        /// <summary>
        /// The last item, or defaultValue if there is none.
        /// </summary>
        public static T GetLast<T>(IEnumerable<T> items, T defaultValue)
        {
            T last = defaultValue;
            foreach (T item in items)
                last = item;
            return last;
        }

        /// <summary>
        /// The items of a that are not in b, in a's order.
        /// </summary>
        public static List<T> GetDifference<T>(IEnumerable<T> a, IEnumerable<T> b)
        {
            var exclude = new List<T>(b);
            var result = new List<T>();
            foreach (T item in a)
            {
                if (!exclude.Contains(item))
                    result.Add(item);
            }
            return result;
        }
    }
}
