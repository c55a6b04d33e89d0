using Fensarex.Util;

namespace Fensarex.StrakonDialogs.Controls
{
    /// <summary>
    /// A bindable grid row that shows one native data object in the administration's display unit.
    /// </summary>
    public interface ICoreObjectWrapper
    {
        StrakonInterfaces.Core.Object DataSource { get; set; }

        Unit AdminDataUnit { get; set; }

        void FromModelToView();
    }
}
