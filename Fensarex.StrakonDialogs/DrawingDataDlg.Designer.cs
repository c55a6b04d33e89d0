using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonUtil;
using Fensarex.DialogsBase;
using Fensarex.Util;
using Fensarex.Geometry;

namespace Fensarex.StrakonDialogs
{
   public partial class DrawingDataDlg : Dialog
   {
      /// <summary>
      /// Designer-generated layout: resource values from ApplyResources set positions and texts, so
      /// edits belong in the designer or resources, not here.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrawingDataDlg));
         this._groupBoxDimensions = new System.Windows.Forms.GroupBox();
         this._checkBoxWithoutBorder = new Fensarex.DialogsBase.Controls.CheckBox();
         this._textBoxSheetWidth = new Fensarex.DialogsBase.Controls.StrakonTextBox();
         this._textBoxCaptionWidth = new Fensarex.DialogsBase.Controls.StrakonTextBox();
         this._labelCaptionHeight = new Fensarex.DialogsBase.Controls.Label();
         this._textBoxSheetHeight = new Fensarex.DialogsBase.Controls.StrakonTextBox();
         this._textBoxCaptionHeight = new Fensarex.DialogsBase.Controls.StrakonTextBox();
         this._pictureBoxSheetColor = new System.Windows.Forms.PictureBox();
         this._pictureBoxCaptionColor = new System.Windows.Forms.PictureBox();
         this._labelSheetHeightUnit = new Fensarex.DialogsBase.Controls.Label();
         this._labelCaptionHeightUnit = new Fensarex.DialogsBase.Controls.Label();
         this._labelSheetWidthUnit = new Fensarex.DialogsBase.Controls.Label();
         this._labelCaptionWidth = new Fensarex.DialogsBase.Controls.Label();
         this._labelCaptionWidthUnit = new Fensarex.DialogsBase.Controls.Label();
         this._comboBoxFormat = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._textBoxScale = new Fensarex.DialogsBase.Controls.StrakonTextBox();
         this._labelOneTo = new Fensarex.DialogsBase.Controls.Label();
         this._labelScale = new Fensarex.DialogsBase.Controls.Label();
         this._labelFormat = new Fensarex.DialogsBase.Controls.Label();
         this._labelSheetHeight = new Fensarex.DialogsBase.Controls.Label();
         this._labelSheetWidth = new Fensarex.DialogsBase.Controls.Label();
         this._labelSheet = new Fensarex.DialogsBase.Controls.Label();
         this._labelCaption = new Fensarex.DialogsBase.Controls.Label();
         this._textBoxWorkSpace = new Fensarex.DialogsBase.Controls.StrakonTextBox();
         this._groupBoxGeneralData = new Fensarex.DialogsBase.Controls.GroupBox();
         this._checkBoxButtonQuantityFromOverview = new System.Windows.Forms.CheckBox();
         this._comboBoxData8 = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxData7 = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxData6 = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxData5 = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._numericUpDownQuantity = new System.Windows.Forms.NumericUpDown();
         this._labelQuantity = new Fensarex.DialogsBase.Controls.Label();
         this._labelData8 = new Fensarex.DialogsBase.Controls.Label();
         this._labelData7 = new Fensarex.DialogsBase.Controls.Label();
         this._labelData6 = new Fensarex.DialogsBase.Controls.Label();
         this._labelData5 = new Fensarex.DialogsBase.Controls.Label();
         this._checkBoxTakeOverDrawingTexts = new Fensarex.DialogsBase.Controls.CheckBox();
         this._labelWorkSpace = new Fensarex.DialogsBase.Controls.Label();
         this._groupBoxMaterialData = new Fensarex.DialogsBase.Controls.GroupBox();
         this._comboBoxData4 = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxData1 = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxData3 = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxData2 = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._buttonConcreteCover = new Fensarex.DialogsBase.Controls.IconButtonSmall();
         this._buttonConcreteGrade = new Fensarex.DialogsBase.Controls.IconButtonSmall();
         this._labelData4 = new Fensarex.DialogsBase.Controls.Label();
         this._labelData1 = new Fensarex.DialogsBase.Controls.Label();
         this._labelData3 = new Fensarex.DialogsBase.Controls.Label();
         this._labelData2 = new Fensarex.DialogsBase.Controls.Label();
         this._groupBoxDrawingData = new Fensarex.DialogsBase.Controls.GroupBox();
         this._comboBoxStatus = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._labelStatus = new Fensarex.DialogsBase.Controls.Label();
         this._labelAsbNumber = new Fensarex.DialogsBase.Controls.Label();
         this._comboBoxAsbNumber2 = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxAsbNumber1 = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._buttonIndex2 = new Fensarex.DialogsBase.Controls.IconButtonSmall();
         this._buttonIndex1 = new Fensarex.DialogsBase.Controls.IconButtonSmall();
         this._buttonSigned = new Fensarex.DialogsBase.Controls.IconButtonSmall();
         this._comboBoxSigned = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._labelSigned = new Fensarex.DialogsBase.Controls.Label();
         this._textBoxName = new Fensarex.DialogsBase.Controls.StrakonTextBox();
         this._comboBoxIndex2 = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxIndex1 = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxDrawing2 = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxDrawing1 = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxOrderNumber = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxBuildSection = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxAxis = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxProject3 = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxProject2 = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxProject = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxClient3 = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxClient2 = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxClient = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxFax = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxTelephone = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxEMail = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxAuthor = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._labelFax = new Fensarex.DialogsBase.Controls.Label();
         this._labelTelephone = new Fensarex.DialogsBase.Controls.Label();
         this._labelEMail = new Fensarex.DialogsBase.Controls.Label();
         this._labelProcessor = new Fensarex.DialogsBase.Controls.Label();
         this._comboBoxContent = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._labelDate = new Fensarex.DialogsBase.Controls.Label();
         this._textBoxDate = new Fensarex.DialogsBase.Controls.StrakonTextBox();
         this._labelOrderNumber = new Fensarex.DialogsBase.Controls.Label();
         this._labelBuildSection = new Fensarex.DialogsBase.Controls.Label();
         this._labelAxis = new Fensarex.DialogsBase.Controls.Label();
         this._labelProject = new Fensarex.DialogsBase.Controls.Label();
         this._labelClient = new Fensarex.DialogsBase.Controls.Label();
         this._labelIndex2 = new Fensarex.DialogsBase.Controls.Label();
         this._labelDrawing2 = new Fensarex.DialogsBase.Controls.Label();
         this._labelIndex1 = new Fensarex.DialogsBase.Controls.Label();
         this._labelDrawing1 = new Fensarex.DialogsBase.Controls.Label();
         this._labelContent = new Fensarex.DialogsBase.Controls.Label();
         this._labelName = new Fensarex.DialogsBase.Controls.Label();
         this._comboBoxFreeText1 = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxFreeText2 = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxFreeText3 = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxFreeText4 = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._labelFreeText1 = new Fensarex.DialogsBase.Controls.Label();
         this._labelFreeText2 = new Fensarex.DialogsBase.Controls.Label();
         this._labelFreeText3 = new Fensarex.DialogsBase.Controls.Label();
         this._labelFreeText4 = new Fensarex.DialogsBase.Controls.Label();
         this._buttonChangeWorkSpace = new Fensarex.DialogsBase.Controls.IconButtonSmall();
         this._buttonPpsDialog = new Fensarex.DialogsBase.Controls.IconButtonLarge();
         this._buttonAdditionalData = new Fensarex.DialogsBase.Controls.IconButtonLarge();
         this._buttonSaveAs = new Fensarex.DialogsBase.Controls.IconButtonLarge();
         this._buttonSave = new Fensarex.DialogsBase.Controls.IconButtonLarge();
         this._buttonOpenAdminDlg = new Fensarex.DialogsBase.Controls.IconButtonLarge();
         this._buttonOpen = new Fensarex.DialogsBase.Controls.IconButtonLarge();
         this._buttonNew = new Fensarex.DialogsBase.Controls.IconButtonLarge();
         this._mainPanel = new System.Windows.Forms.Panel();
         this._buttonOpenAdminDlgLocked = new Fensarex.DialogsBase.Controls.IconButtonLarge();
         this._checkBoxButtonTakeOverDrawingData = new System.Windows.Forms.CheckBox();
         this._checkBoxButtonDrawingType = new System.Windows.Forms.CheckBox();
         this._checkBoxButtonSaveModelReference = new System.Windows.Forms.CheckBox();
         this._checkBoxButtonEditorMode = new System.Windows.Forms.CheckBox();
         this._buttonSettings = new Fensarex.DialogsBase.Controls.IconButtonLarge();
         this._buttonOpenDrawingData = new Fensarex.DialogsBase.Controls.IconButtonLarge();
         this._buttonSaveDrawingData = new Fensarex.DialogsBase.Controls.IconButtonLarge();
         this._groupBoxFreeTexts = new Fensarex.DialogsBase.Controls.GroupBox();
         this._comboBoxFreeText11 = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxFreeText10 = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxFreeText9 = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxFreeText8 = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxFreeText7 = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxFreeText6 = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._comboBoxFreeText5 = new Fensarex.DialogsBase.Controls.StrakonComboBox();
         this._labelFreeText11 = new Fensarex.DialogsBase.Controls.Label();
         this._labelFreeText10 = new Fensarex.DialogsBase.Controls.Label();
         this._labelFreeText9 = new Fensarex.DialogsBase.Controls.Label();
         this._labelFreeText8 = new Fensarex.DialogsBase.Controls.Label();
         this._labelFreeText7 = new Fensarex.DialogsBase.Controls.Label();
         this._labelFreeText6 = new Fensarex.DialogsBase.Controls.Label();
         this._labelFreeText5 = new Fensarex.DialogsBase.Controls.Label();
         this._buttonNewFromLib = new Fensarex.DialogsBase.Controls.IconButtonLarge();
         this._buttonLoadSession = new Fensarex.DialogsBase.Controls.IconButtonLarge();
         this._groupBoxDimensions.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this._pictureBoxSheetColor)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._pictureBoxCaptionColor)).BeginInit();
         this._groupBoxGeneralData.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this._numericUpDownQuantity)).BeginInit();
         this._groupBoxMaterialData.SuspendLayout();
         this._groupBoxDrawingData.SuspendLayout();
         this._mainPanel.SuspendLayout();
         this._groupBoxFreeTexts.SuspendLayout();
         this.SuspendLayout();
         // 
         // _groupBoxDimensions
         // 
         resources.ApplyResources(this._groupBoxDimensions, "_groupBoxDimensions");
         this._groupBoxDimensions.BackColor = System.Drawing.Color.Transparent;
         this._groupBoxDimensions.Controls.Add(this._checkBoxWithoutBorder);
         this._groupBoxDimensions.Controls.Add(this._textBoxSheetWidth);
         this._groupBoxDimensions.Controls.Add(this._textBoxCaptionWidth);
         this._groupBoxDimensions.Controls.Add(this._labelCaptionHeight);
         this._groupBoxDimensions.Controls.Add(this._textBoxSheetHeight);
         this._groupBoxDimensions.Controls.Add(this._textBoxCaptionHeight);
         this._groupBoxDimensions.Controls.Add(this._pictureBoxSheetColor);
         this._groupBoxDimensions.Controls.Add(this._pictureBoxCaptionColor);
         this._groupBoxDimensions.Controls.Add(this._labelSheetHeightUnit);
         this._groupBoxDimensions.Controls.Add(this._labelCaptionHeightUnit);
         this._groupBoxDimensions.Controls.Add(this._labelSheetWidthUnit);
         this._groupBoxDimensions.Controls.Add(this._labelCaptionWidth);
         this._groupBoxDimensions.Controls.Add(this._labelCaptionWidthUnit);
         this._groupBoxDimensions.Controls.Add(this._comboBoxFormat);
         this._groupBoxDimensions.Controls.Add(this._textBoxScale);
         this._groupBoxDimensions.Controls.Add(this._labelOneTo);
         this._groupBoxDimensions.Controls.Add(this._labelScale);
         this._groupBoxDimensions.Controls.Add(this._labelFormat);
         this._groupBoxDimensions.Controls.Add(this._labelSheetHeight);
         this._groupBoxDimensions.Controls.Add(this._labelSheetWidth);
         this._groupBoxDimensions.Controls.Add(this._labelSheet);
         this._groupBoxDimensions.Controls.Add(this._labelCaption);
         this._groupBoxDimensions.Name = "_groupBoxDimensions";
         this._groupBoxDimensions.TabStop = false;
         // 
         // _checkBoxWithoutBorder
         // 
         this._checkBoxWithoutBorder.BackColor = System.Drawing.Color.Transparent;
         resources.ApplyResources(this._checkBoxWithoutBorder, "_checkBoxWithoutBorder");
         this._checkBoxWithoutBorder.Marked = false;
         this._checkBoxWithoutBorder.Name = "_checkBoxWithoutBorder";
         this._checkBoxWithoutBorder.UseVisualStyleBackColor = false;
         // 
         // _textBoxSheetWidth
         // 
         this._textBoxSheetWidth.AcceptsReturn = true;
         this._textBoxSheetWidth.AcceptsTab = true;
         this._textBoxSheetWidth.HideToolTip = false;
         resources.ApplyResources(this._textBoxSheetWidth, "_textBoxSheetWidth");
         this._textBoxSheetWidth.Marked = false;
         this._textBoxSheetWidth.Name = "_textBoxSheetWidth";
         this._textBoxSheetWidth.TextChanged += new System.EventHandler(this._textBoxSheetWidth_TextChanged);
         this._textBoxSheetWidth.Validated += new System.EventHandler(this._textBoxSheetWidth_Validated);
         // 
         // _textBoxCaptionWidth
         // 
         this._textBoxCaptionWidth.AcceptsReturn = true;
         this._textBoxCaptionWidth.AcceptsTab = true;
         this._textBoxCaptionWidth.HideToolTip = false;
         resources.ApplyResources(this._textBoxCaptionWidth, "_textBoxCaptionWidth");
         this._textBoxCaptionWidth.Marked = false;
         this._textBoxCaptionWidth.Name = "_textBoxCaptionWidth";
         this._textBoxCaptionWidth.TextChanged += new System.EventHandler(this._textBoxCaptionWidth_TextChanged);
         // 
         // _labelCaptionHeight
         // 
         this._labelCaptionHeight.FixedSize = false;
         resources.ApplyResources(this._labelCaptionHeight, "_labelCaptionHeight");
         this._labelCaptionHeight.Name = "_labelCaptionHeight";
         // 
         // _textBoxSheetHeight
         // 
         this._textBoxSheetHeight.AcceptsReturn = true;
         this._textBoxSheetHeight.AcceptsTab = true;
         this._textBoxSheetHeight.HideToolTip = false;
         resources.ApplyResources(this._textBoxSheetHeight, "_textBoxSheetHeight");
         this._textBoxSheetHeight.Marked = false;
         this._textBoxSheetHeight.Name = "_textBoxSheetHeight";
         this._textBoxSheetHeight.TextChanged += new System.EventHandler(this._textBoxSheetHeight_TextChanged);
         this._textBoxSheetHeight.Validated += new System.EventHandler(this._textBoxSheetHeight_Validated);
         // 
         // _textBoxCaptionHeight
         // 
         this._textBoxCaptionHeight.AcceptsReturn = true;
         this._textBoxCaptionHeight.AcceptsTab = true;
         this._textBoxCaptionHeight.HideToolTip = false;
         resources.ApplyResources(this._textBoxCaptionHeight, "_textBoxCaptionHeight");
         this._textBoxCaptionHeight.Marked = false;
         this._textBoxCaptionHeight.Name = "_textBoxCaptionHeight";
         this._textBoxCaptionHeight.TextChanged += new System.EventHandler(this._textBoxCaptionHeight_TextChanged);
         // 
         // _pictureBoxSheetColor
         // 
         resources.ApplyResources(this._pictureBoxSheetColor, "_pictureBoxSheetColor");
         this._pictureBoxSheetColor.BackColor = System.Drawing.Color.Transparent;
         this._pictureBoxSheetColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this._pictureBoxSheetColor.Name = "_pictureBoxSheetColor";
         this._pictureBoxSheetColor.TabStop = false;
         this._pictureBoxSheetColor.Click += new System.EventHandler(this._pictureBoxSheetColor_Click);
         // 
         // _pictureBoxCaptionColor
         // 
         resources.ApplyResources(this._pictureBoxCaptionColor, "_pictureBoxCaptionColor");
         this._pictureBoxCaptionColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this._pictureBoxCaptionColor.Name = "_pictureBoxCaptionColor";
         this._pictureBoxCaptionColor.TabStop = false;
         this._pictureBoxCaptionColor.Click += new System.EventHandler(this._pictureBoxCaptionColor_Click);
         // 
         // _labelSheetHeightUnit
         // 
         this._labelSheetHeightUnit.FixedSize = false;
         resources.ApplyResources(this._labelSheetHeightUnit, "_labelSheetHeightUnit");
         this._labelSheetHeightUnit.Name = "_labelSheetHeightUnit";
         // 
         // _labelCaptionHeightUnit
         // 
         this._labelCaptionHeightUnit.FixedSize = false;
         resources.ApplyResources(this._labelCaptionHeightUnit, "_labelCaptionHeightUnit");
         this._labelCaptionHeightUnit.Name = "_labelCaptionHeightUnit";
         // 
         // _labelSheetWidthUnit
         // 
         this._labelSheetWidthUnit.FixedSize = false;
         resources.ApplyResources(this._labelSheetWidthUnit, "_labelSheetWidthUnit");
         this._labelSheetWidthUnit.Name = "_labelSheetWidthUnit";
         // 
         // _labelCaptionWidth
         // 
         this._labelCaptionWidth.FixedSize = false;
         resources.ApplyResources(this._labelCaptionWidth, "_labelCaptionWidth");
         this._labelCaptionWidth.Name = "_labelCaptionWidth";
         // 
         // _labelCaptionWidthUnit
         // 
         this._labelCaptionWidthUnit.FixedSize = false;
         resources.ApplyResources(this._labelCaptionWidthUnit, "_labelCaptionWidthUnit");
         this._labelCaptionWidthUnit.Name = "_labelCaptionWidthUnit";
         // 
         // _comboBoxFormat
         // 
         this._comboBoxFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this._comboBoxFormat, "_comboBoxFormat");
         this._comboBoxFormat.Name = "_comboBoxFormat";
         this._comboBoxFormat.TextForNegativeIndex = null;
         this._comboBoxFormat.UseTextForNegativeIndex = false;
         this._comboBoxFormat.SelectedIndexChanged += new System.EventHandler(this._comboBoxFormat_SelectedIndexChanged);
         this._comboBoxFormat.Validated += new System.EventHandler(this._comboBoxFormat_Validated);
         // 
         // _textBoxScale
         // 
         this._textBoxScale.AcceptsReturn = true;
         this._textBoxScale.AcceptsTab = true;
         this._textBoxScale.HideToolTip = false;
         resources.ApplyResources(this._textBoxScale, "_textBoxScale");
         this._textBoxScale.Marked = false;
         this._textBoxScale.Name = "_textBoxScale";
         this._textBoxScale.TextChanged += new System.EventHandler(this._textBoxScale_TextChanged);
         this._textBoxScale.Validated += new System.EventHandler(this._textBoxScale_Validated);
         // 
         // _labelOneTo
         // 
         this._labelOneTo.FixedSize = false;
         resources.ApplyResources(this._labelOneTo, "_labelOneTo");
         this._labelOneTo.Name = "_labelOneTo";
         // 
         // _labelScale
         // 
         this._labelScale.FixedSize = false;
         resources.ApplyResources(this._labelScale, "_labelScale");
         this._labelScale.Name = "_labelScale";
         // 
         // _labelFormat
         // 
         this._labelFormat.FixedSize = false;
         resources.ApplyResources(this._labelFormat, "_labelFormat");
         this._labelFormat.Name = "_labelFormat";
         // 
         // _labelSheetHeight
         // 
         this._labelSheetHeight.FixedSize = false;
         resources.ApplyResources(this._labelSheetHeight, "_labelSheetHeight");
         this._labelSheetHeight.Name = "_labelSheetHeight";
         // 
         // _labelSheetWidth
         // 
         this._labelSheetWidth.FixedSize = false;
         resources.ApplyResources(this._labelSheetWidth, "_labelSheetWidth");
         this._labelSheetWidth.Name = "_labelSheetWidth";
         // 
         // _labelSheet
         // 
         this._labelSheet.FixedSize = false;
         resources.ApplyResources(this._labelSheet, "_labelSheet");
         this._labelSheet.Name = "_labelSheet";
         // 
         // _labelCaption
         // 
         this._labelCaption.FixedSize = false;
         resources.ApplyResources(this._labelCaption, "_labelCaption");
         this._labelCaption.Name = "_labelCaption";
         // 
         // _textBoxWorkSpace
         // 
         resources.ApplyResources(this._textBoxWorkSpace, "_textBoxWorkSpace");
         this._textBoxWorkSpace.HideToolTip = false;
         this._textBoxWorkSpace.Marked = false;
         this._textBoxWorkSpace.Name = "_textBoxWorkSpace";
         this._textBoxWorkSpace.ReadOnly = true;
         // 
         // _groupBoxGeneralData
         // 
         this._groupBoxGeneralData.BackColor = System.Drawing.Color.Transparent;
         this._groupBoxGeneralData.BoxedContainer = false;
         this._groupBoxGeneralData.Controls.Add(this._checkBoxButtonQuantityFromOverview);
         this._groupBoxGeneralData.Controls.Add(this._comboBoxData8);
         this._groupBoxGeneralData.Controls.Add(this._comboBoxData7);
         this._groupBoxGeneralData.Controls.Add(this._comboBoxData6);
         this._groupBoxGeneralData.Controls.Add(this._comboBoxData5);
         this._groupBoxGeneralData.Controls.Add(this._numericUpDownQuantity);
         this._groupBoxGeneralData.Controls.Add(this._labelQuantity);
         this._groupBoxGeneralData.Controls.Add(this._labelData8);
         this._groupBoxGeneralData.Controls.Add(this._labelData7);
         this._groupBoxGeneralData.Controls.Add(this._labelData6);
         this._groupBoxGeneralData.Controls.Add(this._labelData5);
         resources.ApplyResources(this._groupBoxGeneralData, "_groupBoxGeneralData");
         this._groupBoxGeneralData.Marked = false;
         this._groupBoxGeneralData.Name = "_groupBoxGeneralData";
         this._groupBoxGeneralData.TabStop = false;
         // 
         // _checkBoxButtonQuantityFromOverview
         // 
         resources.ApplyResources(this._checkBoxButtonQuantityFromOverview, "_checkBoxButtonQuantityFromOverview");
         this._checkBoxButtonQuantityFromOverview.Name = "_checkBoxButtonQuantityFromOverview";
         this._checkBoxButtonQuantityFromOverview.UseVisualStyleBackColor = true;
         this._checkBoxButtonQuantityFromOverview.CheckedChanged += new System.EventHandler(this._checkBoxButtonQuantityFromOverview_CheckedChanged);
         // 
         // _comboBoxData8
         // 
         this._comboBoxData8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxData8.DropDownWidth = 152;
         this._comboBoxData8.FormattingEnabled = true;
         resources.ApplyResources(this._comboBoxData8, "_comboBoxData8");
         this._comboBoxData8.Name = "_comboBoxData8";
         this._comboBoxData8.TextForNegativeIndex = null;
         this._comboBoxData8.UseTextForNegativeIndex = false;
         // 
         // _comboBoxData7
         // 
         this._comboBoxData7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxData7.DropDownWidth = 152;
         this._comboBoxData7.FormattingEnabled = true;
         resources.ApplyResources(this._comboBoxData7, "_comboBoxData7");
         this._comboBoxData7.Name = "_comboBoxData7";
         this._comboBoxData7.TextForNegativeIndex = null;
         this._comboBoxData7.UseTextForNegativeIndex = false;
         // 
         // _comboBoxData6
         // 
         this._comboBoxData6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxData6.DropDownWidth = 152;
         this._comboBoxData6.FormattingEnabled = true;
         resources.ApplyResources(this._comboBoxData6, "_comboBoxData6");
         this._comboBoxData6.Name = "_comboBoxData6";
         this._comboBoxData6.TextForNegativeIndex = null;
         this._comboBoxData6.UseTextForNegativeIndex = false;
         // 
         // _comboBoxData5
         // 
         this._comboBoxData5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxData5.DropDownWidth = 152;
         this._comboBoxData5.FormattingEnabled = true;
         resources.ApplyResources(this._comboBoxData5, "_comboBoxData5");
         this._comboBoxData5.Name = "_comboBoxData5";
         this._comboBoxData5.TextForNegativeIndex = null;
         this._comboBoxData5.UseTextForNegativeIndex = false;
         // 
         // _numericUpDownQuantity
         // 
         resources.ApplyResources(this._numericUpDownQuantity, "_numericUpDownQuantity");
         this._numericUpDownQuantity.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
         this._numericUpDownQuantity.Name = "_numericUpDownQuantity";
         this._numericUpDownQuantity.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
         this._numericUpDownQuantity.ValueChanged += new System.EventHandler(this._numericUpDownQuantity_ValueChanged);
         this._numericUpDownQuantity.EnabledChanged += new System.EventHandler(this._numericUpDownQuantity_EnabledChanged);
         // 
         // _labelQuantity
         // 
         this._labelQuantity.FixedSize = false;
         resources.ApplyResources(this._labelQuantity, "_labelQuantity");
         this._labelQuantity.Name = "_labelQuantity";
         // 
         // _labelData8
         // 
         this._labelData8.FixedSize = false;
         resources.ApplyResources(this._labelData8, "_labelData8");
         this._labelData8.Name = "_labelData8";
         // 
         // _labelData7
         // 
         this._labelData7.FixedSize = false;
         resources.ApplyResources(this._labelData7, "_labelData7");
         this._labelData7.Name = "_labelData7";
         // 
         // _labelData6
         // 
         this._labelData6.FixedSize = false;
         resources.ApplyResources(this._labelData6, "_labelData6");
         this._labelData6.Name = "_labelData6";
         // 
         // _labelData5
         // 
         this._labelData5.FixedSize = false;
         resources.ApplyResources(this._labelData5, "_labelData5");
         this._labelData5.Name = "_labelData5";
         // 
         // _checkBoxTakeOverDrawingTexts
         // 
         this._checkBoxTakeOverDrawingTexts.BackColor = System.Drawing.Color.Transparent;
         resources.ApplyResources(this._checkBoxTakeOverDrawingTexts, "_checkBoxTakeOverDrawingTexts");
         this._checkBoxTakeOverDrawingTexts.Marked = false;
         this._checkBoxTakeOverDrawingTexts.Name = "_checkBoxTakeOverDrawingTexts";
         this._checkBoxTakeOverDrawingTexts.UseVisualStyleBackColor = false;
         // 
         // _labelWorkSpace
         // 
         this._labelWorkSpace.BackColor = System.Drawing.Color.Transparent;
         this._labelWorkSpace.FixedSize = false;
         resources.ApplyResources(this._labelWorkSpace, "_labelWorkSpace");
         this._labelWorkSpace.Name = "_labelWorkSpace";
         // 
         // _groupBoxMaterialData
         // 
         this._groupBoxMaterialData.BackColor = System.Drawing.Color.Transparent;
         this._groupBoxMaterialData.BoxedContainer = false;
         this._groupBoxMaterialData.Controls.Add(this._comboBoxData4);
         this._groupBoxMaterialData.Controls.Add(this._comboBoxData1);
         this._groupBoxMaterialData.Controls.Add(this._comboBoxData3);
         this._groupBoxMaterialData.Controls.Add(this._comboBoxData2);
         this._groupBoxMaterialData.Controls.Add(this._buttonConcreteCover);
         this._groupBoxMaterialData.Controls.Add(this._buttonConcreteGrade);
         this._groupBoxMaterialData.Controls.Add(this._labelData4);
         this._groupBoxMaterialData.Controls.Add(this._labelData1);
         this._groupBoxMaterialData.Controls.Add(this._labelData3);
         this._groupBoxMaterialData.Controls.Add(this._labelData2);
         resources.ApplyResources(this._groupBoxMaterialData, "_groupBoxMaterialData");
         this._groupBoxMaterialData.Marked = false;
         this._groupBoxMaterialData.Name = "_groupBoxMaterialData";
         this._groupBoxMaterialData.TabStop = false;
         // 
         // _comboBoxData4
         // 
         this._comboBoxData4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxData4.DropDownWidth = 152;
         this._comboBoxData4.FormattingEnabled = true;
         resources.ApplyResources(this._comboBoxData4, "_comboBoxData4");
         this._comboBoxData4.Name = "_comboBoxData4";
         this._comboBoxData4.TextForNegativeIndex = null;
         this._comboBoxData4.UseTextForNegativeIndex = false;
         // 
         // _comboBoxData1
         // 
         this._comboBoxData1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxData1.DropDownWidth = 152;
         this._comboBoxData1.FormattingEnabled = true;
         resources.ApplyResources(this._comboBoxData1, "_comboBoxData1");
         this._comboBoxData1.Name = "_comboBoxData1";
         this._comboBoxData1.TextForNegativeIndex = null;
         this._comboBoxData1.UseTextForNegativeIndex = false;
         // 
         // _comboBoxData3
         // 
         this._comboBoxData3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxData3.DropDownWidth = 152;
         this._comboBoxData3.FormattingEnabled = true;
         resources.ApplyResources(this._comboBoxData3, "_comboBoxData3");
         this._comboBoxData3.Name = "_comboBoxData3";
         this._comboBoxData3.TextForNegativeIndex = null;
         this._comboBoxData3.UseTextForNegativeIndex = false;
         // 
         // _comboBoxData2
         // 
         this._comboBoxData2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxData2.DropDownWidth = 152;
         this._comboBoxData2.FormattingEnabled = true;
         resources.ApplyResources(this._comboBoxData2, "_comboBoxData2");
         this._comboBoxData2.Name = "_comboBoxData2";
         this._comboBoxData2.TextForNegativeIndex = null;
         this._comboBoxData2.UseTextForNegativeIndex = false;
         // 
         // _buttonConcreteCover
         // 
         this._buttonConcreteCover.Icon = ((Fensarex.Imagery.IconId12X12)(396));
         resources.ApplyResources(this._buttonConcreteCover, "_buttonConcreteCover");
         this._buttonConcreteCover.Marked = false;
         this._buttonConcreteCover.Name = "_buttonConcreteCover";
         this._buttonConcreteCover.UseVisualStyleBackColor = true;
         this._buttonConcreteCover.Click += new System.EventHandler(this._buttonConcreteCover_Click);
         // 
         // _buttonConcreteGrade
         // 
         this._buttonConcreteGrade.Icon = ((Fensarex.Imagery.IconId12X12)(396));
         resources.ApplyResources(this._buttonConcreteGrade, "_buttonConcreteGrade");
         this._buttonConcreteGrade.Marked = false;
         this._buttonConcreteGrade.Name = "_buttonConcreteGrade";
         this._buttonConcreteGrade.UseVisualStyleBackColor = true;
         this._buttonConcreteGrade.Click += new System.EventHandler(this._buttonConcreteGrade_Click);
         // 
         // _labelData4
         // 
         this._labelData4.FixedSize = false;
         resources.ApplyResources(this._labelData4, "_labelData4");
         this._labelData4.Name = "_labelData4";
         // 
         // _labelData1
         // 
         this._labelData1.FixedSize = false;
         resources.ApplyResources(this._labelData1, "_labelData1");
         this._labelData1.Name = "_labelData1";
         // 
         // _labelData3
         // 
         this._labelData3.FixedSize = false;
         resources.ApplyResources(this._labelData3, "_labelData3");
         this._labelData3.Name = "_labelData3";
         // 
         // _labelData2
         // 
         this._labelData2.FixedSize = false;
         resources.ApplyResources(this._labelData2, "_labelData2");
         this._labelData2.Name = "_labelData2";
         // 
         // _groupBoxDrawingData
         // 
         resources.ApplyResources(this._groupBoxDrawingData, "_groupBoxDrawingData");
         this._groupBoxDrawingData.BackColor = System.Drawing.Color.Transparent;
         this._groupBoxDrawingData.BoxedContainer = false;
         this._groupBoxDrawingData.Controls.Add(this._comboBoxStatus);
         this._groupBoxDrawingData.Controls.Add(this._labelStatus);
         this._groupBoxDrawingData.Controls.Add(this._labelAsbNumber);
         this._groupBoxDrawingData.Controls.Add(this._comboBoxAsbNumber2);
         this._groupBoxDrawingData.Controls.Add(this._comboBoxAsbNumber1);
         this._groupBoxDrawingData.Controls.Add(this._buttonIndex2);
         this._groupBoxDrawingData.Controls.Add(this._buttonIndex1);
         this._groupBoxDrawingData.Controls.Add(this._buttonSigned);
         this._groupBoxDrawingData.Controls.Add(this._comboBoxSigned);
         this._groupBoxDrawingData.Controls.Add(this._labelSigned);
         this._groupBoxDrawingData.Controls.Add(this._textBoxName);
         this._groupBoxDrawingData.Controls.Add(this._comboBoxIndex2);
         this._groupBoxDrawingData.Controls.Add(this._comboBoxIndex1);
         this._groupBoxDrawingData.Controls.Add(this._comboBoxDrawing2);
         this._groupBoxDrawingData.Controls.Add(this._comboBoxDrawing1);
         this._groupBoxDrawingData.Controls.Add(this._comboBoxOrderNumber);
         this._groupBoxDrawingData.Controls.Add(this._comboBoxBuildSection);
         this._groupBoxDrawingData.Controls.Add(this._comboBoxAxis);
         this._groupBoxDrawingData.Controls.Add(this._comboBoxProject3);
         this._groupBoxDrawingData.Controls.Add(this._comboBoxProject2);
         this._groupBoxDrawingData.Controls.Add(this._comboBoxProject);
         this._groupBoxDrawingData.Controls.Add(this._comboBoxClient3);
         this._groupBoxDrawingData.Controls.Add(this._comboBoxClient2);
         this._groupBoxDrawingData.Controls.Add(this._comboBoxClient);
         this._groupBoxDrawingData.Controls.Add(this._comboBoxFax);
         this._groupBoxDrawingData.Controls.Add(this._comboBoxTelephone);
         this._groupBoxDrawingData.Controls.Add(this._comboBoxEMail);
         this._groupBoxDrawingData.Controls.Add(this._comboBoxAuthor);
         this._groupBoxDrawingData.Controls.Add(this._labelFax);
         this._groupBoxDrawingData.Controls.Add(this._labelTelephone);
         this._groupBoxDrawingData.Controls.Add(this._labelEMail);
         this._groupBoxDrawingData.Controls.Add(this._labelProcessor);
         this._groupBoxDrawingData.Controls.Add(this._comboBoxContent);
         this._groupBoxDrawingData.Controls.Add(this._labelDate);
         this._groupBoxDrawingData.Controls.Add(this._textBoxDate);
         this._groupBoxDrawingData.Controls.Add(this._labelOrderNumber);
         this._groupBoxDrawingData.Controls.Add(this._labelBuildSection);
         this._groupBoxDrawingData.Controls.Add(this._labelAxis);
         this._groupBoxDrawingData.Controls.Add(this._labelProject);
         this._groupBoxDrawingData.Controls.Add(this._labelClient);
         this._groupBoxDrawingData.Controls.Add(this._labelIndex2);
         this._groupBoxDrawingData.Controls.Add(this._labelDrawing2);
         this._groupBoxDrawingData.Controls.Add(this._labelIndex1);
         this._groupBoxDrawingData.Controls.Add(this._labelDrawing1);
         this._groupBoxDrawingData.Controls.Add(this._labelContent);
         this._groupBoxDrawingData.Controls.Add(this._labelName);
         this._groupBoxDrawingData.Marked = false;
         this._groupBoxDrawingData.Name = "_groupBoxDrawingData";
         this._groupBoxDrawingData.TabStop = false;
         // 
         // _comboBoxStatus
         // 
         this._comboBoxStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxStatus.DropDownWidth = 152;
         this._comboBoxStatus.FormattingEnabled = true;
         this._comboBoxStatus.Items.AddRange(new object[] {
            resources.GetString("_comboBoxStatus.Items"),
            resources.GetString("_comboBoxStatus.Items1"),
            resources.GetString("_comboBoxStatus.Items2"),
            resources.GetString("_comboBoxStatus.Items3"),
            resources.GetString("_comboBoxStatus.Items4"),
            resources.GetString("_comboBoxStatus.Items5"),
            resources.GetString("_comboBoxStatus.Items6"),
            resources.GetString("_comboBoxStatus.Items7"),
            resources.GetString("_comboBoxStatus.Items8"),
            resources.GetString("_comboBoxStatus.Items9"),
            resources.GetString("_comboBoxStatus.Items10"),
            resources.GetString("_comboBoxStatus.Items11"),
            resources.GetString("_comboBoxStatus.Items12"),
            resources.GetString("_comboBoxStatus.Items13")});
         resources.ApplyResources(this._comboBoxStatus, "_comboBoxStatus");
         this._comboBoxStatus.Name = "_comboBoxStatus";
         this._comboBoxStatus.TextForNegativeIndex = null;
         this._comboBoxStatus.UseTextForNegativeIndex = false;
         // 
         // _labelStatus
         // 
         this._labelStatus.FixedSize = false;
         resources.ApplyResources(this._labelStatus, "_labelStatus");
         this._labelStatus.Name = "_labelStatus";
         // 
         // _labelAsbNumber
         // 
         this._labelAsbNumber.FixedSize = false;
         resources.ApplyResources(this._labelAsbNumber, "_labelAsbNumber");
         this._labelAsbNumber.Name = "_labelAsbNumber";
         // 
         // _comboBoxAsbNumber2
         // 
         this._comboBoxAsbNumber2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxAsbNumber2.FormattingEnabled = true;
         resources.ApplyResources(this._comboBoxAsbNumber2, "_comboBoxAsbNumber2");
         this._comboBoxAsbNumber2.Name = "_comboBoxAsbNumber2";
         this._comboBoxAsbNumber2.TextForNegativeIndex = null;
         this._comboBoxAsbNumber2.UseTextForNegativeIndex = false;
         // 
         // _comboBoxAsbNumber1
         // 
         this._comboBoxAsbNumber1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxAsbNumber1.FormattingEnabled = true;
         resources.ApplyResources(this._comboBoxAsbNumber1, "_comboBoxAsbNumber1");
         this._comboBoxAsbNumber1.Name = "_comboBoxAsbNumber1";
         this._comboBoxAsbNumber1.TextForNegativeIndex = null;
         this._comboBoxAsbNumber1.UseTextForNegativeIndex = false;
         // 
         // _buttonIndex2
         // 
         this._buttonIndex2.Icon = ((Fensarex.Imagery.IconId12X12)(396));
         resources.ApplyResources(this._buttonIndex2, "_buttonIndex2");
         this._buttonIndex2.Marked = false;
         this._buttonIndex2.Name = "_buttonIndex2";
         this._buttonIndex2.UseVisualStyleBackColor = true;
         this._buttonIndex2.Click += new System.EventHandler(this._buttonIndex2_Click);
         // 
         // _buttonIndex1
         // 
         this._buttonIndex1.Icon = ((Fensarex.Imagery.IconId12X12)(396));
         resources.ApplyResources(this._buttonIndex1, "_buttonIndex1");
         this._buttonIndex1.Marked = false;
         this._buttonIndex1.Name = "_buttonIndex1";
         this._buttonIndex1.UseVisualStyleBackColor = true;
         this._buttonIndex1.Click += new System.EventHandler(this._buttonIndex1_Click);
         // 
         // _buttonSigned
         // 
         this._buttonSigned.Icon = ((Fensarex.Imagery.IconId12X12)(127));
         resources.ApplyResources(this._buttonSigned, "_buttonSigned");
         this._buttonSigned.Marked = false;
         this._buttonSigned.Name = "_buttonSigned";
         this._buttonSigned.UseVisualStyleBackColor = true;
         this._buttonSigned.Click += new System.EventHandler(this._buttonSigned_Click);
         // 
         // _comboBoxSigned
         // 
         this._comboBoxSigned.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxSigned.DropDownWidth = 152;
         this._comboBoxSigned.FormattingEnabled = true;
         resources.ApplyResources(this._comboBoxSigned, "_comboBoxSigned");
         this._comboBoxSigned.Name = "_comboBoxSigned";
         this._comboBoxSigned.TextForNegativeIndex = null;
         this._comboBoxSigned.UseTextForNegativeIndex = false;
         // 
         // _labelSigned
         // 
         this._labelSigned.FixedSize = false;
         resources.ApplyResources(this._labelSigned, "_labelSigned");
         this._labelSigned.Name = "_labelSigned";
         // 
         // _textBoxName
         // 
         this._textBoxName.AcceptsReturn = true;
         this._textBoxName.AcceptsTab = true;
         this._textBoxName.HideToolTip = false;
         resources.ApplyResources(this._textBoxName, "_textBoxName");
         this._textBoxName.Marked = false;
         this._textBoxName.Name = "_textBoxName";
         this._textBoxName.ReadOnly = true;
         // 
         // _comboBoxIndex2
         // 
         this._comboBoxIndex2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxIndex2.DropDownWidth = 152;
         resources.ApplyResources(this._comboBoxIndex2, "_comboBoxIndex2");
         this._comboBoxIndex2.FormattingEnabled = true;
         this._comboBoxIndex2.Name = "_comboBoxIndex2";
         this._comboBoxIndex2.TextForNegativeIndex = null;
         this._comboBoxIndex2.UseTextForNegativeIndex = false;
         // 
         // _comboBoxIndex1
         // 
         this._comboBoxIndex1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxIndex1.DropDownWidth = 152;
         resources.ApplyResources(this._comboBoxIndex1, "_comboBoxIndex1");
         this._comboBoxIndex1.FormattingEnabled = true;
         this._comboBoxIndex1.Name = "_comboBoxIndex1";
         this._comboBoxIndex1.TextForNegativeIndex = null;
         this._comboBoxIndex1.UseTextForNegativeIndex = false;
         // 
         // _comboBoxDrawing2
         // 
         this._comboBoxDrawing2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxDrawing2.DropDownWidth = 152;
         this._comboBoxDrawing2.FormattingEnabled = true;
         resources.ApplyResources(this._comboBoxDrawing2, "_comboBoxDrawing2");
         this._comboBoxDrawing2.Name = "_comboBoxDrawing2";
         this._comboBoxDrawing2.TextForNegativeIndex = null;
         this._comboBoxDrawing2.UseTextForNegativeIndex = false;
         // 
         // _comboBoxDrawing1
         // 
         this._comboBoxDrawing1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxDrawing1.DropDownWidth = 152;
         this._comboBoxDrawing1.FormattingEnabled = true;
         resources.ApplyResources(this._comboBoxDrawing1, "_comboBoxDrawing1");
         this._comboBoxDrawing1.Name = "_comboBoxDrawing1";
         this._comboBoxDrawing1.TextForNegativeIndex = null;
         this._comboBoxDrawing1.UseTextForNegativeIndex = false;
         // 
         // _comboBoxOrderNumber
         // 
         this._comboBoxOrderNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxOrderNumber.DropDownWidth = 152;
         this._comboBoxOrderNumber.FormattingEnabled = true;
         resources.ApplyResources(this._comboBoxOrderNumber, "_comboBoxOrderNumber");
         this._comboBoxOrderNumber.Name = "_comboBoxOrderNumber";
         this._comboBoxOrderNumber.TextForNegativeIndex = null;
         this._comboBoxOrderNumber.UseTextForNegativeIndex = false;
         // 
         // _comboBoxBuildSection
         // 
         this._comboBoxBuildSection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxBuildSection.DropDownWidth = 152;
         this._comboBoxBuildSection.FormattingEnabled = true;
         resources.ApplyResources(this._comboBoxBuildSection, "_comboBoxBuildSection");
         this._comboBoxBuildSection.Name = "_comboBoxBuildSection";
         this._comboBoxBuildSection.TextForNegativeIndex = null;
         this._comboBoxBuildSection.UseTextForNegativeIndex = false;
         // 
         // _comboBoxAxis
         // 
         this._comboBoxAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxAxis.DropDownWidth = 152;
         this._comboBoxAxis.FormattingEnabled = true;
         resources.ApplyResources(this._comboBoxAxis, "_comboBoxAxis");
         this._comboBoxAxis.Name = "_comboBoxAxis";
         this._comboBoxAxis.TextForNegativeIndex = null;
         this._comboBoxAxis.UseTextForNegativeIndex = false;
         // 
         // _comboBoxProject3
         // 
         this._comboBoxProject3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxProject3.DropDownWidth = 152;
         this._comboBoxProject3.FormattingEnabled = true;
         resources.ApplyResources(this._comboBoxProject3, "_comboBoxProject3");
         this._comboBoxProject3.Name = "_comboBoxProject3";
         this._comboBoxProject3.TextForNegativeIndex = null;
         this._comboBoxProject3.UseTextForNegativeIndex = false;
         // 
         // _comboBoxProject2
         // 
         this._comboBoxProject2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxProject2.DropDownWidth = 152;
         this._comboBoxProject2.FormattingEnabled = true;
         resources.ApplyResources(this._comboBoxProject2, "_comboBoxProject2");
         this._comboBoxProject2.Name = "_comboBoxProject2";
         this._comboBoxProject2.TextForNegativeIndex = null;
         this._comboBoxProject2.UseTextForNegativeIndex = false;
         // 
         // _comboBoxProject
         // 
         this._comboBoxProject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxProject.DropDownWidth = 152;
         this._comboBoxProject.FormattingEnabled = true;
         resources.ApplyResources(this._comboBoxProject, "_comboBoxProject");
         this._comboBoxProject.Name = "_comboBoxProject";
         this._comboBoxProject.TextForNegativeIndex = null;
         this._comboBoxProject.UseTextForNegativeIndex = false;
         // 
         // _comboBoxClient3
         // 
         this._comboBoxClient3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxClient3.DropDownWidth = 152;
         this._comboBoxClient3.FormattingEnabled = true;
         resources.ApplyResources(this._comboBoxClient3, "_comboBoxClient3");
         this._comboBoxClient3.Name = "_comboBoxClient3";
         this._comboBoxClient3.TextForNegativeIndex = null;
         this._comboBoxClient3.UseTextForNegativeIndex = false;
         // 
         // _comboBoxClient2
         // 
         this._comboBoxClient2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxClient2.DropDownWidth = 152;
         this._comboBoxClient2.FormattingEnabled = true;
         resources.ApplyResources(this._comboBoxClient2, "_comboBoxClient2");
         this._comboBoxClient2.Name = "_comboBoxClient2";
         this._comboBoxClient2.TextForNegativeIndex = null;
         this._comboBoxClient2.UseTextForNegativeIndex = false;
         // 
         // _comboBoxClient
         // 
         this._comboBoxClient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxClient.DropDownWidth = 152;
         this._comboBoxClient.FormattingEnabled = true;
         resources.ApplyResources(this._comboBoxClient, "_comboBoxClient");
         this._comboBoxClient.Name = "_comboBoxClient";
         this._comboBoxClient.TextForNegativeIndex = null;
         this._comboBoxClient.UseTextForNegativeIndex = false;
         // 
         // _comboBoxFax
         // 
         this._comboBoxFax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxFax.DropDownWidth = 152;
         this._comboBoxFax.FormattingEnabled = true;
         resources.ApplyResources(this._comboBoxFax, "_comboBoxFax");
         this._comboBoxFax.Name = "_comboBoxFax";
         this._comboBoxFax.TextForNegativeIndex = null;
         this._comboBoxFax.UseTextForNegativeIndex = false;
         // 
         // _comboBoxTelephone
         // 
         this._comboBoxTelephone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxTelephone.DropDownWidth = 152;
         this._comboBoxTelephone.FormattingEnabled = true;
         resources.ApplyResources(this._comboBoxTelephone, "_comboBoxTelephone");
         this._comboBoxTelephone.Name = "_comboBoxTelephone";
         this._comboBoxTelephone.TextForNegativeIndex = null;
         this._comboBoxTelephone.UseTextForNegativeIndex = false;
         // 
         // _comboBoxEMail
         // 
         this._comboBoxEMail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxEMail.DropDownWidth = 152;
         this._comboBoxEMail.FormattingEnabled = true;
         resources.ApplyResources(this._comboBoxEMail, "_comboBoxEMail");
         this._comboBoxEMail.Name = "_comboBoxEMail";
         this._comboBoxEMail.TextForNegativeIndex = null;
         this._comboBoxEMail.UseTextForNegativeIndex = false;
         // 
         // _comboBoxAuthor
         // 
         this._comboBoxAuthor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxAuthor.DropDownWidth = 152;
         this._comboBoxAuthor.FormattingEnabled = true;
         resources.ApplyResources(this._comboBoxAuthor, "_comboBoxAuthor");
         this._comboBoxAuthor.Name = "_comboBoxAuthor";
         this._comboBoxAuthor.TextForNegativeIndex = null;
         this._comboBoxAuthor.UseTextForNegativeIndex = false;
         // 
         // _labelFax
         // 
         this._labelFax.FixedSize = false;
         resources.ApplyResources(this._labelFax, "_labelFax");
         this._labelFax.Name = "_labelFax";
         // 
         // _labelTelephone
         // 
         this._labelTelephone.FixedSize = false;
         resources.ApplyResources(this._labelTelephone, "_labelTelephone");
         this._labelTelephone.Name = "_labelTelephone";
         // 
         // _labelEMail
         // 
         this._labelEMail.FixedSize = false;
         resources.ApplyResources(this._labelEMail, "_labelEMail");
         this._labelEMail.Name = "_labelEMail";
         // 
         // _labelProcessor
         // 
         this._labelProcessor.FixedSize = false;
         resources.ApplyResources(this._labelProcessor, "_labelProcessor");
         this._labelProcessor.Name = "_labelProcessor";
         // 
         // _comboBoxContent
         // 
         this._comboBoxContent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxContent.DropDownWidth = 152;
         this._comboBoxContent.FormattingEnabled = true;
         resources.ApplyResources(this._comboBoxContent, "_comboBoxContent");
         this._comboBoxContent.Name = "_comboBoxContent";
         this._comboBoxContent.TextForNegativeIndex = null;
         this._comboBoxContent.UseTextForNegativeIndex = false;
         // 
         // _labelDate
         // 
         this._labelDate.FixedSize = false;
         resources.ApplyResources(this._labelDate, "_labelDate");
         this._labelDate.Name = "_labelDate";
         // 
         // _textBoxDate
         // 
         this._textBoxDate.AcceptsReturn = true;
         this._textBoxDate.AcceptsTab = true;
         this._textBoxDate.HideToolTip = false;
         resources.ApplyResources(this._textBoxDate, "_textBoxDate");
         this._textBoxDate.Marked = false;
         this._textBoxDate.Name = "_textBoxDate";
         this._textBoxDate.ReadOnly = true;
         // 
         // _labelOrderNumber
         // 
         this._labelOrderNumber.FixedSize = false;
         resources.ApplyResources(this._labelOrderNumber, "_labelOrderNumber");
         this._labelOrderNumber.Name = "_labelOrderNumber";
         // 
         // _labelBuildSection
         // 
         this._labelBuildSection.FixedSize = false;
         resources.ApplyResources(this._labelBuildSection, "_labelBuildSection");
         this._labelBuildSection.Name = "_labelBuildSection";
         // 
         // _labelAxis
         // 
         this._labelAxis.FixedSize = false;
         resources.ApplyResources(this._labelAxis, "_labelAxis");
         this._labelAxis.Name = "_labelAxis";
         // 
         // _labelProject
         // 
         this._labelProject.FixedSize = false;
         resources.ApplyResources(this._labelProject, "_labelProject");
         this._labelProject.Name = "_labelProject";
         // 
         // _labelClient
         // 
         this._labelClient.FixedSize = false;
         resources.ApplyResources(this._labelClient, "_labelClient");
         this._labelClient.Name = "_labelClient";
         // 
         // _labelIndex2
         // 
         this._labelIndex2.FixedSize = false;
         resources.ApplyResources(this._labelIndex2, "_labelIndex2");
         this._labelIndex2.Name = "_labelIndex2";
         // 
         // _labelDrawing2
         // 
         this._labelDrawing2.FixedSize = false;
         resources.ApplyResources(this._labelDrawing2, "_labelDrawing2");
         this._labelDrawing2.Name = "_labelDrawing2";
         // 
         // _labelIndex1
         // 
         this._labelIndex1.FixedSize = false;
         resources.ApplyResources(this._labelIndex1, "_labelIndex1");
         this._labelIndex1.Name = "_labelIndex1";
         // 
         // _labelDrawing1
         // 
         this._labelDrawing1.FixedSize = false;
         resources.ApplyResources(this._labelDrawing1, "_labelDrawing1");
         this._labelDrawing1.Name = "_labelDrawing1";
         // 
         // _labelContent
         // 
         this._labelContent.FixedSize = false;
         resources.ApplyResources(this._labelContent, "_labelContent");
         this._labelContent.Name = "_labelContent";
         // 
         // _labelName
         // 
         this._labelName.FixedSize = false;
         resources.ApplyResources(this._labelName, "_labelName");
         this._labelName.Name = "_labelName";
         // 
         // _comboBoxFreeText1
         // 
         resources.ApplyResources(this._comboBoxFreeText1, "_comboBoxFreeText1");
         this._comboBoxFreeText1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxFreeText1.FormattingEnabled = true;
         this._comboBoxFreeText1.Name = "_comboBoxFreeText1";
         this._comboBoxFreeText1.TextForNegativeIndex = null;
         this._comboBoxFreeText1.UseTextForNegativeIndex = false;
         // 
         // _comboBoxFreeText2
         // 
         resources.ApplyResources(this._comboBoxFreeText2, "_comboBoxFreeText2");
         this._comboBoxFreeText2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxFreeText2.FormattingEnabled = true;
         this._comboBoxFreeText2.Name = "_comboBoxFreeText2";
         this._comboBoxFreeText2.TextForNegativeIndex = null;
         this._comboBoxFreeText2.UseTextForNegativeIndex = false;
         // 
         // _comboBoxFreeText3
         // 
         resources.ApplyResources(this._comboBoxFreeText3, "_comboBoxFreeText3");
         this._comboBoxFreeText3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxFreeText3.FormattingEnabled = true;
         this._comboBoxFreeText3.Name = "_comboBoxFreeText3";
         this._comboBoxFreeText3.TextForNegativeIndex = null;
         this._comboBoxFreeText3.UseTextForNegativeIndex = false;
         // 
         // _comboBoxFreeText4
         // 
         resources.ApplyResources(this._comboBoxFreeText4, "_comboBoxFreeText4");
         this._comboBoxFreeText4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxFreeText4.FormattingEnabled = true;
         this._comboBoxFreeText4.Name = "_comboBoxFreeText4";
         this._comboBoxFreeText4.TextForNegativeIndex = null;
         this._comboBoxFreeText4.UseTextForNegativeIndex = false;
         // 
         // _labelFreeText1
         // 
         this._labelFreeText1.FixedSize = false;
         resources.ApplyResources(this._labelFreeText1, "_labelFreeText1");
         this._labelFreeText1.Name = "_labelFreeText1";
         // 
         // _labelFreeText2
         // 
         this._labelFreeText2.FixedSize = false;
         resources.ApplyResources(this._labelFreeText2, "_labelFreeText2");
         this._labelFreeText2.Name = "_labelFreeText2";
         // 
         // _labelFreeText3
         // 
         this._labelFreeText3.FixedSize = false;
         resources.ApplyResources(this._labelFreeText3, "_labelFreeText3");
         this._labelFreeText3.Name = "_labelFreeText3";
         // 
         // _labelFreeText4
         // 
         this._labelFreeText4.FixedSize = false;
         resources.ApplyResources(this._labelFreeText4, "_labelFreeText4");
         this._labelFreeText4.Name = "_labelFreeText4";
         // 
         // _buttonChangeWorkSpace
         // 
         resources.ApplyResources(this._buttonChangeWorkSpace, "_buttonChangeWorkSpace");
         this._buttonChangeWorkSpace.Icon = ((Fensarex.Imagery.IconId12X12)(396));
         this._buttonChangeWorkSpace.Marked = false;
         this._buttonChangeWorkSpace.Name = "_buttonChangeWorkSpace";
         this._buttonChangeWorkSpace.UseVisualStyleBackColor = true;
         this._buttonChangeWorkSpace.Click += new System.EventHandler(this._buttonChangeWorkSpace_Click);
         // 
         // _buttonPpsDialog
         // 
         resources.ApplyResources(this._buttonPpsDialog, "_buttonPpsDialog");
         this._buttonPpsDialog.Icon = ((Fensarex.Imagery.IconId20X20)(875));
         this._buttonPpsDialog.Marked = false;
         this._buttonPpsDialog.Name = "_buttonPpsDialog";
         this._buttonPpsDialog.UseVisualStyleBackColor = true;
         this._buttonPpsDialog.Click += new System.EventHandler(this._buttonPpsDialog_Click);
         // 
         // _buttonAdditionalData
         // 
         resources.ApplyResources(this._buttonAdditionalData, "_buttonAdditionalData");
         this._buttonAdditionalData.Icon = ((Fensarex.Imagery.IconId20X20)(29));
         this._buttonAdditionalData.Marked = false;
         this._buttonAdditionalData.Name = "_buttonAdditionalData";
         this._buttonAdditionalData.UseVisualStyleBackColor = true;
         this._buttonAdditionalData.Click += new System.EventHandler(this._buttonAdditionalData_Click);
         // 
         // _buttonSaveAs
         // 
         this._buttonSaveAs.Icon = ((Fensarex.Imagery.IconId20X20)(1154));
         resources.ApplyResources(this._buttonSaveAs, "_buttonSaveAs");
         this._buttonSaveAs.Marked = false;
         this._buttonSaveAs.Name = "_buttonSaveAs";
         this._buttonSaveAs.UseVisualStyleBackColor = true;
         this._buttonSaveAs.Click += new System.EventHandler(this._buttonSaveAs_Click);
         // 
         // _buttonSave
         // 
         this._buttonSave.Icon = ((Fensarex.Imagery.IconId20X20)(1153));
         resources.ApplyResources(this._buttonSave, "_buttonSave");
         this._buttonSave.Marked = false;
         this._buttonSave.Name = "_buttonSave";
         this._buttonSave.UseVisualStyleBackColor = true;
         this._buttonSave.Click += new System.EventHandler(this._buttonSave_Click);
         // 
         // _buttonOpenAdminDlg
         // 
         resources.ApplyResources(this._buttonOpenAdminDlg, "_buttonOpenAdminDlg");
         this._buttonOpenAdminDlg.Icon = ((Fensarex.Imagery.IconId20X20)(839));
         this._buttonOpenAdminDlg.Marked = false;
         this._buttonOpenAdminDlg.Name = "_buttonOpenAdminDlg";
         this._buttonOpenAdminDlg.UseVisualStyleBackColor = true;
         this._buttonOpenAdminDlg.Click += new System.EventHandler(this._buttonOpenAdminDlg_Click);
         // 
         // _buttonOpen
         // 
         resources.ApplyResources(this._buttonOpen, "_buttonOpen");
         this._buttonOpen.Icon = ((Fensarex.Imagery.IconId20X20)(844));
         this._buttonOpen.Marked = false;
         this._buttonOpen.Name = "_buttonOpen";
         this._buttonOpen.UseVisualStyleBackColor = true;
         this._buttonOpen.Click += new System.EventHandler(this._buttonOpen_Click);
         // 
         // _buttonNew
         // 
         this._buttonNew.Icon = ((Fensarex.Imagery.IconId20X20)(821));
         resources.ApplyResources(this._buttonNew, "_buttonNew");
         this._buttonNew.Marked = false;
         this._buttonNew.Name = "_buttonNew";
         this._buttonNew.UseVisualStyleBackColor = true;
         this._buttonNew.Click += new System.EventHandler(this._buttonNew_Click);
         // 
         // _mainPanel
         // 
         resources.ApplyResources(this._mainPanel, "_mainPanel");
         this._mainPanel.BackColor = System.Drawing.Color.Transparent;
         this._mainPanel.Controls.Add(this._buttonOpenAdminDlgLocked);
         this._mainPanel.Controls.Add(this._checkBoxButtonTakeOverDrawingData);
         this._mainPanel.Controls.Add(this._checkBoxButtonDrawingType);
         this._mainPanel.Controls.Add(this._checkBoxButtonSaveModelReference);
         this._mainPanel.Controls.Add(this._checkBoxButtonEditorMode);
         this._mainPanel.Controls.Add(this._buttonSettings);
         this._mainPanel.Controls.Add(this._buttonOpenDrawingData);
         this._mainPanel.Controls.Add(this._buttonSaveDrawingData);
         this._mainPanel.Controls.Add(this._groupBoxFreeTexts);
         this._mainPanel.Controls.Add(this._buttonNewFromLib);
         this._mainPanel.Controls.Add(this._buttonLoadSession);
         this._mainPanel.Controls.Add(this._buttonChangeWorkSpace);
         this._mainPanel.Controls.Add(this._buttonPpsDialog);
         this._mainPanel.Controls.Add(this._buttonAdditionalData);
         this._mainPanel.Controls.Add(this._buttonSaveAs);
         this._mainPanel.Controls.Add(this._buttonSave);
         this._mainPanel.Controls.Add(this._buttonOpenAdminDlg);
         this._mainPanel.Controls.Add(this._buttonOpen);
         this._mainPanel.Controls.Add(this._buttonNew);
         this._mainPanel.Controls.Add(this._groupBoxDimensions);
         this._mainPanel.Controls.Add(this._textBoxWorkSpace);
         this._mainPanel.Controls.Add(this._groupBoxGeneralData);
         this._mainPanel.Controls.Add(this._checkBoxTakeOverDrawingTexts);
         this._mainPanel.Controls.Add(this._labelWorkSpace);
         this._mainPanel.Controls.Add(this._groupBoxMaterialData);
         this._mainPanel.Controls.Add(this._groupBoxDrawingData);
         this._mainPanel.Name = "_mainPanel";
         // 
         // _buttonOpenAdminDlgLocked
         // 
         this._buttonOpenAdminDlgLocked.Icon = ((Fensarex.Imagery.IconId20X20)(840));
         resources.ApplyResources(this._buttonOpenAdminDlgLocked, "_buttonOpenAdminDlgLocked");
         this._buttonOpenAdminDlgLocked.Marked = false;
         this._buttonOpenAdminDlgLocked.Name = "_buttonOpenAdminDlgLocked";
         this._buttonOpenAdminDlgLocked.UseVisualStyleBackColor = true;
         this._buttonOpenAdminDlgLocked.Click += new System.EventHandler(this._buttonOpenAdminDlgLocked_Click);
         // 
         // _checkBoxButtonTakeOverDrawingData
         // 
         resources.ApplyResources(this._checkBoxButtonTakeOverDrawingData, "_checkBoxButtonTakeOverDrawingData");
         this._checkBoxButtonTakeOverDrawingData.BackColor = System.Drawing.Color.Transparent;
         this._checkBoxButtonTakeOverDrawingData.Name = "_checkBoxButtonTakeOverDrawingData";
         this._checkBoxButtonTakeOverDrawingData.UseVisualStyleBackColor = true;
         this._checkBoxButtonTakeOverDrawingData.CheckedChanged += new System.EventHandler(this._checkBoxButtonTakeOverDrawingData_CheckedChanged);
         // 
         // _checkBoxButtonDrawingType
         // 
         resources.ApplyResources(this._checkBoxButtonDrawingType, "_checkBoxButtonDrawingType");
         this._checkBoxButtonDrawingType.BackColor = System.Drawing.Color.Transparent;
         this._checkBoxButtonDrawingType.Name = "_checkBoxButtonDrawingType";
         this._checkBoxButtonDrawingType.UseVisualStyleBackColor = true;
         this._checkBoxButtonDrawingType.CheckedChanged += new System.EventHandler(this._checkBoxButtonDrawingType_CheckedChanged);
         // 
         // _checkBoxButtonSaveModelReference
         // 
         resources.ApplyResources(this._checkBoxButtonSaveModelReference, "_checkBoxButtonSaveModelReference");
         this._checkBoxButtonSaveModelReference.BackColor = System.Drawing.Color.Transparent;
         this._checkBoxButtonSaveModelReference.Name = "_checkBoxButtonSaveModelReference";
         this._checkBoxButtonSaveModelReference.UseVisualStyleBackColor = true;
         this._checkBoxButtonSaveModelReference.CheckedChanged += new System.EventHandler(this._checkBoxButtonSaveModelReference_CheckedChanged);
         // 
         // _checkBoxButtonEditorMode
         // 
         resources.ApplyResources(this._checkBoxButtonEditorMode, "_checkBoxButtonEditorMode");
         this._checkBoxButtonEditorMode.BackColor = System.Drawing.Color.Transparent;
         this._checkBoxButtonEditorMode.Name = "_checkBoxButtonEditorMode";
         this._checkBoxButtonEditorMode.UseVisualStyleBackColor = true;
         this._checkBoxButtonEditorMode.CheckedChanged += new System.EventHandler(this._checkBoxButtonEditorMode_CheckedChanged);
         // 
         // _buttonSettings
         // 
         this._buttonSettings.Icon = ((Fensarex.Imagery.IconId20X20)(1216));
         resources.ApplyResources(this._buttonSettings, "_buttonSettings");
         this._buttonSettings.Marked = false;
         this._buttonSettings.Name = "_buttonSettings";
         this._buttonSettings.UseVisualStyleBackColor = true;
         this._buttonSettings.Click += new System.EventHandler(this._settings_Click);
         // 
         // _buttonOpenDrawingData
         // 
         this._buttonOpenDrawingData.Icon = ((Fensarex.Imagery.IconId20X20)(845));
         resources.ApplyResources(this._buttonOpenDrawingData, "_buttonOpenDrawingData");
         this._buttonOpenDrawingData.Marked = false;
         this._buttonOpenDrawingData.Name = "_buttonOpenDrawingData";
         this._buttonOpenDrawingData.UseVisualStyleBackColor = true;
         this._buttonOpenDrawingData.Click += new System.EventHandler(this._buttonOpenDrawingData_Click);
         // 
         // _buttonSaveDrawingData
         // 
         this._buttonSaveDrawingData.Icon = ((Fensarex.Imagery.IconId20X20)(1159));
         resources.ApplyResources(this._buttonSaveDrawingData, "_buttonSaveDrawingData");
         this._buttonSaveDrawingData.Marked = false;
         this._buttonSaveDrawingData.Name = "_buttonSaveDrawingData";
         this._buttonSaveDrawingData.UseVisualStyleBackColor = true;
         this._buttonSaveDrawingData.Click += new System.EventHandler(this._buttonSaveDrawingData_Click);
         // 
         // _groupBoxFreeTexts
         // 
         resources.ApplyResources(this._groupBoxFreeTexts, "_groupBoxFreeTexts");
         this._groupBoxFreeTexts.BoxedContainer = false;
         this._groupBoxFreeTexts.Controls.Add(this._comboBoxFreeText11);
         this._groupBoxFreeTexts.Controls.Add(this._comboBoxFreeText10);
         this._groupBoxFreeTexts.Controls.Add(this._comboBoxFreeText9);
         this._groupBoxFreeTexts.Controls.Add(this._comboBoxFreeText8);
         this._groupBoxFreeTexts.Controls.Add(this._comboBoxFreeText7);
         this._groupBoxFreeTexts.Controls.Add(this._comboBoxFreeText6);
         this._groupBoxFreeTexts.Controls.Add(this._comboBoxFreeText5);
         this._groupBoxFreeTexts.Controls.Add(this._comboBoxFreeText4);
         this._groupBoxFreeTexts.Controls.Add(this._comboBoxFreeText3);
         this._groupBoxFreeTexts.Controls.Add(this._comboBoxFreeText2);
         this._groupBoxFreeTexts.Controls.Add(this._comboBoxFreeText1);
         this._groupBoxFreeTexts.Controls.Add(this._labelFreeText11);
         this._groupBoxFreeTexts.Controls.Add(this._labelFreeText10);
         this._groupBoxFreeTexts.Controls.Add(this._labelFreeText9);
         this._groupBoxFreeTexts.Controls.Add(this._labelFreeText8);
         this._groupBoxFreeTexts.Controls.Add(this._labelFreeText7);
         this._groupBoxFreeTexts.Controls.Add(this._labelFreeText6);
         this._groupBoxFreeTexts.Controls.Add(this._labelFreeText5);
         this._groupBoxFreeTexts.Controls.Add(this._labelFreeText4);
         this._groupBoxFreeTexts.Controls.Add(this._labelFreeText3);
         this._groupBoxFreeTexts.Controls.Add(this._labelFreeText2);
         this._groupBoxFreeTexts.Controls.Add(this._labelFreeText1);
         this._groupBoxFreeTexts.Marked = false;
         this._groupBoxFreeTexts.Name = "_groupBoxFreeTexts";
         this._groupBoxFreeTexts.TabStop = false;
         // 
         // _comboBoxFreeText11
         // 
         resources.ApplyResources(this._comboBoxFreeText11, "_comboBoxFreeText11");
         this._comboBoxFreeText11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxFreeText11.FormattingEnabled = true;
         this._comboBoxFreeText11.Name = "_comboBoxFreeText11";
         this._comboBoxFreeText11.TextForNegativeIndex = null;
         this._comboBoxFreeText11.UseTextForNegativeIndex = false;
         // 
         // _comboBoxFreeText10
         // 
         resources.ApplyResources(this._comboBoxFreeText10, "_comboBoxFreeText10");
         this._comboBoxFreeText10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxFreeText10.FormattingEnabled = true;
         this._comboBoxFreeText10.Name = "_comboBoxFreeText10";
         this._comboBoxFreeText10.TextForNegativeIndex = null;
         this._comboBoxFreeText10.UseTextForNegativeIndex = false;
         // 
         // _comboBoxFreeText9
         // 
         resources.ApplyResources(this._comboBoxFreeText9, "_comboBoxFreeText9");
         this._comboBoxFreeText9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxFreeText9.FormattingEnabled = true;
         this._comboBoxFreeText9.Name = "_comboBoxFreeText9";
         this._comboBoxFreeText9.TextForNegativeIndex = null;
         this._comboBoxFreeText9.UseTextForNegativeIndex = false;
         // 
         // _comboBoxFreeText8
         // 
         resources.ApplyResources(this._comboBoxFreeText8, "_comboBoxFreeText8");
         this._comboBoxFreeText8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxFreeText8.FormattingEnabled = true;
         this._comboBoxFreeText8.Name = "_comboBoxFreeText8";
         this._comboBoxFreeText8.TextForNegativeIndex = null;
         this._comboBoxFreeText8.UseTextForNegativeIndex = false;
         // 
         // _comboBoxFreeText7
         // 
         resources.ApplyResources(this._comboBoxFreeText7, "_comboBoxFreeText7");
         this._comboBoxFreeText7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxFreeText7.FormattingEnabled = true;
         this._comboBoxFreeText7.Name = "_comboBoxFreeText7";
         this._comboBoxFreeText7.TextForNegativeIndex = null;
         this._comboBoxFreeText7.UseTextForNegativeIndex = false;
         // 
         // _comboBoxFreeText6
         // 
         resources.ApplyResources(this._comboBoxFreeText6, "_comboBoxFreeText6");
         this._comboBoxFreeText6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxFreeText6.FormattingEnabled = true;
         this._comboBoxFreeText6.Name = "_comboBoxFreeText6";
         this._comboBoxFreeText6.TextForNegativeIndex = null;
         this._comboBoxFreeText6.UseTextForNegativeIndex = false;
         // 
         // _comboBoxFreeText5
         // 
         resources.ApplyResources(this._comboBoxFreeText5, "_comboBoxFreeText5");
         this._comboBoxFreeText5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
         this._comboBoxFreeText5.FormattingEnabled = true;
         this._comboBoxFreeText5.Name = "_comboBoxFreeText5";
         this._comboBoxFreeText5.TextForNegativeIndex = null;
         this._comboBoxFreeText5.UseTextForNegativeIndex = false;
         // 
         // _labelFreeText11
         // 
         this._labelFreeText11.FixedSize = false;
         resources.ApplyResources(this._labelFreeText11, "_labelFreeText11");
         this._labelFreeText11.Name = "_labelFreeText11";
         // 
         // _labelFreeText10
         // 
         this._labelFreeText10.FixedSize = false;
         resources.ApplyResources(this._labelFreeText10, "_labelFreeText10");
         this._labelFreeText10.Name = "_labelFreeText10";
         // 
         // _labelFreeText9
         // 
         this._labelFreeText9.FixedSize = false;
         resources.ApplyResources(this._labelFreeText9, "_labelFreeText9");
         this._labelFreeText9.Name = "_labelFreeText9";
         // 
         // _labelFreeText8
         // 
         this._labelFreeText8.FixedSize = false;
         resources.ApplyResources(this._labelFreeText8, "_labelFreeText8");
         this._labelFreeText8.Name = "_labelFreeText8";
         // 
         // _labelFreeText7
         // 
         this._labelFreeText7.FixedSize = false;
         resources.ApplyResources(this._labelFreeText7, "_labelFreeText7");
         this._labelFreeText7.Name = "_labelFreeText7";
         // 
         // _labelFreeText6
         // 
         this._labelFreeText6.FixedSize = false;
         resources.ApplyResources(this._labelFreeText6, "_labelFreeText6");
         this._labelFreeText6.Name = "_labelFreeText6";
         // 
         // _labelFreeText5
         // 
         this._labelFreeText5.FixedSize = false;
         resources.ApplyResources(this._labelFreeText5, "_labelFreeText5");
         this._labelFreeText5.Name = "_labelFreeText5";
         // 
         // _buttonNewFromLib
         // 
         this._buttonNewFromLib.Icon = ((Fensarex.Imagery.IconId20X20)(825));
         resources.ApplyResources(this._buttonNewFromLib, "_buttonNewFromLib");
         this._buttonNewFromLib.Marked = false;
         this._buttonNewFromLib.Name = "_buttonNewFromLib";
         this._buttonNewFromLib.UseVisualStyleBackColor = true;
         this._buttonNewFromLib.Click += new System.EventHandler(this._buttonNewFromLib_Click);
         // 
         // _buttonLoadSession
         // 
         this._buttonLoadSession.Icon = ((Fensarex.Imagery.IconId20X20)(847));
         resources.ApplyResources(this._buttonLoadSession, "_buttonLoadSession");
         this._buttonLoadSession.Marked = false;
         this._buttonLoadSession.Name = "_buttonLoadSession";
         this._buttonLoadSession.UseVisualStyleBackColor = true;
         this._buttonLoadSession.Click += new System.EventHandler(this._buttonLoadSession_Click);
         // 
         // DrawingDataDlg
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this._mainPanel);
         this.DoActivation = false;
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.Name = "DrawingDataDlg";
         this.Load += new System.EventHandler(this.DrawingDataDlg_Load);
         this.Controls.SetChildIndex(this._mainPanel, 0);
         this._groupBoxDimensions.ResumeLayout(false);
         this._groupBoxDimensions.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this._pictureBoxSheetColor)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._pictureBoxCaptionColor)).EndInit();
         this._groupBoxGeneralData.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this._numericUpDownQuantity)).EndInit();
         this._groupBoxMaterialData.ResumeLayout(false);
         this._groupBoxDrawingData.ResumeLayout(false);
         this._groupBoxDrawingData.PerformLayout();
         this._mainPanel.ResumeLayout(false);
         this._mainPanel.PerformLayout();
         this._groupBoxFreeTexts.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();

      }
   
      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.GroupBox _groupBoxDimensions;
      private Fensarex.DialogsBase.Controls.CheckBox _checkBoxWithoutBorder;
      private Fensarex.DialogsBase.Controls.StrakonTextBox _textBoxSheetWidth;
      private Fensarex.DialogsBase.Controls.StrakonTextBox _textBoxCaptionWidth;
      private Fensarex.DialogsBase.Controls.Label _labelCaptionHeight;
      private Fensarex.DialogsBase.Controls.StrakonTextBox _textBoxSheetHeight;
      private Fensarex.DialogsBase.Controls.StrakonTextBox _textBoxCaptionHeight;
      private System.Windows.Forms.PictureBox _pictureBoxSheetColor;
      private System.Windows.Forms.PictureBox _pictureBoxCaptionColor;
      private Fensarex.DialogsBase.Controls.Label _labelSheetHeightUnit;
      private Fensarex.DialogsBase.Controls.Label _labelCaptionHeightUnit;
      private Fensarex.DialogsBase.Controls.Label _labelSheetWidthUnit;
      private Fensarex.DialogsBase.Controls.Label _labelCaptionWidth;
      private Fensarex.DialogsBase.Controls.Label _labelCaptionWidthUnit;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxFormat;
      private Fensarex.DialogsBase.Controls.StrakonTextBox _textBoxScale;
      private Fensarex.DialogsBase.Controls.Label _labelOneTo;
      private Fensarex.DialogsBase.Controls.Label _labelScale;
      private Fensarex.DialogsBase.Controls.Label _labelFormat;
      private Fensarex.DialogsBase.Controls.Label _labelSheetHeight;
      private Fensarex.DialogsBase.Controls.Label _labelSheetWidth;
      private Fensarex.DialogsBase.Controls.Label _labelSheet;
      private Fensarex.DialogsBase.Controls.Label _labelCaption;
      private Fensarex.DialogsBase.Controls.StrakonTextBox _textBoxWorkSpace;
      private Fensarex.DialogsBase.Controls.GroupBox _groupBoxGeneralData;
      private System.Windows.Forms.CheckBox _checkBoxButtonQuantityFromOverview;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxData8;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxData7;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxData6;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxData5;
      private System.Windows.Forms.NumericUpDown _numericUpDownQuantity;
      private Fensarex.DialogsBase.Controls.Label _labelQuantity;
      private Fensarex.DialogsBase.Controls.Label _labelData8;
      private Fensarex.DialogsBase.Controls.Label _labelData7;
      private Fensarex.DialogsBase.Controls.Label _labelData6;
      private Fensarex.DialogsBase.Controls.Label _labelData5;
      private Fensarex.DialogsBase.Controls.CheckBox _checkBoxTakeOverDrawingTexts;
      private Fensarex.DialogsBase.Controls.Label _labelWorkSpace;
      private Fensarex.DialogsBase.Controls.GroupBox _groupBoxMaterialData;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxData4;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxData1;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxData3;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxData2;
      private Fensarex.DialogsBase.Controls.IconButtonSmall _buttonConcreteCover;
      private Fensarex.DialogsBase.Controls.IconButtonSmall _buttonConcreteGrade;
      private Fensarex.DialogsBase.Controls.Label _labelData4;
      private Fensarex.DialogsBase.Controls.Label _labelData1;
      private Fensarex.DialogsBase.Controls.Label _labelData3;
      private Fensarex.DialogsBase.Controls.Label _labelData2;
      private Fensarex.DialogsBase.Controls.GroupBox _groupBoxDrawingData;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxStatus;
      private Fensarex.DialogsBase.Controls.Label _labelStatus;
      private Fensarex.DialogsBase.Controls.Label _labelAsbNumber;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxAsbNumber2;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxAsbNumber1;
      private Fensarex.DialogsBase.Controls.IconButtonSmall _buttonIndex2;
      private Fensarex.DialogsBase.Controls.IconButtonSmall _buttonIndex1;
      private Fensarex.DialogsBase.Controls.IconButtonSmall _buttonSigned;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxSigned;
      private Fensarex.DialogsBase.Controls.Label _labelSigned;
      private Fensarex.DialogsBase.Controls.StrakonTextBox _textBoxName;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxIndex2;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxIndex1;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxDrawing2;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxDrawing1;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxOrderNumber;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxBuildSection;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxAxis;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxProject3;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxProject2;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxProject;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxClient3;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxClient2;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxClient;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxFax;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxTelephone;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxEMail;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxAuthor;
      private Fensarex.DialogsBase.Controls.Label _labelFax;
      private Fensarex.DialogsBase.Controls.Label _labelTelephone;
      private Fensarex.DialogsBase.Controls.Label _labelEMail;
      private Fensarex.DialogsBase.Controls.Label _labelProcessor;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxContent;
      private Fensarex.DialogsBase.Controls.Label _labelDate;
      private Fensarex.DialogsBase.Controls.StrakonTextBox _textBoxDate;
      private Fensarex.DialogsBase.Controls.Label _labelOrderNumber;
      private Fensarex.DialogsBase.Controls.Label _labelBuildSection;
      private Fensarex.DialogsBase.Controls.Label _labelAxis;
      private Fensarex.DialogsBase.Controls.Label _labelProject;
      private Fensarex.DialogsBase.Controls.Label _labelClient;
      private Fensarex.DialogsBase.Controls.Label _labelIndex2;
      private Fensarex.DialogsBase.Controls.Label _labelDrawing2;
      private Fensarex.DialogsBase.Controls.Label _labelIndex1;
      private Fensarex.DialogsBase.Controls.Label _labelDrawing1;
      private Fensarex.DialogsBase.Controls.Label _labelContent;
      private Fensarex.DialogsBase.Controls.Label _labelName;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxFreeText1;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxFreeText2;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxFreeText3;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxFreeText4;
      private Fensarex.DialogsBase.Controls.Label _labelFreeText1;
      private Fensarex.DialogsBase.Controls.Label _labelFreeText2;
      private Fensarex.DialogsBase.Controls.Label _labelFreeText3;
      private Fensarex.DialogsBase.Controls.Label _labelFreeText4;
      private Fensarex.DialogsBase.Controls.IconButtonSmall _buttonChangeWorkSpace;
      private Fensarex.DialogsBase.Controls.IconButtonLarge _buttonPpsDialog;
      private Fensarex.DialogsBase.Controls.IconButtonLarge _buttonAdditionalData;
      private Fensarex.DialogsBase.Controls.IconButtonLarge _buttonSaveAs;
      private Fensarex.DialogsBase.Controls.IconButtonLarge _buttonSave;
      private Fensarex.DialogsBase.Controls.IconButtonLarge _buttonOpenAdminDlg;
      private Fensarex.DialogsBase.Controls.IconButtonLarge _buttonOpen;
      private Fensarex.DialogsBase.Controls.IconButtonLarge _buttonNew;
      private System.Windows.Forms.Panel _mainPanel;
      private Fensarex.DialogsBase.Controls.IconButtonLarge _buttonOpenAdminDlgLocked;
      private System.Windows.Forms.CheckBox _checkBoxButtonTakeOverDrawingData;
      private System.Windows.Forms.CheckBox _checkBoxButtonDrawingType;
      private System.Windows.Forms.CheckBox _checkBoxButtonSaveModelReference;
      private System.Windows.Forms.CheckBox _checkBoxButtonEditorMode;
      private Fensarex.DialogsBase.Controls.IconButtonLarge _buttonSettings;
      private Fensarex.DialogsBase.Controls.IconButtonLarge _buttonOpenDrawingData;
      private Fensarex.DialogsBase.Controls.IconButtonLarge _buttonSaveDrawingData;
      private Fensarex.DialogsBase.Controls.GroupBox _groupBoxFreeTexts;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxFreeText11;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxFreeText10;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxFreeText9;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxFreeText8;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxFreeText7;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxFreeText6;
      private Fensarex.DialogsBase.Controls.StrakonComboBox _comboBoxFreeText5;
      private Fensarex.DialogsBase.Controls.Label _labelFreeText11;
      private Fensarex.DialogsBase.Controls.Label _labelFreeText10;
      private Fensarex.DialogsBase.Controls.Label _labelFreeText9;
      private Fensarex.DialogsBase.Controls.Label _labelFreeText8;
      private Fensarex.DialogsBase.Controls.Label _labelFreeText7;
      private Fensarex.DialogsBase.Controls.Label _labelFreeText6;
      private Fensarex.DialogsBase.Controls.Label _labelFreeText5;
      private Fensarex.DialogsBase.Controls.IconButtonLarge _buttonNewFromLib;
      private Fensarex.DialogsBase.Controls.IconButtonLarge _buttonLoadSession;
   }
}
