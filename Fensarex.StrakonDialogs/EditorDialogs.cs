/*
 * Implements the editor's IDialogs interface by passing each request on to a dialog of this
 * assembly, a DialogsBase dialog or an exported native call. Most methods first call
 * SaveActiveEditorWindowHandle, which picks the first non-modal CubeRibbonDialog as owner unless a
 * native dialog is active. They then convert editor lists to the arrays or Table the dialog
 * expects, and copy results back into ref parameters only after acceptance. fillTableFromList and
 * toList convert between a Table and a list whose first inner list holds the header texts and
 * whose later inner lists each hold one row's cells. Properties dialogs receive the editor model
 * wrapped in PropertiesDialogModelWrapper, and Initialize registers one instance with
 * Fensarex.Editor.Dialogs.
 */
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonInterfaces;
using static Fensarex.StrakonInterfaces.Services;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Fensarex.StrakonUtil;
using Fensarex.StrakonDialogs.PropertiesDialog;
using Fensarex.DialogsBase;
using Fensarex.Util;
using Fensarex.StrakonInterfaces.DrawingData;
using System.ComponentModel;


namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// With this wrapper class we can redirect calls from Util.dll 
    /// dialogs to the corresponding dialogs from S3Dialogs.dll.
    /// </summary>
    internal partial class EditorDialogs : Fensarex.Editor.IDialogs
    {
        /// <summary>
        /// Private method to convert a two-dimensional list to a table.
        /// </summary>
        /// <param name="textColumns">The two-dimensional list holding the data to be converted.</param>
        /// <param name="editableRowTexts">Preset for the editable first row.</param>
        /// <returns></returns>
        private Fensarex.StrakonInterfaces.DialogConfiguration.Table fillTableFromList(List<List<string>> textColumns, List<string> editableRowTexts = null)
        {
            // The data goes from textColumns into a new Table. The first inner list becomes the
            // column headers and every later inner list becomes one row, in order.
            Fensarex.StrakonInterfaces.DialogConfiguration.Table table = new Fensarex.StrakonInterfaces.DialogConfiguration.Table();

            List<Fensarex.StrakonInterfaces.DialogConfiguration.Row> rows = new List<Fensarex.StrakonInterfaces.DialogConfiguration.Row>();
            List<Fensarex.StrakonInterfaces.DialogConfiguration.ColumnHeader> columns = new List<Fensarex.StrakonInterfaces.DialogConfiguration.ColumnHeader>();

            // Every column is typed as text. An empty outer list fails here on index 0.
            foreach (string s in textColumns[0])
            {
                columns.Add(new Fensarex.StrakonInterfaces.DialogConfiguration.ColumnHeader { Value = s, Type = (int)StringSelectDialog.ColumnType.Text });
            }

            table.ColumnHeaders = columns;
            // The header list is removed from the caller's own list object. After the call, the
            // caller's list holds only data rows, and a second call with the same list would take
            // the first data row as headers.
            textColumns.RemoveAt(0);

            // Add preset if need be.
            if (editableRowTexts != null)
            {
                List<Fensarex.StrakonInterfaces.DialogConfiguration.Cell> preRow = new List<Fensarex.StrakonInterfaces.DialogConfiguration.Cell>();
                Fensarex.StrakonInterfaces.DialogConfiguration.Row presetRow = new Fensarex.StrakonInterfaces.DialogConfiguration.Row();

                // An empty preset list yields one empty cell per column. A non-empty one yields
                // exactly its texts with no padding: for example, two texts for three columns give
                // a two-cell row.
                if (editableRowTexts.Count == 0)
                {
                    foreach (Fensarex.StrakonInterfaces.DialogConfiguration.ColumnHeader columnHeader in table.ColumnHeaders)
                    {
                        preRow.Add(new Fensarex.StrakonInterfaces.DialogConfiguration.Cell { Value = string.Empty });
                    }
                }
                
                foreach (var itm in editableRowTexts)
                {
                    preRow.Add(new Fensarex.StrakonInterfaces.DialogConfiguration.Cell { Value = itm });
                }
                presetRow.Cells = preRow;
                rows.Add(presetRow);
            }

            // Each remaining inner list becomes a row with one cell per string; rows may differ in
            // length.
            foreach (List<string> columnsEntry in textColumns)
            {
                List<Fensarex.StrakonInterfaces.DialogConfiguration.Cell> tableCells = new List<Fensarex.StrakonInterfaces.DialogConfiguration.Cell>();
                Fensarex.StrakonInterfaces.DialogConfiguration.Row tableRow = new Fensarex.StrakonInterfaces.DialogConfiguration.Row();

                foreach (string s in columnsEntry)
                {
                    tableCells.Add(new Fensarex.StrakonInterfaces.DialogConfiguration.Cell { Value = s });
                }

                tableRow.Cells = tableCells;
                rows.Add(tableRow);
            }

            table.Rows = rows;

            return table;
        }

        /// <summary>
        /// Private method to convert a two-dimensional table to a list.
        /// </summary>
        /// <param name="table">A two-dimensional table representing a list of rows aleady structured in a table.</param>
        /// <returns></returns>
        private List<List<string>> toList(Fensarex.StrakonInterfaces.DialogConfiguration.Table table)
        {
            // Textcolumns is a two-dimensional list, where the outer list is holding the columns, and the inner list the entries of each column.

            // Create a new two-dimensional list which can be set through our reference variable.
            List<List<string>> textColumns = new List<List<string>>();

            // Define the inner list which is holding the column headers and add it to the textColumns.
            List<string> columns = new List<string>();
            // The headers come first in the result, which is the layout fillTableFromList expects.
            // A preset row added there comes back here as an ordinary row.
            foreach (Fensarex.StrakonInterfaces.DialogConfiguration.ColumnHeader item in table.ColumnHeaders)
            {
                columns.Add(item.Value);
            }
            textColumns.Add(columns);

            // Go throw all rows in the table, define a new inner list and add it to the textColumns list.
            foreach (Fensarex.StrakonInterfaces.DialogConfiguration.Row row in table.Rows)
            {
                List<string> tmpRows = new List<string>();
                foreach (Fensarex.StrakonInterfaces.DialogConfiguration.Cell cell in row.Cells)
                {
                    tmpRows.Add(cell.Value);
                }
                textColumns.Add(tmpRows);
            }

            return textColumns;
        }


        #region base call wrappers
        /// <summary>
        /// Single-selection-list variant. Its options come in as bools and are turned into
        /// StringSelectionFlags; the first row is always in its normal state and no column widths
        /// are given.
        /// </summary>
        public bool ShowStringSelectDialog(string title, string dlgid, List<List<string>> textColumns, ref List<int> selection, bool noButtons, bool multiSelect, bool withFilter)
        {
            SaveActiveEditorWindowHandle();

            // Convert the textColumns parameter to a Table, so we can use it by calling the dll file from S3Dialogs.
            Fensarex.StrakonInterfaces.DialogConfiguration.Table table = fillTableFromList(textColumns);

            // Copy the selection data to the selectedRowIndices variable. This th variable will be passed to S3Dialogs and filled the with selected values again.
            int[] selectedRowIndices = null;
            // An empty selection is passed as null and not as an empty array; the loop below then
            // does nothing.
            if (selection.Count > 0)
            {
                selectedRowIndices = new int[selection.Count];
            }

            for (int i = 0; i < selection.Count; i++)
            {
                selectedRowIndices[i] = selection[i];
            }

            int[] deletedRowIndices = null;

            StringSelectionFlags selectionFlags = StringSelectionFlags.Null;
            if (noButtons)
            {
                selectionFlags |= StringSelectionFlags.NoButtons;
            }
            if (multiSelect)
            {
                selectionFlags |= StringSelectionFlags.MultiSelect;
            }
            if (withFilter)
            {
                // The filter option also ORs in the Null flag.
                selectionFlags |= StringSelectionFlags.Null | StringSelectionFlags.WithFilter;
            }

            // Call the method from S3Dialogs.
            bool accept = Exports.ShowStringSelectDialog(title, dlgid, ref table, new double[] { }, selectionFlags, ref selectedRowIndices, ref deletedRowIndices, FirstRowStates.Normal);

            if (accept)
            {
                // The caller's list object is cleared and refilled in place, so every reference to
                // it sees the indices the dialog returned. On cancel it keeps the original
                // selection.
                selection.Clear();

                // When dialog was accepted convert the selectedRowIndices from S3Dialogs to selection. This variable will then be handled back to the calling position.
                foreach (int idx in selectedRowIndices)
                {
                    selection.Add(idx);
                }
            }

            return accept;
        }

        /// <summary>
        /// Full variant. The flags arrive as a raw int and are cast unchanged, the first row can be
        /// made editable with preset texts, and the possibly edited table and the deleted rows are
        /// returned.
        /// </summary>
        public bool ShowStringSelectDialog(string title, string dlgid, ref List<List<string>> textColumns, int flags, ref List<int> selectedRowIndices, ref List<int> deletedRowIndices, bool firstRowEditable, List<string> editableRowTexts)
        {
            SaveActiveEditorWindowHandle();

            StringSelectionFlags selectionFlags = (StringSelectionFlags)flags;
            FirstRowStates rowState = FirstRowStates.Normal;
            // Without an editable first row, any preset texts are dropped and the row state stays
            // Normal. With one, the dialog opens with that row ready to edit.
            if (firstRowEditable == false)
            {
                editableRowTexts = null;
            }
            else
            {
                rowState = FirstRowStates.ReadyToEdit;
            }

            // Convert the textColumns parameter to a Table, so we can use it by calling the dll file from S3Dialogs.
            Fensarex.StrakonInterfaces.DialogConfiguration.Table table = fillTableFromList(textColumns, editableRowTexts);
            // For an editable first row, sorting is switched off, so the preset row cannot be
            // sorted away from the top, and the Null flag is added if the caller did not set it.
            if (firstRowEditable)
            {
                table.SortingAllowed = false;
                if (!selectionFlags.HasFlag(StringSelectionFlags.Null))
                {
                    selectionFlags |= StringSelectionFlags.Null;
                }
            }
            

            // Copy the selectedRowIndices data to the variable. This variable will be passed to S3Dialogs and filled the with selected values again.
            int[] temporarySelectedRowIndices = null;
            // As in the other overload, an empty selection travels as null.
            if (selectedRowIndices.Count > 0)
            {
                temporarySelectedRowIndices = new int[selectedRowIndices.Count];
            }
            
            for (int i = 0; i < selectedRowIndices.Count; i++)
            {
                temporarySelectedRowIndices[i] = selectedRowIndices[i];
            }

            int[] temporaryDeletedRowIndices = null;

            // Call the method from S3Dialogs.
            bool accept = Exports.ShowStringSelectDialog(title, dlgid, ref table, new double[] { }, selectionFlags, ref temporarySelectedRowIndices, ref temporaryDeletedRowIndices, rowState);
            // Only on acceptance is textColumns replaced by a new list read back from the table,
            // with the header row first again. The selection and deleted-row lists are then
            // refilled in place. On cancel all three are left as they were, except that
            // fillTableFromList has already removed the header entry from textColumns.
            if (accept)
            {
                // When dialog was accepted convert the temporary selectedRowIndices from S3Dialogs to selectedRowIndex. This variable will then be handled back to the calling position.
                textColumns = toList(table);

                selectedRowIndices.Clear();

                foreach (int idx in temporarySelectedRowIndices)
                {
                    selectedRowIndices.Add(idx);
                }

                // deletedRowIndices is cleared and refilled in place, so the caller must pass a
                // list and not null.
                deletedRowIndices.Clear();
                foreach (int idCoord in temporaryDeletedRowIndices)
                {
                    deletedRowIndices.Add(idCoord);
                }
            }

            return accept;
        }

        /// <summary>
        /// Two-column variant with per-row int keys and column widths. The flags are passed through
        /// as an int, and there is never a preset row.
        /// </summary>
        public bool ShowStringSelectValueIDialog2Col(string title, string dlgid, ref List<int> keys, ref List<List<string>> textColumns, ref List<double> widthInPercent, int flags, ref List<int> selectedRowIndices, ref List<int> deletedRowIndices)
        {
            SaveActiveEditorWindowHandle();

			// Null here means fillTableFromList adds no preset row.
			List<string> editableRowTexts = null;
			Fensarex.StrakonInterfaces.DialogConfiguration.Table table = fillTableFromList(textColumns, editableRowTexts);

			// Copy the indices to select data to the variable. This variable will be passed to S3Dialogs and filled the with selected values again.
			int[] temporaryKeys = new int[keys.Count];
            for (int i = 0; i < keys.Count; i++)
            {
                temporaryKeys[i] = keys[i];
            }

            // The widths are copied element by element into the array that the native call
            // expects.
            double[] columnWidth = new double[widthInPercent.Count];
            for (int i = 0; i < widthInPercent.Count; i++)
            {
                columnWidth[i] = widthInPercent[i];
            }

            int[] temporarySelectedRowIndices = null;
            if (selectedRowIndices.Count > 0)
            {
                temporarySelectedRowIndices = new int[selectedRowIndices.Count];
            }
            for (int i = 0; i < selectedRowIndices.Count; i++)
            {
                temporarySelectedRowIndices[i] = selectedRowIndices[i];
            }

            int[] temporaryDeletedRowIndices = null;

            // Call the method from S3Dialogs.
            bool accept = Exports.ShowStringSelectValueIDialog2Col(title, dlgid, temporaryKeys, table, columnWidth, flags, ref temporarySelectedRowIndices, ref temporaryDeletedRowIndices);
            if (accept)
            {
                // When dialog was accepted convert the temporary selectedRowIndices from S3Dialogs to selectedRowIndex. This variable will then be handled back to the calling position.
                textColumns = toList(table);

                selectedRowIndices.Clear();
                foreach (int idx in temporarySelectedRowIndices)
                {
                    selectedRowIndices.Add(idx);
                }

                deletedRowIndices.Clear();
                foreach (int idCoord in temporaryDeletedRowIndices)
                {
                    deletedRowIndices.Add(idCoord);
                }
            }

            return accept;
        }

        public void ShowTextsInReportDialog(string title, string[] texts)
        {
            // The report dialog gets the caller's array as it is.
            SaveActiveEditorWindowHandle();
            Exports.ShowTextsInReportDialog(title, texts);
        }

        /// <summary>
        /// Static so it can be called without an instance. It uses the owner window already stored
        /// in OwnerHwndTranslator when there is one; otherwise it looks up the editor window. The
        /// result is 1 for OK or Yes, 0 for No and 999 for any other result.
        /// </summary>
        internal static int InternalShowReportDialogWithMessage(string dlgId, string[] texts, string messageText, int buttons)
        {
            IWin32Window hwnd = OwnerHwndTranslator.GetHwnd();
            if (hwnd == null)
            {
                SaveActiveEditorWindowHandle();
            }
            else
            {
                // Setting the stored window again pins it as the owner for this dialog.
                OwnerHwndTranslator.SetHwnd(hwnd);
            }

            // All texts are joined with newline characters into one report body, and the message
            // becomes a one-element message list.
            string text = string.Join("\n", texts);

            ReportDialogWithMessages dialog = new ReportDialogWithMessages(Strings.Message, new string[] { messageText }, text, (Fensarex.DialogsBase.NotifyButtonSet)buttons, false, null, false, false);
            dialog.DialogId = dlgId;

            var resultIndex = dialog.ShowDialog();
            // The owner is cleared after the dialog closes, so a later caller will look it up
            // again.
            OwnerHwndTranslator.SetHwnd(null);

            int result = 999;
            if (resultIndex == DialogResult.OK)
            {
                result = 1;
            }
            else if (resultIndex == DialogResult.Yes)
            {
                result = 1;
            }
            else if (resultIndex == DialogResult.No)
            {
                result = 0;
            }
            return result;
        }

        public int ShowReportDialogWithMessage(string dlgId, string[] texts, string messageText, int buttons)
        {
            // Instance entry point of the interface, forwarding to the static method.
            return InternalShowReportDialogWithMessage(dlgId, texts, messageText, buttons);
        }

        public bool ShowOpenFileDialog(string filter, string initialDirectory, ref string fileName)
        {
            SaveActiveEditorWindowHandle();

            // The initial directory is passed in as the starting file name. fileName changes only
            // when the dialog is accepted.
            string tmpFileName = initialDirectory;
            if (FileDialogUtils.ShowOpenFileDialog(null, ref tmpFileName, filter, 1))
            {
                fileName = tmpFileName;
                return true;
            }

            return false;
        }

        public bool ShowOpenFilesDialog(string filter, string initialDirectory, ref List<string> fileNames)
        {
            SaveActiveEditorWindowHandle();
            // The utility fills fileNames itself through the ref.
            return FileDialogUtils.ShowOpenFilesDialog(null, initialDirectory, ref fileNames, filter, 1);
        }

        public bool ShowSaveFileDialog(string filter, string initialFileName, ref string fileName)
        {
            SaveActiveEditorWindowHandle();

            // The proposed file name seeds the dialog; the caller's fileName is replaced only on
            // acceptance.
            string tmpFileName = initialFileName;
            if (FileDialogUtils.ShowSaveFileDialog(filter, ref tmpFileName, true))
            {
                fileName = tmpFileName;
                return true;
            }

            return false;
        }

        public bool ShowSaveFileDialog(string filter, ref int filterIndex, string initialFileName, ref string fileName)
        {
            SaveActiveEditorWindowHandle();

            string tmpFileName = initialFileName;
            // filterIndex goes through by ref, so the filter the user picked reaches the caller
            // even when the dialog is cancelled.
            if (FileDialogUtils.ShowSaveFileDialog(filter, ref filterIndex, ref tmpFileName, true))
            {
                fileName = tmpFileName;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Opens the native selection dialog for a file type, which may change the type. When an
        /// inserted file is accepted, certain types are first copied into the project, and type
        /// (plus alias for some types) is then set from the chosen type. Focus goes back to the
        /// editor view at the end in every case.
        /// </summary>
        public bool ShowSelectFileDialog(Fensarex.Editor.FileType fileType, ref string path, ref string alias, ref string type, Fensarex.Editor.Editor editor, bool insert)
        {
            var activeDlg = SaveActiveEditorWindowHandle();

            string newPath = String.Empty;

            int tempFileType = (int)fileType;
            // The flag is inverted for the native call: insert true passes 0 and insert false
            // passes 1.
            int insertInt = (insert == false ? 1 : 0);

            // Clearing the active control takes the focus away from the editor's controls before
            // the native dialog opens.
            if (activeDlg != null)
                activeDlg.ActiveControl = null;

            bool accept = Strakon.ShowAdminSelectDialog(ref tempFileType, insertInt, ref newPath);

            // The type the user ended up with, not the requested one, drives both switches below.
            Fensarex.Editor.FileType chosenFileType = (Fensarex.Editor.FileType)tempFileType;
            if (accept)
            {
                // Alias and type are reset on acceptance, so without insert, or for types not
                // listed below, both come back as empty strings.
                alias = "";
                type = "";
                if (insert)
                {
                    // An explicit editor wins; otherwise the active editor window's editor is
                    // used, or null if there is no window.
                    Fensarex.Editor.Editor _editor = editor != null ? editor : (activeDlg != null ? activeDlg.GetEditor() : null);

                    // Switch is not required, but keeps this method more controllable in future if more different files will be included in inserting process.
                    switch (chosenFileType)
                    {
                        case Fensarex.Editor.FileType.FlexPart:
                        case Fensarex.Editor.FileType.ParametricBip:
                        case Fensarex.Editor.FileType.ParametricBipGroupLib:
                        case Fensarex.Editor.FileType.ParametricBipGroupLibZip:
                        case Fensarex.Editor.FileType.OutputBip:
                        case Fensarex.Editor.FileType.OpeningBip:
                        case Fensarex.Editor.FileType.PipeBip:
                        case Fensarex.Editor.FileType.CableLayingSegmentBip:
                        case Fensarex.Editor.FileType.CableLayingStartBip:
                        case Fensarex.Editor.FileType.CableLayingEndBip:
                        case Fensarex.Editor.FileType.CableLayingTransitionBip:
                            // For these types the file is copied into the project. The copy may
                            // rewrite newPath, and its result replaces accept.
                            accept = Fensarex.Editor.Dialogs.copyFlexPartToProject(chosenFileType, ref newPath, _editor);
                            break;
                        default:
                            break;
                    }

                    // Sets the type string for the inserted file. For example, FlexPart gives
                    // "element3d" with an empty alias, while HatchBip gives "element3d_bip" with
                    // its alias taken from GetSystemSynonym.
                    switch (chosenFileType)
                    {
                        case Fensarex.Editor.FileType.BeamBip:
                        case Fensarex.Editor.FileType.FlexPart:
                        case Fensarex.Editor.FileType.OutputBip:
                        case Fensarex.Editor.FileType.OpeningBip:
                            type = "element3d";
                            break;
                        case Fensarex.Editor.FileType.Font:
                            alias = Strakon.GetSystemSynonym("element3d");
                            type = "element3d";
                            break;
                        case Fensarex.Editor.FileType.LineBip:
                        case Fensarex.Editor.FileType.ParametricBip:
                        case Fensarex.Editor.FileType.ParametricBipGroupLib:
                        case Fensarex.Editor.FileType.CableLayingSegmentBip:
                        case Fensarex.Editor.FileType.CableLayingStartBip:
                        case Fensarex.Editor.FileType.CableLayingEndBip:
                        case Fensarex.Editor.FileType.CableLayingTransitionBip:
                        case Fensarex.Editor.FileType.PipeBip:
                            type = "element3d_bip";
                            break;
                        case Fensarex.Editor.FileType.ParametricBipGroupLibZip:
                            type = "element3d_bip_group_library";
                            break;
                        case Fensarex.Editor.FileType.HatchBip:
                            alias = Strakon.GetSystemSynonym("element3d_bip");
                            type = "element3d_bip";
                            break;
                        case Fensarex.Editor.FileType.SweepProfile:
                            alias = Strakon.GetSystemSynonym("sweepprofile");
                            type = "sweepprofile";
                            break;
                        case Fensarex.Editor.FileType.Model3dRef:
                            type = "model3d_reference";
                            break;
                        case Fensarex.Editor.FileType.SpecialMeshesDialogExtern:
                            alias = Strakon.GetSystemSynonym("model3d_reference");
                            type = "model3d_reference";
                            break;
                        case Fensarex.Editor.FileType.CutOuts:
                            type = "special_meshes";
                            break;
                    }
                }
                // path receives the final path, including any rewrite made by the project copy.
                path = newPath;
            }

            if (activeDlg != null)
                activeDlg.focusCubeView();

            return accept;
        }

        public bool ShowSelectMaterialsDialog(List<int> allMaterials, ref List<int> selectedMaterials)
        {
            SaveActiveEditorWindowHandle();

            // The lists are copied to arrays for the dialog. On acceptance, selectedMaterials is
            // replaced by a new list object rather than refilled in place.
            var allMat = allMaterials.ToArray();
            var selected = selectedMaterials.ToArray();
            bool accept = CubeSelectMaterialsDialog.ShowCubeSelectMaterialsDialog(allMat, ref selected);
            if (accept)
            {
                selectedMaterials = new List<int>(selected);
            }

            return accept;
        }

        /// <summary>
        /// This method is called everytime the user wants to "select/edit materials".
        /// </summary>
        /// <param name="selectedMaterialIdx">Holds the Id of the material, which was selected.</param>
        /// <returns></returns>
        public bool ShowSelectMaterialDialog(ref int selectedMaterialIdx)
        {
            SaveActiveEditorWindowHandle();

            MaterialList unmanagedStrPana;
            // The material list is fetched fresh on every call and passed to the dialog together
            // with the current selection.
            Strakon.GetMaterialList(out unmanagedStrPana);

            Fensarex.StrakonInterfaces.DrawingData.Material newMaterial;
            bool accept = MaterialDataSelectDialog.ShowMaterialDataSelectDialog(selectedMaterialIdx, unmanagedStrPana, out newMaterial);
            if (accept)
            {
                // The caller gets the chosen material's chapter number as the new index. On cancel
                // the index stays unchanged.
                selectedMaterialIdx = newMaterial.NumberOfChapter;
            }

            return accept;
        }

        public bool ShowReinforcementCorrosionDialog(ref int xc, ref int xd, ref int xs, int calculationBase)
        {
            SaveActiveEditorWindowHandle();

            // The exposure values go to the exported dialog by ref and come back changed there.
            return Exports.ShowReinforceCorrosionDialog(ref xc, ref xd, ref xs, calculationBase);
        }

        public bool ShowConcreteStrainDialog(ref int xf, ref int xa, ref int xm, ref int w, int calculationBase)
        {
            SaveActiveEditorWindowHandle();

            return Exports.ShowConcreteStrainDialog(ref xf, ref xa, ref xm, ref w, calculationBase);
        }

        public int ShowOneRequestDialog(string question, string initValue, ref string answer, bool isPassword)
        {
            Form activeDlg = SaveActiveEditorWindowHandle();
            // The answer is written through the ref by the dialog itself. The result is 1 for
            // accepted and 0 for cancelled.
            bool accept = OneRequest.ShowOneRequestDialog("OneRequestDLG", question, initValue, null, ref answer, isPassword);
            // Brings the editor window back to the front if the request dialog left it without
            // focus.
            if (activeDlg != null && !activeDlg.Focused)
                activeDlg.Activate();
            return accept ? 1 : 0;
        }

        /// <summary>
        /// Opens a modal editor window for the given editor. Exactly two views choose the
        /// multi-view window and any other count the ribbon window. Both return 1 for OK or Yes, 0
        /// for No and 999 otherwise, and they hand back the window's terminating command.
        /// </summary>
        public int ShowModalDialog(Fensarex.Editor.Editor editor, bool initialZoomAll, ref string terminatingCommand)
        {
            if (editor.GetViews().Count == 2)
            {
                CubeMultiViewDialog qewindow = new CubeMultiViewDialog(
                    editor,
                    true,
                    initialZoomAll);

                // The multi-view branch does not call SaveActiveEditorWindowHandle; the current
                // non-modal multi-view instance, if any, becomes the owner instead.
                CubeMultiViewDialog f = CubeMultiViewDialog.NonModalInstance;
                if (f != null)
                {
                    if (f == CubeMultiViewDialog.NonModalInstance)
                    {
                        CubeMultiViewDialog.NonModalInstance.PreSaveEditorSettings();
                    }
                }

                var resultDialog = (f != null) ? qewindow.ShowDialog(f) : qewindow.ShowDialog();

                // The static instance is checked again after the modal window closes, so settings
                // are reloaded only into the instance that is still registered.
                if (f != null)
                {
                    if (f == CubeMultiViewDialog.NonModalInstance)
                    {
                        CubeMultiViewDialog.NonModalInstance.ReloadEditorSettings();
                    }
                }

                int result = 999;
                if (resultDialog == DialogResult.OK)
                {
                    result = 1;
                }
                else if (resultDialog == DialogResult.Yes)
                {
                    result = 1;
                }
                else if (resultDialog == DialogResult.No)
                {
                    result = 0;
                }

                // The terminating command is read before Dispose, while the window object is still
                // usable.
                terminatingCommand = qewindow.TerminatingCommand;
                qewindow.Dispose();

                return result;
            }
            else
            {
                CubeRibbonDialog cewindow = new CubeRibbonDialog(
                    editor,
                    true,
                    initialZoomAll);

                // The owner lookup runs after the new window exists, and the window it finds gets
                // its settings saved before and reloaded after the modal run.
                CubeRibbonDialog f = SaveActiveEditorWindowHandle();

                // Lets the quick box and the error feedback dialog keep working while this modal editor window is open.
                CubeQuickBoxDialog.SetAccessFromUnderModal(cewindow);
                ErrorFeedbackDialog.SetAccessFromUnderModal(cewindow);

                if (f != null)
                {
                    f.PreSaveEditorSettings();
                }

                var resultDialog = (f != null) ? cewindow.ShowDialog(f) : cewindow.ShowDialog();

                if (f != null)
                {
                    f.ReloadEditorSettings();
                }

                int result = 999;
                if (resultDialog == DialogResult.OK)
                {
                    result = 1;
                }
                else if (resultDialog == DialogResult.Yes)
                {
                    result = 1;
                }
                else if (resultDialog == DialogResult.No)
                {
                    result = 0;
                }

                // As in the other branch, the command must be read before the window is disposed.
                terminatingCommand = cewindow.TerminatingCommand;
                cewindow.Dispose();

                return result;
            }



        }


        /// <summary>
        /// Shows a plain notify dialog with the caller's button set cast from its int, without an
        /// info check box. It re-activates the editor window afterwards and returns the result enum
        /// as an int.
        /// </summary>
        public int ShowMessageDialog(string caption, List<string> message, int buttons)
        {
            var activeDlg = SaveActiveEditorWindowHandle();

            bool infoChecked = false;
            NotifyDialogResult retVal = NotifyDialog.ShowMessage(caption, message.ToArray(), (NotifyButtonSet)buttons, "CubeNotifyDialog", false, "", ref infoChecked);
            if (activeDlg != null)
                activeDlg.Activate();
            return (int)retVal;
        }

        /// <summary>
        /// Variant with an optional info check box whose state comes back through infoChecked; the
        /// editor window is not re-activated here.
        /// </summary>
        public int ShowMessageDialog(string caption, List<string> message, int buttons, bool withInfoCheckbox, string infoText, ref bool infoChecked)
        {
            SaveActiveEditorWindowHandle();
            return (int)NotifyDialog.ShowMessage(caption, message.ToArray(), (NotifyButtonSet)buttons, "CubeNotifyDialog", withInfoCheckbox, infoText, ref infoChecked);
        }

        public bool ShowPropertyDialog(string name, Fensarex.Editor.PropertyMetadataProvider metadataProvider, Fensarex.Editor.PropertyHolder propertyHolder, string displayedUnit, bool firstReadyToInput)
        {
            SaveActiveEditorWindowHandle();

            // The displayed unit is looked up by abbreviation, and the model wraps the property
            // holder for the generic properties dialog.
            Fensarex.StrakonDialogs.PropertiesDialog.PropertyHolderModel model
                = new Fensarex.StrakonDialogs.PropertiesDialog.PropertyHolderModel(
                    metadataProvider, propertyHolder, Unit.ByAbbreviation(displayedUnit));

            var result = Fensarex.DialogsBase.PropertiesDialog.PropertiesDialog.ShowDialog(
                Fensarex.DialogsBase.PropertiesDialog.PropertiesDialogStyle.Pure,
                model, name, "EntityProperties", firstReadyToInput);

            // Any result other than OK counts as not accepted.
            return result == DialogResult.OK;
        }
        #endregion

        /// <summary>
        /// This method is called everytime the user wants to "edit IFC material mapping".
        /// </summary>
        /// <param name="ifcMaterials">This list holds the name of the materials being visable during an export.</param>
        /// <param name="materialIds">This list holds the different id's of the own materials.</param>
        /// <param name="defaultMaterial">The default material presetted.</param>
        /// <returns></returns>
        public bool ShowIfcMaterialDialog(List<string> ifcMaterials, ref List<int> materialIds, ref int defaultMaterial)
        {
            SaveActiveEditorWindowHandle();
            // The mapping dialog gets the id list itself, while the default material goes by ref.
            return Exports.ShowIfcMaterialDialog(ifcMaterials, materialIds, ref defaultMaterial);
        }

        public bool ShowPropertyDefinitionDialog(Fensarex.Editor.PropertyMetadataProvider metadataProvider, ref Fensarex.Editor.PropertyHolder partProperties, ref Fensarex.Editor.PropertyHolder instancePropertyDefinitions, ref Fensarex.Editor.PropertyPool propertyPool, string displayedLengthUnit, Fensarex.Editor.PartType partType, Fensarex.Editor.DataType dataType, bool readOnlyMode)
        {
            SaveActiveEditorWindowHandle();

            // The length unit is resolved from its abbreviation before the dialog container is
            // opened.
            Unit lengthUnit = Unit.ByAbbreviation(displayedLengthUnit);
            return
                Fensarex.StrakonDialogs.PropertiesDialog.PropertyDefinitionsModelContainer.ShowDialog(
                    metadataProvider, ref partProperties, ref instancePropertyDefinitions,
                    ref propertyPool, lengthUnit, partType, dataType, readOnlyMode);
        }

        public bool ShowPropertyInstanceDialog(Fensarex.Editor.PropertyMetadataProvider metadataProvider, ref Fensarex.Editor.PropertyHolder partProperties, ref Fensarex.Editor.PropertyHolder instancePropertyDefinitions, string displayedLengthUnit, Fensarex.Editor.PartType partType, Fensarex.Editor.DataType dataType, bool readOnlyMode)
        {
            SaveActiveEditorWindowHandle();

            Unit lengthUnit = Unit.ByAbbreviation(displayedLengthUnit);

            // The same definitions model is used, opened in instance view mode, with no property
            // pool.
            return
                Fensarex.StrakonDialogs.PropertiesDialog.PropertyDefinitionsModel.ShowDialog(metadataProvider,
                ref partProperties, ref instancePropertyDefinitions,
                lengthUnit,
                partType, dataType,
                readOnlyMode,
                Fensarex.StrakonDialogs.PropertiesDialog.PropertyDefinitionsModel.ViewMode.Instance);
        }

        /// <summary>
        /// Brings holder in line with the properties in propertiesList. Properties that are not
        /// fixed, or fixed ones with an expression, are written. Fixed properties without an
        /// expression are not written but are still kept. Holder properties whose names do not
        /// appear in the list are removed. Example: list {a editable, b fixed}, holder {a, b, c}: a
        /// is set, b stays untouched, c is removed.
        /// </summary>
        private void SetProperties(ref Fensarex.Editor.PropertyHolder holder, Fensarex.Editor.PropertyContainer propertiesList)
        {
            List<string> names = new List<string>();

            foreach (Fensarex.Editor.Property property in propertiesList.GetProperties())
            {
                if ((property.GetAccess() != Fensarex.Editor.PropertyAccess.PROPERTY_FIXED)
                    || !String.IsNullOrEmpty(property.GetExpression()))
                {
                    holder.SetProperty(property);
                }
                // Every name is recorded, including fixed properties that were not written, so the
                // removal pass keeps them.
                names.Add(property.GetName());
            }

            foreach (Fensarex.Editor.Property property
                in holder.GetProperties().GetProperties())
            {
                // Matching is by name only.
                if (!names.Contains(property.GetName()))
                {
                    holder.RemoveProperty(property);
                }
            }
        }

        public bool ShowPropertyDefinitionEditDialog(Fensarex.Editor.PropertyMetadataProvider metadataProvider, ref Fensarex.Editor.PropertyHolder propertyHolder, ref Fensarex.Editor.PropertyHolder instanceHolder, Fensarex.Editor.PropertyPool propertyPool, Fensarex.Editor.DataType dataType)
        {
            SaveActiveEditorWindowHandle();

            Fensarex.Editor.PropertyContainer partProperties = propertyHolder.GetProperties();
            // Without an instance holder, a null container goes to the dialog and nothing is
            // written back for instances.
            Fensarex.Editor.PropertyContainer instanceContainer = instanceHolder == null ? null : instanceHolder.GetProperties();

            bool result =
                PropertiesDefinitionDialog
                .ShowPropertiesDefinitionDialog(
                metadataProvider, ref partProperties, ref instanceContainer,
                propertyPool, dataType);

            // Only on acceptance are the edited containers written back into the holders through
            // SetProperties.
            if (result)
            {
                SetProperties(ref propertyHolder, partProperties);

                if (instanceHolder != null)
                {
                    SetProperties(ref instanceHolder, instanceContainer);
                }
            }

            return result;
        }

        public int ShowMessageDialogMyButtons(string caption, List<string> message, List<string> buttonTexts, bool withInfoCheckbox, string infoText, ref bool infoChecked, int posAcceptButton, int posCancelButton)
        {
            // NotifyButtonSet can only have values from "BtnOK" to "BtnRetryIgnore" and the value is limited to 4.
            // As long as those values remains as "const" in NotifyButtonSet we can use the buttonTexts.Count as notifyBtnValue.
            // If the number increase, the value must be changed.

            var activeDlg = SaveActiveEditorWindowHandle();

            int retVal;
            // The button count passed on is capped at four. For example, two texts pass 2 and six
            // texts pass 4, while all texts are still handed over.
            if (buttonTexts.Count < 4)
            {
                retVal = Fensarex.DialogsBase.NotifyDialog.ShowNotifyMyButtons(caption, message.ToArray(), buttonTexts.ToArray(), buttonTexts.Count,
                                                                      posAcceptButton, posCancelButton, withInfoCheckbox, infoText, ref infoChecked, "CubeNotifyDialog");
            }
            else
            {
                retVal = Fensarex.DialogsBase.NotifyDialog.ShowNotifyMyButtons(caption, message.ToArray(), buttonTexts.ToArray(), 4,
                                                                      posAcceptButton, posCancelButton, withInfoCheckbox, infoText, ref infoChecked, "CubeNotifyDialog");
            }
            return retVal;
        }

        /// <summary>
        /// This method is called, everytime the user wants to "Edit IFC PartType mapping".
        /// </summary>
        /// <param name="partTypes">A list with different part types.</param>
        /// <returns></returns>
        public bool ShowIfcMaterialMappingDialog(ref List<Fensarex.Editor.PartType> partTypes)
        {
            SaveActiveEditorWindowHandle();

            return Fensarex.StrakonDialogs.PropertiesDialog.IfcPartTypeMappingModel.ShowDialog(ref partTypes);
        }

        public bool ShowQuickSelectPropertiesDialog(Fensarex.Editor.PropertyMetadataProvider metadataProvider, string title, Fensarex.Editor.PropertyHolder propertyHolder, ref Fensarex.Editor.Property property, ref Fensarex.Editor.Operator op, ref Fensarex.Editor.SelectionBehavior be)
        {
            SaveActiveEditorWindowHandle();

            var model = new Fensarex.StrakonDialogs.PropertiesDialog.QuickSelectPropertiesModel(
                   metadataProvider, propertyHolder);
            // The quick-select model is shown in the Pure style, with the first field ready for
            // input.
            bool result = Fensarex.DialogsBase.PropertiesDialog.PropertiesDialog.ShowDialog(
                Fensarex.DialogsBase.PropertiesDialog.PropertiesDialogStyle.Pure,
                model, title, "QuickSelect", true) == DialogResult.OK;
            if (result)
            {
                // An OK without a chosen value still returns false and leaves property, op and be
                // unchanged.
                if (model.IsValueSet())
                {
                    Fensarex.StrakonDialogs.PropertiesDialog.QuickSelectPropertiesModel.QuickSelection sel = model.GetQuickSelectData();

                    // The property, the operator and the selection behaviour are returned together
                    // from one QuickSelection.
                    property = sel.Prop;
                    op = sel.Op;
                    be = sel.Behavior;

                    return true;
                }
            }

            return false;
        }

        public bool ShowDataVisualizationDialog(Fensarex.Editor.PropertyMetadataProvider metadataProvider, string title, Fensarex.Editor.PropertyHolder propertyHolder, ref List<Fensarex.Editor.DataVisualization> dataVisualizations)
        {
            SaveActiveEditorWindowHandle();
            return Fensarex.StrakonDialogs.PropertiesDialog.DataVisualizationModel.ShowDataVisualizationDialog(
                metadataProvider, title, propertyHolder, ref dataVisualizations);
        }

        public bool ShowSelectPartTypeDialog(ref int selected, ref string partTypeDescription)
        {
            SaveActiveEditorWindowHandle();
            // The part type dialog gives no accept flag, so this method always returns true. The
            // description is always assigned through out.
            Strakon.ShowPartTypeAdministrationDialog(ref selected, out partTypeDescription);
            return true;
        }

        public bool ShowSaveModelRefsDialog(Fensarex.Editor.SaveModelRefsData data)
        {
            SaveActiveEditorWindowHandle();

            // The save data object is handed over, and the dialog works on it directly.
            return SaveFlexPartsDialog.ShowSaveFlexPartsDialog(data);
        }

        public void ShowCalculateDialog(Dictionary<int, double> materialValues)
        {
            SaveActiveEditorWindowHandle();

            List<CubeCalculate> calculateData = new List<CubeCalculate>();

            // Only materials in the extended list that also have an entry in materialValues
            // produce a row. Values for unknown chapter numbers are ignored, and a null list leads
            // to an empty dialog.
            MaterialList materialList = StrakonMaterialUtil.GetExtendedMaterialList();

            if (materialList != null)
            {
                foreach (Fensarex.StrakonInterfaces.DrawingData.Material material in materialList.Items)
                {
                    double volume;
                    if (materialValues.TryGetValue(material.NumberOfChapter, out volume))
                    {
                        // The raw value is divided by 1e9 before display. For example, 2.5e9
                        // becomes 2.5, and the weight is the specific weight times that 2.5.
                        volume /= 1e9;
                        // Catch the data we want to pass to the dialog.
                        CubeCalculate calcData = new CubeCalculate(MaterialData.MaterialType2DisplayedType(material.Type),
                                                                                    material.ShortName, material.Description, volume, material.SpecificWeight * volume);
                        calculateData.Add(calcData);
                    }
                }
            }

            CubeCalculateDialog calculateDlg = new CubeCalculateDialog();
            calculateDlg.ShowCubeCalculateDialog(calculateData);
        }

        public void ShowBipDataDialog(string fileName)
        {
            SaveActiveEditorWindowHandle();
            // The single file name is wrapped in an array for the native data dialog.
            string[] fileNames = { fileName };
            Strakon.ShowFlexPartsDataDialog(3, fileNames, "");
        }

        public bool ShowSurfaceSelectionDialog(ref int select)
        {
            SaveActiveEditorWindowHandle();
            // The selection goes to the surface dialog by ref.
            return SurfaceAdministrationDialog.ShowSurfaceAdministrationDialog(ref select, true);
        }

        public List<int> ShowDrawingSelectDialog(int itemWidthLimit, int itemHeightLimit, int selectionMode, bool allowTempMultiSelect, List<Fensarex.Editor.DrawingItem> items)
        {
            SaveActiveEditorWindowHandle();

            List<string> locs = new List<string>();
            List<string> miniTexts = new List<string>();
            List<string> toolTips = new List<string>();
            List<int> tags = new List<int>();
            List<int> retVal = new List<int>();

            // Null items return an empty list without opening the dialog; the owner lookup has
            // already run by then.
            if (items == null)
                return retVal;

            // The four lists are filled in parallel, so index i in each refers to the same drawing
            // item.
            foreach (Fensarex.Editor.DrawingItem item in items)
            {
                locs.Add(item.Location);
                miniTexts.Add(item.Text);
                toolTips.Add(item.ToolTip);
                tags.Add(item.Tag);
            }

            // The dialog starts with nothing selected and fills the array through the ref. Its
            // entries are returned as a new list.
            int[] selectedPages = new int[0];
            DrawingSelectDialog.ShowDrawingSelectDialog(itemWidthLimit, itemHeightLimit, Color.White, selectionMode, allowTempMultiSelect, locs.ToArray(), miniTexts.ToArray(), toolTips.ToArray(), tags.ToArray(), ref selectedPages, 0);
            foreach (int sel in selectedPages)
            {
                retVal.Add(sel);
            }

            return retVal;
        }

        public bool ShowRoadway3DDialog(List<Editor.Roadway.RoadwayElement> roadwayElements, List<Editor.Roadway.GradientElement> gradientElements,
                                        ref string name, ref string description,
                                        ref double firstRoadway3dStation, ref double lastRoadway3dStation, Editor.Roadway.RoadwayElement.CoordinateReferenceSystem crs, ref bool forceSmoothTransitions, ref int precision)
        {
            SaveActiveEditorWindowHandle();

            // All road data goes straight to the roadway model's dialog, and the ref values come
            // back changed there.
            return Roadway3DModel.ShowDialog(roadwayElements, gradientElements, ref name, ref description, ref firstRoadway3dStation, ref lastRoadway3dStation, crs, ref forceSmoothTransitions, ref precision);
        }

        public bool ShowStationPlaneSettingsDialog(Fensarex.Editor.Bridge.StationPlaneDialogData stationPlaneDialogData)
        {
            SaveActiveEditorWindowHandle();

            // The station plane data object is handed over, and the dialog edits it directly.
            return StationPlaneSettingsDialog.ShowStationPlaneSettingsDialog(stationPlaneDialogData);
        }

        public bool ShowStationPlaneSettingsDialog(Fensarex.Editor.Bridge.StationPlaneDialogData stationPlaneDialogData, int mode, ref int result)
        {
            SaveActiveEditorWindowHandle();

            // Variant with a mode and a result code returned by ref.
            return StationPlaneSettingsDialog.ShowStationPlaneSettingsDialog(stationPlaneDialogData, mode, ref result);
        }

        public bool ShowGlobalGuidingCurveListDialog(List<Fensarex.Editor.Bridge.GlobalGuidingCurveDialogData> globalGuidingCurveDialogData, ref int result, string title)
        {
            SaveActiveEditorWindowHandle();

            // The title and the result code go through to the guiding curve list dialog.
            return GlobalGuidingCurveListDialog.ShowGlobalGuidingCurveListDialog(globalGuidingCurveDialogData, ref result, title);
        }

        public bool ShowSaveImage3DSettingsDialog(ref string fileName, ref int width, ref int height)
        {
            SaveActiveEditorWindowHandle();
            // The image file name and size come back by ref from the settings model.
            return Fensarex.StrakonDialogs.PropertiesDialog.SaveImage3DSettingsModel.ShowDialog(ref fileName, ref width, ref height);


        }

        public bool ShowMeshSelectionDialog(ref string selectedMesh)
        {
            // There is no owner lookup, and the method always returns true. selectedMesh is
            // replaced by whatever the dialog returns.
            MeshSelectionDialog meshDialog = new MeshSelectionDialog();
            selectedMesh = meshDialog.ShowMeshSelectionDialog(selectedMesh);
            return true;
        }

        public bool ShowLayingAreaCorrectionDialog(ref Fensarex.Editor.LayingAreaCorrectionDialogInterface dialogInterface)
        {
            // There is no owner lookup; the two flags are passed as false and true.
            return LayingAreaCorrectionDialog.ShowDialog(dialogInterface, false, true);
        }

        public void showRtfEditorDialogInCubeView(ref Fensarex.Editor.RtfEditorDialogInterface rtfDiaInterface, ref string cleanedRtf, ref Color textcolor, ref double linespacing, ref bool textbox)
        {
            // The text, colour, line spacing and text box flag are passed into the editor by
            // value, so the ref parameters are not updated by this call.
            RtfEditorCubeViewDialog.ShowEditor(rtfDiaInterface, cleanedRtf, textcolor, linespacing, textbox);
        }

        public bool ShowLapLengthCorrectionDialog(ref Fensarex.Editor.OverlapLengthCorrectionDialogInterface dialogInterface, double maxBarLength, ref int joggleOverlap, ref List<double> barLengths, ref List<double> lapLengths, ref int buttonNumber)
        {
            // The bar and lap lengths and the button number come back by ref from the correction
            // dialog.
            return LapLengthCorrectionDialog.ShowDialog(dialogInterface, maxBarLength, ref joggleOverlap, ref barLengths, ref lapLengths, ref buttonNumber);
        }

        public bool ShowNamedWorldCoordinatesDialog(ref List<string> names, ref List<double> xCoords, ref List<double> yCoords, ref List<double> zCoords)
        {
            SaveActiveEditorWindowHandle();

            // The four coordinate lists are passed by ref, so the dialog may replace them.
            return WorldCoordinatesDialog.ShowDialog(ref names, ref xCoords, ref yCoords, ref zCoords);
        }

        public bool ShowDateSelectionDialog(ref string date)
        {
            // The date string goes to the date dialog by ref.
            return DateSelectionDialog.ShowDialog(ref date);
        }

        public bool ShowSecondDimensionTextDialog(ref List<Fensarex.Editor.SecondDimensionTextEntry> texts)
        {
            // The list of second dimension texts goes to the admin dialog by ref.
            return SecondDimensionTextDialog.ShowAdminDialog(ref texts);
        }

        public bool ShowTypeFilterDialog(ref Fensarex.Editor.Gui.TreeView treeView, out bool checkBoxState)
        {
            // The check box state comes back through out.
            return EntityTypeFilterDialog.ShowTypeFilterDialog(ref treeView, out checkBoxState);
        }

        public bool ShowDimensionAdditionalTextPositionDialog(ref int position)
        {
            // The additional-text position dialog gets true as its first argument; the three
            // dialogs below take only the position.
            return Exports.ShowDimensionAdditionalTextPositionDialog(true, ref position);
        }

        public bool ShowDimensionSlopeTextPositionDialog(ref int position)
        {
            return Exports.ShowDimensionSlopeTextPositionDialog(ref position);
        }

        public bool ShowDimensionCircleTextPositionDialog(ref int position)
        {
            return Exports.ShowDimensionCircleTextPositionDialog(ref position);
        }

        public bool ShowDimensionRadiusTextPositionDialog(ref int position)
        {
            return Exports.ShowDimensionRadiusTextPositionDialog(ref position);
        }

        public bool ShowTreeViewDialog(ref Fensarex.Editor.Gui.TreeView treeView, ref string title, bool withDragAndDrop, bool withEnableOk)
        {
            // The tree view and title are passed by value, so only changes made inside the tree
            // view object reach the caller.
            return TreeViewDialog.ShowDialog(treeView, title, withDragAndDrop, withEnableOk);
        }

        public bool ShowViewModelRemoveDialog(ref List<List<string>> textColumns, ref List<int> deletedRowIndices)
        {
            // There is no preset row, and the header entry is removed from the caller's list as in
            // every use of fillTableFromList. Only an OK result counts as accepted.
            Fensarex.StrakonInterfaces.DialogConfiguration.Table table = fillTableFromList(textColumns, null);

            return ViewModelRemoveDialog.ShowDialog(table, ref deletedRowIndices) == DialogResult.OK;
        }

        /// <summary>
        /// Registers an instance of this wrapper class
        /// with the global Fensarex.Editor.Dialogs reference.
        /// </summary>
        public static void Initialize()
        {
            // Each call creates a fresh wrapper and hands it to the editor's Dialogs constructor.
            StrakonDialogs.EditorDialogs egwrapper = new EditorDialogs();
            Fensarex.Editor.Dialogs dlg = new Fensarex.Editor.Dialogs(egwrapper);
        }

        /// <summary>
        /// Looks for the editor window that should own the next dialog. While a native dialog is
        /// active it returns null and leaves the owner as it is. Otherwise the first open,
        /// non-modal CubeRibbonDialog is stored as owner in OwnerHwndTranslator and returned, or
        /// null when no such window is open.
        /// </summary>
        internal static CubeRibbonDialog SaveActiveEditorWindowHandle()
        {
            if (Strakon2.GetActiveDialog() != IntPtr.Zero)
                return null;
            foreach (var f in Application.OpenForms)
            {
                if ((f is CubeRibbonDialog) && (f as CubeRibbonDialog).Modal == false)
                {
                    bool containsFocus = (f as CubeRibbonDialog).ContainsFocus;
                    Fensarex.DialogsBase.OwnerHwndTranslator.SetHwnd(f as CubeRibbonDialog);
                    return f as CubeRibbonDialog;
                }
            }
            return null;
        }             


        // -------- Ab hier mit PropertiesDialog ------- //
        public bool ShowPropertiesDialog(string name, string dlgId, Fensarex.Editor.PropertyMetadataProvider metadataProvider, Fensarex.Editor.PropertiesDialogModel model, Fensarex.Editor.PropertiesDlgStyle dlgStyle, bool firstReadyToInput)
        {
            // The editor's style enum is cast by value to the dialog library's style. A new
            // wrapper is built for each call, and its constructor already builds the grid from the
            // model.
            var result = StrakonPropertiesDialog.ShowDialog(
                    (Fensarex.DialogsBase.PropertiesDialog.PropertiesDialogStyle)dlgStyle,
                    new PropertiesDialogModelWrapper(metadataProvider, model),
                    name, dlgId, firstReadyToInput);

            return result == DialogResult.OK;
        }

        public bool ShowErrorFeedbackDialog(IntPtr editorPtr, string title, List<Editor.ErrorFeedback.MessageInfo> messageInfos)
        {
            // The debug log records whether the editor pointer and the message list are empty, and
            // the message count, before the owner lookup and after the dialog.
            Strakon.LogDebug(ErrorFeedbackDialog.PLog, "EditorDialog.ShowErrorFeedbackDialog 1");
            Strakon.LogDebug(ErrorFeedbackDialog.PLog, $"EditorDialog.ShowErrorFeedbackDialog 1.1| {editorPtr == IntPtr.Zero}");
            Strakon.LogDebug(ErrorFeedbackDialog.PLog, $"EditorDialog.ShowErrorFeedbackDialog 1.2| {messageInfos == null}");
            if (messageInfos != null) 
                Strakon.LogDebug(ErrorFeedbackDialog.PLog, $"EditorDialog.ShowErrorFeedbackDialog 1.2.1| {messageInfos.Count}");
            
            SaveActiveEditorWindowHandle();
            Strakon.LogDebug(ErrorFeedbackDialog.PLog, "EditorDialog.ShowErrorFeedbackDialog 2");
            var result = ErrorFeedbackDialog.ShowErrorFeedbackDialog(editorPtr, title, messageInfos);
            Strakon.LogDebug(ErrorFeedbackDialog.PLog, $"EditorDialog.ShowErrorFeedbackDialog 3| {result}");
            return result;
        }
        
        /// <summary>
        /// Shows the layers as a two-column grid: an editable visibility check box and a read-only
        /// layer name. On acceptance, only the visibilities are written back in place by row index;
        /// the names are never read back. visibilityLayers needs at least as many entries as
        /// nameLayers.
        /// </summary>
        public bool ShowEntityLayersDialog(string title, ref List<string> nameLayers, ref List<bool> visibilityLayers)
        {
            // The layers travel as rows of a grid model: the visibility check box and the name.
            var model = new DataGridViewModel();
            // The column types are given as the codes 0 and 4. All of these values go by ref,
            // which is why readOnly and order are set again before the second column is added.
            int boolType = 0, stringType = 4, order = 0;
            bool readOnly = false, browsable = true;
            model.AddItemProperty("Visibility", ref boolType, ref readOnly, Strings.Visibility, ref browsable, ref order);
            readOnly = true;
            order = 1;
            model.AddItemProperty("LayerName", ref stringType, ref readOnly, Strings.Layer, ref browsable, ref order);
            for (int i = 0; i < nameLayers.Count; i++)
            {
                // Rows are added in the order of nameLayers, so row i matches index i in both
                // lists.
                int row = model.AddNewItem();
                model.SetPropertyValue(row, "Visibility", visibilityLayers[i]);
                model.SetPropertyValue(row, "LayerName", nameLayers[i]);
            }
            // A cancelled dialog returns false and leaves both lists unchanged.
            if (!EntityLayersDialog.ShowEntityLayersDialog(title, model))
                return false;
            for (int i = 0; i < nameLayers.Count; i++)
                visibilityLayers[i] = (bool)model.GetPropertyValue(i, "Visibility");
            return true;
        }

        public bool ShowEntityLayersDialog(string title, Editor.DataGridViewModelHolder dataGridViewModelHolder)
        {
            // The holder's grid model is cast with as, so a model of another class arrives as
            // null.
            return EntityLayersDialog.ShowEntityLayersDialog(title, dataGridViewModelHolder.DataGridViewModel  as DataGridViewModel);
        }

        public void ShowCubeQuickBox(string title, string dlgId, ref Editor.Gui.TreeView treeView)
        {
            // There is no owner lookup; the tree view goes to the quick box as it is.
            CubeQuickBoxDialog.ShowCubeQuickBox(title, dlgId, treeView);
        }
        public bool CubeQuckBoxIsRunning()
        {
            // Reports whether the quick box is currently open.
            return CubeQuickBoxDialog.CubeQuickBoxIsRunning();
        }
    }
}
