/*
 * Shows a group setting as a read-only text box, an options button and an image-drawn checkbox,
 * with the text box and checkbox bound to the Text and DisplayAll properties of a
 * DisplayGroupsViewModel. A button click goes to an action taken from a parent AdminControl in
 * OnLoad, or else to DisplayGroupsButtonClick. A checkbox change redraws its image, updates its
 * tooltip and forwards to DisplayAllGroupsCheckBoxCheckedChanged. Tooltip texts and the parent
 * action are only set once the control loads inside a parent, and focus moves to FocusAfterActions
 * after each handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Controls = Fensarex.DialogsBase.Controls;

namespace Fensarex.StrakonDialogs.Admin
{
	public class DisplayGroupsControl : UserControl
	{		
		public DisplayGroupsControl()
		{
			InitializeComponent();
			// The tooltip method tests this field for null, so it returns early if called before
			// this line has run.
			_toolTip = new ToolTip();
			// CheckedChanged updates the image only on later changes, so the initial state is
			// drawn here.
			Image displayAllGroupsCheckBoxImage = _displayAllGroupsCheckBox.Checked ? Imagery.IconIdResolver.GetBitmap(Imagery.IconSize._12x12, Imagery.IconId.CheckBoxChecked_12x12) : Imagery.IconIdResolver.GetBitmap(Imagery.IconSize._12x12, Imagery.IconId.CheckBoxUnchecked_12x12);
			_displayAllGroupsCheckBox.Image = displayAllGroupsCheckBoxImage;
		}

		private ToolTip _toolTip;		
		private DisplayGroupsViewModel _dataSource;
		public DisplayGroupsViewModel DataSource
		{
			get
			{
				return _dataSource;
			}
			set
			{
				_dataSource = value;
				if (_dataSource != null)
				{
					// Bindings are added on every non-null assignment. Set DataSource to null
					// before switching sources, because WinForms rejects a second binding to the
					// same property.
					_displayGroupsTextBox.DataBindings.Add("Text", _dataSource, "Text", true, DataSourceUpdateMode.OnPropertyChanged);
					_displayAllGroupsCheckBox.DataBindings.Add("Checked", _dataSource, "DisplayAll", true, DataSourceUpdateMode.OnPropertyChanged);
				}
				else
				{
					// The indexer looks the binding up by control property name and gives null
					// when none exists, so clearing an already unbound control does nothing.
					Binding binding = _displayGroupsTextBox.DataBindings["Text"];
					if (binding != null)
					{
						_displayGroupsTextBox.DataBindings.Remove(binding);
					}
					binding = _displayAllGroupsCheckBox.DataBindings["Checked"];
					if (binding != null)
					{
						_displayAllGroupsCheckBox.DataBindings.Remove(binding);
					}
				}
			}
		}

		/// <summary>
		/// Focus is moved here after the button or checkbox handler finishes. Null leaves the focus
		/// where it is.
		/// </summary>
		public Control FocusAfterActions { get; set; }

		public event EventHandler DisplayGroupsButtonClick;

		private void _displayGroupsButton_Click(object sender, EventArgs e)
		{
			// An action from the parent takes precedence. The event fires only when no action was
			// picked up in OnLoad.
			if (_onPerformAction != null)
			{
				// UpdateDisplayGroups is the only key this control sends. What it does is up to
				// the parent's action.
				AdminControlActionEventArgs controlActionEventArgs = new AdminControlActionEventArgs(AdminControlActionKeys.UpdateDisplayGroups);
				_onPerformAction(controlActionEventArgs);
			}
			else if (DisplayGroupsButtonClick != null)
			{
				DisplayGroupsButtonClick(sender, e);
			}

			if (FocusAfterActions != null)
			{
				FocusAfterActions.Focus();
			}
		}

		public event EventHandler DisplayAllGroupsCheckBoxCheckedChanged;

		private void _displayAllGroupsCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			SetDisplayAllGroupsCheckBoxToolTip();
			// This is the same image choice as in the constructor, so a change to the icons must
			// be made in both places.
			Image displayAllGroupsCheckBoxImage = _displayAllGroupsCheckBox.Checked ? Imagery.IconIdResolver.GetBitmap(Imagery.IconSize._12x12, Imagery.IconId.CheckBoxChecked_12x12) : Imagery.IconIdResolver.GetBitmap(Imagery.IconSize._12x12, Imagery.IconId.CheckBoxUnchecked_12x12);
			_displayAllGroupsCheckBox.Image = displayAllGroupsCheckBoxImage;
			if (DisplayAllGroupsCheckBoxCheckedChanged != null)
			{
				// DisplayAll is written here only when a subscriber exists, and _dataSource must
				// then be non-null. Otherwise only the data binding updates it.
				_dataSource.DisplayAll = _displayAllGroupsCheckBox.Checked;
				DisplayAllGroupsCheckBoxCheckedChanged(sender, e);
			}
			if (FocusAfterActions != null)
			{
				FocusAfterActions.Focus();
			}
		}

		private void SetDisplayAllGroupsCheckBoxToolTip()
		{
			// Skipped until OnLoad has set the texts. CheckedChanged can fire from binding before
			// that.
			if (_toolTip == null || string.IsNullOrEmpty(_textDisplayGroupsAll) || string.IsNullOrEmpty(_textDisplayGroupsSelected) || string.IsNullOrWhiteSpace(_textDisplayGroupsAll) || string.IsNullOrWhiteSpace(_textDisplayGroupsSelected))
			{
				return;
			}
			// Checked shows the text for all groups, and unchecked shows the text for the selected
			// groups.
			if (_displayAllGroupsCheckBox.Checked)
			{
				_toolTip.SetToolTip(_displayAllGroupsCheckBox, _textDisplayGroupsAll);
			}
			else
			{
				_toolTip.SetToolTip(_displayAllGroupsCheckBox, _textDisplayGroupsSelected);
			}			
		}

		private string _textDisplayGroups;
		/// <summary>
		/// These tooltip texts for the checked and unchecked states stay null until OnLoad finds a
		/// parent of a known type.
		/// </summary>
		private string _textDisplayGroupsAll;
		private string _textDisplayGroupsSelected;
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Parents of other types leave the texts null, so no checkbox tooltip is shown.
			if ((Parent as StandardAdminControl) != null)
			{
				_textDisplayGroups = AdminControlStrings.DisplayCatalog;
				_textDisplayGroupsAll = AdminControlStrings.DisplayCatalogAll;
				_textDisplayGroupsSelected = AdminControlStrings.DisplayCatalogSelected;
				// The button tooltip is set once here and does not change with the checkbox state.
				_toolTip.SetToolTip(_displayGroupsButton, AdminControlStrings.DisplayCatalog);
			}
			else if ((Parent as ReferenceViewAdminControl) != null)
			{
				_textDisplayGroups = AdminControlStrings.DisplayPlan;					
				_textDisplayGroupsAll = ReferenceViewAdminControlStrings.DisplayPlanAll;
				_textDisplayGroupsSelected = ReferenceViewAdminControlStrings.DisplayPlanSelected;					
				_toolTip.SetToolTip(_displayGroupsButton, AdminControlStrings.DisplayPlan);					
			}
			// This runs after the texts are assigned, so the tooltip matches a state that was
			// already bound before the control loaded.
			SetDisplayAllGroupsCheckBoxToolTip();

			// A parent's action is taken only if none has been set yet.
			if (Parent as AdminControl != null && _onPerformAction == null)
			{
				// The parent's OnPerformAction is stored as a delegate. Because it is only taken
				// while the field is null, a later load under another parent keeps the first
				// parent's action.
				_onPerformAction = (Parent as AdminControl).OnPerformAction;
			}
		}

		/// <summary>
		/// While this is null, button clicks raise DisplayGroupsButtonClick instead.
		/// </summary>
		private Action<AdminControlActionEventArgs> _onPerformAction = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}		
		/// <summary>
		/// The text box is read-only, so its text changes only through the binding. The checkbox is
		/// held at 21x21 so that only its image shows.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayGroupsControl));
			this._displayGroupsTextBox = new Fensarex.DialogsBase.Controls.TextBox();
            this._displayGroupsButton = new Fensarex.DialogsBase.Controls.IconButtonSmall();
            this._displayAllGroupsCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // _displayGroupsTextBox
            // 
            resources.ApplyResources(this._displayGroupsTextBox, "_displayGroupsTextBox");
            this._displayGroupsTextBox.Marked = false;
            this._displayGroupsTextBox.MinimumSize = new System.Drawing.Size(10, 20);
            this._displayGroupsTextBox.Name = "_displayGroupsTextBox";
            this._displayGroupsTextBox.ReadOnly = true;
            // 
            // _displayGroupsButton
            // 
            resources.ApplyResources(this._displayGroupsButton, "_displayGroupsButton");
            this._displayGroupsButton.Icon = Imagery.IconId12X12.Options;
            this._displayGroupsButton.Marked = false;
            this._displayGroupsButton.MinimumSize = new System.Drawing.Size(21, 21);
            this._displayGroupsButton.Name = "_displayGroupsButton";
            this._displayGroupsButton.UseVisualStyleBackColor = true;
            this._displayGroupsButton.Click += new System.EventHandler(this._displayGroupsButton_Click);
            // 
            // _displayAllGroupsCheckBox
            // 
            resources.ApplyResources(this._displayAllGroupsCheckBox, "_displayAllGroupsCheckBox");
            this._displayAllGroupsCheckBox.MaximumSize = new System.Drawing.Size(21, 21);
            this._displayAllGroupsCheckBox.MinimumSize = new System.Drawing.Size(21, 21);
            this._displayAllGroupsCheckBox.Name = "_displayAllGroupsCheckBox";
            this._displayAllGroupsCheckBox.UseVisualStyleBackColor = true;
            this._displayAllGroupsCheckBox.CheckedChanged += new System.EventHandler(this._displayAllGroupsCheckBox_CheckedChanged);
            // 
            // DisplayGroupsControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this._displayAllGroupsCheckBox);
            this.Controls.Add(this._displayGroupsButton);
            this.Controls.Add(this._displayGroupsTextBox);
            this.Name = "DisplayGroupsControl";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		private System.ComponentModel.IContainer components = null;
		private Fensarex.DialogsBase.Controls.TextBox _displayGroupsTextBox;
        private Fensarex.DialogsBase.Controls.IconButtonSmall _displayGroupsButton;
        private System.Windows.Forms.CheckBox _displayAllGroupsCheckBox;		
	}
}
