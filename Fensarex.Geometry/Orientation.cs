namespace Fensarex.Geometry
{
    /// <summary>
    /// @brief   Possible orientations or relative placements.
    /// 
    /// # Reference:
    ///  - <see href="https://en.wikipedia.org/wiki/Curve_orientation">Wikipedia: Curve orientation</see>
    /// </summary>
    public enum Orientation
    {
        /// @brief   Counterclockwise or left turn.
        LeftTurn = 1,
        /// @brief Counterclockwise or left turn
        Counterclockwise = 1,
        /// @brief   Clockwise or right turn.
        RightTurn = -1,
        /// @brief   Clockwise or right turn.
        Clockwise = -1,
        /// @brief   Collinear or coplanar.
        Collinear = 0,
        /// @brief   Collinear or coplanar.
        Coplanar = 0
    }
}
