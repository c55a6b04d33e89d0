/*
 * Registers itself with the editor as the factory for grid models. On each request it puts a new
 * DataGridViewModel into the holder and subscribes the holder's list-change and cell-click
 * handlers, and it always reports success.
 */
namespace Fensarex.StrakonDialogs
{
    class DataGridViewModelBuilder:Editor.IDataGridViewModelBuilder
    {
        public bool CreateDataGridViewModel(Editor.DataGridViewModelHolder dataGridViewModelHolder)
        {
            dataGridViewModelHolder.DataGridViewModel = new DataGridViewModel();
            ((dataGridViewModelHolder.DataGridViewModel as DataGridViewModel)).ListChanged += dataGridViewModelHolder.ListChangedEventHandler;
            ((dataGridViewModelHolder.DataGridViewModel as DataGridViewModel)).CellMouseClick += dataGridViewModelHolder.CellMouseClickEventHandler;
            ((dataGridViewModelHolder.DataGridViewModel as DataGridViewModel)).CellMouseDoubleClick += dataGridViewModelHolder.CellMouseDoubleClickEventHandler;
            return true;
        }
        public static void Initialize()
        {
            Editor.DataGridViewModelBuilder.InitBuilder(new DataGridViewModelBuilder());
        }
    }
}
