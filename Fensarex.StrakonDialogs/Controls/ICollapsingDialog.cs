using System;

namespace Fensarex.StrakonDialogs.Controls
{
    /// <summary>
    /// A box that gets out of the way when it opens a dialog of its own.
    /// </summary>
    public interface ICollapsingDialog
    {
        event EventHandler DialogOpened;
    }
}
