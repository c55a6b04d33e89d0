/*
 * Builds a selection dialog with four icon entries taken from ListReferencePointsImages and
 * ListReferencePointsStrings and numbered 1 to 4, all set up in the constructor through
 * SetConfigItems of the TableSelectDialog base.
 */
using System.Windows.Forms;

using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;


namespace Fensarex.StrakonDialogs.TableSelect
{
    /// <summary>
    /// Auswahldialog für Bezugspunkte einer Liste
    /// </summary>
    public partial class ListReferencePointsDialog : TableSelectDialog
    {
        /// <summary>
        /// simple ctor
        /// </summary>
        public ListReferencePointsDialog()
        {
            InitializeComponent();
            // Passes 2 and false, then leftTop, rightTop, leftBottom and rightBottom numbered 1 to
            // 4 in that order; it runs after InitializeComponent, so the designer's SelectedTags
            // reset comes first.
            SetConfigItems(2, false, new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.ListReferencePointsImages.leftTop, "", global::Fensarex.StrakonDialogs.TableSelect.ListReferencePointsStrings.leftTop, 1), new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.ListReferencePointsImages.rightTop, "", global::Fensarex.StrakonDialogs.TableSelect.ListReferencePointsStrings.rightTop, 2), new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.ListReferencePointsImages.leftBottom, "", global::Fensarex.StrakonDialogs.TableSelect.ListReferencePointsStrings.leftBottom, 3), new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.ListReferencePointsImages.rightBottom, "", global::Fensarex.StrakonDialogs.TableSelect.ListReferencePointsStrings.rightBottom, 4));
        }
    }
}
