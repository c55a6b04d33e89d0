namespace Fensarex.StrakonDialogs.Controls
{
    /// <summary>
    /// The kinds of mesh the administration and selection tabs show. The first four follow the
    /// host's type numbers 1 to 4 (see MeshAdminData.GetStringToMeshTypeNumber).
    /// </summary>
    public enum MeshType
    {
        StandardMesh,
        SpecialMesh,
        DesignedMesh,
        Supporters,
        None = -1
    }
}
