/*
 * Field that supplies strings to display, an image list and an editable switch.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fensarex.DialogsBase.PropertiesDialog {
    public interface IListField {
        List<string> GetValuesToDisplay();

        ImageList ImageList { get; }
        bool Editable { get; set; }
    }
}
