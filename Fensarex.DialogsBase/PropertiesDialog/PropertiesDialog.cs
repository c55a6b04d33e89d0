/*
 * Builds, shows and runs a modal properties dialog around a property grid bound to a
 * PropertiesModel. The static factory picks a concrete dialog subclass from the style, and
 * Initialize binds the model, the OK and Cancel buttons, the grid events and any extra field
 * handlers. While the dialog is open, grid events keep the title and the OK button's enabled state
 * current. Load and Shown restore the grid's state and settings, and closing with OK lets the
 * model keep the dialog open. A small static profile class supplies the font size through a
 * replaceable getter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Fensarex.Util;

namespace Fensarex.DialogsBase.PropertiesDialog
{
	public partial class PropertiesDialog : Dialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		IContainer components = null;
		/// <summary>
		/// Base title. Handlers append the root category label and the model suffix to it, and it
		/// may be null.
		/// </summary>
		string _dialogTitle;
		/// <summary>
		/// When true, every grid property change re-checks the whole model and enables OK only
		/// while the model is valid.
		/// </summary>
		private bool _validateModel = false;
		/// <summary>
		/// Set only by the ShowDialog overload with this flag. It makes the grid the auto-focus
		/// control on Load and selects the first field on Shown.
		/// </summary>
		private bool _firstReadyToInput = false;
		/// <summary>
		/// Shows an error icon beside the OK button while validation fails.
		/// </summary>
		private ErrorProvider _errorProvider = new ErrorProvider();

		public bool ValidateModel
		{
			get { return _validateModel; }
			set { _validateModel = value; }
		}

		/// <summary>
		/// Pure and Minimal both create PropertiesDialogMinimal and differ only by its flag, and an
		/// unrecognised style falls back to a tree without checkboxes. Only WithImageBoxAndPreview
		/// uses preview and stopPreview. Initialize then runs on whichever dialog was chosen.
		/// </summary>
		public static PropertiesDialog CreateDialog(PropertiesDialogStyle style, PropertiesModel model, string dialogTitle, string dialogId, Preview preview, EventHandler stopPreview, IEnumerable<KeyValuePair<Type, PropertiesFieldHandler>> additionalHandlers)
		{
			PropertiesDialog result;

			switch (style)
			{
				case PropertiesDialogStyle.Pure:
					result = new PropertiesDialogMinimal(true);
					break;
				case PropertiesDialogStyle.Minimal:
					result = new PropertiesDialogMinimal(false);
					break;

				case PropertiesDialogStyle.WithImageBox:
					result = new PropertiesDialogWithImageBox();
					break;

				case PropertiesDialogStyle.WithImageBoxAndPreview:
					result = new PropertiesDialogWithImageBoxAndPreview(preview, stopPreview);
					break;

				case PropertiesDialogStyle.WithTree:
					result = new PropertiesDialogWithTree(false);
					break;

				case PropertiesDialogStyle.WithTreeAndCheckBoxes:
					result = new PropertiesDialogWithTree(true);
					break;

				default:
					result = new PropertiesDialogWithTree(false);
					break;
			}

			result.Initialize(model, dialogTitle, dialogId, additionalHandlers);
			return result;
		}

		/// <summary>
		/// Passes null for preview, stopPreview and additional handlers.
		/// </summary>
		public static DialogResult ShowDialog(PropertiesDialogStyle style, PropertiesModel model, string dialogTitle, string dialogId, bool firstReadyToInput = false)
		{
			return ShowDialog(style, model, dialogTitle, dialogId, null, null, null, firstReadyToInput);
		}

		public static DialogResult ShowDialog(Preview preview, PropertiesDialogStyle style, PropertiesModel model, string dialogTitle, string dialogId, bool firstReadyToInput = false)
		{
			return ShowDialog(style, model, dialogTitle, dialogId, preview, null, null, firstReadyToInput);
		}

		/// <summary>
		/// The flag and ModelessActives are assigned before ShowDialog, because the Load and Shown
		/// handlers read them.
		/// </summary>
		public static DialogResult ShowDialog(PropertiesDialogStyle style, PropertiesModel model, string dialogTitle, string dialogId, Preview preview, EventHandler stopPreview, IEnumerable<KeyValuePair<Type, PropertiesFieldHandler>> additionalHandlers, bool firstReadyToInput = false)
		{
			var dialog = CreateDialog(style, model, dialogTitle, dialogId, preview, stopPreview, additionalHandlers);
			dialog.ModelessActives = model.ModelessActives;
			dialog._firstReadyToInput = firstReadyToInput;
			return dialog.ShowDialog();
		}

		/// <summary>
		/// The subscription lets a new model from the binding replace the grid's model while the
		/// dialog is open. This overload never sets the first-input flag, so it stays false.
		/// </summary>
		public static DialogResult ShowDialog(PropertiesDialogStyle style, BindingPropertiesModel bindingModel, string dialogTitle, string dialogId, Preview preview, EventHandler stopPreview, IEnumerable<KeyValuePair<Type, PropertiesFieldHandler>> additionalHandlers)
		{
			var dialog = CreateDialog(style, bindingModel.Model, dialogTitle, dialogId, preview, stopPreview, additionalHandlers);
			bindingModel.ModelChanged += dialog.HandleModelChanged;
			return dialog.ShowDialog();
		}

		private void HandleModelChanged(PropertiesModel model)
		{
			Model = model;
		}

		/// <summary>
		/// The model is held by the grid, not by the dialog. Setting null clears the grid, and
		/// setting any other model reruns OnLoadForm so the grid rebuilds.
		/// </summary>
		public PropertiesModel Model
		{
			get
			{
				return GetPropertiesGrid().Model;
			}
			set
			{
				var propertiesGrid = GetPropertiesGrid();
				if (value == null)
				{
					propertiesGrid.Model = null;
					propertiesGrid.Clear();
					return;
				}

				propertiesGrid.Model = value;
				propertiesGrid.OnLoadForm();
			}
		}

		/// <summary>
		/// InitializeComponent must run first, because it wires the Load and Shown handlers.
		/// Additional handlers are registered one pair at a time, keyed by field type.
		/// </summary>
		private void Initialize(PropertiesModel model, string dialogTitle, string dialogId, IEnumerable<KeyValuePair<Type, PropertiesFieldHandler>> additionalHandlers)
		{
			InitializeComponent();
			_dialogTitle = dialogTitle;
			_dialogId = dialogId;

			ButtonSet = StandardButtonSets.OkCancel;
			_okButton.Click += HandleOkButtonClick;
			_cancelButton.Click += HandleCancelButtonClick;

			var propertiesGrid = GetPropertiesGrid();
			propertiesGrid.Model = model;
			propertiesGrid.CategoryChanged += PropertiesGridCategoryChanged;
			propertiesGrid.PropertyChanged += PropertiesGridPropertyChanged;
			propertiesGrid.SelectedObjectChanged += PropertiesGridSelectedObjectChanged;

			if (additionalHandlers != null)
			{
				foreach (var pair in additionalHandlers)
				{
					propertiesGrid.RegisterFieldHandler(pair.Key, pair.Value);
				}
			}
		}

		/// <summary>
		/// A selection inside a category gives a title such as "Title - RootLabel", and a selection
		/// with no category shows the bare title. The suffix is appended with no separator.
		/// </summary>
		private void PropertiesGridSelectedObjectChanged(object sender, SelectedObjectChangedEventArgs e)
		{
			if (e.PropObject.ParentCategory != null)
			{
				Text = _dialogTitle + " - " + e.PropObject.ParentCategory.GetRootCategory().Label;
			}
			else
			{
				Text = _dialogTitle ?? "";
			}

			if (!string.IsNullOrEmpty(Model.Suffix))
			{
				Text += Model.Suffix;
			}
		}

		void PropertiesGridCategoryChanged(object sender, CategoryChangedEventArgs2 e)
		{
			// There is no null guard here: a null title still concatenates, giving " - RootLabel".
			Text = _dialogTitle + " - " + e.Category.GetRootCategory().Label;
			if (!string.IsNullOrEmpty(Model.Suffix))
			{
				Text += Model.Suffix;
			}
		}

		void PropertiesGridPropertyChanged(object sender, VisualHint.SmartPropertyGrid.PropertyChangedEventArgs e)
		{
			if (ValidateModel)
			{
				// The error is cleared in full once the model is valid again.
				bool isValid = GetPropertiesGrid().Model.IsValid();
				_okButton.Enabled = isValid;
				if (!isValid)
				{
					_errorProvider.SetIconAlignment(_okButton, ErrorIconAlignment.MiddleLeft);
					_errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
					_errorProvider.SetError(_okButton, "Der Dialog enthält unzulässige Werte!");
				}
				else
				{
					_errorProvider.Clear();
				}
			}

		}

		void PropertiesDialogLoad(object sender, EventArgs e)
		{
			this.Text = _dialogTitle;
			// Switches the UI thread to the invariant culture, so all later formatting on that
			// thread uses it, for example "." as the decimal separator.
			System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
			if (!this.DesignMode)
			{
				// In the designer, grid loading, sizing and layout are skipped.
				GetPropertiesGrid().OnLoadForm();
				if (_firstReadyToInput)
					AutoFocusControl = GetPropertiesGrid();
				GetMainPanel().MinimumSize = GetMinimumSize();
				LayoutMainControl(GetMainPanel());
			}
		}

		private void Dialog_Shown(object sender, EventArgs e)
		{
			if (_firstReadyToInput)
			{
				GetPropertiesGrid().SelectFirst();
			}

			// Collapsed categories and tree nodes are restored after the dialog is shown, from the
			// "PropertyGrid" child of the inherited settings.
			GetPropertiesGrid().LoadCollapsedCategoriesSettings(_settings.GetChild("PropertyGrid"), "CollapsedCategories");
			GetPropertiesGrid().LoadCollapsedTreeNodesSettings(_settings.GetChild("PropertyGrid"), "CollapsedTreeNodes");
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// OnConfirm runs only when the result is OK. A YES answer cancels the close, so the
			// dialog stays open; Cancel and the window's close box skip it.
			if ((DialogResult == DialogResult.OK) && (Model.OnConfirm() == KeepDialogOpen.YES))
			{
				e.Cancel = true;
			}

			base.OnFormClosing(e);
		}

		protected void HandleCancelButtonClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		protected void HandleOkButtonClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Grid settings live under a "PropertyGrid" child, which is created if it is missing.
		/// Designer mode skips this step.
		/// </summary>
		protected override void LoadSettings(Settings settings)
		{
			base.LoadSettings(settings);

			if (!this.DesignMode)
			{
				GetPropertiesGrid().LoadSettings(settings.GetOrCreateChild("PropertyGrid"));
			}
		}

		/// <summary>
		/// Writes grid settings to the same "PropertyGrid" child that LoadSettings reads.
		/// </summary>
		protected override void SaveSettings(Settings settings)
		{
			base.SaveSettings(settings);

			if (!this.DesignMode)
			{
				GetPropertiesGrid().SaveSettings(settings.GetOrCreateChild("PropertyGrid"));
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertiesDialog));
			this.SuspendLayout();
			// 
			// PropertiesDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			resources.ApplyResources(this, "$this");
			this.DoActivation = false;
			this.Name = "PropertiesDialog";
			this.Load += new System.EventHandler(this.PropertiesDialogLoad);
			this.ResumeLayout(false);
			this.PerformLayout();
			this.Shown += new System.EventHandler(this.Dialog_Shown);

		}
		#endregion
	}

	/// <summary>
	/// Supplies the dialog font size. A host can install GetFontSizeHandler to override the default
	/// of 8.
	/// </summary>
	public static class PropertiesDialogProfile
	{
		private const int defaultValue = 8;
		public delegate int FontSizeGetter(int defaultValue);
		public static FontSizeGetter GetFontSizeHandler;

		/// <summary>
		/// With no handler installed, returns 8. Otherwise the handler receives 8 and its return
		/// value is used as is.
		/// </summary>
		public static int GetFontSize()
		{
			if (GetFontSizeHandler == null)
				return defaultValue;

			return GetFontSizeHandler(defaultValue);
		}

	}

}
