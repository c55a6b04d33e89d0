namespace Fensarex.Geometry.Test
{
    public static class Settings
    {
        /// <summary>
        /// Test coordinates compare with the same tolerance the geometry classes use.
        /// </summary>
        public const double CoordinateTolerance = Eps.Distance;
    }
}
