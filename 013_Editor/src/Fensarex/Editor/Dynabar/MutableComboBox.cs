using System.Windows.Forms;




#pragma warning disable CA1401



namespace Fensarex.Editor.Dynabar

{
    public class MutableComboBox : Control

    {

        /// <summary>
        /// Members take implicit values starting at zero, so DoNotInsert is zero.
        /// </summary>
        public enum InsertMode { DoNotInsert, InsertAtEnd, InsertSorted };

    }

}
