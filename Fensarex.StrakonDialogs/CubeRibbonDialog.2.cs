namespace Fensarex.StrakonDialogs
{
    public partial class CubeRibbonDialog
    {
    }
}
