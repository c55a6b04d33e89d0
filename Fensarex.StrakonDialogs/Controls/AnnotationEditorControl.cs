/*
 * Extends the inherited RTF editor for writing annotations. It adds a read-only help box below the
 * text area and two toolbar buttons. One button opens a property selection dialog and appends each
 * chosen property as a text line ending in a %name% or %name;unit% token. The other button inserts
 * one character picked from a character-select dialog at the caret. SetPropertyEntries must be
 * called first to supply the properties the selection dialog offers.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Fensarex.DialogsBase.Controls;
using Fensarex.Editor;
using Fensarex.Imagery;
using Fensarex.StrakonDialogs.PropertiesDialog;
using Fensarex.StrakonUtil;
using System;

namespace Fensarex.StrakonDialogs.Controls {
    public class AnnotationEditorControl : RtfEditor {
        /// <summary>
        /// Stays null until SetPropertyEntries is called, and is passed as is to the selection
        /// dialog.
        /// </summary>
        private List<Property> _propertyEntries;
        private Fensarex.DialogsBase.Controls.TextBox _helpTextBox;
        private Fensarex.Editor.PropertyMetadataProvider _metadataProvider;

        /// <summary>
        /// Text placed between an entry's description and its %name token; a null value adds
        /// nothing, because C# string concatenation treats null as empty.
        /// </summary>
        public string FillChar { get; set; }

        public Fensarex.Editor.PropertyMetadataProvider MetadataProvider { get => _metadataProvider; set => _metadataProvider = value; }

        public AnnotationEditorControl() {
            InitializeComponent();
            ExtendToolBar();
            _helpTextBox.Text = AnnotationAdminStrings.AnnotationEditorHelpText;
        }

        private void InitializeComponent() {
            _helpTextBox = new Fensarex.DialogsBase.Controls.TextBox();
            SuspendLayout();
            
            // _richTextBox
            // 
            _richTextBox.Size = new Size(655, 336);
            // 
            // _helpTextBox
            // 
            _helpTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            _helpTextBox.HideToolTip = false;
            _helpTextBox.Location = new Point(0, 371);
            _helpTextBox.Marked = false;
            _helpTextBox.MinimumSize = new Size(10, 4);
            _helpTextBox.Multiline = true;
            _helpTextBox.Name = "_helpTextBox";
            _helpTextBox.ReadOnly = true;
            _helpTextBox.Size = new Size(652, 85);
            _helpTextBox.TabIndex = 3;
            // 
            // AnnotationEditorControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_helpTextBox);
            Name = "AnnotationEditorControl";
            Controls.SetChildIndex(_richTextBox, 0);
            Controls.SetChildIndex(_helpTextBox, 0);
            ResumeLayout(false);
            PerformLayout();

        }

        private void ExtendToolBar() {
            _toolStrip.SuspendLayout();
            ToolStripButton putAnnoButton = new ToolStripButton(string.Empty,
                Images.GetIcon(IconId16X16.Database),
                PutAnnotationButton_Click,
                "PutAnnotationButton");
            putAnnoButton.ToolTipText = AnnotationAdminStrings.AnnotationSelection;

            ToolStripButton specialtrBtn = new ToolStripButton(string.Empty,
                Images.GetIcon(IconId16X16.SpecialCharacters),
                SpecialSymbolsButton_Click,
                "SpecialCharactersButton");
            specialtrBtn.ToolTipText = AnnotationAdminStrings.SpecialCharacters;

            // Every insert goes to position 0, so the final order is: put-annotation button,
            // special-characters button, separator, then the inherited items.
            _toolStrip.Items.Insert(0, new ToolStripSeparator());
            _toolStrip.Items.Insert(0, specialtrBtn);
            _toolStrip.Items.Insert(0, putAnnoButton);

            _toolStrip.ResumeLayout(false);
        }

        public void SetPropertyEntries(List<Property> propertyEntries) {
            _propertyEntries = propertyEntries;
        }

        private void PutAnnotationButton_Click(object sender, System.EventArgs e) {
            var returnList = new List<Property>();
            if (PropertyPoolAdminDialog.ShowSelectionMiniDialog(MetadataProvider, _propertyEntries, ref returnList, true)) {
                // The list is reversed before appending, so the text lists the entries in the
                // opposite order to the one the dialog returned.
                returnList.Reverse();
                foreach (var propertyEntry in returnList) {
                    string txt = propertyEntry.GetDescription();
                    string unit = propertyEntry.GetUnit();
                    string name = propertyEntry.GetName();

                    // save current color and other settings
                    HorizontalAlignment oldAlign = _richTextBox.SelectionAlignment;
                    Font oldFont = _richTextBox.SelectionFont;
                    Color oldColor = _richTextBox.SelectionColor;
                    Color oldBackColor = _richTextBox.SelectionBackColor;

                    // check, if this is the first text on the text field
                    // Indeed if so, no linebreak should be introduced
                    if (_richTextBox.Text != string.Empty) {
                        _richTextBox.AppendText("\r\n");
                    }

                    // restore old settings incl. highlighting
                    _richTextBox.SelectionAlignment = oldAlign;
                    _richTextBox.SelectionFont = oldFont;
                    _richTextBox.SelectionColor = oldColor;
                    _richTextBox.SelectionBackColor = oldBackColor;

                    // finally write annotation
                    _richTextBox.AppendText(txt + FillChar + @"%" + name);
                    if ((unit == null) || (unit == string.Empty)) {
                        _richTextBox.AppendText(@"%");
                    }
                    else {
                        _richTextBox.AppendText(@";" + unit + @"%");
                    }
                }
            }
        }

        private void SpecialSymbolsButton_Click(object sender, EventArgs e) {
            int charByte = 0;
            Exports.ShowCharSelectDialog(ref charByte);

            // Zero means no character came back from the dialog, so nothing is inserted.
            if (charByte == 0) {
                return;
            }

            string insertString = StrakonCharSet.ToString(new byte[] { (byte)charByte });

            // Setting the selection length to zero first puts the symbol in at the caret instead
            // of replacing any selected text.
            _richTextBox.SelectionLength = 0;
            _richTextBox.SelectedText = insertString;
        }

        protected override void _okButton_Click(object sender, System.EventArgs e) {

            base._okButton_Click(sender, e);
        }
    }
}
