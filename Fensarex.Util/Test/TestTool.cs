/*
 * Assertion helpers that tests call with sample objects to check an equality contract.
 * CheckEqualsAndGetHashCode checks each ordered pair for symmetric Equals and matching hash codes,
 * then compares each object with an unrelated Foo. CheckEqualityOperators finds the static == and
 * != operators by reflection, then checks how they handle null and that they agree with each other
 * and with Equals.
 */
using System;

using NUnit.Framework;

namespace Fensarex.Util.Test
{
    public class TestTool
    {
        /// <summary>
        /// The constructor is private, so the class is used only through its static methods.
        /// </summary>
        private TestTool()
        {
        }

        /// <summary>
        /// Each object must be non-null, since Equals is called on it. Every object is also paired
        /// with itself.
        /// </summary>
        public static void CheckEqualsAndGetHashCode(params object[] objects)
        {
            // Check symmetry of Equals
            foreach (object first in objects)
            {
                foreach (object second in objects)
                {
                    if (first.Equals(second))
                    {
                        Assert.IsTrue(second.Equals(first), "Equals should be symmetrical");
                    }
                }
            }

            // Check that equal objects have the same hash code
            foreach (object first in objects)
            {
                foreach (object second in objects)
                {
                    if (first.Equals(second))
                    {
                        Assert.IsTrue(first.GetHashCode() == second.GetHashCode(),
                                      "Equality implies hash code equality");
                    }
                }
            }

            // Check against a few other types, to make sure they're not equal
            foreach (object obj in objects)
            {
                // Foo has no members, so a type whose Equals is correct should report inequality
                // with it.
                Assert.IsFalse(obj.Equals(new Foo()),
                               "Comparision with incompatible type yields false");
            }
        }

        public static void CheckEqualityOperators(params object[] objects)
        {
            // The runtime type of the first element is used to look up the operators, so the array
            // must not be empty.
            CheckEqualityOperators(objects[0].GetType(), objects);
        }

        public static void CheckEqualityOperators(Type type, params object[] objects)
        {
            // FlattenHierarchy lets public static operators declared on a base class be found as
            // well.
            const System.Reflection.BindingFlags Flags = System.Reflection.BindingFlags.Public
                                                       | System.Reflection.BindingFlags.FlattenHierarchy
                                                       | System.Reflection.BindingFlags.Static;
            System.Reflection.MethodInfo equalityOperator = type.GetMethod("op_Equality", Flags);
            System.Reflection.MethodInfo inequalityOperator = type.GetMethod("op_Inequality", Flags);

            Assert.IsNotNull(equalityOperator,   "== operator is undefined");
            Assert.IsNotNull(inequalityOperator, "!= operator is undefined");

            foreach (object lhs in objects)
            {
                // Null is passed on the left, on the right and on both sides, so the operator must
                // handle null without calling members on it.
                Assert.IsFalse((bool) equalityOperator.Invoke(null, new object[] {lhs, null}),
                               "o == null should be false for o != null");
                Assert.IsFalse((bool) equalityOperator.Invoke(null, new object[] {null, lhs}),
                               "null == o should be false for o != null");
                Assert.IsTrue((bool)  equalityOperator.Invoke(null, new object[] {null, null}),
                              "null == null should be true");

                foreach (object rhs in objects)
                {
                    bool areEqual    = (bool) equalityOperator.Invoke(  null, new object[] {lhs, rhs});
                    bool areNotEqual = (bool) inequalityOperator.Invoke(null, new object[] {lhs, rhs});

                    Assert.IsTrue(areEqual == !areNotEqual, "o1 == o2 implies !(o1 != o2)");
                    // Every ordered pair is checked, so the operator must also agree with Equals
                    // for an object compared with itself.
                    Assert.IsTrue(areEqual == lhs.Equals(rhs), "o1 == o2 implies o1.Equals(o2)");
                }
            }
        }
    }

    internal class Foo
    {
    }
}
