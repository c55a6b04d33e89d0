namespace Fensarex.Util
{
    public static class ArrayTool
    {
        /// <summary>
        /// Index of the first element equal to value, or -1.
        /// </summary>
        public static int IndexOf<T>(T[] array, T value)
        {
            for (int i = 0; i < array.Length; i++)
            {
                if (Equals(array[i], value))
                    return i;
            }
            return -1;
        }

        public static bool Contains<T>(T[] array, T value)
        {
            return IndexOf(array, value) >= 0;
        }

        /// <summary>
        /// Whether both arrays hold the same elements, each as often, in any order.
        /// </summary>
        public static bool EqualsPermutated<T>(T[] a, T[] b)
        {
            if (a.Length != b.Length)
                return false;
            bool[] used = new bool[b.Length];
            foreach (T x in a)
            {
                int found = -1;
                for (int j = 0; j < b.Length; j++)
                {
                    if (!used[j] && Equals(x, b[j]))
                    {
                        found = j;
                        break;
                    }
                }
                if (found < 0)
                    return false;
                used[found] = true;
            }
            return true;
        }

        /// <summary>
        /// Whether b is a's elements in the same cyclic order, starting anywhere.
        /// </summary>
        public static bool EqualsRotated<T>(T[] a, T[] b)
        {
            if (a.Length != b.Length)
                return false;
            int n = a.Length;
            if (n == 0)
                return true;
            for (int offset = 0; offset < n; offset++)
            {
                int i = 0;
                while (i < n && Equals(a[i], b[(i + offset) % n]))
                    i++;
                if (i == n)
                    return true;
            }
            return false;
        }
    }
}
