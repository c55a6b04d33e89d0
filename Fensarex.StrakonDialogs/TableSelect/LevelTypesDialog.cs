/*
 * Defines a selection dialog with seven icon entries, and a static lookup that turns an entry's
 * integer back into its text. The constructor first lets the designer part apply the form's
 * resources and reset SelectedTags to an empty array. It then hands the seven entries to
 * SetConfigItems of the TableSelectDialog base. GetTriangleTypeString needs no dialog instance;
 * for 1 to 7 it returns the same LevelTypesStrings text that the constructor pairs with that
 * number.
 */
using System.Windows.Forms;

using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;


namespace Fensarex.StrakonDialogs.TableSelect
{
    /// <summary>
    /// Auswahldialog für Höhenkotentypen
    /// </summary>
    public partial class LevelTypesDialog : TableSelectDialog
    {
        /// <summary>
        /// simple ctor
        /// </summary>
        public LevelTypesDialog()
        {
            // Keep this ahead of SetConfigItems: InitializeComponent sets SelectedTags to an empty
            // object array, and that reset would otherwise land after the configuration.
            InitializeComponent();
            // Passes 1 and false, then seven entries numbered 1 to 7 in list order, each pairing a
            // LevelTypesImages image with the LevelTypesStrings text of the same name and an empty
            // second string; these number-to-text pairs must match the cases in
            // GetTriangleTypeString.
            SetConfigItems(1, false, 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.LevelTypesImages.lineTriangleLeft, "", global::Fensarex.StrakonDialogs.TableSelect.LevelTypesStrings.lineTriangleLeft, 1), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.LevelTypesImages.lineTriangleRight, "", global::Fensarex.StrakonDialogs.TableSelect.LevelTypesStrings.lineTriangleRight, 2), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.LevelTypesImages.lineTriangleBottomLeft, "", global::Fensarex.StrakonDialogs.TableSelect.LevelTypesStrings.lineTriangleBottomLeft, 3), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.LevelTypesImages.lineTriangleBottomRight, "", global::Fensarex.StrakonDialogs.TableSelect.LevelTypesStrings.lineTriangleBottomRight, 4), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.LevelTypesImages.triangleLeft, "", global::Fensarex.StrakonDialogs.TableSelect.LevelTypesStrings.triangleLeft, 5), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.LevelTypesImages.triangleBottomLeft, "", global::Fensarex.StrakonDialogs.TableSelect.LevelTypesStrings.triangleBottomLeft, 6), 
                new IconConfigItem(global::Fensarex.StrakonDialogs.TableSelect.LevelTypesImages.line, "", global::Fensarex.StrakonDialogs.TableSelect.LevelTypesStrings.line, 7));
        }

        /// <summary>
        /// returnes the symbol-name of a specific type
        /// </summary>
        /// <param name="value">integer-value</param>
        /// <returns>symbol-name</returns>
        public static string GetTriangleTypeString(int value)
        {
            // Stays empty for any value no case handles, such as 0, 8 or a negative number, so
            // such input yields "" and no exception.
            string retVal = "";
            switch (value)
            {
                case 1:
                    retVal = global::Fensarex.StrakonDialogs.TableSelect.LevelTypesStrings.lineTriangleLeft;
                    break;
                case 2:
                    retVal = global::Fensarex.StrakonDialogs.TableSelect.LevelTypesStrings.lineTriangleRight;
                    break;
                case 3:
                    retVal = global::Fensarex.StrakonDialogs.TableSelect.LevelTypesStrings.lineTriangleBottomLeft;
                    break;
                case 4:
                    retVal = global::Fensarex.StrakonDialogs.TableSelect.LevelTypesStrings.lineTriangleBottomRight;
                    break;
                // Example: value 5 reaches this case and returns LevelTypesStrings.triangleLeft,
                // the text the constructor pairs with 5.
                case 5:
                    retVal = global::Fensarex.StrakonDialogs.TableSelect.LevelTypesStrings.triangleLeft;
                    break;
                case 6:
                    retVal = global::Fensarex.StrakonDialogs.TableSelect.LevelTypesStrings.triangleBottomLeft;
                    break;
                case 7:
                    retVal = global::Fensarex.StrakonDialogs.TableSelect.LevelTypesStrings.line;
                    break;
            }
            return retVal;
        }
    }
}
