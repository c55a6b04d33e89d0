using System;

namespace Fensarex.StrakonInterfaces
{
    /// <summary>
    /// Marks a property whose value belongs in the object's display text.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ToStringDisplayAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a property that holds a plain value rather than a native object.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PrimitivePropertyAttribute : Attribute
    {
    }
}
