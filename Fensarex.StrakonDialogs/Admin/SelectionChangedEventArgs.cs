/*
 * Event data for a selection change that carries the selected row indexes.
 */
namespace Fensarex.StrakonDialogs.Admin
{
    public class SelectionChangedEventArgs : AdminControlActionEventArgs
    {
        /// <summary>
        /// Stays null until a caller assigns it, because the constructor never sets it.
        /// </summary>
        public int[] SelectedRowIndexes { get; set; }

        public SelectionChangedEventArgs()
            : base(AdminControlActionKeys.SelectionChanged, 0)
        {
        }
    }
}
