/*
 * Supplies `==` and `!=` operators that route to the virtual Equals. A derived type that overrides
 * Equals therefore gets its own equality from these operators. The base Equals and GetHashCode
 * simply fall back to object behaviour.
 */
using System;

namespace Fensarex.Geometry
{
    public class Immutable
    {
        /// <summary>
        /// The reference check comes first, so two nulls or the same instance are equal without
        /// calling Equals. A single null is unequal, and only then is Equals called.
        /// </summary>
        public static bool operator ==(Immutable o1, Immutable o2)
        {
            if ((object)o1 == (object)o2) return true;
            if (((object)o1 == null) || ((object)o2 == null)) return false;
            return o1.Equals(o2);
        }

        public static bool operator !=(Immutable o1, Immutable o2)
        {
            return !(o1 == o2);
        }

        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
