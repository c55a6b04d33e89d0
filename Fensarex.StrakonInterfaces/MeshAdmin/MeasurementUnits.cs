namespace Fensarex.StrakonInterfaces.MeshAdmin
{
    /// <summary>
    /// The unit numbers of MeshAdministrationData.MeasurementUnit, as MeshAdminData.SetUnit reads
    /// them (2 is the centimetre).
    /// </summary>
    public enum MeasurementUnits
    {
        TIMES_TEN_MILLIMETER = 2
    }
}
