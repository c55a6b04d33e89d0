/*
 * Edits an annotation text pattern in a modal OK/Cancel dialog that hosts an
 * AnnotationEditorControl. The constructor is private, so the static ShowDialog is the only way
 * in. It loads the font family from the profile, then fills the control with property entries, the
 * pattern and the fill character. On OK it hands the edited pattern back through ref and stores
 * the chosen font in the profile.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Fensarex;
using Fensarex.DialogsBase;
using Fensarex.Editor;
using Fensarex.StrakonDialogs.Controls;
using Fensarex.StrakonInterfaces.DrawingData;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs
{
    public class AnnotationEditor : Dialog
    {
        private IContainer components;
        private AnnotationEditorControl _annotationEditorControl;


        /// <summary>
        /// Write-only; the value goes straight to the hosted control.
        /// </summary>
        public string FillChar
        {
            set
            {
                _annotationEditorControl.FillChar = value;
            }
        }

        public TextData Pattern
        {
            get { return _annotationEditorControl.GetTextData(); }
        }

        /// <summary>
        /// Private so instances are only made by ShowDialog, which fills in the control's content
        /// after construction.
        /// </summary>
        private AnnotationEditor(PropertyMetadataProvider metadataProvider)
        {
            InitializeComponent();
            ButtonSet = StandardButtonSets.OkCancel;
            LayoutMainControl(_annotationEditorControl);
            _annotationEditorControl.MetadataProvider = metadataProvider;
        }

        public static bool ShowDialog(PropertyMetadataProvider metadataProvider, ref TextData pattern,
                                      List<Property> propertyEntries,
                                      string fillChar, string partTypeString)
        {
            AnnotationEditor dlg = new AnnotationEditor(metadataProvider);
            // Falls back to Arial when the profile has no AnnotationTextFont entry; this replaces
            // the font family set in InitializeComponent.
            string fontFamilyName = Profile.GetStringWithQuotes("AnnotationTextFont", "Arial");
            dlg._annotationEditorControl.FontFamilyName = fontFamilyName;
            // The part type is appended to the title from resources, separated by a dash.
            dlg.Text = dlg.Text + " - " + partTypeString;
            dlg._annotationEditorControl.SetPropertyEntries(propertyEntries);
            dlg._annotationEditorControl.SetTextData(pattern);
            dlg.FillChar = fillChar;
            // On Cancel neither the caller's pattern nor the stored font changes.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                pattern = dlg.Pattern;
                fontFamilyName = dlg._annotationEditorControl.FontFamilyName;
                Profile.SetStringWithQuotes("AnnotationTextFont", fontFamilyName);
                return true;
            }
            return false;
        }

        #region Windows Form Designer generated code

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

        #endregion

        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnnotationEditor));
			this._annotationEditorControl = new Fensarex.StrakonDialogs.Controls.AnnotationEditorControl();
			this.SuspendLayout();
			// 
			// _annotationEditorControl
			// 
			this._annotationEditorControl.FontFamilyName = "Agency FB";
			resources.ApplyResources(this._annotationEditorControl, "_annotationEditorControl");
			this._annotationEditorControl.Name = "_annotationEditorControl";
			// 
			// AnnotationEditor
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._annotationEditorControl);
			this.DoActivation = false;
			this.Name = "AnnotationEditor";
			this.Controls.SetChildIndex(this._annotationEditorControl, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
        }
    }
}
