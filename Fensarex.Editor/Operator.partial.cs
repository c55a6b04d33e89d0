/*
 * Defines six comparison operators with explicit values 0 to 5, plus alias names that reuse those
 * same values.
 */
namespace Fensarex.Editor {
    public enum Operator {
        /// <summary>
        /// OP_EQUALS is zero, so a default-initialised value means OP_EQUALS.
        /// </summary>
        OP_EQUALS = 0,
        OP_CONTAINS = 1,
        OP_GREATER = 2,
        OP_LESS = 3,
        OP_GREATER_EQUALS = 4,
        OP_LESS_EQUALS = 5,
        /// <summary>
        /// Aliases add no new values, so a switch cannot list both OP_EQUALS and Equals as separate
        /// cases.
        /// </summary>
        Equals = OP_EQUALS,
        Equality = OP_EQUALS,
        Contains = OP_CONTAINS,
        Greater = OP_GREATER,
        GreaterThan = OP_GREATER,
        Less = OP_LESS,
        LessThan = OP_LESS,
        GreaterThanEquals = OP_GREATER_EQUALS,
        GreaterThanOrEqual = OP_GREATER_EQUALS,
        LessThanEquals = OP_LESS_EQUALS,
        LessThanOrEqual = OP_LESS_EQUALS,
    }
}
