/*
 * Shows a dialog that edits a private copy of a colour and cursor configuration (an Ambience),
 * previews each change at once, and manages named colour schemes through the static Ambience
 * service. The constructor copies the caller's ambience, fills the controls from it and selects
 * the stored scheme name. The control handlers write into the shared _ambience and push the same
 * value into _preview. Code that sets the scheme selector's Text itself sets _doNotReadAmbience
 * first, so the selector handler does not load that scheme over the edited settings. On OK the
 * chosen scheme is made active if it changed, then the edited settings are saved as "color.sys"
 * and that file is activated.
 */
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces.ColorManagement;
using Fensarex.StrakonDialogs.PropertiesDialog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ComboBox = Fensarex.DialogsBase.Controls.ComboBox;
using GroupBox = Fensarex.DialogsBase.Controls.GroupBox;
using Label = Fensarex.DialogsBase.Controls.Label;
using RadioButton = Fensarex.DialogsBase.Controls.RadioButton;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// Owns the scheme list state (_schemas, _schemaSelected, _preselectedSchema) and keeps the
    /// preview, colour box and cursor lists in step with _ambience.
    /// </summary>
    public class ColorConfigurationDialog : Dialog
    {
        #region Private Controls

        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox1;
        private Label label2;
        private Label label1;
        private RadioButton _systemRadioButton;
        private RadioButton _strakonRadioButton;
        private SettingsPreviewBox _preview;
        private IconButtonSmall _penDialogButton;
        private Label label4;
        private Label label3;
        private ComboBox _toolBarCursorComboBox;
        private ComboBox _drawingAreaCursorComboBox;
        private Label label5;
        private ComboBox _previewComboBox;
        private ColorBox _colorBox;
        private Panel _mainPanel;
        private ComboBox _schemaSelector;
        private IconButtonLarge _saveSchemaButton;
        private Label label6;
        /// <summary>
        /// While true, _schemaSelector_SelectedIndexChanged returns before touching storage or
        /// controls; each setter puts it back to false right after its own Text assignment.
        /// </summary>
        private bool _doNotReadAmbience = false;
        
        #endregion Private Controls

        #region Private Fields

        /// <summary>
        /// The working configuration that every handler edits; a successful scheme load or save may
        /// replace it through the ref parameter.
        /// </summary>
        private Ambience _ambience;

        #endregion Private Fields

        #region Public Controls and Fields

        /// <summary>
        /// Scheme names from the service; the delete handler removes names from it, and
        /// UpdateSchemeSelector rebuilds the selector items from it.
        /// </summary>
        public IList<string> _schemas = null;
        private IconButtonLarge _saveSchemaAsButton;
        private IconButtonLarge _deleteSchemaButton;
        /// <summary>
        /// Name of the scheme last loaded or saved under a new name; null only after the last
        /// scheme has been deleted.
        /// </summary>
        private string _schemaSelected;
        private string _preselectedSchema;
        #endregion Public Controls

        #region Private Methods and Event Handlers

        #region Private Designer

        /// <summary>
        /// Builds the controls and applies their texts, sizes and positions from the form's
        /// resources. The preview list gets ColorConfigurationStrings.PreviewMarks first and then
        /// ten resource strings, and the handler uses the list index as the preview page.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorConfigurationDialog));
            this._mainPanel = new System.Windows.Forms.Panel();
            this._schemaSelector = new Fensarex.DialogsBase.Controls.ComboBox();
            this.groupBox2 = new Fensarex.DialogsBase.Controls.GroupBox();
            this.label4 = new Fensarex.DialogsBase.Controls.Label();
            this.label3 = new Fensarex.DialogsBase.Controls.Label();
            this._toolBarCursorComboBox = new Fensarex.DialogsBase.Controls.ComboBox();
            this._drawingAreaCursorComboBox = new Fensarex.DialogsBase.Controls.ComboBox();
            this.groupBox3 = new Fensarex.DialogsBase.Controls.GroupBox();
            this._preview = new Fensarex.DialogsBase.Controls.SettingsPreviewBox();
            this.label5 = new Fensarex.DialogsBase.Controls.Label();
            this._previewComboBox = new Fensarex.DialogsBase.Controls.ComboBox();
            this._deleteSchemaButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._saveSchemaAsButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._saveSchemaButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this.groupBox1 = new Fensarex.DialogsBase.Controls.GroupBox();
            this._colorBox = new Fensarex.DialogsBase.Controls.ColorBox();
            this._penDialogButton = new Fensarex.DialogsBase.Controls.IconButtonSmall();
            this.label2 = new Fensarex.DialogsBase.Controls.Label();
            this.label1 = new Fensarex.DialogsBase.Controls.Label();
            this._systemRadioButton = new Fensarex.DialogsBase.Controls.RadioButton();
            this._strakonRadioButton = new Fensarex.DialogsBase.Controls.RadioButton();
            this.label6 = new Fensarex.DialogsBase.Controls.Label();
            this._mainPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._preview)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._colorBox)).BeginInit();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Controls.Add(this._schemaSelector);
            this._mainPanel.Controls.Add(this.groupBox2);
            this._mainPanel.Controls.Add(this.groupBox3);
            this._mainPanel.Controls.Add(this._deleteSchemaButton);
            this._mainPanel.Controls.Add(this._saveSchemaAsButton);
            this._mainPanel.Controls.Add(this._saveSchemaButton);
            this._mainPanel.Controls.Add(this.groupBox1);
            this._mainPanel.Controls.Add(this.label6);
            this._mainPanel.Name = "_mainPanel";
            // 
            // _schemaSelector
            // 
            resources.ApplyResources(this._schemaSelector, "_schemaSelector");
            this._schemaSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._schemaSelector.FormattingEnabled = true;
            this._schemaSelector.Name = "_schemaSelector";
            this._schemaSelector.SelectedIndexChanged += new System.EventHandler(this._schemaSelector_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BoxedContainer = false;
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this._toolBarCursorComboBox);
            this.groupBox2.Controls.Add(this._drawingAreaCursorComboBox);
            this.groupBox2.Marked = false;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.FixedSize = false;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.FixedSize = false;
            this.label3.Name = "label3";
            // 
            // _toolBarCursorComboBox
            // 
            this._toolBarCursorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._toolBarCursorComboBox.FormattingEnabled = true;
            this._toolBarCursorComboBox.Items.AddRange(new object[] {
            Strings.Cursor_Hand,
            Strings.Cursor_Pointer});
            resources.ApplyResources(this._toolBarCursorComboBox, "_toolBarCursorComboBox");
            this._toolBarCursorComboBox.Name = "_toolBarCursorComboBox";
            this._toolBarCursorComboBox.SelectedIndexChanged += new System.EventHandler(this._toolBarCursorComboBox_SelectedIndexChanged);
            // 
            // _drawingAreaCursorComboBox
            // 
            this._drawingAreaCursorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._drawingAreaCursorComboBox.FormattingEnabled = true;
            resources.ApplyResources(this._drawingAreaCursorComboBox, "_drawingAreaCursorComboBox");
            this._drawingAreaCursorComboBox.Name = "_drawingAreaCursorComboBox";
            this._drawingAreaCursorComboBox.SelectedIndexChanged += new System.EventHandler(this._drawingAreaCursorComboBox_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BoxedContainer = false;
            this.groupBox3.Controls.Add(this._preview);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this._previewComboBox);
            this.groupBox3.Marked = false;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // _preview
            // 
            resources.ApplyResources(this._preview, "_preview");
            this._preview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._preview.DrawingArea = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._preview.DrawingAreaCursor = Fensarex.StrakonInterfaces.ColorManagement.CursorStyle.Cross;
            this._preview.MinimumSize = new System.Drawing.Size(250, 150);
            this._preview.Name = "_preview";
            this._preview.PreviewPage = 0;
            this._preview.TabStop = false;
            this._preview.ToolBar = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._preview.ToolBarCursor = Fensarex.StrakonInterfaces.ColorManagement.CursorStyle.Cross;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.FixedSize = false;
            this.label5.Name = "label5";
            // 
            // _previewComboBox
            // 
            resources.ApplyResources(this._previewComboBox, "_previewComboBox");
            this._previewComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._previewComboBox.FormattingEnabled = true;
            this._previewComboBox.Items.AddRange(new object[] {
            ColorConfigurationStrings.PreviewMarks,
            resources.GetString("_previewComboBox.Items"),
            resources.GetString("_previewComboBox.Items1"),
            resources.GetString("_previewComboBox.Items2"),
            resources.GetString("_previewComboBox.Items3"),
            resources.GetString("_previewComboBox.Items4"),
            resources.GetString("_previewComboBox.Items5"),
            resources.GetString("_previewComboBox.Items6"),
            resources.GetString("_previewComboBox.Items7"),
            resources.GetString("_previewComboBox.Items8"),
            resources.GetString("_previewComboBox.Items9")});
            this._previewComboBox.Name = "_previewComboBox";
            this._previewComboBox.SelectedIndexChanged += new System.EventHandler(this._previewComboBox_SelectedIndexChanged);
            // 
            // _deleteSchemaButton
            // 
            resources.ApplyResources(this._deleteSchemaButton, "_deleteSchemaButton");
            this._deleteSchemaButton.Icon = Fensarex.Imagery.IconId20X20.Delete;
            this._deleteSchemaButton.Marked = false;
            this._deleteSchemaButton.MaximumSize = new System.Drawing.Size(30, 30);
            this._deleteSchemaButton.MinimumSize = new System.Drawing.Size(30, 30);
            this._deleteSchemaButton.Name = "_deleteSchemaButton";
            this._deleteSchemaButton.UseVisualStyleBackColor = true;
            this._deleteSchemaButton.Click += new System.EventHandler(this._deleteSchemaButton_Click);
            // 
            // _saveSchemaAsButton
            // 
            resources.ApplyResources(this._saveSchemaAsButton, "_saveSchemaAsButton");
            this._saveSchemaAsButton.Icon = Fensarex.Imagery.IconId20X20.CopyReg20X20;
            this._saveSchemaAsButton.Marked = false;
            this._saveSchemaAsButton.MaximumSize = new System.Drawing.Size(30, 30);
            this._saveSchemaAsButton.MinimumSize = new System.Drawing.Size(30, 30);
            this._saveSchemaAsButton.Name = "_saveSchemaAsButton";
            this._saveSchemaAsButton.UseVisualStyleBackColor = true;
            this._saveSchemaAsButton.Click += new System.EventHandler(this._saveSchemaAsButton_click);
            // 
            // _saveSchemaButton
            // 
            resources.ApplyResources(this._saveSchemaButton, "_saveSchemaButton");
            this._saveSchemaButton.Icon = Fensarex.Imagery.IconId20X20.FloppyReg20X20;
            this._saveSchemaButton.Marked = false;
            this._saveSchemaButton.MaximumSize = new System.Drawing.Size(30, 30);
            this._saveSchemaButton.MinimumSize = new System.Drawing.Size(30, 30);
            this._saveSchemaButton.Name = "_saveSchemaButton";
            this._saveSchemaButton.UseVisualStyleBackColor = true;
            this._saveSchemaButton.Click += new System.EventHandler(this._saveSchemaButton_click);
            // 
            // groupBox1
            // 
            this.groupBox1.BoxedContainer = false;
            this.groupBox1.Controls.Add(this._colorBox);
            this.groupBox1.Controls.Add(this._penDialogButton);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this._systemRadioButton);
            this.groupBox1.Controls.Add(this._strakonRadioButton);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Marked = false;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // _colorBox
            // 
            this._colorBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._colorBox.Color = System.Drawing.Color.Empty;
            resources.ApplyResources(this._colorBox, "_colorBox");
            this._colorBox.Name = "_colorBox";
            this._colorBox.TabStop = false;
            this._colorBox.Click += new System.EventHandler(this._colorBox_Click);
            // 
            // _penDialogButton
            // 
            this._penDialogButton.Icon = Fensarex.Imagery.IconId12X12.Customize;
            resources.ApplyResources(this._penDialogButton, "_penDialogButton");
            this._penDialogButton.Marked = false;
            this._penDialogButton.MinimumSize = new System.Drawing.Size(21, 21);
            this._penDialogButton.Name = "_penDialogButton";
            this._penDialogButton.UseVisualStyleBackColor = true;
            this._penDialogButton.Click += new System.EventHandler(this._penDialogButtonClick);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.FixedSize = false;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.FixedSize = false;
            this.label1.Name = "label1";
            // 
            // _systemRadioButton
            // 
            resources.ApplyResources(this._systemRadioButton, "_systemRadioButton");
            this._systemRadioButton.Name = "_systemRadioButton";
            this._systemRadioButton.TabStop = true;
            this._systemRadioButton.UseVisualStyleBackColor = true;
            this._systemRadioButton.CheckedChanged += new System.EventHandler(this._ColorSetRadioButton_CheckedChanged);
            // 
            // _strakonRadioButton
            // 
            resources.ApplyResources(this._strakonRadioButton, "_strakonRadioButton");
            this._strakonRadioButton.Name = "_strakonRadioButton";
            this._strakonRadioButton.TabStop = true;
            this._strakonRadioButton.UseVisualStyleBackColor = true;
            this._strakonRadioButton.CheckedChanged += new System.EventHandler(this._ColorSetRadioButton_CheckedChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.FixedSize = false;
            this.label6.Name = "label6";
            // 
            // ColorConfigurationDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "ColorConfigurationDialog";
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            this._mainPanel.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._preview)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._colorBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Private Designer

        /// <summary>
        /// Starts from Ambience.Standard when the caller supplies no configuration.
        /// </summary>
        public ColorConfigurationDialog() : this(Ambience.Standard)
        {
        }

        public ColorConfigurationDialog(Ambience ambience)
        {
            // Controls must exist before the ambience is pushed into the preview and the combo
            // boxes below.
            InitializeComponent();

            // The dialog edits a copy, so changes reach the caller's ambience only through the OK
            // handler's save.
            Ambience.Copy(ambience, ref this._ambience);
            // The preview and colour box read from the copy, not from the argument, so edits shown
            // here match what OK saves.
            _preview.Initialize(_ambience);
            // The colour box starts at the normal background of the back window, the value its
            // click handler writes back.
            _colorBox.Initialize(_ambience._backWindow._normal._background);
            _drawingAreaCursorComboBox.Items.AddRange(new object[] {Strings.Cursor_Cross,
            Strings.Cursor_CrossSmall,
            Strings.Cursor_Pointer});
            // Setting Text raises the cursor handlers, which write the style back into _ambience;
            // the list must be filled first or no item matches.
            _drawingAreaCursorComboBox.Text = CursorStyle2String(_ambience.DrawingAreaPointer, false);
            // Every stored toolbar style maps to the pointer entry here, so the toolbar list opens
            // on Pointer whatever the saved style was.
            _toolBarCursorComboBox.Text = CursorStyle2String(_ambience.ToolBarPointer, true);
            // Redrawn once, after both cursor lists have pushed their styles into the preview.
            _preview.UpdateImage();

            _buttonStyle = ButtonStyle.OkCancel;
            // Only OK and Cancel are shown; Cancel saves nothing, since only HandleOkButtonClick
            // writes to storage.
            ButtonSet = StandardButtonSets.OkCancel;
            // OK saves and activates the scheme in HandleOkButtonClick before the dialog closes.
            _okButton.Click += HandleOkButtonClick;

            // Both buttons share one handler, which only acts when the checked state differs from
            // _ambience.SystemColor.
            _systemRadioButton.Checked = ambience.SystemColor;
            _strakonRadioButton.Checked = !ambience.SystemColor;

            // Read before UpdateSchemeSelector, which copies this list into the selector.
            _schemas = Ambience.List();
            _schemaSelected = Ambience.GetSelectedSchema();
            // Kept to tell on OK whether the user switched to another scheme.
            _preselectedSchema = _schemaSelected;
            // Raises the preview list handler, which sets PreviewPage to 0, the PreviewMarks page.
            _previewComboBox.SelectedIndex = 0;

            SetToolTip(_saveSchemaButton, ColorConfigurationStrings.ToolTipSaveSchema);
            SetToolTip(_saveSchemaAsButton, ColorConfigurationStrings.ToolTipSaveSchemaAs);
            SetToolTip(_deleteSchemaButton, ColorConfigurationStrings.ToolTipDeleteSchema);

            // false: the selector only shows the stored selection; the ambience passed in stays in
            // effect.
            UpdateSchemeSelector(false);
            // Lays out the main panel through the Dialog base once all items and texts are in
            // place.
            LayoutMainControl(_mainPanel);
        }

        /// <summary>
        /// Turns a cursor style into the exact list text the combo boxes hold. For example,
        /// CrossSmall gives Cursor_CrossSmall for the drawing area and Cursor_Pointer for the
        /// toolbar.
        /// </summary>
        private static string CursorStyle2String(CursorStyle cursorStyle, bool limited)
        {
            // limited mapping is used for the toolbar, whose list has no cross entries.
            if (limited)
            {
                switch (cursorStyle)
                {
                    case CursorStyle.Cross: return Strings.Cursor_Pointer;
                    case CursorStyle.CrossSmall: return Strings.Cursor_Pointer;
                    case CursorStyle.Pointer: return Strings.Cursor_Pointer;
                }
            }
            else
            {
                switch (cursorStyle)
                {
                    case CursorStyle.Cross: return Strings.Cursor_Cross;
                    case CursorStyle.CrossSmall: return Strings.Cursor_CrossSmall;
                    case CursorStyle.Pointer: return Strings.Cursor_Pointer;
                }
            }
            // Reached for styles not listed above.
            return Strings.Cursor_Pointer;
        }

        /// <summary>
        /// Maps the selected text back to a style; an unknown text or a non-ComboBox sender keeps
        /// defaultStyle. Throws if nothing is selected.
        /// </summary>
        private CursorStyle GetCursorStyle(ComboBox cb, CursorStyle defaultStyle)
        {
            // A null cb comes from a sender that is not this ComboBox type and falls through to
            // defaultStyle.
            if (cb != null)
            {
                // Matching is by display text, so the list items must be these very strings. The
                // toolbar's Cursor_Hand entry matches none of them, so choosing Hand leaves
                // ToolBarPointer as it was.
                if (cb.SelectedItem.ToString() == Strings.Cursor_Cross)
                {
                    return CursorStyle.Cross;
                }
                if (cb.SelectedItem.ToString() == Strings.Cursor_CrossSmall)
                {
                    return CursorStyle.CrossSmall;
                }
                if (cb.SelectedItem.ToString() == Strings.Cursor_Pointer)
                {
                    return CursorStyle.Pointer;
                }
            }
            return defaultStyle;
        }

        /// <summary>
        /// Rebuilds the selector from _schemas and selects _schemaSelected. The argument decides
        /// whether that selection loads the scheme from storage.
        /// </summary>
        private void UpdateSchemeSelector(bool readSettings)
        {
            // Items are cleared first, so a name that has gone from _schemas also disappears from
            // the list.
            this._schemaSelector.Items.Clear();
            foreach (string s in _schemas)
            {
                this._schemaSelector.Items.Add(s);
            }
            if (_schemaSelected != null)
            {
                // While set, the SelectedIndexChanged handler returns at once, so setting Text
                // here selects the entry without loading that scheme from storage; readSettings
                // true lets the load happen.
                _doNotReadAmbience = !readSettings;
                this._schemaSelector.Text = _schemaSelected;
                _doNotReadAmbience = false;
            }

            // Throws if _schemaSelected is null, which the delete handler sets when no schemes
            // remain. The "standard" scheme, in any letter case, can be neither overwritten nor
            // deleted.
            this._saveSchemaButton.Enabled = this._deleteSchemaButton.Enabled = _schemaSelected.ToLower() != "standard";
        }

        /// <summary>
        /// Copies the box's current colour into the preview's drawing area and into the ambience's
        /// normal background, so the preview and the saved value stay equal.
        /// </summary>
        private void _colorBox_Click(object sender, EventArgs e)
        {
            _preview.DrawingArea = _colorBox.Color;
            _ambience.BackWindow.Normal.Background = _colorBox.Color;
        }

        private void _ColorSetRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // The guard keeps the second CheckedChanged of a radio pair from reinitialising the
            // preview twice.
            if (_systemRadioButton.Checked != _ambience.SystemColor)
            {
                // SystemColor changes many colours at once, so the whole preview is initialised
                // again rather than patching one property.
                _ambience.SystemColor = _systemRadioButton.Checked;
                _preview.Initialize(_ambience);
            }
        }

        private void _drawingAreaCursorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If the list text maps to no style, the current value is passed back in and stays
            // unchanged.
            _ambience.DrawingAreaPointer = GetCursorStyle(sender as ComboBox, _ambience.DrawingAreaPointer);
            // The preview follows the ambience value rather than the list text, so both always
            // show the same cursor.
            _preview.DrawingAreaCursor = _ambience.DrawingAreaPointer;
        }

        private void _toolBarCursorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same flow as the drawing area list; only the Pointer entry changes the stored style
            // here.
            _ambience.ToolBarPointer = GetCursorStyle(sender as ComboBox, _ambience.ToolBarPointer);
            _preview.ToolBarCursor = _ambience.ToolBarPointer;
        }

        private void _previewComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            if (cb != null)
            {
                // Page numbers equal list positions: index 0 is the PreviewMarks page and the ten
                // resource entries follow as pages 1 to 10.
                _preview.PreviewPage = cb.SelectedIndex;
            }
        }

        private void _penDialogButtonClick(object sender, EventArgs e)
        {
        }

        private void _schemaSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Set by code that changes the selector's Text itself; without this guard the scheme
            // just saved or reselected would be read back over the edited _ambience.
            if (_doNotReadAmbience)
            {
                return;
            }
            // The selector's Text, not its index, names the scheme to load.
            ComboBox cb = sender as ComboBox;
            // On failure _ambience is left to the service and _schemaSelected keeps the previous
            // name, yet the controls below are still refreshed from _ambience.
            if (!StrakonInterfaces.Services.Ambience.OpenAmbience(ref _ambience, cb.Text))
            {
                string message = String.Format(ColorConfigurationStrings.Unreadable, cb.Text);
                NotifyDialog.ShowMessage(Strings.MessageBox_Hint, message, NotifyButtonSet.Ok);
            }
            else
            {
                // Recorded only after a successful load, so save and delete act on the scheme
                // whose settings are shown.
                _schemaSelected = cb.Text;
            }
            // All editors are refreshed from the newly loaded scheme so the dialog never shows
            // values from the previous one.
            _colorBox.Color = _ambience._backWindow._normal._background;
            _preview.Initialize(_ambience);
            // Setting these texts raises the cursor handlers, which write the mapped styles back
            // into the loaded _ambience.
            _drawingAreaCursorComboBox.Text = CursorStyle2String(_ambience.DrawingAreaPointer, false);
            // The toolbar list only offers a pointer choice, so limited mapping shows every style
            // there as the pointer entry.
            _toolBarCursorComboBox.Text = CursorStyle2String(_ambience.ToolBarPointer, true);
            // Same "standard" rule as in UpdateSchemeSelector, applied again because
            // _schemaSelected may have changed.
            _saveSchemaButton.Enabled = _deleteSchemaButton.Enabled = _schemaSelected.ToLower() != "standard";
        }

        private void _saveSchemaButton_click(object sender, EventArgs e)
        {
            // Compared case-insensitively, so "Standard" is refused here before the service is
            // called.
            if (this._schemaSelector.Text.ToLower() == "standard")
            {
                NotifyDialog.ShowMessage(Strings.MessageBox_Hint, Strings.UnableToSaveStandardConfiguration, NotifyButtonSet.Ok);
                return;
            }
            // Overwrites the scheme named in the selector with the edited _ambience; the selection
            // stays as it is.
            if (!StrakonInterfaces.Services.Ambience.SaveAmbienceAs(ref this._ambience, this._schemaSelector.Text))
            {
                NotifyDialog.ShowMessage(Strings.MessageBox_Hint, ColorConfigurationStrings.UnableToSave, NotifyButtonSet.Ok);
            }
        }

        private void _saveSchemaAsButton_click(object sender, EventArgs e)
        {
            // Starts empty and is passed by ref, so each pass of the loop receives the text typed
            // in the previous one.
            string newName = "";
            while (true)
            {
                // The request dialog keeps newName across loop passes, so a rejected name is
                // offered again for editing. Cancel leaves without saving.
                if (!RequestDialogModel.ShowDialog(ColorConfigurationStrings.SaveAsTitle, ColorConfigurationStrings.SaveAsRequest, _schemaSelected != null ? _schemaSelected : "", ref newName))
                {
                    return;
                }
                // A "standard" name in any letter case is refused and the request is shown again.
                if (newName.ToLower() == "standard")
                {
                    NotifyDialog.ShowMessage(Strings.MessageBox_Hint, Strings.UnableToSaveStandardConfiguration, NotifyButtonSet.Ok);
                }
                else if (!_schemas.Contains(newName) ||
                          (new NotifyDialog(Strings.MessageBox_Hint,
                                            new string[] { string.Format(ColorConfigurationStrings.OverrideRequest, newName) },
                                            NotifyButtonSet.YesNo)).ShowDialog() != DialogResult.No)
                {
                    // Reached when the name is not yet in _schemas, or when the overwrite question
                    // was answered with anything but No.
                    break;
                }
            }
            // An empty name is accepted by the loop but nothing is saved for it.
            if (newName == "")
            {
                return;
            }
            // The colour set of the scheme shown in the selector is copied first, then the edited
            // ambience is saved under the new name; both must succeed.
            if (StrakonInterfaces.Services.Ambience.CopyColorSet(this._schemaSelector.Text, newName) && 
                StrakonInterfaces.Services.Ambience.SaveAmbienceAs(ref this._ambience, newName))
            {
                // The saved scheme becomes the current one, so later save and delete actions
                // target it.
                _schemaSelected = newName;

                // An overwritten name is already in the list and is not added a second time.
                if (!this._schemaSelector.Items.Contains(newName))
                {
                    this._schemaSelector.Items.Add(newName);
                }

                // Selects the new entry without reloading it, since _ambience already holds its
                // settings.
                this._doNotReadAmbience = true;
                this._schemaSelector.Text = newName;
                this._doNotReadAmbience = false;
            }
            else
            {
                NotifyDialog.ShowMessage(Strings.MessageBox_Hint, ColorConfigurationStrings.UnableToSave, NotifyButtonSet.Ok);
            }
        }

        private void _deleteSchemaButton_Click(object sender, EventArgs e)
        {
            // The question names _schemaSelected, the scheme last loaded or saved under a new
            // name.
            string message = string.Format(ColorConfigurationStrings.DeleteRequest, _schemaSelected);

            if (NotifyDialog.ShowMessage(Strings.MessageBox_Hint, message, NotifyButtonSet.YesNo)==
                NotifyDialogResult.Yes)
            {
                // _schemas is changed only after the service has deleted the scheme, so a failed
                // delete leaves the list as it was.
                if (StrakonInterfaces.Services.Ambience.DeleteAmbience(_schemaSelected))
                {
                    // Removed here so that UpdateSchemeSelector below rebuilds the list without
                    // the deleted name.
                    _schemas.Remove(_schemaSelected);
                    // For example, after deleting B from A, B and C, the list holds A and C and
                    // the selector moves to A.
                    if (_schemas.Count > 0)
                    {
                        // Setting Text raises the selector handler, which loads the first
                        // remaining scheme and makes it _schemaSelected.
                        this._schemaSelector.Text = _schemas[0];
                    }
                    else
                    {
                        _schemaSelected = null;
                    }
                    // The rebuild allows reading, so selecting the entry again goes through the
                    // normal load in the selector handler.
                    UpdateSchemeSelector(true);
                }
                else
                {
                    // On failure the name, the list and the shown settings all stay unchanged.
                    string impossible = string.Format(ColorConfigurationStrings.UnableToDelete, _schemaSelected);
                    NotifyDialog.ShowMessage(Strings.MessageBox_Hint, impossible, NotifyButtonSet.Ok);
                }
            }
        }

        #endregion Private Methods and Event Handlers
        private void HandleOkButtonClick(object sender, EventArgs e)
        {
            // Für den Fall wird das Schema geändert
            if (_schemaSelected != _preselectedSchema)
            {
                // Only a changed selection is sent to the service; keeping the scheme the dialog
                // opened with skips this call.
                Fensarex.StrakonInterfaces.Services.Ambience.SetActiveColorScheme(_schemaSelected);
            }

            // The edited settings are always written to "color.sys" and that file is activated,
            // whether or not the scheme changed.
            Fensarex.StrakonInterfaces.Services.Ambience.SaveAmbienceAs(ref this._ambience, "color.sys");

            // Set to new color.sys
            Fensarex.StrakonInterfaces.Services.Ambience.ActivateColorScheme("color.sys");

            // The result is set before Close so the caller that showed the dialog sees OK.
            DialogResult = DialogResult.OK;

            this.Close();
        }

        /// <summary>
        /// After the dialog closes, the caller reads the edited copy from here. The setter replaces
        /// the copy but refreshes none of the controls.
        /// </summary>
        public Fensarex.StrakonInterfaces.ColorManagement.Ambience Ambience
        {
            get { return _ambience; }
            set { _ambience = value; }
        }
    }
}
