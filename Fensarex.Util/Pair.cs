/*
 * Immutable pairs compared by their components, in an untyped and a typed form, so they can serve
 * as hash or dictionary keys. Equals, GetHashCode and the operators agree: two pairs match when
 * both components match under object.Equals. Equal pairs get equal hash codes as long as the
 * components' own Equals and GetHashCode agree.
 */
namespace Fensarex.Util
{
    /// <summary>
    /// Two values with value equality, e.g. as a hash key.
    /// </summary>
    public class Pair
    {
        private readonly object _first;
        private readonly object _second;

        public Pair(object first, object second)
        {
            _first = first;
            _second = second;
        }

        public object First { get { return _first; } }

        public object Second { get { return _second; } }

        public override bool Equals(object obj)
        {
            Pair p = obj as Pair;
            // p == null goes through the overloaded operator to object.Equals(object, object),
            // which settles the null case itself and does not call back into this method, so there
            // is no recursion.
            if (p == null)
                return false;
            return Equals(_first, p._first) && Equals(_second, p._second);
        }

        public override int GetHashCode()
        {
            // Null components count as 0. For example, component hashes 2 and 5 give 2 * 31 + 5 =
            // 67, while swapping them gives 157, so order matters.
            return (_first == null ? 0 : _first.GetHashCode()) * 31 + (_second == null ? 0 : _second.GetHashCode());
        }

        public static bool operator ==(Pair p1, Pair p2)
        {
            return Equals(p1, p2);
        }

        public static bool operator !=(Pair p1, Pair p2)
        {
            return !Equals(p1, p2);
        }

        public override string ToString()
        {
            return StringTool.Format("Pair({0}, {1})", _first, _second);
        }
    }

    /// <summary>
    /// Two typed values with value equality, e.g. as a dictionary key.
    /// </summary>
    public class Pair<T1, T2>
    {
        private readonly T1 _first;
        private readonly T2 _second;

        public Pair(T1 first, T2 second)
        {
            _first = first;
            _second = second;
        }

        public T1 First { get { return _first; } }

        public T2 Second { get { return _second; } }

        public override bool Equals(object obj)
        {
            // The cast fails for other type arguments, so a Pair<int, string> never equals a
            // Pair<int, object> or an untyped Pair holding the same values.
            Pair<T1, T2> p = obj as Pair<T1, T2>;
            if (p == null)
                return false;
            return Equals(_first, p._first) && Equals(_second, p._second);
        }

        public override int GetHashCode()
        {
            return (_first == null ? 0 : _first.GetHashCode()) * 31 + (_second == null ? 0 : _second.GetHashCode());
        }

        public static bool operator ==(Pair<T1, T2> p1, Pair<T1, T2> p2)
        {
            return Equals(p1, p2);
        }

        public static bool operator !=(Pair<T1, T2> p1, Pair<T1, T2> p2)
        {
            return !Equals(p1, p2);
        }

        public override string ToString()
        {
            return StringTool.Format("Pair({0}, {1})", _first, _second);
        }
    }
}
