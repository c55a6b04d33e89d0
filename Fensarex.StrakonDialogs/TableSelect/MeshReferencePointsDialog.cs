/*
 * Builds a selection dialog offering 35 icon entries. Each entry pairs an image and a text string
 * of the same name from MeshReferencePointsImages and MeshReferencePointsStrings with an integer
 * from 1 to 35. The constructor drives the whole setup: InitializeComponent in the designer part
 * applies the form's resources, sets its Name and resets SelectedTags to an empty array.
 * SetConfigItems of the TableSelectDialog base then receives the full entry list in a single call.
 * Unlike LevelTypesDialog, this class has no lookup from an integer back to its text.
 */
using System.Windows.Forms;

using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;


namespace Fensarex.StrakonDialogs.TableSelect
{
    /// <summary>
    /// Auswahldialog für Bezugspunkte einer Matte
    /// </summary>
    public partial class MeshReferencePointsDialog : TableSelectDialog
    {
        /// <summary>
        /// simple ctor
        /// </summary>
        public MeshReferencePointsDialog()
        {
            // Must stay ahead of SetConfigItems, because InitializeComponent sets SelectedTags to
            // a new empty object array; if the order were swapped, that reset would come after the
            // entries are configured.
            InitializeComponent();
            // Passes 7 and false, then 35 entries. Every number from 1 to 35 appears exactly once,
            // but not in list order: the first entry, lo, carries 3, and lu carries 1. The entries
            // come in five runs of seven, each going from an l-prefixed name over an m-prefixed
            // one to an r-prefixed one (lo to ro, lot to rot, lm to rm, lut to rut, lu to ru).
            // Position and number are independent, so when adding or moving an entry keep its
            // image, string and number together and keep the numbers unique.
            SetConfigItems(7, false, 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.lo, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.lo, 3), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.loqv, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.loqv, 30), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.loqt, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.loqt, 31), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.mo, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.mo, 6), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.roqt, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.roqt, 33), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.roqv, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.roqv, 34), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.ro, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.ro, 9), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.lot, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.lot, 22), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.lotv, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.lotv, 23), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.lott, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.lott, 24), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.mto, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.mto, 25), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.rott, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.rott, 26), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.rotv, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.rotv, 27), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.rot, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.rot, 28), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.lm, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.lm, 2), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.mqvl, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.mqvl, 16), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.mqtl, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.mqtl, 17), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.mm, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.mm, 5), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.mqtr, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.mqtr, 19), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.mqvr, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.mqvr, 20), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.rm, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.rm, 8), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.lut, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.lut, 21), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.lutv, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.lutv, 35), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.lutt, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.lutt, 10), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.mtu, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.mtu, 11), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.rutt, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.rutt, 12), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.rutv, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.rutv, 13), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.rut, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.rut, 14), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.lu, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.lu, 1), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.luqv, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.luqv, 15), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.luqt, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.luqt, 29), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.mu, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.mu, 4), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.ruqt, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.ruqt, 18), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.ruqv, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.ruqv, 32), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsImages.ru, "", global::Fensarex.StrakonDialogs.TableSelect.MeshReferencePointsStrings.ru, 7));
        }
    }
}
