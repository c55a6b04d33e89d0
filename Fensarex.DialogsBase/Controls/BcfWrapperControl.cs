namespace Fensarex.DialogsBase.Controls
{
    /// <summary>
    /// The page frame that holds the BCF issue view of the cube dialogs. The issue view itself is
    /// not part of this tree, so the frame stays empty.
    /// </summary>
    public class BcfWrapperControl : UserControl
    {
    }
}
