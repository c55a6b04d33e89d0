/*
 * A modal dialog around an RtfEditor for editing formatted text, with the text data, font and
 * colors passed through as properties. ShowRtfEditorDialog loads the text and, when the editor is
 * empty, applies the default font and colors stored in the profile. On OK it writes the edited
 * text back to the caller, may update the proposed size, and saves the current font and colors to
 * the profile. Colors are stored as hex strings, converted through StrakonColor.ColorFromBgr and
 * BgrFromColor.
 */
using Fensarex.DialogsBase.Controls;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DrawingData;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fensarex.DialogsBase
{
    public class RtfEditorDialog : Dialog
    {
        private System.ComponentModel.IContainer components;
        private Fensarex.DialogsBase.Controls.RtfEditor _rtfEditor;

        /// <summary>
        /// InitializeComponent creates _rtfEditor, so it must run before the editor is laid out.
        /// </summary>
        public RtfEditorDialog()
        {
            Text = Strings.FormattedTexts;
            
            InitializeComponent();

            ButtonSet = StandardButtonSets.OkCancel;
            LayoutMainControl(_rtfEditor);
        }
 
        [System.ComponentModel.Browsable(false)]
        public TextData TextData
        {
            get
            {
                return _rtfEditor.GetTextData();
            }
            set
            {
                _rtfEditor.SetTextData(value);
            }
        }

        public String FontFamilyName
        {
            get
            {
                return _rtfEditor.FontFamilyName;
            }
            set
            {
                _rtfEditor.FontFamilyName = value;
            }
        }

        public float FontSize
        {
            get
            {
                return _rtfEditor.FontSize;
            }
            set
            {
                _rtfEditor.FontSize = value;
            }
        }

        public System.Drawing.FontStyle FontStyle
        {
            get
            {
                return _rtfEditor.FontStyle;
            }
            set
            {
                _rtfEditor.FontStyle = value;
            }
        }

        public System.Drawing.Color RtfForegroundColor
        {
            get
            {
                return _rtfEditor.RTfForegroundColor;
            }
            set
            {
                _rtfEditor.RTfForegroundColor = value;
            }
        }

        public System.Drawing.Color RtfBackgroundColor
        {
            get
            {
                return _rtfEditor.RTfBackgroundColor;
            }
            set
            {
                _rtfEditor.RTfBackgroundColor = value;
            }
        }

        /// <summary>
        /// The editor receives both sizes by reference and may change them.
        /// </summary>
        public void CalculateContentSize(ref float proposedWidth, ref float proposedHeight)
        {
            _rtfEditor.CalculateContentSize(ref proposedWidth, ref proposedHeight);
        }

        /// <summary>
        /// Returns true only when the user confirms with OK. The rtf object's Type and Data are
        /// changed in place, so rtf must not be null.
        /// </summary>
        public static bool ShowRtfEditorDialog( ref TextData rtf, ref double proposedWidth, ref double proposedHeight)
        {
            RtfEditorDialog dialog = new RtfEditorDialog();
            dialog.TextData = rtf;

            // Profile defaults are applied only to an empty editor, so text that already exists
            // keeps its own formatting.
            if (dialog._rtfEditor.IsEmpty)
            {
                string fontFamilyName = Profile.GetStringWithQuotes("RTFTextFont", "Arial");
                double fontSize = Profile.GetFloat("RTFTextFontSize", 10.0);
                bool fontStyleBold = Profile.GetBool("RTFTextFontStyleBold", false);
                bool fontStyleItalic = Profile.GetBool("RTFTextFontStyleItalic", false);
                bool fontStyleStrikeout = Profile.GetBool("RTFTextFontStyleStrikeout", false);
                bool fontStyleUnderline = Profile.GetBool("RTFTextFontStyleUnderline", false);
                string foreColor = Profile.GetString("RTFTextForeColor", "0x000000");
                string backColor = Profile.GetString("RTFTextBackColor", "0xffffff");

                dialog.FontFamilyName = fontFamilyName;
                dialog.FontSize = (float)fontSize;
                // Each of the four flags is set or cleared on the editor's current style, so other
                // style bits are kept. Example: bold true and the rest false gives Bold.
                System.Drawing.FontStyle fs = dialog.FontStyle;
                if (fontStyleBold)
                    fs = fs | System.Drawing.FontStyle.Bold;
                else
                    fs = fs & ~System.Drawing.FontStyle.Bold;
                if (fontStyleItalic)
                    fs = fs | System.Drawing.FontStyle.Italic;
                else
                    fs = fs & ~System.Drawing.FontStyle.Italic;
                if (fontStyleStrikeout)
                    fs = fs | System.Drawing.FontStyle.Strikeout;
                else
                    fs = fs & ~System.Drawing.FontStyle.Strikeout;
                if (fontStyleUnderline)
                    fs = fs | System.Drawing.FontStyle.Underline;
                else
                    fs = fs & ~System.Drawing.FontStyle.Underline;
                dialog.FontStyle = fs;
                // Convert.ToInt32 with base 16 accepts the "0x" prefix: "0xffffff" gives 16777215.
                // A malformed profile string throws FormatException.
                int fgColorHex = Convert.ToInt32(foreColor, 16);
                int bgColorHex = Convert.ToInt32(backColor, 16);
                dialog.RtfForegroundColor = StrakonColor.ColorFromBgr(fgColorHex);
                dialog.RtfBackgroundColor = StrakonColor.ColorFromBgr(bgColorHex);
            }

            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                rtf.Type = dialog.TextData.Type;
                rtf.Data = dialog.TextData.Data;
                // The editor works with floats passed by reference, so the doubles are copied into
                // floats first.
                float w = (float)proposedWidth;
                float h = (float)proposedHeight;
                dialog.CalculateContentSize(ref w, ref h);
                // The caller's sizes are replaced only when both were positive. Example: a
                // proposed width of 0 stays 0.
                if (proposedWidth > 0.0 && proposedHeight > 0.0)
                {
                    proposedWidth = (double)w;
                    proposedHeight = (double)h;
                }


                string fontFamilyName = dialog.FontFamilyName;
                double fontSize = dialog.FontSize;
                bool fontStyleBold = dialog.FontStyle.HasFlag(System.Drawing.FontStyle.Bold);
                bool fontStyleItalic = dialog.FontStyle.HasFlag(System.Drawing.FontStyle.Italic);
                bool fontStyleStrikeout = dialog.FontStyle.HasFlag(System.Drawing.FontStyle.Strikeout);
                bool fontStyleUnderline = dialog.FontStyle.HasFlag(System.Drawing.FontStyle.Underline);
                int fgColorHex = StrakonColor.BgrFromColor(dialog.RtfForegroundColor);
                // Convert.ToString with base 16 writes lowercase digits without padding, for
                // example 255 becomes "0xff". Reading it back at startup gives the same value.
                string foreColor = "0x" + Convert.ToString(fgColorHex, 16);
                int bgColorHex = StrakonColor.BgrFromColor(dialog.RtfBackgroundColor);
                string backColor = "0x" + Convert.ToString(bgColorHex, 16);

                Profile.SetStringWithQuotes("RTFTextFont", fontFamilyName);
                Profile.SetFloat("RTFTextFontSize", fontSize);
                Profile.SetBool("RTFTextFontStyleBold", fontStyleBold);
                Profile.SetBool("RTFTextFontStyleItalic", fontStyleItalic);
                Profile.SetBool("RTFTextFontStyleStrikeout", fontStyleStrikeout);
                Profile.SetBool("RTFTextFontStyleUnderline", fontStyleUnderline);
                Profile.SetString("RTFTextForeColor", foreColor);
                Profile.SetString("RTFTextBackColor", backColor);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the editor and applies the layout from the form's resources; the constructor
        /// depends on this having run.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RtfEditorDialog));
            this._rtfEditor = new Fensarex.DialogsBase.Controls.RtfEditor();
            this.SuspendLayout();
            // 
            // _rtfEditor
            // 
            resources.ApplyResources(this._rtfEditor, "_rtfEditor");
            this._rtfEditor.FontFamilyName = "Agency FB";
            this._rtfEditor.Name = "_rtfEditor";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._rtfEditor);
            this.DoActivation = false;
            this.Name = "RtfEditorDialog";
            this.Controls.SetChildIndex(this._rtfEditor, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
