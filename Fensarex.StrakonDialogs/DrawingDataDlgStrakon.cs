/*
 * Implements the event handling and data helpers of the drawing-data dialog, which edits the plan
 * data in _drawingData and _drawingSettings. On load it fills the fields from a new-plan template
 * or from the existing data, attaches input validators and sets up the toggle buttons. Buttons
 * that hand work to external dialogs first copy the form into _drawingData, then read the results
 * back into the form. Closing is steered by ReturnEvent and the shared _global flags. The static
 * helpers keep a per-system list of extra status values in a lock-guarded additionals.sys file,
 * tracked by the shared UseAdditions flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fensarex;
using Fensarex.Util;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.Editor;
using Fensarex.Geometry;
using Fensarex.Imagery;
using Fensarex.StrakonDialogs.PropertiesDialog;
using Fensarex.StrakonInterfaces.DrawingData;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using Fensarex.StrakonUtil.Settings;

namespace Fensarex.StrakonDialogs {
    public partial class DrawingDataDlg : Dialog {
        /// <summary>
        /// Maps one data field to its display text. Customer, Project and Author entries are
        /// indexed directly, so those lists must already hold enough entries. FreeText fields check
        /// the list length first and give "" when the entry is missing. Any field not listed gives
        /// a single space, not an empty string.
        /// </summary>
        private string GetItemDataText(Data itemData, DataField dataField) {
            switch (dataField) {
                case DataField.Description:
                    return itemData.Description;

                case DataField.DrawingNumber:
                    return itemData.DrawingNumber;

                case DataField.RebarDrawing:
                    return itemData.RebarDrawing;

                case DataField.DrawingIndex:
                    return GetIndex(itemData.IndexList);

                case DataField.RebarDrawingIndex:
                    return GetIndex(itemData.RebarIndexList);

                case DataField.Status:
                    return itemData.Status;

                case DataField.Customer0:
                    return itemData.Customer[0].Text;

                case DataField.Customer1:
                    return itemData.Customer[1].Text;

                case DataField.Customer2:
                    return itemData.Customer[2].Text;

                case DataField.Project0:
                    return itemData.Project[0].Text;

                case DataField.Project1:
                    return itemData.Project[1].Text;

                case DataField.Project2:
                    return itemData.Project[2].Text;

                case DataField.Component:
                    return itemData.Component;

                case DataField.Level:
                    return itemData.Level;

                case DataField.OrderNumber:
                    return itemData.OrderNumber;

                case DataField.PpcSteel:
                    return itemData.Ppc.Steel;

                case DataField.PpcConcrete:
                    return itemData.Ppc.Concrete;

                case DataField.PpcCover:
                    return itemData.Ppc.Cover;

                case DataField.PpcPrestress:
                    return itemData.Ppc.Prestress;

                case DataField.PpcPosition:
                    return itemData.Ppc.Position;

                case DataField.PpcType:
                    return itemData.Ppc.Type;

                case DataField.PpcVolume:
                    return itemData.Ppc.Volume;

                case DataField.PpcWeight:
                    return itemData.Ppc.Weight;

                case DataField.Author0:
                    return itemData.Author[0].Text;

                case DataField.Author1:
                    return itemData.Author[1].Text;

                case DataField.Author2:
                    return itemData.Author[2].Text;

                case DataField.Author3:
                    return itemData.Author[3].Text;

                case DataField.Signed:
                    return itemData.SignedDate;

                // A zero AsbNumber1 shows as an empty string rather than "0". This case also
                // writes the text into _comboBoxAsbNumber1 as a side effect, so reading this field
                // updates that control as well.
                case DataField.AsbNumber1: {
                        string res;

                        if (itemData.AsbNumber1 == 0) {
                            res = "";
                        }
                        else {
                            res = itemData.AsbNumber1.ToString();
                        }

                        _comboBoxAsbNumber1.Text = res;

                        return res;
                    }

                case DataField.AsbNumber2:
                    return itemData.AsbNumber2;

                case DataField.FreeText1:
                    return itemData.FreeTexts.Count > 0 ? itemData.FreeTexts[0].Text : "";

                case DataField.FreeText2:
                    return itemData.FreeTexts.Count > 1 ? itemData.FreeTexts[1].Text : "";

                case DataField.FreeText3:
                    return itemData.FreeTexts.Count > 2 ? itemData.FreeTexts[2].Text : "";

                case DataField.FreeText4:
                    return itemData.FreeTexts.Count > 3 ? itemData.FreeTexts[3].Text : "";

                case DataField.FreeText5:
                    return itemData.FreeTexts.Count > 4 ? itemData.FreeTexts[4].Text : "";

                case DataField.FreeText6:
                    return itemData.FreeTexts.Count > 5 ? itemData.FreeTexts[5].Text : "";

                case DataField.FreeText7:
                    return itemData.FreeTexts.Count > 6 ? itemData.FreeTexts[6].Text : "";

                case DataField.FreeText8:
                    return itemData.FreeTexts.Count > 7 ? itemData.FreeTexts[7].Text : "";

                case DataField.FreeText9:
                    return itemData.FreeTexts.Count > 8 ? itemData.FreeTexts[8].Text : "";

                case DataField.FreeText10:
                    return itemData.FreeTexts.Count > 9 ? itemData.FreeTexts[9].Text : "";

                case DataField.FreeText11:
                    return itemData.FreeTexts.Count > 10 ? itemData.FreeTexts[10].Text : "";

                default:
                    return " ";
            }
        }

        /// <summary>
        /// The order matters: label texts come first, then the field values, then the paper format,
        /// which is derived from the sheet size just loaded. Validators and the toggle buttons are
        /// set up last, after the data is in place.
        /// </summary>
        private void DrawingDataDlg_Load(object sender, EventArgs e) {
            SetLabelTexts();

            if (_global.NewPlan) {
                InitDataForNewPlan();
            }
            else {
                InitDataFields(_drawingData);
                UpdateStatus();
            }

            // In global modification mode the format combo box is not synced with the sheet size.
            if (!_global.GlobalModificationMode) {
                SelectPaperSize();
            }
            // Numeric boxes take DoubleValidator, _textBoxName must be a valid file name, and text
            // combo boxes are capped at 256, 40 or 20 characters. For example, each index field
            // accepts at most 20 characters.
            AddValidator(_textBoxCaptionWidth, new DoubleValidator());
            AddValidator(_textBoxCaptionHeight, new DoubleValidator());
            AddValidator(_textBoxSheetWidth, new DoubleValidator());
            AddValidator(_textBoxSheetHeight, new DoubleValidator());
            AddValidator(_textBoxScale, new DoubleValidator());
            AddValidator(_comboBoxAsbNumber1, new DoubleValidator(true));
            AddValidator(_textBoxName, new FileNameValidator());
            AddValidator(_comboBoxContent, new StringValidator(256));
            AddValidator(_comboBoxDrawing1, new StringValidator(256));
            AddValidator(_comboBoxIndex1, new StringValidator(20));
            AddValidator(_comboBoxDrawing2, new StringValidator(256));
            AddValidator(_comboBoxIndex2, new StringValidator(20));
            AddValidator(_comboBoxClient, new StringValidator(256));
            AddValidator(_comboBoxClient2, new StringValidator(256));
            AddValidator(_comboBoxProject, new StringValidator(256));
            AddValidator(_comboBoxProject2, new StringValidator(256));
            AddValidator(_comboBoxAxis, new StringValidator(256));
            AddValidator(_comboBoxBuildSection, new StringValidator(256));
            AddValidator(_comboBoxOrderNumber, new StringValidator(256));
            AddValidator(_comboBoxData1, new StringValidator(40));
            AddValidator(_comboBoxData2, new StringValidator(40));
            AddValidator(_comboBoxData3, new StringValidator(40));
            AddValidator(_comboBoxData4, new StringValidator(40));
            AddValidator(_comboBoxData5, new StringValidator(40));
            AddValidator(_comboBoxData6, new StringValidator(40));
            AddValidator(_comboBoxData7, new StringValidator(40));
            AddValidator(_comboBoxData8, new StringValidator(40));

            InitEditorModeButton();
            InitSaveModelReferenceButton();
            InitDrawingModeButton();
            InitQuantityField();
            InitQuantityButton();
        }

        /// <summary>
        /// Finds the paper format that matches the current sheet width and height. Both boxes must
        /// hold text that double.Parse accepts, or it throws FormatException. The first item whose
        /// tag equals the format code set by the call is selected. When no tag matches, index 9 is
        /// used, so the combo box must contain at least ten items.
        /// </summary>
        private void SelectPaperSize() {
            // The code starts at -9. GetDinAFormatOrPaperSize may replace it by reference, and
            // only the value left after the call is compared with the item tags.
            int anInt = -9;
            double aDouble1 = double.Parse(_textBoxSheetWidth.Text);
            double aDouble2 = double.Parse(_textBoxSheetHeight.Text);

            Strakon2.GetDinAFormatOrPaperSize(ref anInt, ref aDouble1, ref aDouble2);

            for (int index = 0; index < _comboBoxFormat.Items.Count; ++index) {
                object tag = ((TaggedItem)_comboBoxFormat.Items[index]).Tag;

                if (anInt == (int)tag) {
                    _comboBoxFormat.SelectedIndex = index;
                    return;
                }
            }

            _comboBoxFormat.SelectedIndex = 9;
        }

        /// <summary>
        /// Copies the form into _drawingData first so the import dialog sees the current edits.
        /// Afterwards every field is reloaded, because the dialog may change any part of the data.
        /// </summary>
        private void _buttonAdditionalData_Click(object sender, EventArgs e) {
            FillDrawingData(_drawingData);

            // The external dialog runs inside the SwitchToOldStrakonDialog scope, and the scope is
            // disposed even if the call throws.
            using (new SwitchToOldStrakonDialog()) {
                Strakon2.ShowAdsImportDialog(ref _drawingData);
            }

            InitDataFields(_drawingData);
            UpdateStatus();
        }

        /// <summary>
        /// Unlike the additional-data button, only the position, volume, weight, component type,
        /// quantity and the four author entries are copied back after the dialog. Other changes
        /// made there to _drawingData reach the form only on a later reload.
        /// </summary>
        private void _buttonPpsDialog_Click(object sender, EventArgs e) {
            FillDrawingData(_drawingData);

            using (new SwitchToOldStrakonDialog()) {
                Strakon.ShowPpsDialog(ref _drawingData, ref _drawingSettings);
            }

            _comboBoxData5.Text = _drawingData.Ppc.Position;
            _comboBoxData7.Text = _drawingData.Ppc.Volume;
            _comboBoxData8.Text = _drawingData.Ppc.Weight;
            _textProdken = _drawingData.Ppc.ComponentType;
            _numericUpDownQuantity.Value = _drawingData.Quantity;
            _comboBoxAuthor.Text = _drawingData.Author[0].Text;
            _comboBoxEMail.Text = _drawingData.Author[1].Text;
            _comboBoxTelephone.Text = _drawingData.Author[2].Text;
            _comboBoxFax.Text = _drawingData.Author[3].Text;
        }

        private void _buttonSave_Click(object sender, EventArgs e) {
            ExitWithDlgEvent(DlgReturnEvent.Save);
        }

        private void _buttonConcreteGrade_Click(object sender, EventArgs e) {
            ExpoDlg(this);
        }

        private void _buttonConcreteCover_Click(object sender, EventArgs e) {
            ExpoDlg(this);
        }

        private void _buttonOpenAdminDlg_Click(object sender, EventArgs e) {
            ExitWithDlgEvent(DlgReturnEvent.OpenAdminDlg);
        }

        private void _buttonOpenAdminDlgLocked_Click(object sender, EventArgs e) {
            ExitWithDlgEvent(DlgReturnEvent.OpenAdminDlgLocked);
        }

        private void _buttonNew_Click(object sender, EventArgs e) {
            InitDataForNewPlan();
            _textBoxName.Focus();
        }

        /// <summary>
        /// Has three exit paths. In global modification mode the dialog closes only when
        /// TransferModifiedData returns true, and otherwise stays open. For a new plan, closing is
        /// left to NeuEnde. In every other case the form is written into the data and settings
        /// objects before closing.
        /// </summary>
        private void HandleOkButtonClick(object sender, EventArgs e) {
            if (_global.GlobalModificationMode) {
                if (TransferModifiedData()) {
                    _global.DialogCanceled = false;
                    DialogResult = DialogResult.OK;
                    ReturnEvent = DlgReturnEvent.Ok;
                    Close();
                }

                return;
            }

            if (_global.NewPlan) {
                NeuEnde(DlgReturnEvent.FinishNewPlanOk);
                return;
            }

            if (!_global.GlobalModificationMode) {
                FillDrawingData(_drawingData);
                FillSettingsData(_drawingSettings);
            }

            _global.DialogCanceled = false;
            DialogResult = DialogResult.OK;
            ReturnEvent = DlgReturnEvent.Ok;
            Close();
        }

        /// <summary>
        /// When a new plan cannot be cancelled, this records ReturnEvent Ok without setting
        /// DialogCanceled. The Closing handler then returns at once, so the dialog closes as if
        /// confirmed. In every other case it closes with Abort.
        /// </summary>
        private void HandleCancelButtonClick(object sender, EventArgs e) {
            // NewPlanCancelled is true only for a new plan whose cancel is permitted. For example,
            // NewPlan true and AllowDialogCancel false gives false.
            _global.NewPlanCancelled = _global.NewPlan && _global.AllowDialogCancel;

            if (_global.NewPlan && !_global.AllowDialogCancel) {
                ReturnEvent = DlgReturnEvent.Ok;
                Close();
            }
            else {
                _global.DialogCanceled = true;
                DialogResult = DialogResult.Abort;
                ReturnEvent = DlgReturnEvent.Abort;
                Close();
            }
        }

        /// <summary>
        /// A close with any ReturnEvent other than Undefined or Abort passes straight through, so
        /// the checks below apply only to the title-bar close or to a cancel.
        /// </summary>
        private void DrawingDataDlg_Closing(object sender, CancelEventArgs e) {
            e.Cancel = false;

            if ((ReturnEvent != DlgReturnEvent.Undefined) && (ReturnEvent != DlgReturnEvent.Abort)) {
                return;
            }

            _global.NewPlanCancelled = _global.NewPlan && _global.AllowDialogCancel;

            // The window is being closed without a button while a new plan cannot be cancelled.
            // The user is asked whether to quit, Yes turns the close into an Abort, and No keeps
            // the dialog open.
            if (_global.NewPlan && !_global.AllowDialogCancel) {
                DialogResult dialogResult = MessageBox.Show(Strings.Programm_Quit, Strings.Report, MessageBoxButtons.YesNo);

                if (dialogResult == DialogResult.Yes) {
                    DialogResult = DialogResult.Abort;
                    ReturnEvent = DlgReturnEvent.Abort;
                }
                else {
                    e.Cancel = true;
                }
            }
            else if (_global.DialogCanceled && !_global.AllowDialogCancel) {
                e.Cancel = true;
            }

            // The status additions are saved only when closing is not cut short by the early
            // return above, so confirmed closes skip this step.
            if (UseAdditions) {
                _additionsComboBoxStatus.SaveAdditions();
            }
        }

        /// <summary>
        /// Gives the status combo box the path of additionals.sys, built from the same system
        /// directory that GetAdditions uses. When the file does not exist, the update is cancelled
        /// rather than pointing at a missing file.
        /// </summary>
        private void _additionsComboBoxStatus_PathUpdateNeeded(object sender, ComboBoxAdditions.PathUpdateNeededEA e) {
            Strakon.GetSystemPath(false, "vorein.000", "", out var path);
            path += "\\additionals.sys";
            if (File.Exists(path)) {
                e.Path = path;
            }
            else {
                e.Cancel = true;
            }
        }

        private void _buttonSaveAs_Click(object sender, EventArgs e) {
            ExitWithDlgEvent(DlgReturnEvent.SaveAs);
        }

        private void _buttonOpen_Click(object sender, EventArgs e) {
            ExitWithDlgEvent(DlgReturnEvent.Open);
        }

        /// <summary>
        /// The new directory is applied only when ShowChangeWorkingDirectoryDialog returns false.
        /// The project-model flag is then taken from that directory, and the editor mode button is
        /// rebuilt because its state depends on the flag.
        /// </summary>
        private void _buttonChangeWorkSpace_Click(object sender, EventArgs e) {
            string result = _textBoxWorkSpace.Text;
            DrawingList dList = new DrawingList();

            if (!DialogsShared.ShowChangeWorkingDirectoryDialog(ref dList, this, ref result)) {
                _workingDir = result;
                _textBoxWorkSpace.Text = _workingDir;
                _global.ProjectModel = Strakon.GetIsProjectModelWorkingDir(result);
                InitEditorModeButton();
            }
        }

        /// <summary>
        /// Once a sheet size has been validated, the format selection is matched again. If the
        /// selected index changes, SelectedIndexChanged runs and rewrites both size boxes.
        /// </summary>
        private void _textBoxSheetWidth_Validated(object sender, EventArgs e) {
            _global.RedrawPlan = true;
            SelectPaperSize();
        }

        private void _textBoxSheetHeight_Validated(object sender, EventArgs e) {
            _global.RedrawPlan = true;
            SelectPaperSize();
        }

        private void _comboBoxFormat_Validated(object sender, EventArgs e) {
            _global.RedrawPlan = true;
        }

        private void _textBoxScale_Validated(object sender, EventArgs e) {
            _global.RedrawPlan = true;
        }

        /// <summary>
        /// Works in the opposite direction to SelectPaperSize. The selected item's tag is passed
        /// in, and the width and height are taken from what the call sets. Writing them back fires
        /// the TextChanged handlers, which set RedrawPlan.
        /// </summary>
        private void _comboBoxFormat_SelectedIndexChanged(object sender, EventArgs e) {
            int dinAFormat = (int)((TaggedItem)_comboBoxFormat.Items[_comboBoxFormat.SelectedIndex]).Tag;
            double sheetWidthInMM = double.Parse(_textBoxSheetWidth.Text);
            double sheetHeightInMM = double.Parse(_textBoxSheetHeight.Text);

            Strakon2.GetDinAFormatOrPaperSize(ref dinAFormat, ref sheetWidthInMM, ref sheetHeightInMM);

            _textBoxSheetWidth.Text = sheetWidthInMM.ToString();
            _textBoxSheetHeight.Text = sheetHeightInMM.ToString();
        }

        /// <summary>
        /// The icon changes on every toggle. Outside the first initialisation, the flag is also
        /// stored in _global.Plantx and in _takeOverDrawingData, and the fields are rebuilt from
        /// _drawingData and then from the new-plan template.
        /// </summary>
        private void _checkBoxButtonTakeOverDrawingData_CheckedChanged(object sender, EventArgs e) {
            Image image = _checkBoxButtonTakeOverDrawingData.Checked ? IconIdResolver.GetBitmap(IconSize.Size24x24, (IconId)1345) : IconIdResolver.GetBitmap(IconSize.Size24x24, (IconId)1344);
            _checkBoxButtonTakeOverDrawingData.Image = image;

            if (!_firstInit) {
                _global.Plantx = _checkBoxButtonTakeOverDrawingData.Checked;
                _takeOverDrawingData = _global.Plantx;
                // The name, scale, sheet size and caption size are saved here and written back
                // after the rebuild, so they keep the user's values across it.
                string name = _textBoxName.Text;
                string scale = _textBoxScale.Text;
                string width = _textBoxSheetWidth.Text;
                string height = _textBoxSheetHeight.Text;
                string captionWidth = _textBoxCaptionWidth.Text;
                string captionHeight = _textBoxCaptionHeight.Text;
                InitDataFields(_drawingData);
                InitDataForNewPlan();
                _textBoxName.Focus();
                _textBoxName.Text = name;
                _textBoxScale.Text = scale;
                _textBoxSheetWidth.Text = width;
                _textBoxSheetHeight.Text = height;
                _textBoxCaptionWidth.Text = captionWidth;
                _textBoxCaptionHeight.Text = captionHeight;
            }

            SetTakeOverDrawingDataToolTips();
        }

        private void HandleApplyButtonClick(object sender, EventArgs e) {
            NeuEnde(DlgReturnEvent.FinishNewPlanApply);
        }

        /// <summary>
        /// All of the caption, sheet and scale text handlers only mark the plan for redrawing. The
        /// change is picked up later by whoever reads _global.RedrawPlan.
        /// </summary>
        private void _textBoxCaptionWidth_TextChanged(object sender, EventArgs e) {
            _global.RedrawPlan = true;
        }

        private void _textBoxCaptionHeight_TextChanged(object sender, EventArgs e) {
            _global.RedrawPlan = true;
        }

        private void _textBoxSheetWidth_TextChanged(object sender, EventArgs e) {
            _global.RedrawPlan = true;
        }

        private void _textBoxSheetHeight_TextChanged(object sender, EventArgs e) {
            _global.RedrawPlan = true;
        }

        private void _textBoxScale_TextChanged(object sender, EventArgs e) {
            _global.RedrawPlan = true;
        }

        private void _buttonLoadSession_Click(object sender, EventArgs e) {
            ExitWithDlgEvent(DlgReturnEvent.LoadSession);
        }

        private void _buttonNewFromLib_Click(object sender, EventArgs e) {
            ExitWithDlgEvent(DlgReturnEvent.NewFromLib);
        }

        /// <summary>
        /// The index dialog edits _drawingData.IndexList in place. The combo box text is refreshed
        /// only when the dialog reports a change, and the rebar index handler below follows the
        /// same pattern.
        /// </summary>
        private void _buttonIndex1_Click(object sender, EventArgs e) {
            if (Exports.ShowEditDrawingIndexDialog(1, _drawingData.IndexList)) {
                _comboBoxIndex1.Text = GetIndex(_drawingData.IndexList);
            }
        }

        private void _buttonIndex2_Click(object sender, EventArgs e) {
            if (Exports.ShowEditDrawingIndexDialog(2, _drawingData.RebarIndexList)) {
                _comboBoxIndex2.Text = GetIndex(_drawingData.RebarIndexList);
            }
        }

        private void _buttonSigned_Click(object sender, EventArgs e) {
            string aDateString = _comboBoxSigned.Text;

            if (Exports.ShowDateSelectionDialog(ref aDateString)) {
                _comboBoxSigned.Text = aDateString;
            }
        }

        /// <summary>
        /// Loads into a fresh Data object, so a failed load leaves the current form unchanged. The
        /// fields are filled only when GetWorkingDirPlanData returns true.
        /// </summary>
        private void _buttonOpenDrawingData_Click(object sender, EventArgs e) {
            Data dataCache = new Data();

            if (Strakon.GetWorkingDirPlanData(ref _workingDir, ref dataCache)) {
                InitDataFieldsFromWorkingDirPlanData(dataCache);
                UpdateStatus();
                _textBoxName.Focus();
            }
        }

        /// <summary>
        /// An existing sdbdrw.vor in the working directory is overwritten only after the user
        /// answers Yes.
        /// </summary>
        private void _buttonSaveDrawingData_Click(object sender, EventArgs e) {
            if (File.Exists(Path.Combine(_workingDir, "sdbdrw.vor")) && (NotifyDialog.ShowMessage(DrawingDataStrings.DrawingDataFileExistsTitle, DrawingDataStrings.DrawingDataFileExistsMessage, NotifyButtonSet.YesNo) == NotifyDialogResult.No)) {
                return;
            }

            // The Data object starts from the new-plan template and is then overwritten with the
            // form contents, so fields the form does not set keep their template values.
            Data data = new Data();
            Strakon.InitDataForNewPlan(ref data, false);

            FillDrawingData(data);

            Strakon.SetWorkingDirPlanData(ref _workingDir, ref data);
        }

        /// <summary>
        /// Labels are rebuilt after the configuration dialog, which may change how the fields are
        /// named.
        /// </summary>
        private void _settings_Click(object sender, EventArgs e) {
            DrawingDataConfigModel.ShowDialog();
            SetLabelTexts();
        }

        private void _checkBoxButtonEditorMode_CheckedChanged(object sender, EventArgs e) {
            SetEditorModeToolTips();
            Image image = _checkBoxButtonEditorMode.Checked ? IconIdResolver.GetBitmap(IconSize.Size24x24, (IconId)435) : IconIdResolver.GetBitmap(IconSize.Size24x24, (IconId)436);
            _checkBoxButtonEditorMode.Image = image;
        }

        private void _checkBoxButtonSaveModelReference_CheckedChanged(object sender, EventArgs e) {
            SetSaveModelReferenceToolTips();
            Image image = _checkBoxButtonSaveModelReference.Checked ? IconIdResolver.GetBitmap(IconSize.Size24x24, (IconId)248) : IconIdResolver.GetBitmap(IconSize.Size24x24, (IconId)247);
            _checkBoxButtonSaveModelReference.Image = image;
            _saveModelReference = _checkBoxButtonSaveModelReference.Checked;
        }

        /// <summary>
        /// Only when ShopDrawingCount is set does this change the quantity. Unchecking stores the
        /// current quantity in _quantityTemp and forces 1, and checking restores the stored value.
        /// For example, 5 becomes 1 and then returns to 5. The quantity field's enabled state is
        /// then recomputed.
        /// </summary>
        private void _checkBoxButtonDrawingType_CheckedChanged(object sender, EventArgs e) {
            SetDrawingTypeToolTips();
            Image image;

            if (_checkBoxButtonDrawingType.Checked) {
                image = IconIdResolver.GetBitmap(IconSize.Size24x24, (IconId)406);

                if (_drawingSettings.ShopDrawingCount) {
                    _numericUpDownQuantity.Value = _quantityTemp;
                }
            }
            else {
                image = IconIdResolver.GetBitmap(IconSize.Size24x24, (IconId)405);

                if (_drawingSettings.ShopDrawingCount) {
                    _quantityTemp = (int)_numericUpDownQuantity.Value;
                    _numericUpDownQuantity.Value = 1;
                }
            }

            _checkBoxButtonDrawingType.Image = image;
            InitQuantityField();
        }

        /// <summary>
        /// Writes the toggle straight into _drawingSettings.ShopDrawingCount, so the change applies
        /// at once and not only on OK.
        /// </summary>
        private void _checkBoxButtonQuantityFromOverview_CheckedChanged(object sender, EventArgs e) {
            SetQuantityFromOverviewToolTips();

            Image image = _checkBoxButtonQuantityFromOverview.Checked ? IconIdResolver.GetBitmap(IconSize.Size16x16, (IconId)1030) : IconIdResolver.GetBitmap(IconSize.Size16x16, (IconId)1029);
            _checkBoxButtonQuantityFromOverview.Image = image;
            _drawingSettings.ShopDrawingCount = _checkBoxButtonQuantityFromOverview.Checked;
            InitQuantityField();
        }

        /// <summary>
        /// Writes sf to additionalsPath while holding the soft lock. The loop calls SoftLock until
        /// it returns false, and stops after the fourth true result. The file is written and
        /// unlocked only when SoftLock returned false within its first three calls (i below 3).
        /// Otherwise it returns false, and the message is shown only when it contains
        /// non-whitespace text.
        /// </summary>
        private static bool TryWriteAdditions(string additionalsPath, SysFile sf, string message = null) {
            int i = 0;

            while (Strakon.SoftLock(additionalsPath, DrawingDataStrings.AdditionsFile)) {
                if (i == 3) {
                    break;
                }

                i++;
            }

            if (i < 3) {
                sf.Write(additionalsPath);
                Strakon.SoftUnlock(additionalsPath);
                return true;
            }

            if ((i == 3) && !string.IsNullOrEmpty(message) && !string.IsNullOrWhiteSpace(message)) {
                NotifyDialog.ShowMessage(Strings.MessageBox_Hint, message, NotifyButtonSet.Ok);
            }

            return false;
        }

        /// <summary>
        /// Returns the sorted status values from the PLANSTATUS chapter of additionals.sys, or an
        /// empty array. A missing directory is created when possible. If creation fails,
        /// UseAdditions becomes false, but a successful creation leaves the flag unchanged.
        /// </summary>
        private static string[] GetAdditions() {

            var result = new List<string>();
            Strakon.GetSystemPath(false, "vorein.000", "", out var additionalsDirectory);
            additionalsDirectory = Path.Combine(additionalsDirectory, "additionals.sys");
            var file = new FileInfo(additionalsDirectory);
            if (!file.Directory.Exists && file.Directory.Root != null) {

                try {
                    file.Directory.Create();
                }
                catch {
                    UseAdditions = false;
                }
            }
            else if (file.Directory.Exists) {
                UseAdditions = true;
            }

            if (UseAdditions) {
                var sf = new SysFile();
                try {
                    // A missing file is first created empty. If that write fails, the file is read
                    // instead, since it may already have been created in the meantime.
                    if (!file.Exists) {
                        if (!TryWriteAdditions(additionalsDirectory, sf)) {
                            sf.Read(additionalsDirectory);
                        }
                    }
                    else {
                        sf.Read(additionalsDirectory);
                    }

                    SysFileChapter chapter = sf.GetOrAddChapter("PLANSTATUS");

                    foreach (string entry in chapter.Entries) {
                        string value = chapter.GetValue(entry);
                        result.Add(value);
                    }

                    result.Sort();
                }
                catch (Exception) {
                    result.Clear();
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Appends one status value to additionals.sys. It resolves the path and directory the same
        /// way as GetAdditions, then rereads the file so that entries written meanwhile are kept.
        /// </summary>
        private static void AddNewAddition(string addition) {
            Strakon.GetSystemPath(false, "vorein.000", "", out var additionalsDirectory);
            additionalsDirectory = Path.Combine(additionalsDirectory, "additionals.sys");
            var file = new FileInfo(additionalsDirectory);
            if (!file.Directory.Exists && file.Directory.Root != null) {

                try {
                    file.Directory.Create();
                }
                catch {
                    UseAdditions = false;
                }
            }
            else if (file.Directory.Exists) {
                UseAdditions = true;
            }
            if (UseAdditions) { 
                var sf = new SysFile();
                
                if (!file.Exists) {
                    if (!TryWriteAdditions(additionalsDirectory, sf)) {
                        sf.Read(additionalsDirectory);
                    }
                }
                else {
                    sf.Read(additionalsDirectory);
                }

                SysFileChapter chapter = sf.GetOrAddChapter("PLANSTATUS");
                // The new key is the entry count plus one. For example, with three entries the
                // value is stored under "4". If the lock cannot be obtained, the user is shown the
                // locked-list message.
                chapter.SetValue((chapter.Entries.Count + 1).ToString(), addition);
                TryWriteAdditions(additionalsDirectory, sf, Strings.EntryNotAddedListLocked);
            }
        }

        /// <summary>
        /// Builds the status list from the standard items and the stored additions, in the order
        /// given by additionsFirst. separatorIndex is the position of ComboBoxSeparator, or -1 when
        /// no separator is added. For example, with two additions first, they take indices 0 and 1
        /// and the separator goes at 2. When the first group is empty or the separator text is
        /// empty, no separator is inserted.
        /// </summary>
        public static void GetStatusItems(out List<string> items, out int separatorIndex, bool additionsFirst) {
            string[] additions = GetAdditions();
            items = new List<string>();

            if (additionsFirst) {
                items.AddRange(additions);

                if (!string.IsNullOrEmpty(ComboBoxSeparator) && (items.Count > 0)) {
                    separatorIndex = items.Count;
                    items.Add(ComboBoxSeparator);
                }
                else {
                    separatorIndex = -1;
                }

                items.AddRange(StandardItems);
            }
            else {
                items.AddRange(StandardItems);

                if (!string.IsNullOrEmpty(ComboBoxSeparator) && (items.Count > 0)) {
                    separatorIndex = items.Count;
                    items.Add(ComboBoxSeparator);
                }
                else {
                    separatorIndex = -1;
                }

                items.AddRange(additions);
            }
        }

        /// <summary>
        /// Result codes: 1 means the status is already a standard or stored value. 2 means it was
        /// added to additionals.sys. 3 means adding was requested but additions are unavailable. 0
        /// means it is unknown and was not to be added. Because GetAdditions runs first,
        /// UseAdditions reflects the current directory state.
        /// </summary>
        public static int CheckStatusItem(string drawingStatus, bool addToListIfNeeded) {
            string[] additions = GetAdditions();

            if (StandardItems.Contains(drawingStatus) || additions.Contains(drawingStatus)) {
                return 1;
            }

            if (UseAdditions & addToListIfNeeded) {
                AddNewAddition(drawingStatus);
                return 2;
            }
            else if (!UseAdditions & addToListIfNeeded) {
                return 3;
            }
            else {
                return 0;
            }
        }

        /// <summary>
        /// While the field is enabled, 0 is replaced by 1. Setting Value raises this event again,
        /// but with 1 the loop ends. A disabled field may keep 0.
        /// </summary>
        private void _numericUpDownQuantity_ValueChanged(object sender, EventArgs e) {
            if (_numericUpDownQuantity.Enabled && (_numericUpDownQuantity.Value == 0)) {
                _numericUpDownQuantity.Value = 1;
            }
        }

        /// <summary>
        /// Applies only when the stored quantity is 0. Disabling resets a positive value to 0, and
        /// enabling turns 0 into 1, so an unset quantity shows as 0 only while the field is
        /// disabled.
        /// </summary>
        private void _numericUpDownQuantity_EnabledChanged(object sender, EventArgs e) {
            if ((_drawingData.Quantity == 0) && (_numericUpDownQuantity.Value > 0) && !_numericUpDownQuantity.Enabled) {
                _numericUpDownQuantity.Value = 0;
            }
            else {
                if ((_drawingData.Quantity == 0) && (_numericUpDownQuantity.Value == 0) && _numericUpDownQuantity.Enabled) {
                    _numericUpDownQuantity.Value = 1;
                }
            }
        }

        /// <summary>
        /// The designer components container is disposed only during explicit disposal, not from a
        /// finalizer. The base class cleanup always runs.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
