/*
 * Shows and edits the title-block data of one drawing, or of several drawings at once, along with
 * the drawing's sheet graphic and a few settings. The constructor keeps the passed data, graphic,
 * list and settings objects, wires the buttons and the closing handler, fills the format and
 * status combos, and enables controls from the DataDlgConfig flags. InitDataFields fills the
 * controls, pairing each control with a DataField by its position in GetDataFieldControls; in
 * multi-drawing mode a field whose drawings disagree shows Strings.Varied. On leaving,
 * FillDrawingData and FillSettingsData write the controls back into the caller's own objects.
 * TransferModifiedData instead copies each non-Varied field into every drawing of the list.
 */
using System;
using System.Windows.Forms;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonInterfaces.TextManagement;
using Fensarex.StrakonUtil;
using Fensarex.DialogsBase;
using Fensarex.Util;
using Settings = Fensarex.StrakonInterfaces.DrawingData.Settings;

namespace Fensarex.StrakonDialogs
{
	/// <summary>
	/// Dialog zum Erfassen eines Schriftfeldes
	/// </summary>
	public partial class DrawingDataDlg : Dialog
	{
		/// <summary>
		/// Shared configuration that the dialog reads and also writes back: FillDrawingData sets
		/// Plantx and ExitWithDlgEvent clears DialogCanceled.
		/// </summary>
		private DataDlgConfig _global;
		/// <summary>
		/// The drawing being edited; FillDrawingData writes into this object, and
		/// InitDataForNewPlan can replace it through a ref argument, so callers should read
		/// DrawingData after the dialog closes.
		/// </summary>
		private Data _drawingData;
		private Grafic _drawingGrafic;
		/// <summary>
		/// Drawings edited together in multi-drawing mode; InitDataFields compares their texts and
		/// TransferModifiedData writes into each of them.
		/// </summary>
		private DataList _dataList;
		private Settings _drawingSettings;
		private string _workingDir;
		/// <summary>
		/// Component type of the drawing's Ppc, which has no control of its own; it is set when
		/// data is shown and written back unchanged by FillDrawingData.
		/// </summary>
		private string _textProdken = "";
		/// <summary>
		/// Whether a new drawing takes over the current drawing's texts; it starts from
		/// _global.Plantx and FillDrawingData stores it back there.
		/// </summary>
		private bool _takeOverDrawingData;
		/// <summary>
		/// Copied into settings.SaveModelRef by FillSettingsData, except for a new plan outside the
		/// Raumgestaltung package, where false is forced.
		/// </summary>
		private bool _saveModelReference;
		/// <summary>
		/// Stays true during construction and loading and turns false at the first Shown event.
		/// </summary>
		private bool _firstInit = true;
		private int _quantityTemp = 1;
		/// <summary>
		/// Maps each control to its Validator; AddValidator fills it, and the key and validating
		/// handlers look up the sender here.
		/// </summary>
		private System.Collections.Hashtable _validatorTable = new System.Collections.Hashtable();
		private ErrorProvider _errorProvider1 = new ErrorProvider();
		/// <summary>
		/// Created only when UseAdditions is set, otherwise it stays null.
		/// </summary>
		private Fensarex.DialogsBase.Controls.ComboBoxAdditions _additionsComboBoxStatus;

		/// <summary>
		/// Static, so the value read by the most recent GetAdditions call is shared by every
		/// instance of the dialog.
		/// </summary>
		private static bool UseAdditions;
		/// <summary>
		/// Passed to ComboBoxAdditions as the line that separates the additions from the standard
		/// status items.
		/// </summary>
		private static string ComboBoxSeparator = "----------";

		/// <summary>
		/// The standard status texts are the items the designer puts into the status combo.
		/// </summary>
		private static string[] StandardItems
		{
			// Reads 14 resource strings that follow the designer's naming for combo items: i = 0
			// gives "_comboBoxStatus.Items" with no suffix, and i = 3 gives
			// "_comboBoxStatus.Items3". Each access builds a new resource manager.
			get
			{
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrawingDataDlg));
				string[] items = new string[14];
				for (int i = 0; i < items.Length; i++)
				{
					items[i] = resources.GetString("_comboBoxStatus.Items" + (i == 0 ? "" : i.ToString()));
				}
				return items;
			}
		}

		/// <summary>
		/// Keeps the passed objects as the dialog's working state; the dialog edits them in place
		/// and does not copy them.
		/// </summary>
		public DrawingDataDlg(DataDlgConfig global, Data drawingData, Grafic drawingGrafic, DataList dataList, Settings drawingSettings, string workingDir)
		{
			InitializeComponent();
			_global = global;
			_drawingData = drawingData;
			_drawingGrafic = drawingGrafic;
			_dataList = dataList;
			_drawingSettings = drawingSettings;
			_workingDir = workingDir;
			ReturnEvent = DlgReturnEvent.Undefined;

			ButtonSet = StandardButtonSets.OkCancel;
			// With DialogResult.None, OK and Cancel no longer close the form by themselves. Their
			// click handlers decide, so a failed name check in NeuEnde can keep the dialog open.
			_okButton.DialogResult = DialogResult.None;
			_cancelButton.DialogResult = DialogResult.None;
			_okButton.Click += new EventHandler(this.HandleOkButtonClick);
			_cancelButton.Click += new EventHandler(this.HandleCancelButtonClick);
			if (_global.NewPlan)
			{
				// Only a new plan gets the extra Apply button.
				AddButton(Strings.Apply).Click += new EventHandler(this.HandleApplyButtonClick);
			}
			this.Closing += new System.ComponentModel.CancelEventHandler(this.DrawingDataDlg_Closing);
			LayoutMainControl(_mainPanel);

			// Each paper format becomes a TaggedItem that holds its label and its value.
			foreach (var format in Fensarex.StrakonDialogs.PropertiesDialog.PrefabSettingsModel.GetPaperFormat())
			{
				_comboBoxFormat.Items.Add(new TaggedItem(format.Label, format.Value));
			}
			// The designer's status items are the standard ones; the additions (read here, which also
			// refreshes UseAdditions) are put above them by ComboBoxAdditions.
			GetAdditions();
			if (UseAdditions)
			{
				// The host resolves the system directory, and the additions file name is combined
				// with it on the next line.
				Services.Strakon.GetSystemPath(false, "vorein.000", "", out string additionsPath);
				_additionsComboBoxStatus = new Fensarex.DialogsBase.Controls.ComboBoxAdditions(_comboBoxStatus, ComboBoxSeparator, System.IO.Path.Combine(additionsPath, "additionals.sys"), "PLANSTATUS", true);
				_additionsComboBoxStatus.PathUpdateNeeded += _additionsComboBoxStatus_PathUpdateNeeded;
			}

			_textBoxWorkSpace.Text = _workingDir;
			// The take-over button starts from the shared flag and is shown only for a new plan.
			_takeOverDrawingData = _global.Plantx;
			_checkBoxButtonTakeOverDrawingData.Checked = _takeOverDrawingData;
			_checkBoxButtonTakeOverDrawingData.Visible = _global.NewPlan;
			// In multi-drawing mode the name and dimension fields are disabled. This matches
			// InitDataFields, which fills them only for a single drawing, and FillDrawingData,
			// which writes nothing back in that mode.
			_textBoxName.Enabled = !_global.GlobalModificationMode;
			_groupBoxDimensions.Enabled = !_global.GlobalModificationMode;
			_mainPanel.Enabled = !_global.DisableAllButtonAndInputFields;
			this.Shown += (sender, e) => _firstInit = false;
		}

		/// <summary>
		/// Undefined until ExitWithDlgEvent records which event closed the dialog.
		/// </summary>
		public DlgReturnEvent ReturnEvent { get; private set; }

		/// <summary>
		/// Can be a different object from the one passed to the constructor, because
		/// InitDataForNewPlan lets the host replace it by ref.
		/// </summary>
		public Data DrawingData
		{
			get { return _drawingData; }
		}

		public Grafic DrawingGrafic
		{
			get { return _drawingGrafic; }
		}

		/// <summary>
		/// InitDataFields and InitDataFieldsFromWorkingDirPlanData cast the array index to
		/// DataField, so adding, removing or reordering a control here shifts every field after it.
		/// The array holds 41 controls.
		/// </summary>
		private System.Windows.Forms.Control[] GetDataFieldControls()
		{
			// One control per DataField, in the enum's order.
			return new System.Windows.Forms.Control[] {
				_comboBoxContent, _comboBoxDrawing1, _comboBoxDrawing2, _comboBoxIndex1, _comboBoxIndex2, _comboBoxStatus,
				_comboBoxClient, _comboBoxClient2, _comboBoxClient3, _comboBoxProject, _comboBoxProject2, _comboBoxProject3,
				_comboBoxAxis, _comboBoxBuildSection, _comboBoxOrderNumber,
				_comboBoxData1, _comboBoxData2, _comboBoxData3, _comboBoxData4, _comboBoxData5, _comboBoxData6, _comboBoxData7, _comboBoxData8,
				_comboBoxAuthor, _comboBoxEMail, _comboBoxTelephone, _comboBoxFax, _comboBoxSigned, _comboBoxAsbNumber1, _comboBoxAsbNumber2,
				_comboBoxFreeText1, _comboBoxFreeText2, _comboBoxFreeText3, _comboBoxFreeText4, _comboBoxFreeText5, _comboBoxFreeText6,
				_comboBoxFreeText7, _comboBoxFreeText8, _comboBoxFreeText9, _comboBoxFreeText10, _comboBoxFreeText11 };
		}

		/// <summary>
		/// In multi-drawing mode each field shows the value all drawings of _dataList share, or
		/// Strings.Varied when they differ. Otherwise the fields show drawingData and the graphic.
		/// </summary>
		private void InitDataFields(Data drawingData)
		{
			System.Windows.Forms.Control[] controls = GetDataFieldControls();
			for (int field = 0; field < controls.Length; field++)
			{
				if (_global.GlobalModificationMode)
				{
					string text = null;
					foreach (Data item in _dataList.Items)
					{
						string itemText = GetItemDataText(item, (DataField)field);
						// text is null before the first drawing, so it takes that drawing's value,
						// and it keeps that value while each next value matches. Once it becomes
						// Strings.Varied it stays Varied. Example: texts "A", "A", "B" give "A",
						// "A", then Varied. An empty list leaves null, which is shown as an empty
						// field.
						text = (text == null || text == itemText) ? itemText : Strings.Varied;
					}
					controls[field].Text = text ?? "";
				}
				else
				{
					controls[field].Text = GetItemDataText(drawingData, (DataField)field);
				}
			}
			// In multi-drawing mode the name, date, quantity and graphic fields are not filled.
			if (_global.GlobalModificationMode)
			{
				return;
			}
			_textBoxName.Text = drawingData.Name;
			_textBoxDate.Text = drawingData.Date;
			_textProdken = drawingData.Ppc.ComponentType;
			_numericUpDownQuantity.Value = drawingData.Quantity;
			_textBoxCaptionWidth.Text = _drawingGrafic.CaptionWidth.ToString();
			_textBoxCaptionHeight.Text = _drawingGrafic.CaptionHeight.ToString();
			_textBoxSheetWidth.Text = _drawingGrafic.SheetWidth.ToString();
			_textBoxSheetHeight.Text = _drawingGrafic.SheetHeight.ToString();
			_textBoxScale.Text = _drawingGrafic.Scale.ToString();
			// Margin 1 ticks the without-border box; FillDrawingData writes 1 or 0 back.
			_checkBoxWithoutBorder.Checked = _drawingGrafic.Margin == 1;
			_pictureBoxCaptionColor.BackColor = GetPenColor(_drawingGrafic.CaptionPen);
			_pictureBoxSheetColor.BackColor = GetPenColor(_drawingGrafic.SheetPen);
		}

		/// <summary>
		/// Asks the host for the RGB values of a pen number. If the host reports failure, the
		/// standard control color is used, so the swatch looks empty.
		/// </summary>
		private static System.Drawing.Color GetPenColor(int pen)
		{
			int red, green, blue;
			if (!Services.Strakon.GetColorOfPen(pen, out red, out green, out blue))
				return System.Drawing.SystemColors.Control;
			return System.Drawing.Color.FromArgb(red, green, blue);
		}

		/// <summary>
		/// Takes over the texts of the drawing data stored in the working directory; the name and
		/// the sheet of the current drawing stay.
		/// </summary>
		private void InitDataFieldsFromWorkingDirPlanData(Data dataCache)
		{
			// Name and quantity are saved and restored so the current drawing keeps them. The
			// date, sheet and graphic fields are not touched here.
			string name = _textBoxName.Text;
			decimal quantity = _numericUpDownQuantity.Value;
			System.Windows.Forms.Control[] controls = GetDataFieldControls();
			for (int field = 0; field < controls.Length; field++)
			{
				controls[field].Text = GetItemDataText(dataCache, (DataField)field);
			}
			_textProdken = dataCache.Ppc.ComponentType;
			_textBoxName.Text = name;
			_numericUpDownQuantity.Value = quantity;
		}

		/// <summary>
		/// Lets the host fill the data of a new drawing (taking over the texts of the current one
		/// when _takeOverDrawingData is set) and shows it with an empty name.
		/// </summary>
		private void InitDataForNewPlan()
		{
			// The host can replace _drawingData through ref; every later read uses the field and
			// so sees the new object.
			Services.Strakon.InitDataForNewPlan(ref _drawingData, _takeOverDrawingData);
			InitDataFields(_drawingData);
			// A new plan starts with an empty name, which NeuEnde rejects until the user types
			// one.
			_textBoxName.Text = "";
			UpdateStatus();
		}

		/// <summary>
		/// The status combo shows the drawing's status; in multi-drawing mode it keeps what
		/// InitDataFields put there.
		/// </summary>
		private void UpdateStatus()
		{
			if (!_global.GlobalModificationMode)
			{
				_comboBoxStatus.Text = _drawingData.Status;
			}
		}

		private void InitEditorModeButton()
		{
			// Usable only for a new plan in a project model. A new plan starts checked exactly
			// when ProjectModel is set; an existing drawing is checked when its Mode equals the
			// Viewer value.
			_checkBoxButtonEditorMode.Enabled = _global.NewPlan && _global.ProjectModel;
			_checkBoxButtonEditorMode.Checked = _global.NewPlan ? _global.ProjectModel : (_drawingData.Mode == (int)DrawingEditorMode.Viewer);
			// The handler is called directly because setting Checked to its current value raises
			// no CheckedChanged event.
			_checkBoxButtonEditorMode_CheckedChanged(this, EventArgs.Empty);
		}

		private void InitSaveModelReferenceButton()
		{
			_saveModelReference = _drawingSettings.SaveModelRef;
			// Disabled for a new plan unless the package is Raumgestaltung, which is the same case
			// in which FillSettingsData forces SaveModelRef to false.
			_checkBoxButtonSaveModelReference.Enabled = !(_global.NewPlan && Config.StrakonPackage != StrakonPackage.Raumgestaltung);
			_checkBoxButtonSaveModelReference.Checked = _saveModelReference;
			_checkBoxButtonSaveModelReference_CheckedChanged(this, EventArgs.Empty);
		}

		private void InitDrawingModeButton()
		{
			// The drawing type can be changed for a new plan, or when the config allows changing
			// shop drawings.
			_checkBoxButtonDrawingType.Enabled = _global.NewPlan || _global.ShopDrawingChangingAllowed;
			_checkBoxButtonDrawingType.Checked = _drawingData.IsShopDrawing;
			SetDrawingTypeToolTips();
		}

		/// <summary>
		/// With the quantity taken from the overview, only shop drawings keep a quantity of their
		/// own.
		/// </summary>
		private void InitQuantityField()
		{
			// Example: with ShopDrawingCount set and the type button unchecked, the field is
			// disabled. With ShopDrawingCount cleared, it is enabled unless in multi-drawing mode.
			_numericUpDownQuantity.Enabled = !_global.GlobalModificationMode && (!_drawingSettings.ShopDrawingCount || _checkBoxButtonDrawingType.Checked);
		}

		private void InitQuantityButton()
		{
			_checkBoxButtonQuantityFromOverview.Checked = _drawingSettings.ShopDrawingCount;
			// Called directly for the same reason as in InitEditorModeButton: an unchanged Checked
			// raises no event.
			_checkBoxButtonQuantityFromOverview_CheckedChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Each SetXToolTips method picks the On or Off text from the button's current Checked
		/// state, so it must run again whenever Checked changes.
		/// </summary>
		private void SetTakeOverDrawingDataToolTips()
		{
			SetToolTip(_checkBoxButtonTakeOverDrawingData, _checkBoxButtonTakeOverDrawingData.Checked ? DrawingDataStrings.TakeOverDrawingDataOn : DrawingDataStrings.TakeOverDrawingDataOff);
		}

		private void SetEditorModeToolTips()
		{
			SetToolTip(_checkBoxButtonEditorMode, _checkBoxButtonEditorMode.Checked ? DrawingDataStrings.EditorModeOn : DrawingDataStrings.EditorModeOff);
		}

		private void SetSaveModelReferenceToolTips()
		{
			SetToolTip(_checkBoxButtonSaveModelReference, _checkBoxButtonSaveModelReference.Checked ? DrawingDataStrings.SaveModelReferenceOn : DrawingDataStrings.SaveModelReferenceOff);
		}

		private void SetDrawingTypeToolTips()
		{
			SetToolTip(_checkBoxButtonDrawingType, _checkBoxButtonDrawingType.Checked ? DrawingDataStrings.ShopDrawingOn : DrawingDataStrings.ShopDrawingOff);
		}

		private void SetQuantityFromOverviewToolTips()
		{
			SetToolTip(_checkBoxButtonQuantityFromOverview, _checkBoxButtonQuantityFromOverview.Checked ? DrawingDataStrings.QuantityFromOverviewOn : DrawingDataStrings.QuantityFromOverviewOff);
		}

		private void SetLabelTexts()
		{
			// The host fills the array through the out parameter, so this allocation is replaced.
			// Positions 0 to 24 are read except 13, so the returned array must hold at least 25
			// entries.
			string[] labelArray = new string[ 19 ];
			Services.Strakon.GetDrawingDataLeadingTexts( out labelArray );
			this._labelClient.Text = labelArray[0];
			this._labelProject.Text = labelArray[1];
			this._labelAxis.Text = labelArray[2];
			this._labelBuildSection.Text =  labelArray[3];
			this._labelOrderNumber.Text = labelArray[4];
			// The Data1 to Data3 labels take indexes 7, 5 and 6 rather than 5, 6 and 7.
			this._labelData1.Text = labelArray[7];
			this._labelData2.Text = labelArray[5];
			this._labelData3.Text = labelArray[6];
			this._labelData4.Text =labelArray[8];
			this._labelData5.Text =labelArray[9];
			this._labelData6.Text = labelArray[10];
			this._labelData7.Text = labelArray[11];
			this._labelData8.Text = labelArray[12];
			this._labelFreeText1.Text = labelArray[14];
			this._labelFreeText2.Text = labelArray[15];
			this._labelFreeText3.Text = labelArray[16];
			this._labelFreeText4.Text = labelArray[17];
			this._labelFreeText5.Text = labelArray[18];
			this._labelFreeText6.Text = labelArray[19];
			this._labelFreeText7.Text = labelArray[20];
			this._labelFreeText8.Text = labelArray[21];
			this._labelFreeText9.Text = labelArray[22];
			this._labelFreeText10.Text = labelArray[23];
			this._labelFreeText11.Text = labelArray[24];
		}

		/// <summary>
		/// Returns true when the name is not acceptable and shows the host's title, message and
		/// description in a message box first. Because datneu is passed by value, any change the
		/// host makes to it stays local.
		/// </summary>
		public static bool IsDrawingNameInvalid( string datneu )
		{
			bool ret = false;
			string title = "";
			string message = "";
			string descr = "";
			Services.Strakon2.IsDrawingNameValid( ref datneu, ref ret, ref title, ref message, ref descr);
			// A true ret from the host is treated as invalid here.
			if (ret)
			{
				MessageBox.Show( message + "\r\n" + descr, title );
			}
			return ret;
		}

		private string GetIndex(IndexList indexList)
		{
			// Returns empty when Active lies outside 0 to Count - 1. Example: with 3 entries,
			// Active -1 or 3 gives "".
			if (indexList.Active < 0 || indexList.Active > indexList.Data.Count - 1)
				return "";
			return indexList.Data[indexList.Active].Index;
		}
		
		/// <summary>
		/// In multi-drawing mode a temporary Data carries only Concrete and Cover into the host
		/// dialog, with Varied sent as empty text. For a single drawing, the drawing is first
		/// updated from all controls and then passed itself.
		/// </summary>
		private void ExpoDlg(object obj)
		{
			Data data;
			if (_global.GlobalModificationMode)
			{
				data = new Data();
				data.Ppc = new DataPPC();
				if (this._comboBoxData2.Text.Equals(Strings.Varied))
				{
					data.Ppc.Concrete = "";
				}
				else
				{
					data.Ppc.Concrete = this._comboBoxData2.Text;
				}
				if (this._comboBoxData3.Text.Equals(Strings.Varied))
				{
					data.Ppc.Cover = "";
				}
				else
				{
					data.Ppc.Cover = this._comboBoxData3.Text;
				}
			}
			else
			{
				this.FillDrawingData(this._drawingData);
				data = this._drawingData;
			}
			Services.Strakon2.ShowExpoDlg(ref data, this._global.NewPlan);
			// In multi-drawing mode an empty result leaves the combo as it was, so a Varied field
			// stays Varied unless the host returned a value.
			if (_global.GlobalModificationMode)
			{
				if (data.Ppc.Concrete.Length > 0)
				{
					this._comboBoxData2.Text = data.Ppc.Concrete;
				}
				if (data.Ppc.Cover.Length > 0)
				{
					this._comboBoxData3.Text = data.Ppc.Cover;
				}
			}
			else
			{
				// For a single drawing, each returned value goes into both the drawing and its
				// combo.
				this._comboBoxData2.Text = this._drawingData.Ppc.Concrete = data.Ppc.Concrete;
				this._comboBoxData3.Text = this._drawingData.Ppc.Cover = data.Ppc.Cover;
			}
		}

		/// <summary>
		/// Opens the pen dialog with the current caption pen. Only a changed pen number updates the
		/// graphic and the swatch; an aborted dialog leaves wahlin unchanged, so nothing happens.
		/// </summary>
		private void _pictureBoxCaptionColor_Click(object sender, EventArgs e)
		{
			int wahlin = this._drawingGrafic.CaptionPen;
			int farbein = 0;
			string text = "";
			PenDialog(this, ref wahlin, ref text, ref farbein);
			if (wahlin != this._drawingGrafic.CaptionPen)
			{
				this._drawingGrafic.CaptionPen = wahlin;
				// The returned color integer is converted by StrakonColor.ColorFromBgr, unlike the
				// RGB triple used in GetPenColor.
				this._pictureBoxCaptionColor.BackColor = StrakonColor.ColorFromBgr(farbein);
			}
		}

		/// <summary>
		/// Same as the caption color, for the sheet pen.
		/// </summary>
		private void _pictureBoxSheetColor_Click(object sender, EventArgs e)
		{
			int wahlin = this._drawingGrafic.SheetPen;
			int farbein = 0;
			string text = "";
			this.PenDialog(this, ref wahlin, ref text, ref farbein);
			if (wahlin != this._drawingGrafic.SheetPen)
			{
				this._drawingGrafic.SheetPen = wahlin;
				this._pictureBoxSheetColor.BackColor = StrakonColor.ColorFromBgr(farbein);
			}
		}

		/// <summary>
		/// On success, the pen number, color and weight text come back through the ref arguments,
		/// and the weight text is also returned. When aborted is nonzero, wahlin stays as given,
		/// stiftin becomes empty and farbein becomes 0. Example: pen 4, weight 0.35 gives wahlin 4
		/// and "0.35", formatted with the current culture.
		/// </summary>
		private string PenDialog(object obj, ref int wahlin, ref string stiftin, ref int farbein)
		{
			int penNumber = wahlin;
			double penWeight = 0.0;
			int color = farbein;
			int aborted = 0;
			Services.Strakon.ShowPenDialogWeightColor(ref penNumber, ref penWeight, ref color, ref aborted);
			if (aborted == 0)
			{
				stiftin = penWeight.ToString();
				farbein = color;
				wahlin = penNumber;
				return penWeight.ToString();
			}
			stiftin = "";
			farbein = 0;
			return "";
		}


		
		/// <summary>
		/// Commits the controls into the drawing data and the settings, records the closing event,
		/// and closes with OK. The caller reads ReturnEvent and the objects afterwards.
		/// </summary>
		private void ExitWithDlgEvent(DlgReturnEvent eventNo)
		{
			this.FillDrawingData(this._drawingData);
			this.FillSettingsData(this._drawingSettings);
			this.ReturnEvent = eventNo;
			// Cleared so the caller's config shows that the dialog ended with a commit.
			this._global.DialogCanceled = false;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// An empty name fails without asking the host; a non-empty name goes to
		/// IsDrawingNameInvalid, which shows its own message. On failure, focus returns to the name
		/// box and the dialog stays open.
		/// </summary>
		private void NeuEnde(DlgReturnEvent eventNo)
		{
			bool invalid = false;
			if (this._textBoxName.Text.Length == 0)
			{
				invalid = true;
			}
			if (!invalid)
			{
				invalid = IsDrawingNameInvalid(this._textBoxName.Text);
			}
			if (invalid)
			{
				this._textBoxName.Focus();
				return;
			}
			this.ExitWithDlgEvent(eventNo);
		}

		/// <summary>
		/// Stores the validator under its control and hooks the key and validating events; the
		/// handlers find the validator through _validatorTable.
		/// </summary>
		private void AddValidator(System.Windows.Forms.Control control, Validator validator)
		{
			this._validatorTable[ control ] = validator;
			control.KeyPress += new KeyPressEventHandler( this.KeyPressByValidator );
			control.KeyUp += new KeyEventHandler( this.KeyUpByValidator );
			control.Validating += new System.ComponentModel.CancelEventHandler( this.ValidatingByValidator );
		}

		private void ValidatingByValidator( object sender, System.ComponentModel.CancelEventArgs e )
		{
			System.Windows.Forms.Control control = (System.Windows.Forms.Control) sender;
			Validator validator = (Validator) this._validatorTable[ control ];
			// A Varied field is not checked, since TransferModifiedData leaves it out anyway.
			if ( control.Text == Strings.Varied )
				return;
			// A null result means valid and clears the error icon. Any other string is shown as
			// the error and cancels validation, so focus stays in the control.
			string s = validator.Validate( control.Text );
			this._errorProvider1.SetError( control, s );
			if ( s != null )
				e.Cancel = true;
		}

		private void KeyPressByValidator( object sender, KeyPressEventArgs e )
		{
			// Non-combo controls accept every key. For a combo box, the validator gets the key,
			// the text, and the caret and selection, so it can judge the text that would result.
			ComboBox comboBox = sender as ComboBox;
			if ( comboBox == null )
				return;
			if ( !((Validator) this._validatorTable[sender]).KeyPressAllowed( e.KeyChar, comboBox.Text, comboBox.SelectionStart, 
				comboBox.SelectionLength ) )
			{
				e.Handled = true;
			}
			return;
		}

		private void KeyUpByValidator( object sender, KeyEventArgs e )
		{
			System.Windows.Forms.Control control = (System.Windows.Forms.Control)sender;
			Validator validator = (Validator) this._validatorTable[ sender ];
			// While typing, an error is cleared once the text is valid but never raised; only
			// Validating sets one.
			string s = validator.Validate( control.Text );
			if ( s == null )
			{
				this._errorProvider1.SetError( control, null );
			}
		}

		/// <summary>
		/// Writes the controls into drawingData and _drawingGrafic for a single drawing and does
		/// nothing in multi-drawing mode. Customer, Project, Author and FreeTexts are rebuilt as
		/// new lists of 3, 3, 4 and 11 entries, in control order.
		/// </summary>
		private void FillDrawingData(Data drawingData)
		{
			if (!this._global.GlobalModificationMode)
			{
				drawingData.Name = this._textBoxName.Text;
				drawingData.Description = this._comboBoxContent.Text;
				drawingData.DrawingNumber = this._comboBoxDrawing1.Text;
				drawingData.RebarDrawing = this._comboBoxDrawing2.Text;
				drawingData.Status = this._comboBoxStatus.Text;
				System.Collections.Generic.List<StringStruct> customer = new System.Collections.Generic.List<StringStruct>();
				customer.Add( new StringStruct { Text = this._comboBoxClient.Text } );
				customer.Add( new StringStruct { Text = this._comboBoxClient2.Text } );
				customer.Add( new StringStruct { Text = this._comboBoxClient3.Text } );
				drawingData.Customer = (ListWrapper<StringStruct>) customer;
				System.Collections.Generic.List<StringStruct> project = new System.Collections.Generic.List<StringStruct>();
				project.Add( new StringStruct { Text = this._comboBoxProject.Text } );
				project.Add( new StringStruct { Text = this._comboBoxProject2.Text } );
				project.Add( new StringStruct { Text = this._comboBoxProject3.Text } );
				drawingData.Project = (ListWrapper<StringStruct>) project;
				drawingData.Component = this._comboBoxAxis.Text;
				drawingData.Level = this._comboBoxBuildSection.Text;
				drawingData.OrderNumber = this._comboBoxOrderNumber.Text;
				drawingData.Ppc.Steel = this._comboBoxData1.Text;
				drawingData.Ppc.Concrete = this._comboBoxData2.Text;
				drawingData.Ppc.Cover = this._comboBoxData3.Text;
				drawingData.Ppc.Prestress = this._comboBoxData4.Text;
				drawingData.Ppc.Position = this._comboBoxData5.Text;
				drawingData.Ppc.Type = this._comboBoxData6.Text;
				drawingData.Ppc.Volume = this._comboBoxData7.Text;
				drawingData.Ppc.Weight = this._comboBoxData8.Text;
				// double.Parse uses the current culture and throws on non-numeric text, so these
				// boxes must hold numbers before this runs.
				this._drawingGrafic.CaptionWidth = double.Parse(this._textBoxCaptionWidth.Text);
				this._drawingGrafic.CaptionHeight = double.Parse(this._textBoxCaptionHeight.Text);
				this._drawingGrafic.SheetWidth = double.Parse(this._textBoxSheetWidth.Text);
				this._drawingGrafic.SheetHeight = double.Parse(this._textBoxSheetHeight.Text);
				// A scale of zero or below becomes 1.0. Example: 0 gives 1.0, and 50 stays 50.
				this._drawingGrafic.Scale = ((double.Parse(this._textBoxScale.Text) > 0.0) ? double.Parse(this._textBoxScale.Text) : 1.0);
				this._drawingGrafic.Margin = (this._checkBoxWithoutBorder.Checked ? 1 : 0);
				// The NumericUpDown holds a decimal, and the cast drops any fraction.
				drawingData.Quantity = (int) this._numericUpDownQuantity.Value;

				this._global.Plantx = this._takeOverDrawingData;
				drawingData.Ppc.ComponentType = this._textProdken;
				System.Collections.Generic.List<StringStruct> author = new System.Collections.Generic.List<StringStruct>();
				author.Add( new StringStruct { Text = this._comboBoxAuthor.Text } );
				author.Add( new StringStruct { Text = this._comboBoxEMail.Text } );
				author.Add( new StringStruct { Text = this._comboBoxTelephone.Text } );
				author.Add( new StringStruct { Text = this._comboBoxFax.Text } );
				drawingData.Author = (ListWrapper<StringStruct>) author;
				drawingData.SignedDate = this._comboBoxSigned.Text;
				int AsbNumber1;
				AsbNumber1 = 0;
				// Text that is not an integer, including an empty field, stores 0.
				if ( ! int.TryParse(this._comboBoxAsbNumber1.Text, out AsbNumber1) )
					AsbNumber1 = 0;
				drawingData.AsbNumber1 = AsbNumber1;
				drawingData.AsbNumber2 = this._comboBoxAsbNumber2.Text;
				System.Collections.Generic.List<StringStruct> freeTexts = new System.Collections.Generic.List<StringStruct>();
				freeTexts.Add( new StringStruct { Text = this._comboBoxFreeText1.Text } );
				freeTexts.Add( new StringStruct { Text = this._comboBoxFreeText2.Text } );
				freeTexts.Add( new StringStruct { Text = this._comboBoxFreeText3.Text } );
				freeTexts.Add( new StringStruct { Text = this._comboBoxFreeText4.Text } );
				freeTexts.Add( new StringStruct { Text = this._comboBoxFreeText5.Text } );
				freeTexts.Add( new StringStruct { Text = this._comboBoxFreeText6.Text } );
				freeTexts.Add( new StringStruct { Text = this._comboBoxFreeText7.Text } );
				freeTexts.Add( new StringStruct { Text = this._comboBoxFreeText8.Text } );
				freeTexts.Add( new StringStruct { Text = this._comboBoxFreeText9.Text } );
				freeTexts.Add( new StringStruct { Text = this._comboBoxFreeText10.Text } );
				freeTexts.Add( new StringStruct { Text = this._comboBoxFreeText11.Text } );
				drawingData.FreeTexts = (ListWrapper<StringStruct>) freeTexts;
				// Only a new plan gets a mode: a checked editor button gives 1 and an unchecked
				// one gives 2. An existing drawing keeps its mode.
				if ( this._global.NewPlan )
				{
					drawingData.Mode = this._checkBoxButtonEditorMode.Checked ? 1 : 2;
				}
				drawingData.IsShopDrawing = this._checkBoxButtonDrawingType.Checked;

			}
		}

		/// <summary>
		/// Does nothing in multi-drawing mode, so the settings stay as passed.
		/// </summary>
		private void FillSettingsData(Settings settings)
		{
			if (!this._global.GlobalModificationMode)
			{
				if (this._global.NewPlan && Config.StrakonPackage != StrakonPackage.Raumgestaltung)
				{
					settings.SaveModelRef = false;
					return;
				}
				settings.SaveModelRef = this._saveModelReference;
			}
		}

		/// <summary>
		/// Asks for confirmation and returns false on No without changing anything. Otherwise every
		/// drawing gets each field whose control does not show Strings.Varied. Example: with
		/// Content "Wall" and Status Varied, each Description becomes "Wall" and each Status stays.
		/// List fields are set by index, so Customer and Project need at least 3 entries, Author 4
		/// and FreeTexts 11.
		/// </summary>
		private bool TransferModifiedData()
		{
			if (NotifyDialog.ShowMessage(Strings.Report, Strings.ApplyDrawingDataModifications, NotifyButtonSet.YesNo) == NotifyDialogResult.No)
			{
				return false;
			}
			for (int i = 0; i < this._dataList.Items.Count; i++)
			{
				Data data = this._dataList.Items[i];
				if (!this._comboBoxContent.Text.Equals(Strings.Varied))
				{
					data.Description = this._comboBoxContent.Text;
				}
				if (!this._comboBoxDrawing1.Text.Equals(Strings.Varied))
				{
					data.DrawingNumber = this._comboBoxDrawing1.Text;
				}
				if (!this._comboBoxDrawing2.Text.Equals(Strings.Varied))
				{
					data.RebarDrawing = this._comboBoxDrawing2.Text;
				}
				if (!this._comboBoxStatus.Text.Equals(Strings.Varied))
				{
					data.Status = this._comboBoxStatus.Text;
				}
				if (!this._comboBoxClient.Text.Equals(Strings.Varied))
				{
					data.Customer[0].Text = this._comboBoxClient.Text;
				}
				if (!this._comboBoxClient2.Text.Equals(Strings.Varied))
				{
					data.Customer[1].Text = this._comboBoxClient2.Text;
				}
				if (!this._comboBoxClient3.Text.Equals(Strings.Varied))
				{
					data.Customer[2].Text = this._comboBoxClient3.Text;
				}
				if (!this._comboBoxProject.Text.Equals(Strings.Varied))
				{
					data.Project[0].Text = this._comboBoxProject.Text;
				}
				if (!this._comboBoxProject2.Text.Equals(Strings.Varied))
				{
					data.Project[1].Text = this._comboBoxProject2.Text;
				}
				if (!this._comboBoxProject3.Text.Equals(Strings.Varied))
				{
					data.Project[2].Text = this._comboBoxProject3.Text;
				}
				if (!this._comboBoxAxis.Text.Equals(Strings.Varied))
				{
					data.Component = this._comboBoxAxis.Text;
				}
				if (!this._comboBoxBuildSection.Text.Equals(Strings.Varied))
				{
					data.Level = this._comboBoxBuildSection.Text;
				}
				if (!this._comboBoxOrderNumber.Text.Equals(Strings.Varied))
				{
					data.OrderNumber = this._comboBoxOrderNumber.Text;
				}
				if (!this._comboBoxData1.Text.Equals(Strings.Varied))
				{
					data.Ppc.Steel = this._comboBoxData1.Text;
				}
				if (!this._comboBoxData2.Text.Equals(Strings.Varied))
				{
					data.Ppc.Concrete = this._comboBoxData2.Text;
				}
				if (!this._comboBoxData3.Text.Equals(Strings.Varied))
				{
					data.Ppc.Cover = this._comboBoxData3.Text;
				}
				if (!this._comboBoxData4.Text.Equals(Strings.Varied))
				{
					data.Ppc.Prestress = this._comboBoxData4.Text;
				}
				if (!this._comboBoxData5.Text.Equals(Strings.Varied))
				{
					data.Ppc.Position = this._comboBoxData5.Text;
				}
				if (!this._comboBoxData6.Text.Equals(Strings.Varied))
				{
					data.Ppc.Type = this._comboBoxData6.Text;
				}
				if (!this._comboBoxData7.Text.Equals(Strings.Varied))
				{
					data.Ppc.Volume = this._comboBoxData7.Text;
				}
				if (!this._comboBoxData8.Text.Equals(Strings.Varied))
				{
					data.Ppc.Weight = this._comboBoxData8.Text;
				}
				if (!this._comboBoxAuthor.Text.Equals(Strings.Varied))
				{
					data.Author[0].Text = this._comboBoxAuthor.Text;
				}
				if (!this._comboBoxEMail.Text.Equals(Strings.Varied))
				{
					data.Author[1].Text = this._comboBoxEMail.Text;
				}
				if (!this._comboBoxTelephone.Text.Equals(Strings.Varied))
				{
					data.Author[2].Text = this._comboBoxTelephone.Text;
				}
				if (!this._comboBoxFax.Text.Equals(Strings.Varied))
				{
					data.Author[3].Text = this._comboBoxFax.Text;
				}
				if (!this._comboBoxSigned.Text.Equals(Strings.Varied))
				{
					data.SignedDate = this._comboBoxSigned.Text;
				}
				if (!this._comboBoxAsbNumber1.Text.Equals(Strings.Varied))
				{
					// Non-numeric text stores 0 on every drawing, as in FillDrawingData.
					int asbNumber;
					asbNumber = 0;
					if (!int.TryParse(this._comboBoxAsbNumber1.Text, out asbNumber))
					{
						asbNumber = 0;
					}
					data.AsbNumber1 = asbNumber;
				}
				if (!this._comboBoxAsbNumber2.Text.Equals(Strings.Varied))
				{
					data.AsbNumber2 = this._comboBoxAsbNumber2.Text;
				}
				if (!this._comboBoxFreeText1.Text.Equals(Strings.Varied))
				{
					data.FreeTexts[0].Text = this._comboBoxFreeText1.Text;
				}
				if (!this._comboBoxFreeText2.Text.Equals(Strings.Varied))
				{
					data.FreeTexts[1].Text = this._comboBoxFreeText2.Text;
				}
				if (!this._comboBoxFreeText3.Text.Equals(Strings.Varied))
				{
					data.FreeTexts[2].Text = this._comboBoxFreeText3.Text;
				}
				if (!this._comboBoxFreeText4.Text.Equals(Strings.Varied))
				{
					data.FreeTexts[3].Text = this._comboBoxFreeText4.Text;
				}
				if (!this._comboBoxFreeText5.Text.Equals(Strings.Varied))
				{
					data.FreeTexts[4].Text = this._comboBoxFreeText5.Text;
				}
				if (!this._comboBoxFreeText6.Text.Equals(Strings.Varied))
				{
					data.FreeTexts[5].Text = this._comboBoxFreeText6.Text;
				}
				if (!this._comboBoxFreeText7.Text.Equals(Strings.Varied))
				{
					data.FreeTexts[6].Text = this._comboBoxFreeText7.Text;
				}
				if (!this._comboBoxFreeText8.Text.Equals(Strings.Varied))
				{
					data.FreeTexts[7].Text = this._comboBoxFreeText8.Text;
				}
				if (!this._comboBoxFreeText9.Text.Equals(Strings.Varied))
				{
					data.FreeTexts[8].Text = this._comboBoxFreeText9.Text;
				}
				if (!this._comboBoxFreeText10.Text.Equals(Strings.Varied))
				{
					data.FreeTexts[9].Text = this._comboBoxFreeText10.Text;
				}
				if (!this._comboBoxFreeText11.Text.Equals(Strings.Varied))
				{
					data.FreeTexts[10].Text = this._comboBoxFreeText11.Text;
				}
			}
			// True tells the caller that the changes were written into the list.
			return true;
		}


	}
}
