namespace Fensarex.Geometry
{
    /// <summary>
    /// @brief   Enumeration of the sides of a plane
    /// </summary>
    public enum Side
    {
        /// @brief   Positive side of a plane, either top or right
        Positive = 1,
        /// @brief   Positive side of a plane, either top or right
        In = 1,
        /// @brief   Negative side of a plane, either bottom or left
        Negative = -1,
        /// @brief   Negative side of a plane, either bottom or left
        Out = -1,
        /// @brief   On the plane
        On = 0
    }
}
